/*
 * Shows one nameplate record in an editable grid beside a file path and records whether the user
 * wants to import or skip it. The constructor builds the designer layout, stores the caller's
 * nameplate, fills the value cells from it, and then overwrites the designer's label texts with
 * localized strings. Each of the four buttons sets Confirmation and hides the form. The two import
 * buttons first copy the grid back into that same nameplate object, so the caller sees the edits
 * through its own reference. InitializeGrid, UpdateNameplate and the designer's cell layout all
 * rely on the same row and column addresses. ControlBox is off, so the title bar offers no close
 * button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.ConversionUI
{
	/// <summary>
	/// Asks whether to import a file, showing its nameplate data for review.
	/// </summary>
	public class ImportConfirmationForm : System.Windows.Forms.Form
	{
        #region members
        /// <summary>
        /// The caller's object, not a copy. It is read to fill the grid and, on either import
        /// choice, overwritten field by field from the grid.
        /// </summary>
        private Obsaro.SFRA6DataModel.model.OldSFRAModel.Data.Nameplate m_oNameplate;
        private System.Windows.Forms.TextBox txtTemplateFilepath;
        private System.Windows.Forms.Label lblFile;
        /// <summary>
        /// Has 18 visible rows and 4 visible columns. Columns 1 and 3 hold labels and columns 2 and
        /// 4 hold values, except in the section header rows and in the Notes row.
        /// </summary>
        private Syncfusion.Windows.Forms.Grid.GridControl grid1;
        private System.Windows.Forms.Button BtnOKAll;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnSkipAll;
        private System.Windows.Forms.Button btnSkip;
        private System.ComponentModel.Container components;
        #endregion

        #region construction
        /// <summary>
        /// Tells the caller whether to import or skip this file, and whether to apply the same
        /// choice to the remaining files.
        /// </summary>
        public enum EConfirmation
        {
            SkipFile,
            SkipAll,
            ImportFile,
            ImportAll
        }
        /// <summary>
        /// This stays ImportFile unless a button handler sets another value, and nothing here
        /// resets it.
        /// </summary>
        public EConfirmation Confirmation = EConfirmation.ImportFile;

        /// <summary>
        /// oNameplate must not be null: InitializeGrid reads it at its first cell write, so a null
        /// throws NullReferenceException there, before the form is shown.
        /// </summary>
        public ImportConfirmationForm(string sFilename, 
            Obsaro.SFRA6DataModel.model.OldSFRAModel.Data.Nameplate oNameplate)
		{
			// Must come first, because it creates every control that the following lines use;
			// before it runs, grid1 and the text box are null.
			InitializeComponent();
            // The nameplate must be stored before InitializeGrid, which reads it.
            m_oNameplate = oNameplate;
            // The path is only displayed, in a read-only box; it is not opened or checked.
            txtTemplateFilepath.Text = sFilename;
            InitializeGrid();
            // Replaces the designer's button, title and label texts with localized strings.
            InitializeLiterals();
		}
        #endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is false when the finalizer calls this, and owned components must then not
			// be touched; only the base class cleans up.
			if( disposing )
			{
				if (components != null) 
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
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle8 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle9 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle10 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle11 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle12 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle13 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle14 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle15 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle16 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle17 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle18 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle19 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle20 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle21 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle22 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle23 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle24 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle25 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle26 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle27 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle28 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle29 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle30 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle31 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle32 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle33 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle34 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle35 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle36 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle37 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle38 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle39 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle40 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle41 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle42 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle43 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle44 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle45 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle46 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle47 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle48 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle49 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.BtnOKAll = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtTemplateFilepath = new System.Windows.Forms.TextBox();
            this.lblFile = new System.Windows.Forms.Label();
            this.grid1 = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.btnSkipAll = new System.Windows.Forms.Button();
            this.btnSkip = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnOKAll
            // 
            this.BtnOKAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.BtnOKAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BtnOKAll.Location = new System.Drawing.Point(280, 488);
            this.BtnOKAll.Name = "BtnOKAll";
            this.BtnOKAll.Size = new System.Drawing.Size(232, 23);
            this.BtnOKAll.TabIndex = 23;
            this.BtnOKAll.Text = "Import This and All Remaining Files";
            this.BtnOKAll.Click += new System.EventHandler(this.BtnOKAll_Click);
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(280, 456);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(232, 23);
            this.btnOK.TabIndex = 22;
            this.btnOK.Text = "Import This File";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtTemplateFilepath
            // 
            this.txtTemplateFilepath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTemplateFilepath.Location = new System.Drawing.Point(8, 32);
            this.txtTemplateFilepath.Name = "txtTemplateFilepath";
            this.txtTemplateFilepath.ReadOnly = true;
            this.txtTemplateFilepath.Size = new System.Drawing.Size(520, 20);
            this.txtTemplateFilepath.TabIndex = 20;
            this.txtTemplateFilepath.Text = "";
            // 
            // lblFile
            // 
            this.lblFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFile.Location = new System.Drawing.Point(16, 12);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(100, 16);
            this.lblFile.TabIndex = 21;
            this.lblFile.Text = "File";
            this.lblFile.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // grid1
            // 
            gridBaseStyle1.Name = "Header";
            gridBaseStyle1.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle1.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle1.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle1.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle1.StyleInfo.CellType = "Header";
            gridBaseStyle1.StyleInfo.Font.Bold = true;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((byte)(203)), ((byte)(199)), ((byte)(184))), System.Drawing.Color.FromArgb(((byte)(238)), ((byte)(234)), ((byte)(216))));
            gridBaseStyle1.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Bottom;
            gridBaseStyle2.Name = "Column Header";
            gridBaseStyle2.StyleInfo.BaseStyle = "Header";
            gridBaseStyle2.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder();
            gridBaseStyle2.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder();
            gridBaseStyle2.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder();
            gridBaseStyle2.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder();
            gridBaseStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            gridBaseStyle3.Name = "Row Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((byte)(203)), ((byte)(199)), ((byte)(184))), System.Drawing.Color.FromArgb(((byte)(238)), ((byte)(234)), ((byte)(216))));
            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            this.grid1.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.grid1.ColCount = 4;
            this.grid1.ColHiddenEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColHidden[] {
            new Syncfusion.Windows.Forms.Grid.GridColHidden(0)});
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 150),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 150)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(18, 2, 18, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 1, 4, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 1, 8, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(15, 1, 15, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 1, 14, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 3, 7, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 3, 4)});
            this.grid1.Font = new System.Drawing.Font("Tahoma", 7.75F);
            this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.Location = new System.Drawing.Point(16, 72);
            this.grid1.Name = "grid1";
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
            gridRangeStyle1.StyleInfo.Font.Bold = false;
            gridRangeStyle1.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle1.StyleInfo.Font.Italic = false;
            gridRangeStyle1.StyleInfo.Font.Size = 7.75F;
            gridRangeStyle1.StyleInfo.Font.Strikeout = false;
            gridRangeStyle1.StyleInfo.Font.Underline = false;
            gridRangeStyle1.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
            gridRangeStyle2.StyleInfo.Font.Bold = false;
            gridRangeStyle2.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle2.StyleInfo.Font.Italic = false;
            gridRangeStyle2.StyleInfo.Font.Size = 7.75F;
            gridRangeStyle2.StyleInfo.Font.Strikeout = false;
            gridRangeStyle2.StyleInfo.Font.Underline = false;
            gridRangeStyle2.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
            gridRangeStyle3.StyleInfo.Font.Bold = false;
            gridRangeStyle3.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle3.StyleInfo.Font.Italic = false;
            gridRangeStyle3.StyleInfo.Font.Size = 7.75F;
            gridRangeStyle3.StyleInfo.Font.Strikeout = false;
            gridRangeStyle3.StyleInfo.Font.Underline = false;
            gridRangeStyle3.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
            gridRangeStyle4.StyleInfo.Font.Bold = false;
            gridRangeStyle4.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle4.StyleInfo.Font.Italic = false;
            gridRangeStyle4.StyleInfo.Font.Size = 7.75F;
            gridRangeStyle4.StyleInfo.Font.Strikeout = false;
            gridRangeStyle4.StyleInfo.Font.Underline = false;
            gridRangeStyle4.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
            gridRangeStyle5.StyleInfo.CellType = "TextBox";
            gridRangeStyle5.StyleInfo.Font.Bold = false;
            gridRangeStyle5.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle5.StyleInfo.Font.Italic = false;
            gridRangeStyle5.StyleInfo.Font.Size = 7.75F;
            gridRangeStyle5.StyleInfo.Font.Strikeout = false;
            gridRangeStyle5.StyleInfo.Font.Underline = false;
            gridRangeStyle5.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.WhiteSmoke);
            gridRangeStyle5.StyleInfo.TextColor = System.Drawing.Color.Navy;
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle6.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle6.StyleInfo.CellType = "Static";
            gridRangeStyle6.StyleInfo.Enabled = false;
            gridRangeStyle6.StyleInfo.Font.Bold = true;
            gridRangeStyle6.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle6.StyleInfo.Font.Italic = false;
            gridRangeStyle6.StyleInfo.Font.Size = 7.75F;
            gridRangeStyle6.StyleInfo.Font.Strikeout = false;
            gridRangeStyle6.StyleInfo.Font.Underline = false;
            gridRangeStyle6.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle6.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            gridRangeStyle6.StyleInfo.ReadOnly = true;
            gridRangeStyle6.StyleInfo.Text = "Company";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 4);
            gridRangeStyle7.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle7.StyleInfo.CellType = "Static";
            gridRangeStyle7.StyleInfo.Enabled = false;
            gridRangeStyle7.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle7.StyleInfo.ReadOnly = true;
            gridRangeStyle7.StyleInfo.Text = "Company";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle8.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle8.StyleInfo.Text = "Company Name";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 3, 2);
            gridRangeStyle9.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle9.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridRangeStyle9.StyleInfo.ReadOnly = false;
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle10.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle10.StyleInfo.Text = "Company ID";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle11.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle11.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridRangeStyle11.StyleInfo.ReadOnly = false;
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle12.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle12.StyleInfo.Text = "Division";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle13.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle13.StyleInfo.Text = "";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            gridRangeStyle14.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle15.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle15.StyleInfo.CellType = "Static";
            gridRangeStyle15.StyleInfo.Enabled = false;
            gridRangeStyle15.StyleInfo.Font.Bold = true;
            gridRangeStyle15.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle15.StyleInfo.Font.Italic = false;
            gridRangeStyle15.StyleInfo.Font.Size = 7.75F;
            gridRangeStyle15.StyleInfo.Font.Strikeout = false;
            gridRangeStyle15.StyleInfo.Font.Underline = false;
            gridRangeStyle15.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle15.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle15.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            gridRangeStyle15.StyleInfo.ReadOnly = true;
            gridRangeStyle15.StyleInfo.Text = "Transformer";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 2, 4, 4);
            gridRangeStyle16.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle16.StyleInfo.CellType = "Static";
            gridRangeStyle16.StyleInfo.Enabled = false;
            gridRangeStyle16.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle16.StyleInfo.ReadOnly = true;
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
            gridRangeStyle17.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle17.StyleInfo.Text = "Serial Number";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 2, 7, 2);
            gridRangeStyle18.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle18.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridRangeStyle18.StyleInfo.ReadOnly = false;
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 3);
            gridRangeStyle19.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle19.StyleInfo.Text = "Location";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 4, 6, 4);
            gridRangeStyle20.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle20.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridRangeStyle20.StyleInfo.ReadOnly = false;
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
            gridRangeStyle21.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle21.StyleInfo.Text = "Manufacturer";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 3);
            gridRangeStyle22.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle22.StyleInfo.Text = "Year";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
            gridRangeStyle23.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle23.StyleInfo.Text = "Special ID";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
            gridRangeStyle24.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle24.StyleInfo.CellType = "Static";
            gridRangeStyle24.StyleInfo.Enabled = false;
            gridRangeStyle24.StyleInfo.Font.Bold = true;
            gridRangeStyle24.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle24.StyleInfo.Font.Italic = false;
            gridRangeStyle24.StyleInfo.Font.Size = 7.75F;
            gridRangeStyle24.StyleInfo.Font.Strikeout = false;
            gridRangeStyle24.StyleInfo.Font.Underline = false;
            gridRangeStyle24.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle24.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle24.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            gridRangeStyle24.StyleInfo.ReadOnly = true;
            gridRangeStyle24.StyleInfo.Text = "Configuration";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 2, 8, 4);
            gridRangeStyle25.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle25.StyleInfo.CellType = "Static";
            gridRangeStyle25.StyleInfo.Enabled = false;
            gridRangeStyle25.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle25.StyleInfo.ReadOnly = true;
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 1);
            gridRangeStyle26.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle26.StyleInfo.Text = "# of Windings";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 2, 13, 2);
            gridRangeStyle27.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle27.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridRangeStyle27.StyleInfo.ReadOnly = false;
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 3);
            gridRangeStyle28.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle28.StyleInfo.Text = "# of Phases";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 4, 13, 4);
            gridRangeStyle29.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle29.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridRangeStyle29.StyleInfo.ReadOnly = false;
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 1);
            gridRangeStyle30.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle30.StyleInfo.Text = "Winding Config";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 3);
            gridRangeStyle31.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle31.StyleInfo.Text = "Impedance";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 1);
            gridRangeStyle32.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle32.StyleInfo.Text = "KV Primary";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 3);
            gridRangeStyle33.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle33.StyleInfo.Text = "Power Primary";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 1);
            gridRangeStyle34.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle34.StyleInfo.Text = "KV Secondary";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 3);
            gridRangeStyle35.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle35.StyleInfo.Text = "Power Secondary";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 1);
            gridRangeStyle36.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle36.StyleInfo.Text = "KV Tertiary";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 3);
            gridRangeStyle37.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle37.StyleInfo.Text = "Power Tertiary";
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 3);
            gridRangeStyle38.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle38.StyleInfo.Text = "Power Units";
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 4);
            gridRangeStyle39.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridRangeStyle39.StyleInfo.ReadOnly = false;
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 1);
            gridRangeStyle40.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle40.StyleInfo.CellType = "Static";
            gridRangeStyle40.StyleInfo.Enabled = false;
            gridRangeStyle40.StyleInfo.Font.Bold = true;
            gridRangeStyle40.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle40.StyleInfo.Font.Italic = false;
            gridRangeStyle40.StyleInfo.Font.Size = 7.75F;
            gridRangeStyle40.StyleInfo.Font.Strikeout = false;
            gridRangeStyle40.StyleInfo.Font.Underline = false;
            gridRangeStyle40.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle40.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle40.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            gridRangeStyle40.StyleInfo.ReadOnly = true;
            gridRangeStyle40.StyleInfo.Text = "Tests";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(15, 2, 15, 4);
            gridRangeStyle41.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle41.StyleInfo.CellType = "Static";
            gridRangeStyle41.StyleInfo.Enabled = false;
            gridRangeStyle41.StyleInfo.Font.Bold = true;
            gridRangeStyle41.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle41.StyleInfo.Font.Italic = false;
            gridRangeStyle41.StyleInfo.Font.Size = 7.75F;
            gridRangeStyle41.StyleInfo.Font.Strikeout = false;
            gridRangeStyle41.StyleInfo.Font.Underline = false;
            gridRangeStyle41.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle41.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle41.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            gridRangeStyle41.StyleInfo.ReadOnly = true;
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 1);
            gridRangeStyle42.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle42.StyleInfo.Text = "Test Date";
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 2, 17, 2);
            gridRangeStyle43.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle43.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridRangeStyle43.StyleInfo.ReadOnly = false;
            gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 3);
            gridRangeStyle44.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle44.StyleInfo.Text = "Test Time";
            gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 4, 17, 4);
            gridRangeStyle45.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle45.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridRangeStyle45.StyleInfo.ReadOnly = false;
            gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(17, 1);
            gridRangeStyle46.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle46.StyleInfo.Text = "Tested by";
            gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(17, 3);
            gridRangeStyle47.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle47.StyleInfo.Text = "Reason";
            gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 1);
            gridRangeStyle48.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle48.StyleInfo.Text = "Notes";
            gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(18, 2, 18, 4);
            gridRangeStyle49.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridRangeStyle49.StyleInfo.ReadOnly = false;
            this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4,
            gridRangeStyle5,
            gridRangeStyle6,
            gridRangeStyle7,
            gridRangeStyle8,
            gridRangeStyle9,
            gridRangeStyle10,
            gridRangeStyle11,
            gridRangeStyle12,
            gridRangeStyle13,
            gridRangeStyle14,
            gridRangeStyle15,
            gridRangeStyle16,
            gridRangeStyle17,
            gridRangeStyle18,
            gridRangeStyle19,
            gridRangeStyle20,
            gridRangeStyle21,
            gridRangeStyle22,
            gridRangeStyle23,
            gridRangeStyle24,
            gridRangeStyle25,
            gridRangeStyle26,
            gridRangeStyle27,
            gridRangeStyle28,
            gridRangeStyle29,
            gridRangeStyle30,
            gridRangeStyle31,
            gridRangeStyle32,
            gridRangeStyle33,
            gridRangeStyle34,
            gridRangeStyle35,
            gridRangeStyle36,
            gridRangeStyle37,
            gridRangeStyle38,
            gridRangeStyle39,
            gridRangeStyle40,
            gridRangeStyle41,
            gridRangeStyle42,
            gridRangeStyle43,
            gridRangeStyle44,
            gridRangeStyle45,
            gridRangeStyle46,
            gridRangeStyle47,
            gridRangeStyle48,
            gridRangeStyle49});
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 18;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 20),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 20),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(18, 62)});
            this.grid1.RowHiddenEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHidden[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHidden(0)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grid1.Size = new System.Drawing.Size(512, 368);
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 26;
            this.grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            // 
            // btnSkipAll
            // 
            this.btnSkipAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSkipAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSkipAll.Location = new System.Drawing.Point(40, 488);
            this.btnSkipAll.Name = "btnSkipAll";
            this.btnSkipAll.Size = new System.Drawing.Size(232, 23);
            this.btnSkipAll.TabIndex = 28;
            this.btnSkipAll.Text = "Skip This and All Remaining Files";
            this.btnSkipAll.Click += new System.EventHandler(this.btnSkipAll_Click);
            // 
            // btnSkip
            // 
            this.btnSkip.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSkip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSkip.Location = new System.Drawing.Point(40, 456);
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.Size = new System.Drawing.Size(232, 23);
            this.btnSkip.TabIndex = 27;
            this.btnSkip.Text = "Skip This File";
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // ImportConfirmationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(538, 532);
            this.ControlBox = false;
            this.Controls.Add(this.btnSkipAll);
            this.Controls.Add(this.btnSkip);
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.BtnOKAll);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtTemplateFilepath);
            this.Controls.Add(this.lblFile);
            this.ForeColor = System.Drawing.Color.Navy;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportConfirmationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Confirmation";
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Fills the editable cells from the nameplate. Rows 1, 4, 8 and 15 are section headers
        /// spanning columns 1 to 4, and the Notes value in row 18 spans columns 2 to 4. The labels
        /// are written last, by InitializeGridLiterals.
        /// </summary>
        private void InitializeGrid()
        {
            // Row 0 and column 0 are the grid's own headers and are never shown; the data cells
            // start at row 1, column 1.
            grid1.HideCols[0] = grid1.HideRows[0] = true;
            // String fields go through Text. The numeric fields in rows 11 to 13 go through
            // CellValue below.
            grid1[2, 2].Text = m_oNameplate.Company;
            grid1[2, 4].Text = m_oNameplate.CompanyId;
            grid1[3, 2].Text = m_oNameplate.Division;

            grid1[5, 2].Text = m_oNameplate.SerialNumber;
            grid1[5, 4].Text = m_oNameplate.Location;
            grid1[6, 2].Text = m_oNameplate.Manufacturer;
            grid1[6, 4].Text = m_oNameplate.ManufactureYear;
            grid1[7, 2].Text = m_oNameplate.SpecialID;

            grid1[9, 2].Text = m_oNameplate.WindingCount;
            grid1[9, 4].Text = m_oNameplate.PhaseCount;
            grid1[10, 2].Text = m_oNameplate.WindingConfigString;
            grid1[10, 4].Text = m_oNameplate.Impedance;
            // The value is stored as an object, not as formatted text, so UpdateNameplate can
            // convert it straight back to a number.
            grid1[11, 2].CellValue = m_oNameplate.VoltagePrimary;
            grid1[11, 4].CellValue = m_oNameplate.PowerPrimary;
            grid1[12, 2].CellValue = m_oNameplate.VoltageSecondary;
            grid1[12, 4].CellValue = m_oNameplate.PowerSecondary;
            grid1[13, 2].CellValue = m_oNameplate.VoltageTertiary;
            grid1[13, 4].CellValue = m_oNameplate.PowerTertiary;
            // Power Units sits alone in row 14, because the designer merges columns 1 and 2 of
            // that row into one empty cell.
            grid1[14, 4].Text = m_oNameplate.PowerUnits;

            grid1[16, 2].Text = m_oNameplate.TestDate;
            grid1[16, 4].Text = m_oNameplate.TestTime;
            grid1[17, 2].Text = m_oNameplate.TestedBy;
            grid1[17, 4].Text = m_oNameplate.Reason;
            grid1[18, 2].Text = m_oNameplate.Notes;
            // Runs after the values are written. It lifts read-only protection only for the
            // duration of the label writes.
            InitializeGridLiterals();
        }

        /// <summary>
        /// Copies the grid back into m_oNameplate using the same cell addresses as InitializeGrid.
        /// Any cell moved in the designer layout must be moved in both methods.
        /// </summary>
        private void UpdateNameplate()
        {
            m_oNameplate.Company = grid1[2, 2].Text;
            m_oNameplate.CompanyId = grid1[2, 4].Text;
            m_oNameplate.Division = grid1[3, 2].Text;

            m_oNameplate.SerialNumber = grid1[5, 2].Text;
            m_oNameplate.Location = grid1[5, 4].Text;
            m_oNameplate.Manufacturer = grid1[6, 2].Text;
            m_oNameplate.ManufactureYear = grid1[6, 4].Text;
            m_oNameplate.SpecialID = grid1[7, 2].Text;

            m_oNameplate.WindingCount = grid1[9, 2].Text;
            m_oNameplate.PhaseCount = grid1[9, 4].Text;
            m_oNameplate.WindingConfigString = grid1[10, 2].Text;
            m_oNameplate.Impedance = grid1[10, 4].Text;
            // These six cells are written through CellValue in InitializeGrid and read back here
            // with a conversion to double. Changing how either side stores the values breaks the
            // pairing.
            m_oNameplate.VoltagePrimary = Convert.ToDouble(grid1[11, 2].CellValue);
            // A null value converts to 0. Text is parsed with the current culture, so text that
            // does not parse throws FormatException; the fields above are already overwritten by
            // then, and the click handler stops before Hide.
            m_oNameplate.PowerPrimary = Convert.ToDouble(grid1[11, 4].CellValue);
            m_oNameplate.VoltageSecondary = Convert.ToDouble(grid1[12, 2].CellValue);
            m_oNameplate.PowerSecondary = Convert.ToDouble(grid1[12, 4].CellValue);
            m_oNameplate.VoltageTertiary = Convert.ToDouble(grid1[13, 2].CellValue);
            m_oNameplate.PowerTertiary = Convert.ToDouble(grid1[13, 4].CellValue);
            m_oNameplate.PowerUnits = grid1[14, 4].Text;

            m_oNameplate.TestDate = grid1[16, 2].Text;
            m_oNameplate.TestTime = grid1[16, 4].Text;
            m_oNameplate.TestedBy = grid1[17, 2].Text;
            m_oNameplate.Reason = grid1[17, 4].Text;
            m_oNameplate.Notes = grid1[18, 2].Text;
        }

        /// <summary>
        /// Writes localized label and header text into the read-only cells the designer marked,
        /// replacing the English defaults from InitializeComponent.
        /// </summary>
        private void InitializeGridLiterals()
        {
            // IgnoreReadOnly is switched on so the read-only header and label cells can take the
            // localized text. It is switched off again at the end so the user can edit only the
            // cells the designer left writable.
            grid1.IgnoreReadOnly = true;
            // Rows 1, 4, 8 and 15 are covered ranges, so the text written to column 1 fills the
            // whole merged header row.
            grid1[1, 1].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPCompany;
            grid1[2, 1].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPCompanyName;
            grid1[2, 3].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPCompanyID;
            grid1[3, 1].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPDivision;
            grid1[4, 1].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPTransformer;
            grid1[5, 1].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPSerialNumber;
            grid1[5, 3].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPLocation;
            grid1[6, 1].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPManufacturer;
            grid1[6, 3].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPYear;
            grid1[7, 1].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPSpecialID;

            grid1[8, 1].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPConfiguration;
            grid1[9, 1].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPNumWindings;
            grid1[9, 3].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPNumPhases;
            grid1[10, 1].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPWindingConfig;
            grid1[10, 3].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPImpedance;
            // Rows 11 to 13 set their labels through CellValue rather than Text, matching how the
            // value cells beside them are written.
            grid1[11, 1].CellValue = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPKVPrimary;
            grid1[11, 3].CellValue = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPPowerPrimary;
            grid1[12, 1].CellValue = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPKVSecondary;
            grid1[12, 3].CellValue = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPPowerSecondary;
            grid1[13, 1].CellValue = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPKVTertiary;
            grid1[13, 3].CellValue = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPPowerTertiary;
            grid1[14, 3].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPPowerUnits;
            grid1[15, 1].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPTests;
            grid1[16, 1].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPTestDate;
            grid1[16, 3].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPTestTime;
            grid1[17, 1].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPTestedBy;
            grid1[17, 3].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPReason;
            grid1[18, 1].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPNotes;
            grid1.IgnoreReadOnly = false;
        }


        /// <summary>
        /// Runs after InitializeComponent, so the English texts set there are always replaced here.
        /// Changing those designer texts has no visible effect on these six properties.
        /// </summary>
        private void InitializeLiterals()
        {
            this.BtnOKAll.Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.BtnImportAll;
            this.btnOK.Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.BtnImportThis;
            this.btnSkipAll.Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.BtnSkipAll;
            this.btnSkip.Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.BtnSkip;
            this.Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPConfirmation;
            this.lblFile.Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.NPFile;
        }

        /// <summary>
        /// Leaves the nameplate untouched; whatever the user typed in the grid is discarded with
        /// the form's display.
        /// </summary>
        private void btnSkip_Click(object sender, System.EventArgs e)
        {
            Confirmation = EConfirmation.SkipFile;
            // Hide ends a ShowDialog call but leaves the form and its Confirmation value for the
            // caller to read.
            this.Hide(); 
        }

        /// <summary>
        /// UpdateNameplate runs before Hide, so the nameplate already holds the edited values when
        /// control returns to the caller.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            Confirmation = EConfirmation.ImportFile;
            // Only the two import choices write the edits back; skipping leaves the nameplate as
            // it was.
            UpdateNameplate();
            this.Hide(); 
        }

        /// <summary>
        /// Like btnSkip_Click, it writes nothing back; only the value given to the caller differs.
        /// </summary>
        private void btnSkipAll_Click(object sender, System.EventArgs e)
        {
            Confirmation = EConfirmation.SkipAll;
            this.Hide(); 
        }

        /// <summary>
        /// Differs from btnOK_Click only in the Confirmation value; this file's edits are written
        /// back the same way.
        /// </summary>
        private void BtnOKAll_Click(object sender, System.EventArgs e)
        {
            Confirmation = EConfirmation.ImportAll;
            // If a numeric cell fails to convert, the exception leaves this handler here, so
            // Confirmation is already ImportAll while the form stays visible.
            UpdateNameplate();
            this.Hide(); 
        }
    }
}
