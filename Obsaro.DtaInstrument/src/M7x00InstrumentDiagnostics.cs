using log4net;
using System.IO;
using System.Text;

using BelreLio;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// After reset, the instrument software will walk through the Power On Self Test (POST) process 
    /// which consists of a series of tests for each individual hardware module in the instrument. 
    /// The module host requests the test results one at a time from each module. The modules can be tested in 
    /// any order. The results returned by the module will return the module instance.  For example, the Signal Host
    /// in the test set has 2 Measure Boards. After the POST has run, the module should respond with either a 0 indicating 
    /// successfully completed test or 1 for a failed test. The module host will request the log file for any module 
    /// which has a failed test. The log file returned by the module should look very similar to the display on the LCD.
    /// 
    /// Send/Receive pairs will be: (interface message transmitted on behalf of application by Comm Host)
    ///   M4_POST_REQ <module ID>
    ///      OK - returns M4_POST_PASS + POSTStatus (Trailor)
    /// </summary>
    public class M7POST : M4ProtocolBase
    {
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(M7POST));

    public POSTModule ModuleID { get; set; }
    public short Sequence { get; set; }
        #region members
        private bool m_bModulePass;
        private byte[] m_abChunk;
        #endregion

        #region properties
    public bool ModulePass          { get { return m_bModulePass; } }
    public byte[] Chunk             { get { return m_abChunk; } }
        #endregion


        /// <summary>
        /// Sequence is left at 0, so a new request asks for the first block of the log unless the
        /// caller sets it.
        /// </summary>
        public M7POST(POSTModule eModuleID)
        {
            ModuleID = eModuleID;
        }

        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M7K_REQUEST_POST; }
        }

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            s_oLog.Debug(string.Format("POST Request, Module: {0}, Sequence: {1}", ModuleID, Sequence));
            // The length counts the request payload only: two shorts, ModuleID and Sequence, make
            // 4 bytes.
            oSerializer.ByteSerialize("Length",  (short)4);
            oSerializer.ByteSerialize("ModuleID", (short)ModuleID);
            oSerializer.ByteSerialize("Sequence", Sequence);
        }

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // Two bytes are held back from the remaining stream because the reply ends in a CRC16
            // trailer, so only the bytes before it are payload.
            long lLength = oSerializer.Stream.Length - oSerializer.Stream.Position - 2;        // payload length minus the crc16 (2 bytes)

            // Reset before parsing so that an empty or one-byte payload leaves an empty chunk and
            // a failed status rather than values from an earlier reply.
            m_abChunk = new byte[ 0 ];
            m_bModulePass = false;
            if (lLength >= 1)
            {
                byte bPassFail   = oSerializer.ByteDeserializeByte("PassFail");
                // On the wire 0 means the module passed and any other byte means it failed, so the
                // flag is inverted from the raw value.
                m_bModulePass = (bPassFail == (byte)0);
                // The pass/fail byte has been consumed; whatever follows up to the CRC is this
                // sequence's slice of the log text.
                lLength--;
                if (lLength >= 1)
                {
                    m_abChunk = oSerializer.ByteDeserializeByteArray("SequenceChunk", (int)lLength);
                }
            }
        }

        /// <summary>
        /// The simulated reply mirrors the real one: a pass/fail byte, then a fixed-size block
        /// holding this sequence's slice of a canned log.
        /// </summary>
        protected override void Simulate(ByteSerializer oSerializer)
        {
            // The block is always the full packet size; text shorter than that leaves zero bytes
            // at the end, which the reader receives as part of the chunk.
            byte[] abData = new byte[ M7x00Instrument.s_iM7x00MaxDataPacketSize ];
            for (int iIndex = 0; iIndex < M7x00Instrument.s_iM7x00MaxDataPacketSize; iIndex++)
                abData[iIndex] = (byte) 0;

            string sTmp = string.Empty;
            // A module not listed here writes no pass/fail byte, so the reply has only the data
            // block and the reader would take its first byte as the status.
            switch(ModuleID)
            {
                case POSTModule.TOS:
                    oSerializer.ByteSerialize("PassFail", (byte)0);
                    sTmp = GetModuleText(POSTModule.TOS);
                    break;

                case POSTModule.MOS:
                    oSerializer.ByteSerialize("PassFail", (byte)0);
                    sTmp = GetModuleText(POSTModule.MOS);
                    break;

                case POSTModule.SOS:
                    oSerializer.ByteSerialize("PassFail", (byte)0);
                    sTmp = GetModuleText(POSTModule.SOS);
                    break;

                case POSTModule.PFC:
                    oSerializer.ByteSerialize("PassFail", (byte)0);
                    sTmp = GetModuleText(POSTModule.PFC);
                    break;
            }

            sTmp = GetSequenceText(sTmp);
            // The slice must not encode to more bytes than the packet size, or CopyTo throws;
            // since slices are counted in characters, multi-byte UTF-8 text could overflow.
            System.Text.Encoding.UTF8.GetBytes(sTmp).CopyTo(abData, 0);           // move the log data into the array
            oSerializer.ByteSerialize("Chunk", abData);
        }

        /// <summary>
        /// Returns the slice of sText for the current Sequence, at most one packet in length. For
        /// example, with a packet size of 1024 and Sequence 1, characters 1024 to 2047 come back.
        /// </summary>
        private string GetSequenceText(string sText)
        {
            int iStart  = Sequence * M7x00Instrument.s_iM7x00MaxDataPacketSize;
            // When Sequence points past the end of the text, the length goes negative and
            // Substring throws, so callers should stop asking once a short or empty chunk comes
            // back.
            int iLength = sText.Length - iStart;
            iLength = (iLength > M7x00Instrument.s_iM7x00MaxDataPacketSize) ? M7x00Instrument.s_iM7x00MaxDataPacketSize : iLength;
            return sText.Substring(iStart, iLength);
        }

        private string GetModuleText(POSTModule eModule)
        {
            string result = string.Empty;

            switch(eModule)
            {
                case POSTModule.TOS:
                    result = "preboot memory tests\nPASSED\nFOUND     - Main Host 1     0980 Main Host EEPROM 24LC32A 0x56\nFOUND     - Main Host 1 0   0996 Communications EEPROM 24LC32A 0x55\nFOUND     - Main Host 1 1   0995 Fan Control EEPROM 24LC32A 0x51\nNOT FOUND - Main Host 1 2   0989 Main Reference EEPROM 24LC32A 0x50\nFOUND     - Main Host 1 3   0970 Back Plane EEPROM 24LC32A 0x57\nFOUND     - Main Host 1 3 0 0982 Front Panel - SRC/Meas EEPROM 24LC32A 0x53\nFOUND     - Main Host 1 3 1 0981 Front Panel - Input/Output EEPROM 24LC32A 0x55\nFOUND     - Main Host 1 3 2 0994 DCIR EEPROM 24LC32A 0x53\nNOT FOUND - Main Host 1 3 3 0997 Front Panel - Relay EEPROM 24LC32A 0x54\nFAILED\n";
                    break;

                case POSTModule.MOS:
                    result = "preboot memory tests\nPASSED\nFOUND     - Signal Host 1   0984 Signal Host EEPROM 24LC32A 0x50\nFOUND     - Signal Host 1 2 0985 Measure Channel 1 EEPROM 24LC32A 0x52\nFOUND     - Signal Host 1 2 0985 Measure Channel 2 EEPROM 24LC32A 0x53\nPASSED\nchannel 1, temp 42.74C (0x5351)\nchannel 1, rail 1 (+12V)  12.08V (0x0ce2) alert ok\nchannel 1, rail 2 (-12V) -12.00V (0x13e3) alert ok\nchannel 1, rail 3 (  5V)   4.97V (0x2d43) alert ok\nchannel 1, rail 4 ( -5V)  -4.96V (0x38de) alert ok\nchannel 1, rail 5 (  3V)   2.98V (0x4a9a)\nchannel 1, rail 6 (3.3V)   3.31V (0x6bc1)\nchannel 1, offset DAC      1.50V (0x77fe)\nchannel 2, temp 47.18C (0x5361)\nchannel 2, rail 1 (+12V)  12.07V (0x0ce1) alert ok\nchannel 2, rail 2 (-12V) -12.03V (0x13ed) alert ok\nchannel 2, rail 3 (  5V)   4.99V (0x2d50) alert ok\nchannel 2, rail 4 ( -5V)  -4.94V (0x38f9) alert ok\nchannel 2, rail 5 (  3V)   2.97V (0x4a91)\nchannel 2, rail 6 (3.3V)   3.29V (0x6bb5)\nchannel 2, offset DAC      1.50V (0x77fb)\nmeasurement boards test\nPASSED\n";
                    break;

                case POSTModule.SOS:
                    result = "preboot memory tests\nPASSED\nFOUND     - Signal Host 1   0984 Signal Host EEPROM 24LC32A 0x50\nFOUND     - Signal Host 1 2 0985 Measure Channel 1 EEPROM 24LC32A 0x52\nFOUND     - Signal Host 1 2 0985 Measure Channel 2 EEPROM 24LC32A 0x53\nNOT FOUND - Signal Host 1 1 0976 H.V. Source PSOC microcontroller - stage 3 CY8C28545 0x13\nFAILED\nchannel 1, temp 54.67C (0x537c)\nchannel 1, rail 1 (+12V)  12.15V (0x0cf5) alert ok\nchannel 1, rail 2 (-12V) -11.99V (0x13ed) alert ok\nchannel 1, rail 3 (  5V)   4.98V (0x2d46) alert ok\nchannel 1, rail 4 ( -5V)  -4.97V (0x38df) alert ok\nchannel 1, rail 5 (  3V)   2.99V (0x4aa4)\nchannel 1, rail 6 (3.3V)   3.29V (0x6bb1)\nchannel 1, offset DAC      1.50V (0x77fa)\nchannel 2, temp 58.55C (0x538a)\nchannel 2, rail 1 (+12V)  12.12V (0x0ced) alert ok\nchannel 2, rail 2 (-12V) -12.02V (0x13e2) alert ok\nchannel 2, rail 3 (  5V)   4.98V (0x2d45) alert ok\nchannel 2, rail 4 ( -5V)  -4.97V (0x38dd) alert ok\nchannel 2, rail 5 (  3V)   2.98V (0x4a97)\nchannel 2, rail 6 (3.3V)   3.32V (0x6bcf)\nchannel 2, offset DAC      1.50V (0x77fd)\nmeasurement boards test\nPASSED\n";
                    break;

                case POSTModule.PFC:
                    result = "ALLOK GOOD\n";
                    break;
            }

            return result;
        }
    }

    /// <summary>
    /// This message can be invoked to fetch a Power On Self Test status log file for any Module. 
    /// The Sequence Number field is used to start fetching the log starting at the desired index. The instrument 
    /// software Comm Host will return the first 1024 bytes of the logfile.  For example, if a Sequence Number of 10 
    /// is given, the instrument will return bytes 10240 to 1124.  If the logfile is not larger than 10240, 
    /// M4_POST_NO_DATA is returned.
    /// 
    /// Send/Receive pairs will be: (interface message transmitted on behalf of application by Comm Host)
    ///   M4_POST_LOG
    ///      OK - returns M4_POST_LOG_DATA + logfileLengthASCIIText (Trailor)
    ///      ERROR - returns M4_POST_NO_DATA
    /// </summary>
    public class M7RequestDiagnosticResults : M4ProtocolBase
    {
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(M7RequestDiagnosticResults));

        public DiagnosticResultsType ResultsType { get; set; }
        public short Sequence       { get; set; }
        public short TestNumber     { get; set; }

        #region members
        private byte[] m_abResultsChunk;
        #endregion

        #region properties
        public byte[] ResultsChunk { get { return m_abResultsChunk; } }
        #endregion

        public M7RequestDiagnosticResults(DiagnosticResultsType eResultsType)
        {
            ResultsType     = eResultsType;
        }

        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M7K_REQ_DIAG_RESULTS; }
        }

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            s_oLog.Debug(string.Format("Diagnostic Results Request, Type:{0}, Sequence: {1}", ResultsType.ToString(), Sequence));
            oSerializer.ByteSerialize("Length",         (short)4);
            oSerializer.ByteSerialize("ResultsType",    (short)ResultsType);
            oSerializer.ByteSerialize("Sequence",       Sequence);
        }

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // The same CRC16 trailer rule applies as for the POST reply: the last two bytes are
            // not results data.
            long lLength = oSerializer.Stream.Length - oSerializer.Stream.Position - 2;     // payload length minus the crc16 (2 bytes)

            // An empty payload leaves an empty chunk instead of the previous reply's data.
            m_abResultsChunk = new byte[ 0 ];
            if (lLength >= 1)
            {
                m_abResultsChunk = oSerializer.ByteDeserializeByteArray("SequenceChunk", (int)lLength);
            }
        }

        protected override void Simulate(ByteSerializer oSerializer)
        {
            byte[] abData = new byte[M7x00Instrument.s_iM7x00MaxDataPacketSize];
            for (int iIndex = 0; iIndex < M7x00Instrument.s_iM7x00MaxDataPacketSize; iIndex++)
                abData[ iIndex ] = (byte)0;

            string sTmp = string.Empty;
            // TestNumber sets how many entries the simulated list holds. For example, 3 gives
            // "1,P,2,S,3,P", because only test 2 is marked S.
            if (ResultsType == DiagnosticResultsType.TestResults)
            {
                for (int iTest = 1; iTest <= TestNumber; iTest++)
                {
                    if (sTmp.Length > 0)
                        sTmp += ",";

                    string sTestType = "P";
                    if (iTest == 2)
                        sTestType = "S";
                    sTmp += string.Format("{0},{1}", iTest, sTestType);
                }
            }
            else if (ResultsType == DiagnosticResultsType.LogFile)
            {
                sTmp = "Some data from M7100 for the logfile.";
            }

            // The same slicing rule applies as for POST: a Sequence past the end of the text makes
            // Substring throw.
            sTmp = GetSequenceText(sTmp);
            System.Text.Encoding.UTF8.GetBytes(sTmp).CopyTo(abData, 0);           // move the log data into the array
            oSerializer.ByteSerialize("ResultsChunk", abData);
        }

        private string GetSequenceText(string sText)
        {
            int iStart  = Sequence * M7x00Instrument.s_iM7x00MaxDataPacketSize;
            int iLength = sText.Length - iStart;
            iLength = (iLength > M7x00Instrument.s_iM7x00MaxDataPacketSize) ? M7x00Instrument.s_iM7x00MaxDataPacketSize : iLength;
            return sText.Substring(iStart, iLength);
        }
    }

    public class M7RequestDiagnosticsStatus : M4ProtocolBase
    {
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(M7RequestDiagnosticsStatus));

        public byte Status              { get; set; }
        public short TestNumber         { get; set; }
        public short NumberOfTests      { get; set; }

        public M7RequestDiagnosticsStatus() : base()
        {
        }

        protected override void Simulate(ByteSerializer oSerializer)
        {
            // These defaults are what the reply carries when no simulator is attached: status 0,
            // on test 0 of 10.
            int iStatus = 0;
            int iTestNumber = 0;
            int iNumberOfTests = 10;

            if (m_oSimulator != null)
            {
                m_oSimulator.M7DiagProgress(ref iStatus, ref iTestNumber, ref iNumberOfTests);
            }

            // The fields are written in the order DeserializeResponse reads them: a status byte,
            // then two shorts.
            oSerializer.ByteSerialize("Status", (byte)iStatus);
            oSerializer.ByteSerialize("Test Number", (short)iTestNumber);
            oSerializer.ByteSerialize("Number of Tests", (short)iNumberOfTests);
        }


        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M7K_REQ_DIAG_STATUS; }
        }

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            s_oLog.Debug("SerializeRequest");
            oSerializer.ByteSerialize("Length", (short)0);
        }

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // The reply carries no length check, so it must hold at least 5 payload bytes in this
            // order: status, test number, test count.
            Status = oSerializer.ByteDeserializeByte("Status");
            TestNumber = oSerializer.ByteDeserializeShort("Test Number");
            NumberOfTests = oSerializer.ByteDeserializeShort("Number of Tests");
        }
    }
}
