namespace Obsaro.UI.Grid
{
    /// <summary>
    /// Values are explicit and None is zero, so an unset cell has no custom model.
    /// </summary>
    public enum ECustomCellModel
    {
        None = 0,
        RemoveItemCellModel = 1,
        RemoveMultiCellModel = 2,
        AddItemCellModel = 3,
        AddMultiCellModel = 4,
        EditMultiCellModel = 5,
        AttachCellModel = 6,
        ExtendItemCellModel = 7,
        ResizeLRCellModel = 8,
        AddRemoveItemCellModel = 9,
        EllipsisCellModel = 10,
        ComboEllipsisCellModel = 11,
        DropdownCellModel = 12,
        DecimalUpDownCellModel = 13,
        DtaProbesCellModel = 14,
        PlotOverlaysCellModel = 15,
        UndoCellModel = 16,
        RedoCellModel = 17,
        DownloadCellModel = 18,
        FillDownCellModel = 19,
        GearCellModel = 20,
        HelpCellModel = 21,
        FindCellModel = 22,
        UnFindCellModel = 23,
        GridFilterCellModel = 24,
        GridUnfilterCellModel = 25,
        MinimizeCellModel = 26,
        UnminimizeCellModel = 27
    }

    /// <summary>
    /// Formula is zero, the default mode.
    /// </summary>
    public enum EFormulaMode
    {
        Formula = 0,
        Live = 1,
        Disconnected = 2
    }

    /// <summary>
    /// Sortable variants pair with the plain header styles: ColumnHeader (6) with
    /// ColumnHeaderSortable (12), ColumnHeader2 (7) with 13, and so on to 15.
    /// </summary>
    public enum EGridBaseStyle
    {
        Standard = 0,
        Header = 1,
        HeaderSortable = 2,
        TableBanner = 3,
        ReadOnly = 4,
        TwoClickEditable = 5,
        ColumnHeader = 6,
        ColumnHeader2 = 7,
        ColumnHeader3 = 8,
        ColumnHeader4 = 9,
        ColumnHeader2Selected = 10,
        ColumnHeader2BlueGradient = 11,
        ColumnHeaderSortable = 12,
        ColumnHeader2Sortable = 13,
        ColumnHeader3Sortable = 14,
        ColumnHeader4Sortable = 15,
        RowHeader = 16,
        RowHeader2 = 17,
        RowHeader3 = 18,
        RowHeader4 = 19,
        RowHeaderFooter = 20,
        Static = 21,
        FlatStatic = 22,
        Image = 23,
        Invisible = 24,
        InvisbleEnabled = 25,
        SelectionTick = 26,
        DeadCell = 27,
        Footnote = 28,
        ComboEdit = 29,
        ComboEditRO = 30,
        ComboExclusive = 31,
        ComboAutoComplete = 32,
        Checkbox = 33,
        Spin = 34,
        DecimalSpin = 35,
        NumericEntry = 36,
        SquareCell = 37,
        Button = 38,
        ColorSwatch = 39
    }

    /// <summary>
    /// Disabled is zero, so selection is off unless it is set.
    /// </summary>
    public enum EGridRowSelectionMode
    {
        Disabled = 0,
        Single = 1,
        Multiple = 2
    }

}
