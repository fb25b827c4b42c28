/*
 * Collects the values that drive a demagnetization run: requested voltage and current, a DC
 * voltage limit, two circuit descriptions, the demagnetization frequency, the base frequency and
 * whether the WR step is skipped. The parameterless constructor sets the test type and the low
 * voltage flag. The full constructor chains to it, switches the test mode to demagnetization and
 * assigns every value.
 */
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// This class provides parameters which control instrument output values as well as limits
    /// </summary>
    public class DemagnetizationTestParameters : TapChangerTestParameters
    {
        private double m_dFrequency;
        public double Frequency
        {
            get { return m_dFrequency; }
            set { m_dFrequency = value; }
        }

        /// <summary>
        /// Kept apart from the inherited CircuitDescription. It starts as grounded and is changed
        /// only through Msg3CircuitDescription.
        /// </summary>
        private ECircuitDescription m_eCircuitDescription = ECircuitDescription.eGrounded;
        public ECircuitDescription Msg3CircuitDescription
        {
            get { return m_eCircuitDescription; }
            set { m_eCircuitDescription = value; }
        }

        private double m_dRequestedTestAmps;
        public double RequestedTestAmps
        {
            get { return m_dRequestedTestAmps; }
            set { m_dRequestedTestAmps = value; }
        }

        private double m_dDCVoltageLimit_In_kV;
        public double DCVoltageLimit_In_kV
        {
            get { return m_dDCVoltageLimit_In_kV; }
            set { m_dDCVoltageLimit_In_kV = value; }
        }

        private bool m_bSkipWRDuringDemag;
        public bool SkipWRDuringDemag
        {
            get { return m_bSkipWRDuringDemag; }
            set { m_bSkipWRDuringDemag = value; }
        }

        public DemagnetizationTestParameters()
        {
            base.TestType = ETest.DEMAGNETIZATION;
            IsLowVoltageTest = true;
        }

        /// <summary>
        /// dRequestedVoltage is stored in the inherited RequestedTestkV. eCircDesc goes to
        /// CircuitDescription and eMsg3CircDesc to Msg3CircuitDescription, so swapping the two
        /// arguments swaps which description each consumer sees.
        /// </summary>
        public DemagnetizationTestParameters(double dRequestedVoltage, double dRequestedTestAmps, double dDCVoltageLimit, ECircuitDescription eCircDesc, ECircuitDescription eMsg3CircDesc, double dDemagFrequency, EBaseFrequency eBaseFrequency, bool bSkipWRDuringDemag):this()
        {
            TestMode = EInstrumentTestMode.Demagnetization;
            RequestedTestkV = dRequestedVoltage;
            RequestedTestAmps = dRequestedTestAmps;
            DCVoltageLimit_In_kV = dDCVoltageLimit;
            CircuitDescription = eCircDesc;
            Msg3CircuitDescription = eMsg3CircDesc;
            Frequency = dDemagFrequency;
            BaseFrequency = eBaseFrequency;
            SkipWRDuringDemag = bSkipWRDuringDemag;
            IsLowVoltageTest = true;
        }
    }
}
