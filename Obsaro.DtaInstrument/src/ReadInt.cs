/*
 * Reads one unsigned 32-bit value from the instrument's EEPROM, addressed by slot, sub-slot and
 * location set in the constructor. SerializeRequest sends the address, and DeserializeResponse
 * stores the reply in iValue. In simulation, the value written is SimulateValue.
 */
using BelreLio;

namespace Obsaro.DtaInstrument
{
    public class ReadInt : M4ProtocolBase
    {
        private short m_iSlot;
        private short m_iSubSlot;
        private short m_iLocation;

        public uint iValue;

        public uint SimulateValue { get; set; }

        public ReadInt(short slot, short subSlot, short loc)
        {
            m_iSlot = slot;
            m_iSubSlot = subSlot;
            m_iLocation = loc;
        }

        protected override EM4CommandNumber CommandNumber
        {
            get
            {
                return EM4CommandNumber.M4K_READ4_EEPROM;
            }
        }

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            // A length of 6 covers the three short address fields that follow.
            oSerializer.ByteSerialize("Length", (short)6);
            oSerializer.ByteSerialize("Slot", m_iSlot);
            oSerializer.ByteSerialize("SubSlot", m_iSubSlot);
            oSerializer.ByteSerialize("Location", m_iLocation);
        }

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // The reply is a single uint and nothing else is read.
            iValue = oSerializer.ByteDeserializeUint("IntValue");
        }

        protected override void Simulate(ByteSerializer oSerializer)
        {
            // The simulated reply is exactly the one uint that DeserializeResponse reads back.
            oSerializer.ByteSerialize("ReadInt", SimulateValue);
        }
    }
}
