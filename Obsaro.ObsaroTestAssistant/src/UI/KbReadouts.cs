/*
 * A tool window that lists rated messages in a three-column grid: line number, rating image and
 * message text. Callers fill it through AddAllEntries or AddBushingEntries. Each counts the items
 * not marked Ignore, sizes the grid to the two header rows plus one row per item, and writes each
 * row through AddEntryAt. The window then shows itself only when a value row exists and details
 * display is enabled. Closing only hides the form, and its placement is saved on close and
 * restored on load.
 */
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.util;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.kb;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI {
    public class KbReadouts:Form {
        /// <summary>
        /// Rows 1 and 2 hold the title and subtitle, so values start at row 3; the same value also
        /// serves as the message column index in OnLayout and in the ResizeToFit calls.
        /// </summary>
        private const int s_ixRow1stValue = 3;
        private IContainer components;
        private BoundGrid grid1;

        public KbReadouts(Form oOwner) {
            InitializeComponent();
            InitializeGrid();
            InitializeLiterals();
            Owner = oOwner;
            grid1.ExpandTableBanners();

            // Sets a default position near the owner's lower right corner; OnLoad replaces it when
            // a saved placement exists.
            Left=oOwner.ClientRectangle.Width-Width-10;
            Top=oOwner.ClientRectangle.Height-Height-25;
            Icon=oOwner.Icon;
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            if (Dta.SessionPreferences!=null&&!string.IsNullOrEmpty(Dta.SessionPreferences.FrankWindowPos)) {
                Util.WinAPIHelper.SetPlacement(this, Dta.SessionPreferences.FrankWindowPos, false);
            }
        }

        protected override void OnClosing(CancelEventArgs e) {
            base.OnClosing(e);
            // Cancelling keeps the form and its rows alive so the owner can show it again.
            e.Cancel=true;
            if (Dta.SessionPreferences!=null) {
                Dta.SessionPreferences.FrankWindowPos=Util.WinAPIHelper.GetPlacement(this);
            }
            Hide();
        }

        protected override void OnLayout(LayoutEventArgs levent) {
            base.OnLayout(levent);
            grid1.BeginUpdate();
            // The message column takes the width left after columns 1 and 2 and a 30 px margin,
            // but never less than 350. For example, a client width of 559 with columns of 33 and
            // 34 gives 559-(33+34+30)=462.
            grid1.ColWidths[s_ixRow1stValue]=Math.Max(350, ClientRectangle.Width-(grid1.ColWidths[1]+grid1.ColWidths[2]+30));
            grid1.Model.RowHeights.ResizeToFit(GridRangeInfo.Col(s_ixRow1stValue));
            grid1.EndUpdate();
        }

        public void Clear() {
            // RowCount is the last row index, so 2 keeps only the title and subtitle rows.
            grid1.RowCount = 2;
        }

        public void AddAllEntries(List<KbOutputInfo> cInfos ,bool bClearList) {
            grid1.BeginUpdate();
            if (bClearList) {
                Clear();
            }
            int iRows =0;
            foreach (KbOutputInfo oInfo in cInfos) {
                if (!oInfo.Ignore) {
                    ++iRows;
                }
            }
            // Rows are rewritten from row 3 whether or not the list was cleared, so this count
            // alone decides how many value rows remain. For example, 4 kept items give RowCount 6,
            // which covers rows 3 to 6.
            grid1.RowCount=s_ixRow1stValue-1+iRows;
            int ixInfo=0;
            foreach (KbOutputInfo oInfo in cInfos) {
                if (!oInfo.Ignore)AddEntryAt(ixInfo++ , oInfo.LineNumber , oInfo.Rating , oInfo.Message);
            }
            grid1.Model.RowHeights.ResizeToFit(GridRangeInfo.Col(s_ixRow1stValue));
            grid1.EndUpdate();
            // With no kept items RowCount stays 2 and the window hides.
            Visible=grid1.RowCount>=s_ixRow1stValue&Dta.SessionPreferences.DisplayFRANKDetails;
        }

        public void AddBushingEntries(List<KbOutputInfo> cInfos ,bool bClearList ,bool bFiltered) {
            grid1.BeginUpdate();
            if (bClearList) {
                Clear();
            }
            int iRows=0;
            foreach (KbOutputInfo oInfo in cInfos) {
                if (!oInfo.Ignore) {
                    ++iRows;
                }
            }
            grid1.RowCount=s_ixRow1stValue-1+iRows;
            int ixInfo=0;
            foreach (KbOutputInfo oInfo in cInfos) {
                if (!oInfo.Ignore) {
                    int iLineNumber;
                    if (bFiltered) {
                        // Filtered lists number their rows from one.
                        iLineNumber=oInfo.LineNumber+1;
                    } else {
                        // Each line number is given six slots, and the tenths digit of LineID
                        // picks the slot. For example, LineNumber 2 and LineID 2.3 give
                        // 12+1+(int)(0.1+3.0)=16. The 0.1 offset keeps a product such as 2.9999
                        // from truncating down to 2.
                        iLineNumber=oInfo.LineNumber*6+(1+(int)(.1F+(oInfo.LineID-oInfo.LineNumber)*10F));
                    }
                    AddEntryAt(ixInfo++ , iLineNumber , oInfo.Rating , oInfo.Message);
                }
            }
            grid1.Model.RowHeights.ResizeToFit(GridRangeInfo.Col(s_ixRow1stValue));
            grid1.EndUpdate();
            Visible=grid1.RowCount>=s_ixRow1stValue&Dta.SessionPreferences.DisplayFRANKDetails;
        }

        private void AddEntryAt(int ixItem ,int iLineNumber ,ETestRatings eRating ,string sMsg) {
            var iRow=s_ixRow1stValue+ixItem;// The grid has an extra row (Row 0) at the top that is hidden.
            // The row starts at twice the default height; the callers' ResizeToFit afterwards fits
            // it to the message text.
            grid1.RowHeights[iRow]=2*grid1.DefaultRowHeight;
            grid1[iRow , 1].CellValue=iLineNumber;
            // The rating value is used directly as the image index.
            grid1.MakeImageCell(iRow , 2 , DtaImagesHelper.KbRatingsImageList , (int)eRating);
            grid1[iRow , 2].ImageSizeMode=GridImageSizeMode.Normal;
            grid1[iRow , 2].VerticalAlignment=GridVerticalAlignment.Top;
            grid1[iRow , 3].Text=sMsg;
            grid1[iRow , 3].VerticalAlignment=GridVerticalAlignment.Middle;
        }

        private void InitializeGrid() {
            // Hiding row 0 and column 0 removes the grid's own headers.
            grid1.HideRows[0]=grid1.HideCols[0]=true;

            grid1.ColWidths[2]=Preferences.StylePreferences.GridButtonCellWidth;
            // Freezing two rows keeps the title and subtitle in view.
            grid1.Rows.FrozenCount=2;

            grid1.VMargin=50;

            grid1.SetBaseStyle(EGridBaseStyle.BoldBlue , GridRangeInfo.Table());
            grid1.ForceVerticalFitToParent=true;
        }

        private void InitializeLiterals() {
            // These localized texts replace the designer's placeholder texts in the covered header
            // cells.
            grid1.SetCellValue(1 , 1 , SR.KbReadouts_Title);
            grid1.SetCellValue(2 , 2 , SR.KbReadouts_SubTitle);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Designer components are released only on explicit disposal, not during finalization.
            if (disposing&&(components!=null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region " Windows Form Designer generated code"
        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KbReadouts));
            grid1 = new BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(grid1)).BeginInit();
            SuspendLayout();
            // 
            // grid1
            // 
            grid1.ActivateCurrentCellBehavior = (Syncfusion.Windows.Forms.Grid.GridCellActivateAction)(Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell);
            grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.PassClickThroughGrid;
            grid1.ColCount = 3;
            grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 33),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 34),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 400)});
            grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 3)});
            grid1.DefaultColWidth = 100;
            grid1.DefaultRowHeight = 23;
            grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            grid1.ForceGridToExactSize = false;
            grid1.ForceVerticalFitToParent = false;
            grid1.ForeColor = System.Drawing.Color.Black;
            grid1.HighlightFrozenLine = false;
            grid1.HMargin = 10;
            grid1.HorizontalThumbTrack = true;
            grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            grid1.HScrollPixel = true;
            grid1.Location = new System.Drawing.Point(5, 1);
            grid1.MaxRows = -1;
            grid1.Name = "grid1";
            grid1.Properties.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(227)))), ((int)(((byte)(239)))));
            grid1.Properties.MarkColHeader = false;
            grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(1, 2);
            gridRangeStyle1.StyleInfo.TextAlign = Syncfusion.Windows.Forms.Grid.GridTextAlign.Default;
            gridRangeStyle1.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Top;
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(3);
            gridRangeStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle2.StyleInfo.TextAlign = Syncfusion.Windows.Forms.Grid.GridTextAlign.Left;
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle3.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle3.StyleInfo.Text = "$FRANK - Obsaro Expert System";
            gridRangeStyle3.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(2);
            gridRangeStyle4.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder();
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle5.StyleInfo.CellType = "Static";
            gridRangeStyle5.StyleInfo.Font.Bold = true;
            gridRangeStyle5.StyleInfo.Font.Size = 9F;
            gridRangeStyle5.StyleInfo.Text = "#";
            gridRangeStyle5.StyleInfo.TextColor = System.Drawing.Color.Black;
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.StyleInfo.Font.Bold = true;
            gridRangeStyle6.StyleInfo.Font.Size = 9F;
            gridRangeStyle6.StyleInfo.Text = "$Ratings, Details";
            gridRangeStyle6.StyleInfo.TextColor = System.Drawing.Color.Black;
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle7.StyleInfo.BaseStyle = "";
            gridRangeStyle7.StyleInfo.CellType = "Static";
            gridRangeStyle7.StyleInfo.Font.Bold = true;
            gridRangeStyle7.StyleInfo.Font.Size = 9F;
            gridRangeStyle7.StyleInfo.Text = "";
            gridRangeStyle7.StyleInfo.TextColor = System.Drawing.Color.Black;
            grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4,
            gridRangeStyle5,
            gridRangeStyle6,
            gridRangeStyle7});
            grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineBounds | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowDragOutside;
            grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            grid1.RowCount = 6;
            grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeWithoutStyle;
            grid1.Size = new System.Drawing.Size(549, 277);
            grid1.SizingParent = this;
            grid1.SmartSizeBox = false;
            grid1.TabIndex = 0;
            grid1.ThemesEnabled = true;
            grid1.UseNewLayoutApproach = false;
            grid1.UseRightToLeftCompatibleTextBox = true;
            grid1.VerticalThumbTrack = true;
            grid1.VMargin = 10;
            grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            grid1.VScrollPixel = true;
            grid1.WatermarkString = null;
            grid1.WrapByColumns = false;
            // 
            // KbReadouts
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(227)))), ((int)(((byte)(239)))));
            ClientSize = new System.Drawing.Size(559, 283);
            Controls.Add(this.grid1);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Name = "KbReadouts";
            Padding = new Padding(5, 1, 5, 5);
            StartPosition = FormStartPosition.Manual;
            Text = "DTA7 (FRANK)";
            ((System.ComponentModel.ISupportInitialize)(grid1)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
