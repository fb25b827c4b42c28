/*
 * Holds a reactor test record read from legacy XML by XmlSerializer and converts it into the
 * current Reactor model. Each property maps one XML element to a legacy object or list.
 * ConvertObject turns each of them into its new counterpart in one object initializer, mostly
 * through ConvertList. The overall test rows are left out of that initializer. They reach a
 * Reactor only when ConvertOverallTest is called on it with an EReactorConfig: the Reactor first
 * builds its own row list, and the legacy values are then copied into those rows.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;

namespace Obsaro.SFRA6DataModel
{
  public class OldReactor : Convertible<Reactor>
  {
    #region Member Variables

    /// <summary>
    /// Every member starts as an empty object or list. When the XML has no element for a member, it
    /// stays non-null, so ConvertObject can call into it without checks.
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
    private List<OldSurgeArresterTest> m_cSurgeArresterTest = new List<OldSurgeArresterTest>();
    private OldExcitingConnections m_oExcitingConnections = new OldExcitingConnections();
    private List<OldExcitingTest> m_cExcitingTest = new List<OldExcitingTest>();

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
    /// XmlArray with XmlArrayItem reads one wrapper element that holds repeated child elements. The
    /// plain XmlElement lists below instead collect repeated elements that sit directly under the
    /// record.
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

    /// <summary>
    /// ConvertObject does not read this list; its rows are copied only by ConvertOverallTest.
    /// </summary>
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

    /// <summary>
    /// ConvertObject derives both ManualTest and GasSpaceTest from this one object.
    /// </summary>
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

    [XmlElement("sa_test")]
    public List<OldSurgeArresterTest> SurgeArresterTest
    {
      get { return m_cSurgeArresterTest; }
      set { m_cSurgeArresterTest = value; }
    }

    [XmlElement("exc_conns")]
    public OldExcitingConnections ExcitingConnections
    {
      get { return m_oExcitingConnections; }
      set { m_oExcitingConnections = value; }
    }

    [XmlElement("exc_16_test")]
    public List<OldExcitingTest> ExcitingTest
    {
      get { return m_cExcitingTest; }
      set { m_cExcitingTest = value; }
    }
    #endregion Properties

    #region Construction and Destruction

    #endregion Construction and Destruction

    #region Conversion Methods

    /// <summary>
    /// Builds the Reactor in one pass from every member except the overall tests, which only
    /// ConvertOverallTest handles.
    /// </summary>
    public override Reactor ConvertObject()
    {
      return new Reactor
      {
        AdminData = AdminData.ConvertObject(),
        TestConditions = TestConditions.ConvertObject(),
        Bushings = this.ConvertList<OldBushing, Bushing>(m_cBushingList),
        Arresters = this.ConvertList<OldArrester, Arrester>(m_cArresterList),
        BushingTests = this.ConvertList<OldBushingTest, BushingTest>(m_cBushingTest),
        HotCollarTests = this.ConvertList<OldHotCollarTest, HotCollarTest>(m_cHotCollarTest),
        InsulatingFluidTests = this.ConvertList<OldInsulatingFluidTest, InsulatingFluidTest>(m_cInsulatingFluidTest),
        InsulatingFluidOilQuality = this.ConvertList<OldInsulatingFluidOilQuality, InsulatingFluidOilQuality>(m_cInsulatingFluidOilQuality),
        WaterContentTest = WaterContent.ConvertObject(),
        DissolvedGas = this.ConvertList<OldDissolvedGas, DissolvedGas>(m_cDissolvedGas),
        ManualTest = ManualData.ConvertObject(),
        GasSpaceTest = ManualData.ConvertGasSpace(),
        ObsoleteDiagnosticTests = this.ConvertList<OldDiagnosticTest, DiagnosticTest>(m_cDiagnosticTest),
        SurgeArresterTests = this.ConvertList<OldSurgeArresterTest, SurgeArresterTest>(m_cSurgeArresterTest),
        ExcitingConnections = ExcitingConnections.ConvertObject(),
        ExcitingTests = this.ConvertList<OldExcitingTest, ExcitingTest>(m_cExcitingTest),
      };
    }

    public override Reactor ConvertObject(string sExeFolder)
    {
      return new Reactor();
    }

    public void ConvertOverallTest(Reactor oNew, EReactorConfig oConfig)
    {
      // The new list is built first from the configuration. Old rows then overwrite the values of
      // those rows by position instead of being added, so the row count and order come from the
      // configuration.
      oNew.BuildOverallTestList(oConfig);

      int i = 0;
      // Old row n fills new row n. If there are fewer old rows, the remaining new rows keep
      // whatever BuildOverallTestList gave them.
      foreach (OldOverallTest oOldOverall in m_cOverallTest)
      {
        OverallTest oNewOverall = oNew.OverallTests[i];
        oNewOverall.TestkV = obsaro_data.ConvertToDouble(oOldOverall.TestkV);
        oNewOverall.mA = obsaro_data.ConvertToDouble(oOldOverall.mA);
        oNewOverall.Watts = obsaro_data.ConvertToDouble(oOldOverall.Watts);
        oNewOverall.Pfm = obsaro_data.ConvertToDouble(oOldOverall.Pfm);
        oNewOverall.Pfc = obsaro_data.ConvertToDouble(oOldOverall.Pfc);
        oNewOverall.MeasuredCapacitance = obsaro_data.ConvertToDouble(oOldOverall.MeasuredCapacitance);
        oNewOverall.CorrectionFactor = obsaro_data.ConvertToDouble(oOldOverall.CorrectionFactor);
        // Both legacy ratings go through the same converter. The automatic one becomes the expert
        // system rating and the manual one becomes the tester rating.
        oNewOverall.ExpertSystemRating = ConversionUtil.ConvertLegacyRating(oOldOverall.IRAuto);
        oNewOverall.TesterRating = ConversionUtil.ConvertLegacyRating(oOldOverall.IRMan);
        oNewOverall.Note = oOldOverall.Note;

        oNewOverall.IwcData = oOldOverall.IwcData.ConvertObject();

        i++;
        // Stops once the last new row is filled, so old rows beyond the configured count are
        // dropped. For example, 12 old rows going into a 10-row list copy rows 1 to 10 and ignore
        // rows 11 and 12.
        if (i == oNew.OverallTests.Count)
        {
          return;
        }
      }
    }

    #endregion Conversion Methods
  }
}
