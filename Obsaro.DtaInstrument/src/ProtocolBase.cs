using System.IO;

namespace Obsaro.DtaInstrument
{
    using BelreLio;
    using log4net;
    using System;
    using System.Threading;

    /// <summary>
    /// Defines a class to serialize and deserialize a DTA protocol command to/from
    /// a stream or a byte array.
    /// </summary>
    public abstract class ProtocolBase : IByteSerializable
    {
        /// <summary>
        /// The logger is named after M4ProtocolBase, not this class.
        /// </summary>
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(M4ProtocolBase));

        /// <summary>
        /// Simulation script type
        /// </summary>
        public enum SimScriptState
        {
            Off,
            Neutral,                // Waiting for the next InitTestParams
            Start,                  // Waiting for the next test parameter
            RequestResults,         // Waiting for the next RequestTestResults
            Transition,             // Waiting for Quit or Update or Nak
            End                     // Instrument has ended, ignore this scrip
        };

        /// <summary>Simulation script event types</summary>
        public enum SimScriptEvent { None, Discharge, Nak, Update };

        protected EInstrument              m_eInstrumentType = EInstrument.Undefined  ;
        protected bool                     m_bSimulate       ;
        protected Simulator                m_oSimulator      ;
        /// <summary>Simulation script line in progress</summary>
        protected string                   m_sScriptLine     ;

        /// <summary>
        /// Script state and event are static and public, so every command object and all channels
        /// share one replay in progress.
        /// </summary>
        public static ProtocolBase.SimScriptState m_eSimScriptState    = ProtocolBase.SimScriptState.Off  ;
        public static ProtocolBase.SimScriptEvent m_eSimScriptEvent    = ProtocolBase.SimScriptEvent.None ;
        protected static  bool                    m_bSimScriptDischarge = false                            ;
        protected         bool                    m_bSimScriptNak       = false                            ;

        /// <summary>Next script event</summary>
        private static EM4CommandNumber m_eScriptCmd ;
        /// <summary>Simulation input stream</summary>
        private static MemoryStream     m_oSimInputStream ;
        /// <summary>Simulate time</summary>
        private static DateTime         m_oSimTime ;

        /// <summary>Instrument normally on IChannel => MChannelBase but only used for MInstrument</summary>
        protected MInstrument           m_oInstrument ;

        /// <summary>
        /// Protocol serialization method used when converting the object to a byte
        /// array.
        /// </summary>
        /// <param name="oSerializer">The protocol buffer to access.</param>
        /// <remarks>
        /// <para><B>Pre-conditions:</B> The serializer buffer has been allocated
        /// and it is large enough to hold the largest protocol strucure.<P></P>
        /// <P></P><B>Post-conditions:</B> The protocol has been serialized
        /// to the buffer and is ready to be transmitted to computer</para>
        /// </remarks>
        public abstract void ByteSerialize(ByteSerializer oSerializer);

        /// <summary>
        /// Protocol deserialization method used when converting from a byte array
        /// to an object.
        /// </summary>
        /// <param name="oSerializer">The serializer object used to access the
        /// protocol buffer received from the device.</param>
        /// <remarks>
        /// <para><B>Pre-conditions</B> The protocol buffer has been read from the
        /// device and is ready for deserialization.  No data bytes from the buffer
        /// have been extracted nor have any checksums been calculated or verified.<P></P>
        /// <B>Post-conditions</B> The data bytes from the buffer have been extracted
        /// and the checksum has been correctly calculated and verified.</para>
        /// </remarks>
        public abstract void ByteDeserialize(ByteSerializer oSerializer);

        /// <summary>
        /// Protocol simulation method used when simulating instrument commands.
        /// </summary>
        /// <param name="oSerializer">The serializer to write the simulated response to.</param>
        public abstract void ByteSimulate(ByteSerializer oSerializer);

        protected ProtocolBase()
        {
        }

        public void Execute(IChannel oChannel)
        {
            // The channel must be an MChannelBase; any other IChannel fails the cast here.
            this.Execute(oChannel, ((MChannelBase)oChannel).MaxCommFailureRetries);
        }
        /// <summary>
        /// Executes the command on the instrument.
        /// </summary>
        /// <param name="oChannel">The communications channel to use for carrying
        /// out the execution.</param>
        public void Execute(IChannel oChannel, int iMaxRetries)
        {
            m_bSimulate = ((MChannelBase)oChannel).Simulate;
            m_oSimulator = ((MChannelBase)oChannel).CurrentSimulator;
            m_oInstrument = ((MChannelBase)oChannel).Instrument;

            // The Bluetooth check below runs after this one, so a Bluetooth channel ends up with 3
            // retries even for these instruments.
            if (m_oInstrument.Capabilities.IsM7x00)
            {
                // Firmware issue with ValidTestResultsIndicator flag with M4100
                iMaxRetries = 0;
            }

            if (m_oInstrument.Channel is MChannelBluetooth)
            {
                // because Bluetooth retrying can fail badly
                // ---------------------------------------------
                iMaxRetries = 3;
            }

            if (m_bSimulate == false)
            {
                // The loop makes iMaxRetries + 1 attempts in total. Example: 3 gives attempts 0 to
                // 3, with retries logged as #1 to #3.
                for (int iTry = 0; iTry <= iMaxRetries; iTry++)
                {
                    if (iTry > 0)
                    {
                        s_oLog.Debug("ProtocolBase.Execute() Retry #" + iTry);
                    }
                    try
                    {
                        // A timeout left flagged by an earlier command fails this attempt at once
                        // without writing, and goes through the same retry path as a fresh
                        // timeout.
                        if (((MChannelBase)oChannel).ReadTimeOutFlagged)
                        {
                            throw new ReadTimeoutException();
                        }
                        MemoryStream oOStream = new MemoryStream();
                        this.ByteSerialize(new ByteSerializer(oOStream, false, ' '));

                        // Pacing, write and read happen under one lock on the channel, so a reply
                        // is always read by the thread that sent its request.
                        lock (oChannel)
                        {
                            if (this is M7RequestResults)
                            {
                                // Spacing is measured from the last results request sent on this
                                // channel, whichever command object sent it, so every request
                                // object must stamp LastM7100Message6. Example: 25 per second
                                // gives 40 ms, so a request 15 ms after the previous one sleeps 25
                                // ms.
                                TimeSpan span = DateTime.Now - ((MChannelBase)oChannel).LastM7100Message6;
                                double messagesPs = ((M7x00Instrument)m_oInstrument).MaxMessage6sPerSecond;
                                double interval = 0.0;
                                // A rate of zero or below leaves the interval at 0, so no pacing
                                // is applied.
                                if (messagesPs > 0.0)
                                {
                                    interval = 1000.0 / messagesPs;
                                }
                                if (span.TotalMilliseconds < interval)
                                {
                                    Thread.Sleep((int)(interval - span.TotalMilliseconds));
                                }
                                ((MChannelBase)oChannel).LastM7100Message6 = DateTime.Now;
                            }//----------------------------------------------------------

                            oChannel.Write(oOStream.ToArray());
                            byte[] buffer = oChannel.Read();
                            this.ByteDeserialize(new ByteSerializer(new MemoryStream(buffer), false, ' '));
                        }   // lock
                        return;
                    }
                    catch (ProtocolException)
                    {
                        throw;
                    }
                    catch (ReadTimeoutException)
                    {
                        // Between retries the flag is cleared after a 250 ms pause; on the last
                        // attempt it stays set, so the next command on this channel also starts
                        // with a timeout.
                        if (iTry < iMaxRetries)
                        {
                            Thread.Sleep(250);
                            ((MChannelBase)oChannel).ReadTimeOutFlagged = false;
                        }
                        else
                        {
                            ((MChannelBase)oChannel).ReadTimeOutFlagged = true;
                            throw;
                        }
                    }
                    catch (IOException e)
                    {
                        s_oLog.Debug("Exception " + e.GetType() + " received in Execute().  Msg:" + e.Message);
                        if (iTry < iMaxRetries)
                        {
                            Thread.Sleep(250);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            else
            {
                // Pacing is applied only when no script is replayed, because script replay sleeps
                // according to the recorded timestamps instead.
                if (this is M7RequestResults && m_eSimScriptState == ProtocolBase.SimScriptState.Off)
                {
                    // Do not send more than 30/sec else M7 stops responding.
                    // Sadly messages on test start up go @ high speed.
                    TimeSpan span = DateTime.Now - ((MChannelBase)oChannel).LastM7100Message6;
                    // Example: a request 20 ms after the previous one sleeps 13 ms.
                    double DTAS_SIM_TIMEOUT = 33;  // 33ms is 30 msgs/s
                    if (span.TotalMilliseconds < DTAS_SIM_TIMEOUT)
                    {
                        Thread.Sleep((int)(DTAS_SIM_TIMEOUT - span.TotalMilliseconds));
                    }
                    ((MChannelBase)oChannel).LastM7100Message6 = DateTime.Now;
                }//--------------------------------------------------------

                // Simulate Output Stream
                s_oLog.Debug("Simulate Output Stream");
                MemoryStream oOStream = new MemoryStream();
                this.ByteSerialize(new ByteSerializer(oOStream, false, ' '));
                // The command number is taken from the first two bytes of the serialized command,
                // so ByteSerialize must write it first.
                EM4CommandNumber eCmd = (EM4CommandNumber) this.ExtractCommand(oOStream);

                // Convert script into simmulated input stream
                if (m_eSimScriptState != ProtocolBase.SimScriptState.Off)
                {
                    // Script checking runs before the reply is simulated, because the state it
                    // sets decides below whether a stored reply is reused.
                    this.SimulationFromScript(eCmd);
                }

                // Simulate Input Stream - Create
                s_oLog.Debug("Simulate Input Stream - Create");
                ByteSerializer oIStream = null;
                // After a script pause or update, repeated results requests get the last simulated
                // reply again instead of a new one.
                if (m_eSimScriptState == ProtocolBase.SimScriptState.Transition &&
                    eCmd == EM4CommandNumber.M4K_REQ_TEST_RESULTS)
                {
                    // Using input-stream from before use it again
                    oIStream = new ByteSerializer(m_oSimInputStream, false, ' ');
                }
                else
                {
                    // Create the input-stream
                    m_oSimInputStream = new MemoryStream();
                    oIStream = new ByteSerializer(m_oSimInputStream, false, ' ');
                    this.ByteSimulate(oIStream);
                }

                // Simulate Input Stream - Deserialize
                s_oLog.Debug("Simulate Input Stream - Deserialize");
                // The stream is rewound because ByteSimulate left its position at the end of the
                // written reply.
                oIStream.Stream.Position = 0;
                this.ByteDeserialize(oIStream);
            }

        }
        /// <summary>
        /// Create simulated input stream from script
        /// </summary>
        /// <param name="eCmd">M7 Simulation Command</param>
        private void SimulationFromScript(EM4CommandNumber eCmd)
        {
            switch (m_eSimScriptState)
            {
                case ProtocolBase.SimScriptState.Neutral:
                    if (eCmd == EM4CommandNumber.M4K_INIT_TEST_PARAMS)
                    {
                        // Script lines are skipped up to the next InitTestParams entry; if none is
                        // found, reading stops at the end of the script, which sets the state to
                        // End.
                        while ((m_eScriptCmd = this.GetNextScriptCommand()) != EM4CommandNumber.M4K_UNUSED)
                        {
                            if (m_eScriptCmd == EM4CommandNumber.M4K_INIT_TEST_PARAMS)
                            {
                                m_eSimScriptState = ProtocolBase.SimScriptState.Start;
                                m_bSimScriptDischarge = false;
                                break;
                            }
                        }
                    }
                    break;
                case ProtocolBase.SimScriptState.Start:
                    m_eScriptCmd = this.GetNextScriptCommand();
                    if (m_eScriptCmd != EM4CommandNumber.M4K_UNUSED)
                    {
                        // In Start state each command sent must match the next script command
                        // exactly; a mismatch records an error and stops checking.
                        if (eCmd != m_eScriptCmd)
                        {
                            m_oInstrument.SimScriptErrMsg = "Dta7 Command does not match Script command.";
                            m_eSimScriptState = ProtocolBase.SimScriptState.End;
                        }
                        else if (eCmd == EM4CommandNumber.M4K_REQ_TEST_RESULTS)
                        {
                            string[] saScriptWords = m_sScriptLine.Split(' ');
                            m_eSimScriptState = ProtocolBase.SimScriptState.RequestResults;
                            // The first word of the script line is a timestamp, with a comma
                            // replaced by a dot before parsing. It becomes the base for the replay
                            // delays below.
                            m_oSimTime = DateTime.Parse(saScriptWords[0].Replace(',', '.'));
                        }
                    }
                    break;
                case ProtocolBase.SimScriptState.RequestResults:
                    m_eScriptCmd = this.GetNextScriptCommand();
                    if (m_eScriptCmd != EM4CommandNumber.M4K_UNUSED)
                    {
                        // Once a discharge pause has been seen, anything in the script other than
                        // a further results request ends the replay.
                        if (m_bSimScriptDischarge && m_eScriptCmd != EM4CommandNumber.M4K_REQ_TEST_RESULTS)
                        {
                            m_eSimScriptState = ProtocolBase.SimScriptState.End;
                        }
                        else if (m_eScriptCmd == EM4CommandNumber.M7K_PAUSE)
                        {
                            m_eSimScriptState = ProtocolBase.SimScriptState.Transition;
                            m_eSimScriptEvent = ProtocolBase.SimScriptEvent.Discharge;
                        }
                        else if (eCmd != EM4CommandNumber.M4K_REQ_TEST_RESULTS)
                        {
                            m_oInstrument.SimScriptErrMsg = "Expected Dta7 RequestResults command not received.";
                            m_eSimScriptState = ProtocolBase.SimScriptState.End;
                        }
                        else if (m_eScriptCmd == EM4CommandNumber.M4K_UPDATE_TEST_PARAMS)
                        {
                            m_eSimScriptState = ProtocolBase.SimScriptState.Transition;
                            m_eSimScriptEvent = ProtocolBase.SimScriptEvent.Update;
                        }
                        else if (m_eScriptCmd != EM4CommandNumber.M4K_REQ_TEST_RESULTS)
                        {
                            m_oInstrument.SimScriptErrMsg = "Unexpected Script command.";
                            m_eSimScriptState = ProtocolBase.SimScriptState.End;
                        }
                        else
                        {
                            // The replay waits for the recorded gap between this results request
                            // and the previous one. Example: 10:00:01.500 after 10:00:01.200
                            // sleeps 300 ms.
                            string[] saScriptWords = m_sScriptLine.Split(' ');
                            DateTime oScriptTime = DateTime.Parse(saScriptWords[0].Replace(',', '.'));
                            TimeSpan oScriptSpan = oScriptTime.Subtract(m_oSimTime);
                            Thread.Sleep((int) oScriptSpan.TotalMilliseconds);
                            m_oSimTime = oScriptTime;
                        }
                    }
                    break;
                case ProtocolBase.SimScriptState.Transition:
                    switch (m_eSimScriptEvent)
                    {
                        case ProtocolBase.SimScriptEvent.Update:
                            if (eCmd == EM4CommandNumber.M4K_UPDATE_TEST_PARAMS)
                            {
                                m_eSimScriptState = ProtocolBase.SimScriptState.Start;
                                m_eSimScriptEvent = ProtocolBase.SimScriptEvent.None;
                            }
                            break;
                        case ProtocolBase.SimScriptEvent.Discharge:
                            if (eCmd == EM4CommandNumber.M7K_PAUSE)
                            {
                                m_eSimScriptState = ProtocolBase.SimScriptState.Start;
                                m_eSimScriptEvent = ProtocolBase.SimScriptEvent.None;
                                m_bSimScriptDischarge = true;
                            }
                            break;
                        // After a NAK the instrument is expected to pause, and the script must
                        // also show a pause next. Any other command sent ends the replay with an
                        // error.
                        case ProtocolBase.SimScriptEvent.Nak:
                            if (eCmd == EM4CommandNumber.M7K_PAUSE)
                            {
                                m_eScriptCmd = this.GetNextScriptCommand();
                                if (m_eScriptCmd != EM4CommandNumber.M4K_UNUSED)
                                {
                                    if (m_eScriptCmd != EM4CommandNumber.M7K_PAUSE)
                                    {
                                        m_oInstrument.SimScriptErrMsg = "Dta7 Pause not matched by Script command.";
                                        m_eSimScriptState = ProtocolBase.SimScriptState.End;
                                    }
                                    else
                                    {
                                        m_eSimScriptState = ProtocolBase.SimScriptState.Start;
                                        m_eSimScriptEvent = ProtocolBase.SimScriptEvent.None;
                                    }
                                }
                            }
                            else
                            {
                                m_oInstrument.SimScriptErrMsg = "Dta7 failed to PAUSE after NAK script result.";
                                m_eSimScriptState = ProtocolBase.SimScriptState.End;
                            }
                            break;
                    }
                    break;
                case ProtocolBase.SimScriptState.End:
                    break;
            }
            // When results requests are being replayed, the script is read ahead to the
            // acknowledge line for this request. A third word of "15" marks it as a NAK.
            if (m_eSimScriptState == ProtocolBase.SimScriptState.RequestResults)
            {
                while ((m_sScriptLine = this.ReadScriptLine()) != null)
                {
                    // IndexOf must be greater than 0, so a marker at the very start of a line is
                    // not matched.
                    if (m_sScriptLine.IndexOf("<AckNakCharacter:") > 0)
                    {
                        string[] saScriptWords = m_sScriptLine.Split(' ');
                        if (saScriptWords[2] == "15")
                        {
                            m_bSimScriptNak = true;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Command code extraction method.
        /// </summary>
        /// <param name="oStream">Input stream to extract command from.</param>
        /// <returns>The command contained in the input stream.</returns>
        private ushort ExtractCommand(MemoryStream oStream)
        {
            // The command number is read in machine byte order from offset 0. An empty stream
            // makes this throw.
            return BitConverter.ToUInt16(oStream.ToArray(), 0);
        }
        /// <summary>
        /// Read next simulation script line
        /// </summary>
        /// <remarks>
        ///  - NULL for end of file.
        /// </remarks>
        /// <returns>One line of the script</returns>
        protected string ReadScriptLine()
        {
            string sLine = m_oInstrument.SimScript.ReadLine();
            if (sLine == null)
            {
                // Reaching the end of the script always sets the state to End, whatever the caller
                // was expecting.
                m_oInstrument.SimScriptErrMsg = "Unexpected end of script.";
                m_eSimScriptState = ProtocolBase.SimScriptState.End;
            }
            return (sLine);
        }
        /// <summary>
        /// Read lines in Simulation script till something useful found
        /// </summary>
        /// <remarks>
        /// Must be called from channel so that sScriptLine is exposed to it
        /// to advise it to handle Pause and Acknowledge properly.
        /// </remarks>
        /// <returns>The next script command, or M4K_UNUSED at the end of the script.</returns>
        protected EM4CommandNumber GetNextScriptCommand()
        {
            EM4CommandNumber eCmdCode = EM4CommandNumber.M4K_UNUSED;
            while ((m_sScriptLine = this.ReadScriptLine()) != null)
            {
                // Only lines with '>' after their first character are command lines. The third
                // space-separated word must be an integer command number, otherwise Parse throws.
                if (m_sScriptLine.IndexOf('>') > 0)
                {
                    string[] saScriptWords = m_sScriptLine.Split(' ');
                    eCmdCode = (EM4CommandNumber) Int32.Parse(saScriptWords[2]);
                    break;
                }
            }
            return (eCmdCode);
        }
    }

    /// <summary>
    /// Defines a general protocol exception.
    /// </summary>
    public class ProtocolException : Exception
    {
        /// <summary>
        /// Creates an instance of the object.
        /// </summary>
        public ProtocolException() : base()
        {
        }
    }

    /// <summary>
    /// Defines an Ack In Progress Exception class.
    /// </summary>
    public class AckInProgressException : Exception
    {
        /// <summary>
        /// Constructor. Used to create an AckInprogressException when the ACK
        /// InProgress is received in error.
        /// </summary>
        public AckInProgressException() : base()
        {
        }
    }
}
