using System;
using System.Globalization;
using System.Net;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Obsaro.DtaInstrument;
using Obsaro.Util;
using BelreLio;

namespace Obsaro.SfraInstrument
{
    /// <summary>
    /// Encapsulates methods for communicating with the M5600 using the legacy network interface.  The network interface
    /// was used until the M5600 was released.
    /// </summary>
    public class MChannelLegacyNetwork : MChannelSFRA
    {
        /// <summary>
        /// Channel to an instrument over a plain TCP link; every sent frame carries a header and a
        /// checksum.
        /// </summary>
        IPAddress _IPAddress;
        private readonly int _TimeOut = 6000;

        int _IPPortNumber = -1;
        TcpClient _TcpClient;
        NetworkStream _NetworkStream;
        BinaryWriter _BinaryWriter;
        BinaryReader _BinaryReader;
        ManualResetEvent connectDone = new ManualResetEvent(false);
        private bool bIsConnectionSuccessful = false;
        private Exception connectException;

        /// <summary>
        /// It initializes the Legacy M5500 channel with the specified properties
        /// </summary>
		public MChannelLegacyNetwork(IPAddress oIPAddress, int iPortNumber, int iMaxDataPacketSize, int iMaxCommFailureRetries, int iDefaultChannelTimeout)
        {
            this._IPAddress = oIPAddress;
            this._IPPortNumber = iPortNumber;
			this.MaxMessageSize = iMaxDataPacketSize + 128;
			this.SetReadTimeOut(iDefaultChannelTimeout);
			this.MaxCommFailureRetries = iMaxCommFailureRetries;
			// Overrides the timeout just set from the argument, so this channel always uses 6000
			// ms whatever the caller passed.
			this.m_ReadTimeOutTime = _TimeOut;
			this._OutBuffer = new byte[MaxMessageSize];
			this._InBuffer = new byte[MaxMessageSize];
        }

        public IPAddress IPAddress
        {
            get { return this._IPAddress; }
        }

        public int IPPortNumber
        {
            get { return this._IPPortNumber; }
        }

        /// <summary>
        /// Gets TCP network client.
        /// </summary>
        public TcpClient NetworkClient
        {
            get { return this._TcpClient; }
        }

        /// <summary>
        /// Opens up the Legacy M5600 channel for communication with the M5600 instrument.
        /// </summary>
        public override void Open()
        {
            if (this.Simulate)
            {
                return;
            }

            // The event must be reset before each attempt; otherwise a signal left from the
            // previous connect would end the wait at once.
            connectDone.Reset();
            _TcpClient = new TcpClient();
            _TcpClient.BeginConnect(_IPAddress.ToString(), _IPPortNumber, new AsyncCallback(ConnectCallback), _TcpClient);
            // Gives the connect 3 seconds. The callback may still run after the wait gives up and
            // the client has been closed.
            if (connectDone.WaitOne(3000, false))
            {
                if (bIsConnectionSuccessful == true)
                {
                    _TcpClient.ReceiveTimeout = m_ReadTimeOutTime;
                    _TcpClient.SendTimeout = m_ReadTimeOutTime;

                    _NetworkStream = _TcpClient.GetStream();
                    _BinaryWriter = new BinaryWriter(_NetworkStream);
                    _BinaryReader = new BinaryReader(_NetworkStream);
                    this.CurrentChannelState = ChannelState.Opened;
                }
                else
                {
                    // Rethrows the exception captured on the callback thread, which replaces its
                    // original stack trace.
                    throw connectException;
                }
            }
            else
            {
                _TcpClient.Close();
                throw new TimeoutException("Timeout Exception");
            }
        }

        private void ConnectCallback(IAsyncResult ar)
        {
            // The flag and the stored exception are shared with Open and are set here before
            // connectDone is signalled, so Open reads them only after the wait succeeds.
            bIsConnectionSuccessful = false;
            try
            {
                TcpClient oClient = ar.AsyncState as TcpClient;
                // The client's socket is gone once the client is closed, which happens when Open
                // has already timed out; EndConnect is skipped then.
                if (oClient.Client != null)
                {
                    oClient.EndConnect(ar);
                    bIsConnectionSuccessful = true;
                }
            }
            catch (Exception e)
            {
                connectException = e;
            }
            finally
            {
                // Signalled in finally so Open never waits the full 3 seconds because of an
                // exception here.
                connectDone.Set();
            }
        }

        /// <summary>
        /// Closes the Legacy M5600 Serial Channel.
        /// </summary>
        public override void Close()
        {
            CheckDisposed();
            if (this.CurrentChannelState == ChannelState.NeverOpened)
            {
                return;
            }

            this.LogClose();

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
                    _NetworkStream = null;
                }
                _TcpClient.Close();
                _TcpClient = null;
                // Pause after closing, before a reopen may follow.
                Thread.Sleep(500);
            }
            this.CurrentChannelState = ChannelState.NeverOpened;
        }

        /// <summary>
        /// Writes data to the M5600 device if the channel has been opened.  A checksum of all of the data is included with the
        /// data sent to the M5600 device.
        /// </summary>
        /// <param name="dataToWrite">The data to write to the M5600 instrument.</param>
        /// <exception cref="System.InvalidOperationException">Exception thrown if no valid connection has been made</exception>
        public override void Write(byte[] dataToWrite)
        {
            CheckDisposed();
            CheckValid();

            int iIndex = 0;
            ushort checksum = 0;
            // Frame layout: two header bytes, the payload, then a 16 bit sum of the payload bytes,
            // low byte first.
            _OutBuffer[iIndex++] = _ZeroHeader[0];
            _OutBuffer[iIndex++] = _ZeroHeader[1];

            foreach (byte b in dataToWrite)
            {
                // The payload plus 4 framing bytes must fit in MaxMessageSize, or this index runs
                // past the buffer.
                _OutBuffer[iIndex++] = b;
                // The ushort sum wraps around; for example bytes 0xFF and 0x02 give 0x0101, sent
                // as 01 01.
                checksum += b;
            }
            byte bChecksumHigh = (byte)(checksum >> 8);
            byte bChecksumLow = (byte)(checksum );

            _OutBuffer[iIndex++] = bChecksumLow;
            _OutBuffer[iIndex++] = bChecksumHigh;
            try
            {
                this._BinaryWriter.Write(_OutBuffer, 0, iIndex);
                this._BinaryWriter.Flush();
            }
            catch (Exception oEx)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
                string sMessage = string.Empty;
                string sInnerMessage = string.Empty;
                if (oEx.Message != null)
                {
                    sMessage = oEx.Message;
                }
                if (oEx.InnerException?.Message != null)
                {
                    sInnerMessage = oEx.InnerException.Message;
                }
                log.Debug(string.Format("Network Write Exception:{0}, InnerException:{1}", sMessage, sInnerMessage));
            }
            this.LogSentData(_OutBuffer, iIndex);
        }

        /// <summary>
        /// Reads data from the M5600 using the Legacy TCP channel.  The instrument uses a command/response protocol so this
        /// function will block until all of the requested data has been received, or the receive timeout is exceeded.
        /// </summary>
        /// <returns>A byte stream containing all of the data that was sent back from the M5600 instrument in response to
        /// a command</returns>
        /// <exception cref="ReadTimeoutException">No data was received before the receive timeout was exceeded</exception>
        /// <exception cref="System.InvalidOperationException">No valid connection exists to the M5600</exception>
        public override byte[] Read()
        {
            CheckDisposed();
            CheckValid();
            int iLast = 0;
            try
            {
                // A single Read returns whatever has arrived so far, which may be less than the
                // full reply.
                iLast = this._BinaryReader.Read(_InBuffer, 0, _InBuffer.Length);
            }
            catch (Exception oEx)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
                string sMsg = string.Empty;
                string sInnerMsg = string.Empty;
                if (oEx.Message != null)
                {
                    sMsg = oEx.Message;
                }
                if (oEx.InnerException?.Message != null)
                {
                    sInnerMsg = oEx.InnerException.Message;
                }
                log.Debug(string.Format("Network Read Exception:{0}, InnerException:{1}", sMsg, sInnerMsg));
            }

            // Zero bytes means a timeout, a closed connection or an exception caught above; all
            // are reported as a read timeout.
            if (iLast == 0)
            {
                LogHelper.Throw(new ReadTimeoutException(), this);
            }

            // Copy the important bytes to a new buffer
            byte[] retBuffer = new byte[iLast];
            Array.Copy(_InBuffer, retBuffer, iLast);

            this.LogReceivedData(retBuffer);

            // Reached only with data, unless LogHelper.Throw returned without throwing.
            if (iLast != 0)
            {
                this.FireMessageReceived();
            }

            return retBuffer;
        }

        /// <summary>
        /// A representative string indicating the port number and IP address used for communications.  This method is used
        /// by the event viewer for filtering/search
        /// </summary>
        /// <returns>A representative string indicating the port number and IP address used for communications</returns>
        public override string FormatComSettings()
        {
            return string.Format(CultureInfo.InvariantCulture, "Network: IPAddress: {0}  PortNumber: {1}",
                this._IPAddress.ToString(), this._IPPortNumber);
        }

        /// <summary>
        /// Checks if the channel is valid. throws an exception if the channel is not valid
        /// </summary>
        private void CheckValid()
        {
            string sErrorMessage = null;

            // Only checks that a client exists, not that it is still connected.
            if (_TcpClient == null)
            {
                sErrorMessage = Obsaro.SfraInstrument.LocalizedStrings.SR.PortNotCreated;
            }

            if (sErrorMessage != null)
            {
                LogHelper.Throw(new InvalidOperationException(sErrorMessage), this);
            }
        }
    }
}
