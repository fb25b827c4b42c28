using System;
using System.Drawing;
using Obsaro.Plotting.UI;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Correlation analysis of two traces of the current session: the plot of the traces chosen
    /// in the analysis details dialog (which stays open beside the panel while it is shown, and
    /// computes the band correlations) with the six band boundaries as cursors. Moving a cursor
    /// moves the boundary in the dialog; a boundary typed in the dialog moves its cursor.
    /// </summary>
    public class SFRA_CorrAnalysisPanel : DtaLeafPanelBase, ICursorTrackingListener
    {
        private const int BAND_LINES = 6;

        private SFRA_ResultsPlotControl m_oPlot;
        private AnalysisDetailsDialog m_oDetailsDialog;
        private DataCursor[] m_aoBandCursors;
        private bool m_bUpdatingCursors;

        public SFRA_CorrAnalysisPanel()
        {
            m_oPlot = new SFRA_ResultsPlotControl();
            m_oPlot.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(m_oPlot);
        }

        protected override void ResyncToModel()
        {
            Resync();
        }

        /// <summary>
        /// Plots the session's analysis traces with the band boundary cursors.
        /// </summary>
        public void Resync()
        {
            SFRADataModel oModel = DtaDispatcher.Model as SFRADataModel;
            // The panel resyncs on activation, before its plot has loaded: the plot is set up here.
            m_oPlot.InitializeSignalControl(DtaDispatcher.DtaMainForm, false);
            if (oModel == null || m_oPlot.NeedsInitialization)
            {
                return;
            }
            DtaSession oSession = oModel.CurrentDtaSession;
            m_oPlot.BuildPlot(oModel, oSession.SFRAAnalysisTraces, ESfraPlotType.Magnitude);
            // The traces picked for the analysis are drawn, ticked in the legend.
            m_oPlot.ForceTracesChecked(oSession.SFRAAnalysisTraces);

            DataCursorMgr oCursorMgr = m_oPlot.SignalControl.DataCursorMgr;
            oCursorMgr.SetXAxis(m_oPlot.SignalControl.PlotModel.XAxesInfos[0].XAxis);
            // A new plot model drops the cursors (ResetCursors): the band cursors are added anew.
            if (m_aoBandCursors == null)
            {
                oCursorMgr.AddCursorTrackingListener(this);
            }
            m_aoBandCursors = new DataCursor[BAND_LINES];
            for (int i = 0; i < BAND_LINES; i++)
            {
                m_aoBandCursors[i] = oCursorMgr.AddCursor();
                m_aoBandCursors[i].Name = i.ToString();
                m_aoBandCursors[i].TitleText = "$Lim_" + (1 + i);
                m_aoBandCursors[i].Visible = true;
                m_aoBandCursors[i].CanFocus = true;
                m_aoBandCursors[i].Color = Color.DarkBlue;
            }
            for (int i = 0; i < BAND_LINES; i++)
            {
                m_aoBandCursors[i].XAxisName = m_oPlot.SignalControl.PlotModel.XAxesInfos[0].XAxis.Name;
                m_aoBandCursors[i].YAxisName = m_oPlot.SignalControl.PlotModel.Regions[0].YAxis.Name;
                UpdateCorrelationBandLineAt(i, oSession.SFRACorrelationBandLimit[i], i == BAND_LINES - 1);
            }
        }

        /// <summary>
        /// Moves the cursor of band boundary ixLine to dfFrequency; the plot is redrawn with the
        /// last line of an update.
        /// </summary>
        public void UpdateCorrelationBandLineAt(int ixLine, double dfFrequency, bool bLastLine)
        {
            if (m_aoBandCursors == null)
            {
                return;
            }
            m_bUpdatingCursors = true;
            m_aoBandCursors[ixLine].XReference = dfFrequency;
            m_bUpdatingCursors = false;
            if (bLastLine)
            {
                m_oPlot.SignalControl.PlotControl.Invalidate();
            }
        }

        public void HandleCursorTrackingChange(Object oObject, bool bCursorsWereReordered)
        {
            if (!m_bUpdatingCursors && m_oDetailsDialog != null && m_aoBandCursors != null)
            {
                m_oDetailsDialog.UpdateCorrelationBandLimits(m_aoBandCursors);
            }
        }

        public override void OnActivated()
        {
            base.OnActivated();
            if (m_oDetailsDialog == null)
            {
                m_oDetailsDialog = new AnalysisDetailsDialog(DtaDispatcher, this);
            }
            m_oDetailsDialog.Show();
            m_oPlot.Activate();
        }

        public override void OnDeactivated()
        {
            if (m_oDetailsDialog != null)
            {
                m_oDetailsDialog.Hide();
            }
            m_oPlot.Deactivate();
            base.OnDeactivated();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_oDetailsDialog != null)
            {
                m_oDetailsDialog.Dispose();
                m_oDetailsDialog = null;
            }
            base.Dispose(disposing);
        }
    }
}
