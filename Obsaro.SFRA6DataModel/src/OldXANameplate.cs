/*
 * Holds nameplate values read from XML attributes and copies them into an
 * AutoTransformerNameplate, the same target type that OldATNameplate fills. XmlSerializer sets the
 * string properties. Numeric setters parse with obsaro_data into int or double fields, and getters
 * format back with Convert.ToString. ConvertObject runs on the filled object, converting coded
 * text through OldNPHelpers and copying numbers directly. This class has two voltage attributes,
 * kV_0 and kV_1, and no kV_2, so the target's KV2 is never written here.
 */
using Obsaro;
using Obsaro.SFRA6DataModel;
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldXANameplate
    {
        #region Public Methods
        /// <summary>
        /// Assigns only the listed properties of oNew. With no KV2 line, oNew.KV2 keeps whatever
        /// value the caller's object already had. sExeFolder feeds only ConvertMfr.
        /// </summary>
        public void ConvertObject(AutoTransformerNameplate oNew, string sExeFolder)
        {
            // Receives the raw manufacturer text, which is empty when the mfr attribute was
            // absent, together with the folder path.
            oNew.Mfr             = OldNPHelpers.ConvertMfr(sExeFolder, m_sMfr);
            // Copies the parsed int. A missing year_mfg attribute gives int.MinValue in the new
            // nameplate.
            oNew.YearOfMfg       = m_iYearOfMfg;
            // Configuration, class, coolant and tank type are each converted from their stored
            // text by their own helper. Each helper gets an empty string when its attribute was
            // missing.
            oNew.Configuration   = OldNPHelpers.ConvertToConfiguration(m_sConfig);
            oNew.ClassName       = OldNPHelpers.ConvertToClass(m_sClass);
            oNew.Coolant         = OldNPHelpers.ConvertToEcoolant(m_sCoolant);
            oNew.TankType        = OldNPHelpers.ConvertToTankType(m_sTankType);
            // Only two voltages are copied here, and they are copied without scaling.
            oNew.KV0             = m_dKV0;
            oNew.KV1             = m_dKV1;
            // The Phases setter has already turned the attribute into an int, so the helper
            // receives that number.
            oNew.Phases          = OldNPHelpers.ConvertToNumPhases(m_iPhases);
            oNew.MfgLocation     = m_sMfgLocation;
            oNew.BIL             = m_dBIL;
            oNew.Weight          = m_dWeight;
            // Units are converted separately from the values they describe. Weight, oil volume and
            // Va values stay numeric, and their units go through helpers.
            oNew.WeightUnits     = OldNPHelpers.ConvertToWeightUnits(m_sWeightUnits);
            oNew.OilVolume       = m_dOilVolume;
            oNew.VolumeUnits     = OldNPHelpers.ConvertToOilVolUnits(m_sVolumeUnits);
            // The Va values are copied as numbers. VaUnits, converted below, is the single unit
            // shared by all four.
            oNew.Va0             = m_dVa0;
            oNew.Va1             = m_dVa1;
            oNew.Va2             = m_dVa2;
            oNew.Va3             = m_dVa3;
            oNew.VaUnits         = OldNPHelpers.ConvertToVAUnits(m_sVaUnits);
        }
        #endregion Public Methods

        #region Properties (22) 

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
        /// Stored as an int and shown as text. An unset year reads as "-2147483648", the text of
        /// int.MinValue.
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
        /// The setter parses through obsaro_data.ConvertToDouble. The getter formats with the
        /// current culture, so a comma may replace the decimal point in the text written back.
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

        /// <summary>
        /// Kept as an int because ConvertObject passes a number, not text, to ConvertToNumPhases.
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
        /// Read and written with the XML; ConvertObject does not reference it.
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
        /// Parsed to int like YearOfMfg and, like LrWindingHl, not copied by ConvertObject.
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

        #region Fields (22) 

        /// <summary>
        /// Numeric fields start at MinValue rather than zero, so a value never set from XML is
        /// passed into the new nameplate as that MinValue.
        /// </summary>
        private double m_dBIL = double.MinValue;
        private double m_dKV0 = double.MinValue;
        private double m_dKV1 = double.MinValue;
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
        /// String fields start empty rather than null. The OldNPHelpers converters and text copies
        /// therefore receive an empty string for missing attributes.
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
