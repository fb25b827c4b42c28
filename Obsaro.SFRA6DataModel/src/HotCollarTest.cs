using System;
using System.Xml.Serialization;
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using log4net;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Hot Collar Test object
    /// </summary>
    public class HotCollarTest : TestBase, ICopyApparatus<HotCollarTest>
    {
        private Guid m_BushingId;

        /// <summary>
        /// The bushing id overrides the nameplate id for a hot collar test.
        /// </summary>
        [XmlAttribute("bushing-id")]
        public Guid BushingId
        {
            get { return m_BushingId; }
            set { m_BushingId = value; }
        }

        /// <summary>
        /// Gets or depricated std::string HotCollarInputUnit::location.
        /// </summary>
        [XmlIgnore]
        public string Designation
        {
            get { return m_sDesignation; }
            set { m_sDesignation = value; }
        }

        /// <summary>
        /// Gets or sets std::string HotCollarInputUnit::bushingSerialNumber.
        /// </summary>
        [XmlAttribute("bushing-serial-num")]
        public string SerialNumber
        {
            get { return m_sSerialNumber; }
            set { m_sSerialNumber = value; }
        }

        /// <summary>
        /// Gets or depricated std::string HotCollarInputUnit::location.
        /// </summary>
        [XmlIgnore]
        public string Location
        {
            // Reads and writes the serial number field, so setting Location overwrites
            // SerialNumber and the two always return the same value.
            get { return m_sSerialNumber; }
            set { m_sSerialNumber = value; }
        }

        /// <summary>
        /// Gets or sets HotCollarInputUnit::circuitDesignator
        /// </summary>
        [XmlAttribute("circuit-description")]
        public ECircuitDescription CircuitDescription
        {
            get { return m_eCircuitDescription; }
            set { m_eCircuitDescription = value; }
        }

        /// <summary>
        /// Gets or sets std::string HotCollarInputUnit::skirt.
        /// </summary>
        [XmlAttribute("skirt-num")]
        public string SkirtNumber
        {
            get { return m_sSkirtNumber; }
            set { m_sSkirtNumber = value; }
        }

        /// <summary>
        /// Iwa data
        /// </summary>
        [XmlElement("hc-iwc-data")]
        public IwcData[] HCIwcData
        {
            get { return m_aHcIwaData; }
            set
            {
                if (value != null)
                {
                    // Null is ignored so the array always stays non-null; a null assignment from
                    // deserialization or a caller leaves the previous readings in place.
                    m_aHcIwaData = value;
                }
            }
        }

        /// <summary>
        /// Gets/Sets test kV that legacy GST hot collar test was run
        /// If default value is provided skip Write to File
        /// For compatibility report creation/wizard based MFT.
        /// </summary>
        [XmlAttribute("legacy-gst-test-kV")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]        
        public double LegacyGST_TestkV
        {
            get { return m_dLegacyGST_TestkV; }
            set { m_dLegacyGST_TestkV = value; }
        }

        /// <summary>
        /// Gets/Sets GST test current result
        /// </summary>
        [XmlAttribute("legacy-gst-mA")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public double LegacyGST_mA
        {
            get { return m_dLegacyGST_mA; }
            set { m_dLegacyGST_mA = value; }
        }

        /// <summary>
        /// Gets/Sets GST test watt result
        /// </summary>
        [XmlAttribute("legacy-gst-watts")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public double LegacyGST_Watts
        {
            get { return m_dLegacyGST_Watts; }
            set { m_dLegacyGST_Watts = value; }
        }

        /// <summary>
        /// Gets/Sets test kV that legacy GAR hot collar test was run
        /// </summary>
        [XmlAttribute("legacy-grd-test-kV")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public double LegacyGAR_TestkV
        {
            get { return m_dLegacyGAR_TestkV; }
            set { m_dLegacyGAR_TestkV = value; }
        }

        /// <summary>
        /// Gets/Sets GAR test current result
        /// </summary>
        [XmlAttribute("legacy-grd-mA")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public double LegacyGAR_mA
        {
            get { return m_dLegacyGAR_mA; }
            set { m_dLegacyGAR_mA = value; }
        }

        /// <summary>
        /// Gets/Sets GAR test watt result
        /// </summary>
        [XmlAttribute("legacy-grd-watts")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public double LegacyGAR_Watts
        {
            get { return m_dLegacyGAR_Watts; }
            set { m_dLegacyGAR_Watts = value; }
        }

        /// <summary>
        /// Gets/Sets test circuit designation that legacy GST hot collar test was run
        /// Note: The default value of "Undefined" circuit should not Save to Xml file as it would jeopardize MFT apparatus wizard.
        ///       MFT_Apparatus_by wizard -> Avoid using -if legacy test(XML) vars are set on edit not on new insertion
        /// </summary>
        [XmlAttribute("legacy-gst-test-circuit")]
        [System.ComponentModel.DefaultValue(ECircuitDescription.Undefined)]
        public ECircuitDescription LegacyGST_TestCircuitDescription
        {
            get { return m_eLegacyGST_TestCircuitDescription; }
            set { m_eLegacyGST_TestCircuitDescription = value; }
        }

        /// <summary>
        /// Gets/Sets test circuit designation that legacy GAR hot collar test was run
        /// </summary>
        [XmlAttribute("legacy-gar-test-circuit")]
        [System.ComponentModel.DefaultValue(ECircuitDescription.Undefined)]
        public ECircuitDescription LegacyGAR_TestCircuitDescription
        {
            get { return m_eLegacyGAR_TestCircuitDescription; }
            set { m_eLegacyGAR_TestCircuitDescription = value; }
        }

        // HotCollarTest
        private ECircuitDescription m_eCircuitDescription = ECircuitDescription.Undefined;

        /// <summary>
        /// The serial number.
        /// </summary>
        private string m_sSerialNumber = string.Empty;

        /// <summary>
        /// The designator.
        /// </summary>
        private string m_sDesignation = string.Empty;

        /// <summary>
        /// The skirt.
        /// </summary>
        private string m_sSkirtNumber = string.Empty;
        /// <summary>
        /// Three slots, one per entry from the constructor loop; the constructor fills each with a
        /// fresh IwcData so no slot starts null.
        /// </summary>
        private IwcData[] m_aHcIwaData = new IwcData[3];

        // Legacy GST/GAR Test var
        private double m_dLegacyGST_TestkV = Double.MinValue;
        private double m_dLegacyGST_mA = Double.MinValue;
        private double m_dLegacyGST_Watts = Double.MinValue;
        /// <summary>
        /// Undefined matches the DefaultValue attribute, so an unset legacy circuit is not written
        /// to the file.
        /// </summary>
        private ECircuitDescription m_eLegacyGST_TestCircuitDescription = ECircuitDescription.Undefined;
        private double m_dLegacyGAR_TestkV = Double.MinValue;
        private double m_dLegacyGAR_mA = Double.MinValue;
        private double m_dLegacyGAR_Watts = Double.MinValue;
        private ECircuitDescription m_eLegacyGAR_TestCircuitDescription = ECircuitDescription.Undefined;

        /// <summary>
        /// Initializes a new instance of the HotCollarTest class
        /// </summary>
        public HotCollarTest()
        {
            // This is hard coded and should 
            // come from the constructor.  In principal there could
            // be different default Test kV for the different types of
            // TestObjects.  There should be more to the constructor
            RequestedTestkV = 10;

            // Must run after field initialisation so the three-slot array exists; each slot gets
            // its own IwcData instance.
            for (var i = 0; i < HCIwcData.Length; i++)
            {
                HCIwcData[i] = new IwcData();
            }
        }

        /// <summary>
        /// Clear test data.
        /// </summary>
        public void ClearTest(Bushing oBushing)
        {
            // Takes identity fields from the bushing and resets circuit to r1 and skirt to empty;
            // readings and legacy results are left untouched. A null bushing throws here.
            m_BushingId = oBushing.Id;
            m_sSerialNumber = oBushing.SerialNumber;
            m_sDesignation = oBushing.Designation;
            m_eCircuitDescription = ECircuitDescription.r1;
            m_sSkirtNumber = string.Empty;
        }

        /// <summary>
        /// The method duplicates the calling hot collar test
        /// </summary>
        public HotCollarTest Duplicate(DataModel oModel, bool bIncludeResults)
        {
            // The new instance starts with three fresh IwcData slots and all legacy values at
            // their "not entered" defaults, so a copy without results carries no readings.
            HotCollarTest oCopy = new HotCollarTest();
            oCopy.BushingId = BushingId;
            oCopy.SerialNumber = SerialNumber;
            oCopy.CircuitDescription = CircuitDescription;
            oCopy.SkirtNumber = SkirtNumber;
            oCopy.Designation = Designation;
            if (bIncludeResults)
            {
                if (HCIwcData != null)
                {
                    // Assigns a separate copy of the array and its elements, so the copy and
                    // the source do not share readings.
                    oCopy.HCIwcData = Array.ConvertAll(HCIwcData, oData => oData.Copy(oModel, bIncludeResults));
                }

                oCopy.LegacyGST_TestkV = LegacyGST_TestkV;
                oCopy.LegacyGST_Watts = LegacyGST_Watts;
                oCopy.LegacyGST_mA = LegacyGST_mA;
                oCopy.LegacyGST_TestCircuitDescription = LegacyGST_TestCircuitDescription;
                oCopy.LegacyGAR_TestkV = LegacyGAR_TestkV;
                oCopy.LegacyGAR_Watts = LegacyGAR_Watts;
                oCopy.LegacyGAR_mA = LegacyGAR_mA;
                oCopy.LegacyGAR_TestCircuitDescription = LegacyGAR_TestCircuitDescription;
            }

            // Runs after the type-specific fields are set; the base copy receives the same
            // bIncludeResults flag.
            BasicCopy(oCopy, oModel, bIncludeResults);

            return oCopy;
        }

        /// <summary>
        /// Returns null when the bushing is not found in the model or is not in service; callers
        /// must handle a null copy.
        /// </summary>
        public HotCollarTest Copy(DataModel oModel, bool bIncludeResults)
        {
            bool bCopy = false;

            // Autotransformers skip the bushing lookup and are always copied.
            if (oModel.ApparatusType == Obsaro.IO.EApparatus.eAutotransformer)
            {
                // don't need to check this type as they don't have fkbushings
                bCopy = true;
            }
            else
            {
                BushingNameplate oBushingNameplate = oModel.GetNameplateBushing(BushingId);
                if ((oBushingNameplate != null)
                    && (oBushingNameplate.Status == EBushingStatus.InService))
                {
                    bCopy = true;
                }
            }

            if (bCopy == true)
            {
                return Duplicate(oModel, bIncludeResults);
            }
            else
            {
                return null;
            }
        }

        public string[] TestConnections(Obsaro.DtaCommon.EHVMode eHVMode)
        {
            // Modes not listed below leave both entries null; a two-element array is still
            // returned.
            string[] aTestConnections = new string[2];
            switch (eHVMode)
            {
                case Obsaro.DtaCommon.EHVMode.eM404Obsaro:
                    aTestConnections[0] = SR.Connection_HV1;
                    aTestConnections[1] = SR.Connection_M1;
                    break;
                case Obsaro.DtaCommon.EHVMode.eObsaro:
                    aTestConnections[0] = SR.Connection_HV1;
                    aTestConnections[1] = SR.Connection_HV2;
                    break;
                case Obsaro.DtaCommon.EHVMode.eM2H:
                    aTestConnections[0] = SR.Connection_HV;
                    aTestConnections[1] = SR.Connection_Red;
                    break;
            }
            return aTestConnections;
        }

        /// <summary>
        /// Returns translated Circuit Description from TestType.
        /// </summary>
        /// <param name="eHVMode">The hv may mode.</param>
        /// <param name="eTestType">The test type.</param>
        /// <returns>The Circuit Description.</returns>
        public ECircuitDescription GetHotCollarCircuitDescription(EHVMode eHVMode, EHotCollarTestType eTestType)
        {
            // The index order below relies on the circuits list for this test being UST, GST, GAR;
            // a list shorter than three throws for GAR.
            ECircuitDescription[] eCircuits = CircuitFactory.GetCircuits(Obsaro.IO.EApparatus.eTransformer, Obsaro.DtaCommon.ETest.GSTGARTest, eHVMode);
            switch (eTestType)
            {
                case EHotCollarTestType.UST:
                    return eCircuits[0];
                case EHotCollarTestType.GST:
                    return eCircuits[1];
                case EHotCollarTestType.GAR:
                    return eCircuits[2];
                default:
                    return ECircuitDescription.Undefined;
            }
        }
    }
}
