/*
 * Builds the relay matrix command. A 256-entry array of relay states, all OPEN at construction, is
 * packed into eighteen 16-bit words that are sent in a fixed order. The constructors and
 * SetRelayState change single relays by label, and the label's integer value is the array index.
 * SerializeRequest logs states 1 to 146, then ORs each mapped relay's state into one bit of its
 * group word. Some groups use enum labels and others raw indices. A state value other than 0 or 1
 * would spill into the bits next to it.
 */
using BelreLio;
using Obsaro.DtaCommon;


namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// This command sets the state of the relay matrix.
	///
	/// 0 - OPEN
	/// 1 - CLOSED
	/// </summary>
	public class M7RelayControl : M4ProtocolBase
	{
        readonly static log4net.ILog log = log4net.LogManager.GetLogger(typeof(M7RelayControl));
        
        /// <summary>
        /// The array size: any index up to 255 can be set, but only the indices packed in
        /// SerializeRequest reach the instrument.
        /// </summary>
        private const int RELAY_COUNT = 256;
        /// <summary>
        /// Bounds only the debug log loop, which covers indices 1 to 146.
        /// </summary>
        private const int ACTUAL_RELAY_COUNT = 147;
        
        /// <summary>
        /// Arrays to store the input values
        /// </summary>
        public ERelayState[] RelayState
        {
            get; set;
        }

        #region Constructors
        public M7RelayControl()
        {
            // The array is allocated and every entry set to OPEN before any label is applied.
            RelayState = new ERelayState[RELAY_COUNT];
            InitializeRelaySet();
        }
        public M7RelayControl(EM7RelayBitLabel[] oRelayBits)
        {
            RelayState = new ERelayState[RELAY_COUNT];
            InitializeRelaySet();
            // Each listed relay is closed; a repeated label sets the same slot again with no other
            // effect.
            for (int i = 0; i < oRelayBits.Length; i++)
            {
                SetRelayState(oRelayBits[i]);
            }
        }
        #endregion
        #region Modifiers
        /// <summary>
        /// Turn Relay SET to ON
        /// </summary>
        public void SetRelayState(EM7RelayBitLabel iRelayNo)
        {
            SetRelayState(iRelayNo, ERelayState.CLOSED);
        }
        public void SetRelayState(EM7RelayBitLabel eRelay, ERelayState eState)
        {
            // An enum value of 256 or more throws IndexOutOfRangeException.
            RelayState[(int)eRelay] = eState;
        }
        #endregion

        #region Protocol Routines
        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M7K_RELAY_MATRIX; }
        }

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            log.Debug("SerializeRequest(ByteSerializer): Relay settings to be sent to instrument:");

            for (int i = 1; i < ACTUAL_RELAY_COUNT; i++)
            {
                log.Debug(string.Format("{0}: {1}", (EM7RelayBitLabel)i, (int)RelayState[i]));
            }

            // Each word starts at 0 and gains one bit per mapped relay; bits with no relay stay 0.
            ushort uHVS = 0, uLVS = 0, uPFC = 0, uMVVp = 0, uMVVm = 0, uMIVp = 0, uMIVm = 0, uMIVp2 = 0, uMIVm2 = 0, uMIIp = 0, uMIIm = 0
                , uM2Vp = 0, uM2Vm = 0, uM2Ip = 0, uM2Im = 0, uDCIR = 0, uGUARD = 0, uMISC = 0;

            // HV1 to HV5 take bits 0 to 4 and HV_DCGND takes bit 5. For example, HV2 and HV_DCGND
            // closed give 0x0022.
            uHVS |= (ushort)((int)RelayState[(int)EM7RelayBitLabel.eHV1]
                    | ((int)RelayState[(int)EM7RelayBitLabel.eHV2] << 1)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eHV3] << 2)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eHV4] << 3)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eHV5] << 4)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eHV_DCGND] << 5)
                    );
            // LOW_1 and LOW_4 take bits 0 and 1, bits 2 to 5 stay clear, and LOW_5 through
            // LV_DCGND take bits 6 to 9.
            uLVS |= (ushort)((int)RelayState[(int)EM7RelayBitLabel.eLOW_1]
                    | ((int)RelayState[(int)EM7RelayBitLabel.eLOW_4] << 1)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eLOW_5] << 6)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eLOW_6] << 7)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eLOW_7] << 8)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eLV_DCGND] << 9)
                    );
            // Only bits 1 and 5 are used, so bit 0 stays clear.
            uPFC |= (ushort)(((int)RelayState[(int)EM7RelayBitLabel.ePFC_RETURN] << 1)
                    | ((int)RelayState[(int)EM7RelayBitLabel.ePFC_DCGND] << 5)
                    );
            // From here several groups read the array by raw index instead of label, and the
            // index-to-bit order is not sequential: index 77 goes to bit 11 and 76 to bit 12.
            uMVVp |= (ushort)(((int)RelayState[74] << 6)
                    | ((int)RelayState[77] << 11)
                    | ((int)RelayState[76] << 12)
                    | ((int)RelayState[75] << 15)
                    );
            uMVVm |= (ushort)((int)RelayState[71]
                    | ((int)RelayState[70] << 6)
                    | ((int)RelayState[73] << 13)
                    | ((int)RelayState[72] << 14)
                    );
            // Each of these two words carries a single relay at bit 6.
            uMIVp |= (ushort)((int)RelayState[69] << 6);
            uMIVm |= (ushort)((int)RelayState[68] << 6);
            // Bits 1, 13 and 14 stay clear in this word.
            uMIVp2 |= (ushort)((int)RelayState[98]
                    | ((int)RelayState[100] << 2)
                    | ((int)RelayState[102] << 3)
                    | ((int)RelayState[99] << 4)
                    | ((int)RelayState[96] << 5)
                    | ((int)RelayState[97] << 6)
                    | ((int)RelayState[108] << 7)
                    | ((int)RelayState[107] << 8)
                    | ((int)RelayState[106] << 9)
                    | ((int)RelayState[105] << 10)
                    | ((int)RelayState[104] << 11)
                    | ((int)RelayState[103] << 12)
                    | ((int)RelayState[101] << 15)
                    );
            // Indices 80 to 95 fill all 16 bits in a non-sequential order.
            uMIVm2 |= (ushort)((int)RelayState[82]
                    | ((int)RelayState[84] << 1)
                    | ((int)RelayState[85] << 2)
                    | ((int)RelayState[87] << 3)
                    | ((int)RelayState[83] << 4)
                    | ((int)RelayState[80] << 5)
                    | ((int)RelayState[81] << 6)
                    | ((int)RelayState[95] << 7)
                    | ((int)RelayState[94] << 8)
                    | ((int)RelayState[93] << 9)
                    | ((int)RelayState[92] << 10)
                    | ((int)RelayState[91] << 11)
                    | ((int)RelayState[90] << 12)
                    | ((int)RelayState[89] << 13)
                    | ((int)RelayState[88] << 14)
                    | ((int)RelayState[86] << 15)
                    );
            // Bits 1 to 11 are used and bit 0 stays clear; index 145 lands in bit 11.
            uMIIp |= (ushort)(((int)RelayState[58] << 1)
                    | ((int)RelayState[47] << 2)
                    | ((int)RelayState[53] << 3)
                    | ((int)RelayState[50] << 4)
                    | ((int)RelayState[25] << 5)
                    | ((int)RelayState[37] << 6)
                    | ((int)RelayState[33] << 7)
                    | ((int)RelayState[29] << 8)
                    | ((int)RelayState[15] << 9)
                    | ((int)RelayState[12] << 10)
                    | ((int)RelayState[145] << 11)
                    );
            // Only bits 0 and 11 are used, from indices 22 and 144.
            uMIIm |= (ushort)((int)RelayState[22]
                    | ((int)RelayState[144] << 11)
                    );
            // Same bit layout as uMIVp2 with every index 32 higher: 98 becomes 130 at bit 0, and
            // 101 becomes 133 at bit 15.
            uM2Vp |= (ushort)((int)RelayState[130]
                    | ((int)RelayState[132] << 2)
                    | ((int)RelayState[134] << 3)
                    | ((int)RelayState[131] << 4)
                    | ((int)RelayState[128] << 5)
                    | ((int)RelayState[129] << 6)
                    | ((int)RelayState[140] << 7)
                    | ((int)RelayState[139] << 8)
                    | ((int)RelayState[138] << 9)
                    | ((int)RelayState[137] << 10)
                    | ((int)RelayState[136] << 11)
                    | ((int)RelayState[135] << 12)
                    | ((int)RelayState[133] << 15)
                    );
            // M2Vm1 to M2Vm16 fill bits 0 to 15 in order.
            uM2Vm |= (ushort)((int)RelayState[(int)EM7RelayBitLabel.eM2Vm1]
                    | ((int)RelayState[(int)EM7RelayBitLabel.eM2Vm2] << 1)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eM2Vm3] << 2)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eM2Vm4] << 3)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eM2Vm5] << 4)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eM2Vm6] << 5)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eM2Vm7] << 6)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eM2Vm8] << 7)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eM2Vm9] << 8)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eM2Vm10] << 9)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eM2Vm11] << 10)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eM2Vm12] << 11)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eM2Vm13] << 12)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eM2Vm14] << 13)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eM2Vm15] << 14)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eM2Vm16] << 15)
                    );
            // Bits 1 to 10 read the index one above the matching bit of uMIIp, such as 59 for 58
            // at bit 1; bit 11 reads index 147.
            uM2Ip |= (ushort)(((int)RelayState[59] << 1)
                    | ((int)RelayState[48] << 2)
                    | ((int)RelayState[54] << 3)
                    | ((int)RelayState[51] << 4)
                    | ((int)RelayState[26] << 5)
                    | ((int)RelayState[38] << 6)
                    | ((int)RelayState[34] << 7)
                    | ((int)RelayState[30] << 8)
                    | ((int)RelayState[16] << 9)
                    | ((int)RelayState[13] << 10)
                    | ((int)RelayState[147] << 11)
                    );
            // Only bits 0 and 11 are used, from indices 23 and 146.
            uM2Im |= (ushort)((int)RelayState[23]
                    | ((int)RelayState[146] << 11)
                    );
            // DCIR_RETURN takes bit 0, DCIR_GND bit 1, and shunts 1 to 4 take bits 2 to 5.
            uDCIR |= (ushort)((int)RelayState[(int)EM7RelayBitLabel.eDCIR_RETURN]
                    | ((int)RelayState[(int)EM7RelayBitLabel.eDCIR_GND] << 1)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eDCIR_SHUNT_1] << 2)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eDCIR_SHUNT_2] << 3)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eDCIR_SHUNT_3] << 4)
                    | ((int)RelayState[(int)EM7RelayBitLabel.eDCIR_SHUNT_4] << 5)
                    );
            // Bits 1 to 10 are used and bit 0 stays clear.
            uGUARD |= (ushort)(((int)RelayState[56] << 1)
                    | ((int)RelayState[45] << 2)
                    | ((int)RelayState[52] << 3)
                    | ((int)RelayState[49] << 4)
                    | ((int)RelayState[24] << 5)
                    | ((int)RelayState[36] << 6)
                    | ((int)RelayState[32] << 7)
                    | ((int)RelayState[28] << 8)
                    | ((int)RelayState[14] << 9)
                    | ((int)RelayState[11] << 10)
                    );
            // Four relays fill bits 0 to 3.
            uMISC |= (ushort)((int)RelayState[60]
                    | ((int)RelayState[57] << 1)
                    | ((int)RelayState[46] << 2)
                    | ((int)RelayState[61] << 3)
                    );

            // 36 bytes: eighteen 2-byte words in the order below.
            oSerializer.ByteSerialize("Length", (short)(36));
            oSerializer.ByteSerialize("Relay Set HVS", uHVS);
            oSerializer.ByteSerialize("Relay Set LVS", uLVS);
            oSerializer.ByteSerialize("Relay Set PFC", uPFC);
            oSerializer.ByteSerialize("Relay Set MVV+", uMVVp);
            oSerializer.ByteSerialize("Relay Set mVV-", uMVVm);
            oSerializer.ByteSerialize("Relay Set MIV+", uMIVp);
            oSerializer.ByteSerialize("Relay Set MIV-", uMIVm);
            // The MIV+ and MIV- field names repeat for this second pair, so only their place in
            // the sequence separates them from the earlier MIV words.
            oSerializer.ByteSerialize("Relay Set MIV+", uMIVp2);	//03 heps
            oSerializer.ByteSerialize("Relay Set MIV-", uMIVm2);	//04 heps
            oSerializer.ByteSerialize("Relay Set MII+", uMIIp);
            oSerializer.ByteSerialize("Relay Set MII-", uMIIm);
            oSerializer.ByteSerialize("Relay Set M2V+", uM2Vp);
            oSerializer.ByteSerialize("Relay Set M2V-", uM2Vm);
            oSerializer.ByteSerialize("Relay Set M2I+", uM2Ip);
            oSerializer.ByteSerialize("Relay Set M2I-", uM2Im);
            oSerializer.ByteSerialize("Relay Set DCIR", uDCIR);
            oSerializer.ByteSerialize("Relay Set GUARD", uGUARD);
            oSerializer.ByteSerialize("Relay Set MISC", uMISC);
        }
        #endregion

        /// <summary>
        /// Set 0=open for all relays.
        /// </summary>
        private void InitializeRelaySet()
        {
            // Sets all 256 entries to OPEN, including indices that are never packed.
            for (int i = 0; i < RELAY_COUNT; i++)
                RelayState[i] = ERelayState.OPEN;
        }
	}
}
