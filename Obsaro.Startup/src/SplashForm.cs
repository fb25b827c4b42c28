/*
 * Shows a borderless, maximized splash window that stretches the supplied image over its whole
 * client area. The form starts at Opacity 0, so it stays unseen until a caller raises the opacity.
 * The constructor builds the controls, assigns the image, turns on double-buffered user painting
 * and makes the form visible at once.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace Obsaro.Startup
{
	public class SplashForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox _ObsaroImagePictureBox;

        public SplashForm( Image oSplashBackground)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_ObsaroImagePictureBox.Image = oSplashBackground;
			
			// Painting only in WM_PAINT with a double buffer keeps the stretched image from
			// flickering as the opacity changes.
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);

			this.BringToFront();
			this.Visible = true;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._ObsaroImagePictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this._ObsaroImagePictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// _ObsaroImagePictureBox
			// 
			this._ObsaroImagePictureBox.BackColor = System.Drawing.SystemColors.Control;
			this._ObsaroImagePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ObsaroImagePictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._ObsaroImagePictureBox.Location = new System.Drawing.Point(0, 0);
			this._ObsaroImagePictureBox.Name = "_ObsaroImagePictureBox";
			this._ObsaroImagePictureBox.Size = new System.Drawing.Size(960, 692);
			this._ObsaroImagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this._ObsaroImagePictureBox.TabIndex = 0;
			this._ObsaroImagePictureBox.TabStop = false;
			// 
			// SplashForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(84)), ((System.Byte)(90)), ((System.Byte)(145)));
			this.ClientSize = new System.Drawing.Size(960, 692);
			this.Controls.Add(this._ObsaroImagePictureBox);
			this.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(84)), ((System.Byte)(90)), ((System.Byte)(145)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashForm";
			this.Opacity = 0;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Startup";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this._ObsaroImagePictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
