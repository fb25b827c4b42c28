/*
 * Drives one instrument of the M7 type over a channel object, by building protocol message objects
 * and calling Execute on each. CanConnect reads the configuration messages 1F and 21 into instance
 * fields. VerifyInstrumentStillConnected later reads them again and compares the two before each
 * test run. The two RunTest overloads wrap a per-test class: they check the connection, sync the
 * clock, open a session, run the test and close the session, and when the test throws they also
 * stop, safe and clear the cable LEDs. The flags TestRunning, M7TestHasStarted and
 * M7StopTestSequenceInProgress tie those cleanup paths to M7StopTestSequence and SafeInstrument.
 * The remaining methods each send a short command exchange for LEDs, front panel text, the tap
 * changer, self-test, diagnostics or firmware upgrade.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Threading;
using System.IO;
using System.Globalization;
using log4net;

using Obsaro.DtaCommon;
using Obsaro.DtaInstrument.LocalizedStrings;



namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Holds the state of one connected instrument. This covers identity strings filled by
    /// CanConnect, flags shared between the test runners and the stop and safing sequence, tap
    /// changer settings, and developer pause and stop requests that SafeInstrument polls while it
    /// waits for discharge. Every command goes through the inherited Channel, so calls made on one
    /// instance share that channel's read timeout.
    /// </summary>
    public class M7x00Instrument : MDtaInstrument
    {
        private static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(M7x00Instrument));

        //used locally
        public static int s_iM7x00MaxDataPacketSize = 1200;
        public static int s_iM7x00DefaultChannelTimeout = 6000;

        //m7 specific members
        protected bool m_bM7StopTestSequenceInProgress = true;
        /// <summary>
        /// These four strings are written only by CanConnect, from the InstrumentID it fills, and
        /// are exposed read-only through the properties below. VerifyInstrumentStillConnected does
        /// not update them. A real instrument whose message 1F fails leaves the previous values in
        /// place, because CanConnect copies only on success.
        /// </summary>
        protected string m_sMeasurementModuleVersion;
        protected string m_sSourceModuleVersion;
        protected string m_sQuality;
        protected string m_sDescription;

        /// <summary>
        /// Set when a start message goes out (StartTest, RunCannedMessage5) and cleared whenever a
        /// StopTest is sent through the stop paths. M7StopTestSequence reads it to decide whether a
        /// pause and a full safing pass are needed before the final StopTest.
        /// </summary>
        protected bool m_bM7TestHasStarted = false;
        /// <summary>
        /// When this optional dialog is set, SetInstrumentCableLEDs and M7FrontPanelDisplay push
        /// each LED or display update to it as well. When it is null, those calls only talk to the
        /// instrument.
        /// </summary>
        public LED_Dialog m_oLEDDialog;

        //Auto Tap Changer parms;
        protected bool m_bAutoMoveTapChanger = true;
        /// <summary>
        /// The one-argument M7MoveLoadTapChanger overload casts this to short and uses it as the
        /// pulse duration of each move. Other overloads take the duration explicitly.
        /// </summary>
        protected int m_iPulseDuration = 9;
        protected int m_iDelayAfterMovement = 5;

        //private members
        int m_nVoltageOrCurrentRange;
        int m_nVoltageOrCurrentScale;
        int m_nDCCurrentLimit = 25;
        int m_nDCDeciVoltageLimit = 500;
        int m_nMaxMessage6sPerSecond = 30;
        /// <summary>
        /// When false, M7100StartTestSession sends nothing and returns at once, and
        /// M7100EndTestSession sends nothing and reports success. The session messages are then
        /// skipped for every test type, including the extra DRM start.
        /// </summary>
        bool m_bUseMsg36Msg37;
        bool m_bDFR_VLF_Insert55HzTest = true;
        /// <summary>
        /// The pause and stop requests are polled inside the SafeInstrument loop. Each poll that
        /// finds one set sends the matching message, increments its counter and clears the request.
        /// SafeInstrument clears both requests on entry, so a request made before safing starts is
        /// dropped.
        /// </summary>
        bool m_bSendPauseMessage;
        int m_nPauseMsgCount;
        bool m_bSendStopMessage;
        int m_nStopMsgCount;
        EInstrumentTestMode m_eResonatorTuningTestType = EInstrumentTestMode.RESONATOR_TUNING;
        bool m_bRebootMessageDisplayed;
        bool m_bRebootRequired;

        public string MeasurementModuleVersion { get { return m_sMeasurementModuleVersion; } }
        public string SourceModuleVersion { get { return m_sSourceModuleVersion; } }
        public string Quality { get { return m_sQuality; } }
        public string Description { get { return m_sDescription; } }

        public bool M7StopTestSequenceInProgress { get { return m_bM7StopTestSequenceInProgress; } set { m_bM7StopTestSequenceInProgress = value; } }

        public bool M7TestHasStarted { get { return m_bM7TestHasStarted; } set { m_bM7TestHasStarted = value; } }

        public bool AutoMoveTapChanger { get { return m_bAutoMoveTapChanger; } set { m_bAutoMoveTapChanger = value; } }
        public int PulseDuration { get { return m_iPulseDuration; } set { m_iPulseDuration = value; } }
        public int DelayAfterMovement { get { return m_iDelayAfterMovement; } set { m_iDelayAfterMovement = value; } }
        public int VoltageOrCurrentScale { get { return m_nVoltageOrCurrentScale; } set { m_nVoltageOrCurrentScale = value; } }
        public int VoltageOrCurrentRange { get { return m_nVoltageOrCurrentRange; } set { m_nVoltageOrCurrentRange = value; } }

        public int DCCurrentLimit { get { return m_nDCCurrentLimit; } set { m_nDCCurrentLimit = value; } }

        public int DCDeciVoltageLimit { get { return m_nDCDeciVoltageLimit; } set { m_nDCDeciVoltageLimit = value; } }

        public EInstrumentTestMode ResonatorTuningTestType { get { return m_eResonatorTuningTestType; } set { m_eResonatorTuningTestType = value; } }

        public int MaxMessage6sPerSecond { get { return m_nMaxMessage6sPerSecond; } set { m_nMaxMessage6sPerSecond = value; } }

        public bool UseMsg36Msg37 { get { return m_bUseMsg36Msg37; } set { m_bUseMsg36Msg37 = value; } }

        public bool DFR_VLF_Insert55HzTest { get { return m_bDFR_VLF_Insert55HzTest; } set { m_bDFR_VLF_Insert55HzTest = value; } }
        
        public bool SendPauseMessage { get { return m_bSendPauseMessage; } set { m_bSendPauseMessage = value; } }

        public int PauseMessageCount { get { return m_nPauseMsgCount; } set { m_nPauseMsgCount = value; } }

        public bool SendStopMessage { get { return m_bSendStopMessage; } set { m_bSendStopMessage = value; } }

        public int StopMessageCount { get { return m_nStopMsgCount; } set { m_nStopMsgCount = value; } }

        /// <summary>
        /// Clearing RebootRequired also clears RebootMessageDisplayed, so the notice can appear
        /// again the next time a reboot is needed.
        /// </summary>
        public bool RebootRequired { get { return m_bRebootRequired; } set { m_bRebootRequired = value; if (!m_bRebootRequired) { RebootMessageDisplayed = false; } } }
        public bool RebootMessageDisplayed { get { return m_bRebootMessageDisplayed; } set { m_bRebootMessageDisplayed = value; } }

        //constructor
        public M7x00Instrument()
        {
            // The type is preset so that it is known before any connection attempt. CanConnect
            // writes the same value again when it succeeds.
            m_eInstrumentType = EInstrument.INSTR_M7;
        }

        /// <summary>
        /// Decides whether this object can talk to an instrument on its Channel and, if so, records
        /// its identity. A simulated instrument connects only over a network channel and gets fixed
        /// identity values. A real one must answer the configuration request. Fields are copied
        /// only when the check succeeds, so a failed attempt leaves the values from any earlier
        /// connection in place.
        /// </summary>
        public override bool CanConnect()
        {
            EInstrument oInstrType = EInstrument.Undefined;
            InstrumentID oInstrumentID = new InstrumentID();
            bool bCanConnect = false;

            if (IsSimulated)
            {
                // A simulated instrument on any other channel type leaves bCanConnect false, so
                // CanConnect returns false without touching any field.
                if (Channel is MChannelNetwork)
                {
                    oInstrType = EInstrument.INSTR_M7;
                    // "1" is the fallback serial number. The switch below replaces it only for the
                    // network addresses it lists, and any other address keeps "1".
                    oInstrumentID.sSerialNumber = "1";
                    oInstrumentID.sMeasurementModuleVersion = "1.0.0.0";
                    oInstrumentID.iFirmwareMajor = 1;
                    oInstrumentID.iFirmwareMinor = 0;
                    oInstrumentID.iFirmwareBugFixNumber = 0;
                    oInstrumentID.iFirmwareBuildNumber = 0;
                    oInstrumentID.sFirmwareRevision = string.Format("{0}.{1}.{2}.{3}", oInstrumentID.iFirmwareMajor, oInstrumentID.iFirmwareMinor, oInstrumentID.iFirmwareBugFixNumber, oInstrumentID.iFirmwareBuildNumber);

                    switch (((MChannelNetwork)this.Channel).IPAddress.ToString())
                    {
                        case "10.6.202.21": { oInstrumentID.sSerialNumber = "20221"; break; }
                        case "10.8.110.72": { oInstrumentID.sSerialNumber = "11072"; break; }
                        case "10.6.202.22": { oInstrumentID.sSerialNumber = "20222"; break; }
                        case "10.6.200.1":  { oInstrumentID.sSerialNumber = "20001"; break; }
                        case "10.6.202.3":  { oInstrumentID.sSerialNumber = "20203"; break; }
                        case "10.6.202.62": { oInstrumentID.sSerialNumber = "20262"; break; }
                        case "10.6.200.3":  { oInstrumentID.sSerialNumber = "20003"; break; }
                        case "10.6.200.2":  { oInstrumentID.sSerialNumber = "20002"; break; }
                        case "10.6.202.1":  { oInstrumentID.sSerialNumber = "20201"; break; }
                        case "10.6.202.23": { oInstrumentID.sSerialNumber = "20223"; break; }
                        case "10.6.202.2":  { oInstrumentID.sSerialNumber = "20202"; break; }
                    }

                    bCanConnect = true;
                }
            }
            else
            {
                // On real hardware, success means that message 1F was answered. GetM7Configuration
                // explains what is kept when the follow-up message 21 fails.
                bCanConnect = GetM7Configuration(oInstrumentID);

                if (bCanConnect)
                {
                    oInstrType = EInstrument.INSTR_M7;
                }
            }

            if (bCanConnect)
            {
                // VerifyInstrumentStillConnected compares a fresh read against these fields, so
                // each later reconnect check depends on this copy having been made.
                m_eInstrumentType = oInstrType;
                m_sSerialNumber = oInstrumentID.sSerialNumber;
                m_sFirmwareRevision = oInstrumentID.sFirmwareRevision;
                m_iFirmwareMajorRev = oInstrumentID.iFirmwareMajor;
                m_iFirmwareMinorRev = oInstrumentID.iFirmwareMinor;
                m_sMeasurementModuleVersion = oInstrumentID.sMeasurementModuleVersion;
                m_sSourceModuleVersion = oInstrumentID.sSourceModuleVersion;
                m_sQuality = oInstrumentID.sQuality;
                m_sDescription = oInstrumentID.sDescription;
                m_iFirmwareBuildNumber = oInstrumentID.iFirmwareBuildNumber;
                m_iFirmwareBugFixNumber = oInstrumentID.iFirmwareBugFixNumber;

                m_oFactoryCalibrationDate = oInstrumentID.oFactoryCalibrationDate;
                m_oFactoryCalibrationDueDate = oInstrumentID.oFactoryCalibrationDueDate;
                m_oFieldCalibrationDate = oInstrumentID.oFieldCalibrationDate;

                // The raw line frequency is stored exactly as read. On a real connection it stays
                // at the -1 placeholder when message 21 failed.
                m_fRawLineFrequency = oInstrumentID.fLineFrequency;
                m_usM7FirmwareCompatibilityIndex = oInstrumentID.usM7FWCompatibilityIndex;
            }

            return bCanConnect;
        }

        public override bool VerifyInstrumentStillConnected()
        {
            if (IsSimulated)
            {
                return true;
            }

            InstrumentID oInstrumentID = new InstrumentID();
            // Any failure reading message 1F, such as a timeout or Nak, counts as disconnected
            // before the identity fields are compared.
            if (!GetM7Configuration(oInstrumentID))
            {
                return false;
            }

            bool bVerified = false;

            // Reconnection is accepted only for the same serial number, firmware revision and
            // compatibility index, with line frequency within 5 Hz. For example, a 60 Hz unit
            // reading 58.2 Hz still passes.
            if (oInstrumentID.sSerialNumber == m_sSerialNumber && oInstrumentID.usM7FWCompatibilityIndex == m_usM7FirmwareCompatibilityIndex 
                && oInstrumentID.sFirmwareRevision == m_sFirmwareRevision && Math.Abs(oInstrumentID.fLineFrequency - m_fRawLineFrequency) <= 5f)
            {
                bVerified = true;
            }

            return bVerified;
        }

        /// <summary>
        /// Sends the PC clock to the instrument as a count of whole seconds. Failures are logged
        /// and returned as false, not thrown. Both RunTest overloads ignore the result, so a failed
        /// sync does not stop a test from starting.
        /// </summary>
        public bool SynchronizeM7Clock()
        {
            // The epoch is built as local time, so the seconds count sent is local wall-clock
            // time, not UTC.
            TimeSpan oSpan = DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);
             
            M7SetDateTime oMsg1C = new M7SetDateTime();
            // The cast drops any fractional second: a span of 1,700,000,000.9 seconds is sent as
            // 1,700,000,000.
            oMsg1C.SecondsSince1970_01_01 = (uint)oSpan.TotalSeconds;

            bool bSet = false;
            try
            {
                oMsg1C.Execute(this.Channel, 0);
                bSet = true;
            }
            catch (Exception e)
            {
                s_oLog.Info(string.Format("SynchronizeM7Clock - Exception:{0}", e.Message));
            }

            return bSet;
         }

        public void M7100StartTestSession(short iNumStartTests = 1)
        {
            if (!UseMsg36Msg37)
                return;

            // Once a Nak is seen this flag is never cleared. Every later retry therefore sends
            // StopTest first, even if its own failure was a timeout and not a Nak.
            bool ReceivedNak = false;

            // Up to three retries are made, 500 ms apart, so there are four attempts in total.
            // After a Nak, a StopTest is sent before each retry to clear the instrument's state.
            int iRetries = 3;
            while (true)
            {
                try
                {
                    if(ReceivedNak)
                    {
                        s_oLog.Debug("Nak Received in M7100StartTestSession, stopping test");
                        StopTest oStopTest = new StopTest();
                        oStopTest.Execute(Channel);
                    }
                    M7StartTestSession oMessage = new M7StartTestSession(iNumStartTests, (short)0);
                    oMessage.Execute(this.Channel, 0);
                    break;
                }
                catch (Exception e)
                {
                    if (e is NakException)
                    {
                        ReceivedNak = true;
                    }
                    // Example: four failures in a row sleep three times, 1.5 s in total, and the
                    // fourth exception is rethrown to the caller. A success on any attempt breaks
                    // out of the loop at once.
                    if (iRetries > 0) { iRetries--; Thread.Sleep(500); }
                    else { throw e; }
                }
            }
        }

        /// <summary>
        /// Closes the session opened by M7100StartTestSession, with the same retry count, delay and
        /// Nak handling. Returns true when session messages are disabled or the message is
        /// accepted. Unlike the start method, exhausted retries are recorded and not rethrown.
        /// </summary>
        public Boolean M7100EndTestSession(TestResults oTestResults)
        {
            if (!UseMsg36Msg37)
                return true;

            bool ReceivedNak = false;
            bool bRetVal = false;

            int iRetries = 3;

            while (true)
            {
                try
                {
                    if (ReceivedNak)
                    {
                        s_oLog.Debug("Nak Received in M7100EndTestSession, stopping test");
                        StopTest oStopTest = new StopTest();
                        oStopTest.Execute(Channel);
                    }
                    M7EndTestSession oMessage = new M7EndTestSession();
                    oMessage.Execute(this.Channel, 0);
                    bRetVal = true;
                    break;
                }
                catch (Exception e)
                {
                    if (e is NakException)
                    {
                        ReceivedNak = true;
                    }
                    // Once retries run out, the error is recorded in the results rather than
                    // thrown, and false is returned.
                    if (iRetries > 0) { iRetries--; Thread.Sleep(500); }
                    else { ProcessException(e, oTestResults); bRetVal = false; break; }
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Fills the caller's InstrumentID from two exchanges. Message 1F gives the description,
        /// version strings, quality and serial number. Message 21 gives the calibration dates, the
        /// line frequency and the compatibility index. The fields are reset first, so values from a
        /// previous call cannot survive a failure. Exceptions from either exchange are caught and
        /// logged with channel details, and the result tells only whether 1F succeeded.
        /// </summary>
        public Boolean GetM7Configuration(InstrumentID oInstrumentID)
        {
            s_oLog.Info("Start - Send GetM7Configuration (Message 1F)");

            oInstrumentID.sFirmwareRevision = string.Empty;
            oInstrumentID.sMeasurementModuleVersion = string.Empty;
            oInstrumentID.sSourceModuleVersion = string.Empty;
            oInstrumentID.sQuality = string.Empty;
            oInstrumentID.sSerialNumber = string.Empty;
            oInstrumentID.sDescription = string.Empty;

            // new DateTime() is DateTime.MinValue, the same value ConvertCalibrationDateToDateTime
            // returns for an unparsable date. Callers see no difference between an unread date and
            // a bad one.
            oInstrumentID.oFactoryCalibrationDate = new DateTime();
            oInstrumentID.oFactoryCalibrationDueDate = new DateTime();
            oInstrumentID.oFieldCalibrationDate = new DateTime();

            oInstrumentID.iFirmwareBuildNumber = 0;
            oInstrumentID.iFirmwareMajor = 0;
            oInstrumentID.iFirmwareMinor = 0;

            // A line frequency of -1 marks it as unread. It will fail the 5 Hz check in
            // VerifyInstrumentStillConnected.
            oInstrumentID.fLineFrequency = -1.0f;
            oInstrumentID.usM7FWCompatibilityIndex = 0;

            bool bRetVal = false;

            M7RequestConfig oMsg1F = null;
            M7RequestMiscConfig oMsg21 = null;


            // The channel type is worked out once, before the exchange, so both the catch and the
            // finally can log channel-specific identifiers. For any other channel type the catch
            // logs only the exception, and the finally logs nothing.
            ECommPortType eType = ECommPortType.Undefined;
            if (m_oChannel is MChannelNetwork) { eType = ECommPortType.Network; }
            if (m_oChannel is MChannelSerial) { eType = ECommPortType.Serial; }
            if (m_oChannel is MChannelUsb) { eType = ECommPortType.Usb; }
            if (m_oChannel is MChannelBluetooth) { eType = ECommPortType.Bluetooth; }

            try
            {
                oMsg1F = new M7RequestConfig();
                // If this exchange throws, the rest of the try is skipped and every field keeps
                // its reset default, including the empty serial number.
                oMsg1F.Execute(this.Channel, 0);

                oInstrumentID.sDescription = oMsg1F.Description;

                oInstrumentID.sFirmwareRevision = oMsg1F.MainModuleVersion;
                oInstrumentID.sMeasurementModuleVersion = oMsg1F.MeasurementModuleVersion;
                oInstrumentID.sSourceModuleVersion = oMsg1F.SourceModuleVersion;
                oInstrumentID.sQuality = oMsg1F.Quality;
                oInstrumentID.sSerialNumber = oMsg1F.SerialNumber;

                string[] MajorMinorBuildNumbers = oMsg1F.MainModuleVersion.Split('.');
                if (MajorMinorBuildNumbers.Length >= 1)
                {
                    int.TryParse(MajorMinorBuildNumbers[0], out oInstrumentID.iFirmwareMajor);
                }
                if (MajorMinorBuildNumbers.Length >= 2)
                {
                    int.TryParse(MajorMinorBuildNumbers[1], out oInstrumentID.iFirmwareMinor);
                }
                if (MajorMinorBuildNumbers.Length == 3)
                {
                    int.TryParse(MajorMinorBuildNumbers[2], out oInstrumentID.iFirmwareBuildNumber);
                }
                else if (MajorMinorBuildNumbers.Length > 3)
                {
                    int.TryParse(MajorMinorBuildNumbers[2], out oInstrumentID.iFirmwareBugFixNumber);
                    int.TryParse(MajorMinorBuildNumbers[3], out oInstrumentID.iFirmwareBuildNumber);
                }

                // Success is set before the misc-config request, so a failure in message 21 still
                // counts as connected, with default calibration dates and a line frequency of -1.
                bRetVal = true;


                oMsg21 = new M7RequestMiscConfig();
                oMsg21.Execute(this.Channel);

                // The field calibration date is not filled here and stays at its reset default.
                // Only the factory dates come from message 21.
                oInstrumentID.oFactoryCalibrationDate = ConvertCalibrationDateToDateTime(oMsg21.FactoryCalibrationDate);
                oInstrumentID.oFactoryCalibrationDueDate = ConvertCalibrationDateToDateTime(oMsg21.FactoryCalibrationDueDate);
                oInstrumentID.fLineFrequency = oMsg21.LineFrequency;
                oInstrumentID.usM7FWCompatibilityIndex = oMsg21.FirmwareCompatibilityIndex;
            }
            catch (Exception oException)
            {
                // The USB and Bluetooth entries log the device name and address but not the
                // exception text.
                switch (eType)
                {
                    case ECommPortType.Network: s_oLog.Info(string.Format("GetM7Configuration - IPAddress:{0} Exception:{1}", ((MChannelNetwork)Channel).IPAddress.ToString(), oException.Message)); ; break;
                    case ECommPortType.Serial: s_oLog.Info(string.Format("GetM7Configuration - Port:{0} Exception:{1}", ((MChannelSerial)Channel).CommPort, oException.Message)); break;
                    case ECommPortType.Usb: s_oLog.Info(string.Format("GetM7Configuration - USB Name:{0} Address:{1}", ((MChannelUsb)Channel).UsbRegistry.Name, ((MChannelUsb)m_oChannel).UsbAddress)); ; break;
                    case ECommPortType.Bluetooth: s_oLog.Info(string.Format("GetM7Configuration - Bluetooth Name:{0} Address:{1}", ((MChannelBluetooth)Channel).BTDeviceInfo.DeviceName, ((MChannelBluetooth)m_oChannel).BTDeviceInfo.DeviceAddress)); break;
                    default: s_oLog.Info(string.Format("GetM7Configuration - Exception:{0}", oException.Message)); break;
                }
            }
            finally
            {
                // Logs the outcome whether or not an exception occurred. bRetVal is already true
                // here when 1F succeeded, even if message 21 then threw.
                switch (eType)
                {
                    case ECommPortType.Network: s_oLog.Info(string.Format("IPAddress:{0} GetM7Configuration:{1}", ((MChannelNetwork)Channel).IPAddress.ToString(), bRetVal)); ; break;
                    case ECommPortType.Serial: s_oLog.Info(string.Format("Port:{0} BPS:{1} GetM7Configuration:{2}", ((MChannelSerial)Channel).CommPort, ((MChannelSerial)Channel).BaudRate, bRetVal)); break;
                    case ECommPortType.Usb: s_oLog.Info(string.Format("USB Name:{0} Address:{1} GetM7Configuration:{2}", ((MChannelUsb)Channel).UsbRegistry.Name, ((MChannelUsb)m_oChannel).UsbAddress, bRetVal)); ; break;
                    case ECommPortType.Bluetooth: s_oLog.Info(string.Format("Bluetooth Name:{0} Address:{1} GetM7Configuration:{2}", ((MChannelBluetooth)Channel).BTDeviceInfo.DeviceName, ((MChannelBluetooth)m_oChannel).BTDeviceInfo.DeviceAddress, bRetVal)); break;
                }
            }
            s_oLog.Info("End - GetM7Configuration Command (Message 1F)");
            return bRetVal;
        }

        /// <summary>
        /// Turns a calibration date string from message 21 into a DateTime. Surrounding whitespace
        /// is trimmed before the exact parse. The invariant culture keeps the result independent of
        /// the PC's regional settings.
        /// </summary>
        private DateTime ConvertCalibrationDateToDateTime(string sDate)
        {
            DateTime dt = new DateTime();
            // Dates are expected as year-month-day without zero padding, for example "2019-3-7".
            // Anything else becomes DateTime.MinValue.
            if (!DateTime.TryParseExact(sDate.Trim(),"yyyy-M-d", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                return new DateTime();
            }
            return dt;
        }

        /// <summary>
        /// Reads power-on self-test results for four modules, indexed 0 to 3 and cast to
        /// POSTModule. The caller supplies both arrays with exactly four slots. Each text slot is
        /// replaced with a new StringBuilder as its module is reached, and each pass flag is set
        /// from that module's first reply.
        /// </summary>
        public Boolean GetM7POSTResults(StringBuilder[] asbModuleText, Boolean[] abModulePass)
        {
            // POST failures are still reported as true because the per-module pass flags carry the
            // self-test outcome. False means only that communication failed or the arrays were the
            // wrong size.
            Boolean bRetVal = true;  // Set Retun to Success because data is valid if it failed self test

            // The sizes are checked before any message is sent, so a wrong size returns false and
            // leaves both arrays untouched.
            if (asbModuleText.Length != 4 || abModulePass.Length != 4) return false;

            try
            {
                for (int iIndex = 0; iIndex < 4; iIndex++)
                {
                    // One message object serves each module. Between requests only its Sequence
                    // changes, and it starts at 0 for every module.
                    M7POST oMessage = new M7POST((POSTModule)iIndex);
                    // initialize the data to return
                    asbModuleText[iIndex] = new StringBuilder();
                    short sSequence = 0;
                    Boolean bDone = false;
                    Boolean bFirstPacket = true;
                    // Each module's text arrives in numbered chunks. Reading stops at an empty
                    // chunk or at the first zero byte.
                    while (!bDone)
                    {
                        // The post-increment sends the current number and then advances it, so the
                        // requests for one module carry 0, 1, 2 and so on until AppendChunk
                        // reports the end.
                        oMessage.Sequence = sSequence++;
                        oMessage.Execute(this.Channel);

                        // The pass flag comes from the first chunk only. Later chunks for the same
                        // module do not change it.
                        if (bFirstPacket)
                        {
                            abModulePass[iIndex] = oMessage.ModulePass;
                            bFirstPacket = false;
                        }

                        bDone = AppendChunk(oMessage.Chunk, asbModuleText[iIndex]);
                    }
                }
            }
            catch (Exception e) { bRetVal = false; ProcessException(e); }
            // A failure stops the outer loop as well. Modules after the failing one keep whatever
            // the caller's arrays held, and the failing module's text may be partial.
            return bRetVal;
        }

        /// <summary>
        /// Bytes are appended as single-byte characters up to a terminating zero. Returns true when
        /// the text is complete.
        /// </summary>
        Boolean AppendChunk(byte[] abChunk, StringBuilder sbPostText)
        {
            Boolean bDone = false;
            // An empty chunk ends the text. A zero byte ends it too, and any bytes after the zero
            // are ignored. A chunk with bytes and no zero returns false, so the caller asks for
            // the next sequence number.
            if (abChunk.Length == 0) { bDone = true; }
            foreach (byte b in abChunk)
            {
                if (b == 0)
                {
                    bDone = true;
                    break;
                }
                // Each byte is cast straight to a char, so values above 127 become the Latin-1
                // code points of the same number and are not decoded as multi-byte text.
                sbPostText.Append((char)b);
            }
            return bDone;
        }


        /// <summary>
        /// Runs one of the older single-parameter tests: power factor, leakage reactance or
        /// resistance. Progress goes to oRunner. Final values are copied from the test object's
        /// m_oFinalResults into oTestResults. Exceptions are recorded in oTestResults through
        /// ProcessException and not rethrown. Returns true only when RunTestEntry returned normally
        /// and its results were copied.
        /// </summary>
        public override bool RunTest(ConfigurationParameters oConfigParams, TestParameters oTestParms, TestResults oTestResults, BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            s_oLog.Info("Start - RunM7100Test");
            ConfigParams = oConfigParams;

            // Set the simulation script file name when the current test script is not the simulated file name
            if (SimScriptFilename != String.Empty)
            {
                // A script is used only when its file name matches the test type, and power factor
                // scripts also need automatic ramping. Any other combination sets the script state
                // to End with an explanatory message, and the test still runs against the channel.
                bool bSimScriptIsForCurrentTest = false;
                switch (oTestParms.TestType)
                {
                    case ETest.POWERFACTOR: if (SimScriptFilename.Contains("Power Factor") && oConfigParams.RampingMode == EVoltageRampingMode.AUTOMATIC) { bSimScriptIsForCurrentTest = true; } break;
                    case ETest.LEAKAGEREACTANCE: if (SimScriptFilename.Contains("Leakage Reactance")) { bSimScriptIsForCurrentTest = true; } break;
                }
                if (bSimScriptIsForCurrentTest)
                {
                    // Open the simulation script file
                    string folderString = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop), "DtaTestExtracted");
                    // Scripts are read from a DtaTestExtracted folder on the current user's
                    // desktop. The reader stays open for the test and is closed near the end of
                    // this method.
                    SimScript = new StreamReader(System.IO.Path.Combine(folderString, SimScriptFilename));
                    // Ignore 1st line which is the basic test info and 2nd line is the column heading
                    SimScript.ReadLine();

                    string columnHeading = SimScript.ReadLine();
                    // The settling time is read as the integer that starts 10 characters after
                    // "Settling:", which skips the label and one following character. int.Parse
                    // throws if the text there is not numeric.
                    int settlingLocation = columnHeading == null ? -1 : columnHeading.IndexOf("Settling:");
                    if (columnHeading == null)
                    {
                        SimScriptErrMsg = "Simulation script not run.  Empty script file.";
                        ProtocolBase.m_eSimScriptState = ProtocolBase.SimScriptState.End;
                    }
                    else if (settlingLocation < 0)
                    {
                        SimScriptErrMsg = "Simulation script not run.  Script file does not contain a settling time.";
                        ProtocolBase.m_eSimScriptState = ProtocolBase.SimScriptState.End;
                    }
                    else
                    {
                        // Start test simulation in the neutral state
                        ProtocolBase.m_eSimScriptState = ProtocolBase.SimScriptState.Neutral;
                        ProtocolBase.m_eSimScriptEvent = ProtocolBase.SimScriptEvent.None;
                        SimScriptErrMsg = "";
                        // extra SettlingTime has been added because the Oh file is in a different column now
                        // due to the header change in the Test Result file
                        int settling = int.Parse(columnHeading.Substring(settlingLocation + 10));
                        // Example: a heading that ends in "Settling: 30" yields 30, and the
                        // settling time is set to 32.
                        ConfigParams.SettlingTime = settling + 2;
                    }
                }
                else
                {
                    ProtocolBase.m_eSimScriptState = ProtocolBase.SimScriptState.End;
                    SimScriptErrMsg = "Simulation script file not supported for this test type.";
                }
            }

            // A separate result object carries the connecting status to the UI, so the early
            // progress reports do not write into oTestResults. Only the three listed test types
            // get one.
            TestResults oExceptionResults = null;
            switch (oTestResults.TestType)
            {
                case ETest.POWERFACTOR:
                    oExceptionResults = new PowerFactorTestResults(); break;
                case ETest.LEAKAGEREACTANCE:
                    oExceptionResults = new LeakageReactanceTestResults(); break;
                case ETest.CONTACTRESISTANCE:
                    oExceptionResults = new ContactResistanceTestResults(); break;
            }


            // bCommandSequenceCompleted becomes true only after a test's results have been copied,
            // and it is the return value. The finally block also uses it to decide whether to send
            // the end-session message.
            bool bCommandSequenceCompleted = false;
            bool bReadTimeOutOccurred = false;

            // Reset before the run so that a true left by an earlier aborted stop sequence does
            // not push this run's cleanup into the plain StopTest branch.
            M7StopTestSequenceInProgress = false;

            // Manual voltage stepping state starts from zero for each run.
            StopManualVoltageTest = false;
            ManualVoltageStep = 0;
            ManualVoltageRequestToFW = 0;

            try
            {
                //if the test is already running (i.e. manually stepping) then leave the channel open
                if (!TestRunning)
                {
                    // oExceptionResults is null for test types other than power factor, leakage
                    // reactance and resistance, so those types cannot pass this point.
                    oExceptionResults.Status = TEST_STATUS.WARN;
                    oExceptionResults.Message = EM4kMsg.Connecting;
                    oRunner.ReportProgress(0, oExceptionResults);

                    // A failed check returns false here, and the clock sync and session start are
                    // skipped. The finally block still runs: results are set from the parameters,
                    // the cleanup is skipped because TestRunning is false, and an end-session
                    // message is attempted.
                    if (!VerifyInstrumentStillConnected())
                    {
                        s_oLog.Info("Instrument not connected");
                        oExceptionResults.Status = TEST_STATUS.FAIL;
                        oExceptionResults.Message = EM4kMsg.NotConnect;
                        oRunner.ReportProgress(0, oExceptionResults);
                        oTestResults.Status = TEST_STATUS.FAIL;
                        oTestResults.Message = EM4kMsg.NotConnect;
                        return false;
                    }

                    oExceptionResults.Status = TEST_STATUS.WARN;
                    oExceptionResults.Message = EM4kMsg.Connected;
                    oRunner.ReportProgress(0, oExceptionResults);
                }

                // The clock sync and session start happen only when the parameters ask for them. A
                // session start that still fails after its retries throws into the catch below,
                // before any test object is built.
                if (oTestParms.StartTestSessionMessageRequired)
                {
                    //synchronize clock
                    SynchronizeM7Clock();
                    M7100StartTestSession((short)oTestParms.NumTestsInSequence);
                }

                switch (oTestParms.TestType)
                {
                    case ETest.POWERFACTOR:
                        // The parameters and results are cast to the power factor subtypes, so
                        // they must match oTestParms.TestType. A mismatch throws
                        // InvalidCastException, which the catch below records.
                        M7PowerFactorTest oTest = new M7PowerFactorTest(this, Channel, (PowerFactorTestParameters)oTestParms);
                        s_oLog.Info("Power Factor Test Requested");
                        // TestRunning brackets RunTestEntry. If RunTestEntry throws, the flag
                        // stays true, and the finally block takes the stop-and-safe path.
                        TestRunning = true;
                        oTest.RunTestEntry(oRunner, e);
                        TestRunning = false;
                        ((PowerFactorTestResults)oTestResults).Copy(oTest.m_oFinalResults);
                        bCommandSequenceCompleted = true;
                        s_oLog.Info("Power Factor Test Succeeded");
                        break;
                    case ETest.LEAKAGEREACTANCE:
                        M7LeakageReactanceTest oLRTest = new M7LeakageReactanceTest(this, m_oChannel, (LeakageReactanceTestParameters)oTestParms);
                        s_oLog.Info("Leakage Reactance Test Requested");
                        TestRunning = true;
                        oLRTest.RunTestEntry(oRunner, e);
                        TestRunning = false;
                        ((LeakageReactanceTestResults)oTestResults).Copy(oLRTest.m_oFinalResults);
                        bCommandSequenceCompleted = true;
                        s_oLog.Info("Leakage Reactance Test Succeeded");
                        break;
                    case ETest.CONTACTRESISTANCE:
                        M7ContactResistanceTest oCRTest = new M7ContactResistanceTest(this, m_oChannel, (ContactResistanceTestParameters)oTestParms);
                        s_oLog.Info("Contact Resistance Test Requested");
                        TestRunning = true;
                        oCRTest.RunTestEntry(oRunner, e);
                        TestRunning = false;
                        ((ContactResistanceTestResults)oTestResults).Copy(oCRTest.m_oFinalResults);
                        bCommandSequenceCompleted = true;
                        s_oLog.Info("Contact Resistance Tests Succeeded");
                        break;
                }
            }
            catch (Exception exceptionOccurred)
            {
                // A read timeout marks the channel as unresponsive. The finally block then skips
                // the stop sequence, the front panel message and the LED clearing, and only warns
                // that safing failed.
                if (exceptionOccurred is ReadTimeoutException)
                {
                    bReadTimeOutOccurred = true;
                }
                ProcessException(exceptionOccurred, oTestResults);
            }
            finally
            {
                s_oLog.Info("M7100 RunTest[finally]");
                // Runs on every path out of the try, including the early return when the
                // instrument is not connected.
                SetResultsUsingParams(oTestResults, oTestParms);

                // TestRunning is still true here only if the test threw before finishing, so
                // cleanup runs only on the failure path.
                if (TestRunning)
                {
                    try
                    {
                        // After a read timeout the channel is assumed unresponsive, so no further
                        // messages are sent and the user is only told that safing failed.
                        if (!bReadTimeOutOccurred)
                        {
                            //Not sure there are ever cases that would cause this but we'll put it in just in case.
                            if (!M7StopTestSequenceInProgress)
                            {
                                M7StopTestSequence(oRunner, oTestParms.TestType, oTestResults);
                            }
                            else
                            {
                                s_oLog.Debug("Stopping test ... StopTestSeqence Not In Progress");
                                StopTest oMsgStopTest = new StopTest();
                                oMsgStopTest.Execute(m_oChannel, 0);
                                M7TestHasStarted = false;

                                // Only tells the UI that safing failed. No discharge polling
                                // happens on this branch.
                                SendSafeInstrumentFail(oRunner);
                            }
                            TestRunning = false;
                            if (oTestResults.Message != EM4kMsg.UserCanceled)
                            {
                                // The culture switch makes the front panel text English whatever
                                // the UI language is. RestoreCulture must follow, or later
                                // resource lookups stay in English.
                                SetCultureEnglish();
                                M7FrontPanelDisplay(LocalizedStrings.SR.FPD_TestingStopped);
                                RestoreCulture();
                            }
                        }
                        else
                        {
                            SendSafeInstrumentFail(oRunner);
                        }
                    }
                    catch (Exception recoveryException)
                    {
                        //unable to complete M7StopTestSequence due to a Nak in a previous M7Write/ReadChannel
                        // first clear the exception
                        if (recoveryException is ReadTimeoutException)
                        {
                            bReadTimeOutOccurred = true;
                        }

                        try
                        {
                            s_oLog.Info("Another exception occurred while trying to StopTest NAK exception recovery.  Message: " + recoveryException.Message);
                            ProcessException(recoveryException, oTestResults);
                            //try to send the StopTestMsg
                            if (!bReadTimeOutOccurred)
                            {
                                StopTest oMsgStopTest = new StopTest();
                                oMsgStopTest.Execute(m_oChannel, 0);
                            }
                        }   // Ignore any exceptions while trying to keep running
                        catch { }
                        finally
                        {
                            // The safing-failure warning is reported whatever happened in the
                            // recovery attempt above.
                            SendSafeInstrumentFail(oRunner);
                        }
                    }
                    finally
                    {
                        // Try to turn off cable LED's but don't let any Exceptions launched
                        try
                        {
                            if (!bReadTimeOutOccurred)
                            {
                                ClearAllInstrumentCableLEDs();
                            }
                        }   // Ignore any exceptions while clearing LED's
                        catch { }
                        // Both flags are cleared here as well, so the next run starts fresh even
                        // when the recovery attempt threw.
                        TestRunning = false;
                        this.M7TestHasStarted = false;
                    }
                }
                // An end-session message is sent when the sequence did not complete, even if the
                // parameters did not ask for one, so the instrument session is always closed on
                // failure.
                if (!bCommandSequenceCompleted || oTestParms.EndTestSessionMessageRequired)
                {
                    // With no exception and a completed sequence, the session is closed only if
                    // the parameters request it.
                    M7100EndTestSession(oTestResults);
                }

            }
            if (SimScript != null)
            {
                SimScript.Close();
            }
            s_oLog.Debug("End - RunM7100Test");

            return bCommandSequenceCompleted;

        }

        /// <summary>
        /// Runs the newer multi-parameter tests, in which one run covers several parameter sets and
        /// fills one result per set. The test type comes from the first parameter set. The arrays
        /// are cast to the derived array types, so they must have been created as those types; a
        /// TestParameters[] holding DFR entries fails the cast. Unlike the single-test overload,
        /// the clock is synced on every run, each test object opens its own session, and an
        /// end-session message is attempted on every path.
        /// </summary>
        public override bool RunTest(ConfigurationParameters oConfigParams, TestParameters[] cTestParms,
            TestResults[] cTestResults, BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            s_oLog.Info("Start - RunTestNewArchitecture");
            ConfigParams = oConfigParams;

            bool bTestSucceeded = false;
            bool bIsInstrumentConnected = false;
            bool bReadTimeOutOccurred = false;

            // Collects the error from ProcessException for the whole run. Each case creates it
            // before building its test object, and the finally block copies its status into one
            // entry of cTestResults.
            TestResults oUniversalResult = null;

            M7StopTestSequenceInProgress = false;

            StopManualVoltageTest = false;
            ManualVoltageStep = 0;
            ManualVoltageRequestToFW = 0;

            try
            {
                //if the test is already running (i.e. manually stepping) then leave the channel open
                if (!TestRunning)
                {
                    // Connection progress is reported through the first result entry, so
                    // cTestResults must hold at least one element.
                    cTestResults[0].Status = TEST_STATUS.WARN;
                    cTestResults[0].Message = EM4kMsg.Connecting;
                    oRunner.ReportProgress(0, cTestResults[0]);

                    // When a running test is being continued, this flag stays false, and the
                    // failure copy at the end is skipped.
                    bIsInstrumentConnected = VerifyInstrumentStillConnected();
                    if (!bIsInstrumentConnected)
                    {
                        s_oLog.Info("Instrument not connected");
                        cTestResults[0].Status = TEST_STATUS.FAIL;
                        cTestResults[0].Message = EM4kMsg.NotConnect;
                        oRunner.ReportProgress(0, cTestResults[0]);
                        // The finally block still runs after this return and sends the end-session
                        // message.
                        return false;
                    }

                    cTestResults[0].Status = TEST_STATUS.WARN;
                    cTestResults[0].Message = EM4kMsg.Connected;
                    oRunner.ReportProgress(0, cTestResults[0]);
                }

                //synchronize clock
                SynchronizeM7Clock();

                switch (cTestParms[0].TestType)
                {
                    case ETest.DFR:
                        {
                            oUniversalResult = new DFRTestResults();
                            DFRTest oNewTest = new DFRTest(this, Channel, (DFRTestParameters[])cTestParms, (DFRTestResults[])cTestResults);
                            // StartTestSession runs before TestRunning is set. A failure here is
                            // recorded, but it skips the stop-and-safe cleanup, because that
                            // cleanup runs only while TestRunning is true.
                            oNewTest.StartTestSession();
                            s_oLog.Info("DFR Test Requested");
                            TestRunning = true;
                            oNewTest.RunTestEntry(oRunner, e);
                            TestRunning = false;
                            bTestSucceeded = true;
                            s_oLog.Info("DFR Test Succeeded");
                            break;
                        }
                    case ETest.LVTTR:
                        {
                            oUniversalResult = new LVTTRTestResults();
                            LVTTRTest oNewTest = new LVTTRTest(this, m_oChannel, (LVTTRTestParameters[])cTestParms, (LVTTRTestResults[])cTestResults);
                            oNewTest.StartTestSession();
                            s_oLog.Info("Low Voltage TTR Test Requested");
                            TestRunning = true;
                            oNewTest.RunTestEntry(oRunner, e);
                            TestRunning = false;
                            bTestSucceeded = true;
                            s_oLog.Info("Low Voltage TTR Test Succeeded");
                            break;
                        }
                    case ETest.EXCITATION:
                        {
                            oUniversalResult = new ExcitationTestResults();
                            M7ExcitationTest oNewTest = new M7ExcitationTest(this, m_oChannel, (ExcitationTestParameters[])cTestParms, (ExcitationTestResults[])cTestResults);
                            oNewTest.StartTestSession();
                            s_oLog.Info("Excitation Test Requested");
                            TestRunning = true;
                            oNewTest.RunTestEntry(oRunner, e);
                            TestRunning = false;
                            bTestSucceeded = true;
                            s_oLog.Info("Excitation Test Succeeded");
                            break;
                        }
                    case ETest.ObsaroTtr:
                        {
                            oUniversalResult = new ObsaroTTRTestResults();
                            M7ObsaroTTRTest oObsaroTTRTest = new M7ObsaroTTRTest(this, m_oChannel, (ObsaroTTRTestParameters[])cTestParms, (ObsaroTTRTestResults[])cTestResults);
                            oObsaroTTRTest.StartTestSession();
                            s_oLog.Info("Obsaro TTR Test Requested");
                            TestRunning = true;
                            oObsaroTTRTest.RunTestEntry(oRunner, e);
                            TestRunning = false;
                            bTestSucceeded = true;
                            s_oLog.Info("Obsaro TTR Test Succeeded");
                            break;
                        }
                    case ETest.eCapBankOverall:
                        {
                            oUniversalResult = new TapChangerTestResults();
                            CapBankTest oCBTest = new CapBankTest(this, m_oChannel, (CapBankOverallM7TestParameters[])cTestParms, (TapChangerTestResults[])cTestResults);
                            oCBTest.StartTestSession();
                            s_oLog.Info("Cap Bank Test Requested");
                            TestRunning = true;
                            oCBTest.RunTestEntry(oRunner, e);
                            TestRunning = false;
                            bTestSucceeded = true;
                            s_oLog.Info("Cap Bank Test Succeeded");
                            break;
                        }
                    case ETest.KNEEPOINT:
                        {
                            oUniversalResult = new KneepointTestResults();
                            KneepointTest oNewTest = new KneepointTest(this, m_oChannel, (KneepointTestParameters[])cTestParms, (KneepointTestResults[])cTestResults);
                            oNewTest.StartTestSession();
                            s_oLog.Info("Kneepoint Test Requested");
                            TestRunning = true;
                            oNewTest.RunTestEntry(oRunner, e);
                            TestRunning = false;
                            bTestSucceeded = true;
                            s_oLog.Info("Kneepoint Test Succeeded");
                            break;
                        }
                    case ETest.VFPF:
                        {
                            oUniversalResult = new VFPFTestResults();
                            VFPFTest oNewTest = new VFPFTest(this, m_oChannel, (VFPFTestParameters[])cTestParms, (VFPFTestResults[])cTestResults);
                            oNewTest.StartTestSession();
                            s_oLog.Info("VFPF Test Requested");
                            TestRunning = true;
                            oNewTest.RunTestEntry(oRunner, e);
                            TestRunning = false;
                            bTestSucceeded = true;
                            s_oLog.Info("VFPF Test Succeeded");
                            break;
                        }
                    case ETest.WINDINGRESISTANCE: // Winding Resistance
                        {
                            oUniversalResult = new WindingResistanceTestResults();
                            WindingResistanceTest oNewTest = new WindingResistanceTest(this, m_oChannel, (WindingResistanceTestParameters[])cTestParms, ((WindingResistanceTestResults[])cTestResults));
                            oNewTest.StartTestSession();
                            s_oLog.Info("Winding Resistance Test Requested");
                            TestRunning = true;
                            oNewTest.RunTestEntry(oRunner, e);
                            TestRunning = false;
                            bTestSucceeded = true;
                            s_oLog.Info("Winding Resistance Test Succeeded");
                            break;
                        }
                    case ETest.VFLEAKAGEREACTANCE:
                        {
                            oUniversalResult = new VflrTestResults();
                            M7VflrTest oNewTest = new M7VflrTest(this, Channel, (VflrTestParameters[])cTestParms, (VflrTestResults[])cTestResults);
                            oNewTest.StartTestSession();
                            s_oLog.Info("Vflr Test Requested");
                            TestRunning = true;
                            oNewTest.RunTestEntry(oRunner, e);
                            TestRunning = false;
                            bTestSucceeded = true;
                            s_oLog.Info("Vflr Test Succeeded");
                            break;
                        }
                    case ETest.DEMAGNETIZATION:
                        {
                            oUniversalResult = new TestResults();
                            M7DemagnetizationTest oNewTest = new M7DemagnetizationTest(this, m_oChannel, (DemagnetizationTestParameters[])cTestParms, (DemagnetizationTestResults[])cTestResults);
                            oNewTest.StartTestSession();
                            s_oLog.Info("Demagnetization Test Requested");
                            TestRunning = true;
                            oNewTest.RunTestEntry(oRunner, e);
                            TestRunning = false;
                            bTestSucceeded = true;
                            s_oLog.Info("Demagnetization Test Succeeded");
                            break;
                        }
                    case ETest.OLTC_DRM:
                        {
                            oUniversalResult = new TestResults();
                            M7OltcDRMTest oNewTest = new M7OltcDRMTest(this, m_oChannel, (OltcDRMTestParameters[])cTestParms, (OltcDRMTestResults[])cTestResults);
                            oNewTest.StartTestSession();

                            s_oLog.Info("Oltc DRM Test Requested");
                            TestRunning = true;
                            // DRM sends its own start-session message with the number of parameter
                            // sets, in addition to StartTestSession above.
                            M7100StartTestSession((short)cTestParms.Length);
                            oNewTest.RunTestEntry(oRunner, e);
                            TestRunning = false;
                            bTestSucceeded = true;
                            s_oLog.Info("Oltc DRM Test Succeeded");
                            break;
                        }
                    case ETest.POWERFACTOR:
                        {
                            oUniversalResult = new PowerFactorTestResults();
                            M7PowerFactorNewTest oNewTest = new M7PowerFactorNewTest(this, m_oChannel, (PowerFactorTestParameters[])cTestParms, (PowerFactorTestResults[])cTestResults);
                            oNewTest.StartTestSession();
                            s_oLog.Info("PF Test Requested");
                            TestRunning = true;
                            oNewTest.RunTestEntry(oRunner, e);
                            TestRunning = false;
                            bTestSucceeded = true;
                            s_oLog.Info("PF Test Succeeded");
                            break;
                        }

                }
            }
            catch (Exception exceptionOccurred)
            {
                if (exceptionOccurred is ReadTimeoutException)
                {
                    bReadTimeOutOccurred = true;
                }
                // The error goes into oUniversalResult and not into any entry of cTestResults. The
                // copy loop at the end of the finally block moves it there.
                ProcessException(exceptionOccurred, oUniversalResult);
            }
            finally
            {
                s_oLog.Info("M7100 RunTest[finally]");
                SetResultsUsingParams(cTestResults, cTestParms);

                if (TestRunning)
                {
                    try
                    {
                        if (!bReadTimeOutOccurred)
                        {
                            //Not sure there are ever cases that would cause this but we'll put it in just in case.
                            if (!M7StopTestSequenceInProgress)
                            {
                                M7StopTestSequence(oRunner, cTestParms[0].TestType, oUniversalResult);
                            }
                            else
                            {
                                s_oLog.Debug("Stopping test ... StopTestSeqence Not In Progress");
                                StopTest oMsgStopTest = new StopTest();
                                oMsgStopTest.Execute(m_oChannel, 0);
                                M7TestHasStarted = false;

                                SendSafeInstrumentFail(oRunner);
                            }
                            TestRunning = false;
                            if (oUniversalResult.Message != EM4kMsg.UserCanceled)
                            {
                                SetCultureEnglish();
                                M7FrontPanelDisplay(LocalizedStrings.SR.FPD_TestingStopped);
                                RestoreCulture();
                            }
                        }
                        else
                        {
                            SendSafeInstrumentFail(oRunner);
                        }
                    }
                    catch (Exception recoveryException)
                    {
                        //unable to complete M7StopTestSequence due to a Nak in a previous M7Write/ReadChannel
                        // first clear the exception
                        if (recoveryException is ReadTimeoutException)
                        {
                            bReadTimeOutOccurred = true;
                        }

                        try
                        {
                            s_oLog.Info("Another exception occurred while trying to StopTest NAK exception recovery.  Message: " + recoveryException.Message);
                            ProcessException(recoveryException, oUniversalResult);
                            //try to send the StopTestMsg
                            if (!bReadTimeOutOccurred)
                            {
                                StopTest oMsgStopTest = new StopTest();
                                oMsgStopTest.Execute(m_oChannel, 0);
                            }
                        }   // Ignore any exceptions while trying to keep running
                        catch { }
                        finally
                        {
                            SendSafeInstrumentFail(oRunner);
                        }
                    }
                    finally
                    {
                        // Try to turn off cable LED's but don't let any Exceptions launched
                        try
                        {
                            if (!bReadTimeOutOccurred)
                            {
                                ClearAllInstrumentCableLEDs();
                            }
                        }   // Ignore any exceptions while clearing LED's
                        catch { }
                        TestRunning = false;
                        this.M7TestHasStarted = false;
                    }
                }
                // On failure, the shared status is copied into the first result not yet FINAL, or
                // into the last result if all are final, so exactly one entry carries the error.
                if (bIsInstrumentConnected && !bTestSucceeded)
                {
                    // Runs only when the connection check passed in this call and the test did not
                    // finish.
                    for (int iIndex = 0; iIndex < cTestResults.Length; iIndex++)
                    {
                        // Example: with three results whose statuses are FINAL, FINAL and WARN,
                        // index 2 receives the error. If all three are FINAL, index 2 still
                        // receives it as the last entry. If the first is not FINAL, index 0
                        // receives it.
                        if (cTestResults[iIndex].Status != TEST_STATUS.FINAL || iIndex == cTestResults.Length - 1)
                        {
                            cTestResults[iIndex].Status = oUniversalResult.Status;
                            cTestResults[iIndex].Message = oUniversalResult.Message;
                            cTestResults[iIndex].MsgParameter = oUniversalResult.MsgParameter;
                            break;
                        }
                    }
                }
                // The end-session message is sent on every path, including after an exception.
                M7100EndTestSession(oUniversalResult);
            }
            s_oLog.Debug("End - RunM7100Test");
            return bTestSucceeded;
        }

        /// <summary>
        /// Only tells the UI that safing failed. It reports a warning wrapped in a MessageSequencer
        /// and sends nothing to the instrument. SafeInstrument reports its status messages in the
        /// same wrapper, while its live readings go out as bare TestResults.
        /// </summary>
        void SendSafeInstrumentFail(BackgroundWorker oRunner)
        {
            s_oLog.Debug("SendSafeInstrumentFail");
            TestResults oResults = new TestResults();
            MessageSequencer oRptMsg = new MessageSequencer();

            oResults.Status = TEST_STATUS.WARN;
            oResults.Message = EM4kMsg.SafeInstrumentFail;
            oRptMsg.Message = oResults;
            oRunner.ReportProgress(0, oRptMsg);
        }

        /// <summary>
        /// The started flag is set before the message is sent, so it is already true if the send
        /// throws. M7StopTestSequence then still pauses and safes.
        /// </summary>
        public void StartTest()
        {
            s_oLog.Debug("Send Start message to instrument");
            m_bM7TestHasStarted = true;
            StartTest oMessage = new StartTest();
            oMessage.Execute(this.m_oChannel);
        }

        /// <summary>
        /// Sends the pause message and leaves the started flag as it is. M7StopTestSequence, the
        /// developer pause request during safing and RunCannedMessage7 call it.
        /// </summary>
        protected void PauseTest()
        {
            s_oLog.Debug("Send Pause message to M7100");
            M7Pause oMessage = new M7Pause();
            oMessage.Execute(this.m_oChannel);
        }

        /// <summary>
        /// Brings a test to a stop in a fixed order: pause, then safing, which polls until the
        /// instrument reports valid data, then StopTest. oExceptionResults is passed to
        /// SafeInstrument. A safing failure is recorded there, or thrown when the argument is null,
        /// which also skips the final StopTest.
        /// </summary>
        public void M7StopTestSequence(BackgroundWorker oRunner, ETest eTestType, TestResults oExceptionResults = null)
        {
            s_oLog.Debug("M7 Stop Test Sequence");
            M7StopTestSequenceInProgress = true;
            // The instrument is paused and discharged only if a start was actually sent. StopTest
            // is always sent afterwards so that a test which never started is still closed.
            if (m_bM7TestHasStarted)
            {
                PauseTest();
                SafeInstrument(oRunner, eTestType, oExceptionResults);
            }
            s_oLog.Debug("Stopping test ... StopTestSequence");
            StopTest oMsgStopTest = new StopTest();
            oMsgStopTest.Execute(m_oChannel);
            m_bM7TestHasStarted = false;
            // This flag is cleared only when the whole sequence completes. If an exception
            // escapes, it stays true and the RunTest cleanup sends a plain StopTest instead.
            M7StopTestSequenceInProgress = false;
        }

        /// <summary>
        /// Polls measurement results after a pause until the instrument reports a Valid data state,
        /// and reports live voltages, currents and watts to the UI on each pass. Polling ends on
        /// valid data, ten read timeouts in a row, more than 15 seconds without a good reply while
        /// errors keep arriving, or a developer stop. The final state goes to the front panel and
        /// to the UI as a MessageSequencer report. A kept error is recorded in oExceptionResults,
        /// or thrown when that argument is null.
        /// </summary>
        void SafeInstrument(BackgroundWorker oRunner, ETest eTestType, TestResults oExceptionResults = null)
        {
            string sMsg = string.Format("SafeInstrument after:{0}",
                oExceptionResults == null ? "Normal Test Completion" : "A NAK event");
            s_oLog.Debug(sMsg);
            SetCultureEnglish();
            M7FrontPanelDisplay(LocalizedStrings.SR.FPD_Discharging, LocalizedStrings.SR.FPD_Instrument);
            RestoreCulture();
            TestResults oTestResults = new TestResults();
            oTestResults.Status = TEST_STATUS.WARN;
            oTestResults.Message = EM4kMsg.SafeInstrumentStart;
            MessageSequencer oMsg = new MessageSequencer();
            oMsg.Message = oTestResults;
            oRunner.ReportProgress(0, oMsg);

            TestResults oTestReports;
            Exception eFailOccurred = null;

            // Resistance gets its own result subtype, so the Resistance reading can be filled on
            // each pass.
            if (eTestType == ETest.CONTACTRESISTANCE)
            {
                oTestReports = new ContactResistanceTestResults();
            }
            else
            {
                oTestReports = new TestResults();
            }

            oTestReports.Status = TEST_STATUS.SAFING;
            oTestReports.Message = EM4kMsg.NoMessage;
            DateTime oLastValidMsgTimeStamp = DateTime.Now;

            int iMaxTicksBetweenActivity = 15;

            if (eTestType == ETest.WINDINGRESISTANCE)
            {
                iMaxTicksBetweenActivity = 60;
            }

            Random oGenerator = new Random();
            int iReadTimeOutCounter = 0;

            // The channel's own read timeout is saved so that the 200 ms retry timeout set after a
            // read timeout can be undone. It is restored after the loop ends.
            int channelReadTime = m_oChannel.GetReadTimeOut();
            //  Set this to false initally to ensure that we only wait the 10 min timeout when
            //  the pause I/O is returned.
            SendPauseMessage = SendStopMessage = false;

            // bQuitSafing marks a normal finish, bReadTimeoutExceptionOccurred a give-up after
            // timeouts or silence, and bStopByDeveloper a developer stop. Any one of them ends the
            // outer loop.
            bool bQuitSafing = false;
            bool bReadTimeoutExceptionOccurred = false;
            bool bStopByDeveloper = false;
            // try until we get a successfull request for results
            while (!bQuitSafing && !bReadTimeoutExceptionOccurred && !bStopByDeveloper)
            {
                // The outer loop re-enters the inner polling loop after each caught exception, so
                // a single failed poll does not end safing.
                try
                {
                    // Each pass of this loop is one results poll. It leaves by break on valid
                    // data, on simulated tick expiry or on a developer stop, or by an exception
                    // into the catch.
                    while (true)
                    {
                        if (m_oChannel.IsSimulated() && SimScript == null)
                        {
                            // Sleep a little to allow a StopTest response from the user to get in before 
                            // the NAK response to FPD_Discharging is reported e.g.
                            // A pause or safe test response is received
                            Thread.Sleep(200);
                        }

                        // get test results in order to monitor voltages
                        M7RequestResults oRequestMessageRequestResults = new M7RequestResults(ETest.Undefined);

                        // DEPRECATED DATA METHODS
                        oRequestMessageRequestResults.m_eFilterTypeOut = EFilter.FIR_FAST_RESULTS;
                        oRequestMessageRequestResults.m_iSamplesToAvg = 0;

                        oRequestMessageRequestResults.Execute(m_oChannel);

                        // After a timeout streak ends in a good reply, the original timeout is
                        // restored and the counter restarts. The ten-in-a-row limit therefore
                        // counts only consecutive failures.
                        if (iReadTimeOutCounter > 0)
                        {
                            if (m_oChannel.GetReadTimeOut() != channelReadTime)
                            {
                                // restore ReadTimeout
                                m_oChannel.SetReadTimeOut(channelReadTime);
                            }
                            iReadTimeOutCounter = 0;
                        }

                        // reset time since last message variables
                        oLastValidMsgTimeStamp = DateTime.Now;

                        //  Also display validity states that are outside of target zone and in discharge in progress and quit if outside target zone
                        oRequestMessageRequestResults.CheckM7DataState(DATA_STATE.OutsideTargetZone);

                        //  Also display validity states that are outside of target zone and in discharge in progress and quit if outside target zone
                        oRequestMessageRequestResults.CheckM7DataState(DATA_STATE.DischargeInProgress);

                        // The exit on real hardware depends only on this flag, taken from the data
                        // state that the instrument returned for this poll.
                        bool bDataIsValid = oRequestMessageRequestResults.m_oTestData.eDataState == DATA_STATE.Valid;

                        // display wheter test is valid and if safed quit safeing
                        // We no longer quit safing as soon as we get a valid data state
                        // to keep providing feedback information to the user
                        //  Also display validity states that are outside of target zone and in discharge in progress and quit if outside target zone
                        oRequestMessageRequestResults.CheckM7DataState(DATA_STATE.SourcesDischarged);

                        //  Override results for fake safing
                        if (m_oChannel.IsSimulated() && SimScript == null)
                        {
                            // Simulated voltage falls between 0.5 and 0.505 kV. Current falls
                            // between 5 and 5.05 mA after the scaling below, and watts between 1
                            // and 1.01, each with up to 1% random variation per poll.
                            oRequestMessageRequestResults.m_oTestData.fkVoltageMeasured1 = .5f * (1 + .01f * (float)oGenerator.NextDouble());
                            oRequestMessageRequestResults.m_oTestData.fkVoltageForMeters = oRequestMessageRequestResults.m_oTestData.fkVoltageMeasured1;
                            oRequestMessageRequestResults.m_oTestData.fkVoltageMeasured2 = oRequestMessageRequestResults.m_oTestData.fkVoltageMeasured1;
                            oRequestMessageRequestResults.m_oTestData.fAmpsMeasured1 = .005f * (1 + .01f * (float)oGenerator.NextDouble());
                            oRequestMessageRequestResults.m_oTestData.fAmpsForMeters = oRequestMessageRequestResults.m_oTestData.fAmpsMeasured1;
                            oRequestMessageRequestResults.m_oTestData.fAmpsMeasured2 = oRequestMessageRequestResults.m_oTestData.fAmpsMeasured1;
                            oRequestMessageRequestResults.m_oTestData.fWatts = 1.0f * (1 + .01f * (float)oGenerator.NextDouble());
                        
                            // In simulation without a script there is no real discharge to wait
                            // for. Safing ends after a fixed number of polls: 15 normally, or 60
                            // for winding resistance.
                            if (--iMaxTicksBetweenActivity < 0)
                            {
                                bQuitSafing = true;
                                break;
                            }
                        }
                        else
                        {
                            // The loop ends at the first poll whose data state is Valid. That
                            // poll's readings are not reported, because the break comes before
                            // ReportProgress.
                            if (bDataIsValid)
                            {
                                bQuitSafing = true;
                                break;
                            }
                        }

                        // Developer requests are checked after the exit tests, so a poll that ends
                        // safing never acts on a pending pause or stop.
                        if (SendPauseMessage)
                        {
                            s_oLog.Debug("Developer Pause button pressed.");
                            PauseMessageCount++;
                            PauseTest();
                            SendPauseMessage = false;
                        }

                        // A developer stop sends StopTest at once and ends safing. It sets no
                        // failure itself, and the result is reported as stopped by the developer.
                        if (SendStopMessage)
                        {
                            bStopByDeveloper = true;
                            s_oLog.Debug("Developer Stop button pressed.");
                            StopMessageCount++;
                            StopTest oMessage = new StopTest();
                            oMessage.Execute(this.m_oChannel);
                            SendStopMessage = false;
                            break;
                        }

                        // Amps are scaled by 1000 for the milliamp fields, so 0.0123 A is reported
                        // as 12.3 mA.
                        oTestReports.kVoltsMeasured1 = oRequestMessageRequestResults.m_oTestData.fkVoltageMeasured1;
                        oTestReports.kVoltsMeasured2 = oRequestMessageRequestResults.m_oTestData.fkVoltageMeasured2;
                        oTestReports.kVoltsForMeters = oRequestMessageRequestResults.m_oTestData.fkVoltageForMeters;
                        oTestReports.MilliAmpsMeasured1 = oRequestMessageRequestResults.m_oTestData.fAmpsMeasured1 * 1000;
                        oTestReports.MilliAmpsMeasured2 = oRequestMessageRequestResults.m_oTestData.fAmpsMeasured2 * 1000;
                        oTestReports.MilliAmpsForMeters = oRequestMessageRequestResults.m_oTestData.fAmpsForMeters * 1000;
                        oTestReports.Watts = oRequestMessageRequestResults.m_oTestData.fWatts;

                        if (eTestType == ETest.CONTACTRESISTANCE)
                        {
                            oTestReports.Resistance = oRequestMessageRequestResults.m_oTestData.fSeriesRes;
                        }

                        s_oLog.Debug(string.Format("Safing status volts: {0}  data state: {1}", oTestReports.kVoltsMeasured1, oRequestMessageRequestResults.m_oTestData.eDataState));
                        // The same result object, with SAFING status, is updated and reported
                        // again on each pass.
                        oRunner.ReportProgress(0, oTestReports);
                    }
                }
                catch (Exception eTestCycleException)
                {
                    // The catch sorts failures. Read timeouts are counted and retried fast. The
                    // two LFPIO switch Naks are ignored. Any other Nak or exception is kept as
                    // eFailOccurred, the error reported if safing does not end normally.
                    if (eTestCycleException is ReadTimeoutException)
                    {
                        // check and keep track if we just never got our answer back
                        // this can occur because the M7100 can time out 
                        // trying to read the voltage or current with no connection
                        iReadTimeOutCounter++;
                        // On the tenth consecutive read timeout the front panel is told to show
                        // the ten-minute wait, and safing is abandoned. The read timeout is
                        // restored here because the next line lowers it to 200 ms.
                        if (iReadTimeOutCounter == 10)
                        {
                            try
                            {
                                SetCultureEnglish();
                                M7FrontPanelDisplay(LocalizedStrings.SR.FPD_Discharging, LocalizedStrings.SR.FPD_Wait10Minutes);
                                RestoreCulture();
                            }
                            catch
                            {
                            }
                            finally
                            {
                                m_oChannel.SetReadTimeOut(channelReadTime);
                                eFailOccurred = eTestCycleException;
                                bReadTimeoutExceptionOccurred = true;
                            }
                        }
                        ((MChannelBase)m_oChannel).ReadTimeOutFlagged = false;
                        // While results are missing, the read timeout is dropped to 200 ms so each
                        // retry fails fast. The first successful read restores the original value.
                        m_oChannel.SetReadTimeOut(200);
                    }
                    else if (eTestCycleException is NakException)
                    {
                        // ignore these nak's while safing
                        //
                        if ((((NakException)(eTestCycleException)).Msg != EM4kMsg.NAK_MCODE_LFPIO_SW1) &&
                            (((NakException)(eTestCycleException)).Msg != EM4kMsg.NAK_MCODE_LFPIO_SW2))
                            eFailOccurred = eTestCycleException;
                    }
                    else
                    {
                        eFailOccurred = eTestCycleException;
                    }

                    if (!bReadTimeoutExceptionOccurred)
                    {

                        // This measures the time since the last successful results reply. If more
                        // than 15 seconds pass with no valid reply, safing gives up and falls
                        // through to the failure branch.
                        long lTimeElapsed = ((DateTime.Now.Ticks - oLastValidMsgTimeStamp.Ticks) / TimeSpan.TicksPerMillisecond);

                        // Example: if the last good reply came at t=0 and errors keep arriving,
                        // the first error caught after 15.0 s ends safing. When no errors occur,
                        // this check does not run.
                        if (lTimeElapsed > 15000)
                        {
                            bReadTimeoutExceptionOccurred = true;
                            eFailOccurred = eTestCycleException;

                        }
                    }
                }
            }

            // reset the read timeout
            m_oChannel.SetReadTimeOut(channelReadTime);

            // The variable is reused for the closing status, which is reported through the same
            // MessageSequencer as the starting one.
            oTestResults = new TestResults();
            oTestResults.Status = TEST_STATUS.WARN;

            // Only valid data or simulated tick expiry set bQuitSafing, so only those count as a
            // normal finish.
            if (bQuitSafing)
            {
                oTestResults.Message = EM4kMsg.SafeInstrumentEnd;
                oMsg.Message = oTestResults;
                oRunner.ReportProgress(0, oMsg);

                SetCultureEnglish();
                M7FrontPanelDisplay(LocalizedStrings.SR.FPD_Discharging, LocalizedStrings.SR.FPD_Completed);
                RestoreCulture();

                s_oLog.Debug("Normal SafeInstrument exit");
            }
            else
            {
                if (bStopByDeveloper)
                {
                    oTestResults.Message = EM4kMsg.SafeInstrumentStoppedByDeveloper;
                }
                else
                {
                    oTestResults.Message = EM4kMsg.SafeInstrumentFail;
                }
                oMsg.Message = oTestResults;
                oRunner.ReportProgress(0, oMsg);

                SetCultureEnglish();
                // Every other finish, including a developer stop, shows the wait-ten-minutes text
                // on the front panel.
                M7FrontPanelDisplay(LocalizedStrings.SR.FPD_Discharging, LocalizedStrings.SR.FPD_Wait10Minutes);
                RestoreCulture();

                // With no result object to record into, the failure is rethrown, so callers that
                // pass null must catch it.
                if (eFailOccurred != null)
                {
                    if (oExceptionResults != null)
                    {
                        ProcessException(eFailOccurred, oExceptionResults);
                    }
                    else
                    {
                        throw eFailOccurred;
                    }
                }
            }
        }

        /// <summary>
        /// Fills cDiagInfoList from the instrument. Selector 0 returns the number of tests, and
        /// selectors 1 to N each return one test's details. The list is cleared first, so after a
        /// failure it may hold only the entries read before the error. A Nak is rethrown as a new
        /// NakException; other errors are logged and give false.
        /// </summary>
        public Boolean GetM7DiagnosticsTestList(List<M7DiagnosticInfo> cDiagInfoList)
        {
            cDiagInfoList.Clear();
            M7RequestDiagnosticsList oTestList = new M7RequestDiagnosticsList(0);

            try
            {
                s_oLog.Debug("GetM7DiagnosticsTestList - Requesting # of tests");
                oTestList.Execute(this.Channel);

                ushort usNumberOfTests = oTestList.NumberOfTests;
                // A count of 0 skips the loop and returns true with an empty list.
                for (ushort iIndex = 1; iIndex <= usNumberOfTests; iIndex++)
                {
                    s_oLog.Debug(string.Format("GetM7DiagnosticsTestList - Requesting info for test #{0}", iIndex));
                    // The same message object is reused for every request. Setting RequestSelector
                    // before each Execute picks which entry the reply describes.
                    oTestList.RequestSelector = iIndex;
                    oTestList.Execute(this.Channel);
                    M7DiagnosticInfo oInfo = new M7DiagnosticInfo(oTestList.TestID, oTestList.NameOfTest, oTestList.TimeEstimateInSeconds, oTestList.RequiredCables, oTestList.SafetySwitchRequired);
                    cDiagInfoList.Add(oInfo);
                }
                return true;
            }
            catch (ReadTimeoutException e)
            {
                s_oLog.Info("Channel read timed out");
            }
            catch (NakException e)
            {
                s_oLog.Info("NAK #" + e.Error.ToString() + " " + e.Msg + e.Supplement);
                throw new NakException(e.Error, e.Msg, e.Supplement, false);
            }
            catch (ProtocolException e)
            {
                s_oLog.Info("Protocol Exception");
            }
            catch (IOException e)
            {
                s_oLog.Info("IOException: " + e.Message);
            }
            catch (Exception e)
            {
                s_oLog.Info("Exception: " + e.Message);
            }
             
            s_oLog.Info("End - GetM7DiagnosticsTestList");
            return false;
        }

        /// <summary>
        /// Same protocol and error handling as GetM7DiagnosticsTestList, but using the performance
        /// verification list message.
        /// </summary>
        public Boolean GetM7PerformanceVerificationTestList(List<M7DiagnosticInfo> cDiagInfoList)
        {
            cDiagInfoList.Clear();
            M7RequestPerformanceVerificationList oTestList = new M7RequestPerformanceVerificationList(0);

            try
            {
                s_oLog.Debug("GetM7PerformanceVerificationTestList - Requesting # of tests");
                oTestList.Execute(this.Channel);

                ushort usNumberOfTests = oTestList.NumberOfTests;
                for (ushort iIndex = 1; iIndex <= usNumberOfTests; iIndex++)
                {
                    s_oLog.Debug(string.Format("GetM7PerformanceVerificationTestList - Requesting info for test #{0}", iIndex));
                    oTestList.RequestSelector = iIndex;
                    oTestList.Execute(this.Channel);
                    M7DiagnosticInfo oInfo = new M7DiagnosticInfo(oTestList.TestID, oTestList.NameOfTest, oTestList.TimeEstimateInSeconds, oTestList.RequiredCables, oTestList.SafetySwitchRequired);
                    cDiagInfoList.Add(oInfo);
                }
                return true;
            }
            catch (ReadTimeoutException e)
            {
                s_oLog.Info("Channel read timed out");
            }
            catch (NakException e)
            {
                s_oLog.Info("NAK #" + e.Error.ToString() + " " + e.Msg + e.Supplement);
                throw new NakException(e.Error, e.Msg, e.Supplement, false);
            }
            catch (ProtocolException e)
            {
                s_oLog.Info("Protocol Exception");
            }
            catch (IOException e)
            {
                s_oLog.Info("IOException: " + e.Message);
            }
            catch (Exception e)
            {
                s_oLog.Info("Exception: " + e.Message);
            }

            s_oLog.Info("End - GetM7PerformanceVerificationTestList");
            return false;
        }

        /// <summary>
        /// Runs diagnostics through M7NewDiagnostics. Every exception is first recorded in
        /// oDiagResults. A cancel also sends StopTest, ignoring any error, and the method returns
        /// true; any other exception is rethrown after being recorded.
        /// </summary>
        public bool RunM7NewDiagnostics(M7DiagnosticsResults oDiagResults, BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            s_oLog.Info("Start - M7 New Diagnostics");
            try
            {
                M7NewDiagnostics oTest = new M7NewDiagnostics(this.Channel, oDiagResults);
                oTest.RunM7NewDiagnostics(oRunner, e);
            }
            catch (Exception exception)
            {
                //  Record the exception, then stop the test
                ProcessException(exception, oDiagResults);
                if (exception is CancelException)
                {
                    try
                    {
                        s_oLog.Debug("Stopping test ... Exception in RunM7NewDiagnostics");
                        StopTest oMsgStopTest = new StopTest();
                        oMsgStopTest.Execute(m_oChannel);

                    }   // Ignore any exceptions while trying to keep running
                    catch { }
                    finally
                    {
                    }
                }
                else
                {
                    throw exception;
                }
            }
            s_oLog.Info("End - M7 New Diagnostics");
            return true;
        }

        /// <summary>
        /// Same handling as RunM7NewDiagnostics, applied to performance verification.
        /// </summary>
        public bool RunM7NewPerformanceVerification(M7DiagnosticsResults oDiagResults, BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            s_oLog.Info("Start - M7 New Performance Verification");
            try
            {
                M7NewPerformanceVerification oTest = new M7NewPerformanceVerification(this.Channel, oDiagResults);

                oTest.RunM7NewPerformanceVerification(oRunner, e);
            }
            catch (Exception exception)
            {
                //  Record the exception, then stop the test
                ProcessException(exception, oDiagResults);
                if (exception is CancelException)
                {
                    try
                    {
                        s_oLog.Debug("Stopping test ... exception in RunM7NewPerformanceVerification");
                        StopTest StopMessage = new StopTest();
                        StopMessage.Execute(m_oChannel);
                    }   // Ignore any exceptions while trying to keep running
                    catch { }
                    finally
                    {
                    }
                }
                else
                {
                    throw exception;
                }
            }
            s_oLog.Info("End - M7 New Performance Verification");
            return true;
        }

        /// <summary>
        /// Unlike the new-style runners, exceptions other than a cancel are recorded in
        /// oDiagResults and not rethrown. The method returns true unless ProcessException itself
        /// throws.
        /// </summary>
        public bool RunM7OldDiagnostics(M7DiagnosticsResults oDiagResults, BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            s_oLog.Info("Start - M7 Old Diagnostics");
            try
            {
                M7OldDiagnostics oTest = new M7OldDiagnostics(this.Channel, oDiagResults);

                oTest.RunM7OldDiagnostics(oRunner, e);
            }
            catch (Exception exception)
            {
                //  Record the exception, then stop the test
                ProcessException(exception, oDiagResults);
                if (exception is CancelException)
                {
                    try
                    {
                        StopTest StopMessage = new StopTest();
                        StopMessage.Execute(m_oChannel);
                    }   // Ignore any exceptions while trying to keep running
                    catch { }
                    finally
                    {
                    }
                }
            }
            s_oLog.Info("End - M7 Old Diagnostics");
            return true;
        }

        /// <summary>
        /// Same handling as RunM7OldDiagnostics, applied to performance verification.
        /// </summary>
        public bool RunM7OldPerformanceVerification(M7DiagnosticsResults oDiagResults, BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            s_oLog.Info("Start - M7 Old Performance Verification");
            try
            {
                M7OldPerformanceVerification oTest = new M7OldPerformanceVerification(this.Channel,  oDiagResults);

                oTest.RunM7OldPerformanceVerification(oRunner, e);
            }
            catch (Exception exception)
            {
                //  Record the exception, then stop the test
                ProcessException(exception, oDiagResults);
                if (exception is CancelException)
                {
                    try
                    {
                        StopTest StopMessage = new StopTest();
                        StopMessage.Execute(m_oChannel);
                    }   // Ignore any exceptions while trying to keep running
                    catch { }
                    finally
                    {
                    }
                }
            }
            s_oLog.Info("End - M7 Old Performance Verification");
            return true;
        }

        public FirmwareResults RunFirmwareUpgrade(FirmwareParameters oFirmParm, BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            s_oLog.Info("Start - RunFirmwareUpgrade");
            // When the upgrade throws, this fresh object is returned with the error written into
            // its oComResult. Otherwise the object returned by RunUpgrade replaces it.
            FirmwareResults oFirmResults = new FirmwareResults();


            // Firmware transfer uses a 30-second read timeout. The previous value is restored
            // afterwards even if the upgrade throws, because the exception is caught.
            int iReadTimeOut = ((MChannelBase)this.Channel).ReadTimeOutTime;
            //Bump up the read timeout time so there are no problems
            SetChannelReadTimeOut(30000);
            
            try
            {
                M7Firmware oTest = new M7Firmware(this.Channel, oFirmParm);
                oFirmResults = oTest.RunUpgrade(oRunner, e);
            }
            catch (Exception exception)
            {
                ProcessException(exception, oFirmResults.oComResult);
            }
            //Reset the read timeout
            SetChannelReadTimeOut(iReadTimeOut);

            s_oLog.Info("End - RunFirmwareUpgrade");
            return oFirmResults;
        }

        /// <summary>
        /// Maps named cable LEDs to slots in the state array and lights them. The slot for each
        /// name is fixed by this switch, for example TwoOhmGround_LED to slot 11 and
        /// Extra_LED10rice to slot 14. Names repeated in the input set the same slot again, and
        /// names not in the switch are ignored.
        /// </summary>
        public bool SetInstrumentCableLEDs(EM7NewLedSet[] oNewLedSet)
        {
            // The LED array always has 16 entries. Any LED not listed is sent as Off, and the full
            // mask 0xffff overwrites every LED.
            ELedState[] oLEDState = new ELedState[16];
            for (int I = 0; I < 16; I++)
            {
                oLEDState[I] = ELedState.Off;
            }

            for (int I = 0; I < oNewLedSet.Length; I++)
            {
                switch (oNewLedSet[I])
                {
                    case EM7NewLedSet.Device_LED: oLEDState[0] = ELedState.On; break;
                    case EM7NewLedSet.Safety_LED: oLEDState[1] = ELedState.On; break;
                    case EM7NewLedSet.Transformer_LED: oLEDState[2] = ELedState.On; break;
                    case EM7NewLedSet.Sample_LED: oLEDState[3] = ELedState.On; break;
                    case EM7NewLedSet.LoadRef_HiCur_LED: oLEDState[4] = ELedState.On; break;
                    case EM7NewLedSet.LoadRef_LowVol_LED: oLEDState[5] = ELedState.On; break;
                    case EM7NewLedSet.LoadRef_HiVol_LED: oLEDState[6] = ELedState.On; break;
                    case EM7NewLedSet.LoadRef_Rx1_LED: oLEDState[7] = ELedState.On; break;
                    case EM7NewLedSet.LoadRef_32Tap_LED: oLEDState[8] = ELedState.On; break;
                    case EM7NewLedSet.Adjust_LED: oLEDState[9] = ELedState.On; break;
                    case EM7NewLedSet.Extra_LED: oLEDState[10] = ELedState.On; break;
                    case EM7NewLedSet.Extra_LED10rice: oLEDState[14] = ELedState.On; break;
                    case EM7NewLedSet.Extra_LED11: oLEDState[15] = ELedState.On; break;
                    case EM7NewLedSet.TwoOhmGround_LED: oLEDState[11] = ELedState.On; break;
                    case EM7NewLedSet.EvenTenOhmGround_LED: oLEDState[12] = ELedState.On; break;
                    case EM7NewLedSet.ChassisGround_LED: oLEDState[13] = ELedState.On; break;
                }
            }
            return SetInstrumentCableLEDs(oLEDState);
        }

        /// <summary>
        /// The shorthand used by the clear, race and named-LED paths. All 16 entries of the array
        /// are applied.
        /// </summary>
        public bool SetInstrumentCableLEDs(ELedState[] oLEDState)
        {
            return SetInstrumentCableLEDs(oLEDState, 0xffff);
        }
        /// <summary>
        /// Sends message 22 with a state per LED and a bit mask. The callers here pair mask bit n
        /// with array entry n. The optional dialog is updated only after the instrument accepts the
        /// message. A Nak is rethrown as a new NakException; timeouts, protocol, IO and other
        /// errors are logged and return false.
        /// </summary>
        public bool SetInstrumentCableLEDs(ELedState[] oLEDState, UInt16 uMask)
        {
            s_oLog.Info("Start - Send (New) LED command");
            try
            {
                M7NewLedControl oMsg22 = new M7NewLedControl(oLEDState, uMask);
                oMsg22.Execute(this.Channel);
                if (m_oLEDDialog != null) { m_oLEDDialog.UpdateLEDStatus(oLEDState, uMask); }
                return true;
            }
            catch (ReadTimeoutException e)
            {
                s_oLog.Info("Channel read timed out");
            }
            catch (NakException e)
            {
                s_oLog.Info("NAK #" + e.Error.ToString() + " " + e.Msg + e.Supplement);
                throw new NakException(e.Error, e.Msg, e.Supplement, false);
            }
            catch (ProtocolException e)
            {
                s_oLog.Info("Protocol Exception");
            }
            catch (IOException e)
            {
                s_oLog.Info("IOException: " + e.Message);
            }
            catch (Exception e)
            {
                s_oLog.Info("Exception: " + e.Message);
            }

            s_oLog.Info("End - SetInstrumentLEDs");
            return false;
        }

        /// <summary>
        /// Clears all the LEDS and sets only the required LEDS from the HasRequisiteCablesElements check.
        /// </summary>
        /// <param name="oNewLedSet">The required cables to turn on. Use the EM7NewLedSet.</param>
        /// <returns></returns>
        public override Boolean InitializeInstrumentCableLEDs(EM7NewLedSet[] oNewLedSet)
        {
            ushort elementStat;
            bool bAlldone = false;

            // The panel cable status is read first. If that fails, no LED message is sent and
            // false is returned. A Nak from either step reaches the caller.
            bAlldone = GetPanelCableStatus(out elementStat);
            if(!bAlldone)
            {
                return bAlldone;
            }

            ELedState[] eStates = RelayUtil.DetermineRequiredCablesELedStates(oNewLedSet, elementStat);

            bAlldone = SetInstrumentCableLEDs(eStates);
            return bAlldone;
        }

        /// <summary>
        /// Turns every LED off through the full mask. A Nak is logged at Debug and dropped, and
        /// other channel errors already become false inside SetInstrumentCableLEDs, so channel
        /// errors do not reach the caller from here.
        /// </summary>
        public override void ClearAllInstrumentCableLEDs()
        {
            ELedState[] oLEDState = new ELedState[16];
            for (int I = 0; I < 16; I++)
            {
                oLEDState[I] = ELedState.Off;
            }
            try
            {
                SetInstrumentCableLEDs(oLEDState);
            }
            catch (NakException nak)
            {
                s_oLog.Debug(string.Format("NakException in ClearAllInstrumentCableLEDs(), MajorCode: {0}, EM4kMsg: {1}, Supplemental: {2}", nak.Error, nak.Msg, nak.Supplement));
            }
        }

        /// <summary>
        /// Set the passed in cables to in progress.  Used to inform the user whats cables are needed for the test.
        /// </summary>
        /// <param name="oNewLedSet"></param>
        public void SetInstrumentCablesActiveState(EM7NewLedSet[] oNewLedSet)
        {
            SetActiveCablesLEDState(oNewLedSet, ELedState.FB);
        }

        /// <summary>
        /// resets the instrument back to a solid on state so the user knows they are still needed but currently not active. 
        /// Use after the cable auto detection ends
        /// </summary>
        /// <param name="oNewLedSet"></param>
        public void ResetInstrumentCablesActiveState(EM7NewLedSet[] oNewLedSet)
        {
            SetActiveCablesLEDState(oNewLedSet, ELedState.On);
        }

        /// <summary>
        /// Set the state of the cable led's passed in.
        /// </summary>
        /// <param name="oNewLedSet">Share the LEDs in question using the enumeration</param>
        /// <param name="eLedState">The Desired LED state to set.</param>
        private void SetActiveCablesLEDState(EM7NewLedSet[] oNewLedSet, ELedState eLedState)
        {
            ELedState[]
                eAllstates = new ELedState[16];
            // The mask starts empty, so only the named LEDs and bit 15 are included in this
            // update. The instrument is not asked to change any other LED.
            ushort maskFields = 0;

            //Set the Mask:
            for (int i = 0; i < oNewLedSet.Length; i++)
            {

                switch (oNewLedSet[i])
                {
                    case EM7NewLedSet.Device_LED:
                    case EM7NewLedSet.Safety_LED:
                    case EM7NewLedSet.Transformer_LED:
                    case EM7NewLedSet.Sample_LED:
                    case EM7NewLedSet.LoadRef_HiCur_LED:
                    case EM7NewLedSet.LoadRef_LowVol_LED:
                    case EM7NewLedSet.LoadRef_HiVol_LED:
                    case EM7NewLedSet.LoadRef_Rx1_LED:
                    case EM7NewLedSet.LoadRef_32Tap_LED:
                    case EM7NewLedSet.Adjust_LED:
                    case EM7NewLedSet.Extra_LED:
                        {
                            // The enum value doubles as the bit position and array index, so this
                            // holds only for the first eleven LEDs listed here. Other members are
                            // skipped.
                            maskFields |= (ushort)(1 << (int)oNewLedSet[i]);
                            eAllstates[(int)oNewLedSet[i]] = eLedState;
                        }
                        break;
                    default: break;
                }
            }
            //Set the remaining LED to a safe LED state -- off 
            //And turn off the extra fault LED incase it is one of the LED's that were flashing.
            maskFields |= (ushort)(1 << 15);
            // Example: setting two cables to FB sends their two bits plus bit 15, with LED 15
            // flashing as well. Resetting them to On sends the same three bits, but LED 15 goes
            // Off.
            if (eLedState == ELedState.On)
            {
                eAllstates[15] = ELedState.Off;
            }
            else
            {
                eAllstates[15] = eLedState;
            }

            // A Nak from the LED message reaches the caller. Other failures are dropped, because
            // the result is not checked.
            SetInstrumentCableLEDs(eAllstates, maskFields);
        }


        /// <summary>
        /// Reads the panel cable status word. usCableStat stays 0 when false is returned. A Nak is
        /// rethrown as a new NakException; other failures are logged and give false.
        /// </summary>
        public override Boolean GetPanelCableStatus(out ushort usCableStat)
        {
            usCableStat = 0;

            s_oLog.Info("Start - Send (New) Get Cable Status");
            try
            {
                RequestPanelCableStatus oMsg = new RequestPanelCableStatus();
                oMsg.Execute(this.Channel);
                usCableStat = oMsg.PanelStatusData;
                s_oLog.Info("Get Cable Status = " + usCableStat.ToString("X"));
                return true;
            }
            catch (ReadTimeoutException e)
            {
                s_oLog.Info("Channel read timed out");
            }
            catch (NakException e)
            {
                s_oLog.Info("NAK #" + e.Error.ToString() + " " + e.Msg + e.Supplement);
                throw new NakException(e.Error, e.Msg, e.Supplement, false);
            }
            catch (ProtocolException e)
            {
                s_oLog.Info("Protocol Exception");
            }
            catch (IOException e)
            {
                s_oLog.Info("IOException: " + e.Message);
            }
            catch (Exception e)
            {
                s_oLog.Info("Exception: " + e.Message);
            }

            s_oLog.Info("End - GetPanelCableStat");
            return false;
        }

        /// <summary>
        /// Sends message 17 with a fixed set of values and reports whether the instrument accepted
        /// it. Unlike the LED and cable status methods, a Nak here is logged and turned into false.
        /// </summary>
        public Boolean RunCannedMessage3()
        {
            s_oLog.Info("Start - Send Canned Message 3 Command");
            try
            {
                M7InitializeVoltageSourceTest oMsg17 = new M7InitializeVoltageSourceTest();

                oMsg17.iTestType = 0;
                // These are fixed diagnostic values sent unchanged every time this message is
                // used.
                oMsg17.iVoltageSource = 0x202;
                oMsg17.iBeeperEnable = 1;
                oMsg17.iStrobeEnforce = 1;
                oMsg17.iSafetySwitchEnforce = 1;
                oMsg17.iLvInsertEnforce = 0;
                oMsg17.iTargetVoltage = 1;
                oMsg17.iVoltageLimit = 1;
                oMsg17.iCurrentLimit = 1;
                oMsg17.iExtra = 0;
                oMsg17.fExtRefCapacitance = 0;
                oMsg17.fExtRefResistance = 0;
                oMsg17.fExtRefPwrFactor = 0;

                oMsg17.Execute(this.Channel);
                return true;
            }
            catch (ReadTimeoutException e)
            {
                s_oLog.Info("Channel read timed out");
            }
            catch (NakException e)
            {
                s_oLog.Info("NAK #" + e.Error.ToString() + " " + e.Msg + e.Supplement);
            }
            catch (ProtocolException e)
            {
                s_oLog.Info("Protocol Exception");
            }
            catch (IOException e)
            {
                s_oLog.Info("IOException: " + e.Message);
            }
            catch (Exception e)
            {
                s_oLog.Info("Exception: " + e.Message);
            }

            s_oLog.Info("End Send Canned Message 3 Command");
            return false;
        }

        /// <summary>
        /// Sends a test update built with bSendMeasurementChange false and the fixed field values
        /// below. A Nak or any other failure is logged and gives false.
        /// </summary>
        public Boolean RunCannedMessage4()
        {
            s_oLog.Info("Start - Send Canned Message 4 Command");
            try
            {
                bool bSendMeasurementChange = false;
                M7UpdateTest oMsg18 = new M7UpdateTest(bSendMeasurementChange);

                oMsg18.test_phase = 0x0000;
                oMsg18.reference_type = 11;
                oMsg18.ac_dc_test = 0;
                oMsg18.frequency = 0;
                oMsg18.enable_volt_correct = 0;
                oMsg18.test_voltage_or_current = 0;
                oMsg18.voltage_or_current_scale = 0;
                oMsg18.voltage_or_current_range = 0;
                oMsg18.mode_latch1 = 22;
                oMsg18.mode_latch2 = 4;

                oMsg18.Execute(this.Channel);
                return true;
            }
            catch (ReadTimeoutException e)
            {
                s_oLog.Info("Channel read timed out");
            }
            catch (NakException e)
            {
                s_oLog.Info("NAK #" + e.Error.ToString() + " " + e.Msg + e.Supplement);
            }
            catch (ProtocolException e)
            {
                s_oLog.Info("Protocol Exception");
            }
            catch (IOException e)
            {
                s_oLog.Info("IOException: " + e.Message);
            }
            catch (Exception e)
            {
                s_oLog.Info("Exception: " + e.Message);
            }

            s_oLog.Info("End - Send Canned Message 4 Command");
            return false;
        }

        /// <summary>
        /// Sends StartTest and then waits two seconds before returning. Unlike StartTest, the
        /// started flag is set only after the send has succeeded.
        /// </summary>
        public Boolean RunCannedMessage5()
        {
            s_oLog.Info("Start - Send Canned Message 5 Command");
            try
            {
                StartTest oMsg1E = new StartTest();
                oMsg1E.Execute(this.Channel);
                this.m_bM7TestHasStarted = true;

                // Now delay to allow the M7100 to charge control voltages, set precision current limits,
                // and set the latches appropriately.  
                Thread.Sleep(2000);             // this delay seems to be minimum
            }
            catch (ReadTimeoutException e)
            {
                s_oLog.Info("Channel read timed out");
            }
            catch (NakException e)
            {
                s_oLog.Info("NAK #" + e.Error.ToString() + " " + e.Msg + e.Supplement);
            }
            catch (ProtocolException e)
            {
                s_oLog.Info("Protocol Exception");
            }
            catch (IOException e)
            {
                s_oLog.Info("IOException: " + e.Message);
            }
            catch (Exception e)
            {
                s_oLog.Info("Exception: " + e.Message);
            }

            s_oLog.Info("End - Send Canned Message 5 Command");
            return false;
        }

        /// <summary>
        /// Pauses and then stops the test, and clears the started flag only when both messages are
        /// accepted. Unlike M7StopTestSequence, it does no safing between the two.
        /// </summary>
        public Boolean RunCannedMessage7()
        {
            s_oLog.Info("Start - Send Canned Message 7 Command");
            try
            {
                PauseTest();

                s_oLog.Info("Stopping test ... RunCannedMessage7");
                StopTest oMsgStopTest = new StopTest();
                oMsgStopTest.Execute(this.Channel);

                this.m_bM7TestHasStarted = false;
            }
            catch (ReadTimeoutException e)
            {
                s_oLog.Info("Channel read timed out");
            }
            catch (NakException e)
            {
                s_oLog.Info("NAK #" + e.Error.ToString() + " " + e.Msg + e.Supplement);
            }
            catch (ProtocolException e)
            {
                s_oLog.Info("Protocol Exception");
            }
            catch (IOException e)
            {
                s_oLog.Info("IOException: " + e.Message);
            }
            catch (Exception e)
            {
                s_oLog.Info("Exception: " + e.Message);
            }
            s_oLog.Info("End - Send Canned Message 7 Command");
            return false;
        }

        /// <summary>
        /// Any negative direction moves DOWN, and zero or positive moves UP. The pulse duration
        /// comes from PulseDuration, which defaults to 9.
        /// </summary>
        public bool M7MoveLoadTapChanger(short sDirection)
        {
            M7LoadTapChanger oTC = new M7LoadTapChanger(sDirection < 0 ? ETapChangeDirection.DOWN : ETapChangeDirection.UP);
            oTC.Duration = (short)PulseDuration;
            return M7MoveLoadTapChanger(oTC);
        }

        /// <summary>
        /// Same direction rule, with the pulse duration passed straight to the message constructor.
        /// </summary>
        public bool M7MoveLoadTapChanger(short sDirection, short sDuration)
        {
            M7LoadTapChanger oTC = new M7LoadTapChanger(sDirection < 0 ? ETapChangeDirection.DOWN : ETapChangeDirection.UP, sDuration);
            return M7MoveLoadTapChanger(oTC);
        }

        /// <summary>
        /// Starts manual movement with a zero duration through the shared sender. Because this
        /// direction is not UP, that sender raises LTCPosition by one for it as well.
        /// </summary>
        public bool M7ManualMoveLoadTapChanger()
        {
            s_oLog.Info("Start - Manual Move Load Tap Changer w/Channel (Message 1D)");         
            M7LoadTapChanger oTC = new M7LoadTapChanger(ETapChangeDirection.MANUAL_LTC_MOVEMENT_START,0);
            return M7MoveLoadTapChanger(oTC);
        }


        /// <summary>
        /// Sends one tap changer message and updates LTCPosition only if the message is accepted.
        /// Failures return false, except Naks on firmware with compatibility index 3 or higher,
        /// which are rethrown.
        /// </summary>
        bool M7MoveLoadTapChanger(M7LoadTapChanger oTC)
        {
            s_oLog.Info("Start - Move Load Tap Changer w/Channel (Message 1D)");
            // Tap-changer messages get a 5-second read timeout, which the finally block always
            // restores.
            int iReadTimeOut = ((MChannelBase)this.Channel).ReadTimeOutTime;
            //Bump up the read timeout time so there are no problems
            SetChannelReadTimeOut(5000);
            bool bRetVal = false;

            try
            {
                oTC.Execute(this.Channel);
                bRetVal = true;

                // The position moves opposite to the command: UP lowers the stored value and any
                // other direction raises it. It is clamped at 0.
                this.LTCPosition = (oTC.Direction == ETapChangeDirection.UP ? LTCPosition - 1 : LTCPosition + 1);
                // Example: from position 0, an UP move computes -1, which is clamped to 0. A DOWN
                // move from 4 gives 5.
                if (this.LTCPosition < 0) { this.LTCPosition = 0; }
            }
            catch (ReadTimeoutException e)
            {
                s_oLog.Info("Channel read timed out");
            }
            catch (NakException e)
            {
                s_oLog.Info("NAK #" + e.Error.ToString() + " " + e.Msg + e.Supplement);
                // Naks from the tap-changer messages are rethrown only for firmware compatibility
                // index 3 or higher. Older firmware logs them and returns false.
                if (this.M7FirmwareCompatibilityIndex >= 3) 
                { 
                    throw new NakException(e.Error, e.Msg, e.Supplement, false); 
                }
            }
            catch (ProtocolException e)
            {
                s_oLog.Info("Protocol Exception");
            }
            catch (IOException e)
            {
                s_oLog.Info("IOException: " + e.Message);
            }
            catch (Exception e)
            {
                s_oLog.Info("Exception: " + e.Message);
            }
            finally
            {
                //Reset the read timeout
                SetChannelReadTimeOut(iReadTimeOut);
            }

            s_oLog.Info("End - Move Load Tap Changer w/Channel (Message 1D)");
            return bRetVal;
        }

        /// <summary>
        /// Tells the instrument that tap changer movement is finished. It uses the same 5-second
        /// timeout, timeout restore and Nak rule as the shared move sender, but does not change
        /// LTCPosition.
        /// </summary>
        public bool M7TapChangerMovementCompleted()
        {
            M7LoadTapChanger oTC = new M7LoadTapChanger(ETapChangeDirection.LTC_MOVEMENTS_COMPLETE);
            s_oLog.Info("Start - Tap Changer Movement Complete (Message 1D)");
            int iReadTimeOut = ((MChannelBase)this.Channel).ReadTimeOutTime;
            //Bump up the read timeout time so there are no problems
            SetChannelReadTimeOut(5000);
            bool bRetVal = false;

            try
            {
                oTC.Execute(this.Channel);
                bRetVal = true;
            }
            catch (ReadTimeoutException e)
            {
                s_oLog.Info("Channel read timed out");
            }
            catch (NakException e)
            {
                s_oLog.Info("NAK #" + e.Error.ToString() + " " + e.Msg + e.Supplement);
                if (this.M7FirmwareCompatibilityIndex >= 3) 
                { 
                    throw new NakException(e.Error, e.Msg, e.Supplement, false); 
                }
            }
            catch (ProtocolException e)
            {
                s_oLog.Info("Protocol Exception");
            }
            catch (IOException e)
            {
                s_oLog.Info("IOException: " + e.Message);
            }
            catch (Exception e)
            {
                s_oLog.Info("Exception: " + e.Message);
            }
            finally
            {
                //Reset the read timeout
                SetChannelReadTimeOut(iReadTimeOut);
            }

            s_oLog.Info("End - Tap Changer Movement Complete (Message 1D)");
            return bRetVal;
        }

        /// <summary>
        /// Two-line form: the message object lays out both lines in its buffer before sending.
        /// </summary>
        public override bool M7FrontPanelDisplay(string sLine1, string sLine2)
        {
            M7FrontPanelMsg oMsg = new M7FrontPanelMsg(sLine1, sLine2);
            return M7FrontPanelDisplay(oMsg);
        }

        /// <summary>
        /// Single-string form: how the text is placed across the two lines is decided by
        /// M7FrontPanelMsg.
        /// </summary>
        public bool M7FrontPanelDisplay(string sMsg)
        {
            M7FrontPanelMsg oMsg = new M7FrontPanelMsg(sMsg);
            return M7FrontPanelDisplay(oMsg);
        }

        /// <summary>
        /// Logs the text, mirrors it and then sends it. The dialog is updated before sending, so it
        /// shows the text even when the instrument rejects it. Send errors, Naks included, become
        /// false, so the stop and safing paths get no channel exceptions from this call.
        /// </summary>
        public bool M7FrontPanelDisplay(M7FrontPanelMsg oMsg)
        {
            // The message buffer holds two 16-byte ASCII lines, back to back.
            string sLine1 = System.Text.Encoding.ASCII.GetString(oMsg.Message, 0, 16);
            string sLine2 = System.Text.Encoding.ASCII.GetString(oMsg.Message, 16, 16);
            if (m_oLEDDialog != null) { m_oLEDDialog.UpdateFPD(sLine1, sLine2); }
            s_oLog.Info(string.Format("Start - Front Panel Display (Message 1E), Line1:{0}  Line2:{1}", sLine1, sLine2));
            bool bRetVal = false;


            try
            {
                oMsg.Execute(this.Channel);
                bRetVal = true;
            }
            catch (ReadTimeoutException e)
            {
                s_oLog.Info("Channel read timed out");
            }
            catch (NakException e)
            {
                s_oLog.Info("NAK #" + e.Error.ToString() + " " + e.Msg + e.Supplement);
            }
            catch (ProtocolException e)
            {
                s_oLog.Info("Protocol Exception");
            }
            catch (IOException e)
            {
                s_oLog.Info("IOException: " + e.Message);
            }
            catch (Exception e)
            {
                s_oLog.Info("Exception: " + e.Message);
            }

            s_oLog.Info("End - Front Panel Display (Message 1E)");
            return bRetVal;
        }

    /// <summary>
    /// SR.Culture is static, so lookups on other threads also see English until RestoreCulture
    /// runs.
    /// </summary>
    internal void SetCultureEnglish()
    {
        Obsaro.DtaInstrument.LocalizedStrings.SR.Culture = CultureInfo.GetCultureInfo("en-US");
    }

    internal void RestoreCulture()
    {
        // Setting the culture to null returns the resource lookups to the current UI culture.
        // Front-panel text is always produced in English between these two calls.
        Obsaro.DtaInstrument.LocalizedStrings.SR.Culture = null;
    }

        /// <summary>
        /// Clears all LEDs, then sweeps one lit LED through slots 0 to 3, 5 to 8 and 9 to 10,
        /// sending one message per step. Slot 4 and slots 11 to 15 are not swept. Naks are logged
        /// inside the sweep, and the method returns true.
        /// </summary>
        public override bool M7RaceLEDs()
        {
            s_oLog.Debug("M7RaceLEDs");
            ClearAllInstrumentCableLEDs();
            M7RaceLEDsInRange(0, 3);
            M7RaceLEDsInRange(5, 8);
            M7RaceLEDsInRange(9, 10);
            
            return true;
        }

        /// <summary>
        /// Example for 0 to 3: the steps light 0; then 1 with 0 off; then 2 with 1 off; then 3 with
        /// 2 off; then a fifth step turns 3 off with nothing lit. Five messages are sent. A Nak on
        /// any step is logged and the sweep continues.
        /// </summary>
        public void M7RaceLEDsInRange(int FirstLED, int LastLED)
        {
            ELedState[] oLEDState = new ELedState[16];
            for (int I = 0; I < 16; I++)
            {
                oLEDState[I] = ELedState.Off;
            }

            // One extra step past the last LED is taken so the final LED is also switched off.
            // Each step lights one LED and turns off the one before it.
            for (Int16 I = (Int16)FirstLED; I <= LastLED + 1; I++)
            {
                if (I <= LastLED)
                {
                    oLEDState[I] = ELedState.On;
                }
                if (I > FirstLED)
                {
                    oLEDState[I - 1] = ELedState.Off;
                }
                try
                {
                    SetInstrumentCableLEDs(oLEDState);
                }
                catch (NakException nak)
                {
                    s_oLog.Debug(string.Format("NakException in ClearAllInstrumentCableLEDs(), MajorCode: {0}, EM4kMsg: {1}, Supplemental: {2}", nak.Error, nak.Msg, nak.Supplement));
                }
            }
        }

        public override InstrumentCapabilities GetInstrumentCapabilities()
        {
            // If the capabilities query fails, the built-in defaults are kept rather than failing
            // the connection.
            InstrumentCapabilities oCapabilities = new InstrumentCapabilities(InstrumentCapabilities.DefaultCapacilities.M7100);    

            // query and replace the instrument resource map if this is a newer M7
            M7Capabilities oMsgCapabilities = new M7Capabilities();
            
            try
            {
                oMsgCapabilities.Execute(this.Channel);
                // A successful query replaces the built-in M7100 default set entirely with the
                // capabilities the instrument reports.
                oCapabilities = oMsgCapabilities.Capabilities;
            }
            catch (Exception ex)
            {
                s_oLog.Debug("M7100 - GetInstrumentCapabilities() failed, " + ex.Message);
            }

            return oCapabilities;
        }
    }
}
