using System;
using System.ComponentModel;
using System.Linq;
using log4net;
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Stores information for Diagnostics Sub System tests
    /// </summary>
    public class DiagSubsystem : DiagResults
    {
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(DiagSubsystem));
        private Boolean m_bFieldCalRefInstalled = false;
        private EPassFailStatus m_bDSPCPUTest = EPassFailStatus.NA;
        private EPassFailStatus m_bBackplaneTest = EPassFailStatus.NA;
        private EPassFailStatus m_bHeaterLVPowerTest = EPassFailStatus.NA;
        private EPassFailStatus m_bTimingBoardTest = EPassFailStatus.NA;
        private EPassFailStatus m_bSafetyBoardTest = EPassFailStatus.NA;
        private EPassFailStatus m_bAmpControllerTest = EPassFailStatus.NA;
        private EPassFailStatus m_bGuardBoardTests = EPassFailStatus.NA;
        private EPassFailStatus m_bGuardModeSwitchTest = EPassFailStatus.NA;
        private EPassFailStatus m_bMainRefAssemblyTest = EPassFailStatus.NA;
        private EPassFailStatus m_bCalibrationRefProtectionTest = EPassFailStatus.NA;

        /// <summary>
        /// True if a field cal ref board is installed
        /// </summary>
        public Boolean FieldCalRefInstalled
        {
            get
            {
                return m_bFieldCalRefInstalled;
            }

            set
            {
                m_bFieldCalRefInstalled = value;
            }
        }

        /// <summary>
        /// Test Result for DSP/CPU Board
        /// </summary>
        public EPassFailStatus DSPCPUTest
        {
            get
            {
                return m_bDSPCPUTest;
            }

            set
            {
                m_bDSPCPUTest = value;
            }
        }

        /// <summary>
        /// Test Result for Backplane Board
        /// </summary>
        public EPassFailStatus BackplaneTest
        {
            get
            {
                return m_bBackplaneTest;
            }

            set
            {
                m_bBackplaneTest = value;
            }
        }

        /// <summary>
        /// Test Result for Heater/LV Power
        /// </summary>
        public EPassFailStatus HeaterLVPowerTest
        {
            get
            {
                return m_bHeaterLVPowerTest;
            }

            set
            {
                m_bHeaterLVPowerTest = value;
            }
        }

        /// <summary>
        /// Test Result for Timing Board
        /// </summary>
        public EPassFailStatus TimingBoardTest
        {
            get
            {
                return m_bTimingBoardTest;
            }

            set
            {
                m_bTimingBoardTest = value;
            }
        }

        /// <summary>
        /// Test Result for Safety Board
        /// </summary>
        public EPassFailStatus SafetyBoardTest
        {
            get
            {
                return m_bSafetyBoardTest;
            }

            set
            {
                m_bSafetyBoardTest = value;
            }
        }

        /// <summary>
        /// Test Result for Power Amp Controller Board
        /// </summary>
        public EPassFailStatus AmpControllerTest
        {
            get
            {
                return m_bAmpControllerTest;
            }

            set
            {
                m_bAmpControllerTest = value;
            }
        }

        /// <summary>
        /// Test Result for Guard Board
        /// </summary>
        public EPassFailStatus GuardBoardTests
        {
            get
            {
                return m_bGuardBoardTests;
            }

            set
            {
                m_bGuardBoardTests = value;
            }
        }

        /// <summary>
        /// Test Result for Guard Board Mode Switch
        /// </summary>
        public EPassFailStatus GuardModeSwitchTest
        {
            get
            {
                return m_bGuardModeSwitchTest;
            }

            set
            {
                m_bGuardModeSwitchTest = value;
            }
        }

        /// <summary>
        /// Test Result for Main Reference Assembly
        /// </summary>
        public EPassFailStatus MainRefAssemblyTest
        {
            get
            {
                return m_bMainRefAssemblyTest;
            }

            set
            {
                m_bMainRefAssemblyTest = value;
            }
        }

        /// <summary>
        /// Test Result for Calibration Ref & PT Protection
        /// </summary>
        public EPassFailStatus CalibrationRefProtectionTest
        {
            get
            {
                return m_bCalibrationRefProtectionTest;
            }

            set
            {
                m_bCalibrationRefProtectionTest = value;
            }
        }

        public void Copy(DiagSubsystem oDs)
        {
            base.Copy(oDs);

            FieldCalRefInstalled = oDs.FieldCalRefInstalled;
            DSPCPUTest = oDs.DSPCPUTest;
            BackplaneTest = oDs.BackplaneTest;
            HeaterLVPowerTest = oDs.HeaterLVPowerTest;
            TimingBoardTest = oDs.TimingBoardTest;
            SafetyBoardTest = oDs.SafetyBoardTest;
            AmpControllerTest = oDs.AmpControllerTest;
            GuardBoardTests = oDs.GuardBoardTests;
            GuardModeSwitchTest = oDs.GuardModeSwitchTest;
            MainRefAssemblyTest = oDs.MainRefAssemblyTest;
            CalibrationRefProtectionTest = oDs.CalibrationRefProtectionTest;

            s_oLog.Debug(String.Format("FieldCalRefInstalled:{0}, DSPCPU:{1}, Backplane:{2}, HeaterLVPower:{3}, TimingBoard:{4}, SafetyBoard:{5}, AmpController:{6}, GuardBoard:{7}, GuardMode:{8}, MainRefAssbly:{9}, CalRefProt:{10}",
                FieldCalRefInstalled, DSPCPUTest, BackplaneTest, HeaterLVPowerTest, TimingBoardTest, SafetyBoardTest, AmpControllerTest, GuardBoardTests, GuardModeSwitchTest, MainRefAssemblyTest, CalibrationRefProtectionTest));
        }
    }

    /// <summary>
    /// Stores information for Firmware tests
    /// </summary>
    public class FirmwareResults
    {
        // create log stream                                                               
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(FirmwareResults));

        private bool m_bUploadStart = false;
        private bool m_bBurninStart = false;
        private bool m_bBooting = false;
        private EFirmwareBurninState m_iBurninState = EFirmwareBurninState.UNKNOWN;
        private ComResult m_oComResult = new ComResult();

        /// <summary>
        /// Result of the Firmware Operation.
        /// </summary>
        public ComResult oComResult
        {
            get
            {
                return m_oComResult;
            }
            set
            {
                m_oComResult = value;
            }
        }

        /// <summary>
        /// True if Firmware upload has been started
        /// </summary>
        public bool UploadStart
        {
            get
            {
                return m_bUploadStart;
            }
            set
            {
                m_bUploadStart = value;
            }
        }

        /// <summary>
        /// True if Firmware burnin has been started
        /// </summary>
        public bool BurninStart
        {
            get
            {
                return m_bBurninStart;
            }
            set
            {
                m_bBurninStart = value;
            }
        }

        /// <summary>
        /// Current Burnin state
        /// </summary>
        public EFirmwareBurninState BurninState
        {
            get
            {
                return m_iBurninState;
            }
            set
            {
                m_iBurninState = value;
            }
        }

        /// <summary>
        /// Detected booting is completed or not.
        /// </summary>
        public bool Booting
        {
            get
            {
                return m_bBooting;
            }
            set
            {
                m_bBooting = value;
            }
        }

        /// <summary>
        /// Copies passed instance
        /// </summary>
        /// <param name="oDr"></param>
        public void Copy(FirmwareResults oDr)
        {
            oComResult = oDr.oComResult;
            UploadStart = oDr.UploadStart;
            BurninStart = oDr.BurninStart;
            BurninState = oDr.BurninState;
            Booting = oDr.Booting;

            s_oLog.Debug(String.Format("Uploading: {0}, Burnin: {1}, State: {2}",
                UploadStart, BurninStart, BurninState));
        }
    }

    /// <summary>
    /// Stores information for Diagnositcs Components tests
    /// </summary>
    public class DiagComponents : DiagResults
    {
        private int m_iSlot;
        private int m_iSubSlot;
        private string m_sPartNum;
        private string m_sBoardRev;
        private string m_sPartName;
        private int m_iSerialNum;
        private string m_sTechnician;
        private string m_sDate;

        /// <summary>
        /// Slot number of the board
        /// </summary>
        public int Slot
        {
            get
            {
                return m_iSlot;
            }
            set
            {
                m_iSlot = value;
            }
        }

        /// <summary>
        /// SubSlot number of the board
        /// </summary>
        public int SubSlot
        {
            get
            {
                return m_iSubSlot;
            }
            set
            {
                m_iSubSlot = value;
            }
        }

        /// <summary>
        /// Part number of the board
        /// </summary>
        public string PartNum
        {
            get
            {
                return m_sPartNum;
            }
            set
            {
                m_sPartNum = value;
            }
        }

        /// <summary>
        /// Board revision number
        /// </summary>
        public string BoardRev
        {
            get
            {
                return m_sBoardRev;
            }
            set
            {
                m_sBoardRev = value;
            }
        }

        /// <summary>
        /// Board name
        /// </summary>
        public string PartName
        {
            get
            {
                return m_sPartName;
            }
            set
            {
                m_sPartName = value;
            }
        }

        /// <summary>
        /// Serial number
        /// </summary>
        public int SerialNum
        {
            get
            {
                return m_iSerialNum;
            }
            set
            {
                m_iSerialNum = value;
            }
        }

        /// <summary>
        /// Technician name
        /// </summary>
        public string Technician
        {
            get
            {
                return m_sTechnician;
            }

            set
            {
                m_sTechnician = value;
            }
        }

        /// <summary>
        /// Board manufactured date
        /// </summary>
        public string Date
        {
            get
            {
                return m_sDate;
            }
            set
            {
                m_sDate = value;
            }
        }
    }

    /// <summary>
    /// Wrapping class for Diagnostics tests
    /// </summary>
    internal class Diagnostics
    {
        private DiagResults m_oDiagResults;

        private BackgroundWorker m_oRunner;
        private DoWorkEventArgs m_oWorkEventArgs;
        private M4100Instrument m_oInstrument;
        private IChannel m_oChannel;
        
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(Diagnostics));

        /// <summary>
        /// Init data members of a receiving class instance.
        /// </summary>
        /// <param name="oChannel">IChannel for running the diagnostic test </param>
        /// <param name="oDr">out - Diagnostics result instance </param>
        /// <param name="oInst">Instrument object</param>
        public Diagnostics(IChannel oChannel, DiagResults oDr, M4100Instrument oInst)
        {
            m_oDiagResults = oDr;
            m_oChannel = oChannel;
            m_oInstrument = oInst;
        }

        /// <summary>
        /// Test baord status
        /// </summary>
        /// <param name="oRunner">Background worker</param>
        /// <param name="e">Arguments for the background worker thread</param>
        public void RunDiagStatus(BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            s_oLog.Info("RunDiagStatus: Start");

            m_oRunner = oRunner;
            m_oWorkEventArgs = e;

            RequestCal oInfo = new RequestCal();
            oInfo.Execute(m_oChannel);

            short iCalData;

            // Guard Board
            iCalData = oInfo.CalData.iGuardBoardCal;
            ((DiagStatus)m_oDiagResults).GuardBoard = GetBoardStatus(iCalData, Board.GUARD_CAL);
            m_oRunner.ReportProgress(0, m_oDiagResults);

            // Main Board
            iCalData = oInfo.CalData.iMainReferenceCal;
            ((DiagStatus)m_oDiagResults).MainBoard = GetBoardStatus(iCalData, Board.MAIN_REF_CAL);
            m_oRunner.ReportProgress(0, m_oDiagResults);

            // Field reference calibration
            if (((DiagStatus)m_oDiagResults).FieldCalRefInstalled)
            {
                iCalData = oInfo.CalData.iFieldReferenceCal;
                ((DiagStatus)m_oDiagResults).FieldRef = GetBoardStatus(iCalData, Board.FIELD_REF_CAL);
            }
            else
            {
                ((DiagStatus)m_oDiagResults).FieldRef = EBoardStatus.NA;
            }
            m_oRunner.ReportProgress(0, m_oDiagResults);

            // Guard board hardware version mode switch
            ((DiagStatus)m_oDiagResults).ModeSwitch = GetBoardStatus(2, Board.MODESWITCH_CAL);
            m_oRunner.ReportProgress(0, m_oDiagResults);

            // Bushing Plate Factory
            iCalData = oInfo.CalData.iFactoryCal;
            ((DiagStatus)m_oDiagResults).BPFactory = GetBoardStatus(iCalData, Board.BP_FACTORY_CAL);
            m_oRunner.ReportProgress(0, m_oDiagResults);

            // Bushing Plate Field
            iCalData = oInfo.CalData.iFieldCal;
            ((DiagStatus)m_oDiagResults).BPField = GetBoardStatus(iCalData, Board.BP_FIELD_CAL);
            m_oRunner.ReportProgress(0, m_oDiagResults);
        }

        /// <summary>
        /// Get status of the board 
        /// </summary>
        /// <param name="iDone">Data read from instrument</param>
        /// <param name="eBoard">Board to get status</param>
        /// <returns>Return board status</returns>
        private EBoardStatus GetBoardStatus(short iDone, Board eBoard)
        {
            // Every board query checks for cancellation first; CancelTest throws, so the remaining
            // boards are skipped.
            if (m_oRunner.CancellationPending)
            {
                CancelTest();
            }

            // Check status for passed board 
            CalibrationStatus oStatus = new CalibrationStatus(m_oChannel, eBoard, iDone);
            short iResult = oStatus.Status.reported_status;

            // Save Mode Switch checksum result 
            if (eBoard == Board.MODESWITCH_CAL)
            {
                ((DiagStatus)m_oDiagResults).ModeSwitchChksum = oStatus.Status.checksum_ok;
            }
            
            // Reported status codes: 0 disabled, 1 enabled, 2 NA; any other value maps to NONE.
            if (iResult == 0)
            {
                return EBoardStatus.DISABLED;
            }
            else if (iResult == 1)
            {
                return EBoardStatus.ENABLED;
            }
            else if (iResult == 2)
            {
                return EBoardStatus.NA;
            }
            else
            {
                return EBoardStatus.NONE;
            }
        }

        /// <summary>
        /// Test board components
        /// </summary>
        /// <param name="oRunner">Background worker</param>
        /// <param name="e">Arguments for the background worker thread</param>
        public void RunDiagComponents(BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            s_oLog.Info("RunDiagComponents: Start");
            
            m_oRunner = oRunner;
            m_oWorkEventArgs = e;

            // M4U
            if (m_oInstrument.InstrumentType == EInstrument.INSTR_M4U)
            {
                // M4U boards sit at fixed slot/subslot positions, so only these six are read
                // instead of scanning every slot.
                if (ReadCompListInfo(0, 0)) // Dsp
                {
                    m_oRunner.ReportProgress(0, m_oDiagResults);
                }
                if (ReadCompListInfo(0, 1)) // Igbt
                {
                    m_oRunner.ReportProgress(0, m_oDiagResults);
                }
                if (ReadCompListInfo(0, 2)) // Power Amp
                {
                    m_oRunner.ReportProgress(0, m_oDiagResults);
                }
                if (ReadCompListInfo(0, 3)) // Espi
                {
                    m_oRunner.ReportProgress(0, m_oDiagResults);
                }
                if (ReadCompListInfo(2, 0)) // Timing
                {
                    m_oRunner.ReportProgress(0, m_oDiagResults);
                }
                if (ReadCompListInfo(6, 0)) // Guard
                {
                    m_oRunner.ReportProgress(0, m_oDiagResults);
                }
            }
            // M4100
            else
            {
                // Scans 9 slots by 4 subslots; only positions that answer with the signature are
                // reported.
                for (short iSlot = 0; iSlot < 9; iSlot++) // Slots
                {
                    for (short iSubSlot = 0; iSubSlot < 4; iSubSlot++) // Subslots
                    {
                        if (ReadCompListInfo(iSlot, iSubSlot))
                        {
                            m_oRunner.ReportProgress(0, m_oDiagResults);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Read component list information for the corresponding slot/subslot
        /// </summary>
        /// <param name="iSlot">Slot number</param>
        /// <param name="iSubslot">Subslot number</param>
        /// <returns>Return true if component information was read properly</returns>
        private Boolean ReadCompListInfo(short iSlot, short iSubslot)
        {
            s_oLog.Debug(String.Format("Slot: {0}, Subslot: {1}", iSlot, iSubslot));

            // First read signature to determine if memory is there
            ReadShort oRs = new ReadShort(iSlot, iSubslot, 0);
            oRs.Execute(m_oChannel);

            // A slot without this signature word in its first location has no readable memory and
            // is skipped without an error message.
            if (oRs.iValue != 0x5A0F)
            {
                return false;
            }

            // Save slot and subslot number
            ((DiagComponents)m_oDiagResults).Slot = iSlot;
            ((DiagComponents)m_oDiagResults).SubSlot = iSubslot;

            // data block to receive data
            short[] aiData = new short[256];
            EepromBlock oEb;
            short iStatus;

            // Initialize the container
            SystemInfo.ReadContents(m_oChannel, iSlot, iSubslot, aiData, out iStatus);
            // A read failure sets the error message on the shared result and returns false;
            // callers stop reporting this slot.
            if (iStatus != 0)
            {
                m_oDiagResults.oComResult.Message = EM4kMsg.ComponentListError;
                return false;
            }

            // The data
            oEb = new EepromBlock(aiData);

            // Determine the PartNumber string start offset
            // m4u is special relative to start offset of part num, board rev
            int iStr_offset = 3;
            if (m_oInstrument.InstrumentType == EInstrument.INSTR_M4U)
            {
                if (iSlot == 0 &&
                    iSubslot == 0)
                {
                    iStr_offset = 44;
                }
                if (iSlot == 0 &&
                    iSubslot == 1)
                {
                    iStr_offset = 36;
                }
                if (iSlot == 2 &&
                    iSubslot == 0)
                {
                    iStr_offset = 36;
                }
                if (iSlot == 6 &&
                    iSubslot == 0)
                {
                    iStr_offset = 36;
                }
            }

            // Fill the struct
            ((DiagComponents)m_oDiagResults).PartNum = oEb.ReadString(iStr_offset, 12);
            ((DiagComponents)m_oDiagResults).BoardRev = oEb.ReadString(9, 4);
            ((DiagComponents)m_oDiagResults).PartName = oEb.ReadString(11, 32);
            ((DiagComponents)m_oDiagResults).SerialNum = oEb.ReadInt(27);
            ((DiagComponents)m_oDiagResults).Technician = oEb.ReadString(29, 6);

            ((DiagComponents)m_oDiagResults).Date = oEb.ReadString(33, 2) + "/" +
                oEb.ReadString(34, 2) + "/" +
                oEb.ReadString(35, 2);

            s_oLog.Debug(String.Format("PartNum: {0}, BoardRev: {1}, PartName: {2}, SerialNum: {3}, Technician: {4}, Date: {5}",
                ((DiagComponents)m_oDiagResults).PartNum, ((DiagComponents)m_oDiagResults).BoardRev, ((DiagComponents)m_oDiagResults).PartName, ((DiagComponents)m_oDiagResults).SerialNum,
                ((DiagComponents)m_oDiagResults).Technician, ((DiagComponents)m_oDiagResults).Date));

            return true;
        }

        /// <summary>
        /// Test Thermal profile
        /// </summary>
        /// <param name="oRunner">Background worker</param>
        /// <param name="e">Arguments for the background worker thread</param>
        /// <param name="oInstrument">M4 or M7 instrument</param>
        public void RunDiagThermal(BackgroundWorker oRunner, DoWorkEventArgs e, MInstrument oInstrument)
        {
            s_oLog.Info("RunDiagThermal: Start");

            m_oRunner = oRunner;
            m_oWorkEventArgs = e;

            M4InitializeTest oInit = new M4InitializeTest();
            // for Thermal Monitoring,  Set test type to zero 
            oInit.iTestType = (int)ETest.UNDEFINED;
            oInit.iVoltageSource = 0;
            oInit.iBeeperEnable = (int)BeeperEnable.DISABLE;
            oInit.iStrobeEnforce = (int)StrobeEnforce.IGNORE;
            oInit.iSafetySwitchEnforce = (int)SafetyEnforce.IGNORE;
            oInit.iLvInsertEnforce = (int)LVInsertEnforce.IGNORE;
            // For thermal monitoring the instrument is initialised with every enforcement and the
            // beeper off.
            oInit.iXfmrMaxTempTime = 0xFFFF;
            oInit.fXfmrTemp = 0f;
            oInit.fExtRefCapacitance = 0f;
            oInit.fExtRefResistance = 0f;
            oInit.fExtRefPwrFactor = 0f;
            oInit.iMaxVolts = (int)EMAXVolts.MAXVOLTS1;
            oInit.Execute(m_oChannel);

            // Polls thermal data until the instrument's PerformMeasurement flag becomes true or
            // the worker is cancelled.
            while (!oInstrument.PerformMeasurement)
            {
                if (m_oRunner.CancellationPending)
                {
                    CancelTest();
                }

                RequestThermal oInfo = new RequestThermal();
                oInfo.Execute(m_oChannel);
                ((DiagThermalProfile)m_oDiagResults).ThermalData = oInfo.ThermalData;
                m_oRunner.ReportProgress(0, m_oDiagResults);
            }
        }

        /// <summary>
        /// Test Sub system
        /// </summary>
        /// <param name="oRunner">Background worker</param>
        /// <param name="e">Arguments for the background worker thread</param>
        public void RunDiagSubSystem(BackgroundWorker oRunner, DoWorkEventArgs e, M4100Instrument oInstrument)
        {
            s_oLog.Info("RunDiagSubSystem: Start");

            m_oRunner = oRunner;
            m_oWorkEventArgs = e;

            // Sub system diagnostics are not supported on other instrument types
            if ((m_oInstrument.InstrumentType != EInstrument.INSTR_M4000))
            {
                m_oDiagResults.oComResult.Status = TEST_STATUS.FAIL;
                m_oDiagResults.oComResult.Message = EM4kMsg.DiagnosticNotSupported;
                return;
            }

            Boolean bLowVoltageLeadsConnected;
            ComResult oComRslt = oInstrument.RunM4100LVleadsInserted(out bLowVoltageLeadsConnected);

            // Test failed
            if (oComRslt.Status == TEST_STATUS.FAIL)
            {
                m_oDiagResults.oComResult.Status = TEST_STATUS.FAIL;
                m_oDiagResults.oComResult.Message = oComRslt.Message;
                m_oDiagResults.oComResult.MsgParameter = oComRslt.MsgParameter;
                return;
            }

            // If LV test leads are connected, give warning message
            // before starting the diag test.
            if (bLowVoltageLeadsConnected)
            {
                m_oDiagResults.oComResult.Status = TEST_STATUS.FAIL;
                m_oDiagResults.oComResult.Message = EM4kMsg.LowVoltageLeadsConnected;
                return;
            }

            if (!RunDspTest())
            {
                // Something went wrong
                return;
            }
        }

        /// <summary>
        /// Test DSP board
        /// </summary>
        /// <returns>Return true if test passed</returns>
        private Boolean RunDspTest()
        {
            if (FindBoard("04D-0520-0") == -1)
            {
                m_oDiagResults.oComResult.Status =  TEST_STATUS.FAIL;
                m_oDiagResults.oComResult.Message = EM4kMsg.BoardNotFound;
                m_oDiagResults.oComResult.MsgParameter = "04D-0520-0";
                return false;
            }
            else
            {
                // Success
                return true;
            }
        }

        /// <summary>
        /// Find a board slot
        /// </summary>
        /// <param name="sPartNumber">The part number</param>
        /// <returns>Returns the slot number or -1 if it's not found</returns>
        private int FindBoard(string sPartNumber)
        {
            // save old object data
            DiagResults oSavedResults = m_oDiagResults;

            // get info on each board
            DiagComponents oComponents = new DiagComponents();
            int iFound = -1;
            m_oDiagResults = oComponents;

            // Only subslot 0 of each of the 9 slots is checked; the first slot with a matching
            // part number wins.
            for (short i = 0; i < 9; i++)
            {
                ReadCompListInfo(i, 0);

                // if we have a valid response and the part number matches
                if (oComponents.oComResult.Status != TEST_STATUS.FAIL && oComponents.PartNum == sPartNumber)
                {
                    iFound = i;
                    break;
                }
            }

            // restore object
            m_oDiagResults = oSavedResults;

            return iFound;
        }

        /// <summary>
        /// When the user clicks the Cancel button, flags the worker as cancelled and aborts the running operation.
        /// </summary>
        private void CancelTest()
        {
            // cancel and throw
            m_oWorkEventArgs.Cancel = true;
            throw new CancelException();
        }
    }
}
