using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using CysaRo.LocalizedStrings;
using Obsaro.Util;
using Obsaro.UI.LeafPanels;
using Obsaro.UI.Shared;


namespace Obsaro.UI.OuterTabPanels
{
    ///<summary>
    ///Contains the Help OuterTab.  This is a comrignment panel that contains a Doc Browser, Search, and About tab, as well as a context sensitive help button
    ///</summary>
    public class HelpTabPanel : OuterTabPanelBase
    {
        private System.ComponentModel.Container components;

        ///<summary>
        /// Constructor.  Accepts a bool that should be set to true if this
        /// application has Doblebase-specific documentation, which will cause
        /// the Doblebase Information tab panel to be shown; or, it accepts a bool
        /// which should be set to false, in which case the Doblebase information
        /// tab will not be displayed.  Set "bShowOnlineHelpButton"
        ///to true to show an "Online Help" button in the lower left of the help panel
        /// when the help file exists.
        ///</summary>
        [System.Obsolete("Use HelpTabPanel(bool bShowDocStuff, bool bShowOnlineHelpButton). If bShowLicenseTab is true, the LicensePanel will no longer appear and will need to be added by the application.", false)]
        public HelpTabPanel( bool bShowDocStuff, bool bShowOnlineHelpButton, bool bShowLicenseTab ) : this( bShowDocStuff, bShowOnlineHelpButton )
        {
        }
        ///<summary>
        /// Constructor.  Accepts a bool that should be set to true if this
        /// application has Doblebase-specific documentation, which will cause
        /// the Doblebase Information tab panel to be shown; or, it accepts a bool
        /// which should be set to false, in which case the Doblebase information
        /// tab will not be displayed.  Set "bShowOnlineHelpButton"
        ///to true to show an "Online Help" button in the lower left of the help panel
        /// when the help file exists.
        ///</summary>
        [System.Obsolete("Use HelpTabPanel(bool bShowDocStuff, bool bShowOnlineHelpButton). If bShowLicenseTab is true, the LicensePanel will no longer appear and will need to be added by the application.", false)]
        public HelpTabPanel( bool bShowDocStuff, bool bShowOnlineHelpButton, bool bShowLicenseTab, bool bUseNewLicensingObject = false)
            : this(bShowDocStuff, bShowOnlineHelpButton)
        {
        }

        ///<summary>
        /// Constructor.  <b>There is no need to add a license panel, which provides License Management and 
        /// the ability to send System Info files from users.</b>
        /// Accepts a bool that should be set to true if this
        /// application has Doblebase-specific documentation, which will cause
        /// the Doblebase Information tab panel to be shown; or, it accepts a bool
        /// which should be set to false, in which case the Doblebase information
        /// tab will not be displayed.  Set "bShowOnlineHelpButtonIfFileExists"
        ///to true to show an "Online Help" button in the lower left of the help panel
        /// when the help file exists.
        ///</summary>
        public HelpTabPanel( bool bShowDocStuff, bool bShowOnlineHelpButtonIfFileExists )
        {
            // The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();			

            // Holds the full UI culture name, such as "de-DE", rather than only a two-letter code,
            // so help file names carry the region part too.
            string strIso639_1_LanguageCode = Thread.CurrentThread.CurrentUICulture.Name;
            // Two GetDirectoryName calls step up one level from the executable's folder, e.g.
            // C:\App\bin\Tester.exe gives C:\App\documentation.
            string strDocsDirectory =
                Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Application.ExecutablePath)), "documentation");
            string strAppName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            List<string> lstHelpFilePaths = new List<string>();

            //Html help file in the documentation folder?
            string strHelpFileName = strAppName + "_" + strIso639_1_LanguageCode + ".help";
            // Candidates are tried in list order. HTML help folders come before CHM files, and
            // within each kind the order is current culture, then en-US, then no culture. For
            // "Tester" under "de-DE" the order is Tester_de-DE.help\default.htm,
            // Tester_en-US.help\default.htm, Tester.help\default.htm, Tester_de-DE.chm,
            // Tester_en-US.chm, Tester.chm.
            string strHelpPath = Path.Combine(Path.Combine(strDocsDirectory, strHelpFileName), "default.htm");
            lstHelpFilePaths.Add(strHelpPath);
            // The en-US fallback is skipped when the culture already is en-US, so the same path is
            // not listed twice.
            if (!strIso639_1_LanguageCode.Equals("en-US", StringComparison.OrdinalIgnoreCase))
            {
                strHelpFileName = strAppName + "_en-US.help";
                strHelpPath = Path.Combine(Path.Combine(strDocsDirectory, strHelpFileName), "default.htm");
                lstHelpFilePaths.Add(strHelpPath);
            }
            strHelpFileName = strAppName + ".help";
            strHelpPath = Path.Combine(Path.Combine(strDocsDirectory, strHelpFileName), "default.htm");
            lstHelpFilePaths.Add(strHelpPath);
            
            //CHM help file in the documentation folder?
            string strHelpFileBaseName = Path.Combine(strDocsDirectory, strAppName);
            lstHelpFilePaths.Add(strHelpFileBaseName + "_" + strIso639_1_LanguageCode + ".chm");
            if (!strIso639_1_LanguageCode.Equals("en-US", StringComparison.OrdinalIgnoreCase))
            {
                lstHelpFilePaths.Add(strHelpFileBaseName + "_en-US.chm");
            }
            lstHelpFilePaths.Add(strHelpFileBaseName + ".chm");

            string strActualHelpFilePath = string.Empty;
            bool bHelpFileExists = false;
            // The first existing file wins. If none exists, the loop leaves the last candidate,
            // the culture-neutral .chm, in strActualHelpFilePath, with bHelpFileExists false.
            foreach (string strHelpFilePath in lstHelpFilePaths)
            {
                strActualHelpFilePath = strHelpFilePath;
                bHelpFileExists = File.Exists(strActualHelpFilePath);
                if (bHelpFileExists)
                {
                    break;
                }
            }

            // Set even when no file was found, so the click handler's check and its not-found
            // message refer to that last candidate.
            ContextSensitiveHelper.HelpFilePath = strActualHelpFilePath;
            
            // initialize panel components
            this.BuildUI( bShowDocStuff, (bShowOnlineHelpButtonIfFileExists && bHelpFileExists));

        }

        #region Methods

        private void onlineHelpBtn_Click(object oSender, EventArgs e)
        {
            // Checked again at click time because the file may have been removed after the panel
            // was built.
            if (File.Exists(ContextSensitiveHelper.HelpFilePath))
            {
                this.Cursor = Cursors.WaitCursor;
                ContextSensitiveHelper.ShowHelp(this, String.Empty);
                this.Cursor = Cursors.Default;

            }
            else
            {
                // The message names the path that was looked for, not a path that was found.
                MessageBox.Show(this, SR.FileNotFound(ContextSensitiveHelper.HelpFilePath), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        ///<summary>
        /// Overridden to do OuterTabPanel-Specific cleanup.
        ///</summary>
        ///<param name="disposing">whether to really dispose.</param>
        protected override void Dispose(bool disposing)
        {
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

        #region Designer stuff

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
        ///<summary>
        /// Initializes the components        
        ///</summary>
        /// <param name="bShowDocStuff">whether to show doc stuff</param>
        /// <param name="bAddOnlineHelpButton">whether to show the online help button</param>
        private void BuildUI( bool bShowDocStuff, bool bAddOnlineHelpButton )
        {
            // set size of inner tab's panels
            this.MaxInnerTabControlSize = new Size(900, 500);

            // info text to display
            this.HintText = SR.HelpTabHintText;
			
            // The Welcome tab comes first; the application sets its background image.
            LeafPanelBase oWelcomePanel = new LeafPanelBase();
            oWelcomePanel.Dock = DockStyle.Fill;
            oWelcomePanel.BackgroundImageLayout = ImageLayout.Zoom;
            this.AddInnerTabPanel(oWelcomePanel, SR.HelpTabWelcomeTab, EHelpTab.Welcome);

            // create the panel & add it
            if (bShowDocStuff)
            {
                // The Contents, Index and Search tabs come before About. The About tab is always
                // added, whatever bShowDocStuff says.
                this.AddInnerTabPanel(new LeafPanelBase(), SR.HelpTabContentsTab, EHelpTab.Contents);
                this.AddInnerTabPanel(new LeafPanelBase(), SR.HelpTabIndexTab, EHelpTab.Index);
                this.AddInnerTabPanel(new LeafPanelBase(), SR.HelpTabSearchTab, EHelpTab.Search);
            }
            this.AddInnerTabPanel(new AboutPanel(), SR.HelpTabAboutTab, EHelpTab.About);

            // This is true only when the caller asked for the button and a help file existed when
            // the panel was constructed.
            if( bAddOnlineHelpButton )
            {
                // Only the product named "Protection Suite" gets the generic online help label.
                // Every other product gets a label that includes its own name.
                HintPanelButton buttoOnlineHelp = new HintPanelButton( 
                    (Application.ProductName == "Protection Suite") ? SR.HintBtn_OnlineHelp : SR.HintBtn_AppHelp(Application.ProductName),
                    new EventHandler(onlineHelpBtn_Click) );
                buttoOnlineHelp.AutofitToText();
                // Adds 50 pixels on top of the fitted text width, e.g. a 120-pixel fit becomes
                // 170.
                buttoOnlineHelp.Width += 50;
                // This replaces any existing hint controls with just this button. When no button
                // is added, HintControls is left untouched.
                this.HintControls = new Control []{ buttoOnlineHelp };
            }
        }
    }
    #endregion
}
