/*
 * Holds nameplate values read from XML attributes and copies them into an
 * AutoTransformerNameplate. XmlSerializer fills the object through the string properties. Numeric
 * setters parse the text with obsaro_data helpers into private int and double fields, and getters
 * format those fields back with Convert.ToString. ConvertObject is meant to run on an already
 * filled object. It copies text codes through OldNPHelpers converters and numbers unchanged. Every
 * field starts at int.MinValue, double.MinValue or an empty string, so an attribute missing from
 * the XML reaches the new object as that starting value.
 */
using Obsaro;
using Obsaro.SFRA6DataModel;
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldATNameplate
    {
        #region Public Methods
        /// <summary>
        /// Assigns onto the caller's existing oNew, so any property not listed here keeps whatever
        /// oNew already held. sExeFolder is used only for the manufacturer conversion. Calling this
        /// before the XML has been read copies the starting values, such as int.MinValue for
        /// YearOfMfg and double.MinValue for every voltage.
        /// </summary>
        public void ConvertObject(AutoTransformerNameplate oNew, string sExeFolder)
        {
            // This is the only conversion that takes the folder argument. It receives the raw
            // m_sMfr string, which is empty when the mfr attribute was absent.
            oNew.Mfr             = OldNPHelpers.ConvertMfr(sExeFolder, m_sMfr);
            // Copies the parsed int, not the YearOfMfg string property. An absent year_mfg
            // attribute therefore arrives as int.MinValue.
            oNew.YearOfMfg       = m_iYearOfMfg;
            // Config, class, coolant and tank type are kept as free text. Separate OldNPHelpers
            // calls turn each one into the new model's type, and each call gets the raw string,
            // which is empty when its attribute was missing.
            oNew.Configuration   = OldNPHelpers.ConvertToConfiguration(m_sConfig);
            oNew.ClassName       = OldNPHelpers.ConvertToClass(m_sClass);
            oNew.Coolant         = OldNPHelpers.ConvertToEcoolant(m_sCoolant);
            oNew.TankType        = OldNPHelpers.ConvertToTankType(m_sTankType);
            // Voltages are copied with no conversion or unit scaling. KV2 is set here together
            // with KV0 and KV1.
            oNew.KV0             = m_dKV0;
            oNew.KV1             = m_dKV1;
            oNew.KV2             = m_dKV2;
            // The Phases setter has already parsed the attribute to an int, so ConvertToNumPhases
            // is given a number and not the attribute text.
            oNew.Phases          = OldNPHelpers.ConvertToNumPhases(m_iPhases);
            oNew.MfgLocation     = m_sMfgLocation;
            oNew.BIL             = m_dBIL;
            oNew.Weight          = m_dWeight;
            // Each unit string is converted apart from its value. Weight pairs with WeightUnits,
            // and OilVolume with VolumeUnits, only because they are assigned side by side.
            oNew.WeightUnits     = OldNPHelpers.ConvertToWeightUnits(m_sWeightUnits);
            oNew.OilVolume       = m_dOilVolume;
            oNew.VolumeUnits     = OldNPHelpers.ConvertToOilVolUnits(m_sVolumeUnits);
            // The four Va values are copied as plain numbers; the shared VaUnits conversion a few
            // lines below supplies their unit.
            oNew.Va0             = m_dVa0;
            oNew.Va1             = m_dVa1;
            oNew.Va2             = m_dVa2;
            oNew.Va3             = m_dVa3;
            oNew.VaUnits         = OldNPHelpers.ConvertToVAUnits(m_sVaUnits);
        }
        #endregion

        #region Properties (23) 

        /// <summary>
        /// Each string property maps the XML attribute named in its XmlAttribute. XmlSerializer
        /// calls a setter only for attributes present on the element, so absent ones keep their
        /// field defaults.
        /// </summary>
        [XmlAttribute("mfr")]
        public string Mfr
        {
            get
            {
                return m_sMfr;
            }
            set
            {
                m_sMfr = value;
            }
        }

        /// <summary>
        /// The value is exposed as text so it can be an XML attribute, but it is stored as an int.
        /// Reading it on an unset object gives "-2147483648", the text of int.MinValue, and that is
        /// also what serializing would write.
        /// </summary>
        [XmlAttribute("year_mfg")]
        public string YearOfMfg
        {
            get
            {
                return Convert.ToString(m_iYearOfMfg);
            }
            set
            {
                m_iYearOfMfg = obsaro_data.ConvertToInt(value);
            }
        }

        [XmlAttribute("config")]
        public string Config
        {
            get
            {
                return m_sConfig;
            }
            set
            {
                m_sConfig = value;
            }
        }

        [XmlAttribute("class")]
        public string ClassName
        {
            get
            {
                return m_sClass;
            }
            set
            {
                m_sClass = value;
            }
        }

        [XmlAttribute("coolant")]
        public string Coolant
        {
            get
            {
                return m_sCoolant;
            }
            set
            {
                m_sCoolant = value;
            }
        }

        [XmlAttribute("tanktype")]
        public string TankType
        {
            get
            {
                return m_sTankType;
            }
            set
            {
                m_sTankType = value;
            }
        }

        /// <summary>
        /// The setter parses through obsaro_data.ConvertToDouble, and the getter formats with
        /// Convert.ToString, which uses the current culture. Under a culture with a comma
        /// separator, 138.5 reads back as "138,5"; an unset value reads back as double.MinValue in
        /// scientific notation.
        /// </summary>
        [XmlAttribute("kV_0")]
        public string KV0
        {
            get
            {
                return Convert.ToString(m_dKV0);
            }
            set
            {
                m_dKV0 = obsaro_data.ConvertToDouble(value);
            }
        }

        [XmlAttribute("kV_1")]
        public string KV1
        {
            get
            {
                return Convert.ToString(m_dKV1);
            }
            set
            {
                m_dKV1 = obsaro_data.ConvertToDouble(value);
            }
        }

        [XmlAttribute("kV_2")]
        public string KV2
        {
            get
            {
                return Convert.ToString(m_dKV2);
            }
            set
            {
                m_dKV2 = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Stored as an int, which is the form ConvertObject hands to ConvertToNumPhases.
        /// </summary>
        [XmlAttribute("phases")]
        public string Phases
        {
            get
            {
                return Convert.ToString(m_iPhases);
            }
            set
            {
                m_iPhases = obsaro_data.ConvertToInt(value);
            }
        }

        [XmlAttribute("mfr_location")]
        public string MfgLocation
        {
            get
            {
                return m_sMfgLocation;
            }
            set
            {
                m_sMfgLocation = value;
            }
        }

        [XmlAttribute("BIL")]
        public string BIL
        {
            get
            {
                return Convert.ToString(m_dBIL);
            }
            set
            {
                m_dBIL = obsaro_data.ConvertToDouble(value);
            }
        }

        [XmlAttribute("weight")]
        public string Weight
        {
            get
            {
                return Convert.ToString(m_dWeight);
            }
            set
            {
                m_dWeight = obsaro_data.ConvertToDouble(value);
            }
        }

        [XmlAttribute("wt_units")]
        public string WeightUnits
        {
            get
            {
                return m_sWeightUnits;
            }
            set
            {
                m_sWeightUnits = value;
            }
        }

        [XmlAttribute("oil_vol")]
        public string OilVolume
        {
            get
            {
                return Convert.ToString(m_dOilVolume);
            }
            set
            {
                m_dOilVolume = obsaro_data.ConvertToDouble(value);
            }
        }

        [XmlAttribute("vol_units")]
        public string VolumeUnits
        {
            get
            {
                return m_sVolumeUnits;
            }
            set
            {
                m_sVolumeUnits = value;
            }
        }

        [XmlAttribute("Va_0")]
        public string Va0
        {
            get
            {
                return Convert.ToString(m_dVa0);
            }
            set
            {
                m_dVa0 = obsaro_data.ConvertToDouble(value);
            }
        }

        [XmlAttribute("Va_1")]
        public string Va1
        {
            get
            {
                return Convert.ToString(m_dVa1);
            }
            set
            {
                m_dVa1 = obsaro_data.ConvertToDouble(value);
            }
        }

        [XmlAttribute("Va_2")]
        public string Va2
        {
            get
            {
                return Convert.ToString(m_dVa2);
            }
            set
            {
                m_dVa2 = obsaro_data.ConvertToDouble(value);
            }
        }

        [XmlAttribute("Va_3")]
        public string Va3
        {
            get
            {
                return Convert.ToString(m_dVa3);
            }
            set
            {
                m_dVa3 = obsaro_data.ConvertToDouble(value);
            }
        }

        [XmlAttribute("Va_units")]
        public string VaUnits
        {
            get
            {
                return m_sVaUnits;
            }
            set
            {
                m_sVaUnits = value;
            }
        }

        /// <summary>
        /// Read and written with the XML but not referenced in ConvertObject, so its value stays on
        /// this object only.
        /// </summary>
        [XmlAttribute("lr_winding_hl")]
        public string LrWindingHl
        {
            get
            {
                return m_sLrWindingHl;
            }
            set
            {
                m_sLrWindingHl = value;
            }
        }

        /// <summary>
        /// Parsed to int in the same way as YearOfMfg. ConvertObject does not copy it, so it takes
        /// part only in XML reading and writing.
        /// </summary>
        [XmlAttribute("diagram_id")]
        public string DiagramId
        {
            get
            {
                return Convert.ToString(m_iDiagramId);
            }
            set
            {
                m_iDiagramId = obsaro_data.ConvertToInt(value);
            }
        }
        #endregion Properties 

        #region Fields (23) 

        /// <summary>
        /// Numeric fields start at their type's MinValue rather than zero. A value never set from
        /// XML stays distinct from a real 0 and is passed into the new nameplate as that MinValue.
        /// </summary>
        private double m_dBIL = double.MinValue;
        private double m_dKV0 = double.MinValue;
        private double m_dKV1 = double.MinValue;
        private double m_dKV2 = double.MinValue;
        private double m_dOilVolume = double.MinValue;
        private double m_dVa0 = double.MinValue;
        private double m_dVa1 = double.MinValue;
        private double m_dVa2 = double.MinValue;
        private double m_dVa3 = double.MinValue;
        private double m_dWeight = double.MinValue;
        private int m_iDiagramId = int.MinValue;
        private int m_iPhases = int.MinValue;
        private int m_iYearOfMfg = int.MinValue;
        /// <summary>
        /// String fields start empty rather than null. An absent attribute therefore hands the
        /// OldNPHelpers converters, and the text properties of the new object, an empty string.
        /// </summary>
        private string m_sClass = string.Empty;
        private string m_sConfig = string.Empty;
        private string m_sCoolant = string.Empty;
        private string m_sLrWindingHl = string.Empty;
        private string m_sMfgLocation = string.Empty;
        private string m_sMfr = string.Empty;
        private string m_sTankType = string.Empty;
        private string m_sVaUnits = string.Empty;
        private string m_sVolumeUnits = string.Empty;
        private string m_sWeightUnits = string.Empty;
        #endregion Fields 
    }


}
