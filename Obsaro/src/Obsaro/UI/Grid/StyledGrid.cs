/*
 * Extends the Syncfusion GridControl with a set of named base styles, registered custom cell
 * models and helpers that style, fill and validate cells by coordinates or by ranges. The
 * constructor registers the cell models and calls ApplyStyles, which fills BaseStylesMap with
 * chains of base styles. BaseStyleName and CustomCellModelName turn enum values into the names
 * that the helpers write into cells. Row selection is built on the grid's selection events:
 * OnSelectionChanging keeps header and footer rows out, and OnSelectionChanged tracks the selected
 * row, ticks the marker column and raises SelectedRowChanged. The grid's size follows its content
 * through UpdateGridSize, which runs on its own size, column-width, parent and sizing-parent
 * resize events unless UseNewLayoutApproach is set, in which case callers use FitExactWithinSize.
 * BeginUpdate and EndUpdate bracket batch changes and lift read-only checks while they run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.Infrastructure;
using Obsaro.Preferences;
using CysaRo.LocalizedStrings;
using Obsaro.Util;
using Syncfusion.ComponentModel;
using Syncfusion.Drawing;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using PopupMenu = Syncfusion.Windows.Forms.Tools.XPMenus.PopupMenu;

namespace Obsaro.UI.Grid
{
  public class StyledGrid : GridControl
  {
    /// <summary>
    /// Border presets shared by every instance and public so callers can reuse them; the base
    /// styles built in ApplyStyles use the standard, none and dotted-thin presets.
    /// </summary>
    public static GridBorder s_oStdBorder = new GridBorder(GridBorderStyle.Standard, Color.Black, GridBorderWeight.Medium);

    public static GridBorder s_oBorderNone = new GridBorder(GridBorderStyle.None);

    public static GridBorder s_oSubsection = new GridBorder(GridBorderStyle.DashDotDot, Color.DarkBlue, GridBorderWeight.Medium);

    public static GridBorder s_oDottedExtraThin = new GridBorder(GridBorderStyle.Dotted, SystemColors.ControlDark, GridBorderWeight.Thin);

    public static GridBorder s_oRegionSelect = new GridBorder(GridBorderStyle.DashDotDot, Color.Maroon, GridBorderWeight.Thick);

    public static GridBorder s_oBorderSolid = new GridBorder(GridBorderStyle.DashDotDot);

    /// <summary>
    /// These colors are read from StylePreferences once, when the class is first used; a later
    /// change to those preferences does not reach these static fields or the styles built from
    /// them.
    /// </summary>
    private static Color s_oReadOnlyBG = StylePreferences.GridReadonlyCellBackColor;

    private static Color s_oSelectedRowBG = StylePreferences.GridSelectedRowBackColor;

    private static Color s_oHeaderBG = StylePreferences.GridHeaderBackColor;

    private static Color s_oStdCellBG = SystemColors.Window;

    /// <summary>
    /// Plain white fill that GetBitmap swaps into the invisible styles while it renders, so empty
    /// areas come out white in the image.
    /// </summary>
    private static BrushInfo WHITE_BRUSHINFO = new BrushInfo(Color.White);

    private static BrushInfo ROW_SELECT_BRUSH = new BrushInfo(StyledGrid.s_oSelectedRowBG);

    /// <summary>
    /// Row cap used only by UpdateGridSize: a value above 0 and below RowCount limits the height to
    /// rows 0 through this value, and -1 or 0 means no cap.
    /// </summary>
    private int m_iMaxRows = -1;

    /// <summary>
    /// Pixels left free beside and below the grid inside the sizing parent when UpdateGridSize
    /// computes the available width and height.
    /// </summary>
    private int m_iHMargin = 10;

    private int m_iVMargin = 10;

    /// <summary>
    /// Set once in the constructor; while true the constructor leaves the header styles alone,
    /// RowSelectionMode only stores its value and UpdateGridSize does nothing.
    /// </summary>
    private bool m_bDesignMode;

    /// <summary>
    /// When true, UpdateGridSize clamps the content height to the height available in the sizing
    /// parent; without it only the width is clamped.
    /// </summary>
    private bool m_bForceVerticalFitToParent;

    /// <summary>
    /// When true, UpdateGridSize sizes the grid to its exact content and turns both scroll bars
    /// off, ignoring the sizing parent and MaxRows.
    /// </summary>
    private bool m_bForceExact;

    private bool m_bWrapByColumns;

    /// <summary>
    /// Row currently treated as selected, or -1 for none; written by SelectRow and
    /// OnSelectionChanged and reset by EndUpdate when it lies past RowCount.
    /// </summary>
    private int m_ixSelectedRow = -1;

    /// <summary>
    /// Cell of the last single click on a TwoClickEditable cell; a second click on the same cell
    /// turns it editable in OnCellClick.
    /// </summary>
    private int m_ixRowPrevCellClick = -1;

    private int m_ixColPrevCellClick = -1;

    /// <summary>
    /// Cell that OnCellClick switched to the Standard style for editing; OnCurrentCellDeactivated
    /// switches it back when editing ends there.
    /// </summary>
    private int m_ixRow2ClickEditing = -1;

    private int m_ixCol2ClickEditing = -1;

    private string m_sWatermark;

    /// <summary>
    /// Created on the first combo drop-down and reused by every later drop-down, so the list font
    /// grows only once.
    /// </summary>
    private Font m_oDropDownFont;

    /// <summary>
    /// Control whose size bounds the grid in UpdateGridSize; SetSizingParent keeps this grid
    /// subscribed to its Resize event.
    /// </summary>
    private Control m_oSizingParent;

    private EGridRowSelectionMode m_eRowSelectionMode = EGridRowSelectionMode.Disabled;

    /// <summary>
    /// Column that shows the tick for the selected row; -1 means no marker column, and
    /// OnSelectionChanged then writes no ticks.
    /// </summary>
    private int m_ixMarkerColumn = -1;

    /// <summary>
    /// Header rows are rows 1 through this count and footer rows are the last m_icFooterRows rows;
    /// row selection, paste and key navigation stay out of both.
    /// </summary>
    private int m_icHeaderRows;

    private int m_icFooterRows;

    private List<GridRangeInfo> m_cRowGroupSelections;

    private List<int> m_cSelectedRows = new List<int>();

    /// <summary>
    /// Counts calls to HandleRowGroupSelection for the trace line it writes.
    /// </summary>
    private int m_icRowGroupSelectionCalls;

    /// <summary>
    /// Static, so it switches range validation of pasted text in OnPasteCellText on or off for
    /// every StyledGrid at once; it starts as false.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public static bool EnableValidateOnPasteCellText { get; set; }

    /// <summary>
    /// True from BeginUpdate until EndUpdate has finished the base EndUpdate call.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool GridIsInUpdate { get; set; }

    public int MaxRows
    {
      get
      {
        return this.m_iMaxRows;
      }
      set
      {
        this.m_iMaxRows = value;
      }
    }

    public int HMargin
    {
      get
      {
        return this.m_iHMargin;
      }
      set
      {
        this.m_iHMargin = value;
      }
    }

    public int VMargin
    {
      get
      {
        return this.m_iVMargin;
      }
      set
      {
        this.m_iVMargin = value;
      }
    }

    /// <summary>
    /// The DefaultValue attribute only informs the designer; the constructor sets -1 itself, and
    /// only values above 0 change the row count of combo drop-down lists.
    /// </summary>
    [DefaultValue(-1)]
    public int DropDownRowCount { get; set; }

    /// <summary>
    /// Sums column widths from index 0 through ColCount, so the row header column counts too; a
    /// 40-pixel header column and three 120-pixel columns give 400.
    /// </summary>
    public int ExactWidth
    {
      get
      {
        return this.ColWidths.GetTotal(0, this.ColCount);
      }
    }

    /// <summary>
    /// Sums row heights from row 0 through RowCount, the header row included.
    /// </summary>
    public int ExactHeight
    {
      get
      {
        return this.RowHeights.GetTotal(0, this.RowCount);
      }
    }

    public Size ExactSize
    {
      get
      {
        return new Size(this.ExactWidth, this.ExactHeight);
      }
    }

    public int SelectedRow
    {
      get
      {
        return this.m_ixSelectedRow;
      }
    }

    /// <summary>
    /// System scroll bar height plus 7 pixels; a system value of 17 gives 24. The sizing code adds
    /// this and VScrollbarWidth as allowances around the content size.
    /// </summary>
    public static int HScrollbarHeight
    {
      get
      {
        return SystemInformation.HorizontalScrollBarHeight + 7;
      }
    }

    public static int VScrollbarWidth
    {
      get
      {
        return SystemInformation.VerticalScrollBarWidth + 7;
      }
    }

    public bool ForceGridToExactSize
    {
      get
      {
        return this.m_bForceExact;
      }
      set
      {
        this.m_bForceExact = value;
      }
    }

    public bool ForceVerticalFitToParent
    {
      get
      {
        return this.m_bForceVerticalFitToParent;
      }
      set
      {
        this.m_bForceVerticalFitToParent = value;
      }
    }

    public bool WrapByColumns
    {
      get
      {
        return this.m_bWrapByColumns;
      }
      set
      {
        this.m_bWrapByColumns = value;
      }
    }

    public string WatermarkString
    {
      get
      {
        return this.m_sWatermark;
      }
      set
      {
        this.m_sWatermark = value;
      }
    }

    /// <summary>
    /// Setting goes through SetSizingParent, which moves the Resize subscription from the old
    /// control to the new one.
    /// </summary>
    public Control SizingParent
    {
      get
      {
        return this.m_oSizingParent;
      }
      set
      {
        this.SetSizingParent(value);
      }
    }

    /// <summary>
    /// When true, the automatic sizing in UpdateGridSize, OnSizeChanged, parent_Resize and
    /// SetSizingParent is skipped and FitExactWithinSize becomes active; when false,
    /// FitExactWithinSize returns at once.
    /// </summary>
    public bool UseNewLayoutApproach { get; set; }

    /// <summary>
    /// Hides the base map from the property grid and from designer serialization; the getter and
    /// setter pass straight through to the base property.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public GridBaseStylesMap BaseStylesMap
    {
      get
      {
        return base.BaseStylesMap;
      }
      set
      {
        base.BaseStylesMap = value;
      }
    }

    /// <summary>
    /// Maps the mode onto the grid's list-box selection mode and selection flags: Disabled turns
    /// list-box selection off and restores the default flags, every other mode selects whole rows
    /// by mouse, Shift and keyboard with alpha blending.
    /// </summary>
    [DefaultValue(EGridRowSelectionMode.Disabled)]
    [Category("Row Selection")]
    public EGridRowSelectionMode RowSelectionMode
    {
      get
      {
        return this.m_eRowSelectionMode;
      }
      set
      {
        this.m_eRowSelectionMode = value;
        // In the designer the mode is stored but the grid's selection settings stay as they are.
        if (this.m_bDesignMode)
          return;
        if (this.m_eRowSelectionMode == EGridRowSelectionMode.Disabled)
        {
          this.ListBoxSelectionMode = SelectionMode.None;
          this.AllowSelection = GridSelectionFlags.Default;
        }
        else
        {
          this.ListBoxSelectionMode = SelectionMode.One;
          this.AllowSelection = GridSelectionFlags.Row | GridSelectionFlags.Shift | GridSelectionFlags.Keyboard | GridSelectionFlags.AlphaBlend;
          // Single mode stops here, allowing one row at a time. The other modes also allow
          // extended multi-row selection.
          if (this.m_eRowSelectionMode == EGridRowSelectionMode.Single)
            return;
          this.ListBoxSelectionMode = SelectionMode.MultiExtended;
          this.AllowSelection |= GridSelectionFlags.Multiple;
        }
      }
    }

    /// <summary>
    /// Row 0 is the column header row; rows 1 through this count are also kept out of row
    /// selection, and comparisons such as ixRow &lt;= HeaderRowCount cover row 0 as well.
    /// </summary>
    [DefaultValue(0)]
    [Category("Row Selection")]
    public int HeaderRowCount
    {
      get
      {
        return this.m_icHeaderRows;
      }
      set
      {
        this.m_icHeaderRows = value;
      }
    }

    [Category("Row Selection")]
    [DefaultValue(0)]
    public int FooterRowCount
    {
      get
      {
        return this.m_icFooterRows;
      }
      set
      {
        this.m_icFooterRows = value;
      }
    }

    /// <summary>
    /// Also gives the whole column the SelectionTick base style, so the tick character written by
    /// OnSelectionChanged uses the tick font.
    /// </summary>
    [Category("Row Selection")]
    [DefaultValue(-1)]
    public int MarkerColumn
    {
      get
      {
        return this.m_ixMarkerColumn;
      }
      set
      {
        this.m_ixMarkerColumn = value;
        this.SetBaseStyle(EGridBaseStyle.SelectionTick, GridRangeInfo.Col(this.m_ixMarkerColumn));
      }
    }

    [Category("Row Selection")]
    [DefaultValue(null)]
    public List<GridRangeInfo> RowGroupSelections
    {
      get
      {
        return this.m_cRowGroupSelections;
      }
      set
      {
        foreach (GridRangeInfo gridRangeInfo in value)
        {
        }
        this.m_cRowGroupSelections = value;
      }
    }

    [Category("Row Selection")]
    [DefaultValue(null)]
    public List<int> RowGroupSelectionExcludedRows { get; set; }

    [Category("Row Selection")]
    [DefaultValue(null)]
    public List<int> RowGroupSelectionExcludedCols { get; set; }

    /// <summary>
    /// Raised by SelectRow with a new row of -1 when it drops the previous row, and by
    /// OnSelectionChanged with the old and new rows when a one-row selection moves.
    /// </summary>
    public event SelectedRowChangedEventHandler SelectedRowChanged;

    /// <summary>
    /// PreparePaste fires before and EndPaste after the clipboard paste that
    /// OnCurrentCellControlKeyMessage starts for the paste key.
    /// </summary>
    public event PreparePasteEventHandler PreparePaste;

    public event EventHandler EndPaste;

    /// <summary>
    /// Runs once before the first instance is built and sets library-wide static options, so they
    /// apply to every grid in the process, including grids that are not StyledGrid; the style Tag
    /// property is marked neither cloneable nor disposable.
    /// </summary>
    static StyledGrid()
    {
      GridControlBase.UseOldHiddenScrollLogic = true;
      GridStyleInfoStore.TagProperty.IsCloneable = false;
      GridStyleInfoStore.TagProperty.IsDisposable = false;
    }

    /// <summary>
    /// Registers the custom cell models under their CELL_TYPE names, which CustomCellModelName
    /// hands out and base styles such as DecimalSpin refer to, then builds the base styles and,
    /// outside the designer, locks six of them.
    /// </summary>
    public StyledGrid()
    {
      // Checked once here; every later design-time check reads this field.
      this.m_bDesignMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
      this.CellModels.Add(RemoveItemCellModel.CELL_TYPE, new RemoveItemCellModel(this.Model));
      this.CellModels.Add(RemoveMultiCellModel.CELL_TYPE, new RemoveMultiCellModel(this.Model));
      this.CellModels.Add(AddItemCellModel.CELL_TYPE, new AddItemCellModel(this.Model));
      this.CellModels.Add(AddMultiCellModel.CELL_TYPE, new AddMultiCellModel(this.Model));
      this.CellModels.Add(EditMultiCellModel.CELL_TYPE, new EditMultiCellModel(this.Model));
      this.CellModels.Add(AttachCellModel.CELL_TYPE, new AttachCellModel(this.Model));
      this.CellModels.Add(ExtendItemCellModel.CELL_TYPE, new ExtendItemCellModel(this.Model));
      this.CellModels.Add(ResizeLRCellModel.CELL_TYPE, new ResizeLRCellModel(this.Model));
      this.CellModels.Add(FillDownCellModel.CELL_TYPE, new FillDownCellModel(this.Model));
      this.CellModels.Add(GearCellModel.CELL_TYPE, new GearCellModel(this.Model));
      this.CellModels.Add(AddRemoveItemCellModel.CELL_TYPE, new AddRemoveItemCellModel(this.Model));
      this.CellModels.Add(EllipsisCellModel.CELL_TYPE, new EllipsisCellModel(this.Model));
      this.CellModels.Add(HelpCellModel.CELL_TYPE, new HelpCellModel(this.Model));
      this.CellModels.Add(ComboEllipsisCellModel.CELL_TYPE, new ComboEllipsisCellModel(this.Model));
      this.CellModels.Add(DropdownCellModel.CELL_TYPE, new DropdownCellModel(this.Model));
      this.CellModels.Add(DecimalUpDownCellModel.CELL_TYPE, new DecimalUpDownCellModel(this.Model));
      this.CellModels.Add(DtaProbesCellModel.CELL_TYPE, new DtaProbesCellModel(this.Model));
      this.CellModels.Add(PlotOverlaysCellModel.CELL_TYPE, new PlotOverlaysCellModel(this.Model));
      this.CellModels.Add(GridMinimizeCellModel.CELL_TYPE, new GridMinimizeCellModel(this.Model));
      this.CellModels.Add(GridUnminimizeCellModel.CELL_TYPE, new GridUnminimizeCellModel(this.Model));
      this.CellModels.Add(GridFilterCellModel.CELL_TYPE, new GridFilterCellModel(this.Model));
      this.CellModels.Add(GridUnFilterCellModel.CELL_TYPE, new GridUnFilterCellModel(this.Model));
      this.CellModels.Add(UndoCellModel.CELL_TYPE, new UndoCellModel(this.Model));
      this.CellModels.Add(RedoCellModel.CELL_TYPE, new RedoCellModel(this.Model));
      this.CellModels.Add(DownloadCellModel.CELL_TYPE, new DownloadCellModel(this.Model));
      this.CellModels.Add(FindCellModel.CELL_TYPE, new FindCellModel(this.Model));
      this.CellModels.Add(UnFindCellModel.CELL_TYPE, new UnFindCellModel(this.Model));
      // The "SortHeader" name must match the CellType of the HeaderSortable base style built in
      // ApplyStyles.
      this.CellModels.Add("SortHeader", new GridSortColumnHeaderCellModel(this.Model));
      this.VScrollBehavior = GridScrollbarMode.Automatic;
      this.HScrollBehavior = GridScrollbarMode.Automatic;
      this.ApplyStyles();
      this.CutPaste.ClipboardFlags = 1544;
      // Runs after ApplyStyles and overrides values it set: Header and Static were built enabled
      // and editable but end up disabled, read-only and of cell type Static. Styles derived from
      // these that do not set Enabled or ReadOnly themselves, such as TableBanner from Header or
      // Footnote from Invisible, inherit the locked state; InvisibleEnabled sets both itself and
      // stays editable.
      if (!this.m_bDesignMode)
      {
        foreach (string index in new string[6]
        {
          "Header",
          "Invisible",
          "SelectionTick",
          "ReadOnly",
          "TwoClickEditable",
          "Static"
        })
        {
          GridStyleInfo styleInfo = this.BaseStylesMap[index].StyleInfo;
          styleInfo.Enabled = false;
          styleInfo.ReadOnly = true;
          styleInfo.CellType = "Static";
        }
      }
      // The auto-property would otherwise start at 0; -1 matches its DefaultValue attribute and,
      // like 0, leaves the drop-down row count of combo lists untouched.
      this.DropDownRowCount = -1;
    }

    /// <summary>
    /// Applies the banner row height to each grid passed in, in order.
    /// </summary>
    public static void ExpandTableBanners(params StyledGrid[] aoGrid)
    {
      foreach (StyledGrid styledGrid in aoGrid)
        styledGrid.ExpandTableBanners();
    }

    /// <summary>
    /// Turns the screen position of the mouse cursor into client coordinates and then into a grid
    /// row; the column found at the same point is discarded.
    /// </summary>
    public int GridRowFromCursor
    {
      get
      {
        int rowIndex;
        this.PointToRowCol(this.PointToClient(Cursor.Position), out rowIndex, out int _);
        return rowIndex;
      }
    }

    /// <summary>
    /// Clears earlier up-down settings before giving the cell the Spin style, whose NumericUpDown
    /// cell type holds int values, and the range, start, step and wrap given here.
    /// </summary>
    public void MakeSpinCell(int ixRow, int ixCol, int iMin, int iMax, int iStart, int iStep, bool bWrap)
    {
      this[ixRow, ixCol].ResetNumericUpDown();
      this[ixRow, ixCol].BaseStyle = this.BaseStyleName(EGridBaseStyle.Spin);
      this[ixRow, ixCol].NumericUpDown = new GridNumericUpDownCellInfo(iMin, iMax, iStart, iStep, bWrap);
    }

    /// <summary>
    /// Same pattern for float values: the cell gets the DecimalSpin style, whose cell type is the
    /// registered DecimalUpDownCellModel, and the limits are stored through a
    /// DecimalUpDownStyleProperties wrapper around the cell's style.
    /// </summary>
    public void MakeDecimalSpinCell(int ixRow, int ixCol, float fMin, float fMax, float fStart, float fStep, bool bWrap, int icDecimalPlaces)
    {
      this[ixRow, ixCol].ResetNumericUpDown();
      this[ixRow, ixCol].BaseStyle = this.BaseStyleName(EGridBaseStyle.DecimalSpin);
      new DecimalUpDownStyleProperties(this[ixRow, ixCol]).Info = new DecimalUpDownCellInfo(fMin, fMax, fStart, fStep, bWrap, icDecimalPlaces);
    }

    /// <summary>
    /// The overloads without an image index pass -1 as the index.
    /// </summary>
    public void MakeImageCell(int ixRow, int ixCol, ImageList oImgList)
    {
      this.MakeImageCells(GridRangeInfo.Cell(ixRow, ixCol), oImgList, -1);
    }

    public void MakeImageCell(int ixRow, int ixCol, ImageList oImgList, int ixImage)
    {
      this.MakeImageCells(GridRangeInfo.Cell(ixRow, ixCol), oImgList, ixImage);
    }

    public void MakeImageCells(GridRangeInfo oRange, ImageList oImgList)
    {
      this.MakeImageCells(oRange, oImgList, -1);
    }

    /// <summary>
    /// An ECustomCellModel value that CustomCellModelName does not map gives a null cell type, and
    /// None gives an empty one.
    /// </summary>
    public void MakeCustomCell(int ixRow, int ixCol, ECustomCellModel eCell)
    {
      this[ixRow, ixCol].CellType = this.CustomCellModelName(eCell);
    }

    /// <summary>
    /// Builds one change set and applies it in Override mode, so only the properties set here
    /// change; the cell value is cleared so the cell shows only its image.
    /// </summary>
    public void MakeImageCells(GridRangeInfo oRange, ImageList oImgList, int ixImage)
    {
      GridStyleInfo oChanges = new GridStyleInfo();
      oChanges.BaseStyle = this.BaseStyleName(EGridBaseStyle.Image);
      oChanges.ImageList = oImgList;
      oChanges.ImageIndex = ixImage;
      oChanges.CellValue = null;
      this.ChangeCells(oRange, oChanges, StyleModifyType.Override);
    }

    public void ClearCellBorders(int ixRow, int ixCol)
    {
      this[ixRow, ixCol].Borders.All = StyledGrid.s_oBorderNone;
    }

    /// <summary>
    /// The range form applies one Override change set; the single-cell form assigns the borders
    /// directly on the cell's style.
    /// </summary>
    public void ClearCellBorders(GridRangeInfo oRange)
    {
      GridStyleInfo oChanges = new GridStyleInfo();
      oChanges.Borders.All = StyledGrid.s_oBorderNone;
      this.ChangeCells(oRange, oChanges, StyleModifyType.Override);
    }

    /// <summary>
    /// Read-only checks are lifted so the cell can be restyled even if it is already read-only,
    /// then restored to the caller's setting. The swatch is a solid square character drawn in the
    /// given color; the cell is then locked so it cannot be edited or entered.
    /// </summary>
    public void DrawColorSwatchCell(int ixRow, int ixCol, Color oColor)
    {
      bool ignoreReadOnly = this.IgnoreReadOnly;
      this.IgnoreReadOnly = true;
      this.SetBaseStyle(EGridBaseStyle.FlatStatic, GridRangeInfo.Cell(ixRow, ixCol));
      this[ixRow, ixCol].Text = "■";
      this[ixRow, ixCol].TextColor = oColor;
      this[ixRow, ixCol].ReadOnly = true;
      this[ixRow, ixCol].Enabled = false;
      this[ixRow, ixCol].Font.Size = 11f;
      this[ixRow, ixCol].Font.Facename = "Tahoma";
      this.IgnoreReadOnly = ignoreReadOnly;
    }

    /// <summary>
    /// Renders the whole grid into a new bitmap of the given size, which the caller owns; the
    /// grid's own size does not limit it. The Invisible and InvisibleEnabled styles are painted
    /// white only for this drawing and then set back to the saved colors.
    /// </summary>
    public Bitmap GetBitmap(int iGridWidth, int iGridHeight)
    {
      Bitmap bitmap = new Bitmap(iGridWidth, iGridHeight);
      Graphics graphics = Graphics.FromImage(bitmap);
      BrushInfo interior = this.BaseStylesMap["Invisible"].StyleInfo.Interior;
      Color backColor = this.BaseStylesMap["Invisible"].StyleInfo.BackColor;
      this.BaseStylesMap["Invisible"].StyleInfo.Interior = StyledGrid.WHITE_BRUSHINFO;
      this.BaseStylesMap["Invisible"].StyleInfo.BackColor = Color.White;
      this.BaseStylesMap["InvisibleEnabled"].StyleInfo.Interior = StyledGrid.WHITE_BRUSHINFO;
      this.BaseStylesMap["InvisibleEnabled"].StyleInfo.BackColor = Color.White;
      this.DrawGrid(graphics, false);
      this.BaseStylesMap["Invisible"].StyleInfo.Interior = interior;
      this.BaseStylesMap["Invisible"].StyleInfo.BackColor = backColor;
      this.BaseStylesMap["InvisibleEnabled"].StyleInfo.Interior = interior;
      this.BaseStylesMap["InvisibleEnabled"].StyleInfo.BackColor = backColor;
      graphics.Dispose();
      return bitmap;
    }

    /// <summary>
    /// Makes the check box accept a third state whose cell value is sIndeterminateValue; with
    /// bInitializeTo true the cell starts in that state, otherwise its value is left as it was.
    /// </summary>
    public void SetCheckboxTriState(int ixRow, int ixCol, string sIndeterminateValue, bool bInitializeTo)
    {
      this[ixRow, ixCol].TriState = true;
      this[ixRow, ixCol].CheckBoxOptions.IndetermValue = sIndeterminateValue;
      if (!bInitializeTo)
        return;
      this[ixRow, ixCol].CellValue = sIndeterminateValue;
    }

    public void ClearCellStyles(int ixRow, int ixCol)
    {
      this.ClearCellStyles(GridRangeInfo.Cell(ixRow, ixCol));
    }

    /// <summary>
    /// Applies an empty style in Copy mode, unlike the Override calls used by the other helpers,
    /// which merge only the properties set on the change object.
    /// </summary>
    public void ClearCellStyles(GridRangeInfo oInfo)
    {
      GridStyleInfo oChanges = new GridStyleInfo();
      this.ChangeCells(oInfo, oChanges, StyleModifyType.Copy);
    }

    /// <summary>
    /// Points the cell at a base style by name, so later edits to that base style still show in the
    /// cell.
    /// </summary>
    public void SetBaseStyle(int ixRow, int ixCol, EGridBaseStyle eBaseStyle)
    {
      this[ixRow, ixCol].BaseStyle = this.BaseStyleName(eBaseStyle);
    }

    public void SetBaseStyle(EGridBaseStyle eBaseStyle, GridRangeInfo oRange)
    {
      GridStyleInfo oChanges = new GridStyleInfo();
      oChanges.BaseStyle = this.BaseStyleName(eBaseStyle);
      this.ChangeCells(oRange, oChanges, StyleModifyType.Override);
    }

    /// <summary>
    /// Applies the base style's stored settings to the cell in Copy mode, instead of naming it as
    /// the cell's BaseStyle as SetBaseStyle does.
    /// </summary>
    public void CopyBaseStyle(int ixRow, int ixCol, EGridBaseStyle eBaseStyle)
    {
      GridBaseStyle gridBaseStyle = this.BaseStylesMap[this.BaseStyleName(eBaseStyle)];
      this.ChangeCells(GridRangeInfo.Cell(ixRow, ixCol), gridBaseStyle.StyleInfo, StyleModifyType.Copy);
    }

    public void CopyBaseStyle(EGridBaseStyle eBaseStyle, GridRangeInfo oRange)
    {
      GridBaseStyle gridBaseStyle = this.BaseStylesMap[this.BaseStyleName(eBaseStyle)];
      this.ChangeCells(oRange, gridBaseStyle.StyleInfo, StyleModifyType.Copy);
    }

    public void SetCellBackColor(int ixRow, int ixCol, Color oColor)
    {
      this.SetCellBackColor(oColor, GridRangeInfo.Cell(ixRow, ixCol));
    }

    [Obsolete("use SetCellBackColor (Color, GridRangeInfo", false)]
    public void SetCellsBackColor(Color oColor, GridRangeInfo oRange)
    {
      this.SetCellBackColor(oColor, oRange);
    }

    /// <summary>
    /// Sets BackColor only; styles whose Interior brush is set, such as Standard and ReadOnly, also
    /// carry that brush, which SetCellInterior changes.
    /// </summary>
    public void SetCellBackColor(Color oColor, GridRangeInfo oRange)
    {
      GridStyleInfo oChanges = new GridStyleInfo();
      oChanges.BackColor = oColor;
      this.ChangeCells(oRange, oChanges, StyleModifyType.Override);
    }

    public void SetCellInterior(int ixRow, int ixCol, BrushInfo oBrushInfo)
    {
      this.SetCellInterior(oBrushInfo, GridRangeInfo.Cell(ixRow, ixCol));
    }

    public void SetCellInterior(BrushInfo oBrushInfo, GridRangeInfo oRange)
    {
      GridStyleInfo oChanges = new GridStyleInfo();
      oChanges.Interior = oBrushInfo;
      this.ChangeCells(oRange, oChanges, StyleModifyType.Override);
    }

    public void SetCellTextColor(Color oColor, GridRangeInfo oRange)
    {
      GridStyleInfo oChanges = new GridStyleInfo();
      oChanges.TextColor = oColor;
      this.ChangeCells(oRange, oChanges, StyleModifyType.Override);
    }

    public void SetCellForecolor(int ixRow, int ixCol, Color oColor)
    {
      this.SetCellForecolor(oColor, GridRangeInfo.Cell(ixRow, ixCol));
    }

    /// <summary>
    /// Sets the same TextColor property as SetCellTextColor.
    /// </summary>
    public void SetCellForecolor(Color oColor, GridRangeInfo oRange)
    {
      GridStyleInfo oChanges = new GridStyleInfo();
      oChanges.TextColor = oColor;
      this.ChangeCells(oRange, oChanges, StyleModifyType.Override);
    }

    [Obsolete("Obsolete, use SetCellDisabled", false)]
    public void SetCellsDisabled(GridRangeInfo oRange, bool bIsDisabled)
    {
      this.SetCellDisabled(oRange, bIsDisabled);
    }

    /// <summary>
    /// ExpandRange turns row, column and table ranges into cell bounds inside rows 1..RowCount and
    /// columns 1..ColCount, so the loop visits real cells and never the header row or column;
    /// GridRangeInfo.Row(3) in a five-column grid visits cells (3,1) to (3,5).
    /// </summary>
    public void SetCellDisabled(GridRangeInfo oRange, bool bIsDisabled)
    {
      GridRangeInfo gridRangeInfo = oRange.ExpandRange(1, 1, this.RowCount, this.ColCount);
      bool bHasCell = true;
      int rowIndex;
      int colIndex;
      for (bHasCell = gridRangeInfo.GetFirstCell(out rowIndex, out colIndex); bHasCell; bHasCell = gridRangeInfo.GetNextCell(ref rowIndex, ref colIndex))
        this.SetCellDisabled(rowIndex, colIndex, bIsDisabled);
    }

    /// <summary>
    /// Disabling makes the cell read-only, disabled and read-only colored; enabling reverses all
    /// three, taking the background from GetStandardCellBG so a subclass can supply its own.
    /// </summary>
    public void SetCellDisabled(int ixRow, int ixColumn, bool bIsDisabled)
    {
      bool ignoreReadOnly = this.IgnoreReadOnly;
      this.IgnoreReadOnly = true;
      GridStyleInfo gridStyleInfo = this[ixRow, ixColumn];
      gridStyleInfo.ReadOnly = bIsDisabled;
      gridStyleInfo.Enabled = !bIsDisabled;
      gridStyleInfo.BackColor = bIsDisabled ? StyledGrid.s_oReadOnlyBG : this.GetStandardCellBG(gridStyleInfo);
      this.IgnoreReadOnly = ignoreReadOnly;
    }

    public void SetCellReadOnly(GridRangeInfo oRange, bool bIsReadOnly)
    {
      GridRangeInfo gridRangeInfo = oRange.ExpandRange(1, 1, this.RowCount, this.ColCount);
      bool bHasCell = true;
      int rowIndex;
      int colIndex;
      for (bHasCell = gridRangeInfo.GetFirstCell(out rowIndex, out colIndex); bHasCell; bHasCell = gridRangeInfo.GetNextCell(ref rowIndex, ref colIndex))
        this.SetCellReadOnly(rowIndex, colIndex, bIsReadOnly);
    }

    /// <summary>
    /// Unlike SetCellDisabled, Enabled is left alone, so a read-only cell can still take the
    /// current cell and be selected.
    /// </summary>
    public void SetCellReadOnly(int ixRow, int ixCol, bool bIsReadOnly)
    {
      bool ignoreReadOnly = this.IgnoreReadOnly;
      this.IgnoreReadOnly = true;
      GridStyleInfo gridStyleInfo = this[ixRow, ixCol];
      gridStyleInfo.ReadOnly = bIsReadOnly;
      gridStyleInfo.BackColor = bIsReadOnly ? StyledGrid.s_oReadOnlyBG : this.GetStandardCellBG(gridStyleInfo);
      this.IgnoreReadOnly = ignoreReadOnly;
    }

    /// <summary>
    /// Virtual hook for the background restored when a cell leaves the disabled or read-only state;
    /// this version ignores the style passed in and returns the window color.
    /// </summary>
    public virtual Color GetStandardCellBG(GridStyleInfo oSI)
    {
      return StyledGrid.s_oStdCellBG;
    }

    public void SetImageIndex(int ixRow, int ixCol, int ixImage)
    {
      bool ignoreReadOnly = this.IgnoreReadOnly;
      this.IgnoreReadOnly = true;
      this[ixRow, ixCol].ImageIndex = ixImage;
      this.IgnoreReadOnly = ignoreReadOnly;
    }

    /// <summary>
    /// Single mode, or a negative row, clears all selections first. When the target differs from
    /// the current row, or is a header row, the old row's tick is cleared, SelectedRowChanged
    /// reports the old row with -1 and the field resets. A target of HeaderRowCount or less stops
    /// there with nothing selected. Otherwise the row is added and scrolled into view; e.g. with
    /// row 4 selected and HeaderRowCount 1, SelectRow(7) reports 4 to -1 and then records row 7.
    /// </summary>
    public void SelectRow(int ixRow)
    {
      if (this.m_eRowSelectionMode == EGridRowSelectionMode.Single || ixRow < 0)
        this.Selections.Clear();
      if (ixRow <= this.m_icHeaderRows || ixRow != this.m_ixSelectedRow)
      {
        // The tick is cleared only for a previous row between 1 and RowCount, since rows may have
        // been removed since it was selected.
        if (this.m_ixSelectedRow > 0 && this.m_ixSelectedRow <= this.RowCount)
          this.SetCellValue(this.m_ixSelectedRow, this.m_ixMarkerColumn, string.Empty);
        if (this.m_ixSelectedRow >= 0)
        {
          if (this.SelectedRowChanged != null)
            this.SelectedRowChanged(this, new SelectedRowChangedEventArgs(this.m_ixSelectedRow, -1, this.CurrentCell.ColIndex));
          this.m_ixSelectedRow = -1;
        }
      }
      if (ixRow <= this.m_icHeaderRows)
        return;
      this.Selections.Add(GridRangeInfo.Row(ixRow));
      this.m_ixSelectedRow = ixRow;
      this.ScrollCellInView(GridRangeInfo.Row(ixRow));
    }

    /// <summary>
    /// Only the selection range is removed; the selected-row field and the marker tick stay as they
    /// are.
    /// </summary>
    public void UnSelectRow(int ixRow)
    {
      this.Selections.Remove(GridRangeInfo.Row(ixRow));
    }

    /// <summary>
    /// Builds a new list on each read by expanding every selected row range into its row numbers;
    /// selections of rows 2 to 4 and row 7 give 2, 3, 4 and 7.
    /// </summary>
    public List<int> SelectedRows
    {
      get
      {
        List<int> intList = new List<int>();
        foreach (GridRangeInfo selectedRow in (CollectionBase) this.Selections.GetSelectedRows(true, false))
        {
          for (int top = selectedRow.Top; top <= selectedRow.Bottom; ++top)
            intList.Add(top);
        }
        return intList;
      }
    }

    /// <summary>
    /// Sets all four sides explicitly through one Override change set, giving the same result as
    /// the range form of ClearCellBorders.
    /// </summary>
    public void RemoveBorders(GridRangeInfo oRange)
    {
      GridStyleInfo oChanges = new GridStyleInfo();
      oChanges.Borders.Bottom = StyledGrid.s_oBorderNone;
      oChanges.Borders.Left = StyledGrid.s_oBorderNone;
      oChanges.Borders.Right = StyledGrid.s_oBorderNone;
      oChanges.Borders.Top = StyledGrid.s_oBorderNone;
      this.ChangeCells(oRange, oChanges, StyleModifyType.Override);
    }

    /// <summary>
    /// Only the sides whose flags are set are placed on the change object, so in Override mode the
    /// other sides keep their current borders; Top and Left together change just those two sides.
    /// </summary>
    public void SetBorders(GridRangeInfo oRange, EBorderPosition ePositions, GridBorder oBorder)
    {
      GridStyleInfo oChanges = new GridStyleInfo();
      if ((ePositions & EBorderPosition.Top) > 0)
        oChanges.Borders.Top = oBorder;
      if ((ePositions & EBorderPosition.Bottom) > 0)
        oChanges.Borders.Bottom = oBorder;
      if ((ePositions & EBorderPosition.Left) > 0)
        oChanges.Borders.Left = oBorder;
      if ((ePositions & EBorderPosition.Right) > 0)
        oChanges.Borders.Right = oBorder;
      this.ChangeCells(oRange, oChanges, StyleModifyType.Override);
    }

    /// <summary>
    /// The wrap and trimming helpers each build one change set and apply it in Override mode, so
    /// every other property of the cells stays as it was.
    /// </summary>
    public void SetTextWrapping(bool bAllowWrap, GridRangeInfo oRange)
    {
      GridStyleInfo oChanges = new GridStyleInfo();
      oChanges.WrapText = bAllowWrap;
      this.ChangeCells(oRange, oChanges, StyleModifyType.Override);
    }

    public void SetTextWrapping(int ixRow, int ixCol, bool bAllowWrap)
    {
      GridStyleInfo oChanges = new GridStyleInfo();
      oChanges.WrapText = bAllowWrap;
      this.ChangeCells(GridRangeInfo.Cell(ixRow, ixCol), oChanges, StyleModifyType.Override);
    }

    public void SetTextTrimming(StringTrimming eTrimming, GridRangeInfo oRange)
    {
      GridStyleInfo oChanges = new GridStyleInfo();
      oChanges.Trimming = eTrimming;
      this.ChangeCells(oRange, oChanges, StyleModifyType.Override);
    }

    public void SetTextTrimming(int ixRow, int ixCol, StringTrimming eTrimming)
    {
      GridStyleInfo oChanges = new GridStyleInfo();
      oChanges.Trimming = eTrimming;
      this.ChangeCells(GridRangeInfo.Cell(ixRow, ixCol), oChanges, StyleModifyType.Override);
    }

    public void SetTextTrimming(int ixRow, int ixCol, StringTrimming eTrimming, bool bAllowWrap)
    {
      this.SetTextTrimming(eTrimming, bAllowWrap, GridRangeInfo.Cell(ixRow, ixCol));
    }

    public void SetTextTrimming(StringTrimming eTrimming, bool bAllowWrap, GridRangeInfo oRange)
    {
      GridStyleInfo oChanges = new GridStyleInfo();
      oChanges.Trimming = eTrimming;
      oChanges.WrapText = bAllowWrap;
      this.ChangeCells(oRange, oChanges, StyleModifyType.Override);
    }

    /// <summary>
    /// The single-cell form writes MaxLength straight into the cell's style instead of going
    /// through ChangeCells.
    /// </summary>
    public void SetTextMaxLength(int ixRow, int ixCol, int icChars)
    {
      this[ixRow, ixCol].MaxLength = icChars;
    }

    public void SetTextMaxLength(int icChars, GridRangeInfo oRange)
    {
      GridStyleInfo oChanges = new GridStyleInfo();
      oChanges.MaxLength = icChars;
      this.ChangeCells(oRange, oChanges, StyleModifyType.Override);
    }

    public void SetCellFont(int ixRow, int ixCol, Font oFont)
    {
      this.SetCellFont(oFont, GridRangeInfo.Cell(ixRow, ixCol));
    }

    /// <summary>
    /// The whole font description is replaced by one built from oFont, so face, size and style all
    /// change together.
    /// </summary>
    public void SetCellFont(Font oFont, GridRangeInfo oRange)
    {
      GridStyleInfo oChanges = new GridStyleInfo();
      oChanges.Font = new GridFontInfo(oFont);
      this.ChangeCells(oRange, oChanges, StyleModifyType.Override);
    }

    public void SetCellBold(int ixRow, int ixCol, bool bBold)
    {
      this.SetCellBold(bBold, GridRangeInfo.Cell(ixRow, ixCol));
    }

    /// <summary>
    /// Walks the cells one at a time through GetStyleInfos and changes only Bold, so face, size and
    /// italics stay as they are.
    /// </summary>
    public void SetCellBold(bool bBold, GridRangeInfo oRange)
    {
      foreach (GridStyleInfo styleInfo in this.GetStyleInfos(oRange))
        styleInfo.Font.Bold = bBold;
    }

    public void SetCellItalic(int ixRow, int ixCol, bool bItalic)
    {
      this.SetCellItalic(bItalic, GridRangeInfo.Cell(ixRow, ixCol));
    }

    public void SetCellItalic(bool bItalic, GridRangeInfo oRange)
    {
      foreach (GridStyleInfo styleInfo in this.GetStyleInfos(oRange))
        styleInfo.Font.Italic = bItalic;
    }

    /// <summary>
    /// An iterator, so nothing runs until the result is enumerated; the range is then clipped to
    /// rows 1..RowCount and columns 1..ColCount, the same way as in SetCellDisabled, and each
    /// cell's style is yielded in turn.
    /// </summary>
    public IEnumerable<GridStyleInfo> GetStyleInfos(GridRangeInfo oRange)
    {
      oRange = oRange.ExpandRange(1, 1, this.RowCount, this.ColCount);
      bool next;
      int ixCol;
      int ixRow;
      for (next = oRange.GetFirstCell(out ixRow, out ixCol); next; next = oRange.GetNextCell(ref ixRow, ref ixCol))
        yield return this[ixRow, ixCol];
    }

    public void SetCellValue(int ixRow, int ixCol, object oValue)
    {
      this.SetCellValue(ixRow, ixCol, oValue, string.Empty, false);
    }

    public void SetCellValue(int ixRow, int ixCol, object oValue, string sFormat)
    {
      this.SetCellValue(ixRow, ixCol, oValue, sFormat, false);
    }

    public void SetCellValue(int ixRow, int ixCol, object oValue, bool bIncludeToolTip)
    {
      this.SetCellValue(ixRow, ixCol, oValue, string.Empty, bIncludeToolTip);
    }

    /// <summary>
    /// The tip is set after the value because SetCellValue with bIncludeToolTip false clears any
    /// tip the cell had.
    /// </summary>
    public void SetCellValueAndTip(int ixRow, int ixCol, object oValue, string sToolTip)
    {
      this.SetCellValue(ixRow, ixCol, oValue, string.Empty, false);
      this.SetCellTipText(ixRow, ixCol, sToolTip);
    }

    /// <summary>
    /// Read-only checks are lifted while the value, format and tip are written, then restored. With
    /// bIncludeToolTip the tip is oValue.ToString(), so oValue must not be null then; otherwise the
    /// tip is set to empty, removing any earlier tip.
    /// </summary>
    public void SetCellValue(int ixRow, int ixCol, object oValue, string sFormat, bool bIncludeToolTip)
    {
      bool ignoreReadOnly = this.IgnoreReadOnly;
      this.IgnoreReadOnly = true;
      this[ixRow, ixCol].CellValue = oValue;
      this[ixRow, ixCol].Format = sFormat;
      this[ixRow, ixCol].CellTipText = bIncludeToolTip ? oValue.ToString() : string.Empty;
      this.IgnoreReadOnly = ignoreReadOnly;
    }

    /// <summary>
    /// Turns the grid's cell tool tips on before storing the text, so a tip set here shows even if
    /// tips were off.
    /// </summary>
    public void SetCellTipText(int ixRow, int ixCol, string sValue)
    {
      bool ignoreReadOnly = this.IgnoreReadOnly;
      this.IgnoreReadOnly = true;
      this.CellToolTip.Active = true;
      this[ixRow, ixCol].CellTipText = sValue;
      this.IgnoreReadOnly = ignoreReadOnly;
    }

    /// <summary>
    /// The overloads default to minute precision with no tip; the tip form adds the same time with
    /// seconds.
    /// </summary>
    public void SetCellTimestamp(int ixRow, int ixCol, DateTime oTimestamp)
    {
      this.SetCellTimestamp(ixRow, ixCol, oTimestamp, ETimestampFormat.DateTimeMinutes);
    }

    public void SetCellTimestamp(int ixRow, int ixCol, DateTime oTimestamp, ETimestampFormat eFormat)
    {
      this.SetCellTimestamp(ixRow, ixCol, oTimestamp, eFormat, false);
    }

    public void SetCellTimestamp(int ixRow, int ixCol, DateTime oTimestamp, ETimestampFormat eFormat, bool bIncludeTT)
    {
      this.SetCellValue(ixRow, ixCol, DateHelper.GetTimestampString(oTimestamp, eFormat));
      if (!bIncludeTT)
        return;
      this.SetCellTipText(ixRow, ixCol, DateHelper.GetTimestampString(oTimestamp, ETimestampFormat.DateTimeSeconds));
    }

    public void ExpandTableBanners()
    {
      this.SetRowHeightByStyle(EGridBaseStyle.TableBanner, StylePreferences.GridTableBannerRowHeight);
    }

    /// <summary>
    /// Scans every cell in rows 0..RowCount and columns 0..ColCount; the first cell in a row whose
    /// base style name matches exactly settles that row, which only ever grows. With iNewRowHeight
    /// 35, a banner row of 27 becomes 35 while one of 40 stays. Cells whose style only derives from
    /// the named one, such as BannerLabel from TableBanner, do not match.
    /// </summary>
    public void SetRowHeightByStyle(EGridBaseStyle eStyle, int iNewRowHeight)
    {
      string sStyleName = this.BaseStyleName(eStyle);
      for (int ixRow = 0; ixRow <= this.RowCount; ++ixRow)
      {
        for (int ixCol = 0; ixCol <= this.ColCount; ++ixCol)
        {
          if (this[ixRow, ixCol].BaseStyle == sStyleName)
          {
            if (iNewRowHeight <= this.RowHeights[ixRow])
              break;
            this.RowHeights[ixRow] = iNewRowHeight;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Declared with new, not override, so a call through a GridControl reference reaches the base
    /// method and skips the read-only lift and the update flag.
    /// </summary>
    public new void BeginUpdate()
    {
      base.BeginUpdate();
      this.IgnoreReadOnly = true;
      this.GridIsInUpdate = true;
    }

    public new void EndUpdate()
    {
      this.EndUpdate(true);
    }

    /// <summary>
    /// Read-only checks are set back to false outright, whatever they were before BeginUpdate. The
    /// size is recomputed before the base EndUpdate repaints, then scroll bars are updated and the
    /// grid invalidated. A selected row left past the end is dropped: row 15 after trimming to 10
    /// rows becomes -1.
    /// </summary>
    public void EndUpdate(bool bUpdate)
    {
      this.IgnoreReadOnly = false;
      this.UpdateGridSize();
      base.EndUpdate(bUpdate);
      this.GridIsInUpdate = false;
      this.UpdateScrollBars();
      this.Invalidate();
      if (this.m_ixSelectedRow <= this.RowCount)
        return;
      this.m_ixSelectedRow = -1;
    }

    /// <summary>
    /// The static forms run the instance method on each grid passed in, in the order given.
    /// </summary>
    public static void BeginUpdate(params StyledGrid[] aoGrid)
    {
      foreach (StyledGrid styledGrid in aoGrid)
        styledGrid.BeginUpdate();
    }

    public static void EndUpdate(bool bUpdate, params StyledGrid[] aoGrid)
    {
      foreach (StyledGrid styledGrid in aoGrid)
        styledGrid.EndUpdate(bUpdate);
    }

    public static void EndUpdate(params StyledGrid[] aoGrid)
    {
      foreach (StyledGrid styledGrid in aoGrid)
        styledGrid.EndUpdate();
    }

    public void FitExactWithinSize(int iWidth, int iHeight)
    {
      this.FitExactWithinSize(new Size(iWidth, iHeight));
    }

    /// <summary>
    /// Only active under UseNewLayoutApproach. Each side is the smaller of the content size plus a
    /// scroll bar allowance and the given size minus that allowance: with ExactWidth 400, an
    /// allowance of 24 and a width of 600 the grid gets 424, and with a width of 300 it gets 276.
    /// An unchanged size returns before the scroll settings are touched.
    /// </summary>
    public void FitExactWithinSize(Size oSize)
    {
      if (!this.UseNewLayoutApproach)
        return;
      Size size = new Size(Math.Min(this.ExactWidth + StyledGrid.VScrollbarWidth, oSize.Width - StyledGrid.VScrollbarWidth), Math.Min(this.ExactHeight + StyledGrid.HScrollbarHeight, oSize.Height - StyledGrid.HScrollbarHeight));
      if (size.Equals(this.Size))
        return;
      this.Size = size;
      this.HScrollBehavior = size.Width > this.ExactWidth + StyledGrid.VScrollbarWidth ? GridScrollbarMode.Disabled : GridScrollbarMode.Automatic;
      this.VScrollBehavior = size.Height > this.ExactHeight + StyledGrid.HScrollbarHeight ? GridScrollbarMode.Disabled : GridScrollbarMode.Automatic;
      this.HScroll = this.HScrollBehavior != GridScrollbarMode.Disabled;
      this.VScroll = this.VScrollBehavior != GridScrollbarMode.Disabled;
    }

    /// <summary>
    /// Works only outside the designer, with a parent and without UseNewLayoutApproach. In exact
    /// mode the grid takes the content size with scroll bars off. Otherwise the content is clamped
    /// to the space left in the sizing parent after the allowances, the margins and the grid's Top,
    /// and both allowances are added back. A 500 by 400 parent with Top 50, margins of 10 and
    /// allowances of 24 leaves 466 by 316, so 400 by 600 content with ForceVerticalFitToParent
    /// becomes 424 by 340.
    /// </summary>
    public void UpdateGridSize()
    {
      if (this.m_bDesignMode || this.Parent == null || this.UseNewLayoutApproach)
        return;
      int x = this.ExactWidth;
      int y = this.ExactHeight;
      if (this.m_bForceExact)
        this.VScroll = this.HScroll = false;
      else
      {
        int iAvailableHeight = this.m_oSizingParent.Height - StyledGrid.VScrollbarWidth - this.m_iVMargin - this.Top;
        int iAvailableWidth = this.m_oSizingParent.Width - StyledGrid.HScrollbarHeight - this.m_iHMargin;
        // MaxRows 5 with 20 rows sizes the height to rows 0 through 5 only.
        if (this.m_iMaxRows > 0 && this.m_iMaxRows < this.RowCount)
          y = this.RowHeights.GetTotal(0, this.m_iMaxRows);
        if (this.m_bForceVerticalFitToParent && y > iAvailableHeight)
          y = iAvailableHeight;
        if (x > iAvailableWidth)
          x = iAvailableWidth;
        x += StyledGrid.VScrollbarWidth;
        y += StyledGrid.HScrollbarHeight;
      }
      this.HScrollBehavior = x > this.ExactWidth + StyledGrid.VScrollbarWidth ? GridScrollbarMode.Disabled : GridScrollbarMode.Automatic;
      this.VScrollBehavior = y > this.ExactHeight + StyledGrid.HScrollbarHeight ? GridScrollbarMode.Disabled : GridScrollbarMode.Automatic;
      // Setting Size raises OnSizeChanged, which calls this method again; that second pass
      // computes the same size and ends here.
      if (this.Width == x && this.Height == y)
        return;
      this.Size = new Size(x, y);
    }

    public void ShowPopupMenu(int ixRow, int ixCol, PopupMenu oMenu)
    {
      this.ShowPopupMenu(ixRow, ixCol, oMenu, Point.Empty);
    }

    /// <summary>
    /// Shows the menu at the bottom-left corner of the cell, in grid client coordinates, moved by
    /// pOffset when one is given.
    /// </summary>
    public void ShowPopupMenu(int ixRow, int ixCol, PopupMenu oMenu, Point pOffset)
    {
      Rectangle gridRectangle = this.RangeInfoToRectangle(GridRangeInfo.Cell(ixRow, ixCol));
      if (!pOffset.Equals(Point.Empty))
        gridRectangle.Offset(pOffset);
      oMenu.Show(this, new Point(gridRectangle.Left, gridRectangle.Bottom));
    }

    /// <summary>
    /// Returns without change when the grid has fewer than ixFirst + icTrailing rows; otherwise
    /// passes ixFirst and RowCount - icTrailing to Rows.RemoveRange, e.g. 3 and 8 for 10 rows and 2
    /// trailing.
    /// </summary>
    public void TrimRows(int ixFirst, int icTrailing)
    {
      if (this.RowCount < ixFirst + icTrailing)
        return;
      this.Rows.RemoveRange(ixFirst, this.RowCount - icTrailing);
    }

    /// <summary>
    /// Marked obsolete as an error, so any call fails to compile; the bodies are empty.
    /// </summary>
    [Obsolete("Use ShowPopupMenu instead", true)]
    public void DoPopupMenu(int ixRow, int ixCol, Syncfusion.Windows.Forms.Tools.XPMenus.PopupMenu oMenu)
    {
    }

    [Obsolete("Convert usage of ContextMenu to PopupMenu  ", true)]
    public void DoContextMenu(int ixRow, int ixCol, ContextMenu oMenu)
    {
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      if (this.UseNewLayoutApproach)
        return;
      this.UpdateGridSize();
    }

    /// <summary>
    /// Runs after every column width change; UpdateGridSize itself returns early under the new
    /// layout approach.
    /// </summary>
    protected override void OnColWidthsChanged(GridRowColSizeChangedEventArgs e)
    {
      base.OnColWidthsChanged(e);
      this.UpdateGridSize();
    }

    /// <summary>
    /// The grid's background takes the parent's color, and the first parent becomes the sizing
    /// parent. A sizing parent set earlier, by SizingParent or by an earlier parent, is kept when
    /// the grid moves to another parent.
    /// </summary>
    protected override void OnParentChanged(EventArgs e)
    {
      base.OnParentChanged(e);
      if (this.Parent != null)
        this.Properties.BackgroundColor = this.Parent.BackColor;
      if (this.Parent == null || this.SizingParent != null)
        return;
      this.SetSizingParent(this.Parent);
    }

    /// <summary>
    /// Cancels resizing of a column whose cell under the mouse has an invisible style or is hidden,
    /// and of a column that ends inside a covered range rather than at its right edge.
    /// Double-clicking a single column whose right neighbour is hidden shows that neighbour
    /// instead: column 2 at 80 pixels with a double-click width of 130 shows column 3 at 50. Any
    /// other double-click only enforces a minimum of 3 pixels.
    /// </summary>
    protected override void OnResizingColumns(GridResizingColumnsEventArgs e)
    {
      base.OnResizingColumns(e);
      this.PointToRowCol(e.Point, out int rowIndex, out int _);
      if (this[rowIndex, e.Columns.Right].BaseStyle == "Invisible" || this.HideCols[e.Columns.Right] || this[rowIndex, e.Columns.Right].BaseStyle == "InvisibleEnabled")
      {
        e.Cancel = true;
      }
      else
      {
        GridRangeInfo gridRangeInfo = GridRangeInfo.Cell(rowIndex, e.Columns.Right);
        if (gridRangeInfo.IsEmpty)
          return;
        foreach (GridRangeInfo coveredRange in this.CoveredRanges)
        {
          if (coveredRange.Contains(gridRangeInfo) && e.Columns.Right != coveredRange.Right)
          {
            e.Cancel = true;
            return;
          }
        }
        // Only a double-click reaches the code below; drag resizes that passed the checks above go
        // ahead unchanged.
        if (e.Reason != GridResizeCellsReason.DoubleClick)
          return;
        int index = e.Columns.Left;
        // index < ColCount keeps index + 1 within the grid's columns.
        if (index == e.Columns.Right && index < this.Model.ColCount && this.Model.Cols.Hidden[index + 1])
        {
          e.Cancel = true;
          this.Model.Cols.Hidden[index + 1] = false;
          this.Model.ColWidths[index + 1] = e.Width - this.Model.ColWidths[index];
        }
        else
        {
          if (e.Width > 3)
            return;
          e.Cancel = true;
          this.Model.ColWidths[index] = 3;
        }
      }
    }

    /// <summary>
    /// Same checks for rows: no resizing of invisible-styled rows, nor of a row that ends inside a
    /// covered range rather than at its bottom edge; there is no double-click handling here.
    /// </summary>
    protected override void OnResizingRows(GridResizingRowsEventArgs e)
    {
      base.OnResizingRows(e);
      this.PointToRowCol(e.Point, out int rowIndex, out int colIndex);
      if (this[e.Rows.Bottom, colIndex].BaseStyle == "Invisible" || this[e.Rows.Bottom, colIndex].BaseStyle == "InvisibleEnabled")
      {
        e.Cancel = true;
      }
      else
      {
        GridRangeInfo gridRangeInfo = GridRangeInfo.Cell(e.Rows.Bottom, colIndex);
        foreach (GridRangeInfo coveredRange in this.CoveredRanges)
        {
          if (coveredRange.Contains(gridRangeInfo) && e.Rows.Bottom != coveredRange.Bottom)
          {
            e.Cancel = true;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Refuses paste into read-only or disabled cells and into row 0 and the header rows. With
    /// EnableValidateOnPasteCellText on, numeric text outside a cell's minimum or maximum is
    /// refused with a message box. Text that does not parse as a number, or a cell without limits,
    /// passes: with limits 0 to 100, "150" is refused but "abc" is accepted.
    /// </summary>
    protected override void OnPasteCellText(GridPasteCellTextEventArgs e)
    {
      base.OnPasteCellText(e);
      GridStyleInfo style = e.Style;
      if (style.ReadOnly || !style.Enabled || e.RowIndex <= this.m_icHeaderRows)
      {
        e.Cancel = true;
      }
      else
      {
        double result = 0.0;
        if (!StyledGrid.EnableValidateOnPasteCellText || !style.HasValidateValue || !style.ValidateValue.HasMinimum && !style.ValidateValue.HasMaximum || !double.TryParse(e.Text, out result) || !(style.ValidateValue.HasMinimum && result < style.ValidateValue.Minimum || style.ValidateValue.HasMaximum && result > style.ValidateValue.Maximum))
          return;
        // Uses the message stored by SetMinMaxValidation and its siblings, or a generic error text
        // when the cell has none.
        string errorMessage = style.ValidateValue.HasErrorMessage ? style.ValidateValue.ErrorMessage : SR.Error;
        MessageBox.Show(this.TopLevelControl, errorMessage, SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        e.Cancel = true;
      }
    }

    /// <summary>
    /// Only runs the checks when row selection is on; the base handler is called after them and
    /// receives the args with Cancel already set.
    /// </summary>
    protected override void OnSelectionChanging(GridSelectionChangingEventArgs e)
    {
      if (this.m_eRowSelectionMode != EGridRowSelectionMode.Disabled)
      {
        switch (e.Reason)
        {
          case GridSelectionReason.CurrentCell:
            // While row selection is on, the selection that follows the current cell into a header
            // row (1..HeaderRowCount) or a footer row (the last FooterRowCount rows) is cancelled;
            // the cell itself is still entered.
            if (this.CurrentCell.IsInMoveTo && ((this.m_icHeaderRows > 0 && this.CurrentCell.MoveToRowIndex <= this.m_icHeaderRows) || (this.m_icFooterRows > 0 && this.CurrentCell.MoveToRowIndex > this.RowCount - this.m_icFooterRows)))
            {
              e.Cancel = true;
              break;
            }
            break;
          // Clicks and drags that touch a header row (1..HeaderRowCount) or a footer row are
          // cancelled; with 12 rows and 2 footer rows, a click range reaching row 11 or 12 is
          // refused. Row 0 is not in either range.
          case GridSelectionReason.DragSelection:
          case GridSelectionReason.Click:
            if ((this.m_icHeaderRows > 0 && e.ClickRange.IntersectsWith(GridRangeInfo.Rows(1, this.m_icHeaderRows))) || (this.m_icFooterRows > 0 && e.ClickRange.IntersectsWith(GridRangeInfo.Rows(this.RowCount - this.m_icFooterRows + 1, this.RowCount))))
            {
              e.Cancel = true;
              break;
            }
            break;
          // Keyboard moves and extensions are checked on the new range instead of the click range.
          case GridSelectionReason.Move:
          case GridSelectionReason.Extend:
            if (this.m_icHeaderRows > 0 && e.Range.IntersectsWith(GridRangeInfo.Rows(1, this.m_icHeaderRows)) || this.m_icFooterRows > 0 && e.Range.IntersectsWith(GridRangeInfo.Rows(this.RowCount - this.m_icFooterRows + 1, this.RowCount)))
            {
              e.Cancel = true;
              break;
            }
            break;
        }
      }
      base.OnSelectionChanging(e);
    }

    /// <summary>
    /// The new row is the current cell's row when a cell is active below the headers, otherwise the
    /// top of the active selection range; a header or footer row gives -1. With 10 rows, 1 header
    /// and 1 footer, rows 2 to 9 can be selected. In row selection mode the marker column then gets
    /// the tick in the selected row and is emptied in the other body rows.
    /// </summary>
    protected override void OnSelectionChanged(GridSelectionChangedEventArgs e)
    {
      base.OnSelectionChanged(e);
      if (e.Range.IsEmpty)
        return;
      int ixSelectedRow = this.m_ixSelectedRow;
      int ixNewSelectedRow = this.CurrentCell.IsActive && this.CurrentCell.RowIndex > this.m_icHeaderRows ? this.CurrentCell.RowIndex : this.Selections.Ranges.ActiveRange.Top;
      if (ixNewSelectedRow <= this.m_icHeaderRows || ixNewSelectedRow > this.RowCount - this.m_icFooterRows)
        ixNewSelectedRow = -1;
      this.m_ixSelectedRow = ixNewSelectedRow;
      if (this.m_eRowSelectionMode != EGridRowSelectionMode.Disabled && this.m_ixMarkerColumn >= 0)
      {
        for (int rowIndex = 1 + this.m_icHeaderRows; rowIndex <= this.RowCount - this.m_icFooterRows; ++rowIndex)
        {
          string oValue = rowIndex == this.m_ixSelectedRow ? StylePreferences.GridRowSelectTickChar : string.Empty;
          if (this[rowIndex, this.m_ixMarkerColumn].CellValue != (object) oValue)
            this.SetCellValue(rowIndex, this.m_ixMarkerColumn, oValue);
        }
      }
      // SelectedRowChanged fires only when the row actually changed and the changed range is a
      // single row high, so multi-row extensions do not raise it.
      if (ixSelectedRow == this.m_ixSelectedRow || e.Range.Height != 1 || this.SelectedRowChanged == null)
        return;
      this.SelectedRowChanged(this, new SelectedRowChangedEventArgs(ixSelectedRow, this.m_ixSelectedRow, this.CurrentCell.ColIndex));
    }

    /// <summary>
    /// Clicking a disabled cell ends any edit first. Two-click editing counts single clicks on
    /// TwoClickEditable cells: the first click records the cell, a second click on the same cell
    /// switches it to Standard and marks it as being edited, and a click on another such cell
    /// starts the count again. Clicks on cells of other styles return early and leave the record
    /// alone.
    /// </summary>
    protected override void OnCellClick(GridCellClickEventArgs e)
    {
      if (!this[e.RowIndex, e.ColIndex].Enabled)
        this.CurrentCell.Deactivate(false);
      base.OnCellClick(e);
      if (e.MouseEventArgs.Clicks >= 2 || !(this[e.RowIndex, e.ColIndex].BaseStyle == this.BaseStyleName(EGridBaseStyle.TwoClickEditable)))
        return;
      if (this.m_ixRowPrevCellClick == e.RowIndex && this.m_ixColPrevCellClick == e.ColIndex)
      {
        this.SetBaseStyle(e.RowIndex, e.ColIndex, EGridBaseStyle.Standard);
        this.m_ixRowPrevCellClick = -1;
        this.m_ixColPrevCellClick = -1;
        this.m_ixRow2ClickEditing = e.RowIndex;
        this.m_ixCol2ClickEditing = e.ColIndex;
      }
      else
      {
        this.m_ixRowPrevCellClick = e.RowIndex;
        this.m_ixColPrevCellClick = e.ColIndex;
        this.m_ixRow2ClickEditing = -1;
        this.m_ixCol2ClickEditing = -1;
      }
    }

    /// <summary>
    /// When editing leaves the cell that OnCellClick made editable, and it still has the Standard
    /// style, the cell goes back to TwoClickEditable with its fill and all click tracking resets.
    /// </summary>
    protected override void OnCurrentCellDeactivated(GridCurrentCellDeactivatedEventArgs e)
    {
      base.OnCurrentCellDeactivated(e);
      int rowIndex = e.RowIndex;
      int colIndex = e.ColIndex;
      if (!(this[e.RowIndex, e.ColIndex].BaseStyle == this.BaseStyleName(EGridBaseStyle.Standard)) || rowIndex != this.m_ixRow2ClickEditing || colIndex != this.m_ixCol2ClickEditing)
        return;
      this.SetBaseStyle(e.RowIndex, e.ColIndex, EGridBaseStyle.TwoClickEditable);
      this[e.RowIndex, e.ColIndex].Interior = new BrushInfo(StylePreferences.GridTwoClickEditableCellBG);
      this.m_ixRowPrevCellClick = -1;
      this.m_ixColPrevCellClick = -1;
      this.m_ixRow2ClickEditing = -1;
      this.m_ixCol2ClickEditing = -1;
    }

    /// <summary>
    /// Only combo box cells with a list box part are affected; the list row count changes only when
    /// DropDownRowCount is above 0.
    /// </summary>
    protected override void OnCurrentCellShowingDropDown(
      GridCurrentCellShowingDropDownEventArgs e)
    {
      base.OnCurrentCellShowingDropDown(e);
      if (!(this.CurrentCell.Renderer is GridComboBoxCellRenderer renderer) || !(renderer.ListBoxPart is GridComboBoxListBoxPart listBoxPart))
        return;
      if (this.DropDownRowCount > 0)
        listBoxPart.DropDownRows = this.DropDownRowCount;
      // The list font is set one point larger than the list's own font at the first opening; later
      // openings reuse that font instead of growing it again.
      if (this.m_oDropDownFont == null)
        this.m_oDropDownFont = new Font(listBoxPart.Font.FontFamily, listBoxPart.Font.Size + 1f);
      listBoxPart.Font = this.m_oDropDownFont;
    }

    /// <summary>
    /// Cells drawn by BitmapCellRenderer get no current-cell frame.
    /// </summary>
    protected override void OnDrawCurrentCellBorder(GridDrawCurrentCellBorderEventArgs e)
    {
      base.OnDrawCurrentCellBorder(e);
      if (!(this.CurrentCell.Renderer is BitmapCellRenderer))
        return;
      e.Cancel = true;
    }

    /// <summary>
    /// Up and Down move the selected row only in row selection mode, with no cell being edited and
    /// something selected, and never into header or footer rows. Without Shift, or in Single mode,
    /// the target replaces the selection. With Shift, a step back into an already selected row
    /// drops the row being left: rows 3 to 5 selected with row 5 current, Shift+Up removes row 5.
    /// This method does not assign m_ixSelectedRow itself.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs e)
    {
      base.OnKeyDown(e);
      if (this.m_eRowSelectionMode == EGridRowSelectionMode.Disabled || this.CurrentCell.IsActive || this.Selections.Count == 0)
        return;
      int iStep;
      if (e.KeyCode == Keys.Down)
      {
        iStep = 1;
      }
      else
      {
        if (e.KeyCode != Keys.Up)
          return;
        iStep = -1;
      }
      int ixTargetRow = this.m_ixSelectedRow + iStep;
      if (ixTargetRow <= this.m_icHeaderRows || ixTargetRow > this.RowCount - this.m_icFooterRows)
        return;
      if (this.m_eRowSelectionMode == EGridRowSelectionMode.Single || !e.Shift)
        this.Selections.Clear();
      if (e.Shift && this.SelectedRows.Contains(this.m_ixSelectedRow) && this.SelectedRows.Contains(ixTargetRow))
        this.Selections.Remove(GridRangeInfo.Row(this.m_ixSelectedRow));
      this.Selections.Add(GridRangeInfo.Row(ixTargetRow));
      this.ScrollCellInView(ixTargetRow, 0);
    }

    /// <summary>
    /// KeyData must equal Return exactly, so Enter with a modifier held does not end the edit.
    /// </summary>
    public override void OnCurrentCellKeyDown(KeyEventArgs e)
    {
      base.OnCurrentCellKeyDown(e);
      if (e.KeyData != Keys.Return || !this.CurrentCell.IsActive)
        return;
      this.CurrentCell.Deactivate(false);
    }

    /// <summary>
    /// Drawn after the base paint so the text lies over the cells: centered in the client area,
    /// half-transparent light blue, rotated -35 degrees, without wrapping or trimming.
    /// </summary>
    protected override void OnPaint(PaintEventArgs pe)
    {
      base.OnPaint(pe);
      if (string.IsNullOrEmpty(this.m_sWatermark))
        return;
      Brush brush = new SolidBrush(Color.FromArgb(125, Color.LightBlue));
      StringFormat format = new StringFormat();
      format.LineAlignment = StringAlignment.Center;
      format.Alignment = StringAlignment.Center;
      format.Trimming = StringTrimming.None;
      format.FormatFlags = StringFormatFlags.NoWrap;
      Font font = new Font("Arial", 20f, FontStyle.Bold);
      RotatePaint.DrawRotatedString(pe.Graphics, this.m_sWatermark, font, brush, this.ClientRectangle, format, -35f);
    }

    /// <summary>
    /// Handler that SetSizingParent attaches to the sizing parent's Resize event.
    /// </summary>
    private void parent_Resize(object sender, EventArgs e)
    {
      if (this.UseNewLayoutApproach)
        return;
      this.UpdateGridSize();
    }

    /// <summary>
    /// The modifier is read from Control.ModifierKeys, the keyboard state at the time of the call,
    /// not from the key code: Ctrl+V or Shift+Insert count as paste.
    /// </summary>
    public static bool IsPasteKey(Keys oKeyCode)
    {
      return oKeyCode == Keys.V && (Control.ModifierKeys & Keys.Control) != Keys.None || oKeyCode == Keys.Insert && (Control.ModifierKeys & Keys.Shift) != Keys.None;
    }

    /// <summary>
    /// Ctrl+Insert or Ctrl+C count as copy.
    /// </summary>
    public static bool IsCopyKey(Keys oKeyCode)
    {
      return oKeyCode == Keys.Insert && (Control.ModifierKeys & Keys.Control) != Keys.None || oKeyCode == Keys.C && (Control.ModifierKeys & Keys.Control) != Keys.None;
    }

    /// <summary>
    /// Handles paste and copy keys that reach the editing control. Paste always runs on the grid:
    /// with more than one cell selected the edit ends first, then PreparePaste, the clipboard paste
    /// and EndPaste follow. Copy is taken over only when more than one cell is selected; a
    /// single-cell copy is left to the editing control. The base handler still runs afterwards.
    /// </summary>
    protected override void OnCurrentCellControlKeyMessage(
      GridCurrentCellControlKeyMessageEventArgs e)
    {
      // Messages with code 257 return here, before the base handler as well.
      if (e.Msg.Msg == 257)
        return;
      // The key code is the low 16 bits of WParam.
      Keys wparam = (Keys) ((long) e.Msg.WParam & ushort.MaxValue);
      bool bSingleCellSelected = GridClipboardHelper.IsSingleCellSelected(this);
      if (StyledGrid.IsPasteKey(wparam))
      {
        if (!bSingleCellSelected)
          this.CurrentCell.EndEdit();
        if (this.PreparePaste != null)
          this.PreparePaste(this, new PreparePasteEventArgs(1));
        this.CutPaste.Paste();
        if (this.EndPaste != null)
          this.EndPaste(this, new EventArgs());
        e.Handled = true;
        e.Result = true;
      }
      else if (StyledGrid.IsCopyKey(wparam) && !bSingleCellSelected)
      {
        this.CurrentCell.EndEdit();
        this.CutPaste.Copy();
        e.Handled = true;
        e.Result = true;
      }
      base.OnCurrentCellControlKeyMessage(e);
    }

    /// <summary>
    /// Maps each value to a name in BaseStylesMap, as built by ApplyStyles; the values after
    /// ColorSwatch are registered under their own names, and values not defined return null.
    /// Names must match exactly, spaces included, as with "Row Header".
    /// </summary>
    protected string BaseStyleName(EGridBaseStyle eStyle)
    {
      switch (eStyle)
      {
        case EGridBaseStyle.Standard:
          return "Standard";
        case EGridBaseStyle.ReadOnly:
          return "ReadOnly";
        case EGridBaseStyle.TwoClickEditable:
          return "TwoClickEditable";
        case EGridBaseStyle.Header:
          return "Header";
        case EGridBaseStyle.TableBanner:
          return "TableBanner";
        case EGridBaseStyle.ColumnHeader:
          return "Column Header";
        case EGridBaseStyle.ColumnHeader2:
          return "ColumnHeader2";
        case EGridBaseStyle.ColumnHeader2Selected:
          return "ColumnHeader2Selected";
        case EGridBaseStyle.ColumnHeader2BlueGradient:
          return "ColumnHeader2BlueGradient";
        case EGridBaseStyle.ColumnHeader3:
          return "ColumnHeader3";
        case EGridBaseStyle.ColumnHeader4:
          return "ColumnHeader4";
        case EGridBaseStyle.HeaderSortable:
          return "HeaderSortable";
        case EGridBaseStyle.ColumnHeaderSortable:
          return "Column Header Sortable";
        case EGridBaseStyle.ColumnHeader2Sortable:
          return "ColumnHeader2Sortable";
        case EGridBaseStyle.ColumnHeader3Sortable:
          return "ColumnHeader3Sortable";
        case EGridBaseStyle.ColumnHeader4Sortable:
          return "ColumnHeader4Sortable";
        case EGridBaseStyle.RowHeader:
          return "Row Header";
        case EGridBaseStyle.RowHeader2:
          return "RowHeader2";
        case EGridBaseStyle.RowHeader3:
          return "RowHeader3";
        case EGridBaseStyle.RowHeader4:
          return "RowHeader4";
        case EGridBaseStyle.RowHeaderFooter:
          return "RowHeaderFooter";
        case EGridBaseStyle.Static:
          return "Static";
        case EGridBaseStyle.FlatStatic:
          return "FlatStatic";
        case EGridBaseStyle.Image:
          return "Image";
        case EGridBaseStyle.Invisible:
          return "Invisible";
        case EGridBaseStyle.InvisbleEnabled:
          return "InvisibleEnabled";
        case EGridBaseStyle.SelectionTick:
          return "SelectionTick";
        case EGridBaseStyle.DeadCell:
          return "DeadCell";
        case EGridBaseStyle.Footnote:
          return "Footnote";
        case EGridBaseStyle.NumericEntry:
          return "NumericEntry";
        case EGridBaseStyle.ComboEdit:
          return "ComboEdit";
        case EGridBaseStyle.ComboEditRO:
          return "ComboEditRO";
        case EGridBaseStyle.ComboExclusive:
          return "ComboExclusive";
        case EGridBaseStyle.ComboAutoComplete:
          return "ComboAutoComplete";
        case EGridBaseStyle.Checkbox:
          return "Checkbox";
        case EGridBaseStyle.Spin:
          return "Spin";
        case EGridBaseStyle.DecimalSpin:
          return "DecimalSpin";
        case EGridBaseStyle.SquareCell:
          return "SquareCell";
        case EGridBaseStyle.Button:
          return "Button";
        case EGridBaseStyle.ColorSwatch:
          return "ColorSwatch";
        default:
          // A value cast from an integer that names no member returns null here, and SetBaseStyle
          // would then write a null base style name.
          return Enum.IsDefined(typeof (EGridBaseStyle), eStyle) ? eStyle.ToString() : null;
      }
    }

    /// <summary>
    /// None maps to an empty cell type and an unknown value to null. Several button-like values
    /// share a registered model, e.g. PushButton and SelectButton both give the ExtendItemCellModel
    /// type, and DeleteButton gives the RemoveItemCellModel type.
    /// </summary>
    protected string CustomCellModelName(ECustomCellModel eCustomModel)
    {
      switch (eCustomModel)
      {
        case ECustomCellModel.None:
          return string.Empty;
        case ECustomCellModel.RemoveItemCellModel:
          return RemoveItemCellModel.CELL_TYPE;
        case ECustomCellModel.RemoveMultiCellModel:
          return RemoveMultiCellModel.CELL_TYPE;
        case ECustomCellModel.AddItemCellModel:
          return AddItemCellModel.CELL_TYPE;
        case ECustomCellModel.AddMultiCellModel:
          return AddMultiCellModel.CELL_TYPE;
        case ECustomCellModel.EditMultiCellModel:
          return EditMultiCellModel.CELL_TYPE;
        case ECustomCellModel.AttachCellModel:
          return AttachCellModel.CELL_TYPE;
        case ECustomCellModel.ExtendItemCellModel:
          return ExtendItemCellModel.CELL_TYPE;
        case ECustomCellModel.ResizeLRCellModel:
          return ResizeLRCellModel.CELL_TYPE;
        case ECustomCellModel.AddRemoveItemCellModel:
          return AddRemoveItemCellModel.CELL_TYPE;
        case ECustomCellModel.EllipsisCellModel:
          return EllipsisCellModel.CELL_TYPE;
        case ECustomCellModel.HelpCellModel:
          return HelpCellModel.CELL_TYPE;
        case ECustomCellModel.ComboEllipsisCellModel:
          return ComboEllipsisCellModel.CELL_TYPE;
        case ECustomCellModel.DropdownCellModel:
          return DropdownCellModel.CELL_TYPE;
        case ECustomCellModel.DecimalUpDownCellModel:
          return DecimalUpDownCellModel.CELL_TYPE;
        case ECustomCellModel.DtaProbesCellModel:
          return DtaProbesCellModel.CELL_TYPE;
        case ECustomCellModel.PlotOverlaysCellModel:
          return PlotOverlaysCellModel.CELL_TYPE;
        case ECustomCellModel.UndoCellModel:
          return UndoCellModel.CELL_TYPE;
        case ECustomCellModel.RedoCellModel:
          return RedoCellModel.CELL_TYPE;
        case ECustomCellModel.DownloadCellModel:
          return DownloadCellModel.CELL_TYPE;
        case ECustomCellModel.FillDownCellModel:
          return FillDownCellModel.CELL_TYPE;
        case ECustomCellModel.GridFilterCellModel:
          return GridFilterCellModel.CELL_TYPE;
        case ECustomCellModel.GridUnfilterCellModel:
          return GridUnFilterCellModel.CELL_TYPE;
        case ECustomCellModel.GearCellModel:
          return GearCellModel.CELL_TYPE;
        case ECustomCellModel.FindCellModel:
          return FindCellModel.CELL_TYPE;
        case ECustomCellModel.UnFindCellModel:
          return UnFindCellModel.CELL_TYPE;
        case ECustomCellModel.MinimizeCellModel:
          return GridMinimizeCellModel.CELL_TYPE;
        case ECustomCellModel.UnminimizeCellModel:
          return GridUnminimizeCellModel.CELL_TYPE;
        case ECustomCellModel.PushButton:
        case ECustomCellModel.MoveButton:
        case ECustomCellModel.HistoryButton:
        case ECustomCellModel.SelectButton:
        case ECustomCellModel.ButtonCellModel5:
          return ExtendItemCellModel.CELL_TYPE;
        case ECustomCellModel.ActionButton:
        case ECustomCellModel.Link:
        case ECustomCellModel.Button:
        case ECustomCellModel.GradientButton:
        case ECustomCellModel.Widget:
          return AddItemCellModel.CELL_TYPE;
        case ECustomCellModel.DeleteButton:
        case ECustomCellModel.CellButton:
          return RemoveItemCellModel.CELL_TYPE;
        case ECustomCellModel.QMarkButton:
          return HelpCellModel.CELL_TYPE;
        case ECustomCellModel.HeadingButton:
          return GearCellModel.CELL_TYPE;
        case ECustomCellModel.LabeledButton:
          return EllipsisCellModel.CELL_TYPE;
        case ECustomCellModel.pPictureCtrl:
          return GridUnminimizeCellModel.CELL_TYPE;
        case ECustomCellModel.pButtonCtrl:
          return GridMinimizeCellModel.CELL_TYPE;
        default:
          return null;
      }
    }

    /// <summary>
    /// The cell holds a bool that starts as false and is shown through the string values "true",
    /// "false" and "null"; SetCheckboxTriState replaces the third value.
    /// </summary>
    protected void ApplyCheckBoxStyle(GridStyleInfo oSI)
    {
      oSI.CellType = "CheckBox";
      oSI.CellValueType = typeof (bool);
      oSI.CellValue = false;
      oSI.CheckBoxOptions.CheckedValue = "true";
      oSI.CheckBoxOptions.UncheckedValue = "false";
      oSI.CheckBoxOptions.IndetermValue = "null";
    }

    /// <summary>
    /// Builds the base styles in dependency chains rooted at Standard, Header and HeaderSortable,
    /// adds the variants, then sets grid-wide defaults. Any exception is written to the console;
    /// styles added before it stay in the map, and everything after it, the grid defaults included,
    /// is skipped.
    /// </summary>
    private void ApplyStyles()
    {
      try
      {
        // Root style for editable cells: centered text box cells with the window color as fill.
        GridBaseStyle gridBaseStyle1 = new GridBaseStyle();
        gridBaseStyle1.Name = "Standard";
        gridBaseStyle1.StyleInfo.Font.Facename = "Segoe UI";
        gridBaseStyle1.StyleInfo.Font.Size = 9.900001f;
        gridBaseStyle1.StyleInfo.CellType = "TextBox";
        gridBaseStyle1.StyleInfo.Interior = new BrushInfo(StyledGrid.s_oStdCellBG);
        gridBaseStyle1.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
        gridBaseStyle1.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
        this.BaseStylesMap.Add(gridBaseStyle1);
        // Borderless, bold, clickable cells with a vertical gradient; the constructor later
        // disables and locks this style outside the designer.
        GridBaseStyle gridBaseStyle2 = new GridBaseStyle();
        gridBaseStyle2.Name = "Header";
        gridBaseStyle2.StyleInfo.Borders.Bottom = StyledGrid.s_oBorderNone;
        gridBaseStyle2.StyleInfo.Borders.Left = StyledGrid.s_oBorderNone;
        gridBaseStyle2.StyleInfo.Borders.Right = StyledGrid.s_oBorderNone;
        gridBaseStyle2.StyleInfo.Borders.Top = StyledGrid.s_oBorderNone;
        gridBaseStyle2.StyleInfo.CellType = "Header";
        gridBaseStyle2.StyleInfo.Clickable = true;
        gridBaseStyle2.StyleInfo.Enabled = true;
        gridBaseStyle2.StyleInfo.ReadOnly = false;
        gridBaseStyle2.StyleInfo.Font.Bold = true;
        gridBaseStyle2.StyleInfo.Interior = new BrushInfo(GradientStyle.Vertical, Color.FromArgb(203, 199, 184), Color.FromArgb(238, 234, 216));
        gridBaseStyle2.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
        this.BaseStylesMap.Add(gridBaseStyle2);
        // Column headers keep the Header gradient but draw dotted thin borders and show static,
        // flat text; ColumnHeader2 to 4 derive from it and change only the font and text color.
        GridBaseStyle gridBaseStyle3 = new GridBaseStyle();
        gridBaseStyle3.Name = "Column Header";
        gridBaseStyle3.StyleInfo.BaseStyle = "Header";
        gridBaseStyle3.StyleInfo.Borders.Bottom = StyledGrid.s_oDottedExtraThin;
        gridBaseStyle3.StyleInfo.Borders.Left = StyledGrid.s_oDottedExtraThin;
        gridBaseStyle3.StyleInfo.Borders.Right = StyledGrid.s_oDottedExtraThin;
        gridBaseStyle3.StyleInfo.Borders.Top = StyledGrid.s_oDottedExtraThin;
        gridBaseStyle3.StyleInfo.CellAppearance = GridCellAppearance.Flat;
        gridBaseStyle3.StyleInfo.CellType = "Static";
        gridBaseStyle3.StyleInfo.Font.Bold = true;
        gridBaseStyle3.StyleInfo.Font.Size = 12f;
        gridBaseStyle3.StyleInfo.TextColor = SystemColors.WindowFrame;
        gridBaseStyle3.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
        this.BaseStylesMap.Add(gridBaseStyle3);
        GridBaseStyle gridBaseStyle4 = new GridBaseStyle();
        gridBaseStyle4.Name = "ColumnHeader2";
        gridBaseStyle4.StyleInfo.BaseStyle = "Column Header";
        gridBaseStyle4.StyleInfo.Font.Bold = true;
        gridBaseStyle4.StyleInfo.Font.Size = 9.6f;
        this.BaseStylesMap.Add(gridBaseStyle4);
        GridBaseStyle gridBaseStyle5 = new GridBaseStyle();
        gridBaseStyle5.Name = "ColumnHeader2Selected";
        gridBaseStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
        gridBaseStyle5.StyleInfo.Interior = new BrushInfo(GradientStyle.Vertical, Color.FromArgb(118, 161, 204), Color.FromArgb(200, 216, 240));
        this.BaseStylesMap.Add(gridBaseStyle5);
        GridBaseStyle gridBaseStyle6 = new GridBaseStyle();
        gridBaseStyle6.Name = "ColumnHeader2BlueGradient";
        gridBaseStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
        gridBaseStyle6.StyleInfo.Clickable = true;
        gridBaseStyle6.StyleInfo.Font.Bold = false;
        gridBaseStyle6.StyleInfo.Interior = new BrushInfo(GradientStyle.Vertical, Color.DodgerBlue, Color.White);
        this.BaseStylesMap.Add(gridBaseStyle6);
        GridBaseStyle gridBaseStyle7 = new GridBaseStyle();
        gridBaseStyle7.Name = "ColumnHeader3";
        gridBaseStyle7.StyleInfo.BaseStyle = "Column Header";
        gridBaseStyle7.StyleInfo.Font.Bold = false;
        gridBaseStyle7.StyleInfo.Font.Size = 9f;
        gridBaseStyle7.StyleInfo.TextColor = SystemColors.WindowText;
        this.BaseStylesMap.Add(gridBaseStyle7);
        GridBaseStyle gridBaseStyle8 = new GridBaseStyle();
        gridBaseStyle8.Name = "ColumnHeader4";
        gridBaseStyle8.StyleInfo.BaseStyle = "Column Header";
        gridBaseStyle8.StyleInfo.Font.Bold = false;
        gridBaseStyle8.StyleInfo.Font.Size = 8.400001f;
        gridBaseStyle8.StyleInfo.TextColor = SystemColors.WindowText;
        this.BaseStylesMap.Add(gridBaseStyle8);
        GridBaseStyle gridBaseStyle9 = new GridBaseStyle();
        // Sortable headers repeat Header's settings but use the "SortHeader" cell type registered
        // in the constructor and a raised look; the Column Header Sortable chain mirrors the
        // Column Header chain.
        gridBaseStyle9.Name = "HeaderSortable";
        gridBaseStyle9.StyleInfo.Borders.Bottom = StyledGrid.s_oBorderNone;
        gridBaseStyle9.StyleInfo.Borders.Left = StyledGrid.s_oBorderNone;
        gridBaseStyle9.StyleInfo.Borders.Right = StyledGrid.s_oBorderNone;
        gridBaseStyle9.StyleInfo.Borders.Top = StyledGrid.s_oBorderNone;
        gridBaseStyle9.StyleInfo.CellType = "SortHeader";
        gridBaseStyle9.StyleInfo.CellAppearance = GridCellAppearance.Raised;
        gridBaseStyle9.StyleInfo.Clickable = true;
        gridBaseStyle9.StyleInfo.Enabled = true;
        gridBaseStyle9.StyleInfo.ReadOnly = false;
        gridBaseStyle9.StyleInfo.Font.Bold = true;
        gridBaseStyle9.StyleInfo.Interior = new BrushInfo(GradientStyle.Vertical, Color.FromArgb(203, 199, 184), Color.FromArgb(238, 234, 216));
        gridBaseStyle9.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
        this.BaseStylesMap.Add(gridBaseStyle9);
        GridBaseStyle gridBaseStyle10 = new GridBaseStyle();
        gridBaseStyle10.Name = "Column Header Sortable";
        gridBaseStyle10.StyleInfo.BaseStyle = "HeaderSortable";
        gridBaseStyle10.StyleInfo.Font.Bold = true;
        gridBaseStyle10.StyleInfo.Font.Size = 12f;
        gridBaseStyle10.StyleInfo.TextColor = SystemColors.WindowFrame;
        gridBaseStyle10.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
        this.BaseStylesMap.Add(gridBaseStyle10);
        GridBaseStyle gridBaseStyle11 = new GridBaseStyle();
        gridBaseStyle11.Name = "ColumnHeader2Sortable";
        gridBaseStyle11.StyleInfo.BaseStyle = "Column Header Sortable";
        gridBaseStyle11.StyleInfo.Font.Bold = true;
        gridBaseStyle11.StyleInfo.Font.Size = 9.6f;
        this.BaseStylesMap.Add(gridBaseStyle11);
        GridBaseStyle gridBaseStyle12 = new GridBaseStyle();
        gridBaseStyle12.Name = "ColumnHeader3Sortable";
        gridBaseStyle12.StyleInfo.BaseStyle = "Column Header Sortable";
        gridBaseStyle12.StyleInfo.Font.Bold = false;
        gridBaseStyle12.StyleInfo.Font.Size = 9f;
        this.BaseStylesMap.Add(gridBaseStyle12);
        GridBaseStyle gridBaseStyle13 = new GridBaseStyle();
        gridBaseStyle13.Name = "ColumnHeader4Sortable";
        gridBaseStyle13.StyleInfo.BaseStyle = "Column Header Sortable";
        gridBaseStyle13.StyleInfo.Font.Bold = false;
        gridBaseStyle13.StyleInfo.Font.Size = 8.400001f;
        this.BaseStylesMap.Add(gridBaseStyle13);
        // Banner rows: white, left-aligned bold text on the banner color from StylePreferences;
        // SetRowHeightByStyle finds these cells by this exact name.
        GridBaseStyle gridBaseStyle14 = new GridBaseStyle();
        gridBaseStyle14.Name = "TableBanner";
        gridBaseStyle14.StyleInfo.BaseStyle = "Header";
        gridBaseStyle14.StyleInfo.Font.Bold = true;
        gridBaseStyle14.StyleInfo.Font.Size = 10.8f;
        gridBaseStyle14.StyleInfo.TextMargins.Left = 5;
        gridBaseStyle14.StyleInfo.Interior = new BrushInfo(StylePreferences.GridTableBannerBGColor);
        gridBaseStyle14.StyleInfo.TextColor = Color.White;
        gridBaseStyle14.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
        this.BaseStylesMap.Add(gridBaseStyle14);
        // Row headers are right-aligned with a 3-pixel right margin and the header background
        // color; RowHeader2 to 4 and RowHeaderFooter derive from it.
        GridBaseStyle gridBaseStyle15 = new GridBaseStyle();
        gridBaseStyle15.Name = "Row Header";
        gridBaseStyle15.StyleInfo.BaseStyle = "Header";
        gridBaseStyle15.StyleInfo.Borders.Bottom = StyledGrid.s_oDottedExtraThin;
        gridBaseStyle15.StyleInfo.Borders.Left = StyledGrid.s_oDottedExtraThin;
        gridBaseStyle15.StyleInfo.Borders.Right = StyledGrid.s_oDottedExtraThin;
        gridBaseStyle15.StyleInfo.Borders.Top = StyledGrid.s_oDottedExtraThin;
        gridBaseStyle15.StyleInfo.Interior = new BrushInfo(StyledGrid.s_oHeaderBG);
        gridBaseStyle15.StyleInfo.CellAppearance = GridCellAppearance.Flat;
        gridBaseStyle15.StyleInfo.CellType = "Static";
        gridBaseStyle15.StyleInfo.Font.Bold = true;
        gridBaseStyle15.StyleInfo.Font.Size = 12f;
        gridBaseStyle15.StyleInfo.TextColor = SystemColors.WindowFrame;
        gridBaseStyle15.StyleInfo.TextMargins.Right = 3;
        gridBaseStyle15.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
        this.BaseStylesMap.Add(gridBaseStyle15);
        GridBaseStyle gridBaseStyle16 = new GridBaseStyle();
        gridBaseStyle16.Name = "RowHeader2";
        gridBaseStyle16.StyleInfo.BaseStyle = "Row Header";
        gridBaseStyle16.StyleInfo.Font.Size = 9.6f;
        gridBaseStyle16.StyleInfo.Font.Bold = true;
        this.BaseStylesMap.Add(gridBaseStyle16);
        GridBaseStyle gridBaseStyle17 = new GridBaseStyle();
        gridBaseStyle17.Name = "RowHeader3";
        gridBaseStyle17.StyleInfo.BaseStyle = "RowHeader2";
        gridBaseStyle17.StyleInfo.Font.Bold = false;
        gridBaseStyle17.StyleInfo.Font.Size = 9f;
        this.BaseStylesMap.Add(gridBaseStyle17);
        GridBaseStyle gridBaseStyle18 = new GridBaseStyle();
        gridBaseStyle18.Name = "RowHeader4";
        gridBaseStyle18.StyleInfo.BaseStyle = "RowHeader3";
        gridBaseStyle18.StyleInfo.Font.Bold = false;
        gridBaseStyle18.StyleInfo.Font.Size = 8.400001f;
        this.BaseStylesMap.Add(gridBaseStyle18);
        GridBaseStyle gridBaseStyle19 = new GridBaseStyle();
        gridBaseStyle19.Name = "RowHeaderFooter";
        gridBaseStyle19.StyleInfo.BaseStyle = "Row Header";
        gridBaseStyle19.StyleInfo.Font.Bold = true;
        gridBaseStyle19.StyleInfo.Font.Size = 9.6f;
        gridBaseStyle19.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
        this.BaseStylesMap.Add(gridBaseStyle19);
        // ReadOnly is not marked read-only here, only given the Static cell type and the read-only
        // colors; the constructor locks it later.
        GridBaseStyle gridBaseStyle20 = new GridBaseStyle();
        gridBaseStyle20.Name = "ReadOnly";
        gridBaseStyle20.StyleInfo.BaseStyle = "Standard";
        gridBaseStyle20.StyleInfo.CellType = "Static";
        gridBaseStyle20.StyleInfo.BackColor = StyledGrid.s_oReadOnlyBG;
        gridBaseStyle20.StyleInfo.Interior = new BrushInfo(StyledGrid.s_oReadOnlyBG);
        this.BaseStylesMap.Add(gridBaseStyle20);
        // Cells with this style turn into Standard on a second click through OnCellClick and
        // return to it in OnCurrentCellDeactivated.
        GridBaseStyle gridBaseStyle21 = new GridBaseStyle();
        gridBaseStyle21.Name = "TwoClickEditable";
        gridBaseStyle21.StyleInfo.BaseStyle = "Standard";
        gridBaseStyle21.StyleInfo.CellType = "Static";
        gridBaseStyle21.StyleInfo.BackColor = StylePreferences.GridTwoClickEditableCellBG;
        gridBaseStyle21.StyleInfo.Interior = new BrushInfo(StylePreferences.GridTwoClickEditableCellBG);
        this.BaseStylesMap.Add(gridBaseStyle21);
        GridBaseStyle gridBaseStyle22 = new GridBaseStyle();
        gridBaseStyle22.Name = "Static";
        gridBaseStyle22.StyleInfo.BaseStyle = "Standard";
        gridBaseStyle22.StyleInfo.CellType = "Static";
        gridBaseStyle22.StyleInfo.ReadOnly = false;
        gridBaseStyle22.StyleInfo.Enabled = true;
        gridBaseStyle22.StyleInfo.Interior = new BrushInfo(StyledGrid.s_oStdCellBG);
        this.BaseStylesMap.Add(gridBaseStyle22);
        GridBaseStyle gridBaseStyle23 = new GridBaseStyle();
        gridBaseStyle23.Name = "FlatStatic";
        gridBaseStyle23.StyleInfo.BaseStyle = "Static";
        gridBaseStyle23.StyleInfo.CellAppearance = GridCellAppearance.Flat;
        this.BaseStylesMap.Add(gridBaseStyle23);
        GridBaseStyle gridBaseStyle24 = new GridBaseStyle();
        gridBaseStyle24.Name = "Image";
        gridBaseStyle24.StyleInfo.BaseStyle = "Static";
        gridBaseStyle24.StyleInfo.CellType = "Image";
        this.BaseStylesMap.Add(gridBaseStyle24);
        // Borderless read-only cells filled with the panel color; GetBitmap and OnResizingColumns
        // look these names up by string.
        GridBaseStyle gridBaseStyle25 = new GridBaseStyle();
        gridBaseStyle25.Name = "Invisible";
        gridBaseStyle25.StyleInfo.BaseStyle = "FlatStatic";
        gridBaseStyle25.StyleInfo.Borders.Bottom = StyledGrid.s_oBorderNone;
        gridBaseStyle25.StyleInfo.Borders.Left = StyledGrid.s_oBorderNone;
        gridBaseStyle25.StyleInfo.Borders.Right = StyledGrid.s_oBorderNone;
        gridBaseStyle25.StyleInfo.Borders.Top = StyledGrid.s_oBorderNone;
        gridBaseStyle25.StyleInfo.ReadOnly = true;
        gridBaseStyle25.StyleInfo.Interior = new BrushInfo(StylePreferences.DefaultPanelBackColor);
        gridBaseStyle25.StyleInfo.BackColor = StylePreferences.DefaultPanelBackColor;
        this.BaseStylesMap.Add(gridBaseStyle25);
        // InvisibleEnabled looks the same as Invisible but is enabled and editable, which keeps it
        // that way after the constructor locks Invisible.
        GridBaseStyle gridBaseStyle26 = new GridBaseStyle();
        gridBaseStyle26.Name = "InvisibleEnabled";
        gridBaseStyle26.StyleInfo.BaseStyle = "Invisible";
        gridBaseStyle26.StyleInfo.Enabled = true;
        gridBaseStyle26.StyleInfo.ReadOnly = false;
        this.BaseStylesMap.Add(gridBaseStyle26);
        // Uses the tick font from StylePreferences; MarkerColumn applies this style to the whole
        // marker column.
        GridBaseStyle gridBaseStyle27 = new GridBaseStyle();
        gridBaseStyle27.Name = "SelectionTick";
        gridBaseStyle27.StyleInfo.BaseStyle = "Invisible";
        gridBaseStyle27.StyleInfo.Font = new GridFontInfo(StylePreferences.GridRowSelectTickFont);
        this.BaseStylesMap.Add(gridBaseStyle27);
        GridBaseStyle gridBaseStyle28 = new GridBaseStyle();
        gridBaseStyle28.Name = "DeadCell";
        gridBaseStyle28.StyleInfo.BaseStyle = "FlatStatic";
        gridBaseStyle28.StyleInfo.Interior = new BrushInfo(Color.WhiteSmoke);
        gridBaseStyle28.StyleInfo.Text = string.Empty;
        this.BaseStylesMap.Add(gridBaseStyle28);
        GridBaseStyle gridBaseStyle29 = new GridBaseStyle();
        gridBaseStyle29.Name = "Footnote";
        gridBaseStyle29.StyleInfo.BaseStyle = "Invisible";
        gridBaseStyle29.StyleInfo.Interior = new BrushInfo(StylePreferences.DefaultPanelBackColor);
        gridBaseStyle29.StyleInfo.TextColor = Color.DarkBlue;
        gridBaseStyle29.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
        this.BaseStylesMap.Add(gridBaseStyle29);
        GridBaseStyle gridBaseStyle30 = new GridBaseStyle();
        gridBaseStyle30.Name = "NameCells";
        gridBaseStyle30.StyleInfo.BaseStyle = "TypeCells";
        gridBaseStyle30.StyleInfo.Interior = new BrushInfo(GradientStyle.Horizontal, Color.FromArgb(203, 199, 184), Color.FromArgb(238, 234, 216));
        this.BaseStylesMap.Add(gridBaseStyle30);
        // NumericEntry names no base style and sets only a font size and centering.
        GridBaseStyle gridBaseStyle31 = new GridBaseStyle();
        gridBaseStyle31.Name = "NumericEntry";
        gridBaseStyle31.StyleInfo.Font.Size = 9.6f;
        gridBaseStyle31.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
        this.BaseStylesMap.Add(gridBaseStyle31);
        GridBaseStyle gridBaseStyle32 = new GridBaseStyle();
        gridBaseStyle32.Name = "ComboEdit";
        gridBaseStyle32.StyleInfo.BaseStyle = "Standard";
        gridBaseStyle32.StyleInfo.CellType = "ComboBox";
        gridBaseStyle32.StyleInfo.CellAppearance = GridCellAppearance.Flat;
        gridBaseStyle32.StyleInfo.DropDownStyle = GridDropDownStyle.Editable;
        this.BaseStylesMap.Add(gridBaseStyle32);
        // The combo chain narrows input step by step: ComboEdit allows free text, ComboExclusive
        // allows list items only, ComboAutoComplete adds completion.
        GridBaseStyle gridBaseStyle33 = new GridBaseStyle();
        gridBaseStyle33.Name = "ComboExclusive";
        gridBaseStyle33.StyleInfo.BaseStyle = "ComboEdit";
        gridBaseStyle33.StyleInfo.DropDownStyle = GridDropDownStyle.Exclusive;
        this.BaseStylesMap.Add(gridBaseStyle33);
        GridBaseStyle gridBaseStyle34 = new GridBaseStyle();
        gridBaseStyle34.Name = "ComboAutoComplete";
        gridBaseStyle34.StyleInfo.BaseStyle = "ComboExclusive";
        gridBaseStyle34.StyleInfo.DropDownStyle = GridDropDownStyle.AutoComplete;
        this.BaseStylesMap.Add(gridBaseStyle34);
        GridBaseStyle gridBaseStyle35 = new GridBaseStyle();
        gridBaseStyle35.Name = "ComboEditRO";
        gridBaseStyle35.StyleInfo.BaseStyle = "ComboEdit";
        this.BaseStylesMap.Add(gridBaseStyle35);
        GridBaseStyle gridBaseStyle36 = new GridBaseStyle();
        gridBaseStyle36.Name = "Checkbox";
        gridBaseStyle36.StyleInfo.BaseStyle = "Standard";
        this.ApplyCheckBoxStyle(gridBaseStyle36.StyleInfo);
        gridBaseStyle36.StyleInfo.CellAppearance = GridCellAppearance.Flat;
        this.BaseStylesMap.Add(gridBaseStyle36);
        GridBaseStyle gridBaseStyle37 = new GridBaseStyle();
        gridBaseStyle37.Name = "Spin";
        gridBaseStyle37.StyleInfo.BaseStyle = "Standard";
        gridBaseStyle37.StyleInfo.CellType = "NumericUpDown";
        gridBaseStyle37.StyleInfo.CellValueType = typeof (int);
        this.BaseStylesMap.Add(gridBaseStyle37);
        // Inherits from Spin but switches to the registered decimal up-down model and float
        // values.
        GridBaseStyle gridBaseStyle38 = new GridBaseStyle();
        gridBaseStyle38.Name = "DecimalSpin";
        gridBaseStyle38.StyleInfo.BaseStyle = "Spin";
        gridBaseStyle38.StyleInfo.CellType = DecimalUpDownCellModel.CELL_TYPE;
        gridBaseStyle38.StyleInfo.CellValueType = typeof (float);
        this.BaseStylesMap.Add(gridBaseStyle38);
        // Cursor readouts: plain cells with solid borders, push buttons and color swatches.
        GridBaseStyle gridBaseStyle39 = new GridBaseStyle();
        gridBaseStyle39.Name = "SquareCell";
        gridBaseStyle39.StyleInfo.BaseStyle = "Standard";
        gridBaseStyle39.StyleInfo.CellType = "Static";
        gridBaseStyle39.StyleInfo.Borders.All = StyledGrid.s_oStdBorder;
        this.BaseStylesMap.Add(gridBaseStyle39);
        GridBaseStyle gridBaseStyle40 = new GridBaseStyle();
        gridBaseStyle40.Name = "Button";
        gridBaseStyle40.StyleInfo.BaseStyle = "Standard";
        gridBaseStyle40.StyleInfo.CellType = "PushButton";
        this.BaseStylesMap.Add(gridBaseStyle40);
        GridBaseStyle gridBaseStyle41 = new GridBaseStyle();
        gridBaseStyle41.Name = "ColorSwatch";
        gridBaseStyle41.StyleInfo.BaseStyle = "SquareCell";
        this.BaseStylesMap.Add(gridBaseStyle41);
        // Runs after all the core styles so each variant can name one of them as its base.
        this.ApplyVariantStyles();
        // Defaults of 120-pixel columns and 27-pixel rows, pixel scrolling, live thumb tracking,
        // Tab and Enter handled by the grid, and a move past the last cell going on to the next
        // control in the form.
        this.DefaultColWidth = 120;
        this.DefaultRowHeight = 27;
        this.ForeColor = Color.Black;
        this.SmartSizeBox = false;
        this.ThemesEnabled = true;
        this.HScrollPixel = true;
        this.VScrollPixel = true;
        this.VerticalThumbTrack = true;
        this.HorizontalThumbTrack = true;
        this.HighlightFrozenLine = false;
        this.TabStop = true;
        this.WantTabKey = true;
        this.WantEnterKey = true;
        this.ExcelLikeCurrentCell = false;
        this.ActivateCurrentCellBehavior = GridCellActivateAction.ClickOnCell | GridCellActivateAction.PositionCaret;
        this.Model.Options.WrapCellBehavior = GridWrapCellBehavior.NextControlInForm;
        this.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeIntoResource;
        this.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.FocusOnDisabledCells;
        this.ResizeColsBehavior = GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.OutlineBounds | GridResizeCellsBehavior.IgnoreHeaders | GridResizeCellsBehavior.AllowDragOutside;
      }
      catch (Exception ex)
      {
        // Only the exception message reaches the console; the grid keeps working with whatever
        // styles were added.
        Console.WriteLine("Error in first paint of StyledGrid");
        Console.WriteLine(ex.Message);
      }
    }

    /// <summary>
    /// The styles after ColorSwatch in EGridBaseStyle: each is a variant of a style built in
    /// ApplyStyles (read-only, combo, check box, header, label...), named as its enum value.
    /// </summary>
    private void ApplyVariantStyles()
    {
      GridStyleInfo oSI;
      this.AddBaseStyle("ApparatusTestResultExpertSys", "ReadOnly");
      this.AddBaseStyle("ApparatusTestRowGrid", "Static");
      this.AddBaseStyle("BannerLabel", "TableBanner");
      this.AddBaseStyle("BannerSection", "TableBanner");
      this.AddBaseStyle("Blank", "Invisible");
      // AddBaseStyle returns the style's settings, so a variant is tuned right after it is added,
      // either through oSI or directly on the returned value.
      oSI = this.AddBaseStyle("BoldBlue", "Static");
      oSI.Font.Bold = true;
      oSI.TextColor = Color.Blue;
      this.AddBaseStyle("ButtonCentered", "Button").HorizontalAlignment = GridHorizontalAlignment.Center;
      this.AddBaseStyle("ButtonEnabledMove", "Button");
      this.AddBaseStyle("COMBO_LIST_EDITOR", "ComboEdit");
      this.AddBaseStyle("CURRENT", "Static").Font.Bold = true;
      this.AddBaseStyle("CalcCell", "ReadOnly");
      this.AddBaseStyle("CanEditChoiceListStyle", "ComboEdit");
      this.AddBaseStyle("CanEditLookupContentStyle", "ComboAutoComplete");
      this.AddBaseStyle("CanEditStyle", "Standard");
      this.AddBaseStyle("CanRuns", "Static");
      oSI = this.AddBaseStyle("Caption", "Static");
      oSI.Font.Bold = true;
      oSI.HorizontalAlignment = GridHorizontalAlignment.Left;
      this.AddBaseStyle("CellHeaderEnd", "ColumnHeader3").HorizontalAlignment = GridHorizontalAlignment.Right;
      this.AddBaseStyle("CenterAlignedCell", "Static").HorizontalAlignment = GridHorizontalAlignment.Center;
      this.AddBaseStyle("ChartField", "ReadOnly");
      this.AddBaseStyle("ChartFieldRight", "ReadOnly").HorizontalAlignment = GridHorizontalAlignment.Right;
      // Read-only variants of Checkbox, such as this one, show a value without letting the user
      // change it.
      this.AddBaseStyle("CheckIndicator", "Checkbox").ReadOnly = true;
      this.AddBaseStyle("ChoiceCombobox", "ComboExclusive");
      this.AddBaseStyle("ChoiceField", "ComboExclusive");
      this.AddBaseStyle("Choice_AbleToAdd", "ComboEdit");
      this.AddBaseStyle("CmdTable", "Button");
      this.AddBaseStyle("ColLeftJustify", "Static").HorizontalAlignment = GridHorizontalAlignment.Left;
      this.AddBaseStyle("ComboBox", "ComboExclusive");
      this.AddBaseStyle("ComboLookup", "ComboAutoComplete");
      this.AddBaseStyle("Constant", "ReadOnly");
      this.AddBaseStyle("Control", "Standard");
      this.AddBaseStyle("DarkText", "Static").TextColor = Color.Black;
      this.AddBaseStyle("Data", "Static");
      this.AddBaseStyle("DataBordered", "SquareCell");
      this.AddBaseStyle("DataCell_AlignRight", "Data").HorizontalAlignment = GridHorizontalAlignment.Right;
      this.AddBaseStyle("DataCellsRequired", "RequiredCell");
      this.AddBaseStyle("DataEditable", "Standard");
      this.AddBaseStyle("DataEntry", "Standard");
      this.AddBaseStyle("DataLightBold", "Data").Font.Bold = true;
      this.AddBaseStyle("DataValues", "ReadOnly");
      this.AddBaseStyle("DateTime", "Standard").CellValueType = typeof (DateTime);
      this.AddBaseStyle("Default", "Standard");
      this.AddBaseStyle("Delete", "Button");
      this.AddBaseStyle("DeleteButtonCell", "Button");
      this.AddBaseStyle("Disabled", "ReadOnly").Enabled = false;
      this.AddBaseStyle("DotLocator", "Static");
      this.AddBaseStyle("Double", "NumericEntry").CellValueType = typeof (double);
      this.AddBaseStyle("DropDown", "ComboEdit");
      this.AddBaseStyle("DropDownComboBox", "ComboEdit");
      this.AddBaseStyle("DropDownEditable", "ComboEdit");
      this.AddBaseStyle("DropDownList", "ComboExclusive");
      this.AddBaseStyle("DropDownListCenter", "DropDownList").HorizontalAlignment = GridHorizontalAlignment.Center;
      this.AddBaseStyle("DuplicatingRows", "ReadOnly");
      this.AddBaseStyle("DvLiveDataPF", "Static").TextColor = Color.Blue;
      this.AddBaseStyle("DvBoldLabel", "Label").Font.Bold = true;
      this.AddBaseStyle("EAutoGenValue", "ReadOnly");
      this.AddBaseStyle("EEnteredByUser", "Standard");
      this.AddBaseStyle("ENTRY_CHOICE_NOEXCEP", "ComboExclusive");
      this.AddBaseStyle("EUserResult", "Standard");
      this.AddBaseStyle("Edit", "Standard");
      this.AddBaseStyle("EditableControlWithHover", "Standard");
      this.AddBaseStyle("Empty", "Invisible");
      this.AddBaseStyle("EnumBindingCell", "ComboExclusive");
      this.AddBaseStyle("EnumComboBox", "ComboExclusive");
      this.AddBaseStyle("Feeder2", "Static");
      this.AddBaseStyle("Fixed", "ReadOnly");
      this.AddBaseStyle("FrozenCenter", "Static").HorizontalAlignment = GridHorizontalAlignment.Center;
      this.AddBaseStyle("GRID_BASESTYLE_DYNAMIC", "Standard");
      this.AddBaseStyle("GRID_BASESTYLE_STATICBLACK", "Static").TextColor = Color.Black;
      this.AddBaseStyle("Gray", "ReadOnly").Interior = new BrushInfo(Color.LightGray);
      this.AddBaseStyle("Green", "ReadOnly").Interior = new BrushInfo(Color.LightGreen);
      this.AddBaseStyle("GridCellNoEditStyle", "ReadOnly");
      this.AddBaseStyle("GridHeadingCell", "ColumnHeader3");
      this.AddBaseStyle("GridRowHeaderReadOnly", "RowHeader3");
      this.AddBaseStyle("GridSelector", "ComboExclusive");
      this.AddBaseStyle("GridTopHeaderReadOnly", "ColumnHeader3");
      this.AddBaseStyle("GroupHeader", "Header");
      this.AddBaseStyle("HeaderBold", "Header").Font.Bold = true;
      this.AddBaseStyle("HeaderCenter", "Header").HorizontalAlignment = GridHorizontalAlignment.Center;
      this.AddBaseStyle("HeaderText", "ColumnHeader3");
      this.AddBaseStyle("HeaderTextCenter", "HeaderText").HorizontalAlignment = GridHorizontalAlignment.Center;
      this.AddBaseStyle("HeadingColLeftJustify", "RowHeader3").HorizontalAlignment = GridHorizontalAlignment.Left;
      this.AddBaseStyle("Highlighted", "Standard").Interior = new BrushInfo(Color.LightYellow);
      this.AddBaseStyle("ImmutableCell", "ReadOnly");
      this.AddBaseStyle("ImmutableDataCell", "ImmutableCell");
      this.AddBaseStyle("IntegratedChoiceList", "ComboEdit");
      this.AddBaseStyle("Label", "Static").HorizontalAlignment = GridHorizontalAlignment.Left;
      this.AddBaseStyle("LabelCentered", "Label").HorizontalAlignment = GridHorizontalAlignment.Center;
      this.AddBaseStyle("LabelColText", "Label");
      this.AddBaseStyle("LabelReadOnly", "ReadOnly").HorizontalAlignment = GridHorizontalAlignment.Left;
      this.AddBaseStyle("LabelTextLeft", "Label");
      this.AddBaseStyle("LargeColumnHeaderButtonLike", "Column Header").CellAppearance = GridCellAppearance.Raised;
      this.AddBaseStyle("Left", "Static").HorizontalAlignment = GridHorizontalAlignment.Left;
      this.AddBaseStyle("LeftAlignFmt", "Static").HorizontalAlignment = GridHorizontalAlignment.Left;
      this.AddBaseStyle("LeftLabelCell", "Label");
      this.AddBaseStyle("LeftText", "Static").HorizontalAlignment = GridHorizontalAlignment.Left;
      this.AddBaseStyle("LineActive", "Standard");
      this.AddBaseStyle("LineInactive", "ReadOnly").Enabled = false;
      this.AddBaseStyle("LinkButtonCell", "Button").TextColor = Color.Blue;
      this.AddBaseStyle("ListCentered", "ComboExclusive").HorizontalAlignment = GridHorizontalAlignment.Center;
      this.AddBaseStyle("ListWhenUnlocked", "ComboExclusive");
      this.AddBaseStyle("Literal", "Static").HorizontalAlignment = GridHorizontalAlignment.Left;
      this.AddBaseStyle("ManualControl", "Standard");
      oSI = this.AddBaseStyle("MedTypewriterBoldCenter", "Static");
      oSI.Font.Facename = "Courier New";
      oSI.Font.Bold = true;
      oSI.HorizontalAlignment = GridHorizontalAlignment.Center;
      this.AddBaseStyle("NORMAL_ENUM_EDIT", "ComboExclusive");
      this.AddBaseStyle("NameplateTextField", "Standard").HorizontalAlignment = GridHorizontalAlignment.Left;
      this.AddBaseStyle("NegativeNumbers", "NumericEntry");
      this.AddBaseStyle("NotApplicable", "ReadOnly").TextColor = Color.Gray;
      this.AddBaseStyle("NoteColumn", "Standard").HorizontalAlignment = GridHorizontalAlignment.Left;
      this.AddBaseStyle("Nothing", "Standard");
      this.AddBaseStyle("Normal", "Standard");
      this.AddBaseStyle("NormalControl", "Standard");
      this.AddBaseStyle("Number", "NumericEntry");
      this.AddBaseStyle("Option", "ComboExclusive");
      this.AddBaseStyle("Parameter", "Static");
      this.AddBaseStyle("Popup", "ComboExclusive");
      // The ReadOnly base is not marked read-only in ApplyStyles, so this variant sets the flag
      // itself.
      this.AddBaseStyle("Protected", "ReadOnly").ReadOnly = true;
      this.AddBaseStyle("QuantityReadOnlyCentered", "ReadOnly").HorizontalAlignment = GridHorizontalAlignment.Center;
      this.AddBaseStyle("RangeList", "ComboExclusive");
      this.AddBaseStyle("ReadOnlyCheckBoxCell", "Checkbox").ReadOnly = true;
      this.AddBaseStyle("ReadOnlyContent", "ReadOnly");
      this.AddBaseStyle("ReadOnlyCoveredCell", "ReadOnly");
      this.AddBaseStyle("ReadOnlyDataCell", "ReadOnly");
      this.AddBaseStyle("ReadOnlyFieldNumber", "ReadOnly").HorizontalAlignment = GridHorizontalAlignment.Right;
      this.AddBaseStyle("ReadOnlyLeftAligned", "ReadOnly").HorizontalAlignment = GridHorizontalAlignment.Left;
      this.AddBaseStyle("ReadOnlyNotSelectable", "ReadOnly").Enabled = false;
      this.AddBaseStyle("ReadOnlyText", "ReadOnly").HorizontalAlignment = GridHorizontalAlignment.Left;
      this.AddBaseStyle("ReadOnlyTextAlignCenter", "ReadOnly").HorizontalAlignment = GridHorizontalAlignment.Center;
      this.AddBaseStyle("RequiredCell", "Standard").Interior = new BrushInfo(Color.LightYellow);
      this.AddBaseStyle("Results", "ReadOnly");
      this.AddBaseStyle("RightNumber", "Number").HorizontalAlignment = GridHorizontalAlignment.Right;
      this.AddBaseStyle("RoundedLast", "Static");
      this.AddBaseStyle("Row", "Static");
      this.AddBaseStyle("RowHeaderLeft", "Row Header").HorizontalAlignment = GridHorizontalAlignment.Left;
      this.AddBaseStyle("SelTitleForChoice", "Static").HorizontalAlignment = GridHorizontalAlignment.Right;
      this.AddBaseStyle("SelectableRowHeader", "Row Header");
      this.AddBaseStyle("SelectableRowLeft", "Static").HorizontalAlignment = GridHorizontalAlignment.Left;
      this.AddBaseStyle("SelectableTableInput", "Standard");
      this.AddBaseStyle("StandardCheckBoxDisabled", "Checkbox").Enabled = false;
      this.AddBaseStyle("StaticSectionStyle", "Static");
      this.AddBaseStyle("Sunken", "SquareCell");
      this.AddBaseStyle("TD", "ReadOnly");
      this.AddBaseStyle("TDLabel", "Label");
      this.AddBaseStyle("TableBannerRight", "TableBanner").HorizontalAlignment = GridHorizontalAlignment.Right;
      this.AddBaseStyle("TableHeader", "Column Header");
      this.AddBaseStyle("TableHeaderMidTestPlan", "TableHeader");
      this.AddBaseStyle("TestColumnHeader", "Column Header");
      this.AddBaseStyle("TestNameHeader", "Row Header").HorizontalAlignment = GridHorizontalAlignment.Left;
      this.AddBaseStyle("Text", "Standard").HorizontalAlignment = GridHorizontalAlignment.Left;
      this.AddBaseStyle("TextBoxSelectAll", "Standard");
      this.AddBaseStyle("TextEdit", "Standard");
      this.AddBaseStyle("Title", "Header").HorizontalAlignment = GridHorizontalAlignment.Left;
      this.AddBaseStyle("TitleColumnCell", "Title");
      oSI = this.AddBaseStyle("TypewriterLeft", "Static");
      oSI.Font.Facename = "Courier New";
      oSI.HorizontalAlignment = GridHorizontalAlignment.Left;
      this.AddBaseStyle("Uneditable", "ReadOnly");
      this.AddBaseStyle("Watermarked", "Standard").TextColor = Color.Gray;
      this.AddBaseStyle("Windows", "Standard");
      this.AddBaseStyle("X_GeneralLocked", "ReadOnly");
      this.AddBaseStyle("Y_General", "Static");
      this.AddBaseStyle("YellowGap", "Standard").Interior = new BrushInfo(Color.Yellow);
      this.AddBaseStyle("eDataDate", "ReadOnly");
      this.AddBaseStyle("eDataNumRJ", "ReadOnly").HorizontalAlignment = GridHorizontalAlignment.Right;
      this.AddBaseStyle("eDisplay", "ReadOnly");
      this.AddBaseStyle("eGraphicalOkCancel", "Button");
      this.AddBaseStyle("eStandardPopup", "ComboExclusive");
    }

    /// <summary>
    /// Creates and adds a style that names sBaseStyle as its base and returns its settings, so
    /// callers can change properties after it is in the map, as ApplyVariantStyles does.
    /// </summary>
    private GridStyleInfo AddBaseStyle(string sName, string sBaseStyle)
    {
      GridBaseStyle gridBaseStyle = new GridBaseStyle();
      gridBaseStyle.Name = sName;
      gridBaseStyle.StyleInfo.BaseStyle = sBaseStyle;
      this.BaseStylesMap.Add(gridBaseStyle);
      return gridBaseStyle.StyleInfo;
    }

    /// <summary>
    /// Setting the same control again does nothing. The grid unhooks from the old control's Resize
    /// event before hooking the new one, so each sizing parent holds one subscription at most;
    /// oControl must not be null because the new subscription dereferences it.
    /// </summary>
    private void SetSizingParent(Control oControl)
    {
      if (this.m_oSizingParent == oControl)
        return;
      if (this.m_oSizingParent != null)
        this.m_oSizingParent.Resize -= new EventHandler(this.parent_Resize);
      this.m_oSizingParent = oControl;
      this.m_oSizingParent.Resize += new EventHandler(this.parent_Resize);
      if (this.UseNewLayoutApproach)
        return;
      this.UpdateGridSize();
    }

    /// <summary>
    /// double.MinValue means no limit: both limits given set a range, one given sets only that
    /// side, none resets validation. Minimum 0 with maximum double.MinValue leads to
    /// SetMinValidation.
    /// </summary>
    public void SetMinMaxValidationIfPresent(
      int ixRow,
      int ixColumn,
      string sName,
      string sUnits,
      double dMin,
      double dMax)
    {
      if (dMin != double.MinValue && dMax != double.MinValue)
        this.SetMinMaxValidation(ixRow, ixColumn, sName, sUnits, dMin, dMax);
      else if (dMin != double.MinValue)
        this.SetMinValidation(ixRow, ixColumn, sName, sUnits, dMin);
      else if (dMax != double.MinValue)
        this.SetMaxValidation(ixRow, ixColumn, sName, sUnits, dMax);
      else
        this.ResetValidation(ixRow, ixColumn);
    }

    /// <summary>
    /// In Primary mode both given limits are scaled by the converter's ratio, and a maximum of 0 is
    /// then treated as no maximum. With ratio 2, limits 10 and 50 become 20 and 100, while limits 5
    /// and 0 give a minimum of 10 only. The unit symbol shown in the messages follows eUnits.
    /// </summary>
    public void SetPriSecMinMaxValidation(
      int ixRow,
      int ixColumn,
      string sName,
      double dMin,
      double dMax,
      Obsaro.Units.FormulaHolderPriSec oHolder,
      PelmeTraSecMode eUnits)
    {
      string units = oHolder.PSConverter.UnitSymbol(eUnits);
      if (eUnits == PelmeTraSecMode.Primary)
      {
        if (dMin != double.MinValue)
          dMin *= oHolder.PSConverter.PSRatio;
        if (dMax != double.MinValue)
          dMax *= oHolder.PSConverter.PSRatio;
      }
      if (dMax == 0.0)
        dMax = double.MinValue;
      this.SetMinMaxValidationIfPresent(ixRow, ixColumn, sName, units, dMin, dMax);
    }

    /// <summary>
    /// Stores both limits and a message built from the name, limits and units; OnPasteCellText
    /// reads them when paste validation is on.
    /// </summary>
    public void SetMinMaxValidation(
      int ixRow,
      int ixColumn,
      string sName,
      string sUnits,
      double dMin,
      double dMax)
    {
      GridStyleInfo gridStyleInfo = this[ixRow, ixColumn];
      gridStyleInfo.ValidateValue.Minimum = dMin;
      gridStyleInfo.ValidateValue.Maximum = dMax;
      gridStyleInfo.ValidateValue.ErrorMessage = SR.MinMaxErrorMessage(sName, dMin, dMax, sUnits);
    }

    public void SetMinValidation(
      int ixRow,
      int ixColumn,
      string sName,
      string sUnits,
      double dMin)
    {
      GridStyleInfo gridStyleInfo = this[ixRow, ixColumn];
      gridStyleInfo.ValidateValue.Minimum = dMin;
      gridStyleInfo.ValidateValue.ErrorMessage = SR.MinErrorMessage(sName, dMin, sUnits);
    }

    public void SetMaxValidation(
      int ixRow,
      int ixColumn,
      string sName,
      string sUnits,
      double dMax)
    {
      GridStyleInfo gridStyleInfo = this[ixRow, ixColumn];
      gridStyleInfo.ValidateValue.Maximum = dMax;
      gridStyleInfo.ValidateValue.ErrorMessage = SR.MaxErrorMessage(sName, dMax, sUnits);
    }

    /// <summary>
    /// A fixed range of 0 to 100 with the percent unit text.
    /// </summary>
    public void SetPercentageValidation(int ixRow, int ixColumn, string sName)
    {
      this.SetMinMaxValidation(ixRow, ixColumn, sName, SR.Percent, 0.0, 100.0);
    }

    /// <summary>
    /// Clears the message and both limits, so OnPasteCellText no longer checks this cell.
    /// </summary>
    public void ResetValidation(int ixRow, int ixColumn)
    {
      GridStyleInfo gridStyleInfo = this[ixRow, ixColumn];
      gridStyleInfo.ValidateValue.ResetErrorMessage();
      gridStyleInfo.ValidateValue.ResetMaximum();
      gridStyleInfo.ValidateValue.ResetMinimum();
    }

    /// <summary>
    /// Each call raises the call counter and writes a trace line to the console with the click
    /// range, range, reason and current selections.
    /// </summary>
    private void HandleRowGroupSelection(GridSelectionChangingEventArgs e)
    {
      GridRangeInfoList from;
      this.Selections.GetSelectedRanges(out from, false);
      int icCalls = ++this.m_icRowGroupSelectionCalls;
      Console.WriteLine("{0:00}, clickrange: {1}, range: {2}, reason: {3}, selections: {4}", icCalls, e.ClickRange, e.Range, e.Reason, this.Selections.Ranges);
    }
  }
}
