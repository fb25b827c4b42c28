/*
 * Turns SFRA report data into report items: nameplate tables, summary rows, notes pages, plot
 * images and analysis values. Most appenders create an Item under the parent session and register
 * it with AddItem. They then store that item's rows in one of the ReportData dictionaries, keyed
 * by item.Id, so an item and its rows are always added together. SFRA plots are rendered once per
 * plot type, then shared out: index 0 goes to the composite item and later indices go to
 * per-result separate items. The images are disposed only after every item that uses them has been
 * appended. Plot and analysis steps stop early when ReportProgressDialog.IsCanceled is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Obsaro.IO;
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Reporting.Services;
using Obsaro.Dta.Reporting.Services.Extensions;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.SFRA6DataModel;
using Obsaro.Sfra.Reporting.Services.ReportTypes;
using Item = Obsaro.Dta.Reporting.Services.Data.Item;
using NoteItem = Obsaro.Dta.Reporting.Services.Data.NoteItem;
using PlotItem = Obsaro.Dta.Reporting.Services.Data.PlotItem;
using Sfra = Obsaro.Sfra.Reporting.Services.ReportTypes;

namespace Obsaro.Dta.Reporting.Services
{
    internal partial class SfraQueryEngine
    {

        #region MainNameplates
        /// <summary>
        /// Builds the motor nameplate section, but only when the model's nameplate is an
        /// RMNameplate; any other nameplate type adds nothing. The five MainNameplateItem rows each
        /// carry two label/value pairs, so the section reads as a two-column table of ten motor
        /// fields.
        /// </summary>
        private void AppendItemMotorNameplate(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            // The 'as' cast yields null for non-motor nameplates, which is what makes the whole
            // method a no-op for other apparatus.
            RMNameplate rmnp = dtaModel.Nameplate as RMNameplate;
            if (rmnp != null)
            {
                Item item = new Item(parent);
                item.ItemType = "MainNameplate";
                item.Header = SR.DtaReport_Motor;
                // The item is registered before its rows are built, because the rows are keyed by
                // the Id of this item.
                AddItem(data, item);
                // Motor is dereferenced without a check, so a motor nameplate must always carry a
                // Motor object.
                Motor mtr = rmnp.Motor;

                List<MainNameplateItem> return_list = new List<MainNameplateItem>() {
                        new MainNameplateItem(item.Id, SR.DtaReport_Model, mtr.Model, SR.DtaReport_ServiceFactor, mtr.ServiceFactor),
                        new MainNameplateItem(item.Id, SR.DtaReport_Phase, mtr.Phase.Report(), SR.DtaReport_Design, mtr.NEMA.Report()),
                        new MainNameplateItem(item.Id, SR.DtaReport_MaxAmbient, mtr.MaxAmbient.Report(), SR.DtaReport_Frame, mtr.Frame),
                        new MainNameplateItem(item.Id, SR.DtaReport_TimeRating, mtr.TimeRating.Report(), SR.DtaReport_Code, mtr.Code.Report()),
                        new MainNameplateItem(item.Id, SR.DtaReport_NumPoles, mtr.NumberPoles.Report(), SR.DtaReport_Enclosure, mtr.Enclosure.Report())
                    };
                // Dictionary.Add throws if this item Id already has rows, so each item's rows are
                // added exactly once.
                data.MainNameplateItemsDictionary.Add(item.Id, return_list);
            }
        }
        /// <summary>
        /// Adds one additional-details section per in-service bushing nameplate. OtherAnalytical
        /// apparatus gets none. A missing, null or empty bushing list also adds nothing.
        /// </summary>
        private void AppendItemBushingAdditionalDetailsNameplate(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            if (dtaModel.ApparatusType == EApparatus.OtherAnalytical)
                return;

            if (dtaModel.Nameplate != null && dtaModel.Nameplate.BushingNameplateList != null && dtaModel.Nameplate.BushingNameplateList.Count > 0)
                foreach (BushingNameplate bushingNameplate in dtaModel.Nameplate.BushingNameplateList)
                {
                    // Bushings in any other status are skipped entirely, so no item is created for
                    // them.
                    if (bushingNameplate.Status == EBushingStatus.InService)
                    {
                        var bushingtest = dtaSession.Apparatus.Bushings;
                        // The bushing is looked up by the nameplate's Id. When no bushing matches,
                        // the designation is empty and the header is just the localized prefix
                        // text.
                        Bushing bushing = dtaModel.FindBushingWithDesignation(bushingNameplate.Id);
                        var bushingDesignation = bushing != null ? bushing.Designation : string.Empty;

                        Item item = new Item(parent);
                        item.ItemType = "BushingAdditionalNameplateDetails";
                        item.Header = SR.DtaReport_BushingAdditionalDetails + bushingDesignation;
                        AddItem(data, item);

                        BushingAddtionalNameplateDetailsItem additionalItem = new BushingAddtionalNameplateDetailsItem(item.Id);
                        additionalItem.Designation = bushingDesignation;
                        additionalItem.Amps = bushingNameplate.Amps.Report(SR.DtaReport_AmpsAbbreviation);
                        additionalItem.BIL = bushingNameplate.BIL.Report(SR.DtaReport_kV);
                        additionalItem.CatalogNumber = bushingNameplate.CatalogNumber;
                        additionalItem.Class = bushingNameplate.ClassName;
                        additionalItem.Other = bushingNameplate.Other;
                        additionalItem.SerialNumber = bushingNameplate.SerialNumber;
                        additionalItem.SONumber = bushingNameplate.SONumber;
                        additionalItem.Style = bushingNameplate.Style;
                        additionalItem.Tap = bushingNameplate.Tap;

                        // Voltage is filled only when the current apparatus is not a Breaker; for
                        // breakers it keeps its default value.
                        if (dtaModel.CurrentSessionApparatus is Breaker == false) // not a Breaker
                        {
                            additionalItem.Voltage = bushingNameplate.Voltage.Report();
                        }
                        additionalItem.Year = bushingNameplate.YearOfMfg.Report();

                        // Dimensions are optional. When they are null, every physical and flange
                        // dimension field of the item stays at its default.
                        BushingDimensions dim = bushingNameplate.BushingDimensions;
                        if (dim != null)
                        {
                            additionalItem.PhysicalDimensionsCreepDistance = dim.CreepDistance.Report(2);
                            additionalItem.PhysicalDimensionsEffGroundSleeve = dim.EffGndSleeve.Report(2);
                            additionalItem.PhysicalDimensionsGasketInnerSealDiameter = dim.GsktInnerSeatDia.Report(2);
                            additionalItem.PhysicalDimensionsGasktetOuterSealDiameter = dim.GsktOuterSeatDia.Report(2);
                            additionalItem.PhysicalDimensionsOverallLength = dim.OverallLength.Report(2);
                            additionalItem.PhysicalDimensionsRecessDepth = dim.RecessDepth.Report(2);
                            additionalItem.PhysicalDimensionsSlotSize = dim.SlotSize.Report(2);
                            additionalItem.PhysicalDimensionsTotalWeight = dim.TotalWeight.Report(2);
                            additionalItem.PhysicalDimensionsUnits = dim.LengthUnits;
                            additionalItem.FlangeDimensionsBoltSize = dim.FlgBoltsSize.Report(2);
                            additionalItem.FlangeDimensionsCircleDiameter = dim.FlgCircleDia.Report(2);
                            additionalItem.FlangeDimensionsDrawLeadToPin = dim.FlgToDrawLeadPin.Report(2);
                            additionalItem.FlangeDimensionsDrawLeadTubeId = dim.TubeId.Report(2);
                            additionalItem.FlangeDimensionsMaxDiameterAboveRange = dim.MaxDiaAboveFlg.Report(2);
                            additionalItem.FlangeDimensionsMaxDiameterBelowRange = dim.MaxDiaBelowFlg.Report(2);
                            additionalItem.FlangeDimensionsNumberOfBolts = dim.FlgNumBolts.Report(2);
                            additionalItem.FlangeDimensionsToBottom = dim.FlgToBottom.Report(2);
                            additionalItem.FlangeDimensionsToTop = dim.FlgToTop.Report();
                        }
                        // Each bushing gets its own item, so its details are stored under that
                        // item's Id rather than shared.
                        data.BushingAdditionalDetailsNameplateItemsDictionary.Add(item.Id, additionalItem);
                            
                    }
                }
        }
      
        /// <summary>
        /// Copies capacitor fields into a cap bank nameplate row. Voltage and kVAR are passed 1 as
        /// the Report argument, and capacitance and percent PF are passed 3. oFields and cbItem are
        /// used without null checks, so callers must pass both.
        /// </summary>
        private void FillCapBankItemHelper(CapacitorBankAdditionalNameplateItem cbItem, CapBankCapacitorFields oFields)
        {
            cbItem.Description = oFields.Description;
            cbItem.Manufacturer = oFields.Mfg;
            cbItem.Voltage = oFields.Voltage.Report(1);
            cbItem.KVar = oFields.kVAR.Report(1);
            cbItem.Capacitance = oFields.CapacitanceInMicroFarads.Report(3);
            cbItem.PercentPf = oFields.PercentPF.Report(3);
        }
        #endregion

        #region SFRA.Summary
        /// <summary>
        /// Adds one summary row per result, in list order. The category label is set only on a row
        /// that starts a new run of standard or custom tests, and on the very first row. For
        /// example, results Standard, Standard, Custom, Standard get labels Standard, empty,
        /// Custom, Standard. Interleaved categories therefore repeat their label. The session date
        /// appears only on the first row. The flag passed by ref is cleared after that row, and it
        /// stays true if the list is empty.
        /// </summary>
        private void ToplevelSummaryHelper(ReportData data, List<SFRATestResult> resultList, DataModel dtaModel, string sessionDate, ref bool firstSessionDate)
        {
            SfraSummaryData dataSummary = null;
            string lastSummaryName = string.Empty;
            foreach (SFRATestResult result in resultList)
            {
                // The category comes only from IsStandardTest, so every non-standard result is
                // grouped as custom.
                string summaryName = result.IsStandardTest ? SR.DtaReport_Summary_Standard : SR.DtaReport_Summary_Custom;
                string firstInCategory = string.Empty;
                // If we are on the first summary test for the session, or we are on the first tesw
                // for this summary type
                if (lastSummaryName != summaryName || firstSessionDate == true)
                    firstInCategory = summaryName;
                lastSummaryName = summaryName;
                // A custom test made in the program has no trace name (only imported traces do);
                // it is labelled by its test identifier, as its plot trace is.
                string dataString = string.IsNullOrEmpty(result.TraceName) ? result.TestReference.TestIdentifier : result.TraceName;
                // Standard tests replace the trace name with a lead description: red-black, then
                // _shorted and _grounded when they are non-empty. For example, red H1, black H2,
                // shorted X1X2 and an empty grounded give "H1-H2_X1X2".
                if (result.IsStandardTest)
                {
                    dataString = result.TestReference.RedLead + "-" + result.TestReference.BlackLead;
                    if (result.TestReference.Shorted != string.Empty)
                        dataString += "_" + result.TestReference.Shorted;
                    if (result.TestReference.Grounded != string.Empty)
                        dataString += "_" + result.TestReference.Grounded;
                }
                // Nameplate is dereferenced directly, so the model must have one. These three
                // values are repeated on every summary row.
                string mfr = dtaModel.Nameplate.MfrForDisplay;
                string serialNumber = dtaModel.Nameplate.SerialNumber;
                string id = dtaModel.Nameplate.SpecialId;
                string date = firstSessionDate == true ? sessionDate : ""; // Only set the date for the header
                string firstInCat = firstInCategory; // already set above
                string dataStr = dataString; // already set above


                // IndexOf scans the list for each row, so this loop is quadratic in the number of
                // results. It also returns the first equal element's position. The test date is
                // converted to local time and formatted with SFRATestResult.DATE_TIME_FORMAT.
                dataSummary = new SfraSummaryData(mfr, serialNumber, id, date, firstInCat, dataStr, result.DateTested_UTC.ToLocalTime().ToString(SFRATestResult.DATE_TIME_FORMAT),resultList.IndexOf(result));

                data.TopLevelSummary.Add(dataSummary);
                
                firstSessionDate = false;
            }
        }
        /// <summary>
        /// The session date is formatted with the parameterless ToString, so its form follows the
        /// current culture. The flag starts true so that only the first summary row receives the
        /// date and a category label.
        /// </summary>
        private void AppendToplevelSummary(ReportData data, DataModel dtaModel, DtaSession dtaSession, List<SFRATestResult> cSelectedTestResults)
        {
            string sessionDate = dtaSession.SessionCreatedDate_UTC.ToLocalTime().ToString();
            bool firstSessionDate = true;
            ToplevelSummaryHelper(data, cSelectedTestResults, dtaModel, sessionDate, ref firstSessionDate);
        }
        #endregion

        #region Notes
        /// <summary>
        /// Renders the RTF into page images and adds them as one notes plot item with a PlotItem
        /// per page. Null, empty or failing rendering returns before the item is created, so the
        /// report never gets an empty notes section.
        /// </summary>
        private static void AppendNotes(ReportData data, DataModel dtaModel, Session parent, String rtf, String header)
        {
            Image[] pages;
            try
            {
                pages = dtaModel.GetPages(rtf);
                if (pages == null || pages.Length == 0)
                    return;
            }
            catch (Exception)
            {
                return;
            }

            Item item = new Item(parent);
            item.Header = header;
            item.ItemType = "NotesPlot";
            AddItem(data, item);

            List<PlotItem> pageItems = new List<PlotItem>();
            foreach (Image page in pages)
            {
                PlotItem pageItem = new PlotItem(item.Id);
                // The pages are disposed at the end of this method. Whatever SetPlot keeps must
                // therefore not depend on the Image staying alive.
                pageItem.SetPlot(page);
                pageItems.Add(pageItem);
            }
            data.PlotItemsDictionary.Add(item.Id, pageItems);

            if (pages != null) DisposeOf(pages);
        }
        #endregion

        #region SFRA.Plots
        /// <summary>
        /// Renders each of the four plot types once. It then appends all composite items, in plot
        /// type order, followed by the separate items. The images are disposed only after both
        /// passes are done, because both passes index into the same lists.
        /// </summary>
        private void AppendSfraResultPlots(ReportData data, DataModel oDataModel, DtaSession oDtaSession, Session oParent, SfraReportContents oContents, List<SFRATestResult> cInternalResults, List<SFRATestResult> cForeignResults)
        {
            Dictionary<ESfraPlotType, List<Image>> coDictImages = new Dictionary<ESfraPlotType, List<Image>>();
            // The order of this array fixes the order of the composite items and the inner order
            // of the separate items.
            ESfraPlotType[] plotTypes = { ESfraPlotType.Magnitude, ESfraPlotType.Phase, ESfraPlotType.Impedance, ESfraPlotType.Ratio };
            foreach (ESfraPlotType ePlotType in plotTypes)
            {
                // Cancelling during rendering returns before any plot item is appended.
                if (ReportProgressDialog.IsCanceled) return;
                List<Image> images = RenderPlotsForPlotType(data, oDataModel, oDtaSession, oParent, oContents, cInternalResults, cForeignResults, ePlotType);
                // Null means that neither a composite nor a separate plot was requested for this
                // type, or that rendering failed. In that case the dictionary has no entry for the
                // type.
                if (images != null)
                    coDictImages.Add(ePlotType, images);
            }

            //
            // Composite Plots
            //
            foreach (ESfraPlotType ePlotType in plotTypes)
            {
                List<Image> images = null;
                // A missing type leaves images null. The composite step still runs for it and
                // appends its item without a picture if the composite plot was requested.
                coDictImages.TryGetValue(ePlotType, out images);
                AppendItemSfraCompositePlot(data, oDataModel, oDtaSession, oParent, oContents, cInternalResults, cForeignResults, images, ePlotType);
            }

            //
            // Separate Plots
            //
            AppendItemSfraIndividualPlots(data, oDataModel, oDtaSession, oParent, oContents, cInternalResults, cForeignResults, coDictImages, plotTypes);

            // Dispose global dictionary data
            foreach (ESfraPlotType ePlotType in plotTypes)
            {
                List<Image> coImages;
                coDictImages.TryGetValue(ePlotType, out coImages);

                // coImages is null for types that were never rendered, so disposal must tolerate a
                // null list.
                DisposeOf(coImages);
                if (coImages != null)
                    coImages.Clear();
            }

        }

        /// <summary>
        /// Decides from the report contents whether this plot type needs a composite plot, separate
        /// plots or both, and renders them in one data model call. It returns null when nothing is
        /// requested, for an unknown type, or when rendering throws. Errors are logged as warnings
        /// and are not rethrown.
        /// </summary>
        private List<Image> RenderPlotsForPlotType(ReportData data, DataModel oDataModel, DtaSession oDtaSession, Session oParent, SfraReportContents oContents, List<SFRATestResult> cInternalResults, List<SFRATestResult> cForeignResults, ESfraPlotType ePlotType)
        {
            bool bRenderComposite = false;
            bool bRenderSeparate = false;
            // Foreign traces are included only when the comparison switch is on and there is at
            // least one foreign result. The composite comparison switch also decides this for
            // separate plots.
            bool bIncludeForeignTraces = oContents.CompositePlot_Comparison.Include && cForeignResults != null && cForeignResults.Count > 0;

            switch (ePlotType)
            {
                case ESfraPlotType.Magnitude:
                    bRenderComposite = oContents.CompositePlot_Magnitude.Include;
                    bRenderSeparate = oContents.Plot_Magnitude.Include;
                    break;
                case ESfraPlotType.Phase:
                    bRenderComposite = oContents.CompositePlot_Phase.Include;
                    bRenderSeparate = oContents.Plot_Phase.Include;
                    break;
                case ESfraPlotType.Impedance:
                    bRenderComposite = oContents.CompositePlot_Impedance.Include;
                    bRenderSeparate = oContents.Plot_Impedance.Include;
                    break;
                case ESfraPlotType.Ratio:
                    bRenderComposite = oContents.CompositePlot_Ratio.Include;
                    bRenderSeparate = oContents.Plot_Ratio.Include;
                    break;
                default:
                    break;
            }

            if (bRenderComposite || bRenderSeparate)
            {
                List<SFRATestResult> cResultsToRender = new List<SFRATestResult>();
                // Internal results go first and foreign ones after them. This keeps internal image
                // indices identical whether or not foreign traces are rendered.
                cResultsToRender.AddRange(cInternalResults);
                if (bIncludeForeignTraces)
                    cResultsToRender.AddRange(cForeignResults);

                try
                {
                    return oDataModel.GetSfraResultPlots(oDtaSession, ePlotType, cResultsToRender, bRenderComposite, bRenderSeparate, false, false);
                }
                catch (Exception ex)
                {
                    _log.Warn(ex.Message);
                }
            }
            return null;
        }

        /// <summary>
        /// Appends the composite plot item for one plot type when that type's composite switch is
        /// on. Its result list matches the one used for rendering, and only the first image is
        /// used. With no images, an empty image list is passed along with the results.
        /// </summary>
        private void AppendItemSfraCompositePlot(ReportData data, DataModel oDataModel, DtaSession oDtaSession, Session oParent, SfraReportContents oContents, List<SFRATestResult> cInternalResults, List<SFRATestResult> cForeignResults,
                                                 List<Image> coImages, ESfraPlotType ePlotType)
        {
            bool bCompositePlot = false;
            bool bIncludeForeignTraces = oContents.CompositePlot_Comparison.Include && cForeignResults != null && cForeignResults.Count > 0;

            switch (ePlotType)
            {
                case ESfraPlotType.Magnitude:
                    bCompositePlot = oContents.CompositePlot_Magnitude.Include;
                    break;
                case ESfraPlotType.Phase:
                    bCompositePlot = oContents.CompositePlot_Phase.Include;
                    break;
                case ESfraPlotType.Impedance:
                    bCompositePlot = oContents.CompositePlot_Impedance.Include;
                    break;
                case ESfraPlotType.Ratio:
                    bCompositePlot = oContents.CompositePlot_Ratio.Include;
                    break;
                default:
                    break;
            }

            if (bCompositePlot)
            {
                List<SFRATestResult> cResultsToRender = new List<SFRATestResult>();
                cResultsToRender.AddRange(cInternalResults);
                if (bIncludeForeignTraces)
                    cResultsToRender.AddRange(cForeignResults);

                SfraPlotDescriptor oCompositeDescriptor = BuildCompositeDescriptor(oDtaSession, bIncludeForeignTraces, ePlotType);
                List<Image> coCompositeImages = new List<Image>();
                // Index 0 is the composite image, since it was requested with the composite flag
                // set.
                if (coImages != null && coImages.Count > 0)
                    coCompositeImages.Add(coImages[0]);

                AppendItemSfraPlotAndResults(data, oDataModel, oDtaSession, oParent, coCompositeImages, cResultsToRender, oCompositeDescriptor);
            }
        }

        /// <summary>
        /// Appends separate plot items grouped by result: for each result in order, one item per
        /// requested plot type. Internal results come first, then foreign ones, the same order that
        /// was used for rendering.
        /// </summary>
        private void AppendItemSfraIndividualPlots(ReportData data, DataModel oDataModel, DtaSession oDtaSession, Session oParent, SfraReportContents oContents, List<SFRATestResult> cInternalResults, List<SFRATestResult> cForeignResults,
                                                   Dictionary<ESfraPlotType, List<Image>> coDictImages, ESfraPlotType[] plotTypes)
        {
            List<SFRATestResult> cAllResults = new List<SFRATestResult>();
            cAllResults.AddRange(cInternalResults);
            cAllResults.AddRange(cForeignResults);

            // The loop index is also the image index, because images were rendered in this same
            // internal-then-foreign order.
            for (int i = 0; i < cAllResults.Count; i++)
            {
                if (ReportProgressDialog.IsCanceled) return;

                SFRATestResult oResult = cAllResults[i];
                foreach (ESfraPlotType ePlotType in plotTypes)
                {
                    bool bCompositePlot = false;
                    bool bSeparatePlot = false;
                    bool bIncludeForeignTraces = oContents.CompositePlot_Comparison.Include && cForeignResults != null && cForeignResults.Count > 0;

                    switch (ePlotType)
                    {
                        case ESfraPlotType.Magnitude:
                            bCompositePlot = oContents.CompositePlot_Magnitude.Include;
                            bSeparatePlot = oContents.Plot_Magnitude.Include;
                            break;
                        case ESfraPlotType.Phase:
                            bCompositePlot = oContents.CompositePlot_Phase.Include;
                            bSeparatePlot = oContents.Plot_Phase.Include;
                            break;
                        case ESfraPlotType.Impedance:
                            bCompositePlot = oContents.CompositePlot_Impedance.Include;
                            bSeparatePlot = oContents.Plot_Impedance.Include;
                            break;
                        case ESfraPlotType.Ratio:
                            bCompositePlot = oContents.CompositePlot_Ratio.Include;
                            bSeparatePlot = oContents.Plot_Ratio.Include;
                            break;
                        default:
                            break;
                    }

                    if (bSeparatePlot)
                    {
                        bool bIsForeignTrace = oResult.IsForeignTrace;

                        // If we're not including foreign traces, don't include them.
                        // But if we ARE including them, then include them.
                        if (bIsForeignTrace == false || (bIsForeignTrace == true && bIncludeForeignTraces == true))
                        {
                            List<SFRATestResult> cCurrentResult = new List<SFRATestResult>();
                            cCurrentResult.Add(oResult);

                            List<Image> coMainSeparateImage = new List<Image>();
                            // Skips the composite image at index 0 when one was rendered. For
                            // example, with the composite on and three results the list is
                            // [composite, r0, r1, r2], so result 1 takes index 2; without the
                            // composite it takes index 1.
                            int plotIndex = bCompositePlot ? i + 1 : i;

                            List<Image> coImages;
                            coDictImages.TryGetValue(ePlotType, out coImages);
                            // When a type has no rendered images, no separate item is appended for
                            // it. The composite step, by contrast, still appends its item in that
                            // case.
                            if (coImages != null)
                            {
                                // An index past the end gives an empty image list, but the item
                                // and its result are still appended.
                                if (plotIndex < coImages.Count)
                                    coMainSeparateImage.Add(coImages[plotIndex]);

                                SfraPlotDescriptor oSeparateDescriptor = BuildSeparateDescriptor(oDtaSession, oResult.TestReference.TestIdentifier, bIsForeignTrace, ePlotType);
                                AppendItemSfraPlotAndResults(data, oDataModel, oDtaSession, oParent, coMainSeparateImage, cCurrentResult, oSeparateDescriptor);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Analysis
        /// <summary>
        /// Adds the dB difference plot and the correlation values only when exactly two analysis
        /// results are given. Each output also needs its own content switch. With any other count,
        /// neither is added.
        /// </summary>
        private void AppendItemDataAnalysis(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session session, SfraReportContents contents, List<SFRATestResult> AnalysisResults)
        {
            // Return if this item is being killed
            if (ReportProgressDialog.IsCanceled) return;

            bool bCorrelationValues = contents.Correlations.Include && AnalysisResults.Count == 2;

            if (contents.Plot_dBDifference.Include && AnalysisResults.Count == 2)
            {
                // The difference plot draws the session's own analysis traces, not the
                // AnalysisResults list; the list only gates whether the plot is added.
                List<SFRATestResult> originalTraces = dtaSession.SFRAAnalysisTraces;
                SfraPlotDescriptor analyticalPlotDescriptor = BuildAnalyticalPlotDescriptor(ESfraPlotType.DifferenceDecibels);
                AppendItemSfraComparisonPlotAndResults(data, dtaModel, dtaSession, session, originalTraces, analyticalPlotDescriptor);
            }

            if (bCorrelationValues)
            {
                Item item = new Item(session);
                item.ItemType = "SFRACorrelationValues";
                item.Header = "$Correlation Values";
                item.Note = null;
                AddItem(data, item);

                // The correlation item always has a single row. That row copies the band limits,
                // results, calc limits and differential limits straight from the session.
                List<CorrelationDataItem> ItemDataRows = new List<CorrelationDataItem>();
                // item data
                CorrelationDataItem cDataItem = new CorrelationDataItem(item.Id);
                cDataItem.BandLimits = dtaSession.SFRACorrelationBandLimit;
                cDataItem.Results = dtaSession.SFRACorrelationResults;
                cDataItem.CalcLimits = dtaSession.SFRACorrelationCalcLimits;
                cDataItem.DiffLimits = dtaSession.SFRADifferentialLimits;
                ItemDataRows.Add(cDataItem);

                data.SFRACorrelationValuesItemsDictionary.Add(item.Id, ItemDataRows);
            }
        }
        #endregion

        /// <summary>
        /// Adds a leakage channel plot followed by a values item. This needs the LeakageChannel
        /// switch, more than one analysis result, and at least one result marked as the leakage
        /// baseline. If the analysis returns null or reports failure, nothing is added.
        /// </summary>
        private void AppendItemLeakageAnalysis(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session session, SfraReportContents contents, List<SFRATestResult> AnalysisResults)
        {
            // Return if this item is being killed
            if (ReportProgressDialog.IsCanceled) return;

            bool bLeakageChannelValues = contents.LeakageChannel.Include && AnalysisResults.Count > 1;
            // do not include L/C if we arent selcted
            if (!bLeakageChannelValues) return;

            bool bLAAvailable = false;

            // Any baseline among the results is enough to run the analysis, so the loop only has
            // to set the flag.
            foreach (var result in AnalysisResults)
                if (result.IsLeakageAnaylsisBaseline)
                    bLAAvailable = true;


            if (bLAAvailable && AnalysisResults.Count > 1)
            {
                var laResults = Obsaro.SfraCommon.Util.LeakageAnalysisHelper.PerformLeakageAnalysis(AnalysisResults);

                if (laResults != null && laResults.AlgorithmSuccess)
                {
                    SfraPlotDescriptor leakageChannelPlotDescriptor = BuildLeakageChannelPlotDescriptor(ESfraPlotType.Magnitude);
                    // The plot is appended before the values item, so it comes first in the
                    // report.
                    AppendItemSfraLeakageChannelPlotAndResults(data, dtaModel, dtaSession, session, AnalysisResults, leakageChannelPlotDescriptor);

                    Item item = new Item(session);
                    item.ItemType = "SFRALeakageChannelValues";
                    item.Header = "$Leakage Analysis";
                    item.Note = null;
                    AddItem(data, item);

                    List<SfraLeakageAnalysis> ItemDataRows = new List<SfraLeakageAnalysis>();
                    // item data
                    SfraLeakageAnalysis cDataItem = new SfraLeakageAnalysis(item.Id);
                    // Frequencies and slopes are passed 2 as the Report argument, and the two
                    // differences are passed 4.
                    cDataItem.StartFrequency = laResults.StartFrequency.Report(2);
                    cDataItem.StopFrequency = laResults.StopFrequency.Report(2);
                    cDataItem.MidpointSample = laResults.SampleMidpointFrequency.Report(2);
                    cDataItem.MidpointComputed = laResults.ActualMidpointFrequency.Report(2);
                    cDataItem.SlopeAtStart = laResults.StartFrequencySlope.Report(2);
                    cDataItem.SlopeAtEnd = laResults.StopFrequencySlope.Report(2);
                    cDataItem.DifferenceSample = laResults.CriticalSampleDifference.Report(4);
                    cDataItem.Difference = laResults.CriticalInterpolatedDifference.Report(4);
                    ItemDataRows.Add(cDataItem);

                    data.SFRALeakageAnalysisItemsDictionary.Add(item.Id, ItemDataRows);
                }
            }


        }

        #region SfraPlotDescriptors
        /*
         * Composite
         * startDate - endDate (SFRA Composite Plot Title) (and overlay plot if comparison)
         * Plot Type (Magnitude, Impedance, etc)
         * */
        private static SfraPlotDescriptor BuildCompositeDescriptor(DtaSession dtaSession, bool bIncludeForeignTraces, ESfraPlotType ePlotType)
        {
            SfraPlotDescriptor oDescriptor = new SfraPlotDescriptor();

            oDescriptor.SfraPlotType = ePlotType;
            // The header spans from session creation to the last test, both converted to local
            // time and formatted as date and time.
            string startDateString = string.Format("{0} - {1}", dtaSession.SessionCreatedDate_UTC.ToLocalTime().Report(DateTimeExtensions.Format.DateTime), dtaSession.LastTestDate_UTC.ToLocalTime().Report(DateTimeExtensions.Format.DateTime));

            // When foreign traces were included, the overlay comparison header is used so the
            // title shows that another data set is overlaid.
            if (bIncludeForeignTraces)
                oDescriptor.Header = SR.DtaReport_PlotItem_OverlayComparison(startDateString);
            else
                oDescriptor.Header = SR.DtaReport_PlotItem_Overlay(startDateString);

            // The plot type label is localized through the data model's enum localizer.
            oDescriptor.Label = Dta7DataModelLib.Localizer.EnumString(typeof(ESfraPlotType), ePlotType);

            return oDescriptor;
        }
        #endregion

    }
}
