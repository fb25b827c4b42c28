/*
 * Holds gas pressure, moisture and dew point readings for a breaker. Each uses Double.MinValue as
 * the "no reading" value, which the DefaultValue attributes keep out of the XML.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using Obsaro.Infrastructure;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel
{
	public class BreakerGasField : ICopyApparatus<BreakerGasField> 
	{
		public BreakerGasField() 
        {
        }

		[XmlAttribute("pressure")]
		[DefaultValue(Double.MinValue)]
		public Double Pressure
		{
			get { return m_dPressure; }
			set { m_dPressure = value; }
		}

		[XmlAttribute("moisture")]
		[DefaultValue(Double.MinValue)]
        public Double Moisture
		{
			get { return m_dMoisture; }
			set { m_dMoisture = value; }
		}

		[XmlAttribute("dew_point")]
        [DefaultValue(Double.MinValue)]
        public Double DewPoint
		{
			get { return m_dDewPoint; }
			set { m_dDewPoint = value; }
		}
		


		#region ICopyApparatus<BreakerGasField> Members

        /// <summary>
        /// oModel is not used. With bIncludeResults false the result is a fresh object whose three
        /// readings are all Double.MinValue, so a copy without results carries nothing from the
        /// source.
        /// </summary>
        public BreakerGasField Copy(DataModel oModel, bool bIncludeResults)
		{
			BreakerGasField oNew = new BreakerGasField();
			if (bIncludeResults == true)
			{
				oNew.Pressure = this.Pressure;
				oNew.Moisture = this.Moisture;
				oNew.DewPoint = this.DewPoint;
			}
			
			return oNew;
		}

		#endregion

        private Double m_dPressure = Double.MinValue;
        private Double m_dMoisture = Double.MinValue;
        private Double m_dDewPoint = Double.MinValue;

	}
}
