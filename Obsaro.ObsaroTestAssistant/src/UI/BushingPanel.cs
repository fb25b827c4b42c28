/*
 * Shows and edits the bushing nameplates of the current data model in three bound grids on a split
 * panel: a summary list above, and below it the required fields and the extra details for the one
 * row marked by the caret. ResyncToModel reloads m_oModel and rebuilds the summary first, which
 * may set m_ixRowSelected; the expert and detail grids then read the nameplate at list index
 * m_ixRowSelected - RFIRST, or index 0 when nothing is selected. Edits and the add and delete
 * buttons come back through CellChanged, which updates the model and ends with NotifyModelChanged.
 * Replace and Clone add a new bushing, fill its nameplate from the selected one, and then select
 * the new last row. Leaving the panel is cancelled by BushingPanel_Validating until every
 * in-service nameplate has a serial and its session bushing has a designation.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using Obsaro.IO;
using Obsaro.UI.Shared;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.UI;
using LocalizedStrings=Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI {
   /// <summary>
   /// Edits the bushing nameplates of the current model in three grids: a summary with a "&gt;&gt;"
   /// caret on the selected row, the expert system required fields for that row, and its additional
   /// details. Cell edits arrive through CellChanged.
   /// </summary>
   public class BushingPanel : DtaLeafPanelBase, ICellChangeListener {
      #region grid layout constants

      /* Bushing summary table grid layout constants defined by the coordinates
       * of the sparse banner cell (and the left and upper boundaries of this 
       * section of the grid in the two CS and RS constants) 
       * 
       * Rows and columns are number starting with 1 per Syncfusion Essential 
       * Grid coordinates system. */
      const int CSBNR_L = 2;           //Left margin to sparse banner cell
      const int RSBNR_L = 1;           //Top margin to sparse banner cell   
      const int RSHDR_L = 2;           //Sparse row header labels line in grid
      const int CSBSH = 2;             //Col header designation
      const int CSSNM = 3;             //Col header serial number
      const int CSMFG = 4;             //Col header manufacturer
      const int CSTYP = 5;             //Col header type
      const int CSCLS = 6;             //Col header class
      const int CSCAT = 7;             //Col header catalog number
      const int CSRTD = 8;             //Col header rated voltage
      const int CSAMP = 9;             //Col header rated amps
      const int CSADD_BTN = 1;         //Add column (the >> column)
      /// <summary>
      /// Column 3 is also the serial number column (CSSNM), the column that Replace, Clone and the
      /// validation handler move focus to.
      /// </summary>
      const int CSCPY_BTN = 3;
      const int CSDEL_BTN = 10;        //Delete column (the X column)
      const int CSCARET = 1;           //Display caret Col
      /// <summary>
      /// First row that holds a bushing. List index i is shown on row RFIRST + i, so row 5 shows
      /// index 2. m_ixRowSelected stores such a row number, or -1 when no row is selected.
      /// </summary>
      const int RFIRST = 3;            //Available row

      /* Bushing expert system required details table grid layout constants  */
      const int CXBNR_L = 1;           //Left margin to sparse banner cell  
      /// <summary>
      /// Each _L constant names a label cell and each _D constant a data cell. The designation,
      /// winding and serial number all share row 2, side by side in columns 1 to 6.
      /// </summary>
      const int RXBNR_L = 1;           //Top margin to sparse banner cell      
      const int CXBSH_L = 1;           //Designator label
      const int RXBSH_L = 2;
      const int CXBSH_D = 2;           //Designator data
      const int RXBSH_D = 2;
      const int CXVOL_L = 3;           //Voltage label
      const int RXVOL_L = 2;
      const int CXVOL_D = 4;           //Voltage data
      const int RXVOL_D = 2;
      const int CXSNM_L = 5;           //Serial Number label
      const int RXSNM_L = 2;
      const int CXSNM_D = 6;           //Serial Number data
      const int RXSNM_D = 2;
      const int CXHDR_L = 1;           //Dense header label
      /// <summary>
      /// The dense header and the expert system label both point at row 4, column 1, which the
      /// designer covers across all seven columns.
      /// </summary>
      const int RXHDR_L = 4;
      const int CXEXP_L = 1;           //Expert system required fields label
      const int RXEXP_L = 4;
      const int CXMFG_L = 1;           //Manufacturer label
      /// <summary>
      /// Rows 5 and 6 hold the two header levels and row 7 holds the data, so every _D constant
      /// from here down is on row 7.
      /// </summary>
      const int RXMFG_L = 5;
      const int CXMFG_D = 1;           //Manufacturer data
      const int RXMFG_D = 7;
      const int CXTYP_L = 2;           //Type label
      const int RXTYP_L = 5;
      const int CXTYP_D = 2;           //Type data
      const int RXTYP_D = 7;
      const int CXRTD_L = 3;           //kV label
      const int RXRTD_L = 5;
      const int CXRTD_D = 3;           //kV data
      const int RXRTD_D = 7;
      /// <summary>
      /// The %PF and capacitance headers each span two columns (4 to 5 and 6 to 7) through the
      /// covered ranges set in InitializeComponent, with C1 and C2 labels under them in row 6.
      /// </summary>
      const int CXPPF_L = 4;           //%PF label
      const int RXPPF_L = 5;
      const int CXCAP_L = 6;           //Capacitance label
      const int RXCAP_L = 5;
      const int CXC11_L = 4;           //C1 label (%PF)
      const int RXC11_L = 6;
      const int CXC1PF_D = 4;          //%PF data (C1)
      const int RXC1PF_D = 7;
      const int CXC21_L = 5;           //C2 label (%PF)
      const int RXC21_L = 6;
      const int CXC2PF_D = 5;          //C2 data (C2)
      const int RXC2PF_D = 7;
      const int CXC12_L = 6;           //C1 label (capacitance)
      const int RXC12_L = 6;
      const int CXC1CAP_D = 6;         //Capacitance C1 data
      const int RXC1CAP_D = 7;
      const int CXC22_L = 7;           //C2 label (capacitance)
      const int RXC22_L = 6;
      const int CXC2CAP_D = 7;         //Capacitance C2 data
      const int RXC2CAP_D = 7;

      /* Bushing details table grid layout constants  */
      const int RA1 = 1;
      /// <summary>
      /// Plain row and column numbers for the detail grid. Labels sit in columns 1, 4, 7 and 10,
      /// and the data cell is the column right after each label (2, 5, 8 and 11).
      /// </summary>
      const int RA2 = 2;
      const int RA3 = 3;
      const int RA4 = 4;
      const int RA5 = 5;
      const int RA6 = 6;
      const int RA7 = 7;
      const int RA8 = 8;
      const int RA9 = 9;
      const int RA10 = 10;
      const int RA11 = 11;
      const int RA12 = 12;
      const int RA13 = 13;
      const int RA14 = 14;
      const int CA1 = 1;  //label cells
      const int CA2 = 2;
      const int CA3 = 3;
      const int CA4 = 4;
      const int CA5 = 5;
      const int CA6 = 6;
      const int CA7 = 7;
      const int CA8 = 8;
      const int CA9 = 9;
      const int CA10 = 10;
      const int CA11 = 11;

      /// <summary>
      /// Same value as RFIRST. The Replace and Clone handlers add the new nameplate count to it to
      /// reach the last bushing row.
      /// </summary>
      const int s_ixRow1stGrid1 = RFIRST;               //Available row
      #endregion

      /// <summary>
      /// Choice lists for combo cells. Designations and types are refilled by the expert grid
      /// resync, while tap and units are filled once in BuildLists.
      /// </summary>
      StringCollection m_cBushingDesignations = new StringCollection();
      StringCollection m_cTap = new StringCollection();
      StringCollection m_cUnits = new StringCollection();
      /// <summary>
      /// Cleared by BuildBushingTypeList on each expert grid resync. The nameplate type is then
      /// checked against this list before the type combo is bound to it.
      /// </summary>
      StringCollection m_cBushingTypes = new StringCollection();

      /// <summary>
      /// Selected Row using the Row Designator ">>"
      /// </summary>
      int m_ixRowSelected = -1;

      /// <summary>
      /// Current Opened File.
      /// </summary>
      string m_sCurrentFile = string.Empty;

      /// <summary>
      /// Choices for the Tap and length units cells of the detail grid.
      /// </summary>
      string[] asTap = new String[] { "Y", "N" };
      /// <summary>
      /// Copied once into m_cTap and m_cUnits by BuildLists. The grid cells bind to those
      /// collections, not to these arrays.
      /// </summary>
      string[] asUnits = new String[] { "in", "mm" };

      /// <summary>
      /// True for power and instrument transformers, and false with no model.
      /// </summary>
      bool ApparatusHasTertiaryWinding {
         get {
            //This function is used when we're a transformer and we're not in the bushing summary grid
            return (m_oModel != null && ((m_oModel.ApparatusType == EApparatus.TwoWindingTransformer) ||
                                       (m_oModel.ApparatusType == EApparatus.InstrumentTransformer)));
         }
      }

      #region Constructor, and related property accessors

      /// <summary>
      /// Default constructor
      /// </summary>
      public BushingPanel() {
         // Runs first because the designer creates splitContainer1 and gridSummary, which the
         // following lines use.
         InitializeComponent();

         Dock = System.Windows.Forms.DockStyle.Fill;

         // Replaces the gradient backgrounds that InitializeComponent set on both split panels
         // with a solid color.
         splitContainer1.Panel1.BackgroundColor = new BrushInfo(System.Drawing.Color.AliceBlue);
         splitContainer1.Panel2.BackgroundColor = new BrushInfo(System.Drawing.Color.AliceBlue);
         gridSummary.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;

         // The tap and unit lists are filled once here, before any grid binds to them.
         BuildLists();
      }


      /// <summary>
      /// Grids are set up and labelled before the banners are expanded, and DoLayout runs last,
      /// after the base load. Parent must already be set, since its SizeChanged is subscribed here.
      /// </summary>
      protected override void OnLoad(EventArgs e) {
         InitializeGrid();
         InitializeLiterals();
         InitializeButtons();
         ExpandTableBanners(gridSummary, gridExpertSystemReq, gridBushingDetail);

         // The summary grid sizes against the upper split panel and the detail grid against the
         // lower one. InitializeComponent already assigns the same parents, and the assignment is
         // repeated here after the grids are set up.
         gridSummary.SizingParent = splitContainer1.Panel1;
         gridBushingDetail.SizingParent = splitContainer1.Panel2;

         // A size change of any of the three grids or of the parent reruns DoLayout, which
         // recenters the grids. m_bInLayout keeps these calls from nesting while DoLayout moves
         // controls.
         gridSummary.SizeChanged += widget_SizeChanged;
         Parent.SizeChanged += widget_SizeChanged;
         gridExpertSystemReq.SizeChanged += widget_SizeChanged;
         gridBushingDetail.SizeChanged += widget_SizeChanged;

         // Click and KeyDown move the caret in the summary grid, and each pass hands SelectRow's
         // result to NotifyModelChanged.
         gridSummary.Click += grid1_Click;
         gridSummary.KeyDown += grid1_Keydown;

         // Replace and Clone act on the nameplate of the selected row, or on the first nameplate
         // when no row is selected.
         btnReplace.Click += btnReplace_Click;
         btnClone.Click += btnClone_Click;

         base.OnLoad(e);

         DoLayout();
      }

      /// <summary>
      /// Shared handler for every SizeChanged event subscribed in OnLoad.
      /// </summary>
      void widget_SizeChanged(object oSender, EventArgs e) {

         DoLayout();
      }

      /// <summary>
      /// Clicks on the banner or header rows, above RFIRST, select nothing. e is cast to
      /// MouseEventArgs, so this handler expects Click to be raised by the mouse.
      /// </summary>
      void grid1_Click(object sender, EventArgs e) { //Select a row from a click or arrow.
         int ixRow, ixCol;
         System.Drawing.Point oLoc = ((MouseEventArgs)e).Location;

         // PointToRowCol turns the pixel location into grid coordinates. Only the row is used, so
         // a click anywhere on a bushing row selects that row.
         gridSummary.PointToRowCol(oLoc, out ixRow, out ixCol);
         // Example: a click on row 4 selects list index 1. A click on header row 2 passes -1,
         // which SelectRow treats as out of range, so it returns false and no change is reported.
         NotifyModelChanged(SelectRow(ixRow < RFIRST ? -1 : ixRow));
         return;
      }

      void grid1_Keydown(object sender, KeyEventArgs e) {
         // Down from the last row, or with nothing selected, wraps to the first bushing; Up from
         // the first wraps to the last. Handled keeps the grid from also moving its current cell.
         if (e.KeyCode == Keys.Down) {
            // Rows are 1-based, so RowCount is the last bushing row. With 3 bushings RowCount is
            // 5, and Down on row 5 goes back to row 3.
            if (m_ixRowSelected < 0 || m_ixRowSelected == gridSummary.RowCount)
               NotifyModelChanged(SelectRow(RFIRST));
            else
               NotifyModelChanged(SelectRow(m_ixRowSelected + 1));
            e.Handled = true;
         }
         else if (e.KeyCode == Keys.Up) {
            // Up on row 3, or with nothing selected (-1), jumps to row RowCount, the last bushing.
            if (m_ixRowSelected <= RFIRST)
               NotifyModelChanged(SelectRow(gridSummary.RowCount));
            else
               NotifyModelChanged(SelectRow(m_ixRowSelected - 1));
            e.Handled = true;
         }
      }

      /// <summary>
      /// Asks for confirmation, then creates a replacement for the selected nameplate, marks the
      /// old nameplate replaced, and moves focus to the new last row.
      /// </summary>
      void btnReplace_Click(object sender, EventArgs e) { //Replace button click handler

         // CurrentSessionCheck runs before any model change, and a false result leaves the model
         // and the grid untouched.
         if (!CurrentSessionCheck()) {
            return;
         }

         Nameplate nameplate = m_oModel.Nameplate;
         // With no selected row, the first nameplate is used. The summary resync disables this
         // button when the list is empty.
         BushingNameplate nameplateBushing = nameplate.BushingNameplateList[m_ixRowSelected < 0 ? 0 : m_ixRowSelected - RFIRST];
         // The instance can be null when the current session holds no bushing for this nameplate.
         // The prompt then has no designation to show, and DuplicateBushing marks only the
         // nameplate.
         Bushing bushing = FindBushingInstance(nameplateBushing.Id);

         string sCurDesignation = "";
         if (bushing != null)
            sCurDesignation = bushing.Designation;

         // ConfirmReplace builds its prompt from the serial first and falls back to the
         // designation.
         if (ConfirmReplace(sCurDesignation, nameplateBushing.SerialNumber)) {
            DuplicateBushing(bushing, nameplateBushing, true);
            // UpdatePanel puts the selection on the last row and raises the change notice.
            UpdatePanel(nameplate);
            // ix is the count after the addition, so with 4 nameplates focus goes to row 3 + 4 - 1
            // = 6, column 3 (serial number).
            int ix = nameplate.BushingNameplateList.Count;

            //Move the focus to the new row  
            gridSummary.CurrentCell.MoveTo(s_ixRow1stGrid1 + ix - 1, 3, GridSetCurrentCellOptions.SetFocus);
            gridSummary.Focus();

         }
      }

      /// <summary>
      /// Lets the user pick another bushing in MoveBushingDialog. On OK, it passes the selected
      /// nameplate's id and the chosen id to MoveBushing and refreshes the panel.
      /// </summary>
      void btnMove_Click(object sender, EventArgs e) { //Move button click handler

         if (!CurrentSessionCheck()) {
            return;
         }

         Nameplate nameplate = m_oModel.Nameplate;
         BushingNameplate nameplateBushing = nameplate.BushingNameplateList[m_ixRowSelected < 0 ? 0 : m_ixRowSelected - RFIRST];
         Bushing bushing = FindBushingInstance(nameplateBushing.Id);

         MoveBushingDialog form = new MoveBushingDialog(m_oModel, nameplateBushing);
         if (DialogResult.OK == form.ShowDialog()) {
            MoveBushing(nameplateBushing.Id, form.SelectedBushingID);
            UpdatePanel(nameplate);
         }
         // Disposed after either result, because a form shown with ShowDialog is not disposed when
         // it closes.
         form.Dispose();
      }

      /// <summary>
      /// Follows the same flow as Replace, but the original bushing keeps its status and
      /// designation, and both stay in service.
      /// </summary>
      void btnClone_Click(object sender, EventArgs e) { //Clone button click handler

         if (!CurrentSessionCheck()) {
            return;
         }

         Nameplate nameplate = m_oModel.Nameplate;
         BushingNameplate nameplateBushing = nameplate.BushingNameplateList[m_ixRowSelected < 0 ? 0 : m_ixRowSelected - RFIRST];
         Bushing bushing = FindBushingInstance(nameplateBushing.Id);

         string sCurDesignation = "";
         if (bushing != null)
            sCurDesignation = bushing.Designation;

         if (ConfirmClone(sCurDesignation, nameplateBushing.SerialNumber)) {
            // false selects the clone path of DuplicateBushing, so neither status nor designation
            // is touched.
            DuplicateBushing(bushing, nameplateBushing, false);
            UpdatePanel(nameplate);
            // As in Replace, the focus target is RFIRST + count - 1: a fifth nameplate puts focus
            // on row 7.
            int ix = nameplate.BushingNameplateList.Count;

            //Move the focus to the new row  
            gridSummary.CurrentCell.MoveTo(s_ixRow1stGrid1 + ix - 1, 3, GridSetCurrentCellOptions.SetFocus);
            gridSummary.Focus();

         }
      }

      /// <summary>
      /// Make a copy both the nameplate instance and the bushing instance
      /// </summary>
      /// <param name="oBushing">The bushing to be cloned. (may be empty)</param>
      /// <param name="oOldNameplate">The nameplate to be cloned</param>
      /// <param name="bIsReplace">Replace or clone operation</param>
      void DuplicateBushing(Bushing oBushing, BushingNameplate oOldNameplate, bool bIsReplace) {
         // The new bushing and its nameplate are created first so the old nameplate's fields can
         // be copied into the new one.
         Bushing oBushingNew = DtaDispatcher.Model.AddBushing();
         // The nameplate is fetched by the new bushing's id, so this step relies on AddBushing
         // having created a nameplate for that id.
         BushingNameplate oNewNameplate = m_oModel.GetNameplateBushing(oBushingNew.Id);
         oOldNameplate.Clone(oNewNameplate);

         // On replace, the designation passes to the new bushing and is blanked on the old one, so
         // no two bushings in the session share it. A clone keeps both in service and leaves the
         // new bushing with the designation AddBushing gave it.
         if (bIsReplace) {
            if (oBushing != null) {
               oBushing.Status = EBushingStatus.Replaced;
               oBushingNew.Designation = oBushing.Designation;
               oBushing.Designation = string.Empty;
            }
            // The old nameplate is marked even when the session has no instance for it (oBushing
            // null).
            oOldNameplate.Status = EBushingStatus.Replaced;
            oOldNameplate.ReplacementDate_UTC = DateTime.UtcNow;
         }
      }

      /// <summary>
      /// The moved bushing takes over the destination's designation, and the destination is marked
      /// replaced. If the destination has no instance in the current session, the moved bushing
      /// gets an empty designation.
      /// </summary>
      void MoveBushing(System.Guid oBushingIdToMove, System.Guid oDestinationBushingId) {
         BushingNameplate oBushingNameplateToMove = m_oModel.GetNameplateBushing(oBushingIdToMove);
         BushingNameplate oDestinationBushingNameplate = m_oModel.GetNameplateBushing(oDestinationBushingId);

         // The destination nameplate is marked and stamped before its instance is looked up, so
         // this happens even when the session has no instance for it.
         oDestinationBushingNameplate.Status = EBushingStatus.Replaced;
         oDestinationBushingNameplate.ReplacementDate_UTC = DateTime.UtcNow;

         Bushing oBushingToMove = FindBushingInstance(oBushingNameplateToMove.Id);
         Bushing oDestinationBushing = FindBushingInstance(oDestinationBushingNameplate.Id);
         string sDestinationDesignation = string.Empty;
         // The destination's designation is read before it is blanked so it can be handed to the
         // moved bushing below.
         if (oDestinationBushing != null) {
            sDestinationDesignation = oDestinationBushing.Designation;
            oDestinationBushing.Designation = "";
            oDestinationBushing.Status = EBushingStatus.Replaced;
         }
         if (oBushingToMove != null) {
            oBushingToMove.Designation = sDestinationDesignation;
         }
      }

      /// <summary>
      /// Returns true only for Yes. The generic text is used unless the serial, or failing that the
      /// designation, is non-empty; a serial "SN1" gives the serial variant formatted with "SN1".
      /// </summary>
      bool ConfirmReplace(string sDesignation, string sSerialNumber) {
         bool result = false;
         string sMsg = LocalizedStrings.SR.AppBushing_SumryReplace;

         if (sSerialNumber != null && sSerialNumber.Length > 0)
            sMsg = String.Format(LocalizedStrings.SR.AppBushing_SumryReplaceSN, sSerialNumber);
         else if (sDesignation != null && sDesignation.Length > 0)
            sMsg = String.Format(LocalizedStrings.SR.AppBushing_SumryReplaceDesignation, sDesignation);

         if (DialogResult.Yes == MessageBox.Show(sMsg, "", MessageBoxButtons.YesNo))
            result = true;

         return result;
      }

      /// <summary>
      /// Works like ConfirmReplace but with the clone texts. The serial again takes precedence over
      /// the designation.
      /// </summary>
      bool ConfirmClone(string sDesignation, string sSerialNumber) {
         bool result = false;

         string sMsg = LocalizedStrings.SR.AppBushing_SumryClone;
         if (sSerialNumber != null && sSerialNumber.Length > 0)
            sMsg = String.Format(LocalizedStrings.SR.AppBushing_SumryCloneSN, sSerialNumber);
         else if (sDesignation != null && sDesignation.Length > 0)
            sMsg = String.Format(LocalizedStrings.SR.AppBushing_SumryCloneDesignation, sDesignation);

         if (DialogResult.Yes == MessageBox.Show(sMsg, "", MessageBoxButtons.YesNo))
            result = true;

         return result;
      }

      #endregion

      #region Functions dealing with resyncing the UI back to the data model
      /// <summary>
      /// Reloads m_oModel from DtaDispatcher and rebuilds the three grids through
      /// ResyncSingleGridToModel. The summary goes first and may set m_ixRowSelected, which the
      /// expert and detail grids then read.
      /// </summary>
      protected override void ResyncToModel() {
         // The previous model is kept only so the check below can tell whether a different model
         // was loaded.
         DataModel oOldModel = m_oModel;
         m_oModel = DtaDispatcher.Model;

         if (m_oModel != null) {
            // InitRowSelection reads m_oModel.Nameplate, so it is skipped when there is no model.
            InitRowSelection();
         }

         ResyncSingleGridToModel(gridSummary, true);
         ResyncSingleGridToModel(gridExpertSystemReq, true);
         ResyncSingleGridToModel(gridBushingDetail, true);

         // The splitter is reset to a quarter of the height only for a new or missing model, so
         // the user's drag survives ordinary resyncs. A height of 866 gives 216.
         if (m_oModel == null || oOldModel != m_oModel) {
            splitContainer1.SplitterDistance = splitContainer1.Height / 4;
         }
      }

      /// <summary>
      /// Dispatches to the rebuild method for the given grid; any other grid is ignored.
      /// </summary>
      protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths) {
         if (oGrid == gridSummary) {
            ResyncSummaryGridToModel();
         }

         else if (oGrid == gridExpertSystemReq) {
            ResyncExpertGridToModel();
         }

         else if (oGrid == gridBushingDetail) {
            ResyncDetailGridToModel();
         }
      }

      /// <summary>
      /// Rebuilds the summary rows, one per nameplate in list order, binding each cell to its
      /// nameplate. It also sets the delete buttons and the Replace and Clone buttons.
      /// </summary>
      void ResyncSummaryGridToModel() {
         // The add button sits in row 1, column 1, above the bushing rows.
         gridSummary.SetCellTipText(RA1, CSADD_BTN, LocalizedStrings.SR.AppBushing_AddButtonToolTip);
         // Rows 1 and 2 are the banner and the column headers, so cutting back to 2 drops every
         // bushing row before the rebuild. With 3 bushings, RowCount becomes 5 and rows 3 to 5 are
         // filled.
         gridSummary.RowCount = 2;

         if (m_oModel == null) {
            ConfigureButton(btnClone, false);
            ConfigureButton(btnReplace, false);
            return;
         }

         ClearRowSelections(gridSummary);

         List<BushingNameplate> oBushingNameplates = m_oModel.Nameplate.BushingNameplateList;
         int iNumBushings = oBushingNameplates.Count;
         if (iNumBushings > 0) {
            // iNumRows is the new RowCount, which is also the last bushing row, and it bounds
            // every style range below.
            int iNumRows = gridSummary.RowCount += iNumBushings;

            // The two ranges overlap: columns 2 and 3 receive the read-only style and then the
            // text-edit style.
            gridSummary.SetBaseStyle(EGridBaseStyle.LabelReadOnly, GridRangeInfo.Cells(RFIRST, CA1, iNumRows, CA3));
            gridSummary.SetBaseStyle(EGridBaseStyle.TextEdit, GridRangeInfo.Cells(RFIRST, CA2, iNumRows, CA9));
            // The delete column and the caret column are read-only labels, so neither can be typed
            // into.
            gridSummary.SetBaseStyle(EGridBaseStyle.LabelReadOnly, GridRangeInfo.Cells(RFIRST, CSDEL_BTN, iNumRows, CSDEL_BTN));
            gridSummary.SetBaseStyle(EGridBaseStyle.LabelReadOnly, GridRangeInfo.Cells(RFIRST, CSCARET, iNumRows, CSCARET));

            // With no row chosen yet, the first bushing is selected.
            if (m_ixRowSelected == -1) {
               SelectRow(RFIRST);
            }

            for (int ix = 0; ix < iNumBushings; ix++) {
               BushingNameplate oBushingNameplate = oBushingNameplates[ix];

               string sBushingDesignation = string.Empty;
               string sBushingSerialNumber = string.Empty;
               // The instance is looked up by nameplate id in the current session only.
               Bushing oBushing = FindBushingInstance(oBushingNameplate.Id);

               // Shown designation: a replaced instance shows the replaced label and an in-service
               // instance shows its own designation. A nameplate with no current instance is blank
               // if a later session has the bushing; otherwise it shows the replaced label when
               // the nameplate is replaced.
               if (oBushing != null) {
                  if (oBushing.Status == EBushingStatus.Replaced) {
                     sBushingDesignation = LocalizedStrings.SR.AppBushing_StatusReplace;
                  }   
                  else {
                     sBushingDesignation = oBushing.Designation;
                  }
                  sBushingSerialNumber = oBushing.SerialNumber;
               }
               else {
                  if (IsBushingInLaterSessions(oBushingNameplate.Id)) {
                     sBushingDesignation = string.Empty;
                  }
                  else {
                     if (oBushingNameplate.Status == EBushingStatus.Replaced) {
                        sBushingDesignation = LocalizedStrings.SR.AppBushing_StatusReplace;
                     }   
                     else {
                        sBushingDesignation = string.Empty;
                     }
                  }
               }

               // The serial, or the designation when the serial is blank, becomes the delete
               // button's tag and names the bushing in the delete prompt. If both are empty, the
               // prompt uses the generic text.
               if (string.IsNullOrWhiteSpace(sBushingSerialNumber)) {
                  sBushingSerialNumber = sBushingDesignation;
               }


               // The designation column is plain text rather than a binding, because its value
               // comes from status and session history above. The rest of the row binds to the
               // nameplate.
               gridSummary[RFIRST + ix, CSBSH].Text = sBushingDesignation;

               gridSummary.SetTextBinding(RFIRST + ix, CSSNM, this, null, oBushingNameplate, "SerialNumber", false);
               gridSummary.SetTextBinding(RFIRST + ix, CSMFG, this, null, oBushingNameplate, "Mfr", false);
               gridSummary.SetTextBinding(RFIRST + ix, CSTYP, this, null, oBushingNameplate, "Type", false);
               gridSummary.SetTextBinding(RFIRST + ix, CSCLS, this, null, oBushingNameplate, "ClassName", false);
               gridSummary.SetTextBinding(RFIRST + ix, CSCAT, this, null, oBushingNameplate, "CatalogNumber", false);
               // Rated kV and amps bind as decimals with format "0.0", so 13.8 shows as 13.8 and
               // 1200 shows as 1200.0.
               gridSummary.SetDecimalBinding(RFIRST + ix, CSRTD, this, null, oBushingNameplate, "kV", "0.0");
               gridSummary.SetDecimalBinding(RFIRST + ix, CSAMP, this, null, oBushingNameplate, "Amps", "0.0");
               // Creates the delete button for this one row (start and end rows are equal). Its
               // data member is "DEL", the value CellChanged switches on, and its tag is the
               // serial-or-designation string.
               SetDeleteButtons(RFIRST + ix, RFIRST + ix, CSDEL_BTN, gridSummary, LocalizedStrings.SR.AppBushing_DeleteButtonToolTip, "DEL", sBushingSerialNumber);

               // Forced, because the bushing rows were just rebuilt and a plain SelectRow of the
               // unchanged m_ixRowSelected would return early without drawing the caret.
               if (m_ixRowSelected >= 0) {
                  SelectRow(m_ixRowSelected, true);
               }
            }

            // Whether Replace is enabled depends on the selected nameplate's status. Clone is
            // enabled whenever at least one bushing exists.
            ConfigureReplaceAndMoveButtons();
            ConfigureButton(btnClone, true);
         }
         else {
            ConfigureButton(btnClone, false);
            ConfigureButton(btnReplace, false);
         }
      }

      /// <summary>
      /// Finds the bushing instance in the current session, or null if there is none.
      /// </summary>
      Bushing FindBushingInstance(Guid id) {
         List<Bushing> oBushings = m_oModel.CurrentDtaSession.Apparatus.Bushings;
         // A null bushing list is treated like an empty one, so the result is null.
         if (oBushings != null) {
            foreach (Bushing oBushing in oBushings) {
               if (id == oBushing.Id) {
                  return oBushing;
               }
            }
         }

         return null;
      }

      bool IsBushingInLaterSessions(Guid id) {
         DtaSession oDtaSession;
         List<Bushing> oBushings;

         // The code treats indices below the current one as later sessions and index 0 as the
         // current one. With the current index at 0 the loop does not run and the result is false.
         for (int iDtaSessionIndex = m_oModel.CurrentDtaSessionIndex - 1; iDtaSessionIndex >= 0; iDtaSessionIndex--) {
            // Sessions are read by position. The first match ends the search with true.
            oDtaSession = m_oModel.DtaSession[iDtaSessionIndex];
            oBushings = oDtaSession.Apparatus.Bushings;

            if (oBushings != null) {
               foreach (Bushing oBushing in oBushings) {
                  if (id == oBushing.Id) {
                     return true;
                  }
               }
            }
         }

         return false;
      }

      /// <summary>
      /// Binds the expert grid to the selected nameplate: the designation (as a combo or as text),
      /// winding, serial, manufacturer, type, rated kV, both power factors and both capacitances.
      /// Each numeric cell gets a minimum of 0.
      /// </summary>
      void ResyncExpertGridToModel() {
         String sBushingDesignation = String.Empty;
         String sExpertSystemHeader;

         // BushingCount guards the list index below. With no bushings, the grid is cleared and
         // hidden instead.
         if ((m_oModel != null) && (m_oModel.Nameplate.BushingCount() > 0)) {
            BushingNameplate oBushingNameplate = m_oModel.Nameplate.BushingNameplateList[
                                                 m_ixRowSelected < 0 ? 0 : m_ixRowSelected - RFIRST];
            Bushing oBushing = FindBushingInstance(oBushingNameplate.Id);
            bool bBushingInstanceExists = false;
            // bBushingInstanceExists decides below whether the designation cell becomes a combo
            // bound to the instance.
            if (oBushing != null) {
               bBushingInstanceExists = true;
               if (oBushing.Status == EBushingStatus.Replaced) {
                  sBushingDesignation = LocalizedStrings.SR.AppBushing_StatusReplace;
               }
               else {
                  sBushingDesignation = oBushing.Designation;
                  // The choice list is rebuilt only for an in-service instance; the other branches
                  // leave its contents as they were.
                  BuildBushingDesignations(oBushing);
               }
            }
            else {
               if (IsBushingInLaterSessions(oBushingNameplate.Id)) {
                  sBushingDesignation = string.Empty;
               }
               else {
                  if (oBushingNameplate.Status == EBushingStatus.Replaced) {
                     sBushingDesignation = LocalizedStrings.SR.AppBushing_StatusReplace;
                  }   
                  else {
                     sBushingDesignation = string.Empty;
                  }
               }
            }

            // Both a replaced instance and a nameplate-only replaced bushing arrive here, because
            // both show the replaced label.
            if (sBushingDesignation == LocalizedStrings.SR.AppBushing_StatusReplace) {
               // Only session index 0 counts as current. There a replaced bushing gets the
               // designation combo, so a designation can be picked to restore it.
               bool isCurrentSession = m_oModel != null && m_oModel.CurrentDtaSessionIndex == 0;
               if (bBushingInstanceExists && isCurrentSession) {
                  gridExpertSystemReq.SetBaseStyle(EGridBaseStyle.ComboLookup, GridRangeInfo.Cell(RXBSH_D, CXBSH_D));
                  gridExpertSystemReq.SetChoiceListBinding(RXBSH_D, CXBSH_D, this, oBushing, null, "Designation", m_cBushingDesignations);
                  gridExpertSystemReq.SetCellValue(RXBSH_D, CXBSH_D, sBushingDesignation);
               }
               else {
                  // Outside the current session, or with no instance, the replaced label is shown
                  // as plain text.
                  gridExpertSystemReq.SetCellValue(RXBSH_D, CXBSH_D, sBushingDesignation);
                  gridExpertSystemReq.SetBaseStyle(EGridBaseStyle.TextEdit, GridRangeInfo.Cells(RXBSH_D, CXBSH_D, RXBSH_D, CXBSH_D));
               }
            }
            else {
               // In this branch a non-empty designation comes only from an existing in-service
               // instance, so oBushing is never null where oBushing.Designation is read below.
               if ((sBushingDesignation != string.Empty) || bBushingInstanceExists) {
                  gridExpertSystemReq.SetBaseStyle(EGridBaseStyle.ComboLookup, GridRangeInfo.Cell(RXBSH_D, CXBSH_D));
                  gridExpertSystemReq.SetChoiceListBinding(RXBSH_D, CXBSH_D, this, oBushing, null, "Designation", m_cBushingDesignations);
                  gridExpertSystemReq.SetCellValue(RXBSH_D, CXBSH_D, oBushing.Designation);
               }
               else {
                  gridExpertSystemReq.SetBaseStyle(EGridBaseStyle.TextEdit, GridRangeInfo.Cells(RXBSH_D, CXBSH_D, RXBSH_D, CXBSH_D));
                  gridExpertSystemReq[RXBSH_D, CXBSH_D].Text = string.Empty;
               }
            }

            // The manufacturer combo binds to MfrForDisplay over m_cManufacturers. A change to it
            // comes back to CellChanged, which clears the type.
            gridExpertSystemReq.SetChoiceListBinding(RXMFG_D, CXMFG_D, this, null, oBushingNameplate, "MfrForDisplay", m_cManufacturers);

            // The type list is rebuilt for the current manufacturer before it is bound. If the
            // nameplate type is in the list neither as stored nor in its substituted form, it is
            // blanked on the model.
            BuildBushingTypeList(oBushingNameplate.Mfr);
            if ((!m_cBushingTypes.Contains(oBushingNameplate.Type)) && (!m_cBushingTypes.Contains(ValueSubstitution.GetType(oBushingNameplate.Type))) && (!m_cBushingTypes.Contains(ValueSubstitution.GetType(oBushingNameplate.Type))))
               oBushingNameplate.Type = string.Empty;
            gridExpertSystemReq.SetChoiceListBinding(RXTYP_D, CXTYP_D, this, null, oBushingNameplate, "TypeForDisplay", m_cBushingTypes);
            //Disable the type cell when the manufacturer is empty
            if (oBushingNameplate.Mfr.Trim().Length == 0) {
               gridExpertSystemReq.SetCellDisabled(RXTYP_D, CXTYP_D, true);
               gridExpertSystemReq.SetCellTipText(RXTYP_D, CXTYP_D, LocalizedStrings.SR.AppBushing_ChooseMfgFirstToolTip);
            }
            else {
               gridExpertSystemReq.SetCellTipText(RXTYP_D, CXTYP_D, "");
               gridExpertSystemReq.SetCellDisabled(RXTYP_D, CXTYP_D, false);
            }

            // Breakers skip the winding binding; InitializeLiterals makes that cell static for
            // them.
            if ((DtaDispatcher.Model != null) && !(DtaDispatcher.Model.CurrentSessionApparatus is Breaker)) {
               List<EBushingVoltage> listAvailableVoltages = new List<EBushingVoltage>();
               // TERTIARY is added only when the apparatus is neither a power nor an instrument
               // transformer.
               if (!ApparatusHasTertiaryWinding) {
                  listAvailableVoltages.Add(EBushingVoltage.Tertiary);
               }

               // Voltage binds as an enum through the data model localizer and receives the list
               // built above, which is either empty or holds TERTIARY.
               gridExpertSystemReq.SetEnumBinding(RXBSH_D, CXVOL_D, this, null, oBushingNameplate, "Voltage",
               Dta7DataModelLib.Localizer, typeof(EBushingVoltage), null, listAvailableVoltages);
            }
            // The nameplate is also passed as the tag because CellChanged runs the duplicate
            // serial check only when the tag is a BushingNameplate.
            gridExpertSystemReq.SetTextBinding(RXSNM_D, CXSNM_D, this, oBushingNameplate, oBushingNameplate, "SerialNumber", false);
            // Besides the binding, the serial is also written straight into the cell.
            gridExpertSystemReq.SetCellValue(RXSNM_D, CXSNM_D, oBushingNameplate.SerialNumber);

            // The backslashes make k and V literal, so 13.8 shows as "13.8 kV".
            gridExpertSystemReq.SetDecimalBinding(RXRTD_D, CXRTD_D, this, null, oBushingNameplate, "kV", "0.0 \\k\\V");
            // The percent sign is escaped, so the value is shown as stored and not multiplied by
            // 100: 0.42 shows as "0.420 %". RXPPF_L + 2 is data row 7, and columns 4 and 5 hold C1
            // and C2.
            gridExpertSystemReq.SetDecimalBinding(RXPPF_L + 2, CXPPF_L, this, null, oBushingNameplate, "C1pF", "0.000 \\%");
            gridExpertSystemReq.SetDecimalBinding(RXPPF_L + 2, CXPPF_L + 1, this, null, oBushingNameplate, "C2pF", "0.000 \\%");
            // Row 7, columns 6 and 7, hold the C1 and C2 capacitance.
            gridExpertSystemReq.SetDecimalBinding(RXCAP_L + 2, CXCAP_L, this, null, oBushingNameplate, "C1Cap", "0.0 \\p\\F");
            // The pF format shows a capacitance of 350 as "350.0 pF".
            gridExpertSystemReq.SetDecimalBinding(RXCAP_L + 2, CXCAP_L + 1, this, null, oBushingNameplate, "C2Cap", "0.0 \\p\\F");

            // SetMinValidation takes a label, an empty string and the minimum. All five required
            // numeric cells here get a minimum of 0.
            gridExpertSystemReq.SetMinValidation(RXPPF_L + 2, CXPPF_L, LocalizedStrings.SR.AppBushing_ReqdPctPowerFactor, "",
                                                   (double)0);
            gridExpertSystemReq.SetMinValidation(RXPPF_L + 2, CXPPF_L + 1, LocalizedStrings.SR.AppBushing_ReqdPctPowerFactor, "",
                                                   (double)0);
            gridExpertSystemReq.SetMinValidation(RXRTD_D, CXRTD_D, LocalizedStrings.SR.AppBushing_ReqdRatedVoltage, "",
                                                   (double)0);
            gridExpertSystemReq.SetMinValidation(RXCAP_L + 2, CXCAP_L, LocalizedStrings.SR.AppBushing_ReqdCapacitance, "",
                                                   (double)0);
            gridExpertSystemReq.SetMinValidation(RXCAP_L + 2, CXCAP_L + 1, LocalizedStrings.SR.AppBushing_ReqdCapacitance, "",
                                                   (double)0);
         }
         else {
            // Bindings are cleared before the grid is hidden, so no cell stays tied to an earlier
            // nameplate. The ADD case in CellChanged shows the grid again.
            ClearExpertGrid();
            gridExpertSystemReq.Hide();
         }

         sExpertSystemHeader = String.Format(LocalizedStrings.SR.AppBushing_ReqdBanner, sBushingDesignation);

         sExpertSystemHeader = String.Format(LocalizedStrings.SR.AppBushing_DetailBanner2, sBushingDesignation);

         // Cell (1, 1) of the detail grid is its banner. The designation formatted into it stays
         // empty when there is no model or no bushing.
         gridBushingDetail[1, 1].Text = sExpertSystemHeader;
      }

      /// <summary>
      /// Binds the detail grid's data columns 2, 5, 8 and 11 to the selected nameplate and to its
      /// BushingDimensions. It uses the same selected-index rule as the expert grid.
      /// </summary>
      void ResyncDetailGridToModel() {

         if ((m_oModel != null) && (m_oModel.Nameplate.BushingCount() > 0)) {
            BushingNameplate oBushingNameplate = m_oModel.Nameplate.BushingNameplateList[
                                                 m_ixRowSelected < 0 ? 0 : m_ixRowSelected - RFIRST];
            // Every dimension field below binds to this child object rather than to the nameplate.
            BushingDimensions oBushingDimensions = oBushingNameplate.BushingDimensions;
            gridBushingDetail.SetTextBinding(RA2, CA2, this, null, oBushingNameplate, "CatalogNumber", false);
            gridBushingDetail.SetDecimalBinding(RA2, CA5, this, null, oBushingNameplate, "Amps", "0.0 \\A");
            gridBushingDetail.SetDecimalBinding(RA2, CA8, this, null, oBushingNameplate, "BIL", "0.0");
            // Tap picks from m_cTap, which BuildLists filled with the two choices.
            gridBushingDetail.SetChoiceListBinding(RA2, CA11, this, null, oBushingNameplate, "Tap", m_cTap);

            gridBushingDetail.SetTextBinding(RA3, CA2, this, null, oBushingNameplate, "ClassName", false);
            // Year binds as an integer with format "0", and its minimum below is 1900.
            gridBushingDetail.SetIntegerBinding(RA3, CA5, this, null, oBushingNameplate, "YearOfMfg", "0");
            gridBushingDetail.SetTextBinding(RA3, CA8, this, null, oBushingNameplate, "Drawing", false);

            gridBushingDetail.SetTextBinding(RA4, CA2, this, null, oBushingNameplate, "Style", false);
            gridBushingDetail.SetTextBinding(RA4, CA5, this, null, oBushingNameplate, "Other", false);
            gridBushingDetail.SetTextBinding(RA4, CA8, this, null, oBushingNameplate, "SONumber", false);

            // Dimensions use three decimals, so 12.5 shows as 12.500.
            gridBushingDetail.SetDecimalBinding(RA7, CA2, this, null, oBushingDimensions, "CreepDistance", "0.000");
            gridBushingDetail.SetDecimalBinding(RA7, CA5, this, null, oBushingDimensions, "OverallLength", "0.000");
            gridBushingDetail.SetDecimalBinding(RA7, CA8, this, null, oBushingDimensions, "GsktInnerSeatDia", "0.000");
            gridBushingDetail.SetDecimalBinding(RA7, CA11, this, null, oBushingDimensions, "EffGndSleeve", "0.000");

            gridBushingDetail.SetDecimalBinding(RA8, CA2, this, null, oBushingDimensions, "TotalWeight", "0.000");
            gridBushingDetail.SetDecimalBinding(RA8, CA5, this, null, oBushingDimensions, "RecessDepth", "0.000");
            gridBushingDetail.SetDecimalBinding(RA8, CA8, this, null, oBushingDimensions, "GsktOuterSeatDia", "0.000");
            gridBushingDetail.SetDecimalBinding(RA8, CA11, this, null, oBushingDimensions, "SlotSize", "0.000");

            // Units pick from m_cUnits. InitializeGrid already made this cell a read-only combo.
            gridBushingDetail.SetChoiceListBinding(RA9, CA2, this, null, oBushingDimensions, "LengthUnits", m_cUnits);

            gridBushingDetail.SetDecimalBinding(RA12, CA2, this, null, oBushingDimensions, "FlgToBottom", "0.000");
            // The bolt count binds as a decimal with format "0", so 8 shows as 8.
            gridBushingDetail.SetDecimalBinding(RA12, CA5, this, null, oBushingDimensions, "FlgNumBolts", "0");

            gridBushingDetail.SetDecimalBinding(RA13, CA2, this, null, oBushingDimensions, "FlgToTop", "0.000");
            gridBushingDetail.SetDecimalBinding(RA13, CA5, this, null, oBushingDimensions, "FlgBoltsSize", "0.000");
            gridBushingDetail.SetDecimalBinding(RA13, CA8, this, null, oBushingDimensions, "MaxDiaBelowFlg", "0.000");
            // Tube ID uses one decimal, unlike the other dimensions, which use three.
            gridBushingDetail.SetDecimalBinding(RA13, CA11, this, null, oBushingDimensions, "TubeId", "0.0");

            gridBushingDetail.SetDecimalBinding(RA14, CA5, this, null, oBushingDimensions, "FlgCircleDia", "0.000");
            gridBushingDetail.SetDecimalBinding(RA14, CA8, this, null, oBushingDimensions, "MaxDiaAboveFlg", "0.000");
            gridBushingDetail.SetDecimalBinding(RA14, CA11, this, null, oBushingDimensions, "FlgToDrawLeadPin", "0.000");

            gridBushingDetail.SetMinValidation(RA2, CA5, LocalizedStrings.SR.AppBushing_Amps, "", (double)0);
            gridBushingDetail.SetMinValidation(RA2, CA8, LocalizedStrings.SR.AppBushing_BIL, "", (double)0);
            // Year is the only field here with a minimum other than 0.
            gridBushingDetail.SetMinValidation(RA3, CA5, LocalizedStrings.SR.AppBushing_Year, "", (double)1900);

            gridBushingDetail.SetMinValidation(RA7, CA2, LocalizedStrings.SR.AppBushing_Creep, "", (double)0);
            gridBushingDetail.SetMinValidation(RA7, CA5, LocalizedStrings.SR.AppBushing_Length, "", (double)0);
            gridBushingDetail.SetMinValidation(RA7, CA8, LocalizedStrings.SR.AppBushing_GasketInnerDia, "", (double)0);
            gridBushingDetail.SetMinValidation(RA7, CA11, LocalizedStrings.SR.AppBushing_EffGndSleeve, "", (double)0);

            gridBushingDetail.SetMinValidation(RA8, CA2, LocalizedStrings.SR.AppBushing_Weight, "", (double)0);
            gridBushingDetail.SetMinValidation(RA8, CA5, LocalizedStrings.SR.AppBushing_Depth, "", (double)0);
            gridBushingDetail.SetMinValidation(RA8, CA8, LocalizedStrings.SR.AppBushing_GasketOuterDia, "", (double)0);
            gridBushingDetail.SetMinValidation(RA8, CA11, LocalizedStrings.SR.AppBushing_SlotSize, "", (double)0);

            gridBushingDetail.SetMinValidation(RA12, CA2, LocalizedStrings.SR.AppBushing_ToBot, "", (double)0);
            gridBushingDetail.SetMinValidation(RA12, CA5, LocalizedStrings.SR.AppBushing_Bolts, "", (double)0);

            gridBushingDetail.SetMinValidation(RA13, CA2, LocalizedStrings.SR.AppBushing_ToTop, "", (double)0);
            gridBushingDetail.SetMinValidation(RA13, CA5, LocalizedStrings.SR.AppBushing_BoltSize, "", (double)0);
            gridBushingDetail.SetMinValidation(RA13, CA8, LocalizedStrings.SR.AppBushing_MaxDiameters, "", (double)0);
            gridBushingDetail.SetMinValidation(RA13, CA11, LocalizedStrings.SR.AppBushing_TubeID, "", (double)0);

            gridBushingDetail.SetMinValidation(RA14, CA5, LocalizedStrings.SR.AppBushing_CircleDia, "", (double)0);
            gridBushingDetail.SetMinValidation(RA14, CA8, LocalizedStrings.SR.AppBushing_Above, "", (double)0);
            gridBushingDetail.SetMinValidation(RA14, CA11, LocalizedStrings.SR.AppBushing_ToPin, "", (double)0);
         }
         else {
            // Mirrors the expert grid: bindings are cleared, then the grid is hidden until ADD
            // shows it again.
            ClearDetailGrid();
            gridBushingDetail.Hide();
         }
      }
      #endregion

      #region Functions dealing with cell changed events

      /// <summary>
      /// Called for edits in any of the three grids. sDataMember names the bound property or the
      /// button action (ADD, DEL). Only changes to the model set bModifiedModel, which is passed to
      /// NotifyModelChanged at the end.
      /// </summary>
      public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue) {
         bool bModifiedModel = false;
         // The nameplate is read from DtaDispatcher.Model, while most of the method works through
         // m_oModel, which ResyncToModel sets from the same dispatcher.
         Nameplate oNameplate = DtaDispatcher.Model.Nameplate;
         Bushing oBushing = null;
         bool bIsInvalid = false;

         switch (sDataMember) {
            #region "ADD"
            case "ADD":
               // ADD returns before the final NotifyModelChanged because UpdatePanel raises it and
               // selects the new last row. The lower grids are shown again, since they are hidden
               // while the list is empty.
               if (!CurrentSessionCheck()) {
                  return;
               }
               DtaDispatcher.Model.AddBushing();
               gridExpertSystemReq.Show();
               gridBushingDetail.Show();
               UpdatePanel(oNameplate);
               return;
            #endregion
            #region "DEL"
            case "DEL":
               // The row is highlighted first so it stays marked while the prompts are open.
               HighlightRow(gridSummary, ixRow);
               // A click on row 5 deletes list index 2.
               int iSelectedBushing = ixRow - RFIRST;
               // BushingInUse shows its own warning when the bushing has uses, so this branch
               // returns without a notice.
               if (!BushingInUse(iSelectedBushing)) {
                  string sMsg = LocalizedStrings.SR.AppBushing_ConfirmDelete;
                  // The tag is the serial-or-designation string set by SetDeleteButtons in the
                  // summary resync. An empty tag keeps the generic prompt.
                  string sBushingName = (String)oTag;
                  if (sBushingName.Length > 0) {
                     sMsg = LocalizedStrings.SR.AppBushing_ConfirmDeleteSpecific(sBushingName);
                  }

                  if (DialogResult.Yes == MessageBox.Show(sMsg, "", MessageBoxButtons.YesNo)) {
                     // Deletes by list index, which is why the row number was converted above.
                     DtaDispatcher.Model.DeleteBushing(iSelectedBushing);

                     // Cleared first so the SelectRow below is not skipped as a reselection of the
                     // same row. Deleting the first bushing would otherwise give row 3 again.
                     m_ixRowSelected = -1;
                     // After a delete, the row above is selected. Deleting index 2 selects index 1
                     // (row 4). Deleting index 0 keeps index 0, so row 3 shows the new first
                     // bushing.
                     iSelectedBushing -= 1;
                     if (iSelectedBushing < 0) {
                        iSelectedBushing = 0;
                     }
                     SelectRow(iSelectedBushing + RFIRST);

                     bModifiedModel = true;
                  }
                  else {
                     return;
                  }
               }
               else {
                  return;
               }
               // Only a confirmed delete reaches this point, with bModifiedModel true. A No answer
               // or a bushing in use has already returned without a notice.
               break;
            #endregion
            #region "SerialNumber"
            case "SerialNumber":
               BushingNameplate oBushingNameplate = null;
               if (oTag != null) {
                  // The exact type is checked. Only the expert grid's serial cell passes the
                  // nameplate as its tag; the summary's serial binding passes null, so it writes
                  // nothing here and bModifiedModel stays false.
                  if (oTag.GetType() == typeof(BushingNameplate)) {
                     oBushingNameplate = (BushingNameplate)oTag;

                     // Empty serials pass. A non-empty serial must differ, ignoring case, from
                     // every other nameplate's serial.
                     if (ValidateSerialNumber((String)oNewValue, oBushingNameplate.Id)) {
                        oBushingNameplate.SerialNumber = (String)oNewValue;
                        oBushingNameplate.Autogenerated = false;

                        // The session's bushing keeps the same serial as its nameplate.
                        oBushing = m_oModel.FindBushingWithDesignation(oBushingNameplate.Id);
                        if (oBushing != null) {
                           oBushing.SerialNumber = (String)oNewValue;
                        }

                        bModifiedModel = true;
                     }
                     else {
                        // The cell is reset to the old value and flagged, so focus returns to it
                        // after the change notice.
                        gridExpertSystemReq.RefreshBinding(ixRow, ixCol, (String)oOldValue);
                        bIsInvalid = true;
                     }
                  }
               }
               break;
            #endregion
            #region "Designation"
            case "Designation":
               // Only the designation combo, which is bound with the Bushing as its tag, passes
               // this test.
               if (oTag != null && oTag.GetType() == typeof(Bushing)) {
                  oBushing = (Bushing)oTag;
                  String sNewValue = (String)oNewValue;
                  // A blank choice is not stored; the bushing keeps its current designation.
                  if (sNewValue.Trim().Length == 0) {
                     oNewValue = oOldValue;
                     bModifiedModel = true;
                     break;
                  }

                  //user must choose a valid designation
                  if (!sNewValue.Equals(oBushing.Designation) && !sNewValue.Equals(LocalizedStrings.SR.AppBushing_StatusReplace)) {
                     String sPrevDesignation = oBushing.Designation;

                     // Choosing a designation already held in this session means swapping with its
                     // holder. If the edited bushing was replaced, the holder is retired and the
                     // edited bushing returns to service before the swap.
                     if (m_oModel.CurrentSessionBushingDesignations().Contains(sNewValue)) {
                        //must check if they wnat to swap designations or shift everything down

                        Bushing otherBushing = FindAnotherBushingWithSameDesignation(sNewValue, oBushing);

                        DialogResult result = PromptSwapDesignations(oSrcGrid, oBushing, otherBushing, sNewValue, sPrevDesignation);

                        if (DialogResult.Yes == result) {
                           // The edited bushing returns to service before the holder is retired,
                           // and then the designations are exchanged. In service, with H1 on this
                           // bushing and H2 picked from the holder, this one ends with H2 and the
                           // holder with H1.
                           if (oBushing.Status == EBushingStatus.Replaced) {
                              TagReplacedBushingAsInService(oBushing);
                              TagBushingAsReplaced(otherBushing);
                           }
                           otherBushing.Designation = sPrevDesignation;
                           oBushing.Designation = sNewValue;

                           // Both nameplates follow the windings of their new designations.
                           UpdateBushingNameplateWinding(oBushing);
                           UpdateBushingNameplateWinding(otherBushing);
                        }
                        else {
                           // Any active edit is ended before RefreshBinding puts the previous
                           // designation back into the cell.
                           if (gridExpertSystemReq.CurrentCell.IsEditing)
                              gridExpertSystemReq.CurrentCell.EndEdit();

                           gridExpertSystemReq.RefreshBinding(RXBSH_D, CXBSH_D, sPrevDesignation);
                        }

                        // Set on both answers, so a notice also goes out after the cell is
                        // restored on No.
                        bModifiedModel = true;
                     }
                     else {
                        // A free designation chosen for a replaced bushing restores it to service
                        // only after the user confirms.
                        if (oBushing.Status == EBushingStatus.Replaced) {
                           DialogResult result = PromptRestoreReplacedBushing(sNewValue);
                           if (DialogResult.Yes == result) {

                              TagReplacedBushingAsInService(oBushing);
                              oBushing.Designation = sNewValue;
                              UpdateBushingNameplateWinding(oBushing);
                           }
                           else {
                              if (gridExpertSystemReq.CurrentCell.IsEditing) {
                                 gridExpertSystemReq.CurrentCell.EndEdit();
                              }

                              gridExpertSystemReq.RefreshBinding(RXBSH_D, CXBSH_D, sPrevDesignation);
                           }
                        }
                        else {
                           // An in-service bushing that takes a free designation has it stored,
                           // shown and its winding updated, with no prompt.
                           oBushing.Designation = sNewValue;
                           gridExpertSystemReq.SetCellValue(RXBSH_D, CXBSH_D, sNewValue);

                           UpdateBushingNameplateWinding(oBushing);
                        }



                        bModifiedModel = true;
                     }
                  }
               }
               break;
            #endregion
            #region "MfrForDisplay"
            case "MfrForDisplay":
               // oDataSource is the nameplate given to SetChoiceListBinding, so the type that is
               // cleared belongs to the edited nameplate.
               if ((oDataSource != null) && (oDataSource is BushingNameplate)) {
                  BushingNameplate oNP = (BushingNameplate)oDataSource;
                  // A new manufacturer clears the type, since types are listed per manufacturer.
                  // NONE and OTHER, in any case, are kept.
                  if (!oNP.Type.Equals("NONE", StringComparison.InvariantCultureIgnoreCase)
                     && !oNP.Type.Equals("OTHER", StringComparison.InvariantCultureIgnoreCase))
                     oNP.Type = string.Empty;
                  bModifiedModel = true;
               }
               break;
            #endregion
            #region "TypeForDisplay"
            case "TypeForDisplay":
               // These members only raise the change notice; no other model step runs for them
               // here.
               bModifiedModel = true;
               break;
            #endregion
            #region "CatalogNumber"
            case "CatalogNumber":
               bModifiedModel = true;
               break;
            #endregion
            #region "ClassName"
            case "ClassName":
               bModifiedModel = true;
               break;
            #endregion
            #region "kV"
            case "kV":
               bModifiedModel = true;
               break;
            #endregion
            #region "Amps"
            case "Amps":
               bModifiedModel = true;
               break;
            #endregion
            // Members not listed, such as the detail grid fields and Voltage, lead to
            // NotifyModelChanged(false).
            default:
               break;
         }

         // Every path that reaches this line notifies, and passes true only when the model
         // changed.
         NotifyModelChanged(bModifiedModel);

         //Move back to the invalid cell after notifying the change
         if (bIsInvalid) {
            // Deactivate(false) ends the current cell before focus is moved back to the rejected
            // serial.
            gridExpertSystemReq.CurrentCell.Deactivate(false);
            gridExpertSystemReq.CurrentCell.MoveTo(ixRow, ixCol, GridSetCurrentCellOptions.SetFocus);
         }
      }

      /// <summary>
      /// Sets the nameplate's Voltage to the winding that the model maps from the bushing's
      /// designation. It is called after each designation change in CellChanged.
      /// </summary>
      void UpdateBushingNameplateWinding(Bushing oBushing) {
         if (DtaDispatcher.Model.CurrentSessionApparatus is Breaker) {
            return;
         }

         //update the winding when we choose a valid designation
         EBushingVoltage oVoltage = m_oModel.GetVoltageWindingFromBushingDesignator(oBushing.Designation);
         // Breakers have no winding, and a zero enum value from the lookup is never written to the
         // nameplate.
         if (oVoltage == 0) {
            return;
         }

         // The nameplate is found by the bushing id. When none is found, nothing changes.
         BushingNameplate oBushingNameplate = m_oModel.GetNameplateBushing(oBushing.Id);
         if (oBushingNameplate != null) {
            oBushingNameplate.Voltage = oVoltage;
         }
      }

      /// <summary>
      /// Shows the swap warning, or the restore-and-replace warning, while both bushings' summary
      /// rows are highlighted, and returns the user's Yes or No.
      /// </summary>
      DialogResult PromptSwapDesignations(BoundGrid oGrid, Bushing oBushing, Bushing oOtherBushing, String sNewValue, String sOldValue) {
         // Row numbers follow the nameplate list order, so the second nameplate is row 4.
         int iCurrentBushingRow = FindBushingRowNumber(oBushing.Id);
         int iOtherBushingRow = FindBushingRowNumber(oOtherBushing.Id);

         EGridRowSelectionMode ePriorRowSelectionMode = oGrid.RowSelectionMode;

         // Single mode is used only while the prompt is open, so both rows can be highlighted.
         // Afterwards the prior mode is restored and both rows are unselected.
         oGrid.RowSelectionMode = EGridRowSelectionMode.Single;
         SetRowSelection(oGrid, GridRangeInfo.Row(iCurrentBushingRow), true);
         SetRowSelection(oGrid, GridRangeInfo.Row(iOtherBushingRow), false);

         string sMsg = string.Empty;
         // A replaced bushing gets the restore text, with sNewValue filled in twice. Otherwise the
         // text is filled with the new, old and new values.
         if (oBushing.Status == EBushingStatus.Replaced) {
            sMsg = String.Format(LocalizedStrings.SR.AppBushing_SumryRestoreAndReplaceBushing, sNewValue, sNewValue);
         }
         else {
            sMsg = String.Format(LocalizedStrings.SR.AppBushing_SumryDuplicateDesignators, sNewValue, sOldValue, sNewValue);
         }
         // A null owner makes this behave like the overloads that take no owner.
         DialogResult result = MessageBox.Show(null,
                        sMsg,
                        CysaRo.LocalizedStrings.SR.Warning,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

         oGrid.RowSelectionMode = ePriorRowSelectionMode;
         oGrid.UnSelectRow(iCurrentBushingRow);
         oGrid.UnSelectRow(iOtherBushingRow);

         return result;
      }

      /// <summary>
      /// Asks whether a replaced bushing should return to service under sNewValue. The caller
      /// checks for Yes.
      /// </summary>
      DialogResult PromptRestoreReplacedBushing(String sNewValue) {
         string sMsg = String.Format(LocalizedStrings.SR.AppBushing_SumryRestoreReplacedBushing, sNewValue);
         DialogResult result = MessageBox.Show(null,
                        sMsg,
                        CysaRo.LocalizedStrings.SR.Warning,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
         return result;
      }

      /// <summary>
      /// Enables Replace for the selected nameplate, or for index 0 with no selection, unless that
      /// nameplate is already replaced. btnMove keeps the state InitializeButtons gave it.
      /// </summary>
      void ConfigureReplaceAndMoveButtons() {
         BushingNameplate bushingInstance = m_oModel.Nameplate.BushingNameplateList[
                              m_ixRowSelected < 0 ? 0 : m_ixRowSelected - RFIRST];

         bool isReplaceEnabled = true;
         // Replace is disabled for a nameplate already marked replaced.
         if (bushingInstance.Status == EBushingStatus.Replaced) {
            isReplaceEnabled = false;
         }

         ConfigureButton(btnReplace, isReplaceEnabled);
      }
      #endregion

      #region Clear methods
      /// <summary>
      /// Clears the designation, serial and winding cells, and the manufacturer to capacitance
      /// block in row 7, columns 1 to 7.
      /// </summary>
      void ClearExpertGrid() {
         gridExpertSystemReq.ClearBinding(RXBSH_D, CXBSH_D, false);
         gridExpertSystemReq.ClearBinding(RXSNM_D, CXSNM_D, false);
         gridExpertSystemReq.ClearBinding(RXVOL_D, CXVOL_D, false);
         // Cells(7, 1, 7, 7) covers manufacturer, type, kV, both %PF values and both capacitances.
         gridExpertSystemReq.ClearBindings(GridRangeInfo.Cells(RXMFG_D, CXMFG_D, RXC2CAP_D, CXC2CAP_D));
      }

      /// <summary>
      /// Clears the bindings in data columns 2, 5, 8 and 11 that ResyncDetailGridToModel sets.
      /// </summary>
      void ClearDetailGrid() {
         // Each range runs down one data column: rows 2 to 4 for columns 2, 5 and 8, and only row
         // 2 for column 11, which holds Tap.
         gridBushingDetail.ClearBindings(GridRangeInfo.Cells(RA2, CA2, RA4, CA2));
         gridBushingDetail.ClearBindings(GridRangeInfo.Cells(RA2, CA5, RA4, CA5));
         gridBushingDetail.ClearBindings(GridRangeInfo.Cells(RA2, CA8, RA4, CA8));
         gridBushingDetail.ClearBindings(GridRangeInfo.Cells(RA2, CA11, RA2, CA11));

         gridBushingDetail.ClearBindings(GridRangeInfo.Cells(RA7, CA2, RA8, CA2));
         gridBushingDetail.ClearBindings(GridRangeInfo.Cells(RA7, CA5, RA8, CA5));
         gridBushingDetail.ClearBindings(GridRangeInfo.Cells(RA7, CA8, RA8, CA8));
         gridBushingDetail.ClearBindings(GridRangeInfo.Cells(RA7, CA11, RA8, CA11));

         gridBushingDetail.ClearBindings(GridRangeInfo.Cells(RA9, CA2, RA9, CA2));

         gridBushingDetail.ClearBindings(GridRangeInfo.Cells(RA12, CA2, RA13, CA2));
         gridBushingDetail.ClearBindings(GridRangeInfo.Cells(RA12, CA5, RA13, CA5));
         gridBushingDetail.ClearBindings(GridRangeInfo.Cells(RA12, CA8, RA13, CA8));
         gridBushingDetail.ClearBindings(GridRangeInfo.Cells(RA12, CA11, RA13, CA11));

         // Row 14 has no binding in column 2, so only columns 5, 8 and 11 are cleared.
         gridBushingDetail.ClearBindings(GridRangeInfo.Cells(RA14, CA5, RA14, CA5));
         gridBushingDetail.ClearBindings(GridRangeInfo.Cells(RA14, CA8, RA14, CA8));
         gridBushingDetail.ClearBindings(GridRangeInfo.Cells(RA14, CA11, RA14, CA11));
      }
      #endregion

      #region Helper methods

      /// <summary>
      /// Fills the designation choice list with DefaultBushingDesignations.Designations, in the
      /// order they are listed.
      /// </summary>
      void BuildBushingDesignations(Bushing bushing) {
         // Rebuilt from DefaultBushingDesignations on each call.
         m_cBushingDesignations.Clear();

         // Nothing is filtered out, so designations already held by other bushings stay in the
         // list; picking one leads to the swap prompt in CellChanged.
         foreach (String value in DefaultBushingDesignations.Designations) {
            m_cBushingDesignations.Add(value);
         }
      }

      Bushing FindAnotherBushingWithSameDesignation(String sNewDesignation,
                                                   Bushing oBushingWithLocationValue) {
         List<Bushing> bushings = m_oModel.CurrentSessionApparatus.Bushings;
         Bushing result = null;
         // The match ignores case and skips the edited bushing itself; the result is null when no
         // other bushing holds the designation.
         foreach (Bushing otherBushing in bushings) {
            // Identity is by reference and case is ignored, so "h1" matches another bushing's
            // "H1".
            if (!object.ReferenceEquals(otherBushing, oBushingWithLocationValue) &&
                otherBushing.Designation.Equals(sNewDesignation, StringComparison.CurrentCultureIgnoreCase)) {
               result = otherBushing;
               break;
            }
         }
         return result;
      }

      int FindBushingRowNumber(Guid id)
      {
         // Returns RFIRST + list index, so the second nameplate is on row 4. An id not in the list
         // yields 2 + Count, the last row.
         int ixRow = 2; //This is blank column so start on third row
         Nameplate section = DtaDispatcher.Model.Nameplate;
         foreach (BushingNameplate oBushing in section.BushingNameplateList)
         {
            // The increment comes before the test, so the first nameplate gives 3, which is
            // RFIRST.
            ixRow++;
            if (oBushing.Id == id) {
               break;
            }
         }
         return ixRow;
      }

      void UpdatePanel(Nameplate oNameplate) {

         // RFIRST + Count - 1 is the last bushing row, so 4 bushings give row 6.
         // Because m_ixRowSelected is set first, the SelectRow below sees the same row and returns
         // false without drawing the caret. The caret is drawn by a forced select, such as the one
         // in ResyncSummaryGridToModel.
         m_ixRowSelected = RFIRST + oNameplate.BushingNameplateList.Count - 1;
         // The change notice is raised with true whatever actually changed.
         NotifyModelChanged(true);
         SelectRow(RFIRST + oNameplate.BushingNameplateList.Count - 1);
      }

      bool ValidateSerialNumber(String sNewSerialNumber, Guid oBushingId) {
         // An empty serial is always accepted. A clash, ignoring case, with another nameplate's
         // serial is reported to the user and rejected.
         if (sNewSerialNumber.Length > 0) {
            foreach (BushingNameplate oBushingNameplate in m_oModel.Nameplate.BushingNameplateList) {
               if ((oBushingNameplate.Id != oBushingId) &&
                   (String.Equals(sNewSerialNumber, oBushingNameplate.SerialNumber, StringComparison.CurrentCultureIgnoreCase))) {
                  // The message names the rejected value, and the false result makes CellChanged
                  // restore the old one.
                  string sMsg = String.Format(LocalizedStrings.SR.AppBushing_SNAlreadyUsed, sNewSerialNumber);
                  MessageBox.Show(sMsg, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                  return false;
               }
            }
         }
         return true;
      }

      /// <summary>
      /// Returns true when the designation is unchanged or not held in the current session.
      /// Otherwise it shows an error naming the designation and returns false. The unchanged test
      /// is an exact, case-sensitive comparison.
      /// </summary>
      bool ValidateDesignation(String sDesignation, String sOldDesignation) {

         if (!sDesignation.Equals(sOldDesignation)) {
            if (m_oModel.CurrentSessionBushingDesignations().Contains(sDesignation)) {
               string sMsg = String.Format(LocalizedStrings.SR.AppBushing_SumryInvalidDesignation, sDesignation);
               MessageBox.Show(sMsg, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
               return false;
            }
         }
         return true;
      }

      /// <summary>
      /// Takes a list index, as computed from the row in the DEL case, not a grid row.
      /// </summary>
      bool BushingInUse(int iSelectedBushing) {
         bool bResult = false;
         BushingNameplate oBushingNameplate = m_oModel.Nameplate.BushingNameplateList[iSelectedBushing];

         // Any non-zero use count blocks deletion and shows a warning.
         if (m_oModel.GetBushingUseCount(oBushingNameplate.Id) != 0) {
            bResult = true;
            MessageBox.Show(LocalizedStrings.SR.AppBushing_NoDelete, CysaRo.LocalizedStrings.SR.Information, MessageBoxButtons.OK, MessageBoxIcon.Warning);
         }

         return bResult;
      }

      /// <summary>
      /// Bushing and nameplate are marked together and stamped with the UTC time. Nothing changes
      /// when the bushing has no nameplate.
      /// </summary>
      void TagBushingAsReplaced(Bushing oBushing) {
         BushingNameplate oNameplate = m_oModel.GetNameplateBushing(oBushing.Id);
         if (oNameplate != null) {
            oBushing.Status = EBushingStatus.Replaced;
            oNameplate.Status = EBushingStatus.Replaced;
            oNameplate.ReplacementDate_UTC = DateTime.UtcNow;
         }
      }

      /// <summary>
      /// Reverses TagBushingAsReplaced: both statuses return to in service and the replacement date
      /// is reset to DataModel.NullDate(). Nothing changes when the bushing has no nameplate.
      /// </summary>
      void TagReplacedBushingAsInService(Bushing oBushing) {
         BushingNameplate oNameplate = m_oModel.GetNameplateBushing(oBushing.Id);
         if (oNameplate != null) {
            oBushing.Status = EBushingStatus.InService;
            oNameplate.Status = EBushingStatus.InService;
            oNameplate.ReplacementDate_UTC = DataModel.NullDate();
         }
      }

      /// <summary>
      /// Walks DtaSession in index order and returns the first non-blank designation that
      /// FindBushingDesignation reports for the bushing, or an empty string if there is none.
      /// </summary>
      String FindLastKnownBushingDesignation(Bushing oBushing) {
         foreach (DtaSession currentSession in m_oModel.DtaSession) {
            String sDesignation = m_oModel.FindBushingDesignation(oBushing.Id, currentSession);
            if (!String.IsNullOrWhiteSpace(sDesignation)) {
               return sDesignation;
            }
         }
         return string.Empty;
      }

      /// <summary>
      /// Sums row heights from row 1 through RowCount - 1. Row 0 and row RowCount are not counted,
      /// so a grid with RowCount 3 and 23 px rows gives 46.
      /// </summary>
      int GetGridHeight(BoundGrid oGrid) {
         int iHeight = 0;
         for (int ix = 1; ix < oGrid.RowCount; ix++) {
            iHeight += oGrid.GetRowHeight(ix);
         }
         return iHeight;
      }
      #endregion

      #region "Functions to handle row highlighting and unhighlighting"
      protected bool SelectRow(int ixRow) {
         return SelectRow(ixRow, false);
      }

      protected bool SelectRow(int ixRow, bool bForceSelect) {
         bool bResult = false;


         // Reselecting the current row does nothing and returns false unless forced, so callers
         // can pass the result straight to NotifyModelChanged.
         if (ixRow == m_ixRowSelected && !bForceSelect) {
            return false;
         }

         if (m_ixRowSelected >= 0) {
            // The caret is cleared from the old row before the range test. An out-of-range request
            // therefore removes the caret but leaves m_ixRowSelected unchanged.
            gridSummary[m_ixRowSelected, CSCARET].Text = string.Empty;
         }

         // Rows are 1-based, so RowCount is the last bushing row. Anything outside
         // RFIRST..RowCount, including -1, selects nothing.
         if (ixRow >= RFIRST && ixRow <= gridSummary.RowCount) {
            // The grid scrolls first so the new caret row is in view when it is drawn.
            gridSummary.ScrollCellInView(ixRow, CSCARET);
            gridSummary[ixRow, CSCARET].Text = ">>";
            m_ixRowSelected = ixRow;
            bResult = true;
         }
         return bResult;
      }

      /// <summary>
      /// The selection is reset when there are no bushings or another file has been opened, so a
      /// row number from the previous file is not reused.
      /// </summary>
      void InitRowSelection() {
         if (m_oModel.Nameplate.BushingCount() <= 0) {
            m_ixRowSelected = -1;
         }
         else {
            // The file name is remembered, so later resyncs of the same file keep the selected
            // row.
            if (!m_sCurrentFile.Equals(DtaDispatcher.CurrentOpenFile)) {
               m_ixRowSelected = -1;
               m_sCurrentFile = DtaDispatcher.CurrentOpenFile;
            }
         }
      }
      #endregion

      #region Populate StringCollection lists
      /// <summary>
      /// Runs once, from the constructor. AddRange appends, so a second call would list the tap and
      /// unit choices twice.
      /// </summary>
      void BuildLists() {

         BuildManufacturersList();

         m_cTap.AddRange(asTap);

         m_cUnits.AddRange(asUnits);

      }

      void BuildBushingTypeList(String sMfr) {

         // m_cBushingTypes is emptied on every call. With a blank manufacturer, nothing more is
         // done.
         m_cBushingTypes.Clear();

         if (sMfr.Trim().Length > 0) {
            string sMfrCode = ManufacturerTable.MfrCode(sMfr);
         }
      }
      #endregion

      #region Convenience functions used in OnLoad
      /// <summary>
      /// Passes true as the third argument to the three-argument overload.
      /// </summary>
      void ConfigureButton(Button oBtn, Boolean bState) {
         ConfigureButton(oBtn, bState, true);
         // With CausesValidation off, moving focus to these buttons does not raise Validating on
         // the control being left.
         oBtn.CausesValidation = false;
      }

      /// <summary>
      /// Hides the zero header row and column of all three grids, and the banner rows of the
      /// summary and expert grids. It then sets sizing and selection behavior, each grid's block
      /// inside BeginUpdate and EndUpdate.
      /// </summary>
      void InitializeGrid() {

         /*****************************************************************************/
         /* Set up nameplate grid                                                     */
         /*****************************************************************************/
         gridSummary.BeginUpdate();
         gridSummary.HideCols[0] = true;
         gridSummary.HideRows[0] = true;
         gridSummary.HideRows[RSBNR_L] = true;
         gridSummary.Top = 5; //Needed so that the grid doesn't move when switching panels ???
         gridSummary.ForceVerticalFitToParent = true;
         // The two header rows stay in view while bushing rows scroll.
         gridSummary.Rows.FrozenCount = 2;

         // The selected row is shown by the ">>" caret in column 1, not by grid row selection.
         gridSummary.RowSelectionMode = EGridRowSelectionMode.Disabled;

         //Configure blank banner at RowSelection column and Row Header 2s

         BuildAddaRowButton(RSBNR_L + 1, CSBSH, CSADD_BTN, gridSummary, LocalizedStrings.SR.AppBushing_AddButtonToolTip, new string[] { "ADD" });
         gridSummary.EndUpdate();

         /*****************************************************************************/
         /* Set up expert system required grid                                        */
         /*****************************************************************************/
         gridExpertSystemReq.BeginUpdate();
         gridExpertSystemReq.Top = 5; //Needed so that the grid doesn't move when switching panels ???
         gridExpertSystemReq.HideRows[0] = true;
         gridExpertSystemReq.HideRows[RXBNR_L] = true;
         gridExpertSystemReq.HideCols[0] = true;
         // The expert grid is sized to its cells exactly; both of its scrollbars are disabled in
         // InitializeComponent.
         gridExpertSystemReq.ForceGridToExactSize = true;

         gridExpertSystemReq.EndUpdate();

         // Drop-down lists in the expert grid show up to 25 entries.
         gridExpertSystemReq.DropDownRowCount = 25;
         /*****************************************************************************/
         /* Set up bushing details grid                                               */
         /*****************************************************************************/
         gridBushingDetail.BeginUpdate();

         gridBushingDetail.HideRows[0] = true;
         gridBushingDetail.HideCols[0] = true;
         gridBushingDetail.ForceVerticalFitToParent = true;

         // The units cell (row 9, column 2) becomes a read-only combo before the detail resync
         // binds m_cUnits to it.
         gridBushingDetail.SetBaseStyle(RA9, CA2, EGridBaseStyle.ComboEditRO);

         gridBushingDetail.EndUpdate();
      }

      void InitializeLiterals() {         
         // Replaces the designer's placeholder header texts with localized strings. It runs only
         // from OnLoad, so the apparatus type is read once, at load.
         gridSummary[RSHDR_L, CSSNM].Text = LocalizedStrings.SR.AppBushingSumry_SerialNum;
         gridSummary[RSHDR_L, CSMFG].Text = LocalizedStrings.SR.AppBushingSumry_Mfg;
         gridSummary[RSHDR_L, CSTYP].Text = LocalizedStrings.SR.AppBushingSumry_Type;
         gridSummary[RSHDR_L, CSCLS].Text = LocalizedStrings.SR.AppBushingSumry_Class;
         gridSummary[RSHDR_L, CSCAT].Text = LocalizedStrings.SR.AppBushingSumry_CatNum;
         gridSummary[RSHDR_L, CSRTD].Text = LocalizedStrings.SR.AppBushingSumry_RatedVoltage;
         gridSummary[RSHDR_L, CSAMP].Text = LocalizedStrings.SR.AppBushingSumry_Amps;

         gridExpertSystemReq[RXEXP_L, CXEXP_L].Text = LocalizedStrings.SR.AppBushing_ReqdHdr;

         // For breakers, the winding label and cell are made static and blank, and both
         // designation headers show the pole label.
         if ((DtaDispatcher.Model != null) && (DtaDispatcher.Model.CurrentSessionApparatus is Breaker)) {
            // Make the Winding cells static for breaker since no multiple bushings can be used.
            gridExpertSystemReq[RXVOL_L, CXVOL_L].CellType = "Static";
            gridExpertSystemReq[RXVOL_D, CXVOL_D].CellType = "Static";
            gridExpertSystemReq.SetBaseStyle(EGridBaseStyle.LabelReadOnly, GridRangeInfo.Cells(RXVOL_L, CXVOL_L, RXVOL_D, CXVOL_D));
            gridExpertSystemReq[RXVOL_L, CXVOL_L].Text = string.Empty;

            gridSummary[RSHDR_L, CSBSH].Text = LocalizedStrings.SR.Breaker_Overall_Pole;

            gridExpertSystemReq[RXBSH_L, CXBSH_L].Text = LocalizedStrings.SR.Breaker_Overall_Pole;
         }
         else {
            gridSummary[RSHDR_L, CSBSH].Text = LocalizedStrings.SR.AppBushing_ReqdDesignation;
            gridExpertSystemReq[RXBSH_L, CXBSH_L].Text = LocalizedStrings.SR.AppBushing_ReqdDesignation;
            // Non-breakers get the winding label at row 2, column 3, the same cell the breaker
            // branch blanks.
            gridExpertSystemReq[RXBSH_L, CXVOL_L].Text = LocalizedStrings.SR.AppBushing_SumryWinding;
         }

         gridExpertSystemReq[RXSNM_L, CXSNM_L].Text = LocalizedStrings.SR.AppBushing_ReqdSerialNum;

         gridExpertSystemReq[RXMFG_L, CXMFG_L].Text = LocalizedStrings.SR.AppBushing_ReqdMfg;
         gridExpertSystemReq[RXTYP_L, CXTYP_L].Text = LocalizedStrings.SR.AppBushing_ReqdType;
         gridExpertSystemReq[RXRTD_L, CXRTD_L].Text = LocalizedStrings.SR.AppBushing_ReqdRatedVoltage;
         gridExpertSystemReq[RXPPF_L, CXPPF_L].Text = LocalizedStrings.SR.AppBushing_ReqdPctPowerFactor;
         gridExpertSystemReq[RXCAP_L, CXCAP_L].Text = LocalizedStrings.SR.AppBushing_ReqdCapacitance;

         // The C1 and C2 labels appear twice, once under the %PF header and once under the
         // capacitance header.
         gridExpertSystemReq[RXC11_L, CXC11_L].Text = LocalizedStrings.SR.AppBushing_ReqdC1;
         gridExpertSystemReq[RXC12_L, CXC12_L].Text = LocalizedStrings.SR.AppBushing_ReqdC1;
         gridExpertSystemReq[RXC21_L, CXC21_L].Text = LocalizedStrings.SR.AppBushing_ReqdC2;
         gridExpertSystemReq[RXC22_L, CXC22_L].Text = LocalizedStrings.SR.AppBushing_ReqdC2;

         // Detail labels sit in columns 1, 4, 7 and 10 of each row, next to the data cells bound
         // in ResyncDetailGridToModel.
         gridBushingDetail[RA2, CA1].Text = LocalizedStrings.SR.AppBushing_CatNum;
         gridBushingDetail[RA3, CA1].Text = LocalizedStrings.SR.AppBushing_Class;
         gridBushingDetail[RA4, CA1].Text = LocalizedStrings.SR.AppBushing_Style;

         gridBushingDetail[RA2, CA4].Text = LocalizedStrings.SR.AppBushing_Amps;
         gridBushingDetail[RA3, CA4].Text = LocalizedStrings.SR.AppBushing_Year;
         gridBushingDetail[RA4, CA4].Text = LocalizedStrings.SR.AppBushing_Other;

         gridBushingDetail[RA2, CA7].Text = LocalizedStrings.SR.AppBushing_BIL;
         gridBushingDetail[RA3, CA7].Text = LocalizedStrings.SR.AppBushing_Drawing;
         gridBushingDetail[RA4, CA7].Text = LocalizedStrings.SR.AppBushing_SONum;

         gridBushingDetail[RA2, CA10].Text = LocalizedStrings.SR.AppBushing_Tap;

         gridBushingDetail[RA6, CA1].Text = LocalizedStrings.SR.AppBushing_DimsHdr;

         gridBushingDetail[RA7, CA1].Text = LocalizedStrings.SR.AppBushing_Creep;
         gridBushingDetail[RA8, CA1].Text = LocalizedStrings.SR.AppBushing_Weight;
         gridBushingDetail[RA9, CA1].Text = LocalizedStrings.SR.AppBushing_Units;

         gridBushingDetail[RA7, CA4].Text = LocalizedStrings.SR.AppBushing_Length;
         gridBushingDetail[RA8, CA4].Text = LocalizedStrings.SR.AppBushing_Depth;

         gridBushingDetail[RA7, CA7].Text = LocalizedStrings.SR.AppBushing_GasketInnerDia;
         gridBushingDetail[RA8, CA7].Text = LocalizedStrings.SR.AppBushing_GasketOuterDia;

         gridBushingDetail[RA7, CA10].Text = LocalizedStrings.SR.AppBushing_EffGndSleeve;  //Eff Gnd Sleeve
         gridBushingDetail[RA8, CA10].Text = LocalizedStrings.SR.AppBushing_SlotSize;   //Slot Size

         gridBushingDetail[RA11, CA1].Text = LocalizedStrings.SR.AppBushing_FlangeDims;
         gridBushingDetail[RA12, CA1].Text = LocalizedStrings.SR.AppBushing_ToBot;
         gridBushingDetail[RA13, CA1].Text = LocalizedStrings.SR.AppBushing_ToTop;

         gridBushingDetail[RA12, CA4].Text = LocalizedStrings.SR.AppBushing_Bolts;
         gridBushingDetail[RA13, CA4].Text = LocalizedStrings.SR.AppBushing_BoltSize;
         gridBushingDetail[RA14, CA4].Text = LocalizedStrings.SR.AppBushing_CircleDia;

         gridBushingDetail[RA12, CA7].Text = LocalizedStrings.SR.AppBushing_MaxDiameters;
         gridBushingDetail[RA13, CA7].Text = LocalizedStrings.SR.AppBushing_Below;
         gridBushingDetail[RA14, CA7].Text = LocalizedStrings.SR.AppBushing_Above;

         gridBushingDetail[RA12, CA10].Text = LocalizedStrings.SR.AppBushing_DrawLead;
         gridBushingDetail[RA13, CA10].Text = LocalizedStrings.SR.AppBushing_TubeID;
         gridBushingDetail[RA14, CA10].Text = LocalizedStrings.SR.AppBushing_ToPin;
      }

      void InitializeButtons() {
         // Texts and tooltips come from localized strings.
         btnReplace.Text = LocalizedStrings.SR.AppBushing_BtnReplace;
         btnClone.Text = LocalizedStrings.SR.AppBushing_BtnClone;
         btnMove.Text = LocalizedStrings.SR.AppBushing_BtnMove;

         toolTip1.SetToolTip(btnReplace, LocalizedStrings.SR.AppBushing_BtnReplaceToolTip);
         toolTip1.SetToolTip(btnClone, LocalizedStrings.SR.AppBushing_BtnCloneToolTip);
         toolTip1.SetToolTip(btnMove, LocalizedStrings.SR.AppBushing_BtnMoveToolTip);

         // Replace and Clone start enabled until the summary resync sets them. Move is disabled
         // and hidden.
         ConfigureButton(btnReplace, true);
         ConfigureButton(btnClone, true);
         ConfigureButton(btnMove, false);
         btnMove.Hide();

      }

      bool m_bInLayout;
      void DoLayout() {
         // Setting Left and Top below can raise SizeChanged, which calls DoLayout again; the flag
         // stops that recursion.
         if (m_bInLayout) {
            return;
         }
         m_bInLayout = true;

         // SuspendLayout and ResumeLayout batch the position changes, and ResumeLayout(false)
         // skips an immediate layout pass.
         this.SuspendLayout();

         pnlButtons.Top = gridSummary.Top;
         pnlButtons.Left = 5;

         // Configure the grid
         gridSummary.Left = Math.Max(10 + pnlButtons.Right, (Width - gridSummary.Width) / 2);
         // The lower grids are centered with a 5 px offset. The Max with 0 keeps a grid wider than
         // the panel at Left 5.
         gridExpertSystemReq.Left = 5 + Math.Max(0, (Width - gridExpertSystemReq.Width) / 2);
         gridBushingDetail.Left = 5 + Math.Max(0, (Width - gridBushingDetail.Width) / 2);

         // The detail grid sits 10 px below the expert grid.
         gridBushingDetail.Top = 10 + gridExpertSystemReq.Bottom;

         this.ResumeLayout(false);

         m_bInLayout = false;
      }

      /// <summary>
      /// Checks in-service nameplates in list order and stops at the first one with a blank serial,
      /// or whose session bushing has a blank designation. It then selects and focuses that row and
      /// cancels validation.
      /// </summary>
      private void BushingPanel_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
         // Pending edits are committed first so the check below sees them.
         PreserveEdits(gridBushingDetail);
         PreserveEdits(gridExpertSystemReq);

         bool bBlankFields = false;
         // iRow advances with the loop, so on break it is the offending row; the third nameplate
         // gives row 5.
         int iRow = RFIRST - 1;
         foreach (BushingNameplate oBushing in m_oModel.Nameplate.BushingNameplateList) {
            iRow++;
            // Only in-service nameplates are checked, for a serial number and, when the session
            // has an instance, a non-empty designation. Replaced ones are skipped.
            if (oBushing.Status == EBushingStatus.InService) {
               if (oBushing.SerialNumber.Length == 0 ) {
                  bBlankFields = true;
                  break;
               }
               else {
                  if (oBushing.Status != EBushingStatus.Replaced) {
                     Bushing oNamedBushing = FindBushingInstance(oBushing.Id);
                     if ((oNamedBushing != null) && (oNamedBushing.Designation.Length == 0)) {
                           bBlankFields = true;
                           break;
                        }
                     }
                  }
               }
            }
         // Set on every pass, so the flag clears once the fields are filled.
         DtaDispatcher.DtaMainForm.UnresolvedCriticalValidationErrors = bBlankFields;
         if (bBlankFields) {
            MessageBox.Show(LocalizedStrings.SR.AppBushing_DesignationAndSerialNumberRequired, CysaRo.LocalizedStrings.SR.Error,
                              MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Assigned before the forced SelectRow, which then draws the caret on iRow.
            m_ixRowSelected = iRow;
            NotifyModelChanged(SelectRow(m_ixRowSelected, true));
            // Focus goes to column 3, the serial number, of the row that needs attention.
            gridSummary.CurrentCell.MoveTo(m_ixRowSelected, 3, GridSetCurrentCellOptions.SetFocus);
            gridSummary.Focus();
            // Cancelling keeps focus on the panel until the row is completed.
            e.Cancel = true;
            
         }
         else {
            e.Cancel = false;
         }
      }


      #endregion

      #region Component Designer generated code
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         // Disposes the designer container, which holds the tooltip created with it, and then the
         // base control.
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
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
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle50 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle51 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle52 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle53 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle54 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle55 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle56 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle57 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle58 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle59 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle60 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle61 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle62 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle63 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle64 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle65 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle66 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle67 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle68 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle69 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle70 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle71 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle72 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle73 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle74 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle75 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle76 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle77 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle78 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle79 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle80 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle81 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle82 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle83 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle84 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle85 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle86 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle87 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle88 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle89 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle90 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle91 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle92 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle93 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle94 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle95 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle96 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle97 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle98 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle99 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle100 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle101 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle102 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle103 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle104 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle105 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle106 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle107 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle108 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle109 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle110 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle111 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.splitContainer1 = new Syncfusion.Windows.Forms.Tools.SplitContainerAdv();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnMove = new Obsaro.UI.Shared.HintPanelButton(this.components);
            this.btnClone = new Obsaro.UI.Shared.HintPanelButton(this.components);
            this.btnReplace = new Obsaro.UI.Shared.HintPanelButton(this.components);
            this.gridSummary = new Obsaro.UI.Grid.BoundGrid();
            this.gridExpertSystemReq = new Obsaro.UI.Grid.BoundGrid();
            this.gridBushingDetail = new Obsaro.UI.Grid.BoundGrid();
            this.xlsIOConfig1 = new Syncfusion.XlsIO.XlsIOConfig();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridExpertSystemReq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBushingDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.LightSteelBlue);
            this.splitContainer1.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.HotBackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128))))));
            this.splitContainer1.HotExpandLine = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(220)))));
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Vertical;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(235))))), System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(214)))), ((int)(((byte)(233))))));
            this.splitContainer1.Panel1.Controls.Add(this.pnlButtons);
            this.splitContainer1.Panel1.Controls.Add(this.gridSummary);
            this.splitContainer1.Panel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitContainer1.Panel1.Margin = new System.Windows.Forms.Padding(2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.AutoSize = true;
            this.splitContainer1.Panel2.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(194)))), ((int)(((byte)(235))))), System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(214)))), ((int)(((byte)(233))))));
            this.splitContainer1.Panel2.Controls.Add(this.gridExpertSystemReq);
            this.splitContainer1.Panel2.Controls.Add(this.gridBushingDetail);
            this.splitContainer1.Panel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitContainer1.Panel2.IgnoreThemeBackground = true;
            this.splitContainer1.Panel2.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer1.Size = new System.Drawing.Size(1032, 866);
            this.splitContainer1.SplitterDistance = 180;
            this.splitContainer1.Style = Syncfusion.Windows.Forms.Tools.Enums.Style.Metro;
            this.splitContainer1.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnMove);
            this.pnlButtons.Controls.Add(this.btnClone);
            this.pnlButtons.Controls.Add(this.btnReplace);
            this.pnlButtons.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlButtons.Location = new System.Drawing.Point(25, 11);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(90, 120);
            this.pnlButtons.TabIndex = 4;
            // 
            // btnMove
            // 
            this.btnMove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnMove.Enabled = false;
            this.btnMove.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMove.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnMove.Location = new System.Drawing.Point(3, 84);
            this.btnMove.Margin = new System.Windows.Forms.Padding(2);
            this.btnMove.Name = "btnMove";
            this.btnMove.Size = new System.Drawing.Size(80, 25);
            this.btnMove.TabIndex = 5;
            this.btnMove.Text = "$Move";
            this.btnMove.UseVisualStyleBackColor = true;
            this.btnMove.Visible = false;
            // 
            // btnClone
            // 
            this.btnClone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnClone.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClone.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnClone.Location = new System.Drawing.Point(3, 44);
            this.btnClone.Margin = new System.Windows.Forms.Padding(2);
            this.btnClone.Name = "btnClone";
            this.btnClone.Size = new System.Drawing.Size(80, 25);
            this.btnClone.TabIndex = 6;
            this.btnClone.Text = "$Clone";
            this.btnClone.UseVisualStyleBackColor = true;
            // 
            // btnReplace
            // 
            this.btnReplace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnReplace.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReplace.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnReplace.Location = new System.Drawing.Point(3, 7);
            this.btnReplace.Margin = new System.Windows.Forms.Padding(2);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(80, 25);
            this.btnReplace.TabIndex = 4;
            this.btnReplace.Text = "$Replace";
            this.btnReplace.UseVisualStyleBackColor = true;
            // 
            // gridSummary
            // 
            this.gridSummary.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell;
            this.gridSummary.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectFirstActiveCell;
            this.gridSummary.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 30),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 92),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 123),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 124),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 137),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 69),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 110),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 89),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 56),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 21)});
            this.gridSummary.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 9)});
            this.gridSummary.DefaultColWidth = 100;
            this.gridSummary.DefaultRowHeight = 23;
            this.gridSummary.ForceGridToExactSize = false;
            this.gridSummary.ForceVerticalFitToParent = false;
            this.gridSummary.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridSummary.HighlightFrozenLine = false;
            this.gridSummary.HMargin = 10;
            this.gridSummary.HorizontalThumbTrack = true;
            this.gridSummary.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.gridSummary.HScrollPixel = true;
            this.gridSummary.Location = new System.Drawing.Point(126, 11);
            this.gridSummary.MaxRows = -1;
            this.gridSummary.Name = "gridSummary";
            // 
            // gridRangeStyle1
            // 
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle2
            // 
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(10);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle3
            // 
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 3, 1);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle4
            // 
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle4.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle4.StyleInfo.Text = "$Bushings Summary";
            // 
            // gridRangeStyle5
            // 
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 10, 3, 10);
            gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle6
            // 
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.StyleInfo.Text = "$Designator";
            // 
            // gridRangeStyle7
            // 
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.Text = "$Serial#";
            // 
            // gridRangeStyle8
            // 
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.StyleInfo.Font.Italic = false;
            gridRangeStyle8.StyleInfo.Text = "$Manufacturer";
            // 
            // gridRangeStyle9
            // 
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Font.Italic = false;
            gridRangeStyle9.StyleInfo.Text = "$Type";
            // 
            // gridRangeStyle10
            // 
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle10.StyleInfo.Text = "$Class";
            // 
            // gridRangeStyle11
            // 
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.StyleInfo.Text = "$Catalog#";
            // 
            // gridRangeStyle12
            // 
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle12.StyleInfo.Font.Italic = false;
            gridRangeStyle12.StyleInfo.Text = "$Rated kV";
            // 
            // gridRangeStyle13
            // 
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle13.StyleInfo.Text = "$Amps";
            // 
            // gridRangeStyle14
            // 
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle14.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle14.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle14.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.Exclusive;
            gridRangeStyle14.StyleInfo.Text = "H1";
            // 
            // gridRangeStyle15
            // 
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 3, 4);
            gridRangeStyle15.StyleInfo.BaseStyle = "ReadOnly";
            // 
            // gridRangeStyle16
            // 
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle16.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle16.StyleInfo.Text = "(No Type on Nameplate)";
            // 
            // gridRangeStyle17
            // 
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 6, 3, 9);
            gridRangeStyle17.StyleInfo.BaseStyle = "ReadOnly";
            this.gridSummary.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            this.gridSummary.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowDragOutside)));
            this.gridSummary.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridSummary.RowCount = 3;
            this.gridSummary.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.gridSummary.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeStyles;
            this.gridSummary.Size = new System.Drawing.Size(866, 111);
            this.gridSummary.SizingParent = this.splitContainer1.Panel1;
            this.gridSummary.SmartSizeBox = false;
            this.gridSummary.TabIndex = 0;
            this.gridSummary.ThemesEnabled = true;
            this.gridSummary.UseNewLayoutApproach = false;
            this.gridSummary.UseRightToLeftCompatibleTextBox = true;
            this.gridSummary.VerticalThumbTrack = true;
            this.gridSummary.VMargin = 10;
            this.gridSummary.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.gridSummary.VScrollPixel = true;
            this.gridSummary.WatermarkString = null;
            this.gridSummary.WrapByColumns = false;
            // 
            // gridExpertSystemReq
            // 
            this.gridExpertSystemReq.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell;
            this.gridExpertSystemReq.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectFirstActiveCell;
            this.gridExpertSystemReq.ColCount = 7;
            this.gridExpertSystemReq.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 28),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 194),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 158),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 83)});
            this.gridExpertSystemReq.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 4, 5, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 6, 5, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 1, 3, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 1, 4, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 1, 6, 1),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 2, 6, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 3, 6, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 6, 2, 7)});
            this.gridExpertSystemReq.DefaultColWidth = 100;
            this.gridExpertSystemReq.DefaultRowHeight = 23;
            this.gridExpertSystemReq.ForceGridToExactSize = false;
            this.gridExpertSystemReq.ForceVerticalFitToParent = false;
            this.gridExpertSystemReq.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridExpertSystemReq.HighlightFrozenLine = false;
            this.gridExpertSystemReq.HMargin = 10;
            this.gridExpertSystemReq.HorizontalThumbTrack = true;
            this.gridExpertSystemReq.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridExpertSystemReq.HScrollPixel = true;
            this.gridExpertSystemReq.Location = new System.Drawing.Point(108, 10);
            this.gridExpertSystemReq.Margin = new System.Windows.Forms.Padding(2);
            this.gridExpertSystemReq.MaxRows = -1;
            this.gridExpertSystemReq.Name = "gridExpertSystemReq";
            // 
            // gridRangeStyle18
            // 
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle18.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle18.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame);
            gridRangeStyle18.StyleInfo.Text = "$Bushing Details";
            // 
            // gridRangeStyle19
            // 
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 7);
            gridRangeStyle19.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame);
            // 
            // gridRangeStyle20
            // 
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle20.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle20.StyleInfo.Text = "$Designation";
            // 
            // gridRangeStyle21
            // 
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle21.StyleInfo.BaseStyle = "ComboEditRO";
            gridRangeStyle21.StyleInfo.Text = "";
            // 
            // gridRangeStyle22
            // 
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle22.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle22.StyleInfo.Text = "$Winding";
            // 
            // gridRangeStyle23
            // 
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle23.StyleInfo.CellType = "ComboBox";
            gridRangeStyle23.StyleInfo.Text = "";
            // 
            // gridRangeStyle24
            // 
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle24.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle24.StyleInfo.Text = "$Serial #";
            // 
            // gridRangeStyle25
            // 
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle25.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle26
            // 
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle26.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle26.StyleInfo.Text = "$Required for Expert System";
            // 
            // gridRangeStyle27
            // 
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
            gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle27.StyleInfo.Text = "$Manufacturer";
            // 
            // gridRangeStyle28
            // 
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle28.StyleInfo.Text = "$Type";
            // 
            // gridRangeStyle29
            // 
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 3);
            gridRangeStyle29.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle29.StyleInfo.Text = "$Rated kV";
            // 
            // gridRangeStyle30
            // 
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 4);
            gridRangeStyle30.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle30.StyleInfo.Text = "$% Power Factor";
            // 
            // gridRangeStyle31
            // 
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 6);
            gridRangeStyle31.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle31.StyleInfo.Text = "$Capacitance (pF)";
            // 
            // gridRangeStyle32
            // 
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 4);
            gridRangeStyle32.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle32.StyleInfo.Text = "$C1";
            // 
            // gridRangeStyle33
            // 
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 5);
            gridRangeStyle33.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle33.StyleInfo.Text = "$C2";
            // 
            // gridRangeStyle34
            // 
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 6);
            gridRangeStyle34.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle34.StyleInfo.Text = "$C1";
            // 
            // gridRangeStyle35
            // 
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 7);
            gridRangeStyle35.StyleInfo.BaseStyle = "ColumnHeader4";
            gridRangeStyle35.StyleInfo.Text = "$C2";
            // 
            // gridRangeStyle36
            // 
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
            gridRangeStyle36.StyleInfo.BaseStyle = "ComboEditRO";
            gridRangeStyle36.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.DisallowUserInput;
            // 
            // gridRangeStyle37
            // 
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            gridRangeStyle37.StyleInfo.BaseStyle = "ComboEditRO";
            gridRangeStyle37.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.DisallowUserInput;
            gridRangeStyle37.StyleInfo.Text = "(No Type on Nameplate)";
            this.gridExpertSystemReq.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle37});
            this.gridExpertSystemReq.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowDragOutside)));
            this.gridExpertSystemReq.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridExpertSystemReq.RowCount = 7;
            this.gridExpertSystemReq.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 5)});
            this.gridExpertSystemReq.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeStyles;
            this.gridExpertSystemReq.Size = new System.Drawing.Size(815, 185);
            this.gridExpertSystemReq.SizingParent = this.splitContainer1.Panel2;
            this.gridExpertSystemReq.SmartSizeBox = false;
            this.gridExpertSystemReq.TabIndex = 0;
            this.gridExpertSystemReq.ThemesEnabled = true;
            this.gridExpertSystemReq.UseNewLayoutApproach = false;
            this.gridExpertSystemReq.UseRightToLeftCompatibleTextBox = true;
            this.gridExpertSystemReq.VerticalThumbTrack = true;
            this.gridExpertSystemReq.VMargin = 10;
            this.gridExpertSystemReq.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridExpertSystemReq.VScrollPixel = true;
            this.gridExpertSystemReq.WatermarkString = null;
            this.gridExpertSystemReq.WrapByColumns = false;
            // 
            // gridBushingDetail
            // 
            this.gridBushingDetail.AccelerateScrolling = Syncfusion.Windows.Forms.AccelerateScrollingBehavior.Control;
            this.gridBushingDetail.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell;
            this.gridBushingDetail.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectFirstActiveCell;
            this.gridBushingDetail.ColCount = 11;
            this.gridBushingDetail.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 116),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 99),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 112),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 111),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 188),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 69),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 113),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 52)});
            this.gridBushingDetail.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 1, 6, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 1, 5, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 9, 9, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 4, 9, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 3, 14, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 6, 8, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 6, 14, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 1, 11, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 1, 10, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 7, 12, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 10, 12, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 6, 4, 6)});
            this.gridBushingDetail.DefaultColWidth = 100;
            this.gridBushingDetail.DefaultRowHeight = 23;
            this.gridBushingDetail.ForceGridToExactSize = false;
            this.gridBushingDetail.ForceVerticalFitToParent = false;
            this.gridBushingDetail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridBushingDetail.HighlightFrozenLine = false;
            this.gridBushingDetail.HMargin = 10;
            this.gridBushingDetail.HorizontalThumbTrack = true;
            this.gridBushingDetail.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridBushingDetail.HScrollPixel = true;
            this.gridBushingDetail.Location = new System.Drawing.Point(25, 211);
            this.gridBushingDetail.MaxRows = -1;
            this.gridBushingDetail.Name = "gridBushingDetail";
            // 
            // gridRangeStyle38
            // 
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(7);
            gridRangeStyle38.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle39
            // 
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(9);
            gridRangeStyle39.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle40
            // 
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle40.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle40.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle40.StyleInfo.Text = "$Additional Bushing Details";
            // 
            // gridRangeStyle41
            // 
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 8);
            gridRangeStyle41.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle41.StyleInfo.Text = "";
            // 
            // gridRangeStyle42
            // 
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle42.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle42.StyleInfo.Text = "$Catalog #";
            // 
            // gridRangeStyle43
            // 
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 3, 4, 3);
            gridRangeStyle43.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle44
            // 
            gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle44.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle44.StyleInfo.Text = "$Amps";
            // 
            // gridRangeStyle45
            // 
            gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle45.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle46
            // 
            gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle46.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle46.StyleInfo.Text = "$BIL (kV)";
            // 
            // gridRangeStyle47
            // 
            gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 9, 4, 9);
            gridRangeStyle47.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle48
            // 
            gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            gridRangeStyle48.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle48.StyleInfo.Text = "$Tap";
            // 
            // gridRangeStyle49
            // 
            gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
            gridRangeStyle49.StyleInfo.CellType = "ComboBox";
            gridRangeStyle49.StyleInfo.DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.DisallowUserInput;
            // 
            // gridRangeStyle50
            // 
            gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle50.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle50.StyleInfo.Text = "$Class";
            // 
            // gridRangeStyle51
            // 
            gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle51.StyleInfo.BaseStyle = "Standard";
            // 
            // gridRangeStyle52
            // 
            gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            gridRangeStyle52.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle52.StyleInfo.Text = "$Year";
            // 
            // gridRangeStyle53
            // 
            gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 3, 6);
            gridRangeStyle53.StyleInfo.BaseStyle = "Standard";
            // 
            // gridRangeStyle54
            // 
            gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle54.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle54.StyleInfo.Text = "$Drawing";
            // 
            // gridRangeStyle55
            // 
            gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8);
            gridRangeStyle55.StyleInfo.BaseStyle = "Standard";
            // 
            // gridRangeStyle56
            // 
            gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 10, 4, 11);
            gridRangeStyle56.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle57
            // 
            gridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle57.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle57.StyleInfo.Text = "$Style";
            // 
            // gridRangeStyle58
            // 
            gridRangeStyle58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 4);
            gridRangeStyle58.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle58.StyleInfo.Text = "$Other";
            // 
            // gridRangeStyle59
            // 
            gridRangeStyle59.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
            gridRangeStyle59.StyleInfo.BaseStyle = "Standard";
            // 
            // gridRangeStyle60
            // 
            gridRangeStyle60.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 7);
            gridRangeStyle60.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle60.StyleInfo.Text = "$S.O. Number";
            // 
            // gridRangeStyle61
            // 
            gridRangeStyle61.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
            gridRangeStyle61.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle62
            // 
            gridRangeStyle62.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 7, 6, 7);
            gridRangeStyle62.StyleInfo.BaseStyle = "Standard";
            // 
            // gridRangeStyle63
            // 
            gridRangeStyle63.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 9);
            gridRangeStyle63.StyleInfo.BaseStyle = "Standard";
            // 
            // gridRangeStyle64
            // 
            gridRangeStyle64.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 11);
            gridRangeStyle64.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            // 
            // gridRangeStyle65
            // 
            gridRangeStyle65.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
            gridRangeStyle65.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle65.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle65.StyleInfo.Text = "$Physical Dimensions";
            // 
            // gridRangeStyle66
            // 
            gridRangeStyle66.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 4);
            gridRangeStyle66.StyleInfo.BaseStyle = "Standard";
            // 
            // gridRangeStyle67
            // 
            gridRangeStyle67.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
            gridRangeStyle67.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle67.StyleInfo.Text = "$Creep Dist.";
            // 
            // gridRangeStyle68
            // 
            gridRangeStyle68.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 3, 9, 3);
            gridRangeStyle68.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle69
            // 
            gridRangeStyle69.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 4);
            gridRangeStyle69.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle69.StyleInfo.Text = "$Overall Length";
            // 
            // gridRangeStyle70
            // 
            gridRangeStyle70.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 6);
            gridRangeStyle70.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle71
            // 
            gridRangeStyle71.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 7);
            gridRangeStyle71.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle71.StyleInfo.Text = "$Gasket Inner Seal Diameter";
            // 
            // gridRangeStyle72
            // 
            gridRangeStyle72.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 8);
            gridRangeStyle72.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle72.StyleInfo.Text = "";
            // 
            // gridRangeStyle73
            // 
            gridRangeStyle73.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 9);
            gridRangeStyle73.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle74
            // 
            gridRangeStyle74.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 10);
            gridRangeStyle74.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle74.StyleInfo.Text = "$Eff. Gnd Sleeve";
            // 
            // gridRangeStyle75
            // 
            gridRangeStyle75.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
            gridRangeStyle75.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle75.StyleInfo.Text = "$Total Weight";
            // 
            // gridRangeStyle76
            // 
            gridRangeStyle76.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 4);
            gridRangeStyle76.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle76.StyleInfo.Text = "$Recess Depth";
            // 
            // gridRangeStyle77
            // 
            gridRangeStyle77.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 7);
            gridRangeStyle77.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle77.StyleInfo.Text = "$Gasket Outer Seal Dia.";
            // 
            // gridRangeStyle78
            // 
            gridRangeStyle78.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 9, 9, 9);
            gridRangeStyle78.StyleInfo.BaseStyle = "Standard";
            // 
            // gridRangeStyle79
            // 
            gridRangeStyle79.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 10);
            gridRangeStyle79.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle79.StyleInfo.Text = "$Slot Size";
            // 
            // gridRangeStyle80
            // 
            gridRangeStyle80.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 1);
            gridRangeStyle80.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle80.StyleInfo.Text = "$Units of Measure";
            // 
            // gridRangeStyle81
            // 
            gridRangeStyle81.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
            gridRangeStyle81.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle81.StyleInfo.CellType = "ComboBox";
            // 
            // gridRangeStyle82
            // 
            gridRangeStyle82.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 4);
            gridRangeStyle82.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle83
            // 
            gridRangeStyle83.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 7);
            gridRangeStyle83.StyleInfo.BaseStyle = "Standard";
            // 
            // gridRangeStyle84
            // 
            gridRangeStyle84.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 10, 9, 11);
            gridRangeStyle84.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle85
            // 
            gridRangeStyle85.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 1);
            gridRangeStyle85.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle86
            // 
            gridRangeStyle86.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
            gridRangeStyle86.StyleInfo.Text = "";
            // 
            // gridRangeStyle87
            // 
            gridRangeStyle87.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 4);
            gridRangeStyle87.StyleInfo.BaseStyle = "Standard";
            // 
            // gridRangeStyle88
            // 
            gridRangeStyle88.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 1);
            gridRangeStyle88.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle88.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle88.StyleInfo.Text = "$Flange Dimensions";
            // 
            // gridRangeStyle89
            // 
            gridRangeStyle89.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 6);
            gridRangeStyle89.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            // 
            // gridRangeStyle90
            // 
            gridRangeStyle90.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 7);
            gridRangeStyle90.StyleInfo.BaseStyle = "Standard";
            // 
            // gridRangeStyle91
            // 
            gridRangeStyle91.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 10);
            gridRangeStyle91.StyleInfo.BaseStyle = "Standard";
            // 
            // gridRangeStyle92
            // 
            gridRangeStyle92.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 11);
            gridRangeStyle92.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle93
            // 
            gridRangeStyle93.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 1);
            gridRangeStyle93.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle93.StyleInfo.Text = "$To Bottom";
            // 
            // gridRangeStyle94
            // 
            gridRangeStyle94.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 3);
            gridRangeStyle94.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle95
            // 
            gridRangeStyle95.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 4);
            gridRangeStyle95.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle95.StyleInfo.Text = "#Bolts";
            // 
            // gridRangeStyle96
            // 
            gridRangeStyle96.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 6);
            gridRangeStyle96.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle97
            // 
            gridRangeStyle97.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 7);
            gridRangeStyle97.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle97.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle97.StyleInfo.Text = "$Maximum Diameters";
            // 
            // gridRangeStyle98
            // 
            gridRangeStyle98.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 8);
            gridRangeStyle98.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            // 
            // gridRangeStyle99
            // 
            gridRangeStyle99.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 10);
            gridRangeStyle99.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle99.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle99.StyleInfo.Text = "$Draw Lead";
            // 
            // gridRangeStyle100
            // 
            gridRangeStyle100.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 11);
            gridRangeStyle100.StyleInfo.BaseStyle = "Standard";
            // 
            // gridRangeStyle101
            // 
            gridRangeStyle101.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 1);
            gridRangeStyle101.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle101.StyleInfo.Text = "$To Top";
            // 
            // gridRangeStyle102
            // 
            gridRangeStyle102.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 4);
            gridRangeStyle102.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle102.StyleInfo.Text = "$Bolt Size";
            // 
            // gridRangeStyle103
            // 
            gridRangeStyle103.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 7);
            gridRangeStyle103.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle103.StyleInfo.Text = "$Below Flange";
            // 
            // gridRangeStyle104
            // 
            gridRangeStyle104.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 10);
            gridRangeStyle104.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle104.StyleInfo.Text = "$Tube ID";
            // 
            // gridRangeStyle105
            // 
            gridRangeStyle105.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 1, 14, 3);
            gridRangeStyle105.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle106
            // 
            gridRangeStyle106.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 4);
            gridRangeStyle106.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle106.StyleInfo.Text = "$Circle Diameter";
            // 
            // gridRangeStyle107
            // 
            gridRangeStyle107.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 6);
            gridRangeStyle107.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle108
            // 
            gridRangeStyle108.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 7);
            gridRangeStyle108.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle108.StyleInfo.Text = "$Above Flange";
            // 
            // gridRangeStyle109
            // 
            gridRangeStyle109.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 9);
            gridRangeStyle109.StyleInfo.BaseStyle = "Invisible";
            // 
            // gridRangeStyle110
            // 
            gridRangeStyle110.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 10);
            gridRangeStyle110.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle110.StyleInfo.Text = "$To Pin";
            // 
            // gridRangeStyle111
            // 
            gridRangeStyle111.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 11);
            gridRangeStyle111.StyleInfo.BaseStyle = "Standard";
            this.gridBushingDetail.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle49,
            gridRangeStyle50,
            gridRangeStyle51,
            gridRangeStyle52,
            gridRangeStyle53,
            gridRangeStyle54,
            gridRangeStyle55,
            gridRangeStyle56,
            gridRangeStyle57,
            gridRangeStyle58,
            gridRangeStyle59,
            gridRangeStyle60,
            gridRangeStyle61,
            gridRangeStyle62,
            gridRangeStyle63,
            gridRangeStyle64,
            gridRangeStyle65,
            gridRangeStyle66,
            gridRangeStyle67,
            gridRangeStyle68,
            gridRangeStyle69,
            gridRangeStyle70,
            gridRangeStyle71,
            gridRangeStyle72,
            gridRangeStyle73,
            gridRangeStyle74,
            gridRangeStyle75,
            gridRangeStyle76,
            gridRangeStyle77,
            gridRangeStyle78,
            gridRangeStyle79,
            gridRangeStyle80,
            gridRangeStyle81,
            gridRangeStyle82,
            gridRangeStyle83,
            gridRangeStyle84,
            gridRangeStyle85,
            gridRangeStyle86,
            gridRangeStyle87,
            gridRangeStyle88,
            gridRangeStyle89,
            gridRangeStyle90,
            gridRangeStyle91,
            gridRangeStyle92,
            gridRangeStyle93,
            gridRangeStyle94,
            gridRangeStyle95,
            gridRangeStyle96,
            gridRangeStyle97,
            gridRangeStyle98,
            gridRangeStyle99,
            gridRangeStyle100,
            gridRangeStyle101,
            gridRangeStyle102,
            gridRangeStyle103,
            gridRangeStyle104,
            gridRangeStyle105,
            gridRangeStyle106,
            gridRangeStyle107,
            gridRangeStyle108,
            gridRangeStyle109,
            gridRangeStyle110,
            gridRangeStyle111});
            this.gridBushingDetail.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowDragOutside)));
            this.gridBushingDetail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridBushingDetail.RowCount = 14;
            this.gridBushingDetail.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(10, 4)});
            this.gridBushingDetail.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeStyles;
            this.gridBushingDetail.Size = new System.Drawing.Size(967, 342);
            this.gridBushingDetail.SizingParent = this.splitContainer1.Panel2;
            this.gridBushingDetail.SmartSizeBox = false;
            this.gridBushingDetail.TabIndex = 1;
            this.gridBushingDetail.ThemesEnabled = true;
            this.gridBushingDetail.UseNewLayoutApproach = false;
            this.gridBushingDetail.UseRightToLeftCompatibleTextBox = true;
            this.gridBushingDetail.VerticalThumbTrack = true;
            this.gridBushingDetail.VMargin = 10;
            this.gridBushingDetail.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.gridBushingDetail.VScrollPixel = true;
            this.gridBushingDetail.WatermarkString = null;
            this.gridBushingDetail.WrapByColumns = false;
            // 
            // BushingPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.splitContainer1);
            this.Name = "BushingPanel";
            this.Size = new System.Drawing.Size(1032, 866);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.BushingPanel_Validating);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer1.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridExpertSystemReq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBushingDetail)).EndInit();
            this.ResumeLayout(false);

      }

      /// <summary>
      /// Container passed to the tooltip and the buttons when they are created, and disposed in
      /// Dispose.
      /// </summary>
      private System.ComponentModel.IContainer components;
      /// <summary>
      /// The upper panel holds the summary grid and the button panel. The lower panel holds the
      /// expert and detail grids, and the constructor gives both panels the same background.
      /// </summary>
      private Syncfusion.Windows.Forms.Tools.SplitContainerAdv splitContainer1;
      /// <summary>
      /// Summary grid: one row per nameplate from row 3, with the caret in column 1 and the delete
      /// button in column 10.
      /// </summary>
      private Obsaro.UI.Grid.BoundGrid gridSummary;
      /// <summary>
      /// Required-fields grid for the selected nameplate, 7 rows by 7 columns, with its data in
      /// rows 2 and 7.
      /// </summary>
      private Obsaro.UI.Grid.BoundGrid gridExpertSystemReq;
      /// <summary>
      /// Detail grid, 14 rows by 11 columns, placed 10 px below the expert grid by DoLayout.
      /// </summary>
      private Obsaro.UI.Grid.BoundGrid gridBushingDetail;
      private Syncfusion.XlsIO.XlsIOConfig xlsIOConfig1;
      private System.Windows.Forms.Panel pnlButtons;
      /// <summary>
      /// Disabled in the designer, and disabled and hidden again by InitializeButtons.
      /// </summary>
      private Obsaro.UI.Shared.HintPanelButton btnMove;
      private Obsaro.UI.Shared.HintPanelButton btnClone;
      private Obsaro.UI.Shared.HintPanelButton btnReplace;
      /// <summary>
      /// Holds the Replace, Clone and Move tooltips set in InitializeButtons.
      /// </summary>
      private System.Windows.Forms.ToolTip toolTip1;
      #endregion
      #endregion
   }
}
