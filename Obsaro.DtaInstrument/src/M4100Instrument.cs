using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.ComponentModel;

using log4net;
using Obsaro.DtaCommon;
using System.Globalization;
using System.Text;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Implementation of M4100 class
    /// </summary>
    public class M4100Instrument : MDtaInstrument
    {
        #region Fields
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(M4100Instrument));

        public static int s_iM4100MaxDataPacketSize = 1024;  //"ADD_FIRMWARE_BLOCK" instruction only supports a maximum of 1024 bytes
        public static int s_iM4100DefaultChannelTimeout = 5000;  //5 second default channel timeout value.
        #endregion Fields

        #region Properties
        public DateTime GuardBoardCalibrationDate //public access: to get value call: DateTime dt = localobject.GuardBoardCalibrationDate;
        {
            get { return m_oGuardBoardCalibrationDate; }
        }
        private DateTime m_oGuardBoardCalibrationDate;  

        public DateTime MainReferenceCalibrationDate //public access: to get value call: DateTime dt = localobject.MainReferenceCalibrationDate;
        {
            get { return m_oMainReferenceCalibrationDate; }
        }
        private DateTime m_oMainReferenceCalibrationDate; 

        public String TransformerSerialNumber //public access: to get value call: string s = localobject.TransformerSerialNumber;
        {
            get { return m_sTransformerSerialNumber; }
        }
        private string m_sTransformerSerialNumber;

        public String AmpVersion //public access: to get value call: string s = localobject.AmpVersion;
        {
            get { return m_sAmpVersion; }
        }
        private string m_sAmpVersion = string.Empty;

        public int AmpFirmwareMajorRevision //public access: to get value call: int i = localobject.AmpFirmwareMajorRevision;
        {
            get { return m_iAmpFirmwareMajorRev; }
        }
        private int m_iAmpFirmwareMajorRev;

        public int AmpFirmwareBuildNumber //public access: to get value call: int i = localobject.AmpFirmwareBuildNumber;
        {
            get { return m_iAmpFirmwareBuildNumber; }
        }
        private int m_iAmpFirmwareBuildNumber;

        public ECalibrationBoard CalBoard { get; set; }

        public String CalBoardSerial { get; set; }
        #endregion Properties

        //----------------    Start: Class Member Variables, Parameters and Structures ------------
        public float[] Resistor = new float[5];
        public float[] PoleFreq = new float[5];
        public float[] GainCoeffs = new float[10];
        public float[] PhaseCoeffs = new float[10];
        //----------------    End: Class Member Variables, Parameters and Structures ------------

        #region Constructor
        public M4100Instrument()
        {
            IsSimulated = false;
            m_eInstrumentType = EInstrument.INSTR_M4I;  //Default, but could be M4000
            m_sAmpVersion = string.Empty;
            CalBoard = ECalibrationBoard.NONE;
            CalBoardSerial = "";
        }
        #endregion Constructor

        #region Public Methods
        //---------------------------------------- CanConnect ----------------------------------
        /// <summary>
        /// CanConnect: Attempts to connect to the M4100 instrument. This processes
        ///     various pieces of data on the instrument using various "modbus"
        ///     message commands.
        ///     
        ///     Starts by checking what instrument has been detected.  If we find a response message
        ///     from an M4100 instrument, it will process the following modbus commands
        ///         1. GetFirmwareRevision
        ///         2. GetSerialNumbers
        ///         3. RunM4100CalibrateStatus
        /// </summary>
        /// <returns>
        ///     True - The instrument is connected, and we have successfully processed
        ///            the modbus commands above, then sets the local conn status variable to true
        ///     False - Unable to get any board response, or no errors then sets the local conn status variable
        ///             to false
        /// </returns>
        public override bool CanConnect()
        {
            bool bConnectGood = false;
            EInstrument iType = EInstrument.Undefined;
            InstrumentID oID = new InstrumentID();

            M4100InstrumentID m4IID = new M4100InstrumentID();
            bool cmdGood = false;

            //Determine what instrument we are connecting to
            iType = DetermineInstrumentType(oID);

            // Any defined type counts as connected, even if the serial number read fails. In that
            // case oID keeps its serial number and the amplifier fields are not updated.
            if (iType != EInstrument.Undefined)
            {
                //We found an M4100 type Instrument, 
                //process all the other connection information the board needs
                m4IID.eInstrumentType = iType;
                m4IID.iFirmwareMajor = oID.iFirmwareMajor;
                m4IID.iFirmwareMinor = oID.iFirmwareMinor;

                //Get Serial number and Pucid, these commands are dependent on firmware version number
                cmdGood = GetSerialNumberAndPucId(m4IID);

                bConnectGood = true;     //Assume everything is ok, if we connected to the instrument
            }

            if (cmdGood)
            {
                oID.sSerialNumber = String.Format("{0}", m4IID.iSerialNumber);
            }

            if (bConnectGood) //at least connected, save values
            {
                m_eInstrumentType = iType;
                m_sSerialNumber = oID.sSerialNumber;
                m_sFirmwareRevision = oID.sFirmwareRevision;
                m_iFirmwareMajorRev = oID.iFirmwareMajor;
                m_iFirmwareMinorRev = oID.iFirmwareMinor;

                if (cmdGood)
                {
                    m_sTransformerSerialNumber = m4IID.sTransformerSerialNumber;
                    m_sAmpVersion = m4IID.sAmpVersion;
                    m_iAmpFirmwareMajorRev = m4IID.iVersion;
                    m_iAmpFirmwareBuildNumber = m4IID.iBuild;
                }
            }

            //The following checks might be the longest part of the connect process.
            //By doing the connect first, the steps later won't wait until after the connect
            //to obtain cal dates, for example, and thus some of the steps later will return quicker,
            //as if they are already gotten
            if (bConnectGood)
            {
                // Calibration dates are read only after connecting. A calibration failure does not
                // change the connect result.
                RunM4100CalibrateStatus();

                s_oLog.Info(String.Format("Calibration Dates -- Field: {0}, Factory: {1}, Guard Board: {2}, Main Reference: {3}", FieldCalibrationDate, FactoryCalibrationDate, GuardBoardCalibrationDate, MainReferenceCalibrationDate));
            }

            return bConnectGood;
        }
        #endregion Public Methods
        
        #region Public Connection Methods

        private class M4100InstrumentID
        {
            public EInstrument eInstrumentType;
            public int iFirmwareMajor;
            public int iFirmwareMinor;
            public UInt32 iSerialNumber;  //PPC or Xscale serial number
            public string sTransformerSerialNumber;
            public string sAmpVersion;
            public int iVersion; //Pucid Major version
            public int iBuild; //PUCID minor (or build) version

            public M4100InstrumentID()
            {
                eInstrumentType = EInstrument.Undefined;
                iFirmwareMajor = 0;
                iFirmwareMinor = 0;
                iSerialNumber = 0;
                sTransformerSerialNumber = "";
                sAmpVersion = "";
                iVersion = 0;
                iBuild = 0;
            }
        }

        //---------------------------------------- VerifyInstrumentStillConnected ----------------------------------
        /// <summary>
        /// Initial function to check that the instrument is connected.  This does a slightly
        /// different check that the main CanConnect function, in that it 
        /// just uses the ReadPpcInfo command, and if the serial number, and FirmwareMajorRevision and 
        /// FirmwareMinorRevision are what we expect, it returns true that we are still connected
        /// </summary>
        /// <returns>Boolean if the instrument is still connected through this channel</returns>
        public override Boolean VerifyInstrumentStillConnected()
        {
            //Revision to be sure the instrument is still connected transient issue of slow connect
            //which only works if the Network is responding correctly
            if (IsSimulated) return true; 

            EInstrument iType = EInstrument.Undefined;
            string serialNumber = "";
            uint firmMajor;
            uint firmMinor;

            string revision = String.Empty;
            bool bIsConnect = GetFirmwareRevisionAndInstrumentType(out iType, out revision, out firmMajor, out firmMinor);

            bool cmdGood = false;

            M4100InstrumentID m4IID = new M4100InstrumentID();
            if (iType != EInstrument.Undefined)
            {
                //We found an M4100 type Instrument, 
                //process all the other connection information the board needs
                m4IID.eInstrumentType = iType;
                m4IID.iFirmwareMajor = (int)firmMajor;
                m4IID.iFirmwareMinor = (int)firmMinor;

                //Get Serial number and Pucid, these commands are dependent on firmware version number
                cmdGood = GetSerialNumberAndPucId(m4IID);
            }

            if (cmdGood)
            {
                serialNumber = String.Format("{0}", m4IID.iSerialNumber);
            }

            bool bStillConnected = false;
            if (iType != EInstrument.Undefined)
            {
                // Both the serial number and the firmware revision string must match the values
                // saved in CanConnect. A serial read failure leaves the string empty, so the check
                // fails.
                if (serialNumber == m_sSerialNumber)
                {
                    if (revision == m_sFirmwareRevision)
                    {
                        bStillConnected = true;
                    }
                }
            }

            return bStillConnected;
        }
        #endregion Public Connection Methods

        #region Private Connection Methods

        //--------------------------------------- DetermineInstrumentType -----------------------------------------
        /// <summary>
        /// Determines if a M4100 instrument is connected
        /// </summary>
        /// <returns>Instrument type</returns>
        private EInstrument DetermineInstrumentType(InstrumentID oInstrumentID)
        {
            EInstrument iType = EInstrument.Undefined;


            if (IsSimulated)
            {
                //simulate an M4100 for serial port type (USB is not supported)
                if (Channel is MChannelSerial)
                {
                    iType = EInstrument.INSTR_M4U;

                    oInstrumentID.sSerialNumber = "1";
                    oInstrumentID.iFirmwareMajor = 1;
                    oInstrumentID.iFirmwareMinor = 1;
                    oInstrumentID.sFirmwareRevision = string.Format("{0}.{1}", oInstrumentID.iFirmwareMajor, oInstrumentID.iFirmwareMinor);
                }
            } 
            else
            {
                bool isConnected = false; //Initialized to an unconnected instrument

                //Check first for an M4100 Instrument, then if we find an instrument
                //Return the major and minor revision of the instrument we where able to detect
                //we expect an M4000 or M4100
                string sRevision;
                uint firmMajor;
                uint firmMinor;
                isConnected = GetFirmwareRevisionAndInstrumentType(out iType, out sRevision, out firmMajor, out firmMinor);

                if (isConnected)
                {
                    oInstrumentID.iFirmwareMajor = (int)firmMajor;
                    oInstrumentID.iFirmwareMinor = (int)firmMinor;
                    oInstrumentID.sFirmwareRevision = sRevision;
                }
                
                ECommPortType eCommType = ECommPortType.Undefined;

                if (Channel is MChannelNetwork)
                    eCommType = ECommPortType.Network;

                if (Channel is MChannelSerial)
                    eCommType = ECommPortType.Serial;

                if (Channel is MChannelUsb)
                    eCommType = ECommPortType.Usb;

                if (Channel is MChannelBluetooth)
                    eCommType = ECommPortType.Bluetooth;

                switch (eCommType)
                {
                case ECommPortType.Network:
                    s_oLog.Info(string.Format("IPAddress:{0} DetermineInstrumentType:{1}",
                                              ((MChannelNetwork)Channel).IPAddress.ToString(), isConnected));
                    break;

                case ECommPortType.Serial:
                    s_oLog.Info(string.Format("Port:{0} BPS:{1} DetermineInstrumentType:{2}",
                                              ((MChannelSerial)Channel).CommPort, ((MChannelSerial)Channel).BaudRate, isConnected));
                    break;

                case ECommPortType.Usb:
                    s_oLog.Info(string.Format("USB Name:{0} Address:{1} DetermineInstrumentType:{2}",
                                              ((MChannelUsb)Channel).UsbRegistry.Name, ((MChannelUsb)m_oChannel).UsbAddress, isConnected));
                    break;

                case ECommPortType.Bluetooth:
                    s_oLog.Info(string.Format("Bluetooth Name:{0} Address:{1} DetermineInstrumentType:{2}",
                                              ((MChannelBluetooth)Channel).BTDeviceInfo.DeviceName, ((MChannelBluetooth)m_oChannel).BTDeviceInfo.DeviceAddress, isConnected));
                    break;
                }
            }

            return iType;
        }

        //----------------------------- GetFirmwareRevisionAndInstrumentType -------------------------
        /// <summary>
        /// Gets the instrument firmware revision and type (M4000 or M4100) through the ReadPpcInfo(ReadFirmwareRev) command
        /// 
        /// Will detect an M4000 or M4100 instrument and return the firmware revision
        /// and instrument type.
        /// </summary>
        /// <returns>True if the firmware revision was read</returns>
        bool GetFirmwareRevisionAndInstrumentType(out EInstrument eInstrumentType, out string sRevision, out UInt32 iMajor, out UInt32 iMinor)
        {
            s_oLog.Info("Start - GetFirmwareRevisionAndInstrumentType");
            sRevision = "";
            iMajor = 0;
            iMinor = 0;
            bool bResult = false;

            eInstrumentType = EInstrument.Undefined;

            //This is a loop for catching errors
            bool isDoDetection = false; //Set when a NAK error asks for a check for 0 Start Firmware
            bool isZeroStart = false; //We should be checking for 0 start firmware
            do
            {
                SetChannelReadTimeOut(1000);

                try
                {
                    // The first read decides the path. Major and minor both above 0 means the
                    // instrument type is read. Major 0 means the revision string comes from
                    // ReadAppInfo instead. If major is above 0 and minor is 0, the revision stays
                    // empty and the type stays INSTR_M4I.
                    SystemInfo.ReadPpcInfo(Channel, out iMajor, out iMinor);   //Try processing as M4100

                    eInstrumentType = EInstrument.INSTR_M4I;
                    sRevision = "";
                    if (iMajor > 0 && iMinor > 0)
                    {
                        sRevision = String.Format("{0}.{1}", iMajor, iMinor);
                        SystemInfo.ReadInstrumentType(Channel, out eInstrumentType);
                    }
                    else if (iMajor == 0)
                    {
                        SystemInfo.ReadAppInfo(Channel, out sRevision);
                    }

                    bResult = true;
                }
                catch (ReadTimeoutException)  //{NAK #0 id}
                {
                    s_oLog.Info("Channel read timed out");
                }
                catch (NakException oError)
                {
                    s_oLog.Info("NAK #" + oError.Error + " " + oError.Msg + oError.Supplement);

                    if (oError.Msg == EM4kMsg.Nak_Invalid_Msg_Number)
                    {
                        if (!isZeroStart)
                        {
                            isDoDetection = true;
                        }
                    }

                    //Do not do any more retries, if we made it to here, we have done at least one detection attempt (per the isZeroStart logic above)
                    //Unable to detect the instrument correctly
                }
                catch (ProtocolException )
                {
                    //LEFT Empty By Design
                    s_oLog.Info("Protocol Exception");
                }
                catch (System.IO.IOException IOerror)
                {
                    s_oLog.Info("IOException: " + IOerror.Message);
                }
                catch (Exception error)
                {
                    s_oLog.Info("Exception: " + error.Message);
                }

                // The loop ends on success, on any failure other than an invalid-message NAK, or
                // after the zero-start retry has already been used. Otherwise the while condition
                // switches to the zero-start program and tries the detection again.
                if (bResult || !isDoDetection || isZeroStart)
                {
                    break;
                }
                else
                {
                    //Wasn't able to detect the firmware revision
                    //Check for a 0 start firmware, then do the detection process again
                    isZeroStart = true;
                }
            }
            while (M4100SeriesZeroStartFirmware()); //--------- try again, we might need to do zero start firmware

            s_oLog.Info("End - GetFirmwareRevisionAndInstrumentType");

            return bResult;
        }

        //---------------------------------------------- RunM4100CalibrateStatus ----------------------------------------------
        /// <summary>
        /// Gets the status of the instrument calibration.  This is processed in two steps
        ///     1. Send "RequestCal" instruction to the board, and set the calibration dates.
        ///     
        /// Calibration Status instruction:
        ///     Determine if the board is calibrated, by having valid results when reading from
        ///     the M4100 for factory and field cal dates
        /// </summary>
        /// <returns>Command status</returns>
        private ComResult RunM4100CalibrateStatus()
        {
            s_oLog.Info("Start - RunM4100CalibrateStatus");

            ComResult oCmdStatus = new ComResult();

            SetChannelReadTimeOut(2000);

            try
            {
                //***** Instruction 4: Request Calibration Status
                RequestCal oRequestCal = new RequestCal();
                oRequestCal.Execute(Channel);

                //Check "RequestCal" struct to determine if the instrument is calibrated per the M4100
                if ((oRequestCal.CalData.iGuardBoardCal == 0) ||
                   (oRequestCal.CalData.iMainReferenceCal == 0) ||
                   (oRequestCal.CalData.iFieldReferenceCal == 0) ||
                   (oRequestCal.CalData.iFactoryCal == 0)  ||
                   (oRequestCal.CalData.iFieldCal == 0))
                {
                    //Good communications, board is uncalibrated
                    oCmdStatus.Status = TEST_STATUS.FAIL;
                    oCmdStatus.Message = EM4kMsg.CALerror;
                }
                else
                {
                    //Good communications, got all instrument calibration dates
                    oCmdStatus.Status = TEST_STATUS.FINAL;
                    m_oFieldCalibrationDate = ConvertCalibrationDateToDateTime(oRequestCal.CalData.sFieldCalDate);
                    m_oFactoryCalibrationDate = ConvertCalibrationDateToDateTime(oRequestCal.CalData.sFactoryCalDate);
                    m_oGuardBoardCalibrationDate = ConvertCalibrationDateToDateTime(oRequestCal.CalData.sGuardBoardCalDate);
                    m_oMainReferenceCalibrationDate = ConvertCalibrationDateToDateTime(oRequestCal.CalData.sMainReferenceCalDate);
                    // This return skips the end log line on the success path.
                    return oCmdStatus;
                }
            }
            catch (Exception oError)
            {
                ProcessException(oError, oCmdStatus);
            }

            s_oLog.Info("End - RunM4100CalibrateStatus");

            return oCmdStatus;
        }

        //--------------------------------------- private ConvertCalibrationDateToDateTime -----------------------------------------
        /// <summary>
        /// Gets a cal date from a date string and converts to a DateTime object
        /// </summary>
        /// <param name="sDate">Date string as M/d/y</param>
        /// <returns>DateTime Object if valid, DateTime default that represents 0 if invalid</returns>
        private DateTime ConvertCalibrationDateToDateTime(string sDate)
        {
            DateTime parsedDate = default(DateTime);

            //Remove Leading and trailing spaces, and only especify leading spaces (since day is filled with leading spaces)
            //Will allow a single digit month with or without a leading space
            if (!DateTime.TryParseExact(sDate.Trim(), "M/d/y", CultureInfo.InvariantCulture, DateTimeStyles.AllowLeadingWhite, out parsedDate))
            {
                return default(DateTime);
            }

            return parsedDate;
        }

        //---------------------------------------- M4100SeriesZeroStartFirmware ----------------------------------
        /// <summary>
        /// Forces the board to go on the ZERO_START fireware
        /// </summary>
        /// <returns>boolean if the ZERO_START worked</returns>
        ///
        bool M4100SeriesZeroStartFirmware()
        {
            s_oLog.Info("Start - M4100SeriesZeroStartFirmware");
            bool bResult = false;
            SetChannelReadTimeOut(5000);

            try
            {
                int i;
                int iProgramNum = 0;
                GetFlashDirectory oFlashDir = new GetFlashDirectory();  //Executed below
                oFlashDir.starting_directory_entry = 1;
                oFlashDir.Execute(Channel);
                // Flash directory entries are numbered from 1, so entry i maps to program number i
                // + 1. A value of 0 means no "M4I" entry was found and nothing is executed.
                for (i = 0; i < oFlashDir.m_NumEntries; i++)
                {
                    if (oFlashDir.m_cAppNames[i].Trim().ToUpper().Equals("M4I"))
                    {
                        iProgramNum = i + 1;
                        break; //Done with loop
                    }
                }
                if (iProgramNum > 0)
                {
                    ExecuteFlashProgram ExecuteFlsh = new ExecuteFlashProgram();
                    ExecuteFlsh.program_number = (short)iProgramNum;
                    ExecuteFlsh.Execute(Channel);
                    // A short pause lets the selected program start before detection is retried on
                    // the same channel.
                    Thread.Sleep(500); // wait for it to reboot
                    bResult = true;
                }
            }
            catch (ReadTimeoutException)  //{NAK #0 id}
            {
                s_oLog.Info("Channel read timed out");
            }
            catch (NakException oError)
            {
                s_oLog.Info("NAK #" + oError.Error + " " + oError.Msg + oError.Supplement);
            }
            catch (ProtocolException )
            {
                //LEFT Empty By Design
                s_oLog.Info("Protocol Exception");
            }
            catch (System.IO.IOException ioError)
            {
                s_oLog.Info("IOException: " + ioError.Message);
            }
            catch (Exception error)
            {
                s_oLog.Info("Exception: " + error.Message);
            }

            s_oLog.Info("End - M4100SeriesZeroStartFirmware");
            return bResult;
        }

        

        //---------------------------------------- GetSerialNumberAndPucId ----------------------------------
        /// <summary>
        /// Gets 
        ///     1. PUC ID, Version is 1 and Build is 26 for M4100PC, Version is 2 and BUiL is 20 for M4100XC
        ///     2. M4100xc board serial number, M4100pc board serial number
        ///     3. M4100xca transformer serial number, 
        /// </summary>
        private bool GetSerialNumberAndPucId(M4100InstrumentID oID)
        {
            s_oLog.Info("Start - GetSerialNumberAndPucId");

            // Simulated mode returns fixed identity values and does not touch the channel.
            if (IsSimulated)
            {
                oID.iVersion = 1;
                oID.iBuild = 26;
                oID.sAmpVersion = "1.26";
                oID.iSerialNumber = 12345;
                return true;
            }

            bool bResult = false;

            SetChannelReadTimeOut(2000);

            try
            {
                // PUC ID is read only on M4U with major version 3 or higher and minor version 4401
                // or higher. Note that the minor threshold applies even when the major version is
                // above 3.
                if (oID.eInstrumentType == EInstrument.INSTR_M4U && 
                    oID.iFirmwareMajor >= 3 && 
                    oID.iFirmwareMinor >= 4401)
                {
                    //The M4100PC or M4100XC support these commmands, newer versions
                    //of the M4U3000 firmware support these commands
                    SystemInfo.ReadPucID(Channel, out oID.iVersion, out oID.iBuild);
                    oID.sAmpVersion = String.Format("{0}.{1}", oID.iVersion, oID.iBuild);
                }
                else
                {
                    oID.sAmpVersion = "N/A";
                }

                //***** Read Serial Number
                SystemInfo.ReadSerialNumber(Channel, out oID.iSerialNumber);

                //***** Read Transformer Serial Number
                SystemInfo.ReadTransformerSerialNumber(Channel, out oID.sTransformerSerialNumber);

                bResult = true;
            }
            catch (ReadTimeoutException)  //{NAK #0 id
            {
                s_oLog.Info("Channel read timed out");
            }
            catch (NakException oError)
            {
                s_oLog.Info("NAK #" + oError.Error + " " + oError.Msg + oError.Supplement);
            }
            catch (ProtocolException )
            {
                //LEFT Empty By Design
                s_oLog.Info("Protocol Error");
            }
            catch (System.IO.IOException ioError)
            {
                s_oLog.Info("IOException: " + ioError.Message);
            }
            catch (Exception error)
            {
                s_oLog.Info("Exception: " + error.Message);
            }
            finally
            {
                s_oLog.Info("GetSerialNumberAndPucId[finally]");
            }

            s_oLog.Debug("End - GetSerialNumberAndPucId");

            return bResult;
        }
        #endregion Private Connection Methods

        #region Public Test Methods

        public override Obsaro.DtaCommon.InstrumentCapabilities GetInstrumentCapabilities()
        {
            return new Obsaro.DtaCommon.InstrumentCapabilities(Obsaro.DtaCommon.InstrumentCapabilities.DefaultCapacilities.M4100);
        }

        //---------------------------------------- RunM4100Test -----------------------------------------
        /// <summary>
        /// Run M4100 Tests
        ///     All tests except capacitor bank power factor do:
        ///         1) Check that the Test code is not currently running from another thread
        ///         2) Start the requested test in the DLL: Instruction 44 START_TEST
        ///         3) While the tests run:
        ///             a) Periodically check for test status using Instruction 37 QUERY_TEST_STATUS
        ///             c) Tests can be stopped in the same thread with the Instruction 43 STOP_TEST
        ///         4) Once the tests are done, get results using specific instruction for the type of test run
        ///         
        ///     Capacitor bank power factor test follows most steps, but is run in a different thread and
        ///     uses the UpdateCapBankPFtest instruction to constantly have the latest values at the close of 
        ///     each cycle.  This call is made in a seperate thread than the QueryTestResults call.
        /// </summary>
        /// <param name="oConfigParams">Input Parameter - used for cancelling the tests</param>
        /// <param name="oTestParms">Input Parameter - Structure used to define the test parameters and data for each type</param>
        /// <param name="oTestResults">Input Parameter - Structure used to return the test data for each type output structure with data (iValue was Test Result Code) - updates valuesduring test as well</param>
        /// <param name="oRunner">Background Worker Thread for tests running</param>  ///
        public override bool RunTest(ConfigurationParameters oConfigParams, TestParameters oTestParms, TestResults oTestResults, BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            s_oLog.Info("Start - RunM4100Test");
            ConfigParams = oConfigParams;

            bool bResult = false;
            TestResults oResults = null;

            switch (oTestResults.TestType)
            {
                case ETest.POWERFACTOR:
                    {
                        oResults = new PowerFactorTestResults();
                        break;
                    }
                case ETest.LEAKAGEREACTANCE:
                    {
                        oResults = new LeakageReactanceTestResults();
                        break;
                    }
                case ETest.CALIBRATION:
                    {
                        oResults = new CalibrationTestResults();
                        break;
                    }
                case ETest.CAPBANK_EXTREF:
                case ETest.EXTREF:
                    {
                        oResults = new ExternalReferenceTestResults();
                        break;
                    }
                case ETest.EXT_THERMAL:
                    {
                        //not supported with M4100
                        break;
                    }
            }

            //
            //    Processes a Test Request
            //
            StopManualVoltageTest = false;
            ManualVoltageStep = 0;
            ManualVoltageRequestToFW = 0;

            try
            {
                // The connection check runs only when no test is marked running, so a call made
                // while TestRunning is set skips straight to starting the test.
                if (TestRunning == false)
                {
                    //Initialize Test Status so test can attempt to connect
                    oResults.Status = TEST_STATUS.WARN; 
                    oResults.Message = EM4kMsg.Connecting;
                    oRunner.ReportProgress(0, oResults);

                    if (!VerifyInstrumentStillConnected())
                    {
                        s_oLog.Info("Instrument not connected");

                        oResults.Status = TEST_STATUS.FAIL;
                        oResults.Message = EM4kMsg.NotConnect;
                        oRunner.ReportProgress(0, oResults);

                        oTestResults.Status = TEST_STATUS.FAIL;
                        oTestResults.Message = EM4kMsg.NotConnect;

                        return false;
                    }

                    oResults.Status = TEST_STATUS.WARN;
                    oResults.Message = EM4kMsg.Connected;
                    oRunner.ReportProgress(0, oResults);
                }

                //default Channel read timeout
                SetChannelReadTimeOut(s_iM4100DefaultChannelTimeout);

                switch (oTestParms.TestType)
                {
                    case ETest.POWERFACTOR:
                        {
                            M4PowerFactorTest oTest = new M4PowerFactorTest(this, Channel, (PowerFactorTestParameters)oTestParms);

                            s_oLog.Info("Power Factor Test Requested");

                            TestRunning = true;
                            oTest.RunM4kTest(oRunner, e);
                            TestRunning = false;
                            ((PowerFactorTestResults)oTestResults).Copy(oTest.m_oFinalResults);

                            bResult = true;
                            s_oLog.Info("Power Factor Test Succeeded");
                        }
                        break;

                    case ETest.CAPBANK_EXTREF:
                        {
                            ExternalReferenceTest oTest = new ExternalReferenceTest(this, m_oChannel, (ExternalReferenceTestParameters)oTestParms);

                            s_oLog.Info("CapBank Power Factor Test Requested");

                            TestRunning = true;
                            oTest.RunM4kTest(oRunner, e);
                            TestRunning = false;
                            ((ExternalReferenceTestResults)oTestResults).Copy(oTest.m_oFinalResults);

                            bResult = true;
                            s_oLog.Info("Cap Bank Power Factor Test Succeeded");
                        }
                        break;

                    case ETest.LEAKAGEREACTANCE:
                        {
                            M4LeakageReactanceTest oTest = new M4LeakageReactanceTest(this, m_oChannel, (LeakageReactanceTestParameters)oTestParms);

                            s_oLog.Info("Leakage Reactance Test Requested");

                            TestRunning = true;
                            oTest.RunM4kTest(oRunner, e, this);
                            TestRunning = false;
                            ((LeakageReactanceTestResults)oTestResults).Copy(oTest.m_oFinalResults);

                            bResult = true;
                            s_oLog.Info("Leakage Reactance Test Succeeded");
                        }
                        break;

                    case ETest.CALIBRATION:
                        {
                            CalibrationTest oTest = new CalibrationTest(this, m_oChannel, (CalibrationTestParameters)oTestParms);

                            s_oLog.Info("Calibration Test Requested");

                            TestRunning = true;
                            oTest.RunM4kTest(oRunner, e);
                            TestRunning = false;
                            ((CalibrationTestResults)oTestResults).Copy(oTest.m_oFinalResults);

                            bResult = true;
                            s_oLog.Info("Calibration Test Succeeded");
                        }
                        break;

                    case ETest.EXTREF:
                        {
                            ExternalReferenceTest oTest = new ExternalReferenceTest(this, m_oChannel, (ExternalReferenceTestParameters)oTestParms);

                            s_oLog.Info("External Reference Test Requested");

                            TestRunning = true;
                            oTest.RunM4kTest(oRunner, e);
                            TestRunning = false;
                            ((ExternalReferenceTestResults)oTestResults).Copy(oTest.m_oFinalResults);

                            bResult = true;
                            s_oLog.Info("External Reference Test Succeeded");
                        }
                        break;

                    case ETest.UNDEFINED:
                    default:
                        //Unknown Tests are not handled
                        break;
                }
            }
            catch (Exception oError)
            {
                ProcessException(oError, oTestResults);
            }
            finally //Exception or not, process the Test Results
            {
                s_oLog.Info("RunM4100:RunTest[finally]");

                //Update oTestResults with parameter structures
                SetResultsUsingParams(oTestResults, oTestParms);

                // TestRunning is still true only when RunM4kTest threw. StopTest is then sent to
                // halt the instrument, and its own failure is logged and ignored.
                if (TestRunning)
                {
                    try
                    {
                        StopTest oStopTest = new StopTest();
                        oStopTest.Execute(m_oChannel);
                    }
                    catch (Exception ex)
                    {
                        s_oLog.Info("Another exception occurred while trying to StopTest during NAK exception recovery.  Message: " + ex.Message);
                    }
                    TestRunning = false;
                }
            }

            s_oLog.Debug("End - RunM4100Test");

            return bResult;
        }

        public override bool RunTest(ConfigurationParameters oConfigParams, TestParameters[] cTestParms, TestResults[] cTestResults,
            BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            s_oLog.Info("Start - RunTestNewArchitecture");
            ConfigParams = oConfigParams;

            bool bResult = false;
            TestResults oResults = null;

            StopManualVoltageTest = false;
            ManualVoltageStep = 0;
            ManualVoltageRequestToFW = 0;

            try
            {
                if (TestRunning == false)
                {
                    //Initialize Test Status so test can attempt to connect
                    cTestResults[0].Status = TEST_STATUS.WARN;
                    cTestResults[0].Message = EM4kMsg.Connecting;
                    oRunner.ReportProgress(0, cTestResults[0]);

                    if (!VerifyInstrumentStillConnected())
                    {
                        s_oLog.Info("Instrument not connected");

                        cTestResults[0].Status = TEST_STATUS.FAIL;
                        cTestResults[0].Message = EM4kMsg.NotConnect;
                        oRunner.ReportProgress(0, cTestResults[0]);
                        return false;
                    }

                    cTestResults[0].Status = TEST_STATUS.WARN;
                    cTestResults[0].Message = EM4kMsg.Connected;
                    oRunner.ReportProgress(0, cTestResults[0]);
                }

                //default Channel read timeout
                SetChannelReadTimeOut(s_iM4100DefaultChannelTimeout);

                switch (cTestParms[0].TestType)
                {
                    case ETest.EXCITATION:
                        {
                             oResults = new ExcitationTestResults();
                             M4ExcitationTest oTest = new M4ExcitationTest(this, Channel, (ExcitationTestParameters[])cTestParms, (ExcitationTestResults[])cTestResults);
                             s_oLog.Info("Excitation Test Requested");
                            
                            TestRunning = true;
                            oTest.RunTestEntry(oRunner, e);
                            TestRunning = false;

                            bResult = true;
                            s_oLog.Info("Excitation Test Succeeded");
                        }
                        break;

                    case ETest.ObsaroTtr:
                        {
                            oResults = new ObsaroTTRTestResults();
                            M4ObsaroTTRTest oTest = new M4ObsaroTTRTest(this, Channel, (ObsaroTTRTestParameters[])cTestParms, (ObsaroTTRTestResults[])cTestResults);
                            s_oLog.Info("Obsaro TTR Test Requested");

                            TestRunning = true;
                            oTest.RunTestEntry(oRunner, e);
                            TestRunning = false;

                            bResult = true;
                            s_oLog.Info("Obsaro TTR Test Succeeded");
                        }
                        break;

                    case ETest.POWERFACTOR:
                        {
                            oResults = new PowerFactorTestResults();
                            M4PowerFactorNewTest oTest = new M4PowerFactorNewTest(this, Channel, 
                                (PowerFactorTestParameters[])cTestParms, (PowerFactorTestResults[])cTestResults);
                            s_oLog.Info("PF Test Requested");

                            TestRunning = true;
                            oTest.RunTestEntry(oRunner, e);
                            TestRunning = false;

                            bResult = true;
                            s_oLog.Info("PF Test Succeeded");
                        }
                        break;

                    case ETest.UNDEFINED:

                        //Unknown Tests are not handled
                        break;
                }
            }
            catch (Exception oError)
            {
                ProcessException(oError, oResults);
            }
            finally //Exception or not, process the Test Results
            {
                s_oLog.Info("RunM4100:RunTest[][finally]");

                //Update oTestResults with parameter structures
                SetResultsUsingParams(cTestResults, cTestParms);

                if (TestRunning)
                {
                    try
                    {
                        StopTest oStopTest = new StopTest();
                        oStopTest.Execute(Channel);
                    }
                    catch (Exception ex)
                    {
                        s_oLog.Info("Another exception occurred while trying to StopTest during NAK exception recovery.  Message: " + ex.Message);
                    }
                    TestRunning = false;
                }

                //Check if all the tests finished correctly
                //Pass fail and other information is stored with the 
                //last one that is registered as finished
                for (int iResultIndex = 0; iResultIndex < cTestResults.Length; iResultIndex++)
                {
                    if (cTestResults[iResultIndex].Status != TEST_STATUS.FINAL)
                    {
                        if (oResults != null)
                        {
                            cTestResults[iResultIndex].Status = oResults.Status;
                            cTestResults[iResultIndex].Message = oResults.Message;
                            cTestResults[iResultIndex].MsgParameter = oResults.MsgParameter;
                        }
                        break;
                    }
                }
            }

            s_oLog.Debug("End - RunM4100Test[]");

            return bResult;
        }
        #endregion Public Test Methods

        //---------------------------------------- Run M4100 Diagnostics -----------------------------------------
        public void RunM4100Diagnostics(DiagResults oDiagResults, BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            s_oLog.Info("Start - RunM4100Diagnostics");

            //Initialize
            oDiagResults.FirmwareVersion = FirmwareRevision;
            oDiagResults.M4100SerialNumber = SerialNumber;
            oDiagResults.AmpVersion = AmpVersion;
            oDiagResults.TransformerSerialNumber = TransformerSerialNumber;

            //Default everything to FAIL and reset all data except cmdStatus.Status when unable to process instruction
            oDiagResults.oComResult.Status = TEST_STATUS.INTERMEDIATE;

            //default Channel read timeout
            SetChannelReadTimeOut(3000);

            try
            {
                Diagnostics oDiag = new Diagnostics(Channel, oDiagResults, this);

                if (oDiagResults is DiagStatus)
                {
                    s_oLog.Info("Diagnostic Status Requested");

                    oDiag.RunDiagStatus(oRunner, e);

                    s_oLog.Info("Diagnostic Status Completed");
                }
                else if (oDiagResults is DiagComponents)
                {
                    s_oLog.Info("Diagnostic Component List Requested");

                    oDiag.RunDiagComponents(oRunner, e);

                    s_oLog.Info("Diagnostic Component List Completed");
                }
                else if (oDiagResults is DiagThermalProfile)
                {
                    s_oLog.Info("Diagnostic Thermal Profile Requested");

                    oDiag.RunDiagThermal(oRunner, e, this);

                    s_oLog.Info("Diagnostic Thermal Profile Completed");
                }
                else if (oDiagResults is DiagSubsystem)
                {
                    s_oLog.Info("Diagnostic Subsystem Diagnostics Requested");

                    oDiag.RunDiagSubSystem(oRunner, e, this);
                }
                else
                {
                    throw new Exception("Invalid diagnostic type");
                }

                oDiagResults.oComResult.Status = TEST_STATUS.FINAL;
            }
            catch (Exception oError)
            {
                ProcessException(oError, oDiagResults.oComResult);
            }

            s_oLog.Info("End - RunM4100Diagnostics");
        }

        //---------------------------------------- RunM4100FirmwareUpgrade -----------------------------------------
        /// <summary>
        /// Run M4100 Firmware upgrade
        ///     All continues to recieve error messages until all packets are sent,
        ///     calls Query test status back every 1 second to get status
        ///         1) Check that the Test code is not currently running from another thread
        ///         2) START_FLASH instruction is of type StartFlash
        ///         3) While processing:
        ///             a) Pause the thread
        ///             b) Run ADD FIRMWARE BLOCK (removes one package, one more at ick 500ms) the service checks for download in process
        ///             c) ADD_FIRMWARE_BLOCK (not sent the entire file, byt chunks based on the current packet size)
        /// </summary>
        /// <param name="oFirmParm">defines timeout, port number</param>
        /// <param name="oRunner">Background Worker Thread for tests running</param>
        /// <returns>FWResults or error, UI can produce a message with the date</returns>
        public FirmwareResults RunM4100FirmwareUpgrade(FirmwareParameters oFirmParm, BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            s_oLog.Info("Start - RunM4100FirmwareUpgrade");

            FirmwareResults oFwResult = new FirmwareResults();  //Output: oFwResult contains updates from this process

            //default Channel read timeout
            SetChannelReadTimeOut(30000);

            try
            {
                Firmware oFW = new Firmware(Channel, oFirmParm);
                // The packet size limits each ADD_FIRMWARE_BLOCK payload to 1024 bytes.
                oFwResult = oFW.RunUpgrade(oRunner, e, s_iM4100MaxDataPacketSize);
            }
            catch (Exception oError)
            {
                ProcessException(oError, oFwResult.oComResult);
            }

            s_oLog.Info("End - RunM4100FirmwareUpgrade");

            return oFwResult;   //oFwResult was updated in the code, oFwResult.oComResult.Status will pass or fail
        }

        //---------------------------------------- RunM4100CalibrateBoardData ----------------------------------
        /// <summary>
        /// Calibrates the board type and read the calibration board serial number.  This commands are
        /// part of the M4100 Update Calibration Process described in "User's Manual for M4100PC & M4100XC.pdf"
        /// see section 8.3.3.  Note: The M4100 calibration process will not calibrate the M4100xc boards
        /// with the caliration board in steps 6, 8, 9, 10, 12, 13 see note.
        ///
        /// "Reset Buffer" using the ClearStoredCalibrationSettings method"  NOTE: Not needed at this time
        /// "Read Calibration Board Type (adr 111)"  using the ReadShort method
        /// "Read Calibration Board Serial Number (Adr 112)"  using the ReadShort and String16 methods
        /// "Store Calibration Board Type (adr 111) and Serial Number using the WriteShort and WriteString16 methods
        /// </summary>
        /// <returns>Command status</returns>
        public ComResult RunM4100CalibrateBoardData()
        {
            s_oLog.Info("Start - RunM4100CalibrateBoardData");

            ComResult oCmdStatus = new ComResult();
            oCmdStatus.Status = TEST_STATUS.FINAL;  //Assume it will work

            ECalibrationBoard eBoardType = ECalibrationBoard.NONE;
            string sBoardSerial = "";

            SetChannelReadTimeOut(2000);

            try
            {
                //Read Calibration Board Type and Serial number, Float16 indicates the board type: 0 = None, 1 = M4101, 2 = M4151
                SystemInfo.ReadCalDataRevision(Channel, out eBoardType);

                //Board type validation 
                //  - M4101 = 1, M4151 = 2 (values needed for initial development), None = 0 (well redundant since out is initialized to 0)
                if (eBoardType == ECalibrationBoard.NONE)
                {
                    oCmdStatus.Status = TEST_STATUS.FAIL;
                    oCmdStatus.Message = EM4kMsg.CALboardError;
                    return oCmdStatus;
                }

                //Calibration Board Serial number function is out sBoardSerial
                //   !! expect to get "0x21 0x20 0x20" as the first 3 bytes
                SystemInfo.ReadCalBoardSerial(Channel, out sBoardSerial);
            }
            catch (Exception oError)
            {
                ProcessException(oError, oCmdStatus);
            }

            // These are assigned even after an exception, so CalBoard can become NONE and the
            // serial number empty. Later coefficient code branches on CalBoard.
            CalBoard = eBoardType;
            CalBoardSerial = sBoardSerial;
            s_oLog.Info("End - RunM4100CalibrateBoardData");

            return oCmdStatus;
        }


        //---------------------------------------- RunM4100CalibrateCoefficients ----------------------------------
        /// <summary>
        /// Calibrates the system coefficients and then turns off the voltage sources.  This commands are
        /// part of the M4100 Update Calibration Process described in "User's Manual for M4100PC & M4100XC.pdf"
        /// see section 8.3.3.  Note:  Steps "System Reference Value Calibration" and "Disable Voltage Monitor",
        /// from the document not done at this time since processing and guard modules are not supported (see
        /// section 8.3.3 step 7 and 11).
        ///
        /// "Read System Coefficients (adr 114)" using ReadSerialCoefficnets method 
        /// "Adjust MAin Reference Module Gain" using UpdateSysCoef method
        ///
        /// </summary>
        /// <param name="eCalType">Calibration Type</param>
        /// <returns>Command status</returns>
        public ComResult RunM4100CalibrateCoefficients(ECalibration eCalType)
        {
            s_oLog.Info("Start - RunM4100CalibrateCoefficients");

            ComResult oCmdStatus = new ComResult();
            oCmdStatus.Status = TEST_STATUS.FINAL;      //Assume it will work

            float[] fCalValues = new float[6];          //fCalValues = {iLOWresLevelAdjustmentFactor, iLOWfreqLevelAdjustmentFactor, iHIGHresLevelAdjustmentFactor, iHIGHfreqLevelAdjustmentFactor, iHIGHresLevelAdjustmentFactor, iHIGHfreqLevelAdjustmentFactor };

            SetChannelReadTimeOut(2000);	// wait 2 seconds should be long enough for the board to respond.

            try
            {
                short iCoefficientCount = 0;

                //***** Read System Coefficients (adr 114)
                GainCoeffs = new float[10];
                PhaseCoeffs = new float[10];
                SystemInfo.ReadSysCoeffs(Channel, false, out iCoefficientCount, GainCoeffs, PhaseCoeffs);
                LogCoefficients(GainCoeffs, PhaseCoeffs);

                if (eCalType == ECalibration.FIELD_RECAL)
                {
                    //Update with the read values used below
                    UpdateSysCal oUpdateCal = new UpdateSysCal(0, 1.0F, GainCoeffs, PhaseCoeffs);
                    oUpdateCal.Execute(Channel);
                }

                //***** Read the other array values specifed by the calibration board, 6 for the M4151, otherwise 4
                int max = CalBoard == ECalibrationBoard.M4151 ? 6 : 4;
                for (int ii = 0; ii < max; ii++)
                {
                    ReadFloat oReadFloat = new ReadFloat(0, 3, (short)(64 + ii * 2));
                    oReadFloat.Execute(Channel);
                    fCalValues[ii] = oReadFloat.fValue;
                }
            }
            catch (Exception oError)
            {
                ProcessException(oError, oCmdStatus);
            }

            // These assignments run even after an exception, so they can take zeros from
            // fCalValues. The zero checks below then substitute the per-board default resistances.
            Resistor[1] = fCalValues[0];
            PoleFreq[1] = fCalValues[1];

            // M4151 boards fill slots 1, 2 and 4; other boards fill slots 1 and 3. Slots that are
            // not filled keep earlier values or get the zero defaults below.
            if (CalBoard == ECalibrationBoard.M4151)
            {
                Resistor[2] = fCalValues[2];
                PoleFreq[2] = fCalValues[3];

                Resistor[4] = fCalValues[4];
                PoleFreq[4] = fCalValues[5];
            }
            else
            {
                Resistor[3] = fCalValues[2];
                PoleFreq[3] = fCalValues[3];
            }

            // Since we only apply 12 V for the calibration process, resistance which is
            // read from the cal board ends up being too high, so set default values
            // to Those defined for each board.
            if (Resistor[1] == 0)
            {
                Resistor[1] = 60000;
            }
            if (Resistor[2] == 0)
            {
                Resistor[2] = 1400000;
            }
            if (Resistor[3] == 0)
            {
                Resistor[3] = 1000;
            }
            if (Resistor[4] == 0)
            {
                Resistor[4] = 5000;
            }

            s_oLog.Info("End - RunM4100CalibrateCoefficients");

            return oCmdStatus;
        }


        //---------------------------------------- RunM4100CalibrateVerifyEepromUpdate ----------------------------------
        /// <summary>
        /// Verifies all the cal data and updates the calibration EEPROM value.  This commands are
        /// part of the M4100 Update Calibration Process described in "User's Manual for M4100PC & M4100XC.pdf"
        /// see section 8.3.3.  NOTE: This process "exchanging EEPROM" is not done for the M4100xc board
        /// since the M4100xc does not have a second EEPROM; however, if error code, or basically any calibration
        /// process occurs then this function needs to be called to close the calibration process for the
        /// instrument.
        /// 
        /// "Save System Coefficients (adr 114)" use of the ModBus Tool requies now
        /// "Read Calibration Error Code (adr 337)" use of the ModBus Tool not used
        /// "Read Cal Watts Adjust (adr 336)" use of the ModBus Tool not used
        /// "Read Coefficient Read/Write Counter (adr 234)" use of the ModBus Tool not used
        /// "Implement First Pheripheral" use of the ModBus Tool not used
        /// Cal Counter increment by 7 can represent a number of things, "5" is one of them
        /// I Estimated this would be approximate using a 5, but not used.
        /// "Update Cal One Time Only" use of the ModBus Tool needed, but not implemented in this structure
        /// "Exchange EEPROM" use of the ModBus Tool not used
        /// "Update RAM Checksum" use of the ModBus Tool not used
        /// "Perform Reboot" Does not use the modbus tools but required for the cal process to complete.
        /// </summary>
        /// 
        /// <returns>Command status</returns>
        public ComResult RunM4100CalibrateVerifyEepromUpdate(int iErrorCode, float fWattsAdjust)
        {
            s_oLog.Info("Start - RunM4100CalibrateVerifyEepromUpdate");

            ComResult oCmdStatus = new ComResult();
            oCmdStatus.Status = TEST_STATUS.FINAL;  //Assume it will work

            SetChannelReadTimeOut(2000);	// wait 2 seconds should be long enough for the board to respond.

            try
            {
                //***** Read Calibration counter instruction 1
                ReadShort oReadCalCounter = new ReadShort(0, 0, 1);
                oReadCalCounter.Execute(Channel);
                short iCalCounter = (short)oReadCalCounter.iValue;

                //***** Read Calibration version
                ReadShort oReadCalVersion = new ReadShort(0, 0, 164);
                oReadCalVersion.Execute(Channel);
                short iCalVersion = (short)oReadCalVersion.iValue;

                //***** Read Coefficient Write Counter
                ReadShort oReadCoefWriteCount = new ReadShort(0, 0, 234);
                oReadCoefWriteCount.Execute(Channel);
                short iCoefWriteCounter = (short)oReadCoefWriteCount.iValue;
                // Calibration versions below 1031 restart the coefficient write counter from 0, so
                // this write stores 1.
                if (iCalVersion < 1031)
                {
                    iCoefWriteCounter = 0; // Older calibration versions do not keep this counter
                }

                //***** Update Calibration Counters
                iCoefWriteCounter++;	// Inc Cal_Count_Low
                // iCalCounter is a short, so the +7 can wrap past 32767 to a negative value.
                iCalCounter += 7;	// Quick update of iCalCounter

                //***** Update Calibration counter instruction 1
                WriteShort oWriteCalCounter = new WriteShort(0, 0, 1, iCalCounter);
                oWriteCalCounter.Execute(Channel);

                //***** Write Error Code instruction 2
                WriteInt oWriteErrorCode = new WriteInt(0, 0, 230, iErrorCode);
                oWriteErrorCode.Execute(Channel);

                //***** Writes Watt Adjust to the unit being used
                WriteFloat oWriteWattAdjust = new WriteFloat(0, 0, 232, fWattsAdjust);
                oWriteWattAdjust.Execute(Channel);

                //***** Write Coefficient Write Counter instruction 4
                WriteShort oWriteCoefWriteCount = new WriteShort(0, 0, 234, iCoefWriteCounter);
                oWriteCoefWriteCount.Execute(Channel);

                //***** Update RAM Checksum
                short iReadCheckSum;

                //Highly post dependent on how this ReadContents is executed, need to verify the data_payload is set corrrectly
                short[] data_payload = new short[256];
                SystemInfo.ReadContents(Channel, 0, 0, data_payload, out iReadCheckSum);

                short iRamCheckSum = 0;
                // Only words 0 to 254 are summed. Word 255 is the checksum slot written below, so
                // it is left out. With short arithmetic the sum wraps at 16 bits.
                for (int ii = 0; ii < 255; ii++)
                {
                    iRamCheckSum += data_payload[ii];
                }
                // After negation, the 256 words (0 to 254 plus the checksum) add up to zero modulo
                // 65536. Example: if words 0 to 254 sum to 300, word 255 holds -300.
                iRamCheckSum *= -1;

                WriteShort oWriteRamCheckSum = new WriteShort(0, 0, 255, iRamCheckSum);
                oWriteRamCheckSum.Execute(Channel);

                //Perform Reboot
                Reboot oReboot = new Reboot();
                // The reboot is the last step. Any exception before it skips the reboot and the
                // remaining writes, so the instrument can be left with only part of the update.
                oReboot.Execute(Channel);
            }
            catch (Exception oError)
            {
                ProcessException(oError, oCmdStatus);
            }

            s_oLog.Debug("End - RunM4100CalibrateVerifyEepromUpdate");

            return oCmdStatus;
        }

        //---------------------------------------- RunM4100FieldRecalibrateEepromUpdate ----------------------------------
        /// <summary>
        /// Stores the field recalibration gains and phases in the EEPROM block, together with
        /// the field calibration date, calibration flags, error code and counters, writes the
        /// block back to the instrument, updates the system calibration from the stored
        /// coefficients and reboots the instrument.
        /// </summary>
        /// 
        /// <returns>Command status</returns>
        public ComResult RunM4100FieldRecalibrateEepromUpdate(int iErrorCode, float[] fGain, float[] fPhase)
        {
            s_oLog.Info("Start - RunM4100FieldRecalibrateEepromUpdate");

            LogCoefficients(fGain, fPhase);

            ComResult oCmdStatus = new ComResult();
            oCmdStatus.Status = TEST_STATUS.FINAL;  //Assume it will work

            SetChannelReadTimeOut(2000);	// wait 2 seconds should be long enough for the board to respond.

            try
            {
                //***** Memory update to main coefficients 
                short[] eepromContent = new short[256];

                short checksum;
                SystemInfo.ReadContents(Channel, 0, 0, eepromContent, out checksum);
                EepromBlock eepromBlock = new EepromBlock(eepromContent);

                DateTime time = DateTime.Now;
                // A fresh DateTimeFormatInfo is invariant-style, so only the custom short pattern
                // decides the "d" output here. The current culture has no effect on it.
                DateTimeFormatInfo format = new DateTimeFormatInfo();
                format.ShortDatePattern = "Mddyy";
                string dateString = time.ToString("d", format);
                // The "Mddyy" pattern gives five characters for months 1 to 9, for example
                // "70324". The leading space pads it to the six-character field, " 70324", which
                // matches the space-padded M/d/y dates parsed in ConvertCalibrationDateToDateTime.
                if (dateString.Length == 5)
                {
                    dateString = " " + dateString;
                }

                //Write to the cal data location on the board, the 6 digit date
                eepromBlock.Store(166, dateString);

                //set to field
                eepromBlock.Store(169, " Field");

                //Calibration board required value for PPC, not used with xsacle
                int startIndex = CalBoard == ECalibrationBoard.M4151 ? 0 : 3;
                int max = CalBoard == ECalibrationBoard.M4151 ? 7 : 6;
                int adjIndex = CalBoard == ECalibrationBoard.M4151 ? 188 : 200;

                //Store gains and phases
                for (int ii = startIndex; ii < max; ii++)
                {
                    // Each channel takes four words: gain at adjIndex + ii*4 and phase two words
                    // after it. Example for M4151, ii = 0: gain at 188, phase at 190; for other
                    // boards, ii = 3: gain at 212, phase at 214. Both layouts land on the same
                    // words as the read-back loop below, which starts at 188.
                    int pos = (short)(adjIndex + ii * 4);
                    eepromBlock.Store(pos, fGain[ii]);
                    pos = (short)(adjIndex + ii * 4 + 2);
                    eepromBlock.Store(pos, fPhase[ii]);
                }

                //Store cal flags and error code
                eepromBlock.Store(172, (short)(-1));
                eepromBlock.Store(173, (short)(0x3fff));
                eepromBlock.Store(236, iErrorCode);

                // The increments are based on the values read before any Store. Stores to the
                // block change eepromContent only at Commit, if at all, so these reads still see
                // the original words.
                eepromBlock.Store(235, eepromContent[235] + 1);
                // Adding 256 raises the upper byte of word 1 by one and leaves the lower byte
                // unchanged.
                eepromBlock.Store(1, eepromContent[1] + 256);
                eepromBlock.Store(164, (short)1031);
                eepromBlock.Store(165, (short)30);
                eepromBlock.Store(178, (short)4);
                eepromBlock.Store(179, (short)23);

                //Store Date backup for Field, Factory, GB,  Main
                for (int ii = 0; ii < 4; ii++)
                {
                    int pos = 80 + ii * 2;
                    int iDateValue = eepromBlock.ReadInt(pos);

                    pos = 180 + ii * 2;
                    eepromBlock.Store(pos, iDateValue);
                }

                // Commit must run before WriteContents, because the write sends eepromContent and
                // not the block object.
                eepromBlock.Commit();
                SystemInfo.WriteContents(Channel, 0, 0, eepromContent);

                float[] fGainArray = new float[10];
                float[] fPhaseArray = new float[10];

                //Tricky bit, unpack from the EEPROM, then update the gains and phases arrays
                int iStartCoeffIndex = 188;
                for (int ii = 0; ii < 10; ii++)
                {
                    int pos = iStartCoeffIndex + ii * 4;
                    fGainArray[ii] = eepromBlock.ReadFloat(pos);
                    pos = iStartCoeffIndex + ii * 4 + 2;
                    fPhaseArray[ii] = eepromBlock.ReadFloat(pos);
                }

                UpdateSysCal oUpdateSysCal = new UpdateSysCal(0, 1.0F, fGainArray, fPhaseArray);
                oUpdateSysCal.Execute(Channel);

                //Perform Reboot
                Reboot oReboot = new Reboot();
                oReboot.Execute(Channel);
            }

            catch (Exception oError)
            {
                ProcessException(oError, oCmdStatus);
            }

            s_oLog.Info("End - RunM4100FieldRecalibrateEepromUpdate");

            return oCmdStatus;
        }

        /// <summary>
        /// Writes all the coefficients into the log, for diagnostic purposes
        /// </summary>
        /// <param name="GainCoeffs"></param>
        /// <param name="PhaseCoeffs"></param>
        private void LogCoefficients(float[] GainCoeffs, float[] PhaseCoeffs)
        {
            StringBuilder jointGains = new StringBuilder("");
            foreach (float val in GainCoeffs)
            {
                jointGains.Append(val);
                jointGains.Append(" ");
            }
            s_oLog.Info(jointGains.ToString());

            jointGains = new StringBuilder("");
            foreach (float val in PhaseCoeffs)
            {
                jointGains.Append(val);
                jointGains.Append(" ");
            }
            s_oLog.Info(jointGains.ToString());
        }

        //---------------------------------------- RunM4100LVleadsInserted ----------------------------------
        /// <summary>
        /// Gets LV leads presence indication
        /// </summary>
        /// <returns>Command status</returns>
        public ComResult RunM4100LVleadsInserted(out bool bInserted)
        {
            s_oLog.Info("Start - RunM4100LVleadsInserted");

            ComResult oCmdStatus = new ComResult();
            oCmdStatus.Status = TEST_STATUS.FINAL;  //Assume it will work

            // Defaults to inserted, so a failed or faulted read never reports that the leads are
            // removed.
            bInserted = true; 

            int iMask = 6570016; // address 0X644020

            SetChannelReadTimeOut(2000);	// wait 2 seconds should be long enough for the board to respond.

            try
            {
                ReadRegister oReadRegister = new ReadRegister(iMask);
                oReadRegister.Execute(Channel);
                // A negative register value is treated as a failed read. bInserted then stays at
                // its default of true.
                if (oReadRegister.iValue < 0)
                {
                    oCmdStatus.Status = TEST_STATUS.FAIL;
                    return oCmdStatus;
                }

                // Bits 3 and 4 (0x18) show lead presence. If either bit is set, the leads count as
                // inserted.
                if ((oReadRegister.iValue & 0x18) > 0)
                {
                    bInserted = true; // Inserted
                }
                else
                {
                    bInserted = false; // Insertion has been removed
                }

            }
            catch (Exception oError)
            {
                ProcessException(oError, oCmdStatus);
            }

            s_oLog.Info("End - RunM4100LVleadsInserted");

            return oCmdStatus;
        }

        //---------------------------------------- RunM4100UpdateSysCal ----------------------------------
        /// <summary>
        /// Update the system calibration. 
        /// 
        /// This command needs to be called after each subsystem is calibrated. The function will 
        /// allow for the calibration for each subsystem to be updated.  
        ///
        ///Call the function with eFCtest indicating the test that 
        ///was calibrated, with its gains and phases.
        ///
        /// </summary>
        ///
        /// <param name="eFctest">Test for witch calibration was performed</param>
        /// <param name="fGain">Gain value</param>
        /// <param name="fPhase">Phase</param>
        /// <returns>Command status</returns>
        /// 
        public ComResult RunM4100UpdateSysCal(EFieldCalibrationTest eFctest, float fGain, float fPhase)
        {
            s_oLog.Info(string.Format("Start - RunM4100UpdateSysCal  FCTest: {0}, Gain: {1}, Phase: {2}", eFctest, fGain, fPhase));

            ComResult oCmdStatus = new ComResult();
            oCmdStatus.Status = TEST_STATUS.FINAL;

            //-----------------------------------------------------------------------------
            if ((int)eFctest < 1 ||
                (int)eFctest > 7)
            {
                oCmdStatus.Status = TEST_STATUS.FAIL;
                oCmdStatus.Message = EM4kMsg.ProtocolError;
                return oCmdStatus;
            }

            SetChannelReadTimeOut(2000);	// wait 2 seconds should be long enough for the board to respond.

            try
            {
                //***** Read System Coefficients
                short iCount;
                float[] fGainArray = new float[10], fPhaseArray = new float[10];
                // Reading all coefficients first means UpdateSysCal resends the other nine values
                // unchanged and replaces only the selected one.
                SystemInfo.ReadSysCoeffs(Channel, false, out iCount, fGainArray, fPhaseArray);

                //***** update fGain and fPhase, -1 because the eFC values goes from 1 to 7, but the 
                //      arrays starts at 0.
                int iTest = (int)eFctest - 1;
                fGainArray[iTest] = fGain;
                fPhaseArray[iTest] = fPhase;

                //***** Send fGain and fPhase values
                UpdateSysCal oUpdateSysCal = new UpdateSysCal(0, 1.0F, fGainArray, fPhaseArray);
                oUpdateSysCal.Execute(Channel);
            }
            catch (Exception oError)
            {
                ProcessException(oError, oCmdStatus);
            }

            s_oLog.Info("End - RunM4100UpdateSysCal");

            return oCmdStatus;
        }

        //---------------------------------------- RunRestartFirmware ----------------------------------
        /// <summary>
        /// Restart firmware
        /// 
        /// Used to restart the firmware without rebooting the device, as we would with a restart.
        /// Restart Firmware only restarts the firmware application, not the OS, as we would with a reboot
        /// along with using it to restart the application.
        /// </summary>
        /// <returns>Command status</returns>
        /// 
        public ComResult RunM4100RestartFirmware()
        {
            s_oLog.Info("Start - RunM4100RestartFirmware");

            ComResult oCmdStatus = new ComResult();
            oCmdStatus.Status = TEST_STATUS.FINAL;

            //-----------------------------------------------------------------------------

            SetChannelReadTimeOut(2000);	// wait 2 seconds should be long enough for the board to respond.

            try
            {
                RestartFirmware oFW = new RestartFirmware();
                oFW.Execute(Channel);
            }
            catch (Exception oError)
            {
                ProcessException(oError, oCmdStatus);
            }

            s_oLog.Info("End - RunM4100RestartFirmware");

            return oCmdStatus;
        }
    }
}
