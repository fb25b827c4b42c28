/*
 * Tests that drive the Test Plan tab of a main form and the dialogs its plans open, then check
 * that the edits reach the shared model at DtaDispatcher.Model or the shared session preferences.
 * Most tests make a temp .sfrx path, open a new file on it inside a DialogDriver that closes each
 * dialog as it opens, and act on panels and grids reached through the helpers imported from
 * NameplateJobsTests. A few build a dialog or a test plan directly, with no form. Every preference
 * a test changes, and every temp file it writes, is restored or deleted in a finally block,
 * because the preferences and the model are static and shared by the tests that follow.
 */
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
        /// <summary>
        /// The static constructor runs once, before the first test of this class touches any
        /// member, so the shipped defaults are in place for every test below.
        /// </summary>
        static TestPlanJobsTests() => ShippedDefaults.LayBesideHost();

        /// <summary>
        /// Each call gives a new path in the temp folder: 32 hex digits from the Guid's "N" format
        /// plus ".sfrx". Nothing is written here; each caller deletes the file in its finally
        /// block.
        /// </summary>
        private static string TempFile() => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sfrx");

        /// <summary>
        /// Selects the outer Test Plan tab, then the inner tab eTab, and asserts both that the
        /// inner selection took and that the current leaf has the asked type. A wrong panel
        /// therefore fails the test here rather than in a later cast.
        /// </summary>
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
                // The driver closes every dialog and records its title; the count of titles at 259
                // is how the refusal message is detected.
                using (DialogDriver oDriver = new DialogDriver(oDialog => oDialog.Close()))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.TwoWindingTransformer, sFile))
                {
                    AdministrationPanel oPanel = ShowTestPlanTab<AdministrationPanel>(oForm, EDtaTestPlanTabs.Admin);

                    BoundGrid oAdmin = (BoundGrid)Member(oPanel, "gridAdmin");
                    // Row 2, column 2 of the admin grid is the tester's name, read back at 266
                    // through AdminData.Tester.
                    Edit(oAdmin, 2, 2, "J. Tester");
                    // A negative travel time pasted is refused, with a message.
                    oAdmin.CurrentCell.MoveTo(7, 2);
                    // The value goes through the clipboard and the grid's paste path rather than
                    // Edit, so the paste handling is what refuses the negative value.
                    Clipboard.SetText("-3");
                    oAdmin.CutPaste.Paste();
                    // TravelTime may be null; the ?? "" lets one Assert.Empty cover both null and
                    // an empty string.
                    Assert.Empty(DtaDispatcher.Model.CurrentSessionApparatus.AdminData.TravelTime ?? "");
                    // Exactly one dialog is recorded, and its title starts with MessageBoxForm:
                    // the refusal shows a single message and nothing else.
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
                    // After the grid edits above, the model is marked as needing a save.
                    Assert.True(oForm.DtaDispatcher.ModelNeedsSave);

                    // 20 °C entered, then the preferences' temperature unit picked: the cell follows at once.
                    Edit((BoundGrid)Member(oPanel, "gridEnvironment"), 3, 2, 20.0);
                    // The SFRA_Config preferences panel is looked up inside the main form itself,
                    // so its combo drives the same session preferences the admin panel reads.
                    Control oPrefs = oForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Preferences, EDtaPreferenceTabs.SFRA_Config, true);
                    ((ComboBox)Member(oPrefs, "cmbTemperature")).SelectedValue = EDisplayUnitsTemperature.Fahrenheit;
                    // 20 °C × 9/5 + 32 = 68, and the cell shows "68 °F" without being edited
                    // again.
                    Assert.Equal("68 °F", ((BoundGrid)Member(oPanel, "gridEnvironment"))[3, 2].FormattedText);
                    oForm.DtaDispatcher.ModelNeedsSave = false;
                }
            }
            finally
            {
                // The combo pick at 275 changes the shared session preferences, so the unit is set
                // back to Celsius here; otherwise later tests would format their temperatures in
                // Fahrenheit.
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

                    // Selecting the row alone, with no double-click, is enough to fill and enable
                    // the Test Detail inner tab.
                    oGrid.SelectRow(4);                                             // the first (only) test: SFRA
                    OuterTabPanelBase oTestPlan = oForm.FindOuterTabPanelBySelector(EDtaMainTabs.TestPlan);
                    Assert.IsType<SFRA_ResultsPanel>(oTestPlan.FindInnerTabPanelBySelector(EDtaTestPlanTabs.TestDetail));
                    Assert.True(oTestPlan.FindInnerTabPageBySelector(EDtaTestPlanTabs.TestDetail).Enabled);

                    // The double-click handler is called by name with the grid as sender; it moves
                    // the outer tab control to the SFRA results page.
                    Invoke(oPanel, "grid1_DoubleClick", oGrid, EventArgs.Empty);
                    // The outer tab control is a private field of MainFormBase, read by reflection
                    // to see which page is now selected.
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

                    // The click point lies 2 pixels inside the top-left corner of header cell (2,
                    // 1), so the grid's hit test lands in that cell.
                    System.Drawing.Rectangle rCell = oGrid.RangeInfoToRectangle(GridRangeInfo.Cell(2, 1));
                    Invoke(oPanel, "grid1_Click", oGrid, new MouseEventArgs(MouseButtons.Left, 1, rCell.X + 2, rCell.Y + 2, 0));
                    // SelectedRow stays -1 after the click.
                    Assert.Equal(-1, oGrid.SelectedRow);                            // a header row selects no test
                    // OnKeyDown is protected on Control, so it is called by reflection to give the
                    // grid a Return without a real key message.
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oGrid, new object[] { new KeyEventArgs(Keys.Return) });

                    // The same TestListPanel instance is still the leaf: Return with no selected
                    // row opened no test detail.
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

                    // The click must make (1, 3) the current cell before the pick, as the next
                    // assertion checks.
                    ClickCell(oGrid, 1, 3);                                         // the Reason cell, in the header rows
                    Assert.Equal(GridRangeInfo.Cell(1, 3), oGrid.CurrentCell.RangeInfo);
                    Pick(oGrid, 1, 3, "Maintenance");

                    // The picked text reaches the session as the matching enum value.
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
        public void RunDialogWithALabelOffsetRefusesAnEmptyRowWithAMessage()
        {
            // Built with no main form or file, so no temp file is needed; the grid, the run dialog
            // and the driver are all disposed at the end of the block.
            using (DialogDriver oDriver = new DialogDriver(oDialog => oDialog.Close()))
            using (BoundGrid oGrid = new BoundGrid())
            using (RunTest oRunTest = new RunTest(oGrid, ERowSelectionMode.Single, new[] { 7, 8 }, 2, null, 1))
            {
                oRunTest.Show();
                ((TextBox)Member(oRunTest, "textBoxSingle")).Text = "";
                ((Button)Member(oRunTest, "btnRun")).PerformClick();
                // DialogResult stays None, so the dialog is not closed by the refused Run.
                Assert.Equal(DialogResult.None, oRunTest.DialogResult);
                Assert.StartsWith("MessageBoxForm", Assert.Single(oDriver.Titles));
            }
        }

        [Fact]
        public void TapChangerRowsWizardOffersTheHighWindingsDetcThenTheLowWindingsLtc()
        {
            string sFile = TempFile();
            try
            {
                using (new DialogDriver(oDialog => oDialog.Close()))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.TwoWindingTransformer, sFile))
                {
                    // The LTC, on the low winding, is added before the DETC, on the high winding,
                    // yet both wizards are expected to list the DETC first; the row order
                    // therefore does not follow the order in which the tap changers were added.
                    DataModel oModel = DtaDispatcher.Model;
                    TapChangerNameplate oLTC = oModel.AddTapChanger(ETapChangerType.LTC, EWinding.Low);
                    TapChangerNameplate oDETC = oModel.AddTapChanger(ETapChangerType.DETC, EWinding.High);
                    string[] asLabels = { oModel.BuildTapChangerLabel(oDETC), oModel.BuildTapChangerLabel(oLTC) };

                    // The exciting current tests, and the H-L ratio tests that step the tap
                    // changers of both their windings.
                    foreach (AddTapChangerRowsWizard oWizard in new[] { new AddTapChangerRowsWizard(oModel, global::Obsaro.DtaCommon.ETest.ExcitingCurrent),
                                                                          new AddTapChangerRowsWizard(oModel, global::Obsaro.DtaCommon.ETest.Ratio, EWindingPairs.HighToLow) })
                        using (oWizard)
                        {
                            oWizard.Show();
                            BoundGrid oGrid = (BoundGrid)Member(oWizard, "boundGrid1");
                            // Column 2 of rows 5 and 6 holds the labels, and the same two rows are
                            // checked for the exciting current wizard and for the H-L ratio
                            // wizard.
                            Assert.Equal(asLabels, new[] { oGrid[5, 2].Text, oGrid[6, 2].Text });    // the rows from the first data row
                        }

                    // With only a custom tap's positions in the tests, the DETC still starts at its
                    // nominal position.
                    TapChangerNameplates oTCs = oModel.GetTapChangerNameplates();
                    // The custom tap, on the high winding, references the DETC at position 4.
                    CustomTap oCustomTap = new CustomTap { Winding = EWinding.High };
                    oCustomTap.TapChangers.References.Add(new TapChangerRefFields(oDETC.Id, 4, ETapChangerType.DETC));
                    // It is the first custom tap, so AddCustomTapIfUnique accepts it and returns
                    // true.
                    Assert.True(oTCs.AddCustomTapIfUnique(oCustomTap));
                    oTCs.UseOnlyCustomTapPositionsInTests = true;
                    using (AddTapChangerRowsWizard oWizard = new AddTapChangerRowsWizard(oModel, global::Obsaro.DtaCommon.ETest.ExcitingCurrent))
                    {
                        oWizard.Show();
                        // Even with only custom taps in use, row 5, column 3 shows the DETC's step
                        // at index StepsDown, not the custom tap's position 4.
                        Assert.Equal(oDETC.GetStepPosition(oDETC.StepsDown), ((BoundGrid)Member(oWizard, "boundGrid1"))[5, 3].Text);
                    }
                    oForm.DtaDispatcher.ModelNeedsSave = false;
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        [Fact]
        public void TapChangerRowsWizardAddsTheRatioAndWindingResistanceRowsItsPanelsAskFor()
        {
            string sFile = TempFile();
            // Declared outside the using block so that the dialog handler, which runs only once
            // the wizard opens, can use the DETC that 452 assigns.
            TapChangerNameplate oDETC = null;
            try
            {
                // The first test of a view is added with the wizard: the DETC (the only tap
                // changer, so the pivot) stepped from its nominal position to the fifth.
                using (new DialogDriver(oDialog =>
                {
                    // The wizard is answered by setting the end position to step 4 and the test kV
                    // to 10, then pressing OK. Any other dialog is answered Yes.
                    if (oDialog is AddTapChangerRowsWizard oWizard)
                    {
                        BoundGrid oGrid = (BoundGrid)Member(oWizard, "boundGrid1");
                        // Row 5, column 4 carries the ENDPOS field, given the DETC's step position
                        // at index 4.
                        oWizard.CellChanged(oGrid, 5, 4, oWizard, "ENDPOS", null, oDETC.GetStepPosition(4), null);
                        oWizard.CellChanged(oGrid, 1, 3, oWizard, "RequestedTestkV", null, 10.0, null);
                        // The OK handler is called directly by reflection, with a null sender.
                        Invoke(oWizard, "btn_OK_Click", null, EventArgs.Empty);
                    }
                    else
                        oDialog.DialogResult = DialogResult.Yes;                    // the multi-row choice
                }))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.ThreeWindingTransformer, sFile))
                {
                    DataModel oModel = DtaDispatcher.Model;
                    oDETC = oModel.AddTapChanger(ETapChangerType.DETC, EWinding.High);
                    OuterTabPanelBase oTestPlan = oForm.FindOuterTabPanelBySelector(EDtaMainTabs.TestPlan);
                    // Both panels are added as inner tabs under their selectors, so that
                    // ShowTestPlanTab can find and select them.
                    oTestPlan.AddInnerTabPanel(new ObsaroTTRPanel(EWindingPairs.HighToTertiary), "HT", EDtaTestPlanTabs.ObsaroRatioHT);
                    oTestPlan.AddInnerTabPanel(new M7WindingResistancePanel(), "WR", EDtaTestPlanTabs.M7WindingResistance);

                    ObsaroTTRPanel oRatio = ShowTestPlanTab<ObsaroTTRPanel>(oForm, EDtaTestPlanTabs.ObsaroRatioHT);
                    // "ADD" in row 5, column 1, with no value, is what opens the wizard that the
                    // dialog handler answers.
                    oRatio.CellChanged((BoundGrid)Member(oRatio, "grid1"), 5, 1, null, "ADD", null, null, null);
                    Assert.Equal(new[] { 2, 3, 4 }, oModel.GetObsaroRatioTestList(EWindingPairs.HighToTertiary).ConvertAll(o => o.RatioFields.TapChangers.References[0].Position));
                    M7WindingResistancePanel oResistance = ShowTestPlanTab<M7WindingResistancePanel>(oForm, EDtaTestPlanTabs.M7WindingResistance);
                    // The same wizard answer gives the winding resistance list of the high winding
                    // the same three positions as the H-T ratio list.
                    oResistance.CellChanged((BoundGrid)Member(oResistance, "gridTests"), 5, 1, null, "ADD", null, null, null);
                    Assert.Equal(new[] { 2, 3, 4 }, oModel.GetM7WindingResistanceTestList(EWinding.High).ConvertAll(o => o.TapChangers.References[0].Position));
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
                // A Dta is constructed before the model is built here, since this test builds and
                // saves its own file rather than going through OpenNewFile.
                new global::Obsaro.ObsaroTestAssistant.Dta();
                SFRADataModel oFileModel = SFRADataModel.NewSFRAModel(EApparatus.TwoWindingTransformer);
                oFileModel.CurrentDtaSession.SessionNote = "first visit";
                // NewTestSession makes the new session current, so the note set next belongs to
                // it, while "first visit" stays on the older session.
                oFileModel.NewTestSession();                                        // the newest session comes first
                oFileModel.CurrentDtaSession.SessionNote = "second visit";
                // Serialize reports success with true; the file must exist before it is opened at
                // 489.
                Assert.True(oFileModel.Serialize(sFile));

                using (new DialogDriver(oDialog => oDialog.Close()))
                using (DtaMainForm oForm = new DtaMainForm())
                {
                    oForm.Show();
                    oForm.DtaDispatcher.OpenFiles(new IFileDescriptor[] { new global::Obsaro.ObsaroTestAssistant.IO.DtaFileDescriptor { FullPath = sFile } }, EFileOpenType.UseDefault, false);
                    var oNotes = ShowTestPlanTab<DtaNotesPanel>(oForm, EDtaTestPlanTabs.Notes);
                    // The notes panel opens on the current session, which is the newer one.
                    Assert.Contains("second visit", NoteEditor(oNotes).textControl1.Text);

                    UserControl oNavigator = (UserControl)Member(oForm, "sessionNavigator1");
                    ((Button)Member(oNavigator, "btnPrev")).PerformClick();         // back to the older session

                    // After Prev the older session is at index 1. Prev turns off at that end of
                    // the list, and Next turns on.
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

        /// <summary>
        /// The test parameters a plan hands its run dialog when fSequence runs it on a new file of
        /// eApparatus, at a 60 Hz line with the readings typed in.
        /// </summary>
        private static TestParameters[] ParametersAt60Hz(EApparatus eApparatus, Action<DataModel> fSequence)
        {
            string sFile = TempFile();
            // Both preferences are saved first, because the sequence needs them changed and they
            // are shared with every other test.
            ELineFrequency eLine = Dta.SessionPreferences.LineFrequency;
            EDataEntryMode eEntry = Dta.SessionPreferences.DataEntryMode;
            TestParameters[] cParams = null;
            try
            {
                // The handler keeps the private m_cTestParams of whichever dialog opens, then
                // closes it. If several dialogs open, the last one wins; if none opens, null is
                // returned.
                using (new DialogDriver(oDialog => { cParams = (TestParameters[])Member(oDialog, "m_cTestParams"); oDialog.Close(); }))
                using (DtaMainForm oForm = OpenNewFile(eApparatus, sFile))
                {
                    // The preferences are changed only after the file is open, and just before the
                    // sequence runs.
                    Dta.SessionPreferences.LineFrequency = ELineFrequency.Hertz60;
                    Dta.SessionPreferences.DataEntryMode = EDataEntryMode.Manual;          // the readings typed in
                    fSequence(DtaDispatcher.Model);
                }
                // The return sits inside the try block, so the finally still restores both
                // preferences and deletes the file before the caller gets the array.
                return cParams;
            }
            finally
            {
                Dta.SessionPreferences.LineFrequency = eLine;
                Dta.SessionPreferences.DataEntryMode = eEntry;
                File.Delete(sFile);
            }
        }

        [Fact]
        public void CapacitorTestsRunAtTheLineFrequency()
        {
            TestParameters[] cParams = ParametersAt60Hz(EApparatus.SF6DeadTankBreaker, oModel =>
            {
                var oRow = new CapacitorTest { RequestedTestkV = 10.0, Phase = EPhaseDesignations.PhaseA };
                // The circuit array holds four default values, and the lists give one row at index
                // 0.
                new CapacitorTestPlan(oModel).TestSequencer(new List<int> { 0 }, new List<CapacitorTest> { oRow },
                    new ECircuitDescription[4], new List<int> { 5 });
            });
            // Exactly one set of parameters was handed to the run dialog, and its base frequency
            // follows the 60 Hz line preference set in ParametersAt60Hz.
            Assert.Equal(EBaseFrequency.FREQ_60HZ, ((PowerFactorTestParameters)Assert.Single(cParams)).BaseFrequency);
        }

        [Fact]
        public void ACouplingCapacitorTestSetUpAtA60HzLineRunsOnTheInstrument()
        {
            TestParameters[] cParams = ParametersAt60Hz(EApparatus.CouplingCapacitor, oModel =>
                new CouplingCapacitorOverallTestPlan(oModel).TestSequencer(new List<int> { 0 },
                    new List<CouplingCapacitorOverallTest> { new CouplingCapacitorOverallTest { RequestedTestkV = 2.0 } },
                    new[] { ECircuitDescription.CIRC_GAR_RB }, new List<int> { 5 }));
            var oParams = (PowerFactorTestParameters)Assert.Single(cParams);
            var oResults = new PowerFactorTestResults();
            var oConfig = new ConfigurationParameters { SettlingTime = 1, RampingMode = EVoltageRampingMode.AUTOMATIC, AutoVoltageStep = 1000 };

            // The BackgroundWorker allows progress and cancellation and the DoWorkEventArgs has no
            // argument, so RunTest runs synchronously on this thread with the parameters captured
            // above.
            Assert.True(SimulatedM4100().RunTest(oConfig, oParams, oResults, new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true }, new DoWorkEventArgs(null)));
            Assert.Equal(TEST_STATUS.FINAL, oResults.Status);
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
                    // The sweep goes from 1000 Hz down to 0.1 Hz, that is 100 mHz, and the test
                    // voltage is left at its default.
                    var oTest = new DfrTestMisc { StartFrequency = 1000.0, StopFrequency = 0.1 };
                    // The progress dialog's gauge refuses to be built here, without its licence.
                    Assert.Throws<LicenseException>(() => new DFRTestPlan(DtaDispatcher.Model).TestSequencer(
                        new List<int> { 0 }, new List<DfrTestBase> { oTest }, new List<int> { 5 }, EHVMode.ModeI));
                    // No dialog was recorded before the throw, so the voltage was accepted and the
                    // sequence got as far as building the progress dialog.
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
            // Each reading is 1000 mΩ once converted: 1 Ω = 1000 mΩ, 1e-6 MΩ = 1 Ω = 1000 mΩ, and
            // 1000 mΩ as typed.
            cFields[0].Resistance1 = 1.0; cFields[0].Units1 = EOhmUnits.Ohms;
            cFields[1].Resistance1 = 1e-6; cFields[1].Units1 = EOhmUnits.MegOhms;
            cFields[2].Resistance1 = 1000.0; cFields[2].Units1 = EOhmUnits.MilliOhms;

            // The plan is built with a null model. The result, 3000 to six places, equals the
            // three converted readings summed.
            Assert.Equal(3000.0, new ManualWindingResistanceTestPlan(null).WyeCalculatedResistance(oTest, EBushingVoltage.High), 6);
        }

        [Fact]
        public void ManualExternalReferenceReadingsAreTakenAtTheirPickedMultipliers()
        {
            var oResults = new ExternalReferenceTestResults();
            // The readings go in without units; only the multipliers picked at 610 and 611 scale
            // them.
            var oReadings = new CorrectedPowerFactorTestBase { TestkV = 10.0, mA = 40.0, Watts = 0.2, MeasuredCapacitance = 5.0 };
            using (new DialogDriver(oDialog => oDialog.Close()))
            using (var oDlg = new ManualExtReferenceDialog(new[] { new ExternalReferenceTestParameters() }, new[] { oResults }, new[] { oReadings }))
            {
                oDlg.Show();
                BoundGrid oGrid = (BoundGrid)Member(oDlg, "grid1");
                // Row 3, column 8 is the watts multiplier cell: 0.2 W × 10 = 2.0 W, as asserted at
                // 614.
                Pick(oGrid, 3, 8, "x10");                                          // the watts' multiplier
                Pick(oGrid, 3, 10, "x1000");                                       // the capacitance's
                ((Button)Member(oDlg, "btnOK")).PerformClick();
            }
            // These asserts run after the dialog is disposed; the OK press had already filled the
            // results object.
            Assert.Equal(2.0, oResults.Watts, 6);
            // 2 W over 10 kV × 40 mA = 400 VA gives 0.005, which is 0.5 as a percentage.
            Assert.Equal(0.5, oResults.PowerFactor, 6);
            // 5 × 1000 = 5000 from the x1000 picked at 611.
            Assert.Equal(5000.0, oResults.Capacitance, 6);
        }

        [Fact]
        public void ManualExternalReferenceInductanceIsTakenWithASecondRowLeftBlank()
        {
            var oResults = new ExternalReferenceTestResults();
            // The watts are given directly as 2.0 here, so the power factor comes out at 0.5
            // again, with no multiplier picked.
            var oFields = new ExtRefResultsFields { TestkV = 10.0, mA = 40.0, Watts = 2.0, MeasuredCapacitance = 5.0, Inductance = 1.5 };
            using (new DialogDriver(oDialog => oDialog.Close()))
            using (var oDlg = new ManualExtReferenceDialog(new[] { new ExternalReferenceTestParameters(), new ExternalReferenceTestParameters() },
                new[] { oResults, new ExternalReferenceTestResults() }, oFields))
            {
                oDlg.Show();
                ((Button)Member(oDlg, "btnOK")).PerformClick();
                // OK closes the dialog even though the second row is blank.
                Assert.Equal(DialogResult.OK, oDlg.DialogResult);
            }
            // The inductance, 1.5, is carried unchanged into the first results object.
            Assert.Equal(1.5, oResults.Inductance, 6);
            Assert.Equal(0.5, oResults.PowerFactor, 6);
        }
    }
}
