using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Obsaro.DtaQuickHelpViewer.Properties;
using Obsaro.Util;
using Syncfusion.Windows.Forms;
using Obsaro.DtaQuickHelpViewer.LocalizedStrings;
using TXTextControl;

namespace Obsaro.DtaQuickHelpViewer
{
    /// <summary>
    /// Defines the Quick Help Viewer form - a picture navigator with attached content.
    /// </summary>
    public partial class QuickHelpViewerForm : Form
    {
        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public QuickHelpViewerForm()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Public Properties

        /// <summary>
        /// Accessor for the list of quick help data.
        /// </summary>
        public List<HelpInfo> Help { get; set; }

        /// <summary>
        /// Accessor for the initial quick help slide. Default is zero (0).
        /// </summary>
        public int InitialSlide { get; set; }

        /// <summary>
        /// Stored window position.
        /// </summary>
        public string WindowPosition { get; set; }

        #endregion Public Properties

        public const StringStreamType TEXT_FORMAT = StringStreamType.HTMLFormat;

        #region Public Static Methods

        /// <summary>
        /// Static method used to display the supplied list of quick help.
        /// </summary>
        /// <param name="sTitle">The window title.</param>
        /// <param name="cHelp">The list of quick help items.</param>
        public static void ShowDialog(string sTitle, List<HelpInfo> cHelp)
        {
            // ignore the window position
            string sDummy = string.Empty;
            // The window position is discarded, so placement is never stored between calls.
            ShowDialog(sTitle, cHelp, 0, true, ref sDummy);
        }

        /// <summary>
        /// Static method used to display the supplied list of quick help.
        /// </summary>
        /// <param name="sTitle">The window title.</param>
        /// <param name="cHelp">The list of quick help items.</param>
        /// <param name="iInitialSlide">The initial quick help slide to show.</param>
        /// <param name="bDisposeImages">Flag to dispose images after display.</param>
        /// <param name="sWindowPos">The stored window position.</param>
        public static void ShowDialog(string sTitle, List<HelpInfo> cHelp, int iInitialSlide, bool bDisposeImages, ref string sWindowPos)
        {
            QuickHelpViewerForm oForm = new QuickHelpViewerForm();
            oForm.Text = sTitle;
            oForm.Help = cHelp;
            oForm.InitialSlide = iInitialSlide;
            oForm.WindowPosition = sWindowPos;
            oForm.ShowDialog();
            // The position is copied back only after the dialog has closed, so the caller's stored
            // value reflects the final placement.
            sWindowPos = oForm.WindowPosition;
            oForm.Dispose();

            // The images are disposed only after the form is disposed, so no panel still shows
            // them; the caller's HelpInfo pictures are unusable afterwards.
            if (bDisposeImages)
            {
                // dispose the images
                foreach (HelpInfo cHelpInfo in cHelp)
                {
                    if (cHelpInfo.Picture != null)
                    {
                        cHelpInfo.Picture.Dispose();
                    }
                }
            }
        }

        #endregion Public Static Methods

        #region Protected Methods

        /// <summary>
        /// Overriden OnLoad event.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // set window position
            if (WindowPosition != null && WindowPosition.Length > 0)
            {
                // A null or empty position keeps the designer's default placement.
                WinAPIHelper.SetPlacement(this, WindowPosition, false);
            }

            // set up slider
            navSlide.MinRecord = 1;
            // Help must be set before the form loads.
            int iCount = Help.Count;
            navSlide.MaxRecord = iCount;
            // InitialSlide is zero-based, so 0 opens record 1; it must stay below Help.Count.
            navSlide.CurrentRecord = InitialSlide + 1;
            // The navigator raises no change when the record is already the current one (1).
            navSlide_CurrentRecordChanged(navSlide, new CurrentRecordEventArgs(navSlide.CurrentRecord));
            navSlide.Label = SR.QuickHelp_NavigationLabel_Slide;
            navSlide.MaxLabel = string.Format(SR.QuickHelp_NavigationLabel_Of, iCount);
        }

        /// <summary>
        /// Overriden OnClosing event.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // The close is cancelled and the form only hidden, which still ends ShowDialog, so the
            // caller can read WindowPosition before disposing it.
            base.OnClosing(e);

            // record the window position
            e.Cancel = true;
            // The placement is read here, while the form is still shown and before Hide runs.
            WindowPosition = WinAPIHelper.GetPlacement(this);

            // hide the form
            Hide();
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Event handler for the current record in the slide navigator.
        /// </summary>
        /// <param name="sender">The object raising the event.</param>
        /// <param name="e">The event parameters.</param>
        private void navSlide_CurrentRecordChanged(object sender, CurrentRecordEventArgs e)
        {
            // The navigator counts from 1 and Help from 0, so record 3 shows Help[2].
            int iNdx = e.Record - 1;
            // A slide without a picture leaves the previous slide's picture on screen.
            if (Help[iNdx].Picture != null)
            {
                pnlPicture.BackgroundImage = Help[iNdx].Picture;
            }
            if (Help[iNdx].HelpText != null)
            {
                txtHelp.Load(Help[iNdx].HelpText, TEXT_FORMAT);
            }
            else
            {
                txtHelp.ResetContents();
            }
        }

        #endregion Private Methods
    }
}
