using System.Linq;
using log4net;
using BelreLio;

namespace Obsaro.DtaInstrument {
    /// <summary>
    /// read a float from instrument EEPROM
    /// </summary>
    public class ReadFloat : M4ProtocolBase {
        /// <summary>
        /// slot to read from
        /// </summary>
        private short m_iSlot;
        /// <summary>
        /// subslot to read from
        /// </summary>
        private short m_iSubSlot;
        /// <summary>
        /// location to read from
        /// </summary>
        private short m_iLocation;


        /// <summary>
        /// construct a command to read a 32 bit floating point
        /// </summary>
        /// <param name="slot">slot to read from</param>
        /// <param name="subSlot">sub slot to read from</param>
        /// <param name="loc">location to read</param>
        public ReadFloat(short slot, short subSlot, short loc) {
            m_iSlot = slot;
            m_iSubSlot = subSlot;
            m_iLocation = loc;
        }

        /// <summary>
        /// m4 protocol command number
        /// </summary>
        protected override EM4CommandNumber CommandNumber {
            get { return EM4CommandNumber.M4K_READ4_EEPROM; }
        }

        /// <summary>
        /// serialize request
        /// </summary>
        /// <param name="oSerializer">serializer for instrument info</param>
        protected override void SerializeRequest(ByteSerializer oSerializer) {
            // The length of 6 covers the three shorts for slot, subslot and location.
            oSerializer.ByteSerialize("Length", (short)6);
            oSerializer.ByteSerialize("Slot", m_iSlot);
            oSerializer.ByteSerialize("SubSlot", m_iSubSlot);
            oSerializer.ByteSerialize("Location", m_iLocation);
        }

        /// <summary>
        /// value returned by response
        /// </summary>
        public float fValue;

        /// <summary>
        /// deserialize the response from the device holding the value
        /// </summary>
        /// <param name="oSerializer">serializer to build response value</param>
        protected override void DeserializeResponse(ByteSerializer oSerializer) {
            // The response holds one 32-bit float, so the response format comes from this command
            // rather than from the location.
            fValue = oSerializer.ByteDeserializeFloat("FloatValue");
        }

        /// <summary>
        /// value to return in simulation
        /// </summary>
        public float SimulateValue { get; set; }

        /// <summary>
        /// simulate command, provide response
        /// </summary>
        /// <param name="oSerializer">serializer to hold response</param>
        protected override void Simulate(ByteSerializer oSerializer) {
          // The simulated value defaults to 0 unless SimulateValue is set before Execute.
          oSerializer.ByteSerialize("ReadFloat", SimulateValue);
        }
    }
}
