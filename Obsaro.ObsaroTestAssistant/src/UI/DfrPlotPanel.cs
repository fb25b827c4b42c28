/*
 * Plots frequency-domain dielectric results on a log-log chart and lets the user choose one
 * baseline test from a popup menu. BuildPlot stores the model and creates a fresh plot model with
 * logarithmic axes. It then calls AddDataModelToPlot, which finds or adds an overlay keyed by the
 * trace name and picks nF or pF for capacitance. For each parameter it computes and scales the
 * values, turns them into integer samples, and adds a signal to one shared plot region. The
 * baseline menu is rebuilt from the data model on every button click; picking an item replaces the
 * selection and calls NotifyModelChanged. RefreshSelections rebinds earlier selections to a new
 * model by test type and row number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Solvonex.Classes;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.Plotting.Model;
using Obsaro.Plotting.UI.Legend;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.model.Tests;
using Solvonex.Types;
using BelreLio;
using Obsaro.Util;
using System.Text;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class DfrPlotPanel : FrequencyPlotBase, IOverlayChangeListener
    {
        /// <summary>
        /// Model from the last BuildPlot call. BuildBaselineMenu and the menu click handler read
        /// it, and BuildBaselineSelections uses it to tell whether any plot has been built yet.
        /// </summary>
        private DataModel m_oModel;
        private EDfrParameterModel[] m_eBaselineParamModels;
        private DfrInputModelCollection m_oInputModels;

        /// <summary>
        /// Toolstrip label whose text becomes the nameplate serial number, or the default baseline
        /// caption, once a baseline item is clicked.
        /// </summary>
        private Label m_lblBaseline;
        /// <summary>
        /// Created on first use by BuildBaselineMenu and reused; only its items are replaced on
        /// each opening.
        /// </summary>
        private PopupMenu m_oBaselineMenu;
        private Button m_btnBaseline;

        /// <summary>
        /// The menu handler keeps at most one entry here, and BuildPlot plots only index 0.
        /// BuildBaselineSelections can leave several entries if several tests match.
        /// </summary>
        public List<TraceItem> BaselineSelections
        {
            get;
            set;
        }

        //Excludes the fluid test from the baseline selections
        private readonly bool m_bExcludeFluidTests;
        /// <summary>
        /// BuildPlot resets this to nF. DetermineBestCapacitanceUnit may switch it to pF before the
        /// signals are filled, and GetCapacitanceMultiplier and GetCapacitanceUnit read it for
        /// scaling and labels.
        /// </summary>
        private EM4K_CapIndUnits m_eCapacitanceUnit;

        /// <summary>
        /// The flag is stored here and passed to CreateBaselineMenuItems each time the baseline
        /// menu is built.
        /// </summary>
        public DfrPlotPanel(bool bExcludeFluidTests)
        {
            // Starts empty, so the first BuildPlot has no baseline test and falls back to the
            // preference frequency range with empty data.
            BaselineSelections = new List<TraceItem>();
            m_bExcludeFluidTests = bExcludeFluidTests;
        }

        protected override void OnLoad(EventArgs e)
        {
            //If there is no plot dispatcher, we are being load only from the DFR Limits window
            if (Dispatcher == null)
                return;

            // This runs only when a dispatcher exists, so the toolstrip button and signal control
            // are never set up in the early-return case above.
            base.OnLoad(e);

            SetupBaselineToolstripButton();

            // TraceGroup and PlotModel are only touched after this call.
            InitializeSignalControl(DtaDispatcher.DtaMainForm, true);

            TraceGroup.SummaryCaptionEnabled = false;

            //Disabling the forcing of the Y axis to zero
            PlotModel.PlotPreferences.ForceYAxisZero = false;
        }

        /// <summary>
        /// Builds a new plot
        /// </summary>
        public virtual void BuildPlot(DataModel oModel, DfrInputModelCollection oInputModels, EDfrParameterModel[] eParameterModels)
        {
            // These are kept so later menu builds and selection refreshes work on the same model
            // the plot was built from.
            m_oModel = oModel;
            m_eBaselineParamModels = eParameterModels;
            m_oInputModels = oInputModels;

            var oCurrentSession = oModel == null ? null : oModel.CurrentDtaSession;
            // Only the first selection is plotted. With no selection the test is null, and
            // AddDataModelToPlot then plots an empty overlay over the preference frequency range.
            var oBaseTest = BaselineSelections.Count > 0 ? BaselineSelections[0].Test : null;
            var oPlotModel = CreateNewPlotModel();
            // The unit is reset on every build so a pF choice from a previous model does not carry
            // over; AddDataModelToPlot may switch it again.
            m_eCapacitanceUnit = EM4K_CapIndUnits.nF;

            // The trailing false marks this as the baseline, not an overlay, which keeps its
            // overlay from being closed and picks the baseline default caption.
            AddDataModelToPlot(oModel, oCurrentSession, oPlotModel, oInputModels, eParameterModels, oBaseTest, false);
        }

        /// <summary>
        /// Draws the plot last built (BuildPlot) anew.
        /// </summary>
        public virtual void ResyncPlot()
        {
            // Only the data, Y scaling and legend of the current plot model are rebuilt; no new
            // plot model is created here.
            SignalControl.RebuildPlot(ERebuildHints.Data, ERebuildHints.YScaling, ERebuildHints.Legend);
        }

        private PlotModel CreateNewPlotModel()
        {
            // The X axis is created here, and AddDataModelToPlot later fetches it as
            // XAxesInfos[0]; the return value of ConfigureXAxis is not needed.
            var oPlotModel = SignalControl.CreateNewPlotModel(this);

            ConfigureXAxis(oPlotModel);
            ConfigureYAxis(oPlotModel);

            SetFormLegendTitle(" " + SR.TestDFR_ResultPlotLegend);

            return oPlotModel;
        }

        /// <summary>
        /// Populate baseline/overlay selections with Tests from new Data Model
        /// </summary>
        public virtual void RefreshSelections(DataModel oNewModel, DtaSession oCurrentSession)
        {
            // Rebinding happens first so the button caption below reflects the surviving
            // selection, or the "none" text if nothing survived.
            BuildBaselineSelections(oNewModel, oCurrentSession);


            //if there are no selections found
            string sBaselineSelectedText = GetSelectedBaselineTextDefault();

            //Sets the baseline control label
            SetUIControlLabel(m_btnBaseline, sBaselineSelectedText);
        }

        /// <summary>
        /// Rebinds earlier selections to tests in a new model. The check below reads the model
        /// stored by the last BuildPlot, not oNewModel.
        /// </summary>
        private void BuildBaselineSelections(DataModel oNewModel, DtaSession oCurrentSession)
        {
            var cNewItems = new List<TraceItem>();

            // Selections are dropped when there is no previous model or nothing was chosen;
            // otherwise only tests with results whose type and display row match an earlier
            // selection survive, rebound to the new model and session.
            if (m_oModel == null || BaselineSelections.Count == 0)
            {
                BaselineSelections = cNewItems;
                return;
            }

            // The combined list is ordered overall, then bushing, then misc, the same order
            // CreateBaselineMenuItems uses.
            var cTests = oNewModel.GetDfrTestListOverallBase(oCurrentSession);
            cTests.AddRange(oNewModel.GetDfrTestListBushingBase(oCurrentSession));
            cTests.AddRange(oNewModel.GetDfrTestListMiscBase(oCurrentSession));

            for (int n = 0; n < cTests.Count; n++)
            {
                var oTest = cTests[n];
                // Tests without results are never reselected, even if an earlier selection matched
                // their type and row.
                if (oTest.DfrTestResults.Count > 0)
                {
                    //If this row is a new row we should clear the selection at this position
                    foreach (var oItem in BaselineSelections)
                    {

                        // Matching is by test type and display row number rather than by object, because the new
                        // model holds different test instances.
                        if (oItem.Test.GetType() == oTest.GetType() && oItem.Test.DisplayRowNum.Equals(oTest.DisplayRowNum))
                        {
                            var oNewItem = new TraceItem(oNewModel, oCurrentSession, oTest);
                            cNewItems.Add(oNewItem);
                            break;
                        }
                    }
                }

            }

            // The list is replaced rather than edited in place, so an old entry survives only as a
            // new TraceItem bound to oNewModel and oCurrentSession.
            BaselineSelections = cNewItems;
        }

        private string GetSelectedBaselineTextDefault()
        {
            // The "none" caption is shown when nothing is selected; otherwise the caption
            // describes the first selection only.
            if (BaselineSelections.Count == 0)
                return SR.TestDFR_None;

            return CreateTestLabelMenuText(BaselineSelections[0].Test);
        }

        /// <summary>
        /// Adds the baseline caption label and a drop-down button, built from an embedded image
        /// resource, to the toolstrip. Clicking the button builds and opens the baseline menu.
        /// </summary>
        private void SetupBaselineToolstripButton()
        {
            const string sldn = "Obsaro.ObsaroTestAssistant.image.SmDnArrow.bmp";

            m_lblBaseline = CreateToolStripLabel(SR.TestDFR_BaselineTrace, "", false);
            m_btnBaseline = CreateToolStripButton(sldn, SR.TestDFR_None, SR.TestDFR_SelectBaselineTip, false);
            m_btnBaseline.Click += new System.EventHandler(baseline_btnClick);

        }

        /// <summary>
        /// Builds the menu and button caption from the test kind, the row label, the display row
        /// number and an optional suffix in parentheses. For example, an overall test in row 2 with
        /// insulation CH gives "&lt;overall&gt; - &lt;row&gt; 2 (CH)".
        /// </summary>
        public static string CreateTestLabelMenuText(DfrTestBase oDfrTest)
        {
            if (oDfrTest == null)
            {
                return string.Empty;
            }

            // For bushing tests the suffix holds the Bushing property and is included only when
            // Insulation is non-empty; for other tests it holds Insulation.
            var sInsulationType = oDfrTest is DfrTestBushing
                    ? (string.IsNullOrEmpty(((DfrTestBushing)oDfrTest).Insulation) ? string.Empty : string.Format(" ({0})", ((DfrTestBushing)oDfrTest).Bushing))
                    : (string.IsNullOrEmpty(oDfrTest.Insulation) ? string.Empty : string.Format(" ({0})", oDfrTest.Insulation));

            //Gets us what type of test this is and the number
            var sTestType = "";
            // A test of none of the three kinds gets an empty type text but still gets the row
            // part.
            if (oDfrTest is DfrTestOverall)
                sTestType = SR.TestDFR_Overall;
            else if (oDfrTest is DfrTestBushing)
                sTestType = SR.TestDFR_Bushing;
            else if (oDfrTest is DfrTestMisc)
                sTestType = SR.TestDFR_Misc;

            return string.Format("{0} - {1} {2}{3}", sTestType, SR.TestDFR_RowLabel,
                          oDfrTest.DisplayRowNum, sInsulationType);
        }

        /// <summary>
        /// Returns one menu item per listed test. Each item's Tag carries a TraceItem, and its
        /// check mark is set when that exact test instance is in cSelectedItems.
        /// </summary>
        public static BarItems CreateBaselineMenuItems(EventHandler oHandler, DataModel oModel, DtaSession oSession,
            List<TraceItem> cSelectedItems, bool bExcludeFluidTests)
        {
            BarItems cBarItems = new BarItems();
            List<DfrTestBase> cDfrTests = oModel.GetDfrTestListOverallBase(oSession);//triple list here 

            cDfrTests.AddRange(oModel.GetDfrTestListBushingBase(oSession));
            cDfrTests.AddRange(oModel.GetDfrTestListMiscBase(oSession));

            //If a fluid test is required and we are excluding the fluid test we need to move the initial point 
            //to the next test in the list
            int nFirstTest = 0;

            // When the apparatus needs a fluid test and the caller excludes fluid tests, the first
            // entry of the combined list is skipped. For example, with [O1, O2, B1] the menu
            // starts at O2.
            if ((DfrHelper.DoesApparatusNeedFluidTest(oModel) && bExcludeFluidTests))
                nFirstTest += 1;

            int nCurTraceTag = nFirstTest + 1;//start at the first test in the list
            for (int n = nFirstTest; n < cDfrTests.Count; n++)
            {
                // Tests with M7_MMG set are left out of the menu entirely.
                if (cDfrTests[n].M7_MMG == true)
                    continue;

                string sBarItemLabel = CreateTestLabelMenuText(cDfrTests[n]);
                TraceItem oTraceItem = new TraceItem(oModel, oSession, cDfrTests[n]);
                // The results flag goes to MenuHelper.CreateItem along with the label, handler and
                // TraceItem tag.
                var bHasResults = cDfrTests[n].DfrTestResults.Count > 0;

                var oItem = MenuHelper.CreateItem(sBarItemLabel, oHandler, oTraceItem, bHasResults);

                bool bFound = false;
                foreach (var item in cSelectedItems)
                {
                    //Fix for a crash, null reference exception when selecting new baseline: 
                    //not sure how this Test can become null, but let's avoid the crash for now.
                    if (item.Test != null && cDfrTests[n] == item.Test)
                    {
                        bFound = true;
                        break;
                    }
                }

                // Here the match is by reference, unlike BuildBaselineSelections, which matches by
                // type and row. The check marks rely on BaselineSelections already holding
                // instances from this same model.
                oItem.Checked = bFound;
                cBarItems.Add(oItem);

                ++nCurTraceTag;
            }

            return cBarItems;
        }

        private void baseline_btnClick(object sender, EventArgs e)
        {
            // The menu is rebuilt on every click, so its items and check marks always come from
            // the current model and selection.
            BuildBaselineMenu();
            // Opens the menu just under the button, 10 pixels in from its left edge.
            m_oBaselineMenu.Show(m_btnBaseline, new Point(10, m_btnBaseline.Height));

        }

        /// <summary>
        /// This needs m_oModel set by an earlier BuildPlot, because its current session is read for
        /// the item list.
        /// </summary>
        private void BuildBaselineMenu()
        {
            if (m_oBaselineMenu == null)
            {
                m_oBaselineMenu = new PopupMenu();

                m_oBaselineMenu.ParentBarItem = MenuHelper.CreateParentItem(string.Empty);
            }

            BarItems cBarItems = CreateBaselineMenuItems(baselineMenuItem_Clicked, m_oModel, m_oModel.CurrentDtaSession, BaselineSelections, m_bExcludeFluidTests);

            ParentBarItem cParentMenuParentItem = m_oBaselineMenu.ParentBarItem;

            // The old items are cleared before the fresh ones are added, so entries never pile up
            // across openings.
            cParentMenuParentItem.Items.Clear();
            cParentMenuParentItem.Items.AddRange(cBarItems);
        }
       
        /// <summary>
        /// when one of the baseline menu items is clicked, build the plot again.
        /// </summary>
        private void baselineMenuItem_Clicked(object oSender, EventArgs e)
        {
            var oOldBaselineTest = BaselineSelections.Count > 0 ? BaselineSelections[0].Test : null;

            BarItem cItemClicked = (BarItem)oSender;
            cItemClicked.Checked = !cItemClicked.Checked;

            // The list is cleared whichever way the toggle went, which keeps at most one baseline.
            BaselineSelections.Clear();//clear out the selections
            
            if (cItemClicked.Checked == true)
            {
                // The Tag is the TraceItem set by CreateBaselineMenuItems, so the model, session
                // and test travel with the item.
                BaselineSelections.Add((TraceItem)cItemClicked.Tag);
                SetUIControlLabel(m_btnBaseline, cItemClicked.Text);
            }
            else
            {
                SetUIControlLabel(m_btnBaseline, SR.TestDFR_None);
            }

            Nameplate oNameplate = m_oModel.Nameplate;

            // An empty serial number falls back to the default baseline caption.
            string sLabel = string.IsNullOrEmpty(oNameplate.SerialNumber) ? SR.TestDFR_BaselineTrace : 
                string.Format("{0}", oNameplate.SerialNumber);

            SetUIControlLabel(m_lblBaseline, sLabel);

            NotifyModelChanged(true);
        }


        /// <summary>
        /// Adds one test's signals to oPlotModel under an overlay named by CreateTraceName. Calling
        /// it twice with the same model, session and test reuses that overlay, because lookup is by
        /// that name.
        /// </summary>
        public void AddDataModelToPlot(DataModel oDataModel, DtaSession CurrentSession, PlotModel oPlotModel, 
            DfrInputModelCollection oInputModels, EDfrParameterModel[] aParameterModels, DfrTestBase oDfrTest, bool bIsOverlay)
        {
            var oXAxis = oPlotModel.XAxesInfos[0];

            //calculate the xaxis min and max
            ScaleXAxisMinMax(oXAxis, oDfrTest);

            string sDefaultSerialNumber = !bIsOverlay ? SR.TestDFR_BaselineTrace : SR.TestDFR_OverlayTrace;

            var sTraceName = CreateTraceName(oDataModel, CurrentSession, oDfrTest, sDefaultSerialNumber);
            OverlayInfo oOverlayInfo = null;
            var oOverlayList = oPlotModel.Overlays;

            if (oOverlayList != null)
            {
                foreach (var item in oOverlayList)
                {
                    if (item.ID.Equals(sTraceName))
                    {
                        oOverlayInfo = item;
                        break;
                    }
                }
            }

            if (oOverlayInfo == null)
            {
                // A new overlay is created only when none has this name. Only overlays can be
                // closed by the user; the baseline cannot.
                oOverlayInfo = new OverlayInfo(oDataModel);
                oOverlayInfo.ID = sTraceName;
                oOverlayInfo.TerseID = sTraceName;
                oOverlayInfo.XAxisInfo = oXAxis;
                oOverlayInfo.IsCloseEnabled = bIsOverlay;

                oPlotModel.AddOverlay(oOverlayInfo);
            }

            // This must run before FillChannels, because the capacitance scaling and both labels
            // read the unit it may set.
            DetermineBestCapacitanceUnit(oDataModel, oDfrTest, aParameterModels);

            //add the signals to the overlay
            foreach (var eParamModels in aParameterModels)
            {
                // A failure for one parameter is written to the console and skips only that
                // parameter; the others are still plotted.
                try
                {
                    FillChannels(oDataModel, CurrentSession, oInputModels,eParamModels, oDfrTest, oPlotModel, oOverlayInfo, bIsOverlay);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Unable to calculate parameter {0} - {1}", eParamModels.ToString(), e.Message);
                }
            }

            // Done after all signals exist, so the number format choice sees the final Y range.
            RescaleYAxis(oPlotModel);

            //Remove unused regions and signals
            oPlotModel.RemoveUnusedRegions();
        }

        private XAxisInfo ConfigureXAxis(PlotModel oPlotModel)
        {
            var oXAxis = oPlotModel.AddNewXAxis(SR.TestDFR_FrequencyAndUnitLabel, 0, 0, 0);

            // The axis is created disabled, and the fixed minimum, maximum and major tick settings
            // apply to its automatic scale.
            oXAxis.XAxis.Enabled = false;

            oXAxis.XAxis.ScaleDisplay.GeneratorAuto.FixedMinMaxMajors = true;
            oXAxis.IsTimeSamples = false;
            oXAxis.AxisScaleType = ScaleType.Logarithmic;
            oXAxis.Units = SR.TestDFR_FrequencyUnitLabel;
            oXAxis.UnitsSymbol = SR.TestDFR_FrequencyUnitLabel;
            oXAxis.CursorReadoutsLabel = SR.TestDFR_FrequencyLabel;
            // These inverted start values let the first Math.Min and Math.Max in ScaleXAxisMinMax
            // take the first result frequency as both limits.
            oXAxis.MinX = double.MaxValue;
            oXAxis.MaxX = double.MinValue;

            //Set Default Formating
            oPlotModel.PlotControl.XAxes[0].ScaleDisplay.TextFormatting.Style = TextFormatDoubleStyle.Auto;
            // X tick labels use automatic style with 3 significant digits. For example, 1234 Hz is
            // shown to three figures.
            oPlotModel.PlotControl.XAxes[0].ScaleDisplay.TextFormatting.PrecisionStyle = PrecisionStyle.SigDigits;
            oPlotModel.PlotControl.XAxes[0].ScaleDisplay.TextFormatting.Precision = 3;

            return oXAxis;
        }

        /// <summary>
        /// Sets up the shared region with a logarithmic Y axis, a 1E-9 floor, engineering-style
        /// labels with 0 digits and automatic Y scaling. RescaleYAxis may later switch the label
        /// format to Auto.
        /// </summary>
        private void ConfigureYAxis(PlotModel oPlotModel)
        {
            //Create a logarithmic Y-Axis
            PlotRegionBase oPRy = GetPlotRegionInstance(oPlotModel);

            oPRy.AxisScaleType = ScaleType.Logarithmic;
            oPRy.YAxis.Min = 1E-9;

            //Set Default Formating
            oPRy.YAxis.ScaleDisplay.TextFormatting.Style = TextFormatDoubleStyle.Engineering;
            oPRy.YAxis.ScaleDisplay.TextFormatting.PrecisionStyle = PrecisionStyle.SigDigits;
            // With a precision of 0, engineering labels show only the leading digit with its
            // exponent or prefix.
            oPRy.YAxis.ScaleDisplay.TextFormatting.Precision = 0;

            //this makes less tick marks on the y-axis, so we don't pack the numbers together.
            oPRy.YAxis.ScaleDisplay.GeneratorAuto.MinorCount = 1;

            //Allow the Y-Axis to calculate its scale settings
            oPRy.ForceAutoYScale = oPRy.AutoScaleVisibleSignals = true;

            // set the tick marker length to a very small value, so that it doesn't take up screen space.
            // the scaling routine doesn't allow for the width of the tick markers, and can squeeze the values
            oPRy.YAxis.ScaleDisplay.TickMinor.Length = 3;

            //No animated cursor tracking on the Y Axis
            oPRy.YAxis.Tracking.Enabled = false;

            //Set the default formatting string on both axes
            ((PlotRegionAnalogXY)oPRy).FormatString = Dta.SessionPreferences.CursorNumberFormat;
            
        }

        /// <summary>
        /// Switches to Auto format with 1 significant digit only when the whole range lies within
        /// 1E-5 to 100000. For example, Min 0.001 and Max 50 switch, while Min 1E-7 keeps the
        /// engineering format from ConfigureYAxis.
        /// </summary>
        private void RescaleYAxis(PlotModel oPlotModel)
        {
            var oRegion = GetPlotRegionInstance(oPlotModel);

            //Use the automatic number format only while the values stay within a moderate range
            if (!(oRegion.YAxis.Min < 1E-5 || oRegion.YAxis.Max > 100000))
            {
                oRegion.YAxis.ScaleDisplay.TextFormatting.Style = TextFormatDoubleStyle.Auto;
                oRegion.YAxis.ScaleDisplay.TextFormatting.PrecisionStyle = PrecisionStyle.SigDigits;
                oRegion.YAxis.ScaleDisplay.TextFormatting.Precision = 1;
            }
        }

        /// <summary>
        /// Without a test, or when all its results are initialization results, the preference start
        /// and stop frequencies are used as the range.
        /// </summary>
        private void ScaleXAxisMinMax(XAxisInfo oAxisInfo, DfrTestBase oTest)
        {
            if (oTest == null || oTest.NonInitializationTestResultsCount() == 0)
            {
                oAxisInfo.MinX = SessionDtaPreferences.Current.DfrStartFrequency;
                oAxisInfo.MaxX = SessionDtaPreferences.Current.DfrStopFrequency;
                return;
            }

            foreach (DfrResultsBase oResult in oTest.DfrTestResults)
            {
                // Initialization results and results with a zero or unset voltage do not widen the
                // frequency range.
                if (oResult.InitializingInstrument || oResult.Voltage == 0 || oResult.Voltage == double.MinValue)
                {
                    continue;
                }

                oAxisInfo.MinX = Math.Min(oAxisInfo.MinX,  oResult.Frequency);
                oAxisInfo.MaxX = Math.Max(oAxisInfo.MaxX,  oResult.Frequency);
            }
        }

        /// <summary>
        /// Attaches the integer samples and their scale to the signal, and sets plot limits to
        /// powers of ten around the smallest positive and the largest scaled values.
        /// </summary>
        private void AddResultsToSignalInfo(SignalInfo oSigInfo, int[] cResults, double dScaleFactor, 
            EDfrParameterModel eType)
        {
            oSigInfo.RawData = cResults;
            oSigInfo.RawScale = dScaleFactor;

            int curMin = 0;
            int curMax = int.MaxValue;
            int iExponent;

            //find the max without overflow
            if (cResults.Length > 0)
            {
                // Only positive samples count toward the minimum, because zero and negative values
                // have no logarithm.
                curMin = int.MaxValue;
                curMax = int.MinValue;

                foreach (int n in oSigInfo.RawData)
                {
                    curMax = Math.Max(curMax, n);

                    if (n > 0)
                        curMin = Math.Min(curMin, n);
                }
            }

            //Round the data value points to a power of 10 of one order of magnitude smaller than the actual value
            iExponent = (int)Math.Round(Math.Log10(curMin * dScaleFactor) - 0.5);
            // For example, a scaled minimum of 0.035 gives Log10 = -1.456, minus 0.5 is -1.956,
            // which rounds to -2, so PlotDataMin = 0.01.
            oSigInfo.PlotDataMin = Math.Pow(10, iExponent);

            //Round the data value points to a power of 10 of one order of magnitude larger than the actual value
            iExponent = (int)Math.Round(Math.Log10(curMax * dScaleFactor) + 0.5);
            // For example, a scaled maximum of 2.2 gives Log10 = 0.342, plus 0.5 is 0.842, which
            // rounds to 1, so PlotDataMax = 10.
            oSigInfo.PlotDataMax = Math.Pow(10, iExponent);
            
            var customColorSource = new ColorizableChannel();
            // Each parameter has a fixed color from DFRPlotParameterColor, which is used only when
            // the preferences enable custom channel colors.
            customColorSource.UseCustomColor = PlotModel.PlotPreferences.UseCustomChannelColors;
            customColorSource.CustomColor = DFRPlotParameterColor.GetColor(eType);

            oSigInfo.ColorizableSource = customColorSource;
        }

        /// <summary>
        /// Computes one parameter's values for the test, orders them by ascending frequency, scales
        /// them into display units and adds them as a signal on the shared region.
        /// </summary>
        private void FillChannels(DataModel oDataModel, DtaSession CurrentSession, DfrInputModelCollection oInputModels, EDfrParameterModel eType,
            DfrTestBase oDfrTest, PlotModel oPlotModel, OverlayInfo oOverlayInfo, bool bIsOverlay)
        {
            PF_Measurements[] oRawData = null;
            double[] cFrequencyData = new double[] { };
            double[] dCalcData = new double[] { };

            // With no test or no results, both arrays stay empty, and the signal is still created
            // with no samples.
            if (oDfrTest != null && oDfrTest.DfrTestResults.Count > 0)
            {
                oRawData = DfrHelper.CreatePFMeasurementsFromResults(oDfrTest.DfrTestResults, false);
                cFrequencyData = DfrHelper.GetFrequencyFromMeasuredResults(oRawData);
                dCalcData = DfrHelper.CalculateDFRVariable(oDataModel, eType, oDfrTest, oRawData, oInputModels);

                // A descending sweep is reversed so X rises, matching IsDescendingX = false in
                // CreateSignalInfo. The check needs at least three points, so two-point data is
                // never reversed.
                if (oRawData.Length > 2 && oRawData[0].Frequency() > oRawData[1].Frequency())
                {
                    cFrequencyData = ReverseArray(cFrequencyData);
                    dCalcData = ReverseArray(dCalcData);
                }
            }

            //turn off calculated, use modeled instead
            var eparam = eType;
            if (eType == EDfrParameterModel.Modeled)
            {
                // Modeled data is scaled as the unit type in DfrHelper.ModeledResultsUnit, while
                // the label still reports it as modeled.
                eparam = DfrHelper.ModeledResultsUnit;
            }


            //Better representation of capacitance in "F"
            var dScaleFactor = DfrHelper.GetParamModelScaleFactor(eparam);

            switch (eparam)
            {
                case EDfrParameterModel.SeriesCapacitance:
                case EDfrParameterModel.ParallelCapacitance:
                case EDfrParameterModel.RealCapacitance:
                case EDfrParameterModel.ImaginaryCapacitance:
                case EDfrParameterModel.Capacitance:
                    // The unit chosen by DetermineBestCapacitanceUnit must already be set before
                    // this runs, since the axis label and channel label read the same field.
                    // Example: 2.2E-9 F with the nF factor 1E-9 on top of the model factor gives
                    // the value in the chosen unit.
                    dScaleFactor *= GetCapacitanceMultiplier();
                    break;
            }

            //Apply scale factor to data points
            for (int n = 0; n < dCalcData.Length; n++)
            {
                // Negative values become 0 here and NaN results become 0 below, so every such
                // point ends up as zero, which the EmptyZeroAndNegative flag set in
                // CreateSignalInfo covers.
                double dData = (dCalcData[n] < 0) ? 0 : dCalcData[n];   //if the value is negative, there is no log representation for it.
                // For example, a model factor of 1 with the nF multiplier gives 2.2E-9 / 1E-9 =
                // 2.2.
                dCalcData[n] = dData / dScaleFactor;

                if (double.IsNaN(dCalcData[n]))
                {
                    dCalcData[n] = 0;
                }
            }

            // Every parameter lands in the same named region, so all traces share one Y axis.
            var oPlotRegion = GetPlotRegionInstance(oPlotModel);//get/create Plot Regions
            var description = CreateChannelLabel(eType, oDataModel, CurrentSession, oDfrTest, bIsOverlay);
            var sAxisText = CreateYAxisLabel(eType);

            CreateSignalInfo(oPlotRegion, oOverlayInfo, description, sAxisText, cFrequencyData, dCalcData, eType);

        }

        /// <summary>
        /// Method returns the scale for the capacitance value
        /// </summary>
        private double GetCapacitanceMultiplier()
        {
            // Any unit other than pF scales by the nano factor.
            if(m_eCapacitanceUnit == EM4K_CapIndUnits.pF)
            {
                return 1E-12;
            }

            return 1E-9;
        }


        /// <summary>
        /// Determine the best unit for the capacitance values that are going to be shown
        /// </summary>
        private void DetermineBestCapacitanceUnit(DataModel oModel, DfrTestBase oDfrTest, EDfrParameterModel[] aParameterModels)
        {
            bool bIsCapacitance = false;
            double dMin = double.MaxValue;
            double dMax = double.MinValue;

            foreach (EDfrParameterModel eParam in aParameterModels)
            {
                if (EDfrParameterModel.SeriesCapacitance != eParam &&
                    EDfrParameterModel.ParallelCapacitance != eParam &&
                    EDfrParameterModel.RealCapacitance != eParam &&
                    EDfrParameterModel.ImaginaryCapacitance != eParam &&
                    EDfrParameterModel.Capacitance != eParam)
                {
                    continue;
                }

                // A test with no non-initialization results leaves bIsCapacitance false, so the
                // unit is not touched.
                if (oDfrTest != null && oDfrTest.NonInitializationTestResultsCount() > 0)
                {
                    bIsCapacitance = true;

                    PF_Measurements[] oRawData = DfrHelper.CreatePFMeasurementsFromResults(
                        oDfrTest.DfrTestResults, false);

                    // The input models are passed as null here, while FillChannels passes the real
                    // ones, so values here come from the measurements alone.
                    double[] dCalcData = DfrHelper.CalculateDFRVariable(oModel, eParam, oDfrTest, oRawData, null);

                    foreach (double dValue in dCalcData)
                    {
                        if(double.IsNaN(dValue))
                        {
                            continue;
                        }

                        dMin = Math.Min(dMin, dValue);
                        dMax = Math.Max(dMax, dValue);
                    }
                }
            }

            // For example, a maximum of 4.7E-9 selects pF, while 2E-6 keeps nF. The unit is only
            // ever switched to pF here, never back.
            if (bIsCapacitance && dMax < 1E-6)
            {
                m_eCapacitanceUnit = EM4K_CapIndUnits.pF;
            }
        }

        /// <summary>
        /// Method returns the unit for capacitance
        /// </summary>
        private string GetCapacitanceUnit()
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EM4K_CapIndUnits), m_eCapacitanceUnit);
        }

        /// <summary>
        /// Returns a new array in reverse order, for example [1, 10, 100] becomes [100, 10, 1].
        /// Null gives null.
        /// </summary>
        private double[] ReverseArray(double[] adValues)
        {
            if (adValues == null)
            {
                return null;
            }

            double[] adRev = new double[adValues.Length];

            for (int nIndex = 0; nIndex < adValues.Length; ++nIndex)
            {
                adRev[adValues.Length - nIndex - 1] = adValues[nIndex];
            }

            return adRev;
        }

        /// <summary>
        /// Builds the legend text. Modeled traces show a bracketed "modeled" tag, and all others
        /// show the trace name.
        /// </summary>
        private string CreateChannelLabel(EDfrParameterModel eType, DataModel oModel, DtaSession oSession, DfrTestBase oDfrTest, bool bIsOverlay)
        {
            bool bIsModeled = false;

           
            if (eType == EDfrParameterModel.Modeled)
            {
                bIsModeled = true;
                // The modeled tag is chosen before the parameter is replaced by the modeled unit
                // type, so the unit text below follows the replaced type.
                eType = DfrHelper.ModeledResultsUnit;
            }
            
            string sDescription = string.Empty;
            if (bIsModeled)
            {
                sDescription = string.Format("[{0}]", 
                    DtaLib.Localizer.EnumString(typeof(EDfrParameterModel), EDfrParameterModel.Modeled));
            }
            else
            {
                string sDefaultSerialNumber = !bIsOverlay ? SR.TestDFR_BaselineTrace : SR.TestDFR_OverlayTrace;
                sDescription = CreateTraceName(oModel, oSession, oDfrTest, sDefaultSerialNumber);
            }

            string sAxisText = string.Empty;
            switch (eType)
            {
                case EDfrParameterModel.SeriesCapacitance:
                case EDfrParameterModel.ParallelCapacitance:
                case EDfrParameterModel.RealCapacitance:
                case EDfrParameterModel.ImaginaryCapacitance:
                case EDfrParameterModel.Capacitance:

                    // Capacitance labels read the current capacitance unit, so they depend on
                    // DetermineBestCapacitanceUnit having run for this test.
                    sAxisText = string.Format("{0} ({1}) {2}",
                        DtaLib.Localizer.EnumString(typeof(EDfrParameterModel), eType), GetCapacitanceUnit(), sDescription);
                    break;

                case EDfrParameterModel.PowerFactor:
                case EDfrParameterModel.TanDelta:
                    sAxisText = string.Format("{0} (%) {1}",
                        DtaLib.Localizer.EnumString(typeof(EDfrParameterModel), eType), sDescription);
                    break;

                default:
                    sAxisText = string.Format("{0} {1}",
                        DtaLib.Localizer.EnumString(typeof(EDfrParameterModel), eType), sDescription);
                    break;
            }
            return sAxisText;
        }

        /// <summary>
        /// Builds "[serial] test - local session date", using sDefault when the nameplate has no
        /// serial number. The result also serves as the overlay ID, so SetMarker and the overlay
        /// lookup depend on it staying stable.
        /// </summary>
        private string CreateTraceName(DataModel oModel, DtaSession oSession, DfrTestBase oDfrTest = null,
            string sDefault = null)
        {
            string sSerialNumber = oModel.Nameplate.SerialNumber;
            if (string.IsNullOrEmpty(sSerialNumber))
                sSerialNumber = sDefault;

            string sTestType = "";
            if (oDfrTest is DfrTestOverall)
                sTestType = SR.TestDFR_Overall;
            else if (oDfrTest is DfrTestBushing)
                sTestType = SR.TestDFR_Bushing;
            else if (oDfrTest is DfrTestMisc)
                sTestType = SR.TestDFR_Misc;

            // The test part is left out when there is no test or its display row number is -1.
            string sTestLabel = oDfrTest != null && oDfrTest.DisplayRowNum != -1
                ? string.Format(" {0} {1} {2}", sTestType, SR.TestDFR_RowLabel, oDfrTest.DisplayRowNum) : string.Empty;

            // The session is dereferenced here, so it must not be null; its UTC creation time is
            // shown in local time.
            return string.Format("[{0}] {1} - {2}", sSerialNumber, sTestLabel, oSession.SessionCreatedDate_UTC.ToLocalTime().ToString());
        }

        /// <summary>
        /// Returns the localized unit text of the parameter with line breaks turned into spaces,
        /// plus a bracketed capacitance unit such as " [pF]" for capacitance types.
        /// </summary>
        private string CreateYAxisLabel(EDfrParameterModel eParamModel)
        {
            StringBuilder builder = new StringBuilder();
            string sCapacitanceUnit = String.Empty;

            switch (eParamModel)
            {
                case EDfrParameterModel.SeriesCapacitance:
                case EDfrParameterModel.ParallelCapacitance:
                case EDfrParameterModel.RealCapacitance:
                case EDfrParameterModel.ImaginaryCapacitance:
                case EDfrParameterModel.Capacitance:
                    sCapacitanceUnit = string.Format(" [{0}]", GetCapacitanceUnit());
                    break;

                default:
                    break;
            }

            return DtaLib.Localizer.EnumString(typeof(EDfrParameterModel), eParamModel, "Unit").Replace('\n',' ') + sCapacitanceUnit;
        }

        /// <summary>
        /// Picks a factor that maps the largest absolute value onto int.MaxValue. For example, a
        /// maximum of 2.2 gives about 1.0245E-9.
        /// </summary>
        private double CalculateDoubleToIntScaleFactor(double[] dValues)
        {
            double dScaleFactor = 1.0;

            if (dValues.Length > 0)
            {
                const uint unMaxInt = int.MaxValue;
                double dAbsMax = double.MinValue;

                foreach (double dValue in dValues)
                {
                    dAbsMax = Math.Max(dAbsMax, Math.Abs(dValue));
                }

                dScaleFactor = dAbsMax / unMaxInt;
            }

            return dScaleFactor;
        }

        /// <summary>
        /// Always asks for the same analog region name, so every call returns that one region. A
        /// zoom of 1 fits the data with no margin.
        /// </summary>
        private PlotRegionBase GetPlotRegionInstance(PlotModel oPlotModel)
        {
            double dZoomIndex = 1;      //1.2 means that we will show 20% more space;  1 means we will fit exactly.

            string sName = "DfrPlotRegion";
            return oPlotModel.GetPlotRegion(ERegion.Analog, sName, dZoomIndex, 0);
        }

        private void CreateSignalInfo(PlotRegionBase oPR, OverlayInfo oOverlayInfo, string sLegendLabel,
            string sYAxisLabel, double[] dXValues, double[] dYValues, EDfrParameterModel eType)
        {
            // XMin and XMax below fix the X limits to 0.0001 through 1000. SampleXValues is null
            // when there is no data.
            SignalInfoXY oSigInfo = new SignalInfoXY(oPR, "dfr", sLegendLabel);

            oSigInfo.AxisText = sYAxisLabel;
            oSigInfo.OverlayInfo = oOverlayInfo;
            oSigInfo.IsConsecutiveX = true;
            oSigInfo.IsDescendingX = false;
            oSigInfo.YZeroEmptyFlag = Y0EmptyFlag.EmptyZeroAndNegative;
            oSigInfo.SampleXValues = (dXValues.Length > 0) ? dXValues : null;
            oSigInfo.XMax = 1000;
            oSigInfo.XMin = 0.0001;

            double dScaleFactor = CalculateDoubleToIntScaleFactor(dYValues);
            var iYValues = ConvertDoubleToScaledIntegerArray(dYValues, dScaleFactor);
            AddResultsToSignalInfo(oSigInfo, iYValues, dScaleFactor, eType);

            // SetMarker runs after AddSignal and styles the signal only if a PlotChannelTraceXY is
            // attached by then.
            oPR.AddSignal(oSigInfo, true);

            SetMarker(oSigInfo);
        }

        /// <summary>
        /// Truncates each absolute value divided by the factor. For example, 1.1 with a factor of
        /// 1.0245E-9 gives 1073741823, and an empty input gives an empty array.
        /// </summary>
        private int[] ConvertDoubleToScaledIntegerArray(double[] dYValues, double dScaleFactor)
        {
            var aiValues = new int[0];
            // convert the values in to integers with a scale factor
            if (dYValues.Length > 0)
            {
                aiValues = new int[dYValues.Length];
                for (int i = 0; i < dYValues.Length; i++)
                {
                    aiValues[i] = (int)(Math.Abs(dYValues[i]) / dScaleFactor);
                }
            }

            return aiValues;
        }


        public void OverlayAdded(OverlayInfo oOverlayInfo)
        {
        }

        public void OverlayRemoved(OverlayInfo oOverlayInfo)
        {
        }

        private void SetMarker(SignalInfo oSigInfo)
        {
            PlotMarkerStyle[] markerTypes = new PlotMarkerStyle[] { PlotMarkerStyle.MarkerSquare,
                                                                    PlotMarkerStyle.MarkerCircle,
                                                                    PlotMarkerStyle.MarkerTriangle,
                                                                    PlotMarkerStyle.MarkerSquareHollow,
                                                                    PlotMarkerStyle.MakerPlus,
                                                                    PlotMarkerStyle.MakerCross,
                                                                    PlotMarkerStyle.MakerStar,
                                                                    PlotMarkerStyle.MarkerSmallSquare,
                                                                    PlotMarkerStyle.MarkerSmallSquareHollow,
                                                                    PlotMarkerStyle.MarkerSmallCircle,
                                                                    PlotMarkerStyle.MarkerSmallCircleHollow,
                                                                    PlotMarkerStyle.MarkerSmallTriangle,
                                                                    PlotMarkerStyle.MarkerSmallTriangleHollow,
                                                                    PlotMarkerStyle.MarkerSmallEmpty,
                                                                    PlotMarkerStyle.MarkerSmallLines};


            // Markers are styled only for XY trace channels: small, unfilled and not editable by
            // the user.
            if (oSigInfo.PlotChannel != null && oSigInfo.PlotChannel.GetType() == typeof(PlotChannelTraceXY))
            {
                PlotChannelTraceXY plotChannel = (PlotChannelTraceXY)oSigInfo.PlotChannel;
                plotChannel.Markers.Fill.Brush.Visible = false;
                plotChannel.Markers.Size = 3;
                plotChannel.Markers.Visible = true;
                plotChannel.UserCanEdit = false;

                PlotMarkerStyle setStyle = PlotMarkerStyle.MarkerSquare;
                // The style follows the overlay's index in the plot model, so all signals of one
                // overlay share a marker and different overlays differ. With 15 styles, index 16
                // wraps to 1 and gets a circle.
                if (oSigInfo.PlotModel.Overlays.Count > 0)
                {
                    for (int i = 0; i < oSigInfo.PlotModel.Overlays.Count; i++)
                    {
                        if (oSigInfo.PlotModel.Overlays[i].ID == oSigInfo.OverlayInfo.ID)
                        {
                            //get in a range of the number of elements
                            int index = i % markerTypes.Length;
                            setStyle = markerTypes[index];
                            break;
                        }
                    }
                }

                plotChannel.Markers.Style = setStyle;
            }
        }

        /// <summary>
        /// A test selected for plotting, with the data model and session it belongs to
        /// </summary>
        public class TraceItem
        {
            /// <summary>
            /// Holds a test together with the model and session it came from, so a plot or menu
            /// item can be built for it without looking them up again.
            /// </summary>
            public TraceItem(DataModel oDataModel, DtaSession oSession, DfrTestBase oTest)
            {
                DataModel = oDataModel;
                Session = oSession;
                Test = oTest;
            }

            /// <summary>
            /// Creates a new item with the same model, session and test as oTag.
            /// </summary>
            public TraceItem(TraceItem oTag)
            {
                DataModel = oTag.DataModel;
                Session = oTag.Session;
                Test = oTag.Test;
            }

            public DataModel DataModel
            {
                get;
                set;
            }

            public DtaSession Session
            {
                get;
                set;
            }

            public DfrTestBase Test
            {
                get;
                set;
            }
        }
    }
}
