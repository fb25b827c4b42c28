using System;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Modeless window that mirrors the M7 front panel while a test runs: the state of the sixteen
    /// cable LEDs and the two lines of the front panel display. It opens with the LED state read
    /// from the instrument; later updates may come from the test's worker thread.
    /// </summary>
    public class LED_Dialog : Form
    {
        private const int NUM_LEDS = 16;

        private readonly Label[] m_cLedLabels = new Label[NUM_LEDS];
        private readonly Label m_oLine1 = new Label();
        private readonly Label m_oLine2 = new Label();
        private bool m_bStopped;

        public LED_Dialog(ushort usPanelIndicator)
        {
            Text = "LED Status";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            AutoSize = true;

            FlowLayoutPanel oPanel = new FlowLayoutPanel();
            oPanel.FlowDirection = FlowDirection.TopDown;
            oPanel.AutoSize = true;
            foreach (Label oLine in new Label[] { m_oLine1, m_oLine2 })
            {
                oLine.AutoSize = true;
                oLine.Font = new Font(FontFamily.GenericMonospace, 10f);
                oPanel.Controls.Add(oLine);
            }
            for (int i = 0; i < NUM_LEDS; i++)
            {
                m_cLedLabels[i] = new Label();
                m_cLedLabels[i].AutoSize = true;
                oPanel.Controls.Add(m_cLedLabels[i]);
                ShowLedState(i, ((usPanelIndicator >> i) & 0x0001) != 0 ? ELedState.On : ELedState.Off);
            }
            Controls.Add(oPanel);
            Show();
        }

        /// <summary>
        /// Shows the LED states whose bit is set in uMask.
        /// </summary>
        public void UpdateLEDStatus(ELedState[] oLEDState, UInt16 uMask)
        {
            RunOnWindow(() =>
            {
                for (int i = 0; i < NUM_LEDS && i < oLEDState.Length; i++)
                {
                    if (((uMask >> i) & 0x0001) != 0)
                    {
                        ShowLedState(i, oLEDState[i]);
                    }
                }
            });
        }

        /// <summary>
        /// Shows the two lines sent to the front panel display.
        /// </summary>
        public void UpdateFPD(string sLine1, string sLine2)
        {
            RunOnWindow(() =>
            {
                m_oLine1.Text = sLine1;
                m_oLine2.Text = sLine2;
            });
        }

        /// <summary>
        /// Ignores every later update, so a closing window is no longer touched.
        /// </summary>
        public void Stop_LED_Dialog()
        {
            m_bStopped = true;
        }

        private void ShowLedState(int iLed, ELedState eState)
        {
            m_cLedLabels[iLed].Text = string.Format("{0}: {1}", (EM7NewLedSet)iLed, eState);
            m_cLedLabels[iLed].ForeColor = eState == ELedState.Off ? SystemColors.GrayText : SystemColors.ControlText;
        }

        private void RunOnWindow(MethodInvoker oAction)
        {
            if (m_bStopped || IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(oAction);
            }
            else
            {
                oAction();
            }
        }
    }
}
