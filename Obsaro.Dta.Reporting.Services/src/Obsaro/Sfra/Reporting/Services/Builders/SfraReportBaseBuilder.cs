/*
 * Holds the shared SFRA report pipeline: the data source names that RDLC subreports declare, the
 * ReportData being rendered, and the steps that prepare and run a build. BuildReport sets the
 * parameters on m_impl and takes the data it is given or queries it through SfraQueryEngine. It
 * then generates the RDLC, binds the top-level item and label sources, subscribes the caller's
 * subreport handler, applies the RDLC parameters and builds. Afterwards it unsubscribes and calls
 * Clear, and because Clear nulls m_impl, one instance builds once unless m_impl is assigned again.
 * PrepareForExternalReportProcess instead writes the parameters and the queried data to two XML
 * files in a given folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Reporting.WinForms;
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.Dta.Reporting.Services;
using Obsaro.Reporting.Services;
using Obsaro.Reporting.Services.Builders;
using Obsaro.Sfra.Reporting.Services;
using Obsaro.SFRA6DataModel;
using Obsaro.Util;

// ReSharper disable InconsistentNaming

namespace Obsaro.Sfra.Reporting.Services.Builders
{
    public class SfraReportBaseBuilder : ReportBuilder
    {
        #region Data source strings

        /// <summary>
        /// These names are declared const so derived builders can use them as switch case labels. A
        /// string switch compares ordinally, so a name the RDLC declares with any difference in
        /// spelling or case falls through to the handler's default empty list.
        /// </summary>
        protected const string dsLabelResources = "LabelResources";
        protected const string dsDataItem = "Obsaro_Dta_Reporting_Services_Data_Item";
        protected const string dsMainNameplateItem = "Obsaro_Dta_Reporting_Services_Data_MainNameplateItem";
        protected const string dsSessionInfoItem = "Obsaro_Dta_Reporting_Services_Data_SessionInfoItem";

        protected const string dsArresterNameplateItem =
            "Obsaro_Dta_Reporting_Services_Data_ArresterNameplateItem";

        protected const string dsBushingNameplateItem =
            "Obsaro_Dta_Reporting_Services_Data_BushingNameplateItem";

        protected const string dsOverallTestItem = "Obsaro_Dta_Reporting_Services_Data_OverallTestItem";
        protected const string dsCalcOverallTestItem = "Obsaro_Dta_Reporting_Services_Data_CalcOverallTestItem";
        protected const string dsBushingItem = "Obsaro_Dta_Reporting_Services_Data_BushingItem";

        protected const string dsBushHotCollarTestItem =
            "Obsaro_Dta_Reporting_Services_Data_BushHotCollarTestItem";

        protected const string dsCoreGroundTestItem = "Obsaro_Dta_Reporting_Services_Data_CoreGroundTestItem";

        protected const string dsInsulationResistenceItem =
            "Obsaro_Dta_Reporting_Services_Data_InsulationResistenceItem";

        protected const string dsWindingResistenceItem = "Obsaro_Dta_Reporting_Services_Data_WindingResistenceItem";

        protected const string dsWindingResistenceNameplateItem =
            "Obsaro_Dta_Reporting_Services_Data_WindingResistanceNameplateItem";

        protected const string dsDefaultResistenceWindingItem =
            "Obsaro_Dta_Reporting_Services_Data_DefaultResistenceWindingItem";

        protected const string dsNewWindingResistenceItem =
            "Obsaro_Dta_Reporting_Services_Data_NewWindingResistanceItem";

        protected const string dsNewWindingResistenceNameplateItem =
            "Obsaro_Dta_Reporting_Services_Data_NewWindingResistanceNameplateItem";

        protected const string dsSurgeArresterTestItem =
            "Obsaro_Dta_Reporting_Services_Data_SurgeArresterTestItem";

        protected const string dsIexTestItem = "Obsaro_Dta_Reporting_Services_Data_ExcitingCurrentTestItem";

        protected const string dsIexTestDetailItem =
            "Obsaro_Dta_Reporting_Services_Data_ExcitingCurrentTestDetailItem";

        protected const string dsObsaroRatioTestItem = "Obsaro_Dta_Reporting_Services_Data_ObsaroRatioTestItem";

        protected const string dsLRTestResultItem =
            "Obsaro_Dta_Reporting_Services_Data_LeakageReactanceTestResultItem";

        protected const string dsLRTestResultDetailsItem =
            "Obsaro_Dta_Reporting_Services_Data_LeakageReactanceTestResultDetailsItem";

        protected const string dsInsulatingFluidTestItem =
            "Obsaro_Dta_Reporting_Services_Data_InsulatingFluidTestItem";

        protected const string dsTurnsRatioTestItem = "Obsaro_Dta_Reporting_Services_Data_TurnsRatioTestItem";

        protected const string dsOilQualityTestItem = "Obsaro_Dta_Reporting_Services_Data_OilQualityTestItem";
        protected const string dsDGATestItem = "Obsaro_Dta_Reporting_Services_Data_DGATestItem";
        protected const string dsGasSpaceItem = "Obsaro_Dta_Reporting_Services_Data_GasSpaceItem";

        protected const string dsWaterContentTestItem =
            "Obsaro_Dta_Reporting_Services_Data_WaterContentTestItem";

        protected const string dsDiagnosticTestItem = "Obsaro_Dta_Reporting_Services_Data_DiagnosticTestItem";

        protected const string dsCapacitorNameplateItem =
            "Obsaro_Dta_Reporting_Services_Data_CapacitorNameplateItem";

        protected const string dsContactResistenceItem =
            "Obsaro_Dta_Reporting_Services_Data_ContactResistenceItem";

        protected const string dsHiPotentialTestItem =
            "Obsaro_Dta_Reporting_Services_Data_HiPotentialTestItem";

        protected const string dsSF6GasTestItem = "Obsaro_Dta_Reporting_Services_Data_SF6GasTestItem";

        protected const string dsDielectricAbsorptionTestItem =
            "Obsaro_Dta_Reporting_Services_Data_DielectricAbsorptionTestItem";

        protected const string dsElectricMagneticProbeTestItem =
            "Obsaro_Dta_Reporting_Services_Data_ElectricMagneticProbeTestItem";

        protected const string dsIwcItem = "Obsaro_Dta_Reporting_Services_Data_IwcItem";
        protected const string dsNoteItem = "Obsaro_Dta_Reporting_Services_Data_NoteItem";

        protected const string dsBushAddNameplateDetailsItem =
            "Obsaro_Dta_Reporting_Services_Data_BushingAddtionalNameplateDetailsItem";

        protected const string dsPlotItem = "Obsaro_Dta_Reporting_Services_Data_PlotItem";

        protected const string dsRMInsulationResistenceItem =
            "Obsaro_Dta_Reporting_Services_Data_RotatingMachineryInsulationResistenceItem";

        protected const string dsExternalReferenceItem =
            "Obsaro_Dta_Reporting_Services_Data_ExternalReferenceItem";

        protected const string dsCurrentTransformerTestItem =
            "Obsaro_Dta_Reporting_Services_Data_CurrentTransformerTestItem";

        protected const string dsChecklistItem = "Obsaro_Dta_Reporting_Services_Data_ChecklistItem";
        protected const string dsCapacitorTestItem = "Obsaro_Dta_Reporting_Services_Data_CapacitorTestItem";

        protected const string dsExpertSystemMessageItem =
            "Obsaro_Dta_Reporting_Services_Data_ExpertSystemMessageItem";

        protected const string dsCapBankAdditionalItems =
            "Obsaro_Dta_Reporting_Services_Data_CapacitorBankAdditionalNameplateItem";

        protected const string dsCapBankBalCurrentsItem =
            "Obsaro_Dta_Reporting_Services_Data_CapacitorBankBalancingCurrentsItem";

        protected const string dsCapBankBalAnalysisItems =
            "Obsaro_Dta_Reporting_Services_Data_CapacitorBankBalancingAnalysisItem";

        protected const string dsLVTTRTestItem =
            "Obsaro_Dta_Reporting_Services_Data_LVTTRTestItem";

        protected const string dsConfigContactResistItems =
            "Obsaro_Dta_Reporting_Services_Data_ConfigContactResist";

        protected const string dsNewBreakerContactResistItems =
            "Obsaro_Dta_Reporting_Services_Data_NewBreakerContactResist";

        protected const string dsDFRSetupDetailsItem =
            "Obsaro_Dta_Reporting_Services_Data_DFRSetupDetailsItem";

        protected const string dsDFRResultsItem =
            "Obsaro_Dta_Reporting_Services_Data_DFRResultsItem";

        protected const string dsVFPFResultsItem =
            "Obsaro_Dta_Reporting_Services_Data_VFPFResultsItem";

        protected const string dsTapChangerItem =
            "Obsaro_Dta_Reporting_Services_Data_TapChangerNameplateItem";

        protected const string dsSFRATraceItem =
            "Obsaro_Dta_Reporting_Services_Data_SfraTraceItem";

        protected const string dsSFRAResultsFileItem =
            "Obsaro_Dta_Reporting_Services_Data_SfraResultsFileItem";

        protected const string dsSfraSummaryData =
            "Obsaro_Dta_Reporting_Services_Data_SfraSummaryData";

        //Added new data source for Correlation Values
        protected const string dsSFRACorrelationValues =
            "Obsaro_Dta_Reporting_Services_Data_CorrelationDataItem";

        //Added new data source for leakage channel analysis
        protected const string dsSFRALeakageAnalysisValues =
            "Obsaro_Dta_reporting_Services_Data_SfraLeakageAnalysis";

        #endregion Data source strings

        /// <summary>
        /// Holds the data for the build in progress: BuildReport sets it, subreport handlers read
        /// it during m_impl.Build, and Clear nulls it afterwards.
        /// </summary>
        protected ReportData m_oReportData;
        /// <summary>
        /// Stores the item id divided by ten at which progress was last reported, with -1 meaning
        /// none yet. Clear does not reset it, so the value carries over if the same instance builds
        /// again.
        /// </summary>
        protected int m_iPrevFileID = -1;

        /// <summary>
        /// With m_impl null after this, any later BuildReport call on the instance returns at its
        /// first check.
        /// </summary>
        private void Clear()
        {
            m_impl = null;
            m_oReportData = null;
        }

        /// <summary>
        /// The order of steps matters. m_oReportData is set and the handler is subscribed before
        /// m_impl.Build, because subreports are processed during that call and read the data
        /// through the handler.
        /// </summary>
        protected virtual void BuildReport(ReportImplProcessingHandler subreportProcessingEventHandler, ReportParameters parameters,
            ReportData reportData)
        {
            // When there is no implementation or no parameters, nothing is built and the report
            // data field is left untouched.
            if (m_impl == null || parameters == null)
            {
                return;
            }
            m_impl.ReportParameters = parameters;

            m_oReportData = reportData;

            // Stays empty unless the output is a file. For example, a ReportOutputToFile with
            // Filename "out.pdf" passes "out.pdf" to m_impl.Build.
            var sReportFile = string.Empty;
            
            if (parameters.Output is ReportOutputToFile)
            {
                sReportFile = ((ReportOutputToFile) parameters.Output).Filename;
            }

            // Data is queried only when the caller passed none. A query that also returns null
            // ends the build without output.
            if (m_oReportData == null)
            {
                m_oReportData = PopulateReportData(parameters);

                if (m_oReportData == null)
                {
                    return;
                }
            }

            if (m_oReportData == null)
            {
                return;
            }

            // The returned file name becomes the report path, and its name without extension picks
            // the label set. For example, "C:\Temp\SfraDetailReport.rdlc" looks up labels for
            // "SfraDetailReport".
            var rdlcFilename = BuildRdlc(parameters);

            // The main report sees every item in this source. The detail builder's handler rebinds
            // the same name per subreport with only that subreport's item.
            m_impl.AddDataSource(dsDataItem, m_oReportData.Items);
            m_impl.AddDataSource(dsLabelResources,
                LabelFactory.GetLabels(Path.GetFileNameWithoutExtension(rdlcFilename)));

            // Open the report.
            m_impl.ReportPath = rdlcFilename;

            //Associate the subreport function with the subreportProcessing event handler. This function is called for
            //  every subreport that is displayed.
            m_impl.ReportImplProcessing += subreportProcessingEventHandler;

            List<ReportParameter> rDlcReportParameters = CreateRdlcReportParameters(parameters);

            m_impl.SetParameters(ConvertToRdlcReportParameters(rDlcReportParameters));

            ReportProgressDialog.ReportProgress(EReportProgress.SubreportProcessing);

            // Subreport events are raised during this call. sReportFile is empty here unless the
            // output is a file.
            m_impl.Build(parameters.ReportOutput,
                sReportFile);

            //The subreport function should not be called after the report is built, so remove it from the subreportProcessing event
            //  handler.
            m_impl.ReportImplProcessing -= subreportProcessingEventHandler;
            Clear();
        }

        /// <summary>
        /// Both out paths are fixed names inside sTempFolder and are assigned before anything else,
        /// so the caller always receives them even when no data is found and nothing is written.
        /// For example, "C:\Temp\rpt" yields "C:\Temp\rpt\REPORT_PARAMS.xml" and
        /// "C:\Temp\rpt\REPORT_DATA.xml". Exceptions while writing are caught and ignored, so
        /// either file may be absent on return.
        /// </summary>
        public override void PrepareForExternalReportProcess(ReportParameters oParms, string sTempFolder,
            out string sParamFile,
            out string sDataFile)
        {
            sParamFile = Path.Combine(sTempFolder, @"REPORT_PARAMS.xml");
            sDataFile = Path.Combine(sTempFolder, @"REPORT_DATA.xml");

            ReportData oData = PopulateReportData(oParms);
            if (oData == null)
            {
                return;
            }

            var dataSerializer =
                new XMLModelSerializer<ReportData>(new Type[] {typeof (SFRAReportParameters)});
            try
            {
                // The parameters are written first; if this throws, the data file is not written.
                oParms.Serialize(sParamFile);
                dataSerializer.Serialize(oData, sDataFile);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A new query engine is created on each call. Both callers treat a null result as nothing
        /// to report and return.
        /// </summary>
        private ReportData PopulateReportData(ReportParameters parameters)
        {
            SfraQueryEngine oQryEngine = new SfraQueryEngine();

            return oQryEngine.BuildReportData(parameters);
        }
    }
}
