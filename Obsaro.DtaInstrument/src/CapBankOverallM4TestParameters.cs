using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// This class represents the setup for a Capacitor Bank Overall test 
    /// it has all the common members that M4 Modes 4 and 16 need
    /// </summary>
    public class CapBankOverallM4TestParameters : ExternalReferenceTestParameters
    {
        #region Data

        private ECapBankOverallTestType m_eCapBankOverallTestType;

        #endregion

        #region Constructors

        /// <summary>
        /// Cap bank overall tests pause between tests by default.
        /// </summary>
        public CapBankOverallM4TestParameters()
        {
            TestType = ETest.TEST_CAP_BANK_OVERALL_M4;
            PauseBetweenTests = true;
        }

        /// <summary>
        /// instantiates the Capacitor Bank Overall test specific Instance data.
        /// </summary>
        /// <param name="sUnitLabel">the user entered label of the UUR</param>
        /// <param name="eCapBankOverallTestType">the capacitor bank overall test type</param>
        /// <param name="eCircDesc">the Circuit descriptor</param>
        /// <param name="dMaxKVolts">the max Kv that can be achieved</param>
        /// <param name="dReferenceCapacitance"></param>
        /// <param name="dReferencePowerFactor"></param>
        /// <param name="dReferenceResistance"></param>
        /// <param name="iCurrentAttenuation"></param>
        /// <param name="iTestMode"></param>
        public CapBankOverallM4TestParameters(string sUnitLabel, ECapBankOverallTestType eCapBankOverallTestType, ECircuitDescription eCircDesc,
                                            double dMaxKVolts, double dReferenceCapacitance, double dReferencePowerFactor,
                                            double dReferenceResistance, int iCurrentAttenuation, int iTestMode)
        : this()
        {
            TestLabel = sUnitLabel;
            CircuitDescription = eCircDesc;
            CapBankOverallTestType = eCapBankOverallTestType;
            MaxKVolts = dMaxKVolts;
            RefCap = dReferenceCapacitance;
            RefPf = dReferencePowerFactor;
            RefRes = dReferenceResistance;
            CurrentAtten = iCurrentAttenuation;
            TestMode = iTestMode;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets/Sets the capacitor bank overall test type
        /// </summary>
        public ECapBankOverallTestType CapBankOverallTestType
        {
            get
            {
                return m_eCapBankOverallTestType;
            }

            set
            {
                m_eCapBankOverallTestType = value;
            }
        }

        #endregion  // Properties
    }   
}
