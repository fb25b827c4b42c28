/*
 * Bluetooth RFCOMM channel. Open connects a new BluetoothClient and wraps its network stream in
 * one buffered stream for reading, through a StreamReader, and another for writing. Writes go out
 * unframed and are flushed at once. ReadLine retries read timeouts for about 8 seconds. Cleanup
 * releases everything in reverse order of creation and is shared by Close and a failed Open, both
 * of which leave the state NeverOpened. The read-timeout timer raises a ReadTimeoutException from
 * its Elapsed handler.
 */
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using System;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Timers;
using Obsaro.SfraInstrument.LocalizedStrings;
using Obsaro.DtaInstrument;
using BelreLio;

namespace Obsaro.SfraInstrument
{
    public class MChannelBluetooth : MChannelSFRA
    {
        /// <summary>
        /// Public defaults for callers; the constructor uses only its own arguments.
        /// </summary>
        public static int s_iDefaultMaxDataPacketSize = 1200;
        public static int s_iDefaultChannelTimeout = 6000;

        BluetoothClient m_oBTClient;
        BluetoothDeviceInfo m_BTDeviceinfo;

        NetworkStream m_oBTStream;
        System.IO.BufferedStream m_oBufferedStream;
        System.IO.BufferedStream m_oBufferedWriteStream;
        System.IO.StreamReader m_oStreamReader;

        private readonly object _timerLock = new object();
        private Timer _ReadTimeOutTimer;
        protected bool _SuppressEvent;

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(MChannelBluetooth));

        /// <summary>
        /// It initializes the Bluetooth Channel with the specified properties
        /// </summary>
        public MChannelBluetooth(BluetoothDeviceInfo oBTDeviceInfo, int iMaxDataPacketSize, int iMaxCommFailureRetries, int iDefaultChannelTimeout)
        {
            this.m_BTDeviceinfo = oBTDeviceInfo;
            // Adds 128 bytes of headroom to the packet size, so 1200 gives 1328-byte in and out
            // buffers.
            this.MaxMessageSize = iMaxDataPacketSize + 128;
            this.MaxCommFailureRetries = iMaxCommFailureRetries;

            // Open later copies ReadTimeOutTime into both stream timeouts.
            this.SetReadTimeOut(iDefaultChannelTimeout);
  
            this._InBuffer = new byte[this.MaxMessageSize];
            this._OutBuffer = new byte[this.MaxMessageSize];

            this._SuppressEvent = true;
        }

        public BluetoothClient BTClient
        {
            get { return m_oBTClient; }
            set { m_oBTClient = value; }
        }

        public BluetoothDeviceInfo BTDeviceInfo
        {
            get { return m_BTDeviceinfo; }
            set { m_BTDeviceinfo = value; }
        }

        /// <summary>
        /// Opens up the bluetooth channel for communication with the M5600 instrument.
        /// </summary>
        public override void Open()
        {
            // In simulation nothing is connected and the channel state stays unchanged.
            if (this.Simulate)
            {
                return;
            }

            this.CheckDisposed();

            LogOpen();

            bool bRetVal = false;
            string sErrorMessage = null;

            try
            {
                m_oBTClient = new BluetoothClient();
                m_oBTClient.Connect(this.m_BTDeviceinfo.DeviceAddress, BluetoothService.RFCommProtocol);

                m_oBTStream = m_oBTClient.GetStream();

                // Reads and writes have separate buffers over the same stream, so flushing a write
                // never touches data that is buffered for reading.
                m_oBufferedStream = new BufferedStream(m_oBTStream);
                m_oBufferedWriteStream = new BufferedStream(m_oBTStream);
                m_oStreamReader = new StreamReader(m_oBufferedStream);

                // A read that exceeds this time throws IOException, which ReadLine treats as a
                // retryable timeout.
                m_oBTStream.ReadTimeout = ReadTimeOutTime;
                m_oBTStream.WriteTimeout = ReadTimeOutTime;
                
                bRetVal = true;
            }
            catch (System.InvalidOperationException ue)
            {
                log.Error("InvalidOperationException in Open: Message:" + ue.Message);
                sErrorMessage = SR.PortMayBeInUse(m_oBTClient.RemoteMachineName);
            }

            this.CurrentChannelState = bRetVal ? ChannelState.Opened : ChannelState.NeverOpened;
            if (!bRetVal)
            {
                // Releases whatever was created before the failure, then throws through LogHelper.
                Cleanup();
                LogHelper.Throw(new ArgumentOutOfRangeException(sErrorMessage), this);
            }
        }

        /// <summary>
        /// Closes the Bluetooth Channel.
        /// </summary>
        public override void Close()
        {
            // Locks on the instance so that Cleanup cannot interleave with other code that locks
            // the same object.
            lock (this)
            {
                Cleanup();
            }
            this.CurrentChannelState = ChannelState.NeverOpened;
        }

        /// <summary>
        /// Open means a client exists and reports itself connected.
        /// </summary>
        public override bool IsOpen()
        {
            if (m_oBTClient == null)
            {
                return false;
            }
            else if (m_oBTClient.Connected==true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Does nothing when no client exists. Each field is set to null after disposal, so
        /// repeated calls are harmless.
        /// </summary>
        void Cleanup()
        {
            if (m_oBTClient != null)
            {
                if (m_oStreamReader != null)
                {
                    m_oStreamReader.Close();
                    m_oStreamReader.Dispose();
                    m_oStreamReader = null;
                }

                if (m_oBufferedWriteStream != null)
                {
                    m_oBufferedWriteStream.Close();
                    m_oBufferedWriteStream.Dispose();
                    m_oBufferedWriteStream = null;
                }

                if (m_oBufferedStream != null)
                {
                    m_oBufferedStream.Close();
                    m_oBufferedStream.Dispose();
                    m_oBufferedStream = null;
                }

                if (m_oBTStream != null)
                {
                    m_oBTStream.Close();
                    m_oBTStream.Dispose();
                    m_oBTStream = null;
                }

                m_oBTClient.Close();
                m_oBTClient.Dispose();
                m_oBTClient = null;
            }
        }

        /// <summary>
        /// Writes are dropped silently when the channel is not open.
        /// </summary>
        public override void Write(byte[] dataToWrite)
        {
            if (m_oBufferedWriteStream != null)
            {
                m_oBufferedWriteStream.Write(dataToWrite, 0, dataToWrite.Length);
                m_oBufferedWriteStream.Flush();
            }
        }

        /// <summary>
        /// Discards the reader's buffered text, then drains the stream with a short 200 ms timeout
        /// until the read ends. After that the normal timeout is put back; any error is ignored.
        /// </summary>
        public override void Purge()
        {
            if (m_oStreamReader != null)
            {
                m_oStreamReader.DiscardBufferedData();
                try
                {
                    m_oBTStream.ReadTimeout = 200;
                    m_oStreamReader.ReadToEnd();
                    m_oBTStream.ReadTimeout = ReadTimeOutTime;
                }
				catch
				{
				}
            }
        }

        /// <summary>
        /// Returns the next line. On a read timeout (IOException) it sleeps 200 ms and tries again
        /// while under 8000 ms have passed. With a 6000 ms timeout, attempts start at 0 and about
        /// 6.2 s, and the loop ends near 12.2 s with an empty string. Any other exception returns
        /// null.
        /// </summary>
        public override string ReadLine()
		{
            System.Diagnostics.Stopwatch oStopWatch = new System.Diagnostics.Stopwatch();
			oStopWatch.Start();
			while (oStopWatch.ElapsedMilliseconds < 8000)
			{
				try
				{
					return m_oStreamReader.ReadLine();
				}
				catch (IOException)
				{
					// Timeouts are expected
					System.Threading.Thread.Sleep(200);
				}
				catch (Exception)
				{
					return null;
				}
			}
			return string.Empty;
		}

        /// <summary>
        /// A representative string indicating the Bluetooth device used for communications.  This method is used
        /// by the event viewer for filtering/search
        /// </summary>
        /// <returns>A representative string indicating the Bluetooth device name used for communications</returns>
        public override string FormatComSettings()
        {
            // Used by the event viewer to filter by device name.
            return string.Format(CultureInfo.InvariantCulture, "Bluetooth: {0}", this.m_BTDeviceinfo.DeviceName);
        }

        private void StartReadTimeOutTimer()
        {
            _ReadTimeOutTimer = new Timer();
            // The interval comes from the base timeout field, and Elapsed runs on a thread-pool
            // thread.
            _ReadTimeOutTimer.Interval = m_ReadTimeOutTime;
            _ReadTimeOutTimer.Elapsed += OnTimeOut;
            _ReadTimeOutTimer.Start();
        }
        private void StopReadTimeOutTimer()
        {
            // The lock lets the Elapsed handler and other callers stop the timer without racing on
            // the field.
            lock (_timerLock)
            {
                if (_ReadTimeOutTimer != null)
                {
                    _ReadTimeOutTimer.Stop();
                    _ReadTimeOutTimer.Close();
                    _ReadTimeOutTimer.Dispose();
                    _ReadTimeOutTimer = null;
                }
            }
        }

        private void OnTimeOut(object source, ElapsedEventArgs e)
        {
            // Stops the timer first so the timeout is raised only once.
            StopReadTimeOutTimer();
            LogHelper.Throw(new ReadTimeoutException(), this);
            log.Debug("Bluetooth read timeout");
        }
    }
}
