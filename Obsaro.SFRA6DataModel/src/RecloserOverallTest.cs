/*
 * Extends the breaker overall test with a single Tli result, which is unset at Double.MinValue and
 * then left out of the XML.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using Obsaro.DtaCommon;
using Obsaro.Infrastructure;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel
{
    public class RecloserOverallTest : BreakerOverallTestBase, ICopyApparatus<RecloserOverallTest>
	{	
		public RecloserOverallTest() : base()
		{
        }		

		[XmlAttribute("tli")]
        [DefaultValue(Double.MinValue)]
        public Double Tli
		{
			get { return m_dTli; }
			set { m_dTli = value; }
		}
		

		#region ICopyApparatus<RecloserOverallTest> Members

		public RecloserOverallTest Copy(DataModel oModel, bool bIncludeResults)
		{
			RecloserOverallTest oNew = new RecloserOverallTest();
			base.BasicCopy(oNew, oModel, bIncludeResults);
			// Tli is copied only with results. The base copy above has already set the line and
			// bushing ids.
			if (bIncludeResults == true)
			{
				oNew.Tli = this.Tli;
			}
			return oNew;
		}

		#endregion

        private Double m_dTli = Double.MinValue;
    }

}
