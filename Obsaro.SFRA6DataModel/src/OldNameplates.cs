/*
 * Holds nameplate records from an older XML layout. XmlSerializer reads and writes them through
 * string-typed attribute properties, and the code copies their values into the newer nameplate
 * types. Each class keeps typed private fields: the public string properties turn text into int or
 * double on set through obsaro_data, and back into text on get. After deserialization a caller
 * creates the target object and calls ConvertObject with a folder path, which is used only for the
 * manufacturer lookup in OldNPHelpers.ConvertMfr. Unit, medium, design, configuration and
 * installation strings go through OldNPHelpers or ConversionUtil, and the rest are copied straight
 * across. OldTMNameplate instead builds and returns a new BushingNameplate.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Mirrors one older recloser nameplate element. Every member is an XML attribute, so the
    /// attribute names here are the file contract: renaming one means existing files no longer fill
    /// that field, and it keeps its default.
    /// </summary>
    public class OldRecloserNameplate
    {
        /// <summary>
        /// Plain string pass-through. A missing mfr attribute leaves the empty-string default, and
        /// ConvertObject still hands that to ConvertMfr.
        /// </summary>
        [XmlAttribute("mfr")]
        public string Mfr { get { return m_sMfg; } set { m_sMfg = value; } }

        /// <summary>
        /// Numeric attributes are typed string so that XmlSerializer does not parse the text
        /// itself. The setter hands it to obsaro_data.ConvertToInt or ConvertToDouble. The getter
        /// formats the stored number back with Convert.ToString, which uses the current culture.
        /// </summary>
        [XmlAttribute("year_mfg")]
        public string YearOfMfg { get { return Convert.ToString(m_iYearOfMfg); } set { m_iYearOfMfg = obsaro_data.ConvertToInt(value); } }

        [XmlAttribute("type")]
        public string Type { get { return m_sType; } set { m_sType = value; } }

        [XmlAttribute("mfr_location")]
        public string MfgLocation { get { return m_sMfgLocation; } set { m_sMfgLocation = value; } }

        /// <summary>
        /// Example of the unset path: with no diagram_id attribute the setter never runs and
        /// m_iDiagramId stays Int32.MinValue. Serializing this object again then writes
        /// diagram_id="-2147483648".
        /// </summary>
        [XmlAttribute("diagram_id")]
        public string DiagramId { get { return Convert.ToString(m_iDiagramId); } set { m_iDiagramId = obsaro_data.ConvertToInt(value); } }

        /// <summary>
        /// The recloser's weight is read from the total_weight attribute but reaches the new object
        /// as Weight, not TotalWeight. The vacuum breaker class keeps weight and total_weight as
        /// separate attributes.
        /// </summary>
        [XmlAttribute("total_weight")]
        public string Weight { get { return Convert.ToString(m_dWeight); } set { m_dWeight = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("wt_units")]
        public string WeightUnits { get { return m_sWeightUnits; } set { m_sWeightUnits = value; } }

        [XmlAttribute("kV")]
        public string kV { get { return Convert.ToString(m_dkV); } set { m_dkV = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("amps")]
        public string Amps { get { return Convert.ToString(m_dAmps); } set { m_dAmps = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("BIL")]
        public string BIL { get { return Convert.ToString(m_dBIL); } set { m_dBIL = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("mech_type")]
        public string MechType { get { return m_sMechType; } set { m_sMechType = value; } }

        [XmlAttribute("mech_design")]
        public string MechDesign { get { return m_sMechDesign; } set { m_sMechDesign = value; } }

        [XmlAttribute("int_rating")]
        public string IntRating { get { return m_sIntRating; } set { m_sIntRating = value; } }

        [XmlAttribute("int_medium")]
        public string IntMedium { get { return m_sIntMedium; } set { m_sIntMedium = value; } }

        [XmlAttribute("aux_leading_bh")]
        public string AuxLeadingBh { get { return m_sAuxLeadingBh; } set { m_sAuxLeadingBh = value; } }
        [XmlAttribute("aux_mech_pos")]
        public string AuxMechPos { get { return m_sAuxMechPos; } set { m_sAuxMechPos = value; } }


        /// <summary>
        /// Copies this nameplate into an existing RecloserNameplate supplied by the caller,
        /// overwriting the assigned members, so oNew must not be null. sDefaultDataFolder is passed
        /// only to ConvertMfr. Numbers are copied as the raw stored values, so a field that was
        /// never set arrives as Int32.MinValue or Double.MinValue rather than zero.
        /// </summary>
        public void ConvertObject(RecloserNameplate oNew, string sDefaultDataFolder)
        {
            // Manufacturer is the one value that needs the folder argument; it is resolved by
            // ConvertMfr instead of copied.
            oNew.Mfr = OldNPHelpers.ConvertMfr(sDefaultDataFolder, m_sMfg);
            oNew.Type = m_sType;
            oNew.MfgLocation = m_sMfgLocation;
            // Weight units and interrupting medium are mapped from free text through helpers.
            // Type, MfgLocation, MechanismType and InterruptingRating are copied unchanged.
            oNew.WeightUnits = OldNPHelpers.ConvertToWeightUnits(m_sWeightUnits);
            oNew.MechanismType = m_sMechType;
            oNew.InterruptingRating = m_sIntRating;
            oNew.InterruptMedium = ConversionUtil.ConvertIntMedium(m_sIntMedium);
            // There is no range check on numbers, so sentinel values pass straight through; for
            // example, a missing amps attribute gives oNew.Amps equal to Double.MinValue.
            oNew.YearOfMfg = m_iYearOfMfg;
            oNew.Weight = m_dWeight;
            oNew.kV = m_dkV;
            oNew.Amps = m_dAmps;
            oNew.BIL = m_dBIL;
        }

        /// <summary>
        /// String fields start as the empty string, so a missing attribute yields "" rather than
        /// null in both the getter and ConvertObject.
        /// </summary>
        private string m_sMfg = string.Empty;
        private string m_sType = string.Empty;
        private string m_sMfgLocation = string.Empty;
        private string m_sWeightUnits = string.Empty;
        private string m_sMechType = string.Empty;
        private string m_sIntRating = string.Empty;
        private string m_sIntMedium = string.Empty;
        private string m_sAuxMechPos = string.Empty;
        private string m_sAuxLeadingBh = string.Empty;
        private string m_sMechDesign = string.Empty;
        /// <summary>
        /// Int32.MinValue and Double.MinValue mark a number that was never set, because
        /// XmlSerializer does not call the setter for an absent attribute.
        /// </summary>
        private int m_iYearOfMfg = Int32.MinValue;
        private int m_iDiagramId = Int32.MinValue;
        private double m_dWeight = Double.MinValue;
        private double m_dkV = Double.MinValue;
        private double m_dAmps = Double.MinValue;
        private double m_dBIL = Double.MinValue;
    }
    /// <summary>
    /// Same pattern for an SF6 nameplate, adding gas volume, control voltage, tank count and three
    /// per-phase string fields.
    /// </summary>
    public class OldSF6Nameplate
    {
        [XmlAttribute("mfr")]
        public string Mfr { get { return m_sMfg; } set { m_sMfg = value; } }
        [XmlAttribute("year_mfg")]
        public string YearOfMfg { get { return Convert.ToString(m_iYearOfMfg); } set { m_iYearOfMfg = obsaro_data.ConvertToInt(value); } }
        [XmlAttribute("type")]
        public string Type { get { return m_sType; } set { m_sType = value; } }
        [XmlAttribute("mfr_location")]
        public string MfgLocation { get { return m_sMfgLocation; } set { m_sMfgLocation = value; } }
        [XmlAttribute("diagram_id")]
        public string DiagramId { get { return Convert.ToString(m_iDiagramId); } set { m_iDiagramId = obsaro_data.ConvertToInt(value); } }
        /// <summary>
        /// The volume text is converted to a double here; its unit string in vol_units is stored
        /// and converted separately.
        /// </summary>
        [XmlAttribute("sf6_vol")]
        public string SF6Volume { get { return Convert.ToString(m_dsf6vol); } set { m_dsf6vol = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("vol_units")]
        public string VolumeUnits { get { return m_sVolUnits; } set { m_sVolUnits = value; } }
        [XmlAttribute("total_weight")]
        public string TotalWeight { get { return Convert.ToString(m_dTotalWeight); } set { m_dTotalWeight = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("tot_wt_units")]
        public string TotalWeightUnits { get { return m_sTotalWeightUnits; } set { m_sTotalWeightUnits = value; } }
        [XmlAttribute("ctrl_volts")]
        public string CtrlVolts { get { return Convert.ToString(m_dCtrlVolts); } set { m_dCtrlVolts = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("kV")]
        public string kV { get { return Convert.ToString(m_dkV); } set { m_dkV = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("amps")]
        public string Amps { get { return Convert.ToString(m_dAmps); } set { m_dAmps = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("BIL")]
        public string BIL { get { return Convert.ToString(m_dBIL); } set { m_dBIL = obsaro_data.ConvertToDouble(value); } }
        /// <summary>
        /// Tanks is copied to oNew.Tanks as is, so an absent tanks attribute arrives as
        /// Int32.MinValue.
        /// </summary>
        [XmlAttribute("tanks")]
        public string Tanks { get { return Convert.ToString(m_iTanks); } set { m_iTanks = obsaro_data.ConvertToInt(value); } }
        [XmlAttribute("mech_type")]
        public string MechType { get { return m_sMechType; } set { m_sMechType = value; } }
        [XmlAttribute("int_rating")]
        public string IntRating { get { return m_sIntRating; } set { m_sIntRating = value; } }
        [XmlAttribute("phase_1")]
        public string Phase1 { get { return m_sPhase1; } set { m_sPhase1 = value; } }
        [XmlAttribute("phase_2")]
        public string Phase2 { get { return m_sPhase2; } set { m_sPhase2 = value; } }
        [XmlAttribute("phase_3")]
        public string Phase3 { get { return m_sPhase3; } set { m_sPhase3 = value; } }
        [XmlAttribute("aux_leading_bh")]
        public string AuxLeadingBh { get { return m_sAuxLeadingBh; } set { m_sAuxLeadingBh = value; } }
        [XmlAttribute("aux_mech_pos")]
        public string AuxMechPos { get { return m_sAuxMechPos; } set { m_sAuxMechPos = value; } }

        /// <summary>
        /// Fills an existing SF6BreakerNameplate in place, with the same null and sentinel rules as
        /// the recloser conversion.
        /// </summary>
        public void ConvertObject(SF6BreakerNameplate oNew, string sDefaultDataFolder)
        {
            oNew.Mfr = OldNPHelpers.ConvertMfr(sDefaultDataFolder, m_sMfg);
            oNew.Type = m_sType;
            oNew.MfgLocation = m_sMfgLocation;
            // The gas volume unit text is mapped with ConvertToOilVolUnits, and the total weight
            // unit with ConvertToWeightUnits.
            oNew.VolumeUnits = OldNPHelpers.ConvertToOilVolUnits(m_sVolUnits);
            oNew.TotalWeightUnits = OldNPHelpers.ConvertToWeightUnits(m_sTotalWeightUnits);
            oNew.MechanismType = m_sMechType;
            oNew.InterruptingRating = m_sIntRating;
            // The phase strings are copied unchanged, one per phase, with no check that they are
            // present.
            oNew.Phase1 = m_sPhase1;
            oNew.Phase2 = m_sPhase2;
            oNew.Phase3 = m_sPhase3;
            oNew.YearOfMfg = m_iYearOfMfg;
            oNew.Tanks = m_iTanks;
            oNew.SF6Volume = m_dsf6vol;
            oNew.TotalWeight = m_dTotalWeight;
            oNew.CtrlVolts = m_dCtrlVolts;
            oNew.kV = m_dkV;
            oNew.Amps = m_dAmps;
            oNew.BIL = m_dBIL;
        }

        private string m_sMfg = string.Empty;
        private string m_sType = string.Empty;
        private string m_sMfgLocation = string.Empty;
        private string m_sVolUnits = string.Empty;
        private string m_sTotalWeightUnits = string.Empty;
        private string m_sMechType = string.Empty;
        private string m_sIntRating = string.Empty;
        private string m_sPhase1 = string.Empty;
        private string m_sPhase2 = string.Empty;
        private string m_sPhase3 = string.Empty;
        private string m_sAuxMechPos = string.Empty;
        private string m_sAuxLeadingBh = string.Empty;
        private int m_iYearOfMfg = Int32.MinValue;
        private int m_iTanks = Int32.MinValue;
        private int m_iDiagramId = Int32.MinValue;
        private double m_dsf6vol = Double.MinValue;
        private double m_dTotalWeight = Double.MinValue;
        private double m_dCtrlVolts = Double.MinValue;
        private double m_dkV = Double.MinValue;
        private double m_dAmps = Double.MinValue;
        private double m_dBIL = Double.MinValue;
    }
    /// <summary>
    /// Vacuum breaker nameplate. Unlike the recloser it reads weight and total_weight as two
    /// values, each with its own unit string, and adds mechanism design and class text.
    /// </summary>
    public class OldVacuumBreakerNameplate
    {
        [XmlAttribute("mfr")]
        public string Mfr { get { return m_sMfg; } set { m_sMfg = value; } }

        [XmlAttribute("year_mfg")]
        public string YearOfMfg { get { return Convert.ToString(m_iYearOfMfg); } set { m_iYearOfMfg = obsaro_data.ConvertToInt(value); } }

        [XmlAttribute("type")]
        public string Type { get { return m_sType; } set { m_sType = value; } }

        [XmlAttribute("mfr_location")]
        public string MfgLocation { get { return m_sMfgLocation; } set { m_sMfgLocation = value; } }

        [XmlAttribute("diagram_id")]
        public string DiagramId { get { return Convert.ToString(m_iDiagramId); } set { m_iDiagramId = obsaro_data.ConvertToInt(value); } }

        [XmlAttribute("weight")]
        public string Weight { get { return Convert.ToString(m_dWeight); } set { m_dWeight = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("wt_units")]
        public string WeightUnits { get { return m_sWeightUnits; } set { m_sWeightUnits = value; } }

        [XmlAttribute("total_weight")]
        public string TotalWeight { get { return Convert.ToString(m_dTotalWeight); } set { m_dTotalWeight = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("tot_wt_units")]
        public string TotalWeightUnits { get { return m_sTotalWeightUnits; } set { m_sTotalWeightUnits = value; } }

        /// <summary>
        /// Control voltage is converted to a double like kV and copied to oNew.CtrlVolts unchanged.
        /// </summary>
        [XmlAttribute("ctrl_volts")]
        public string CtrlVolts { get { return Convert.ToString(m_dCtrlVolts); } set { m_dCtrlVolts = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("kV")]
        public string kV { get { return Convert.ToString(m_dkV); } set { m_dkV = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("amps")]
        public string Amps { get { return Convert.ToString(m_dAmps); } set { m_dAmps = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("BIL")]
        public string BIL { get { return Convert.ToString(m_dBIL); } set { m_dBIL = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("mech_type")]
        public string MechType { get { return m_sMechType; } set { m_sMechType = value; } }

        [XmlAttribute("mech_design")]
        public string MechDesign { get { return m_sMechDesign; } set { m_sMechDesign = value; } }

        [XmlAttribute("int_rating")]
        public string IntRating { get { return m_sIntRating; } set { m_sIntRating = value; } }

        [XmlAttribute("aux_leading_bh")]
        public string AuxLeadingBh { get { return m_sAuxLeadingBh; } set { m_sAuxLeadingBh = value; } }

        [XmlAttribute("aux_mech_pos")]
        public string AuxMechPos { get { return m_sAuxMechPos; } set { m_sAuxMechPos = value; } }

        [XmlAttribute("class")]
        public string Class { get { return m_sClass; } set { m_sClass = value; } }

        /// <summary>
        /// Fills an existing VacuumBreakerNameplate in place. Both weight unit strings go through
        /// the same ConvertToWeightUnits helper. The mechanism design text is mapped by
        /// ConvertToEVBreakerMechDesign, while MechanismType is copied as raw text.
        /// </summary>
        public void ConvertObject(VacuumBreakerNameplate oNew, string sDefaultDataFolder)
        {
            oNew.Mfr = OldNPHelpers.ConvertMfr(sDefaultDataFolder, m_sMfg);
            oNew.Type = m_sType;
            oNew.MfgLocation = m_sMfgLocation;
            oNew.WeightUnits = OldNPHelpers.ConvertToWeightUnits(m_sWeightUnits);
            oNew.TotalWeightUnits = OldNPHelpers.ConvertToWeightUnits(m_sTotalWeightUnits);
            oNew.MechDesign = OldNPHelpers.ConvertToEVBreakerMechDesign(m_sMechDesign);
            oNew.MechanismType = m_sMechType;
            oNew.InterruptingRating = m_sIntRating;
            oNew.YearOfMfg = m_iYearOfMfg;
            oNew.Weight = m_dWeight;
            oNew.TotalWeight = m_dTotalWeight;
            oNew.CtrlVolts = m_dCtrlVolts;
            oNew.kV = m_dkV;
            oNew.Amps = m_dAmps;
            oNew.BIL = m_dBIL;
        }

        private string m_sMfg = string.Empty;
        private string m_sType = string.Empty;
        private string m_sMfgLocation = string.Empty;
        private string m_sWeightUnits = string.Empty;
        private string m_sTotalWeightUnits = string.Empty;
        private string m_sMechType = string.Empty;
        private string m_sIntRating = string.Empty;
        private string m_sAuxMechPos = string.Empty;
        private string m_sAuxLeadingBh = string.Empty;
        private string m_sMechDesign = string.Empty;
        private string m_sClass = string.Empty;
        private int m_iYearOfMfg = Int32.MinValue;
        private int m_iDiagramId = Int32.MinValue;
        private double m_dWeight = Double.MinValue;
        private double m_dTotalWeight = Double.MinValue;
        private double m_dCtrlVolts = Double.MinValue;
        private double m_dkV = Double.MinValue;
        private double m_dAmps = Double.MinValue;
        private double m_dBIL = Double.MinValue;
    }
    /// <summary>
    /// Older nameplate with length and thickness measurements; its values are converted into a
    /// CATNameplate.
    /// </summary>
    public class OldCPNameplate
    {
        [XmlAttribute("mfr")]
        public string Mfr { get { return m_sMfr; } set { m_sMfr = value; } }

        [XmlAttribute("year_mfg")]
        public string YearOfMfg { get { return Convert.ToString(m_iYearOfMfg); } set { m_iYearOfMfg = obsaro_data.ConvertToInt(value); } }

        [XmlAttribute("config")]
        public string Config { get { return m_sConfig; } set { m_sConfig = value; } }

        /// <summary>
        /// The C# name is KV but the XML attribute stays kV; XmlSerializer matches on the attribute
        /// string, not the property name.
        /// </summary>
        [XmlAttribute("kV")]
        public string KV { get { return Convert.ToString(m_dkV); } set { m_dkV = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("mfr_location")]
        public string MfgLocation { get { return m_sMfgLocation; } set { m_sMfgLocation = value; } }

        [XmlAttribute("BIL")]
        public string BIL { get { return Convert.ToString(m_dBIL); } set { m_dBIL = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("weight")]
        public string Weight { get { return Convert.ToString(m_dWeight); } set { m_dWeight = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// Length and thickness are numbers with separate unit strings, and ConvertObject maps both
        /// unit strings with ConvertToLengthUnits.
        /// </summary>
        [XmlAttribute("length")]
        public string Length { get { return Convert.ToString(m_dLength); } set { m_dLength = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("len_units")]
        public string LengthUnits { get { return m_sLengthUnits; } set { m_sLengthUnits = value; } }

        [XmlAttribute("thickness")]
        public string Thickness { get { return Convert.ToString(m_dThickness); } set { m_dThickness = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("thk_units")]
        public string ThicknessUnits { get { return m_sThicknessUnits; } set { m_sThicknessUnits = value; } }

        [XmlAttribute("diagram_id")]
        public string DiagramId { get { return Convert.ToString(m_iDiagramId); } set { m_iDiagramId = obsaro_data.ConvertToInt(value); } }

        [XmlAttribute("install")]
        public string Installation { get { return m_sInstall; } set { m_sInstall = value; } }

        [XmlAttribute("insul_type")]
        public string Insulation { get { return m_sInsulationType; } set { m_sInsulationType = value; } }

        /// <summary>
        /// ConductorSize is text and is copied to the new object unchanged, with no unit
        /// conversion.
        /// </summary>
        [XmlAttribute("conductor_size")]
        public string ConductorSize { get { return m_sConductorSize; } set { m_sConductorSize = value; } }

        [XmlAttribute("mfr_trade_name")]
        public string MfgTradeName { get { return m_sMfgTradeName; } set { m_sMfgTradeName = value; } }

        [XmlAttribute("tipup_range")]
        public string TipupRange { get { return m_sTipupRange; } set { m_sTipupRange = value; } }

        /// <summary>
        /// Fills an existing CATNameplate. The folder argument here is named sExeFolder but is used
        /// the same way, only for ConvertMfr. Config and Installation text are mapped through
        /// helpers, while Insulation and ConductorSize are copied raw.
        /// </summary>
        public void ConvertObject(CATNameplate oNew, string sExeFolder)
        {
            oNew.Mfr = OldNPHelpers.ConvertMfr(sExeFolder, m_sMfr);
            oNew.YearOfMfg = m_iYearOfMfg;
            oNew.Config = OldNPHelpers.ConvertToCATConfiguration(m_sConfig);
            oNew.KV = m_dkV;
            oNew.MfgLocation = m_sMfgLocation;
            oNew.BIL = m_dBIL;
            oNew.Weight = m_dWeight;
            oNew.ConductorSize = m_sConductorSize;
            oNew.LengthUnits = OldNPHelpers.ConvertToLengthUnits(m_sLengthUnits);
            oNew.ThicknessUnits = OldNPHelpers.ConvertToLengthUnits(m_sThicknessUnits);
            oNew.Installation = OldNPHelpers.ConvertToInstallation(m_sInstall);
            oNew.Insulation = m_sInsulationType;
            oNew.Length = m_dLength;
            oNew.Thickness = m_dThickness;
        }

        /// <summary>
        /// Field order differs from the other classes but does not affect the XML, because
        /// XmlSerializer works only through the public attribute properties.
        /// </summary>
        private string m_sConfig = string.Empty;
        private string m_sMfgLocation = string.Empty;
        private string m_sMfr = string.Empty;
        private string m_sThicknessUnits = string.Empty;
        private string m_sLengthUnits = string.Empty;
        private string m_sInstall = string.Empty;
        private string m_sInsulationType = string.Empty;
        private string m_sConductorSize = string.Empty;
        private string m_sMfgTradeName = string.Empty;
        private string m_sTipupRange = string.Empty;

        /// <summary>
        /// As elsewhere, MinValue means the attribute was absent; for example, no thickness
        /// attribute gives oNew.Thickness equal to Double.MinValue after conversion.
        /// </summary>
        private double m_dBIL = Double.MinValue;
        private double m_dkV = Double.MinValue;
        private double m_dWeight = Double.MinValue;
        private double m_dThickness = Double.MinValue;
        private double m_dLength = Double.MinValue;


        private int m_iDiagramId = Int32.MinValue;
        private int m_iYearOfMfg = Int32.MinValue;
    }
    /// <summary>
    /// Unlike the other classes, this one derives from Convertible&lt;BushingNameplate&gt; and
    /// returns a new object instead of filling one passed in.
    /// </summary>
    public class OldTMNameplate : Convertible<BushingNameplate>
    {
        /// <summary>
        /// Builds a BushingNameplate from the stored values. The single term_id value fills both
        /// TerminationID and SerialNumber, so the two stay equal after conversion. The C1 and C2
        /// values are copied raw, with Double.MinValue for any attribute that was absent.
        /// </summary>
        public override BushingNameplate ConvertObject(string sExeFolder)
        {
            return new BushingNameplate()
            {
                Mfr = OldNPHelpers.ConvertMfr(sExeFolder, m_sMfr),
                TerminationID = this.m_sTMId,
                SerialNumber = this.m_sTMId,
                Location = m_sLocation,
                Type = m_sType,
                C1pF = this.m_dC1Pf,
                C1Cap = this.m_dC1Cap,
                C2pF = this.m_dC2Pf,
                C2Cap = this.m_dC2Cap
            };
        }

        /// <summary>
        /// This overload takes no folder and returns a BushingNameplate with its own defaults,
        /// copying nothing from this object. Callers that want the stored values must use the
        /// overload that takes a folder.
        /// </summary>
        public override BushingNameplate ConvertObject()
        {
            return new BushingNameplate();
        }
        [XmlAttribute("mfr")]
        public string Mfr { get { return m_sMfr; } set { m_sMfr = value; } }
        /// <summary>
        /// term_id is kept as raw text, with no numeric conversion.
        /// </summary>
        [XmlAttribute("term_id")]
        public string TerminationId { get { return this.m_sTMId; } set { this.m_sTMId = value; } }
        /// <summary>
        /// The four C1 and C2 properties each convert text with obsaro_data.ConvertToDouble on set
        /// and format it back with Convert.ToString on get.
        /// </summary>
        [XmlAttribute("c1_pf")]
        public string C1Pf { get { return Convert.ToString(this.m_dC1Pf); } set { this.m_dC1Pf = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("c1_cap")]
        public string C1Cap { get { return Convert.ToString(this.m_dC1Cap); } set { this.m_dC1Cap = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("c2_pf")]
        public string C2Pf { get { return Convert.ToString(this.m_dC2Pf); } set { this.m_dC2Pf = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("c2_cap")]
        public string C2Cap { get { return Convert.ToString(this.m_dC2Cap); } set { this.m_dC2Cap = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("location")]
        public string Location { get { return this.m_sLocation; } set { this.m_sLocation = value; } }
        [XmlAttribute("type")]
        public string Type { get { return this.m_sType; } set { this.m_sType = value; } }

        /// <summary>
        /// The empty-string and MinValue defaults mark unset values here just as in the nameplate
        /// classes above.
        /// </summary>
        private string m_sTMId = string.Empty;
        private string m_sLocation = string.Empty;
        private string m_sMfr = string.Empty;
        private string m_sType = string.Empty;

        private double m_dC1Pf = Double.MinValue;
        private double m_dC1Cap = Double.MinValue;
        private double m_dC2Pf = Double.MinValue;
        private double m_dC2Cap = Double.MinValue;
    }
}
