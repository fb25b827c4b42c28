/*
 * Shows a WinForms panel of check boxes that choose which summary items, composite and separate
 * plots, and analysis values go into a frequency-response report. The boxes are filled from one
 * settings object, and each master box's CheckedChanged handler enables or disables the boxes that
 * depend on it. GetSettingsFromDialog reads the boxes back into a new object and clears the ratio
 * and leakage fields when leakage analysis is not licensed. AddContentSelections turns those
 * settings into Include flags on a report's contents object, or forces a fixed set for a quick
 * report. The Save and Restore buttons write the settings to a file with BinaryFormatter and read
 * them back through a binder that limits which types may be created.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using Obsaro.Preferences;
using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Report content options for frequency-response reports. The working state lives in
    /// ReportSettings, which is loaded from the session preferences and written back on Leave and
    /// when a report is built.
    /// </summary>
    public class SFRA_ReportContentPanel : DtaLeafPanelBase
    {
        #region Constructor ***********************************************************

        /// <summary>
        /// Builds the controls, hooks the handlers, loads the settings into the boxes and then
        /// adjusts the layout for the license. The steps depend on each other's order, as the
        /// comments below explain.
        /// </summary>
        public SFRA_ReportContentPanel()
        {
            // Must run first, because every later step reads or writes controls that are only
            // created here.
            InitializeComponent();
            // Replaces the designer's "$"-prefixed placeholder texts with localized strings. Two
            // boxes in each plot group share the Magnitude, Phase, Impedance, Ratio and comparison
            // strings.
            InitializeLiterals();

            // The designer gives the panel and group boxes a fixed color. This line and the next
            // replace it with the shared style color, so the choices panel and all five group
            // boxes are drawn alike.
            pnlChoices.BackColor = Obsaro.Preferences.StylePreferences.DefaultPanelBackColor;
            grpDetailsSection.BackColor =
            grpSummary.BackColor =
            grpCompositePlots.BackColor =
            grpSeparatePlots.BackColor =
            grpDataAnalysis.BackColor = Obsaro.Preferences.StylePreferences.DefaultPanelBackColor;

            // The boxes start Indeterminate, which WinForms reports as Checked, before any handler
            // is attached. A saved false value then changes Checked, which raises CheckedChanged
            // and disables the dependent controls. If the boxes started Unchecked, a false value
            // would raise nothing and the dependent boxes would stay enabled. A true value raises
            // nothing either way, which matches the enabled default.
            chkSummarySection.CheckState
                = chkSummarySection.CheckState
                = chkDetailsSection.CheckState
                = chkSummary_CompositePlots.CheckState
                = chkDetails_SeparatePlots.CheckState
                = chkDetails_DataAnalysis.CheckState = CheckState.Indeterminate;

            // Handlers are attached only after the Indeterminate assignment above, so that
            // assignment does not run them. SetDialogSettings below must stay after this point so
            // the enabled states follow the loaded values.
            chkSummarySection.CheckedChanged += new System.EventHandler(this.ChkSummarySection_CheckedChanged);
            // The Details section and Summary section handlers toggle a whole group box. The three
            // handlers below toggle only the named sub-boxes inside a group.
            chkDetailsSection.CheckedChanged += new System.EventHandler(this.ChkDetailsSection_CheckedChanged);
            chkSummary_CompositePlots.CheckedChanged += new System.EventHandler(this.ChkSummary_CompositePlots_CheckedChanged);
            chkDetails_SeparatePlots.CheckedChanged += new System.EventHandler(this.ChkDetails_SeparatePlots_CheckedChanged);
            chkDetails_DataAnalysis.CheckedChanged += new System.EventHandler(this.ChkDetails_DataAnalysis_CheckedChanged);

            // Save writes the current boxes to a file chosen in a dialog, and Restore loads a file
            // back into the boxes. Neither one touches the session preferences directly.
            btnSaveSettings.Click += new System.EventHandler(this.BtnSaveSettings_Click);
            btnRestoreSettings.Click += new System.EventHandler(this.BtnRestoreSettings_Click);

            // Leave is raised when focus moves from this panel to a control outside it. This is
            // the only place, apart from report building, where the session is updated.
            Leave += new EventHandler(ReportContentPanel_Leave);

            // When the session holds no settings, a default object is used. It reaches the session
            // only when the panel is left or a report is built.
            ReportSettings = Dta.SessionPreferences.SFRAReportContentPreferences;
            // A null session value means no settings have been stored yet in this session. The new
            // object's field defaults then decide the initial check states.
            if (ReportSettings == null)
                ReportSettings = new SFRAReportContentPreferences();
            // Called with ReportSettings itself, so its effect here is loading the check boxes
            // from the settings.
            SetDialogSettings(ReportSettings);


            // Disable ratios if no leakage channel support:
            if( !(SFRALicenseOptions.EnableLeakageAnalysis) )
            {
                // Only Visible changes here. Enabled is still driven by the master boxes, so the
                // hidden Ratio and Leakage boxes can still be enabled or disabled by their
                // masters.
                chkSummary_CompositeRatioPlot.Visible = false;
                chkDetails_SeparateRatioPlot.Visible = false;
                chkDetails_LeakageChannel_Values.Visible = false;

                // The hidden boxes keep whatever state was loaded. Clearing these fields keeps
                // ReportSettings in step with what GetSettingsFromDialog will produce.
                ReportSettings.CompositePlots_Ratio = false;
                ReportSettings.SeparatePlots_Ratio = false;
                ReportSettings.DataAnalysis_LeakageChannelValues = false;

                // Shrinks the choices panel by the column the hidden Ratio boxes used, and the
                // right-anchored group boxes shrink with it. With the designer sizes, grpSummary
                // is 616 wide and Apparatus Notes ends at 361 + 166 = 527. Adding a 10 px margin
                // gives 537, so 616 - 537 = 79 px are removed and the panel goes from 831 to 752.
                var _dRightOfMax = grpSummary.Width;
                // Right is Left + Width in grpSummary's coordinates. It is compared with
                // grpSummary.Width because the two group boxes share the same left edge and width.
                var _dCheckBoxRight2 = chkSummary_ApparatusNotes.Right + 10;
                var _dUnsedWidth = _dRightOfMax - _dCheckBoxRight2;
                pnlChoices.Width -= _dUnsedWidth;
            }
        }

        #endregion

        #region Properties and Events -------------------------------------------------

        /// <summary>
        /// This is the panel's single working settings object. SetDialogSettings and
        /// GetSettingsFromDialog copy values into it with Copy. The Leave handler and
        /// AddContentSelections replace the reference with the object that GetSettingsFromDialog
        /// returns.
        /// </summary>
        private SFRAReportContentPreferences ReportSettings { get; set; }

        #endregion      // Properties and Events

        #region Behavior Methods ------------------------------------------------------

        /// <summary>
        /// Called when a report is about to be built. It first stores the dialog's settings in the
        /// session and then writes Include flags onto the report's contents. Flags it does not
        /// assign keep their prior values, so the caller decides the defaults of everything left
        /// untouched.
        /// </summary>
        public void AddContentSelections(Obsaro.Reporting.Services.ReportParameters oParms)
        {
            // Update the Report Settings using the current values in the dialog box:
            ReportSettings = GetSettingsFromDialog();

            // Update our session preferences with the new settings:
            Dta.SessionPreferences.SFRAReportContentPreferences = ReportSettings; 

            // oParms.Contents must be SfraReportContents, because the cast throws otherwise. When
            // a section or master box is off, its items are not assigned at all. They keep
            // whatever oSelections already holds rather than being set to false.
            Obsaro.Sfra.Reporting.Services.ReportTypes.SfraReportContents oSelections
                = (Obsaro.Sfra.Reporting.Services.ReportTypes.SfraReportContents)oParms.Contents;

            // A quick report ignores the dialog and forces this fixed set on. Test summary,
            // administration, phase, impedance, ratio, separate plots and leakage are not
            // assigned, so they keep their existing values.
            if (oParms.Type is Obsaro.Sfra.Reporting.Services.ReportTypes.SfraQuickReportType)
            {
                // These ten assignments ignore ReportSettings entirely. A quick report therefore
                // comes out the same whatever the boxes show, although the session has still been
                // updated with the dialog values above.
                oSelections.ApparatusNotes.Include = true;
                oSelections.MainNameplate.Include = true;
                oSelections.InstalledAssetNameplate.Include = true;
                oSelections.AllNameplates.Include = true;
                oSelections.TapChangerNameplate.Include = true;

                oSelections.SessionNotes.Include = true;
                oSelections.Correlations.Include = true;
                oSelections.Plot_dBDifference.Include = true;
                oSelections.CompositePlot_Magnitude.Include = true;
                oSelections.CompositePlot_Comparison.Include = true;
            }
            else
            {
                // Summary section selections:
                if (ReportSettings.SummarySection)
                {
                    // This line and the others in this block run only when the Summary section box
                    // is checked. Unchecking the section leaves all summary Include flags as the
                    // caller supplied them.
                    oSelections.ApparatusNotes.Include = ReportSettings.ApparatusNotes;

                    // The single Nameplates choice drives all four nameplate entries.
                    oSelections.MainNameplate.Include = ReportSettings.Nameplates;
                    oSelections.InstalledAssetNameplate.Include = ReportSettings.Nameplates;
                    oSelections.AllNameplates.Include = ReportSettings.Nameplates;
                    oSelections.TapChangerNameplate.Include = ReportSettings.Nameplates;
                    
                    // Test summary, administration and session notes depend only on the section
                    // box and not on Composite Plots.
                    oSelections.TestSummary.Include = ReportSettings.TestSummary;

                    // Sub-plot choices count only under their master box. A disabled sub-box keeps
                    // its check state, so this test is what leaves it out.
                    if (ReportSettings.CompositePlots) // Master CompositePlots
                    {
                        // Example: with Composite Plots checked, Magnitude checked and Phase
                        // unchecked, Magnitude is included and Phase is excluded. With Composite
                        // Plots unchecked, neither flag is written.
                        oSelections.CompositePlot_Magnitude.Include = ReportSettings.CompositePlots_Magnitude;
                        oSelections.CompositePlot_Phase.Include = ReportSettings.CompositePlots_Phase;
                        oSelections.CompositePlot_Impedance.Include = ReportSettings.CompositePlots_Impedance;
                        oSelections.CompositePlot_Ratio.Include = ReportSettings.CompositePlots_Ratio;
                        oSelections.CompositePlot_Comparison.Include = ReportSettings.CompositePlots_Comparison;
                    }

                    // These two sit outside the Composite Plots test, so they follow the section
                    // box alone.
                    oSelections.Administration.Include = ReportSettings.AdministrationData;
                    oSelections.SessionNotes.Include = ReportSettings.SessionNotes;
                }

                // Details section selections:
                if (ReportSettings.DetailSection)
                {
                    // Separate Plots gates its five plot flags the same way Composite Plots does
                    // in the summary block.
                    if (ReportSettings.SeparatePlots)
                    {
                        oSelections.Plot_Magnitude.Include = ReportSettings.SeparatePlots_Magnitude;
                        oSelections.Plot_Phase.Include = ReportSettings.SeparatePlots_Phase;
                        oSelections.Plot_Impedance.Include = ReportSettings.SeparatePlots_Impedance;
                        oSelections.Plot_Ratio.Include = ReportSettings.SeparatePlots_Ratio;
                        oSelections.Plot_Comparison.Include = ReportSettings.SeparatePlots_Comparison;
                    }

                    // Correlations and dB difference are the only two flags that both a quick
                    // report and this block can set. LeakageChannel is set only here.
                    if (ReportSettings.DataAnalysis)
                    {
                        oSelections.Correlations.Include = ReportSettings.DataAnalysis_CorrelationValues;
                        // This is already false when unlicensed, because GetSettingsFromDialog
                        // cleared it before ReportSettings was assigned.
                        oSelections.LeakageChannel.Include = ReportSettings.DataAnalysis_LeakageChannelValues;
                        oSelections.Plot_dBDifference.Include = ReportSettings.DataAnalysis_dBDifferencePlots;
                    }
                }

            } // if else instanceof 
        }

        #endregion      // Behavior Methods

        #region Private Methods -------------------------------------------------------

        /// <summary>
        /// The button positions depend on pnlChoices.Bottom. They are laid out here once the panel
        /// loads, and again on every layout pass.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The base class offers this location as the panel's preferred place. It is set before
            // the first layout pass.
            PreferredLocation = new Point(5, 5);
            DoLayout();

        }//____________________________________________________________ OnLoad()

        /// <summary>
        /// Stores the choices in the session whenever focus leaves the panel, so they survive
        /// switching panels without building a report.
        /// </summary>
        void ReportContentPanel_Leave(object sender, EventArgs e)
        {
            // Goes through GetSettingsFromDialog, so an unlicensed session never stores ratio or
            // leakage values, even when the hidden boxes are checked.
            ReportSettings = GetSettingsFromDialog();
            Dta.SessionPreferences.SFRAReportContentPreferences = ReportSettings;
        }

        /// <summary>
        /// Re-run on every layout so the buttons keep tracking the bottom of the choices panel.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            // The base layout runs first, so pnlChoices.Bottom already reflects any anchoring
            // changes when the buttons are moved.
            base.OnLayout(e);
            DoLayout();
        }

        /// <summary>
        /// Attached only to chkDetails_DataAnalysis in the constructor, so the cast below always
        /// finds a CheckBox.
        /// </summary>
        private void ChkDetails_DataAnalysis_CheckedChanged(object sender, EventArgs e)
        {
            // The analysis sub-boxes follow Checked alone, with no Visible test.
            bool bChecked = (sender as CheckBox).Checked;
            // The Leakage Channel box is enabled here even when it is hidden for lack of a
            // license. Enabled has no visible effect on a hidden box.
            chkDetails_Analysis_Values.Enabled =
            chkDetails_Analysis_DifferencePlot.Enabled =
            chkDetails_LeakageChannel_Values.Enabled = bChecked;
        }

        private void ChkDetails_SeparatePlots_CheckedChanged(object sender, EventArgs e)
        {
            // The same pattern is used by the Composite Plots handler below. The Enabled result is
            // false unless the box is both checked and visible.
            CheckBox oCheckBox = sender as CheckBox;
            // Visible is false when the box or any parent is hidden, so a change made while the
            // panel is not shown leaves the sub-plot boxes disabled.
            bool bChecked = oCheckBox.Checked && oCheckBox.Visible;
            // Example: when Separate Plots is checked while shown, all five sub-boxes become
            // enabled. When it is unchecked, they become disabled but keep their ticks, and
            // GetSettingsFromDialog still reads those ticks.
            chkDetails_ComparePlots.Enabled =
            chkDetails_SeparateMagPlot.Enabled =
            chkDetails_SeparatePhasePlot.Enabled =
            chkDetails_SeparateImpPlot.Enabled =
            chkDetails_SeparateRatioPlot.Enabled = bChecked;
        }

        private void ChkSummary_CompositePlots_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox oCheckBox = sender as CheckBox;
            // Mirrors the Separate Plots handler for the summary's composite group. The Ratio box
            // is included even when it is hidden.
            bool bChecked = oCheckBox.Checked && oCheckBox.Visible;
            chkSummary_ComparePlots.Enabled =
            chkSummary_CompositeMagPlot.Enabled =
            chkSummary_CompositePhasePlot.Enabled =
            chkSummary_CompositeImpPlot.Enabled =
            chkSummary_CompositeRatioPlot.Enabled = bChecked;
        }

        private void ChkDetailsSection_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the group box disables every box inside it without changing their check
            // states.
            grpDetailsSection.Enabled = (sender as CheckBox).Checked;
        }

        private void ChkSummarySection_CheckedChanged(object sender, EventArgs e)
        {
            // The Composite Plots group sits inside grpSummary, so unchecking the section also
            // greys out that whole group.
            grpSummary.Enabled = (sender as CheckBox).Checked;
        }

        /// <summary>
        /// Bring up the Settings form to save a named or default settings descriptor.
        /// </summary>
        private void BtnSaveSettings_Click(object sender, EventArgs e)
        {
            // Save passes true and Restore passes false. The dialog's Description and FileName are
            // read only after ShowDialog returns.
            ReportSettingsDialog dlgReportSettings = new ReportSettingsDialog(true);
            dlgReportSettings.ShowDialog(this);

            string sNewDescription = dlgReportSettings.Description;
            string sFileName = dlgReportSettings.FileName;
            // Both values were copied into locals first, so disposing the dialog here does not
            // lose them.
            dlgReportSettings.Dispose();

            // A cancelled dialog or a blank file name writes nothing.
            if (String.IsNullOrWhiteSpace(sFileName))
                return;

            // Retrieve the settings from the form panel controls.
            SFRAReportContentPreferences oTmpSettings = GetSettingsFromDialog();

            // We save the settings formulated above:
            oTmpSettings.sDescription = sNewDescription;

            // Delete the file if it already exists.
            if (File.Exists(sFileName))
                File.Delete(sFileName);

            // Save the settings object.
            BinaryFormatter oBinaryFormatter = new BinaryFormatter();
            // FileMode.Create creates the file or truncates it. The using block closes the stream
            // even if Serialize throws. Nothing in this handler catches exceptions, so a failed
            // delete or write leaves the handler with an exception.
            using (FileStream fs = new FileStream(sFileName, FileMode.Create, FileAccess.Write))
            {
                // The stored object carries the description typed in the dialog. Restore ignores
                // the description and uses only the check-box fields.
                oBinaryFormatter.Serialize(fs, oTmpSettings);
            }
        }

        /// <summary>
        /// Bring up dialog to choose settings preferences.
        /// </summary>
        private void BtnRestoreSettings_Click(object sender, EventArgs e)
        {
            // The dialog is opened in its restore mode. Only FileName is used afterward, and the
            // description read on the next lines is never applied.
            ReportSettingsDialog dlgReportSettings = new ReportSettingsDialog(false);
            dlgReportSettings.ShowDialog(this);

            string sNewDescription = dlgReportSettings.Description;
            string sFileName = dlgReportSettings.FileName;
            dlgReportSettings.Dispose();

            // A cancelled dialog or a blank file name leaves the check boxes unchanged.
            if (String.IsNullOrWhiteSpace(sFileName))
                return;

            // Create the serializer, limited to the settings types.
            BinaryFormatter oBinaryFormatter = new BinaryFormatter();
            // With this binder, a file naming any other type fails to load instead of creating
            // that type.
            oBinaryFormatter.Binder = new ReportSettingsBinder();
            // Any failure is swallowed and leaves the check boxes as they were. This covers a
            // missing or unreadable file, a rejected type, and an object that is not
            // SFRAReportContentPreferences.
            try
            {
                // Stays null if opening or deserializing fails. The catch then skips
                // SetDialogSettings, so the boxes are not changed.
                SFRAReportContentPreferences oTmpSettings = null;
                // FileMode.Open throws when the file does not exist. The catch below absorbs that
                // as well.
                using (FileStream fstream = new FileStream(sFileName, FileMode.Open, FileAccess.Read))
                {
                    // A restored file may check the hidden ratio and leakage boxes when
                    // unlicensed. They are cleared again on every read of the dialog.
                    oTmpSettings = (SFRAReportContentPreferences)oBinaryFormatter.Deserialize(fstream);
                }

                // Once recovered,we need the values of the controls:
                SetDialogSettings(oTmpSettings);
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Only lets the settings data model types and simple system types be read back.
        /// </summary>
        private sealed class ReportSettingsBinder : SerializationBinder
        {
            /// <summary>
            /// Assemblies are matched by simple name only, so the version, culture and key recorded
            /// in the file are ignored. Any type in the model assembly is accepted. From the core
            /// library only primitives, string, decimal and DateTime are accepted. A name that
            /// resolves to nothing falls through to the exception.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // BindToType is called for every type name recorded in the file, and each one is
                // compared against these two assemblies.
                Assembly oModelAssembly = typeof(SFRAReportContentPreferences).Assembly;
                Assembly oSystemAssembly = typeof(string).Assembly;
                // AssemblyName parses the full display name recorded in the file, including its
                // Version, Culture and PublicKeyToken parts. Name keeps only the leading simple
                // name, which is the only part compared.
                string sAssembly = new AssemblyName(assemblyName).Name;

                if (sAssembly == oModelAssembly.GetName().Name)
                {
                    // Passing false makes GetType return null instead of throwing for an unknown
                    // name. That null falls through to the throw below.
                    Type oType = oModelAssembly.GetType(typeName, false);
                    if (oType != null)
                        return oType;
                }
                else if (sAssembly == oSystemAssembly.GetName().Name)
                {
                    // This branch is reached only for the core library. Any other assembly name
                    // goes straight to the throw.
                    Type oType = oSystemAssembly.GetType(typeName, false);
                    // Generic or collection types from the core library fail this test, so a
                    // settings type that held one could not be read back.
                    if (oType != null && (oType.IsPrimitive || oType == typeof(string) || oType == typeof(decimal) || oType == typeof(DateTime)))
                        return oType;
                }

                // BinaryFormatter surfaces this as a failure of Deserialize. Restore catches it
                // and leaves the check boxes unchanged.
                throw new SerializationException("Unexpected type in report settings file: " + typeName);
            }
        }

        /// <summary>
        /// These texts cover every check box and both buttons. The group boxes keep the text the
        /// designer gave them.
        /// </summary>
        private void InitializeLiterals()
        {
            this.chkSummarySection.Text = SR.SFRAReportContent_SummarySection;

            this.chkSummary_TestSummary.Text = SR.SFRAReportContent_TestSummary;
            this.chkSummary_Nameplate.Text = SR.SFRAReportContent_Nameplates;
            this.chkSummary_ApparatusNotes.Text = SR.SFRAReportContent_ApparatusNotes;

            this.chkSummary_CompositePlots.Text = SR.SFRAReportContent_CompositePlots;
            this.chkSummary_CompositeMagPlot.Text = SR.SFRAReportContent_Magnitude;
            this.chkSummary_CompositePhasePlot.Text = SR.SFRAReportContent_Phase;
            this.chkSummary_CompositeImpPlot.Text = SR.SFRAReportContent_Impedance;
            this.chkSummary_CompositeRatioPlot.Text = SR.SFRAReportContent_Ratio;
            this.chkSummary_ComparePlots.Text = SR.SFRAReportContent_ComparisonTraces;

            this.chkSummary_Administration.Text = SR.SFRAReportContent_Administration;
            this.chkSummary_SessionNotes.Text = SR.SFRAReportContent_SessionNotes;

            this.chkDetailsSection.Text = SR.SFRAReportContent_DetailsSection;

            this.chkDetails_SeparatePlots.Text = SR.SFRAReportContent_SeparatePlots;
            this.chkDetails_SeparateMagPlot.Text = SR.SFRAReportContent_Magnitude;
            this.chkDetails_SeparatePhasePlot.Text = SR.SFRAReportContent_Phase;
            this.chkDetails_SeparateImpPlot.Text = SR.SFRAReportContent_Impedance;
            this.chkDetails_SeparateRatioPlot.Text = SR.SFRAReportContent_Ratio;
            this.chkDetails_ComparePlots.Text = SR.SFRAReportContent_ComparisonTraces;

            this.chkDetails_DataAnalysis.Text = SR.SFRAReportContent_DataAnalysis;
            this.chkDetails_Analysis_Values.Text = SR.SFRAReportContent_CorrelationValues;
            this.chkDetails_Analysis_DifferencePlot.Text = SR.SFRAReportContent_dBDifferencePlot;
            this.chkDetails_LeakageChannel_Values.Text = SR.SFRAReportContent_LeakageChannel;

            this.btnSaveSettings.Text = SR.ReportContent_SaveSettings;
            this.btnRestoreSettings.Text = SR.ReportContent_RestoreSettings;
        }

        /// <summary>
        /// Setting CheckState raises CheckedChanged only when Checked actually changes. That event
        /// is what updates the Enabled states of the dependent boxes.
        /// </summary>
        private void InitCheckboxValues()
        {
            // SummarySection
            chkSummarySection.CheckState = (ReportSettings.SummarySection) ? CheckState.Checked : CheckState.Unchecked;
            // Sub-boxes are loaded even when their master is unchecked. Re-checking the master
            // later shows the saved sub-choices rather than blanks.
            chkSummary_TestSummary.CheckState = (ReportSettings.TestSummary) ? CheckState.Checked : CheckState.Unchecked;
            chkSummary_Nameplate.CheckState = (ReportSettings.Nameplates) ? CheckState.Checked : CheckState.Unchecked;
            chkSummary_ApparatusNotes.CheckState = (ReportSettings.ApparatusNotes) ? CheckState.Checked : CheckState.Unchecked; 
            chkSummary_CompositePlots.CheckState = (ReportSettings.CompositePlots) ? CheckState.Checked : CheckState.Unchecked;
            chkSummary_CompositeMagPlot.CheckState = (ReportSettings.CompositePlots_Magnitude) ? CheckState.Checked : CheckState.Unchecked;
            chkSummary_CompositePhasePlot.CheckState = (ReportSettings.CompositePlots_Phase) ? CheckState.Checked : CheckState.Unchecked;
            chkSummary_CompositeImpPlot.CheckState = (ReportSettings.CompositePlots_Impedance) ? CheckState.Checked : CheckState.Unchecked;
            // The value is loaded even while this box is hidden when unlicensed, which is why
            // GetSettingsFromDialog clears it again.
            chkSummary_CompositeRatioPlot.CheckState = (ReportSettings.CompositePlots_Ratio) ? CheckState.Checked : CheckState.Unchecked;
            chkSummary_ComparePlots.CheckState = (ReportSettings.CompositePlots_Comparison) ? CheckState.Checked : CheckState.Unchecked;
            chkSummary_Administration.CheckState = (ReportSettings.AdministrationData) ? CheckState.Checked : CheckState.Unchecked;
            chkSummary_SessionNotes.CheckState = (ReportSettings.SessionNotes) ? CheckState.Checked : CheckState.Unchecked;

            // DetailSection
            chkDetailsSection.CheckState = (ReportSettings.DetailSection) ? CheckState.Checked : CheckState.Unchecked;
            // A change here runs the Separate Plots handler, which also tests Visible before
            // enabling the plot boxes.
            chkDetails_SeparatePlots.CheckState = (ReportSettings.SeparatePlots) ? CheckState.Checked : CheckState.Unchecked;
            chkDetails_SeparateMagPlot.CheckState = (ReportSettings.SeparatePlots_Magnitude) ? CheckState.Checked : CheckState.Unchecked;
            chkDetails_SeparatePhasePlot.CheckState = (ReportSettings.SeparatePlots_Phase) ? CheckState.Checked : CheckState.Unchecked;
            chkDetails_SeparateImpPlot.CheckState = (ReportSettings.SeparatePlots_Impedance) ? CheckState.Checked : CheckState.Unchecked;
            chkDetails_SeparateRatioPlot.CheckState = (ReportSettings.SeparatePlots_Ratio) ? CheckState.Checked : CheckState.Unchecked;
            chkDetails_ComparePlots.CheckState = (ReportSettings.SeparatePlots_Comparison) ? CheckState.Checked : CheckState.Unchecked;
            chkDetails_DataAnalysis.CheckState = (ReportSettings.DataAnalysis) ? CheckState.Checked : CheckState.Unchecked;
            chkDetails_Analysis_Values.CheckState = (ReportSettings.DataAnalysis_CorrelationValues) ? CheckState.Checked : CheckState.Unchecked;
            // Like the ratio boxes, this box is hidden when unlicensed but still takes the stored
            // value.
            chkDetails_LeakageChannel_Values.CheckState = (ReportSettings.DataAnalysis_LeakageChannelValues) ? CheckState.Checked : CheckState.Unchecked;
            chkDetails_Analysis_DifferencePlot.CheckState = (ReportSettings.DataAnalysis_dBDifferencePlots) ? CheckState.Checked : CheckState.Unchecked;
        }

        /// <summary>
        /// Returns the current settings contained in this form.
        /// </summary>
        private SFRAReportContentPreferences GetSettingsFromDialog()
        {
            // Reads Checked, not Enabled, so sub-boxes disabled under an unchecked master keep
            // their values in the result. An Indeterminate box also reads as checked. Returns a
            // new object and also copies it into ReportSettings, so every caller updates the
            // panel's settings as a side effect.
            SFRAReportContentPreferences settings = new SFRAReportContentPreferences();

            // SummarySection
            settings.SummarySection = chkSummarySection.Checked;
            // Every field is read from Checked, so the result mirrors the boxes one for one before
            // the license rule below is applied.
            settings.TestSummary = chkSummary_TestSummary.Checked;
            settings.Nameplates = chkSummary_Nameplate.Checked;
            settings.ApparatusNotes = chkSummary_ApparatusNotes.Checked; 
            settings.CompositePlots = chkSummary_CompositePlots.Checked;
            settings.CompositePlots_Magnitude = chkSummary_CompositeMagPlot.Checked;
            settings.CompositePlots_Phase = chkSummary_CompositePhasePlot.Checked;
            settings.CompositePlots_Impedance = chkSummary_CompositeImpPlot.Checked;
            // A hidden Ratio box is still read here. The license block further down overrides that
            // value.
            settings.CompositePlots_Ratio = chkSummary_CompositeRatioPlot.Checked;
            settings.CompositePlots_Comparison = chkSummary_ComparePlots.Checked;
            settings.AdministrationData = chkSummary_Administration.Checked;
            settings.SessionNotes = chkSummary_SessionNotes.Checked;

            // DetailSection
            settings.DetailSection = chkDetailsSection.Checked;
            settings.SeparatePlots = chkDetails_SeparatePlots.Checked;
            settings.SeparatePlots_Magnitude = chkDetails_SeparateMagPlot.Checked;
            settings.SeparatePlots_Phase = chkDetails_SeparatePhasePlot.Checked;
            settings.SeparatePlots_Impedance = chkDetails_SeparateImpPlot.Checked;
            settings.SeparatePlots_Ratio = chkDetails_SeparateRatioPlot.Checked;
            settings.SeparatePlots_Comparison = chkDetails_ComparePlots.Checked;
            settings.DataAnalysis = chkDetails_DataAnalysis.Checked;
            settings.DataAnalysis_CorrelationValues = chkDetails_Analysis_Values.Checked;
            // Read even when the Data Analysis master is unchecked. AddContentSelections is the
            // step that ignores it in that case.
            settings.DataAnalysis_LeakageChannelValues = chkDetails_LeakageChannel_Values.Checked;
            settings.DataAnalysis_dBDifferencePlots = chkDetails_Analysis_DifferencePlot.Checked;

            // Eliminate Ratios from the resulting object if no license
            if (!(SFRALicenseOptions.EnableLeakageAnalysis))
            {
                // Applied on every read when unlicensed. Hidden boxes left checked by a restore or
                // by earlier session values therefore never reach a report, the session or a saved
                // file.
                settings.CompositePlots_Ratio = false;
                // These are the same three fields the constructor clears, so the session, saved
                // files and reports agree for an unlicensed user.
                settings.SeparatePlots_Ratio = false;
                settings.DataAnalysis_LeakageChannelValues = false;
            }

            // Update our dialog settings:
            ReportSettings.Copy(settings);

            // The Leave handler and AddContentSelections assign this object to ReportSettings.
            // Save writes it to a file after setting the description.
            return settings;
        }

        /// <summary>
        /// InitCheckboxValues reads ReportSettings, so the Copy has to run first.
        /// </summary>
        private void SetDialogSettings(SFRAReportContentPreferences oSettings)
        {
            // In the constructor, oSettings is ReportSettings itself, so this Copy copies the
            // object onto itself. Only the check-box loading has an effect there.
            ReportSettings.Copy(oSettings);
            // Setting a master box here raises its handler, so the Enabled states follow the
            // loaded values.
            InitCheckboxValues();
        }

        /// <summary>
        /// Places both buttons 20 px below the choices panel. With the designer values, 3 + 546 +
        /// 20 = 569, the buttons' designed Top.
        /// </summary>
        private void DoLayout()
        {
            // Only Top changes. The horizontal positions stay at the designer values of 520 and
            // 692 even after the unlicensed width shrink.
            btnRestoreSettings.Top = btnSaveSettings.Top = pnlChoices.Bottom + 20;
        }

        #endregion      // Private Methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnRestoreSettings;
        private System.Windows.Forms.Button btnSaveSettings;
        private System.Windows.Forms.GroupBox grpSummary;
        private System.Windows.Forms.CheckBox chkSummary_Nameplate;
        private System.Windows.Forms.GroupBox grpCompositePlots;
        private System.Windows.Forms.CheckBox chkSummary_CompositeMagPlot;
        private System.Windows.Forms.CheckBox chkSummary_Administration;
        private System.Windows.Forms.CheckBox chkSummary_SessionNotes;
        private System.Windows.Forms.CheckBox chkSummary_ApparatusNotes;
        private System.Windows.Forms.CheckBox chkSummary_TestSummary;
        /// <summary>
        /// Its Bottom places the buttons in DoLayout. The constructor narrows it when leakage
        /// analysis is unlicensed.
        /// </summary>
        private System.Windows.Forms.Panel pnlChoices;
        private System.Windows.Forms.GroupBox grpDataAnalysis;
        private System.Windows.Forms.CheckBox chkDetails_Analysis_DifferencePlot;
        private System.Windows.Forms.GroupBox grpDetailsSection;
        private System.Windows.Forms.GroupBox grpSeparatePlots;
        private System.Windows.Forms.CheckBox chkDetails_SeparateImpPlot;
        private System.Windows.Forms.CheckBox chkDetails_SeparatePhasePlot;
        private System.Windows.Forms.CheckBox chkDetails_SeparatePlots;
        private System.Windows.Forms.CheckBox chkDetails_SeparateMagPlot;
        private System.Windows.Forms.CheckBox chkDetails_DataAnalysis;
        private System.Windows.Forms.CheckBox chkDetailsSection;
        private System.Windows.Forms.CheckBox chkSummarySection;
        private System.Windows.Forms.CheckBox chkSummary_CompositeImpPlot;
        private System.Windows.Forms.CheckBox chkSummary_CompositePhasePlot;
        private System.Windows.Forms.CheckBox chkSummary_CompositePlots;
        private System.Windows.Forms.CheckBox chkSummary_ComparePlots;
        private System.Windows.Forms.CheckBox chkDetails_ComparePlots;
        private System.Windows.Forms.CheckBox chkDetails_Analysis_Values;
        /// <summary>
        /// This box, the summary Ratio box and the Leakage Channel box are hidden when leakage
        /// analysis is not licensed.
        /// </summary>
        private System.Windows.Forms.CheckBox chkDetails_SeparateRatioPlot;
        private System.Windows.Forms.CheckBox chkSummary_CompositeRatioPlot;
        private System.Windows.Forms.CheckBox chkDetails_LeakageChannel_Values;

        /// <summary>
        /// Child controls are disposed by the base call. The components container is released only
        /// on an explicit dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null test lets Dispose run when no components container was ever created.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs on both paths so the base control always releases its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnRestoreSettings = new System.Windows.Forms.Button();
            this.btnSaveSettings = new System.Windows.Forms.Button();
            this.pnlChoices = new System.Windows.Forms.Panel();
            this.grpDetailsSection = new System.Windows.Forms.GroupBox();
            this.grpSeparatePlots = new System.Windows.Forms.GroupBox();
            this.chkDetails_SeparateRatioPlot = new System.Windows.Forms.CheckBox();
            this.chkDetails_ComparePlots = new System.Windows.Forms.CheckBox();
            this.chkDetails_SeparateImpPlot = new System.Windows.Forms.CheckBox();
            this.chkDetails_SeparatePhasePlot = new System.Windows.Forms.CheckBox();
            this.chkDetails_SeparatePlots = new System.Windows.Forms.CheckBox();
            this.chkDetails_SeparateMagPlot = new System.Windows.Forms.CheckBox();
            this.grpDataAnalysis = new System.Windows.Forms.GroupBox();
            this.chkDetails_LeakageChannel_Values = new System.Windows.Forms.CheckBox();
            this.chkDetails_Analysis_Values = new System.Windows.Forms.CheckBox();
            this.chkDetails_DataAnalysis = new System.Windows.Forms.CheckBox();
            this.chkDetails_Analysis_DifferencePlot = new System.Windows.Forms.CheckBox();
            this.chkDetailsSection = new System.Windows.Forms.CheckBox();
            this.chkSummarySection = new System.Windows.Forms.CheckBox();
            this.grpSummary = new System.Windows.Forms.GroupBox();
            this.chkSummary_Administration = new System.Windows.Forms.CheckBox();
            this.chkSummary_SessionNotes = new System.Windows.Forms.CheckBox();
            this.chkSummary_ApparatusNotes = new System.Windows.Forms.CheckBox();
            this.chkSummary_TestSummary = new System.Windows.Forms.CheckBox();
            this.chkSummary_Nameplate = new System.Windows.Forms.CheckBox();
            this.grpCompositePlots = new System.Windows.Forms.GroupBox();
            this.chkSummary_CompositeRatioPlot = new System.Windows.Forms.CheckBox();
            this.chkSummary_ComparePlots = new System.Windows.Forms.CheckBox();
            this.chkSummary_CompositeImpPlot = new System.Windows.Forms.CheckBox();
            this.chkSummary_CompositePhasePlot = new System.Windows.Forms.CheckBox();
            this.chkSummary_CompositePlots = new System.Windows.Forms.CheckBox();
            this.chkSummary_CompositeMagPlot = new System.Windows.Forms.CheckBox();
            this.pnlChoices.SuspendLayout();
            this.grpDetailsSection.SuspendLayout();
            this.grpSeparatePlots.SuspendLayout();
            this.grpDataAnalysis.SuspendLayout();
            this.grpSummary.SuspendLayout();
            this.grpCompositePlots.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRestoreSettings
            // 
            this.btnRestoreSettings.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnRestoreSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnRestoreSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRestoreSettings.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnRestoreSettings.Location = new System.Drawing.Point(692, 569);
            this.btnRestoreSettings.Name = "btnRestoreSettings";
            this.btnRestoreSettings.Size = new System.Drawing.Size(147, 30);
            this.btnRestoreSettings.TabIndex = 8;
            this.btnRestoreSettings.Text = "$Restore Settings";
            this.btnRestoreSettings.UseVisualStyleBackColor = false;
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSaveSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnSaveSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveSettings.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnSaveSettings.Location = new System.Drawing.Point(520, 569);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new System.Drawing.Size(147, 30);
            this.btnSaveSettings.TabIndex = 7;
            this.btnSaveSettings.Text = "$Save Settings";
            this.btnSaveSettings.UseVisualStyleBackColor = false;
            // 
            // pnlChoices
            // 
            this.pnlChoices.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(225)))));
            this.pnlChoices.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlChoices.Controls.Add(this.grpDetailsSection);
            this.pnlChoices.Controls.Add(this.chkDetailsSection);
            this.pnlChoices.Controls.Add(this.chkSummarySection);
            this.pnlChoices.Controls.Add(this.grpSummary);
            this.pnlChoices.Location = new System.Drawing.Point(43, 3);
            this.pnlChoices.Name = "pnlChoices";
            this.pnlChoices.Size = new System.Drawing.Size(831, 546);
            this.pnlChoices.TabIndex = 14;
            // 
            // grpDetailsSection
            // 
            this.grpDetailsSection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDetailsSection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(225)))));
            this.grpDetailsSection.Controls.Add(this.grpSeparatePlots);
            this.grpDetailsSection.Controls.Add(this.grpDataAnalysis);
            this.grpDetailsSection.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpDetailsSection.ForeColor = System.Drawing.Color.DarkBlue;
            this.grpDetailsSection.Location = new System.Drawing.Point(210, 253);
            this.grpDetailsSection.Name = "grpDetailsSection";
            this.grpDetailsSection.Size = new System.Drawing.Size(616, 243);
            this.grpDetailsSection.TabIndex = 17;
            this.grpDetailsSection.TabStop = false;
            // 
            // grpSeparatePlots
            // 
            this.grpSeparatePlots.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSeparatePlots.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(225)))));
            this.grpSeparatePlots.Controls.Add(this.chkDetails_SeparateRatioPlot);
            this.grpSeparatePlots.Controls.Add(this.chkDetails_ComparePlots);
            this.grpSeparatePlots.Controls.Add(this.chkDetails_SeparateImpPlot);
            this.grpSeparatePlots.Controls.Add(this.chkDetails_SeparatePhasePlot);
            this.grpSeparatePlots.Controls.Add(this.chkDetails_SeparatePlots);
            this.grpSeparatePlots.Controls.Add(this.chkDetails_SeparateMagPlot);
            this.grpSeparatePlots.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSeparatePlots.ForeColor = System.Drawing.Color.DarkBlue;
            this.grpSeparatePlots.Location = new System.Drawing.Point(6, 13);
            this.grpSeparatePlots.Name = "grpSeparatePlots";
            this.grpSeparatePlots.Size = new System.Drawing.Size(604, 113);
            this.grpSeparatePlots.TabIndex = 10;
            this.grpSeparatePlots.TabStop = false;
            // 
            // chkDetails_SeparateRatioPlot
            // 
            this.chkDetails_SeparateRatioPlot.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDetails_SeparateRatioPlot.Location = new System.Drawing.Point(517, 49);
            this.chkDetails_SeparateRatioPlot.Name = "chkDetails_SeparateRatioPlot";
            this.chkDetails_SeparateRatioPlot.Size = new System.Drawing.Size(81, 21);
            this.chkDetails_SeparateRatioPlot.TabIndex = 19;
            this.chkDetails_SeparateRatioPlot.Text = "$Ratio";
            this.chkDetails_SeparateRatioPlot.UseVisualStyleBackColor = true;
            // 
            // chkDetails_ComparePlots
            // 
            this.chkDetails_ComparePlots.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDetails_ComparePlots.Location = new System.Drawing.Point(30, 76);
            this.chkDetails_ComparePlots.Name = "chkDetails_ComparePlots";
            this.chkDetails_ComparePlots.Size = new System.Drawing.Size(477, 21);
            this.chkDetails_ComparePlots.TabIndex = 19;
            this.chkDetails_ComparePlots.Text = "$Comparison traces, if present in the Analysis plot";
            this.chkDetails_ComparePlots.UseVisualStyleBackColor = true;
            // 
            // chkDetails_SeparateImpPlot
            // 
            this.chkDetails_SeparateImpPlot.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDetails_SeparateImpPlot.Location = new System.Drawing.Point(355, 49);
            this.chkDetails_SeparateImpPlot.Name = "chkDetails_SeparateImpPlot";
            this.chkDetails_SeparateImpPlot.Size = new System.Drawing.Size(126, 21);
            this.chkDetails_SeparateImpPlot.TabIndex = 17;
            this.chkDetails_SeparateImpPlot.Text = "$Impedance";
            this.chkDetails_SeparateImpPlot.UseVisualStyleBackColor = true;
            // 
            // chkDetails_SeparatePhasePlot
            // 
            this.chkDetails_SeparatePhasePlot.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDetails_SeparatePhasePlot.Location = new System.Drawing.Point(197, 49);
            this.chkDetails_SeparatePhasePlot.Name = "chkDetails_SeparatePhasePlot";
            this.chkDetails_SeparatePhasePlot.Size = new System.Drawing.Size(114, 21);
            this.chkDetails_SeparatePhasePlot.TabIndex = 16;
            this.chkDetails_SeparatePhasePlot.Text = "$Phase";
            this.chkDetails_SeparatePhasePlot.UseVisualStyleBackColor = true;
            // 
            // chkDetails_SeparatePlots
            // 
            this.chkDetails_SeparatePlots.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDetails_SeparatePlots.Location = new System.Drawing.Point(5, 22);
            this.chkDetails_SeparatePlots.Name = "chkDetails_SeparatePlots";
            this.chkDetails_SeparatePlots.Size = new System.Drawing.Size(277, 21);
            this.chkDetails_SeparatePlots.TabIndex = 14;
            this.chkDetails_SeparatePlots.Text = "$Separate Plots";
            this.chkDetails_SeparatePlots.UseVisualStyleBackColor = true;
            // 
            // chkDetails_SeparateMagPlot
            // 
            this.chkDetails_SeparateMagPlot.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDetails_SeparateMagPlot.Location = new System.Drawing.Point(30, 49);
            this.chkDetails_SeparateMagPlot.Name = "chkDetails_SeparateMagPlot";
            this.chkDetails_SeparateMagPlot.Size = new System.Drawing.Size(140, 21);
            this.chkDetails_SeparateMagPlot.TabIndex = 15;
            this.chkDetails_SeparateMagPlot.Text = "$Magnitude";
            this.chkDetails_SeparateMagPlot.UseVisualStyleBackColor = true;
            // 
            // grpDataAnalysis
            // 
            this.grpDataAnalysis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDataAnalysis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(225)))));
            this.grpDataAnalysis.Controls.Add(this.chkDetails_LeakageChannel_Values);
            this.grpDataAnalysis.Controls.Add(this.chkDetails_Analysis_Values);
            this.grpDataAnalysis.Controls.Add(this.chkDetails_DataAnalysis);
            this.grpDataAnalysis.Controls.Add(this.chkDetails_Analysis_DifferencePlot);
            this.grpDataAnalysis.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpDataAnalysis.ForeColor = System.Drawing.Color.Gray;
            this.grpDataAnalysis.Location = new System.Drawing.Point(6, 127);
            this.grpDataAnalysis.Name = "grpDataAnalysis";
            this.grpDataAnalysis.Size = new System.Drawing.Size(604, 104);
            this.grpDataAnalysis.TabIndex = 14;
            this.grpDataAnalysis.TabStop = false;
            // 
            // chkDetails_LeakageChannel_Values
            // 
            this.chkDetails_LeakageChannel_Values.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDetails_LeakageChannel_Values.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkDetails_LeakageChannel_Values.Location = new System.Drawing.Point(295, 49);
            this.chkDetails_LeakageChannel_Values.Name = "chkDetails_LeakageChannel_Values";
            this.chkDetails_LeakageChannel_Values.Size = new System.Drawing.Size(194, 21);
            this.chkDetails_LeakageChannel_Values.TabIndex = 22;
            this.chkDetails_LeakageChannel_Values.Text = "$Leakage Channel values";
            this.chkDetails_LeakageChannel_Values.UseVisualStyleBackColor = true;
            // 
            // chkDetails_Analysis_Values
            // 
            this.chkDetails_Analysis_Values.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDetails_Analysis_Values.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkDetails_Analysis_Values.Location = new System.Drawing.Point(30, 49);
            this.chkDetails_Analysis_Values.Name = "chkDetails_Analysis_Values";
            this.chkDetails_Analysis_Values.Size = new System.Drawing.Size(186, 21);
            this.chkDetails_Analysis_Values.TabIndex = 21;
            this.chkDetails_Analysis_Values.Text = "$Correlation values";
            this.chkDetails_Analysis_Values.UseVisualStyleBackColor = true;
            // 
            // chkDetails_DataAnalysis
            // 
            this.chkDetails_DataAnalysis.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDetails_DataAnalysis.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkDetails_DataAnalysis.Location = new System.Drawing.Point(5, 22);
            this.chkDetails_DataAnalysis.Name = "chkDetails_DataAnalysis";
            this.chkDetails_DataAnalysis.Size = new System.Drawing.Size(277, 21);
            this.chkDetails_DataAnalysis.TabIndex = 20;
            this.chkDetails_DataAnalysis.Text = "$Data Analysis";
            this.chkDetails_DataAnalysis.UseVisualStyleBackColor = true;
            // 
            // chkDetails_Analysis_DifferencePlot
            // 
            this.chkDetails_Analysis_DifferencePlot.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDetails_Analysis_DifferencePlot.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkDetails_Analysis_DifferencePlot.Location = new System.Drawing.Point(30, 76);
            this.chkDetails_Analysis_DifferencePlot.Name = "chkDetails_Analysis_DifferencePlot";
            this.chkDetails_Analysis_DifferencePlot.Size = new System.Drawing.Size(186, 21);
            this.chkDetails_Analysis_DifferencePlot.TabIndex = 23;
            this.chkDetails_Analysis_DifferencePlot.Text = "$dB Difference plot";
            this.chkDetails_Analysis_DifferencePlot.UseVisualStyleBackColor = true;
            // 
            // chkDetailsSection
            // 
            this.chkDetailsSection.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkDetailsSection.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDetailsSection.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkDetailsSection.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkDetailsSection.Location = new System.Drawing.Point(39, 286);
            this.chkDetailsSection.Name = "chkDetailsSection";
            this.chkDetailsSection.Size = new System.Drawing.Size(150, 50);
            this.chkDetailsSection.TabIndex = 2;
            this.chkDetailsSection.Text = "$Details Section";
            this.chkDetailsSection.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkDetailsSection.UseVisualStyleBackColor = true;
            // 
            // chkSummarySection
            // 
            this.chkSummarySection.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkSummarySection.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSummarySection.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkSummarySection.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkSummarySection.Location = new System.Drawing.Point(39, 48);
            this.chkSummarySection.Name = "chkSummarySection";
            this.chkSummarySection.Size = new System.Drawing.Size(150, 50);
            this.chkSummarySection.TabIndex = 1;
            this.chkSummarySection.Text = "$Summary Section";
            this.chkSummarySection.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkSummarySection.UseVisualStyleBackColor = true;
            // 
            // grpSummary
            // 
            this.grpSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSummary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(225)))));
            this.grpSummary.Controls.Add(this.chkSummary_Administration);
            this.grpSummary.Controls.Add(this.chkSummary_SessionNotes);
            this.grpSummary.Controls.Add(this.chkSummary_ApparatusNotes);
            this.grpSummary.Controls.Add(this.chkSummary_TestSummary);
            this.grpSummary.Controls.Add(this.chkSummary_Nameplate);
            this.grpSummary.Controls.Add(this.grpCompositePlots);
            this.grpSummary.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSummary.ForeColor = System.Drawing.Color.DarkBlue;
            this.grpSummary.Location = new System.Drawing.Point(210, 26);
            this.grpSummary.Name = "grpSummary";
            this.grpSummary.Size = new System.Drawing.Size(616, 207);
            this.grpSummary.TabIndex = 9;
            this.grpSummary.TabStop = false;
            // 
            // chkSummary_Administration
            // 
            this.chkSummary_Administration.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSummary_Administration.Location = new System.Drawing.Point(11, 175);
            this.chkSummary_Administration.Name = "chkSummary_Administration";
            this.chkSummary_Administration.Size = new System.Drawing.Size(180, 21);
            this.chkSummary_Administration.TabIndex = 12;
            this.chkSummary_Administration.Text = "$Administration Data";
            this.chkSummary_Administration.UseVisualStyleBackColor = true;
            // 
            // chkSummary_SessionNotes
            // 
            this.chkSummary_SessionNotes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSummary_SessionNotes.Location = new System.Drawing.Point(203, 175);
            this.chkSummary_SessionNotes.Name = "chkSummary_SessionNotes";
            this.chkSummary_SessionNotes.Size = new System.Drawing.Size(166, 21);
            this.chkSummary_SessionNotes.TabIndex = 13;
            this.chkSummary_SessionNotes.Text = "$Session Notes";
            this.chkSummary_SessionNotes.UseVisualStyleBackColor = true;
            // 
            // chkSummary_ApparatusNotes
            // 
            this.chkSummary_ApparatusNotes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSummary_ApparatusNotes.Location = new System.Drawing.Point(361, 22);
            this.chkSummary_ApparatusNotes.Name = "chkSummary_ApparatusNotes";
            this.chkSummary_ApparatusNotes.Size = new System.Drawing.Size(166, 21);
            this.chkSummary_ApparatusNotes.TabIndex = 5;
            this.chkSummary_ApparatusNotes.Text = "$Apparatus Notes";
            this.chkSummary_ApparatusNotes.UseVisualStyleBackColor = true;
            // 
            // chkSummary_TestSummary
            // 
            this.chkSummary_TestSummary.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSummary_TestSummary.Location = new System.Drawing.Point(11, 22);
            this.chkSummary_TestSummary.Name = "chkSummary_TestSummary";
            this.chkSummary_TestSummary.Size = new System.Drawing.Size(148, 21);
            this.chkSummary_TestSummary.TabIndex = 3;
            this.chkSummary_TestSummary.Text = "$Test Summary";
            this.chkSummary_TestSummary.UseVisualStyleBackColor = true;
            // 
            // chkSummary_Nameplate
            // 
            this.chkSummary_Nameplate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSummary_Nameplate.Location = new System.Drawing.Point(203, 22);
            this.chkSummary_Nameplate.Name = "chkSummary_Nameplate";
            this.chkSummary_Nameplate.Size = new System.Drawing.Size(148, 21);
            this.chkSummary_Nameplate.TabIndex = 4;
            this.chkSummary_Nameplate.Text = "$Nameplates";
            this.chkSummary_Nameplate.UseVisualStyleBackColor = true;
            // 
            // grpCompositePlots
            // 
            this.grpCompositePlots.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCompositePlots.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(225)))));
            this.grpCompositePlots.Controls.Add(this.chkSummary_CompositeRatioPlot);
            this.grpCompositePlots.Controls.Add(this.chkSummary_ComparePlots);
            this.grpCompositePlots.Controls.Add(this.chkSummary_CompositeImpPlot);
            this.grpCompositePlots.Controls.Add(this.chkSummary_CompositePhasePlot);
            this.grpCompositePlots.Controls.Add(this.chkSummary_CompositePlots);
            this.grpCompositePlots.Controls.Add(this.chkSummary_CompositeMagPlot);
            this.grpCompositePlots.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpCompositePlots.ForeColor = System.Drawing.Color.DarkBlue;
            this.grpCompositePlots.Location = new System.Drawing.Point(6, 49);
            this.grpCompositePlots.Name = "grpCompositePlots";
            this.grpCompositePlots.Size = new System.Drawing.Size(604, 109);
            this.grpCompositePlots.TabIndex = 10;
            this.grpCompositePlots.TabStop = false;
            // 
            // chkSummary_CompositeRatioPlot
            // 
            this.chkSummary_CompositeRatioPlot.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSummary_CompositeRatioPlot.Location = new System.Drawing.Point(517, 48);
            this.chkSummary_CompositeRatioPlot.Name = "chkSummary_CompositeRatioPlot";
            this.chkSummary_CompositeRatioPlot.Size = new System.Drawing.Size(81, 21);
            this.chkSummary_CompositeRatioPlot.TabIndex = 10;
            this.chkSummary_CompositeRatioPlot.Text = "$Ratio";
            this.chkSummary_CompositeRatioPlot.UseVisualStyleBackColor = true;
            // 
            // chkSummary_ComparePlots
            // 
            this.chkSummary_ComparePlots.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSummary_ComparePlots.Location = new System.Drawing.Point(30, 75);
            this.chkSummary_ComparePlots.Name = "chkSummary_ComparePlots";
            this.chkSummary_ComparePlots.Size = new System.Drawing.Size(477, 21);
            this.chkSummary_ComparePlots.TabIndex = 11;
            this.chkSummary_ComparePlots.Text = "$Comparison traces, if present in the Analysis plot";
            this.chkSummary_ComparePlots.UseVisualStyleBackColor = true;
            // 
            // chkSummary_CompositeImpPlot
            // 
            this.chkSummary_CompositeImpPlot.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSummary_CompositeImpPlot.Location = new System.Drawing.Point(355, 48);
            this.chkSummary_CompositeImpPlot.Name = "chkSummary_CompositeImpPlot";
            this.chkSummary_CompositeImpPlot.Size = new System.Drawing.Size(126, 21);
            this.chkSummary_CompositeImpPlot.TabIndex = 9;
            this.chkSummary_CompositeImpPlot.Text = "$Impedance";
            this.chkSummary_CompositeImpPlot.UseVisualStyleBackColor = true;
            // 
            // chkSummary_CompositePhasePlot
            // 
            this.chkSummary_CompositePhasePlot.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSummary_CompositePhasePlot.Location = new System.Drawing.Point(197, 48);
            this.chkSummary_CompositePhasePlot.Name = "chkSummary_CompositePhasePlot";
            this.chkSummary_CompositePhasePlot.Size = new System.Drawing.Size(114, 21);
            this.chkSummary_CompositePhasePlot.TabIndex = 8;
            this.chkSummary_CompositePhasePlot.Text = "$Phase";
            this.chkSummary_CompositePhasePlot.UseVisualStyleBackColor = true;
            // 
            // chkSummary_CompositePlots
            // 
            this.chkSummary_CompositePlots.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSummary_CompositePlots.Location = new System.Drawing.Point(5, 22);
            this.chkSummary_CompositePlots.Name = "chkSummary_CompositePlots";
            this.chkSummary_CompositePlots.Size = new System.Drawing.Size(277, 21);
            this.chkSummary_CompositePlots.TabIndex = 6;
            this.chkSummary_CompositePlots.Text = "$Composite Plots";
            this.chkSummary_CompositePlots.UseVisualStyleBackColor = true;
            // 
            // chkSummary_CompositeMagPlot
            // 
            this.chkSummary_CompositeMagPlot.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSummary_CompositeMagPlot.Location = new System.Drawing.Point(30, 48);
            this.chkSummary_CompositeMagPlot.Name = "chkSummary_CompositeMagPlot";
            this.chkSummary_CompositeMagPlot.Size = new System.Drawing.Size(131, 21);
            this.chkSummary_CompositeMagPlot.TabIndex = 7;
            this.chkSummary_CompositeMagPlot.Text = "$Magnitude";
            this.chkSummary_CompositeMagPlot.UseVisualStyleBackColor = true;
            // 
            // SFRA_ReportContentPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnRestoreSettings);
            this.Controls.Add(this.btnSaveSettings);
            this.Controls.Add(this.pnlChoices);
            this.Name = "SFRA_ReportContentPanel";
            this.Size = new System.Drawing.Size(920, 617);
            this.pnlChoices.ResumeLayout(false);
            this.grpDetailsSection.ResumeLayout(false);
            this.grpSeparatePlots.ResumeLayout(false);
            this.grpDataAnalysis.ResumeLayout(false);
            this.grpSummary.ResumeLayout(false);
            this.grpCompositePlots.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion 	// Windows Form Designer generated code
    }
}
