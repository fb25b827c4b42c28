using BelreLio.Extensions;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using log4net;

namespace Obsaro.SfraInstrument.Communications.MChannel
{
    #region *** Emums ***
    public enum ChannelState
    {
        Closed = 0,
        Opened = 1
    }
    #endregion

    public class M5500SerialConnection
    {
        #region *** Private Fields ***

        private readonly object _lock = new object();
        private SerialPort _port;
        private byte[] _outBuffer;

        #region Channel Commands
        private const string COMMAND_HELLO = "#HELLO\n";
        private const string COMMAND_VERSION = "#VER\n";
        private const string OKPROMPT = "#OK";
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger("Default");
        #endregion
        #endregion

        #region *** Public Properties ***
        /// <summary>
        /// Gets a port to reference.
        /// </summary>
        public string CommPort { get; }

        /// <summary>
        /// Gets a baud rate to use.
        /// </summary>
        public int BaudRate { get; }

        /// <summary>
        /// Gets the serial port.
        /// </summary>
        public SerialPort Port => _port;

        /// <summary>
        /// Gets communication read timeout in ms before port read throws an exception.
        /// </summary>
        public int ReadTimeoutTime { get; }

        /// <summary>
        /// Gets the maximum packet size
        /// </summary>
        public int MaxPacketSize { get; }

        /// <summary>
        /// Gets the maximum number of communications failures
        /// </summary>
        public int MaxCommFailureRetries { get; }

        /// <summary>
        /// Gets remote / channel state.
        /// </summary>
        public ChannelState CurrentChannelState
        {
            get
            {
                // Closed both when no port exists and when one exists but is not open.
                return _port?.IsOpen == true ?
                    ChannelState.Opened : ChannelState.Closed;
            }
        }


        #endregion

        #region *** Constructor ***

        /// <summary>
        /// Constructor with input parameters
        /// </summary>
        /// <param name="sPort">comm port</param>
        /// <param name="iBaudRate">baud rate</param>
        /// <param name="iMaxPacketSize">max write packet size</param>
        /// <param name="iMaxCommFailureRetries">maximum communication failures retry limit</param>
        /// <param name="iDefaultChannelTimeout">default channel timeout in ms for port read</param>
        public M5500SerialConnection(
            string sPort,
            int iBaudRate,
            int iMaxPacketSize,
            int iMaxCommFailureRetries,
            int iDefaultChannelTimeout)
        {
            CommPort = sPort;
            BaudRate = iBaudRate;
            MaxPacketSize = iMaxPacketSize;
            MaxCommFailureRetries = iMaxCommFailureRetries;
            ReadTimeoutTime = iDefaultChannelTimeout;

            // create our output buffer, larger by itself than the
            // max packet size to handle packetization.
            int iBufferSize = (MaxPacketSize + 128) * 2;  // arbitrary
            _outBuffer = new byte[iBufferSize];
        }

        #endregion

        #region *** Public/Private Methods ***

        /// <summary>
        /// Gets available serial port names.
        /// </summary>
        /// <returns>IEnumerable of string</returns>
        public static IEnumerable<string> GetPortNames()
        {
            // TrimFromNull strips trailing characters that some drivers append to port names, so
            // the names match CommPort in Open.
            return SerialPort.GetPortNames().Select(s => s.TrimFromNull());
        }

        /// <summary>
        ///     Closes the adapter.
        ///     check if port is null before close.
        ///     check if port is opened before close.
        /// </summary>
        public void Close()
        {
            // Checked outside the lock, so a concurrent Close may pass this test too; the inner
            // IsOpen test and the swallowed exception keep the second call harmless.
            if (_port == null || CurrentChannelState == ChannelState.Closed) return;

            lock (_lock)
            {
                try
                {
                    if (_port.IsOpen)
                    {
                        _port.Close();
                        _port.Dispose();
                    }

                }
                catch (Exception)
                {
                }

                // Cleared even when Close or Dispose threw, so the next Open always starts from a
                // fresh SerialPort.
                _port = null;
            }
        }

        /// <summary>
        /// Opens channel serial port
        /// </summary>
        public void Open()
        {
            // A new SerialPort replaces _port even when the named port is absent or fails to open,
            // so after a failed Open, _port is non-null but closed and CurrentChannelState reports
            // Closed.
            _port = new SerialPort();
            string[] asPorts = GetPortNames().ToArray();
            bool bFound = false;
            
            foreach (string s in asPorts)
            {
                // Exact, case-sensitive comparison against the enumerated names after
                // TrimFromNull; a name differing only in case is treated as not found and the port
                // is left unconfigured.
                if (s == CommPort)
                {
                    bFound = true;
                    break;
                }
            }
            if (bFound)
            {
                _port.PortName = CommPort;
                _port.BaudRate = BaudRate;
                _port.Parity = Parity.None;
                _port.StopBits = StopBits.One;
                _port.ReadTimeout = ReadTimeoutTime;
                _port.WriteTimeout = ReadTimeoutTime;

                // Every open failure is logged at Info level and swallowed; callers learn of
                // failure only through CurrentChannelState or a later exception on use, since
                // bFound is not returned.
                try
                {
                    _port.Open();
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    bFound = false;
                    log.Info(string.Format("ArgumentOutOfRangeException: Parameter:{0}  Value:{1}", ex.ParamName,ex.ActualValue));
                }
                catch (InvalidOperationException ex)
                {
                    bFound = false;
                    log.Info("InvalidOperationException: Message:" + ex.Message + " ");
                }
                catch (UnauthorizedAccessException ex)
                {
                    bFound = false;
                    log.Info("UnauthorizedAccessException: Message:" + ex.Message);
                }
                catch (System.IO.IOException ex)
                {
                    bFound = false;
                    log.Info("IOException: Message:" + ex.Message);
                }
                catch (System.ArgumentException ex)
                {
                    bFound = false;
                    log.Info("ArgumentException: Parameter:" + ex.ParamName);
                }
                catch (Exception ex)
                {
                    bFound = false;
                    log.Info("UnknownException: Message:" + ex.Message);
                }
            }

        }

        /// <summary>
        /// Copies into the fixed _outBuffer sized (MaxPacketSize + 128) * 2 at construction, so a
        /// payload longer than that throws IndexOutOfRangeException; e.g. MaxPacketSize 64 gives
        /// 384 bytes. Not thread-safe: concurrent callers share _outBuffer and do not take _lock.
        /// </summary>
        public void Write(byte[] dataToWrite)
        {
            int iByteCount = 0;
            ushort checksum = 0;

            // copy to out buffer
            foreach (byte b in dataToWrite)
            {
                _outBuffer[iByteCount++] = b;
                checksum += b;
            }

            // create our output buffer
            byte[] dataToWriteNoChecksum = new byte[iByteCount];

            // copy it to our destination
            System.Array.Copy(_outBuffer, 0, dataToWriteNoChecksum, 0, iByteCount);

            // transfer it
            WriteMS(dataToWriteNoChecksum);
        }

        private void WriteMS(byte[] dataToWrite)
        {
            _port.Write(dataToWrite, 0, dataToWrite.Length);
        }

        /// <summary>
        /// Reads one line on the channel
        /// </summary>
        /// <returns>string read</returns>
        public string ReadLine()
        {
            // Returns null when no port has been created; throws TimeoutException when no line
            // arrives in ReadTimeout ms.
            return _port?.ReadLine();
        }

        /// <summary>
        ///     Receives a telegram packet from channel.
        /// </summary>
        /// <param name="startTrigger">optional start trigger character.</param>
        /// <param name="endTrigger">trigger character.</param>
        /// <param name="timeout">read timeout</param>
        /// <returns>response read.</returns>
        public string Read(string startTrigger, string endTrigger, int timeout)
        {
            // The port's configured timeout is swapped for this call only and restored in finally,
            // so later reads keep ReadTimeoutTime even when ReadTo throws.
            int defaultTimeout = _port.ReadTimeout;
            _port.ReadTimeout = timeout;

            try
            {
                // A null startTrigger skips the sync step; otherwise everything up to and
                // including the start trigger is consumed and dropped before reading to the end
                // trigger.
                if (startTrigger != null)
                {
                    _port.ReadTo(startTrigger);
                }

                // The returned text excludes endTrigger; any failure, including a timeout, ends in
                // the null return below rather than an exception.
                return _port.ReadTo(endTrigger);
            }
            catch (Exception)
            {
                // ignored
            }
            finally
            {
                _port.ReadTimeout = defaultTimeout;
            }

            return null;
        }

        /// <summary>
        ///     Purge the channel receive buffer.
        /// </summary>
        public void Purge()
        {
            // No-op without a port; throws if the port exists but is closed.
            _port?.DiscardInBuffer();
        }

        /// <summary>
        /// Gets the M5500 version.
        /// </summary>
        /// <returns>Version response line.</returns>
        public string GetVersion()
        {
            return Execute(COMMAND_VERSION);
        }

        /// <summary>
        /// Execute unit command.
        /// </summary>
        /// <param name="sCommand">The command string to send</param>
        /// <param name="bReadResponse">read response if true</param>
        /// <returns>Response from the unit</returns>
        public string Send(string sCommand, bool bReadResponse = true)
        {
            return Execute(sCommand, true, bReadResponse);
        }

        /// <summary>
        ///     Executes a command.
        /// </summary>
        /// <param name="sCommand">The command function.</param>
        /// <param name="bPurgeInputBuf">will purge the input buffer.</param>
        /// <param name="bReadResponse">will read response.</param>
        /// <returns>The response from the unit.</returns>
        private string Execute(string sCommand, bool bPurgeInputBuf = true, bool bReadResponse = true)
        {
            try
            {
                // Discarding stale input first keeps a leftover line from a previous command being
                // read as this command's reply.
                if (bPurgeInputBuf)
                    Purge();

                log.Debug("Executing command: '" + sCommand.TrimEnd() + "', " + (bPurgeInputBuf ? "-purge" : string.Empty));

                // Commands carry their own terminating newline, which ends the line on the unit's
                // side.
                Write(sCommand.ToBytes());

                string sResp = string.Empty;
                if (bReadResponse)
                {
                    // Waits up to the port's ReadTimeout for a NewLine-terminated reply; a timeout
                    // is caught below and yields null, while an unread response yields the empty
                    // string.
                    sResp = ReadLine();
                }

                return sResp;
            }
            catch (Exception ex)
            {
                log.Error("Exception in Execute: Message:" + ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Check to see if we can connect by sending hello
        /// </summary>
        /// <returns>read response</returns>
        public bool CanConnect()
        {
            try
            {
                if (WaitForHello())
                    return true;
            }
            catch (Exception ex)
            {
                log.Error("Exception in CanConnect: Message:" + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Sends a HELLO M5500 message. Response typically is #OK unless there is a error.
        /// </summary>
        /// <returns>True if #OK is returned within the 5 retries.</returns>
        public bool WaitForHello()
        {
            string sResp = string.Empty;

            try
            {
                // 5 tries with 500ms wait
                for (int i = 0; i < 5; i++)
                {
                    sResp = Execute(COMMAND_HELLO,true,true);
                    // Contains rather than equality, so trailing characters such as a carriage
                    // return left by ReadLine do not fail the match.
                    if (sResp != null && sResp.Contains(OKPROMPT) == true)
                        return true;
                    // A non-empty reply that is neither #OK nor an #ERROR line means the unit
                    // answered with something unexpected, so retrying is pointless; #ERROR or an
                    // empty/null reply is retried.
                    if (!string.IsNullOrEmpty(sResp) && !sResp.StartsWith("#ERROR"))
                    {
                        break; // may have the wrong firmware
                    }
                    Thread.Sleep(500);
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception in WaitForHello: Message:" + ex.Message);
                return false;
            }

            return false;
        }

        #endregion
    }
}
