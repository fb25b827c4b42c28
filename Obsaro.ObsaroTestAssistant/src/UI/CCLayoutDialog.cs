/*
 * A modal WinForms picker that pages through twelve coupling capacitor layout images one at a time
 * and returns the chosen arrangement. A static constructor loads every image once from embedded
 * resources, and all instances share them. Each instance maps the arrangement passed in to a
 * starting index. The Next and Previous handlers move that index, recompute which arrow buttons
 * are enabled and refresh the picture and labels. Two static dictionaries translate between
 * arrangement and index and between index and localized name, and SelectedLayout maps the final
 * index back to an arrangement.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.Properties;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel;
using BelreLio;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Dialog to show all the available layouts for coupling capacitors.
    /// </summary>
    public class CCLayoutDialog : Form
    {
        /// <summary>
        /// The amount of images available for the layouts.
        /// </summary>
        static Int32 IMG_COUNT = 12;

        /// <summary>
        /// Filled by the static constructor so that index i holds resource CCLayout(i+1).jpg. Its
        /// Length of 12 is the upper bound used by the navigation checks and the page label.
        /// </summary>
        static Image[] s_cLayoutImages = new Image[IMG_COUNT];

        /// <summary>
        /// The index of the current image being shown
        /// </summary>
        Int32 m_iCurrentLayout;

        /// <summary>
        /// Associates the ECapArrangement to an index of the s_cLayoutImages array.
        /// </summary>
        /// <remarks>
        /// Because the images don`t follow the order in the enumeration, use this
        /// dictionary to figure out the index.
        /// </remarks>
        static Dictionary<ECapArrangement, Int32> cArrangementIndex = new Dictionary<ECapArrangement, Int32>
        {
            { ECapArrangement.CA2, 0 },
            { ECapArrangement.CA2H1, 1 },
            { ECapArrangement.CA3, 2 },
            { ECapArrangement.CA3H1, 3 },
            { ECapArrangement.CA3H2, 4 },
            { ECapArrangement.CA3H3, 5 },
            { ECapArrangement.CA2AC, 6 },
            { ECapArrangement.CA2H1AC, 7 },
            { ECapArrangement.CA3AC, 8 },
            { ECapArrangement.CA3H1AC, 9 },
            { ECapArrangement.CA3H2AC, 10 },
            { ECapArrangement.CA3H3AC, 11 }
        };

        /// <summary>
        /// Localized display names keyed by the same indexes used as values in cArrangementIndex,
        /// so key 3 gives the name of CA3H1. The names are resolved once, when the type is
        /// initialized.
        /// </summary>
        static Dictionary<Int32, String> cArrangementText = new Dictionary<int, string>
        {
            {0, Dta7DataModelLib.Localizer.EnumString(typeof(ECapArrangement), ECapArrangement.CA2)},
            {1, Dta7DataModelLib.Localizer.EnumString(typeof(ECapArrangement), ECapArrangement.CA2H1)},
            {2, Dta7DataModelLib.Localizer.EnumString(typeof(ECapArrangement), ECapArrangement.CA3)},
            {3, Dta7DataModelLib.Localizer.EnumString(typeof(ECapArrangement), ECapArrangement.CA3H1)},
            {4, Dta7DataModelLib.Localizer.EnumString(typeof(ECapArrangement), ECapArrangement.CA3H2)},
            {5, Dta7DataModelLib.Localizer.EnumString(typeof(ECapArrangement), ECapArrangement.CA3H3)},
            {6, Dta7DataModelLib.Localizer.EnumString(typeof(ECapArrangement), ECapArrangement.CA2AC)},
            {7, Dta7DataModelLib.Localizer.EnumString(typeof(ECapArrangement), ECapArrangement.CA2H1AC)},
            {8, Dta7DataModelLib.Localizer.EnumString(typeof(ECapArrangement), ECapArrangement.CA3AC)},
            {9, Dta7DataModelLib.Localizer.EnumString(typeof(ECapArrangement), ECapArrangement.CA3H1AC)},
            {10, Dta7DataModelLib.Localizer.EnumString(typeof(ECapArrangement), ECapArrangement.CA3H2AC)},
            {11, Dta7DataModelLib.Localizer.EnumString(typeof(ECapArrangement), ECapArrangement.CA3H3AC)}
        };

        private System.ComponentModel.IContainer components = null;
        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
        private PictureBox pictureBox1;
        private Button btnNext;
        private Button btnPrevious;
        private Button btnCancel;
        private Button btnOK;
        private Label lblImageNumber;
        private Label arrangementName;

        /// <summary>
        /// only load all the image only once.
        /// </summary>
        static CCLayoutDialog()
        {
            //load all the images available only once
            for (Int32 iImageIndex = 0; iImageIndex < IMG_COUNT; iImageIndex++)
                s_cLayoutImages[iImageIndex] = GetImage("Obsaro.ObsaroTestAssistant.image.CouplingCapacitorLayouts.CCLayout" + (iImageIndex + 1) + ".jpg");
        }

        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="oCurrentArrangement">The current arrangement to define the default view.</param>
        public CCLayoutDialog(ECapArrangement oCurrentArrangement)
        {
            InitializeComponent();

            // The dictionary indexer throws KeyNotFoundException for an arrangement that is not
            // one of the twelve keys. The resulting index drives the first image, the arrow states
            // and both labels.
            m_iCurrentLayout = cArrangementIndex[oCurrentArrangement];

            //localize
            this.Text = SR.LiveTankLayoutDlg_Title;
            btnOK.Text = SR.LiveTankLayoutDlg_SelectLayout;
            btnCancel.Text = SR.LiveTankLayoutDlg_CancelBtn;
            arrangementName.Text = GetArrangementName(m_iCurrentLayout);

            //look n feel windows
            ConfigureButtons();

            //update the image in the panel
            UpdateLayoutImage();

            // Applies the shared dialog styling once the controls exist. ControlBox is assigned
            // after this call, so its value of true wins over anything the call sets.
            DtaLeafPanelBase.SetCommonDialogProperties(this);
            ControlBox = true;
        }

        private string GetArrangementName(int iCurrentLayout)
        {
            StringBuilder sb = new StringBuilder();

            // Uses a one-based number, so index 0 gives "1. " followed by the localized name of
            // CA2.
            sb.Append((iCurrentLayout + 1).ToString()).Append(". ").Append(cArrangementText[iCurrentLayout]);

            return sb.ToString();
        }

        /// <summary>
        /// Return the layout the user selected. 
        /// </summary>
        public ECapArrangement SelectedLayout
        {
            get
            {
                // Returns the key at position m_iCurrentLayout in the dictionary's enumeration
                // order. For entries added in order with no removals, position 2 is the third
                // entry, CA3, whose value is also 2.
                return cArrangementIndex.ElementAt(m_iCurrentLayout).Key;
            }
        }

        /// <summary>
        /// The user is going to the next image
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // There is no upper clamp here. CheckNextState disables this button once the index
            // reaches 11, which keeps the index inside the image array.
            m_iCurrentLayout++;

            CheckPreviousState();
            CheckNextState();
            UpdateLayoutImage();
        }

        /// <summary>
        /// The user is going back to the previous image
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            m_iCurrentLayout--;

            //make sure we will move backwards
            if (m_iCurrentLayout < 0)
                m_iCurrentLayout = 0;

            // Both checks run after every move. For example, stepping from 1 to 0 disables
            // Previous and re-enables Next.
            CheckPreviousState();
            CheckNextState();
            UpdateLayoutImage();
        }

        /// <summary>
        /// Configure nagigation buttons
        /// </summary>
        private void CheckNextState()
        {
            // With 12 images, Next turns off only at index 11 and is enabled at every lower index.
            if (m_iCurrentLayout == (s_cLayoutImages.Length - 1))
                btnNext.Enabled = false;
            else
                btnNext.Enabled = true;
        }

        /// <summary>
        /// Configure nagigation buttons
        /// </summary>
        private void CheckPreviousState()
        {
            // Uses <= rather than == so that any index at or below zero disables Previous.
            if (m_iCurrentLayout <= 0)
                btnPrevious.Enabled = false;
            else
                btnPrevious.Enabled = true;
        }

        /// <summary>
        /// Update the current image in the panel
        /// </summary>
        private void UpdateLayoutImage()
        {
            pictureBox1.BackgroundImage = s_cLayoutImages[m_iCurrentLayout];
            // The resource format string receives the one-based position and the total, so index 4
            // yields the arguments 5 and 12.
            string sPage = string.Format(SR.LiveTankLayoutDlg_LayoutNumber, (m_iCurrentLayout + 1), s_cLayoutImages.Length);

            lblImageNumber.Text = sPage;
            arrangementName.Text = GetArrangementName(m_iCurrentLayout);
        }

        /// <summary>
        /// Configure the button background and foreground colors. Also make them
        /// rounded!
        /// </summary>
        private void ConfigureButtons()
        {
            // Only OK gets the shared button styling. The arrow states are then set for the
            // starting index, so a dialog opened on CA2 (index 0) starts with Previous disabled.
            DtaLeafPanelBase.ConfigureButton(btnOK, true, true);

            //set the arrows according to the initial image
            CheckPreviousState();
            CheckNextState();
        }

        /// <summary>
        /// OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it. The caller then
            // reads SelectedLayout.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancel
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Get an image from the resources
        /// </summary>
        /// <param name="sName">The fully qualified name in the form <code>'Namespace'.'FolderPath'.'FileName'</code> </param>
        protected static Image GetImage(string sName)
        {
            // The LiveTankBreakerLayoutDialog type is used only to locate its assembly. The name
            // must match the full manifest resource name exactly.
            return BasicGetImage(typeof(LiveTankBreakerLayoutDialog), sName);
        }

        /// <summary>
        /// Get an image from the resources of the assembly holding <code>tThisType</code>
        /// </summary>
        /// <param name="tThisType">A type of the assembly holding the image.</param>
        /// <param name="sName">The fully qualified name of the image.</param>
        protected static Image BasicGetImage(Type tThisType, string sName)
        {
            // GetManifestResourceStream returns null for an unknown name, and Image.FromStream
            // then throws. The stream is left open because a GDI+ image created from a stream
            // needs it for the image's lifetime.
            return Image.FromStream(tThisType.Assembly.GetManifestResourceStream(sName));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The static layout images are shared by
            // all instances and stay loaded.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the picture box, arrow buttons, page label and OK/Cancel buttons inside a
        /// gradient panel that fills a fixed 994x721 client area. The texts assigned here,
        /// including the title, are overwritten by the constructor and UpdateLayoutImage.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CCLayoutDialog));
            this.gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.arrangementName = new Label();
            this.lblImageNumber = new Label();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.btnNext = new Button();
            this.btnPrevious = new Button();
            this.pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).BeginInit();
            this.gradientPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, Color.AliceBlue, Color.AliceBlue);
            this.gradientPanel1.Controls.Add(this.arrangementName);
            this.gradientPanel1.Controls.Add(this.lblImageNumber);
            this.gradientPanel1.Controls.Add(this.btnCancel);
            this.gradientPanel1.Controls.Add(this.btnOK);
            this.gradientPanel1.Controls.Add(this.btnNext);
            this.gradientPanel1.Controls.Add(this.btnPrevious);
            this.gradientPanel1.Controls.Add(this.pictureBox1);
            this.gradientPanel1.Dock = DockStyle.Fill;
            this.gradientPanel1.Location = new Point(0, 0);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new Size(994, 721);
            this.gradientPanel1.TabIndex = 0;
            // 
            // arrangementName
            // 
            this.arrangementName.AutoSize = true;
            this.arrangementName.BackColor = Color.AliceBlue;
            this.arrangementName.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.arrangementName.ForeColor = SystemColors.ControlText;
            this.arrangementName.Location = new Point(34, 15);
            this.arrangementName.Name = "arrangementName";
            this.arrangementName.Size = new Size(85, 13);
            this.arrangementName.TabIndex = 8;
            this.arrangementName.Text = "$Arrangement";
            // 
            // lblImageNumber
            // 
            this.lblImageNumber.AutoSize = true;
            this.lblImageNumber.BackColor = Color.AliceBlue;
            this.lblImageNumber.Font = new Font("Arial", 9.267326F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblImageNumber.ForeColor = Color.DarkBlue;
            this.lblImageNumber.Location = new Point(423, 676);
            this.lblImageNumber.Name = "lblImageNumber";
            this.lblImageNumber.Size = new Size(63, 16);
            this.lblImageNumber.TabIndex = 7;
            this.lblImageNumber.Text = "$10 of 10";
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnCancel.BackColor = Color.FromArgb(212, 228, 250);
            this.btnCancel.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.btnCancel.ForeColor = Color.DarkBlue;
            this.btnCancel.Location = new Point(768, 666);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(135, 32);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "$Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnOK.BackColor = Color.FromArgb(212, 228, 250);
            this.btnOK.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.btnOK.ForeColor = Color.DarkBlue;
            this.btnOK.Location = new Point(616, 666);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(135, 32);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "$Select Layout";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnNext
            // 
            this.btnNext.Image = Resources.btnNextImg;
            this.btnNext.Location = new Point(501, 671);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(25, 24);
            this.btnNext.TabIndex = 2;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Image = Resources.btnPrevImg;
            this.btnPrevious.Location = new Point(380, 671);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new Size(25, 24);
            this.btnPrevious.TabIndex = 1;
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Location = new Point(23, 42);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(950, 600);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // CCLayoutDialog
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(994, 721);
            this.Controls.Add(this.gradientPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CCLayoutDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "LiveTankBreakerLayout";
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).EndInit();
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
