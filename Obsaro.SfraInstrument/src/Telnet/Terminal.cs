/*
 * Provides a small telnet client for the instrument's shell. Connect opens the TCP socket within
 * the timeout, SendResponse writes ASCII text with an optional CR LF, and WaitForString repeatedly
 * drains what the server has sent into the VirtualScreen and searches the accumulated text. Option
 * negotiation is answered inline while reading, and callers clean the screen before a command
 * whose reply they wait on. Connection problems surface as TerminalException, and Close may be
 * called at any time, including twice.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Obsaro.SFRA.Telnet
{
    /// <summary>
    /// A telnet session over TCP for the instrument's shell: options the server offers are
    /// refused, the text it sends is kept on a virtual screen that callers wait on.
    /// </summary>
    public class Terminal
    {
        /// <summary>
        /// Telnet protocol command bytes as the telnet standard defines them.
        /// </summary>
        private const byte IAC = 255, DONT = 254, DO = 253, WONT = 252, WILL = 251, SB = 250, SE = 240;

        private readonly string m_sHost;
        private readonly int m_iPort;
        private readonly int m_iTimeoutSeconds;
        private TcpClient m_oClient;
        private NetworkStream m_oStream;

        /// <summary>
        /// The timeout in seconds applies to connecting and to the one-argument WaitForString.
        /// </summary>
        public Terminal(string sHost, int iPort, int iTimeoutSeconds, int iColumns, int iRows)
        {
            m_sHost = sHost;
            m_iPort = iPort;
            m_iTimeoutSeconds = iTimeoutSeconds;
            VirtualScreen = new VirtualScreen();
        }

        public VirtualScreen VirtualScreen { get; }

        public bool Connect()
        {
            try
            {
                m_oClient = new TcpClient();
                // The connect task is waited on for the timeout in milliseconds; a false wait
                // means the timeout passed.
                if (!m_oClient.ConnectAsync(m_sHost, m_iPort).Wait(m_iTimeoutSeconds * 1000))
                {
                    throw new TerminalException("Timeout connecting to " + m_sHost + ":" + m_iPort);
                }
                m_oStream = m_oClient.GetStream();
                return true;
            }
            catch (TerminalException)
            {
                // The half-open client is closed before the exception is passed on.
                Close();
                throw;
            }
            catch (Exception ex)
            {
                Close();
                // Wait wraps socket errors in an AggregateException, so the inner message is used
                // when there is one.
                throw new TerminalException(ex.InnerException?.Message ?? ex.Message);
            }
        }

        public void Close()
        {
            m_oStream?.Close();
            m_oClient?.Close();
            // Cleared so a later send or read throws "Not connected".
            m_oStream = null;
            m_oClient = null;
        }

        /// <summary>
        /// Sends the text, followed by a line end when bNewLine.
        /// </summary>
        public bool SendResponse(string sText, bool bNewLine)
        {
            if (m_oStream == null)
            {
                throw new TerminalException("Not connected");
            }
            // ASCII encoding sends any non-ASCII character as '?'.
            byte[] aBytes = Encoding.ASCII.GetBytes(bNewLine ? sText + "\r\n" : sText);
            m_oStream.Write(aBytes, 0, aBytes.Length);
            return true;
        }

        /// <summary>
        /// Waits, for the terminal's timeout, until the screen shows the text; returns the screen
        /// or null.
        /// </summary>
        public string WaitForString(string sText)
        {
            return WaitForString(sText, false, m_iTimeoutSeconds);
        }

        public string WaitForString(string sText, bool bCaseSensitive, int iTimeoutSeconds)
        {
            // The deadline is fixed at the start, and the do-while checks the screen at least once
            // even with a zero timeout.
            DateTime oEnd = DateTime.Now.AddSeconds(iTimeoutSeconds);
            StringComparison eComparison = bCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            do
            {
                ReadAvailable();
                // The whole accumulated screen is searched on each pass, so text received before
                // the call also matches unless the screen was cleaned.
                string sScreen = VirtualScreen.Hardcopy();
                if (sScreen.IndexOf(sText, eComparison) >= 0)
                {
                    return sScreen;
                }
                Thread.Sleep(20);
            }
            while (DateTime.Now < oEnd);
            return null;
        }

        private void ReadAvailable()
        {
            if (m_oStream == null)
            {
                throw new TerminalException("Not connected");
            }
            // Reads only what has already arrived and never blocks waiting for more.
            byte[] aBuffer = new byte[4096];
            while (m_oStream.DataAvailable)
            {
                int iCount = m_oStream.Read(aBuffer, 0, aBuffer.Length);
                if (iCount <= 0)
                {
                    return;
                }
                for (int i = 0; i < iCount; i++)
                {
                    if (aBuffer[i] != IAC)
                    {
                        // Each byte becomes one char, so the stream is treated as single-byte
                        // text.
                        VirtualScreen.Write((char)aBuffer[i]);
                    }
                    else if (i + 2 < iCount && (aBuffer[i + 1] == DO || aBuffer[i + 1] == WILL))
                    {
                        // Every option is refused: the session stays a plain line-mode text stream.
                        byte[] aReply = { IAC, aBuffer[i + 1] == DO ? WONT : DONT, aBuffer[i + 2] };
                        // IAC DO x is answered with IAC WONT x, and IAC WILL x with IAC DONT x;
                        // the option byte is echoed unchanged.
                        m_oStream.Write(aReply, 0, aReply.Length);
                        i += 2;
                    }
                    else if (i + 1 < iCount && aBuffer[i + 1] == SB)
                    {
                        while (i < iCount && !(aBuffer[i] == IAC && i + 1 < iCount && aBuffer[i + 1] == SE)) i++;
                        // Steps past the SE byte, so subnegotiation content never reaches the
                        // screen.
                        i++;
                    }
                    else if (i + 1 < iCount && aBuffer[i + 1] == IAC)
                    {
                        // A doubled IAC stands for one literal 255 data byte.
                        VirtualScreen.Write((char)IAC);
                        i++;
                    }
                    else
                    {
                        // Any other command, such as WONT or DONT, is skipped together with the
                        // two bytes after IAC.
                        i += 2;
                    }
                }
            }
        }
    }

    /// <summary>
    /// The text the session has shown since it was last cleaned.
    /// </summary>
    public class VirtualScreen
    {
        /// <summary>
        /// Every access locks this builder, so reading the screen and appending to it can come from
        /// different threads.
        /// </summary>
        private readonly StringBuilder m_oText = new StringBuilder();

        public string Hardcopy()
        {
            lock (m_oText)
            {
                return m_oText.ToString();
            }
        }

        public void CleanScreen()
        {
            lock (m_oText)
            {
                m_oText.Clear();
            }
        }

        internal void Write(char c)
        {
            // NUL and CR are dropped, so lines on the screen end with LF only.
            if (c == '\0' || c == '\r')
            {
                return;
            }
            lock (m_oText)
            {
                m_oText.Append(c);
            }
        }
    }

    public class TerminalException : Exception
    {
        public TerminalException(string sMessage) : base(sMessage) { }
    }
}
