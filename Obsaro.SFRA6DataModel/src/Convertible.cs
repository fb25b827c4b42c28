namespace Obsaro.SFRA6DataModel
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Reflection;
	using System.Text;

	using Obsaro.DtaCommon;
	using Obsaro.SFRA6DataModel.LocalizedStrings;


	/// <summary>
	/// Base class providing common functions for milestone conversion classes
	/// </summary>
	/// <typeparam name="TNew">Class type that this object becomes</typeparam>
	public abstract class Convertible<TNew>
	{
		/// <summary>
		/// Binding flags to use in GetFields calls
		/// </summary>
		public static BindingFlags bindingFlags = BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>
		/// The subclass implements this function to make a new object of class type TNew
		/// </summary>
		/// <returns>Object of class type TNew</returns>
		public abstract TNew ConvertObject();

		/// <summary>
		/// The subclass implements this function to make a new object of class type TNew
		/// </summary>
		/// <param name="sExeFolder">Folder where the conversion executable is run</param>
		/// <returns>Object of class type TNew</returns>
		public abstract TNew ConvertObject(string sExeFolder);

		/// <summary>
		/// Takes a list of old convertible type objects (EOld)
		/// and converts them to new data model objects (ENew)
		/// </summary>
		/// <typeparam name="EOld">Convertible class type</typeparam>
		/// <typeparam name="ENew">The new class type</typeparam>
		/// <param name="cOld">List of old objects</param>
		/// <returns>List of new converted objects</returns>
		public List<ENew> ConvertList<EOld, ENew>(List<EOld> cOld)
			where EOld : Convertible<ENew>
		{
			// Output order matches input order, one result per element; a null element throws when
			// its ConvertObject is called.
			List<ENew> cNew = new List<ENew>();

			foreach (EOld eOld in cOld)
			{
				cNew.Add(eOld.ConvertObject());
			}

			return cNew;
		}

		/// <summary>
		/// Takes a list of old convertible type objects (EOld)
		/// and converts them to new data model objects (ENew)
		/// </summary>
		/// <typeparam name="EOld">Convertible class type</typeparam>
		/// <typeparam name="ENew">The new class type</typeparam>
		/// <param name="cOld">List of old objects</param>
		/// <param name="sExeFolder">Folder where the conversion executable is run</param>
		/// <returns>List of new converted objects</returns>
		public List<ENew> ConvertList<EOld, ENew>(List<EOld> cOld, string sExeFolder)
			where EOld : Convertible<ENew>
		{
			// Same as the overload above, but passes sExeFolder to every element's conversion.
			List<ENew> cNew = new List<ENew>();

			foreach (EOld eOld in cOld)
			{
				cNew.Add(eOld.ConvertObject(sExeFolder));
			}

			return cNew;
		}

		/// <summary>
		/// Converts a PC data file pair of date and times strings to a single DateTime
		/// </summary>
		/// <param name="sDate">Date string (format MM/dd/yyyy)</param>
		/// <param name="sTime">Time string (format HH:mm:ss MM)</param>
		/// <returns>Converts string pair to DateTime if successful, DateTime.MinValue otherwise</returns>
		public DateTime ConvertDateStrings_To_DateTime_UTC(string sDate, string sTime)
		{
			// Don't allow empty strings
			if ((sDate == null) || (sDate.Length == 0))
			{
				// A missing date yields DateTime.MinValue even when a time is supplied.
				return DateTime.MinValue;
			}

			DateTime dtResult;
			// The date and time are joined with one space so a single parse yields one moment;
			// without a time the result is midnight of that date.
			StringBuilder sb = new StringBuilder(sDate);

			// Add the time part if it is supplied
			if ((sTime != null) && (sTime.Length > 0))
			{
				sb.Append(" ").Append(sTime);
			}

			try
			{
				// Use a specific culture for the parse so that \ and - characters have a higher chance of working consistently
				IFormatProvider fmt = new CultureInfo("en-US", false);
				// Try to get a DateTime out of the concatenated string
				dtResult = DateTime.Parse(sb.ToString(), fmt);

				// Text without a zone parses as Unspecified; marking it Local makes
				// ToUniversalTime treat it as the converting machine's local time. Text carrying
				// an offset parses with a known Kind and is converted from that instead.
				if (dtResult.Kind == DateTimeKind.Unspecified)
				{
					dtResult = DateTime.SpecifyKind(dtResult, DateTimeKind.Local);
				}

				// Example: 10:00 local on a machine at UTC-05:00 becomes 15:00 UTC. The result
				// depends on the time zone of the machine running the conversion.
				dtResult = dtResult.ToUniversalTime();	// Seems backwards, but actually need to get from local (known) to UTC (specified)
			}
			catch (FormatException)
			{
				// Bad formatting of strings; they'll map to DateTime.MinValue
				dtResult = DateTime.MinValue;
			}
			// Only FormatException is caught; other exceptions from parsing reach the caller.
			return dtResult;
		}


		/// <summary>
		/// Converts a PC data file pair of date and times strings to the local time zone's offset time in minutes
		/// Also returns the time zone name
		/// </summary>
		/// <param name="sDate">IN-Date string (format MM/dd/yyyy)</param>
		/// <param name="sTime">IN-Time string (format HH:mm:ss MM)</param>
		/// <param name="sTimeZoneName">OUT-Time zone name</param>
		/// <returns>Offset in minutes if successful, 0 otherwise</returns>
		public int ConvertDateString_To_UTCOffsetMinutes(string sDate, string sTime, ref string sTimeZoneName)
		{
			int iOffset = 0;

			// Don't allow empty strings
			if ((sDate == null) || (sDate.Length == 0))
			{
				// A missing date returns offset 0, the same as UTC, so callers cannot tell failure
				// from a UTC zone.
				return iOffset;
			}

			StringBuilder sb = new StringBuilder(sDate);

			// Add the time part if it is supplied
			if ((sTime != null) && (sTime.Length > 0))
			{
				sb.Append(" ").Append(sTime);
			}

			try
			{
				// Use a specific culture for the parse so that \ and - characters have a higher chance of working consistently
				IFormatProvider fmt = new CultureInfo("en-US", false);
				// Try to get a DateTime out of the concatenated string
				DateTime dtResult = DateTime.Parse(sb.ToString(), fmt);

				if (dtResult.Kind == DateTimeKind.Unspecified)
				{
					dtResult = DateTime.SpecifyKind(dtResult, DateTimeKind.Local);
				}

				// The offset is taken for the parsed moment, so daylight saving in effect on that
				// date is included; example: UTC-04:00 gives -4 * 60 + 0 = -240. Negative offsets
				// keep both hour and minute parts negative, so -03:30 gives -210.
				iOffset = TimeZone.CurrentTimeZone.GetUtcOffset(dtResult).Hours * 60 + TimeZone.CurrentTimeZone.GetUtcOffset(dtResult).Minutes;

				// sTimeZoneName is only assigned on a successful parse; on empty or bad input the
				// caller's value is left unchanged.
				sTimeZoneName = TimeZone.CurrentTimeZone.IsDaylightSavingTime(dtResult) ? TimeZone.CurrentTimeZone.DaylightName : TimeZone.CurrentTimeZone.StandardName;
			}
			catch (FormatException)
			{
				// Bad formatting of strings; the offset stays 0
			}
			return iOffset;
		}

		/// <summary>
		/// Converts an electrical current string field
		/// </summary>
		/// <param name="sCurrent">Current string to convert</param>
		/// <returns>Converted current value as a <see cref="double"/></returns>
		public double ConvertCurrent(string sCurrent)
		{
			return this.CommonElectricalConversion(sCurrent, "A");
		}

		/// <summary>
		/// Converts an electrical voltage string field
		/// </summary>
		/// <param name="sVoltage">Voltage string to convert</param>
		/// <returns>Converted voltage value as a <see cref="double"/></returns>
		public double ConvertVoltage(string sVoltage)
		{
			return this.CommonElectricalConversion(sVoltage, "V");
		}

		/// <summary>
		/// Converts an electrical watts string field
		/// </summary>
		/// <param name="sWatts">Watts string to convert</param>
		/// <returns>Converted watts value as a <see cref="double"/></returns>
		public double ConvertWatts(string sWatts)
		{
			return this.CommonElectricalConversion(sWatts, "W");
		}

		/// <summary>
		/// Converts an electrical inductance string field
		/// </summary>
		/// <param name="sInductance">Inductance string to convert</param>
		/// <returns>Converted inductance value as a <see cref="double"/></returns>
		public double ConvertInductance(string sInductance)
		{
			return this.CommonElectricalConversion(sInductance, "H");
		}

		/// <summary>
		/// Converts M4 circuit description string into a ECircuitDescription enum
		/// </summary>
		/// <param name="sDescription">M4 description string</param>
		/// <returns>M4 ECircuitDescription enum equivalent</returns>
		public ECircuitDescription ConvertM4CircuitDescription(string sDescription)
		{
			// Matching is exact and case-sensitive; any other text, including null, maps to eNull.
			// Short forms without a lead letter map to the red variant.
			switch (sDescription)
			{
				case "GND RB":
				case "GROUND":
					return ECircuitDescription.eGroundRedBlack;

				case "GAR RB":
					return ECircuitDescription.eGuardRedBlack;

				case "GAR R":
				case "GAR":
				case "GUARD":
					return ECircuitDescription.eGuardRed;

				case "GAR B":
					return ECircuitDescription.eGuardBlack;

				case "UST RB":
					return ECircuitDescription.eUnknownStationRedBlack;

				case "UST R":
				case "UST":
					return ECircuitDescription.eUnknownStationRed;

				case "UST B":
					return ECircuitDescription.eUnknownStationBlack;

				default:
					return ECircuitDescription.eNull;
			}
		}

		/// <summary>
		/// Parses and assigns <see cref="double"/> values to an electrical units string like "1.5A", "25uA"
		/// </summary>
		/// <param name="sParameter">Electrical string value</param>
		/// <param name="sUnitType">Type of unit to be expected in string (V, A, H, W, OHM)</param>
		/// <returns>Converted electrical value</returns>
		private double CommonElectricalConversion(string sParameter, string sUnitType)
		{
			string sParsedValue = string.Empty;
			string sParsedUnits = string.Empty;

			// Scale factor from string prefix to electrical units
			double dMultiplier = 1.0;
			double dConvertedValue = 0.0;

			// Give up if the supplied parameter has more than value / units / prefix
			if ((!this.SplitValueUnitsAndMultiplier(sParameter, out sParsedValue, out sParsedUnits, out dMultiplier)) || (sUnitType.ToUpper() != sParsedUnits.ToUpper()))
			{
				string strError = string.Empty;

				// This function should always be called with the right type
				switch (sUnitType)
				{
					case "V":	// Volts
						strError = SR.TestPlanLReact_InvalidVoltageParameter;
						break;
					case "A":	// Amperage
						strError = SR.TestPlanLReact_InvalidCurrentParameter;
						break;
					case "H":	// Henrys
						strError = SR.TestPlanLReact_InvalidInductanceParameter;
						break;
					case "W":
						strError = SR.TestPlanLReact_InvalidWattsParameter;
						break;
					default:
						strError = SR.TestPlanLReact_InvalidParameter;
						break;
				}

				// DtaFileConverion escaped from DTA automation flow; there might not be a DataModel.s_oLog configured for DtaFileConversion yet, don't break conversion over that.
				if (!Environment.CommandLine.ToUpper().Contains("-DTAFILECONVERSION"))
				DataModel.s_oLog.Warn(strError + sParameter);

				return 0.0;
			}

			// Make sure it is a valid number
			try
			{
				dConvertedValue = System.Convert.ToDouble(sParsedValue, CultureInfo.InvariantCulture);

			}
			catch (System.FormatException)
			{
				dConvertedValue = 0.0;
			}

			// Multiply the value by scale factor
			return dConvertedValue * dMultiplier;
		}

		/// <summary>
		/// Helper routine to parse string as value and units; optional multiplier prefix 
		/// value first, followed by units (e.g.1.5A; 100A)
		/// value, with optional multiplier prefix, followed by units (e.g. 250uV; 4V)
		/// </summary>
		/// <param name="sParameter">Value and units string to parse</param>
		/// <param name="sValue">Out - Value parsed from string</param>
		/// <param name="sUnits">Out - Units parsed from string</param>
		/// <param name="dMultiplier">Out - Multiplier parsed from string</param>
		/// <returns>True if string parsed successfully (with optional multiplier); False otherwise</returns>
		private bool SplitValueUnitsAndMultiplier(string sParameter, out string sValue, out string sUnits, out double dMultiplier)
		{
			// Default return values
			sValue = sUnits = string.Empty;
			dMultiplier = 1.0;

			// Make sure there is something to convert
			if (sParameter == null)
			{
				return false;
			}

			// Remove whitespace from both ends, make sure there is STILL something to convert
			sParameter = sParameter.Trim();
			// An all-whitespace parameter returns true with empty value and units; the caller's
			// unit comparison then fails for any non-empty expected unit, so it still ends as a
			// warning and 0.0.
			if (sParameter.Length == 0)
			{
				return true;
			}

			// Traverse the string and parse the numeric part
			bool bDecimalPoint = false;
			int iIndex;

			// Sign and digits are consumed first, so the loop stops at the first other character;
			// "-2.5mA" gives value "-2.5" and remainder "mA". A sign anywhere but the first
			// character rejects the whole string.
			for (iIndex = 0; iIndex < sParameter.Length; iIndex++)
			{
				char cChar = sParameter[iIndex];
				if ((cChar >= '0') && (cChar <= '9'))
				{
					continue;   // allowed to contain numeral characters
				}

				if (cChar == '.')   // allowed to contain at most one decimal point
				{
					if (!bDecimalPoint)
					{
						bDecimalPoint = true;
						continue;
					}
					else
					{
						return false;   // no more than one decimal point
					}
				}

				// there's a sign in the value
				if (((cChar == '+') || (cChar == '-')))
				{
					if (iIndex == 0) // allowed to contain only at the beginning of the value
					{
						continue;
					}

					return false; // else needs to return false
				}

				break;  // if it hasn't returned or continued, this character must be a non-digit character
			}

			// Note: First index of the multiplier character / units
			sValue = sParameter.Substring(0, iIndex);
			if (iIndex == sParameter.Length)
			{
				// String was whole value, no units;calling routine will complain if this is wrong
				return true;
			}

			// Move past the parsed value to get to the units
			sParameter = sParameter.Substring(iIndex);
			sParameter = sParameter.Trim(); // Just in case there's more space here

			// Valid to have a 'space' between value and units, or none; examples:
			// '1250.54 m', '1250.54m'
			// '250.0 W', '250.0W'

			// No units; valid in the event of a "?" entry for the value,leaving an empty units string
			// calling routine will complain if this is wrong
			char cMultiplier = '?';
			// Only one character (a unit) or two characters (prefix then unit) are accepted after
			// the number; "OHM" and "kOHM" fall into the default and are rejected, so the OHM unit
			// cannot pass this path.
			switch (sParameter.Length)
			{
				case 0: // Container was something like "25.0 " - valid (e.g. "?" character in unit type column)
					return true;

				case 1: // Container was "25.0V"
					sUnits = sParameter;
					return true;

				case 2: // Container was "25.0 mV" or "25.0mV"
					// For two characters the unit is always the second one, so "25mV" yields units
					// "V" and multiplier 1e-3, giving 0.025 after scaling.
					sUnits = sParameter.Substring(1, 1);    // the second character
					cMultiplier = sParameter[0];            // the first character
					break;

				default:    // Container had to be something unrecognized at this point
					return false;
			}

			// Fall through for a 2-character value / units string
			switch (cMultiplier)
			{
				// Handle general multipliers
				case 'G':   // Giga
					dMultiplier = 1e9;
					return true;
				case 'M':   // Mega
					dMultiplier = 1e6;
					return true;
				case 'k':   // kilo
					dMultiplier = 1e3;
					return true;
				case 'c':   // centi
					dMultiplier = 1e-2;
					return true;
				case 'm':   // milli
					dMultiplier = 1e-3;
					return true;
				case 'u':   // micro (can get direct strings like "1mV" or "1uV" or "1mH" or "5uH")
					dMultiplier = 1e-6;
					return true;
				case 'n':   // nano
					dMultiplier = 1e-9;
					return true;
				default:
					return false;
			}
		}
	}
}
