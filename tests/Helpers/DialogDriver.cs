using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SFRA.Tests.Helpers
{
    /// <summary>
    /// Answers the modal dialogs that the code under test shows: a timer on the test's thread
    /// (it ticks inside their message loops) hands each showing of a dialog to the test's answer,
    /// and records the dialogs' types and titles. Only dialogs of the test's thread that show
    /// after the driver starts are its own: a box left showing by another thread or test is not.
    /// </summary>
    public sealed class DialogDriver : IDisposable
    {
        private readonly Timer m_oTimer = new Timer { Interval = 50 };
        private readonly HashSet<Form> m_cSeen = new HashSet<Form>();
        public readonly List<string> Titles = new List<string>();

        public DialogDriver(Action<Form> oAnswer)
        {
            m_cSeen.UnionWith(Application.OpenForms.Cast<Form>().Where(oForm => oForm.Visible));
            m_oTimer.Tick += (s, e) =>
            {
                m_cSeen.RemoveWhere(oForm => !oForm.Visible);       // a dialog may be shown again
                foreach (Form oForm in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (oForm.Visible && oForm.Modal && !oForm.InvokeRequired && m_cSeen.Add(oForm))
                    {
                        Titles.Add(oForm.GetType().Name + ": " + oForm.Text);
                        oAnswer(oForm);
                    }
                }
            };
            m_oTimer.Start();
        }

        public void Dispose()
        {
            m_oTimer.Dispose();
        }
    }
}
