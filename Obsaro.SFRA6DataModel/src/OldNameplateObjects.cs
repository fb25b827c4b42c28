/*
 * Legacy nameplate records are read from XML attributes into private fields and then copied onto
 * the current nameplate model types. XmlSerializer fills each old object through its string
 * properties: text attributes are stored as given, and numeric ones are parsed by obsaro_data into
 * int or double fields that start at int.MinValue or double.MinValue. A caller must let
 * deserialization finish before calling ConvertObject; otherwise the defaults are what get copied.
 * ConvertObject passes manufacturer text through OldNPHelpers.ConvertMfr with the executable
 * folder, and passes units and insulation text through other helpers, while numbers are copied as
 * they are. The current-transformer form also builds two tap entries and two current-ratio rows,
 * and the arrester form returns a new object instead of filling one the caller supplies.
 */
namespace Obsaro.SFRA6DataModel
{
  /// <summary>
  /// Old current-transformer nameplate. Besides the usual nameplate values, it holds two
  /// capacitance and power-factor pairs and sixteen current-ratio values, which ConvertObject
  /// regroups into tap and ratio collections on the new object.
  /// </summary>
  public class OldCurrentTransformerNameplate
  {
    /// <summary>
    /// Fills the caller's CurrentTransformerNameplate from the fields loaded during
    /// deserialization. Plain values are assigned directly, so a field that was never read reaches
    /// oNew still holding its MinValue default.
    /// </summary>
    public void ConvertObject( CurrentTransformerNameplate oNew, string sExeFolder )
    {
      // The raw manufacturer text is mapped only here, using the executable folder, so the stored
      // attribute stays exactly as it was read.
      oNew.Mfr = OldNPHelpers.ConvertMfr( sExeFolder, m_sMfg );
      oNew.Type = m_sType;
      // The parsed int is copied, not the string property, so a missing year arrives as
      // int.MinValue rather than as text.
      oNew.YearOfMfg = m_iYearOfMfg;
      oNew.MfgLocation = m_sMfgLocation;
      oNew.kV = m_dkV;
      oNew.Amps = m_dAmps;
      oNew.BIL = m_dBIL;
      oNew.Weight = m_dWeight;
      // Weight and volume units are stored as free text and are turned into the new model's unit
      // values only at conversion time, through OldNPHelpers.
      oNew.WeightUnits = OldNPHelpers.ConvertToWeightUnits( m_sWeightUnits );
      oNew.OilVolume = m_dOilVol;
      oNew.OilVolumeUnits = OldNPHelpers.ConvertToOilVolUnits( m_sVolUnits );
      oNew.Impedance = m_dImpedence;
      oNew.SecondaryOhms = m_dSecOhms;
      oNew.Style = m_sStyle;
      // Insulation type also goes through a converter; every other text field in this method is
      // copied unchanged.
      oNew.InsulationType = ConversionUtil.ConvertInsulationType( m_sInsulationType );
      // AddTaps adds the two taps to oNew.CTTaps and also returns the flag, so one call does both.
      // Calling ConvertObject a second time on the same target would add another pair of taps.
      oNew.HasTaps = this.AddTaps( oNew );
      // Current ratios come after the taps and do not affect HasTaps.
      this.AddCurrentRatio( oNew );
    }

    /// <summary>
    /// Builds the two taps from the c1 and c2 capacitance and power-factor fields, adds both to
    /// oNew, and reports whether either tap carries any real value.
    /// </summary>
    private bool AddTaps( CurrentTransformerNameplate oNew )
    {
      CTTap oTap1 = new CTTap();
      // Tap names come from localized resources, so the same old file yields names in the current
      // UI language.
      oTap1.Tap = LocalizedStrings.SR.AppCTTapAndRatio_DefaultTap1Name;
      oTap1.Cap = m_dCtC1Cap;
      oTap1.Pf = m_dCtC1Pf;
      // The tap is added before the check below, so both taps exist on oNew even when the method
      // returns false.
      oNew.CTTaps.Add( oTap1 );

      CTTap oTap2 = new CTTap();
      oTap2.Tap = LocalizedStrings.SR.AppCTTapAndRatio_DefaultTap2Name;
      oTap2.Cap = m_dCtC2Cap;
      oTap2.Pf = m_dCtC2Pf;
      oNew.CTTaps.Add( oTap2 );

      // Any single value other than double.MinValue is enough. For example, if only ct_c2_pf was
      // read as 0.5, Pf on tap 2 is 0.5 and the result is true; if none of the four ct_c
      // attributes appeared, all four still hold MinValue and the result is false.
      if( oTap1.Cap != double.MinValue || oTap1.Pf != double.MinValue || oTap2.Cap != double.MinValue || oTap2.Pf != double.MinValue )
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Packs the eight low values into one CurrentRatio and the eight high values into a second
    /// one, adding the low row first and the high row second. Values are copied without checks, so
    /// unread positions stay double.MinValue.
    /// </summary>
    private void AddCurrentRatio( CurrentTransformerNameplate oNew )
    {
      // Row built from cr_lo_1 through cr_lo_8, in position order CR1 to CR8.
      CurrentRatio oRatioLo = new CurrentRatio();
      oRatioLo.CR1 = m_dCRLo1;
      oRatioLo.CR2 = m_dCRLo2;
      oRatioLo.CR3 = m_dCRLo3;
      oRatioLo.CR4 = m_dCRLo4;
      oRatioLo.CR5 = m_dCRLo5;
      oRatioLo.CR6 = m_dCRLo6;
      oRatioLo.CR7 = m_dCRLo7;
      oRatioLo.CR8 = m_dCRLo8;
      oNew.CurrentRatios.Add( oRatioLo );

      // Row built from cr_hi_1 through cr_hi_8, in the same position order.
      CurrentRatio oRatioHi = new CurrentRatio();
      oRatioHi.CR1 = m_dCRHi1;
      oRatioHi.CR2 = m_dCRHi2;
      oRatioHi.CR3 = m_dCRHi3;
      oRatioHi.CR4 = m_dCRHi4;
      oRatioHi.CR5 = m_dCRHi5;
      oRatioHi.CR6 = m_dCRHi6;
      oRatioHi.CR7 = m_dCRHi7;
      oRatioHi.CR8 = m_dCRHi8;
      oNew.CurrentRatios.Add( oRatioHi );
    }

    /// <summary>
    /// Holds the manufacturer text exactly as it appears in the file; the lookup against the
    /// executable folder happens in ConvertObject.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute( "mfr" )]
    public string Mfr
    {
      get { return m_sMfg; }
      set { m_sMfg = value; }
    }
    private string m_sMfg = string.Empty;

    /// <summary>
    /// Numeric attributes are exposed as string properties so that text from old files goes through
    /// obsaro_data's converters instead of XmlSerializer's own parsing. The getter is needed
    /// because XmlSerializer only handles public read/write properties.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute( "year_mfg" )]
    public string YearOfMfg
    {
      get { return System.Convert.ToString( m_iYearOfMfg ); }
      set { m_iYearOfMfg = obsaro_data.ConvertToInt( value ); }
    }
    /// <summary>
    /// int.MinValue stands for a year that was absent. It also reads back through the getter as
    /// that number's text.
    /// </summary>
    private int m_iYearOfMfg = int.MinValue;

    [System.Xml.Serialization.XmlAttribute( "type" )]
    public string Type
    {
      get { return m_sType; }
      set { m_sType = value; }
    }
    private string m_sType = string.Empty;

    [System.Xml.Serialization.XmlAttribute( "mfr_location" )]
    public string MfgLocation
    {
      get { return m_sMfgLocation; }
      set { m_sMfgLocation = value; }
    }
    private string m_sMfgLocation = string.Empty;

    /// <summary>
    /// Parsed to an int like the other numeric attributes; an absent diagram_id leaves
    /// int.MinValue.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute( "diagram_id" )]
    public string DiagramId
    {
      get { return System.Convert.ToString( m_iDiagramId ); }
      set { m_iDiagramId = obsaro_data.ConvertToInt( value ); }
    }
    private int m_iDiagramId = int.MinValue;

    [System.Xml.Serialization.XmlAttribute( "weight" )]
    public string Weight
    {
      get { return System.Convert.ToString( m_dWeight ); }
      set { m_dWeight = obsaro_data.ConvertToDouble( value ); }
    }
    /// <summary>
    /// Starts at double.MinValue, the same marker that AddTaps tests for the tap fields.
    /// </summary>
    private double m_dWeight = double.MinValue;

    /// <summary>
    /// Kept as text; ConvertObject converts it to the new weight units.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute( "wt_units" )]
    public string WeightUnits
    {
      get { return m_sWeightUnits; }
      set { m_sWeightUnits = value; }
    }
    private string m_sWeightUnits = string.Empty;

    /// <summary>
    /// Property and attribute share the lower-case spelling kV, which is also the name used on the
    /// new CT nameplate.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute( "kV" )]
    public string kV
    {
      get { return System.Convert.ToString( m_dkV ); }
      set { m_dkV = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dkV = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "amps" )]
    public string Amps
    {
      get { return System.Convert.ToString( m_dAmps ); }
      set { m_dAmps = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dAmps = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "BIL" )]
    public string BIL
    {
      get { return System.Convert.ToString( m_dBIL ); }
      set { m_dBIL = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dBIL = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "insul_type" )]
    public string InsulationType
    {
      get { return m_sInsulationType; }
      set { m_sInsulationType = value; }
    }
    private string m_sInsulationType = string.Empty;

    [System.Xml.Serialization.XmlAttribute( "class" )]
    public string Class
    {
      get { return m_sClass; }
      set { m_sClass = value; }
    }
    private string m_sClass = string.Empty;

    [System.Xml.Serialization.XmlAttribute( "Va_0" )]
    public string Va0
    {
      get { return System.Convert.ToString( m_dVa0 ); }
      set { m_dVa0 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dVa0 = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "oil_vol" )]
    public string OilVolume
    {
      get { return System.Convert.ToString( m_dOilVol ); }
      set { m_dOilVol = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dOilVol = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "vol_units" )]
    public string VolumeUnits
    {
      get { return m_sVolUnits; }
      set { m_sVolUnits = value; }
    }
    private string m_sVolUnits = string.Empty;

    [System.Xml.Serialization.XmlAttribute( "cat_or_style" )]
    public string Style
    {
      get { return m_sStyle; }
      set { m_sStyle = value; }
    }
    private string m_sStyle = string.Empty;

    /// <summary>
    /// The property is spelled Impedence, the XML attribute is impedance, and ConvertObject writes
    /// the value to Impedance on the new object.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute( "impedance" )]
    public string Impedence
    {
      get { return System.Convert.ToString( m_dImpedence ); }
      set { m_dImpedence = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dImpedence = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "secondary_ohms" )]
    public string SecondaryOhms
    {
      get { return System.Convert.ToString( m_dSecOhms ); }
      set { m_dSecOhms = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dSecOhms = double.MinValue;

    /// <summary>
    /// ct_c1_cap and ct_c1_pf fill the first default-named tap.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute( "ct_c1_cap" )]
    public string CtC1Cap
    {
      get { return System.Convert.ToString( m_dCtC1Cap ); }
      set { m_dCtC1Cap = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dCtC1Cap = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "ct_c1_pf" )]
    public string CtC1Pf
    {
      get { return System.Convert.ToString( m_dCtC1Pf ); }
      set { m_dCtC1Pf = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dCtC1Pf = double.MinValue;

    /// <summary>
    /// ct_c2_cap and ct_c2_pf fill the second default-named tap.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute( "ct_c2_cap" )]
    public string CtC2Cap
    {
      get { return System.Convert.ToString( m_dCtC2Cap ); }
      set { m_dCtC2Cap = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dCtC2Cap = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "ct_c2_pf" )]
    public string CtC2Pf
    {
      get { return System.Convert.ToString( m_dCtC2Pf ); }
      set { m_dCtC2Pf = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dCtC2Pf = double.MinValue;

    /// <summary>
    /// cr_lo_1 to cr_lo_8 become CR1 to CR8 of the first CurrentRatio row.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute( "cr_lo_1" )]
    public string CRLo1
    {
      get { return System.Convert.ToString( m_dCRLo1 ); }
      set { m_dCRLo1 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dCRLo1 = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "cr_lo_2" )]
    public string CRLo2
    {
      get { return System.Convert.ToString( m_dCRLo2 ); }
      set { m_dCRLo2 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dCRLo2 = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "cr_lo_3" )]
    public string CRLo3
    {
      get { return System.Convert.ToString( m_dCRLo3 ); }
      set { m_dCRLo3 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dCRLo3 = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "cr_lo_4" )]
    public string CRLo4
    {
      get { return System.Convert.ToString( m_dCRLo4 ); }
      set { m_dCRLo4 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dCRLo4 = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "cr_lo_5" )]
    public string CRLo5
    {
      get { return System.Convert.ToString( m_dCRLo5 ); }
      set { m_dCRLo5 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dCRLo5 = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "cr_lo_6" )]
    public string CRLo6
    {
      get { return System.Convert.ToString( m_dCRLo6 ); }
      set { m_dCRLo6 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dCRLo6 = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "cr_lo_7" )]
    public string CRLo7
    {
      get { return System.Convert.ToString( m_dCRLo7 ); }
      set { m_dCRLo7 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dCRLo7 = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "cr_lo_8" )]
    public string CRLo8
    {
      get { return System.Convert.ToString( m_dCRLo8 ); }
      set { m_dCRLo8 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dCRLo8 = double.MinValue;

    /// <summary>
    /// cr_hi_1 to cr_hi_8 become CR1 to CR8 of the second CurrentRatio row.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute( "cr_hi_1" )]
    public string CRHi1
    {
      get { return System.Convert.ToString( m_dCRHi1 ); }
      set { m_dCRHi1 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dCRHi1 = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "cr_hi_2" )]
    public string CRHi2
    {
      get { return System.Convert.ToString( m_dCRHi2 ); }
      set { m_dCRHi2 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dCRHi2 = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "cr_hi_3" )]
    public string CRHi3
    {
      get { return System.Convert.ToString( m_dCRHi3 ); }
      set { m_dCRHi3 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dCRHi3 = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "cr_hi_4" )]
    public string CRHi4
    {
      get { return System.Convert.ToString( m_dCRHi4 ); }
      set { m_dCRHi4 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dCRHi4 = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "cr_hi_5" )]
    public string CRHi5
    {
      get { return System.Convert.ToString( m_dCRHi5 ); }
      set { m_dCRHi5 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dCRHi5 = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "cr_hi_6" )]
    public string CRHi6
    {
      get { return System.Convert.ToString( m_dCRHi6 ); }
      set { m_dCRHi6 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dCRHi6 = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "cr_hi_7" )]
    public string CRHi7
    {
      get { return System.Convert.ToString( m_dCRHi7 ); }
      set { m_dCRHi7 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dCRHi7 = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "cr_hi_8" )]
    public string CRHi8
    {
      get { return System.Convert.ToString( m_dCRHi8 ); }
      set { m_dCRHi8 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dCRHi8 = double.MinValue;

  }

  /// <summary>
  /// Old potential-transformer nameplate. It reads the same attribute names as the CT form for
  /// shared values, but has three kV values in place of kV and amps, and has no tap or ratio data.
  /// </summary>
  public class OldPotentialTransformerNameplate
  {
    /// <summary>
    /// Copies the potential-transformer fields onto the caller's object. It uses the same
    /// manufacturer, unit and insulation converters as the CT form, and copies numbers with their
    /// MinValue defaults.
    /// </summary>
    public void ConvertObject( PotentialTransformerNameplate oNew, string sExeFolder )
    {
      oNew.Mfr = OldNPHelpers.ConvertMfr( sExeFolder, m_sMfg );
      oNew.Type = m_sType;
      oNew.YearOfMfg = m_iYearOfMfg;
      oNew.MfgLocation = m_sMfgLocation;
      // kV_0, kV_1 and kV_2 map one-to-one onto kV0, kV1 and kV2, with no reordering.
      oNew.kV0 = m_dkV_0;
      oNew.kV1 = m_dkV_1;
      oNew.kV2 = m_dkV_2;
      // Va_0 is copied here without any units value, unlike the miscellaneous form, which also
      // converts Va_units.
      oNew.Va0 = m_dVa0;
      oNew.BIL = m_dBIL;
      oNew.Weight = m_dWeight;
      oNew.WeightUnits = OldNPHelpers.ConvertToWeightUnits( m_sWeightUnits );
      oNew.OilVolume = m_dOilVol;
      oNew.OilVolumeUnits = OldNPHelpers.ConvertToOilVolUnits( m_sVolUnits );
      oNew.Impedance = m_dImpedence;
      oNew.Style = m_sStyle;
      oNew.InsulationType = ConversionUtil.ConvertInsulationType( m_sInsulationType );
    }

    [System.Xml.Serialization.XmlAttribute( "mfr" )]
    public string Mfr
    {
      get { return m_sMfg; }
      set { m_sMfg = value; }
    }
    private string m_sMfg = string.Empty;

    [System.Xml.Serialization.XmlAttribute( "year_mfg" )]
    public string YearOfMfg
    {
      get { return System.Convert.ToString( m_iYearOfMfg ); }
      set { m_iYearOfMfg = obsaro_data.ConvertToInt( value ); }
    }
    private int m_iYearOfMfg = int.MinValue;

    [System.Xml.Serialization.XmlAttribute( "type" )]
    public string Type
    {
      get { return m_sType; }
      set { m_sType = value; }
    }
    private string m_sType = string.Empty;

    [System.Xml.Serialization.XmlAttribute( "mfr_location" )]
    public string MfgLocation
    {
      get { return m_sMfgLocation; }
      set { m_sMfgLocation = value; }
    }
    private string m_sMfgLocation = string.Empty;

    [System.Xml.Serialization.XmlAttribute( "diagram_id" )]
    public string DiagramId
    {
      get { return System.Convert.ToString( m_iDiagramId ); }
      set { m_iDiagramId = obsaro_data.ConvertToInt( value ); }
    }
    private int m_iDiagramId = int.MinValue;

    [System.Xml.Serialization.XmlAttribute( "weight" )]
    public string Weight
    {
      get { return System.Convert.ToString( m_dWeight ); }
      set { m_dWeight = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dWeight = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "wt_units" )]
    public string WeightUnits
    {
      get { return m_sWeightUnits; }
      set { m_sWeightUnits = value; }
    }
    private string m_sWeightUnits = string.Empty;

    /// <summary>
    /// Attribute names carry an underscore (kV_0), while the property names drop it.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute( "kV_0" )]
    public string kV0
    {
      get { return System.Convert.ToString( m_dkV_0 ); }
      set { m_dkV_0 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dkV_0 = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "kV_1" )]
    public string kV1
    {
      get { return System.Convert.ToString( m_dkV_1 ); }
      set { m_dkV_1 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dkV_1 = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "kV_2" )]
    public string kV2
    {
      get { return System.Convert.ToString( m_dkV_2 ); }
      set { m_dkV_2 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dkV_2 = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "BIL" )]
    public string BIL
    {
      get { return System.Convert.ToString( m_dBIL ); }
      set { m_dBIL = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dBIL = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "insul_type" )]
    public string InsulationType
    {
      get { return m_sInsulationType; }
      set { m_sInsulationType = value; }
    }
    private string m_sInsulationType = string.Empty;

    [System.Xml.Serialization.XmlAttribute( "class" )]
    public string Class
    {
      get { return m_sClass; }
      set { m_sClass = value; }
    }
    private string m_sClass = string.Empty;

    [System.Xml.Serialization.XmlAttribute( "Va_0" )]
    public string Va0
    {
      get { return System.Convert.ToString( m_dVa0 ); }
      set { m_dVa0 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dVa0 = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "oil_vol" )]
    public string OilVolume
    {
      get { return System.Convert.ToString( m_dOilVol ); }
      set { m_dOilVol = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dOilVol = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "vol_units" )]
    public string VolumeUnits
    {
      get { return m_sVolUnits; }
      set { m_sVolUnits = value; }
    }
    private string m_sVolUnits = string.Empty;

    [System.Xml.Serialization.XmlAttribute( "cat_or_style" )]
    public string Style
    {
      get { return m_sStyle; }
      set { m_sStyle = value; }
    }
    private string m_sStyle = string.Empty;

    [System.Xml.Serialization.XmlAttribute( "impedance" )]
    public string Impedence
    {
      get { return System.Convert.ToString( m_dImpedence ); }
      set { m_dImpedence = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dImpedence = double.MinValue;
  }

  /// <summary>
  /// Old miscellaneous-equipment nameplate. It has its own attribute set, including catalog fields,
  /// a description, a phase count, Va units and control wire diameter.
  /// </summary>
  public class OldMSNameplate
  {
    /// <summary>
    /// Fills a MiscellaneousNameplate. Besides the manufacturer and weight-unit lookups shared with
    /// the other forms, it converts the phase count and the Va units.
    /// </summary>
    public void ConvertObject( MiscellaneousNameplate oNew, string sExeFolder )
    {
      // This class keeps the manufacturer in m_sMfr rather than m_sMfg, but it goes through the
      // same ConvertMfr call.
      oNew.Mfr = OldNPHelpers.ConvertMfr( sExeFolder, m_sMfr );
      oNew.YearOfMfg = m_iYearOfMfg;
      oNew.ClassName = m_sClass;
      oNew.CatalogNum = m_sCatalogNum;
      oNew.CatalogStyle = m_sCatalogStyle;
      oNew.Description = m_sDescription;
      oNew.KV0 = m_dKV0;
      oNew.KV1 = m_dKV1;
      oNew.KV2 = m_dKV2;
      // The phase count is parsed as an int and then mapped by OldNPHelpers. An absent phases
      // attribute hands int.MinValue to that helper.
      oNew.Phases = OldNPHelpers.ConvertToNumPhases( m_iPhases );
      oNew.MfgLocation = m_sMfgLocation;
      oNew.BIL = m_dBIL;
      oNew.Weight = m_dWeight;
      oNew.WeightUnits = OldNPHelpers.ConvertToWeightUnits( m_sWeightUnits );
      oNew.Va0 = m_dVa0;
      // Va units start as text, like weight units, and are converted only here.
      oNew.VaUnits = OldNPHelpers.ConvertToVAUnits( m_sVaUnits );
      oNew.Amps = m_dAmps;
      // The control wire diameter stays a string end to end and is never parsed as a number.
      oNew.CtrlWireDiameter = m_sCtrlWireDia;
    }

    [System.Xml.Serialization.XmlAttribute( "mfr" )]
    public string Mfr
    {
      get { return m_sMfr; }
      set { m_sMfr = value; }
    }
    private string m_sMfr = string.Empty;

    [System.Xml.Serialization.XmlAttribute( "year_mfg" )]
    public string YearOfMfg
    {
      get { return System.Convert.ToString( m_iYearOfMfg ); }
      set { m_iYearOfMfg = obsaro_data.ConvertToInt( value ); }
    }
    private int m_iYearOfMfg = int.MinValue;

    /// <summary>
    /// The class attribute is exposed here as ClassName, while the CT and PT forms call the same
    /// attribute Class.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute( "class" )]
    public string ClassName
    {
      get { return m_sClass; }
      set { m_sClass = value; }
    }
    private string m_sClass = string.Empty;

    [System.Xml.Serialization.XmlAttribute( "catalog_num" )]
    public string CatalogNum
    {
      get { return m_sCatalogNum; }
      set { m_sCatalogNum = value; }
    }
    private string m_sCatalogNum = string.Empty;

    /// <summary>
    /// Held as plain text; unlike most size values in this file, it is not run through obsaro_data.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute( "ctrl_wire_dia" )]
    public string CtrlWireDiameter
    {
      get { return m_sCtrlWireDia; }
      set { m_sCtrlWireDia = value; }
    }
    private string m_sCtrlWireDia = string.Empty;

    [System.Xml.Serialization.XmlAttribute( "description" )]
    public string Description
    {
      get { return m_sDescription; }
      set { m_sDescription = value; }
    }
    private string m_sDescription = string.Empty;

    [System.Xml.Serialization.XmlAttribute( "kV_0" )]
    public string KV0
    {
      get { return System.Convert.ToString( m_dKV0 ); }
      set { m_dKV0 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dKV0 = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "kV_1" )]
    public string KV1
    {
      get { return System.Convert.ToString( m_dKV1 ); }
      set { m_dKV1 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dKV1 = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "kV_2" )]
    public string KV2
    {
      get { return System.Convert.ToString( m_dKV2 ); }
      set { m_dKV2 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dKV2 = double.MinValue;

    /// <summary>
    /// Parsed to an int so that ConvertObject can pass a number to ConvertToNumPhases.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute( "phases" )]
    public string Phases
    {
      get { return System.Convert.ToString( m_iPhases ); }
      set { m_iPhases = obsaro_data.ConvertToInt( value ); }
    }
    private int m_iPhases = int.MinValue;

    [System.Xml.Serialization.XmlAttribute( "mfr_location" )]
    public string MfgLocation
    {
      get { return m_sMfgLocation; }
      set { m_sMfgLocation = value; }
    }
    private string m_sMfgLocation = string.Empty;

    [System.Xml.Serialization.XmlAttribute( "BIL" )]
    public string BIL
    {
      get { return System.Convert.ToString( m_dBIL ); }
      set { m_dBIL = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dBIL = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "weight" )]
    public string Weight
    {
      get { return System.Convert.ToString( m_dWeight ); }
      set { m_dWeight = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dWeight = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "wt_units" )]
    public string WeightUnits
    {
      get { return m_sWeightUnits; }
      set { m_sWeightUnits = value; }
    }
    private string m_sWeightUnits = string.Empty;

    [System.Xml.Serialization.XmlAttribute( "amps" )]
    public string Amps
    {
      get { return System.Convert.ToString( m_dAmps ); }
      set { m_dAmps = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dAmps = double.MinValue;

    /// <summary>
    /// cat_or_style maps to CatalogStyle here, while the CT and PT forms map the same attribute to
    /// Style.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute( "cat_or_style" )]
    public string CatalogStyle
    {
      get { return m_sCatalogStyle; }
      set { m_sCatalogStyle = value; }
    }
    private string m_sCatalogStyle = string.Empty;

    [System.Xml.Serialization.XmlAttribute( "Va_0" )]
    public string Va0
    {
      get { return System.Convert.ToString( m_dVa0 ); }
      set { m_dVa0 = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dVa0 = double.MinValue;

    /// <summary>
    /// Raw Va units text; ConvertToVAUnits interprets it during conversion.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute( "Va_units" )]
    public string VaUnits
    {
      get { return m_sVaUnits; }
      set { m_sVaUnits = value; }
    }
    private string m_sVaUnits = string.Empty;

    [System.Xml.Serialization.XmlAttribute( "diagram_id" )]
    public string DiagramId
    {
      get { return System.Convert.ToString( m_iDiagramId ); }
      set { m_iDiagramId = obsaro_data.ConvertToInt( value ); }
    }
    private int m_iDiagramId = int.MinValue;
  }

  /// <summary>
  /// Old arrester nameplate, built on the Convertible&lt;ArresterNameplate&gt; base. Unlike the
  /// other classes in this file, its conversions return a new ArresterNameplate instead of filling
  /// one the caller passes in.
  /// </summary>
  public class OldArresterNameplate : Convertible<ArresterNameplate>
  {
    /// <summary>
    /// Builds the new nameplate in one object initializer from the fields read from the file. Only
    /// the manufacturer goes through a helper, using the executable folder; the other values,
    /// including the two kV doubles and their MinValue defaults, are assigned unchanged.
    /// </summary>
    public override ArresterNameplate ConvertObject( string sExeFolder )
    {
      return new ArresterNameplate()
      {
        SerialNumber = m_sSerialNumber,
        Mfr = OldNPHelpers.ConvertMfr( sExeFolder, m_sMfr ),
        OverallCatalog = m_sOverallCatalog,
        UnitCatalog = m_sUnitCatalog,
        Type = m_sType,
        RatedkV = m_dRatedkV,
        TestkV = m_dTestkV,
        MiscData = m_sMiscData,
        StackOrderObsolete = m_sStackOrder,
      };
    }

    /// <summary>
    /// Overload with no folder argument. It returns a blank ArresterNameplate and reads none of
    /// this object's fields, so the manufacturer is not mapped either.
    /// </summary>
    public override ArresterNameplate ConvertObject()
    {
      return new ArresterNameplate();
    }

    /// <summary>
    /// The serial number is kept as text and passed unchanged to SerialNumber.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute( "sa_serial_num" )]
    public string SerialNumber
    {
      get { return m_sSerialNumber; }
      set { m_sSerialNumber = value; }
    }
    private string m_sSerialNumber = string.Empty;

    [System.Xml.Serialization.XmlAttribute( "mfr" )]
    public string Mfr
    {
      get { return m_sMfr; }
      set { m_sMfr = value; }
    }
    private string m_sMfr = string.Empty;

    [System.Xml.Serialization.XmlAttribute( "ov_catalog" )]
    public string OverallCatalog
    {
      get { return m_sOverallCatalog; }
      set { m_sOverallCatalog = value; }
    }
    private string m_sOverallCatalog = string.Empty;

    [System.Xml.Serialization.XmlAttribute( "un_catalog" )]
    public string UnitCatalog
    {
      get { return m_sUnitCatalog; }
      set { m_sUnitCatalog = value; }
    }
    private string m_sUnitCatalog = string.Empty;

    [System.Xml.Serialization.XmlAttribute( "type" )]
    public string Type
    {
      get { return m_sType; }
      set { m_sType = value; }
    }
    private string m_sType = string.Empty;

    /// <summary>
    /// Rated and test kV values are parsed to doubles, and an absent attribute leaves
    /// double.MinValue for the conversion to copy.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute( "rated_kV" )]
    public string RatedkV
    {
      get { return System.Convert.ToString( m_dRatedkV ); }
      set { m_dRatedkV = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dRatedkV = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "test_kV" )]
    public string TestkV
    {
      get { return System.Convert.ToString( m_dTestkV ); }
      set { m_dTestkV = obsaro_data.ConvertToDouble( value ); }
    }
    private double m_dTestkV = double.MinValue;

    [System.Xml.Serialization.XmlAttribute( "misc_data" )]
    public string MiscData
    {
      get { return m_sMiscData; }
      set { m_sMiscData = value; }
    }
    private string m_sMiscData = string.Empty;

    /// <summary>
    /// The attribute is still stack_order in old files, and its text passes to the new model
    /// without parsing.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute( "stack_order" )]
    public string StackOrder
    {
      get { return m_sStackOrder; }
      set { m_sStackOrder = value; }
    }
    private string m_sStackOrder = string.Empty;
  }

}
