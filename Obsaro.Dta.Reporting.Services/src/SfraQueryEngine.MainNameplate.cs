/*
 * Turns the nameplate of one apparatus in a DataModel into a report section: a table of label and
 * value pairs, two pairs per row. The single method creates an Item of type MainNameplate under
 * the given parent and registers it through AddItem. It then switches on the apparatus type. Most
 * cases cast the nameplate to the matching class, set the item header, build derived strings
 * through Report calls, and store an ordered list of MainNameplateItem rows in
 * data.MainNameplateItemsDictionary under the item's Id. Three apparatus types hand the work to
 * separate query objects. The live tank breaker case may add a second item with its own rows for
 * an attached CT nameplate.
 */
using System.Linq;
using Obsaro.SFRA6DataModel;
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.Extensions;
using System.Collections.Generic;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using System;

namespace Obsaro.Dta.Reporting.Services
{
    internal partial class SfraQueryEngine
    {
        #region Methods
        /// <summary>
        /// Takes the report data to fill, the model whose ApparatusType and Nameplate decide the
        /// output, the session that supplies company, location, division and circuit designation,
        /// and the parent Session under which new items are created. It returns nothing. All output
        /// goes into data through AddItem and MainNameplateItemsDictionary. dtaModel and dtaSession
        /// must be non-null, because their members are read before any check. A null Nameplate is
        /// tested in every case that builds its own rows, so there it only leaves the item empty.
        /// </summary>
        private static void AppendItemMainNameplate(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            // The session fields are read once here and reused by every case that builds its own
            // rows.
            string company = dtaSession.Company;
            // Company, location and division fill the left cells of the first three rows in every
            // hand-built table except the capacitor bank. In that case company and location share
            // one row, and division moves to the second row.
            string location = dtaSession.Location;
            string division = dtaSession.Division;
            // The capacitor bank case reads CCTDesignation from the session again instead of using
            // this local. Both give the same value.
            string circuitDesignation = dtaSession.CCTDesignation;

            //MainNameplate
            Item itemMainNameplate = new Item(parent);
            // The live tank breaker case gives its CT section this same ItemType string, so within
            // one call there can be two items with this type under the same parent, told apart
            // only by Id and header.
            itemMainNameplate.ItemType = "MainNameplate";
            // The item is added before the apparatus type or nameplate is checked. For a null or
            // mismatched nameplate, for the default case and for the three delegated cases, it
            // stays in data with no header and no rows under its Id.
            AddItem(data, itemMainNameplate);
            // Each case below adds at most one row list under itemMainNameplate.Id. Dictionary.Add
            // throws on a duplicate key, so a case must never add a second list for the same Id.
            switch (dtaModel.ApparatusType)
            {
                // Each hand-built case follows the same steps. It casts the nameplate to the type
                // for this apparatus, and if the cast gives null it breaks, leaving the item
                // without a header. Otherwise it sets the header, formats the derived strings and
                // stores the row list.
                case IO.EApparatus.TwoWindingTransformer:

                    // TwoWindingNameplate supplies every value in this case. The session fields
                    // read at the top supply only the three shared rows, so changing the session
                    // has no effect on the rated values below.
                    TwoWindingNameplate twoWindingNameplate = dtaModel.Nameplate as TwoWindingNameplate;
                    if (twoWindingNameplate is null)
                    {
                        break;
                    }
                    // The two-winding case and both autotransformer cases build the same eleven
                    // rows, with the same labels in the same order. Only the header string and the
                    // nameplate class they cast to differ.
                    itemMainNameplate.Header = SR.DtaReport_MainNameplate_HeaderTwoWindingTransformer;
                    // The voltages are joined with comma and space, for example "a, b".
                    String kv2 = String.Format("{0}, {1}", twoWindingNameplate.KV0.Report(), twoWindingNameplate.KV1.Report());
                    // Four VA values then the units, all comma separated, for example "a, b, c, d,
                    // u". The units are a fifth item in the list, not a suffix on each value.
                    String vaRating2 = String.Format("{0}, {1}, {2}, {3}, {4}",
                         twoWindingNameplate.Va0.Report(), twoWindingNameplate.Va1.Report(), twoWindingNameplate.Va2.Report(), twoWindingNameplate.Va3.Report(), twoWindingNameplate.VaUnits.Report());
                    // The weight value is reported with its own unit field. The oil volume below
                    // is reported with its volume unit, and BIL is reported in kV.
                    String weight2 = twoWindingNameplate.Weight.Report(twoWindingNameplate.WeightUnits.Report());
                    String oilVolume2 = twoWindingNameplate.OilVolume.Report(twoWindingNameplate.VolumeUnits.Report());
                    String BIL2 = twoWindingNameplate.BIL.Report(SR.DtaReport_kV);

                    // The first three rows, company, location and division on the left, and serial
                    // number, special ID and circuit designation on the right, are shared by most
                    // cases. The rows are stored in list order.
                    var mainNameplateItemsListTwoWinding = new List<MainNameplateItem>()
                                                              {
                                                                  new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Company, company, SR.DtaReport_MainNameplate_SerialNumber, twoWindingNameplate.SerialNumber),
                                                                  new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Location, location, SR.DtaReport_MainNameplate_SpecialID, twoWindingNameplate.SpecialId),
                                                                  new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Division, division, SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation)
                                                              };
                    // These Add calls append after the three rows from the initializer, so the
                    // table reads from top to bottom in exactly the order of the calls. A new row
                    // must be added at the matching point in the sequence. Configuration is turned
                    // into text with ToString rather than Report, unlike its neighbours, and the
                    // miscellaneous case calls Report on its own Configuration instead.
                    mainNameplateItemsListTwoWinding.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Manufacturer, twoWindingNameplate.Mfr, SR.DtaReport_MainNameplate_Configuration, twoWindingNameplate.Configuration.ToString()));
                    // YearOfMfg.Report is passed false in every case in this method, while most
                    // other values call Report with no argument. Keeping the same flag means all
                    // apparatus types show the year of manufacture the same way.
                    mainNameplateItemsListTwoWinding.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_YearManufactured, twoWindingNameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_TankType, twoWindingNameplate.TankType.Report()));
                    mainNameplateItemsListTwoWinding.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_MfrLocation, twoWindingNameplate.MfgLocation, SR.DtaReport_MainNameplate_Coolant, twoWindingNameplate.Coolant.Report()));
                    // In this layout the phases and class share a row. The three-winding case
                    // moves class up beside the manufacturing location, so the two layouts part
                    // ways from here.
                    mainNameplateItemsListTwoWinding.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Phases, twoWindingNameplate.Phases.Report(), SR.DtaReport_MainNameplate_Class, twoWindingNameplate.ClassName.Report()));
                    // The two derived strings built above, oil volume with its unit and BIL with
                    // the kV label, are placed side by side. Any change to how they are formatted
                    // has to be made above, not in this row.
                    mainNameplateItemsListTwoWinding.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_OilVolume, oilVolume2, SR.DtaReport_MainNameplate_BIL, BIL2));
                    // Empty label and value leave the right half of the row blank while keeping
                    // the two-column shape.
                    mainNameplateItemsListTwoWinding.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Weight, weight2, string.Empty, string.Empty));
                    // The two joined strings from the top of the case share one row, voltages on
                    // the left and VA ratings on the right. String.Format writes every separator
                    // whatever each Report call returns, so the commas still appear when some
                    // values come back empty.
                    mainNameplateItemsListTwoWinding.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_kv, kv2, SR.DtaReport_MainNameplate_VARating, vaRating2));
                    // PctImpedance.Report is passed 2 here and in the other transformer and
                    // dry-type cases. Its blank right half makes it the last row of the table, and
                    // that row is only half filled.
                    mainNameplateItemsListTwoWinding.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_PctImpedance, twoWindingNameplate.PctImpedance.Report(2), string.Empty, string.Empty));
                    
                    // The list is stored only after every Report call in the case has run. If any
                    // of those calls throws, the item keeps the header set above but has no rows.
                    data.MainNameplateItemsDictionary.Add(itemMainNameplate.Id, mainNameplateItemsListTwoWinding);
                    break;
                case IO.EApparatus.ThreeWindingTransformer:
                    // From here the three-winding case follows the same cast, null check and
                    // header steps as the two-winding case, but it reads a third voltage and the
                    // details of three windings.
                    ThreeWindingNameplate threeWindingNameplate = dtaModel.Nameplate as ThreeWindingNameplate;
                    if (threeWindingNameplate is null)
                    {
                        break;
                    }
                    itemMainNameplate.Header = SR.DtaReport_MainNameplate_HeaderThreeWindingTransformer;
                    // The three-winding case lists three voltages, for example "a, b, c", where
                    // the two-winding cases list two.
                    String kv3 = String.Format("{0}, {1}, {2}", threeWindingNameplate.KV0.Report(), threeWindingNameplate.KV1.Report(), threeWindingNameplate.KV2.Report());
                    // The VA string uses the same five slots as the two-winding case: Va0 to Va3,
                    // then VaUnits. The count of VA values does not grow with the extra winding.
                    String vaRating3 = String.Format("{0}, {1}, {2}, {3}, {4}",
                         threeWindingNameplate.Va0.Report(), threeWindingNameplate.Va1.Report(), threeWindingNameplate.Va2.Report(), threeWindingNameplate.Va3.Report(), threeWindingNameplate.VaUnits.Report());
                    String weight3 = threeWindingNameplate.Weight.Report(threeWindingNameplate.WeightUnits.Report());
                    String oilVolume3 = threeWindingNameplate.OilVolume.Report(threeWindingNameplate.VolumeUnits.Report());
                    String BIL3 = threeWindingNameplate.BIL.Report(SR.DtaReport_kV);

                    // Each pair joins two winding types with a hyphen, for example "X-Y", in the
                    // order high-low, high-tertiary and low-tertiary.
                    String WindingConfigHL = String.Format("{0}-{1}", threeWindingNameplate.HVWindingDetails.WindingType.Report(), threeWindingNameplate.LVWindingDetails.WindingType.Report());
                    // HVWindingDetails, LVWindingDetails and TVWindingDetails are dereferenced
                    // without a null check. All three must be set on a three-winding nameplate
                    // before this case runs. Each details object is read in two of the three pair
                    // strings.
                    String WindingConfigHT = String.Format("{0}-{1}", threeWindingNameplate.HVWindingDetails.WindingType.Report(), threeWindingNameplate.TVWindingDetails.WindingType.Report());
                    // The three pairs are placed on three consecutive rows in the order HL, HT,
                    // LT. Each sits beside a different right-hand value: coolant, then oil volume,
                    // then weight.
                    String kvWindingConfigLT = String.Format("{0}-{1}", threeWindingNameplate.LVWindingDetails.WindingType.Report(), threeWindingNameplate.TVWindingDetails.WindingType.Report());

                    // This table has twelve rows to the two-winding table's eleven. The winding
                    // rows sit between the manufacturing-location row and the phases row, which
                    // pushes coolant, oil volume and weight into the right column beside them.
                    var mainNameplateItemsListThreeWinding = new List<MainNameplateItem>()
                                                              {
                                                                  new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Company, company, SR.DtaReport_MainNameplate_SerialNumber, threeWindingNameplate.SerialNumber),
                                                                  new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Location, location, SR.DtaReport_MainNameplate_SpecialID, threeWindingNameplate.SpecialId),
                                                                  new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Division, division, SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation)
                                                              };
                    mainNameplateItemsListThreeWinding.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Manufacturer, threeWindingNameplate.Mfr, SR.DtaReport_MainNameplate_Configuration, threeWindingNameplate.Configuration.ToString()));
                    mainNameplateItemsListThreeWinding.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_YearManufactured, threeWindingNameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_TankType, threeWindingNameplate.TankType.Report()));
                    // Class moves up beside the manufacturing location in this case. That frees
                    // the right column of the next three rows for coolant, oil volume and weight,
                    // and the phases row takes BIL on its right.
                    mainNameplateItemsListThreeWinding.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_MfrLocation, threeWindingNameplate.MfgLocation, SR.DtaReport_MainNameplate_Class, threeWindingNameplate.ClassName.Report()));
                    mainNameplateItemsListThreeWinding.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_WindingConfigHL, WindingConfigHL, SR.DtaReport_MainNameplate_Coolant, threeWindingNameplate.Coolant.Report()));
                    mainNameplateItemsListThreeWinding.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_WindingConfigHT, WindingConfigHT, SR.DtaReport_MainNameplate_OilVolume, oilVolume3));
                    mainNameplateItemsListThreeWinding.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_WindingConfigLT, kvWindingConfigLT, SR.DtaReport_MainNameplate_Weight, weight3));
                    mainNameplateItemsListThreeWinding.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Phases, threeWindingNameplate.Phases.Report(), SR.DtaReport_MainNameplate_BIL, BIL3));
                    mainNameplateItemsListThreeWinding.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_kv, kv3, SR.DtaReport_MainNameplate_VARating, vaRating3));
                    // As in the two-winding table, percent impedance closes the list on a row with
                    // a blank right half.
                    mainNameplateItemsListThreeWinding.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_PctImpedance, threeWindingNameplate.PctImpedance.Report(2), string.Empty, string.Empty));

                    data.MainNameplateItemsDictionary.Add(itemMainNameplate.Id, mainNameplateItemsListThreeWinding);
                    break;
                case IO.EApparatus.AutotransformerWithoutTertiary:
                    // Like the two-winding case, this case reads only KV0 and KV1, so its kV cell
                    // holds two voltages.
                    AutoTransformerNameplate autoTransformerNameplate = dtaModel.Nameplate as AutoTransformerNameplate;
                    if (autoTransformerNameplate is null)
                    {
                        break;
                    }
                    itemMainNameplate.Header = SR.DtaReport_MainNameplate_HeaderAutotransformerWithoutTertiaryNameplate;
                    String kv4 = String.Format("{0}, {1}", autoTransformerNameplate.KV0.Report(), autoTransformerNameplate.KV1.Report());
                    String vaRating4 = String.Format("{0}, {1}, {2}, {3}, {4}",
                         autoTransformerNameplate.Va0.Report(), autoTransformerNameplate.Va1.Report(), autoTransformerNameplate.Va2.Report(), autoTransformerNameplate.Va3.Report(), autoTransformerNameplate.VaUnits.Report());
                    String weight4 = autoTransformerNameplate.Weight.Report(autoTransformerNameplate.WeightUnits.Report());
                    String oilVolume4 = autoTransformerNameplate.OilVolume.Report(autoTransformerNameplate.VolumeUnits.Report());
                    String BIL4 = autoTransformerNameplate.BIL.Report(SR.DtaReport_kV);

                    // The rows here mirror the two-winding layout one for one. Each case builds
                    // its own list, so a row change made in one of these matching cases is not
                    // carried over to the others.
                    var mainNameplateItemsListAutoTransformer = new List<MainNameplateItem>()
                                                              {
                                                                  new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Company, company, SR.DtaReport_MainNameplate_SerialNumber, autoTransformerNameplate.SerialNumber),
                                                                  new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Location, location, SR.DtaReport_MainNameplate_SpecialID, autoTransformerNameplate.SpecialId),
                                                                  new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Division, division, SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation)
                                                              };
                    mainNameplateItemsListAutoTransformer.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Manufacturer, autoTransformerNameplate.Mfr, SR.DtaReport_MainNameplate_Configuration, autoTransformerNameplate.Configuration.ToString()));
                    mainNameplateItemsListAutoTransformer.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_YearManufactured, autoTransformerNameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_TankType, autoTransformerNameplate.TankType.Report()));
                    mainNameplateItemsListAutoTransformer.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_MfrLocation, autoTransformerNameplate.MfgLocation, SR.DtaReport_MainNameplate_Coolant, autoTransformerNameplate.Coolant.Report()));
                    mainNameplateItemsListAutoTransformer.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Phases, autoTransformerNameplate.Phases.Report(), SR.DtaReport_MainNameplate_Class, autoTransformerNameplate.ClassName.Report()));
                    mainNameplateItemsListAutoTransformer.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_OilVolume, oilVolume4, SR.DtaReport_MainNameplate_BIL, BIL4));
                    mainNameplateItemsListAutoTransformer.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Weight, weight4, string.Empty, string.Empty));
                    mainNameplateItemsListAutoTransformer.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_kv, kv4, SR.DtaReport_MainNameplate_VARating, vaRating4));
                    mainNameplateItemsListAutoTransformer.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_PctImpedance, autoTransformerNameplate.PctImpedance.Report(2), string.Empty, string.Empty));

                    // Whichever of the two autotransformer cases runs, the list goes in under
                    // itemMainNameplate.Id. Only one case runs per call, so the key is added at
                    // most once.
                    data.MainNameplateItemsDictionary.Add(itemMainNameplate.Id, mainNameplateItemsListAutoTransformer);
                    break;
                // This case uses the same nameplate type as the case without a tertiary and lists
                // only KV0 and KV1, so the rows match that case except for the header.
                case IO.EApparatus.AutotransformerWithTertiary:
                    // If the nameplate is not an AutoTransformerNameplate, the cast gives null and
                    // the break leaves the item with no header and no rows.
                    AutoTransformerNameplate autotransformerNameplateWithTertiary = dtaModel.Nameplate as AutoTransformerNameplate;
                    if (autotransformerNameplateWithTertiary is null)
                    {
                        break;
                    }
                    itemMainNameplate.Header = SR.DtaReport_MainNameplate_HeaderAutotransformerWithTertiaryNameplate;
                    String kv5 = String.Format("{0}, {1}", autotransformerNameplateWithTertiary.KV0.Report(), autotransformerNameplateWithTertiary.KV1.Report());
                    String vaRating5 = String.Format("{0}, {1}, {2}, {3}, {4}",
                         autotransformerNameplateWithTertiary.Va0.Report(), autotransformerNameplateWithTertiary.Va1.Report(), autotransformerNameplateWithTertiary.Va2.Report(), autotransformerNameplateWithTertiary.Va3.Report(), autotransformerNameplateWithTertiary.VaUnits.Report());
                    String weight5 = autotransformerNameplateWithTertiary.Weight.Report(autotransformerNameplateWithTertiary.WeightUnits.Report());
                    String oilVolume5 = autotransformerNameplateWithTertiary.OilVolume.Report(autotransformerNameplateWithTertiary.VolumeUnits.Report());
                    String BIL5 = autotransformerNameplateWithTertiary.BIL.Report(SR.DtaReport_kV);

                    var mainNameplateItemsListAutotransformerWithTertiary = new List<MainNameplateItem>()
                                                              {
                                                                  new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Company, company, SR.DtaReport_MainNameplate_SerialNumber, autotransformerNameplateWithTertiary.SerialNumber),
                                                                  new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Location, location, SR.DtaReport_MainNameplate_SpecialID, autotransformerNameplateWithTertiary.SpecialId),
                                                                  new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Division, division, SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation)
                                                              };
                    mainNameplateItemsListAutotransformerWithTertiary.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Manufacturer, autotransformerNameplateWithTertiary.Mfr, SR.DtaReport_MainNameplate_Configuration, autotransformerNameplateWithTertiary.Configuration.ToString()));
                    mainNameplateItemsListAutotransformerWithTertiary.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_YearManufactured, autotransformerNameplateWithTertiary.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_TankType, autotransformerNameplateWithTertiary.TankType.Report()));
                    mainNameplateItemsListAutotransformerWithTertiary.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_MfrLocation, autotransformerNameplateWithTertiary.MfgLocation, SR.DtaReport_MainNameplate_Coolant, autotransformerNameplateWithTertiary.Coolant.Report()));
                    mainNameplateItemsListAutotransformerWithTertiary.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Phases, autotransformerNameplateWithTertiary.Phases.Report(), SR.DtaReport_MainNameplate_Class, autotransformerNameplateWithTertiary.ClassName.Report()));
                    mainNameplateItemsListAutotransformerWithTertiary.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_OilVolume, oilVolume5, SR.DtaReport_MainNameplate_BIL, BIL5));
                    mainNameplateItemsListAutotransformerWithTertiary.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Weight, weight5, string.Empty, string.Empty));
                    mainNameplateItemsListAutotransformerWithTertiary.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_kv, kv5, SR.DtaReport_MainNameplate_VARating, vaRating5));
                    mainNameplateItemsListAutotransformerWithTertiary.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_PctImpedance, autotransformerNameplateWithTertiary.PctImpedance.Report(2), string.Empty, string.Empty));

                    // The list is stored under the same key as in the case without a tertiary.
                    // This is the only output of this case apart from the header.
                    data.MainNameplateItemsDictionary.Add(itemMainNameplate.Id, mainNameplateItemsListAutotransformerWithTertiary);
                    break;
                // Besides the shared rows, instrument transformers show apparatus and insulation
                // types. The Class cell is always empty here.
                case IO.EApparatus.CurrentTransformer:
                    // CurrentTransformerNameplate is the only class in this method whose taps and
                    // ratio sets are read by position from collections, so the number of entries
                    // decides which cells get values.
                    CurrentTransformerNameplate currentTransformerNameplate = dtaModel.Nameplate as CurrentTransformerNameplate;
                    if (currentTransformerNameplate is null)
                    {
                        break;
                    }
                    itemMainNameplate.Header = SR.DtaReport_MainNameplate_HeaderCurrentTransformerNameplate;
                    // On this class the oil volume takes its unit from OilVolumeUnits, where the
                    // transformer classes use VolumeUnits. The potential transformer case reads
                    // OilVolumeUnits in the same way.
                    var ctWeight = currentTransformerNameplate.Weight.Report(currentTransformerNameplate.WeightUnits.Report());
                    var ctOilVolume = currentTransformerNameplate.OilVolume.Report(currentTransformerNameplate.OilVolumeUnits.Report());
                    var ctBIL = currentTransformerNameplate.BIL.Report(SR.DtaReport_kV);
                    // Taps are read by position. The first tap fills the C1 fields and the second
                    // fills the C2 fields. With no taps both are empty, and with one tap only C2
                    // is empty.
                    var c1Pf = currentTransformerNameplate.CTTaps.Count() > 0 ? currentTransformerNameplate.CTTaps[0].Pf.Report() : string.Empty;
                    // Count() here is the LINQ extension, which System.Linq at the top supplies.
                    // CTTaps must not be null, because Count() is called on it directly. Each
                    // guard counts the taps again, so the four values are decided independently.
                    var c1Cap = currentTransformerNameplate.CTTaps.Count() > 0 ? currentTransformerNameplate.CTTaps[0].Cap.Report() : string.Empty;
                    // The guard requires more than one tap, so index 1 is read only when it
                    // exists. Taps past the second are never read, and with three or more taps
                    // only the first two appear in the table.
                    var c2Pf = currentTransformerNameplate.CTTaps.Count() > 1 ? currentTransformerNameplate.CTTaps[1].Pf.Report() : string.Empty;
                    var c2Cap = currentTransformerNameplate.CTTaps.Count() > 1 ? currentTransformerNameplate.CTTaps[1].Cap.Report() : string.Empty;

                    var currentRatioString1 = string.Empty;
                    var currentRatioString2 = string.Empty;
                    // Each ratio set becomes eight comma-joined values with no spaces, for example
                    // "a,b,c,d,e,f,g,h". The first set is checked here and the second set below. A
                    // missing set leaves its string empty, so the row still has both cells.
                    if (currentTransformerNameplate.CurrentRatios.Count() > 0)
                    {
                        // The two literals join into one format string with eight slots, filled by
                        // CR1 to CR8 in that order. Because the separator is a bare comma, the
                        // eight values run together in one cell with no spacing.
                        currentRatioString1 = string.Format("{0},{1},{2},{3}," +
                                    "{4},{5},{6},{7}",
                                    currentTransformerNameplate.CurrentRatios[0].CR1.Report(),
                                    currentTransformerNameplate.CurrentRatios[0].CR2.Report(),
                                    currentTransformerNameplate.CurrentRatios[0].CR3.Report(),
                                    currentTransformerNameplate.CurrentRatios[0].CR4.Report(),
                                    currentTransformerNameplate.CurrentRatios[0].CR5.Report(),
                                    currentTransformerNameplate.CurrentRatios[0].CR6.Report(),
                                    currentTransformerNameplate.CurrentRatios[0].CR7.Report(),
                                    currentTransformerNameplate.CurrentRatios[0].CR8.Report());
                    }
                    // Only indexes 0 and 1 of CurrentRatios are read, so ratio sets past the
                    // second do not appear. As with CTTaps, CurrentRatios must not be null,
                    // because Count() is called on it.
                    if (currentTransformerNameplate.CurrentRatios.Count() > 1)
                    {
                        currentRatioString2 = string.Format("{0},{1},{2},{3}," +
                                    "{4},{5},{6},{7}",
                                    currentTransformerNameplate.CurrentRatios[1].CR1.Report(),
                                    currentTransformerNameplate.CurrentRatios[1].CR2.Report(),
                                    currentTransformerNameplate.CurrentRatios[1].CR3.Report(),
                                    currentTransformerNameplate.CurrentRatios[1].CR4.Report(),
                                    currentTransformerNameplate.CurrentRatios[1].CR5.Report(),
                                    currentTransformerNameplate.CurrentRatios[1].CR6.Report(),
                                    currentTransformerNameplate.CurrentRatios[1].CR7.Report(),
                                    currentTransformerNameplate.CurrentRatios[1].CR8.Report());
                    }

                    // The CT table is built in one initializer, so its rows appear in initializer
                    // order. The Catalog label takes the Style field. Impedance is paired with
                    // secondary ohms, and kV with amps. The last row uses the same CurrentRatios
                    // label on both halves, so the label appears twice with set one on the left
                    // and set two on the right.
                    var mainNameplateItemsListCurrentTransformer = new List<MainNameplateItem>()
                    {
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Company, company, SR.DtaReport_MainNameplate_SerialNumber, currentTransformerNameplate.SerialNumber),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Location, location, SR.DtaReport_MainNameplate_SpecialID, currentTransformerNameplate.SpecialId),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Division, division, SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Manufacturer, currentTransformerNameplate.Mfr, SR.DtaReport_MainNameplate_Class, string.Empty),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_YearManufactured, currentTransformerNameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_ApparatusType, currentTransformerNameplate.Apparatus_Type),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_MfrLocation, currentTransformerNameplate.MfgLocation, SR.DtaReport_MainNameplate_InsulationType, currentTransformerNameplate.InsulationType.Report()),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Catalog, currentTransformerNameplate.Style, SR.DtaReport_MainNameplate_Weight, ctWeight),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Impedance, currentTransformerNameplate.Impedance.Report(), SR.DtaReport_MainNameplate_SecondaryOhms, currentTransformerNameplate.SecondaryOhms.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_OilVolume, ctOilVolume, SR.DtaReport_MainNameplate_BIL, ctBIL),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_kv, currentTransformerNameplate.kV.Report(), SR.DtaReport_MainNameplate_Amps, currentTransformerNameplate.Amps.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_C1PercentagePowerFactor, c1Pf, SR.DtaReport_MainNameplate_C2PercentagePowerFactor, c2Pf),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_C1Capacitance, c1Cap, SR.DtaReport_MainNameplate_C2Capacitance, c2Cap),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_CurrentRatios, currentRatioString1, SR.DtaReport_MainNameplate_CurrentRatios, currentRatioString2)
                    };
                    data.MainNameplateItemsDictionary.Add(itemMainNameplate.Id, mainNameplateItemsListCurrentTransformer);
                    break;
                // Potential transformers share the first seven rows of the CT layout: the shared
                // rows, manufacturer with an empty Class cell, year with apparatus type, location
                // with insulation type, and catalog with weight. After that they diverge, and no
                // taps, ratio sets or amps are read.
                case IO.EApparatus.PotentialTransformer:
                    PotentialTransformerNameplate potentialTransformerNameplate = dtaModel.Nameplate as PotentialTransformerNameplate;
                    if (potentialTransformerNameplate is null)
                    {
                        break;
                    }
                    itemMainNameplate.Header = SR.DtaReport_MainNameplate_HeaderPotentialTransformerNameplate;
                    var ptWeight = potentialTransformerNameplate.Weight.Report(potentialTransformerNameplate.WeightUnits.Report());
                    // Like the CT case, this case reads OilVolumeUnits rather than VolumeUnits to
                    // label the oil volume.
                    var ptOilVolume = potentialTransformerNameplate.OilVolume.Report(potentialTransformerNameplate.OilVolumeUnits.Report());
                    var ptBIL = potentialTransformerNameplate.BIL.Report(SR.DtaReport_kV);
                    // The three voltages are joined by commas with no spaces, for example "a,b,c".
                    var PtKVString = string.Format("{0},{1},{2}", potentialTransformerNameplate.kV0.Report(), potentialTransformerNameplate.kV1.Report(), potentialTransformerNameplate.kV2.Report());

                    // Only Va0 fills the VA cell, with no units attached. The kV row has a blank
                    // right half and ends the table. The trailing comma and blank lines inside the
                    // initializer add no rows.
                    var mainNameplateItemsListPotentialTransformer = new List<MainNameplateItem>()
                    {
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Company, company, SR.DtaReport_MainNameplate_SerialNumber, potentialTransformerNameplate.SerialNumber),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Location, location, SR.DtaReport_MainNameplate_SpecialID, potentialTransformerNameplate.SpecialId),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Division, division, SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Manufacturer, potentialTransformerNameplate.Mfr, SR.DtaReport_MainNameplate_Class, string.Empty),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_YearManufactured, potentialTransformerNameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_ApparatusType, potentialTransformerNameplate.Apparatus_Type),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_MfrLocation, potentialTransformerNameplate.MfgLocation, SR.DtaReport_MainNameplate_InsulationType, potentialTransformerNameplate.InsulationType.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_Catalog, potentialTransformerNameplate.Style, SR.DtaReport_MainNameplate_Weight, ptWeight),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_Impedance, potentialTransformerNameplate.Impedance.Report(), SR.DtaReport_MainNameplate_BIL, ptBIL),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_OilVolume, ptOilVolume, SR.DtaReport_MainNameplate_VARating, potentialTransformerNameplate.Va0.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_kv, PtKVString, string.Empty, string.Empty),


                    };
                    data.MainNameplateItemsDictionary.Add(itemMainNameplate.Id, mainNameplateItemsListPotentialTransformer);
                    break;
                // Dry-type units use the generic nameplate header, not a type-specific one.
                case IO.EApparatus.DryTypeTransformer:
                    // The dry-type case reads no oil volume. Weight and BIL are its only values
                    // with units, and kV is a three-part string.
                    DryTypeNameplate dryTypeNameplate = dtaModel.Nameplate as DryTypeNameplate;
                    if (dryTypeNameplate is null)
                    {
                        break;
                    }
                    itemMainNameplate.Header = SR.DtaReport_Nameplate;
                    // As in the other cases, the weight unit comes from the nameplate's own
                    // WeightUnits, so the unit shown depends on each record.
                    var dryWeight = dryTypeNameplate.Weight.Report(dryTypeNameplate.WeightUnits.Report());
                    var dryBil = dryTypeNameplate.BIL.Report(SR.DtaReport_kV);
                    // The voltages are comma joined with no spaces, for example "a,b,c".
                    var dryKv = string.Format("{0},{1},{2}", dryTypeNameplate.KV0.Report(), dryTypeNameplate.KV1.Report(), dryTypeNameplate.KV2.Report());
                  

                    // Several labels here come from DtaReport_ strings without the MainNameplate
                    // part, such as WindingInsulation, Coolant, TankType, DryTankType and
                    // InsulationMaterial. They are separate strings from the similar labels used
                    // by the transformer cases. TankType and DryTypeTankType appear on consecutive
                    // rows. The list ends, like the transformer tables, with percent impedance on
                    // a half row.
                    var mainNameplateItemsListDryType= new List<MainNameplateItem>()
                    {
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Company, company, SR.DtaReport_MainNameplate_SerialNumber, dryTypeNameplate.SerialNumber),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Location, location, SR.DtaReport_MainNameplate_SpecialID, dryTypeNameplate.SpecialId),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Division, division, SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Manufacturer, dryTypeNameplate.Mfr, SR.DtaReport_MainNameplate_Class, string.Empty),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_YearManufactured, dryTypeNameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_ApparatusType, dryTypeNameplate.Apparatus_Type),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_MfrLocation, dryTypeNameplate.MfgLocation, SR.DtaReport_WindingInsulation, dryTypeNameplate.DryTypeWindingInsulation.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_Coolant, dryTypeNameplate.Coolant.Report(), SR.DtaReport_MainNameplate_Weight, dryWeight),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_TankType, dryTypeNameplate.TankType.Report(), SR.DtaReport_MainNameplate_BIL, dryBil),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_DryTankType, dryTypeNameplate.DryTypeTankType.Report(), SR.DtaReport_MainNameplate_VARating, dryTypeNameplate.Va0.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_kv, dryKv, SR.DtaReport_InsulationMaterial, dryTypeNameplate.DryTypeInsulationMaterial.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_PctImpedance, dryTypeNameplate.PctImpedance.Report(2), string.Empty, string.Empty),
                  
                    };
                    data.MainNameplateItemsDictionary.Add(itemMainNameplate.Id, mainNameplateItemsListDryType);
                    break;
                // The breaker cases list mechanism, interrupting and BIL data instead of winding
                // data. This case alone may add a second CT section below.
                case IO.EApparatus.LiveTankBreaker:
                    // The live tank breaker builds one section from its own nameplate, then
                    // possibly a second from the CT nameplate it holds. It is the only case that
                    // can store two row lists in one call.
                    LiveTankBreakerNameplate ltbNameplate = dtaModel.Nameplate as LiveTankBreakerNameplate;
                    if (ltbNameplate is null)
                    {
                        break;
                    }
                    itemMainNameplate.Header = SR.DtaReport_MainNameplate_HeaderLiveTankBreakerNameplate;
                    var ltbkv = ltbNameplate.kV.Report();
                    var ltbWeight = ltbNameplate.Weight.Report(ltbNameplate.WeightUnits.Report());
                    // TotalWeight has its own unit field, separate from WeightUnits, so the weight
                    // and the total weight are each shown with the unit stored beside them.
                    var totalWeight = ltbNameplate.TotalWeight.Report(ltbNameplate.TotalWeightUnits.Report());
                    var ltbBil = ltbNameplate.BIL.Report(SR.DtaReport_kV);
                    // The counters cell on this breaker is always empty.
                    var ltbCounters = String.Empty;
                    // The stored layout number is shown one higher, for example 0 is shown as 1
                    // and 2 as 3.
                    var tankCount = ltbNameplate.LiveTankLayout.LayoutNumber + 1;

                    // The breaker table pairs type, class and mechanism data against the
                    // manufacturer, year and location rows. The Counters and PhaseNames cells are
                    // filled from empty values. InterruptingRating and MechanismType are placed as
                    // they are, while MechDesign and InterruptMedium go through Report.
                    var mainNameplateItemsListLiveTankBreaker = new List<MainNameplateItem>()
                    {
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Company, company, SR.DtaReport_MainNameplate_SerialNumber, ltbNameplate.SerialNumber),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Location, location, SR.DtaReport_MainNameplate_SpecialID, ltbNameplate.SpecialId),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Division, division, SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Manufacturer, ltbNameplate.Mfr, SR.DtaReport_MainNameplate_ApparatusType, ltbNameplate.Type),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_YearManufactured, ltbNameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_Class, ltbNameplate.Class),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_MfrLocation, ltbNameplate.MfgLocation, SR.DtaReport_MainNameplate_MechanismType, ltbNameplate.MechanismType),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_Weight, ltbWeight, SR.DtaReport_MainNameplate_MechanismDesign, ltbNameplate.MechDesign.Report()),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_TotalWeight, totalWeight, SR.DtaReport_MainNameplate_InterruptingMedium, ltbNameplate.InterruptMedium.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_Counters, ltbCounters, SR.DtaReport_MainNameplate_InterruptingRating, ltbNameplate.InterruptingRating),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_ControlVolts, ltbNameplate.CtrlVolts.Report(), SR.DtaReport_MainNameplate_BIL, ltbBil),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_kv, ltbNameplate.kV.Report(), SR.DtaReport_MainNameplate_Amps, ltbNameplate.Amps.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_Layout, tankCount.Report(), SR.DtaReport_MainNameplate_PhaseNames, string.Empty),

                    };
                    // The main rows are stored before the CT nameplate is examined. That way the
                    // breaker section is complete whether or not a CT section follows, and the
                    // early break below loses nothing.
                    data.MainNameplateItemsDictionary.Add(itemMainNameplate.Id, mainNameplateItemsListLiveTankBreaker);
                    // CTNameplate is the only nameplate nested inside another that this method
                    // reads. Its fields alone fill the second item.
                    var ctNameplate = ltbNameplate.CTNameplate;
                    // Without a CT nameplate the breaker shows only its main section. The break
                    // leaves the switch before the second item is created, so no empty CT section
                    // is added.
                    if (ctNameplate is null)
                    {
                        break;
                    }
                    // The CT section is a second item under the same parent with the same
                    // ItemType, so it is rendered the same way as the main section. Its rows are
                    // keyed by its own Id, so the two lists never collide.
                    Item itemCTNameplate = new Item(parent);
                    itemCTNameplate.ItemType = "MainNameplate";
                    // The CT header is a fixed string. The CT item has no company, location,
                    // division or circuit rows, so its table starts at the manufacturer.
                    itemCTNameplate.Header = SR.DtaReport_CTNameplate;
                    // The three phase values of each quantity are joined into one cell, for
                    // example "a, b, c". The C1 and C2 power factor and capacitance go side by
                    // side on two rows.
                    var ltbc1Pf = string.Format("{0}, {1}, {2}",
                       ctNameplate.C1Pf1.Report(),
                       ctNameplate.C1Pf2.Report(),
                       ctNameplate.C1Pf3.Report());
                    // The C2 string reads the three phase values in the same order as C1, 1 to 3,
                    // so slot positions line up between the left and right cells of the row.
                    var ltbc2Pf = string.Format("{0}, {1}, {2}",
                       ctNameplate.C2Pf1.Report(),
                       ctNameplate.C2Pf2.Report(),
                       ctNameplate.C2Pf3.Report());
                    var ltbc1Cap = string.Format("{0}, {1}, {2}",
                      ctNameplate.C1Cap1.Report(),
                      ctNameplate.C1Cap2.Report(),
                      ctNameplate.C1Cap3.Report());
                    // The capacitance strings follow the same three-slot pattern as the power
                    // factor strings above. The four strings fill two rows, C1 on the left and C2
                    // on the right.
                    var ltbc2Cap = string.Format("{0}, {1}, {2}",
                       ctNameplate.C2Cap1.Report(),
                       ctNameplate.C2Cap2.Report(),
                       ctNameplate.C2Cap3.Report());

                    // The CT item is added after the breaker rows are stored, so it follows the
                    // main section in data.
                    AddItem(data, itemCTNameplate);
                    // Every row here is built with itemCTNameplate.Id, matching the key its list
                    // is stored under, just as the main rows use itemMainNameplate.Id. The CT
                    // Class goes through Report, while the breaker's own Class is placed as it is.
                    // Each phase serial number takes its own row with a blank right half, so the
                    // section ends with three half-filled rows.
                    var mainNameplateItemsListLiveTankCT = new List<MainNameplateItem>()
                    {
                        new MainNameplateItem(itemCTNameplate.Id, SR.DtaReport_MainNameplate_Manufacturer,ctNameplate.Mfr, SR.DtaReport_MainNameplate_ApparatusType, ctNameplate.Type),
                        new MainNameplateItem(itemCTNameplate.Id,  SR.DtaReport_MainNameplate_YearManufactured, ctNameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_Class, ctNameplate.Class.Report()) ,
                        new MainNameplateItem(itemCTNameplate.Id, SR.DtaReport_MainNameplate_kv, ctNameplate.kV.Report(), SR.DtaReport_MainNameplate_Style, ctNameplate.Style),
                        new MainNameplateItem(itemCTNameplate.Id, SR.DtaReport_MainNameplate_Amps,ctNameplate.Amps.Report(), SR.DtaReport_MainNameplate_InsulationType, ctNameplate.InsulationType.Report()) ,
                        new MainNameplateItem(itemCTNameplate.Id, SR.DtaReport_MainNameplate_C1PercentagePowerFactor, ltbc1Pf, SR.DtaReport_MainNameplate_C2PercentagePowerFactor, ltbc2Pf),
                        new MainNameplateItem(itemCTNameplate.Id, SR.DtaReport_MainNameplate_C1Capacitance, ltbc1Cap, SR.DtaReport_MainNameplate_C2Capacitance, ltbc2Cap),
                        new MainNameplateItem(itemCTNameplate.Id, SR.DtaReport_PhaseASerialNumber, ctNameplate.Serial1, string.Empty, string.Empty),
                        new MainNameplateItem(itemCTNameplate.Id, SR.DtaReport_PhaseBSerialNumber, ctNameplate.Serial2, string.Empty, string.Empty),
                        new MainNameplateItem(itemCTNameplate.Id, SR.DtaReport_PhaseCSerialNumber, ctNameplate.Serial3, string.Empty, string.Empty)
                    };
                    // This second Add uses the CT item's own Id. The two lists stored on this path
                    // therefore sit under different keys and never trip the duplicate-key rule.
                    data.MainNameplateItemsDictionary.Add(itemCTNameplate.Id, mainNameplateItemsListLiveTankCT);
                        
                    break;
                case IO.EApparatus.AirBlastBreaker:
                    // The air blast, air magnetic, oil and vacuum breaker cases each cast to their
                    // own nameplate class. They share the kV, weight and BIL steps but build
                    // different row lists.
                    AirBlastBreakerNameplate abbNameplate = dtaModel.Nameplate as AirBlastBreakerNameplate;
                    if (abbNameplate is null)
                    {
                        break;
                    }
                    itemMainNameplate.Header = SR.DtaReport_MainNameplate_HeaderAirBlastBreakerNameplate;
                    var abbkv = abbNameplate.kV.Report();
                    var abbWeight = abbNameplate.Weight.Report(abbNameplate.WeightUnits.Report());
                    var abbBil = abbNameplate.BIL.Report(SR.DtaReport_kV);

                    // The air blast and air magnetic tables have the same nine rows, labels and
                    // order. Neither has a Class row, an oil volume row or a control volts row,
                    // and both end on a kV row with a blank right half.
                    var mainNameplateItemsListAirBlastBreaker = new List<MainNameplateItem>()
                    {
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Company, company, SR.DtaReport_MainNameplate_SerialNumber, abbNameplate.SerialNumber),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Location, location, SR.DtaReport_MainNameplate_SpecialID, abbNameplate.SpecialId),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Division, division, SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Manufacturer, abbNameplate.Mfr, SR.DtaReport_MainNameplate_ApparatusType, abbNameplate.Type),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_YearManufactured, abbNameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_MechanismType, abbNameplate.MechanismType),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_MfrLocation, abbNameplate.MfgLocation, SR.DtaReport_MainNameplate_MechanismDesign, abbNameplate.MechDesign.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_InterruptingRating, abbNameplate.InterruptingRating, SR.DtaReport_MainNameplate_BIL, abbBil),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_Weight, abbWeight, SR.DtaReport_MainNameplate_Amps, abbNameplate.Amps.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_kv, abbkv, string.Empty, string.Empty)
                    };
                    data.MainNameplateItemsDictionary.Add(itemMainNameplate.Id, mainNameplateItemsListAirBlastBreaker);
                    break;

                case IO.EApparatus.AirMagneticBreaker:

                    AirMagneticBreakerNameplate ambNameplate = dtaModel.Nameplate as AirMagneticBreakerNameplate;
                    if (ambNameplate is null)
                    {
                        break;
                    }
                    itemMainNameplate.Header = SR.DtaReport_MainNameplate_HeaderAirMagneticBreakerNameplate;
                    var ambkv = ambNameplate.kV.Report();
                    var ambWeight = ambNameplate.Weight.Report(ambNameplate.WeightUnits.Report());
                    var ambBil = ambNameplate.BIL.Report(SR.DtaReport_kV);

                    // As in the air blast case, MechDesign goes through Report, while
                    // MechanismType and InterruptingRating are placed as they are.
                    var mainNameplateItemsListAirMagneticBreaker = new List<MainNameplateItem>()
                    {
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Company, company, SR.DtaReport_MainNameplate_SerialNumber, ambNameplate.SerialNumber),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Location, location, SR.DtaReport_MainNameplate_SpecialID, ambNameplate.SpecialId),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Division, division, SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Manufacturer, ambNameplate.Mfr, SR.DtaReport_MainNameplate_ApparatusType, ambNameplate.Type),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_YearManufactured, ambNameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_MechanismType, ambNameplate.MechanismType),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_MfrLocation, ambNameplate.MfgLocation, SR.DtaReport_MainNameplate_MechanismDesign, ambNameplate.MechDesign.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_InterruptingRating, ambNameplate.InterruptingRating, SR.DtaReport_MainNameplate_BIL, ambBil),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_Weight, ambWeight, SR.DtaReport_MainNameplate_Amps, ambNameplate.Amps.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_kv, ambkv, string.Empty, string.Empty)
                    };
                    data.MainNameplateItemsDictionary.Add(itemMainNameplate.Id, mainNameplateItemsListAirMagneticBreaker);

                    break;
                case IO.EApparatus.OilCircuitBreaker:
                    OilCircuitBreakerNameplate ocbNameplate = dtaModel.Nameplate as OilCircuitBreakerNameplate;
                    if (ocbNameplate is null)
                    {
                        break;
                    }
                    itemMainNameplate.Header = SR.DtaReport_MainNameplate_HeaderOilCircuitBreakerNameplate;
                    // Unlike the other breakers, the oil circuit breaker also reports an oil
                    // volume, and that value is built inline in the rows below.
                    var ocbkv = ocbNameplate.kV.Report();
                    var ocbWeight = ocbNameplate.Weight.Report(ocbNameplate.WeightUnits.Report());
                    var ocbBil = ocbNameplate.BIL.Report(SR.DtaReport_kV);

                    // The Class label here shows Apparatus_Type. The Counter cell is always empty.
                    // The oil volume row uses DtaReport_OilVolume rather than the MainNameplate
                    // label, and it passes 1 to Report ahead of the unit from VolumeUnits.
                    var mainNameplateItemsListOilCircuitBreaker = new List<MainNameplateItem>()
                    {
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Company, company, SR.DtaReport_MainNameplate_SerialNumber, ocbNameplate.SerialNumber),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Location, location, SR.DtaReport_MainNameplate_SpecialID, ocbNameplate.SpecialId),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Division, division, SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Manufacturer, ocbNameplate.Mfr, SR.DtaReport_MainNameplate_ApparatusType, ocbNameplate.Type),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_YearManufactured, ocbNameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_Class, ocbNameplate.Apparatus_Type),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_MfrLocation, ocbNameplate.MfgLocation, SR.DtaReport_MainNameplate_MechanismType, ocbNameplate.MechanismType),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_InterruptingRating, ocbNameplate.InterruptingRating, SR.DtaReport_MainNameplate_BIL, ocbBil),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_OilVolume, ocbNameplate.OilVolume.Report(1, ocbNameplate.VolumeUnits.Report()), SR.DtaReport_MainNameplate_Weight, ocbWeight),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_NumberOfTanks, ocbNameplate.Tanks.Report(), SR.DtaReport_MainNameplate_Counter, string.Empty),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_ControlVolts, ocbNameplate.CtrlVolts.Report(), SR.DtaReport_MainNameplate_Amps, ocbNameplate.Amps.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_kv, ocbkv, string.Empty, string.Empty)
                    };
                    data.MainNameplateItemsDictionary.Add(itemMainNameplate.Id, mainNameplateItemsListOilCircuitBreaker);
                    break;
                case IO.EApparatus.VacuumBreaker:
                    VacuumBreakerNameplate vbNameplate = dtaModel.Nameplate as VacuumBreakerNameplate;
                    if (vbNameplate is null)
                    {
                        break;
                    }
                    itemMainNameplate.Header = SR.DtaReport_MainNameplate_HeaderVacuumBreaker;
                    var vbkv = vbNameplate.kV.Report();
                    var vbWeight = vbNameplate.Weight.Report(vbNameplate.WeightUnits.Report());
                    // Like the live tank breaker, the vacuum breaker reports both a weight and a
                    // total weight, each with the unit field stored beside it.
                    var vbTotalWeight = vbNameplate.TotalWeight.Report(vbNameplate.TotalWeightUnits.Report());
                    var vbBil = vbNameplate.BIL.Report(SR.DtaReport_kV);

                    // As in the oil breaker case, the Class label shows Apparatus_Type. The
                    // Counter row has an empty left value with amps on its right. The table ends
                    // on the kV row with a blank right half.
                    var mainNameplateItemsListVacuumBreaker = new List<MainNameplateItem>()
                    {
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Company, company, SR.DtaReport_MainNameplate_SerialNumber, vbNameplate.SerialNumber),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Location, location, SR.DtaReport_MainNameplate_SpecialID, vbNameplate.SpecialId),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Division, division, SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Manufacturer, vbNameplate.Mfr, SR.DtaReport_MainNameplate_ApparatusType, vbNameplate.Type),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_YearManufactured, vbNameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_Class, vbNameplate.Apparatus_Type),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_MfrLocation, vbNameplate.MfgLocation, SR.DtaReport_MainNameplate_MechanismType, vbNameplate.MechanismType),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_InterruptingRating, vbNameplate.InterruptingRating, SR.DtaReport_MainNameplate_MechanismDesign, vbNameplate.MechDesign.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_Weight, vbWeight, SR.DtaReport_MainNameplate_BIL, vbBil),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_TotalWeight, vbTotalWeight, SR.DtaReport_MainNameplate_ControlVolts, vbNameplate.CtrlVolts.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_Counter, string.Empty, SR.DtaReport_MainNameplate_Amps, vbNameplate.Amps.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_kv, vbkv, string.Empty, string.Empty)
                    };
                    data.MainNameplateItemsDictionary.Add(itemMainNameplate.Id, mainNameplateItemsListVacuumBreaker);
                    break;
                // This and the other delegated cases leave itemMainNameplate as it is. The
                // specialised builder gets data and parent and adds its own entries.
                case IO.EApparatus.SF6DeadTankBreaker:
                    // The query object is built with the same data, model, session and parent, so
                    // its items land in the same report tree.
                    var sf6DeadTankBreakerQuery = new QuerySF6DeadTankBreaker(data, dtaModel, dtaSession, parent);
                    // The query object is used once, for this one call, and this method keeps no
                    // reference to it afterwards.
                    sf6DeadTankBreakerQuery.QueryMainNameplate();
                    break;
                case IO.EApparatus.Recloser:
                    // The recloser table has nine rows. It reports interrupting rating and medium
                    // but no class, control volts or mechanism design.
                    RecloserNameplate rclNameplate = dtaModel.Nameplate as RecloserNameplate;
                    if (rclNameplate is null)
                    {
                        break;
                    }
                    itemMainNameplate.Header = SR.DtaReport_MainNameplate_HeaderRecloserNameplate;
                    var rcLkv = rclNameplate.kV.Report();
                    var rclWeight = rclNameplate.Weight.Report(rclNameplate.WeightUnits.Report());
                    var rclBil = rclNameplate.BIL.Report(SR.DtaReport_kV);

                    // The CrewSize cell is always empty. InterruptingRating and MechanismType are
                    // placed as they are, and InterruptMedium goes through Report.
                    var mainNameplateItemsListRecloser = new List<MainNameplateItem>()
                    {
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Company, company, SR.DtaReport_MainNameplate_SerialNumber, rclNameplate.SerialNumber),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Location, location, SR.DtaReport_MainNameplate_SpecialID, rclNameplate.SpecialId),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Division, division, SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Manufacturer, rclNameplate.Mfr, SR.DtaReport_MainNameplate_ApparatusType, rclNameplate.Type),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_YearManufactured, rclNameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_InterruptingRating, rclNameplate.InterruptingRating),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_MfrLocation, rclNameplate.MfgLocation, SR.DtaReport_MainNameplate_InterruptingMedium, rclNameplate.InterruptMedium.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_MechanismType, rclNameplate.MechanismType, SR.DtaReport_MainNameplate_CrewSize, string.Empty),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_Weight, rclWeight, SR.DtaReport_MainNameplate_BIL, rclBil),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_kv, rcLkv, SR.DtaReport_MainNameplate_Amps, rclNameplate.Amps.Report())
                    };
                    data.MainNameplateItemsDictionary.Add(itemMainNameplate.Id, mainNameplateItemsListRecloser);
                    break;
                case IO.EApparatus.CablesAndTerminations:
                    // As in the SF6 case, the query is given the four arguments in the same order,
                    // and only QueryMainNameplate is called on it.
                    var bushOrCableQuery = new QueryCablesAndTerminations(data, dtaModel, dtaSession, parent);
                    bushOrCableQuery.QueryMainNameplate();
                    break;
                case IO.EApparatus.Miscellaneous:
                    MiscellaneousNameplate miscNameplate = dtaModel.Nameplate as MiscellaneousNameplate;
                    if (miscNameplate is null)
                    {
                        break;
                    }
                    itemMainNameplate.Header = SR.DtaReport_MainNameplate_HeaderMiscellaneousNameplate;
                    // Three voltages are joined with a comma and a space, the same shape as the
                    // three-winding case.
                    String mKv = String.Format("{0}, {1}, {2}", miscNameplate.KV0.Report(), miscNameplate.KV1.Report(), miscNameplate.KV2.Report());
                    // Only Va0 is shown here, with its units, where the transformer cases list
                    // four VA values.
                    String mVaRating = miscNameplate.Va0.Report(3, miscNameplate.VaUnits.Report());
                    // The weight is reported without a unit argument, unlike the other cases.
                    String mWeight = miscNameplate.Weight.Report();
                    String mBil = miscNameplate.BIL.Report(SR.DtaReport_kV);
                    // ClassName and CatalogStyle are placed as they are. Configuration goes
                    // through Report here, while the transformer cases call ToString on theirs.
                    // The table ends with kV beside the VA string built above.
                    var mainNameplateItemsListMisc = new List<MainNameplateItem>()
                    {
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Company, company, SR.DtaReport_MainNameplate_SerialNumber, miscNameplate.SerialNumber),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Location, location, SR.DtaReport_MainNameplate_SpecialID, miscNameplate.SpecialId),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Division, division, SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Manufacturer, miscNameplate.Mfr, SR.DtaReport_MainNameplate_Class, miscNameplate.ClassName),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_YearManufactured, miscNameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_Catalog, miscNameplate.CatalogStyle),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_MfrLocation, miscNameplate.MfgLocation, SR.DtaReport_MainNameplate_Weight, mWeight),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_Phases, miscNameplate.Phases.Report(), SR.DtaReport_MainNameplate_BIL, mBil),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_Configuration, miscNameplate.Configuration.Report(), SR.DtaReport_MainNameplate_Amps, miscNameplate.Amps.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_CtrlWireDiameter, miscNameplate.CtrlWireDiameter, SR.DtaReport_MainNameplate_Description, miscNameplate.Description),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_kv, mKv, SR.DtaReport_MainNameplate_VARating, mVaRating),
                    };
                    data.MainNameplateItemsDictionary.Add(itemMainNameplate.Id, mainNameplateItemsListMisc);
                    break;
                case IO.EApparatus.CouplingCapacitor:
                    CouplingCapacitorNameplate ccNameplate = dtaModel.Nameplate as CouplingCapacitorNameplate;
                    if (ccNameplate is null)
                    {
                        break;
                    }
                    itemMainNameplate.Header = SR.DtaReport_MainNameplate_HeaderCouplingCapacitorNameplate;
                    // The coupling capacitor reads a single kV value, plus weight with its own
                    // unit and BIL with the kV label. Line-to-ground below is also given the kV
                    // label.
                    String cckv = ccNameplate.kV.Report();
                    String ccWeight = ccNameplate.Weight.Report(ccNameplate.WeightUnits.Report());
                    String ccBil = ccNameplate.BIL.Report(SR.DtaReport_kV);
                    // The fixed rows end with the line-to-ground row. The capacitor rows, the
                    // magnetic-unit rows and the arrangement row are appended after it in that
                    // order, so the capacitor entries always follow line-to-ground.
                    var mainNameplateItemsListCC = new List<MainNameplateItem>()
                    {
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Company, company, SR.DtaReport_MainNameplate_SerialNumber, ccNameplate.SerialNumber),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Location, location, SR.DtaReport_MainNameplate_SpecialID, ccNameplate.SpecialId),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Division, division, SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Manufacturer, ccNameplate.Mfr, SR.DtaReport_MainNameplate_Weight, ccWeight),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_YearManufactured, ccNameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_ApparatusType, ccNameplate.Type),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_MfrLocation, ccNameplate.MfgLocation, SR.DtaReport_MainNameplate_BIL, ccBil),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_Impedance, ccNameplate.Impedance.Report(), SR.DtaReport_MainNameplate_Amps, ccNameplate.Amps.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_kv, cckv, SR.DtaReport_MainNameplate_MaxRatedBIL, ccNameplate.MaxRatedBIL.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_LineToGround, ccNameplate.LineToGnd.Report(SR.DtaReport_kV), string.Empty, string.Empty),
                    };
                    // There are eight headers, so entries are labelled by position, from the first
                    // to the eighth.
                    List<string> capacitorNameplateListheaders = new List<string>()
                        {
                            SR.CC_CapNameplate_R1,
                            SR.CC_CapNameplate_R2,
                            SR.CC_CapNameplate_R3,
                            SR.CC_CapNameplate_R4,
                            SR.CC_CapNameplate_R5,
                            SR.CC_CapNameplate_R6,
                            SR.CC_CapNameplate_R7,
                            SR.CC_CapNameplate_R8
                        };
                    // Each capacitor entry gets one row: its header is taken by position from the
                    // list above, its capacitance goes on the left and its power factor on the
                    // right. The list order therefore decides which header goes with which entry.
                    for (int i = 0; i < ccNameplate.CapNameplateList.Count; i++)
                    {
                        // Worked example: with three entries, the loop adds three rows. Entry 0
                        // gets the first header, entry 1 the second and entry 2 the third, each
                        // pairing that entry's Cap with its Pf. With no entries, no rows are added
                        // and the magnetic-unit rows follow line-to-ground directly.
                        var ccCapNameplate = ccNameplate.CapNameplateList[i];
                        // The header list has exactly eight entries, so CapNameplateList may hold
                        // at most eight. Any index from eight up has no header to read.
                        var ccCapNameplateHeader = capacitorNameplateListheaders[i];
                        var ccCapNameplateCapValue = ccCapNameplate.Cap.Report();
                        var ccCapNameplatePfValue = ccCapNameplate.Pf.Report();
                        // Every capacitor row uses the same PercentagePowerFactor label on the
                        // right, so only the left header changes from one row to the next.
                        mainNameplateItemsListCC.Add(new MainNameplateItem(itemMainNameplate.Id, ccCapNameplateHeader,
                            ccCapNameplateCapValue, SR.DtaReport_MainNameplate_PercentagePowerFactor, ccCapNameplatePfValue));
                    }
                    // The primary and secondary magnetic units each get a header row with empty
                    // values, followed by a row with their volts and amps. Index 0 is read as
                    // primary and index 1 as secondary.
                    mainNameplateItemsListCC.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_PrimaryMagneticUnit, string.Empty, string.Empty, string.Empty));
                    // This row and the secondary row read MagneticUnits at fixed indexes 0 and 1.
                    mainNameplateItemsListCC.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Volts, ccNameplate.MagneticUnits[0].Volts.Report(), SR.DtaReport_MainNameplate_Amps, ccNameplate.MagneticUnits[0].Amps.Report()));
                    mainNameplateItemsListCC.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_SecondaryMagneticUnit, string.Empty, string.Empty, string.Empty));
                    // Unlike the CT taps, MagneticUnits is indexed with no count check. This case
                    // needs at least two entries, and any past the second are not shown.
                    mainNameplateItemsListCC.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Volts, ccNameplate.MagneticUnits[1].Volts.Report(), SR.DtaReport_MainNameplate_Amps, ccNameplate.MagneticUnits[1].Amps.Report()));
                    // The arrangement row has a blank right half.
                    mainNameplateItemsListCC.Add(new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_CapArrangement, ccNameplate.CapArrangement.Report(), string.Empty, string.Empty));
                    data.MainNameplateItemsDictionary.Add(itemMainNameplate.Id, mainNameplateItemsListCC);
                    break;
                case IO.EApparatus.Reactor:
                    ReactorNameplate rNameplate = dtaModel.Nameplate as ReactorNameplate;
                    if (rNameplate is null)
                    {
                        break;
                    }
                    // The reactor has no winding pairs. Its rated values are one kV, weight with
                    // units, BIL, and a VA string joined in its own style.
                    itemMainNameplate.Header = SR.DtaReport_MainNameplate_HeaderReactorNameplate;
                    // The reactor reports a single KV value, not a joined list.
                    String rKv = rNameplate.KV.Report();
                    String rWeight = rNameplate.Weight.Report(rNameplate.WeightUnits.Report());
                    String rBil = rNameplate.BIL.Report(SR.DtaReport_kV);
                    // Unlike the transformer cases, the values here have no space after the commas
                    // and the units follow a space, for example "a,b,c,d u".
                    String rVaRating = string.Format("{0},{1},{2},{3} {4}",
                         rNameplate.Va0.Report(), rNameplate.Va1.Report(), rNameplate.Va2.Report(), rNameplate.Va3.Report(), rNameplate.VaUnits.Report());
                    // OilVolume is reported here with no unit argument, unlike the transformer
                    // cases. OhmicReactance is placed beside the OhmicResistence label. PhaseName
                    // is placed as it is. LtcVolume takes its unit from LtcUnits and ends the
                    // table on a half row.
                    var mainNameplateItemsListReactor = new List<MainNameplateItem>()
                    {
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Company, company, SR.DtaReport_MainNameplate_SerialNumber, rNameplate.SerialNumber),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Location, location, SR.DtaReport_MainNameplate_SpecialID, rNameplate.SpecialId),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Division, division, SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Manufacturer, rNameplate.Mfr, SR.DtaReport_MainNameplate_ApparatusType, rNameplate.Type.Report()),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_YearManufactured, rNameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_Class, rNameplate.ClassName.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_MfrLocation, rNameplate.MfgLocation, SR.DtaReport_MainNameplate_Configuration, rNameplate.ReactorConfiguration.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_TankType, rNameplate.TankType.Report(), SR.DtaReport_MainNameplate_Coolant, rNameplate.Coolant.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_Phases, rNameplate.Phases.Report(), SR.DtaReport_MainNameplate_BIL, rBil),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_Weight, rWeight, SR.DtaReport_MainNameplate_OilVolume, rNameplate.OilVolume.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_kv, rKv, SR.DtaReport_MainNameplate_OhmicResistence, rNameplate.OhmicReactance),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_Impedance, rNameplate.Impedance.Report(), SR.DtaReport_MainNameplate_VARating, rVaRating),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_PhaseNames,  rNameplate.PhaseName, SR.DtaReport_MainNameplate_CoreType, rNameplate.CoreType.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_LtcVolume, rNameplate.LtcVolume.Report(rNameplate.LtcUnits.Report()), string.Empty, string.Empty)
                    };
                    data.MainNameplateItemsDictionary.Add(itemMainNameplate.Id, mainNameplateItemsListReactor);
                    break;
                case IO.EApparatus.SurgeArrester:
                    // No cast here, so any non-null nameplate gets the three shared rows. No rated
                    // values are read for this type.
                    Nameplate surgeNameplate = dtaModel.Nameplate;
                    if (surgeNameplate is null)
                    {
                        break;
                    }
                    // Only the header and the three shared rows come from this case. The serial
                    // number and special ID are read from the base Nameplate type, so they work
                    // for any nameplate class.
                    itemMainNameplate.Header = SR.DtaReport_MainNameplate_HeaderSurgeArresterNameplate;
                    var mainNameplateItemsListSurge = new List<MainNameplateItem>()
                    {
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Company, company, SR.DtaReport_MainNameplate_SerialNumber, surgeNameplate.SerialNumber),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Location, location, SR.DtaReport_MainNameplate_SpecialID, surgeNameplate.SpecialId),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Division, division, SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation)
                    };
                    data.MainNameplateItemsDictionary.Add(itemMainNameplate.Id, mainNameplateItemsListSurge);
                    break;
                case IO.EApparatus.SpareBushing:
                    SpareBushingNameplate spareBushingNameplate = dtaModel.Nameplate as SpareBushingNameplate;
                    if (spareBushingNameplate is null)
                    {
                        break;
                    }
                    itemMainNameplate.Header = SR.DtaReport_MainNameplate_HeaderSpareBushingNameplate;
                    var sBil = spareBushingNameplate.BIL.Report(SR.DtaReport_kV);
                    // The C1 and C2 power factor and capacitance are single fields here, not a
                    // collection like the CT taps. All four cells are filled with whatever Report
                    // returns, with no count check.
                    var c1PowerFactor = spareBushingNameplate.C1pF.Report();
                    var c1Capacitance = spareBushingNameplate.C1Cap.Report();
                    var c2PowerFactor = spareBushingNameplate.C2pF.Report();
                    var c2Capacitance = spareBushingNameplate.C2Cap.Report();

                    // No weight, oil volume or units are read. The identifier fields Style,
                    // CatalogNumber, Drawing, StockNumber, Other and SONumber are placed as they
                    // are, and every row has both halves filled.
                    var mainNameplateItemsListSpareBushing = new List<MainNameplateItem>()
                    {
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Company, company, SR.DtaReport_MainNameplate_SerialNumber, spareBushingNameplate.SerialNumber),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Location, location, SR.DtaReport_MainNameplate_SpecialID, spareBushingNameplate.SpecialId),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Division, division, SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Manufacturer, spareBushingNameplate.Mfr, SR.DtaReport_MainNameplate_Class, spareBushingNameplate.ClassName),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_YearManufactured, spareBushingNameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_ApparatusType, spareBushingNameplate.Apparatus_Type),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_MfrLocation, spareBushingNameplate.MfgLocation, SR.DtaReport_MainNameplate_Style, spareBushingNameplate.Style),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_CatalogNumber, spareBushingNameplate.CatalogNumber, SR.DtaReport_MainNameplate_Drawing, spareBushingNameplate.Drawing),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_StockNumber, spareBushingNameplate.StockNumber, SR.DtaReport_MainNameplate_Other, spareBushingNameplate.Other),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_SONumber, spareBushingNameplate.SONumber, SR.DtaReport_MainNameplate_BIL, sBil),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_kv, spareBushingNameplate.kV.Report(), SR.DtaReport_MainNameplate_Amps, spareBushingNameplate.Amps.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_C1PercentagePowerFactor, c1PowerFactor, SR.DtaReport_MainNameplate_C2PercentagePowerFactor, c2PowerFactor),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_C1Capacitance, c1Capacitance, SR.DtaReport_MainNameplate_C2Capacitance, c2Capacitance)
                    };
                    data.MainNameplateItemsDictionary.Add(itemMainNameplate.Id, mainNameplateItemsListSpareBushing);
                    break;
                case IO.EApparatus.VoltageRegulator:
                    VoltageRegulatorNameplate vrNameplate = dtaModel.Nameplate as VoltageRegulatorNameplate;
                    if (vrNameplate is null)
                    {
                        break;
                    }
                    itemMainNameplate.Header = SR.DtaReport_MainNameplate_HeaderVoltageRegulatorNameplate;
                    // The voltage regulator uses one VA value and the VA units, reported together
                    // in the row below.
                    var vrBil = vrNameplate.BIL.Report(SR.DtaReport_kV);
                    // The manufacturing-location row has a blank right half in the middle of the
                    // table. The CrewSize cell at the end is always empty. The oil volume is
                    // reported without a unit, while the weight carries its WeightUnits.
                    var mainNameplateItemsListVoltageRegulator = new List<MainNameplateItem>()
                    {
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Company, company, SR.DtaReport_MainNameplate_SerialNumber, vrNameplate.SerialNumber),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Location, location, SR.DtaReport_MainNameplate_SpecialID, vrNameplate.SpecialId),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Division, division, SR.DtaReport_MainNameplate_CircuitDesignation, circuitDesignation),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Manufacturer, vrNameplate.Mfr, SR.DtaReport_MainNameplate_ApparatusType, vrNameplate.Type),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_YearManufactured, vrNameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_Class, vrNameplate.ClassName.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_MfrLocation, vrNameplate.MfgLocation, string.Empty, string.Empty),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_TankType, vrNameplate.TankType.Report(), SR.DtaReport_MainNameplate_Coolant, vrNameplate.Coolant.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_Phases, vrNameplate.Phases.Report(), SR.DtaReport_MainNameplate_BIL, vrBil),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_Weight, vrNameplate.Weight.Report(vrNameplate.WeightUnits.Report()), SR.DtaReport_MainNameplate_OilVolume, vrNameplate.OilVolume.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_kv, vrNameplate.KV.Report(), SR.DtaReport_MainNameplate_Amps, vrNameplate.Amps.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_Impedance, vrNameplate.Impedance.Report(), SR.DtaReport_MainNameplate_VARating, vrNameplate.Va.Report(vrNameplate.VaUnits.Report())),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_CatalogNumber, vrNameplate.CatalogNumber, SR.DtaReport_MainNameplate_LtcCounter, vrNameplate.LTCCounter.Report()),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_Design, vrNameplate.Design.Report(), SR.DtaReport_MainNameplate_CtrlWireDiameter, vrNameplate.CtrlWireDiameter),
                        new MainNameplateItem(itemMainNameplate.Id,  SR.DtaReport_MainNameplate_Catalog, vrNameplate.Style, SR.DtaReport_MainNameplate_CrewSize, string.Empty)
                    };
                    data.MainNameplateItemsDictionary.Add(itemMainNameplate.Id, mainNameplateItemsListVoltageRegulator);
                    break;
                case IO.EApparatus.RotatingMachinery:
                    // As in the other delegated cases, itemMainNameplate stays headerless here,
                    // and whatever the rotating machinery query adds is separate from it.
                    var rotatingMachineryQuery = new QueryRotatingMachinery(data, dtaModel, dtaSession, parent);
                    rotatingMachineryQuery.QueryMainNameplate();
                    break;
                case IO.EApparatus.Capacitor:
                    CapacitorBankNameplate cpNameplate = dtaModel.Nameplate as CapacitorBankNameplate;
                    if (cpNameplate is null)
                    {
                        break;
                    }
                    // BIL is reported with the kV label, and " kV" is also appended in the row
                    // below. The max rated BIL has " kV" appended in the same way.
                    String cpbil = cpNameplate.BIL.Report(SR.DtaReport_MainNameplate_kv);
                    // The header is set after cpbil is computed, unlike the other cases. Neither
                    // step reads the other, so the order has no effect on the output.
                    itemMainNameplate.Header = SR.DtaReport_MainNameplate_HeaderCapacitorBankNameplate;
                    // This table breaks from the shared layout. Company and location share the
                    // first row, the serial number moves to the fifth row, and the circuit
                    // designation uses the CCTDesignation label. Four enum fields go through
                    // Localizer.EnumString with their enum types instead of Report. kV, MVAR,
                    // MaxRatedBIL and LineToGnd are passed 1. The arrangement label gets a
                    // trailing colon and an empty value, so only its right half carries data.
                    var mainNameplateItemsListCapacitorBank = new List<MainNameplateItem>()
                    {
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Company, company, SR.DtaReport_MainNameplate_Location, location),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Division, division, SR.DtaReport_MainNameplate_SpecialID, cpNameplate.SpecialId),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_Manufacturer, cpNameplate.Mfr, SR.DtaReport_MainNameplate_MfrLocation, cpNameplate.MfgLocation),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_CapacitorNameplate_Type, Dta7DataModelLib.Localizer.EnumString(typeof(ECapBankType),  cpNameplate.CapBankType), SR.DtaReport_MainNameplate_YearManufactured, cpNameplate.YearOfMfg.Report(false)),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_SerialNumber, cpNameplate.SerialNumber, SR.DtaReport_MainNameplate_CCTDesignation, dtaSession.CCTDesignation),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_kv, cpNameplate.kV.Report(1), SR.DtaReport_MainNameplate_BIL, cpbil + " kV"),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_MVAR, cpNameplate.MVAR.Report(1), SR.DtaReport_MainNameplate_MaxRatedBIL, cpNameplate.MaxRatedBIL.Report(1) + " kV"),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_CapArrangement + ":", "", SR.DtaReport_MainNameplate_LineToGround, cpNameplate.LineToGnd.Report(1)),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_NumberOfSections, cpNameplate.Sections.Report(), SR.DtaReport_MainNameplate_ConnectionType, Dta7DataModelLib.Localizer.EnumString(typeof(ECapBankConnectionType), cpNameplate.ConnectionType)),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_NumberOfGroups, cpNameplate.Groups.Report(), SR.DtaReport_MainNameplate_PhaseConfiguration, Dta7DataModelLib.Localizer.EnumString(typeof(ENumPhases), cpNameplate.Phases)),
                        new MainNameplateItem(itemMainNameplate.Id, SR.DtaReport_MainNameplate_NumberOfUnits, cpNameplate.Units.Report(), SR.DtaReport_MainNameplate_CapConfiguration, Dta7DataModelLib.Localizer.EnumString(typeof(ECapBankConfiguration), cpNameplate.Configuration))
                    };
                    data.MainNameplateItemsDictionary.Add(itemMainNameplate.Id, mainNameplateItemsListCapacitorBank);
                    break;
                // Apparatus types without a case get the empty item added above and no rows.
                default:
                    break;
            }
        }
        #endregion //Methods
    }
}
