using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.Plotting.UI;
using Obsaro.SFRA6DataModel;
using Obsaro.SfraCommon.Lib;
using Obsaro.SfraCommon.Util;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Leakage analysis of the current session (shown only with the leakage licence option): the
    /// traces checked in the list are the session's leakage channel traces; the leakage window
    /// that the analysis finds over them is marked on their plot by two cursors, and its midpoint
    /// and the spread of the traces there are shown below the list.
    /// </summary>
    public class SFRA_LeakageAnalysisPanel : DtaLeafPanelBase
    {
        private CheckedListBox lstTraces;
        private Label lblResult;
        private SFRA_ResultsPlotControl m_oPlot;
        private List<SFRATestResult> m_cResults = new List<SFRATestResult>();
        private DataCursor[] m_aoWindowCursors;
        private bool m_bResyncing;

        public SFRA_LeakageAnalysisPanel()
        {
            m_oPlot = new SFRA_ResultsPlotControl();
            m_oPlot.Dock = DockStyle.Fill;
            lstTraces = new CheckedListBox();
            lstTraces.Dock = DockStyle.Fill;
            lstTraces.CheckOnClick = true;
            lstTraces.DisplayMember = "ShortDesription";    // the results themselves are listed: Mono keeps the ticks by item
            lstTraces.ItemCheck += new ItemCheckEventHandler(lstTraces_ItemCheck);
            lblResult = new Label();
            lblResult.Dock = DockStyle.Bottom;
            lblResult.Height = 60;
            Panel pnlLeft = new Panel();
            pnlLeft.Dock = DockStyle.Left;
            pnlLeft.Width = 280;
            pnlLeft.Controls.Add(lstTraces);
            pnlLeft.Controls.Add(lblResult);
            Controls.Add(m_oPlot);
            Controls.Add(pnlLeft);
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
            m_cResults = (oModel != null) ? oModel.GetAllSFRATestResults(oModel.CurrentDtaSession, false) : new List<SFRATestResult>();
            foreach (SFRATestResult oResult in m_cResults)
            {
                lstTraces.Items.Add(oResult, oResult.IsSelectedLeakageAnaylsis);
            }
            lstTraces.EndUpdate();
            m_bResyncing = false;
            UpdateAnalysis();
        }

        private void lstTraces_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (m_bResyncing)
            {
                return;
            }
            m_cResults[e.Index].IsSelectedLeakageAnaylsis = (e.NewValue == CheckState.Checked);
            BeginInvoke(new MethodInvoker(UpdateAnalysis));
            NotifyModelChanged(false);
        }

        /// <summary>
        /// Runs the leakage analysis over the checked traces (those with data) and shows its window.
        /// </summary>
        private void UpdateAnalysis()
        {
            SFRADataModel oModel = DtaDispatcher.Model as SFRADataModel;
            // The panel resyncs on activation, before its plot has loaded: the plot is set up here.
            m_oPlot.InitializeSignalControl(DtaDispatcher.DtaMainForm, false);
            if (oModel == null || m_oPlot.NeedsInitialization)
            {
                return;
            }
            List<SFRATestResult> cTraces = m_cResults.FindAll(r => r.IsSelectedLeakageAnaylsis && r.InstrumentResults != null && r.InstrumentResults.InstrumentResults.Count > 0);
            oModel.CurrentDtaSession.SFRALeakageChannelTraces = cTraces;
            m_oPlot.BuildPlot(oModel, cTraces, ESfraPlotType.Magnitude);
            // The traces ticked here are drawn, ticked in the legend.
            m_oPlot.ForceTracesChecked(cTraces);

            LeakageChannelResults oLeakage = (cTraces.Count > 1) ? LeakageAnalysisHelper.PerformLeakageAnalysis(cTraces) : null;
            bool bFound = (oLeakage != null && oLeakage.AlgorithmSuccess);

            DataCursorMgr oCursorMgr = m_oPlot.SignalControl.DataCursorMgr;
            oCursorMgr.SetXAxis(m_oPlot.SignalControl.PlotModel.XAxesInfos[0].XAxis);
            // A new plot model drops the cursors (ResetCursors): the window cursors are added anew.
            m_aoWindowCursors = new DataCursor[2];
            for (int i = 0; i < 2; i++)
            {
                m_aoWindowCursors[i] = oCursorMgr.AddCursor();
                m_aoWindowCursors[i].Name = i.ToString();
                m_aoWindowCursors[i].TitleText = "$Lim_" + (1 + i);
                m_aoWindowCursors[i].Color = Color.DarkBlue;
            }
            for (int i = 0; i < 2; i++)
            {
                m_aoWindowCursors[i].XAxisName = m_oPlot.SignalControl.PlotModel.XAxesInfos[0].XAxis.Name;
                m_aoWindowCursors[i].YAxisName = m_oPlot.SignalControl.PlotModel.Regions[0].YAxis.Name;
                m_aoWindowCursors[i].Visible = bFound;
            }
            m_aoWindowCursors[0].XReference = bFound ? oLeakage.StartFrequency : 0;
            m_aoWindowCursors[1].XReference = bFound ? oLeakage.StopFrequency : 0;

            lblResult.Text = bFound
                ? string.Format("{0:F1} Hz - {1:F1} Hz{4}{2:F1} Hz: {3:F3} dB", oLeakage.StartFrequency, oLeakage.StopFrequency,
                                oLeakage.ActualMidpointFrequency, oLeakage.CriticalInterpolatedDifference, Environment.NewLine)
                : (oLeakage != null ? oLeakage.EAlgorthimResultReason.ToString() : string.Empty);
            m_oPlot.SignalControl.PlotControl.Invalidate();
        }
    }
}
