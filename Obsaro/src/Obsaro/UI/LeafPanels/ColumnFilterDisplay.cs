/*
 * Turns the user's choice of column and typed text into a predicate on the FileBrowserListView it
 * is given. Choosing a column, editing the text or pressing Clear all go through filter_Changed,
 * which either removes the list's filter or sets a new one. ColumnInfo must be filled before any
 * column can be chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CysaRo.LocalizedStrings;
using Obsaro.IO;

namespace Obsaro.UI.LeafPanels
{
    /// <summary>
    /// The filter bar above a file list: a column and the text its cells must contain. The list
    /// then shows only the files whose filter text (IFileDescriptor.GetFilterText) in that
    /// column contains the text, ignoring case; an empty text shows every file.
    /// </summary>
    public class ColumnFilterDisplay : Panel
    {
        private readonly FileBrowserListView m_oListView;
        private Label m_lblFilter;
        private ComboBox m_cmbColumn;
        private TextBox m_txtContains;
        private Button m_btnClear;

        public ColumnFilterDisplay(FileBrowserListView oListView)
        {
            m_oListView = oListView;
            InitializeComponent();
            m_cmbColumn.SelectedIndexChanged += new EventHandler(filter_Changed);
            m_txtContains.TextChanged += new EventHandler(filter_Changed);
            // Emptying the text raises TextChanged, so the filter is removed through
            // filter_Changed.
            m_btnClear.Click += delegate(object oSender, EventArgs e) { m_txtContains.Text = string.Empty; };
        }

        /// <summary>
        /// The columns that can be filtered; setting them clears the filter.
        /// </summary>
        public FileListColumnInfo[] ColumnInfo
        {
            set
            {
                // The combo position is later passed as the column index to GetFilterText, so the
                // order of this array decides which cell each entry tests.
                m_cmbColumn.Items.Clear();
                if (value != null)
                {
                    foreach (FileListColumnInfo oInfo in value)
                        m_cmbColumn.Items.Add(oInfo.Text);
                }
                m_txtContains.Text = string.Empty;
                // This runs after the text has been emptied, so the selection change meets empty
                // text and sets no filter.
                if (m_cmbColumn.Items.Count > 0)
                    m_cmbColumn.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The filter now applied, as shown to the user.
        /// </summary>
        public string FilterText
        {
            get
            {
                return string.IsNullOrEmpty(m_txtContains.Text) || m_cmbColumn.SelectedIndex < 0
                    ? SR.ColFilterDisp_NoFilter
                    : SR.ColFilterDisp_ColContains(m_cmbColumn.Text, m_txtContains.Text);
            }
        }

        private void filter_Changed(object oSender, EventArgs e)
        {
            int ixColumn = m_cmbColumn.SelectedIndex;
            string sText = m_txtContains.Text;
            if (ixColumn < 0 || string.IsNullOrEmpty(sText))
            {
                m_oListView.Filter = null;
                return;
            }
            // The index and text are captured here, so later edits count only when this handler
            // runs again. Example: column 0 with "rep" keeps a file whose cell reads "Report.xls",
            // and a file with a null cell is never kept.
            m_oListView.Filter = delegate(IFileDescriptor oFile)
            {
                string sCell = oFile.GetFilterText(ixColumn);
                return sCell != null && sCell.IndexOf(sText, StringComparison.CurrentCultureIgnoreCase) >= 0;
            };
        }

        private void InitializeComponent()
        {
            this.m_lblFilter = new Label();
            this.m_cmbColumn = new ComboBox();
            this.m_txtContains = new TextBox();
            this.m_btnClear = new Button();
            this.SuspendLayout();
            this.m_lblFilter.Text = SR.ColFilterDisp_Filter;
            this.m_lblFilter.TextAlign = ContentAlignment.MiddleLeft;
            this.m_lblFilter.SetBounds(3, 3, 60, 21);
            this.m_cmbColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cmbColumn.SetBounds(66, 3, 150, 21);
            this.m_txtContains.SetBounds(222, 3, 200, 21);
            this.m_btnClear.Text = SR.ColFilterDsgn_Clear;
            this.m_btnClear.SetBounds(428, 2, 75, 23);
            this.Controls.AddRange(new Control[] { this.m_lblFilter, this.m_cmbColumn, this.m_txtContains, this.m_btnClear });
            this.Height = 28;
            this.Name = "ColumnFilterDisplay";
            this.ResumeLayout(false);
        }
    }
}
