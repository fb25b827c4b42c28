/*
 * A worker thread drives this window through ShowHide, InitializeProgress, AdvanceProgress and
 * DisposeDialog, and each of them hands its work to OnOwnThread. The handle is created in the
 * constructor, so the window is bound to the constructing thread before any call arrives.
 * StopButton is exposed so the caller can attach its own Click handler.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CysaRo.LocalizedStrings;

namespace Obsaro.UI.Shared
{
    /// <summary>
    /// Small progress window shown over a host while files are read, with a stop button. Its
    /// methods may be called from a worker thread: they run on the window's own thread.
    /// </summary>
    public class BrowserProgress : Form
    {
        private readonly Label m_oLabel = new Label();
        private readonly ProgressBar m_oProgressBar = new ProgressBar();

        public BrowserProgress()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            ControlBox = false;
            ClientSize = new Size(360, 90);
            StopButton = new Button { Text = SR.BtnStop, Size = new Size(80, 24), Location = new Point(270, 58) };
            m_oLabel.SetBounds(8, 8, 344, 18);
            m_oLabel.AutoEllipsis = true;
            m_oProgressBar.SetBounds(8, 30, 344, 20);
            Controls.AddRange(new Control[] { m_oLabel, m_oProgressBar, StopButton });
            // Without a handle, InvokeRequired would be false on every thread and the work would
            // run on the worker.
            CreateHandle();
        }

        public Button StopButton { get; }

        /// <summary>
        /// The control whose form owns this window.
        /// </summary>
        public Control HostControl { get; set; }

        public void ShowHide(bool bShow)
        {
            OnOwnThread(() =>
            {
                if (bShow)
                {
                    Form oOwner = HostControl?.FindForm();
                    // The owner is set only once, the first time the host's form is found, which
                    // keeps the window above that form.
                    if (oOwner != null && Owner == null) Owner = oOwner;
                    Show();
                }
                else
                {
                    Hide();
                }
            });
        }

        public void InitializeProgress(int icFiles)
        {
            OnOwnThread(() =>
            {
                m_oProgressBar.Minimum = 0;
                // The maximum is at least 1, so zero files still gives a valid range.
                m_oProgressBar.Maximum = Math.Max(1, icFiles);
                m_oProgressBar.Value = 0;
            });
        }

        public void AdvanceProgress(string sFilePath)
        {
            OnOwnThread(() =>
            {
                m_oLabel.Text = Path.GetFileName(sFilePath);
                // Calls past the count stop at Maximum: with 3 files, a fifth call leaves the bar
                // full.
                if (m_oProgressBar.Value < m_oProgressBar.Maximum) m_oProgressBar.Value++;
            });
        }

        public void DisposeDialog()
        {
            OnOwnThread(Dispose);
        }

        private void OnOwnThread(Action oAction)
        {
            if (IsDisposed) return;
            // BeginInvoke queues the work and returns at once, so the worker never waits on the UI
            // thread; once the window is disposed, calls are dropped.
            if (InvokeRequired) BeginInvoke(oAction);
            else oAction();
        }
    }
}
