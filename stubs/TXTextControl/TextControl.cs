// Stand-in for TX Text Control (TXTextControl.TextControl, TXTextControl.dll), as 012
// QuickHelpViewerForm and 008's RtfEditor use it: a working text control on WinForms' RichTextBox.
// It loads the text it is given (RTF, or HTML shown as its text with paragraph breaks), and
// keeps its edit and view modes (read-only is RichTextBox's ReadOnly).
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TXTextControl
{
    public enum StringStreamType
    {
        RichTextFormat,
        HTMLFormat
    }

    public enum EditMode
    {
        Edit,
        ReadOnly
    }

    public enum ViewMode
    {
        Normal
    }

    /// <summary>The format applied to text typed at the input position.</summary>
    public class InputFormat
    {
        private readonly TextControl m_oOwner;

        internal InputFormat(TextControl oOwner)
        {
            m_oOwner = oOwner;
        }

        /// <summary>The font size in twips (1/20 point).</summary>
        public int FontSize
        {
            get { return (int)Math.Round(m_oOwner.SelectionFontOrDefault.SizeInPoints * 20); }
            set
            {
                System.Drawing.Font oFont = m_oOwner.SelectionFontOrDefault;
                m_oOwner.SelectionFont = new System.Drawing.Font(oFont.FontFamily, value / 20f, oFont.Style);
            }
        }
    }

    public class TextControl : RichTextBox
    {
        private EditMode m_eEditMode = EditMode.Edit;
        private readonly InputFormat m_oInputFormat;

        public TextControl()
        {
            m_oInputFormat = new InputFormat(this);
        }

        public EditMode EditMode
        {
            get { return m_eEditMode; }
            set
            {
                m_eEditMode = value;
                ReadOnly = value != EditMode.Edit;
            }
        }

        public ViewMode ViewMode { get; set; }

        public InputFormat InputFormat
        {
            get { return m_oInputFormat; }
        }

        internal System.Drawing.Font SelectionFontOrDefault
        {
            get { return SelectionFont ?? Font; }
        }

        /// <summary>Replaces the contents with the given text in the given format.</summary>
        public void Load(string sText, StringStreamType eType)
        {
            switch (eType)
            {
                case StringStreamType.RichTextFormat:
                    Rtf = sText;
                    break;
                case StringStreamType.HTMLFormat:
                    Text = HtmlToText(sText);
                    break;
            }
        }

        /// <summary>Empties the control.</summary>
        public void ResetContents()
        {
            Clear();
        }

        private static string HtmlToText(string sHtml)
        {
            string s = Regex.Replace(sHtml, @"<(script|style|head)[^>]*>.*?</\1\s*>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            s = Regex.Replace(s, @"\s+", " ");
            s = Regex.Replace(s, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</?(p|div|h[1-6]|li|tr|ul|ol|table)(\s[^>]*)?>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]*>", string.Empty);
            s = WebUtility.HtmlDecode(s);
            s = Regex.Replace(s, @" *\n *", "\n");
            s = Regex.Replace(s, @"\n{3,}", "\n\n");
            return s.Trim();
        }
    }
}
