using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using BelreLio;
using CysaRo.LocalizedStrings;

namespace Obsaro.UI.LeafPanels
{
    /// <summary>
    /// The About tab of the Help tab: the program's name, version with its edition and
    /// pre-release mark, build configuration and copyright.
    /// </summary>
    public class AboutPanel : LeafPanelBase
    {
        private Label m_lblProduct;
        private Label m_lblVersion;
        private Label m_lblBuild;
        private Label m_lblCopyright;

        public AboutPanel()
        {
            InitializeComponent();
            m_lblProduct.Text = Application.ProductName;
            // Alpha wins over beta, and with neither the mark is empty; the Trim on the next line
            // then drops the trailing space, so edition "X" shows as "X", not "X ".
            string sRelease = AttributesHelper.IsAlpha ? SR.About_alpha : (AttributesHelper.IsBeta ? SR.About_beta : string.Empty);
            m_lblVersion.Text = SR.About_Version(AttributesHelper.VersionString, (AttributesHelper.EditionLongText + " " + sRelease).Trim());
            AssemblyConfigurationAttribute oConfig = AttributesHelper.GetAttribute<AssemblyConfigurationAttribute>();
            // A missing attribute leaves the value empty instead of failing.
            m_lblBuild.Text = SR.About_Build(oConfig != null ? oConfig.Configuration : string.Empty);
            AssemblyCopyrightAttribute oCopyright = AttributesHelper.GetAttribute<AssemblyCopyrightAttribute>();
            m_lblCopyright.Text = oCopyright != null ? oCopyright.Copyright : string.Empty;
        }

        private void InitializeComponent()
        {
            this.m_lblProduct = new Label();
            this.m_lblVersion = new Label();
            this.m_lblBuild = new Label();
            this.m_lblCopyright = new Label();
            this.SuspendLayout();
            this.m_lblProduct.Font = new Font("Arial", 16F, FontStyle.Bold);
            this.m_lblProduct.SetBounds(20, 20, 600, 32);
            this.m_lblVersion.SetBounds(20, 60, 600, 20);
            this.m_lblBuild.SetBounds(20, 84, 600, 20);
            this.m_lblCopyright.SetBounds(20, 108, 600, 20);
            this.Controls.AddRange(new Control[] { m_lblProduct, m_lblVersion, m_lblBuild, m_lblCopyright });
            this.Name = "AboutPanel";
            this.Size = new Size(640, 150);
            this.ResumeLayout(false);
        }
    }
}
