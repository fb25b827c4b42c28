/*
 * Holds the text and numbers of one nameplate record: mostly free strings, doubles for voltages
 * and powers, and a winding configuration kept as an enum with a text form. Only the setters for
 * year, winding count, phase count, power units and configuration validate, each throwing
 * ArgumentOutOfRangeException on rejected input. Clone builds a default instance and copies
 * through those same setters. The two private lookups convert the configuration between enum and
 * text in both directions for WindingConfigString.
 */
using System;
using System.Text.RegularExpressions;


namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.Data
{
	/// <summary>
	/// Summary description for Nameplate.
	/// </summary>
	public class Nameplate: ICloneable
	{		
		private string _filename;
		private string _company;
		private string _location;
		private string _division;

		private string _companyId;
		private string _serialNumber;
		private string _testDate;
		private string _testTime;
		private string _testedBy;
		private string _reason;
        private string m_sSpecialID = string.Empty;
		private string _manufacturer;
        private string _year;
		private string _impedance;
		private string _windingCount;		
		private string _phaseCount;
		/// <summary>
		/// The six doubles are not set in the constructor, so they start at 0.
		/// </summary>
		private double _voltagePrimary;
		private double _voltageSecondary;
		private double _voltageTertiary;

		private double _powerPrimary;
		private double _powerSecondary;
		private double _powerTertiary;
		private string _powerUnits;
		private string _DETC;
		private string _LTC;
		
		private string _notes;

		/// <summary>
		/// Version is a plain int with no check and starts at 0.
		/// </summary>
		private int _version;
		
		/// <summary>
		/// Set only by the constructor, the WindingConfig setter and WindingConfigString, so it
		/// always holds a named member, Unknown included.
		/// </summary>
		private ECSVWindingConfiguration _windingConfig;

		/// <summary>
		/// SpecialID starts empty through its field initializer, and Clone leaves it at that
		/// default.
		/// </summary>
		public string SpecialID
		{
			get { return m_sSpecialID; }
			set { m_sSpecialID = value; }
		}
        public Nameplate()
		{			
			_filename		= String.Empty;
			_company		= String.Empty;
			_location		= String.Empty;
			_division		= String.Empty;
			_companyId		= String.Empty;
			_serialNumber	= String.Empty;
			_testDate		= String.Empty;
			_testTime		= String.Empty;
			_testedBy		= String.Empty;
			_reason			= String.Empty;
			_manufacturer	= String.Empty;
            _year			= String.Empty;
			// DeltaWye is the default configuration, so a new nameplate always reports "D-Y" until
			// it is changed.
			_windingConfig	= ECSVWindingConfiguration.DeltaWye;
			_impedance		= String.Empty;
			// Winding and phase counts are stored as strings and default to "1"; their setters
			// accept only the listed values or empty.
			_windingCount		= "1";			
			_phaseCount			= "1";

			_powerUnits			= String.Empty;
			_DETC				= String.Empty;
			_LTC				= String.Empty;
		
			_notes			= String.Empty;
		}

		/// <summary>
		/// Copies field by field; SpecialID, TestDate and TestTime are not copied, so the clone
		/// keeps their constructor defaults.
		/// </summary>
		public object Clone()
		{
			// Every value copied here either passed the same setter when it was stored or is a
			// constructor default that passes, so none of these assignments throws.
			Nameplate clone = new Nameplate();
			clone.Filename = this.Filename;
			clone.Company = this.Company;
			clone.Location = this.Location;
			clone.Division = this.Division;
			clone.CompanyId = this.CompanyId;
			clone.SerialNumber = this.SerialNumber;
			clone.TestedBy = this.TestedBy;
			clone.Reason = this.Reason;
			clone.Manufacturer = this.Manufacturer;
			clone.ManufactureYear = this.ManufactureYear;
			clone.WindingConfig = this.WindingConfig;
			clone.Impedance = this.Impedance;
			clone.WindingCount = this.WindingCount;
			clone.PhaseCount = this.PhaseCount;
			clone.VoltagePrimary = this.VoltagePrimary;
			clone.VoltageSecondary = this.VoltageSecondary;
			clone.VoltageTertiary = this.VoltageTertiary;
			clone.PowerPrimary = this.PowerPrimary;
			clone.PowerSecondary = this.PowerSecondary;
			clone.PowerTertiary = this.PowerTertiary;
			clone.PowerUnits = this.PowerUnits;
			clone.DETC = this.DETC;
			clone.LTC = this.LTC;
			clone.Notes = this.Notes;
			clone.Version = this.Version;
			return clone;
		}

		/// <summary>
		/// Maps a configuration to its stored text; Unknown and any unlisted value map to "".
		/// </summary>
		private String WindingConfigurationToString(ECSVWindingConfiguration wc)
		{
			String windingConfiguration;

			// This table and StringToWindingConfiguration must list the same pairs, or a
			// configuration will not survive a trip through WindingConfigString; Unknown maps to
			// "" and back to Unknown.
			switch (wc)
			{
				case ECSVWindingConfiguration.DeltaWye:
					windingConfiguration = "D-Y";
					break;
				case ECSVWindingConfiguration.WyeDelta:
					windingConfiguration = "Y-D";
					break;
				case ECSVWindingConfiguration.WyeWye:
					windingConfiguration = "Y-Y";
					break;
				case ECSVWindingConfiguration.DeltaDelta:
					windingConfiguration = "D-D";
					break;
				case ECSVWindingConfiguration.ZigZag:
					windingConfiguration = "ZIG-ZAG";
					break;
				case ECSVWindingConfiguration.Scott:
					windingConfiguration = "SCOTT(TEE)";
					break;
				case ECSVWindingConfiguration.DZzy:
					windingConfiguration = "D-ZZY";
					break;
				case ECSVWindingConfiguration.ZzyD:
					windingConfiguration = "ZZY-D";
					break;
				case ECSVWindingConfiguration.OnePhase:
					windingConfiguration = "1-PHASE";
					break;
				default:
					windingConfiguration = "";
					break;
			}

			return windingConfiguration;
		}

		/// <summary>
		/// Matching is exact and case-sensitive; any unrecognised text, including "", becomes
		/// Unknown instead of throwing.
		/// </summary>
		private ECSVWindingConfiguration StringToWindingConfiguration(string windingConfig)
		{
			ECSVWindingConfiguration wc;

			// A null string also falls to the default case and gives Unknown.
			switch (windingConfig)
			{
				case "D-Y":
					wc = ECSVWindingConfiguration.DeltaWye;
					break;
				case "Y-D":
					wc = ECSVWindingConfiguration.WyeDelta;
					break;
				case "Y-Y":
					wc = ECSVWindingConfiguration.WyeWye;
					break;
				case "D-D":
					wc = ECSVWindingConfiguration.DeltaDelta;
					break;
				case "ZIG-ZAG":
					wc = ECSVWindingConfiguration.ZigZag;
					break;
				case "SCOTT(TEE)":
					wc = ECSVWindingConfiguration.Scott;
					break;
				case "D-ZZY":
					wc = ECSVWindingConfiguration.DZzy;
					break;
				case "ZZY-D":
					wc = ECSVWindingConfiguration.ZzyD;
					break;
				case "1-PHASE":
					wc = ECSVWindingConfiguration.OnePhase;
					break;
				default:
					wc = ECSVWindingConfiguration.Unknown;
					break;
			}

			return wc;
		}

		/// <summary>
		/// Filename, Company, Location, Division and the other unvalidated string properties store
		/// any value, null included, and Clone copies it as it is.
		/// </summary>
		public string Filename
		{
			get { return _filename; }
			set 
			{ 
				_filename = value; 
			}
		}

		public string Company
		{
			get { return _company; }
			set 
			{ 
				_company = value; 
			}
		}

		public string Location
		{
			get { return _location; }
			set 
			{
				_location = value; 
			}
		}

		public string Division
		{
			get { return _division; }
			set 
			{ 
				_division = value; 
			}
		}

		public string CompanyId
		{
			get { return _companyId; }
			set { _companyId = value; }
		}

		public string SerialNumber
		{
			get { return _serialNumber; }
			set { _serialNumber = value; }
		}

		/// <summary>
		/// TestDate and TestTime are kept as raw text with no format check.
		/// </summary>
		public string TestDate
		{
			get { return _testDate; }
			set { _testDate = value; }
		}

		public string TestTime
		{
			get { return _testTime; }
			set { _testTime = value; }
		}

        public string TestedBy
		{
			get { return _testedBy; }
			set { _testedBy = value; }
		}

		public string Reason
		{
			get { return _reason; }
			set { _reason = value; }
		}

		public string Manufacturer
		{
			get { return _manufacturer; }
			set { _manufacturer = value; }
		}

		/// <summary>
		/// The year is stored as text, and the setter uses the parsed number only for its range
		/// check.
		/// </summary>
		public string ManufactureYear
		{
			get { return _year; }
			set 
			{
				// An empty or non-numeric year counts as 0 and is accepted, while the original
				// text is still stored as given.
				int year=0;
				// Convert.ToInt16 throws OverflowException above 32767, so "40000" is caught,
				// treated as 0 and stored unchanged. A null value converts to 0 and is stored as
				// null.
				try
				{
					if (value != "")
						year = Convert.ToInt16(value);
				}
				catch
				{
					year = 0;
				}
				// Only years 0 to 2099 are allowed; "2100" passes parsing but throws here.
				if ((year<0)||(year>2099))
					throw new ArgumentOutOfRangeException("Year","Not a valid year");
				_year = value;
			}
		}

		/// <summary>
		/// Unknown is itself a named member, so setting it passes this check.
		/// </summary>
		public ECSVWindingConfiguration WindingConfig
		{
			get { return _windingConfig; }
			set 
			{ 
				// Rejects integers cast to the enum that are not named members.
				if (!Enum.IsDefined(typeof(ECSVWindingConfiguration), value))
					throw new ArgumentOutOfRangeException("value", "Not a valid WindingConfiguration");
				_windingConfig = value; 
			}
		}

		public string Impedance
		{
			get { return _impedance; }
			set { _impedance = value; }
		}

		public string WindingCount
		{
			get { return _windingCount; }
			set 
			{ 
				// Matching is exact, so " 2" and "02" throw. Null throws as well, because
				// String.Compare orders null before every string and never returns 0 against these
				// values.
				if ((String.Compare(value,String.Empty) !=0) &&
					(String.Compare(value,"1") != 0) &&
					(String.Compare(value,"2") != 0) &&
					(String.Compare(value,"3") != 0))
					throw new ArgumentOutOfRangeException("WindingCount can only be 1, 2 or 3.");
				_windingCount = value; 
			}
		}

		public String WindingConfigString
		{
			// Setting "Y-D" stores WyeDelta and reads back "Y-D", while "y-d" stores Unknown and
			// reads back "".
			get { return WindingConfigurationToString(_windingConfig); }
			// Bypasses the WindingConfig check; unrecognised text silently sets Unknown.
			set { _windingConfig = StringToWindingConfiguration(value); }
		}

		public string PhaseCount
		{
			get { return _phaseCount; }
			set 
			{ 
				// Matching is exact, as in WindingCount, so "2", " 3" and null all throw.
				if ((String.Compare(value,String.Empty) !=0) &&
					(String.Compare(value,"1") != 0) &&
					(String.Compare(value,"3") != 0))
					throw new ArgumentOutOfRangeException("PhaseCount can only be 1 or 3.");
				_phaseCount = value; 
			}
		}

		/// <summary>
		/// The voltage and power setters take any double, including negatives and NaN.
		/// </summary>
		public double VoltagePrimary
		{
			get { return _voltagePrimary; }
			set { _voltagePrimary = value; }
		}

		public double VoltageSecondary
		{
			get { return _voltageSecondary; }
			set { _voltageSecondary = value; }
		}

		public double VoltageTertiary
		{
			get { return _voltageTertiary; }
			set { _voltageTertiary = value; }
		}

		public double PowerPrimary
		{
			get { return _powerPrimary; }
			set { _powerPrimary = value; }
		}

		public double PowerSecondary
		{
			get { return _powerSecondary; }
			set { _powerSecondary = value; }
		}

		public double PowerTertiary
		{
			get { return _powerTertiary; }
			set { _powerTertiary = value; }
		}

		public string PowerUnits
		{	
			get { return _powerUnits; }
			set 
			{
				// Accepts exactly "", "KVA" or "MVA", case-sensitive; a null value makes IsMatch
				// throw ArgumentNullException.
				Regex r = new Regex(@"^(KVA|MVA)?$");
				if (r.IsMatch(value))
					_powerUnits = value;
				else
					throw new ArgumentOutOfRangeException("PowerUnits","Not a valid Power Unit");
			}
		}

		public string DETC
		{
			get { return _DETC; }
			set { _DETC = value; }
		}

		public string LTC
		{
			get { return _LTC; }
			set { _LTC = value; }
		}

		public string Notes
		{
			get { return _notes; }
			set { _notes = value; }
		}

		/// <summary>
		/// Clone copies this value unchanged.
		/// </summary>
		public int Version
		{
			get { return _version; }
			set { _version = value; }
		}
	}
}
