// Stand-in for the Solvonex instrumentation/plot library (outside code, not served by any
// registry): the event arguments of the plot (zoom box, data-cursor hint, printing, save dialog).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Solvonex.Classes
{
    public class PlotDataViewZoomBoxEventArgs : EventArgs
    {
        public PlotDataViewZoomBoxEventArgs(Rectangle rectangle) { Rectangle = rectangle; }
        /// <summary>The dragged rectangle, in the plot's pixels.</summary>
        public Rectangle Rectangle { get; private set; }
        /// <summary>Set by a handler that did the zoom itself.</summary>
        public bool Cancel { get; set; }
    }

    public class PlotDataCursorCustomizeHintTextEventArgs : EventArgs
    {
        public PlotDataCursorCustomizeHintTextEventArgs(string text) { Text = text; }
        public string Text { get; set; }
    }

    public class PrintEventArgs : EventArgs { }

    public class PrintPageEventArgs : EventArgs
    {
        public PrintPageEventArgs(int pageNumber) { PageNumber = pageNumber; }
        public int PageNumber { get; private set; }
    }

    public class SaveDialogEventArgs : EventArgs
    {
        public SaveDialogEventArgs(SaveFileDialog saveDialog) { SaveDialog = saveDialog; }
        public SaveFileDialog SaveDialog { get; private set; }
    }
}
