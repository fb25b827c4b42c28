using Obsaro.Dta.Reporting.Services;
using Obsaro.ObsaroTestAssistant.Data;
using Obsaro.ObsaroTestAssistant.DTO;
using Obsaro.ObsaroTestAssistant.Services;
using CysaRo.Services.Notifications;
using Obsaro.UI.Control.Style;
using Obsaro.UI.Grid;
using Solvonex.Instrumentation;
using Syncfusion.Windows.Forms.Grid;
using SystemLibrary;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class DfrPanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {
        /// <summary>
        /// "G5" is the .NET general format with at most five significant digits, so 0.000123456
        /// shows as 0.00012346 and very large or small values switch to exponent notation.
        /// </summary>
        private static string DOUBLE_FMT = "G5";
    }
}
