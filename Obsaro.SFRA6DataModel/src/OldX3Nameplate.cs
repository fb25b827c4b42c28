/*
 * Holds the attributes of a legacy three-winding transformer nameplate as XmlSerializer reads
 * them, and copies them onto a ThreeWindingNameplate. Numeric attributes are parsed by their
 * setters into int or double fields through obsaro_data and formatted back by their getters, while
 * coded values such as class, coolant and units stay as text. After deserialization, ConvertObject
 * writes into a target the caller already created. Each coded string is translated by an
 * OldNPHelpers converter, the manufacturer lookup also gets the program folder, and numbers are
 * copied as they are.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldX3Nameplate
    {
        /// <summary>
        /// Converts the old nameplate object into a new one.
        /// </summary>
        public void ConvertObject(ref ThreeWindingNameplate oNew, string sExeFolder)
        {
            // The manufacturer lookup is the only conversion that needs the program folder passed
            // in as sExeFolder.
            oNew.Mfr = OldNPHelpers.ConvertMfr(sExeFolder, this.m_sMfr);
            // Copied without translation, so a year that was never read arrives as int.MinValue.
            oNew.YearOfMfg = this.m_iYearOfMfg;
            oNew.Configuration = OldNPHelpers.ConvertToConfiguration(this.m_sConfig);
            oNew.ClassName = OldNPHelpers.ConvertToClass(this.m_sClass);
            oNew.Coolant = OldNPHelpers.ConvertToEcoolant(this.m_sCoolant);
            oNew.TankType = OldNPHelpers.ConvertToTankType(this.m_sTankType);
            // Three voltage ratings are carried over, kV_0 to kV_2, each keeping its index.
            oNew.KV0 = this.m_dKV0;
            oNew.KV1 = this.m_dKV1;
            oNew.KV2 = this.m_dKV2;
            // The stored int phase count is translated by OldNPHelpers.ConvertToNumPhases rather
            // than copied.
            oNew.Phases = OldNPHelpers.ConvertToNumPhases(this.m_iPhases);
            oNew.MfgLocation = this.m_sMfgLocation;
            oNew.BIL = this.m_dBIL;
            oNew.Weight = this.m_dWeight;
            oNew.WeightUnits = OldNPHelpers.ConvertToWeightUnits(this.m_sWeightUnits);
            oNew.OilVolume = this.m_dOilVolume;
            oNew.VolumeUnits = OldNPHelpers.ConvertToOilVolUnits(this.m_sVolumeUnits);
            // The four VA ratings keep their order; VaUnits is converted from its own string on
            // the next line after them.
            oNew.Va0 = this.m_dVa0;
            oNew.Va1 = this.m_dVa1;
            oNew.Va2 = this.m_dVa2;
            oNew.Va3 = this.m_dVa3;
            oNew.VaUnits = OldNPHelpers.ConvertToVAUnits(this.m_sVaUnits);
        }

        /// <summary>
        /// String fields default to empty, so a missing attribute reaches the helper converters as
        /// an empty string.
        /// </summary>
        private System.String m_sClass = string.Empty;
        private System.String m_sConfig = string.Empty;
        private System.String m_sCoolant = string.Empty;
        private System.String m_sLrWindingHl = string.Empty;
        private System.String m_sMfgLocation = string.Empty;
        private System.String m_sMfr = string.Empty;
        private System.String m_sTankType = string.Empty;
        private System.String m_sVaUnits = string.Empty;
        private System.String m_sVolumeUnits = string.Empty;
        private System.String m_sWeightUnits = string.Empty;
        /// <summary>
        /// Numeric fields default to MinValue, which marks an attribute that was not present in the
        /// XML.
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

        [XmlAttribute("mfr")]
        public System.String Mfr
        {
            get { return this.m_sMfr; }
            set { this.m_sMfr = value; }
        }

        /// <summary>
        /// Text becomes an int through obsaro_data.ConvertToInt, and the getter formats the int
        /// back, so an unset year reads as the text of int.MinValue.
        /// </summary>
        [XmlAttribute("year_mfg")]
        public System.String YearOfMfg
        {
            get { return Convert.ToString(this.m_iYearOfMfg); }
            set { this.m_iYearOfMfg = obsaro_data.ConvertToInt(value); }
        }

        [XmlAttribute("config")]
        public System.String Config
        {
            get { return this.m_sConfig; }
            set { this.m_sConfig = value; }
        }

        [XmlAttribute("class")]
        public System.String ClassName
        {
            get { return this.m_sClass; }
            set { this.m_sClass = value; }
        }

        [XmlAttribute("coolant")]
        public System.String Coolant
        {
            get { return this.m_sCoolant; }
            set { this.m_sCoolant = value; }
        }

        [XmlAttribute("tanktype")]
        public System.String TankType
        {
            get { return this.m_sTankType; }
            set { this.m_sTankType = value; }
        }

        [XmlAttribute("kV_0")]
        public System.String KV0
        {
            get { return Convert.ToString(this.m_dKV0); }
            set { this.m_dKV0 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("kV_1")]
        public System.String KV1
        {
            get { return Convert.ToString(this.m_dKV1); }
            set { this.m_dKV1 = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// The third voltage is parsed and formatted like kV_0 and kV_1.
        /// </summary>
        [XmlAttribute("kV_2")]
        public System.String KV2
        {
            get { return Convert.ToString(this.m_dKV2); }
            set { this.m_dKV2 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("phases")]
        public System.String Phases
        {
            get { return Convert.ToString(this.m_iPhases); }
            set { this.m_iPhases = obsaro_data.ConvertToInt(value); }
        }

        [XmlAttribute("mfr_location")]
        public System.String MfgLocation
        {
            get { return this.m_sMfgLocation; }
            set { this.m_sMfgLocation = value; }
        }

        [XmlAttribute("BIL")]
        public System.String BIL
        {
            get { return Convert.ToString(this.m_dBIL); }
            set { this.m_dBIL = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("weight")]
        public System.String Weight
        {
            get { return Convert.ToString(this.m_dWeight); }
            set { this.m_dWeight = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Weight and volume units stay as raw text until ConvertObject maps them with
        /// OldNPHelpers.
        /// </summary>
        [XmlAttribute("wt_units")]
        public System.String WeightUnits
        {
            get { return this.m_sWeightUnits; }
            set { this.m_sWeightUnits = value; }
        }

        [XmlAttribute("oil_vol")]
        public System.String OilVolume
        {
            get { return Convert.ToString(this.m_dOilVolume); }
            set { this.m_dOilVolume = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("vol_units")]
        public System.String VolumeUnits
        {
            get { return this.m_sVolumeUnits; }
            set { this.m_sVolumeUnits = value; }
        }

        /// <summary>
        /// Convert.ToString uses the current culture, so the decimal separator written for these
        /// ratings depends on the running machine.
        /// </summary>
        [XmlAttribute("Va_0")]
        public System.String Va0
        {
            get { return Convert.ToString(m_dVa0); }
            set { m_dVa0 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("Va_1")]
        public System.String Va1
        {
            get { return Convert.ToString(m_dVa1); }
            set { m_dVa1 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("Va_2")]
        public System.String Va2
        {
            get { return Convert.ToString(m_dVa2); }
            set { m_dVa2 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("Va_3")]
        public System.String Va3
        {
            get { return Convert.ToString(m_dVa3); }
            set { m_dVa3 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("Va_units")]
        public System.String VaUnits
        {
            get { return this.m_sVaUnits; }
            set { this.m_sVaUnits = value; }
        }

        [XmlAttribute("lr_winding_hl")]
        public System.String LrWindingHl
        {
            get { return this.m_sLrWindingHl; }
            set { this.m_sLrWindingHl = value; }
        }

        /// <summary>
        /// Like the other numeric attributes, the diagram id is parsed into an int on set.
        /// </summary>
        [XmlAttribute("diagram_id")]
        public System.String DiagramId
        {
            get { return Convert.ToString(this.m_iDiagramId); }
            set { m_iDiagramId = obsaro_data.ConvertToInt(value); }
        }
    }
}
