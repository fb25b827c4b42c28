/*
 * Lets the user choose an apparatus type for a legacy SFRA trace import and whether all traces
 * should be fetched, then reports the outcome through DialogResult and the static fields. The
 * caller sets CompositeFileType, shows the form modally, and reads SelectedApparatus and
 * FetchAllFiles after it closes. The constructor builds the controls and fills the combo box with
 * a placeholder followed by the localized names from m_cApparatusArray. It also wires the index
 * handler that enables Select. On Load, CompositeFileType decides whether the fetch-all checkbox
 * and its note are shown or the CSV warning is.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.IO;
using Obsaro.ObsaroTestAssistant.IO;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using CysaRo;
using Obsaro.Preferences;
using Obsaro.SFRA6DataModel.model.OldSFRAModel.EquipmentModels;
using Obsaro.ObsaroTestAssistant.Properties;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Modal picker for the apparatus type of legacy SFRA traces. Results go back through the
    /// static fields below, so they carry over between instances.
    /// </summary>
    public class SFRADTAApparatusPicker : Form
    {
        /// <summary>
        /// Written only when Select is accepted. Otherwise it keeps the value from an earlier use
        /// of the dialog.
        /// </summary>
        public static EApparatus SelectedApparatus;
        public static TransformerType SFRAApparatusType;
        /// <summary>
        /// Mirrors chkFetchAll.Checked. The constructor checks the box, so this is true after every
        /// construction, even when the checkbox stays hidden. It changes on every toggle, not only
        /// when Select is accepted.
        /// </summary>
        public static bool FetchAllFiles;
        /// <summary>
        /// Must be set before the dialog is shown, because the Load handler reads it.
        /// </summary>
        public static bool CompositeFileType;
        #region variables and properties        
        private System.ComponentModel.IContainer components = null;
        private Button btnSelect;
        private ComboBox cmbApparatus;
        private Button btnCancel;
        private Label lblInstructions;
        private CheckBox chkFetchAll;
        private Label txtInstructions;
        private Label txtRetrieveAllFiles;
        private Label lblApparatusType;
        private Label txtCSVInfo;
        private PictureBox pictureBox1;
        /// <summary>
        /// Order must match the combo items after the placeholder at index 0.
        /// </summary>
        private readonly EApparatus[] m_cApparatusArray = new EApparatus[]{
            EApparatus.TwoWindingTransformer,
            EApparatus.ThreeWindingTransformer,
            EApparatus.AutotransformerWithoutTertiary,
            EApparatus.AutotransformerWithTertiary,
            EApparatus.DryTypeTransformer,
            EApparatus.Reactor
        };
        #endregion

        #region public methods
        public SFRADTAApparatusPicker()
        {
            // Must run first because it creates every control used below and wires the Click,
            // CheckedChanged and Load handlers.
            InitializeComponent();
            InitializeComboBox();
            // Replaces the designer's placeholder texts with localized strings.
            InitializeLiterals();
            // Subscribed after InitializeComboBox sets index 0, so that initial selection does not
            // run the handler. Select is disabled explicitly below.
            cmbApparatus.SelectedIndexChanged += cmbApparatus_SelectedIndexChanged;
            BackColor = StylePreferences.DefaultPanelBackColor;
            // The CheckedChanged handler is already wired, so this also sets FetchAllFiles to
            // true.
            chkFetchAll.Checked = true;
            // The designer leaves Select enabled, and setting index 0 earlier raised no handler.
            // Select is therefore disabled here until a real apparatus is picked.
            btnSelect.Enabled = false;
        }
        #endregion

        #region internal methods
        private void InitializeComboBox()
        {
            cmbApparatus.Items.Add(SR.SFRA_Force_Select_Apparatus);
            for (int i = 0; i < m_cApparatusArray.Length; i++)
            {
                // Items are added in array order, so combo index i + 1 always corresponds to
                // m_cApparatusArray[i].
                string sTemp = CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), m_cApparatusArray[i]);
                cmbApparatus.Items.Add(sTemp);
            }
            // Shows the placeholder prompt instead of an empty box.
            cmbApparatus.SelectedIndex = 0;
        }

        private void InitializeLiterals()
        {
            Text = SR.SFRA_SelectApparatusType;
            btnSelect.Text = SR.SFRA_SelectButton;
            btnCancel.Text = CysaRo.LocalizedStrings.SR.BtnCancel;
            txtInstructions.Text = SR.SFRA_SelectApparatusInstructions1 + "\r\n" + "\r\n" + SR.SFRA_SelectApparatusInstructions2;
            // Converts bare line feeds in the resource to the platform newline so the label breaks
            // its lines.
            txtRetrieveAllFiles.Text = SR.SFRA_Alternate_Combine_Apparatus.Replace("\n",Environment.NewLine);
            txtCSVInfo.Text = SR.SFRA_CSV_Warning;
            lblApparatusType.Text = SR.SFRA_ApparatusType;
            chkFetchAll.Text = SR.SFRA_IncludeAllTraces;
        }
        #endregion

        #region event handlers
        /// <summary>
        /// Callback to check if the user made a selection of an Apparatus from the list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbApparatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the placeholder prompt and -1 means no selection. Neither enables Select.
            btnSelect.Enabled = (cmbApparatus.SelectedIndex > 0);
        }

        /// <summary>
        /// Callback for the user pressing the select button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            //if the user hasn't made any selection, return Canceled
            if (cmbApparatus.SelectedIndex > 0)
            {
                // Shift by one for the placeholder. For example, SelectedIndex 1 maps to
                // m_cApparatusArray[0], TwoWindingTransformer.
                SelectedApparatus = m_cApparatusArray[cmbApparatus.SelectedIndex - 1];
                // Set together with SelectedApparatus, so an OK result always comes with a
                // selection made in this dialog.
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
            Close();
        }

        /// <summary>
        /// Callback for when the form is loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SFRADTAApparatusPicker_Load(object sender, EventArgs e)
        {
            txtInstructions.Visible = true;
            // txtRetrieveAllFiles and txtCSVInfo share the same location, so only one of them is
            // made visible.
            if (CompositeFileType)
            {
                // Keeps the merge option on by default when the input is a composite file.
                chkFetchAll.Checked = true;
                chkFetchAll.Visible = true;
                txtRetrieveAllFiles.Visible = true;
            }
            else
            {
                // Non-composite input gets the CSV warning. The checkbox stays hidden, but
                // FetchAllFiles keeps the true value set in the constructor.
                txtCSVInfo.Visible = true;
            }
        }

        /// <summary>
        /// Callback when user pressed the cancel button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Also reached by Escape, since btnCancel is the form's CancelButton.
            // SelectedApparatus is left untouched, so callers must check the result before reading
            // it.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Callback for the fetch all checkbox changing values
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkFetchAll_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every change, including the check made in the constructor.
            FetchAllFiles = chkFetchAll.Checked;
        }
        #endregion

        #region designer
        protected override void Dispose(bool disposing)
        {
            // Child controls in Controls are disposed by base.Dispose. Here only the optional
            // components container needs releasing when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SFRADTAApparatusPicker));
            this.btnSelect = new Button();
            this.cmbApparatus = new ComboBox();
            this.btnCancel = new Button();
            this.lblInstructions = new Label();
            this.chkFetchAll = new CheckBox();
            this.txtInstructions = new Label();
            this.txtRetrieveAllFiles = new Label();
            this.lblApparatusType = new Label();
            this.txtCSVInfo = new Label();
            this.pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSelect
            // 
            this.btnSelect.DialogResult = DialogResult.OK;
            this.btnSelect.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.btnSelect.ForeColor = Color.DarkBlue;
            this.btnSelect.Location = new Point(203, 329);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(119, 30);
            this.btnSelect.TabIndex = 17;
            this.btnSelect.Text = "$Select";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            // 
            // cmbApparatus
            // 
            this.cmbApparatus.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbApparatus.ForeColor = Color.Black;
            this.cmbApparatus.FormattingEnabled = true;
            this.cmbApparatus.Location = new Point(226, 134);
            this.cmbApparatus.Name = "cboApparatus";
            this.cmbApparatus.Size = new Size(343, 22);
            this.cmbApparatus.TabIndex = 18;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.btnCancel.ForeColor = Color.DarkBlue;
            this.btnCancel.Location = new Point(345, 329);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(119, 30);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "$Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // lblInstructions
            // 
            this.lblInstructions.AutoSize = true;
            this.lblInstructions.ForeColor = Color.DarkBlue;
            this.lblInstructions.Location = new Point(21, 27);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new Size(0, 13);
            this.lblInstructions.TabIndex = 20;
            // 
            // chkFetchAll
            // 
            this.chkFetchAll.AutoSize = true;
            this.chkFetchAll.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkFetchAll.ForeColor = Color.DarkBlue;
            this.chkFetchAll.Location = new Point(31, 305);
            this.chkFetchAll.Name = "chkFetchAll";
            this.chkFetchAll.Size = new Size(295, 18);
            this.chkFetchAll.TabIndex = 23;
            this.chkFetchAll.Text = "$MergeAllShownTracesFromSameApparatus";
            this.chkFetchAll.UseVisualStyleBackColor = true;
            this.chkFetchAll.Visible = false;
            this.chkFetchAll.CheckedChanged += new EventHandler(this.chkFetchAll_CheckedChanged);
            // 
            // txtInstructions
            // 
            this.txtInstructions.BorderStyle = BorderStyle.None;
            this.txtInstructions.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtInstructions.ForeColor = Color.DarkBlue;
            this.txtInstructions.Location = new Point(82, 43);
            this.txtInstructions.Name = "txtInstructions";
            this.txtInstructions.Size = new Size(566, 89);
            this.txtInstructions.TabIndex = 24;
            this.txtInstructions.Text = resources.GetString("txtInstructions.Text");
            this.txtInstructions.Visible = false;
            // 
            // txtRetrieveAllFiles
            // 
            this.txtRetrieveAllFiles.BorderStyle = BorderStyle.None;
            this.txtRetrieveAllFiles.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtRetrieveAllFiles.ForeColor = Color.DarkBlue;
            this.txtRetrieveAllFiles.Location = new Point(28, 181);
            this.txtRetrieveAllFiles.Name = "txtRetrieveAllFiles";
            this.txtRetrieveAllFiles.Size = new Size(611, 104);
            this.txtRetrieveAllFiles.TabIndex = 25;
            this.txtRetrieveAllFiles.Text = "$Legacy SFRA kept each sweep result in a separate file.  If you'd like to include all of them, (recommended), click on Include All Traces checkbox.";
            this.txtRetrieveAllFiles.Visible = false;
            // 
            // lblApparatusType
            // 
            this.lblApparatusType.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblApparatusType.AutoSize = true;
            this.lblApparatusType.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblApparatusType.ForeColor = Color.DarkBlue;
            this.lblApparatusType.Location = new Point(82, 137);
            this.lblApparatusType.Name = "lblApparatusType";
            this.lblApparatusType.Size = new Size(112, 14);
            this.lblApparatusType.TabIndex = 26;
            this.lblApparatusType.Text = "$Apparatus Type";
            // 
            // txtCSVInfo
            // 
            this.txtCSVInfo.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtCSVInfo.ForeColor = Color.DarkBlue;
            this.txtCSVInfo.Location = new Point(28, 181);
            this.txtCSVInfo.Name = "txtCSVInfo";
            this.txtCSVInfo.Size = new Size(611, 85);
            this.txtCSVInfo.TabIndex = 27;
            this.txtCSVInfo.Text = resources.GetString("txtCSVInfo.Text");
            this.txtCSVInfo.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = Resources.info_icon48;
            this.pictureBox1.Location = new Point(28, 43);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(53, 55);
            this.pictureBox1.TabIndex = 28;
            this.pictureBox1.TabStop = false;
            // 
            // SFRADTAApparatusPicker
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(667, 390);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtCSVInfo);
            this.Controls.Add(this.lblApparatusType);
            this.Controls.Add(this.txtRetrieveAllFiles);
            this.Controls.Add(this.txtInstructions);
            this.Controls.Add(this.chkFetchAll);
            this.Controls.Add(this.lblInstructions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cmbApparatus);
            this.Controls.Add(this.btnSelect);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SFRADTAApparatusPicker";
            this.Text = "$Select Apparatus Type";
            this.Load += new EventHandler(this.SFRADTAApparatusPicker_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
