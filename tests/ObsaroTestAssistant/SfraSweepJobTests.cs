using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Obsaro.IO;
using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.IO;
using Obsaro.ObsaroTestAssistant.Instrument;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.SFRA6DataModel;
using Obsaro.SfraInstrument.M5;
using Obsaro.UI.Shared;
using SFRA.Tests.Helpers;
using Solvonex.Classes;
using Xunit;

namespace SFRA.Tests.ObsaroTestAssistant
{
    /// <summary>
    /// The SFRA sweep (jobs 31-32) on the simulated instrument, switched on in the Instrument
    /// tab's panel, run with F2 from the SFRA results tab of an open file.
    /// </summary>
    public class SfraSweepJobTests
    {
        static SfraSweepJobTests() => ShippedDefaults.LayBesideHost();

        private static IEnumerable<Control> Descendants(Control oParent)
        {
            return oParent.Controls.Cast<Control>().SelectMany(o => new[] { o }.Concat(Descendants(o)));
        }

        private static HintPanelButton Button(Control oForm, Func<object, bool> fTag)
        {
            return Descendants(oForm).OfType<HintPanelButton>().FirstOrDefault(b => b.Visible && fTag(b.Tag));
        }

        /// <summary>
        /// Opens the simulator's model as an .sfrx file into a new main form, switches the simulator
        /// on in the Instrument tab's panel (as its radio button does), picks the trace on the SFRA
        /// results tab and presses F2; the job then gets the form and the swept trace.
        /// </summary>
        private static void Sweep(Action<DtaMainForm, SFRATestResult> oJob)
        {
            new Dta();
            Dta.SessionPreferences.ConvertToDryType = false;
            Dta.SessionPreferences.AutoSaveTest = false;
            Dta.SessionPreferences.SFRA_NumberOfTestPoints = 40;
            string sFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sfrx");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SimParams.dat"), sFile);
            try
            {
                using (DtaMainForm oForm = new DtaMainForm())
                using (Form oInstrumentTab = new Form())
                {
                    using (new DialogDriver(oDialog => oDialog.Close()))
                    {
                        oForm.Show();
                        oForm.DtaDispatcher.OpenFiles(new IFileDescriptor[] { new DtaFileDescriptor { FullPath = sFile } }, EFileOpenType.UseDefault, true);
                        Application.DoEvents();
                    }

                    SfraInstrumentPanel oInstrumentPanel = new SfraInstrumentPanel();
                    oInstrumentTab.Controls.Add(oInstrumentPanel);
                    oInstrumentTab.Show();
                    ((RadioButton)typeof(SfraInstrumentPanel).GetField("rbSimulateOn", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oInstrumentPanel)).Checked = true;
                    Assert.IsType<M5SimulatedTestRunner>(((M5SimulatedInstrument)DTAInstrument.SelectedInstrument).TestRunner);

                    F2(oForm);
                    oJob(oForm, ((SFRADataModel)DtaDispatcher.Model).GetAllSFRATestResults(false).Single());
                    DTAInstrument.SelectedInstrument = null;
                    // The panel, gone with its form, no longer listens for discovered instruments.
                    typeof(SfraInstrumentMgr).GetField("InstrumentListChanged", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(SfraInstrumentMgr.SingletonInstance, null);
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        /// <summary>
        /// Picks and ticks the trace on the SFRA results tab and presses F2.
        /// </summary>
        private static void F2(DtaMainForm oForm)
        {
            var oPanel = oForm.SelectInnerTabPanelBySelectors(EDtaMainTabs.SFRAResults, EDtaTestPlanTabs.SFRAResults);
            Application.DoEvents();
            CheckedListBox oTraces = oPanel.Controls.OfType<CheckedListBox>().Single();
            oTraces.SetItemChecked(0, true);
            Application.DoEvents();
            oTraces.SelectedIndex = 0;
            typeof(DtaMainForm).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oForm, new object[] { new Message(), Keys.F2 });
        }

        private static void WaitFor(Func<bool> fDone)
        {
            for (int i = 0; i < 400 && !fDone(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        [Fact]
        public void F2SweepsTheSelectedTestOnTheSimulatorPlottingEachPointAndSaveKeepsThem()
        {
            Sweep((oForm, oResult) =>
            {
                // Run is off while the sweep runs and Save/Discard is offered: a second F2 starts no second sweep into the trace.
                HintPanelButton oRun = Button(oForm, o => o is EButtonHint eButton && eButton == EButtonHint.Run);
                Assert.False(oRun.Enabled);
                F2(oForm);
                WaitFor(() => Button(oForm, o => o is DtaMainForm.SaveTestResultsDelegate) != null);
                Assert.False(oRun.Enabled);
                int iPoints = oResult.InstrumentResults.InstrumentResults.Count;
                Assert.InRange(iPoints, 30, 40);
                Assert.Equal(iPoints, ((PlotChannelTraceXY)oResult.SignalInfo.PlotChannel).Count);
                Assert.True(oResult.UseInstrumentFrequencies);      // the SFRA preferences' default, which an M5400 sweep reads

                // Save keeps the points, dates the trace and its session and, with autosave on, writes the file's autosaved copy.
                string sAutoSave = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(sAutoSave);
                Dta.SessionPreferences.AutoSaveFolder = sAutoSave;
                Dta.SessionPreferences.AutoSaveTest = true;
                try
                {
                    DateTime oStart = DateTime.UtcNow;
                    Button(oForm, o => o is DtaMainForm.SaveTestResultsDelegate).PerformClick();
                    Application.DoEvents();
                    Assert.Equal(iPoints, oResult.InstrumentResults.InstrumentResults.Count);
                    Assert.InRange(oResult.DateTested_UTC, oStart, DateTime.UtcNow);
                    Assert.Equal(oResult.DateTested_UTC, DtaDispatcher.Model.CurrentDtaSession.LastTestDate_UTC);
                    Assert.Null(Button(oForm, o => o is DtaMainForm.SaveTestResultsDelegate));
                    Assert.True(oRun.Enabled);
                    SFRADataModel oSaved = SFRADataModel.DeserializeFull(Assert.Single(Directory.GetFiles(sAutoSave)));
                    Assert.Equal(iPoints, oSaved.GetSFRACustomTestList().Single().SFRATestResults[0].InstrumentResults.InstrumentResults.Count);
                }
                finally
                {
                    Dta.SessionPreferences.AutoSaveTest = false;
                    Directory.Delete(sAutoSave, true);
                }
            });
        }

        [Fact]
        public void StopOrDiscardLeavesASavedSweepsPointsOnTheTraceDrawnAndSaved()
        {
            Sweep((oForm, oResult) =>
            {
                HintPanelButton oRun = Button(oForm, o => o is EButtonHint eButton && eButton == EButtonHint.Run);
                WaitFor(() => Button(oForm, o => o is DtaMainForm.SaveTestResultsDelegate) != null);
                Button(oForm, o => o is DtaMainForm.SaveTestResultsDelegate).PerformClick();
                double[] aSaved = oResult.GetMagnitudeTrace();

                // Swept again and stopped midway, the trace is drawn and saved with the points it had.
                F2(oForm);
                WaitFor(() => oResult.InstrumentResults.InstrumentResults.Count > 2);
                Button(oForm, o => o is EProgressButton eButton && eButton == EProgressButton.Stop).PerformClick();
                WaitFor(() => !Descendants(oForm).OfType<ProgressPanel>().Single().Visible);
                System.Threading.Thread.Sleep(300);
                Application.DoEvents();
                Assert.Equal(aSaved, oResult.GetMagnitudeTrace());
                Assert.Equal(aSaved.Length, ((PlotChannelTraceXY)oResult.SignalInfo.PlotChannel).Count);
                Assert.Null(Button(oForm, o => o is DtaMainForm.SaveTestResultsDelegate));
                Assert.True(oRun.Enabled);
                Assert.True(oForm.DtaDispatcher.SaveTestPlan(false));
                Assert.Equal(aSaved.Length, SFRADataModel.DeserializeFull(DtaDispatcher.CurrentOpenFile).GetSFRACustomTestList().Single().SFRATestResults[0].InstrumentResults.InstrumentResults.Count);

                // F2 again sweeps the trace anew, drawing it live on the panel's plot; Discard gives back its points and leaves its and the session's dates.
                var oSession = DtaDispatcher.Model.CurrentDtaSession;
                DateTime[] aDates = { oResult.DateTested_UTC, oSession.FirstTestDate_UTC, oSession.LastTestDate_UTC };
                Dta.SessionPreferences.SFRA_NumberOfTestPoints = 20;
                F2(oForm);
                WaitFor(() => Button(oForm, o => o is DtaMainForm.SaveTestResultsDelegate) != null);
                int iPoints = oResult.InstrumentResults.InstrumentResults.Count;
                Assert.InRange(iPoints, 10, 20);
                PlotChannelTraceXY oChannel = (PlotChannelTraceXY)oResult.SignalInfo.PlotChannel;
                Assert.Contains(oChannel.Plot, Descendants(oForm));
                Assert.Equal(iPoints, oChannel.Count);
                Assert.True(oChannel.Visible && oChannel.XAxis.Min <= oChannel[0].X && oChannel[iPoints - 1].X <= oChannel.XAxis.Min + oChannel.XAxis.Span);
                Descendants(oForm).OfType<HintPanelButton>().Last(b => b.Visible && b.Tag is DtaMainForm.SaveTestResultsDelegate).PerformClick();
                Application.DoEvents();
                Assert.Equal(aSaved, oResult.GetMagnitudeTrace());
                Assert.Equal(aSaved.Length, ((PlotChannelTraceXY)oResult.SignalInfo.PlotChannel).Count);
                Assert.Equal(aDates, new[] { oResult.DateTested_UTC, oSession.FirstTestDate_UTC, oSession.LastTestDate_UTC });
                Assert.True(oRun.Enabled);
            });
        }
    }
}
