/*
 * Lets UI code tell subscribers about model edits, preference changes and startup through events.
 * The constructor registers the instance as TabPanelBase's shared dispatcher, so panels can reach
 * it without a passed reference. NotifyModelChanged marks the model unsaved and then raises
 * ModelResync, while NotifyModelResync raises it without touching that flag. Virtual members
 * supply base defaults that subclasses can override.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;

using log4net;
using Obsaro.IO;
using Obsaro.Util;
using CysaRo.LocalizedStrings;
using Obsaro.UI.Shared;
using Obsaro.Reports;
using Obsaro.Preferences;

namespace Obsaro.UI.Shared
{
    public class DispatcherBase
    {
        public static string UserName { get; set; } = string.Empty;
        public event ModelChangedEventHandler ModelResync;
        protected MainFormBase m_oMainForm;
        private bool m_bModelNeedsSave = false;
        public event EventHandler UIStarted;
        public event PreferencesChangedEventHandler PreferencesChanged;
        public MainFormBase MainForm
        {
            get { return m_oMainForm; }
        }
        public bool ModelNeedsSave
        {
            get { return m_bModelNeedsSave; }
            set { m_bModelNeedsSave = value; }
        }
        /// <summary>
        /// The base version has no plot to draw and returns null, so callers must handle a missing
        /// image.
        /// </summary>
        public virtual Image GetPlotImage(object oModel, int iImageNumber, Size oSize)
        {
            return (null);
        }

        public DispatcherBase(MainFormBase oMainForm)
        {
            m_oMainForm = oMainForm;

            // This is a static field, so each newly constructed dispatcher replaces the previous
            // one for all panels.
            TabPanelBase.s_oDispatcher = this;
        }
       
        public virtual void NotifyModelChanged(bool bResyncCurrentPanel)
        {
            // The flag is set before the event is raised, so handlers already see the model as
            // unsaved.
            ModelNeedsSave = true;
            NotifyModelResync(bResyncCurrentPanel);
        }

        public virtual void NotifyModelResync(bool bResyncCurrentPanel)
        {
            // With no subscribers the event is null, and the call is skipped.
            if ( ModelResync != null )
            {
                ModelResync(this, new ModelResyncEventArgs(bResyncCurrentPanel));
            }
        }

        public virtual void StopTest()
        {
        }

        public virtual void OnPreferencesChanged(PreferencesChangedEventArgs e)
        {
            if (PreferencesChanged != null)
            {
                PreferencesChanged(this, e);
            }
        }

        public void OnUIStarted()
        {
            if ( UIStarted != null )
            {
                // Handlers get null instead of EventArgs.Empty, so they must not read the args.
                UIStarted(this, null);
            }
        }
        public virtual void LicenseUpdated()
        {
            if (MessageBox.Show(SR.License_LicenseUpdatedRestart, SR.License_MessageBanner, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) //prompt user to restart program to load newly licensed assemblies
            {
                Application.Restart();
            }
        }
        public virtual void EMailFiles(IFileDescriptor[] aoDescriptor)
        {
            StringBuilder oFileList = new StringBuilder();
            Mailer oMailer = new Mailer();
            for (int i = 0; i < aoDescriptor.Length; i++)
            {
                IFileDescriptor oDescriptor = aoDescriptor[i];
                // The first name is prefixed with two spaces and later names with a comma, e.g. "
                // a.txt, b.txt" for two files.
                oFileList.Append(i == 0 ? "  " : ", ");
                oFileList.Append(Path.GetFileName(oDescriptor.FullPath));
                oMailer.AddAttachment(oDescriptor.FullPath);
            }
            // An empty array still opens the mail popup, with an empty file list and no
            // attachments.
            oMailer.SendMailPopup(SR.EMailSubjectLine(Application.ProductName),oFileList.ToString());
            
        }
        public virtual string Edition
        {
            get { return string.Empty; }
        }    
    }



    public class ModelResyncEventArgs : EventArgs
    {
        private bool m_bResyncIfShowing;
        public ModelResyncEventArgs(bool bResyncIfShowing)
        {
            m_bResyncIfShowing = bResyncIfShowing;
        }
        public bool ResyncIfShowing
        {
            get { return m_bResyncIfShowing; }
            set { m_bResyncIfShowing = value; }
        }

    }

}
