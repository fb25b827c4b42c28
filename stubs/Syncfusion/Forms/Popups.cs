// Stand-in for Syncfusion.Windows.Forms popups (PopupControlContainer, CancelMouseEventArgs):
// the container is a Panel that ShowPopup lifts into a ToolStripDropDown at a screen point.
// Written from the callers in 007, 008 and 011.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    public class CancelMouseEventArgs : CancelEventArgs
    {
        public CancelMouseEventArgs(MouseEventArgs oMouseEventArgs)
        {
            MouseEventArgs = oMouseEventArgs;
        }

        public MouseEventArgs MouseEventArgs { get; }
    }

    public delegate void CancelMouseEventHandler(object sender, CancelMouseEventArgs e);

    public class PopupControlContainer : Panel
    {
        private ToolStripDropDown m_oDropDown;
        private Control m_oHomeParent;
        private bool m_bClosing;

        public event CancelEventHandler BeforePopup;
        public event CancelEventHandler BeforeCloseUp;
        public event PopupClosedEventHandler CloseUp;

        public bool IsShowing()
        {
            return m_oDropDown != null && m_oDropDown.Visible;
        }

        /// <summary>Shows the container's contents at a screen point; BeforePopup may cancel.</summary>
        public void ShowPopup(Point oScreenLocation)
        {
            var e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            if (e.Cancel || IsShowing())
                return;
            m_oHomeParent = Parent;
            m_oHomeParent?.Controls.Remove(this);
            Visible = true;
            var oHost = new ToolStripControlHost(this) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = Size };
            m_oDropDown = new ToolStripDropDown { Padding = Padding.Empty };
            m_oDropDown.Items.Add(oHost);
            m_oDropDown.Closing += DropDown_Closing;
            m_oDropDown.Show(oScreenLocation);
        }

        public void HidePopup()
        {
            HidePopup(PopupCloseType.Done);
        }

        /// <summary>Closes the popup unless BeforeCloseUp cancels, then raises CloseUp.</summary>
        public virtual void HidePopup(PopupCloseType eCloseType)
        {
            if (!IsShowing() || !OnBeforeCloseUp())
                return;
            m_bClosing = true;
            m_oDropDown.Close();
            m_bClosing = false;
            Restore();
            OnCloseUp(new PopupClosedEventArgs(eCloseType));
        }

        private bool OnBeforeCloseUp()
        {
            var e = new CancelEventArgs();
            BeforeCloseUp?.Invoke(this, e);
            return !e.Cancel;
        }

        /// <summary>A click elsewhere closes the popup as Deactivated.</summary>
        private void DropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (m_bClosing)
                return;
            if (!OnBeforeCloseUp())
            {
                e.Cancel = true;
                return;
            }
            BeginInvoke(new Action(() =>
            {
                Restore();
                OnCloseUp(new PopupClosedEventArgs(PopupCloseType.Deactivated));
            }));
        }

        /// <summary>Puts the container back, hidden, where the designer placed it.</summary>
        private void Restore()
        {
            ToolStripDropDown oDropDown = m_oDropDown;
            m_oDropDown = null;
            if (oDropDown == null)
                return;
            oDropDown.Items.Clear();
            Visible = false;
            if (m_oHomeParent != null && !m_oHomeParent.IsDisposed)
                m_oHomeParent.Controls.Add(this);
            oDropDown.Dispose();
        }

        protected virtual void OnCloseUp(PopupClosedEventArgs e)
        {
            CloseUp?.Invoke(this, e);
        }
    }
}
