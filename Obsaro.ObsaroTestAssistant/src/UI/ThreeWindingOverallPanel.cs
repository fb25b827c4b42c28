/*
 * Declares the row and column index constants and instance fields of a partial Windows Forms panel
 * class that derives from DtaInnerTestRunPanelBase, implements ICellChangeListener and IKbSupport,
 * and holds a BoundGrid. The ROW constants are chained from RFIRST, so changing one offset shifts
 * every later row. The RINVISIBLE and RSECTION constants name the gaps and blocks that this chain
 * steps over. Several column constants give different names to the same index.
 */
#region Namespace Imports

using System.Windows.Forms;

using Obsaro.UI.Grid;
using Obsaro.DtaCommon;
using Obsaro.ObsaroTestAssistant.UI;

using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.kb;
using Solvonex.Instrumentation;

#endregion

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// This class defines the Overall Test results panel for three winding
    /// autotransformers.
    /// </summary>
    public partial class ThreeWindingOverallPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
    {
        #region Fields

        // Constant values used for indexing of the grid rows.
        protected const int RFIRST = 3;
        /// <summary>
        /// RHDRW is derived from BSIZ: 5 * 8 gives 40, so changing BSIZ moves RHDRW as well.
        /// </summary>
        protected const int BSIZ = 5;
        protected const int RHDR1 = 1;
        protected const int RHDR2 = 2;
        protected const int RHDRW = (BSIZ * 8);

        // Externally connected windings column size
        protected const int CCONN = 2;

        /// <summary>
        /// CRSLT, CTSTV and CTKV all resolve to column 9, and CREQTSTV and CREQTKV both resolve to
        /// column 7, so a change to one of these does not move the others.
        /// </summary>
        protected const int CRSLT = 9;
        protected const int CNUMS = 2;
        protected const int CHV = 3;
        protected const int CLV = 4;
        protected const int CTV = 5;
        protected const int CMEAS = 6;
        protected const int CREQTSTV = 7;
        protected const int CTSTV = 9;
        protected const int CAMPS = 10;
        protected const int CWATS = 11;
        protected const int CCORR = 12;
        protected const int CPPFM = 13;
        protected const int CPPFC = 14;
        protected const int CCAPT = 15;
        /// <summary>
        /// CHVHT, CWNDH and CHV share column 3, CLOVTRED, CWNBC and CLV share column 4, and
        /// CLOVTBLUE and CTV share column 5.
        /// </summary>
        protected const int CHVHT = 3;
        protected const int CLOVTRED = 4;
        protected const int CLOVTBLUE = 5;
        protected const int CWNDH = 3;
        protected const int CWNBC = 4;
        protected const int RHDO1 = 0;
        protected const int RHDO2 = 3;
        protected const int RHDO3 = 6;
        protected const int RCLCO = 3;
        /// <summary>
        /// RSTN1 to RSTN4 step by 5 (3, 8, 13, 18), then the spacing breaks to 20 and 30, which
        /// equal RSECTIONV1START and RSECTIONV2START.
        /// </summary>
        protected const int RSTN1 = 3;
        protected const int RSTN2 = 8;
        protected const int RSTN3 = 13;
        protected const int RSTN4 = 18;
        protected const int RSTN5 = 20;
        protected const int RSTN6 = 30;
        /// <summary>
        /// Each RCALC row sits three rows below its RSTN counterpart: 3 to 6, 8 to 11, 13 to 16.
        /// </summary>
        protected const int RCALC1 = 6;
        protected const int RCALC2 = 11;
        protected const int RCALC3 = 16;
        protected const int RHDAT = 4;
        protected const int RLDAT = 9;
        protected const int RCALC = 41;
        protected const int RCEND = 43;
        protected const int CIMAGE = 1;
        protected const int CSBUTTON = 2;
        protected const int CREQTKV = 7;
        protected const int CTKV = 9;
        protected const int CAMP = 10;
        protected const int CWAT = 11;
        protected const int CFAC = 12;
        protected const int CMPF = 13;
        protected const int CCPF = 14;
        protected const int CCAP = 15;
        protected const int CEXPSYS = 17;
        protected const int CEXBUTTON = 18;
        protected const int CTESTRATEING = 19;
        protected const int CTESTRICON = 20;
        /// <summary>
        /// The notes header and the notes cells both use column 22, with the notes button just
        /// after it.
        /// </summary>
        protected const int CNOTESHDR = 22;
        protected const int CNOTES = 22;
        protected const int CNOTESBUTTON = 23;
        /// <summary>
        /// The range 17 to 20 spans CEXPSYS, CEXBUTTON, CTESTRATEING and CTESTRICON.
        /// </summary>
        protected const int CESFIRST = 17;
        protected const int CESLAST = 20;
        /// <summary>
        /// Rows 19, 29 and 39 fall directly after RSTN4, RSECTIONV1END and RSECTIONV2END, and 39
        /// also sits just before RCALCULATEDSTART.
        /// </summary>
        protected const int RINVISIBLE1 = 7;
        protected const int RINVISIBLE2 = 12;
        protected const int RINVISIBLE3 = 17;
        protected const int RINVISIBLE4 = 19;
        protected const int RINVISIBLE5 = 29;
        protected const int RINVISIBLE6 = 39;
        protected const int RTESTROW2 = 4;
        protected const int RUPPERSTART = 3;
        /// <summary>
        /// Both sections span nine rows: 20 to 28 and 30 to 38, with row 29 between them and the
        /// calculated block at 40 to 43.
        /// </summary>
        protected const int RSECTIONV1START = 20;
        protected const int RSECTIONV1END = 28;
        protected const int RSECTIONV2START = 30;
        protected const int RSECTIONV2END = 38;
        protected const int RCALCULATEDSTART = 40;
        protected const int RCALCULATEDEND = 43;
        protected const int INTERNAL_CONNECTED_FIRST_IDX = 0;
        protected const int INTERNAL_CONNECTED_LAST_IDX = 12;
        protected const int HV_ISOLATED_FIRST_IDX = 0;
        protected const int HV_ISOLATED_LAST_IDX = 30;
        protected const int HV_TWOCONNECTED_ONEGROUNDED_FIRST_IDX = 0;
        protected const int HV_TWOCONNECTED_ONEGROUNDED_LAST_IDX = 0;

        /// <summary>
        /// Most steps add 1, and the +2 steps skip a row. Traced from 3, the chain gives ROW4 = 6,
        /// ROW5 = 8, ROW9 = 13, ROW13 = 18, ROW14 = 20, ROW22 = 28, ROW23 = 30 and ROW31 = 38. The
        /// skipped rows 7, 12, 17, 19 and 29 equal RINVISIBLE1 to RINVISIBLE5.
        /// </summary>
        private const int ROW1 = RFIRST;
        private const int ROW2 = ROW1 + 1;
        private const int ROW3 = ROW2 + 1;
        private const int ROW4 = ROW3 + 1;
        private const int ROW5 = ROW4 + 2;
        private const int ROW6 = ROW5 + 1;
        private const int ROW7 = ROW6 + 1;
        private const int ROW8 = ROW7 + 1;
        private const int ROW9 = ROW8 + 2;
        private const int ROW10 = ROW9 + 1;
        private const int ROW11 = ROW10 + 1;
        private const int ROW12 = ROW11 + 1;
        private const int ROW13 = ROW12 + 2;
        private const int ROW14 = ROW13 + 2;
        private const int ROW15 = ROW14 + 1;
        private const int ROW16 = ROW15 + 1;
        private const int ROW17 = ROW16 + 1;
        private const int ROW18 = ROW17 + 1;
        private const int ROW19 = ROW18 + 1;
        private const int ROW20 = ROW19 + 1;
        private const int ROW21 = ROW20 + 1;
        private const int ROW22 = ROW21 + 1;
        private const int ROW23 = ROW22 + 2;
        private const int ROW24 = ROW23 + 1;
        private const int ROW25 = ROW24 + 1;
        private const int ROW26 = ROW25 + 1;
        private const int ROW27 = ROW26 + 1;
        private const int ROW28 = ROW27 + 1;
        private const int ROW29 = ROW28 + 1;
        private const int ROW30 = ROW29 + 1;
        private const int ROW31 = ROW30 + 1;

        /// <summary>
        /// Both rows lie in the calculated block from 40 to 43, and CALCCL equals RCEND.
        /// </summary>
        protected const int CALCCH = 42;
        protected const int CALCCL = 43;
        private const int MAXROWNUM = 32;

        private ECircuitDescription[] m_eTestRowCircuits;
        private EPhaseConfiguration m_ePhaseConfiguration;
        private int[] m_iSelectableDisplayRowToGridRowMapping;
        private int m_iLastDisplayRowNumber;

        #region Boilerplate UI Elements

        private System.ComponentModel.IContainer components;
        private BoundGrid grid1;

        #endregion

        #endregion
    }
}
