/*
 * Builds the front-panel LED command: an array of per-LED states plus a 16-bit change mask, packed
 * into two 32-bit words of eight 4-bit fields each. The constructors choose the starting states
 * and mask, and ChangeLEDState and LEDFlags adjust the states before SerializeRequest reads them.
 * Serializing needs at least 16 entries in LedState, since it reads indices 0 through 15.
 */
using System;
using BelreLio;
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// This command sets front panel LED state.
	/// The setting of bit indicates the state of the LED.simulator
	/// 0 - OFF
	/// 1 - ON
	/// </summary>
	public class M7NewLedControl : M4ProtocolBase
	{
        readonly static log4net.ILog log = log4net.LogManager.GetLogger(typeof(M7NewLedControl));
		private const int	LED_COUNT = 16;
		public ushort ControlMask { get; set; }
		public ELedState[] LedState { get; set; }

        public M7NewLedControl(ELedState[] oLedState)
        {
            // All 16 mask bits are set, so every LED field is flagged as changed.
            ControlMask = ushort.MaxValue;
            LedState = oLedState;
        }

        public M7NewLedControl(ELedState[] oLedState, ushort uMask)
        {
            ControlMask = uMask;
            LedState = oLedState;
        }

        public M7NewLedControl(int ixLED)
        {
            ControlMask = ushort.MaxValue;
            LedState = new ELedState[LED_COUNT];
            // Every other LED keeps the default enum value of zero; ixLED must be below 16 or the
            // assignment throws.
            LedState[ixLED] = ELedState.On;
        }

        public M7NewLedControl(EM7NewLedSet[] oLEDBits)
        {
            ControlMask = ushort.MaxValue;
            LedState = new ELedState[LED_COUNT];
            for (int i = 0; i < oLEDBits.Length; i++)
            {
                // Each listed LED is set to ELedState.SB, and the integer value of its enum serves
                // as the array index.
                LedState[(int)oLEDBits[i]] = ELedState.SB;
            }
        }

        /// <summary>
        /// This constructor sets ControlMask to the bit of the given LED only.
        /// </summary>
        public M7NewLedControl(int ixLED, ELedState eState)
        {
            // LedState is still null here, so ChangeLEDState first allocates the 16-entry array.
            // For example, ixLED 3 gives mask 0x0008.
            ChangeLEDState(ixLED, eState);
            ControlMask = (ushort)(1 << ixLED);
        }
        public void ChangeLEDState(int ixLED, ELedState eState)
        {
            if (LedState == null)
            {
                LedState = new ELedState[LED_COUNT];
            }
            // An index past the end of the array is ignored.
            if (ixLED < LedState.Length)
            {
                LedState[ixLED] = eState;
            }
        }

		#region Properties
		/// <summary>
		/// Get the state of the LED's
		/// </summary>
        public ELedState[] LEDFlags
		{
			get
			{
				int i = 0;
                // Returns a new array, so changing the result does not change LedState; each state
                // passes through a byte cast, which keeps only its low 8 bits.
                ELedState[] aoFlags = new ELedState[LedState.Length];
                foreach (ELedState s in LedState)
				{
					byte b = (byte)(s);
                    aoFlags[i++] = (ELedState)b;
				}
				return aoFlags;
			}

			set
			{		
				// Copies at most 16 values; extra input entries are dropped, and a shorter input
				// leaves the remaining states unchanged.
				for (int i = 0; i < Math.Min(value.Length, LED_COUNT); i++)
				{
                    LedState[i] = value[i];
				}
			}
		}
		#endregion


		protected override EM4CommandNumber CommandNumber
		{
			get { return EM4CommandNumber.M7K_LED_CONTROL; }
		}

		protected override void SerializeRequest(ByteSerializer oSerializer)
		{
			int c1 = 0;
			int c2 = 0;

			// LED i takes bits 4i to 4i+3 of c1, and only the low four bits of each state are
			// kept. For example, LED 2 with value 1 gives 0x100.
			for (int i = 0; i < 8; i++)
				c1 |= (((int)LedState[i]) & 0x0F) << (i * 4);

			// LEDs 8 through 15 fill c2 in the same way.
			for (int i = 0; i < 8; i++)
				c2 |= (((int)LedState[i + 8]) & 0x0F) << (i * 4);

			// The length is 10 bytes: the 2-byte mask and two 4-byte control words.
			oSerializer.ByteSerialize("Length",			(short)(2 + 4*2 )	);
			oSerializer.ByteSerialize("LedChange",		ControlMask			);
			oSerializer.ByteSerialize("LEDControl1",	c1					);
			oSerializer.ByteSerialize("LEDControl2",	c2					);
		}

        /// <summary>
        /// Set all LEDs off.
        /// </summary>
        private void InitializeSet()
        {
            // Sets all 16 entries to Off, so LedState must already hold at least 16 entries.
            for (int i = 0; i < LED_COUNT; i++)
                LedState[i] = ELedState.Off;
        }
	}
}
