/*
 * Keeps the controls of a preferences panel in step with the shared Dta.SessionPreferences object.
 * When the panel loads or is activated, FillForm copies each preference into its control while
 * m_bIgnoreEvents is set, so the change handlers do not write those values straight back. After
 * that, each handler writes a changed value into the preferences and sets
 * m_bRegistryUpdateRequired; plot settings and temperature units are also broadcast at once
 * through NotifyPreferencesChanged. When focus leaves the panel, the Leave handler saves all
 * preferences to the registry if that flag is set, clears it and calls NotifyModelChanged. The
 * autosave folder is checked for existence on validation, and a folder dialog is moved over its
 * text box through a Win32 call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.UI;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Panel for editing the session configuration preferences.
	/// </summary>
	public partial class SFRA_ConfigurationPanel : DtaLeafPanelBase
		{
			/// <summary>
			/// Win32 SetWindowPos flag that keeps the window's current size, so the zero width and
			/// height passed in folderBrowser_FolderBrowserCallback are ignored and only the
			/// position changes.
			/// </summary>
			private const int SWP_NOSIZE = 0x0001;
			/// <summary>
			/// Set by any handler that writes a preference. ConfigurationPanel_Leave saves and
			/// notifies only when it is set, then clears it.
			/// </summary>
			private bool m_bRegistryUpdateRequired=false;
			/// <summary>
			/// True while code fills controls, in InitializeListBoxes and FillForm. Every change
			/// handler returns at once while it is set, so loading values does not mark preferences
			/// dirty or send notifications.
			/// </summary>
			private bool m_bIgnoreEvents;
			/// <summary>
			/// Created in the constructor rather than by the designer. It is added to components,
			/// so the designer's Dispose releases it along with that container.
			/// </summary>
			Syncfusion.Windows.Forms.FolderBrowser folderBrowser;
			#region Constructor

			/// <summary>
			/// Constructor.
			/// </summary>
			public SFRA_ConfigurationPanel()
			{
				// Must run first, because every later line uses the controls and the components
				// container that it creates.
				InitializeComponent();
				// Writes this shared preference as false each time a panel is constructed, before
				// any values are loaded into the form.
				Dta.SessionPreferences.ShowInlineNotes = false;
				// Passing components ties the browser's lifetime to the container that Dispose
				// releases.
				folderBrowser = new Syncfusion.Windows.Forms.FolderBrowser(components);
			this.btnRestoreBrowser.BackColor = Obsaro.Preferences.StylePreferences.CommandBtnEnabledBGColor;
			this.btnRestoreBrowser.ForeColor = Obsaro.Preferences.StylePreferences.CommandBtnEnabledFGColor;

			// Runs after folderBrowser is assigned, because InitializeLiterals sets that browser's
			// Description.
			InitializeLiterals();
			// The lists are filled before any handler is attached, and InitializeListBoxes also
			// sets m_bIgnoreEvents, so adding items cannot write preferences.
			InitializeListBoxes();			
			this.cmbStdTestPlanTemplate.SelectedIndexChanged += new System.EventHandler(this.cmbStdTestPlanTemplate_SelectedIndexChanged);
			this.chkConfirmRowDeletes.CheckedChanged += new System.EventHandler(this.chkConfirmRowDeletes_CheckedChanged);
			this.cmbTemperature.SelectedIndexChanged += new System.EventHandler(this.cmbTemperature_SelectedIndexChanged);
			this.cmbFilenameBasis.SelectedIndexChanged += new System.EventHandler(this.cmbFilenameBasis_SelectedIndexChanged);
			this.chkAskTesterName.CheckedChanged += new System.EventHandler(this.chkAskTesterName_CheckedChanged);
			this.chkDetectMergeCandidates.CheckedChanged += new System.EventHandler(this.chkDetectMergeCandidates_CheckedChanged);
			this.chkTestingAllowedInOldSessions.CheckedChanged += new System.EventHandler(this.chkTestingAllowedInOldSessions_CheckedChanged);

            // Only the checkbox is wired here; the folder text itself is committed through
            // KeyPress and Validated, not on each keystroke.
            this.chkAutosaveAfterTest.CheckedChanged += new System.EventHandler(this.chkAutosaveAfterTest_CheckedChanged);
			// Enter in the text box commits the folder at once, without waiting for focus to move
			// away.
			this.txtAutoSaveFolder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAutoSave_KeyPress);
			this.txtAutoSaveFolder.Validated += new System.EventHandler(this.txtAutoSaveFolder_Validated);
			this.btnBrowseFolders.Click +=new System.EventHandler(btnBrowserFolders_Click);
			this.toolTip1.SetToolTip(btnBrowseFolders,Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PrefsConfig_BrowseFolder);
            
           
			// The instrument controls are wired whether or not the license shows grpInstrument, so
			// hidden controls still follow the same update path.
			this.chkLogarithmicScaling.CheckedChanged += new System.EventHandler(this.chkLogarithmicScaling_CheckChanged);
			this.spinTestPoints.ValueChanged+=new System.EventHandler(this.spinTestPoints_ValueChanged);
			this.spinTraceThickness.ValueChanged+=new System.EventHandler(this.spinTraceThickness_ValueChanged);
			
			this.chkUseTunedFrequency.CheckedChanged += new System.EventHandler(this.chkUseTunedFrequency_CheckChanged);
			this.cmbInstrumentFilter.SelectedIndexChanged += new System.EventHandler(this.cmbInstrumentFilter_SelectedIndexChanged);
			this.chkReverseSweep.CheckedChanged += new System.EventHandler(this.chkReverseSweep_CheckChanged);
			
			this.chkShowPlotGridLines.CheckedChanged += new System.EventHandler(this.chkShowPlotGridLines_CheckedChanged);
			this.chkApplySmoothing.CheckedChanged += new System.EventHandler(this.chkApplySmoothing_CheckedChanged);
			// The color pickers report through ColorSelected, not a value-changed event, so a
			// change is taken only when the user picks a color.
			this.btnPlotBGColorPicker.ColorSelected+=new System.EventHandler(this.btnPlotBGColorPicker_ColorSelected);
			this.btnPlotGridColorPicker.ColorSelected +=new System.EventHandler(this.btnPlotGridColorPicker_ColorSelected);
			this.btnLiveTraceColorPicker.ColorSelected +=new System.EventHandler(this.btnLiveTraceColorPicker_ColorSelected);
			this.btnRestoreBrowser.Click+=new System.EventHandler(btnRestoreBrowser_Click);

			// The callback is used to preselect the current folder and to move the dialog once it
			// is initialized.
			this.folderBrowser.FolderBrowserCallback +=new Syncfusion.Windows.Forms.FolderBrowserCallbackEventHandler(folderBrowser_FolderBrowserCallback);
			this.folderBrowser.StartLocation = Syncfusion.Windows.Forms.FolderBrowserFolder.MyDocuments;
			// Keeps the user from choosing anything outside the file system, because the chosen
			// path is checked later with Directory.Exists.
			this.folderBrowser.Style = Syncfusion.Windows.Forms.FolderBrowserStyles.RestrictToFilesystem;
			// Only the grid and background pickers get the localized tab names here. The live
			// trace picker keeps the tab names set in the designer.
			InitializeColorPicker(this.btnPlotGridColorPicker);
			InitializeColorPicker(this.btnPlotBGColorPicker);
			this.grpInstrument.Visible = Obsaro.ObsaroTestAssistant.SFRALicenseOptions.EnableInstrumentUse;
			// grpM5500 sits inside grpInstrument, so it shows only when instrument use is enabled
			// and the M5500 option is also enabled.
			this.grpM5500.Visible = Obsaro.ObsaroTestAssistant.SFRALicenseOptions.EnableInstrumentUse && Obsaro.ObsaroTestAssistant.SFRALicenseOptions.EnableM5500Instrument;
			// Leave is the only point where changed preferences are saved to the registry.
			Leave +=new EventHandler(ConfigurationPanel_Leave);
		}
		/// <summary>
		/// Set up the colors to be shown by the picker
		/// </summary>
		/// <param name="oPicker"></param>
		void InitializeColorPicker(Syncfusion.Windows.Forms.ColorPickerButton oPicker)
		{
			// The custom color group is labelled with the "standard" string and the standard group
			// with the "full" string, which matches the tab names set in the designer.
			oPicker.CustomTabName = Obsaro.Plotting.LocalizedStrings.SR.ColorTab_Standard;
			oPicker.StandardTabName = Obsaro.Plotting.LocalizedStrings.SR.ColorTab_Full;
			// Sets the groups on the picker's ColorUI as well as on the button itself, so the
			// dropdown shows both custom and standard colors.
			oPicker.ColorUI.ColorGroups = Syncfusion.Windows.Forms.ColorUIGroups.CustomColors | Syncfusion.Windows.Forms.ColorUIGroups.StandardColors;
		}
		/// <summary>
		/// Initialize string literals to current language.
		/// </summary>
		void InitializeLiterals()
		{
			// Replaces the designer's "$" placeholder text with strings from the current
			// language's resources. The layout in OnLoad depends on the widths these strings give
			// the auto-sized labels.
			this.grpTestPlans.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PrefsConfig_TestPlans;
			this.lblStdTestPlanTemplate.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PrefsConfig_StdTestPlanTemplate;
			this.chkConfirmRowDeletes.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PrefsConfig_ConfirmRowDeletes;
			this.grpGeneralSettings.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PrefsConfig_GenlSettings;
			this.lblTemperature.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PrefsConfig_TempUnits;
			this.cmbTemperature.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PrefsConfig_TempUnits;
			this.lblFilenameBasis.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PrefsConfig_FileNameBasis;
			this.chkAskTesterName.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PrefsConfig_AskTesterName;
			this.chkDetectMergeCandidates.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PrefsConfig_DetectMergeCandidates;
			this.chkTestingAllowedInOldSessions.Text =	Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PrefsInstrument_TestingAllowedInOldSessions;
			this.grpAutosave.Text =Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PrefsConfig_AutoSave;
			this.chkAutosaveAfterTest.Text=Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PrefsConfig_AutosaveAfterTest;
			this.lblAutoSaveFolder.Text=Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PrefsConfig_AutosaveFolder;
			// Description is set on the folder browser that the constructor created; it is shown
			// in the folder dialog.
			this.folderBrowser.Description = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PrefsConfig_SelectFolder;
			this.grpInstrument.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.InstrPrefs_Instrument;
			this.chkLogarithmicScaling.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.InstrPrefs_LogarithmicScaling;
			this.lblNumberOfTestPoints.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.InstrPrefs_NumberOfTestPoints;
			this.lblTestPointRange.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.InstrPrefs_TestPointsRangeDefault;

			this.chkUseTunedFrequency.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.InstrPrefs_UseInstrumentDefaultFrequencies;
			this.grpM5500.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.InstrPrefs_M5500Only;
			this.lblInstrumentFilter.Text =Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.InstrPrefs_InstrumentFilter;
			this.chkReverseSweep.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.InstrPrefs_ReverseSweep;

            // This button's text comes from the CysaRo resource set, not from the assistant's own
            // strings.
            this.btnRestoreBrowser.Text = CysaRo.LocalizedStrings.SR.BrowserCols_Reset;

			this.grpPlotting.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PrefsDfrPlot_Plotting;
			this.lblThickness.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PlotPrefs_LineThickness;
			this.lblPlotBg.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PlotPrefs_BackgroundColor;
			// The grid checkbox takes its text from the plotting library's resources, unlike the
			// other plot labels.
			this.chkShowPlotGridLines.Text = Obsaro.Plotting.LocalizedStrings.SR.PrefPlot_ShowGrid;
			this.chkApplySmoothing.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PlotPrefs_ApplyInterferenceCancellation;
			this.lblGridLinesColor.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PlotPrefs_GridLinesColor;
			this.lblLiveTraceColor.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PlotPrefs_LiveTraceColor;

		}
		/// <summary>
		/// Initialize the various list boxes in the dialog.
		/// </summary>
		void InitializeListBoxes()
		{
			// Set for the whole fill because adding items can change a combo box's selection and
			// fire SelectedIndexChanged.
			m_bIgnoreEvents = true;
			// Once filled, SelectedValue is expected to hold the enum value, because FillForm
			// assigns enum values to SelectedValue and the handlers cast it back.
			Obsaro.SFRA6DataModel.Dta7DataModelLib.Localizer.FillFromEnum(this.cmbStdTestPlanTemplate, typeof(Obsaro.SFRA6DataModel.ESFRA_StdTestPlan),
				Obsaro.SFRA6DataModel.ESFRA_StdTestPlan.Undefined);

			// Three enum members are passed after the type, so the list is built from the enum
			// together with those arguments.
			CysaRo.CysaRo.Localizer.FillFromEnum(this.cmbTemperature, typeof(Obsaro.Infrastructure.EDisplayUnitsTemperature),
				Obsaro.Infrastructure.EDisplayUnitsTemperature.Temp_Max, Obsaro.Infrastructure.EDisplayUnitsTemperature.NA, Obsaro.Infrastructure.EDisplayUnitsTemperature.EnterDisplayUnits);
			
			Obsaro.SFRA6DataModel.Dta7DataModelLib.Localizer.FillFromEnum(this.cmbFilenameBasis, typeof(Obsaro.SFRA6DataModel.EFilenameBasis));

			Obsaro.SFRA6DataModel.Dta7DataModelLib.Localizer.FillFromEnum(this.cmbInstrumentFilter, typeof(Obsaro.SFRA6DataModel.ESFRA_InstrumentFilter));		
			// Cleared at the end so that user changes made after construction reach the handlers.
			m_bIgnoreEvents = false;
		}
		/// <summary>
		/// Populate controls starting with the session model.
		/// </summary>
		void FillForm()
		{
			// Reads the same shared preferences object that every handler writes to, so values the
			// user changed earlier show again when the panel is refilled.
			Obsaro.SFRA6DataModel.SessionDtaPreferences pref = Dta.SessionPreferences;
			// Keeps the handlers from running while controls are set. Without this, each
			// assignment could write the value back and set the save flag.
			m_bIgnoreEvents = true;

			this.cmbStdTestPlanTemplate.SelectedValue = pref.SFRA_StdTestPlan;
			this.chkConfirmRowDeletes.Checked = pref.ConfirmRowDelete;
			this.cmbTemperature.SelectedValue = pref.UnitsTemperature;
			this.cmbFilenameBasis.SelectedValue = pref.FilenameBasis;
			this.chkAskTesterName.Checked = pref.AskTestedBy;
			this.chkDetectMergeCandidates.Checked=pref.ShowMergeCandidates;
			this.chkTestingAllowedInOldSessions.Checked = pref.TestingAllowedInOldTestSessions;

			this.chkAutosaveAfterTest.Checked=pref.AutoSaveTest;
			this.txtAutoSaveFolder.Text=pref.AutoSaveFolder;
			this.chkLogarithmicScaling.Checked = pref.SFRA_LogarithmicScaling;

			this.chkUseTunedFrequency.Checked = pref.SFRA_UseInstrumentDefaultFrequencies;
			this.cmbInstrumentFilter.SelectedValue = pref.SFRA_InstrumentFilter;
			this.chkReverseSweep.Checked = pref.SFRA_ReverseSweep;
			// A stored count outside the spinner's range of 1 to 5000 would make the Value
			// assignment throw. For example, a stored 0 is below Minimum, so the preference takes
			// the spinner's current value (1045 from the designer on first load) before the
			// spinner is set.
			if(Dta.SessionPreferences.SFRA_NumberOfTestPoints<this.spinTestPoints.Minimum ||
				Dta.SessionPreferences.SFRA_NumberOfTestPoints>this.spinTestPoints.Maximum)
				Dta.SessionPreferences.SFRA_NumberOfTestPoints = (int)this.spinTestPoints.Value;
			this.spinTestPoints.Value = Dta.SessionPreferences.SFRA_NumberOfTestPoints;
			// PlotLineThickness must lie between 1 and 5, the spinner's range; unlike the test
			// points, it is not clamped first.
			this.spinTraceThickness.Value = pref.PlotLineThickness;
			this.chkApplySmoothing.Checked = pref.SFRA_ApplySmoothing;
			this.chkShowPlotGridLines.Checked = pref.ShowPlotGridLines;
			
			this.txtSwatchPlotBG.BackColor =  pref.PlotBackColor;
			// The chained assignment gives the picker and its swatch label the same preference
			// color, so the swatch shows the current choice.
			this.txtSwatchPlotGridColor.BackColor = this.btnPlotGridColorPicker.SelectedColor = pref.PlotGridColor;
			this.txtSwatchPlotBG.BackColor = this.btnPlotBGColorPicker.SelectedColor = pref.PlotBackColor;
			this.txtSwatchLiveTraceColor.BackColor = this.btnLiveTraceColorPicker.SelectedColor = pref.SFRA_LiveTraceColor;
			btnPlotBGColorPicker.SelectedColor = pref.PlotBackColor;
		
			// Cleared before the validation call below; otherwise Validated would return early and
			// the error icon and tooltips would not be set.
			m_bIgnoreEvents = false;
			//validate the folder so that the error indicator and tooltips are set
			this.txtAutoSaveFolder_Validated(null,null);

		}
		/// <summary>
		/// Do software-forced UI adjustments
		/// before start.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(System.EventArgs e)
		{
			// The base load runs first; after that the auto-sized labels have their localized
			// widths, which the moves below depend on.
			base.OnLoad (e);

			// Normally I would avoid considerations like this but:
			// (1) The localization dictionary makes things longer in German than in English.
			// (2) Making the dialog wider would leave a lot of space for long English strings.
			// Net, move controls toward the center.
			this.cmbTemperature.Left = this.lblTemperature.Right + 10;
			// Each input is placed 10 pixels right of its auto-sized label. For example, a
			// temperature label at x 6 that is 122 wide ends at 128, so the combo box goes to 138.
			this.spinTestPoints.Left = this.lblNumberOfTestPoints.Right + 10;
			this.cmbInstrumentFilter.Left = this.lblInstrumentFilter.Right + 10;
			this.spinTestPoints.Left = this.lblNumberOfTestPoints.Right + 10;
			// Fills after the controls are repositioned. OnActivated refills as well, so the
			// values are reloaded each time the panel is shown again.
			FillForm();
		}
		/// <summary>
		/// Fills all the fields when user comes back to the tab
		/// </summary>
		public override void OnActivated()
		{
			base.OnActivated();
			// Picks up preferences changed elsewhere since the panel was last shown; the
			// validation inside FillForm also sets the save flag.
			FillForm();
			
		}

		#endregion

		#region Event handlers
		/// <summary>
		/// Update circumstance and inform model if test plan template changes.
		/// </summary>
		private void cmbStdTestPlanTemplate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Each handler begins with this guard, so it only acts on user changes and not on
			// values loaded by FillForm.
			if (m_bIgnoreEvents)
				return;
			// The cast relies on SelectedValue holding an ESFRA_StdTestPlan, as set up by
			// FillFromEnum; it would fail if nothing were selected.
			SFRA6DataModel.ESFRA_StdTestPlan iStdTestPlanTemplate = (SFRA6DataModel.ESFRA_StdTestPlan)this.cmbStdTestPlanTemplate.SelectedValue;
			// Writes only when the value actually differs, so picking the current item again does
			// not mark the preferences for saving.
			if (Dta.SessionPreferences.SFRA_StdTestPlan != iStdTestPlanTemplate)
			{
				Dta.SessionPreferences.SFRA_StdTestPlan = iStdTestPlanTemplate;
				// Marks the change for saving when the panel is left. Unlike the plot settings, no
				// notification is sent now.
				m_bRegistryUpdateRequired=true;
			}
		}
		/// <summary>
		/// Update circumstance and inform model if confirm row deletes changes.
		/// </summary>
		private void chkConfirmRowDeletes_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;
			bool bCheck = this.chkConfirmRowDeletes.Checked;
			if (Dta.SessionPreferences.ConfirmRowDelete != bCheck)
			{
				Dta.SessionPreferences.ConfirmRowDelete = bCheck;
				m_bRegistryUpdateRequired=true;
			}
		}
		
		/// <summary>
		/// Update and inform model if temperature changes.
		/// </summary>
		private void cmbTemperature_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;
			Obsaro.Infrastructure.EDisplayUnitsTemperature iTemperature = (Obsaro.Infrastructure.EDisplayUnitsTemperature)this.cmbTemperature.SelectedValue;
			if (Dta.SessionPreferences.UnitsTemperature != iTemperature)
			{
				Dta.SessionPreferences.UnitsTemperature = iTemperature;
				m_bRegistryUpdateRequired=true;
				// Unlike the other general settings, temperature units are broadcast at once as a
				// units hint. The others reach listeners only through NotifyModelChanged when
				// the panel is left.
				NotifyPreferencesChanged(Obsaro.Preferences.EPreferenceHint.Units,
					Obsaro.Preferences.EPreferenceItem.TemperatureUnits, Dta.SessionPreferences.UnitsTemperature);
			}
		}
		/// <summary>
		/// Update circumstance and inform model if newfile filename basis changes.
		/// </summary>
		private void cmbFilenameBasis_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;
			Obsaro.SFRA6DataModel.EFilenameBasis iFilenameBasis = (Obsaro.SFRA6DataModel.EFilenameBasis)this.cmbFilenameBasis.SelectedValue;
			if (Dta.SessionPreferences.FilenameBasis != iFilenameBasis)
			{
				Dta.SessionPreferences.FilenameBasis = iFilenameBasis;
				m_bRegistryUpdateRequired=true;
			}
		}
 		/// <summary>
		/// Update circumstance and inform model if ask tester name changes.
		/// </summary>
		private void chkAskTesterName_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;
			bool bCheck = this.chkAskTesterName.Checked;
			if (Dta.SessionPreferences.AskTestedBy != bCheck)
			{
				Dta.SessionPreferences.AskTestedBy = bCheck;
				m_bRegistryUpdateRequired=true;
			}
		}

		/// <summary>
		/// Same compare, write and flag steps as the other general checkboxes; the new state is
		/// saved only when the panel is left.
		/// </summary>
		private void chkDetectMergeCandidates_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;
			bool bCheck = this.chkDetectMergeCandidates.Checked;
			if (Dta.SessionPreferences.ShowMergeCandidates != bCheck)
			{
				Dta.SessionPreferences.ShowMergeCandidates = bCheck;
				m_bRegistryUpdateRequired=true;
			}
		}
		/// <summary>
		/// Same pattern: the preference changes at once, while the registry save and model
		/// notification wait for Leave.
		/// </summary>
		private void chkTestingAllowedInOldSessions_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_bIgnoreEvents)
				return;
			bool check = this.chkTestingAllowedInOldSessions.Checked;
			if(Dta.SessionPreferences.TestingAllowedInOldTestSessions != check)
			{
				Dta.SessionPreferences.TestingAllowedInOldTestSessions = check;
				m_bRegistryUpdateRequired=true;
			}
		}
		/// <summary>
		/// Toggles autosave only. The folder value is committed separately through
		/// txtAutoSaveFolder_Validated.
		/// </summary>
		private void chkAutosaveAfterTest_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;
			bool bCheck = this.chkAutosaveAfterTest.Checked;
			if (Dta.SessionPreferences.AutoSaveTest != bCheck)
			{
				Dta.SessionPreferences.AutoSaveTest = bCheck;
				m_bRegistryUpdateRequired=true;
			}
		}
		private void chkLogarithmicScaling_CheckChanged(object sender, System.EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;
			bool bCheck = this.chkLogarithmicScaling.Checked;
			if (Dta.SessionPreferences.SFRA_LogarithmicScaling != bCheck)
			{
				Dta.SessionPreferences.SFRA_LogarithmicScaling = bCheck;
				m_bRegistryUpdateRequired=true;
			}
		}
		/// <summary>
		/// NumericUpDown holds a decimal. The cast is exact here because Minimum, Maximum and the
		/// increment are whole numbers.
		/// </summary>
		private void spinTestPoints_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;
			int iVal = (int)this.spinTestPoints.Value;
			// Setting the spinner in FillForm would also raise ValueChanged, but m_bIgnoreEvents
			// stops it before this comparison.
			if (Dta.SessionPreferences.SFRA_NumberOfTestPoints != iVal)
			{
				Dta.SessionPreferences.SFRA_NumberOfTestPoints = iVal;
				m_bRegistryUpdateRequired=true;
			}
		}
		private void chkUseTunedFrequency_CheckChanged(object sender, System.EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;
			bool bCheck = this.chkUseTunedFrequency.Checked;
			if (Dta.SessionPreferences.SFRA_UseInstrumentDefaultFrequencies != bCheck)
			{
				Dta.SessionPreferences.SFRA_UseInstrumentDefaultFrequencies = bCheck;
				m_bRegistryUpdateRequired=true;
			}
		}
		private void cmbInstrumentFilter_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;
			// Combo-box selections are cast from SelectedValue, which holds the enum value that
			// FillFromEnum bound.
			Obsaro.SFRA6DataModel.ESFRA_InstrumentFilter iInstrumentFilter = (Obsaro.SFRA6DataModel.ESFRA_InstrumentFilter)this.cmbInstrumentFilter.SelectedValue;
			if (Dta.SessionPreferences.SFRA_InstrumentFilter != iInstrumentFilter)
			{
				Dta.SessionPreferences.SFRA_InstrumentFilter = iInstrumentFilter;
				m_bRegistryUpdateRequired=true;
			}
		}
		private void chkReverseSweep_CheckChanged(object sender, System.EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;
			bool bCheck = this.chkReverseSweep.Checked;
			if (Dta.SessionPreferences.SFRA_ReverseSweep != bCheck)
			{
				Dta.SessionPreferences.SFRA_ReverseSweep = bCheck;
				m_bRegistryUpdateRequired=true;
			}
		}
		/// <summary>
		/// Update circumstance and inform model if plot line thickness changes.
		/// </summary>
		private void spinTraceThickness_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;
			int iThickness = (int)this.spinTraceThickness.Value;
			if (Dta.SessionPreferences.PlotLineThickness != iThickness)
			{
				Dta.SessionPreferences.PlotLineThickness = iThickness;
				m_bRegistryUpdateRequired=true;
				// Plot settings are broadcast at once with the Plot hint so that open plots can
				// redraw before the panel is left; the registry save still waits for Leave.
				NotifyPreferencesChanged(Obsaro.Preferences.EPreferenceHint.Plot, Obsaro.Plotting.Preferences.EPreferenceItemPlot.PlotLineThickness,
					Dta.SessionPreferences.PlotLineThickness);
			}
		}
		/// <summary>
		/// Update and inform model if gridlines visibile checkbox changes.
		/// </summary>
		private void chkShowPlotGridLines_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;
			bool bShowLines = this.chkShowPlotGridLines.Checked;
			if (Dta.SessionPreferences.ShowPlotGridLines != bShowLines)
			{
				Dta.SessionPreferences.ShowPlotGridLines = bShowLines;
				m_bRegistryUpdateRequired=true;
				NotifyPreferencesChanged(Obsaro.Preferences.EPreferenceHint.Plot, Obsaro.Plotting.Preferences.EPreferenceItemPlot.ShowPlotGridlines,
					Dta.SessionPreferences.ShowPlotGridLines);
			}
		}
		/// <summary>
		/// Unlike the other plot options, smoothing sends no immediate notification; it is only
		/// saved and reported on Leave.
		/// </summary>
		private void chkApplySmoothing_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;
			bool bApplySmoothing = this.chkApplySmoothing.Checked;
			if (Dta.SessionPreferences.SFRA_ApplySmoothing != bApplySmoothing)
			{
				Dta.SessionPreferences.SFRA_ApplySmoothing = bApplySmoothing;
				m_bRegistryUpdateRequired=true;
			}
		}
		/// <summary>
		/// Handle new plot background color selection.
		/// </summary>
		private void btnPlotBGColorPicker_ColorSelected(object sender, EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;
			// Compared as Color values. Color equality also compares name and known-color state,
			// so two entries with the same ARGB but different names count as a change.
			Color clrBackground = this.btnPlotBGColorPicker.SelectedColor;
			if (Dta.SessionPreferences.PlotBackColor != clrBackground)
			{
				// One chained assignment updates both the preference and the swatch, so the swatch
				// always shows what was stored.
				Dta.SessionPreferences.PlotBackColor = txtSwatchPlotBG.BackColor = clrBackground;
				m_bRegistryUpdateRequired=true;
				NotifyPreferencesChanged(Obsaro.Preferences.EPreferenceHint.Plot, Obsaro.Plotting.Preferences.EPreferenceItemPlot.PlotBackColor,
					Dta.SessionPreferences.PlotBackColor);
			}
		}
		
		/// <summary>
		/// Update and inform model if plot grid color changes.
		/// </summary>
		private void btnPlotGridColorPicker_ColorSelected(object sender, EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;
			Color clrGrid = this.btnPlotGridColorPicker.SelectedColor;
			if (Dta.SessionPreferences.PlotGridColor != clrGrid)
			{
				Dta.SessionPreferences.PlotGridColor = txtSwatchPlotGridColor.BackColor = clrGrid;
				m_bRegistryUpdateRequired=true;
				NotifyPreferencesChanged(Obsaro.Preferences.EPreferenceHint.Plot, Obsaro.Plotting.Preferences.EPreferenceItemPlot.PlotGridColor,
					Dta.SessionPreferences.PlotGridColor);
			}
		}
		/// <summary>
		/// Handle new live trace color selection.
		/// </summary>
		private void btnLiveTraceColorPicker_ColorSelected(object sender, EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;
			// Although the local is named for a background, it holds the live trace color, and
			// that color is sent with the TraceColor item.
			Color clrBackground = this.btnLiveTraceColorPicker.SelectedColor;
			if (Dta.SessionPreferences.SFRA_LiveTraceColor != clrBackground)
			{
				Dta.SessionPreferences.SFRA_LiveTraceColor = txtSwatchLiveTraceColor.BackColor = clrBackground;
				m_bRegistryUpdateRequired=true;
				NotifyPreferencesChanged(Obsaro.Preferences.EPreferenceHint.Plot, Obsaro.Plotting.Preferences.EPreferenceItemPlot.TraceColor,
					Dta.SessionPreferences.SFRA_LiveTraceColor);
			}
		}
		/// <summary>
		/// Send a plot preference message.
		/// </summary>
		/// <param name="eItem"></param>
		/// <param name="oValue"></param>
		private void NotifyPreferencesChanges(Obsaro.Preferences.EPreferenceItem eItem, object oValue)
		{
			// Sends the item with the Plot hint through the base class.
			base.NotifyPreferencesChanged(Obsaro.Preferences.EPreferenceHint.Plot, eItem, oValue);
		}
		/// <summary>
		/// Sets autosave text box value based on a user entry.  Currently only works for
		/// textbox on leave.
		/// </summary>
		private void txtAutoSaveFolder_Validated(object sender, System.EventArgs e)
		{
			if (m_bIgnoreEvents)
				return;
			// Reads the raw text. It may be relative, blank or malformed; each case is handled
			// below.
			string sFolder =this.txtAutoSaveFolder.Text;
			string sError = string.Empty;
			//set the error provider indicators.
			try {
				// GetFullPath makes a relative entry absolute against the process's current
				// directory and resolves segments such as "..". For example, "C:\data\..\logs"
				// becomes "C:\logs".
				sFolder= System.IO.Path.GetFullPath(sFolder);
				// A folder that does not exist is still stored below; the user only sees the error
				// icon.
				if(!System.IO.Directory.Exists(sFolder)) 
				{
					sError =  Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PrefsConfig_FolderDoesNotExist;
								}	
			} catch(System.Exception) {
				// Paths that GetFullPath rejects end up here; sFolder then keeps the raw text, and
				// that text is stored.
				sError = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.AutoSave_InvalidFolderName;

									}
			// Stored whether or not an error was found, and marked for saving every time, even
			// when the text did not change.
			Dta.SessionPreferences.AutoSaveFolder =sFolder;
			m_bRegistryUpdateRequired=true;
			// An empty sError clears any earlier error icon, so a valid folder removes the
			// warning.
			this.errorProvider1.SetError(this.txtAutoSaveFolder,sError);
			// The tooltip is built from the stored path, so it shows the normalized folder, or the
			// raw text if normalization failed.
			string sTT = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PrefsConfig_AutosaveFolder_TT(Dta.SessionPreferences.AutoSaveFolder);
			this.toolTip1.SetToolTip (this.grpAutosave,sTT);
			this.toolTip1.SetToolTip(this.lblAutoSaveFolder,sTT);
			this.toolTip1.SetToolTip(this.txtAutoSaveFolder, sTT);
		}
		/// <summary>
		/// Process Enter key presses in the textboxes.
		/// </summary>
		private void txtAutoSave_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Character 13 is the carriage return that the Enter key sends.
			if (e.KeyChar == 13)
			{
				this.txtAutoSaveFolder_Validated(null, null);
				// Handled stops the text box from processing the Enter character any further.
				e.Handled=true;
			}
		}
		/// <summary>
		/// Let the user pick the autosave folder.
		/// </summary>
		private void btnBrowserFolders_Click(object sender, EventArgs e)
		{
            try
            {
                // The dialog opens at the position set in folderBrowser_FolderBrowserCallback,
                // with the current text preselected.
                if (this.folderBrowser.ShowDialog() == DialogResult.OK)
                {
                    txtAutoSaveFolder.Text = this.folderBrowser.DirectoryPath;
                    // Runs the same check and storage as typed input, so a browsed folder also
                    // gets the error icon and tooltips.
                    txtAutoSaveFolder_Validated(null, null);
                }
            }
            catch (Exception exc)
            {
                // Failures from the dialog are written to the console and the debug log only; the
                // user sees no message and the folder stays unchanged.
                Console.WriteLine(exc.ToString());
                log4net.ILog log = log4net.LogManager.GetLogger(typeof(SFRA_ConfigurationPanel));
                log.Debug(exc.Message);
                log.Debug(exc.StackTrace);
            }
          
		}
		/// <summary>
		/// Save changed preferences when the panel is left.
		/// </summary>
		private void ConfigurationPanel_Leave(object sender, EventArgs e)
		{
			if (m_bRegistryUpdateRequired)
			{
				// Saves every preference, not only the ones changed here, and then resets the flag
				// so the next Leave does nothing unless something changes again.
				Dta.SessionPreferences.SaveAllRegistrySettings(true);
				m_bRegistryUpdateRequired=false;
				// Called only after a save, so listeners see the model change once the registry
				// matches the preferences.
				NotifyModelChanged(true);
			}
		}
	
		/// <summary>
		/// handle the restore file browser button
		/// </summary>
		private void btnRestoreBrowser_Click(object sender, EventArgs e)
		{
			// Clears the order and width entry at each index of FileListColOrder. The widths array
			// is indexed with the same counter, so it must be at least as long.
			for(int i =0;i<Obsaro.UI.Shared.TabPanelBase.SessionPreferences.FileListColOrder.Length;i++)
			{
				Obsaro.UI.Shared.TabPanelBase.SessionPreferences.FileListColOrder[i]=string.Empty;
				Obsaro.UI.Shared.TabPanelBase.SessionPreferences.FileListColWidths[i]=string.Empty;
			}
			// The recent-files and web lists keep their layouts in single strings, which are
			// cleared here as well.
			Obsaro.UI.Shared.TabPanelBase.SessionPreferences.MruListOrder=string.Empty;
			Obsaro.UI.Shared.TabPanelBase.SessionPreferences.MruListWidths=string.Empty;
			Obsaro.UI.Shared.TabPanelBase.SessionPreferences.WebListOrder=string.Empty;
			Obsaro.UI.Shared.TabPanelBase.SessionPreferences.WebListWidths=string.Empty;

			// One entry for each file tab whose list view must rebuild its columns from the
			// cleared layout.
			EFilePanelTab[] tabs = new EFilePanelTab[3];
			tabs[0]=EFilePanelTab.Browser;
			tabs[1]=EFilePanelTab.Recent;
			tabs[2]=EFilePanelTab.WebService;
			foreach(EFilePanelTab eTab in tabs)
			{
				Obsaro.UI.LeafPanels.FileLeafPanelBase panelFiles = (Obsaro.UI.LeafPanels.FileLeafPanelBase)Dispatcher.MainForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Files, eTab);
				// A tab that is not found is skipped; its columns are not rebuilt here.
				if(panelFiles!=null)
					panelFiles.ListView.RebuildColumns();
			}	
		}
		/// <summary>
		/// Force the folder browser dialog to be positioned over the box
		/// </summary>
		private void folderBrowser_FolderBrowserCallback(object sender, Syncfusion.Windows.Forms.FolderBrowserCallbackEventArgs e)
		{
			// Acts only on the Initialized message, so the dialog is positioned and preselected
			// once, not on each later callback.
			if(e.FolderBrowserMessage == Syncfusion.Windows.Forms.FolderBrowserMessage.Initialized)
			{
				e.FolderBrowserCallbackSetState = Syncfusion.Windows.Forms.FolderBrowserCallbackSetState.SetSelectedPathAndCaption;
				// Preselects and captions the dialog with whatever is typed in the box, even when
				// that text is not a valid folder.
				e.BrowseCallbackText = this.txtAutoSaveFolder.Text;
				//move the dialog to the autosave folder text box
				System.Drawing.Point pt = PointToScreen(new Point(this.txtAutoSaveFolder.Left, this.txtAutoSaveFolder.Top));
				// The dialog's window handle is needed because the move is done through Win32 and
				// not through a managed window.
				IntPtr hFolderDlg = e.Window.Handle;
				// A zero handle means HWND_TOP in SetWindowPos; SWP_NOSIZE keeps the dialog's
				// size, so only its position changes.
				SetWindowPos(hFolderDlg,IntPtr.Zero,pt.X,
					pt.Y,0,0,SWP_NOSIZE);
			}
		}
		#endregion
	}
}
