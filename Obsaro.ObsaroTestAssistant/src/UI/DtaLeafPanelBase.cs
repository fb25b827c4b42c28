/*
 * Base panel for the test pages. It builds and arranges grid cells for expert-system and tester
 * ratings, loss-factor values, numeric range checks, tap changer rows and add/delete buttons, and
 * it sizes and positions grids and their companion controls in the client area. Grid cells that
 * are bound to RatingsListener send their edits and clicks to RatingsCellChangeListener, which
 * calls back into the panel to run the knowledge base (KbRun) or report a model change
 * (NotifyModelChanged). Most members read the shared m_oModel, so a derived panel or
 * UpdateDateBrowser must set it before they are used. CurrentTest and cAllSelectedRows are static
 * and shared by every panel instance. Call ConfigureRatingsColumns before SetupRatingCells,
 * because SetupRatingCells decides whether to draw the expert cells by checking which columns are
 * hidden.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using log4net;
using Syncfusion.Windows.Forms.Grid;

using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.UI.Controls;
using Obsaro.ObsaroTestAssistant.util;
using Obsaro.ObsaroTestAssistant.UI.leaf_panels.preferences;
using Obsaro.Infrastructure;
using Obsaro.IO;
using Obsaro.Preferences;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.model;
using Obsaro.SFRA6DataModel.kb;
using Obsaro.SFRA6DataModel.util;
using Obsaro.UI.Grid;
using Obsaro.UI.LeafPanels;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Summary description for DtaLeafPanelBase.
    /// </summary>
    public class DtaLeafPanelBase : LeafPanelBase
    {
        #region CellChangeListeners

        // ******************************************************************
        //This pattern can be used for all test ratings including SFRA
        // ******************************************************************
        internal class RatingsCellChangeListener : ICellChangeListener
        {
            /// <summary>
            /// Listener for the rating cells that this panel binds to grids. It tells the three
            /// kinds of event apart by the data member key the cell was bound with, and it keeps
            /// the owning panel so it can call KbRun and NotifyModelChanged on it.
            /// </summary>
            private DtaLeafPanelBase m_oTarget;

            internal RatingsCellChangeListener(DtaLeafPanelBase oTarget)
            {
                m_oTarget = oTarget;
            }

            /// <summary>
            /// Handles every change or click on a cell bound to RatingsListener. The data member is
            /// compared against the RUN_KB, TESTR_RATING and EXPERT_MSG keys used at binding time,
            /// and any other key is ignored.
            /// </summary>
            public void CellChanged(
                Obsaro.UI.Grid.BoundGrid oSrcGrid,
                int ixRow, int ixCol,
                Object oDataSource, String sDataMember, Object oTag,
                object oNewValue, object oOldValue)
            {
                // The heading button is bound only when the panel implements IKbSupport (see
                // ConfigureRatingsColumns), which is what makes the cast below succeed. The
                // selection is cleared before the knowledge base runs.
                if (sDataMember == RUN_KB)
                {
                    // Deselect any existing selections
                    oSrcGrid.SelectRow(-1);

                    //Run Expert System 
                    ((IKbSupport)m_oTarget).KbRun();
                }
                else if (sDataMember == TESTR_RATING)
                {
                    //Update the image
                    oSrcGrid[ixRow, 1 + ixCol].ImageIndex = (int)oNewValue;

                    // Bool for UpdateTestStatus inside NotifyModelChanged
                    bool bRatingChanged = false;

                    // Passes true only when the rating moves into or out of NotApplicable. For
                    // example Normal to NotApplicable gives true, while Normal to a different
                    // applicable rating gives false. The enum value is also the image index, the
                    // same mapping SetupTesterRatingCells uses for the image beside the combo.
                    if ((ETestRatings)oNewValue == ETestRatings.NotApplicable
                        || (ETestRatings)oOldValue == ETestRatings.NotApplicable)
                    {
                        bRatingChanged = true;
                    }

                    //Notify About Test Update
                    m_oTarget.NotifyModelChanged(bRatingChanged);
                }
                else if (sDataMember == EXPERT_MSG)
                {
                    // Popup the message
                    if (oTag is string)
                    {
                        // oTag holds whatever was bound along with the question-mark button.
                        // SetUpExpertSystemCells binds the test's ExpertSystemMessage together
                        // with the EXPERT_MSG key.
                        string sMsg = oTag as string;
                        if (!String.IsNullOrEmpty(sMsg))
                        {
                            MessageBox.Show(
                                m_oTarget.Dispatcher.MainForm,
                                sMsg,
                                SR.Kb_PopupOpinionTitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);

                            // Returning here skips the beep, so the beep sounds only when no
                            // non-empty message string is attached.
                            return;
                        }
                    }

                    // Minimal notification otherwise
                    System.Media.SystemSounds.Beep.Play();
                }
            }
        }

        /// <summary>
        /// Data member keys that link each bound cell to a branch of
        /// RatingsCellChangeListener.CellChanged. TESTR_RATING also names the model property that
        /// the tester rating combo is bound to.
        /// </summary>
        private const string RUN_KB = "RUN_KB";
        private const string TESTR_RATING = "TesterRating";
        private const string EXPERT_MSG = "EXPERT_MSG";

        /// <summary>
        /// Created on first use so that every rating cell on this panel shares one listener
        /// instance that points back to this panel.
        /// </summary>
        private RatingsCellChangeListener m_oRatingsListener;
        private RatingsCellChangeListener RatingsListener
        {
            get
            {
                if (m_oRatingsListener == null)
                {
                    m_oRatingsListener = new RatingsCellChangeListener(this);
                }
                return m_oRatingsListener;
            }
        }

        #endregion

        #region Formatting Constants

        /// <summary>
        /// .NET custom numeric format strings for grid cells. "0.000" always shows three decimals,
        /// so 0.12345 appears as "0.123" and 2 appears as "2.000".
        /// </summary>
        public const string POWERFACTOR_FMT = "0.000";
        public const string CAPACITANCE_FMT = "0.0";
        public const string TESTKV_FMT = "0.000";
        public const string VOLTS_FMT = "0";
        public const string AMPS_FMT = "0.0";
        public const string MAXAMPS_FMT = "0.000000";
        public const string MILLIAMP_FMT = "0.000";
        public const string WATTS_FMT = "0.000";
        public const string INDUCTANCE_FMT = "0.000";
        public const string CORRECTIONFACTOR_FMT = "0.00";
        public const string DELTACAPACITANCE_FMT = "0.00";
        public const string TIPUP_FMT = "0.000";
        public const string MEG_FMT = "0.00";
        public const string RIV_FMT = "0.00";
        public const string MINMAXLIMIT_FMT = "0.000";
        public const string RATIO_FMT = "0.000";
        public const string DEVIATION_FMT = "0.000";
        public const string RESISTANCE_FMT = "0.000";
        public const string PI_FMT = "0.00";
        public const string Q_FMT = "0.00";
        public const string ANGLE_FMT = "0.0";
        public const string PCT_FMT = "0.0";
        public const string TEMP_FMT = "0.0";
        public const string BUSHING_DIMENSIONS = "0.000";
        /// <summary>
        /// Shows at least three and at most six decimals. For example, 1.2 appears as "1.200" and
        /// 1.2345678 appears as "1.234568".
        /// </summary>
        public const string WINDINGRESISTANCE_FMT = "0.000###";
        public const string PERCENTAGE_FMT = "0.00";

        #endregion

        #region Column offsets

        /// <summary>
        /// Column offsets relative to the first column of a ratings block: expert rating at +0, its
        /// message button at +1, and tester rating at +2, which matches the +2 step used in
        /// SetupRatingCells. CLST and CADD reuse the values of CUSR and CHLP.
        /// </summary>
        protected const int CEXP = 0;
        protected const int CHLP = 1;
        protected const int CUSR = 2;
        protected const int CLST = 2;
        protected const int CADD = 1;

        #endregion

        /// <summary>
        /// Data model that most members here read, such as ApparatusType, sessions and tap changer
        /// lists. UpdateDateBrowser refreshes it from the dispatcher.
        /// </summary>
        protected DataModel m_oModel;
        protected DtaSession m_oDtaSession;
        /// <summary>
        /// Stored by InitDateBrowser. UpdateDateBrowser updates its caption only when it is set.
        /// </summary>
        public DateBrowser2 m_oDateBrowser;

        /// <summary>
        /// Static, so a single list is shared by every panel instance and every grid.
        /// </summary>
        public static List<int> cAllSelectedRows = new List<int>();

        /// <summary>
        /// Default requirement that derived panels override when a test needs a specific instrument
        /// type.
        /// </summary>
        public virtual ERequiredInstrument RequiredInstrument
        {
            get { return ERequiredInstrument.AnyInstrumentType; }
        }

        #region Bushing Designation Checker / Popup Builder

        /// <summary>
        /// Cache for DefaultBushingDesignations. It stays null until a read succeeds.
        /// </summary>
        private Obsaro.ObsaroTestAssistant.util.BushingDesignations m_cBushingDesignations;
        [Browsable(false)]
        public Obsaro.ObsaroTestAssistant.util.BushingDesignations DefaultBushingDesignations
        {
            // Loads on first access. On any exception inside the try, including one raised while
            // reading the apparatus type, the error is logged with the designation file path and
            // null is returned. The field stays null, so the next access tries again.
            get
            {
                if (m_cBushingDesignations == null)
                {
                    try
                    {
                        m_cBushingDesignations = GetDefaultBushingDesignations(m_oModel.ApparatusType, Dta.CommonDataFolder);
                    }
                    catch (Exception ex)
                    {
                        string sFileName = System.IO.Path.Combine(Dta.CommonDataFolder, "BushingDesignations.XML");
                        m_oLog.Error("Reading file: " + sFileName + " failed" + ex.Message);
                    }
                } // if (m_cBushingDesignations == null)

                return m_cBushingDesignations;
            }
        }

        /// <summary>
        /// Builds the list of bushing designations for an apparatus type. The file is not read for
        /// breaker and recloser types. For all other types the result is what the XML file holds,
        /// or an empty list when the file does not exist.
        /// </summary>
        public static Obsaro.ObsaroTestAssistant.util.BushingDesignations GetDefaultBushingDesignations(EApparatus eApparatus, string sCommonDataPath)
        {
            var result = new Obsaro.ObsaroTestAssistant.util.BushingDesignations();
            // Oil circuit breakers and the five types in the next branch all get the built-in
            // designations "1" to "6". LiveTankBreaker is not listed in either branch, so it reads
            // the file.
            if(eApparatus == EApparatus.OilCircuitBreaker)
            {
                ///<note>Circuit breakers get hardcoded bushing designations</note>
                for (int k = 1; k <= 6; ++k) result.Designations.Add(k.ToString());
            }
            else if ((eApparatus == EApparatus.Recloser) || (eApparatus == EApparatus.SF6DeadTankBreaker)
                    || (eApparatus == EApparatus.AirMagneticBreaker) || (eApparatus == EApparatus.AirBlastBreaker) || (eApparatus == EApparatus.VacuumBreaker))
            {
                ///<note>Make sure that if I see a Recloser or breaker that i'm not going to select other bushing designations options</note>
                for (int k = 1; k <= 6; ++k) result.Designations.Add(k.ToString());
            }
            else
            {
                // The file name is fixed under the given common data folder. The
                // DefaultBushingDesignations error log builds the same path.
                string sFileName = System.IO.Path.Combine(sCommonDataPath, "BushingDesignations.XML");
                if (System.IO.File.Exists(sFileName))
                {
                    result = Obsaro.ObsaroTestAssistant.util.BushingDesignations.Deserialize(sFileName);
                }
            }
            return result;
        }


        #endregion

        #region Get recommendations

        /// <summary>
        /// Returns the recommendations read from recommendations.xml in the common data folder.
        /// When the file is missing it returns an empty Recommendations instead of null.
        /// </summary>
        public static Obsaro.SFRA6DataModel.model.Recommendations GetRecommendations(string sCommonDataPath)
        {
            string sRecFile = System.IO.Path.Combine(sCommonDataPath, "recommendations.xml");
            if (System.IO.File.Exists(sRecFile))
            {
                return (new Obsaro.SFRA6DataModel.model.RecommendationXmlReader(sRecFile)).Load();
            }
            else
            {
                return new Recommendations();
            }
        }

        #endregion

        #region Circuit breaker limits

        /// <summary>
        /// Picks the base limit table for the circuit breaker and recloser apparatus types.
        /// </summary>
        public List<BreakerLimitInfoBase> CircuitBreakerLimits
        {
            get
            {
                switch (m_oModel.ApparatusType)
                {
                    case EApparatus.OilCircuitBreaker:
                        return OilCircuitBreakerLimits.BaseLimits;
                    case EApparatus.LiveTankBreaker:
                        return LiveTankBreakerLimits.BaseLimits;
                    case EApparatus.AirMagneticBreaker:
                        return AirMagneticBreakerLimits.BaseLimits;
                    case EApparatus.AirBlastBreaker:
                        return AirBlastBreakerLimits.BaseLimits;
                    case EApparatus.VacuumBreaker:
                        return VacuumBreakerLimits.BaseLimits;
                    case EApparatus.Recloser:
                        return RecloserLimits.BaseLimits;
                    case EApparatus.SF6DeadTankBreaker:
                        return SF6BreakerLimits.BaseLimits;
                    // Non-breaker apparatus types return null, so callers must check the result
                    // before using it.
                    default:
                        return null;
                }
            }
        }

        #endregion

        // Set logger for the DtaLeafPanelBase       
        protected ILog m_oLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Public border instances that derived panels assign to cells: dash-dot-dot black for
        /// normal borders, and dash-dot dark green for highlighted ones.
        /// </summary>
        public GridBorder oStandardBorder = new GridBorder(GridBorderStyle.DashDotDot, Color.Black, GridBorderWeight.Medium);
        public GridBorder oHighlightedBorder = new GridBorder(GridBorderStyle.DashDot, Color.DarkGreen, GridBorderWeight.Medium);

        // All strings for enumerations U&D, Fluid_Locations to be used in different panels
        // It does not require temperature since temperature is fundamental for all kind of unit seats

        private string[] aLocations = {
            Obsaro.SFRA6DataModel.LocalizedStrings.SR.EFluidLocations_MainTank,            // "Main Tank"
            Obsaro.SFRA6DataModel.LocalizedStrings.SR.EFluidLocations_Conservator,         // "Conservator"
            Obsaro.SFRA6DataModel.LocalizedStrings.SR.EFluidLocations_LTC1,                // "LTC1"
            Obsaro.SFRA6DataModel.LocalizedStrings.SR.EFluidLocations_LTC2,                // "LTC2"
            Obsaro.SFRA6DataModel.LocalizedStrings.SR.EFluidLocations_Miscellaneous        // "Miscellaneous"
            };
        /// <summary>
        /// Filled from aLocations in the constructor. The localized strings are read when the field
        /// initializer runs, so they follow the UI culture that is current when the panel is
        /// created.
        /// </summary>
        protected System.Collections.Specialized.StringCollection Locations = new System.Collections.Specialized.StringCollection();

        /// <summary>
        /// Source values for DGALocations. They are copied in the constructor.
        /// </summary>
        private string[] aDGALocations =
        {   
            "A",
            "B"
        };
        protected System.Collections.Specialized.StringCollection DGALocations = new System.Collections.Specialized.StringCollection();

        private string[] aTempUnits =
        {   
            "F",
            "C"   
        };
        /// <summary>
        /// Temperature unit letters copied in from aTempUnits, in the order F then C.
        /// </summary>
        protected System.Collections.Specialized.StringCollection TempUnits = new System.Collections.Specialized.StringCollection();

        /// <summary>
        /// Filled only by BuildManufacturersList. It starts empty.
        /// </summary>
        protected System.Collections.Specialized.StringCollection m_cManufacturers = new System.Collections.Specialized.StringCollection();

        // Used to store the selections before deleting the row
        private List<int> m_oSavedSelections = new List<int>();

        // Used to skip selecting rows..
        protected List<int> m_cRowsToSkip = new List<int>();

        // Default constructor
        public DtaLeafPanelBase()
        {

            // Designer setup runs first, then each instance gets its own copy of the location, DGA
            // location and temperature unit lists.
            InitializeComponent();

            
            // StringCollection.AddRange keeps the array order, so an index into Locations matches
            // the position in aLocations.
            Locations.AddRange(aLocations);
            DGALocations.AddRange(aDGALocations);
            TempUnits.AddRange(aTempUnits);

        }

        /// <summary>
        /// Gives a dialog the panel-wide modal look: no taskbar entry, no control box or min/max
        /// buttons, and centered on its parent. Call it before showing the dialog so StartPosition
        /// takes effect.
        /// </summary>
        public static void SetCommonDialogProperties(Form oDialog)
        {
            oDialog.ShowInTaskbar = false;
            oDialog.ControlBox = false;
            oDialog.MaximizeBox = false;
            oDialog.MinimizeBox = false;
            oDialog.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Builds a .NET format string from the session temperature unit. Celsius gives "0.# °C",
        /// so 23.46 is shown as "23.5 °C" and 23 as "23 °C". Fahrenheit gives "°F", and any other
        /// unit value falls through to "°K".
        /// </summary>
        public static String GetTemperatureFormat()
        {
            return "0.# °" + (Dta.SessionPreferences.UnitsTemperature == EDisplayUnitsTemperature.Celsius ? "C" : (Dta.SessionPreferences.UnitsTemperature == EDisplayUnitsTemperature.Fahrenheit ? "F" : "K"));
        }

        ///<summary>Current Model Test </summary>
        [Browsable(false)]
        public static EDtaTest CurrentTest
        {
            // Backed by a static field, so setting it from one panel changes what every panel
            // reads.
            get { return DtaLeafPanelBase.m_eCurrentTest; }
            set { DtaLeafPanelBase.m_eCurrentTest = value; }
        }

        /// <summary>
        /// Starts as Undefined until some panel assigns a test.
        /// </summary>
        private static EDtaTest m_eCurrentTest = EDtaTest.Undefined;

        [Browsable(false)]
        protected DtaDispatcher DtaDispatcher
        {
            get
            {
                // Casts the base Dispatcher. A dispatcher of any other type raises
                // InvalidCastException here, and several members (activation handlers,
                // UpdateDateBrowser, OLTCNameplatesValid) go through this property.
                return (DtaDispatcher)Dispatcher;
            }
        }

        /// <summary>
        /// Runs the base load first and then sets the preferred location to (5, 5), so the top of
        /// the panel is not cut off.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            //From DTA The top of the forms does not get cutoff            
            PreferredLocation = new Point(5, 5);
        }

        /// <summary>
        /// Knowledge-base panels hide the shared KB readouts form when activated. OnDeactivated
        /// does the same.
        /// </summary>
        public override void OnActivated()
        {
            base.OnActivated();

            if (this is IKbSupport)
            {
                DtaDispatcher.KbReadoutsForm.Hide();
            }
        }

        /// <summary>
        /// Also hides the readouts form when leaving, so it does not stay over another panel.
        /// </summary>
        public override void OnDeactivated()
        {
            base.OnDeactivated();

            if (this is IKbSupport)
            {
                DtaDispatcher.KbReadoutsForm.Hide();
            }
        }

        #region (inline) Notes Support

        /// <summary>
        /// Assumes the notes button column sits directly right of the notes text column. Both
        /// columns end up hidden.
        /// </summary>
        protected void ConfigureInlineNotesCells(BoundGrid oGrid, int ixColNotesText)
        {
            UpdateInlineNotesVisibility(oGrid, ixColNotesText, 1 + ixColNotesText);
        }
        /// <summary>
        /// Hides the note text and button columns in the same way as ConfigureInlineNotesCells,
        /// using explicit column indexes.
        /// </summary>
        protected void SetupInlineNoteCells(BoundGrid oGrid, int ixRow, int ixTxtColumn, int ixBtnColumn, object oDataSource)
        {
            UpdateInlineNotesVisibility(oGrid, ixTxtColumn, ixBtnColumn);
        }

        /// <summary>
        /// A null grid is ignored, so callers can pass a grid that has not been created yet.
        /// </summary>
        private void UpdateInlineNotesVisibility(BoundGrid oGrid, int ixTxtColumn, int ixBtnColumn)
        {
            if (oGrid == null) return;

            // Hiding both columns and then calling Refresh makes the grid recalculate its column
            // widths right away.
            oGrid.HideCols[ixTxtColumn] = true;
            oGrid.HideCols[ixBtnColumn] = true;

            // forcing the update of the grid cell widths
            oGrid.Refresh();
        }

        #endregion

        /// <summary>
        /// Passes preference changes to LeafPanelBase. Derived panels that override this should
        /// also call the base.
        /// </summary>
        protected override void HandlePreferencesChanged(PreferencesChangedEventArgs e)
        {
            // Always call the base implementation (for future compatibility)
            base.HandlePreferencesChanged(e);
        }

        protected void InitNoteHeaderLiteral(int ixRow, int ixCol, BoundGrid oGrid)
        {
        }

        #region Loss Factor formatting

        /// <summary>
        /// Writes the measured and corrected loss-factor headings for the current display mode,
        /// using the "MEAS" and "CORR" localizer keys. A negative column index skips that heading,
        /// so a page can show only one of them.
        /// </summary>
        protected void SetupLossFactorHeadings(StyledGrid oGrid, int ixRow, int ixColMeasured, int ixColCorrected)
        {
            if (ixColMeasured >= 0)
            {
                // The heading text changes with Dta.SessionPreferences.LossFactorDisplay, so this
                // must be called again after that preference changes.
                oGrid.SetCellValue(ixRow, ixColMeasured, Dta7DataModelLib.Localizer.EnumString(typeof(ELossFactorDisplay), Dta.SessionPreferences.LossFactorDisplay, "MEAS"));
            }

            if (ixColCorrected >= 0)
            {
                oGrid.SetCellValue(ixRow, ixColCorrected, Dta7DataModelLib.Localizer.EnumString(typeof(ELossFactorDisplay), Dta.SessionPreferences.LossFactorDisplay, "CORR"));
            }
        }
        /// <summary>
        /// Fills the measured and corrected loss-factor cells of one row from a power factor test.
        /// Negative column indexes skip a cell, the same as in SetupLossFactorHeadings.
        /// </summary>
        protected void SetupLossFactorCells(StyledGrid oGrid, int ixRow, int ixColMeas, int ixColCorr,
            PowerFactorTestBase oModel)
        {
            if (ixColMeas >= 0)
            {
                UpdateLossFactorCell(oGrid, ixRow, ixColMeas, oModel.PfmAsLossFactorDisplay);
            }

            if (ixColCorr >= 0)
            {
                // Only CorrectedPowerFactorTestBase has a corrected value. Other tests pass
                // double.MinValue, which UpdateLossFactorCell shows as "*".
                double dPf = (oModel is CorrectedPowerFactorTestBase) ? ((CorrectedPowerFactorTestBase)oModel).PfcAsLossFactorDisplay : double.MinValue;
                UpdateLossFactorCell(oGrid, ixRow, ixColCorr, dPf);
            }
        }

        /// <summary>
        /// Writes one loss-factor value and leaves the cell read-only. double.MinValue is the
        /// marker for "no value" and is shown as "*", the same marker that ResetDoubleValue turns
        /// back into double.MinValue.
        /// </summary>
        private void UpdateLossFactorCell(StyledGrid oGrid, int ixRow, int ixCol, double dPfAsLossFactor)
        {
            string sFormat = String.Empty;
            // The cell is unlocked first so SetCellValue and the format changes take effect, and
            // it is locked again at the end.
            oGrid.SetCellReadOnly(ixRow, ixCol, false);

            if (dPfAsLossFactor == double.MinValue)
            {
                oGrid.SetCellValue(ixRow, ixCol, "*");
            }
            else
            {
                // Chooses decimals by display mode. PF, DF and TD use three, so 0.00456 shows as
                // "0.005". Percent uses two, so 0.456 shows as "0.46". Any other mode leaves the
                // format empty and the value uses default formatting.
                switch (Dta.SessionPreferences.LossFactorDisplay)
                {
                    case ELossFactorDisplay.PF:
                    case ELossFactorDisplay.DF:
                    case ELossFactorDisplay.TD:  //  # pf,  # pd, #/1000
                        sFormat = POWERFACTOR_FMT;
                        break;

                    case ELossFactorDisplay.Percent:        // # %pf
                        sFormat = PI_FMT;
                        break;
                }

                if (dPfAsLossFactor == double.MinValue)
                {
                    oGrid.SetCellValue(ixRow, ixCol, "*");
                }
                else
                {
                    oGrid.SetCellValue(ixRow, ixCol, dPfAsLossFactor);
                    // The format and the Double value type are set after the value, so the grid
                    // formats the number and does not treat it as text.
                    oGrid[ixRow, ixCol].Format = sFormat;
                    oGrid[ixRow, ixCol].CellValueType = typeof(System.Double);
                }
            }

            // Always ends read-only, including when the "*" marker was written.
            oGrid.SetCellReadOnly(ixRow, ixCol, true);
        }

        #endregion

        #region Ratings (expert system and tester opinion)

        /// <summary>
        /// Overload without a heading row. It passes -1, so no "run expert system" heading button
        /// is created.
        /// </summary>
        public void ConfigureRatingsColumns(BoundGrid oGrid, int ixCol, bool bEnableKb)
        {
            ConfigureRatingsColumns(oGrid, -1, ixCol, bEnableKb);
        }
        /// <summary>
        /// Sets up a four-column ratings block starting at ixCol: expert rating, expert message
        /// button, tester rating combo and tester comment button. The last two are always set up,
        /// and the first two are sized or hidden depending on bEnableKb.
        /// </summary>
        public void ConfigureRatingsColumns(BoundGrid oGrid, int ixHeadingRow, int ixCol, bool bEnableKb)
        {
            // Only Pro and Basic builds get KB ratings.
            // Otherwise, hide the KB ratings and the opinion button
            if (Dta.DtaBuildType != EBuildType.Pro && Dta.DtaBuildType != EBuildType.Basic)
            {
                bEnableKb = false;
            }

            //Set column header for ratings columns on ratings tab in unit test pages
            oGrid.SetBaseStyle(EGridBaseStyle.HeaderText, GridRangeInfo.Col(1 + ixCol));
            // Columns +1 and +3 are the two narrow button columns, and both get the header style.
            oGrid.SetBaseStyle(EGridBaseStyle.HeaderText, GridRangeInfo.Col(3 + ixCol));

            // By this point bEnableKb is false for any build other than Pro or Basic, whatever the
            // caller passed.
            if (bEnableKb)
            {
                //  EXPERT SYSTEM RATINGS BUTTON STYLED AS TABLE HEADING (KEEP IT IN SHADED BUTTON SHAPE)
                if (ixHeadingRow > 0 && this is IKbSupport)
                {
                    // Remove the covered range so the heading cell can hold the button
                    GridRangeInfo header = oGrid.CoveredRanges.FindRange(ixHeadingRow, 1 + ixCol);
                    // The heading cell may be part of a merged (covered) range. That range is
                    // removed so the single cell can hold the button.
                    oGrid.CoveredRanges.Remove(header);

                    // Run Expert System
                    oGrid.SetButtonBinding(ixHeadingRow, 1 + ixCol, RatingsListener, RUN_KB, ECustomCellModel.HeadingButton, new String[] { RUN_KB });
                }

                // Widths are set only when the knowledge base is enabled. When it is disabled the
                // two expert columns are hidden instead.
                oGrid.ColWidths[ixCol] = 95;            // width of expert system rating button in points
                oGrid.ColWidths[1 + ixCol] = 21;        // width of expert system message button in points
            }
            else
            {
                //HIDE RATINGS NOTE AFTER COLUMN AND INDICATOR
                oGrid.HideCols[ixCol] = true;     // Expert rating
                oGrid.HideCols[1 + ixCol] = true; // Expert message
            }
            // The tester columns start two columns after the expert rating column.
            ConfigureTesterRatingsColumns(oGrid, 2 + ixCol);
        }
        /// <summary>
        /// Sizes the tester rating combo column and the comment button column to its right.
        /// </summary>
        public void ConfigureTesterRatingsColumns(BoundGrid oGrid, int ixCol)
        {
            oGrid.ColWidths[ixCol] = 88;            // width of tester rating combo in points
            oGrid.ColWidths[1 + ixCol] = 21;        // width of tester comment button in points
        }

        /// <summary>
        /// Shorthand that always asks for the expert cells. They are still skipped when the expert
        /// column is hidden.
        /// </summary>
        protected void SetupRatingCells(BoundGrid oGrid, int ixRow, int ixExpertCol, RatedBase oModel)
        {
            //Show the KB Ratings and Opinion columns
            SetupRatingCells(oGrid, ixRow, ixExpertCol, oModel, true);
        }

        /// <summary>
        /// Draws the expert cells only when requested and when ConfigureRatingsColumns has not
        /// hidden the expert column. The tester cells are always drawn, two columns to the right.
        /// </summary>
        protected void SetupRatingCells(BoundGrid oGrid, int ixRow, int ixExpertCol, RatedBase oModel, bool bShowKbRating)
        {
            // Always setup UsrRating values because they're always visible
            if (bShowKbRating && (!oGrid.HideCols[ixExpertCol]))
            {
                //EXPERT 
                SetUpExpertSystemCells(oGrid, ixRow, ixExpertCol, oModel);
            }

            //TESTER 
            SetupTesterRatingCells(oGrid, ixRow, ixExpertCol + 2/*skip intervening button*/, oModel);
        }

        /// <summary>
        /// Writes the block headings: the tester title in the first row and the expert heading one
        /// row below it. The user label at column +2 is added only for editable grids.
        /// </summary>
        protected void InitExpertSectionHeaderLiterals(int ixStartRow, int ixStartCol, BoundGrid oGrid, bool bReadOnly)
        {
            //TESTER 3 COLUMNS HEADER
            oGrid.SetCellValue(ixStartRow, ixStartCol, SR.Rtgs_Title); // "Tester"

            //EXPERT 2 COLUMNS HEADER
            oGrid.SetCellValue(ixStartRow + 1, ixStartCol, SR.Rtgs_Expert); // "Expert System"
            // A read-only grid leaves the user heading cell as it was.
            if (!bReadOnly)
                oGrid.SetCellValue(ixStartRow + 1, ixStartCol + 2, SR.Rtgs_User);  // "User"
        }
        /// <summary>
        /// Copies the knowledge-base result into the test model first and then draws from the
        /// model, so the model and the grid show the same rating and message.
        /// </summary>
        protected void SetUpExpertSystemCells(BoundGrid oGrid, int ixRow, int ixCol, RatedBase oTest, KbOutputInfo oInfo)
        {
            oTest.ExpertSystemRating = oInfo.Rating;
            oTest.ExpertSystemMessage = oInfo.Message;

            SetUpExpertSystemCells(oGrid, ixRow, ixCol, oTest);
        }
        /// <summary>
        /// Draws the expert rating cell and its message button for one row. It has three outcomes:
        /// no test, rating not applicable or not run, and a rating to show.
        /// </summary>
        protected void SetUpExpertSystemCells(BoundGrid oGrid, int ixRow, int ixCol, RatedBase oTest)
        {
            // With no test, both cells become header text with no image and no value, so the
            // button looks inactive.
            if (oTest == null)
            {
                //Make the test rating button appear as unavailable/unpressable if the model has no ...
                oGrid.SetBaseStyle(EGridBaseStyle.HeaderText, GridRangeInfo.Cells(ixRow, ixCol, ixRow, (ixCol + 1)));

                oGrid[ixRow, ixCol].ImageIndex = -1;
                oGrid[ixRow, 1 + ixCol].CellValue = null;
                return;
            }

            // If the tester marked the test NotApplicable, or the knowledge base has not run, the
            // rating is blanked and the button is removed from the message cell.
            if ((oTest.TesterRating == ETestRatings.NotApplicable) ||
                (oTest.ExpertSystemRating == ETestRatings.NotRun))
            {
                oGrid.SetBaseStyle(ixRow, ixCol, EGridBaseStyle.ReadOnly);
                oGrid.SetCellValue(ixRow, ixCol, string.Empty);
                oGrid[ixRow, ixCol].ImageIndex = -1;
                // Clearing the binding and the styles removes the question-mark button, so
                // clicking it no longer reaches RatingsListener.
                oGrid.ClearBinding(ixRow, 1 + ixCol, false);
                oGrid.ClearCellStyles(ixRow, 1 + ixCol);
                oGrid.SetBaseStyle(ixRow, 1 + ixCol, EGridBaseStyle.HeaderText);
            }
            else
            {
                // Shows the localized expert rating with an ellipsis when it is too long. The enum
                // value doubles as the image index in KbRatingsImageList.
                oGrid.SetBaseStyle(ixRow, ixCol, EGridBaseStyle.ReadOnly);
                oGrid.SetCellValue(ixRow, ixCol, Dta7DataModelLib.Localizer.EnumString(typeof(ETestRatings), oTest.ExpertSystemRating));
                oGrid.SetTextTrimming(ixRow, ixCol, StringTrimming.EllipsisCharacter, false);
                oGrid[ixRow, ixCol].ImageList = DtaImagesHelper.KbRatingsImageList;
                oGrid[ixRow, ixCol].ImageIndex = (int)oTest.ExpertSystemRating;

                //Make the test rating button appear as unavailable/unpressable if the model has no ...
                oGrid.SetBaseStyle(ixRow, 1 + ixCol, EGridBaseStyle.HeaderText);

                // Binds the question-mark button with the expert message and the EXPERT_MSG key,
                // so a click ends up in the message popup branch of CellChanged.
                oGrid.SetButtonBinding(
                    ixRow, 1 + ixCol,
                    RatingsListener,
                    oTest.ExpertSystemMessage,
                    ECustomCellModel.QMarkButton,
                    EXPERT_MSG);

                // The button is enabled only when there is a message to show. An empty or null
                // message leaves it disabled.
                oGrid[ixRow, 1 + ixCol].Enabled = !String.IsNullOrEmpty(oTest.ExpertSystemMessage);
                oGrid.SetCellTipText(ixRow, 1 + ixCol, SR.Rtgs_OpinionTT);
            }
        }

        /// <summary>
        /// Draws the editable tester rating combo and the rating image to its right. Because the
        /// combo is bound through RatingsListener with the TesterRating key, each choice updates
        /// the model and the image.
        /// </summary>
        protected void SetupTesterRatingCells(BoundGrid oGrid, int ixRow, int ixCol, RatedBase oRatedBase)
        {
            //Shows mouse hover cell color
            oGrid.SetBaseStyle(ixRow, ixCol, EGridBaseStyle.EditableControlWithHover);
            // The combo lists the ETestRatings values through the localizer, with NotRun passed as
            // the enum default.
            oGrid.SetEnumBinding(
              ixRow, ixCol,
                RatingsListener, null,
                oRatedBase, TESTR_RATING,
                Dta7DataModelLib.Localizer, typeof(ETestRatings), null, ETestRatings.NotRun);

            oGrid.SetTextTrimming(ixRow, ixCol, StringTrimming.EllipsisCharacter, false);

            //Shows gray out with no value for read only
            oGrid.MakeImageCell(
                ixRow, 1 + ixCol,
                DtaImagesHelper.KbRatingsImageList, -1);

            // null model cell default is Normal (but rating has not been set or not applicable)
            if (oRatedBase != null)
            {
                // With no model the image index stays at -1, so no image is shown.
                oGrid[ixRow, 1 + ixCol].ImageIndex = (int)oRatedBase.TesterRating;
            }
        }

        /// <summary>
        /// Same block as SetupRatingCells, but the tester rating is shown as static text and not as
        /// an editable combo.
        /// </summary>
        protected void SetupHistoryPanelRatingCells(BoundGrid oGrid, int ixRow, int ixExpertCol, RatedBase oModel)
        {
            // Always setup UsrRating values because they're always visible
            if (!oGrid.HideCols[ixExpertCol])
            {
                //EXPERT
                SetUpExpertSystemCells(oGrid, ixRow, ixExpertCol, oModel);
            }

            //TESTER 
            SetupHistoryPanelTesterRatingCells(oGrid, ixRow, ixExpertCol + 2/*skip intervening button*/, oModel);
        }

        #endregion

        #region Min Max Validation Methods

        /// <summary>
        /// Range check for the high-voltage cell in kV, using the instrument's HV minimum and
        /// maximum.
        /// </summary>
        protected void Setup_HV_MinMax(BoundGrid oGrid, int iRow, int iCol)
        {
            oGrid.SetMinMaxValidation(iRow, iCol, SR.TestPlanLabel_Voltage, SR.TestProgress_VoltageUnits_kV, DTAInstrument.MinimumHV_kV, DTAInstrument.MaximumHV_kV);
        }

        /// <summary>
        /// AC low-voltage range in volts, taken from the instrument limits.
        /// </summary>
        protected void SetupAC_LV_MinMax(BoundGrid oGrid, int iRow, int iCol)
        {
            //0, 250
            oGrid.SetMinMaxValidation(iRow, iCol, SR.TestPlanLabel_Voltage, SR.TestProgress_VoltageUnits_V, DTAInstrument.MinimumAC_LV_Volts, DTAInstrument.MaximumAC_LV_Volts);
        }

        protected void SetupDC_LV_MinMax(BoundGrid oGrid, int iRow, int iCol)
        {
            // -250, +250
            oGrid.SetMinMaxValidation(iRow, iCol, SR.TestPlanLabel_Voltage, SR.TestProgress_VoltageUnits_V, DTAInstrument.MinimumDC_LV_Volts, DTAInstrument.MaximumDC_LV_Volts);
        }

        /// <summary>
        /// Lower bound is a fixed 10 V. The upper bound is the instrument's AC LV maximum, or 250 V
        /// when that maximum reads as 0.
        /// </summary>
        protected void SetupLVTTR_MinMax(BoundGrid oGrid, int iRow, int iCol)
        {
            // 10, 250
            oGrid.SetMinMaxValidation(iRow, iCol, SR.TestPlanLabel_Voltage, SR.TestProgress_VoltageUnits_V, 10d, DTAInstrument.MaximumAC_LV_Volts==0? 250d:DTAInstrument.MaximumAC_LV_Volts);
        }

        /// <summary>
        /// Same HV minimum as Setup_HV_MinMax, but the upper bound is fixed at 4 kV.
        /// </summary>
        protected void Setup_ConfigPF_HV_MinMax(BoundGrid oGrid, int iRow, int iCol)
        {
            oGrid.SetMinMaxValidation(iRow, iCol, SR.TestPlanLabel_Voltage, SR.TestProgress_VoltageUnits_kV, DTAInstrument.MinimumHV_kV, 4d);
        }

        /// <summary>
        /// Current range in amps from the instrument's LV current limits.
        /// </summary>
        protected void Setup_ConfLVR_Current_MinMax(BoundGrid oGrid, int iRow, int iCol)
        {
            oGrid.SetMinMaxValidation(iRow, iCol, SR.TestPlanLabel_Current, SR.TestProgress_Amps, DTAInstrument.MinimumLV_Amps, DTAInstrument.MaximumLV_Amps);
        }

        /// <summary>
        /// Uses the winding resistance test plan limits instead of the instrument limits.
        /// </summary>
        protected void Setup_WindingResistance_Current_MinMax(BoundGrid oGrid, int iRow, int iCol)
        {
            oGrid.SetMinMaxValidation(iRow, iCol, SR.TestPlanLabel_Current, SR.TestProgress_Amps, M7WindingResistanceTestPlan.Minimum_Amps, M7WindingResistanceTestPlan.Maximum_Amps);

        }

        /// <summary>
        /// Uses the current transformer kneepoint test plan limits.
        /// </summary>
        protected void Setup_Kneepoint_Current_MinMax(BoundGrid oGrid, int iRow, int iCol)
        {
            oGrid.SetMinMaxValidation(iRow, iCol, SR.TestPlanLabel_Current, SR.TestProgress_Amps, CurrentTransformerKneepointTestPlan.Minimum_Amps, CurrentTransformerKneepointTestPlan.Maximum_Amps);

        }

        /// <summary>
        /// Both bounds are inclusive, so values exactly at the minimum or maximum pass.
        /// </summary>
        protected bool IsValid_HVkV(double dHVkV)
        {
            if ((dHVkV < DTAInstrument.MinimumHV_kV) || (dHVkV > DTAInstrument.MaximumHV_kV))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Inclusive bounds, matching the range set by SetupAC_LV_MinMax.
        /// </summary>
        protected bool IsValidAC_LV_Volts(double dLV_Volts)
        {
            //0, 250
            if ((dLV_Volts < DTAInstrument.MinimumAC_LV_Volts) || (dLV_Volts > DTAInstrument.MaximumAC_LV_Volts))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Fixed 10 V lower bound. The upper bound is DTAInstrument.MaximumAC_LV_Volts as read.
        /// </summary>
        protected bool IsValidAC_LVTTR_Volts(double dLV_Volts)
        {
            //10, 250
            if ((dLV_Volts < 10d) || (dLV_Volts > DTAInstrument.MaximumAC_LV_Volts))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Inclusive bounds on both sides, so negative voltages within the range pass.
        /// </summary>
        protected bool IsValidDC_LV_Volts(double dLV_Volts)
        {
            // -250, +250
            if ((dLV_Volts < DTAInstrument.MinimumDC_LV_Volts) || (dLV_Volts > DTAInstrument.MaximumDC_LV_Volts))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The lower bound is exclusive (&lt;=), so a value equal to the minimum fails. For
        /// example, with a 0 A minimum, 0 A is rejected.
        /// </summary>
        protected bool IsValid_Amps(double dAmps)
        {
            if ((dAmps <= DTAInstrument.MinimumLV_Amps) || (dAmps > DTAInstrument.MaximumLV_Amps))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Zero is always rejected, even if the test plan minimum would allow it. Otherwise both
        /// bounds are inclusive.
        /// </summary>
        protected bool IsValidWindingResistance_Amps(double dAmps)
        {
            if(dAmps==0 || dAmps < M7WindingResistanceTestPlan.Minimum_Amps || dAmps > M7WindingResistanceTestPlan.Maximum_Amps)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Takes kV and compares in volts against the test plan DC voltage limits.
        /// </summary>
        protected bool IsValidWindingResistance_DCVoltageLimit(double dKiloVolts)
        {
            // Rounds to three decimals before converting. For example, 0.0124 kV becomes 0.012 and
            // then 12 V, while 0.0004 kV rounds to 0 and is rejected by the zero check.
            double dInputVoltage = System.Math.Round(dKiloVolts, 3) * 1000;
            if (dInputVoltage == 0 ||
                dInputVoltage < M7WindingResistanceTestPlan.Minimum_DCVoltageLimit || 
                dInputVoltage > M7WindingResistanceTestPlan.Maximum_DCVoltageLimit )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the knowledge base only on panels that implement IKbSupport and only when the
        /// AutorunKb session preference is on. SessionPreferences must be a SessionDtaPreferences
        /// for the cast to work.
        /// </summary>
        protected void TestRunKb(bool bPanelIsRefreshing)
        {
            // don't run the KB should the model not be ready
            if (this is IKbSupport
               && ((SessionDtaPreferences)SessionPreferences).AutorunKb)
            {
                // Any exception from KbRun is caught here and not rethrown, so a failure during an
                // automatic run does not stop the panel.
                try
                {
                    ((IKbSupport)this).KbRun();
                }
                catch (Exception e)
                {
                    // The log text collects the exception message, the inner exception message
                    // when there is one, and the stack trace.
                    string sErrMsg = "FRANK failure!\r\nException: " + e.Message;
                    if(e.InnerException != null)
                    {
                        if(e.InnerException.Message != null)
                        {
                            sErrMsg += "\r\n\r\nInner Exception:" + e.InnerException.Message;
                        }
                    }
                    sErrMsg += "\r\n\r\nStack Trace:\r\n" + e.StackTrace;
                    // Written at Debug level only.
                    m_oLog.Debug(sErrMsg);
                }
            } // if ...
        }
        
        /// <summary>
        /// Read-only tester rating for history grids: localized text in the rating cell and the
        /// matching image beside it. With a null model the text is left alone and the image index
        /// stays at -1.
        /// </summary>
        protected void SetupHistoryPanelTesterRatingCells(BoundGrid oGrid, int ixRow, int ixCol, RatedBase oRatedBase)
        {
            if (oRatedBase != null)
            {
                oGrid.SetCellValue(ixRow, ixCol, Dta7DataModelLib.Localizer.EnumString(typeof(ETestRatings), oRatedBase.TesterRating));
            }

            oGrid.MakeImageCell(
                ixRow, 1 + ixCol,
                DtaImagesHelper.KbRatingsImageList, -1);

            // null model cell default is Normal (but rating has not been set or not applicable)
            if (oRatedBase != null)
            {
                oGrid[ixRow, 1 + ixCol].ImageIndex = (int)oRatedBase.TesterRating;
            }

        }
        #endregion

        #region Setup grid button methods
        /// <summary>
        /// Builds the add-a-row widget buttons for the given rows
        /// </summary>
        /// <param name="ixStartRow"></param>
        /// <param name="ixEndRow"></param>
        /// <param name="ixCol"></param>
        /// <param name="oGrid"></param>
        /// <param name="toolTip"></param>
        /// <param name="aButtonNames"></param>
        protected void BuildAddaRowButton(int ixStartRow, int ixEndRow, int ixCol, BoundGrid oGrid, string toolTip, params string[] aButtonNames)
        {
            // Inclusive row range, so ixStartRow equal to ixEndRow gives one button.
            for (int iRow = ixStartRow; iRow <= ixEndRow; iRow++)
            {
                // Casts the panel to ICellChangeListener, so a derived panel that uses these
                // buttons must implement that interface or the cast throws. The button names are
                // passed through for the listener to tell the buttons apart.
                oGrid.SetButtonBinding(iRow, ixCol, (ICellChangeListener)this, -1, null, null, ECustomCellModel.Widget, toolTip, aButtonNames);
                oGrid.SetCellTipText(iRow, ixCol, toolTip);
            }
        }

        /// <summary>
        /// Default delete button: no tooltip, the name "DROP" and no tag.
        /// </summary>
        protected void SetDeleteButtons(int ixStartRow, int ixEndRow, int ixCol, BoundGrid oGrid)
        {
            SetDeleteButtons(ixStartRow, ixEndRow, ixCol, oGrid, null, "DROP");

        }
        protected void SetDeleteButtons(int ixStartRow, int ixEndRow, int ixCol, BoundGrid oGrid, string toolTip, string btnName)
        {
            SetDeleteButtons(ixStartRow, ixEndRow, ixCol, oGrid, toolTip, btnName, null);
        }

        /// <summary>
        /// Puts a delete button in each row of the inclusive range, and clicks go to this panel as
        /// ICellChangeListener. oTag is passed with each button for the listener to use.
        /// </summary>
        protected void SetDeleteButtons(int ixStartRow, int ixEndRow, int ixCol, BoundGrid oGrid, string toolTip, string btnName, object oTag)
        {
            for (int iRow = ixStartRow; iRow <= ixEndRow; iRow++)
            {
                oGrid.SetBaseStyle(iRow, ixCol, EGridBaseStyle.HeaderText);
                oGrid.SetButtonBinding(iRow, ixCol, (ICellChangeListener)this, oTag, null, null, ECustomCellModel.DeleteButton, toolTip, btnName);
                oGrid.SetCellTipText(iRow, ixCol, toolTip);
            }
        }
        
        /// <summary>
        /// Turns a cell into a raised push button with a description and a tooltip. The header
        /// style is applied to just that one cell.
        /// </summary>
        public void SetSelectButton(int iRow, int iCol, BoundGrid oGrid, String sDescription, string sToolTip)
        {
            oGrid[iRow, iCol].CellType = "PushButton";              // need to build a button
            oGrid[iRow, iCol].Description = sDescription;               // friendly name of this thing
            oGrid.SetBaseStyle(EGridBaseStyle.HeaderText, GridRangeInfo.Cells(iRow, iCol, iRow, iCol));
            oGrid[iRow, iCol].CellAppearance = GridCellAppearance.Raised;
            oGrid.SetCellTipText(iRow, iCol, sToolTip);
        }
        /// <summary>
        /// Makes a flat, static text cell with the ManualControl style. It is used for labels such
        /// as row numbers.
        /// </summary>
        public void SetNumberCell(int iRow, int iCol, BoundGrid oGrid, String sText)
        {
            oGrid[iRow, iCol].CellType = "Static";
            oGrid[iRow, iCol].Text = sText;
            oGrid[iRow, iCol].CellAppearance = GridCellAppearance.Flat;
            oGrid.SetBaseStyle(EGridBaseStyle.ManualControl, GridRangeInfo.Cells(iRow, iCol, iRow, iCol));            
        }

        #endregion

        #region Utility Functions And Properties Used by Derived Classes
               
        //Some widgets return local time. The model prefers utc time
        public string UTC_DateTime_To_LocalDateText(DateTime oDateTime_UTC)
        {
            //Return date as local so we don't confuse the tester. They only want to see date from the locals perspective
            string sLocalDateText = String.Empty;
            // A null date gives an empty string. Otherwise the UTC value is converted to the
            // machine's local time zone and formatted as a short date in the current culture, so a
            // time shortly after midnight UTC can show as the previous day in zones behind UTC.
            if (!DataModel.isNullDate(oDateTime_UTC) )
            {
                sLocalDateText = oDateTime_UTC.ToLocalTime().ToShortDateString();
            }
            return sLocalDateText;
        }
        #region Color Highlighting and ReadOnly methods

        /// <summary>
        /// Method to highlight specified row
        /// </summary>
        /// <param name="oGrid"></param>
        /// <param name="iRow"></param>
        public void HighlightRow(BoundGrid oGrid, int iRow)
        {
            // Single-row form of the range overload below.
            HighlightRow(oGrid, iRow, iRow);
        }

        /// <summary>
        /// Method to highlight specified rows
        /// </summary>
        /// <param name="oGrid"></param>
        /// <param name="iStartRow"></param>
        /// <param name="iEndRow"></param>
        public void HighlightRow(BoundGrid oGrid, int iStartRow, int iEndRow)
        {
            // Colors every column of each row in the inclusive range light gray, except cells
            // whose base style is "Invisible".
            Color oColor = Color.LightGray;

            for (int Row = iStartRow; Row <= iEndRow; Row++)
            {
                for (int Column = 0; Column < oGrid.ColCount; Column++)
                {
                    // Make sure that cell is not invisible : cells on sides of circuit breaker page!
                    if (!oGrid[Row, Column].BaseStyle.Equals("Invisible"))
                    {
                        oGrid[Row, Column].BackColor = oColor;
                    }
                }
            }
        }

        /// <summary>
        /// Method to make specified row read only
        /// </summary>
        /// <param name="oGrid"></param>
        /// <param name="iRow"></param>
        public void ReadOnlyRow(BoundGrid oGrid, int iRow)
        {
            // Passes a whole-row range to the range overload, which walks from the range's Left
            // column to its Right column.
            GridRangeInfo oRange = GridRangeInfo.Row(iRow);
            ReadOnlyRow(oGrid, oRange);
        }

        /// <summary>
        /// Method to make specified rows read only
        /// </summary>
        /// <param name="oGrid"></param>
        /// <param name="iStartRow"></param>
        /// <param name="iEndRow"></param>
        public void ReadOnlyRow(BoundGrid oGrid, int iStartRow, int iEndRow)
        {
            GridRangeInfo oRange = GridRangeInfo.Rows(iStartRow, iEndRow);
            ReadOnlyRow(oGrid, oRange);
        }

        /// <summary>
        /// Method to make specified rows read only
        /// </summary>
        /// <param name="oGrid"></param>
        /// <param name="oRange"></param>
        public void ReadOnlyRow(BoundGrid oGrid, GridRangeInfo oRange)
        {
            // Only cells that are not "Invisible" get the ReadOnly style. Other cells keep their
            // style.
            for (int Row = oRange.Top; Row <= oRange.Bottom; Row++)
            {
                for (int colCounter = oRange.Left; colCounter <= oRange.Right; colCounter++)
                {
                    //Don't set an invisible cell because if you do, the text box height is affected and we lose the look of the hack used in the gridbound load.cs
                    //Turns out things like the CLST combobox is an invisible.  I don't want it's base style to be set to read only and lose it's drop down appearance.
                    if (!oGrid[Row, colCounter].BaseStyle.Equals("Invisible"))
                    {
                        oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(Row, colCounter, Row, colCounter));
                    }
                }
            }
        }
        /// <summary>
        /// For use with ReadOnlyRow
        /// </summary>
        /// <param name="oGrid"></param>
        /// <param name="oRange"></param>
        public void UndoReadOnly(BoundGrid oGrid, GridRangeInfo oRange)
        {
            // Resets only the cells that are ReadOnly right now, and sets them to Normal. A cell
            // that had some other style before ReadOnlyRow gets Normal, not its earlier style.
            for (int Row = oRange.Top; Row <= oRange.Bottom; Row++)
            {
                for (int colCounter = oRange.Left; colCounter <= oRange.Right; colCounter++)
                {
                    //Don't set an invisible cell because if you do, the text box height is affected and we lose the look of the hack used in the gridbound load.cs
                    //Turns out things like the CLST combobox is an invisible.  I don't want it's base style to be set to read only and lose it's drop down appearance.
                    if ((!oGrid[Row, colCounter].BaseStyle.Equals("Invisible"))
                        && (oGrid[Row, colCounter].BaseStyle.Equals("ReadOnly")))
                    {
                        oGrid.SetBaseStyle(EGridBaseStyle.Normal, GridRangeInfo.Cells(Row, colCounter, Row, colCounter));
                    }
                }
            }
        }
        /// <summary>
        /// Method to set base style for a row
        /// </summary>
        /// <param name="oGrid">Grid for which base style has to be set</param>
        /// <param name="eStyle">Grid base style</param>
        /// <param name="iStartRow">Starting index</param>
        /// <param name="iEndRow">Ending index</param>
        public void SetRowBaseStyle(BoundGrid oGrid, EGridBaseStyle eStyle, int iStartRow, int iEndRow)
        {
            // Applies one base style to every non-invisible cell in the inclusive row range,
            // across columns 0 to ColCount - 1.
            for (int Row = iStartRow; Row <= iEndRow; Row++)
            {
                for (int Column = 0; Column < oGrid.ColCount; Column++)
                {
                    // can't set a hidden column to invisible
                    if ((!oGrid[Row, Column].BaseStyle.Equals("Invisible")))
                    {
                        oGrid.SetBaseStyle(eStyle, GridRangeInfo.Cells(Row, Column, Row, Column));
                    }
                }
            }
        }

        #endregion
        #region Overloaded Selection Clear, Row and Set Selected Row Methods

        /// <summary>
        /// Method to make the selection such as Selectionblock around the rows and  cells area active/inactive 
        /// </summary>
        public static void ClearRowSelections(BoundGrid oGrid)
        {
            // Both steps are needed: the first clears the selection ranges and the second removes
            // the single-row selection, using the same -1 idiom as CellChanged.
            oGrid.Selections.Clear();
            oGrid.SelectRow(-1);
        }

        /// <summary>
        /// Method to make the selection such as Selectionblock around the rows and columns area active/inactive 
        /// </summary>
        /// <param name="oGrid"></param>
        /// <param name="iRowStart"></param>
        /// <param name="iRowEnd"></param>
        public static void SetRowSelection(BoundGrid oGrid, int iRowStart, int iRowEnd)
        {
            // Replaces any existing selection with the inclusive row range.
            SetRowSelection(oGrid, iRowStart, iRowEnd, true);
        }

        /// <summary>
        /// Method to make the selection such as Selectionblock around the rows and coulumns area active/inactive 
        /// </summary>
        /// <param name="oGrid"></param>
        /// <param name="iRowStart"></param>
        /// <param name="iRowEnd"></param>
        /// <param name="bClear"></param>
        public static void SetRowSelection(BoundGrid oGrid, int iRowStart, int iRowEnd, bool bClear)
        {
            // With bClear false the rows are added to the current selection, so several separate
            // blocks can stay selected.
            GridModelSelections oSelection = oGrid.Selections;

            if (bClear)
                oSelection.Clear();

            oSelection.Add(GridRangeInfo.Rows(iRowStart, iRowEnd));
        }

        /// <summary>
        /// Method to make the selection such as Selectionblock around the rows and columns area active/inactive 
        /// </summary>
        /// <param name="oGrid"></param>
        /// <param name="oGridRange"></param>
        /// <param name="bClear"></param>
        public static void SetRowSelection(BoundGrid oGrid, GridRangeInfo oGridRange, bool bClear)
        {
            // Same as the row-index overload but accepts any range, such as cells or columns.
            GridModelSelections oSelection = oGrid.Selections;

            if (bClear)
                oSelection.Clear();

            oSelection.Add(oGridRange);
        }
        #endregion

        #region Overloaded Save and Restore Row Selection Methods
        #region Save Row Selection Methods
        /// <summary>
        /// Method to save selection
        /// </summary>
        /// <param name="oGrid"></param>
        public void SaveSelectedRows(BoundGrid oGrid)
        {
            // Stores row indexes, not row objects. If rows are deleted or inserted before
            // RestoreSelectedRows, the same indexes may point at different rows.
            m_oSavedSelections.Clear();
            foreach (int iRow in oGrid.SelectedRows)
            {
                m_oSavedSelections.Add(iRow);
            }
        }
        #endregion

        #region Restore Row Selection Methods       
        /// <summary>
        /// Method to restore selection
        /// </summary>
        /// <param name="oGrid"></param>
        public void RestoreSelectedRows(BoundGrid oGrid)
        {
            // Adds the saved rows to the current selection without clearing it first. Call
            // ClearRowSelections before this for an exact restore.
            foreach (int iRow in m_oSavedSelections)
            {
                oGrid.Selections.Add(GridRangeInfo.Row(iRow));
            }
        }
        #endregion

        #endregion
        #endregion

        #region Selection Handlers
        /// <summary>
        /// Selection-changing handler for grids. It blocks drag-selecting entirely and blocks
        /// selecting any row listed in m_cRowsToSkip.
        /// </summary>
        public void grid_SelectionChanging(object sender, GridSelectionChangingEventArgs e)
        {

            // Any drag selection is cancelled, so rows can only be selected by clicking.
            if (e.Reason == GridSelectionReason.DragSelecting)
            {
                e.Cancel = true;
                return;
            }

            // If we have a selection, extract the row being selected...
            int ixRow = -1;

            // Uses the range being selected when it is a row range, and otherwise the clicked
            // range. If neither is a row range, ixRow stays -1.
            if (e.Range.RangeType == GridRangeInfoType.Rows)
                ixRow = e.Range.Top;
            else if (e.ClickRange.RangeType == GridRangeInfoType.Rows)
                ixRow = e.ClickRange.Top;

            // Prevent selections of any canceled rows
            if (m_cRowsToSkip.Contains(ixRow))
            {
                // Because ixRow is -1 for selections that are not rows, putting -1 in
                // m_cRowsToSkip would also cancel those selections.
                e.Cancel = true;
            }

        }

        /// <summary>
        /// Clears the selection and then selects each listed row shifted by iRowOffset. For
        /// example, entries [0, 2] with offset 4 select grid rows 4 and 6.
        /// </summary>
        public void HighLightSelectedRows(BoundGrid oGrid, List<Int32> cSelectedRows, int iRowOffset)
        {
            oGrid.Selections.Clear();

            for (int i = 0; i < cSelectedRows.Count; i++)
            {
               oGrid.SelectRow(cSelectedRows[i] + iRowOffset);
            }
        }
        #endregion

        /// <summary>
        /// Reloads m_oModel from the dispatcher and puts the local creation time of the current
        /// session in the browser caption. The session navigator is reinitialized even when no date
        /// browser is attached.
        /// </summary>
        public void UpdateDateBrowser()
        {
            if (m_oDateBrowser != null)
            {
                m_oModel = DtaDispatcher.Model;

                DateTime dtSessionCreated_UTC = m_oModel.CurrentDtaSession.SessionCreatedDate_UTC;
                m_oDateBrowser.grpBrowDates.Text = SR.SessionNavigator_Date(dtSessionCreated_UTC.ToLocalTime().ToString());
            }

            DtaDispatcher.InitializeSessionNavigator();
        }

        /// <summary>
        /// Keeps the browser for later UpdateDateBrowser calls and hides the date list, previous
        /// and next buttons and the count labels, leaving only the caption.
        /// </summary>
        public void InitDateBrowser(DateBrowser2 oBrowser)
        {
            m_oDateBrowser = oBrowser;

            //No plurals if only one test
            oBrowser.cbDates.Hide();
            oBrowser.buttonNext.Hide();
            oBrowser.buttonPrevious.Hide();
            oBrowser.lblNofM.Hide();
            oBrowser.label1.Hide();

        }

        #region Keyboard event handler

        /// <summary>
        /// Empty key handlers so the keyboard code can call them on any panel without checking. F9
        /// defaults to disabled and F2 to enabled.
        /// </summary>
        public virtual void F2RunTest() { }
        public virtual void F9Recalculate() { }
        public virtual void F4Key() { } //So we don't have to check for null everywhere if someone doesn't override

        [Browsable(false)]
        public virtual bool F9Enabled { get { return false; } }
        [Browsable(false)]
        public virtual bool F2Enabled { get { return true; } }

        #region GridRowToTestRow
        /// <summary>
        /// One grid row per test by default.
        /// </summary>
        public virtual List<int> GetSelectedRowsForTest(BoundGrid oGrid, int iFirstDataRow)
        {
            return GetSelectedRowsForTest(oGrid, iFirstDataRow, 1);
        }
        /// <summary>
        /// Uses the tap changer row count of the winding pair as the number of grid rows per test.
        /// </summary>
        public virtual List<int> GetSelectedRowsForTest(BoundGrid oGrid, int iFirstDataRow, EWindingPairs eWindingPairs)
        {
            int iRowsPerGroup = TapChangerRowsPerWindingPair(eWindingPairs);
            return GetSelectedRowsForTest(oGrid, iFirstDataRow, iRowsPerGroup);
        }
        /// <summary>
        /// Turns selected grid rows into zero-based test indexes. Rows above iFirstDataRow are
        /// skipped. For example, with iFirstDataRow 3, two rows per group and rows 3, 4 and 7
        /// selected, the indexes are 0, 0 and 2, and the result is [0, 2].
        /// </summary>
        public List<int> GetSelectedRowsForTest(BoundGrid oGrid, int iFirstDataRow, int iRowsPerGroup)
        {
            List<int> oTestRows = new List<int>();
            int iLastTestRow = -1; //Don't allow two consecutive invokations of the action 

            for (int i = 0; i < oGrid.SelectedRows.Count; ++i)
            {
                if (oGrid.SelectedRows[i] >= iFirstDataRow)
                {
                    // Integer division puts every row of a group in the same test. Rows 3 and 4
                    // both give 0 when there are two rows per group.
                    int iTestRow = (oGrid.SelectedRows[i] - iFirstDataRow) / iRowsPerGroup;
                    // A repeat is dropped only when it equals the previous index. Values are not
                    // checked against the whole list.
                    if (iTestRow != iLastTestRow)
                    {
                        oTestRows.Add(iTestRow);
                    }
                    // else two selections had the same outputs
                    iLastTestRow = iTestRow;
                }
                // else the selected row is not a test row
            }

            return oTestRows;
        }

        
        /// <summary>
        /// One-based version of GetSelectedRowsForTest with one grid row per displayed row.
        /// </summary>
        public virtual List<int> GridRowToDisplayRow(BoundGrid oGrid, int iFirstDataRow)
        {
            return GridRowToDisplayRow(oGrid, iFirstDataRow, 1);
        }
        public virtual List<int> GridRowToDisplayRow(BoundGrid oGrid, int iFirstDataRow, EWindingPairs eWindingPair)
        {
            int iRowsPerGroup = TapChangerRowsPerWindingPair(eWindingPair);
            return GridRowToDisplayRow(oGrid, iFirstDataRow, iRowsPerGroup);
        }
        /// <summary>
        /// Like GetSelectedRowsForTest, but the result is one-based and rows above iFirstDataRow
        /// are not filtered out. For example, with iFirstDataRow 3 and two rows per group, rows 5
        /// and 6 both give (2 or 3)/2 + 1 = 2, so the result is [2].
        /// </summary>
        public List<int> GridRowToDisplayRow(BoundGrid oGrid, int iFirstDataRow, int iRowsPerGroup)
        {
            List<int> oTestRows = new List<int>();
            int iLastTestRow = -1; //Don't allow two consecutive invokations of the action 

            foreach (int ixRow in oGrid.SelectedRows)
            {
                // Integer division truncates toward zero, so the row just above iFirstDataRow
                // gives 0 when there is one row per group.
                int iTestRow = (ixRow - iFirstDataRow) / iRowsPerGroup + 1;
                if (iLastTestRow != iTestRow)
                {
                    oTestRows.Add(iTestRow);
                }
                // else two selections had the same outputs
                iLastTestRow = iTestRow;
            }

            return oTestRows;
        }

        #endregion

        #region Old Session Popup

        /// <summary>
        /// Decides whether the user may run or recalculate tests. <para/>
        /// In a historic session the user is asked to confirm. <para/>
        /// In a stale current session the user is asked whether to start a new session;
        /// when a new session is started the test is not continued.
        /// </summary>
        public virtual Boolean TestOldSession()
        {
            // Stays true when no prompt is needed, or when the user chooses to keep testing in the
            // current stale session.
            Boolean bContinueTest = true;

            // Index 0 is the current session, the same test CurrentSessionCheck uses. Any higher
            // index is a historic session, and the user must confirm before tests run.
            if (m_oModel.CurrentDtaSessionIndex > 0)
            {
                //Only ask for tests to be re-run if the tester is in a historic version of the session and about to rerun tests
                if (DialogResult.No ==
                    MessageBox.Show(
                        SR.ConfirmTest_Message,
                        SR.ConfirmTest_WarningCaption,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Exclamation))
                {
                    return false;
                }
            }

            else if (m_oModel.CurrentDtaSession.LastTestDate_UTC != DataModel.NullDate() &&
                (System.DateTime.UtcNow - m_oModel.CurrentDtaSession.LastTestDate_UTC).TotalHours >= Dta.SessionPreferences.StaleSessionInHours)
            {
                // Stale means a last test date is recorded and at least StaleSessionInHours have
                // passed since it. With 24 hours configured and the last test 30 hours ago, this
                // prompt appears.
                DialogResult eStaleSessionAnswer = MessageBox.Show(
                                          string.Format(SR.StaleTestSessionWarning1, Dta.SessionPreferences.StaleSessionInHours),
                                          CysaRo.LocalizedStrings.SR.Warning,
                                          MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                //Cancel handles existing session
                if (eStaleSessionAnswer == DialogResult.Cancel)
                {
                    return false;
                }

                //Final warning asked when no is pressed.
                if (eStaleSessionAnswer == DialogResult.No)
                {
                    // A first "No" leads to a second, final prompt. Its answer goes through the
                    // same Cancel and Yes checks below, and "No" again keeps the current session
                    // and returns true.
                    eStaleSessionAnswer = MessageBox.Show(
                                              SR.StaleTestSessionWarning2,
                                              CysaRo.LocalizedStrings.SR.Warning,
                                              MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                //Cancel handles existing session
                if (eStaleSessionAnswer == DialogResult.Cancel)
                {
                    return false;
                }

                //Yes starts a new session
                if (eStaleSessionAnswer == DialogResult.Yes)
                {
                    // "Yes" on either prompt starts a new session and, if the preference asks for
                    // it, collects the tester name for it.
                    m_oModel.NewTestSession();

                    if (Dta.SessionPreferences.AskTestedBy)
                    {
                        // Get the user's name
                        TesterDialog dlg = new TesterDialog(true);
                        dlg.ShowDialog(this);
                        m_oModel.CurrentSessionApparatus.AdminData.Tester = dlg.Tester;
                    }

                    // The test does not continue after a new session starts. The browser and the
                    // panel are refreshed so the user sees the new empty session first.
                    bContinueTest = false;

                    this.UpdateDateBrowser();

                    // everything changes after the session was switched
                    this.NotifyModelChanged(true);

                }
            }

            return bContinueTest;
        }

        #endregion

        /// <summary>
        /// Program does not automatically redisplay rows when restoring row selection from a file
        /// This does the redisplay
        /// </summary>
        public void ScrollGridAndFocus(BoundGrid oGrid, int iRow, int iCol)
        {
            // Scrolls before selecting, so a restored row is both visible and highlighted.
            oGrid.ScrollCellInView(iRow, iCol);
            oGrid.SelectRow(iRow);
        }

        /// <summary>
        /// Hides specified columns
        /// </summary>
        /// <param name="oGrid"></param>
        /// <param name="aixColumns"></param>
        public void HideColumns(BoundGrid oGrid, int[] aixColumns)
        {
            // BeginUpdate and EndUpdate group the changes so the grid redraws once after all
            // columns are hidden. HideRows works the same way.
            oGrid.BeginUpdate();
            foreach (int ixColumn in aixColumns)
            {
                oGrid.HideCols[ixColumn] = true;
            }
            oGrid.EndUpdate();
        }

        /// <summary>
        /// Hides specified rows
        /// </summary>
        /// <param name="oGrid"></param>
        /// <param name="aixRows"></param>
        public void HideRows(BoundGrid oGrid, params int[] aixRows)
        {
            oGrid.BeginUpdate();
            foreach (int ixRow in aixRows)
            {
                oGrid.HideRows[ixRow] = true;
            }
            oGrid.EndUpdate();
        }




        /// <summary>
        /// Content cell copying between two ranges
        /// </summary>
        /// <param name="oGrid">Target grid.</param>
        /// <param name="oSrcRange">Source range.</param>
        /// <param name="oDestRange">Destination range.</param>
        public void GridRangeCopy(BoundGrid oGrid, GridRangeInfo oSrcRange, GridRangeInfo oDestRange)
        {
            // check whether position only was specified for the source range
            GridRangeInfo oSrcCellsRange = null;
            // A whole-row or whole-column source is turned into an explicit cell block covering
            // the grid's full width or height, so GetCellsInfo receives cell coordinates.
            if (oSrcRange.IsRows)
            {
                oSrcCellsRange = GridRangeInfo.Cells(oSrcRange.Top, 0, oSrcRange.Bottom, oGrid.ColCount);
            }
            else if (oSrcRange.IsCols)
            {
                oSrcCellsRange = GridRangeInfo.Cells(0, oSrcRange.Left, oGrid.RowCount, oSrcRange.Right);
            }
            else oSrcCellsRange = oSrcRange;

            // copy content
            GridStyleInfo[] oStyleInfos = oGrid.GetCellsInfo(oSrcCellsRange);
            // Content is written only when style info came back. Row heights are copied in either
            // case.
            if (oStyleInfos != null)
            {
                oGrid.ChangeCells(oDestRange, oStyleInfos);
            }

            // copy Layout properties
            int ixSrc, ixDest;
            // Copies each source row height to the matching destination row. For example, source
            // rows 5 to 6 with destination top 10 copy heights 5 to 10 and 6 to 11.
            for (ixSrc = oSrcRange.Top; ixSrc <= oSrcRange.Bottom; ixSrc++)
            {
                ixDest = oDestRange.Top + (ixSrc - oSrcRange.Top);
                oGrid.RowHeights[ixDest] = oGrid.RowHeights[ixSrc];
            }
        }

        /// <summary>
        /// Returns the predefined test name list for the model's apparatus type from
        /// PanelLayoutDefinitions.
        /// </summary>
        public ETestNames[] GetCurrentTestNameList()
        {
            ETestNames[] aTestNames = null;
            switch (m_oModel.ApparatusType)
            {
                case EApparatus.TwoWindingTransformer:
                    aTestNames = PanelLayoutDefinitions.cTwoWindingTransformerTestNames;
                    break;
                case EApparatus.DryTypeTransformer:
                    aTestNames = PanelLayoutDefinitions.cDryTypeTransformerTestNames;
                    break;
                case EApparatus.ThreeWindingTransformer:
                    aTestNames = PanelLayoutDefinitions.cThreeWindingTransformerTestNames;
                    break;
                case EApparatus.RotatingMachinery:
                    aTestNames = PanelLayoutDefinitions.cRotatingMachineryTestNames;
                    break;
                case EApparatus.SF6DeadTankBreaker:
                    aTestNames = PanelLayoutDefinitions.cSF6BreakerTestNames;
                    break;
                case EApparatus.OilCircuitBreaker:
                    aTestNames = PanelLayoutDefinitions.cOilBreakerTestNames;
                    break;
                case EApparatus.VacuumBreaker:
                    aTestNames = PanelLayoutDefinitions.cVacuumBreakerTestNames;
                    break;
                case EApparatus.AirBlastBreaker:
                    aTestNames = PanelLayoutDefinitions.cAirBlastBreakerTestNames;
                    break;
                case EApparatus.AirMagneticBreaker:
                    aTestNames = PanelLayoutDefinitions.cAirMagneticBreakerTestNames;
                    break;
                case EApparatus.LiveTankBreaker:
                    aTestNames = PanelLayoutDefinitions.cLiveTankBreakerTestNames;
                    break;
                case EApparatus.Recloser:
                    aTestNames = PanelLayoutDefinitions.cRecloserTestNames;
                    break;
                case EApparatus.CurrentTransformer:
                    aTestNames = PanelLayoutDefinitions.cCurrentTransformerTestNames;
                    break;
                case EApparatus.PotentialTransformer:
                    aTestNames = PanelLayoutDefinitions.cPotentialTransformerTestNames;
                    break;
                case EApparatus.AutotransformerWithoutTertiary:
                    aTestNames = PanelLayoutDefinitions.cAutoTransformerWithoutTertiaryTestNames;
                    break;
                case EApparatus.AutotransformerWithTertiary:
                    aTestNames = PanelLayoutDefinitions.cAutoTransformerWithTertiaryTestNames;
                    break;
                case EApparatus.CablesAndTerminations:
                    aTestNames = PanelLayoutDefinitions.cCablesAndTerminatorsTestNames;
                    break;
                case EApparatus.Miscellaneous:
                    aTestNames = PanelLayoutDefinitions.cMiscellaneousTestNames;
                    break;
                case EApparatus.SurgeArrester:
                    aTestNames = PanelLayoutDefinitions.cSurgeArresterTestNames;
                    break;
                case EApparatus.CouplingCapacitor:
                    aTestNames = PanelLayoutDefinitions.cCouplingCapacitorTestNames;
                    break;
                case EApparatus.Reactor:
                    aTestNames = PanelLayoutDefinitions.cReactorTestNames;
                    break;
                case EApparatus.VoltageRegulator:
                    aTestNames = PanelLayoutDefinitions.cVoltageRegulatorTestNames;
                    break;
                case EApparatus.SpareBushing:
                    aTestNames = PanelLayoutDefinitions.cSpareBushingTestNames;
                    break;
                case EApparatus.CapacitorBank:
                    aTestNames = PanelLayoutDefinitions.cCapacitorBankTestNames;
                    break;

                default:
                    // Apparatus types without a list throw, and do not return null.
                    throw new NotSupportedException();
            } // switch (m_oModel.ApparatusType)

            return aTestNames;

        }

        /// <summary>
        /// Turns an old cell value back into a double. The "*" marker becomes double.MinValue, the
        /// same marker UpdateLossFactorCell shows as "*". Any other value must be non-null and a
        /// boxed double, because the unboxing cast fails on other types such as a boxed int.
        /// </summary>
        public double ResetDoubleValue(Object oOldValue)
        {
            double dReturnValue;
            if (!oOldValue.ToString().Equals("*"))
                dReturnValue = (double)oOldValue;
            else
                dReturnValue = double.MinValue;

            return dReturnValue;
        }

        #endregion

        #region Display Makers

        // Builds dropdown box for manufacturers
        protected void BuildManufacturersList()
        {
            // Appends names to m_cManufacturers without clearing it, so calling this twice lists
            // each name twice. A null list adds nothing.
            List<string> cManufacturers = ManufacturerTable.GetManufacturersLongNames();

            if(cManufacturers != null)
            {
                foreach (string sManufacturer in cManufacturers)
                {
                    m_cManufacturers.Add(sManufacturer);
                }
            }
        }

        /// <summary>
        /// Check to see if we are on the current session to allow updates.
        /// </summary>
        protected bool CurrentSessionCheck()
        {
            // Returns true only when a model is loaded and the current session (index 0) is shown.
            // Otherwise it shows an error box owned by the top-level control and returns false.
            if (m_oModel != null && m_oModel.CurrentDtaSessionIndex == 0)
            {
                return true;
            }
            MessageBox.Show(TopLevelControl, SR.Nameplate_AddReplaceCloneAllowedInCurrentSession, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// Commits an open cell edit while keeping the same cell current. Nothing happens if no
        /// cell is current or it is not being edited.
        /// </summary>
        protected void PreserveEdits(BoundGrid oGrid)
        {
            if (oGrid.CurrentCell != null && oGrid.CurrentCell.HasCurrentCell)
            {
                if (oGrid.CurrentCell.IsEditing)
                {
                    int rowIndex = oGrid.CurrentCell.RowIndex;
                    int colIndex = oGrid.CurrentCell.ColIndex;

                    // EndEdit saves the typed value. Moving to (-1, -1) and back then reactivates
                    // the same row and column.
                    oGrid.CurrentCell.EndEdit();
                    oGrid.CurrentCell.MoveTo(-1, -1);
                    oGrid.CurrentCell.MoveTo(rowIndex, colIndex);
                }
            }
        }

        /// <summary>
        /// Consolidates all the control colors and enablememnt for when buttons change enabled state, visible state, etc.
        /// </summary>
        public static void ConfigureButton(Button oBtn, bool bEnabledState, bool bVisibleState)
        {
            // Enabled buttons get the command colors and a bold copy of their font. Disabled
            // buttons get the disabled colors but keep their current font. Visibility is set last
            // in both cases.
            oBtn.Enabled = bEnabledState;
            if (bEnabledState)
            {
                oBtn.BackColor = Obsaro.Preferences.StylePreferences.CommandBtnEnabledBGColor;
                oBtn.ForeColor = System.Drawing.Color.DarkBlue;
                oBtn.Font = new System.Drawing.Font(oBtn.Font, System.Drawing.FontStyle.Bold);

            }
            else
            {
                oBtn.BackColor = Obsaro.Preferences.StylePreferences.DisabledButtonBackColor;       // b/c button color goes dark gray
                oBtn.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.InactiveCaptionText); // gray font               
            }

            oBtn.Visible = bVisibleState;
        }

        #region Layout Functions
        // All these layout functions were copied from SFRA/SFRA6LeafPanelBase.cs to write easier function calls to layout grids and groups


        protected void DoNewLayoutDateBrowserPlusGrid(DateBrowser2 oDateBrowser, BoundGrid oGrid1)
        {
            // Minimum height is the 5 px top margin, the browser, a 10 px gap and the grid. Any
            // spare height moves everything down by half of it, capped at 45 px. For example, with
            // a client height of 600 and a minimum of 400, the top becomes 5 + min(45, 100) = 50.
            int iMinHeight = 5 + oDateBrowser.Height + 10 + oGrid1.ExactHeight;
            int iTopOfCtrl = 5;
            if (iMinHeight < this.ClientRectangle.Height)
            {
                iTopOfCtrl += Math.Min(45, (this.ClientRectangle.Height - iMinHeight) / 2);
            }

            oDateBrowser.Top = iTopOfCtrl;
            oGrid1.Top = 10 + oDateBrowser.Bottom;

            // Width is capped at the client width minus a 10 px margin and a 24 px scrollbar, and
            // 24 is added back below. With a client width of 800 and an exact width of 500, the
            // grid becomes 524 wide.
            int iWidth = Math.Min(
                oGrid1.ExactWidth, this.ClientRectangle.Width - 10 - 24);
            int iHeight = Math.Min(
                oGrid1.ExactHeight, this.ClientRectangle.Height - oGrid1.Top - 24);
            // 24 = scrollbar width/height, in case the GridControls still uses 24pt-meters

            iWidth += 24; iHeight += 24;
            // setting the size without taking scrollbars into account tricks the autosize
            // controlstyle, making the scrollbar visible

            oGrid1.Size = new System.Drawing.Size(iWidth, iHeight);

            // Centers the grid in the wider of the client area and the grid, with a 5 px offset.
            // With 800 and 524, the left edge is 5 + 138 = 143.
            int iAllOfWidth = Math.Max(this.ClientRectangle.Width, oGrid1.Width);

            oGrid1.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid1.Width) / 2);
            // The date browser's right edge sits 100 px left of the grid's right edge.
            oDateBrowser.Left = oGrid1.Right - oDateBrowser.Width - 100;

        }
        /// <summary>
        /// Single grid, vertically offset like the other layouts. The height is capped at the exact
        /// height plus 24 or the space left minus 24, and only the width gets the extra 24
        /// afterwards.
        /// </summary>
        protected void DoNewLayoutOneGrid(Obsaro.UI.Grid.BoundGrid oGrid1)
        {
            int iMinHeight = 5 + oGrid1.ExactHeight;
            int iTopOfCtrl = 5;
            if (iMinHeight < this.ClientRectangle.Height)
            {
                iTopOfCtrl += Math.Min(45, (this.ClientRectangle.Height - iMinHeight) / 2);
            }

            oGrid1.Top = iTopOfCtrl;

            int iWidth = Math.Min(
                oGrid1.ExactWidth, this.ClientRectangle.Width - 10 - 24);
            int iHeight = Math.Min(
                oGrid1.ExactHeight + 24, this.ClientRectangle.Height - oGrid1.Top - 24);
            // 24 = scrollbar width/height, in case the GridControls still uses 24pt-meters

            iWidth += 24;
            // setting the size without taking scrollbars into account tricks the autosize
            // controlstyle, making the scrollbar visible

            oGrid1.Size = new System.Drawing.Size(iWidth, iHeight);
            int iAllOfWidth = Math.Max(this.ClientRectangle.Width, oGrid1.Width);
            oGrid1.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid1.Width) / 2);
        }                 
        /// <summary>
        /// Sets the link bar's Left by docking style: centered but never left of the configured
        /// left position, aligned with oNearestControl, or at the fixed left position. Any other
        /// style keeps the current Left. Top is always the configured value.
        /// </summary>
        protected void DoNewLayoutLinkBar(LinkBarControl oLinkBar, Control oNearestControl)
        {
            if (oLinkBar.LinkbarDockStyle == DtaStylePreferences.LinkbarPosition.Center)
            {
                //center in panel, but not left of the link bar's left location
                oLinkBar.Left = Math.Max(DtaStylePreferences.LinkbarLocationLeft, GetLeftPosWhenCentered(oLinkBar));
            }
            else if (oLinkBar.LinkbarDockStyle == DtaStylePreferences.LinkbarPosition.GridJustified)
            {
                oLinkBar.Left = oNearestControl.Left;
            }
            else if (oLinkBar.LinkbarDockStyle == DtaStylePreferences.LinkbarPosition.Left)
            {
                oLinkBar.Left = DtaStylePreferences.LinkbarLocationLeft;
            }

            oLinkBar.Top = DtaStylePreferences.LinkbarLocationTop;
        }
        /// <summary>
        /// Place control is horizontal center of client area
        /// </summary>
        private int GetLeftPosWhenCentered(System.Windows.Forms.Control oControl)
        {
            // For example, a 300 px control in an 800 px client area gives (800 - 300) / 2 = 250.
            // A control wider than the client area gives 0.
            return (Math.Max(this.ClientRectangle.Width, oControl.Width) - oControl.Width) / 2;
        }

        /// <summary>
        /// Grid below the link bar, centered, with the vertical offset capped by
        /// ControlLocationMaxTop instead of 45.
        /// </summary>
        protected void DoNewLayoutOneGridPlusLinkBar(Obsaro.UI.Grid.BoundGrid oGrid1, LinkBarControl oLinkBar)
        {
            int iMinHeight = DtaStylePreferences.LinkbarLocationTop + oLinkBar.Height + DtaStylePreferences.LinkbarNextVControlSpacing + oGrid1.ExactHeight;
            int iTopOfCtrl = DtaStylePreferences.LinkbarLocationTop + oLinkBar.Height + DtaStylePreferences.LinkbarNextVControlSpacing;
            if (iMinHeight < this.ClientRectangle.Height)
            {
                iTopOfCtrl += Math.Min(DtaStylePreferences.ControlLocationMaxTop, (this.ClientRectangle.Height - iMinHeight) / 2);
            }

            oGrid1.Top = iTopOfCtrl;

            int iWidth = 24 + Math.Min(oGrid1.ExactWidth, this.ClientRectangle.Width - 10 - 24);
            int iHeight = 24 + Math.Min(oGrid1.ExactHeight, this.ClientRectangle.Height - oGrid1.Top - 24);
            oGrid1.Size = new System.Drawing.Size(iWidth, iHeight);

            int iAllOfWidth = Math.Max(this.ClientRectangle.Width, oGrid1.Width);

            oGrid1.Left = DtaStylePreferences.ControlLocationMinLeft + Math.Max(0, (iAllOfWidth - oGrid1.Width) / 2);

            DoNewLayoutLinkBar(oLinkBar, oGrid1);
            // After the link bar is placed, the grid is pushed down if the link bar's bottom plus
            // the spacing reaches past it.
            oGrid1.Top = Math.Max(oLinkBar.Bottom + DtaStylePreferences.LinkbarNextVControlSpacing, iTopOfCtrl);
        }
        /// <summary>
        /// Two grids stacked under the link bar, 10 px apart. A grid with ForceGridToExactSize
        /// keeps its size and is only moved.
        /// </summary>
        protected void DoNewLayoutTwoStackedGridsPlusLinkBar(Obsaro.UI.Grid.BoundGrid oGrid1, Obsaro.UI.Grid.BoundGrid oGrid2, LinkBarControl oLinkBar)
        {
            int iMinHeight = DtaStylePreferences.LinkbarLocationTop + oLinkBar.Height + DtaStylePreferences.LinkbarNextVControlSpacing + oGrid1.ExactHeight + 10 + oGrid2.ExactHeight;
            int iTopOfCtrl = DtaStylePreferences.LinkbarLocationTop + oLinkBar.Height + DtaStylePreferences.LinkbarNextVControlSpacing;
            if (iMinHeight < this.ClientRectangle.Height)
            {
                iTopOfCtrl += Math.Min(DtaStylePreferences.ControlLocationMaxTop, (this.ClientRectangle.Height - iMinHeight) / 2);
            }


            oGrid1.Top = iTopOfCtrl;

            // Grid 1 gets 24 px added to both its width and its height.
            if (!oGrid1.ForceGridToExactSize)
            {
                int iWidth = 24 + Math.Min(oGrid1.ExactWidth, this.ClientRectangle.Width - 10 - 24);
                int iHeight = 24 + Math.Min(oGrid1.ExactHeight, this.ClientRectangle.Height - oGrid1.Top - 24);
                oGrid1.Size = new System.Drawing.Size(iWidth, iHeight);
            }

            int iAllOfWidth = Math.Max(this.ClientRectangle.Width, oGrid1.Width);

            oGrid1.Left = DtaStylePreferences.ControlLocationMinLeft + Math.Max(0, (iAllOfWidth - oGrid1.Width) / 2);

            DoNewLayoutLinkBar(oLinkBar, oGrid1);

            // Grid 2 starts 10 px below grid 1. Its height is min(exact + 24, space left - 24)
            // with no further 24 added, and both grids are centered in the same width.
            oGrid2.Top = oGrid1.Bottom + 10;
            if (!oGrid2.ForceGridToExactSize)
            {
                int iWidth = 24 + Math.Min(oGrid2.ExactWidth, this.ClientRectangle.Width - 10 - 24);
                int iHeight = Math.Min(oGrid2.ExactHeight + 24, this.ClientRectangle.Height - oGrid2.Top - 24);
                oGrid2.Size = new System.Drawing.Size(iWidth, iHeight);
            }
            oGrid2.Left = DtaStylePreferences.ControlLocationMinLeft + Math.Max(0, (iAllOfWidth - oGrid2.Width) / 2);
        }
        /// <summary>
        /// Grid sized and centered as in DoNewLayoutOneGrid, with the plot panel placed right under
        /// the grid's bottom and centered separately.
        /// </summary>
        protected void DoNewLayoutOneGridPlusPlotPanel(Obsaro.UI.Grid.BoundGrid oGrid1, Panel oPanel)
        {
            int iMinHeight = 5 + oPanel.Height + oGrid1.ExactHeight;
            int iTopOfCtrl = 5;
            if (iMinHeight < this.ClientRectangle.Height)
            {
                iTopOfCtrl += Math.Min(45, (this.ClientRectangle.Height - iMinHeight) / 2);
            }

            oGrid1.Top = iTopOfCtrl;

            int iWidth = Math.Min(
                oGrid1.ExactWidth, this.ClientRectangle.Width - 10 - 24);
            int iHeight = Math.Min(
                oGrid1.ExactHeight, this.ClientRectangle.Height - oGrid1.Top - 24);
            // 24 = scrollbar width/height, in case the GridControls still uses 24pt-meters

            iWidth += 24; iHeight += 24;
            // setting the size without taking scrollbars into account tricks the autosize
            // controlstyle, making the scrollbar visible

            oGrid1.Size = new System.Drawing.Size(iWidth, iHeight);

            int iAllOfWidth = Math.Max(this.ClientRectangle.Width, oGrid1.Width);

            oGrid1.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid1.Width) / 2);
            oPanel.Top = oGrid1.Bottom;
            oPanel.Left = 5 + Math.Max(0, (iAllOfWidth - oPanel.Width) / 2);
        }
        /// <summary>
        /// Puts two grids side by side inside a panel, 5 px apart. It uses the grids' current
        /// widths but their exact heights for the panel size. Grid tops are not changed.
        /// </summary>
        protected void DoNewLayoutPanelWithTwoSideBySideGrids(Panel oPanel, Obsaro.UI.Grid.BoundGrid oGrid1, BoundGrid oGrid2)
        {
            int iPanelHeight = Math.Max(oGrid1.ExactHeight, oGrid2.ExactHeight);
            int iPanelWidth = oGrid1.Width + oGrid2.Width;

            iPanelWidth += 5;   // buffer of 5 pixels between the scrollbar and the other grid
            oGrid1.Left = 0;
            oGrid2.Left = oGrid1.Width + 5;

            oPanel.Size = new System.Drawing.Size(iPanelWidth, iPanelHeight);
        }
        /// <summary>
        /// Grid at its exact size with scrolling off, under the link bar, and under the checkbox
        /// when the checkbox is visible. A visible checkbox adds its height to the minimum height.
        /// </summary>
        protected void DoNewLayoutOneGridPlusLinkBarPlusCheckBox(Obsaro.UI.Grid.BoundGrid oGrid1, LinkBarControl oLinkBar, CheckBox oCheckBox)
        {
            int iMinHeight = DtaStylePreferences.LinkbarLocationTop + oLinkBar.Height + DtaStylePreferences.LinkbarNextVControlSpacing + 10 + oGrid1.ExactHeight;
            if (oCheckBox.Visible) iMinHeight += oCheckBox.Height;
            int iTopOfCtrl = DtaStylePreferences.LinkbarLocationTop + oLinkBar.Height + DtaStylePreferences.LinkbarNextVControlSpacing;
            if (iMinHeight < this.ClientRectangle.Height)
            {
                iTopOfCtrl += Math.Min(DtaStylePreferences.ControlLocationMaxTop, (this.ClientRectangle.Height - iMinHeight) / 2);
            }

            if (oCheckBox.Visible)
            {
                oCheckBox.Top = iTopOfCtrl;
                iTopOfCtrl = oCheckBox.Bottom + 30;
            }

            oGrid1.Top = iTopOfCtrl;

            // Exact size with both scrollbars off, so the whole grid must fit on the page.
            oGrid1.Size = new System.Drawing.Size(oGrid1.ExactWidth, oGrid1.ExactHeight);

            // Need to turn off scrolling
            oGrid1.VScroll = oGrid1.HScroll = false;

            int iAllOfWidth = Math.Max(this.ClientRectangle.Width, oGrid1.Width);

            oGrid1.Left = DtaStylePreferences.ControlLocationMinLeft + Math.Max(0, (iAllOfWidth - oGrid1.Width) / 2);

            DoNewLayoutLinkBar(oLinkBar, oGrid1);

            if (oCheckBox.Visible)
            {
                // With the checkbox visible, the grid sits at least 30 px below it and the
                // checkbox is indented 24 px from the grid's left edge.
                oGrid1.Top = Math.Max(oCheckBox.Bottom + 30, iTopOfCtrl);
                oCheckBox.Left = oGrid1.Left + 24;
            }
        }
        /// <summary>
        /// Link bar, then a checkbox, then grid 1 with a panel holding grid 2 to its right. The
        /// pair is centered as a block with a 15 px gap for the arrow buttons.
        /// </summary>
        protected void DoNewLayoutLinkBarPlusGridBesideGridInPanelPlusCheckBox(LinkBarControl oLinkBar, Obsaro.UI.Grid.BoundGrid oGrid1, Panel oPanel, Obsaro.UI.Grid.BoundGrid oGrid2, CheckBox oChkBox)
        {
            DoNewLayoutLinkBar(oLinkBar, oChkBox);
            int iTopOfCtrl = oLinkBar.Bottom + DtaStylePreferences.LinkbarNextVControlSpacing;

            // The bottom 50 px of the client area are reserved, and the panel height is limited to
            // the space between the top control and that reserve.
            int iBottom = this.ClientRectangle.Height - 50; // leave space for wizard and back buttons afterwards
            int iHeightOfGridPanel1 = Math.Min(iBottom - iTopOfCtrl, oGrid2.ExactHeight + (oGrid2.HScroll ? SystemInformation.HorizontalScrollBarHeight : 0));
            // The panel is sized to grid 2's exact size plus scrollbar space, added only when grid
            // 2 has that scrollbar switched on.
            oPanel.Size = new System.Drawing.Size(oGrid2.ExactWidth + (oGrid2.VScroll ? SystemInformation.VerticalScrollBarWidth : 0), iHeightOfGridPanel1);


            int iMinHeight = DtaStylePreferences.LinkbarLocationTop + oLinkBar.Height + DtaStylePreferences.LinkbarNextVControlSpacing + oChkBox.Height + 10 + oPanel.Height;
            if (iMinHeight < iBottom)
            {
                iTopOfCtrl += Math.Min(DtaStylePreferences.ControlLocationMaxTop, (iBottom - iMinHeight) / 2);
            }

            oChkBox.Top = iTopOfCtrl;

            oGrid1.Top = oChkBox.Bottom + 10;
            oPanel.Top = oGrid1.Top;

            // Block width is grid 1's exact width, 15 px and the panel width. With a client width
            // of 900 and a block width of 700, the side padding is 100.
            int iCollectiveWidth = oGrid1.ExactWidth + 15 + oPanel.Width;// 15px is the width of the arrows (left/right).
            int iSpaceAvail = Math.Max(this.ClientRectangle.Width, iCollectiveWidth);
            int iSidePad = (iSpaceAvail - iCollectiveWidth) / 2;

            oChkBox.Left = iSidePad;
            oGrid1.Left = iSidePad;
            oPanel.Left = oGrid1.Right + 15;// 15px is the width of the arrows (left/right).

        }

        /// <summary>
        /// Grid panel centered near the top and the plot panel below it across the full width
        /// starting at left 0.
        /// </summary>
        protected void DoNewLayoutGridPanelPlusPlotPanel(Panel oGridPanel, Panel oPlotPanel)
        {
            int iMinHeight = 5 + oGridPanel.Height + oPlotPanel.Height;
            int iTopOfCtrl = 5;
            if (iMinHeight < this.ClientRectangle.Height)
            {
                iTopOfCtrl += Math.Min(45, (this.ClientRectangle.Height - iMinHeight) / 2);
            }

            oGridPanel.Top = iTopOfCtrl;

            // 24 = scrollbar width/height
            int iWidth = Math.Min(
                oGridPanel.Width, this.ClientRectangle.Width - 10 - 24);

            int iAllOfWidth = Math.Max(this.ClientRectangle.Width, oGridPanel.Width);
            // Plot height is the larger of the grid panel's bottom + 5 and the client height minus
            // that bottom + 5.
            int iBuffer = this.ClientRectangle.Height - oGridPanel.Bottom + 5;
            int iPotentialHeight = Math.Max(oGridPanel.Bottom + 5, iBuffer);

            oGridPanel.Left = 5 + Math.Max(0, (iAllOfWidth - oGridPanel.Width) / 2);
            oPlotPanel.Top = oGridPanel.Bottom;
            oPlotPanel.Size = new Size(iAllOfWidth, iPotentialHeight);
            oPlotPanel.Left = 0;
        }

        /// <summary>
        /// A button row above a centered grid, with the button aligned near the grid's right edge.
        /// </summary>
        protected void DoNewLayoutOneGrid_1ButtonRight(Obsaro.UI.Grid.BoundGrid oGrid, Button btn1)
        {
            int iMinHeight = 5 + btn1.Height + 10 + oGrid.ExactHeight;
            int iTopOfCtrl = 5;
            if (iMinHeight < this.ClientRectangle.Height)
            {
                iTopOfCtrl += Math.Min(45, (this.ClientRectangle.Height - iMinHeight) / 2);
            }

            btn1.Top = iTopOfCtrl;
            oGrid.Top = 5 + iTopOfCtrl + btn1.Height;

            int iWidth = Math.Min(
                oGrid.ExactWidth, this.ClientRectangle.Width - 10 - 24);
            int iHeight = Math.Min(
                oGrid.ExactHeight, this.ClientRectangle.Height - oGrid.Top - 24);
            // 24 = scrollbar width/height, in case the GridControls still uses 24pt-meters

            iWidth += 24; iHeight += 24;
            // setting the size without taking scrollbars into account tricks the autosize
            // controlstyle, making the scrollbar visible

            oGrid.Size = new System.Drawing.Size(iWidth, iHeight);
            int iAllOfWidth = Math.Max(this.ClientRectangle.Width, oGrid.Width);
            oGrid.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid.Width) / 2);
            // The button's right edge ends 50 px left of the grid's right edge. For example, with
            // the grid's right edge at 700 and a 100 px button, Left is 550.
            btn1.Left = oGrid.Right - btn1.Width - 50;
        }

        /// <summary>
        /// Two buttons above the grid, sharing the taller button's row height and placed 10 px
        /// apart.
        /// </summary>
        protected void DoNewLayoutOneGrid_2ButtonsRight(Obsaro.UI.Grid.BoundGrid oGrid, Syncfusion.Windows.Forms.Tools.SplitButton btn1, Button btn2)
        {
            int iButtonRowHeight = Math.Max(btn1.Height, btn2.Height);
            int iMinHeight = 5 + iButtonRowHeight + 10 + oGrid.ExactHeight;
            int iTopOfCtrl = 5;
            if (iMinHeight < this.ClientRectangle.Height)
            {
                iTopOfCtrl += Math.Min(45, (this.ClientRectangle.Height - iMinHeight) / 2);
            }

            btn1.Top = btn2.Top = iTopOfCtrl;
            oGrid.Top = 5 + iTopOfCtrl + iButtonRowHeight;

            int iWidth = Math.Min(
                oGrid.ExactWidth, this.ClientRectangle.Width - 10 - 24);
            int iHeight = Math.Min(
                oGrid.ExactHeight, this.ClientRectangle.Height - oGrid.Top - 24);
            // 24 = scrollbar width/height, in case the GridControls still uses 24pt-meters

            iWidth += 24; iHeight += 24;
            // setting the size without taking scrollbars into account tricks the autosize
            // controlstyle, making the scrollbar visible

            oGrid.Size = new System.Drawing.Size(iWidth, iHeight);
            int iAllOfWidth = Math.Max(this.ClientRectangle.Width, oGrid.Width);
            oGrid.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid.Width) / 2);
            // The pair ends 50 px left of the grid's right edge, and the second button starts 10
            // px after the first.
            btn1.Left = oGrid.Right - (btn1.Width + 10 + btn2.Width) - 50;
            btn2.Left = btn1.Right + 10;
        }
        /// <summary>
        /// Same as DoNewLayoutOneGrid but with 60 px more top space for large buttons above the
        /// grid. The minimum height does not include that space.
        /// </summary>
        protected void DoNewLayoutOneGridPlusBigButtons(Obsaro.UI.Grid.BoundGrid oGrid1)
        {
            int iMinHeight = 5 + oGrid1.ExactHeight;
            int iTopOfCtrl = 5;
            if (iMinHeight < this.ClientRectangle.Height)
            {
                iTopOfCtrl += Math.Min(45, (this.ClientRectangle.Height - iMinHeight) / 2);
            }

            // The extra 60 px is added after the vertical offset, and the remaining height is
            // taken from this lower position.
            oGrid1.Top = iTopOfCtrl + 60;

            int iWidth = Math.Min(
                oGrid1.ExactWidth, this.ClientRectangle.Width - 10 - 24);
            int iHeight = Math.Min(
                oGrid1.ExactHeight, this.ClientRectangle.Height - oGrid1.Top - 24);
            // 24 = scrollbar width/height, in case the GridControls still uses 24pt-meters

            iWidth += 24; iHeight += 24;
            // setting the size without taking scrollbars into account tricks the autosize
            // controlstyle, making the scrollbar visible

            oGrid1.Size = new System.Drawing.Size(iWidth, iHeight);

            int iAllOfWidth = Math.Max(this.ClientRectangle.Width, oGrid1.Width);

            oGrid1.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid1.Width) / 2);
        }
        /// <summary>
        /// Date browser, then a fixed-size grid 1, then a scrollable grid 2 that takes the
        /// remaining height, with 10 px gaps.
        /// </summary>
        protected void DoNewLayoutDateBrowserPlusTwoGrids(DateBrowser2 oDateBrowser, Obsaro.UI.Grid.BoundGrid oGrid1, Obsaro.UI.Grid.BoundGrid oGrid2)
        {
            int iMinHeight = 5 + oDateBrowser.Height + 10 + oGrid1.ExactHeight + 10 + oGrid2.ExactHeight;
            int iTopOfCtrl = 5;
            if (iMinHeight < this.ClientRectangle.Height)
            {
                iTopOfCtrl += Math.Min(45, (ClientRectangle.Height - iMinHeight) / 2);
            }

            oDateBrowser.Top = iTopOfCtrl;
            oGrid1.Top = 10 + oDateBrowser.Bottom;

            // Grid 1 is shown at its exact size with scrolling off. Only grid 2 can scroll.
            oGrid1.Size = new System.Drawing.Size(oGrid1.ExactWidth, oGrid1.ExactHeight);

            // Need to turn off scrolling
            oGrid1.VScroll = oGrid1.HScroll = false;

            oGrid2.Top = 10 + oGrid1.Bottom;

            int iWidth = Math.Min(
                oGrid2.ExactWidth, this.ClientRectangle.Width - 10 - 24);
            int iHeight = Math.Min(
                oGrid2.ExactHeight, this.ClientRectangle.Height - oGrid2.Top - 24);
            // 24 = scrollbar width/height, in case the GridControls still uses 24pt-meters

            iWidth += 24; iHeight += 24;
            // setting the size without taking scrollbars into account tricks the autosize
            // controlstyle, making the scrollbar visible

            oGrid2.Size = new System.Drawing.Size(iWidth, iHeight);

            int iAllOfWidth = Math.Max(this.ClientRectangle.Width, oGrid2.Width);

            oGrid1.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid1.Width) / 2);
            oGrid2.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid2.Width) / 2);
            // The date browser's right edge sits 100 px left of whichever grid reaches further
            // right.
            oDateBrowser.Left = Math.Max(oGrid1.Right, oGrid2.Right) - oDateBrowser.Width - 100;
        }
        /// <summary>
        /// Three grids stacked below the date browser's current bottom, 10 px apart. The first two
        /// are fixed-size without scrolling and the third fills the remaining height.
        /// </summary>
        protected void DoNewLayoutDateBrowserPlusThreeGrids(DateBrowser2 oDateBrowser, Obsaro.UI.Grid.BoundGrid oGrid1, Obsaro.UI.Grid.BoundGrid oGrid2, Obsaro.UI.Grid.BoundGrid oGrid3)
        {
            int iMinHeight = 5 + oDateBrowser.Height + 10 + oGrid1.ExactHeight + 10 + oGrid2.ExactHeight + 10 + oGrid3.ExactHeight;
            int iTopOfCtrl = 5;
            if (iMinHeight < this.ClientRectangle.Height)
            {
                iTopOfCtrl += Math.Min(45, (this.ClientRectangle.Height - iMinHeight) / 2);
            }

            oGrid1.Top = 10 + oDateBrowser.Bottom;

            oGrid1.Size = new System.Drawing.Size(oGrid1.ExactWidth, oGrid1.ExactHeight);

            // Need to turn off scrolling
            oGrid1.VScroll = oGrid1.HScroll = false;

            oGrid2.Top = 10 + oGrid1.Bottom;

            oGrid2.Size = new System.Drawing.Size(oGrid2.ExactWidth, oGrid2.ExactHeight);

            // Need to turn off scrolling
            oGrid2.VScroll = oGrid2.HScroll = false;


            oGrid3.Top = 10 + oGrid2.Bottom;

            int iWidth = Math.Min(
                oGrid3.ExactWidth, this.ClientRectangle.Width - 10 - 24);
            int iHeight = Math.Min(
                oGrid3.ExactHeight, this.ClientRectangle.Height - oGrid3.Top - 24);
            // 24 = scrollbar width/height, in case the GridControls still uses 24pt-meters

            iWidth += 24; iHeight += 24;
            // setting the size without taking scrollbars into account tricks the autosize
            // controlstyle, making the scrollbar visible

            oGrid3.Size = new System.Drawing.Size(iWidth, iHeight);

            int iAllOfWidth = Math.Max(this.ClientRectangle.Width, Math.Max(oGrid3.Width, Math.Max(oGrid1.Width, oGrid2.Width)));

            oGrid1.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid1.Width) / 2);
            oGrid2.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid2.Width) / 2);
            oGrid3.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid3.Width) / 2);

            oDateBrowser.Left = iAllOfWidth - oDateBrowser.Width - 100;
        }
        /// <summary>
        /// The small table and the date browser share a top row. The grids start 10 px below
        /// whichever of the two reaches lower.
        /// </summary>
        protected void DoNewLayoutDateBrowserSmallTablePlusTwoGrids(DateBrowser2 oDateBrowser, Control oTable, Obsaro.UI.Grid.BoundGrid oGrid1, Obsaro.UI.Grid.BoundGrid oGrid2)
        {
            int iMinHeight = 5 + Math.Max(oTable.Height, oDateBrowser.Height) + 10 + oGrid1.ExactHeight + 10 + oGrid2.ExactHeight;
            int iTopOfCtrl = 5;
            if (iMinHeight < this.ClientRectangle.Height)
            {
                iTopOfCtrl += Math.Min(45, (this.ClientRectangle.Height - iMinHeight) / 2);
            }

            oTable.Top = oDateBrowser.Top = iTopOfCtrl;
            oGrid1.Top = 10 + Math.Max(oTable.Bottom, oDateBrowser.Bottom);
            // Need to turn off scrolling
            oGrid1.Size = new System.Drawing.Size(oGrid1.ExactWidth, oGrid1.ExactHeight);
            oGrid1.VScroll = oGrid1.HScroll = false;

            oGrid2.Top = 10 + oGrid1.Bottom;
            int iWidth = Math.Min(
                oGrid2.ExactWidth, this.ClientRectangle.Width - 10 - 24);
            int iHeight = Math.Min(
                oGrid2.ExactHeight, this.ClientRectangle.Height - oGrid2.Top - 24);
            // 24 = scrollbar width/height, in case the GridControls still uses 24pt-meters

            iWidth += 24; iHeight += 24;
            // setting the size without taking scrollbars into account tricks the autosize
            // controlstyle, making the scrollbar visible

            oGrid2.Size = new System.Drawing.Size(iWidth, iHeight);

            int iAllOfWidth = Math.Max(this.ClientRectangle.Width, oGrid2.Width);

            oGrid1.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid1.Width) / 2);
            oGrid2.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid2.Width) / 2);
            oTable.Left = Math.Min(oGrid1.Left, oGrid2.Left);
            // The date browser keeps at least a 5 px gap to the right of the table. Otherwise it
            // is placed 100 px in from the right side of the layout width.
            oDateBrowser.Left = Math.Max(oTable.Right + 5, iAllOfWidth - oDateBrowser.Width - 100);
        }
        /// <summary>
        /// Same as the two-grid version with one scrollable grid. The grid is centered using its
        /// width from before it is resized here.
        /// </summary>
        protected void DoNewLayoutDateBrowserSmallTablePlusGrid(DateBrowser2 oDateBrowser, Control oTable, Obsaro.UI.Grid.BoundGrid oGrid1)
        {
            int iMinHeight = 5 + Math.Max(oTable.Height, oDateBrowser.Height) + 10 + oGrid1.ExactHeight;
            int iTopOfCtrl = 5;
            if (iMinHeight < this.ClientRectangle.Height)
            {
                iTopOfCtrl += Math.Min(45, (this.ClientRectangle.Height - iMinHeight) / 2);
            }

            int iAllOfWidth = Math.Max(this.ClientRectangle.Width, oGrid1.Width);

            oTable.Top = oDateBrowser.Top = iTopOfCtrl;
            oGrid1.Top = 10 + Math.Max(oTable.Bottom, oDateBrowser.Bottom);

            oGrid1.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid1.Width) / 2);

            int iWidth = Math.Min(
                oGrid1.ExactWidth, this.ClientRectangle.Width - 10 - 24);
            int iHeight = Math.Min(
                oGrid1.ExactHeight, this.ClientRectangle.Height - oGrid1.Top - 24);
            // 24 = scrollbar width/height, in case the GridControls still uses 24pt-meters

            iWidth += 24; iHeight += 24;
            // setting the size without taking scrollbars into account tricks the autosize
            // controlstyle, making the scrollbar visible

            oGrid1.Size = new System.Drawing.Size(iWidth, iHeight);

            oTable.Left = Math.Min(oGrid1.Left, oGrid1.Left);
            oDateBrowser.Left = Math.Max(oTable.Right + 5, iAllOfWidth - oDateBrowser.Width - 100);
        }
        /// <summary>
        /// Three stacked grids, 10 px apart. The first two are exact-size without scrolling and the
        /// third is scrollable, and each is centered in the widest of them and the client area.
        /// </summary>
        protected void DoNewLayoutThreeGrids(Obsaro.UI.Grid.BoundGrid oGrid1, Obsaro.UI.Grid.BoundGrid oGrid2, Obsaro.UI.Grid.BoundGrid oGrid3)
        {
            int iMinHeight = 5 + oGrid1.ExactHeight + 10 + oGrid2.ExactHeight + 10 + oGrid3.ExactHeight;
            int iTopOfCtrl = 5;
            if (iMinHeight < this.ClientRectangle.Height)
            {
                iTopOfCtrl += Math.Min(45, (ClientRectangle.Height - iMinHeight) / 2);
            }

            oGrid1.Top = iTopOfCtrl;

            oGrid1.Size = new System.Drawing.Size(oGrid1.ExactWidth, oGrid1.ExactHeight);

            // Need to turn off scrolling
            oGrid1.VScroll = oGrid1.HScroll = false;

            oGrid2.Top = 10 + oGrid1.Bottom;

            oGrid2.Size = new System.Drawing.Size(oGrid2.ExactWidth, oGrid2.ExactHeight);

            // Need to turn off scrolling
            oGrid2.VScroll = oGrid2.HScroll = false;


            oGrid3.Top = 10 + oGrid2.Bottom;

            int iWidth = Math.Min(
                oGrid3.ExactWidth, this.ClientRectangle.Width - 10 - 24);
            int iHeight = Math.Min(
                oGrid3.ExactHeight, this.ClientRectangle.Height - oGrid3.Top - 24);
            // 24 = scrollbar width/height, in case the GridControls still uses 24pt-meters

            iWidth += 24; iHeight += 24;
            // setting the size without taking scrollbars into account tricks the autosize
            // controlstyle, making the scrollbar visible

            oGrid3.Size = new System.Drawing.Size(iWidth, iHeight);

            int iAllOfWidth = Math.Max(this.ClientRectangle.Width, Math.Max(oGrid3.Width, Math.Max(oGrid1.Width, oGrid2.Width)));

            oGrid1.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid1.Width) / 2);
            oGrid2.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid2.Width) / 2);
            oGrid3.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid3.Width) / 2);
        }
        /// <summary>
        /// Grid 1, a label, a panel sized to grid 2's exact size, and a scrollable grid 3, stacked
        /// without gaps except where the minimum height includes one.
        /// </summary>
        protected void DoNewLayoutGrid_Label_GridInPanel_Grid(Obsaro.UI.Grid.BoundGrid oGrid1, Label oLabel, Panel oPanel, Obsaro.UI.Grid.BoundGrid oGrid2, Obsaro.UI.Grid.BoundGrid oGrid3)
        {
            int iMinHeight = 5 + oGrid1.ExactHeight + oLabel.Height + oGrid2.ExactHeight + 10 + oGrid3.ExactHeight;
            int iTopOfCtrl = 5;
            if (iMinHeight < this.ClientRectangle.Height)
            {
                iTopOfCtrl = Math.Min(5, (ClientRectangle.Height - iMinHeight) / 2);
            }

            oGrid1.Top = iTopOfCtrl;

            oGrid1.Size = new System.Drawing.Size(oGrid1.ExactWidth, oGrid1.ExactHeight);

            // Need to turn off scrolling
            oGrid1.VScroll = oGrid1.HScroll = false;

            oLabel.Top = oGrid1.Bottom;
            oPanel.Width = oGrid2.Width;
            oPanel.Top = oLabel.Bottom;

            oPanel.Size = new System.Drawing.Size(oGrid2.ExactWidth, oGrid2.ExactHeight);

            // Need to turn off scrolling
            oGrid2.VScroll = oGrid2.HScroll = false;


            oGrid3.Top = oPanel.Bottom;

            int iWidth = Math.Min(
                oGrid3.ExactWidth, this.ClientRectangle.Width - 10 - 24);
            int iHeight = Math.Min(
                oGrid3.ExactHeight, this.ClientRectangle.Height - oGrid3.Top - 24);
            // 24 = scrollbar width/height, in case the GridControls still uses 24pt-meters

            iWidth += 24; iHeight += 24;
            // setting the size without taking scrollbars into account tricks the autosize
            // controlstyle, making the scrollbar visible

            oGrid3.Size = new System.Drawing.Size(iWidth, iHeight);

            int iAllOfWidth = Math.Max(this.ClientRectangle.Width, Math.Max(oGrid3.Width, Math.Max(oGrid1.Width, oGrid2.Width)));

            oGrid1.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid1.Width) / 2);
            oPanel.Left = 5 + Math.Max(0, (iAllOfWidth - oPanel.Width) / 2);
            oGrid3.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid3.Width) / 2);
            oLabel.Left = oPanel.Left;
        }

        /// <summary>
        /// Small table above one scrollable grid. The table is left-aligned with the grid.
        /// </summary>
        protected void DoNewLayoutSmallTablePlusGrid(Control oTable, Obsaro.UI.Grid.BoundGrid oGrid1)
        {
            int iMinHeight = 5 + oTable.Height + 10 + oGrid1.ExactHeight;
            int iTopOfCtrl = 5;
            if (iMinHeight < this.ClientRectangle.Height)
            {
                iTopOfCtrl += Math.Min(45, (this.ClientRectangle.Height - iMinHeight) / 2);
            }

            int iAllOfWidth = Math.Max(this.ClientRectangle.Width, oGrid1.Width);

            oTable.Top = iTopOfCtrl;
            oGrid1.Top = 10 + oTable.Bottom;

            oGrid1.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid1.Width) / 2);

            int iWidth = Math.Min(
                oGrid1.ExactWidth, this.ClientRectangle.Width - 10 - 24);
            int iHeight = Math.Min(
                oGrid1.ExactHeight, this.ClientRectangle.Height - oGrid1.Top - 24);
            // 24 = scrollbar width/height, in case the GridControls still uses 24pt-meters

            iWidth += 24; iHeight += 24;
            // setting the size without taking scrollbars into account tricks the autosize
            // controlstyle, making the scrollbar visible

            oGrid1.Size = new System.Drawing.Size(iWidth, iHeight);

            oTable.Left = Math.Min(oGrid1.Left, oGrid1.Left);
        }
        /// <summary>
        /// Group box above one scrollable grid. The group box is left-aligned with the grid and
        /// then gets the grid's computed width so the two line up.
        /// </summary>
        protected void DoNewLayoutGroupBoxPlusGrid(GroupBox oGroupBox, Obsaro.UI.Grid.BoundGrid oGrid1)
        {
            int iMinHeight = 5 + oGroupBox.Height + 10 + oGrid1.ExactHeight;
            int iTopOfCtrl = 5;
            if (iMinHeight < this.ClientRectangle.Height)
            {
                iTopOfCtrl += Math.Min(45, (this.ClientRectangle.Height - iMinHeight) / 2);
            }

            int iAllOfWidth = Math.Max(this.ClientRectangle.Width, oGrid1.Width);

            oGroupBox.Top = iTopOfCtrl;
            oGrid1.Top = 10 + oGroupBox.Bottom;

            oGrid1.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid1.Width) / 2);

            int iWidth = Math.Min(
                oGrid1.ExactWidth, this.ClientRectangle.Width - 10 - 24);
            int iHeight = Math.Min(
                oGrid1.ExactHeight, this.ClientRectangle.Height - oGrid1.Top - 24);
            // 24 = scrollbar width/height, in case the GridControls still uses 24pt-meters

            iWidth += 24; iHeight += 24;
            // setting the size without taking scrollbars into account tricks the autosize
            // controlstyle, making the scrollbar visible

            oGrid1.Size = new System.Drawing.Size(iWidth, iHeight);

            oGroupBox.Left = Math.Min(oGrid1.Left, oGrid1.Left);

            oGroupBox.Size = new Size(iWidth, oGroupBox.Height);
        }
        /// <summary>
        /// Small table, a fixed-size grid 1 and a scrollable grid 2. The table is aligned with the
        /// leftmost of the two grids.
        /// </summary>
        protected void DoNewLayoutSmallTablePlusTwoGrids(Control oTable, Obsaro.UI.Grid.BoundGrid oGrid1, Obsaro.UI.Grid.BoundGrid oGrid2)
        {
            int iMinHeight = 5 + oTable.Height + 10 + oGrid1.ExactHeight + 10 + oGrid2.ExactHeight;
            int iTopOfCtrl = 5;
            if (iMinHeight < this.ClientRectangle.Height)
            {
                iTopOfCtrl += Math.Min(45, (ClientRectangle.Height - iMinHeight) / 2);
            }
            oTable.Top = iTopOfCtrl;
            oGrid1.Top = 10 + oTable.Bottom;
            // Need to turn off scrolling
            oGrid1.Size = new System.Drawing.Size(oGrid1.ExactWidth, oGrid1.ExactHeight);
            oGrid1.VScroll = oGrid1.HScroll = false;

            oGrid2.Top = 10 + oGrid1.Bottom;
            int iWidth = Math.Min(
                oGrid2.ExactWidth, this.ClientRectangle.Width - 10 - 24);
            int iHeight = Math.Min(
                oGrid2.ExactHeight, this.ClientRectangle.Height - oGrid2.Top - 24);
            // 24 = scrollbar width/height, in case the GridControls still uses 24pt-meters

            iWidth += 24; iHeight += 24;
            // setting the size without taking scrollbars into account tricks the autosize
            // controlstyle, making the scrollbar visible

            oGrid2.Size = new System.Drawing.Size(iWidth, iHeight);

            int iAllOfWidth = Math.Max(this.ClientRectangle.Width, oGrid2.Width);

            oGrid1.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid1.Width) / 2);
            oGrid2.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid2.Width) / 2);
            oTable.Left = Math.Min(oGrid1.Left, oGrid2.Left);
        }
        /// <summary>
        /// Grid 1 at its exact size, with its scrollbars unchanged, and grid 2 below it getting the
        /// same height limit as in DoNewLayoutOneGrid.
        /// </summary>
        protected void DoNewLayoutTwoStackedGrids(Obsaro.UI.Grid.BoundGrid oGrid1, Obsaro.UI.Grid.BoundGrid oGrid2)
        {

            int iMinHeight = 5 + oGrid1.ExactHeight + 10 + oGrid2.ExactHeight;
            int iTopOfCtrl = 5;
            if (iMinHeight < this.ClientRectangle.Height)
            {
                iTopOfCtrl += Math.Min(45, (this.ClientRectangle.Height - iMinHeight) / 2);
            }

            oGrid1.Top = iTopOfCtrl;

            oGrid1.Size = new System.Drawing.Size(oGrid1.ExactWidth, oGrid1.ExactHeight);

            oGrid2.Top = 10 + oGrid1.Bottom;

            int iWidth = Math.Min(
                oGrid2.ExactWidth, this.ClientRectangle.Width - 10 - 24);
            int iHeight = Math.Min(
                oGrid2.ExactHeight + 24, this.ClientRectangle.Height - oGrid2.Top - 24);
            // 24 = scrollbar width/height, in case the GridControls still uses 24pt-meters

            iWidth += 24;
            // setting the size without taking scrollbars into account tricks the autosize
            // controlstyle, making the scrollbar visible

            oGrid2.Size = new System.Drawing.Size(iWidth, iHeight);

            int iAllOfWidth = Math.Max(this.ClientRectangle.Width, oGrid2.Width);

            oGrid1.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid1.Width) / 2);
            oGrid2.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid2.Width) / 2);
        }
        /// <summary>
        /// Single grid with 24 px added to both sizes, centered like the other layouts.
        /// </summary>
        protected void DoNewLayoutSingleSimpleGrid(Obsaro.UI.Grid.BoundGrid oGrid1)
        {

            int iMinHeight = 5 + oGrid1.ExactHeight;
            int iTopOfCtrl = 5;
            if (iMinHeight < this.ClientRectangle.Height)
            {
                iTopOfCtrl += Math.Min(45, (this.ClientRectangle.Height - iMinHeight) / 2);
            }

            oGrid1.Top = iTopOfCtrl;

            int iWidth = Math.Min(
                oGrid1.ExactWidth, this.ClientRectangle.Width - 10 - 24);
            int iHeight = Math.Min(
                oGrid1.ExactHeight, this.ClientRectangle.Height - oGrid1.Top - 24);
            // 24 = scrollbar width/height, in case the GridControls still uses 24pt-meters

            iWidth += 24; iHeight += 24;
            // setting the size without taking scrollbars into account tricks the autosize
            // controlstyle, making the scrollbar visible

            oGrid1.Size = new System.Drawing.Size(iWidth, iHeight);
            int iAllOfWidth = Math.Max(this.ClientRectangle.Width, oGrid1.Width);
            oGrid1.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid1.Width) / 2);
        }
        /// <summary>
        /// Resizes the panel itself to wrap an already placed grid: the grid's bottom plus the
        /// margin for height, and the grid's width plus 5 for width. ResumeLayout(false) skips an
        /// immediate layout pass.
        /// </summary>
        protected void DoLayoutSingleSimpleGridWithVMargin(Obsaro.UI.Grid.BoundGrid oGrid, int iVMargin)
        {
            SuspendLayout();

            Height = iVMargin + oGrid.Bottom;
            Width = 5 + oGrid.Width;

            ResumeLayout(false);
        }

        /// <summary>
        /// Places the given controls in a row above the grid, centers the grid,
        /// and packs the left controls from the grid's first visible column and
        /// the right controls after them.
        /// </summary>
        /// <param name="oGrid">The grid beneath the controls</param>
        /// <param name="controlsLeft">Controls packed from the grid's left edge</param>
        /// <param name="controlsRight">Controls packed after the left controls</param>
        protected void LayoutHelperFunction(Obsaro.UI.Grid.BoundGrid oGrid, Control[] controlsLeft, Control[] controlsRight)
        {
            // Does nothing unless both arrays are non-null. Empty arrays are accepted.
            if (controlsLeft == null || controlsRight == null)
            {
                return;
            }

            //find the height of the tallest control
            int heightmax = 0;
            // All controls share one row as tall as the tallest of them, and the grid starts 5 px
            // below that row.
            foreach (var c in controlsLeft)
                heightmax = Math.Max(heightmax, c.Height);
            foreach (var c in controlsRight)
                heightmax = Math.Max(heightmax, c.Height);

            // Same vertical offset rule as the other layouts: half of the spare height, capped at
            // 45 px.
            int iMinHeight = 5 + heightmax + 10 + oGrid.ExactHeight;
            int iTopOfCtrl = 5;
            if (iMinHeight < this.ClientRectangle.Height)
            {
                iTopOfCtrl += Math.Min(45, (this.ClientRectangle.Height - iMinHeight) / 2);
            }

            foreach (var c in controlsLeft)
                c.Top = iTopOfCtrl;

            foreach (var c in controlsRight)
                c.Top = iTopOfCtrl;

            oGrid.Top = 5 + iTopOfCtrl + heightmax;

            int iWidth = Math.Min(
                oGrid.ExactWidth, this.ClientRectangle.Width - 10 - 24);
            int iHeight = Math.Min(
                oGrid.ExactHeight, this.ClientRectangle.Height - oGrid.Top - 24);
            // 24 = scrollbar width/height, in case the GridControls still uses 24pt-meters

            iWidth += 24; iHeight += 24;
            // setting the size without taking scrollbars into account tricks the autosize
            // controlstyle, making the scrollbar visible

            oGrid.Size = new System.Drawing.Size(iWidth, iHeight);
            int iAllOfWidth = Math.Max(this.ClientRectangle.Width, oGrid.Width);
            oGrid.Left = 5 + Math.Max(0, (iAllOfWidth - oGrid.Width) / 2);

            //grid's hidden column is usually [1,1] (for hiding [1,0]) when it is needed.
            //find the left boundary of the grid, by measuring the leftmost visible column
            int iNextLeft = oGrid.Left;
            // If cell [1, 1] has the Invisible or SelectionTick style, packing starts after column
            // 1 so the controls line up with the first visible data column.
            if (oGrid[1, 1].BaseStyle.Equals("Invisible") || oGrid[1, 1].BaseStyle.Equals("SelectionTick"))
            {
                iNextLeft = oGrid.Left + oGrid.ColWidthEntries[1].Width;
            }

            //pack the controls 5px apart 
            foreach (var c in controlsLeft)
            {
                c.Left = iNextLeft;
                iNextLeft = c.Right + 5;
            }
            // The right group starts 50 px after the left group. For example, with the grid at
            // 100, column 1 20 px wide and left controls 80 px and 60 px wide, they span 120–200
            // and 205–265, and the right group starts at 270 + 50 = 320.
            iNextLeft += 50;

            //pack the controls 5px apart 
            foreach (var c in controlsRight)
            {
                c.Left = iNextLeft;
                iNextLeft = c.Right + 5;
            }
        }

        #endregion

        #region Multiple window support methods
        /// <summary>
        /// Gets number of rows per winding pair
        /// </summary>
        /// <param name="eWindingPair"></param>
        /// <returns>Number of rows per winding pair</returns>
        protected int TapChangerRowsPerWindingPair(EWindingPairs eWindingPair)
        {
            // Splits the pair into its two windings. The row count is the larger tap changer count
            // of the two.
            EWinding eWindingL, eWindingH;
            eWindingL = DataModel.GetWinding1FromWindingPair(eWindingPair);
            eWindingH = DataModel.GetWinding2FromWindingPair(eWindingPair);

            List<TapChangerNameplate> cTCNPL = m_oModel.GetTapChangerListByWinding(eWindingL);
            List<TapChangerNameplate> cTCNPH = m_oModel.GetTapChangerListByWinding(eWindingH);

            // Need at least one row per winding pair, even if no tap changer exists for the winding
            if (cTCNPL.Count == 0 && cTCNPH.Count == 0)
            {
                // For example, no tap changers on either winding gives 1, and two on H with one on
                // L gives 2.
                return 1;
            }

            return Math.Max(cTCNPL.Count, cTCNPH.Count);
        }

        /// <summary>
        /// Gets number of rows per apparatus
        /// </summary>
        /// <returns>Number of rows per apparatus</returns>
        protected int TapChangerRowsPerApparatus()
        {
            // Get winding pair count based on apparatus type
            int iTCRPL = TapChangerRowsPerWindingPair(EWindingPairs.HighToLow);

            // Only the three-winding types check the HV and TV pairs as well. All other apparatus
            // use the HighToLow pair alone.
            switch (m_oModel.ApparatusType)
            {
                // Three-winding types take the largest row count over the winding pairs checked
                // here. Other apparatus use the HighToLow value alone.
                case EApparatus.AutotransformerWithTertiary:
                case EApparatus.ThreeWindingTransformer:
                    int iTCRPH = TapChangerRowsPerWindingPair(EWindingPairs.HighToLow);
                    int iTCRPT = TapChangerRowsPerWindingPair(EWindingPairs.LowToTertiary);
                    return Math.Max(iTCRPL, Math.Max(iTCRPH, iTCRPT));
            } // switch (m_oModel.ApparatusType)
            return iTCRPL;
        }

        /// <summary>
        /// Method to set up tap changer window related validations and information
        /// </summary>
        /// <param name="oGrid"></param>
        /// <param name="eWinding"></param>
        /// <param name="ixRowHeader"></param>
        /// <param name="ixLabelCol"></param>
        /// <param name="ixTapPosCol"></param>
        public void SetupTapChangerWindingHeaders(BoundGrid oGrid, EWinding eWinding, int ixRowHeader, int ixLabelCol, int ixTapPosCol)
        {
            // With no tap changers on the winding, both the label and position columns are hidden.
            // Otherwise both are shown and the position header gets the tap changer type and the
            // winding name.
            List<TapChangerNameplate> cTC = m_oModel.GetTapChangerListByWinding(eWinding);

            if (cTC.Count == 0)
            {
                oGrid.HideCols[ixLabelCol] = true;
                oGrid.HideCols[ixTapPosCol] = true;
                return;
            }

            oGrid.HideCols[ixTapPosCol] = false;
            oGrid[ixRowHeader, ixTapPosCol].Text = BuildWindingTapChangerHeader(m_oModel.ApparatusType, cTC, eWinding, "\n");
            oGrid.HideCols[ixLabelCol] = false;
        }

        /// <summary>
        /// Builds the tap changer column header for a winding
        /// </summary>
        /// <param name="eApparatus">Type of apparatus</param>
        /// <param name="cTCNP">List of tap changer nameplate</param>
        /// <param name="eWinding">Specific winding</param>
        /// <param name="sSeparator">Separation</param>
        /// <returns>Tap changer column header</returns>
        private string BuildWindingTapChangerHeader(EApparatus eApparatus, List<TapChangerNameplate> cTCNP, EWinding eWinding, string sSeparator)
        {
            // Records whether any nameplate is DETC and whether any is LTC, and leaves the header
            // wording to FormatTapChangerHeader.
            bool bHasDETC = false;
            bool bHasOLTC = false;

            foreach (TapChangerNameplate oTCNP in cTCNP)
            {
                bHasDETC |= (oTCNP.TapChangerType == ETapChangerType.DETC);
                bHasOLTC |= (oTCNP.TapChangerType == ETapChangerType.LTC);
            }

            return FormatTapChangerHeader(eApparatus, bHasDETC, bHasOLTC, eWinding, sSeparator);
        }

        /// <summary>
        /// Method to build the HV, LV and LVR column header title for controls
        /// </summary>
        /// <param name="eApparatus"></param>
        /// <param name="cTapChangers"></param>
        /// <param name="eWinding"></param>
        /// <param name="sSeparator"></param>
        /// <returns></returns>
        public static string BuildWindingTapChangerHeader(EApparatus eApparatus, List<TapChangerRefFields> cTapChangers, EWinding eWinding, string sSeparator)
        {
            // Same type check as the private overload, but reads the type from tap changer
            // references instead of nameplates.
            bool bHasDETC = false;
            bool bHasOLTC = false;

            foreach (TapChangerRefFields oTC in cTapChangers)
            {
                bHasDETC |= (oTC.TapChangerType == ETapChangerType.DETC);
                bHasOLTC |= (oTC.TapChangerType == ETapChangerType.LTC);
            }

            return FormatTapChangerHeader(eApparatus, bHasDETC, bHasOLTC, eWinding, sSeparator);
        }

        /// <summary>
        /// Uses a line break as the separator.
        /// </summary>
        private static string BuildWindingTapChangerHeader(EApparatus eApparatus, List<TapChangerRefFields> cTapChangers, EWinding eWinding)
        {
            return BuildWindingTapChangerHeader(eApparatus, cTapChangers, eWinding, "\n");
        }

        /// <summary>
        /// Produces "name" + separator + "(winding)". DETC only uses the DETC name, LTC only uses
        /// the OLTC name, both use "DETC / OLTC", and neither leaves the name empty so the result
        /// starts with the separator.
        /// </summary>
        private static string FormatTapChangerHeader(EApparatus eApparatus, bool bHasDETC, bool bHasOLTC, EWinding eWinding, string sSeparator)
        {
            string sRetVal = string.Empty;
            if (bHasDETC && !bHasOLTC)
            {
                sRetVal = SR.AppTaps_DETCName;
            }
            else if (!bHasDETC & bHasOLTC)
            {
                sRetVal = SR.AppTaps_OLTCName;
            }
            else if (bHasDETC & bHasOLTC)
            {
                sRetVal = string.Format("{0} / {1}", SR.AppTaps_DETCName, SR.AppTaps_OLTCName);
            }

            return string.Format("{0}{1}({2})", sRetVal, sSeparator, DataModel.BuildWindingHeader(eApparatus, eWinding));
        }

        /// <summary>
        /// Fills the tap changer label and position rows for a winding
        /// </summary>
        /// <param name="oGrid">The Grid control to be populated</param>
        /// <param name="oListener">the change listener for the combobox</param>
        /// <param name="eWinding"></param>
        /// <param name="cTCRefs"></param>
        /// <param name="ixRelRow">row of the first windimg pairs</param>
        /// <param name="ixLabelCol"></param>
        /// <param name="ixTCPosCol"></param>
        /// <param name="sDataMember"></param>
        protected void PopulateTapChangerRows(BoundGrid oGrid, ICellChangeListener oListener, EWinding eWinding, TapChangerReferences cTCRefs, int ixRelRow, int ixLabelCol, int ixTCPosCol, string sDataMember)
        {
            // Uses the row count for the whole apparatus, so every winding's block has the same
            // height.
            int iTCRPG = TapChangerRowsPerApparatus();
            PopulateTapChangerRows(oGrid, oListener, cTCRefs.ReferencesByWinding(m_oModel, eWinding), iTCRPG, ixRelRow, ixLabelCol, ixTCPosCol, sDataMember);
        }
        protected void PopulateTapChangerRows(BoundGrid oGrid, ICellChangeListener oListener, EWindingPairs eWindingPair, EWinding eWinding, TapChangerReferences cTCRefs, int ixRelRow, int ixLabelCol, int ixTCPosCol, string sDataMember)
        {
            // Uses the row count for one winding pair instead of the whole apparatus.
            int iTCRPG = TapChangerRowsPerWindingPair(eWindingPair);
            PopulateTapChangerRows(oGrid, oListener, cTCRefs.ReferencesByWinding(m_oModel, eWinding), iTCRPG, ixRelRow, ixLabelCol, ixTCPosCol, sDataMember);
        }
        /// <summary>
        /// Writes one row per tap changer reference starting at ixRelRow: a read-only label and a
        /// position cell. Rows still missing up to iMinRows are then filled with header style.
        /// </summary>
        private void PopulateTapChangerRows(BoundGrid oGrid, ICellChangeListener oListener, List<TapChangerRefFields> cTCRefs, int iMinRows, int ixRelRow, int ixLabelCol, int ixTCPosCol, string sDataMember)
        {
            TapChangerNameplates oTCNPs = m_oModel.GetTapChangerNameplates();
            int ixTCRef = 0;
            foreach (TapChangerRefFields oTCRef in cTCRefs)
            {
                TapChangerNameplate oTCNP = oTCRef.GetTapChangerNameplate(m_oModel);
                // Add tapchanger label and position combobox base on windingrows
                string sTC = m_oModel.BuildTapChangerLabel(oTCNP);


                // The choice list is the nameplate's step positions filtered by the custom tap
                // list and the custom-positions-only setting.
                StringCollection cPositions = oTCNP.GetFilteredStepPositions(oTCNPs.CustomTapList, oTCNPs.UseOnlyCustomTapPositionsInTests);
                                
                string sPosition = "";
                sPosition = oTCNP.GetStepPosition(oTCRef.Position, false);

                oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cell(ixRelRow + ixTCRef, ixLabelCol));
                oGrid.SetCellValue(ixRelRow + ixTCRef, ixLabelCol, sTC);

                // A non-null data member makes the position an editable combo bound to the
                // reference. Null gives a read-only display.
                if (sDataMember != null)
                {
                    oGrid.SetBaseStyle(EGridBaseStyle.EditableControlWithHover, GridRangeInfo.Cell(ixRelRow + ixTCRef, ixTCPosCol));
                    oGrid.SetChoiceListBinding(ixRelRow + ixTCRef, ixTCPosCol, oListener, oTCRef, null, sDataMember, cPositions);
                    oGrid.SetCellValue(ixRelRow + ixTCRef, ixTCPosCol, sPosition);
                }
                else
                {
                    /* R E A D   O N L Y   B E L O W * * * */

                    if (oTCRef.Position != -1)
                    {
                        oGrid.SetCellValue(ixRelRow + ixTCRef, ixTCPosCol, sPosition); // Just display value if it is not -1 (meaning it is considered blank)
                    }
                }

                ixTCRef++;
            }
            // For example, with iMinRows 3 and one reference, rows ixRelRow + 1 to ixRelRow + 2
            // across the label through position columns get header style.
            if (iMinRows > ixTCRef)
            {
                oGrid.SetBaseStyle(EGridBaseStyle.HeaderText, GridRangeInfo.Cells(ixRelRow + ixTCRef, ixLabelCol, ixRelRow + iMinRows - 1, ixTCPosCol));
            }
        }
        /// <summary>
        /// Wraps a single reference in a new collection and runs the same check.
        /// </summary>
        protected bool OLTCNameplatesValid(TapChangerRefFields oTCRefField, DataModel oModel)
        {
            TapChangerReferences oTCRefs = new TapChangerReferences();
            oTCRefs.References.Add(oTCRefField);
            return OLTCNameplatesValid(oTCRefs, oModel);
        }

        /// <summary>
        /// Collects every LTC reference whose nameplate exists and defines zero neutral positions,
        /// and asks whether to fix them now. DETC references and unknown ids are not checked.
        /// </summary>
        protected bool OLTCNameplatesValid(TapChangerReferences oTCRefs, DataModel oModel)
        {
            StringBuilder oNameplateError = new StringBuilder();
            foreach (TapChangerRefFields oTCRef in oTCRefs.References)
            {
                if (oTCRef.TapChangerType == ETapChangerType.LTC)
                {
                    TapChangerNameplate oTCNP = oModel.FindTapChanger(oTCRef.TCId);
                    if (oTCNP != null && oTCNP.NeutralPositions == 0)
                    {
                        string sTC = m_oModel.BuildTapChangerLabel(oTCNP);
                        oNameplateError.AppendFormat("  {0}\n", sTC);
                    }
                }
            }

            if (oNameplateError.Length > 0)
            {
                oNameplateError.Append("\n");
                oNameplateError.Append(SR.TapChanger_CorrectThisNowQuestion);

                string sPopup = SR.TapChanger_NoNeutralPositionDefined + "\n";
                sPopup += oNameplateError.ToString();

                // "Yes" opens the tap changer tab of the nameplate page. The result is false
                // either way.
                if (DialogResult.Yes == FlexibleMessageBox.Show(this, sPopup, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.YesNo, MessageBoxIcon.Error))
                {
                    DtaDispatcher.MainForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Nameplate, EDtaApparatusTabs.TapChanger, true);
                }
                // Returns false whenever at least one nameplate was listed, so the caller should
                // not continue with the test.
                return false;
            }
            return true;
        }

        #endregion

        #endregion

        /// <summary>
        /// Designer setup: sets the control name and a default size that the layout methods later
        /// adjust.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DtaLeafPanelBase
            // 
            this.Name = "DtaLeafPanelBase";
            this.Size = new System.Drawing.Size(1153, 616);
            this.ResumeLayout(false);

        }
    }
}
