/*
 * Extends the breaker overall test with a connection string, bus length and insulator count. The
 * two numbers use Double.MinValue as the unset value, which DefaultValue keeps out of the XML.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using Obsaro.DtaCommon;
using Obsaro.Infrastructure;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel
{
	public class SF6OverallTest : BreakerOverallTestBase, ICopyApparatus<SF6OverallTest>
	{
		public SF6OverallTest() : base()
		{
        }

		[XmlAttribute("connection")]
		public String Connection
		{
			get { return m_sConnection; }
			set { m_sConnection = value; }
		}

  
		[XmlAttribute("bus-length")]
		[DefaultValue(double.MinValue)]
		public Double BusLength
		{
			get { return m_dBusLength; }
			set { m_dBusLength = value; }
		}

		[XmlAttribute("insulator-count")]
		[DefaultValue(double.MinValue)]
		public Double InsulatorCount
		{
			get { return m_dInsNum; }
			set { m_dInsNum = value; }
		}

		#region ICopyApparatus<SF6OverallTest> Members

		public SF6OverallTest Copy(DataModel oModel, bool bIncludeResults)
		{
			SF6OverallTest oNew = new SF6OverallTest();
			// This class has no result fields of its own, so all three values are copied whatever
			// bIncludeResults says. The flag only reaches the base copy.
			base.BasicCopy(oNew, oModel, bIncludeResults);
			oNew.Connection = this.Connection;
			oNew.BusLength = this.BusLength;
			oNew.InsulatorCount = this.InsulatorCount;
            return oNew;
		}

		#endregion

        private Double m_dBusLength = Double.MinValue;
        private Double m_dInsNum = Double.MinValue;
        private String m_sConnection = String.Empty;
	}
}
