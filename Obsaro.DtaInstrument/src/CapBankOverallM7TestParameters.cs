/*
 * Holds the settings for a cap bank overall test that runs through the M7 path, on top of the tap
 * changer parameter set. The parameterless constructor fixes the test type and asks for a pause
 * between tests. The full constructor chains to it first, then fills in the label, circuit,
 * requested kV, tap position, test mode and base frequency.
 */
using System;
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// This class provides parameters which control instrument output values as well as limits
    /// </summary>
    public class CapBankOverallM7TestParameters : TapChangerTestParameters
    {
        public CapBankOverallM7TestParameters()
        {
            TestType = ETest.eCapBankOverall;
            PauseBetweenTests = true;
        }

        /// <summary>
        /// Chaining to this() sets the test type and pause flag before the caller's values are
        /// applied. The test mode is always Perform here, whatever else is passed.
        /// </summary>
        public CapBankOverallM7TestParameters(string sUnitLabel, ECapBankOverallTestType eCapBankOverallTestType, ECircuitDescription eCircDesc, double dMaxKVolts, int iLTCPosition, EBaseFrequency eBaseLineFrequency)
            : this()
        {
            base.TestLabel = sUnitLabel;
            base.CircuitDescription = eCircDesc;
            CapBankOverallTestType = eCapBankOverallTestType;
            base.RequestedTestkV = dMaxKVolts;
            base.LTCPosition = iLTCPosition;
            base.TestMode = EInstrumentTestMode.Perform;
            base.BaseFrequency = eBaseLineFrequency;
        }

        /// <summary>
        /// CapBank Overall Test Type.
        /// </summary>
        public ECapBankOverallTestType CapBankOverallTestType
        {
            get { return m_eCapBankOverallTestType; }
            set { m_eCapBankOverallTestType = value; }
        }
        private ECapBankOverallTestType m_eCapBankOverallTestType;

    }
}
