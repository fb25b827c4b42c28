/*
 * Reads a legacy three-phase LR equivalent record from XML: line id, tap positions, six impedance
 * and reactance figures, and three OldLREqTest child elements, one per phase slot. ConvertObject
 * writes these values into the LRIdFields, LRImpFields and LRReaFields groups of a new
 * LR3PhaseEquiv. It then converts each child and stamps phase A, B or C on the result according to
 * the slot it came from. Numeric attributes parse into double fields that start at Double.MinValue
 * and are copied without checks.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
  /*Value codes
  * -1.79769e+308 = NaN
  * -1.79769e+307 =Inf
  * -1.79769e+306 = -Inf
  * -1.79769e+305 = 0x1 1111 1111 1111 (13-bit) = Inf or NaN
 */

  public class OldLR3PhaseEquiv:Convertible<LR3PhaseEquiv>
  {
    /// <summary>
    /// Values are written straight into the field groups of the new object, so this depends on
    /// LR3PhaseEquiv creating those groups when it is constructed.
    /// </summary>
    public override LR3PhaseEquiv ConvertObject()
    {
      LR3PhaseEquiv oReturn = new LR3PhaseEquiv();

      oReturn.LRIdFields.LineId = m_sLineId;
      // The legacy DETC and LTC text goes only to the V5 position fields. Unlike OldExcitingTest,
      // the numeric positions are not set here.
      oReturn.LRIdFields.V5DETCPosition = m_sDETC;
      oReturn.LRIdFields.V5LTCPosition = m_sLTC;
      oReturn.LRImpFields.BmpImpedance = m_dBmpImpedance;
      oReturn.LRImpFields.PercentImpedance = m_dPercentImpedance;
      oReturn.LRImpFields.DeltaBmpImpedance = m_dDeltaBmpImp;
      oReturn.LRReaFields.BmpReactance = m_dBmpReactance;
      oReturn.LRReaFields.PercentReactance = m_dPercentReactance;
      oReturn.LRReaFields.DeltaBmpReactance = m_dDeltaBmpRea;

      // Each child is converted into a new object and assigned first. The phase is stamped on that
      // object afterwards, so a designation set before this assignment would be replaced.
      oReturn.LREqTestA = LREqTestA.ConvertObject();
      oReturn.LREqTestB = LREqTestB.ConvertObject();
      oReturn.LREqTestC = LREqTestC.ConvertObject();

      // The phase comes from which element slot held the child, not from data inside it, so
      // lr_eq_test_b always becomes PhaseB.
      oReturn.LREqTestA.LRResultsFields.PhaseDesignations = EPhaseDesignations.PhaseA;
      oReturn.LREqTestB.LRResultsFields.PhaseDesignations = EPhaseDesignations.PhaseB;
      oReturn.LREqTestC.LRResultsFields.PhaseDesignations = EPhaseDesignations.PhaseC;

      return oReturn;
    }
    public override LR3PhaseEquiv ConvertObject(string sExeFolder)
    {
      return new LR3PhaseEquiv();
    }
    #region Properties

    [XmlAttribute("line_id")]
    public string LineId
    {
      get { return m_sLineId; }
      set { m_sLineId = value; }
    }

    [XmlAttribute("detc")]
    public string DETC
    {
      get { return m_sDETC; }
      set { m_sDETC = value; }
    }

    [XmlAttribute("ltc")]
    public string LTC
    {
      get { return m_sLTC; }
      set { m_sLTC = value; }
    }


    [XmlAttribute("bmp_impedance")]
    public string BmpImpedance
    {
      get { return Convert.ToString(m_dBmpImpedance); }
      set { m_dBmpImpedance = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("percent_impedance")]
    public string PercentImpedance
    {
      get { return Convert.ToString(m_dPercentImpedance); }
      set { m_dPercentImpedance = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("delta_bmp_impedance")]
    public string DeltaBmpImpedance
    {
      get { return Convert.ToString(m_dDeltaBmpImp); }
      set { m_dDeltaBmpImp = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("bmp_reactance")]
    public string BmpReactance
    {
      get { return Convert.ToString(m_dBmpReactance); }
      set { m_dBmpReactance = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("percent_reactance")]
    public string PercentReactance
    {
      get { return Convert.ToString(m_dPercentReactance); }
      set { m_dPercentReactance = obsaro_data.ConvertToDouble(value); }
    }

    [XmlAttribute("delta_bmp_reactance")]
    public string DeltaBmpReactance
    {
      get { return Convert.ToString(m_dDeltaBmpRea); }
      set { m_dDeltaBmpRea = obsaro_data.ConvertToDouble(value); }
    }

    /// <summary>
    /// The three phase elements bind by name (lr_eq_test_a, _b and _c), each to its own property.
    /// </summary>
    [XmlElement("lr_eq_test_a")]
    public OldLREqTest LREqTestA
    {
      get { return m_oLREqTestA; }
      set { m_oLREqTestA = value; }
    }

    [XmlElement("lr_eq_test_b")]
    public OldLREqTest LREqTestB
    {
      get { return m_oLREqTestB; }
      set { m_oLREqTestB = value; }
    }

    [XmlElement("lr_eq_test_c")]
    public OldLREqTest LREqTestC
    {
      get { return m_oLREqTestC; }
      set { m_oLREqTestC = value; }
    }

    #endregion Properties

    #region Variables

    private string m_sLineId = string.Empty;
    private string m_sDETC = string.Empty;
    private string m_sLTC = string.Empty;
    /// <summary>
    /// Double.MinValue marks an impedance or reactance attribute that was never read, and it is
    /// copied unchanged into the field groups.
    /// </summary>
    private double m_dBmpImpedance = Double.MinValue;
    private double m_dPercentImpedance = Double.MinValue;
    private double m_dDeltaBmpImp = Double.MinValue;
    private double m_dBmpReactance = Double.MinValue;
    private double m_dPercentReactance = Double.MinValue;
    private double m_dDeltaBmpRea = Double.MinValue;
    /// <summary>
    /// Each phase child is created up front, so ConvertObject can convert it even when its element
    /// was absent from the XML.
    /// </summary>
    private OldLREqTest m_oLREqTestA = new OldLREqTest();
    private OldLREqTest m_oLREqTestB = new OldLREqTest();
    private OldLREqTest m_oLREqTestC = new OldLREqTest();

    #endregion Variables
  }
}
