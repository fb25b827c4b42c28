using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Asks, when a converted file is saved, whether to back up the original first: Yes backs it
    /// up, No saves without a backup, Cancel stops the save.
    /// </summary>
    public static class ConfirmBackupDialog
    {
        public static DialogResult Show(IWin32Window oOwner, string sQuestion)
        {
            return MessageBox.Show(oOwner, sQuestion, Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }
    }
}
