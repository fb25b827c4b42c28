/*
 * Shows a topmost tool window that lists the cables a test needs and marks each as inserted or
 * not. It stays open while any required cable is missing or a status message is set. Callers push
 * a CableMonitorStatus into UpdateCableIndicators, which turns the required and inserted cables
 * into a per-cable LED state array through RelayUtil and decides whether to show or hide the
 * window. The checkbox list is rebuilt only when the inserted value or the required array differs
 * from the previous call, which is why both are kept in fields. BuildControls uses the hidden
 * designer checkbox chkConn1 as a layout template and stacks one read-only image checkbox per
 * relevant cable.
 */
#region Using Directives

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using log4net;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

using Obsaro.Util;
using Obsaro.DtaCommon;
using Obsaro.ObsaroTestAssistant.UI;

#endregion //Using Directives

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class CableMonitorDialog : Form
    {
        #region Constants

        /// <summary>
        /// BuildControls reads indexes 0 through 15 of the LED state array, so RelayUtil must
        /// return at least this many entries; each index is also cast to EM7NewLedSet for its
        /// label.
        /// </summary>
        private const int NUMBER_OF_LEDS = 16;

        #endregion //Constants

        #region Private Fields

        /// <summary>
        /// Inserted-cable value from the previous update, compared with the next one to decide
        /// whether the checkboxes must be rebuilt.
        /// </summary>
        private ushort usLastInsertedCables;
        private ImageList m_cImages;
        /// <summary>
        /// Starts as an empty array so that the first non-null required array differs by reference
        /// and forces an initial build.
        /// </summary>
        private EM7NewLedSet[] LastRequiredCables = new EM7NewLedSet[0];

        #region Designer Generated Private Fields

        private System.ComponentModel.IContainer components;
        private Label lblCablesRequired;
        private Label lblCheckCable;
        private CheckBoxAdv chkConn1;
        private GroupBox grpCableStatus;

        #endregion //Designer Generated Private Fields

        #endregion //Private Fields

        #region Constructors

        public CableMonitorDialog()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it writes into controls that method creates.
            InitializeLiterals();


            // BuildControls takes image 0 as the unchecked image and image 1 as the checked image
            // from this list.
            this.m_cImages = GeneralImagesHelper.IkkaCheckmarkImageList;
            // chkConn1 only supplies position and font for generated rows; it stays hidden and
            // RemoveAdditionalControls never removes it.
            chkConn1.Hide();
            lblCheckCable.Hide();
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        #endregion //Constructors

        #region Internal Methods

        /// <summary>
        /// Tells the CableMonitorDialog whether it needs to be showing or not, what cable indicators 
        /// it needs to show, what status it is in, whether it needs to upgrade the UI, and whether it needs
        /// to show the "checking cables" label or not
        /// </summary>
        /// <param name="oStatus"> A set of flags that tells the CableMonitorDialog all the information that 
        /// it used to sort out on its own </param>
        internal void UpdateCableIndicators(CableMonitorStatus oStatus)
        {
            // Hiding on a null list returns before the stored last values are updated, so the next
            // call still compares against the last shown state.
            if (oStatus.Hide == true || oStatus.RequiredCables == null)
            {
                this.Hide();
                return;
            }
            EM7NewLedSet[] aoReqs = oStatus.RequiredCables;
            ushort usCabs = oStatus.InsertedCables;

       
            lblCheckCable.Text = oStatus.Label;
            // A null, empty or whitespace-only label hides the banner.
            lblCheckCable.Visible = !string.IsNullOrWhiteSpace(oStatus.Label);

            //convert the cable data  into led
            ELedState[] aoLedState = RelayUtil.DetermineRequiredCablesELedStates(aoReqs, usCabs);

            bool bShouldBeVisible = false;
            // The state array is indexed by each required cable's enum value; a required cable
            // whose value is 3 is checked at aoLedState[3].
            for(int i = 0; i < aoReqs.Length; i++)
            {
                if (aoLedState[(int)aoReqs[i]] == ELedState.Missing)
                {
                    bShouldBeVisible = true;
                }
            }

            // The array test compares references, so a new array with identical contents still
            // triggers a rebuild.
            if (usCabs != usLastInsertedCables ||
                LastRequiredCables != aoReqs) //addition is for Multiple Cable Monitors
            {
                BuildControls(aoLedState);
            }

            usLastInsertedCables = usCabs;
            LastRequiredCables = aoReqs;


            // A non-empty label alone keeps the window shown even when every required cable is
            // inserted.
            if (bShouldBeVisible || !string.IsNullOrWhiteSpace(oStatus.Label))
            {
                this.Show();
            }
            else
            {
                this.Hide();
            }


        }


        /// <summary>
        /// this builds the cable monitor's leds by adding a number of CheckBoxAdvs to the group box 
        /// equal to the number of required cables, and gives them the appropriate colors, text and labels;
        /// this is so it can handle multiple cards that each have a number of unique cable requirements
        /// </summary>
        /// <param name="oLedState"> An array that has checkbox states for all of the possible cables we can get
        /// information for </param>
        private void BuildControls(ELedState[] oLedState)
        {
            RemoveAdditionalControls();
            CheckBoxAdv oControl = chkConn1;
            // Rows stack from the template's top, so the first generated checkbox takes the hidden
            // template's place.
            int iCurrentY = oControl.Top;
            ImageList oImageList = GeneralImagesHelper.IkkaCheckmarkImageList;
            int iCountOfInsertedCables = 0;
            for (int i = 0; i < NUMBER_OF_LEDS; i++)
            {
                ELedState state = oLedState[i];
                
                // Unused and internal cables get no row and take no vertical space.
                if (state == ELedState.CompletelyUnused)
                {
                    continue;
                }
                else if (state == ELedState.Internal)
                {
                    continue;
                }


                oControl = new CheckBoxAdv();
                grpCableStatus.Controls.Add(oControl);
                oControl.Left = chkConn1.Left;
                oControl.Top = iCurrentY;
                oControl.Font = chkConn1.Font;
                // Only the Inserted state shows as checked; every other shown state appears
                // unchecked.
                oControl.Checked = (state == ELedState.Inserted);
                oControl.Text = DtaLib.Localizer.EnumString(typeof(EM7NewLedSet), (EM7NewLedSet)i);
                oControl.ReadOnlyMode = true;
                oControl.ImageCheckBox = true;
              
                oControl.CheckedImage = m_cImages.Images[1];
                oControl.UncheckedImage = m_cImages.Images[0];
                // Leaves a 10-pixel gap: a row whose bottom is at 39 puts the next row's top at
                // 49.
                iCurrentY = oControl.Bottom + 10;
                iCountOfInsertedCables++;
            }

            // The group ends 10 pixels below the next free row position, and the form adds 100
            // pixels for the heading label and the banner.
            this.grpCableStatus.Size = new Size(this.grpCableStatus.Width, iCurrentY + 10);
            this.Height = grpCableStatus.Height + 100;

        }

        /// <summary>
        /// Removes the ledIndicators; used when rebuilding the cable monitor
        /// </summary>
        private void RemoveAdditionalControls()
        {
            // Controls to remove are collected first so the Controls collection is not changed
            // while it is being enumerated.
            var oToRemove = new System.Collections.Generic.List<Control>();
            foreach (Control oControl in grpCableStatus.Controls)
            {
                if (oControl is CheckBoxAdv && oControl != chkConn1)
                {
                    oToRemove.Add(oControl);
                }
            }

            foreach (Control oControl in oToRemove)
            {
                grpCableStatus.Controls.Remove(oControl);
            }
        }

        #endregion //Internal Methods

        #region Private Methods

        /// <summary>
        /// assigns the text in this file to Strings that can be localized and changed into other languages
        /// </summary>
        private void InitializeLiterals()
        {
            this.Text = LocalizedStrings.SR.CableMonitor_CableMonitorHeader;
            lblCablesRequired.Text = LocalizedStrings.SR.CableMonitor_InsertCableMsg;
            grpCableStatus.Text = LocalizedStrings.SR.CableMonitor_CableStatusGrp;
        }

        #endregion //Private Methods


        #region Designer Generated Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCablesRequired = new System.Windows.Forms.Label();
            this.lblCheckCable = new System.Windows.Forms.Label();
            this.chkConn1 = new Syncfusion.Windows.Forms.Tools.CheckBoxAdv();
            this.grpCableStatus = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.chkConn1)).BeginInit();
            this.grpCableStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCablesRequired
            // 
            this.lblCablesRequired.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCablesRequired.Location = new System.Drawing.Point(4, 9);
            this.lblCablesRequired.Name = "lblCablesRequired";
            this.lblCablesRequired.Size = new System.Drawing.Size(447, 26);
            this.lblCablesRequired.TabIndex = 0;
            this.lblCablesRequired.Text = "$Insert the following cables";
            this.lblCablesRequired.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCheckCable
            // 
            this.lblCheckCable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblCheckCable.BackColor = System.Drawing.Color.Khaki;
            this.lblCheckCable.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCheckCable.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblCheckCable.Location = new System.Drawing.Point(0, 180);
            this.lblCheckCable.Name = "lblCheckCable";
            this.lblCheckCable.Size = new System.Drawing.Size(451, 29);
            this.lblCheckCable.TabIndex = 61;
            this.lblCheckCable.Text = "Checking Cables";
            this.lblCheckCable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkConn1
            // 
            this.chkConn1.AutoCheck = false;
            this.chkConn1.AutoHeight = true;
            this.chkConn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConn1.Location = new System.Drawing.Point(134, 19);
            this.chkConn1.MetroColor = System.Drawing.Color.Empty;
            this.chkConn1.Name = "chkConn1";
            this.chkConn1.ReadOnlyMode = true;
            this.chkConn1.Size = new System.Drawing.Size(159, 20);
            this.chkConn1.TabIndex = 62;
            this.chkConn1.Text = "$Sample Connection";
            this.chkConn1.ThemesEnabled = false;
            this.chkConn1.WrapText = false;
            // 
            // grpCableStatus
            // 
            this.grpCableStatus.Controls.Add(this.chkConn1);
            this.grpCableStatus.Location = new System.Drawing.Point(12, 49);
            this.grpCableStatus.Name = "grpCableStatus";
            this.grpCableStatus.Size = new System.Drawing.Size(430, 128);
            this.grpCableStatus.TabIndex = 63;
            this.grpCableStatus.TabStop = false;
            this.grpCableStatus.Text = "$Disconnected cables";
            // 
            // CableMonitorDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(454, 218);
            this.ControlBox = false;
            this.Controls.Add(this.grpCableStatus);
            this.Controls.Add(this.lblCheckCable);
            this.Controls.Add(this.lblCablesRequired);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "CableMonitorDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "$Cable Monitor";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.chkConn1)).EndInit();
            this.grpCableStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion //Designer Generated Code
    }
}
