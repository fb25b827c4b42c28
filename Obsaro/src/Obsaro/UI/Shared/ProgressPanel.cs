/*
 * Docks a progress label, a marquee bar, the Stop button and a row of caller controls in one
 * panel. While work runs, the owner sets ProgressText and StopButtonEnabled, calls Start and Stop
 * around the work, and listens to StopClicked. Decorate adds controls to a right-docked flow
 * panel, which UnDecorate empties and disposes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CysaRo.LocalizedStrings;
using Obsaro.Preferences;

namespace Obsaro.UI.Shared
{
    /// <summary>
    /// The band at the top of the main form while a test runs: the progress text, a running
    /// activity bar, the Stop button and the controls a caller puts beside them (Decorate).
    /// </summary>
    public class ProgressPanel : Panel
    {
        private Label m_lblProgress;
        private ProgressBar m_oActivity;
        private HintPanelButton m_oBtnStop;
        private FlowLayoutPanel m_oDecorations;

        /// <summary>
        /// Raised when the Stop button is clicked.
        /// </summary>
        public event EventHandler StopClicked;

        public ProgressPanel()
        {
            InitializeComponent();
            m_oBtnStop.Tag = EProgressButton.Stop;
            // Re-raises the click with the panel as sender, so handlers need not know about the
            // inner button. Nothing happens when no handler is attached.
            m_oBtnStop.Click += delegate(object oSender, EventArgs e) { StopClicked?.Invoke(this, e); };
        }

        public string ProgressText
        {
            get { return m_lblProgress.Text; }
            set { m_lblProgress.Text = value; }
        }

        public bool StopButtonEnabled
        {
            get { return m_oBtnStop.Enabled; }
            set { m_oBtnStop.Enabled = value; }
        }

        /// <summary>
        /// Runs the activity bar.
        /// </summary>
        public void Start()
        {
            m_oActivity.Style = ProgressBarStyle.Marquee;
            m_oActivity.MarqueeAnimationSpeed = 50;
        }

        /// <summary>
        /// Stops the activity bar; the panel stays shown.
        /// </summary>
        public void Stop()
        {
            // Zero speed halts the marquee animation, and the Blocks style then shows the bar's
            // plain value.
            m_oActivity.MarqueeAnimationSpeed = 0;
            m_oActivity.Style = ProgressBarStyle.Blocks;
        }

        public void Decorate(Control oControl)
        {
            m_oDecorations.Controls.Add(oControl);
        }

        public void UnDecorate()
        {
            // Always takes index 0, because each removal shifts the rest down. The decorations are
            // disposed, so a control passed to Decorate cannot be used again after UnDecorate.
            while (m_oDecorations.Controls.Count > 0)
            {
                Control oControl = m_oDecorations.Controls[0];
                m_oDecorations.Controls.RemoveAt(0);
                oControl.Dispose();
            }
        }

        /// <summary>
        /// Docking works from the last control added back to the first. The Stop button therefore
        /// takes the right edge, the decorations sit to its left, the bar takes the left edge and
        /// the label fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblProgress = new Label();
            this.m_oActivity = new ProgressBar();
            this.m_oBtnStop = new HintPanelButton(SR.BtnStop);
            this.m_oDecorations = new FlowLayoutPanel();
            this.SuspendLayout();
            this.m_lblProgress.Dock = DockStyle.Fill;
            this.m_lblProgress.TextAlign = ContentAlignment.MiddleLeft;
            this.m_lblProgress.Font = StylePreferences.HintFont;
            this.m_oActivity.Dock = DockStyle.Left;
            this.m_oActivity.Width = 150;
            this.m_oBtnStop.Dock = DockStyle.Right;
            this.m_oDecorations.Dock = DockStyle.Right;
            this.m_oDecorations.AutoSize = true;
            this.m_oDecorations.WrapContents = false;
            this.Controls.Add(this.m_lblProgress);
            this.Controls.Add(this.m_oActivity);
            this.Controls.Add(this.m_oDecorations);
            this.Controls.Add(this.m_oBtnStop);
            this.Height = 60;
            this.Padding = new Padding(5);
            this.BackColor = StylePreferences.DefaultPanelBackColor;
            this.Name = "ProgressPanel";
            this.ResumeLayout(false);
        }
    }
}
