using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Obsaro.UI.Shared
{
    /// <summary>
    /// The notes editor: a text control holding rich text, read and written as RTF, and printed
    /// page by page on the pages of a print document.
    /// </summary>
    public class RtfEditor : UserControl
    {
        public TXTextControl.TextControl textControl1;

        /// <summary>
        /// Raised when the user changes the text.
        /// </summary>
        public event EventHandler RtfChanged;

        public RtfEditor()
        {
            InitializeComponent();
            textControl1.TextChanged += delegate(object oSender, EventArgs e) { RtfChanged?.Invoke(this, e); };
        }

        public string RtfText
        {
            get { return textControl1.Rtf; }
            set { textControl1.Rtf = value; }
        }

        /// <summary>
        /// The number of pages the text takes on a default page.
        /// </summary>
        public int PageCount
        {
            get
            {
                if (textControl1.TextLength == 0)
                    return 0;
                PrintDocument oDocument = new PrintDocument();
                Rectangle oBounds = oDocument.DefaultPageSettings.Bounds;
                Margins oMargins = oDocument.DefaultPageSettings.Margins;
                Rectangle oArea = Rectangle.FromLTRB(oBounds.Left + oMargins.Left, oBounds.Top + oMargins.Top,
                    oBounds.Right - oMargins.Right, oBounds.Bottom - oMargins.Bottom);
                int icPages = 0;
                using (Bitmap oBitmap = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(oBitmap))
                {
                    for (int ixChar = 0; ixChar < textControl1.TextLength; icPages++)
                        ixChar += CharactersOnPage(g, oArea, ixChar);
                }
                return icPages;
            }
        }

        /// <summary>
        /// Draws page ixPage (from 0) of the text in the margins of the page being printed.
        /// </summary>
        public void PrintPage(int ixPage, PrintPageEventArgs e)
        {
            int ixChar = 0;
            for (int i = 0; i < ixPage && ixChar < textControl1.TextLength; i++)
                ixChar += CharactersOnPage(e.Graphics, e.MarginBounds, ixChar);
            if (ixChar >= textControl1.TextLength)
                return;
            int icChars = CharactersOnPage(e.Graphics, e.MarginBounds, ixChar);
            using (Brush oBrush = new SolidBrush(textControl1.ForeColor))
                e.Graphics.DrawString(textControl1.Text.Substring(ixChar, icChars), textControl1.Font, oBrush, e.MarginBounds);
        }

        private int CharactersOnPage(Graphics g, Rectangle oArea, int ixStart)
        {
            int icFitted, icLines;
            g.MeasureString(textControl1.Text.Substring(ixStart), textControl1.Font, oArea.Size, StringFormat.GenericDefault, out icFitted, out icLines);
            return Math.Max(1, icFitted);
        }

        private void InitializeComponent()
        {
            this.textControl1 = new TXTextControl.TextControl();
            this.SuspendLayout();
            this.textControl1.Dock = DockStyle.Fill;
            this.textControl1.Name = "textControl1";
            this.Controls.Add(this.textControl1);
            this.Name = "RtfEditor";
            this.ResumeLayout(false);
        }
    }
}
