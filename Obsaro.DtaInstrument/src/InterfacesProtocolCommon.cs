/*
 * Declares a contract for a channel that exchanges raw byte arrays, together with the numeric
 * enumerations that sit beside it: reference and source selections, ratings, mode latches, ranges,
 * negative-acknowledge codes and self-test identifiers. IChannel has no implementation here. Its
 * members cover opening and closing, byte reads and writes, a read timeout with a flag, and
 * read-write Simulator and state properties. Many enums mix implicit and explicit hexadecimal
 * values, so the integer behind each name matters wherever values are cast to or from numbers.
 * Several enums have no member equal to 0, so their default value has no name.
 */
namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// Implementations must provide byte exchange, lifecycle and timeout control. CurrentSimulator,
	/// ReadTimeOutFlagged and CurrentChannelState all have public setters, so any holder of the
	/// interface can replace them, not only the implementation.
	/// </summary>
	public interface IChannel
	{
		void Open( );
		void Close( );
		/// <summary>
		/// Returns the received data as a byte array; the interface fixes neither length nor
		/// framing, so callers must interpret the contents themselves.
		/// </summary>
		byte[ ] Read( );
		void Write( byte[ ] dataToWrite );
		string FormatComSettings( );
		/// <summary>
		/// IChannel does not extend IDisposable, so Dispose here is an ordinary member. Code
		/// holding an IChannel must call it explicitly, since a using statement on this interface
		/// type does not compile. IsDisposed lets callers check the result afterwards.
		/// </summary>
		void Dispose( );
		bool IsSimulated();
		bool IsDisposed();
		/// <summary>
		/// The interface fixes no unit or range for the timeout value; GetReadTimeOut is the
		/// matching getter.
		/// </summary>
		void SetReadTimeOut( int iTimeOut );
		int GetReadTimeOut();
		Simulator CurrentSimulator { get; set; }
		bool ReadTimeOutFlagged { get; set; }
		/// <summary>
		/// The state type is nested in MChannelBase, so every implementation references that class
		/// even if it does not derive from it.
		/// </summary>
		MChannelBase.ChannelState CurrentChannelState { get; set; }
	}

	/// <summary>
	/// Values run 0 to 4 in declaration order; MAIN_REF_TYPE is 0 and is therefore the value of an
	/// uninitialised field.
	/// </summary>
	public enum EReferenceType
	{
		MAIN_REF_TYPE = 0,
		FIELD_RED,
		FIELD_BLUE,
		EXT_RESISTOR,
		EXT_CAPACITOR,
	};

	/// <summary>
	/// Undefined is 0, so a default ETestPhase reads as Undefined; the named phases follow as 1, 2
	/// and 3.
	/// </summary>
	public enum ETestPhase
	{
		Undefined = 0,
		PhaseA,
		PhaseB,
		PhaseC
	};

	/// <summary>
	/// Failing outcomes are 0 or negative and Pass is 1. A default ERating is 0, which is Fail, not
	/// Unrated, so a field never assigned reads as a failure.
	/// </summary>
	public enum ERating
	{
		Unrated = -3,
		Fail_Unstable = -2,
		Fail_AbsoluteError = -1,
		Fail = 0,
		Pass = 1,
		Recalc = 2,
		/// <summary>
		/// Implicit numbering continues from Recalc = 2: Error is 3, Marginal 4, NotTested 5,
		/// Pass_For_SysRecal 6 and Unstable 7.
		/// </summary>
		Error,
		Marginal,
		NotTested,
		Pass_For_SysRecal,
		Unstable,
	};

    /// <summary>
    /// The first seven names take implicit values 0 to 6. The rest are explicit and do not overlap
    /// those: for example, SRC_INTERNAL_CURRENT_AC is 6 and SRC_CHNL3_MODE1_ACDC_CURRENT is 0x10.
    /// </summary>
    public enum EVoltageSource
    {
	    SRC_INTERNAL_HV = 0,
	    SRC_EXTERNAL,
	    SRC_INTERNAL_LV,
	    SRC_INTERNAL_CURRENT,
	    SRC_EXTERNAL_CURRENT,
	    SRC_INTERNAL_LV_DC,
	    SRC_INTERNAL_CURRENT_AC,
	    /// <summary>
	    /// Each channel keeps its mode number 1 to 4 in its own hexadecimal digit: channel 1 in
	    /// 0x0F00, channel 2 in 0xF000, channel 3 in 0x00F0. So SRC_CHNL2_MODE3_DC_VOLTAGE is
	    /// 0x3000 and shares no bits with any channel-1 or channel-3 value.
	    /// </summary>
	    SRC_CHNL1_MODE1_ACDC_CURRENT = 0x100,
	    SRC_CHNL1_MODE2_AC_VOLTAGE = 0x200,
	    SRC_CHNL1_MODE3_DC_VOLTAGE = 0x300,
	    SRC_CHNL1_MODE4_DCIR = 0x400,
	    SRC_CHNL2_MODE1_ACDC_CURRENT = 0x1000,
	    SRC_CHNL2_MODE2_AC_VOLTAGE = 0x2000,
	    SRC_CHNL2_MODE3_DC_VOLTAGE = 0x3000,
	    SRC_CHNL2_MODE4_DCIR = 0x4000,
	    SRC_CHNL3_MODE1_ACDC_CURRENT = 0x0010,
	    SRC_CHNL3_MODE2_AC_VOLTAGE = 0x0020,
	    SRC_CHNL3_MODE3_DC_VOLTAGE = 0x0030,
	    SRC_CHNL3_MODE4_DCIR = 0x0040
    };
    /// <summary>
    /// ML1_PRIME_STATUS takes the implicit value 1.
    /// </summary>
    public enum EModeLatch1
    {
	    ML1_NONE = 0x0000,
	    ML1_PRIME_STATUS,
    };
    /// <summary>
    /// The explicit ML2_ values are scattered, not consecutive, between 0x07 and 0x54. An integer
    /// cast to this type can therefore hold a value with no name, and Enum.IsDefined is needed to
    /// tell.
    /// </summary>
    public enum EModeLatch2
    {
	    ML2_NONE = 0x0000,
	    ML2_GST_GND_RED_BLUE = 0x0007,
	    ML2_GST_GAR_RED_BLUE = 0x0034,
	    ML2_GST_GAR_RED = 0x0026,
	    ML2_GST_GAR_BLUE = 0x0015,
	    ML2_UST_RED_BLUE = 0x000b,
	    ML2_UST_RED = 0x0019,
	    ML2_UST_BLUE = 0x002a,
	    ML2_EXT_UST_BLUE = 0x004a,
	    ML2_EXT_GAR_BLUE = 0x0054,
	    ML2_EXT_GST_CT = 0x0042,
	    ML2_EXT_GST_GND_BLUE = 0x0046,
	    /// <summary>
	    /// The implicit run starts here at 0x100 and climbs by one per name, ending with
	    /// UST_Red_Blue at 0x116. Because every explicit ML2_ value is below 0x100, the two groups
	    /// never collide.
	    /// </summary>
	    EXTERNAL_GST = 0x0100,
	    EXTERNAL_GST_BLUE,
	    EXTERNAL_GST_GUARD_BLUE,
	    EXTERNAL_GST_GUARD_RED_BLUE,
	    EXTERNAL_UST_BLUE,
	    ExternalGST_with_CT,
	    ExternalGroundedSpecimenGroundBlueAndBlue,
	    ExternalGroundedSpecimenGuardBlue,
	    ExternalUnGroundedSpecimenBlue,
	    GST_Guard_Blue,
	    M400GroundedSpecimenRedBlue,
	    M400GuardedSpecimenBlue,
	    M400GuardedSpecimenRed,
	    M400GuardedSpecimenRedBlue,
	    M400UnGroundedSpecimenBlue,
	    M400UnGroundedSpecimenRed,
	    M400UnGroundedSpecimenRedBlue,
	    /// <summary>
	    /// None is 0x111 and differs from ML2_NONE, which is 0; comparing against one does not
	    /// match the other.
	    /// </summary>
	    None,
	    USTRed_And_GSTGuardBlue,
	    UST_Blue,
	    UST_Guard_Red_Blue,
	    UST_Red,
	    UST_Red_Blue,
    };
    /// <summary>
    /// The four DFR names take implicit values 0 to 3, before the explicit Default.
    /// </summary>
    public enum EM7ModeLatch2
    {
	    M7ML2_DFR_55Hz_InitializationTest,
	    M7ML2_DFR_100Hz_InitializationTest1,
	    M7ML2_DFR_100Hz_InitializationTest2,
	    M7ML2_DFR_100Hz_InitializationTest3,
	    /// <summary>
	    /// After Default = 0xFFFF, numbering continues implicitly: EM7_GUARD_TO_GROUND is 0x10000,
	    /// and so on up to MONITOR at 0x10004.
	    /// </summary>
	    M7ML2_Default = 0xFFFF,
	    EM7_GUARD_TO_GROUND,
	    EM7_GUARD_TO_LOW,
	    EM7_MEASUREMENT,
	    MEASUREUNLESSMONITORING,
	    MONITOR,
    };
    /// <summary>
    /// Numbered from 1, so a default EM7ModuleID is 0 and has no name. POSTModule uses the same
    /// names from 0 instead: MOS is 2 here but 1 there, so a direct integer cast between the two
    /// shifts the module. The NAK_*_ERR values in MODCODES match these numbers.
    /// </summary>
    public enum EM7ModuleID
    {
	    TOS = 0x01,
	    MOS = 0x02,
	    SOS = 0x03,
	    PFC = 0x04
    };
    /// <summary>
    /// Values follow declaration order, from WR_AUTO = 0 down the list. For example, WR_1W is 11,
    /// WR_300MW is 12 and WR_30MW is 14.
    /// </summary>
    public enum EWattsRange
    {
	    WR_AUTO,
	    WR_100KW,
	    WR_30KW,
	    WR_10KW,
	    WR_3KW,
	    WR_1KW,
	    WR_300W,
	    WR_100W,
	    WR_30W,
	    WR_10W,
	    WR_3W,
	    WR_1W,
	    WR_300MW,
	    WR_10MW,
	    WR_30MW,
    };
    /// <summary>
    /// MANUAL (1) and Manual (3) differ only in case yet are distinct values. Comparisons and
    /// Enum.Parse calls without ignoreCase treat them as different members.
    /// </summary>
    public enum EVoltageRampingMode
    {
	    AUTOMATIC,
	    MANUAL,
	    Fast,
	    Manual,
	    UserControlled,
    };

    /// <summary>
    /// NR_NOCHANGE is -1 and lies outside the 0-based run; DEFAULT follows NR_MAX_VOLT = 4 and is
    /// therefore 5.
    /// </summary>
    public enum EPowerFactorTestPhase
    {
	    NR_NOCHANGE = -1,
	    NR_NORMAL = 0,
	    NR_REVERSE = 1,
	    NR_TRANSITION = 2,
	    NR_MIN_VOLT = 3,
	    NR_MAX_VOLT = 4,
	    DEFAULT,
    };

    /// <summary>
    /// Numbered from 1, with no member for 0. An unassigned ETapChangeDirection holds an unnamed
    /// value, and its ToString gives "0".
    /// </summary>
    public enum ETapChangeDirection
    {
	    UP = 1,
	    DOWN = 2,
	    LTC_MOVEMENTS_COMPLETE = 3,
	    MANUAL_LTC_MOVEMENT_START = 4
    };

    /// <summary>
    /// Explicit values 0 to 3; VC_DISABLE is 0 and is therefore the default.
    /// </summary>
    public enum EVoltageCorrection
    {
	    VC_DISABLE = 0,
	    VC_ENABLE = 1,
	    VC_RESET_RAMP = 2,
	    VC_RESET_EXCITE = 3
    };
    /// <summary>
    /// Consecutive from 0 to 4, so the values can serve directly as array positions for a
    /// five-element array.
    /// </summary>
    public enum EResistorIndex
    {
	    MAIN_RES = 0,
	    RED_RES = 1,
	    MRED_RES = 2,
	    BLUE_RES = 3,
	    NBLUE_RES = 4
    };
    /// <summary>
    /// NORMAL is 0 and is the default; REVERSE is 1.
    /// </summary>
    public enum EPolarity
    {
	    NORMAL,
	    REVERSE
    };

    /// <summary>
    /// Every value is explicit and fits in 12 bits. The codes come in groups that mostly begin at
    /// multiples of 0x40, with gaps between groups, and NAK_MCODE_MAX is the largest member. There
    /// is no 0 member, so a default MAJCODES has no name.
    /// </summary>
    public enum MAJCODES {
	    NAK_MCODE_UNUSED = 1,
	    NAK_MCODE_NOSPACE = 2,
	    NAK_MCODE_TESTFAIL = 3,
	    NAK_MCODE_UNMAPPED = 4,
	    NAK_MCODE_PROTOCOL_ERROR = 5,
	    NAK_MCODE_MISMATCH = 6,
	    NAK_MCODE_UNKNOWN_VERSION = 7,
	    NAK_MCODE_NO_MSG38 = 8,
	    /// <summary>
	    /// This group of four starts at 0x20 and leaves 0x09 to 0x1F unused.
	    /// </summary>
	    NAK_MCODE_FP_ALLOKIN_BAD = 0x20,
	    NAK_MCODE_FP_ALLOK_FLTL = 0x21,
	    NAK_MCODE_FP_ALLOK_FLT = 0x22,
	    NAK_MCODE_MAIN_ALLOKIN_BAD = 0x23,
	    NAK_MCODE_SOS_DISSRC2 = 0x40,
	    NAK_MCODE_SOS_DISPRIM = 0x41,
	    NAK_MCODE_SOS_DISFPGAPRIM = 0x42,
	    NAK_MCODE_SOS_DISSRC1 = 0x43,
	    NAK_MCODE_VOLTEXCEEDED = 0x44,
	    NAK_MCODE_SOS_MAXVOLTREQ = 0x45,
	    NAK_MCODE_SOS_RAMPDNVOLT = 0x46,
	    NAK_MCODE_SOS_RAMPDN = 0x47,
	    NAK_MCODE_SOS_INVALIDPOL = 0x48,
	    NAK_MCODE_SOS_POLARITY_TIMEOUT = 0x49,
	    NAK_MCODE_MOS_INVALIDPOL = 0x4A,
	    NAK_MCODE_MOS_INVALIDVOLT = 0x4B,
	    NAK_MCODE_SOS_MAXAMPREQ = 0x4C,
	    NAK_MCODE_SOS_WRMAXVOLTREQ = 0x4D,
	    NAK_MCODE_SOS_WR_CURRNOTREACHED = 0x4E,
	    NAK_MCODE_SOS_PSOCSTATUS = 0x80,
	    NAK_MCODE_SOS_PSOCWRTWRT = 0x81,
	    NAK_MCODE_SOS_PSOCWRTREG = 0x82,
	    NAK_MCODE_SOS_PSOCWRTRD = 0x83,
	    NAK_MCODE_SOS_PSOCREADREG = 0x84,
	    NAK_MCODE_SOS_AMPDISSTATE = 0x85,
	    NAK_MCODE_SOS_AMPDIS2 = 0x86,
	    NAK_MCODE_SOS_AMPDIS1 = 0x87,
	    NAK_MCODE_SOS_AMPBADSTATE = 0x88,
	    NAK_MCODE_SOS_AMPENSTATE = 0x89,
	    NAK_MCODE_SOS_AMPEN2 = 0x8A,
	    NAK_MCODE_SOS_AMPEN1 = 0x8B,
	    NAK_MCODE_SOS_SRCDIS = 0x8C,
	    NAK_MCODE_SOS_SRCEN = 0x8D,
	    NAK_MCODE_SOS_PSOCINIT = 0x8E,
	    NAK_MCODE_SOS_PSOCNOTFOUND = 0x8F,
	    NAK_MCODE_SOS_PSOCDACENABLE = 0x90,
	    NAK_MCODE_SOS_PSOCDACDISABLE = 0x91,
	    NAK_MCODE_SOS_PSOCINIT_DC = 0x92,
	    NAK_MCODE_SOURCE_ENABLE_FAIL = 0x93,
	    NAK_MCODE_SOURCE_DISABLE_FAIL = 0x94,
	    NAK_MCODE_CLIPPING = 0xC0,
	    NAK_MCODE_EARLYDCOFF = 0xC1,
	    NAK_MCODE_RANGEDCOFFCH2 = 0xC2,
	    NAK_MCODE_RANGEDCOFFCH1 = 0xC3,
	    NAK_MCODE_RANGE_SET = 0xC4,
	    NAK_MCODE_SOS_RANGESTOPCH1 = 0xC5,
	    NAK_MCODE_SOS_RANGESTARTCH1 = 0xC6,
	    NAK_MCODE_DCOFFSET_UNCORRECTABLE = 0xC7,
	    NAK_MCODE_POWER_SANITY = 0xC8,
	    NAK_MCODE_MOS_CH1_PROGRESS = 0xC9,
	    NAK_MCODE_MOS_CH2_PROGRESS = 0xCA,
	    NAK_MCODE_SOS_CH1_PROGRESS = 0xCB,
	    NAK_MCODE_SOS_CH2_PROGRESS = 0xCC,
	    NAK_MCODE_FSM_NULLSTATE = 0xCD,
	    NAK_MCODE_MAX_TUNING = 0xCE,
	    NAK_MCODE_MAX_HARDLIMIT = 0xCF,
	    NAK_MCODE_MOS_ACQINIT = 0x100,
	    NAK_MCODE_MOS_ACQSTART = 0x101,
	    NAK_MCODE_MOS_ACQSTOP = 0x102,
	    NAK_MCODE_SOS_ACQINIT = 0x103,
	    NAK_MCODE_SOS_ACQSTART = 0x104,
	    NAK_MCODE_SOS_ACQSTOP = 0x105,
	    NAK_MCODE_MOS_NULLFILTER = 0x106,
	    NAK_MCODE_SOS_NULLFILTER = 0x107,
	    NAK_MCODE_MOS_UNKNOWNCHAN = 0x108,
	    NAK_MCODE_MOS_CHMODES = 0x109,
	    NAK_MCODE_SOS_UNKNOWNCHAN = 0x10A,
	    NAK_MCODE_SOS_CHMODES = 0x10B,
	    NAK_MCODE_MOS_ACQ_OVERFLOW = 0x10C,
	    NAK_MCODE_SOS_ACQ_OVERFLOW = 0x10D,
	    NAK_MCODE_SOS_SPCLKUPDATE = 0x140,
	    NAK_MCODE_SOS_SPCLKSETFREQ = 0x141,
	    NAK_MCODE_SOS_SPCLKINVFREQ = 0x142,
	    NAK_MCODE_SOS_SPCLKINIT = 0x143,
	    NAK_MCODE_SOS_SPCLKNOTFOUND = 0x144,
	    NAK_MCODE_SOS_LINE_SYNC_CONFIG = 0x145,
	    NAK_MCODE_MOS_SPCLKUPDATE = 0x146,
	    NAK_MCODE_MOS_SPCLKSETFREQ = 0x147,
	    NAK_MCODE_MOS_SPCLKINVFREQ = 0x148,
	    NAK_MCODE_MOS_SPCLKINIT = 0x149,
	    NAK_MCODE_MOS_SPCLKNOTFOUND = 0x14A,
	    NAK_MCODE_MOS_LINE_SYNC_CONFIG = 0x14B,
	    NAK_MCODE_LSYNC_FAILED = 0x14C,
	    NAK_MCODE_SOS_WF_POLARITY = 0x14D,
	    NAK_MCODE_SOS_CONFIGFILE = 0x180,
	    NAK_MCODE_EEPROMXML = 0x181,
	    NAK_MCODE_MR_EEPROMXML = 0x182,
	    /// <summary>
	    /// From 0x1C8 to 0x1E2, the I2CIOCTL_ names are each paired with a device name. These same
	    /// device names recur in the I2CWRITE_ and I2CREADOP_ codes from 0x205 onward.
	    /// </summary>
	    NAK_MCODE_UNKNOWNMSG = 0x1C0,
	    NAK_MCODE_MOSTO = 0x1C1,
	    NAK_MCODE_SOSTO = 0x1C2,
	    NAK_MCODE_I2CTOCOMPLEX = 0x1C3,
	    NAK_MCODE_I2CTOSIMPLE = 0x1C4,
	    NAK_MCODE_OLED_TOS = 0x1C5,
	    NAK_MCODE_OLEDFPGA = 0x1C6,
	    NAK_MCODE_OPCODE = 0x1C7,
	    NAK_MCODE_I2CIOCTL_AD7998_MAINDI = 0x1C8,
	    NAK_MCODE_I2CIOCTL_AD7998_MAINTH = 0x1C9,
	    NAK_MCODE_I2CIOCTL_AD7998_M1 = 0x1CA,
	    NAK_MCODE_I2CIOCTL_AD7998_M2 = 0x1CB,
	    NAK_MCODE_I2CIOCTL_AD7998_S1 = 0x1CC,
	    NAK_MCODE_I2CIOCTL_AD7998_S2 = 0x1CD,
	    NAK_MCODE_I2CIOCTL_CY8 = 0x1CE,
	    NAK_MCODE_I2CIOCTL_DS75_M1 = 0x1CF,
	    NAK_MCODE_I2CIOCTL_DS75_M2 = 0x1D0,
	    NAK_MCODE_I2CIOCTL_DS75_S1 = 0x1D1,
	    NAK_MCODE_I2CIOCTL_DS75_S2 = 0x1D2,
	    NAK_MCODE_I2CIOCTL_EE24_MAIN = 0x1D3,
	    NAK_MCODE_I2CIOCTL_EE24_M1 = 0x1D4,
	    NAK_MCODE_I2CIOCTL_EE24_M2 = 0x1D5,
	    NAK_MCODE_I2CIOCTL_EE24_S1 = 0x1D6,
	    NAK_MCODE_I2CIOCTL_EE24_S2 = 0x1D7,
	    NAK_MCODE_I2CIOCTL_MAX3 = 0x1D8,
	    NAK_MCODE_I2CIOCTL_PCA9538 = 0x1D9,
	    NAK_MCODE_I2CIOCTL_PCA9552 = 0x1DA,
	    NAK_MCODE_I2CIOCTL_SA56 = 0x1DB,
	    NAK_MCODE_I2CIOCTL_TMP112_MAIN = 0x1DC,
	    NAK_MCODE_I2CIOCTL_TMP112_MAINC = 0x1DD,
	    NAK_MCODE_I2CIOCTL_TMP112_MEASC = 0x1DE,
	    NAK_MCODE_I2CIOCTL_TMP112_SRCC = 0x1DF,
	    NAK_MCODE_I2CIOCTL_SPAR = 0x1E0,
	    NAK_MCODE_I2CNOTSERIALIZED = 0x1E1,
		NAK_MCODE_I2CIOCTL_SFP = 0x1E2,
		/// <summary>
		/// No fixed offset links an I2CIOCTL_ code to its I2CWRITE_ counterpart: AD7998_MAINDI goes
		/// from 0x1C8 to 0x205, a difference of 0x3D, while DS75_M1 goes from 0x1CF to 0x213, a
		/// difference of 0x44. Mapping between them needs a lookup, not arithmetic.
		/// </summary>
		NAK_MCODE_SMBUS = 0x200,
	    NAK_MCODE_I2CWRITE_ACQ = 0x201,
	    NAK_MCODE_I2CREAD_SAFE = 0x202,
	    NAK_MCODE_I2CSLAVE = 0x203,
	    NAK_MCODE_I2CMUX = 0x204,
	    NAK_MCODE_I2CWRITE_AD7998_MAINDI = 0x205,
	    NAK_MCODE_I2CWRITE_AD7998_MAINTH = 0x206,
	    NAK_MCODE_I2CWRITE_AD7998_M1 = 0x207,
	    NAK_MCODE_I2CWRITE_AD7998_M2 = 0x208,
	    NAK_MCODE_I2CWRITE_AD7998_S1 = 0x209,
	    NAK_MCODE_I2CWRITE_AD7998_S2 = 0x20A,
	    NAK_MCODE_I2CREADOP_AD7998_MAINDI = 0x20B,
	    NAK_MCODE_I2CREADOP_AD7998_MAINTH = 0x20C,
	    NAK_MCODE_I2CREADOP_AD7998_M1 = 0x20D,
	    NAK_MCODE_I2CREADOP_AD7998_M2 = 0x20E,
	    NAK_MCODE_I2CREADOP_AD7998_S1 = 0x20F,
	    NAK_MCODE_I2CREADOP_AD7998_S2 = 0x210,
	    NAK_MCODE_I2CWRITE_CY8 = 0x211,
	    NAK_MCODE_I2CREADOP_CY8 = 0x212,
	    NAK_MCODE_I2CWRITE_DS75_M1 = 0x213,
	    NAK_MCODE_I2CWRITE_DS75_M2 = 0x214,
	    NAK_MCODE_I2CWRITE_DS75_S1 = 0x215,
	    NAK_MCODE_I2CWRITE_DS75_S2 = 0x216,
	    NAK_MCODE_I2CREADOP_DS75_M1 = 0x217,
	    NAK_MCODE_I2CREADOP_DS75_M2 = 0x218,
	    NAK_MCODE_I2CREADOP_DS75_S1 = 0x219,
	    NAK_MCODE_I2CREADOP_DS75_S2 = 0x21A,
	    NAK_MCODE_I2CWRITE_EE24_MAIN = 0x21B,
	    NAK_MCODE_I2CWRITE_EE24_M1 = 0x21C,
	    NAK_MCODE_I2CWRITE_EE24_M2 = 0x21D,
	    NAK_MCODE_I2CWRITE_EE24_S1 = 0x21E,
	    NAK_MCODE_I2CWRITE_EE24_S2 = 0x21F,
	    NAK_MCODE_I2CREADOP_EE24_MAIN = 0x220,
	    NAK_MCODE_I2CREADOP_EE24_M1 = 0x221,
	    NAK_MCODE_I2CREADOP_EE24_M2 = 0x222,
	    NAK_MCODE_I2CREADOP_EE24_S1 = 0x223,
	    NAK_MCODE_I2CREADOP_EE24_S2 = 0x224,
	    NAK_MCODE_I2CWRITE_MAX3 = 0x225,
	    NAK_MCODE_I2CWRITE_PCA9538 = 0x226,
	    NAK_MCODE_I2CREADOP_PCA9538 = 0x227,
	    NAK_MCODE_I2CWRITE_PCA9552 = 0x228,
	    NAK_MCODE_I2CREADOP_PCA9552 = 0x229,
	    NAK_MCODE_I2CWRITE_SA56 = 0x22A,
	    NAK_MCODE_I2CREADOP_SA56 = 0x22B,
	    NAK_MCODE_I2CWRITE_TMP112_MAIN = 0x22C,
	    NAK_MCODE_I2CWRITE_TMP112_MAINC = 0x22D,
	    NAK_MCODE_I2CWRITE_TMP112_MEASC = 0x22E,
	    NAK_MCODE_I2CWRITE_TMP112_SRCC = 0x22F,
	    NAK_MCODE_I2CREADOP_TMP112_MAIN = 0x230,
	    NAK_MCODE_I2CREADOP_TMP112_MAINC = 0x231,
	    NAK_MCODE_I2CREADOP_TMP112_MEASC = 0x232,
	    NAK_MCODE_I2CREADOP_TMP112_SRCC = 0x233,
	    NAK_MCODE_I2CWRITE_SPAR = 0x234,
	    NAK_MCODE_I2CREADOP_SPAR = 0x235,
	    NAK_MCODE_I2CWRITE_SRCWR = 0x236,
		NAK_MCODE_I2CWRITE_SFP = 0x237,
		NAK_MCODE_I2CREADOP_SFP = 0x238,
		NAK_MCODE_TEMPHUM_HUM = 0x240,
	    NAK_MCODE_TEMPHUM_TEMP = 0x241,
	    NAK_MCODE_FPFPGA_READGPI = 0x250,
	    NAK_MCODE_FPFPGA_GPI_CSUM = 0x251,
	    NAK_MCODE_FPFPGA_WRITERELAY = 0x252,
	    NAK_MCODE_FPFPGA_READRELAY = 0x253,
	    NAK_MCODE_FPFPGA_RELAY_CSUM = 0x254,
	    NAK_MCODE_FPFPGA_READGPO = 0x255,
	    NAK_MCODE_FPFPGA_GPO_CSUM = 0x256,
	    NAK_MCODE_FPFPGA_WRITEGPO = 0x257,
	    NAK_MCODE_FPFPGA_CONFIG = 0x258,
	    NAK_MCODE_FPFGPA_INVALID_CIRCUIT = 0x259,
	    NAK_MCODE_FPFPGA_RELAY_SET = 0x25A,
	    NAK_MCODE_FPFPGA_RELAY_RESET = 0x25B,
	    NAK_MCODE_FPFPGA_RELAY_PROTOCOL = 0x25C,
	    NAK_MCODE_FPFPGA_RELAY_SET_TIMEOUT = 0x25D,
	    NAK_MCODE_FPFPGA_RELAY_RESET_TIMEOUT = 0x25E,
	    NAK_MCODE_PSOC_3V3_HI = 0x280,
	    NAK_MCODE_PSOC_3V3_LO = 0x281,
	    NAK_MCODE_PSOC_5V_HI = 0x282,
	    NAK_MCODE_PSOC_5V_LO = 0x283,
	    NAK_MCODE_PSOC_1V2_HI = 0x284,
	    NAK_MCODE_PSOC_1V2_LO = 0x285,
	    NAK_MCODE_PSOC_15VA_HI = 0x286,
	    NAK_MCODE_PSOC_15VA_LO = 0x287,
	    NAK_MCODE_PSOC_MAXAMPERAGE = 0x288,
	    NAK_MCODE_PSOC_TEMPER = 0x2C0,
	    NAK_MCODE_PSOC_VOLT = 0x2C1,
	    NAK_MCODE_PSOC_ALLOK = 0x2C2,
	    NAK_MCODE_PSOC_WF = 0x2C3,
	    NAK_MCODE_PSOC_HB = 0x2C4,
	    NAK_MCODE_PSOC_VOLTS = 0x2C5,
	    NAK_MCODE_PSOC_OVCURRNEG = 0x2C6,
	    NAK_MCODE_PSOC_OVCURRPOS = 0x2C7,
	    NAK_MCODE_PSOC_OVVOLTNEG = 0x2C8,
	    NAK_MCODE_PSOC_OVVOLTPOS = 0x2C9,
	    NAK_MCODE_PSOC_TEMP3 = 0x2CA,
	    NAK_MCODE_PSOC_TEMP2 = 0x2CB,
	    NAK_MCODE_PSOC_FREEZE = 0x2CC,
	    NAK_MCODE_PSOC_UNFREEZE = 0x2CD,
	    NAK_MCODE_SIGMOD_FAN_FAIL = 0x2CE,
	    NAK_MCODE_PSOC_OVCURRNEG_DEMAG = 0x2CF,
	    NAK_MCODE_PSOC_OVCURRPOS_DEMAG = 0x2D0,
	    NAK_MCODE_PSOC_LVS_SATURATED = 0x2D1,
	    NAK_MCODE_CPLD_FAULT = 0x2E0,
	    NAK_MCODE_CPLD_OVERRANGE = 0x2E1,
	    NAK_MCODE_CPLD_POWERSUPPLY = 0x2E2,
	    NAK_MCODE_CPLD_OVERLOAD_FF = 0x2E3,
	    NAK_MCODE_CPLD_ADCOVERRANGE = 0x2E4,
	    NAK_MCODE_CPLD_FAULTTEMPERATURE = 0x2E5,
	    NAK_MCODE_CPLD_FAULTADC = 0x2E6,
	    NAK_MCODE_CPLD_OVERINPUT = 0x2E7,
	    NAK_MCODE_CPLD_CONFIG = 0x2E8,
	    NAK_MCODE_CPLD_SAFEMODE_LOW_RANGE = 0x2E9,
	    NAK_MCODE_FAULT_IN_SAMPLES = 0x2EA,
	    NAK_MCODE_SAFEMODE_MONITOR_MOS_CH1 = 0x2EB,
	    NAK_MCODE_SAFEMODE_MONITOR_MOS_CH2 = 0x2EC,
	    NAK_MCODE_SAFEMODE_MONITOR_SOS_CH1 = 0x2ED,
	    NAK_MCODE_SAFEMODE_MONITOR_SOS_CH2 = 0x2EE,
	    NAK_MCODE_OVERRANGE_MONITOR_MOS_CH1 = 0x2EF,
	    NAK_MCODE_OVERRANGE_MONITOR_MOS_CH2 = 0x2F0,
	    NAK_MCODE_OVERRANGE_MONITOR_SOS_CH1 = 0x2F1,
	    NAK_MCODE_OVERRANGE_MONITOR_SOS_CH2 = 0x2F2,
	    NAK_MCODE_STATUS_READ_SAFEMODE = 0x2F3,
	    NAK_MCODE_INV_HF_CORRECT_FREQ = 0x2F4,
	    NAK_MCODE_LCBLIN_MEAS_LVB = 0x300,
	    NAK_MCODE_LCBLIN_MEAS_LVR = 0x301,
	    NAK_MCODE_LCBLIN_MEAS_LVY = 0x302,
	    NAK_MCODE_LCBLIN_MEAS_GND = 0x303,
	    NAK_MCODE_LCBLIN_HVS1 = 0x304,
	    NAK_MCODE_LCBLIN_HVS2 = 0x305,
	    NAK_MCODE_LCBLIN_SRC_HVS1 = 0x340,
	    NAK_MCODE_LCBLIN_SRC_HVS2 = 0x341,
	    NAK_MCODE_LCBLIN_SRC_SLAV = 0x342,
	    NAK_MCODE_LCBLIN_SRC_SLBV = 0x343,
	    NAK_MCODE_LCBLIN_SRC_SLCV = 0x344,
	    NAK_MCODE_LCBLIN_SRC_SLEV = 0x345,
	    NAK_MCODE_LCBLIN_SRC_SLNV = 0x346,
	    NAK_MCODE_LFPIO_STROBE = 0x380,
	    NAK_MCODE_LFPIO_SW2 = 0x381,
	    NAK_MCODE_LFPIO_SW1 = 0x382,
	    NAK_MCODE_LFPIO_ESW = 0x383,
	    NAK_MCODE_LFPIO_LID = 0x384,
	    NAK_MCODE_LFPIO_SSW_CBLIN = 0x385,
	    NAK_MCODE_LCBLIN_FPIO_SW2 = 0x3C0,
	    NAK_MCODE_LCBLIN_FPIO_SW1 = 0x3C1,
	    NAK_MCODE_LCBLIN_FPIO_STROBE = 0x3C2,
	    NAK_MCODE_LCBLIN_FPIO_TEMPHUM = 0x3C3,
	    NAK_MCODE_LCBLIN_FPIO_LTC = 0x3C4,
	    NAK_MCODE_LTC_DOWNPLS = 0x400,
	    NAK_MCODE_LTC_DOWNEN = 0x401,
	    NAK_MCODE_LTC_UPPLS = 0x402,
	    NAK_MCODE_LTC_UPEN = 0x403,
	    NAK_MCODE_LTC_IN = 0x404,
	    NAK_MCODE_MEAS_LEADS = 0x405,
	    NAK_MCODE_SOURCE_LEADS = 0x406,
	    NAK_MCODE_SW2_CLSD = 0x407,
	    NAK_MCODE_SW1_CLSD = 0x408,
	    NAK_MCODE_SW2_IN = 0x409,
	    NAK_MCODE_SW1_IN = 0x40A,
	    NAK_MCODE_STROBE_ENFORCE = 0x40B,
	    NAK_MCODE_RELAY_CHECK = 0x40C,
	    NAK_MCODE_RELAY_RESET = 0x40D,
	    NAK_MCODE_RELAYERROR = 0x40E,
	    NAK_MCODE_FP_ALLOKOUT_BAD = 0x40F,
	    NAK_MCODE_SSW_NOTREL = 0x410,
	    NAK_MCODE_FLAG_SWITCH_BAD = 0x411,
	    NAK_MCODE_FPFPGA_READ = 0x440,
	    NAK_MCODE_PFC_ALLOK_INRUSH = 0x441,
	    NAK_MCODE_PFC_ALLOK_ENABLEOK = 0x442,
	    NAK_MCODE_PFC_ALLOK_CROWBAR = 0x443,
	    NAK_MCODE_PFC_ALLOK_TEMP1HIGH = 0x444,
	    NAK_MCODE_PFC_ALLOK_TEMP2HIGH = 0x445,
	    NAK_MCODE_PFC_ALLOK_I400HIGH = 0x446,
	    NAK_MCODE_PFC_ALLOK_V400HIGH = 0x447,
	    NAK_MCODE_PFC_ALLOK_V400LOW = 0x448,
	    NAK_MCODE_PFC_ALLOK_ILINEHIGH = 0x449,
	    NAK_MCODE_PFC_ALLOK_VLINELOW = 0x44A,
	    NAK_MCODE_PFC_ALLOK_LSYNC = 0x44B,
	    NAK_MCODE_MAINREF_ALLOK_CRIT1 = 0x44C,
	    NAK_MCODE_MAINREF_ALLOK_ALERT1 = 0x44D,
	    NAK_MCODE_MAINREF_ALLOK_CRIT2 = 0x44E,
	    NAK_MCODE_MAINREF_ALLOK_ALERT2 = 0x44F,
	    NAK_MCODE_MOS_ALLOK = 0x450,
	    NAK_MCODE_SOS_ALLOK = 0x451,
	    NAK_MCODE_LPWR_PFC24 = 0x480,
	    NAK_MCODE_LPWR_PFC400 = 0x481,
	    NAK_MCODE_LPWR_EXT24 = 0x482,
	    NAK_MCODE_LPWR_ADC = 0x483,
	    NAK_MCODE_LFPCONT_RLY = 0x484,
	    NAK_MCODE_LFPCONT_CONN = 0x485,
	    NAK_MCODE_FAN_ERROR = 0x486,
	    NAK_MCODE_RECOVER_MOS = 0x487,
	    NAK_MCODE_RECOVER_TOS = 0x488,
	    NAK_MCODE_RECOVER_SOS = 0x489,
	    NAK_MCODE_LPWR_HVS1 = 0x48A,
	    NAK_MCODE_LPWR_HVS2 = 0x48B,
	    NAK_MCODE_POST = 0x4C0,
	    NAK_MCODE_RAMP_DOWN_IN_PROGRESS = 0x4C1,
	    NAK_MCODE_MAX_MOS_VOLTAGE = 0x4C2,
	    NAK_MCODE_MAX_SOS_VOLTAGE = 0x4C3,
	    NAK_MCODE_MOS_ZERO_MEASUREMENTS = 0x4C4,
	    NAK_MCODE_SOS_ZERO_MEASUREMENTS = 0x4C5,
	    NAK_MCODE_LVS_BUFFER_SYNC = 0x4C6,
	    NAK_MCODE_MOS_ARM_DSP_IF_FAIL = 0x4C7,
	    NAK_MCODE_SOS_ARM_DSP_IF_FAIL = 0x4C8,
	    /// <summary>
	    /// NAK_MCODE_INVALID is 0x4FF, the last value before the 0x500 group begins.
	    /// </summary>
	    NAK_MCODE_INVALID = 0x4FF,
	    NAK_MCODE_MAINREF_RESTART = 0x500,
	    NAK_MCODE_BACKPLANE_RESTART = 0x501,
	    NAK_MCODE_UNKNOWN_RESTART = 0x502,
	    NAK_MCODE_DC_TEST_FAIL = 0x503,
	    NAK_MCODE_MOS_RESTART = 0x504,
	    NAK_MCODE_SOS_RESTART = 0x505,
	    NAK_MCODE_MOS_ACQUISITION_DELAY = 0x506,
	    NAK_MCODE_SOS_ACQUISITION_DELAY = 0x507,
	    NAK_MCODE_MOS_CONSUMER_LEADING = 0x508,
	    NAK_MCODE_SOS_CONSUMER_LEADING = 0x509,
	    NAK_MCODE_MOS_CONSUMER_SLOWED = 0x50A,
	    NAK_MCODE_SOS_CONSUMER_SLOWED = 0x50B,
	    /// <summary>
	    /// The BOOT_ codes from 0x600 to 0x60F reuse device names from the 0x200 group under a
	    /// separate range.
	    /// </summary>
	    NAK_MCODE_BOOT_SMBUS = 0x600,
	    NAK_MCODE_I2CIOCTL_BOOT_PCA9552 = 0x601,
	    NAK_MCODE_I2CWRITE_BOOT_AD7998_MAINDI = 0x602,
	    NAK_MCODE_I2CWRITE_BOOT_AD7998_MAINTH = 0x603,
	    NAK_MCODE_I2CWRITE_BOOT_AD7998_M1 = 0x604,
	    NAK_MCODE_I2CWRITE_BOOT_AD7998_M2 = 0x605,
	    NAK_MCODE_I2CWRITE_BOOT_AD7998_S1 = 0x606,
	    NAK_MCODE_I2CWRITE_BOOT_AD7998_S2 = 0x607,
	    NAK_MCODE_I2CWRITE_BOOT_CY8 = 0x608,
	    NAK_MCODE_I2CWRITE_BOOT_PCA9552 = 0x609,
	    NAK_MCODE_I2CWRITE_BOOT_SPAR = 0x60A,
	    NAK_MCODE_I2CREADOP_BOOT_SPAR = 0x60B,
	    NAK_MCODE_BOOT_RELAYERROR = 0x60C,
	    NAK_MCODE_FPFPGA_READ_BOOT = 0x60D,
	    NAK_MCODE_I2CWRITE_BOOT_SA56 = 0x60E,
		NAK_MCODE_I2CWRITE_BOOT_SFP = 0x60F,
		/// <summary>
		/// Set to 0xFFF, above every other member, so it bounds the 12-bit range the codes occupy.
		/// </summary>
		NAK_MCODE_MAX = 0xFFF
    };

    /// <summary>
    /// NAK_MAJORCODE is 0 and stands apart. Values 1 to 4 line up with the EM7ModuleID numbers for
    /// TOS, MOS, SOS and PFC.
    /// </summary>
    public enum MODCODES {
	    NAK_MAJORCODE = 0,
	    NAK_TOS_ERR = 1,
	    NAK_MOS_ERR = 2,
	    NAK_SOS_ERR = 3,
	    NAK_PFC_ERR = 4
    };

    /// <summary>
    /// Implicit values 0 to 5 in declaration order; NoResults is 0 and is therefore the default.
    /// </summary>
    public enum M7DiagTestStatus
    {
	    NoResults = 0,
	    Pass,
	    Fail,
	    SafetySwitchFailure,
	    NotRun,
	    SafetySwitchesNotEngaged,
    };

    /// <summary>
    /// Each member is a distinct single bit from 0x01 to 0x4000, fifteen in all, so values can be
    /// combined with | and tested with &amp;. The type has no Flags attribute, so ToString on a
    /// combination prints the number rather than the names. No member equals 0.
    /// </summary>
    public enum FPDETAIL
    {
	    FPFPGA_MEAS_LEADS = 0x01,
	    FPFPGA_STROBE_ENFORCE = 0x02,
	    FPFPGA_SAFETY1_IN = 0x04,
	    FPFPGA_SAFETY2_IN = 0x08,
	    FPFPGA_SAFETY1_CLSD = 0x10,
	    FPFPGA_SAFETY2_CLSD = 0x20,
	    FPFPGA_RELAY_RESET = 0x40,
	    FPFPGA_RELAY_CHECK = 0x80,
	    FPFPGA_LTC_IN = 0x100,
	    FPFPGA_LTC_UPEN = 0x200,
	    FPFPGA_LTC_UPPLS = 0x400,
	    FPFPGA_LTC_DOWNEN = 0x800,
	    FPFPGA_LTC_DOWNPLS = 0x1000,
	    FPFPGA_SOURCE_LEADS = 0x2000,
	    FPFPGA_ESW_CLSD = 0x4000
    };

    /// <summary>
    /// Untested is 0 and Failed is 2; NA follows implicitly as 3.
    /// </summary>
    public enum EPassFailStatus
    {
	    Untested = 0,
	    Passed = 1,
	    Failed = 2,
	    NA,
    };

    /// <summary>
    /// Zero-based, unlike EM7ModuleID. COUNT is 4, the number of modules listed before it, so loops
    /// over 0 to COUNT - 1 visit TOS through PFC.
    /// </summary>
    public enum POSTModule {
	    TOS = 0x00,
	    MOS = 0x01,
	    SOS = 0x02,
	    PFC = 0x03,
	    COUNT = 0x04
    };

}
