/*
 * Exchanges framed byte messages with an instrument over TCP, on top of MChannelBase, which
 * supplies the buffers, channel state and logging helpers. Open starts an asynchronous connect and
 * waits up to 3 seconds on connectDone. ConnectCallback sets connectDone after recording success
 * or the caught exception in shared fields. After a successful connect, Open sets the socket
 * timeouts and wraps the stream in a reader and writer. Write puts two _ZeroHeader bytes before
 * the payload and a 16-bit payload sum after it, low byte first. Read returns whatever one read
 * call delivers. Close releases the reader, writer, stream and client in that order. Write and
 * Read first call CheckValid, which rejects use while no client exists.
 */
namespace Obsaro.DtaInstrument
{
    using System;
    using System.Net.Sockets;
    using System.Net;
    using System.IO;
    using System.Threading;
    using System.Reflection;
    using System.Globalization;


    using log4net;
    using BelreLio;

    /// <summary>
    /// Network (TCP) communication channel.
    /// </summary>
    public class MChannelNetwork : MChannelBase
    {
        #region Declarations protected in class size order
        private IPAddress _IPAddress;

        /// <summary>
        /// Holds -1 until the constructor stores the real port.
        /// </summary>
        int _IPPortNumber = -1;

        TcpClient _TcpClient;
        
        /// <summary>
        /// Fixed 6000 ms value that the constructor copies into m_ReadTimeOutTime, and that Open
        /// then applies to the socket.
        /// </summary>
        private readonly int _TimeOut = 6000;
        private NetworkStream _NetworkStream;
        private BinaryWriter _BinaryWriter;
        private BinaryReader _BinaryReader;
        /// <summary>
        /// Set by ConnectCallback once a connect attempt ends. Open resets it before each attempt
        /// so an earlier signal cannot end the wait.
        /// </summary>
        private ManualResetEvent connectDone = new ManualResetEvent(false);

        /// <summary>
        /// Written by ConnectCallback on its completion thread and read by Open only after
        /// connectDone is signalled.
        /// </summary>
        private bool bIsConnectionSuccessful;            

        /// <summary>
        /// Holds the exception caught in ConnectCallback; Open rethrows it when the connect did not
        /// succeed.
        /// </summary>
        private Exception socketexception ;


        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the ip address.
        /// </summary>
        /// <value>The ip address.</value>
        public IPAddress IPAddress
        {
            get { return _IPAddress; }
        }

        /// <summary>
        /// Gets the ip port number.
        /// </summary>
        /// <value>The ip port number.</value>
        public int IPPortNumber
        {
            get { return _IPPortNumber; }
        }

     
        /// <summary>
        /// Gets the network client.
        /// </summary>
        /// <value>The network client.</value>
        public TcpClient NetworkClient
        {
            get { return _TcpClient; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the MChannelNetwork class.
        /// </summary>
        /// <param name="oIPAddress">The IP address.</param>
        public MChannelNetwork(IPAddress oIPAddress, int iPortNumber, int iMaxDataPacketSize, int iMaxCommFailureRetries, int iDefaultChannelTimeout)
        {
			_IPAddress = oIPAddress;
            _IPPortNumber = iPortNumber;
            // Adds 128 bytes on top of the payload limit; unlike the serial channel, these buffers
            // are not doubled.
            MaxMessageSize = iMaxDataPacketSize + 128;
            SetReadTimeOut(iDefaultChannelTimeout);
            MaxCommFailureRetries = iMaxCommFailureRetries;

            // This assignment comes after SetReadTimeOut, so m_ReadTimeOutTime ends as 6000 ms
            // whatever iDefaultChannelTimeout was.
            m_ReadTimeOutTime = _TimeOut;

            _OutBuffer = new byte[MaxMessageSize];
            _InBuffer = new byte[MaxMessageSize];
        }

        #endregion

        #region Open / Close

        /// <summary>
        /// Opens the channel.
        /// </summary>
        public override void Open()
        {
            if (Simulate)
            {
                return;
            }

            connectDone.Reset();
            _TcpClient = new TcpClient();
            // The client itself is passed as the async state, so ConnectCallback finishes the
            // connect on the same client.
            _TcpClient.BeginConnect(this._IPAddress.ToString(), this._IPPortNumber,
                new AsyncCallback(ConnectCallback), _TcpClient);

            // The 3000 ms connect wait is separate from the 6000 ms send and receive timeouts set
            // below.
            if (connectDone.WaitOne(3000, false))
            {
                
                if (bIsConnectionSuccessful == true)
                {
                    // Socket timeouts are in milliseconds, so with the default value a blocked
                    // send or receive gives up after 6 seconds.
                    _TcpClient.ReceiveTimeout = m_ReadTimeOutTime;
                    _TcpClient.SendTimeout = m_ReadTimeOutTime;
                    _NetworkStream = _TcpClient.GetStream();
                    _BinaryWriter = new BinaryWriter(_NetworkStream);
                    _BinaryReader = new BinaryReader(_NetworkStream);

                    CurrentChannelState = ChannelState.Opened;
                    return;
                }
                else
                    throw socketexception;

            }
            else
            {
                // On timeout the client is closed and the state is left as it was.
                this._TcpClient.Close();
                throw new TimeoutException("Timeout Exception");
            }

        }
                       
        /// <summary>
        /// Called when [connect].
        /// </summary>
        /// <param name="ar">The result message.</param>
        private void ConnectCallback(IAsyncResult ar)
        {
            // Reset at the start of each attempt, so a success from an earlier connect does not
            // carry over.
            bIsConnectionSuccessful = false;
            try
            {
                TcpClient t = (TcpClient)ar.AsyncState;
                // Client is null once the TcpClient has been closed, for example by Open's timeout
                // branch. EndConnect is then skipped and success stays false.
                if (t.Client != null)
                {
                    t.EndConnect(ar);
                    bIsConnectionSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                socketexception = ex;                
            }
            finally
            {
                // Runs on success and on failure, so the waiting Open is always released.
                connectDone.Set();
            }

        }

        /// <summary>
        /// Closes the channel.
        /// </summary>
        public override void Close()
        {
            CheckDisposed();

            // Close does nothing while the state is still Undefined.
            if (CurrentChannelState == ChannelState.Undefined)
            {
                return;
            }

            LogClose();

            if (_TcpClient != null)
            {
                if (_BinaryReader != null)
                {
                    _BinaryReader.Close();
                    _BinaryReader.Dispose();
                    _BinaryReader = null;
                }
                if (_BinaryWriter != null)
                {
                    _BinaryWriter.Close();
                    _BinaryWriter.Dispose();
                    _BinaryWriter = null;
                }
                if (_NetworkStream != null)
                {
                    _NetworkStream.Close();
                    _NetworkStream.Dispose();
                    _NetworkStream=null;
                }                
                
                _TcpClient.Close();
                _TcpClient = null;
                // Close blocks for another 500 ms after releasing the client, before the state
                // becomes Closed.
                Thread.Sleep(500);
            }
            CurrentChannelState = ChannelState.Closed;
        }

        #endregion         
        
        #region Write / Read

        /// <summary>
        /// Writes the specified data.
        /// </summary>
        /// <param name="dataToWrite">The data.</param>
        public override void Write(byte[] dataToWrite)
        {
            CheckDisposed();

            CheckValid();

            int nBufferSize = 0;

            UInt16 nChecksum = 0;

            // The frame is _ZeroHeader[0], _ZeroHeader[1], the payload, then the checksum low and
            // high bytes. An n-byte payload therefore needs n + 4 bytes within MaxMessageSize.
            _OutBuffer[nBufferSize++] = _ZeroHeader[0];
            _OutBuffer[nBufferSize++] = _ZeroHeader[1];

            foreach (byte data in dataToWrite)
            {
                _OutBuffer[nBufferSize++] = data;
                nChecksum += (UInt16)data;
            }

            // The sum wraps at 16 bits. For example, payload {0x01, 0xFF} sums to 0x0100, which is
            // sent as 0x00 then 0x01.
            byte upper_8 = (byte)(nChecksum >> 8);
            byte lower_8 = (byte)nChecksum;

            _OutBuffer[nBufferSize++] = lower_8;
            _OutBuffer[nBufferSize++] = upper_8;

            try
            {
                _BinaryWriter.Write(_OutBuffer, 0, nBufferSize);
                // Flush pushes the frame out now. Any write or flush exception is logged at debug
                // level and not rethrown, and the frame is still logged as sent.
                _BinaryWriter.Flush();

            }
            catch (Exception eWrite)
            {
                ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
                string sMessage = string.Empty;
                string sInnerMessage = string.Empty;

                if (eWrite.Message != null)
                    sMessage = eWrite.Message;
                if ((eWrite.InnerException != null) && (eWrite.InnerException.Message != null))
                    sInnerMessage = eWrite.InnerException.Message;

                logger.Debug(string.Format("Network Write Exception:{0}, InnerException:{1}", sMessage, sInnerMessage));                
            }

            LogSentData(_OutBuffer, nBufferSize);



        }
                    
        public override byte[] Read()
        {
            CheckDisposed();

            CheckValid();

            Int32 nDataBytesRead = 0;

            try
            {
                // One call returns whatever bytes are available, from 1 up to _InBuffer.Length. No
                // frame boundary is checked, so the caller gets the bytes as TCP delivered them.
                nDataBytesRead = _BinaryReader.Read(_InBuffer, 0, _InBuffer.Length);

            }
            catch (Exception eRead)
            {
                // A caught read error, including a receive timeout, leaves the count at 0, so it
                // reaches the ReadTimeoutException below.
                ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
                string sMessage = string.Empty;
                string sInnerMessage = string.Empty;

                if (eRead.Message != null)
                    sMessage = eRead.Message;
                if ((eRead.InnerException != null) && (eRead.InnerException.Message != null))
                    sInnerMessage = eRead.InnerException.Message;

                logger.Debug(string.Format("Network Read Exception:{0}, InnerException:{1}", sMessage, sInnerMessage));                

            }

            // Zero covers both a closed connection and a read error that was caught above.
            if (nDataBytesRead == 0)
            {
                LogHelper.Throw(new ReadTimeoutException(), this);
            }

            // The caller gets a copy sized to the bytes read, so the next Read reusing _InBuffer
            // does not change it.
            Byte[] bytes = new Byte[nDataBytesRead];
            Array.Copy(_InBuffer, bytes, nDataBytesRead);

            LogReceivedData(bytes);
            if (nDataBytesRead != 0)
            {     
                FireMessageReceived();
            }
            return bytes;
        }

        #endregion

        #region Diagnostic Info

        /// <summary>
        /// Formats the com settings.
        /// </summary>
        /// <returns>the com settings</returns>
        public override string FormatComSettings()
        {
            return string.Format(CultureInfo.InvariantCulture, 
                                 "Network: IPAddress: {0}  PortNumber: {1}",
                                _IPAddress.ToString(),
                                _IPPortNumber);
        }
        #endregion
        #region Utilities

        /// <summary>
        /// Checks the valid.
        /// </summary>
        private void CheckValid()
        {
            string sExceptionString = null;
            // Checks only that a client object exists, not that it is connected.
            if (_TcpClient == null)
            {
                sExceptionString = LocalizedStrings.SR.PortNotCreated;
            }
            if (sExceptionString != null)
            {
                LogHelper.Throw(new InvalidOperationException(sExceptionString), this);
            }
        }

        #endregion
    }
    }
