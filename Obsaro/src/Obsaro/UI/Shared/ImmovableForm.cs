using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

using CysaRo.LocalizedStrings;
using Obsaro.Preferences;
using Obsaro.UI.OuterTabPanels;

namespace Obsaro.UI.Shared
{
    public class ImmovableForm : Form
    {
        #region Static

        //Static Properties
        public static bool IsMaximized { get; set; }

        private static ImageList s_oImageList;



        static ImmovableForm()
        {
            //Initialize Images
            s_oImageList = new ImageList();
            // Both bitmaps are embedded resources, and the order they are added sets the image
            // indexes used by btnMaximize.
            s_oImageList.Images.Add(new Bitmap(typeof(ImmovableForm).Assembly.GetManifestResourceStream("CysaRo.Images.Maximize.bmp")));
            s_oImageList.Images.Add(new Bitmap(typeof(ImmovableForm).Assembly.GetManifestResourceStream("CysaRo.Images.Normalize.bmp")));
            s_oImageList.TransparentColor = Color.Transparent;
            s_oImageList.Images.SetKeyName(0, "Maximize.bmp");
            s_oImageList.Images.SetKeyName(1, "Normalize.bmp");
        }


        #endregion

        #region Win 32 API

        private const int WM_NCLBUTTONDOWN = 0x00A1;
        private const int WM_SETCURSOR = 0x0020;

        private const int HTLEFT = 10;
        private const int HTRIGHT = 11;
        private const int HTTOP = 12;
        private const int HTTOPLEFT = 13;
        private const int HTTOPRIGHT = 14;
        private const int HTBOTTOM = 15;
        private const int HTBOTTOMLEFT = 16;
        private const int HTBOTTOMRIGHT = 17;
        private const int HTBORDER = 18;

        #endregion

        #region Member Vars

        private SessionPreferences m_oSessionPreferences;
        private bool m_bWasShown;
        private bool m_bLastShownMaximized;
        private OuterTabPanelBase m_oHostOuterPanel;
        private Size m_oNormalizedSize = Size.Empty;

        #endregion

        #region Constructors

        public ImmovableForm()
        {
        }

        public ImmovableForm(SessionPreferences oPrefs, OuterTabPanelBase oHostOuterPanel)
            : this()
        {
            m_oSessionPreferences = oPrefs;
            m_oHostOuterPanel = oHostOuterPanel;


            IsMaximized = oPrefs != null ? oPrefs.InnerFormStateMaximized : false;

            InitializeComponent();
            DoubleBuffered = true;
            btnMaximize.ImageList = s_oImageList;
            btnMaximize.Visible = true;
            btnMaximize.Click += new EventHandler(btnMaximize_Click);
        }

        #endregion

        #region Event Handlers

        protected override void OnShown(EventArgs e)
        {
            btnMaximize.BringToFront();
            // Setting this true before the state is applied makes a form shown in normal state
            // take its saved normal size on the first pass through HandleMaximizedStateChanged.
            m_bLastShownMaximized = true;
            // The host panel's maximum inner size is the starting normal size, not the form's
            // designer size.
            m_oNormalizedSize = m_oHostOuterPanel.MaxInnerTabControlSize;
            m_bWasShown = true;
            base.OnShown(e);
            // This runs after base.OnShown so that Parent is set, which the size clamp needs.
            HandleMaximizedStateChanged();
        }

        /// <summary>
        /// Visible is checked without calling base.OnVisibleChanged, so VisibleChanged handlers are
        /// not raised from here.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
                HandleMaximizedStateChanged();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Minimum size of 50 by 100; setting Width or Height here raises OnResize again, which
            // stops once both limits are met.
            if (Width < 50)
                Width = 50;
            if (Height < 100)
                Height = 100;

            //Fix the Maximize Normalize Button to the upper right
            btnMaximize.Left = ClientRectangle.Width - btnMaximize.Width - 1;
        }

        #endregion

        #region Methods

        internal void Maximize()
        {
            FormBorderStyle = FormBorderStyle.None;
            // The static flag and the saved preference are set together so that IsIgnore, which
            // reads the preference, agrees with IsMaximized.
            IsMaximized = true;
            if (m_oSessionPreferences != null)
                m_oSessionPreferences.InnerFormStateMaximized = true;
            btnMaximize.Visible = false;
            HandleMaximizedStateChanged();
        }


        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_NCLBUTTONDOWN)
            {
                // Swallowing the non-client button-down on a blocked edge stops the resize drag
                // before it starts. Other hit codes, such as the caption, still reach the base
                // handler.
                if (IsIgnore(m.WParam.ToInt32()))
                    return;
            }

            if (m.Msg == WM_SETCURSOR)
            {
                // Only the low 16 bits of lParam carry the hit-test code for WM_SETCURSOR, and the
                // mask keeps the low byte. Returning 1 marks the message as handled, so no resize
                // cursor is shown over a blocked edge.
                if (IsIgnore((int)(m.LParam.ToInt64() & 0xff)))
                    m.Result = new IntPtr(1);
                else
                    base.WndProc(ref m);
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Toggles a full screen mode within the outer tab control
        /// Toggles between a normal and maximized V4InnerTabControl form.
        /// Normal    : Inner Tab Control shows up in its normalized size, resizable only from the right and bottom edges.
        /// 
        /// Maximized : Inner Tab Control shows up as full screen within the outer tab control.  
        ///             Programmatically, the sizeing and movement mouse events are ignored (handled in WndProc).  
        ///             This was really difficult to implement.  
        ///             
        ///Some issues to consider.  The LOCATION of a child form is based on the UPPER LEFT CORNER of the PARENT form.  But,
        ///when the child is MODIFIED OR MOVED, the CHILD'S UPPER LEFT CORNER is its ORIGIN.  So, the X and Y value must be cleared and transferred.
        ///Therefore, the NORMALIZED SIZE (not the position), based on the MaxInnerTabControlSize (replaced m_oSessionPreferences.InnerTabControlSize)is used to load the preferences.
        ///In addition, when maximizing the child form, the dock style must be set to FILL.
        /// </summary>
        private void btnMaximize_Click(object sender, EventArgs e)
        {
            // Before the first show, the current size becomes the size to restore to on
            // normalizing.
            if (!IsMaximized && !m_bWasShown)
                m_oNormalizedSize = Size;

            IsMaximized = !IsMaximized;
            if (m_oSessionPreferences != null)
                m_oSessionPreferences.InnerFormStateMaximized = IsMaximized;
            HandleMaximizedStateChanged();
        }

        private void HandleMaximizedStateChanged()
        {
            // Until the form is shown, the normal size tracks the host panel's maximum inner size.
            if (!m_bWasShown)
                m_oNormalizedSize = m_oHostOuterPanel.MaxInnerTabControlSize;
            Dock = IsMaximized ? DockStyle.Fill : DockStyle.None;
            // Size is restored only once per switch from maximized to normal, so a later user
            // resize is not overwritten.
            if (!IsMaximized && m_bLastShownMaximized)
            {
                Size = m_oNormalizedSize;
                m_bLastShownMaximized = false;
            }

            //Let the inner tab form to be resizable also
            if (Dock != DockStyle.Fill && Parent != null && Parent.Width > 225)
            {
                int iWidth = Math.Min(Parent.Width, m_oNormalizedSize.Width);
                int iHeight = Math.Min(Parent.Height, m_oNormalizedSize.Height);
                Size = new Size(iWidth, iHeight);
            }

            // Index 1 is the normalize image and index 0 the maximize image, in the order they
            // were added in the static constructor.
            btnMaximize.ImageIndex = IsMaximized ? 1 : 0;
            UpdateToolTip();
        }

        private void UpdateToolTip()
        {
            toolTip1.RemoveAll();
            toolTip1.SetToolTip(btnMaximize, IsMaximized ? SR.InnerTab_Normal_TT : SR.InnerTab_Maximize_TT);
        }

        /// <summary>
        /// Left, top and the three corners touching them are always blocked. Right, bottom and
        /// bottom-right are blocked only while maximized, so a normal form can grow from its
        /// bottom-right side alone.
        /// </summary>
        private bool IsIgnore(int iHit)
        {
            switch (iHit)
            {
                case HTLEFT:
                case HTTOP:
                case HTTOPLEFT:
                case HTTOPRIGHT:
                case HTBOTTOMLEFT:
                    return true;
                case HTRIGHT:
                case HTBOTTOM:
                case HTBOTTOMRIGHT:
                    return m_oSessionPreferences != null ? m_oSessionPreferences.InnerFormStateMaximized : IsMaximized;
            }

            return false;
        }

        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnMaximize = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // btnMaximize
            // 
            this.btnMaximize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMaximize.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMaximize.ImageIndex = 0;
            this.btnMaximize.Location = new System.Drawing.Point(367, 1);
            this.btnMaximize.Name = "btnMaximize";
            this.btnMaximize.Size = new System.Drawing.Size(34, 22);
            this.btnMaximize.TabIndex = 0;
            this.btnMaximize.UseVisualStyleBackColor = true;
            this.btnMaximize.Visible = false;
            // 
            // ImmovableForm
            // 
            this.ClientSize = new System.Drawing.Size(401, 280);
            this.Controls.Add(this.btnMaximize);
            this.Name = "ImmovableForm";
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private ToolTip toolTip1;
        private Button btnMaximize;
    }
}
