/*
 * Draws a power-factor versus applied-kV plot for one test group, with an optional second trace
 * for a comparison session. BuildPlot clears the plot and stops early if the model's nameplate is
 * not an RMNameplate or the test list is null. Otherwise it takes the axis extremes across both
 * sessions, sets the axis spans, and plots each session's rows in kV order. Both traces are found
 * by channel name, and those names must match the Name values set in InitializeComponent. Clicking
 * a trace toggles its visibility, and GetPlotImage renders the finished plot for reports.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.LeafPanels;

using Solvonex.Classes;
using Solvonex.Instrumentation.Plotting;
using Solvonex.Types;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class TipUpPlotControl : LeafControlBase
    {
        #region " G L O B A L S "

        protected const int VOLTAGE = 0;
        protected const int POWERFACTOR = 0;
        /// <summary>
        /// These keys must equal the Name values given to the two traces in InitializeComponent,
        /// since every channel lookup in this class uses them.
        /// </summary>
        protected const string sPF_LATEST_CHNL = "Channel 1";
        protected const string sPF_HISTORICAL_CHNL = "Channel 2";

        #endregion

        #region " C O N S T R U C T O R "

        /// <summary>
        /// InitializePlotLiterals must run after InitializeComponent, because it writes to the
        /// label, axes and second channel that InitializeComponent creates.
        /// </summary>
        public TipUpPlotControl() : base()
        {
            this.InitializeComponent();
            InitializePlotLiterals();
        }
        #endregion

        #region " P U B L I C "

        /// <summary>
        /// oModel and oSession are dereferenced, so they must not be null; oComparisonSession may
        /// be null. ixGroup picks rows by GroupNumber in every helper below.
        /// </summary>
        public void BuildPlot(DataModel oModel, DtaSession oSession, DtaSession oComparisonSession, int ixGroup)
        {
            //clear before building new plot
            Clear();

            // Leaves the plot empty after Clear; the legend and channel visibility are not touched
            // on this path.
            if (!(oModel.Nameplate is RMNameplate))
            {
                return;
            }
            //legend
            string sLegend = sPF_LATEST_CHNL;
            // Replaces the designer title on channel 1 with the session's creation time converted
            // to local time.
            SetPlotLegend(sLegend, oSession.SessionCreatedDate_UTC.ToLocalTime().ToString());

            // Visibility follows whether a comparison session was passed, even if its test list
            // later turns out null. A click on channel 1 is never undone here, so a hidden current
            // trace stays hidden across builds.
            PlotChannelBase oComparisonChannel = plot1.Channels[sPF_HISTORICAL_CHNL];
            oComparisonChannel.Visible = oComparisonSession != null;
            oComparisonChannel.VisibleInLegend = oComparisonSession != null;

            // This overload takes no session argument; oSession is used in this method only for
            // the legend date.
            List<RMOverallTestRow> cTestList = oModel.GetRMOverallTestList();
            if (cTestList == null)
            {
                return;
            }
            //scaling
            double dMaxYAxis = MaxPowerFactorValue(cTestList, ixGroup, 0);
            double dMinYAxis = MinPowerFactorValue(cTestList, ixGroup, dMaxYAxis);
            // Seeding with 0 keeps the X range anchored at the origin used by SetXAxisSpan. For
            // example, a highest kV of 10.3 rounds up to 11.
            double dMaxXAxis = MaxTestVoltageValue(cTestList, ixGroup, 0);

            List<RMOverallTestRow> oComparisonTestList = null;
            if (oComparisonSession != null)
            {
                oComparisonTestList = oModel.GetRMOverallTestList(oComparisonSession);
                if (oComparisonTestList != null)
                {
                    // Each running extreme is passed back in as the seed, so the final range
                    // covers both sessions.
                    dMaxYAxis = MaxPowerFactorValue(oComparisonTestList, ixGroup, dMaxYAxis);
                    dMinYAxis = MinPowerFactorValue(oComparisonTestList, ixGroup, dMinYAxis);
                    dMaxXAxis = MaxTestVoltageValue(oComparisonTestList, ixGroup, dMaxXAxis);
                }

                //legend for comparison
                SetPlotLegend(sPF_HISTORICAL_CHNL, oComparisonSession.SessionCreatedDate_UTC.ToLocalTime().ToString());
            }
            // If the group has no rows, max X is 0 and min equals max on Y. Both setters then
            // skip, and the axes keep their previous range (initially the designer spans of 12 and
            // 2.5).
            SetXAxisSpan(0, dMaxXAxis);
            SetYAxisSpan(dMinYAxis, dMaxYAxis);

            //plot it
            PlotResults(sPF_LATEST_CHNL, cTestList, ixGroup);
            //only plot if comparison session present
            if (oComparisonTestList != null)
            {
                PlotResults(sPF_HISTORICAL_CHNL, oComparisonTestList, ixGroup);
            }
        }
        #endregion

        #region " Overrides "

        /// <summary>
        /// All events used for the control should go here.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            //events handled
            (plot1.Channels[sPF_LATEST_CHNL] as PlotChannelTrace).Click += oChannel_OnClick;
            (plot1.Channels[sPF_HISTORICAL_CHNL] as PlotChannelTrace).Click += oChannel_OnClick;
        }

        //toggles visibility
        private void oChannel_OnClick(object sender, EventArgs e)
        {
            // One handler serves both traces and uses sender to tell which one was clicked.
            PlotChannelTrace oChannel = (PlotChannelTrace)sender;
            oChannel.Visible = !oChannel.Visible;
        }
        #endregion

        #region " P U B L I C "

        public System.Drawing.Image GetPlotImage()
        {
            return Util.ImageHelper.GetPlotImageForReport(plot1, 3);
        }

        /// <summary>
        /// Overwrites the designer's fixed texts with localized strings. The comparison trace
        /// starts hidden until BuildPlot receives a comparison session.
        /// </summary>
        private void InitializePlotLiterals()
        {
            this.plot1.Labels[0].Text = SR.RM_Analysis_Plot_Title;
            // Set literals in axis
            this.plot1.XAxes[0].Title.Text = SR.RM_Analysis_X_Axis_Title;
            this.plot1.YAxes[0].Title.Text = SR.RM_Analysis_Y_Axis_Title;

            //initialize by hiding the historical trend since the comparison session may not be available
            PlotChannelTrace trend = this.plot1.Channels[sPF_HISTORICAL_CHNL] as PlotChannelTrace;
            trend.Visible = false;
            trend.VisibleInLegend = false;
        }


        #endregion

        #region " P R I V A T E "

        /// <summary>
        /// Clears the plot.
        /// </summary>
        public void Clear()
        {
            // BuildPlot calls this first. Legend text, channel visibility and axis ranges are not
            // reset here; BuildPlot sets them afterwards.
            this.plot1.ClearAllData();
        }


        /// <summary>
        /// Plots the results of the selected group on the given channel.
        /// </summary>
        /// <param name="sChannel">The channel to plot on.</param>
        /// <param name="cTestList">The tests to plot.</param>
        /// <param name="iSelectedGroupNumber">The group to plot.</param>
        private void PlotResults(string sChannel, List<RMOverallTestRow> cTestList, int iSelectedGroupNumber)
        {
            //sorted by KV to display correctly along ascending x-axis
            List<RMOverallTestRow> cSortedList = new List<RMOverallTestRow>();
            // Insertion sort: each row in the group goes before the first row with a strictly
            // greater kV, so equal kV values keep their input order. For example, kV 10, 2, 6, 2
            // builds [10], [2,10], [2,6,10], [2,2,6,10].
            bool bAdded;
            foreach (RMOverallTestRow oTest in cTestList)
            {
                bAdded = false;
                if (oTest.GroupNumber == iSelectedGroupNumber)
                {
                    for (int i = 0; i < cSortedList.Count; i++)
                    {
                        if (cSortedList[i].TestkV > oTest.TestkV)
                        {
                            cSortedList.Insert(i, oTest);
                            bAdded = true;
                            break;
                        }
                    }
                    if (!bAdded)
                    {
                        cSortedList.Add(oTest);
                    }
                }
            }
            PlotChannelTrace plotTrace = plot1.Channels[sChannel] as PlotChannelTrace;
            plot1.BeginUpdate();

            //When plotting multiple test points with the same kV on the x-axis, an exception was thrown since the data points 
            //are not ascending from left to right. The fix will increment by a small value to force a new non-shared x value
            double plotPointX;
            // Repeated kV values are nudged apart so x stays strictly ascending. With sorted kV 2,
            // 2, 2, 6 the points land at 2, 2+1e-12, 2+2e-12, 6, and epsilon resets at each new
            // value. Starting from double.MinValue makes the first row count as new.
            double epsilon = 1e-12;
            double startX = double.MinValue;

            foreach (RMOverallTestRow oRow in cSortedList)
            {
                plotPointX = oRow.TestkV;

                if (plotPointX != startX)
                {
                    startX = plotPointX;
                    epsilon = 1e-12;
                }
                else
                {
                    plotPointX = plotPointX + epsilon;
                    epsilon = epsilon + 1e-12;
                }

                // double.MinValue marks a missing reading, and such rows are skipped. A skipped
                // row still advances the nudge sequence for its kV value.
                if ((oRow.Pfm != double.MinValue) && (oRow.TestkV != double.MinValue))
                {
                    plotTrace.AddXY(plotPointX, oRow.Pfm);
                }
            }
            plot1.EndUpdate();
            plot1.ReCalcLayout();
        }

        /// <summary>
        /// Sets the X axis span.
        /// </summary>
        private void SetXAxisSpan(double dMinTestVoltage, double dMaxTestVoltage)
        {
            // Skips when either bound is the MinValue sentinel or the range is empty or inverted,
            // leaving the axis as it was. For example, 0 and 11 give Min 0 and Span 11.
            if ((dMinTestVoltage != double.MinValue) && (dMaxTestVoltage != double.MinValue) && (dMaxTestVoltage > dMinTestVoltage))
            {
                plot1.XAxes[0].Min = dMinTestVoltage;
                plot1.XAxes[0].Span = (dMaxTestVoltage - dMinTestVoltage);
            }
        }
        

        /// <summary>
        /// Sets the Y axis span.
        /// </summary>
        private void SetYAxisSpan(double dMinPowerFactor, double dMaxPowerFactor)
        {
            // Same guard as the X axis. For example, min 0.5 and max 1.24 give Min 0.5 and Span
            // 0.74.
            if ((dMinPowerFactor != double.MinValue) && (dMaxPowerFactor != double.MinValue) && (dMaxPowerFactor > dMinPowerFactor))
            {
                plot1.YAxes[0].Min = dMinPowerFactor;
                plot1.YAxes[0].Span = (dMaxPowerFactor - dMinPowerFactor);
            }
        }


        /// <summary>
        /// Sets the plot legend.
        /// </summary>
        /// <param name="sChannel">The channel whose legend is set.</param>
        /// <param name="sText">The new text to display.</param>
        private void SetPlotLegend(string sChannel, string sText)
        {
            (plot1.Channels[sChannel] as PlotChannelTrace).TitleText = sText;
        }

        /// <summary>
        /// Extract the maximum power factor from the input list
        /// </summary>
        /// <param name="cTestList"></param>
        /// <returns></returns>
        private double MaxPowerFactorValue(List<RMOverallTestRow> cTestList, int iGroup, double dMaxSoFar)
        {
            // Only rows in iGroup with a real Pfm count. The seed is returned, rounded, when no
            // row beats it.
            double dMaxYAxis = dMaxSoFar;
            
            foreach (RMOverallTestRow test in cTestList)
            {
                if (test.GroupNumber == iGroup && test.Pfm != double.MinValue && test.Pfm > dMaxYAxis)
                {
                    dMaxYAxis = test.Pfm;
                }
            }
            //round to nearest single decimal
            dMaxYAxis = AdjustedCeiling(dMaxYAxis);
            return dMaxYAxis;
        }
        /// <summary>
        /// Extracts the maximum test voltage from the input list
        /// </summary>
        /// <param name="cTestList"></param>
        /// <returns></returns>
        private double MaxTestVoltageValue(List<RMOverallTestRow> cTestList, int iGroup, double dMaxSoFar)
        {
            double dMaxXAxis = dMaxSoFar;
            
            foreach (RMOverallTestRow test in cTestList)
            {
                if (test.GroupNumber == iGroup && test.TestkV != double.MinValue && test.TestkV > dMaxXAxis)
                {
                    dMaxXAxis = test.TestkV;
                }
            }
            //round up to the nearest whole value
            dMaxXAxis = Math.Ceiling(dMaxXAxis);
            return dMaxXAxis;
        }

        /// <summary>
        /// Extracts the minimum power factor from the input list 
        /// </summary>
        /// <param name="cTestList"></param>
        /// <returns></returns>
        private double MinPowerFactorValue(List<RMOverallTestRow> cTestList, int iGroup, double dMinSoFar)
        {
            double dMinYAxis = dMinSoFar;
            
            foreach (RMOverallTestRow test in cTestList)
            {
                // The seed is the already rounded maximum, so with no qualifying rows the result
                // is that maximum floored again.
                if (test.GroupNumber == iGroup && test.Pfm != double.MinValue && test.Pfm < dMinYAxis)
                {
                    dMinYAxis = test.Pfm;
                }
            }
            //round to setup a little better
            dMinYAxis = AdjustedFloor(dMinYAxis);
            return dMinYAxis;
        }

        /// <summary>
        /// Rounds the input up to nearest single decimal value (.1, .01, .001, and so on)
        /// </summary>
        /// <param name="dValue"></param>
        /// <returns></returns>
        private double AdjustedCeiling(double dValue) 
        {
            // For values between 0 and 100, scales by 10 until the value reaches at least 100,
            // which keeps three significant digits before rounding up. For example, 1.234 becomes
            // 123.4 with a multiplier of 100, then ceil 124 gives 1.24. Values of 0 or less, or
            // 100 and above, just round up to a whole number, so 150.2 gives 151.
            double dMultiplier = 1;
            double dAdjustedValue = dValue;
            while (dAdjustedValue > 0 && dAdjustedValue < 100)
            {
                dAdjustedValue = dAdjustedValue * 10;
                dMultiplier = dMultiplier * 10;
            }
            dAdjustedValue = Math.Ceiling(dAdjustedValue) / dMultiplier;
            return dAdjustedValue;
        }

        /// <summary>
        /// Rounds the input down to nearest single decimal.
        /// </summary>
        /// <param name="dValue"></param>
        /// <returns></returns>
        private double AdjustedFloor(double dValue)
        {
            // Mirrors AdjustedCeiling but rounds down. For example, 0.8765 scales to 876.5 with a
            // multiplier of 1000, then floor 876 gives 0.876. A negative value such as -0.3 skips
            // scaling and floors to -1.
            double dMultiplier = 1;
            double dAdjustedValue = dValue;
            while (dAdjustedValue > 0 && dAdjustedValue < 100)
            {
                dAdjustedValue = dAdjustedValue * 10;
                dMultiplier = dMultiplier * 10;
            }
            dAdjustedValue = Math.Floor(dAdjustedValue) / dMultiplier;
            return dAdjustedValue;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose(), not from a
            // finalizer, then lets the base class release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Solvonex.Classes.PlotChannelTrace plotChannelTrace1 = new Solvonex.Classes.PlotChannelTrace();
            Solvonex.Classes.PlotChannelTrace plotChannelTrace2 = new Solvonex.Classes.PlotChannelTrace();
            Solvonex.Classes.PlotDataCursorXY plotDataCursorXY1 = new Solvonex.Classes.PlotDataCursorXY();
            Solvonex.Classes.PlotDataView plotDataView1 = new Solvonex.Classes.PlotDataView();
            Solvonex.Classes.PlotLabelBasic plotLabelBasic1 = new Solvonex.Classes.PlotLabelBasic();
            Solvonex.Classes.PlotLegendBasic plotLegendBasic1 = new Solvonex.Classes.PlotLegendBasic();
            Solvonex.Classes.PlotXAxis plotXAxis1 = new Solvonex.Classes.PlotXAxis();
            Solvonex.Classes.PlotYAxis plotYAxis1 = new Solvonex.Classes.PlotYAxis();
            this.plot1 = new Solvonex.Instrumentation.Plotting.Plot();
            this.SuspendLayout();
            this.plot1.LoadingBegin();
            // 
            // plot1
            // 
            this.plot1.BackColor = System.Drawing.Color.WhiteSmoke;
            // 
            // 
            // 
            this.plot1.Border.Style = Solvonex.Types.BorderStyleControl.Flat;
            plotChannelTrace1.Color = System.Drawing.Color.Lime;
            plotChannelTrace1.ContextMenuEnabled = false;
            plotChannelTrace1.Markers.Size = 2;
            plotChannelTrace1.Markers.Visible = true;
            plotChannelTrace1.Name = "Channel 1";
            plotChannelTrace1.TitleText = "Current Session";
            plotChannelTrace1.UserCanEdit = false;
            plotChannelTrace2.Color = System.Drawing.Color.Sienna;
            plotChannelTrace2.ContextMenuEnabled = false;
            plotChannelTrace2.Markers.Size = 2;
            plotChannelTrace2.Markers.Visible = true;
            plotChannelTrace2.Name = "Channel 2";
            plotChannelTrace2.TitleText = "Previous Session";
            plotChannelTrace2.UserCanEdit = false;
            this.plot1.Channels.Add(plotChannelTrace1);
            this.plot1.Channels.Add(plotChannelTrace2);
            plotDataCursorXY1.ContextMenuEnabled = false;
            plotDataCursorXY1.Hint.Fill.Pen.Color = System.Drawing.SystemColors.InfoText;
            plotDataCursorXY1.Name = "Data-Cursor 1";
            plotDataCursorXY1.TitleText = "Data-Cursor 1";
            plotDataCursorXY1.UserCanEdit = false;
            this.plot1.DataCursors.Add(plotDataCursorXY1);
            plotDataView1.AxesControlKeyboardStyle = Solvonex.Types.PlotDataViewAxesControlStyle.Mouse_X_Y;
            plotDataView1.AxesControlMouseStyle = Solvonex.Types.PlotDataViewAxesControlStyle.Mouse_X_Y;
            plotDataView1.ContextMenuEnabled = false;
            plotDataView1.FillInside.Brush.Visible = true;
            plotDataView1.FillOutside.Brush.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            plotDataView1.FillOutside.Brush.GradientStopColor = System.Drawing.Color.AliceBlue;
            plotDataView1.FillOutside.Brush.Style = Solvonex.Types.PlotBrushStyle.Gradient_Left2Right;
            plotDataView1.FillOutside.Brush.Visible = true;
            plotDataView1.Name = "Data-View 1";
            plotDataView1.TitleText = "Data-View 1";
            plotDataView1.UserCanEdit = false;
            this.plot1.DataViews.Add(plotDataView1);
            this.plot1.DefaultGridLineColor = System.Drawing.Color.PaleGoldenrod;
            this.plot1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plot1.ForeColor = System.Drawing.Color.Black;
            plotLabelBasic1.Color = System.Drawing.Color.LightCyan;
            plotLabelBasic1.ContextMenuEnabled = false;
            plotLabelBasic1.DockMargin = 0;
            plotLabelBasic1.DockOrder = 0;
            plotLabelBasic1.Fill.Brush.SolidColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            plotLabelBasic1.Fill.Visible = true;
            plotLabelBasic1.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotLabelBasic1.Name = "Label 1";
            plotLabelBasic1.Text = "Power Factor Tip-Up Analysis";
            plotLabelBasic1.TitleText = "Label 1";
            plotLabelBasic1.UserCanEdit = false;
            this.plot1.Labels.Add(plotLabelBasic1);
            plotLegendBasic1.CanFocus = false;
            plotLegendBasic1.ContextMenuEnabled = false;
            plotLegendBasic1.DockOrder = 0;
            plotLegendBasic1.DockStyle = Solvonex.Types.PlotDockStyleAll.Left;
            plotLegendBasic1.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotLegendBasic1.Name = "Legend 1";
            plotLegendBasic1.TitleText = "Legend 1";
            plotLegendBasic1.UserCanEdit = false;
            this.plot1.Legends.Add(plotLegendBasic1);
            this.plot1.Location = new System.Drawing.Point(0, 0);
            this.plot1.Name = "plot1";
            this.plot1.Size = new System.Drawing.Size(970, 590);
            this.plot1.TabIndex = 1;
            plotXAxis1.CanFocus = false;
            plotXAxis1.ContextMenuEnabled = false;
            plotXAxis1.DockOrder = 0;
            plotXAxis1.DockStackingEndsMargin = -0.125D;
            plotXAxis1.DockStartStyle = Solvonex.Types.PlotDockStartStopStyleDockableAxis.AtZero;
            plotXAxis1.Enabled = false;
            plotXAxis1.GridLines.Minor.Visible = true;
            plotXAxis1.MasterUI = true;
            plotXAxis1.MasterUISlave = false;
            plotXAxis1.Name = "X-Axis 1";
            plotXAxis1.ScaleDisplay.GeneratorAuto.DesiredIncrement = 1D;
            plotXAxis1.ScaleDisplay.GeneratorAuto.FixedMinMaxMajors = true;
            plotXAxis1.ScaleDisplay.GeneratorAuto.MidIncluded = true;
            plotXAxis1.ScaleDisplay.GeneratorAuto.MinorCount = 0;
            plotXAxis1.ScaleDisplay.GeneratorFixed.MajorCount = 13;
            plotXAxis1.ScaleDisplay.GeneratorFixed.MinorCount = 0;
            plotXAxis1.ScaleDisplay.StartRefEnabled = true;
            plotXAxis1.ScaleDisplay.TextAlignment = System.Drawing.StringAlignment.Far;
            plotXAxis1.ScaleDisplay.TextFormatting.Precision = 0;
            plotXAxis1.ScaleDisplay.TextWidthMinAuto = true;
            plotXAxis1.ScaleDisplay.TickMajor.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotXAxis1.ScaleDisplay.TickMid.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotXAxis1.ScaleDisplay.TickMid.TextVisible = false;
            plotXAxis1.ScaleRange.LimitMaxUpperEnabled = true;
            plotXAxis1.ScaleRange.LimitMaxUpperValue = 12D;
            plotXAxis1.ScaleRange.LimitMinLowerEnabled = true;
            plotXAxis1.ScaleRange.Span = 12D;
            plotXAxis1.Title.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotXAxis1.Title.MarginSpacing = 0.25D;
            plotXAxis1.Title.Text = "Applied Voltage (kV)";
            plotXAxis1.Title.Visible = true;
            plotXAxis1.UserCanEdit = false;
            this.plot1.XAxes.Add(plotXAxis1);
            plotYAxis1.CanFocus = false;
            plotYAxis1.ContextMenuEnabled = false;
            plotYAxis1.DockOrder = 3;
            plotYAxis1.DockStackingEndsMargin = -0.75D;
            plotYAxis1.Enabled = false;
            plotYAxis1.MasterUISlave = false;
            plotYAxis1.Name = "Y-Axis 1";
            plotYAxis1.ScaleDisplay.Margin = 2;
            plotYAxis1.ScaleDisplay.TextFormatting.Precision = 4;
            plotYAxis1.ScaleDisplay.TextFormatting.PrecisionStyle = Solvonex.Types.PrecisionStyle.Decimal;
            plotYAxis1.ScaleDisplay.TickMajor.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotYAxis1.ScaleDisplay.TickMid.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotYAxis1.ScaleRange.Span = 2.5D;
            plotYAxis1.Title.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotYAxis1.Title.Text = "% Power Factor";
            plotYAxis1.Title.TextLayout.AlignmentHorizontal.Margin = 0.2D;
            plotYAxis1.Title.TextLayout.AlignmentVertical.Margin = 0.2D;
            plotYAxis1.Title.TextLayout.AlignmentVertical.Style = System.Drawing.StringAlignment.Far;
            plotYAxis1.Title.Visible = true;
            plotYAxis1.UserCanEdit = false;
            this.plot1.YAxes.Add(plotYAxis1);
            this.plot1.LoadingEnd();
            // 
            // TipUpPlotControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.plot1);
            this.Name = "TipUpPlotControl";
            this.Size = new System.Drawing.Size(970, 590);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region " P R I V A T E   V A R I A B L E S "

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created in InitializeComponent; every channel, axis and label lookup in this class
        /// depends on it.
        /// </summary>
        private Plot plot1;

        #endregion
    }
}
