/*
 * Shows the session plot preferences in WinForms controls and writes each edit straight back to
 * the shared preferences object taken from PlotModel.PlotPreferences. Most edits are then
 * broadcast through the base class with the Plot hint. The constructor loads every control from
 * the preferences before it subscribes the change handlers, so the initial load neither writes
 * back nor notifies. Later, ResyncToModel and the Restore Defaults link set control values while
 * the handlers are live. Any control whose value really changes then runs its handler, which
 * stores and notifies in the usual way.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Obsaro.Plotting.Model;
using CysaRo;
using Obsaro.Plotting;
using Obsaro.Plotting.Preferences;
using Obsaro.Plotting.LocalizedStrings;
using Obsaro.Preferences;
using Obsaro.UI.LeafPanels;


namespace Obsaro.Plotting.UI
{
	/// <summary>
	/// Leaf preferences panel; the base class supplies the notification, the external-change hook
	/// and the resync hook used below.
	/// </summary>
	public class PlotPreferencesPanel : LeafPanelBase
	{
		#region Constructor
		/// <summary>
		/// Contructor with option to show default channel colors
		/// </summary>
		public PlotPreferencesPanel(bool bShowDefaultChannelColors)
			:this()
		{
			// Runs after the chained parameterless constructor, so the checkbox is already loaded
			// and wired; only its visibility changes here, overriding the visible default it had
			// from InitializeComponent.
			this.chkDefaultColors.Visible = bShowDefaultChannelColors;
		}

		#region Controls variables
		private System.Windows.Forms.ComboBox cmbDrawYOrigin;
		private ColorPickerButton btnColorPickerGrid;
		private ColorPickerButton btnColorPickerBG;
		private System.Windows.Forms.Label lblPlotBG;
		private System.Windows.Forms.Label txtSwatchBG;
		/// <summary>
		/// Shared by every instance of the panel and created only once, on the first construction.
		/// </summary>
		private static System.Drawing.Bitmap s_oDownArrowIcon;
		private System.Windows.Forms.Label lblDrawYOrigin;
		private System.Windows.Forms.Label lblPlotThickn;
		private System.Windows.Forms.CheckBox chkIncludeYAxisZero;
		private System.Windows.Forms.NumericUpDown spinTraceThickness;
		private System.Windows.Forms.NumericUpDown spinNumberOfCursors;
		private System.Windows.Forms.Label lblCursorCount;
		private System.Windows.Forms.LinkLabel lnkRestoreDefaults;
		private System.Windows.Forms.CheckBox chkCommonVoltageScaling;
		private System.Windows.Forms.CheckBox chkCommonCurrentScaling;
		private System.Windows.Forms.Label lblGridLines;
		private System.Windows.Forms.Label txtSwatchGrid;
		private System.Windows.Forms.CheckBox chkDefaultColors;
		private System.Windows.Forms.CheckBox chkExplode;
		private System.Windows.Forms.CheckBox chkGridLines;
		/// <summary>
		/// Stays null unless the designer code creates it; Dispose checks for null before disposing
		/// it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion Controls variables

		#region Properties
		/// <summary>
		/// Indicates if control of exploding channels is visible
		/// </summary>
		public bool ExplodeOptionVisible
		{
			// The checkbox starts hidden in InitializeComponent, so this property is the only
			// shown way to make it visible.
			get { return this.chkExplode.Visible; }
			set { this.chkExplode.Visible = value; }
		}
		#endregion Properties
		#endregion Constructor

		/// <summary>
		/// Plot preferences edited by this panel.
		/// </summary>
		private SessionPlotPreferences m_oPrefs = PlotModel.PlotPreferences;

		#region Public methods
		/// <summary>
		/// Contructor
		/// </summary>
		public PlotPreferencesPanel()
		{
			// Order matters: the controls must exist first, then the localized texts replace the
			// designer's "$" placeholder strings.
			InitializeComponent();
			InitializeLiterals();
			// Runs after InitializeLiterals, so the tab names set here are the ones the background
			// picker ends up with.
			InitializeColorPicker(this.btnColorPickerBG);
			InitializeColorPicker(this.btnColorPickerGrid);

			// Loaded lazily from the embedded resource on first use and then reused by later
			// panels.
			if (s_oDownArrowIcon == null)
			{
				System.Reflection.Assembly assembly = typeof(PlotPreferencesPanel).Assembly;

				s_oDownArrowIcon = new System.Drawing.Bitmap(
					assembly.GetManifestResourceStream(
					"Obsaro.Plotting.images.SmDnArrow.bmp"));
				// Magenta pixels in the bitmap become transparent so the arrow blends with the
				// button.
				s_oDownArrowIcon.MakeTransparent(System.Drawing.Color.Magenta);
			}

			// The combo is filled from the enum before SelectedValue is assigned below, so the
			// stored policy can be matched to an item.
			CysaRo.CysaRo.Localizer.FillFromEnum(
				this.cmbDrawYOrigin, typeof(EDrawYOrigin));

			// NumericUpDown throws if the value lies outside Minimum..Maximum (1..8 for cursors,
			// 1..5 for thickness as set in InitializeComponent), so stored values must stay in
			// those ranges.
			spinNumberOfCursors.Value = m_oPrefs.NumberOfCursors;
			spinTraceThickness.Value = m_oPrefs.PlotLineThickness;
			cmbDrawYOrigin.SelectedValue = m_oPrefs.YOriginDrawPolicy;
			chkIncludeYAxisZero.Checked = m_oPrefs.ForceYAxisZero;
			txtSwatchBG.BackColor = m_oPrefs.PlotBackColor;
			btnColorPickerBG.SelectedColor = m_oPrefs.PlotBackColor;
			txtSwatchGrid.BackColor = m_oPrefs.PlotGridColor;
			btnColorPickerGrid.SelectedColor = m_oPrefs.PlotGridColor;
			chkCommonVoltageScaling.Checked = m_oPrefs.UseCommonVoltageScaling;
			chkCommonCurrentScaling.Checked = m_oPrefs.UseCommonCurrentScaling;
			chkDefaultColors.Checked =
				(m_oPrefs.PlotColorScheme == EPlotColorScheme.Default);
			chkExplode.Checked = m_oPrefs.ExplodeDigitalTraces;
			chkGridLines.Checked = m_oPrefs.ShowPlotGridLines;

			// Both picker buttons share the same static arrow bitmap, centred on the button.
			btnColorPickerBG.BackgroundImage = s_oDownArrowIcon;
			btnColorPickerGrid.BackgroundImage = s_oDownArrowIcon;

			btnColorPickerBG.BackgroundImageLayout = ImageLayout.Center;
			btnColorPickerGrid.BackgroundImageLayout = ImageLayout.Center;

			// Handlers are attached only after all values are loaded, so loading does not write
			// back to the preferences or send notifications.
			btnColorPickerBG.ColorSelected +=
				new EventHandler(btnColorPickerBG_ColorSelected);
			btnColorPickerGrid.ColorSelected +=
				new EventHandler(btnColorPickerGrid_ColorSelected);
			spinTraceThickness.ValueChanged += new EventHandler(spinTraceThickness_ValueChanged);
			spinNumberOfCursors.ValueChanged += new EventHandler(spinNumberOfCursors_ValueChanged);
			cmbDrawYOrigin.SelectedValueChanged += new EventHandler(cmbDrawYOrigin_SelectedValueChanged);
			chkIncludeYAxisZero.CheckedChanged += new EventHandler(chkIncludeYAxisZero_CheckedChanged);
			chkCommonVoltageScaling.CheckedChanged += new EventHandler(chkCommonVoltageScaling_CheckedChanged);
			chkCommonCurrentScaling.CheckedChanged += new EventHandler(chkCommonCurrentScaling_CheckedChanged);
			chkDefaultColors.CheckedChanged += new EventHandler(chkDefaultColors_CheckedChanged);
			chkExplode.CheckedChanged += new EventHandler(chkExplode_CheckedChanged);
			chkGridLines.CheckedChanged += new EventHandler(chkGridLines_CheckedChanged);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Standard dispose pattern: managed components are released only when called with
			// disposing true.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Handler for preferences notification for changes in model.
		/// </summary>
		/// <param name="e"></param>
		protected override void HandlePreferencesChanged(PreferencesChangedEventArgs e)
		{
			// Only Plot-hint changes concern this panel, and only the two common-scaling flags are
			// refreshed. If a flag differs from its checkbox, setting Checked raises
			// CheckedChanged, whose handler stores the same value and sends its own notification.
			if (e.Hint == EPreferenceHint.Plot)
			{
				EPreferenceItemPlot ePrefs = (EPreferenceItemPlot)e.Item;
				if (e.IsItemEqual(EPreferenceItemPlot.UseCommonVoltageScaling))
				{
					this.chkCommonVoltageScaling.Checked = m_oPrefs.UseCommonVoltageScaling;
				}
				else if (e.IsItemEqual(EPreferenceItemPlot.UseCommonCurrentScaling))
				{
					this.chkCommonCurrentScaling.Checked = m_oPrefs.UseCommonCurrentScaling;
				}
			}
		}
		#endregion Public methods

		#region Event Handlers
		/// <summary>
		/// Handler for change in plot line thickness.
		/// </summary>
		void spinTraceThickness_ValueChanged(object sender, EventArgs e)
		{
			// The spin range is 1..5 with whole steps, so the decimal-to-int cast keeps the value
			// exactly.
			m_oPrefs.PlotLineThickness = (int)spinTraceThickness.Value;
			NotifyPreferencesChanges(
				EPreferenceItemPlot.PlotLineThickness, m_oPrefs.PlotLineThickness);
		}

		/// <summary>
		/// Handler for change in default number of cursors.
		/// </summary>
		void spinNumberOfCursors_ValueChanged(object sender, EventArgs e)
		{
			// The value is only stored; unlike most other handlers, no change notification is
			// sent.
			m_oPrefs.NumberOfCursors = (int)spinNumberOfCursors.Value;
		}

		/// <summary>
		/// Handler for change in policy to draw YAxes origins.
		/// </summary>
		void cmbDrawYOrigin_SelectedValueChanged(object sender, EventArgs e)
		{
			// SelectedValue can be null when no item is selected, and casting null to the enum
			// would throw, so that case is ignored.
			if (cmbDrawYOrigin.SelectedValue != null)
			{
				m_oPrefs.YOriginDrawPolicy = (EDrawYOrigin)cmbDrawYOrigin.SelectedValue;
				NotifyPreferencesChanges(
					EPreferenceItemPlot.YOriginDrawPolicy, m_oPrefs.YOriginDrawPolicy);
			}
		}

		/// <summary>
		/// Handler for changed color in Background color picker
		/// </summary>
		void btnColorPickerBG_ColorSelected(object sender, EventArgs e)
		{
			// set and notify changes
			m_oPrefs.PlotBackColor = this.txtSwatchBG.BackColor = this.btnColorPickerBG.SelectedColor;
			// The chained assignment above gives the swatch and the preferences the same colour,
			// so notifying with the swatch colour sends the stored value.
			NotifyPreferencesChanges(
				EPreferenceItemPlot.PlotBackColor, this.txtSwatchBG.BackColor);
		}

		/// <summary>
		/// Handler for changed color in Grid color picker
		/// </summary>
		void btnColorPickerGrid_ColorSelected(object sender, EventArgs e)
		{
			// set and notify changes
			m_oPrefs.PlotGridColor = this.txtSwatchGrid.BackColor = this.btnColorPickerGrid.SelectedColor;
			// Same pattern as the background picker: swatch, preference and notification all carry
			// the picker's colour.
			NotifyPreferencesChanges(
				EPreferenceItemPlot.PlotGridColor, this.txtSwatchGrid.BackColor);
		}

		/// <summary>
		/// Handler for change in option to force zero in all YAxis limits.
		/// </summary>
		void chkIncludeYAxisZero_CheckedChanged(object sender, EventArgs e)
		{
			// Stored and broadcast so that other listeners can recompute their Y-axis limits.
			m_oPrefs.ForceYAxisZero = chkIncludeYAxisZero.Checked;
			NotifyPreferencesChanges(
				EPreferenceItemPlot.ForceYAxisZero, m_oPrefs.ForceYAxisZero);
		}

		/// <summary>
		/// Handler for change in option to use voltage common scaling on plots.
		/// </summary>
		void chkCommonVoltageScaling_CheckedChanged(object sender, EventArgs e)
		{
			m_oPrefs.UseCommonVoltageScaling = chkCommonVoltageScaling.Checked;
			NotifyPreferencesChanges(
				EPreferenceItemPlot.UseCommonVoltageScaling, m_oPrefs.UseCommonVoltageScaling);
		}

		/// <summary>
		/// Handler for change in option to use current common scaling on plots.
		/// </summary>
		void chkCommonCurrentScaling_CheckedChanged(object sender, EventArgs e)
		{
			m_oPrefs.UseCommonCurrentScaling = chkCommonCurrentScaling.Checked;
			NotifyPreferencesChanges(
				EPreferenceItemPlot.UseCommonCurrentScaling, m_oPrefs.UseCommonCurrentScaling);
		}

		/// <summary>
		/// Handler for change in option to plot with default colors.
		/// </summary>
		void chkDefaultColors_CheckedChanged(object sender, EventArgs e)
		{
			// The checkbox maps onto the two schemes: checked gives Default, unchecked gives
			// Custom.
			m_oPrefs.PlotColorScheme =
				(chkDefaultColors.Checked ? EPlotColorScheme.Default : EPlotColorScheme.Custom);
			NotifyPreferencesChanges(
				EPreferenceItemPlot.PlotColorScheme, m_oPrefs.PlotColorScheme);
		}

		/// <summary>
		/// Handler for change in option to plot digital/contact channels in separate YAxes
		/// </summary>
		void chkExplode_CheckedChanged(object sender, EventArgs e)
		{
			// Stored only; no notification is sent for this option.
			m_oPrefs.ExplodeDigitalTraces = this.chkExplode.Checked;
		}

		/// <summary>
		/// Handler for change in option to plot grid lines
		/// </summary>
		void chkGridLines_CheckedChanged(object sender, EventArgs e)
		{
			m_oPrefs.ShowPlotGridLines = this.chkGridLines.Checked;
			NotifyPreferencesChanges(
				EPreferenceItemPlot.ShowPlotGridlines, m_oPrefs.ShowPlotGridLines);
		}

		/// <summary>
		/// Convenience wrapper to notify the change to all the interested parties.
		/// </summary>
		/// <param name="eItem"></param>
		/// <param name="oValue"></param>
		private void NotifyPreferencesChanges(EPreferenceItemPlot eItem, object oValue)
		{
			// Every notification from this panel uses the Plot hint, which is also the hint
			// HandlePreferencesChanged filters on.
			base.NotifyPreferencesChanged(EPreferenceHint.Plot, eItem, oValue);
		}

		/// <summary>
		/// Handler for restoring from defaults
		/// </summary>
		private void lnkRestoreDefaults_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Each assignment raises its control's change event only when the value actually
			// differs. The handler then stores the default and notifies. The default-colours and
			// grid-line checkboxes are left as they are.
			this.spinNumberOfCursors.Value = SessionPlotPreferences.Default_CursorCount;
			this.spinTraceThickness.Value = SessionPlotPreferences.Default_TraceThickness;
			this.chkIncludeYAxisZero.Checked = SessionPlotPreferences.Default_ForceYAxisZero;
			cmbDrawYOrigin.SelectedValue = SessionPlotPreferences.Default_DrawYOrigin;
			this.chkCommonVoltageScaling.Checked = SessionPlotPreferences.Default_CommonVoltageScaling;
			this.chkCommonCurrentScaling.Checked = SessionPlotPreferences.Default_CommonCurrentScaling;
			this.chkExplode.Checked = SessionPlotPreferences.Default_ExplodeTraces;
			// The colour handler is called directly to update the swatch, store the value and
			// notify. The comparison skips all of that when the picker already holds the default.
			if (btnColorPickerBG.SelectedColor != SessionPlotPreferences.Default_PlotBackColor)
			{
				btnColorPickerBG.SelectedColor = SessionPlotPreferences.Default_PlotBackColor;
				btnColorPickerBG_ColorSelected(null, null);
			}
			if (btnColorPickerGrid.SelectedColor != SessionPlotPreferences.Default_PlotGridColor)
			{
				btnColorPickerGrid.SelectedColor = SessionPlotPreferences.Default_PlotGridColor;
				btnColorPickerGrid_ColorSelected(null, null);
			}
		}
		#endregion Event Handlers

		#region Working methods
		/// <summary>
		/// Resyncs to model on loading.
		/// </summary>
		protected override void ResyncToModel()
		{
			// Called by the base class when the panel is loaded; it delegates to the resync below.
			ResyncPreferences();
		}

		/// <summary>
		/// Resynch the preferences values between the model and the controls values.
		/// </summary>
		private void ResyncPreferences()
		{
			// Refreshes only some of the controls; chkDefaultColors, chkExplode and chkGridLines
			// keep their current state. Because the handlers are attached, any control that
			// changes here writes the same value back and may notify.
			spinNumberOfCursors.Value = m_oPrefs.NumberOfCursors;
			spinTraceThickness.Value = m_oPrefs.PlotLineThickness;
			cmbDrawYOrigin.SelectedValue = m_oPrefs.YOriginDrawPolicy;
			chkIncludeYAxisZero.Checked = m_oPrefs.ForceYAxisZero;
			txtSwatchBG.BackColor = m_oPrefs.PlotBackColor;
			btnColorPickerBG.SelectedColor = m_oPrefs.PlotBackColor;
			txtSwatchGrid.BackColor = m_oPrefs.PlotGridColor;
			btnColorPickerGrid.SelectedColor = m_oPrefs.PlotGridColor;
			chkCommonVoltageScaling.Checked = m_oPrefs.UseCommonVoltageScaling;
			chkCommonCurrentScaling.Checked = m_oPrefs.UseCommonCurrentScaling;
		}
		#endregion Working methods

		#region Initialization methods
		/// <summary>
		/// Creates and lays out the controls of the panel.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblPlotBG = new System.Windows.Forms.Label();
			this.btnColorPickerBG = new Syncfusion.Windows.Forms.ColorPickerButton();
			this.txtSwatchBG = new System.Windows.Forms.Label();
			this.spinTraceThickness = new System.Windows.Forms.NumericUpDown();
			this.lblDrawYOrigin = new System.Windows.Forms.Label();
			this.lblPlotThickn = new System.Windows.Forms.Label();
			this.cmbDrawYOrigin = new System.Windows.Forms.ComboBox();
			this.chkIncludeYAxisZero = new System.Windows.Forms.CheckBox();
			this.spinNumberOfCursors = new System.Windows.Forms.NumericUpDown();
			this.lblCursorCount = new System.Windows.Forms.Label();
			this.lnkRestoreDefaults = new System.Windows.Forms.LinkLabel();
			this.chkCommonVoltageScaling = new System.Windows.Forms.CheckBox();
			this.chkCommonCurrentScaling = new System.Windows.Forms.CheckBox();
			this.lblGridLines = new System.Windows.Forms.Label();
			this.btnColorPickerGrid = new Syncfusion.Windows.Forms.ColorPickerButton();
			this.txtSwatchGrid = new System.Windows.Forms.Label();
			this.chkDefaultColors = new System.Windows.Forms.CheckBox();
			this.chkExplode = new System.Windows.Forms.CheckBox();
			this.chkGridLines = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.spinTraceThickness)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinNumberOfCursors)).BeginInit();
			this.SuspendLayout();
			// 
			// lblPlotBG
			// 
			this.lblPlotBG.Location = new System.Drawing.Point(141, 222);
			this.lblPlotBG.Name = "lblPlotBG";
			this.lblPlotBG.Size = new System.Drawing.Size(320, 32);
			this.lblPlotBG.TabIndex = 34;
			this.lblPlotBG.Text = "$Plot background color";
			this.lblPlotBG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnColorPickerBG
			// 
			this.btnColorPickerBG.ColorUISize = new System.Drawing.Size(208, 230);
			this.btnColorPickerBG.CustomTabName = "Standard";
			this.btnColorPickerBG.Location = new System.Drawing.Point(497, 226);
			this.btnColorPickerBG.Name = "btnColorPickerBG";
			this.btnColorPickerBG.SelectedColorGroup = Syncfusion.Windows.Forms.ColorUISelectedGroup.CustomColors;
			this.btnColorPickerBG.Size = new System.Drawing.Size(24, 24);
			this.btnColorPickerBG.StandardTabName = "$Full";
			this.btnColorPickerBG.SystemTabName = "";
			this.btnColorPickerBG.TabIndex = 33;
			this.btnColorPickerBG.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtSwatchBG
			// 
			this.txtSwatchBG.BackColor = System.Drawing.SystemColors.Control;
			this.txtSwatchBG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSwatchBG.ForeColor = System.Drawing.Color.Black;
			this.txtSwatchBG.Location = new System.Drawing.Point(471, 226);
			this.txtSwatchBG.Name = "txtSwatchBG";
			this.txtSwatchBG.Size = new System.Drawing.Size(26, 24);
			this.txtSwatchBG.TabIndex = 32;
			this.txtSwatchBG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// spinTraceThickness
			// 
			this.spinTraceThickness.Location = new System.Drawing.Point(471, 11);
			this.spinTraceThickness.Maximum = new decimal(new int[] {5, 0, 0, 0});
			this.spinTraceThickness.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.spinTraceThickness.Name = "spinTraceThickness";
			this.spinTraceThickness.Size = new System.Drawing.Size(50, 25);
			this.spinTraceThickness.TabIndex = 31;
			this.spinTraceThickness.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.spinTraceThickness.ThousandsSeparator = true;
			this.spinTraceThickness.Value = new decimal(new int[] {2, 0, 0, 0});
			// 
			// lblDrawYOrigin
			// 
			this.lblDrawYOrigin.Location = new System.Drawing.Point(24, 151);
			this.lblDrawYOrigin.Name = "lblDrawYOrigin";
			this.lblDrawYOrigin.Size = new System.Drawing.Size(280, 32);
			this.lblDrawYOrigin.TabIndex = 26;
			this.lblDrawYOrigin.Text = "$Draw Y Axes Origins";
			this.lblDrawYOrigin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPlotThickn
			// 
			this.lblPlotThickn.Location = new System.Drawing.Point(197, 9);
			this.lblPlotThickn.Name = "lblPlotThickn";
			this.lblPlotThickn.Size = new System.Drawing.Size(264, 32);
			this.lblPlotThickn.TabIndex = 25;
			this.lblPlotThickn.Text = "$Plot line thickness";
			this.lblPlotThickn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbDrawYOrigin
			// 
			this.cmbDrawYOrigin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDrawYOrigin.DropDownWidth = 400;
			this.cmbDrawYOrigin.Location = new System.Drawing.Point(321, 153);
			this.cmbDrawYOrigin.Name = "cmbDrawYOrigin";
			this.cmbDrawYOrigin.Size = new System.Drawing.Size(200, 25);
			this.cmbDrawYOrigin.TabIndex = 24;
			// 
			// chkIncludeYAxisZero
			// 
			this.chkIncludeYAxisZero.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkIncludeYAxisZero.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.chkIncludeYAxisZero.Location = new System.Drawing.Point(28, 48);
			this.chkIncludeYAxisZero.Name = "chkIncludeYAxisZero";
			this.chkIncludeYAxisZero.Size = new System.Drawing.Size(493, 32);
			this.chkIncludeYAxisZero.TabIndex = 35;
			this.chkIncludeYAxisZero.Text = "$Include zero in all YAxes ranges";
			this.chkIncludeYAxisZero.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// spinNumberOfCursors
			// 
			this.spinNumberOfCursors.Location = new System.Drawing.Point(471, 325);
			this.spinNumberOfCursors.Maximum = new decimal(new int[] {8, 0, 0, 0});
			this.spinNumberOfCursors.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.spinNumberOfCursors.Name = "spinNumberOfCursors";
			this.spinNumberOfCursors.Size = new System.Drawing.Size(50, 25);
			this.spinNumberOfCursors.TabIndex = 37;
			this.spinNumberOfCursors.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.spinNumberOfCursors.ThousandsSeparator = true;
			this.spinNumberOfCursors.Value = new decimal(new int[] {2, 0, 0, 0});
			// 
			// lblCursorCount
			// 
			this.lblCursorCount.Location = new System.Drawing.Point(197, 323);
			this.lblCursorCount.Name = "lblCursorCount";
			this.lblCursorCount.Size = new System.Drawing.Size(264, 32);
			this.lblCursorCount.TabIndex = 36;
			this.lblCursorCount.Text = "$Default number of cursors";
			this.lblCursorCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lnkRestoreDefaults
			// 
			this.lnkRestoreDefaults.AutoSize = true;
			this.lnkRestoreDefaults.Font = new System.Drawing.Font("Tahoma", 8.930233F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lnkRestoreDefaults.Location = new System.Drawing.Point(25, 408);
			this.lnkRestoreDefaults.Name = "lnkRestoreDefaults";
			this.lnkRestoreDefaults.Size = new System.Drawing.Size(109, 16);
			this.lnkRestoreDefaults.TabIndex = 38;
			this.lnkRestoreDefaults.TabStop = true;
			this.lnkRestoreDefaults.Text = "$Restore Defaults";
			this.lnkRestoreDefaults.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRestoreDefaults_LinkClicked);
			// 
			// chkCommonVoltageScaling
			// 
			this.chkCommonVoltageScaling.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkCommonVoltageScaling.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.chkCommonVoltageScaling.Location = new System.Drawing.Point(28, 80);
			this.chkCommonVoltageScaling.Name = "chkCommonVoltageScaling";
			this.chkCommonVoltageScaling.Size = new System.Drawing.Size(493, 32);
			this.chkCommonVoltageScaling.TabIndex = 39;
			this.chkCommonVoltageScaling.Text = "$Use common YAxis scaling for all voltage signals";
			this.chkCommonVoltageScaling.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkCommonCurrentScaling
			// 
			this.chkCommonCurrentScaling.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkCommonCurrentScaling.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.chkCommonCurrentScaling.Location = new System.Drawing.Point(28, 112);
			this.chkCommonCurrentScaling.Name = "chkCommonCurrentScaling";
			this.chkCommonCurrentScaling.Size = new System.Drawing.Size(493, 32);
			this.chkCommonCurrentScaling.TabIndex = 40;
			this.chkCommonCurrentScaling.Text = "$Use common YAxis scaling for all current signals";
			this.chkCommonCurrentScaling.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblGridLines
			// 
			this.lblGridLines.Location = new System.Drawing.Point(141, 254);
			this.lblGridLines.Name = "lblGridLines";
			this.lblGridLines.Size = new System.Drawing.Size(320, 32);
			this.lblGridLines.TabIndex = 43;
			this.lblGridLines.Text = "$Grid (axis) line color";
			this.lblGridLines.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnColorPickerGrid
			// 
			this.btnColorPickerGrid.ColorUISize = new System.Drawing.Size(208, 230);
			this.btnColorPickerGrid.CustomTabName = "Standard";
			this.btnColorPickerGrid.Location = new System.Drawing.Point(497, 258);
			this.btnColorPickerGrid.Name = "btnColorPickerGrid";
			this.btnColorPickerGrid.SelectedColorGroup = Syncfusion.Windows.Forms.ColorUISelectedGroup.CustomColors;
			this.btnColorPickerGrid.Size = new System.Drawing.Size(24, 24);
			this.btnColorPickerGrid.StandardTabName = "$Full";
			this.btnColorPickerGrid.SystemTabName = "";
			this.btnColorPickerGrid.TabIndex = 42;
			this.btnColorPickerGrid.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtSwatchGrid
			// 
			this.txtSwatchGrid.BackColor = System.Drawing.SystemColors.Control;
			this.txtSwatchGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSwatchGrid.ForeColor = System.Drawing.Color.Black;
			this.txtSwatchGrid.Location = new System.Drawing.Point(471, 258);
			this.txtSwatchGrid.Name = "txtSwatchGrid";
			this.txtSwatchGrid.Size = new System.Drawing.Size(26, 24);
			this.txtSwatchGrid.TabIndex = 41;
			this.txtSwatchGrid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkDefaultColors
			// 
			this.chkDefaultColors.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkDefaultColors.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.chkDefaultColors.Location = new System.Drawing.Point(28, 190);
			this.chkDefaultColors.Name = "chkDefaultColors";
			this.chkDefaultColors.Size = new System.Drawing.Size(493, 32);
			this.chkDefaultColors.TabIndex = 44;
			this.chkDefaultColors.Text = "$Use Default Channel Colors";
			this.chkDefaultColors.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkExplode
			// 
			this.chkExplode.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkExplode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.chkExplode.Location = new System.Drawing.Point(28, 359);
			this.chkExplode.Name = "chkExplode";
			this.chkExplode.Size = new System.Drawing.Size(493, 32);
			this.chkExplode.TabIndex = 45;
			this.chkExplode.Text = "$Plot each digital and contact channels on a separate YAxis";
			this.chkExplode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkExplode.Visible = false;
			// 
			// chkGridLines
			// 
			this.chkGridLines.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkGridLines.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.chkGridLines.Location = new System.Drawing.Point(27, 288);
			this.chkGridLines.Name = "chkGridLines";
			this.chkGridLines.Size = new System.Drawing.Size(493, 32);
			this.chkGridLines.TabIndex = 46;
			this.chkGridLines.Text = "$Show plot grid lines";
			this.chkGridLines.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PlotPreferencesPanel
			// 
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.Controls.Add(this.chkGridLines);
			this.Controls.Add(this.chkExplode);
			this.Controls.Add(this.chkDefaultColors);
			this.Controls.Add(this.lblGridLines);
			this.Controls.Add(this.btnColorPickerGrid);
			this.Controls.Add(this.txtSwatchGrid);
			this.Controls.Add(this.chkCommonCurrentScaling);
			this.Controls.Add(this.chkCommonVoltageScaling);
			this.Controls.Add(this.lnkRestoreDefaults);
			this.Controls.Add(this.spinNumberOfCursors);
			this.Controls.Add(this.lblCursorCount);
			this.Controls.Add(this.chkIncludeYAxisZero);
			this.Controls.Add(this.lblPlotBG);
			this.Controls.Add(this.btnColorPickerBG);
			this.Controls.Add(this.txtSwatchBG);
			this.Controls.Add(this.spinTraceThickness);
			this.Controls.Add(this.lblDrawYOrigin);
			this.Controls.Add(this.lblPlotThickn);
			this.Controls.Add(this.cmbDrawYOrigin);
			this.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.DarkBlue;
			this.Name = "PlotPreferencesPanel";
			this.Size = new System.Drawing.Size(635, 444);
			((System.ComponentModel.ISupportInitialize)(this.spinTraceThickness)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinNumberOfCursors)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Initialize literals in the controls.
		/// </summary>
		private void InitializeLiterals()
		{
			// Replaces the designer's "$" placeholder texts with strings from the SR resource
			// class.
			lblPlotBG.Text = SR.PrefPlot_PlotBG;
			lblGridLines.Text = SR.PrefPlot_GridLines;
			// This tab name is set again by InitializeColorPicker, which runs after this method in
			// the constructor.
			btnColorPickerBG.StandardTabName = SR.PrefPlot_Full;
			lblDrawYOrigin.Text = SR.PrefPlot_DrawYOrigins;
			lblPlotThickn.Text = SR.PrefPlot_PlotThickness;
			chkIncludeYAxisZero.Text = SR.PrefPlot_IncludeZero;
			lblCursorCount.Text = SR.PrefPlot_CursorCount;
			lnkRestoreDefaults.Text = SR.PrefPlot_RestoreDefaults;
			chkCommonVoltageScaling.Text = SR.PrefPlot_CommonScalingVoltage;
			chkCommonCurrentScaling.Text = SR.PrefPlot_CommonScalingCurrent;
			chkDefaultColors.Text = SR.PrefPlot_DefaultColors;
			chkExplode.Text = SR.PrefPlot_Explode;
			chkGridLines.Text = SR.PrefPlot_ShowGridlines;
		}

		/// <summary>
		/// Initialize a color picker.
		/// </summary>
		/// <param name="oPicker"></param>
		private void InitializeColorPicker(ColorPickerButton oPicker)
		{
			oPicker.CustomTabName = SR.ColorTab_Standard;
			oPicker.StandardTabName = SR.ColorTab_Full;
			// Restricts the picker's colour UI to the custom and standard colour groups.
			oPicker.ColorUI.ColorGroups = (ColorUIGroups.CustomColors | ColorUIGroups.StandardColors);
		}
		#endregion Initialization methods
	}
}
