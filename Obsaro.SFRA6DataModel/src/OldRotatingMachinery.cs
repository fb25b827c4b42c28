/*
 * Serves as the root of a legacy rotating-machinery test document: XmlSerializer fills one object
 * per aux element and one list per repeated test element, and ConvertObject assembles a
 * RotatingMachinery from them. Each aux object supplies instrument maker, model and serial number,
 * and sometimes other header values, which are copied onto the matching test section. The matching
 * test list is converted through ConvertList into that section's rows. Several parts are single
 * objects with their own conversion, such as the outage, water, rotor, rotor IR and rotor
 * winding-resistance tests. Every field starts as a new object or list, so a missing element
 * converts from defaults rather than null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
	public class OldRotatingMachinery : Convertible<RotatingMachinery>
	{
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
		
		[XmlElement("id_60_outage_test")]
		public OldOutageTest OutageTest
		{
			get { return m_oOutageTest; }
			set { m_oOutageTest = value; }
		}
		
		[XmlElement("id_60_water_test")]
		public OldWaterTest WaterTest
		{
			get { return m_oWaterTest; }
			set { m_oWaterTest = value; }
		}
		
		/// <summary>
		/// This is the wrapped form: items sit as bushing elements inside one bushings element. The
		/// other lists here use XmlElement, which makes each item a bare repeated element directly
		/// under the root.
		/// </summary>
		[XmlArray("bushings")]
		[XmlArrayItem("bushing")]
		public List<OldBushing> BushingList
		{
			get { return m_cBushingList; }
			set { m_cBushingList = value; }
		}

		[XmlElement("ov_60_aux")]
		public OldOverallAux OverallAux
		{
			get { return m_oOverallAux; }
			set { m_oOverallAux = value; }
		}
		
		[XmlElement("ov_60_test")]
		public List<OldRMOverallTest> OverallTest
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
		
		[XmlElement("ir_60_aux")]
		public OldInsulationResistanceAux IRAux
		{
			get { return m_oIRAux; }
			set { m_oIRAux = value; }
		}

		[XmlElement("ir_60_test")]
		public List<OldInsulationResistanceTest> IrTest
		{
			get { return m_cIRTest; }
			set { m_cIRTest = value; }
		}
		
		[XmlElement("da_60_aux")]
		public OldDAAux DAAux
		{
			get { return m_oDAAux; }
			set { m_oDAAux = value; }
		}
		
		[XmlElement("da_60_test")]
		public List<OldDATest> DATest
		{
			get { return m_cDATest; }
			set { m_cDATest = value; }
		}
		
		[XmlElement("hp_60_aux")]
		public OldHPAux HPAux
		{
			get { return m_oHPAux; }
			set { m_oHPAux = value; }
		}
		
		[XmlElement("hp_60_test")]
		public List<OldHPTest> HPTest
		{
			get { return m_cHPTest; }
			set { m_cHPTest = value; }
		}
		
		[XmlElement("wr_60_aux")]
		public OldWRAux WRAux
		{
			get { return m_oWRAux; }
			set { m_oWRAux = value; }
		}
		
		[XmlElement("wr_60_test")]
		public List<OldWRTest> WRTest
		{
			get { return m_cWRTest; }
			set { m_cWRTest = value; }
		}
		
		[XmlElement("ep_60_aux")]
		public OldEPAux EPAux
		{
			get { return m_oEPAux; }
			set { m_oEPAux = value; }
		}
		
		[XmlElement("ep_60_test")]
		public List<OldEPTest> EPTest
		{
			get { return m_cEPTest; }
			set { m_cEPTest = value; }
		}
		
		[XmlElement("sc_60_aux")]
		public OldSCAux SCAux
		{
			get { return m_oSCAux; }
			set { m_oSCAux = value; }
		}
		
		[XmlElement("sc_60_test")]
		public List<OldSCTest> SCTest
		{
			get { return m_cSCTest; }
			set { m_cSCTest = value; }
		}
		
		/// <summary>
		/// This is a single element, not a list; the conversion uses its ConvertToOverallRow result
		/// rather than its ConvertObject.
		/// </summary>
		[XmlElement("ro_60_test")]
		public OldROTest ROTest
		{
			get { return m_oROTest; }
			set { m_oROTest = value; }
		}
		
		[XmlElement("roir_60_aux")]
		public OldROIRAux ROIRAux
		{
			get { return m_oROIRAux; }
			set { m_oROIRAux = value; }
		}
		
		[XmlElement("roir_60_test")]
		public OldROIRTest ROIRTest
		{
			get { return m_oROIRTest; }
			set { m_oROIRTest = value; }
		}
		
		[XmlElement("roda_60_aux")]
		public OldRODAAux RODAAux
		{
			get { return m_oRODAAux; }
			set { m_oRODAAux = value; }
		}
		
		[XmlElement("roda_60_test")]
		public List<OldRODATest> RODATest
		{
			get { return m_cRODATest; }
			set { m_cRODATest = value; }
		}
		
		[XmlElement("rowr_60_aux")]
		public OldROWRAux ROWRAux
		{
			get { return m_oROWRAux; }
			set { m_oROWRAux = value; }
		}
		
		[XmlElement("rowr_60_test")]
		public OldROWRTest ROWRTest
		{
			get { return m_oROWRTest; }
			set { m_oROWRTest = value; }
		}
		
		[XmlElement("diagnostic_test")]
		public List<OldDiagnosticTest> DiagnosticTest
		{
			get { return m_cDiagnosticTest; }
			set { m_cDiagnosticTest = value; }
		}
		
		[XmlElement("vi_60_test")]
		public List<OldVisualInspection> VisualInspection
		{
			get { return m_cVI; }
			set { m_cVI = value; }
		}

		/// <summary>
		/// Builds the new model section by section in a fixed order. AdminData is converted first
		/// because later steps write resonator values into it. The overall rows are converted
		/// before the resonator date is chosen from them. For each section, the aux record is
		/// copied field by field onto its TestInstrument and settings, and then the converted rows
		/// replace that section's TestRows.
		/// </summary>
		public override RotatingMachinery ConvertObject()
		{
			RotatingMachinery retVal = new RotatingMachinery();

			retVal.AdminData = this.AdminData.ConvertObject();
			retVal.TestConditions = this.TestConditions.ConvertObject();
			retVal.Bushings = this.ConvertList<OldBushing, Bushing>(m_cBushingList);
			retVal.OutageConditions = m_oOutageTest.ConvertObject();
			retVal.CoolingDetail = m_oWaterTest.ConvertObject();
			retVal.OverallTest.TestRows = this.ConvertList<OldRMOverallTest, RMOverallTestRow>(m_cOverallTest);
			retVal.OverallTest.RotorTestRow = m_oROTest.ConvertToOverallRow();
			// The resonator counter comes from the overall-test aux record but is stored on the
			// admin data.
			retVal.AdminData.ResonatorCounter = m_oOverallAux.ResonatorCounter;

			// Example: with three overall rows, the first row's DateTested_UTC becomes the
			// resonator date; with zero rows, the admin data's LastDate_UTC is used instead.
			if (retVal.OverallTest.TestRows.Count > 0)
			{
				retVal.AdminData.ResonatorDateTested_UTC = retVal.OverallTest.TestRows[0].DateTested_UTC;
			}
			else
			{
				retVal.AdminData.ResonatorDateTested_UTC = retVal.AdminData.LastDate_UTC;
			}

			retVal.BushingTests = this.ConvertList<OldBushingTest, BushingTest>(m_cBushingTest);
			retVal.HotCollarTests = this.ConvertList<OldHotCollarTest, HotCollarTest>(m_cHotCollarTest);

			retVal.IRTest.TestInstrument.Mfr = m_oIRAux.Mfr;
			retVal.IRTest.TestInstrument.Model = m_oIRAux.Model;
			retVal.IRTest.TestInstrument.SerialNumber = m_oIRAux.SerialNumber;

			retVal.DATest.TestInstrument.Mfr = m_oDAAux.Mfr;
			retVal.DATest.TestInstrument.Model = m_oDAAux.Model;
			retVal.DATest.TestInstrument.SerialNumber = m_oDAAux.SerialNumber;
			retVal.DATest.TestRows = this.ConvertList<OldDATest, DielectricAbsTestRow>(m_cDATest);

			retVal.HPTest.TestInstrument.Mfr = m_oHPAux.Mfr;
			retVal.HPTest.TestInstrument.Model = m_oHPAux.Model;
			retVal.HPTest.TestInstrument.SerialNumber = m_oHPAux.SerialNumber;
			// BuildHighPotTestList runs on the converted model, so it is called only after
			// HPTest's type and rows have been set.
			retVal.HPTest.Type = m_oHPAux.Type;
			retVal.HPTest.TestRows = this.ConvertList<OldHPTest, HighPotTestRow>(m_cHPTest);
			retVal.BuildHighPotTestList();

			retVal.WRTest.TestInstrument.Mfr = m_oWRAux.Mfr;
			retVal.WRTest.TestInstrument.Model = m_oWRAux.Model;
			retVal.WRTest.TestInstrument.SerialNumber = m_oWRAux.SerialNumber;
			// The stator conductor text is mapped to an EConductor value, unlike the rotor
			// conductor further down.
			retVal.WRTest.Conductor = ConvertConductor(m_oWRAux.Conductor);
			retVal.WRTest.TestRows = this.ConvertList<OldWRTest, RMWindingResistenceTestRow>(m_cWRTest);

			retVal.EPTest.TestInstrument.Mfr = m_oEPAux.Mfr;
			retVal.EPTest.TestInstrument.Model = m_oEPAux.Model;
			retVal.EPTest.TestInstrument.SerialNumber = m_oEPAux.SerialNumber;
			// The numeric kV and soak minutes are read directly from the aux record's m_dKv and
			// m_dSoakMins fields rather than through properties.
			retVal.EPTest.Kv = m_oEPAux.m_dKv;
			retVal.EPTest.Probe = m_oEPAux.Probe;
			retVal.EPTest.SoakMins = m_oEPAux.m_dSoakMins;
			retVal.EPTest.TestProcedure = m_oEPAux.TestProcedure;
			retVal.EPTest.Units = m_oEPAux.Units;
			retVal.EPTest.TestRows = this.ConvertList<OldEPTest, ElectricMagProbeTestRow>(m_cEPTest);

			retVal.SCTest.Circuit = m_oSCAux.Circuit;
			retVal.SCTest.TestProcedure = m_oSCAux.TestProcedure;
			retVal.SCTest.Type = m_oSCAux.Type;
			retVal.SCTest.TestRows = this.ConvertList<OldSCTest, StatorCoilsTestRow>(m_cSCTest);

			retVal.RotorIRTest.TestInstrument.Mfr = m_oROIRAux.Mfr;
			retVal.RotorIRTest.TestInstrument.Model = m_oROIRAux.Model;
			retVal.RotorIRTest.TestInstrument.SerialNumber = m_oROIRAux.SerialNumber;
			// The rotor IR test is a single element, and its ConvertObject result is assigned
			// directly as the section's TestRows.
			retVal.RotorIRTest.TestRows = m_oROIRTest.ConvertObject();

			retVal.RotorDATest.TestInstrument.Mfr = m_oRODAAux.Mfr;
			retVal.RotorDATest.TestInstrument.Model = m_oRODAAux.Model;
			retVal.RotorDATest.TestInstrument.SerialNumber = m_oRODAAux.SerialNumber;
			retVal.RotorDATest.TestRows = this.ConvertList<OldRODATest, RotorDATestRow>(m_cRODATest);

			retVal.RotorWRTest.TestInstrument.Mfr = m_oROWRAux.Mfr;
			retVal.RotorWRTest.TestInstrument.Model = m_oROWRAux.Model;
			retVal.RotorWRTest.TestInstrument.SerialNumber = m_oROWRAux.SerialNumber;
			// The rotor conductor is copied as raw text and is not mapped through
			// ConvertConductor.
			retVal.RotorWRTest.Conductor = m_oROWRAux.Conductor;
			retVal.RotorWRTest.TestRows = m_oROWRTest.ConvertObject();
			
			// Legacy diagnostic tests are placed in ObsoleteDiagnosticTests on the new model.
			retVal.ObsoleteDiagnosticTests = this.ConvertList<OldDiagnosticTest, DiagnosticTest>(m_cDiagnosticTest);
			
			// Appends to the list the new RotatingMachinery already holds instead of assigning a
			// new list.
			ConvertVisualInspection(retVal.VisualInspectionList);

			return retVal;
		}

		/// <summary>
		/// Maps the conductor name by exact, case-sensitive match and accepts English, Portuguese
		/// and Spanish spellings: "Alumínio" and "Aluminio" both give Aluminum, and "Cobre" gives
		/// Copper. Any other text, including an empty or null string, matches no case and returns
		/// EConductor.Undefined.
		/// </summary>
		private EConductor ConvertConductor(string sConductor)
		{
			EConductor retVal = EConductor.Undefined;
			switch(sConductor)
			{
				case "Aluminum":
				case "Alumínio":
				case "Aluminio":
					retVal = EConductor.Aluminum;
					break;
				case "Copper":
				case "Cobre":
					retVal = EConductor.Copper;
					break;
				case "Other":
				case "Outro":
					retVal = EConductor.Other;
					break;
			}
			return retVal;
		}
		
		public override RotatingMachinery ConvertObject (string sExeFolder)
		{
			return new RotatingMachinery();
		}

		/// <summary>
		/// Turns the stored answers into VisualInspection entries in order, capped at the number of
		/// entries in RMVisualInspectionDictionary.Descriptions. Each kept row gets a zero-based
		/// Position equal to its index. Checked is set only when the text is exactly "Y", so "y" or
		/// "N" leave it unset. Example: with 5 descriptions and 7 stored rows, positions 0 to 4 are
		/// appended and the last two rows are skipped. The target list is only appended to, never
		/// cleared.
		/// </summary>
		public void ConvertVisualInspection(List<VisualInspection> cVIList)
		{
			int iIndex = RMVisualInspectionDictionary.Descriptions.Count;
			int iCounter = 0;
			
			foreach(OldVisualInspection oRow in m_cVI)
			{
				// Once iCounter reaches the description count, the loop keeps iterating but adds
				// nothing more.
				if (iCounter < iIndex)
				{
					VisualInspection oVisualInspection = new VisualInspection();
					oVisualInspection.Position = iCounter;

					if (oRow.VIData.Equals("Y"))
					{
						oVisualInspection.Checked = true;
					}

					cVIList.Add(oVisualInspection);
					++iCounter;
				}
			}
		}

		private OldAdminData							m_oAdminData = new OldAdminData();
		private OldTestConditions						m_oTestConditions = new OldTestConditions();
		private OldOutageTest							m_oOutageTest = new OldOutageTest();
		private OldWaterTest							m_oWaterTest = new OldWaterTest();
		private List<OldBushing>						m_cBushingList = new List<OldBushing>();
		private OldOverallAux							m_oOverallAux = new OldOverallAux();
		/// <summary>
		/// These are the overall-test rows; the first one's test date also becomes the resonator
		/// date.
		/// </summary>
		private List<OldRMOverallTest>					m_cOverallTest = new List<OldRMOverallTest>();
		private List<OldBushingTest>					m_cBushingTest = new List<OldBushingTest>();
		private List<OldHotCollarTest>					m_cHotCollarTest = new List<OldHotCollarTest>();
		private OldInsulationResistanceAux				m_oIRAux = new OldInsulationResistanceAux();
		private List<OldInsulationResistanceTest>		m_cIRTest = new List<OldInsulationResistanceTest>();
		private OldDAAux								m_oDAAux = new OldDAAux();
		private List<OldDATest>							m_cDATest = new List<OldDATest>();
		private OldHPAux								m_oHPAux = new OldHPAux();
		private List<OldHPTest>							m_cHPTest = new List<OldHPTest>();
		private OldWRAux								m_oWRAux = new OldWRAux();
		private List<OldWRTest>							m_cWRTest = new List<OldWRTest>();
		private OldEPAux								m_oEPAux = new OldEPAux();
		private List<OldEPTest>							m_cEPTest = new List<OldEPTest>();
		private OldSCAux								m_oSCAux = new OldSCAux();
		private List<OldSCTest>							m_cSCTest = new List<OldSCTest>();
		private OldROTest								m_oROTest = new OldROTest();
		private OldROIRAux								m_oROIRAux = new OldROIRAux();
		private OldROIRTest								m_oROIRTest = new OldROIRTest();
		private OldRODAAux								m_oRODAAux = new OldRODAAux();
		private List<OldRODATest>						m_cRODATest = new List<OldRODATest>();
		private OldROWRAux								m_oROWRAux = new OldROWRAux();
		private OldROWRTest								m_oROWRTest = new OldROWRTest();
		private List<OldDiagnosticTest>					m_cDiagnosticTest = new List<OldDiagnosticTest>();
		private List<OldVisualInspection>				m_cVI = new List<OldVisualInspection>();
	}
}
