// Stand-in for FlexibleMessageBox (a single-file, resizable MessageBox replacement that 011's panels
// call): Show hands on to WinForms' MessageBox. The look settings (font, colours, width factor) are
// kept for the callers that set them; the standard message box does not apply them.
using System.Drawing;
using System.Windows.Forms;

public static class FlexibleMessageBox
{
    public static double MAX_WIDTH_FACTOR = 0.7;
    public static Font FONT = SystemFonts.MessageBoxFont;
    public static Color BACKCOLOR = SystemColors.Control;
    public static Color FONTCOLOR = SystemColors.ControlText;

    public static DialogResult Show(string sText, string sCaption)
    {
        return MessageBox.Show(sText, sCaption);
    }

    public static DialogResult Show(IWin32Window oOwner, string sText, string sCaption, MessageBoxButtons eButtons, MessageBoxIcon eIcon)
    {
        return MessageBox.Show(oOwner, sText, sCaption, eButtons, eIcon);
    }
}
