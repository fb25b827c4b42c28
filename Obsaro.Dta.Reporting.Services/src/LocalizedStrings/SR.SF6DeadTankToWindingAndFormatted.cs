/*
 * Exposes a fixed set of text entries as static members of SR, each fetched by name through
 * Keys_SR.GetString at the moment it is read. The read-only properties hand over a constant key
 * and nothing more. The methods at the end also forward their arguments, unchanged and in the
 * order received, right after the key. No value is stored here, so two reads of the same member
 * make two separate lookups. Every key literal is identical to the name of the member that uses
 * it, and that match is the rule to keep when adding or renaming entries.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public partial class SR
    {
        /// <summary>
        /// The getter has no backing field, setter or cache. A caller that keeps the returned
        /// string holds a snapshot: strings are immutable, so the kept copy does not follow any
        /// later change in what Keys_SR.GetString would return for the same key. To see a current
        /// value, read the property again rather than storing it.
        /// </summary>
        public static string DtaReport_SF6DeadTankBreakerOverallTests_RML
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SF6DeadTankBreakerOverallTests_RML");
            }
        }

        /// <summary>
        /// Members are listed in case-insensitive alphabetical order of their names, properties
        /// first and methods after. For example, TankType comes before TapChangerHeading, which
        /// comes before TCNameplate_Description, because "tan" &lt; "tap" &lt; "tc" once case is
        /// ignored. Placing a new entry by the same rule keeps related keys side by side.
        /// </summary>
        public static string DtaReport_SF6DeadTankBreakerOverallTests_TestKV
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SF6DeadTankBreakerOverallTests_TestKV");
            }
        }

        /// <summary>
        /// Renaming this property through a refactoring tool changes only the identifier. The
        /// literal inside the getter stays as it was, so the lookup still asks for the old key.
        /// Both must be edited together to keep the name-equals-key pattern.
        /// </summary>
        public static string DtaReport_SF6DeadTankBreakerOverallTests_Watts
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SF6DeadTankBreakerOverallTests_Watts");
            }
        }

        /// <summary>
        /// The bare heading key comes first, then keys that extend it with an underscore and a
        /// suffix. The shared prefix is written out in full in every literal rather than built from
        /// a common constant. Changing the group's prefix therefore means editing each key in the
        /// group by hand.
        /// </summary>
        public static string DtaReport_SF6GasTests
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SF6GasTests");
            }
        }

        /// <summary>
        /// Like every getter here, this one can only return what Keys_SR.GetString returns for its
        /// key. Any behaviour for an absent entry, such as an exception or a fallback string, is
        /// decided inside that call and not in this member.
        /// </summary>
        public static string DtaReport_SF6GasTests_DewPoint
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SF6GasTests_DewPoint");
            }
        }

        public static string DtaReport_SF6GasTests_MoisturePpm
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SF6GasTests_MoisturePpm");
            }
        }

        public static string DtaReport_SF6GasTests_PressurePsi
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SF6GasTests_PressurePsi");
            }
        }

        /// <summary>
        /// This block runs from Braid through Surrounding, all under the DtaReport_SFRA_Conditions_
        /// prefix. Header sits alphabetically among the other suffixes rather than at the top. The
        /// order of members here does not fix the order in which a caller uses them.
        /// </summary>
        public static string DtaReport_SFRA_Conditions_Braid
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SFRA_Conditions_Braid");
            }
        }

        public static string DtaReport_SFRA_Conditions_CableLength
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SFRA_Conditions_CableLength");
            }
        }

        public static string DtaReport_SFRA_Conditions_CableType
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SFRA_Conditions_CableType");
            }
        }

        public static string DtaReport_SFRA_Conditions_DevPrinciple
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SFRA_Conditions_DevPrinciple");
            }
        }

        public static string DtaReport_SFRA_Conditions_Frequency
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SFRA_Conditions_Frequency");
            }
        }

        public static string DtaReport_SFRA_Conditions_Header
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SFRA_Conditions_Header");
            }
        }

        public static string DtaReport_SFRA_Conditions_Impedance
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SFRA_Conditions_Impedance");
            }
        }

        public static string DtaReport_SFRA_Conditions_OilLevel
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SFRA_Conditions_OilLevel");
            }
        }

        /// <summary>
        /// The literal is handed to Keys_SR exactly as typed. Changing its spelling, even to match
        /// a different word, changes which entry is requested, and the stored entry must change
        /// with it.
        /// </summary>
        public static string DtaReport_SFRA_Conditions_Remenance
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SFRA_Conditions_Remenance");
            }
        }

        public static string DtaReport_SFRA_Conditions_Surrounding
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SFRA_Conditions_Surrounding");
            }
        }

        /// <summary>
        /// The DtaReport_SFRA_LeakageAnalysis_ entries follow, from Difference to StopFrequency.
        /// Paired keys such as SlopeAtStart and SlopeAtStop, or StartFrequency and StopFrequency,
        /// differ only in their last word, so a typo in one of them can silently fetch its
        /// partner's entry.
        /// </summary>
        public static string DtaReport_SFRA_LeakageAnalysis_Difference
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SFRA_LeakageAnalysis_Difference");
            }
        }

        public static string DtaReport_SFRA_LeakageAnalysis_DifferenceSample
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SFRA_LeakageAnalysis_DifferenceSample");
            }
        }

        public static string DtaReport_SFRA_LeakageAnalysis_Header
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SFRA_LeakageAnalysis_Header");
            }
        }

        public static string DtaReport_SFRA_LeakageAnalysis_MidpointComputed
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SFRA_LeakageAnalysis_MidpointComputed");
            }
        }

        public static string DtaReport_SFRA_LeakageAnalysis_MidpointSample
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SFRA_LeakageAnalysis_MidpointSample");
            }
        }

        public static string DtaReport_SFRA_LeakageAnalysis_SlopeAtStart
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SFRA_LeakageAnalysis_SlopeAtStart");
            }
        }

        public static string DtaReport_SFRA_LeakageAnalysis_SlopeAtStop
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SFRA_LeakageAnalysis_SlopeAtStop");
            }
        }

        public static string DtaReport_SFRA_LeakageAnalysis_StartFrequency
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SFRA_LeakageAnalysis_StartFrequency");
            }
        }

        public static string DtaReport_SFRA_LeakageAnalysis_StopFrequency
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SFRA_LeakageAnalysis_StopFrequency");
            }
        }

        /// <summary>
        /// This key, and the next, carry only the DtaReport_ prefix with no further group segment.
        /// They are looked up as single names, independent of the SFRA and SpareBushing keys around
        /// them.
        /// </summary>
        public static string DtaReport_Shaft
        {
            get
            {
                return Keys_SR.GetString("DtaReport_Shaft");
            }
        }

        public static string DtaReport_SlotSize
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SlotSize");
            }
        }

        /// <summary>
        /// The DtaReport_SpareBushingOverallTests_ keys run through Watts. Suffixes such as TestKV,
        /// TestMode, MA and Watts recur in other groups, but each group passes its own full
        /// literal. Editing one group's entry leaves the same-suffix entries of other groups
        /// untouched.
        /// </summary>
        public static string DtaReport_SpareBushingOverallTests_CapPF
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SpareBushingOverallTests_CapPF");
            }
        }

        public static string DtaReport_SpareBushingOverallTests_CorrFct
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SpareBushingOverallTests_CorrFct");
            }
        }

        public static string DtaReport_SpareBushingOverallTests_MA
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SpareBushingOverallTests_MA");
            }
        }

        public static string DtaReport_SpareBushingOverallTests_Measure
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SpareBushingOverallTests_Measure");
            }
        }

        public static string DtaReport_SpareBushingOverallTests_PFCorr
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SpareBushingOverallTests_PFCorr");
            }
        }

        public static string DtaReport_SpareBushingOverallTests_PFMeas
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SpareBushingOverallTests_PFMeas");
            }
        }

        public static string DtaReport_SpareBushingOverallTests_Skirt
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SpareBushingOverallTests_Skirt");
            }
        }

        public static string DtaReport_SpareBushingOverallTests_TestKV
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SpareBushingOverallTests_TestKV");
            }
        }

        public static string DtaReport_SpareBushingOverallTests_TestMode
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SpareBushingOverallTests_TestMode");
            }
        }

        public static string DtaReport_SpareBushingOverallTests_Watts
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SpareBushingOverallTests_Watts");
            }
        }

        /// <summary>
        /// Two stand-alone DtaReport_ keys sit between the SpareBushing and Summary groups purely
        /// because of alphabetical placement. In case-insensitive order, Speedrpm falls after
        /// SpareBushing and Status falls before StdOfMeasure.
        /// </summary>
        public static string DtaReport_Speedrpm
        {
            get
            {
                return Keys_SR.GetString("DtaReport_Speedrpm");
            }
        }

        public static string DtaReport_Status
        {
            get
            {
                return Keys_SR.GetString("DtaReport_Status");
            }
        }

        /// <summary>
        /// The key keeps the mixed casing written here. Whether case matters in the lookup is up to
        /// Keys_SR, so the literal should stay letter-for-letter equal to the stored entry's key.
        /// </summary>
        public static string DtaReport_StdOfMeasure
        {
            get
            {
                return Keys_SR.GetString("DtaReport_StdOfMeasure");
            }
        }

        /// <summary>
        /// The DtaReport_Summary_ group ends with Summary_Summary, Summary_TestDate, Summary_TestId
        /// and Summary_Testplan. The last uses a lower-case "p", unlike
        /// DtaReport_TraceItem_TestPlan further down. The two are distinct keys and are not
        /// interchangeable.
        /// </summary>
        public static string DtaReport_Summary_Custom
        {
            get
            {
                return Keys_SR.GetString("DtaReport_Summary_Custom");
            }
        }

        public static string DtaReport_Summary_Device
        {
            get
            {
                return Keys_SR.GetString("DtaReport_Summary_Device");
            }
        }

        public static string DtaReport_Summary_Manufacturer
        {
            get
            {
                return Keys_SR.GetString("DtaReport_Summary_Manufacturer");
            }
        }

        public static string DtaReport_Summary_SerialNo
        {
            get
            {
                return Keys_SR.GetString("DtaReport_Summary_SerialNo");
            }
        }

        /// <summary>
        /// This entry and DtaReport_Summary_TestDate further down are separate keys. Each call
        /// fetches only the entry named in its own literal, so one can be changed without touching
        /// the other.
        /// </summary>
        public static string DtaReport_Summary_SessionDate
        {
            get
            {
                return Keys_SR.GetString("DtaReport_Summary_SessionDate");
            }
        }

        public static string DtaReport_Summary_SpecialId
        {
            get
            {
                return Keys_SR.GetString("DtaReport_Summary_SpecialId");
            }
        }

        public static string DtaReport_Summary_Standard
        {
            get
            {
                return Keys_SR.GetString("DtaReport_Summary_Standard");
            }
        }

        public static string DtaReport_Summary_Summary
        {
            get
            {
                return Keys_SR.GetString("DtaReport_Summary_Summary");
            }
        }

        public static string DtaReport_Summary_TestDate
        {
            get
            {
                return Keys_SR.GetString("DtaReport_Summary_TestDate");
            }
        }

        public static string DtaReport_Summary_TestId
        {
            get
            {
                return Keys_SR.GetString("DtaReport_Summary_TestId");
            }
        }

        public static string DtaReport_Summary_Testplan
        {
            get
            {
                return Keys_SR.GetString("DtaReport_Summary_Testplan");
            }
        }

        /// <summary>
        /// Like the other heading-only keys, this one has no suffix. A heading key and its suffixed
        /// keys are separate lookups, so fetching the heading does not load or check the suffixed
        /// entries.
        /// </summary>
        public static string DtaReport_SupplementalTests
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SupplementalTests");
            }
        }

        /// <summary>
        /// The DtaReport_SurgeArresterTests heading is followed by five suffixed keys, from
        /// Location to Watts. Unlike the SpareBushing group, it has no CapPF, CorrFct, Measure, PF
        /// or Skirt entries. A caller that walks both groups with the same suffix list would reach
        /// members that are not present here.
        /// </summary>
        public static string DtaReport_SurgeArresterTests
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SurgeArresterTests");
            }
        }

        public static string DtaReport_SurgeArresterTests_Location
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SurgeArresterTests_Location");
            }
        }

        public static string DtaReport_SurgeArresterTests_MA
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SurgeArresterTests_MA");
            }
        }

        public static string DtaReport_SurgeArresterTests_TestKV
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SurgeArresterTests_TestKV");
            }
        }

        public static string DtaReport_SurgeArresterTests_TestMode
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SurgeArresterTests_TestMode");
            }
        }

        public static string DtaReport_SurgeArresterTests_Watts
        {
            get
            {
                return Keys_SR.GetString("DtaReport_SurgeArresterTests_Watts");
            }
        }

        /// <summary>
        /// Two stand-alone keys come before the TCNameplate group. TapChangerHeading and the
        /// TCNameplate_ keys share no prefix in their literals, so renaming one does not affect the
        /// other.
        /// </summary>
        public static string DtaReport_TankType
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TankType");
            }
        }

        public static string DtaReport_TapChangerHeading
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TapChangerHeading");
            }
        }

        /// <summary>
        /// The DtaReport_TCNameplate_ group spans ten keys, from Description to Winding. StepsDown
        /// is listed before StepsUp only because "d" sorts before "u".
        /// </summary>
        public static string DtaReport_TCNameplate_Description
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TCNameplate_Description");
            }
        }

        public static string DtaReport_TCNameplate_Header
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TCNameplate_Header");
            }
        }

        public static string DtaReport_TCNameplate_Manufacturer
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TCNameplate_Manufacturer");
            }
        }

        public static string DtaReport_TCNameplate_NamingPreference
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TCNameplate_NamingPreference");
            }
        }

        public static string DtaReport_TCNameplate_NeutralPositions
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TCNameplate_NeutralPositions");
            }
        }

        public static string DtaReport_TCNameplate_SerialNumber
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TCNameplate_SerialNumber");
            }
        }

        public static string DtaReport_TCNameplate_StepsDown
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TCNameplate_StepsDown");
            }
        }

        public static string DtaReport_TCNameplate_StepsUp
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TCNameplate_StepsUp");
            }
        }

        public static string DtaReport_TCNameplate_Type
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TCNameplate_Type");
            }
        }

        public static string DtaReport_TCNameplate_Winding
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TCNameplate_Winding");
            }
        }

        /// <summary>
        /// Two single-name keys, TerminationNameplate and TimeRating, separate the TCNameplate and
        /// TraceItem groups in alphabetical order.
        /// </summary>
        public static string DtaReport_TerminationNameplate
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TerminationNameplate");
            }
        }

        public static string DtaReport_TimeRating
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TimeRating");
            }
        }

        /// <summary>
        /// The DtaReport_TraceItem_ group is the largest block here, at nineteen keys. Two of them
        /// add a further Header_ segment: Header_Overlay and Header_Results. That segment is part
        /// of the literal, so each header key is looked up under its full three-part name.
        /// </summary>
        public static string DtaReport_TraceItem_Asset
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TraceItem_Asset");
            }
        }

        public static string DtaReport_TraceItem_Baseline
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TraceItem_Baseline");
            }
        }

        public static string DtaReport_TraceItem_BlackLead
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TraceItem_BlackLead");
            }
        }

        public static string DtaReport_TraceItem_Compare
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TraceItem_Compare");
            }
        }

        public static string DtaReport_TraceItem_Custom
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TraceItem_Custom");
            }
        }

        public static string DtaReport_TraceItem_File
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TraceItem_File");
            }
        }

        public static string DtaReport_TraceItem_Grounded
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TraceItem_Grounded");
            }
        }

        /// <summary>
        /// Header_Overlay is a plain property. DtaReport_PlotItem_Overlay at the end of the class
        /// is a method taking a string. They are different keys, and neither feeds the other.
        /// </summary>
        public static string DtaReport_TraceItem_Header_Overlay
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TraceItem_Header_Overlay");
            }
        }

        public static string DtaReport_TraceItem_Header_Results
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TraceItem_Header_Results");
            }
        }

        public static string DtaReport_TraceItem_HVWinding
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TraceItem_HVWinding");
            }
        }

        public static string DtaReport_TraceItem_LVWinding
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TraceItem_LVWinding");
            }
        }

        public static string DtaReport_TraceItem_PlotColor
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TraceItem_PlotColor");
            }
        }

        public static string DtaReport_TraceItem_RedLead
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TraceItem_RedLead");
            }
        }

        /// <summary>
        /// DtaReport_TraceItem_Session and the method DtaReport_PlotItem_Session near the end
        /// differ in both prefix and shape. This one takes no argument and forwards only its key.
        /// </summary>
        public static string DtaReport_TraceItem_Session
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TraceItem_Session");
            }
        }

        public static string DtaReport_TraceItem_Shorted
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TraceItem_Shorted");
            }
        }

        public static string DtaReport_TraceItem_Standard
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TraceItem_Standard");
            }
        }

        public static string DtaReport_TraceItem_TestDate
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TraceItem_TestDate");
            }
        }

        public static string DtaReport_TraceItem_TestIdentifier
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TraceItem_TestIdentifier");
            }
        }

        public static string DtaReport_TraceItem_TestPlan
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TraceItem_TestPlan");
            }
        }

        /// <summary>
        /// This is a stand-alone key between the TraceItem and TurnsRatio groups. It is a property
        /// like the rest above it and passes no value besides the key.
        /// </summary>
        public static string DtaReport_TubeIDForDrawLead
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TubeIDForDrawLead");
            }
        }

        /// <summary>
        /// Unlike the methods at the end of the class, this member is a property. It forwards no
        /// argument to Keys_SR.GetString, only the key.
        /// </summary>
        public static string DtaReport_TurnsRatioTestBracketedNumber
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TurnsRatioTestBracketedNumber");
            }
        }

        /// <summary>
        /// The DtaReport_TurnsRatioTests heading comes first, followed by twelve suffixed keys from
        /// Cal to Tap. Ratio1, Ratio2 and Ratio3 are three separate keys, each read through its own
        /// property; none is built from a shared base and an index.
        /// </summary>
        public static string DtaReport_TurnsRatioTests
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TurnsRatioTests");
            }
        }

        public static string DtaReport_TurnsRatioTests_Cal
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TurnsRatioTests_Cal");
            }
        }

        public static string DtaReport_TurnsRatioTests_Connections
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TurnsRatioTests_Connections");
            }
        }

        public static string DtaReport_TurnsRatioTests_HVWinding
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TurnsRatioTests_HVWinding");
            }
        }

        public static string DtaReport_TurnsRatioTests_LVWinding
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TurnsRatioTests_LVWinding");
            }
        }

        public static string DtaReport_TurnsRatioTests_MaxLim
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TurnsRatioTests_MaxLim");
            }
        }

        public static string DtaReport_TurnsRatioTests_MinLim
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TurnsRatioTests_MinLim");
            }
        }

        public static string DtaReport_TurnsRatioTests_NPVolt
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TurnsRatioTests_NPVolt");
            }
        }

        /// <summary>
        /// The numeric suffix is part of the literal. Adding a fourth ratio entry means a new
        /// property with its own literal, because nothing here builds the key from a number.
        /// </summary>
        public static string DtaReport_TurnsRatioTests_Ratio1
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TurnsRatioTests_Ratio1");
            }
        }

        public static string DtaReport_TurnsRatioTests_Ratio2
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TurnsRatioTests_Ratio2");
            }
        }

        public static string DtaReport_TurnsRatioTests_Ratio3
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TurnsRatioTests_Ratio3");
            }
        }

        public static string DtaReport_TurnsRatioTests_SerialNumber
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TurnsRatioTests_SerialNumber");
            }
        }

        public static string DtaReport_TurnsRatioTests_Tap
        {
            get
            {
                return Keys_SR.GetString("DtaReport_TurnsRatioTests_Tap");
            }
        }

        /// <summary>
        /// DtaReport_Type is the bare, ungrouped key. It differs from suffixed keys such as
        /// DtaReport_TCNameplate_Type, each of which names its own entry.
        /// </summary>
        public static string DtaReport_Type
        {
            get
            {
                return Keys_SR.GetString("DtaReport_Type");
            }
        }

        public static string DtaReport_Unrated
        {
            get
            {
                return Keys_SR.GetString("DtaReport_Unrated");
            }
        }

        /// <summary>
        /// The DtaReport_VacuumBreakerOverallTests_ group has five keys. Its Ph suffix appears in
        /// no other group shown here; the rest repeat suffixes found under SpareBushing and
        /// SurgeArrester.
        /// </summary>
        public static string DtaReport_VacuumBreakerOverallTests_MA
        {
            get
            {
                return Keys_SR.GetString("DtaReport_VacuumBreakerOverallTests_MA");
            }
        }

        public static string DtaReport_VacuumBreakerOverallTests_Ph
        {
            get
            {
                return Keys_SR.GetString("DtaReport_VacuumBreakerOverallTests_Ph");
            }
        }

        public static string DtaReport_VacuumBreakerOverallTests_TestKV
        {
            get
            {
                return Keys_SR.GetString("DtaReport_VacuumBreakerOverallTests_TestKV");
            }
        }

        public static string DtaReport_VacuumBreakerOverallTests_TestMode
        {
            get
            {
                return Keys_SR.GetString("DtaReport_VacuumBreakerOverallTests_TestMode");
            }
        }

        public static string DtaReport_VacuumBreakerOverallTests_Watts
        {
            get
            {
                return Keys_SR.GetString("DtaReport_VacuumBreakerOverallTests_Watts");
            }
        }

        /// <summary>
        /// Four DtaReport_VFPF_ keys come first. Then DtaReport_VFPFPlot and DtaReport_VFPFResults
        /// follow without an underscore after VFPF. In case-insensitive order the underscore ('_',
        /// 95) sorts before 'p' (112) and 'r' (114), which is why VFPF_Volts precedes VFPFPlot.
        /// </summary>
        public static string DtaReport_VFPF_InsulationSystem
        {
            get
            {
                return Keys_SR.GetString("DtaReport_VFPF_InsulationSystem");
            }
        }

        public static string DtaReport_VFPF_StartFreq
        {
            get
            {
                return Keys_SR.GetString("DtaReport_VFPF_StartFreq");
            }
        }

        public static string DtaReport_VFPF_StopFreq
        {
            get
            {
                return Keys_SR.GetString("DtaReport_VFPF_StopFreq");
            }
        }

        public static string DtaReport_VFPF_Volts
        {
            get
            {
                return Keys_SR.GetString("DtaReport_VFPF_Volts");
            }
        }

        public static string DtaReport_VFPFPlot
        {
            get
            {
                return Keys_SR.GetString("DtaReport_VFPFPlot");
            }
        }

        /// <summary>
        /// The Results heading is followed by five DtaReport_VFPFResults_ keys, Amps through Volts.
        /// Volts here and DtaReport_VFPF_Volts above are separate keys with separate entries.
        /// </summary>
        public static string DtaReport_VFPFResults
        {
            get
            {
                return Keys_SR.GetString("DtaReport_VFPFResults");
            }
        }

        public static string DtaReport_VFPFResults_Amps
        {
            get
            {
                return Keys_SR.GetString("DtaReport_VFPFResults_Amps");
            }
        }

        public static string DtaReport_VFPFResults_Capacitance
        {
            get
            {
                return Keys_SR.GetString("DtaReport_VFPFResults_Capacitance");
            }
        }

        public static string DtaReport_VFPFResults_Frequency
        {
            get
            {
                return Keys_SR.GetString("DtaReport_VFPFResults_Frequency");
            }
        }

        public static string DtaReport_VFPFResults_PowerFactor
        {
            get
            {
                return Keys_SR.GetString("DtaReport_VFPFResults_PowerFactor");
            }
        }

        public static string DtaReport_VFPFResults_Volts
        {
            get
            {
                return Keys_SR.GetString("DtaReport_VFPFResults_Volts");
            }
        }

        /// <summary>
        /// Several single-name DtaReport_ keys follow up to the WaterContentTest group. Volts and
        /// VoltsAbbreviation are distinct keys; the second does not derive from the first.
        /// </summary>
        public static string DtaReport_VisualInspection
        {
            get
            {
                return Keys_SR.GetString("DtaReport_VisualInspection");
            }
        }

        public static string DtaReport_Volts
        {
            get
            {
                return Keys_SR.GetString("DtaReport_Volts");
            }
        }

        public static string DtaReport_VoltsAbbreviation
        {
            get
            {
                return Keys_SR.GetString("DtaReport_VoltsAbbreviation");
            }
        }

        /// <summary>
        /// The heading key is followed by four DtaReport_WaterContentTest_ keys. WaterCooling, the
        /// next key after them, shares only the "Water" stem and is not part of this group.
        /// </summary>
        public static string DtaReport_WaterContentTest
        {
            get
            {
                return Keys_SR.GetString("DtaReport_WaterContentTest");
            }
        }

        public static string DtaReport_WaterContentTest_Location
        {
            get
            {
                return Keys_SR.GetString("DtaReport_WaterContentTest_Location");
            }
        }

        public static string DtaReport_WaterContentTest_OilTemp
        {
            get
            {
                return Keys_SR.GetString("DtaReport_WaterContentTest_OilTemp");
            }
        }

        public static string DtaReport_WaterContentTest_PPM
        {
            get
            {
                return Keys_SR.GetString("DtaReport_WaterContentTest_PPM");
            }
        }

        public static string DtaReport_WaterContentTest_Saturation
        {
            get
            {
                return Keys_SR.GetString("DtaReport_WaterContentTest_Saturation");
            }
        }

        public static string DtaReport_WaterCooling
        {
            get
            {
                return Keys_SR.GetString("DtaReport_WaterCooling");
            }
        }

        public static string DtaReport_WattsAbbreviation
        {
            get
            {
                return Keys_SR.GetString("DtaReport_WattsAbbreviation");
            }
        }

        /// <summary>
        /// Winding, WindingIDAndTap, WindingInsulation, WindingResistance and WindingResistancePlot
        /// are separate keys that share a stem. Each getter names its full key, so none depends on
        /// another.
        /// </summary>
        public static string DtaReport_Winding
        {
            get
            {
                return Keys_SR.GetString("DtaReport_Winding");
            }
        }

        public static string DtaReport_WindingIDAndTap
        {
            get
            {
                return Keys_SR.GetString("DtaReport_WindingIDAndTap");
            }
        }

        public static string DtaReport_WindingInsulation
        {
            get
            {
                return Keys_SR.GetString("DtaReport_WindingInsulation");
            }
        }

        public static string DtaReport_WindingResistance
        {
            get
            {
                return Keys_SR.GetString("DtaReport_WindingResistance");
            }
        }

        public static string DtaReport_WindingResistancePlot
        {
            get
            {
                return Keys_SR.GetString("DtaReport_WindingResistancePlot");
            }
        }

        /// <summary>
        /// These four DtaReport_WindingResistence_ keys use a different spelling from
        /// DtaReport_WindingResistance just above. The lookup uses each literal as written, so the
        /// two spellings fetch different entries and must not be merged in only one place.
        /// </summary>
        public static string DtaReport_WindingResistence_Connections
        {
            get
            {
                return Keys_SR.GetString("DtaReport_WindingResistence_Connections");
            }
        }

        public static string DtaReport_WindingResistence_DCCurrentRange
        {
            get
            {
                return Keys_SR.GetString("DtaReport_WindingResistence_DCCurrentRange");
            }
        }

        public static string DtaReport_WindingResistence_Resistence
        {
            get
            {
                return Keys_SR.GetString("DtaReport_WindingResistence_Resistence");
            }
        }

        public static string DtaReport_WindingResistence_TestSet
        {
            get
            {
                return Keys_SR.GetString("DtaReport_WindingResistence_TestSet");
            }
        }

        /// <summary>
        /// This is the last DtaReport_ property. In case-insensitive order, "DtaReport_" sorts
        /// before "Duration" because 't' &lt; 'u', so all later properties lack that prefix.
        /// </summary>
        public static string DtaReport_WindingTemp
        {
            get
            {
                return Keys_SR.GetString("DtaReport_WindingTemp");
            }
        }

        /// <summary>
        /// From here the keys carry no DtaReport_ prefix. Nothing in these getters adds one, so
        /// Keys_SR receives the bare name, such as "Duration".
        /// </summary>
        public static string Duration
        {
            get
            {
                return Keys_SR.GetString("Duration");
            }
        }

        public static string HotCollarTests
        {
            get
            {
                return Keys_SR.GetString("HotCollarTests");
            }
        }

        public static string Humidity
        {
            get
            {
                return Keys_SR.GetString("Humidity");
            }
        }

        public static string InsBookNum
        {
            get
            {
                return Keys_SR.GetString("InsBookNum");
            }
        }

        public static string LastSheetNum
        {
            get
            {
                return Keys_SR.GetString("LastSheetNum");
            }
        }

        /// <summary>
        /// The Obsolete_ prefix is only part of the key text. The property still performs a live
        /// lookup like the others, and no attribute or condition here stops it from being read.
        /// </summary>
        public static string Obsolete_DtaReport_ConfigurablePowerFactorTest_Title
        {
            get
            {
                return Keys_SR.GetString("Obsolete_DtaReport_ConfigurablePowerFactorTest_Title");
            }
        }

        public static string OilQualityTests
        {
            get
            {
                return Keys_SR.GetString("OilQualityTests");
            }
        }

        public static string PoleNumber
        {
            get
            {
                return Keys_SR.GetString("PoleNumber");
            }
        }

        public static string PurchaseOrder
        {
            get
            {
                return Keys_SR.GetString("PurchaseOrder");
            }
        }

        /// <summary>
        /// Single-word keys such as Reason, Tester and Weather are short and generic. Because every
        /// member passes its own literal, two members can never share an entry unless their key
        /// strings are identical.
        /// </summary>
        public static string Reason
        {
            get
            {
                return Keys_SR.GetString("Reason");
            }
        }

        public static string RetestDate
        {
            get
            {
                return Keys_SR.GetString("RetestDate");
            }
        }

        public static string SetTopSerialNum
        {
            get
            {
                return Keys_SR.GetString("SetTopSerialNum");
            }
        }

        public static string SheetNum
        {
            get
            {
                return Keys_SR.GetString("SheetNum");
            }
        }

        /// <summary>
        /// TestDate and TestTime here are separate from DtaReport_Summary_TestDate and
        /// DtaReport_TraceItem_TestDate. The prefixed and unprefixed names reach different keys.
        /// </summary>
        public static string TestDate
        {
            get
            {
                return Keys_SR.GetString("TestDate");
            }
        }

        public static string Tester
        {
            get
            {
                return Keys_SR.GetString("Tester");
            }
        }

        public static string TestSetModel
        {
            get
            {
                return Keys_SR.GetString("TestSetModel");
            }
        }

        public static string TestSetType
        {
            get
            {
                return Keys_SR.GetString("TestSetType");
            }
        }

        public static string TestTime
        {
            get
            {
                return Keys_SR.GetString("TestTime");
            }
        }

        public static string TravelTime
        {
            get
            {
                return Keys_SR.GetString("TravelTime");
            }
        }

        /// <summary>
        /// The TTR_ block holds nine header keys. The HV and LV sides each have a _CT_LTB_ current
        /// key, a plain current key and a voltage key. TV has current and voltage keys, and SV has
        /// only a voltage key. A caller expecting a matching entry for every side finds SV without
        /// a current header.
        /// </summary>
        public static string TTR_HV_CT_LTB_CurrentHeader
        {
            get
            {
                return Keys_SR.GetString("TTR_HV_CT_LTB_CurrentHeader");
            }
        }

        public static string TTR_HVCurrentHeader
        {
            get
            {
                return Keys_SR.GetString("TTR_HVCurrentHeader");
            }
        }

        public static string TTR_HVVoltageHeader
        {
            get
            {
                return Keys_SR.GetString("TTR_HVVoltageHeader");
            }
        }

        public static string TTR_LV_CT_LTB_CurrentHeader
        {
            get
            {
                return Keys_SR.GetString("TTR_LV_CT_LTB_CurrentHeader");
            }
        }

        public static string TTR_LVCurrentHeader
        {
            get
            {
                return Keys_SR.GetString("TTR_LVCurrentHeader");
            }
        }

        public static string TTR_LVVoltageHeader
        {
            get
            {
                return Keys_SR.GetString("TTR_LVVoltageHeader");
            }
        }

        public static string TTR_SVVoltageHeader
        {
            get
            {
                return Keys_SR.GetString("TTR_SVVoltageHeader");
            }
        }

        public static string TTR_TVCurrentHeader
        {
            get
            {
                return Keys_SR.GetString("TTR_TVCurrentHeader");
            }
        }

        public static string TTR_TVVoltageHeader
        {
            get
            {
                return Keys_SR.GetString("TTR_TVVoltageHeader");
            }
        }

        /// <summary>
        /// The remaining properties, Verified through WorkOrder, close the property section. All
        /// methods follow after WorkOrder, in their own alphabetical run.
        /// </summary>
        public static string Verified
        {
            get
            {
                return Keys_SR.GetString("Verified");
            }
        }

        public static string VerifyDate
        {
            get
            {
                return Keys_SR.GetString("VerifyDate");
            }
        }

        public static string Weather
        {
            get
            {
                return Keys_SR.GetString("Weather");
            }
        }

        public static string WorkOrder
        {
            get
            {
                return Keys_SR.GetString("WorkOrder");
            }
        }

        /// <summary>
        /// From here the members are methods. Each passes its key followed by its parameters to
        /// Keys_SR.GetString and returns that call's result directly. s1 is neither checked nor
        /// altered, so a null or empty value reaches Keys_SR exactly as given.
        /// </summary>
        public static string DtaReport_BushingTest(string s1)
        {
            return Keys_SR.GetString("DtaReport_BushingTest", s1);
        }

        /// <summary>
        /// The int is passed as a number, not turned into text here. How it appears in the result,
        /// for example 2 versus 02, is decided inside Keys_SR.GetString.
        /// </summary>
        public static string DtaReport_HiPotentialTests_Bushing(int i)
        {
            return Keys_SR.GetString("DtaReport_HiPotentialTests_Bushing", i);
        }

        /// <summary>
        /// The three strings are forwarded in the order s1, s2, s3. Reordering the parameters, or
        /// the arguments at a call site, changes which value lands in which position of the lookup
        /// call.
        /// </summary>
        public static string DtaReport_HiPotentialTests_I(string s1, string s2, string s3)
        {
            return Keys_SR.GetString("DtaReport_HiPotentialTests_I", s1, s2, s3);
        }

        /// <summary>
        /// This method has the same shape as DtaReport_HiPotentialTests_Bushing, one int forwarded
        /// unchanged, and differs only in its key. A given number yields text from the Pole entry
        /// rather than the Bushing entry.
        /// </summary>
        public static string DtaReport_HiPotentialTests_Pole(int i)
        {
            return Keys_SR.GetString("DtaReport_HiPotentialTests_Pole", i);
        }

        /// <summary>
        /// A single string follows the key. This method and DtaReport_HiPotentialTests_Vct are
        /// separate keys with different argument counts, one versus three, so they cannot stand in
        /// for each other.
        /// </summary>
        public static string DtaReport_HiPotentialTests_V(string s1)
        {
            return Keys_SR.GetString("DtaReport_HiPotentialTests_V", s1);
        }

        /// <summary>
        /// This method has the same signature as DtaReport_HiPotentialTests_I and differs only in
        /// its key. Callers pick between them by name, and each forwards all three strings in the
        /// order received.
        /// </summary>
        public static string DtaReport_HiPotentialTests_Vct(string s1, string s2, string s3)
        {
            return Keys_SR.GetString("DtaReport_HiPotentialTests_Vct", s1, s2, s3);
        }

        /// <summary>
        /// The string s follows the key with no check. A null s is forwarded as null, and whether
        /// that is accepted depends on Keys_SR.GetString.
        /// </summary>
        public static string DtaReport_PlotItem_Overlay(string s)
        {
            return Keys_SR.GetString("DtaReport_PlotItem_Overlay", s);
        }

        /// <summary>
        /// This is a separate key from DtaReport_PlotItem_Overlay despite the shared stem. The same
        /// s passed to each fetches two different entries.
        /// </summary>
        public static string DtaReport_PlotItem_OverlayComparison(string s)
        {
            return Keys_SR.GetString("DtaReport_PlotItem_OverlayComparison", s);
        }

        /// <summary>
        /// This is the last member. It forwards s with its key, in the same way as the other
        /// PlotItem methods above.
        /// </summary>
        public static string DtaReport_PlotItem_Session(string s)
        {
            return Keys_SR.GetString("DtaReport_PlotItem_Session", s);
        }
    }
}
