/*
 * Builds a resizable list dialog in code. The caller adds one entry per file through AddSuccess or
 * AddFailure before showing it, and OK closes it. Each file gets a coloured row with its status,
 * followed by one row per message.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Obsaro.UI
{
    /// <summary>
    /// Lists, after an upload, each file with whether it went up and the messages it gave.
    /// </summary>
    public class WebServiceUploadResultsDlg : Form
    {
        private ListView m_oList;

        public WebServiceUploadResultsDlg()
        {
            Text = "Upload";
            ClientSize = new Size(600, 300);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            m_oList = new ListView();
            m_oList.View = View.Details;
            m_oList.FullRowSelect = true;
            m_oList.SetBounds(10, 10, 580, 245);
            // Anchored on all sides, the list grows with the form while the OK button stays at the
            // bottom right.
            m_oList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_oList.Columns.Add("File", 300);
            // The second column has no header; it holds the status on file rows and the message
            // text on message rows.
            m_oList.Columns.Add("", 270);

            Button btnOK = new Button();
            btnOK.SetBounds(515, 264, 75, 26);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Text = CysaRo.LocalizedStrings.SR.BtnOK;
            btnOK.DialogResult = DialogResult.OK;

            Controls.AddRange(new Control[] { m_oList, btnOK });
            AcceptButton = btnOK;
        }

        public void AddSuccess(string sFile, List<string> cMessages)
        {
            AddFile(sFile, true, cMessages);
        }

        public void AddFailure(string sFile, List<string> cMessages)
        {
            AddFile(sFile, false, cMessages);
        }

        // One row for the file, then one row a message under it.
        private void AddFile(string sFile, bool bUploaded, List<string> cMessages)
        {
            ListViewItem oItem = m_oList.Items.Add(sFile);
            oItem.SubItems.Add(bUploaded ? "OK" : CysaRo.LocalizedStrings.SR.Error);
            oItem.ForeColor = bUploaded ? Color.DarkGreen : Color.DarkRed;
            foreach (string sMessage in cMessages)
            {
                // Message rows have an empty first cell and the default colour, so they read as
                // belonging to the file above. An empty message list adds only the file row.
                m_oList.Items.Add("").SubItems.Add(sMessage);
            }
        }
    }
}
