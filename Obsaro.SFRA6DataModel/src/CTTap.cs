/*
 * Holds one tap's cap, pf and tap values as XML attributes and merges two lists of taps position
 * by position. double.MinValue marks an unset number and equals the DefaultValue, so the
 * XmlSerializer leaves that attribute out.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
  public class CTTap
  {
    [XmlAttribute("cap")]
    [DefaultValue(double.MinValue)]
    public double Cap
    {
      get { return m_dCap; }
      set { m_dCap = value; }
    }

    [XmlAttribute("pf")]
    [DefaultValue(double.MinValue)]
    public double Pf
    {
      get { return m_dPf; }
      set { m_dPf = value; }
    }

    [XmlAttribute("tap")]
    public string Tap
    {
      get { return m_sTap; }
      set { m_sTap = value; }
    }

    /// <summary>
    /// Accepts any pair of lists: it always returns true and adds nothing to cMergeAnalysis.
    /// </summary>
    public static bool MergeCriteriaCheck(List<CTTap> cMaster, List<CTTap> cSlave, List<string> cMergeAnalysis)
    {
      return true;
    }

    /// <summary>
    /// Merges cSlave[i] into cMaster[i] in place through Nameplate.Merge. Null lists or a count
    /// mismatch leave cMaster unchanged.
    /// </summary>
    public static void Merge(List<CTTap> cMaster, List<CTTap> cSlave)
    {
      if (cSlave == null || cMaster == null ||
          cMaster.Count != cSlave.Count)
        return;

      for (int i = 0; i < cMaster.Count; i++)
      {
        CTTap oT1 = cMaster[i];
        CTTap oT2 = cSlave[i];

        oT1.Cap = Nameplate.Merge(oT1.Cap, oT2.Cap);
        oT1.Pf = Nameplate.Merge(oT1.Pf, oT2.Pf);
        oT1.Tap = Nameplate.Merge(oT1.Tap, oT2.Tap);
      }
    }

    #region Class Data

    private double m_dCap = double.MinValue;

    private double m_dPf = double.MinValue;

    private string m_sTap = string.Empty;

    #endregion
  }
}
