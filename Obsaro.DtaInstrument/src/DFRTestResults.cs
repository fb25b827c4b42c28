/*
 * Records the outcome of one DFR test at one frequency on top of the base SEVMS results: requested
 * and actual frequency, sub-cycle progress, start and end UTC times, air temperature and humidity
 * before and after, two R2 values and a mode-latch setting. The second constructor ties a result
 * to its frequency and, through SEVMSTestParametersIdx, to the index of the parameter set that
 * produced it. Copy moves another result's values into this instance field by field and then hands
 * the inherited state to the base class.
 */
using System;
using System.Xml.Serialization;

using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument 
{
    public class DFRTestResults : SEVMSTestResults 
    {
        private double m_dRequestedFrequency = 0.0;
        private double m_dActualFrequency = 0.0;
        private UInt16 m_iSubCycleCompletion = 0;
        /// <summary>
        /// Both timestamps start at the moment the object is built, so an end time that is never
        /// set reads as about the start time rather than a default DateTime.
        /// </summary>
        private DateTime m_oStartTestTimeStampUTC = DateTime.UtcNow;
        private DateTime m_oEndTestTimeStampUTC = DateTime.UtcNow;
        /// <summary>
        /// Temperature and humidity readings start at -1.0 and keep that value until a reading is
        /// assigned.
        /// </summary>
        private double m_dInitialAirTemperature = -1.0;
        private double m_dInitialHumidity = -1.0;
        private double m_dFinalAirTemperature = -1.0;
        private double m_dFinalHumidity = -1.0;
        private double m_dVoltageR2 = 0.0;
        private double m_dCurrentR2 = 0.0;
        private bool m_bPartialCycleVLFInProgress = false;
        private EM7ModeLatch2 m_eModeLatch2Setting = EM7ModeLatch2.M7ML2_Default;
 
        public double RequestedFrequency
        {
            get { return m_dRequestedFrequency; }
            set { m_dRequestedFrequency = value; }
        }

        public double ActualFrequency
        {
            get { return m_dActualFrequency; }
            set { m_dActualFrequency = value; }
        }

        public UInt16 SubCycleCompletion
        {
            get { return m_iSubCycleCompletion; }
            set { m_iSubCycleCompletion = value; }
        }

        public Boolean LowFrequencyTest
        {
            get
            {
                // The bound is inclusive: a requested frequency of exactly 1.0 counts as low
                // frequency and 1.5 does not; a fresh result with RequestedFrequency still at 0.0
                // also reports true.
                if (RequestedFrequency <= 1.0)
                    return true;
                else
                    return false;
            }
        }

        public DateTime StartTestTimeStampUTC
        {
            get { return m_oStartTestTimeStampUTC; }
            set { m_oStartTestTimeStampUTC = value; }
        }

        public DateTime EndTestTimeStampUTC
        {
            get { return m_oEndTestTimeStampUTC; }
            set { m_oEndTestTimeStampUTC = value; }
        }

        public double InitialAirTemperature
        {
            get { return m_dInitialAirTemperature; }
            set { m_dInitialAirTemperature = value; }
        }

        public double InitialHumidity
        {
            get { return m_dInitialHumidity; }
            set { m_dInitialHumidity = value; }
        }

        public double FinalAirTemperature
        {
            get { return m_dFinalAirTemperature; }
            set { m_dFinalAirTemperature = value; }
        }

        public double FinalHumidity
        {
            get { return m_dFinalHumidity; }
            set { m_dFinalHumidity = value; }
        }

        public double VoltageR2
        {
            get { return m_dVoltageR2; }
            set { m_dVoltageR2 = value; }
        }

        public double CurrentR2
        {
            get { return m_dCurrentR2; }
            set { m_dCurrentR2 = value; }
        }

        public Boolean ParticalCycleVLFInprogress
        {
            get { return m_bPartialCycleVLFInProgress; }
            set { m_bPartialCycleVLFInProgress = value; }
        }
    
        public EM7ModeLatch2 ModeLatch2Setting
        {
            get { return m_eModeLatch2Setting; }
            set { m_eModeLatch2Setting = value; }
        }
   
        public DFRTestResults()
        {
            TestType = ETest.DFR;
        }

        public DFRTestResults(double dFrequency, Int32 iDFRTestParamIdx)
        {
            TestType = ETest.DFR;
            RequestedFrequency = dFrequency;
            SEVMSTestParametersIdx = iDFRTestParamIdx;          
        }

        /// <summary>
        /// Copies the DFR fields and then calls base.Copy for the inherited state;
        /// ParticalCycleVLFInprogress and ModeLatch2Setting are not copied, so this instance keeps
        /// its own values for them. A null argument throws NullReferenceException on the first
        /// property read.
        /// </summary>
        public void Copy(DFRTestResults oDFRtr)
        {
            RequestedFrequency          = oDFRtr.RequestedFrequency;
            ActualFrequency             = oDFRtr.ActualFrequency;
            SubCycleCompletion          = oDFRtr.SubCycleCompletion;
            // InitializingInstrument and SEVMSTestParametersIdx are inherited members, assigned
            // here before base.Copy runs.
            InitializingInstrument      = oDFRtr.InitializingInstrument;
            SEVMSTestParametersIdx      = oDFRtr.SEVMSTestParametersIdx;
            StartTestTimeStampUTC       = oDFRtr.StartTestTimeStampUTC;
            EndTestTimeStampUTC         = oDFRtr.EndTestTimeStampUTC;
            InitialAirTemperature       = oDFRtr.InitialAirTemperature;
            FinalAirTemperature         = oDFRtr.FinalAirTemperature;
            InitialHumidity             = oDFRtr.InitialHumidity;
            FinalHumidity               = oDFRtr.FinalHumidity;
            VoltageR2                   = oDFRtr.VoltageR2;
            CurrentR2                   = oDFRtr.CurrentR2;

            base.Copy(oDFRtr);
        }        

    }
}
