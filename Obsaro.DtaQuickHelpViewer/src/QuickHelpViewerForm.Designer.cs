using System.Windows.Forms;
using Obsaro.DtaQuickHelpViewer.LocalizedStrings;
using Syncfusion.Windows.Forms;
using Obsaro.DtaQuickHelpViewer.Properties;

namespace Obsaro.DtaQuickHelpViewer
{
    partial class QuickHelpViewerForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickHelpViewerForm));
            this.tabPreview = new System.Windows.Forms.TableLayoutPanel();
            this.txtHelp = new TXTextControl.TextControl();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.pnlPicture = new System.Windows.Forms.Panel();
            this.navSlide = new Syncfusion.Windows.Forms.RecordNavigationBar();
            this.tabPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPreview
            // 
            this.tabPreview.ColumnCount = 2;
            this.tabPreview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tabPreview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tabPreview.Controls.Add(this.txtHelp, 1, 1);
            this.tabPreview.Controls.Add(this.pnlLogo, 1, 0);
            this.tabPreview.Controls.Add(this.pnlPicture, 0, 0);
            this.tabPreview.Controls.Add(this.navSlide, 0, 2);
            this.tabPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPreview.Location = new System.Drawing.Point(0, 0);
            this.tabPreview.Name = "tabPreview";
            this.tabPreview.RowCount = 3;
            this.tabPreview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tabPreview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabPreview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tabPreview.Size = new System.Drawing.Size(784, 562);
            this.tabPreview.TabIndex = 1;
            // 
            // txtHelp
            // 
            this.txtHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHelp.EditMode = TXTextControl.EditMode.ReadOnly;
            this.txtHelp.Font = new System.Drawing.Font("Arial", 10F);
            this.txtHelp.Location = new System.Drawing.Point(512, 128);
            this.txtHelp.Name = "txtHelp";
            this.tabPreview.SetRowSpan(this.txtHelp, 2);
            this.txtHelp.Size = new System.Drawing.Size(269, 431);
            this.txtHelp.TabIndex = 5;
            this.txtHelp.ViewMode = TXTextControl.ViewMode.Normal;
            // 
            // pnlLogo
            // 
            this.pnlLogo.BackgroundImage = Resources.Obsaro_logo;
            this.pnlLogo.BackgroundImageLayout = ImageLayout.Center;
            this.pnlLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLogo.Location = new System.Drawing.Point(512, 3);
            this.pnlLogo.Name = "pnlLogo";
            this.pnlLogo.Size = new System.Drawing.Size(269, 119);
            this.pnlLogo.TabIndex = 1;
            // 
            // pnlPicture
            // 
            this.pnlPicture.BackgroundImageLayout = ImageLayout.Zoom;
            this.pnlPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPicture.Location = new System.Drawing.Point(3, 3);
            this.pnlPicture.Name = "pnlPicture";
            this.tabPreview.SetRowSpan(this.pnlPicture, 2);
            this.pnlPicture.Size = new System.Drawing.Size(503, 523);
            this.pnlPicture.TabIndex = 0;
            // 
            // navSlide
            // 
            this.navSlide.AllowAddNew = false;
            this.navSlide.AllowStepIncrease = false;
            this.navSlide.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.navSlide.CausesValidation = false;
            this.navSlide.DisplayArrowButtons = DisplayArrowButtons.Text;
            this.navSlide.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.navSlide.ForeColor = System.Drawing.Color.DarkBlue;
            this.navSlide.Label = "$Slide";
            this.navSlide.Location = new System.Drawing.Point(169, 532);
            this.navSlide.MaxLabel = "$of";
            this.navSlide.Name = "navSlide";
            this.navSlide.Size = new System.Drawing.Size(170, 27);
            this.navSlide.TabIndex = 3;
            this.navSlide.Text = "navSlide";
            this.navSlide.CurrentRecordChanged += new Syncfusion.Windows.Forms.CurrentRecordChangedEventHandler(this.navSlide_CurrentRecordChanged);
            // 
            // QuickHelpViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.tabPreview);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "QuickHelpViewerForm";
            this.Text = "$Title";
            this.tabPreview.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code

        #region Form fields

        TableLayoutPanel tabPreview;
        Panel pnlPicture;
        Panel pnlLogo;
        TXTextControl.TextControl txtHelp;
        RecordNavigationBar navSlide;
        #endregion
    }
}
