/*
 * Plots the measured LV turns ratios against LTC tap position for every winding pair. The panel
 * hosts the plot control and two check boxes. Toggling either box requests a model resync, and
 * ResyncToModel copies both states into the control's ShowOddTaps and ShowEvenTaps. The control's
 * GetPlotDataModel builds one keyed item collection per winding pair, with three phase values per
 * tap position. It pads positions that have no test with zero items. Activation and deactivation
 * are passed on to the control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Plots the low voltage turns ratio results by LTC tap position: each phase's measured ratio
    /// of each winding pair, with the odd and even tap check boxes of the other tap plots.
    /// </summary>
    public class LowVoltageTTRPlotPanel : DtaLeafPanelBase
    {
        private LowVoltageTTRPlotControl ctrlLVTTRPlot;
        private CheckBox chkOdd;
        private CheckBox chkEven;

        public LowVoltageTTRPlotPanel()
        {
            ctrlLVTTRPlot = new LowVoltageTTRPlotControl { Dock = DockStyle.Fill };
            chkOdd = new CheckBox { Text = SR.PlotExCur_ShowOddTaps, Checked = true, AutoSize = true };
            chkEven = new CheckBox { Text = SR.PlotExCur_ShowEvenTaps, Checked = true, AutoSize = true };
            // The boxes never touch the plot directly, so ResyncToModel is the only place their
            // states reach the control.
            chkOdd.CheckedChanged += (s, e) => NotifyModelResync(true);
            chkEven.CheckedChanged += (s, e) => NotifyModelResync(true);
            FlowLayoutPanel pnlTaps = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 28 };
            pnlTaps.Controls.AddRange(new Control[] { chkOdd, chkEven });
            Controls.Add(ctrlLVTTRPlot);
            Controls.Add(pnlTaps);
            Dock = DockStyle.Fill;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            PreferredLocation = new Point(5, 5);
        }

        protected override void ResyncToModel()
        {
            m_oModel = DtaDispatcher.Model;
            ctrlLVTTRPlot.ShowOddTaps = chkOdd.Checked;
            ctrlLVTTRPlot.ShowEvenTaps = chkEven.Checked;
            // The legend is made visible again on every resync.
            ctrlLVTTRPlot.SignalControl.LegendForm.Visible = true;
        }

        public override void OnActivated()
        {
            base.OnActivated();
            ctrlLVTTRPlot.Activate();
        }

        public override void OnDeactivated()
        {
            base.OnDeactivated();
            ctrlLVTTRPlot.Deactivate();
        }
    }

    /// <summary>
    /// The LV TTR ratios by tap position: one trace set per winding pair, one value per phase.
    /// Positions with no test are plotted empty so each trace spans the tap changer's range.
    /// </summary>
    public class LowVoltageTTRPlotControl : TapChangerByParameterPlotControl
    {
        public LowVoltageTTRPlotControl()
        {
            Title = SR.TestTab_LVTTRPlots;
        }

        protected override PlotData GetPlotDataModel(DataModel oModel, DtaSession oSession)
        {
            PlotData oPlotData = new PlotData();

            // Undefined is skipped. Each other pair gets its own collection key, which later also
            // becomes its Y axis label.
            foreach (EWindingPairs eWindingPair in Enum.GetValues(typeof(EWindingPairs)))
            {
                if (eWindingPair == EWindingPairs.Undefined)
                    continue;

                string sKey = SR.TestTTR_RatioHeader + " " + eWindingPair;
                HashSet<int> cPositions = new HashSet<int>();
                // Ends up holding the tap changer of the last test kept. If no test is kept, the
                // pair is skipped below, so Guid.Empty is never looked up.
                Guid oTCId = Guid.Empty;
                foreach (LV_TTRatioTest oTest in oModel.GetLVTTRatioTestList(oSession, eWindingPair))
                {
                    LV_TTRatioFields oFields = oTest.LV_TTRatioFields;
                    TapChangerRefFields oLtc = oFields.TapChangers.GetFirstLtc();
                    // Skips tests with no LTC or with position -1. It also skips repeats, so with
                    // two tests at position 5 only the first one listed is plotted.
                    if (oLtc == null || oLtc.Position == -1 || cPositions.Contains(oLtc.Position))
                        continue;

                    oTCId = oLtc.TCId;
                    PlotItem oPlotItem = new PlotItem(true);
                    oPlotItem.LTCPosition = oLtc.Position;
                    oPlotItem.Include = true;
                    // double.MinValue marks a phase ratio that was never measured, and it is
                    // plotted as 0.
                    oPlotItem.ParamValues = new double[]
                    {
                        oFields.Ratio1 == double.MinValue ? 0 : oFields.Ratio1,
                        oFields.Ratio2 == double.MinValue ? 0 : oFields.Ratio2,
                        oFields.Ratio3 == double.MinValue ? 0 : oFields.Ratio3
                    };
                    oPlotData.AddPlotDataItem(sKey, oPlotItem);
                    cPositions.Add(oLtc.Position);
                }

                // A pair with no usable test gets no collection at all, not an empty one.
                if (cPositions.Count == 0)
                    continue;

                TapChangerNameplate oTapChanger = oModel.FindTapChanger(oTCId);
                // The position count is steps down + steps up + neutral positions, for example 16
                // + 16 + 1 = 33. If the nameplate is not found it falls back to 33. Positions 0 to
                // count - 1 are padded.
                int nPositions = oTapChanger == null ? 33 : oTapChanger.StepsDown + oTapChanger.StepsUp + oTapChanger.NeutralPositions;
                for (int nPos = 0; nPos < nPositions; nPos++)
                {
                    if (cPositions.Contains(nPos))
                        continue;

                    // Padding items are built with false, where measured items use true, and all
                    // three ratios are 0.
                    PlotItem oPlotItem = new PlotItem(false);
                    oPlotItem.LTCPosition = nPos;
                    oPlotItem.Include = true;
                    oPlotItem.ParamValues = new double[] { 0, 0, 0 };
                    oPlotData.AddPlotDataItem(sKey, oPlotItem);
                }

                // The collection exists here because at least one measured item was added under
                // sKey.
                PlotItemCollection oPlotItemCollection = oPlotData.GetPlotItemCollection(sKey);
                oPlotItemCollection.YAxisLabel = sKey;
                // One X label per phase, in the same order as the ParamValues entries.
                oPlotItemCollection.XAxisLabel = new string[] { SR.TestTTR_PhaseRatioHeader + " 1", SR.TestTTR_PhaseRatioHeader + " 2", SR.TestTTR_PhaseRatioHeader + " 3" };
                oPlotItemCollection.TCId = oTCId;
            }

            return oPlotData;
        }
    }
}
