/*
 * Builds the caption text that report tables and headers use. Each label class copies one SR
 * member into each of its properties when it is constructed. The two loss-factor columns in the
 * capacitor and current-transformer label classes instead ask DtaReportProvider, which formats
 * text from the process-wide LossFactorPreference. Captions are captured only in constructors, so
 * the preference must be set before a label object is created. Changing the preference or SR text
 * afterwards does not alter objects already built. Every property stays settable, so callers can
 * overwrite single captions after construction.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    using BelreLio;
    using Obsaro.SFRA6DataModel;

    /// <summary>
    /// Both members are static, so one LossFactorPreference value is shared by every caller in the
    /// process and there is no instance to construct.
    /// </summary>
    public class DtaReportProvider
    {
        //Loss factor display is a static value since we are going to embed it into a library providing data to header and footer PDF print operations. The library
        //will get initialized with a different 'DtaReportProvider' class. This instance hides the static one and will hold the value.
        //Why not just edit the master? Because the subordinate implementations can override the master easily and, if the request is dependant on branding,
        //the application will naturally be delineated by DLL's

        public enum ELossFactorDisplay
        {

            /// <summary>
            /// No member has an explicit value, so PF is 0 and is what LossFactorPreference holds
            /// until it is assigned; moving another member to the top would change that default.
            /// </summary>
            PF, //Power Factor
            DF, //Dissipation factor
            Q, //Q Factor
            TD //Tangent Delta
        };

        /// <summary>
        /// Auto-property with no initializer, starting at default(ELossFactorDisplay), which is PF.
        /// It is consulted only when LossFactorDisplay runs, which the label constructors below do,
        /// so assign it before building DtaReportCapacitorTests or
        /// DtaReportCurrentTransformerTestsLabels.
        /// </summary>
        public static ELossFactorDisplay LossFactorPreference { get; set; }

        /// <summary>
        /// Forwards the enum type, the current preference and the caller's attribute string to
        /// Localizer.EnumString and returns that result unchanged. The label classes below pass
        /// "MEAS" or "CORR", so the caption depends on both the attribute and the selected enum
        /// member.
        /// </summary>
        public static string LossFactorDisplay(string sAttribute)
        {
            // The preference is read on each call, not cached, so two calls separated by an
            // assignment to LossFactorPreference can return different text.
            return Dta7DataModelLib.Localizer.EnumString(typeof(ELossFactorDisplay), LossFactorPreference, sAttribute);
        }
    }

    /// <summary>
    /// Caption set for the nameplate section; the properties are plain settable strings, so a
    /// caller may replace any caption after construction.
    /// </summary>
    public class SfraReportTCNameplateLabels
    {
        public string Description { get; set; }
        public string Winding { get; set; }
        public string StepsUp { get; set; }
        public string NeutralPositions { get; set; }
        public string StepsDown { get; set; }
        public string NamingPreference { get; set; }
        public string Manufacturer { get; set; }
        public string Type { get; set; }
        public string SerialNumber { get; set; }
        public string Header { get; set; }

        /// <summary>
        /// Copies each caption from its SR member once; the object keeps those strings, so a new
        /// instance is needed to pick up different SR text.
        /// </summary>
        public SfraReportTCNameplateLabels()
        {
            Description = SR.DtaReport_TCNameplate_Description;
            Winding = SR.DtaReport_TCNameplate_Winding;
            StepsUp = SR.DtaReport_TCNameplate_StepsUp;
            NeutralPositions = SR.DtaReport_TCNameplate_NeutralPositions;
            StepsDown = SR.DtaReport_TCNameplate_StepsDown;
            NamingPreference = SR.DtaReport_TCNameplate_NamingPreference;
            Manufacturer = SR.DtaReport_TCNameplate_Manufacturer;
            Type = SR.DtaReport_TCNameplate_Type;
            SerialNumber = SR.DtaReport_TCNameplate_SerialNumber;
            Header = SR.DtaReport_TCNameplate_Header;
        }
    }

    /// <summary>
    /// Captions for the top-level summary block, filled the same way as the nameplate labels.
    /// </summary>
    public class SfraReportToplevelSummaryLabels
    {
        public string Manufacturer { get; set; }
        public string SerialNo { get; set; }
        public string SpecialId { get; set; }
        public string TestId { get; set; }
        public string SessionDate { get; set; }
        public string TestDate { get; set; }
        public string TestPlan { get; set; }
        public string Summary { get; set; }
        public string Device { get; set; }

        /// <summary>
        /// Nine assignments, one for each property, so no summary caption is left null after
        /// construction.
        /// </summary>
        public SfraReportToplevelSummaryLabels()
        {
            Manufacturer = SR.DtaReport_Summary_Manufacturer;
            SerialNo = SR.DtaReport_Summary_SerialNo;
            SpecialId = SR.DtaReport_Summary_SpecialId;
            TestId = SR.DtaReport_Summary_TestId;
            SessionDate = SR.DtaReport_Summary_SessionDate;
            TestDate = SR.TestDate;
            TestPlan = SR.DtaReport_Summary_Testplan;
            Summary = SR.DtaReport_Summary_Summary;
            Device = SR.DtaReport_Summary_Device;
        }
    }

    /// <summary>
    /// Captions for a trace item entry: fourteen settable properties, all assigned in the
    /// constructor.
    /// </summary>
    public class SfraReportTraceItemLabels
    {
        public string TestPlan { get; set; }
        public string TestIdentifier { get; set; }
        public string Asset { get; set; }
        public string HVWinding { get; set; }
        public string LVWinding { get; set; }
        public string RedLead { get; set; }
        public string BlackLead { get; set; }
        public string Shorted { get; set; }
        public string Grounded { get; set; }
        public string TestDate { get; set; }
        public string File { get; set; }
        public string PlotColor { get; set; }
        public string Session { get; set; }
        public string BaselineHighlighted { get; set; }

        public SfraReportTraceItemLabels()
        {
            TestPlan = SR.DtaReport_TraceItem_TestPlan;
            TestIdentifier = SR.DtaReport_TraceItem_TestIdentifier;
            Asset = SR.DtaReport_TraceItem_Asset;
            HVWinding = SR.DtaReport_TraceItem_HVWinding;
            LVWinding = SR.DtaReport_TraceItem_LVWinding;
            RedLead = SR.DtaReport_TraceItem_RedLead;
            BlackLead = SR.DtaReport_TraceItem_BlackLead;
            Shorted = SR.DtaReport_TraceItem_Shorted;
            Grounded = SR.DtaReport_TraceItem_Grounded;
            TestDate = SR.DtaReport_TraceItem_TestDate;
            File = SR.DtaReport_TraceItem_File;
            PlotColor= SR.DtaReport_TraceItem_PlotColor;
            Session = SR.DtaReport_TraceItem_Session;
            // BaselineHighlighted takes its text from DtaReport_TraceItem_Baseline, so searching
            // for an SR member named after the property will not find it.
            BaselineHighlighted = SR.DtaReport_TraceItem_Baseline;
        }
    }

    /// <summary>
    /// Captions for the analysis section, including the Low, High, Marginal and OutOfRange labels;
    /// all nine properties are assigned when it is constructed.
    /// </summary>
    public class SfraReportAnalysisLabels
    {
        public string Title { get; set; }
        public string Boundaries { get; set; }
        public string Correlation { get; set; }
        public string Limits { get; set; }
        public string Thresholds { get; set; }
        public string Low { get; set; }
        public string High { get; set; }
        public string Marginal { get; set; }
        public string OutOfRange { get; set; }
        public SfraReportAnalysisLabels()
        {
            Title = SR.DtaReport_Analysis_Title;
            Boundaries = SR.DtaReport_Analysis_Boundaries;
            Correlation = SR.DtaReport_Analysis_Correlation;
            Limits = SR.DtaReport_Analysis_Limits;
            Thresholds = SR.DtaReport_Analysis_Thresholds;
            Low = SR.DtaReport_Analysis_Low;
            High = SR.DtaReport_Analysis_High;
            Marginal = SR.DtaReport_Analysis_Marginal;
            OutOfRange = SR.DtaReport_Analysis_OutOfRange;
        }
    }

    /// <summary>
    /// Captions for the leakage analysis section. Each property reads the SR member whose suffix
    /// matches its name, except Title, which reads DtaReport_SFRA_LeakageAnalysis_Header.
    /// </summary>
    public class SfraReportLeakageAnalysisLabels
    {
        public string Title { get; set; }

        public string StartFrequency { get; set; }

        public string StopFrequency { get; set; }

        public string MidpointSample { get; set; }

        public string MidpointComputed { get; set; }

        public string SlopeAtStart { get; set; }

        public string SlopeAtStop { get; set; }

        public string DifferenceSample { get; set; }

        public string Difference { get; set; }

        public SfraReportLeakageAnalysisLabels()
        {
            Title = SR.DtaReport_SFRA_LeakageAnalysis_Header;
            StartFrequency = SR.DtaReport_SFRA_LeakageAnalysis_StartFrequency;
            StopFrequency = SR.DtaReport_SFRA_LeakageAnalysis_StopFrequency;
            MidpointSample = SR.DtaReport_SFRA_LeakageAnalysis_MidpointSample;
            MidpointComputed = SR.DtaReport_SFRA_LeakageAnalysis_MidpointComputed;
            SlopeAtStart = SR.DtaReport_SFRA_LeakageAnalysis_SlopeAtStart;
            SlopeAtStop = SR.DtaReport_SFRA_LeakageAnalysis_SlopeAtStop;
            DifferenceSample = SR.DtaReport_SFRA_LeakageAnalysis_DifferenceSample;
            Difference = SR.DtaReport_SFRA_LeakageAnalysis_Difference;
        }
    }

    /// <summary>
    /// Caption holder for the calibration verification report; unlike the other classes its name
    /// has no Labels suffix, but it likewise holds only string properties filled from SR.
    /// </summary>
    public class CalibrationVerificationReport
    {
        public string M4100SerialNumber { get; set; }

        public string M4150SerialNumber { get; set; }

        public string M4100FirwareVersion { get; set; }

        public string M4100AmplifierVersion { get; set; }

        public string Range { get; set; }

        public string LimitsResistance { get; set; }

        public string ErrorResistance { get; set; }

        public string RatingPFR { get; set; }

        public string LimitsPF { get; set; }

        public string ErrorPF { get; set; }

        public string Diagnostics { get; set; }

        public string Test { get; set; }

        public string Measurement { get; set; }

        public string Limit { get; set; }

        public string Result { get; set; }

        public string VoltageAccuracy { get; set; }

        public string VoltmeterMake { get; set; }

        public string VoltmeterModel { get; set; }

        public string VoltmeterSN { get; set; }

        public string Voltage { get; set; }

        public string M4000_Measure { get; set; }

        public string DVM_Measure { get; set; }

        public string Deviation { get; set; }

        public string DryCellTest { get; set; }

        public string OilCellSN { get; set; }

        public string PotentialLimit { get; set; }

        public string Current_Measure { get; set; }

        public string Watts_Measure { get; set; }

        public string FiveKV { get; set; }

        public CalibrationVerificationReport()
        {
            M4100SerialNumber = SR.CalibrationVerification_M4100SerialNumber;
            M4150SerialNumber = SR.CalibrationVerification_M4150SerialNumber;
            M4100FirwareVersion = SR.CalibrationVerification_M4100FirmwareVersion;
            M4100AmplifierVersion = SR.CalibrationVerification_M4100AmplifierVersion;
            LimitsPF = SR.CalibrationVerification_LimitsPF;
            ErrorPF = SR.CalibrationVerification_ErrorPF;
            Diagnostics = SR.CalibrationVerification_Diagnostics;
            Test = SR.CalibrationVerification_Test;
            Measurement = SR.CalibrationVerification_Measurement;
            Limit = SR.CalibrationVerification_Limit;
            Result = SR.CalibrationVerification_Result;
            VoltageAccuracy = SR.CalibrationVerification_VoltageAccuracy;
            VoltmeterMake = SR.CalibrationVerification_VoltmeterMake;
            VoltmeterModel = SR.CalibrationVerification_VoltmeterModel;
            VoltmeterSN = SR.CalibrationVerification_VoltmeterSN;
            Voltage = SR.CalibrationVerification_Voltage;
            M4000_Measure = SR.CalibrationVerification_M4000_Measure;
            DVM_Measure = SR.CalibrationVerification_DVM_Measure;
            Deviation = SR.CalibrationVerification_Deviation;
            DryCellTest = SR.CalibrationVerification_DryCellTest;
            OilCellSN = SR.CalibrationVerification_OilCellSN;
            PotentialLimit= SR.CalibrationVerification_PotentialLimit;
            Current_Measure = SR.CalibrationVerification_Current_Measure;
            Watts_Measure = SR.CalibrationVerification_Watts_Measure;
            // The property is spelled FiveKV because a C# identifier cannot start with a digit;
            // the SR member it reads is CalibrationVerification_5kV.
            FiveKV = SR.CalibrationVerification_5kV;
        }
    }

    /// <summary>
    /// Column captions for the capacitor test table; two of them come from the loss-factor
    /// preference rather than directly from SR.
    /// </summary>
    public class DtaReportCapacitorTests
    {
        public string Num { get; set; }

        public string ID { get; set; }

        public string Phase { get; set; }

        public string TestkV { get; set; }

        public string CorrFctr { get; set; }

        public string mA { get; set; }

        public string Watts { get; set; }

        public string PFMeas { get; set; }

        public string PFCorr { get; set; }

        public string Cap { get; set; }

        public string IRMan { get; set; }

        public DtaReportCapacitorTests()
        {
            Num = SR.DtaReport_CapacitorTests_Num;
            ID = SR.DtaReport_CapacitorTests_ID;
            Phase = SR.DtaReport_CapacitorTests_Phase;
            TestkV = SR.DtaReport_CapacitorTests_TestkV;
            CorrFctr = SR.DtaReport_CapacitorTests_CorrFctr;
            mA = SR.DtaReport_CapacitorTests_mA;
            Watts = SR.DtaReport_CapacitorTests_Watts;
            // Resolved through LossFactorPreference at this moment, so an instance built before
            // the preference is set keeps the PF wording even after the preference changes.
            PFMeas = DtaReportProvider.LossFactorDisplay("MEAS");
            PFCorr = DtaReportProvider.LossFactorDisplay("CORR");
            Cap = SR.DtaReport_CapacitorTests_Cap;
            // IRMan shares DtaReport_ManualRatingLabel with
            // DtaReportCurrentTransformerTestsLabels.IRMan, so that one SR member sets the caption
            // in both tables.
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }

    /// <summary>
    /// Column captions for the current transformer test table, built the same way as
    /// DtaReportCapacitorTests.
    /// </summary>
    public class DtaReportCurrentTransformerTestsLabels
    {
        public string Num { get; set; }

        public string HVLead { get; set; }

        public string RedMeas { get; set; }

        public string Phase { get; set; }

        public string TestkV { get; set; }

        public string CorrFact { get; set; }

        public string mA { get; set; }

        public string Watts { get; set; }

        public string PCentPFMeas { get; set; }

        public string PCentPFCorr { get; set; }

        public string CappF { get; set; }

        public string IRMan { get; set; }

        public DtaReportCurrentTransformerTestsLabels()
        {
            Num = SR.DtaReport_CurrentTransformerTests_Num;
            HVLead = SR.DtaReport_CurrentTransformerTests_HVLead;
            RedMeas = SR.DtaReport_CurrentTransformerTests_ReadMeas;
            Phase = SR.DtaReport_CurrentTransformerTests_Phase;
            TestkV = SR.DtaReport_CurrentTransformerTests_TestkV;
            CorrFact = SR.DtaReport_CurrentTransformerTests_CorrFact;
            mA = SR.DtaReport_CurrentTransformerTests_mA;
            Watts = SR.DtaReport_CurrentTransformerTests_Watts;
            // These are the same two calls the capacitor table makes, so both tables show matching
            // loss-factor captions when built under the same preference.
            PCentPFMeas = DtaReportProvider.LossFactorDisplay("MEAS");
            PCentPFCorr = DtaReportProvider.LossFactorDisplay("CORR");
            CappF = SR.DtaReport_CurrentTransformerTests_CappF;
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }
}
