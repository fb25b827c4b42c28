/*
 * Models a voltage regulator apparatus whose test results, connection settings and circuit lists
 * are serialized to XML through the attributed properties. The constructor gives every inherited
 * collection an empty instance, sets the first M7 winding test to the high winding and loads
 * circuits per HV mode. Copy builds a fresh instance and then replaces each section with a copy
 * taken from this one. InitializeTestLists rebuilds the default overall test rows and the manual
 * connection set, discarding whatever those held before.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
	public class VoltageRegulator : Apparatus, ICopyApparatus<VoltageRegulator>
	{
		/// <summary>
		/// Indexed by overall test row in BuildOverallTestList, so it needs at least TESTROWCOUNT
		/// entries; row 0 is tested as CH.
		/// </summary>
		public static EInsulation[] VoltageRegulatorInsulationDefs =
		{
			EInsulation.CH
		};

		/// <summary>
		/// Number of overall test rows built; each row i reads VoltageRegulatorInsulationDefs[i],
		/// so a value above that array's length would throw IndexOutOfRangeException.
		/// </summary>
		const int TESTROWCOUNT = 1;

		private List<ObsaroRatioTest> m_cObsaroRatioTest = new List<ObsaroRatioTest>();

		private List<OverallTest> m_cOverallTest = new List<OverallTest>();

		/// <summary>
		/// Fields assigned here are not declared in this class, so they come from Apparatus; each
		/// gets an empty or default object so that properties and Copy can dereference them without
		/// null checks.
		/// </summary>
		public VoltageRegulator()
		{
			m_cM7BushingTests = new List<M7BushingTestGroup>();
			m_cExcitingTests = new List<ExcitingTest>();
			m_cBushingLists = new List<Bushing>();
			m_cHotCollarTests = new List<HotCollarTest>();
			m_cInsulatingFluidTests = new List<InsulatingFluidTest>();
			m_cTapChangers = new List<TapChanger>();
			m_cInsulatingFluidOilQuality = new List<InsulatingFluidOilQuality>();
			m_cDissolvedGas = new List<DissolvedGas>();
			m_cTurnsRatioTests = new List<TurnsRatioTest>();
			m_oTurnsRatioConnections = new TurnsRatioConnections();
			m_oTurnsRatioNameplate = new TurnsRatioNameplate();
			m_oManualTest = new ManualTest();
			m_oWaterContentTest = new WaterContentTest();
			m_oDfrTestSet = new DfrTestSet();
			m_oM7WRTestsWinding1 = new M7WRTestAndConnections();
			m_oM7WRTestsWinding1.Winding = EWinding.High;
			m_oDemagTests = new DemagnetizationTest();
			// Runs after the collections are set up and fills the three circuit lists used by
			// overall test rows.
			InitCircuits();
		}

		/// <summary>
		/// The new instance starts with constructor defaults, CopyApparatus copies the base state,
		/// and each section is then overwritten. Connection objects are copied without the
		/// bIncludeResults flag, while tests honour it. Any member of this instance set to null,
		/// for example through a setter, makes its Copy call throw NullReferenceException.
		/// </summary>
		public VoltageRegulator Copy(DataModel oModel, bool bIncludeResults)
		{
			VoltageRegulator oCopy = new VoltageRegulator();
            CopyApparatus(oCopy, oModel, bIncludeResults);
			oCopy.Bushings = DataModel.CopyApparatusList<Bushing>(this.Bushings, oModel, bIncludeResults);
			oCopy.M7BushingTests = DataModel.CopyApparatusList<M7BushingTestGroup>(this.M7BushingTests, oModel, bIncludeResults);
			oCopy.HotCollarTests = DataModel.CopyApparatusList<HotCollarTest>(this.HotCollarTests, oModel, bIncludeResults);
			oCopy.ExcitingConnections = this.ExcitingConnections.Copy(oModel);
			oCopy.ExcitingTests = DataModel.CopyApparatusList<ExcitingTest>(this.ExcitingTests, oModel, bIncludeResults);
			oCopy.DRCapWindings = this.DRCapWindings.Copy(oModel, bIncludeResults);
			oCopy.ObsaroRatioTest = DataModel.CopyApparatusList<ObsaroRatioTest>(this.ObsaroRatioTest, oModel, bIncludeResults);
			oCopy.DRConnections = this.DRConnections.Copy(oModel);
			oCopy.InsulatingFluidTests = DataModel.CopyApparatusList<InsulatingFluidTest>(this.InsulatingFluidTests, oModel, bIncludeResults);
			oCopy.TurnsRatioConnections = this.TurnsRatioConnections.Copy(oModel);
			oCopy.TurnsRatioNameplate = this.TurnsRatioNameplate.Copy(oModel, bIncludeResults);
			oCopy.TurnsRatioTests = DataModel.CopyApparatusList<TurnsRatioTest>(this.TurnsRatioTests, oModel, bIncludeResults);
			oCopy.TapChangers = DataModel.CopyApparatusList<TapChanger>(this.TapChangers, oModel, bIncludeResults);
			oCopy.InsulatingFluidOilQuality = DataModel.CopyApparatusList<InsulatingFluidOilQuality>(this.InsulatingFluidOilQuality, oModel, bIncludeResults);
			oCopy.DissolvedGas = DataModel.CopyApparatusList<DissolvedGas>(this.DissolvedGas, oModel, bIncludeResults);
			oCopy.WaterContentTest = this.WaterContentTest.Copy(oModel, bIncludeResults);
			oCopy.GasSpaceTest = this.GasSpaceTest.Copy(oModel, bIncludeResults);
			oCopy.VacuumBottleTest = this.VacuumBottleTest.Copy(oModel, bIncludeResults);
			oCopy.ManualTest = this.ManualTest.Copy(oModel, bIncludeResults);
			oCopy.OverallTests = DataModel.CopyApparatusList<OverallTest>(this.OverallTests, oModel, bIncludeResults);
			oCopy.LVTTRatioTest = DataModel.CopyApparatusList<LV_TTRatioTest>(this.LVTTRatioTest, oModel, bIncludeResults);
			#region Support for older data model
			oCopy.LVTTRatioConnections = this.LVTTRatioConnections.Copy(oModel);
			#endregion
			return oCopy;
		}

		/// <summary>
		/// The list returned by BuildManualDataConnections is not needed here because that method
		/// also stores it in the manual test.
		/// </summary>
		public override void InitializeTestLists()
		{
			BuildOverallTestList();
			BuildManualDataConnections();
		}

		public void BuildOverallTestList()
		{
			// A new list replaces any existing rows, so repeated calls rebuild instead of
			// appending duplicates.
			m_cOverallTest = new List<OverallTest>();
			for (int i = 0; i < TESTROWCOUNT; i++)
			{
				OverallTest overallTest = new OverallTest();
				// Line ids are 1-based strings: i = 0 gives "1".
				overallTest.LineId = (i + 1).ToString();
				overallTest.Insulation = VoltageRegulatorInsulationDefs[i];
				// Adding through the property reaches the list just created, because the getter
				// returns m_cOverallTest.
				OverallTests.Add(overallTest);
			}
		}

		/// <summary>
		/// Builds exactly two connections, source-to-earth followed by core-to-earth, assigns them
		/// to the manual test in place of any earlier set and returns the same list.
		/// </summary>
		public List<ManualConnection> BuildManualDataConnections()
		{
			List<ManualConnection> cConnections = new List<ManualConnection>();

			ManualConnection oConnection = new ManualConnection();
			oConnection.Fields.Connection = EInsResConnection.SrcToEarth;
			cConnections.Add(oConnection);
			oConnection = new ManualConnection();
			oConnection.Fields.Connection = EInsResConnection.CoreToEarth;
			cConnections.Add(oConnection);

			m_oManualTest.ManualConnection = cConnections;

			return cConnections;
		}

		/// <summary>
		/// Asks CircuitFactory for the Regulator test circuits of this apparatus once per HV mode:
		/// 4100, M7 single bushing and M7 dual bushing.
		/// </summary>
		private void InitCircuits()
		{
			this.m_eM4100OverallTestRowCircuits = Obsaro.DtaCommon.CircuitFactory.GetCircuits(EApparatus.VoltageRegulator, ETest.Regulator, EHVMode.m4100HV);
			this.m_eM7SingleOverallTestRowCircuits = Obsaro.DtaCommon.CircuitFactory.GetCircuits(EApparatus.VoltageRegulator, ETest.Regulator, EHVMode.m7SingleBushingHV);
			this.m_eM7DualOverallTestRowCircuits = Obsaro.DtaCommon.CircuitFactory.GetCircuits(EApparatus.VoltageRegulator, ETest.Regulator, EHVMode.m7DualBushingHV);

		}

		/// <summary>
		/// DFR for this apparatus has one insulation entry, labelled with the localized fluid
		/// insulation string.
		/// </summary>
		public override string[] DfrInsulationDefs()
		{
			return new string[] { SR.EInsulationType_Fluid };
		}

		/// <summary>
		/// Overrides the base list so that rows built by BuildOverallTestList are the ones
		/// serialized under overall-test-set, one overall-test element each.
		/// </summary>
		[XmlArray("overall-test-set")]
		[XmlArrayItem("overall-test")]
		public override List<OverallTest> OverallTests
		{
			get
			{
				return m_cOverallTest;
			}
			set
			{
				m_cOverallTest = value;
			}
		}

		#region Exciting Current Tests

		/// <summary>
		/// Starts non-null so Copy can call its Copy method on a new or deserialized instance that
		/// never set it.
		/// </summary>
		ExcitingConnections m_oExcitingConnections = new ExcitingConnections();

		/// <summary>
		/// Voltage Regulator Exciting Tests Connections
		/// </summary>
		/// <value>Exciting Connections Value</value>
		[XmlElement("exciting-current-connections")]
		public ExcitingConnections ExcitingConnections
		{
			get
			{
				return m_oExcitingConnections;
			}
			set
			{
				m_oExcitingConnections = value;
			}
		}
		#endregion



		#region LV TTR

		/// <summary>
		/// Starts empty; Copy passes it to CopyApparatusList with the results flag, like the other
		/// test lists.
		/// </summary>
		private List<LV_TTRatioTest> m_cLVTTRatioTest = new List<LV_TTRatioTest>();
		/// <summary>
		/// LV TTR Ratio Test list.
		/// </summary>
		///<value>Gets the list of the LV TTR Ratio Test objects</value>
		[XmlArray("lvttratio-test-set")]
		[XmlArrayItem("lvttratio-test")]
		public List<LV_TTRatioTest> LVTTRatioTest
		{
			get
			{
				return m_cLVTTRatioTest;
			}
			set
			{
				m_cLVTTRatioTest = value;
			}
		}

		/// <summary>
		/// Default instance so Copy can always copy it, even when older data never supplied it.
		/// </summary>
		ObsaroRatioConnections m_oLVTTRConnections = new ObsaroRatioConnections();

		/// <summary>
		/// TTR test connections fro LV test.
		/// </summary>
		[XmlElement("lvttratio-connections")]
		public ObsaroRatioConnections LVTTRatioConnections
		{
			get
			{
				return m_oLVTTRConnections;
			}
			set
			{
				m_oLVTTRConnections = value;
			}
		}


		#endregion
		#region 4100 Obsaro Ratio Test

		/// <summary>
		/// Bushing Obsaro Ratio Test list.
		/// </summary>
		///<value>Gets the list of the Obsaro Ratio Test objects</value>
		[XmlArray("obsaro-ratio-test-set")]
		[XmlArrayItem("obsaro-ratio-test")]
		public List<ObsaroRatioTest> ObsaroRatioTest
		{
			get
			{
				return m_cObsaroRatioTest;
			}
			set
			{
				m_cObsaroRatioTest = value;
			}
		}


		/// <summary>
		/// Copied with the results flag, unlike the connection objects, so capacitor and winding
		/// results follow bIncludeResults.
		/// </summary>
		ObsaroRatioCapWindings m_oCapWindings = new ObsaroRatioCapWindings();

		/// <summary>
		/// Bushing Obsaro Ratio Test Capacitors and Windings section.
		/// </summary>
		///<value>Gets the Capacitors and Windings object.</value>
		[XmlElement("obsaro-ratio-cap-windings")]
		public ObsaroRatioCapWindings DRCapWindings
		{
			get
			{
				return m_oCapWindings;
			}
			set
			{
				m_oCapWindings = value;
			}
		}

		ObsaroRatioConnections m_oDRConnections = new ObsaroRatioConnections();

		/// <summary>
		/// Bushing Obsaro Ratio Test connections.
		/// </summary>
		///<value>Gets the Obsaro Ratio connections object.</value>
		[XmlElement("obsaro-ratio-connections")]
		public ObsaroRatioConnections DRConnections
		{
			get
			{
				return m_oDRConnections;
			}
			set
			{
				m_oDRConnections = value;
			}
		}

		/// <summary>
		/// Created with a default instance but, unlike the other connection fields, exposed by no
		/// property and not copied by Copy.
		/// </summary>
		ObsaroRatioConnections m_oOltcDRMConnections = new ObsaroRatioConnections();
		#endregion

		#region Gas Space

		/// <summary>
		/// Gas Space Test value.
		/// </summary>
		GasSpaceTest m_oGasSpaceTest = new GasSpaceTest();

		/// <summary>
		/// Gas Space Test.
		/// </summary>
		[XmlElement("gas-space")]
		public GasSpaceTest GasSpaceTest
		{
			get
			{
				return m_oGasSpaceTest;
			}
			set
			{
				m_oGasSpaceTest = value;
			}
		}

		#endregion

		#region VacuumBottleTest

		/// <summary>
		/// Vacuum Bottle Test value.
		/// </summary>
		ManualVacuumBottleTest m_oVacuumBottle = new ManualVacuumBottleTest();

		/// <summary>
		/// Manual Vacuum Bottle Test
		/// </summary>
		[XmlElement("manual-vacuum-bottle-test")]
		public ManualVacuumBottleTest VacuumBottleTest
		{
			get
			{
				return m_oVacuumBottle;
			}
			set
			{
				m_oVacuumBottle = value;
			}
		}
		#endregion

	}
}
