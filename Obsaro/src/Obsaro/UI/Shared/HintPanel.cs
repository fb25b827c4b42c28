/*
 * Lays out a hint strip on a gradient panel: a placeholder panel, a stretching hint label and a
 * row of caller-supplied controls, all placed by a grid-bag layout manager bound to the panel.
 * BuildUI adds the placeholder and label once at construction. Assigning HintControls clears the
 * panel and rebuilds the whole row, adding the placeholder and label back before the new controls.
 * The label sits in column 1 and takes the spare width, while each hint control gets its own
 * column to its right.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Tools;

using Obsaro.UI.Shared;
using Obsaro.Preferences;

namespace Obsaro.UI.Shared
{
    /// <summary>
    /// Summary description for HintPanel.
    /// </summary>
    public class HintPanel : Syncfusion.Windows.Forms.Tools.GradientPanel
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Last array passed to HintControls and the one the indexer reads, so it is null until
        /// that setter has run.
        /// </summary>
        private System.Windows.Forms.Control[] m_aoHintControls = null;
        
        public System.Windows.Forms.Control[] HintControls
        {
            get
            {
                return m_aoHintControls;
            }
            set
            {
                m_aoHintControls = value;

                // Layout is suspended while controls are swapped, so the manager runs once at
                // ResumeLayout(true) rather than after every Add.
                SuspendLayout();

                // Clearing also removes the placeholder and label, so both are added back with
                // their constraints; a null array leaves only these two.
                Controls.Clear();
                Controls.Add(m_oDeadCell);
                SetDeadCellContraints();
                Controls.Add(m_lblHint);
                SetHintTextConstraints();

                if (value != null)
                {
                    for (int i = 0; i < m_aoHintControls.Length; i++)
                    {
                        // Control i goes to column 2 + i, so the first lands in column 2 just
                        // right of the label, the next in column 3, in array order.
                        SetControlConstraints(m_aoHintControls[i], i);
                        Controls.Add(m_aoHintControls[i]);
                    }
                }

                ResumeLayout(true);
                
            }
        }

        public string HintText
        {
            get { return m_lblHint.Text; }
            set { m_lblHint.Text = value; }
        }

        public HintLabel HintLabel
        {
            get { return m_lblHint; }
        }

        /// <summary>
        /// These initializers run before either constructor body, so BuildUI can rely on the label
        /// and placeholder existing; this layout manager is replaced in BuildUI by one bound to the
        /// panel.
        /// </summary>
        private HintLabel m_lblHint = new HintLabel();
        private GridBagLayout m_oLayoutMgr = new GridBagLayout();
        private Panel m_oDeadCell = new Panel();

        public Panel DeadCell
        {
            get { return m_oDeadCell; }
        }
        

        public HintPanel (System.ComponentModel.IContainer container)
        {
              ///
              /// Required for Windows.Forms Class Composition Designer support
              ///
              container.Add(this);
              InitializeComponent();

              m_oDeadCell.BackColor = StylePreferences.InnerTabInactiveBGColor;
              m_oDeadCell.BorderStyle = BorderStyle.None;
              m_oDeadCell.Bounds = new Rectangle(0, 0, 100, 200);

              ApplyStyle();
              BuildUI();
              
        }

        public HintPanel () : base ()
        {
              ///
              /// Required for Windows.Forms Class Composition Designer support
              ///
              InitializeComponent();
              ApplyStyle();
              BuildUI();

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
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // HintPanel
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        internal void ApplyStyle()
        {
            this.BackgroundColor = new Syncfusion.Drawing.BrushInfo(AdvancedStylePreferences.HintTabBackColor);
        }

        private void BuildUI()
        {
            m_oLayoutMgr = new GridBagLayout( this );
            m_oLayoutMgr.HorzNearMargin = 0;
            
            Controls.Add(m_oDeadCell);
            Controls.Add(m_lblHint);

            SetDeadCellContraints();
            SetHintTextConstraints();
        }

        private void SetDeadCellContraints()
        {

        }

        private void SetHintTextConstraints()
        {
            // The label cannot shrink below 200x23, and weights of 1.0 give it all spare space in
            // the row.
            m_oLayoutMgr.SetMinimumSize(m_lblHint, new Size(200, 23));
            m_oLayoutMgr.SetPreferredSize(m_lblHint, new Size(1000, 65));
            m_oLayoutMgr.SetConstraints(m_lblHint, new GridBagConstraints(1, 0,
                1, 1, 1.0, 1.0, AnchorTypes.None, FillType.Horizontal, new Insets(5, 0, 5, 0)));
        }

        private void SetControlConstraints(Control oControl, int ixBtn)
        {
            // Zero weights keep each control at its own width, so extra width goes to the label,
            // and the insets match the label's.
            m_oLayoutMgr.SetConstraints(oControl, new GridBagConstraints(2+ixBtn, 0,
                1, 1, 0.0, 0.0, AnchorTypes.None, FillType.Vertical, new Insets(5, 0, 5, 0)));
        }

        public Control this[int ixButton]
        {
            get
            {
                // HintControls must hold a non-null array first. The cast means each stored
                // control must be a HintPanelButton, or InvalidCastException results despite the
                // Control return type.
                if (ixButton < 0 || ixButton >= m_aoHintControls.Length)
                    throw new ArgumentOutOfRangeException();

                return (HintPanelButton)m_aoHintControls[ixButton];
            }
        }
    }
}
