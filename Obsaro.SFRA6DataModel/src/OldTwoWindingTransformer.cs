using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
  public class OldTwoWindingTransformer : Convertible<TwoWindingTransformer>
  {
    #region Member Variables

    /// <summary>
    /// Every member starts as an empty object or list. Members whose elements are missing from the
    /// XML stay non-null, so ConvertObject can call into them directly.
    /// </summary>
    private OldAdminData m_oAdminData = new OldAdminData();
    private OldTestConditions m_oTestConditions = new OldTestConditions();
    private List<OldBushing> m_cBushingList = new List<OldBushing>();
    private List<OldArrester> m_cArresterList = new List<OldArrester>();
    private List<OldOverallTest> m_cOverallTest = new List<OldOverallTest>();
    private List<OldBushingTest> m_cBushingTest = new List<OldBushingTest>();
    private List<OldHotCollarTest> m_cHotCollarTest = new List<OldHotCollarTest>();
    private List<OldInsulatingFluidTest> m_cInsulatingFluidTest = new List<OldInsulatingFluidTest>();
    private List<OldInsulatingFluidOilQuality> m_cInsulatingFluidOilQuality = new List<OldInsulatingFluidOilQuality>();
    private OldWaterContent m_oWaterContent = new OldWaterContent();
    private List<OldDissolvedGas> m_cDissolvedGas = new List<OldDissolvedGas>();
    private OldManualData m_oMData = new OldManualData();
    private List<OldDiagnosticTest> m_cDiagnosticTest = new List<OldDiagnosticTest>();
    private OldXfAux m_oXfAux = new OldXfAux();
    private List<OldSurgeArresterTest> m_cSurgeArresterTest = new List<OldSurgeArresterTest>();
    private List<OldTapChangerNameplate> m_cTapChangerNameplate = new List<OldTapChangerNameplate>();
    private OldExcitingConnections m_oExcitingConnections = new OldExcitingConnections();
    private List<OldExcitingTest> m_cExcitingTest = new List<OldExcitingTest>();
    private OldObsaroRatioCapWindings m_oCapWindings = new OldObsaroRatioCapWindings();
    private OldObsaroRatioConnections m_oDRConnections = new OldObsaroRatioConnections();
    private List<OldObsaroRatioTest> m_cObsaroRatioTest = new List<OldObsaroRatioTest>();
    private OldTurnsRatioNameplate m_oTurnsRatioNameplate = new OldTurnsRatioNameplate();
    private OldTurnsRatioConnections m_oTurnsRatioConnections = new OldTurnsRatioConnections();
    private List<OldTurnsRatioTest> m_cTurnsRatioTest = new List<OldTurnsRatioTest>();
    private List<OldLR3PhaseEquiv> m_cLR3PhaseEquiv = new List<OldLR3PhaseEquiv>();
    /// <summary>
    /// The Hi and Lo per-phase rows share one legacy type and are read from two differently named
    /// elements.
    /// </summary>
    private List<OldLRPerPhase> m_oLRPerPhaseHi = new List<OldLRPerPhase>();
    private List<OldLRPerPhase> m_oLRPerPhaseLo = new List<OldLRPerPhase>();
    private List<OldLRSinglePhase> m_oLRSinglePhase = new List<OldLRSinglePhase>();

    #endregion Member Variables

    #region Properties

    [XmlElement("admin_data")]
    public OldAdminData AdminData
    {
      get { return m_oAdminData; }
      set { m_oAdminData = value; }
    }

    [XmlElement("test_conditions")]
    public OldTestConditions TestConditions
    {
      get { return m_oTestConditions; }
      set { m_oTestConditions = value; }
    }

    /// <summary>
    /// XmlArray with XmlArrayItem expects a wrapper element holding one child per bushing. The
    /// XmlElement lists below read repeated elements directly under the record instead.
    /// </summary>
    [XmlArray("bushings")]
    [XmlArrayItem("bushing")]
    public List<OldBushing> BushingList
    {
      get { return m_cBushingList; }
      set { m_cBushingList = value; }
    }

    [XmlArray("arresters")]
    [XmlArrayItem("arrester")]
    public List<OldArrester> ArresterList
    {
      get { return m_cArresterList; }
      set { m_cArresterList = value; }
    }

    [XmlElement("overall_test")]
    public List<OldOverallTest> OverallTest
    {
      get { return m_cOverallTest; }
      set { m_cOverallTest = value; }
    }

    [XmlElement("bushing_test")]
    public List<OldBushingTest> BushingTest
    {
      get { return m_cBushingTest; }
      set { m_cBushingTest = value; }
    }

    [XmlElement("hot_collar_test")]
    public List<OldHotCollarTest> HotCollarTest
    {
      get { return m_cHotCollarTest; }
      set { m_cHotCollarTest = value; }
    }

    [XmlElement("insul_fluid_test")]
    public List<OldInsulatingFluidTest> InsulatingFluidTest
    {
      get { return m_cInsulatingFluidTest; }
      set { m_cInsulatingFluidTest = value; }
    }

    [XmlElement("xf_oil_quality")]
    public List<OldInsulatingFluidOilQuality> InsulatingFluidOilQuality
    {
      get { return m_cInsulatingFluidOilQuality; }
      set { m_cInsulatingFluidOilQuality = value; }
    }

    [XmlElement("water_content")]
    public OldWaterContent WaterContent
    {
      get { return m_oWaterContent; }
      set { m_oWaterContent = value; }
    }

    [XmlElement("dissolved_gas")]
    public List<OldDissolvedGas> DissolvedGas
    {
      get { return m_cDissolvedGas; }
      set { m_cDissolvedGas = value; }
    }

    [XmlElement("mi_1x_test")]
    public OldManualData ManualData
    {
      get { return m_oMData; }
      set { m_oMData = value; }
    }

    [XmlElement("diagnostic_test")]
    public List<OldDiagnosticTest> DiagnosticTest
    {
      get { return m_cDiagnosticTest; }
      set { m_cDiagnosticTest = value; }
    }

    [XmlElement("xf_aux")]
    public OldXfAux XfAux
    {
      get { return m_oXfAux; }
      set { m_oXfAux = value; }
    }

    [XmlElement("sa_test")]
    public List<OldSurgeArresterTest> SurgeArresterTest
    {
      get { return m_cSurgeArresterTest; }
      set { m_cSurgeArresterTest = value; }
    }

    [XmlElement("tap_changer_np")]
    public List<OldTapChangerNameplate> TapChangerNameplate
    {
      get { return m_cTapChangerNameplate; }
      set { m_cTapChangerNameplate = value; }
    }

    [XmlElement("exc_conns")]
    public OldExcitingConnections ExcitingConnections
    {
      get { return m_oExcitingConnections; }
      set { m_oExcitingConnections = value; }
    }

    [XmlElement("exc_test")]
    public List<OldExcitingTest> ExcitingTest
    {
      get { return m_cExcitingTest; }
      set { m_cExcitingTest = value; }
    }

    [XmlElement("dr_hl_cap_wdg")]
    public OldObsaroRatioCapWindings DRCapWindings
    {
      get { return m_oCapWindings; }
      set { m_oCapWindings = value; }
    }

    [XmlElement("dr_hl_conns")]
    public OldObsaroRatioConnections DRConnections
    {
      get { return m_oDRConnections; }
      set { m_oDRConnections = value; }
    }

    [XmlElement("dr_hl_test")]
    public List<OldObsaroRatioTest> ObsaroRatioTest
    {
      get { return m_cObsaroRatioTest; }
      set { m_cObsaroRatioTest = value; }
    }

    [XmlElement("tr_hl_np")]
    public OldTurnsRatioNameplate TurnsRatioNameplate
    {
      get { return m_oTurnsRatioNameplate; }
      set { m_oTurnsRatioNameplate = value; }
    }

    [XmlElement("tr_hl_conns")]
    public OldTurnsRatioConnections TurnsRatioConnections
    {
      get { return m_oTurnsRatioConnections; }
      set { m_oTurnsRatioConnections = value; }
    }

    [XmlElement("tr_hl_test")]
    public List<OldTurnsRatioTest> TurnsRatioTest
    {
      get { return m_cTurnsRatioTest; }
      set { m_cTurnsRatioTest = value; }
    }

    [XmlElement("lr_hl_3phase_equiv")]
    public List<OldLR3PhaseEquiv> LR3PhaseEquiv
    {
      get { return m_cLR3PhaseEquiv; }
      set { m_cLR3PhaseEquiv = value; }
    }

    [XmlElement("lr_hl_per_phase_hi")]
    public List<OldLRPerPhase> LRPerPhaseHi
    {
      get { return m_oLRPerPhaseHi; }
      set { m_oLRPerPhaseHi = value; }
    }

    [XmlElement("lr_hl_per_phase_lo")]
    public List<OldLRPerPhase> LRPerPhaseLo
    {
      get { return m_oLRPerPhaseLo; }
      set { m_oLRPerPhaseLo = value; }
    }

    [XmlElement("lr_hl_single")]
    public List<OldLRSinglePhase> LRSinglePhase
    {
      get { return m_oLRSinglePhase; }
      set { m_oLRSinglePhase = value; }
    }
    #endregion Properties

    #region Construction and Destruction

    #endregion Construction and Destruction

    #region Conversion Methods

    /// <summary>
    /// OverallTests here is only the direct conversion of the legacy rows. PopulateOverallTest must
    /// still run to produce the new row layout, so the object is not returned before that.
    /// </summary>
    public override TwoWindingTransformer ConvertObject()
    {
      TwoWindingTransformer oNew = new TwoWindingTransformer
      {
        AdminData = AdminData.ConvertObject(),
        TestConditions = TestConditions.ConvertObject(),
        Bushings = this.ConvertList<OldBushing, Bushing>(m_cBushingList),
        Arresters = this.ConvertList<OldArrester, Arrester>(m_cArresterList),
        OverallTests = this.ConvertList<OldOverallTest, OverallTest>(m_cOverallTest),
        BushingTests = this.ConvertList<OldBushingTest, BushingTest>(m_cBushingTest),
        HotCollarTests = this.ConvertList<OldHotCollarTest, HotCollarTest>(m_cHotCollarTest),
        InsulatingFluidTests = this.ConvertList<OldInsulatingFluidTest, InsulatingFluidTest>(m_cInsulatingFluidTest),
        InsulatingFluidOilQuality = this.ConvertList<OldInsulatingFluidOilQuality, InsulatingFluidOilQuality>(m_cInsulatingFluidOilQuality),
        WaterContentTest = WaterContent.ConvertObject(),
        DissolvedGas = this.ConvertList<OldDissolvedGas, DissolvedGas>(m_cDissolvedGas),
        ManualTest = ManualData.ConvertObject(),
        GasSpaceTest = ManualData.ConvertGasSpace(),
        ObsoleteDiagnosticTests = this.ConvertList<OldDiagnosticTest, DiagnosticTest>(m_cDiagnosticTest),
        TransformerLayout = XfAux.ConvertObject(),
        SurgeArresterTests = this.ConvertList<OldSurgeArresterTest, SurgeArresterTest>(m_cSurgeArresterTest),
        ExcitingConnections = ExcitingConnections.ConvertObject(),
        ExcitingTests = this.ConvertList<OldExcitingTest, ExcitingTest>(m_cExcitingTest),
        DRCapWindings = DRCapWindings.ConvertObject(),
        DRConnections = DRConnections.ConvertObject(),
        ObsaroRatioTest = this.ConvertList<OldObsaroRatioTest, ObsaroRatioTest>(m_cObsaroRatioTest),
        TurnsRatioNameplate = this.TurnsRatioNameplate.ConvertObject(),
        TurnsRatioConnections = this.TurnsRatioConnections.ConvertObject(),
        TurnsRatioTests = this.ConvertList<OldTurnsRatioTest, TurnsRatioTest>(m_cTurnsRatioTest),
        LR3PhaseEquiv = this.ConvertList<OldLR3PhaseEquiv, LR3PhaseEquiv>(m_cLR3PhaseEquiv),
        LRPerPhaseHi = this.ConvertList<OldLRPerPhase, LRPerPhase>(m_oLRPerPhaseHi),
        LRPerPhaseLo = this.ConvertList<OldLRPerPhase, LRPerPhase>(m_oLRPerPhaseLo),
        LRSinglePhase = this.ConvertList<OldLRSinglePhase, LRSinglePhase>(m_oLRSinglePhase)
      };

      // Works on oNew.OverallTests in place, so it needs the list that ConvertList produced above.
      PopulateOverallTest(oNew);
      return oNew;
    }

    public override TwoWindingTransformer ConvertObject(string sExeFolder)
    {
      return new TwoWindingTransformer();
    }

    private void PopulateOverallTest(TwoWindingTransformer oNew)
    {
      // cNewTestList is the same list object as oNew.OverallTests. Every insert, remove and add
      // below changes the transformer directly, and ExtractRow never reassigns the reference it
      // receives.
      var cNewTestList = oNew.OverallTests;
      // Legacy records hold at most ten overall lines. A longer list is rejected before any row is
      // moved, which leaves the converted list untouched.
      if (cNewTestList.Count > 10)
      {
        throw new ApplicationException("The Overall Test list contained an unexpected number of records, "+cNewTestList.Count+".");
      }
      
      OverallTest oTop = ExtractRow(ref cNewTestList, 9);
      OverallTest oIr = ExtractRow(ref cNewTestList, 10);

      InsertMissingRows(cNewTestList);

      //Create new rows up to line 26.  They don't exist in old code
      int iStart = cNewTestList.Count + 1;
      const int ciEnd = 26;

      // When the list already holds 26 or more rows, iStart is past ciEnd and no rows are added.
      for (int iLineId = iStart; iLineId <= ciEnd; iLineId++)
      {
        OverallTest oOverall = new OverallTest
        {
          LineId = iLineId.ToString(),
        };
        cNewTestList.Add(oOverall);
      }

      //Set the LineId's for each test's measurement
      oTop.LineId = "27";
      cNewTestList.Add(oTop);

      oIr.LineId = "28";
      cNewTestList.Add(oIr);


      // Insulation is assigned by index, so TwoWindingTranformerInsulationDefs needs an entry for
      // every row: index 0 for the first row, and so on.
      for (int iOverallIndex = 0; iOverallIndex < cNewTestList.Count; iOverallIndex++)
      {
        cNewTestList[iOverallIndex].Insulation = TwoWindingTransformer.TwoWindingTranformerInsulationDefs[iOverallIndex];
      }
    }

    /// <summary>
    /// Returns the first row whose LineId parses to iLineId and removes it from the list. If no row
    /// matches, it returns a new OverallTest and leaves the list as it was. Convert.ToInt32 turns a
    /// null LineId into 0 and throws FormatException on non-numeric text.
    /// </summary>
    private OverallTest ExtractRow(ref List<OverallTest> cTestList, int iLineId)
    {
      foreach (OverallTest oTest in cTestList)
      {
        if (Convert.ToInt32(oTest.LineId) == iLineId)
        {
          OverallTest oExtract = oTest;
          // Removing inside the foreach works only because the method returns right after.
          // Continuing the loop would make the enumerator throw.
          cTestList.Remove(oTest);
          return oExtract;
        }
      }
      return new OverallTest();
    }

    /// <summary>
    /// Expects rows sorted by ascending LineId with no duplicates. Wherever the row at index i has
    /// a LineId above i + 1, an empty row numbered i + 1 is inserted before it.
    /// </summary>
    private void InsertMissingRows(List<OverallTest> cTestList)
    {
     for (int i = 0; i < cTestList.Count; i++)
      {
        // The shifted row is checked again at the next index, so a gap of several lines is filled
        // one row at a time. For LineIds 1 and 4: index 1 sees 4 and inserts 2, index 2 sees 4
        // again and inserts 3, and index 3 finds 4 in place.
        if (Convert.ToInt32(cTestList[i].LineId) - 1 > i)
        {
          OverallTest oMissing = new OverallTest
          {
            LineId = (i + 1).ToString(),    //LineId
          };
          // The loop re-reads Count on every pass, so the inserted rows extend the range it
          // covers.
          cTestList.Insert(i, oMissing);
        }
      }
    
    }
    #endregion Conversion Methods
  }
}
