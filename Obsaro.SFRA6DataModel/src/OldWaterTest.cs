/*
 * Holds legacy stator water-cooling readings (flow rate, inlet and outlet temperatures and
 * conductivities, and unit names) and converts them to a WaterCooling object. Numbers are parsed
 * into doubles when set and written back as strings. Unit names stay as strings until conversion,
 * where OldNPHelpers maps the flow unit to a flow-rate unit value and the inlet and outlet unit
 * names to conductivity unit values. OldRotatingMachinery stores the result as its CoolingDetail.
 */
using System.Xml.Serialization;
using System;

namespace Obsaro.SFRA6DataModel
{
	public class OldWaterTest : Convertible<WaterCooling>
	{
		[XmlAttribute("flow_rate")]
		public string FlowRate
		{
			get { return System.Convert.ToString(m_dFlowRate); }
			set { m_dFlowRate = obsaro_data.ConvertToDouble(value); }
		}
		
		[XmlAttribute("flow_units")]
		public string FlowUnits
		{
			get { return m_sFlowUnits; }
			set { m_sFlowUnits = value; }
		}
		
		/// <summary>
		/// This text is read only as the inlet conductivity unit, even though the attribute name is
		/// generic.
		/// </summary>
		[XmlAttribute("inlet_units")]
		public string InletUnits
		{
			get { return m_sInletUnits; }
			set { m_sInletUnits = value; }
		}
		
		[XmlAttribute("outlet_units")]
		public string OutletUnits
		{
			get { return m_sOutletUnits; }
			set { m_sOutletUnits = value; }
		}
		
		[XmlAttribute("stator_in_temp")]
		public string InletTemp
		{
			get { return System.Convert.ToString(m_dInletTemp); }
			set { m_dInletTemp = obsaro_data.ConvertToDouble(value); }
		}
		
		[XmlAttribute("stator_out_temp")]
		public string OutletTemp
		{
			get { return System.Convert.ToString(m_dOutletTemp); }
			set { m_dOutletTemp = obsaro_data.ConvertToDouble(value); }
		}
		
		[XmlAttribute("inlet_conductivity")]
		public string InletConductivity
		{
			get { return System.Convert.ToString(m_dInletConductivity); }
			set { m_dInletConductivity = obsaro_data.ConvertToDouble(value); }
		}
		
		[XmlAttribute("outlet_conductivity")]
		public string OutletConductivity
		{
			get { return System.Convert.ToString(m_dOutletConductivity); }
			set { m_dOutletConductivity = obsaro_data.ConvertToDouble(value); }
		}

		/// <summary>
		/// inlet_units and outlet_units feed only the conductivity unit fields, and the
		/// temperatures are copied as bare numbers with no unit of their own. Any numeric attribute
		/// left unset reaches WaterCooling as double.MinValue.
		/// </summary>
		public override WaterCooling ConvertObject()
		{
			return new WaterCooling()
			{
				FlowRate = m_dFlowRate,
				FlowUnits = OldNPHelpers.ConvertToEFlowRateUnits(m_sFlowUnits),
				InletTemp = m_dInletTemp,
				OutletTemp = m_dOutletTemp,
				InletConductivity = m_dInletConductivity,
				InletConductivityUnits = OldNPHelpers.ConvertToEConductivityUnits(m_sInletUnits),
				OutletConductivity = m_dOutletConductivity,
				OutletConductivityUnits = OldNPHelpers.ConvertToEConductivityUnits(m_sOutletUnits)
			};
		}

		public override WaterCooling ConvertObject(string value)
		{
			return new WaterCooling();
		}

		private string		m_sFlowUnits = string.Empty;
		private string		m_sInletUnits = string.Empty;
		private string		m_sOutletUnits = string.Empty;
		private double		m_dFlowRate = double.MinValue;
		private double		m_dInletTemp = double.MinValue;
		private double		m_dOutletTemp = double.MinValue;
		private double		m_dInletConductivity = double.MinValue;
		private double		m_dOutletConductivity = double.MinValue;
	}
}
