/*
 * Holds reactor nameplate data in an older XML attribute layout and copies it into a
 * ReactorNameplate. Each property maps to one XML attribute. Text values are stored as they are
 * read. Numeric values are parsed into double or int fields by the obsaro_data converters on set,
 * and turned back into text on get. Once the properties are filled, ConvertObject translates the
 * text codes into enums through OldNPHelpers and fills in a reactor configuration from the phase
 * count.
 */
using System;

using System.Xml.Serialization;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
	/// <summary>
	/// A flat holder whose public string properties are the only serialized surface; the backing
	/// fields keep either raw text or already-parsed numbers.
	/// </summary>
	public class OldRTNameplate
	{
		#region Methods

		/// <summary>
		/// Converts the old object to the new Nameplate object. Only 
		/// used for converting my very recent sFRAdata.xml files.
		/// </summary>
		/// <param name="oNew">The new object corresponding to this object</param>
		/// <param name="sExeFolder">The folder that contains the Exe for SFRA for looking up Mfrs in Mfrs file</param>
		public void ConvertObject(ReactorNameplate oNew, string sExeFolder)
		{
			// The manufacturer text is resolved by OldNPHelpers, which is also handed the exe
			// folder; the other helper calls take only the stored code.
			oNew.Mfr = OldNPHelpers.ConvertMfr(sExeFolder, m_sMfr);
			// Numeric fields are copied raw, so a value never set reaches the new object as its
			// MinValue marker, not as zero.
			oNew.YearOfMfg =  m_iYearOfMfg;
			oNew.ReactorConfiguration = OldNPHelpers.ConvertToReactorConfig(m_sConfig);
			oNew.ClassName = OldNPHelpers.ConvertToClass(m_sClass);
			oNew.Coolant = OldNPHelpers.ConvertToEcoolant(m_sCoolant);
			oNew.TankType = OldNPHelpers.ConvertToTankType(m_sTankType);
			oNew.KV = m_dKV;
			oNew.Phases = OldNPHelpers.ConvertToNumPhases(m_iPhases);
			// A single-phase reactor is forced to Inseparable_Phases here, replacing whatever the
			// config attribute produced, before the remaining fields are copied.
			if (oNew.Phases == ENumPhases.Single)
			{
				oNew.ReactorConfiguration = EReactorConfig.Inseparable_Phases;
			}
			oNew.MfgLocation = m_sMfgLocation;
			oNew.BIL = m_dBIL;
			oNew.Weight = m_dWeight;
			oNew.WeightUnits = OldNPHelpers.ConvertToWeightUnits(m_sWeightUnits);
			oNew.OilVolume = m_dOilVolume;
			oNew.VolumeUnits = OldNPHelpers.ConvertToOilVolUnits(m_sVolumeUnits);
			oNew.Va0 = m_dVa0;
			oNew.Va1 = m_dVa1;
			oNew.Va2 = m_dVa2;
			oNew.Va3 = m_dVa3;
			oNew.VaUnits = OldNPHelpers.ConvertToVAUnits(m_sVaUnits);
			oNew.Impedance = m_dImpedance;
			oNew.OhmicReactance = m_sOhmicReactance;
			oNew.LtcVolume =m_dLTCVol;
			oNew.LtcUnits =OldNPHelpers.ConvertToWeightUnits(m_sLtcUnits);
			oNew.CoreType = OldNPHelpers.ConvertToReactorCoreType(m_sCoreType);
			oNew.ReactanceUnits = OldNPHelpers.ConvertToReactorOhmUnits(m_sReactanceUnits);
			oNew.Type = OldNPHelpers.ConvertToReactorType(m_sType);
			// Set generic ReactorConfiguration if blank
			if (oNew.ReactorConfiguration == EReactorConfig.Undefined)
			{
				if (oNew.Phases == ENumPhases.Single)
				{
					oNew.ReactorConfiguration = EReactorConfig.Inseparable_Phases;
				}
				else if (oNew.Phases == ENumPhases.Three)
				{
					oNew.ReactorConfiguration = EReactorConfig.Separable_Phases;
				}

			}
		}
		#endregion

		#region Properties

		/// <summary>
		/// The attribute names fix the XML layout being read, so changing any of these strings
		/// stops existing files from mapping onto the property.
		/// </summary>
		[XmlAttribute("mfr")]
		public string Mfr
		{
			get { return m_sMfr; }
			set { m_sMfr = value; }
		}

		[XmlAttribute("year_mfg")]
		public string YearOfMfg
		{
			// If the attribute was absent the field keeps Int32.MinValue, so this getter returns
			// "-2147483648" rather than an empty string.
			get { return System.Convert.ToString(m_iYearOfMfg); }
			// Parsing happens at deserialization time; whatever ConvertToInt returns for bad or
			// empty text is what ConvertObject later copies.
			set { m_iYearOfMfg =  obsaro_data.ConvertToInt(value); }
		}

		[XmlAttribute("config")]
		public string Config
		{
			get { return m_sConfig; }
			set { m_sConfig = value; }
		}
		[XmlAttribute("class")]
		public string ClassName
		{
			get { return m_sClass; }
			set { m_sClass = value; }
		}
		[XmlAttribute("coolant")]
		public string Coolant
		{
			get { return m_sCoolant; }
			set { m_sCoolant = value; }
		}
		[XmlAttribute("tanktype")]
		public string TankType
		{
			get { return m_sTankType; }
			set { m_sTankType = value; }
		}
		[XmlAttribute("kV")]

		public string KV
		{
			// Convert.ToString on a double uses the current culture, so the decimal separator in
			// the written text follows the machine settings.
			get { return Convert.ToString(m_dKV); }
			set { m_dKV = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute("phases")]
		public string Phases
		{
			get { return System.Convert.ToString(m_iPhases); }
			set { m_iPhases = obsaro_data.ConvertToInt(value); }
		}
		/// <summary>
		/// Sets or gets the Manufacturer location
		/// </summary>
		[XmlAttribute("mfr_location")]
		public string MfgLocation
		{
			get { return m_sMfgLocation; }
			set { m_sMfgLocation = value; }
		}

		[XmlAttribute("BIL")]
		public string BIL
		{
			get { return System.Convert.ToString(m_dBIL); }
			set { m_dBIL = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute("weight")]
		public string Weight
		{
			get { return Convert.ToString(m_dWeight); }
			set { m_dWeight = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute("wt_units")]
		public string WeightUnits
		{
			get { return m_sWeightUnits; }
			set { m_sWeightUnits = value; }
		}
		[XmlAttribute("oil_vol")]
		public string OilVolume
		{
			get { return System.Convert.ToString(m_dOilVolume); }
			set { m_dOilVolume = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute("vol_units")]
		public string VolumeUnits
		{
			get { return m_sVolumeUnits; }
			set { m_sVolumeUnits = value; }
		}

		[XmlAttribute("Va_0")]
		public string Va0
		{
			get { return System.Convert.ToString(m_dVa0); }
			set { m_dVa0 = obsaro_data.ConvertToDouble(value); }
		}

		[XmlAttribute("Va_1")]
		public string Va1
		{
			get { return System.Convert.ToString(m_dVa1); }
			set { m_dVa1 = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute("Va_2")]
		public string Va2
		{
			get { return Convert.ToString(m_dVa2); }
			set { m_dVa2 = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute("Va_3")]
		public string Va3
		{
			get { return System.Convert.ToString(m_dVa3); }
			set { m_dVa3 = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute("Va_units")]
		public string VaUnits
		{
			get { return m_sVaUnits; }
			set { m_sVaUnits = value; }
		}


		/// <summary>
		/// Read from XML like the other attributes, but ConvertObject does not copy this value or
		/// PhaseName.
		/// </summary>
		[XmlAttribute("diagram_id")]
		public string DiagramId
		{
			get { return System.Convert.ToString(m_iDiagramId); }
			set { m_iDiagramId = obsaro_data.ConvertToInt(value); }
		}
		[XmlAttribute("LTC_vol")]
		public string LtcVolume
		{
			get { return System.Convert.ToString(m_dLTCVol); }
			set { m_dLTCVol = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute("LTC_units")]
		public string LtcUnits
		{
			get {return m_sLtcUnits;}
			set { m_sLtcUnits = value; }
		}
		[XmlAttribute("impedance")]
		public string Impedance
		{
			get { return System.Convert.ToString(m_dImpedance); }
			set { m_dImpedance = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute("phase_name")]
		public string PhaseName
		{
			get { return m_sPhaseName; }
			set { m_sPhaseName = value; }
		}

		[XmlAttribute("core_type")]
		public string CoreType
		{
			get { return m_sCoreType; }
			set { m_sCoreType = value; }
		}
		[XmlAttribute("ohmic_reactance")]
		public string OhmicReactance
		{
			get { return m_sOhmicReactance; }
			set { m_sOhmicReactance = value; }
		}
		[XmlAttribute("reactance_units")]
		public string ReactanceUnits
		{
			get { return m_sReactanceUnits; }
			set { m_sReactanceUnits = value; }
		}
		[XmlAttribute("type")]
		public string Type
		{
			get { return m_sType; }
			set { m_sType = value; }
		}

		#endregion

		#region Fields

		/// <summary>
		/// Text fields start empty, not null, so an attribute missing from the file reaches the
		/// OldNPHelpers converters as an empty string.
		/// </summary>
		string m_sClass = string.Empty;
		string m_sConfig = string.Empty;
		string m_sCoolant = string.Empty;
		string m_sMfgLocation = string.Empty;
		string m_sMfr = string.Empty;
		string m_sTankType = string.Empty;
	
		string m_sVaUnits = string.Empty;
		string m_sVolumeUnits = string.Empty;
		string m_sWeightUnits = string.Empty;
		string m_sLtcUnits = string.Empty;
		string m_sPhaseName = string.Empty;

		string m_sCoreType = string.Empty;
		string m_sOhmicReactance = string.Empty;
		string m_sReactanceUnits = string.Empty;

		string m_sType = string.Empty;

		/// <summary>
		/// double.MinValue marks a numeric attribute that was never set; the setters overwrite it
		/// only when the XML supplies that attribute.
		/// </summary>
		double m_dImpedance = double.MinValue;
		double m_dBIL = double.MinValue;
		double m_dKV = double.MinValue;
		double m_dOilVolume = double.MinValue;
		double m_dVa0 = double.MinValue;
		double m_dVa1 = double.MinValue;
		double m_dVa2 = double.MinValue;
		double m_dVa3 = double.MinValue;
		double m_dWeight = double.MinValue;
		double m_dLTCVol = double.MinValue;

		/// <summary>
		/// Int32.MinValue plays the same unset role for the integer fields; m_iPhases keeps it when
		/// no phases attribute exists, and that value is what ConvertToNumPhases receives.
		/// </summary>
		int m_iDiagramId = Int32.MinValue;
		int m_iPhases = Int32.MinValue;
		int m_iYearOfMfg =  Int32.MinValue;
		#endregion
	}
}
