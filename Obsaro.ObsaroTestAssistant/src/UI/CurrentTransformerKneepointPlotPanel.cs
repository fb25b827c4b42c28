/*
 * Plots current transformer kneepoint test results as kilovolts against current on log-log axes.
 * Each resync records the dispatcher's model and builds a fresh plot model. It then sets up both
 * axes and adds one XY signal per kneepoint test of the current session, grouped into overlays
 * keyed by trace name. Finally it asks the signal control to rebuild data, Y scaling and legend. X
 * values are stored as doubles, while Y values are packed into integers with a scale factor that
 * recovers kilovolts. A nested point type backs a helper that stretches a line segment in log
 * space.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Obsaro.Plotting.UI;
using Obsaro.Plotting.Model;
using Obsaro.SFRA6DataModel;
using Obsaro.Util;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.Preferences;
using System.ComponentModel;
using Solvonex.Classes;
using Solvonex.Types;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class CurrentTransformerKneepointPlotPanel : FrequencyPlotBase, IOverlayChangeListener
    {
        /// <summary>
        /// Model captured at the last resync. BuildPlot reads it, and CreateChannelLabel compares
        /// against it to decide whether a label needs a session prefix.
        /// </summary>
        DataModel m_oModel = null;
        /// <summary>
        /// Set whenever preferences change and cleared at the end of each resync.
        /// </summary>
        bool m_bPlotPrefChanged = false;
        /// <summary>
        /// Session that was current when the plot was last built.
        /// </summary>
        DtaSession m_oLastSession = null;

        public CurrentTransformerKneepointPlotPanel()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            // With no dispatcher the whole load is skipped, including the base load and signal
            // control setup.
            if (Dispatcher == null) return;
            base.OnLoad(e);
            // The signal control is set up before the model notification below, since building the
            // plot goes through SignalControl.
            this.InitializeSignalControl(DtaDispatcher.DtaMainForm, true);

            // Set through the type rather than this instance, so it reaches beyond this panel.
            Obsaro.Plotting.UI.Legend.TraceGroup.SummaryCaptionEnabled = false;
            // Zero cannot be shown on the logarithmic Y axis set up in ConfigureYAxis, so the axis
            // is not forced down to it.
            PlotModel.PlotPreferences.ForceYAxisZero = false;
            this.NotifyModelChanged(true);
        }

        protected override void HandlePreferencesChanged(PreferencesChangedEventArgs e)
        {
            base.HandlePreferencesChanged(e);
            m_bPlotPrefChanged = true;
        }

        protected override void ResyncToModel()
        {
            // The model may be null; it is still stored, and BuildPlot then produces axes with no
            // traces.
            var model = DtaDispatcher.Model;
            var curSession = model?.CurrentDtaSession;

            m_oModel = model;

            // BuildPlot reads m_oModel, so the assignment above must come first.
            BuildPlot();
            m_oLastSession = curSession;
            m_bPlotPrefChanged = false;

        }

        /// <summary>
        /// Widens the shared X axis range by this test's currents, finds or creates the overlay
        /// whose ID is the trace name, then adds the test's signal to it. Tests from the same
        /// session share a trace name and so share one overlay; the second test reuses the overlay
        /// the first created.
        /// </summary>
        private void AddTraceToPlotModel(PlotModel oPlotModel, DataModel oDataModel, DtaSession oSession, CurrentTransformerKneepointTest oTest)
        {
            XAxisInfo oXInfo = oPlotModel.XAxesInfos[0];
            this.ScaleXAxisMinMax(oXInfo, oTest);
            // Create the trace group
            var sID = CreateTraceName(oDataModel, oSession);
            // search for existing trace
            OverlayInfo oInfo = null;
            // The plot model is new for each build, so only overlays added earlier in the same
            // build can match here.
            if (oPlotModel.Overlays != null)
            {
                foreach (Obsaro.Plotting.Model.OverlayInfo oOI in oPlotModel.Overlays)
                {
                    if (oOI.ID.Equals(sID))
                    {
                        oInfo = oOI;
                        break;
                    }
                }
            }
            // if no overlay was found create one
            if (oInfo == null)
            {
                oInfo = new OverlayInfo(oDataModel);
                oInfo.ID = sID;
                oInfo.TerseID = sID;
                oInfo.XAxisInfo = oXInfo;
                oInfo.IsCloseEnabled = false;
                oPlotModel.AddOverlay(oInfo);
            }

            var sChannelLabel = CreateChannelLabel(oDataModel, oSession, oTest);
            CreateAndPopulateTrace(oPlotModel, oInfo, oTest, sChannelLabel);
        }

        /// <summary>
        /// Adds a straight annotation line through two points in the kneepoint region, bound to the
        /// first X axis and the region's Y axis by name. The endpoints are lengthened by ExtendLine
        /// before being stored. If the created annotation is null, nothing is set.
        /// </summary>
        private void AddTangentLine(Obsaro.Plotting.Model.PlotModel oPlotModel, string sChannelLabel,
                                    PlotPoint oEnd1, PlotPoint oEnd2)
        {
            PlotRegionBase oPlotRegion = GetPlotRegionInstance(oPlotModel);

            PlotAnnotationLine oLine = (PlotAnnotationLine)CreatePlotAnnotation(sChannelLabel);


            if (oLine != null)
            {
                oLine.Enabled = true;
                oLine.XAxisName = oPlotModel.XAxesInfos[0].XAxis.Name;
                oLine.YAxisName = oPlotRegion.YAxis.Name;
                oLine.UnitTypeAll = PlotUnitType.None;
                ExtendLine(ref oEnd1, ref oEnd2);
                oLine.Point1X = oEnd1.X;
                oLine.Point1Y = oEnd1.Y;
                oLine.Point2X = oEnd2.X;
                oLine.Point2Y = oEnd2.Y;
            }

        }

        /// <summary>
        /// Scales the segment by 8 about its midpoint in log10 space, so on log-log axes it looks
        /// eight times longer and keeps its slope and midpoint. Example: (1,10) and (100,1000)
        /// become (0,1) and (2,3) in log space, with center (1,2). The offsets ±(1,1) grow to
        /// ±(8,8), giving (-7,-6) and (9,10), which map back to (1e-7,1e-6) and (1e9,1e10).
        /// Coordinates must be positive, since Math.Log10 returns NaN or negative infinity
        /// otherwise.
        /// </summary>
        private void ExtendLine(ref PlotPoint oEnd1, ref PlotPoint oEnd2)
        {
            oEnd1 = PlotPoint.Log10(oEnd1);
            oEnd2 = PlotPoint.Log10(oEnd2);

            PlotPoint oCenter = new PlotPoint((oEnd2.X + oEnd1.X) / 2, (oEnd2.Y + oEnd1.Y) / 2);
            PlotPoint oShiftedEnd1 = oEnd1 - oCenter;
            PlotPoint oShiftedEnd2 = oEnd2 - oCenter;
            oShiftedEnd1 *= 8;
            oShiftedEnd2 *= 8;
            oEnd1 = oShiftedEnd1 + oCenter;
            oEnd2 = oShiftedEnd2 + oCenter;
            oEnd1 = PlotPoint.Pow10(oEnd1);
            oEnd2 = PlotPoint.Pow10(oEnd2);
        }

        /// <summary>
        /// Does nothing in this class.
        /// </summary>
        public virtual void ResyncPlot()
        {
        }

        /// <summary>
        /// Builds a new plot with one trace for each kneepoint test of the current session.
        /// </summary>
        private void BuildPlot()
        {
            // A new plot model is created on every build, so earlier traces and overlays are not
            // carried over.
            PlotModel oPlotModel = SignalControl.CreateNewPlotModel(this);
            ConfigureXAxis(oPlotModel);
            ConfigureYAxis(oPlotModel);

            DtaSession oSession = m_oModel?.CurrentDtaSession;
            if (oSession != null)
            {
                foreach (CurrentTransformerKneepointTest oTest in m_oModel.GetCurrentTransformerKneepointTestList(oSession))
                {
                    AddTraceToPlotModel(oPlotModel, m_oModel, oSession, oTest);
                }
            }

            // Called once after every trace has been added, so data, Y scaling and legend are
            // rebuilt in one pass.
            SignalControl.RebuildPlot(ERebuildHints.Data, ERebuildHints.YScaling, ERebuildHints.Legend);
        }

        /// <summary>
        /// Sets up a logarithmic current axis. MinX starts at 50 and MaxX at 0, and
        /// ScaleXAxisMinMax then lowers and raises them per result. Example: currents 0.1 to 20
        /// give a range of 0.1 to 20. Currents of 60 to 80 give 50 to 80, because MinX never rises
        /// above its start.
        /// </summary>
        private Obsaro.Plotting.Model.XAxisInfo ConfigureXAxis(Obsaro.Plotting.Model.PlotModel oPlotModel)
        {
            XAxisInfo oXInfo;

            // Configure and add the XAxis
            oXInfo = oPlotModel.AddNewXAxis(SR.TestKneepoint_Current, 0, 0, 0);
            oXInfo.IsTimeSamples = false;
            oXInfo.AxisScaleType = ScaleType.Logarithmic;
            oXInfo.Units = SR.TestKneepoint_Current;
            oXInfo.UnitsSymbol = SR.TestKneepoint_Current;
            oXInfo.CursorReadoutsLabel = SR.TestKneepoint_Current;
            oXInfo.MinX = 50.0;
            oXInfo.MaxX = 0;

            return oXInfo;
        }

        /// <summary>
        /// Sets up the kneepoint region's logarithmic kilovolt axis with centered title, three
        /// fixed decimal places and four minor ticks. Y scaling follows the visible signals
        /// automatically.
        /// </summary>
        private void ConfigureYAxis(PlotModel oPlotModel)
        {
            PlotRegionBase oPR = GetPlotRegionInstance(oPlotModel);
            oPR.AxisScaleType = ScaleType.Logarithmic;
            oPR.UseTerseAxisLabel = true;
            oPR.YAxis.TitleText = SR.Common_TestkV;
            oPR.YAxis.Title.Visible = true;
            oPR.YAxis.Title.TextLayout.AlignmentHorizontal.Style = StringAlignment.Center;
            oPR.YAxis.ScaleDisplay.TextFormatting.Style = TextFormatDoubleStyle.FixedDecimalPlaces;
            oPR.YAxis.ScaleDisplay.TextFormatting.PrecisionStyle = PrecisionStyle.Fixed;
            oPR.YAxis.ScaleDisplay.TextFormatting.Precision = 3;
            oPR.YAxis.ScaleDisplay.GeneratorAuto.MinorCount = 4;
            oPR.ForceAutoYScale = oPR.AutoScaleVisibleSignals = true;
            (oPR as PlotRegionAnalog).FormatString = Dta.SessionPreferences.CursorNumberFormat;
        }


        /// <summary>
        /// Folds each result's current into the axis range. The same axis object is passed for
        /// every test, so the range accumulates across all tests of the build. A null test or one
        /// with no results leaves the range unchanged.
        /// </summary>
        private void ScaleXAxisMinMax(XAxisInfo oAxisInfo, CurrentTransformerKneepointTest oTest)
        {
            List<CTKneepointResults> oResult;

            oResult = new List<CTKneepointResults>();

            if (oTest != null)
            {
                oResult = oTest.Results;
            }

            if (oResult.Count > 0)
            {
                foreach (CTKneepointResults oPoint in oResult)
                {
                    oAxisInfo.MinX = Math.Min(oAxisInfo.MinX, oPoint.Amps);
                    oAxisInfo.MaxX = Math.Max(oAxisInfo.MaxX, oPoint.Amps);
                }
            }
        }

        /// <summary>
        /// Stores Y values as integers plus a scale factor, and sets the data range from the scaled
        /// integers. Example: [1.5, 3.0] gives factor 3.0/Int32.MaxValue. The integers are
        /// 1073741823 (truncated) and 2147483647, so the range is about 1.5 to 3.0. An empty array
        /// gives factor 1 and a range of 0 to 1.
        /// </summary>
        private void PopulateSignalInfoYValues(SignalInfo oSigInfo, double[] dYValues)
        {

            double dScaleFactor = CalculateDoubleToIntScaleFactor(dYValues);
            int[] ScaledIntegerArray = ConvertDoubleToScaledIntegerArray(dYValues, dScaleFactor);
            oSigInfo.RawData = ScaledIntegerArray;
            oSigInfo.RawScale = dScaleFactor;

            // Init the local variables
            int nMinInt = 0;
            int nMaxInt = Int32.MaxValue;


            if (ScaledIntegerArray.Length == 0)
            {
                nMaxInt = 1;
            }
            else
            {
                // Start from the opposite extremes so the first element replaces both.
                nMinInt = Int32.MaxValue;    // Se we don't stop at zero base on initialization
                nMaxInt = Int32.MinValue;    // Se we don't stop at zero base on initialization

                // Iterate through the int values to find the min and max values
                for (int i = 0; i < oSigInfo.RawData.Length; i++)
                {
                    nMaxInt = Math.Max(nMaxInt, ScaledIntegerArray[i]);
                    nMinInt = Math.Min(nMinInt, ScaledIntegerArray[i]);
                }
            }
            // Set the signal info's 
            oSigInfo.PlotDataMin = nMinInt * dScaleFactor;
            oSigInfo.PlotDataMax = nMaxInt * dScaleFactor;
        }

        /// <summary>
        /// Stores X values unchanged and records their extent. An empty array leaves XMin at
        /// Double.MaxValue and XMax at Double.MinValue.
        /// </summary>
        private void PopulateSignalInfoXValues(SignalInfoXY oSI, double[] dXValues)
        {
            oSI.SampleXValues = dXValues;

            // Iterate through the XValues to find the min and max values
            double dXMaxValue = Double.MinValue;
            double dXMinValue = Double.MaxValue;
            for (int i = 0; i < dXValues.Length; i++)
            {
                dXMaxValue = Math.Max(dXMaxValue, dXValues[i]);
                dXMinValue = Math.Min(dXMinValue, dXValues[i]);
            }
            // Set the signal info's 
            oSI.XMin = dXMinValue;
            oSI.XMax = dXMaxValue;
        }

        /// <summary>
        /// Copies each result's current and kilovolts into parallel arrays in result order. A null
        /// test or one without results yields empty arrays, and a signal is still created. The
        /// signal is created and added to the region before its data is filled in.
        /// </summary>
        private void CreateAndPopulateTrace(PlotModel oPlotModel, OverlayInfo oOverlayInfo, CurrentTransformerKneepointTest oTest, string sChannelLabel)
        {
            // Populate the data arrays
            double[] dXValues;
            double[] dYValues;

            dXValues = new double[0];
            dYValues = new double[0];

            if (oTest != null && oTest.Results.Count > 0)
            {
                // Fill Array
                dXValues = new double[oTest.Results.Count];
                dYValues = new double[oTest.Results.Count];


                for (int i = 0; i < oTest.Results.Count; i++)
                {
                    dXValues[i] = oTest.Results[i].Amps;
                    dYValues[i] = oTest.Results[i].KiloVolts;
                }
            }

            // Call the CreateSignalInfo() to prepare the signal info from the information gathered above
            SignalInfoXY oSI = CreateSignalInfo(oPlotModel, oOverlayInfo, sChannelLabel);
            // Call the PopulateSignalInfoXValues() method to populate the signal info XValues
            this.PopulateSignalInfoXValues(oSI, dXValues);
            // Call the PopulateSignalInfoYValues() method to populate the signal info YValues
            this.PopulateSignalInfoYValues(oSI, dYValues);
        }

        /// <summary>
        /// Uses the test's terminal as the label, prefixed with the trace name when the model or
        /// session differs from the current ones. BuildPlot always passes m_oModel and its current
        /// session, so there the label is the bare terminal. A null test yields the trace name
        /// alone.
        /// </summary>
        private string CreateChannelLabel(DataModel oModel, DtaSession oSession, CurrentTransformerKneepointTest oTest)
        {
            var sTraceName = CreateTraceName(oModel, oSession);
            var sTerminal = oTest is null ? sTraceName : oTest.Terminal;

            if (oTest != null && ((m_oModel != oModel) || (m_oModel.CurrentDtaSession != oSession)))
            {
                sTerminal = $"{sTraceName} {oTest.Terminal}";
            }
            return sTerminal;
        }

        /// <summary>
        /// Produces "[serial] - local creation time" using the current culture's formatting. An
        /// empty serial number returns an empty string whatever the session.
        /// </summary>
        private string CreateTraceName(DataModel oModel, DtaSession oSession)
        {
            var sSerialNumber = oModel.Nameplate.SerialNumber;
            if (string.IsNullOrEmpty(sSerialNumber))
                return string.Empty;

            return $"[{sSerialNumber}] - {oSession.SessionCreatedDate_UTC.ToLocalTime().ToString()}";
        }

        /// <summary>
        /// Chooses a factor that maps the largest value onto Int32.MaxValue, using the most of the
        /// integer range. An empty array gives 1.0.
        /// </summary>
        private double CalculateDoubleToIntScaleFactor(double[] dValues)
        {
            double dScaleFactor = 1.0;

            if (dValues.Length != 0)
            {
                double MaxValue = Double.MinValue;
                // Iterate through the YValues to find the min and max values
                for (int i = 0; i < dValues.Length; i++)
                {
                    MaxValue = Math.Max(MaxValue, dValues[i]);
                }
                dScaleFactor = MaxValue / Int32.MaxValue;
            }

            return dScaleFactor;
        }

        /// <summary>
        /// Every caller passes the same label, height and index, so signals, Y axis setup and
        /// annotations all address one named analog region.
        /// </summary>
        private PlotRegionBase GetPlotRegionInstance(PlotModel oPlotModel)
        {
            const double dHeight = 1;
            const string sLabel = "CTKneepointPlotRegion";
            return oPlotModel.GetPlotRegion(ERegion.Analog, sLabel, dHeight, 0);
        }

        /// <summary>
        /// Creates the XY signal in the kneepoint region and marks its X values as consecutive and
        /// ascending. With custom colors on, the color index is the region's signal count before
        /// this signal is added, so the n-th signal takes the n-th palette color, wrapping around.
        /// SetMarker runs after AddSignal.
        /// </summary>
        private SignalInfoXY CreateSignalInfo(PlotModel oPlotModel, OverlayInfo oOverlayInfo, string sChannelLabel)
        {
            PlotRegionBase oPlotRegion = GetPlotRegionInstance(oPlotModel);
            SignalInfoXY oSigInfo = new SignalInfoXY(oPlotRegion, "CTKneepoint", sChannelLabel);
            oSigInfo.OverlayInfo = oOverlayInfo;
            oSigInfo.IsConsecutiveX = true;
            oSigInfo.IsDescendingX = false;

            // Handle Per Channel Color
            ColorizableChannel oCC = new ColorizableChannel();
            oCC.UseCustomColor = PlotModel.PlotPreferences.UseCustomChannelColors;
            if (oCC.UseCustomColor)
            {
                int overlayTraceIndex = oPlotRegion.SignalInfos.Count;
                Color[] oAllCustomColors = ColorHelper.DefaultCustomColors;
                oCC.CustomColor = oAllCustomColors[overlayTraceIndex++ % oAllCustomColors.Length];
                oSigInfo.ColorizableSource = oCC;
            }
            oPlotRegion.AddSignal(oSigInfo, true);

            // Set the SignalInfo's marker
            SetMarker(oSigInfo);
            return oSigInfo;
        }

        /// <summary>
        /// The cast truncates toward zero, so each value loses at most one scale step.
        /// </summary>
        private int[] ConvertDoubleToScaledIntegerArray(double[] dYValues, double dScaleFactor)
        {
            int[] IntArray = new int[0];

            if (dYValues.Length != 0)
            {
                // Create the Scaled Int Array
                IntArray = new int[dYValues.Length];
                for (int i = 0; i < dYValues.Length; i++)
                {
                    IntArray[i] = (int)(dYValues[i] / dScaleFactor);
                }
            }

            return IntArray;
        }

        /// <summary>
        /// Shows small unfilled markers, with the shape chosen by the overlay's position in the
        /// model's overlay list, wrapping over seven shapes. Example: the overlay at index 8 gets 8
        /// % 7 = 1, a square. Only a PlotChannel of exact type PlotChannelTraceXY is styled, and a
        /// signal whose overlay is not found keeps the circle.
        /// </summary>
        private void SetMarker(SignalInfo oSigInfo)
        {
            PlotMarkerStyle[] EnumValues2 = new PlotMarkerStyle[] { PlotMarkerStyle.Circle, PlotMarkerStyle.Square, PlotMarkerStyle.UpTriangle, PlotMarkerStyle.DownTriangle, PlotMarkerStyle.RightTriangle, PlotMarkerStyle.LeftTriangle, PlotMarkerStyle.Diamond };
            PlotChannelTraceXY oPlotChannel;
            PlotMarkerStyle oMarkerStyle;

            if (oSigInfo.PlotChannel != null && oSigInfo.PlotChannel.GetType() == typeof(PlotChannelTraceXY))
            {
                oPlotChannel = (PlotChannelTraceXY)oSigInfo.PlotChannel;
                // Setup the markers
                oPlotChannel.Markers.Fill.Brush.Visible = false;
                oPlotChannel.Markers.Size = 3;
                oPlotChannel.Markers.Visible = true;
                oPlotChannel.UserCanEdit = false;

                oMarkerStyle = PlotMarkerStyle.Circle;

                if (oSigInfo.PlotModel.Overlays.Count > 0)
                {
                    for (int Idx = 0; Idx < oSigInfo.PlotModel.Overlays.Count; Idx++)
                    {
                        if (oSigInfo.PlotModel.Overlays[Idx].ID == oSigInfo.OverlayInfo.ID)
                        {
                            oMarkerStyle = EnumValues2[Idx % EnumValues2.Length];
                            break;
                        }
                    }
                }

                oPlotChannel.Markers.Style = oMarkerStyle;
            }
        }

        /// <summary>
        /// Overlay notifications are accepted and ignored.
        /// </summary>
        public void OverlayAdded(OverlayInfo oOverlayInfo)
        {
        }

        public void OverlayRemoved(OverlayInfo oOverlayInfo)
        {
        }

        #region Inner Class : PlotPoint private 

        /// <summary>
        /// Mutable two-coordinate point used by ExtendLine. Each operator copies its left operand
        /// and returns the copy, so the inputs are not changed. Log10 and Pow10 apply per
        /// coordinate.
        /// </summary>
        private class PlotPoint
        {
            public double X;
            public double Y;

            public PlotPoint()
            {
                X = 0;
                Y = 0;
            }

            public PlotPoint(double x, double y)
            {
                X = x;
                Y = y;
            }

            public PlotPoint(PlotPoint oPlotPoint)
            {
                X = oPlotPoint.X;
                Y = oPlotPoint.Y;
            }

            public static PlotPoint operator +(PlotPoint lhs, PlotPoint rhs)
            {
                PlotPoint oRhs = new PlotPoint(lhs);

                oRhs.X += rhs.X;
                oRhs.Y += rhs.Y;

                return oRhs;
            }

            public static PlotPoint operator -(PlotPoint lhs, PlotPoint rhs)
            {
                PlotPoint oRhs = new PlotPoint(lhs);

                oRhs.X -= rhs.X;
                oRhs.Y -= rhs.Y;

                return oRhs;
            }

            public static PlotPoint operator *(PlotPoint lhs, double rhs)
            {
                PlotPoint oRhs = new PlotPoint(lhs);

                oRhs.X *= rhs;
                oRhs.Y *= rhs;

                return oRhs;
            }

            public static PlotPoint Log10(PlotPoint lhs)
            {
                PlotPoint pp = new PlotPoint();
                pp.X = Math.Log10(lhs.X);
                pp.Y = Math.Log10(lhs.Y);
                return pp;
            }

            public static PlotPoint Pow10(PlotPoint lhs)
            {
                PlotPoint pp = new PlotPoint();
                pp.X = Math.Pow(10, lhs.X);
                pp.Y = Math.Pow(10, lhs.Y);
                return pp;
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CurrentTransformerKneepointPlotPanel
            // 
            this.Name = "CurrentTransformerKneepointPlotPanel";
            this.Size = new System.Drawing.Size(1678, 573);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
