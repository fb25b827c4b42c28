/*
 * Requests the front-panel cable status bits and answers per-cable queries from the stored 16-bit
 * word. The request carries only a zero length. The response fills PanelStatusData, and Simulate
 * writes the simulator's cable bits when a simulator is present.
 */
using Obsaro.DtaCommon;

using BelreLio;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// Summary description for RequestPanelCableStatus.
	/// </summary>
	public class RequestPanelCableStatus : M4ProtocolBase
	{
        private static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(RequestPanelCableStatus));

		private ushort m_usPanelStat;
		public RequestPanelCableStatus()
		{
		}

		public ushort PanelStatusData
		{
			get{ return m_usPanelStat; }
		}

        /// <summary>
        /// Return the cable status for a particular cable.
        /// </summary>
        public ECableStatus FrontPanelCableStatus(ECables eCable)
        {
			// HV and LOW always report UNDEFINED, whatever the bits hold.
			if( eCable == ECables.HV || eCable == ECables.LOW)
			{
				return ECableStatus.UNDEFINED;
			}

            // Each other ECables value acts as a bit mask, so a value of 4 tests bit 2. Before any
            // response the word is 0, and every cable reads CABLE_OUT.
            if ((m_usPanelStat & (int)eCable) > 0)
            {
                return ECableStatus.CABLE_IN;
            }
            else
            {
                return ECableStatus.CABLE_OUT;
            }
        }

		protected override EM4CommandNumber CommandNumber
		{
			get { return EM4CommandNumber.M7K_REQ_FRONT_PANEL_STAT; }
		}

		protected override void SerializeRequest
			( ByteSerializer	oSerializer		)
		{
            s_oLog.Debug("SerializeRequest");

			oSerializer.ByteSerialize( "Length",			(short)0	);
		}
		protected override void DeserializeResponse
			( ByteSerializer	oSerializer		)
		{
			m_usPanelStat	= oSerializer.ByteDeserializeUshort( "FrontPanelCableStatBits"	);
		}

        protected override void Simulate(ByteSerializer oSerializer)
        {
            if (m_oSimulator != null)
            {
                oSerializer.ByteSerialize("CableStatBits", m_oSimulator.CableStat);
            }
        }

	}
}
