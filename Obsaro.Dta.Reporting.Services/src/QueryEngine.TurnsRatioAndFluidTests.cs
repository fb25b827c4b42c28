/*
 * Builds three kinds of report sections (oil quality, turns ratio and insulating fluid tests) from
 * the apparatus data in a session. Each method creates an Item under the parent session and maps
 * every test record into a row object, with most values turned into text by Report(). The item is
 * registered with AddItem, and its rows are stored in a ReportData dictionary keyed by the item's
 * Id, only when at least one row results. Notes, IWC rows and expert system messages attach to
 * that same Id afterwards. For turns ratio tests, the item type, header and column labels depend
 * on the apparatus type and the winding pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.Extensions;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;

namespace Obsaro.Dta.Reporting.Services
{
    internal partial class QueryEngine
    {
        /// <summary>
        /// Breaker controls and surge arresters get no oil quality section at all. Cables and
        /// terminations are handed to QueryCablesAndTerminations with the same data, model, session
        /// and parent, so anything it adds lands in the same report. Every other apparatus type is
        /// read from InsulatingFluidOilQuality.
        /// </summary>
        private void AppendItemOilQualityTests(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            if (new List<EApparatus> { EApparatus.BreakerControl, EApparatus.SurgeArrester }.Contains(dtaModel.ApparatusType))
            {
                return;
            }

            if (dtaModel.ApparatusType == EApparatus.CablesAndTerminations)
            {
                var queryCablesAndTerminations = new QueryCablesAndTerminations(data, dtaModel, dtaSession, parent);
                queryCablesAndTerminations.QueryOilQualityTests();
                return;
            }

            // A null collection means no section is produced.
            var insulatingFluidOilQualityTests = dtaSession.Apparatus.InsulatingFluidOilQuality;
            if (insulatingFluidOilQualityTests != null)
            {
                // The item is built before the rows so that each row can carry its Id, but it only
                // reaches the report if the filtered list below turns out non-empty.
                var item = new Item(parent)
                {
                    ItemType = "OilQualityTests",
                    Header = SR.DtaReport_OilQualityTests
                };

                // Records whose reported description is null or empty are dropped, and that
                // description becomes the row's Location. A session whose records all lack a
                // description therefore yields no section.
                var oilQualityTestItems = insulatingFluidOilQualityTests
                    .Where(ift => !string.IsNullOrEmpty(ift.Description.Report()))
                    .Select(ift =>
                    new OilQualityTestItem(item.Id)
                    {
                        Location = ift.Description.Report(),
                        Color = ift.Color,
                        SpecificGravity = ift.SpecificGravity.Report(),
                        AstmD1816 = ift.ASTMd1816.Report(),
                        AstmD877 = ift.ASTMd877.Report(),
                        PercentagePfAt25C = ift.PercentPf25c.Report(),
                        PercentagePfAt100C = ift.PercentPf100c.Report(),
                        WaterContent = ift.WaterContent.Report(),
                        NeutralNumber = ift.NeutralNum.Report(),
                        Ift = ift.IFT.Report(),
                        PP10ml = ift.PartPerMl.Report()
                    }).ToList();

                // Registering only non-empty results keeps empty headers out of the report.
                // Dictionary.Add throws if the Id is already a key, so each item must have an Id
                // not used before in this dictionary.
                if (oilQualityTestItems.Count() > 0)
                {
                    AddItem(data, item);
                    data.OilQualityTestItemsDictionary.Add(item.Id, oilQualityTestItems);
                }
            }
        }

        /// <summary>
        /// For every apparatus type except autotransformers without tertiary and induction
        /// regulators, only the default HighToLow pair produces a section. Those two types also
        /// accept LowToTertiary and HighToTertiary and put the pair's text in the header.
        /// </summary>
        private void AppendItemTurnsRatioTests(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent, bool includeNotes, EWindingPairs windingPairs = EWindingPairs.HighToLow)
        {
            // When one of the early returns below fires, this item is simply abandoned and nothing
            // is added to the report.
            var item = new Item(parent);
            switch (dtaModel.ApparatusType)
            {
                // ltb
                case EApparatus.ReactorInductorLTB:
                    {
                        // LTB reactors reuse the breaker item type, so they are laid out like
                        // breaker turns ratio tests.
                        if (windingPairs != EWindingPairs.HighToLow) return;
                        item.ItemType = "BreakerTurnsRatioTests";
                        item.Header = SR.DtaReport_TurnsRatioTests;
                        break;
                    }
                // potential transformer
                case EApparatus.PotentialTransformerGround:
                case EApparatus.PotentialTransformer:
                    {
                        if (windingPairs != EWindingPairs.HighToLow) return;
                        item.ItemType = "PotentialTransformerTurnsRatioTests";
                        item.Header = SR.DtaReport_TurnsRatioTests;
                        break;
                    }
                // breaker
                case EApparatus.Breaker:
                    {
                        if (windingPairs != EWindingPairs.HighToLow) return;
                        item.ItemType = "BreakerTurnsRatioTests";
                        item.Header = SR.DtaReport_TurnsRatioTests;
                        break;
                    }
                // autotransformer, induction regulator
                case EApparatus.AutotransformerWithoutTertiary:
                case EApparatus.InductionRegulator:
                    {
                        item.ItemType = "TurnsRatioTests";
                        // The bracketed header shows which winding pair the section covers, since
                        // one apparatus can have several of these sections.
                        item.Header = string.Format(SR.DtaReport_TurnsRatioTestBracketedNumber,
                            windingPairs.Report());
                        break;
                    }
                default:
                    {
                        if (windingPairs != EWindingPairs.HighToLow) return;
                        item.ItemType = "TurnsRatioTests";
                        item.Header = SR.DtaReport_TurnsRatioTests;
                        break;
                    }
            }

            // The test list is filtered by winding pair, so each call covers only the tests of one
            // pair.
            var turnsRatioTests = dtaModel.GetTurnsRatioTestList(dtaSession, windingPairs);
            var conns = dtaSession.Apparatus.TurnsRatioConnections;
            var windings = dtaSession.Apparatus.TurnsRatioNameplate;
            var trnsFrmrNmPlt = dtaModel.Nameplate as TransformerNameplate;
            // The winding types start as HV and LV and are reassigned per pair below. When the
            // nameplate is not a TransformerNameplate, the cast gives null and every winding type
            // is empty.
            var w1 = trnsFrmrNmPlt == null ? string.Empty : trnsFrmrNmPlt.HVWindingDetails.WindingType.Report();
            var w2 = trnsFrmrNmPlt == null ? string.Empty : trnsFrmrNmPlt.LVWindingDetails.WindingType.Report();
            var w1Hdr = string.Empty;
            var w2Hdr = string.Empty;
            var np1Hdr = string.Empty;
            var np2Hdr = string.Empty;
            // Picks winding types, winding headers and nameplate column labels for the pair. For a
            // pair value not handled here, all four headers stay empty and the HV/LV winding types
            // set above remain.
            switch (windingPairs)
            {
                case EWindingPairs.HighToLow:
                    {
                        w1 = trnsFrmrNmPlt == null ? string.Empty : trnsFrmrNmPlt.HVWindingDetails.WindingType.Report();
                        w2 = trnsFrmrNmPlt == null ? string.Empty : trnsFrmrNmPlt.LVWindingDetails.WindingType.Report();
                        // Voltage regulators show no winding headers, and their single nameplate
                        // column is labelled with the SV voltage header instead of HV/LV.
                        w1Hdr = dtaModel.ApparatusType == EApparatus.VoltageRegulator ? string.Empty : SR.DtaReport_ObsaroRatioTests_HVWinding;
                        w2Hdr = dtaModel.ApparatusType == EApparatus.VoltageRegulator ? string.Empty : SR.DtaReport_ObsaroRatioTests_LVWinding;
                        switch (dtaModel.ApparatusType)
                        {
                            case EApparatus.Breaker:
                            // ltb
                            case EApparatus.ReactorInductorLTB:
                                {
                                    // Breakers and LTBs label the nameplate columns with CT
                                    // current headers rather than voltages.
                                    np1Hdr = SR.TTR_HV_CT_LTB_CurrentHeader;
                                    np2Hdr = SR.TTR_LV_CT_LTB_CurrentHeader;
                                    break;
                                }
                            case EApparatus.VoltageRegulator:
                                {
                                    // Only one label is set, so np2Hdr stays empty. This matches
                                    // the rows below, where a voltage regulator shows NPVolt2 in
                                    // the first voltage column and leaves the second blank.
                                    np1Hdr = SR.TTR_SVVoltageHeader;
                                    break;
                                }
                            default:
                                {
                                    np1Hdr = SR.TTR_HVVoltageHeader;
                                    np2Hdr = SR.TTR_LVVoltageHeader;
                                    break;
                                }
                        }
                        break;
                    }
                case EWindingPairs.LowToTertiary:
                    {
                        w1 = trnsFrmrNmPlt == null ? string.Empty : trnsFrmrNmPlt.LVWindingDetails.WindingType.Report();
                        w2 = trnsFrmrNmPlt == null ? string.Empty : trnsFrmrNmPlt.TVWindingDetails.WindingType.Report();
                        w1Hdr = SR.DtaReport_ObsaroRatioTests_LVWinding;
                        w2Hdr = SR.DtaReport_ObsaroRatioTests_TVWinding;
                        np1Hdr = SR.TTR_LVVoltageHeader;
                        np2Hdr = SR.TTR_TVVoltageHeader;
                        break;
                    }
                case EWindingPairs.HighToTertiary:
                    {
                        w1 = trnsFrmrNmPlt == null ? string.Empty : trnsFrmrNmPlt.HVWindingDetails.WindingType.Report();
                        w2 = trnsFrmrNmPlt == null ? string.Empty : trnsFrmrNmPlt.TVWindingDetails.WindingType.Report();
                        w1Hdr = SR.DtaReport_ObsaroRatioTests_HVWinding;
                        w2Hdr = SR.DtaReport_ObsaroRatioTests_TVWinding;
                        np1Hdr = SR.TTR_HVVoltageHeader;
                        np2Hdr = SR.TTR_TVVoltageHeader;
                        break;
                    }
            }
            // A null test list adds nothing, not even the header item.
            if (turnsRatioTests != null)
            {
                // Each test becomes one row. The apparatus-level values (serial number, accuracy,
                // manufacturer, winding types, headers and connections) are repeated on every row,
                // so windings and conns are dereferenced once per test. Connections pair fields as
                // 1–3, 2–4, 5–7, 6–8, 9–11 and 10–12. For example, Connection1 "H1" and
                // Connection3 "H2" give Connections1 "H1 - H2". Both CalculatedRatio and Cal hold
                // the same reported value, and cUnrated ratings are excluded from the automatic
                // and manual columns.
                var turnsRatioTestItems = turnsRatioTests
                    .Select(trt =>
                    new TurnsRatioTestItem(item.Id)
                    {
                        SerialNumber = windings.TurnsRatioFields.SerialNumber, // apparatus
                        Accuracy = windings.TurnsRatioFields.Accuracy, // apparatus
                        Manufacturer = windings.TurnsRatioFields.Manufacturer, // apparatus
                        PriWinding = w1,
                        SecWinding = w2,
                        // special cases for headers
                        PriWindingHeader = w1Hdr, // header for winding - does not apply to SV
                        SecWindingHeader = w2Hdr,
                        Np1Label = np1Hdr,
                        Np2Label = np2Hdr,
                        Connections1 = conns.ConnectionFields.Connection1 + " - " + conns.ConnectionFields.Connection3,
                        Connections4 = conns.ConnectionFields.Connection2 + " - " + conns.ConnectionFields.Connection4,
                        Connections2 = conns.ConnectionFields.Connection5 + " - " + conns.ConnectionFields.Connection7,
                        Connections5 = conns.ConnectionFields.Connection6 + " - " + conns.ConnectionFields.Connection8,
                        Connections3 = conns.ConnectionFields.Connection9 + " - " + conns.ConnectionFields.Connection11,
                        Connections6 = conns.ConnectionFields.Connection10 + " - " + conns.ConnectionFields.Connection12,

                        Tap1 = trt.RatioFields.TapPosition1,
                        Tap1NpVoltage =
                            (dtaModel.ApparatusType == EApparatus.VoltageRegulator ? trt.RatioFields.NPVolt2 : trt.RatioFields.NPVolt1).Report(),
                        Tap2 = trt.RatioFields.TapPosition2,
                        Tap2NpVoltage =
                            dtaModel.ApparatusType == EApparatus.VoltageRegulator ? "" : trt.RatioFields.NPVolt2.Report(),
                        CalculatedRatio = trt.RatioFields.CalculatedRatio.Report(),
                        WindingId = trt.RatioFields.WindingId,
                        NpAmps1 = trt.RatioFields.NPAmp1.Report(),
                        NpAmps2 = trt.RatioFields.NPAmp2.Report(),
                        Tap = trt.RatioFields.WindingTap,
                        Cal = trt.RatioFields.CalculatedRatio.Report(),
                        Ratio1 = trt.RatioFields.Ratio1.Report(),
                        Ratio2 = trt.RatioFields.Ratio2.Report(),
                        Ratio3 = trt.RatioFields.Ratio3.Report(),
                        MinLim = trt.RatioFields.MinLimit.Report(),
                        MaxLim = trt.RatioFields.MaxLimit.Report(),
                        IrAuto = trt.RatioFields.ExpertSystemRating.Report().Exclude(cUnrated),
                        IrManual = trt.RatioFields.TesterRating.Report().Exclude(cUnrated)
                    }).ToList();
                // As with oil quality, the item and its rows are registered only when the list is
                // non-empty.
                if (turnsRatioTestItems.Count() > 0)
                {
                    AddItem(data, item);
                    data.TurnsRatioTestItemsDictionary.Add(item.Id, turnsRatioTestItems);
                    if (includeNotes)
                    {
                        // Only tests with a non-empty note produce a NoteItem, each labelled with
                        // the localized note caption. All of them share this item's Id.
                        var noteItems = turnsRatioTests
                            .Where(test => !string.IsNullOrEmpty(test.RatioFields.Note))
                            .Select(test => new NoteItem(item.Id, SR.DtaReport_Note, test.RatioFields.Note)).ToList();
                        if (noteItems.Count > 0)
                        {
                            data.NoteItemsDictionary.Add(item.Id, noteItems);
                        }
                    }
                    // Expert system messages are added after the rows and notes and are based on
                    // the full, unfiltered test list.
                    AppendExpertSystemMessages(turnsRatioTests, item, data);
                }
            }
        }

        /// <summary>
        /// Unlike the oil quality method, this one has no apparatus type checks and does not filter
        /// records. The includeIwc and includeNotes flags only control the extra IWC and note
        /// entries attached to the item.
        /// </summary>
        private void AppendItemInsulationFluidTests(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent, bool includeIwc, bool includeNotes)
        {
            var item = new Item(parent);
            item.ItemType = "InsulationFluidTests";
            item.Header = SR.DtaReport_InsulatingFluidTests;
            // A null collection leaves the item unregistered and produces no section.
            var insFluidTests = dtaSession.Apparatus.InsulatingFluidTests; // Product Specific query
            if (insFluidTests != null)
            {
                // Every record becomes a row, including records with an empty sample location. The
                // power factor correction is shown through FormatLossDisplay rather than Report(),
                // and cUnrated ratings are excluded as in the turns ratio rows.
                var insulationFluidTestItems = insFluidTests
                    .Select(ift =>
                    new InsulatingFluidTestItem(item.Id)
                    {
                        SampleLocation = ift.SampleLocation,
                        DegreesCelcius = ift.LiquidTemp.Report(), // sample temperature
                        Voltage = ift.TestkV.Report(),
                        Current = ift.mA.Report(),
                        Wattage = ift.Watts.Report(),
                        PercentagePfCorrection = ift.PfcAsLossFactorDisplay.FormatLossDisplay(),
                        CorrectionFactor = ift.CorrectionFactor.Report(),
                        IrAuto = ift.ExpertSystemRating.Report().Exclude(cUnrated),
                        IrManual = ift.TesterRating.Report().Exclude(cUnrated)
                    })
                    .ToList();

                // NoteItemsDictionary is shared with the turns ratio section, so the rule that
                // item Ids must not repeat applies across both kinds of sections.
                if (insulationFluidTestItems.Count() > 0)
                {
                    AddItem(data, item);
                    data.InsulatingFluidTestItemsDictionary.Add(item.Id, insulationFluidTestItems);
                    if (includeIwc)
                    {
                        // One IWC entry is made per test, whatever its IwcData holds, in the same
                        // order as the rows above.
                        var iwcItems = insFluidTests.Select(test => new IwcItem(item.Id, test.IwcData)).ToList();
                        if (iwcItems.Count > 0)
                        {
                            data.IwcItemsDictionary.Add(item.Id, iwcItems);
                        }
                    }
                    if (includeNotes)
                    {
                        // Notes follow the same rule as for turns ratio tests: blank notes are
                        // skipped, and the rest are stored under this item's Id.
                        var noteItems = insFluidTests
                            .Where(test => !string.IsNullOrEmpty(test.Note))
                            .Select(test => new NoteItem(item.Id, SR.DtaReport_Note, test.Note)).ToList();
                        if (noteItems.Count > 0)
                        {
                            data.NoteItemsDictionary.Add(item.Id, noteItems);
                        }
                    }
                    // Messages are gathered from every fluid test record, after rows, IWC entries
                    // and notes are in place.
                    AppendExpertSystemMessages(insFluidTests, item, data);
                }
            }
        }
    }
}
