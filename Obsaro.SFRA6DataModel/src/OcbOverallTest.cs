/*
 * Extends the breaker overall test with bus length, insulator count and a Tli result. All three
 * use Double.MinValue as the unset value, which DefaultValue keeps out of the XML.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using Obsaro.DtaCommon;
using Obsaro.Infrastructure;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel
{
	public class OcbOverallTest : BreakerOverallTestBase, ICopyApparatus<OcbOverallTest>
	{	
		public OcbOverallTest() : base()
		{
        }

		[XmlAttribute("bus-length")]
        [DefaultValue(Double.MinValue)]
        public Double BusLength
		{
			get { return m_dBusLength; }
			set { m_dBusLength = value; }
		}

		[XmlAttribute("insulator-count")]
        [DefaultValue(Double.MinValue)]
        public Double InsulatorCount
		{
			get { return m_dInsNum; }
			set { m_dInsNum = value; }
		}

		[XmlAttribute("tli")]
        [DefaultValue(Double.MinValue)]
        public Double Tli
		{
			get { return m_dTli; }
			set { m_dTli = value; }
		}
		

		#region ICopyApparatus<OcbOverallTest> Members

		public OcbOverallTest Copy(DataModel oModel, bool bIncludeResults)
		{
			OcbOverallTest oNew = new OcbOverallTest();
			base.BasicCopy(oNew, oModel, bIncludeResults);
			oNew.BusLength = this.BusLength;
			oNew.InsulatorCount = this.InsulatorCount;

			// Bus length and insulator count are always copied. Tli alone is treated as a result,
			// so a copy without results keeps Tli at Double.MinValue.
			if (bIncludeResults == true)
			{
				oNew.Tli = this.Tli;
			}
            return oNew;
		}

		#endregion

        private Double m_dBusLength = Double.MinValue;
        private Double m_dInsNum = Double.MinValue;
        private Double m_dTli = Double.MinValue;
	}
}
