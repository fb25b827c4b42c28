/*
 * Shows a modal form for editing test conditions (weather, air and apparatus temperature, humidity
 * and, optionally, oil level) in a bound grid. Each constructor copies its input into a private
 * TestConditions, runs CommonInitialization (designer layout, grid setup, row labels, bindings,
 * first focus) and then hides the rows its caller does not need. Grid bindings write edits into
 * that private object, and the read-only properties expose the values once the dialog closes. A
 * KeyDown handler makes Tab and Return cycle through the visible data rows, and OnLayout keeps the
 * grid and buttons centred horizontally.
 */
using System;
using System.Windows.Forms;
using System.Collections.Specialized;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using BelreLio;
using Obsaro.UI.Grid;
using Obsaro.SFRA6DataModel;
using Obsaro.Preferences;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.Infrastructure;

namespace Obsaro.ObsaroTestAssistant.Test
{
	/// <summary>
	/// Summary description for TemperatureDialog.
	/// </summary>
	public class TemperatureDialog : Form, ICellChangeListener
	{
		// row literals
		protected const int RBANNER = 1;
		/// <summary>
		/// Rows from weather to humidity must stay contiguous, because the key navigation and the
		/// initial focus loop count through them.
		/// </summary>
		protected const int RWEATHER = 2;
		protected const int RAIRTEMP = 3;
		protected const int RAPPARATUSTEMP = 4;
		protected const int RHUMIDITY = 5;
        /// <summary>
        /// Oil level sits below humidity, outside the weather-to-humidity range, so
        /// MoveToFirstVisibleRow never picks it.
        /// </summary>
        protected const int ROILLEVEL = 6;

		// column literals
		protected const int CBANR = 1;
		/// <summary>
		/// Row labels use column 1, the same index as the banner, whose cell is stretched across
		/// columns 1 and 2 by a covered range in InitializeComponent.
		/// </summary>
		protected const int CRHD1 = 1;
		protected const int CRHD2 = 4;
		/// <summary>
		/// Every binding and every MoveTo call targets this data column.
		/// </summary>
		protected const int CWDATA1 = 2;

		private System.Collections.Specialized.StringCollection Units = new System.Collections.Specialized.StringCollection();

		/// <summary>
		/// Grid bindings use this object as their data source.
		/// </summary>
		protected TestConditions m_oTestConditions = new TestConditions();

        private bool m_bAskForOilLevel;

		/// <summary>
		/// These getters read the dialog's copy, and temperatures come back in Celsius, the storage
		/// unit given to SetTemperatureBinding.
		/// </summary>
		public double AirTemperature
		{
			get { return m_oTestConditions.AirTemperature; }
		}

		public double Humidity
		{
			get { return m_oTestConditions.Humidity; }
		}

		public double ApparatusTemperature
		{
			get { return m_oTestConditions.InternalTemperature; }
		}

		public EWeather Weather
		{
			get { return m_oTestConditions.Weather; }
		}

		/// <summary>
		/// Unless oil level was asked for, this returns the default of a new TestConditions.
		/// </summary>
		public EOilLevel OilLevel
		{
			get { return m_oTestConditions.OilLevel; }
		}

		public TemperatureDialog(TestConditions oTestConditions, bool bAskForOilLevel = false)
		{
            m_bAskForOilLevel = bAskForOilLevel;

			// Values are copied into a dialog-owned TestConditions, so grid edits never touch the
			// caller's object; the caller reads the results back through the properties after the
			// dialog closes.
			m_oTestConditions.AirTemperature = oTestConditions.AirTemperature;
			m_oTestConditions.Humidity = oTestConditions.Humidity;
			m_oTestConditions.InternalTemperature = oTestConditions.InternalTemperature;
			m_oTestConditions.Weather = oTestConditions.Weather;
			m_oTestConditions.InternalTemperature = oTestConditions.InternalTemperature;
			// When oil level is not asked for, OilLevel keeps the default of a new TestConditions.
			if(bAskForOilLevel)
			{
                m_oTestConditions.OilLevel = oTestConditions.OilLevel;
			}

			CommonInitialization();

            // This must follow CommonInitialization, because grid1 is created in
            // InitializeComponent.
            grid1.HideRows[ROILLEVEL] = !bAskForOilLevel;
		}

		/// <summary>
		/// Oil level and weather are always hidden here. When the sensor is inserted, air
		/// temperature and humidity are hidden as well, so only apparatus temperature stays
		/// editable.
		/// </summary>
		public TemperatureDialog(DFRTestConditions oDFRTestConditions, bool bTempHumiditySensorInserted, bool bInitialReadings = false)
		{
			// Weather is not copied here, and its row is hidden below.
			m_oTestConditions.AirTemperature = oDFRTestConditions.AirTemperature;
			m_oTestConditions.Humidity = oDFRTestConditions.Humidity;
			m_oTestConditions.InternalTemperature = oDFRTestConditions.InternalTemperature;

			CommonInitialization();

			string sTitleString = SR.TestAdmin_FinalTestConditions;
			if(bInitialReadings) sTitleString = SR.TestAdmin_InitialTestConditions;

			grid1[RBANNER, CBANR].Text = sTitleString;
			// These rows are hidden after PopulateGrid has already placed the current cell.
			grid1.HideRows[RWEATHER] = true;
			if(bTempHumiditySensorInserted)
			{
				grid1.HideRows[RAIRTEMP] = true;
				grid1.HideRows[RHUMIDITY] = true;
			}
			grid1.HideRows[ROILLEVEL] = true;
			// PopulateGrid put focus on the weather row, which is now hidden. With the sensor
			// inserted, rows 2 and 3 are hidden, so the cell moves to row 4.
			MoveToFirstVisibleRow();
		}

		/// <summary>
		/// InitializeComponent must run first because it creates grid1 and the buttons. Labels are
		/// set before bindings, and the key handler is attached last.
		/// </summary>
		private void CommonInitialization()
		{
			this.InitializeComponent();

			InitializeGrid();
			InitializeGridLiterals();
			PopulateGrid(grid1);

			doneButton.Text = SR.NotesDialog_OKButton;
			cancelButton.Text = SR.NotesDialog_CancelButton;
			this.Text = SR.TestAdmin_Banner2;

			grid1.KeyDown += new KeyEventHandler(grid1_KeyDown);
		}

		private void InitializeGrid()
		{
			grid1.BeginUpdate();
			// Row 0 and column 0 are the grid's header row and header column; hiding them leaves
			// only the banner, labels and data.
			grid1.HideRows[0] = true;
			grid1.HideCols[0] = true;
			grid1.ForceGridToExactSize = true;
			grid1.ExpandTableBanners();
			grid1.DropDownRowCount = 20;
			grid1.EndUpdate(false);
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout (levent);

			// This centres the grid and buttons. For example, a 360-pixel form with a 346-pixel
			// grid gives a grid Left of 7. Two 76-pixel buttons with a 10-pixel gap span 162
			// pixels, so Done starts at 99 and Cancel at 185.
			grid1.Left = (Width - grid1.Width)/2;

			// The total width covers Done alone, or Done, the 10-pixel gap and Cancel when Cancel
			// is shown.
			int nTotalLength = this.doneButton.Width;
			if(cancelButton.Visible)
			{
				nTotalLength += 10 + this.cancelButton.Width;
			}

			this.doneButton.Left = (this.Width - nTotalLength)/2;

			if(cancelButton.Visible)
			{
				cancelButton.Left = this.doneButton.Right + 10;
			}
		}

		private void InitializeGridLiterals()
		{
			// The unit comes from session preferences and matches the display unit passed to the
			// temperature bindings.
			EDisplayUnitsTemperature eUnits = Dta.SessionPreferences.UnitsTemperature;
			// Any unit other than Celsius or Fahrenheit is labelled K.
			string sTempUnits = "°" + (eUnits == EDisplayUnitsTemperature.Celsius ? "C" : eUnits == EDisplayUnitsTemperature.Fahrenheit ? "F" : "K");

            grid1[RBANNER, CBANR].Text = SR.TestAdmin_Banner2;
            grid1[RWEATHER, CRHD1].Text = SR.TestAdmin_Weather;
			grid1[RAIRTEMP, CRHD1].Text = SR.TestAdmin_AirTemp + " (" + sTempUnits + ")";

			grid1[RAPPARATUSTEMP, CRHD1].Text = SR.TestAdmin_ApparatusTemp + " (" + sTempUnits + ")";
			grid1[RHUMIDITY, CRHD1].Text = SR.TestAdmin_Humidity;
			grid1[ROILLEVEL, CRHD1].Text = SR.App_Nameplate_OilLevel;
 		}

		private void grid1_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyData includes modifiers, so Shift+Tab or Ctrl+Return fail this test and keep the
			// grid's normal handling.
			if(e.KeyData == Keys.Tab || e.KeyData == Keys.Return)
			{
				// Tab and Return walk down to the humidity row, then wrap to the first visible row.
				// Rows from humidity down jump straight back to the first visible row.
				if(grid1.CurrentCell.RowIndex < RHUMIDITY && !grid1.HideRows[RHUMIDITY])
				{
					// When humidity is hidden, this branch is skipped. In the DFR dialog with the
					// sensor inserted, Return on row 4 calls MoveToFirstVisibleRow, which returns
					// to row 4.
					grid1.CurrentCell.MoveDown();
				}
				else
				{
					MoveToFirstVisibleRow();
				}
				// Marking the key handled stops the grid's own Tab and Return handling.
				e.Handled = true;
			}
		}

		/// <summary>
		/// Scans rows 2 to 5 in order and moves to the first visible one in the data column. If all
		/// four are hidden, the current cell stays where it is.
		/// </summary>
		private void MoveToFirstVisibleRow()
		{
			for(int nRow = RWEATHER; nRow <= RHUMIDITY; nRow++)
			{
				if(!grid1.HideRows[nRow])
				{
					grid1.CurrentCell.MoveTo(nRow, CWDATA1);
					break;
				}
			}
		}

		private void PopulateGrid(BoundGrid oGrid)
		{
			// Only the weather cell gets this base style; the other data cells keep the grid's
			// defaults.
			oGrid.SetBaseStyle(RWEATHER, CWDATA1, EGridBaseStyle.Watermarked | EGridBaseStyle.NegativeNumbers);
			// Each binding names a property of m_oTestConditions, and the two enum rows use the
			// localizer to show their values as text.
			oGrid.SetEnumBinding(RWEATHER, CWDATA1, this, null, m_oTestConditions, "Weather", Dta7DataModelLib.Localizer, typeof(EWeather));
            // Temperatures are stored in Celsius and shown in the session's preferred units.
            oGrid.SetTemperatureBinding(RAIRTEMP, CWDATA1, this, null, m_oTestConditions, "AirTemperature", EDisplayUnitsTemperature.Celsius, Dta.SessionPreferences.UnitsTemperature, DtaLeafPanelBase.GetTemperatureFormat());
            oGrid.SetTemperatureBinding(RAPPARATUSTEMP, CWDATA1, this, null, m_oTestConditions, "InternalTemperature", EDisplayUnitsTemperature.Celsius, Dta.SessionPreferences.UnitsTemperature, DtaLeafPanelBase.GetTemperatureFormat());
            // Humidity has no unit conversion and is shown with one decimal, so 45 appears as
            // 45.0.
            oGrid.SetDecimalBinding(RHUMIDITY, CWDATA1, this, null, m_oTestConditions, "Humidity", "0.0");
            oGrid.SetEnumBinding(ROILLEVEL, CWDATA1, this, null, m_oTestConditions, "OilLevel", Dta7DataModelLib.Localizer, typeof(EOilLevel));

			// Humidity is limited to 0 through 100.
			oGrid.SetMinMaxValidation(RHUMIDITY, CWDATA1, SR.TestAdmin_Humidity, "", 0.0, 100.0);

            // The current cell goes to the first visible data row from weather to humidity.
            MoveToFirstVisibleRow();
		}

		/// <summary>
		/// This is required by ICellChangeListener. Bound values land in m_oTestConditions, so no
		/// per-cell work is done here.
		/// </summary>
		public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
		{
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
		    // Managed components are released only on an explicit Dispose, not during
		    // finalization.
		    if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle9 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle10 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle12 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemperatureDialog));
			this.doneButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.grid1 = new BoundGrid();
			((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
			this.SuspendLayout();
			// 
			// doneButton
			// 
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.doneButton.Location = new System.Drawing.Point(91, 179);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(76, 28);
			this.doneButton.TabIndex = 1;
			this.doneButton.Text = "$Done";
			this.doneButton.UseVisualStyleBackColor = true;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(189, 179);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(76, 28);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "$Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// grid1
			// 
			this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell;
			this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.PositionOnCell;
			this.grid1.ColCount = 2;
			this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 189),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 119)});
			this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 2)});
			this.grid1.DefaultColWidth = 100;
			this.grid1.DefaultRowHeight = 23;
			this.grid1.ForceGridToExactSize = false;
			this.grid1.ForceVerticalFitToParent = false;
			this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.grid1.HighlightFrozenLine = false;
			this.grid1.HMargin = 10;
			this.grid1.HorizontalThumbTrack = true;
			this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.grid1.HScrollPixel = true;
			this.grid1.Location = new System.Drawing.Point(0, 1);
			this.grid1.MaxRows = -1;
			this.grid1.Name = "grid1";
			this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
			gridRangeStyle1.StyleInfo.BaseStyle = "TableBanner";
			gridRangeStyle1.StyleInfo.Text = "$Test Conditions";
			gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
			gridRangeStyle2.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			gridRangeStyle2.StyleInfo.Text = "$Weather";
			gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
			gridRangeStyle3.StyleInfo.CellType = "ComboBox";
			gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
			gridRangeStyle5.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle5.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			gridRangeStyle5.StyleInfo.Text = "$Air Temperature";
			gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
			gridRangeStyle7.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle7.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			gridRangeStyle7.StyleInfo.Text = "$Apparatus Temperature";
			gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
			gridRangeStyle9.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle9.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			gridRangeStyle9.StyleInfo.Text = "$Humidity";
			gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
			gridRangeStyle10.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle10.StyleInfo.Text = "$Oil Level";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
			gridRangeStyle12.StyleInfo.CellType = "ComboBox";
			this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle5,
            gridRangeStyle7,
            gridRangeStyle9,
            gridRangeStyle10,
            gridRangeStyle12});
			this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.RetainSameWidth|Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SmartSizingOnDoubleClick;
			this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.grid1.RowCount = 6;
			this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
			this.grid1.Size = new System.Drawing.Size(346, 161);
			this.grid1.SizingParent = this;
			this.grid1.SmartSizeBox = false;
			this.grid1.TabIndex = 0;
			this.grid1.ThemesEnabled = true;
			this.grid1.UseNewLayoutApproach = false;
			this.grid1.UseRightToLeftCompatibleTextBox = true;
			this.grid1.VerticalThumbTrack = true;
			this.grid1.VMargin = 10;
			this.grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.grid1.VScrollPixel = true;
			this.grid1.WatermarkString = null;
			this.grid1.WrapByColumns = false;
			// 
			// TemperatureDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.ClientSize = new System.Drawing.Size(344, 224);
			this.ControlBox = false;
			this.Controls.Add(this.grid1);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.doneButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TemperatureDialog";
			this.Text = "$Test Conditions";
			((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button doneButton;
		/// <summary>
		/// grid1 is assigned in InitializeComponent, so no grid call may come before
		/// CommonInitialization.
		/// </summary>
		private BoundGrid grid1;
	}
}
