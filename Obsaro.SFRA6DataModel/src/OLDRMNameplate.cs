/*
 * Deserialization fills this object one attribute at a time. Each setter converts the attribute
 * text at once into a typed private field: numbers go through obsaro_data's converters, and text
 * is stored as given. Each getter turns its field back into text for writing. ConvertObject is
 * meant to run after all attributes have been read. It reads only those fields and spreads the
 * values over the nameplate and its sub-objects. Coded text is mapped to enums by OldNPHelpers,
 * ConversionUtil or this class's two switch helpers, and everything else is copied as it is.
 */
using System;
 
using System.Xml.Serialization;
using Obsaro.DtaCommon;


namespace Obsaro.SFRA6DataModel
{
	/// <summary>
	/// Legacy rotating-machine nameplate record read from old saved test files through XML
	/// attributes; ConvertObject copies it into an RMNameplate and its Exciter, Motor and Rotor
	/// parts.
	/// </summary>
	public class OldRMNameplate
	{
		#region Properties

		[XmlAttribute("mfr")]
		public string Mfr
		{
			get { return m_sMfg; }
			set { m_sMfg = value; }
		}

		[XmlAttribute("year_mfg")]
		public string YearOfMfg
		{
			// Years are held as an int. Text such as "1987" is stored as 1987 and read back as
			// "1987", and a year that was never set is written out as "-2147483648". YearInService
			// and YearRewound behave the same way.
			get { return System.Convert.ToString(m_iYearOfMfg); }
			set { m_iYearOfMfg = obsaro_data.ConvertToInt(value); }
		}

		[XmlAttribute("type")]
		public string Type
		{
			get { return m_sType; }
			set { m_sType = value; }
		}

		/// <summary>
		/// Sets or gets the Manufacturer Location
		/// </summary>
		[XmlAttribute("mfr_location")]
		public string MfgLocation
		{
			// ConvertObject never reads m_sMfgLocation. A location loaded here reaches no
			// RMNameplate property and survives only if this object is written out again.
			get { return m_sMfgLocation; }
			set { m_sMfgLocation = value; }
		}

		[XmlAttribute("config")]
		public string Config
		{
			// The stored text is turned into an enum only inside ConvertObject, through
			// ConvertConfiguration. Any text is accepted here, even text that later maps to
			// Undefined.
			get { return m_sConfig; }
			set { m_sConfig = value; }
		}
		[XmlAttribute("machine_type")]
		public string MachineType
		{
			get { return m_sMachineType; }
			set { m_sMachineType = value; }
		}
		[XmlAttribute("global_vpi")]
		public string GlobalVPI
		{
			get { return m_sGlobalVpi; }
			set { m_sGlobalVpi = value; }
		}
		[XmlAttribute("rotor_type")]
		public string RotorType
		{
			get { return m_sRotorType; }
			set { m_sRotorType = value; }
		}
		[XmlAttribute("yr_in_service")]
		public string YearInService
		{
			get { return System.Convert.ToString(m_iYearInService); }
			set { m_iYearInService = obsaro_data.ConvertToInt(value); }
		}
		[XmlAttribute("yr_rewound")]
		public string YearRewound
		{
			get { return System.Convert.ToString(m_iYearRewound); }
			set { m_iYearRewound = obsaro_data.ConvertToInt(value); }
		}
		[XmlAttribute("resonator_sn")]
		public string ResonatorSerialNumber
		{
			get { return m_sResonatorSerialNumber; }
			set { m_sResonatorSerialNumber = value; }
		}
		[XmlAttribute("stator_kv")]
		public string StatorKv
		{
			// Convert.ToString formats the double with the current thread culture. On a machine
			// that uses a comma as the decimal separator, 13.8 is written as "13,8". Every numeric
			// getter in this class behaves the same way.
			get { return Convert.ToString(m_dStatorKv); }
			set { m_dStatorKv = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute("freq_hz")]

		public string FrequencyHz
		{
			get { return System.Convert.ToString(m_dFreqHz); }
			set { m_dFreqHz = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute("kva_1")]
		public string Kva1
		{
			get { return System.Convert.ToString(m_dKva_1); }
			set { m_dKva_1 = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute("stator_amps_1")]
		public string StatorAmps1
		{
			get { return System.Convert.ToString(m_dStatorAmps_1); }
			set { m_dStatorAmps_1 = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute("h2_pressure_1")]
		public string H2Pressure1
		{
			get { return Convert.ToString(m_dH2Pressure_1); }
			set { m_dH2Pressure_1 = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute("h2_units_1")]
		public string H2Units1
		{
			get { return m_sH2Units_1; }
			set { m_sH2Units_1 = value; }
		}
		[XmlAttribute("kva_2")]
		public string Kva2
		{
			get { return Convert.ToString(m_dKva_2); }
			set { m_dKva_2 = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute("stator_amps_2")]
		public string StatorAmps2
		{
			get { return System.Convert.ToString(m_dStatorAmps_2); }
			set { m_dStatorAmps_2 = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute("h2_pressure_2")]
		public string H2Pressure2
		{
			get { return Convert.ToString(m_dH2Pressure_2); }
			set { m_dH2Pressure_2 = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute("h2_units_2")]
		public string H2Units2
		{
			get { return m_sH2Units_2; }
			set { m_sH2Units_2 = value; }
		}

		[XmlAttribute("hp_kw")]
		public string HPKw
		{
			get { return System.Convert.ToString(m_dHPKw); }
			// ConvertObject copies this number unchanged and converts the units text on its own.
			// The value is never rescaled to match whatever unit HPKwUnits maps to.
			set { m_dHPKw = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute("hp_kw_units")]
		public string HPKwUnits
		{
			get { return m_sHPKwUnits; }
			set { m_sHPKwUnits = value; }
		}
		[XmlAttribute("cooling")]
		public string Cooling
		{
			get { return m_sCooling; }
			set { m_sCooling = value; }
		}
		[XmlAttribute("np_pfct")]
		public string NPPowerFactor
		{
			get { return System.Convert.ToString(m_dNPPF); }
			set { m_dNPPF = obsaro_data.ConvertToDouble(value); }
		}

		[XmlAttribute("volts")]
		public string Volts
		{
			// Volts, Amps and RPMs end up on oNew.Rotor, not on the nameplate itself. The exciter
			// has its own separate volt, amp and speed attributes.
			get { return System.Convert.ToString(m_dVolts); }
			set { m_dVolts = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute("amps")]
		public string Amps
		{
			get { return System.Convert.ToString(m_dAmps); }
			set { m_dAmps = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute("speed_rpm")]
		public string RPMs
		{
			get { return Convert.ToString(m_dRPMs); }
			set { m_dRPMs = obsaro_data.ConvertToDouble(value); }
		}
		/// <summary>
		/// Poles is stored as a double and copied to Rotor.Poles unrounded.
		/// </summary>
		[XmlAttribute("poles")]
		public string Poles
		{
			get { return System.Convert.ToString(m_dPoles); }
			set { m_dPoles = obsaro_data.ConvertToDouble(value); }
		}
		
		[XmlAttribute("stator_name")]
		public string StatorName
		{
			get { return m_sStatorName; }
			set { m_sStatorName = value; }
		}
		[XmlAttribute("stator_type")]
		public string StatorType
		{
			get { return m_sStatorType; }
			set { m_sStatorType = value; }
		}
		[XmlAttribute("stator_coating")]
		public string StatorCoating
		{
			get { return m_sStatorCoating; }
			set { m_sStatorCoating = value; }
		}
		[XmlAttribute("stator_grading")]
		public string StatorGrading
		{
			get { return m_sStatorGrading; }
			set { m_sStatorGrading = value; }
		}
		
		[XmlAttribute("exciter_mfr")]
		public string ExciterMfr
		{
			get { return m_sExciterMfg; }
			set { m_sExciterMfg = value; }
		}
		[XmlAttribute("exciter_serial")]
		public string ExciterSerialNumber
		{
			get { return m_sExciterSerialNumber; }
			set { m_sExciterSerialNumber = value; }
		}
		[XmlAttribute("exciter_design")]
		public string ExciterDesign
		{
			get { return m_sExciterDesign; }
			set { m_sExciterDesign = value; }
		}
	
		[XmlAttribute("exciter_type")]
		public string ExciterType
		{
			get { return m_sExciterType; }
			set { m_sExciterType = value; }
		}
		[XmlAttribute("exciter_drwg_num")]
		public string ExciterDrawingNum
		{
			get { return m_sExciterDrawingNum; }
			set { m_sExciterDrawingNum = value; }
		}
		[XmlAttribute("exciter_out_volt")]
		public string ExciterOutVolts
		{
			get { return Convert.ToString(m_dExciterOutVolts); }
			set { m_dExciterOutVolts = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute("exciter_out_amps")]
		public string ExciterOutAmps
		{
			get { return Convert.ToString(m_dExciterOutAmps); }
			set { m_dExciterOutAmps = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute("exciter_kw")]
		public string ExciterKw
		{
			get { return Convert.ToString(m_dExciterKw); }
			set { m_dExciterKw = obsaro_data.ConvertToDouble(value); }
		}
		[XmlAttribute("exciter_speed_rpm")]
		public string ExciterRPMs
		{
			get { return System.Convert.ToString(m_dExciterRPMs); }
			set { m_dExciterRPMs = obsaro_data.ConvertToDouble(value); }
		}
	
		[XmlAttribute("motor_model")]
		public string MotorModel
		{
			get { return m_sMotorModel; }
			set { m_sMotorModel = value; }
		}
		[XmlAttribute("motor_num")]
		public string MotorNumber
		{
			// The motor number text is not converted here. ConvertObject parses it later and
			// stores the result as Motor.NumberPoles.
			get { return m_sMotorNumber; }
			set { m_sMotorNumber = value; }
		}
		[XmlAttribute("motor_srvc_fctr")]
		public string MotorServiceFactor
		{
			// The service factor stays as text from end to end. ConvertObject assigns it straight
			// to Motor.ServiceFactor without parsing it.
			get { return m_sMotorServiceFactor; }
			set { m_sMotorServiceFactor = value; }
		}
		[XmlAttribute("motor_time_rtg")]
		public string MotorTimeRating
		{
			get { return System.Convert.ToString(m_dMotorTimeRating); }
			set { m_dMotorTimeRating = obsaro_data.ConvertToDouble(value); }
		}
		
		[XmlAttribute("motor_NEMA")]
		public string MotorNEMA
		{
			get { return m_sMotorNEMA; }
			set { m_sMotorNEMA = value; }
		}
		[XmlAttribute("motor_frame")]
		public string MotorFrame
		{
			get { return m_sMotorFrame; }
			set { m_sMotorFrame = value; }
		}
		[XmlAttribute("motor_code")]
		public string MotorCode
		{
			get { return m_sMotorCode; }
			set { m_sMotorCode = value; }
		}
		[XmlAttribute("motor_enclosure")]
		public string MotorEnclosure
		{
			get { return m_sMotorEnclosure; }
			set { m_sMotorEnclosure = value; }
		}
		/// <summary>
		/// Unlike the reactor record, the diagram id is kept as text here, and ConvertObject never
		/// copies it.
		/// </summary>
		[XmlAttribute("diagram_id")]
		public string DiagramId
		{
			get { return m_sDiagramId; }
			set { m_sDiagramId = value; }
		}
		[XmlAttribute("motor_phase")]
		public string MotorPhase
		{
			// The phase stays as text until ConvertPhase maps it, so the setter accepts values
			// such as "three" that later become Undefined.
			get { return m_sMotorPhase; }
			set { m_sMotorPhase = value; }
		}
		[XmlAttribute("motor_max_ambient")]
		public string MotorMaxAmbient
		{
			get { return Convert.ToString(m_dMotorMaxAmbient); }
			set { m_dMotorMaxAmbient = obsaro_data.ConvertToDouble(value); }
		}
		#endregion

        #region Methods
		/// <summary>
		/// oNew must already hold non-null Exciter, Motor and Rotor objects, since they are filled
		/// in place and never created here.
		/// </summary>
		public void ConvertObject(ref RMNameplate oNew)
		{
			// Each statement reads only this object's own fields and never a value already written
			// to oNew. If an assignment fails partway through, for example on a null sub-object,
			// the assignments before it remain on oNew. oNew is passed by ref, but it is never
			// reassigned.
			oNew.Type = OldNPHelpers.ConvertRMType( m_sType);
			oNew.Configuration=ConvertConfiguration(m_sConfig);
			oNew.MachineType = OldNPHelpers.ConvertRMMachineType(m_sMachineType);
			oNew.GlobalVPI =ConversionUtil.ConvertToEYesNo(m_sGlobalVpi);
			// An empty folder is passed, unlike the reactor conversion, which passes the exe
			// folder for the manufacturer lookup.
			oNew.Mfr = OldNPHelpers.ConvertMfr(string.Empty, m_sMfg);
			// x refers to the same object as oNew.Exciter, so setting its fields updates the new
			// nameplate directly.
			Exciter x = oNew.Exciter;
			// Exciter text fields are assigned raw. That includes the manufacturer, which, unlike
			// oNew.Mfr, bypasses ConvertMfr and keeps exactly the text read from the file.
			x.Mfr = m_sExciterMfg;
			x.SerialNumber = m_sExciterSerialNumber;
			x.Type = OldNPHelpers.ConvertRMExciterType( m_sExciterType);
			x.Design = OldNPHelpers.ConvertRMExciterDesign(m_sExciterDesign);
			x.DrawingNum = m_sExciterDrawingNum;
			x.OutAmps = m_dExciterOutAmps;
			x.OutVolts = m_dExciterOutVolts;
			x.RPMs = m_dExciterRPMs;
			x.Kw = m_dExciterKw;
			// Motor properties are reached through oNew.Motor on every line. If Motor is null, the
			// exception comes only after the exciter and the top-level type fields have already
			// been written.
			oNew.Motor.Code = OldNPHelpers.ConvertRMMotorCode(m_sMotorCode);
			oNew.Motor.Enclosure =OldNPHelpers.ConvertRMEnclosure(m_sMotorEnclosure);
			oNew.Motor.Frame =m_sMotorFrame;
			oNew.Motor.MaxAmbient = m_dMotorMaxAmbient;
			oNew.Motor.Model =m_sMotorModel;
			oNew.Motor.NEMA =OldNPHelpers.ConvertNEMA(m_sMotorNEMA);
			double dBuf = 0;
			// The motor number text becomes NumberPoles. It is parsed with the invariant culture,
			// so "4.0" gives 4 on any machine. The cast truncates, so "4.9" gives 4.
			if (double.TryParse(m_sMotorNumber, System.Globalization.NumberStyles.Any,System.Globalization.CultureInfo.InvariantCulture,out dBuf))
			{
				// NumberStyles.Any also accepts thousands separators, exponents, currency symbols
				// and parentheses. For example, "1e1" gives 10 and "(4)" gives -4. Negative
				// results are stored as they are.
				oNew.Motor.NumberPoles = (int)dBuf;
			}
			else
			{
				// Empty or non-numeric text gives Int32.MinValue, the same "not supplied" marker
				// the other fields use.
				oNew.Motor.NumberPoles = Int32.MinValue;
			}
			// Only the exact strings "1" and "3" map to a phase count; anything else becomes
			// Undefined.
			oNew.Motor.Phase =ConvertPhase(m_sMotorPhase);
			// ServiceFactor and TimeRating come from different kinds of fields: the first is raw
			// text, and the second is a double already parsed by its setter.
			oNew.Motor.ServiceFactor = m_sMotorServiceFactor;
			oNew.Motor.TimeRating = m_dMotorTimeRating;
			oNew.YearInService = m_iYearInService;
			oNew.YearOfMfg = m_iYearOfMfg;
			oNew.YearRewound = m_iYearRewound;
			oNew.StatorKv = m_dStatorKv;
			oNew.FrequencyHz = m_dFreqHz;
			oNew.StatorType = OldNPHelpers.ConvertRMStatorType(m_sStatorType);
			oNew.StatorCoating = ConversionUtil.ConvertToEYesNo(m_sStatorCoating);
			oNew.StatorGrading = ConversionUtil.ConvertToEYesNo(m_sStatorGrading);
			oNew.ResonatorSerialNumber = m_sResonatorSerialNumber;
			oNew.HPKw = m_dHPKw;
			// Each enum-valued target has its own converter. An unmapped units or cooling text
			// leaves that single property at whatever the helper returns, without affecting the
			// numeric values copied around it.
			oNew.HPKwUnits =OldNPHelpers.ConvertHPkwUnits(m_sHPKwUnits);
			oNew.Cooling =OldNPHelpers.ConvertRMCooling(m_sCooling);
			oNew.StatorName = m_sStatorName;
			oNew.Kva1 = m_dKva_1;
			oNew.Kva2 = m_dKva_2;
			oNew.H2Pressure1 = m_dH2Pressure_1;
			oNew.H2Pressure2 = m_dH2Pressure_2;
			oNew.StatorAmps1 = m_dStatorAmps_1;
			oNew.StatorAmps2 = m_dStatorAmps_2;
			oNew.H2Units1 =OldNPHelpers.ConvertToEPressureUnits(m_sH2Units_1);
			oNew.H2Units2 =OldNPHelpers.ConvertToEPressureUnits(m_sH2Units_2);
			oNew.NPPowerFactor = m_dNPPF;
			// The Rotor is filled last, from the top-level volts, amps, poles and speed_rpm
			// attributes. Its Type is the only Rotor member that goes through a converter.
			oNew.Rotor.Amps = m_dAmps;
			oNew.Rotor.Poles = m_dPoles;
			oNew.Rotor.RPMs = m_dRPMs;
			oNew.Rotor.Type =OldNPHelpers.ConvertRMRotorType( m_sRotorType);
			oNew.Rotor.Volts = m_dVolts;
		}

		/// <summary>
		/// Maps the old configuration text to ERMConfiguration. Matching is exact and
		/// case-sensitive, including commas and spaces, so text that differs even slightly becomes
		/// Undefined.
		/// </summary>
		private ERMConfiguration ConvertConfiguration(string sConfig)
		{
			// Undefined is the default, so any text that matches no case falls through the switch
			// and is returned unchanged as Undefined.
			var eReturn = ERMConfiguration.Undefined;
			// A null sConfig matches no case and returns Undefined without throwing.
			switch (sConfig)
			{
				case ("single-phase"):
				{
					eReturn = ERMConfiguration.Single_Phase;
					break;
				}
				case ("3-phase, 3 or 4 Terminals" ):
				{
					eReturn = ERMConfiguration.Three_Phase_3_4_Term;
					break;
				}
				case ("3-phase, 6 Terminals" ):
				{
					eReturn = ERMConfiguration.Three_Phase_6_Term;

					break;
				}
				// Matching compares the whole string, not a prefix. "3-phase, 6 Terminals" and
				// this longer water-cooled text each match only themselves, and "3-phase, 6
				// terminals" with a lower-case t matches neither.
				case ("3-phase, 6 Terminals, water cooled stator windings"):
				{
					eReturn = ERMConfiguration.Three_Phase_6_Term_WaterCooled;
					break;
				}
				case ("3-phase, 12 Terminals"):
				{
					eReturn = ERMConfiguration.Three_Phase_12_Term;
					break;
				}
			}
			return eReturn;
		}
		/// <summary>
		/// Maps the motor phase text to ENumPhases. A null, empty or unrecognized value gives
		/// Undefined.
		/// </summary>
		private ENumPhases ConvertPhase(string sPhase)
		{
			var eReturn = ENumPhases.Undefined;

			switch (sPhase)
			{
				case "1":
					{
						eReturn = ENumPhases.Single;
						break;
					}
				// Only the exact text counts: "3" gives Three, but "3.0" or " 3" gives Undefined.
				// The motor number, by contrast, is parsed numerically.
				case "3":
					{
						eReturn = ENumPhases.Three;
						break;
					}
			}

			return eReturn;
		}
			#endregion

        #region Fields

        /// <summary>
        /// Empty strings are the default for text attributes, so a missing attribute reaches each
        /// converter as "" rather than null.
        /// </summary>
        string m_sMfg = string.Empty;
			string m_sType= string.Empty;
			string m_sMfgLocation = string.Empty;
			string m_sConfig = string.Empty;
			string m_sMachineType = string.Empty;
			string m_sGlobalVpi = string.Empty;
			string m_sRotorType = string.Empty;
			string m_sResonatorSerialNumber = string.Empty;
			string m_sH2Units_1 = string.Empty;
			string m_sH2Units_2 = string.Empty;
			
			string m_sHPKwUnits = string.Empty;
			string m_sCooling = string.Empty;
			string m_sStatorName = string.Empty;
			string m_sStatorType = string.Empty;
			string m_sStatorCoating	 = string.Empty;
			string m_sStatorGrading = string.Empty;
	
			string m_sExciterMfg = string.Empty;
			string m_sExciterSerialNumber = string.Empty;
			string m_sExciterDesign = string.Empty;
			string m_sExciterType = string.Empty;
			string m_sExciterDrawingNum = string.Empty;
			string m_sMotorModel = string.Empty;
			/// <summary>
			/// The motor number is kept as text rather than converted in its setter, so
			/// ConvertObject can use TryParse to tell unreadable text apart from a real number.
			/// </summary>
			string m_sMotorNumber = string.Empty;
			string m_sMotorServiceFactor = string.Empty;

			string m_sMotorNEMA = string.Empty;
			string m_sMotorFrame = string.Empty;
			string m_sMotorCode = string.Empty;

			string m_sMotorEnclosure = string.Empty;
			string m_sDiagramId = string.Empty;
			/// <summary>
			/// Like the configuration and the other coded fields, the phase is kept exactly as
			/// read. It is matched only when ConvertObject runs.
			/// </summary>
			string m_sMotorPhase = string.Empty;
		

		
		/// <summary>
		/// Int32.MinValue and double.MinValue mark attributes absent from the old file; they are
		/// copied through unchanged to the new model.
		/// </summary>
		int m_iYearOfMfg = Int32.MinValue;
		int m_iYearInService = Int32.MinValue;
		int m_iYearRewound = Int32.MinValue;
		
	
		double m_dMotorMaxAmbient = double.MinValue;
		double m_dMotorTimeRating = double.MinValue;
		double m_dStatorKv = double.MinValue;
		double m_dFreqHz = double.MinValue;
		double m_dKva_1 = double.MinValue;
		double m_dStatorAmps_1 = double.MinValue;
		double m_dH2Pressure_1 = double.MinValue;
		double m_dKva_2 = double.MinValue;
		double m_dStatorAmps_2 = double.MinValue;
		double m_dH2Pressure_2 = double.MinValue;
		double m_dHPKw = double.MinValue;
		double m_dNPPF = double.MinValue;
		double m_dVolts = double.MinValue;
		double m_dAmps = double.MinValue;
		double m_dRPMs = double.MinValue;
		double m_dPoles = double.MinValue;

		/// <summary>
		/// These four values feed the Exciter's OutVolts, OutAmps, Kw and RPMs. Out-amps is
		/// assigned before out-volts there, and the order makes no difference because each
		/// assignment reads a separate field.
		/// </summary>
		double m_dExciterOutVolts = double.MinValue;
		double m_dExciterOutAmps = double.MinValue;
		double m_dExciterKw = double.MinValue;
		double m_dExciterRPMs = double.MinValue;
	
		#endregion


	}
}
