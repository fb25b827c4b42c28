/*
 * Holds breaker nameplate values read from XML attributes and copies them into an
 * AirBlastBreakerNameplate. XmlSerializer fills the object through the string properties. Their
 * setters parse numeric text with obsaro_data into int or double fields, and their getters format
 * those fields back with Convert.ToString. ConvertObject, run after the XML is read, copies text
 * fields as they are. It sends manufacturer, weight units and mechanism design through
 * OldNPHelpers converters and copies numbers unchanged.
 */
using Obsaro;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldAirBlastNameplate
    {
        #region Public Methods
        /// <summary>
        /// Assigns onto the caller's existing oNew, so properties not listed keep their prior
        /// values. sDefaultDataFolder is passed only to ConvertMfr.
        /// </summary>
        public void ConvertObject(AirBlastBreakerNameplate oNew, string sDefaultDataFolder)
        {
            // m_sMfg backs the Mfr property. It is empty when the mfr attribute was missing, and
            // that empty string is what ConvertMfr receives.
            oNew.Mfr               = OldNPHelpers.ConvertMfr(sDefaultDataFolder, m_sMfg);
            oNew.Type              = m_sType;
            oNew.MfgLocation       = m_sMfgLocation;
            // Weight units and mechanism design go through converters. Type, location, mechanism
            // type and interrupting rating are copied as raw text.
            oNew.WeightUnits       = OldNPHelpers.ConvertToWeightUnits(m_sWeightUnits);
            oNew.MechDesign        = OldNPHelpers.ConvertToEVBreakerMechDesign(m_sMechDesign);
            // Mechanism type comes from mech_type and is copied verbatim. The converted mechanism
            // design on the line before comes from the separate mech_design attribute.
            oNew.MechanismType     = m_sMechType;
            oNew.InterruptingRating= m_sIntRating;
            // Numbers are copied as stored. Any numeric attribute absent from the XML arrives as
            // int.MinValue or double.MinValue.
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
        /// This is the text form of the int field; an unset year reads back as "-2147483648".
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
        /// <summary>
        /// The getter's text follows the current culture's decimal separator, so the attribute
        /// written back may differ in form from the one read.
        /// </summary>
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
        /// <summary>
        /// The lower-case name matches both the kV attribute and the kV property it is copied into.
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
        /// AuxLeadingBh, AuxMechPos and DiagramId are read and written with the XML but not
        /// referenced in ConvertObject.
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
        #endregion Properties 

        #region Fields (15) 

        /// <summary>
        /// Numeric fields start at MinValue and string fields at empty. These starting values are
        /// what ConvertObject copies when an attribute is missing.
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
