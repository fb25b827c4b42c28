using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.Plotting.Model;
using Obsaro.SFRA6DataModel;
using Obsaro.SfraInstrument;
using Obsaro.UI.Shared;
using Solvonex.Classes;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// The SFRA results view: the traces of the open file in a checked list beside their plot.
    /// Simple shows the current session's traces, Overlay those with the foreign traces retrieved
    /// from other files. F2 sweeps the test of the selected trace on the selected SFRA
    /// instrument; its points are plotted as they come, and at the end the progress panel offers
    /// to save or discard them.
    /// </summary>
    public class SFRA_ResultsPanel : DtaLeafPanelBase
    {
        private EPanelUsage m_eUsage;
        private CheckedListBox lstTraces;
        private SFRA_ResultsPlotControl m_oPlot;
        private List<SFRATestResult> m_cResults = new List<SFRATestResult>();
        private bool m_bResyncing;

        private SfraTestRunner m_oRunner;
        private SFRATestBase m_oRunningTest;
        private List<InstrumentResult> m_cPointsBeforeSweep;

        public SFRA_ResultsPanel(EPanelUsage eUsage)
        {
            m_eUsage = eUsage;

            m_oPlot = new SFRA_ResultsPlotControl();
            m_oPlot.Dock = DockStyle.Fill;
            lstTraces = new CheckedListBox();
            lstTraces.Dock = DockStyle.Left;
            lstTraces.Width = 280;
            lstTraces.CheckOnClick = true;
            // The results themselves are listed (by their description): Mono keeps the ticks by
            // item, so two traces of one description as strings shared one tick.
            lstTraces.DisplayMember = "ShortDesription";
            lstTraces.ItemCheck += new ItemCheckEventHandler(lstTraces_ItemCheck);
            m_oPlot.HookTraceVisibilityEventHandler(new EventHandler(plot_TraceVisibilityChanged));
            Controls.Add(m_oPlot);
            Controls.Add(lstTraces);

            // Overlay brings in the traces of other files through the retrieve traces dialog; Simple
            // opens the scans of the selected trace's test row, where traces are deleted.
            if (m_eUsage == EPanelUsage.Overlay)
            {
                // F2 reads each hint button's tag as an EButtonHint; this one opens other files' tests, not Run.
                HintControls = new Control[] { new HintPanelButton(LocalizedStrings.SR.SFRA_RetrieveTraces, new EventHandler(btnRetrieveTraces_Click), EButtonHint.OpenTest) };
            }
            else
            {
                // Simple runs the sweep: its Run button (first, as F2 reads the first) is what F2 asks for.
                HintControls = new Control[] { new HintPanelButton(LocalizedStrings.SR.HintButton_Run, new EventHandler((s, e) => F2RunTest()), EButtonHint.Run),
                                               new HintPanelButton(LocalizedStrings.SR.SFRA_DeleteTracesTitle, new EventHandler(btnDeleteTraces_Click)) };
            }
        }

        /// <summary>
        /// The test row scan editor of the selected trace's test; a deleted trace leaves the plot.
        /// </summary>
        private void btnDeleteTraces_Click(object sender, EventArgs e)
        {
            int ixSelected = lstTraces.SelectedIndex;
            if (ixSelected < 0 || m_cResults[ixSelected].TestReference == null)
            {
                return;
            }
            using (SFRATestRowScanEditor oEditor = new SFRATestRowScanEditor(DtaDispatcher.Model, m_cResults[ixSelected].TestReference))
            {
                if (oEditor.ShowDialog(DtaDispatcher.DtaMainForm) == DialogResult.OK)
                {
                    NotifyModelChanged(true);
                }
            }
        }

        /// <summary>
        /// The traces picked from other files join the current session as its foreign traces.
        /// </summary>
        private void btnRetrieveTraces_Click(object sender, EventArgs e)
        {
            SFRADataModel oModel = DtaDispatcher.Model as SFRADataModel;
            if (oModel == null)
            {
                return;
            }
            using (AddForeignTraceDialog oDialog = new AddForeignTraceDialog(oModel))
            {
                if (oDialog.ShowDialog(DtaDispatcher.DtaMainForm) == DialogResult.OK && oDialog.SelectedResults.Count > 0)
                {
                    oModel.CurrentDtaSession.SFRAForeignTraces.AddRange(oDialog.SelectedResults);
                    NotifyModelChanged(true);
                }
            }
        }

        /// <summary>
        /// The traces this view lists: the current session's, for Overlay with the foreign ones.
        /// </summary>
        private List<SFRATestResult> GetResults(SFRADataModel oModel)
        {
            if (m_eUsage == EPanelUsage.Overlay)
            {
                return oModel.GetAllSFRATestResults(true);
            }
            return oModel.GetAllSFRATestResults(oModel.CurrentDtaSession, false);
        }

        // The plot's legend and cursor readouts windows are shown with the panel only.
        public override void OnActivated()
        {
            base.OnActivated();
            m_oPlot.Activate();
        }

        public override void OnDeactivated()
        {
            base.OnDeactivated();
            m_oPlot.Deactivate();
        }

        protected override void ResyncToModel()
        {
            SFRADataModel oModel = DtaDispatcher.Model as SFRADataModel;
            m_bResyncing = true;
            lstTraces.BeginUpdate();
            lstTraces.Items.Clear();
            m_cResults = (oModel != null) ? GetResults(oModel) : new List<SFRATestResult>();
            foreach (SFRATestResult oResult in m_cResults)
            {
                lstTraces.Items.Add(oResult, oResult.TraceVisible);
            }
            lstTraces.EndUpdate();
            m_bResyncing = false;
            RebuildPlot();
        }

        private void lstTraces_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (m_bResyncing)
            {
                return;
            }
            m_cResults[e.Index].TraceVisible = (e.NewValue == CheckState.Checked);
            BeginInvoke(new MethodInvoker(RebuildPlot));
        }

        /// <summary>
        /// A trace shown or hidden in the plot's legend is ticked or unticked here and in the model.
        /// </summary>
        private void plot_TraceVisibilityChanged(object sender, EventArgs e)
        {
            foreach (SignalInfo oSignal in m_oPlot.SignalControl.PlotModel.Signals)
            {
                int ixResult = m_cResults.IndexOf(oSignal.ColorizableSource as SFRATestResult);
                if (ixResult >= 0)
                {
                    lstTraces.SetItemChecked(ixResult, oSignal.TraceVisible);
                }
            }
        }

        /// <summary>
        /// Plots the checked traces.
        /// </summary>
        private void RebuildPlot()
        {
            // The panel resyncs on activation, before its plot has loaded: the plot is set up here.
            m_oPlot.InitializeSignalControl(DtaDispatcher.DtaMainForm, false);
            if (DtaDispatcher.Model == null || m_oPlot.NeedsInitialization)
            {
                return;
            }
            m_oPlot.BuildPlot(DtaDispatcher.Model, m_cResults.FindAll(r => r.TraceVisible), ESfraPlotType.Magnitude);
        }

        #region Sweep

        /// <summary>
        /// Sweeps the test of the selected trace on the selected SFRA instrument.
        /// </summary>
        public override void F2RunTest()
        {
            MSfraInstrument oInstrument = DTAInstrument.SelectedInstrument as MSfraInstrument;
            int ixSelected = lstTraces.SelectedIndex;
            if (oInstrument == null || oInstrument.TestRunner == null || ixSelected < 0 || m_cResults[ixSelected].TestReference == null)
            {
                return;
            }

            m_oRunner = oInstrument.TestRunner;
            m_oRunningTest = m_cResults[ixSelected].TestReference;
            m_oPlot.SetupForTestResults(DtaDispatcher.Model, new List<SFRATestBase> { m_oRunningTest });
            // The sweep refills the test's trace, with the points, scaling and frequency choice of the SFRA preferences;
            // its earlier points are kept for a discarded or stopped sweep.
            SFRATestResult oResult = m_oRunningTest.SFRATestResults[0];
            m_cPointsBeforeSweep = oResult.InstrumentResults.InstrumentResults;
            oResult.InstrumentResults.InstrumentResults = new List<InstrumentResult>();
            oResult.NumberOfTestPoints = Dta.SessionPreferences.SFRA_NumberOfTestPoints;
            oResult.LogarithmicScaling = Dta.SessionPreferences.SFRA_LogarithmicScaling;
            oResult.UseInstrumentFrequencies = Dta.SessionPreferences.SFRA_UseInstrumentDefaultFrequencies;
            // Run, and with it F2, is off until the sweep is saved, discarded, stopped or failed.
            HintControls[0].Enabled = false;
            m_oRunner.StartTest(m_oRunningTest, new TestProgressEventHandler(runner_TestProgress));
        }

        /// <summary>
        /// The runner's reports, from its results thread: each new point is plotted; the end of
        /// the sweep asks to save or discard the results.
        /// </summary>
        private void runner_TestProgress(object oSender, TestProgressEventArgs e)
        {
            // Handled on the panel's thread, as the progress panel and plot need.
            if (InvokeRequired)
            {
                BeginInvoke(new TestProgressEventHandler(runner_TestProgress), oSender, e);
                return;
            }
            DtaMainForm oMainForm = DtaDispatcher.DtaMainForm;
            switch (e.TestStatus)
            {
                case ETestProgress.UpdateStatus:
                    PlotChannelTraceXY oChannel = m_oRunner.CurrentTestResult?.SignalInfo?.PlotChannel as PlotChannelTraceXY;
                    if (e.Results != null && oChannel != null)
                    {
                        foreach (InstrumentResult oResult in e.Results)
                        {
                            m_oPlot.AddSinglePointTestResult(m_oRunningTest, oChannel, oResult);
                        }
                    }
                    oMainForm.SetProgress(e.ResultStatus);
                    break;

                case ETestProgress.Finished:
                    oMainForm.StopProgressTimer();
                    oMainForm.AddTestResultsUi(new DtaMainForm.SaveTestResultsDelegate(SaveTestResults));
                    break;

                case ETestProgress.Aborted:
                case ETestProgress.Failed:
                case ETestProgress.InstrumentError:
                    oMainForm.StopProgressTimer();
                    oMainForm.SetProgress(e.TestResultMessage ?? Dta7DataModelLib.Localizer.EnumString(typeof(ETestProgress), e.TestStatus));
                    DiscardRunningResults();
                    // Final states leave the panel plain, as the dispatcher's progress reports do.
                    oMainForm.HideProgressPanel();
                    HintControls[0].Enabled = true;
                    m_oRunningTest = null;
                    NotifyModelChanged(true);
                    break;

                default:
                    oMainForm.SetProgress(Dta7DataModelLib.Localizer.EnumString(typeof(ETestProgress), e.TestStatus));
                    break;
            }
        }

        /// <summary>
        /// The save or discard button of the progress panel: saved results stay in the model
        /// (and are autosaved), discarded ones give the trace back its earlier points.
        /// </summary>
        private void SaveTestResults(bool bSave)
        {
            DtaMainForm oMainForm = DtaDispatcher.DtaMainForm;
            oMainForm.RemoveTestResultsUi();
            oMainForm.HideProgressPanel();
            if (bSave)
            {
                // Saved results date the swept trace and its session, as the test plans date their results.
                m_oRunner.CurrentTestResult.DateTested_UTC = DateTime.UtcNow;
                DTAInstrument.SetSessionEndDateUtcAndInstrumentTypeAndSerNum(DtaDispatcher.Model.CurrentDtaSession, m_oRunner.CurrentTestResult.DateTested_UTC);
                m_oPlot.TearDownTestResults(m_oRunningTest);
                DtaDispatcher.TestCompleted();
            }
            else
            {
                DiscardRunningResults();
            }
            HintControls[0].Enabled = true;
            m_oRunningTest = null;
            NotifyModelChanged(true);
        }

        private void DiscardRunningResults()
        {
            if (m_oRunner != null && m_oRunner.CurrentTestResult != null)
            {
                m_oRunner.CurrentTestResult.InstrumentResults.InstrumentResults = m_cPointsBeforeSweep;
            }
            if (m_oRunningTest != null)
            {
                m_oPlot.TearDownTestResults(m_oRunningTest);
            }
        }

        #endregion
    }
}
