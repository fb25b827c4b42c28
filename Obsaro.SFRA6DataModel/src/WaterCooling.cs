/*
 * Holds water-cooling readings as XML attributes: a flow rate with its unit, stator inlet and
 * outlet temperatures, and inlet and outlet conductivity with their units. Numeric readings start
 * at Constants.ciNullValueDouble and the unit enums at their default value. Copy treats every
 * field, units included, as a result: without bIncludeResults the copy is a fresh instance holding
 * only those defaults.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel
{
	public class WaterCooling: ICopyApparatus<WaterCooling>
	{
		/// <summary>
		/// FlowRate has no DefaultValue attribute, so it is written out even while it holds the
		/// null value.
		/// </summary>
		[XmlAttribute("flow-rate")]
		public double FlowRate
		{
			get {return m_dFlowRate;}
			set {m_dFlowRate = value;}
		}

		[XmlAttribute("flow-units")]
		public EFlowRateUnits FlowUnits
		{
			get {return m_eFlowUnit;}
			set {m_eFlowUnit = value;}
		}

		[XmlAttribute("inlet-units")]
		public EConductivityUnits InletConductivityUnits
		{
			get {return m_eInletConductivityUnits;}
			set {m_eInletConductivityUnits = value;}
		}

		[XmlAttribute("outlet-units")]
		public EConductivityUnits OutletConductivityUnits
		{
			get {return m_eOutletConductivityUnits;}
			set {m_eOutletConductivityUnits = value;}
		}

		/// <summary>
		/// With DefaultValue equal to the initial value, XmlSerializer omits stator-in-temp until a
		/// reading replaces the null value; the other three attributes marked this way behave
		/// alike.
		/// </summary>
		[XmlAttribute("stator-in-temp")]
		[DefaultValue(Constants.ciNullValueDouble)]
		public double InletTemp
		{
			get {return m_dInletTemp;}
			set {m_dInletTemp = value;}
		}

		[XmlAttribute("stator-out-temp")]
		[DefaultValue(Constants.ciNullValueDouble)]
		public double OutletTemp
		{
			get {return m_dOutletTemp;}
			set {m_dOutletTemp = value;}
		}

		[XmlAttribute("inlet-conductivity")]
		[DefaultValue(Constants.ciNullValueDouble)]
		public double InletConductivity
		{
			get {return m_dInletConductivity;}
			set {m_dInletConductivity = value;}
		}

		[XmlAttribute("outlet-conductivity")]
		[DefaultValue(Constants.ciNullValueDouble)]
		public double OutletConductivity
		{
			get {return m_dOutletConductivity;}
			set {m_dOutletConductivity = value;}
		}

		#region "Variables"
		private double m_dFlowRate = Constants.ciNullValueDouble;
		/// <summary>
		/// No initializer, so each unit enum starts at the enum's default value until set.
		/// </summary>
		private EFlowRateUnits m_eFlowUnit;
		private EConductivityUnits m_eInletConductivityUnits;
		private EConductivityUnits m_eOutletConductivityUnits;
		private double m_dInletTemp = Constants.ciNullValueDouble;
		private double m_dOutletTemp = Constants.ciNullValueDouble;
		private double m_dInletConductivity = Constants.ciNullValueDouble;
		private double m_dOutletConductivity = Constants.ciNullValueDouble;		
		#endregion

		#region "ICopyApparatus<WaterCooling> Members"
		public WaterCooling Copy(DataModel oModel, bool bIncludeResults)
		{
			WaterCooling oReturn = new WaterCooling();

			if (bIncludeResults)
			{
				oReturn.FlowUnits = this.FlowUnits;
				oReturn.InletConductivityUnits = this.InletConductivityUnits;
				oReturn.OutletConductivityUnits = this.OutletConductivityUnits;

				oReturn.FlowRate = this.FlowRate;
				oReturn.InletTemp = this.InletTemp;
				oReturn.OutletTemp = this.OutletTemp;
				oReturn.InletConductivity = this.InletConductivity;
				oReturn.OutletConductivity = this.OutletConductivity;
			}

			return oReturn;
		}
		#endregion
	}
}
