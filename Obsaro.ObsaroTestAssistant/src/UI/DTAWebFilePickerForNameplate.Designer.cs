namespace Obsaro.ObsaroTestAssistant.UI
{
    partial class DTAWebFilePickerForNameplate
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
			this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo1 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            Syncfusion.Windows.Forms.Tools.TreeViewAdvVisualStyle treeViewAdvVisualStyle1 = new Syncfusion.Windows.Forms.Tools.TreeViewAdvVisualStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DTAWebFilePickerForNameplate));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblApparatusTypeValue = new System.Windows.Forms.Label();
            this.lblApparatusType = new System.Windows.Forms.Label();
            this.treeDatabases = new Syncfusion.Windows.Forms.Tools.TreeViewAdv();
            this.borderLayout = new Syncfusion.Windows.Forms.Tools.BorderLayout(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnDatabase = new System.Windows.Forms.Button();
            this.grpTop = new System.Windows.Forms.GroupBox();
            this.lblLogoff = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.cmbDatabases = new Syncfusion.Windows.Forms.Tools.ComboDropDown();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.lblNotConnected = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.treeDatabases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderLayout)).BeginInit();
            this.grpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDatabases)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnOK.Location = new System.Drawing.Point(369, 550);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(102, 34);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "$OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnCancel.Location = new System.Drawing.Point(484, 550);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(113, 34);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "$Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblApparatusTypeValue
            // 
            this.lblApparatusTypeValue.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApparatusTypeValue.Location = new System.Drawing.Point(166, 10);
            this.lblApparatusTypeValue.Name = "lblApparatusTypeValue";
            this.lblApparatusTypeValue.Size = new System.Drawing.Size(627, 21);
            this.lblApparatusTypeValue.TabIndex = 18;
            this.lblApparatusTypeValue.Text = "$<Apparatus Type Goes Here>";
            this.lblApparatusTypeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblApparatusType
            // 
            this.lblApparatusType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApparatusType.Location = new System.Drawing.Point(4, 10);
            this.lblApparatusType.Name = "lblApparatusType";
            this.lblApparatusType.Size = new System.Drawing.Size(156, 21);
            this.lblApparatusType.TabIndex = 17;
            this.lblApparatusType.Text = "$Apparatus Type:";
            this.lblApparatusType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // treeDatabases
            // 
            treeNodeAdvStyleInfo1.CheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            treeNodeAdvStyleInfo1.EnsureDefaultOptionedChild = true;
            treeNodeAdvStyleInfo1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            treeNodeAdvStyleInfo1.IntermediateCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            treeNodeAdvStyleInfo1.OptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            treeNodeAdvStyleInfo1.SelectedOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            treeNodeAdvStyleInfo1.TextColor = System.Drawing.Color.DarkBlue;
            this.treeDatabases.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.StyleNamePair("Standard", treeNodeAdvStyleInfo1)});
            this.treeDatabases.BeforeTouchSize = new System.Drawing.Size(308, 279);
            // 
            // 
            // 
            this.treeDatabases.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeDatabases.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.treeDatabases.HelpTextControl.Name = "helpText";
            this.treeDatabases.HelpTextControl.Size = new System.Drawing.Size(49, 15);
            this.treeDatabases.HelpTextControl.TabIndex = 0;
            this.treeDatabases.HelpTextControl.Text = "help text";
            this.treeDatabases.InactiveSelectedNodeForeColor = System.Drawing.SystemColors.ControlText;
            this.treeDatabases.Location = new System.Drawing.Point(409, 166);
            this.treeDatabases.MetroColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(158)))), ((int)(((byte)(218)))));
            this.treeDatabases.Name = "treeDatabases";
            this.treeDatabases.SelectedNodeForeColor = System.Drawing.SystemColors.HighlightText;
            this.treeDatabases.Size = new System.Drawing.Size(308, 279);
            this.treeDatabases.TabIndex = 25;
            this.treeDatabases.Text = "treeViewAdv1";
            treeViewAdvVisualStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            treeViewAdvVisualStyle1.TreeNodeAdvStyle.CheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            treeViewAdvVisualStyle1.TreeNodeAdvStyle.EnsureDefaultOptionedChild = true;
            treeViewAdvVisualStyle1.TreeNodeAdvStyle.IntermediateCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            treeViewAdvVisualStyle1.TreeNodeAdvStyle.OptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            treeViewAdvVisualStyle1.TreeNodeAdvStyle.SelectedOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.treeDatabases.ThemeStyle = treeViewAdvVisualStyle1;
            // 
            // 
            // 
            this.treeDatabases.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.treeDatabases.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeDatabases.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.treeDatabases.ToolTipControl.Name = "toolTip";
            this.treeDatabases.ToolTipControl.Size = new System.Drawing.Size(41, 15);
            this.treeDatabases.ToolTipControl.TabIndex = 1;
            this.treeDatabases.ToolTipControl.Text = "toolTip";
            // 
            // borderLayout
            // 
            this.borderLayout.BottomMargin = 15;
            this.borderLayout.HGap = 0;
            this.borderLayout.HorzFarMargin = 15;
            this.borderLayout.HorzNearMargin = 15;
            this.borderLayout.TopMargin = 1;
            this.borderLayout.VGap = 5;
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // btnDatabase
            // 
            this.btnDatabase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDatabase.Location = new System.Drawing.Point(695, 23);
            this.btnDatabase.Name = "btnDatabase";
            this.btnDatabase.Size = new System.Drawing.Size(42, 35);
            this.btnDatabase.TabIndex = 4;
            this.toolTip1.SetToolTip(this.btnDatabase, "$database");
            this.btnDatabase.UseVisualStyleBackColor = true;
            // 
            // grpTop
            // 
            this.grpTop.Controls.Add(this.lblLogoff);
            this.grpTop.Controls.Add(this.lblUserName);
            this.grpTop.Controls.Add(this.cmbDatabases);
            this.grpTop.Controls.Add(this.lblDatabase);
            this.grpTop.Controls.Add(this.btnDatabase);
            this.grpTop.Controls.Add(this.lblRefresh);
            this.grpTop.Controls.Add(this.lblNotConnected);
            this.grpTop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpTop.ForeColor = System.Drawing.Color.Blue;
            this.grpTop.Location = new System.Drawing.Point(14, 43);
            this.grpTop.Name = "grpTop";
            this.grpTop.Size = new System.Drawing.Size(934, 81);
            this.grpTop.TabIndex = 27;
            this.grpTop.TabStop = false;
            // 
            // lblLogoff
            // 
            this.lblLogoff.AutoSize = true;
            this.lblLogoff.Font = new System.Drawing.Font("Tahoma", 8.930233F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogoff.Location = new System.Drawing.Point(753, 27);
            this.lblLogoff.Name = "lblLogoff";
            this.lblLogoff.Size = new System.Drawing.Size(49, 14);
            this.lblLogoff.TabIndex = 15;
            this.lblLogoff.Text = "$Logoff";
            this.lblLogoff.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserName.ForeColor = System.Drawing.Color.Goldenrod;
            this.lblUserName.Location = new System.Drawing.Point(8, 58);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(108, 13);
            this.lblUserName.TabIndex = 14;
            this.lblUserName.Text = "$logged in as: xxx";
            // 
            // cmbDatabases
            // 
            this.cmbDatabases.BeforeTouchSize = new System.Drawing.Size(445, 25);
            this.cmbDatabases.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDatabases.Location = new System.Drawing.Point(232, 26);
            this.cmbDatabases.MetroColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(158)))), ((int)(((byte)(218)))));
            this.cmbDatabases.Name = "cmbDatabases";
            this.cmbDatabases.PopupControl = this.treeDatabases;
            this.cmbDatabases.Size = new System.Drawing.Size(445, 25);
            this.cmbDatabases.TabIndex = 13;
            // 
            // lblDatabase
            // 
            this.lblDatabase.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDatabase.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblDatabase.Location = new System.Drawing.Point(60, 28);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(156, 21);
            this.lblDatabase.TabIndex = 12;
            this.lblDatabase.Text = "$Database";
            this.lblDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRefresh
            // 
            this.lblRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRefresh.AutoSize = true;
            this.lblRefresh.Font = new System.Drawing.Font("Tahoma", 8.930233F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefresh.Location = new System.Drawing.Point(848, 27);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(55, 14);
            this.lblRefresh.TabIndex = 3;
            this.lblRefresh.Text = "$Refresh";
            this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNotConnected
            // 
            this.lblNotConnected.BackColor = System.Drawing.Color.AliceBlue;
            this.lblNotConnected.Font = new System.Drawing.Font("Tahoma", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotConnected.ForeColor = System.Drawing.Color.BurlyWood;
            this.lblNotConnected.Location = new System.Drawing.Point(363, 36);
            this.lblNotConnected.Name = "lblNotConnected";
            this.lblNotConnected.Size = new System.Drawing.Size(375, 48);
            this.lblNotConnected.TabIndex = 10;
            this.lblNotConnected.Text = "$DtaWeb is not connected";
            this.lblNotConnected.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DTAWebFilePickerForNameplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(967, 610);
            this.ControlBox = false;
            this.Controls.Add(this.grpTop);
            this.Controls.Add(this.treeDatabases);
            this.Controls.Add(this.lblApparatusTypeValue);
            this.Controls.Add(this.lblApparatusType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.DarkBlue;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DTAWebFilePickerForNameplate";
            this.Text = "$Select DTA File";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DTAWebFilePickerForNameplate_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.treeDatabases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderLayout)).EndInit();
            this.grpTop.ResumeLayout(false);
            this.grpTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDatabases)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblApparatusTypeValue;
        private System.Windows.Forms.Label lblApparatusType;
        private Syncfusion.Windows.Forms.Tools.TreeViewAdv treeDatabases;
        private Syncfusion.Windows.Forms.Tools.BorderLayout borderLayout;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox grpTop;
        private System.Windows.Forms.Label lblLogoff;
        private System.Windows.Forms.Label lblUserName;
        private Syncfusion.Windows.Forms.Tools.ComboDropDown cmbDatabases;
        private System.Windows.Forms.Label lblDatabase;
        private System.Windows.Forms.Button btnDatabase;
        private System.Windows.Forms.Label lblRefresh;
        private System.Windows.Forms.Label lblNotConnected;
    }
}
