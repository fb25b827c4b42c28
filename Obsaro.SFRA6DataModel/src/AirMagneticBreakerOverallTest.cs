/*
 * Holds the settings of an air-magnetic breaker overall test on top of BreakerOverallTestBase and
 * stores them as XML attributes. Copy clones it by letting the base class copy the shared fields
 * first, then adding Energize, Guard and ArcChutes.
 */
using System;
using System.Xml.Serialization;
using Obsaro.Infrastructure;

namespace Obsaro.SFRA6DataModel
{
    public class AirMagneticBreakerOverallTest : BreakerOverallTestBase, ICopyApparatus<AirMagneticBreakerOverallTest> 
	{
		public AirMagneticBreakerOverallTest() : base()
		{
            ArcChutes = EOnOff.Undefined;
		}

		public AirMagneticBreakerOverallTest(EOnOff eOnOff) : base()
		{			
			ArcChutes = eOnOff;
		}

        
		[XmlAttribute("eng")]
		public String Energize
		{
			get { return m_sEnergize; }
			set { m_sEnergize = value; }
		}
		[XmlAttribute("gar")]
		public String Guard
		{
			get { return m_sGuard; }
			set { m_sGuard = value; }
		}

		[XmlAttribute("arc_chutes")]
		public EOnOff ArcChutes
		{
			get { return m_eArcChutes; }
			set { m_eArcChutes = value; }
		}
		
		
		#region ICopyApparatus<AirMagneticBreakerOverallTest> Members

		public AirMagneticBreakerOverallTest Copy(DataModel oModel, bool bIncludeResults)
		{
            AirMagneticBreakerOverallTest oNew = new AirMagneticBreakerOverallTest(EOnOff.On);
			base.BasicCopy(oNew, oModel, bIncludeResults);
			oNew.Energize = this.Energize;
			oNew.Guard = this.Guard;
			oNew.ArcChutes = this.ArcChutes;
			return oNew;
		}

		#endregion

 		private String m_sEnergize = String.Empty;
		private String m_sGuard = String.Empty;

		private EOnOff m_eArcChutes;
	}

}
