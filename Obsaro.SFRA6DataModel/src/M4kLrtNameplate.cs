/*
 * Holds the nameplate of a leakage-reactance file: windingConfig and phaseDesig attributes,
 * repeated serialNumber elements gathered into a list, and nested administration and
 * test-condition objects. ConvertObject turns the winding-configuration text into an
 * EConfiguration, then asks TransformerNameplate for the high- and low-voltage winding types of
 * that value and derives the phase count from it. Manufacturer and one serial number are also
 * copied; phase designation, location, sheet note and the nested objects are not read by
 * ConvertObject.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Nameplate of a leakage-reactance file. Winding configuration decides the phase count and the
    /// high- and low-voltage winding types.
    /// </summary>
    public class M4kLrtNameplate
    {
        [XmlAttribute("windingConfig")]
        public string WindingConfiguration { get { return m_sWindingConfig; } set { m_sWindingConfig = value; } }

        [XmlAttribute("phaseDesig")]
        public string PhaseDesisgnation { get { return m_sPhaseDesignation; } set { m_sPhaseDesignation = value; } }

        [XmlElement("location")]
        public string Location { get { return m_sLocation; } set { m_sLocation = value; } }

        /// <summary>
        /// XmlElement on a List makes each serialNumber element one item, in file order; two
        /// serialNumber elements give a list of two.
        /// </summary>
        [XmlElement("serialNumber")]
        public List<string> SerialNumbers { get { return m_cSerialNumber; } set { m_cSerialNumber = value; } }

        [XmlElement("manufacturer")]
        public string Manufacturer { get { return m_sManufacturer; } set { m_sManufacturer = value; } }

        [XmlElement("sheetNote")]
        public string SheetNote { get { return m_sSheetNote; } set { m_sSheetNote = value; } }

        [XmlElement("administration")]
        public M4kAdministration M4kAdministration { get { return m_oM4kAdministration; } set { m_oM4kAdministration = value; } }

        [XmlElement("testConditions")]
        public M4kExtAndLrTestConditions M4kExtAndLRTestConditions { get { return m_oM4kTestConditions; } set { m_oM4kTestConditions = value; } }

        private string m_sWindingConfig = string.Empty;
        private string m_sPhaseDesignation = string.Empty;
        private string m_sLocation = string.Empty;
        /// <summary>
        /// Starts as an empty list so the Count test in ConvertObject works when the file has no
        /// serialNumber element.
        /// </summary>
        private List<string> m_cSerialNumber = new List<string>();
        private string m_sManufacturer = string.Empty;
        private string m_sSheetNote = string.Empty;
        private M4kAdministration m_oM4kAdministration = new M4kAdministration();
        private M4kExtAndLrTestConditions m_oM4kTestConditions = new M4kExtAndLrTestConditions();
        public MiscellaneousNameplate ConvertObject()
        {
            MiscellaneousNameplate oMiscellaneousNameplate = new MiscellaneousNameplate();
            // Configuration is set first because the two winding-type lookups and the phase test
            // all read it back from the nameplate. Example: "Delta-Wye" gives D_Y, which drives
            // both winding types and then Phases Three.
            oMiscellaneousNameplate.Configuration = ConvertWindingConfiguration(WindingConfiguration);
            oMiscellaneousNameplate.HVWindingDetails.WindingType =
                TransformerNameplate.GetHVConfiguration(oMiscellaneousNameplate.Configuration);
            oMiscellaneousNameplate.LVWindingDetails.WindingType =
                TransformerNameplate.GetLVConfiguration(oMiscellaneousNameplate.Configuration);
            // Every configuration other than SINGLE, including Undefined, is treated as
            // three-phase.
            if (oMiscellaneousNameplate.Configuration == EConfiguration.SINGLE)
                oMiscellaneousNameplate.Phases = ENumPhases.Single;
            else
                oMiscellaneousNameplate.Phases = ENumPhases.Three;
            // The apparatus type is fixed text and does not depend on the winding configuration.
            oMiscellaneousNameplate.Apparatus_Type = "miscellaneous";
            oMiscellaneousNameplate.Mfr = m_sManufacturer;
            // Only the first serial number is kept; an empty list leaves the nameplate default.
            if (SerialNumbers.Count > 0)
                oMiscellaneousNameplate.SerialNumber = SerialNumbers[0];

            return oMiscellaneousNameplate;
        }

        /// <summary>
        /// Exact, case-sensitive match. Wye-Zigzag, Other, null and unknown text all map to
        /// Undefined.
        /// </summary>
        private EConfiguration ConvertWindingConfiguration(string sConfiguration)
        {
            // Case matters: "single" or "delta-wye" falls to default, gives Undefined, and so the
            // nameplate is marked three-phase.
            switch (sConfiguration)
            {
                case "Single": return EConfiguration.SINGLE;
                case "Delta-Wye": return EConfiguration.D_Y;
                case "Delta-Delta": return EConfiguration.D_D;
                case "Wye-Delta": return EConfiguration.Y_D;
                case "Wye-Wye": return EConfiguration.Y_Y;
                case "Delta-Zigzag": return EConfiguration.D_ZZY;
                // These two labels fall through to default, so they behave exactly like
                // unrecognised text.
                case "Wye-Zigzag":
                case "Other":
                default: return EConfiguration.Undefined;
            }
        }
    }
}
