namespace Obsaro.DtaInstrument
{
    using System;
    using System.IO.Ports;
    using System.Threading;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Globalization;
    using System.Diagnostics;


    using log4net;
    using BelreLio;
    using System.Timers;
    using System.IO;

    /// <summary>
    /// Serial (RS232) communication channel.
    /// </summary>
    public class MChannelSerial : MChannelBase
    {
        #region Declarations protected in class size order

        /// <summary>
        /// The port name must match an entry from SerialPort.GetPortNames exactly, or Open reports
        /// an invalid port.
        /// </summary>
        protected string _PortName; // Current serial port
        protected int _BaudRate; // Baud Rate Setting
        private SerialPort _Port;

        // Message reception states
        private readonly int _TimeOut = 2500;

        /// <summary>
        /// Framing bytes: DLE STX starts a message, DLE ETX ends it, and a data DLE is sent twice.
        /// </summary>
        private const byte Stx = 0x02;
        private const byte Dle = 0x10;
        private const byte Etx = 0x03;

        /// <summary>
        /// Parser state kept between calls, because a message may arrive over several port reads.
        /// </summary>
        private bool _DleDetected;
        private bool _StartOfMessageDetected;
        private bool _EndOfMessageDetected;

        private int _InBufferIndex;

        /// <summary>
        /// Bytes received after an end of message, kept for the next Read.
        /// </summary>
        private byte[] _SavedReceivedData;

        private System.Timers.Timer _ReadTimeOutTimer;
        /// <summary>
        /// Set from the timer thread and polled by the read loop.
        /// </summary>
        private bool _ReadTimeOut;
        protected bool _SuppressEvent; // Read Byte Event handler

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the serial port.
        /// </summary>
        /// <value>The serial port.</value>
        public string CommPort
        {
            get { return _PortName; }
        }
        
        /// <summary>
        /// Gets the baud rate.
        /// </summary>
        /// <value>The baud rate.</value>
        public int BaudRate
        {
            get { return _BaudRate; }
        }

        /// <summary>
        /// Gets the SerialPort channel.
        /// </summary>
        /// <value>The SerialPort channel.</value>
        public SerialPort Port
        {
            get { return _Port; }
        }

        #endregion

        #region Constructors

        private readonly Object thisCode = new Object();

		/// <summary>
		/// Initializes a new instance of the MChannelSerial class.
		/// </summary>
        public MChannelSerial(String sPort, int iBaudRate, int iMaxDataPacketSize, int iMaxCommFailureRetries, int iDefaultChannelTimeout)
        {
			_PortName = sPort;
            _BaudRate = iBaudRate;
            MaxMessageSize = iMaxDataPacketSize + 128; 
            MaxCommFailureRetries = iMaxCommFailureRetries;
            SetReadTimeOut(iDefaultChannelTimeout);
                                  
            // Many libraries only want 0x10(hex) as data - never the 0x02(STX) or 
            // 0x03(ETX) if they have been proceeded by DLE.  The 
            // capacity of the buffers must thus be twice the maximum 
            // message length.
            _InBuffer = new byte[MaxMessageSize*2];
            _OutBuffer = new byte[MaxMessageSize*2];
            
            _SuppressEvent = true;
        }

        #endregion

        #region Serial Open / Close

        #region IChannelConnect Members

        public override void Open()
        {
            if (Simulate)
            {
                return;
            }

            CheckDisposed();

            LogOpen();
            this._Port = new SerialPort();
            String[] PortList = SerialPort.GetPortNames();
            // Checking the system port list first turns a mistyped name into the invalid-port
            // message rather than an open failure.
            Boolean bFound = false;

            foreach (String PortItem in PortList)
            {
                if (PortItem == _PortName)
                {
                    bFound = true;
                    break;
                }
            }

            String sErrorMessage = null;

            if (bFound)
            {
                this._Port.PortName = _PortName;
                this._Port.BaudRate = _BaudRate;
                this._Port.Parity = Parity.None;
                this._Port.StopBits = StopBits.One;
                this._Port.ReadTimeout = this._TimeOut;
                this._Port.WriteTimeout = this._TimeOut;

                ILog olog = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
                // Every open failure is mapped to the same port-in-use message; the exception type
                // is only logged.
                try
                {
                    this._Port.Open();
                }
                catch (ArgumentOutOfRangeException eQuick)
                {
                    bFound = false;
                    olog.Info(string.Format("ArgumentOutOfRangeException: Parameter:{0}  Value:{1}", eQuick.ParamName, eQuick.ActualValue));
                    sErrorMessage = LocalizedStrings.SR.PortMayBeInUse(_PortName);
                }
                catch (InvalidOperationException eIOE)
                {
                    bFound = false;                    
                    olog.Info(string.Format("InvalidOperationException: Message:{0} ", eIOE.Message));
                    sErrorMessage = LocalizedStrings.SR.PortMayBeInUse(_PortName);
                }
                catch (UnauthorizedAccessException eIE)
                {
                    bFound = false;                    
                    olog.Info(string.Format("UnauthorizedAccessException: Message:{0}", eIE.Message));
                    sErrorMessage = LocalizedStrings.SR.PortMayBeInUse(_PortName);
                }
                catch (System.IO.IOException eIO)
                {
                    bFound = false;
                    olog.Info(string.Format("IOException: Message:{0}", eIO.Message));
                    sErrorMessage = LocalizedStrings.SR.PortMayBeInUse(_PortName);
                }
                catch (ArgumentException eAE)
                {
                    bFound = false;
                    olog.Info(string.Format("ArgumentException: Parameter:{0}", eAE.ParamName));
                    sErrorMessage = LocalizedStrings.SR.PortMayBeInUse(_PortName);
                }
                catch (Exception eE)
                {
                    bFound = false;
                    olog.Info(string.Format("UnknownException: Message:{0}", eE.Message));
                    sErrorMessage = LocalizedStrings.SR.PortMayBeInUse(_PortName);

                }
            }
            else
            {
                sErrorMessage = LocalizedStrings.SR.InvalidSerialPort(_PortName);
            }

            // Undefined on failure, so Close has nothing to release and returns at once.
            CurrentChannelState = bFound ? ChannelState.Opened : ChannelState.Undefined;

            if (!bFound)
            {
                LogHelper.Throw(new ArgumentOutOfRangeException(sErrorMessage), this);
            }
        }

        public override void Close()
        {
            if (Simulate || CurrentChannelState == ChannelState.Undefined)
            {
                return;
            }

            lock (this)
            {
                if (_Port != null)
                {
                    // Close and Dispose errors are ignored so the state still ends as Closed and
                    // _Port is cleared.
                    try
                    {
                        LogClose();
                        _Port.Close();
                        _Port.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                    _Port = null;
                }
            }

            CurrentChannelState = ChannelState.Closed;
        }

        #endregion IChannelConnect Members

        #region Serial Read / Write

        public override void Write(byte[] dataToWrite)
        {
            if (Simulate)
            {
                return;
            }

            int nBufferSize = 0;

            // Fill '_OutBuffer' with begin of message.
            // There exist no '_OutBuffer.Add(byte)' method, this is
            // the reason why I use nBufferSize.
            // nBufferSize is incremented everytime a character
            // is inserted into '_OutBuffer'.
            _OutBuffer[nBufferSize++] = Dle;
            _OutBuffer[nBufferSize++] = Stx;
            // Add '0' and '0' for compatibility reasons ('ADR', '-1' indicates broadcast).
            _OutBuffer[nBufferSize++] = (byte)0;
            _OutBuffer[nBufferSize++] = (byte)0;

            UInt16 nChecksum = 0;

            // Since '0x10' is used for Dle, Stx, and Etx, it becomes
            // an escape character, thus '0x10'-data shall be replaced
            // by '0x10' followed by '0x10'. 
            foreach (byte data in dataToWrite)
            {
                _OutBuffer[nBufferSize++] = data;
                if (data == Dle)
                {
                    _OutBuffer[nBufferSize++] = Dle;
                }
                // The checksum covers the unescaped payload only, wrapping modulo 65536.
                nChecksum += (UInt16)data;
            }

            byte upper_8 = (byte)(nChecksum >> 8);
            byte lower_8 = (byte)nChecksum;

            _OutBuffer[nBufferSize++] = lower_8;
            // '0x10'-data (7,8,15,16-bit) shall be replaced by '0x10' followed by '0x10'
            if (lower_8 == Dle)
            {
                _OutBuffer[nBufferSize++] = Dle;
            }
            _OutBuffer[nBufferSize++] = upper_8;
            if (upper_8 == Dle)
            {
                _OutBuffer[nBufferSize++] = Dle;
            }


            // Add end of message
            _OutBuffer[nBufferSize++] = Dle;
            _OutBuffer[nBufferSize++] = Etx;

            // 'MsgBuffer' is the byte array to be transmitted.
            Byte[] MsgBuffer = new Byte[nBufferSize];

            // The content of '_OutBuffer' is copied to 'MsgBuffer'.
            Array.Copy(_OutBuffer, 0, MsgBuffer, 0, nBufferSize);

            // Write to the serial port.
            WriteMS(MsgBuffer);
        }
                    
        public override byte[] Read()
        {
            // The data found between beginning of message
            // and end of message is stored in 'byMessage'.
            Byte[] byMessage = null;

            if (Simulate)
            {
                return byMessage;
            }

            // limit message reception in a defined time window
            StartReadTimeOutTimer();
            try
            {
                byMessage = ReadSerialMessage();
            }
            finally
            {
                // Stopped in finally so a throwing read leaves no timer running that could flag a
                // later Read as timed out.
                StopReadTimeOutTimer();
            }
            return byMessage;
        }

        #endregion

        #region Diagnostic Info

        /// <summary>
        /// Formats the com settings.
        /// </summary>
        /// <returns>the com settings</returns>
        public override string FormatComSettings()
        {
            return string.Format(CultureInfo.InvariantCulture, "Serial: {0} {1}", _PortName, _BaudRate);
        }
        #endregion Diagnostic Info

        #endregion Serial Open / Close

        #region Utilities

        /// <summary>
        /// Writes the MS.
        /// </summary>
        /// <param name="dataToWrite">The data to write.</param>
        private void WriteMS(byte[] dataToWrite)
        {
            if (Simulate)
            {
                return;
            }
            CheckDisposed();

            CheckValid();
            _Port.Write(dataToWrite, 0, dataToWrite.Length);
            LogSentData(dataToWrite, dataToWrite.Length);
        }

        /// <summary>
        /// Reads the MS.
        /// </summary>
        /// <returns></returns>
        private byte[] ReadMS()
        {
            if (Simulate)
            {
                return null;
            }

            Byte[] data = null;

            CheckDisposed();

            CheckValid();

            // Reads only what is already buffered, so this returns null rather than waiting when
            // nothing has arrived.
            Int32 receiveCount = _Port.BytesToRead;

            if (receiveCount > 0)
            {
                data = new Byte[receiveCount];
                _Port.Read(data, 0, receiveCount);
                LogReceivedData(data);
                // Suppressed by default because ReadSerialMessage fires the event once per
                // complete message.
                if(!_SuppressEvent)
                {
                    FireMessageReceived();
                }
            }
            return data;
        }

        #endregion

        #region Validation

        /// <summary>
        /// Checks the valid.
        /// </summary>
        private void CheckValid()
        {
            String sExceptionString = null;
            // Both a missing port and one that is not open are refused before any port I/O.
            if (_Port == null)
            {
                sExceptionString = LocalizedStrings.SR.PortNotCreated;
            }
            else if (_Port.IsOpen == false)
            {
                sExceptionString = LocalizedStrings.SR.PortNotEnabled;
            }
            if (sExceptionString != null)
            {
                LogHelper.Throw(new InvalidOperationException(sExceptionString), this);
            }
        }

        #endregion

        #region ExtractSerialData

        /// <summary>
        /// Extract messages found in the received data buffer. The received
        /// data (the calling parameter) is moved to a persistent message 
        /// buffer if a new message does not start with the received data.
        /// The messages are read from the serial port until end of message
        /// is detected.
        /// </summary>
        /// <param name="receivedData">New received data</param>
        private void ExtractSerialData(byte[] receivedData)
        {
            // A copy, so saving the leftovers never refers to the caller's array.
            byte[] unProcessedData = new byte[receivedData.Length];
            receivedData.CopyTo(unProcessedData, 0);

            // Look for end of message in the remaining data
            _EndOfMessageDetected = false;
            // Loop and find the beginning of message, then capture the data
            byte c;
            int i = 0;
            // Stops at the first end of message; the index then points just after ETX.
            for (i = 0; i < unProcessedData.Length && !_EndOfMessageDetected; i++)
            {
                c = unProcessedData[i];
                // See if we detect a DLE.  Once we detect a DLE, we're looking for a STX to mark the 
                // start of a message, or an ETX to mark the end of a message.
                if (_DleDetected)
                {
                    switch (c)
                    {
                        case Stx:
                            // A new STX restarts the message, dropping any partial data collected
                            // before it.
                            _StartOfMessageDetected = true;
                            _InBufferIndex = 0;
                            break;
                        case Etx:
                            _EndOfMessageDetected = true;
                            break;
                        // A byte after DLE other than STX or ETX is stored as data, which undoes
                        // the doubled DLE.
                        default:
                            // Bytes past the buffer end are dropped quietly, so an oversized
                            // message comes back cut short.
                            if (_InBufferIndex < _InBuffer.Length)
                            {
                                _InBuffer[_InBufferIndex++] = c;
                            }
                            break;
                    }
                    _DleDetected = false;
                }
                else if (c == Dle)
                {
                    _DleDetected = true;
                }
                else if (_StartOfMessageDetected) // mark start of message if dle detected
                {
                    if (_InBufferIndex < _InBuffer.Length)
                    {
                        _InBuffer[_InBufferIndex++] = c;
                    }
                }
            }

            // Leftover bytes after ETX are kept, so a following message that arrived in the same
            // read is not lost.
            if (i < unProcessedData.Length)
            {
                // save unread bytes
                _SavedReceivedData = new byte[unProcessedData.Length - i];
                for (int j = i; j < unProcessedData.Length; j++)
                {
                    _SavedReceivedData[j - i] = unProcessedData[j];
                }
            }
            else
            {
                _SavedReceivedData = null;
            }

            // End of message was detected, read the entire message
            if (_EndOfMessageDetected)
            {
                // Reset after a complete message so the next one must again begin with DLE STX.
                _DleDetected = false;
                _StartOfMessageDetected = false;
            }
        }

        /// <summary>
        /// Reads the serial message.
        /// </summary>
        /// <returns>The serial Message</returns>
        private byte[] ReadSerialMessage()
        {
            ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
            byte[] receivedData = null;
            int loopCount = 0;
            int fromSaveCount = 0;
            int fromPortCount = 0;
            // Busy-polls the port without sleeping until a message ends or the timer flags a
            // timeout.
            while (!_EndOfMessageDetected && !_ReadTimeOut)
            {   

                loopCount++;
                // Saved data comes first; it may already hold the next whole message.
                if (_SavedReceivedData != null)
                {
                    fromSaveCount++;
                    // use left over data first
                    ExtractSerialData(_SavedReceivedData);
                }
                else
                {
                    // read from com port                    
                    byte[] data = ReadMS();
                    if (data != null && data.Length != 0)
                    {
                        fromPortCount++;
                        ExtractSerialData(data);
                    }
                }
            }
            if (_ReadTimeOut)
            {
                LogHelper.Throw(new ReadTimeoutException(), this);
            }
            // End of message was detected, read the entire message
            if (_EndOfMessageDetected)
            {
                log.Debug("EndOfMessageDetected");
                // A message with no data between STX and ETX returns null yet still fires the
                // event.
                if (_InBufferIndex != 0)
                {
                    receivedData = new byte[_InBufferIndex];
                    Array.Copy(_InBuffer, receivedData, _InBufferIndex);
                    _InBufferIndex = 0;
                }

                FireMessageReceived();
                // Cleared so the next Read waits for a new message rather than ending at once.
                _EndOfMessageDetected = false;
            }

            return receivedData;
        }
        #endregion ExtractSerialData

        #region Read Time Out

        private void StartReadTimeOutTimer()
        {
            // Cleared before the timer starts so a flag from the last Read cannot end this one
            // straight away.
            _ReadTimeOut = false;
            _ReadTimeOutTimer = new System.Timers.Timer();
            _ReadTimeOutTimer.Interval = m_ReadTimeOutTime;
            _ReadTimeOutTimer.Elapsed += new ElapsedEventHandler(OnTimeOut);
            _ReadTimeOutTimer.Start();
        }

        private void StopReadTimeOutTimer()
        {
            // Locked because the Elapsed handler on a pool thread and the reading thread may both
            // stop the timer.
            lock (thisCode)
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

        private void OnTimeOut(Object source, ElapsedEventArgs e)
        {
            // Stopped first so the timer fires only once for this Read.
            StopReadTimeOutTimer();

            _ReadTimeOut = true;

        }
        #endregion
    }
}
