/*
 * Drives the DFR analysis view: a plot of the baseline test beside a grid of model inputs grouped
 * into geometry, solid insulation and insulating fluid, plus a Fit Curve action that derives
 * moisture. OnLoad prepares the grid, the unit combo and the fit button. ResyncToModel rebuilds
 * the input rows through RefreshModelInputs. It rebuilds the plot only when the session, the
 * baseline test or the plot preferences have changed since the last pass. Grid edits come back
 * through CellChanged, which writes temperatures, user flags and LMWA onto the baseline test or
 * the test set. The fit reads the subband limit bands, runs the calculation behind a wait dialog
 * and copies moisture, conductivity and the MathPackage modeled arrays into an overall test before
 * replotting. State is shared through m_oInputModels, the first entry of
 * analysisPlot.BaselineSelections, and the static DfrHelper members SubregionStart, SubregionEnd
 * and ModeledResultsUnit.
 */
#region Using directives

using ObsaroTestAssistant = Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.UI.Controls;
using Obsaro.ObsaroTestAssistant.util;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.Preferences;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Obsaro.UI.LeafPanels;

using log4net;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion // Using directives

namespace Obsaro.ObsaroTestAssistant.UI
{
  /// <summary>
  /// AnalysisPanel
  /// 	This panel and two plot panels will be embedded in the test tab for the
  /// 	DFR analysis
  /// </summary>
  public class DfrAnalysisPanel : LeafControlBase, ICellChangeListener
  {
    #region Constants

    /// <summary>
    /// Public and not readonly, because ResyncToModel replaces this default with the session's
    /// CursorNumberFormat preference on every pass.
    /// </summary>
    public string DOUBLE_FMT = "G5";
    public const string PCT_FMT = "0.0";
    public const string TEMP_FMT = "0.0";
    /// <summary>
    /// Nothing in this class assigns it, so it stays 0.0 and is the starting value of both the
    /// Moisture and CorrectedMoisture rows.
    /// </summary>
    protected double DEFAULT_MOISTURE;
    /// <summary>
    /// These defaults seed the input rows that RefreshModelInputs and CreateFluidEntityModel build;
    /// the scale factors passed alongside them in Create are separate from these values.
    /// </summary>
    protected double DEFAULT_CONDUCTIVITY = 1e-12;
    protected double DEFAULT_OILFACTOR = 0.0136;
    protected double DEFAULT_TEMPERATURE = 20.0;
    protected double DEFAULT_XBARRIER = 0.17;
    protected double DEFAULT_YSPACERS = 0.30;
    protected double DEFAULT_PERMITIVITY = 2.2;
    protected double DEFAULT_AIRVACUUM = 1e-15;
    // Grid constants
    protected const int RFROZEN = 2;
    /// <summary>
    /// Passed to the grid as HeaderRowCount, so rows 1 and 2 are treated as header rows.
    /// </summary>
    protected const int CTABLEHDR = 2;
    /// <summary>
    /// Row 1 holds the "Model Inputs" title, which the designer covers across columns 2 to 4; row 2
    /// holds the Parameter/Value/Derive headers.
    /// </summary>
    protected const int RHDR1 = 1;
    protected const int RCELLHDR = 2;
    /// <summary>
    /// ResyncGridToModel trims the grid back to RFIRSTDATA - 1 rows and then writes the group and
    /// parameter rows starting here.
    /// </summary>
    protected const int RFIRSTDATA = 3;
    /// <summary>
    /// Column 2 holds the parameter name or fluid combo, column 3 the bound value and column 4 the
    /// derive checkbox; column 1 is a 5-pixel marker column and column 0 is hidden.
    /// </summary>
    protected const int CPARAMETER = 2;
    protected const int CVALUE = 3;
    protected const int CDERIVE = 4;
    /// <summary>
    /// Group title rows use the normal height and parameter rows the expanded height;
    /// LayoutAnalyzeOptionsPanel sums these heights to size the grid.
    /// </summary>
    protected const int RNORMALCELLHEIGHT = 23;
    protected const int REXPANDEDCELLHEIGHT = 34;
    #endregion // Constants

    #region Fields

    /// <summary>
    /// Used only to log the exception when the MATLAB runtime arrays cannot be created.
    /// </summary>
    private static readonly ILog s_oLog = log4net.LogManager.GetLogger(typeof(DfrAnalysisPanel));

    // This will be used to get the moisture when a Dta session is being opened
    // It will have the last results DfrTest and the last Dta session
    // If the test result changes or the session changes, then this will be recalculated
    private bool m_bPlotPrefChanged;
    /// <summary>
    /// Together with m_oLastTest and m_oDateLastTested, this is the snapshot that ResyncToModel
    /// compares against to decide whether the plot must be rebuilt.
    /// </summary>
    private DtaSession m_oLastSession;
    private DfrTestBase m_oLastTest;
    /// <summary>
    /// A retest of the same test object changes DateTested_UTC, so comparing it here counts that
    /// retest as a baseline change even though the object reference did not change.
    /// </summary>
    private DateTime m_oDateLastTested;
    /// <summary>
    /// Cached by ResyncToModel and read later by CellChanged, BuildPlot, RefreshModelInputs and
    /// GetConductivityValue.
    /// </summary>
    private DataModel m_oModel;
    /// <summary>
    /// Set by BuildPlot and cleared by ResyncPlot, so the plot panel resyncs once for each build.
    /// </summary>
    private bool m_bResyncPlot;
    /// <summary>
    /// True when the modeled curve should be drawn next to the measurement, either after a
    /// successful fit or when the baseline overall test already carries modeled power factor
    /// results.
    /// </summary>
    private bool m_bFitCurve;
    /// <summary>
    /// Filled once, on the first RefreshModelInputs; its items are the data sources bound to the
    /// grid's value and derive cells, so CellChanged receives them back as oDataSource.
    /// </summary>
    private DfrInputModelCollection m_oInputModels = new DfrInputModelCollection();
    /// <summary>
    /// Takes the dialog's don't-ask-again checkbox state, so the moisture warning is shown again on
    /// each fit until that box is ticked.
    /// </summary>
    private bool m_bAnalysisWarningGiven = false;

    #endregion // Fields

    #region Initialization

    private System.ComponentModel.IContainer components = null;
		private Syncfusion.Windows.Forms.Tools.BorderLayout layoutTestTab;
		private Syncfusion.Windows.Forms.Tools.FlowLayout flowLayout1;
		private Syncfusion.Windows.Forms.Tools.FlowLayout flowLayout2;
		private System.Windows.Forms.Panel analyzeNorthPanel;
		private System.Windows.Forms.Button btnLookupCurve;
		private System.Windows.Forms.Button btnFitCurve;
		private System.Windows.Forms.Panel analysisPlotPanel;
		private BoundGrid modelInputsGrid;
    private Panel analyzeOptionsPanel;
		/// <summary>
		/// The first entry of its BaselineSelections supplies the test that every method in this
		/// panel reads and writes.
		/// </summary>
		private Obsaro.ObsaroTestAssistant.UI.DfrPlotPanel analysisPlot;
    private System.Windows.Forms.ComboBox cmbParamUnit;

    /// <summary>
    /// Gets/Sets the last fluid entity selected
    /// </summary>
    public EDfrInputModel SelectedFluidEntity
    {
        // Bound to the fluid combo cell through SetEnumBindingList, so a selection there arrives
        // in CellChanged with the member name "SelectedFluidEntity".
        get;
        set;
    }

    /// <summary>
    /// Plot of DFR data containing curve fitting support
    /// </summary>
    public DfrPlotPanel PlotPanel
    {
      get
      {
        return analysisPlot;
      }
    }

    public DfrAnalysisPanel()
    {
      InitializeComponent();
      // A value of -1.0 in both subregion bounds means no subregion is chosen; SetupDfrLimits
      // replaces the pair with the X axis extent when it sees this value.
      double dTempSubregion = -1.0;
      DfrHelper.SubregionStart = dTempSubregion;
      DfrHelper.SubregionEnd = dTempSubregion;

      Dock = DockStyle.Fill;
    }

    /// <summary>
    /// Runs during OnLoad before the SelectedIndexChanged handler is attached, so selecting the
    /// starting unit here does not trigger a plot rebuild.
    /// </summary>
    private void RebuildParameterUnits()
    {
        var items = new EDfrParameterModel[]
        {
            EDfrParameterModel.Resistivity,
            EDfrParameterModel.Conductivity,
            EDfrParameterModel.Magnitude,
            EDfrParameterModel.Angle,
            EDfrParameterModel.ImpedanceReal,
            EDfrParameterModel.ImpedanceImaginary,
            EDfrParameterModel.SeriesCapacitance,
            EDfrParameterModel.SeriesResistance,
            EDfrParameterModel.ParallelCapacitance,
            EDfrParameterModel.ParallelResistance,
            EDfrParameterModel.RealCapacitance,
            EDfrParameterModel.Modeled
        };
        // Fills the combo with the twelve parameter models listed above, using localized enum
        // text.
        DtaLib.Localizer.FillFromEnum(cmbParamUnit, typeof(EDfrParameterModel), null, items);
        // The static unit is set directly, because the combo event is not wired yet and would not
        // set it.
        DfrHelper.ModeledResultsUnit = EDfrParameterModel.PowerFactor;
        cmbParamUnit.SelectedValue = EDfrParameterModel.PowerFactor;
    }
    #endregion Initialization

    #region LeafControlBase overrides

    /// <summary>
    /// Both methods only forward activation state to the embedded plot panel.
    /// </summary>
    public void Deactivate()
    {
      PlotPanel.Deactivate();
    }

    public void Activate()
    {
      PlotPanel.Activate();
    }

    protected override void OnLoad(EventArgs e)
    {
      // Without a dispatcher the panel skips grid setup, event wiring and base.OnLoad entirely.
      if (Dispatcher == null)
      {
        return;
      }
      InitializeGrid();
      InitializeGridLiterals();
      RebuildParameterUnits();

      // Attached only after RebuildParameterUnits, so the initial selection does not call
      // BuildPlot before the model is cached.
      cmbParamUnit.SelectedIndexChanged += cmbParamUnit_SelectedIndexChanged;

      // Curve fitting is offered only in the Pro build; in other builds the button is disabled and
      // gets no click handler.
      if (Dta.DtaBuildType != EBuildType.Pro)
      {
        btnFitCurve.Enabled = false;
      }
      else
      {
        btnFitCurve.Click += new EventHandler(btnFitCurve_Click);
      }

      base.OnLoad(e);
      // Runs last, once the grid literals, unit list and button wiring are in place.
      NotifyModelChanged(true);
    }

    protected override void OnLayout(LayoutEventArgs e)
    {
      base.OnLayout(e);
        // Re-sizes the input grid after each base layout pass, so the grid follows the options
        // panel height and current row count.
        LayoutAnalyzeOptionsPanel(analyzeOptionsPanel);
    }
    #endregion // LeafControlBase overrides

    #region SFRA Events

    /// <summary>
    /// Reacts to edits bound to this panel, choosing the action by the bound member name. Value
    /// edits write back to the baseline test or test set without flagging a model change. Derive
    /// toggles and fluid selection flag a change. Example: editing InsTemp to 25 sets
    /// InsulationTemperature on the baseline test to 25 and then calls NotifyModelChanged(false).
    /// </summary>
    public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, Object oDataSource,
    string sDataMember, Object oTag, Object oNewValue, Object oOldValue)
    {
      bool bModelChanged = false;
      DfrInputModel oModelInput = oDataSource as DfrInputModel;
      DfrTestBase oDfrTest = null;
      // The baseline test may be absent; each write-back below checks oDfrTest for null so edits
      // still update the input model alone.
      if (analysisPlot.BaselineSelections.Count > 0)
      {
        oDfrTest = analysisPlot.BaselineSelections[0].Test;
      }

      switch (sDataMember)
      {
        case "SelectedFluidEntity":
          bModelChanged = true;
          break;
        case "Value":
          {
            if (oModelInput != null)
            {
              // Only one of these temperature branches can match for a row. The oil temperature
              // branches also raise the matching user flag, marking the value as entered by the
              // user.
              if (oDfrTest != null && oModelInput.Parameter == EDfrInputModel.InsTemp)
              {
                oDfrTest.InsulationTemperature = (double)oNewValue;
              }
              else if (oDfrTest != null && oModelInput.Parameter == EDfrInputModel.OilTempConductivity)
              {
                oDfrTest.UserConductivityOilTemp = true;
                oDfrTest.ConductivityOilTemp = (double)oNewValue;
              }
              else if (oDfrTest != null && (oModelInput.Parameter == EDfrInputModel.OilTempDF || oModelInput.Parameter == EDfrInputModel.OilTempPF))
              {
                oDfrTest.UserPfDfOilTemp = true;
                oDfrTest.PfDfOilTemp = (double)oNewValue;
              }

              // LMWA is checked even when no baseline test is selected, because it is stored on
              // the current session apparatus's test set rather than on the test.
              if (oModelInput.Parameter == EDfrInputModel.LMWA)
              {
                  // A rejected LMWA value, for example 6.2, which lies outside 0 to 5, is rolled
                  // back to oOldValue in the grid. The break leaves the switch with bModelChanged
                  // still false.
                  if (!ValidLMWA((double)oNewValue))
                  {
                      oSrcGrid.RefreshBinding(ixRow, ixCol, oOldValue);
                      break;
                  }
                  // Each step of this chain can be null; if any is, the edit stays in the input
                  // model only.
                  if (m_oModel != null && m_oModel.CurrentSessionApparatus != null && m_oModel.CurrentSessionApparatus.DfrTestSet != null)
                  {
                      m_oModel.CurrentSessionApparatus.DfrTestSet.LMWA = (double)oNewValue;
                  }
              }
            }
            
          }
          break;
        // Toggling derive on the fluid row (Conductivity, OilDF or OilPF) also copies the checkbox
        // state to UseInsulationTemperature; any derive toggle counts as a model change.
        case "Derived":
          if (oModelInput != null)
          {
            if (oModelInput.Parameter == EDfrInputModel.Conductivity || oModelInput.Parameter == EDfrInputModel.OilDF || oModelInput.Parameter == EDfrInputModel.OilPF)
            {
              if (oDfrTest != null)
              {
                oDfrTest.UseInsulationTemperature = (bool)oNewValue;
              }
            }
            bModelChanged = true;
          }
          break;
      }

      // Always called, with true only for fluid selection or derive toggles, so value edits pass
      // false.
      NotifyModelChanged(bModelChanged);
    }

    /// <summary>
    /// Calculates the fitted curve using the DFR matlab library
    /// Sets the resulting calculations in the Dfr PF objects
    /// which are then used to display the graphs
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnFitCurve_Click(object sender, EventArgs e)
    {
        // The warning dialog is shown on each fit until the user ticks don't-ask-again; answering
        // No stops the fit before any state changes.
        if (!m_bAnalysisWarningGiven)
        {
            using (WarningWithDontAskAgainDialog oDialog = new WarningWithDontAskAgainDialog(SR.TestDFR_MoistureAnalysisWarning, true, true))
            {
                var dlgResult = oDialog.ShowDialog(this);
                m_bAnalysisWarningGiven = oDialog.DontDisplayWarningAgainCheckbox;

                if (dlgResult == DialogResult.No)
                {
                    return;
                }
            }
        }
        //Call the Matlab library to calculate the moisture
        //using the currently defined inputs
        //Result is then set in the DFR PF objects and then
        //the the update UI is called

        m_bFitCurve = false;

        // The fit works on the first baseline selection; with no selection, or an incomplete test,
        // m_bFitCurve stays false and only the model-changed notification runs.
        DfrTestBase oDfrTest = null;
        if (analysisPlot.BaselineSelections.Count > 0)
        {
            oDfrTest = analysisPlot.BaselineSelections[0].Test;
        }
        if (oDfrTest != null && oDfrTest.TestCompleted)
        {
            // With subband enabled, the current positions of the two named limit bands become the
            // static subregion bounds that the calculation uses.
            if (Dta.SessionPreferences.EnableSubband)
            {
                LimitBand oLimitBandLowerLeft = ((DtaDataCursorMgr)analysisPlot.SignalControl.DataCursorMgr).FindLimitBandByName("DfrRangeLimit-1");
                LimitBand oLimitBandUpperRight = ((DtaDataCursorMgr)analysisPlot.SignalControl.DataCursorMgr).FindLimitBandByName("DfrRangeLimit-2");
                DfrHelper.SubregionStart = oLimitBandLowerLeft.XReference;
                DfrHelper.SubregionEnd = oLimitBandUpperRight.XReference;
            }
            // Returns false when MATLAB is missing, the derive mask is invalid, the user declines,
            // or the wait dialog does not end with OK.
            m_bFitCurve = CalculateFittedCurve(oDfrTest);
        }
        if (m_bFitCurve)
        {
            // Only an overall test stores the fitted moisture and conductivity and the modeled
            // curves; other test types are just replotted.
            if (oDfrTest is DfrTestOverall)
            {
                DfrTestOverall oDfrTestOverall = (DfrTestOverall)oDfrTest;
                DfrInputModel oDfrTestConductivity = m_oInputModels.Find(EDfrInputModel.Conductivity);
                DfrInputModel oDfrTestMoisture = m_oInputModels.Find(EDfrInputModel.Moisture);

                // Reads the values back from the input rows, where the calculation behind the wait
                // dialog is expected to have placed the derived results.
                oDfrTestOverall.Moisture = oDfrTestMoisture.Value;
                oDfrTestOverall.Conductivity = oDfrTestConductivity.Value;

                //Reset the ModeledResults to align with the measurements
                MathPackage oMathPackage = MathPackage.Instance();
                // The measurement count sets how many modeled points are copied, so each
                // MathPackage modeled array must hold at least PF_d.Length entries.
                Test.PF_Measurements[] PF_d = DfrHelper.CreatePFMeasurementsFromResults(oDfrTestOverall.DfrTestResults, false);
                // All six modeled lists are cleared before they are refilled, so results from an
                // earlier fit do not remain.
                oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_PowerFactor.Clear();
                oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_ImagineryCapacitance.Clear();
                oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_Capacitance.Clear();
                oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_ImagineryPermitivity.Clear();
                oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_RealPermitivity.Clear();
                oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_TanDelta.Clear();
                for (int iIndex = 0; iIndex < PF_d.Length; iIndex++)
                {
                    oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_PowerFactor.Add(oMathPackage.ModelledPF[iIndex]);
                    oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_ImagineryCapacitance.Add(oMathPackage.ModelledCapacitance2Prime[iIndex]);
                    oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_Capacitance.Add(oMathPackage.ModelledCapacitancePrime[iIndex]);
                    oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_ImagineryPermitivity.Add(oMathPackage.ModelledEpsilon2Prime[iIndex]);
                    oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_RealPermitivity.Add(oMathPackage.ModelledEpsilonPrime[iIndex]);
                    oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_TanDelta.Add(oMathPackage.ModelledTanD[iIndex]);
                }
            }

            // Passing true adds the Modeled series next to the chosen unit.
            BuildPlot(m_bFitCurve);
        }

        NotifyModelChanged(true);
    }

    /// <summary>
    /// Runs the checks in order (MATLAB runtime present, derive mask valid, results acceptable)
    /// before starting the calculation through PleaseWaitDlg. The result is true only when that
    /// dialog returns OK.
    /// </summary>
    private bool CalculateFittedCurve(DfrTestBase oDfrTest)
    {
      bool bCalculated = false;
      
      //Check if Matlab Library is instaled
      try
      {
        //Load MathWorks.MATLAB.NET.Arrays Dlls to trigger an exception when not installed.
        var X = new MathWorks.MATLAB.NET.Arrays.MWNumericArray();
      }
      catch (Exception ex )
      {
          // Creating an MWNumericArray fails when the MATLAB runtime is absent; the user is told
          // where to get it and the fit is abandoned.
          s_oLog.Debug(String.Format("MatLab not installed.  Msg:{0}, {1}", ex.Message, ex.InnerException));
          string sMsg = string.Format("{0}\n\n{1}", SR.TestDFR_MatLabMissingMsg, SR.TestDFR_GetMatLabHere);
          FlexibleMessageBox.FONT = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
          FlexibleMessageBox.Show(this, sMsg, global::CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
          return false;
      }
      bCalculated = false;
      DfrInputModel oDfrTestMoisture = m_oInputModels.Find(EDfrInputModel.Moisture);
      DfrInputModel oDfrTestXBarrier = m_oInputModels.Find(EDfrInputModel.XBarrier);
      DfrInputModel oDfrTestYSpacers = m_oInputModels.Find(EDfrInputModel.YSpacers);
      DfrInputModel oModelInput = m_oInputModels.GetFluidEntity();

      // Each derive checkbox sets one bit: fluid entity 1, moisture 2, Y spacers 4, X barrier 8.
      // Example: moisture alone gives 2; all four give 15; moisture with X barrier gives 10, which
      // ValidateParameterMask rejects.
      int iCalcMask = (((oModelInput != null && oModelInput.Derived) ? 1 : 0) |
                        ((oDfrTestMoisture != null && oDfrTestMoisture.Derived) ? 2 : 0) |
                        ((oDfrTestXBarrier != null && oDfrTestXBarrier.Derived) ? 8 : 0) |
                        ((oDfrTestYSpacers != null && oDfrTestYSpacers.Derived) ? 4 : 0));
      if (!ValidateParameterMask(iCalcMask))
      {
          string sMsg = SR.TestDFR_InvalidDerivationModeMsg;
          MessageBox.Show(null, sMsg, SR.TestDFR_ParameterValidationMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
          return false;
      }
      // Any negative power factor in the measurements asks the user whether to continue; only an
      // explicit No stops the fit.
      if (!ValidateDfrResultsForFittedCurve(oDfrTest))
      {
          string sMsg = SR.TestDFR_InvalidResultsContinueMsg ;
          if (MessageBox.Show(null, sMsg, SR.TestDFR_ParameterValidationMsg, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
          {
              return false;
          }
      }

      DialogResult useCurveDlgResult = DialogResult.None;
      string sErrorMsg = string.Empty; 
      // The dialog receives the test results and input models and runs the calculation. OK means
      // success, and Abort means it failed with ErrorMessage filled in.
      using (PleaseWaitDlg plsWait = new PleaseWaitDlg())
      {
        plsWait.Text = Dta7DataModelLib.Localizer.EnumString(typeof(ETestNames), ETestNames.Moisture);
        plsWait.WaitMessage = SR.TestDFR_CalcLibraryWaitMsg;
        plsWait.Results = oDfrTest.DfrTestResults;
        plsWait.InputModels = m_oInputModels;
        useCurveDlgResult = plsWait.ShowDialog(this);
        bCalculated = (DialogResult.OK == useCurveDlgResult);
        sErrorMsg = plsWait.ErrorMessage;
      }
      // Other non-OK results, such as a cancel, return false without showing a message.
      if (useCurveDlgResult == DialogResult.Abort)
      {
          string sErrorDetail = string.Format(SR.TestDFR_FittedCurveLibraryErrorMsg, sErrorMsg);
          MessageBox.Show(null, sErrorDetail, SR.TestDFR_FittedCurveLibraryErrorHeaderMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return bCalculated;

    }
    private void cmbParamUnit_SelectedIndexChanged(object oSender, EventArgs e)
	{
        // The static unit is read by BuildPlot, so it must be set before the rebuild below.
        DfrHelper.ModeledResultsUnit = (EDfrParameterModel)cmbParamUnit.SelectedValue;

        // Keeps the modeled series if a fit is currently shown.
        BuildPlot(m_bFitCurve);
	}

	#endregion Events

    #region Model Synchronization

    protected override void ResyncToModel()
    {
      // Picks up the number format preference before the grid rows are bound with formats.
      DOUBLE_FMT = Dta.SessionPreferences.CursorNumberFormat;
      DataModel oDataModel = DtaDispatcher.Model;
      DtaSession oDta = oDataModel == null ? null : oDataModel.CurrentDtaSession;

      // Cached so BuildPlot, GetConductivityValue and the LMWA write-back use this pass's model.
      m_oModel = oDataModel;

      ResyncSingleGridToModel(modelInputsGrid, true);

      DfrTestBase oDfrTest = null;
      if (analysisPlot.BaselineSelections.Count > 0)
      {
        oDfrTest = analysisPlot.BaselineSelections[0].Test;
      }

      // True when the baseline object changed or the same test was retested, as seen from its
      // tested date.
      bool bBaselineChanged = (m_oLastTest != oDfrTest)
                  || (oDfrTest != null && oDfrTest.DateTested_UTC != m_oDateLastTested);

      // Session changes, baseline changes and preference changes all force a refresh of the
      // selections and a plot rebuild; otherwise only ResyncPlot runs below.
      if (m_oLastSession != oDta || bBaselineChanged || m_bPlotPrefChanged)
      {
        m_oLastTest = oDfrTest;
        if (m_oLastTest != null)
        {
            m_oDateLastTested = oDfrTest.DateTested_UTC;
        }

        // A new baseline drops any earlier fit and resets the subregion to the -1.0 sentinel. If
        // the test already holds modeled power factor results, the limit bands are re-read and the
        // modeled curve is shown again.
        if (bBaselineChanged)
        {
            m_bFitCurve = false;

            // Go ahead and allow the plot to be fit
            double dTempSubregion = -1.0;
            DfrHelper.SubregionEnd = dTempSubregion;
            DfrHelper.SubregionStart = dTempSubregion;
            if ((oDfrTest is DfrTestOverall) && ((DfrTestOverall)oDfrTest).DfrOverallModeledResults.DfrModeledResults_PowerFactor.Count > 0)
            {
                if (Dta.SessionPreferences.EnableSubband)
                {
                    LimitBand oLimitBandLowerLeft = ((DtaDataCursorMgr)analysisPlot.SignalControl.DataCursorMgr).FindLimitBandByName("DfrRangeLimit-1");
                    LimitBand oLimitBandUpperRight = ((DtaDataCursorMgr)analysisPlot.SignalControl.DataCursorMgr).FindLimitBandByName("DfrRangeLimit-2");
                    DfrHelper.SubregionStart = oLimitBandLowerLeft.XReference;
                    DfrHelper.SubregionEnd = oLimitBandUpperRight.XReference;
                }

                m_bFitCurve = true;
            }
        }
        analysisPlot.RefreshSelections(oDataModel, oDta);
        
        // Copies the stored fit results of an overall test back into the Moisture and Conductivity
        // rows, so the grid matches the stored curve.
        if ((oDfrTest is DfrTestOverall) && ((DfrTestOverall)oDfrTest).DfrOverallModeledResults.DfrModeledResults_PowerFactor.Count > 0)
        {
            DfrInputModel oDfrTestConductivity = m_oInputModels.Find(EDfrInputModel.Conductivity);
            DfrInputModel oDfrTestMoisture = m_oInputModels.Find(EDfrInputModel.Moisture);
            oDfrTestMoisture.Value = ((DfrTestOverall)oDfrTest).Moisture;
            oDfrTestConductivity.Value = ((DfrTestOverall)oDfrTest).Conductivity;
        }
        BuildPlot(m_bFitCurve);
      }

      // Called on every pass, but it does nothing unless BuildPlot has flagged a resync.
      ResyncPlot();

      // Recorded only at the end, so the comparison above always sees the session from the
      // previous pass.
      m_oLastSession = oDta;
      m_bPlotPrefChanged = false;
    }
    /// <summary>
    /// Refreshes the input models, then lays the rows out in fixed order. Example with the
    /// Conductivity fluid: nine models plus three group titles gives rows 3 to 14. XBarrier and
    /// YSpacers are rows 4 and 5, Moisture and InsTemp rows 7 and 8, the fluid combo row 10,
    /// Permitivity 11, the oil temperature 12, LMWA 13 and CorrectedMoisture 14.
    /// </summary>
    protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
    {
        RefreshModelInputs();

        // Trimming to the two header rows first drops the rows of the previous layout before the
        // new count is added.
        oGrid.RowCount = RFIRSTDATA - 1;
        // The 3 added rows are the geometry, solid insulation and fluid group titles.
        oGrid.RowCount += m_oInputModels.Count + 3;

        int ixRow = RFIRSTDATA;

        FormatModelInputGridSpanningRow(oGrid, ixRow++, SR.TestDFR_GeometryGroup);
        FormatModelInputGridRow(oGrid, ixRow++, m_oInputModels.Find(EDfrInputModel.XBarrier));
        FormatModelInputGridRow(oGrid, ixRow++, m_oInputModels.Find(EDfrInputModel.YSpacers));

        FormatModelInputGridSpanningRow(oGrid, ixRow++, SR.TestDFR_SolidInsulationGroup);
        FormatModelInputGridRow(oGrid, ixRow++, m_oInputModels.Find(EDfrInputModel.Moisture));
        FormatModelInputGridRow(oGrid, ixRow++, m_oInputModels.Find(EDfrInputModel.InsTemp));

        // The combo offers Conductivity, AirVacuum and the oil loss-factor entity that matches the
        // preference.
        var oilEntityToDisplay = new List<EDfrInputModel>();
        oilEntityToDisplay.Add(EDfrInputModel.Conductivity);
        oilEntityToDisplay.Add(EDfrInputModel.AirVacuum);
        oilEntityToDisplay.Add(GetOilEntityToDisplay());

        FormatModelInputGridSpanningRow(oGrid, ixRow++, SR.TestDFR_InsulatingFluidGroup);
        FormatModelInputGridRowComboBox(oGrid, ixRow++, oilEntityToDisplay.ToArray());
        FormatModelInputGridRow(oGrid, ixRow++, m_oInputModels.Find(EDfrInputModel.Permitivity));

        DfrInputModel oOilTempEntity = m_oInputModels.GetOilTempEntity();
        // Air/vacuum has no oil temperature model, so that row is left out and the layout ends one
        // row earlier.
        if (oOilTempEntity != null)
        {
            FormatModelInputGridRow(oGrid, ixRow++, oOilTempEntity);
        }
        FormatModelInputGridRow(oGrid, ixRow++, m_oInputModels.Find(EDfrInputModel.LMWA));
        FormatModelInputGridRow(oGrid, ixRow++, m_oInputModels.Find(EDfrInputModel.CorrectedMoisture));

    }
    private void ResyncPlot()
    {
      // The plot panel resync and the subband limits run only after BuildPlot; the flag is cleared
      // either way.
      if (m_bResyncPlot)
      {
        PlotPanel.ResyncPlot();

        // Limit bands are placed only while a baseline test exists.
        if (Dta.SessionPreferences.EnableSubband && m_oLastTest != null)
        {
            SetupDfrLimits();
        }
      }
      m_bResyncPlot = false;
    }
    #endregion Model implementation

    #region Private methods

    /// <summary>
    /// Call BuildPlot from this panel so that errors can be returned
    /// </summary>
    public void BuildPlot(bool bFitCurve)
    {
        // The chosen unit is always plotted; a fit adds the Modeled series as a second item.
        EDfrParameterModel[] items = new EDfrParameterModel[] { DfrHelper.ModeledResultsUnit };
        if (bFitCurve)
        {
            items = new EDfrParameterModel[] { DfrHelper.ModeledResultsUnit, EDfrParameterModel.Modeled };
        }

      // Uses the cached model from the last ResyncToModel.
      PlotPanel.BuildPlot(m_oModel, m_oInputModels, items);

      // Forces the following ResyncPlot to run and set the limits for the new plot.
      m_bResyncPlot = true;
      ResyncPlot();
    }
      /// <summary>
      /// Creates or retrieves the two subband limit bands. Only when the subregion still holds the
      /// -1.0 sentinel are both bounds moved to the full X axis extent, taken from the lower-left
      /// band's axis. A chosen subregion is left as it is.
      /// </summary>
      private void SetupDfrLimits()
      {
          if (Dta.SessionPreferences.EnableSubband)
          {
              // Get or create the dfr lower left and upper right range limits
              LimitBand oLimitBandLowerLeft = ((DtaDataCursorMgr)analysisPlot.SignalControl.DataCursorMgr).AddLimitBand("DfrRangeLimit-1");
              LimitBand oLimitBandUpperRight = ((DtaDataCursorMgr)analysisPlot.SignalControl.DataCursorMgr).AddLimitBand("DfrRangeLimit-2");

              // If no region selected
              if (DfrHelper.SubregionStart == -1.0 || DfrHelper.SubregionEnd == -1.0)
              {
                  DfrHelper.SubregionStart = oLimitBandLowerLeft.XAxis.Min;
                  DfrHelper.SubregionEnd = oLimitBandLowerLeft.XAxis.Max;
                  oLimitBandLowerLeft.SetBoundary(DfrHelper.SubregionStart);
                  oLimitBandUpperRight.SetBoundary(DfrHelper.SubregionEnd);
                  oLimitBandLowerLeft.XReference = DfrHelper.SubregionStart;
                  oLimitBandUpperRight.XReference = DfrHelper.SubregionEnd;
              }
          }
      }

      /// <summary>
      /// Accepts only three derive combinations: nothing derived (0), moisture alone (2), or all
      /// four parameters (15).
      /// </summary>
      private bool ValidateParameterMask(int iParameterMask)
      {
          int[] cValidParameterMask = { 0, 2, 15 };
          foreach (int iMask in cValidParameterMask)
          {
              if (iParameterMask == iMask)
              {
                  return true;
              }
          }
          return false;
      }
      /// <summary>
      /// Returns false at the first measurement with a negative power factor; an empty result set
      /// passes.
      /// </summary>
      private bool ValidateDfrResultsForFittedCurve(DfrTestBase oDfrTest)
      {
          Test.PF_Measurements[] PF_d = DfrHelper.CreatePFMeasurementsFromResults(oDfrTest.DfrTestResults, true);
          for (int i = 0; i < PF_d.Length; i++)
          {
              if (PF_d[i].PowerFactor() < 0)
              {
                  return false;
              }
          }
          return true;
      }
    protected override void HandlePreferencesChanged(PreferencesChangedEventArgs e)
    {
      base.HandlePreferencesChanged(e);
      // Forces the next ResyncToModel to rebuild the plot even if the session and baseline are
      // unchanged.
      m_bPlotPrefChanged = true;
    }

		/// <summary>
		/// Sets the size of the grid and analysis panel so that the grid takes up as much real-estate
		/// as it requires up to no more than a certain percentage of the parent content panel.
		/// </summary>
		/// <param name="analyzeOptionsPanel"></param>
		private void LayoutAnalyzeOptionsPanel(Panel analyzeOptionsPanel)
		{
			// Percent to allow the options panel to consume in height
			const double pct = 1.0;

			// With pct at 1.0 the cap equals the full options panel height.
			var topMost = (int)(analyzeOptionsPanel.Height * pct);

			var gridHeight = 0;
			// Adds heights for rows 0 through RowCount inclusive, including the hidden row 0,
			// capping the running total at topMost so the grid never grows past the panel.
			for (int i = 0; i <= modelInputsGrid.RowCount; i++)
			{
				gridHeight = Math.Min(topMost, gridHeight + modelInputsGrid.RowHeights[i]);
			}
			var gridWidth = modelInputsGrid.Width;

			modelInputsGrid.Size = new Size(gridWidth, gridHeight);
		}
		private void InitializeGrid()
    {
      modelInputsGrid.BeginUpdate();
      // Row 0 and column 0 are hidden, so visible content starts at row 1 and column 1.
      modelInputsGrid.HideRows[0] = modelInputsGrid.HideCols[0] = true;
      modelInputsGrid.UseNewLayoutApproach = true;

      // Set rows / cols frozen
      modelInputsGrid.Rows.FrozenCount = RFROZEN;
      modelInputsGrid.RowSelectionMode = EGridRowSelectionMode.Disabled;

      modelInputsGrid.HeaderRowCount = CTABLEHDR;
      modelInputsGrid.MarkerColumn = RHDR1;
      modelInputsGrid.DropDownRowCount = 25;

      modelInputsGrid.EndUpdate(false);
    }

    /// <summary>
    /// The lookup button is both disabled and hidden. The localized strings replace the designer's
    /// "$" placeholder header texts.
    /// </summary>
    private void InitializeGridLiterals()
      {
          btnLookupCurve.Enabled = false;
          btnLookupCurve.Visible = false;
          btnFitCurve.Text = SR.TestDFR_FitCurve;
          btnLookupCurve.Text = SR.TestDFR_LookupCurve;
          modelInputsGrid[RHDR1, CPARAMETER].Text = SR.TestDFR_ModelInputsHeader;
          modelInputsGrid[RCELLHDR, CPARAMETER].Text = SR.TestDFR_ParameterHeader;
          modelInputsGrid[RCELLHDR, CVALUE].Text = SR.TestDFR_ValueHeader;
          modelInputsGrid[RCELLHDR, CDERIVE].Text = SR.TestDFR_DeriveHeader;
      }

    /// <summary>
    /// The title spans the parameter, value and derive columns through a covered range, so the row
    /// reads as a group heading.
    /// </summary>
    private void FormatModelInputGridSpanningRow(BoundGrid oGrid, int ixRow, string sLabel)
    {
      oGrid[ixRow, CPARAMETER].Text = sLabel;
      oGrid[ixRow, CPARAMETER].HorizontalAlignment = GridHorizontalAlignment.Center;
      oGrid.SetBaseStyle(ixRow, CPARAMETER, EGridBaseStyle.LabelColText);
      oGrid.CoveredRanges.Add(GridRangeInfo.Cells(ixRow, CPARAMETER, ixRow, CDERIVE));
      oGrid.RowHeights[ixRow] = RNORMALCELLHEIGHT;
    }
    /// <summary>
    /// oModelInput must not be null, because its members are read at once; every caller here passes
    /// a Find result for a row that RefreshModelInputs creates.
    /// </summary>
    private void FormatModelInputGridRow(BoundGrid oGrid, int ixRow, DfrInputModel oModelInput)
    {
      oGrid.SetBaseStyle(EGridBaseStyle.Text, GridRangeInfo.Cell(ixRow, CPARAMETER));
      oGrid.SetCellValue(ixRow, CPARAMETER, DtaLib.Localizer.EnumString(typeof(EDfrInputModel), oModelInput.Parameter));
      oGrid.SetScaledBinding(ixRow, CVALUE, this, null, oModelInput, "Value", oModelInput.Format, oModelInput.ScaleFactor);
      // A derived row gets a plain text value cell, because its value is expected to come from the
      // calculation.
      if (oModelInput.Derived == true)
      {
         oGrid.SetBaseStyle(EGridBaseStyle.Text, GridRangeInfo.Cell(ixRow, CVALUE));
      }
      EGridBaseStyle eStyle = oModelInput.GridStyle;
      // The derive column style comes from the model; only checkbox rows are bound to Derived, so
      // text rows such as Permitivity or LMWA show no checkbox.
      oGrid.SetBaseStyle(ixRow, CDERIVE, eStyle);
      if (eStyle == EGridBaseStyle.Checkbox)
      {
        oGrid.SetCheckBoxBinding(ixRow, CDERIVE, this, null, oModelInput, "Derived");
      }
      oGrid.RowHeights[ixRow] = REXPANDEDCELLHEIGHT;
    }
    /// <summary>
    /// Like FormatModelInputGridRow, except the parameter cell is a combo bound to
    /// SelectedFluidEntity. The value cell binds the model found for the current selection, which
    /// must exist.
    /// </summary>
    private void FormatModelInputGridRowComboBox(BoundGrid oGrid, int ixRow, EDfrInputModel[] cFluidEntity)
    {
      if(cFluidEntity.Length == 0)
      {
        return; // no fluid entity selected
      }
      DfrInputModel oModelInput = m_oInputModels.Find(SelectedFluidEntity);
      oGrid.SetBaseStyle(EGridBaseStyle.ComboBox, GridRangeInfo.Cells(ixRow, CPARAMETER, ixRow, CPARAMETER));
      // The line frequency preference is passed as text to the enum binding list together with the
      // allowed entities.
      oGrid.SetEnumBindingList(ixRow, CPARAMETER, this, null, this, "SelectedFluidEntity", DtaLib.Localizer, typeof(EDfrInputModel), Dta.SessionPreferences.LineFrequency.ToString(), cFluidEntity);
      oGrid.SetScaledBinding(ixRow, CVALUE, this, null, oModelInput, "Value", oModelInput.Format, oModelInput.ScaleFactor);
      if (oModelInput.Derived == true)
      {
        oGrid.SetBaseStyle(EGridBaseStyle.Text, GridRangeInfo.Cell(ixRow, CVALUE));
      }
      EGridBaseStyle eStyle = oModelInput.GridStyle;
      oGrid.SetBaseStyle(ixRow, CDERIVE, eStyle);
      if (eStyle == EGridBaseStyle.Checkbox)
      {
        oGrid.SetCheckBoxBinding(ixRow, CDERIVE, this, null, oModelInput, "Derived");
      }
      oGrid.RowHeights[ixRow] = REXPANDEDCELLHEIGHT;
    }

    /// <summary>
    /// PF and Capacitance display preferences map to the OilPF row; any other loss factor display
    /// maps to OilDF.
    /// </summary>
    private EDfrInputModel GetOilEntityToDisplay()
    {
        if ((Dta.SessionPreferences.LossFactorDisplay == ELossFactorDisplay.PF) ||
            (Dta.SessionPreferences.LossFactorDisplay == ELossFactorDisplay.Capacitance))
        {
            return EDfrInputModel.OilPF;
        }
        else
        {
            return EDfrInputModel.OilDF;
        }
    }

    /// <summary>
    /// Maintains the InputModel objects.  If the DFR fluid entity has changed
    /// from what we currently have, we will create a new one for the saved ref oil entity
    /// </summary>
    private void RefreshModelInputs()
    {
        // Builds the input models on the first call and keeps them in step with the baseline test
        // afterwards. An oil selection is realigned to the current loss factor preference, so a
        // preference change swaps OilPF and OilDF.
        if (SelectedFluidEntity != EDfrInputModel.Conductivity && SelectedFluidEntity != EDfrInputModel.AirVacuum)
        {
            SelectedFluidEntity = GetOilEntityToDisplay();
        }
        // double.MinValue on the test means no insulation temperature is stored, and the plan
        // default is used instead.
        double dInsulationTemp = ObsaroTestAssistant.Test.DFRTestPlan.DEFAULT_TEMPERATURE;
        DfrTestBase oDfrTest = null;
        if (analysisPlot.BaselineSelections.Count > 0)
        {
            oDfrTest = analysisPlot.BaselineSelections[0].Test;
        }

        if (oDfrTest != null && oDfrTest.InsulationTemperature != double.MinValue)
        {
            dInsulationTemp = oDfrTest.InsulationTemperature;
        }
        // With no baseline test the insulation temperature row is marked derived, and use of the
        // insulation temperature defaults to true.
        bool bDerived = oDfrTest != null ? false : true;
        bool bUseInsulationTemperature = oDfrTest != null ? oDfrTest.UseInsulationTemperature : true;
        // Runs once; after that only the values and flags are updated, so the row objects bound to
        // the grid stay the same.
        if (m_oInputModels.Count == 0)
        {
            double dTestLMWA = 0.0;
            if (m_oModel != null)
            {
                var oSession = m_oModel.CurrentSessionApparatus;
                if (oSession != null)
                {
                    var oTestSet = oSession.DfrTestSet;
                    if (oTestSet != null)
                    {
                        dTestLMWA = oTestSet.LMWA;
                    }
                }
            }

            // Create the input objects
            // Geometry group
            m_oInputModels.Create(EDfrInputModel.XBarrier, DEFAULT_XBARRIER, PCT_FMT, 1e-2, EGridBaseStyle.Checkbox, true);
            // The arguments after the value are the display format, the scale factor given to
            // SetScaledBinding, the derive column style and a final flag.
            m_oInputModels.Create(EDfrInputModel.YSpacers, DEFAULT_YSPACERS, PCT_FMT, 1e-2, EGridBaseStyle.Checkbox, true);

            // Solid insulation group
            m_oInputModels.Create(EDfrInputModel.Moisture, DEFAULT_MOISTURE, PCT_FMT, 1.0, EGridBaseStyle.Checkbox, true);
            // Text style gives Permitivity, LMWA, CorrectedMoisture and InsTemp no derive
            // checkbox.
            m_oInputModels.Create(EDfrInputModel.Permitivity, DEFAULT_PERMITIVITY, PCT_FMT, 1.0, EGridBaseStyle.Text, false);
            // LMWA starts from the session apparatus's test set and falls back to 0.0 when any
            // link in that chain is missing.
            m_oInputModels.Create(EDfrInputModel.LMWA, dTestLMWA, "0.000", 1.0, EGridBaseStyle.Text, false);
            m_oInputModels.Create(EDfrInputModel.CorrectedMoisture, DEFAULT_MOISTURE, PCT_FMT, 1.0, EGridBaseStyle.Text, false);
            m_oInputModels.Create(EDfrInputModel.InsTemp, dInsulationTemp, TEMP_FMT, 1.0, EGridBaseStyle.Text, false).Derived = bDerived;
               
            // Fluid group
            SelectedFluidEntity = EDfrInputModel.Conductivity;
            // The first build always starts with the Conductivity fluid, marked derived.
            CreateFluidEntityModel(SelectedFluidEntity, true);
            CreateOilEntityModel(SelectedFluidEntity, bUseInsulationTemperature);
        }
        else
        {
            // On later calls only the insulation temperature and its derived flag follow the
            // current baseline test.
            UpdateDfrInputModel(EDfrInputModel.InsTemp, dInsulationTemp, bDerived);
        }

        bool bFluidEntityDerived = false;
        DfrInputModel oFluidEntityModel = m_oInputModels.GetFluidEntity();
        if(oFluidEntityModel != null)
        {
            // The old derived flag is captured before any replacement, so a recreated fluid row
            // keeps the user's derive choice.
            bFluidEntityDerived = oFluidEntityModel.Derived;
            if (oFluidEntityModel.Parameter != SelectedFluidEntity)
            {
                oFluidEntityModel = null;
            }
            else if (!bUseInsulationTemperature && Double.IsNaN(oFluidEntityModel.Value))
            {
                oFluidEntityModel = null;
            }
        }
        
        // When the selection changed or the value was discarded, both fluid and oil temperature
        // models are removed and rebuilt as a pair so the grid rows stay consistent.
        if (oFluidEntityModel == null)
        {
            m_oInputModels.RemoveFluidEntityModels();
            m_oInputModels.RemoveOilEntityModels();
            CreateFluidEntityModel(SelectedFluidEntity, bFluidEntityDerived);
            CreateOilEntityModel(SelectedFluidEntity, bUseInsulationTemperature);
        }
        else
        {
            UpdateOilEntityModel(bUseInsulationTemperature);
        }
    }
        /// <summary>
        /// Each fluid entity has its own default, format and scale; Conductivity starts from the
        /// test data through GetConductivityValue rather than from a fixed default.
        /// </summary>
        private void CreateFluidEntityModel(EDfrInputModel eFluidEntity, bool bDerived)
        {
            if (EDfrInputModel.Unknown == eFluidEntity)
                return;
            DfrInputModel oFluidEntityModel = null;
            if (EDfrInputModel.Conductivity == eFluidEntity)
            {
                double conductivityValue = GetConductivityValue();
                oFluidEntityModel = m_oInputModels.Create(EDfrInputModel.Conductivity, conductivityValue, PCT_FMT, 1e-12, EGridBaseStyle.Checkbox, false);
            }
            else if (EDfrInputModel.AirVacuum == eFluidEntity)
            {
                oFluidEntityModel = m_oInputModels.Create(EDfrInputModel.AirVacuum, DEFAULT_AIRVACUUM, PCT_FMT, 1e-15, EGridBaseStyle.Checkbox, false);
            }
            else if (EDfrInputModel.OilDF == eFluidEntity)
            {
                oFluidEntityModel = m_oInputModels.Create(EDfrInputModel.OilDF, DEFAULT_OILFACTOR, "0.0000", 1.0, EGridBaseStyle.Checkbox, false);
            }
            else if (EDfrInputModel.OilPF == eFluidEntity)
            {
                oFluidEntityModel = m_oInputModels.Create(EDfrInputModel.OilPF, DEFAULT_OILFACTOR, "0.0000", 1.0, EGridBaseStyle.Checkbox, false);
            }
            oFluidEntityModel.Derived = bDerived;
        }

        /// <summary>
        /// Adds the oil temperature model that matches the fluid: conductivity temperature for
        /// Conductivity, and the PF/DF oil temperature for OilDF or OilPF. Air/vacuum and Unknown
        /// get none.
        /// </summary>
        private void CreateOilEntityModel(EDfrInputModel eFluidEntity, bool bDerived)
        {
            if (EDfrInputModel.AirVacuum == eFluidEntity || EDfrInputModel.Unknown == eFluidEntity)
            {
                return;
            }
            double dTempOilDFPF = ObsaroTestAssistant.Test.DFRTestPlan.DEFAULT_TEMPERATURE;
            double dTempOilDFPFConductivity = ObsaroTestAssistant.Test.DFRTestPlan.DEFAULT_TEMPERATURE;
            DfrTestBase oDfrTest = null;
            if (analysisPlot.BaselineSelections.Count > 0)
            {
                oDfrTest = analysisPlot.BaselineSelections[0].Test;
            }
            // Temperatures on the baseline test replace the plan default when a test is selected.
            if (oDfrTest != null)
            {
                dTempOilDFPF = oDfrTest.PfDfOilTemp;
                dTempOilDFPFConductivity = oDfrTest.ConductivityOilTemp;
            }

            DfrInputModel oDfrInputModel = null;
            switch (eFluidEntity)
            {
                case EDfrInputModel.Conductivity:
                    oDfrInputModel = m_oInputModels.Create(EDfrInputModel.OilTempConductivity, dTempOilDFPFConductivity, TEMP_FMT, 1.0, EGridBaseStyle.Text, false);
                    break;
                case EDfrInputModel.OilDF:
                    oDfrInputModel = m_oInputModels.Create(EDfrInputModel.OilTempDF, dTempOilDFPF, TEMP_FMT, 1.0, EGridBaseStyle.Text, false);
                    break;
                case EDfrInputModel.OilPF:
                    oDfrInputModel = m_oInputModels.Create(EDfrInputModel.OilTempPF, dTempOilDFPF, TEMP_FMT, 1.0, EGridBaseStyle.Text, false);
                    break;
                default:
                    return;
            }
            oDfrInputModel.Derived = bDerived;
        }
        /// <summary>
        /// Refreshes the existing oil temperature model from the baseline test, picking the
        /// conductivity temperature or the PF/DF temperature by the model's parameter. Returns null
        /// when no oil temperature model exists.
        /// </summary>
        private DfrInputModel UpdateOilEntityModel(bool bDerived)
        {
            DfrInputModel oDfrInputModel = m_oInputModels.GetOilTempEntity();
            if (oDfrInputModel != null)
            {
                double dTempOilDFPF = ObsaroTestAssistant.Test.DFRTestPlan.DEFAULT_TEMPERATURE;
                double dTempOilDFPFConductivity = ObsaroTestAssistant.Test.DFRTestPlan.DEFAULT_TEMPERATURE;
                DfrTestBase oDfrTest = null;
                if (analysisPlot.BaselineSelections.Count > 0)
                {
                    oDfrTest = analysisPlot.BaselineSelections[0].Test;
                }
                if (oDfrTest != null)
                {
                    dTempOilDFPF = oDfrTest.PfDfOilTemp;
                    dTempOilDFPFConductivity = oDfrTest.ConductivityOilTemp;
                }

                oDfrInputModel.Derived = bDerived;
                if (EDfrInputModel.OilTempConductivity == oDfrInputModel.Parameter)
                {
                    oDfrInputModel.Value = dTempOilDFPFConductivity;
                }
                else
                {
                    oDfrInputModel.Value = dTempOilDFPF;
                }
            }
            return oDfrInputModel;
        }

        /// <summary>
        /// Returns the updated model, or null without changes if the parameter has no model.
        /// </summary>
        private DfrInputModel UpdateDfrInputModel(EDfrInputModel eDfrInputModel, double dValue, bool bDerived)
      {
          DfrInputModel oInputModel = m_oInputModels.Find(eDfrInputModel);
          if (oInputModel != null)
          {
              oInputModel.Derived = bDerived;
              oInputModel.Value = dValue;
          }
          return oInputModel;
      }
      /// <summary>
      /// Returns the conductivity at the lowest measured frequency that lies between 0.046 and
      /// 1000, taken from the first overall test. Example: frequencies 1000, 100, 0.1 and 0.01
      /// select 0.1. With no tests or results it returns 1e-12. m_oModel must already be cached.
      /// </summary>
      private double GetConductivityValue()
      {
          double dConductivity = DEFAULT_CONDUCTIVITY;
          List<DfrTestBase> oDfrTestSet = m_oModel.GetDfrTestListOverallBase();
          if (oDfrTestSet != null && oDfrTestSet.Count > 0)
          {
              DfrTestBase oDfrTest = null;
              double min_distance_from_ideal = 1e3;
              oDfrTest = oDfrTestSet[0];
              if (oDfrTest.DfrTestResults.Count > 0)
              {
                  Test.PF_Measurements[] PF_d = DfrHelper.CreatePFMeasurementsFromResults(oDfrTest.DfrTestResults, false);
                  double[] Conductivity_d = DfrHelper.CalculateDFRVariable(m_oModel, EDfrParameterModel.Conductivity, oDfrTest, PF_d, m_oInputModels);
                  for (int i = 0; i < PF_d.Length; i++)
                  {
                      // The bound shrinks to each accepted frequency, so the order of the results
                      // does not matter; when frequencies are equal, the later index wins.
                      if (PF_d[i].Frequency() <= min_distance_from_ideal && PF_d[i].Frequency() >= 0.046)
                      {
                          min_distance_from_ideal = PF_d[i].Frequency();
                          dConductivity = Conductivity_d[i];
                      }
                  }
              }

          }

        return dConductivity;
      }

      private bool ValidLMWA(double dLmwa)
      {
          // Both ends are inclusive, so 0.0 and 5.0 are accepted; any other value shows a message
          // quoting the range.
          if (dLmwa < 0.0 || dLmwa > 5.0)
          {
              MessageBox.Show(string.Format(SR.TestDFR_OutOfRangeLMWA, 0, 5),
                  global::CysaRo.LocalizedStrings.SR.Information,
                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              return false;
          }
          return true;
      }
      #endregion // Private methods

      #region Component Designer Generated Code

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
    {
      // Only the designer component container is disposed here; the rest is left to the base
      // class.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
			this.components = new System.ComponentModel.Container();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			this.layoutTestTab = new Syncfusion.Windows.Forms.Tools.BorderLayout(this.components);
			this.flowLayout1 = new Syncfusion.Windows.Forms.Tools.FlowLayout(this.components);
			this.flowLayout2 = new Syncfusion.Windows.Forms.Tools.FlowLayout(this.components);
			this.analyzeNorthPanel = new System.Windows.Forms.Panel();
			this.btnLookupCurve = new System.Windows.Forms.Button();
			this.btnFitCurve = new System.Windows.Forms.Button();
			this.analysisPlotPanel = new System.Windows.Forms.Panel();
			this.cmbParamUnit = new System.Windows.Forms.ComboBox();
			this.analysisPlot = new Obsaro.ObsaroTestAssistant.UI.DfrPlotPanel(true);
			this.modelInputsGrid = new Obsaro.UI.Grid.BoundGrid();
			this.analyzeOptionsPanel = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.layoutTestTab)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flowLayout1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flowLayout2)).BeginInit();
			this.analyzeNorthPanel.SuspendLayout();
			this.analysisPlotPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.modelInputsGrid)).BeginInit();
			this.analyzeOptionsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// layoutTestTab
			// 
			this.layoutTestTab.HGap = 0;
			this.layoutTestTab.VGap = 0;
			// 
			// analyzeNorthPanel
			// 
			this.analyzeNorthPanel.Controls.Add(this.btnLookupCurve);
			this.analyzeNorthPanel.Controls.Add(this.btnFitCurve);
			this.analyzeNorthPanel.Location = new System.Drawing.Point(1, 3);
			this.analyzeNorthPanel.Name = "analyzeNorthPanel";
			this.analyzeNorthPanel.Size = new System.Drawing.Size(344, 31);
			this.analyzeNorthPanel.TabIndex = 64;
			// 
			// btnLookupCurve
			// 
			this.btnLookupCurve.Location = new System.Drawing.Point(243, 4);
			this.btnLookupCurve.Name = "btnLookupCurve";
			this.btnLookupCurve.Size = new System.Drawing.Size(94, 23);
			this.btnLookupCurve.TabIndex = 63;
			this.btnLookupCurve.Text = "$Lookup Curve";
			this.btnLookupCurve.UseVisualStyleBackColor = true;
			// 
			// btnFitCurve
			// 
			this.btnFitCurve.Location = new System.Drawing.Point(19, 4);
			this.btnFitCurve.Name = "btnFitCurve";
			this.btnFitCurve.Size = new System.Drawing.Size(100, 23);
			this.btnFitCurve.TabIndex = 62;
			this.btnFitCurve.Text = "$Fit Curve";
			this.btnFitCurve.UseVisualStyleBackColor = true;
			// 
			// analysisPlotPanel
			// 
			this.analysisPlotPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.analysisPlotPanel.Controls.Add(this.cmbParamUnit);
			this.analysisPlotPanel.Controls.Add(this.analysisPlot);
			this.analysisPlotPanel.Location = new System.Drawing.Point(1, 3);
			this.analysisPlotPanel.Name = "analysisPlotPanel";
			this.analysisPlotPanel.Size = new System.Drawing.Size(629, 459);
			this.analysisPlotPanel.TabIndex = 59;
			// 
			// cmbParamUnit
			// 
			this.cmbParamUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmbParamUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbParamUnit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
			this.cmbParamUnit.Location = new System.Drawing.Point(3, 438);
			this.cmbParamUnit.Name = "cmbParamUnit";
			this.cmbParamUnit.Size = new System.Drawing.Size(90, 21);
			this.cmbParamUnit.TabIndex = 3;
			// 
			// analysisPlot
			// 
			this.analysisPlot.BackColor = System.Drawing.Color.AliceBlue;
			this.analysisPlot.Dock = System.Windows.Forms.DockStyle.Fill;
			this.analysisPlot.Location = new System.Drawing.Point(0, 0);
			this.analysisPlot.Name = "analysisPlot";
			this.analysisPlot.Size = new System.Drawing.Size(629, 459);
			this.analysisPlot.TabIndex = 0;
			// 
			// modelInputsGrid
			// 
			this.modelInputsGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
			this.modelInputsGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.None;
			this.modelInputsGrid.ColCount = 4;
			this.modelInputsGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 0),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 200),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 75),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 45)});
			this.modelInputsGrid.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 4)});
			this.modelInputsGrid.DefaultColWidth = 100;
			this.modelInputsGrid.DefaultRowHeight = 23;
			this.modelInputsGrid.DropDownRowCount = -1;
			this.modelInputsGrid.ForceGridToExactSize = false;
			this.modelInputsGrid.ForceVerticalFitToParent = false;
			this.modelInputsGrid.ForeColor = System.Drawing.SystemColors.ControlText;
			this.modelInputsGrid.HighlightFrozenLine = false;
			this.modelInputsGrid.HMargin = 10;
			this.modelInputsGrid.HorizontalThumbTrack = true;
			this.modelInputsGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.modelInputsGrid.HScrollPixel = true;
			this.modelInputsGrid.Location = new System.Drawing.Point(0, 35);
			this.modelInputsGrid.Margin = new System.Windows.Forms.Padding(4);
			this.modelInputsGrid.MaxRows = -1;
			this.modelInputsGrid.Name = "modelInputsGrid";
			this.modelInputsGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.modelInputsGrid.Properties.MarkColHeader = false;
			this.modelInputsGrid.Properties.MarkRowHeader = false;
			gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 3, 1);
			gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
			gridRangeStyle2.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle2.StyleInfo.Text = "$Model Inputs";
			gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
			gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle3.StyleInfo.Text = "$Parameter";
			gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
			gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle4.StyleInfo.Text = "$Value";
			gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
			gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle5.StyleInfo.Text = "$Derive";
			gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
			gridRangeStyle6.StyleInfo.Text = "";
			this.modelInputsGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4,
            gridRangeStyle5,
            gridRangeStyle6});
			this.modelInputsGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.DefaultMinSize |  Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeDoesNotPreserveAspectRatio | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeCoveredCells;
			this.modelInputsGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.modelInputsGrid.RowCount = 3;
			this.modelInputsGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 34)});
			this.modelInputsGrid.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.IncludeStyles;
			this.modelInputsGrid.Size = new System.Drawing.Size(348, 369);
			this.modelInputsGrid.SizingParent = this;
			this.modelInputsGrid.SmartSizeBox = false;
			this.modelInputsGrid.TabIndex = 57;
			this.modelInputsGrid.ThemesEnabled = true;
			this.modelInputsGrid.UseNewLayoutApproach = false;
			this.modelInputsGrid.UseRightToLeftCompatibleTextBox = true;
			this.modelInputsGrid.VerticalThumbTrack = true;
			this.modelInputsGrid.VMargin = 10;
			this.modelInputsGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.modelInputsGrid.VScrollPixel = true;
			this.modelInputsGrid.WatermarkString = null;
			this.modelInputsGrid.WrapByColumns = false;
			// 
			// analyzeOptionsPanel
			// 
			this.analyzeOptionsPanel.BackColor = System.Drawing.Color.AliceBlue;
			this.analyzeOptionsPanel.Controls.Add(this.analyzeNorthPanel);
			this.analyzeOptionsPanel.Controls.Add(this.modelInputsGrid);
			this.analyzeOptionsPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.analyzeOptionsPanel.Location = new System.Drawing.Point(637, 0);
			this.analyzeOptionsPanel.Name = "analyzeOptionsPanel";
			this.analyzeOptionsPanel.Size = new System.Drawing.Size(348, 465);
			this.analyzeOptionsPanel.TabIndex = 60;
			// 
			// DfrAnalysisPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.analysisPlotPanel);
			this.Controls.Add(this.analyzeOptionsPanel);
			this.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "DfrAnalysisPanel";
			this.Size = new System.Drawing.Size(985, 465);
			((System.ComponentModel.ISupportInitialize)(this.layoutTestTab)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flowLayout1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flowLayout2)).EndInit();
			this.analyzeNorthPanel.ResumeLayout(false);
			this.analysisPlotPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.modelInputsGrid)).EndInit();
			this.analyzeOptionsPanel.ResumeLayout(false);
			this.ResumeLayout(false);

    }
    #endregion
    #endregion // Windows Form Designer generated code
 }
}
