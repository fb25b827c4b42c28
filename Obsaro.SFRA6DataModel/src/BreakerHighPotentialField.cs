/*
 * Records a high-potential test result for one breaker line: leakage current, AC and DC values,
 * the high-pot value and a pass/fail verdict. Each value starts at a sentinel that equals its
 * DefaultValue, so unset readings are left out of the XML and come back as the same sentinel on
 * load. Copy always keeps the line identity, keeps the results only on request, and then hands the
 * copy to RatedBase.BasicCopy.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using Obsaro.Infrastructure;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel
{
	public class BreakerHighPotentialField : RatedBase, ICopyApparatus<BreakerHighPotentialField> 
	{
		public BreakerHighPotentialField() : base()
		{
        }

        [XmlAttribute("line-id")]
        public String LineId
        {
            get { return m_sLineId; }
            set { m_sLineId = value; }
        }


        [XmlAttribute("micro-amps")]
        [DefaultValue(Double.MinValue)]
        public Double MicroAmps
		{
			get { return m_dMicroAmps; }
			set { m_dMicroAmps = value; }
		}

		[XmlAttribute("ac")]
        [DefaultValue(Double.MinValue)]
        public Double AC
		{
			get { return m_dAC; }
			set { m_dAC = value; }
		}

		[XmlAttribute("dc")]
        [DefaultValue(Double.MinValue)]
        public Double DC
		{
			get { return m_dDC; }
			set { m_dDC = value; }
		}

		[XmlAttribute("high-pot")]
        [DefaultValue(Double.MinValue)]
        public Double HighPot
		{
			get { return m_dHighPot; }
			set { m_dHighPot = value; }
		}

		[XmlAttribute("pass-fail")]        
        [DefaultValue(EPassFail.Undefined)]
        public EPassFail PassFail
		{
			get { return m_oPassFail; }
			set { m_oPassFail = value; }
		}


		#region ICopyApparatus<BreakerHighPotentialField> Members

        public BreakerHighPotentialField Copy(DataModel oModel, bool bIncludeResults)
		{
            BreakerHighPotentialField oNew = new BreakerHighPotentialField();
            oNew.LineId = this.LineId;

			// With bIncludeResults false, all five results stay at their sentinels
			// (Double.MinValue and EPassFail.Undefined), so the copy is a blank test for the same
			// line.
			if (bIncludeResults == true)
			{
				oNew.HighPot = this.HighPot;
				oNew.MicroAmps = this.MicroAmps;
				oNew.AC = this.AC;
				oNew.DC = this.DC;
				oNew.PassFail = this.PassFail;
			}
			
			base.BasicCopy(oNew, oModel, bIncludeResults);
			return oNew;
		}

		#endregion

        private String m_sLineId = String.Empty;
        private Double m_dMicroAmps = Double.MinValue;
        private Double m_dAC = Double.MinValue;
        private Double m_dDC = Double.MinValue;
        private Double m_dHighPot = Double.MinValue;
        private EPassFail m_oPassFail = EPassFail.Undefined;
	}
}
