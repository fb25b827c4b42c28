using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Permissions;

using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using Obsaro.Util;


namespace Obsaro.UI.Shared
{
    [ProvideProperty("ToolTip", typeof(Control))]
    public class BalloonToolTip : Component, IExtenderProvider
    {

        #region  Member Vars

        private NativeTooltipWindow m_window;
        private Hashtable m_controls;   // key is Control object, value is string (tooltip text)
        private bool m_active;
        private bool m_showAlways;

        private const int TTM_TRACKACTIVATE = NativeMethods.WM_USER + 17;
        private const int TTF_CENTERTIP = 0x2;
        private const int TTF_TRANSPARENT = 0x100;
        private const int TTM_ACTIVATE = NativeMethods.WM_USER + 1;
        private const int TTF_SUBCLASS = 0x10;
        private const int TTF_IDISHWND = 0x0001;
        private const int TTM_ADDTOOLA = NativeMethods.WM_USER + 4;
        private const int TTM_ADDTOOLW = NativeMethods.WM_USER + 50;
        private const int TTM_UPDATETIPTEXTA = NativeMethods.WM_USER + 12;
        private const int TTM_UPDATETIPTEXTW = NativeMethods.WM_USER + 57;
        private const int TTM_DELTOOLA = NativeMethods.WM_USER + 5;
        private const int TTM_DELTOOLW = NativeMethods.WM_USER + 51;
        private readonly int TTM_ADDTOOL;
        private readonly int TTM_UPDATETIPTEXT;
        private readonly int TTM_DELTOOL;

        private System.ComponentModel.Container components;

        #endregion

        #region Constructors

        public BalloonToolTip()
        {
            m_controls = new Hashtable();
            m_active = true;
            m_showAlways = false;
            m_window = new NativeTooltipWindow();

            // We have to do it this way as we don't know which constant we should be using
            // until after we query whether the CharSize is ANSI or Unicode.
            if (Marshal.SystemDefaultCharSize == 1)
            {
                TTM_ADDTOOL = TTM_ADDTOOLA;
                TTM_UPDATETIPTEXT = TTM_UPDATETIPTEXTA;
                TTM_DELTOOL = TTM_DELTOOLA;
            }
            else
            {
                TTM_ADDTOOL = TTM_ADDTOOLW;
                TTM_UPDATETIPTEXT = TTM_UPDATETIPTEXTW;
                TTM_DELTOOL = TTM_DELTOOLW;
            }

            InitializeComponent();
        }

        public BalloonToolTip(IContainer container)
            : this()
        {
            container.Add(this);
        }

        #endregion

        #region Overridden Methods

        protected override void Dispose(bool disposing)
        {

            // Destroy the tooltip window handle if it was created. Mono's X11 driver destroys only
            // the windows of controls (it throws InvalidCastException for this one): there the
            // handle is let go, and the window goes with its owner.
            if (m_window.Handle != IntPtr.Zero)
            {
                try
                {
                    m_window.DestroyHandle();
                }
                catch (InvalidCastException)
                {
                    m_window.ReleaseHandle();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion

            #region Public Methods

        /// <summary>
        /// Get tooltip text for a given control
        /// </summary>
        /// <param name="control">Control to retrieve tool tip from</param>
        /// <returns>Tool tip associated with control</returns>
        /// <remarks>Control must be one control that has been previously registered for a tooltip</remarks>
        /// <seealso cref="SetToolTip">SetToolTip</seealso>
        [System.ComponentModel.DefaultValue(""), System.ComponentModel.Localizable(true)]
        public string GetToolTip(Control control)
        {
            // An unregistered control or one with null text gives an empty string.
            string text = (string)m_controls[control];

            if (text == null)
                return string.Empty;
            else
                return text;
        }

        /// <summary>
        /// Set simple popup tooltip for controls
        /// </summary>
        /// <param name="control">Control to which this tooltip applies</param>
        /// <param name="sText">Popup tooltip text. An empty text removes the tooltip.</param>
        public void SetToolTip(Control control, string sText)
        {
            // Sanity check the input param
            if (control == null)
                throw new ArgumentNullException("control");

            // Text is flattened to one line; only one pass is made, so three spaces in a row
            // become two.
            if (sText != null)
            {
                // Replace linebreaks with a space
                sText = sText.Replace("\n", " ");

                // Replace double spaces with a single space
                sText = sText.Replace("  ", " ");
            }

            bool notInTable = !m_controls.ContainsKey(control);
            bool noText = String.IsNullOrEmpty(sText);

            // A control gets a hashtable entry and event hooks only when it first receives
            // non-empty text. Empty text for an unregistered control does nothing.
            if (notInTable)
            {
                if (!noText)
                {
                    // Set tooltip text for this control
                    m_controls[control] = sText;

                    // Register the tool once the control's handle exists.
                    if (!DesignMode)
                    {
                        control.HandleCreated += new System.EventHandler(HandleCreated);
                        control.HandleDestroyed += new System.EventHandler(HandleDestroyed);

                        // This will ensure that the handle is created if the other control
                        // has already been created.
                        if (control.IsHandleCreated)
                            this.HandleCreated(control, EventArgs.Empty);
                    }
                }
            }
            else
            {
                // Clearing the text unregisters the control completely instead of storing an empty
                // tip.
                if (noText)
                {
                    RemoveControl(control);
                    return;
                }

                UpdateControlText(control, sText);
            }

        }
        #endregion

        #region Properties

        /// <summary>Specify whether tooltip is active</summary>
        /// <value>
        /// <p><strong>true</strong> - if the tooltip is active and may be shown when appropriate</p>
        /// <p><strong>false</strong> - if the tooltip is not active and will never be shown</p>
        /// </value>
        /// <remarks>
        /// Tooltips may be activated and deactivated as a whole. This allows a tooltip to be destroyed and recreated
        /// without having to add all the tips again.  Tooltips should be deactivated in any situation in which
        /// invoking a tool tip  would be inappropriate. For example, a tooltip should be deactivated if the
        /// the user is performing a drag and drop operation.
        /// </remarks>
        /// <seealso cref="BalloonToolTip.ShowAlways">ShowAlways Property</seealso>
        [DefaultValue(true)]
        [Category("Misc"), Description("Determines if the tooltip is active.  Tips will not appear if the ToolTip is not active.")]
        public bool Active
        {
            get
            {
                return m_active;
            }
            set
            {
                if (m_active != value)
                {
                    m_active = value;

                    if (m_window.IsHandleCreated)
                        NativeMethods.SendMessage(m_window.Handle, TTM_ACTIVATE, value ? 1 : 0, 0);
                }
            }
        }

        /// <summary>Which controls is the tooltip active for</summary>
        /// <value>
        /// <p><strong>true</strong> - if tooltips are always shown even if control is not active</p>
        /// <p><strong>false</strong> - if tooltips are shown only when the mouse is over the control</p>
        /// </value>
        /// <remarks>
        /// Tooltips may be set to hover over a control or continual display. The latter is useful for
        /// certain controls which are always being monitored (such as a thermometer). In this case,
        /// <b>ShowAlways</b> would be <b>true</b>.
        /// </remarks>
        /// <seealso cref="BalloonToolTip.Active">Active Property</seealso>
        [DefaultValue(false)]
        [Category("Misc"), Description("If true, tips are always displayed, even if the mouse is not over the control")]
        public bool ShowAlways
        {
            get
            {
                return m_showAlways;
            }
            set
            {
                if (value != m_showAlways)
                {
                    m_showAlways = value;

                    if (m_window.IsHandleCreated)
                        SetTrackActive();
                }
            }
        }

        #endregion

        #region IExtenderProvider Members

        bool IExtenderProvider.CanExtend(object extendee)
        {
            return extendee is Control;
        }
        #endregion

        #region  Private Methods

        private NativeMethods.TOOLINFO GetToolInfo(Control control, string text)
        {
            return GetToolInfo(control, text, 0);
        }

        private NativeMethods.TOOLINFO GetToolInfo(Control control, string text, int flags)
        {
            NativeMethods.TOOLINFO toolInfo = new NativeMethods.TOOLINFO(flags);
            // TTF_IDISHWND makes uId the control's window handle, so the tooltip finds a tool by
            // its handle. Reading control.Handle creates the handle if it does not exist yet.
            toolInfo.flags |= TTF_IDISHWND;
            toolInfo.uId = control.Handle;
            toolInfo.text = text;
            return toolInfo;
        }

        #region Event Handlers

        private void HandleCreated(object sender, EventArgs e)
        {
            this.CreateToolTip((Control)sender);
        }

        /// <summary>
        /// When the handle is destroyed the control is removed entirely, so its text is lost. Text
        /// must be set again after the handle is re-created.
        /// </summary>
        private void HandleDestroyed(object sender, EventArgs e)
        {
            this.RemoveControl((Control)sender);
        }

        #endregion

        #region Window Management

        private void SetTrackActive()
        {
            // Called with m_showAlways already updated, it turns tracking on or off for every
            // registered tool.
            foreach (Control control in m_controls.Keys)
            {
                NativeMethods.TOOLINFO toolInfo = GetToolInfo(control, null);

                NativeMethods.SendMessage(m_window.Handle, TTM_TRACKACTIVATE, (m_showAlways ? 1 : 0), ref toolInfo);
            }
        }

        private void CreateToolTip(Control control)
        {
            CreateWindowHandle(control);

            // Add our control to the toolwindow as a "tool"
            String controlText = GetToolTip(control);
            // TTF_SUBCLASS lets the tooltip watch the control's mouse messages itself.
            // TTF_TRANSPARENT passes mouse messages over the tip through to the control.
            NativeMethods.TOOLINFO toolInfo = GetToolInfo(control, controlText, TTF_TRANSPARENT | TTF_SUBCLASS);
            NativeMethods.SendMessage(m_window.Handle, TTM_ADDTOOL, 0, ref toolInfo);

            if (m_showAlways)
                NativeMethods.SendMessage(m_window.Handle, TTM_TRACKACTIVATE, 1, ref toolInfo);

        }

        private void UpdateControlText(Control control, string text)
        {
            // Update the text in the hashtable
            m_controls[control] = text;

            // Update the "tool" text in the tooltip window
            if (control.IsHandleCreated)
            {

                NativeMethods.TOOLINFO toolInfo = GetToolInfo(control, text);
                NativeMethods.SendMessage(m_window.Handle, TTM_UPDATETIPTEXT, 0, ref toolInfo);

            }
        }

        private void RemoveControl(Control control)
        {
            // Ensure that if this extender provider is removed, the control handle destroyed event is unwired
            control.HandleCreated -= new System.EventHandler(HandleCreated);
            control.HandleDestroyed -= new System.EventHandler(HandleDestroyed);

            // Remove from hashtable of tooltips
            m_controls.Remove(control);

           

            // Ensure the tips are removed on a handle destroyed call
            if (m_window.IsHandleCreated)
            {
                NativeMethods.TOOLINFO toolInfo = GetToolInfo(control, null);
                NativeMethods.SendMessage(m_window.Handle, TTM_DELTOOL, 0, ref toolInfo);
            }
        }

        private void CreateWindowHandle(Control control)
        {
            if (!m_window.IsHandleCreated)
            {
                // The first registered control's top-level window owns the one tooltip window that
                // every later tool shares.
                m_window.CreateHandle(control.TopLevelControl);

                // Activation and tracking state are pushed after the window is created, because
                // changes to Active and ShowAlways made earlier only updated the fields.
                NativeMethods.SendMessage(m_window.Handle, TTM_ACTIVATE, m_active ? 1 : 0, 0);

                if (m_showAlways)
                    SetTrackActive();
            }
        }



        #endregion

        #endregion

    }

}
