/*
 * Holds a voltage regulator nameplate in the old layout and moves it into a
 * VoltageRegulatorNameplate. XmlSerializer binds each public string property to one XML attribute.
 * Text fields are stored as given, while numeric fields are parsed into int or double on set and
 * formatted back to text on get. A caller deserializes the XML first and then calls ConvertObject.
 * That method reads the private fields directly, passing coded text through converter helpers and
 * copying everything else as it stands.
 */
using System;

namespace Obsaro.SFRA6DataModel
{
    // memo: Added 7/28/22
    /// <summary>
    /// Old voltage regulator nameplate to aid in migrating old Classic voltage regulator format to the new Voltage Regulator format.
    /// </summary>
    public class OldVoltageRegulatorNameplate
    {
        // added 7/28/22
        /// <summary>
        /// method to aid in copying between old, individual fields and new, combined fields.
        /// </summary>
        public void ConvertObject(VoltageRegulatorNameplate oNew, string sExeFolder)
        {
            // sExeFolder is used only for the manufacturer lookup; every other converter gets just
            // the stored field value.
            oNew.Mfr = OldNPHelpers.ConvertMfr(sExeFolder, this.m_sMfr);
            // Copies the parsed int field rather than the YearOfMfg string property, so a missing
            // year_mfg attribute arrives as Int32.MinValue instead of as text.
            oNew.YearOfMfg = this.m_iYearOfMfg; 
            oNew.ClassName = OldNPHelpers.ConvertToClass(this.m_sClass);
            oNew.Coolant = OldNPHelpers.ConvertToEcoolant(this.m_sCoolant);
            oNew.TankType = OldNPHelpers.ConvertToTankType(this.m_sTankType);
            oNew.KV = this.m_dKV;
            // The phase count goes to its converter as the parsed int, so a missing phases
            // attribute reaches it as Int32.MinValue.
            oNew.Phases = OldNPHelpers.ConvertToNumPhases(this.m_iPhases);
            oNew.MfgLocation = this.m_sMfgLocation;
            oNew.BIL = this.m_dBIL;
            oNew.Weight = this.m_dWeight;
            oNew.WeightUnits = OldNPHelpers.ConvertToWeightUnits(this.m_sWeightUnits);
            oNew.OilVolume = this.m_dOilVolume;
            oNew.VolumeUnits = OldNPHelpers.ConvertToOilVolUnits(this.m_sVolumeUnits);
            oNew.Va = this.m_dVa;
            oNew.VaUnits = OldNPHelpers.ConvertToVAUnits(this.m_sVaUnits);
            oNew.Amps = this.m_dAmps;
            oNew.Impedance = this.m_dImpedance;
            // Design is the only field mapped through ConversionUtil instead of OldNPHelpers.
            oNew.Design = ConversionUtil.ConvertVoltageRegulatorDesign(this.m_sDesign);
            oNew.CatalogNumber = this.m_sCatalogNum;
            // The control wire diameter stays text in both models and is copied unparsed.
            oNew.CtrlWireDiameter = this.m_sWireDia;
            oNew.Style = this.m_sStyle;
            // KV, BIL, weight, oil volume, VA, amps, impedance and the LTC counter are all copied
            // as raw doubles, so Double.MinValue passes through for any that were never set.
            oNew.LTCCounter = this.m_dLTCCounter;
            oNew.Type = this.m_sType;
        }

        #region Member Variables 7/28/22

        /// <summary>
        /// Text fields start as String.Empty, so an attribute absent from the XML copies over as an
        /// empty string rather than null.
        /// </summary>
        private string m_sClass = String.Empty;
        private string m_sType = String.Empty;
        private string m_sCoolant = String.Empty;
        private string m_sMfgLocation = String.Empty;
        private string m_sMfr = String.Empty;
        private string m_sTankType = String.Empty;
        private string m_sVaUnits = String.Empty;
        private string m_sVolumeUnits = String.Empty;
        private string m_sWeightUnits = String.Empty;
        private string m_sDesign = String.Empty;
        private string m_sCatalogNum = String.Empty;
        private string m_sWireDia = String.Empty;
        private string m_sStyle = String.Empty;
        /// <summary>
        /// Numeric fields start at MinValue because XmlSerializer calls no setter for an absent
        /// attribute. The sentinel therefore marks "not read", and the getters format that sentinel
        /// as a long negative number instead of an empty string.
        /// </summary>
        private double m_dBIL = Double.MinValue;
        private double m_dKV = Double.MinValue;
        private double m_dOilVolume = Double.MinValue;
        private double m_dVa = Double.MinValue;
        private double m_dWeight = Double.MinValue;
        private double m_dLTCCounter = Double.MinValue;
        private double m_dAmps = Double.MinValue;
        private double m_dImpedance = Double.MinValue;
        private Int32 m_iDiagramId = Int32.MinValue;
        private Int32 m_iPhases = Int32.MinValue;
        private Int32 m_iYearOfMfg = Int32.MinValue;

        #endregion Member Variables

        #region Properties 7/28/22

        /// <summary>
        /// Attribute names are matched case-sensitively by XmlSerializer, so "kV", "BIL" and "Va"
        /// must appear with exactly this casing in the file.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("mfr")]
        public string Mfr
        {
            get { return m_sMfr; }
            set { m_sMfr = value; }
        }

        [System.Xml.Serialization.XmlAttribute("year_mfg")]
        public string YearOfMfg
        {
            get { return Convert.ToString(m_iYearOfMfg); }
            // The text is parsed with obsaro_data, and only the parsed int is kept. Reading the
            // property back gives the formatted number, not the original text.
            set { m_iYearOfMfg = obsaro_data.ConvertToInt(value); }
        }

        [System.Xml.Serialization.XmlAttribute("type")]
        public string Type
        {
            get { return m_sType; }
            set { m_sType = value; }
        }

        [System.Xml.Serialization.XmlAttribute("design")]
        public string Design
        {
            get { return m_sDesign; }
            set { m_sDesign = value; }
        }

        [System.Xml.Serialization.XmlAttribute("class")]
        public string ClassName
        {
            get { return m_sClass; }
            set { m_sClass = value; }
        }

        [System.Xml.Serialization.XmlAttribute("coolant")]
        public string Coolant
        {
            get { return m_sCoolant; }
            set { m_sCoolant = value; }
        }

        [System.Xml.Serialization.XmlAttribute("tanktype")]
        public string TankType
        {
            get { return m_sTankType; }
            set { m_sTankType = value; }
        }

        [System.Xml.Serialization.XmlAttribute("kV")]
        public string KV
        {
            get { return Convert.ToString(m_dKV); }
            // The setter parses the text through obsaro_data, and the getter formats with
            // Convert.ToString, which uses the current culture. Under a culture with a comma
            // decimal separator, a stored 13.8 reads back as "13,8".
            set { m_dKV = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("phases")]
        public string Phases
        {
            get { return Convert.ToString(m_iPhases); }
            // Phases follows the same parse-and-format path as YearOfMfg, but it is handed to
            // ConvertToNumPhases as an int rather than copied directly.
            set { m_iPhases = obsaro_data.ConvertToInt(value); }
        }

        [System.Xml.Serialization.XmlAttribute("mfr_location")]
        public string MfgLocation
        {
            get { return m_sMfgLocation; }
            set { m_sMfgLocation = value; }
        }

        [System.Xml.Serialization.XmlAttribute("BIL")]
        public string BIL
        {
            get { return Convert.ToString(m_dBIL); }
            set { m_dBIL = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("weight")]
        public string Weight
        {
            get { return Convert.ToString(m_dWeight); }
            set { m_dWeight = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("wt_units")]
        public string WeightUnits
        {
            get { return m_sWeightUnits; }
            set { m_sWeightUnits = value; }
        }

        [System.Xml.Serialization.XmlAttribute("oil_vol")]
        public string OilVolume
        {
            get { return Convert.ToString(m_dOilVolume); }
            set { m_dOilVolume = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("vol_units")]
        public string VolumeUnits
        {
            get { return m_sVolumeUnits; }
            set { m_sVolumeUnits = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Va")]
        public string Va
        {
            get { return Convert.ToString(m_dVa); }
            set { m_dVa = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("Va_units")]
        public string VaUnits
        {
            get { return m_sVaUnits; }
            set { m_sVaUnits = value; }
        }

        [System.Xml.Serialization.XmlAttribute("diagram_id")]
        public string DiagramId
        {
            get { return Convert.ToString(m_iDiagramId); }
            set { m_iDiagramId = obsaro_data.ConvertToInt(value); }
        }

        [System.Xml.Serialization.XmlAttribute("ltc_counter")]
        public string LTCCounter
        {
            get { return Convert.ToString(m_dLTCCounter); }
            // The LTC counter is held as a double, not an int, so fractional text parses without
            // loss and is copied as a double in ConvertObject.
            set { m_dLTCCounter = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("impedance")]
        public string Impedance
        {
            get { return Convert.ToString(m_dImpedance); }
            set { m_dImpedance = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("amps")]
        public string Amps
        {
            get { return Convert.ToString(m_dAmps); }
            set { m_dAmps = obsaro_data.ConvertToDouble(value); }
        }

        [System.Xml.Serialization.XmlAttribute("catalog_num")]
        public string CatalogNumber
        {
            get { return m_sCatalogNum; }
            set { m_sCatalogNum = value; }
        }

        [System.Xml.Serialization.XmlAttribute("ctrl_wire_dia")]
        public string CtrlWireDiameter
        {
            get { return m_sWireDia; }
            set { m_sWireDia = value; }
        }

        /// <summary>
        /// The XML attribute name "cat_or_style" differs from the property name. Renaming the
        /// attribute string would stop old files from filling Style, while renaming the property
        /// alone would not.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("cat_or_style")]
        public string Style
        {
            get { return m_sStyle; }
            set { m_sStyle = value; }
        }

        #endregion Properties
    }
}
