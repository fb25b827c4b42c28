using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using System.Threading;

namespace Obsaro.Startup
{
	/// <summary>
	/// Keeps the message loop running while any tracked form is open and ends it when the last form
	/// other than the splash closes.
	/// </summary>
	public class ApplicationStarter : ApplicationContext
	{
		protected SplashForm m_oSplashForm;
		protected System.Windows.Forms.Timer m_oTimer;

        /// <summary>
        /// The splash counts as an open form, so closing the last other window while it is still up
        /// does not end the program.
        /// </summary>
        protected ArrayList m_cForms = new ArrayList();

        protected IStartupFormManager m_oStartupMgr;

        /// <summary>
        /// Returns the live list, not a copy; closed forms are removed from it by childForm_Closed.
        /// </summary>
        public ArrayList Forms
        {
            get { return m_cForms; }
        }



		public ApplicationStarter(Image oSplashImage)
			: this(oSplashImage, null)
		{
		}

		public ApplicationStarter( Image oSplashImage, IStartupFormManager oStartupMgr)
		{
            m_oStartupMgr = oStartupMgr;

			// With a null image there is no splash form and no fade timer.
			if (oSplashImage != null)
			{
				m_oSplashForm = new SplashForm(oSplashImage);
				this.AddForm(m_oSplashForm);

				// For animations, it is recommended that a WM_TIMER (Forms.Timer) is used. 
				m_oTimer = new System.Windows.Forms.Timer();
				m_oTimer.Tick += new EventHandler(fadeInTimer_Tick);
				m_oTimer.Start();
			}

            // Look for the license file in the directory and if it is not there, 
            // create it
            //
            string sLicenseFile = System.IO.Path.Combine(Application.StartupPath, @"licensecontext.slf");
            string sLicense = "LICENSE_KEY_PLACEHOLDER";
            // An existing file is never overwritten, and a failed write is ignored so that startup
            // goes on.
            if (!File.Exists(sLicenseFile))
            {
                try
                {
                    using (System.IO.StreamWriter oWriter = new StreamWriter(sLicenseFile))
                    {
                        oWriter.WriteLine(sLicense);
                    }
                }
                catch
                { }
            }
						
		}

        public void AddForm(Form oForm, bool bSetVisible = false)
        {
            m_cForms.Add(oForm);
            if (bSetVisible)
                oForm.Visible = bSetVisible;
            // Each call adds another handler, so the same form should be added only once.
            oForm.Closed += new EventHandler(childForm_Closed);
        }

		public void RefreshSplash()
		{
			if ( m_oSplashForm != null )
				m_oSplashForm.Refresh();
		}

		public void CloseSplash()
		{
			if ( m_oSplashForm != null )
			{
				// Stop the timer.
				StopTimer();

				// Close the form.
				m_oSplashForm.Close();
				m_oSplashForm.Dispose();
                // Cleared only after Close, so the Closed handler still sees the splash and does
                // not treat its closing as the end of the program.
                m_oSplashForm = null;

			}
		}

		/// <summary>
		/// At the default 100 ms interval, opacity goes from 0 to 1 in about ten ticks, which is
		/// roughly one second.
		/// </summary>
		private void fadeInTimer_Tick(object sender, System.EventArgs e)
		{
			// Fade in
			if (m_oSplashForm.Opacity < 1.0)
				m_oSplashForm.Opacity += .1;
			else // Stop the timer.
				StopTimer();
		}

		private void StopTimer()
		{
			m_oTimer.Stop();
			m_oTimer.Tick -= new EventHandler(fadeInTimer_Tick);
			m_oTimer.Dispose();
		}

        private void childForm_Closed(object oSender, EventArgs e)
        {
            m_cForms.Remove(oSender);
            // This way the window disappears right away
            //
            ((Form)oSender).Hide();
            if (oSender != m_oSplashForm)
            {
                if (m_cForms.Count == 0)
                {
                    // if the last child form is closed, do call back to the app to see if we may close the rest
                    //
                    if (m_oStartupMgr != null)
                    {
                        // Only Cancel goes on to cleanup and exit. Any other answer leaves the
                        // loop running with no forms tracked.
                        if (DialogResult.Cancel != m_oStartupMgr.ShowMeatball(true))
                        {
                            // The App did not want us to shutdown all the forms (we need to return here, so we can display the daemon forms)
                            //
                            return;
                        }
                    }
                    // Perform app cleanup
                    //
                    if (m_oStartupMgr != null)
                        m_oStartupMgr.PerformExitCleanup(((Form)oSender));

                    // If all the child forms are closed, then exit the program
                    // 
				    ExitThread();
                }
            }


        }

		public static void CopyFiles(string sSourcePath, string sDestinationPath)
		{
			// Existing destination files are never replaced.
			CopyFiles(sSourcePath, sDestinationPath, false);
		}

		public static void CopyFiles(string sSourcePath, string sDestinationPath, bool bOverwriteIfSourceNewer)
		{
			// The source path must have no trailing separator. For example, "C:\src" gives 7, and
			// "C:\src\a\b.txt" maps to "a\b.txt".
			int iSourcePathLength = sSourcePath.Length + 1;

			// Copy all the files
			string[] SourceFiles = Directory.GetFiles(sSourcePath, "*", SearchOption.AllDirectories);
			foreach ( string sSourceFile in SourceFiles )
			{
				string sDestinationPathName = Path.Combine(sDestinationPath, sSourceFile.Substring(iSourcePathLength));
				string sDestinationDir = Path.GetDirectoryName(sDestinationPathName);

				FileInfo destinationFileInfo = new FileInfo(sDestinationPathName);
                FileInfo sourceFileInfo = new FileInfo(sSourceFile);

				if ( !Directory.Exists(sDestinationDir) )
					Directory.CreateDirectory(sDestinationDir);

			
				// Empty source folders are not recreated, because only files are listed.
				if ( !File.Exists(sDestinationPathName) || 
					(bOverwriteIfSourceNewer && sourceFileInfo.LastWriteTimeUtc > destinationFileInfo.LastWriteTimeUtc) )
				{
                    File.Copy(sSourceFile, sDestinationPathName, true);
				}

			}
		}

	}
}
