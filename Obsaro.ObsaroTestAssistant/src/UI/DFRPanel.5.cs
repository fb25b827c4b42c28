using Obsaro.Dta.Reporting.Services;
using Obsaro.UI.Grid;
using Solvonex.Instrumentation;
using Syncfusion.Windows.Forms.Grid;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class DfrPanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {
    }
}
