using System;
using System.Drawing;
using System.Windows.Forms;

using Obsaro.Preferences;

namespace Obsaro.UI.Shared
{
    /// <summary>
    /// Summary description for HintLabel.
    /// </summary>
    public class HintLabel : System.Windows.Forms.Label
    {
        /// <summary>
        /// Leading spaces put in front of the text when an image index is set, so the text starts
        /// to the right of the image.
        /// </summary>
        private const string PAD_SPACE_IMAGE = "          ";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The getter trims leading whitespace, so the image padding never comes back to callers.
        /// Any leading spaces a caller sets in the text are dropped too.
        /// </summary>
        public new string Text
        {
            get
            {
                return base.Text.TrimStart();
            }
            set
            {
                string sNew = value;
                
                // Padding is added only while ImageIndex is zero or more. With no image (-1) the
                // text is stored as given.
                if (base.ImageIndex >= 0)
                    sNew = PAD_SPACE_IMAGE + sNew;

                base.Text = sNew;
            }
        }

        public new int ImageIndex
        {
            get
            {
                return base.ImageIndex;
            }
            set
            {
                base.ImageIndex = value;
                // Sets the text to its own trimmed value so that the padding is added or dropped
                // to match the new image index. Changing the index does not add the padding a
                // second time.
                Text = Text;
            }
        }

        public HintLabel (System.ComponentModel.IContainer container)
        {
              ///
              /// Required for Windows.Forms Class Composition Designer support
              ///
              container.Add(this);
              InitializeComponent();
              ApplyStyle();
        }

        public HintLabel () : base ()
        {
              ///
              /// Required for Windows.Forms Class Composition Designer support
              ///
              InitializeComponent();
              ApplyStyle();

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
            // HintLabel
            //
            components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary>
        /// Sets the hint look: text centred vertically on the left, hint font and colour, and a
        /// transparent background so the host panel's gradient shows through.
        /// </summary>
        private void ApplyStyle()
        {
            TextAlign = ContentAlignment.MiddleLeft;
            this.Font = StylePreferences.HintFont;
            this.ForeColor = StylePreferences.HintForegroundColor;
            this.BackColor = Color.Transparent;
        }
    }
}
