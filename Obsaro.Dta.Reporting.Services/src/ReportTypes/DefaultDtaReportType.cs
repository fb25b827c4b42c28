/*
 * Describes the default DTA test report by answering four questions for the reporting framework:
 * which builder to use, where the main RDLC file is, which subreport RDLC files go with it, and
 * which contents object to fill. Every method builds and returns a new object on each call, so
 * nothing is kept or shared between calls on this type. The main report path and all subreport
 * paths are relative and sit in the same "Reports" folder.
 */
using Obsaro.Dta.Reporting.Services.Builders;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.Reporting.Services;
using Obsaro.Reporting.Services.Builders;
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.ReportTypes
{
    /// <summary>
    /// The default test report. It is made of a main RDLC plus the subreports listed below.
    /// </summary>
    public class DefaultDtaReportType : DtaReportType
    {
        #region DtaReportType Members

        /// <summary>
        /// Creates a new DtaReportBuilder on every call, so two reports made through this type
        /// never share a builder instance.
        /// </summary>
        public override ReportBuilder GetBuilder()
        {
            return new DtaReportBuilder();
        }

        /// <summary>
        /// Relative path with a Windows backslash separator and no root. Where it points depends on
        /// the base directory the caller joins it with.
        /// </summary>
        public override String GetReportFilename()
        {
            return "Reports\\DtaReport.rdlc";
        }

        /// <summary>
        /// Every subreport the main report can embed. A subreport referenced by DtaReport.rdlc but
        /// missing from this list, or missing on disk under the same relative path, cannot be
        /// loaded. A new list is built on every call, so callers may change it freely.
        /// </summary>
        public override List<String> GetSubReportFilenames()
        {
            // Starts empty. The order of the Add calls below is the order of the returned list.
            var filenames = new List<String>();
            // Each entry uses the same "Reports\\DtaReport_" prefix and ".rdlc" extension as the
            // main report. Names, including the "Resistence" spelling, are kept exactly as
            // written, because they are file paths that must match the files on disk.
            filenames.Add("Reports\\DtaReport_ArresterNameplate.rdlc");
            filenames.Add("Reports\\DtaReport_BreakerContactResistence.rdlc");
            filenames.Add("Reports\\DtaReport_BreakerObsaroRatioTests.rdlc");
            filenames.Add("Reports\\DtaReport_BreakerHiPotentialTests.rdlc");
            filenames.Add("Reports\\DtaReport_BreakerInsulationResistence.rdlc");
            filenames.Add("Reports\\DtaReport_BreakerTurnsRatioTests.rdlc");
            filenames.Add("Reports\\DtaReport_BushHotCollarTests.rdlc");
            filenames.Add("Reports\\DtaReport_Bushing.rdlc");
            filenames.Add("Reports\\DtaReport_BushingNameplate.rdlc");            
            filenames.Add("Reports\\DtaReport_CapacitorNameplate.rdlc");
            filenames.Add("Reports\\DtaReport_ContactResistence.rdlc");
            filenames.Add("Reports\\DtaReport_CoreGroundTest.rdlc");
            filenames.Add("Reports\\DtaReport_CouplingCapacitorOverallTests.rdlc");
            filenames.Add("Reports\\DtaReport_CurrentTransformerObsaroRatioTests.rdlc");
            filenames.Add("Reports\\DtaReport_CurrentTransformerOverallTests.rdlc");
            filenames.Add("Reports\\DtaReport_CurrentTransformerTurnsRatioTests.rdlc");
            filenames.Add("Reports\\DtaReport_DiagnosticTests.rdlc");
            filenames.Add("Reports\\DtaReport_DielectricAbsorptionTests.rdlc");
            // ObsaroRatioTests appears three times as distinct files: this general one, plus the
            // breaker variant above and the current transformer variant above. Each is a separate
            // subreport file.
            filenames.Add("Reports\\DtaReport_ObsaroRatioTests.rdlc");
            filenames.Add("Reports\\DtaReport_ElectricMagneticProbeTests.rdlc");
            filenames.Add("Reports\\DtaReport_ExcitingCurrentTests.rdlc");
            filenames.Add("Reports\\DtaReport_HiPotentialTests.rdlc");
            filenames.Add("Reports\\DtaReport_InsulationFluidTests.rdlc");
            filenames.Add("Reports\\DtaReport_InsulationResistence.rdlc");
            filenames.Add("Reports\\DtaReport_Iwc.rdlc");
            filenames.Add("Reports\\DtaReport_LeakageReactanceTests.rdlc");
            filenames.Add("Reports\\DtaReport_MainNameplate.rdlc");
            filenames.Add("Reports\\DtaReport_MiscellaneousOverallTests.rdlc");
            filenames.Add("Reports\\DtaReport_Notes.rdlc");
            filenames.Add("Reports\\DtaReport_OilCircuitBreakerOverallTests.rdlc");
            filenames.Add("Reports\\DtaReport_OilQualityTests.rdlc");
            filenames.Add("Reports\\DtaReport_OverallTests.rdlc");
            filenames.Add("Reports\\DtaReport_PotentialTransformerOverallTests.rdlc");
            filenames.Add("Reports\\DtaReport_PotentialTransformerObsaroRatioTests.rdlc");
            filenames.Add("Reports\\DtaReport_PotentialTransformerTurnsRatioTests.rdlc");
            filenames.Add("Reports\\DtaReport_RotatingMachineryHiPotentialTests.rdlc");
            filenames.Add("Reports\\DtaReport_RotatingMachineryOverallTests.rdlc");
            filenames.Add("Reports\\DtaReport_RotatingMachineryWindingResistence.rdlc");
            filenames.Add("Reports\\DtaReport_SessionInfo.rdlc");
            filenames.Add("Reports\\DtaReport_SF6DeadTankBreakerOverallTests.rdlc");
            filenames.Add("Reports\\DtaReport_SF6GasTests.rdlc");
            filenames.Add("Reports\\DtaReport_SpareBushingOverallTests.rdlc");
            filenames.Add("Reports\\DtaReport_SurgeArresterTests.rdlc");
            filenames.Add("Reports\\DtaReport_TurnsRatioTests.rdlc");
            filenames.Add("Reports\\DtaReport_VacuumBreakerOverallTests.rdlc");
            filenames.Add("Reports\\DtaReport_WindingResistence.rdlc");
            // NewWindingResistence is a separate entry from WindingResistence on the line above.
            // Both are returned, so both files are expected.
            filenames.Add("Reports\\DtaReport_NewWindingResistence.rdlc");
            filenames.Add("Reports\\DtaReport_BushingAdditionalNameplateDetails.rdlc");
            filenames.Add("Reports\\DtaReport_Plot.rdlc");
            filenames.Add("Reports\\DtaReport_DGATests.rdlc");

            // Returns fifty paths, one per Add call above. Because the list is new on every call,
            // changes a caller makes to it affect only that caller's copy.
            return filenames;
        }

        /// <summary>
        /// Like GetBuilder, this creates a new DefaultDtaReportContents on every call, so each
        /// report run gets its own contents object to fill.
        /// </summary>
        public override ReportContents GetContents()
        {
            return new DefaultDtaReportContents();
        }
        #endregion
    }
}
