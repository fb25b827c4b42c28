/*
 * Maps a report name to a newly built list holding one label object for that report. It keeps no
 * state between calls. Every call constructs new label instances, so a caller can change the
 * returned list without affecting any other caller's copy. Several report names share one label
 * class. A name that matches no case gives null rather than an empty list, so callers must check
 * for null before using the result.
 */
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    /// <summary>
    /// Has no fields, so calls to GetLabels from different threads share no state; each branch only
    /// allocates new objects and returns them.
    /// </summary>
    public static class LabelFactory
    {
        /// <summary>
        /// Gets the list of Label classes.
        /// </summary>
        /// <param name="reportName">Name of the report.</param>
        public static List<object> GetLabels(string reportName)
        {

            // Starting from null is what makes an unknown report name return null. Only a matching
            // case replaces this value, and the switch has no default branch.
            List<object> labels = null;

            // A C# switch on a string compares case-sensitively and ordinally, so "dtareport" or a
            // name with a trailing space falls through to null. A null reportName matches no case
            // either, so it also returns null instead of throwing.
            switch (reportName)
            {
                // Each case wraps exactly one label object in a new list. The List<object> return
                // type lets these unrelated label classes share one signature, so a caller that
                // needs a specific label type must cast the element to it.
                case "CalibrationVerificationReport":
                    // The collection initializer calls Add once, so the list's Count is 1. A new
                    // list and a new label instance are made on every call, so two calls with the
                    // same name return different objects.
                    labels = new List<object>
                    {
                        new CalibrationVerificationReport()
                    };
                    // Each case body ends in break because C# does not allow one non-empty case
                    // body to run on into the next. Only empty case labels stacked together can
                    // share a body.
                    break;
                // DtaReport, SfraDetailReport and SfraQuickReport fall through to one body and all
                // get a DtaReportLabels. To give one of them different labels, split its case out
                // of this group.
                case "DtaReport":
                case "SfraDetailReport":
                case "SfraQuickReport":
                    labels = new List<object>
                    {
                        new DtaReportLabels()
                    };
                    break;
                // Section names use the DtaReport_ prefix followed by a section name. The whole
                // string must match, because the switch does no prefix or partial matching.
                case "DtaReport_ArresterNameplate":
                    labels = new List<object>
                    {
                        new DtaReportArresterNameplateLabels()
                    };
                    break;
                // Kept apart from DtaReport_ContactResistence and from the two contact resist
                // names further down, each of which maps to a different class.
                case "DtaReport_BreakerContactResistence":
                    labels = new List<object>
                    {
                        new DtaReportBreakerContactResistenceLabels()
                    };
                    break;
                case "DtaReport_BreakerObsaroRatioTests":
                    labels = new List<object>
                    {
                        new DtaReportBreakerObsaroRatioTestsLabels()
                    };
                    break;
                case "DtaReport_BreakerHiPotentialTests":
                    labels = new List<object>
                    {
                        new DtaReportBreakerHiPotentialTestsLabels()
                    };
                    break;
                // DtaReport_BreakerInsulationResistence and
                // DtaReport_AirBreakerInsulationResistence share
                // DtaReportBreakerInsulationResistenceLabels. The separate
                // DtaReport_InsulationResistence case later in the switch uses a different class.
                case "DtaReport_BreakerInsulationResistence":
                case "DtaReport_AirBreakerInsulationResistence":
                    labels = new List<object>
                    {
                        new DtaReportBreakerInsulationResistenceLabels()
                    };
                    break;
                case "DtaReport_BreakerTurnsRatioTests":
                    labels = new List<object>
                    {
                        new DtaReportBreakerTurnsRatioTestsLabels()
                    };
                    break;
                case "DtaReport_BushHotCollarTests":
                    labels = new List<object>
                    {
                        new DtaReportBushHotCollarTestsLabels()
                    };
                    break;
                case "DtaReport_Bushing":
                    labels = new List<object>
                    {
                        new DtaReportBushingLabels()
                    };
                    break;
                case "DtaReport_BushingAdditionalNameplateDetails":
                    labels = new List<object>
                    {
                        new DtaReportBushingAdditionalNameplateDetailsLabels()
                    };
                    break;
                case "DtaReport_BushingNameplate":
                    labels = new List<object>
                    {
                        new DtaReportBushingNameplateLabels()
                    };
                    break;
                case "DtaReport_CapacitorNameplate":
                    labels = new List<object>
                    {
                        new DtaReportCapacitorNameplateLabels()
                    };
                    break;
                // DtaReport_CapacitorTests uses a class without the Labels suffix, as do
                // DtaReport_CapacitorBankOverallTests, DtaReport_DGATests, DtaReport_GasSpaceTests
                // and DtaReport_CapBankAddlNameplateDetails. The switch treats these like every
                // other case, because the list only holds object.
                case "DtaReport_CapacitorTests":
                    labels = new List<object>
                    {
                        new DtaReportCapacitorTests()
                    };
                    break;
                case "DtaReport_ContactResistence":
                    labels = new List<object>
                    {
                        new DtaReportContactResistenceLabels()
                    };
                    break;
                case "DtaReport_CoreGroundTest":
                    labels = new List<object>
                    {
                        new DtaReportCoreGroundTestLabels()
                    };
                    break;
                case "DtaReport_CapacitorBankOverallTests":
                    labels = new List<object>
                    {
                        new DtaReportCapacitorBankOverallTests()
                    };
                    break;
                case "DtaReport_CouplingCapacitorOverallTests":
                    labels = new List<object>
                    {
                        new DtaReportCouplingCapacitorOverallTestsLabels()
                    };
                    break;
                // The ObsaroRatioTests names for breaker, current transformer, potential
                // transformer and the plain DtaReport_ObsaroRatioTests each map to their own
                // class. A caller gets a given class only by passing its exact string.
                case "DtaReport_CurrentTransformerObsaroRatioTests":
                    labels = new List<object>
                    {
                        new DtaReportCurrentTransformerObsaroRatioTestsLabels()
                    };
                    break;
                case "DtaReport_CurrentTransformerOverallTests":
                    labels = new List<object>
                    {
                        new DtaReportCurrentTransformerOverallTestsLabels()
                    };
                    break;
                // TurnsRatioTests follows the same pattern: the breaker, current transformer,
                // potential transformer and plain variants are four separate cases, each with its
                // own class.
                case "DtaReport_CurrentTransformerTurnsRatioTests":
                    labels = new List<object>
                    {
                        new DtaReportCurrentTransformerTurnsRatioTestsLabels()
                    };
                    break;
                case "DtaReport_CurrentTransformerTests":
                    labels = new List<object>
                    {
                        new DtaReportCurrentTransformerTestsLabels()
                    };
                    break;
                // The case string here reads DefaultResistenceWindingTests while the class reads
                // DefaultWindingResistenceLabels. When you trace a report to its labels, search by
                // the case string and not by the class name. This case is distinct from
                // DtaReport_NewWindingResistence, DtaReport_WindingResistence and
                // DtaReport_RotatingMachineryWindingResistence.
                case "DtaReport_DefaultResistenceWindingTests":
                    labels = new List<object>
                    {
                        new DtaReportDefaultWindingResistenceLabels()
                    };
                    break;
                case "DtaReport_NewWindingResistence":
                    labels = new List<object>
                    {
                        new DtaReportNewWindingResistenceLabels()
                    };
                    break;
                case "DtaReport_DGATests":
                    labels = new List<object>
                    {
                        new DtaReportDGATests()
                    };
                    break;
                case "DtaReport_DiagnosticTests":
                    labels = new List<object>
                    {
                        new DtaReportDiagnosticTestsLabels()
                    };
                    break;
                case "DtaReport_DielectricAbsorptionTests":
                    labels = new List<object>
                    {
                        new DtaReportDielectricAbsorptionTestsLabels()
                    };
                    break;
                case "DtaReport_ObsaroRatioTests":
                    labels = new List<object>
                    {
                        new DtaReportObsaroRatioTestsLabels()
                    };
                    break;
                case "DtaReport_DryTypeTransformerOverallTests":
                    labels = new List<object>
                    {
                        new DtaReportDryTypeTransformerOverallTestsLabels()
                    };
                    break;
                case "DtaReport_ElectricMagneticProbeTests":
                    labels = new List<object>
                    {
                        new DtaReportElectricMagneticProbeTestsLabels()
                    };
                    break;
                case "DtaReport_ExcitingCurrentTests":
                    labels = new List<object>
                    {
                        new DtaReportExcitingCurrentTestsLabels()
                    };
                    break;
                case "DtaReport_ExternalReferenceTests":
                    labels = new List<object>
                    {
                        new DtaReportExternalReferenceTestsLabels()
                    };
                    break;
                case "DtaReport_GasSpaceTests":
                    labels = new List<object>
                    {
                        new DtaReportGasSpaceTests()
                    };
                    break;
                case "DtaReport_HiPotentialTests":
                    labels = new List<object>
                    {
                        new DtaReportHiPotentialTestsLabels()
                    };
                    break;
                case "DtaReport_InsulationFluidTests":
                    labels = new List<object>
                    {
                        new DtaReportInsulationFluidTestsLabels()
                    };
                    break;
                case "DtaReport_InsulationResistence":
                    labels = new List<object>
                    {
                        new DtaReportInsulationResistenceLabels()
                    };
                    break;
                case "DtaReport_Iwc":
                    labels = new List<object>
                    {
                        new DtaReportIwcLabels()
                    };
                    break;
                case "DtaReport_LeakageReactanceTests":
                    labels = new List<object>
                    {
                        new DtaReportLeakageReactanceTestsLabels()
                    };
                    break;
                // Nameplate sections map one to one: DtaReport_MainNameplate,
                // DtaReport_BushingNameplate, DtaReport_ArresterNameplate,
                // DtaReport_CapacitorNameplate and DtaReport_BushingAdditionalNameplateDetails
                // each get a different class.
                case "DtaReport_MainNameplate":
                    labels = new List<object>
                    {
                        new DtaReportMainNameplateLabels()
                    };
                    break;
                case "DtaReport_MiscellaneousOverallTests":
                    labels = new List<object>
                    {
                        new DtaReportMiscellaneousOverallTestsLabels()
                    };
                    break;
                case "DtaReport_OilCircuitBreakerOverallTests":
                    labels = new List<object>
                    {
                        new DtaReportOilCircuitBreakerOverallTestsLabels()
                    };
                    break;
                case "DtaReport_OilQualityTests":
                    labels = new List<object>
                    {
                        new DtaReportOilQualityTestsLabels()
                    };
                    break;
                // DtaReport_OverallTests is separate from the equipment-specific OverallTests
                // cases, such as those for dry type transformers, reclosers and vacuum breakers.
                // Each of those has its own class, so adding a new equipment type needs its own
                // case.
                case "DtaReport_OverallTests":
                    labels = new List<object>
                    {
                        new DtaReportOverallTestsLabels()
                    };
                    break;
                case "DtaReport_PotentialTransformerObsaroRatioTests":
                    labels = new List<object>
                    {
                        new DtaReportPotentialTransformerObsaroRatioTestsLabels()
                    };
                    break;
                case "DtaReport_PotentialTransformerOverallTests":
                    labels = new List<object>
                    {
                        new DtaReportPotentialTransformerOverallTestsLabels()
                    };
                    break;
                case "DtaReport_PotentialTransformerTurnsRatioTests":
                    labels = new List<object>
                    {
                        new DtaReportPotentialTransformerTurnsRatioTestsLabels()
                    };
                    break;
                // The case string is plural (OverallTests), while the class
                // DtaReportRecloserOverallTestLabels is singular. Renaming the class does not
                // change matching, but editing the case string changes which name is accepted.
                case "DtaReport_RecloserOverallTests":
                    labels = new List<object>
                    {
                        new DtaReportRecloserOverallTestLabels()
                    };
                    break;
                case "DtaReport_RotatingMachineryHiPotentialTests":
                    labels = new List<object>
                    {
                        new DtaReportRotatingMachineryHiPotentialTestsLabels()
                    };
                    break;
                case "DtaReport_RotatingMachineryInsulationResistenceTests":
                    labels = new List<object>
                    {
                        new DtaReportRotatingMachineryInsulationResistenceTestsLabels()
                    };
                    break;
                case "DtaReport_RotatingMachineryOverallTests":
                    labels = new List<object>
                    {
                        new DtaReportRotatingMachineryOverallTestsLabels()
                    };
                    break;
                case "DtaReport_RotatingMachineryWindingResistence":
                    labels = new List<object>
                    {
                        new DtaReportRotatingMachineryWindingResistenceLabels()
                    };
                    break;
                case "DtaReport_SF6DeadTankBreakerOverallTests":
                    labels = new List<object>
                    {
                        new DtaReportSF6DeadTankBreakerOverallTestsLabels()
                    };
                    break;
                case "DtaReport_SF6GasTests":
                    labels = new List<object>
                    {
                        new DtaReportSF6GasTestsLabels()
                    };
                    break;
                case "DtaReport_SpareBushingOverallTests":
                    labels = new List<object>
                    {
                        new DtaReportSpareBushingOverallTestsLabels()
                    };
                    break;
                case "DtaReport_SurgeArresterTests":
                    labels = new List<object>
                    {
                        new DtaReportSurgeArresterTestsLabels()
                    };
                    break;
                case "DtaReport_TurnsRatioTests":
                    labels = new List<object>
                    {
                        new DtaReportTurnsRatioTestsLabels()
                    };
                    break;
                case "DtaReport_VacuumBreakerOverallTests":
                    labels = new List<object>
                    {
                        new DtaReportVacuumBreakerOverallTestsLabels()
                    };
                    break;
                case "DtaReport_WaterContentTest":
                    labels = new List<object>
                    {
                        new DtaReportWaterContentTestLabels()
                    };
                    break;
                case "DtaReport_WindingResistence":
                    labels = new List<object>
                    {
                        new DtaReportWindingResistenceLabels()
                    };
                    break;
                // The case string says CapBankAddlNameplateDetails while the class is
                // DtaReportCapBankAdditionalNameplate. Only the case string takes part in
                // matching.
                case "DtaReport_CapBankAddlNameplateDetails":
                    labels = new List<object>
                    {
                        new DtaReportCapBankAdditionalNameplate()
                    };
                    break;
                case "DtaReport_CapBankBalancing":
                    labels = new List<object>
                    {
                        new DtaReportCapBankBalancingLabels()
                    };
                    break;
                case "DtaReport_LVTTRTests":
                    labels = new List<object>
                    {
                        new DtaReportLVTTRLabels()
                    };
                    break;
                // DtaReport_ConfigContactResistTests and DtaReport_NewBreakerContactResistTests
                // share DtaReportConfigContactResistLabels, so changing that class affects both
                // sections.
                case "DtaReport_ConfigContactResistTests":
                case "DtaReport_NewBreakerContactResistTests":
                    labels = new List<object>
                    {
                        new DtaReportConfigContactResistLabels()
                    };
                    break;
                // DtaReport_DFRSetupDetails, DtaReport_DFRResultsDetails and
                // DtaReport_VFPFResultsDetails are three separate names, each with its own class.
                case "DtaReport_DFRSetupDetails":
                    labels = new List<object>
                    {
                        new DtaReportDFRSetupLabels()
                    };
                    break;
                case "DtaReport_DFRResultsDetails":
                    labels = new List<object>
                    {
                        new DtaReportDFRResultsLabels()
                    };
                    break;
                case "DtaReport_VFPFResultsDetails":
                    labels = new List<object>
                    {
                        new DtaReportVFPFResultsLabels()
                    };
                    break;
                // Names with the SfraReport_ prefix map to classes whose names start with
                // SfraReport. This one gets SfraReportTCNameplateLabels.
                case "SfraReport_TapChangerNameplate":
                    labels = new List<object>
                    {
                        new SfraReportTCNameplateLabels()
                    };
                    break;
                // DtaReport_Plot carries the DtaReport_ prefix yet maps to
                // SfraReportTraceItemLabels. The prefix of a name does not decide which family of
                // label class it receives.
                case "DtaReport_Plot":
                    labels = new List<object>
                    {
                        new SfraReportTraceItemLabels()
                    };
                    break;
                case "SfraReport_TestSummary":
                    labels = new List<object>
                    {
                        new SfraReportToplevelSummaryLabels()
                    };
                    break;
                // SfraReport_CorrelationValues maps to SfraReportAnalysisLabels, so the case
                // string and the class name share no word.
                case "SfraReport_CorrelationValues":
                    labels = new List<object>
                    {
                        new SfraReportAnalysisLabels()
                    };
                    break;
                case "SfraReport_LeakageAnalysis":
                    labels = new List<object>
                    {
                        new SfraReportLeakageAnalysisLabels()
                    };
                    // This is the last case. A new report name needs a case somewhere in this
                    // switch, or GetLabels returns null for it.
                    break;
            }

            // The result is either null or a List<object> with Count 1. For example,
            // GetLabels("DtaReport_Iwc") returns a list whose only element is a
            // DtaReportIwcLabels, and GetLabels("SfraDetailReport") returns one holding a
            // DtaReportLabels. GetLabels("Unknown") returns null.
            return labels;
        }
    }
}
