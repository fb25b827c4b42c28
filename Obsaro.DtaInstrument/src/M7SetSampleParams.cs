using System;
using BelreLio;
using log4net;

namespace Obsaro.DtaInstrument 
{
    /* Loads the M7SampleParams structure which determines the settings that turn a particular sample rate
     * into a frequency.  These are determined when the PC determines the sample rate. For example:
     *      Frequency = 60Hz
     *      SamplesPerCycle = 128
     *      Sample Rate = Frequency * SamplesPerCycle = 60Hz * 128 = 38.4KHz
     *      
     * SMB = Supply Measurement Board
     * SSB = Source Signaling Board
     * 
     * Frequency:  In Hz. This is not used to generate the sample rate. It is retained for debugging.
     * SamplesPerCycle:  Power Source Controller FPGA uses this with the Frequency to generate the sample rate.
     * 
     * Since this command was ported over we are not currently using the other fields.  There settings will be
     * set by the PSC FPGA and/or SMB when this command is received
     */

    public class M7SetSampleParams : M4ProtocolBase 
    {
        Int16 m_iSMB_5338RefClockSource;
        Int16 m_iSMB_SCLKSource;
        Int16 m_iSMB_Enable5338CLK0Out;
        Int16 m_iSSB_5338RefClockSource;
        Int16 m_iSSB_SCLKSource;
        Int16 m_iSSB_Enable5338CLK0Out;
        float m_fFrequency;
        Int16 m_iADCClocksPerSample;
        Int32 m_iSamplesPerCycle;
        Int16 m_iOutputBufferMechanism;
        Int32 m_iFrequencyJumpSize;

        public Int16 SMB_5338RefClockSource
        {
            get { return m_iSMB_5338RefClockSource; }
            set { m_iSMB_5338RefClockSource = value; }
        }

        public Int16 SMB_SCLKSource
        {
            get { return m_iSMB_SCLKSource; }
            set { m_iSMB_SCLKSource = value; }
        }

        public Int16 SMB_Enable5338CLK0Out
        {
            get { return m_iSMB_Enable5338CLK0Out; }
            set { m_iSMB_Enable5338CLK0Out = value; }
        }

        public Int16 SSB_5338RefClockSource
        {
            get { return m_iSSB_5338RefClockSource; }
            set { m_iSSB_5338RefClockSource = value; }
        }

        public Int16 SSB_SCLKSource
        {
            get { return m_iSSB_SCLKSource; }
            set { m_iSSB_SCLKSource = value; }
        }

        public Int16 SSB_Enable5338CLK0Out
        {
            get { return m_iSSB_Enable5338CLK0Out; }
            set { m_iSSB_Enable5338CLK0Out = value; }
        }

        public float Frequency
        {
            get { return m_fFrequency; }
            set { m_fFrequency = value; }
        }

        public Int16 ADCClocksPerSample
        {
            get { return m_iADCClocksPerSample; }
            set { m_iADCClocksPerSample = value; }
        }

        public Int32 SamplesPerCycle
        {
            get { return m_iSamplesPerCycle; }
            set { m_iSamplesPerCycle = value; }
        }

        public Int16 OutputBufferMechanism
        {
            get { return m_iOutputBufferMechanism; }
            set { m_iOutputBufferMechanism = value; }
        }

        public Int32 FrequencyJumpSize
        {
            get { return m_iFrequencyJumpSize; }
            set { m_iFrequencyJumpSize = value; }
        }

        public M7SetSampleParams()
        {
            m_iSMB_5338RefClockSource = 0;
            m_iSMB_SCLKSource = 0;
            m_iSMB_Enable5338CLK0Out = 0;
            m_iSSB_5338RefClockSource = 0;
            m_iSSB_SCLKSource = 0;
            m_iSSB_Enable5338CLK0Out = 0;
            m_fFrequency = 0.0f;
            m_iADCClocksPerSample = 0;
            m_iSamplesPerCycle = 0;
            m_iOutputBufferMechanism = 0;
            m_iFrequencyJumpSize = 0;

        }

        protected override EM4CommandNumber CommandNumber
        { get { return EM4CommandNumber.M7K_SET_SAMPLE_PARAMS; } }
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(M7SetSampleParams));

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            s_oLog.Debug("SerializeRequest");

            // The declared length of 28 must match the field sizes in the order written: six Int16
            // fields (12), a float (4), an Int16 (2), an Int32 (4), an Int16 (2) and an Int32 (4),
            // for 12 + 4 + 2 + 4 + 2 + 4 = 28. Changing any field's type, or adding or removing a
            // field, means updating this number.
            oSerializer.ByteSerialize("Length", (short)28);
            oSerializer.ByteSerialize("SMB RefClock Source", m_iSMB_5338RefClockSource);
            oSerializer.ByteSerialize("SMB SCLK Source", m_iSMB_SCLKSource);
            oSerializer.ByteSerialize("SMB Enable Si5338 CLK0 Out", m_iSMB_Enable5338CLK0Out);
            oSerializer.ByteSerialize("SSB Ref Clock Source", m_iSSB_5338RefClockSource);
            oSerializer.ByteSerialize("SSB SCLK Source", m_iSSB_SCLKSource);
            oSerializer.ByteSerialize("SSB Enable Si5338 CLK0 Out", m_iSSB_Enable5338CLK0Out);
            // The frequency is sent as a 4-byte float, which the header comment says is kept for
            // debugging. The sample rate comes from the frequency together with the
            // samples-per-cycle value, for example 60 Hz × 128 = 7680 samples per second as the
            // product of these two numbers.
            oSerializer.ByteSerialize("Frequency", m_fFrequency);
            oSerializer.ByteSerialize("ADC Clocks Per Sample", m_iADCClocksPerSample);
            oSerializer.ByteSerialize("Samples Per Cycle", m_iSamplesPerCycle);
            oSerializer.ByteSerialize("Output Buffer Mechanism", m_iOutputBufferMechanism);
            oSerializer.ByteSerialize("Frequency Jump Size", m_iFrequencyJumpSize);
        }
    }
}
