/*
 * Shared base for the breaker overall tests. It adds a line id, a bushing id and a retired circuit
 * field on top of CorrectedPowerFactorTestBase.
 */
using System;
using System.Xml.Serialization;
using Obsaro.DtaCommon;
using Obsaro.Infrastructure;

namespace Obsaro.SFRA6DataModel
{
	public abstract class BreakerOverallTestBase : CorrectedPowerFactorTestBase 
	{	
		protected BreakerOverallTestBase() : base()
		{
		}

        [XmlAttribute("line-id")]
        public String LineId
		{
			get { return m_sLineId; }
			set { m_sLineId = value; }
		}
		
		[Obsolete("circuit")]
        public ECircuitDescription Circuit
		{
			get { return m_oCircuit;  }
			set { m_oCircuit = value; }
		}

        [XmlAttribute("bushing-id")]
        public Guid BushingId
        {
            get { return m_BushingId; }
            set { m_BushingId = value; }
        }

		/// <summary>
		/// Subclasses call this from their Copy. It sets LineId and BushingId on the new object and
		/// then passes it to CorrectedPowerFactorTestBase.BasicCopy; the retired Circuit value is
		/// not carried over.
		/// </summary>
		protected void BasicCopy(BreakerOverallTestBase oNew, DataModel oModel, bool bIncludeResults)
		{					
            oNew.LineId = this.LineId;
            oNew.BushingId = BushingId;

			base.BasicCopy (oNew, oModel, bIncludeResults);			
		}		
		
		//This is obsolete.  But must be here for older files.  It has been replaced by the Line Id property.
		private ECircuitDescription m_oCircuit = ECircuitDescription.Ignore;
        private String m_sLineId = String.Empty;
        private Guid m_BushingId = Guid.Empty;
	}

}
