/*
 * Exchanges framed byte messages with a device over a Bluetooth RFCOMM connection, on top of
 * MChannelBase, which supplies the buffers, channel state and logging helpers. Open connects a
 * client to the stored device address and wraps its network stream in a reader and writer whose
 * timeouts come from ReadTimeOutTime. A failed Open and a later Close both release these objects
 * through Cleanup. Write puts the two _ZeroHeader bytes before the payload and a 16-bit payload
 * sum after it, low byte first. Read gathers chunks until the length field in bytes 4 and 5 says
 * the frame is complete, the buffer is full, or the stream ends. Open must succeed before Write or
 * Read, because the reader and writer exist only after a connect.
 */
namespace Obsaro.DtaInstrument
{
    using System;
    using System.Diagnostics;
    using System.Reflection;
    using System.Threading;
    using System.Timers;
    using System.Net.Sockets;
    using System.Globalization;

    using log4net;
    using InTheHand.Net.Sockets;
    using BelreLio;
    using System.IO;

    /// <summary>
    /// Bluetooth communication channel.
    /// </summary>
    public class MChannelBluetooth : MChannelBase
    {
        #region Declarations protected in class size order

        /// <summary>
        /// One logger shared by all instances; Write and Read use it for exception text and
        /// per-read statistics.
        /// </summary>
        private static readonly ILog s_olog = LogManager.GetLogger(typeof(MChannelBluetooth));

        /// <summary>
        /// Created by Open and set back to null by Cleanup, so a null client means nothing is open
        /// or it has already been released.
        /// </summary>
        private BluetoothClient m_oBTClient;
        private BluetoothDeviceInfo m_oBTDeviceInfo;
        /// <summary>
        /// The reader and writer below both wrap this single stream, so reads and writes share one
        /// RFCOMM link.
        /// </summary>
        private NetworkStream m_oBTStream;
        private BinaryReader m_oBinaryReader;
        private BinaryWriter m_oBinaryWriter;

        /// <summary>
        /// Replaced on each StartReadTimeOutTimer call and torn down by StopReadTimeOutTimer under
        /// the thisCode lock.
        /// </summary>
        private System.Timers.Timer _ReadTimeOutTimer;
        protected bool _SuppressEvent; // Read Byte Event handler

        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets the PD Detector channel.
        /// </summary>
        /// <value>
        /// The PD Detector bluetooth channel.
        /// </value>
        public BluetoothClient BTClient
        {
            get { return m_oBTClient; }
            set { m_oBTClient = value; }
        }

        /// <summary>
        /// Gets or sets the PD Detector bluetooth device info.
        /// </summary>
        /// <value>
        /// The PD Detector bluetooth device info.
        /// </value>
        public BluetoothDeviceInfo BTDeviceInfo
        {
            get { return m_oBTDeviceInfo; }
            set { m_oBTDeviceInfo = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Lock for timer teardown, because Elapsed runs on a thread-pool thread and can race a
        /// caller stopping the same timer.
        /// </summary>
        private readonly Object thisCode = new Object();

		/// <summary>
		/// Initializes a new instance of the MChannelBluetooth class.
		/// </summary>
        public MChannelBluetooth(BluetoothDeviceInfo oBTDeviceInfo, int iMaxDataPacketSize, int iMaxCommFailureRetries, int iDefaultChannelTimeout)
        {
			m_oBTDeviceInfo = oBTDeviceInfo;
            // Adds 128 bytes on top of the payload limit; for example, a 1024-byte packet limit
            // gives 1152-byte in and out buffers.
            MaxMessageSize = iMaxDataPacketSize + 128;
            MaxCommFailureRetries = iMaxCommFailureRetries;
            SetReadTimeOut(iDefaultChannelTimeout);
                                  
            _InBuffer = new byte[MaxMessageSize];
            _OutBuffer = new byte[MaxMessageSize];
            
            _SuppressEvent = true;
        }

        #endregion

        #region Open / Close

        public override void Open()
        {
            // In simulation mode no connection is made, and the channel state is left unchanged.
            if (Simulate)
            {
                return;
            }

            CheckDisposed();

            LogOpen();
            Boolean bSuccess = false;
            String sErrorMessage = null;
            
            ILog olog = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
            {
                try
                {
                    m_oBTClient = new BluetoothClient();
                    // Connect blocks until the link is up or it throws. Only
                    // InvalidOperationException is handled below; any other exception leaves Open
                    // directly.
                    m_oBTClient.Connect(m_oBTDeviceInfo.DeviceAddress, InTheHand.Net.Bluetooth.BluetoothService.RFCommProtocol);
                                        
                    m_oBTStream = m_oBTClient.GetStream();

                    m_oBinaryReader = new BinaryReader(m_oBTStream);
                    m_oBinaryWriter = new BinaryWriter(m_oBTStream);

                    // Both directions use the same timeout, so a blocked read or write gives up
                    // after the same interval.
                    m_oBinaryReader.BaseStream.ReadTimeout = this.ReadTimeOutTime;
                    m_oBinaryWriter.BaseStream.WriteTimeout = this.ReadTimeOutTime;

                    bSuccess = true;
                }
                catch (InvalidOperationException eIOE)
                {
                    olog.Info(string.Format("InvalidOperationException: Message:{0} ", eIOE.Message));
                    sErrorMessage = LocalizedStrings.SR.PortMayBeInUse(m_oBTClient.RemoteMachineName);
                }                
            }

            // On failure the state becomes Undefined, which makes a later Close return without
            // doing anything.
            CurrentChannelState = bSuccess ? ChannelState.Opened : ChannelState.Undefined;

            if (!bSuccess)
            {
                Cleanup();

                // Cleanup has already released whatever was created before the failure, so a new
                // Open starts from a fresh client.
                LogHelper.Throw(new ArgumentOutOfRangeException(sErrorMessage), this);
            }
        }

        public override void Close()
        {
            if (Simulate || CurrentChannelState == ChannelState.Undefined)
            {
                return;
            }

            // Locking the instance keeps Cleanup from running alongside other code that also locks
            // on this object.
            lock (this)
            {
                Cleanup();
            }

            CurrentChannelState = ChannelState.Closed;
        }

        private void Cleanup()
        {
            // If the client is already null, Cleanup does nothing, so calling it twice has no
            // effect.
            if (m_oBTClient !=null)
            {
                // Close the streams (which also closes the underlying stream).
                if (m_oBinaryReader != null)
                {
                    m_oBinaryReader.Close();
                    m_oBinaryReader.Dispose();
                    m_oBinaryReader = null;
                }
                if (m_oBinaryWriter != null)
                {
                    m_oBinaryWriter.Close();
                    m_oBinaryWriter.Dispose();
                    m_oBinaryWriter = null;
                }
                if (m_oBTStream != null)
                {
                    m_oBTStream.Close();
                    m_oBTStream.Dispose();
                    m_oBTStream = null;
                }
                m_oBTClient.Close();
                m_oBTClient = null;
            }
        }
        #endregion

        #region Serial Read / Write

        public override void Write(byte[] dataToWrite)
        {
            CheckDisposed();

            int nBufferSize = 0;

            UInt16 nChecksum = 0;

            // The frame is _ZeroHeader[0], _ZeroHeader[1], the payload, then the checksum low and
            // high bytes. An n-byte payload therefore needs n + 4 bytes, and that must fit in
            // MaxMessageSize.
            _OutBuffer[nBufferSize++] = _ZeroHeader[0];
            _OutBuffer[nBufferSize++] = _ZeroHeader[1];

            foreach (byte data in dataToWrite)
            {
                _OutBuffer[nBufferSize++] = data;
                // The sum wraps at 16 bits. For example, payload {0x10, 0xFF} sums to 0x010F,
                // which is sent as 0x0F then 0x01.
                nChecksum += (UInt16)data;
            }

            byte upper_8 = (byte)(nChecksum >> 8);
            byte lower_8 = (byte)nChecksum;

            _OutBuffer[nBufferSize++] = lower_8;
            _OutBuffer[nBufferSize++] = upper_8;

            try
            {
                // A write failure is logged at debug level and not rethrown, so the caller sees no
                // error and LogSentData still records the frame.
                m_oBinaryWriter.Write(_OutBuffer, 0, nBufferSize);
            }
            catch (Exception eWrite)
            {
                string sMessage = string.Empty;
                string sInnerMessage = string.Empty;

                if (eWrite.Message != null)
                    sMessage = eWrite.Message;
                if ((eWrite.InnerException != null) && (eWrite.InnerException.Message != null))
                    sInnerMessage = eWrite.InnerException.Message;

                s_olog.Debug(string.Format("Bluetooth Write Exception:{0}, InnerException:{1}", sMessage, sInnerMessage));
            }

            LogSentData(_OutBuffer, nBufferSize);
        }
                   
        public override byte[] Read()
        {
            CheckDisposed();

            int nTransferredDataBytes = 0, bytesRead=0;
            _InBuffer.Initialize();
            var byteIndex=0;  // Zero Based Index
            // Each read asks for at most the space left in _InBuffer, so the copy loop cannot run
            // past its end.
            var tempBuffer = new byte[_InBuffer.Length];
            int nReadsRequired = 0;
            int nReadsWithData = 0;
            while(true)
            {
                int nRemainingSpace = _InBuffer.Length - byteIndex;
                if (nRemainingSpace <= 0)
                {
                    break; // buffer full, a complete message cannot be larger than the buffer
                }
                // Returns 0 only at end of stream. Otherwise it blocks until at least one byte
                // arrives or the stream timeout set in Open expires.
                bytesRead = m_oBinaryReader.Read(tempBuffer, 0, nRemainingSpace);
                nReadsRequired++;

                if (bytesRead > 0)
                {
                    nReadsWithData++;
                    // Do what you received 
                    for (int x = 0; x < bytesRead; x++)
                    {
                        _InBuffer[byteIndex++] = tempBuffer[x];
                    }
                    nTransferredDataBytes += bytesRead;  // non-zero based total bytes read

                    // At least six bytes are needed before the little-endian payload length in
                    // bytes 4 and 5 can be read.
                    if (nTransferredDataBytes >= 6)
                    {
                        int iPayloadLength = (_InBuffer[5] << 8) + (int)(_InBuffer[4]);
                        // Header, payload and checksum give 6 + length + 2 bytes. For example,
                        // bytes 4 and 5 of 0x0A and 0x00 mean length 10, so reading stops once
                        // exactly 18 bytes have arrived.
                        if (6 + iPayloadLength + 2 == nTransferredDataBytes)
                        {
                            break; // done when we have read encough data
                        }
                    }
                }
                else
                {
                    break; // end of stream, no more data will arrive
                }
            }
            s_olog.Debug(string.Format("Bluetooth Read.  BytesRead:{0}, ReadsRequired:{1}, ReadsWithData:{2}", nTransferredDataBytes, nReadsRequired, nReadsWithData));

            // Zero bytes means the stream ended before any data came, and this is reported as a
            // read timeout.
            if (nTransferredDataBytes == 0)
            {
                LogHelper.Throw(new ReadTimeoutException(), this);
            }

            // The caller gets a copy sized to the bytes received, so the next Read reusing
            // _InBuffer does not change it.
            Byte[] bytes = new Byte[nTransferredDataBytes];
            Array.Copy(_InBuffer, bytes, nTransferredDataBytes);

            LogReceivedData(bytes);

            if (nTransferredDataBytes != 0)
            {
                FireMessageReceived();
            }

            return bytes;
        }                
        
        private void ReadCompleted(IAsyncResult ar)
        {
        }

        #endregion
        
        #region Diagnostic Info

        /// <summary>
        /// Formats the com settings.
        /// </summary>
        /// <returns>the com settings</returns>
        public override string FormatComSettings()
        {
            return string.Format(CultureInfo.InvariantCulture, "Bluetooth: {0}", m_oBTDeviceInfo.DeviceName);
        }
        #endregion

        #region Read Time Out
        
        private void StartReadTimeOutTimer()
        {
            // Each start makes a new timer whose interval is m_ReadTimeOutTime in milliseconds.
            // Elapsed calls OnTimeOut on a thread-pool thread.
            _ReadTimeOutTimer = new System.Timers.Timer();
            _ReadTimeOutTimer.Interval = m_ReadTimeOutTime;
            _ReadTimeOutTimer.Elapsed += new ElapsedEventHandler(OnTimeOut);
            _ReadTimeOutTimer.Start();
        }

        private void StopReadTimeOutTimer()
        {
            // The null check and the reset run under one lock, so the timer is disposed only once
            // even if a caller and OnTimeOut both stop it.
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
            // Stopping first keeps the timer from firing again, because System.Timers.Timer
            // repeats by default.
            StopReadTimeOutTimer();

            LogHelper.Throw(new ReadTimeoutException(), this);

            ILog olog = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

            olog.Debug("Bluetooth read timeout");
        }
        #endregion
    }
}
