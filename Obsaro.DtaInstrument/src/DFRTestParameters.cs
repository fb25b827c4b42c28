/*
 * Holds the settings for one DFR test step on top of the base SEVMS test parameters: a frequency,
 * settling times, a time estimate, retry and full-cycle flags, and a mode-latch setting. Each
 * constructor sets the shared base fields to TestType DFR, ReferenceTo10kV false and
 * IsLowVoltageTest true, then fills whichever DFR fields it takes. The properties simply wrap
 * their fields with no range checks, so any value a caller sets is kept as given.
 */
using System;

using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument 
{
    public class DFRTestParameters : SEVMSTestParameters
    {
        private float m_fFrequency;
        private Int32 m_iSettlingTimeSeconds;
        private Int32 m_iVLFSettingTimeCounter;
        private double m_dTimeEstimateInSeconds = 0.0;
        private Boolean m_bContinueForFullCycle;
        private Boolean m_bRetryFrequency;
        /// <summary>
        /// No constructor sets this, so it stays M7ML2_Default unless a caller assigns
        /// ModeLatch2Setting after construction.
        /// </summary>
        private EM7ModeLatch2 m_eModeLatch2Setting = EM7ModeLatch2.M7ML2_Default;

        public float Frequency
        {
            get { return m_fFrequency; }
            set { m_fFrequency = value; }
        }

        public Int32 SettlingTimeSeconds
        {
            get { return m_iSettlingTimeSeconds; }
            set { m_iSettlingTimeSeconds = value; }
        }

        public Int32 VLFSettlingTimeCounter
        {
            get { return m_iVLFSettingTimeCounter; }
            set { m_iVLFSettingTimeCounter = value; }
        }

        public Double TimeEstimateInSeconds
        {
            get { return m_dTimeEstimateInSeconds; }
            set { m_dTimeEstimateInSeconds = value; }
        }

        public Boolean ContinueForFullCycleIfVoltageNotAchieved
        {
            get { return m_bContinueForFullCycle; }
            set { m_bContinueForFullCycle = value; }
        }

        public Boolean RetryFrequencyIfVoltageNotAchieved
        {
            get { return m_bRetryFrequency; }
            set { m_bRetryFrequency = value; }
        }

        public EM7ModeLatch2 ModeLatch2Setting
        { 
            get { return m_eModeLatch2Setting; } 
            set { m_eModeLatch2Setting = value; } 
        }


        /// <summary>
        /// Sets TestMode to FREQANALYSIS_CEVMS and leaves the frequency, settling times, time
        /// estimate and both flags at zero or false.
        /// </summary>
        public DFRTestParameters() 
        {
            TestType = ETest.DFR;
            ReferenceTo10kV = false;
            TestMode = EInstrumentTestMode.FREQANALYSIS_CEVMS;
            IsLowVoltageTest = true;
        }

        /// <summary>
        /// Fills every DFR field from its arguments, and the caller chooses the TestMode here
        /// instead of it being fixed to FREQANALYSIS_CEVMS.
        /// </summary>
        public DFRTestParameters(EInstrumentTestMode eTestMode, double dRequestedTestkV, ECircuitDescription eCircDesc,
            float fFrequency, Int32 iSettlingTimeSeconds, Int32 iVLFSettlingTimeCycleCounter, double dTimeEstimateInSeconds,
            Boolean bContinueForFullCycle, Boolean bRetryFrequency) 
        {
            TestType = ETest.DFR;
            ReferenceTo10kV = false;
            TestMode                                            = eTestMode;
            RequestedTestkV                                     = dRequestedTestkV;            
            CircuitDescription                                  = eCircDesc;
            Frequency                                           = fFrequency;
            SettlingTimeSeconds                                 = iSettlingTimeSeconds;       
            VLFSettlingTimeCounter                              = iVLFSettlingTimeCycleCounter;
            TimeEstimateInSeconds                               = dTimeEstimateInSeconds;
            ContinueForFullCycleIfVoltageNotAchieved            = bContinueForFullCycle;
            RetryFrequencyIfVoltageNotAchieved                  = bRetryFrequency;
            IsLowVoltageTest = true;
        }

        /// <summary>
        /// Takes only voltage, circuit and frequency; TestMode is not assigned here, so it keeps
        /// whatever the base class holds, and the settling times, time estimate and flags stay at
        /// zero or false.
        /// </summary>
        public DFRTestParameters(double dRequestedTestkV, ECircuitDescription eCircDesc,
            float fFrequency) 
        {
            TestType = ETest.DFR;
            ReferenceTo10kV = false;
            RequestedTestkV         = dRequestedTestkV;
            CircuitDescription      = eCircDesc;
            Frequency               = fFrequency;    
            IsLowVoltageTest        = true;
        }

    }
}
