/*
 * Builds report entries from a DataModel and a DtaSession and places them under a parent Session
 * in a ReportData: bushing nameplate details, plots, probe test tables and spare bushing
 * nameplates. Most methods follow the same pattern. They read values from the model, create an
 * Item tied to the parent, register it with AddItem, and then store the matching payload in one of
 * ReportData's dictionaries keyed by that item's Id, which keeps the header and its content
 * linked. The plot and probe-test methods catch any exception from the model and treat it as
 * missing data, so a failed fetch leaves no entry. Several methods switch on the apparatus type
 * and do nothing for types they don't handle, and the rotating machinery sections are handed to a
 * new QueryRotatingMachinery built from the same arguments.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.Extensions;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;



namespace Obsaro.Dta.Reporting.Services
{
    internal partial class QueryEngine
    {
        /// <summary>
        /// Adds one details item for each in-service bushing nameplate. Each item is paired with a
        /// BushingAddtionalNameplateDetailsItem that holds the bushing's ratings and, when present,
        /// its physical and flange dimensions.
        /// </summary>
        private void AppendItemBushingAdditionalDetailsNameplate(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            // Tap changers get no bushing details section; the method returns before it reads the
            // nameplate.
            if (dtaModel.ApparatusType == EApparatus.TapChanger)
                return;

            // A null nameplate, a null list or an empty list adds nothing.
            if (dtaModel.Nameplate != null && dtaModel.Nameplate.BushingNameplateList != null && dtaModel.Nameplate.BushingNameplateList.Count > 0)
            {
                foreach (BushingNameplate bushingNameplate in dtaModel.Nameplate.BushingNameplateList)
                {
                    // Nameplates with any other status are skipped, so a model with three
                    // nameplates, only one of them in service, yields exactly one item.
                    if (bushingNameplate.Status == EBushingStatus.InService)
                    {
                        // The nameplate Id is used as the designation to look up. When no bushing
                        // matches, the designation is empty and the header is just the localized
                        // prefix.
                        Bushing bushing = dtaModel.FindBushingWithDesignation(bushingNameplate.Id);
                        string designation = (bushing != null) ? bushing.Designation : string.Empty;

                        // The item is created and added before its payload so that item.Id exists
                        // to key the details entry.
                        Item item = new Item(parent);
                        item.ItemType = "BushingAdditionalNameplateDetails";
                        item.Header = SR.DtaReport_BushingAdditionalDetails + designation;
                        AddItem(data, item);

                        var bushingAdditionalDetailsNameplateItem = new BushingAddtionalNameplateDetailsItem(item.Id);
                        bushingAdditionalDetailsNameplateItem.Designation = designation;
                        // Amps and BIL pass their localized unit strings to Report. The text
                        // fields below are copied as they are, and Voltage and Year are reported
                        // without arguments.
                        bushingAdditionalDetailsNameplateItem.Amps = bushingNameplate.Amps.Report(SR.DtaReport_AmpsAbbreviation);
                        bushingAdditionalDetailsNameplateItem.BIL = bushingNameplate.BIL.Report(SR.DtaReport_kV);
                        bushingAdditionalDetailsNameplateItem.CatalogNumber = bushingNameplate.CatalogNumber;
                        bushingAdditionalDetailsNameplateItem.Class = bushingNameplate.ClassName;
                        bushingAdditionalDetailsNameplateItem.Other = bushingNameplate.Other;
                        bushingAdditionalDetailsNameplateItem.SerialNumber = bushingNameplate.SerialNumber;
                        bushingAdditionalDetailsNameplateItem.SONumber = bushingNameplate.SONumber;
                        bushingAdditionalDetailsNameplateItem.Style = bushingNameplate.Style;
                        bushingAdditionalDetailsNameplateItem.Tap = bushingNameplate.Tap;
                        // For breakers, Voltage is not set and keeps the details item's default
                        // value.
                        if (!(dtaModel.CurrentSessionApparatus is Breaker))
                        {
                            bushingAdditionalDetailsNameplateItem.Voltage = bushingNameplate.Voltage.Report();
                        }
                        bushingAdditionalDetailsNameplateItem.Year = bushingNameplate.YearOfMfg.Report();

                        // Dimensions are optional. When they are null, no physical or flange field
                        // of the details item is assigned.
                        BushingDimensions bushingNameplateDimensions = bushingNameplate.BushingDimensions;
                        if (bushingNameplateDimensions != null)
                        {
                            bushingAdditionalDetailsNameplateItem.PhysicalDimensionsCreepDistance = bushingNameplateDimensions.CreepDistance.Report(2);
                            bushingAdditionalDetailsNameplateItem.PhysicalDimensionsEffGroundSleeve = bushingNameplateDimensions.EffGndSleeve.Report(2);
                            bushingAdditionalDetailsNameplateItem.PhysicalDimensionsGasketInnerSealDiameter = bushingNameplateDimensions.GsktInnerSeatDia.Report(2);
                            bushingAdditionalDetailsNameplateItem.PhysicalDimensionsGasktetOuterSealDiameter = bushingNameplateDimensions.GsktOuterSeatDia.Report(2);
                            bushingAdditionalDetailsNameplateItem.PhysicalDimensionsOverallLength = bushingNameplateDimensions.OverallLength.Report(2);
                            bushingAdditionalDetailsNameplateItem.PhysicalDimensionsRecessDepth = bushingNameplateDimensions.RecessDepth.Report(2);
                            bushingAdditionalDetailsNameplateItem.PhysicalDimensionsSlotSize = bushingNameplateDimensions.SlotSize.Report(2);
                            bushingAdditionalDetailsNameplateItem.PhysicalDimensionsTotalWeight = bushingNameplateDimensions.TotalWeight.Report(2);
                            // LengthUnits is copied unformatted and serves as the units label for
                            // the physical dimensions.
                            bushingAdditionalDetailsNameplateItem.PhysicalDimensionsUnits = bushingNameplateDimensions.LengthUnits;
                            bushingAdditionalDetailsNameplateItem.FlangeDimensionsBoltSize = bushingNameplateDimensions.FlgBoltsSize.Report(2);
                            bushingAdditionalDetailsNameplateItem.FlangeDimensionsCircleDiameter = bushingNameplateDimensions.FlgCircleDia.Report(2);
                            bushingAdditionalDetailsNameplateItem.FlangeDimensionsDrawLeadToPin = bushingNameplateDimensions.FlgToDrawLeadPin.Report(2);
                            bushingAdditionalDetailsNameplateItem.FlangeDimensionsDrawLeadTubeId = bushingNameplateDimensions.TubeId.Report(2);
                            bushingAdditionalDetailsNameplateItem.FlangeDimensionsMaxDiameterAboveRange = bushingNameplateDimensions.MaxDiaAboveFlg.Report(2);
                            bushingAdditionalDetailsNameplateItem.FlangeDimensionsMaxDiameterBelowRange = bushingNameplateDimensions.MaxDiaBelowFlg.Report(2);
                            bushingAdditionalDetailsNameplateItem.FlangeDimensionsNumberOfBolts = bushingNameplateDimensions.FlgNumBolts.Report(2);
                            bushingAdditionalDetailsNameplateItem.FlangeDimensionsToBottom = bushingNameplateDimensions.FlgToBottom.Report(2);
                            bushingAdditionalDetailsNameplateItem.FlangeDimensionsToTop = bushingNameplateDimensions.FlgToTop.Report();
                        }

                        // The details entry shares item.Id with the header item, which is how the
                        // two are paired in the report data.
                        data.BushingAdditionalDetailsNameplateItemsDictionary.Add(item.Id, bushingAdditionalDetailsNameplateItem);
                    }
                }
            }
        }
        /// <summary>
        /// Adds the capacitor bank overall plot as an item holding a single plot, but only when the
        /// model returns an image.
        /// </summary>
        private void AppendItemCapBankPlot(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            Image image = null;
            // Any exception from the model leaves image null, so a failed plot is handled the same
            // as no plot and nothing is added to the report.
            try
            {
                image = dtaModel.GetCapacitorBankOverallPlot(dtaSession);
            }
            catch
            { }
            if (image != null)
            {
                Item item = new Item(parent);
                item.ItemType = "Plot";
                item.Header = SR.DtaReport_CapacitorBankOverallPlot;
                // Plot items carry no note.
                item.Note = null;
                AddItem(data, item);
                // PlotItemsDictionary maps each item Id to a list of plots; here the list holds
                // exactly one plot.
                PlotItem plotItem = new PlotItem(item.Id);
                plotItem.SetPlot(image);
                List<PlotItem> plotItems = new List<PlotItem>();
                plotItems.Add(plotItem);

                data.PlotItemsDictionary.Add(item.Id, plotItems);
            }
        }

        /// <summary>
        /// Adds the exciting current plot under the same rules as the capacitor bank plot: a null
        /// image, or any exception thrown by GetIexPlot, adds nothing.
        /// </summary>
        private void AppendItemIexPlot(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent, bool ReferencedTo10kV)
        {
            Image image = null;
            // Any exception from GetIexPlot is caught and leaves image null, which skips the item
            // entirely.
            try
            {
                image = dtaModel.GetIexPlot(dtaSession);
            }
            catch (Exception)
            { }
            if (image != null)
            {
                Item item = new Item(parent);
                item.ItemType = "Plot";
                item.Header = SR.DtaReport_ExcitingCurrentPlot;
                item.Note = null;
                AddItem(data, item);
                PlotItem plotItem = new PlotItem(item.Id);
                plotItem.SetPlot(image);
                List<PlotItem> plotItems = new List<PlotItem>();
                plotItems.Add(plotItem);

                data.PlotItemsDictionary.Add(item.Id, plotItems);
            }
        }

        /// <summary>
        /// Adds the winding resistance plot as one item with one plot, or nothing when the model
        /// returns null or throws.
        /// </summary>
        private void AppendItemWindingResistancePlot(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            Image image = null;
            // Exceptions are caught so that a failed plot only omits this entry and the rest of
            // the report still builds.
            try
            {
                image = dtaModel.GetWindingResistancePlot(dtaSession);
            }
            catch (Exception)
            { }
            if (image != null)
            {
                Item item = new Item(parent);
                item.ItemType = "Plot";
                item.Header = SR.DtaReport_WindingResistancePlot;
                item.Note = null;
                AddItem(data, item);
                PlotItem plotItem = new PlotItem(item.Id);
                plotItem.SetPlot(image);
                List<PlotItem> plotItems = new List<PlotItem>();
                plotItems.Add(plotItem);

                data.PlotItemsDictionary.Add(item.Id, plotItems);
            }
        }

        /// <summary>
        /// Adds one plot item for each rotating machinery overall image and names each plot from
        /// the group labels in order.
        /// </summary>
        private void AppendItemRotatingMachineryOverallPlot(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            List<Image> images = null;
            try
            {
                // An exception, a null list and an empty list all result in no items being added.
                images = dtaModel.GetRotatingMachineryOverallPlots(dtaSession);
            }
            catch
            { }
            if (images != null && images.Count > 0)
            {
                StringCollection groupDescriptions = new StringCollection();
                RMLabels groupLabels = new RMLabels();
                // The loop below reads this dictionary with keys 0 through Count-1, so it must
                // hold exactly those keys. Each value is read at indices 0, 1 and 2.
                Dictionary<int, string[]> dictionary = groupLabels.InitGroupLabels(dtaModel, false);

				for (int i = 0; i < dictionary.Count; i++)
				{
					// A group gets a description only when its second label is non-empty and its
					// third is empty. For example, entries {0: [a, b, ""], 1: [c, "", ""], 2: [d,
					// e, f]} produce a single description, from entry 0.
					if (dictionary[i][1].Length > 0 &&
						dictionary[i][2].Length == 0)
					{
						groupDescriptions.Add(string.Format(SR.DtaReport_RotatingMachineryOverallPlot_GroupName, dictionary[i][0], dictionary[i][1]));
					}
				}

                // Descriptions are matched to images by position, not by group key. With three
                // images and two descriptions, the third plot gets a null name.
                for (int index = 0; index < images.Count; index++)
                {

                    // Each image becomes its own item with its own one-element plot list, and
                    // every one of these items has the same header.
                    Item item = new Item(parent);
                    item.ItemType = "Plot";
                    item.Header = SR.DtaReport_RotatingMachineryOverallPlot;
                    item.Note = null;
                    AddItem(data, item);

                    List<PlotItem> plotItems = new List<PlotItem>();
                    PlotItem plotItem = new PlotItem(item.Id);
                    plotItem.Name = (index < groupDescriptions.Count) ? groupDescriptions[index] : null;
                    plotItem.SetPlot(images[index]);
                    plotItems.Add(plotItem);

                    data.PlotItemsDictionary.Add(item.Id, plotItems);
                }
            }
        }

        /// <summary>
        /// Adds the VFPF plot as one item with one plot, or nothing when the model returns null or
        /// throws.
        /// </summary>
        private void AppendItemVFPFPlot(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            Image image = null;
            // A caught exception leaves image null, so the item is skipped instead of the failure
            // stopping the report.
            try
            {
                image = dtaModel.GetVFPFPlot(dtaSession);
            }
            catch (Exception)
            { }
            if (image != null)
            {
                Item item = new Item(parent);
                item.ItemType = "Plot";
                item.Header = SR.DtaReport_VFPFPlot;
                item.Note = null;
                AddItem(data, item);
                PlotItem plotItem = new PlotItem(item.Id);
                plotItem.SetPlot(image);
                List<PlotItem> plotItems = new List<PlotItem>();
                plotItems.Add(plotItem);

                data.PlotItemsDictionary.Add(item.Id, plotItems);
            }
        }


        /// <summary>
        /// Adds a table of electric/magnetic probe test rows, with one
        /// ElectricMagneticProbeTestItem per row and optional per-row notes, all keyed by a single
        /// item.
        /// </summary>
        private void AppendItemElectricMagneticProbeTests(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent, bool includeNotes)
        {

            ElectricMagProbeTest electricMagneticProbeTest = null;

            // An exception from the model is caught and leaves the test null, which adds nothing.
            try
            {
                electricMagneticProbeTest = dtaModel.GetElectricMagProbeTest(dtaSession);
            }
            catch
            { }

            // A test with no rows adds nothing.
            if (electricMagneticProbeTest != null && electricMagneticProbeTest.TestRows.Count() > 0)
            {
                // The item is built here but is only added to the report after the rows have been
                // converted.
                var item = new Item(parent)
                {
                    ItemType = "ElectricMagneticProbeTests",
                    Header = SR.DtaReport_ElectricMagneticProbeTests
                };

                // Row numbers start at 1. The Select lambda captures count and increments it once
                // for each row it converts.
                int count = 1;

                var testItems = electricMagneticProbeTest.TestRows.Select(test =>
                                {
                                    // The instrument, procedure, probe, units, voltage and soak
                                    // values come from the test as a whole, so every row repeats
                                    // them; only the fields set below differ between rows.
                                    var electricMagneticProbeTestItem = new ElectricMagneticProbeTestItem(item.Id)
                                    {
                                        Manufacturer = electricMagneticProbeTest.TestInstrument.Mfr,
                                        Model = electricMagneticProbeTest.TestInstrument.Model,
                                        SerialNumber = electricMagneticProbeTest.TestInstrument.SerialNumber,
                                        Procedure = electricMagneticProbeTest.TestProcedure,
                                        ProbePosition = electricMagneticProbeTest.Probe,
                                        Units = electricMagneticProbeTest.Units,
                                        Voltage = electricMagneticProbeTest.Kv.Report(),
                                        SoakUnits = electricMagneticProbeTest.SoakMins.Report()
                                    };

                                    // ToList enumerates the rows once and in order, so the rows
                                    // are numbered 1, 2, 3 and so on, following TestRows order.
                                    electricMagneticProbeTestItem.Number = (count++).ToString();
                                    electricMagneticProbeTestItem.Slot = test.Slot.Report();
                                    electricMagneticProbeTestItem.Meter = test.Meter.Report();
                                    electricMagneticProbeTestItem.Multi = test.Multi.Report();
                                    electricMagneticProbeTestItem.Result = test.Result.Report();
                                    electricMagneticProbeTestItem.StandardDeviation = test.StdDev.Report();
                                    electricMagneticProbeTestItem.IrManual = test.TesterRating.Report().Exclude(cUnrated);

                                    return electricMagneticProbeTestItem;

                                }).ToList();

                // The item and its rows are registered together, so this method never adds the
                // header without its rows.
                if (testItems.Count() > 0)
                {
                    AddItem(data, item);
                    data.ElectricMagneticProbeTestItemsDictionary.Add(item.Id, testItems);

                    if (includeNotes)
                    {
                        // Only rows with a non-empty note produce a NoteItem, each labelled with
                        // the localized note heading. The note list is stored under the same item
                        // Id, and only when it holds at least one note.
                        var notes = electricMagneticProbeTest.TestRows.Where(test => !string.IsNullOrEmpty(test.Note)).Select(test => new NoteItem(item.Id, SR.DtaReport_Note, test.Note)).ToList();
                        if (notes.Count > 0)
                        {
                            data.NoteItemsDictionary.Add(item.Id, notes);
                        }
                    }
                }
            }
        }





        /// <summary>
        /// Only rotating machinery produces dielectric absorption tests here; every other apparatus
        /// type adds nothing.
        /// </summary>
        private void AppendItemDielectricAbsorptionTests(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent, bool includeNotes)
        {
            switch (dtaModel.ApparatusType)
            {
                
                case EApparatus.RotatingMachinery:
                    // A new QueryRotatingMachinery is created on each call, using the same report
                    // data, model, session and parent as this method.
                    var queryEngineRotatingMachinery = new QueryRotatingMachinery(data, dtaModel, dtaSession, parent);
                    queryEngineRotatingMachinery.QueryDielectricAbsorptionTests(includeNotes);
                break;
            }
        }

        /// <summary>
        /// Outage conditions are handed off only for rotating machinery; other apparatus types are
        /// ignored.
        /// </summary>
        private void AppendItemOutageConditions(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            switch (dtaModel.ApparatusType)
            {
                case EApparatus.RotatingMachinery:
                    var queryEngineRotatingMachinery = new QueryRotatingMachinery(data, dtaModel, dtaSession, parent);
                    queryEngineRotatingMachinery.QueryOutageConditions();
                break;
            }
        }

        /// <summary>
        /// Cooling details are handed off only for rotating machinery; other apparatus types add
        /// nothing.
        /// </summary>
        private void AppendItemCoolingDetail(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            switch (dtaModel.ApparatusType)
            {
                case EApparatus.RotatingMachinery:
                    var queryEngineRotatingMachinery = new QueryRotatingMachinery(data, dtaModel, dtaSession, parent);
                    queryEngineRotatingMachinery.QueryCoolingDetail();
                break;
            }
        }

        /// <summary>
        /// For spare bushings, adds a general nameplate item whose rows each pair two label/value
        /// columns taken from the spare bushing dimensions.
        /// </summary>
        private void AppendItemGeneralNameplate(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            switch (dtaModel.ApparatusType)
            {
                case EApparatus.SpareBushing:
                    // If the nameplate is null or is not a SpareBushingNameplate, the pattern
                    // match fails and nothing is added.
                    if (dtaModel.Nameplate is SpareBushingNameplate nameplate)
                    {
                        SpareBushingDimensions bushingNameplateDimensions = nameplate.BushingDimensions;
                        Item item = new Item(parent);
                        item.ItemType = "MainNameplate";
                        item.Header = SR.DtaReport_GeneralNameplate;
                        // The comment stored with the dimensions becomes the item's note.
                        item.Note = bushingNameplateDimensions.Comment;
                        AddItem(data, item);

                        // Six rows hold twelve label/value pairs. Each MainNameplateItem takes the
                        // left label and value first, then the right ones.
                        List<MainNameplateItem> mainNameplateItems = new List<MainNameplateItem>()
                        {
                            new MainNameplateItem(item.Id, SR.DtaReport_Form, bushingNameplateDimensions.Form, SR.DtaReport_Status, bushingNameplateDimensions.Status.Report()),
                            new MainNameplateItem(item.Id, SR.DtaReport_Key, bushingNameplateDimensions.KeyNumber, SR.DtaReport_AmpRating2, bushingNameplateDimensions.AmpRating2.Report()),
                            new MainNameplateItem(item.Id, SR.DtaReport_FillingType, bushingNameplateDimensions.Filling, SR.DtaReport_AmpRating3, bushingNameplateDimensions.AmpRating3.Report()),
                            new MainNameplateItem(item.Id, SR.DtaReport_Application, bushingNameplateDimensions.Application, SR.DtaReport_MinOilLevel, bushingNameplateDimensions.MinimumOilLevel.Report()),
                            new MainNameplateItem(item.Id, SR.DtaReport_ApplicationStd, bushingNameplateDimensions.ApplicationStd, SR.DtaReport_Color, bushingNameplateDimensions.Color),
                            new MainNameplateItem(item.Id, SR.DtaReport_StdOfMeasure, bushingNameplateDimensions.StdMeasurement.Report(), SR.DtaReport_PCBContent, bushingNameplateDimensions.PCBContent.Report())
                        };
                        data.MainNameplateItemsDictionary.Add(item.Id, mainNameplateItems);
                    }
                    break;
            }
        }

        /// <summary>
        /// For spare bushings, adds a physical nameplate item that lists lengths, diameters and
        /// flange data, two values per row.
        /// </summary>
        private void AppendItemPhysicalNameplate(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            switch (dtaModel.ApparatusType)
            {
                case EApparatus.SpareBushing:
                    // A nameplate that is null or of another type fails the match, and no item is
                    // created.
                    if (dtaModel.Nameplate is SpareBushingNameplate nameplate)
                    {
                        SpareBushingDimensions bushingNameplateDimensions = nameplate.BushingDimensions;
                        Item item = new Item(parent);
                        item.ItemType = "MainNameplate";
                        item.Header = SR.DtaReport_PhysicalNameplate;
                        AddItem(data, item);

                        // Seventeen values fill eight full rows plus a ninth row whose right-hand
                        // label and value are empty strings.
                        List<MainNameplateItem> mainNameplateItems = new List<MainNameplateItem>()
                        {
                            new MainNameplateItem(item.Id, SR.DtaReport_OverallLength, bushingNameplateDimensions.OverallLength.Report(), SR.DtaReport_MainNameplate_TotalWeight, bushingNameplateDimensions.Weight.Report()),
                            new MainNameplateItem(item.Id, SR.DtaReport_EffectiveGroundSleeve, bushingNameplateDimensions.EffGndSleeve.Report(), SR.DtaReport_CreepDistance, bushingNameplateDimensions.CreepDistance.Report()),
                            new MainNameplateItem(item.Id, SR.DtaReport_SlotSize, bushingNameplateDimensions.SlotSize.Report(), SR.DtaReport_RecessDepth, bushingNameplateDimensions.RecessDepth.Report()),
                            new MainNameplateItem(item.Id, SR.DtaReport_TubeIDForDrawLead, bushingNameplateDimensions.TubeId.Report(), SR.DtaReport_GasketInnerSeatDiameter, bushingNameplateDimensions.GsktInnerSeatDiameter.Report()),
                            new MainNameplateItem(item.Id, SR.DtaReport_FlangeToDrawLeadPin, bushingNameplateDimensions.FlgToDrawLeadPin.Report(), SR.DtaReport_GasketOuterSeatDiameter, bushingNameplateDimensions.GsktOuterSeatDiameter.Report()),
                            new MainNameplateItem(item.Id, SR.DtaReport_NumFlangeBolts, bushingNameplateDimensions.FlgNumBolts.Report(), SR.DtaReport_FlangeBoltSize, bushingNameplateDimensions.FlgBoltsSize.Report()),
                            new MainNameplateItem(item.Id, SR.DtaReport_FlangeToTop, bushingNameplateDimensions.FlgToTop.Report(), SR.DtaReport_MaxDiameterAboveFlange, bushingNameplateDimensions.MaxDiaAboveFlg.Report()),
                            new MainNameplateItem(item.Id, SR.DtaReport_FlangeToBottom, bushingNameplateDimensions.FlgToBottom.Report(), SR.DtaReport_MaxDiameterBelowFlange, bushingNameplateDimensions.MaxDiaBelowFlg.Report()),
                            new MainNameplateItem(item.Id, SR.DtaReport_FlangeCircleDiameter, bushingNameplateDimensions.FlgCircleDia.Report(), string.Empty, string.Empty)
                        };
                        data.MainNameplateItemsDictionary.Add(item.Id, mainNameplateItems);
                    }
                    break;
            }
        }

        /// <summary>
        /// For coupling capacitors, fetches the overall alternate test results and passes them,
        /// together with a newly built item, to AppendItemCouplingCapacitorOverallTests. Other
        /// apparatus types add nothing.
        /// </summary>
        private void AppendItemAlternateTests(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent, bool includeIwc, bool includeNotes)
        {
            switch (dtaModel.ApparatusType)
            {
                case EApparatus.CouplingCapacitor:
                    var testResults = dtaModel.GetCouplingCapacitorOverallAlternateTest(dtaSession);
                    // The item is not passed to AddItem in this method; only its type and header
                    // are set here.
                    Item item = new Item(parent);
                    item.ItemType = "CouplingCapacitorOverallTests";
                    item.Header = SR.DtaReport_AlternateTests;
                    // columns is set to 4 and passed on unchanged, along with the includeIwc and
                    // includeNotes flags.
                    var columns = 4;
                    AppendItemCouplingCapacitorOverallTests(data, item, testResults, includeIwc, includeNotes, columns);
                    break;
            }
        }       
    }
}
