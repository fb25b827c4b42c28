using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Tools;

using Obsaro.UI.LeafPanels;
using Obsaro.UI.OuterTabPanels;

namespace Obsaro.UI.Shared
{
    /// <summary>
    /// Base of an application's main form: the outer tab control in the middle, the progress
    /// panel above it while a test runs and the status panel below. Each outer tab holds an
    /// OuterTabPanelBase and is found again by the selector (an enum value) it was added with;
    /// inner tabs are found by the outer and inner selectors together.
    /// </summary>
    public class MainFormBase : Form
    {
        #region Members
        protected OuterTabControl m_oOuterTabControl;
        protected ProgressPanel m_oProgressPanel;
        protected Panel m_oStatusPanel;
        protected BorderLayout borderLayout1;
        protected DispatcherBase m_oDispatcher;
        private IContainer components;

        private readonly Dictionary<Enum, TabPageAdv> m_cOuterPages = new Dictionary<Enum, TabPageAdv>();
        private OuterTabPanelBase m_oActivePanel;
        #endregion

        #region Properties
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DispatcherBase Dispatcher
        {
            get { return m_oDispatcher; }
        }

        /// <summary>
        /// The leaf panel shown in the selected inner tab of the selected outer tab.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LeafPanelBase CurrentLeaf
        {
            get
            {
                OuterTabPanelBase oPanel = PanelOf(m_oOuterTabControl.SelectedTab);
                return oPanel != null ? oPanel.CurrentLeaf : null;
            }
        }
        #endregion

        #region Constructor
        public MainFormBase()
        {
            InitializeComponent();
            m_oOuterTabControl.SelectedIndexChanged += new EventHandler(outerTabControl_SelectedIndexChanged);
            m_oProgressPanel.StopClicked += new EventHandler(progressPanel_StopClicked);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Start
        /// <summary>
        /// Shows the form with its selected outer tab active and tells the dispatcher the UI
        /// has started.
        /// </summary>
        public void StartUI()
        {
            if (!Visible)
                Show();
            ActivateSelectedPanel();
            if (m_oDispatcher != null)
                m_oDispatcher.OnUIStarted();
        }
        #endregion

        #region Outer tabs
        public TabPageAdv AddOuterTabPanel(OuterTabPanelBase oPanel, string sTitle, Enum eSelector)
        {
            return AddOuterTabPanel(oPanel, sTitle, eSelector, false);
        }

        /// <summary>
        /// Adds the panel in a new outer tab. A logo tab (bLogoTab) keeps its title as given,
        /// since the logo image takes the room the padding gives the other titles.
        /// </summary>
        public TabPageAdv AddOuterTabPanel(OuterTabPanelBase oPanel, string sTitle, Enum eSelector, bool bLogoTab)
        {
            TabPageBase oPage = new TabPageBase();
            oPage.Text = bLogoTab ? sTitle : TabPageBase.AdjustedTabTitle(sTitle, m_oOuterTabControl.Font);
            oPage.Tag = eSelector;
            oPanel.ParentTabPage = oPage;
            oPanel.Dock = DockStyle.Fill;
            oPage.Controls.Add(oPanel);
            m_cOuterPages[eSelector] = oPage;
            m_oOuterTabControl.TabPages.Add(oPage);
            return oPage;
        }

        /// <summary>
        /// Puts a new panel in the outer tab of eSelector in place of the old one, which is
        /// disposed; the tab keeps its place.
        /// </summary>
        public void ReplaceOuterTabPanel(OuterTabPanelBase oPanel, Enum eSelector, string sTitle)
        {
            TabPageAdv oPage = FindOuterTabPageBySelector(eSelector);
            if (oPage == null)
                return;
            OuterTabPanelBase oOld = PanelOf(oPage);
            bool bWasActive = (oOld != null && oOld == m_oActivePanel);
            if (bWasActive)
            {
                oOld.OnDeactivated();
                m_oActivePanel = null;
            }
            oPage.SuspendLayout();
            oPage.Controls.Clear();
            oPanel.ParentTabPage = oPage;
            oPanel.Dock = DockStyle.Fill;
            oPage.Controls.Add(oPanel);
            oPage.Text = TabPageBase.AdjustedTabTitle(sTitle, m_oOuterTabControl.Font);
            oPage.ResumeLayout(true);
            if (oOld != null)
                oOld.Dispose();
            if (bWasActive)
                ActivateSelectedPanel();
        }

        /// <summary>
        /// The outer tab page added with eSelector, also while it is hidden; null when there is none.
        /// </summary>
        public TabPageAdv FindOuterTabPageBySelector(Enum eSelector)
        {
            TabPageAdv oPage;
            return (eSelector != null && m_cOuterPages.TryGetValue(eSelector, out oPage)) ? oPage : null;
        }

        public OuterTabPanelBase FindOuterTabPanelBySelector(Enum eSelector)
        {
            return PanelOf(FindOuterTabPageBySelector(eSelector));
        }

        public TabPageAdv SelectOuterTabPageBySelector(Enum eSelector)
        {
            TabPageAdv oPage = FindOuterTabPageBySelector(eSelector);
            if (oPage != null)
            {
                oPage.TabVisible = true;
                m_oOuterTabControl.SelectedTab = oPage;
            }
            return oPage;
        }

        public void SetOuterTabTitle(Enum eSelector, string sTitle)
        {
            TabPageAdv oPage = FindOuterTabPageBySelector(eSelector);
            if (oPage != null)
                oPage.Text = TabPageBase.AdjustedTabTitle(sTitle, m_oOuterTabControl.Font);
        }

        public void SetOuterTabEnabled(Enum eSelector, bool bEnabled)
        {
            TabPageAdv oPage = FindOuterTabPageBySelector(eSelector);
            if (oPage != null)
                oPage.Enabled = bEnabled;
        }

        public void SetOuterTabVisible(Enum eSelector, bool bVisible)
        {
            TabPageAdv oPage = FindOuterTabPageBySelector(eSelector);
            if (oPage != null)
                oPage.TabVisible = bVisible;
        }

        private static OuterTabPanelBase PanelOf(TabPageAdv oPage)
        {
            return (oPage != null && oPage.Controls.Count > 0) ? oPage.Controls[0] as OuterTabPanelBase : null;
        }

        private void outerTabControl_SelectedIndexChanged(object oSender, EventArgs e)
        {
            ActivateSelectedPanel();
        }

        private void ActivateSelectedPanel()
        {
            OuterTabPanelBase oPanel = PanelOf(m_oOuterTabControl.SelectedTab);
            if (oPanel == m_oActivePanel)
                return;
            if (m_oActivePanel != null)
                m_oActivePanel.OnDeactivated();
            m_oActivePanel = oPanel;
            if (oPanel != null)
                oPanel.OnActivated();
        }
        #endregion

        #region Inner tabs
        /// <summary>
        /// The leaf panel of the inner tab eInner in the outer tab eOuter, or null. With bSelect
        /// both tabs are brought to the front.
        /// </summary>
        public LeafPanelBase FindInnerTabPanelBySelectors(Enum eOuter, Enum eInner, bool bSelect = false)
        {
            OuterTabPanelBase oPanel = FindOuterTabPanelBySelector(eOuter);
            if (oPanel == null)
                return null;
            if (bSelect)
            {
                SelectOuterTabPageBySelector(eOuter);
                oPanel.SelectInnerTabBySelector(eInner);
            }
            return oPanel.FindInnerTabPanelBySelector(eInner);
        }

        public LeafPanelBase SelectInnerTabPanelBySelectors(Enum eOuter, Enum eInner)
        {
            return FindInnerTabPanelBySelectors(eOuter, eInner, true);
        }

        public void SetInnerTabTitle(string sTitle, Enum eOuter, Enum eInner)
        {
            OuterTabPanelBase oPanel = FindOuterTabPanelBySelector(eOuter);
            if (oPanel != null)
                oPanel.SetInnerTabTitle(eInner, sTitle);
        }

        public void SetInnerTabEnabled(Enum eOuter, Enum eInner, bool bEnabled)
        {
            OuterTabPanelBase oPanel = FindOuterTabPanelBySelector(eOuter);
            if (oPanel != null)
                oPanel.SetInnerTabEnabled(eInner, bEnabled);
        }

        public void SetInnerTabVisible(Enum eOuter, Enum eInner, bool bVisible)
        {
            OuterTabPanelBase oPanel = FindOuterTabPanelBySelector(eOuter);
            if (oPanel != null)
                oPanel.SetInnerTabVisible(eInner, bVisible);
        }
        #endregion

        #region Progress
        /// <summary>
        /// Shows the progress panel with the text and runs its activity bar.
        /// </summary>
        public void SetProgress(string sProgress)
        {
            m_oProgressPanel.ProgressText = sProgress;
            if (!m_oProgressPanel.Visible)
            {
                m_oProgressPanel.StopButtonEnabled = true;
                m_oProgressPanel.Visible = true;
                m_oProgressPanel.Start();
            }
        }

        public void HideProgressPanel()
        {
            m_oProgressPanel.Stop();
            m_oProgressPanel.Visible = false;
        }

        /// <summary>
        /// Puts a control (such as a Save results button) on the progress panel.
        /// </summary>
        public void DecorateProgressPanel(Control oControl)
        {
            m_oProgressPanel.Decorate(oControl);
            m_oProgressPanel.Visible = true;
        }

        /// <summary>
        /// Takes the controls put there by DecorateProgressPanel off the progress panel and hides it.
        /// </summary>
        public void UnDecorateProgressPanel()
        {
            m_oProgressPanel.UnDecorate();
            HideProgressPanel();
        }

        public void EnableProgressButton(bool bEnabled)
        {
            m_oProgressPanel.StopButtonEnabled = bEnabled;
        }

        /// <summary>
        /// The progress panel's Stop button: asks the dispatcher to stop the test.
        /// </summary>
        protected virtual void HandleStopTest()
        {
            if (m_oDispatcher != null)
                m_oDispatcher.StopTest();
        }

        private void progressPanel_StopClicked(object oSender, EventArgs e)
        {
            HandleStopTest();
        }
        #endregion

        #region Designer
        private void InitializeComponent()
        {
            this.components = new Container();
            this.m_oOuterTabControl = new OuterTabControl();
            this.m_oProgressPanel = new ProgressPanel();
            this.m_oStatusPanel = new Panel();
            this.borderLayout1 = new BorderLayout(this.components);
            ((ISupportInitialize)(this.m_oOuterTabControl)).BeginInit();
            ((ISupportInitialize)(this.borderLayout1)).BeginInit();
            this.SuspendLayout();
            // 
            // borderLayout1
            // 
            this.borderLayout1.ContainerControl = this;
            // 
            // m_oOuterTabControl
            // 
            this.m_oOuterTabControl.Name = "m_oOuterTabControl";
            this.borderLayout1.SetPosition(this.m_oOuterTabControl, BorderPosition.Center);
            // 
            // m_oProgressPanel
            // 
            this.m_oProgressPanel.Name = "m_oProgressPanel";
            this.m_oProgressPanel.Visible = false;
            this.borderLayout1.SetPosition(this.m_oProgressPanel, BorderPosition.North);
            // 
            // m_oStatusPanel
            // 
            this.m_oStatusPanel.Name = "m_oStatusPanel";
            this.m_oStatusPanel.Height = 40;
            this.borderLayout1.SetPosition(this.m_oStatusPanel, BorderPosition.South);
            // 
            // MainFormBase
            // 
            this.ClientSize = new Size(1051, 409);
            this.Controls.Add(this.m_oOuterTabControl);
            this.Controls.Add(this.m_oProgressPanel);
            this.Controls.Add(this.m_oStatusPanel);
            this.Name = "MainFormBase";
            ((ISupportInitialize)(this.m_oOuterTabControl)).EndInit();
            ((ISupportInitialize)(this.borderLayout1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
