/*
 * Adds a frequency to the power-factor result base, and it is written to XML on every save.
 * BasicCopy always copies that frequency, and it hands the other results to the base copy only
 * when bIncludeResults is true.
 */
using System.Xml;
using System.Xml.Serialization;  

using Obsaro.SFRA6DataModel.LocalizedStrings;


namespace Obsaro.SFRA6DataModel.model.Tests
{
	public class FdsResult  : PowerFactorTestBase
	{
		private double				m_dFrequency = double.MinValue;

        [XmlAttribute("frequency")]
        public double Frequency
		{
			get{return m_dFrequency;}
			set{m_dFrequency = value;}
		}

        public void BasicCopy(FdsResult oNewResult, Obsaro.SFRA6DataModel.DataModel oModel, bool bIncludeResults)
		{
			oNewResult.Frequency = m_dFrequency;

            if (bIncludeResults)
			{
				base.BasicCopy(oNewResult, oModel, bIncludeResults);					
			}
		}

	}
}
