/*
 * Builds a dialog in code with a tree of databases, filled by WebServicesHelper.FillDatabaseTree,
 * plus an optional check box and OK/Cancel. OK is enabled only when the fill reports success. On
 * click, OK requires a selected node that carries a Tag, and that Tag becomes the helper's
 * SelectedUploadDB. The caller reads DialogResult and then IsReuseSameDB.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.IO;
using Obsaro.Preferences;
using Syncfusion.Windows.Forms.Tools;

namespace Obsaro.UI
{
    /// <summary>
    /// Asks which web database the files are uploaded to. OK makes the picked database the helper's
    /// upload database; with the repeat option shown, IsReuseSameDB tells whether later files of
    /// the same upload go to it without asking again.
    /// </summary>
    public class WebServiceUploadDialog : Form
    {
        private WebServicesHelper m_oHelper;
        private TreeViewAdv m_oTree;
        private CheckBox m_chkReuse;

        public bool IsReuseSameDB
        {
            // A hidden check box counts as unticked, so callers can read this without knowing
            // whether the option was shown.
            get { return m_chkReuse.Visible && m_chkReuse.Checked; }
        }

        public WebServiceUploadDialog(WebServicesHelper oHelper, SessionPreferences oPreferences, bool bShowRepeatOption)
        {
            m_oHelper = oHelper;

            Text = "Upload";
            ClientSize = new Size(400, 300);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;

            m_oTree = new TreeViewAdv();
            m_oTree.SetBounds(10, 10, 380, 210);
            m_chkReuse = new CheckBox();
            m_chkReuse.SetBounds(10, 228, 380, 24);
            m_chkReuse.Text = "Upload the other files to this database too";
            m_chkReuse.Visible = bShowRepeatOption;

            Button btnOK = new Button();
            btnOK.SetBounds(230, 262, 75, 26);
            btnOK.Text = CysaRo.LocalizedStrings.SR.BtnOK;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Click += new EventHandler(btnOK_Click);
            Button btnCancel = new Button();
            btnCancel.SetBounds(315, 262, 75, 26);
            btnCancel.Text = CysaRo.LocalizedStrings.SR.BtnCancel;
            btnCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { m_oTree, m_chkReuse, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            // The tree is filled after the controls are added, and FillDatabaseTree gets false as
            // its second argument. A false result disables OK and leaves only Cancel usable.
            btnOK.Enabled = m_oHelper.FillDatabaseTree(m_oTree, false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A missing selection, or a node without a Tag, keeps the dialog open with nothing
            // changed. Only tagged nodes can become the upload database.
            if (m_oTree.SelectedNode == null || m_oTree.SelectedNode.Tag == null)
            {
                DialogResult = DialogResult.None;
                return;
            }
            m_oHelper.SelectedUploadDB = m_oTree.SelectedNode.Tag;
        }
    }
}
