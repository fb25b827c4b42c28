namespace Obsaro.Plotting.UI
{
	partial class StackedAnalogTimePlot
	{
		private System.ComponentModel.IContainer components = null;
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.signalControl1 = new SignalControl();
			this.SuspendLayout();
			//
			// signalControl1
			//
			this.signalControl1.AllowCyclesTimebase = true;
			this.signalControl1.BackColor = System.Drawing.Color.AliceBlue;
			this.signalControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.signalControl1.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
			this.signalControl1.Location = new System.Drawing.Point(0, 0);
			this.signalControl1.Name = "signalControl1";
			this.signalControl1.NativeLegendVisible = false;
			this.signalControl1.Size = new System.Drawing.Size(1208, 391);
			this.signalControl1.TabIndex = 0;
			//
			// StackedAnalogTimePlot
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.signalControl1);
			this.Name = "SimpleSimulationResultsPlot";
			this.Size = new System.Drawing.Size(1208, 391);
			this.ResumeLayout(false);
		}
		private SignalControl signalControl1;
	}
}
