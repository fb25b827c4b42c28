/*
 * Builds the nameplate sections of a report from the data model and the current session. Each
 * method makes an Item under the parent session with an ItemType and header, registers it through
 * AddItem, and stores its list of row objects in a ReportData dictionary keyed by that item's Id.
 * Most methods first cast the model's nameplate to one class or check the apparatus type, and add
 * nothing when it doesn't match. The bushing, arrester and capacitor methods register the item
 * only once at least one row exists, so those sections are left out when empty; the others
 * register it as soon as their check passes.
 */
using System.Collections.Generic;
using System.Linq;
using BelreLio;
using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.Extensions;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.SFRA6DataModel;

namespace Obsaro.Dta.Reporting.Services
{
	internal partial class SfraQueryEngine
	{
		/// <summary>
		/// Adds one row per tap changer, in the order GetTapChangerNameplateList returns them. The
		/// item and its dictionary entry are added even when that list is empty, so the section can
		/// appear with no rows. Its header is a literal string rather than an SR resource.
		/// </summary>
		private void AppendItemTapChangerNameplate(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
		{
			Item item = new Item(parent)
			{
				ItemType = "TapChangerNameplate"
			};
			AddItem(data, item);
			item.Header = "$Tap Changer Nameplate";
			List<TapChangerNameplateItem> tapChangerNameplateItems = new List<TapChangerNameplateItem>();

			// DETC and OLTC tap changers are numbered separately, and each counter is incremented
			// before use, so numbering starts at 1 within each type. For a list DETC, OLTC, DETC
			// the labels are built from 1, 1 and 2. Any type other than DETC takes the OLTC
			// branch.
			int detcCount = 0, oltcCount = 0;
			foreach (var tap in dtaModel.GetTapChangerNameplateList())
			{
				string tapLabel = string.Empty;
				if (tap.TapChangerType == ETapChangerType.DETC)
				{
					tapLabel = dtaModel.ConstructDETCLabel(++detcCount);
				}
				else
				{
					tapLabel = dtaModel.ConstructOLTCLabel(++oltcCount);
				}

				// Enum fields are turned into display text with Localizer.EnumString, and numeric
				// fields are formatted with Report().
				var tapNameplateItem = new TapChangerNameplateItem(item.Id, tapLabel, dtaModel.FindTapChangerDescription(tap.Description), Dta7DataModelLib.Localizer.EnumString(typeof(EWinding), tap.Winding),
					tap.UI_StepsUp.Report(), tap.UI_StepsDown.Report(), tap.UI_NeutralPositions.Report(), Dta7DataModelLib.Localizer.EnumString(typeof(ETapNamingPreference), tap.NamingPreference), Dta7DataModelLib.Localizer.EnumString(typeof(EMoveTapChangerPulse), tap.PulseDuration), tap.DelayAfterMovement.Report(),
					tap.ManufacturerForDisplay, tap.Type, tap.SerialNumber, tap.BoostAsString, tap.BuckAsString, tap.OilVolume.Report()
				);
				tapChangerNameplateItems.Add(tapNameplateItem);  
			}
			data.TapChangerNameplateItemsDictionary.Add(item.Id, tapChangerNameplateItems);
		}

		/// <summary>
		/// Only a spare bushing whose nameplate really is a SpareBushingNameplate gets this
		/// section. Each MainNameplateItem holds two label and value pairs, so the twelve fields
		/// become six rows.
		/// </summary>
		private void AppendItemGeneralNameplate(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
		{
			EApparatus apparatus = dtaModel.ApparatusType;
			
			if (apparatus == EApparatus.SpareBushing)
			{
				var spareBushingNameplate = dtaModel.Nameplate as SpareBushingNameplate;
				if (spareBushingNameplate != null)
				{
					var dims = spareBushingNameplate.BushingDimensions;
					Item item = new Item(parent)
					{
						ItemType = "MainNameplate"
					};

					item.Header = SR.DtaReport_GeneralNameplate;
					// The free-text comment of the bushing dimensions is shown as the item's note.
					item.Note = dims.Comment;
					AddItem(data, item);
					List<MainNameplateItem> mainNpItems = new List<MainNameplateItem>
					{
						 new MainNameplateItem(item.Id, SR.DtaReport_Form, dims.Form, SR.DtaReport_Status, dims.Status.Report())
						, new MainNameplateItem(item.Id, SR.DtaReport_Key, dims.KeyNumber, SR.DtaReport_AmpRating2, dims.AmpRating2.Report())
						, new MainNameplateItem(item.Id, SR.DtaReport_FillingType, dims.Filling, SR.DtaReport_AmpRating3, dims.AmpRating3.Report())
						, new MainNameplateItem(item.Id, SR.DtaReport_Application, dims.Application, SR.DtaReport_MinOilLevel, dims.MinimumOilLevel.Report())
						, new MainNameplateItem(item.Id, SR.DtaReport_ApplicationStd, dims.ApplicationStd, SR.DtaReport_Color, dims.Color)
						, new MainNameplateItem(item.Id, SR.DtaReport_StdOfMeasure, dims.StdMeasurement.Report(), SR.DtaReport_PCBContent, dims.PCBContent.Report())
					};
					data.MainNameplateItemsDictionary.Add(item.Id, mainNpItems);
				}
			}
		}

		/// <summary>
		/// Uses the same spare bushing check as the general nameplate but shows the physical
		/// dimensions, two per row.
		/// </summary>
		private void AppendItemPhysicalNameplate(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
		{
			EApparatus apparatus = dtaModel.ApparatusType;

			if (apparatus == EApparatus.SpareBushing)
			{
				var spareBushingNameplate = dtaModel.Nameplate as SpareBushingNameplate;
				if (spareBushingNameplate != null)
				{
					var dims = spareBushingNameplate.BushingDimensions;
					Item item = new Item(parent)
					{
						ItemType = "MainNameplate"
					};

					item.Header = SR.DtaReport_PhysicalNameplate;
					AddItem(data, item);
					List<MainNameplateItem> mainNpItems = new List<MainNameplateItem>
					{
						 new MainNameplateItem(item.Id, SR.DtaReport_OverallLength, dims.OverallLength.Report(), SR.DtaReport_MainNameplate_TotalWeight, dims.Weight.Report())
                         , new MainNameplateItem(item.Id, SR.DtaReport_EffectiveGroundSleeve, dims.EffGndSleeve.Report(), SR.DtaReport_CreepDistance, dims.CreepDistance.Report())
                         , new MainNameplateItem(item.Id, SR.DtaReport_SlotSize, dims.SlotSize.Report(), SR.DtaReport_RecessDepth, dims.RecessDepth.Report())
                         , new MainNameplateItem(item.Id, SR.DtaReport_TubeIDForDrawLead, dims.TubeId.Report(), SR.DtaReport_GasketInnerSeatDiameter, dims.GsktInnerSeatDiameter.Report())
                         , new MainNameplateItem(item.Id, SR.DtaReport_FlangeToDrawLeadPin, dims.FlgToDrawLeadPin.Report(), SR.DtaReport_GasketOuterSeatDiameter, dims.GsktOuterSeatDiameter.Report())
                         , new MainNameplateItem(item.Id, SR.DtaReport_NumFlangeBolts, dims.FlgNumBolts.Report(), SR.DtaReport_FlangeBoltSize, dims.FlgBoltsSize.Report())
                         , new MainNameplateItem(item.Id, SR.DtaReport_FlangeToTop, dims.FlgToTop.Report(), SR.DtaReport_MaxDiameterAboveFlange, dims.MaxDiaAboveFlg.Report())
                         , new MainNameplateItem(item.Id, SR.DtaReport_FlangeToBottom, dims.FlgToBottom.Report(), SR.DtaReport_MaxDiameterBelowFlange, dims.MaxDiaBelowFlg.Report())
                         , new MainNameplateItem(item.Id, SR.DtaReport_FlangeCircleDiameter, dims.FlgCircleDia.Report(), string.Empty, string.Empty)
					};
					data.MainNameplateItemsDictionary.Add(item.Id, mainNpItems);
				}
			}
		}

		/// <summary>
		/// Cables and terminations are handed to QueryCablesAndTerminations, which builds the
		/// termination nameplate itself; every other apparatus lists the session's bushings here.
		/// </summary>
		private static void AppendItemBushingNameplate(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
		{
			if (dtaModel.ApparatusType == EApparatus.CablesAndTerminations)
			{
				var qct = new QueryCablesAndTerminations(data, dtaModel, dtaSession, parent);
				qct.QueryTerminationNameplate();
			}
			else
			{
				var bushings = dtaSession.Apparatus.Bushings;
				if (bushings != null)
				{
					var item = new Item(parent)
					{
						ItemType = "BushingNameplate"
					};
					item.Header = SR.DtaReport_BushingNameplate;

					// Each bushing is paired with the nameplate found by its Id. Bushings with no
					// nameplate are dropped, and the remaining rows are sorted by the row's Design
					// value.
					List<BushingNameplateItem> bushingNpItems = (from bushing in bushings
						select new { bushing, nameplate = dtaModel.GetNameplateBushing(bushing.Id) }
					into x
						where x.nameplate != null
						select
							new BushingNameplateItem(item.Id, x.bushing.Designation, x.bushing.SerialNumber, x.nameplate.Mfr, x.nameplate.Type, x.nameplate.C1pF.Report(), x.nameplate.C1Cap.Report(), x.nameplate.C2pF.Report(),
								x.nameplate.C2Cap.Report(), x.nameplate.kV.Report(), x.nameplate.Amps.Report(), x.nameplate.YearOfMfg.Report(false)
							) into bni
						orderby bni.Design
						select bni).ToList();

					// The item is registered and its rows stored only when at least one bushing
					// had a nameplate.
					if (bushingNpItems.Count() > 0)
					{
						AddItem(data, item);
						data.BushingNameplateItemsDictionary.Add(item.Id, bushingNpItems);
					}
				}
			}
		}

		/// <summary>
		/// Lists the session's arresters. A null Arresters collection, or arresters without
		/// nameplates, lead to no section.
		/// </summary>
		private static void AppendItemArresterNameplate(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
		{
			var arresters = dtaSession.Apparatus.Arresters;

			if (arresters != null)
			{
				var item = new Item(parent)
				{
					ItemType = "ArresterNameplate"
				};
				item.Header = SR.DtaReport_ArresterNameplate;

				// Arresters without a nameplate are skipped. Rows keep the session's arrester
				// order, and StackOrder is only shown as text here, not used for sorting.
				List<ArresterNameplateItem> arresterNpItems = (from arrester in arresters
					select
						new {arrester, nameplate = dtaModel.GetNameplateArrester(arrester.Id)}
					into x
					where x.nameplate != null
					select
						new ArresterNameplateItem(item.Id,
							x.arrester.Location,
							x.nameplate.SerialNumber,
							x.nameplate.Mfr,
							x.nameplate.OverallCatalog,
							x.nameplate.UnitCatalog,
							x.nameplate.Type,
							x.nameplate.RatedkV.Report(),
							x.arrester.StackOrder.ToString()
							)).ToList();

				// The arrester section is added only when at least one row was built.
				if (arresterNpItems.Count() > 0)
				{
					AddItem(data, item);
					data.ArresterNameplateItemsDictionary.Add(item.Id, arresterNpItems);
				}
			}
		}

		/// <summary>
		/// Only breaker nameplates carry capacitor nameplates. The item is built first but is
		/// registered only if capacitors exist.
		/// </summary>
		private void AppendItemCapacitorNameplate(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
		{
			var item = new Item(parent)
			{
				ItemType = "CapacitorNameplateItems"
			};
			item.Header = SR.DtaReport_CapacitorNameplate;
			var breakerNameplate = dtaModel.Nameplate as BreakerNameplate;

			if (breakerNameplate != null)
			{
				var capacitors = breakerNameplate.CapacitorNameplateList;
				if (capacitors != null && capacitors.Count() > 0)
				{
					// Each capacitor nameplate is matched by Id to a capacitor in the session to
					// get its designation. If no match is found, CapId is an empty string but the
					// row is still kept, so there is one row per capacitor nameplate.
					var capacitorItems = (from cni in capacitors
						select new {cni, oCap = dtaModel.FindCapacitorInSessionByID(dtaSession, cni.Id)}
						into a
						select new {et = a, sDesignation = (a.oCap == null) ? string.Empty : a.oCap.Designation}
						into a
						select new CapacitorNameplateItem(item.Id)
						{
							CapId = a.sDesignation
							, SerialNumber = a.et.cni.SerialNumber
							, Manufacturer = a.et.cni.Mfr
							, CapacitorType = a.et.cni.Type.Report()
							, PercentagePf = a.et.cni.NPPfct.Report()
							, CapPf = a.et.cni.NPCap.Report()
							, Class = a.et.cni.ClassName
							, Style = a.et.cni.Style
							, Drawing = a.et.cni.Drawing
							, CalatogNumber = a.et.cni.CatalogNumber
						}).ToList();

					if (capacitorItems.Count() > 0)
					{
						AddItem(data, item);
						data.CapacitorNameplateItemsDictionary.Add(item.Id, capacitorItems);
					}
				}
			}
		}

		/// <summary>
		/// For an RMNameplate, shows the exciter's data as a two-column main nameplate. The item is
		/// registered before its rows are built.
		/// </summary>
		private void AppendItemExciterNameplate(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
		{
			var rmNameplate = dtaModel.Nameplate as RMNameplate;
			if (rmNameplate != null)
			{
				var item = new Item(parent)
				{
					ItemType = "MainNameplate"
				};
				item.Header = SR.DtaReport_Exciter;
				AddItem(data, item);

				Exciter exciter = rmNameplate.Exciter;

				// Nine exciter fields fill five rows, so the right-hand pair of the last row is
				// left blank.
				List<MainNameplateItem> mainNpItems = new List<MainNameplateItem>()
				{
					 new MainNameplateItem(item.Id, SR.DtaReport_Manufacturer, exciter.Mfr, SR.DtaReport_kW, exciter.Kw.Report(1))
					, new MainNameplateItem(item.Id, SR.DtaReport_SerialNumber, exciter.SerialNumber, SR.DtaReport_Drawing, exciter.DrawingNum)
					, new MainNameplateItem(item.Id, SR.DtaReport_Design, exciter.Design.Report(), SR.DtaReport_Speedrpm, exciter.RPMs.Report())
					, new MainNameplateItem(item.Id, SR.DtaReport_Volts, exciter.OutVolts.Report(1), SR.DtaReport_Type, exciter.Type.Report())
					, new MainNameplateItem(item.Id, SR.DtaReport_Amps, exciter.OutAmps.Report(1), string.Empty, string.Empty)
				};
				data.MainNameplateItemsDictionary.Add(item.Id, mainNpItems);
			}
		}

		/// <summary>
		/// For a capacitor bank nameplate, lists every phase capacitor first and then every neutral
		/// capacitor. No header is set on this item.
		/// </summary>
		private void AppendCapBankNameplate(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
		{
			var capBankNameplate = dtaModel.Nameplate as CapacitorBankNameplate;
			if (capBankNameplate != null)
			{
				var item = new Item(parent)
				{
					ItemType = "CapacitorBankAdditionalNameplate"
				};
				// The item is registered before the loops run, so the section and its dictionary
				// entry exist even if both capacitor lists are empty.
				AddItem(data, item);
				var capacitor = capBankNameplate.CapBankCapacitor;

				List<CapacitorBankAdditionalNameplateItem> capBankNpItems = new List<CapacitorBankAdditionalNameplateItem>();
				foreach (var phaseCap in capacitor.PhaseCapacitor)
				{
					// SetType marks the row as a phase capacitor, and FillCapBankItemHelper fills
					// the remaining fields from phaseCap.
					var capBankCapNp = new CapacitorBankAdditionalNameplateItem(item.Id);
					capBankCapNp.SetType = SR.DtaReport_CapacitorBankAddlNameplate_PhaseCapacitor;
					FillCapBankItemHelper(capBankCapNp, phaseCap);
					capBankNpItems.Add(capBankCapNp);
				}
				foreach (var neutralCap in capacitor.NeutralCapacitor)
				{
					// Neutral capacitor rows are filled by the same helper as phase rows and
					// differ only in SetType.
					var capBankCapNp = new CapacitorBankAdditionalNameplateItem(item.Id);
					capBankCapNp.SetType = SR.DtaReport_CapacitorBankAddlNameplate_NeutralCapacitor;
					FillCapBankItemHelper(capBankCapNp, neutralCap);
					capBankNpItems.Add(capBankCapNp);
				}
				data.CapacitorBankAdditionalNameplateDictionary.Add(item.Id, capBankNpItems);
			}
		}
	}
}
