using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Tools;

using Obsaro.Preferences;
using Obsaro.UI.LeafPanels;
using Obsaro.UI.Shared;

namespace Obsaro.UI.OuterTabPanels
{
    ///<summary>
    /// Base of the panels shown in the main form's outer tabs. It holds an inner tab control in an
    /// ImmovableForm over the background image, one inner tab per leaf panel, each found again by
    /// the selector (an enum value) it was added with, and the hint panel at the bottom that shows
    /// the hint text and buttons of this panel and of its current leaf.
    ///</summary>
    public class OuterTabPanelBase : TabPanelBase
    {
        #region Static Members
        /// <summary>
        /// Painted behind the inner tab form of every outer panel.
        /// </summary>
        public static Image OuterBGImage { get; set; }

        /// <summary>
        /// Set before the panels are created: their inner tab forms then start maximized.
        /// </summary>
        public static bool ForceInnerMaximized { get; set; }
        #endregion

        #region Members
        protected HintPanel m_oHintPanel;
        protected ImmovableForm m_oInnerTabForm;
        protected StyledTabControl m_oInnerTabControl;
        private Panel m_pnlInner;

        private Size m_oMaxInnerTabControlSize = new Size(900, 600);
        private readonly Dictionary<Enum, TabPageAdv> m_cInnerPages = new Dictionary<Enum, TabPageAdv>();
        private LeafPanelBase m_oActiveLeaf;
        private bool m_bIsActive;
        #endregion

        #region Properties
        /// <summary>
        /// The normal (not maximized) size of the inner tab form.
        /// </summary>
        public Size MaxInnerTabControlSize
        {
            get { return m_oMaxInnerTabControlSize; }
            set
            {
                m_oMaxInnerTabControlSize = value;
                if (!ImmovableForm.IsMaximized)
                    m_oInnerTabForm.Size = value;
            }
        }

        /// <summary>
        /// The leaf panel of the selected inner tab, or null when there is none.
        /// </summary>
        public LeafPanelBase CurrentLeaf
        {
            get { return LeafOf(m_oInnerTabControl.SelectedTab); }
        }
        #endregion

        #region Constructor
        public OuterTabPanelBase()
        {
            InitializeComponent();
            m_oInnerTabControl.SelectedIndexChanged += new EventHandler(innerTabControl_SelectedIndexChanged);
            if (ForceInnerMaximized)
                m_oInnerTabForm.Maximize();
        }
        #endregion

        #region Inner tabs
        /// <summary>
        /// Adds a leaf panel in a new inner tab with the title, found again by eSelector.
        /// </summary>
        public TabPageAdv AddInnerTabPanel(LeafPanelBase oPanel, string sTitle, Enum eSelector)
        {
            TabPageBase oPage = new TabPageBase();
            oPage.Text = TabPageBase.AdjustedTabTitle(sTitle, m_oInnerTabControl.Font);
            oPage.Tag = eSelector;
            oPanel.ParentTabPage = oPage;
            oPage.Controls.Add(oPanel);
            m_cInnerPages[eSelector] = oPage;
            m_oInnerTabControl.TabPages.Add(oPage);
            return oPage;
        }

        /// <summary>
        /// The inner tab page added with eSelector, also while it is hidden; null when there is none.
        /// </summary>
        public TabPageAdv FindInnerTabPageBySelector(Enum eSelector)
        {
            TabPageAdv oPage;
            return (eSelector != null && m_cInnerPages.TryGetValue(eSelector, out oPage)) ? oPage : null;
        }

        public LeafPanelBase FindInnerTabPanelBySelector(Enum eSelector)
        {
            return LeafOf(FindInnerTabPageBySelector(eSelector));
        }

        /// <summary>
        /// Brings the inner tab of eSelector to the front; false when there is no such tab.
        /// </summary>
        public bool SelectInnerTabBySelector(Enum eSelector)
        {
            TabPageAdv oPage = FindInnerTabPageBySelector(eSelector);
            if (oPage == null)
                return false;
            oPage.TabVisible = true;
            m_oInnerTabControl.SelectedTab = oPage;
            return true;
        }

        public void SetInnerTabTitle(Enum eSelector, string sTitle)
        {
            TabPageAdv oPage = FindInnerTabPageBySelector(eSelector);
            if (oPage != null)
                oPage.Text = TabPageBase.AdjustedTabTitle(sTitle, m_oInnerTabControl.Font);
        }

        public void SetInnerTabEnabled(Enum eSelector, bool bEnabled)
        {
            TabPageAdv oPage = FindInnerTabPageBySelector(eSelector);
            if (oPage != null)
                oPage.Enabled = bEnabled;
        }

        public void SetInnerTabVisible(Enum eSelector, bool bVisible)
        {
            TabPageAdv oPage = FindInnerTabPageBySelector(eSelector);
            if (oPage != null)
                oPage.TabVisible = bVisible;
        }

        private static LeafPanelBase LeafOf(TabPageAdv oPage)
        {
            return (oPage != null && oPage.Controls.Count > 0) ? oPage.Controls[0] as LeafPanelBase : null;
        }

        private void innerTabControl_SelectedIndexChanged(object oSender, EventArgs e)
        {
            if (!m_bIsActive)
                return;
            LeafPanelBase oLeaf = CurrentLeaf;
            if (oLeaf == m_oActiveLeaf)
                return;
            if (m_oActiveLeaf != null)
                m_oActiveLeaf.OnDeactivated();
            m_oActiveLeaf = oLeaf;
            if (oLeaf != null)
                oLeaf.OnActivated();
            RefreshHintControls();
        }
        #endregion

        #region Activation and hints
        /// <summary>
        /// Called by the main form when this panel's outer tab is shown: the current leaf is
        /// activated and the hints refreshed.
        /// </summary>
        public virtual void OnActivated()
        {
            m_bIsActive = true;
            m_oActiveLeaf = CurrentLeaf;
            if (m_oActiveLeaf != null)
                m_oActiveLeaf.OnActivated();
            RefreshHintControls();
        }

        /// <summary>
        /// Called by the main form when another outer tab is shown.
        /// </summary>
        public virtual void OnDeactivated()
        {
            m_bIsActive = false;
            if (m_oActiveLeaf != null)
                m_oActiveLeaf.OnDeactivated();
            m_oActiveLeaf = null;
        }

        /// <summary>
        /// Shows in the hint panel the current leaf's hint text (this panel's when the leaf has
        /// none), the leaf's hint controls and then this panel's own.
        /// </summary>
        public void RefreshHintControls()
        {
            LeafPanelBase oLeaf = CurrentLeaf;
            List<Control> cControls = new List<Control>();
            if (oLeaf != null && oLeaf.HintControls != null)
                cControls.AddRange(oLeaf.HintControls);
            if (HintControls != null)
                cControls.AddRange(HintControls);
            m_oHintPanel.HintText = (oLeaf != null && !string.IsNullOrEmpty(oLeaf.HintText)) ? oLeaf.HintText : HintText;
            m_oHintPanel.HintControls = cControls.ToArray();
        }
        #endregion

        #region Designer
        private void InitializeComponent()
        {
            this.m_oHintPanel = new HintPanel();
            this.m_oInnerTabForm = new ImmovableForm(TabPanelBase.SessionPreferences, this);
            this.m_oInnerTabControl = new StyledTabControl();
            this.m_pnlInner = new Panel();
            this.SuspendLayout();
            // 
            // m_oHintPanel
            // 
            this.m_oHintPanel.Dock = DockStyle.Bottom;
            this.m_oHintPanel.Height = 75;
            this.m_oHintPanel.Name = "m_oHintPanel";
            // 
            // m_oInnerTabControl
            // 
            this.m_oInnerTabControl.Dock = DockStyle.Fill;
            // The inner tabs' own font (as StyledTabControlAdv styles them), which the leaf panels
            // take on, not the outer tabs' larger title font (too tall for their labels' lines).
            this.m_oInnerTabControl.Font = StylePreferences.InnerTabFont;
            this.m_oInnerTabControl.Name = "m_oInnerTabControl";
            // 
            // m_oInnerTabForm
            // 
            this.m_oInnerTabForm.TopLevel = false;
            this.m_oInnerTabForm.ControlBox = false;
            this.m_oInnerTabForm.Text = string.Empty;
            this.m_oInnerTabForm.Controls.Add(this.m_oInnerTabControl);
            this.m_oInnerTabForm.Size = m_oMaxInnerTabControlSize;
            this.m_oInnerTabForm.Location = new Point(10, 10);
            this.m_oInnerTabForm.Name = "m_oInnerTabForm";
            this.m_oInnerTabForm.Visible = true;
            // 
            // m_pnlInner: the background picture behind the inner tab form
            // 
            this.m_pnlInner.Dock = DockStyle.Fill;
            this.m_pnlInner.BackgroundImage = OuterBGImage;
            this.m_pnlInner.BackgroundImageLayout = ImageLayout.Stretch;
            this.m_pnlInner.Controls.Add(this.m_oInnerTabForm);
            // 
            // OuterTabPanelBase
            // 
            this.BackColor = StylePreferences.DefaultPanelBackColor;
            this.Controls.Add(this.m_pnlInner);
            this.Controls.Add(this.m_oHintPanel);
            this.Dock = DockStyle.Fill;
            this.DoubleBuffered = true;
            this.Name = "OuterTabPanelBase";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
