/*
 * Builds and exports DTA reports. BuildReport takes a ReportParameters object and optional
 * ReportData, loads the data through QueryEngine when none is supplied, and attaches the items and
 * localized labels to the inherited m_impl renderer as named data sources. It then sets the RDLC
 * path and parameters and runs the build. PrepareForExternalReportProcess writes the parameters
 * and queried data to XML files in a temp folder, so the report can be produced elsewhere.
 * BuildReport relies on m_impl being assigned first, and Clear nulls it after a successful build,
 * so each new build needs a fresh m_impl.
 */
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.Reporting.Services;
using Obsaro.Reporting.Services.Builders;
using Obsaro.Util;
using log4net;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.IO;

namespace Obsaro.Dta.Reporting.Services.Builders
{
    public class DtaReportBaseBuilder : ReportBuilder
    {
        #region Constants

        /// <summary>
        /// Data source names handed to m_impl.AddDataSource; in ReportViewer a data source name has
        /// to match the dataset name declared in the RDLC file, so renaming one of these breaks the
        /// binding. Only this constant and dsDataItem are used in this file.
        /// </summary>
        protected const string dsLabelResources = "LabelResources";
        protected const string dsDataItem = "Obsaro_Dta_Reporting_Services_Data_Item";
        protected const string dsMainNameplateItem = "Obsaro_Dta_Reporting_Services_Data_MainNameplateItem";
        protected const string dsSessionInfoItem = "Obsaro_Dta_Reporting_Services_Data_SessionInfoItem";
        protected const string dsArresterNameplateItem = "Obsaro_Dta_Reporting_Services_Data_ArresterNameplateItem";
        protected const string dsBushingNameplateItem = "Obsaro_Dta_Reporting_Services_Data_BushingNameplateItem";
        protected const string dsOverallTestItem = "Obsaro_Dta_Reporting_Services_Data_OverallTestItem";
        protected const string dsCalcOverallTestItem = "Obsaro_Dta_Reporting_Services_Data_CalcOverallTestItem";
        protected const string dsBushingItem = "Obsaro_Dta_Reporting_Services_Data_BushingItem";
        protected const string dsBushHotCollarTestItem = "Obsaro_Dta_Reporting_Services_Data_BushHotCollarTestItem";
        protected const string dsCoreGroundTestItem = "Obsaro_Dta_Reporting_Services_Data_CoreGroundTestItem";


        //Insulation Resistance
        protected const string dsInsulationResistenceItem = "Obsaro_Dta_Reporting_Services_Data_InsulationResistenceItem";

        //Winding Resistance
        protected const string dsWindingResistenceItem = "Obsaro_Dta_Reporting_Services_Data_WindingResistenceItem";
        protected const string dsWindingResistenceNameplateItem = "Obsaro_Dta_Reporting_Services_Data_WindingResistanceNameplateItem";

        protected const string dsDefaultResistenceWindingItem = "Obsaro_Dta_Reporting_Services_Data_DefaultResistenceWindingItem";

        //New Winding Resistance
        protected const string dsNewWindingResistenceItem = "Obsaro_Dta_Reporting_Services_Data_NewWindingResistanceItem";
        protected const string dsNewWindingResistenceNameplateItem = "Obsaro_Dta_Reporting_Services_Data_NewWindingResistanceNameplateItem";

        //Surge arrester
        protected const string dsSurgeArresterTestItem = "Obsaro_Dta_Reporting_Services_Data_SurgeArresterTestItem";

        //Exciting Current Test
        protected const string dsIexTestItem = "Obsaro_Dta_Reporting_Services_Data_ExcitingCurrentTestItem";
        protected const string dsIexTestDetailItem = "Obsaro_Dta_Reporting_Services_Data_ExcitingCurrentTestDetailItem";

        //ObsaroRatio
        protected const string dsObsaroRatioTestItem = "Obsaro_Dta_Reporting_Services_Data_ObsaroRatioTestItem";

        //Leakage Reactance
        protected const string dsLRTestResultItem = "Obsaro_Dta_Reporting_Services_Data_LeakageReactanceTestResultItem";
        protected const string dsLRTestResultDetailsItem = "Obsaro_Dta_Reporting_Services_Data_LeakageReactanceTestResultDetailsItem";

        //Insulating Fluid
        protected const string dsInsulatingFluidTestItem = "Obsaro_Dta_Reporting_Services_Data_InsulatingFluidTestItem";

        //Turns Ratio
        protected const string dsTurnsRatioTestItem = "Obsaro_Dta_Reporting_Services_Data_TurnsRatioTestItem";

        //Oil Quality Tests
        protected const string dsOilQualityTestItem = "Obsaro_Dta_Reporting_Services_Data_OilQualityTestItem";

        //Dissolved Gas Tests
        protected const string dsDGATestItem = "Obsaro_Dta_Reporting_Services_Data_DGATestItem";

        // Gas Space Tests
        protected const string dsGasSpaceItem = "Obsaro_Dta_Reporting_Services_Data_GasSpaceItem";

        //WaterContent Test
        protected const string dsWaterContentTestItem = "Obsaro_Dta_Reporting_Services_Data_WaterContentTestItem";

        //Diagnostics
        protected const string dsDiagnosticTestItem = "Obsaro_Dta_Reporting_Services_Data_DiagnosticTestItem";

        // Capacitor Nameplate
        protected const string dsCapacitorNameplateItem = "Obsaro_Dta_Reporting_Services_Data_CapacitorNameplateItem";

        // Contact Resistence Tests
        protected const string dsContactResistenceItem = "Obsaro_Dta_Reporting_Services_Data_ContactResistenceItem";

        //HiPotential Tests
        protected const string dsHiPotentialTestItem = "Obsaro_Dta_Reporting_Services_Data_HiPotentialTestItem";

        //SF6 Gas Tests
        protected const string dsSF6GasTestItem = "Obsaro_Dta_Reporting_Services_Data_SF6GasTestItem";

        //DielectricAbsorption
        protected const string dsDielectricAbsorptionTestItem = "Obsaro_Dta_Reporting_Services_Data_DielectricAbsorptionTestItem";

        //Electric & Magnetic Probe
        protected const string dsElectricMagneticProbeTestItem = "Obsaro_Dta_Reporting_Services_Data_ElectricMagneticProbeTestItem";

        //Interwinding Capacitance
        protected const string dsIwcItem = "Obsaro_Dta_Reporting_Services_Data_IwcItem";

        //Note
        protected const string dsNoteItem = "Obsaro_Dta_Reporting_Services_Data_NoteItem";

        //Add nameplate details for bushings
        protected const string dsBushAddNameplateDetailsItem = "Obsaro_Dta_Reporting_Services_Data_BushingAddtionalNameplateDetailsItem";

        // Plot
        protected const string dsPlotItem = "Obsaro_Dta_Reporting_Services_Data_PlotItem";

        // Rotatory Machinery
        protected const string dsRMInsulationResistenceItem = "Obsaro_Dta_Reporting_Services_Data_RotatingMachineryInsulationResistenceItem";

        // Ext Ref
        protected const string dsExternalReferenceItem = "Obsaro_Dta_Reporting_Services_Data_ExternalReferenceItem";

        // Current Transformer Test
        protected const string dsCurrentTransformerTestItem = "Obsaro_Dta_Reporting_Services_Data_CurrentTransformerTestItem";

        // Checklist
        protected const string dsChecklistItem = "Obsaro_Dta_Reporting_Services_Data_ChecklistItem";

        // Capacitor
        protected const string dsCapacitorTestItem = "Obsaro_Dta_Reporting_Services_Data_CapacitorTestItem";

        // Expert System
        protected const string dsExpertSystemMessageItem = "Obsaro_Dta_Reporting_Services_Data_ExpertSystemMessageItem";

        // Capacitor Bank Report
        protected const string dsCapBankAdditionalItems = "Obsaro_Dta_Reporting_Services_Data_CapacitorBankAdditionalNameplateItem";
        protected const string dsCapBankBalCurrentsItem = "Obsaro_Dta_Reporting_Services_Data_CapacitorBankBalancingCurrentsItem";
        protected const string dsCapBankBalAnalysisItems = "Obsaro_Dta_Reporting_Services_Data_CapacitorBankBalancingAnalysisItem";
        protected const string dsLVTTRTestItem = "Obsaro_Dta_Reporting_Services_Data_LVTTRTestItem";

        // Per-Config Contact Resistance Tests
        protected const string dsConfigContactResistItems = "Obsaro_Dta_Reporting_Services_Data_ConfigContactResist";

        // New Breaker Contact Resistance Tests
        protected const string dsNewBreakerContactResistItems = "Obsaro_Dta_Reporting_Services_Data_NewBreakerContactResist";

        // DFR Setup Details
        protected const string dsDFRSetupDetailsItem = "Obsaro_Dta_Reporting_Services_Data_DFRSetupDetailsItem";
        // DFR Results
        protected const string dsDFRResultsItem = "Obsaro_Dta_Reporting_Services_Data_DFRResultsItem";
        // VF Pass/Fail Results
        protected const string dsVFPFResultsItem = "Obsaro_Dta_Reporting_Services_Data_VFPFResultsItem";

        #endregion

        #region Clear

        /// <summary>
        /// Runs at the end of BuildReport and drops both the renderer and the report data. After it
        /// runs, BuildReport stops at its m_impl null check until m_impl is assigned again.
        /// </summary>
        private void Clear()
        {
            m_impl = null;
            m_oReportData = null;
        }

        #endregion

        #region Protected Fields

        /// <summary>
        /// Report data for the current build: either the caller's object or one queried by
        /// PopulateReportData. Set to null again by Clear.
        /// </summary>
        protected ReportData m_oReportData;

        protected int m_iPrevFileID = -1;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Sets up and runs one report in a fixed order: parameters, data, RDLC path and data
        /// sources, handler, RDLC parameters, then build. It returns without doing anything if
        /// m_impl or parameters is null, and also if no report data can be obtained.
        /// </summary>
        protected virtual void BuildReport(ReportImplProcessingHandler subreportProcessingEventHandler, ReportParameters parameters, ReportData reportData)
        {
            if (m_impl == null || parameters == null)
                return;

            m_impl.ReportParameters = parameters;

            m_oReportData = reportData;

            // The cast means parameters must be a DTAReportParameters. The loss factor choice goes
            // into a static on DtaReportProvider, so it stays in force for later reports until
            // another build sets it.
            DtaReportProvider.LossFactorPreference = (DtaReportProvider.ELossFactorDisplay)((DTAReportParameters)parameters).LossFactorPreference;

            #region Set Output Filename

            // Stays empty unless the output goes to a file. In that case m_impl.Build gets the
            // target filename, otherwise it gets an empty string.
            string sFilename = string.Empty;

            if(parameters.Output is ReportOutputToFile)
            {
                sFilename = ((ReportOutputToFile)parameters.Output).Filename;
            }

            #endregion

            #region Set Report Data

            // A caller that already has data, such as data read back from the XML written by
            // PrepareForExternalReportProcess, skips the query. Otherwise a new QueryEngine builds
            // the data from the parameters.
            if (m_oReportData == null)
            {
                m_oReportData = PopulateReportData(parameters);

                if (m_oReportData == null)
                    return;
            }

            if (m_oReportData == null)
                return;

            #endregion

            #region Construct RDLC Report Path

            // The RDLC path is chosen from the parameters, and its file name also keys the label
            // lookup below.
            string rdlcFile = BuildRdlc(parameters);

            #endregion

            #region Add Data Source

            // Every item list goes into a single data source, dsDataItem, alongside the label set.
            m_impl.AddDataSource(dsDataItem, m_oReportData.Items);

            // Labels are looked up by the RDLC file name without folder or extension, so a path
            // ending in Transformer.rdlc asks LabelFactory for the "Transformer" labels.
            m_impl.AddDataSource(dsLabelResources, LabelFactory.GetLabels(Path.GetFileNameWithoutExtension(rdlcFile)));

            m_impl.ReportPath = rdlcFile;
       
            #endregion

            // The subreport handler is attached only for this build and removed right after
            // m_impl.Build returns, so it does not pile up on m_impl across builds.
            m_impl.ReportImplProcessing += subreportProcessingEventHandler;

            #region Parameters

            // RDLC parameters are built from the report parameters, then converted to the form
            // m_impl.SetParameters takes.
            List<ReportParameter> oRdlcParms = CreateRdlcReportParameters(parameters);

            m_impl.SetParameters(ConvertToRdlcReportParameters(oRdlcParms));

            #endregion

            // The progress dialog is moved to the formatting stage just before rendering starts.
            ReportProgressDialog.ReportProgress(EReportProgress.FormatReport);

            m_impl.Build(parameters.ReportOutput, sFilename);

            // Unsubscribing and clearing happen only after Build returns normally.
            m_impl.ReportImplProcessing -= subreportProcessingEventHandler;
            Clear();
        }


        /// <summary>
        /// Both out paths are set first, so the caller always receives them, even when no data is
        /// found and nothing is written. The file names are fixed, so a second call with the same
        /// temp folder writes over the earlier files.
        /// </summary>
        public override void PrepareForExternalReportProcess(ReportParameters oParms, string sTempFolder, out string sParamFile, out string sDataFile)
        {
            sParamFile = Path.Combine(sTempFolder, @"REPORT_PARAMS.xml");
            sDataFile = Path.Combine(sTempFolder, @"REPORT_DATA.xml");

            // Always queries fresh data; unlike BuildReport, this method takes no ready-made
            // ReportData.
            ReportData oRptData = PopulateReportData(oParms);

            if (oRptData == null)
                return;

            // DTAReportParameters is passed to the serializer as an extra known type next to
            // ReportData.
            XMLModelSerializer<ReportData> oDataModel = new XMLModelSerializer<ReportData>(new Type[] { typeof(DTAReportParameters) });

            // The parameters are written before the data. Any exception from either write is
            // caught and dropped, so the caller gets no sign of failure, and the files may be
            // missing or only one of them written.
            try
            {
                oParms.Serialize(sParamFile);

                oDataModel.Serialize(oRptData, sDataFile);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Creates a new QueryEngine on each call and returns its result unchanged, which may be
        /// null. Both callers treat null as "no report".
        /// </summary>
        private ReportData PopulateReportData(ReportParameters parameters)
        {
            QueryEngine oQueryEngine = new QueryEngine();
            return oQueryEngine.BuildReportData(parameters);
        }

        #endregion
    }
}
