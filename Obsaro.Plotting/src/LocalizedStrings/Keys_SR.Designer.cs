using System;

namespace Obsaro.Plotting.LocalizedStrings
{
    /// <summary>
    /// The SR is a handy way to access localized strings in the Plot assembly.
    /// </summary>
    public class SR
    {
        /// <summary>
        /// Control the localized string Culture. By default, uses the current thread
        /// UI culture. Can be set to other culture as needed by the application.
        /// </summary>
        public static System.Globalization.CultureInfo Culture {
            get {
                return Keys_SR.Culture;
            }

            set {
                Keys_SR.Culture = value;
            }
        }

        /// <summary>
        /// SR.Cancel = "Cancel"
        /// </summary>
        public static string Cancel {
            get {
                return Keys_SR.GetString(Keys_SR.Cancel);
            }
        }

        /// <summary>
        /// SR.Close = "Close"
        /// </summary>
        public static string Close {
            get {
                return Keys_SR.GetString(Keys_SR.Close);
            }
        }

        /// <summary>
        /// SR.ColorTab_Custom = "Custom"
        /// </summary>
        public static string ColorTab_Custom {
            get {
                return Keys_SR.GetString(Keys_SR.ColorTab_Custom);
            }
        }

        /// <summary>
        /// SR.ColorTab_Full = "Full"
        /// </summary>
        public static string ColorTab_Full {
            get {
                return Keys_SR.GetString(Keys_SR.ColorTab_Full);
            }
        }

        /// <summary>
        /// SR.ColorTab_More = "More"
        /// </summary>
        public static string ColorTab_More {
            get {
                return Keys_SR.GetString(Keys_SR.ColorTab_More);
            }
        }

        /// <summary>
        /// SR.ColorTab_Standard = "Standard"
        /// </summary>
        public static string ColorTab_Standard {
            get {
                return Keys_SR.GetString(Keys_SR.ColorTab_Standard);
            }
        }

        /// <summary>
        /// SR.ColorTab_UserColors = "User Colors"
        /// </summary>
        public static string ColorTab_UserColors {
            get {
                return Keys_SR.GetString(Keys_SR.ColorTab_UserColors);
            }
        }

        /// <summary>
        /// SR.Copy = "Copy"
        /// </summary>
        public static string Copy {
            get {
                return Keys_SR.GetString(Keys_SR.Copy);
            }
        }

        /// <summary>
        /// SR.CursorPopupAddAfter = "Add Cursor After"
        /// </summary>
        public static string CursorPopupAddAfter {
            get {
                return Keys_SR.GetString(Keys_SR.CursorPopupAddAfter);
            }
        }

        /// <summary>
        /// SR.CursorPopupAddBefore = "Add Cursor Before"
        /// </summary>
        public static string CursorPopupAddBefore {
            get {
                return Keys_SR.GetString(Keys_SR.CursorPopupAddBefore);
            }
        }

        /// <summary>
        /// SR.CursorPopupColor = "Cursor Color"
        /// </summary>
        public static string CursorPopupColor {
            get {
                return Keys_SR.GetString(Keys_SR.CursorPopupColor);
            }
        }

        /// <summary>
        /// SR.CursorPopupRemove = "Remove Cursor"
        /// </summary>
        public static string CursorPopupRemove {
            get {
                return Keys_SR.GetString(Keys_SR.CursorPopupRemove);
            }
        }

        /// <summary>
        /// SR.CursorReadoutLabel = "Cursor Readout"
        /// </summary>
        public static string CursorReadoutLabel {
            get {
                return Keys_SR.GetString(Keys_SR.CursorReadoutLabel);
            }
        }

        /// <summary>
        /// SR.CursorScrollCursor = "Scroll Cursor"
        /// </summary>
        public static string CursorScrollCursor {
            get {
                return Keys_SR.GetString(Keys_SR.CursorScrollCursor);
            }
        }

        /// <summary>
        /// SR.CursorScrollView = "Scroll View"
        /// </summary>
        public static string CursorScrollView {
            get {
                return Keys_SR.GetString(Keys_SR.CursorScrollView);
            }
        }

        /// <summary>
        /// SR.CursorSnapTo = "Snap To"
        /// </summary>
        public static string CursorSnapTo {
            get {
                return Keys_SR.GetString(Keys_SR.CursorSnapTo);
            }
        }

        /// <summary>
        /// SR.CursorValues = "Cursor Values"
        /// </summary>
        public static string CursorValues {
            get {
                return Keys_SR.GetString(Keys_SR.CursorValues);
            }
        }

        /// <summary>
        /// SR.Delta = "\u0394"
        /// </summary>
        public static string Delta {
            get {
                return Keys_SR.GetString(Keys_SR.Delta);
            }
        }

        /// <summary>
        /// SR.EDrawYOrigin_Always = "Always"
        /// </summary>
        public static string EDrawYOrigin_Always {
            get {
                return Keys_SR.GetString(Keys_SR.EDrawYOrigin_Always);
            }
        }

        /// <summary>
        /// SR.EDrawYOrigin_Never = "Never"
        /// </summary>
        public static string EDrawYOrigin_Never {
            get {
                return Keys_SR.GetString(Keys_SR.EDrawYOrigin_Never);
            }
        }

        /// <summary>
        /// SR.EDrawYOrigin_WhenSpan = "When Y-Span Includes Zero"
        /// </summary>
        public static string EDrawYOrigin_WhenSpan {
            get {
                return Keys_SR.GetString(Keys_SR.EDrawYOrigin_WhenSpan);
            }
        }

        /// <summary>
        /// SR.EPlotScaling_Primary = "Primary"
        /// </summary>
        public static string EPlotScaling_Primary {
            get {
                return Keys_SR.GetString(Keys_SR.EPlotScaling_Primary);
            }
        }

        /// <summary>
        /// SR.EPlotScaling_Secondary = "Secondary"
        /// </summary>
        public static string EPlotScaling_Secondary {
            get {
                return Keys_SR.GetString(Keys_SR.EPlotScaling_Secondary);
            }
        }

        /// <summary>
        /// SR.EPlotScaling_TestScale = "Test Scale"
        /// </summary>
        public static string EPlotScaling_TestScale {
            get {
                return Keys_SR.GetString(Keys_SR.EPlotScaling_TestScale);
            }
        }

        /// <summary>
        /// SR.ESnapTo_Max = "Signal Maximum"
        /// </summary>
        public static string ESnapTo_Max {
            get {
                return Keys_SR.GetString(Keys_SR.ESnapTo_Max);
            }
        }

        /// <summary>
        /// SR.ESnapTo_Min = "Signal Minimum"
        /// </summary>
        public static string ESnapTo_Min {
            get {
                return Keys_SR.GetString(Keys_SR.ESnapTo_Min);
            }
        }

        /// <summary>
        /// SR.ESnapTo_StateBoundary = "State Boundary"
        /// </summary>
        public static string ESnapTo_StateBoundary {
            get {
                return Keys_SR.GetString(Keys_SR.ESnapTo_StateBoundary);
            }
        }

        /// <summary>
        /// SR.ESnapTo_Threshold = "Signal Threshold"
        /// </summary>
        public static string ESnapTo_Threshold {
            get {
                return Keys_SR.GetString(Keys_SR.ESnapTo_Threshold);
            }
        }

        /// <summary>
        /// SR.ESnapTo_Transition = "Signal Transition"
        /// </summary>
        public static string ESnapTo_Transition {
            get {
                return Keys_SR.GetString(Keys_SR.ESnapTo_Transition);
            }
        }

        /// <summary>
        /// SR.ESnapTo_ZeroCrossing = "Zero Crossing"
        /// </summary>
        public static string ESnapTo_ZeroCrossing {
            get {
                return Keys_SR.GetString(Keys_SR.ESnapTo_ZeroCrossing);
            }
        }

        /// <summary>
        /// SR.Feature = "Feature"
        /// </summary>
        public static string Feature {
            get {
                return Keys_SR.GetString(Keys_SR.Feature);
            }
        }

        /// <summary>
        /// SR.FixedAspect = "Fixed Aspect"
        /// </summary>
        public static string FixedAspect {
            get {
                return Keys_SR.GetString(Keys_SR.FixedAspect);
            }
        }

        /// <summary>
        /// SR.FreezeRefreshPlot_Freeze = "Freeze Plot"
        /// </summary>
        public static string FreezeRefreshPlot_Freeze {
            get {
                return Keys_SR.GetString(Keys_SR.FreezeRefreshPlot_Freeze);
            }
        }

        /// <summary>
        /// SR.FreezeRefreshPlot_Refresh = "Refresh Plot"
        /// </summary>
        public static string FreezeRefreshPlot_Refresh {
            get {
                return Keys_SR.GetString(Keys_SR.FreezeRefreshPlot_Refresh);
            }
        }

        /// <summary>
        /// SR.HideAllGroups = "Hide All Groups"
        /// </summary>
        public static string HideAllGroups {
            get {
                return Keys_SR.GetString(Keys_SR.HideAllGroups);
            }
        }

        /// <summary>
        /// SR.Image2File = "Export Plot to Image File"
        /// </summary>
        public static string Image2File {
            get {
                return Keys_SR.GetString(Keys_SR.Image2File);
            }
        }

        /// <summary>
        /// SR.Legend = "Legend"
        /// </summary>
        public static string Legend {
            get {
                return Keys_SR.GetString(Keys_SR.Legend);
            }
        }

        /// <summary>
        /// SR.Legend_FileGroupTitleSingular = "Legend"
        /// </summary>
        public static string Legend_FileGroupTitleSingular {
            get {
                return Keys_SR.GetString(Keys_SR.Legend_FileGroupTitleSingular);
            }
        }

        /// <summary>
        /// SR.MoveCursors = "Move Cursors With Mouse"
        /// </summary>
        public static string MoveCursors {
            get {
                return Keys_SR.GetString(Keys_SR.MoveCursors);
            }
        }

        /// <summary>
        /// SR.Msg_MinMax = "Min is larger than max!"
        /// </summary>
        public static string Msg_MinMax {
            get {
                return Keys_SR.GetString(Keys_SR.Msg_MinMax);
            }
        }

        /// <summary>
        /// SR.Msg_MinZero = "&lt;0 on min"
        /// </summary>
        public static string Msg_MinZero {
            get {
                return Keys_SR.GetString(Keys_SR.Msg_MinZero);
            }
        }

        /// <summary>
        /// SR.Msg_TypeInfo = "Please type decimal value:"
        /// </summary>
        public static string Msg_TypeInfo {
            get {
                return Keys_SR.GetString(Keys_SR.Msg_TypeInfo);
            }
        }

        /// <summary>
        /// SR.Number9 = "( 9)"
        /// </summary>
        public static string Number9 {
            get {
                return Keys_SR.GetString(Keys_SR.Number9);
            }
        }

        /// <summary>
        /// SR.OK = "OK"
        /// </summary>
        public static string OK {
            get {
                return Keys_SR.GetString(Keys_SR.OK);
            }
        }

        /// <summary>
        /// SR.OneFile = "{File}"
        /// </summary>
        public static string OneFile {
            get {
                return Keys_SR.GetString(Keys_SR.OneFile);
            }
        }

        /// <summary>
        /// SR.OriginTitle = "Y-Origin Lines"
        /// </summary>
        public static string OriginTitle {
            get {
                return Keys_SR.GetString(Keys_SR.OriginTitle);
            }
        }

        /// <summary>
        /// SR.PlotAxis_State = "State"
        /// </summary>
        public static string PlotAxis_State {
            get {
                return Keys_SR.GetString(Keys_SR.PlotAxis_State);
            }
        }

        /// <summary>
        /// SR.PlotCopyData = "Copy Visible Data"
        /// </summary>
        public static string PlotCopyData {
            get {
                return Keys_SR.GetString(Keys_SR.PlotCopyData);
            }
        }

        /// <summary>
        /// SR.PlotCopyPicture = "Copy Visible Picture"
        /// </summary>
        public static string PlotCopyPicture {
            get {
                return Keys_SR.GetString(Keys_SR.PlotCopyPicture);
            }
        }

        /// <summary>
        /// SR.PlotLegend = "Legend"
        /// </summary>
        public static string PlotLegend {
            get {
                return Keys_SR.GetString(Keys_SR.PlotLegend);
            }
        }

        /// <summary>
        /// SR.PlotLegend_DelFile = "Delete Group"
        /// </summary>
        public static string PlotLegend_DelFile {
            get {
                return Keys_SR.GetString(Keys_SR.PlotLegend_DelFile);
            }
        }

        /// <summary>
        /// SR.PlotLegend_ExpandTT = "Show all signals (Shift for all groups)"
        /// </summary>
        public static string PlotLegend_ExpandTT {
            get {
                return Keys_SR.GetString(Keys_SR.PlotLegend_ExpandTT);
            }
        }

        /// <summary>
        /// SR.PlotLegend_ExplodeTT = "Show one signal per group (Shift for all groups)"
        /// </summary>
        public static string PlotLegend_ExplodeTT {
            get {
                return Keys_SR.GetString(Keys_SR.PlotLegend_ExplodeTT);
            }
        }

        /// <summary>
        /// SR.PlotLegend_ShowTT = "Show all signals (Shift for all groups)"
        /// </summary>
        public static string PlotLegend_ShowTT {
            get {
                return Keys_SR.GetString(Keys_SR.PlotLegend_ShowTT);
            }
        }

        /// <summary>
        /// SR.PlotPreview = "Preview"
        /// </summary>
        public static string PlotPreview {
            get {
                return Keys_SR.GetString(Keys_SR.PlotPreview);
            }
        }

        /// <summary>
        /// SR.PlotPrint = "Print"
        /// </summary>
        public static string PlotPrint {
            get {
                return Keys_SR.GetString(Keys_SR.PlotPrint);
            }
        }

        /// <summary>
        /// SR.PlotRegion_ClosedTick = "Closed"
        /// </summary>
        public static string PlotRegion_ClosedTick {
            get {
                return Keys_SR.GetString(Keys_SR.PlotRegion_ClosedTick);
            }
        }

        /// <summary>
        /// SR.PlotRegion_DryTick = "Dry"
        /// </summary>
        public static string PlotRegion_DryTick {
            get {
                return Keys_SR.GetString(Keys_SR.PlotRegion_DryTick);
            }
        }

        /// <summary>
        /// SR.PlotRegion_OpenTick = "Open"
        /// </summary>
        public static string PlotRegion_OpenTick {
            get {
                return Keys_SR.GetString(Keys_SR.PlotRegion_OpenTick);
            }
        }

        /// <summary>
        /// SR.PlotRegion_ResistorTick = "Resistor"
        /// </summary>
        public static string PlotRegion_ResistorTick {
            get {
                return Keys_SR.GetString(Keys_SR.PlotRegion_ResistorTick);
            }
        }

        /// <summary>
        /// SR.PlotRegion_WetTick = "Wet"
        /// </summary>
        public static string PlotRegion_WetTick {
            get {
                return Keys_SR.GetString(Keys_SR.PlotRegion_WetTick);
            }
        }

        /// <summary>
        /// SR.PlotRegionAnalogCaption = "Analog Signals"
        /// </summary>
        public static string PlotRegionAnalogCaption {
            get {
                return Keys_SR.GetString(Keys_SR.PlotRegionAnalogCaption);
            }
        }

        /// <summary>
        /// SR.PlotRegionAuxCaption = "Auxiliary Signals"
        /// </summary>
        public static string PlotRegionAuxCaption {
            get {
                return Keys_SR.GetString(Keys_SR.PlotRegionAuxCaption);
            }
        }

        /// <summary>
        /// SR.PlotRegionAuxUnits = "Aux Signals"
        /// </summary>
        public static string PlotRegionAuxUnits {
            get {
                return Keys_SR.GetString(Keys_SR.PlotRegionAuxUnits);
            }
        }

        /// <summary>
        /// SR.PlotRegionCommandCaption = "Command Signals"
        /// </summary>
        public static string PlotRegionCommandCaption {
            get {
                return Keys_SR.GetString(Keys_SR.PlotRegionCommandCaption);
            }
        }

        /// <summary>
        /// SR.PlotRegionCommandUnits = "Command Signals"
        /// </summary>
        public static string PlotRegionCommandUnits {
            get {
                return Keys_SR.GetString(Keys_SR.PlotRegionCommandUnits);
            }
        }

        /// <summary>
        /// SR.PlotRegionCurrentsCaption = "Currents"
        /// </summary>
        public static string PlotRegionCurrentsCaption {
            get {
                return Keys_SR.GetString(Keys_SR.PlotRegionCurrentsCaption);
            }
        }

        /// <summary>
        /// SR.PlotRegionCurrentsUnits = "Amps"
        /// </summary>
        public static string PlotRegionCurrentsUnits {
            get {
                return Keys_SR.GetString(Keys_SR.PlotRegionCurrentsUnits);
            }
        }

        /// <summary>
        /// SR.PlotRegionMainCaption = "Current and Voltage"
        /// </summary>
        public static string PlotRegionMainCaption {
            get {
                return Keys_SR.GetString(Keys_SR.PlotRegionMainCaption);
            }
        }

        /// <summary>
        /// SR.PlotRegionMainUnits = "Current and Voltage"
        /// </summary>
        public static string PlotRegionMainUnits {
            get {
                return Keys_SR.GetString(Keys_SR.PlotRegionMainUnits);
            }
        }

        /// <summary>
        /// SR.PlotRegionMotionCaption = "Motion"
        /// </summary>
        public static string PlotRegionMotionCaption {
            get {
                return Keys_SR.GetString(Keys_SR.PlotRegionMotionCaption);
            }
        }

        /// <summary>
        /// SR.PlotRegionRatioUnits = "Ohms"
        /// </summary>
        public static string PlotRegionRatioUnits {
            get {
                return Keys_SR.GetString(Keys_SR.PlotRegionRatioUnits);
            }
        }

        /// <summary>
        /// SR.PlotRegionTriggeringCaption = "Triggering Signals"
        /// </summary>
        public static string PlotRegionTriggeringCaption {
            get {
                return Keys_SR.GetString(Keys_SR.PlotRegionTriggeringCaption);
            }
        }

        /// <summary>
        /// SR.PlotRegionVelocityCaption = "Velocity"
        /// </summary>
        public static string PlotRegionVelocityCaption {
            get {
                return Keys_SR.GetString(Keys_SR.PlotRegionVelocityCaption);
            }
        }

        /// <summary>
        /// SR.PlotRegionVirtualCaption = "Virtual Elements"
        /// </summary>
        public static string PlotRegionVirtualCaption {
            get {
                return Keys_SR.GetString(Keys_SR.PlotRegionVirtualCaption);
            }
        }

        /// <summary>
        /// SR.PlotRegionVoltageUnits = "Volts"
        /// </summary>
        public static string PlotRegionVoltageUnits {
            get {
                return Keys_SR.GetString(Keys_SR.PlotRegionVoltageUnits);
            }
        }

        /// <summary>
        /// SR.PlotSetup = "Page Setup"
        /// </summary>
        public static string PlotSetup {
            get {
                return Keys_SR.GetString(Keys_SR.PlotSetup);
            }
        }

        /// <summary>
        /// SR.PrefPlot_CommonScalingCurrent = "Scale Currents of Same Primary or Secondary Range Together"
        /// </summary>
        public static string PrefPlot_CommonScalingCurrent {
            get {
                return Keys_SR.GetString(Keys_SR.PrefPlot_CommonScalingCurrent);
            }
        }

        /// <summary>
        /// SR.PrefPlot_CommonScalingVoltage = "Scale Voltages of Same Primary or Secondary Range Together"
        /// </summary>
        public static string PrefPlot_CommonScalingVoltage {
            get {
                return Keys_SR.GetString(Keys_SR.PrefPlot_CommonScalingVoltage);
            }
        }

        /// <summary>
        /// SR.PrefPlot_CursorCount = "Number of Cursors"
        /// </summary>
        public static string PrefPlot_CursorCount {
            get {
                return Keys_SR.GetString(Keys_SR.PrefPlot_CursorCount);
            }
        }

        /// <summary>
        /// SR.PrefPlot_DefaultColors = "Default"
        /// </summary>
        public static string PrefPlot_DefaultColors {
            get {
                return Keys_SR.GetString(Keys_SR.PrefPlot_DefaultColors);
            }
        }

        /// <summary>
        /// SR.PrefPlot_DrawYOrigins = "Draw Y-Origin Lines"
        /// </summary>
        public static string PrefPlot_DrawYOrigins {
            get {
                return Keys_SR.GetString(Keys_SR.PrefPlot_DrawYOrigins);
            }
        }

        /// <summary>
        /// SR.PrefPlot_Explode = "Show Each File's Signals by Default (Shift for Show All)"
        /// </summary>
        public static string PrefPlot_Explode {
            get {
                return Keys_SR.GetString(Keys_SR.PrefPlot_Explode);
            }
        }

        /// <summary>
        /// SR.PrefPlot_Full = "Full"
        /// </summary>
        public static string PrefPlot_Full {
            get {
                return Keys_SR.GetString(Keys_SR.PrefPlot_Full);
            }
        }

        /// <summary>
        /// SR.PrefPlot_GridLines = "Gridlines"
        /// </summary>
        public static string PrefPlot_GridLines {
            get {
                return Keys_SR.GetString(Keys_SR.PrefPlot_GridLines);
            }
        }

        /// <summary>
        /// SR.PrefPlot_IncludeZero = "Vertical Axis Always Includes Zero"
        /// </summary>
        public static string PrefPlot_IncludeZero {
            get {
                return Keys_SR.GetString(Keys_SR.PrefPlot_IncludeZero);
            }
        }

        /// <summary>
        /// SR.PrefPlot_PlotBG = "Background"
        /// </summary>
        public static string PrefPlot_PlotBG {
            get {
                return Keys_SR.GetString(Keys_SR.PrefPlot_PlotBG);
            }
        }

        /// <summary>
        /// SR.PrefPlot_PlotThickness = "Plot Thickness:"
        /// </summary>
        public static string PrefPlot_PlotThickness {
            get {
                return Keys_SR.GetString(Keys_SR.PrefPlot_PlotThickness);
            }
        }

        /// <summary>
        /// SR.PrefPlot_RestoreDefaults = "Restore Defaults"
        /// </summary>
        public static string PrefPlot_RestoreDefaults {
            get {
                return Keys_SR.GetString(Keys_SR.PrefPlot_RestoreDefaults);
            }
        }

        /// <summary>
        /// SR.PrefPlot_ShowGrid = "Gridlines"
        /// </summary>
        public static string PrefPlot_ShowGrid {
            get {
                return Keys_SR.GetString(Keys_SR.PrefPlot_ShowGrid);
            }
        }

        /// <summary>
        /// SR.PrefPlot_ShowGridlines = "Show Gridlines"
        /// </summary>
        public static string PrefPlot_ShowGridlines {
            get {
                return Keys_SR.GetString(Keys_SR.PrefPlot_ShowGridlines);
            }
        }

        /// <summary>
        /// SR.Preview = "Preview"
        /// </summary>
        public static string Preview {
            get {
                return Keys_SR.GetString(Keys_SR.Preview);
            }
        }

        /// <summary>
        /// SR.Print = "Print"
        /// </summary>
        public static string Print {
            get {
                return Keys_SR.GetString(Keys_SR.Print);
            }
        }

        /// <summary>
        /// SR.Readouts = "Readouts"
        /// </summary>
        public static string Readouts {
            get {
                return Keys_SR.GetString(Keys_SR.Readouts);
            }
        }

        /// <summary>
        /// SR.SetAxesScales = "Y-Axis Scales..."
        /// </summary>
        public static string SetAxesScales {
            get {
                return Keys_SR.GetString(Keys_SR.SetAxesScales);
            }
        }

        /// <summary>
        /// SR.SetXAxisScale = "Set X-Axis Scale"
        /// </summary>
        public static string SetXAxisScale {
            get {
                return Keys_SR.GetString(Keys_SR.SetXAxisScale);
            }
        }

        /// <summary>
        /// SR.SetYAxisScale = "Set Y-Axis Scale(s)"
        /// </summary>
        public static string SetYAxisScale {
            get {
                return Keys_SR.GetString(Keys_SR.SetYAxisScale);
            }
        }

        /// <summary>
        /// SR.ShowAllGroups = "Show All Groups"
        /// </summary>
        public static string ShowAllGroups {
            get {
                return Keys_SR.GetString(Keys_SR.ShowAllGroups);
            }
        }

        /// <summary>
        /// SR.ShowCursorReadout = "Cursor Readout"
        /// </summary>
        public static string ShowCursorReadout {
            get {
                return Keys_SR.GetString(Keys_SR.ShowCursorReadout);
            }
        }

        /// <summary>
        /// SR.ShowCursors = "Cursors"
        /// </summary>
        public static string ShowCursors {
            get {
                return Keys_SR.GetString(Keys_SR.ShowCursors);
            }
        }

        /// <summary>
        /// SR.ShowDelta = "Show Deltas"
        /// </summary>
        public static string ShowDelta {
            get {
                return Keys_SR.GetString(Keys_SR.ShowDelta);
            }
        }

        /// <summary>
        /// SR.ShowHideDeltas_Hide = "Hide Deltas"
        /// </summary>
        public static string ShowHideDeltas_Hide {
            get {
                return Keys_SR.GetString(Keys_SR.ShowHideDeltas_Hide);
            }
        }

        /// <summary>
        /// SR.ShowHideDeltas_Show = "Show Deltas"
        /// </summary>
        public static string ShowHideDeltas_Show {
            get {
                return Keys_SR.GetString(Keys_SR.ShowHideDeltas_Show);
            }
        }

        /// <summary>
        /// SR.ShowLegendTT = "Show Legand"
        /// </summary>
        public static string ShowLegendTT {
            get {
                return Keys_SR.GetString(Keys_SR.ShowLegendTT);
            }
        }

        /// <summary>
        /// SR.Signal = "Signal"
        /// </summary>
        public static string Signal {
            get {
                return Keys_SR.GetString(Keys_SR.Signal);
            }
        }

        /// <summary>
        /// SR.Signal_lc = "signal"
        /// </summary>
        public static string Signal_lc {
            get {
                return Keys_SR.GetString(Keys_SR.Signal_lc);
            }
        }

        /// <summary>
        /// SR.Signals_lc = "signals"
        /// </summary>
        public static string Signals_lc {
            get {
                return Keys_SR.GetString(Keys_SR.Signals_lc);
            }
        }

        /// <summary>
        /// SR.SnapTo = "Snap To..."
        /// </summary>
        public static string SnapTo {
            get {
                return Keys_SR.GetString(Keys_SR.SnapTo);
            }
        }

        /// <summary>
        /// SR.StandardTabName = "Standard Plot Settings"
        /// </summary>
        public static string StandardTabName {
            get {
                return Keys_SR.GetString(Keys_SR.StandardTabName);
            }
        }

        /// <summary>
        /// SR.Threshold = "Threshold"
        /// </summary>
        public static string Threshold {
            get {
                return Keys_SR.GetString(Keys_SR.Threshold);
            }
        }

        /// <summary>
        /// SR.UnzoomAll = "Unzoom All"
        /// </summary>
        public static string UnzoomAll {
            get {
                return Keys_SR.GetString(Keys_SR.UnzoomAll);
            }
        }

        /// <summary>
        /// SR.UnzoomVisible = "Unzoom Visible"
        /// </summary>
        public static string UnzoomVisible {
            get {
                return Keys_SR.GetString(Keys_SR.UnzoomVisible);
            }
        }

        /// <summary>
        /// SR.XAuto = "Auto"
        /// </summary>
        public static string XAuto {
            get {
                return Keys_SR.GetString(Keys_SR.XAuto);
            }
        }

        /// <summary>
        /// SR.XAxisTitle = "X-Axis:"
        /// </summary>
        public static string XAxisTitle {
            get {
                return Keys_SR.GetString(Keys_SR.XAxisTitle);
            }
        }

        /// <summary>
        /// SR.XMax = "Maximum:"
        /// </summary>
        public static string XMax {
            get {
                return Keys_SR.GetString(Keys_SR.XMax);
            }
        }

        /// <summary>
        /// SR.XMin = "Minimum:"
        /// </summary>
        public static string XMin {
            get {
                return Keys_SR.GetString(Keys_SR.XMin);
            }
        }

        /// <summary>
        /// SR.YAuto = "Auto"
        /// </summary>
        public static string YAuto {
            get {
                return Keys_SR.GetString(Keys_SR.YAuto);
            }
        }

        /// <summary>
        /// SR.YAxisMenuItem_AutoScale = "Auto Scale"
        /// </summary>
        public static string YAxisMenuItem_AutoScale {
            get {
                return Keys_SR.GetString(Keys_SR.YAxisMenuItem_AutoScale);
            }
        }

        /// <summary>
        /// SR.YAxisMenuItem_AutoScaleAll = "Auto Scale All"
        /// </summary>
        public static string YAxisMenuItem_AutoScaleAll {
            get {
                return Keys_SR.GetString(Keys_SR.YAxisMenuItem_AutoScaleAll);
            }
        }

        /// <summary>
        /// SR.YAxisMenuItem_Common = "Common"
        /// </summary>
        public static string YAxisMenuItem_Common {
            get {
                return Keys_SR.GetString(Keys_SR.YAxisMenuItem_Common);
            }
        }

        /// <summary>
        /// SR.YAxisMenuItem_ManualScale = "Manually"
        /// </summary>
        public static string YAxisMenuItem_ManualScale {
            get {
                return Keys_SR.GetString(Keys_SR.YAxisMenuItem_ManualScale);
            }
        }

        /// <summary>
        /// SR.YAxisMenuItem_ResetZoom = "Cursor Zoom"
        /// </summary>
        public static string YAxisMenuItem_ResetZoom {
            get {
                return Keys_SR.GetString(Keys_SR.YAxisMenuItem_ResetZoom);
            }
        }

        /// <summary>
        /// SR.YMax = "Maximum \u0394:"
        /// </summary>
        public static string YMax {
            get {
                return Keys_SR.GetString(Keys_SR.YMax);
            }
        }

        /// <summary>
        /// SR.YMin = "Minimum:"
        /// </summary>
        public static string YMin {
            get {
                return Keys_SR.GetString(Keys_SR.YMin);
            }
        }

        /// <summary>
        /// SR.ZoomIn = "Zoom In"
        /// </summary>
        public static string ZoomIn {
            get {
                return Keys_SR.GetString(Keys_SR.ZoomIn);
            }
        }

        /// <summary>
        /// SR.ZoomOut = "Zoom Out"
        /// </summary>
        public static string ZoomOut {
            get {
                return Keys_SR.GetString(Keys_SR.ZoomOut);
            }
        }

        /// <summary>
        /// SR.Legend_FileGroupTitlePlural = "{ 0 } Legends"
        /// </summary>
        public static string Legend_FileGroupTitlePlural(int i)
        {
            return Keys_SR.GetString(Keys_SR.Legend_FileGroupTitlePlural, new object[] { i });
        }

        /// <summary>
        /// SR.PlotFooter_TotalSamples = "Samples: { 0 }"
        /// </summary>
        public static string PlotFooter_TotalSamples(int i)
        {
            return Keys_SR.GetString(Keys_SR.PlotFooter_TotalSamples, new object[] { i });
        }

        /// <summary>
        /// SR.PlotPrint_Footer = "Obsaro | { 0 } | Page { 1 }"
        /// </summary>
        public static string PlotPrint_Footer(string s, int i)
        {
            return Keys_SR.GetString(Keys_SR.PlotPrint_Footer, new object[] { s, i });
        }

        /// <summary>
        /// SR.PlotRegionVirtualNofM = "N-of-M = { 0 }-of-{ 1 }"
        /// </summary>
        public static string PlotRegionVirtualNofM(int i1, int i2)
        {
            return Keys_SR.GetString(Keys_SR.PlotRegionVirtualNofM, new object[] { i1, i2 });
        }

        /// <summary>
        /// SR.StateNofM = "State { 0 } of { 1 }"
        /// </summary>
        public static string StateNofM(int i1, int i2)
        {
            return Keys_SR.GetString(Keys_SR.StateNofM, new object[] { i1, i2 });
        }

        /// <summary>
        /// SR.XAxisDescription = "{ 0 } axis, at cursor 1"
        /// </summary>
        public static string XAxisDescription(string s)
        {
            return Keys_SR.GetString(Keys_SR.XAxisDescription, new object[] { s });
        }

        internal class Keys_SR
        {

            // SR.resx entries
            // Cancel = "Cancel"
            public const string Cancel = "Cancel";
            // Close = "Close"
            public const string Close = "Close";
            // ColorTab_Custom = "Custom"
            public const string ColorTab_Custom = "ColorTab_Custom";
            // ColorTab_Full = "Full"
            public const string ColorTab_Full = "ColorTab_Full";
            // ColorTab_More = "More"
            public const string ColorTab_More = "ColorTab_More";
            // ColorTab_Standard = "Standard"
            public const string ColorTab_Standard = "ColorTab_Standard";
            // ColorTab_UserColors = "User Colors"
            public const string ColorTab_UserColors = "ColorTab_UserColors";
            // Copy = "Copy"
            public const string Copy = "Copy";
            // CursorPopupAddAfter = "Add Cursor After"
            public const string CursorPopupAddAfter = "CursorPopupAddAfter";
            // CursorPopupAddBefore = "Add Cursor Before"
            public const string CursorPopupAddBefore = "CursorPopupAddBefore";
            // CursorPopupColor = "Cursor Color"
            public const string CursorPopupColor = "CursorPopupColor";
            // CursorPopupRemove = "Remove Cursor"
            public const string CursorPopupRemove = "CursorPopupRemove";
            // CursorReadoutLabel = "Cursor Readout"
            public const string CursorReadoutLabel = "CursorReadoutLabel";
            // CursorScrollCursor = "Scroll Cursor"
            public const string CursorScrollCursor = "CursorScrollCursor";
            // CursorScrollView = "Scroll View"
            public const string CursorScrollView = "CursorScrollView";
            // CursorSnapTo = "Snap To"
            public const string CursorSnapTo = "CursorSnapTo";
            // CursorValues = "Cursor Values"
            public const string CursorValues = "CursorValues";
            // Delta = "\u0394"
            public const string Delta = "Delta";
            // EDrawYOrigin_Always = "Always"
            public const string EDrawYOrigin_Always = "EDrawYOrigin_Always";
            // EDrawYOrigin_Never = "Never"
            public const string EDrawYOrigin_Never = "EDrawYOrigin_Never";
            // EDrawYOrigin_WhenSpan = "When Y-Span Includes Zero"
            public const string EDrawYOrigin_WhenSpan = "EDrawYOrigin_WhenSpan";
            // EPlotScaling_Primary = "Primary"
            public const string EPlotScaling_Primary = "EPlotScaling_Primary";
            // EPlotScaling_Secondary = "Secondary"
            public const string EPlotScaling_Secondary = "EPlotScaling_Secondary";
            // EPlotScaling_TestScale = "Test Scale"
            public const string EPlotScaling_TestScale = "EPlotScaling_TestScale";
            // ESnapTo_Max = "Signal Maximum"
            public const string ESnapTo_Max = "ESnapTo_Max";
            // ESnapTo_Min = "Signal Minimum"
            public const string ESnapTo_Min = "ESnapTo_Min";
            // ESnapTo_StateBoundary = "State Boundary"
            public const string ESnapTo_StateBoundary = "ESnapTo_StateBoundary";
            // ESnapTo_Threshold = "Signal Threshold"
            public const string ESnapTo_Threshold = "ESnapTo_Threshold";
            // ESnapTo_Transition = "Signal Transition"
            public const string ESnapTo_Transition = "ESnapTo_Transition";
            // ESnapTo_ZeroCrossing = "Zero Crossing"
            public const string ESnapTo_ZeroCrossing = "ESnapTo_ZeroCrossing";
            // Feature = "Feature"
            public const string Feature = "Feature";
            // FixedAspect = "Fixed Aspect"
            public const string FixedAspect = "FixedAspect";
            // FreezeRefreshPlot_Freeze = "Freeze Plot"
            public const string FreezeRefreshPlot_Freeze = "FreezeRefreshPlot_Freeze";
            // FreezeRefreshPlot_Refresh = "Refresh Plot"
            public const string FreezeRefreshPlot_Refresh = "FreezeRefreshPlot_Refresh";
            // HideAllGroups = "Hide All Groups"
            public const string HideAllGroups = "HideAllGroups";
            // Image2File = "Export Plot to Image File"
            public const string Image2File = "Image2File";
            // Legend = "Legend"
            public const string Legend = "Legend";
            // Legend_FileGroupTitlePlural = "{ 0 } Legends"
            public const string Legend_FileGroupTitlePlural = "Legend_FileGroupTitlePlural";
            // Legend_FileGroupTitleSingular = "Legend"
            public const string Legend_FileGroupTitleSingular = "Legend_FileGroupTitleSingular";
            // MoveCursors = "Move Cursors With Mouse"
            public const string MoveCursors = "MoveCursors";
            // Msg_MinMax = "Min is larger than max!"
            public const string Msg_MinMax = "Msg_MinMax";
            // Msg_MinZero = "&lt;0 on min"
            public const string Msg_MinZero = "Msg_MinZero";
            // Msg_TypeInfo = "Please type decimal value:"
            public const string Msg_TypeInfo = "Msg_TypeInfo";
            // Number9 = "( 9)"
            public const string Number9 = "Number9";
            // OK = "OK"
            public const string OK = "OK";
            // OneFile = "{File}"
            public const string OneFile = "OneFile";
            // OriginTitle = "Y-Origin Lines"
            public const string OriginTitle = "OriginTitle";
            // PlotAxis_State = "State"
            public const string PlotAxis_State = "PlotAxis_State";
            // PlotCopyData = "Copy Visible Data"
            public const string PlotCopyData = "PlotCopyData";
            // PlotCopyPicture = "Copy Visible Picture"
            public const string PlotCopyPicture = "PlotCopyPicture";
            // PlotFooter_TotalSamples = "Samples: { 0 }"
            public const string PlotFooter_TotalSamples = "PlotFooter_TotalSamples";
            // PlotLegend = "Legend"
            public const string PlotLegend = "PlotLegend";
            // PlotLegend_DelFile = "Delete Group"
            public const string PlotLegend_DelFile = "PlotLegend_DelFile";
            // PlotLegend_ExpandTT = "Show all signals (Shift for all groups)"
            public const string PlotLegend_ExpandTT = "PlotLegend_ExpandTT";
            // PlotLegend_ExplodeTT = "Show one signal per group (Shift for all groups)"
            public const string PlotLegend_ExplodeTT = "PlotLegend_ExplodeTT";
            // PlotLegend_ShowTT = "Show all signals (Shift for all groups)"
            public const string PlotLegend_ShowTT = "PlotLegend_ShowTT";
            // PlotPreview = "Preview"
            public const string PlotPreview = "PlotPreview";
            // PlotPrint = "Print"
            public const string PlotPrint = "PlotPrint";
            // PlotPrint_Footer = "Obsaro | { 0 } | Page { 1 }"
            public const string PlotPrint_Footer = "PlotPrint_Footer";
            // PlotRegion_ClosedTick = "Closed"
            public const string PlotRegion_ClosedTick = "PlotRegion_ClosedTick";
            // PlotRegion_DryTick = "Dry"
            public const string PlotRegion_DryTick = "PlotRegion_DryTick";
            // PlotRegion_OpenTick = "Open"
            public const string PlotRegion_OpenTick = "PlotRegion_OpenTick";
            // PlotRegion_ResistorTick = "Resistor"
            public const string PlotRegion_ResistorTick = "PlotRegion_ResistorTick";
            // PlotRegion_WetTick = "Wet"
            public const string PlotRegion_WetTick = "PlotRegion_WetTick";
            // PlotRegionAnalogCaption = "Analog Signals"
            public const string PlotRegionAnalogCaption = "PlotRegionAnalogCaption";
            // PlotRegionAuxCaption = "Auxiliary Signals"
            public const string PlotRegionAuxCaption = "PlotRegionAuxCaption";
            // PlotRegionAuxUnits = "Aux Signals"
            public const string PlotRegionAuxUnits = "PlotRegionAuxUnits";
            // PlotRegionCommandCaption = "Command Signals"
            public const string PlotRegionCommandCaption = "PlotRegionCommandCaption";
            // PlotRegionCommandUnits = "Command Signals"
            public const string PlotRegionCommandUnits = "PlotRegionCommandUnits";
            // PlotRegionCurrentsCaption = "Currents"
            public const string PlotRegionCurrentsCaption = "PlotRegionCurrentsCaption";
            // PlotRegionCurrentsUnits = "Amps"
            public const string PlotRegionCurrentsUnits = "PlotRegionCurrentsUnits";
            // PlotRegionMainCaption = "Current and Voltage"
            public const string PlotRegionMainCaption = "PlotRegionMainCaption";
            // PlotRegionMainUnits = "Current and Voltage"
            public const string PlotRegionMainUnits = "PlotRegionMainUnits";
            // PlotRegionMotionCaption = "Motion"
            public const string PlotRegionMotionCaption = "PlotRegionMotionCaption";
            // PlotRegionRatioUnits = "Ohms"
            public const string PlotRegionRatioUnits = "PlotRegionRatioUnits";
            // PlotRegionTriggeringCaption = "Triggering Signals"
            public const string PlotRegionTriggeringCaption = "PlotRegionTriggeringCaption";
            // PlotRegionVelocityCaption = "Velocity"
            public const string PlotRegionVelocityCaption = "PlotRegionVelocityCaption";
            // PlotRegionVirtualCaption = "Virtual Elements"
            public const string PlotRegionVirtualCaption = "PlotRegionVirtualCaption";
            // PlotRegionVirtualNofM = "N-of-M = { 0 }-of-{ 1 }"
            public const string PlotRegionVirtualNofM = "PlotRegionVirtualNofM";
            // PlotRegionVoltageUnits = "Volts"
            public const string PlotRegionVoltageUnits = "PlotRegionVoltageUnits";
            // PlotSetup = "Page Setup"
            public const string PlotSetup = "PlotSetup";
            // PrefPlot_CommonScalingCurrent = "Scale Currents of Same Primary or Secondary Range Together"
            public const string PrefPlot_CommonScalingCurrent = "PrefPlot_CommonScalingCurrent";
            // PrefPlot_CommonScalingVoltage = "Scale Voltages of Same Primary or Secondary Range Together"
            public const string PrefPlot_CommonScalingVoltage = "PrefPlot_CommonScalingVoltage";
            // PrefPlot_CursorCount = "Number of Cursors"
            public const string PrefPlot_CursorCount = "PrefPlot_CursorCount";
            // PrefPlot_DefaultColors = "Default"
            public const string PrefPlot_DefaultColors = "PrefPlot_DefaultColors";
            // PrefPlot_DrawYOrigins = "Draw Y-Origin Lines"
            public const string PrefPlot_DrawYOrigins = "PrefPlot_DrawYOrigins";
            // PrefPlot_Explode = "Show Each File's Signals by Default (Shift for Show All)"
            public const string PrefPlot_Explode = "PrefPlot_Explode";
            // PrefPlot_Full = "Full"
            public const string PrefPlot_Full = "PrefPlot_Full";
            // PrefPlot_GridLines = "Gridlines"
            public const string PrefPlot_GridLines = "PrefPlot_GridLines";
            // PrefPlot_IncludeZero = "Vertical Axis Always Includes Zero"
            public const string PrefPlot_IncludeZero = "PrefPlot_IncludeZero";
            // PrefPlot_PlotBG = "Background"
            public const string PrefPlot_PlotBG = "PrefPlot_PlotBG";
            // PrefPlot_PlotThickness = "Plot Thickness:"
            public const string PrefPlot_PlotThickness = "PrefPlot_PlotThickness";
            // PrefPlot_RestoreDefaults = "Restore Defaults"
            public const string PrefPlot_RestoreDefaults = "PrefPlot_RestoreDefaults";
            // PrefPlot_ShowGrid = "Gridlines"
            public const string PrefPlot_ShowGrid = "PrefPlot_ShowGrid";
            // PrefPlot_ShowGridlines = "Show Gridlines"
            public const string PrefPlot_ShowGridlines = "PrefPlot_ShowGridlines";
            // Preview = "Preview"
            public const string Preview = "Preview";
            // Print = "Print"
            public const string Print = "Print";
            // Readouts = "Readouts"
            public const string Readouts = "Readouts";
            // SetAxesScales = "Y-Axis Scales..."
            public const string SetAxesScales = "SetAxesScales";
            // SetXAxisScale = "Set X-Axis Scale"
            public const string SetXAxisScale = "SetXAxisScale";
            // SetYAxisScale = "Set Y-Axis Scale(s)"
            public const string SetYAxisScale = "SetYAxisScale";
            // ShowAllGroups = "Show All Groups"
            public const string ShowAllGroups = "ShowAllGroups";
            // ShowCursorReadout = "Cursor Readout"
            public const string ShowCursorReadout = "ShowCursorReadout";
            // ShowCursors = "Cursors"
            public const string ShowCursors = "ShowCursors";
            // ShowDelta = "Show Deltas"
            public const string ShowDelta = "ShowDelta";
            // ShowHideDeltas_Hide = "Hide Deltas"
            public const string ShowHideDeltas_Hide = "ShowHideDeltas_Hide";
            // ShowHideDeltas_Show = "Show Deltas"
            public const string ShowHideDeltas_Show = "ShowHideDeltas_Show";
            // ShowLegendTT = "Show Legand"
            public const string ShowLegendTT = "ShowLegendTT";
            // Signal = "Signal"
            public const string Signal = "Signal";
            // Signal_lc = "signal"
            public const string Signal_lc = "Signal_lc";
            // Signals_lc = "signals"
            public const string Signals_lc = "Signals_lc";
            // SnapTo = "Snap To..."
            public const string SnapTo = "SnapTo";
            // StandardTabName = "Standard Plot Settings"
            public const string StandardTabName = "StandardTabName";
            // StateNofM = "State { 0 } of { 1 }"
            public const string StateNofM = "StateNofM";
            // Threshold = "Threshold"
            public const string Threshold = "Threshold";
            // UnzoomAll = "Unzoom All"
            public const string UnzoomAll = "UnzoomAll";
            // UnzoomVisible = "Unzoom Visible"
            public const string UnzoomVisible = "UnzoomVisible";
            // XAuto = "Auto"
            public const string XAuto = "XAuto";
            // XAxisDescription = "{ 0 } axis, at cursor 1"
            public const string XAxisDescription = "XAxisDescription";
            // XAxisTitle = "X-Axis:"
            public const string XAxisTitle = "XAxisTitle";
            // XMax = "Maximum:"
            public const string XMax = "XMax";
            // XMin = "Minimum:"
            public const string XMin = "XMin";
            // YAuto = "Auto"
            public const string YAuto = "YAuto";
            // YAxisMenuItem_AutoScale = "Auto Scale"
            public const string YAxisMenuItem_AutoScale = "YAxisMenuItem_AutoScale";
            // YAxisMenuItem_AutoScaleAll = "Auto Scale All"
            public const string YAxisMenuItem_AutoScaleAll = "YAxisMenuItem_AutoScaleAll";
            // YAxisMenuItem_Common = "Common"
            public const string YAxisMenuItem_Common = "YAxisMenuItem_Common";
            // YAxisMenuItem_ManualScale = "Manually"
            public const string YAxisMenuItem_ManualScale = "YAxisMenuItem_ManualScale";
            // YAxisMenuItem_ResetZoom = "Cursor Zoom"
            public const string YAxisMenuItem_ResetZoom = "YAxisMenuItem_ResetZoom";
            // YMax = "Maximum \u0394:"
            public const string YMax = "YMax";
            // YMin = "Minimum:"
            public const string YMin = "YMin";
            // ZoomIn = "Zoom In"
            public const string ZoomIn = "ZoomIn";
            // ZoomOut = "Zoom Out"
            public const string ZoomOut = "ZoomOut";

            public static System.Globalization.CultureInfo Culture {
                get {
                    return _culture;
                }

                set {
                    _culture = value;
                }
            }

            public static string GetString(string key)
            {
                return resourceManager.GetString(key, _culture);
            }

            public static string GetString(string key, object[] args)
            {
                return string.Format(resourceManager.GetString(key, _culture), args);
            }

            public static System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("Obsaro.Plotting.LocalizedStrings.SR.srt", typeof(SR).Assembly);

            private static System.Globalization.CultureInfo _culture = null;
        }
    }
}
