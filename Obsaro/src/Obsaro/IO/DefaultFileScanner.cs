using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Obsaro.Util;
using Obsaro.UI.Shared;
using Obsaro.Metadata;

namespace Obsaro.IO
{
    /// <summary>
    /// Default iFileScanner - a non UI base class that gathers file descriptors from the
    /// file system. Each class that us responsible for each file type
    /// must inherit from this and override BasicGetFileDescriptor.
    /// The resulting set of file descriptors will be passed onto the FileBrowser( parent) for display,
    /// or onto any additional classes managing FileWatcher events.
    /// Currently the whole list is returned when scanning is done.
    /// </summary>
    public class DefaultFileScanner : IFileScanner
    {
        //---------------------------------------------------------------------
        #region - members -
        //---------------------------------------------------------------------

        /// <summary>
        /// Files found by the scan, keyed by path, with the file type info that matched them
        /// </summary>
        protected Dictionary<string, FileTypeInfo> m_cFilesFound = new Dictionary<string, FileTypeInfo>();
        /// <summary>
        /// Cleared at the start and end of each scan so dedup only applies within one scan.
        /// </summary>
        protected List<VisitedFolder> m_cVisitedFolders = new List<VisitedFolder>();

        private IFileScannerListener m_oListener;
        private List<IFileDescriptor> m_cDescriptorsFound = new List<IFileDescriptor>();

        private Thread	m_oThread;
        private Control	m_oParentControl;
        private Rectangle m_oParentScreenBounds;
        private string[] m_asFolder; // the folders to look in for files //

        //The list of FileType objects that we may return
        protected List<FileTypeInfo> m_cSelectedTypeInfos;
        protected bool m_bIncludeSubfolders;
        private bool m_bIsProgressShowing;
        /// <summary>
        /// Written from the UI thread by the stop button and read by the scan thread; the scan
        /// stops at the next check.
        /// </summary>
        protected bool m_bKillScanner;

        private BrowserProgress m_oProgress;

        // Number of files to look for before a progress dialog shows to stop the the dialog from flashing up
        private static readonly int FILE_COUNT_THRESHHOLD = 35;

        private delegate void NotifyListenerDelegate();

        /// <summary>
        /// Set the progress threshold from those classes that need it
        /// </summary>
        public int ProgressThreshold { set { m_icProgressThreshold = value; } }
        /// <summary>
        /// Set the progress threshold internally
        /// </summary>
        private int m_icProgressThreshold = FILE_COUNT_THRESHHOLD;

        #endregion - members -
		//---------------------------------------------------------------------

		//---------------------------------------------------------------------
		#region - methods -
		//---------------------------------------------------------------------

        /// <summary>
        /// Scan files for a single folder
        /// </summary>
        /// <param name="oListener"></param>
        /// <param name="sFolder"></param>
        /// <param name="bIncludeSubfolders"></param>
        /// <param name="cSelectedTypes"></param>
        /// <param name="oParentControl"></param>
        public virtual void BeginScanFiles(IFileScannerListener oListener, string sFolder, bool bIncludeSubfolders, 
                                        List<FileTypeInfo> cSelectedTypes, Control oParentControl)
        {
            BeginScanFiles(oListener, new string[] { sFolder }, bIncludeSubfolders, cSelectedTypes, oParentControl);
        }

        /// <summary>
        /// Scan files for several folders on a background thread
        /// </summary>
        /// <param name="oListener"></param>
        /// <param name="asFolder"></param>
        /// <param name="bIncludeSubfolders"></param>
        /// <param name="cSelectedTypes"></param>
        /// <param name="oParentControl"></param>
        public virtual void BeginScanFiles(IFileScannerListener oListener, string[] asFolder, bool bIncludeSubfolders, 
                                        List<FileTypeInfo> cSelectedTypes, Control oParentControl)
        {
            m_oListener = oListener;
            m_oParentControl = oParentControl;
            // Bounds are turned into screen coordinates so the dialog can be centred over the
            // parent.
            m_oParentScreenBounds = m_oParentControl.Bounds;
            m_oParentScreenBounds.Location = m_oParentControl.PointToScreen(m_oParentScreenBounds.Location);

            // Only one scan runs at a time; a running one is aborted and joined before its shared
            // state is reset and its dialog disposed.
            if ((m_oThread != null) && (m_oThread.ThreadState != ThreadState.Stopped))
            {
                m_oThread.Abort();
                m_oThread.Join();
            }

            if (m_oProgress != null)
            {
                // stop the existing rubber band
                this.HideAndDisposeProgressDialog();
            }

            // Create the progress dialog but don't start showing it until some amount of time passes
            this.CreateProgressDialog();

            m_asFolder = asFolder;
            m_cSelectedTypeInfos = cSelectedTypes;
            m_bIncludeSubfolders = bIncludeSubfolders;
            // Reset before the new thread starts so a stop from the earlier scan does not cancel
            // this one.
            m_bKillScanner = false;

            m_oThread = new Thread(new ThreadStart(this.ScanFilesThread));
            m_oThread.Priority = ThreadPriority.BelowNormal;
            m_oThread.Name = "FileBrowserScanner";
            // A background thread does not keep the process alive at exit.
            m_oThread.IsBackground = true;
            // Copies the UI culture so text produced on the scan thread is localized like the UI.
            m_oThread.CurrentUICulture = System.Globalization.CultureInfo.CurrentUICulture;

            m_oThread.Start();
        }

        private void ScanFilesThread()
        {
            // yield to other threads before starting
            Thread.Sleep(0);

            m_cDescriptorsFound.Clear();
            m_cVisitedFolders.Clear();
            m_cFilesFound.Clear();


            // Collect the files that meet the requirements first
            // so we know how many we're dealing with

            this.CollectFiles(m_asFolder);

            // Cancellation during collection skips reading but still tidies up and notifies, with
            // the cancelled flag set.
            if (!m_bKillScanner)
            {
                if (m_cFilesFound.Count > m_icProgressThreshold)
                {
                    this.ShowProgressDialog();
                    m_oProgress.InitializeProgress(m_cFilesFound.Count);

                    this.ShowProgressDialog();
                }

                // Files are collected first so the dialog knows its total before reading starts.
                this.ReadFiles();
            }

            this.HideAndDisposeProgressDialog();

            // Notify the listener that the data has changed
            this.NotifyListener();

            m_cVisitedFolders.Clear();
            m_cFilesFound.Clear();
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            m_bKillScanner = true;
        }

        private void NotifyListener()
        {
            // The listener is only ever called on the GUI thread; on other threads this method
            // re-posts itself with BeginInvoke.
            if (m_oParentControl.InvokeRequired)
            {
                // notify the listener on the GUI thread
                 m_oParentControl.BeginInvoke((NotifyListenerDelegate) NotifyListener);
            }
            else
            {
                // The array is a snapshot, so clearing the list after the call does not affect
                // what the listener got.
                m_oListener.DataListChanged(m_cDescriptorsFound.ToArray(), m_bKillScanner);
                m_cDescriptorsFound.Clear();
            }
        }

        #region - CollectFiles -

        private void CollectFiles(string[] asFolder)
        {
            foreach (string sFolder in asFolder)
            {
                CollectFiles(sFolder);
            }
        }

        protected void CollectFiles(string sFolder)
        {
            if (m_bKillScanner)
            {
                return;
            }

            // Each folder is searched with every template of every selected type before its
            // subfolders are visited.
            for (int ix = 0; ix < m_cSelectedTypeInfos.Count; ix++)
            {
                foreach (string sTemplate in m_cSelectedTypeInfos[ix].Templates)
                {
                    CollectFiles(sFolder, sTemplate, m_cSelectedTypeInfos[ix]);
                    if (m_bKillScanner)
                    {
                        return;
                    }
                }
            }

            if ((m_bIncludeSubfolders) && !m_bKillScanner)
            {
                try
                {
                    // Unreadable folders are skipped silently along with everything under them.
                    string[] asSubfolder = Directory.GetDirectories(sFolder);
                    foreach (string sFolder_ in asSubfolder)
                    {
                        //  recursive
                        CollectFiles(sFolder_);

                        if (m_bKillScanner)
                        {
                            return;
                        }
                    }
                }
                catch
                {
                }
            }
        }

        protected void CollectFiles(string sFolder, string sTemplate, FileTypeInfo oFileInfo)
        {
            if (m_bKillScanner)
            {
                return;
            }

            VisitedFolder oVisited = new VisitedFolder(sFolder, sTemplate);

            // Stops a repeat search when the same folder and template come up again, such as from
            // overlapping start folders.
            if (m_cVisitedFolders.Contains(oVisited))
            {
                return;
            }

            m_cVisitedFolders.Add(oVisited);

            try
            {
                // The template starts with a "*" character
                // that we don't want to use for file comparisons
                String sEndsWith = sTemplate.Substring(1);

                foreach (string sFilePath in Directory.GetFiles(sFolder, sTemplate))
                {
                    // The first type to claim a path keeps it, so selected type order decides
                    // which type a file gets.
                    if (sFilePath.EndsWith(sEndsWith, StringComparison.OrdinalIgnoreCase) && !m_cFilesFound.ContainsKey(sFilePath))
                    {
                        m_cFilesFound.Add(sFilePath, oFileInfo);
                    }

                    if (m_bKillScanner)
                    {
                        return;
                    }
                }
            }
            catch
            {
            }
        }

        private void ReadFiles()
        {
            if (m_bKillScanner)
            {
                return;
            }

			List<int> aFileTypes = new List<int>();
			foreach (FileTypeInfo oInfo in m_cSelectedTypeInfos)
			{
				aFileTypes.Add(oInfo.FileType);
			}

			foreach (string sFilePath in m_cFilesFound.Keys)
			{
				if (m_bIsProgressShowing)
				{
					m_oProgress.AdvanceProgress(sFilePath);
				}

				int iFileType = m_cFilesFound[sFilePath].FileType;
				IFileDescriptor oFD = GetFileDescriptor(sFilePath, iFileType);			
				// Descriptors whose type is not among the selected types are dropped even when a
				// sub-class returns one.
				if ((oFD != null) && aFileTypes.Contains(oFD.FileType))
				{
					m_cDescriptorsFound.Add(oFD);
				}

				if (m_bKillScanner)
				{
					return;
				}
			}
        }

		/// <summary>
		/// If the file exists, use the sub-class's information to get a file descriptor.
		/// Returns null when the file can't be read.
		/// </summary>
		/// <param name="sPath"></param>
		/// <param name="iTemplateFileType"></param>
		/// <param name="oQualifier"></param>
		/// <returns></returns>
		public IFileDescriptor GetFileDescriptor(string sPath, int iTemplateFileType, object oQualifier)
		{
			return GetFileDescriptor( sPath, iTemplateFileType);
		}
        public IFileDescriptor GetFileDescriptor(string sPath, int iTemplateFileType)
        {
            IFileDescriptor oNewModel = null;

            // Returns null for a file that has vanished since collection or that fails to read;
            // errors only go to the console.
            if (File.Exists(sPath))
            {
				try
				{
					oNewModel = BasicGetFileDescriptor(sPath, iTemplateFileType);
				}
				catch (Exception e)
				{
					Console.WriteLine("**** FileBrowserScanner; Error reading file: " + sPath + "  " + e.Message);
					Console.WriteLine(e.StackTrace);
				}
            }

			return oNewModel;
        }


		#endregion - CollectFiles -

		#region - Progress dialog -

		private void CreateProgressDialog()
		{
			if (m_oProgress == null)
			{
				m_oProgress = new BrowserProgress();
                m_oProgress.StopButton.Click += new System.EventHandler(this.stopButton_Click);
				m_oProgress.HostControl = m_oParentControl;

				Size oSize = m_oProgress.Size;
				Rectangle oRect = m_oParentScreenBounds;

				// X is held at 0 or more so the dialog never starts off the left edge; Y is not
				// held.
				oRect.X = Math.Max(0, m_oParentScreenBounds.Left + (m_oParentScreenBounds.Width - oSize.Width) / 2);
				oRect.Y = m_oParentScreenBounds.Top + (m_oParentScreenBounds.Height - oSize.Height) / 2;

				m_oProgress.Location = oRect.Location;
			}
		}

		private void ShowProgressDialog()
		{
			if (!m_bIsProgressShowing)
			{
				m_oProgress.ShowHide(true);
				m_bIsProgressShowing = true;
			}
		}

		private void HideAndDisposeProgressDialog()
		{
			if (m_oProgress != null)
			{
				if (m_bIsProgressShowing)
				{
					m_oProgress.ShowHide(false);
					m_bIsProgressShowing = false;
				}

				//detach handlers
				m_oProgress.StopButton.Click -= new EventHandler(this.stopButton_Click);

				m_oProgress.DisposeDialog();
				m_oProgress = null;
			}
		}

		#endregion - Progress dialog -


		//---------------------------------------------------------------------
		#endregion - methods -
		//---------------------------------------------------------------------

		protected virtual IFileDescriptor BasicGetFileDescriptor(string sFilePath, int iTemplateFileType)
        {
			// Sub-classes override this to read the file; the default only records path and type.
			DefaultFileDescriptor oDescriptor = new DefaultFileDescriptor();
			oDescriptor.FileType = iTemplateFileType;
			oDescriptor.FullPath = sFilePath;
            return oDescriptor;
        }
    }
}
