/*
 * Groups the phase capacitors, neutral capacitors and reactors of a capacitor bank into three
 * lists that serialize as XML set elements. The static methods take two instances and work list by
 * list, handing each pair of lists to the element types for checking and merging, and pass the
 * analysis and GUID fixup lists through to them.
 */
namespace Obsaro.SFRA6DataModel
{
  using System.Collections.Generic;
  using System.Xml.Serialization;

  public class CapBankCapacitor
  {
    /// <summary>
    /// Lists start empty rather than null, so when the XML holds no set element the static methods
    /// still get a list to pass on.
    /// </summary>
    private List<CapBankCapacitorFields> m_cPhaseCapacitor = new List<CapBankCapacitorFields>();
    private List<CapBankCapacitorFields> m_cNeutralCapacitor = new List<CapBankCapacitorFields>();
    private List<CapBankReactorFields> m_cReactor = new List<CapBankReactorFields>();

    #region Properties
    [XmlArray("phase-capacitor-set")]
    [XmlArrayItem("phase-capacitor")]
    public List<CapBankCapacitorFields> PhaseCapacitor
    {
      get { return this.m_cPhaseCapacitor; }
      set { this.m_cPhaseCapacitor = value; }
    }

    [XmlArray("neutral-capacitor-set")]
    [XmlArrayItem("neutral-capacitor")]
    public List<CapBankCapacitorFields> NeutralCapacitor
    {
      get { return this.m_cNeutralCapacitor; }
      set { this.m_cNeutralCapacitor = value; }
    }

    [XmlArray("reactor-set")]
    [XmlArrayItem("reactor")]
    public List<CapBankReactorFields> Reactor
    {
      get { return this.m_cReactor; }
      set { this.m_cReactor = value; }
    }
    #endregion

    public static bool MergeCriteriaCheck(CapBankCapacitor oCBCap1, CapBankCapacitor oCBCap2, List<string> cMergeAnalysis)
    {
      // Every list is checked even after one fails, so cMergeAnalysis collects all mismatches in
      // one pass.
      bool bRetVal = true;
      if (!CapBankCapacitorFields.MergeCriteriaCheck(oCBCap1.PhaseCapacitor, oCBCap2.PhaseCapacitor, cMergeAnalysis))
      {
        bRetVal = false;
      }
      if (!CapBankCapacitorFields.MergeCriteriaCheck(oCBCap1.NeutralCapacitor, oCBCap2.NeutralCapacitor, cMergeAnalysis))
      {
        bRetVal = false;
      }
      if (!CapBankReactorFields.MergeCriteriaCheck(oCBCap1.Reactor, oCBCap2.Reactor, cMergeAnalysis))
      {
        bRetVal = false;
      }
      return bRetVal;
    }

    public static void Merge(CapBankCapacitor oCBMaster, CapBankCapacitor oCBSlave, List<MergedGUIDs> cGuidFixup)
    {
      CapBankCapacitorFields.Merge(oCBMaster.PhaseCapacitor, oCBSlave.PhaseCapacitor, cGuidFixup);
      CapBankCapacitorFields.Merge(oCBMaster.NeutralCapacitor, oCBSlave.NeutralCapacitor, cGuidFixup);
      CapBankReactorFields.Merge(oCBMaster.Reactor, oCBSlave.Reactor, cGuidFixup);
    }
  }
}
