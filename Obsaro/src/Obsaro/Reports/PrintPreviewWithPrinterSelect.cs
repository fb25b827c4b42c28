/*
 * A print preview window whose toolbar Print button is replaced at construction by one that first
 * shows a printer selection dialog. FindToolStrip takes the first ToolStrip among the form's
 * controls. ReplacePrintButton copies the built-in printToolStripButton's text and image into a
 * new item and swaps it in at the front. printItem_Click prints the previewed document only after
 * the user confirms.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

namespace Obsaro.Reports
{
    public class PrintPreviewWithPrinterSelect : PrintPreviewDialog
    {
        public PrintPreviewWithPrinterSelect()
            : base()
        {
            ReplacePrintButton();
        }

        /// <summary>
        /// Print errors are logged at debug level and not shown to the user; the dialog is disposed
        /// in every case.
        /// </summary>
        private void printItem_Click( object oSender, EventArgs e)
        {
            PrintDialog dlgPrint = new PrintDialog();
            dlgPrint.AllowSelection = true;
            dlgPrint.ShowNetwork = true;
            dlgPrint.Document = this.Document;

            try{
                if(dlgPrint.ShowDialog(TopLevelControl)==DialogResult.OK)
                {
                    this.Document.Print();
                }
            }catch(Exception eFail){
                log4net.ILog log = log4net.LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
                log.Debug("Printer error: " + eFail.Message);
                log.Debug(eFail.StackTrace);
            }finally{
                if(dlgPrint!=null)
                {
                    dlgPrint.Dispose();
                }
            }
        }

        private void ReplacePrintButton()
        {
            ToolStrip oToolStrip = FindToolStrip();
            ToolStripItem oPrintOrg = oToolStrip.Items["printToolStripButton"];
            // The new item reuses the original's text and image and is shown as image only. It is
            // inserted at index 0 before the original is removed.
            ToolStripItem oPrintNew = oToolStrip.Items.Add(oPrintOrg.Text, oPrintOrg.Image, new System.EventHandler(this.printItem_Click));
            oPrintNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            oToolStrip.Items.Insert(0, oPrintNew);
            oToolStrip.Items.Remove(oPrintOrg);
        }

        private ToolStrip FindToolStrip()
        {
            foreach (Control oCtl in Controls) {
                if (oCtl is ToolStrip) {
                    return (ToolStrip)oCtl;
                }
            }
            return null;
        }
    }
}
