/*
 * Holds the per-session preferences: electrical analysis settings, display units, web connection
 * values, printer, report, list-layout and dialog flags. Each setting has an RR reader and an RW
 * writer that share one registry value name through the PreferencesBase helpers.
 * LoadAllRegistrySettings runs the base load and then every reader, and it fills empty web values
 * from the Dta-prefixed names. SaveAllRegistrySettings runs the writers and then the base save.
 * Field initializers run before any load, so they act as the fallbacks the readers pass. The
 * format, precision and conversion members turn the chosen unit enums into .NET numeric format
 * strings, decimal counts and scale factors.
 */
using System;

using Microsoft.Win32;

using Obsaro.Units;
using Obsaro.Infrastructure;
using Obsaro.Util;
using static CysaRo.CysaRo;

namespace Obsaro.Preferences
{
/// <summary>
/// To add a setting, give it a field or property, an RR reader and an RW writer that use the same
/// value name, and call both from LoadAllRegistrySettings and SaveAllRegistrySettings; a setting
/// missing from either list is not loaded or not saved.
/// </summary>
public class SessionPreferences : PreferencesBase
{
	// member variables shared among various places in various forms...
	// license...
	public string ActivationCode { get; set; }
	// License Tester persistent settings
	public string TemporaryLicenseCode { get; set; }

	// analysis options
	private ELineFrequency m_eLineFrequency;
	/// <summary>
	/// These fields have no initializer, so they hold their enum's zero value until the matching
	/// reader runs, and that zero value is also the fallback the reader passes.
	/// </summary>
	private EPhaseNaming   m_ePhaseNaming;
	private ERotation      m_eRotation;

	/// <summary>
	/// These initial values are the first-run defaults; RRNominalVoltageOrientation,
	/// RRNominalVoltage and RRNominalCurrent pass the same literals again as the value to restore
	/// when a stored entry cannot be read.
	/// </summary>
	private EVoltOrientation m_eVoltageOrientation = EVoltOrientation.LineLine;
	private double m_nominalVoltage = 120.0;
	private double m_nominalCurrent = 5.0;

	/// <summary>
	/// The phase symbols start as A, B and C; the property setters upper-case assigned text, but
	/// RRPhaseSymbols writes these fields directly, so a loaded value keeps whatever case was
	/// stored.
	/// </summary>
	private string m_sPhaseASymbol = "A";
	private string m_sPhaseBSymbol = "B";
	private string m_sPhaseCSymbol = "C";

	/// <summary>
	/// LineFrequency chooses the reference frequency that CyclesReferenceFrequency returns; the
	/// Custom value makes it use CustomLineFrequency instead of a fixed number.
	/// </summary>
	public ELineFrequency LineFrequency { get { return m_eLineFrequency; } set { m_eLineFrequency = value; } }
	public EPhaseNaming PhaseNaming { get { return m_ePhaseNaming; } set { m_ePhaseNaming = value; } }
	public ERotation PhaseRotation { get { return m_eRotation; } set { m_eRotation = value; } }

	public EVoltOrientation NominalVoltageOrientation { get { return m_eVoltageOrientation; } set { m_eVoltageOrientation = value; } }
	public double NominalVoltage { get { return m_nominalVoltage; } set { m_nominalVoltage = value; } }
	public double NominalCurrent { get { return m_nominalCurrent; } set { m_nominalCurrent = value; } }

	/// <summary>
	/// The setters call ToUpper on the assigned value, so "b" is kept as "B", and the value must
	/// not be null.
	/// </summary>
	public string PhaseSymbol_A { get { return m_sPhaseASymbol; } set { m_sPhaseASymbol = value.ToUpper(); } }
	public string PhaseSymbol_B { get { return m_sPhaseBSymbol; } set { m_sPhaseBSymbol = value.ToUpper(); } }
	public string PhaseSymbol_C { get { return m_sPhaseCSymbol; } set { m_sPhaseCSymbol = value.ToUpper(); } }

	// printer...
	private string m_sPrinterName = String.Empty;
	/// <summary>
	/// Like the phase symbols, the printer name is upper-cased on assignment but not on load.
	/// </summary>
	public string PrinterName { get { return m_sPrinterName; } set { m_sPrinterName = value.ToUpper(); } }

	/// <summary>
	/// Each array has six slots, one per file-list column; the loops in the file-list readers and
	/// writers run to Length, so the array size decides how many numbered registry values exist.
	/// </summary>
	private string[] m_asFileListColWidths = new string[] { String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty };
	private string[] m_asFileListColOrder = new string[] { String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty };

	/// <summary>
	/// This value is only the fallback passed when reading WebURL or DtaWebURL; the WebServiceURL
	/// property has its own storage, so the two can differ after assignment.
	/// </summary>
	protected string m_sWebServiceURL = "https://webservice.example/DtaWeb/DtaWeb.asmx";
	private string m_sWebServiceUsername = String.Empty;
	/// <summary>
	/// This is the fallback for WebAuthenticationURL, passed by both RRWebDamURL and RRDtaDamURL.
	/// </summary>
	private string m_sWebAuthenURL = "https://webservice.example/DtaDAM/DtaDAM.asmx";
	private string m_sWebAuthentCompany = String.Empty;
	/// <summary>
	/// The initial value is an empty array, so when nothing is stored the password counts as zero
	/// bytes, and the Length test at the end of LoadAllRegistrySettings still works.
	/// </summary>
	private byte[] m_abWebEncryptedPW = new byte[] { };
	private bool m_bIsWindowsLogin;
	/// <summary>
	/// These auto-properties have no initializer; they stay null until RRWebURL and RRWebDamURL
	/// assign them during the load.
	/// </summary>
	public string WebServiceURL { get; set; }
	public string WebAuthenticationURL { get; set; }
	public string WebServiceUsername { get { return m_sWebServiceUsername; } set { m_sWebServiceUsername = value; } }
	public string WebAuthentCompany { get { return m_sWebAuthentCompany; } set { m_sWebAuthentCompany = value; } }
	public byte[] WebEncryptedPW { get { return m_abWebEncryptedPW; } set { m_abWebEncryptedPW = value; } }
	public bool WebWindowsLogin { get { return m_bIsWindowsLogin; } set { m_bIsWindowsLogin = value; } }

	/// <summary>
	/// SaveToPath has no initializer; RRSaveToPath supplies its first value.
	/// </summary>
	public string SaveToPath { get; set; }

	/// <summary>
	/// WindowPos is stored as one opaque string; this class never parses it.
	/// </summary>
	public string WindowPos { get; set; }
    
    public int FileBrowserSortColumn { get; set; }
	public bool FileBrowserSortAscend { get; set; }
	
    public int WebBrowserSortColumn { get; set; }
	public bool WebBrowserSortAscend { get; set; }

	/// <summary>
	/// The getter returns the array itself and there is no setter, so callers change widths by
	/// writing into its slots, and RWFileListWidths saves whatever the slots hold at that moment.
	/// </summary>
	public string[] FileListColWidths { get { return m_asFileListColWidths; } }
	public string MruListWidths { get; set; }
	public string WebListWidths { get; set; }

	/// <summary>
	/// FileListColOrder follows the same rule as FileListColWidths: it is edited in place and saved
	/// slot by slot.
	/// </summary>
	public string[] FileListColOrder { get { return m_asFileListColOrder; } }
	public string MruListOrder { get; set; }
	public string WebListOrder { get; set; }

	// notes layout...
	public bool NotesLayoutVert { get; set; }

	/// <summary>
	/// These three import-report flags default to true when nothing is stored, because their
	/// readers pass the current field value as the fallback.
	/// </summary>
	private bool m_bReportImportWarnings = true;
	private bool m_bReportDroppedChannels = true;
	private bool m_bReportUnsupportedParams = true;

	/// <summary>
	/// The unit enums drive the format, precision and conversion members below; UnitsTime holds its
	/// enum's zero value until RRUnitsTime loads it.
	/// </summary>
	public EDisplayUnitsTime UnitsTime { get { return m_eUnitsTime; } set { m_eUnitsTime = value; } }
	private EDisplayUnitsTime m_eUnitsTime;

	public EDisplayUnitsLength UnitsLength { get { return m_eUnitsLength; } set { m_eUnitsLength = value; } }
	private EDisplayUnitsLength m_eUnitsLength;

	public EDisplayUnitsLinearVelocity UnitsLinVelocity { get { return m_eUnitsLinVelocity; } set { m_eUnitsLinVelocity = value; } }
	private EDisplayUnitsLinearVelocity m_eUnitsLinVelocity;

	public EDisplayUnitsAngularVelocity UnitsAngVelocity { get { return m_eUnitsAngVelocity; } set { m_eUnitsAngVelocity = value; } }
	private EDisplayUnitsAngularVelocity m_eUnitsAngVelocity;

	public EDisplayUnitsRotation UnitsRotation { get { return m_eUnitsRotation; } set { m_eUnitsRotation = value; } }
	private EDisplayUnitsRotation m_eUnitsRotation;

	public EDisplayUnitsCurrent UnitsCurrent { get { return m_eUnitsCurrent; } set { m_eUnitsCurrent = value; } }
	private EDisplayUnitsCurrent m_eUnitsCurrent;

	public EDisplayUnitsVoltage UnitsVoltage { get { return m_eUnitsVoltage; } set { m_eUnitsVoltage = value; } }
	private EDisplayUnitsVoltage m_eUnitsVoltage;

	/// <summary>
	/// UnitsTemperature has no backing field; RRUnitsTemperature gives it Celsius when nothing is
	/// stored, and none of the format, precision or conversion members here read it.
	/// </summary>
	public EDisplayUnitsTemperature UnitsTemperature { get; set; }

	private Boolean m_bDefaultChannelAssignments = false;
	public Boolean AcceptDefaultChannelAssignments { get { return m_bDefaultChannelAssignments; } set { m_bDefaultChannelAssignments = value; } }
	public Boolean ReportImportWarnings { get { return m_bReportImportWarnings; } set { m_bReportImportWarnings = value; } }
	public Boolean ReportDroppedChannels { get { return m_bReportDroppedChannels; } set { m_bReportDroppedChannels = value; } }
	public Boolean ReportUnsupportedParams { get { return m_bReportUnsupportedParams; } set { m_bReportUnsupportedParams = value; } }

	private bool m_bReportUnsupportedTimingEv = false;
	public bool ReportUnsupportedTimingEv { get { return m_bReportUnsupportedTimingEv; } set { m_bReportUnsupportedTimingEv = value; } }
	private bool m_bUseNumbersForISources = false;
	public bool UseNumbersForISources { get { return m_bUseNumbersForISources; } set { m_bUseNumbersForISources = value; } }

	/// <summary>
	/// This field defaults to 10 days and is exposed through PurgeDays.
	/// </summary>
	private int m_icPurgeDays = 10;

	// request printing & printing support
	private bool m_bIsLandscapePrinting = true;
	public bool IsLandscapePrinting { get { return m_bIsLandscapePrinting; } set { m_bIsLandscapePrinting = value; } }
    
    // max number of records per page for admin queries...
	private int m_icAdminQueryPageSize = 1000;
	/// <summary>
	/// The page size defaults to 1000 records and is read and written as an Int32.
	/// </summary>
	public int AdminQueryPageSize { get { return m_icAdminQueryPageSize; } set { m_icAdminQueryPageSize = value; } }

	public int PurgeDays
	{
		get { return m_icPurgeDays; }
		set { m_icPurgeDays = value; }
	}

	/// <summary>
	/// This value is used only when LineFrequency is Custom; it starts at 60 and
	/// CyclesReferenceFrequency converts it from decimal to double.
	/// </summary>
	private decimal m_oCustomLineFrequency = new decimal(60);

	// custom frequency...
	public decimal CustomLineFrequency { get { return m_oCustomLineFrequency; } set { m_oCustomLineFrequency = value; } }

	// Maximize the inner forms (mforConfig, mnforMonitor, etc.)
	public bool InnerFormStateMaximized { get; set; }

	// row delete lists...
	public bool ConfirmRowDelete { get; set; }

	/// <summary>
	/// The exit confirmation defaults to true, and RRAlwaysConfirmExit keeps that value when
	/// nothing is stored.
	/// </summary>
	private bool m_bAlwaysConfirmExit = true;

	// flag for whether to notify when attempting to exit with unsaved changes...
	public bool AlwaysConfirmExit { get { return m_bAlwaysConfirmExit; } set { m_bAlwaysConfirmExit = value; } }

	/// <summary>
	/// Both flags in this group default to true.
	/// </summary>
	private bool m_bShowMeatballOnLastFormClose = true;
	public bool ShowMeatballOnLastFormClose { get { return m_bShowMeatballOnLastFormClose; } set { m_bShowMeatballOnLastFormClose = value; } }
	private bool m_bShowMeatballOnStartup = true;
	private bool m_bClosePreviousWindowOnOpen = true;
	public bool ClosePreviousWindowOnOpen	{ get { return m_bClosePreviousWindowOnOpen; } set { m_bClosePreviousWindowOnOpen = value; } }

	public bool ShowMeatballOnStartup { get { return m_bShowMeatballOnStartup; } set { m_bShowMeatballOnStartup = value; } }

	public string ReportLogoPath { get; set; }
	public string ReportTitle { get; set; }
	public string ReportHeader { get; set; }	// this is the filename (not path...)
	public string ReportFooter { get; set; }	// this is the filename (not path...)

	public string FileSaveAsPath { get; set; }

	public float DefaultRtfEditorFontSize { get; set; }

	/// <summary>
	/// Builds a custom numeric format for grid cells: the localized unit symbol is escaped and
	/// placed in the {0} slot of GridBasicFormatStringTime. For Milliseconds, 12.3 then shows as
	/// 12.3 and 12.345 as 12.35, each followed by the symbol. The result is a format pattern, not
	/// display text.
	/// </summary>
	public string GridFormatStringTime
	{
		get { return String.Format(GridBasicFormatStringTime, UnitsConverterBase.EscapedFormatString(UnitSymbol(typeof(EDisplayUnitsTime), UnitsTime))); }
	}
	public string GridFormatStringLength
	{
		get { return String.Format(GridBasicFormatStringLength, UnitsConverterBase.EscapedFormatString(UnitSymbol(typeof(EDisplayUnitsLength), UnitsLength))); }
	}
	public string GridFormatStringLinVelocity
	{
		get { return String.Format(GridBasicFormatStringLinVelocity, UnitsConverterBase.EscapedFormatString(UnitSymbol(typeof(EDisplayUnitsLinearVelocity), UnitsLinVelocity))); }
	}
	public string GridFormatStringAngVelocity
	{
		get { return String.Format(GridBasicFormatStringAngVelocity, UnitsConverterBase.EscapedFormatString(UnitSymbol(typeof(EDisplayUnitsAngularVelocity), UnitsAngVelocity))); }
	}
	public string GridFormatStringRotation
	{
		get { return String.Format(GridBasicFormatStringRotation, UnitsConverterBase.EscapedFormatString(UnitSymbol(typeof(EDisplayUnitsRotation), UnitsRotation))); }
	}
	/// <summary>
	/// Current and Voltage both use GridBasicFormatStringAnalog, so the number of decimals stays
	/// the same whichever current or voltage unit is chosen; only the symbol changes.
	/// </summary>
	public string GridFormatStringCurrent
	{
		get { return String.Format(GridBasicFormatStringAnalog, UnitsConverterBase.EscapedFormatString(UnitSymbol(typeof(EDisplayUnitsCurrent), UnitsCurrent))); }
	}
	public string GridFormatStringVoltage
	{
		get { return String.Format(GridBasicFormatStringAnalog, UnitsConverterBase.EscapedFormatString(UnitSymbol(typeof(EDisplayUnitsVoltage), UnitsVoltage))); }
	}
	// grid
	public string GridBasicFormatStringCycles
	{
		// The Hz symbol is a fixed literal rather than a localized lookup; with three decimals,
		// 59.9876 shows as 59.988 followed by the escaped Hz.
		get { return String.Format("0.000 {0}", UnitsConverterBase.EscapedFormatString("Hz")); }
	}
	// grid
	public string GridBasicFormatStringTime
	{
		// The pattern still holds {0} for the caller's symbol; '#' marks an optional digit, so
		// Cycles' "0.00#" shows 1.5 as 1.50 and 1.234 as 1.234. Any unit other than Cycles or
		// Milliseconds gets four to five decimals.
		get
		{
			if (m_eUnitsTime == EDisplayUnitsTime.Cycles)
			{
				return "0.00# {0}";
			}
			else if (m_eUnitsTime == EDisplayUnitsTime.Milliseconds)
			{
				return "0.0# {0}";
			}
			else
			{
				return "0.0000# {0}";
			}
		}
	}
	// grid
	public string GridBasicFormatStringLength
	{
		// Millimeters get one decimal and every other length unit gets three, e.g. 2.5 becomes
		// 2.500.
		get
		{
			if (m_eUnitsLength == EDisplayUnitsLength.Millimeters)
			{
				return "0.0 {0}";
			}
			else
			{
				return "0.000 {0}";
			}
		}
	}
	// grid
	public string GridBasicFormatStringLinVelocity
	{
		// FeetPerSecond gets two decimals and MetersPerSecond three; all other linear-velocity
		// units fall to one.
		get
		{
			if (m_eUnitsLinVelocity == EDisplayUnitsLinearVelocity.FeetPerSecond)
			{
				return "0.00 {0}";
			}
			else if (m_eUnitsLinVelocity == EDisplayUnitsLinearVelocity.MetersPerSecond)
			{
				return "0.000 {0}";
			}
			else
			{
				return "0.0 {0}";
			}
		}
	}
	// grid
	public string GridBasicFormatStringRotation
	{
		// For Degrees there is no space before {0}, so the symbol sits directly after the number;
		// other units put a space before it.
		get
		{
			if (m_eUnitsRotation == EDisplayUnitsRotation.Degrees)
			{
				return "0.0{0}";
			}
			else
			{
				return "0.00 {0}";
			}
		}
	}
	// grid
	public string GridBasicFormatStringAngVelocity
	{
		// DegreesPerSecond follows the same no-space layout as Degrees, with one decimal in the
		// grid pattern.
		get
		{
			if (m_eUnitsAngVelocity == EDisplayUnitsAngularVelocity.DegreesPerSecond)
			{
				return "0.0{0}";
			}
			else
			{
				return "0.00 {0}";
			}
		}
	}
	// grid
	public string GridBasicFormatStringAnalog
	{
		get { return "0.00# {0}"; }
	}

	/// <summary>
	/// These are composite formats for String.Format(format, value, symbol): {0} takes the number
	/// and {1} the unit text. For example, Cycles with 2.5 gives "2.50" followed by a space and the
	/// symbol.
	/// </summary>
	public string FormatStringTime
	{
		get { return GetFormatStringTime(m_eUnitsTime); }
	}
	/// <summary>
	/// The static form lets callers format for a unit other than the one currently chosen; the
	/// instance property above simply passes m_eUnitsTime.
	/// </summary>
	public static string GetFormatStringTime(EDisplayUnitsTime eUnits)
	{
		if (eUnits == EDisplayUnitsTime.Cycles)
		{
			return "{0:0.00} {1}";
		}
		else if (eUnits == EDisplayUnitsTime.Milliseconds)
		{
			return "{0:0.0} {1}";
		}
		else
		{
			return "{0:0.0000} {1}";
		}
	}
	public string FormatStringLength
	{
		get { return GetFormatStringLength(m_eUnitsLength); }
	}
	public static string GetFormatStringLength(EDisplayUnitsLength eUnits)
	{
		if (eUnits == EDisplayUnitsLength.Millimeters)
		{
			return "{0:0.0} {1}";
		}
		else
		{
			return "{0:0.000} {1}";
		}
	}
	public string FormatStringLinVelocity
	{
		get { return GetFormatStringLinVelocity(m_eUnitsLinVelocity); }
	}
	public static string GetFormatStringLinVelocity(EDisplayUnitsLinearVelocity eUnits)
	{
		// Only FeetPerSecond and MetersPerSecond have cases; every other value, including ones
		// added to the enum later, reaches the one-decimal return.
		switch(eUnits)
		{
			case EDisplayUnitsLinearVelocity.FeetPerSecond: return "{0:0.00} {1}";
			case EDisplayUnitsLinearVelocity.MetersPerSecond: return "{0:0.000} {1}";
		}

		return "{0:0.0} {1}";
	}
	public string FormatStringRotation
	{
		get { return GetFormatStringRotation(m_eUnitsRotation); }
	}
	/// <summary>
	/// With Degrees, {1} follows the number without a space, matching the grid pattern for
	/// rotation.
	/// </summary>
	public static string GetFormatStringRotation(EDisplayUnitsRotation eUnits)
	{
		if (eUnits == EDisplayUnitsRotation.Degrees)
		{
			return "{0:0.0}{1}";
		}
		else
		{
			return "{0:0.00} {1}";
		}
	}
	public string FormatStringAngVelocity
	{
		get { return GetFormatStringAngVelocity(m_eUnitsAngVelocity); }
	}
	public static string GetFormatStringAngVelocity(EDisplayUnitsAngularVelocity eUnits)
	{
		// DegreesPerSecond rounds to whole numbers here, e.g. 12.6 becomes 13 followed directly by
		// the symbol.
		if (eUnits == EDisplayUnitsAngularVelocity.DegreesPerSecond)
		{
			return "{0:0}{1}";
		}
		else
		{
			return "{0:0.00} {1}";
		}
	}
	/// <summary>
	/// Unlike the other FormatString members, this one returns a custom pattern with only a {0}
	/// slot, the same as GridBasicFormatStringAnalog, not a composite format with {1}.
	/// </summary>
	public string FormatStringAnalog
	{
		get { return GetFormatStringAnalog(); }
	}
	private static string GetFormatStringAnalog()
	{
		return "0.00# {0}";
	}
	/// <summary>
	/// Neither of these two methods looks at UnitsVoltage or UnitsCurrent. Voltage shows one or two
	/// decimals (3.456 gives 3.46), and current shows two or three.
	/// </summary>
	public static string GetFormatStringVoltage()
	{
		return "{0:0.0#} {1}";
	}
	public static string GetFormatStringCurrent()
	{
		return "{0:0.00#} {1}";
	}

	/// <summary>
	/// The NumberFormat members are bare numeric formats for value.ToString(format) with no unit
	/// slot; for example, "0.0000" shows 0.0123456 as 0.0123.
	/// </summary>
	public string NumberFormatTime
	{
		get { return GetNumberFormatTime(m_eUnitsTime); }
	}
	public static string GetNumberFormatTime(EDisplayUnitsTime eUnits)
	{
		if (eUnits == EDisplayUnitsTime.Cycles)
		{
			return "0.00";
		}
		else if (eUnits == EDisplayUnitsTime.Milliseconds)
		{
			return "0.0";
		}
		else
		{
			return "0.0000";
		}
	}
	public string NumberFormatLength
	{
		get { return GetNumberFormatLength(m_eUnitsLength); }
	}
	/// <summary>
	/// Millimeters get "0.0" and any other length unit gets "0.000", the same split as
	/// GridBasicFormatStringLength.
	/// </summary>
	public static string GetNumberFormatLength(EDisplayUnitsLength eUnits)
	{
		if (eUnits == EDisplayUnitsLength.Millimeters)
		{
			return "0.0";
		}
		else
		{
			return "0.000";
		}
	}
	public string NumberFormatLinVelocity
	{
		get { return GetNumberFormatLinVelocity(m_eUnitsLinVelocity); }
	}
	/// <summary>
	/// This uses the same case split as GetFormatStringLinVelocity, so a velocity keeps its decimal
	/// count whichever formatting member is used.
	/// </summary>
	public static string GetNumberFormatLinVelocity(EDisplayUnitsLinearVelocity eUnits)
	{
		switch(eUnits)
		{
			case EDisplayUnitsLinearVelocity.FeetPerSecond: return "0.00";
			case EDisplayUnitsLinearVelocity.MetersPerSecond: return "0.000";
		}
		return "0.0";
	}
	public string NumberFormatRotation
	{
		get { return GetNumberFormatRotation(m_eUnitsRotation); }
	}
	public static string GetNumberFormatRotation(EDisplayUnitsRotation eUnits)
	{
		if (eUnits == EDisplayUnitsRotation.Degrees)
		{
			return "0.0";
		}
		else
		{
			return "0.00";
		}
	}
	public string NumberFormatAngVelocity
	{
		get { return GetNumberFormatAngVelocity(m_eUnitsAngVelocity); }
	}
	/// <summary>
	/// DegreesPerSecond gets "0", which rounds to an integer; other angular-velocity units get two
	/// decimals.
	/// </summary>
	public static string GetNumberFormatAngVelocity(EDisplayUnitsAngularVelocity eUnits)
	{
		if (eUnits == EDisplayUnitsAngularVelocity.DegreesPerSecond)
		{
			return "0";
		}
		else
		{
			return "0.00";
		}
	}
	/// <summary>
	/// This member is static, unlike the other NumberFormat properties. It allows up to four
	/// decimals: 1.5 shows as 1.50 and 1.23456 as 1.2346.
	/// </summary>
	public static string NumberFormatAnalog
	{
		get { return GetNumberFormatAnalog(); }
	}
	public static string GetNumberFormatAnalog()
	{
		return "0.00##";
	}

	/// <summary>
	/// The Precision members return the decimal count of the matching NumberFormat string, e.g.
	/// Cycles 2 for "0.00" and Seconds-style units 4 for "0.0000"; change both together.
	/// </summary>
	public int PrecisionTime
	{
		get
		{
			if (m_eUnitsTime == EDisplayUnitsTime.Cycles)
			{
				return 2;
			}
			else if (m_eUnitsTime == EDisplayUnitsTime.Milliseconds)
			{
				return 1;
			}
			else
			{
				return 4;
			}
		}
	}
	public int PrecisionLength
	{
		get
		{
			if (m_eUnitsLength == EDisplayUnitsLength.Millimeters)
			{
				return 1;
			}
			else
			{
				return 3;
			}
		}
	}
	/// <summary>
	/// This follows the same three-way split as GetNumberFormatLinVelocity: feet 2, meters 3,
	/// everything else 1.
	/// </summary>
	public int PrecisionLinVelocity
	{
		get
		{
			if (m_eUnitsLinVelocity == EDisplayUnitsLinearVelocity.FeetPerSecond)
			{
				return 2;
			}
			else if (m_eUnitsLinVelocity == EDisplayUnitsLinearVelocity.MetersPerSecond)
			{
				return 3;
			}
			else
			{
				return 1;
			}
		}
	}
	public int PrecisionRotation
	{
		get
		{
			if (m_eUnitsRotation == EDisplayUnitsRotation.Degrees)
			{
				return 1;
			}
			else
			{
				return 2;
			}
		}
	}
	/// <summary>
	/// DegreesPerSecond has zero decimals, matching the "0" number format.
	/// </summary>
	public int PrecisionAngVelocity
	{
		get
		{
			if (m_eUnitsAngVelocity == EDisplayUnitsAngularVelocity.DegreesPerSecond)
			{
				return 0;
			}
			else
			{
				return 2;
			}
		}
	}
	public int PrecisionAnalog
	{
		// This is a constant 3, independent of UnitsCurrent or UnitsVoltage.
		get { return 3; }
	}

	protected override void LoadAllRegistrySettings()
	{
		// Each reader below passes the field's current value or a literal as the fallback, so
		// running this load again keeps earlier in-memory values for anything that is not stored.
		base.LoadAllRegistrySettings();
		RRLineFrequency();
		RRNominalVoltage();
		RRNominalVoltageOrientation();
		RRNominalCurrent();
		RRCustomFrequency();
		RRPhaseNaming();
		RRPhaseRotation();
		RRPhaseSymbols();
		// The five web readers fill from WebURL, WebUsername, WebDamURL, WebDamCompany and
		// WebEncryptedPW; the checks at the end run a Dta-prefixed reader only for a value these
		// left empty.
		RRWebURL();
		RRWebUsername();
		RRWebDamURL();
		RRWebDamCompany();
		RRWebEncryptedPW();
		RRUnitsTime();
		RRUnitsLength();
		RRUnitsLinVelocity();
		RRUnitsAngVelocity();
		RRUnitsRotation();
		RRUnitsCurrent();
		RRUnitsVoltage();
		RRUnitsTemperature();
		RRAcceptDefaultChannel();
		RRReportImportWarnings();
		RRReportDroppedChannels();
		RRReportUnsupportedParms();
		RRReportUnsupportedTE();
		RRUseNumbersForISources();
		RRPurgeDays();
		RRAlwaysConfirmExit();
		RRShowMeatballOnLastFormClose();
		RRShowMeatballOnStartup();
		RRClosePreviousWindowOnOpen();
		RRPrinterName();
		RRIsLandscapePrinting();
		RRInnerFormStateMaximized();
		RRWindowPos();
		RRFileSaveAsPath();
		RRReportLogoPath();
		RRReportTitle();
		RRReportHeader();
		RRReportFooter();
		RRFileBrowserSortColumn();
		RRFileBrowserSortAscend();
		RRWebBrowserSortColumn();
		RRWebBrowserSortAscend();
		RRConfirmRowDelete();
		RRSaveToPath();
		RRFileListWidths();
		RRMruListWidths();
		RRWebListWidths();
		RRFileListOrder();
		RRMruListOrder();
		RRWebListOrder();
		RRNotesLayoutVert();
		RRDefaultRtfEditorFontSize();
		RRActivationCode();
		RRTemporaryLicenseCode();
		RRAdminQueryPageSize();

		//SessionPreferences also holds WebDTA URLS, fall back to defaults
		//Project Preferences now store WebDTA URLs per project file. These session prefs are the defaults.
		if(WebServiceURL.Length == 0)
			RRDtaWebURL();
		// Each check is independent; for example, an empty username is refilled from
		// DtaWebUsername even when the URL came from WebURL. Because RRWebURL and RRWebDamURL fall
		// back to the built-in URLs, those two are refilled only when the stored text is itself
		// empty.
		if (WebServiceUsername.Length == 0)
			RRDtaWebUsername();
		if(WebAuthenticationURL.Length == 0)
			RRDtaDamURL();
		if(WebAuthentCompany.Length == 0)
			RRDtaDamCompany();
		// The password counts as missing at zero bytes; the Dta value is then read with the
		// current empty array as its fallback.
		if(WebEncryptedPW.Length == 0)
			RRDtaEncryptedPW();
	}

	public override void SaveAllRegistrySettings(bool bCloseKey)
	{
		// The writers use only the non-Dta names, so the Dta-prefixed values are read as a second
		// source but never updated by this class.
		RWLineFrequency();
		RWNominalVoltage();
		RWNominalVoltageOrientation();
		RWNominalCurrent();
		RWCustomFrequency();
		RWPhaseNaming();
		RWPhaseRotation();
		RWPhaseSymbols();
		RWWebURL();
		RWWebUsername();
		RWWebDamURL();
		RWWebDamCompany();
		RWWebEncryptedPW();
		RWUnitsTime();
		RWUnitsLength();
		RWUnitsLinVelocity();
		RWUnitsAngVelocity();
		RWUnitsRotation();
		RWUnitsCurrent();
		RWUnitsVoltage();
		RWUnitsTemperature();
		RWAcceptDefaultChannel();
		RWReportImportWarnings();
		RWReportDroppedChannels();
		RWReportUnsupportedParms();
		RWReportUnsupportedTE();
		RWUseNumbersForISources();
		RWPurgeDays();
		RWAlwaysConfirmExit();
		RWShowMeatballOnLastFormClose();
		RWShowMeatballOnStartup();
		RWClosePreviousWindowOnOpen();
		RWPrinterName();
		RWIsLandscapePrinting();
		RWInnerFormStateMaximized();
		RWWindowPos();
		RWFileSaveAsPath();
		RWReportLogoPath();
		RWReportTitle();
		RWReportHeader();
		RWReportFooter();

		RWFileBrowserSortColumn();
		RWFileBrowserSortAscend();
		RWWebBrowserSortColumn();
		RWWebBrowserSortAscend();
		RWConfirmRowDelete();
		RWSaveToPath();
		RWFileListWidths();
		RWMruListWidths();
		RWWebListWidths();
		RWFileListOrder();
		RWMruListOrder();
		RWWebListOrder();
		RWNotesLayoutVert();
		RWDefaultRtfEditorFontSize();
		RWActivationCode();
		RWTemporaryLicenseCode();
		RWAdminQueryPageSize();
		
		// The base save runs after all of this class's writes and receives bCloseKey unchanged.
		base.SaveAllRegistrySettings(bCloseKey);
	}

	/// <summary>
	/// Writes just the five web connection values, under the same names the full save uses, without
	/// calling the base save; every other stored setting is left as it was.
	/// </summary>
	public void SaveDtaWebPreferences()
	{
		RWWebURL();
		RWWebUsername();
		RWWebDamURL();
		RWWebDamCompany();
		RWWebEncryptedPW();
	}

	private void RWLineFrequency()
	{
		RegistryWrite("LineFrequency", m_eLineFrequency);
	}
	private void RRLineFrequency()
	{
		// This is the pattern for the plain readers: the current field is the fallback, and the
		// returned object is unboxed straight to the field's type, so an object of another type
		// makes the cast throw out of LoadAllRegistrySettings.
		m_eLineFrequency = (ELineFrequency)RegistryRead("LineFrequency", m_eLineFrequency);
	}

	private void RWCustomFrequency()
	{
		RegistryWrite("CustomFrequency", m_oCustomLineFrequency);
	}
	private void RRCustomFrequency()
	{
		// The custom frequency is unboxed as decimal, so the stored object must be a decimal for
		// this cast to succeed.
		m_oCustomLineFrequency = (decimal)RegistryRead("CustomFrequency", m_oCustomLineFrequency);
	}

	private void RWPhaseNaming()
	{
		RegistryWrite("PhaseNaming", m_ePhaseNaming);
	}
	private void RRPhaseNaming()
	{
		m_ePhaseNaming = (EPhaseNaming)RegistryRead("PhaseNaming", m_ePhaseNaming);
	}

	private void RWPhaseRotation()
	{
		RegistryWrite("PhaseRotation", m_eRotation);
	}
	private void RRPhaseRotation()
	{
		m_eRotation = (ERotation)RegistryRead("PhaseRotation", m_eRotation);
	}

	/// <summary>
	/// Each phase symbol has its own value name, and RRPhaseSymbols reads the same three names.
	/// </summary>
	private void RWPhaseSymbols()
	{
		RegistryWrite("PhaseASymbol", m_sPhaseASymbol);
		RegistryWrite("PhaseBSymbol", m_sPhaseBSymbol);
		RegistryWrite("PhaseCSymbol", m_sPhaseCSymbol);
	}

	/// <summary>
	/// These second-source readers run only from the empty-value checks in LoadAllRegistrySettings.
	/// They assign the same properties and fields as the Web* readers, with the built-in URLs or
	/// the current values as fallback.
	/// </summary>
	private void RRDtaWebURL()
	{
		WebServiceURL = (string)RegistryRead("DtaWebURL", m_sWebServiceURL);
	}
	private void RRDtaWebUsername()
	{
		m_sWebServiceUsername = (string)RegistryRead("DtaWebUsername", m_sWebServiceUsername);
	}
	private void RRDtaDamURL()
	{
		WebAuthenticationURL = (string)RegistryRead("DtaDamURL", m_sWebAuthenURL);
	}
	private void RRDtaDamCompany()
	{
		m_sWebAuthentCompany = (string)RegistryRead("DtaDamCompany", m_sWebAuthentCompany);
	}
	private void RRDtaEncryptedPW()
	{
		m_abWebEncryptedPW = (byte[])RegistryRead("DtaWebEncryptedPW", m_abWebEncryptedPW);
	}

	private void RWWebURL()
	{
		// This writes the WebServiceURL property, not m_sWebServiceURL, so the built-in fallback
		// is never saved unless it was loaded into the property.
		RegistryWrite("WebURL", WebServiceURL);
	}
	private void RRWebURL()
	{
		WebServiceURL = (string)RegistryRead("WebURL", this.m_sWebServiceURL);
	}

	private void RWWebUsername()
	{
		RegistryWrite("WebUsername", m_sWebServiceUsername);
	}
	private void RRWebUsername()
	{
		m_sWebServiceUsername = (string)RegistryRead("WebUsername", m_sWebServiceUsername);
	}

	private void RWWebDamURL()
	{
		RegistryWrite("WebDamURL", WebAuthenticationURL);
	}
	private void RRWebDamURL()
	{
		WebAuthenticationURL = (string)RegistryRead("WebDamURL", m_sWebAuthenURL);
	}

	private void RWWebDamCompany()
	{
		RegistryWrite("WebDamCompany", m_sWebAuthentCompany);
	}
	private void RRWebDamCompany()
	{
		m_sWebAuthentCompany = (string)RegistryRead("WebDamCompany", m_sWebAuthentCompany);
	}

	private void RWWebEncryptedPW()
	{
		RegistryWrite("WebEncryptedPW", m_abWebEncryptedPW);
	}
	private void RRWebEncryptedPW()
	{
		m_abWebEncryptedPW = (byte[])RegistryRead("WebEncryptedPW", m_abWebEncryptedPW);
	}

	private void RRPrinterName()
	{
		m_sPrinterName = (string)RegistryRead("PrinterName", m_sPrinterName);
	}
	private void RWPrinterName()
	{
		RegistryWrite("PrinterName", m_sPrinterName);
	}

	// so we don't annoy client users with constant prompting...
	private void RRSaveToPath()
	{
		// With nothing stored, SaveToPath starts at FileHelper.DefaultPersonalDataFolder rather
		// than at an empty string.
		SaveToPath = (string)RegistryRead("SaveToPath", FileHelper.DefaultPersonalDataFolder);
	}
	private void RWSaveToPath()
	{
		RegistryWrite("SaveToPath", SaveToPath);
	}

	private void RRPhaseSymbols()
	{
		// These lines assign the fields directly, skipping the upper-casing setters.
		m_sPhaseASymbol = (string)RegistryRead("PhaseASymbol", m_sPhaseASymbol);
		m_sPhaseBSymbol = (string)RegistryRead("PhaseBSymbol", m_sPhaseBSymbol);
		m_sPhaseCSymbol = (string)RegistryRead("PhaseCSymbol", m_sPhaseCSymbol);
	}

	private void RRWindowPos()
	{
		// The window position defaults to an empty string when nothing is stored.
		WindowPos = (string)RegistryRead("WindowPos", String.Empty);
	}
	private void RWWindowPos()
	{
		RegistryWrite("WindowPos", WindowPos);	// session-scoped...
	}

	private void RRReportLogoPath()
	{
		// The logo path is stored under the name ReportLogoFile, which differs from the property
		// name; the reader and writer must keep the same name.
		ReportLogoPath = (string)RegistryRead("ReportLogoFile", String.Empty);
	}
	private void RWReportLogoPath()
	{
		RegistryWrite("ReportLogoFile", ReportLogoPath);
	}

	private void RRReportTitle()
	{
		ReportTitle = (string)RegistryRead("ReportTitle", String.Empty);
	}
	private void RWReportTitle()
	{
		RegistryWrite("ReportTitle", ReportTitle);
	}

	private void RRReportHeader()
	{
		ReportHeader = (string)RegistryRead("ReportHeader", String.Empty);
	}
	private void RWReportHeader()
	{
		RegistryWrite("ReportHeader", ReportHeader);
	}

	private void RRReportFooter()
	{
		ReportFooter = (string)RegistryRead("ReportFooter", String.Empty);
	}
	private void RWReportFooter()
	{
		RegistryWrite("ReportFooter", ReportFooter);
	}

	/// <summary>
	/// This writer is public, unlike most of the others, and RRUnitsTime's catch block also calls
	/// it to overwrite an unreadable value.
	/// </summary>
	public void RWUnitsTime()
	{
		RegistryWrite("UnitsTime", m_eUnitsTime);
	}
	private void RRUnitsTime()
	{
		// This is the same recovery as HealingRegistryReader, written inline: any exception resets
		// time units to Milliseconds and rewrites that value so the next load reads cleanly.
		try
		{
			m_eUnitsTime = (EDisplayUnitsTime)RegistryRead("UnitsTime", m_eUnitsTime);
		}
		catch
		{
			m_eUnitsTime = EDisplayUnitsTime.Milliseconds;
			RWUnitsTime();
		}
	}

	public void RWNominalVoltage()
	{
		RegistryWrite("NominalVoltage", m_nominalVoltage);
	}
	public void RRNominalVoltage()
	{
		// If the stored NominalVoltage cannot be read as a double, the field becomes 120.0 and
		// RWNominalVoltage writes 120.0 back.
		HealingRegistryReader("NominalVoltage", ref m_nominalVoltage, 120.0, RWNominalVoltage);
	}

	public void RWNominalCurrent()
	{
		RegistryWrite("NominalCurrent", m_nominalCurrent);
	}
	public void RRNominalCurrent()
	{
		// For current the recovery value is 5.0, the same as the field's initializer.
		HealingRegistryReader("NominalCurrent", ref m_nominalCurrent, 5.0, RWNominalCurrent);
	}

	public void RWNominalVoltageOrientation()
	{
		RegistryWrite("NominalVoltageOrientation", m_eVoltageOrientation);
	}
	public void RRNominalVoltageOrientation()
	{
		// An unreadable orientation is reset to LineLine and written back.
		HealingRegistryReader("NominalVoltageOrientation", ref m_eVoltageOrientation, EVoltOrientation.LineLine, RWNominalVoltageOrientation);
	}

	private void RWUnitsLength()
	{
		RegistryWrite("UnitsLength", m_eUnitsLength);
	}
	private void RRUnitsLength()
	{
		m_eUnitsLength = (EDisplayUnitsLength)RegistryRead("UnitsLength", m_eUnitsLength);
	}

	private void RWUnitsLinVelocity()
	{
		RegistryWrite("UnitsLinVelocity", m_eUnitsLinVelocity);
	}
	private void RRUnitsLinVelocity()
	{
		m_eUnitsLinVelocity = (EDisplayUnitsLinearVelocity)RegistryRead("UnitsLinVelocity", m_eUnitsLinVelocity);
	}

	private void RWUnitsAngVelocity()
	{
		RegistryWrite("UnitsAngVelocity", m_eUnitsAngVelocity);
	}
	private void RRUnitsAngVelocity()
	{
		m_eUnitsAngVelocity = (EDisplayUnitsAngularVelocity)RegistryRead("UnitsAngVelocity", m_eUnitsAngVelocity);
	}

	private void RWUnitsRotation()
	{
		RegistryWrite("UnitsRotation", m_eUnitsRotation);
	}
	private void RRUnitsRotation()
	{
		m_eUnitsRotation = (EDisplayUnitsRotation)RegistryRead("UnitsRotation", m_eUnitsRotation);
	}

	private void RWUnitsCurrent()
	{
		RegistryWrite("UnitsCurrent", m_eUnitsCurrent);
	}
	private void RRUnitsCurrent()
	{
		m_eUnitsCurrent = (EDisplayUnitsCurrent)RegistryRead("UnitsCurrent", m_eUnitsCurrent);
	}


	private void RWUnitsVoltage()
	{
		RegistryWrite("UnitsVoltage", m_eUnitsVoltage);
	}
	private void RRUnitsVoltage()
	{
		m_eUnitsVoltage = (EDisplayUnitsVoltage)RegistryRead("UnitsVoltage", m_eUnitsVoltage);
	}

	private void RWUnitsTemperature()
	{
		RegistryWrite("UnitsTemperature", UnitsTemperature);
	}
	private void RRUnitsTemperature()
	{
		// Temperature units default to Celsius when nothing is stored.
		UnitsTemperature = (EDisplayUnitsTemperature)RegistryRead("UnitsTemperature", EDisplayUnitsTemperature.Celsius);
	}


	private void RWAcceptDefaultChannel()
	{
		RegistryWrite("AcceptDefaultChannel", m_bDefaultChannelAssignments);
	}
	private void RRAcceptDefaultChannel()
	{
		m_bDefaultChannelAssignments = (Boolean)RegistryRead("AcceptDefaultChannel", m_bDefaultChannelAssignments);
	}

	private void RWReportImportWarnings()
	{
		RegistryWrite("ReportImportWarnings", m_bReportImportWarnings);
	}
	private void RRReportImportWarnings()
	{
		m_bReportImportWarnings = (Boolean)RegistryRead("ReportImportWarnings", m_bReportImportWarnings);
	}

	private void RWReportDroppedChannels()
	{
		RegistryWrite("ReportDroppedChannels", m_bReportDroppedChannels);
	}
	private void RRReportDroppedChannels()
	{
		m_bReportDroppedChannels = (Boolean)RegistryRead("ReportDroppedChannels", m_bReportDroppedChannels);
	}

	private void RWReportUnsupportedParms()
	{
		RegistryWrite("ReportUnsupportedParams", m_bReportUnsupportedParams);
	}
	private void RRReportUnsupportedParms()
	{
		m_bReportUnsupportedParams = (Boolean)RegistryRead("ReportUnsupportedParams", m_bReportUnsupportedParams);
	}
	private void RWConfirmRowDelete()
	{
		// The value name ConfirmRowDeleteEx differs from the property name, and both the reader
		// and the writer use it.
		RegistryWrite("ConfirmRowDeleteEx", ConfirmRowDelete);
	}
	private void RRConfirmRowDelete()
	{
		// Row-delete confirmation defaults to true, even though the auto-property itself starts
		// false before the load.
		ConfirmRowDelete = (bool)RegistryRead("ConfirmRowDeleteEx", true);
	}
	private void RWReportUnsupportedTE()
	{
		RegistryWrite("ReportUnsupportedTimingEv", m_bReportUnsupportedTimingEv);
	}
	private void RRReportUnsupportedTE()
	{
		m_bReportUnsupportedTimingEv = (Boolean)RegistryRead("ReportUnsupportedTimingEv", m_bReportUnsupportedTimingEv);
	}

	private void RWUseNumbersForISources()
	{
		RegistryWrite("UseNumbersForISources", m_bUseNumbersForISources);
	}
	private void RRUseNumbersForISources()
	{
		m_bUseNumbersForISources = (Boolean)RegistryRead("UseNumbersForISources", m_bUseNumbersForISources);
	}

	private void RWPurgeDays()
	{
		RegistryWrite("PurgeDays", m_icPurgeDays);
	}
	private void RRPurgeDays()
	{
		m_icPurgeDays = (int)RegistryRead("PurgeDays", m_icPurgeDays);
	}

	private void RWAlwaysConfirmExit()
	{
		RegistryWrite("AlwaysConfirmExit", m_bAlwaysConfirmExit);
	}
	private void RRAlwaysConfirmExit()
	{
		m_bAlwaysConfirmExit = (bool)RegistryRead("AlwaysConfirmExit", m_bAlwaysConfirmExit);
	}

	private void RWFileSaveAsPath()
	{
		RegistryWrite("FileSaveAsPath", FileSaveAsPath);
	}
	private void RRFileSaveAsPath()
	{
		FileSaveAsPath = (String)RegistryRead("FileSaveAsPath", String.Empty);
	}
	private void RWShowMeatballOnLastFormClose()
	{
		RegistryWrite("ShowMeatballOnLastFormClose", m_bShowMeatballOnLastFormClose);
	}
	private void RRShowMeatballOnLastFormClose()
	{
		m_bShowMeatballOnLastFormClose = (bool)RegistryRead("ShowMeatballOnLastFormClose", m_bShowMeatballOnLastFormClose);
	}

	private void RWShowMeatballOnStartup()
	{
		RegistryWrite("ShowMeatballOnStartup", m_bShowMeatballOnStartup);
	}
	private void RRShowMeatballOnStartup()
	{
		m_bShowMeatballOnStartup = (bool)RegistryRead("ShowMeatballOnStartup", m_bShowMeatballOnStartup);
	}
	private void RWClosePreviousWindowOnOpen()
	{
		RegistryWrite("ClosePreviousWindowOnOpen", m_bClosePreviousWindowOnOpen);
	}
	private void RRClosePreviousWindowOnOpen()
	{
		m_bClosePreviousWindowOnOpen = (bool)RegistryRead("ClosePreviousWindowOnOpen", m_bClosePreviousWindowOnOpen);
	}

	private void RWIsLandscapePrinting()
	{
		RegistryWrite("IsLandscapePrinting", m_bIsLandscapePrinting);
	}
	private void RRIsLandscapePrinting()
	{
		m_bIsLandscapePrinting = (bool)RegistryRead("IsLandscapePrinting", m_bIsLandscapePrinting);
	}

	private void RWInnerFormStateMaximized()
	{
		RegistryWrite("InnerFormStateMaximized", InnerFormStateMaximized);
	}
	private void RRInnerFormStateMaximized()
	{
		// Inner forms default to not maximized.
		InnerFormStateMaximized = (Boolean)RegistryRead("InnerFormStateMaximized", false);
	}

	private void RRFileBrowserSortColumn()
	{
		// The browser sort defaults to column 0, ascending; the same defaults apply to the web
		// browser sort.
		FileBrowserSortColumn = (int)RegistryRead("FileBrowserSortColumn", 0);
	}
	private void RWFileBrowserSortColumn()
	{
		RegistryWrite("FileBrowserSortColumn", this.FileBrowserSortColumn);
	}

	private void RRFileBrowserSortAscend()
	{
		FileBrowserSortAscend = (bool)RegistryRead("FileBrowserSortAscend", true);
	}
	private void RWFileBrowserSortAscend()
	{
		RegistryWrite("FileBrowserSortAscend", this.FileBrowserSortAscend);
	}

	private void RRWebBrowserSortColumn()
	{
		WebBrowserSortColumn = (int)RegistryRead("WebBrowserSortColumn", 0);
	}
	private void RWWebBrowserSortColumn()
	{
		RegistryWrite("WebBrowserSortColumn", WebBrowserSortColumn);
	}

	private void RRWebBrowserSortAscend()
	{
		WebBrowserSortAscend = (bool)RegistryRead("WebBrowserSortAscend", true);
	}
	private void RWWebBrowserSortAscend()
	{
		RegistryWrite("WebBrowserSortAscend", WebBrowserSortAscend);
	}

	private void RWAdminQueryPageSize()
	{
		RegistryWrite("AdminQueryPageSize", m_icAdminQueryPageSize);
	}
	private void RRAdminQueryPageSize()
	{
		// The stored value must unbox as an Int32 for this cast to succeed.
		m_icAdminQueryPageSize = (Int32)RegistryRead("AdminQueryPageSize", m_icAdminQueryPageSize);
	}

	// System installation scoped...
	private void RRFileListWidths()
	{
		// NOTE: Spaces in variable names NOT allowed by Windows registry...
		for( int ic = 0; ic < m_asFileListColWidths.Length; ++ic)
		{
			// The value names run from FileListColWidths_0 to FileListColWidths_5, and a slot with
			// no stored value becomes an empty string.
			m_asFileListColWidths[ic] = (string)RegistryRead("FileListColWidths_" + ic, String.Empty);
		}
	}
	private void RWFileListWidths()
	{
		for(int ic = 0; ic < m_asFileListColWidths.Length; ++ic)
		{
			// Every slot is written, including empty ones.
			RegistryWrite("FileListColWidths_" + ic, m_asFileListColWidths[ic]);
		}
	}

	private void RRMruListWidths()
	{
		// The MRU and web lists keep their widths as one string each, unlike the file list's
		// per-column array.
		MruListWidths = (string)RegistryRead("MruListWidths", string.Empty);
	}
	private void RWMruListWidths()
	{
		RegistryWrite("MruListWidths", this.MruListWidths);
	}

	private void RRWebListWidths()
	{
		WebListWidths = (string)RegistryRead("WebListWidths", String.Empty);
	}
	private void RWWebListWidths()
	{
		RegistryWrite("WebListWidths", WebListWidths);
	}

	private void RRFileListOrder()
	{
		// NOTE: Spaces in variable names NOT allowed by Windows registry...
		for( int ic = 0; ic < m_asFileListColOrder.Length; ++ic)
		{
			// The order uses separate names, FileListOrder_0 to FileListOrder_5, filled the same
			// way as the widths.
			m_asFileListColOrder[ic] = (string)RegistryRead("FileListOrder_" + ic, String.Empty);
		}
	}
	private void RWFileListOrder()
	{
		for(int ic = 0; ic < m_asFileListColOrder.Length; ++ic)
		{
			RegistryWrite("FileListOrder_" + ic, m_asFileListColOrder[ic]);
		}
	}

	private void RRMruListOrder()
	{
		MruListOrder = (string)RegistryRead("MruListOrder", String.Empty);
	}
	private void RWMruListOrder()
	{
		RegistryWrite("MruListOrder", MruListOrder);
	}

	private void RRWebListOrder()
	{
		WebListOrder = (string)RegistryRead("WebListOrder", String.Empty);
	}
	private void RWWebListOrder()
	{
		RegistryWrite("WebListOrder", WebListOrder);
	}

	private void RRNotesLayoutVert()
	{
		// The reader and writer use the identical name, including its trailing space, so both must
		// change together; the layout defaults to vertical (true).
		this.NotesLayoutVert = (Boolean)RegistryRead("NotesLayoutVert ", true);
	}
	private void RWNotesLayoutVert()
	{
		RegistryWrite("NotesLayoutVert ", NotesLayoutVert);
	}

	private void RRDefaultRtfEditorFontSize()
	{
		// The same trailing-space name rule applies here; the font size defaults to 10.0, and the
		// stored value must unbox as a float.
		DefaultRtfEditorFontSize = (float)RegistryRead("DefaultRtfEditorFontSize ", 10.0f);
	}
	private void RWDefaultRtfEditorFontSize()
	{
		RegistryWrite("DefaultRtfEditorFontSize ", DefaultRtfEditorFontSize);
	}


	private void RWActivationCode()
	{
		RegistryWrite("ActivationCode", ActivationCode);
	}
	private void RRActivationCode()
	{
		// Both license codes default to an empty string.
		ActivationCode = (string)RegistryRead("ActivationCode", string.Empty);
	}

	private void RWTemporaryLicenseCode()
	{
		RegistryWrite("TemporaryLicenseCode", TemporaryLicenseCode);
	}
	private void RRTemporaryLicenseCode()
	{
		TemporaryLicenseCode = (string)RegistryRead("TemporaryLicenseCode", string.Empty);
	}


	/// <summary>
	/// Reads into the field by reference, using its current value as the fallback. If the read or
	/// the cast throws, the field gets defaultValue and regWriteMethod runs; each caller passes the
	/// writer for that same field, so the unreadable value is overwritten. The catch has no filter,
	/// so every exception type leads to this reset.
	/// </summary>
	private void HealingRegistryReader<T>(string registryKey, ref T memberVariable, T defaultValue, Action regWriteMethod)
	{
		try
		{
			memberVariable = (T)RegistryRead(registryKey, memberVariable);
		}
		catch
		{
			memberVariable = defaultValue;
			regWriteMethod();
		}
	}


	private string UnitName(Type oType, object oValue)
	{
		return CysaRo.CysaRo.Localizer.EnumString(oType, oValue);
	}

	private string UnitSymbol(Type oType, object oValue)
	{
		// Asks the localizer for the enum value's text with the "SYMBOL" qualifier; the grid and
		// time-symbol members all get their unit text this way.
		return CysaRo.CysaRo.Localizer.EnumString(oType, oValue, "SYMBOL");
	}

	public static string GetUnitSymbol(Type oType, object oValue)
	{
		// This static copy gives the same result for callers that have no SessionPreferences
		// instance.
		return CysaRo.CysaRo.Localizer.EnumString(oType, oValue, "SYMBOL");
	}

	// units-related...
	public static double UnitsConversionFactor(EDisplayUnitsTime eToUnits, double dCyclesReferenceFrequency)
	{
		// The factors share one scale in which seconds are 1e6 and milliseconds 1e3. Cycles
		// divides 1e6 by the reference frequency, e.g. 60 Hz gives about 16666.67 and 50 Hz gives
		// 20000. Any other time unit returns 1.
		switch(eToUnits)
		{
			case EDisplayUnitsTime.Milliseconds: return 1.0e3f;
			case EDisplayUnitsTime.Seconds: return 1.0e6f;
			case EDisplayUnitsTime.Cycles: return (1.0e6f / dCyclesReferenceFrequency);
		}
		return 1.0e0f;
	}
	public static double UnitsConversionFactor(EDisplayUnitsLength eToUnits)
	{
		// Inches at 25.4e3 and feet at 304.8e3, against millimeters at 1e3, keep the 25.4 mm per
		// inch and 304.8 mm per foot ratios; any unmatched length unit returns 1.
		switch(eToUnits)
		{
			case EDisplayUnitsLength.Millimeters: return 1.0e3f;
			case EDisplayUnitsLength.Inches: return 25.4e3;
			case EDisplayUnitsLength.Feet: return 304.8e3;
		}
		return 1.0e0f;
	}
	public static double UnitsConversionFactor(EDisplayUnitsRotation eToUnits)
	{
		// Radians use 180e6/π, about 57.30e6, which is the degree factor times 180/π; so one
		// radian is about 57.3 times one degree.
		switch(eToUnits)
		{
			case EDisplayUnitsRotation.Degrees: return 1.0e6f;
			case EDisplayUnitsRotation.Radians: return 180.0e6 / Math.PI;

		}

		return 1.0e0f;
	}
	public static double UnitsConversionFactor(EDisplayUnitsLinearVelocity eToUnits)
	{
		// Meters at 1e6 and millimeters at 1e3 keep a 1000:1 ratio, and inches and feet use the
		// same factors as in the length overload.
		switch(eToUnits)
		{
			case EDisplayUnitsLinearVelocity.MetersPerSecond: return 1.0e6f;
			case EDisplayUnitsLinearVelocity.MillimetersPerSecond: return 1.0e3f;
			case EDisplayUnitsLinearVelocity.InchesPerSecond: return 25.4e3;
			case EDisplayUnitsLinearVelocity.FeetPerSecond: return 304.8e3;
		}
		return 1.0e0f;
	}
	public static double UnitsConversionFactor(EDisplayUnitsAngularVelocity eToUnits)
	{
		// This has the same degree-to-radian ratio as the rotation overload.
		switch(eToUnits)
		{
			case EDisplayUnitsAngularVelocity.DegreesPerSecond: return 1.0e6f;
			case EDisplayUnitsAngularVelocity.RadiansPerSecond: return 180.0e6 / Math.PI;
		}
		return 1.0e0f;
	}
	public static double UnitsConversionFactor(EDisplayUnitsCurrent eToUnits)
	{
		// Only KiloAmps has a case; every other current unit returns 1.
		switch(eToUnits)
		{
			case EDisplayUnitsCurrent.KiloAmps: return 1.0e6f;
		}
		return 1.0f;
	}
	public static double UnitsConversionFactor(EDisplayUnitsVoltage eToUnits)
	{
		// Only KiloVolts scales, by 1e6; every other voltage unit returns 1.
		return eToUnits == EDisplayUnitsVoltage.KiloVolts ? 1.0e6f : 1.0f;
	}

	// request rescaling...
	public double UnitsConversionFactor(EUnitsType eUnits)
	{
		// Picks the static overload for the current display unit of the requested kind, and time
		// also passes CyclesReferenceFrequency; for example, Cycles at 50 Hz returns 20000.
		// Unlisted kinds return 1.0, so the 0.0 initializer is always replaced.
		double dRtn = 0.0;

		switch(eUnits)
		{
			case EUnitsType.Time: dRtn = UnitsConversionFactor(m_eUnitsTime, CyclesReferenceFrequency); break;
			case EUnitsType.Length: dRtn = UnitsConversionFactor(m_eUnitsLength); break;
			case EUnitsType.Rotation: dRtn = UnitsConversionFactor(m_eUnitsRotation); break;
			case EUnitsType.LinearVelocity: dRtn = UnitsConversionFactor(m_eUnitsLinVelocity); break;
			case EUnitsType.AngularVelocity: dRtn = UnitsConversionFactor(m_eUnitsAngVelocity); break;
			case EUnitsType.Current: dRtn = UnitsConversionFactor(m_eUnitsCurrent); break;
			case EUnitsType.Voltage: dRtn = UnitsConversionFactor(m_eUnitsVoltage); break;
			default: dRtn = 1.0; break;
		}

		return dRtn;
	}

	public string CurrentTimeUnitsSymbol()
	{
		// This passes 0.0, which fails the dFreq > 0.0 test, so this overload never adds a
		// frequency to the symbol.
		return CurrentTimeUnitsSymbol(0.0);
	}
	public string CurrentTimeUnitsSymbol(double dFreq)
	{
		string sRtn = UnitSymbol(typeof(EDisplayUnitsTime), m_eUnitsTime);

		// The frequency is appended only when it is positive and time is shown in cycles; for
		// example, 60.0 with Cycles gives the symbol followed by " (60Hz)", while with
		// Milliseconds the bare symbol is returned.
		if(dFreq > 0.0 && m_eUnitsTime == EDisplayUnitsTime.Cycles)
		{
			sRtn = String.Format("{0} ({1}Hz)", sRtn, dFreq);
		}

		return sRtn;
	}

	public double CyclesReferenceFrequency
	{
		get
		{
			// Maps the line-frequency setting to Hz, and Custom converts CustomLineFrequency to
			// double. Any value without a case returns -1.0, which the Time branch of
			// UnitsConversionFactor then receives as its reference frequency.
			switch(m_eLineFrequency)
			{
				case ELineFrequency.Hertz60: return 60.0f;
				case ELineFrequency.Hertz50: return 50.0f;
				case ELineFrequency.Hertz25: return 25.0f;
				case ELineFrequency.Custom: return (double)m_oCustomLineFrequency;
			}
			return -1.0f;
		}
	}
}
}
