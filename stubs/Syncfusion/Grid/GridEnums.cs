// Stand-in for the enums of Syncfusion's WinForms grid (Syncfusion.Windows.Forms.Grid), which no
// registry serves: the members the project names. Written from the project's callers.
using System;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>How rows and columns may be resized with the mouse. The stand-in acts on ResizeSingle, ResizeAll, InsideGrid and IgnoreHeaders; the other names carry no behaviour (0).</summary>
    [Flags]
    public enum GridResizeCellsBehavior
    {
        None = 0,
        ResizeSingle = 1,
        ResizeAll = 2,
        InsideGrid = 4,
        OutlineHeaders = 8,
        OutlineBounds = 16,
        IgnoreHeaders = 32,
        AllowDragOutside = 64,
        Default = ResizeSingle | OutlineHeaders,
        AllRows = 0,
        AllowEnlarging = 0,
        AllowMouseDoubleClick = 0,
        AllowMouseResizeColumns = 0,
        AllowMultiRangeResizing = 0,
        AllowOutsizeMouse = 0,
        AutoFit = 0,
        AutoFitRow = 0,
        AutoSize = 0,
        BestFitIncludeHeaders = 0,
        CellResizing = 0,
        CompleteRedraw = 0,
        DefaultMinSize = 0,
        DrawResizingLinesOutsideOfGrid = 0,
        ExceedBorders = 0,
        ExceedCoveredMax = 0,
        ExceedSingleMax = 0,
        ExcelHostBorders = 0,
        ExcelMouseCapture = 0,
        ExcludeFooter = 0,
        ExcludeFrozen = 0,
        ExcludeLastFrozen = 0,
        ExtendLastCol = 0,
        FitProportionally = 0,
        FixedColumns = 0,
        FixedResizingProportionally = 0,
        FixedRowResizingDisabledWhereViewIsFramed = 0,
        FixedRowSize = 0,
        IgnoreAll = 0,
        IgnoreExtTableRange = 0,
        IgnoreFrozen = 0,
        IncludeHeader = 0,
        IncreaseRowHeight = 0,
        InvisibleColumns = 0,
        NoSizeToControl = 0,
        NoSizeToCursor = 0,
        OnAllEvents = 0,
        OnDoubleClick = 0,
        OnMouseMove = 0,
        OneCellExtended = 0,
        OnlyHeader = 0,
        OnlyHeaders = 0,
        PreserveLeft = 0,
        ResizeAllColumns = 0,
        ResizeAllOpenEnded = 0,
        ResizeAllRowsItemInCol = 0,
        ResizeAutoScrollRight = 0,
        ResizeByDoubleClick = 0,
        ResizeByHeaderDoubleClick = 0,
        ResizeCell = 0,
        ResizeCellWithAutoSizeFlagAndColHeader = 0,
        ResizeCellWithAutoSizeFlagAndRowHeader = 0,
        ResizeCellsAlign = 0,
        ResizeCellsWithFlicker = 0,
        ResizeColsMask = 0,
        ResizeColsProportionally = 0,
        ResizeColumnToFit = 0,
        ResizeColumns = 0,
        ResizeColumnsBestFit = 0,
        ResizeColumnsProportionally = 0,
        ResizeCoveredCells = 0,
        ResizeCurrentCell = 0,
        ResizeCurrentCellIfLastColumnIsVisible = 0,
        ResizeCurrentCellWidth = 0,
        ResizeDisabled = 0,
        ResizeDoesNotPreserveAspectRatio = 0,
        ResizeOnBorderDblClick = 0,
        ResizeOnColumnEdges = 0,
        ResizeOneCellAtTime = 0,
        ResizeOnlyAllowNarrowing = 0,
        ResizeProportionally = 0,
        ResizeSameColSizeByDbClick = 0,
        ResizeSameKind = 0,
        ResizeSameModifier = 0,
        ResizeSameRight = 0,
        ResizeSelected = 0,
        ResizeSelectedCols = 0,
        ResizeSelectedIndexAndResizeBounds = 0,
        ResizeSelection = 0,
        ResizeSelfButRedistributeWidths = 0,
        ResizeSelfProportionally = 0,
        ResizeSiblingsOnBorderDblClick = 0,
        ResizeSiblingsSameSize = 0,
        ResizeSingleCell = 0,
        ResizeStandardRows = 0,
        ResizeSyncAllRows = 0,
        ResizeSyncedAll = 0,
        ResizeSyncedRanges = 0,
        ResizeToFit = 0,
        ResizeUsingScaledColumnWidths = 0,
        ResizingColumns = 0,
        RetainSameWidth = 0,
        RightBorderSnap = 0,
        Roundrobin = 0,
        SameCellRange = 0,
        SameDistance = 0,
        SameWidthForColumns = 0,
        SetCursor = 0,
        Sizable = 0,
        SizeInCell = 0,
        SizeInDesignModeOnly = 0,
        SizeInPoints = 0,
        SizeToFit = 0,
        SmartSize = 0,
        SmartSizing = 0,
        SmartSizingOnDoubleClick = 0,
        SyncPartnerPanes = 0,
        UseRows = 0
    }

    public enum GridClickedOnDisabledCellBehavior
    {
        Default = 0,
        DoNothing = 1,
        ActivateCurrentCell = 2,
        FocusOnDisabledCells = 3,
        AcceptAndMoveSelection = 4,
        ActionKeyActivatesUpdate = 5,
        Activate = 6,
        ActivateCell = 7,
        ActivateCellBehavior = 8,
        ActivateCellNotAllowed = 9,
        ActivateParentControlOnClick = 10,
        ActivatePrevCell = 11,
        ActivateUsingKeyboardOnly = 12,
        ActivateWithoutCurrentCell = 13,
        AllowCellExit = 14,
        AllowCellSelectOnly = 15,
        AllowGridFocus = 16,
        AllowToActivateCurrentCell = 17,
        AllowToStartEditableCells = 18,
        BeepAndActivateCell = 19,
        BeepAndMove = 20,
        BeepOnce = 21,
        BeginEditCurrentCellOnNextClick = 22,
        BeginTextSelection_CopyToClipboardOnKeyPress = 23,
        BreakValidation = 24,
        CancelClick = 25,
        CancelEditing = 26,
        ChangeCurrentCell = 27,
        ChangeToEnabled = 28,
        ClearCurrentCellSelection = 29,
        ClearExistingCellValue = 30,
        ClearSelectionRect = 31,
        ClickAndHighlightDisabledControl = 32,
        CurrentCellActivationOnly = 33,
        Disabled = 34,
        DisabledSelect = 35,
        DisplayAndClearDisabledCellContents = 36,
        DoNotChangeCurrentCell = 37,
        DoNotSelectCell = 38,
        FireClicked = 39,
        HideCurrentCell = 40,
        IgnoreAndKeepSelectedCell = 41,
        IgnoreClick = 42,
        IgnoreMouseClick = 43,
        IndicateErrorOncePerCell = 44,
        LeaveCursorInPlace = 45,
        MarkCurrentCell = 46,
        MouseDownMoveToCell = 47,
        MoveCurrentCellToNextActiveCell = 48,
        NextEnabledCell = 49,
        NoAction = 50,
        NoBehavior = 51,
        NoSelection = 52,
        None = 53,
        NotifyParent = 54,
        OnlyStopLinkClicked = 55,
        PassClickThroughGrid = 56,
        PositionOnCell = 57,
        PreventCurrentCell = 58,
        PreventCurrentCellChange = 59,
        PreventCurrentCellMove = 60,
        PreventCurrentCellMovement = 61,
        PreventDefault = 62,
        RaiseClickCell = 63,
        RaisePanelSelected = 64,
        RedirectToCurrentCell = 65,
        ResetCurrentCell = 66,
        ResetSelection = 67,
        RestoreCurrentCell = 68,
        S6I_FirstEditableCell_StartCellEditing = 69,
        Select = 70,
        SelectAll = 71,
        SelectCell = 72,
        SelectCellsOnCurrentCellStyle = 73,
        SelectCurrentCellOnClickingDisabledCell = 74,
        SelectCurrentCellOnly = 75,
        SelectDisabledCell = 76,
        SelectFirstActiveCell = 77,
        SelectGridCell = 78,
        SelectGridRowsAndColumns = 79,
        SelectRange = 80,
        SelectRow = 81,
        SelectRowOnly = 82,
        SelectRowRange = 83,
        SelectRowTogglesWhenMultipleSelected = 84,
        SelectWithDrag = 85,
        SelectsClosestEnabledCell = 86,
        SetCurrentCell = 87,
        SetFocusToGrid = 88,
        ShowCurrentCell = 89,
        ShowInputTips = 90,
        ShowMessageBox = 91,
        StartCellStart = 92,
        StopProcessing = 93,
        UseEnabledNeighborCell = 94
    }

    public enum GridSerializeCellsBehavior
    {
        Default = 0,
        CellContentOnly = 1,
        CellsOnly = 2,
        ComplexContent = 3,
        CurrentCellOnly = 4,
        CurrentVersion = 5,
        ExcludeFrozenCells = 6,
        ExcludeStatic = 7,
        ExcludeStyles = 8,
        IgnoreStyles = 9,
        IncludeAlways = 10,
        IncludeCurrentView = 11,
        IncludeFormatting = 12,
        IncludeHeaders = 13,
        IncludeProperties = 14,
        IncludeStyles = 15,
        IncludeValues = 16,
        NoSerialization = 17,
        OnlyNonEmptyCells = 18,
        RangesOnly = 19,
        RemoveWhenApplyDataSource = 20,
        RowsAreReversed = 21,
        SerializeAlways = 22,
        SerializeAsFormattedText = 23,
        SerializeAsRangeStylesIntoCode = 24,
        SerializeAsString = 25,
        SerializeByRowCol = 26,
        SerializeCells = 27,
        SerializeContentAsString = 28,
        SerializeCoveredCells = 29,
        SerializeCoveredRanges = 30,
        SerializeDiff = 31,
        SerializeDisplayText = 32,
        SerializeEntireGrid = 33,
        SerializeFullCellsContent = 34,
        SerializeIntoResource = 35,
        SerializeModel = 36,
        SerializeNonEmpty = 37,
        SerializeShortText = 38,
        SerializeStyleIndexForBaseStyle = 39,
        SerializeStyles = 40,
        SerializeValue = 41,
        SerializeValueAndRange = 42,
        SerializeValues = 43,
        SerializeWithoutStyle = 44,
        Simple = 45,
        SkipSerialization = 46
    }

    [Flags]
    public enum GridCellActivateAction
    {
        None = 0,
        SetCurrent = 1,
        SelectAll = 2,
        PositionCaret = 4,
        ClickOnCell = 8,
        DblClickOnCell = 16,
        MouseDown = 32,
        ActivateAndEditMode = 64,
        ActivateAndEditOnSingleClickAction = 128,
        ActivateAndSelect = 256,
        ActivateOnKeystrokes = 512,
        ClickCellButton = 1024,
        ClickCellButtonCell = 2048,
        ClickOnCellButtonCell = 4096,
        ClickOnCellButtons = 8192,
        ClickOnCellEnter = 16384,
        ClickOnCellEntersEditMode = 32768,
        ClickOnSelectedCellSingleMode = 65536,
        ClickOnceOnCurrentCell = 131072,
        EditOnKeystrokeOrF2 = 262144,
        EnterKey = 524288,
        EnterKeyOnCell = 1048576,
        OneClickWithAutoEdit = 2097152,
        ResetSelectionOnCellEnter = 4194304,
        ResumeCellNavigation = 8388608,
        SelectTextOnEditControl = 16777216,
        SingleClick = 33554432,
        SingleClickAlways = 67108864,
        TabKeyOnCell = 134217728
    }

    [Flags]
    public enum GridSelectionFlags
    {
        None = 0,
        Row = 1,
        Column = 2,
        Table = 4,
        Cell = 8,
        Multiple = 16,
        Shift = 32,
        Keyboard = 64,
        AlphaBlend = 128,
        Default = Row | Column | Table | Cell | Multiple | Shift | Keyboard | AlphaBlend
    }

    public enum GridSelectionReason
    {
        NotSet = 0,
        ClearSelection = 1,
        Click = 2,
        ClickFinish = 3,
        CurrentCell = 4,
        DragSelecting = 5,
        DragSelection = 6,
        Extend = 7,
        GotFocus = 8,
        MouseDown = 9,
        MouseMove = 10,
        Move = 11,
        SelectRestored = 12
    }

    public enum GridScrollbarMode
    {
        Disabled = 0,
        Enabled = 1,
        Automatic = 2,
        Normal = 3
    }

    public enum GridHorizontalAlignment
    {
        Left = 0,
        Center = 1,
        Right = 2,
        General = 3
    }

    public enum GridVerticalAlignment
    {
        Top = 0,
        Middle = 1,
        Bottom = 2
    }

    public enum GridBorderStyle
    {
        NotSet = 0,
        None = 1,
        Standard = 2,
        Solid = 3,
        Dotted = 4,
        Dashed = 5,
        DashDot = 6,
        DashDotDot = 7,
        FlatBlack = 8
    }

    public enum GridBorderWeight
    {
        Hairline = 0,
        Thin = 1,
        Medium = 2,
        Thick = 3,
        ExtraThick = 4,
        ExtraExtraThick = 5
    }

    public enum GridCellAppearance
    {
        Flat = 0,
        Raised = 1,
        Standard = 3
    }

    public enum GridDropDownStyle
    {
        Editable = 0,
        Exclusive = 1,
        AutoComplete = 2,
        AutoSuggest = 3,
        DisallowUserInput = 4
    }

    public enum GridTextAlign
    {
        Default = 0,
        Left = 1,
        Right = 2
    }

    public enum GridWrapCellBehavior
    {
        Default = 0,
        NextControlInForm = 2
    }

    public enum GridBackgroundImageMode
    {
        Default = 0,
        None = 1,
        Normal = 2,
        StretchImage = 3
    }

    public enum GridImageSizeMode
    {
        Normal = 0,
        AutoSize = 1,
        FitImage = 2,
        NoPreserve = 3,
        Squeeze = 4,
        Stretch = 5,
        StretchImage = 6
    }

    public enum GridRangeInfoType
    {
        Empty = 0,
        Cells = 1,
        Rows = 2,
        Cols = 3,
        Table = 4
    }

    [Flags]
    public enum GridResizeToFitOptions
    {
        None = 0,
        IncludeHeaders = 1,
        IncludeCellsWithinCoveredRange = 2,
        NoShrinkSize = 4
    }

    /// <summary>What the mouse may do in the grid; the stand-in acts on ResizeCells (resizing rows and columns).</summary>
    [Flags]
    public enum GridControllerOptions
    {
        None = 0,
        ResizeCells = 1,
        All = ResizeCells
    }

    [Flags]
    public enum GridSetCurrentCellOptions
    {
        None = 0,
        SetFocus = 1,
        ScrollInView = 2,
        /// <summary>
        /// In this stub only SetFocus and ScrollInView have an effect, since MoveTo tests no other
        /// flag; ForceRefresh and BeginEndUpdate change nothing here, unlike Syncfusion's grid,
        /// where they force a refresh of the current cell and wrap the move in a begin and end
        /// update.
        /// </summary>
        ForceRefresh = 4,
        BeginEndUpdate = 8
    }

    public enum GridShowButtons
    {
        Hide = 0,
        Show = 1,
        ShowCurrentRow = 2,
        ShowCurrentCell = 3
    }

    public enum GridResizeCellsReason
    {
        MouseDown = 0,
        MouseMove = 1,
        MouseUp = 2,
        DoubleClick = 3
    }

    public enum GridQueryBounds
    {
        Width = 0,
        Height = 1
    }

}
