using System.Linq;
using log4net;
using BelreLio;

namespace Obsaro.DtaInstrument {
    /// <summary>
    /// read a 16 bit field from M4 instrument
    /// </summary>
    public class ReadShort : M4ProtocolBase {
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
        /// construct a command to read a 16 bit field
        /// </summary>
        /// <param name="slot">slot to read from</param>
        /// <param name="subSlot">sub slot to read from</param>
        /// <param name="loc">location to read</param>
        public ReadShort(short slot, short subSlot, short loc) {
            m_iSlot = slot;
            m_iSubSlot = subSlot;
            m_iLocation = loc;
        }


        /// <summary>
        /// m4 protocol command number
        /// </summary>
        protected override EM4CommandNumber CommandNumber {
            get { return EM4CommandNumber.M4K_READ2_EEPROM; }
        }

        /// <summary>
        /// serialize request
        /// </summary>
        /// <param name="oSerializer">serialized info</param>
        protected override void SerializeRequest(ByteSerializer oSerializer) {
            // The length of 6 covers the slot, subslot and location shorts.
            oSerializer.ByteSerialize("Length", (short)6);
            oSerializer.ByteSerialize("Slot", m_iSlot);
            oSerializer.ByteSerialize("SubSlot", m_iSubSlot);
            oSerializer.ByteSerialize("Location", m_iLocation);
        }

        /// <summary>
        /// returned response value
        /// </summary>
        public ushort iValue;

        /// <summary>
        /// de-serialize returned response
        /// </summary>
        /// <param name="oSerializer">serializer to hold response</param>
        protected override void DeserializeResponse(ByteSerializer oSerializer) {
            // The value is read as unsigned, so callers see 0 to 65535 and no sign is extended.
            iValue = oSerializer.ByteDeserializeUshort("ShortValue");
        }

        /// <summary>
        /// value to return in simulation
        /// </summary>
        public ushort SimulateValue { get; set; }

        


        /// <summary>
        /// simulate command, provide response
        /// </summary>
        /// <param name="oSerializer">serializer to hold response</param>
        protected override void Simulate(ByteSerializer oSerializer) {
          // The simulated value defaults to 0 unless SimulateValue is set, and callers such as
          // ReadInstrumentType would map a 0 to INSTR_M4I.
          oSerializer.ByteSerialize("ReadShort", SimulateValue);
        }

    }

}
