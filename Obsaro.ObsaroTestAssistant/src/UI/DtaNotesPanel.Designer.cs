using Syncfusion.Windows.Forms.Tools;
namespace Obsaro.ObsaroTestAssistant.UI
{
    partial class DtaNotesPanel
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
            // rtfEditor1
            // 
            this.rtfEditor1.Size = new System.Drawing.Size(1450, 632);
            // 
            // DtaNotesPanel
            // 
            this.Name = "DtaNotesPanel";
            this.Size = new System.Drawing.Size(1450, 632);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
