using System;
using System.Xml.Serialization;
using Obsaro.IO;
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Subclass of TestBase to create the test object for running TRANSFORMER OIL tests.
    /// </summary>
    public class InsulatingFluidTest : CorrectedPowerFactorTestBase, ICopyApparatus<InsulatingFluidTest>
    {
        private string m_sSampleLocation = string.Empty;

        //Constructor
        public InsulatingFluidTest()
        {
        }

        /// <summary>
        /// Gets or sets InsulatingFluidInputUnit::sample.
        /// </summary>
        [XmlAttribute("sample-location")]
        public string SampleLocation
        {
            get { return m_sSampleLocation; }
            set { m_sSampleLocation = value; }
        }

        /// <summary>
        /// Liquid temperature T
        /// </summary>
        private double m_dLiquidTemp = Double.MinValue;

        /// <summary>
        /// Gets/Sets Liquid Temperature (C)
        /// </summary>
        [XmlAttribute("liquid-temp")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public double LiquidTemp
        {
            get { return m_dLiquidTemp; }
            set { m_dLiquidTemp = value; }
        }

        public InsulatingFluidTest Copy(DataModel oModel, bool bIncludeResults)
        {
            InsulatingFluidTest oCopy = new InsulatingFluidTest();
            // Sample location and temperature are copied whether or not results are included; only
            // BasicCopy honours the flag.
            oCopy.m_sSampleLocation = m_sSampleLocation;
            oCopy.m_dLiquidTemp = m_dLiquidTemp;

            BasicCopy(oCopy, oModel, bIncludeResults);

            return oCopy;
        }

        /// <summary>
        /// Gets description that matches the dialog.
        /// </summary>
        /// <param name="eHVMode">The connection mode.</param>
        /// <returns>ECircuitDescription.</returns>
        public ECircuitDescription GetInsulationFluidCircuitDescription(EHVMode eHVMode)
        {
            // Both Obsaro modes use the same oil cup circuit; any other mode yields Undefined.
            switch (eHVMode)
            {
                case EHVMode.eObsaro:
                case EHVMode.eM404Obsaro:
                    return ECircuitDescription.OilCupK1;
                case EHVMode.eM2H:
                    return ECircuitDescription.r1;
                default:
                    return ECircuitDescription.Undefined;
            }
        }

    }

}
