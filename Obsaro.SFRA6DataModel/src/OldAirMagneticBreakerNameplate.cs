/*
 * Holds breaker nameplate values read from XML attributes and copies them into an
 * AirMagneticBreakerNameplate. String properties carry each attribute. Numeric ones are parsed by
 * obsaro_data into int or double fields on set and formatted with Convert.ToString on get. Once
 * XmlSerializer has filled the object, ConvertObject copies text as is and numbers unchanged. It
 * routes manufacturer, weight units and mechanism design through OldNPHelpers.
 */
using Obsaro;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldAirMagneticBreakerNameplate
    {
        #region Public Methods
        /// <summary>
        /// Writes onto the existing oNew and leaves every property it does not name untouched.
        /// sDefaultDataFolder matters only for the manufacturer conversion.
        /// </summary>
        public void ConvertObject(AirMagneticBreakerNameplate oNew, string sDefaultDataFolder)
        {
            // Mfr, Type and MfgLocation are read through their properties rather than their
            // fields. Those getters return m_sMfg, m_sType and m_sMfgLocation directly, so the
            // values are the same.
            oNew.Mfr               = OldNPHelpers.ConvertMfr(sDefaultDataFolder, Mfr);
            oNew.Type              = Type;
            oNew.MfgLocation       = MfgLocation;
            // Only these two, plus the manufacturer, are converted. Mechanism type and
            // interrupting rating go across as the raw attribute text.
            oNew.WeightUnits       = OldNPHelpers.ConvertToWeightUnits(m_sWeightUnits);
            oNew.MechDesign        = OldNPHelpers.ConvertToEVBreakerMechDesign(m_sMechDesign);
            oNew.MechanismType     = m_sMechType;
            oNew.InterruptingRating= m_sIntRating;
            // Numeric values pass through as parsed. An attribute absent from the XML yields
            // int.MinValue or double.MinValue here.
            oNew.YearOfMfg         = m_iYearOfMfg;
            oNew.Weight            = m_dWeight;
            oNew.kV                = m_dkV;
            oNew.Amps              = m_dAmps;
            oNew.BIL               = m_dBIL;
        }
        #endregion Public Methods

        #region Properties (15)


        [XmlAttribute("mfr")]
        public string Mfr
        {
            get
            {
                return m_sMfg;
            }
            set
            {
                m_sMfg = value;
            }
        }
        /// <summary>
        /// The int field is exposed as text for the XML attribute; unset, it reads as
        /// "-2147483648".
        /// </summary>
        [XmlAttribute("year_mfg")]
        public string YearOfMfg
        {
            get
            {
                return System.Convert.ToString(m_iYearOfMfg);
            }
            set
            {
                m_iYearOfMfg = obsaro_data.ConvertToInt(value);
            }
        }


        [XmlAttribute("type")]
        public string Type
        {
            get
            {
                return m_sType;
            }
            set
            {
                m_sType = value;
            }
        }

        /// <summary>
        /// The setter parses with obsaro_data.ConvertToDouble. The getter formats with the current
        /// culture, so 13.8 can read back as "13,8".
        /// </summary>
        [XmlAttribute("kV")]
        public string kV
        {
            get
            {
                return System.Convert.ToString(m_dkV);
            }
            set
            {
                m_dkV = obsaro_data.ConvertToDouble(value);
            }
        }
        [XmlAttribute("amps")]
        public string Amps
        {
            get
            {
                return System.Convert.ToString(m_dAmps);
            }
            set
            {
                m_dAmps = obsaro_data.ConvertToDouble(value);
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
                return System.Convert.ToString(m_dBIL);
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
                return System.Convert.ToString(m_dWeight);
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

        [XmlAttribute("mech_type")]
        public string MechType
        {
            get
            {
                return m_sMechType;
            }
            set
            {
                m_sMechType = value;
            }
        }
        [XmlAttribute("mech_design")]
        public string MechDesign
        {
            get
            {
                return m_sMechDesign;
            }
            set
            {
                m_sMechDesign = value;
            }
        }
        [XmlAttribute("int_rating")]
        public string IntRating
        {
            get
            {
                return m_sIntRating;
            }
            set
            {
                m_sIntRating = value;
            }
        }
        /// <summary>
        /// AuxLeadingBh, AuxMechPos and DiagramId take part in XML reading and writing only;
        /// ConvertObject does not reference them.
        /// </summary>
        [XmlAttribute("aux_leading_bh")]
        public string AuxLeadingBh
        {
            get
            {
                return m_sAuxLeadingBh;
            }
            set
            {
                m_sAuxLeadingBh = value;
            }
        }
        [XmlAttribute("aux_mech_pos")]
        public string AuxMechPos
        {
            get
            {
                return m_sAuxMechPos;
            }
            set
            {
                m_sAuxMechPos = value;
            }
        }

        /// <summary>
        /// Parsed to int like YearOfMfg. An unset value reads back as the text of int.MinValue.
        /// </summary>
        [XmlAttribute("diagram_id")]
        public string DiagramId
        {
            get
            {
                return System.Convert.ToString(m_iDiagramId);
            }
            set
            {
                m_iDiagramId = obsaro_data.ConvertToInt(value);
            }
        }
        #endregion Properties 

        #region Fields (15) 

        /// <summary>
        /// Defaults are MinValue for numbers and empty for strings. A missing attribute leaves
        /// these values, and ConvertObject copies them as they are.
        /// </summary>
        private double m_dAmps = double.MinValue;
        private double m_dBIL = double.MinValue;
        private double m_dkV = double.MinValue;
        private double m_dWeight = double.MinValue;
        private int m_iDiagramId = int.MinValue;
        private int m_iYearOfMfg = int.MinValue;
        private string m_sAuxLeadingBh = string.Empty;
        private string m_sAuxMechPos = string.Empty;
        private string m_sIntRating = string.Empty;
        private string m_sMechDesign = string.Empty;
        private string m_sMechType = string.Empty;
        private string m_sMfg = string.Empty;
        private string m_sMfgLocation = string.Empty;
        private string m_sType = string.Empty;
        private string m_sWeightUnits = string.Empty;
        #endregion Fields 
    }
}
