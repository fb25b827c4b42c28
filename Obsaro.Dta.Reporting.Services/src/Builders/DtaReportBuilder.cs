/*
 * Feeds the row data for a DTA report and its subreports to the report engine. Build passes the
 * inherited BuildReport a handler that wraps SubreportProcessing, and CreateRdlcReportParameters
 * builds the report parameters from the style settings plus one content flag. Each time the engine
 * processes a subreport, SubreportProcessing reads the subreport's "ItemId" parameter and raises
 * progress once per block of ten ids. For each data source name the subreport declares, it then
 * looks up that item's rows in the matching dictionary on m_oReportData, using an empty list when
 * the id has no entry. The inherited fields m_impl, m_oReportData and m_iPrevFileID are read here,
 * and m_iPrevFileID is also updated here.
 */
using System.Collections;
using System.Collections.Generic;

using Obsaro.Reporting.Services;
using Obsaro.Reporting.Services.Data;
using Obsaro.Reporting.Services.Builders;
using Obsaro.Reporting.Services.Extensions;
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.Extensions;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.Dta.Reporting.Services.ReportTypes;

using Microsoft.Reporting.WinForms;

namespace Obsaro.Dta.Reporting.Services.Builders
{
    /// <summary>
    /// Extends the inherited report-building steps with a subreport data callback and the
    /// DTA-specific report parameters; the data served to subreports comes entirely from the
    /// ReportData passed to Build.
    /// </summary>
    public class DtaReportBuilder : DtaReportBaseBuilder
    {
        /// <summary>
        /// Builds the report.
        /// </summary>
        /// <param name="oReportData"></param>
        /// <param name="oReportParams"></param>
        public override void Build(ReportDataBase oReportData, ReportParameters oReportParams)
        {
            // The cast to ReportData runs before BuildReport is entered, so a ReportDataBase of
            // any other type throws InvalidCastException before any report work starts. The
            // handler is the route by which the engine calls back into SubreportProcessing for
            // each subreport instance.
            BuildReport(new ReportImplProcessingHandler(SubreportProcessing), oReportParams, (ReportData)oReportData);
        }

        /// <summary>
        /// Style parameters are added before the content parameters, so they come first in the
        /// returned list; the two groups are built independently of each other.
        /// </summary>
        protected override List<ReportParameter> CreateRdlcReportParameters(ReportParameters parameters)
        {
            var rdlcParameters = new List<ReportParameter>();

            // Turns the style settings into engine parameters through the AsReportParameters
            // extension on the style object.
            rdlcParameters.AddRange(parameters.Style.AsReportParameters());

            rdlcParameters.AddRange(AppParameters(parameters));

            return rdlcParameters;
        }

        /// <summary>
        /// Builds the parameters that depend on what the DTA report includes rather than on its
        /// style; at present this is the single "HideFRANKRatings" flag.
        /// </summary>
        private List<ReportParameter> AppParameters(ReportParameters parameters)
        {
            var rdlcParameters = new List<ReportParameter>();

            // This builder requires DefaultDtaReportContents: contents of another type throw
            // InvalidCastException here, and null contents pass the cast but throw
            // NullReferenceException on the next line.
            var dtaContents = (DefaultDtaReportContents)parameters.Contents;

            // The report takes a hide flag, so the include setting is negated and sent as the text
            // from bool.ToString. For example, Include true gives "False" and the ratings are
            // shown, while Include false gives "True" and they are hidden. ConstructParameter is
            // called through its fully qualified class name.
            rdlcParameters.Add(Obsaro.Reporting.Services.Extensions.ListReportParameterExtension.ConstructParameter("HideFRANKRatings", (!dtaContents.FrankRatings.Include).ToString()));

            return rdlcParameters;
        }

        /// <summary>
        /// Method for handling the subreport data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="implEventArgs"></param>
        /// <returns>None</returns>
        private void SubreportProcessing(object sender, ReportImplProcessingEventArgs implEventArgs)
        {
            #region Code
            // The engine's subreport arguments stay an opaque object and every read or write
            // against them goes through m_impl.
            object args = implEventArgs.ImplArgs;
            // Read once up front, because the label resources case needs it to choose which labels
            // to load for this subreport.
            string reportPath = m_impl.GetReportPath(args);

            // Holds the row collection that a case selects before it is passed to
            // AddDataSourceItem. It is overwritten by each matching case in the loop.
            IEnumerable fee = null;
            // A single empty list is the fallback for every failed lookup in this call. Because of
            // it, a subreport whose item has no rows still has its data source bound to an empty
            // table rather than left unset.
            ArrayList emptyArray = new ArrayList();

            #endregion

            // Get parameter value
            int itemId = m_impl.GetParameterAsId(args, "ItemId", 0);

            // Montior progress
            if (itemId / 10 != m_iPrevFileID)
            {
                // itemId / 10 is integer division, so ids in the same block of ten give the same
                // value. For example, 20 through 29 all give 2, so progress is raised when the id
                // moves from 19 to 20 but not again for 21. Ids 0 through 9, including the default
                // 0 used when the parameter is absent, all give 0. C# truncates toward zero, so -5
                // also gives 0.
                ReportProgressDialog.ReportProgress(EReportProgress.StartItemReportGeneration);
                // Stored after reporting so that later subreports with ids in the same block skip
                // the progress call. This runs even when m_oReportData is null, because the null
                // check comes after it.
                m_iPrevFileID = itemId / 10;
            }

            // Nothing more to do 
            if (null == m_oReportData)
                return;

            // Copy dataSources.
            var dataSources = m_impl.GetDataSourceNames(args);

            // Only the names this subreport declares are filled. A name that matches no case falls
            // out of the switch and gets no data.
            foreach (string datasource in dataSources)
            {
                // Declared inside the loop and used only by the main item case.
                ArrayList tmpDataSource;

                // The case labels are the ds* string constants, so a declared name must match one
                // exactly, including letter case, to be served.
                switch (datasource)
                {
                    case dsDataItem:
                        {
                            // Unlike every other case, a missing main item returns from the whole
                            // method rather than leaving the switch. Any data source names after
                            // this one in the list are left unfilled for this subreport.
                            if (!m_oReportData.ItemsDictionary.ContainsKey(itemId)) return;
                            // ItemsDictionary holds one object per id, so it is wrapped in a
                            // one-element list to give the engine an enumerable.
                            tmpDataSource = new ArrayList();
                            tmpDataSource.Add(m_oReportData.ItemsDictionary[itemId]);
                            // Passing dsDataItem here is the same as passing datasource, because
                            // this case runs only when the two are equal.
                            m_impl.AddDataSourceItem(args, dsDataItem, tmpDataSource);
                        } break;
                    case dsMainNameplateItem:
                        {
                            // Most cases follow this pattern. The dictionary value is already a
                            // collection of rows and is passed on as it is, with emptyArray when
                            // the id is missing. For example, id 42 with no entry here gets an
                            // empty main nameplate table.
                            fee = (m_oReportData.MainNameplateItemsDictionary.ContainsKey(itemId) ? m_oReportData.MainNameplateItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsSessionInfoItem:
                        {
                            fee = (m_oReportData.SessionInfoItemsDictionary.ContainsKey(itemId) ? m_oReportData.SessionInfoItemsDictionary[itemId] : emptyArray);

                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsArresterNameplateItem:
                        {
                            fee = (m_oReportData.ArresterNameplateItemsDictionary.ContainsKey(itemId) ? m_oReportData.ArresterNameplateItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsBushingNameplateItem:
                        {
                            fee = (m_oReportData.BushingNameplateItemsDictionary.ContainsKey(itemId) ? m_oReportData.BushingNameplateItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);

                        } break;
                    case dsOverallTestItem:
                        {
                            fee = (m_oReportData.OverallTestItemsDictionary.ContainsKey(itemId) ? m_oReportData.OverallTestItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsCalcOverallTestItem:
                        {
                            fee = (m_oReportData.CalcOverallTestItemsDictionary.ContainsKey(itemId) ? m_oReportData.CalcOverallTestItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsBushingItem:
                        {
                            fee = (m_oReportData.BushingItemsDictionary.ContainsKey(itemId) ? m_oReportData.BushingItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsBushHotCollarTestItem:
                        {
                            fee = (m_oReportData.BushHotCollarTestItemsDictionary.ContainsKey(itemId) ? m_oReportData.BushHotCollarTestItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);

                        } break;
                    case dsCoreGroundTestItem:
                        {
                            // This dictionary stores one object per id, as do the gas space, water
                            // content and bushing additional details dictionaries. A found value
                            // is therefore wrapped in a new one-element list, and a missing one
                            // falls back to emptyArray.
                            if (m_oReportData.CoreGroundTestItemsDictionary.ContainsKey(itemId))
                            {
                                var data = new ArrayList();
                                data.Add(m_oReportData.CoreGroundTestItemsDictionary[itemId]);
                                m_impl.AddDataSourceItem(args, datasource, data);
                            }
                            else
                                m_impl.AddDataSourceItem(args, datasource, emptyArray);
                        } break;
                    case dsInsulationResistenceItem:
                        {
                            fee = (m_oReportData.InsulationResistenceItemsDictionary.ContainsKey(itemId) ? m_oReportData.InsulationResistenceItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsWindingResistenceItem:
                        {
                            fee = (m_oReportData.WindingResistenceItemsDictionary.ContainsKey(itemId) ? m_oReportData.WindingResistenceItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsDefaultResistenceWindingItem:
                        {
                            fee = (m_oReportData.DefaultWindingResistenceItemsDictionary.ContainsKey(itemId) ? m_oReportData.DefaultWindingResistenceItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsWindingResistenceNameplateItem:
                        {
                            fee = (m_oReportData.WindingResistanceNameplateItemsDictionary.ContainsKey(itemId) ? m_oReportData.WindingResistanceNameplateItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsNewWindingResistenceItem:
                        {
                            fee = (m_oReportData.NewWindingResistanceItemsDictionary.ContainsKey(itemId) ? m_oReportData.NewWindingResistanceItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsNewWindingResistenceNameplateItem:
                        {
                            fee = (m_oReportData.NewWindingResistanceNameplateItemsDictionary.ContainsKey(itemId) ? m_oReportData.NewWindingResistanceNameplateItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsSurgeArresterTestItem:
                        {
                            fee = (m_oReportData.SurgeArresterTestItemsDictionary.ContainsKey(itemId) ? m_oReportData.SurgeArresterTestItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsIexTestItem:
                        {
                            // The Iex names read the exciting current dictionaries: the test name
                            // reads the summary dictionary, and the detail name reads the detail
                            // dictionary on the next case.
                            fee = (m_oReportData.ExcitingCurrentTestItemsDictionary.ContainsKey(itemId) ? m_oReportData.ExcitingCurrentTestItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsIexTestDetailItem:
                        {
                            fee = (m_oReportData.ExcitingCurrentTestDetailItemsDictionary.ContainsKey(itemId) ? m_oReportData.ExcitingCurrentTestDetailItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsObsaroRatioTestItem:
                        {
                            fee = (m_oReportData.ObsaroRatioTestItemsDictionary.ContainsKey(itemId) ? m_oReportData.ObsaroRatioTestItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsLRTestResultItem:
                        {
                            // The LR result name reads the leakage reactance results dictionary,
                            // while the details name below reads the separate LR details
                            // dictionary.
                            fee = (m_oReportData.LeakageReactanceTestResultItemsDictionary.ContainsKey(itemId) ? m_oReportData.LeakageReactanceTestResultItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsLRTestResultDetailsItem:
                        {
                            fee = (m_oReportData.LRTestResultDetailsItemsDictionary.ContainsKey(itemId) ? m_oReportData.LRTestResultDetailsItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsInsulatingFluidTestItem:
                        {
                            fee = (m_oReportData.InsulatingFluidTestItemsDictionary.ContainsKey(itemId) ? m_oReportData.InsulatingFluidTestItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsTurnsRatioTestItem:
                        {
                            fee = (m_oReportData.TurnsRatioTestItemsDictionary.ContainsKey(itemId) ? m_oReportData.TurnsRatioTestItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsOilQualityTestItem:
                        {
                            fee = (m_oReportData.OilQualityTestItemsDictionary.ContainsKey(itemId) ? m_oReportData.OilQualityTestItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsDGATestItem:
                        {
                            fee = (m_oReportData.DGATestItemsDictionary.ContainsKey(itemId) ? m_oReportData.DGATestItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsGasSpaceItem:
                        {
                            // One object per id, wrapped in a new list as in the core ground case.
                            if (m_oReportData.GasSpaceItemsDictionary.ContainsKey(itemId))
                            {
                                var data = new ArrayList();
                                data.Add(m_oReportData.GasSpaceItemsDictionary[itemId]);
                                m_impl.AddDataSourceItem(args, datasource, data);
                            }
                            else
                                m_impl.AddDataSourceItem(args, datasource, emptyArray);
                        } break;
                    case dsWaterContentTestItem:
                        {
                            // One object per id, wrapped in a new list as in the core ground case.
                            if (m_oReportData.WaterContentTestItemsDictionary.ContainsKey(itemId))
                            {
                                var data = new ArrayList();
                                data.Add(m_oReportData.WaterContentTestItemsDictionary[itemId]);
                                m_impl.AddDataSourceItem(args, datasource, data);
                            }
                            else
                                m_impl.AddDataSourceItem(args, datasource, emptyArray);
                        } break;
                    case dsDiagnosticTestItem:
                        {
                            fee = (m_oReportData.DiagnosticTestItemsDictionary.ContainsKey(itemId) ? m_oReportData.DiagnosticTestItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsCapacitorNameplateItem:
                        {
                            fee = (m_oReportData.CapacitorNameplateItemsDictionary.ContainsKey(itemId) ? m_oReportData.CapacitorNameplateItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsContactResistenceItem:
                        {
                            fee = (m_oReportData.ContactResistenceItemsDictionary.ContainsKey(itemId) ? m_oReportData.ContactResistenceItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsHiPotentialTestItem:
                        {
                            fee = (m_oReportData.HiPotentialTestItemsDictionary.ContainsKey(itemId) ? m_oReportData.HiPotentialTestItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        }
                        break;
                    case dsSF6GasTestItem:
                        {
                            fee = (m_oReportData.SF6GasTestItemsDictionary.ContainsKey(itemId) ? m_oReportData.SF6GasTestItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        }
                        break;
                    case dsDielectricAbsorptionTestItem:
                        {
                            fee = (m_oReportData.DielectricAbsorptionTestItemsDictionary.ContainsKey(itemId) ? m_oReportData.DielectricAbsorptionTestItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        }
                        break;
                    case dsElectricMagneticProbeTestItem:
                        {
                            fee = (m_oReportData.ElectricMagneticProbeTestItemsDictionary.ContainsKey(itemId) ? m_oReportData.ElectricMagneticProbeTestItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        }
                        break;
                    case dsIwcItem:
                        {
                            fee = (m_oReportData.IwcItemsDictionary.ContainsKey(itemId) ? m_oReportData.IwcItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsNoteItem:
                        {
                            fee = (m_oReportData.NoteItemsDictionary.ContainsKey(itemId) ? m_oReportData.NoteItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsBushAddNameplateDetailsItem:
                        {
                            // One object per id, wrapped in a new list as in the core ground case.
                            if (m_oReportData.BushingAdditionalDetailsNameplateItemsDictionary.ContainsKey(itemId))
                            {
                                var data = new ArrayList();
                                data.Add(m_oReportData.BushingAdditionalDetailsNameplateItemsDictionary[itemId]);
                                m_impl.AddDataSourceItem(args, datasource, data);
                            }
                            else
                                m_impl.AddDataSourceItem(args, datasource, emptyArray);
                        } break;
                    case dsPlotItem:
                        {
                            fee = (m_oReportData.PlotItemsDictionary.ContainsKey(itemId) ? m_oReportData.PlotItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsRMInsulationResistenceItem:
                        {
                            fee = (m_oReportData.RMInsulationResistenceItemsDictionary.ContainsKey(itemId) ? m_oReportData.RMInsulationResistenceItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsExternalReferenceItem:
                        {
                            fee = (m_oReportData.ExternalReferenceItemsDictionary.ContainsKey(itemId) ? m_oReportData.ExternalReferenceItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsCurrentTransformerTestItem:
                        {
                            fee = (m_oReportData.CurrentTransformerTestItemsDictionary.ContainsKey(itemId) ? m_oReportData.CurrentTransformerTestItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsCapBankAdditionalItems:
                        {
                            // The capacitor bank additional name reads the additional nameplate
                            // dictionary, which is keyed by item id like the others.
                            fee = (m_oReportData.CapacitorBankAdditionalNameplateDictionary.ContainsKey(itemId) ? m_oReportData.CapacitorBankAdditionalNameplateDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsChecklistItem:
                        {
                            fee = (m_oReportData.ChecklistItemsDictionary.ContainsKey(itemId) ? m_oReportData.ChecklistItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsCapacitorTestItem:
                        {
                            fee = (m_oReportData.CapacitorTestItemsDictionary.ContainsKey(itemId) ? m_oReportData.CapacitorTestItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsExpertSystemMessageItem:
                        {
                            fee = (m_oReportData.ExpertSystemItemsDictionary.ContainsKey(itemId) ? m_oReportData.ExpertSystemItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsCapBankBalCurrentsItem:
                        {
                            fee = (m_oReportData.CapacitorBankBalancingCurrentsItemsDictionary.ContainsKey(itemId) ? m_oReportData.CapacitorBankBalancingCurrentsItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsCapBankBalAnalysisItems:
                        {
                            fee = (m_oReportData.CapacitorBankBalancingAnalysisItemsDictionary.ContainsKey(itemId) ? m_oReportData.CapacitorBankBalancingAnalysisItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsLVTTRTestItem:
                        {
                            fee = (m_oReportData.LVTTRTestItemsDictionary.ContainsKey(itemId) ? m_oReportData.LVTTRTestItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        }
                        break;

                    // Both names are served from the configurable contact resistance dictionary,
                    // each under its own name. A subreport that declares both gets the same rows
                    // bound twice.
                    case dsConfigContactResistItems:
                    case dsNewBreakerContactResistItems:
                        {
                            fee = (m_oReportData.ConfigurableContactResistanceItemsDictionary.ContainsKey(itemId) ? m_oReportData.ConfigurableContactResistanceItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        }
                        break;
                    case dsDFRSetupDetailsItem:
                        {
                            fee = (m_oReportData.DFRSetupTesttemsDictionary.ContainsKey(itemId) ? m_oReportData.DFRSetupTesttemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsDFRResultsItem:
                        {
                            fee = (m_oReportData.DFRResultsTestItemsDictionary.ContainsKey(itemId) ? m_oReportData.DFRResultsTestItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsVFPFResultsItem:
                        {
                            fee = (m_oReportData.VFPFResultsTestItemsDictionary.ContainsKey(itemId) ? m_oReportData.VFPFResultsTestItemsDictionary[itemId] : emptyArray);
                            m_impl.AddDataSourceItem(args, datasource, fee);
                        } break;
                    case dsLabelResources:
                        // Labels do not depend on the item id. They come from LabelFactory, keyed
                        // on the subreport path read at the start, so this is the only case with
                        // no dictionary lookup and no empty fallback.
                        m_impl.AddDataSourceItem(args, datasource, LabelFactory.GetLabels(reportPath));
                        break;
                }
            }
        }
    }
}
