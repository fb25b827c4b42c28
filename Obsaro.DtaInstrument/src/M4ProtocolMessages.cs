using log4net;
using System;

using BelreLio;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// This message is used to update the test voltage and frequency during a PF test.
    /// 
    /// Send/Receive pairs will be: (interface message transmitted on behalf of application by Comm Host)
    /// M4_UPDATE_TEST         ( M4UpdateTest          ->    M4_NO_RESPONSE (No payload) )
    /// </summary>
    public class M4UpdateTest : M4ProtocolBase
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(M4UpdateTest));

        public ushort mode_latch1;
        public ushort mode_latch2;
        public Int16 reference_type;
        public Int16 ac_dc_test;
        public Int16 enable_volt_correct;
        public Int16 test_phase;
        public Int16 test_voltage_or_current;
        public UInt16 voltage_or_current_scale;
        public Int16 voltage_or_current_range;
        public float frequency;
        public UInt16 samples_to_avg;

        public M4UpdateTest()
        {
            mode_latch1                 = 0;
            mode_latch2                 = 0;
            reference_type              = 0;
            ac_dc_test                  = 0;
            enable_volt_correct         = 0;
            test_phase                  = 0;
            test_voltage_or_current     = 0;
            voltage_or_current_scale    = 0;
            voltage_or_current_range    = 0;
            frequency                   = 0.0F;
            samples_to_avg              = 0;
        }

        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M4K_UPDATE_TEST_PARAMS; }
        }

        protected override void SerializeRequest( ByteSerializer oSerializer )
        {
            log.Debug(string.Format("Phase: {0}, Volts: {1}, Freq: {2}, Samples: {3}, ML2: {4}, VoltCorr: {5}", (EPowerFactorTestPhase)test_phase, test_voltage_or_current, frequency, samples_to_avg, (EModeLatch2)mode_latch2, (EVoltageCorrection)enable_volt_correct));
            // The length 22 covers ten fields: nine 2-byte fields and a 4-byte float make 18 + 4 =
            // 22.
            oSerializer.ByteSerialize("Length", (short)22);
            // samples_to_avg is logged but not sent, so the field list here must stay in step with
            // the length above if it is ever added.
            oSerializer.ByteSerializeAllNamed(  "ModeLatch1", mode_latch1,
                                                "ModeLatch2", mode_latch2,
                                                "ReferenceType", reference_type,
                                                "AcDcTest", ac_dc_test,  
                                                "EnableVoltCorrect", enable_volt_correct,
                                                "TestPhase", test_phase, 
                                                "TestVoltageOrCurrent", test_voltage_or_current,  
                                                "VoltageOrCurrentScale", voltage_or_current_scale,  
                                                "VoltageOrCurrentRange", voltage_or_current_range,  
                                                "Frequency", frequency );
        }

        /// <summary>
        /// There is no response to this command, so the simulator writes nothing.
        /// </summary>
        protected override void Simulate(ByteSerializer oSerializer)
        {
            // don't simulate anything for this command
        }
    }


    /// <summary>
    /// This message is used to initialize the current source test. And begin the safety loop circuitry of the instrument.
    /// 
    /// Send/Receive pairs will be:
    /// 
    /// M4_INITCS_TEST_PARAMS	( M4InitCSTestParams	-> M4_INITCS_TEST_ACK + InitCSTestParamsReply (No payload)
    /// </summary>
    public class M7InitializeCurrentSourceTest : M4ProtocolBase
    {
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(M7InitializeCurrentSourceTest));

        public short iTestType;
        public short iVoltageSource;
        public short iBeeperEnable;
        public short iStrobeEnforce;
        public short iSafetySwitchEnforce;
        public short iLvInsertEnforce;
        public short iTargetCurrent;
        public short iCurrentLimit;
        public UInt16 iVoltageLimit;
        public short iExtra;
        public float fExtRefCapacitance;
        public float fExtRefResistance;
        public float fExtRefPwrFactor;

        public M7InitializeCurrentSourceTest()
        {
            // The trailing comments name the firmware constants each default value stands for.
            iTestType               = 0; //HRTEST_AC
            iVoltageSource          = 0; //HRV_SOURCE_INTERNAL
            iBeeperEnable           = 1; //HRENABLE
            iStrobeEnforce          = 1; //HRENABLE
            iSafetySwitchEnforce    = 1; //HRENABLE
            iLvInsertEnforce        = 1; //HRENABLE
            iTargetCurrent          = 0;
            iVoltageLimit           = 0;
            iCurrentLimit           = 0;
            iExtra                  = 0;
            fExtRefCapacitance      = 0.0F;
            fExtRefResistance      = 0.0F;
            fExtRefPwrFactor        = 0.0F;
        }

        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M7K_INITCS_TEST_PARAMS; }
        }

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            s_oLog.Debug("SerializeRequest");
            // The length 32 covers ten 2-byte fields and three 4-byte floats: 20 + 12 = 32.
            oSerializer.ByteSerialize("Length", (short)32);
            // The order here is the wire order. Unlike the voltage-source message, CurrentLimit
            // comes before the unsigned VoltageLimit.
            oSerializer.ByteSerializeAllNamed(  "TestType", iTestType,
                                                "VoltageSource", iVoltageSource,
                                                "BeeperEnable", iBeeperEnable,
                                                "StrobeEnforce", iStrobeEnforce,
                                                "SafetySwitchEnforce", iSafetySwitchEnforce,
                                                "LV_insert_enforce", iLvInsertEnforce,
                                                "TargetCurrent", iTargetCurrent,
                                                "CurrentLimit", iCurrentLimit,
                                                "VoltageLimit", iVoltageLimit,
                                                "Extra", iExtra,
                                                "ExtRefCap", fExtRefCapacitance,
                                                "ExtRefRes", fExtRefResistance,
                                                "ExtRefPwrFactor", fExtRefPwrFactor);
        }
    }

    /// <summary>
    /// This message can be invoked to start the sudden pause in test voltage application (SPTVA) for an active CS timer. 
    /// 
    /// Send/Receive pairs will be:
    /// 
    /// M7K_PAUSE ( M7Pause -> M7K_PAUSE ) (no payload)
    /// </summary>
    public class M7Pause : M4ProtocolBase
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(M7Pause));

        public M7Pause()
        {
        }

        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M7K_PAUSE; }
        }

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            log.Debug("SerializeRequest");
            oSerializer.ByteSerialize("Length", (short) 0);
        }
    }

    /// <summary>
    /// This message is used to initialize the voltage source test. And begin the safety loop circuitry of the instrument.
    /// 
    /// Send/Receive pairs will be:
    /// 
    /// M7K_INITVS_TEST_PARAMS	( M7InitVsTestParams	-> M7K_INIT_TEST_ACK + InitVSTestParamsReply (No payload)
    /// </summary>
    public class M7InitializeVoltageSourceTest : M4ProtocolBase
    {
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(M7InitializeVoltageSourceTest));

        public short iTestType;
        public short iVoltageSource;
        public short iBeeperEnable;
        public short iStrobeEnforce;
        public short iSafetySwitchEnforce;
        public short iLvInsertEnforce;
        public short iTargetVoltage;
        public short iVoltageLimit;
        public short iCurrentLimit;
        public short iExtra;
        public float fExtRefCapacitance;
        public float fExtRefResistance;
        public float fExtRefPwrFactor;

        public M7InitializeVoltageSourceTest()
        {
            iTestType               = 0; //HRTEST_AC
            iVoltageSource          = 0; //HRV_SOURCE_INTERNAL
            iBeeperEnable           = 1; //HRENABLE
            iStrobeEnforce          = 1; //HRENABLE
            iSafetySwitchEnforce    = 1; //HRENABLE
            iLvInsertEnforce        = 1; //HRENABLE
            iTargetVoltage          = 0;
            iVoltageLimit           = 0;
            iCurrentLimit           = 0;
            iExtra                  = 0;
            fExtRefCapacitance      = 0.0F;
            fExtRefResistance      = 0.0F;
            fExtRefPwrFactor        = 0.0F;
        }

        protected override EM4CommandNumber CommandNumber
        {
            // This message uses an M4 command number, while the current-source variant uses an M7K
            // one.
            get { return EM4CommandNumber.M4K_INIT_TEST_PARAMS; }
        }

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            s_oLog.Debug("SerializeRequest");
            // The length 32 matches the current-source message: ten shorts and three floats.
            oSerializer.ByteSerialize("Length", (short)32);
            oSerializer.ByteSerializeAllNamed(  "TestType", iTestType,
                                                "VoltageSource", iVoltageSource,
                                                "BeeperEnable", iBeeperEnable,
                                                "StrobeEnforce", iStrobeEnforce,
                                                "SafetySwitchEnforce", iSafetySwitchEnforce,
                                                "LV_insert_enforce", iLvInsertEnforce,
                                                "TargetVoltage", iTargetVoltage,
                                                "VoltageLimit", iVoltageLimit,
                                                "CurrentLimit", iCurrentLimit,
                                                "Extra", iExtra,
                                                "ExtRefCap", fExtRefCapacitance,
                                                "ExtRefRes", fExtRefResistance,
                                                "ExtRefPwrFactor", fExtRefPwrFactor);
        }
    }

    /// <summary>
    /// This message is used to tell the M7100, M7250 or M7300 to begin a firmware update transfer.
    /// 
    /// Send/Receive pairs will be:
    /// 
    /// M7K_FW_INITIATE ( M7FwInitiateTransfer -> M7K_FW_IN_PROGRESS) (no payload)
    /// </summary>
    public class M7FwInitiateTransfer : M4ProtocolBase
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(M7FwInitiateTransfer));

        private int m_iFilelength;
        private byte[] m_aData;

        public M7FwInitiateTransfer(int iFilelength, byte[] aData)
        {
            m_iFilelength   = iFilelength;
            m_aData         = aData;
        }

        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M7K_FW_INITIATE; }
        }

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            log.Debug("SerializeRequest");
            // The length counts the 4-byte file length field plus the variable data bytes; aData
            // must not be null.
            oSerializer.ByteSerialize("Length",     (short)(4 + m_aData.Length));
            // This is serialized as an int, so it takes the 4 bytes counted in Length.
            oSerializer.ByteSerialize("Filelength", m_iFilelength);
            oSerializer.ByteSerialize("Filename",   m_aData);
        }
    }

    /// <summary>
    /// This message is used to send firmware block to be applied to the current firmware update transfer.
    /// 
    /// Send/Receive pairs will be:
    /// 
    /// M7K_FW_BLOCK ( M7FwTransferBlock -> M7K_FW_IN_PROGRESS) (no payload)
    /// </summary>
    public class M7FwTransferBlock : M4ProtocolBase
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(M7FwTransferBlock));

        private byte[] m_aData;

        public M7FwTransferBlock(byte[] aData)
        {
            m_aData = aData;
        }

        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M7K_FW_BLOCK; }
        }

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            log.Debug("SerializeRequest");
            // The length is cast to short, so a block must hold at most 32767 bytes or the length
            // field wraps.
            oSerializer.ByteSerialize("Length",     (short)m_aData.Length);
            oSerializer.ByteSerialize("Data",       m_aData);
        }
    }

    /// <summary>
    /// gives the list of active leads to the comm host.  The comm host will route data to the Measurement boards based on data in this message.
    /// 
    /// Send/Receive pairs will be:
    /// 
    /// M4K_LEAD_CONFIGURATION ( long -> X )
    /// </summary>
    public class M7LeadConfiguration : M4ProtocolBase
    {
        private UInt16 m_uEnergizedLeads;
        private UInt16 m_uMeasuredLeads;
        private UInt16 m_uGuardedLeads;
        private UInt16 m_uFloatedLeads;
        private UInt16 m_uCalibrateLeads;

        public M7LeadConfiguration( UInt16 uEnergizedLeads, UInt16 uMeasuredLeads, UInt16 uGuardedLeads, UInt16 uFloatedLeads, UInt16 uCalibrateLeads )
        {
            m_uEnergizedLeads   = uEnergizedLeads;
            m_uMeasuredLeads    = uMeasuredLeads;
            m_uGuardedLeads     = uGuardedLeads;
            m_uFloatedLeads     = uFloatedLeads;
            m_uCalibrateLeads   = uCalibrateLeads;
        }

        /// <summary>
        /// This function provides the comm host with a listing of all active lead assignments. 
        /// The comm host will direct data to the sources based on the list of active leads.
        /// 
        /// Send/Receive pairs will be: (interface message transmitted on behalf of application by Comm Host)
        /// M4_LEAD_CONFIGURATION   ->  M4_NO_RESPONSE
        /// </summary>
        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M7K_LEAD_CONFIGURATION; }
        }

        protected override void SerializeRequest( ByteSerializer oSerializer )
        {
            // The length 10 covers five 2-byte lead masks.
            oSerializer.ByteSerialize("Length",         (short)10);
            oSerializer.ByteSerialize("EnergizedLeads", m_uEnergizedLeads );
            // The padded field names appear to serve only as labels; the wire order is the call
            // order shown here.
            oSerializer.ByteSerialize("MeasuredLeads ", m_uMeasuredLeads );
            oSerializer.ByteSerialize("GuardedLeads  ", m_uGuardedLeads );
            oSerializer.ByteSerialize("FloatedLeads  ", m_uFloatedLeads );
            oSerializer.ByteSerialize("CalibrateLeads", m_uCalibrateLeads );
        }
    }

    /// <summary>
    /// This function can be invoked to start a performance verification tests.
    /// 
    /// Send/Receive pairs will be: (interface message transmitted on behalf of application by Comm Host)
    ///     M7K_REQ_VERIF_START  -> M7K_REQ_VERIF_START + M4_STATUS
    /// </summary>
    public class M7StartPerformanceVerification : M4ProtocolBase
    {
        private static readonly ILog s_olog = LogManager.GetLogger(typeof(M7StartPerformanceVerification));

        public M7StartPerformanceVerification()
        {
        }

        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M7K_REQ_VERIF_START; }
        }

        protected override void SerializeRequest( ByteSerializer oSerializer )
        {
            s_olog.Debug("SerializeRequest");
            oSerializer.ByteSerialize("Length", (short)0);
        }
    }

    /// <summary>
    /// Send/Receive pairs will be: (interface message transmitted on behalf of application by Comm Host)
    /// 
    /// M7K_START_DIAGS - ( M7K_DIAG_STATUS )
    /// </summary>
    public class M7StartDiagnostics : M4ProtocolBase
    {
        private static readonly ILog s_olog = LogManager.GetLogger(typeof(M7StartDiagnostics));

        public M7StartDiagnostics() 
            : base()
        {
        }

        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M7K_START_DIAGS; }
        }

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            s_olog.Debug("SerializeRequest");
            oSerializer.ByteSerialize("Length", (short)0);
        }
    }

    /// <summary>
    /// This message will initialize a Start Test session
    /// 
    /// Send/Receive pairs will be:
    /// 
    /// M4K_START_TEST ( M4StartTestSession -> M4K_START_TEST_ACK + M4StartTestSessionReply  (No payload) )
    /// </summary>
    public class M7StartTestSession : M4ProtocolBase
    {
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(M7StartTestSession));

        #region members
        private short m_iNumTestStartMsgs;
        private short m_iReservedForFutureUse;
        #endregion

        #region properties
        /// <summary>
        /// The getter and setter share one backing field, so the two names always hold the same
        /// value.
        /// </summary>
        public short NumStartTestMsgs { get { return m_iNumTestStartMsgs; } set{ m_iNumTestStartMsgs = value; } }
        public short ReservedForFutureUse { get { return m_iReservedForFutureUse; } set { m_iReservedForFutureUse = value; } }
        #endregion

        public M7StartTestSession()
        {
        }

        /// <summary>
        /// The reserved word defaults to 0 and is still sent, so the payload is always 4 bytes.
        /// </summary>
        public M7StartTestSession( short iNumTestStartMsgs, short iReservedForFutureUse = (short)( 0 ) )
        {
            NumStartTestMsgs        = iNumTestStartMsgs;
            ReservedForFutureUse    = iReservedForFutureUse;
        }

        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M7K_START_TEST_SESSION; }
        }

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            s_oLog.Debug("SerializeRequest");
            oSerializer.ByteSerialize("Length", (short)( 4 ));
            oSerializer.ByteSerialize("NumStartMsgs", NumStartTestMsgs);
            oSerializer.ByteSerialize("ReservedForFutureUse", ReservedForFutureUse);
        }
    }

    /// <summary>
    /// This message will set the date and time on the instrument
    /// </summary>
    public class M7SetDateTime : M4ProtocolBase
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(M7SetDateTime));

        #region properties
        public UInt32 SecondsSince1970_01_01 { get; set; }
        #endregion

        public M7SetDateTime()
        {
        }

        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M7K_SET_DATETIME; }
        }

        protected override void SerializeRequest( ByteSerializer oSerializer )
        {
            log.Debug( string.Format("M7SetDateTime, Seconds Since January 1, 1970: {0}", SecondsSince1970_01_01) );
            // The length 4 matches a single UInt32 seconds count, which runs out in 2106.
            oSerializer.ByteSerialize("Length",                         (short)4);
            oSerializer.ByteSerialize("Seconds Since January 1, 1970",  SecondsSince1970_01_01);
        }

        /// <summary>
        /// This command is sent without a simulated reply body.
        /// </summary>
        protected override void Simulate(ByteSerializer oSerializer)
        {
            // don't simulate anything for this command
        }
    }
}
