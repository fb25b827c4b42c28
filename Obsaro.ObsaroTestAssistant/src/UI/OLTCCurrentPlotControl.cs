/*
 * A WinForms control that draws up to three current traces on one plot, each in its own horizontal
 * band with its own Y axis, over a shared tap-position X axis. The constructor builds the plot,
 * fills every channel with generated sample data and hooks the mouse and data-cursor hint events.
 * UpdateChannel shows or hides a channel, shares the vertical space among the visible axes again,
 * and rebuilds the X-axis ticks from the model. Dragging with the left button moves the data
 * cursor, and its hint text is split into two values written to the controls given through
 * SetupDataCursor.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using Obsaro.SFRA6DataModel;
using Solvonex.Classes;
using Solvonex.Delegates;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// This plot control plots up to 3 channels of current,
    /// each in a separate Y Axis.
    /// </summary>
    public class OLTCCurrentPlotControl : Obsaro.UI.LeafPanels.LeafControlBase
    {
        // Controls
        protected const int LTCCOUNT = 33; //Good Tap Positions is always up to 32 on TCDAB100   (0 to 32 = 33)

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        /// <summary>
        /// Holds three channels, three Y axes, one X axis and one data cursor, all created in
        /// InitializeComponent; channel phase N maps to index N - 1 in Channels and YAxes.
        /// </summary>
        private Solvonex.Instrumentation.Plotting.Plot plot1;

        #region Controls

        /// <summary>
        /// Starts as an unattached control so the hint handler always has a non-null target, even
        /// before SetupDataCursor is called.
        /// </summary>
        private System.Windows.Forms.Control m_oDeltaTime = new System.Windows.Forms.Control();
        private System.Windows.Forms.Control m_oDeltaCurrent = new System.Windows.Forms.Control();

        #endregion

        #region Constructor

        public OLTCCurrentPlotControl()
        {
            // Must run first, because the mock data and the event hookups below index into plot1's
            // channels and DataCursors[0].
            InitializeComponent();

            // Set up test data.
            SetPlotChannelMockData(1);
            SetPlotChannelMockData(2);
            SetPlotChannelMockData(3);

            plot1.MouseMove += new MouseEventHandler(plot1_MouseMove);
            plot1.DataCursors[0].CustomizeHintText += new PlotDataCursorCustomizeHintTextEventHandler(plot1_CustomizeHintText);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Both arguments must be non-null, because plot1_CustomizeHintText sets their Text without
        /// checking.
        /// </summary>
        public void SetupDataCursor(System.Windows.Forms.Control oTime, System.Windows.Forms.Control oCurrent)
        {
            m_oDeltaTime = oTime;
            m_oDeltaCurrent = oCurrent;
        }

        /// <summary>
        /// Enable or disable a channel from viewing in this chart.
        /// </summary>
        public void UpdateChannel(DataModel oModel, int iChannelPhase, bool bEnabled, bool bShowTapPartitions, bool bShowTapLabels)
        {
            // iChannelPhase is 1-based, and only 1 to 3 match an axis and a channel added in
            // InitializeComponent.
            this.plot1.YAxes[iChannelPhase - 1].Visible = bEnabled;
            this.plot1.Channels[iChannelPhase - 1].Visible = bEnabled;
            this.UpdateYAxisDock();

            // With a null model, only visibility and docking change and the X-axis ticks keep
            // their current state.
            if (oModel != null)
            {
                StringCollection cLTCChoices = new StringCollection();
                var TapNameplateList = oModel.GetTapChangerNameplateList();
                // With no nameplates, the collection stays empty, so SetupXAxis clears the ticks
                // and adds none.
                if (TapNameplateList.Count > 0)
                {
                    cLTCChoices = TapNameplateList[0].GetAllStepPositions(false);
                }
                this.SetupXAxis(cLTCChoices, bShowTapPartitions, bShowTapLabels);
            }
        }

        /// <summary>
        /// Set the # of Tick on the XAxis and hide / show the Labels based on the # of LTC Choices
        /// </summary>
        /// <param name="cLTCChoices"></param>
        private void SetupXAxis(StringCollection cLTCChoices, bool bShowTapPartitions, bool bShowTapLabels)
        {
            this.plot1.XAxes[0].GridLines.Visible = bShowTapPartitions;
            this.plot1.XAxes[0].ScaleDisplay.Visible = bShowTapLabels;
            var oScaleDisplay = this.plot1.XAxes[0].ScaleDisplay;
            oScaleDisplay.GeneratorStyle = Solvonex.Types.ScaleGeneratorStyle.TickList;

            oScaleDisplay.TickList.Clear();

            var oFont = new System.Drawing.Font("Tahoma", 8f);
            // Each step position gets a major tick at X = its index, so choices "A","B","C" label
            // x = 0, 1, 2, matching the integer x where each tap's mock data starts.
            for (int index = 0; index < cLTCChoices.Count; index++)
            {
                // When both flags are false, no ticks are added and the tick list stays empty.
                if (bShowTapLabels || bShowTapPartitions)
                {
                    var oTick = oScaleDisplay.AddTickMajor(index, true);
                    oTick.Font = oFont;
                    oTick.Text = cLTCChoices[index];
                }
            }
        }

        /// <summary>
        /// Splits the 0..1 dock range evenly among visible Y axes in order 1, 2, 3; for example,
        /// with axes 1 and 3 visible the step is 0.5, giving 0..0.5 and 0.5..1, and hidden axis 2
        /// keeps its old range.
        /// </summary>
        private void UpdateYAxisDock()
        {
            bool bChannel1 = this.plot1.YAxes[0].Visible;
            bool bChannel2 = this.plot1.YAxes[1].Visible;
            bool bChannel3 = this.plot1.YAxes[2].Visible;

            int iEnabledChannels = 0;
            if (bChannel1)
            {
                iEnabledChannels++;
            }

            if (bChannel2)
            {
                iEnabledChannels++;
            }

            if (bChannel3)
            {
                iEnabledChannels++;
            }

            // Returning here avoids dividing by zero and leaves the docking unchanged when every
            // axis is hidden.
            if (iEnabledChannels == 0)
            {
                return;
            }

            double dChannelStep = 1.0d / iEnabledChannels;
            double dChannelY1 = 0.0d;
            double dChannelY2 = 0.0d;

            if (bChannel1)
            {
                dChannelY2 += dChannelStep;
                (this.plot1.YAxes[0] as PlotLayoutDockableDataView).DockPercentStart = dChannelY1;
                (this.plot1.YAxes[0] as PlotLayoutDockableDataView).DockPercentStop = dChannelY2;
            }

            // Start moves to the previous stop even when channel 1 is skipped, because a skipped
            // channel leaves dChannelY2 unchanged and the next visible band starts there.
            dChannelY1 = dChannelY2;
            if (bChannel2)
            {
                dChannelY2 += dChannelStep;
                (this.plot1.YAxes[1] as PlotLayoutDockableDataView).DockPercentStart = dChannelY1;
                (this.plot1.YAxes[1] as PlotLayoutDockableDataView).DockPercentStop = dChannelY2;
            }

            dChannelY1 = dChannelY2;
            if (bChannel3)
            {
                dChannelY2 += dChannelStep;
                (this.plot1.YAxes[2] as PlotLayoutDockableDataView).DockPercentStart = dChannelY1;
                (this.plot1.YAxes[2] as PlotLayoutDockableDataView).DockPercentStop = dChannelY2;
            }
        }

        /// <summary>
        /// Populates the plot with mock current test data for each LTC location.
        /// </summary>
        private void SetPlotChannelMockData(int iChannelPhase)
        {
            var channel = plot1.Channels[iChannelPhase - 1];
            channel.Clear();

            int righHandStrokeWidth = 15; //5A CT
            int leftHandStrokeWidth = 5; //5A CT

            double yVal = 0.80;
            // stepYVal = 0.05 / 15 ≈ 0.00333 and stepXVal = 1 / 20 = 0.05, so each tap gets 20
            // samples covering x = n to n + 0.95.
            double stepYVal = (0.85 - yVal) / righHandStrokeWidth;
            double stepXVal = 1.0 / (righHandStrokeWidth + leftHandStrokeWidth);

            // For Each LTC Position, add test data.
            for (int ltcIndex = 0; ltcIndex < LTCCOUNT; ltcIndex++)
            {
                // Reset for every tap position so each one produces the same shape.
                yVal = 0.80;
                double xVal = ltcIndex;

                // (Right Hand)
                for (int iSampleIndex = 0; iSampleIndex < righHandStrokeWidth; iSampleIndex++)
                {
                    // Scaled by 100, the 15 values rise from 80 to about 84.67 (0.80 + 14 ×
                    // 0.00333).
                    channel.AddXY(xVal, yVal * 100);
                    yVal += stepYVal;
                    xVal += stepXVal;
                }

                // (Left Hand)
                yVal = 0;
                // The 5 samples that follow sit at zero, so each channel ends up with 33 × 20 =
                // 660 points.
                for (int iSampleIndex = 0; iSampleIndex < leftHandStrokeWidth; iSampleIndex++)
                {
                    channel.AddXY(xVal, yVal);
                    xVal += stepXVal;
                }
            }
        }

        /// <summary>
        /// Move the DataCursor while the left mouse button is pressed.
        /// The data cursor gets in the way of using the toolstrip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void plot1_MouseMove(object sender, MouseEventArgs e)
        {
            // The cursor is bound to ChannelA on the "mA" axis, so it only moves while channel 1's
            // axis is visible.
            if (plot1.YAxes[0].Visible == false)
                return;

            if( e.Button != MouseButtons.Left )
                return;
            try
            {
                var DataCursor = plot1.DataCursors.Channel[0];
                var currentPos1 = DataCursor.Pointer1Position;
                var currentPos2 = DataCursor.Pointer2Position;

                // Pixel positions are turned into axis percents and clamped to 0..1 so the cursor
                // stays inside the plot; Pointer1 takes the X percent and Pointer2 the Y percent.
                var xMouse = Math.Max(0d, Math.Min(1d, plot1.XAxes[0].PixelsToPercent(e.X)));
                var yMouse = Math.Max(0d, Math.Min(1d, plot1.YAxes[0].PixelsToPercent(e.Y)));
                
                DataCursor.Pointer1Position = xMouse;
                DataCursor.Pointer2Position = yMouse;
            }
            catch ( Exception oEx)
            {
                // Any error from the cursor update is shown to the user instead of leaving the
                // event handler.
                MessageBox.Show(oEx.Message);
            }
        }

        /// <summary>
        /// Get the Delta-Time and Delta-Current values
        /// Assume (Delta-Time, Delta-Current)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void plot1_CustomizeHintText(object sender, PlotDataCursorCustomizeHintTextEventArgs e)
        {
            const int DELTA_TIME = 0;
            const int DELTA_CURRENT = 1;
            // Only a hint with exactly two comma-separated parts is used; any other form leaves
            // both target controls unchanged.
            string[] sDeltas = e.Text.Split(',');
            if (sDeltas != null && sDeltas.Length == 2)
            {
                double dValue = 0;
                // A numeric part is rounded to two decimals, so "1.234" becomes "1.23"; a
                // non-numeric part is copied as is.
                if (double.TryParse(sDeltas[DELTA_TIME], out dValue))
                {
                    this.m_oDeltaTime.Text = dValue.ToString("0.00");
                }
                else
                {
                    this.m_oDeltaTime.Text = sDeltas[DELTA_TIME];
                }
                if (double.TryParse(sDeltas[DELTA_CURRENT], out dValue))
                {
                    this.m_oDeltaCurrent.Text = dValue.ToString("0.00");
                }
                else
                {
                    this.m_oDeltaCurrent.Text = sDeltas[DELTA_CURRENT];
                }
            }
        }

        #endregion

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// LoadingBegin and LoadingEnd wrap the plot setup; the X-axis span of 33 matches LTCCOUNT,
        /// and the three Y axes start docked in thirds of the data view.
        /// </summary>
        private void InitializeComponent()
        {
            Solvonex.Classes.PlotChannelTrace plotChannelTrace1 = new Solvonex.Classes.PlotChannelTrace();
            Solvonex.Classes.PlotChannelTrace plotChannelTrace2 = new Solvonex.Classes.PlotChannelTrace();
            Solvonex.Classes.PlotChannelTrace plotChannelTrace3 = new Solvonex.Classes.PlotChannelTrace();
            Solvonex.Classes.PlotDataCursorChannel plotDataCursorChannel1 = new Solvonex.Classes.PlotDataCursorChannel();
            Solvonex.Classes.PlotDataView plotDataView1 = new Solvonex.Classes.PlotDataView();
            Solvonex.Classes.PlotLabelBasic plotLabelBasic1 = new Solvonex.Classes.PlotLabelBasic();
            Solvonex.Classes.PlotXAxis plotXAxis1 = new Solvonex.Classes.PlotXAxis();
            Solvonex.Classes.PlotYAxis plotYAxis1 = new Solvonex.Classes.PlotYAxis();
            Solvonex.Classes.PlotYAxis plotYAxis2 = new Solvonex.Classes.PlotYAxis();
            Solvonex.Classes.PlotYAxis plotYAxis3 = new Solvonex.Classes.PlotYAxis();
            this.plot1 = new Solvonex.Instrumentation.Plotting.Plot();
            this.SuspendLayout();
            // 
            // plot1
            // 
            this.plot1.LoadingBegin();
            this.plot1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.plot1.Border.Style = Solvonex.Types.BorderStyleControl.None;
            plotChannelTrace1.CanFocus = false;
            plotChannelTrace1.Color = System.Drawing.Color.Red;
            plotChannelTrace1.Fill.Visible = true;
            plotChannelTrace1.Name = "ChannelA";
            plotChannelTrace1.TitleText = "Channel 1";
            plotChannelTrace1.UserCanEdit = false;
            plotChannelTrace1.YAxisName = "mA";
            plotChannelTrace2.CanFocus = false;
            plotChannelTrace2.Color = System.Drawing.Color.Blue;
            plotChannelTrace2.ContextMenuEnabled = false;
            plotChannelTrace2.Enabled = false;
            plotChannelTrace2.Fill.Visible = true;
            plotChannelTrace2.Name = "ChannelB";
            plotChannelTrace2.TitleText = "Channel 2";
            plotChannelTrace2.UserCanEdit = false;
            plotChannelTrace2.YAxisName = "mA2";
            plotChannelTrace3.CanFocus = false;
            plotChannelTrace3.Color = System.Drawing.Color.Lime;
            plotChannelTrace3.ContextMenuEnabled = false;
            plotChannelTrace3.Enabled = false;
            plotChannelTrace3.Fill.Visible = true;
            plotChannelTrace3.Name = "ChannelC";
            plotChannelTrace3.TitleText = "Channel 3";
            plotChannelTrace3.UserCanEdit = false;
            plotChannelTrace3.YAxisName = "mA3";
            this.plot1.Channels.Add(plotChannelTrace1);
            this.plot1.Channels.Add(plotChannelTrace2);
            this.plot1.Channels.Add(plotChannelTrace3);
            this.plot1.ContextMenusEnabled = false;
            plotDataCursorChannel1.ChannelName = "ChannelA";
            plotDataCursorChannel1.Hint.Fill.Pen.Color = System.Drawing.SystemColors.InfoText;
            plotDataCursorChannel1.Hint.HideOnRelease = true;
            plotDataCursorChannel1.MasterControl = true;
            plotDataCursorChannel1.Name = "Data-Cursor 1";
            plotDataCursorChannel1.Pointer2Position = 0.11464323785915527;
            plotDataCursorChannel1.TitleText = "Data-Cursor 1";
            plotDataCursorChannel1.Visible = true;
            plotDataCursorChannel1.YAxisName = "mA";
            this.plot1.DataCursors.Add(plotDataCursorChannel1);
            plotDataView1.AxesControlEnabled = false;
            plotDataView1.CanFocus = false;
            plotDataView1.ContextMenuEnabled = false;
            plotDataView1.FillOutside.Brush.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            plotDataView1.FillOutside.Brush.GradientStopColor = System.Drawing.Color.AliceBlue;
            plotDataView1.FillOutside.Brush.Style = Solvonex.Types.PlotBrushStyle.VerticalGradient;
            plotDataView1.FillOutside.Brush.Visible = true;
            plotDataView1.Name = "Data-View";
            plotDataView1.TitleText = "Data-View 3";
            plotDataView1.UserCanEdit = false;
            this.plot1.DataViews.Add(plotDataView1);
            this.plot1.DefaultGridLineColor = System.Drawing.Color.PaleGoldenrod;
            this.plot1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plot1.ForeColor = System.Drawing.Color.Black;
            plotLabelBasic1.Color = System.Drawing.Color.LightCyan;
            plotLabelBasic1.ContextMenuEnabled = false;
            plotLabelBasic1.DockOrder = 0;
            plotLabelBasic1.Fill.Brush.SolidColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            plotLabelBasic1.Fill.Visible = true;
            plotLabelBasic1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotLabelBasic1.Name = "Label 1";
            plotLabelBasic1.Text = "Results";
            plotLabelBasic1.TitleText = "Label 1";
            plotLabelBasic1.UserCanEdit = false;
            this.plot1.Labels.Add(plotLabelBasic1);
            this.plot1.Location = new System.Drawing.Point(0, 0);
            this.plot1.Name = "plot1";
            this.plot1.Size = new System.Drawing.Size(804, 452);
            this.plot1.TabIndex = 1;

            // 
            // XAxis 1 = Tap Position #
            //
            plotXAxis1.CanFocus = false;
            plotXAxis1.ContextMenuEnabled = false;
            plotXAxis1.ControlKeyToggleEnabled = false;
            plotXAxis1.DockDataViewName = "Data-View";
            plotXAxis1.DockOrder = 0;
            plotXAxis1.DockStartStyle = Solvonex.Types.PlotDockStartStopStyleDockableAxis.Relative;
            plotXAxis1.DockStopStyle = Solvonex.Types.PlotDockStartStopStyleDockableAxis.Relative;
            plotXAxis1.Enabled = false;
            plotXAxis1.GridLines.Minor.Visible = true;
            plotXAxis1.MasterUISlave = false;
            plotXAxis1.Name = "X-Axis 1";
            plotXAxis1.ScaleDisplay.GeneratorAuto.DesiredIncrement = 1D;
            plotXAxis1.ScaleDisplay.GeneratorAuto.FixedMinMaxMajors = true;
            plotXAxis1.ScaleDisplay.GeneratorAuto.MinorCount = 0;
            plotXAxis1.ScaleDisplay.GeneratorFixed.MajorCount = 34;
            plotXAxis1.ScaleDisplay.GeneratorFixed.MinorCount = 0;
            plotXAxis1.ScaleDisplay.GeneratorStyle = Solvonex.Types.ScaleGeneratorStyle.Auto;
            plotXAxis1.ScaleDisplay.Margin = 2;
            plotXAxis1.ScaleDisplay.TextFormatting.PrecisionStyle = Solvonex.Types.PrecisionStyle.Precise;
            plotXAxis1.ScaleRange.Span = 33D;
            plotXAxis1.Title.MarginSpacing = 1D;
            plotXAxis1.Title.Text = "Tap Position";
            plotXAxis1.Title.TextLayout.AlignmentVertical.Style = System.Drawing.StringAlignment.Far;
            plotXAxis1.Title.Visible = true;
            plotXAxis1.Tracking.Enabled = false;
            plotXAxis1.UserCanEdit = false;
            this.plot1.XAxes.Add(plotXAxis1);

            // 
            // YAxis 1 = mA
            // 
            plotYAxis1.CanFocus = false;
            plotYAxis1.ContextMenuEnabled = false;
            plotYAxis1.ControlKeyToggleEnabled = false;
            plotYAxis1.DockDataViewName = "Data-View";
            plotYAxis1.DockOrder = 0;
            plotYAxis1.DockPercentStop = 0.33333333333333331D;
            plotYAxis1.DockStackingEndsMargin = 0D;
            plotYAxis1.Enabled = false;
            plotYAxis1.GridLines.Visible = false;
            plotYAxis1.MasterUISlave = false;
            plotYAxis1.Name = "mA";
            plotYAxis1.ScaleDisplay.GeneratorAuto.DesiredIncrement = 5D;
            plotYAxis1.ScaleDisplay.GeneratorAuto.FixedMinMaxMajors = true;
            plotYAxis1.ScaleDisplay.GeneratorAuto.MinorCount = 1;
            plotYAxis1.ScaleDisplay.GeneratorFixed.MajorCount = 5;
            plotYAxis1.ScaleDisplay.GeneratorFixed.MinorCount = 5;
            plotYAxis1.ScaleDisplay.Margin = 0;
            plotYAxis1.ScaleDisplay.TextFormatting.Precision = 0;
            plotYAxis1.ScaleDisplay.TextWidthMinValue = 0D;
            plotYAxis1.Title.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotYAxis1.Title.MarginSpacing = 0D;
            plotYAxis1.Title.Text = "mA - ΦA";
            plotYAxis1.Title.TextLayout.AlignmentHorizontal.Margin = 0.2D;
            plotYAxis1.Title.TextLayout.AlignmentVertical.Margin = 0.1D;
            plotYAxis1.Title.TextLayout.AlignmentVertical.Style = System.Drawing.StringAlignment.Near;
            plotYAxis1.Title.Visible = true;
            plotYAxis1.UserCanEdit = false;
            // 
            // YAxis 2 = mA2
            // 
            plotYAxis2.CanFocus = false;
            plotYAxis2.ContextMenuEnabled = false;
            plotYAxis2.ControlKeyToggleEnabled = false;
            plotYAxis2.DockDataViewName = "Data-View";
            plotYAxis2.DockOrder = 0;
            plotYAxis2.DockPercentStart = 0.33333333333333331D;
            plotYAxis2.DockPercentStop = 0.66666666666666663D;
            plotYAxis2.DockStackingEndsMargin = 0D;
            plotYAxis2.Enabled = false;
            plotYAxis2.GridLines.Visible = false;
            plotYAxis2.MasterUISlave = false;
            plotYAxis2.Name = "mA2";
            plotYAxis2.ScaleDisplay.GeneratorAuto.DesiredIncrement = 5D;
            plotYAxis2.ScaleDisplay.GeneratorAuto.FixedMinMaxMajors = true;
            plotYAxis2.ScaleDisplay.GeneratorAuto.MinorCount = 1;
            plotYAxis2.ScaleDisplay.GeneratorFixed.MajorCount = 5;
            plotYAxis2.ScaleDisplay.GeneratorFixed.MinorCount = 5;
            plotYAxis2.ScaleDisplay.Margin = 0;
            plotYAxis2.ScaleDisplay.TextFormatting.Precision = 0;
            plotYAxis2.ScaleDisplay.TextWidthMinValue = 0D;
            plotYAxis2.Title.MarginSpacing = 0D;
            plotYAxis2.Title.Text = "mA - ΦB";
            plotYAxis2.Title.TextLayout.AlignmentHorizontal.Margin = 0.2D;
            plotYAxis2.Title.TextLayout.AlignmentVertical.Margin = 0.1D;
            plotYAxis2.Title.TextLayout.AlignmentVertical.Style = System.Drawing.StringAlignment.Near;
            plotYAxis2.Title.Visible = true;
            plotYAxis2.UserCanEdit = false;
            // 
            // YAxis 3 = mA3
            // 
            plotYAxis3.CanFocus = false;
            plotYAxis3.ContextMenuEnabled = false;
            plotYAxis3.ControlKeyToggleEnabled = false;
            plotYAxis3.DockDataViewName = "Data-View";
            plotYAxis3.DockOrder = 0;
            plotYAxis3.DockPercentStart = 0.66666666666666663D;
            plotYAxis3.DockStackingEndsMargin = 0D;
            plotYAxis3.Enabled = false;
            plotYAxis3.GridLines.Visible = false;
            plotYAxis3.MasterUISlave = false;
            plotYAxis3.Name = "mA3";
            plotYAxis3.ScaleDisplay.GeneratorAuto.DesiredIncrement = 5D;
            plotYAxis3.ScaleDisplay.GeneratorAuto.FixedMinMaxMajors = true;
            plotYAxis3.ScaleDisplay.GeneratorAuto.MinorCount = 1;
            plotYAxis3.ScaleDisplay.GeneratorFixed.MajorCount = 5;
            plotYAxis3.ScaleDisplay.GeneratorFixed.MinorCount = 5;
            plotYAxis3.ScaleDisplay.Margin = 0;
            plotYAxis3.ScaleDisplay.TextFormatting.Precision = 0;
            plotYAxis3.ScaleDisplay.TextWidthMinValue = 0D;
            plotYAxis3.Title.MarginSpacing = 0D;
            plotYAxis3.Title.Text = "mA - ΦC";
            plotYAxis3.Title.TextLayout.AlignmentHorizontal.Margin = 0.2D;
            plotYAxis3.Title.TextLayout.AlignmentVertical.Margin = 0.1D;
            plotYAxis3.Title.TextLayout.AlignmentVertical.Style = System.Drawing.StringAlignment.Near;
            plotYAxis3.Title.Visible = true;
            plotYAxis3.UserCanEdit = false;
            this.plot1.YAxes.Add(plotYAxis1);
            this.plot1.YAxes.Add(plotYAxis2);
            this.plot1.YAxes.Add(plotYAxis3);
            this.plot1.LoadingEnd();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.plot1);
            this.Name = "OLTCCurrentPlotControl";
            this.Size = new System.Drawing.Size(804, 452);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

}
