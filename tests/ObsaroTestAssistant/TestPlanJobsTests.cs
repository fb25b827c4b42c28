using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.Infrastructure;
using Obsaro.IO;
using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.SFRA6DataModel;
using Obsaro.UI;
using Obsaro.UI.Grid;
using Obsaro.UI.OuterTabPanels;
using SFRA.Tests.Helpers;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Xunit;
using static SFRA.Tests.ObsaroTestAssistant.NameplateJobsTests;
using static SFRA.Tests.DtaInstrument.SimulatedInstrumentTests;

namespace SFRA.Tests.ObsaroTestAssistant
{
    /// <summary>
    /// The Test Plan tab's jobs (011): test administration, the test list leading to the test's
    /// detail, and switching between the sessions of a file.
    /// </summary>
    public class TestPlanJobsTests
    {
        static TestPlanJobsTests() => ShippedDefaults.LayBesideHost();

        private static string TempFile() => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sfrx");

        private static LeafPanel ShowTestPlanTab<LeafPanel>(DtaMainForm oForm, EDtaTestPlanTabs eTab)
        {
            oForm.SelectOuterTabPageBySelector(EDtaMainTabs.TestPlan);
            OuterTabPanelBase oTestPlan = oForm.FindOuterTabPanelBySelector(EDtaMainTabs.TestPlan);
            Assert.True(oTestPlan.SelectInnerTabBySelector(eTab));
            return Assert.IsType<LeafPanel>(oTestPlan.CurrentLeaf);
        }

        [Fact]
        public void AdministrationAndSfraConditionsEditsReachTheSession()
        {
            string sFile = TempFile();
            try
            {
                using (DialogDriver oDriver = new DialogDriver(oDialog => oDialog.Close()))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.TwoWindingTransformer, sFile))
                {
                    AdministrationPanel oPanel = ShowTestPlanTab<AdministrationPanel>(oForm, EDtaTestPlanTabs.Admin);

                    BoundGrid oAdmin = (BoundGrid)Member(oPanel, "gridAdmin");
                    Edit(oAdmin, 2, 2, "J. Tester");
                    // A negative travel time pasted is refused, with a message.
                    oAdmin.CurrentCell.MoveTo(7, 2);
                    Clipboard.SetText("-3");
                    oAdmin.CutPaste.Paste();
                    Assert.Empty(DtaDispatcher.Model.CurrentSessionApparatus.AdminData.TravelTime ?? "");
                    Assert.StartsWith("MessageBoxForm", Assert.Single(oDriver.Titles));
                    Edit((BoundGrid)Member(oPanel, "gridEnvironment"), 5, 2, 64.5);
                    BoundGrid oConditions = (BoundGrid)Member(oPanel, "gridSFRATestConditions");
                    Edit(oConditions, 7, 2, 50.0);
                    Pick(oConditions, 8, 3, "MilliOhms");                           // the SC impedance's units

                    Apparatus oApparatus = DtaDispatcher.Model.CurrentSessionApparatus;
                    Assert.Equal("J. Tester", oApparatus.AdminData.Tester);
                    Assert.Equal(64.5, oApparatus.TestConditions.Humidity);
                    Assert.Equal(50.0, oApparatus.SFRAAdminData.RatedFrequency);
                    Assert.Equal(EOhmUnits.MilliOhms, oApparatus.SFRAAdminData.SCImpedanceUnits);
                    Assert.True(oForm.DtaDispatcher.ModelNeedsSave);

                    // 20 °C entered, then the preferences' temperature unit picked: the cell follows at once.
                    Edit((BoundGrid)Member(oPanel, "gridEnvironment"), 3, 2, 20.0);
                    Control oPrefs = oForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Preferences, EDtaPreferenceTabs.SFRA_Config, true);
                    ((ComboBox)Member(oPrefs, "cmbTemperature")).SelectedValue = EDisplayUnitsTemperature.Fahrenheit;
                    Assert.Equal("68 °F", ((BoundGrid)Member(oPanel, "gridEnvironment"))[3, 2].FormattedText);
                    oForm.DtaDispatcher.ModelNeedsSave = false;
                }
            }
            finally
            {
                Dta.SessionPreferences.UnitsTemperature = EDisplayUnitsTemperature.Celsius;
                File.Delete(sFile);
            }
        }

        [Fact]
        public void PickingTheSfraTestInTheListShowsItsDetailAndOpeningItShowsItsResults()
        {
            string sFile = TempFile();
            try
            {
                using (new DialogDriver(oDialog => oDialog.Close()))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.TwoWindingTransformer, sFile))
                {
                    TestListPanel oPanel = ShowTestPlanTab<TestListPanel>(oForm, EDtaTestPlanTabs.Tests);
                    BoundGrid oGrid = (BoundGrid)Member(oPanel, "grid1");

                    oGrid.SelectRow(4);                                             // the first (only) test: SFRA
                    OuterTabPanelBase oTestPlan = oForm.FindOuterTabPanelBySelector(EDtaMainTabs.TestPlan);
                    Assert.IsType<SFRA_ResultsPanel>(oTestPlan.FindInnerTabPanelBySelector(EDtaTestPlanTabs.TestDetail));
                    Assert.True(oTestPlan.FindInnerTabPageBySelector(EDtaTestPlanTabs.TestDetail).Enabled);

                    Invoke(oPanel, "grid1_DoubleClick", oGrid, EventArgs.Empty);
                    TabControlAdv oOuterTabs = (TabControlAdv)typeof(global::Obsaro.UI.Shared.MainFormBase).GetField("m_oOuterTabControl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oForm);
                    Assert.Same(oForm.FindOuterTabPageBySelector(EDtaMainTabs.SFRAResults), oOuterTabs.SelectedTab);
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        [Fact]
        public void ReturnAfterAClickOnTheTestListsHeaderRowsKeepsThePanel()
        {
            string sFile = TempFile();
            try
            {
                using (new DialogDriver(oDialog => oDialog.Close()))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.TwoWindingTransformer, sFile))
                {
                    TestListPanel oPanel = ShowTestPlanTab<TestListPanel>(oForm, EDtaTestPlanTabs.Tests);
                    BoundGrid oGrid = (BoundGrid)Member(oPanel, "grid1");

                    System.Drawing.Rectangle rCell = oGrid.RangeInfoToRectangle(GridRangeInfo.Cell(2, 1));
                    Invoke(oPanel, "grid1_Click", oGrid, new MouseEventArgs(MouseButtons.Left, 1, rCell.X + 2, rCell.Y + 2, 0));
                    Assert.Equal(-1, oGrid.SelectedRow);                            // a header row selects no test
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oGrid, new object[] { new KeyEventArgs(Keys.Return) });

                    Assert.Same(oPanel, oForm.FindOuterTabPanelBySelector(EDtaMainTabs.TestPlan).CurrentLeaf);
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        [Fact]
        public void TheReasonPickedInTheTestListsHeaderRowReachesTheSession()
        {
            string sFile = TempFile();
            try
            {
                using (new DialogDriver(oDialog => oDialog.Close()))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.TwoWindingTransformer, sFile))
                {
                    TestListPanel oPanel = ShowTestPlanTab<TestListPanel>(oForm, EDtaTestPlanTabs.Tests);
                    BoundGrid oGrid = (BoundGrid)Member(oPanel, "grid1");

                    ClickCell(oGrid, 1, 3);                                         // the Reason cell, in the header rows
                    Assert.Equal(GridRangeInfo.Cell(1, 3), oGrid.CurrentCell.RangeInfo);
                    Pick(oGrid, 1, 3, "Maintenance");

                    Assert.Equal(ETestSessionReason.Maintenance, DtaDispatcher.Model.CurrentSessionApparatus.AdminData.TestSessionReason);
                    oForm.DtaDispatcher.ModelNeedsSave = false;
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        [Fact]
        public void SessionNavigatorSwitchesTheSessionAndTheSessionNoteFollows()
        {
            string sFile = TempFile();
            try
            {
                new global::Obsaro.ObsaroTestAssistant.Dta();
                SFRADataModel oFileModel = SFRADataModel.NewSFRAModel(EApparatus.TwoWindingTransformer);
                oFileModel.CurrentDtaSession.SessionNote = "first visit";
                oFileModel.NewTestSession();                                        // the newest session comes first
                oFileModel.CurrentDtaSession.SessionNote = "second visit";
                Assert.True(oFileModel.Serialize(sFile));

                using (new DialogDriver(oDialog => oDialog.Close()))
                using (DtaMainForm oForm = new DtaMainForm())
                {
                    oForm.Show();
                    oForm.DtaDispatcher.OpenFiles(new IFileDescriptor[] { new global::Obsaro.ObsaroTestAssistant.IO.DtaFileDescriptor { FullPath = sFile } }, EFileOpenType.UseDefault, false);
                    var oNotes = ShowTestPlanTab<DtaNotesPanel>(oForm, EDtaTestPlanTabs.Notes);
                    Assert.Contains("second visit", NoteEditor(oNotes).textControl1.Text);

                    UserControl oNavigator = (UserControl)Member(oForm, "sessionNavigator1");
                    ((Button)Member(oNavigator, "btnPrev")).PerformClick();         // back to the older session

                    Assert.Equal(1, DtaDispatcher.Model.CurrentDtaSessionIndex);
                    Assert.Contains("first visit", NoteEditor(oNotes).textControl1.Text);
                    Assert.False(((Button)Member(oNavigator, "btnPrev")).Enabled);
                    Assert.True(((Button)Member(oNavigator, "btnNext")).Enabled);
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        [Fact]
        public void CapacitorTestsRunAtTheLineFrequency()
        {
            string sFile = TempFile();
            ELineFrequency eLine = Dta.SessionPreferences.LineFrequency;
            EDataEntryMode eEntry = Dta.SessionPreferences.DataEntryMode;
            TestParameters[] cParams = null;
            try
            {
                using (new DialogDriver(oDialog => { cParams = (TestParameters[])Member(oDialog, "m_cTestParams"); oDialog.Close(); }))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.SF6DeadTankBreaker, sFile))
                {
                    Dta.SessionPreferences.LineFrequency = ELineFrequency.Hertz60;
                    Dta.SessionPreferences.DataEntryMode = EDataEntryMode.Manual;          // the readings typed in
                    var oRow = new CapacitorTest { RequestedTestkV = 10.0, Phase = EPhaseDesignations.PhaseA };
                    new CapacitorTestPlan(DtaDispatcher.Model).TestSequencer(new List<int> { 0 }, new List<CapacitorTest> { oRow },
                        new ECircuitDescription[4], new List<int> { 5 });
                }
                Assert.Equal(EBaseFrequency.FREQ_60HZ, ((PowerFactorTestParameters)Assert.Single(cParams)).BaseFrequency);
            }
            finally
            {
                Dta.SessionPreferences.LineFrequency = eLine;
                Dta.SessionPreferences.DataEntryMode = eEntry;
                File.Delete(sFile);
            }
        }

        [Fact]
        public void ACouplingCapacitorTestSetUpAtA60HzLineRunsOnTheInstrument()
        {
            string sFile = TempFile();
            ELineFrequency eLine = Dta.SessionPreferences.LineFrequency;
            EDataEntryMode eEntry = Dta.SessionPreferences.DataEntryMode;
            TestParameters[] cParams = null;
            try
            {
                using (new DialogDriver(oDialog => { cParams = (TestParameters[])Member(oDialog, "m_cTestParams"); oDialog.Close(); }))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.CouplingCapacitor, sFile))
                {
                    Dta.SessionPreferences.LineFrequency = ELineFrequency.Hertz60;
                    Dta.SessionPreferences.DataEntryMode = EDataEntryMode.Manual;
                    new CouplingCapacitorOverallTestPlan(DtaDispatcher.Model).TestSequencer(new List<int> { 0 },
                        new List<CouplingCapacitorOverallTest> { new CouplingCapacitorOverallTest { RequestedTestkV = 2.0 } },
                        new[] { ECircuitDescription.CIRC_GAR_RB }, new List<int> { 5 });
                }
                var oParams = (PowerFactorTestParameters)Assert.Single(cParams);
                var oResults = new PowerFactorTestResults();
                var oConfig = new ConfigurationParameters { SettlingTime = 1, RampingMode = EVoltageRampingMode.AUTOMATIC, AutoVoltageStep = 1000 };

                Assert.True(SimulatedM4100().RunTest(oConfig, oParams, oResults, new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true }, new DoWorkEventArgs(null)));
                Assert.Equal(TEST_STATUS.FINAL, oResults.Status);
            }
            finally
            {
                Dta.SessionPreferences.LineFrequency = eLine;
                Dta.SessionPreferences.DataEntryMode = eEntry;
                File.Delete(sFile);
            }
        }

        [Fact]
        public void ADfrTestDownTo100mHzAtTheDefaultVoltageGoesOnToItsProgressDialog()
        {
            string sFile = TempFile();
            try
            {
                using (DialogDriver oDriver = new DialogDriver(oDialog => oDialog.Close()))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.TwoWindingTransformer, sFile))
                {
                    var oTest = new DfrTestMisc { StartFrequency = 1000.0, StopFrequency = 0.1 };
                    // The progress dialog's gauge refuses to be built here, without its licence.
                    Assert.Throws<LicenseException>(() => new DFRTestPlan(DtaDispatcher.Model).TestSequencer(
                        new List<int> { 0 }, new List<DfrTestBase> { oTest }, new List<int> { 5 }, EHVMode.ModeI));
                    Assert.Empty(oDriver.Titles);                                   // no voltage out of range
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        [Fact]
        public void ManualWindingReadingsInOhmsAndMegohmsAreTakenInMilliohms()
        {
            new global::Obsaro.ObsaroTestAssistant.Dta();
            var oTest = new ManualWindingResistanceTest();
            oTest.InitFieldsList();
            List<ManualWindingResistanceFields> cFields = oTest.WindingResistanceBundle.WindingResistanceFields;
            cFields[0].Resistance1 = 1.0; cFields[0].Units1 = EOhmUnits.Ohms;
            cFields[1].Resistance1 = 1e-6; cFields[1].Units1 = EOhmUnits.MegOhms;
            cFields[2].Resistance1 = 1000.0; cFields[2].Units1 = EOhmUnits.MilliOhms;

            Assert.Equal(3000.0, new ManualWindingResistanceTestPlan(null).WyeCalculatedResistance(oTest, EBushingVoltage.High), 6);
        }
    }
}
