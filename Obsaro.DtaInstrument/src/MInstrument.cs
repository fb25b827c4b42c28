using System;
using System.IO;                // StreamReader
using System.Threading;
using System.ComponentModel;    // BackgroundWorker

using BelreLio;
using Obsaro.DtaCommon;
using Obsaro.Infrastructure;
using CysaRo;
using log4net;


namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Describes the instrument identifier information as reported by the instrument.
    /// </summary>
    public class InstrumentID
    {
        /// <summary>
        /// A string whose format is instrument dependent that describes the serial number of the instrument.
        /// </summary>
        public string sSerialNumber = String.Empty;
        /// <summary>
        /// A string whose format is instrument dependent that describes the firmware revision of the instrument.
        /// </summary>
        public string sFirmwareRevision = String.Empty;
        /// <summary>
        /// The line frequency reported by the instrument.
        /// </summary>
        public float fLineFrequency = -1;

        /// <summary>
        /// An string indicating the instrument's manufacture's and model information.
        /// </summary>
        public string sDescription = String.Empty;
        /// <summary>
        /// An integer representing the major revision number if the running firmware on the instrument.
        /// 
        /// </summary>
        public int iFirmwareMajor;
        /// <summary>
        /// An integer representing the minor revision number of the running firmware on the instrument.
        /// </summary>
        public int iFirmwareMinor;
        /// <summary>
        /// The date that the instrument was calibrated at the manufacturer.
        /// </summary>
        public DateTime oFactoryCalibrationDate;
        /// <summary>
        /// The last date the instrument was calibrated in the field.
        /// </summary>
        public DateTime oFieldCalibrationDate;
        /// <summary>
        /// The date that the instrument's factory calibration is considered due.
        /// </summary>
        public DateTime oFactoryCalibrationDueDate;

        /// <summary>
        /// The bugfix number in the running firmware of the instrument. 
        /// </summary>
        public int iFirmwareBugFixNumber;
        /// <summary>
        /// The build number in the running firmware of the instrument. 
        /// </summary>
        public int iFirmwareBuildNumber;

        /// <summary>
        /// The firmware compatibility index as reported by the instrument.
        /// </summary>
        public ushort usM7FWCompatibilityIndex = 0;

        /// <summary>
        /// The revision of the instrument's measurement module if any is deteceted. 
        /// </summary>
        public string sMeasurementModuleVersion = String.Empty;
        /// <summary>
        /// The revision of the instrument's source module if any is detected. 
        /// </summary>
        public string sSourceModuleVersion = String.Empty;
        /// <summary>
        /// The quality indicator of the instrument.
        /// </summary>
        public string sQuality = String.Empty;
    }

    /// <summary>
    /// Abstract class to support the M7 instruments.  This class summarizes all device drivers as an MInstrument from the main thread's point of view.
    /// </summary>
    public abstract class MInstrument
    {
        /// <summary>
        /// Instrument identity fields. Derived classes fill them from the instrument's replies, and
        /// they are exposed mostly read-only.
        /// </summary>
        protected EInstrument m_eInstrumentType = EInstrument.Undefined;
        protected string m_sSerialNumber;
        protected string m_sFirmwareRevision;
        protected int m_iFirmwareMajorRev;
        protected int m_iFirmwareMinorRev;
        protected int m_iFirmwareBugFixNumber;
        protected int m_iFirmwareBuildNumber;
        
        protected DateTime m_oFactoryCalibrationDate;
        protected DateTime m_oFieldCalibrationDate;
        protected DateTime m_oFactoryCalibrationDueDate;

        /// <summary>
        /// -1 means the instrument has not reported a frequency yet.
        /// </summary>
        protected float m_fRawLineFrequency = -1; // Line frequency as reported by device
        protected ELineFrequency m_eStandarizedLineFrequency = ELineFrequency.Unknown;    // Line frequency as requested by the SW

        // following data commes from Instrument ID
        protected bool m_bLineFrequencyDeterminedByInstrument = false;
        protected ushort m_usM7FirmwareCompatibilityIndex = 0;

        protected static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(MInstrument));

        private ConfigurationParameters m_oConfigParams = null;

        protected IChannel m_oChannel = null;
        protected bool m_bPOST_OK = true; // Returned in M7xY00's QueryS
        /// <summary>
        /// Stays -1 unless a test reports a tap position. HasTapChangerMovementCapability treats -1
        /// as having no tap-moving facility.
        /// </summary>
        private int m_iLTCPosition = -1; // -1: instrument is unable to move the tap
        private InstrumentCapabilities m_oInstrumentCapabilities = 
                                            new InstrumentCapabilities(InstrumentCapabilities.DefaultCapacilities.Undefined);

        /// <summary>
        /// The instrument lock used by LockInstrument and UnlockInstrument. It is shared by every
        /// instance and may be released from a thread other than the one that acquired it.
        /// </summary>
        private static System.Threading.Semaphore s_oInstrumentInUseGate = new System.Threading.Semaphore(1, 1);
        /// <summary>
        /// Attempts to lock the instrument.
        /// </summary>
        /// <returns>
        /// true if successful, false otherwise.
        /// </returns>
        public static bool LockInstrument()
        {
            // WaitOne with no timeout blocks until the lock is free and returns true, so the
            // false branch is only a guard.
            if (!s_oInstrumentInUseGate.WaitOne())
                return false;
            return true;
        }
        /// <summary>
        /// Unlocks the instrument.
        /// </summary>
        public static void UnlockInstrument()
        {
            try
            {
                // Release throws when the instrument is not locked. The empty
                // catch means an unbalanced unlock is ignored silently.
                s_oInstrumentInUseGate.Release();
            }
            catch
            {  // For some reason this happens sometimes. Haven't figured out why.
            }
        }

        /// <summary>
        /// A static object shared across all instances and exposed as InstrumentLock for callers to
        /// lock on.
        /// </summary>
        private static object m_oInstrumentLock = new object();

        private int m_iManualVoltageStep;
        private int m_iManualVoltageTarget;
        private int m_iManualVoltageRequestToFW;
        private bool m_bStopManualVoltageTest;
        private bool m_bSuppressReverseButton;

        /// <summary>
        /// The flags TestStarting and TestRunning follow the start sequence: the first is true
        /// while the start command runs, the second after it completes.
        /// </summary>
        private bool m_bTestStarting; // TRUE if SendStartCommand() is currently running.
        private bool m_bTestRunning; // TRUE if SendStartCommand() has completed
        private ETapChangerState m_eTapChangerStatus;

        public bool IsSimulated { get; set; }
        private StreamReader m_oSimScript = null;

        /// <summary>
        /// Determines if the instrument can be reached via the communication channel.
        /// </summary>
        /// <returns>true if successful, false otherwise.</returns>
        public abstract bool CanConnect();
        /// <summary>
        /// Determines if the instrument can be reached and is able to talk.
        /// </summary>
        /// <returns></returns>
        public abstract bool VerifyInstrumentStillConnected();
        /// <summary>
        /// Runs the test inputted in the first two parameters.
        /// </summary>
        /// <param name="oConfigParams">
        /// The test station's configuration parameters.
        /// </param>
        /// <param name="oTestParms">
        /// The instrument's test parameters.
        /// </param>
        /// <param name="oTestResults">
        /// The test results that will be retrieved.
        /// </param>
        /// <param name="oRunner">
        /// The BackgroundWorker that will be used to monitor progress.
        /// </param>
        /// <param name="e">
        /// The DoWorkEventArgs that will be used to monitor progress.
        /// </param>
        /// <returns>
        /// true if successful, false otherwise.
        /// </returns>
        public abstract bool RunTest(ConfigurationParameters oConfigParams, TestParameters oTestParms, TestResults oTestResults,
                                       BackgroundWorker oRunner, DoWorkEventArgs e);
        /// <summary>
        ///  Runs the instrument inputted in the first two parameters.
        /// </summary>
        /// <param name="oConfigParams">
        /// The test station's configuration parameters.
        /// </param>
        /// <param name="cTestParms">
        /// The test parameters for each channel.
        /// </param>
        /// <param name="cTestResults">
        /// The test results for each channel that will be retrieved.
        /// </param>
        /// <param name="oRunner">
        /// The BackgroundWorker that will be used to monitor progress.
        /// </param>
        /// <param name="e">
        /// The DoWorkEventArgs that will be used to monitor progress.
        /// </param>
        /// <returns></returns>
        public abstract bool RunTest(ConfigurationParameters oConfigParams, TestParameters[] cTestParms, TestResults[] cTestResults,
                                       BackgroundWorker oRunner, DoWorkEventArgs e);

        /// <summary>
        /// The EInstrument type of the instrument.
        /// </summary>
        public EInstrument InstrumentType
        {
            get { return m_eInstrumentType; }
            set { m_eInstrumentType = value; }
        }
        
        /// <summary>
        /// The serial number of the instrument.
        /// </summary>
        public string SerialNumber  { get { return m_sSerialNumber; } protected set { m_sSerialNumber = value; }}
        /// <summary>
        /// The firmware revision of the instrument.
        /// </summary>
        public string FirmwareRevision  { get { return m_sFirmwareRevision; } protected set { m_sFirmwareRevision = value; }}
        /// <summary>
        /// The firmware major revision of the instrument.
        /// </summary>
        public int  FirmwareMajorRevision { get { return m_iFirmwareMajorRev; } }
        /// <summary>
        /// The firmware minor revision of the instrument.
        /// </summary>
        public int  FirmwareMinorRevision { get { return m_iFirmwareMinorRev; } }
        /// <summary>
        /// The firmware bugfix number in the running firmware of the instrument. 
        /// </summary>
        public int FirmwareBugFixNumber { get { return m_iFirmwareBugFixNumber; } }
        /// <summary>
        /// The build number in the running firmware of the instrument. 
        /// </summary>
        public int FirmwareBuildNumber { get { return m_iFirmwareBuildNumber; } }
        /// <summary>
        /// The date the instrument was calibrated at the factory.
        /// </summary>
        public DateTime FactoryCalibrationDate { get { return m_oFactoryCalibrationDate; } } 
        /// <summary>
        /// The date the instrument was calibrated in the field.
        /// </summary>
        public DateTime FieldCalibrationDate { get { return m_oFieldCalibrationDate; } } 
        /// <summary>
        /// The date when the instrument must be recalibrated at the factory.
        /// </summary>
        public DateTime FactoryRecalibrationDueDate { get { return m_oFactoryCalibrationDueDate; } }
        /// <summary>
        /// The line frequency determined by instrument
        /// </summary>
        public float RawLineFrequency { get { return m_fRawLineFrequency; } } // The line frequency in Hz that the instrument is using

        /// <summary>
        /// The standarized ELineFrequency line frequency that the instrument is using
        /// </summary>
        public ELineFrequency StandarizedLineFrequency { get { return m_eStandarizedLineFrequency; } set { m_eStandarizedLineFrequency = value; } }
        /// <summary>
        /// true if line frequency is determined by instrument
        /// </summary>
        public bool InstrumentDeterminedLineFrequency { get { return m_bLineFrequencyDeterminedByInstrument; } set { m_bLineFrequencyDeterminedByInstrument = value; } }

        /// <summary>
        /// The firmware compatibility index as reported in an M7x00 device query
        /// </summary>
        // The firmware compatibility index as reported by the instrument.
        public ushort M7FirmwareCompatibilityIndex { get { return m_usM7FirmwareCompatibilityIndex; } }

        /// <summary>
        /// returns true is POST was sucessful when instrument was powered on
        /// </summary>
        public bool POST_OK { get { return m_bPOST_OK; } set { m_bPOST_OK = value; } } // Returned in M7xY00's QuerySSW

        /// <summary>
        /// reports hte instruments capabilties . See MInstrument.InstrumentCapabilties
        /// </summary>
        public InstrumentCapabilities Capabilities { get { return m_oInstrumentCapabilities; } set { m_oInstrumentCapabilities = value; } }

        /// <summary>
        /// Compares the firmware compatibility index of the instrument with the supported index range.
        /// </summary>
        public bool InstrumentHasCompatibleFirmware
        {
            get
            {
                // Returns true when the instrument is not an M7x00, or when
                // its compatibility index lies inside the min..max range taken from assembly
                // attributes. It returns false only for an M7x00 outside that range.
                if ((Capabilities.IsM7x00 == false) ||
                    ((M7FirmwareCompatibilityIndex >= Convert.ToUInt16(AttributesHelper.GetAttribute<System.Reflection.M7100FirmwareCompatibilityMinimumIndex>().Version)) &&
                    (M7FirmwareCompatibilityIndex <= Convert.ToUInt16(AttributesHelper.GetAttribute<System.Reflection.M7100FirmwareCompatibilityMaximumIndex>().Version))))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// The test station's configuration parameters.
        /// </summary>
        public ConfigurationParameters ConfigParams
        { 
            get { return m_oConfigParams; } 
            set { m_oConfigParams = value; }
        }

        /// <summary>
        /// returns my object ochannel
        /// </summary>
        public IChannel Channel { 
            get
            {
                return m_oChannel;
            }
            set
            {
                // The setter assumes every channel derives from MChannelBase and throws
                // InvalidCastException otherwise. It links the channel back to this instrument and
                // copies the simulation mode over.
                m_oChannel = value;
                ((MChannelBase)m_oChannel).Instrument = this;
                ((MChannelBase)m_oChannel).Simulate = IsSimulated;
                // The simulator is attached only when IsSimulated is already true, so IsSimulated
                // must be set before Channel is assigned.
                if (IsSimulated)
                    ((MChannelBase)m_oChannel).CurrentSimulator = Simulator;
            } 
        }

        /// <summary>
        /// reports the instrumenLock object
        /// </summary>
        public object InstrumentLock        { get {return m_oInstrumentLock; }}
        /// <summary>
        /// The step size for manual voltage tests
        /// </summary>
        public int ManualVoltageStep        { get { return m_iManualVoltageStep; }        set { m_iManualVoltageStep = value; } }
        /// <summary>
        /// The target voltage for manual tests
        /// </summary>
        public int ManualVoltageTarget      { get { return m_iManualVoltageTarget; }      set { m_iManualVoltageTarget = value; } }
        /// <summary>
        /// The request to be sent to the firmware for manual tests
        /// </summary>
        public int ManualVoltageRequestToFW { get { return m_iManualVoltageRequestToFW; } set { m_iManualVoltageRequestToFW = value; } }
        /// <summary>
        /// Indicates that the manual voltage test should be stopped.
        /// </summary>
        public bool StopManualVoltageTest   { get { return m_bStopManualVoltageTest; }    set { m_bStopManualVoltageTest = value; } }
        /// <summary>
        /// Used to supress the reverse button of the instrument.
        /// </summary>
        public bool SuppressReverseButton   { get { return m_bSuppressReverseButton; }    set { m_bSuppressReverseButton = value; } }
        /// <summary>
        /// Indicates that the test is actually starting
        /// </summary>
        public bool TestStarting            { get { return m_bTestStarting; } set { m_bTestStarting = value; } }
        /// <summary>
        /// Indicates that the test is actually running
        /// </summary>
        public bool TestRunning             { get { return m_bTestRunning; } set { m_bTestRunning = value; } }

        /// <summary>
        /// Indicates the current LTC position reported by a full test.
        /// </summary>
        public int  LTCPosition             { get { return m_iLTCPosition; } set { m_iLTCPosition = value; } }
        /// <summary>
        /// The current tap changer status.
        /// </summary>
        public ETapChangerState TapChangerState { get { return m_eTapChangerStatus; } set { m_eTapChangerStatus = value; }}

        /// <summary>
        /// a bool determining whether or not to perform a measurment
        /// </summary>
        public bool PerformMeasurement      { get { return m_bPerformMeasurement; }       set { m_bPerformMeasurement = value; } }
        /// <summary>
        /// a bool determining whetehr or not we should skip the frequency
        /// </summary>
        public bool SkipFrequency           { get { return m_bSkipFrequency; }            set { m_bSkipFrequency = value; } }

        /// <summary>
        /// Copies the circuit description from the test parameters to the test results.
        /// </summary>
        /// <param name="oResults">
        /// The test results to update.
        /// </param>
        /// <param name="oParams">
        /// The test parameters to copy from.
        /// </param>
        public virtual void SetResultsUsingParams(TestResults oResults, TestParameters oParams)
        {
            oResults.CircuitDescription = oParams.CircuitDescription;
        }
        /// <summary>
        /// Copies the circuit description from each test parameter to the matching test result.
        /// </summary>
        /// <param name="oResults">
        /// The test results to update.
        /// </param>
        /// <param name="oParams">
        /// The test parameters to copy from.
        /// </param>
        public virtual void SetResultsUsingParams(TestResults[] oResults, TestParameters[] oParams)
        {
            // The two arrays are paired by index. oParams must be at least as long as oResults, or
            // the loop throws IndexOutOfRangeException.
            for (int i = 0; i < oResults.Length; i++ )
                SetResultsUsingParams(oResults[i], oParams[i]);                
        }
        /// <summary>
        /// Checks to see if the instrument has a frontPanel display
        /// </summary>
        /// <returns></returns>
        public bool HasFrontPanelDisplay()
        {
            //Only M7xY00 and M7x00 devices are supported at this time.
            if (!Capabilities.IsM7x00)
                return false;
            return true;
        }
        /// <summary>
        /// Abstract method to determine is the instrument has Cable LEDs 
        /// </summary>
        /// <returns>
        /// Return trues if the device haas cable leds
        /// </returns>
        public bool HasCableLEDs()
        {
            //Only M7xY00 and M7x00 devices are supported at this time.
            if (!Capabilities.IsM7x00)
                return false;
            return true;
        }
        /// <summary>
        /// Abstract method to determine if an instrument has relays.
        /// </summary>
        /// <returns>
        /// Returns true if the device has relays, false otherwise.
        /// </returns>
        public bool HasInstrumentRelays()
        {
            //Only M7xY00 and M7x00 devices are supported at this time.
            if (!Capabilities.IsM7x00)
                return false;
            return true;
        }
        /// <summary>
        /// Abstract method to determine if an instrument has a cable polling mechanism supported 
        /// in cable LEDs
        /// </summary>
        /// <returns>
        /// Returns true if the instrument reports its cable status
        /// </returns>
        public bool HasPanelCableStatus()
        {
            //Only M7xY00 and M7x00 devices are supported at this time.
            if (!Capabilities.IsM7x00)
                return false;
            return true;
        }
        /// <summary>
        /// Abstract method to determine if an instrument has a tap changer movement facility.
        /// </summary>
        /// <returns>
        /// Returns true if instrument has that capability
        /// </returns>
        public bool HasTapChangerMovementCapability()
        {
            //Only M7xY00 and M7x00 devices are supported at this time it is also necessary for that channel
            //to report that they have this kind of capability.
            return (Capabilities.IsM7x00 && (LTCPosition != -1));
        }
        
        /// <summary>
        /// Abstract method to clears the cables LED ON the M7x00 instrument.
        /// </summary>
        public virtual void ClearAllInstrumentCableLEDs()
        {}
        /// <summary>
        /// Abstract method to initialize instrument local panel LEDs (cables LEDs) in M7x00 instruments.
        /// </summary>
        /// <param name="oNewLedSet">
        ///     The new LED settings.
        /// </param>
        /// <returns>
        /// true if successful false otherwise
        /// </returns>
        public virtual bool InitializeInstrumentCableLEDs(EM7NewLedSet[] oNewLedSet)
        {
            // Returns false by default. Only derived instruments that support cable LEDs override
            // this.
            return false;
        }
        /// <summary>
        /// Abstract method to ask instrument local panel LEDs (cables LEDs) in M7x00 instruments.
        /// </summary>
        /// <param name="usCableStat">
        ///     The cable and connection status.
        /// </param>
        /// <returns>
        /// true if successful false otherwise
        /// </returns>
        public virtual bool GetPanelCableStatus(out ushort usCableStat)
        {
            // The output is set to 0 alongside the false return, so callers must check the return
            // value before using the status.
            usCableStat = 0;
            return false;
        }
        /// <summary>
        /// Abstract method to set the front panel texts in M7x00 instruments.
        /// </summary>
        /// <param name="sLine1">
        ///     The first line of text.
        /// </param>
        /// <param name="sLine2">
        ///     The second line of text.
        /// </param>
        /// <returns>
        /// true if successful false otherwise
        /// </returns>
        public virtual bool M7FrontPanelDisplay(string sLine1, string sLine2)
        { return false; }
        /// <summary>
        /// Abstract method to flash the CABLE LEDs in M7x00 instruments.
        /// </summary>
        /// <returns>
        /// true if successful false otherwise
        /// </returns>
        public virtual bool M7RaceLEDs()
        { return false; }

        private bool m_bSkipFrequency;
        private bool m_bPerformMeasurement;


        /// <summary>
        /// Abstract method to determine which capabilities the instrument has
        /// </summary>
        /// <returns>
        /// Returns the default values ofithe instrument capabilties
        /// </returns>
        public virtual InstrumentCapabilities GetInstrumentCapabilities()
        {
            // The default describes an M420. Derived instruments override this to report their own
            // capabilities.
            return new InstrumentCapabilities(InstrumentCapabilities.DefaultCapacilities.M420);
        }
        /// <summary>
        /// Sets the channel's read timeout.
        /// </summary>
        /// <param name="iTimeOut">
        /// The new read timeout, in milliseconds.
        /// </param>
        public virtual void SetChannelReadTimeOut(int iTimeOut)
        {
            Channel.SetReadTimeOut(iTimeOut);
        }

        /// <summary>
        /// Processes the exception, setting eStatus, eMessage, and sMsgParameter
        /// appropriately.
        /// </summary>
        /// <param name="ex">
        /// The exception that needs to be processed.
        /// </param>
        protected void ProcessException(Exception ex)
        {
            // This overload only logs; the status, message and parameter are computed and then
            // discarded.
            TEST_STATUS eStatus; // These arguments are discarded by this overload
            EM4kMsg eMessage;
            string sMsgParameter;
            ProcessException(ex, out eStatus, out eMessage, out sMsgParameter);
        }
        /// <summary>
        /// Processes the exception, setting oComResult appropriately.
        /// </summary>
        /// <param name="ex">
        /// The exception that needs to be processed.  
        /// </param>
        /// <param name="oComResult">
        /// The ComResult that needs to be modified.
        /// </param>
        protected void ProcessException(Exception ex, ComResult oComResult)
        {
            TEST_STATUS eStatus;
            EM4kMsg eMessage;
            string sMsgParameter;
            ProcessException(ex, out eStatus, out eMessage, out sMsgParameter);
            oComResult.Status = eStatus;
            oComResult.Message = eMessage;
            oComResult.MsgParameter = sMsgParameter;
        }
        /// <summary>
        /// Processes the exception, setting oTestResults appropriately.
        /// </summary>
        /// <param name="ex">
        /// The exception that needs to be processed.  
        /// </param>
        /// <param name="oTestResults">
        /// The TestResults that needs to be modified.
        /// </param>
        public void ProcessException(Exception ex, TestResults oTestResults)
        {
            TEST_STATUS eStatus;
            EM4kMsg eMessage;
            string sMsgParameter;
            ProcessException(ex, out eStatus, out eMessage, out sMsgParameter);
            oTestResults.Status = eStatus;
            oTestResults.Message = eMessage;
            oTestResults.MsgParameter = sMsgParameter;
        }
        // Not particularly interesting, but necessary to simplify the above code
        private void ProcessException(Exception ex, out TEST_STATUS eStatus, out EM4kMsg eMessage, out string sMsgParameter)
        {
            // Everything defaults to FAIL with no message. Each branch below changes only what it
            // needs to.
            eStatus = TEST_STATUS.FAIL;
            eMessage = EM4kMsg.NoMessage;
            sMsgParameter = string.Empty;

            // Order matters. The specific types are tested before the general fallback, and only
            // NakException changes the status from FAIL to NAK.
            if (ex is CancelException)
                eMessage = EM4kMsg.UserCanceled;
            else if (ex is ReadTimeoutException)
                eMessage = EM4kMsg.ReadTimeOut;
            else if (ex is ProtocolException)
                eMessage = EM4kMsg.ProtocolError;
            else if (ex is IChannelException)
                eMessage = ((IChannelException)ex).Msg;
            else if (ex is ExtRefException)
                eMessage = ((ExtRefException)ex).Msg;
            else if (ex is IOException)
            {
                // I/O errors and unknown exceptions both become SystemError, with the exception
                // text carried as the message parameter.
                eMessage = EM4kMsg.SystemError;
                sMsgParameter = ex.Message;
            }
            else if (ex is TapChangerMoveException)
                eMessage = EM4kMsg.ETCMoveOLTCError;
            else if (ex is NakException)
            {
                // A NAK keeps the instrument's own message and supplement, so the caller can show
                // what the instrument rejected.
                eStatus = TEST_STATUS.NAK;
                eMessage = ((NakException)ex).Msg;
                sMsgParameter = ((NakException)ex).Supplement;
            }
            else
            {
                eMessage = EM4kMsg.SystemError;
                sMsgParameter = ex.Message;
            }

            s_oLog.Info("ProcessException:  eStatus=" + eStatus.ToString());
            if (ex is NakException)
                s_oLog.Info("NAK #" + ((NakException)ex).Error.ToString() + " " + eMessage.ToString() + " " + sMsgParameter);
            // The parameter is logged only when present, giving "Message:parameter" or just
            // "Message".
            if (sMsgParameter != string.Empty)
                s_oLog.Info(eMessage.ToString() + ":" + sMsgParameter);
            else
                s_oLog.Info(eMessage.ToString());
        }

                #region Simulation Code


        /// <summary>
        /// Every instance gets its own Simulator. The Channel setter attaches it only when
        /// IsSimulated is true.
        /// </summary>
        private Simulator m_oSimulator = new Simulator();
        /// <summary>
        /// Simulates the communication channel.
        /// </summary>
        public Simulator Simulator { get { return m_oSimulator; } }

        private string m_sSimScriptFilename = "";
        /// <summary>
        /// The name of the script file that controls the simulation behavior.
        /// </summary>
        public string SimScriptFilename { get { return m_sSimScriptFilename; } set { m_sSimScriptFilename = value; } }
        /// <summary>
        /// A reader for the script file.
        /// </summary>
        public StreamReader SimScript { get { return m_oSimScript; } set { m_oSimScript = value; } }
        private string m_sSimScriptErrMsg = "";
        /// <summary>
        /// Any error messages related to the simulation's script file.
        /// </summary>
        public string SimScriptErrMsg { get { return m_sSimScriptErrMsg; } set { m_sSimScriptErrMsg = value; } }

        #endregion

    } // Class MInstrument

    /// <summary>
    /// Cancel exception.
    /// </summary>
    public class CancelException : Exception
    {
        /// <summary>
        /// Initializes an instance of a CancelException.
        /// </summary>
        public CancelException() : base() { }
    } // Class CancelException

    /// <summary>
    /// ReadTimeOut exception.
    /// </summary>
    public class ReadTimeoutException : Exception
    {
        /// <summary>
        /// Initializes an instance of a ReadTimeOutExcepiton
        /// </summary>
        public ReadTimeoutException() : base() { }
    }

    /// <summary>
    /// Tap changer move exception.
    /// </summary>
    public class TapChangerMoveException : Exception
    {
        /// <summary>
        /// Initializes an instance of a TapChangerMoveException
        /// </summary>
        public TapChangerMoveException() : base() { }
    }

    /// <summary>
    /// Skip Frequency exception.
    /// </summary>
    public class SkipFrequencyButtonPressException : Exception
    {
        /// <summary>
        /// Initializes an instance of a SkipFrequencyButtonPressException.
        /// </summary>
        public SkipFrequencyButtonPressException() : base() { }
    } // Class SkipFrequencyButtonPressException
} // Namespace Obsaro.DtaInstrument
