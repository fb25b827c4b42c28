/*
 * Loads seven breaker limit tables from XML files in the common data folder and exposes each one
 * as a static list of records. Each table class has a static constructor that deserializes its own
 * file once, on first use of the class, into a private singleton. Its BaseLimits property then
 * hands out that singleton's List. The list is typed by the shared record base class, but the
 * XmlElement attribute on it makes XmlSerializer create the class-specific record type for each
 * RECORD element, so callers cast entries to reach fields beyond MfgCode, AppType, KvLo and KvHi.
 * SF6 records also turn single-letter p/f flags into booleans.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Obsaro.Util;
using System.Collections.Generic;

namespace Obsaro.SFRA6DataModel.util
{
    /// <summary>
    /// Common base for the seven table classes; it declares no members of its own, so it only
    /// groups them under one type.
    /// </summary>
    public abstract class BreakerLimitsBase
    {
        /// <summary>
        /// Protected, so only derived classes construct it; the derived table classes declare no
        /// constructor and so get the public parameterless one XmlSerializer needs.
        /// </summary>
        protected BreakerLimitsBase()
        {
        }
    }

    /// <summary>
    /// The file's root element is TABLE with one RECORD child per limit row; all seven table
    /// classes share this shape and differ only in file name and record type.
    /// </summary>
    [XmlRoot("TABLE")]
    public class OilCircuitBreakerLimits : BreakerLimitsBase
    {
        /// <summary>
        /// Set once by the static constructor; if the deserializer hands back null, BaseLimits
        /// throws NullReferenceException on first read.
        /// </summary>
        static OilCircuitBreakerLimits s_oThis = null;
        /// <summary>
        /// C# runs this once per application domain, just before the first access to a static
        /// member, so the file is read on the first BaseLimits call; if it throws, every later use
        /// of the class fails with TypeInitializationException.
        /// </summary>
        static OilCircuitBreakerLimits()
        {
            s_oThis = new XMLModelSerializer<OilCircuitBreakerLimits>().Deserialize(Path.Combine(DataModel.CommonDataFolder, "21Lims.xml"));
        }

        /// <summary>
        /// Returns the loaded list itself, not a copy, so any change a caller makes is seen by
        /// every later caller.
        /// </summary>
        public static List<BreakerLimitInfoBase> BaseLimits
        {
            get { return s_oThis.List; }
        }

        /// <summary>
        /// Each RECORD is created as OilCircuitBreakerLimitInfo although the list is typed by the
        /// base class; cast an entry to read TliLo and TliHi.
        /// </summary>
        [XmlElement("RECORD", typeof(OilCircuitBreakerLimitInfo))]
        public List<BreakerLimitInfoBase> List { get; set; }
    }

    [XmlRoot("TABLE")]
    public class LiveTankBreakerLimits : BreakerLimitsBase
    {
        static LiveTankBreakerLimits s_oThis = null;
        static LiveTankBreakerLimits()
        {
            // Same load pattern as the other tables, reading the live tank file into
            // LiveTankBreakerLimitInfo records.
            s_oThis = new XMLModelSerializer<LiveTankBreakerLimits>().Deserialize(Path.Combine(DataModel.CommonDataFolder, "23LIMS.XML"));
        }

        public static List<BreakerLimitInfoBase> BaseLimits
        {
            get { return s_oThis.List; }
        }

        /// <summary>
        /// Entries are LiveTankBreakerLimitInfo; cast to reach WpF and the Ust, Gst and Cap pairs.
        /// </summary>
        [XmlElement("RECORD", typeof(LiveTankBreakerLimitInfo))]
        public List<BreakerLimitInfoBase> List { get; set; }
    }

    [XmlRoot("TABLE")]
    public class AirMagneticBreakerLimits : BreakerLimitsBase
    {
        static AirMagneticBreakerLimits s_oThis = null;
        static AirMagneticBreakerLimits()
        {
            // Loads the air magnetic table; its records use the same element names as the live
            // tank ones but different property names.
            s_oThis = new XMLModelSerializer<AirMagneticBreakerLimits>().Deserialize(Path.Combine(DataModel.CommonDataFolder, "25LIMS.XML"));
        }

        public static List<BreakerLimitInfoBase> BaseLimits
        {
            get { return s_oThis.List; }
        }

        [XmlElement("RECORD", typeof(AirMagneticBreakerLimitInfo))]
        public List<BreakerLimitInfoBase> List { get; set; }
    }

    [XmlRoot("TABLE")]
    public class AirBlastBreakerLimits : BreakerLimitsBase
    {
        static AirBlastBreakerLimits s_oThis = null;
        static AirBlastBreakerLimits()
        {
            // Loads the air blast table, whose records carry separate Gst pairs from the _obt and
            // _cbt elements.
            s_oThis = new XMLModelSerializer<AirBlastBreakerLimits>().Deserialize(Path.Combine(DataModel.CommonDataFolder, "26LIMS.XML"));
        }

        public static List<BreakerLimitInfoBase> BaseLimits
        {
            get { return s_oThis.List; }
        }

        [XmlElement("RECORD", typeof(AirBlastBreakerLimitInfo))]
        public List<BreakerLimitInfoBase> List { get; set; }
    }

    [XmlRoot("TABLE")]
    public class VacuumBreakerLimits : BreakerLimitsBase
    {
        static VacuumBreakerLimits s_oThis = null;
        static VacuumBreakerLimits()
        {
            // Loads the vacuum table; its records hold only the Ust and Gst pairs beyond the base
            // fields.
            s_oThis = new XMLModelSerializer<VacuumBreakerLimits>().Deserialize(Path.Combine(DataModel.CommonDataFolder, "27LIMS.XML"));
        }

        public static List<BreakerLimitInfoBase> BaseLimits
        {
            get { return s_oThis.List; }
        }

        [XmlElement("RECORD", typeof(VacuumBreakerLimitInfo))]
        public List<BreakerLimitInfoBase> List { get; set; }
    }

    [XmlRoot("TABLE")]
    public class RecloserLimits : BreakerLimitsBase
    {
        static RecloserLimits s_oThis = null;
        static RecloserLimits()
        {
            // Loads the recloser table, whose records use camelCase element names.
            s_oThis = new XMLModelSerializer<RecloserLimits>().Deserialize(Path.Combine(DataModel.CommonDataFolder, "29LIMS.XML"));
        }

        public static List<BreakerLimitInfoBase> BaseLimits
        {
            get { return s_oThis.List; }
        }

        [XmlElement("RECORD", typeof(RecloserLimitInfo))]
        public List<BreakerLimitInfoBase> List { get; set; }
    }

    [XmlRoot("TABLE")]
    public class SF6BreakerLimits : BreakerLimitsBase
    {
        static SF6BreakerLimits s_oThis = null;
        static SF6BreakerLimits()
        {
            // Loads the SF6 table, the only one whose records contain p/f flag elements.
            s_oThis = new XMLModelSerializer<SF6BreakerLimits>().Deserialize(Path.Combine(DataModel.CommonDataFolder, "2BLIMS.XML"));
        }

        public static List<BreakerLimitInfoBase> BaseLimits
        {
            get { return s_oThis.List; }
        }

        [XmlElement("RECORD", typeof(SF6BreakerLimitInfo))]
        public List<BreakerLimitInfoBase> List { get; set; }
    }

    /// <summary>
    /// Fields shared by every record type. A numeric element missing from a record leaves its
    /// property at 0.0, the default for Double, because XmlSerializer sets only the members it
    /// finds.
    /// </summary>
    public class BreakerLimitInfoBase
    {
        string m_smfr_code = string.Empty;
        string m_sapp_type = string.Empty;

        [XmlElement("mfr_code")]
        [DefaultValue("")]
        public string MfgCode { get; set; }

        [XmlElement("app_type")]
        [DefaultValue("")]
        public string AppType { get; set; }

        [XmlElement("kv_lo")]
        [DefaultValue(0)]
        public Double KvLo { get;
            set;
        }

        [XmlElement("kv_hi")]
        [DefaultValue(0)]
        public Double KvHi { get;
            set;
        }
    }

    public class OilCircuitBreakerLimitInfo : BreakerLimitInfoBase
    {
        [XmlElement("tli_lo")]
        [DefaultValue(0)]
        public Double TliLo { get;
            set;
        }

        [XmlElement("tli_high")]
        [DefaultValue(0)]
        public Double TliHi { get;
            set;
        }
    }

    /// <summary>
    /// Carries the same Ust and Gst element pairs as VacuumBreakerLimitInfo, plus WpF and a Cap
    /// pair.
    /// </summary>
    public class LiveTankBreakerLimitInfo : BreakerLimitInfoBase
    {
        /// <summary>
        /// Starts empty, so WpF is an empty string rather than null when the record has no wpF
        /// element.
        /// </summary>
        string m_sWpF = string.Empty;

        [XmlElement("wpF")]
        [DefaultValue("")]
        public string WpF
        {
            get { return m_sWpF; }
            set { m_sWpF = value; }
        }

        [XmlElement("ust_lo")]
        [DefaultValue(0)]
        public Double UstLo { get;
            set;
        }

        [XmlElement("ust_hi")]
        [DefaultValue(0)]
        public Double UstHi { get;
            set;
        }

        [XmlElement("gst_lo")]
        [DefaultValue(0)]
        public Double GstLo { get;
            set;
        }

        [XmlElement("gst_hi")]
        [DefaultValue(0)]
        public Double GstHi { get;
            set;
        }

        [XmlElement("cap_lo")]
        [DefaultValue(0)]
        public Double CapLo { get;
            set;
        }

        [XmlElement("cap_hi")]
        [DefaultValue(0)]
        public Double CapHi { get;
            set;
        }
    }

    /// <summary>
    /// Reads the same ust_lo, ust_hi, gst_lo and gst_hi elements as LiveTankBreakerLimitInfo but
    /// exposes them as UstLow, UstHigh, GstLow and GstHigh, so code that handles both types can't
    /// share property names.
    /// </summary>
    public class AirMagneticBreakerLimitInfo : BreakerLimitInfoBase
    {
        string m_sWpF = string.Empty;

        [XmlElement("wpF")]
        [DefaultValue("")]
        public string WpF
        {
            get { return m_sWpF; }
            set { m_sWpF = value; }
        }

        [XmlElement("ust_lo")]
        [DefaultValue(0)]
        public Double UstLow { get;
            set;
        }

        [XmlElement("ust_hi")]
        [DefaultValue(0)]
        public Double UstHigh { get;
            set;
        }

        [XmlElement("gst_lo")]
        [DefaultValue(0)]
        public Double GstLow { get;
            set;
        }

        [XmlElement("gst_hi")]
        [DefaultValue(0)]
        public Double GstHigh { get;
            set;
        }
    }

    /// <summary>
    /// Gst limits come in two sets: elements ending _obt fill the ...Open properties and elements
    /// ending _cbt fill the ...Closed ones. The Tli pair matches the oil breaker record.
    /// </summary>
    public class AirBlastBreakerLimitInfo : BreakerLimitInfoBase
    {
        [XmlElement("gst_lo_obt")]
        [DefaultValue(0)]
        public Double GstLoOpen { get;
            set;
        }

        [XmlElement("gst_hi_obt")]
        [DefaultValue(0)]
        public Double GstHiOpen { get;
            set;
        }

        [XmlElement("gst_lo_cbt")]
        [DefaultValue(0)]
        public Double GstLoClosed { get;
            set;
        }

        [XmlElement("gst_hi_cbt")]
        [DefaultValue(0)]
        public Double GstHiClosed { get;
            set;
        }

        [XmlElement("tli_lo")]
        [DefaultValue(0)]
        public Double TliLo { get;
            set;
        }

        [XmlElement("tli_high")]
        [DefaultValue(0)]
        public Double TliHi { get;
            set;
        }
    }

    public class VacuumBreakerLimitInfo : BreakerLimitInfoBase
    {
        [XmlElement("ust_lo")]
        [DefaultValue(0)]
        public Double UstLo { get;
            set;
        }

        [XmlElement("ust_hi")]
        [DefaultValue(0)]
        public Double UstHi { get;
            set;
        }

        [XmlElement("gst_lo")]
        [DefaultValue(0)]
        public Double GstLo { get;
            set;
        }

        [XmlElement("gst_hi")]
        [DefaultValue(0)]
        public Double GstHi { get;
            set;
        }
    }

    /// <summary>
    /// Element names are camelCase and map onto properties with the words reordered; for example,
    /// openWattsLo fills WattsOpenLo and closedPFHi fills PFClosedHi.
    /// </summary>
    public class RecloserLimitInfo : BreakerLimitInfoBase
    {
        [XmlElement("openWattsLo")]
        [DefaultValue(0)]
        public Double WattsOpenLo { get;
            set;
        }

        [XmlElement("openWattsHi")]
        [DefaultValue(0)]
        public Double WattsOpenHi { get;
            set;
        }

        [XmlElement("closedPFLo")]
        [DefaultValue(0)]
        public Double PFClosedLo { get;
            set;
        }

        [XmlElement("closedPFHi")]
        [DefaultValue(0)]
        public Double PFClosedHi { get;
            set;
        }

        [XmlElement("tli_lo")]
        [DefaultValue(0)]
        public Double TliLo { get;
            set;
        }

        [XmlElement("tli_high")]
        [DefaultValue(0)]
        public Double TliHi { get;
            set;
        }
    }

    /// <summary>
    /// Besides its Lo/Hi limit pairs, each record carries four p/f flag elements. The Xml-prefixed
    /// string properties convert those flags to and from the private booleans that the read-only
    /// IsPfVsWatts properties expose.
    /// </summary>
    public class SF6BreakerLimitInfo : BreakerLimitInfoBase
    {
        /// <summary>
        /// Defaults to false, so a record with no matching flag element reads as false and is
        /// written back as "f".
        /// </summary>
        bool m_bIsPfVsWattsLines135 = false;
        bool m_bIsPfVsWattsLines246 = false;
        bool m_bIsPfVsWattsLines789 = false;
        bool m_bIsPfVsWattsClosed = false;
        string m_sdesign = string.Empty;

        [XmlElement("design")]
        [DefaultValue("")]
        public string Design
        {
            get { return m_sdesign; }
            set { m_sdesign = value; }
        }

        /// <summary>
        /// XmlSerializer writes only public read/write properties, so these string wrappers, not
        /// the get-only bool properties, carry the flags to and from the file.
        /// </summary>
        [XmlElement("pf_wtt_135")]
        public string XmlIsPfVsWattsLines135
        {
            get { return AsPF(m_bIsPfVsWattsLines135); }
            // "P" or "p" stores true; "f", an empty element or any other text stores false; a null
            // value would throw inside IsPF.
            set { m_bIsPfVsWattsLines135 = IsPF(value); }
        }

        [XmlElement("pf_wtt_246")]
        public string XmlIsPfVsWattsLines246
        {
            get { return AsPF(m_bIsPfVsWattsLines246); }
            set { m_bIsPfVsWattsLines246 = IsPF(value); }
        }

        [XmlElement("pf_wtt_789")]
        public string XmlIsPfVsWattsLines789
        {
            get { return AsPF(m_bIsPfVsWattsLines789); }
            set { m_bIsPfVsWattsLines789 = IsPF(value); }
        }

        [XmlElement("pw_wtt_cls")]
        public string XmlIsPfVsWattsClosed
        {
            get { return AsPF(m_bIsPfVsWattsClosed); }
            set { m_bIsPfVsWattsClosed = IsPF(value); }
        }

        [XmlElement("pw_lo_135")]
        [DefaultValue(0)]
        public Double LimitLoLines135 { get;
            set;
        }

        [XmlElement("pw_hi_135")]
        [DefaultValue(0)]
        public Double LimitHiLines135 { get;
            set;
        }

        [XmlElement("pw_lo_246")]
        [DefaultValue(0)]
        public Double LimitLoLines246 { get;
            set;
        }

        [XmlElement("pw_hi_246")]
        [DefaultValue(0)]
        public Double LimitHiLines246 { get;
            set;
        }

        [XmlElement("pw_lo_789")]
        [DefaultValue(0)]
        public Double LimitLoLines789 { get;
            set;
        }

        [XmlElement("pw_hi_789")]
        [DefaultValue(0)]
        public Double LimitHiLines789 { get;
            set;
        }

        [XmlElement("pw_lo_cls")]
        [DefaultValue(0)]
        public Double LimitLoClosed { get;
            set;
        }

        [XmlElement("pw_hi_cls")]
        [DefaultValue(0)]
        public Double LimitHiClosed { get;
            set;
        }

        [XmlElement("cap_lo_1t6")]
        [DefaultValue(0)]
        public Double CapLoLines1_6 { get;
            set;
        }

        [XmlElement("cap_hi_1t6")]
        [DefaultValue(0)]
        public Double CapHiLines1_6 { get;
            set;
        }

        [XmlElement("cap_lo_789")]
        [DefaultValue(0)]
        public Double CapLoLines789 { get;
            set;
        }

        [XmlElement("cap_hi_789")]
        [DefaultValue(0)]
        public Double CapHiLines789 { get;
            set;
        }

        [XmlElement("cap_lo_cls")]
        [DefaultValue(0)]
        public Double CapLoClosed { get;
            set;
        }

        [XmlElement("cap_hi_cls")]
        [DefaultValue(0)]
        public Double CapHiClosed { get;
            set;
        }

        /// <summary>
        /// Get-only views of the flags; XmlSerializer skips them because they have no setter.
        /// </summary>
        public bool IsPfVsWattsLines135 { get { return m_bIsPfVsWattsLines135; } }
        public bool IsPfVsWattsLines246 { get { return m_bIsPfVsWattsLines246; } }
        public bool IsPfVsWattsLines789 { get { return m_bIsPfVsWattsLines789; } }
        public bool IsPfVsWattsClosed { get { return m_bIsPfVsWattsClosed; } }

        /// <summary>
        /// Lowercases with the current culture and compares for exactly "p", so "pass" or " p" with
        /// a leading space give false.
        /// </summary>
        bool IsPF(string s)
        {
            return s.ToLower() == "p";
        }

        /// <summary>
        /// Always writes lowercase, so a flag read as "P" is written back as "p".
        /// </summary>
        string AsPF(bool b)
        {
            return b ? "p" : "f";
        }
    }

}
