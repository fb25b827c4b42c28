/*
 * Defines plain label holders for the nameplate and test tables of a report, one class per table.
 * Each parameterless constructor fills every property with a string read from a static member,
 * mostly of SR, so a new instance is ready to use without further calls. The strings are copied
 * into the instance when it is constructed, so an instance keeps the text it was built with even
 * if the source would now return something else. The setters are public, so a caller can replace
 * any label after construction. Nothing is checked for null or empty; whatever the source member
 * returns is stored unchanged.
 */
using System;

namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    /// <summary>
    /// Column labels for an arrester nameplate table. The constructor fills each of the eight
    /// properties from the matching SR member, so adding a column means adding both a property and
    /// an assignment here.
    /// </summary>
    public class DtaReportArresterNameplateLabels
    {
        public string Location { get; set; }
        public string Serial { get; set; }
        public string Manufacturer { get; set; }
        public string OverallCatalog { get; set; }
        public string UnitCatalog { get; set; }
        public string Type { get; set; }
        public string RatedKV { get; set; }
        public string Order { get; set; }

        public DtaReportArresterNameplateLabels()
        {
            // Each property is paired with an SR member whose name ends in the same word, which
            // keeps the mapping easy to check when a label is added or renamed.
            Location = SR.DtaReport_ArresterNameplate_Location;
            Serial = SR.DtaReport_ArresterNameplate_Serial;
            Manufacturer = SR.DtaReport_ArresterNameplate_Manufacturer;
            OverallCatalog = SR.DtaReport_ArresterNameplate_OverallCatalog;
            UnitCatalog = SR.DtaReport_ArresterNameplate_UnitCatalog;
            Type = SR.DtaReport_ArresterNameplate_Type;
            RatedKV = SR.DtaReport_ArresterNameplate_RatedKV;
            Order = SR.DtaReport_ArresterNameplate_Order;
        }
    }

    /// <summary>
    /// Column labels for a breaker contact resistance table. Five labels come from members specific
    /// to this table, and IRMan comes from a member shared with other tables.
    /// </summary>
    public class DtaReportBreakerContactResistenceLabels
    {
        public string Info { get; set; }
        public string Mfg { get; set; }
        public string Serial { get; set; }
        public string Amps { get; set; }
        public string ContactResUOhms { get; set; }
        public string IRMan { get; set; }

        public DtaReportBreakerContactResistenceLabels()
        {
            Info = SR.DtaReport_BreakerContactResistence_Info;
            Mfg = SR.DtaReport_BreakerContactResistence_Mfg;
            Serial = SR.DtaReport_BreakerContactResistence_Serial;
            Amps = SR.DtaReport_BreakerContactResistence_Amps;
            ContactResUOhms = SR.DtaReport_BreakerContactResistence_ContactResUOhms;
            // DtaReport_ManualRatingLabel is also read by most other label classes here for their
            // IRMan property, so changing what that member returns changes the manual rating
            // heading in each of those tables at once.
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }

    /// <summary>
    /// Column labels for a breaker ratio test table. It has the same Accuracy through MaxLim
    /// columns as DtaReportBreakerTurnsRatioTestsLabels, but it starts with TrueCap rather than
    /// manufacturer and serial number columns. Each label is read from a member of its own table
    /// group, except IRAuto and IRMan.
    /// </summary>
    public class DtaReportBreakerObsaroRatioTestsLabels
    {
        public string TrueCap { get; set; }
        public string Accuracy { get; set; }
        public string WindingID { get; set; }
        public string NPAmps { get; set; }
        public string Tap { get; set; }
        public string Cal { get; set; }
        public string Ratio1 { get; set; }
        public string Ratio2 { get; set; }
        public string Ratio3 { get; set; }
        public string MinLim { get; set; }
        public string MaxLim { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }

        public DtaReportBreakerObsaroRatioTestsLabels()
        {
            TrueCap = SR.DtaReport_BreakerObsaroRatioTests_TrueCap;
            Accuracy = SR.DtaReport_BreakerObsaroRatioTests_Accuracy;
            WindingID = SR.DtaReport_BreakerObsaroRatioTests_WindingID;
            NPAmps = SR.DtaReport_BreakerObsaroRatioTests_NPAmps;
            Tap = SR.DtaReport_BreakerObsaroRatioTests_Tap;
            Cal = SR.DtaReport_BreakerObsaroRatioTests_Cal;
            Ratio1 = SR.DtaReport_BreakerObsaroRatioTests_Ratio1;
            Ratio2 = SR.DtaReport_BreakerObsaroRatioTests_Ratio2;
            Ratio3 = SR.DtaReport_BreakerObsaroRatioTests_Ratio3;
            MinLim = SR.DtaReport_BreakerObsaroRatioTests_MinLim;
            MaxLim = SR.DtaReport_BreakerObsaroRatioTests_MaxLim;
            // IRAuto is read from DtaReport_AskFrankLabel, the same member most other classes here
            // use for their IRAuto property, so this heading is shared across tables rather than
            // owned by this one.
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }

    /// <summary>
    /// Column labels for a breaker high potential test table, including a pass or fail column.
    /// Apart from IRMan, each label has its own member in the BreakerHiPotentialTests group.
    /// </summary>
    public class DtaReportBreakerHiPotentialTestsLabels
    {
        public string Info { get; set; }
        public string Mfg { get; set; }
        public string Serial { get; set; }
        public string Voltage { get; set; }
        public string HiPot { get; set; }
        public string IRMan { get; set; }
        public string PassFail { get; set; }

        public DtaReportBreakerHiPotentialTestsLabels()
        {
            Info = SR.DtaReport_BreakerHiPotentialTests_Info;
            Mfg = SR.DtaReport_BreakerHiPotentialTests_Mfg;
            Serial = SR.DtaReport_BreakerHiPotentialTests_Serial;
            Voltage = SR.DtaReport_BreakerHiPotentialTests_Voltage;
            // The property is named HiPot but reads the member ending in _MicroAmps. Keep this
            // pairing when renaming either side, because the names do not match.
            HiPot = SR.DtaReport_BreakerHiPotentialTests_MicroAmps;
            IRMan = SR.DtaReport_ManualRatingLabel;
            PassFail = SR.DtaReport_BreakerHiPotentialTests_PassFail;
        }
    }

    /// <summary>
    /// Column labels for a breaker insulation resistance table. It holds ten labels, including two
    /// readings, T1 and T2, and a PI column. Each comes from the BreakerInsulationResistence group
    /// except IRMan, which uses the shared manual rating member.
    /// </summary>
    public class DtaReportBreakerInsulationResistenceLabels
    {
        public string Info { get; set; }
        public string Megohms { get; set; }
        public string IRMan { get; set; }
        public string Mfr { get; set; }
        public string SN { get; set; }
        public string Voltage { get; set; }
        public string T1 { get; set; }
        public string T2 { get; set; }
        public string PI { get; set; }
        public string Volts { get; set; }

        public DtaReportBreakerInsulationResistenceLabels()
        {
            Info = SR.DtaReport_BreakerInsulationResistence_Info;
            Megohms = SR.DtaReport_BreakerInsulationResistence_Megohms;
            IRMan = SR.DtaReport_ManualRatingLabel;
            Mfr = SR.DtaReport_BreakerInsulationResistence_Mfr;
            SN = SR.DtaReport_BreakerInsulationResistence_SN;
            Voltage = SR.DtaReport_BreakerInsulationResistence_Voltage;
            T1 = SR.DtaReport_BreakerInsulationResistence_T1;
            T2 = SR.DtaReport_BreakerInsulationResistence_T2;
            PI = SR.DtaReport_BreakerInsulationResistence_PI;
            Volts = SR.DtaReport_BreakerInsulationResistence_Volts;
        }
    }

    /// <summary>
    /// Column labels for a breaker turns ratio table. Its columns match
    /// DtaReportBreakerObsaroRatioTestsLabels from Accuracy onward, with Manufacturer and
    /// SerialNumber replacing TrueCap. The two classes read from separate member groups, so editing
    /// one table's text does not change the other's.
    /// </summary>
    public class DtaReportBreakerTurnsRatioTestsLabels
    {
        public string Manufacturer { get; set; }
        public string SerialNumber { get; set; }
        public string Accuracy { get; set; }
        public string WindingID { get; set; }
        public string NPAmps { get; set; }
        public string Tap { get; set; }
        public string Cal { get; set; }
        public string Ratio1 { get; set; }
        public string Ratio2 { get; set; }
        public string Ratio3 { get; set; }
        public string MinLim { get; set; }
        public string MaxLim { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }

        public DtaReportBreakerTurnsRatioTestsLabels()
        {
            Manufacturer = SR.DtaReport_BreakerTurnsRatioTests_Manufacturer;
            SerialNumber = SR.DtaReport_BreakerTurnsRatioTests_SerialNumber;
            Accuracy = SR.DtaReport_BreakerTurnsRatioTests_Accuracy;
            WindingID = SR.DtaReport_BreakerTurnsRatioTests_WindingID;
            NPAmps = SR.DtaReport_BreakerTurnsRatioTests_NPAmps;
            Tap = SR.DtaReport_BreakerTurnsRatioTests_Tap;
            Cal = SR.DtaReport_BreakerTurnsRatioTests_Cal;
            Ratio1 = SR.DtaReport_BreakerTurnsRatioTests_Ratio1;
            Ratio2 = SR.DtaReport_BreakerTurnsRatioTests_Ratio2;
            Ratio3 = SR.DtaReport_BreakerTurnsRatioTests_Ratio3;
            MinLim = SR.DtaReport_BreakerTurnsRatioTests_MinLim;
            MaxLim = SR.DtaReport_BreakerTurnsRatioTests_MaxLim;
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }

    /// <summary>
    /// Column labels for a bushing hot collar test table, covering identification, test mode,
    /// skirt, test kV, current and watts. It also holds the shared IRAuto and IRMan labels and two
    /// extra labels, LegacyGST and Standard.
    /// </summary>
    public class DtaReportBushHotCollarTestsLabels
    {
        public string ID { get; set; }
        public string Serial { get; set; }
        public string TestMode { get; set; }
        public string Skirt { get; set; }
        public string TestKV { get; set; }
        public string MA { get; set; }
        public string Watts { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }
        public string LegacyGST { get; set; }
        public string Standard { get; set; }

        public DtaReportBushHotCollarTestsLabels()
        {
            ID = SR.DtaReport_BushHotCollarTests_ID;
            Serial = SR.DtaReport_BushHotCollarTests_Serial;
            TestMode = SR.DtaReport_BushHotCollarTests_TestMode;
            Skirt = SR.DtaReport_BushHotCollarTests_Skirt;
            TestKV = SR.DtaReport_BushHotCollarTests_TestKV;
            MA = SR.DtaReport_BushHotCollarTests_MA;
            Watts = SR.DtaReport_BushHotCollarTests_Watts;
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
            // The LegacyGST property reads the member ending in _GST, not one named LegacyGST.
            // Keep this mismatch in mind when searching for the label's source.
            LegacyGST = SR.DtaReport_BushHotCollarTests_GST;
            Standard = SR.DtaReport_BushHotCollarTests_Standard;
        }
    }

    /// <summary>
    /// Column labels for a bushing test table. Unlike the other classes in this file, one label,
    /// PFCorr, does not come from SR.
    /// </summary>
    public class DtaReportBushingLabels
    {
        public string ID { get; set; }
        public string Serial { get; set; }
        public string NPPF { get; set; }
        public string NPCap { get; set; }
        public string TestKV { get; set; }
        public string MA { get; set; }
        public string Watts { get; set; }
        public string PFCorr { get; set; }
        public string CorrFctr { get; set; }
        public string CapPF { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }

        public DtaReportBushingLabels()
        {
            ID = SR.DtaReport_Bushing_ID;
            Serial = SR.DtaReport_Bushing_Serial;
            NPPF = SR.DtaReport_Bushing_NPPF;
            NPCap = SR.DtaReport_Bushing_NPCap;
            TestKV = SR.DtaReport_Bushing_TestKV;
            MA = SR.DtaReport_Bushing_MA;
            Watts = SR.DtaReport_Bushing_Watts;
            // PFCorr comes from DtaReportProvider.LossFactorDisplay with the argument "CORR"
            // instead of from an SR member. That call runs inside this constructor, so if it
            // throws, creating the label set fails too. The same call with "CORR" fills PFCorr in
            // several other label classes.
            PFCorr = DtaReportProvider.LossFactorDisplay("CORR");
            CorrFctr = SR.DtaReport_Bushing_CorrFctr;
            CapPF = SR.DtaReport_Bushing_CapPF;
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }

    /// <summary>
    /// Column labels for a bushing nameplate table. It has paired PF and capacitance labels for C1
    /// and C2, plus kV, amps and year. It has no IRAuto or IRMan labels.
    /// </summary>
    public class DtaReportBushingNameplateLabels
    {
        public string Designation { get; set; }
        public string Serial { get; set; }
        public string Manufacturer { get; set; }
        public string Type { get; set; }
        public string C1PF { get; set; }
        public string C1Cap { get; set; }
        public string C2PF { get; set; }
        public string C2Cap { get; set; }
        public string KV { get; set; }
        public string Amps { get; set; }
        public string Year { get; set; }

        public DtaReportBushingNameplateLabels()
        {
            Designation = SR.DtaReport_BushingNameplate_Designation;
            Serial = SR.DtaReport_BushingNameplate_Serial;
            Manufacturer = SR.DtaReport_BushingNameplate_Manufacturer;
            Type = SR.DtaReport_BushingNameplate_Type;
            C1PF = SR.DtaReport_BushingNameplate_C1PF;
            C1Cap = SR.DtaReport_BushingNameplate_C1Cap;
            C2PF = SR.DtaReport_BushingNameplate_C2PF;
            C2Cap = SR.DtaReport_BushingNameplate_C2Cap;
            KV = SR.DtaReport_BushingNameplate_KV;
            Amps = SR.DtaReport_BushingNameplate_Amps;
            Year = SR.DtaReport_BushingNameplate_Year;      
        }
    }

    /// <summary>
    /// Column labels for a capacitor nameplate table. Each of its ten labels is read from a member
    /// of the CapacitorNameplate group, and none is shared with another class.
    /// </summary>
    public class DtaReportCapacitorNameplateLabels
    {
        public string CapId { get; set; }
        public string Serial { get; set; }
        public string Mfr { get; set; }
        public string Type { get; set; }
        public string PF { get; set; }
        public string CapPF { get; set; }
        public string Class { get; set; }
        public string Style { get; set; }
        public string Drawing { get; set; }
        public string Catalog { get; set; }

        public DtaReportCapacitorNameplateLabels()
        {
            CapId = SR.DtaReport_CapacitorNameplate_CapId;
            Serial = SR.DtaReport_CapacitorNameplate_Serial;
            Mfr = SR.DtaReport_CapacitorNameplate_Mfr;
            Type = SR.DtaReport_CapacitorNameplate_Type;
            PF = SR.DtaReport_CapacitorNameplate_PF;
            CapPF = SR.DtaReport_CapacitorNameplate_CapPF;
            Class = SR.DtaReport_CapacitorNameplate_Class;
            Style = SR.DtaReport_CapacitorNameplate_Style;
            Drawing = SR.DtaReport_CapacitorNameplate_Drawing;
            Catalog = SR.DtaReport_CapacitorNameplate_Catalog;
        }
    }
}
