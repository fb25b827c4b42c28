using System.Windows.Forms;

namespace Obsaro.UI.Shared
{
    /// <summary>
    /// Lets the user pick a folder: ShowDialog is true when one was chosen, FileName is its path.
    /// </summary>
    public class FolderSelectDialog
    {
        public string InitialDirectory { get; set; }
        public string Title { get; set; }
        public string FileName { get; private set; } = string.Empty;

        public bool ShowDialog()
        {
            using (FolderBrowserDialog oDlg = new FolderBrowserDialog())
            {
                oDlg.Description = Title;
                oDlg.SelectedPath = InitialDirectory;
                if (oDlg.ShowDialog() != DialogResult.OK)
                    return false;
                FileName = oDlg.SelectedPath;
                return true;
            }
        }
    }
}
