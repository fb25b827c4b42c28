/*
 * Holds a dry-type transformer nameplate read from XML attributes as strings and copies it into a
 * DryTypeNameplate. The XmlSerializer sets the string properties, and numeric setters parse into
 * int and double fields that otherwise keep their MinValue. ConvertObject runs the text that names
 * a category (manufacturer, configuration, class, coolant, phase count and the three kinds of
 * units) through OldNPHelpers or ConvertToDryTypeClass to get typed values, and copies the
 * remaining values as stored.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldXDNameplate
    {
        /// <summary>
        /// Writes properties onto the object passed in and never assigns oNew itself. The
        /// lr_winding_hl and diagram_id values are read from XML but are not among the values
        /// copied here.
        /// </summary>
        public void ConvertObject(ref DryTypeNameplate oNew, string sExeFolder)
        {
            oNew.Mfr = OldNPHelpers.ConvertMfr(sExeFolder, m_sMfr);
            oNew.YearOfMfg = m_iYearOfMfg;
            oNew.Configuration = OldNPHelpers.ConvertToConfiguration(m_sConfig);
            // The class string is mapped by ConvertToDryTypeClass below rather than by a shared
            // helper, so only its three exact spellings produce a defined class.
            oNew.DryTypeClassName = ConvertToDryTypeClass(m_sClass);
            oNew.Coolant = OldNPHelpers.ConvertToEcoolant(m_sCoolant);
            oNew.InsulationType = m_sInsulationType;
            oNew.KV0 = m_dKV0;
            oNew.KV1 = m_dKV1;
            // The phase count is passed as the stored int, which is int.MinValue when the phases
            // attribute was absent.
            oNew.Phases = OldNPHelpers.ConvertToNumPhases(m_iPhases);
            oNew.MfgLocation = m_sMfgLocation;
            oNew.BIL = m_dBIL;
            oNew.Weight = m_dWeight;
            oNew.WeightUnits = OldNPHelpers.ConvertToWeightUnits(m_sWeightUnits);
            oNew.OilVolume = m_dOilVolume;
            oNew.VolumeUnits = OldNPHelpers.ConvertToOilVolUnits(m_sVolumeUnits);
            // The four VA values are copied index for index and share the single unit converted on
            // the next line.
            oNew.Va0 = m_dVa0;
            oNew.Va1 = m_dVa1;
            oNew.Va2 = m_dVa2;
            oNew.Va3 = m_dVa3;
            oNew.VaUnits = OldNPHelpers.ConvertToVAUnits(m_sVaUnits);
        }


        #region _Properties_

        /// <summary>
        /// XmlAttribute attached
        /// </summary>
        [XmlAttribute("mfr")]
        public string Mfr
        {
            get { return m_sMfr; }
            set { m_sMfr = value; }
        }

        [XmlAttribute("year_mfg")]
        public string YearOfMfg 
        {
            get { return Convert.ToString(m_iYearOfMfg); }
            set { m_iYearOfMfg = obsaro_data.ConvertToInt(value); }
        }

        [XmlAttribute("config")]
        public string Config
        {
            get { return m_sConfig; }
            set { m_sConfig = value; }
        }

        [XmlAttribute("class")]
        public string ClassName
        {
            get { return m_sClass; }
            set { m_sClass = value; }
        }

        [XmlAttribute("coolant")]
        public string Coolant
        {
            get { return m_sCoolant; }
            set { m_sCoolant = value; }
        }

        [XmlAttribute("insul_type")]
        public string InsulationType 
        {
            get { return m_sInsulationType; }
            set { m_sInsulationType = value; }
        }

        [XmlAttribute("kV_0")]
        public string KV0
        {
            get { return Convert.ToString(m_dKV0); }
            set { m_dKV0 = obsaro_data.ConvertToDouble(value); }
        }
        
        [XmlAttribute("kV_1")]
        public string KV1
        {
            get { return Convert.ToString(m_dKV1); }
            set { m_dKV1 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("phases")]
        public string Phases 
        {
            get { return Convert.ToString(m_iPhases); }
            set { m_iPhases = obsaro_data.ConvertToInt(value); }
        }

        [XmlAttribute("mfr_location")]
        public string MfgLocation 
        {
            get { return m_sMfgLocation; }
            set { m_sMfgLocation = value; }
        }

        [XmlAttribute("BIL")]
        public string BIL 
        {
            get { return Convert.ToString(m_dBIL); }
            set { m_dBIL = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("weight")]
        public string Weight
        {
            get { return Convert.ToString(m_dWeight); }
            set { m_dWeight = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("wt_units")]
        public string WeightUnits 
        {
            get { return m_sWeightUnits; }
            set { m_sWeightUnits = value; }
        }

        [XmlAttribute("oil_vol")]
        public string OilVolume
        {
            get { return Convert.ToString(m_dOilVolume); }
            set { m_dOilVolume = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("vol_units")]
        public string VolumeUnits
        {
            get { return m_sVolumeUnits; }
            set { m_sVolumeUnits = value; }
        }

        [XmlAttribute("Va_0")]
        public string Va0
        {
            get { return Convert.ToString(m_dVa0); }
            set { m_dVa0 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("Va_1")]
        public string Va1
        {
            get { return Convert.ToString(m_dVa1); }
            set { m_dVa1 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("Va_2")]
        public string Va2
        {
            get { return Convert.ToString(m_dVa2); }
            set { m_dVa2 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("Va_3")]
        public string Va3
        {
            get { return Convert.ToString(m_dVa3); }
            set { m_dVa3 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("Va_units")]
        public string VaUnits 
        {
            get { return m_sVaUnits; }
            set { m_sVaUnits = value; }
        }

        /// <summary>
        /// Kept only so that this attribute is read and written with the rest of the XML.
        /// ConvertObject does not use it.
        /// </summary>
        [XmlAttribute("lr_winding_hl")]
        public string LrWindingHl 
        {
            get { return m_sLrWindingHl; }
            set { m_sLrWindingHl = value; }
        }

        [XmlAttribute("diagram_id")]
        public string DiagramId 
        {
            get { return Convert.ToString(m_iDiagramId); }
            set { m_iDiagramId = obsaro_data.ConvertToInt(value); }
        }

        /// <summary>
        /// Matches the class text exactly and case-sensitively. "AA" gives AA, while both "AA/FA"
        /// and "AA/FA/FA" give AA_FA. Any other text, such as "aa" or " AA", falls to default and
        /// returns Undefined. A null string also reaches default, since a C# string switch does not
        /// match null against literal cases.
        /// </summary>
        public EDryTypeClasses ConvertToDryTypeClass(string sValue)
        {
            EDryTypeClasses eResult = EDryTypeClasses.Undefined;

            //AA
            //AA/FA
            //AA/FA/FA

            switch (sValue)
            {
                case "AA":
                    eResult = EDryTypeClasses.AA;
                    break;
                case "AA/FA":
                    eResult = EDryTypeClasses.AA_FA;
                    break;
                case "AA/FA/FA":
                    eResult = EDryTypeClasses.AA_FA;
                    break;
                default:
                    break;
            }

            return eResult;
        }
        #endregion

        #region _Fields_
        /// <summary>
        /// Strings start empty so the helper conversions never receive null when an attribute is
        /// missing.
        /// </summary>
        private string m_sClass = string.Empty;
        private string m_sConfig = string.Empty;
        private string m_sCoolant = string.Empty;
        private string m_sLrWindingHl = string.Empty;
        private string m_sMfgLocation = string.Empty;
        private string m_sMfr = string.Empty;
        private string m_sInsulationType = string.Empty;
        private string m_sVaUnits = string.Empty;
        private string m_sVolumeUnits = string.Empty;
        private string m_sWeightUnits = string.Empty;

        /// <summary>
        /// Each double starts at double.MinValue, so a missing attribute reaches DryTypeNameplate
        /// as that value.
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

        /// <summary>
        /// Each int starts at int.MinValue. The getters write it back as "-2147483648" when the
        /// value was never read.
        /// </summary>
        private int m_iDiagramId = int.MinValue;
        private int m_iPhases = int.MinValue;
        private int m_iYearOfMfg = int.MinValue;
        #endregion
    }
}
