using System;
using System.Diagnostics;
using System.Text;
using BelreLio;
using System.Threading;
using log4net;
using Obsaro.DtaCommon;
using System.Reflection;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// Polls the data state. The reply is one state word followed by 19 further words, which are
	/// read only to consume the rest of the reply.
	/// </summary>
	public class M7CheckAckInProgress : M7DataStateBase
	{
		private static readonly ILog s_oLog = LogManager.GetLogger(typeof(M7CheckAckInProgress));

		public M7CheckAckInProgress()
		{
		}

		/// <summary>
		/// The command number tells the protocol base which instrument command this object
		/// represents; each class in this file returns its own value.
		/// </summary>
		protected override EM4CommandNumber CommandNumber
		{
			get { return EM4CommandNumber.M7K_CHECK_ACK_PROGRESS; }
		}

		protected override void SerializeRequest(BelreLio.ByteSerializer oSerializer)
		{
			s_oLog.Debug("SerializeRequest");
			// The Length field gives the number of request bytes that follow it; zero means the
			// request has no body.
			oSerializer.ByteSerialize("Length", (short)0);
		}

		protected override void DeserializeResponse(BelreLio.ByteSerializer oSerializer)
		{
			// The first reply word is cast directly to DATA_STATE and stored on the shared test
			// data, so a word with no matching enum member is kept as its raw number.
			m_oTestData.eDataState = (DATA_STATE)oSerializer.ByteDeserializeUshort("DataState");
			// The 19 here must match the 19 words Simulate writes; changing one without the other
			// shifts every read that follows.
			for (int counter = 0; counter < 19; counter++)
			{
				oSerializer.ByteDeserializeUshort(string.Format("Word {0}", counter));
			}

			// The state is logged only after it has been stored, so the message reflects the value
			// just read.
			s_oLog.Debug(string.Format("DataState: {0}", DecodeDataState()));
		}

		protected override void Simulate(BelreLio.ByteSerializer oSerializer)
		{
			// The simulated reply always reports data state 0, followed by 19 zero words.
			ushort usSimulatedDataState = 0;
			// The short delay keeps simulated polling loops from spinning.
			Thread.Sleep(16); // Simulate some delay
			oSerializer.ByteSerialize("DataState", usSimulatedDataState);
			for (int counter = 0; counter < 19; counter++)
			{
				oSerializer.ByteSerialize(string.Format("Word {0}", counter), 0);

			}
		}
	}

	/// <summary>
	/// Sends a request with no body; this class parses no reply fields, and its Simulate writes
	/// nothing.
	/// </summary>
	public class M7EndTestSession : M4ProtocolBase
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(M7EndTestSession));

		public M7EndTestSession()
		{
		}

		protected override EM4CommandNumber CommandNumber
		{
			get { return EM4CommandNumber.M7K_END_TEST_SESSION; }
		}

		protected override void SerializeRequest(BelreLio.ByteSerializer oSerializer)
		{
			log.Debug("SerializeRequest");
			oSerializer.ByteSerialize("Length", (short)0);
		}

		protected override void Simulate(BelreLio.ByteSerializer oSerializer)
		{
		}
	}

	/// <summary>
	/// Sends a fixed 20-byte zero body and reads a reserved block of the same default length back
	/// into FutureUse.
	/// </summary>
	public class M7ClearNAK : M4ProtocolBase
	{
		private static readonly log4net.ILog s_olog = log4net.LogManager.GetLogger(typeof(M7ClearNAK));

        /// <summary>
        /// The initial 20-byte array sets how many bytes the first reply reads, and each reply then
        /// replaces it with the array just read.
        /// </summary>
        private byte[] m_abFutureUse = new byte[20];
        public byte[] FutureUse
        {
            get { return m_abFutureUse; }
            set { m_abFutureUse = value; }
        }

        public M7ClearNAK()
        {
        }

        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M7K_CLEAR_NAK; }
        }

        protected override void SerializeRequest(BelreLio.ByteSerializer oSerializer)
        {
            // The request always sends 20 zero bytes; the FutureUse property is not used when
            // serializing.
            byte[] abFutureUse = new byte[20];

            s_olog.Debug("SerializeRequest");
            oSerializer.ByteSerialize("Length", (short)abFutureUse.Length);
            oSerializer.ByteSerialize("Future Use", abFutureUse); 
        }

        protected override void DeserializeResponse(BelreLio.ByteSerializer oSerializer)
        {
            // The number of bytes read comes from the current array's length. Assigning a
            // FutureUse of another size changes how much the next reply consumes.
            FutureUse = oSerializer.ByteDeserializeByteArray("Future Use", m_abFutureUse.Length);
        }

        protected override void Simulate(BelreLio.ByteSerializer oSerializer)
        {
            // The simulated reply is 20 zero bytes, which matches the default reply length read by
            // DeserializeResponse.
            oSerializer.ByteSerialize("Future Use", new byte[20]);
        }
	}

    /// <summary>
    /// Asks the instrument for its capability limits and flags, and fills an InstrumentCapabilities
    /// object with the reply.
    /// </summary>
    public class M7Capabilities : M4ProtocolBase
    {
        private static readonly log4net.ILog s_olog = log4net.LogManager.GetLogger(typeof(M7Capabilities));

        /// <summary>
        /// DeserializeResponse writes through the Capabilities getter, so if a caller assigns its
        /// own object here, that object is the one filled.
        /// </summary>
        private InstrumentCapabilities m_oInstumentCapability = new InstrumentCapabilities();
        public InstrumentCapabilities Capabilities { get { return m_oInstumentCapability; } set { m_oInstumentCapability = value; } }

        public M7Capabilities()
        {         
        }

        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M7K_CAPABILITIES; }
        }

        protected override void SerializeRequest(BelreLio.ByteSerializer oSerializer)
        {
            s_olog.Debug("SerializeRequest");
            // The request body is 40 reserved zero bytes, and the Length value matches the array
            // size.
            oSerializer.ByteSerialize("Length", (short)40);
            oSerializer.ByteSerialize("Future Use", new Byte[40]);
        }

        /// <summary>
        /// Reads must follow the instrument's field order and widths exactly: a 16-byte type
        /// string, flags as single bytes, limits and lead counts as shorts, then 120 reserved
        /// bytes.
        /// </summary>
        protected override void DeserializeResponse(BelreLio.ByteSerializer oSerializer)
        {
            // The type name occupies a fixed 16-byte field and is read up to its null terminator.
            Capabilities.InstrumentType = oSerializer.ByteDeserializeNullTerminatedString("M7 Instrument Type", 16);
            // Each flag is a single byte, and any non-zero value becomes true.
            Capabilities.HVPowerFactorCapable = oSerializer.ByteDeserializeByte("HV Power Factor Capable") != 0;
            Capabilities.MaxHV_ACVoltage = oSerializer.ByteDeserializeShort("Max AC Voltage");
            Capabilities.MinHV_ACVoltage = oSerializer.ByteDeserializeShort("Min AC Voltage");
            Capabilities.MaxLV_DFR_ACVoltage = oSerializer.ByteDeserializeShort("Max LV DFR AC Voltage");
            Capabilities.MinLV_DFR_ACVoltage = oSerializer.ByteDeserializeShort("Min LV DFR AC Voltage");
            Capabilities.MaxLV_ACVoltage = oSerializer.ByteDeserializeShort("Max LV AC Voltage");
            Capabilities.MinLV_ACVoltage = oSerializer.ByteDeserializeShort("Min LV AC Voltage");
            Capabilities.Max_DCVoltage = oSerializer.ByteDeserializeShort("Max DC Voltage");
            Capabilities.Min_DCVoltage = oSerializer.ByteDeserializeShort("Min DC Voltage");
            Capabilities.Max_DCAmps = oSerializer.ByteDeserializeShort("Max DC Amps");
            Capabilities.Min_DCAmps = oSerializer.ByteDeserializeShort("Min DC Amps");
            Capabilities.CapabilitiesSpecifiedHVLeads = oSerializer.ByteDeserializeShort("Max HV Leads");
            Capabilities.HasLV_ACVoltageSource = oSerializer.ByteDeserializeByte("Has LV AC Voltage Source") != 0;
            Capabilities.HasLV_DCVoltageSource = oSerializer.ByteDeserializeByte("Has LV DC Voltage Source") != 0;
            Capabilities.HasLV_ACCurrentSource = oSerializer.ByteDeserializeByte("Has LV AC Current Source") != 0;
            Capabilities.HasLV_DCCurrentSource = oSerializer.ByteDeserializeByte("Has LV DC Current Source") != 0;
            Capabilities.HasLV_DFRSource = oSerializer.ByteDeserializeByte("Has LV DFR Source") != 0;
            Capabilities.SupportsDFR = oSerializer.ByteDeserializeByte("Supports DFR") != 0;
            Capabilities.SupportsDFR_GST = oSerializer.ByteDeserializeByte("Supports DFR GST") != 0;
            Capabilities.LVSourceLeads = oSerializer.ByteDeserializeShort("Max LV Source Leads");
            Capabilities.LVMeasurementLeads = oSerializer.ByteDeserializeShort("Max LV Measurement Leads");
            // Reading the reserved block replaces FutureUse with a new 120-byte array on every
            // reply.
            Capabilities.FutureUse = oSerializer.ByteDeserializeByteArray("Future Use", 120);
        }

        protected override void Simulate(BelreLio.ByteSerializer oSerializer)
        {
            // "M7100" is padded with nulls to exactly 16 bytes so the fixed-width string read
            // consumes the whole field and finds a terminator.
            oSerializer.ByteSerialize("M7 Instrument Type", System.Text.Encoding.ASCII.GetBytes("M7100".PadRight(16, '\0')));
            oSerializer.ByteSerialize("HV Power Factor Capable", (byte)1);
            // Only the write order and widths matter to the reader; the label strings are names
            // for the serializer and are not matched against DeserializeResponse.
            oSerializer.ByteSerialize("Max AC Voltage", (short)12000);
            oSerializer.ByteSerialize("Min AC Voltage", (short)0);
            oSerializer.ByteSerialize("Max LV DFR AC Voltage", (short)0);
            oSerializer.ByteSerialize("Min LV DFR AC Voltage", (short)0);
            oSerializer.ByteSerialize("Max LV AC Voltage", (short)0);
            oSerializer.ByteSerialize("Min LV AC Voltage", (short)0);
            oSerializer.ByteSerialize("Max DC Voltage", (short)250);
            oSerializer.ByteSerialize("Min DC Voltage", (short)0);
            oSerializer.ByteSerialize("Max DC Current", (short)10);
            oSerializer.ByteSerialize("Min DC Amps", (short)0);
            oSerializer.ByteSerialize("Max HV Leads", (short)2);
            oSerializer.ByteSerialize("Has LV AC Voltage Source", (byte)1);
            oSerializer.ByteSerialize("Has LV DC Voltage Source", (byte)1);
            oSerializer.ByteSerialize("Has LV AC Current Source", (byte)1);
            oSerializer.ByteSerialize("Has LV DC Current Source", (byte)1);
            oSerializer.ByteSerialize("Has LV DFR Source", (byte)1);
            oSerializer.ByteSerialize("Supports DFR", (byte)1);
            oSerializer.ByteSerialize("Supports DFR GST", (byte)0);
            oSerializer.ByteSerialize("Max LV Source Leads", (short)4);
            oSerializer.ByteSerialize("Max LV Measurement Leads", (short)3);
            oSerializer.ByteSerialize("Future Use", new byte[120]);
        }
    }

    /// <summary>
    /// Requests the performance-verification list; with selector zero the reply gives a count,
    /// otherwise it describes the selected test.
    /// </summary>
    public class M7RequestPerformanceVerificationList : M4ProtocolBase
    {
        private static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(M7RequestPerformanceVerificationList));

        /// <summary>
        /// When this is zero, the reply carries only the status word; any other value makes the
        /// test details follow it.
        /// </summary>
        public ushort RequestSelector { get; set; }

        /// <summary>
        /// Length is declared as 26, which assumes this array stays 24 bytes long; a different
        /// length would send a body that no longer matches it.
        /// </summary>
        public byte[] Request_FutureUse = new byte[24];

        /// <summary>
        /// NumberOfTests and SelectorNumber share one field. Which meaning applies depends on
        /// RequestSelector.
        /// </summary>
        private ushort m_usStatus = 0;
        public ushort NumberOfTests { get { return m_usStatus; } set { m_usStatus = value; } }
        public ushort SelectorNumber { get { return m_usStatus; } set { m_usStatus = value; } }

        private ushort m_usTestID = 0;
        public ushort TestID { get { return m_usTestID; } set { m_usTestID = value; } }

        private String m_sNameOfTest = String.Empty;
        public String NameOfTest { get { return m_sNameOfTest; } set { m_sNameOfTest = value; } }

        /// <summary>
        /// With no modifier, this field is private.
        /// </summary>
        int m_iTimeEstimateInSeconds = 0;
        public int TimeEstimateInSeconds { get { return m_iTimeEstimateInSeconds; } set { m_iTimeEstimateInSeconds = value; } }

        private bool m_bSafetySwitchRequired = false;
        public bool SafetySwitchRequired { get { return m_bSafetySwitchRequired; } set { m_bSafetySwitchRequired = value; } }

        private ushort m_usRequiredCables = 0;
        public ushort RequiredCables { get { return m_usRequiredCables; } set { m_usRequiredCables = value; } }


        private byte[] m_abFutureUse_Response = new byte[80];
        public byte[] FutureUse_Response { get { return m_abFutureUse_Response; } set { m_abFutureUse_Response = value; } }

        public M7RequestPerformanceVerificationList()
        {
        }

        /// <summary>
        /// The selector given here decides both the request body and how much of the reply is
        /// parsed.
        /// </summary>
        public M7RequestPerformanceVerificationList(ushort usRequestSelector)
        {
            this.RequestSelector = usRequestSelector;
        }

        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M7K_REQUEST_PERFVERIFICATION_LIST; }
        }

        protected override void SerializeRequest(BelreLio.ByteSerializer oSerializer)
        {
            s_oLog.Debug("SerializeRequest");
            // 26 is the 2-byte selector plus 24 reserved bytes.
            oSerializer.ByteSerialize("Length", (short)26);
            // The selector is a ushort, so it fills the 2 bytes that the Length value counts
            // before the reserved block.
            oSerializer.ByteSerialize("ResultsType", this.RequestSelector);
            oSerializer.ByteSerialize("FutureUse", Request_FutureUse);
        }

        protected override void DeserializeResponse(BelreLio.ByteSerializer oSerializer)
        {
            // The status is read as a signed short and cast, so a raw 0xFFFF is stored as 65535.
            m_usStatus = (ushort)oSerializer.ByteDeserializeShort("Status");
            // With a non-zero selector, the test details take 41 bytes: a 2-byte ID, a 32-byte
            // name field, a 4-byte time estimate, a 1-byte flag and 2 bytes of cable count.
            if (this.RequestSelector > 0)
            {
                this.TestID = (ushort)oSerializer.ByteDeserializeShort("TestID");
                // The name field is always 32 bytes wide, and the text ends at the first null.
                this.NameOfTest = oSerializer.ByteDeserializeNullTerminatedString("NameOfTest", 32);
                this.TimeEstimateInSeconds = oSerializer.ByteDeserializeInt("TimeEstimateInSeconds");
                // Any non-zero byte means the safety switch is required.
                this.SafetySwitchRequired = oSerializer.ByteDeserializeByte("SafetySwitchDesired") > 0;
                this.RequiredCables = (ushort)oSerializer.ByteDeserializeShort("RequiredCables");
            }

            //Lose unused bytes
            long lFutureUseBytes = oSerializer.Stream.Length - 2L;
            // If every byte has already been read, the position is left at the end.
            if (oSerializer.Stream.Position < oSerializer.Stream.Length)
            {
                oSerializer.Stream.Position = lFutureUseBytes;

            }
        }
    }

    /// <summary>
    /// Same request and reply layout as the verification list, sent under the diagnostics command.
    /// </summary>
    public class M7RequestDiagnosticsList : M4ProtocolBase
    {
        private static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(M7RequestDiagnosticsList));

        public ushort RequestSelector { get; set; }

        public byte[] Request_FutureUse = new byte[24];

        /// <summary>
        /// As in the verification list, NumberOfTests and SelectorNumber both read and write this
        /// one field.
        /// </summary>
        private ushort m_usStatus = 0;
        public ushort NumberOfTests { get { return m_usStatus; } set { m_usStatus = value; } }
        public ushort SelectorNumber { get { return m_usStatus; } set { m_usStatus = value; } }

        private ushort m_usTestID = 0;
        public ushort TestID { get { return m_usTestID; } set { m_usTestID = value; } }

        private String m_sNameOfTest = String.Empty;
        public String NameOfTest { get { return m_sNameOfTest; } set { m_sNameOfTest = value; } }

        int m_iTimeEstimateInSeconds = 0;
        public int TimeEstimateInSeconds { get { return m_iTimeEstimateInSeconds; } set { m_iTimeEstimateInSeconds = value; } }

        private bool m_bSafetySwitchRequired = false;
        public bool SafetySwitchRequired { get { return m_bSafetySwitchRequired; } set { m_bSafetySwitchRequired = value; } }

        private ushort m_usRequiredCables = 0;
        public ushort RequiredCables { get { return m_usRequiredCables; } set { m_usRequiredCables = value; } }

        private byte[] m_abFutureUse_Response = new byte[80];
        public byte[] FutureUse_Response { get { return m_abFutureUse_Response; } set { m_abFutureUse_Response = value; } }

        public M7RequestDiagnosticsList()
        {
        }

        public M7RequestDiagnosticsList(ushort usRequestSelector)
        {
            this.RequestSelector = usRequestSelector;
        }

        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M7K_REQUEST_DIAG_LIST; }
        }

        protected override void SerializeRequest(BelreLio.ByteSerializer oSerializer)
        {
            s_oLog.Debug("SerializeRequest");
            oSerializer.ByteSerialize("Length", (short)26);
            oSerializer.ByteSerialize("ResultsType", this.RequestSelector);
            oSerializer.ByteSerialize("FutureUse", Request_FutureUse);
        }

        protected override void DeserializeResponse(BelreLio.ByteSerializer oSerializer)
        {
            // Parsing follows the verification-list layout exactly: a status word, then the
            // 41-byte test description only when RequestSelector is non-zero.
            m_usStatus = (ushort)oSerializer.ByteDeserializeShort("Status");
            if (this.RequestSelector > 0)
            {
                this.TestID = (ushort)oSerializer.ByteDeserializeShort("TestID");
                this.NameOfTest = oSerializer.ByteDeserializeNullTerminatedString("NameOfTest", 32);
                this.TimeEstimateInSeconds = oSerializer.ByteDeserializeInt("TimeEstimateInSeconds");
                this.SafetySwitchRequired = oSerializer.ByteDeserializeByte("SafetySwitchDesired") > 0;
                this.RequiredCables = (ushort)oSerializer.ByteDeserializeShort("RequiredCables");
            }

            //Lose unused bytes
            long lFutureUseBytes = oSerializer.Stream.Length - 2L;
            if (oSerializer.Stream.Position < oSerializer.Stream.Length)
            {
                oSerializer.Stream.Position = lFutureUseBytes;

            }
        }
    }

    /// <summary>
    /// Fetches one chunk of OLTC DRM results, selected by sequence number, and unpacks it into rows
    /// of three floats.
    /// </summary>
    public class M7RequestOltcDRMResults : M4ProtocolBase
    {
        private static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(M7RequestOltcDRMResults));

        /// <summary>
        /// Each result consists of three consecutive floats.
        /// </summary>
        public static int MeasurementsPerResult = 3;
        /// <summary>
        /// The sequence number picks which chunk to return; it is sent as a 4-byte int.
        /// </summary>
        public int SequenceNumber { get; set; }

        /// <summary>
        /// This value holds the byte count that leads the reply, and it sets how many floats are
        /// read.
        /// </summary>
        private short m_iBytesUsedInBuffer = 0;
        private short BytesUsedInBuffer { get { return m_iBytesUsedInBuffer; } set { m_iBytesUsedInBuffer = value; } }

        private float[,] m_afResultsChunk;
        private short m_iNumberOfResults = 0;
        public Int16 NumberOfResults { get { return m_iNumberOfResults; } set { m_iNumberOfResults = value; } }
        public float[,] OltcDRMPayload { get { return m_afResultsChunk; } set { m_afResultsChunk = value; } }

        public M7RequestOltcDRMResults(int iSequenceNumber)
        {
            this.SequenceNumber = iSequenceNumber;
        }

        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M7K_REQUEST_OLTCDRM_RESULTS; }
        }

        protected override void SerializeRequest(BelreLio.ByteSerializer oSerializer)
        {
            s_oLog.Debug(string.Format("M7RequestOltcDRMResults, Sequence: {0}", this.SequenceNumber));
            // 4 is the size of the int sequence number.
            oSerializer.ByteSerialize("Length", (short)4);
            oSerializer.ByteSerialize("SequenceNumber", this.SequenceNumber);
        }

        protected override void DeserializeResponse(BelreLio.ByteSerializer oSerializer)
        {

            // The reply begins with a short that gives the number of bytes that follow.
            BytesUsedInBuffer = oSerializer.ByteDeserializeShort("BytesUsedInBuffer");

            // Four bytes per float, three floats per result. For 40 bytes used, that is 10 floats
            // and 3 results; the leftover float is skipped by the repositioning below.
            Int32 iFloatsReturned = BytesUsedInBuffer / 4;
            // Integer division drops partial results, so 10 floats give 3 rows.
            NumberOfResults = (short)(iFloatsReturned / M7RequestOltcDRMResults.MeasurementsPerResult);

            // A new array is allocated on every reply; a byte count below 12 gives an array with
            // zero rows.
            this.OltcDRMPayload = new float[NumberOfResults, M7RequestOltcDRMResults.MeasurementsPerResult];
            for (int iResultCounter = 0; iResultCounter < NumberOfResults; iResultCounter++)
            {
                for (int iMeasurementCounter = 0; iMeasurementCounter < M7RequestOltcDRMResults.MeasurementsPerResult; iMeasurementCounter++)
                {
                    this.OltcDRMPayload[iResultCounter, iMeasurementCounter] =
                        oSerializer.ByteDeserializeFloat(string.Format("Result[{0},{1}]", iResultCounter, iMeasurementCounter));
                }
            }

            //Lose unused bytes
            long lFutureUseBytes = oSerializer.Stream.Length - 2L;
            if (oSerializer.Stream.Position < oSerializer.Stream.Length)
            {
                oSerializer.Stream.Position = lFutureUseBytes;

            }
        }

        protected override void Simulate(BelreLio.ByteSerializer oSerializer)
        {
            // Results per simulated chunk are (packet size − 2) / 12. A packet size of 512 gives
            // 42 results, or 126 floats.
            int iComputeArraySize = ((M7x00Instrument.s_iM7x00MaxDataPacketSize - 2) / ((M7RequestOltcDRMResults.MeasurementsPerResult) * 4));
            float[] afResultsChunk = new float[(iComputeArraySize) * M7RequestOltcDRMResults.MeasurementsPerResult];

            // Values encode result i and measurement j as i + j/10, and numbering continues across
            // sequences. With 42 results per chunk, sequence 1 starts at 43.1.
            int iStart = (SequenceNumber * iComputeArraySize) + 1;
            // The end is inclusive, so each chunk holds exactly iComputeArraySize results; with 42
            // results, sequence 0 covers 1 through 42.
            int iEnd = iStart + iComputeArraySize - 1;

            int iBuffIndex = 0;
            for (int i = iStart; i <= iEnd; i++)
            {
                for (int j = 1; j <= M7RequestOltcDRMResults.MeasurementsPerResult; j++)
                {
                    // The float division gives tenths, so i = 43 and j = 2 store 43.2.
                    afResultsChunk[iBuffIndex++] = i + (j / 10.0f);
                }
            }

            // The written size counts 2 extra bytes plus four per float: 126 floats give 506,
            // which DeserializeResponse reads as 126 floats, since 506 / 4 truncates to 126, and
            // therefore as 42 results.
            Int16 iBufferSize = (Int16)((2) + (afResultsChunk.Length * (4)));
            oSerializer.ByteSerialize("Buffer Size", iBufferSize);
            // The floats are written after the size with no padding, matching the nested row and
            // column read order.
            oSerializer.ByteSerialize("OltcDRM Result Chunk", afResultsChunk);
        }
    }

    /// <summary>
    /// Requests one packet-sized chunk of verification results or log text and returns its raw
    /// bytes.
    /// </summary>
    public class M7RequestPerformanceVerificationResults : M4ProtocolBase
    {
        private static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(M7RequestPerformanceVerificationResults));

        /// <summary>
        /// The chunk stays null until the first reply is parsed, and each reply replaces it.
        /// </summary>
        private byte[] m_abResultsChunk;
        public byte[] ResultsChunk
        {
            get { return m_abResultsChunk; }
        }

        public DiagnosticResultsType ResultsType { get; set; }
        public Int16 Sequence { get; set; }
        public Int16 TestNumber { get; set; }

        public M7RequestPerformanceVerificationResults(DiagnosticResultsType eResultsType)
        {
            ResultsType = eResultsType;
        }

        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M7K_REQ_VERIF_RESULTS; }
        }

        protected override void SerializeRequest(BelreLio.ByteSerializer oSerializer)
        {
            s_oLog.Debug(string.Format("Diagnostic Results Request, Type:{0}, Sequence: {1}", ResultsType.ToString(), this.Sequence));
            oSerializer.ByteSerialize("Length", (short)4);
            // The Length value of 4 covers two shorts: the results type, cast from its enum, and
            // the sequence number.
            oSerializer.ByteSerialize("ResultsType", (short)ResultsType);
            oSerializer.ByteSerialize("Sequence", Sequence);
        }

        protected override void DeserializeResponse(BelreLio.ByteSerializer oSerializer)
        {
            // Everything between the current position and the last two bytes is the chunk. It
            // stays an empty array when no such bytes remain.
            long lRemainingBytes = oSerializer.Stream.Length - oSerializer.Stream.Position - 2;
            m_abResultsChunk = new byte[] { };
            if (lRemainingBytes >= 1)
            {
                // The remaining count is cast to Int32 for the byte-array read.
                m_abResultsChunk = oSerializer.ByteDeserializeByteArray("SequenceChunk", (Int32)lRemainingBytes);
            }
        }

        protected override void Simulate(BelreLio.ByteSerializer oSerializer)
        {
            Byte[] abResultsChunk = new Byte[M7x00Instrument.s_iM7x00MaxDataPacketSize];
            for (int i = 0; i < M7x00Instrument.s_iM7x00MaxDataPacketSize; i++)
            {
                abResultsChunk[i] = 0;
            }
            String sText = "";

            // Only TestResults and Logfile produce text; any other type sends an all-zero buffer.
            if (ResultsType == DiagnosticResultsType.TestResults)
            {
                // Produces "1,P,2,P,…" up to TestNumber.
                for (int i = 1; i <= this.TestNumber; i++)
                {
                    if (sText.Length > 0)
                        sText += ",";
                    sText += String.Format("{0},P", i);
                }
            }
            else if (ResultsType == DiagnosticResultsType.Logfile)
            {
                sText = "Some data from M7100 for the logfile.";
            }

            // The text is cut to the requested window, so a sequence past the text's end is not
            // handled here.
            sText = GetSequenceText(sText);
            // The text goes into a zeroed packet-sized buffer; bytes past the text stay zero.
            System.Text.Encoding.UTF8.GetBytes(sText).CopyTo(abResultsChunk, 0);
            oSerializer.ByteSerialize("ResultsChunk", abResultsChunk);
        }

        private String GetSequenceText(String sText)
        {
            // Sequence selects one packet-sized window of the text. With 512-byte packets,
            // sequence 1 covers characters 512 to 1023. The start must not lie past the end of the
            // text, or Substring throws.
            int iStatingIndex = Sequence * M7x00Instrument.s_iM7x00MaxDataPacketSize;
            int iSequenceLength = sText.Length - iStatingIndex;
            // The last window is shorter: 600 characters at sequence 1 give start 512 and length
            // 88.
            iSequenceLength = iSequenceLength > M7x00Instrument.s_iM7x00MaxDataPacketSize ? M7x00Instrument.s_iM7x00MaxDataPacketSize : iSequenceLength;
            return sText.Substring(iStatingIndex, iSequenceLength);
        }
    }

    /// <summary>
    /// Polls verification progress; the reply is a status byte followed by the current test number
    /// and the test count.
    /// </summary>
    public class M7RequestPerformanceVerificationStatus : M4ProtocolBase
    {
        private static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(M7RequestPerformanceVerificationStatus));

        public byte Status { get; set; }
        public Int16 TestNumber { get; set; }
        public Int16 NumberOfTests { get; set; }

        public M7RequestPerformanceVerificationStatus()
        {
        }

        protected override void Simulate(BelreLio.ByteSerializer oSerializer)
        {
            // These defaults give the simulated reply status 0, test 0 of 3.
            int iStatus = 0;
            int iTestNumber = 0;
            int iNumberOfTests = 3;

            // When a simulator is attached it overrides the defaults: status 0, test 0 of 3.
            if (m_oSimulator != null)
                m_oSimulator.M7PerformanceVerification(ref iStatus, ref iTestNumber, ref iNumberOfTests);

            // The simulated reply is 5 bytes, one byte and two shorts, in the same order
            // DeserializeResponse reads them.
            oSerializer.ByteSerialize("Status", (byte)iStatus);
            oSerializer.ByteSerialize("Test Number", (short)iTestNumber);
            oSerializer.ByteSerialize("Number of Tests", (short)iNumberOfTests);
        }

        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M7K_REQ_VERIF_STATUS; }
        }

        protected override void SerializeRequest(BelreLio.ByteSerializer oSerializer)
        {
            s_oLog.Debug("SerializeRequest");
            oSerializer.ByteSerialize("Length", (short)0x0000);
        }

        protected override void DeserializeResponse(BelreLio.ByteSerializer oSerializer)
        {
            // The fields must be read as byte, short, short; any other width would shift every
            // field after it.
            Status = oSerializer.ByteDeserializeByte("Status");
            TestNumber = oSerializer.ByteDeserializeShort("Test Number");
            NumberOfTests = oSerializer.ByteDeserializeShort("Number of Tests");
        }
    }

    /// <summary>
    /// Reads calibration dates, line frequency, a firmware compatibility index and a reserved block
    /// from the instrument.
    /// </summary>
    public class M7RequestMiscConfig : M4ProtocolBase
    {
        private static readonly log4net.ILog s_olog = log4net.LogManager.GetLogger(typeof(M7RequestMiscConfig));

        private String m_sCalibrationDate;
        public String FactoryCalibrationDate { get { return m_sCalibrationDate; } set { m_sCalibrationDate = value; } }

        private String m_sCalibrationDueDate;
        public String FactoryCalibrationDueDate { get { return m_sCalibrationDueDate; } set { m_sCalibrationDueDate = value; } }

        /// <summary>
        /// The frequency is read as a 4-byte float.
        /// </summary>
        private float m_fLineFrequency = 0f;
        public float LineFrequency { get { return m_fLineFrequency; } set { m_fLineFrequency = value; } }

        /// <summary>
        /// The index is a 2-byte unsigned value read directly after the frequency.
        /// </summary>
        private ushort m_usFirmwareCompatibilityIndex = 0;
        public ushort FirmwareCompatibilityIndex { get { return m_usFirmwareCompatibilityIndex; } set { m_usFirmwareCompatibilityIndex = value; } }

        /// <summary>
        /// The 126-byte default sets how many reserved bytes the first reply reads.
        /// </summary>
        private byte[] m_abFutureUse = new byte[126];
        public byte[] FutureUse { get { return m_abFutureUse; } set { m_abFutureUse = value; } }

        public M7RequestMiscConfig()
        {
        }

        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M7K_REQUEST_MISC_CONFIG; }
        }

        protected override void SerializeRequest(BelreLio.ByteSerializer oSerializer)
        {
            s_olog.Debug("SerializeRequest");
            oSerializer.ByteSerialize("Length", (short)0);
        }

        protected override void DeserializeResponse(BelreLio.ByteSerializer oSerializer)
        {
            // Both dates are fixed 17-byte null-terminated fields. The number of reserved bytes
            // read afterwards follows the current FutureUse length.
            this.FactoryCalibrationDate = oSerializer.ByteDeserializeNullTerminatedString("Factory Calibration Date", 17);
            this.FactoryCalibrationDueDate = oSerializer.ByteDeserializeNullTerminatedString("Factory Calibration Due Date", 17);
            // The frequency and index read as 4 and 2 bytes, in that order, after the two 17-byte
            // date fields.
            this.LineFrequency = oSerializer.ByteDeserializeFloat("Line Frequency");
            this.FirmwareCompatibilityIndex = oSerializer.ByteDeserializeUshort("Firmware Compatibility Index");
            this.FutureUse = oSerializer.ByteDeserializeByteArray("Future Use", m_abFutureUse.Length);
        }

        protected override void Simulate(BelreLio.ByteSerializer oSerializer)
        {
            // Each simulated date string is padded with spaces to 17 characters to fill the
            // fixed-width field.
            oSerializer.ByteSerialize("Factory Calibration Date", "2016-10-11       ");
            oSerializer.ByteSerialize("Factory Calibration Due Date", "2017-10-11       ");
            // The simulated line frequency is 60.0.
            oSerializer.ByteSerialize("Line Frequency", (float)60.0);
            // The simulated index comes from the Version of the
            // M7100FirmwareCompatibilityMaximumIndex attribute, converted with Convert.ToUInt16,
            // so it changes only when that attribute does.
            oSerializer.ByteSerialize("Firmware Compatibility Index", Convert.ToUInt16(AttributesHelper.GetAttribute<M7100FirmwareCompatibilityMaximumIndex>().Version));            
            oSerializer.ByteSerialize("Future Use", new Byte[128]);
        }
    }

}
