/*
 * Adds frequency, reactance and resistance to the power-factor result base. Each uses
 * double.MinValue to mean not measured and is left out of the XML while it holds that value. Copy
 * builds a new instance and fills it only when results are requested.
 */
using System.Xml;
using System.Xml.Serialization;  

using Obsaro.SFRA6DataModel.LocalizedStrings;


namespace Obsaro.SFRA6DataModel.model.Tests
{
	public class VflrResults:PowerFactorTestBase
	{
		private double				m_dFrequency = double.MinValue;

		private double				m_dMeasuredReactance = double.MinValue;
		private double				m_dMeasuredResistance = double.MinValue;

		[XmlAttribute("frequency")]
		[System.ComponentModel.DefaultValueAttribute(double.MinValue)]
		public double Frequency
		{
			get{return m_dFrequency;}
			set{m_dFrequency = value;}
		}
		
		[XmlAttribute("reactance")]
		[System.ComponentModel.DefaultValueAttribute(double.MinValue)]
		public double Reactance
		{
			get{return m_dMeasuredReactance;}
			set{m_dMeasuredReactance = value;}
		}
		
		[XmlAttribute("resistance")]
		[System.ComponentModel.DefaultValueAttribute(double.MinValue)]
		public double Resistance
		{
			get{return m_dMeasuredResistance;}
			set{m_dMeasuredResistance = value;}
		}

		public VflrResults Copy(DataModel oModel, bool bIncludeResults) 
		{
			VflrResults oNewResult = new VflrResults();

			// When bIncludeResults is false, the new instance comes back with all its defaults,
			// including MinValue for the three values declared here.
			if(bIncludeResults)
			{
				BasicCopy(oNewResult, oModel, bIncludeResults);
				oNewResult.Frequency = this.Frequency;
				oNewResult.Reactance = this.Reactance;
				oNewResult.Resistance = this.Resistance;
			}

			return oNewResult;
		}
	}
}
