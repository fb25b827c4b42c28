/*
 * Holds fifteen terminal strings as XML attributes crt-1 to crt-15. GetCRTerminal and
 * SetCRTerminal give zero-based access to them, and Merge combines two instances field by field.
 * Unset terminals hold string.Empty, which matches the DefaultValue, so the XmlSerializer omits
 * those attributes. Unlike CurrentRatio, this class merges single instances rather than lists and
 * stores values exactly as given, with no conversion in the setters.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
  public class CurrentRatioTerminal
  {
    public const int NUM_CT_TERMINALS = 16;

    /// <summary>
    /// An empty value equals the DefaultValue, so crt-1 is left out of the XML. The other CRT
    /// properties work the same way.
    /// </summary>
    [XmlAttribute("crt-1")]
    [DefaultValue("")]
    public string CRT1
    {
      get { return m_sCRT1; }
      set { m_sCRT1 = value; }
    }

    [XmlAttribute("crt-2")]
    [DefaultValue("")]
    public string CRT2
    {
      get { return m_sCRT2; }
      set { m_sCRT2 = value; }
    }

    [XmlAttribute("crt-3")]
    [DefaultValue("")]
    public string CRT3
    {
      get { return m_sCRT3; }
      set { m_sCRT3 = value; }
    }

    [XmlAttribute("crt-4")]
    [DefaultValue("")]
    public string CRT4
    {
      get { return m_sCRT4; }
      set { m_sCRT4 = value; }
    }

    [XmlAttribute("crt-5")]
    [DefaultValue("")]
    public string CRT5
    {
      get { return m_sCRT5; }
      set { m_sCRT5 = value; }
    }

    [XmlAttribute("crt-6")]
    [DefaultValue("")]
    public string CRT6
    {
      get { return m_sCRT6; }
      set { m_sCRT6 = value; }
    }

    [XmlAttribute("crt-7")]
    [DefaultValue("")]
    public string CRT7
    {
      get { return m_sCRT7; }
      set { m_sCRT7 = value; }
    }

    [XmlAttribute("crt-8")]
    [DefaultValue("")]
    public string CRT8
    {
      get { return m_sCRT8; }
      set { m_sCRT8 = value; }
    }

    [XmlAttribute("crt-9")]
    [DefaultValue("")]
    public string CRT9
    {
      get { return m_sCRT9; }
      set { m_sCRT9 = value; }
    }

    [XmlAttribute("crt-10")]
    [DefaultValue("")]
    public string CRT10
    {
      get { return m_sCRT10; }
      set { m_sCRT10 = value; }
    }

    [XmlAttribute("crt-11")]
    [DefaultValue("")]
    public string CRT11
    {
      get { return m_sCRT11; }
      set { m_sCRT11 = value; }
    }

    [XmlAttribute("crt-12")]
    [DefaultValue("")]
    public string CRT12
    {
      get { return m_sCRT12; }
      set { m_sCRT12 = value; }
    }

    [XmlAttribute("crt-13")]
    [DefaultValue("")]
    public string CRT13
    {
      get { return m_sCRT13; }
      set { m_sCRT13 = value; }
    }

    [XmlAttribute("crt-14")]
    [DefaultValue("")]
    public string CRT14
    {
      get { return m_sCRT14; }
      set { m_sCRT14 = value; }
    }

    [XmlAttribute("crt-15")]
    [DefaultValue("")]
    public string CRT15
    {
      get { return m_sCRT15; }
      set { m_sCRT15 = value; }
    }

    /// <summary>
    /// Reads the terminal at a zero-based position: 0 gives CRT1 and 14 gives CRT15. Any other
    /// index returns string.Empty, which looks the same as an unset terminal.
    /// </summary>
    public string GetCRTerminal(int iIndex)
    {
      string sRtn = string.Empty;
      switch (iIndex)
      {
        case 0:
          sRtn = CRT1;
          break;
        case 1:
          sRtn = CRT2;
          break;
        case 2:
          sRtn = CRT3;
          break;
        case 3:
          sRtn = CRT4;
          break;
        case 4:
          sRtn = CRT5;
          break;
        case 5:
          sRtn = CRT6;
          break;
        case 6:
          sRtn = CRT7;
          break;
        case 7:
          sRtn = CRT8;
          break;
        case 8:
          sRtn = CRT9;
          break;
        case 9:
          sRtn = CRT10;
          break;
        case 10:
          sRtn = CRT11;
          break;
        case 11:
          sRtn = CRT12;
          break;
        case 12:
          sRtn = CRT13;
          break;
        case 13:
          sRtn = CRT14;
          break;
        case 14:
          sRtn = CRT15;
          break;
      }
      return sRtn;
    }

    /// <summary>
    /// Writes the terminal at a zero-based position, mirroring GetCRTerminal; for example,
    /// SetCRTerminal(4, value) sets CRT5. An index outside 0 to 14 matches no case and is silently
    /// ignored. The value is stored as given, null included.
    /// </summary>
    public void SetCRTerminal(int iIndex, string sValue)
    {
      switch (iIndex)
      {
        case 0:
          CRT1 = sValue;
          break;
        case 1:
          CRT2 = sValue;
          break;
        case 2:
          CRT3 = sValue;
          break;
        case 3:
          CRT4 = sValue;
          break;
        case 4:
          CRT5 = sValue;
          break;
        case 5:
          CRT6 = sValue;
          break;
        case 6:
          CRT7 = sValue;
          break;
        case 7:
          CRT8 = sValue;
          break;
        case 8:
          CRT9 = sValue;
          break;
        case 9:
          CRT10 = sValue;
          break;
        case 10:
          CRT11 = sValue;
          break;
        case 11:
          CRT12 = sValue;
          break;
        case 12:
          CRT13 = sValue;
          break;
        case 13:
          CRT14 = sValue;
          break;
        case 14:
          CRT15 = sValue;
          break;

      }
    }

    /// <summary>
    /// Accepts any pair: it always returns true and adds nothing to cMergeAnalysis.
    /// </summary>
    public static bool MergeCriteriaCheck(CurrentRatioTerminal cMaster, CurrentRatioTerminal Slave, List<string> cMergeAnalysis)
    {
      return true;
    }

    /// <summary>
    /// Replaces each of the fifteen terminals of oMaster with Nameplate.Merge of its own value and
    /// oSlave's value; oSlave is only read. Unlike the list-based merges there is no null check, so
    /// both arguments must be non-null or the first line throws NullReferenceException.
    /// </summary>
    public static void Merge(CurrentRatioTerminal oMaster, CurrentRatioTerminal oSlave)
    {
      // Results are assigned through the plain setters, so whatever Nameplate.Merge returns is
      // kept as is.
      oMaster.CRT1 = Nameplate.Merge(oMaster.CRT1, oSlave.CRT1);
      oMaster.CRT2 = Nameplate.Merge(oMaster.CRT2, oSlave.CRT2);
      oMaster.CRT3 = Nameplate.Merge(oMaster.CRT3, oSlave.CRT3);
      oMaster.CRT4 = Nameplate.Merge(oMaster.CRT4, oSlave.CRT4);
      oMaster.CRT5 = Nameplate.Merge(oMaster.CRT5, oSlave.CRT5);
      oMaster.CRT6 = Nameplate.Merge(oMaster.CRT6, oSlave.CRT6);
      oMaster.CRT7 = Nameplate.Merge(oMaster.CRT7, oSlave.CRT7);
      oMaster.CRT8 = Nameplate.Merge(oMaster.CRT8, oSlave.CRT8);
      oMaster.CRT9 = Nameplate.Merge(oMaster.CRT9, oSlave.CRT9);
      oMaster.CRT10 = Nameplate.Merge(oMaster.CRT10, oSlave.CRT10);
      oMaster.CRT11 = Nameplate.Merge(oMaster.CRT11, oSlave.CRT11);
      oMaster.CRT12 = Nameplate.Merge(oMaster.CRT12, oSlave.CRT12);
      oMaster.CRT13 = Nameplate.Merge(oMaster.CRT13, oSlave.CRT13);
      oMaster.CRT14 = Nameplate.Merge(oMaster.CRT14, oSlave.CRT14);
      oMaster.CRT15 = Nameplate.Merge(oMaster.CRT15, oSlave.CRT15);
    }

    #region Class Data

    /// <summary>
    /// All terminals start as string.Empty rather than null, matching the DefaultValue on each
    /// property.
    /// </summary>
    private string m_sCRT1 = string.Empty;

    private string m_sCRT2 = string.Empty;

    private string m_sCRT3 = string.Empty;

    private string m_sCRT4 = string.Empty;

    private string m_sCRT5 = string.Empty;

    private string m_sCRT6 = string.Empty;

    private string m_sCRT7 = string.Empty;

    private string m_sCRT8 = string.Empty;

    private string m_sCRT9 = string.Empty;

    private string m_sCRT10 = string.Empty;

    private string m_sCRT11 = string.Empty;

    private string m_sCRT12 = string.Empty;

    private string m_sCRT13 = string.Empty;

    private string m_sCRT14 = string.Empty;

    private string m_sCRT15 = string.Empty;

    #endregion
  }
}
