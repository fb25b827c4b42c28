/*
 * Lets the user set the X and Y axis ranges of a plot by hand, mark either axis for auto scaling,
 * and set an optional fixed-aspect flag. A caller constructs it with the current auto range, sets
 * the properties, shows it, and reads the same properties back once it closes with OK. The auto
 * range is kept in four fields. Each auto check box's change event runs SetAuto, which locks that
 * axis's two spin boxes and loads them from those fields. Spin box values are decimals, so every
 * range property converts between double and decimal.
 */
namespace Obsaro.Plotting.UI
{
    using Obsaro.UI.Shared;
    using Obsaro.Plotting.LocalizedStrings;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for ManualAxesScaleDialog.
    /// </summary>
    public class ManualAxesScaleDialog : Form
    {
        /// <summary>
        /// Auto range given to the constructor; only the check handlers read it, and nothing
        /// changes it afterwards.
        /// </summary>
        private double m_dAutoXMin;
        private double m_dAutoXMax;
        private double m_dAutoYMin;
        private double m_dAutoYMax;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Handlers are attached only after the auto range is stored, so a check change can never
        /// copy the zero-initialised fields into the spin boxes. Setting AutoX or AutoY to true
        /// after construction fills and locks that axis.
        /// </summary>
        public ManualAxesScaleDialog(bool bShowAspect, double dAutoXMin, double dAutoXMax, double dAutoYMin, double dAutoYMax)
        {
            //
            // Required for designer support.
            //
            this.InitializeComponent();
            // Must follow InitializeComponent, which would otherwise overwrite these texts with
            // the designer ones.
            this.InitializeLiterals();
            // Only hides the box; FixedAspect can still be set and read while it is hidden.
            chkAspect.Visible = bShowAspect;

            m_dAutoXMin = dAutoXMin;
            m_dAutoXMax = dAutoXMax;
            m_dAutoYMin = dAutoYMin;
            m_dAutoYMax = dAutoYMax;

            chkXAuto.CheckStateChanged += chkAuto_XCheckStateChanged;
            chkYAuto.CheckStateChanged += chkAuto_YCheckStateChanged;
        }

        private HintPanelButton btnOK;
        private HintPanelButton btnCancel;
        private System.Windows.Forms.GroupBox grpXAxis;
        /// <summary>
        /// The four spin boxes are the only storage of the range; the XMin, XMax, YMin and YMax
        /// properties read and write them directly.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.NumericUpDownExt spinXMin;
        private Syncfusion.Windows.Forms.Tools.NumericUpDownExt spinXMax;
        private System.Windows.Forms.Label lblXMax;
        private System.Windows.Forms.Label lblXMin;
        private System.Windows.Forms.GroupBox grpYAxis;
        private Syncfusion.Windows.Forms.Tools.NumericUpDownExt spinYMin;
        private Syncfusion.Windows.Forms.Tools.NumericUpDownExt spinYMax;
        private System.Windows.Forms.Label lblYMax;
        private System.Windows.Forms.Label lblYMin;
        private Syncfusion.Windows.Forms.Tools.CheckBoxAdv chkXAuto;
        private Syncfusion.Windows.Forms.Tools.CheckBoxAdv chkYAuto;
        private Syncfusion.Windows.Forms.Tools.CheckBoxAdv chkAspect;

        public double XMin
        {
            get
            {
                // Returns whatever the box holds, whether auto-filled or typed, regardless of
                // AutoX.
                return (double)spinXMin.Value;
            }
            set
            {
                // Each spin box allows -100000000 to 100000000 with 2 decimals, so values are
                // rounded when read back. NaN or infinity cannot be cast to decimal and throw
                // OverflowException.
                spinXMin.Value = (decimal)value;
            }
        }

        public double XMax
        {
            get
            {
                return (double)spinXMax.Value;
            }
            set
            {
                spinXMax.Value = (decimal)value;
            }
        }

        public double YMin
        {
            get
            {
                return (double)spinYMin.Value;
            }
            set
            {
                spinYMin.Value = (decimal)value;
            }
        }

        public double YMax
        {
            get
            {
                return (double)spinYMax.Value;
            }
            set
            {
                spinYMax.Value = (decimal)value;
            }
        }

        public bool AutoX
        {
            get
            {
                // True means the caller should ignore the typed range; the box still holds the
                // auto values loaded by SetAuto.
                return chkXAuto.Checked;
            }
            set
            {
                // Checking fires SetAuto, which overwrites both spin values. Set AutoX before XMin
                // and XMax, or the auto range replaces the manual one.
                chkXAuto.Checked = value;
            }
        }

        public bool AutoY
        {
            get
            {
                return chkYAuto.Checked;
            }
            set
            {
                chkYAuto.Checked = value;
            }
        }

        public bool FixedAspect
        {
            get
            {
                return chkAspect.Checked;
            }
            set
            {
                chkAspect.Checked = value;
            }
        }

        /// <summary>
        /// Replaces the "$"-prefixed designer placeholder texts with localized strings from SR,
        /// covering both groups, all labels, check boxes, buttons and the window title.
        /// </summary>
        private void InitializeLiterals()
        {
            this.grpXAxis.Text = SR.SetXAxisScale;
            this.grpYAxis.Text = SR.SetYAxisScale;
            this.lblXMin.Text = SR.XMin;
            this.lblXMax.Text = SR.XMax;
            this.lblYMin.Text = SR.YMin;
            this.lblYMax.Text = SR.YMax;
            this.chkXAuto.Text = SR.XAuto;
            this.chkYAuto.Text = SR.YAuto;
            this.chkAspect.Text = SR.FixedAspect;
            this.btnOK.Text = SR.OK;
            this.btnCancel.Text  = SR.Cancel;
            this.Text = SR.SetAxesScales;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components owns the two buttons, which InitializeComponent creates with it, so
                // disposing it disposes them.
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The spin box limits use the decimal int[] form lo, mid, hi, flags; a flags word with
        /// only the sign bit set makes each Minimum -100000000. OK and Cancel set DialogResult and
        /// are the AcceptButton and CancelButton, so Enter and Escape also close the dialog with
        /// that result. StartPosition is Manual, so the caller must place the form.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new HintPanelButton(this.components);
            this.btnCancel = new HintPanelButton(this.components);
            this.grpXAxis = new System.Windows.Forms.GroupBox();
            this.chkXAuto = new Syncfusion.Windows.Forms.Tools.CheckBoxAdv();
            this.spinXMin = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            this.spinXMax = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            this.lblXMax = new System.Windows.Forms.Label();
            this.lblXMin = new System.Windows.Forms.Label();
            this.grpYAxis = new System.Windows.Forms.GroupBox();
            this.chkYAuto = new Syncfusion.Windows.Forms.Tools.CheckBoxAdv();
            this.spinYMin = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            this.spinYMax = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            this.lblYMax = new System.Windows.Forms.Label();
            this.lblYMin = new System.Windows.Forms.Label();
            this.chkAspect = new Syncfusion.Windows.Forms.Tools.CheckBoxAdv();
            this.grpXAxis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkXAuto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinXMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinXMax)).BeginInit();
            this.grpYAxis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkYAuto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinYMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinYMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAspect)).BeginInit();
            this.SuspendLayout();
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnOK.Location = new System.Drawing.Point(112, 339);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(109, 28);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "$OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnCancel.Location = new System.Drawing.Point(227, 339);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(109, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "$Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.grpXAxis.Controls.Add(this.chkXAuto);
            this.grpXAxis.Controls.Add(this.spinXMin);
            this.grpXAxis.Controls.Add(this.spinXMax);
            this.grpXAxis.Controls.Add(this.lblXMax);
            this.grpXAxis.Controls.Add(this.lblXMin);
            this.grpXAxis.Location = new System.Drawing.Point(24, 24);
            this.grpXAxis.Name = "grpXAxis";
            this.grpXAxis.Size = new System.Drawing.Size(312, 125);
            this.grpXAxis.TabIndex = 0;
            this.grpXAxis.TabStop = false;
            this.grpXAxis.Text = "$X Axis Scaling";
            this.chkXAuto.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.chkXAuto.GradientEnd = System.Drawing.SystemColors.ControlDark;
            this.chkXAuto.GradientStart = System.Drawing.SystemColors.Control;
            this.chkXAuto.HotBorderColor = System.Drawing.SystemColors.WindowFrame;
            this.chkXAuto.ImageCheckBoxSize = new System.Drawing.Size(13, 13);
            this.chkXAuto.Location = new System.Drawing.Point(123, 94);
            this.chkXAuto.Name = "chkXAuto";
            this.chkXAuto.ShadowColor = System.Drawing.Color.Black;
            this.chkXAuto.ShadowOffset = new System.Drawing.Point(2, 2);
            this.chkXAuto.Size = new System.Drawing.Size(150, 21);
            this.chkXAuto.TabIndex = 4;
            this.chkXAuto.Text = "$Auto scale X Axis";
            this.chkXAuto.ThemesEnabled = false;
            this.spinXMin.Border3DStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.spinXMin.DecimalPlaces = 2;
            this.spinXMin.Location = new System.Drawing.Point(123, 66);
            this.spinXMin.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.spinXMin.Minimum = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.spinXMin.Name = "spinXMin";
            this.spinXMin.Size = new System.Drawing.Size(168, 26);
            this.spinXMin.TabIndex = 3;
            this.spinXMax.Border3DStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.spinXMax.DecimalPlaces = 2;
            this.spinXMax.Location = new System.Drawing.Point(123, 35);
            this.spinXMax.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.spinXMax.Minimum = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.spinXMax.Name = "spinXMax";
            this.spinXMax.Size = new System.Drawing.Size(168, 26);
            this.spinXMax.TabIndex = 1;
            this.lblXMax.AutoSize = true;
            this.lblXMax.Location = new System.Drawing.Point(21, 39);
            this.lblXMax.Name = "lblXMax";
            this.lblXMax.Size = new System.Drawing.Size(94, 18);
            this.lblXMax.TabIndex = 0;
            this.lblXMax.Text = "$X Maximum";
            this.lblXMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblXMin.AutoSize = true;
            this.lblXMin.Location = new System.Drawing.Point(27, 70);
            this.lblXMin.Name = "lblXMin";
            this.lblXMin.Size = new System.Drawing.Size(88, 18);
            this.lblXMin.TabIndex = 2;
            this.lblXMin.Text = "$X Minimum";
            this.lblXMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.grpYAxis.Controls.Add(this.chkYAuto);
            this.grpYAxis.Controls.Add(this.spinYMin);
            this.grpYAxis.Controls.Add(this.spinYMax);
            this.grpYAxis.Controls.Add(this.lblYMax);
            this.grpYAxis.Controls.Add(this.lblYMin);
            this.grpYAxis.Location = new System.Drawing.Point(24, 167);
            this.grpYAxis.Name = "grpYAxis";
            this.grpYAxis.Size = new System.Drawing.Size(312, 125);
            this.grpYAxis.TabIndex = 1;
            this.grpYAxis.TabStop = false;
            this.grpYAxis.Text = "$Y Axis Scaling";
            this.chkYAuto.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.chkYAuto.GradientEnd = System.Drawing.SystemColors.ControlDark;
            this.chkYAuto.GradientStart = System.Drawing.SystemColors.Control;
            this.chkYAuto.HotBorderColor = System.Drawing.SystemColors.WindowFrame;
            this.chkYAuto.ImageCheckBoxSize = new System.Drawing.Size(13, 13);
            this.chkYAuto.Location = new System.Drawing.Point(123, 94);
            this.chkYAuto.Name = "chkYAuto";
            this.chkYAuto.ShadowColor = System.Drawing.Color.Black;
            this.chkYAuto.ShadowOffset = new System.Drawing.Point(2, 2);
            this.chkYAuto.Size = new System.Drawing.Size(150, 21);
            this.chkYAuto.TabIndex = 4;
            this.chkYAuto.Text = "$Auto scale Y Axis";
            this.chkYAuto.ThemesEnabled = false;
            this.spinYMin.Border3DStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.spinYMin.DecimalPlaces = 2;
            this.spinYMin.Location = new System.Drawing.Point(123, 66);
            this.spinYMin.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.spinYMin.Minimum = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.spinYMin.Name = "spinYMin";
            this.spinYMin.Size = new System.Drawing.Size(168, 26);
            this.spinYMin.TabIndex = 3;
            this.spinYMax.Border3DStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            this.spinYMax.DecimalPlaces = 2;
            this.spinYMax.Location = new System.Drawing.Point(123, 35);
            this.spinYMax.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.spinYMax.Minimum = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.spinYMax.Name = "spinYMax";
            this.spinYMax.Size = new System.Drawing.Size(168, 26);
            this.spinYMax.TabIndex = 1;
            this.lblYMax.AutoSize = true;
            this.lblYMax.Location = new System.Drawing.Point(21, 39);
            this.lblYMax.Name = "lblYMax";
            this.lblYMax.Size = new System.Drawing.Size(95, 18);
            this.lblYMax.TabIndex = 0;
            this.lblYMax.Text = "$Y Maximum";
            this.lblYMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblYMin.AutoSize = true;
            this.lblYMin.Location = new System.Drawing.Point(27, 70);
            this.lblYMin.Name = "lblYMin";
            this.lblYMin.Size = new System.Drawing.Size(89, 18);
            this.lblYMin.TabIndex = 2;
            this.lblYMin.Text = "$Y Minimum";
            this.lblYMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAspect.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.chkAspect.GradientEnd = System.Drawing.SystemColors.ControlDark;
            this.chkAspect.GradientStart = System.Drawing.SystemColors.Control;
            this.chkAspect.HotBorderColor = System.Drawing.SystemColors.WindowFrame;
            this.chkAspect.ImageCheckBoxSize = new System.Drawing.Size(13, 13);
            this.chkAspect.Location = new System.Drawing.Point(48, 298);
            this.chkAspect.Name = "chkAspect";
            this.chkAspect.ShadowColor = System.Drawing.Color.Black;
            this.chkAspect.ShadowOffset = new System.Drawing.Point(2, 2);
            this.chkAspect.Size = new System.Drawing.Size(267, 21);
            this.chkAspect.TabIndex = 2;
            this.chkAspect.Text = "$Fixed Aspect Ratio";
            this.chkAspect.ThemesEnabled = false;
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(357, 386);
            this.Controls.Add(this.chkAspect);
            this.Controls.Add(this.grpYAxis);
            this.Controls.Add(this.grpXAxis);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManualAxesScaleDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "$Set Axis Scale";
            this.grpXAxis.ResumeLayout(false);
            this.grpXAxis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkXAuto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinXMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinXMax)).EndInit();
            this.grpYAxis.ResumeLayout(false);
            this.grpYAxis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkYAuto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinYMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinYMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAspect)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void chkAuto_XCheckStateChanged(object sender, EventArgs e)
        {
            // Both handlers pass their own axis controls and stored range to the shared SetAuto,
            // so the two axes behave identically.
            this.SetAuto( this.chkXAuto, this.spinXMin, this.spinXMax, this.m_dAutoXMin, this.m_dAutoXMax);
        }

        private void chkAuto_YCheckStateChanged(object sender, EventArgs e)
        {
            this.SetAuto( this.chkYAuto, this.spinYMin, this.spinYMax, this.m_dAutoYMin, this.m_dAutoYMax);
        }

        /// <summary>
        /// Unchecking re-enables the spin boxes but keeps the auto range in them as the starting
        /// manual values.
        /// </summary>
        private void SetAuto(Syncfusion.Windows.Forms.Tools.CheckBoxAdv oCheckBox, Syncfusion.Windows.Forms.Tools.NumericUpDownExt oMin, Syncfusion.Windows.Forms.Tools.NumericUpDownExt oMax,
                             double dAutoMin, double dAutoMax)
        {
            // Enabled follows the check state on every change, so unchecking unlocks the boxes and
            // checking locks them.
            oMin.Enabled = !oCheckBox.Checked;
            oMax.Enabled = !oCheckBox.Checked;
            if (oCheckBox.Checked)
            {
                // The auto range must lie within the spin box limits, or setting Value fails.
                oMin.Value = (decimal) dAutoMin;
                // Min and max are set one after the other, each checked only against its own
                // limits; for example, an auto range of 0 to 250 shows as 0.00 and 250.00.
                oMax.Value = (decimal) dAutoMax;
            }
        }
    }
}
