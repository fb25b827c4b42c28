namespace Obsaro.ObsaroTestAssistant.UI
{
    partial class DfrPlotPanel
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DfrPlotPanel
            // 
            this.Name = "DfrPlotPanel";
            this.Size = new System.Drawing.Size(1570, 664);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
