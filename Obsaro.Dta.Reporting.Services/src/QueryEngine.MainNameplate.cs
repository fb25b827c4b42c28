/*
 * Builds the main nameplate section of a report for one test session. AppendItemMainNameplate
 * creates a "MainNameplate" item under the given parent and registers it with AddItem. It then
 * switches on the model's apparatus type. Most cases cast the model's nameplate to the matching
 * class, set the item header and store a list of two-column rows in
 * data.MainNameplateItemsDictionary under the item's Id. Three apparatus kinds hand the work to
 * their own query classes, and a live tank breaker may add a second item for its CT nameplate.
 * Labels come from SR resource strings and values from the Report extensions. The site fields are
 * read once from the session and reused by every case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelreLio;
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.Extensions;
using Obsaro.SFRA6DataModel;
using log4net;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;

namespace Obsaro.Dta.Reporting.Services
{
    internal partial class QueryEngine
    {
        /// <summary>
        /// Adds one "MainNameplate" item under the parent session and fills its label/value rows
        /// according to the apparatus type. Each row is a MainNameplateItem holding two label/value
        /// pairs, so every row shows two columns.
        /// </summary>
        private static void AppendItemMainNameplate(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            // The four session fields are read once here and reused in the site rows of every case
            // below. The capacitor bank case reads CCTDesignation from the session again instead
            // of using circuitDesignation.
            string company = dtaSession.Company;
            string location = dtaSession.Location;
            string division = dtaSession.Division;
            string circuitDesignation = dtaSession.CCTDesignation;

            // The new item belongs to the given parent session. Its Id later keys its row list, so
            // every row built in a case is created with item.Id, except the CT rows, which use
            // their own item.
            Item item = new Item(parent);
            // ItemType is a plain string. The live tank breaker's CT item below sets the same
            // "MainNameplate" literal, so both items carry the same type tag.
            item.ItemType = "MainNameplate";
            // The item is added before the switch, so it is always registered. This includes the
            // delegated, Air and unmatched cases, where it stays with no header and no entry in
            // MainNameplateItemsDictionary.
            AddItem(data, item);

            // Each case checks the nameplate's runtime type with a pattern match. If the model
            // holds a different nameplate class, that case does nothing and the item above stays
            // empty.
            IO.EApparatus type = dtaModel.ApparatusType;
            // Each case both picks the header resource and fixes the row order. The row lists are
            // written out in full per case, not built from a shared helper. A change to a label
            // that every kind shows, such as Company, must be repeated in each case.
            switch (type)
            {
                // Two-winding transformer: ten rows, the three site rows then seven rows of
                // construction and rating details. The pattern variable nameplate2w is in scope
                // only inside the if block.
                case IO.EApparatus.TwoWindingTransformer:
                    if (dtaModel.Nameplate is TwoWindingNameplate nameplate2w)
                    {
                        // The header is set only after the type check succeeds, so a model holding
                        // a different nameplate class leaves the item with no header.
                        item.Header = SR.DtaReport_MainNameplate_HeaderTwoWindingTransformer;
                        // Two voltage ratings joined with a comma and space, for example "138,
                        // 13.8".
                        string kv = string.Format("{0}, {1}", nameplate2w.KV0.Report(), nameplate2w.KV1.Report());
                        // Four VA ratings followed by the unit text, all comma separated, for
                        // example "20, 26, 33, 37, MVA".
                        string va = string.Format("{0}, {1}, {2}, {3}, {4}",
                            nameplate2w.Va0.Report(), nameplate2w.Va1.Report(), nameplate2w.Va2.Report(), nameplate2w.Va3.Report(), nameplate2w.VaUnits.Report());
                        // Weight, oil volume and BIL values are reported together with their unit
                        // text.
                        string weight = nameplate2w.Weight.Report(nameplate2w.WeightUnits.Report());
                        // Weight and oil volume pass the already localized unit text into the
                        // value's Report overload, so the unit is looked up first and the number
                        // is reported second.
                        string oilVolume = nameplate2w.OilVolume.Report(nameplate2w.VolumeUnits.Report());
                        // BIL has no unit enum on the nameplate, so the fixed SR.DtaReport_kV
                        // string is passed as its unit. Every case that reports BIL this way uses
                        // the same resource, except the capacitor bank case.
                        string bil = nameplate2w.BIL.Report(SR.DtaReport_kV);

                        // Every apparatus kind starts with the same three site rows: company,
                        // location and division on the left, and serial number, special ID and
                        // circuit designation on the right.
                        List<MainNameplateItem> itemsMainNameplate = new List<MainNameplateItem>()
                        {
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Company,     company,               SR.DtaReport_MainNameplate_SerialNumber,   nameplate2w.SerialNumber),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Location,    location,              SR.DtaReport_MainNameplate_SpecialID, 	    nameplate2w.SpecialId),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Division,    division,              SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation)
                        };
                        // Configuration goes through ToString() instead of a Report overload, so
                        // this cell is not passed through the localizer. The other values in this
                        // row are the raw manufacturer string and that text.
                        itemsMainNameplate.Add(new MainNameplateItem(item.Id,
                                     	 SR.DtaReport_MainNameplate_Manufacturer, nameplate2w.Mfr,           SR.DtaReport_MainNameplate_Configuration,  nameplate2w.Configuration.ToString()));
                        // YearOfMfg.Report(false) is used for the year in every case and on the CT
                        // item. It is a different overload from the enum ones, chosen by the
                        // receiver's type.
                        itemsMainNameplate.Add(new MainNameplateItem(item.Id,
                                     	 SR.DtaReport_MainNameplate_YearManufactured,  nameplate2w.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_TankType, nameplate2w.TankType.Report()));
                        // MfgLocation is a stored string and is shown as is. Coolant is an enum
                        // value turned into localized text.
                        itemsMainNameplate.Add(new MainNameplateItem(item.Id,
                                     	 SR.DtaReport_MainNameplate_MfrLocation, nameplate2w.MfgLocation,       SR.DtaReport_MainNameplate_Coolant,	     nameplate2w.Coolant.Report()));
                        // Phases and class both go through Report(), so these two cells always
                        // show localized enum text.
                        itemsMainNameplate.Add(new MainNameplateItem(item.Id,
                                     	 SR.DtaReport_MainNameplate_Phases, nameplate2w.Phases.Report(),      SR.DtaReport_MainNameplate_Class,	         nameplate2w.ClassName.Report()));
                        // oilVolume and bil were built above with their units, so this row needs
                        // no further formatting.
                        itemsMainNameplate.Add(new MainNameplateItem(item.Id,
                                     	 SR.DtaReport_MainNameplate_OilVolume, oilVolume, 	              SR.DtaReport_MainNameplate_BIL,		     bil));
                        // The right half of this row is two empty strings, so only the weight pair
                        // shows and the grid keeps its two-column shape.
                        itemsMainNameplate.Add(new MainNameplateItem(item.Id,
                                     	 SR.DtaReport_MainNameplate_Weight,	 weight,         	              string.Empty,	string.Empty));
                        // The kV and VA row comes last, so the longest composed strings sit at the
                        // bottom of the grid.
                        itemsMainNameplate.Add(new MainNameplateItem(item.Id,
                                     	 SR.DtaReport_MainNameplate_kv,	     kv,        	              SR.DtaReport_MainNameplate_VARating,	     va));
                        // This second name refers to the same list instance, with no copy made. A
                        // change made through either name would show in the stored rows.
                        List<MainNameplateItem> itemsMainNameplateList = itemsMainNameplate;
                        // Dictionary.Add throws if the item Id is already a key, so each item gets
                        // exactly one row list.
                        data.MainNameplateItemsDictionary.Add(item.Id, itemsMainNameplateList);
                    }
                    break;
                // Three-winding transformer: eleven rows. After the site rows come manufacturer
                // with configuration, year with tank type, location with class, then three
                // winding-pairing rows carrying coolant, oil volume and weight on the right, then
                // phases with BIL, and kV with VA last.
                case IO.EApparatus.ThreeWindingTransformer:
                    if (dtaModel.Nameplate is ThreeWindingNameplate nameplate3w)
                    {
                        item.Header = SR.DtaReport_MainNameplate_HeaderThreeWindingTransformer;
                        // Only KV0 and KV1 are read, giving the same two-value voltage text as the
                        // two-winding case.
                        string kv = string.Format("{0}, {1}", nameplate3w.KV0.Report(), nameplate3w.KV1.Report());
                        string va = string.Format("{0}, {1}, {2}, {3}, {4}", nameplate3w.Va0.Report(), nameplate3w.Va1.Report(), nameplate3w.Va2.Report(), nameplate3w.Va3.Report(), nameplate3w.VaUnits.Report());
                        string weight = nameplate3w.Weight.Report(nameplate3w.WeightUnits.Report());
                        string oilVolume = nameplate3w.OilVolume.Report(nameplate3w.VolumeUnits.Report());
                        string bil = nameplate3w.BIL.Report(SR.DtaReport_kV);

                        // Winding pairings are shown as "HV-LV", "HV-TV" and "LV-TV", each built
                        // from the two windings' types joined by a hyphen.
                        string hl = string.Format("{0}-{1}",
                        nameplate3w.HVWindingDetails.WindingType.Report(), nameplate3w.LVWindingDetails.WindingType.Report());
                        // HVWindingDetails, LVWindingDetails and TVWindingDetails are read with no
                        // null check, so all three must be set on a three-winding nameplate or
                        // this case throws. Example: if the two winding types report as X and Y,
                        // the cell reads "X-Y".
                        string ht = string.Format("{0}-{1}",
                        nameplate3w.HVWindingDetails.WindingType.Report(), nameplate3w.TVWindingDetails.WindingType.Report());
                        // This variable holds the LV-TV winding pairing shown in the third winding
                        // row.
                        string kvString = string.Format("{0}-{1}",
                        nameplate3w.LVWindingDetails.WindingType.Report(), nameplate3w.TVWindingDetails.WindingType.Report());

                        // The site rows are the same as in the other kinds; only the variable name
                        // differs.
                        List<MainNameplateItem> itemsMainNameplate3w = new List<MainNameplateItem>()
                        {
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Company,     company,                      SR.DtaReport_MainNameplate_SerialNumber,   nameplate3w.SerialNumber),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Location,    location,                     SR.DtaReport_MainNameplate_SpecialID, 	    nameplate3w.SpecialId),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Division,    division,                     SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation)
                        };
                        itemsMainNameplate3w.Add(new MainNameplateItem(item.Id,
                                     	 SR.DtaReport_MainNameplate_Manufacturer,      nameplate3w.Mfr,            SR.DtaReport_MainNameplate_Configuration,  nameplate3w.Configuration.ToString()));
                        itemsMainNameplate3w.Add(new MainNameplateItem(item.Id,
                                     	 SR.DtaReport_MainNameplate_YearManufactured,  nameplate3w.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_TankType,      nameplate3w.TankType.Report()));
                        itemsMainNameplate3w.Add(new MainNameplateItem(item.Id,
                                     	 SR.DtaReport_MainNameplate_MfrLocation,       nameplate3w.MfgLocation,    SR.DtaReport_MainNameplate_Class,	         nameplate3w.ClassName.Report()));
                        // The WindingConfigHL, HT and LT labels are paired with hl, ht and
                        // kvString in that order. Renaming or reordering these variables must keep
                        // each pairing under its own label.
                        itemsMainNameplate3w.Add(new MainNameplateItem(item.Id,
                                     	 SR.DtaReport_MainNameplate_WindingConfigHL, hl,   SR.DtaReport_MainNameplate_Coolant, nameplate3w.Coolant.Report()));
                        itemsMainNameplate3w.Add(new MainNameplateItem(item.Id,
                                     	 SR.DtaReport_MainNameplate_WindingConfigHT, ht,   SR.DtaReport_MainNameplate_OilVolume, oilVolume));
                        itemsMainNameplate3w.Add(new MainNameplateItem(item.Id,
                                     	 SR.DtaReport_MainNameplate_WindingConfigLT, kvString,   SR.DtaReport_MainNameplate_Weight, weight));
                        // In this layout, phases moves down to share a row with BIL, because
                        // coolant, oil volume and weight now sit beside the winding pairings.
                        itemsMainNameplate3w.Add(new MainNameplateItem(item.Id,
                                     	 SR.DtaReport_MainNameplate_Phases, nameplate3w.Phases.Report(),      SR.DtaReport_MainNameplate_BIL,		     bil));
                        itemsMainNameplate3w.Add(new MainNameplateItem(item.Id,
                                     	 SR.DtaReport_MainNameplate_kv,	     kv,        	              SR.DtaReport_MainNameplate_VARating,	     va));
                        List<MainNameplateItem> itemsMainNameplateList3w = itemsMainNameplate3w;
                        // Stored under item.Id like every other case, so at most one row list
                        // exists per item.
                        data.MainNameplateItemsDictionary.Add(item.Id, itemsMainNameplateList3w);
                    }
                    break;
                // The autotransformer cases with and without a tertiary winding share
                // AutoTransformerNameplate and the same rows. Only the header differs between
                // them.
                case IO.EApparatus.Autotransformer:
                    // The row list below matches the two-winding case row for row: ten rows ending
                    // with weight alone and then kV with VA.
                    if (dtaModel.Nameplate is AutoTransformerNameplate nameplateAutoTrans)
                    {
                        // This header resource marks the variant without a tertiary winding. It is
                        // the only thing that tells the two autotransformer cases apart in the
                        // report.
                        item.Header = SR.DtaReport_MainNameplate_HeaderAutotransformerWithoutTertiaryNameplate;
                        string kv = string.Format("{0}, {1}", nameplateAutoTrans.KV0.Report(), nameplateAutoTrans.KV1.Report());
                        string va = string.Format("{0}, {1}, {2}, {3}, {4}",
                            nameplateAutoTrans.Va0.Report(), nameplateAutoTrans.Va1.Report(), nameplateAutoTrans.Va2.Report(), nameplateAutoTrans.Va3.Report(), nameplateAutoTrans.VaUnits.Report());
                        string weight = nameplateAutoTrans.Weight.Report(nameplateAutoTrans.WeightUnits.Report());
                        string oilVolume = nameplateAutoTrans.OilVolume.Report(nameplateAutoTrans.VolumeUnits.Report());
                        string bil = nameplateAutoTrans.BIL.Report(SR.DtaReport_kV);

                        // The three site rows open the list, and the remaining seven rows are
                        // appended one by one below.
                        List<MainNameplateItem> nameplateAutoTransList = new List<MainNameplateItem>()
                        {
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Company,     company,                              SR.DtaReport_MainNameplate_SerialNumber,   nameplateAutoTrans.SerialNumber),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Location,    location,                             SR.DtaReport_MainNameplate_SpecialID, 	    nameplateAutoTrans.SpecialId),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Division,    division,                             SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation)
                        };
                        nameplateAutoTransList.Add(new MainNameplateItem(item.Id,
                                     	     SR.DtaReport_MainNameplate_Manufacturer,  nameplateAutoTrans.Mfr,           SR.DtaReport_MainNameplate_Configuration,  nameplateAutoTrans.Configuration.ToString()));
                        nameplateAutoTransList.Add(new MainNameplateItem(item.Id,
                                     	     SR.DtaReport_MainNameplate_YearManufactured, nameplateAutoTrans.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_TankType,      nameplateAutoTrans.TankType.Report()));
                        nameplateAutoTransList.Add(new MainNameplateItem(item.Id,
                                     	     SR.DtaReport_MainNameplate_MfrLocation,   nameplateAutoTrans.MfgLocation,     SR.DtaReport_MainNameplate_Coolant,	     nameplateAutoTrans.Coolant.Report()));
                        nameplateAutoTransList.Add(new MainNameplateItem(item.Id,
                                     	     SR.DtaReport_MainNameplate_Phases,        nameplateAutoTrans.Phases.Report(),     SR.DtaReport_MainNameplate_Class,	         nameplateAutoTrans.ClassName.Report()));
                        nameplateAutoTransList.Add(new MainNameplateItem(item.Id,
                                     	     SR.DtaReport_MainNameplate_OilVolume,     oilVolume,                              SR.DtaReport_MainNameplate_BIL,		    bil));
                        nameplateAutoTransList.Add(new MainNameplateItem(item.Id,
                                     	     SR.DtaReport_MainNameplate_Weight,	       weight,         	                     string.Empty,	string.Empty));
                        nameplateAutoTransList.Add(new MainNameplateItem(item.Id,
                                     	     SR.DtaReport_MainNameplate_kv,	           kv,        	                     SR.DtaReport_MainNameplate_VARating,	 va));
                        List<MainNameplateItem> nameplateAutoTransListMain = nameplateAutoTransList;
                        data.MainNameplateItemsDictionary.Add(item.Id, nameplateAutoTransListMain);
                    }
                    break;
                // The rows are built exactly as in the case above. Any change to one
                // autotransformer layout should also be made in the other, so the two stay
                // matched.
                case IO.EApparatus.AutotransformerWithTertiary:
                    if (dtaModel.Nameplate is AutoTransformerNameplate nameplateAutoTransTert)
                    {
                        // Only this header differs from the case without a tertiary winding.
                        item.Header = SR.DtaReport_MainNameplate_HeaderAutotransformerWithTertiaryNameplate;
                        string kv = string.Format("{0}, {1}", nameplateAutoTransTert.KV0.Report(), nameplateAutoTransTert.KV1.Report());
                        string va = string.Format("{0}, {1}, {2}, {3}, {4}",
                            nameplateAutoTransTert.Va0.Report(), nameplateAutoTransTert.Va1.Report(), nameplateAutoTransTert.Va2.Report(), nameplateAutoTransTert.Va3.Report(), nameplateAutoTransTert.VaUnits.Report());
                        string weight = nameplateAutoTransTert.Weight.Report(nameplateAutoTransTert.WeightUnits.Report());
                        string oilVolume = nameplateAutoTransTert.OilVolume.Report(nameplateAutoTransTert.VolumeUnits.Report());
                        string bil = nameplateAutoTransTert.BIL.Report(SR.DtaReport_kV);
                        List<MainNameplateItem> nameplateAutoTransTertList = new List<MainNameplateItem>()
                        {
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Company,     company,                              SR.DtaReport_MainNameplate_SerialNumber,   nameplateAutoTransTert.SerialNumber),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Location,    location,                             SR.DtaReport_MainNameplate_SpecialID, 	    nameplateAutoTransTert.SpecialId),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Division,    division,                             SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation)
                        };
                        nameplateAutoTransTertList.Add(new MainNameplateItem(item.Id,
                                     	     SR.DtaReport_MainNameplate_Manufacturer,  nameplateAutoTransTert.Mfr,           SR.DtaReport_MainNameplate_Configuration,  nameplateAutoTransTert.Configuration.ToString()));
                        nameplateAutoTransTertList.Add(new MainNameplateItem(item.Id,
                                     	     SR.DtaReport_MainNameplate_YearManufactured, nameplateAutoTransTert.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_TankType,      nameplateAutoTransTert.TankType.Report()));
                        nameplateAutoTransTertList.Add(new MainNameplateItem(item.Id,
                                     	     SR.DtaReport_MainNameplate_MfrLocation,   nameplateAutoTransTert.MfgLocation,     SR.DtaReport_MainNameplate_Coolant,	     nameplateAutoTransTert.Coolant.Report()));
                        nameplateAutoTransTertList.Add(new MainNameplateItem(item.Id,
                                     	     SR.DtaReport_MainNameplate_Phases,        nameplateAutoTransTert.Phases.Report(),     SR.DtaReport_MainNameplate_Class,	         nameplateAutoTransTert.ClassName.Report()));
                        nameplateAutoTransTertList.Add(new MainNameplateItem(item.Id,
                                     	     SR.DtaReport_MainNameplate_OilVolume,     oilVolume,                              SR.DtaReport_MainNameplate_BIL,		    bil));
                        nameplateAutoTransTertList.Add(new MainNameplateItem(item.Id,
                                     	     SR.DtaReport_MainNameplate_Weight,	       weight,         	                     string.Empty,	string.Empty));
                        nameplateAutoTransTertList.Add(new MainNameplateItem(item.Id,
                                     	     SR.DtaReport_MainNameplate_kv,	           kv,        	                     SR.DtaReport_MainNameplate_VARating,	 va));
                        List<MainNameplateItem> nameplateAutoTransTertListMain = nameplateAutoTransTertList;
                        // As in every case, this Add runs only when the pattern matched, so an
                        // unmatched nameplate leaves no key for the item.
                        data.MainNameplateItemsDictionary.Add(item.Id, nameplateAutoTransTertListMain);
                    }
                    break;
                // Current transformer: thirteen rows, with no tank, coolant or configuration rows.
                // The Class cell is always an empty string, and the apparatus type cell shows
                // Apparatus_Type as stored.
                case IO.EApparatus.CurrentTransformer:
                    if (dtaModel.Nameplate is CurrentTransformerNameplate ctnameplate)
                    {
                        item.Header = SR.DtaReport_MainNameplate_HeaderCurrentTransformerNameplate;
                        string weight = ctnameplate.Weight.Report(ctnameplate.WeightUnits.Report());
                        // The CT nameplate names its volume unit property OilVolumeUnits, unlike
                        // the VolumeUnits used by the transformer nameplates.
                        string oilVolume = ctnameplate.OilVolume.Report(ctnameplate.OilVolumeUnits.Report());
                        string bil = ctnameplate.BIL.Report(SR.DtaReport_kV);
                        // Only the first two taps are shown, as C1 and C2. When the list holds
                        // fewer taps, the missing power factor and capacitance cells stay empty.
                        string C1pf = ctnameplate.CTTaps.Count() > 0 ? ctnameplate.CTTaps[0].Pf.Report() : string.Empty;
                        // Example: with CTTaps holding one tap, C1pf and C1cap come from
                        // CTTaps[0], and C2pf and C2cap stay empty strings. With no taps, all four
                        // cells are empty.
                        string C1cap = ctnameplate.CTTaps.Count() > 0 ? ctnameplate.CTTaps[0].Cap.Report() : string.Empty;
                        // The check is Count() > 1, because the second tap is CTTaps[1]. Checking
                        // > 0 here would index past a one-tap list.
                        string C2pf = ctnameplate.CTTaps.Count() > 1 ? ctnameplate.CTTaps[1].Pf.Report() : string.Empty;
                        string C2cap = ctnameplate.CTTaps.Count() > 1 ? ctnameplate.CTTaps[1].Cap.Report() : string.Empty;
                        // Both ratio strings start empty and are replaced only when the matching
                        // ratio set exists. The last row therefore always has two value cells,
                        // even with no ratios.
                        string CurrentRatioC1 = string.Empty;
                        string CurrentRatioC2 = string.Empty;
                        // Each set of ratios is eight values joined by commas with no spaces, for
                        // example "100,200,300,400,500,600,800,1200". With no ratio sets, both
                        // cells stay empty.
                        if (ctnameplate.CurrentRatios.Count() > 0)
                        {
                            // All eight ratios of a set are read, whatever values they hold. Each
                            // CR value goes through its own Report call before the join.
                            CurrentRatioC1 = string.Format("{0},{1},{2},{3},{4},{5},{6},{7}",
                                ctnameplate.CurrentRatios[0].CR1.Report(),
                                ctnameplate.CurrentRatios[0].CR2.Report(),
                                ctnameplate.CurrentRatios[0].CR3.Report(),
                                ctnameplate.CurrentRatios[0].CR4.Report(),
                                ctnameplate.CurrentRatios[0].CR5.Report(),
                                ctnameplate.CurrentRatios[0].CR6.Report(),
                                ctnameplate.CurrentRatios[0].CR7.Report(),
                                ctnameplate.CurrentRatios[0].CR8.Report());
                        }
                        // A second ratio set fills the right-hand "current ratios" cell, and the
                        // first set fills the left-hand cell. Any sets after the second are not
                        // shown.
                        if (ctnameplate.CurrentRatios.Count() > 1)
                        {
                            // With CurrentRatios holding exactly one set, this block is skipped,
                            // and the right-hand current ratios cell stays empty.
                            CurrentRatioC2 = string.Format("{0},{1},{2},{3},{4},{5},{6},{7}",
                                ctnameplate.CurrentRatios[1].CR1.Report(),
                                ctnameplate.CurrentRatios[1].CR2.Report(),
                                ctnameplate.CurrentRatios[1].CR3.Report(),
                                ctnameplate.CurrentRatios[1].CR4.Report(),
                                ctnameplate.CurrentRatios[1].CR5.Report(),
                                ctnameplate.CurrentRatios[1].CR6.Report(),
                                ctnameplate.CurrentRatios[1].CR7.Report(),
                                ctnameplate.CurrentRatios[1].CR8.Report());
                        }

                        // The power factor and capacitance rows pair C1 on the left with C2 on the
                        // right. Both current ratios cells reuse the same CurrentRatios label.
                        List<MainNameplateItem> itemsMainNameplateCT = new List<MainNameplateItem>()
                        {
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Company,     company,               SR.DtaReport_MainNameplate_SerialNumber,   ctnameplate.SerialNumber),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Location,    location,              SR.DtaReport_MainNameplate_SpecialID, 	   ctnameplate.SpecialId),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Division,    division,              SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Manufacturer,    ctnameplate.Mfr,              SR.DtaReport_MainNameplate_Class, 	    string.Empty),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_YearManufactured,    ctnameplate.YearOfMfg.Report(false),              SR.DtaReport_MainNameplate_ApparatusType, 	    ctnameplate.Apparatus_Type),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_MfrLocation,    ctnameplate.MfgLocation,              SR.DtaReport_MainNameplate_InsulationType, 	ctnameplate.InsulationType.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Catalog,    ctnameplate.Style,              SR.DtaReport_MainNameplate_Weight, 	    weight),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Impedance,    ctnameplate.Impedance.Report(),              SR.DtaReport_MainNameplate_SecondaryOhms, ctnameplate.SecondaryOhms.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_OilVolume,    oilVolume,              SR.DtaReport_MainNameplate_BIL, 	    bil),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_kv,    ctnameplate.kV.Report(),              SR.DtaReport_MainNameplate_Amps, 	    ctnameplate.Amps.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_C1PercentagePowerFactor,    C1pf,              SR.DtaReport_MainNameplate_C2PercentagePowerFactor, 	    C2pf),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_C1Capacitance,    C1cap,              SR.DtaReport_MainNameplate_C2Capacitance, 	    C2cap),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_CurrentRatios,    CurrentRatioC1,              SR.DtaReport_MainNameplate_CurrentRatios, 	    CurrentRatioC2)
                        };
                        List<MainNameplateItem> itemsMainNameplateListCT = itemsMainNameplateCT;
                        // The CT item gets its single row list here. No second item is created for
                        // current transformers.
                        data.MainNameplateItemsDictionary.Add(item.Id, itemsMainNameplateListCT);
                    }
                    break;
                // Potential transformer: ten rows. It follows the CT layout up to the weight row,
                // but has BIL beside impedance, the VA rating beside oil volume, and a kV row with
                // an empty right half.
                case IO.EApparatus.PotentialTransformer:
                    if (dtaModel.Nameplate is PotentialTransformerNameplate ptnameplate)
                    {
                        item.Header = SR.DtaReport_MainNameplate_HeaderPotentialTransformerNameplate;
                        // The PT nameplate also uses OilVolumeUnits for its volume unit.
                        string weight = ptnameplate.Weight.Report(ptnameplate.WeightUnits.Report());
                        string oilVolume = ptnameplate.OilVolume.Report(ptnameplate.OilVolumeUnits.Report());
                        string bil = ptnameplate.BIL.Report(SR.DtaReport_kV);
                        // Three voltage ratings are joined by commas with no spaces, for example
                        // "69,0.12,0.069".
                        string kV = string.Format("{0},{1},{2}", ptnameplate.kV0.Report(), ptnameplate.kV1.Report(), ptnameplate.kV2.Report());
                        // Only Va0 is shown for the VA rating, and the Class cell is always empty,
                        // as in the CT case.
                        List<MainNameplateItem> itemsMainNameplatePT = new List<MainNameplateItem>()
                        {
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Company,     company,               SR.DtaReport_MainNameplate_SerialNumber,   ptnameplate.SerialNumber),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Location,    location,              SR.DtaReport_MainNameplate_SpecialID, 	   ptnameplate.SpecialId),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Division,    division,              SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Manufacturer,    ptnameplate.Mfr,              SR.DtaReport_MainNameplate_Class, 	    string.Empty),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_YearManufactured,    ptnameplate.YearOfMfg.Report(false),              SR.DtaReport_MainNameplate_ApparatusType, 	    ptnameplate.Apparatus_Type),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_MfrLocation,    ptnameplate.MfgLocation,              SR.DtaReport_MainNameplate_InsulationType, 	ptnameplate.InsulationType.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Catalog,    ptnameplate.Style,              SR.DtaReport_MainNameplate_Weight, 	    weight),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Impedance,    ptnameplate.Impedance.Report(),              SR.DtaReport_MainNameplate_BIL, bil),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_OilVolume,    oilVolume,              SR.DtaReport_MainNameplate_VARating, 	    ptnameplate.Va0.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_kv,    kV,              string.Empty, 	    string.Empty)
                        };
                        List<MainNameplateItem> itemsMainNameplatePTList = itemsMainNameplatePT;
                        data.MainNameplateItemsDictionary.Add(item.Id, itemsMainNameplatePTList);
                    }
                    break;
                // Dry-type transformer: ten rows with no oil volume row. The nameplate is held in
                // a variable named ground. Several labels come from DtaReport_* strings rather
                // than the DtaReport_MainNameplate_* set.
                case IO.EApparatus.DryTypeTransformer:
                    if (dtaModel.Nameplate is DryTypeNameplate ground)
                    {
                        // The header is the general SR.DtaReport_Nameplate string, not one of the
                        // apparatus-specific header resources.
                        item.Header = SR.DtaReport_Nameplate;
                        string weight = ground.Weight.Report(ground.WeightUnits.Report());
                        string bil = ground.BIL.Report(SR.DtaReport_kV);
                        // Three voltage ratings joined with commas and no spaces, the same format
                        // as the PT case.
                        string kV = string.Format("{0},{1},{2}", ground.KV0.Report(), ground.KV1.Report(), ground.KV2.Report());

                        // Winding insulation, dry tank type and insulation material each use their
                        // own enum overload, so each cell is localized separately.
                        List<MainNameplateItem> itemsMainNameplateDryGR = new List<MainNameplateItem>()
                        {
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Company,     company,               SR.DtaReport_MainNameplate_SerialNumber,   ground.SerialNumber),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Location,    location,              SR.DtaReport_MainNameplate_SpecialID, 	   ground.SpecialId),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Division,    division,              SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Manufacturer,    ground.Mfr,              SR.DtaReport_MainNameplate_Class, 	    string.Empty),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_YearManufactured,    ground.YearOfMfg.Report(false),              SR.DtaReport_MainNameplate_ApparatusType, 	    ground.Apparatus_Type),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_MfrLocation,    ground.MfgLocation,              SR.DtaReport_WindingInsulation, 	ground.DryTypeWindingInsulation.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_Coolant,    ground.Coolant.Report(),              SR.DtaReport_MainNameplate_Weight, 	    weight),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_TankType,    ground.TankType.Report(),              SR.DtaReport_MainNameplate_BIL, 	    bil),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_DryTankType,    ground.DryTypeTankType.Report(),              SR.DtaReport_MainNameplate_VARating, 	    ground.Va0.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_kv,    kV,              SR.DtaReport_InsulationMaterial, 	    ground.DryTypeInsulationMaterial.Report())
                        };
                        List<MainNameplateItem> itemsMainNameplateGRList = itemsMainNameplateDryGR;
                        data.MainNameplateItemsDictionary.Add(item.Id, itemsMainNameplateGRList);
                    }
                    break;
                // Live tank breaker: twelve rows for the breaker, then an optional second item for
                // its CT nameplate. Class, Type and MechanismType are stored strings, shown
                // without lookup.
                case IO.EApparatus.LiveTankBreaker:
                    if (dtaModel.Nameplate is LiveTankBreakerNameplate breaker)
                    {
                        item.Header = SR.DtaReport_MainNameplate_HeaderLiveTankBreakerNameplate;
                        string kV = breaker.kV.Report();
                        string weight = breaker.Weight.Report(breaker.WeightUnits.Report());
                        // Total weight has its own unit property, separate from WeightUnits, so
                        // the two weights can carry different units.
                        string tWeight = breaker.TotalWeight.Report(breaker.TotalWeightUnits.Report());
                        string bil = breaker.BIL.Report(SR.DtaReport_kV);
                        // counters is never assigned again, so the Counters cell is always empty.
                        string counters = String.Empty;
                        // The stored layout number is zero-based and is shown one-based. For
                        // example, a stored 0 is reported as 1.
                        int layoutNumber = breaker.LiveTankLayout.LayoutNumber + 1;

                        // The Layout row shows the one-based layoutNumber through the int Report
                        // overload, and its PhaseNames cell is always empty.
                        List<MainNameplateItem> breakerList = new List<MainNameplateItem>()
                        {
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Company,     company,                              SR.DtaReport_MainNameplate_SerialNumber,   breaker.SerialNumber),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Location,    location,                             SR.DtaReport_MainNameplate_SpecialID, 	   breaker.SpecialId),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Division,    division,                             SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Manufacturer,    breaker.Mfr,              SR.DtaReport_MainNameplate_ApparatusType, 	   breaker.Type),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_YearManufactured, breaker.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_Class,      breaker.Class),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_MfrLocation,     breaker.MfgLocation,      SR.DtaReport_MainNameplate_MechanismType, 	   breaker.MechanismType),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Weight,	     weight, 	                              SR.DtaReport_MainNameplate_MechanismDesign, 	   breaker.MechDesign.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_TotalWeight,	 tWeight, 	                              SR.DtaReport_MainNameplate_InterruptingMedium, 	breaker.InterruptMedium.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Counters,	 counters, 	                              SR.DtaReport_MainNameplate_InterruptingRating, 	breaker.InterruptingRating),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_ControlVolts,	 breaker.CtrlVolts.Report(), SR.DtaReport_MainNameplate_BIL, 	bil),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_kv,	     breaker.kV.Report(),  SR.DtaReport_MainNameplate_Amps, 	breaker.Amps.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Layout,	     layoutNumber.Report(), SR.DtaReport_MainNameplate_PhaseNames, 	string.Empty)
                        };

                        List<MainNameplateItem> itemsMainNameplateList = breakerList;
                        // The breaker rows are stored before the CT item is created, so the
                        // breaker's key exists whether or not a CT nameplate follows.
                        data.MainNameplateItemsDictionary.Add(item.Id, itemsMainNameplateList);

                        // A live tank breaker may carry a CT nameplate. If it does, that CT
                        // nameplate becomes a second "MainNameplate" item under the same parent.
                        LiveTankCTNameplate ctNameplate = breaker.CTNameplate;
                        // With no CT nameplate, only the breaker item is produced, and the rest of
                        // this case is skipped.
                        if (ctNameplate != null)
                        {
                            // The CT item uses the same parent as the breaker item, so both appear
                            // as siblings under the session.
                            Item ctItem = new Item(parent);
                            ctItem.ItemType = "MainNameplate";
                            // The CT header uses SR.DtaReport_CTNameplate rather than a
                            // DtaReport_MainNameplate_Header* resource.
                            ctItem.Header = SR.DtaReport_CTNameplate;

                            // Each string holds one value per phase, in order 1, 2, 3, joined by a
                            // comma and space.
                            string c1pf = System.String.Format("{0}, {1}, {2}",
                                 ctNameplate.C1Pf1.Report(),
                                 ctNameplate.C1Pf2.Report(),
                                 ctNameplate.C1Pf3.Report());
                            // C2 power factors per phase, in the same 1, 2, 3 order as C1.
                            string c2pf = System.String.Format("{0}, {1}, {2}",
                                 ctNameplate.C2Pf1.Report(),
                                 ctNameplate.C2Pf2.Report(),
                                 ctNameplate.C2Pf3.Report());
                            // Capacitance follows the same per-phase join. Example: three phase
                            // values a, b and c give "a, b, c".
                            string c1cap = System.String.Format("{0}, {1}, {2}",
                                 ctNameplate.C1Cap1.Report(),
                                 ctNameplate.C1Cap2.Report(),
                                 ctNameplate.C1Cap3.Report());
                            string c2cap = System.String.Format("{0}, {1}, {2}",
                                 ctNameplate.C2Cap1.Report(),
                                 ctNameplate.C2Cap2.Report(),
                                 ctNameplate.C2Cap3.Report());

                            // The CT item is added after the breaker item, so it follows it. Its
                            // rows are keyed by ctItem.Id, not by item.Id.
                            AddItem(data, ctItem);
                            // Nine rows with no site rows, since those were already shown on the
                            // breaker item. The three phase serial rows put Serial1, Serial2 and
                            // Serial3 under phase A, B and C, with empty right halves.
                            List<MainNameplateItem> ctList = new List<MainNameplateItem>()
                            {
                                new MainNameplateItem(ctItem.Id, 	SR.DtaReport_MainNameplate_Manufacturer,    ctNameplate.Mfr, 	                            SR.DtaReport_MainNameplate_ApparatusType,   ctNameplate.Type),
                                new MainNameplateItem(ctItem.Id, 	SR.DtaReport_MainNameplate_YearManufactured, ctNameplate.YearOfMfg.Report(false), 	SR.DtaReport_MainNameplate_Class,           ctNameplate.Class.Report()),
                                new MainNameplateItem(ctItem.Id, 	SR.DtaReport_MainNameplate_kv,	             ctNameplate.kV.Report(),            	SR.DtaReport_MainNameplate_Style,           ctNameplate.Style),
                                new MainNameplateItem(ctItem.Id, 	SR.DtaReport_MainNameplate_Amps,	         ctNameplate.Amps.Report(),          	SR.DtaReport_MainNameplate_InsulationType,  ctNameplate.InsulationType.Report()),
                                new MainNameplateItem(ctItem.Id, 	SR.DtaReport_MainNameplate_C1PercentagePowerFactor,	     c1pf,            	                SR.DtaReport_MainNameplate_C2PercentagePowerFactor,	 c2pf),
                                new MainNameplateItem(ctItem.Id, 	SR.DtaReport_MainNameplate_C1Capacitance,	 c1cap,            	                SR.DtaReport_MainNameplate_C2Capacitance,	 c2cap),
                                new MainNameplateItem(ctItem.Id, 	SR.DtaReport_PhaseASerialNumber,	         ctNameplate.Serial1,            	string.Empty,	string.Empty),
                                new MainNameplateItem(ctItem.Id, 	SR.DtaReport_PhaseBSerialNumber,	         ctNameplate.Serial2,            	string.Empty,	string.Empty),
                                new MainNameplateItem(ctItem.Id, 	SR.DtaReport_PhaseCSerialNumber,	         ctNameplate.Serial3,            	string.Empty,	string.Empty)
                            };
                            List<MainNameplateItem> ctListMain = ctList;
                            // Dictionary.Add needs ctItem.Id to differ from item.Id, which was
                            // already added as a key above.
                            data.MainNameplateItemsDictionary.Add(ctItem.Id, ctListMain);
                        }
                    }
                    break;
                // Air blast breaker: nine rows. Interrupting rating sits on the left beside BIL,
                // and the last row shows kV alone.
                case IO.EApparatus.AirBlastBreaker:
                    if (dtaModel.Nameplate is AirBlastBreakerNameplate airblast)
                    {
                        item.Header = SR.DtaReport_MainNameplate_HeaderAirBlastBreakerNameplate;
                        // kV is reported once here and placed in the last row.
                        string kV = airblast.kV.Report();
                        string weight = airblast.Weight.Report(airblast.WeightUnits.Report());
                        string bil = airblast.BIL.Report(SR.DtaReport_kV);

                        // MechanismType and InterruptingRating are stored strings; MechDesign is
                        // an enum shown through its Report overload.
                        List<MainNameplateItem> airblastList = new List<MainNameplateItem>()
                        {
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Company,     company,                              SR.DtaReport_MainNameplate_SerialNumber,   airblast.SerialNumber),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Location,    location,                             SR.DtaReport_MainNameplate_SpecialID, 	   airblast.SpecialId),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Division,    division,                             SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Manufacturer,    airblast.Mfr,              SR.DtaReport_MainNameplate_ApparatusType, 	  airblast.Type),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_YearManufactured, airblast.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_MechanismType,      airblast.MechanismType),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_MfrLocation,     airblast.MfgLocation,      SR.DtaReport_MainNameplate_MechanismDesign, 	   airblast.MechDesign.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_InterruptingRating,	     airblast.InterruptingRating, 	                              SR.DtaReport_MainNameplate_BIL, 	   bil),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Weight,	     weight, 	                              SR.DtaReport_MainNameplate_Amps, 	airblast.Amps.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_kv,	     kV,  string.Empty, 	string.Empty)
                        };

                        List<MainNameplateItem> itemsAirBlastNameplateList = airblastList;
                        data.MainNameplateItemsDictionary.Add(item.Id, itemsAirBlastNameplateList);
                    }
                    break;
                // Air magnetic breaker: the same nine-row layout as the air blast case. Only the
                // nameplate class and the header differ.
                case IO.EApparatus.AirMagneticBreaker:
                    if (dtaModel.Nameplate is AirMagneticBreakerNameplate withmagneticairbreakernameplate)
                    {
                        item.Header = SR.DtaReport_MainNameplate_HeaderAirMagneticBreakerNameplate;
                        // The long pattern variable name is used throughout this case for every
                        // field read.
                        string kV = withmagneticairbreakernameplate.kV.Report();
                        string weight = withmagneticairbreakernameplate.Weight.Report(withmagneticairbreakernameplate.WeightUnits.Report());
                        string bil = withmagneticairbreakernameplate.BIL.Report(SR.DtaReport_kV);

                        List<MainNameplateItem> withmagneticairbreakernameplateList = new List<MainNameplateItem>()
                        {
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Company,     company,                              SR.DtaReport_MainNameplate_SerialNumber,   withmagneticairbreakernameplate.SerialNumber),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Location,    location,                             SR.DtaReport_MainNameplate_SpecialID, 	   withmagneticairbreakernameplate.SpecialId),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Division,    division,                             SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Manufacturer,    withmagneticairbreakernameplate.Mfr,              SR.DtaReport_MainNameplate_ApparatusType, 	  withmagneticairbreakernameplate.Type),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_YearManufactured, withmagneticairbreakernameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_MechanismType,      withmagneticairbreakernameplate.MechanismType),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_MfrLocation,     withmagneticairbreakernameplate.MfgLocation,      SR.DtaReport_MainNameplate_MechanismDesign, 	   withmagneticairbreakernameplate.MechDesign.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_InterruptingRating,	     withmagneticairbreakernameplate.InterruptingRating, 	                              SR.DtaReport_MainNameplate_BIL, 	   bil),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Weight,	     weight, 	                              SR.DtaReport_MainNameplate_Amps, 	withmagneticairbreakernameplate.Amps.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_kv,	     kV,  string.Empty, 	string.Empty)
                        };

                        List<MainNameplateItem> withmagneticairbreakerList = withmagneticairbreakernameplateList;
                        data.MainNameplateItemsDictionary.Add(item.Id, withmagneticairbreakerList);
                    }
                    break;
                // Oil circuit breaker: eleven rows, adding a number-of-tanks row and a control
                // volts row to the breaker layout.
                case IO.EApparatus.OilCircuitBreaker:
                    if (dtaModel.Nameplate is OilCircuitBreakerNameplate oilcircuitbreakernameplate)
                    {
                        item.Header = SR.DtaReport_MainNameplate_HeaderOilCircuitBreakerNameplate;
                        string kV = oilcircuitbreakernameplate.kV.Report();
                        string weight = oilcircuitbreakernameplate.Weight.Report(oilcircuitbreakernameplate.WeightUnits.Report());
                        string bil = oilcircuitbreakernameplate.BIL.Report(SR.DtaReport_kV);

                        // The Class cell is filled from Apparatus_Type. Oil volume uses the Report
                        // overload that takes an int and a unit string. The Counter cell is always
                        // empty.
                        List<MainNameplateItem> oilcircuitbreakernameplateList = new List<MainNameplateItem>()
                        {
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Company,     company,                              SR.DtaReport_MainNameplate_SerialNumber,   oilcircuitbreakernameplate.SerialNumber),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Location,    location,                             SR.DtaReport_MainNameplate_SpecialID, 	   oilcircuitbreakernameplate.SpecialId),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Division,    division,                             SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Manufacturer,    oilcircuitbreakernameplate.Mfr,              SR.DtaReport_MainNameplate_ApparatusType, 	  oilcircuitbreakernameplate.Type),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_YearManufactured, oilcircuitbreakernameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_Class,      oilcircuitbreakernameplate.Apparatus_Type),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_MfrLocation,     oilcircuitbreakernameplate.MfgLocation,      SR.DtaReport_MainNameplate_MechanismType, 	   oilcircuitbreakernameplate.MechanismType),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_InterruptingRating,	 oilcircuitbreakernameplate.InterruptingRating, 	SR.DtaReport_MainNameplate_BIL, 	   bil),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_OilVolume,	     oilcircuitbreakernameplate.OilVolume.Report(1, oilcircuitbreakernameplate.VolumeUnits.Report()), 	                              SR.DtaReport_MainNameplate_Weight, 	weight),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_NumberOfTanks,	     oilcircuitbreakernameplate.Tanks.Report(), 	                              SR.DtaReport_MainNameplate_Counter, 	   string.Empty),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_ControlVolts,	     oilcircuitbreakernameplate.CtrlVolts.Report(), 	                              SR.DtaReport_MainNameplate_Amps, 	oilcircuitbreakernameplate.Amps.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_kv,	     kV,  string.Empty, 	string.Empty)
                        };

                        List<MainNameplateItem> itemsoilCircuitNameplateList = oilcircuitbreakernameplateList;
                        data.MainNameplateItemsDictionary.Add(item.Id, itemsoilCircuitNameplateList);
                    }
                    break;
                // Vacuum breaker: eleven rows, with a total weight row beside control volts and an
                // empty Counter cell beside amps.
                case IO.EApparatus.VacuumBreaker:
                    if (dtaModel.Nameplate is VacuumBreakerNameplate vacuumbreakernameplate)
                    {
                        item.Header = SR.DtaReport_MainNameplate_HeaderVacuumBreaker;
                        string kV = vacuumbreakernameplate.kV.Report();
                        string weight = vacuumbreakernameplate.Weight.Report(vacuumbreakernameplate.WeightUnits.Report());
                        // Total weight uses TotalWeightUnits, as in the live tank breaker case.
                        string tWeight = vacuumbreakernameplate.TotalWeight.Report(vacuumbreakernameplate.TotalWeightUnits.Report());
                        string bil = vacuumbreakernameplate.BIL.Report(SR.DtaReport_kV);

                        // Class shows Apparatus_Type here as well, and interrupting rating shares
                        // its row with mechanism design.
                        List<MainNameplateItem> vacuumbreakernameplateList = new List<MainNameplateItem>()
                        {
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Company,     company,                              SR.DtaReport_MainNameplate_SerialNumber,   vacuumbreakernameplate.SerialNumber),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Location,    location,                             SR.DtaReport_MainNameplate_SpecialID, 	   vacuumbreakernameplate.SpecialId),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Division,    division,                             SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Manufacturer,    vacuumbreakernameplate.Mfr,              SR.DtaReport_MainNameplate_ApparatusType, 	  vacuumbreakernameplate.Type),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_YearManufactured, vacuumbreakernameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_Class,      vacuumbreakernameplate.Apparatus_Type),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_MfrLocation,     vacuumbreakernameplate.MfgLocation,      SR.DtaReport_MainNameplate_MechanismType, 	   vacuumbreakernameplate.MechanismType),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_InterruptingRating,	     vacuumbreakernameplate.InterruptingRating, 	                              SR.DtaReport_MainNameplate_MechanismDesign, 	   vacuumbreakernameplate.MechDesign.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Weight,	     weight, 	                              SR.DtaReport_MainNameplate_BIL, 	bil),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_TotalWeight,	     tWeight, 	                              SR.DtaReport_MainNameplate_ControlVolts, 	   vacuumbreakernameplate.CtrlVolts.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Counter,	 string.Empty, 	                              SR.DtaReport_MainNameplate_Amps, 	vacuumbreakernameplate.Amps.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_kv,	     kV,  string.Empty, 	string.Empty)
                        };

                        List<MainNameplateItem> vacuumbreakernameplateListItems = vacuumbreakernameplateList;
                        data.MainNameplateItemsDictionary.Add(item.Id, vacuumbreakernameplateListItems);
                    }
                    break;
                case IO.EApparatus.SF6DeadTankBreaker:
                    // Dead tank breakers build their nameplate through QuerySF6DeadTankBreaker.
                    // The item created above is left without a header or rows.
                    QuerySF6DeadTankBreaker querysf6DeadTankBreaker = new QuerySF6DeadTankBreaker(data, dtaModel, dtaSession, parent);
                    // QueryMainNameplate runs right after construction with the same data, model,
                    // session and parent. Whatever it writes is added under the same parent as the
                    // empty item.
                    querysf6DeadTankBreaker.QueryMainNameplate();
                    break;
                // Recloser: nine rows. The CrewSize cell is always empty, and interrupting rating
                // and interrupting medium fill the right halves of the year and location rows.
                case IO.EApparatus.Recloser:
                    if (dtaModel.Nameplate is RecloserNameplate recloserNameplate)
                    {
                        item.Header = SR.DtaReport_MainNameplate_HeaderRecloserNameplate;
                        string kV = recloserNameplate.kV.Report();
                        string weight = recloserNameplate.Weight.Report(recloserNameplate.WeightUnits.Report());
                        string bil = recloserNameplate.BIL.Report(SR.DtaReport_kV);

                        // Type and MechanismType are stored strings; InterruptMedium is an enum
                        // shown through its Report overload.
                        List<MainNameplateItem> recloserNameplateList = new List<MainNameplateItem>()
                        {
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Company,     company,                              SR.DtaReport_MainNameplate_SerialNumber,   recloserNameplate.SerialNumber),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Location,    location,                             SR.DtaReport_MainNameplate_SpecialID, 	   recloserNameplate.SpecialId),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Division,    division,                             SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Manufacturer,    recloserNameplate.Mfr,              SR.DtaReport_MainNameplate_ApparatusType, 	  recloserNameplate.Type),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_YearManufactured, recloserNameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_InterruptingRating, 	recloserNameplate.InterruptingRating),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_MfrLocation,     recloserNameplate.MfgLocation,      SR.DtaReport_MainNameplate_InterruptingMedium, 	   recloserNameplate.InterruptMedium.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_MechanismType,	     recloserNameplate.MechanismType, 	 SR.DtaReport_MainNameplate_CrewSize, 	    string.Empty),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Weight,	             weight, 	                         SR.DtaReport_MainNameplate_BIL, 	        bil),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_kv,	                 kV, 	                             SR.DtaReport_MainNameplate_Amps, 	        recloserNameplate.Amps.Report())
                        };

                        List<MainNameplateItem> recloserList = recloserNameplateList;
                        data.MainNameplateItemsDictionary.Add(item.Id, recloserList);
                    }
                    break;
                case IO.EApparatus.CablesAndTerminations:
                            // Cables build their nameplate through QueryCablesAndTerminations. The
                            // item created above is left without a header or rows.
                            QueryCablesAndTerminations cablesAndTermination = new QueryCablesAndTerminations(data, dtaModel, dtaSession, parent);
                            // Same pattern as the dead tank breaker case: the query object is
                            // given this method's data, model, session and parent.
                            cablesAndTermination.QueryMainNameplate();
                    break;
                // Miscellaneous apparatus: ten rows. ClassName, CatalogStyle, CtrlWireDiameter and
                // Description are shown as stored strings.
                case IO.EApparatus.Miscellaneous:
                    if(dtaModel.Nameplate is MiscellaneousNameplate miscNameplate)
                    {
                        item.Header = SR.DtaReport_MainNameplate_HeaderMiscellaneousNameplate;
                        // Unlike the PT and dry-type cases, the three voltages here are joined
                        // with a comma and a space.
                        string kV = String.Format("{0}, {1}, {2}",
                            miscNameplate.KV0.Report(),
                            miscNameplate.KV1.Report(),
                            miscNameplate.KV2.Report());

                        // Only Va0 is shown, through the overload that takes an int and the
                        // localized unit text.
                        string va = miscNameplate.Va0.Report(3,
                            miscNameplate.VaUnits.Report());

                        // Weight is reported with no unit argument here, unlike the other cases,
                        // which pass WeightUnits.
                        string weight = miscNameplate.Weight.Report();
                        string bil = miscNameplate.BIL.Report(SR.DtaReport_kV);

                        // Configuration goes through Report() here, unlike the transformer cases,
                        // which call ToString().
                        List<MainNameplateItem> miscMainList = new List<MainNameplateItem>()
                        {
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Company,     company,                              SR.DtaReport_MainNameplate_SerialNumber,   miscNameplate.SerialNumber),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Location,    location,                             SR.DtaReport_MainNameplate_SpecialID, 	   miscNameplate.SpecialId),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Division,    division,                             SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Manufacturer,    miscNameplate.Mfr,              SR.DtaReport_MainNameplate_Class, 	  miscNameplate.ClassName),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_YearManufactured, miscNameplate.YearOfMfg.Report(false),SR.DtaReport_MainNameplate_Catalog, 	miscNameplate.CatalogStyle),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_MfrLocation,     miscNameplate.MfgLocation,      SR.DtaReport_MainNameplate_Weight,     weight),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Phases,   miscNameplate.Phases.Report(),                                  SR.DtaReport_MainNameplate_BIL,       bil),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Configuration,	     miscNameplate.Configuration.Report(), 	                              SR.DtaReport_MainNameplate_Amps, 	    miscNameplate.Amps.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_CtrlWireDiameter,	 miscNameplate.CtrlWireDiameter, 	                              SR.DtaReport_MainNameplate_Description, 	    miscNameplate.Description),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_kv,	     kV, 	                              SR.DtaReport_MainNameplate_VARating, 	va)
                        };

                        List<MainNameplateItem> miscNameItemList = miscMainList;
                        data.MainNameplateItemsDictionary.Add(item.Id, miscNameItemList);
                    }
                    break;
                case IO.EApparatus.Capacitor:
                    // The Capacitor apparatus type expects a CouplingCapacitorNameplate. Any other
                    // nameplate class leaves the item empty.
                    if (dtaModel.Nameplate is CouplingCapacitorNameplate capacitorNameplate)
                    {
                        item.Header = SR.DtaReport_MainNameplate_HeaderCouplingCapacitorNameplate;

                        string kV = capacitorNameplate.kV.Report();
                        string weight = capacitorNameplate.Weight.Report(capacitorNameplate.WeightUnits.Report());
                        string bil = capacitorNameplate.BIL.Report(SR.DtaReport_kV);

                        // Nine fixed rows, then one row per capacitor section, then five rows for
                        // the magnetic units and the arrangement. Example: three sections give 9 +
                        // 3 + 5 = 17 rows.
                        List<MainNameplateItem> capacitorList = new List<MainNameplateItem>()
                        {
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Company,     company,                                          SR.DtaReport_MainNameplate_SerialNumber,   capacitorNameplate.SerialNumber),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Location,    location,                                         SR.DtaReport_MainNameplate_SpecialID, 	   capacitorNameplate.SpecialId),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Division,    division,                                         SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Manufacturer,    capacitorNameplate.Mfr,                          SR.DtaReport_MainNameplate_Weight,  weight),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_YearManufactured, capacitorNameplate.YearOfMfg.Report(false),     SR.DtaReport_MainNameplate_ApparatusType, 	  capacitorNameplate.Type),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_MfrLocation,     capacitorNameplate.MfgLocation,                  SR.DtaReport_MainNameplate_BIL,  bil),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Impedance,     capacitorNameplate.Impedance.Report(),         SR.DtaReport_MainNameplate_Amps,  capacitorNameplate.Amps.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_kv,	 kV, 	                                                          SR.DtaReport_MainNameplate_MaxRatedBIL,	 capacitorNameplate.MaxRatedBIL.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_LineToGround,	 capacitorNameplate.LineToGnd.Report(SR.DtaReport_kV), 	 string.Empty,	 string.Empty)
                        };
                        // Labels for up to eight capacitor sections. CapNameplateList must not
                        // hold more than eight entries, or capRList[i] throws.
                        List<string> capRList = new List<string>()
                        {
                            SR.CC_CapNameplate_R1,SR.CC_CapNameplate_R2,SR.CC_CapNameplate_R3,SR.CC_CapNameplate_R4,
                            SR.CC_CapNameplate_R5,SR.CC_CapNameplate_R6,SR.CC_CapNameplate_R7,SR.CC_CapNameplate_R8
                        };
                        // One row per capacitor section, with the section capacitance on the left
                        // and its power factor on the right.
                        for (int i = 0; i < capacitorNameplate.CapNameplateList.Count; i++)
                        {
                            // Example: with CapNameplateList holding three sections, the loop adds
                            // rows labeled by SR.CC_CapNameplate_R1 to R3. Each row shows its
                            // section's Cap on the left and Pf on the right.
                            CapNameplate cn = capacitorNameplate.CapNameplateList[i];
                            string caprstring = capRList[i];

                            capacitorList.Add(new MainNameplateItem(item.Id,
                            caprstring,
                            cn.Cap.Report(),
                            SR.DtaReport_MainNameplate_PercentagePowerFactor,
                            cn.Pf.Report()));
                        }
                        // A label-only row that heads the primary magnetic unit values.
                        capacitorList.Add(new MainNameplateItem(item.Id,
                            SR.DtaReport_MainNameplate_PrimaryMagneticUnit,
                            string.Empty,
                            string.Empty,
                            string.Empty));
                        // This reads MagneticUnits[0] and MagneticUnits[1] with no count check, so
                        // the list must hold at least two units or an exception is thrown.
                        capacitorList.Add(new MainNameplateItem(item.Id,
                            SR.DtaReport_MainNameplate_Volts,
                            capacitorNameplate.MagneticUnits[0].Volts.Report(),
                            SR.DtaReport_MainNameplate_Amps,
                            capacitorNameplate.MagneticUnits[0].Amps.Report()));
                        // The secondary unit heading is a label-only row, like the primary heading
                        // above.
                        capacitorList.Add(new MainNameplateItem(item.Id,
                            SR.DtaReport_MainNameplate_SecondaryMagneticUnit,
                            string.Empty,
                            string.Empty,
                            string.Empty));
                        // MagneticUnits[1] supplies the secondary unit's volts and amps, in the
                        // same order as the primary row.
                        capacitorList.Add(new MainNameplateItem(item.Id,
                            SR.DtaReport_MainNameplate_Volts,
                            capacitorNameplate.MagneticUnits[1].Volts.Report(),
                            SR.DtaReport_MainNameplate_Amps,
                            capacitorNameplate.MagneticUnits[1].Amps.Report()));
                        // The arrangement row comes last and has an empty right half.
                        capacitorList.Add(new MainNameplateItem(item.Id,
                            SR.DtaReport_MainNameplate_CapArrangement,
                            capacitorNameplate.CapArrangement.Report(),
                            string.Empty,
                            string.Empty));

                        List<MainNameplateItem> capList = capacitorList;
                        data.MainNameplateItemsDictionary.Add(item.Id, capList);
                    }
                    break;
                // Reactor: thirteen rows. It adds core type, phase names, ohmic reactance and LTC
                // volume to the transformer-style rows.
                case IO.EApparatus.Reactor:
                    if (dtaModel.Nameplate is ReactorNameplate reactorNameplate)
                    {
                        item.Header = SR.DtaReport_MainNameplate_HeaderReactorNameplate;

                        // This nameplate names its voltage property KV, and only one voltage is
                        // reported.
                        string kV = reactorNameplate.KV.Report();
                        string weight = reactorNameplate.Weight.Report(reactorNameplate.WeightUnits.Report());
                        string bil = reactorNameplate.BIL.Report(SR.DtaReport_kV);
                        // The fourth rating and the units are separated by a space, not a comma,
                        // for example "10,12,15,18 MVA".
                        string va = string.Format("{0},{1},{2},{3} {4}",
                            reactorNameplate.Va0.Report(),
                            reactorNameplate.Va1.Report(),
                            reactorNameplate.Va2.Report(),
                            reactorNameplate.Va3.Report(),
                            reactorNameplate.VaUnits.Report());

                        // Type, ClassName and CoreType go through Report() as enums.
                        // OhmicReactance and PhaseName are stored strings. OilVolume is reported
                        // without a unit argument, while LtcVolume gets LtcUnits.
                        List<MainNameplateItem> reactorList = new List<MainNameplateItem>()
                        {
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Company,     company,  SR.DtaReport_MainNameplate_SerialNumber,   reactorNameplate.SerialNumber),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Location,    location, SR.DtaReport_MainNameplate_SpecialID, 	   reactorNameplate.SpecialId),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Division,    division, SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Manufacturer,    reactorNameplate.Mfr,      SR.DtaReport_MainNameplate_ApparatusType, 	  reactorNameplate.Type.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_YearManufactured, reactorNameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_Class,reactorNameplate.ClassName.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_MfrLocation,     reactorNameplate.MfgLocation,      SR.DtaReport_MainNameplate_Configuration, reactorNameplate.ReactorConfiguration.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_TankType, 	     reactorNameplate.TankType.Report(), 	 SR.DtaReport_MainNameplate_Coolant,	    reactorNameplate.Coolant.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Phases, 	     reactorNameplate.Phases.Report(), 	 SR.DtaReport_MainNameplate_BIL,		    bil),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Weight, 	     weight, 	                         SR.DtaReport_MainNameplate_OilVolume,	    reactorNameplate.OilVolume.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_kv,	     kV, 	         SR.DtaReport_MainNameplate_OhmicResistence,	    reactorNameplate.OhmicReactance),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Impedance,	             reactorNameplate.Impedance.Report(), SR.DtaReport_MainNameplate_VARating, 	        va),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_PhaseNames, 	     reactorNameplate.PhaseName, SR.DtaReport_MainNameplate_CoreType, 	reactorNameplate.CoreType.Report()),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_LtcVolume, 	     reactorNameplate.LtcVolume.Report(reactorNameplate.LtcUnits.Report()), 	 string.Empty, 	    string.Empty)
                        };

                        List<MainNameplateItem> reactorListNew = reactorList;
                        data.MainNameplateItemsDictionary.Add(item.Id, reactorListNew);
                    }
                    break;
                case IO.EApparatus.SurgeArrester:
                    // Surge arresters match the base Nameplate type and report only the three site
                    // rows.
                    if (dtaModel.Nameplate is Nameplate saNameplate)
                    {
                        // The pattern uses the base Nameplate type, so any non-null nameplate
                        // matches, whatever its class. Only a null nameplate leaves the item
                        // without a header and rows.
                        item.Header = SR.DtaReport_MainNameplate_HeaderSurgeArresterNameplate;

                        // No manufacturer or rating rows are built here, even when the nameplate
                        // object is a richer subclass.
                        List<MainNameplateItem> SANameplate = new List<MainNameplateItem>()
                        {
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Company,     company,               SR.DtaReport_MainNameplate_SerialNumber,   saNameplate.SerialNumber),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Location,    location,              SR.DtaReport_MainNameplate_SpecialID, 	   saNameplate.SpecialId),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Division,    division,              SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                        };
                        List<MainNameplateItem> SANameplateItemslist = SANameplate;
                        data.MainNameplateItemsDictionary.Add(item.Id, SANameplateItemslist);
                    }
                    break;
                // Spare bushing: twelve rows. Style, catalog, drawing, stock, other and SO number
                // are all shown as stored strings.
                case IO.EApparatus.SpareBushing:
                    if (dtaModel.Nameplate is SpareBushingNameplate sbNameplate)
                    {
                        item.Header = SR.DtaReport_MainNameplate_HeaderSpareBushingNameplate;

                        string bil = sbNameplate.BIL.Report(SR.DtaReport_kV);

                        // C1 and C2 are single values here, not the per-phase triples used on the
                        // live tank breaker's CT nameplate.
                        string c1pf = sbNameplate.C1pF.Report();
                        string c1cap = sbNameplate.C1Cap.Report();
                        string c2pf = sbNameplate.C2pF.Report();
                        string c2cap = sbNameplate.C2Cap.Report();

                        // ClassName and Apparatus_Type are stored strings for this nameplate, so
                        // they are shown without lookup.
                        List<MainNameplateItem> SBNameplate = new List<MainNameplateItem>()
                        {
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Company,     company,               SR.DtaReport_MainNameplate_SerialNumber,   sbNameplate.SerialNumber),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Location,    location,              SR.DtaReport_MainNameplate_SpecialID, 	   sbNameplate.SpecialId),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Division,    division,              SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Manufacturer,    sbNameplate.Mfr,              SR.DtaReport_MainNameplate_Class, 	   sbNameplate.ClassName),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_YearManufactured, sbNameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_ApparatusType,      sbNameplate.Apparatus_Type),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_MfrLocation,     sbNameplate.MfgLocation,      SR.DtaReport_MainNameplate_Style, 	  sbNameplate.Style),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_CatalogNumber,   sbNameplate.CatalogNumber,    SR.DtaReport_MainNameplate_Drawing, 	  sbNameplate.Drawing),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_StockNumber,     sbNameplate.StockNumber,      SR.DtaReport_MainNameplate_Other, 	  sbNameplate.Other),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_SONumber,        sbNameplate.SONumber,         SR.DtaReport_MainNameplate_BIL, 	       bil),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_kv,              sbNameplate.kV.Report(),                 SR.DtaReport_MainNameplate_Amps, 	   sbNameplate.Amps.Report()),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_C1PercentagePowerFactor,          c1pf,             SR.DtaReport_MainNameplate_C2PercentagePowerFactor, 	   c2pf),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_C1Capacitance,                   c1cap,             SR.DtaReport_MainNameplate_C2Capacitance, 	   c2cap)

                        };
                        List<MainNameplateItem> sbItmenList = SBNameplate;
                        data.MainNameplateItemsDictionary.Add(item.Id, sbItmenList);
                    }
                    break;
                // Voltage regulator: fourteen rows. The location row has an empty right half, and
                // the CrewSize cell is always empty.
                case IO.EApparatus.VoltageRegulator:
                    if (dtaModel.Nameplate is VoltageRegulatorNameplate vrNameplate)
                    {
                        item.Header = SR.DtaReport_MainNameplate_HeaderVoltageRegulatorNameplate;
                        string bil = vrNameplate.BIL.Report(SR.DtaReport_kV);

                        // VA uses Va with VaUnits, weight uses WeightUnits, and oil volume is
                        // reported without units. The LTC counter and design go through Report().
                        List<MainNameplateItem> VRNameplate = new List<MainNameplateItem>()
                        {
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Company,     company,                              SR.DtaReport_MainNameplate_SerialNumber,   vrNameplate.SerialNumber),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Location,    location,                             SR.DtaReport_MainNameplate_SpecialID, 	   vrNameplate.SpecialId),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Division,    division,                             SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Manufacturer,    vrNameplate.Mfr,                      SR.DtaReport_MainNameplate_ApparatusType, 	    vrNameplate.Type),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_YearManufactured, vrNameplate.YearOfMfg.Report(false),  SR.DtaReport_MainNameplate_Class,      vrNameplate.ClassName.Report()),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_MfrLocation,     vrNameplate.MfgLocation,              string.Empty, 	  string.Empty),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_TankType,        vrNameplate.TankType.Report(),        SR.DtaReport_MainNameplate_Coolant, 	  vrNameplate.Coolant.Report()),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Phases,        vrNameplate.Phases.Report(),         SR.DtaReport_MainNameplate_BIL, 	       bil),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Weight,        vrNameplate.Weight.Report(vrNameplate.WeightUnits.Report()),                SR.DtaReport_MainNameplate_OilVolume, 	   vrNameplate.OilVolume.Report()),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_kv,              vrNameplate.KV.Report(),          SR.DtaReport_MainNameplate_Amps, 	   vrNameplate.Amps.Report()),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Impedance,        vrNameplate.Impedance.Report(),         SR.DtaReport_MainNameplate_VARating, 	    vrNameplate.Va.Report(vrNameplate.VaUnits.Report())),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_CatalogNumber, vrNameplate.CatalogNumber, SR.DtaReport_MainNameplate_LtcCounter, 	    vrNameplate.LTCCounter.Report()),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Design, vrNameplate.Design.Report(), SR.DtaReport_MainNameplate_CtrlWireDiameter, 	    vrNameplate.CtrlWireDiameter),
                             new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Catalog, vrNameplate.Style,          SR.DtaReport_MainNameplate_CrewSize, 	    string.Empty)

                        };
                        List<MainNameplateItem> VRNameplateItemsList = VRNameplate;
                        data.MainNameplateItemsDictionary.Add(item.Id, VRNameplateItemsList);
                    }
                    break;
                case IO.EApparatus.RotatingMachinery:
                    // Rotating machinery builds its nameplate through QueryRotatingMachinery. The
                    // item created above is left without a header or rows.
                    QueryRotatingMachinery queryRotatingMachinery = new QueryRotatingMachinery(data, dtaModel, dtaSession, parent);
                    // As in the other delegated cases, the query object gets this method's
                    // arguments and writes its own output.
                    queryRotatingMachinery.QueryMainNameplate();
                    break;
                // Air breakers add no rows, so the item created above stays empty.
                case IO.EApparatus.Air:
                // Air1 shares Air's break, since a case label with no statements falls through to
                // the next one.
                case IO.EApparatus.Air1:
                    break;
                // Capacitor bank: eleven rows with its own site layout. Company sits beside
                // location, division beside special ID, and serial number beside circuit
                // designation on the fifth row.
                case IO.EApparatus.CapacitorBank:
                    // The as cast followed by a null check works like the pattern matches in the
                    // other cases: a different nameplate class leaves the item empty.
                    CapacitorBankNameplate nameplate = dtaModel.Nameplate as CapacitorBankNameplate;
                    if (nameplate != null)
                    {
                        // BIL is reported with the kV label, and " kV" is then appended in the row
                        // below.
                        string BIL = nameplate.BIL.Report(SR.DtaReport_MainNameplate_kv);
                        item.Header = SR.DtaReport_MainNameplate_HeaderCapacitorBankNameplate;
                        // ECapBankType, ECapBankConnectionType and ECapBankConfiguration have no
                        // Report overload, so their text is fetched with Localizer.EnumString
                        // directly. The arrangement label gets ":" appended and is paired with an
                        // empty value.
                        List<MainNameplateItem> itemsMainNameplate = new List<MainNameplateItem>()
                        {
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Company,     company,               SR.DtaReport_MainNameplate_Location,   location),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Division,    division,              SR.DtaReport_MainNameplate_SpecialID, 	nameplate.SpecialId),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_Manufacturer,    nameplate.Mfr,              SR.DtaReport_MainNameplate_MfrLocation, 	nameplate.MfgLocation),
                            new MainNameplateItem(item.Id, SR.DtaReport_CapacitorNameplate_Type, Dta7DataModelLib.Localizer.EnumString(typeof(ECapBankType), nameplate.CapBankType), SR.DtaReport_MainNameplate_YearManufactured, 	nameplate.YearOfMfg.Report(false)),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_SerialNumber, nameplate.SerialNumber, 	SR.DtaReport_MainNameplate_CCTDesignation,   dtaSession.CCTDesignation),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_kv, nameplate.kV.Report(1), 	SR.DtaReport_MainNameplate_BIL,   BIL + " kV"),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_MVAR, nameplate.MVAR.Report(1), 	SR.DtaReport_MainNameplate_MaxRatedBIL,   nameplate.MaxRatedBIL.Report(1)+ " kV"),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_CapArrangement+":", "", 	SR.DtaReport_MainNameplate_LineToGround,   nameplate.LineToGnd.Report(1)),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_NumberOfSections, nameplate.Sections.Report(), 	SR.DtaReport_MainNameplate_ConnectionType,   Dta7DataModelLib.Localizer.EnumString(typeof(ECapBankConnectionType), nameplate.ConnectionType)),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_NumberOfGroups, nameplate.Groups.Report(), 	SR.DtaReport_MainNameplate_PhaseConfiguration,   Dta7DataModelLib.Localizer.EnumString(typeof(ENumPhases), nameplate.Phases)),
                            new MainNameplateItem(item.Id, 	SR.DtaReport_MainNameplate_NumberOfUnits, nameplate.Units.Report(), 	SR.DtaReport_MainNameplate_CapConfiguration,   Dta7DataModelLib.Localizer.EnumString(typeof(ECapBankConfiguration), nameplate.Configuration)),
                        };
                        List<MainNameplateItem> itemsMainNameplateList = itemsMainNameplate;
                        // The key is item.Id, as in the other cases. The delegated cases and the
                        // Air cases never reach an Add in this method.
                        data.MainNameplateItemsDictionary.Add(item.Id, itemsMainNameplateList);
                    }
                    break;
                // Apparatus types not listed here leave the item without a header or rows.
                default:
                    break;
            }
        }
    }
}
