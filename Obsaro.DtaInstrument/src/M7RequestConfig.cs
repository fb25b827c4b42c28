/*
 * Queries the M7 for its configuration. The request has an empty payload, and DeserializeResponse
 * reads six null-terminated text fields into the description, three module versions, the firmware
 * quality and the serial number. Simulate writes values under the same field names and in the same
 * order.
 */
using System;

using BelreLio;
using log4net;


namespace Obsaro.DtaInstrument 
{
    public class M7RequestConfig : M4ProtocolBase 
    {
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(M7RequestConfig));

        /// <summary>
        /// All six strings start empty, so a caller sees empty text rather than null until a
        /// response is read.
        /// </summary>
        private string m_sDescription = string.Empty;
        private string m_sMainModuleVersion = string.Empty;
        private string m_sMeasurementModuleVersion = string.Empty;
        private string m_sSourceModuleVersion = string.Empty;
        private string m_sQuality = string.Empty;
        private string m_sSerialNumber = string.Empty;

        public M7RequestConfig() {}

        public string Description
        {
            get { return m_sDescription; }
            set { m_sDescription = value; }
        }

        public string MainModuleVersion
        {
            get { return m_sMainModuleVersion; }
            set { m_sMainModuleVersion = value; }

        }

        public string MeasurementModuleVersion
        {
            get { return m_sMeasurementModuleVersion; }
            set { m_sMeasurementModuleVersion = value; }
        }

        public string SourceModuleVersion
        {
            get { return m_sSourceModuleVersion; }
            set { m_sSourceModuleVersion = value; }
        }

        public string Quality
        {
            get { return m_sQuality; }
            set { m_sQuality = value; }
        }

        public string SerialNumber
        {
            get { return m_sSerialNumber; }
            set { m_sSerialNumber = value; }
        }

        protected override EM4CommandNumber CommandNumber
        { get { return EM4CommandNumber.M7K_REQUEST_CONFIG; } }

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            s_oLog.Debug("SerializeRequest");
            oSerializer.ByteSerialize("Length", (short)0);
        }

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // The second argument is the fixed size of each field; the sizes 32, 16, 16, 16, 16
            // and 64 total 160 bytes. Fields are read strictly in this order, so changing one size
            // or moving a line shifts every field after it.
            Description = oSerializer.ByteDeserializeNullTerminatedString("Description", 32);
            MainModuleVersion = oSerializer.ByteDeserializeNullTerminatedString("Main Module Version", 16);
            MeasurementModuleVersion = oSerializer.ByteDeserializeNullTerminatedString("Measurement Module Version", 16);
            SourceModuleVersion = oSerializer.ByteDeserializeNullTerminatedString("Source Module Version", 16);
            Quality = oSerializer.ByteDeserializeNullTerminatedString("Firmware Quality", 16);
            SerialNumber = oSerializer.ByteDeserializeNullTerminatedString("M7100 Serial Number", 64);
        }

        protected override void Simulate(ByteSerializer oSerializer)
        {
            // Writes the fields in the order DeserializeResponse reads them. Every value except
            // the serial number is padded with trailing spaces.
            oSerializer.ByteSerialize("Description", "Simulated M7                    ");
            oSerializer.ByteSerialize("Main Module Version", "1.0.0           ");
            oSerializer.ByteSerialize("Measurement Module Version", "1.0.0           ");
            oSerializer.ByteSerialize("Source Module Version", "1.0.0           ");
            oSerializer.ByteSerialize("Firmware Quality", "GOOD            ");
            oSerializer.ByteSerialize("M7100 Serial Number", "20003");
        }
    }
}
