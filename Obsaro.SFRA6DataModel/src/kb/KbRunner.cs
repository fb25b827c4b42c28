/*
 * Runs a knowledge-base expert system as an external JRE process on a background thread and hands
 * its text output back to a listener on the UI thread. RunExpertSystem stores the request in the
 * single shared KbRunner, stops any earlier run, checks the JRE path (asking the user for one if
 * needed) and starts RunThread. RunThread looks up the KbInfo for the requested kind, copies the
 * master files into a per-user runtime folder, writes the input file, launches the JRE, waits for
 * it, reads the output file and calls NotifyListener, which marshals onto the listener's control.
 * KbInfo and its subclasses each hold one static instance that gives the folder, file names and KB
 * name for one EKb value.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using Obsaro.Util;
using System.Reflection;   // for the call to 'GetCurrentMethod'
using log4net;

namespace Obsaro.SFRA6DataModel.kb
{
    /// <summary>
    /// Only one instance exists, created by the static constructor, so every request shares the
    /// same thread, process and request fields; a new request replaces the one in progress rather
    /// than queueing behind it.
    /// </summary>
    public class KbRunner
    {
        #region Private Data

        /// <summary>
        /// The one instance, returned by SingletonInstance and used directly by the static Cleanup.
        /// </summary>
        static KbRunner             	s_oThisInstance;

        /// <summary>
        /// JRE process of the current run; created in RunThread, and killed and disposed by Cleanup
        /// or by the next RunExpertSystem call.
        /// </summary>
        private Process 			m_oProcess;
        /// <summary>
        /// Worker thread executing RunThread for the latest request.
        /// </summary>
        private Thread              m_oThread;
        /// <summary>
        /// Set by RunExpertSystem to make an earlier RunThread stop at its next check, and reset to
        /// false just before a new thread starts. RunThread tests it between its costly steps and
        /// again before notifying, and NotifyListener tests it on the UI thread, so a superseded
        /// run does not report results.
        /// </summary>
        private bool                m_bCancelThread;
        /// <summary>
        /// One flag per EKb value, true until that KB's runtime folder has been wiped once in this
        /// process. It is indexed by (int)m_eKB, which relies on the enum values running from 0 to
        /// the count of values minus one.
        /// </summary>
        private bool[]              m_abFirstTimeIn;
        /// <summary>
        /// Receives results, and supplies the stored JRE path, the diagnostics setting and the
        /// control used as dialog owner and for marshaling.
        /// </summary>
        private IKbSupport          m_oListener;

        //
        // we serialize the run requests as if one thread were running them all
        //
        private EKb                 m_eKB;
        /// <summary>
        /// Text written to the input file; when null or empty, the master folder's canned input
        /// file is copied in its place.
        /// </summary>
        private string              m_sInputData;
        /// <summary>
        /// Content of the output file, null until read; it is passed to the listener even when null
        /// or empty.
        /// </summary>
        private string              m_sOutputData;
        /// <summary>
        /// Opaque value handed back unchanged to the listener along with the results.
        /// </summary>
        private object              m_oTag;


        #endregion


        #region Public Properties
        /// <summary>
        /// This determines whether or not the expert systems are run at all.
        /// </summary>
        public static bool Enabled { get; set; }
        

        /// <summary>
        /// Non-null from first use on, because the static constructor creates the instance before
        /// any static member is reached.
        /// </summary>
        public static KbRunner SingletonInstance
        {
            get { return s_oThisInstance; }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Runs once, before the first use of KbRunner, so SingletonInstance and Cleanup always
        /// find an instance.
        /// </summary>
        static KbRunner()
        {
            s_oThisInstance = new KbRunner();
        }

        /// <summary>
        /// Private so that the static constructor's instance is the only one.
        /// </summary>
        private KbRunner()
        {
            // Runs are on by default; setting Enabled to false makes RunExpertSystem return at
            // once without doing anything.
            KbRunner.Enabled = true;

            // Sized from the number of EKb values, one slot per kind, and all slots start true in
            // the loop below.
            m_abFirstTimeIn = new bool[ Enum.GetValues( typeof( EKb ) ).Length ];

            for( int idx = 0; idx < m_abFirstTimeIn.Length; ++idx )
                m_abFirstTimeIn[ idx ] = true;
        }

        /// <summary>
        /// Kills the latest run's process if it is still running, then disposes it; the worker
        /// thread itself is not touched. A second call finds the field null and does nothing.
        /// </summary>
        public static void Cleanup()
        {
            if ( s_oThisInstance.m_oProcess != null )
            {
                if( !s_oThisInstance.m_oProcess.HasExited )
                    s_oThisInstance.m_oProcess.Kill();
                s_oThisInstance.m_oProcess.Dispose();
                s_oThisInstance.m_oProcess = null;
            }
        }

        /// <summary>
        /// Entry point for a run. Returns with no effect when Enabled is false, or when the JRE
        /// path is invalid and the user cancels or picks another invalid path; otherwise the
        /// results arrive later through the listener's KbProcessResults on the UI thread, not as a
        /// return value.
        /// </summary>
        public void RunExpertSystem( IKbSupport oListener, EKb eKB, string sInputData, object oTag )
        {
            if( !KbRunner.Enabled )
                return;

            // The request is stored in shared fields that RunThread and NotifyListener read later,
            // so only the latest request's values survive.
            m_oListener     = oListener;
            m_eKB           = eKB;
            m_sInputData    = sInputData;
            m_oTag          = oTag;

            // Kill the previous instances of the thread

            if ( m_oThread != null && m_oThread.ThreadState != System.Threading.ThreadState.Stopped )
            {
                // Asks the old thread to quit, then gives it 300 ms to reach one of its cancel
                // checks before it is aborted.
                m_bCancelThread = true;
                Thread.Sleep(300);

                // Errors while aborting the thread or killing the process are only written to the
                // console, and the new run still goes ahead.
                try
                {
                    if ( m_oThread != null && m_oThread.IsAlive )
                    {
                        // Join blocks the caller until the aborted thread has ended, so the
                        // process below is no longer in use by that thread.
                        m_oThread.Abort();
                        m_oThread.Join();
                    }

                    // The previous process is killed and disposed here even when its thread had
                    // already ended by itself.
                    if( m_oProcess != null )
                    {
                        if( !m_oProcess.HasExited )
                            m_oProcess.Kill();
                        m_oProcess.Dispose();
                        m_oProcess = null;
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("failed\n\n" + e.Message);
                }

            }

            // The listener owns the stored JRE path; it is written back only when the user picks a
            // path that passes the check.
            string sJrePath = m_oListener.JrePath;

            // verify that the JRE being used is valid

            if ( !JavaInstallation.IsValidInstall( sJrePath ) )
            {
                // OK opens a file dialog to pick java.exe or javaw.exe; Cancel leaves an empty
                // path, which then fails the second check.
                if( MessageBox.Show( m_oListener.TopLevelControl,
                        LocalizedStrings.SR.Kb_JavaPathInvalid, CysaRo.LocalizedStrings.SR.Warning,
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Exclamation ) == DialogResult.OK )
                {
                    // QueryJrePath returns null when its dialog is cancelled.
                    sJrePath = KbRunner.QueryJrePath( m_oListener.TopLevelControl );
                }
                else
                {
                    sJrePath = string.Empty;
                }

                // if the user selected a valid path, update the user config path

                if( JavaInstallation.IsValidInstall( sJrePath ) )
                {
                    // Storing the chosen path through the listener lets later runs skip this
                    // prompt.
                    m_oListener.JrePath = sJrePath;
                }
                else
                {
                    // just bail as if the user canceled the request

                    return;
                }
            }


            // Start the next thread to run the expert system
            m_bCancelThread = false;
            // A fresh thread per request; any previous one has been asked to stop or aborted
            // above.
            m_oThread                           = new Thread(new ThreadStart(RunThread));
            m_oThread.Priority                  = ThreadPriority.Normal;
            m_oThread.Name                      = "KbThread";
            // A background thread does not keep the application alive on exit.
            m_oThread.IsBackground              = true;
            m_oThread.Start();

        }

        private delegate void NotifyListenerDelegate();
        private delegate void NotifyNoOutputDelegate();

        /// <summary>
        /// Runs the whole pipeline on the worker thread. Each failure path writes to the console or
        /// the log and returns without notifying the listener, so the listener is called only after
        /// the process has been started and the run has not been cancelled.
        /// </summary>
        private void RunThread()
        {
            Thread.Sleep(30);

            // GetInfo returns null for any EKb value its switch does not list.
            KbInfo oInfo = KbInfo.GetInfo(m_eKB);

            string sJrePath = m_oListener.JrePath;

            //
            // define all the folders, paths to files and help files
            //
            string sExsysMasterPath = Path.Combine( Path.GetDirectoryName( Path.GetDirectoryName( Application.ExecutablePath ) ), "KbMasters");
            // Masters live in a KbMasters folder beside the folder holding the executable's
            // folder; runs happen in a writable copy under KbTmp in the user's personal folder.
            string sExsysHomePath = Path.Combine( FileHelper.DefaultPersonalFolder, "KbTmp");

            // the paths to the master KB and our local patth under tmp

            string sKBMasterFolder = Path.Combine( sExsysMasterPath, oInfo.Folder );
            // Folder is the EKb name, e.g. EKb.CapacitorBank gives KbMasters\CapacitorBank and
            // KbTmp\CapacitorBank, so each KB gets its own master and runtime subfolder.
            string sKBRuntimeFolder = Path.Combine( sExsysHomePath, oInfo.Folder );

            // paths to the runtime input file and output file

            string sInputFilePath = Path.Combine( sKBRuntimeFolder, oInfo.Input );
            // Both file names come from KbInfo and are the same for every KB; only the folder
            // tells them apart.
            string sOutputFilePath = Path.Combine( sKBRuntimeFolder, oInfo.Output );

            // lets clear out the runtime if we are processing for the first time

            if( m_abFirstTimeIn[ (int)m_eKB ] )
            {
                // The first run of each KB in this process deletes its whole runtime folder so
                // that CopyRuntime rebuilds it from the masters. If the delete fails the run ends
                // and the flag stays true, so the next request tries the delete again.
                try
                {
                    if( Directory.Exists( sKBRuntimeFolder ) )
                        Directory.Delete( sKBRuntimeFolder, true );
                }
                catch( Exception e )
                {
                    Console.WriteLine("failed\n\n" + e.Message);
                    return;
                }
                m_abFirstTimeIn[ (int)m_eKB ] = false;
            }

            // First of several cancel checks; each lets a superseded run leave between steps
            // instead of going on to the next one.
            if ( m_bCancelThread )
            {
                return;
            }

            //
            // copy the .jar, .cvr and .res files from the master to the runtime folder
            //
            if( !CopyRuntime( sKBMasterFolder, sKBRuntimeFolder, oInfo ) )
            {
                // A missing master folder or any failed copy ends the run, logged only at debug
                // level, and the listener is not told.
                LogManager.GetLogger( MethodBase.GetCurrentMethod().DeclaringType ).Debug( LocalizedStrings.SR.Kb_CannotRunExpertSystem );
                return;
            }

            if ( m_bCancelThread )
            {
                return;
            }

            // get the input data

            try
            {
                // With no input, the master folder's file named canned_ plus the input name, e.g.
                // canned_DxsInputData.dat, is copied in as the input.
                if( string.IsNullOrEmpty( m_sInputData ) )
                {
                    // no input specified, use the canned input data as default

                    File.Copy( Path.Combine( sKBMasterFolder, @"canned_" + oInfo.Input ), sInputFilePath, true );
                }
                else
                {
                    // Passing false overwrites any earlier input file instead of appending to it.
                    using( StreamWriter oWriter = new StreamWriter( sInputFilePath, false ) )
                    {
                        oWriter.Write( m_sInputData );
                    }
                }
            }
            catch( Exception e )
            {
                Console.WriteLine("failed\n\n" + e.Message);
                return;
            }

            //
            // Process the input to produce the output file with the help of Java
            //

            string sParams = m_oListener.EnableKbDiagnostics ? string.Empty : "HIDE_WINDOW";
            // Arguments put the KB's jar on the classpath and name Corvid.Runtime as the class to
            // run, followed by the quoted runtime folder with a trailing backslash, the quoted KB
            // name and an optional flag. HIDE_WINDOW is passed only when diagnostics are off; with
            // diagnostics on that argument is empty.
            string sCmdLine = string.Format(" -cp {0} Corvid.Runtime \"{1}\\ \" \"{2}\" {3} ", oInfo.JarFile, sKBRuntimeFolder, oInfo.KBName, sParams );

            // The JRE path is used directly as the executable, so it has to name the launcher
            // itself, such as the java.exe or javaw.exe that QueryJrePath offers.
            ProcessStartInfo psi = new ProcessStartInfo( sJrePath, sCmdLine );

            // The KB runs with its runtime folder as working directory.
            psi.WorkingDirectory = sKBRuntimeFolder;
            m_oProcess = new Process();
            m_oProcess.StartInfo = psi;
            m_oProcess.StartInfo.CreateNoWindow = true;
            // Shell execute has to be off for standard error to be redirected.
            m_oProcess.StartInfo.UseShellExecute = false;
            m_oProcess.StartInfo.RedirectStandardError = true;
            // Cleared so that a failed or cancelled run cannot pass on the previous run's output.
            m_sOutputData = null;

            try
            {
                if ( m_bCancelThread )
                {
                    return;
                }

                // Deleting old output first means an output file found after the wait was written
                // by this run.
                if ( File.Exists(sOutputFilePath))
                    File.Delete(sOutputFilePath);

                m_oProcess.Start();         // kick off the process and continue till it exits

                // A cancel that arrived while starting kills the new process at once.
                if ( m_bCancelThread )
                {
                    m_oProcess.Kill();
                    return;
                }

                // Waits at most 10 seconds; a process still running after that is killed further
                // down, and whatever output file exists is read anyway.
                m_oProcess.WaitForExit( 10000 );   // timeout after 10 seconds

                if ( m_bCancelThread )      // set when 'RunExpertSystem' has been called again
                {
                    // killing off the thread before it is actually started

                    if( m_oProcess != null && ! m_oProcess.HasExited )
                        m_oProcess.Kill();
                    return;
                }

                //
                // now read the console output
                //
                if ( m_oListener.EnableKbDiagnostics )
                {
                    // Standard error is read only in diagnostics mode, after the wait, and any
                    // text is shown in an ownerless message box from this worker thread.
                    string sErrMsg = m_oProcess.StandardError.ReadToEnd();     // get what the console said

                    if ( !string.IsNullOrEmpty( sErrMsg ) )
                    {
                        // say what went wrong!

                        MessageBox.Show( null, sErrMsg,
                            LocalizedStrings.SR.Kb_JavaDiagnosticConsole, MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation );
                    }
                }

                // Ensures no JRE process is left running after the wait has timed out.
                if( m_oProcess != null && ! m_oProcess.HasExited )
                    m_oProcess.Kill();


                //
                // Read from the output file produced by the JRE
                //
                if( File.Exists( sOutputFilePath ) )
                {
                    // The output is read as UTF-8; if the KB wrote no file, m_sOutputData stays
                    // null.
                    using( StreamReader oReader = new StreamReader( sOutputFilePath, Encoding.UTF8 ) )
                    {
                        m_sOutputData = oReader.ReadToEnd();
                    }
                }

                //
                // notify the host that the TXP is done; listeners are expecting the process to run synchronously
                //
                if( m_bCancelThread )      // set when 'RunExpertSystem' has been called again
                    return;

                // In diagnostics mode an empty result first shows a notice; the listener is
                // notified either way, with null or empty output.
                if( String.IsNullOrEmpty(m_sOutputData) && m_oListener.EnableKbDiagnostics )
                {
                    NotifyNoOutput();
                }


                NotifyListener();
            }
            catch(Exception e)
            {
                // Any exception from starting, waiting or file access discards the output and
                // skips notifying the listener.
                m_sOutputData = null;
                Console.WriteLine("failed\n\n" + e.Message);
            }

        }

        /// <summary>
        /// Hands results to the listener on the thread that owns its top-level control. Called from
        /// the worker, it queues itself with BeginInvoke and returns; the queued call runs on the
        /// UI thread and checks the cancel flag again, so a result that became stale meanwhile is
        /// dropped.
        /// </summary>
        private void NotifyListener()
        {
            //
            // bail if the cancelled flag has been set
            //
            if( m_bCancelThread || m_oListener == null || m_oListener.TopLevelControl == null )
                return;


            if( m_oListener.TopLevelControl.InvokeRequired )
            {
                m_oListener.TopLevelControl.BeginInvoke( new NotifyListenerDelegate( this.NotifyListener ) );
                return;
            }

            try
            {
                // The listener gets the KB kind, the raw output text and the request's tag, read
                // from the shared fields at the moment this runs on the UI thread.
                m_oListener.KbProcessResults( m_eKB, m_sOutputData, m_oTag );
            }
            catch( Exception oEx )
            {
                // Listener exceptions are caught and logged at debug level with message, inner
                // message and stack trace, so they stop here rather than reaching the UI message
                // loop.
                String sErrMsg = "FRANK failure!\r\nException: " + oEx.Message;

                if (oEx.InnerException != null && oEx.InnerException.Message != null)
                {
                    sErrMsg += "\r\n\r\nInner Exception:" + oEx.InnerException.Message;
                }
                
                sErrMsg += "\r\n\r\nStack Trace:\r\n" + oEx.StackTrace;

                LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType).Debug(sErrMsg);
            }
        }

        /// <summary>
        /// Shows an information box on the UI thread using the same BeginInvoke hop as
        /// NotifyListener, but without its cancel check.
        /// </summary>
        private void NotifyNoOutput()
        {
            if( m_oListener.TopLevelControl.InvokeRequired )
            {
                m_oListener.TopLevelControl.BeginInvoke( new NotifyNoOutputDelegate( this.NotifyNoOutput ) );
                return;
            }

            MessageBox.Show( m_oListener.TopLevelControl,
                LocalizedStrings.SR.Kb_KbProducedNoOutput, "FRANK",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information );
        }

        /// <summary>
        /// Lets the user browse for the JRE launcher and returns the chosen file path, or null when
        /// the dialog is cancelled.
        /// </summary>
        public static string QueryJrePath( IWin32Window oOwner )
        {
            // set initial directory

            string sInitialDir = Environment.GetFolderPath( Environment.SpecialFolder.ProgramFiles );
            // Starts in Program Files\java when that folder exists, otherwise in Program Files
            // itself.
            if( Directory.Exists( Path.Combine( sInitialDir, "java" ) ) )
                sInitialDir = Path.Combine( sInitialDir, "java" );

            using( OpenFileDialog oDlg = new OpenFileDialog() )
            {
                oDlg.InitialDirectory = sInitialDir;
                // Only files named javaw.exe or java.exe are listed.
                oDlg.Filter = "JRE application launcher (javaw.exe, java.exe)|javaw.exe;java.exe";
                oDlg.Multiselect = false;
                // Puts the process's current directory back after the dialog closes.
                oDlg.RestoreDirectory = true;
                oDlg.CheckFileExists = true;

                return oDlg.ShowDialog( oOwner ) == DialogResult.OK ? oDlg.FileName : null;
            }
        }

        /// <summary>
        /// Copies every .cvr and .res file plus the KB's jar from the master folder to the runtime
        /// folder, skipping copies that are up to date. Returns false when the master folder is
        /// missing or any single copy fails, and copies made before the failure stay in place.
        /// </summary>
        private bool CopyRuntime( string sKBMasterFolder, string sKBRuntimeFolder, KbInfo oInfo )
        {
            if( !Directory.Exists( sKBMasterFolder ) )
                return false;

            // The runtime gets all .cvr files in the master folder, not only the one named by
            // KBName.
            string[] cvrFiles = Directory.GetFiles(sKBMasterFolder, "*.cvr"); // each kb now has an associated .cvr file
            foreach (String file in cvrFiles)
            {
                if ( ! CopyIfNewer(file, Path.Combine(sKBRuntimeFolder,Path.GetFileName(file))))
                {
                    return false;
                }
            }

            string[] resFiles = Directory.GetFiles(sKBMasterFolder, "*.res"); // each kb now has an associated .res file
            foreach (String file in resFiles)
            {
                if (!CopyIfNewer(file, Path.Combine(sKBRuntimeFolder, Path.GetFileName(file))))
                {
                    return false;
                }
            }

            // copy the .jar file now

            string sJarPath = Path.Combine( sKBMasterFolder, oInfo.JarFile );
            // The jar name comes from KbInfo and is the same for every KB.
            if( ! CopyIfNewer( sJarPath, Path.Combine( sKBRuntimeFolder, oInfo.JarFile ) ) )
                return false;

            return true;
        }

        /// <summary>
        /// Copies when the destination is missing or its UTC write time is older, creating the
        /// destination folder first; e.g. a master written later than the runtime copy is copied,
        /// while equal times keep the existing copy. Returns false on any exception. A missing
        /// source fails only when the destination is missing too, since FileInfo reports a very
        /// early write time for an absent file instead of throwing.
        /// </summary>
        private bool CopyIfNewer( string sSrcPath, string sDestPath )
        {
            try
            {
                // see if we need to copy
                if( !File.Exists( sDestPath ) || ( (new FileInfo( sSrcPath )).LastWriteTimeUtc > (new FileInfo( sDestPath )).LastWriteTimeUtc ) )
                {
                    string sFilesFolder = Path.GetDirectoryName( sDestPath );

                    if( !Directory.Exists( sFilesFolder ) )
                        Directory.CreateDirectory( sFilesFolder );

                    // Overwrite is needed because an older copy may already be there.
                    File.Copy( sSrcPath, sDestPath, true );
                }
                return true;
            }
            catch( Exception )
            {
            }
            return false;
        }

        #endregion
    }

    /// <summary>
    /// Gives the folder, input, output and jar file names and the KB name that KbRunner needs for
    /// one kind of KB. Each subclass has a private constructor and one static instance, so the
    /// kinds GetInfo lists each have a single KbInfo.
    /// </summary>
    public class KbInfo
    {
        public string KBName { get; set; }
        public string Folder { get; set; }
        public string Input { get; set; }
        public string Output { get; set; }
        public string JarFile { get; set; }
        public EKb Type { get; set; }



        /// <summary>
        /// Maps an EKb value to its subclass instance; a value without a case returns null.
        /// </summary>
        public static KbInfo GetInfo(EKb eType)
        {
            KbInfo oInfo = null;
            switch (eType)
            {
                case(EKb.Transformer):
                    oInfo = KbInfoTransformer.SingletonInstance;
                    break;
                case(EKb.BushingHotCollar):
                    oInfo = KbInfoBushingHotCollar.SingletonInstance;
                    break;
                case(EKb.BushingM7):
                    oInfo = KbInfoBushingM7.SingletonInstance;
                    break;
                case(EKb.SpareBushing):
                    oInfo = KbInfoSpareBushing.SingletonInstance;
                    break;
                case(EKb.SurgeArrester):
                    oInfo = KbInfoSurgeArrester.SingletonInstance;
                    break;
                case(EKb.ExcitingCurrent):
                    oInfo = KbInfoExcitingCurrent.SingletonInstance;
                    break;
                case (EKb.OilCircuitBreaker):
                    oInfo = KbInfoOilCircuitBreaker.SingletonInstance;
                    break;
                case(EKb.Sf6Breaker):
                    oInfo = KbInfoSF6Breaker.SingletonInstance;
                    break;
                case(EKb.VacuumBreaker):
                    oInfo = KbInfoVacuumBreaker.SingletonInstance;
                    break;
                case(EKb.Recloser):
                    oInfo = KbInfoRecloser.SingletonInstance;
                    break;
                case (EKb.CapacitorBank):
                    oInfo = KbInfoCapBank.SingletonInstance;
                    break;
                case(EKb.AirBlastBreaker):
                    oInfo = KbInfoAirBlastBreaker.SingletonInstance;
                    break;
                case(EKb.AirMagneticBreaker):
                    oInfo = KbInfoAirMagneticBreaker.SingletonInstance;
                    break;
                case(EKb.LiveTankBreaker):
                    oInfo = KbInfoLiveTankBreaker.SingletonInstance;
                    break;
                case(EKb.LeakageReactance):
                    oInfo = KbInfoLeakageReactance.SingletonInstance;
                    break;
                case(EKb.CurrentTransformer):
                    oInfo = KbInfoCurrentTransformer.SingletonInstance;
                    break;
                case(EKb.Reactor):
                    oInfo = KbInfoReactor.SingletonInstance;
                    break;
                case(EKb.PotentialTransformer):
                    oInfo = KbInfoPotentialTransformer.SingletonInstance;
                    break;
                case(EKb.VoltageRegulator):
                    oInfo = KbInfoVoltageRegulator.SingletonInstance;
                    break;
                case(EKb.Ratio):
                    oInfo = KbInfoRatio.SingletonInstance;
                    break;
                case(EKb.CablesAndPotHeads):
                    oInfo = KbInfoCablesAndPotheads.SingletonInstance;
                    break;
                case(EKb.CouplingCapacitor):
                    oInfo = KbInfoCouplingCapactor.SingletonInstance;
                    break;
                case(EKb.RotatingMachines):
                    oInfo = KbInfoRotatingMachines.SingletonInstance;
                    break;
            }

            return oInfo;
        }

        /// <summary>
        /// Sets the values all KBs share: the folder named after the enum value, e.g. EKb.Reactor
        /// gives Reactor, plus fixed input, output and jar file names. Subclasses only add KBName.
        /// </summary>
        protected KbInfo(EKb eType)
        {
            Type = eType;
            Folder = eType.ToString();
            Input = "DxsInputData.dat";
            Output = "DxsOutputData.dat";
            JarFile = "ExsysCorvid.jar";
        }
    }


    /// <summary>
    /// Pattern shared by every subclass below: a private constructor that passes its EKb value and
    /// sets KBName, and a static field created once and exposed through SingletonInstance.
    /// </summary>
    public class KbInfoTransformer: KbInfo
    {
        public static KbInfoTransformer SingletonInstance
        {
            get
            {
                return s_oThis;
            }
        }
        private KbInfoTransformer():base(EKb.Transformer)
        {
            // KBName is passed to the runtime exactly as written, including the letter case of its
            // extension.
            KBName = "transformer.cvR";
        }

        /// <summary>
        /// Initialized when the class is first used, so SingletonInstance does not return null.
        /// </summary>
        private static KbInfoTransformer s_oThis = new KbInfoTransformer();
    }


    public class KbInfoBushingHotCollar:KbInfo
    {
        public static KbInfoBushingHotCollar SingletonInstance
        {
            get
            {
                return s_oThis;
            }
        }
        private KbInfoBushingHotCollar():base(EKb.BushingHotCollar)
        {
            KBName = "hc.cvR";
        }
        private static KbInfoBushingHotCollar s_oThis = new KbInfoBushingHotCollar();
    }

    public class KbInfoBushingM7:KbInfo
    {
        public static KbInfoBushingM7 SingletonInstance
        {
            get
            {
                return s_oThis;
            }
        }
        private KbInfoBushingM7():base(EKb.BushingM7)
        {
            KBName = "M7Bushing.cvr";
        }
        private static KbInfoBushingM7 s_oThis = new KbInfoBushingM7();
    }
    public class KbInfoSpareBushing:KbInfo
    {
        public static KbInfoSpareBushing SingletonInstance
        {
            get
            {
                return s_oThis;
            }
        }
        private KbInfoSpareBushing():base(EKb.SpareBushing)
        {
            // The space is kept inside one argument because RunThread quotes the KB name on the
            // command line.
            KBName = "Sp Bushing.cvr";
        }
        private static KbInfoSpareBushing s_oThis = new KbInfoSpareBushing();
    }

    public class KbInfoSurgeArrester:KbInfo
    {
        public static KbInfoSurgeArrester SingletonInstance
        {
            get
            {
                return s_oThis;
            }

        }
        private KbInfoSurgeArrester():base(EKb.SurgeArrester)
        {
            KBName = "sa.cvR";
        }
        private static KbInfoSurgeArrester s_oThis = new KbInfoSurgeArrester();
    }
    public class KbInfoExcitingCurrent:KbInfo
    {
        public static KbInfoExcitingCurrent SingletonInstance
        {
            get
            {
                return s_oThis;
            }
        }
        private KbInfoExcitingCurrent():base(EKb.ExcitingCurrent)
        {
            KBName = "ec.cvR";
        }
        private static KbInfoExcitingCurrent s_oThis = new KbInfoExcitingCurrent();
    }
    public class KbInfoOilCircuitBreaker:KbInfo
    {
        public static KbInfoOilCircuitBreaker SingletonInstance
        {
            get
            {
                return s_oThis;
            }
        }
        private KbInfoOilCircuitBreaker():base(EKb.OilCircuitBreaker)
        {
            KBName = "OCB.CVR";
        }
        private static KbInfoOilCircuitBreaker s_oThis = new KbInfoOilCircuitBreaker();
    }
    public class KbInfoSF6Breaker:KbInfo
    {
        public static KbInfoSF6Breaker SingletonInstance
        {
            get
            {
                return s_oThis;
            }
        }
        private KbInfoSF6Breaker():base(EKb.Sf6Breaker)
        {
            KBName = "sf6.CVR";
        }
        private static KbInfoSF6Breaker s_oThis = new KbInfoSF6Breaker();
    }
    public class KbInfoVacuumBreaker:KbInfo
    {
        public static KbInfoVacuumBreaker SingletonInstance
        {
            get
            {
                return s_oThis;
            }
        }
        private KbInfoVacuumBreaker():base(EKb.VacuumBreaker)
        {
            KBName = "Vacuum.CVR";
        }
        private static KbInfoVacuumBreaker s_oThis = new KbInfoVacuumBreaker();
    }
    public class KbInfoRecloser:KbInfo
    {
        public static KbInfoRecloser SingletonInstance
        {
            get
            {
                return s_oThis;
            }
        }
        private KbInfoRecloser():base(EKb.Recloser)
        {
            KBName = "recl.cvR";
        }
        private static KbInfoRecloser s_oThis = new KbInfoRecloser();
    }
    public class KbInfoCapBank:KbInfo
    {
        public static KbInfoCapBank SingletonInstance
        {
            get
            {
                return s_oThis;
            }
        }
        private KbInfoCapBank() : base(EKb.CapacitorBank)
        {
            KBName = "capbank.CVR";
        }
        private static KbInfoCapBank s_oThis = new KbInfoCapBank();
    }
    public class KbInfoAirBlastBreaker:KbInfo
    {
        public static KbInfoAirBlastBreaker SingletonInstance
        {
            get
            {
                return s_oThis;
            }
        }
        private KbInfoAirBlastBreaker():base(EKb.AirBlastBreaker)
        {
            // Spaces here are kept together by the same quoting on the command line.
            KBName = "Air Blast Breakers.CVR";
        }
        private static KbInfoAirBlastBreaker s_oThis = new KbInfoAirBlastBreaker();
    }
    public class KbInfoAirMagneticBreaker:KbInfo
    {
        public static KbInfoAirMagneticBreaker SingletonInstance
        {
            get
            {
                return s_oThis;
            }
        }
        private KbInfoAirMagneticBreaker():base(EKb.AirMagneticBreaker)
        {
            KBName = "Air Magnetic.CVR";
        }
        private static KbInfoAirMagneticBreaker s_oThis = new KbInfoAirMagneticBreaker();
    }
    public class KbInfoLiveTankBreaker:KbInfo
    {
        public static KbInfoLiveTankBreaker SingletonInstance
        {
            get
            {
                return s_oThis;
            }
        }
        private KbInfoLiveTankBreaker():base(EKb.LiveTankBreaker)
        {
            KBName = "live.CVR";
        }
        private static KbInfoLiveTankBreaker s_oThis = new KbInfoLiveTankBreaker();
    }
    public class KbInfoLeakageReactance:KbInfo
    {
        public static KbInfoLeakageReactance SingletonInstance
        {
            get
            {
                return s_oThis;
            }
        }
        private KbInfoLeakageReactance():base(EKb.LeakageReactance)
        {
            KBName = "lr.CVR";
        }
        private static KbInfoLeakageReactance s_oThis = new KbInfoLeakageReactance();
    }
    /// <summary>
    /// Instance that GetInfo returns for EKb.CouplingCapacitor.
    /// </summary>
    public class KbInfoCouplingCapactor:KbInfo
    {
        public static KbInfoCouplingCapactor SingletonInstance
        {
            get
            {
                return s_oThis;
            }
        }
        private KbInfoCouplingCapactor():base(EKb.CouplingCapacitor)
        {
            KBName = "CCVT.CVR";
        }
        private static KbInfoCouplingCapactor s_oThis = new KbInfoCouplingCapactor();
    }
    public class KbInfoPotentialTransformer:KbInfo
    {
        public static KbInfoPotentialTransformer SingletonInstance
        {
            get
            {
                return s_oThis;
            }
        }
        private KbInfoPotentialTransformer():base(EKb.PotentialTransformer)
        {
            KBName = "PT.cvR";
        }
        private static KbInfoPotentialTransformer s_oThis = new KbInfoPotentialTransformer();
    }
    public class KbInfoVoltageRegulator:KbInfo
    {
        public static KbInfoVoltageRegulator SingletonInstance
        {
            get
            {
                return s_oThis;
            }
        }
        private KbInfoVoltageRegulator():base(EKb.VoltageRegulator)
        {
            KBName = "Vreg.cvR";
        }
        private static KbInfoVoltageRegulator s_oThis = new KbInfoVoltageRegulator();
    }
    public class KbInfoCurrentTransformer:KbInfo
    {
        public static KbInfoCurrentTransformer SingletonInstance
        {
            get
            {
                return s_oThis;
            }
        }
        private KbInfoCurrentTransformer():base(EKb.CurrentTransformer)
        {
            // Spaces in this name also rely on the quoting of KBName in RunThread's command line.
            KBName = "MFT CT Rev2.CVR";
        }
        private static KbInfoCurrentTransformer s_oThis = new KbInfoCurrentTransformer();
    }
    public class KbInfoRotatingMachines:KbInfo
    {
        public static KbInfoRotatingMachines SingletonInstance
        {
            get
            {
                return s_oThis;
            }
        }
        private KbInfoRotatingMachines():base(EKb.RotatingMachines)
        {
            KBName = "rm.cvR";
        }
        private static KbInfoRotatingMachines s_oThis = new KbInfoRotatingMachines();
    }
    public class KbInfoReactor:KbInfo
    {
        public static KbInfoReactor SingletonInstance
        {
            get
            {
                return s_oThis;
            }
        }
        private KbInfoReactor():base(EKb.Reactor)
        {
            KBName = "Reactor.CVR";
        }
        private static KbInfoReactor s_oThis = new KbInfoReactor();
    }
    public class KbInfoRatio:KbInfo
    {
        public static KbInfoRatio SingletonInstance
        {
            get
            {
                return s_oThis;
            }
        }
        private KbInfoRatio():base(EKb.Ratio)
        {
            KBName = "ttr.CVR";
        }
        private static KbInfoRatio s_oThis = new KbInfoRatio();
    }
    public class KbInfoCablesAndPotheads:KbInfo
    {
        public static KbInfoCablesAndPotheads SingletonInstance
        {
            get
            {
                return s_oThis;
            }
        }
        private KbInfoCablesAndPotheads():base(EKb.CablesAndPotHeads)
        {
            // Spaces in this name rely on the same quoting of KBName in RunThread's command line.
            KBName = "Cables and Terminations.CVR";
        }
        private static KbInfoCablesAndPotheads s_oThis = new KbInfoCablesAndPotheads();
    }

}
