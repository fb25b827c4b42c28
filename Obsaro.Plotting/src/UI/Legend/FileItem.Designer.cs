using System.Drawing;
using System.Windows.Forms;

namespace Obsaro.Plotting.UI.Legend
{
    partial class FileItem
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
			{
				Teardown();

				if( components != null )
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
            this.components = new System.ComponentModel.Container();
            this.cbFileVisible = new Syncfusion.Windows.Forms.Tools.CheckBoxAdv();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblFileNumber = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cbFileVisible)).BeginInit();
            this.SuspendLayout();
            // 
            // cbFileVisible
            // 
            this.cbFileVisible.Checked = true;
            this.cbFileVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFileVisible.Cursor = System.Windows.Forms.Cursors.Default;
            this.cbFileVisible.Location = new System.Drawing.Point(2, 1);
            this.cbFileVisible.MetroColor = System.Drawing.Color.Empty;
            this.cbFileVisible.Name = "cbFileVisible";
            this.cbFileVisible.Size = new System.Drawing.Size(20, 18);
            this.cbFileVisible.StretchImage = false;
            this.cbFileVisible.TabIndex = 0;
            this.cbFileVisible.ThemesEnabled = false;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoEllipsis = true;
            this.lblDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDescription.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.ForeColor = System.Drawing.Color.Black;
            this.lblDescription.Location = new System.Drawing.Point(78, 1);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(352, 18);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "<file name>";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFileNumber
            // 
            this.lblFileNumber.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFileNumber.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileNumber.ForeColor = System.Drawing.Color.Navy;
            this.lblFileNumber.Location = new System.Drawing.Point(26, 1);
            this.lblFileNumber.Name = "lblFileNumber";
            this.lblFileNumber.Size = new System.Drawing.Size(23, 18);
            this.lblFileNumber.TabIndex = 8;
            this.lblFileNumber.Text = "#9.";
            this.lblFileNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ShowAlways = true;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Red;
            this.btnDelete.Font = new System.Drawing.Font("Tahoma", 7.255814F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(53, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(21, 21);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Text = "X";
            this.btnDelete.UseVisualStyleBackColor = false;
            // 
            // FileItem
            // 
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblFileNumber);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.cbFileVisible);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.Name = "FileItem";
            this.Size = new System.Drawing.Size(433, 21);
            ((System.ComponentModel.ISupportInitialize)(this.cbFileVisible)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Syncfusion.Windows.Forms.Tools.CheckBoxAdv cbFileVisible;
        private Label lblFileNumber;
        private Label lblDescription;
        private ToolTip toolTip1;
        protected Button btnDelete;
    }
}
