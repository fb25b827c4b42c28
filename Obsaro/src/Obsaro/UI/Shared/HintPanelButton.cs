/*
 * Defines flat, borderless command buttons whose colours follow their enabled state, plus helpers
 * that size a button's width to its text. Every convenience constructor chains to the
 * parameterless one, which applies the shared default size, hint font and colours, and wires
 * EnabledChanged to SetStyle so later Enabled changes restyle the button. Width fitting measures
 * text with TextRenderer and applies it directly or under a grow/shrink mode with a minimum. A
 * pulldown subclass shows a shared down-arrow image and reports itself as a pulldown through
 * IHintButton.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Obsaro.Preferences;

namespace Obsaro.UI.Shared
{
    /// <summary>
    /// Summary description for HintPanelButton.
    /// </summary>
    public class HintPanelButton : System.Windows.Forms.Button, IHintButton
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Shared by all instances; changing DefaultButtonSize affects only buttons created
        /// afterwards through the parameterless constructor.
        /// </summary>
        private static Size s_oDefaultSize = new Size (100, 28);
        public static Size DefaultButtonSize
        {
            get { return HintPanelButton.s_oDefaultSize; }
            set { HintPanelButton.s_oDefaultSize = value; }
        }

		public bool IsPulldown { get { return false; } }

        public HintPanelButton (System.ComponentModel.IContainer container)
        {
              // Required for Windows.Forms Class Composition Designer support
              container.Add(this);
              InitializeComponent();

              this.Font = StylePreferences.HintFont;
              this.ForeColor = StylePreferences.CommandBtnEnabledFGColor;
              this.TextAlign = ContentAlignment.MiddleCenter;
              
              // Flat button without a border.
              this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
              this.FlatAppearance.BorderSize = 0;

              SetStyle(true);
        }

        public HintPanelButton () : base ()
        {
              // Required for Windows.Forms Class Composition Designer support
              InitializeComponent();
              this.Size = new Size (HintPanelButton.s_oDefaultSize.Width, HintPanelButton.s_oDefaultSize.Height);

              this.Font = StylePreferences.HintFont;
              this.ForeColor = StylePreferences.CommandBtnEnabledFGColor;
              this.TextAlign = ContentAlignment.MiddleCenter;
              SetStyle(this.Enabled);

              // Flat button without a border.
              this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
              this.FlatAppearance.BorderSize = 0;
              // Keeps colours in step with Enabled, so a button disabled after construction
              // switches to the disabled colours.
              this.EnabledChanged += new EventHandler(HintPanelButton_EnabledChanged);
        }

        public HintPanelButton(string sText) : this (sText, null, null, true) { }
        public HintPanelButton(string sText, EventHandler evtClick) : this(sText, evtClick, null, true) { }
        public HintPanelButton(string sText, EventHandler evtClick, object oTag) : this(sText, evtClick, oTag, true) { }
        public HintPanelButton(string sText, EventHandler evtClick, bool bEnabled) : this(sText, evtClick, null, bEnabled) { }
        public HintPanelButton(string sText, EventHandler evtClick, object oTag, bool bEnabled) : this()
        {
            this.Text = sText;
            // The handler is already subscribed here, so passing false fires EnabledChanged and
            // applies the disabled colours.
            this.Enabled = bEnabled;
            this.Tag = oTag;
            if (evtClick != null)
                this.Click += evtClick;
            // Spaces are stripped from the text, so "Save As" gives "btn_SaveAs"; sText must not
            // be null because Replace is called on it.
            this.Name = "btn_" + sText.Replace(" ", null);
        }

        private void HintPanelButton_EnabledChanged(object sender, EventArgs e)
        {
 	         SetStyle(this.Enabled);
        }

        public enum EButtonAutofitMode
        {
            None,
            GrowOnly,
            ShrinkOnly,
            GrowOrShrink
        }

        /// <summary>
        /// Width becomes exactly the measured text width with no minimum, so short text can make
        /// the button narrower than the default.
        /// </summary>
        public void AutofitToText()
        {
            this.Width = GetTextWidth(this.Text);
        }

        public void SetTextAutoFit(string sText)
        {
            this.Text = sText;
            this.AutofitToText();
        }

        public void SetTextAutoFitMin(string sText)
        {
            SetTextAutoFitMin(sText, EButtonAutofitMode.GrowOrShrink, s_oDefaultSize.Width);
        }
        public void SetTextAutoFitMin(string sText, EButtonAutofitMode eMode)
        {
            SetTextAutoFitMin(sText, eMode, s_oDefaultSize.Width);
        }

        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }

        /// <summary>
        /// The target is the measured width raised to at least iMinWidth, and the mode decides
        /// whether to apply it. With width 100 and minimum 100, text measuring 140 gives 140, which
        /// GrowOnly and GrowOrShrink apply but ShrinkOnly ignores; text measuring 76 gives 100, so
        /// only GrowOrShrink sets it. None never changes the width.
        /// </summary>
        public void SetTextAutoFitMin(string sText, EButtonAutofitMode eMode, int iMinWidth)
        {
            this.Text = sText;

            int iWidth = GetTextWidth(sText);
            iWidth = Math.Max(iMinWidth, iWidth);


            if (eMode == EButtonAutofitMode.GrowOrShrink || 
               (eMode == EButtonAutofitMode.GrowOnly && iWidth > this.Width) ||
               (eMode == EButtonAutofitMode.ShrinkOnly && iWidth < this.Width) )
            {
                this.Width = iWidth;
            }
        }

        public int GetTextWidth(string sText)
        {
            // Adds 10 pixels plus left and right padding to the measured width: text measuring 60
            // with padding 3 per side gives 76.
            return TextRenderer.MeasureText(sText, this.Font).Width + 10 + this.Padding.Horizontal;
        }

        object IHintButton.Tag
        {
            get
            {
                return this.Tag;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // HintPanelButton
            // 
            components = new System.ComponentModel.Container();
        }
        #endregion

        private void SetStyle(bool IsEnabled)
        {
            this.BackColor = IsEnabled ? StylePreferences.CommandBtnEnabledBGColor : StylePreferences.CommandBtnDisabledBGColor;
            ForeColor = IsEnabled ? StylePreferences.CommandBtnEnabledFGColor : StylePreferences.CommandBtnDisabledFGColor;
            this.UseVisualStyleBackColor = false;
        }
    }

    internal class HintButtonPulldown : HintPanelButton, IHintButton
    {
        private static Bitmap s_oDownArrowIcon = null;

        static HintButtonPulldown()
        {          
        }

        /// <summary>
        /// The implicit parameterless base constructor runs first, giving colours and the
        /// EnabledChanged handler; oSize then replaces the default size.
        /// </summary>
        internal HintButtonPulldown (Size oSize, EventHandler evtClick, object oTag)
        {
            // The arrow is loaded once into a static field for all pulldown buttons, and magenta
            // pixels become transparent so the button colour shows around it.
            if (HintButtonPulldown.s_oDownArrowIcon == null)
            {
                 HintButtonPulldown.s_oDownArrowIcon = new Bitmap(typeof(HintPanelMultiButton).Assembly.GetManifestResourceStream("CysaRo.Images.SmDnArrowWhite.bmp")); ;
                 HintButtonPulldown.s_oDownArrowIcon.MakeTransparent(System.Drawing.Color.Magenta);
            }

            this.Tag = oTag;

            this.BackgroundImage = HintButtonPulldown.s_oDownArrowIcon;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.Size = oSize;
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.UseCompatibleTextRendering = true;

            if (evtClick != null)
                this.Click += evtClick;
        }

		/// <summary>
		/// Because this class lists IHintButton again, calls through that interface reach this
		/// member and get true, while a HintPanelButton reference still gets the base false.
		/// </summary>
		public new bool IsPulldown { get { return true; } }

        object IHintButton.Tag
        {
            get
            {
                return this.Tag;
            }
        }
    }
}
