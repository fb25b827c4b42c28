/*
 * Builds one report section of ratio test rows for a single winding pair of a DTA session, and
 * registers it in the ReportData dictionaries under the section's Id, with optional IWC and note
 * rows. The apparatus type picks the item type and header. Every apparatus except the LTC and DETC
 * power transformers yields output only for the HighToLow pair. The winding pair then picks which
 * nameplate winding types and column headers label the rows. If the test list, connections or
 * windings lookup returns null, or the test list gives no rows, nothing is added to the report.
 */
using System;
using System.Linq;
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.Extensions;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;

namespace Obsaro.Dta.Reporting.Services
{
   internal partial class QueryEngine
   {
        /// <summary>
        /// Reads from dtaModel and dtaSession, hangs the new section under parent, and writes only
        /// into data; includeIwc and includeNotes control whether the extra per-section collections
        /// are filled.
        /// </summary>
        private void AppendItemObsaroRatioTests(ReportData data, DataModel dtaModel, DtaSession dtaSession,
                                       Session parent, bool includeIwc, bool includeNotes, EWindingPairs winding)
        {
            // The item is created before the apparatus checks, so an early return simply drops it
            // without it ever reaching the report.
            var item = new Item(parent);
            switch (dtaModel.ApparatusType)
            {
                case EApparatus.CurrentTransformer:
                    if (winding != EWindingPairs.HighToLow)
                    {
                        return;
                    }
                    item.ItemType = "CurrentTransformerObsaroRatioTests";
                    item.Header = LocalizedStrings.SR.DtaReport_ObsaroRatioTests;
                    break;
                case EApparatus.Breaker:
                    if (winding != EWindingPairs.HighToLow)
                    {
                        return;
                    }
                    item.ItemType = "BreakerObsaroRatioTests";
                    item.Header = LocalizedStrings.SR.DtaReport_ObsaroRatioTests;
                    break;
                case EApparatus.PotentialTransformer:
                case EApparatus.VoltageDivider:
                    if (winding != EWindingPairs.HighToLow)
                    {
                        return;
                    }
                    item.ItemType = "PotentialTransformerObsaroRatioTests";
                    item.Header = LocalizedStrings.SR.DtaReport_ObsaroRatioTests;
                    break;
                // The tap-changer transformer types accept any winding pair and put the pair's
                // report text into the header, so that several sections from one session can be
                // told apart.
                case EApparatus.PowerTransformerLTC:
                case EApparatus.PowerTransformerDETC:
                    item.ItemType = "ObsaroRatioTests";
                    item.Header = string.Format(LocalizedStrings.SR.DtaReport_ObsaroRatioTestBracketedNumber, winding.Report());
                    break;
                default:
                    if (winding != EWindingPairs.HighToLow)
                    {
                        return;
                    }
                    item.ItemType = "ObsaroRatioTests";
                    item.Header = LocalizedStrings.SR.DtaReport_ObsaroRatioTests;
                    break;
            }

            // All three lookups are keyed by session and winding pair, and rows are built only
            // when all three are non-null.
            var ratios = dtaModel.GetObsaroRatioTestList(dtaSession, winding);
            var conns = dtaModel.GetObsaroRatioConnections(dtaSession, winding);
            var windings = dtaModel.GetObsaroRatioWindings(dtaSession, winding);
            // The cast gives null when the nameplate is not a TransformerNameplate, and the
            // winding type labels then fall back to empty strings.
            var nameplate = dtaModel.Nameplate as TransformerNameplate;

            
            // These HV/LV defaults survive only for a winding value that the switch below does not
            // handle, and in that case the headers stay empty.
            var w1 = nameplate == null ? string.Empty : nameplate.HVWindingDetails.WindingType.Report();
            var w2 = nameplate == null ? string.Empty : nameplate.LVWindingDetails.WindingType.Report();

            
            var w1Hdr = string.Empty;
            var w2Hdr = string.Empty;
            var np1Hdr = string.Empty;
            var np2Hdr = string.Empty;


            switch (winding)
            {
                case EWindingPairs.HighToLow:
                    w1 = nameplate == null ? string.Empty : nameplate.HVWindingDetails.WindingType.Report();
                    w2 = nameplate == null ? string.Empty : nameplate.LVWindingDetails.WindingType.Report();

                    // A voltage regulator gets blank winding headers and only an SV voltage label;
                    // np2Hdr stays empty for it.
                    w1Hdr = dtaModel.ApparatusType == EApparatus.VoltageRegulator ? string.Empty : LocalizedStrings.SR.DtaReport_ObsaroRatioTests_HVWinding;
                    w2Hdr = dtaModel.ApparatusType == EApparatus.VoltageRegulator ? string.Empty : LocalizedStrings.SR.DtaReport_ObsaroRatioTests_LVWinding;

                    switch (dtaModel.ApparatusType)
                    {
                        case EApparatus.Breaker:
                            np1Hdr = LocalizedStrings.SR.TTR_HVCurrentHeader;
                            np2Hdr = LocalizedStrings.SR.TTR_LVCurrentHeader;
                            break;
                        case EApparatus.VoltageRegulator:
                            np1Hdr = LocalizedStrings.SR.TTR_SVVoltageHeader;
                            break;
                        case EApparatus.CurrentTransformer:
                            np1Hdr = LocalizedStrings.SR.TTR_HVCurrentHeader;
                            np2Hdr = LocalizedStrings.SR.TTR_LVCurrentHeader;
                            break;
                        default:
                            np1Hdr = LocalizedStrings.SR.TTR_HVVoltageHeader;
                            np2Hdr = LocalizedStrings.SR.TTR_LVVoltageHeader;
                            break;
                    }
                    break;
                // The tertiary pairs always use voltage labels, whatever the apparatus type.
                case EWindingPairs.LowToTertiary:
                    w1 = nameplate == null ? string.Empty : nameplate.LVWindingDetails.WindingType.Report();
                    w2 = nameplate == null ? string.Empty : nameplate.TVWindingDetails.WindingType.Report();
                    w1Hdr = LocalizedStrings.SR.DtaReport_ObsaroRatioTests_LVWinding;
                    w2Hdr = LocalizedStrings.SR.DtaReport_ObsaroRatioTests_TVWinding;
                    np1Hdr = LocalizedStrings.SR.TTR_LVVoltageHeader;
                    np2Hdr = LocalizedStrings.SR.TTR_TVVoltageHeader;

                    break;
                case EWindingPairs.HighToTertiary:
                    w1 = nameplate == null ? string.Empty : nameplate.HVWindingDetails.WindingType.Report();
                    w2 = nameplate == null ? string.Empty : nameplate.TVWindingDetails.WindingType.Report();
                    w1Hdr = LocalizedStrings.SR.DtaReport_ObsaroRatioTests_HVWinding;
                    w2Hdr = LocalizedStrings.SR.DtaReport_ObsaroRatioTests_TVWinding;
                    np1Hdr = LocalizedStrings.SR.TTR_HVVoltageHeader;
                    np2Hdr = LocalizedStrings.SR.TTR_TVVoltageHeader;


                    break;
            }
            if (ratios != null &&
                conns != null &&
                windings != null)
            {

                // The tap is TapPosition1 if it is non-empty, else TapPosition2 if that is
                // non-empty, else WindingTap; for example "" and "5R" give "5R". The connection
                // fields are paired as 1-3, 5-7 and 9-11 into Connections1 to 3, and as 2-4, 6-8
                // and 10-12 into Connections4 to 6. NPVolt values are divided by 1000.0, so 13800
                // becomes 13.8 before Report(2). For a voltage regulator, DetcNpVoltage takes
                // NPVolt2 and LtcNpVoltage is left empty. Cal and CalculatedRatio carry the same
                // value, and both ratings drop the cUnrated text.
                var results = ratios.Select(test => new {test, tap = string.IsNullOrEmpty(test.RatioFields.TapPosition1)
                    ? string.IsNullOrEmpty(test.RatioFields.TapPosition2) ? 
                        test.RatioFields.WindingTap : test.RatioFields.TapPosition2 : test.RatioFields.TapPosition1}).Select(a =>
                        new ObsaroRatioTestItem(item.Id)
                        {
                            TrueCap = windings.DRCapWindingFields.TrueCap.Report(),
                        Accuracy = windings.DRCapWindingFields.Accuracy,
                        PriWinding = w1,
                        SecWinding = w2,
                        PriWindingHeader = w1Hdr,
                        SecWindingHeader = w2Hdr,
                        Connections1 = conns.ConnectionFields.Connection1 + " - " + conns.ConnectionFields.Connection3,
                        Connections4 = conns.ConnectionFields.Connection2 + " - " + conns.ConnectionFields.Connection4,
                        Connections2 = conns.ConnectionFields.Connection5 + " - " + conns.ConnectionFields.Connection7,
                        Connections5 = conns.ConnectionFields.Connection6 + " - " + conns.ConnectionFields.Connection8,
                        Connections3 = conns.ConnectionFields.Connection9 + " - " + conns.ConnectionFields.Connection11,
                        Connections6 = conns.ConnectionFields.Connection10 + " - " + conns.ConnectionFields.Connection12,
                        DetcLtc = (dtaModel.BuildCombinedDETC_LTCLabel(a.test.RatioFields.TapChangers)),
                        DetcNpVoltage = dtaModel.ApparatusType == EApparatus.VoltageRegulator ? (a.test.RatioFields.NPVolt2 / 1000.0).Report(2) : (a.test.RatioFields.NPVolt1 / 1000.0).Report(2),
                        LtcNpVoltage = dtaModel.ApparatusType == EApparatus.VoltageRegulator ? "" : (a.test.RatioFields.NPVolt2 / 1000.0).Report(2),
                        Np1Label = np1Hdr,
                        Np2Label = np2Hdr ,
                        Cal = a.test.RatioFields.CalculatedRatio.Report(),
                        WindingId = a.test.RatioFields.WindingId,
                        NpAmps1 = a.test.RatioFields.NPAmp1.Report(),
                        Tap = a.tap,
                        NpAmps2 = a.test.RatioFields.NPAmp2.Report(),
                        CalculatedRatio = a.test.RatioFields.CalculatedRatio.Report(),
                        TestVoltage = a.test.RatioFields.TestkV.Report(), 
                        Ratio1 = a.test.RatioFields.Ratio1.Report(),
                        Ratio2 = a.test.RatioFields.Ratio2.Report(),
                        Ratio3 = a.test.RatioFields.Ratio3.Report(), 
                        MinLim = a.test.RatioFields.MinLimit.Report(),
                        MaxLim = a.test.RatioFields.MaxLimit.Report(),
                        IrAuto = a.test.RatioFields.ExpertSystemRating.Report().Exclude(cUnrated),
                        IrManual = a.test.RatioFields.TesterRating.Report().Exclude(cUnrated),
                        });
                // The list is materialized so the lazy query runs once; the count check then
                // decides whether the section appears at all.
                var items = results.ToList();
                if (items.Count() > 0)
                {
                    // The section is added first, and its Id then keys the ratio rows and any IWC
                    // and note rows that follow.
                    AddItem(data, item);
                    data.ObsaroRatioTestItemsDictionary.Add(item.Id, items);
                    if (includeIwc)
                    {
                        // Flattens every test's IwcData into one IwcItem per entry, all tagged
                        // with this section's Id; tests with no IWC entries contribute nothing.
                        var iwcItems = ratios.SelectMany(test => test.IwcData, (test, i) => new IwcItem(item.Id,i)).ToList();
                        if (iwcItems.Count() > 0)
                        {
                            // The IWC entry is added only when at least one IWC row exists, so
                            // sections without IWC data have no key here.
                            data.IwcItemsDictionary.Add(item.Id, iwcItems);
                        }
                    }

                    if (includeNotes)
                    {
                        // Tests with a null or empty note are skipped, and each remaining note
                        // gets the same localized label.
                        var noteItems = ratios.Where(test => !string.IsNullOrEmpty(test.RatioFields.Note)).Select(test =>
                            new NoteItem(item.Id, LocalizedStrings.SR.DtaReport_Note, test.RatioFields.Note)).ToList();
                        if (noteItems.Count() > 0)
                        {
                            // As with IWC, the notes dictionary gets a key only for sections that
                            // have at least one note.
                            data.NoteItemsDictionary.Add(item.Id, noteItems);
                        }
                    }

                    // Expert-system messages are built from the full test list, and only for a
                    // section that was actually added.
                    AppendExpertSystemMessages(ratios, item, data);
                }
            }
        }
    }
}
