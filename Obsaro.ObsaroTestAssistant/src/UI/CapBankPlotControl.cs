/*
 * Shows a capacitor bank's overall test results as capacitance and power factor traces, one pair
 * per phase, on a single plot. The constructor builds the plot and sets its localized titles and
 * legend text once. BuildPlot then clears the data and rebuilds from a model and session. It sizes
 * the X axis to the nameplate's capacitor count and labels its ticks, then fits each phase's two Y
 * axes to the rounded minimum and maximum of that phase's readings. Finally it adds one point per
 * test. Moving the mouse drives the data cursor picked by SelectedChannelIndex.
 */
namespace Obsaro.ObsaroTestAssistant.UI
{
    using Obsaro.SFRA6DataModel;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    using Obsaro.ObsaroTestAssistant.LocalizedStrings;
    using Obsaro.Util;
    using Solvonex.Classes;
    using Solvonex.Instrumentation.Plotting;
    using Solvonex.Types;

    /// <summary>
    /// Analysis for Capacitor Bank, includes C & PF plots
    /// </summary>
    public class CapBankPlotControl : Obsaro.UI.LeafPanels.LeafControlBase
    {
        /// <summary>
        /// The one plot this control wraps, built in InitializeComponent with six channel traces,
        /// six data cursors, one X axis and six Y axes.
        /// </summary>
        private Solvonex.Instrumentation.Plotting.Plot plot1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These names must equal the Name values given to the designer's traces, because
        /// SetPlotLegend and PlotResults look channels up by them. The colours follow the same
        /// order as the trace colours set in InitializeComponent.
        /// </summary>
        protected static string[] s_asChannels = new string[] { "Channel 1", "Channel 2", "Channel 3", "Channel 4", "Channel 5", "Channel 6" };
        protected static Color[] s_aoColors = new Color[] { Color.Lime, Color.Sienna, Color.Goldenrod, Color.SpringGreen, Color.Coral, Color.DarkTurquoise };
        
        protected const int UNITS = 0;
        /// <summary>
        /// Indexes into s_asChannels: even values are capacitance channels, odd values are power
        /// factor channels, and each phase's pair sits next to each other in A, B, C order.
        /// </summary>
        protected const int PHASEA_CAP = 0;
        protected const int PHASEA_PF = 1;
        protected const int PHASEB_CAP = 2;
        protected const int PHASEB_PF = 3;
        protected const int PHASEC_CAP = 4;
        protected const int PHASEC_PF = 5;

        #region Private Members

        /// <summary>
        /// Index of channel to make it easier to assign the channel.
        /// </summary>
        /// <remarks>
        /// Solvonex 2014 apparenly would not let you assign a channel name to a datacursor channel.  The channel was required to be an integer and not a string.
        /// Given that restriction, it became very confusing to determine which channel to assign a data-cursor to.  
        /// </remarks>
        public int SelectedChannelIndex { get; set; }

        /// <summary>
        /// Datacursors for the plot for this control.
        /// </summary>
        public Solvonex.Classes.PlotDataCursorBaseCollection DataCursors
        {
            // Returns the plot's own collection. Index n holds "Data-Cursor n+1" in the order
            // InitializeComponent adds them.
            get
            {
                return this.plot1.DataCursors;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CapBankPlotControl" /> class.
        /// </summary>
        public CapBankPlotControl()
        {
            // plot1 only exists after InitializeComponent, so it has to run before the literals
            // are set and the mouse handler is attached. The index starts at -1, so mouse moves do
            // nothing until a caller picks a cursor.
            this.InitializeComponent();
            InitializePlotLiterals();
            this.SelectedChannelIndex = -1;
            this.plot1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.plot1_MouseMove);
        }

        /// <summary>
        /// Clears the plot display and rebuilds it using the capacitor bank tests of the session.
        /// </summary>
        public void BuildPlot(SFRA6DataModel.DataModel oModel, SFRA6DataModel.DtaSession oSession)
        {
            // Clearing first means repeated builds replace the old points instead of adding to
            // them. A model whose nameplate is not a capacitor bank leaves the plot empty.
            this.Clear();
            if (!(oModel.Nameplate is CapacitorBankNameplate oNameplate)) return;

            List<CapacitorBankOverallTest> cTestList = oModel.GetCapacitorBankOverallTestList(oSession);

            // The span is one less than the unit count because the X axis starts at 1. For
            // example, 2 sections × 3 groups × 4 units gives 24 positions, a span of 23, and an
            // axis from 1 to 24.
            int iNumCaps = oNameplate.Sections * oNameplate.Groups * oNameplate.Units - 1;
            SetXAxisSpan(iNumCaps);
            SetupXAxisTickLabels(oNameplate);
            SetYAxisSpans(cTestList);
            PlotResults(cTestList);
        }

        /// <summary>
        /// Returns an image of the plot without the panel border or scroll bar
        /// </summary>
        /// <returns></returns>
        public Image GetPlotImage()
        {
            // Hands the plot and the value 3 to ImageHelper, which produces the report image.
            return ImageHelper.GetPlotImageForReport(plot1, 3);
        }
        #endregion

        #region Event Handler

        #region plot event handler
        private void plot1_MouseMove(object sender, MouseEventArgs e)
        {
            // -1 means no cursor is selected.
            if (this.SelectedChannelIndex == -1) return;
            // Both pointer positions are fractions of the axis, clamped to 0..1 so a pointer
            // outside the data area pins the cursor to an edge. The vertical fraction is always
            // measured against YAxes[1], whichever cursor is selected.
            double dValuePosition = Math.Max(0, Math.Min(1, this.plot1.XAxes[0].PixelsToPercent(e.X)));
            double dScalePosition=Math.Max(0, Math.Min(1, this.plot1.YAxes[1].PixelsToPercent(e.Y)));
            ((PlotDataCursorChannel)this.plot1.DataCursors[this.SelectedChannelIndex]).Pointer1Position = dValuePosition;
            ((PlotDataCursorChannel)this.plot1.DataCursors[this.SelectedChannelIndex]).Pointer2Position = dScalePosition;
        }

        /// <summary>
        /// Toggles visibility of a channel when it is clicked pon by the user.
        /// </summary>
        /// <param name="sender">Clicked on channel</param>
        /// <param name="e">Unused</param>
        private void oChannel_OnClick(object sender, EventArgs e)
        {
            // SetPlotLegend attaches this handler only to PlotChannelTrace objects, so the cast
            // matches every sender it is wired to.
            PlotChannelTrace oChannel = (PlotChannelTrace)sender;
            oChannel.Visible = !oChannel.Visible;
        }

        #endregion
        #endregion plot event handler

        #region Private Methods

        /// <summary>
        /// Removes all data from the plot
        /// </summary>
        private void Clear()
        {
            // Removes the data points only. Axis ranges, titles and tick lists stay until the
            // build steps reset them.
            this.plot1.ClearAllData();
        }

        /// <summary>
        /// Set each X-Axis tick label
        /// </summary>
        /// <remarks>One tick label per unit</remarks>
        /// <param name="oNameplate"></param>
        private void SetupXAxisTickLabels(CapacitorBankNameplate oNameplate)
        {
            //Set Up the Min plot
            ScaleDisplayLinear oDisplay = this.plot1.XAxes[0].ScaleDisplay;
            // Clearing the tick list on every build, and using fixed majors, means only the ticks
            // added below show. No ticks from an earlier nameplate remain.
            oDisplay.GeneratorStyle = ScaleGeneratorStyle.FixedMajorsIncrementMinors;
            oDisplay.TickList.Clear();

            Font oFont = new Font("Tahoma", 8);
            string sLabel = "";

            int iTotalNumUnits = 0;

            // Integer division keeps the number of labelled ticks at 50 or fewer. For 49 units the
            // factor is 1 and every tick is labelled. For 149 units it is 3, giving 50 labels. For
            // 150 units it is 4, giving 38 labels.
            int iSkipFactor = (oNameplate.Sections * oNameplate.Groups * oNameplate.Units / 50) + 1;

            // Ticks are numbered 1, 2, 3 ... in section, group, unit order. PlotResults numbers
            // each phase's tests the same way, so a point at X = n lines up with the n-th label.
            for (int iSection = 1; iSection <= oNameplate.Sections; iSection++)
            {
                for (int iGroup = 1; iGroup <= oNameplate.Groups; iGroup++)
                {
                    for (int iUnit = 1; iUnit <= oNameplate.Units; iUnit++)
                    {
                        iTotalNumUnits++;
                        ScaleTickMajor oTick = oDisplay.AddTickMajor(iTotalNumUnits, true);
                        oTick.Font = oFont;

                        // Only ticks whose position minus 1 is a multiple of the skip factor get a
                        // section/group/unit label. With a skip factor of 3 these are ticks 1, 4, 7 and so on. Every
                        // other tick still gets a major tick, but with empty text.
                        if ((iTotalNumUnits - 1) % iSkipFactor == 0)
                        {
                            sLabel = string.Format(SR.CapBank_Analysis_SectionGroupUnit, iSection, iGroup, iUnit);
                        }
                        else
                        {
                            sLabel = "";
                        }
                        oTick.Text = sLabel;
                    }//UNIT
                }//GROUP
            }//SECTION
        }

        /// <summary>
        /// Set up the XAxis span to match the v NumUnits from Nameplate object.
        /// </summary>
        /// <param name="iNumCapacitors"></param>
        private void SetXAxisSpan(int iNumCapacitors)
        {
            // Min is set after Span so the axis runs from 1 to the unit count.
            this.plot1.XAxes[0].Span = iNumCapacitors;
            this.plot1.XAxes[0].ScaleRange.Min = 1.0;
        }

        /// <summary>
        /// Set up the Y Axis ranges based on the min and max for the input values
        /// For each parameter, we must inspect the data being plotted and determine reasonable 
        /// ranges that the parameter will use to create the plot scale.
        /// </summary>
        private void SetYAxisSpans(List<CapacitorBankOverallTest> cTestList)
        {
            double dMaxCapacitance = 0;
            double dMaxPowerFactor = 0;

            double dMinCapacitance = dMaxCapacitance;
            double dMinPowerFactor = dMaxPowerFactor;

            // Indexes the Y axis pair of the current phase: 0, 2 and 4 are capacitance axes and
            // the next index is the matching power factor axis.
            int iCapacitanceChannel = 0;
            // Each phase other than Undefined takes two consecutive Y axes, capacitance then
            // power factor, in enum value order. This order must match the designer's Y-Axis 1 to
            // 6 and the PHASEx constants.
            foreach (EPhaseDesignations ePhase in Enum.GetValues(typeof(EPhaseDesignations)))
            {
                if (ePhase == EPhaseDesignations.Undefined) continue;//NOT A PHASE TEST
                dMaxCapacitance = 0;
                dMaxPowerFactor = 0;
                // GetMaxValues resets both outputs to 0 itself, so readings at or below 0 never
                // raise the maximum. A phase with no tests gets 0.
                this.GetMaxValues(cTestList, ePhase, ref dMaxCapacitance, ref dMaxPowerFactor);
                // The minimum starts at the rounded-up maximum, so GetMinValues can only lower it.
                // If a phase has one reading of 12.34, the maximum becomes 12.4 and the minimum
                // 12.3, giving a span of 0.1.
                dMinCapacitance = dMaxCapacitance;
                dMinPowerFactor = dMaxPowerFactor;
                this.GetMinValues(cTestList, ePhase, ref dMinCapacitance, ref dMinPowerFactor);

                // Setting is skipped when there is no positive spread, for example when a phase
                // has no tests. The axis then keeps the Min and Span it already had, which starts
                // as the designer span of 3 for capacitance and 1.5 for power factor.
                if (dMaxCapacitance > dMinCapacitance)
                {
                    this.plot1.YAxes[iCapacitanceChannel].Min = dMinCapacitance;
                    this.plot1.YAxes[iCapacitanceChannel].Span = dMaxCapacitance - dMinCapacitance;
                }
                if (dMaxPowerFactor > dMinPowerFactor)
                {
                    this.plot1.YAxes[iCapacitanceChannel + 1].Min = dMinPowerFactor;
                    this.plot1.YAxes[iCapacitanceChannel + 1].Span = dMaxPowerFactor - dMinPowerFactor;
                }

                // Moves to the next phase's capacitance axis.
                iCapacitanceChannel += 2;
            }//each phase loop
        }//end setyaxisspans


        /// <summary>
        /// Assumes that we running as "worst case" and will find the maximum value out of all values
        /// </summary>
        /// <param name="cTestList">List of Phase Tests to evaluate</param>
        /// <param name="ePhase">The Phase for the array of Phase Tests</param>
        /// <param name="dMaxCapacitance">Max Capacitance Value</param>
        /// <param name="dMaxPowerFactor">Max Power Factor</param>
        private void GetMaxValues(List<CapacitorBankOverallTest> cTestList, EPhaseDesignations ePhase, ref double dMaxCapacitance, ref double dMaxPowerFactor)
        {
            dMaxCapacitance = 0;
            dMaxPowerFactor = 0;

            //Determine MAX - can be aggregate the plot for the high UNIT and the low UNIT
            foreach (CapacitorBankOverallTest oCB in cTestList)
            {
                if (oCB.Connections.PhaseDesignation != ePhase)
                {
                    continue;//TEST DOESN'T MATCH PHASE DESIGNATION
                }

                // double.MinValue marks a missing reading and is left out of the search.
                if (oCB.MeasuredCapacitanceInMicroFarads != double.MinValue && oCB.MeasuredCapacitanceInMicroFarads > dMaxCapacitance)
                {
                    dMaxCapacitance = oCB.MeasuredCapacitanceInMicroFarads;
                }

                if (oCB.Pfm != double.MinValue && oCB.Pfm > dMaxPowerFactor)
                {
                    dMaxPowerFactor = oCB.Pfm;
                }
            }//END EACH TEST

            // Rounding up widens the axis past the largest reading.
            dMaxCapacitance = AdjustedCeiling(dMaxCapacitance);
            dMaxPowerFactor = AdjustedCeiling(dMaxPowerFactor);
        }//GetMaxValues

        /// <summary>
        /// Rounds a value up, keeping at least three significant digits for small positive values.
        /// </summary>
        /// <param name="dValue"></param>
        /// <returns></returns>
        private double AdjustedCeiling(double dValue)
        {
            double dDivide = 1;
            double dValue2 = dValue;


            // Power factor can be below 1, so small values are scaled up by
            // powers of ten until they reach 100 before rounding.
            while (dValue2 > 0 && dValue2 < 100)
            {
                // Each step multiplies the value and the divisor by 10. For 0.4567 the steps give
                // 4.567, 45.67 and 456.7 with a divisor of 1000, so the result is 457 / 1000 =
                // 0.457.
                dValue2 = dValue2 * 10.0;
                dDivide = dDivide * 10.0;
            }
            // Values at or above 100, or at or below 0, skip the loop and just get Math.Ceiling,
            // so 123.4 becomes 124.
            dValue2 = System.Math.Ceiling(dValue2);
            dValue2 = dValue2 / dDivide;

            return dValue2;
        }//end adjustedceiling

        /// <summary>
        /// Assumes that we running as "worst case" and will find the minimum value out of all values
        /// Calculate the Min to be used for this plot.
        /// </summary>
        private void GetMinValues(List<CapacitorBankOverallTest> cTestList, EPhaseDesignations ePhase, ref double dMinCapacitance, ref double dMinPowerFactor)
        {
            //Determine MIN - can be aggregate the plot for the high UNIT and the low UNIT
            foreach (CapacitorBankOverallTest oCB in cTestList)
            {
                // Unlike GetMaxValues, the outputs are not reset here. The starting values come
                // from the caller, and readings only replace them when smaller.
                if (oCB.Connections.PhaseDesignation != ePhase)
                {
                    continue;//TEST DOESN'T MATCH PHASE DESIGNATION
                }

                if (oCB.MeasuredCapacitanceInMicroFarads != double.MinValue && oCB.MeasuredCapacitanceInMicroFarads < dMinCapacitance)
                {
                    dMinCapacitance = oCB.MeasuredCapacitanceInMicroFarads;
                }

                if (oCB.Pfm != double.MinValue && oCB.Pfm < dMinPowerFactor)
                {
                    dMinPowerFactor = oCB.Pfm;
                }
            }//EACH TEST

            // Rounding down widens the axis below the smallest reading.
            dMinCapacitance = AdjustedFloor(dMinCapacitance);
            dMinPowerFactor = AdjustedFloor(dMinPowerFactor);
        }//END GetMinValues

        /// <summary>
        /// Rounds a value down, keeping at least three significant digits for small positive values.
        /// </summary>
        /// <param name="dValue"></param>
        /// <returns></returns>
        private double AdjustedFloor(double dValue)
        {
            double dDivide = 1;
            double dValue2 = dValue;

            // Power factor can be below 1, so small values are scaled up by
            // powers of ten until they reach 100 before rounding.
            while (dValue2 > 0 && dValue2 < 100)
            {
                // Mirrors AdjustedCeiling: 0.4567 becomes 456.7 with a divisor of 1000, and then
                // 456 / 1000 = 0.456.
                dValue2 = dValue2 * 10.0;
                dDivide = dDivide * 10.0;
            }
            dValue2 = System.Math.Floor(dValue2);
            dValue2 = dValue2 / dDivide;

            return dValue2;
        }//end AdjustedFloor

        /// <summary>
        /// Initializes the Plot Legend
        /// </summary>
        private void InitLegend()
        {
            // setup legend trace colors from show channels 
            string sCapText;

            // The legend text comes from the same SR label functions that title the Y axes, so
            // each trace and its axis read alike.
            sCapText = SR.CapBank_Analysis_PhasexCapLabel(Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseA));
            SetPlotLegend(s_asChannels[PHASEA_CAP], sCapText);

            sCapText = SR.CapBank_Analysis_PhasexCapLabel(Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseB));
            SetPlotLegend(s_asChannels[PHASEB_CAP], sCapText);

            sCapText = SR.CapBank_Analysis_PhasexCapLabel(Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseC));
            SetPlotLegend(s_asChannels[PHASEC_CAP], sCapText);

            sCapText = SR.CapBank_Analysis_PhasexPowerFactorLabel(Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseA));
            SetPlotLegend(s_asChannels[PHASEA_PF], sCapText);

            sCapText = SR.CapBank_Analysis_PhasexPowerFactorLabel(Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseB));
            SetPlotLegend(s_asChannels[PHASEB_PF], sCapText);

            sCapText = SR.CapBank_Analysis_PhasexPowerFactorLabel(Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseC));
            SetPlotLegend(s_asChannels[PHASEC_PF], sCapText);
        }

        /// <summary>
        /// Sets the legend text and adds the OnClick event handler
        /// </summary>
        private void SetPlotLegend(string sChannel, string sText)
        {
            // The lookup is by name, so sChannel must match a designer trace Name. InitLegend runs
            // once from the constructor, so each trace gets one Click handler.
            PlotChannelTrace oPlotLegend = (PlotChannelTrace)this.plot1.Channels[sChannel];
            oPlotLegend.TitleText = sText;
            oPlotLegend.Click += new EventHandler(this.oChannel_OnClick);
        }

        /// <summary>
        /// Initialize Plot Literals (Axis labels, etc.)
        /// </summary>
        private void InitializePlotLiterals()
        {
            //If this control is being loaded in to the Designer, Do not execute this routine
            // SessionPreferences only exists when the app is running
            if (Dta.SessionPreferences == null)
                return;

            // Replaces the designer's placeholder heading and axis title with localized text.
            this.plot1.Labels[0].Text = SR.CapBank_Analysis_CapBankAnalysis;
            this.plot1.XAxes[0].Title.Text = SR.CapBank_Analysis_CapacitorID;

            int iPlotYAxesCtrl = 0;
            // Walks the phases in the same enum order as SetYAxisSpans, so YAxes 0 to 5 get titles
            // for A-cap, A-PF, B-cap, B-PF, C-cap and C-PF.
            foreach (EPhaseDesignations ePhase in Enum.GetValues(typeof(EPhaseDesignations)))
            {
                if (ePhase == EPhaseDesignations.Undefined) continue;//NOT A PHASE TEST

                string sPhaseName = Dta.SessionPreferences.GetPhaseText(ePhase);
                string sCapText = SR.CapBank_Analysis_PhasexCapLabel(sPhaseName);
                string sPFText = SR.CapBank_Analysis_PhasexPowerFactorLabel(sPhaseName);
                this.plot1.YAxes[iPlotYAxesCtrl].Title.Text = sCapText;
                this.plot1.YAxes[iPlotYAxesCtrl + 1].Title.Text = sPFText;
                iPlotYAxesCtrl += 2;
            }

            // Called here so the legend, like the titles, is set only when SessionPreferences
            // exists.
            InitLegend();
        }

        /// <summary>
        /// Places the provided data in the Y axis channels
        /// </summary>
        private void PlotResults(List<CapacitorBankOverallTest> cTestList)
        {
            PlotChannelTrace oPlottedCapData = null;
            PlotChannelTrace oPlottedPowFactData = null;
            string sPlottedCapData = string.Empty;
            string sPlottedPowFactData = string.Empty;
            double dPositionOnX = 1;
            double dCapData = 0;
            double dPowFactData = 0;

            // Starting at Undefined makes the first test with phase A, B or C pick its channel
            // pair.
            EPhaseDesignations ePhaseOld = EPhaseDesignations.Undefined;
            foreach (CapacitorBankOverallTest Test in cTestList)
            {
                // A change of phase from the previous test picks the channel pair and restarts X
                // at 1. Each run of tests with the same phase is numbered 1, 2, 3 ... in list
                // order.
                if (Test.Connections.PhaseDesignation != ePhaseOld)
                {
                    ePhaseOld = Test.Connections.PhaseDesignation;
                    switch (ePhaseOld)
                    {
                        case EPhaseDesignations.PhaseA:
                            sPlottedCapData = s_asChannels[PHASEA_CAP];
                            sPlottedPowFactData = s_asChannels[PHASEA_PF];
                            break;
                        case EPhaseDesignations.PhaseB:
                            sPlottedCapData = s_asChannels[PHASEB_CAP];
                            sPlottedPowFactData = s_asChannels[PHASEB_PF];
                            break;
                        case EPhaseDesignations.PhaseC:
                            sPlottedCapData = s_asChannels[PHASEC_CAP];
                            sPlottedPowFactData = s_asChannels[PHASEC_PF];
                            break;
                    }//end switch

                    oPlottedCapData = (PlotChannelTrace)this.plot1.Channels[sPlottedCapData];
                    oPlottedPowFactData = (PlotChannelTrace)this.plot1.Channels[sPlottedPowFactData];
                    dPositionOnX = 1;
                }//end if new phase test

                // Capacitance goes to the phase's capacitance channel and Pfm to its power factor
                // channel.
                dCapData = Test.MeasuredCapacitanceInMicroFarads;
                dPowFactData = Test.Pfm;

                // A missing reading becomes a null point, which leaves a gap. X still advances, so
                // the points after it stay under their tick labels.
                if (dCapData != double.MinValue)
                {
                    oPlottedCapData.AddXY(dPositionOnX, dCapData);
                }
                else
                {
                    oPlottedCapData.AddNull(dPositionOnX);
                }

                if (dPowFactData != double.MinValue)
                {
                    oPlottedPowFactData.AddXY(dPositionOnX, dPowFactData);
                }
                else
                {
                    oPlottedPowFactData.AddNull(dPositionOnX);
                }
                // One X step per test, whether or not its readings exist.
                dPositionOnX++;
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called from Dispose(), not from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code Gen by Solvonex (not tampered with)
        /// <summary>
        /// Creates the six traces named "Channel 1" to "Channel 6". Traces 2 to 6 are bound to
        /// "Y-Axis 2" to "Y-Axis 6". It also creates six data cursors with matching colours, one X
        /// axis starting at 1, and six Y axes. The Y axes are docked in three bands: 0.667 onward,
        /// 0.333 to 0.667, and up to 0.333. Capacitance axes sit on the default side, and power
        /// factor axes sit on the right with a backwards scale. Setup is bracketed by LoadingBegin
        /// and LoadingEnd.
        /// </summary>
        private void InitializeComponent()
        {
            Solvonex.Classes.PlotChannelTrace plotChannelTrace1 = new Solvonex.Classes.PlotChannelTrace();
            Solvonex.Classes.PlotChannelTrace plotChannelTrace2 = new Solvonex.Classes.PlotChannelTrace();
            Solvonex.Classes.PlotChannelTrace plotChannelTrace3 = new Solvonex.Classes.PlotChannelTrace();
            Solvonex.Classes.PlotChannelTrace plotChannelTrace4 = new Solvonex.Classes.PlotChannelTrace();
            Solvonex.Classes.PlotChannelTrace plotChannelTrace5 = new Solvonex.Classes.PlotChannelTrace();
            Solvonex.Classes.PlotChannelTrace plotChannelTrace6 = new Solvonex.Classes.PlotChannelTrace();
            Solvonex.Classes.PlotDataCursorChannel plotDataCursorChannel1 = new Solvonex.Classes.PlotDataCursorChannel();
            Solvonex.Classes.PlotDataCursorChannel plotDataCursorChannel2 = new Solvonex.Classes.PlotDataCursorChannel();
            Solvonex.Classes.PlotDataCursorChannel plotDataCursorChannel3 = new Solvonex.Classes.PlotDataCursorChannel();
            Solvonex.Classes.PlotDataCursorChannel plotDataCursorChannel4 = new Solvonex.Classes.PlotDataCursorChannel();
            Solvonex.Classes.PlotDataCursorChannel plotDataCursorChannel5 = new Solvonex.Classes.PlotDataCursorChannel();
            Solvonex.Classes.PlotDataCursorChannel plotDataCursorChannel6 = new Solvonex.Classes.PlotDataCursorChannel();
            Solvonex.Classes.PlotDataView plotDataView1 = new Solvonex.Classes.PlotDataView();
            Solvonex.Classes.PlotLabelBasic plotLabelBasic1 = new Solvonex.Classes.PlotLabelBasic();
            Solvonex.Classes.PlotLegendBasic plotLegendBasic1 = new Solvonex.Classes.PlotLegendBasic();
            Solvonex.Classes.PlotXAxis plotXAxis1 = new Solvonex.Classes.PlotXAxis();
            Solvonex.Classes.PlotYAxis plotYAxis1 = new Solvonex.Classes.PlotYAxis();
            Solvonex.Classes.PlotYAxis plotYAxis2 = new Solvonex.Classes.PlotYAxis();
            Solvonex.Classes.PlotYAxis plotYAxis3 = new Solvonex.Classes.PlotYAxis();
            Solvonex.Classes.PlotYAxis plotYAxis4 = new Solvonex.Classes.PlotYAxis();
            Solvonex.Classes.PlotYAxis plotYAxis5 = new Solvonex.Classes.PlotYAxis();
            Solvonex.Classes.PlotYAxis plotYAxis6 = new Solvonex.Classes.PlotYAxis();
            this.plot1 = new Solvonex.Instrumentation.Plotting.Plot();
            this.SuspendLayout();
            // 
            // plot1
            // 
            this.plot1.LoadingBegin();
            this.plot1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.plot1.Border.Style = Solvonex.Types.BorderStyleControl.Rectangle;
            // 
            // plotChannelTrace1
            // 
            plotChannelTrace1.Color = System.Drawing.Color.Lime;
            plotChannelTrace1.ContextMenuEnabled = false;
            plotChannelTrace1.Markers.Size = 2;
            plotChannelTrace1.Markers.Visible = true;
            plotChannelTrace1.Name = "Channel 1";
            plotChannelTrace1.TitleText = "Phase A - Cap (uF)";
            plotChannelTrace1.UserCanEdit = false;
            // 
            // plotChannelTrace2
            // 
            plotChannelTrace2.Color = System.Drawing.Color.Sienna;
            plotChannelTrace2.ContextMenuEnabled = false;
            plotChannelTrace2.Markers.Size = 2;
            plotChannelTrace2.Markers.Visible = true;
            plotChannelTrace2.Name = "Channel 2";
            plotChannelTrace2.TitleText = "Phase A - %PF";
            plotChannelTrace2.UserCanEdit = false;
            plotChannelTrace2.YAxisName = "Y-Axis 2";
            // 
            // plotChannelTrace3
            // 
            plotChannelTrace3.Color = System.Drawing.Color.Goldenrod;
            plotChannelTrace3.ContextMenuEnabled = false;
            plotChannelTrace3.Markers.Size = 2;
            plotChannelTrace3.Markers.Visible = true;
            plotChannelTrace3.Name = "Channel 3";
            plotChannelTrace3.TitleText = "Phase B - Cap (uF)";
            plotChannelTrace3.UserCanEdit = false;
            plotChannelTrace3.YAxisName = "Y-Axis 3";
            // 
            // plotChannelTrace4
            // 
            plotChannelTrace4.Color = System.Drawing.Color.SpringGreen;
            plotChannelTrace4.ContextMenuEnabled = false;
            plotChannelTrace4.Markers.Size = 2;
            plotChannelTrace4.Markers.Visible = true;
            plotChannelTrace4.Name = "Channel 4";
            plotChannelTrace4.TitleText = "Phase B - %PF";
            plotChannelTrace4.UserCanEdit = false;
            plotChannelTrace4.YAxisName = "Y-Axis 4";
            // 
            // plotChannelTrace5
            // 
            plotChannelTrace5.Color = System.Drawing.Color.Coral;
            plotChannelTrace5.ContextMenuEnabled = false;
            plotChannelTrace5.Markers.Size = 2;
            plotChannelTrace5.Markers.Visible = true;
            plotChannelTrace5.Name = "Channel 5";
            plotChannelTrace5.TitleText = "Phase C - Cap (uF)";
            plotChannelTrace5.UserCanEdit = false;
            plotChannelTrace5.YAxisName = "Y-Axis 5";
            // 
            // plotChannelTrace6
            // 
            plotChannelTrace6.Color = System.Drawing.Color.DarkTurquoise;
            plotChannelTrace6.ContextMenuEnabled = false;
            plotChannelTrace6.Markers.Size = 2;
            plotChannelTrace6.Markers.Visible = true;
            plotChannelTrace6.Name = "Channel 6";
            plotChannelTrace6.TitleText = "Phase C - %PF";
            plotChannelTrace6.UserCanEdit = false;
            plotChannelTrace6.YAxisName = "Y-Axis 6";
            this.plot1.Channels.Add(plotChannelTrace1);
            this.plot1.Channels.Add(plotChannelTrace2);
            this.plot1.Channels.Add(plotChannelTrace3);
            this.plot1.Channels.Add(plotChannelTrace4);
            this.plot1.Channels.Add(plotChannelTrace5);
            this.plot1.Channels.Add(plotChannelTrace6);
            // 
            // plotDataCursorChannel1
            // 
            plotDataCursorChannel1.Color = System.Drawing.Color.DodgerBlue;
            plotDataCursorChannel1.ContextMenuEnabled = false;
            plotDataCursorChannel1.Hint.Fill.Pen.Color = System.Drawing.SystemColors.InfoText;
            plotDataCursorChannel1.Name = "Data-Cursor 1";
            plotDataCursorChannel1.Pointer2Position = 0.057321618929577496D;
            plotDataCursorChannel1.TitleText = "Data-Cursor 1";
            plotDataCursorChannel1.UserCanEdit = false;
            // 
            // plotDataCursorChannel2
            // 
            plotDataCursorChannel2.ChannelName = "Channel 2";
            plotDataCursorChannel2.Color = System.Drawing.Color.Sienna;
            plotDataCursorChannel2.ContextMenuEnabled = false;
            plotDataCursorChannel2.Hint.Fill.Pen.Color = System.Drawing.SystemColors.InfoText;
            plotDataCursorChannel2.Name = "Data-Cursor 2";
            plotDataCursorChannel2.Pointer2Position = 0.1910796015889289D;
            plotDataCursorChannel2.TitleText = "Data-Cursor 2";
            plotDataCursorChannel2.UserCanEdit = false;
            plotDataCursorChannel2.YAxisName = "Y-Axis 2";
            // 
            // plotDataCursorChannel3
            // 
            plotDataCursorChannel3.ChannelName = "Channel 3";
            plotDataCursorChannel3.Color = System.Drawing.Color.Goldenrod;
            plotDataCursorChannel3.ContextMenuEnabled = false;
            plotDataCursorChannel3.Hint.Fill.Pen.Color = System.Drawing.SystemColors.InfoText;
            plotDataCursorChannel3.Name = "Data-Cursor 3";
            plotDataCursorChannel3.Pointer2Position = 0.44983758424828024D;
            plotDataCursorChannel3.TitleText = "Data-Cursor 3";
            plotDataCursorChannel3.UserCanEdit = false;
            plotDataCursorChannel3.YAxisName = "Y-Axis 3";
            // 
            // plotDataCursorChannel4
            // 
            plotDataCursorChannel4.ChannelName = "Channel 4";
            plotDataCursorChannel4.Color = System.Drawing.Color.SpringGreen;
            plotDataCursorChannel4.ContextMenuEnabled = false;
            plotDataCursorChannel4.Hint.Fill.Pen.Color = System.Drawing.SystemColors.InfoText;
            plotDataCursorChannel4.Name = "Data-Cursor 4";
            plotDataCursorChannel4.Pointer2Position = 0.5835955669076317D;
            plotDataCursorChannel4.TitleText = "Data-Cursor 4";
            plotDataCursorChannel4.UserCanEdit = false;
            plotDataCursorChannel4.YAxisName = "Y-Axis 4";
            // 
            // plotDataCursorChannel5
            // 
            plotDataCursorChannel5.ChannelName = "Channel 5";
            plotDataCursorChannel5.Color = System.Drawing.Color.Coral;
            plotDataCursorChannel5.ContextMenuEnabled = false;
            plotDataCursorChannel5.Hint.Fill.Pen.Color = System.Drawing.SystemColors.InfoText;
            plotDataCursorChannel5.Name = "Data-Cursor 5";
            plotDataCursorChannel5.Pointer2Position = 0.717353549566983D;
            plotDataCursorChannel5.TitleText = "Data-Cursor 5";
            plotDataCursorChannel5.UserCanEdit = false;
            plotDataCursorChannel5.YAxisName = "Y-Axis 5";
            // 
            // plotDataCursorChannel6
            // 
            plotDataCursorChannel6.ChannelName = "Channel 6";
            plotDataCursorChannel6.Color = System.Drawing.Color.DarkTurquoise;
            plotDataCursorChannel6.ContextMenuEnabled = false;
            plotDataCursorChannel6.Hint.Fill.Pen.Color = System.Drawing.SystemColors.InfoText;
            plotDataCursorChannel6.Name = "Data-Cursor 6";
            plotDataCursorChannel6.Pointer2Position = 0.9761115322263344D;
            plotDataCursorChannel6.TitleText = "Data-Cursor 6";
            plotDataCursorChannel6.UserCanEdit = false;
            plotDataCursorChannel6.YAxisName = "Y-Axis 6";
            this.plot1.DataCursors.Add(plotDataCursorChannel1);
            this.plot1.DataCursors.Add(plotDataCursorChannel2);
            this.plot1.DataCursors.Add(plotDataCursorChannel3);
            this.plot1.DataCursors.Add(plotDataCursorChannel4);
            this.plot1.DataCursors.Add(plotDataCursorChannel5);
            this.plot1.DataCursors.Add(plotDataCursorChannel6);
            // 
            // plotDataView1
            // 
            plotDataView1.AxesControlKeyboardStyle = Solvonex.Types.PlotDataViewAxesControlStyle.ZoomInNoScroll;
            plotDataView1.AxesControlMouseStyle = Solvonex.Types.PlotDataViewAxesControlStyle.ZoomInNoScroll;
            plotDataView1.ContextMenuEnabled = false;
            plotDataView1.FillInside.Brush.Visible = true;
            plotDataView1.FillOutside.Brush.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            plotDataView1.FillOutside.Brush.GradientStopColor = System.Drawing.Color.AliceBlue;
            plotDataView1.FillOutside.Brush.Style = Solvonex.Types.PlotBrushStyle.BackwardDiagonal;
            plotDataView1.FillOutside.Brush.Visible = true;
            plotDataView1.Name = "Data-View 1";
            plotDataView1.TitleText = "Data-View 1";
            plotDataView1.UserCanEdit = false;
            this.plot1.DataViews.Add(plotDataView1);
            this.plot1.DefaultGridLineColor = System.Drawing.Color.PaleGoldenrod;
            this.plot1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plot1.ForeColor = System.Drawing.Color.Black;
            // 
            // plotLabelBasic1
            // 
            plotLabelBasic1.Color = System.Drawing.Color.LightCyan;
            plotLabelBasic1.ContextMenuEnabled = false;
            plotLabelBasic1.DockMargin = 0;
            plotLabelBasic1.DockOrder = 0;
            plotLabelBasic1.Fill.Brush.SolidColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            plotLabelBasic1.Fill.Visible = true;
            plotLabelBasic1.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotLabelBasic1.Name = "Label 1";
            plotLabelBasic1.Text = "<Customer Name Here> Capacitor Bank Analysis - Phase A";
            plotLabelBasic1.TitleText = "Label 1";
            plotLabelBasic1.UserCanEdit = false;
            this.plot1.Labels.Add(plotLabelBasic1);
            // 
            // plotLegendBasic1
            // 
            plotLegendBasic1.CanFocus = false;
            plotLegendBasic1.ContextMenuEnabled = false;
            plotLegendBasic1.DockOrder = 4;
            plotLegendBasic1.DockStyle = Solvonex.Types.PlotDockStyleAll.Right;
            plotLegendBasic1.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotLegendBasic1.Name = "Legend 1";
            plotLegendBasic1.TitleText = "Legend 1";
            plotLegendBasic1.UserCanEdit = false;
            this.plot1.Legends.Add(plotLegendBasic1);
            this.plot1.Location = new System.Drawing.Point(0, 0);
            this.plot1.Name = "plot1";
            this.plot1.Size = new System.Drawing.Size(945, 646);
            this.plot1.TabIndex = 1;
            // 
            // plotXAxis1
            // 
            plotXAxis1.CanFocus = false;
            plotXAxis1.ContextMenuEnabled = false;
            plotXAxis1.DockOrder = 0;
            plotXAxis1.DockStackingEndsMargin = -0.125D;
            plotXAxis1.DockStartStyle = Solvonex.Types.PlotDockStartStopStyleDockableAxis.Data;
            plotXAxis1.Enabled = false;
            plotXAxis1.GridLines.Minor.Visible = true;
            plotXAxis1.MasterUI = true;
            plotXAxis1.MasterUISlave = false;
            plotXAxis1.Name = "X-Axis 1";
            plotXAxis1.ScaleDisplay.GeneratorAuto.DesiredIncrement = 1D;
            plotXAxis1.ScaleDisplay.GeneratorAuto.FixedMinMaxMajors = true;
            plotXAxis1.ScaleDisplay.GeneratorAuto.MidIncluded = true;
            plotXAxis1.ScaleDisplay.GeneratorAuto.MinorCount = 0;
            plotXAxis1.ScaleDisplay.GeneratorFixed.MajorCount = 4;
            plotXAxis1.ScaleDisplay.GeneratorFixed.MinorCount = 0;
            plotXAxis1.ScaleDisplay.StartRefEnabled = true;
            plotXAxis1.ScaleDisplay.StartRefValue = 1D;
            plotXAxis1.ScaleDisplay.TextAlignment = System.Drawing.StringAlignment.Far;
            plotXAxis1.ScaleDisplay.TextFormatting.Precision = 0;
            plotXAxis1.ScaleDisplay.TextRotation = Solvonex.Types.TextRotation.VerticalZeroAndUp;
            plotXAxis1.ScaleDisplay.TextWidthMinAuto = true;
            plotXAxis1.ScaleDisplay.TickMajor.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotXAxis1.ScaleDisplay.TickMid.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotXAxis1.ScaleDisplay.TickMid.TextVisible = false;
            plotXAxis1.ScaleRange.LimitMinLowerEnabled = true;
            plotXAxis1.ScaleRange.LimitMinLowerValue = 1D;
            plotXAxis1.ScaleRange.Min = 1D;
            plotXAxis1.ScaleRange.Span = 50D;
            plotXAxis1.Title.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotXAxis1.Title.MarginSpacing = 0.25D;
            plotXAxis1.Title.Text = "Capacitor ID";
            plotXAxis1.Title.Visible = true;
            plotXAxis1.UserCanEdit = false;
            this.plot1.XAxes.Add(plotXAxis1);
            // 
            // plotYAxis1
            // 
            plotYAxis1.CanFocus = false;
            plotYAxis1.ContextMenuEnabled = false;
            plotYAxis1.DockOrder = 3;
            plotYAxis1.DockPercentStart = 0.6666666666666666D;
            plotYAxis1.DockStackingEndsMargin = -0.75D;
            plotYAxis1.Enabled = false;
            plotYAxis1.MasterUISlave = false;
            plotYAxis1.Name = "Y-Axis 1";
            plotYAxis1.ScaleDisplay.GeneratorStyle = Solvonex.Types.ScaleGeneratorStyle.FixedMajorsAutoMinorsOnDemand;
            plotYAxis1.ScaleDisplay.Margin = 2;
            plotYAxis1.ScaleDisplay.TextFormatting.Precision = 5;
            plotYAxis1.ScaleDisplay.TextFormatting.PrecisionStyle = Solvonex.Types.PrecisionStyle.FixedDecimalPlaces;
            plotYAxis1.ScaleDisplay.TickMajor.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotYAxis1.ScaleDisplay.TickMid.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotYAxis1.ScaleRange.Span = 3D;
            plotYAxis1.Title.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotYAxis1.Title.Text = "A-Cap";
            plotYAxis1.Title.TextLayout.AlignmentHorizontal.Margin = 0.2D;
            plotYAxis1.Title.TextLayout.AlignmentVertical.Margin = 0.2D;
            plotYAxis1.Title.TextLayout.AlignmentVertical.Style = System.Drawing.StringAlignment.Far;
            plotYAxis1.Title.Visible = true;
            plotYAxis1.UserCanEdit = false;
            // 
            // plotYAxis2
            // 
            plotYAxis2.CanFocus = false;
            plotYAxis2.ContextMenuEnabled = false;
            plotYAxis2.DockOrder = 3;
            plotYAxis2.DockPercentStart = 0.6666666666666666D;
            plotYAxis2.DockSide = Solvonex.Types.AlignmentQuadSide.Right;
            plotYAxis2.DockStackingEndsMargin = -0.75D;
            plotYAxis2.Enabled = false;
            plotYAxis2.GridLines.Visible = false;
            plotYAxis2.MasterUISlave = false;
            plotYAxis2.Name = "Y-Axis 2";
            plotYAxis2.ScaleDisplay.Direction = Solvonex.Types.SideDirection.Backwards;
            plotYAxis2.ScaleDisplay.GeneratorStyle = Solvonex.Types.ScaleGeneratorStyle.FixedMajorsAutoMinorsOnDemand;
            plotYAxis2.ScaleDisplay.Margin = 2;
            plotYAxis2.ScaleDisplay.TextFormatting.Precision = 5;
            plotYAxis2.ScaleDisplay.TextFormatting.PrecisionStyle = Solvonex.Types.PrecisionStyle.FixedDecimalPlaces;
            plotYAxis2.ScaleDisplay.TickMajor.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotYAxis2.ScaleDisplay.TickMid.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotYAxis2.ScaleRange.Span = 1.5D;
            plotYAxis2.Title.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotYAxis2.Title.MarginSpacing = 0.25D;
            plotYAxis2.Title.Text = "A-PF";
            plotYAxis2.Title.TextLayout.AlignmentHorizontal.Margin = 0.1D;
            plotYAxis2.Title.TextLayout.AlignmentVertical.Margin = 0.2D;
            plotYAxis2.Title.TextLayout.AlignmentVertical.Style = System.Drawing.StringAlignment.Far;
            plotYAxis2.Title.TextRotation = Solvonex.Types.PlotAutoRotation.VerticalZeroAndUp;
            plotYAxis2.Title.Visible = true;
            plotYAxis2.UserCanEdit = false;
            // 
            // plotYAxis3
            // 
            plotYAxis3.CanFocus = false;
            plotYAxis3.ContextMenuEnabled = false;
            plotYAxis3.DockForceStacking = true;
            plotYAxis3.DockOrder = 3;
            plotYAxis3.DockPercentStart = 0.3333333333333333D;
            plotYAxis3.DockPercentStop = 0.6666666666666666D;
            plotYAxis3.DockStackingEndsMargin = -1.5D;
            plotYAxis3.Enabled = false;
            plotYAxis3.MasterUISlave = false;
            plotYAxis3.Name = "Y-Axis 3";
            plotYAxis3.ScaleDisplay.GeneratorStyle = Solvonex.Types.ScaleGeneratorStyle.FixedMajorsAutoMinorsOnDemand;
            plotYAxis3.ScaleDisplay.Margin = 2;
            plotYAxis3.ScaleDisplay.TextFormatting.Precision = 5;
            plotYAxis3.ScaleDisplay.TextFormatting.PrecisionStyle = Solvonex.Types.PrecisionStyle.FixedDecimalPlaces;
            plotYAxis3.ScaleDisplay.TickMajor.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotYAxis3.ScaleDisplay.TickMid.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotYAxis3.ScaleRange.Span = 3D;
            plotYAxis3.Title.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotYAxis3.Title.Text = "B-Cap";
            plotYAxis3.Title.TextLayout.AlignmentHorizontal.Margin = 0.2D;
            plotYAxis3.Title.TextLayout.AlignmentVertical.Margin = 0.2D;
            plotYAxis3.Title.TextLayout.AlignmentVertical.Style = System.Drawing.StringAlignment.Far;
            plotYAxis3.Title.Visible = true;
            plotYAxis3.UserCanEdit = false;
            // 
            // plotYAxis4
            // 
            plotYAxis4.CanFocus = false;
            plotYAxis4.ContextMenuEnabled = false;
            plotYAxis4.DockForceStacking = true;
            plotYAxis4.DockOrder = 3;
            plotYAxis4.DockPercentStart = 0.3333333333333333D;
            plotYAxis4.DockPercentStop = 0.6666666666666666D;
            plotYAxis4.DockSide = Solvonex.Types.AlignmentQuadSide.Right;
            plotYAxis4.DockStackingEndsMargin = -1.5D;
            plotYAxis4.Enabled = false;
            plotYAxis4.GridLines.Visible = false;
            plotYAxis4.MasterUISlave = false;
            plotYAxis4.Name = "Y-Axis 4";
            plotYAxis4.ScaleDisplay.Direction = Solvonex.Types.SideDirection.Backwards;
            plotYAxis4.ScaleDisplay.GeneratorStyle = Solvonex.Types.ScaleGeneratorStyle.FixedMajorsAutoMinorsOnDemand;
            plotYAxis4.ScaleDisplay.Margin = 2;
            plotYAxis4.ScaleDisplay.TextFormatting.Precision = 5;
            plotYAxis4.ScaleDisplay.TextFormatting.PrecisionStyle = Solvonex.Types.PrecisionStyle.FixedDecimalPlaces;
            plotYAxis4.ScaleDisplay.TickMajor.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotYAxis4.ScaleDisplay.TickMid.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotYAxis4.ScaleRange.Span = 1.5D;
            plotYAxis4.Title.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotYAxis4.Title.Text = "B-PF";
            plotYAxis4.Title.TextLayout.AlignmentHorizontal.Margin = 0.1D;
            plotYAxis4.Title.TextLayout.AlignmentVertical.Margin = 0.2D;
            plotYAxis4.Title.TextLayout.AlignmentVertical.Style = System.Drawing.StringAlignment.Far;
            plotYAxis4.Title.TextRotation = Solvonex.Types.PlotAutoRotation.VerticalZeroAndUp;
            plotYAxis4.Title.Visible = true;
            plotYAxis4.UserCanEdit = false;
            // 
            // plotYAxis5
            // 
            plotYAxis5.CanFocus = false;
            plotYAxis5.ContextMenuEnabled = false;
            plotYAxis5.DockOrder = 3;
            plotYAxis5.DockPercentStop = 0.3333333333333333D;
            plotYAxis5.DockStackingEndsMargin = -0.75D;
            plotYAxis5.Enabled = false;
            plotYAxis5.MasterUISlave = false;
            plotYAxis5.Name = "Y-Axis 5";
            plotYAxis5.ScaleDisplay.GeneratorStyle = Solvonex.Types.ScaleGeneratorStyle.FixedMajorsAutoMinorsOnDemand;
            plotYAxis5.ScaleDisplay.Margin = 2;
            plotYAxis5.ScaleDisplay.TextFormatting.Precision = 5;
            plotYAxis5.ScaleDisplay.TextFormatting.PrecisionStyle = Solvonex.Types.PrecisionStyle.FixedDecimalPlaces;
            plotYAxis5.ScaleDisplay.TickMajor.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotYAxis5.ScaleDisplay.TickMid.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotYAxis5.ScaleRange.Span = 3D;
            plotYAxis5.Title.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotYAxis5.Title.Text = "C-Cap";
            plotYAxis5.Title.TextLayout.AlignmentHorizontal.Margin = 0.2D;
            plotYAxis5.Title.TextLayout.AlignmentVertical.Margin = 0.2D;
            plotYAxis5.Title.TextLayout.AlignmentVertical.Style = System.Drawing.StringAlignment.Far;
            plotYAxis5.Title.Visible = true;
            plotYAxis5.UserCanEdit = false;
            // 
            // plotYAxis6
            // 
            plotYAxis6.CanFocus = false;
            plotYAxis6.ContextMenuEnabled = false;
            plotYAxis6.DockOrder = 3;
            plotYAxis6.DockPercentStop = 0.3333333333333333D;
            plotYAxis6.DockSide = Solvonex.Types.AlignmentQuadSide.Right;
            plotYAxis6.DockStackingEndsMargin = -0.75D;
            plotYAxis6.Enabled = false;
            plotYAxis6.GridLines.Visible = false;
            plotYAxis6.MasterUISlave = false;
            plotYAxis6.Name = "Y-Axis 6";
            plotYAxis6.ScaleDisplay.Direction = Solvonex.Types.SideDirection.Backwards;
            plotYAxis6.ScaleDisplay.GeneratorStyle = Solvonex.Types.ScaleGeneratorStyle.FixedMajorsAutoMinorsOnDemand;
            plotYAxis6.ScaleDisplay.Margin = 2;
            plotYAxis6.ScaleDisplay.TextFormatting.Precision = 5;
            plotYAxis6.ScaleDisplay.TextFormatting.PrecisionStyle = Solvonex.Types.PrecisionStyle.FixedDecimalPlaces;
            plotYAxis6.ScaleDisplay.TickMajor.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotYAxis6.ScaleDisplay.TickMid.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotYAxis6.ScaleRange.Span = 1.5D;
            plotYAxis6.Title.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotYAxis6.Title.MarginSpacing = 0.25D;
            plotYAxis6.Title.Text = "C-PF";
            plotYAxis6.Title.TextLayout.AlignmentHorizontal.Margin = 0.1D;
            plotYAxis6.Title.TextLayout.AlignmentVertical.Margin = 0.2D;
            plotYAxis6.Title.TextLayout.AlignmentVertical.Style = System.Drawing.StringAlignment.Far;
            plotYAxis6.Title.TextRotation = Solvonex.Types.PlotAutoRotation.VerticalZeroAndUp;
            plotYAxis6.Title.Visible = true;
            plotYAxis6.UserCanEdit = false;
            this.plot1.YAxes.Add(plotYAxis1);
            this.plot1.YAxes.Add(plotYAxis2);
            this.plot1.YAxes.Add(plotYAxis3);
            this.plot1.YAxes.Add(plotYAxis4);
            this.plot1.YAxes.Add(plotYAxis5);
            this.plot1.YAxes.Add(plotYAxis6);
            this.plot1.LoadingEnd();
            // 
            // CapBankPlotControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.plot1);
            this.Name = "CapBankPlotControl";
            this.Size = new System.Drawing.Size(945, 646);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Solvonex Generated
        #endregion Component Designer generated code
    }//end class
}//end namespace
