namespace Obsaro.Licensing
{
    partial class ManualActivationDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualActivationDialog));
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlNorth = new System.Windows.Forms.Panel();
            this.lblHeader2 = new System.Windows.Forms.Label();
            this.lblHeader1 = new System.Windows.Forms.Label();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblInstructions = new System.Windows.Forms.LinkLabel();
            this.pnlNorth.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(212, 228, 250);
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnOK.ForeColor = System.Drawing.Color.Navy;
            this.btnOK.Location = new System.Drawing.Point(438, 569);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(133, 38);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "$OK";
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // pnlNorth
            // 
            this.pnlNorth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNorth.Controls.Add(this.lblHeader2);
            this.pnlNorth.Controls.Add(this.lblHeader1);
            this.pnlNorth.Controls.Add(this.pnlLogo);
            this.pnlNorth.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNorth.Location = new System.Drawing.Point(0, 0);
            this.pnlNorth.Name = "pnlNorth";
            this.pnlNorth.Size = new System.Drawing.Size(1008, 79);
            this.pnlNorth.TabIndex = 51;
            // 
            // lblHeader2
            // 
            this.lblHeader2.AutoSize = true;
            this.lblHeader2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHeader2.ForeColor = System.Drawing.Color.Navy;
            this.lblHeader2.Location = new System.Drawing.Point(17, 46);
            this.lblHeader2.Name = "lblHeader2";
            this.lblHeader2.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblHeader2.Size = new System.Drawing.Size(333, 19);
            this.lblHeader2.TabIndex = 53;
            this.lblHeader2.Text = "A license cannot be obtained electronically.";
            this.lblHeader2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeader1
            // 
            this.lblHeader1.AutoSize = true;
            this.lblHeader1.Font = new System.Drawing.Font("Tahoma", 15.68317F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHeader1.ForeColor = System.Drawing.Color.Navy;
            this.lblHeader1.Location = new System.Drawing.Point(17, 14);
            this.lblHeader1.Name = "lblHeader1";
            this.lblHeader1.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblHeader1.Size = new System.Drawing.Size(668, 25);
            this.lblHeader1.TabIndex = 52;
            this.lblHeader1.Text = "$Internet access to the Obsaro License Server is not available.";
            this.lblHeader1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLogo
            // 
            this.pnlLogo.BackgroundImage = (System.Drawing.Image)resources.GetObject("pnlLogo.BackgroundImage");
            this.pnlLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlLogo.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlLogo.Location = new System.Drawing.Point(856, 0);
            this.pnlLogo.Name = "pnlLogo";
            this.pnlLogo.Size = new System.Drawing.Size(150, 77);
            this.pnlLogo.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblInstructions);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1008, 618);
            this.panel1.TabIndex = 55;
            // 
            // lblInstructions
            // 
            this.lblInstructions.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblInstructions.BackColor = System.Drawing.Color.FromArgb(255, 240, 225);
            this.lblInstructions.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblInstructions.ForeColor = System.Drawing.Color.Navy;
            this.lblInstructions.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.lblInstructions.Location = new System.Drawing.Point(34, 100);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblInstructions.Size = new System.Drawing.Size(938, 440);
            this.lblInstructions.TabIndex = 56;
            this.lblInstructions.Text = "$Enter the license key for this product.";
            // 
            // ManualActivationDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(223, 227, 239);
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(1008, 618);
            this.ControlBox = false;
            this.Controls.Add(this.pnlNorth);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 12.11881F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManualActivationDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "$<Product Name> Installation";
            this.pnlNorth.ResumeLayout(false);
            this.pnlNorth.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel pnlNorth;
        private System.Windows.Forms.Label lblHeader1;
        private System.Windows.Forms.Panel pnlLogo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.LinkLabel lblInstructions;
        private System.Windows.Forms.Label lblHeader2;
    }
}
