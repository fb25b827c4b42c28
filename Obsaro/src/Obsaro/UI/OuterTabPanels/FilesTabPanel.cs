/*
 * Builds the Files outer tab from the settings in the host's FileBrowserInfo. The constructor
 * creates the component container and then calls BuildUI. BuildUI picks one of three file browser
 * panel types, always adds a recent-files panel, and adds a web service panel only when that tab
 * is requested. The properties expose the panels that were built, and UpdateMRU and
 * SetSaveToWebEnabled pass calls on to the child panels.
 */
using System.Windows.Forms;

using CysaRo.LocalizedStrings;

using Obsaro.IO;

namespace Obsaro.UI.OuterTabPanels
{
    ///<summary>
    ///Contains the Files OuterTab.  This is a comrignment panel that contains a Browse, MRU, and Export tab.
    ///</summary>
    public class FilesTabPanel : OuterTabPanelBase
    {
        /// <summary>
        /// Set once in BuildUI to TreeFileBrowser, TreeFileBrowser_NewFilter or FileBrowser,
        /// depending on the host's flags.
        /// </summary>
        private Obsaro.UI.LeafPanels.FileLeafPanelBase m_oPnlFileBrowser;
        private Obsaro.UI.LeafPanels.MruFileBrowser m_oPnlMruBrowser;
        /// <summary>
        /// Stays null unless ShowlWebServiceTab was true when the panel was built.
        /// </summary>
        private Obsaro.UI.LeafPanels.WebServiceFileBrowser m_oPnlWebServiceBrowser;
        private System.ComponentModel.Container components;

        public Obsaro.UI.LeafPanels.FileLeafPanelBase FileBrowser
        {
            get { return m_oPnlFileBrowser; }
        }

        public Obsaro.UI.LeafPanels.MruFileBrowser MruPanel
        {
            get { return m_oPnlMruBrowser; }
        }

        /// <summary>
        /// Returns null when the web service tab was not enabled, so callers must check before use.
        /// </summary>
        public Obsaro.UI.LeafPanels.WebServiceFileBrowser WebServicePanel
        {
            get { return m_oPnlWebServiceBrowser; }
        }

        #region Constructor
        ///<summary>
        /// Default contructor.
        ///</summary>
        ///<param name="oFileHost">The file handler hosting the browsers</param>
        public FilesTabPanel( IFileHandler oFileHost )
        {
            // Runs first so that components exists before any later Dispose call.
            InitializeComponent();
            BuildUI(oFileHost);
            
        }
        #endregion

        #region Public Methods
        ///<summary>
        /// Overridden to do OuterTabPanel-Specific cleanup.
        ///</summary>
        ///<param name="disposing">whether to really dispose.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, not during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
            
        #region InnerTabPanelBase overrides
        /// <summary>
        /// Passes the file to the recent-files panel, which BuildUI always creates.
        /// </summary>
        public void UpdateMRU(IFileDescriptor oFile)
        {
            m_oPnlMruBrowser.UpdateMRU(oFile);
        }
        #endregion

        #region Windows Form Designer generated code

        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
            
        #region Helper Methods
        private void BuildUI( IFileHandler oFileHost )
        {
            _ = oFileHost.FileBrowserInfo.FileScanner;
            _ = oFileHost.FileBrowserInfo.FileTypesInfo;
            _ = oFileHost.FileBrowserInfo.DefaultFileType;
            _ = oFileHost.FileBrowserInfo.IsExclusiveTypes;

            this.MaxInnerTabControlSize = new System.Drawing.Size(1050, 700);

			// info text to display
            this.HintText = SR.FileTabHintText;

            #region FileBrowser
            // if tree then 
            if (oFileHost.FileBrowserInfo.UseTreeBrowser)
            {
                // UseTreeBrowser is checked first, so if both tree flags are true the plain tree
                // browser is used.
                this.m_oPnlFileBrowser = new Obsaro.UI.LeafPanels.TreeFileBrowser(oFileHost);
            }
            else if (oFileHost.FileBrowserInfo.UseTreeBrowserWithNewFilter)
            {
                this.m_oPnlFileBrowser = new Obsaro.UI.LeafPanels.TreeFileBrowser_NewFilter(oFileHost); 
            }
            else
            {
                this.m_oPnlFileBrowser = new Obsaro.UI.LeafPanels.FileBrowser(oFileHost);
            }
            #endregion

            this.m_oPnlMruBrowser = new Obsaro.UI.LeafPanels.MruFileBrowser(oFileHost);


            

            // Inner tabs appear in the order they are added: Browse, then Recent, then WebService
            // when enabled.
            this.AddInnerTabPanel(m_oPnlFileBrowser, SR.FileTabBrowseTab, EFilePanelTab.Browser);
            this.AddInnerTabPanel(m_oPnlMruBrowser, SR.FileTabMruTab_Wrap, EFilePanelTab.Recent);
            if(oFileHost.FileBrowserInfo.ShowlWebServiceTab)
            {
                // This is the only place the web service panel is created.
                this.m_oPnlWebServiceBrowser = new Obsaro.UI.LeafPanels.WebServiceFileBrowser(oFileHost);

                this.AddInnerTabPanel(m_oPnlWebServiceBrowser, SR.FileTabWebDbTab_Wrap, EFilePanelTab.WebService);
            }
        }
        #endregion
        /// <summary>
        /// Only the file browser and the recent-files panel get the flag; the web service panel is
        /// left unchanged.
        /// </summary>
        public void SetSaveToWebEnabled(bool bEnabled)
        {
            m_oPnlFileBrowser.SetSaveToWebEnabled(bEnabled);
            m_oPnlMruBrowser.SetSaveToWebEnabled(bEnabled);
        }
    }
}
