using System;
using System.Drawing;
using System.Windows.Forms;

using Obsaro.UI.LeafPanels;

namespace Obsaro.UI.OuterTabPanels
{
    ///<summary>
    /// The company's logo tab, first of the main form's outer tabs (added with bLogoTab): one inner
    /// tab naming the company, the product and its version over the outer background image.
    ///</summary>
    public class ObsaroTabPanel : OuterTabPanelBase
    {
        public ObsaroTabPanel()
        {
            BuildUI();
        }

        private void BuildUI()
        {
            this.MaxInnerTabControlSize = new Size(900, 500);

            LeafPanelBase oCompanyPanel = new LeafPanelBase();
            oCompanyPanel.Dock = DockStyle.Fill;
            Label lblCompany = new Label();
            lblCompany.Dock = DockStyle.Fill;
            lblCompany.TextAlign = ContentAlignment.MiddleCenter;
            lblCompany.Font = new Font(this.Font.FontFamily, 14F, FontStyle.Bold);
            lblCompany.Text = Application.CompanyName + Environment.NewLine + Application.ProductName + " " + Application.ProductVersion;
            oCompanyPanel.Controls.Add(lblCompany);
            this.AddInnerTabPanel(oCompanyPanel, Application.CompanyName, ECysaRoMainTabs.Obsaro);
        }
    }
}
