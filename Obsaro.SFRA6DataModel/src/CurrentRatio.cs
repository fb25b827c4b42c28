/*
 * Holds up to fifteen current ratios of one entry as XML attributes cr-1 to cr-15. CRatio gives
 * zero-based access to them, and Merge combines two equal-length lists of entries. Each setter
 * sends its value through ConvertNoValue, so zero is stored as double.MinValue. That value marks
 * "no value" and also matches the DefaultValue, which keeps the attribute out of the XML. Because
 * the XmlSerializer and Merge both assign through these setters, a zero read from a file or
 * produced by a merge ends up as no value too.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
  public class CurrentRatio
  {
    public const int NUM_CT_RATIOS = 16;

    [XmlAttribute("cr-1")]
    [DefaultValue(double.MinValue)]
    public double CR1
    {
      get { return m_dCR1; }
      // Routes through ConvertNoValue like every CR setter, so setting CR1 = 0 reads back as
      // double.MinValue.
      set { m_dCR1 = ConvertNoValue(value); }
    }

    [XmlAttribute("cr-2")]
    [DefaultValue(double.MinValue)]
    public double CR2
    {
      get { return m_dCR2; }
      set { m_dCR2 = ConvertNoValue(value); }
    }

    [XmlAttribute("cr-3")]
    [DefaultValue(double.MinValue)]
    public double CR3
    {
      get { return m_dCR3; }
      set { m_dCR3 = ConvertNoValue(value); }
    }

    [XmlAttribute("cr-4")]
    [DefaultValue(double.MinValue)]
    public double CR4
    {
      get { return m_dCR4; }
      set { m_dCR4 = ConvertNoValue(value); }
    }

    [XmlAttribute("cr-5")]
    [DefaultValue(double.MinValue)]
    public double CR5
    {
      get { return m_dCR5; }
      set { m_dCR5 = ConvertNoValue(value); }
    }

    [XmlAttribute("cr-6")]
    [DefaultValue(double.MinValue)]
    public double CR6
    {
      get { return m_dCR6; }
      set { m_dCR6 = ConvertNoValue(value); }
    }

    [XmlAttribute("cr-7")]
    [DefaultValue(double.MinValue)]
    public double CR7
    {
      get { return m_dCR7; }
      set { m_dCR7 = ConvertNoValue(value); }
    }

    [XmlAttribute("cr-8")]
    [DefaultValue(double.MinValue)]
    public double CR8
    {
      get { return m_dCR8; }
      set { m_dCR8 = ConvertNoValue(value); }
    }

    [XmlAttribute("cr-9")]
    [DefaultValue(double.MinValue)]
    public double CR9
    {
      get { return m_dCR9; }
      set { m_dCR9 = ConvertNoValue(value); }
    }

    [XmlAttribute("cr-10")]
    [DefaultValue(double.MinValue)]
    public double CR10
    {
      get { return m_dCR10; }
      set { m_dCR10 = ConvertNoValue(value); }
    }

    [XmlAttribute("cr-11")]
    [DefaultValue(double.MinValue)]
    public double CR11
    {
      get { return m_dCR11; }
      set { m_dCR11 = ConvertNoValue(value); }
    }

    [XmlAttribute("cr-12")]
    [DefaultValue(double.MinValue)]
    public double CR12
    {
      get { return m_dCR12; }
      set { m_dCR12 = ConvertNoValue(value); }
    }

    [XmlAttribute("cr-13")]
    [DefaultValue(double.MinValue)]
    public double CR13
    {
      get { return m_dCR13; }
      set { m_dCR13 = ConvertNoValue(value); }
    }

    [XmlAttribute("cr-14")]
    [DefaultValue(double.MinValue)]
    public double CR14
    {
      get { return m_dCR14; }
      set { m_dCR14 = ConvertNoValue(value); }
    }

    [XmlAttribute("cr-15")]
    [DefaultValue(double.MinValue)]
    public double CR15
    {
      get { return m_dCR15; }
      set { m_dCR15 = ConvertNoValue(value); }
    }

    /// <summary>
    /// Turns exactly 0 into double.MinValue and passes every other value through unchanged. For
    /// example, 0 gives double.MinValue, while 0.5 and -3 stay as they are. Since -0.0 == 0 in C#,
    /// a negative zero is converted as well.
    /// </summary>
    private double ConvertNoValue(double dValue)
    {
      if (dValue == 0)
        return double.MinValue;
      return dValue;
    }

    /// <summary>
    /// Returns the ratio at a zero-based position: 0 gives CR1 and 14 gives CR15. Any index outside
    /// 0 to 14 falls through the switch and returns double.MinValue, the same as an unset ratio, so
    /// callers cannot tell the two cases apart.
    /// </summary>
    public double CRatio(int iIndex)
    {
      double dRatio = double.MinValue;
      switch (iIndex)
      {
        case 0:
          dRatio = CR1;
          break;
        case 1:
          dRatio = CR2;
          break;
        case 2:
          dRatio = CR3;
          break;
        case 3:
          dRatio = CR4;
          break;
        case 4:
          dRatio = CR5;
          break;
        case 5:
          dRatio = CR6;
          break;
        case 6:
          dRatio = CR7;
          break;
        case 7:
          dRatio = CR8;
          break;
        case 8:
          dRatio = CR9;
          break;
        case 9:
          dRatio = CR10;
          break;
        case 10:
          dRatio = CR11;
          break;
        case 11:
          dRatio = CR12;
          break;
        case 12:
          dRatio = CR13;
          break;
        case 13:
          dRatio = CR14;
          break;
        case 14:
          dRatio = CR15;
          break;
      }
      return dRatio;
    }

    /// <summary>
    /// Accepts any pair of lists: it always returns true and adds nothing to cMergeAnalysis.
    /// </summary>
    public static bool MergeCriteriaCheck(List<CurrentRatio> cMaster, List<CurrentRatio> cSlave, List<string> cMergeAnalysis)
    {
      return true;
    }

    /// <summary>
    /// Updates the master list in place. For each position i, every CR value of cMaster[i] is
    /// replaced by Nameplate.Merge of itself and the matching value of cSlave[i]. Null lists or
    /// lists of different lengths leave the master untouched, and the slave is only read.
    /// </summary>
    public static void Merge(List<CurrentRatio> cMaster, List<CurrentRatio> cSlave)
    {
      if (cSlave == null || cMaster == null ||
          cMaster.Count != cSlave.Count)
        return;

      for (int i = 0; i < cMaster.Count; i++)
      {
        CurrentRatio oT1 = cMaster[i];
        CurrentRatio oT2 = cSlave[i];

        // Results go through the setters, so a merged 0 is stored as double.MinValue.
        oT1.CR1 = Nameplate.Merge(oT1.CR1, oT2.CR1);
        oT1.CR2 = Nameplate.Merge(oT1.CR2, oT2.CR2);
        oT1.CR3 = Nameplate.Merge(oT1.CR3, oT2.CR3);
        oT1.CR4 = Nameplate.Merge(oT1.CR4, oT2.CR4);
        oT1.CR5 = Nameplate.Merge(oT1.CR5, oT2.CR5);
        oT1.CR6 = Nameplate.Merge(oT1.CR6, oT2.CR6);
        oT1.CR7 = Nameplate.Merge(oT1.CR7, oT2.CR7);
        oT1.CR8 = Nameplate.Merge(oT1.CR8, oT2.CR8);
        oT1.CR9 = Nameplate.Merge(oT1.CR9, oT2.CR9);
        oT1.CR10 = Nameplate.Merge(oT1.CR10, oT2.CR10);
        oT1.CR11 = Nameplate.Merge(oT1.CR11, oT2.CR11);
        oT1.CR12 = Nameplate.Merge(oT1.CR12, oT2.CR12);
        oT1.CR13 = Nameplate.Merge(oT1.CR13, oT2.CR13);
        oT1.CR14 = Nameplate.Merge(oT1.CR14, oT2.CR14);
        oT1.CR15 = Nameplate.Merge(oT1.CR15, oT2.CR15);
      }
    }

    #region Class Data

    /// <summary>
    /// Every ratio starts unset at double.MinValue, matching the DefaultValue on its property.
    /// </summary>
    private double m_dCR1 = double.MinValue;

    private double m_dCR2 = double.MinValue;

    private double m_dCR3 = double.MinValue;

    private double m_dCR4 = double.MinValue;

    private double m_dCR5 = double.MinValue;

    private double m_dCR6 = double.MinValue;

    private double m_dCR7 = double.MinValue;

    private double m_dCR8 = double.MinValue;

    private double m_dCR9 = double.MinValue;

    private double m_dCR10 = double.MinValue;

    private double m_dCR11 = double.MinValue;

    private double m_dCR12 = double.MinValue;

    private double m_dCR13 = double.MinValue;

    private double m_dCR14 = double.MinValue;

    private double m_dCR15 = double.MinValue;

    #endregion
  }
}
