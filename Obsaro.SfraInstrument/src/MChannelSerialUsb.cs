/*
 * Serial-port channel. Open accepts the port only if SerialPortHelper lists it, then sets no
 * parity and one stop bit. Its timeouts are 2500 ms, or the base read timeout while InDiscovery is
 * set; any open failure becomes an ArgumentOutOfRangeException. Write sends bytes as they are.
 * Read collects whatever text arrives until a timer flags the end of ReadTimeOutTime, and a second
 * Read overload reads between marker strings. Simulate turns Open, Close, Write and Read into
 * no-ops.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Timers;
using BelreLio;
using Obsaro.SfraInstrument.LocalizedStrings;
using Obsaro.DtaInstrument;

namespace Obsaro.SfraInstrument
{
    public class MChannelSerialUsb : MChannelSFRA
    {
        /// <summary>
        /// Chosen only at Open, so it must be set before Open to change the timeouts.
        /// </summary>
        public bool InDiscovery { get; set; }
        public string CommPort { get; }
        public int BaudRate { get; }

        private SerialPort _port;
        private readonly object _timerLock = new object();
        public readonly int _TimeOut = 2500;
        private Timer _ReadTimeOutTimer;
        /// <summary>
        /// Set on the timer thread and polled by Read's loop.
        /// </summary>
        private bool _ReadTimeOut;
        public SerialPort Port { get => _port; }
        public const int DISCOVERY_TIMEOUT = 200;

        protected bool _SuppressEvent;

        /// <summary>
        /// It initializes the Serial Channel with the specified properties
        /// </summary>
        public MChannelSerialUsb(string sPort, int iBaudRate, int iMaxDataPacketSize, int iMaxCommFailureRetries, int iDefaultChannelTimeout)
        {
            CommPort = sPort;
            BaudRate = iBaudRate;

            // With a packet size of 1200, MaxMessageSize is 1328 and each buffer is 2656 bytes;
            // Write needs dataToWrite to fit in _OutBuffer.
            this.MaxMessageSize = iMaxDataPacketSize + 128;
            this.MaxCommFailureRetries = iMaxCommFailureRetries;
            SetReadTimeOut(iDefaultChannelTimeout);

            this._InBuffer = new byte[MaxMessageSize * 2];
            this._OutBuffer = new byte[MaxMessageSize * 2];

            this._SuppressEvent = true;
        }

        /// <summary>
        /// Opens up the serial port for communication with the M5600 instrument.
        /// </summary>
        public override void Open()
        {
            if (this.Simulate)
            {
                return;
            }

            this.CheckDisposed();

            this.LogOpen();

            this._port = new SerialPort();

            // The comparison is exact and case-sensitive: "com3" does not match a listed "COM3"
            // and leads to the invalid-port message.
            string[] sSerialPortList = SerialPortHelper.GetPortNames().ToArray();
            bool bRetVal = false;
            for (int i = 0; i < sSerialPortList.Length; i++)
            {
                if (sSerialPortList[i] == CommPort)
                {
                    bRetVal = true;
                    break;
                }
            }

            string sErrorMessage = null;
            if (bRetVal)
            {
                this._port.PortName = CommPort;
                this._port.BaudRate = this.BaudRate;
                this._port.Parity = System.IO.Ports.Parity.None;
                this._port.StopBits = System.IO.Ports.StopBits.One;
                // GetReadTimeOut returns the value set by SetReadTimeOut in the constructor.
                this._port.ReadTimeout = InDiscovery ? GetReadTimeOut() : _TimeOut;
                this._port.WriteTimeout = InDiscovery ? GetReadTimeOut() : _TimeOut;

                log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

                try
                {
                    this._port.Open();
                }
                catch (ArgumentOutOfRangeException aore)
                {
                    bRetVal = false;
                    log.Info(string.Format("ArgumentOutOfRangeException: Parameter:{0}  Value:{1}", aore.ParamName, aore.ActualValue));
                    sErrorMessage = SR.PortMayBeInUse(CommPort);
                }
                catch (System.InvalidOperationException ice)
                {
                    bRetVal = false;
                    log.Info("InvalidOperationException: Message:" + ice.Message + " ");
                    sErrorMessage = SR.PortMayBeInUse(CommPort);
                }
                catch (UnauthorizedAccessException ue)
                {
                    bRetVal = false;
                    log.Info("UnauthorizedAccessException: Message:" + ue.Message);
                    sErrorMessage = SR.PortMayBeInUse(CommPort);
                }
                catch (System.IO.IOException se)
                {
                    bRetVal = false;
                    log.Info("IOException: Message:" + se.Message);
                    sErrorMessage = SR.PortMayBeInUse(CommPort);
                }
                catch (System.ArgumentException arge)
                {
                    bRetVal = false;
                    log.Info("ArgumentException: Parameter:" + arge.ParamName);
                    sErrorMessage = SR.PortMayBeInUse(CommPort);
                }
                catch (Exception ex)
                {
                    bRetVal = false;
                    log.Info("UnknownException: Message:" + ex.Message);
                    sErrorMessage = SR.PortMayBeInUse(CommPort);
                }
            }
            else
            {
                sErrorMessage = SR.InvalidSerialPort(CommPort);
            }
            // Only a successful open sets Opened; otherwise the state stays NeverOpened and
            // LogHelper throws.
            this.CurrentChannelState = bRetVal ? ChannelState.Opened : ChannelState.NeverOpened;
            if (!bRetVal)
            {
                LogHelper.Throw(new ArgumentOutOfRangeException(sErrorMessage), this);
            }
        }

        /// <summary>
        /// Closes the serial port for the M5600 channel.
        /// </summary>
        public override void Close()
        {
            if (this.Simulate)
            {
                return;
            }
            // A channel that was never opened has no port to release.
            if (this.CurrentChannelState == ChannelState.NeverOpened)
            {
                return;
            }

            lock (this)
            {
                if (this._port != null)
                {
                    try
                    {
                        this.LogClose();

                        this._port.Close();
                        this._port.Dispose();
                    }
                    catch (Exception)
                    {
                        // Not a whole lot we can do at this point
                    }
                    this._port = null;
                }
            }
            CurrentChannelState = ChannelState.NeverOpened;
        }

        public override void Write(byte[] dataToWrite)
        {
            if (this.Simulate)
            {
                return;
            }

            int iIndex = 0;
            ushort checksum = 0;

            // Copies the bytes through _OutBuffer and sends them unchanged, with no header or
            // checksum added.
            foreach (var b in dataToWrite)
            {
                _OutBuffer[iIndex++] = b;
                checksum += b;
            }

            byte[] trimmedArray = new byte[iIndex];
            Array.Copy(_OutBuffer, 0, trimmedArray, 0, iIndex);
            WriteMS(trimmedArray);
        }

        public override string ReadLine()
        {
            // Null when no port exists; otherwise SerialPort.ReadLine blocks until NewLine arrives
            // or throws a TimeoutException after ReadTimeout.
            return _port?.ReadLine();
        }

        /// <summary>
        /// Uses timeout in place of the port's timeout for this call only. It skips past
        /// startTrigger, if one is given, and returns the text before endTrigger. For
        /// "xx&lt;A&gt;data&lt;B&gt;" with "&lt;A&gt;" and "&lt;B&gt;" it returns "data". Any
        /// exception, including a timeout, gives null.
        /// </summary>
        public string Read(string startTrigger, string endTrigger, int timeout)
        {
            int oldTimeout = _port.ReadTimeout;
            _port.ReadTimeout = timeout;
            try
            {
                if (startTrigger != null)
                {
                    _port.ReadTo(startTrigger);
                }
                return _port.ReadTo(endTrigger);
            }
            catch
            {
            }
            finally
            {
                // Restored in every case, because the same port serves the other reads.
                _port.ReadTimeout = oldTimeout;
            }
            return null;
        }

        public override void Purge()
        {
            // Drops bytes the driver has received but no read has taken yet.
            _port?.DiscardInBuffer();
        }

        public override bool IsOpen()
        {
            if (_port == null)
            {
                return false;
            }
            else if (_port.IsOpen)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override byte[] Read()
        {
            byte[] retBuffer = null;
            if (Simulate)
            {
                return null;
            }

            // The timer uses the port's own timeout: 2500 ms, or the discovery value.
            ReadTimeOutTime = _port.ReadTimeout;
            StartReadTimeOutTimer();
            string sReceivedData = null;
            try
            {
                // Keeps reading until the timer fires, so each call lasts the full timeout even
                // when data came early.
                while (_ReadTimeOut == false)
                {
                    // null + "" is "", so after one pass the result is at least an empty string,
                    // and no data gives an empty array. Text decoded with the port's Encoding is
                    // re-encoded as UTF-8 below.
                    sReceivedData = sReceivedData + _port.ReadExisting();
                }
            }
            finally
            {
                // Stops the timer even when ReadExisting throws; that exception still reaches the
                // caller.
                StopReadTimeOutTimer();
                if (sReceivedData != null)
                {
                    retBuffer = sReceivedData.ToBytes();
                }
            }
            return retBuffer;
        }

        /// <summary>
        /// A representative string indicating the serial port and baud rate used for communications.  This method is used
        /// by the event viewer for filtering/search
        /// </summary>
        /// <returns>A representative string indicating the serial port and baud rate used for communications</returns>
        public override string FormatComSettings()
        {
            // Used by the event viewer to filter by port and baud rate.
            return string.Format(CultureInfo.InvariantCulture, "Serial: {0} {1}", CommPort, BaudRate.ToString());
        }

        private void WriteMS(byte[] dataToWrite)
        {
            if (Simulate)
            {
                return;
            }
            CheckDisposed();
            // Throws InvalidOperationException before writing if the port was never created or is
            // closed.
            CheckValid();
            _port.Write(dataToWrite, 0, dataToWrite.Length);
            LogSentData(dataToWrite, dataToWrite.Length);
        }

        private void CheckValid()
        {
            string sErrorMessage = null;

            if (_port == null)
            {
                sErrorMessage = SR.PortNotCreated;
            }
            else if (!_port.IsOpen)
            {
                sErrorMessage = SR.PortNotEnabled;
            }
            if (sErrorMessage != null)
            {
                LogHelper.Throw(new InvalidOperationException(sErrorMessage), this);
            }
        }

        private void StartReadTimeOutTimer()
        {
            // Clears any earlier timeout first, so a previous read's flag cannot end this read at
            // once.
            _ReadTimeOut = false;

            _ReadTimeOutTimer = new System.Timers.Timer(ReadTimeOutTime);
            _ReadTimeOutTimer.Elapsed += OnTimeOut;
            _ReadTimeOutTimer.Start();
        }

        private void StopReadTimeOutTimer()
        {
            // Read's finally and the Elapsed handler both call this, so the lock keeps them from
            // disposing the timer twice.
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
            // The timer is stopped before the flag is set, so the flag ends Read's loop only once
            // per read.
            StopReadTimeOutTimer();
            _ReadTimeOut = true;
        }
    }
}
