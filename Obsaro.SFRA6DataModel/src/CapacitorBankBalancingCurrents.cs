/*
 * Stores balancing currents measured on phases A, B and C of a capacitor bank, together with
 * DeltaI and its percentage form. All five values start at Double.MinValue as the "not measured"
 * mark, and Copy transfers them only when results are included.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using Obsaro.Infrastructure;

namespace Obsaro.SFRA6DataModel
{
	public class CapacitorBankBalancingCurrents : ICopyApparatus<CapacitorBankBalancingCurrents>
	{
		
		/// <summary>
		/// No DefaultValue attributes are declared here, so the serializer writes every value for
		/// each instance, including the Double.MinValue sentinel.
		/// </summary>
		Double m_dPhaseA_BalancingCurrent = Double.MinValue;
		Double m_dPhaseB_BalancingCurrent = Double.MinValue; 
		Double m_dPhaseC_BalancingCurrent = Double.MinValue; 
		Double m_dDeltaI = Double.MinValue; 
		Double m_PctDeltaI= Double.MinValue; 	


		
		[XmlAttribute("phaseA-balancing-current")]		
		public Double PhaseA_BalancingCurrent
		{
			get { return m_dPhaseA_BalancingCurrent; }
			set { m_dPhaseA_BalancingCurrent = value; }
		}

		[XmlAttribute("phaseB-balancing-current")]		
		public Double PhaseB_BalancingCurrent
		{
			get { return m_dPhaseB_BalancingCurrent; }
			set { m_dPhaseB_BalancingCurrent = value; }
		}

		[XmlAttribute("phaseC-balancing-current")]		
		public Double PhaseC_BalancingCurrent
		{
			get { return m_dPhaseC_BalancingCurrent; }
			set { m_dPhaseC_BalancingCurrent = value; }
		}

		[XmlAttribute("delta-i")]		
		public Double DeltaI
		{
			get { return m_dDeltaI; }
			set { m_dDeltaI = value; }
		}

		/// <summary>
		/// Stored as given. Nothing here derives DeltaI or PctDeltaI from the phase currents, so
		/// callers must keep them consistent.
		/// </summary>
		[XmlAttribute("pct-delta-i")]		
		public Double PctDeltaI
		{
            get { return m_PctDeltaI; }
            set { m_PctDeltaI = value; }
		}

		#region ICopyApparatus<CapacitorBankBalancingCurrents> Members

		public CapacitorBankBalancingCurrents Copy(DataModel oModel, bool bIncludeResults)
		{
			CapacitorBankBalancingCurrents oNew = new CapacitorBankBalancingCurrents();
			// Without results the copy holds five sentinels. oModel is not used.
			if (bIncludeResults == true)
			{
                oNew.PhaseA_BalancingCurrent = this.PhaseA_BalancingCurrent;
                oNew.PhaseB_BalancingCurrent = this.PhaseB_BalancingCurrent;
                oNew.PhaseC_BalancingCurrent = this.PhaseC_BalancingCurrent;
                oNew.DeltaI = this.DeltaI;
                oNew.PctDeltaI = this.PctDeltaI;
			}
			
			return oNew;
		}

		#endregion
	}
}
