/*
 * Holds one extended-reference test read from XML, together with its list of sub-tests, and
 * converts it into an ExtRefTestBase. ConvertObject needs the nameplate and reference-test-config
 * objects from outside. The config is applied to the new test object. The nameplate's loss-factor
 * kind and units are decoded once and handed to every sub-test conversion. Each converted sub-test
 * then replaces the pre-initialised result slot with the same test type. Scalar values arrive as
 * strings and are parsed into integer fields.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
    public class M4kExtData
    {
        #region Variables

        private int m_iTestNumber = -1;
        private string m_sTestId = string.Empty;

        private int m_iCurrentAttenuation = Int32.MinValue;
        private int m_iTestMode = Int32.MinValue;

        private List<M4kExtSubTest> m_cM4kExtSubTest = new List<M4kExtSubTest>();

        #endregion

        #region Methods

        /// <summary>
        /// Both arguments are dereferenced without a check, so neither may be null.
        /// </summary>
        public ExtRefTestBase ConvertObject(M4kExtNameplate oM4kExtNameplate, M4kExtRefTestConfig oM4kExtRefTestConfig)
        {
            ExtRefTestBase oExtRefTestBase = new ExtRefTestBase();
            // Must run before the loop, which only overwrites existing entries of
            // ExtRefTestResults and never adds any. A sub-test whose type has no slot is dropped.
            oExtRefTestBase.InitializeExtRefTestResults();
            oExtRefTestBase.TestId = m_sTestId;
            oExtRefTestBase.TestMode = ConvertCircuitDescription(m_iTestMode);
            oExtRefTestBase.CurrentAttenuation = ConvertAttenuation(m_iCurrentAttenuation);
            oM4kExtRefTestConfig.ConvertObject(oExtRefTestBase);

            EExtRefLossFactor eLossFactor = ConvertLossFactor(oM4kExtNameplate.LossFactor);
            EExtRefLossFactorUnits eLossUnits = ConvertLossFactorUnits(oM4kExtNameplate.LossUnits);

            // Sub-tests are applied in XML order, so when two share a test type the later one ends
            // up in the slot.
            foreach (M4kExtSubTest oM4kExtSubTest in m_cM4kExtSubTest)
            {
                ExtRefResultsFields oExtRefResultsFields = oM4kExtSubTest.ConvertObject(eLossFactor, eLossUnits);

                if (oExtRefResultsFields != null)
                {
                    for (int i = 0; i < oExtRefTestBase.ExtRefTestResults.Count; i++)
                    {
                        if (oExtRefTestBase.ExtRefTestResults[i].ExtRefTestType == oExtRefResultsFields.ExtRefTestType)
                        {
                            oExtRefTestBase.ExtRefTestResults[i] = oExtRefResultsFields;
                            break;
                        }
                    }
                }
            }

            return oExtRefTestBase;
        }

        /// <summary>
        /// Codes other than 0 and 1 default to PowerFactor, under which sub-test loss values only
        /// get their unit scaling.
        /// </summary>
        private EExtRefLossFactor ConvertLossFactor(int iLossFactor)
        {
            switch (iLossFactor)
            {
                case 0:
                    return EExtRefLossFactor.PowerFactor;
                case 1:
                    return EExtRefLossFactor.DissipationFactor;
            }

            return EExtRefLossFactor.PowerFactor;
        }

        /// <summary>
        /// Unknown codes default to Percent, under which sub-test loss values pass through
        /// unscaled.
        /// </summary>
        private EExtRefLossFactorUnits ConvertLossFactorUnits(int iLossFactorUnits)
        {
            switch (iLossFactorUnits)
            {
                case 0:
                    return EExtRefLossFactorUnits.Percent;
                case 1:
                    return EExtRefLossFactorUnits.Actual;
                case 2:
                    return EExtRefLossFactorUnits.MW_VAR;
            }

            return EExtRefLossFactorUnits.Percent;
        }

        /// <summary>
        /// Only three codes are recognised; any other, including the unset Int32.MinValue, becomes
        /// NotApplicable.
        /// </summary>
        private ECircuitDescription ConvertCircuitDescription(int iCircuitDescription)
        {
            switch (iCircuitDescription)
            {
                case 0:
                    return ECircuitDescription.ExtRef_UST_U;

                case 1:
                    return ECircuitDescription.ExtRef_UST_Guard;

                case 2:
                    return ECircuitDescription.ExtRef_UST_R;
            }

            return ECircuitDescription.NotApplicable;
        }

        /// <summary>
        /// The stored integer is the multiplier itself (1, 10, 100, 1000), not an index. Any other
        /// value, including an unset one, defaults to x1.
        /// </summary>
        private ECurrentAttenuation ConvertAttenuation(int iAttenuation)
        {
            switch (iAttenuation)
            {
                case 1:
                    return ECurrentAttenuation.x1;
                case 10:
                    return ECurrentAttenuation.x10;
                case 100:
                    return ECurrentAttenuation.x100;
                case 1000:
                    return ECurrentAttenuation.x1000;
            }

            return ECurrentAttenuation.x1;
        }

        #endregion

        #region Fields

        [XmlAttribute("testNumber")]
        public string TestNumber
        {
            get => m_iTestNumber.ToString();
            set => m_iTestNumber = M4kHelpers.StringToInt(value);
        }

        [XmlElement("testID")]
        public string TestId
        {
            get => m_sTestId;
            set => m_sTestId = value;
        }

        [XmlElement("attenVal")]
        public string CurrentAttenuation
        {
            get => m_iCurrentAttenuation.ToString();
            set => m_iCurrentAttenuation = M4kHelpers.StringToInt(value);
        }

        [XmlElement("testMode")]
        public string TestMode
        {
            get => m_iTestMode.ToString();
            set => m_iTestMode = M4kHelpers.StringToInt(value);
        }

        /// <summary>
        /// XmlElement on a list makes XmlSerializer read the subTest elements as repeated direct
        /// children of this element, with no wrapper element.
        /// </summary>
        [XmlElement("subTest")]
        public List<M4kExtSubTest> SubTests
        {
            get => m_cM4kExtSubTest;
            set => m_cM4kExtSubTest = value;
        }

        #endregion
    }
}
