using System.ComponentModel;
using System.Net;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;

namespace Obsaro.SfraInstrument
{
    /// <summary>
    /// Base of the SFRA instruments (M5400, M5500, the simulator). A sweep runs through
    /// RunTest(points file), its points are read one by one with GetResult and the sweep ends
    /// with CheckFinalStatus; the DTA RunTest overloads of MInstrument do not apply to them.
    /// </summary>
    public abstract class MSfraInstrument : MInstrument
    {
        public static int s_iMaxDataPacketSize = 1200;
        public static int s_iDefaultChannelTimeout = 6000;

        protected string m_sInstrumentAddress;

        /// <summary>
        /// The port name, device or IP address the instrument is reached at.
        /// </summary>
        public string InstrumentAddress
        {
            get { return m_sInstrumentAddress; }
            set { m_sInstrumentAddress = value; }
        }

        public EConnectionType ConnectionType { get; set; }

        /// <summary>
        /// This machine's address on the instrument's network, where a LAN instrument sends its
        /// results.
        /// </summary>
        public IPAddress MachineIPAddress { get; set; }

        /// <summary>
        /// The runner of the sweep in progress (the latest one created for this instrument).
        /// </summary>
        public SfraTestRunner TestRunner { get; set; }

        public bool IsSerial
        {
            get
            {
                return ConnectionType == EConnectionType.Serial || ConnectionType == EConnectionType.USB
                    || ConnectionType == EConnectionType.SerialUSB;
            }
        }

        public bool IsPort80
        {
            get { return ConnectionType == EConnectionType.Port80Lan; }
        }

        public abstract bool CancelSweep();

        /// <summary>
        /// Empty when the sweep ended well, else the instrument's error text.
        /// </summary>
        public abstract string CheckFinalStatus();

        public abstract bool Clear();

        public abstract string GetDiscoveryString();

        public abstract InstrumentResult GetResult(int iFileNumber, int ixFrequency, int iTimeout, out string sStatus);

        public abstract void ResetChannel();

        public abstract bool RunTest(string sPointsFileName, TestCompleteHandler testCompleteHandler = null);

        /// <summary>
        /// The number of results the instrument has written so far, or -1 when the instrument
        /// keeps no count (its results are then read in turn, GetResult waiting for each).
        /// </summary>
        public virtual int GetNextAvailableResultNumber()
        {
            return -1;
        }

        public override bool RunTest(ConfigurationParameters oConfigParams, TestParameters oTestParms, TestResults oTestResults,
                                     BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            return false;
        }

        public override bool RunTest(ConfigurationParameters oConfigParams, TestParameters[] cTestParms, TestResults[] cTestResults,
                                     BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            return false;
        }
    }
}
