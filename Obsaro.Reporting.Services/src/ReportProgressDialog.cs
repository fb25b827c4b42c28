/*
 * Runs a report on a BackgroundWorker behind a progress window and turns numeric progress codes
 * into label changes, hiding or pausing the window, or cancelling the report. Codes come from the
 * worker thread in this process or, when the report runs in a child process, over a named pipe.
 * The child calls BeginHeadlessWriter, and ReportProgress then writes bytes. The parent runs
 * BeginHeadlessListener on its own thread, which reads those bytes and passes each one back
 * through ReportProgress to the worker. The worker, pipe ends, child process and cancel flag are
 * static, so they are shared by every instance of the dialog.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.IO.Pipes;
using System.Threading;
using System.Windows.Forms;
using Obsaro.Reporting.Services.Data;
using CysaRo.LocalizedStrings;
using Obsaro.UI.Shared;

namespace Obsaro.Reporting.Services
{
    public class ReportProgressDialog : Form
    {
        #region Member Variables 

        /// <summary>
        /// Set from OnShown until RunWorkerCompleted. ReportProgress checks it first to choose
        /// between the worker and the pipe.
        /// </summary>
        static BackgroundWorker s_oWorker;
        /// <summary>
        /// Exists only while BeginHeadlessListener is running; its finally block resets it to null.
        /// </summary>
        static NamedPipeServerStream s_oPipeServer;
        /// <summary>
        /// Set by BeginHeadlessWriter in the writer process. ReportProgress uses it only when no
        /// worker exists there.
        /// </summary>
        static NamedPipeClientStream s_oPipeClient;
        /// <summary>
        /// Child process recorded by the listener so that KillReport can end it.
        /// </summary>
        static Process s_oChildProcess;
        static bool s_bIsCanceled;
        /// <summary>
        /// Countdown read by timer1_Tick. Each progress message sets it back to 2.
        /// </summary>
        int m_iDetectRenderingStage = 0;

        /// <summary>
        /// Both pipe ends use this name; the client connects on the local machine.
        /// </summary>
        public const string REPORT_PIPE = "PSReportPipe";

        string m_sMsg;
        ReportParameters m_oReportParams;
        ReportDataBase m_oReportData;
        /// <summary>
        /// Number of IncrementBatch messages handled so far. It is used as a zero-based file index
        /// before it is incremented and as a one-based batch number after.
        /// </summary>
        int m_iBatchNum = 0;
        System.Globalization.CultureInfo m_oUICulture;

        #endregion

        #region MAIN

        /// <summary>
        /// Set by KillReport and cleared by each constructor. Because it is static, code with no
        /// reference to the dialog can read it.
        /// </summary>
        public static bool IsCanceled {  get { return s_bIsCanceled; } }

        #endregion



        #region OverRidden Form Methods

        /// <summary>
        /// Passes null report data, which DoWork hands unchanged to ReportEngine.DoReport.
        /// </summary>
        public ReportProgressDialog(string sMsg, ReportParameters oParms)
            : this(sMsg, null, oParms) { }

        public ReportProgressDialog(string sMsg, ReportDataBase oData, ReportParameters oParms)
        {
            // The flag is static, so each new dialog must clear a cancel left by the previous one.
            s_bIsCanceled = false;
            m_sMsg = sMsg;
            m_oReportParams = oParms;
            m_oReportData = oData;
            // The UI culture is captured here so that DoWork can apply it to the worker thread.
            m_oUICulture = System.Globalization.CultureInfo.CurrentUICulture;

            InitializeComponent();

            // This must run before BatchCount is read below.
            oParms.Type.EnsureBatchCount(oParms);

            // The batch labels appear only for more than one batch. Later handlers use
            // lblBatchSize.Visible as the multi-batch test.
            lblBatchSize.Visible = oParms.BatchCount > 1;
            lblBatchStatus.Visible = false;
            lblBatchSize.Text = SR.Report_BatchSize(oParms.Type.BatchSize);
            lblBatchStatus.Text = SR.Report_BatchNofM(1, oParms.BatchCount);

            btnCancel.Text = SR.BtnCancel;
            lblCancelPending.Text = SR.CancelPending;
            lblPaused.Text = SR.Report_RenderingPaused;
            // Centres the paused notice over the panel. With the designer sizes, Top = (231 - 209)
            // / 2 + 24 = 35. Left is centred on the outer form width, which includes the border.
            lblPaused.Top = (panel1.Height-lblPaused.Height) / 2 + panel1.Top;
            lblPaused.Left = (this.Width - lblPaused.Width)/2;

            lblFakeProgress.Text = SR.ReportProgress_Scan;

            btnCancel.Click += btnCancel_Click;
            timer1.Tick += timer1_Tick;

            // Index 0 names the first Word batch file before any batch message arrives.
            SetMessageText(0);

            this.BackColor = Preferences.StylePreferences.DefaultPanelBackColor;
        }

        #endregion


        #region Static Support

        /// <summary>
        /// Called in the Synchronous Worker Thread, and in the Subprocess Writer task
        /// </summary>
        /// <param name="eProgress">EReportProgess value to route to the dialog window</param>
        public static void ReportProgress(EReportProgress eProgress)
        {
            // Inside the dialog's process the worker carries the code to the UI thread. In a
            // writer subprocess there is no worker, so the code goes down the pipe as one byte;
            // values must fit 0 to 255.
            if (s_oWorker != null)
            {
                // The progress value carries the enum code, not a percentage. BackgroundWorker
                // posts it to the thread that called RunWorkerAsync, so the listener thread can
                // call this as well.
                s_oWorker.ReportProgress((int)eProgress);
            }
            else if (s_oPipeClient != null)
            {
                // Write failures are ignored so the report keeps running if the listener has gone.
                try
                {
                    s_oPipeClient.WriteByte((byte) eProgress);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// This should be called in the Subprocess Listener thread
        /// </summary>
        /// <param name="oChildProcess"></param>
        public static void BeginHeadlessListener(Process oChildProcess)
        {
            s_oChildProcess = oChildProcess;
            // The server only reads, because the writer process only sends progress codes.
            s_oPipeServer = new NamedPipeServerStream(REPORT_PIPE, PipeDirection.In);

            // This blocks until the writer process connects.
            s_oPipeServer.WaitForConnection();
            try
            {
                while (s_oPipeServer.IsConnected)
                {
                    // Each byte is one complete progress code, matching the single byte that
                    // ReportProgress writes.
                    EReportProgress eProgress = (EReportProgress)s_oPipeServer.ReadByte();

                    // Codes read from the pipe are passed through ReportProgress, so they reach
                    // the dialog only while s_oWorker is set.
                    ReportProgress(eProgress);
                }
            }
            catch 
            {
            }
            finally
            {
                s_oPipeServer.Close();
                s_oPipeServer.Dispose();

                s_oPipeServer = null;
                // Clearing the process here keeps KillReport from acting on a child that has
                // already ended.
                s_oChildProcess = null;
            }
        }

        /// <summary>
        /// This should be called in the Subprocess Writer thread
        /// </summary>
        public static void BeginHeadlessWriter()
        {
            // The client only writes; "." is the local machine.
            s_oPipeClient = new NamedPipeClientStream(".", REPORT_PIPE, PipeDirection.Out);

            // This blocks until the listener has created the server end of the pipe.
            s_oPipeClient.Connect();
        }

        #endregion


        #region Local Support

        /// <summary>
        /// For Word output split into batches, shows the file name that GetWordBatchFilename builds
        /// from the message and the batch index. In every other case it shows the message
        /// unchanged.
        /// </summary>
        private void SetMessageText(int ixBatch)
        {
            if (m_oReportParams.ReportOutput == EReportOutput.Word && m_oReportParams.BatchCount > 1)
            {
                lblMsg.Text = ReportEngine.GetWordBatchFilename(m_sMsg, ixBatch);
            }
            else
            {
                lblMsg.Text = m_sMsg;
            }
        }

        #endregion


        #region Event Handlers

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // The form is painted before the work starts. The worker is created here on the UI
            // thread so its progress and completion events are raised on that thread.
            this.Refresh();

            s_oWorker = new BackgroundWorker();
            s_oWorker.WorkerSupportsCancellation = true;
            s_oWorker.WorkerReportsProgress = true;

            s_oWorker.DoWork += BGWorker_DoWork;
            s_oWorker.ProgressChanged += BGWorker_ProgressChanged;
            s_oWorker.RunWorkerCompleted += BGWorker_RunWorkerCompleted;

            // DoWork runs on a pool thread. ProgressChanged and RunWorkerCompleted return to this
            // thread.
            s_oWorker.RunWorkerAsync();
        }

        /// <summary>
        /// An exception thrown from DoReport arrives here as e.Error. It is shown, and DialogResult
        /// is set to Abort so the caller can tell a failed run from one that ended normally or was
        /// cancelled.
        /// </summary>
        private void BGWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            s_oWorker.DoWork -= BGWorker_DoWork;
            s_oWorker.ProgressChanged -= BGWorker_ProgressChanged;
            s_oWorker.RunWorkerCompleted -= BGWorker_RunWorkerCompleted;
            s_oWorker.Dispose();

            // Nulling the worker makes later ReportProgress calls fall back to the pipe, or do
            // nothing.
            s_oWorker = null;              

            if (e.Error != null)
            {
                MessageBox.Show(this, e.Error.Message);
                this.DialogResult = DialogResult.Abort;
            }

            Close();
        }

        private void BGWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Any progress message restarts the rendering countdown that timer1_Tick runs down.
            m_iDetectRenderingStage = 2;    // detect rendering once we have shown the ProgressBar on the form
            // The int sent by ReportProgress is cast back to the enum. Codes not listed below
            // change nothing except forcing a repaint.
            switch ((EReportProgress)e.ProgressPercentage) 
            {
                case EReportProgress.Collecting:        lblFakeProgress.Text = SR.ReportProgress_Scan; break;
                case EReportProgress.Preparing:
                    lblFakeProgress.Text = SR.ReportProgress_Measure;
                    // Starts the rendering-detection timer. It is re-enabled only here.
                    timer1.Enabled = true;
                    break;
                case EReportProgress.IncrementBatch:
                    if (lblBatchSize.Visible)
                    {
                        if (m_oReportParams.ReportOutput == EReportOutput.Word && m_oReportParams.BatchCount > 1)
                        {
                            // This runs before the increment, so the file name uses the zero-based
                            // index while the status shows one-based. The first increment names
                            // file 0 and shows batch 1 of M.
                            SetMessageText(m_iBatchNum);
                        }
                        // Prefix increment: with BatchCount 3, the first message shows batch 1 of
                        // 3 and the third shows 3 of 3.
                        lblBatchStatus.Text = SR.Report_BatchNofM(++m_iBatchNum, m_oReportParams.BatchCount);
                        lblBatchStatus.Visible = true;
                    }
                    break;
                // The report can ask for cancellation through a progress code, taking the same
                // path as the button.
                case EReportProgress.Cancel:            KillReport(); break;

                case EReportProgress.StartPreview:
                    // With several batches the dialog stays up and shows the paused notice. A
                    // single batch hides the dialog instead.
                    if (lblBatchSize.Visible)
                    {
                        lblPaused.Visible = true;
                    }
                    else
                    {
                        this.Visible = false;
                    }
                    break;

                case EReportProgress.EndPreview: 
                    if (lblBatchSize.Visible)
                    {
                        lblPaused.Visible = false;
                    }
                    break;

                // Hides the window whatever the batch count. Nothing in this class shows it again.
                case EReportProgress.HidePreview:
                    this.Visible = false;
                    break;
            }
            // Repaints at once so each change appears before the next code is handled.
            this.Refresh();
        }

        private void BGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Pool threads do not inherit the dialog thread's UI culture. Without this line,
            // culture-dependent lookups during the report would use the pool thread's culture.
            Thread.CurrentThread.CurrentUICulture = m_oUICulture;

            ReportProgress(EReportProgress.Collecting);

            // Runs the whole report synchronously on the worker thread. When it returns or throws,
            // RunWorkerCompleted runs.
            ReportEngine.DoReport(m_oReportData, m_oReportParams);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            KillReport();
        }

        /// <summary>
        /// Runs on the UI thread, whether called from the button or from a Cancel code. Disabling
        /// the button stops a second click from starting it again.
        /// </summary>
        private void KillReport()
        {
            s_bIsCanceled = true;
            lblCancelPending.Visible = true;
            btnCancel.Enabled = false;

            // Kill can throw if the child has already exited; any failure here is ignored.
            if (s_oChildProcess != null)
            {
                try
                {
                    s_oChildProcess.Kill();
                    s_oChildProcess.WaitForExit();
                }
                catch { }
            }

            // The ReportHelper setting decides between ending the application and asking the
            // worker to stop.
            if (ReportHelper.RunReportInSubprocess)
            {
                // In subprocess mode cancelling ends the whole application.
                System.Windows.Forms.Application.Exit();
            }
            else
            {
                if (s_oWorker != null)
                {
                    // CancelAsync only sets CancellationPending. The dialog closes when DoWork
                    // returns.
                    s_oWorker.CancelAsync();
                }
            }

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // With the stage reset to 2 and a 750 ms interval, ticks take it 2→1→0 and the third
            // tick switches to the rendering text. So about 2.25 s with no progress after
            // Preparing counts as rendering.
            if (m_iDetectRenderingStage <= 0)
            {
                lblFakeProgress.Text = SR.ReportProgress_Render;
                timer1.Enabled = false;
            }

            // Decremented after the check. Once the rendering text is shown the timer is off, so
            // the value stops changing until Preparing enables the timer again.
            m_iDetectRenderingStage--;
        }

        #endregion


        #region WinForm Designer Code

        /// <summary>
        /// Container that owns timer1 and btnCancel, so disposing it also disposes both.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblBatchSize;
        private System.Windows.Forms.Label lblBatchStatus;
        private Obsaro.UI.Shared.HintPanelButton btnCancel;
        private System.Windows.Forms.Label lblCancelPending;
        private Syncfusion.Windows.Forms.Tools.ProgressBarAdv fakeProgress;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblFakeProgress;
        private System.Windows.Forms.Label lblPaused;

        /// <summary>
        /// Disposes the timer and button through components before the form itself is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. The constructor replaces every label and button text set
        /// here. No code here sets fakeProgress.Value, which stays at 0. The bar runs in its
        /// waiting-gradient style as an activity indicator, not as a measure of progress. timer1
        /// ticks every 750 ms, which sets the rendering-detection delay.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFakeProgress = new System.Windows.Forms.Label();
            this.fakeProgress = new Syncfusion.Windows.Forms.Tools.ProgressBarAdv();
            this.lblBatchSize = new System.Windows.Forms.Label();
            this.lblBatchStatus = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnCancel = new Obsaro.UI.Shared.HintPanelButton(this.components);
            this.lblCancelPending = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblPaused = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fakeProgress)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(225)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblFakeProgress);
            this.panel1.Controls.Add(this.fakeProgress);
            this.panel1.Controls.Add(this.lblBatchSize);
            this.panel1.Controls.Add(this.lblBatchStatus);
            this.panel1.Controls.Add(this.lblMsg);
            this.panel1.Font = new System.Drawing.Font("Tahoma", 9.980198F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.ForeColor = System.Drawing.Color.DarkRed;
            this.panel1.Location = new System.Drawing.Point(51, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(664, 231);
            this.panel1.TabIndex = 0;
            this.panel1.UseWaitCursor = true;
            // 
            // lblFakeProgress
            // 
            this.lblFakeProgress.Font = new System.Drawing.Font("Tahoma", 7.841584F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFakeProgress.Location = new System.Drawing.Point(12, 145);
            this.lblFakeProgress.Name = "lblFakeProgress";
            this.lblFakeProgress.Size = new System.Drawing.Size(155, 23);
            this.lblFakeProgress.TabIndex = 10;
            this.lblFakeProgress.Text = "<progress>";
            this.lblFakeProgress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFakeProgress.UseWaitCursor = true;
            // 
            // fakeProgress
            // 
            this.fakeProgress.BackColor = System.Drawing.Color.WhiteSmoke;
            this.fakeProgress.BackGradientEndColor = System.Drawing.Color.White;
            this.fakeProgress.BackGradientStartColor = System.Drawing.Color.LightGray;
            this.fakeProgress.BackgroundStyle = Syncfusion.Windows.Forms.Tools.ProgressBarBackgroundStyles.Tube;
            this.fakeProgress.BackMultipleColors = new System.Drawing.Color[] {
        System.Drawing.Color.Empty};
            this.fakeProgress.BackSegments = false;
            this.fakeProgress.BackTubeEndColor = System.Drawing.Color.White;
            this.fakeProgress.BackTubeStartColor = System.Drawing.Color.LightGray;
            this.fakeProgress.Border3DStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.fakeProgress.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(149)))), ((int)(((byte)(152)))));
            this.fakeProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fakeProgress.CustomText = null;
            this.fakeProgress.CustomWaitingRender = false;
            this.fakeProgress.FontColor = System.Drawing.Color.White;
            this.fakeProgress.ForegroundImage = null;
            this.fakeProgress.ForeSegments = false;
            this.fakeProgress.GradientEndColor = System.Drawing.Color.Green;
            this.fakeProgress.GradientStartColor = System.Drawing.Color.Chartreuse;
            this.fakeProgress.Location = new System.Drawing.Point(176, 145);
            this.fakeProgress.MultipleColors = new System.Drawing.Color[] {
        System.Drawing.Color.Empty};
            this.fakeProgress.Name = "fakeProgress";
            this.fakeProgress.ProgressStyle = Syncfusion.Windows.Forms.Tools.ProgressBarStyles.WaitingGradient;
            this.fakeProgress.SegmentWidth = 100;
            this.fakeProgress.Size = new System.Drawing.Size(321, 23);
            this.fakeProgress.Step = 2;
            this.fakeProgress.TabIndex = 9;
            this.fakeProgress.TextVisible = false;
            this.fakeProgress.ThemesEnabled = false;
            this.fakeProgress.TubeEndColor = System.Drawing.Color.Black;
            this.fakeProgress.TubeStartColor = System.Drawing.Color.Red;
            this.fakeProgress.UseWaitCursor = true;
            this.fakeProgress.Value = 0;
            this.fakeProgress.WaitingGradientEnabled = true;
            this.fakeProgress.WaitingGradientInterval = 1;
            this.fakeProgress.WaitingGradientWidth = 70;
            // 
            // lblBatchSize
            // 
            this.lblBatchSize.AutoSize = true;
            this.lblBatchSize.BackColor = System.Drawing.Color.Transparent;
            this.lblBatchSize.Font = new System.Drawing.Font("Tahoma", 9.267326F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchSize.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblBatchSize.Location = new System.Drawing.Point(9, 7);
            this.lblBatchSize.Name = "lblBatchSize";
            this.lblBatchSize.Size = new System.Drawing.Size(72, 16);
            this.lblBatchSize.TabIndex = 8;
            this.lblBatchSize.Text = "$batch size";
            this.lblBatchSize.UseWaitCursor = true;
            // 
            // lblBatchStatus
            // 
            this.lblBatchStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblBatchStatus.Location = new System.Drawing.Point(14, 104);
            this.lblBatchStatus.Name = "lblBatchStatus";
            this.lblBatchStatus.Size = new System.Drawing.Size(645, 28);
            this.lblBatchStatus.TabIndex = 7;
            this.lblBatchStatus.Text = "<$batch number?>";
            this.lblBatchStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBatchStatus.UseWaitCursor = true;
            // 
            // lblMsg
            // 
            this.lblMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblMsg.Location = new System.Drawing.Point(14, 37);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(645, 59);
            this.lblMsg.TabIndex = 5;
            this.lblMsg.Text = "<$>";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMsg.UseWaitCursor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnCancel.Location = new System.Drawing.Point(595, 265);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(111, 31);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "$Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.UseWaitCursor = true;
            // 
            // lblCancelPending
            // 
            this.lblCancelPending.AutoSize = true;
            this.lblCancelPending.BackColor = System.Drawing.Color.Transparent;
            this.lblCancelPending.Font = new System.Drawing.Font("Tahoma", 9.980198F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCancelPending.ForeColor = System.Drawing.Color.Chocolate;
            this.lblCancelPending.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblCancelPending.Location = new System.Drawing.Point(322, 267);
            this.lblCancelPending.Name = "lblCancelPending";
            this.lblCancelPending.Size = new System.Drawing.Size(122, 17);
            this.lblCancelPending.TabIndex = 9;
            this.lblCancelPending.Text = "$Cancel pending";
            this.lblCancelPending.UseWaitCursor = true;
            this.lblCancelPending.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 750;
            // 
            // lblPaused
            // 
            this.lblPaused.BackColor = System.Drawing.Color.Cornsilk;
            this.lblPaused.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPaused.Font = new System.Drawing.Font("Tahoma", 10.69307F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaused.ForeColor = System.Drawing.Color.Navy;
            this.lblPaused.Location = new System.Drawing.Point(727, 46);
            this.lblPaused.Name = "lblPaused";
            this.lblPaused.Size = new System.Drawing.Size(546, 209);
            this.lblPaused.TabIndex = 13;
            this.lblPaused.Text = "<rendering paused message>";
            this.lblPaused.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPaused.UseWaitCursor = true;
            this.lblPaused.Visible = false;
            // 
            // ReportProgressDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(767, 310);
            this.ControlBox = false;
            this.Controls.Add(this.lblPaused);
            this.Controls.Add(this.lblCancelPending);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportProgressDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.UseWaitCursor = true;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fakeProgress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
