using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.SFRA6DataModel.kb;
using Obsaro.UI.Grid;
using Obsaro.UI.Controls;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Gestisce la panel per il relativo Test 
    /// Responsabilita': Gestione dati statici per il settings del test
    /// </summary>

    public partial class ObsaroTTRPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
    {
        /// <summary>
        /// Panel phase choices. The explicit values start at 1, so casting a phase count to this
        /// enum maps 1, 2 or 3 directly. A cast of 0 matches no member.
        /// </summary>
        private enum EPhaseSelection
        {
            Phase1 = 1,
            Phase2 = 2,
            Phase3 = 3
        }

        #region custom
        /// <summary>
        /// Explicit implementation, so the property is reachable only through an IKbSupport
        /// reference. It hands back the form's own TopLevelControl, the control that contains this
        /// panel.
        /// </summary>
        Control IKbSupport.TopLevelControl
        {
            get => TopLevelControl;
        }
        #endregion
    }
}
