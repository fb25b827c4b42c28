using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Tools;
using Obsaro.UI;
using Obsaro.UI.LeafPanels;
using Obsaro.UI.Shared;
using Obsaro.Plotting;
using Obsaro.Plotting.Preferences;
using Obsaro.SFRA6DataModel;
using static Obsaro.SFRA6DataModel.Dta7DataModelLib;
using CysaRo;
using Obsaro.Preferences;
using Obsaro.Infrastructure;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Panel for editing the session configuration preferences.
	/// </summary>
	public partial class SFRA_ConfigurationPanel : DtaLeafPanelBase
	{
		#region Designer Attributes/Fields

		private System.ComponentModel.IContainer components;

		System.Windows.Forms.GroupBox grpPlotting;
		System.Windows.Forms.CheckBox chkShowPlotGridLines;
		System.Windows.Forms.Label lblGridLinesColor;
		Syncfusion.Windows.Forms.ColorPickerButton btnPlotGridColorPicker;
		System.Windows.Forms.Label txtSwatchPlotGridColor;

		System.Windows.Forms.Label lblPlotBg;
		Syncfusion.Windows.Forms.ColorPickerButton btnPlotBGColorPicker;
		System.Windows.Forms.Label txtSwatchPlotBG;
		
		System.Windows.Forms.NumericUpDown spinTraceThickness;
		System.Windows.Forms.Label lblThickness;

		Syncfusion.Windows.Forms.ColorPickerButton btnLiveTraceColorPicker;
		System.Windows.Forms.Label txtSwatchLiveTraceColor;
		System.Windows.Forms.Label lblLiveTraceColor;
		System.Windows.Forms.CheckBox chkApplySmoothing;
		System.Windows.Forms.GroupBox grpTestPlans;
		System.Windows.Forms.CheckBox chkConfirmRowDeletes;
		System.Windows.Forms.ComboBox cmbStdTestPlanTemplate;
		System.Windows.Forms.Label lblStdTestPlanTemplate;

		System.Windows.Forms.GroupBox grpAutosave;
		Syncfusion.Windows.Forms.ButtonAdv btnBrowseFolders;
		Syncfusion.Windows.Forms.Tools.AutoLabel lblAutoSaveFolder;
		System.Windows.Forms.TextBox txtAutoSaveFolder;
		System.Windows.Forms.CheckBox chkAutosaveAfterTest;
		
		System.Windows.Forms.GroupBox grpGeneralSettings;
		System.Windows.Forms.CheckBox chkAskTesterName;
		System.Windows.Forms.Label lblTemperature;
		System.Windows.Forms.ComboBox cmbTemperature;
		System.Windows.Forms.CheckBox chkDetectMergeCandidates;
		System.Windows.Forms.Label lblFilenameBasis;
		System.Windows.Forms.ComboBox cmbFilenameBasis;
        System.Windows.Forms.GroupBox grpInstrument;
		System.Windows.Forms.CheckBox chkReverseSweep;
		System.Windows.Forms.Label lblInstrumentFilter;
		System.Windows.Forms.ComboBox cmbInstrumentFilter;
        Obsaro.UI.Shared.HintPanelButton btnRestoreBrowser;
		System.Windows.Forms.NumericUpDown spinTestPoints;
		System.Windows.Forms.Label lblNumberOfTestPoints;
		System.Windows.Forms.CheckBox chkLogarithmicScaling;
		System.Windows.Forms.CheckBox chkUseTunedFrequency;
		System.Windows.Forms.GroupBox grpM5500;
		private ErrorProvider errorProvider1;
		private ToolTip toolTip1;
		private CheckBox chkTestingAllowedInOldSessions;
		private Label lblTestPointRange;

		#endregion

		#region Designer Code
		
		//Move the folder browser to under the autosave folder text box
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Part of InitializeComponent().
		/// This is required method for Windows.Forms Designer support. Do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.grpPlotting = new System.Windows.Forms.GroupBox();
            this.chkApplySmoothing = new System.Windows.Forms.CheckBox();
            this.btnLiveTraceColorPicker = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.txtSwatchLiveTraceColor = new System.Windows.Forms.Label();
            this.lblLiveTraceColor = new System.Windows.Forms.Label();
            this.chkShowPlotGridLines = new System.Windows.Forms.CheckBox();
            this.lblGridLinesColor = new System.Windows.Forms.Label();
            this.btnPlotGridColorPicker = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.txtSwatchPlotGridColor = new System.Windows.Forms.Label();
            this.lblPlotBg = new System.Windows.Forms.Label();
            this.btnPlotBGColorPicker = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.txtSwatchPlotBG = new System.Windows.Forms.Label();
            this.spinTraceThickness = new System.Windows.Forms.NumericUpDown();
            this.lblThickness = new System.Windows.Forms.Label();
            this.grpTestPlans = new System.Windows.Forms.GroupBox();
            this.cmbStdTestPlanTemplate = new System.Windows.Forms.ComboBox();
            this.lblStdTestPlanTemplate = new System.Windows.Forms.Label();
            this.chkConfirmRowDeletes = new System.Windows.Forms.CheckBox();
            this.grpAutosave = new System.Windows.Forms.GroupBox();
            this.btnBrowseFolders = new Syncfusion.Windows.Forms.ButtonAdv();
            this.lblAutoSaveFolder = new Syncfusion.Windows.Forms.Tools.AutoLabel();
            this.txtAutoSaveFolder = new System.Windows.Forms.TextBox();
            this.chkAutosaveAfterTest = new System.Windows.Forms.CheckBox();
            this.grpGeneralSettings = new System.Windows.Forms.GroupBox();
            this.chkTestingAllowedInOldSessions = new System.Windows.Forms.CheckBox();
            this.chkDetectMergeCandidates = new System.Windows.Forms.CheckBox();
            this.lblFilenameBasis = new System.Windows.Forms.Label();
            this.cmbFilenameBasis = new System.Windows.Forms.ComboBox();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.cmbTemperature = new System.Windows.Forms.ComboBox();
            this.chkAskTesterName = new System.Windows.Forms.CheckBox();
            this.grpInstrument = new System.Windows.Forms.GroupBox();
            this.grpM5500 = new System.Windows.Forms.GroupBox();
            this.cmbInstrumentFilter = new System.Windows.Forms.ComboBox();
            this.lblInstrumentFilter = new System.Windows.Forms.Label();
            this.chkReverseSweep = new System.Windows.Forms.CheckBox();
            this.spinTestPoints = new System.Windows.Forms.NumericUpDown();
            this.lblNumberOfTestPoints = new System.Windows.Forms.Label();
            this.chkLogarithmicScaling = new System.Windows.Forms.CheckBox();
            this.chkUseTunedFrequency = new System.Windows.Forms.CheckBox();
            this.btnRestoreBrowser = new Obsaro.UI.Shared.HintPanelButton(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblTestPointRange = new System.Windows.Forms.Label();
            this.grpPlotting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinTraceThickness)).BeginInit();
            this.grpTestPlans.SuspendLayout();
            this.grpAutosave.SuspendLayout();
            this.grpGeneralSettings.SuspendLayout();
            this.grpInstrument.SuspendLayout();
            this.grpM5500.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinTestPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // grpPlotting
            // 
            this.grpPlotting.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpPlotting.Controls.Add(this.chkApplySmoothing);
            this.grpPlotting.Controls.Add(this.btnLiveTraceColorPicker);
            this.grpPlotting.Controls.Add(this.txtSwatchLiveTraceColor);
            this.grpPlotting.Controls.Add(this.lblLiveTraceColor);
            this.grpPlotting.Controls.Add(this.chkShowPlotGridLines);
            this.grpPlotting.Controls.Add(this.lblGridLinesColor);
            this.grpPlotting.Controls.Add(this.btnPlotGridColorPicker);
            this.grpPlotting.Controls.Add(this.txtSwatchPlotGridColor);
            this.grpPlotting.Controls.Add(this.lblPlotBg);
            this.grpPlotting.Controls.Add(this.btnPlotBGColorPicker);
            this.grpPlotting.Controls.Add(this.txtSwatchPlotBG);
            this.grpPlotting.Controls.Add(this.spinTraceThickness);
            this.grpPlotting.Controls.Add(this.lblThickness);
            this.grpPlotting.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPlotting.ForeColor = System.Drawing.Color.DarkBlue;
            this.grpPlotting.Location = new System.Drawing.Point(10, 366);
            this.grpPlotting.Name = "grpPlotting";
            this.grpPlotting.Size = new System.Drawing.Size(862, 131);
            this.grpPlotting.TabIndex = 70;
            this.grpPlotting.TabStop = false;
            this.grpPlotting.Text = "$Plotting";
            // 
            // chkApplySmoothing
            // 
            this.chkApplySmoothing.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkApplySmoothing.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkApplySmoothing.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkApplySmoothing.Location = new System.Drawing.Point(9, 93);
            this.chkApplySmoothing.Name = "chkApplySmoothing";
            this.chkApplySmoothing.Size = new System.Drawing.Size(360, 23);
            this.chkApplySmoothing.TabIndex = 84;
            this.chkApplySmoothing.Text = "$Apply interference cancellation (smoothing)";
            this.chkApplySmoothing.UseVisualStyleBackColor = true;
            // 
            // btnLiveTraceColorPicker
            // 
            this.btnLiveTraceColorPicker.BeforeTouchSize = new System.Drawing.Size(24, 24);
            this.btnLiveTraceColorPicker.ColorGroups = ((Syncfusion.Windows.Forms.ColorUIGroups)((Syncfusion.Windows.Forms.ColorUIGroups.CustomColors | Syncfusion.Windows.Forms.ColorUIGroups.StandardColors)));
            this.btnLiveTraceColorPicker.CustomTabName = "Standard";
            this.btnLiveTraceColorPicker.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLiveTraceColorPicker.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnLiveTraceColorPicker.Location = new System.Drawing.Point(819, 94);
            this.btnLiveTraceColorPicker.Name = "btnLiveTraceColorPicker";
            this.btnLiveTraceColorPicker.SelectedColorGroup = Syncfusion.Windows.Forms.ColorUISelectedGroup.CustomColors;
            this.btnLiveTraceColorPicker.Size = new System.Drawing.Size(24, 24);
            this.btnLiveTraceColorPicker.StandardTabName = "Full";
            this.btnLiveTraceColorPicker.SystemTabName = "";
            this.btnLiveTraceColorPicker.TabIndex = 83;
            this.btnLiveTraceColorPicker.Text = "▼";
            this.btnLiveTraceColorPicker.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtSwatchLiveTraceColor
            // 
            this.txtSwatchLiveTraceColor.BackColor = System.Drawing.SystemColors.Control;
            this.txtSwatchLiveTraceColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSwatchLiveTraceColor.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSwatchLiveTraceColor.ForeColor = System.Drawing.Color.Black;
            this.txtSwatchLiveTraceColor.Location = new System.Drawing.Point(781, 91);
            this.txtSwatchLiveTraceColor.Name = "txtSwatchLiveTraceColor";
            this.txtSwatchLiveTraceColor.Size = new System.Drawing.Size(32, 26);
            this.txtSwatchLiveTraceColor.TabIndex = 82;
            this.txtSwatchLiveTraceColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLiveTraceColor
            // 
            this.lblLiveTraceColor.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLiveTraceColor.Location = new System.Drawing.Point(415, 93);
            this.lblLiveTraceColor.Name = "lblLiveTraceColor";
            this.lblLiveTraceColor.Size = new System.Drawing.Size(360, 23);
            this.lblLiveTraceColor.TabIndex = 81;
            this.lblLiveTraceColor.Text = "$Live Trace Color";
            this.lblLiveTraceColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkShowPlotGridLines
            // 
            this.chkShowPlotGridLines.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShowPlotGridLines.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkShowPlotGridLines.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkShowPlotGridLines.Location = new System.Drawing.Point(9, 60);
            this.chkShowPlotGridLines.Name = "chkShowPlotGridLines";
            this.chkShowPlotGridLines.Size = new System.Drawing.Size(360, 23);
            this.chkShowPlotGridLines.TabIndex = 31;
            this.chkShowPlotGridLines.Text = "$Show grid scale lines on plots";
            // 
            // lblGridLinesColor
            // 
            this.lblGridLinesColor.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGridLinesColor.Location = new System.Drawing.Point(415, 60);
            this.lblGridLinesColor.Name = "lblGridLinesColor";
            this.lblGridLinesColor.Size = new System.Drawing.Size(360, 23);
            this.lblGridLinesColor.TabIndex = 80;
            this.lblGridLinesColor.Text = "$Grid Lines Color";
            this.lblGridLinesColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPlotGridColorPicker
            // 
            this.btnPlotGridColorPicker.BeforeTouchSize = new System.Drawing.Size(24, 24);
            this.btnPlotGridColorPicker.ColorGroups = ((Syncfusion.Windows.Forms.ColorUIGroups)((Syncfusion.Windows.Forms.ColorUIGroups.CustomColors | Syncfusion.Windows.Forms.ColorUIGroups.StandardColors)));
            this.btnPlotGridColorPicker.CustomTabName = "Standard";
            this.btnPlotGridColorPicker.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlotGridColorPicker.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPlotGridColorPicker.Location = new System.Drawing.Point(819, 61);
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
            this.txtSwatchPlotGridColor.Location = new System.Drawing.Point(781, 58);
            this.txtSwatchPlotGridColor.Name = "txtSwatchPlotGridColor";
            this.txtSwatchPlotGridColor.Size = new System.Drawing.Size(32, 26);
            this.txtSwatchPlotGridColor.TabIndex = 78;
            this.txtSwatchPlotGridColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPlotBg
            // 
            this.lblPlotBg.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlotBg.Location = new System.Drawing.Point(415, 27);
            this.lblPlotBg.Name = "lblPlotBg";
            this.lblPlotBg.Size = new System.Drawing.Size(360, 23);
            this.lblPlotBg.TabIndex = 75;
            this.lblPlotBg.Text = "$Plot background color";
            this.lblPlotBg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPlotBGColorPicker
            // 
            this.btnPlotBGColorPicker.BeforeTouchSize = new System.Drawing.Size(24, 24);
            this.btnPlotBGColorPicker.ColorGroups = ((Syncfusion.Windows.Forms.ColorUIGroups)((Syncfusion.Windows.Forms.ColorUIGroups.CustomColors | Syncfusion.Windows.Forms.ColorUIGroups.StandardColors)));
            this.btnPlotBGColorPicker.CustomTabName = "Standard";
            this.btnPlotBGColorPicker.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlotBGColorPicker.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPlotBGColorPicker.Location = new System.Drawing.Point(819, 27);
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
            this.txtSwatchPlotBG.Location = new System.Drawing.Point(781, 25);
            this.txtSwatchPlotBG.Name = "txtSwatchPlotBG";
            this.txtSwatchPlotBG.Size = new System.Drawing.Size(32, 26);
            this.txtSwatchPlotBG.TabIndex = 0;
            this.txtSwatchPlotBG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spinTraceThickness
            // 
            this.spinTraceThickness.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spinTraceThickness.Location = new System.Drawing.Point(134, 27);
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
            this.spinTraceThickness.Size = new System.Drawing.Size(72, 23);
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
            this.lblThickness.AutoSize = true;
            this.lblThickness.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThickness.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblThickness.Location = new System.Drawing.Point(9, 30);
            this.lblThickness.Name = "lblThickness";
            this.lblThickness.Size = new System.Drawing.Size(116, 16);
            this.lblThickness.TabIndex = 70;
            this.lblThickness.Text = "$Plot line thickness";
            this.lblThickness.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpTestPlans
            // 
            this.grpTestPlans.Controls.Add(this.cmbStdTestPlanTemplate);
            this.grpTestPlans.Controls.Add(this.lblStdTestPlanTemplate);
            this.grpTestPlans.Controls.Add(this.chkConfirmRowDeletes);
            this.grpTestPlans.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpTestPlans.ForeColor = System.Drawing.Color.DarkBlue;
            this.grpTestPlans.Location = new System.Drawing.Point(10, 16);
            this.grpTestPlans.Name = "grpTestPlans";
            this.grpTestPlans.Size = new System.Drawing.Size(420, 115);
            this.grpTestPlans.TabIndex = 71;
            this.grpTestPlans.TabStop = false;
            this.grpTestPlans.Text = "$Test Plans";
            // 
            // cmbStdTestPlanTemplate
            // 
            this.cmbStdTestPlanTemplate.DropDownHeight = 350;
            this.cmbStdTestPlanTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStdTestPlanTemplate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStdTestPlanTemplate.ForeColor = System.Drawing.Color.DarkBlue;
            this.cmbStdTestPlanTemplate.FormattingEnabled = true;
            this.cmbStdTestPlanTemplate.IntegralHeight = false;
            this.cmbStdTestPlanTemplate.Location = new System.Drawing.Point(260, 29);
            this.cmbStdTestPlanTemplate.Name = "cmbStdTestPlanTemplate";
            this.cmbStdTestPlanTemplate.Size = new System.Drawing.Size(149, 22);
            this.cmbStdTestPlanTemplate.TabIndex = 54;
            // 
            // lblStdTestPlanTemplate
            // 
            this.lblStdTestPlanTemplate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStdTestPlanTemplate.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblStdTestPlanTemplate.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblStdTestPlanTemplate.Location = new System.Drawing.Point(13, 22);
            this.lblStdTestPlanTemplate.Name = "lblStdTestPlanTemplate";
            this.lblStdTestPlanTemplate.Size = new System.Drawing.Size(269, 35);
            this.lblStdTestPlanTemplate.TabIndex = 53;
            this.lblStdTestPlanTemplate.Text = "$Standard Test Plan Template (for new apparatus files)";
            this.lblStdTestPlanTemplate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // chkConfirmRowDeletes
            // 
            this.chkConfirmRowDeletes.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConfirmRowDeletes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkConfirmRowDeletes.Location = new System.Drawing.Point(16, 76);
            this.chkConfirmRowDeletes.Name = "chkConfirmRowDeletes";
            this.chkConfirmRowDeletes.Size = new System.Drawing.Size(393, 25);
            this.chkConfirmRowDeletes.TabIndex = 3;
            this.chkConfirmRowDeletes.Text = "$Confirm row deletes";
            // 
            // grpAutosave
            // 
            this.grpAutosave.Controls.Add(this.btnBrowseFolders);
            this.grpAutosave.Controls.Add(this.lblAutoSaveFolder);
            this.grpAutosave.Controls.Add(this.txtAutoSaveFolder);
            this.grpAutosave.Controls.Add(this.chkAutosaveAfterTest);
            this.grpAutosave.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAutosave.ForeColor = System.Drawing.Color.DarkBlue;
            this.grpAutosave.Location = new System.Drawing.Point(452, 16);
            this.grpAutosave.Name = "grpAutosave";
            this.grpAutosave.Size = new System.Drawing.Size(420, 115);
            this.grpAutosave.TabIndex = 72;
            this.grpAutosave.TabStop = false;
            this.grpAutosave.Text = "$Autosave to recovery file";
            // 
            // btnBrowseFolders
            // 
            this.btnBrowseFolders.BeforeTouchSize = new System.Drawing.Size(30, 28);
            this.btnBrowseFolders.Font = new System.Drawing.Font("Tahoma", 9.267326F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseFolders.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowseFolders.Location = new System.Drawing.Point(383, 76);
            this.btnBrowseFolders.Name = "btnBrowseFolders";
            this.btnBrowseFolders.Size = new System.Drawing.Size(30, 28);
            this.btnBrowseFolders.TabIndex = 5;
            this.btnBrowseFolders.Text = "...";
            this.btnBrowseFolders.UseVisualStyle = false;
            // 
            // lblAutoSaveFolder
            // 
            this.lblAutoSaveFolder.AutoSize = false;
            this.lblAutoSaveFolder.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoSaveFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAutoSaveFolder.Location = new System.Drawing.Point(8, 57);
            this.lblAutoSaveFolder.Name = "lblAutoSaveFolder";
            this.lblAutoSaveFolder.Size = new System.Drawing.Size(406, 20);
            this.lblAutoSaveFolder.TabIndex = 3;
            this.lblAutoSaveFolder.Text = "$AutoSave folder";
            this.lblAutoSaveFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAutoSaveFolder
            // 
            this.txtAutoSaveFolder.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAutoSaveFolder.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAutoSaveFolder.Location = new System.Drawing.Point(27, 80);
            this.txtAutoSaveFolder.Name = "txtAutoSaveFolder";
            this.txtAutoSaveFolder.Size = new System.Drawing.Size(350, 22);
            this.txtAutoSaveFolder.TabIndex = 4;
            // 
            // chkAutosaveAfterTest
            // 
            this.chkAutosaveAfterTest.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAutosaveAfterTest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkAutosaveAfterTest.Location = new System.Drawing.Point(15, 27);
            this.chkAutosaveAfterTest.Name = "chkAutosaveAfterTest";
            this.chkAutosaveAfterTest.Size = new System.Drawing.Size(394, 23);
            this.chkAutosaveAfterTest.TabIndex = 2;
            this.chkAutosaveAfterTest.Text = " $Autosave after every test run";
            // 
            // grpGeneralSettings
            // 
            this.grpGeneralSettings.Controls.Add(this.chkTestingAllowedInOldSessions);
            this.grpGeneralSettings.Controls.Add(this.chkDetectMergeCandidates);
            this.grpGeneralSettings.Controls.Add(this.lblFilenameBasis);
            this.grpGeneralSettings.Controls.Add(this.cmbFilenameBasis);
            this.grpGeneralSettings.Controls.Add(this.lblTemperature);
            this.grpGeneralSettings.Controls.Add(this.cmbTemperature);
            this.grpGeneralSettings.Controls.Add(this.chkAskTesterName);
            this.grpGeneralSettings.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpGeneralSettings.ForeColor = System.Drawing.Color.DarkBlue;
            this.grpGeneralSettings.Location = new System.Drawing.Point(10, 143);
            this.grpGeneralSettings.Name = "grpGeneralSettings";
            this.grpGeneralSettings.Size = new System.Drawing.Size(420, 212);
            this.grpGeneralSettings.TabIndex = 73;
            this.grpGeneralSettings.TabStop = false;
            this.grpGeneralSettings.Text = "$General Settings";
            // 
            // chkTestingAllowedInOldSessions
            // 
            this.chkTestingAllowedInOldSessions.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTestingAllowedInOldSessions.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkTestingAllowedInOldSessions.Location = new System.Drawing.Point(6, 176);
            this.chkTestingAllowedInOldSessions.Name = "chkTestingAllowedInOldSessions";
            this.chkTestingAllowedInOldSessions.Size = new System.Drawing.Size(404, 23);
            this.chkTestingAllowedInOldSessions.TabIndex = 70;
            this.chkTestingAllowedInOldSessions.Text = "$Testing Allowed in Old Test Sessions";
            // 
            // chkDetectMergeCandidates
            // 
            this.chkDetectMergeCandidates.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDetectMergeCandidates.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkDetectMergeCandidates.Location = new System.Drawing.Point(6, 143);
            this.chkDetectMergeCandidates.Name = "chkDetectMergeCandidates";
            this.chkDetectMergeCandidates.Size = new System.Drawing.Size(404, 23);
            this.chkDetectMergeCandidates.TabIndex = 69;
            this.chkDetectMergeCandidates.Text = "$Automatically detect merge candidates in file browser";
            // 
            // lblFilenameBasis
            // 
            this.lblFilenameBasis.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFilenameBasis.AutoSize = true;
            this.lblFilenameBasis.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilenameBasis.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblFilenameBasis.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFilenameBasis.Location = new System.Drawing.Point(6, 51);
            this.lblFilenameBasis.Name = "lblFilenameBasis";
            this.lblFilenameBasis.Size = new System.Drawing.Size(100, 16);
            this.lblFilenameBasis.TabIndex = 68;
            this.lblFilenameBasis.Text = "$Filename Basis";
            this.lblFilenameBasis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbFilenameBasis
            // 
            this.cmbFilenameBasis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilenameBasis.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFilenameBasis.ForeColor = System.Drawing.Color.DarkBlue;
            this.cmbFilenameBasis.FormattingEnabled = true;
            this.cmbFilenameBasis.Location = new System.Drawing.Point(26, 72);
            this.cmbFilenameBasis.Name = "cmbFilenameBasis";
            this.cmbFilenameBasis.Size = new System.Drawing.Size(383, 24);
            this.cmbFilenameBasis.TabIndex = 67;
            // 
            // lblTemperature
            // 
            this.lblTemperature.AutoSize = true;
            this.lblTemperature.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemperature.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblTemperature.Location = new System.Drawing.Point(6, 24);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new System.Drawing.Size(122, 16);
            this.lblTemperature.TabIndex = 23;
            this.lblTemperature.Text = "$Temperature Units";
            this.lblTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbTemperature
            // 
            this.cmbTemperature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemperature.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTemperature.Location = new System.Drawing.Point(135, 21);
            this.cmbTemperature.Name = "cmbTemperature";
            this.cmbTemperature.Size = new System.Drawing.Size(114, 24);
            this.cmbTemperature.TabIndex = 22;
            // 
            // chkAskTesterName
            // 
            this.chkAskTesterName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAskTesterName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkAskTesterName.Location = new System.Drawing.Point(6, 110);
            this.chkAskTesterName.Name = "chkAskTesterName";
            this.chkAskTesterName.Size = new System.Drawing.Size(404, 23);
            this.chkAskTesterName.TabIndex = 3;
            this.chkAskTesterName.Text = "$Ask tester name when creating new file or test session";
            // 
            // grpInstrument
            // 
            this.grpInstrument.Controls.Add(this.lblTestPointRange);
            this.grpInstrument.Controls.Add(this.grpM5500);
            this.grpInstrument.Controls.Add(this.spinTestPoints);
            this.grpInstrument.Controls.Add(this.lblNumberOfTestPoints);
            this.grpInstrument.Controls.Add(this.chkLogarithmicScaling);
            this.grpInstrument.Controls.Add(this.chkUseTunedFrequency);
            this.grpInstrument.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpInstrument.ForeColor = System.Drawing.Color.DarkBlue;
            this.grpInstrument.Location = new System.Drawing.Point(452, 143);
            this.grpInstrument.Name = "grpInstrument";
            this.grpInstrument.Size = new System.Drawing.Size(420, 212);
            this.grpInstrument.TabIndex = 74;
            this.grpInstrument.TabStop = false;
            this.grpInstrument.Text = "$Instrument";
            // 
            // grpM5500
            // 
            this.grpM5500.Controls.Add(this.cmbInstrumentFilter);
            this.grpM5500.Controls.Add(this.lblInstrumentFilter);
            this.grpM5500.Controls.Add(this.chkReverseSweep);
            this.grpM5500.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpM5500.ForeColor = System.Drawing.Color.DarkBlue;
            this.grpM5500.Location = new System.Drawing.Point(2, 122);
            this.grpM5500.Name = "grpM5500";
            this.grpM5500.Size = new System.Drawing.Size(416, 85);
            this.grpM5500.TabIndex = 74;
            this.grpM5500.TabStop = false;
            this.grpM5500.Text = "$M5500 Only";
            // 
            // cmbInstrumentFilter
            // 
            this.cmbInstrumentFilter.DisplayMember = "$Noise reduction";
            this.cmbInstrumentFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstrumentFilter.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInstrumentFilter.ForeColor = System.Drawing.Color.DarkBlue;
            this.cmbInstrumentFilter.FormattingEnabled = true;
            this.cmbInstrumentFilter.Location = new System.Drawing.Point(121, 21);
            this.cmbInstrumentFilter.Name = "cmbInstrumentFilter";
            this.cmbInstrumentFilter.Size = new System.Drawing.Size(286, 24);
            this.cmbInstrumentFilter.TabIndex = 67;
            // 
            // lblInstrumentFilter
            // 
            this.lblInstrumentFilter.AutoSize = true;
            this.lblInstrumentFilter.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstrumentFilter.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblInstrumentFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblInstrumentFilter.Location = new System.Drawing.Point(3, 25);
            this.lblInstrumentFilter.Name = "lblInstrumentFilter";
            this.lblInstrumentFilter.Size = new System.Drawing.Size(107, 16);
            this.lblInstrumentFilter.TabIndex = 68;
            this.lblInstrumentFilter.Text = "$Instrument filter";
            this.lblInstrumentFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkReverseSweep
            // 
            this.chkReverseSweep.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkReverseSweep.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkReverseSweep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkReverseSweep.Location = new System.Drawing.Point(6, 51);
            this.chkReverseSweep.Name = "chkReverseSweep";
            this.chkReverseSweep.Size = new System.Drawing.Size(404, 28);
            this.chkReverseSweep.TabIndex = 69;
            this.chkReverseSweep.Text = "$Reverse Sweep";
            // 
            // spinTestPoints
            // 
            this.spinTestPoints.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spinTestPoints.Location = new System.Drawing.Point(154, 56);
            this.spinTestPoints.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.spinTestPoints.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinTestPoints.Name = "spinTestPoints";
            this.spinTestPoints.Size = new System.Drawing.Size(72, 23);
            this.spinTestPoints.TabIndex = 72;
            this.spinTestPoints.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.spinTestPoints.ThousandsSeparator = true;
            this.spinTestPoints.Value = new decimal(new int[] {
            1045,
            0,
            0,
            0});
            // 
            // lblNumberOfTestPoints
            // 
            this.lblNumberOfTestPoints.AutoSize = true;
            this.lblNumberOfTestPoints.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumberOfTestPoints.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblNumberOfTestPoints.Location = new System.Drawing.Point(8, 59);
            this.lblNumberOfTestPoints.Name = "lblNumberOfTestPoints";
            this.lblNumberOfTestPoints.Size = new System.Drawing.Size(138, 16);
            this.lblNumberOfTestPoints.TabIndex = 73;
            this.lblNumberOfTestPoints.Text = "$Number of test points";
            this.lblNumberOfTestPoints.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkLogarithmicScaling
            // 
            this.chkLogarithmicScaling.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLogarithmicScaling.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkLogarithmicScaling.Location = new System.Drawing.Point(8, 22);
            this.chkLogarithmicScaling.Name = "chkLogarithmicScaling";
            this.chkLogarithmicScaling.Size = new System.Drawing.Size(404, 28);
            this.chkLogarithmicScaling.TabIndex = 71;
            this.chkLogarithmicScaling.Text = "$Logarithmic Scaling";
            // 
            // chkUseTunedFrequency
            // 
            this.chkUseTunedFrequency.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUseTunedFrequency.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkUseTunedFrequency.Location = new System.Drawing.Point(6, 88);
            this.chkUseTunedFrequency.Name = "chkUseTunedFrequency";
            this.chkUseTunedFrequency.Size = new System.Drawing.Size(404, 28);
            this.chkUseTunedFrequency.TabIndex = 70;
            this.chkUseTunedFrequency.Text = "$Use tuned frequency - M5400 only";
            // 
            // btnRestoreBrowser
            // 
            this.btnRestoreBrowser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnRestoreBrowser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRestoreBrowser.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRestoreBrowser.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnRestoreBrowser.Location = new System.Drawing.Point(283, 512);
            this.btnRestoreBrowser.Name = "btnRestoreBrowser";
            this.btnRestoreBrowser.Size = new System.Drawing.Size(335, 31);
            this.btnRestoreBrowser.TabIndex = 75;
            this.btnRestoreBrowser.Text = "$Restore File Browser Column Defaults";
            this.btnRestoreBrowser.UseVisualStyleBackColor = false;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // lblTestPointRange
            // 
            this.lblTestPointRange.AutoSize = true;
            this.lblTestPointRange.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblTestPointRange.Location = new System.Drawing.Point(243, 61);
            this.lblTestPointRange.Name = "lblTestPointRange";
            this.lblTestPointRange.Size = new System.Drawing.Size(95, 16);
            this.lblTestPointRange.TabIndex = 75;
            this.lblTestPointRange.Text = "$range, default";
            this.lblTestPointRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SFRA_ConfigurationPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.btnRestoreBrowser);
            this.Controls.Add(this.grpInstrument);
            this.Controls.Add(this.grpGeneralSettings);
            this.Controls.Add(this.grpAutosave);
            this.Controls.Add(this.grpTestPlans);
            this.Controls.Add(this.grpPlotting);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SFRA_ConfigurationPanel";
            this.Size = new System.Drawing.Size(900, 667);
            this.grpPlotting.ResumeLayout(false);
            this.grpPlotting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinTraceThickness)).EndInit();
            this.grpTestPlans.ResumeLayout(false);
            this.grpAutosave.ResumeLayout(false);
            this.grpAutosave.PerformLayout();
            this.grpGeneralSettings.ResumeLayout(false);
            this.grpGeneralSettings.PerformLayout();
            this.grpInstrument.ResumeLayout(false);
            this.grpInstrument.PerformLayout();
            this.grpM5500.ResumeLayout(false);
            this.grpM5500.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinTestPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		#endregion

	}
}
