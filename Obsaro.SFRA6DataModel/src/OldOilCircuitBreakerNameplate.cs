/*
 * Holds the oil circuit breaker nameplate from an old-format record and copies it into an
 * OilCircuitBreakerNameplate. XmlSerializer fills the fields through string properties, which
 * parse numeric attributes on set with obsaro_data helpers and format them back with
 * Convert.ToString. ConvertObject maps the manufacturer and unit strings through OldNPHelpers and
 * copies the rest as stored.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldOilCircuitBreakerNameplate
    {
        #region Conversion Methods
        /// <summary>
        /// Reached from the root breaker record only for the oil circuit breaker type. oNew must be
        /// non-null because every line writes into it.
        /// </summary>
        public void ConvertObject(OilCircuitBreakerNameplate oNew, string sDefaultDataFolder)
        {
            // OldNPHelpers.ConvertMfr looks up the manufacturer against the default data folder
            // instead of copying it.
            oNew.Mfr = OldNPHelpers.ConvertMfr(sDefaultDataFolder, m_sMfg);
            oNew.Type = m_sType;
            oNew.MfgLocation = m_sMfgLocation;
            // Oil volume units and weight units use separate helpers, so each number keeps the
            // unit read alongside it.
            oNew.VolumeUnits = OldNPHelpers.ConvertToOilVolUnits(m_sVolUnits);
            oNew.WeightUnits = OldNPHelpers.ConvertToWeightUnits(m_sWeightUnits);

            oNew.MechanismType = m_sMechType;
            oNew.InterruptingRating = m_sIntRating;
            // Numeric values go across as parsed. An absent attribute leaves int.MinValue or
            // double.MinValue, and that value is copied unchanged.
            oNew.YearOfMfg = m_iYearOfMfg;
            oNew.Tanks = m_iTanks;
            oNew.OilVolume = m_dOilVol;
            oNew.Weight = m_dWeight;
            oNew.CtrlVolts = m_dCtrlVolts;
            oNew.kV = m_dkV;
            oNew.Amps = m_dAmps;
            oNew.BIL = m_dBIL;
        }
        #endregion
        #region Public Properties
        [XmlAttribute("mfr")]
        public string Mfr
        {
            get { return m_sMfg; }
            set { m_sMfg = value; }
        }
        [XmlAttribute("year_mfg")]
        public string YearOfMfg
        {
            get { return Convert.ToString(m_iYearOfMfg); }
            set {m_iYearOfMfg = obsaro_data.ConvertToInt(value);}
        }
        [XmlAttribute("type")]
        public string Type
        {
            get { return m_sType; }
            set { m_sType = value; }
        }
        [XmlAttribute("mfr_location")]
        public string MfgLocation
        {
            get { return m_sMfgLocation; }
            set { m_sMfgLocation = value; }
        }
        [XmlAttribute("diagram_id")]
        public string DiagramId
        {
            get { return Convert.ToString(m_iDiagramId); }
            set { m_iDiagramId = obsaro_data.ConvertToInt(value); }
        }
        /// <summary>
        /// Example: oil_vol="850" stores 850.0 when ConvertToDouble parses it. The getter formats
        /// with Convert.ToString, which follows the current culture.
        /// </summary>
        [XmlAttribute("oil_vol")]
        public string OilVolume
        {
            get { return Convert.ToString(m_dOilVol); }
            set { m_dOilVol = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("vol_units")]
        public string VolumeUnits
        {
            get { return m_sVolUnits; }
            set { m_sVolUnits = value; }
        }
        [XmlAttribute("weight")]
        public string Weight
        {
            get { return Convert.ToString(m_dWeight); }
            set { m_dWeight = obsaro_data.ConvertToDouble(value); }
        }
        /// <summary>
        /// This attribute is named weight_units, not wt_units as on the live tank record, so the
        /// two classes map different XML names to the same role.
        /// </summary>
        [XmlAttribute("weight_units")]
        public string WeightUnits
        {
            get { return m_sWeightUnits; }
            set { m_sWeightUnits = value; }
        }
        [XmlAttribute("ctrl_volts")]
        public string CtrlVolts
        {
            get { return Convert.ToString(m_dCtrlVolts); }
            set { m_dCtrlVolts = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("kV")]
        public string kV
        {
            get { return Convert.ToString(m_dkV); }
            set{m_dkV = obsaro_data.ConvertToDouble(value);}
        }
        [XmlAttribute("amps")]
        public string Amps
        {
            get { return Convert.ToString(m_dAmps); }
            set { m_dAmps = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("BIL")]
        public string BIL
        {
            get { return Convert.ToString(m_dBIL); }
            set { m_dBIL = obsaro_data.ConvertToDouble(value); }
        }
        /// <summary>
        /// Parsed as an integer; a missing tanks attribute leaves int.MinValue, whose text form
        /// from the getter is "-2147483648".
        /// </summary>
        [XmlAttribute("tanks")]
        public string Tanks
        {
            get { return Convert.ToString(m_iTanks); }
            set { m_iTanks = obsaro_data.ConvertToInt(value); }
        }
        [XmlAttribute("mech_type")]
        public string MechType
        {
            get { return m_sMechType; }
            set { m_sMechType = value; }
        }
        [XmlAttribute("int_rating")]
        public string IntRating
        {
            get { return m_sIntRating; }
            set { m_sIntRating = value; }
        }
        [XmlAttribute("aux_leading_bh")]
        public string AuxLeadingBh
        {
            get { return m_sAuxLeadingBh; }
            set{m_sAuxLeadingBh = value;}
        }
        [XmlAttribute("aux_mech_pos")]
        public string AuxMechPos
        {
            get { return m_sAuxMechPos; }
            set { m_sAuxMechPos = value; }
        }
        #endregion
        #region Private
        /// <summary>
        /// Text fields start empty, so an absent attribute hands an empty string, not null, to the
        /// converters.
        /// </summary>
        private string m_sMfg = string.Empty;
        private string m_sType = string.Empty;
        private string m_sMfgLocation = string.Empty;
        private string m_sMechType = string.Empty;
        private string m_sIntRating = string.Empty;
        private string m_sAuxMechPos = string.Empty;
        private string m_sVolUnits = string.Empty;
        private string m_sWeightUnits = string.Empty;
        private string m_sAuxLeadingBh = string.Empty;

        /// <summary>
        /// Numeric fields start at their type's MinValue until a present attribute replaces it.
        /// </summary>
        private int m_iYearOfMfg = int.MinValue;
        private int m_iTanks = int.MinValue;
        private int m_iDiagramId = int.MinValue;
        private double m_dOilVol = double.MinValue;
        private double m_dWeight = double.MinValue;
        private double m_dCtrlVolts = double.MinValue;
        private double m_dkV = double.MinValue;
        private double m_dAmps = double.MinValue;
        private double m_dBIL = double.MinValue;
        #endregion
    }
}
