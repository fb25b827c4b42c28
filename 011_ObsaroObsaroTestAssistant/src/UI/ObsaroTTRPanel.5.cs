using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using MWArrayContainer = Obsaro.ObsaroPlot.MWArrayContainer;
using Obsaro.DTA.Reporting.BusinessRules;
using Obsaro.DTA.Reporting.DataContractSerialization;
using Obsaro.DTA.Reporting.Services;
using Obsaro.DTA.Reporting.ServicesProxy;
using Obsaro.DOA.Common.Communications;
using Obsaro.SFRA6DataModel.kb;
using DtaDfrManagement;
using ObsaroTestAssistant.Infrastructure.CommonCode;
using DtaCommon.Interface;
using DtaCommon.Devices;
using DtaInstrument.Device;
using DtaUtils;
using DtaCommon.Exceptions;
using DtaCommon.Helpers;
using DtaInstrument.Device.Adapter.Special;
using DtaInstrument.Enums;
using DtaInstrument.Exceptions;
using DtaPlot.Common;
using DtaPlot.Plots;
using DtaPlot.Trace;
using DtaTestDevice.Enums.Dfr;
using DtaTestDevice.Settings;
using DtaPlot.Helpers;
using DtaCommon.Enums;
using DtaInstrument.Adapter;
using DtaCommon.Enum;
using DtaCommon.ValueObjects;
using Obsaro.ObsaroPlot;
using Obsaro.ObsaroPlot.MCR;
using Obsaro.DTA.ScannedImage;
using DtaDfrManagement.QuickHelp;
using DtaDevices.Instruments.Special;
using DtaInstrument.Enums.Dfr;
using Obsaro.DTA.Reporting.BusinessRules.Models;
using MCR.GeneratedProxy;
using DtaCommon.Enums.Modes;
using Obsaro.Common.Dta.DataContracts.DFR;
using DtaUtils.ValueObjects;
using Obsaro.DTA.Reporting.Services.Model;
using Obsaro.UI.Grid;
using DtaInstrument.Algorithms;
using Obsaro.UI.Controls;
using Obsaro.ObsaroControls;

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
