/*
 * Specializes the RunTest dialog for TestPlanDemag: the constructor passes grid, row selection
 * mode, row mapping and last row number to the base unchanged, so only the displayed texts differ.
 */
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.UI.Grid;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class DemagRunTest : RunTest
    {
        public DemagRunTest(BoundGrid oGrid, ERowSelectionMode eRowSelection, int[] iSelectableDisplayRowToGridRowMapping, int iLastDisplayRowNumber)
            : base(oGrid, eRowSelection, iSelectableDisplayRowToGridRowMapping, iLastDisplayRowNumber)
        {

        }

        protected override void InitializeLiterals()
        {
            this.lblMultiple.Text = SR.F2Dialog_EnterRange;
            this.lblSingle.Text = SR.F2Dialog_EnterSingleRow;
            // The run button, reference example and title use TestPlanDemag strings, while the
            // other captions reuse the shared F2Dialog strings.
            this.btnRun.Text = SR.TestPlanDemag_F2Dialog_Run;
            this.btnCancel.Text = SR.F2Dialog_Cancel;
            this.lblRefrence.Text = SR.F2Dialog_SingleRow;
            this.lblReferenceExample.Text = SR.TestPlanDemag_F2Dialog_SingleRowExample;
            this.Text = SR.TestPlanDemag_F2Dialog_Title;
        }
    }
}
