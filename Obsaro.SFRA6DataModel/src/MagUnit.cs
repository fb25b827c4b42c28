/*
 * Stores one magnetic unit's volts and amps as XML attributes, with double.MinValue meaning unset
 * so the XmlSerializer omits the attribute. It also merges two equal-length lists of units
 * position by position.
 */
using System.Collections.Generic;
using System.ComponentModel;

using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
  public class MagUnit
  {
    public MagUnit(double dVolts, double dAmps)
    {
      m_dVolts = dVolts;
      m_dAmps = dAmps;
    }

    /// <summary>
    /// Parameterless constructor required by the XmlSerializer; both values stay at
    /// double.MinValue.
    /// </summary>
    public MagUnit()
    {
    }

    [XmlAttribute("volts")]
    [DefaultValue(double.MinValue)]
    public double Volts
    {
      get { return m_dVolts; }
      set { m_dVolts = value; }
    }

    [XmlAttribute("amps")]
    [DefaultValue(double.MinValue)]
    public double Amps
    {
      get { return m_dAmps; }
      set { m_dAmps = value; }
    }

    public static bool MergeCriteriaCheck(List<MagUnit> cMaster, List<MagUnit> cSlave, List<string> cMergeAnalysis)
    {
      return true;
    }

    /// <summary>
    /// Updates each cMaster entry in place from the matching cSlave entry. Null lists or lists of
    /// unequal length are left as they are.
    /// </summary>
    public static void Merge(List<MagUnit> cMaster, List<MagUnit> cSlave)
    {
      if (cSlave == null || cMaster == null ||
          cMaster.Count != cSlave.Count)
        return;

      for (int i = 0; i < cMaster.Count; i++)
      {
        MagUnit oT1 = cMaster[i];
        MagUnit oT2 = cSlave[i];

        oT1.Amps = Nameplate.Merge(oT1.Amps, oT2.Amps);
        oT1.Volts = Nameplate.Merge(oT1.Volts, oT2.Volts);
      }
    }

    #region Class Data
    private double m_dVolts = double.MinValue;
    private double m_dAmps = double.MinValue;
    #endregion
  }
}
