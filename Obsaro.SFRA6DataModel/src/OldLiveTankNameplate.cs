/*
 * Holds the live tank breaker nameplate as read from an old-format record and copies it into a
 * LiveTankBreakerNameplate. XmlSerializer fills the fields through string properties. Text
 * attributes are stored as given, while numeric ones are parsed on set by obsaro_data.ConvertToInt
 * or ConvertToDouble and turned back into text with Convert.ToString on get. ConvertObject then
 * moves the stored values to the new model. It runs the manufacturer, unit, mechanism, medium,
 * class and insulation strings through helper converters, and writes the current transformer
 * attributes into the target's CTNameplate.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldLiveTankNameplate
    {
        #region Conversion Methods
        /// <summary>
        /// Called by the root breaker record only when the apparatus type is a live tank breaker.
        /// oNew and its CTNameplate must already exist, since values are written straight into
        /// both; if either is null, a NullReferenceException is thrown.
        /// </summary>
        public void ConvertObject(LiveTankBreakerNameplate oNew, string sDefaultDataFolder)
        {
            // The manufacturer text is resolved against the default data folder rather than
            // copied, so the result depends on what that folder holds. The CT manufacturer below
            // goes through the same path.
            oNew.Mfr = OldNPHelpers.ConvertMfr(sDefaultDataFolder, m_sMfg);
            oNew.Type = m_sType;
            oNew.MfgLocation = m_sMfgLocation;
            // Each weight field gets its own unit converted separately, so the weight and the
            // total weight each keep the unit read alongside them.
            oNew.WeightUnits = OldNPHelpers.ConvertToWeightUnits(m_sWeightUnits);
            oNew.TotalWeightUnits = OldNPHelpers.ConvertToWeightUnits(m_sTotalWeightUnits);

            // A helper maps the old mechanism design text to the model's own type. Mechanism type
            // and interrupting rating are copied as raw text.
            oNew.MechDesign = OldNPHelpers.ConvertToEVBreakerMechDesign(m_sMechDesign);
            oNew.MechanismType = m_sMechType;
            oNew.InterruptingRating = m_sIntRating;
            oNew.InterruptMedium = ConversionUtil.ConvertIntMedium(m_sIntMedium);
            // Numbers are copied as already parsed. An attribute absent from the XML never reaches
            // its setter, so its field keeps int.MinValue or double.MinValue, and that is the
            // value the new model receives.
            oNew.YearOfMfg = m_iYearOfMfg;
            oNew.Weight = m_dWeight;
            oNew.TotalWeight = m_dTotalWeight;
            oNew.CtrlVolts = m_dCtrlVolts;
            oNew.kV = m_dkV;
            oNew.Amps = m_dAmps;
            oNew.BIL = m_dBIL;
            
            // Everything from here on targets the nested CTNameplate and comes from the ct_
            // prefixed attributes.
            oNew.CTNameplate.Mfr = OldNPHelpers.ConvertMfr(sDefaultDataFolder, m_sCtMfg);
            oNew.CTNameplate.Type = m_sCtType;
            // CT class goes through a helper converter, while the CT style and type stay raw text.
            oNew.CTNameplate.Class = OldNPHelpers.ConvertToClass(m_sCtClass);

            oNew.CTNameplate.Style = m_sCtStyle;
            // Insulation type is mapped by ConversionUtil rather than OldNPHelpers; the interrupt
            // medium above uses the same utility.
            oNew.CTNameplate.InsulationType = ConversionUtil.ConvertInsulationType(m_sCtInsulationType);
            // The three serials are copied in order, serial 1 to Serial1 and so on, with no check
            // that any of them is set.
            oNew.CTNameplate.Serial1 = m_sCtSerial1;
            oNew.CTNameplate.Serial2 = m_sCtSerial2;
            oNew.CTNameplate.Serial3 = m_sCtSerial3;

            // CT year, kV and amps are copied as parsed numbers and follow the same
            // missing-attribute rule as the breaker's own numbers.
            oNew.CTNameplate.YearOfMfg = m_iCtYearOfMfg;
            oNew.CTNameplate.kV = m_dCtkV;
            oNew.CTNameplate.Amps = m_dCtAmps;

            // C1 and C2 each carry three power factor values and three capacitance values. Each
            // numbered field maps to the model field with the same number.
            oNew.CTNameplate.C1Pf1 = m_dCtC1Pf_1;
            oNew.CTNameplate.C1Pf2 = m_dCtC1Pf_2;
            oNew.CTNameplate.C1Pf3 = m_dCtC1Pf_3;

            oNew.CTNameplate.C1Cap1 = m_dCtC1Cap_1;
            oNew.CTNameplate.C1Cap2 = m_dCtC1Cap_2;
            oNew.CTNameplate.C1Cap3 = m_dCtC1Cap_3;

            oNew.CTNameplate.C2Pf1 = m_dCtC2Pf_1;
            oNew.CTNameplate.C2Pf2 = m_dCtC2Pf_2;
            oNew.CTNameplate.C2Pf3 = m_dCtC2Pf_3;

            oNew.CTNameplate.C2Cap1 = m_dCtC2Cap_1;
            oNew.CTNameplate.C2Cap2 = m_dCtC2Cap_2;
            oNew.CTNameplate.C2Cap3 = m_dCtC2Cap_3;
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// These properties exist for XmlSerializer. Each attribute name maps to a field, and the
        /// string type lets the project's helpers parse numbers instead of the serializer.
        /// </summary>
        [XmlAttribute("mfr")]
        public string Mfr
        {
            get { return m_sMfg; }
            set { m_sMfg = value; }
        }
        /// <summary>
        /// With the attribute missing, the getter returns "-2147483648", the text of int.MinValue,
        /// not an empty string.
        /// </summary>
        [XmlAttribute("year_mfg")]
        public string YearOfMfg
        {
            get { return Convert.ToString(m_iYearOfMfg); }
            set { m_iYearOfMfg = obsaro_data.ConvertToInt(value); }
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
        /// Numeric getters format with Convert.ToString, which follows the current culture, so the
        /// decimal separator written back can depend on the machine.
        /// </summary>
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
        [XmlAttribute("total_weight")]
        public string TotalWeight
        {
            get { return Convert.ToString(m_dTotalWeight); }
            set { m_dTotalWeight = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("tot_wt_units")]
        public string TotalWeightUnits
        {
            get { return m_sTotalWeightUnits; }
            set { m_sTotalWeightUnits = value; }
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
            set { m_dkV = obsaro_data.ConvertToDouble(value); }
        }
        /// <summary>
        /// Example: amps="1200" stores 1200.0 when ConvertToDouble parses it, and the getter then
        /// returns "1200".
        /// </summary>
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
        [XmlAttribute("mech_type")]
        public string MechType
        {
            get { return m_sMechType; }
            set { m_sMechType = value; }
        }
        /// <summary>
        /// Kept as raw text here; ConvertObject maps it to the model's mechanism design type.
        /// </summary>
        [XmlAttribute("mech_design")]
        public string MechDesign
        {
            get { return m_sMechDesign; }
            set { m_sMechDesign = value; }
        }
        [XmlAttribute("int_rating")]
        public string IntRating
        {
            get { return m_sIntRating; }
            set{m_sIntRating = value;}
        }
        /// <summary>
        /// Kept as raw text; ConversionUtil.ConvertIntMedium turns it into the model's interrupt
        /// medium during conversion.
        /// </summary>
        [XmlAttribute("int_medium")]
        public string IntMedium
        {
            get { return m_sIntMedium; }
            set { m_sIntMedium = value; }
        }
        [XmlAttribute("aux_leading_bh")]
        public string AuxLeadingBh
        {
            get { return m_sAuxLeadingBh; }
            set { m_sAuxLeadingBh = value; }
        }
        [XmlAttribute("aux_mech_pos")]
        public string AuxMechPos
        {
            get { return m_sAuxMechPos; }
            set { m_sAuxMechPos = value; }
        }
        [XmlAttribute("class")]
        public string Class
        {
            get { return m_sClass; }
            set { m_sClass = value; }
        }
        [XmlAttribute("phase_1")]
        public string Phase1
        {
            get { return m_sPhase1; }
            set { m_sPhase1 = value; }
        }
        [XmlAttribute("phase_2")]
        public string Phase2
        {
            get { return m_sPhase2; }
            set { m_sPhase2 = value; }
        }
        [XmlAttribute("phase_3")]
        public string Phase3
        {
            get { return m_sPhase3; }
            set { m_sPhase3 = value; }
        }
        [XmlAttribute("num_modules")]
        public string LayoutNumber
        {
            get { return Convert.ToString(m_iLayoutNumber); }
            set{m_iLayoutNumber = obsaro_data.ConvertToInt(value);}
        }

        /// <summary>
        /// The ct_ attributes below describe the current transformer and feed only CTNameplate in
        /// ConvertObject.
        /// </summary>
        [XmlAttribute("ct_mfr")]
        public string CtMfr
        {
            get { return m_sCtMfg; }
            set { m_sCtMfg = value; }
        }
        [XmlAttribute("ct_year_mfg")]
        public string CtYearOfMfg
        {
            get { return Convert.ToString(m_iCtYearOfMfg); }
            set { m_iCtYearOfMfg = obsaro_data.ConvertToInt(value); }
        }
        
        [XmlAttribute("ct_kV")]
        public string CtkV
        {
            get { return Convert.ToString(m_dCtkV); }
            set { m_dCtkV = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("ct_amps")]
        public string CtAmps
        {
            get { return Convert.ToString(m_dCtAmps); }
            set { m_dCtAmps = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("ct_type")]
        public string CtType
        {
            get { return m_sCtType; }
            set { m_sCtType = value; }
        }
        [XmlAttribute("ct_class")]
        public string CtClass
        {
            get { return m_sCtClass; }
            set { m_sCtClass = value; }
        }
        [XmlAttribute("ct_cat_style")]
        public string CtStyle
        {
            get { return m_sCtStyle; }
            set { m_sCtStyle = value; }
        }
        /// <summary>
        /// Stored as text; ConversionUtil.ConvertInsulationType maps it during conversion.
        /// </summary>
        [XmlAttribute("ct_insul_type")]
        public string CtInsulationType
        {
            get { return m_sCtInsulationType; }
            set { m_sCtInsulationType = value; }
        }
        [XmlAttribute("ct_serial_1")]
        public string CtSerial1
        {
            get{return m_sCtSerial1;}
            set{m_sCtSerial1 = value;}
        }
        [XmlAttribute("ct_serial_2")]
        public string CtSerial2
        {
            get { return m_sCtSerial2; }
            set { m_sCtSerial2 = value; }
        }
        [XmlAttribute("ct_serial_3")]
        public string CtSerial3
        {
            get { return m_sCtSerial3; }
            set { m_sCtSerial3 = value; }
        }
        /// <summary>
        /// The twelve CT power factor and capacitance attributes all parse through ConvertToDouble,
        /// and each keeps the MinValue default when absent.
        /// </summary>
        [XmlAttribute("ct_c1_pf_1")]
        public string CtC1Pf1
        {
            get { return Convert.ToString(m_dCtC1Pf_1); }
            set { m_dCtC1Pf_1 = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("ct_c1_pf_2")]
        public string CtC1Pf2
        {
            get { return Convert.ToString(m_dCtC1Pf_2); }
            set { m_dCtC1Pf_2 = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("ct_c1_pf_3")]
        public string CtC1Pf3
        {
            get { return Convert.ToString(m_dCtC1Pf_3); }
            set { m_dCtC1Pf_3 = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("ct_c1_cap_1")]
        public string CtC1Cap1
        {
            get { return Convert.ToString(m_dCtC1Cap_1); }
            set { m_dCtC1Cap_1 = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("ct_c1_cap_2")]
        public string CtC1Cap2
        {
            get { return Convert.ToString(m_dCtC1Cap_2); }
            set { m_dCtC1Cap_2 = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("ct_c1_cap_3")]
        public string CtC1Cap3
        {
            get { return Convert.ToString(m_dCtC1Cap_3); }
            set { m_dCtC1Cap_3 = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("ct_c2_pf_1")]
        public string CtC2Pf1
        {
            get { return Convert.ToString(m_dCtC2Pf_1); }
            set { m_dCtC2Pf_1 = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("ct_c2_pf_2")]
        public string CtC2Pf2
        {
            get { return Convert.ToString(m_dCtC2Pf_2); }
            set { m_dCtC2Pf_2 = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("ct_c2_pf_3")]
        public string CtC2Pf3
        {
            get { return Convert.ToString(m_dCtC2Pf_3); }
            set { m_dCtC2Pf_3 = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("ct_c2_cap_1")]
        public string CtC2Cap1
        {
            get { return Convert.ToString(m_dCtC2Cap_1); }
            set { m_dCtC2Cap_1 = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("ct_c2_cap_2")]
        public string CtC2Cap2
        {
            get { return Convert.ToString(m_dCtC2Cap_2); }
            set { m_dCtC2Cap_2 = obsaro_data.ConvertToDouble(value); }
        }
        [XmlAttribute("ct_c2_cap_3")]
        public string CtC2Cap3
        {
            get { return Convert.ToString(m_dCtC2Cap_3); }
            set { m_dCtC2Cap_3 = obsaro_data.ConvertToDouble(value); }
        }
        #endregion
        #region Private
        /// <summary>
        /// Text fields start empty rather than null, so an attribute missing from the XML hands an
        /// empty string to ConvertObject and the helpers.
        /// </summary>
        private string m_sMfg = string.Empty;
        private string m_sType = string.Empty;
        private string m_sMfgLocation = string.Empty;
        private string m_sWeightUnits = string.Empty;
        private string m_sTotalWeightUnits = string.Empty;
        private string m_sMechType = string.Empty;
        private string m_sIntRating = string.Empty;
        private string m_sIntMedium = string.Empty;
        private string m_sAuxMechPos = string.Empty;
        private string m_sAuxLeadingBh = string.Empty;
        private string m_sMechDesign = string.Empty;
        private string m_sClass = string.Empty;
        private string m_sPhase1 = string.Empty;
        private string m_sPhase2 = string.Empty;
        private string m_sPhase3 = string.Empty;
        private string m_sCtMfg = string.Empty;
        private string m_sCtType = string.Empty;
        private string m_sCtClass = string.Empty;
        private string m_sCtStyle = string.Empty;
        private string m_sCtInsulationType = string.Empty;
        private string m_sCtSerial1 = string.Empty;
        private string m_sCtSerial2 = string.Empty;
        private string m_sCtSerial3 = string.Empty;

        /// <summary>
        /// Integer fields share int.MinValue as their starting value. Only a year_mfg, diagram_id,
        /// num_modules or ct_year_mfg attribute in the XML replaces it.
        /// </summary>
        private int m_iYearOfMfg = int.MinValue;
        private int m_iDiagramId = int.MinValue;
        private int m_iLayoutNumber = int.MinValue;
        private int m_iCtYearOfMfg = int.MinValue;
        
        /// <summary>
        /// Double fields likewise start at double.MinValue. They change only when their attribute
        /// is present and passes through ConvertToDouble.
        /// </summary>
        private double m_dWeight = double.MinValue;
        private double m_dTotalWeight = double.MinValue;
        private double m_dCtrlVolts = double.MinValue;
        private double m_dkV = double.MinValue;
        private double m_dAmps = double.MinValue;
        private double m_dBIL = double.MinValue;
        private double m_dCtkV = double.MinValue;
        private double m_dCtAmps = double.MinValue;
        private double m_dCtC1Pf_1 = double.MinValue;
        private double m_dCtC1Pf_2 = double.MinValue;
        private double m_dCtC1Pf_3 = double.MinValue;
        private double m_dCtC1Cap_1 = double.MinValue;
        private double m_dCtC1Cap_2 = double.MinValue;
        private double m_dCtC1Cap_3 = double.MinValue;
        private double m_dCtC2Pf_1 = double.MinValue;
        private double m_dCtC2Pf_2 = double.MinValue;
        private double m_dCtC2Pf_3 = double.MinValue;
        private double m_dCtC2Cap_1 = double.MinValue;
        private double m_dCtC2Cap_2 = double.MinValue;
        private double m_dCtC2Cap_3 = double.MinValue;
        #endregion
    }
}
