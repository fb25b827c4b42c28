using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.UI.leaf_panels.preferences;

namespace Obsaro.ObsaroTestAssistant.UI.Controls
{
    /// <summary>
    /// The row of links above a test panel's grids that switches between the panel's views: one
    /// label a view, named by its text. A clicked label becomes the selected one (bold on the
    /// selected colour, DtaStylePreferences); the panel handles the click of each label it gets
    /// from GetToolStripLabels. Its placement follows LinkbarDockStyle (DtaLeafPanelBase).
    /// </summary>
    public class LinkBarControl : UserControl
    {
        private ToolStrip m_oToolStrip;

        public LinkBarControl()
        {
            m_oToolStrip = new ToolStrip();
            m_oToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            m_oToolStrip.RenderMode = ToolStripRenderMode.System;
            m_oToolStrip.BackColor = DtaStylePreferences.LinkbarInactiveBackColor;
            m_oToolStrip.Dock = DockStyle.Fill;
            Controls.Add(m_oToolStrip);
            Height = DtaStylePreferences.LinkBarHeight;
            MinimumSize = new System.Drawing.Size(DtaStylePreferences.LinkBarMinWidth, 0);
            LinkbarDockStyle = DtaStylePreferences.LinkbarDockStyle;
        }

        public DtaStylePreferences.LinkbarPosition LinkbarDockStyle { get; set; }

        /// <summary>
        /// One label a link, in order, each named by its text; the first is selected.
        /// </summary>
        public void InitializeToolStrips(IEnumerable<string> asLabels)
        {
            m_oToolStrip.Items.Clear();
            foreach (string sLabel in asLabels)
            {
                ToolStripLabel oLabel = new ToolStripLabel(sLabel);
                oLabel.Name = sLabel;
                oLabel.IsLink = true;
                oLabel.LinkBehavior = LinkBehavior.HoverUnderline;
                oLabel.Click += new EventHandler(label_Click);
                m_oToolStrip.Items.Add(oLabel);
            }
            if (m_oToolStrip.Items.Count > 0)
            {
                SetLabelAsSelected(m_oToolStrip.Items[0].Name);
            }
        }

        public List<ToolStripLabel> GetToolStripLabels()
        {
            List<ToolStripLabel> cLabels = new List<ToolStripLabel>();
            foreach (ToolStripItem oItem in m_oToolStrip.Items)
            {
                cLabels.Add((ToolStripLabel)oItem);
            }
            return cLabels;
        }

        /// <summary>
        /// Shows the label named sLabel as the selected one and the others as inactive.
        /// </summary>
        public void SetLabelAsSelected(string sLabel)
        {
            foreach (ToolStripItem oItem in m_oToolStrip.Items)
            {
                bool bSelected = (oItem.Name == sLabel);
                oItem.Font = bSelected ? DtaStylePreferences.LinkbarSelectedFont : DtaStylePreferences.LinkbarInactiveFont;
                oItem.BackColor = bSelected ? DtaStylePreferences.LinkbarSelectedBackColor : DtaStylePreferences.LinkbarInactiveBackColor;
            }
        }

        public void ShowAllLabels()
        {
            foreach (ToolStripItem oItem in m_oToolStrip.Items)
            {
                oItem.Visible = true;
            }
        }

        public void HideLabel(string sLabel)
        {
            foreach (ToolStripItem oItem in m_oToolStrip.Items)
            {
                if (oItem.Name == sLabel)
                {
                    oItem.Visible = false;
                }
            }
        }

        private void label_Click(object sender, EventArgs e)
        {
            SetLabelAsSelected(((ToolStripItem)sender).Name);
        }
    }
}
