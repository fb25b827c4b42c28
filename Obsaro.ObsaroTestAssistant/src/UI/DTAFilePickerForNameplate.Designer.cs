namespace Obsaro.ObsaroTestAssistant.UI
{
    partial class DTAFilePickerForNameplate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DTAFilePickerForNameplate));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnFile = new System.Windows.Forms.ColumnHeader();
            this.columnLocation = new System.Windows.Forms.ColumnHeader();
            this.columnSerialNumber = new System.Windows.Forms.ColumnHeader();
            this.columnSpecialID = new System.Windows.Forms.ColumnHeader();
            this.columnCCTDesignation = new System.Windows.Forms.ColumnHeader();
            this.columnTestSessions = new System.Windows.Forms.ColumnHeader();
            this.columnTestDate = new System.Windows.Forms.ColumnHeader();
            this.columnModifiedDate = new System.Windows.Forms.ColumnHeader();
            this.txtCurrentFolder = new System.Windows.Forms.TextBox();
            this.btnBrowseFolder = new System.Windows.Forms.Button();
            this.lblCurrentFolder = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.processingFilePanel = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblProcessingFiles = new System.Windows.Forms.Label();
            this.lblApparatusType = new System.Windows.Forms.Label();
            this.lblApparatusTypeValue = new System.Windows.Forms.Label();
            this.processingFilePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnOK.Location = new System.Drawing.Point(449, 550);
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
            this.btnCancel.Location = new System.Drawing.Point(564, 550);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(113, 34);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "$Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnFile,
            this.columnLocation,
            this.columnSerialNumber,
            this.columnSpecialID,
            this.columnCCTDesignation,
            this.columnTestSessions,
            this.columnTestDate,
            this.columnModifiedDate});
            this.listView1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView1.ForeColor = System.Drawing.Color.DarkBlue;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(15, 131);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(1096, 404);
            this.listView1.TabIndex = 10;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged);
            // 
            // columnFile
            // 
            this.columnFile.Text = "$File";
            this.columnFile.Width = 158;
            // 
            // columnLocation
            // 
            this.columnLocation.Text = "$Location";
            this.columnLocation.Width = 149;
            // 
            // columnSerialNumber
            // 
            this.columnSerialNumber.Text = "$Serial Number";
            this.columnSerialNumber.Width = 117;
            // 
            // columnSpecialID
            // 
            this.columnSpecialID.Text = "$SpecialID";
            this.columnSpecialID.Width = 126;
            // 
            // columnCCTDesignation
            // 
            this.columnCCTDesignation.Text = "$CCT Designation";
            this.columnCCTDesignation.Width = 140;
            // 
            // columnTestSessions
            // 
            this.columnTestSessions.Text = "$Test Sessions";
            this.columnTestSessions.Width = 96;
            // 
            // columnTestDate
            // 
            this.columnTestDate.Text = "$Test Date";
            this.columnTestDate.Width = 150;
            // 
            // columnModifiedDate
            // 
            this.columnModifiedDate.Text = "$Modified Date";
            this.columnModifiedDate.Width = 154;
            // 
            // txtCurrentFolder
            // 
            this.txtCurrentFolder.Location = new System.Drawing.Point(169, 21);
            this.txtCurrentFolder.Name = "txtCurrentFolder";
            this.txtCurrentFolder.ReadOnly = true;
            this.txtCurrentFolder.Size = new System.Drawing.Size(576, 21);
            this.txtCurrentFolder.TabIndex = 11;
            // 
            // btnBrowseFolder
            // 
            this.btnBrowseFolder.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseFolder.Location = new System.Drawing.Point(763, 20);
            this.btnBrowseFolder.Name = "btnBrowseFolder";
            this.btnBrowseFolder.Size = new System.Drawing.Size(123, 22);
            this.btnBrowseFolder.TabIndex = 12;
            this.btnBrowseFolder.Text = "$Browse...";
            this.btnBrowseFolder.UseVisualStyleBackColor = true;
            this.btnBrowseFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
            // 
            // lblCurrentFolder
            // 
            this.lblCurrentFolder.AutoSize = true;
            this.lblCurrentFolder.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentFolder.Location = new System.Drawing.Point(51, 25);
            this.lblCurrentFolder.Name = "lblCurrentFolder";
            this.lblCurrentFolder.Size = new System.Drawing.Size(109, 16);
            this.lblCurrentFolder.TabIndex = 13;
            this.lblCurrentFolder.Text = "$Current Folder";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // processingFilePanel
            // 
            this.processingFilePanel.Controls.Add(this.progressBar1);
            this.processingFilePanel.Controls.Add(this.lblProcessingFiles);
            this.processingFilePanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.processingFilePanel.Location = new System.Drawing.Point(-1, 53);
            this.processingFilePanel.Name = "processingFilePanel";
            this.processingFilePanel.Size = new System.Drawing.Size(746, 25);
            this.processingFilePanel.TabIndex = 14;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(169, 3);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(577, 22);
            this.progressBar1.TabIndex = 1;
            // 
            // lblProcessingFiles
            // 
            this.lblProcessingFiles.AutoSize = true;
            this.lblProcessingFiles.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProcessingFiles.Location = new System.Drawing.Point(38, 6);
            this.lblProcessingFiles.Name = "lblProcessingFiles";
            this.lblProcessingFiles.Size = new System.Drawing.Size(122, 16);
            this.lblProcessingFiles.TabIndex = 0;
            this.lblProcessingFiles.Text = "$Processing Files:";
            // 
            // lblApparatusType
            // 
            this.lblApparatusType.AutoSize = true;
            this.lblApparatusType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApparatusType.Location = new System.Drawing.Point(38, 95);
            this.lblApparatusType.Name = "lblApparatusType";
            this.lblApparatusType.Size = new System.Drawing.Size(125, 16);
            this.lblApparatusType.TabIndex = 15;
            this.lblApparatusType.Text = "$Apparatus Type:";
            // 
            // lblApparatusTypeValue
            // 
            this.lblApparatusTypeValue.AutoSize = true;
            this.lblApparatusTypeValue.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApparatusTypeValue.Location = new System.Drawing.Point(169, 95);
            this.lblApparatusTypeValue.Name = "lblApparatusTypeValue";
            this.lblApparatusTypeValue.Size = new System.Drawing.Size(212, 16);
            this.lblApparatusTypeValue.TabIndex = 16;
            this.lblApparatusTypeValue.Text = "$<Apparatus Type Goes Here>";
            // 
            // DTAFilePickerForNameplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1126, 610);
            this.ControlBox = false;
            this.Controls.Add(this.lblApparatusTypeValue);
            this.Controls.Add(this.lblApparatusType);
            this.Controls.Add(this.processingFilePanel);
            this.Controls.Add(this.lblCurrentFolder);
            this.Controls.Add(this.btnBrowseFolder);
            this.Controls.Add(this.txtCurrentFolder);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.DarkBlue;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DTAFilePickerForNameplate";
            this.Text = "$Select DTA File";
            this.processingFilePanel.ResumeLayout(false);
            this.processingFilePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.TextBox txtCurrentFolder;
        private System.Windows.Forms.Button btnBrowseFolder;
        private System.Windows.Forms.Label lblCurrentFolder;
        private System.Windows.Forms.ColumnHeader columnFile;
        private System.Windows.Forms.ColumnHeader columnLocation;
        private System.Windows.Forms.ColumnHeader columnSerialNumber;
        private System.Windows.Forms.ColumnHeader columnSpecialID;
        private System.Windows.Forms.ColumnHeader columnCCTDesignation;
        private System.Windows.Forms.ColumnHeader columnTestSessions;
        private System.Windows.Forms.ColumnHeader columnTestDate;
        private System.Windows.Forms.ColumnHeader columnModifiedDate;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Panel processingFilePanel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblProcessingFiles;
        private System.Windows.Forms.Label lblApparatusType;
        private System.Windows.Forms.Label lblApparatusTypeValue;
    }
}
