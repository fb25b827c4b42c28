using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Lists why a merge was refused (the merge's criteria check or the merge itself).
    /// </summary>
    public class MergeExceptionDialog : Form
    {
        public MergeExceptionDialog(List<string> cErrorMessages)
        {
            Text = LocalizedStrings.SR.Merge_MergeCandidates;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(480, 240);
            TextBox txtErrors = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
            txtErrors.Lines = cErrorMessages.ToArray();
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(txtErrors);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
        }
    }

    /// <summary>
    /// The open file is one of the files to merge: it is closed first; asks whether to save its
    /// changes (only when it has any) and whether to open the merged file. Cancel stops the merge.
    /// </summary>
    public class CloseMergeCandidateDialog : Form
    {
        private CheckBox chkSaveChanges;
        private CheckBox chkOpenResults;

        public CloseMergeCandidateDialog(string sFileName, bool bModelNeedsSave)
        {
            Text = LocalizedStrings.SR.Merge_MergeQuestionMark;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(360, 120);
            Label lblFile = new Label { Text = sFileName, Location = new Point(10, 10), AutoSize = true };
            chkSaveChanges = new CheckBox { Text = "Save changes", Checked = bModelNeedsSave, Enabled = bModelNeedsSave, Location = new Point(10, 34), AutoSize = true };
            chkOpenResults = new CheckBox { Text = "Open the merged file", Checked = true, Location = new Point(10, 58), AutoSize = true };
            Button btnOk = new Button { Text = LocalizedStrings.SR.Merge_MergeButton, DialogResult = DialogResult.OK, Location = new Point(194, 88) };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(275, 88) };
            Controls.AddRange(new Control[] { lblFile, chkSaveChanges, chkOpenResults, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        public bool IsSaveChangesChecked()
        {
            return chkSaveChanges.Checked;
        }

        public bool IsOpenResultsChecked()
        {
            return chkOpenResults.Checked;
        }
    }

    /// <summary>
    /// After a folder scan found files that can be merged: OK merges every group, Retry goes
    /// through the groups one by one, Cancel merges none; the check box stops the question until
    /// the folder changes.
    /// </summary>
    public class AutoMergeSummaryDialog : Form
    {
        private CheckBox chkDontShow;

        public AutoMergeSummaryDialog(string sMessage)
        {
            Text = LocalizedStrings.SR.Merge_MergeCandidates;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(420, 130);
            Label lblMessage = new Label { Text = sMessage, Location = new Point(10, 10), Size = new Size(400, 50) };
            chkDontShow = new CheckBox { Text = "Don't ask again until the folder changes", Location = new Point(10, 64), AutoSize = true };
            Button btnMerge = new Button { Text = LocalizedStrings.SR.Merge_MergeButton, DialogResult = DialogResult.OK, Location = new Point(172, 96) };
            Button btnReview = new Button { Text = LocalizedStrings.SR.Merge_MergeQuestionMark, DialogResult = DialogResult.Retry, Location = new Point(253, 96) };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(334, 96) };
            Controls.AddRange(new Control[] { lblMessage, chkDontShow, btnMerge, btnReview, btnCancel });
            AcceptButton = btnMerge;
            CancelButton = btnCancel;
        }

        public bool DontShowDialogUntilFolderChanges
        {
            get { return chkDontShow.Checked; }
        }
    }
}
