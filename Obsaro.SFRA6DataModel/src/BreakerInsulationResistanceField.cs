/*
 * Stores an insulation-resistance result for one breaker line: resistance in megohms, test
 * voltage, two readings T1 and T2, and Pi. The numeric fields start at Double.MinValue and their
 * DefaultValue attributes match, so an unset value is not written to XML and is left unchanged on
 * load. Copy always carries LineId, carries the five results only when asked, and then lets
 * RatedBase.BasicCopy finish the copy.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using Obsaro.Infrastructure;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel
{
	public class BreakerInsulationResistanceField : RatedBase, ICopyApparatus<BreakerInsulationResistanceField> 
	{
		public BreakerInsulationResistanceField() : base()
		{
			
		}
		
		[XmlAttribute("line-id")]
        public String LineId
		{
			get { return m_sLineId; }
			set { m_sLineId = value; }
		}

		[XmlAttribute("meg-ohms")]
        [DefaultValue(Double.MinValue)]
        public Double MegOhms
		{
			get { return m_dMegOhms; }
			set { m_dMegOhms = value; }
		}

		[XmlAttribute("volts")]
        [DefaultValue(Double.MinValue)]
        public Double Volts
		{
			get { return m_dIRVolts; }
			set { m_dIRVolts = value; }
		}

		[XmlAttribute("t1")]
        [DefaultValue(Double.MinValue)]
        public Double T1
		{
			get { return m_dIRT1; }
			set { m_dIRT1 = value; }
		}

		[XmlAttribute("t2")]
        [DefaultValue(Double.MinValue)]
        public Double T2
		{
			get { return m_dIRT2; }
			set { m_dIRT2 = value; }
		}

		[XmlAttribute("pi")]
        [DefaultValue(Double.MinValue)]
        public Double Pi
		{
			get { return m_dPi; }
			set { m_dPi = value; }
		}
		

		#region ICopyApparatus<BreakerInsulationResistanceField> Members

        public BreakerInsulationResistanceField Copy(DataModel oModel, bool bIncludeResults)
		{
            BreakerInsulationResistanceField oNew = new BreakerInsulationResistanceField();
            oNew.LineId = this.LineId;

			// Any result left out keeps Double.MinValue, so a copy made without results looks like
			// an untested field for the same line.
			if (bIncludeResults == true)
			{
				oNew.MegOhms = this.MegOhms;
				oNew.Pi = this.Pi;
				oNew.T1 = this.T1;
				oNew.T2 = this.T2;
				oNew.Volts = this.Volts;
            }
			
			base.BasicCopy(oNew, oModel, bIncludeResults);
			return oNew;
		}

		#endregion

        private String m_sLineId = String.Empty;
        private Double m_dMegOhms = Double.MinValue;
        private Double m_dIRVolts = Double.MinValue;
        private Double m_dIRT1 = Double.MinValue;
        private Double m_dIRT2 = Double.MinValue;
        private Double m_dPi = Double.MinValue;
    }
}
