/*
 * Holds a power-factor test for a live-tank current transformer, identified by phase, line id and
 * cap id, with a circuit description that starts at Ignore. Copy copies these four identity values
 * unconditionally and leaves everything else to CorrectedPowerFactorTestBase.BasicCopy, so
 * bIncludeResults only affects what the base copies.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using Obsaro.DtaCommon;
using Obsaro.Infrastructure;

namespace Obsaro.SFRA6DataModel
{       
	public class LiveTankCTTest : CorrectedPowerFactorTestBase, ICopyApparatus<LiveTankCTTest>
	{	
		public LiveTankCTTest() : base()
		{
		}

		
		[XmlAttribute("phase")]
		public String Phase
		{
			get { return m_sPhase; }
			set { m_sPhase = value; }
		}

		[XmlAttribute("line-id")]
		public String LineId
		{
			get { return m_sLineId; }
			set { m_sLineId = value; }
		}

		[XmlAttribute("cap-id")]
		public String CapId
		{
			get { return m_sCapId; }
			set { m_sCapId = value; }
		}	

		/// <summary>
		/// No DefaultValue is set, so an Ignore value is written to the XML too.
		/// </summary>
		[XmlAttribute("circuit-description")]
		public ECircuitDescription CircuitDescription
		{
			get { return m_eCircuitDescription; }
			set { m_eCircuitDescription = value; }
		}	
			

		#region ICopyApparatus<LiveTankCTTest> Members

		public LiveTankCTTest Copy(DataModel oModel, bool bIncludeResults)
		{
			LiveTankCTTest oNew = new LiveTankCTTest();

			oNew.Phase = this.Phase;
			oNew.LineId = this.LineId;
			oNew.CapId = this.CapId;
			oNew.CircuitDescription = this.CircuitDescription;

			base.BasicCopy (oNew, oModel, bIncludeResults);
			return oNew;
		}

		#endregion

		
		
		private String m_sPhase = String.Empty;
		private String m_sLineId = String.Empty;		
		private String m_sCapId = String.Empty;
		private ECircuitDescription m_eCircuitDescription = ECircuitDescription.Ignore;
	}

}
