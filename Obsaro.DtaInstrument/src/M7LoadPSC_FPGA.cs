/*
 * Sends the M7 load-PSC-FPGA command with no payload, so SerializeRequest writes only a zero
 * length field.
 */
using BelreLio;
using log4net;

namespace Obsaro.DtaInstrument 
{
    /* This will reload the Power Source Controller FPGA.  No argument */

    public class M7LoadPSC_FPGA : M4ProtocolBase 
    {
        public M7LoadPSC_FPGA() {}

        protected override EM4CommandNumber CommandNumber
        { get { return EM4CommandNumber.M7K_LOAD_PSC_FPGA; } }
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(M7LoadPSC_FPGA));

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            s_oLog.Debug("SerializeRequest");
            // Zero because the command carries no arguments after the length.
            oSerializer.ByteSerialize("Length", (short)0);
        }
    }
}
