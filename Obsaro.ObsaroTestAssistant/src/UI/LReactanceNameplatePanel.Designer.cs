using System.Collections.Generic;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class LReactanceNameplatePanel : DtaLeafPanelBase, Obsaro.UI.Grid.ICellChangeListener
    {
        /// <summary>
        /// Important Rows
        /// </summary>
        protected const int RBNR = 1;
        protected const int RHD1 = 2;
        protected const int RADDBTN = 3;
        protected const int RFIRST = 4;

        /// <summary>
        /// Important Columns
        /// </summary>
        protected const int CLABEL = 2;
        protected const int CBNR = 2;
        protected const int CDETC = 3;
        protected const int CLABEL2 = 4;
        protected const int CLTC = 5;
        protected const int CMVA = 6;
        protected const int CBKV = 7;
        protected const int CIMP = 8;
        protected const int CDEL = 9;

        /// <summary>
        /// Constructor
        /// </summary>
        public LReactanceNameplatePanel(Obsaro.SFRA6DataModel.EWindingPairs eWindingPair)
        {
            m_eWindingPair = eWindingPair;

            InitializeComponent();
            this.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        /// <summary>
        /// On Load
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            InitializeGrid();
            InitializeGridLiterals();

            ExpandTableBanners(new Obsaro.UI.Grid.StyledGrid[] { this.grid1 });
            base.OnLoad(e);
        }

        /// <summary>
        /// Do a new layout
        /// </summary>
        protected override void OnLayout(System.Windows.Forms.LayoutEventArgs e)
        {
            base.OnLayout(e);
            DoNewLayoutSingleSimpleGrid(this.grid1);
        }

        protected override void ResyncToModel()
        {
            m_oModel = Obsaro.ObsaroTestAssistant.UI.DtaDispatcher.Model;
            ResyncSingleGridToModel(this.grid1, true);
        }

        /// <summary>
        /// Sync
        /// </summary>
        protected override void ResyncGridToModel(Obsaro.UI.Grid.BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            int ixRow = RFIRST;
            this.grid1.RowCount = ixRow - 1;

            //Tap changer rows per winding pair
            int rowsPerWindingPair = TapChangerRowsPerWindingPair(m_eWindingPair);

            // Two windings from win pair
            Obsaro.SFRA6DataModel.EWinding eWinding1 = Obsaro.SFRA6DataModel.DataModel.GetWinding1FromWindingPair(m_eWindingPair);
            Obsaro.SFRA6DataModel.EWinding eWinding2 = Obsaro.SFRA6DataModel.DataModel.GetWinding2FromWindingPair(m_eWindingPair);

            // Set Headers
            SetupTapChangerWindingHeaders(this.grid1, eWinding1, RHD1, CLABEL, CDETC);
            SetupTapChangerWindingHeaders(this.grid1, eWinding2, RHD1, CLABEL2, CLTC);

            //Tap changers for winding 1
            List<Obsaro.SFRA6DataModel.TapChangerNameplate> tctList1 = m_oModel.GetTapChangerListByWinding(eWinding1);
            List<Obsaro.SFRA6DataModel.TapChangerNameplate> tctList2 = m_oModel.GetTapChangerListByWinding(eWinding2);

            //
            // LReactance data
            //
            List<Obsaro.SFRA6DataModel.LReactanceNameplate> lrnpList = Obsaro.ObsaroTestAssistant.UI.DtaDispatcher.Model.GetLRNameplateList(m_eWindingPair);
            foreach (Obsaro.SFRA6DataModel.LReactanceNameplate lrnp in lrnpList)
            {
                if (null == lrnp) break;
                grid1.RowCount += rowsPerWindingPair;
                int ixRowEnd = ixRow + rowsPerWindingPair - 1;

                //Validation for Winding 1
                if (tctList1.Count == 0)
                {
                    grid1.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.Text, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ixRow, CDETC));
                    grid1.SetCellValue(ixRow, CDETC, LocalizedStrings.SR.Common_NA);

                    //Cover the range
                    oGrid.Model.CoveredRanges.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ixRow, CDETC, ixRowEnd, CDETC));
                }
                else
                {
                    // Fill in Winding 1 TC Data
                    PopulateTapChangerRows(this.grid1, this, m_eWindingPair, eWinding1, lrnp.TapChangers,
                        ixRow, CLABEL, CDETC, "TCPosition");
                }
                //Validation for Winding 2
                if (tctList2.Count == 0)
                {
                    grid1.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.Text, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(ixRow, CLTC));
                    grid1.SetCellValue(ixRow, CLTC, LocalizedStrings.SR.Common_NA);

                    //Cover the range
                    oGrid.Model.CoveredRanges.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ixRow, CLTC, ixRowEnd, CLTC));
                }
                // Fill in Winding 2 TC Data
                else
                {
                    PopulateTapChangerRows(this.grid1, this, m_eWindingPair, eWinding2, lrnp.TapChangers,
                        ixRow, CLABEL2, CLTC, "TCPosition");
                }
                // Impedance data
                grid1.SetDecimalBinding(ixRow, CBKV, this, null, lrnp.LReactanceFields, "BasekV", "0.000");
                grid1.SetDecimalBinding(ixRow, CMVA, this, null, lrnp.LReactanceFields, "BaseMVA", "0.000");
                grid1.SetDecimalBinding(ixRow, CIMP, this, null, lrnp.LReactanceFields, "Impedance", "0.00");

                //Validation
                grid1.SetMinValidation(ixRow, CBKV, LocalizedStrings.SR.AppLReact_BaseV, "", 0);
                grid1.SetMinValidation(ixRow, CMVA, LocalizedStrings.SR.AppLReact_BaseVA, "", 0);
                grid1.SetMinValidation(ixRow, CIMP, LocalizedStrings.SR.AppLReact_Impedance, "", 0);

                // Set up delete button
                SetDeleteButtons(ixRow, ixRow, CDEL, this.grid1, LocalizedStrings.SR.AppLReact_DeleteLR, "DROP", lrnp);

                //Cover the ranges
                oGrid.Model.CoveredRanges.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ixRow, CBKV, ixRowEnd, CBKV));
                oGrid.Model.CoveredRanges.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ixRow, CMVA, ixRowEnd, CMVA));
                oGrid.Model.CoveredRanges.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(ixRow, CIMP, ixRowEnd, CIMP));

                ixRow += rowsPerWindingPair;
            }

            //Resize the columns to fit their content
            oGrid.ColWidths.ResizeToFit(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(CDETC));
            oGrid.ColWidths.ResizeToFit(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(CLTC));
        }

        #region ICellChangeListener Members

        /// <summary>
        /// Cell Changed Event Handler in a Handler - Lazy Man's Approach
        /// </summary>
        public void CellChanged(Obsaro.UI.Grid.BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            bool bModelChanged = false;
            bool bNewRecord = false;

            switch (sDataMember)
            {
                // Adding an LReact
                case "ADD":
                    //If no tap changers for this winding pair, tell them they have to enter a tap changer first
                    List<Obsaro.SFRA6DataModel.TapChangerNameplate> tctList1 = m_oModel.GetTapChangerListByWinding(Obsaro.SFRA6DataModel.DataModel.GetWinding1FromWindingPair(m_eWindingPair));
                    List<Obsaro.SFRA6DataModel.TapChangerNameplate> tctList2 = m_oModel.GetTapChangerListByWinding(Obsaro.SFRA6DataModel.DataModel.GetWinding2FromWindingPair(m_eWindingPair));

                    //If there aren't any tap changers and there isn't already one L React
                    if (tctList1.Count == 0 && tctList2.Count == 0)
                    {
                        if (ObsaroTestAssistant.UI.DtaDispatcher.Model.GetLRNameplateList(m_eWindingPair).Count > 0)
                        {
                            System.Windows.Forms.MessageBox.Show(this.TopLevelControl, LocalizedStrings.SR.LRNameplate_OneLRWithoutTapChangerWarning, CysaRo.LocalizedStrings.SR.Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            return;
                        }
                        else
                        {
                            System.Windows.Forms.DialogResult ans = System.Windows.Forms.MessageBox.Show(this.TopLevelControl, LocalizedStrings.SR.LRNameplate_NoTapChangerWarning, CysaRo.LocalizedStrings.SR.Warning, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Warning);

                            if (ans == System.Windows.Forms.DialogResult.Cancel)
                                return;

                            if (ans == System.Windows.Forms.DialogResult.Yes)
                            {
                                this.DtaDispatcher.MainForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Nameplate, EDtaApparatusTabs.TapChanger, true);
                                return;
                            }
                        }
                    }

                    // Create a new one. Note that an
                    // L Reactance object is created by default for the new record.
                    Obsaro.SFRA6DataModel.LReactanceNameplate lrnp = Obsaro.ObsaroTestAssistant.UI.DtaDispatcher.Model.AddLReactanceRecord(m_eWindingPair);
                    bNewRecord = true;
                    bModelChanged = true;
                    break;

                // Delete the Indicated L Reactance
                case "DROP":
                    Obsaro.SFRA6DataModel.LReactanceNameplate lreact = (Obsaro.SFRA6DataModel.LReactanceNameplate)oTag;
                    DeleteLReactance(lreact, this.grid1, ixRow);
                    ClearRowSelections(this.grid1);
                    bModelChanged = true;
                    break;

                case "TCPosition":
                    Obsaro.SFRA6DataModel.TapChangerRefFields tcFields = (Obsaro.SFRA6DataModel.TapChangerRefFields)oTag;
                    if(tcFields != null)
                    {
                        Obsaro.SFRA6DataModel.TapChangerNameplate tcNp = m_oModel.FindTapChanger(tcFields.TCId);
                        if(tcNp != null)
                        {
                            tcFields.Position = tcNp.GetTapPosition((string)oNewValue);
                        }
                    }
                    break;
            }

            this.NotifyModelChanged(bModelChanged);

            // Scroll the Added L Reactance into view
            if (bNewRecord)
            {
                int ixRowNew = RFIRST + (ObsaroTestAssistant.UI.DtaDispatcher.Model.GetLRNameplateList(m_eWindingPair).Count * TapChangerRowsPerWindingPair(m_eWindingPair)) - 1;
                ScrollGridAndFocus(this.grid1, ixRowNew, CDETC);
            }
        }

        /// <summary>
        /// L Reactance deletion handler
        /// </summary>
        private bool DeleteLReactance(Obsaro.SFRA6DataModel.LReactanceNameplate oLRNP, Obsaro.UI.Grid.BoundGrid oGrid, int ixRow)
        {
            int rowsPerWindingPair = TapChangerRowsPerWindingPair(m_eWindingPair);
            int lastRow = ixRow + rowsPerWindingPair - 1;
            HighlightRow(oGrid, ixRow, lastRow);

            // See if we can delete...
            if (m_oModel.GetLeakageReactanceReferenceCount(oLRNP.Id) > 0)
            {
                System.Windows.Forms.MessageBox.Show(null, LocalizedStrings.SR.AppLReact_NoDelete, CysaRo.LocalizedStrings.SR.Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }

            if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(LocalizedStrings.SR.AppLReact_ConfirmDelete,
                "", System.Windows.Forms.MessageBoxButtons.YesNo))
            {
                int ixLRNameplate = ((ixRow - RFIRST) / rowsPerWindingPair);
                Obsaro.ObsaroTestAssistant.UI.DtaDispatcher.Model.DeleteLReactanceRecord(ixLRNameplate, m_eWindingPair);
                return true;
            }

            return false;
        }

        #endregion

        #region Initialize Grid Routines

        /// <summary>
        /// Initialize the Simple Grid
        /// </summary>
        private void InitializeGrid()
        {
            grid1.BeginUpdate();

            //Hide the row and column headers
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            
            //Hide the top row
            grid1.HideRows[1] = true;

            //New layout approach
            this.grid1.UseNewLayoutApproach = true;

            //Hide the hidden columns
            grid1.HideCols[2] = true;
            grid1.HideCols[4] = true;
            grid1.DropDownRowCount = 40;

            //Dot locator
            grid1.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.DotLocator, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1));
            grid1.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.DotLocator, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(9));

            // Add a Row Starter
            // Has to be like this to cover a vertical and horizontal range
            BuildAddaRowButton(RADDBTN, 3, 1, this.grid1, LocalizedStrings.SR.AppLReact_AddLR, new string[] { "ADD" });

            grid1.EndUpdate(false);
        }

        /// <summary>
        /// Set various grid texts 
        /// </summary>
        private void InitializeGridLiterals()
        {
            this.grid1[RHD1, CLABEL].Text = LocalizedStrings.SR.AppTaps_Label;
            this.grid1[RHD1, CDETC].Text = LocalizedStrings.SR.AppLReact_DETC;
            this.grid1[RHD1, CLABEL2].Text = LocalizedStrings.SR.AppTaps_Label;
            this.grid1[RHD1, CLTC].Text = LocalizedStrings.SR.AppLReact_LTC;
            this.grid1[RHD1, CMVA].Text = LocalizedStrings.SR.AppLReact_BaseVA;
            this.grid1[RHD1, CBKV].Text = LocalizedStrings.SR.AppLReact_BaseV;
            this.grid1[RHD1, CIMP].Text = LocalizedStrings.SR.AppLReact_Impedance;
        }

        #endregion

        private void grid1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            List<Obsaro.SFRA6DataModel.TapChangerNameplate> tctList1 = m_oModel.GetTapChangerListByWinding(Obsaro.SFRA6DataModel.DataModel.GetWinding1FromWindingPair(m_eWindingPair));
            List<Obsaro.SFRA6DataModel.TapChangerNameplate> tctList2 = m_oModel.GetTapChangerListByWinding(Obsaro.SFRA6DataModel.DataModel.GetWinding2FromWindingPair(m_eWindingPair));

            bool isDuplicate = true;

            //Check to see if both tap changer lists are empty
            if (tctList1.Count == 0 && tctList2.Count == 0)
            {
                isDuplicate = false;
            }

            if (isDuplicate)
            {
                List<Obsaro.SFRA6DataModel.LReactanceNameplate> lPreactLists = m_oModel.GetLRNameplateList(m_eWindingPair);

                for (int i = 0; i < lPreactLists.Count; i++) 
                {
                    Obsaro.SFRA6DataModel.LReactanceNameplate lnpCont = lPreactLists[i];

                    for (int j = i + 1; j < lPreactLists.Count; j++)
                    {
                        Obsaro.SFRA6DataModel.LReactanceNameplate lnpCurr = lPreactLists[j];

                        if (lnpCont.IsSameTapChangerSetup(lnpCurr))
                        {
                            grid1.SelectRow(4 + i);
                            grid1.SelectRow(4 + j);
                            System.Windows.Forms.MessageBox.Show(LocalizedStrings.SR.AppLReact_DuplicateDETCLTC, CysaRo.LocalizedStrings.SR.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            grid1.UnSelectRow(4 + i);
                            grid1.UnSelectRow(4 + j);
                            ClearRowSelections(this.grid1);
                            Obsaro.ObsaroTestAssistant.UI.DtaDispatcher.DtaMainForm.UnresolvedCriticalValidationErrors = true;
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
            Obsaro.ObsaroTestAssistant.UI.DtaDispatcher.DtaMainForm.UnresolvedCriticalValidationErrors = false;
            e.Cancel = false;
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth1 = new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth2 = new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 25);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth3 = new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 79);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth4 = new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 79);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth5 = new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 185);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth6 = new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 128);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth7 = new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 124);
            Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth8 = new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 20);
            Syncfusion.Windows.Forms.Grid.GridRangeInfo gridRangeInfo1 = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 3, 3, 3);
            Syncfusion.Windows.Forms.Grid.GridRangeInfo gridRangeInfo2 = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 5, 3, 5);
            Syncfusion.Windows.Forms.Grid.GridRangeInfo gridRangeInfo3 = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 6, 3, 6);
            Syncfusion.Windows.Forms.Grid.GridRangeInfo gridRangeInfo4 = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 7, 3, 7);
            Syncfusion.Windows.Forms.Grid.GridRangeInfo gridRangeInfo5 = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 8, 3, 8);
            Syncfusion.Windows.Forms.Grid.GridRangeInfo gridRangeInfo6 = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 9, 3, 9);
            Syncfusion.Windows.Forms.Grid.GridRangeInfo gridRangeInfo7 = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 8);
            Syncfusion.Windows.Forms.Grid.GridRangeInfo gridRangeInfo8 = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 3, 2);
            Syncfusion.Windows.Forms.Grid.GridRangeInfo gridRangeInfo9 = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 4, 3, 4);
            Syncfusion.Windows.Forms.Grid.GridRowHeight gridRowHeight1 = new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21);
            Syncfusion.Windows.Forms.Grid.GridRowHeight gridRowHeight2 = new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 24);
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
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.PositionCaret;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.FireClicked;
            this.grid1.ColCount = 9;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            gridColWidth1,
            gridColWidth2,
            gridColWidth3,
            gridColWidth4,
            gridColWidth5,
            gridColWidth6,
            gridColWidth7,
            gridColWidth8});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            gridRangeInfo1,
            gridRangeInfo2,
            gridRangeInfo3,
            gridRangeInfo4,
            gridRangeInfo5,
            gridRangeInfo6,
            gridRangeInfo7,
            gridRangeInfo8,
            gridRangeInfo9});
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
            this.grid1.Location = new System.Drawing.Point(5, 5);
            this.grid1.Margin = new System.Windows.Forms.Padding(0);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 2, 1);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle2.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle2.StyleInfo.Text = "$Leakage Reactance";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 3);
            gridRangeStyle3.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle3.StyleInfo.Text = "";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 9, 2, 9);
            gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle5.StyleInfo.Text = "$Label";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.StyleInfo.Text = "$DETC";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.Text = "$Label";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.StyleInfo.Text = "$LTC";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Text = "$Base Volt Amperes (MVA)";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle10.StyleInfo.Text = "$Base Volts (kV)";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.StyleInfo.Text = "$%Impedance";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle12.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle13.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            gridRangeStyle14.StyleInfo.BaseStyle = "ComboEditRO";
            gridRangeStyle14.StyleInfo.Text = "";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 4);
            gridRangeStyle15.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
            gridRangeStyle16.StyleInfo.BaseStyle = "ComboEditRO";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 9);
            gridRangeStyle17.StyleInfo.BaseStyle = "Invisible";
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
            gridRangeStyle17});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 4;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            gridRowHeight1,
            gridRowHeight2});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grid1.Size = new System.Drawing.Size(799, 153);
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
            this.grid1.Validating += new System.ComponentModel.CancelEventHandler(this.grid1_Validating);
            // 
            // LReactanceNameplatePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "LReactanceNameplatePanel";
            this.Size = new System.Drawing.Size(925, 475);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Winding1/Winding2
        /// </summary>
        private Obsaro.SFRA6DataModel.EWindingPairs m_eWindingPair;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        private Obsaro.UI.Grid.BoundGrid grid1;
    }
}
