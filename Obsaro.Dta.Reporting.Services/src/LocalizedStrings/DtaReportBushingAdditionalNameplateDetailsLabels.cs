/*
 * Holds the text labels for a bushing's additional-nameplate details as one flat set of string
 * properties. The constructor fills every property from the SR member whose suffix matches the
 * property name, so a new instance is ready to use with no further setup. For example, Tap takes
 * DtaReport_BushingAdditionalNameplateDetails_Tap. All setters are public, so a caller can still
 * replace any label after construction.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportBushingAdditionalNameplateDetailsLabels
    {
        /// <summary>
        /// The constructor supplies only the starting text; any code holding the instance can
        /// overwrite it, and later readers of the same instance see the replacement.
        /// </summary>
        public string Designation { get; set; }
        public string Voltage { get; set; }
        public string Serial { get; set; }
        public string Catalog { get; set; }
        public string Amps { get; set; }
        public string BIL { get; set; }

        public string Tap { get; set; }
        public string Class { get; set; }
        public string Year { get; set; }
        public string Drawing { get; set; }
        public string Style { get; set; }
        public string Other { get; set; }
        public string SONumber { get; set; }
        public string PhysicalDimensions { get; set; }
        public string CreepDistance { get; set; }
        public string OverallLength { get; set; }
        public string InnerSealDia { get; set; }
        public string EffGndSleeve { get; set; }
        public string TotalWeight { get; set; }
        public string RecessDepth { get; set; }
        public string OuterSealDia { get; set; }
        public string SlotSize { get; set; }
        public string Units { get; set; }
        public string FlangeDimensions { get; set; }
        public string ToBottom { get; set; }
        public string Bolts { get; set; }
        public string MaxDiameters { get; set; }
        public string DrawLead { get; set; }
        public string ToTop { get; set; }
        public string BoltSize { get; set; }
        public string BelowFlange { get; set; }
        public string TubeID { get; set; }
        public string CircleDiameter { get; set; }
        public string AboveFlange { get; set; }
        public string ToPin { get; set; }

        /// <summary>
        /// Reads each SR member once and stores the string. Later reads of a property return that
        /// stored value and do not consult SR again, so a fresh instance is needed to pick up
        /// different SR values. All 35 properties are assigned here, in declaration order.
        /// </summary>
        public DtaReportBushingAdditionalNameplateDetailsLabels()
        {
            Designation = SR.DtaReport_BushingAdditionalNameplateDetails_Designation;
            Voltage = SR.DtaReport_BushingAdditionalNameplateDetails_Voltage;
            Serial = SR.DtaReport_BushingAdditionalNameplateDetails_Serial;
            Catalog = SR.DtaReport_BushingAdditionalNameplateDetails_Catalog;
            Amps = SR.DtaReport_BushingAdditionalNameplateDetails_Amps;
            BIL = SR.DtaReport_BushingAdditionalNameplateDetails_BIL;
            Tap = SR.DtaReport_BushingAdditionalNameplateDetails_Tap;
            Class = SR.DtaReport_BushingAdditionalNameplateDetails_Class;
            Year = SR.DtaReport_BushingAdditionalNameplateDetails_Year;
            Drawing = SR.DtaReport_BushingAdditionalNameplateDetails_Drawing;
            Style = SR.DtaReport_BushingAdditionalNameplateDetails_Style;
            Other = SR.DtaReport_BushingAdditionalNameplateDetails_Other;
            SONumber = SR.DtaReport_BushingAdditionalNameplateDetails_SONumber;
            // From here down the assignments are column-aligned, but each still follows the same
            // rule: property X takes the SR member ending in _X. Adding a label therefore means
            // adding a property above and an assignment here that reads a same-suffix SR member.
            PhysicalDimensions = SR.DtaReport_BushingAdditionalNameplateDetails_PhysicalDimensions;
            CreepDistance = SR.DtaReport_BushingAdditionalNameplateDetails_CreepDistance;
            OverallLength   = SR.DtaReport_BushingAdditionalNameplateDetails_OverallLength;
            InnerSealDia    = SR.DtaReport_BushingAdditionalNameplateDetails_InnerSealDia;
            EffGndSleeve    = SR.DtaReport_BushingAdditionalNameplateDetails_EffGndSleeve;
            TotalWeight     = SR.DtaReport_BushingAdditionalNameplateDetails_TotalWeight;
            RecessDepth     = SR.DtaReport_BushingAdditionalNameplateDetails_RecessDepth;
            OuterSealDia    = SR.DtaReport_BushingAdditionalNameplateDetails_OuterSealDia;
            SlotSize        = SR.DtaReport_BushingAdditionalNameplateDetails_SlotSize;
            Units   = SR.DtaReport_BushingAdditionalNameplateDetails_Units;
            // FlangeDimensions sits among the dimension labels, so this table is not grouped by
            // heading. The order of properties and assignments has no effect on the values stored.
            FlangeDimensions    = SR.DtaReport_BushingAdditionalNameplateDetails_FlangeDimensions;
            ToBottom    = SR.DtaReport_BushingAdditionalNameplateDetails_ToBottom;
            Bolts       = SR.DtaReport_BushingAdditionalNameplateDetails_Bolts;
            MaxDiameters    = SR.DtaReport_BushingAdditionalNameplateDetails_MaxDiameters;
            DrawLead        = SR.DtaReport_BushingAdditionalNameplateDetails_DrawLead;
            ToTop           = SR.DtaReport_BushingAdditionalNameplateDetails_ToTop;
            BoltSize        = SR.DtaReport_BushingAdditionalNameplateDetails_BoltSize;
            BelowFlange     = SR.DtaReport_BushingAdditionalNameplateDetails_BelowFlange;
            TubeID          = SR.DtaReport_BushingAdditionalNameplateDetails_TubeID;
            CircleDiameter  = SR.DtaReport_BushingAdditionalNameplateDetails_CircleDiameter;
            AboveFlange     = SR.DtaReport_BushingAdditionalNameplateDetails_AboveFlange;
            ToPin           = SR.DtaReport_BushingAdditionalNameplateDetails_ToPin;
        }
    }
}
