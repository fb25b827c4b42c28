/*
 * Models a cable-and-termination apparatus for serialization and test setup. The constructor
 * creates empty bushing, hot-collar, oil-quality and manual-test holders, then loads circuit
 * tables for three high-voltage modes from CircuitFactory. Copy builds a fresh instance and
 * replaces its lists with copies of this one's. InitializeTestLists runs the base setup and then
 * attaches a fixed set of nine manual connections to ManualTest.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Obsaro.DtaCommon;
using Obsaro.IO;

namespace Obsaro.SFRA6DataModel
{
  public class CablesAndTerminations : Apparatus, ICopyApparatus<CablesAndTerminations>
  {
    /// <summary>
    /// Serialized as an overall-test-set element holding one overall-test element per entry. The
    /// setter replaces the whole list, so a caller still holding the old list reference no longer
    /// sees the apparatus's changes.
    /// </summary>
    [XmlArray("overall-test-set")]
    [XmlArrayItem("overall-test")]
    public List<CATOverallTest> OverallTest
    {
      get { return m_cOverallTest; }
      set { m_cOverallTest = value; }

    } private List<CATOverallTest> m_cOverallTest = new List<CATOverallTest>();

    /// <summary>
    /// These fields are not declared in this class, so they come from the base type; a new instance
    /// starts with empty collections and a fresh manual test before the circuit tables are loaded.
    /// </summary>
    public CablesAndTerminations()
    {
      m_cM7BushingTests = new List<M7BushingTestGroup>();
      m_cBushingLists = new List<Bushing>();
      m_cHotCollarTests = new List<HotCollarTest>();
      m_cInsulatingFluidOilQuality = new List<InsulatingFluidOilQuality>();
      m_oManualTest = new ManualTest();

      InitCircuits();
    }

    public CablesAndTerminations Copy(DataModel oModel, bool bIncludeResults)
    {
      CablesAndTerminations oCopy = new CablesAndTerminations();
      // Inherited state is copied first. The list and manual-test properties assigned next
      // overwrite the empty ones the constructor made for oCopy.
      CopyApparatus(oCopy, oModel, bIncludeResults);
      oCopy.HotCollarTests = DataModel.CopyApparatusList(HotCollarTests, oModel,
        bIncludeResults);
      oCopy.ManualTest = ManualTest.Copy(oModel,bIncludeResults);
      oCopy.OverallTest = DataModel.CopyApparatusList(OverallTest, oModel, bIncludeResults);
      oCopy.InsulatingFluidOilQuality = DataModel.CopyApparatusList(InsulatingFluidOilQuality, oModel, bIncludeResults);
      oCopy.Bushings = DataModel.CopyApparatusList(Bushings, oModel, bIncludeResults);
      oCopy.M7BushingTests = DataModel.CopyApparatusList(M7BushingTests, oModel, bIncludeResults);
      return oCopy;
    }

    public override void InitializeTestLists()
    {
      // Base setup runs before the manual connections are built. The returned list is not kept
      // here, because BuildManualDataConnections already stores it on ManualTest.
      base.InitializeTestLists();
      BuildManualDataConnections();
    }

    // Builds the manual data overall test connections.
    public List<ManualConnection> BuildManualDataConnections()
    {
      // Each call makes a new list, so calling again replaces ManualTest's connections rather than
      // adding to them. The order is the three phase-to-ground pairs, then six phase-to-phase
      // pairs that cover both directions of each pair.
      List<ManualConnection> cModelConnection = new List<ManualConnection>();
      ManualConnection oConnection = new ManualConnection();

      oConnection.Fields.Connection = EInsResConnection.PhaseAtoGND;
      cModelConnection.Add(oConnection);

      oConnection = new ManualConnection();
      oConnection.Fields.Connection = EInsResConnection.PhaseBtoGND;
      cModelConnection.Add(oConnection);

      oConnection = new ManualConnection();
      oConnection.Fields.Connection = EInsResConnection.PhaseCtoGND;
      cModelConnection.Add(oConnection);

      oConnection = new ManualConnection();
      oConnection.Fields.Connection = EInsResConnection.PhaseAtoB;
      cModelConnection.Add(oConnection);

      oConnection = new ManualConnection();
      oConnection.Fields.Connection = EInsResConnection.PhaseAtoC;
      cModelConnection.Add(oConnection);

      oConnection = new ManualConnection();
      oConnection.Fields.Connection = EInsResConnection.PhaseBtoA;
      cModelConnection.Add(oConnection);

      oConnection = new ManualConnection();
      oConnection.Fields.Connection = EInsResConnection.PhaseBtoC;
      cModelConnection.Add(oConnection);

      oConnection = new ManualConnection();
      oConnection.Fields.Connection = EInsResConnection.PhaseCtoA;
      cModelConnection.Add(oConnection);

      oConnection = new ManualConnection();
      oConnection.Fields.Connection = EInsResConnection.PhaseCtoB;
      cModelConnection.Add(oConnection);

      ManualTest.ManualConnection = cModelConnection;
      return cModelConnection;
    }

    private void InitCircuits()
    {
      // Three circuit tables for cables share the same apparatus and overall test keys and differ
      // only in high-voltage mode.
      m_eM4100OverallTestRowCircuits =
      CircuitFactory.GetCircuits(EApparatus.CABLE, ETest.CATOverallTest,
        EHVMode.Channels4_AutoFrequency1_100);

      m_eM7SingleOverallTestRowCircuits =
        CircuitFactory.GetCircuits(EApparatus.CABLE, ETest.CATOverallTest,
          EHVMode.Channels4_AutoFrequency1_1000);

            m_eM7DualOverallTestRowCircuits =
                CircuitFactory.GetCircuits(EApparatus.CABLE, ETest.CATOverallTest,
                  EHVMode.M5400);
        }
  }
}
