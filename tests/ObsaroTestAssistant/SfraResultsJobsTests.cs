/*
 * Drives the main form through its SFRA results, overlay, correlation and history tabs with real
 * WinForms controls, using a fresh temporary .sfrx built from SimParams.dat for each test.
 * WithOpenFile writes that file, opens it through the form's dispatcher under a DialogDriver whose
 * callback closes any dialog it is handed, and then runs the test's job against the open form.
 * Jobs select tabs, pump messages with Application.DoEvents, and press controls either directly or
 * by invoking their protected handlers through reflection. Overlay tests use WithOtherFileFolder
 * to put a second copy in a folder on the recent foreign-trace folders list, and WaitFor polls
 * while the retrieve dialog's tree fills. State shared between tests includes
 * Dta.SessionPreferences and the static DtaDispatcher.Model, and tests that change a stored colour
 * restore and save it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Obsaro.IO;
using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.IO;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.SFRA6DataModel;
using Obsaro.UI;
using Obsaro.UI.Grid;
using Obsaro.Util;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using SFRA.Tests.Helpers;
using Solvonex.Classes;
using Xunit;

namespace SFRA.Tests.ObsaroTestAssistant
{
    /// <summary>
    /// The SFRA results jobs (011 SFRAResultsPanel's inner tabs, the test summary) on an .sfrx file
    /// opened into the main form.
    /// </summary>
    public class SfraResultsJobsTests
    {
        /// <summary>
        /// Runs once, before the first test of the class starts, so every test runs after
        /// ShippedDefaults.LayBesideHost.
        /// </summary>
        static SfraResultsJobsTests() => ShippedDefaults.LayBesideHost();

        /// <summary>
        /// Opens the simulator's model (one two-winding trace, H1-H3) as an .sfrx file, with a second
        /// test row holding the same trace when asked, into a new main form.
        /// </summary>
        private static void WithOpenFile(Action<DtaMainForm> oJob, bool bTwoTraces = false)
        {
            // The instance is discarded at once; it is constructed only for its side effects,
            // before Dta.SessionPreferences is read or written below.
            new Dta();
            // Set before the file is opened, so the open and everything the job does run with this
            // preference off.
            Dta.SessionPreferences.ConvertToDryType = false;
            // A GUID in "N" format (32 hex digits, no hyphens) gives each run its own file, so
            // repeated or overlapping tests never share one.
            string sFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sfrx");
            // The simulator's parameters are an XML document, and that document is written out
            // unchanged as the .sfrx unless a second row is asked for.
            XDocument oDoc = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SimParams.dat"));
            if (bTwoTraces)
            {
                // Only the first row set is duplicated; First throws if the document has none.
                XElement oRow = oDoc.Descendants("sfra-custom-test-row-set").First();
                // The copy is made before the attributes change, so it keeps the original H1-H3
                // identifier and red lead and sits after the original. The original, now first,
                // becomes H2-H3, giving list order H2-H3 then H1-H3.
                oRow.AddAfterSelf(new XElement(oRow));
                oRow.SetAttributeValue("test-identifier", "H2-H3");
                oRow.SetAttributeValue("red-lead", "H2");
            }
            // Written before the try, so the finally only ever deletes a file that was saved.
            oDoc.Save(sFile);
            try
            {
                // The form is disposed once the job returns, so each test gets its own form.
                using (DtaMainForm oForm = new DtaMainForm())
                {
                    // The driver's callback closes the dialog it is given, so the open cannot stop
                    // on a dialog that no one answers.
                    using (new DialogDriver(oDialog => oDialog.Close()))
                    {
                        oForm.Show();
                        oForm.DtaDispatcher.OpenFiles(new IFileDescriptor[] { new DtaFileDescriptor { FullPath = sFile } }, EFileOpenType.UseDefault, true);
                        // Pumps pending messages so the open finishes its UI work while the driver
                        // is still in scope.
                        Application.DoEvents();
                    }
                    // The job runs after the driver is disposed, so any dialog a job opens needs
                    // its own DialogDriver.
                    oJob(oForm);
                }
            }
            finally
            {
                // Runs after the form is disposed, and also when the open or the job throws.
                File.Delete(sFile);
            }
        }

        /// <summary>
        /// Searches direct children only and returns null if none matches, so a missing control
        /// shows up as a NullReferenceException at its first use.
        /// </summary>
        private static T Child<T>(Control oParent) where T : Control
        {
            return oParent.Controls.OfType<T>().FirstOrDefault();
        }

        [Fact]
        public void ResultsTabPlotsTheOpenFilesTraces()
        {
            WithOpenFile(oForm =>
            {
                // Selects the outer SFRA results tab and its inner results panel, and returns that
                // panel.
                var oPanel = oForm.SelectInnerTabPanelBySelectors(EDtaMainTabs.SFRAResults, EDtaTestPlanTabs.SFRAResults);
                Application.DoEvents();
                Assert.IsType<SFRA_ResultsPanel>(oPanel);
                CheckedListBox lstTraces = Child<CheckedListBox>(oPanel);
                // The one-trace file gives exactly one entry in the trace list.
                Assert.Single(lstTraces.Items);
                // Ticking the entry is what puts its trace on the plot; nothing is plotted before
                // it.
                lstTraces.SetItemChecked(0, true);
                Application.DoEvents();
                var oSignalControl = Child<SFRA_ResultsPlotControl>(oPanel).SignalControl;
                // Assert.Single returns the only signal, and fails if ticking drew none or more
                // than one.
                var oSignal = Assert.Single(oSignalControl.PlotModel.Signals);
                // The legend's swatch shows the trace's colour (the file stores none for it).
                Assert.Equal(oSignal.PlotChannel.Color, oSignalControl.LegendForm.AllTraceGroups.Single().GetAllTraceItems().Single().TraceColor);
            });
        }

        [Fact]
        public void ATraceOfFewerPointsThanTheSmoothingWindowIsPlottedSmoothed()
        {
            WithOpenFile(oForm =>
            {
                // Smoothing is switched on before the tab is shown, so the panel's first plot
                // already uses it.
                Dta.SessionPreferences.SFRA_ApplySmoothing = true;
                var oPanel = oForm.SelectInnerTabPanelBySelectors(EDtaMainTabs.SFRAResults, EDtaTestPlanTabs.SFRAResults);
                Application.DoEvents();
                // A sweep of 10 points (the SFRA preferences allow from 1), as the simulator leaves it.
                SFRATestResult oResult = ((SFRADataModel)DtaDispatcher.Model).GetAllSFRATestResults(false).Single();
                // Keeps the first ten points and drops the rest. This needs at least ten to start
                // with, or the negative count makes RemoveRange throw.
                oResult.InstrumentResults.InstrumentResults.RemoveRange(10, oResult.InstrumentResults.InstrumentResults.Count - 10);
                Child<CheckedListBox>(oPanel).SetItemChecked(0, true);
                Application.DoEvents();
                // The cast fails unless the plotted channel is an XY trace; Assert.Single also
                // requires that only one signal was drawn.
                var oChannel = (PlotChannelTraceXY)Assert.Single(Child<SFRA_ResultsPlotControl>(oPanel).SignalControl.PlotModel.Signals).PlotChannel;
                // All ten points are drawn, although the sweep is shorter than the smoothing
                // window.
                Assert.Equal(10, oChannel.Count);
                Assert.All(Enumerable.Range(0, 10), i => Assert.InRange(oChannel[i].Y, -20.0, -3.0));      // the points lie between -16.2 and -4.1 dB
            });
        }

        [Fact]
        public void PlotsLegendAndReadoutsWindowsShowOnlyWithTheirTab()
        {
            WithOpenFile(oForm =>
            {
                var oPanel = oForm.SelectInnerTabPanelBySelectors(EDtaMainTabs.SFRAResults, EDtaTestPlanTabs.SFRAResults);
                Application.DoEvents();
                Child<CheckedListBox>(oPanel).SetItemChecked(0, true);
                Application.DoEvents();
                var oSignalControl = Child<SFRA_ResultsPlotControl>(oPanel).SignalControl;
                // The user presses the plot's Cursors and Legend buttons.
                foreach (string sTag in new[] { "CURSORS", "LEGEND" })
                {
                    // Searches every ToolStrip inside the signal control for the item tagged with
                    // the name; Single fails if the tag is missing or appears on more than one
                    // item.
                    var oItem = Descendants(oSignalControl).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => (i.Tag as string) == sTag);
                    // Invokes the owning strip's protected OnItemClicked, which raises ItemClicked
                    // as a real click would, without mouse input.
                    typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oItem.Owner, new object[] { new ToolStripItemClickedEventArgs(oItem) });
                }
                // Both buttons have opened their windows.
                Assert.True(oSignalControl.CursorReadoutsForm.Visible && oSignalControl.LegendForm.Visible);

                // Moving to the nameplate tab must hide both floating windows.
                oForm.SelectOuterTabPageBySelector(EDtaMainTabs.Nameplate);
                Application.DoEvents();
                Assert.False(oSignalControl.CursorReadoutsForm.Visible || oSignalControl.LegendForm.Visible);
                // Coming back to the tab must show them again without another button press, so
                // their shown state is kept while they are hidden.
                oForm.SelectInnerTabPanelBySelectors(EDtaMainTabs.SFRAResults, EDtaTestPlanTabs.SFRAResults);
                Application.DoEvents();
                Assert.True(oSignalControl.CursorReadoutsForm.Visible && oSignalControl.LegendForm.Visible);
            });
        }

        [Fact]
        public void ATraceHiddenInThePlotsLegendIsUntickedInTheListAndTheModel()
        {
            WithOpenFile(oForm =>
            {
                var oPanel = oForm.SelectInnerTabPanelBySelectors(EDtaMainTabs.SFRAResults, EDtaTestPlanTabs.SFRAResults);
                Application.DoEvents();
                CheckedListBox lstTraces = Child<CheckedListBox>(oPanel);
                lstTraces.SetItemChecked(0, true);
                Application.DoEvents();
                // The user unticks the trace in the legend window.
                Child<SFRA_ResultsPlotControl>(oPanel).SignalControl.LegendForm.AllTraceGroups.Single().GetAllTraceItems().Single().IsChecked = false;
                Application.DoEvents();
                // The legend change reaches the list's tick box for the same trace.
                Assert.False(lstTraces.GetItemChecked(0));
                // It also clears the model's TraceVisible flag for that trace.
                Assert.False(((SFRADataModel)DtaDispatcher.Model).GetAllSFRATestResults(false).Single().TraceVisible);
            });
        }

        [Fact]
        public void AGridColourPickedInPreferencesReachesTheResultsPlot()
        {
            WithOpenFile(oForm =>
            {
                Color oWas = Dta.SessionPreferences.PlotGridColor;
                // Picks a colour different from the current one, so the later assertion proves
                // that a change took place. Colours are compared by ARGB because Color equality
                // also compares names.
                Color oPick = (oWas.ToArgb() == Color.Red.ToArgb()) ? Color.Blue : Color.Red;
                try
                {
                    var oPanel = oForm.SelectInnerTabPanelBySelectors(EDtaMainTabs.SFRAResults, EDtaTestPlanTabs.SFRAResults);
                    Application.DoEvents();
                    // The user picks a grid colour on the SFRA preferences tab, then comes back.
                    Control oPrefs = oForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Preferences, EDtaPreferenceTabs.SFRA_Config, true);
                    // Searches all of the preferences panel's nested controls by name; First
                    // throws if the picker is absent.
                    var oPicker = (Syncfusion.Windows.Forms.ColorPickerButton)Descendants(oPrefs).First(c => c.Name == "btnPlotGridColorPicker");
                    // Each swatch's Tag must equal the named Color exactly, since Equals here also
                    // compares the name.
                    Control oSwatch = Descendants(oPicker.ColorUI).First(c => oPick.Equals(c.Tag));
                    // Invokes the swatch's protected OnClick, which raises Click as a mouse click
                    // would.
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oSwatch, new object[] { EventArgs.Empty });
                    // Returning to the results tab is the point at which the plot must show the
                    // new grid colour.
                    oForm.SelectInnerTabPanelBySelectors(EDtaMainTabs.SFRAResults, EDtaTestPlanTabs.SFRAResults);
                    Application.DoEvents();
                    Assert.Equal(oPick.ToArgb(), Child<SFRA_ResultsPlotControl>(oPanel).SignalControl.PlotGridColor.ToArgb());
                }
                finally
                {
                    // Restores the colour that was there before, even when an assertion fails.
                    Dta.SessionPreferences.PlotGridColor = oWas;
                    // Saving writes the restored value back, so later tests and runs start from
                    // the earlier colour.
                    Dta.SessionPreferences.SaveAllRegistrySettings(true);
                }
            });
        }

        [Fact]
        public void ALiveTraceColourPickedInPreferencesIsToldAsTheTraceColour()
        {
            WithOpenFile(oForm =>
            {
                Color oWas = Dta.SessionPreferences.SFRA_LiveTraceColor;
                Color oPick = (oWas.ToArgb() == Color.Red.ToArgb()) ? Color.Blue : Color.Red;
                var cTold = new List<object>();
                // Records the Item of each PreferencesChanged event. The handler is attached
                // before the click, so every notification the pick causes is captured.
                oForm.DtaDispatcher.PreferencesChanged += (s, e) => cTold.Add(e.Item);
                try
                {
                    Control oPrefs = oForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Preferences, EDtaPreferenceTabs.SFRA_Config, true);
                    var oPicker = (Syncfusion.Windows.Forms.ColorPickerButton)Descendants(oPrefs).First(c => c.Name == "btnLiveTraceColorPicker");
                    Control oSwatch = Descendants(oPicker.ColorUI).First(c => oPick.Equals(c.Tag));
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oSwatch, new object[] { EventArgs.Empty });
                    // The pick is stored in the session preferences immediately, with no tab
                    // change needed.
                    Assert.Equal(oPick.ToArgb(), Dta.SessionPreferences.SFRA_LiveTraceColor.ToArgb());
                    // Exactly one notification must arrive, and its item must be TraceColor; a
                    // second event or any other item fails.
                    Assert.Equal(new object[] { global::Obsaro.Plotting.Preferences.EPreferenceItemPlot.TraceColor }, cTold);
                }
                finally
                {
                    // Restores and saves the earlier live trace colour, as the grid colour test
                    // does.
                    Dta.SessionPreferences.SFRA_LiveTraceColor = oWas;
                    Dta.SessionPreferences.SaveAllRegistrySettings(true);
                }
            });
        }

        [Fact]
        public void ScanEditorDeletesATraceOfTheSelectedTestRow()
        {
            WithOpenFile(oForm =>
            {
                // Turned off so the delete goes ahead without a confirmation dialog that the
                // driver below does not answer.
                Dta.SessionPreferences.ConfirmRowDelete = false;
                var oPanel = oForm.SelectInnerTabPanelBySelectors(EDtaMainTabs.SFRAResults, EDtaTestPlanTabs.SFRAResults);
                Application.DoEvents();
                CheckedListBox lstTraces = Child<CheckedListBox>(oPanel);
                // With two traces, index 1 is the second entry in the list.
                lstTraces.SelectedIndex = 1;
                // Assumes the model lists its results in the same order as the trace list, so
                // index 1 refers to the same row that is selected.
                SFRATestBase oTest = ((SFRADataModel)DtaDispatcher.Model).GetAllSFRATestResults(false)[1].TestReference;

                // The user presses the delete button of the row's one scan, then Close.
                using (new DialogDriver(oDialog =>
                {
                    // Requires exactly one BoundGrid in the scan editor.
                    BoundGrid oGrid = Descendants(oDialog).OfType<BoundGrid>().Single();
                    ((ICellChangeListener)oDialog).CellChanged(oGrid, 0, 0, null, "DeleteTrace", oTest.SFRATestResults[0], null, null);
                    // The button whose DialogResult is Ignore is the one that closes the editor.
                    Descendants(oDialog).OfType<Button>().Single(b => b.DialogResult == DialogResult.Ignore).PerformClick();
                }))
                {
                    ((Button)oPanel.HintControls[1]).PerformClick();     // Run, then the scans
                }
                Application.DoEvents();

                // The row's only scan is gone from its test.
                Assert.Empty(oTest.SFRATestResults);
                // The list drops from two entries to one.
                Assert.Single(lstTraces.Items);
            }, true);
        }

        [Fact]
        public void ScanEditorShowsEachTraceOnItsOwnTapChangerRows()
        {
            WithOpenFile(oForm =>
            {
                // Two scans of the row, both on the HV winding's LTC and DETC.
                SFRADataModel oModel = (SFRADataModel)DtaDispatcher.Model;
                SFRATestBase oTest = oModel.GetAllSFRATestResults(false)[0].TestReference;
                // Adds the same result object a second time, so the test now has two scans.
                oTest.SFRATestResults.Add(oTest.SFRATestResults[0]);
                // Creates an LTC and then a DETC tap changer on the high winding and references
                // both from the test, in that order. Each label is kept for the expected grid
                // text.
                string[] asTCs = new[] { ETapChangerType.LTC, ETapChangerType.DETC }.Select(eType =>
                {
                    TapChangerNameplate oTC = oModel.AddTapChanger(eType, EWinding.High);
                    oTest.TapChangers.References.Add(new TapChangerRefFields(oTC.Id, -1, eType));
                    return oModel.BuildTapChangerLabel(oTC);
                }).ToArray();
                var oPanel = oForm.SelectInnerTabPanelBySelectors(EDtaMainTabs.SFRAResults, EDtaTestPlanTabs.SFRAResults);
                Application.DoEvents();
                Child<CheckedListBox>(oPanel).SelectedIndex = 0;

                string[] asShown = null;
                using (new DialogDriver(oDialog =>
                {
                    BoundGrid oGrid = Descendants(oDialog).OfType<BoundGrid>().Single();
                    // Reads rows 4 to 7 (Range(4, 4) gives 4, 5, 6, 7), joining the text of
                    // columns 1 and 3 with a "|".
                    asShown = Enumerable.Range(4, 4).Select(r => oGrid[r, 1].Text + "|" + oGrid[r, 3].Text).ToArray();
                    oDialog.Close();
                }))
                {
                    ((Button)oPanel.HintControls[1]).PerformClick();     // Run, then the scans
                }
                string sDate = oTest.SFRATestResults[0].DateTested_UTC.ToLocalTime().ToString();
                // Each scan takes two rows, one for each tap changer. The date appears only on its
                // first row, so the rows read date|LTC, |DETC, date|LTC, |DETC.
                Assert.Equal(new[] { sDate + "|" + asTCs[0], "|" + asTCs[1], sDate + "|" + asTCs[0], "|" + asTCs[1] }, asShown);
                // Marks the changes made here as not needing a save before the form is disposed.
                oForm.DtaDispatcher.ModelNeedsSave = false;
            });
        }

        [Fact]
        public void OverlayRetrievesTheTracesOfAnotherFileAsForeignTraces()
        {
            WithOtherFileFolder(oForm =>
            {
                // Selects the overlay inner tab, which shows the same panel type as the results
                // tab.
                var oPanel = oForm.SelectInnerTabPanelBySelectors(EDtaMainTabs.SFRAResults, EDtaTestPlanTabs.SFRAOverlay);
                Application.DoEvents();
                CheckedListBox lstTraces = Child<CheckedListBox>(Assert.IsType<SFRA_ResultsPanel>(oPanel));
                // Before retrieval the list holds only the open file's own trace.
                Assert.Single(lstTraces.Items);
                // F2 and F9 on the tab, as the main form takes them, do nothing.
                foreach (Keys eKey in new[] { Keys.F2, Keys.F9 })
                    Assert.True((bool)typeof(DtaMainForm).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oForm, new object[] { new Message(), eKey }));

                // The user ticks the other file's trace in the retrieve traces dialog by one click on its text (the press
                // selects it before Click), unticks and ticks it again by clicks on its box, unticks it by Select none and ticks it by
                // Select all, and presses OK.
                using (new DialogDriver(oDialog =>
                {
                    MultiColumnTreeView oTree = Descendants(oDialog).OfType<MultiColumnTreeView>().Single();
                    // The dialog fills its tree in the background, so the test waits until a node
                    // carrying a test result appears.
                    WaitFor(() => Nodes(oTree.Root).Any(n => n.Tag is SFRATestResult));
                    // The other file holds exactly one trace.
                    var oNode = Nodes(oTree.Root).Single(n => n.Tag is SFRATestResult);
                    // The trace's parent chain is test, session and file; expanding from the file
                    // node makes the trace's check box visible, so it has real bounds.
                    oNode.Parent.Parent.Parent.ExpandAll();
                    Application.DoEvents();
                    // Bounds of the trace node's check box, used to place the simulated clicks.
                    Rectangle rBox = oNode.CheckBox.Bounds;
                    var abTicked = new List<bool>();
                    var asCount = new List<string>();       // the dialog's "Selected n" after each click
                    // Clicks first 4 pixels right of the box, on the text, then twice at the box's
                    // centre, all at the box's vertical middle.
                    foreach (int x in new[] { rBox.Right + 4, rBox.X + rBox.Width / 2, rBox.X + rBox.Width / 2 })
                    {
                        var oPress = new MouseEventArgs(MouseButtons.Left, 1, x, rBox.Y + rBox.Height / 2, 0);
                        // Raises mouse down, click and mouse up in that order through the tree's
                        // protected handlers.
                        foreach (string sOn in new[] { "OnMouseDown", "OnClick", "OnMouseUp" })
                            typeof(Control).GetMethod(sOn, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oTree, new object[] { oPress });
                        abTicked.Add(oNode.Checked);
                        asCount.Add(Descendants(oDialog).Single(o => o.Name == "lblSelected").Text);
                    }
                    Assert.Equal(new[] { true, false, true }, abTicked);
                    // The "Selected" label shows the same count after the first and third clicks,
                    // and a different count after the second.
                    Assert.True(asCount[0] == asCount[2] && asCount[0] != asCount[1]);
                    // Select none disables OK, Select all enables it again.
                    var abOK = new List<bool>();
                    // Clicks Select none and then Select all, recording after each whether OK is
                    // enabled.
                    foreach (LinkLabel oLink in new[] { "lnkSelNone", "lnkSelAll" }.Select(s => Descendants(oDialog).Single(o => o.Name == s)))
                    {
                        ClickLink(oLink);
                        abOK.Add(((Control)oDialog.AcceptButton).Enabled);
                    }
                    Assert.Equal(new[] { false, true }, abOK);
                    // Only the trace node itself ends up checked, not its test, session or file
                    // nodes.
                    Assert.Equal(new object[] { oNode }, oTree.CheckedNodes.Cast<object>());     // not its test, session and file nodes
                    oDialog.AcceptButton.PerformClick();
                    // If OK left the dialog open, it is closed here so the button press below can
                    // return.
                    if (oDialog.Visible)
                        oDialog.Close();
                }))
                {
                    ((Button)oPanel.HintControls[0]).PerformClick();
                }
                Application.DoEvents();

                // Exactly one foreign trace is added to the current session and flagged as
                // foreign.
                SFRATestResult oForeign = Assert.Single(((SFRADataModel)DtaDispatcher.Model).CurrentDtaSession.SFRAForeignTraces);
                Assert.True(oForeign.IsForeignTrace);
                // The list now shows the own trace and the retrieved one.
                Assert.Equal(2, lstTraces.Items.Count);

                // Both traces, of one description, are ticked and plotted.
                lstTraces.SetItemChecked(0, true);
                lstTraces.SetItemChecked(1, true);
                Application.DoEvents();
                // Both ticked traces are plotted.
                Assert.Equal(2, Child<SFRA_ResultsPlotControl>(oPanel).SignalControl.PlotModel.Signals.Count);
            });
        }

        [Fact]
        public void OverlaySelectAllAfterAFilteredRefreshTicksEachTraceOnce()
        {
            WithOtherFileFolder(oForm =>
            {
                var oPanel = oForm.SelectInnerTabPanelBySelectors(EDtaMainTabs.SFRAResults, EDtaTestPlanTabs.SFRAOverlay);
                Application.DoEvents();
                // The user filters the list on the file's name, refreshes it, then presses Select all.
                using (new DialogDriver(oDialog =>
                {
                    MultiColumnTreeView oTree = Descendants(oDialog).OfType<MultiColumnTreeView>().Single();
                    Func<string, Control> oNamed = sName => Descendants(oDialog).Single(o => o.Name == sName);
                    Func<bool> bTraceShown = () => Nodes(oTree.Root).Any(n => n.Tag is SFRATestResult);
                    // Waits for the first background fill before the filter is used.
                    WaitFor(bTraceShown);
                    ((Button)oNamed("btnFilter")).PerformClick();
                    // "other" matches the name of the copy that WithOtherFileFolder placed in the
                    // folder.
                    oNamed("txtFilter").Text = "other";
                    ClickLink(oNamed("lnkRefresh"));
                    // The refresh fills the tree again, so the test waits for the trace node to
                    // appear again.
                    WaitFor(bTraceShown);
                    ClickLink(oNamed("lnkSelAll"));
                    // Sequence equality means every trace node is checked exactly once, with no
                    // duplicates left over from the earlier fill.
                    Assert.Equal(Nodes(oTree.Root).Where(n => n.Tag is SFRATestResult), oTree.CheckedNodes.Cast<object>());     // what OK retrieves
                    oDialog.Close();
                }))
                {
                    ((Button)oPanel.HintControls[0]).PerformClick();
                }
            });
        }

        [Fact]
        public void OverlayRetrieveTracesOnAFreshProfileOpensOnTheDefaultDataFolder()
        {
            // Clearing the list leaves no recent folder, so the dialog must fall back to the
            // default data folder.
            new MRUList("ForeignTracesFolders", 10).Clear();       // no recent foreign-trace folders
            string sData = FileHelper.DefaultPersonalDataFolder;
            // CreateDirectory returns the folder's info whether or not it already existed; the
            // GUID name keeps this file apart from any others there.
            string sFile = Path.Combine(Directory.CreateDirectory(sData).FullName, Guid.NewGuid().ToString("N") + ".sfrx");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SimParams.dat"), sFile);
            try
            {
                WithOpenFile(oForm =>
                {
                    var oPanel = oForm.SelectInnerTabPanelBySelectors(EDtaMainTabs.SFRAResults, EDtaTestPlanTabs.SFRAOverlay);
                    Application.DoEvents();
                    string sNode = Path.GetFileName(sFile);
                    var asSeen = new List<string>();       // the folder box and list, then whether the tree shows the file after each fill
                    using (DialogDriver oDriver = new DialogDriver(oDialog =>
                    {
                        Func<string, Control> oNamed = sName => Descendants(oDialog).Single(o => o.Name == sName);
                        ComboBox cmbFolder = (ComboBox)oNamed("cmbFolder");
                        MultiColumnTreeView oTree = Descendants(oDialog).OfType<MultiColumnTreeView>().Single();
                        // Records the folder box's text and all of its items before any fill.
                        asSeen.Add(cmbFolder.Text + "|" + string.Join(",", cmbFolder.Items.Cast<string>()));
                        try
                        {
                            // The first fill, then Refresh and Include subfolders as the user clicks them.
                            foreach (Action oFill in new Action[] { () => { },
                                () => ClickLink(oNamed("lnkRefresh")),
                                () => ((Syncfusion.Windows.Forms.Tools.CheckBoxAdv)oNamed("chkSubfolders")).Checked = true })
                            {
                                oFill();
                                // Looks only at the tree's top-level nodes for the file's name.
                                Func<bool> bShown = () => oTree.Root.Nodes.Cast<Syncfusion.Windows.Forms.Tools.TreeNodeAdv>().Any(n => n.Text == sNode);
                                WaitFor(bShown);
                                // Records whether the file was shown. WaitFor gives up silently,
                                // so a timeout shows up here as False.
                                asSeen.Add(bShown().ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                            // Exceptions are recorded as text, so they fail the final comparison
                            // instead of escaping the dialog callback.
                            asSeen.Add(ex.ToString());
                        }
                        oDialog.Close();
                    }))
                    {
                        ((Button)oPanel.HintControls[0]).PerformClick();
                        // The dialog that was handled must be the retrieve traces dialog,
                        // identified by the start of its title.
                        Assert.Contains(oDriver.Titles, s => s.StartsWith(nameof(AddForeignTraceDialog)));
                    }
                    // Expected: the box shows the data folder with that folder as its only item,
                    // and the file is shown after each of the three fills.
                    Assert.Equal(new[] { sData + "|" + sData, "True", "True", "True" }, asSeen);
                    // The folder that was opened becomes the only entry in the recent
                    // foreign-trace folders list.
                    Assert.Equal(new[] { sData }, new MRUList("ForeignTracesFolders", 10).Values);
                });
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        /// <summary>
        /// Runs the job over an open file, with another file's trace in a folder that heads the
        /// recent foreign-trace folders.
        /// </summary>
        private static void WithOtherFileFolder(Action<DtaMainForm> oJob)
        {
            // A folder with a unique name, so that other.sfrx is the only .sfrx file in it.
            string sFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sFolder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SimParams.dat"), Path.Combine(sFolder, "other.sfrx"));
            // Adding the folder to the list of recent foreign-trace folders makes the retrieve
            // dialog offer it.
            new MRUList("ForeignTracesFolders", 10).AddValue(sFolder);
            try
            {
                WithOpenFile(oJob);
            }
            finally
            {
                // Recursive delete, removing the copied file along with the folder.
                Directory.Delete(sFolder, true);
            }
        }

        /// <summary>Lets the dialog's tree fill (on its background scan) until fDone, for up to five seconds.</summary>
        private static void WaitFor(Func<bool> fDone)
        {
            // Tries at most 100 times with 50 ms pauses, about five seconds. It returns silently
            // when time runs out, so callers must check the condition themselves.
            for (int i = 0; i < 100 && !fDone(); i++)
            {
                // Pumps messages so that work posted by the background fill reaches the tree.
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>A click on the link label's link.</summary>
        private static void ClickLink(Control oLink)
        {
            // Invokes the protected OnLinkClicked with the label's first link, raising LinkClicked
            // as a click on that link would.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oLink, new object[] { new LinkLabelLinkClickedEventArgs(((LinkLabel)oLink).Links[0]) });
        }

        private static IEnumerable<Control> Descendants(Control oParent)
        {
            // Lazy pre-order walk that yields each child and then all of its nested controls; the
            // parent itself is not included.
            return oParent.Controls.Cast<Control>().SelectMany(o => new[] { o }.Concat(Descendants(o)));
        }

        private static IEnumerable<Syncfusion.Windows.Forms.Tools.TreeNodeAdv> Nodes(Syncfusion.Windows.Forms.Tools.TreeNodeAdv oParent)
        {
            // The same walk over tree nodes; the starting node, such as the tree's root, is not
            // yielded.
            return oParent.Nodes.Cast<Syncfusion.Windows.Forms.Tools.TreeNodeAdv>().SelectMany(o => new[] { o }.Concat(Nodes(o)));
        }

        [Fact]
        public void TestSummaryListsEachSessionWithItsTestCounts()
        {
            WithOpenFile(oForm =>
            {
                // Selects the outer Results tab and its History panel.
                var oPanel = oForm.SelectInnerTabPanelBySelectors(EDtaMainTabs.Results, EDtaResultsTabs.History);
                Application.DoEvents();
                StyledGrid oGrid = Child<StyledGrid>(Assert.IsType<HistoryPanel>(oPanel));
                // The grid has two rows for the one file.
                Assert.Equal(2, oGrid.RowCount);
                // CellValue is compared as an object with a boxed int, so the cell must hold an
                // Int32 equal to 0, and the next cell 1.
                Assert.Equal(0, oGrid[2, 2].CellValue);
                Assert.Equal(1, oGrid[2, 3].CellValue);
            });
        }

        [Fact]
        public void CorrelationOfTwoTracesShowsTheirBandsInTheDetailsDialogAndPlot()
        {
            WithOpenFile(oForm =>
            {
                var oPanel = oForm.SelectInnerTabPanelBySelectors(EDtaMainTabs.SFRAResults, EDtaTestPlanTabs.SFRACorrelationAnalysis);
                Application.DoEvents();
                // Selecting the correlation tab opens exactly one AnalysisDetailsDialog.
                AnalysisDetailsDialog oDetails = Application.OpenForms.OfType<AnalysisDetailsDialog>().Single();
                Assert.True(oDetails.Visible);

                // The user ticks the traces for the analysis in the dialog: the first by a click, the second by Space.
                BoundGrid oGrid = (BoundGrid)typeof(AnalysisDetailsDialog).GetField("gridSelect", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oDetails);
                // Clicks row 3, column 3, ticking the first trace.
                NameplateJobsTests.ClickCell(oGrid, 3, 3);
                // Moves the current cell to row 4 so that the Space key ticks the second trace.
                oGrid.CurrentCell.MoveTo(4, 3);
                // Raises the protected OnKeyPress with a space, as a key press would.
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oGrid, new object[] { new KeyPressEventArgs(' ') });
                Application.DoEvents();
                SFRADataModel oModel = (SFRADataModel)DtaDispatcher.Model;

                // Both ticks reach the session's analysis traces.
                Assert.Equal(2, oModel.CurrentDtaSession.SFRAAnalysisTraces.Count);
                // Five correlation results are produced for the pair.
                Assert.Equal(5, oDetails.CorrelationResults.Count);
                // Both rows hold the same trace, so every coefficient is 1.0 to six decimal
                // places.
                Assert.All(oDetails.CorrelationResults, d => Assert.Equal(1.0, d, 6));      // one trace twice
                // The plot draws both traces with their points, though none is ticked on the results tab.
                var oSignalControl = Child<SFRA_ResultsPlotControl>(oPanel).SignalControl;
                Assert.Equal(2, oSignalControl.PlotModel.Signals.Count);
                // Each trace is visible and keeps its full sweep of more than 300 points, so no
                // points are dropped.
                Assert.All(oSignalControl.PlotModel.Signals, s => Assert.True(s.PlotChannel.Visible && ((PlotChannelTraceXY)s.PlotChannel).Count > 300));
                Assert.Equal(6, oSignalControl.DataCursorMgr.DataCursors.Count);       // the band lines, after each rebuild
                Assert.All(oSignalControl.LegendForm.AllTraceGroups.Single().GetAllTraceItems(), t => Assert.True(t.IsChecked));     // as drawn

                // Leaving for the outer Results tab must hide the details dialog.
                oForm.SelectOuterTabPageBySelector(EDtaMainTabs.Results);
                Application.DoEvents();
                Assert.False(oDetails.Visible);
            }, true);
        }
    }
}
