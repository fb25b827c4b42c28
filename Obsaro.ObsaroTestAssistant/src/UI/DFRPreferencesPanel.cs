/*
 * Builds a preferences page whose controls edit two stores: plot appearance in m_oPrefs, and test
 * defaults, model checkboxes and library limits in Dta.SessionPreferences. The constructor creates
 * the controls, sets localized captions and binds the frequency combo boxes before it wires any
 * handler, so setup writes nothing back. OnLoad first repairs stored limits with the static
 * ValidateDfrPreferences and then copies the session into the controls with FillForm, which
 * OnActivated repeats; ResyncToModel does the same for the plot controls from m_oPrefs. Two flags
 * link these steps: m_bIgnoreEvents mutes most handlers while code fills controls, and
 * m_bRegistryUpdateRequired gathers edits until the Leave handler saves them in one write. Each
 * limit box follows the same path: parse, range-check with the validator that the load-time repair
 * also uses, then store or revert.
 */
using BelreLio;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.UI.LeafPanels;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obsaro.DtaCommon;
using Obsaro.Plotting.Preferences;
using Obsaro.Plotting.Model;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Preferences page for frequency response tests. Plot appearance goes to
    /// PlotModel.PlotPreferences and is applied at once. Frequencies, error mode, model checkboxes
    /// and library limits go to Dta.SessionPreferences and are saved on Leave.
    /// </summary>
    public class DFRPreferencesPanel : LeafPanelBase
    {
        /// <summary>
        /// Plot appearance edits go into this object and are announced at once with
        /// NotifyPreferencesChanged. They never set m_bRegistryUpdateRequired, so Leave does not
        /// save them.
        /// </summary>
        private SessionPlotPreferences m_oPrefs = PlotModel.PlotPreferences;
        /// <summary>
        /// Set by every limit, frequency, mode and checkbox edit and by a repair in OnLoad. It is
        /// cleared only after the save in PlotPreferencesPanel_Leave.
        /// </summary>
        private bool m_bRegistryUpdateRequired = false;
        /// <summary>
        /// True while code fills the controls, so handlers that check it ignore the resulting
        /// change events instead of writing values back.
        /// </summary>
        private bool m_bIgnoreEvents = false;

        /// <summary>
        /// Handlers are wired after InitializeListBoxes, so binding the frequency lists raises no
        /// handler calls.
        /// </summary>
        public DFRPreferencesPanel()
        {
            // Creates every control the later steps touch, so it must run before the captions,
            // bindings and handler wiring below.
            InitializeComponent();
            // Replaces the designer's placeholder captions, the texts that start with "$", with
            // localized strings.
            InitializeLiterals();
            // Needs Dta.SessionPreferences to be ready, because it reads the line frequency and
            // the stored start and stop frequencies.
            InitializeListBoxes();
            // Only the plotting group is shown. The hidden groups keep their handlers wired and
            // are still filled by FillForm.
            grpDfrDefaults.Visible = false;
            // Controls in a hidden group cannot take focus, so the user cannot reach their
            // Validated handlers until the group is shown again. The combo boxes and checkboxes
            // can still change through FillForm.
            grpLibraryLimits.Visible = false;
            grpDfrModelParams.Visible = false;

            // These handlers do not check m_bIgnoreEvents. CheckedChanged fires only when the
            // value actually changes, so when FillForm changes a box it writes the same session
            // value back and also marks the settings for saving.
            this.chkRho.CheckedChanged += new EventHandler(this.chkRho_CheckedChanged);
            this.chkSigma.CheckedChanged += new EventHandler(this.chkSigma_CheckedChanged);
            this.chkEpsilonPrime.CheckedChanged += new EventHandler(this.chkEpsilonPrime_CheckedChanged);
            this.chkEpsilonPrime2.CheckedChanged += new EventHandler(this.chkEpsilonPrime2_CheckedChanged);
            this.chkImZ.CheckedChanged += new EventHandler(this.chkImZ_CheckedChanged);
            this.chkReZ.CheckedChanged += new EventHandler(this.chkReZ_CheckedChanged);
            this.chkTheta.CheckedChanged += new EventHandler(this.chkTheta_CheckedChanged);
            this.chkZ.CheckedChanged += new EventHandler(this.chkZ_CheckedChanged);
            this.chkC.CheckedChanged += new EventHandler(this.chkC_CheckedChanged);
            this.chkDF.CheckedChanged += new EventHandler(this.chkDF_CheckedChanged);
            this.chkPF.CheckedChanged += new EventHandler(this.chkPF_CheckedChanged);
            this.chkCprime2.CheckedChanged += new EventHandler(this.chkCprime2_CheckedChanged);
            this.chkCprime.CheckedChanged += new EventHandler(this.chkCprime_CheckedChanged);
            this.chkRp.CheckedChanged += new EventHandler(this.chkRp_CheckedChanged);
            this.chkCp.CheckedChanged += new EventHandler(this.chkCp_CheckedChanged);
            this.chkRs.CheckedChanged += new EventHandler(this.chkRs_CheckedChanged);
            this.chkCS.CheckedChanged += new EventHandler(this.chkCS_CheckedChanged);
            // These two frequency handlers and the error-mode handler check m_bIgnoreEvents and
            // also compare with the session value, so only a real change sets the save flag.
            this.cmbStartFrequency.SelectedIndexChanged += new EventHandler(this.cmbStartFrequency_SelectedIndexChanged);
            this.cmbStopFrequency.SelectedIndexChanged += new EventHandler(this.cmbStopFrequency_SelectedIndexChanged);
            this.cmbErrorHandlingMode.SelectedIndexChanged += new EventHandler(this.cmbErrorHandlingMode_SelectedIndexChanged);
            // WinForms raises Validated after focus leaves a box and validation has passed, so
            // each limit is checked once per edit and not on every keystroke.
            this.txtXBarrierLower.Validated += new EventHandler(this.txtXBarrierLower_Validated);
            this.txtXBarrierUpper.Validated += new EventHandler(this.txtXBarrierUpper_Validated);
            this.txtYSpacersLower.Validated += new EventHandler(this.txtYSpacersLower_Validated);
            this.txtYSpacersUpper.Validated += new EventHandler(this.txtYSpacersUpper_Validated);
            this.txtCondLower.Validated += new EventHandler(this.txtCondLower_Validated);
            this.txtCondUpper.Validated += new EventHandler(this.txtCondUpper_Validated);
            this.txtAirVacLower.Validated += new EventHandler(this.txtAirVacLower_Validated);
            this.txtAirVacUpper.Validated += new EventHandler(this.txtAirVacUpper_Validated);
            this.txtOilActiveEnergy.Validated += new EventHandler(this.txtOilActiveEnergy_Validated);
            this.txtRandNumber.Validated += new EventHandler(this.txtRandNumber_Validated);
            // This is hooked to Validated, not CheckedChanged. The sub-band setting is stored,
            // flagged and announced when focus leaves the box, not on each click.
            this.chkEnableSubband.Validated += new EventHandler(this.chkEnableSubband_CheckedChanged);

            // The two pickers get their tab captions and colour groups before their ColorSelected
            // handlers are attached.
            InitializeColorPicker(btnPlotGridColorPicker);
            InitializeColorPicker(btnPlotBGColorPicker);
            this.btnPlotBGColorPicker.ColorSelected += new System.EventHandler(this.btnPlotBGColorPicker_ColorSelected);
            this.btnPlotGridColorPicker.ColorSelected += new System.EventHandler(this.btnPlotGridColorPicker_ColorSelected);
            // ValueChanged also fires when code sets Value to a different number. That is why
            // ResyncToModel raises m_bIgnoreEvents before it sets the spinner.
            this.spinTraceThickness.ValueChanged += new EventHandler(this.spinTraceThickness_ValueChanged);
            this.chkShowPlotGridLines.CheckedChanged += new EventHandler(this.chkShowPlotGridLines_CheckedChanged);
            // This box is in the visible plotting group, but its handler writes to
            // Dta.SessionPreferences and not to m_oPrefs.
            this.chkSnapCursorToXAxis.CheckedChanged += new EventHandler(this.chkSnapCursorToXAxis_CheckedChanged);
            // Leave is the only point where this panel writes the registry.
            this.Leave += new EventHandler(this.PlotPreferencesPanel_Leave);

            // Fill docking sizes the panel to its host. The designer's AutoScroll setting then
            // lets the groups scroll when the host is smaller.
            this.Dock = DockStyle.Fill;
        }

        #region [ Initialization ]

        /// <summary>
        /// Called only from the constructor, so captions are set once and are not refreshed when
        /// the page is activated again.
        /// </summary>
        private void InitializeLiterals()
        {
            //Group boxes
            grpPlotting.Text = SR.PrefsDfrPlot_Plotting;
            // Captions of the hidden groups are set as well, so showing a group again needs no
            // further text setup.
            grpDfrModelParams.Text = SR.PrefsDfrPlot_Parameters;
            grpComplexC.Text = SR.PrefsDfrPlot_ComplexCapacitanceModel;
            grpConventional.Text = SR.PrefsDfrPlot_ConventionalModel;
            grpDielectric.Text = SR.PrefsDfrPlot_DielectricModel;
            grpOhmic.Text = SR.PrefsDfrPlot_OhmicModel;
            grpParallel.Text = SR.PrefsDfrPlot_ParallelCircuitModel;
            grpSeries.Text = SR.PrefsDfrPlot_SeriesCircuitModel;
            grpZPolar.Text = SR.PrefsDfrPlot_ZPolarModel;
            grpZRect.Text = SR.PrefsDfrPlot_ZRectangularModel;
            grpDfrDefaults.Text = SR.PrefsDfrPlot_DfrDefaults;
            //Labels
            lblStartFrequency.Text = SR.PrefsDfrPlot_StartFrequency;
            lblStopFrequency.Text = SR.PrefsDfrPlot_StopFrequency;
            lblErrorHandlingMode.Text = SR.PrefsDfr_ErrorHandlingMode;
            grpLibraryLimits.Text = SR.PrefsDfrPlot_LibraryLimits;
            lblXBarrierLower.Text = SR.PrefsDfrPlot_XBarrierLower;
            lblXBarrierUpper.Text = SR.PrefsDfrPlot_XBarrierUpper;
            lblYSpacersLower.Text = SR.PrefsDfrPlot_YSpacersLower;
            lblYSpacersUpper.Text = SR.PrefsDfrPlot_YSpacersUpper;
            lblCondLower.Text = SR.PrefsDfrPlot_CondLower;
            lblCondUpper.Text = SR.PrefsDfrPlot_CondUpper;
            lblAirVacLower.Text = SR.PrefsDfrPlot_AirVacLower;
            lblAirVacUpper.Text = SR.PrefsDfrPlot_AirVacUpper;
            lblOilActiveEnergy.Text = SR.PrefsDfrPlot_OilActiveEnergy;
            lblStartRandNumber.Text = SR.PrefsDfrPlot_StartRandNumber;
            lblEnableSubband.Text = SR.PrefsDfrPlot_AllowSubband;
            lblThickness.Text = SR.PlotPrefs_LineThickness;
            lblPlotBg.Text = SR.PlotPrefs_BackgroundColor;
            // This caption comes from the plotting library's string table, not from this
            // assembly's SR.
            chkShowPlotGridLines.Text = Plotting.LocalizedStrings.SR.PrefPlot_ShowGrid;
            lblGridLinesColor.Text = SR.PlotPrefs_GridLinesColor;
            chkSnapCursorToXAxis.Text = SR.PlotPrefs_SnapCursorToXAxis;
        }

        /// <summary>
        /// Fills both frequency combo boxes from one generated list and loads the three error-mode
        /// captions. Everything it sets is done with events muted.
        /// </summary>
        private void InitializeListBoxes()
        {
            // Suppresses the selection events raised by binding the data sources and setting the
            // text below.
            m_bIgnoreEvents = true;
            // The list depends on the session's line frequency. It is built only here, in the
            // constructor, so a later change to that setting does not rebuild it for this panel.
            List<double> lfFreqs = DfrFrequencyHelper.CreateGeneratedFrequencyPoints(1000, 0.0001,
                                                                                    1000, 0.0001,
                                                                                    Dta.SessionPreferences.LineFrequency);
            // Two separate lists keep the start and stop selections independent. WinForms binding
            // tracks one position per data source, so a shared list would move both boxes
            // together.
            System.Collections.ArrayList startItems = new System.Collections.ArrayList();
            System.Collections.ArrayList stopItems = new System.Collections.ArrayList();
            // A null frequency list leaves both combo boxes bound to empty lists.
            if (lfFreqs != null)
            {
                foreach (double dFreq in lfFreqs)
                {
                    // The double is boxed once and the same object is given to both elements.
                    // Value therefore stays a boxed double, which the frequency handlers unbox
                    // with a plain (double) cast.
                    object oFreq = dFreq;
                    // The shown text is the double's default ToString, so it follows the current
                    // culture. For example, 0.0001 shows as "0.0001" and 1000 as "1000".
                    startItems.Add(new DataSourceElement(oFreq, oFreq.ToString()));
                    stopItems.Add(new DataSourceElement(oFreq, oFreq.ToString()));
                }
            }
            // Display and Value name the DataSourceElement properties that supply the shown text
            // and SelectedValue.
            this.cmbStartFrequency.DisplayMember = "Display";
            this.cmbStartFrequency.ValueMember = "Value";
            this.cmbStartFrequency.DataSource = startItems;
            this.cmbStartFrequency.SelectedText = Dta.SessionPreferences.DfrStartFrequency.ToString();
            this.cmbStopFrequency.DisplayMember = "Display";
            this.cmbStopFrequency.ValueMember = "Value";
            this.cmbStopFrequency.DataSource = stopItems;
            this.cmbStopFrequency.SelectedText = Dta.SessionPreferences.DfrStopFrequency.ToString();
            // Item order must match EDFRErrorHandlingMode. The combo index is cast to and from
            // that enum directly.
            string[] list = { SR.PrefsDfrErrorHandling_Abort, SR.PrefsDfrErrorHandling_Ignore, SR.PrefsDfrErrorHandling_Retry };
            // Added only here and never cleared. FillForm only changes the selection, so repeated
            // fills do not duplicate the entries.
            cmbErrorHandlingMode.Items.AddRange(list);
            // Cleared before the constructor wires the handlers, so the guard is off by the time
            // the user can make an edit.
            m_bIgnoreEvents = false;
        }

        /// <summary>
        /// Copies every session value into the controls. It runs on load and on every activation,
        /// so the page always shows the current session values.
        /// </summary>
        private void FillForm()
        {
            // Events are suppressed for the combo boxes and text handlers only; see the checkbox
            // handlers for the exception.
            m_bIgnoreEvents = true;
            // Every value below is read from this one session preferences object.
            SessionDtaPreferences dtaPreferences = Dta.SessionPreferences;
            // The model boxes start unchecked from the designer. On the first fill, only models
            // enabled in the session raise their handlers; on later fills, only boxes whose
            // session value changed elsewhere do.
            chkRho.Checked = dtaPreferences.EnableDfrRho;
            chkSigma.Checked = dtaPreferences.EnableDfrSigma;
            chkEpsilonPrime.Checked = dtaPreferences.EnableDfrEpsilonPrime;
            chkEpsilonPrime2.Checked = dtaPreferences.EnableDfrEpsilonPrime2;
            chkImZ.Checked = dtaPreferences.EnableDfrImZ;
            chkReZ.Checked = dtaPreferences.EnableDfrReZ;
            chkTheta.Checked = dtaPreferences.EnableDfrTheta;
            chkZ.Checked = dtaPreferences.EnableDfrZ;
            chkC.Checked = dtaPreferences.EnableDfrC;
            chkDF.Checked = dtaPreferences.EnableDfrDF;
            chkPF.Checked = dtaPreferences.EnableDfrPF;
            chkCprime2.Checked = dtaPreferences.EnableDfrCprime2;
            chkCprime.Checked = dtaPreferences.EnableDfrCprime;
            chkRp.Checked = dtaPreferences.EnableDfrRp;
            chkCp.Checked = dtaPreferences.EnableDfrCp;
            chkRs.Checked = dtaPreferences.EnableDfrRs;
            chkCS.Checked = dtaPreferences.EnableDfrCs;
            // With m_bIgnoreEvents set, the SelectedIndexChanged handlers return at once, so
            // matching the stored frequencies here never sets the save flag.
            this.cmbStartFrequency.SelectedValue = dtaPreferences.DfrStartFrequency;
            this.cmbStopFrequency.SelectedValue = dtaPreferences.DfrStopFrequency;
            // The stored mode must be 0, 1 or 2. SelectedIndex throws for any other index.
            this.cmbErrorHandlingMode.SelectedIndex = Convert.ToInt32(dtaPreferences.DfrErrorHandlingMode);
            // Barrier and spacer bounds are stored as fractions 0–1 and shown as percent. For
            // example, 0.25 shows "25".
            txtXBarrierLower.Text = (dtaPreferences.XLowerBound * 100).ToString();
            txtXBarrierUpper.Text = (dtaPreferences.XUpperBound * 100).ToString();
            txtYSpacersLower.Text = (dtaPreferences.YLowerBound * 100).ToString();
            txtYSpacersUpper.Text = (dtaPreferences.YUpperBound * 100).ToString();
            // Conductivities are stored in S/m and shown in pS/m. For example, 2E-12 / 1E-12 shows
            // "2".
            txtCondLower.Text = (dtaPreferences.ConductivityLowerBound / 1E-12).ToString();
            txtCondUpper.Text = (dtaPreferences.ConductivityUpperBound / 1E-12).ToString();
            txtAirVacLower.Text = (dtaPreferences.AirVacuumLowerBound / 1E-12).ToString();
            txtAirVacUpper.Text = (dtaPreferences.AirVacuumUpperBound / 1E-12).ToString();
            // Activation energy and the start number are shown unscaled, the same way their
            // handlers store them.
            txtOilActiveEnergy.Text = dtaPreferences.OilActiveEnergy.ToString();
            txtRandNumber.Text = dtaPreferences.StartRandomNumber.ToString();
            // Setting Checked here saves nothing, because this box's handler listens to Validated
            // and not to CheckedChanged.
            chkEnableSubband.Checked = dtaPreferences.EnableSubband;
            // Its handler checks m_bIgnoreEvents, so this assignment neither writes the session
            // nor sends a notification.
            chkSnapCursorToXAxis.Checked = dtaPreferences.SnapCursorToXAxis;
            // Line thickness, grid and colour controls are not set here. ResyncToModel fills them
            // from m_oPrefs.
            m_bIgnoreEvents = false;
        }
        #endregion

        #region [ Loading & activation ]

        /// <summary>
        /// Load occurs once, before the panel is first shown, so the limit repair runs once per
        /// panel. Later visits go through OnActivated, which does no repair.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Repair out-of-range stored limits before FillForm reads them, so the boxes show the
            // repaired values. A repair also flags a save, so it is written on Leave.
            if (ValidateDfrPreferences())
            {
                m_bRegistryUpdateRequired = true;
            }
            // FillForm can also set the save flag through the model checkbox handlers. After the
            // first load the flag may therefore be set even when nothing was repaired.
            FillForm();
        }

        /// <summary>
        /// Re-reads the session values each time the page becomes active again.
        /// </summary>
        public override void OnActivated()
        {
            // No limit repair happens here, so out-of-range values set elsewhere after loading are
            // shown as they are.
            base.OnActivated();
            FillForm();
        }

        /// <summary>
        /// Writes the session preferences once, when focus leaves the page, rather than on each
        /// edit.
        /// </summary>
        private void PlotPreferencesPanel_Leave(object sender, EventArgs e)
        {
            // Saves only if some limit or option changed since the last save. The flag is cleared
            // before the notification, so a re-entrant Leave does not save twice.
            if (m_bRegistryUpdateRequired)
            {
                Dta.SessionPreferences.SaveAllRegistrySettings(true);
                m_bRegistryUpdateRequired = false;
                // Listeners learn of limit, frequency, mode and model checkbox changes only
                // through this call, after the save. Plot appearance edits send their own notices
                // as they happen.
                NotifyModelChanged(true);
            }
        }

        #endregion

        #region [ Preferences Changed Notification ]

        /// <summary>
        /// Sends a general preferences hint for items that have no specific plot preference item.
        /// </summary>
        private void NotifyPreferencesChanges(Preferences.EPreferenceItem eItem, object oValue)
        {
            // Always sends the General hint. Only the snap-to-axis and sub-band handlers call it,
            // and both pass PreferencesChanged with a null value.
            NotifyPreferencesChanged(Preferences.EPreferenceHint.General, eItem, oValue);
        }
        #endregion

        #region [ Events ]

        /// <summary>
        /// The designer limits the spinner to 1–5, so the cast to int never truncates.
        /// </summary>
        private void spinTraceThickness_ValueChanged(object sender, EventArgs e)
        {
            // The guard makes assignments from ResyncToModel return here, so restoring the spinner
            // is not announced as an edit.
            if (m_bIgnoreEvents)
                return;
            m_oPrefs.PlotLineThickness = (int)spinTraceThickness.Value;
            NotifyPreferencesChanged(Preferences.EPreferenceHint.General, EPreferenceItemPlot.PlotLineThickness, m_oPrefs.PlotLineThickness);
        }

        /// <summary>
        /// The picked colour is copied into m_oPrefs and into the swatch label beside the button,
        /// and then listeners are told.
        /// </summary>
        private void btnPlotBGColorPicker_ColorSelected(object sender, EventArgs e)
        {
            if (m_bIgnoreEvents)
                return;
            // The picked colour goes to the swatch and the preferences in one step, so they cannot
            // disagree.
            m_oPrefs.PlotBackColor = txtSwatchPlotBG.BackColor = btnPlotBGColorPicker.SelectedColor;
            NotifyPreferencesChanged(Preferences.EPreferenceHint.General, EPreferenceItemPlot.PlotBackColor, m_oPrefs.PlotBackColor);
        }

        /// <summary>
        /// Same steps as the background picker, applied to the grid colour and its swatch.
        /// </summary>
        private void btnPlotGridColorPicker_ColorSelected(object sender, EventArgs e)
        {
            if (m_bIgnoreEvents)
                return;
            m_oPrefs.PlotGridColor = txtSwatchPlotGridColor.BackColor = btnPlotGridColorPicker.SelectedColor;
            NotifyPreferencesChanged(Preferences.EPreferenceHint.General, EPreferenceItemPlot.PlotGridColor, m_oPrefs.PlotGridColor);
        }

        /// <summary>
        /// FillForm never sets this box, so apart from ResyncToModel, which mutes it, only user
        /// clicks reach this handler.
        /// </summary>
        private void chkShowPlotGridLines_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bIgnoreEvents)
                return;
            m_oPrefs.ShowPlotGridLines = chkShowPlotGridLines.Checked;
            NotifyPreferencesChanged(Preferences.EPreferenceHint.General, EPreferenceItemPlot.ShowPlotGridlines, m_oPrefs.ShowPlotGridLines);
        }

        /// <summary>
        /// FillForm sets this box with events muted, so only user clicks write the session value
        /// here.
        /// </summary>
        private void chkSnapCursorToXAxis_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bIgnoreEvents)
                return;
            // Stored in the session preferences and announced, but it does not set the save flag.
            Dta.SessionPreferences.SnapCursorToXAxis = chkSnapCursorToXAxis.Checked;
            NotifyPreferencesChanges(Preferences.EPreferenceItem.PreferencesChanged, null);
        }

        /// <summary>
        /// Every model checkbox handler below has this shape: one EnableDfr property of the session
        /// takes the box state and the save flag is set. No notice is sent; listeners hear of it
        /// after the save on Leave.
        /// </summary>
        private void chkRho_CheckedChanged(object sender, EventArgs e)
        {
            Dta.SessionPreferences.EnableDfrRho = chkRho.Checked;
            m_bRegistryUpdateRequired = true;
        }

        private void chkSigma_CheckedChanged(object sender, EventArgs e)
        {
            Dta.SessionPreferences.EnableDfrSigma = chkSigma.Checked;
            m_bRegistryUpdateRequired = true;
        }

        private void chkEpsilonPrime_CheckedChanged(object sender, EventArgs e)
        {
            Dta.SessionPreferences.EnableDfrEpsilonPrime = chkEpsilonPrime.Checked;
            m_bRegistryUpdateRequired = true;
        }

        private void chkEpsilonPrime2_CheckedChanged(object sender, EventArgs e)
        {
            Dta.SessionPreferences.EnableDfrEpsilonPrime2 = chkEpsilonPrime2.Checked;
            m_bRegistryUpdateRequired = true;
        }

        private void chkImZ_CheckedChanged(object sender, EventArgs e)
        {
            Dta.SessionPreferences.EnableDfrImZ = chkImZ.Checked;
            m_bRegistryUpdateRequired = true;
        }

        private void chkReZ_CheckedChanged(object sender, EventArgs e)
        {
            Dta.SessionPreferences.EnableDfrReZ = chkReZ.Checked;
            m_bRegistryUpdateRequired = true;
        }

        private void chkTheta_CheckedChanged(object sender, EventArgs e)
        {
            Dta.SessionPreferences.EnableDfrTheta = chkTheta.Checked;
            m_bRegistryUpdateRequired = true;
        }

        private void chkZ_CheckedChanged(object sender, EventArgs e)
        {
            Dta.SessionPreferences.EnableDfrZ = chkZ.Checked;
            m_bRegistryUpdateRequired = true;
        }

        private void chkC_CheckedChanged(object sender, EventArgs e)
        {
            Dta.SessionPreferences.EnableDfrC = chkC.Checked;
            m_bRegistryUpdateRequired = true;
        }

        private void chkDF_CheckedChanged(object sender, EventArgs e)
        {
            Dta.SessionPreferences.EnableDfrDF = chkDF.Checked;
            m_bRegistryUpdateRequired = true;
        }

        private void chkPF_CheckedChanged(object sender, EventArgs e)
        {
            Dta.SessionPreferences.EnableDfrPF = chkPF.Checked;
            m_bRegistryUpdateRequired = true;
        }

        private void chkCprime2_CheckedChanged(object sender, EventArgs e)
        {
            Dta.SessionPreferences.EnableDfrCprime2 = chkCprime2.Checked;
            m_bRegistryUpdateRequired = true;
        }

        private void chkCprime_CheckedChanged(object sender, EventArgs e)
        {
            Dta.SessionPreferences.EnableDfrCprime = chkCprime.Checked;
            m_bRegistryUpdateRequired = true;
        }

        private void chkRp_CheckedChanged(object sender, EventArgs e)
        {
            Dta.SessionPreferences.EnableDfrRp = chkRp.Checked;
            m_bRegistryUpdateRequired = true;
        }

        private void chkCp_CheckedChanged(object sender, EventArgs e)
        {
            Dta.SessionPreferences.EnableDfrCp = chkCp.Checked;
            m_bRegistryUpdateRequired = true;
        }

        private void chkRs_CheckedChanged(object sender, EventArgs e)
        {
            Dta.SessionPreferences.EnableDfrRs = chkRs.Checked;
            m_bRegistryUpdateRequired = true;
        }

        private void chkCS_CheckedChanged(object sender, EventArgs e)
        {
            Dta.SessionPreferences.EnableDfrCs = chkCS.Checked;
            m_bRegistryUpdateRequired = true;
        }

        /// <summary>
        /// SelectedValue must be non-null here. Unboxing a null with the (double) cast throws
        /// NullReferenceException, which would happen if no item were selected.
        /// </summary>
        private void cmbStartFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bIgnoreEvents)
                return;
            // Reselecting the same frequency leaves the save flag untouched. Items hold boxed
            // doubles from InitializeListBoxes, so the unbox to double matches.
            if (Dta.SessionPreferences.DfrStartFrequency != (double)cmbStartFrequency.SelectedValue)
            {
                Dta.SessionPreferences.DfrStartFrequency = (double)cmbStartFrequency.SelectedValue;
                m_bRegistryUpdateRequired = true;
            }
        }

        /// <summary>
        /// Mirrors the start frequency handler for the stop frequency. Its DropDownList style
        /// limits SelectedValue to the bound doubles.
        /// </summary>
        private void cmbStopFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bIgnoreEvents)
                return;
            if (Dta.SessionPreferences.DfrStopFrequency != (double)cmbStopFrequency.SelectedValue)
            {
                Dta.SessionPreferences.DfrStopFrequency = (double)cmbStopFrequency.SelectedValue;
                m_bRegistryUpdateRequired = true;
            }
        }

        /// <summary>
        /// Compares as int, so picking the current mode again does not flag a save. For example,
        /// picking Retry, index 2, when the stored mode casts to 2 changes nothing.
        /// </summary>
        private void cmbErrorHandlingMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bIgnoreEvents)
                return;
            if ((int)Dta.SessionPreferences.DfrErrorHandlingMode != cmbErrorHandlingMode.SelectedIndex)
            {
                Dta.SessionPreferences.DfrErrorHandlingMode = (EDFRErrorHandlingMode)cmbErrorHandlingMode.SelectedIndex;
                m_bRegistryUpdateRequired = true;
            }
        }

        /// <summary>
        /// Every limit box handler below has the same steps: check the text with ValidNumber, scale
        /// it to the stored unit, check it against the stored other end with messages on, and then
        /// either store it and flag a save or put back the old text.
        /// </summary>
        private void txtXBarrierLower_Validated(object sender, EventArgs e)
        {
            if (m_bIgnoreEvents)
                return;
            string sTemp = txtXBarrierLower.Text;
            // ValidNumber shows its own message on a parse failure, so the fall-through below only
            // restores the text.
            if (ValidNumber(sTemp, SR.PrefsDfrPlot_XBarrierLower))
            {
                // Percent typed by the user becomes a fraction. For example, 25 / 100 = 0.25,
                // which is what ValidXBarrier checks against 0–1.
                double dTemp = Double.Parse(sTemp) / 100;
                // The new lower value is paired with the stored upper bound. For example, typing
                // 101 gives 1.01, which fails the 0–1 range check; the message quotes 0 to 100,
                // and the box then reverts.
                if (ValidXBarrier(dTemp, Dta.SessionPreferences.XUpperBound))
                {
                    Dta.SessionPreferences.XLowerBound = dTemp;
                    m_bRegistryUpdateRequired = true;
                    return;
                }
            }
            // Reached on a parse or range failure. The box is put back to the stored value, so it
            // never keeps rejected text.
            txtXBarrierLower.Text = (Dta.SessionPreferences.XLowerBound * 100).ToString();
        }

        private void txtXBarrierUpper_Validated(object sender, EventArgs e)
        {
            if (m_bIgnoreEvents)
                return;
            string sTemp = txtXBarrierUpper.Text;
            if (ValidNumber(sTemp, SR.PrefsDfrPlot_XBarrierUpper))
            {
                double dTemp = Double.Parse(sTemp) / 100;
                // The new upper bound is checked against the stored lower bound, and the lower
                // handler does the reverse. To move a range past its other end, edit that end
                // first. For example, with 30–40 %, entering a lower of 50 is rejected until the
                // upper is raised.
                if (ValidXBarrier(Dta.SessionPreferences.XLowerBound, dTemp))
                {
                    Dta.SessionPreferences.XUpperBound = dTemp;
                    m_bRegistryUpdateRequired = true;
                    return;
                }
            }
            txtXBarrierUpper.Text = (Dta.SessionPreferences.XUpperBound * 100).ToString();
        }

        /// <summary>
        /// Y-spacer limits use the same percent steps as the X-barrier boxes and are checked by
        /// ValidYSpacers.
        /// </summary>
        private void txtYSpacersLower_Validated(object sender, EventArgs e)
        {
            if (m_bIgnoreEvents)
                return;
            string sTemp = txtYSpacersLower.Text;
            if (ValidNumber(sTemp, SR.PrefsDfrPlot_YSpacersLower))
            {
                double dTemp = Double.Parse(sTemp) / 100;
                if (ValidYSpacers(dTemp, Dta.SessionPreferences.YUpperBound))
                {
                    Dta.SessionPreferences.YLowerBound = dTemp;
                    m_bRegistryUpdateRequired = true;
                    return;
                }
            }
            txtYSpacersLower.Text = (Dta.SessionPreferences.YLowerBound * 100).ToString();
        }

        private void txtYSpacersUpper_Validated(object sender, EventArgs e)
        {
            if (m_bIgnoreEvents)
                return;
            string sTemp = txtYSpacersUpper.Text;
            if (ValidNumber(sTemp, SR.PrefsDfrPlot_YSpacersUpper))
            {
                double dTemp = Double.Parse(sTemp) / 100;
                if (ValidYSpacers(Dta.SessionPreferences.YLowerBound, dTemp))
                {
                    Dta.SessionPreferences.YUpperBound = dTemp;
                    m_bRegistryUpdateRequired = true;
                    return;
                }
            }
            txtYSpacersUpper.Text = (Dta.SessionPreferences.YUpperBound * 100).ToString();
        }

        /// <summary>
        /// Oil conductivity limits are typed in pS/m, stored in S/m and checked against the range
        /// 1E-15 to 1E-10 S/m.
        /// </summary>
        private void txtCondLower_Validated(object sender, EventArgs e)
        {
            if (m_bIgnoreEvents)
                return;
            string sTemp = txtCondLower.Text;
            if (ValidNumber(sTemp, SR.PrefsDfrPlot_CondLower))
            {
                // Typed pS/m becomes S/m. For example, 5 × 1E-12 = 5E-12.
                double dTemp = Double.Parse(sTemp) * 1E-12;
                // For example, typing 150 gives 1.5E-10 S/m, which is above the 1E-10 limit. The
                // message quotes 0.001 to 100 and the box reverts.
                if (ValidOilConductivity(dTemp, Dta.SessionPreferences.ConductivityUpperBound))
                {
                    Dta.SessionPreferences.ConductivityLowerBound = dTemp;
                    m_bRegistryUpdateRequired = true;
                    return;
                }
            }
            txtCondLower.Text = (Dta.SessionPreferences.ConductivityLowerBound / 1E-12).ToString();
        }

        /// <summary>
        /// Upper end of the oil conductivity pair. The stored lower bound must not exceed the new
        /// value.
        /// </summary>
        private void txtCondUpper_Validated(object sender, EventArgs e)
        {
            if (m_bIgnoreEvents)
                return;
            string sTemp = txtCondUpper.Text;
            if (ValidNumber(sTemp, SR.PrefsDfrPlot_CondUpper))
            {
                double dTemp = Double.Parse(sTemp) * 1E-12;
                if (ValidOilConductivity(Dta.SessionPreferences.ConductivityLowerBound, dTemp))
                {
                    Dta.SessionPreferences.ConductivityUpperBound = dTemp;
                    m_bRegistryUpdateRequired = true;
                    return;
                }
            }

            // The restored text is the stored S/m value converted back to pS/m.
            txtCondUpper.Text = (Dta.SessionPreferences.ConductivityUpperBound / 1E-12).ToString();
        }

        /// <summary>
        /// Air/vacuum limits are typed in pS/m like the oil limits, but their range is much
        /// narrower, 1E-17 to 1E-15 S/m. For example, typing 0.0005 gives 5E-16 S/m, which passes
        /// the range check.
        /// </summary>
        private void txtAirVacLower_Validated(object sender, EventArgs e)
        {
            if (m_bIgnoreEvents)
                return;
            string sTemp = txtAirVacLower.Text;
            if (ValidNumber(sTemp, SR.PrefsDfrPlot_AirVacLower))
            {
                double dTemp = Double.Parse(sTemp) * 1E-12;
                if (ValidAirVacConductivity(dTemp, Dta.SessionPreferences.AirVacuumUpperBound))
                {
                    Dta.SessionPreferences.AirVacuumLowerBound = dTemp;
                    m_bRegistryUpdateRequired = true;
                    return;
                }
            }
            txtAirVacLower.Text = (Dta.SessionPreferences.AirVacuumLowerBound / 1E-12).ToString();
        }

        /// <summary>
        /// Upper end of the air/vacuum pair, checked against the stored lower bound.
        /// </summary>
        private void txtAirVacUpper_Validated(object sender, EventArgs e)
        {
            if (m_bIgnoreEvents)
                return;
            string sTemp = txtAirVacUpper.Text;
            if (ValidNumber(sTemp, SR.PrefsDfrPlot_AirVacUpper))
            {
                double dTemp = Double.Parse(sTemp) * 1E-12;
                if (ValidAirVacConductivity(Dta.SessionPreferences.AirVacuumLowerBound, dTemp))
                {
                    Dta.SessionPreferences.AirVacuumUpperBound = dTemp;
                    m_bRegistryUpdateRequired = true;
                    return;
                }
            }
            txtAirVacUpper.Text = (Dta.SessionPreferences.AirVacuumUpperBound / 1E-12).ToString();
        }

        /// <summary>
        /// A single-value check with no partner box. For example, 2.5 is over the limit of 2, so
        /// the box reverts to the stored energy.
        /// </summary>
        private void txtOilActiveEnergy_Validated(object sender, EventArgs e)
        {
            if (m_bIgnoreEvents)
                return;
            string sTemp = txtOilActiveEnergy.Text;
            if (ValidNumber(sTemp, SR.PrefsDfrPlot_OilActiveEnergy))
            {
                double dTemp = Double.Parse(sTemp);
                if (ValidOilActiveEnergy(dTemp))
                {
                    Dta.SessionPreferences.OilActiveEnergy = dTemp;
                    m_bRegistryUpdateRequired = true;
                    return;
                }
            }
            txtOilActiveEnergy.Text = Dta.SessionPreferences.OilActiveEnergy.ToString();
        }

        /// <summary>
        /// A single-value check like the activation energy. For example, 0 is below 1 and reverts,
        /// while 12.5 is stored as it is.
        /// </summary>
        private void txtRandNumber_Validated(object sender, EventArgs e)
        {
            if (m_bIgnoreEvents)
                return;
            string sTemp = txtRandNumber.Text;
            if (ValidNumber(sTemp, SR.PrefsDfrPlot_StartRandNumber))
            {
                double dTemp = Double.Parse(sTemp);
                if (ValidRandomNumber(dTemp))
                {
                    Dta.SessionPreferences.StartRandomNumber = dTemp;
                    m_bRegistryUpdateRequired = true;
                    return;
                }
            }
            txtRandNumber.Text = Dta.SessionPreferences.StartRandomNumber.ToString();
        }

        /// <summary>
        /// Also notifies listeners immediately, unlike the other limit fields.
        /// </summary>
        private void chkEnableSubband_CheckedChanged(object sender, EventArgs e)
        {
            Dta.SessionPreferences.EnableSubband = chkEnableSubband.Checked;
            m_bRegistryUpdateRequired = true;
            NotifyPreferencesChanges(Preferences.EPreferenceItem.PreferencesChanged, null);
        }
        #endregion

        #region [ Utility Methods ]

        /// <summary>
        /// Pushes the plot appearance values back into their controls with events suppressed, so
        /// the pickers and the spinner do not re-announce them.
        /// </summary>
        protected override void ResyncToModel()
        {
            m_bIgnoreEvents = true;
            // PlotLineThickness must lie within the spinner's 1–5 range. NumericUpDown.Value
            // throws ArgumentOutOfRangeException for any value outside it.
            spinTraceThickness.Value = m_oPrefs.PlotLineThickness;
            chkShowPlotGridLines.Checked = m_oPrefs.ShowPlotGridLines;
            txtSwatchPlotBG.BackColor = m_oPrefs.PlotBackColor;
            // The swatch and the picker are set together, so the label beside each button shows
            // the colour that button holds.
            btnPlotBGColorPicker.SelectedColor = m_oPrefs.PlotBackColor;
            txtSwatchPlotGridColor.BackColor = btnPlotGridColorPicker.SelectedColor = m_oPrefs.PlotGridColor;
            txtSwatchPlotBG.BackColor = btnPlotBGColorPicker.SelectedColor = m_oPrefs.PlotBackColor;
            m_bIgnoreEvents = false;
        }

        /// <summary>
        /// Sets the picker's tab captions from localized strings and limits it to the standard and
        /// custom colour groups.
        /// </summary>
        private void InitializeColorPicker(Syncfusion.Windows.Forms.ColorPickerButton oPicker)
        {
            // These overwrite the designer's literal tab names with localized strings from the
            // plotting library.
            oPicker.CustomTabName = Plotting.LocalizedStrings.SR.ColorTab_Standard;
            oPicker.StandardTabName = Plotting.LocalizedStrings.SR.ColorTab_Full;
            // Limits the drop-down ColorUI to standard and custom colours, the same groups the
            // designer sets on the button itself.
            oPicker.ColorUI.ColorGroups = Syncfusion.Windows.Forms.ColorUIGroups.StandardColors | Syncfusion.Windows.Forms.ColorUIGroups.CustomColors;
        }

        /// <summary>
        /// Any parse failure, including empty text, shows the error named by sParam and returns
        /// false. Callers parse the text again after this returns true.
        /// </summary>
        private bool ValidNumber(string sTemp, string sParam)
        {
            try
            {
                // The parse is only a check and its result is dropped. The caller parses again
                // with the same current culture, so the second parse succeeds.
                Double.Parse(sTemp);
                return true;
            }
            catch (Exception)
            {
                // sParam is the field's localized label. It is put into the message so the user
                // sees which box failed.
                MessageBox.Show(String.Format(SR.PrefsDfrPlot_InvalidValueErr, sParam), SR.PrefsConfigError);
                return false;
            }
        }

        /// <summary>
        /// Resets each pair of limits to its defaults, both ends together, when either end is out
        /// of range or lower exceeds upper. No messages are shown. Returns true if anything was
        /// reset. It is static and public, so it can run without the panel.
        /// </summary>
        public static bool ValidateDfrPreferences()
        {
            // Each check passes false, so this method never shows a message box and can run before
            // the page is visible.
            bool refreshNeeded = false;
            if (!ValidXBarrier(Dta.SessionPreferences.XLowerBound, Dta.SessionPreferences.XUpperBound, false))
            {
                // Both ends of a pair are reset even when only one was bad, so a repaired pair
                // never mixes a stored end with a default end.
                Dta.SessionPreferences.XLowerBound = SessionDtaPreferences.DEFAULT_XLOWERBOUND;
                Dta.SessionPreferences.XUpperBound = SessionDtaPreferences.DEFAULT_XUPPERBOUND;
                refreshNeeded = true;
            }
            if (!ValidYSpacers(Dta.SessionPreferences.YLowerBound, Dta.SessionPreferences.YUpperBound, false))
            {
                Dta.SessionPreferences.YLowerBound = SessionDtaPreferences.DEFAULT_YLOWERBOUND;
                Dta.SessionPreferences.YUpperBound = SessionDtaPreferences.DEFAULT_YUPPERBOUND;
                refreshNeeded = true;
            }
            if (!ValidOilConductivity(Dta.SessionPreferences.ConductivityLowerBound, Dta.SessionPreferences.ConductivityUpperBound, false))
            {
                Dta.SessionPreferences.ConductivityLowerBound = SessionDtaPreferences.DEFAULT_CONDLOWERBOUND;
                Dta.SessionPreferences.ConductivityUpperBound = SessionDtaPreferences.DEFAULT_CONDUPPERBOUND;
                refreshNeeded = true;
            }
            if (!ValidAirVacConductivity(Dta.SessionPreferences.AirVacuumLowerBound, Dta.SessionPreferences.AirVacuumUpperBound, false))
            {
                Dta.SessionPreferences.AirVacuumLowerBound = SessionDtaPreferences.DEFAULT_AIRVACLOWERBOUND;
                Dta.SessionPreferences.AirVacuumUpperBound = SessionDtaPreferences.DEFAULT_AIRVACUPPERBOUND;
                refreshNeeded = true;
            }
            if (!ValidOilActiveEnergy(Dta.SessionPreferences.OilActiveEnergy, false))
            {
                Dta.SessionPreferences.OilActiveEnergy = SessionDtaPreferences.DEFAULT_OILACTIVEENERGY;
                refreshNeeded = true;
            }
            if (!ValidRandomNumber(Dta.SessionPreferences.StartRandomNumber, false))
            {
                Dta.SessionPreferences.StartRandomNumber = SessionDtaPreferences.DEFAULT_STARTRANDOMNUMBER;
                refreshNeeded = true;
            }
            // True means at least one session value was replaced. OnLoad turns that into the save
            // flag.
            return refreshNeeded;
        }

        /// <summary>
        /// Bounds are fractions from 0 to 1, inclusive at both ends. The messages quote 0 to 100
        /// because the boxes show percent.
        /// </summary>
        private static bool ValidXBarrier(double dLower, double dUpper, bool bPromptError = true)
        {
            // The range test runs first, so an out-of-range value gets the range message even when
            // the pair is also out of order.
            if ((dLower < 0) || (dLower > 1) ||
                (dUpper < 0) || (dUpper > 1))
            {
                if (bPromptError)
                    MessageBox.Show(String.Format(SR.PrefsDfrPlot_OutOfRangeXYErr, SR.PrefsDfrPlot_XBarrier, 0, 100), SR.PrefsConfigError);
                return false;
            }
            // Equal bounds pass; only lower above upper is refused.
            if (dLower > dUpper)
            {
                if (bPromptError)
                    MessageBox.Show(String.Format(SR.PrefsDfrPlot_LowerLTUpperBoundErr, SR.PrefsDfrPlot_XBarrier), SR.PrefsConfigError);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same rules and messages as ValidXBarrier, applied to the Y-spacer pair.
        /// </summary>
        private static bool ValidYSpacers(double dLower, double dUpper, bool bPromptError = true)
        {
            if ((dLower < 0) || (dLower > 1) ||
                (dUpper < 0) || (dUpper > 1))
            {
                if (bPromptError)
                    MessageBox.Show(String.Format(SR.PrefsDfrPlot_OutOfRangeXYErr, SR.PrefsDfrPlot_YSpacers, 0, 100), SR.PrefsConfigError);
                return false;
            }
            if (dLower > dUpper)
            {
                if (bPromptError)
                    MessageBox.Show(String.Format(SR.PrefsDfrPlot_LowerLTUpperBoundErr, SR.PrefsDfrPlot_YSpacers), SR.PrefsConfigError);
                return false;
            }
            return true;
        }

        private static bool ValidOilConductivity(double dLower, double dUpper, bool bPromptError = true)
        {
            // Bounds are compared in S/m, the unit they are stored in, not the pS/m typed by the
            // user. The ends are inclusive.
            if ((dLower < 1E-15) || (dLower > 1E-10) ||
                (dUpper < 1E-15) || (dUpper > 1E-10))
            {
                if (bPromptError)
                {
                    // These are the 1E-15 and 1E-10 S/m limits expressed in the box's pS/m: 1E-15
                    // / 1E-12 = 0.001 and 1E-10 / 1E-12 = 100.
                    double dMin = 0.001;
                    double dMax = 100;
                    MessageBox.Show(String.Format(SR.PrefsDfrPlot_OutOfRangeConductivityErr, SR.PrefsDfrPlot_OilConductivity, dMin, dMax), SR.PrefsConfigError);
                }
                return false;
            }
            // For example, a lower bound of 5E-11 and an upper bound of 2E-11 are each in range
            // but out of order, so the ordering message is shown.
            if (dLower > dUpper)
            {
                if (bPromptError)
                    MessageBox.Show(String.Format(SR.PrefsDfrPlot_LowerLTUpperBoundErr, SR.PrefsDfrPlot_OilConductivity), SR.PrefsConfigError);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same structure as ValidOilConductivity, with the range 1E-17 to 1E-15 S/m. The two
        /// ranges meet at 1E-15, which both accept.
        /// </summary>
        private static bool ValidAirVacConductivity(double dLower, double dUpper, bool bPromptError = true)
        {
            if ((dLower < 1E-17) || (dLower > 1E-15) ||
                (dUpper < 1E-17) || (dUpper > 1E-15))
            {
                if (bPromptError)
                {
                    // These are the 1E-17 and 1E-15 S/m limits in pS/m: 1E-17 / 1E-12 = 1E-05 and
                    // 1E-15 / 1E-12 = 0.001.
                    double dMin = 1E-05;
                    double dMax = 0.001;
                    MessageBox.Show(String.Format(SR.PrefsDfrPlot_OutOfRangeConductivityErr, SR.PrefsDfrPlot_AirVacuumConductivity, dMin, dMax), SR.PrefsConfigError);
                }
                return false;
            }
            if (dLower > dUpper)
            {
                if (bPromptError)
                    MessageBox.Show(String.Format(SR.PrefsDfrPlot_LowerLTUpperBoundErr, SR.PrefsDfrPlot_AirVacuumConductivity), SR.PrefsConfigError);
                return false;
            }
            return true;
        }

        private static bool ValidOilActiveEnergy(double dActiveEnergy, bool bPromptError = true)
        {
            // Activation energy is stored as typed, with no scaling. The limits 0.1 and 2 are
            // inclusive.
            if ((dActiveEnergy < 0.1) || (dActiveEnergy > 2))
            {
                if (bPromptError)
                    MessageBox.Show(String.Format(SR.PrefsDfrPlot_OutOfRangeActiveEnergyErr, SR.PrefsDfrPlot_OilActiveEnergy, 0.1, 2), SR.PrefsConfigError);
                return false;
            }
            return true;
        }

        private static bool ValidRandomNumber(double dRandomNumber, bool bPromptError = true)
        {
            // The value is kept as a double, so fractions between 1 and 1000 pass.
            if ((dRandomNumber < 1) || (dRandomNumber > 1000))
            {
                if (bPromptError)
                    MessageBox.Show(String.Format(SR.PrefsDfrPlot_OutOfRangeRandomNumberErr, SR.PrefsDfrPlot_StartRandNumber, 1, 1000), SR.PrefsConfigError);
                return false;
            }
            return true;
        }
        #endregion

        #region [ Component Designer generated code ]
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the components created with it, such as
            // errorProvider1 and preferencesFlowLayout.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls and the rest of the control.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DFRPreferencesPanel));
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.preferencesFlowLayout = new Syncfusion.Windows.Forms.Tools.FlowLayout(this.components);
            this.grpPlotting = new System.Windows.Forms.GroupBox();
            this.chkSnapCursorToXAxis = new System.Windows.Forms.CheckBox();
            this.chkShowPlotGridLines = new System.Windows.Forms.CheckBox();
            this.lblGridLinesColor = new System.Windows.Forms.Label();
            this.btnPlotGridColorPicker = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.txtSwatchPlotGridColor = new System.Windows.Forms.Label();
            this.lblPlotBg = new System.Windows.Forms.Label();
            this.btnPlotBGColorPicker = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.txtSwatchPlotBG = new System.Windows.Forms.Label();
            this.spinTraceThickness = new System.Windows.Forms.NumericUpDown();
            this.lblThickness = new System.Windows.Forms.Label();
            this.grpDfrModelParams = new System.Windows.Forms.GroupBox();
            this.grpOhmic = new System.Windows.Forms.GroupBox();
            this.chkRho = new System.Windows.Forms.CheckBox();
            this.chkSigma = new System.Windows.Forms.CheckBox();
            this.pnlOhmic = new System.Windows.Forms.Panel();
            this.grpDielectric = new System.Windows.Forms.GroupBox();
            this.chkEpsilonPrime2 = new System.Windows.Forms.CheckBox();
            this.chkEpsilonPrime = new System.Windows.Forms.CheckBox();
            this.pnlDielectric = new System.Windows.Forms.Panel();
            this.grpZRect = new System.Windows.Forms.GroupBox();
            this.chkImZ = new System.Windows.Forms.CheckBox();
            this.chkReZ = new System.Windows.Forms.CheckBox();
            this.pnlZRect = new System.Windows.Forms.Panel();
            this.grpZPolar = new System.Windows.Forms.GroupBox();
            this.chkTheta = new System.Windows.Forms.CheckBox();
            this.chkZ = new System.Windows.Forms.CheckBox();
            this.pnlZPolar = new System.Windows.Forms.Panel();
            this.grpConventional = new System.Windows.Forms.GroupBox();
            this.chkC = new System.Windows.Forms.CheckBox();
            this.chkDF = new System.Windows.Forms.CheckBox();
            this.chkPF = new System.Windows.Forms.CheckBox();
            this.pnlNoname = new System.Windows.Forms.Panel();
            this.grpComplexC = new System.Windows.Forms.GroupBox();
            this.chkCprime2 = new System.Windows.Forms.CheckBox();
            this.chkCprime = new System.Windows.Forms.CheckBox();
            this.pnlComplexC = new System.Windows.Forms.Panel();
            this.grpParallel = new System.Windows.Forms.GroupBox();
            this.chkRp = new System.Windows.Forms.CheckBox();
            this.chkCp = new System.Windows.Forms.CheckBox();
            this.pnlParallel = new System.Windows.Forms.Panel();
            this.grpSeries = new System.Windows.Forms.GroupBox();
            this.chkRs = new System.Windows.Forms.CheckBox();
            this.chkCS = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlSeries = new System.Windows.Forms.Panel();
            this.grpDfrDefaults = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblErrorHandlingMode = new System.Windows.Forms.Label();
            this.cmbStopFrequency = new System.Windows.Forms.ComboBox();
            this.lblStopFrequency = new System.Windows.Forms.Label();
            this.lblStartFrequency = new System.Windows.Forms.Label();
            this.cmbStartFrequency = new System.Windows.Forms.ComboBox();
            this.cmbErrorHandlingMode = new System.Windows.Forms.ComboBox();
            this.grpLibraryLimits = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtRandNumber = new System.Windows.Forms.TextBox();
            this.lblStartRandNumber = new System.Windows.Forms.Label();
            this.txtCondUpper = new System.Windows.Forms.TextBox();
            this.lblXBarrierLower = new System.Windows.Forms.Label();
            this.txtYSpacersUpper = new System.Windows.Forms.TextBox();
            this.lblYSpacersLower = new System.Windows.Forms.Label();
            this.txtXBarrierUpper = new System.Windows.Forms.TextBox();
            this.lblCondUpper = new System.Windows.Forms.Label();
            this.txtOilActiveEnergy = new System.Windows.Forms.TextBox();
            this.lblOilActiveEnergy = new System.Windows.Forms.Label();
            this.lblYSpacersUpper = new System.Windows.Forms.Label();
            this.lblCondLower = new System.Windows.Forms.Label();
            this.txtYSpacersLower = new System.Windows.Forms.TextBox();
            this.lblXBarrierUpper = new System.Windows.Forms.Label();
            this.txtXBarrierLower = new System.Windows.Forms.TextBox();
            this.txtCondLower = new System.Windows.Forms.TextBox();
            this.lblAirVacLower = new System.Windows.Forms.Label();
            this.txtAirVacLower = new System.Windows.Forms.TextBox();
            this.lblAirVacUpper = new System.Windows.Forms.Label();
            this.txtAirVacUpper = new System.Windows.Forms.TextBox();
            this.chkEnableSubband = new System.Windows.Forms.CheckBox();
            this.lblEnableSubband = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesFlowLayout)).BeginInit();
            this.grpPlotting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinTraceThickness)).BeginInit();
            this.grpDfrModelParams.SuspendLayout();
            this.grpOhmic.SuspendLayout();
            this.grpDielectric.SuspendLayout();
            this.grpZRect.SuspendLayout();
            this.grpZPolar.SuspendLayout();
            this.grpConventional.SuspendLayout();
            this.grpComplexC.SuspendLayout();
            this.grpParallel.SuspendLayout();
            this.grpSeries.SuspendLayout();
            this.grpDfrDefaults.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.grpLibraryLimits.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // preferencesFlowLayout
            // 
            this.preferencesFlowLayout.Alignment = Syncfusion.Windows.Forms.Tools.FlowAlignment.Near;
            this.preferencesFlowLayout.ContainerControl = this;
            this.preferencesFlowLayout.HGap = 10;
            this.preferencesFlowLayout.HorzNearMargin = 15;
            this.preferencesFlowLayout.TopMargin = 10;
            // 
            // grpPlotting
            // 
            this.grpPlotting.AutoSize = true;
            this.grpPlotting.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpPlotting.Controls.Add(this.chkSnapCursorToXAxis);
            this.grpPlotting.Controls.Add(this.chkShowPlotGridLines);
            this.grpPlotting.Controls.Add(this.lblGridLinesColor);
            this.grpPlotting.Controls.Add(this.btnPlotGridColorPicker);
            this.grpPlotting.Controls.Add(this.txtSwatchPlotGridColor);
            this.grpPlotting.Controls.Add(this.lblPlotBg);
            this.grpPlotting.Controls.Add(this.btnPlotBGColorPicker);
            this.grpPlotting.Controls.Add(this.txtSwatchPlotBG);
            this.grpPlotting.Controls.Add(this.spinTraceThickness);
            this.grpPlotting.Controls.Add(this.lblThickness);
            this.grpPlotting.Location = new System.Drawing.Point(15, 731);
            this.grpPlotting.Name = "grpPlotting";
            this.grpPlotting.Size = new System.Drawing.Size(748, 133);
            this.grpPlotting.TabIndex = 69;
            this.grpPlotting.TabStop = false;
            this.grpPlotting.Text = "$Plotting";
            // 
            // chkSnapCursorToXAxis
            // 
            this.chkSnapCursorToXAxis.Location = new System.Drawing.Point(49, 82);
            this.chkSnapCursorToXAxis.Name = "chkSnapCursorToXAxis";
            this.chkSnapCursorToXAxis.Size = new System.Drawing.Size(192, 28);
            this.chkSnapCursorToXAxis.TabIndex = 32;
            this.chkSnapCursorToXAxis.Text = "$Snap cursor to X-axis";
            this.chkSnapCursorToXAxis.UseVisualStyleBackColor = true;
            // 
            // chkShowPlotGridLines
            // 
            this.chkShowPlotGridLines.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShowPlotGridLines.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkShowPlotGridLines.Location = new System.Drawing.Point(49, 54);
            this.chkShowPlotGridLines.Name = "chkShowPlotGridLines";
            this.chkShowPlotGridLines.Size = new System.Drawing.Size(233, 32);
            this.chkShowPlotGridLines.TabIndex = 31;
            this.chkShowPlotGridLines.Text = "$Show grid scale lines on plots";
            // 
            // lblGridLinesColor
            // 
            this.lblGridLinesColor.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGridLinesColor.Location = new System.Drawing.Point(527, 52);
            this.lblGridLinesColor.Name = "lblGridLinesColor";
            this.lblGridLinesColor.Size = new System.Drawing.Size(147, 32);
            this.lblGridLinesColor.TabIndex = 80;
            this.lblGridLinesColor.Text = "$Grid Lines Color";
            this.lblGridLinesColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPlotGridColorPicker
            // 
            this.btnPlotGridColorPicker.BeforeTouchSize = new System.Drawing.Size(24, 24);
            this.btnPlotGridColorPicker.ColorGroups = ((Syncfusion.Windows.Forms.ColorUIGroups)((Syncfusion.Windows.Forms.ColorUIGroups.StandardColors | Syncfusion.Windows.Forms.ColorUIGroups.CustomColors)));
            this.btnPlotGridColorPicker.ColorUISize = new System.Drawing.Size(208, 230);
            this.btnPlotGridColorPicker.CustomTabName = "Standard";
            this.btnPlotGridColorPicker.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlotGridColorPicker.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPlotGridColorPicker.IsBackStageButton = false;
            this.btnPlotGridColorPicker.Location = new System.Drawing.Point(718, 54);
            this.btnPlotGridColorPicker.Name = "btnPlotGridColorPicker";
            this.btnPlotGridColorPicker.SelectedColorGroup = Syncfusion.Windows.Forms.ColorUISelectedGroup.CustomColors;
            this.btnPlotGridColorPicker.Size = new System.Drawing.Size(24, 24);
            this.btnPlotGridColorPicker.StandardTabName = "Full";
            this.btnPlotGridColorPicker.SystemTabName = "";
            this.btnPlotGridColorPicker.TabIndex = 34;
            this.btnPlotGridColorPicker.Text = "▼";
            this.btnPlotGridColorPicker.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtSwatchPlotGridColor
            // 
            this.txtSwatchPlotGridColor.BackColor = System.Drawing.SystemColors.Control;
            this.txtSwatchPlotGridColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSwatchPlotGridColor.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSwatchPlotGridColor.ForeColor = System.Drawing.Color.Black;
            this.txtSwatchPlotGridColor.Location = new System.Drawing.Point(680, 54);
            this.txtSwatchPlotGridColor.Name = "txtSwatchPlotGridColor";
            this.txtSwatchPlotGridColor.Size = new System.Drawing.Size(32, 26);
            this.txtSwatchPlotGridColor.TabIndex = 78;
            this.txtSwatchPlotGridColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPlotBg
            // 
            this.lblPlotBg.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlotBg.Location = new System.Drawing.Point(354, 20);
            this.lblPlotBg.Name = "lblPlotBg";
            this.lblPlotBg.Size = new System.Drawing.Size(320, 32);
            this.lblPlotBg.TabIndex = 75;
            this.lblPlotBg.Text = "$Plot background color";
            this.lblPlotBg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPlotBGColorPicker
            // 
            this.btnPlotBGColorPicker.BeforeTouchSize = new System.Drawing.Size(24, 24);
            this.btnPlotBGColorPicker.ColorGroups = ((Syncfusion.Windows.Forms.ColorUIGroups)((Syncfusion.Windows.Forms.ColorUIGroups.StandardColors | Syncfusion.Windows.Forms.ColorUIGroups.CustomColors)));
            this.btnPlotBGColorPicker.ColorUISize = new System.Drawing.Size(208, 230);
            this.btnPlotBGColorPicker.CustomTabName = "Standard";
            this.btnPlotBGColorPicker.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlotBGColorPicker.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPlotBGColorPicker.IsBackStageButton = false;
            this.btnPlotBGColorPicker.Location = new System.Drawing.Point(718, 26);
            this.btnPlotBGColorPicker.Name = "btnPlotBGColorPicker";
            this.btnPlotBGColorPicker.SelectedColorGroup = Syncfusion.Windows.Forms.ColorUISelectedGroup.CustomColors;
            this.btnPlotBGColorPicker.Size = new System.Drawing.Size(24, 24);
            this.btnPlotBGColorPicker.StandardTabName = "Full";
            this.btnPlotBGColorPicker.SystemTabName = "";
            this.btnPlotBGColorPicker.TabIndex = 33;
            this.btnPlotBGColorPicker.Text = "▼";
            this.btnPlotBGColorPicker.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtSwatchPlotBG
            // 
            this.txtSwatchPlotBG.BackColor = System.Drawing.SystemColors.Control;
            this.txtSwatchPlotBG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSwatchPlotBG.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSwatchPlotBG.ForeColor = System.Drawing.Color.Black;
            this.txtSwatchPlotBG.Location = new System.Drawing.Point(680, 24);
            this.txtSwatchPlotBG.Name = "txtSwatchPlotBG";
            this.txtSwatchPlotBG.Size = new System.Drawing.Size(32, 26);
            this.txtSwatchPlotBG.TabIndex = 0;
            this.txtSwatchPlotBG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spinTraceThickness
            // 
            this.spinTraceThickness.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spinTraceThickness.Location = new System.Drawing.Point(193, 27);
            this.spinTraceThickness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.spinTraceThickness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinTraceThickness.Name = "spinTraceThickness";
            this.spinTraceThickness.Size = new System.Drawing.Size(72, 24);
            this.spinTraceThickness.TabIndex = 30;
            this.spinTraceThickness.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.spinTraceThickness.ThousandsSeparator = true;
            this.spinTraceThickness.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // lblThickness
            // 
            this.lblThickness.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThickness.Location = new System.Drawing.Point(52, 22);
            this.lblThickness.Name = "lblThickness";
            this.lblThickness.Size = new System.Drawing.Size(135, 32);
            this.lblThickness.TabIndex = 70;
            this.lblThickness.Text = "$Plot line thickness";
            this.lblThickness.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpDfrModelParams
            // 
            this.grpDfrModelParams.AutoSize = true;
            this.grpDfrModelParams.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpDfrModelParams.Controls.Add(this.grpOhmic);
            this.grpDfrModelParams.Controls.Add(this.grpDielectric);
            this.grpDfrModelParams.Controls.Add(this.grpZRect);
            this.grpDfrModelParams.Controls.Add(this.grpZPolar);
            this.grpDfrModelParams.Controls.Add(this.grpConventional);
            this.grpDfrModelParams.Controls.Add(this.grpComplexC);
            this.grpDfrModelParams.Controls.Add(this.grpParallel);
            this.grpDfrModelParams.Controls.Add(this.grpSeries);
            this.grpDfrModelParams.Location = new System.Drawing.Point(15, 401);
            this.grpDfrModelParams.Name = "grpDfrModelParams";
            this.grpDfrModelParams.Size = new System.Drawing.Size(873, 325);
            this.grpDfrModelParams.TabIndex = 70;
            this.grpDfrModelParams.TabStop = false;
            this.grpDfrModelParams.Text = "$Data Representation Models";
            // 
            // grpOhmic
            // 
            this.grpOhmic.Controls.Add(this.chkRho);
            this.grpOhmic.Controls.Add(this.chkSigma);
            this.grpOhmic.Controls.Add(this.pnlOhmic);
            this.grpOhmic.Location = new System.Drawing.Point(667, 180);
            this.grpOhmic.Name = "grpOhmic";
            this.grpOhmic.Size = new System.Drawing.Size(200, 122);
            this.grpOhmic.TabIndex = 7;
            this.grpOhmic.TabStop = false;
            this.grpOhmic.Text = "$Ohmic";
            // 
            // chkRho
            // 
            this.chkRho.AutoSize = true;
            this.chkRho.Font = new System.Drawing.Font("Tahoma", 10.69307F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRho.Location = new System.Drawing.Point(15, 82);
            this.chkRho.Name = "chkRho";
            this.chkRho.Size = new System.Drawing.Size(15, 14);
            this.chkRho.TabIndex = 29;
            this.chkRho.UseVisualStyleBackColor = true;
            // 
            // chkSigma
            // 
            this.chkSigma.AutoSize = true;
            this.chkSigma.Font = new System.Drawing.Font("Tahoma", 10.69307F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSigma.Location = new System.Drawing.Point(15, 41);
            this.chkSigma.Name = "chkSigma";
            this.chkSigma.Size = new System.Drawing.Size(15, 14);
            this.chkSigma.TabIndex = 28;
            this.chkSigma.UseVisualStyleBackColor = true;
            // 
            // pnlOhmic
            // 
            this.pnlOhmic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlOhmic.BackgroundImage")));
            this.pnlOhmic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlOhmic.Location = new System.Drawing.Point(37, 23);
            this.pnlOhmic.Name = "pnlOhmic";
            this.pnlOhmic.Size = new System.Drawing.Size(141, 93);
            this.pnlOhmic.TabIndex = 0;
            // 
            // grpDielectric
            // 
            this.grpDielectric.Controls.Add(this.chkEpsilonPrime2);
            this.grpDielectric.Controls.Add(this.chkEpsilonPrime);
            this.grpDielectric.Controls.Add(this.pnlDielectric);
            this.grpDielectric.Location = new System.Drawing.Point(451, 180);
            this.grpDielectric.Name = "grpDielectric";
            this.grpDielectric.Size = new System.Drawing.Size(200, 122);
            this.grpDielectric.TabIndex = 6;
            this.grpDielectric.TabStop = false;
            this.grpDielectric.Text = "$Dielectric";
            // 
            // chkEpsilonPrime2
            // 
            this.chkEpsilonPrime2.AutoSize = true;
            this.chkEpsilonPrime2.Font = new System.Drawing.Font("Tahoma", 10.69307F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEpsilonPrime2.Location = new System.Drawing.Point(15, 82);
            this.chkEpsilonPrime2.Name = "chkEpsilonPrime2";
            this.chkEpsilonPrime2.Size = new System.Drawing.Size(15, 14);
            this.chkEpsilonPrime2.TabIndex = 27;
            this.chkEpsilonPrime2.UseVisualStyleBackColor = true;
            // 
            // chkEpsilonPrime
            // 
            this.chkEpsilonPrime.AutoSize = true;
            this.chkEpsilonPrime.Font = new System.Drawing.Font("Tahoma", 10.69307F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEpsilonPrime.Location = new System.Drawing.Point(15, 41);
            this.chkEpsilonPrime.Name = "chkEpsilonPrime";
            this.chkEpsilonPrime.Size = new System.Drawing.Size(15, 14);
            this.chkEpsilonPrime.TabIndex = 26;
            this.chkEpsilonPrime.UseVisualStyleBackColor = true;
            // 
            // pnlDielectric
            // 
            this.pnlDielectric.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlDielectric.BackgroundImage")));
            this.pnlDielectric.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlDielectric.Location = new System.Drawing.Point(37, 23);
            this.pnlDielectric.Name = "pnlDielectric";
            this.pnlDielectric.Size = new System.Drawing.Size(141, 93);
            this.pnlDielectric.TabIndex = 0;
            // 
            // grpZRect
            // 
            this.grpZRect.Controls.Add(this.chkImZ);
            this.grpZRect.Controls.Add(this.chkReZ);
            this.grpZRect.Controls.Add(this.pnlZRect);
            this.grpZRect.Location = new System.Drawing.Point(235, 180);
            this.grpZRect.Name = "grpZRect";
            this.grpZRect.Size = new System.Drawing.Size(200, 122);
            this.grpZRect.TabIndex = 5;
            this.grpZRect.TabStop = false;
            this.grpZRect.Text = "$Z Rectangular";
            // 
            // chkImZ
            // 
            this.chkImZ.AutoSize = true;
            this.chkImZ.Font = new System.Drawing.Font("Tahoma", 10.69307F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkImZ.Location = new System.Drawing.Point(15, 82);
            this.chkImZ.Name = "chkImZ";
            this.chkImZ.Size = new System.Drawing.Size(15, 14);
            this.chkImZ.TabIndex = 25;
            this.chkImZ.UseVisualStyleBackColor = true;
            // 
            // chkReZ
            // 
            this.chkReZ.AutoSize = true;
            this.chkReZ.Font = new System.Drawing.Font("Tahoma", 10.69307F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkReZ.Location = new System.Drawing.Point(15, 41);
            this.chkReZ.Name = "chkReZ";
            this.chkReZ.Size = new System.Drawing.Size(15, 14);
            this.chkReZ.TabIndex = 24;
            this.chkReZ.UseVisualStyleBackColor = true;
            // 
            // pnlZRect
            // 
            this.pnlZRect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlZRect.BackgroundImage")));
            this.pnlZRect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlZRect.Location = new System.Drawing.Point(37, 23);
            this.pnlZRect.Name = "pnlZRect";
            this.pnlZRect.Size = new System.Drawing.Size(141, 93);
            this.pnlZRect.TabIndex = 0;
            // 
            // grpZPolar
            // 
            this.grpZPolar.Controls.Add(this.chkTheta);
            this.grpZPolar.Controls.Add(this.chkZ);
            this.grpZPolar.Controls.Add(this.pnlZPolar);
            this.grpZPolar.Location = new System.Drawing.Point(19, 180);
            this.grpZPolar.Name = "grpZPolar";
            this.grpZPolar.Size = new System.Drawing.Size(200, 122);
            this.grpZPolar.TabIndex = 4;
            this.grpZPolar.TabStop = false;
            this.grpZPolar.Text = "$Z Polar";
            // 
            // chkTheta
            // 
            this.chkTheta.AutoSize = true;
            this.chkTheta.Font = new System.Drawing.Font("Tahoma", 10.69307F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTheta.Location = new System.Drawing.Point(15, 82);
            this.chkTheta.Name = "chkTheta";
            this.chkTheta.Size = new System.Drawing.Size(15, 14);
            this.chkTheta.TabIndex = 23;
            this.chkTheta.UseVisualStyleBackColor = true;
            // 
            // chkZ
            // 
            this.chkZ.AutoSize = true;
            this.chkZ.Font = new System.Drawing.Font("Tahoma", 10.69307F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkZ.Location = new System.Drawing.Point(15, 41);
            this.chkZ.Name = "chkZ";
            this.chkZ.Size = new System.Drawing.Size(15, 14);
            this.chkZ.TabIndex = 22;
            this.chkZ.UseVisualStyleBackColor = true;
            // 
            // pnlZPolar
            // 
            this.pnlZPolar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlZPolar.BackgroundImage")));
            this.pnlZPolar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlZPolar.Location = new System.Drawing.Point(37, 23);
            this.pnlZPolar.Name = "pnlZPolar";
            this.pnlZPolar.Size = new System.Drawing.Size(141, 93);
            this.pnlZPolar.TabIndex = 0;
            // 
            // grpConventional
            // 
            this.grpConventional.Controls.Add(this.chkC);
            this.grpConventional.Controls.Add(this.chkDF);
            this.grpConventional.Controls.Add(this.chkPF);
            this.grpConventional.Controls.Add(this.pnlNoname);
            this.grpConventional.Location = new System.Drawing.Point(667, 37);
            this.grpConventional.Name = "grpConventional";
            this.grpConventional.Size = new System.Drawing.Size(200, 122);
            this.grpConventional.TabIndex = 3;
            this.grpConventional.TabStop = false;
            this.grpConventional.Text = "$Conventional";
            // 
            // chkC
            // 
            this.chkC.AutoSize = true;
            this.chkC.Font = new System.Drawing.Font("Tahoma", 10.69307F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkC.Location = new System.Drawing.Point(15, 87);
            this.chkC.Name = "chkC";
            this.chkC.Size = new System.Drawing.Size(15, 14);
            this.chkC.TabIndex = 21;
            this.chkC.UseVisualStyleBackColor = true;
            // 
            // chkDF
            // 
            this.chkDF.AutoSize = true;
            this.chkDF.Font = new System.Drawing.Font("Tahoma", 10.69307F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDF.Location = new System.Drawing.Point(15, 62);
            this.chkDF.Name = "chkDF";
            this.chkDF.Size = new System.Drawing.Size(15, 14);
            this.chkDF.TabIndex = 20;
            this.chkDF.UseVisualStyleBackColor = true;
            // 
            // chkPF
            // 
            this.chkPF.AutoSize = true;
            this.chkPF.Font = new System.Drawing.Font("Tahoma", 10.69307F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPF.Location = new System.Drawing.Point(15, 37);
            this.chkPF.Name = "chkPF";
            this.chkPF.Size = new System.Drawing.Size(15, 14);
            this.chkPF.TabIndex = 19;
            this.chkPF.UseVisualStyleBackColor = true;
            // 
            // pnlNoname
            // 
            this.pnlNoname.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlNoname.BackgroundImage")));
            this.pnlNoname.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlNoname.Location = new System.Drawing.Point(37, 23);
            this.pnlNoname.Name = "pnlNoname";
            this.pnlNoname.Size = new System.Drawing.Size(141, 93);
            this.pnlNoname.TabIndex = 0;
            // 
            // grpComplexC
            // 
            this.grpComplexC.Controls.Add(this.chkCprime2);
            this.grpComplexC.Controls.Add(this.chkCprime);
            this.grpComplexC.Controls.Add(this.pnlComplexC);
            this.grpComplexC.Location = new System.Drawing.Point(451, 37);
            this.grpComplexC.Name = "grpComplexC";
            this.grpComplexC.Size = new System.Drawing.Size(200, 122);
            this.grpComplexC.TabIndex = 2;
            this.grpComplexC.TabStop = false;
            this.grpComplexC.Text = "$Complex C";
            // 
            // chkCprime2
            // 
            this.chkCprime2.AutoSize = true;
            this.chkCprime2.Font = new System.Drawing.Font("Tahoma", 10.69307F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCprime2.Location = new System.Drawing.Point(15, 82);
            this.chkCprime2.Name = "chkCprime2";
            this.chkCprime2.Size = new System.Drawing.Size(15, 14);
            this.chkCprime2.TabIndex = 18;
            this.chkCprime2.UseVisualStyleBackColor = true;
            // 
            // chkCprime
            // 
            this.chkCprime.AutoSize = true;
            this.chkCprime.Font = new System.Drawing.Font("Tahoma", 10.69307F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCprime.Location = new System.Drawing.Point(15, 41);
            this.chkCprime.Name = "chkCprime";
            this.chkCprime.Size = new System.Drawing.Size(15, 14);
            this.chkCprime.TabIndex = 17;
            this.chkCprime.UseVisualStyleBackColor = true;
            // 
            // pnlComplexC
            // 
            this.pnlComplexC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlComplexC.BackgroundImage")));
            this.pnlComplexC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlComplexC.Location = new System.Drawing.Point(37, 23);
            this.pnlComplexC.Name = "pnlComplexC";
            this.pnlComplexC.Size = new System.Drawing.Size(141, 93);
            this.pnlComplexC.TabIndex = 0;
            // 
            // grpParallel
            // 
            this.grpParallel.Controls.Add(this.chkRp);
            this.grpParallel.Controls.Add(this.chkCp);
            this.grpParallel.Controls.Add(this.pnlParallel);
            this.grpParallel.Location = new System.Drawing.Point(235, 37);
            this.grpParallel.Name = "grpParallel";
            this.grpParallel.Size = new System.Drawing.Size(200, 122);
            this.grpParallel.TabIndex = 1;
            this.grpParallel.TabStop = false;
            this.grpParallel.Text = "$Parallel";
            // 
            // chkRp
            // 
            this.chkRp.AutoSize = true;
            this.chkRp.Font = new System.Drawing.Font("Tahoma", 10.69307F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRp.Location = new System.Drawing.Point(15, 82);
            this.chkRp.Name = "chkRp";
            this.chkRp.Size = new System.Drawing.Size(15, 14);
            this.chkRp.TabIndex = 16;
            this.chkRp.UseVisualStyleBackColor = true;
            // 
            // chkCp
            // 
            this.chkCp.AutoSize = true;
            this.chkCp.Font = new System.Drawing.Font("Tahoma", 10.69307F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCp.Location = new System.Drawing.Point(15, 41);
            this.chkCp.Name = "chkCp";
            this.chkCp.Size = new System.Drawing.Size(15, 14);
            this.chkCp.TabIndex = 15;
            this.chkCp.UseVisualStyleBackColor = true;
            // 
            // pnlParallel
            // 
            this.pnlParallel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlParallel.BackgroundImage")));
            this.pnlParallel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlParallel.Location = new System.Drawing.Point(37, 23);
            this.pnlParallel.Name = "pnlParallel";
            this.pnlParallel.Size = new System.Drawing.Size(141, 93);
            this.pnlParallel.TabIndex = 0;
            // 
            // grpSeries
            // 
            this.grpSeries.Controls.Add(this.chkRs);
            this.grpSeries.Controls.Add(this.chkCS);
            this.grpSeries.Controls.Add(this.panel1);
            this.grpSeries.Controls.Add(this.pnlSeries);
            this.grpSeries.Location = new System.Drawing.Point(19, 37);
            this.grpSeries.Name = "grpSeries";
            this.grpSeries.Size = new System.Drawing.Size(200, 122);
            this.grpSeries.TabIndex = 0;
            this.grpSeries.TabStop = false;
            this.grpSeries.Text = "$Series";
            // 
            // chkRs
            // 
            this.chkRs.AutoSize = true;
            this.chkRs.Font = new System.Drawing.Font("Tahoma", 10.69307F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRs.Location = new System.Drawing.Point(15, 82);
            this.chkRs.Name = "chkRs";
            this.chkRs.Size = new System.Drawing.Size(15, 14);
            this.chkRs.TabIndex = 14;
            this.chkRs.UseVisualStyleBackColor = true;
            // 
            // chkCS
            // 
            this.chkCS.AutoSize = true;
            this.chkCS.Font = new System.Drawing.Font("Tahoma", 10.69307F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCS.Location = new System.Drawing.Point(15, 41);
            this.chkCS.Name = "chkCS";
            this.chkCS.Size = new System.Drawing.Size(15, 14);
            this.chkCS.TabIndex = 13;
            this.chkCS.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel1.Location = new System.Drawing.Point(37, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(141, 93);
            this.panel1.TabIndex = 0;
            // 
            // pnlSeries
            // 
            this.pnlSeries.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlSeries.BackgroundImage")));
            this.pnlSeries.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlSeries.Location = new System.Drawing.Point(37, 23);
            this.pnlSeries.Name = "pnlSeries";
            this.pnlSeries.Size = new System.Drawing.Size(141, 93);
            this.pnlSeries.TabIndex = 0;
            // 
            // grpDfrDefaults
            // 
            this.grpDfrDefaults.AutoSize = true;
            this.grpDfrDefaults.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpDfrDefaults.Controls.Add(this.tableLayoutPanel2);
            this.grpDfrDefaults.Location = new System.Drawing.Point(15, 10);
            this.grpDfrDefaults.Name = "grpDfrDefaults";
            this.grpDfrDefaults.Size = new System.Drawing.Size(300, 155);
            this.grpDfrDefaults.TabIndex = 71;
            this.grpDfrDefaults.TabStop = false;
            this.grpDfrDefaults.Text = "$Test Frequencies";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.lblErrorHandlingMode, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.cmbStopFrequency, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblStopFrequency, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblStartFrequency, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cmbStartFrequency, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.cmbErrorHandlingMode, 1, 3);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(19, 32);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(275, 100);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // lblErrorHandlingMode
            // 
            this.lblErrorHandlingMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblErrorHandlingMode.AutoSize = true;
            this.lblErrorHandlingMode.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorHandlingMode.Location = new System.Drawing.Point(3, 76);
            this.lblErrorHandlingMode.Name = "lblErrorHandlingMode";
            this.lblErrorHandlingMode.Size = new System.Drawing.Size(140, 17);
            this.lblErrorHandlingMode.TabIndex = 4;
            this.lblErrorHandlingMode.Text = "$Error Handling Mode";
            this.lblErrorHandlingMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbStopFrequency
            // 
            this.cmbStopFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopFrequency.FormattingEnabled = true;
            this.cmbStopFrequency.Location = new System.Drawing.Point(149, 33);
            this.cmbStopFrequency.Name = "cmbStopFrequency";
            this.cmbStopFrequency.Size = new System.Drawing.Size(123, 24);
            this.cmbStopFrequency.TabIndex = 1;
            // 
            // lblStopFrequency
            // 
            this.lblStopFrequency.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStopFrequency.AutoSize = true;
            this.lblStopFrequency.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStopFrequency.Location = new System.Drawing.Point(29, 36);
            this.lblStopFrequency.Name = "lblStopFrequency";
            this.lblStopFrequency.Size = new System.Drawing.Size(114, 17);
            this.lblStopFrequency.TabIndex = 3;
            this.lblStopFrequency.Text = "$Stop Frequency";
            this.lblStopFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStartFrequency
            // 
            this.lblStartFrequency.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStartFrequency.AutoSize = true;
            this.lblStartFrequency.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartFrequency.Location = new System.Drawing.Point(28, 6);
            this.lblStartFrequency.Name = "lblStartFrequency";
            this.lblStartFrequency.Size = new System.Drawing.Size(115, 17);
            this.lblStartFrequency.TabIndex = 2;
            this.lblStartFrequency.Text = "$Start Frequency";
            this.lblStartFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbStartFrequency
            // 
            this.cmbStartFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartFrequency.FormattingEnabled = true;
            this.cmbStartFrequency.Location = new System.Drawing.Point(149, 3);
            this.cmbStartFrequency.Name = "cmbStartFrequency";
            this.cmbStartFrequency.Size = new System.Drawing.Size(123, 24);
            this.cmbStartFrequency.TabIndex = 0;
            // 
            // cmbErrorHandlingMode
            // 
            this.cmbErrorHandlingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbErrorHandlingMode.FormattingEnabled = true;
            this.cmbErrorHandlingMode.Location = new System.Drawing.Point(149, 73);
            this.cmbErrorHandlingMode.Name = "cmbErrorHandlingMode";
            this.cmbErrorHandlingMode.Size = new System.Drawing.Size(123, 24);
            this.cmbErrorHandlingMode.TabIndex = 5;
            // 
            // grpLibraryLimits
            // 
            this.grpLibraryLimits.AutoSize = true;
            this.grpLibraryLimits.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpLibraryLimits.Controls.Add(this.tableLayoutPanel1);
            this.grpLibraryLimits.Location = new System.Drawing.Point(15, 170);
            this.grpLibraryLimits.Name = "grpLibraryLimits";
            this.grpLibraryLimits.Size = new System.Drawing.Size(729, 226);
            this.grpLibraryLimits.TabIndex = 73;
            this.grpLibraryLimits.TabStop = false;
            this.grpLibraryLimits.Text = "$Library Limits";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.txtRandNumber, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblStartRandNumber, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtCondUpper, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblXBarrierLower, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtYSpacersUpper, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblYSpacersLower, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtXBarrierUpper, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCondUpper, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtOilActiveEnergy, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblOilActiveEnergy, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblYSpacersUpper, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCondLower, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtYSpacersLower, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblXBarrierUpper, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtXBarrierLower, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtCondLower, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblAirVacLower, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtAirVacLower, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblAirVacUpper, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtAirVacUpper, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkEnableSubband, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblEnableSubband, 0, 5);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(19, 33);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(704, 170);
            this.tableLayoutPanel1.TabIndex = 16;
            // 
            // txtRandNumber
            // 
            this.txtRandNumber.Location = new System.Drawing.Point(611, 123);
            this.txtRandNumber.Name = "txtRandNumber";
            this.txtRandNumber.Size = new System.Drawing.Size(90, 24);
            this.txtRandNumber.TabIndex = 11;
            // 
            // lblStartRandNumber
            // 
            this.lblStartRandNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStartRandNumber.AutoSize = true;
            this.lblStartRandNumber.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartRandNumber.Location = new System.Drawing.Point(450, 126);
            this.lblStartRandNumber.Name = "lblStartRandNumber";
            this.lblStartRandNumber.Size = new System.Drawing.Size(155, 17);
            this.lblStartRandNumber.TabIndex = 15;
            this.lblStartRandNumber.Text = "$Start Random Number";
            this.lblStartRandNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCondUpper
            // 
            this.txtCondUpper.Location = new System.Drawing.Point(611, 63);
            this.txtCondUpper.Name = "txtCondUpper";
            this.txtCondUpper.Size = new System.Drawing.Size(90, 24);
            this.txtCondUpper.TabIndex = 7;
            // 
            // lblXBarrierLower
            // 
            this.lblXBarrierLower.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblXBarrierLower.AutoSize = true;
            this.lblXBarrierLower.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblXBarrierLower.Location = new System.Drawing.Point(66, 6);
            this.lblXBarrierLower.Name = "lblXBarrierLower";
            this.lblXBarrierLower.Size = new System.Drawing.Size(137, 17);
            this.lblXBarrierLower.TabIndex = 1;
            this.lblXBarrierLower.Text = "$X-Barrier Lower [%]";
            this.lblXBarrierLower.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtYSpacersUpper
            // 
            this.txtYSpacersUpper.Location = new System.Drawing.Point(611, 33);
            this.txtYSpacersUpper.Name = "txtYSpacersUpper";
            this.txtYSpacersUpper.Size = new System.Drawing.Size(90, 24);
            this.txtYSpacersUpper.TabIndex = 5;
            // 
            // lblYSpacersLower
            // 
            this.lblYSpacersLower.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblYSpacersLower.AutoSize = true;
            this.lblYSpacersLower.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblYSpacersLower.Location = new System.Drawing.Point(57, 36);
            this.lblYSpacersLower.Name = "lblYSpacersLower";
            this.lblYSpacersLower.Size = new System.Drawing.Size(146, 17);
            this.lblYSpacersLower.TabIndex = 5;
            this.lblYSpacersLower.Text = "$Y-Spacers Lower [%]";
            this.lblYSpacersLower.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtXBarrierUpper
            // 
            this.txtXBarrierUpper.Location = new System.Drawing.Point(611, 3);
            this.txtXBarrierUpper.Name = "txtXBarrierUpper";
            this.txtXBarrierUpper.Size = new System.Drawing.Size(90, 24);
            this.txtXBarrierUpper.TabIndex = 3;
            // 
            // lblCondUpper
            // 
            this.lblCondUpper.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCondUpper.AutoSize = true;
            this.lblCondUpper.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCondUpper.Location = new System.Drawing.Point(405, 66);
            this.lblCondUpper.Name = "lblCondUpper";
            this.lblCondUpper.Size = new System.Drawing.Size(200, 17);
            this.lblCondUpper.TabIndex = 11;
            this.lblCondUpper.Text = "$Oil Conductivity Upper [pS/m]";
            this.lblCondUpper.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOilActiveEnergy
            // 
            this.txtOilActiveEnergy.Location = new System.Drawing.Point(209, 123);
            this.txtOilActiveEnergy.Name = "txtOilActiveEnergy";
            this.txtOilActiveEnergy.Size = new System.Drawing.Size(89, 24);
            this.txtOilActiveEnergy.TabIndex = 10;
            // 
            // lblOilActiveEnergy
            // 
            this.lblOilActiveEnergy.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOilActiveEnergy.AutoSize = true;
            this.lblOilActiveEnergy.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOilActiveEnergy.Location = new System.Drawing.Point(61, 126);
            this.lblOilActiveEnergy.Name = "lblOilActiveEnergy";
            this.lblOilActiveEnergy.Size = new System.Drawing.Size(142, 17);
            this.lblOilActiveEnergy.TabIndex = 13;
            this.lblOilActiveEnergy.Text = "$Oil Activation Energy";
            this.lblOilActiveEnergy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblYSpacersUpper
            // 
            this.lblYSpacersUpper.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblYSpacersUpper.AutoSize = true;
            this.lblYSpacersUpper.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblYSpacersUpper.Location = new System.Drawing.Point(459, 36);
            this.lblYSpacersUpper.Name = "lblYSpacersUpper";
            this.lblYSpacersUpper.Size = new System.Drawing.Size(146, 17);
            this.lblYSpacersUpper.TabIndex = 7;
            this.lblYSpacersUpper.Text = "$Y-Spacers Upper [%]";
            this.lblYSpacersUpper.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCondLower
            // 
            this.lblCondLower.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCondLower.AutoSize = true;
            this.lblCondLower.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCondLower.Location = new System.Drawing.Point(3, 66);
            this.lblCondLower.Name = "lblCondLower";
            this.lblCondLower.Size = new System.Drawing.Size(200, 17);
            this.lblCondLower.TabIndex = 9;
            this.lblCondLower.Text = "$Oil Conductivity Lower [pS/m]";
            this.lblCondLower.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtYSpacersLower
            // 
            this.txtYSpacersLower.Location = new System.Drawing.Point(209, 33);
            this.txtYSpacersLower.Name = "txtYSpacersLower";
            this.txtYSpacersLower.Size = new System.Drawing.Size(90, 24);
            this.txtYSpacersLower.TabIndex = 4;
            // 
            // lblXBarrierUpper
            // 
            this.lblXBarrierUpper.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblXBarrierUpper.AutoSize = true;
            this.lblXBarrierUpper.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblXBarrierUpper.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXBarrierUpper.Location = new System.Drawing.Point(468, 6);
            this.lblXBarrierUpper.Name = "lblXBarrierUpper";
            this.lblXBarrierUpper.Size = new System.Drawing.Size(137, 17);
            this.lblXBarrierUpper.TabIndex = 3;
            this.lblXBarrierUpper.Text = "$X-Barrier Upper [%]";
            this.lblXBarrierUpper.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtXBarrierLower
            // 
            this.txtXBarrierLower.Location = new System.Drawing.Point(209, 3);
            this.txtXBarrierLower.Name = "txtXBarrierLower";
            this.txtXBarrierLower.Size = new System.Drawing.Size(90, 24);
            this.txtXBarrierLower.TabIndex = 2;
            // 
            // txtCondLower
            // 
            this.txtCondLower.Location = new System.Drawing.Point(209, 63);
            this.txtCondLower.Name = "txtCondLower";
            this.txtCondLower.Size = new System.Drawing.Size(90, 24);
            this.txtCondLower.TabIndex = 6;
            // 
            // lblAirVacLower
            // 
            this.lblAirVacLower.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAirVacLower.AutoSize = true;
            this.lblAirVacLower.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAirVacLower.Location = new System.Drawing.Point(29, 96);
            this.lblAirVacLower.Name = "lblAirVacLower";
            this.lblAirVacLower.Size = new System.Drawing.Size(174, 17);
            this.lblAirVacLower.TabIndex = 16;
            this.lblAirVacLower.Text = "$Air/Vacuum Lower [pS/m]";
            this.lblAirVacLower.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAirVacLower
            // 
            this.txtAirVacLower.Location = new System.Drawing.Point(209, 93);
            this.txtAirVacLower.Name = "txtAirVacLower";
            this.txtAirVacLower.Size = new System.Drawing.Size(90, 24);
            this.txtAirVacLower.TabIndex = 8;
            // 
            // lblAirVacUpper
            // 
            this.lblAirVacUpper.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAirVacUpper.AutoSize = true;
            this.lblAirVacUpper.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAirVacUpper.Location = new System.Drawing.Point(431, 96);
            this.lblAirVacUpper.Name = "lblAirVacUpper";
            this.lblAirVacUpper.Size = new System.Drawing.Size(174, 17);
            this.lblAirVacUpper.TabIndex = 18;
            this.lblAirVacUpper.Text = "$Air/Vacuum Upper [pS/m]";
            this.lblAirVacUpper.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAirVacUpper
            // 
            this.txtAirVacUpper.Location = new System.Drawing.Point(611, 93);
            this.txtAirVacUpper.Name = "txtAirVacUpper";
            this.txtAirVacUpper.Size = new System.Drawing.Size(90, 24);
            this.txtAirVacUpper.TabIndex = 9;
            // 
            // chkEnableSubband
            // 
            this.chkEnableSubband.AutoSize = true;
            this.chkEnableSubband.Font = new System.Drawing.Font("Tahoma", 10.69307F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnableSubband.Location = new System.Drawing.Point(209, 153);
            this.chkEnableSubband.Name = "chkEnableSubband";
            this.chkEnableSubband.Size = new System.Drawing.Size(15, 14);
            this.chkEnableSubband.TabIndex = 12;
            this.chkEnableSubband.UseVisualStyleBackColor = true;
            // 
            // lblEnableSubband
            // 
            this.lblEnableSubband.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEnableSubband.AutoSize = true;
            this.lblEnableSubband.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnableSubband.Location = new System.Drawing.Point(95, 151);
            this.lblEnableSubband.Name = "lblEnableSubband";
            this.lblEnableSubband.Size = new System.Drawing.Size(108, 17);
            this.lblEnableSubband.TabIndex = 21;
            this.lblEnableSubband.Text = "$Allow sub-band";
            this.lblEnableSubband.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DFRPreferencesPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.grpDfrDefaults);
            this.Controls.Add(this.grpLibraryLimits);
            this.Controls.Add(this.grpDfrModelParams);
            this.Controls.Add(this.grpPlotting);
            this.Font = new System.Drawing.Font("Tahoma", 9.980198F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DFRPreferencesPanel";
            this.Size = new System.Drawing.Size(891, 867);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesFlowLayout)).EndInit();
            this.grpPlotting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinTraceThickness)).EndInit();
            this.grpDfrModelParams.ResumeLayout(false);
            this.grpOhmic.ResumeLayout(false);
            this.grpOhmic.PerformLayout();
            this.grpDielectric.ResumeLayout(false);
            this.grpDielectric.PerformLayout();
            this.grpZRect.ResumeLayout(false);
            this.grpZRect.PerformLayout();
            this.grpZPolar.ResumeLayout(false);
            this.grpZPolar.PerformLayout();
            this.grpConventional.ResumeLayout(false);
            this.grpConventional.PerformLayout();
            this.grpComplexC.ResumeLayout(false);
            this.grpComplexC.PerformLayout();
            this.grpParallel.ResumeLayout(false);
            this.grpParallel.PerformLayout();
            this.grpSeries.ResumeLayout(false);
            this.grpSeries.PerformLayout();
            this.grpDfrDefaults.ResumeLayout(false);
            this.grpDfrDefaults.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.grpLibraryLimits.ResumeLayout(false);
            this.grpLibraryLimits.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.ErrorProvider errorProvider1;
        /// <summary>
        /// Arranges this panel's group boxes in a flow, with the designer's 10-pixel horizontal
        /// gap, 15-pixel near margin and 10-pixel top margin.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.FlowLayout preferencesFlowLayout;
        /// <summary>
        /// Holds the eight model groups, each pairing its checkboxes with a zoomed picture panel.
        /// The constructor hides the whole group.
        /// </summary>
        private System.Windows.Forms.GroupBox grpDfrModelParams;
        private System.Windows.Forms.GroupBox grpOhmic;
        private System.Windows.Forms.CheckBox chkRho;
        private System.Windows.Forms.CheckBox chkSigma;
        private System.Windows.Forms.Panel pnlOhmic;
        private System.Windows.Forms.GroupBox grpDielectric;
        private System.Windows.Forms.CheckBox chkEpsilonPrime2;
        private System.Windows.Forms.CheckBox chkEpsilonPrime;
        private System.Windows.Forms.Panel pnlDielectric;
        private System.Windows.Forms.GroupBox grpZRect;
        private System.Windows.Forms.CheckBox chkImZ;
        private System.Windows.Forms.CheckBox chkReZ;
        private System.Windows.Forms.Panel pnlZRect;
        private System.Windows.Forms.GroupBox grpZPolar;
        private System.Windows.Forms.CheckBox chkTheta;
        private System.Windows.Forms.CheckBox chkZ;
        private System.Windows.Forms.Panel pnlZPolar;
        private System.Windows.Forms.GroupBox grpConventional;
        private System.Windows.Forms.CheckBox chkC;
        private System.Windows.Forms.CheckBox chkDF;
        private System.Windows.Forms.CheckBox chkPF;
        /// <summary>
        /// Shows the picture for the Conventional group, the only model group with three
        /// checkboxes.
        /// </summary>
        private System.Windows.Forms.Panel pnlNoname;
        private System.Windows.Forms.GroupBox grpComplexC;
        private System.Windows.Forms.CheckBox chkCprime2;
        private System.Windows.Forms.CheckBox chkCprime;
        private System.Windows.Forms.Panel pnlComplexC;
        private System.Windows.Forms.GroupBox grpParallel;
        private System.Windows.Forms.CheckBox chkRp;
        private System.Windows.Forms.CheckBox chkCp;
        private System.Windows.Forms.Panel pnlParallel;
        private System.Windows.Forms.GroupBox grpSeries;
        private System.Windows.Forms.CheckBox chkRs;
        private System.Windows.Forms.CheckBox chkCS;
        private System.Windows.Forms.Panel pnlSeries;
        /// <summary>
        /// The only group left visible. Its controls write to m_oPrefs, except the snap-to-axis
        /// box.
        /// </summary>
        private System.Windows.Forms.GroupBox grpPlotting;
        private System.Windows.Forms.Label lblThickness;
        private System.Windows.Forms.CheckBox chkShowPlotGridLines;
        private System.Windows.Forms.Label lblGridLinesColor;
        private Syncfusion.Windows.Forms.ColorPickerButton btnPlotGridColorPicker;
        private System.Windows.Forms.Label txtSwatchPlotGridColor;
        private System.Windows.Forms.Label lblPlotBg;
        private Syncfusion.Windows.Forms.ColorPickerButton btnPlotBGColorPicker;
        private System.Windows.Forms.Label txtSwatchPlotBG;
        /// <summary>
        /// The designer limits it to 1–5 and starts it at 2 until ResyncToModel sets the stored
        /// thickness.
        /// </summary>
        private System.Windows.Forms.NumericUpDown spinTraceThickness;
        private System.Windows.Forms.GroupBox grpDfrDefaults;
        private System.Windows.Forms.Label lblStopFrequency;
        private System.Windows.Forms.Label lblStartFrequency;
        /// <summary>
        /// Both frequency boxes use DropDownList style, so the user can pick only one of the bound
        /// frequencies.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbStopFrequency;
        private System.Windows.Forms.ComboBox cmbStartFrequency;
        /// <summary>
        /// Holds the limit boxes in a five-column table: lower-end labels and boxes on the left, a
        /// fixed 100-pixel gap column, and upper-end labels and boxes on the right. The last two
        /// rows hold the single-value fields and the sub-band box.
        /// </summary>
        private System.Windows.Forms.GroupBox grpLibraryLimits;
        private System.Windows.Forms.Label lblStartRandNumber;
        private System.Windows.Forms.TextBox txtRandNumber;
        private System.Windows.Forms.Label lblOilActiveEnergy;
        private System.Windows.Forms.TextBox txtOilActiveEnergy;
        private System.Windows.Forms.Label lblCondUpper;
        private System.Windows.Forms.TextBox txtCondUpper;
        private System.Windows.Forms.Label lblCondLower;
        private System.Windows.Forms.TextBox txtCondLower;
        private System.Windows.Forms.Label lblYSpacersUpper;
        private System.Windows.Forms.TextBox txtYSpacersUpper;
        private System.Windows.Forms.Label lblYSpacersLower;
        private System.Windows.Forms.TextBox txtYSpacersLower;
        private System.Windows.Forms.Label lblXBarrierUpper;
        private System.Windows.Forms.TextBox txtXBarrierUpper;
        private System.Windows.Forms.Label lblXBarrierLower;
        private System.Windows.Forms.TextBox txtXBarrierLower;
        private System.Windows.Forms.CheckBox chkSnapCursorToXAxis;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Four rows: start frequency, stop frequency, a fixed 10-pixel spacer, and then the error
        /// mode.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblAirVacLower;
        private System.Windows.Forms.TextBox txtAirVacLower;
        private System.Windows.Forms.Label lblAirVacUpper;
        private System.Windows.Forms.TextBox txtAirVacUpper;
        private System.Windows.Forms.CheckBox chkEnableSubband;
        private System.Windows.Forms.Label lblEnableSubband;
        private System.Windows.Forms.Label lblErrorHandlingMode;
        private System.Windows.Forms.ComboBox cmbErrorHandlingMode;
        #endregion
    }
}
