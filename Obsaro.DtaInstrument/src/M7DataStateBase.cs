/*
 * Shares the measurement, thermal and extended data objects that M7 protocol commands fill from
 * instrument replies, plus helpers that read the bit flags in the stored data state.
 * CheckM7DataState tests one or more flags against the current state, and DecodeDataState uses it
 * to turn the state into a readable list for logging. A derived command must store the state in
 * m_oTestData before calling either helper.
 */
using BelreLio;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Utility class to hold methods that need access to the M7 Data State
    /// </summary>
    public abstract class M7DataStateBase : M4ProtocolBase
    {
        /// <summary>
        /// These objects are public and created once per instance. Derived commands such as
        /// M7RequestResults overwrite their fields when a reply is read, so readers see the latest
        /// values.
        /// </summary>
        public M4kTestData m_oTestData = new M4kTestData();
        public M4kThermalData m_oThermalData = new M4kThermalData();
        public M4K_EXTENDED_DATA m_oExtendedData = new M4K_EXTENDED_DATA();
        private static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(M7DataStateBase));

        //Consolidated code to check the M7 Data State
        public bool CheckM7DataState(DATA_STATE eState)
        {
            // A zero mask cannot be tested bitwise, since anything AND 0 is 0, so it matches only
            // a state that is entirely zero. Otherwise every bit of the mask must be set: state
            // 0x5 with mask 0x4 gives true, and with mask 0x6 gives false.
            int iValue = (int)m_oTestData.eDataState;
            int iMask = (int)eState;
            if (iMask == 0)
            {
                return iValue == iMask;
            }
            else
            {
                return (iValue & iMask) == iMask;
            }
        }

        //Decodes the Data State
        protected string DecodeDataState()
        {
            // A zero state has no flags to list, so the fixed text is returned at once.
            if ((int)m_oTestData.eDataState == 0)
            {
                return "Valid Data";
            }

            // Each set flag appends its text and a comma separator in a fixed order. Several flags
            // can be set at once, giving a combined list.
            string s_sdataState = string.Empty;

            if (this.CheckM7DataState(DATA_STATE.Ranging))
            {
                s_sdataState += "Ranging, ";
            }
            if (this.CheckM7DataState(DATA_STATE.Ramping))
            {
                s_sdataState += "Ramping, ";
            }
            if (this.CheckM7DataState(DATA_STATE.FineTuning))
            {
                s_sdataState += "Fine tuning, ";
            }
            if (this.CheckM7DataState(DATA_STATE.FrequencyChange))
            {
                s_sdataState += "Frequency change, ";
            }
            if (this.CheckM7DataState(DATA_STATE.SubcycleResults))
            {
                s_sdataState += "Sub cycle results, ";
            }
            if (this.CheckM7DataState(DATA_STATE.DeterminingDCOffset))
            {
                s_sdataState += "Determing DC offset, ";
            }
            if (this.CheckM7DataState(DATA_STATE.AmplitudeExceedsInputRange))
            {
                s_sdataState += "Amplitude exceeds input range, ";
            }
            if (this.CheckM7DataState(DATA_STATE.NoDetectableSignals))
            {
                s_sdataState += "No detectable signals, ";
            }
            if (this.CheckM7DataState(DATA_STATE.OutsideTargetZone))
            {
                s_sdataState += "Outside target zone, ";
            }
            if (this.CheckM7DataState(DATA_STATE.RampdownInProgress))
            {
                s_sdataState += "Rampdown in progress, ";
            }
            if (this.CheckM7DataState(DATA_STATE.DischargeInProgress))
            {
                s_sdataState += "Discharge in progress, ";
            }
            if (this.CheckM7DataState(DATA_STATE.SourcesDischarged))
            {
                s_sdataState += "Sources shutdown, disabled, discharged, ";
            }

            if (this.CheckM7DataState(DATA_STATE.FilterNotSettled))
            {
                s_sdataState += "Filter not settled, ";
            }

            if (this.CheckM7DataState(DATA_STATE.MaxAchievableCurrent))
            {
                s_sdataState += "Maximum achievable current reached, ";
            }
            
            // Strips the trailing comma and space. A nonzero state that matches none of the listed
            // flags returns an empty string.
            if (s_sdataState.Length > 2)
            {
                s_sdataState = s_sdataState.Substring(0, s_sdataState.Length - 2);
            }
            return s_sdataState;
        }
    }
}
