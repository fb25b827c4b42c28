// Stand-in for the event arguments and handlers of Syncfusion's WinForms grid
// (Syncfusion.Windows.Forms.Grid), which no registry serves. Written from the project's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridCellEventArgsBase : EventArgs
    {
        public GridCellEventArgsBase(int rowIndex, int colIndex)
        {
            RowIndex = rowIndex;
            ColIndex = colIndex;
        }

        public int RowIndex { get; }
        public int ColIndex { get; }
    }

    public class GridCellClickEventArgs : GridCellEventArgsBase
    {
        public GridCellClickEventArgs(int rowIndex, int colIndex, MouseEventArgs mouseEventArgs, bool cancel) : base(rowIndex, colIndex)
        {
            MouseEventArgs = mouseEventArgs;
            Cancel = cancel;
        }

        public MouseEventArgs MouseEventArgs { get; }
        public bool Cancel { get; set; }
    }

    public delegate void GridCellClickEventHandler(object sender, GridCellClickEventArgs e);

    public class GridCellButtonClickedEventArgs : GridCellEventArgsBase
    {
        public GridCellButtonClickedEventArgs(int rowIndex, int colIndex, int buttonIndex, GridCellButton button) : base(rowIndex, colIndex)
        {
            ButtonIndex = buttonIndex;
            Button = button;
        }

        public int ButtonIndex { get; }
        public GridCellButton Button { get; }
    }

    public delegate void GridCellButtonClickedEventHandler(object sender, GridCellButtonClickedEventArgs e);

    public class GridCellPushButtonClickEventArgs : GridCellEventArgsBase
    {
        public GridCellPushButtonClickEventArgs(int rowIndex, int colIndex) : base(rowIndex, colIndex) { }
    }

    public delegate void GridCellPushButtonClickEventHandler(object sender, GridCellPushButtonClickEventArgs e);

    public class GridCurrentCellActivatingEventArgs : GridCellEventArgsBase
    {
        public GridCurrentCellActivatingEventArgs(int rowIndex, int colIndex) : base(rowIndex, colIndex) { }

        public bool Cancel { get; set; }
    }

    public delegate void GridCurrentCellActivatingEventHandler(object sender, GridCurrentCellActivatingEventArgs e);

    public class GridCurrentCellDeactivatedEventArgs : GridCellEventArgsBase
    {
        public GridCurrentCellDeactivatedEventArgs(int rowIndex, int colIndex) : base(rowIndex, colIndex) { }
    }

    public delegate void GridCurrentCellDeactivatedEventHandler(object sender, GridCurrentCellDeactivatedEventArgs e);

    public class GridCurrentCellValidateStringEventArgs : EventArgs
    {
        public GridCurrentCellValidateStringEventArgs(string text) { Text = text; }

        public string Text { get; }
        public bool Cancel { get; set; }
    }

    public delegate void GridCurrentCellValidateStringEventHandler(object sender, GridCurrentCellValidateStringEventArgs e);

    public class GridCurrentCellControlKeyMessageEventArgs : EventArgs
    {
        public GridCurrentCellControlKeyMessageEventArgs(Message msg) { Msg = msg; }

        public Message Msg { get; }
        public bool Handled { get; set; }
        public bool Result { get; set; }
    }

    public delegate void GridCurrentCellControlKeyMessageEventHandler(object sender, GridCurrentCellControlKeyMessageEventArgs e);

    public class GridCurrentCellShowingDropDownEventArgs : EventArgs
    {
        public GridCurrentCellShowingDropDownEventArgs(Size size) { Size = size; }

        public Size Size { get; set; }
        public bool Cancel { get; set; }
    }

    public delegate void GridCurrentCellShowingDropDownEventHandler(object sender, GridCurrentCellShowingDropDownEventArgs e);

    public class GridCutPasteEventArgs : EventArgs
    {
        public GridCutPasteEventArgs(GridRangeInfoList rangeList) { RangeList = rangeList; }

        public GridRangeInfoList RangeList { get; }
        public bool Handled { get; set; }
        public bool Result { get; set; }
    }

    public delegate void GridCutPasteEventHandler(object sender, GridCutPasteEventArgs e);

    public class GridPasteCellTextEventArgs : GridCellEventArgsBase
    {
        public GridPasteCellTextEventArgs(string text, GridStyleInfo style, int rowIndex, int colIndex) : base(rowIndex, colIndex)
        {
            Text = text;
            Style = style;
        }

        public string Text { get; set; }
        public GridStyleInfo Style { get; }
        public bool Cancel { get; set; }
        /// <summary>Stops the rest of the paste.</summary>
        public bool Abort { get; set; }
    }

    public delegate void GridPasteCellTextEventHandler(object sender, GridPasteCellTextEventArgs e);

    public class GridDrawCurrentCellBorderEventArgs : EventArgs
    {
        public GridDrawCurrentCellBorderEventArgs(Graphics graphics, Rectangle bounds)
        {
            Graphics = graphics;
            Bounds = bounds;
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public bool Cancel { get; set; }
    }

    public delegate void GridDrawCurrentCellBorderEventHandler(object sender, GridDrawCurrentCellBorderEventArgs e);

    public class GridPrepareViewStyleInfoEventArgs : GridCellEventArgsBase
    {
        public GridPrepareViewStyleInfoEventArgs(int rowIndex, int colIndex, GridStyleInfo style) : base(rowIndex, colIndex)
        {
            Style = style;
        }

        public GridStyleInfo Style { get; }
    }

    public delegate void GridPrepareViewStyleInfoEventHandler(object sender, GridPrepareViewStyleInfoEventArgs e);

    public class GridSelectionChangingEventArgs : EventArgs
    {
        public GridSelectionChangingEventArgs(GridRangeInfo range, GridRangeInfo clickRange, GridSelectionReason reason)
        {
            Range = range;
            ClickRange = clickRange;
            Reason = reason;
        }

        public GridRangeInfo Range { get; }
        public GridRangeInfo ClickRange { get; }
        public GridSelectionReason Reason { get; }
        public bool Cancel { get; set; }
    }

    public delegate void GridSelectionChangingEventHandler(object sender, GridSelectionChangingEventArgs e);

    public class GridSelectionChangedEventArgs : EventArgs
    {
        public GridSelectionChangedEventArgs(GridRangeInfo range, GridSelectionReason reason)
        {
            Range = range;
            Reason = reason;
        }

        public GridRangeInfo Range { get; }
        public GridSelectionReason Reason { get; }
    }

    public delegate void GridSelectionChangedEventHandler(object sender, GridSelectionChangedEventArgs e);

    public class GridResizingColumnsEventArgs : EventArgs
    {
        public GridResizingColumnsEventArgs(GridRangeInfo columns, int width, Point point, GridResizeCellsReason reason)
        {
            Columns = columns;
            Width = width;
            Point = point;
            Reason = reason;
        }

        public GridRangeInfo Columns { get; }
        public int Width { get; set; }
        public Point Point { get; }
        public GridResizeCellsReason Reason { get; }
        public bool Cancel { get; set; }
    }

    public delegate void GridResizingColumnsEventHandler(object sender, GridResizingColumnsEventArgs e);

    public class GridResizingRowsEventArgs : EventArgs
    {
        public GridResizingRowsEventArgs(GridRangeInfo rows, int height, Point point, GridResizeCellsReason reason)
        {
            Rows = rows;
            Height = height;
            Point = point;
            Reason = reason;
        }

        public GridRangeInfo Rows { get; }
        public int Height { get; set; }
        public Point Point { get; }
        public GridResizeCellsReason Reason { get; }
        public bool Cancel { get; set; }
    }

    public delegate void GridResizingRowsEventHandler(object sender, GridResizingRowsEventArgs e);

    public class GridRowColSizeChangedEventArgs : EventArgs
    {
        public GridRowColSizeChangedEventArgs(int from, int to)
        {
            From = from;
            To = to;
        }

        public int From { get; }
        public int To { get; }
    }

    public delegate void GridRowColSizeChangedEventHandler(object sender, GridRowColSizeChangedEventArgs e);
}
