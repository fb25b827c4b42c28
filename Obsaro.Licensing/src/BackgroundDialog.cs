/*
 * Shows a small wait message while an operation runs on a BackgroundWorker: ShowDialog starts the
 * worker with the constructor's argument, waits up to about one second, and opens the modal form
 * only if DialogResult is still None by then. Subclasses supply the work by overriding the DoWork
 * and ProgressChanged handlers, and the completed handler hides the form and stores the worker's
 * result for Result.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace Obsaro.Licensing
{
	/// <summary>
	/// Modal wait dialog that runs an operation on a background worker.
	/// </summary>
	public class BackgroundDialog : Form
	{
		private BackgroundWorker		m_oBackgroundWorkerThread = new BackgroundWorker();
		private object					m_result;
		private object					m_args;


		public BackgroundWorker			BackgroundWorkerThread
		{
			get {return m_oBackgroundWorkerThread;}
		}
		public	object Result
		{
			get { return m_result; }
		}
		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.Label lblContentText;

        public BackgroundDialog() : this(null)
		{
		}

		public BackgroundDialog(object args)
		{
			InitializeComponent();
			InitializeLiterals();
			m_args								= args;
			// Progress reporting and cancellation are switched on so subclass handlers can use
			// them.
			BackgroundWorkerThread.WorkerReportsProgress      = true;
			BackgroundWorkerThread.WorkerSupportsCancellation = true;

			// The handlers are virtual, so these subscriptions route the worker's events to
			// subclass overrides.
			BackgroundWorkerThread.DoWork             += new DoWorkEventHandler(backgroundWorker_DoWork);
			BackgroundWorkerThread.ProgressChanged    += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
			BackgroundWorkerThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);

		}


		protected virtual void InitializeLiterals()
		{
			lblContentText.Text	= string.Empty;
		}

		/// <summary>
		/// Sets the text shown in the dialog
		/// </summary>
		/// <param name="content"></param>
		public void	InitializeLiterals(string	content)
		{
			lblContentText.Text	= content;
		}

		/// <summary>
		/// Starts the background operation and shows the dialog if it has not finished shortly
		/// </summary>
		/// <param name="oParentWnd"></param>
		/// <returns></returns>
		public new DialogResult ShowDialog(IWin32Window oParentWnd)
		{
			FormBorderStyle		= FormBorderStyle.Fixed3D;
			TopMost				= true;
			StartPosition		= FormStartPosition.CenterScreen;
			// Reset to None so the pause loop and the return below can tell whether anything set a
			// result during the wait.
			DialogResult		= DialogResult.None;

			BackgroundWorkerThread.RunWorkerAsync(m_args);

			this.Hide();

			Pause();

			// When DialogResult was set during the pause, it is returned without ever showing the
			// form modally.
			return (DialogResult == DialogResult.None) ? 
						((Form)this).ShowDialog(oParentWnd) :
						DialogResult;
		}

		private	void	Pause()
		{
			// Ten passes of 100 ms give a wait of at most about one second.
			int		iCounter	= 10;
			while(iCounter-- > 0)
			{
				Thread.Sleep(100);
				if (DialogResult != DialogResult.None)
				{
					// With the counter at 0, the next test of 0 > 0 fails and the loop ends.
					iCounter	= 0;	// exit loop without affecting DialogResult
				}
			}
		}
		protected virtual void	backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{

		}

		protected virtual void	backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{

		}
	
		protected virtual void	backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.Hide();
			// Result stays null until the worker completes.
			m_result	= e.Result;
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
            this.lblContentText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblContentText
            // 
            this.lblContentText.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblContentText.ForeColor = System.Drawing.Color.Navy;
            this.lblContentText.Location = new System.Drawing.Point(22, 31);
            this.lblContentText.Name = "lblContentText";
            this.lblContentText.Size = new System.Drawing.Size(413, 41);
            this.lblContentText.TabIndex = 0;
            this.lblContentText.Text = "label1";
            this.lblContentText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblContentText.UseWaitCursor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(255, 240, 225);
            this.ClientSize = new System.Drawing.Size(457, 103);
            this.ControlBox = false;
            this.Controls.Add(this.lblContentText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackgroundDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " ";
            this.TopMost = true;
            this.UseWaitCursor = true;
            this.ResumeLayout(false);

		}
		#endregion
	}
}
