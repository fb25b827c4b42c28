/*
 * Turns the note into plain text and a font by loading it into a short-lived RichTextBox, then
 * draws that text onto one bitmap per page. Each page takes the characters GDI+ reports as fitting
 * the margin box and hands the rest to the next page.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Renders rich text notes as page images for the reports: letter pages at 96 dpi with one
    /// inch margins, the text in the default font of a RichTextBox, wrapped and split over as many
    /// pages as it needs.
    /// </summary>
    public static class RtfHelper
    {
        private const int PAGE_WIDTH = 816;
        private const int PAGE_HEIGHT = 1056;
        private const int MARGIN = 96;

        public static Image[] GetPageImages(string sRtf)
        {
            string sText;
            Font oFont;
            using (RichTextBox oRTF = new RichTextBox())
            {
                // Null or empty input leaves the text empty, and the do-while still runs once,
                // giving one blank page.
                if (!string.IsNullOrEmpty(sRtf))
                {
                    if (sRtf.TrimStart().StartsWith("{\\rtf"))
                        oRTF.Rtf = sRtf;
                    else
                        oRTF.Text = sRtf;
                }
                sText = oRTF.Text;
                // Cloned because the box is disposed when the using block ends; the clone is
                // disposed after the last page.
                oFont = (Font)oRTF.Font.Clone();
            }

            List<Image> cPages = new List<Image>();
            // 624 by 864 pixels: 816 and 1056, each less two 96 pixel margins.
            SizeF oArea = new SizeF(PAGE_WIDTH - 2 * MARGIN, PAGE_HEIGHT - 2 * MARGIN);
            using (StringFormat oFormat = new StringFormat(StringFormat.GenericTypographic))
            {
                oFormat.Trimming = StringTrimming.Word;
                do
                {
                    Bitmap oPage = new Bitmap(PAGE_WIDTH, PAGE_HEIGHT);
                    using (Graphics g = Graphics.FromImage(oPage))
                    {
                        g.Clear(Color.White);
                        int iChars, iLines;
                        g.MeasureString(sText, oFont, oArea, oFormat, out iChars, out iLines);
                        // If nothing fits, the whole rest goes on this page, so each pass consumes
                        // text and the loop ends.
                        if (iChars == 0 && sText.Length > 0)
                            iChars = sText.Length;
                        g.DrawString(sText.Substring(0, iChars), oFont, Brushes.Black, new RectangleF(new PointF(MARGIN, MARGIN), oArea), oFormat);
                        sText = sText.Substring(iChars);
                    }
                    cPages.Add(oPage);
                }
                while (sText.Length > 0);
            }
            oFont.Dispose();
            return cPages.ToArray();
        }
    }
}
