/*
 * A label that draws its text rotated by Angle degrees around the centre of its client area. When
 * Angle is zero or negative it falls back to normal label painting.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Obsaro.Preferences;

namespace Obsaro.UI.Controls
{
    public  class RotatedLabel : Syncfusion.Windows.Forms.Tools.AutoLabel
    {
        private IContainer components = null;

        public RotatedLabel():base()
        {
            this.AutoSize = false;
            this.BackColor = StylePreferences.ActionsPanelDockBackground;
        }

        private int m_iAngle = 90;

        public int Angle
        {
            get
            {
                return m_iAngle;
            }
            set
            {
                m_iAngle = value;
                // Invalidate makes the new angle appear on the next paint.
                Invalidate();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // AutoSize is set false again once the handle exists, keeping the size fixed for the
            // rotated text.
            this.AutoSize = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_iAngle > 0)
            {
                StringFormat oFormat = new StringFormat();
                oFormat.Alignment = StringAlignment.Center;
                oFormat.LineAlignment = StringAlignment.Center;
            
                // The rotation is applied first and the translation appended after it. Text drawn
                // centred on the origin is therefore turned in place and then moved to the client
                // centre; in a 100x30 area the origin lands at (50, 15).
                e.Graphics.RotateTransform(m_iAngle);
                e.Graphics.TranslateTransform(ClientSize.Width / 2, ClientSize.Height / 2, System.Drawing.Drawing2D.MatrixOrder.Append);
                SolidBrush b = new SolidBrush(this.ForeColor);
                e.Graphics.DrawString(this.Text, this.Font, b, 0, 0, oFormat);
            }
            else
            {
                base.OnPaint(e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
