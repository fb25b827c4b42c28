/*
 * Turns the apparatus data of the current test session into report rows. Each query creates a
 * Data.Item header that carries ReportSession and registers it through AddItem. It then stores its
 * row list in one of the Data dictionaries under that header's Id, which is what links the rows to
 * their header. Every query reads the shared CurrentModel and CurrentSession and writes into the
 * shared Data, so the order in which queries are called is the order of the headers in Data.Items.
 * Some queries register their header only when at least one row exists. The session info queries
 * register it as soon as the apparatus object has the expected type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.Extensions;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using static Obsaro.SFRA6DataModel.Dta7DataModelLib;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;

namespace Obsaro.Dta.Reporting.Services
{
	public class QueryBase
	{
		/// <summary>
		/// Report text of the Gray rating, built once for the type; the hot collar and contact
		/// resistance queries pass it to Exclude on their rating strings.
		/// </summary>
		protected static readonly string cUnrated = ETestRatings.Gray.Report();
		protected static readonly string cUndefined = EInsulation.Undefined.Report();

		/// <summary>
		/// Its ApparatusType picks the branch in every switch below, while the apparatus object
		/// itself comes from CurrentSession.
		/// </summary>
		public DataModel CurrentModel { get; set; }
		public DtaSession CurrentSession { get; set; }
		/// <summary>
		/// Output target shared by all queries: the ordered item list, the item index and the
		/// per-section row dictionaries all live here.
		/// </summary>
		public ReportData Data { get; set; }
		/// <summary>
		/// Passed into every new Data.Item so that each header is created against the same report
		/// session.
		/// </summary>
		public Session ReportSession { get; set; }

		/// <summary>
		/// Stores the references without checking them; a null model, session or data only fails
		/// later, when a query dereferences it.
		/// </summary>
		public QueryBase( ReportData data, DataModel model, DtaSession session, Session reportSession )
		{
			// the data model and the session object
			CurrentModel = model;
			CurrentSession = session;

			Data = data;
            ReportSession = reportSession;
		}

		/// <summary>
		/// Builds the SFRA conditions header and three rows of three label/value pairs from
		/// SFRAAdminData. Only the four listed transformer types produce output, and Reactor is not
		/// among them, unlike in QuerySessionInfo. For any other apparatus type, or when the
		/// apparatus is not a Transformer, nothing is added.
		/// </summary>
		public void QuerySFRAConditionsInfo()
		{
			var sessionInfoItem = new Data.Item( ReportSession ) { ItemType = "SessionInfo", Header = SR.DtaReport_SFRA_Conditions_Header };

			var apparatusType = CurrentModel.ApparatusType;
			switch( apparatusType )
			{
				case EApparatus.TwoWindingTransformer:
				case EApparatus.etShuntReactor:
				case EApparatus.GSU:
				case EApparatus.PhaseShiftingTransformer:
					// The as cast yields null for a non-Transformer apparatus, and the null check
					// then skips the section silently instead of throwing.
					var transformer = CurrentSession.Apparatus as Transformer;
					if( transformer != null )
					{
						// The header is registered before its rows are built, and the rows are
						// stored under the same Id afterwards.
						AddItem( sessionInfoItem );

						var sfra_conditions = transformer.SFRAAdminData;
						var sessionInfoItems = new List<SessionInfoItem> {
							new SessionInfoItem( sessionInfoItem.Id, SR.DtaReport_SFRA_Conditions_Braid, sfra_conditions.GroundBraidLength.Report( 2, sfra_conditions.GroundBraidLengthUnits.ToString() ),
																	 SR.DtaReport_SFRA_Conditions_CableLength, sfra_conditions.UnsheildedCableLength.Report( 2, sfra_conditions.UnsheildedCableLengthUnits.ToString() ),
																	 SR.DtaReport_SFRA_Conditions_CableType, Localizer.EnumString(typeof(ECableType), sfra_conditions.CableType)	),
							new SessionInfoItem( sessionInfoItem.Id, SR.DtaReport_SFRA_Conditions_Surrounding, Localizer.EnumString(typeof(ESurroundingConditions), sfra_conditions.SurroundingConditions),
																	 SR.DtaReport_SFRA_Conditions_DevPrinciple, Localizer.EnumString(typeof(EDevicePrinciple), sfra_conditions.DevicePrinciple),
																	 SR.DtaReport_SFRA_Conditions_Frequency, sfra_conditions.RatedFrequency.Report( 1, "Hz" ) ),

							new SessionInfoItem( sessionInfoItem.Id, SR.DtaReport_SFRA_Conditions_Impedance, sfra_conditions.SCImpedanceBetweenWindings.Report( 3, sfra_conditions.SCImpedanceUnits.ToString() ),
																	 SR.DtaReport_SFRA_Conditions_Remenance, Localizer.EnumString(typeof(ECoreRemanenceEvent), sfra_conditions.CoreRemanence),
																	 SR.DtaReport_SFRA_Conditions_OilLevel, Localizer.EnumString(typeof(EOilLevel), sfra_conditions.OilLevel) )
						};
						// Keying by the header's Id ties these three rows to the header registered
						// above.
						Data.SessionInfoItemsDictionary.Add( sessionInfoItem.Id, sessionInfoItems );
					}
					break;
			}
		}

		/// <summary>
		/// Builds the administration header plus eight rows, each holding three label/value pairs,
		/// from the apparatus test conditions and admin data. All four case groups produce the same
		/// layout. They differ only in which apparatus type the object must be for the section to
		/// appear: Transformer, any non-null apparatus, Breaker or InstrumentTransformer. Apparatus
		/// types not listed here, such as ThreeCSA, add nothing.
		/// </summary>
		public void QuerySessionInfo()
		{
			var sessionInfoItem = new Data.Item( ReportSession ) { ItemType = "SessionInfo", Header = SR.DtaReport_Administration };

			var apparatusType = CurrentModel.ApparatusType;
			switch( apparatusType )
			{
				case EApparatus.TwoWindingTransformer:
				case EApparatus.etShuntReactor:
				case EApparatus.GSU:
				case EApparatus.Reactor:
				case EApparatus.PhaseShiftingTransformer:
					// The cast decides whether the section is written at all; a mismatched object
					// type skips it without any error.
					var transformer = CurrentSession.Apparatus as Transformer;
					if( transformer != null )
					{
						AddItem( sessionInfoItem );

						var testConditions = transformer.TestConditions;
						// Admin data is read from the base apparatus rather than the cast
						// variable; both refer to the same object.
						var adminData = CurrentSession.Apparatus.AdminData;

						var airTemp = testConditions.AirTemperature.ToTemperature();
						var internalTemp = testConditions.InternalTemperature.ToTemperature();
						var humidity = testConditions.Humidity.Report( "%" );

						// Only the session creation time is converted from UTC to local time
						// before formatting. The admin dates below are formatted as stored.
						var testDate = CurrentSession.SessionCreatedDate_UTC.ToLocalTime().Report( DateTimeExtensions.Format.Date );
						var testTime = CurrentSession.SessionCreatedDate_UTC.ToLocalTime().Report( DateTimeExtensions.Format.Time );
						var verifyDate = adminData.CheckDate_UTC.Report( DateTimeExtensions.Format.Date );
						var testSetType = Localizer.EnumString(typeof(ETestSetType), adminData.TestSetType);

						// Row order fixes the report layout, for example the first row holds test
						// date, test time and weather, and the second holds air temperature,
						// apparatus temperature and humidity.
						var sessionInfoItems = new List<SessionInfoItem> {
							new SessionInfoItem( sessionInfoItem.Id, SR.TestDate, testDate, SR.TestTime, testTime,
																	 SR.Weather, testConditions.Weather.Report() ),

							new SessionInfoItem( sessionInfoItem.Id, SR.AirTemp, airTemp, SR.ApparatusTemp, internalTemp,
																	 SR.Humidity, humidity ),

							new SessionInfoItem( sessionInfoItem.Id, SR.Tester, adminData.Tester, SR.WorkOrder, adminData.WorkOrder,
																	 SR.DateLastTest, adminData.LastDate_UTC.Report( DateTimeExtensions.Format.Date ) ),

							new SessionInfoItem( sessionInfoItem.Id, SR.Verified, adminData.CheckedBy, SR.TestSetType, testSetType,
																	 SR.RetestDate, adminData.RetestDate_UTC.Report( DateTimeExtensions.Format.Date ) ),

							new SessionInfoItem( sessionInfoItem.Id, SR.VerifyDate, verifyDate, SR.SetTopSerialNum, adminData.TestSetSerialNumber,
																	 SR.Reason, Localizer.EnumString(typeof(ETestSessionReason), adminData.TestSessionReason) ),

							new SessionInfoItem( sessionInfoItem.Id, SR.LastSheetNum, adminData.LastSheet, SR.TestSetModel, adminData.TestSetModel,
																	 SR.TravelTime, adminData.TravelTime ),

							new SessionInfoItem( sessionInfoItem.Id, SR.PurchaseOrder, adminData.PurchaseOrder, SR.InsBookNum, adminData.InsuranceBook,
																	 SR.Duration, adminData.Duration ),

							new SessionInfoItem( sessionInfoItem.Id, SR.Copies, adminData.Copies, SR.SheetNum, adminData.SheetNumber,
							                                         SR.DtaReport_MainNameplate_CrewSize, adminData.CrewSize.Report( false ) )
						};
						Data.SessionInfoItemsDictionary.Add( sessionInfoItem.Id, sessionInfoItems );
					}
					break;
                // Types in this group need no particular apparatus subclass, so only a null
                // apparatus suppresses the section.
                case EApparatus.VSICap:
                case EApparatus.VSIRes:
                case EApparatus.VSITD:
                case EApparatus.VSICLG:
                case EApparatus.CapacitiveVT:
                case EApparatus.Starter:
                case EApparatus.RotatingMachinery:
                case EApparatus.Cable:
                case EApparatus.Miscellaneous:
					// TestConditions and AdminData are taken straight from the base apparatus
					// here, since no cast is needed.
					var apparatus = CurrentSession.Apparatus;
					if( apparatus != null )
					{
						AddItem( sessionInfoItem );

						var testConditions = apparatus.TestConditions;
						var adminData = CurrentSession.Apparatus.AdminData;

						var airTemp = testConditions.AirTemperature.ToTemperature();
						var internalTemp = testConditions.InternalTemperature.ToTemperature();
						var humidity = testConditions.Humidity.Report( "%" );

						var testDate = CurrentSession.SessionCreatedDate_UTC.ToLocalTime().Report( DateTimeExtensions.Format.Date );
						var testTime = CurrentSession.SessionCreatedDate_UTC.ToLocalTime().Report( DateTimeExtensions.Format.Time );
						var verifyDate = adminData.CheckDate_UTC.Report( DateTimeExtensions.Format.Date );
						var testSetType = Localizer.EnumString(typeof(ETestSetType), adminData.TestSetType);

						var sessionInfoItems = new List<SessionInfoItem> {
							new SessionInfoItem( sessionInfoItem.Id, SR.TestDate, testDate, SR.TestTime, testTime,
																	 SR.Weather, testConditions.Weather.Report() ),

							new SessionInfoItem( sessionInfoItem.Id, SR.AirTemp, airTemp, SR.ApparatusTemp, internalTemp,
																	 SR.Humidity, humidity ),

							new SessionInfoItem( sessionInfoItem.Id, SR.Tester, adminData.Tester, SR.WorkOrder, adminData.WorkOrder,
																	 SR.DateLastTest, adminData.LastDate_UTC.Report( DateTimeExtensions.Format.Date ) ),

							new SessionInfoItem( sessionInfoItem.Id, SR.Verified, adminData.CheckedBy, SR.TestSetType, testSetType,
																	 SR.RetestDate, adminData.RetestDate_UTC.Report( DateTimeExtensions.Format.Date ) ),

							new SessionInfoItem( sessionInfoItem.Id, SR.VerifyDate, verifyDate, SR.SetTopSerialNum, adminData.TestSetSerialNumber,
																	 SR.Reason, Localizer.EnumString(typeof(ETestSessionReason), adminData.TestSessionReason) ),

							new SessionInfoItem( sessionInfoItem.Id, SR.LastSheetNum, adminData.LastSheet, SR.TestSetModel, adminData.TestSetModel,
																	 SR.TravelTime, adminData.TravelTime ),

							new SessionInfoItem( sessionInfoItem.Id, SR.PurchaseOrder, adminData.PurchaseOrder, SR.InsBookNum, adminData.InsuranceBook,
																	 SR.Duration, adminData.Duration ),

							new SessionInfoItem( sessionInfoItem.Id, SR.Copies, adminData.Copies, SR.SheetNum, adminData.SheetNumber,
							                                         SR.DtaReport_MainNameplate_CrewSize, adminData.CrewSize.Report( false ) )
						};
						Data.SessionInfoItemsDictionary.Add( sessionInfoItem.Id, sessionInfoItems );
					}
					break;
				// Breaker and the CSA and trap family must be backed by a Breaker object; ThreeCSA
				// is absent from this group.
				case EApparatus.Breaker:
				case EApparatus.CSA:
				case EApparatus.SingleCSA:
				case EApparatus.Trap:
				case EApparatus.FilterTrap:
				case EApparatus.DoubleCSA:
				case EApparatus.EmbeddedCSA:
					var breaker = CurrentSession.Apparatus as Breaker;
					if( breaker != null )
					{
						AddItem( sessionInfoItem );

						var testConditions = breaker.TestConditions;
						var adminData = CurrentSession.Apparatus.AdminData;

						var airTemp = testConditions.AirTemperature.ToTemperature();
						var internalTemp = testConditions.InternalTemperature.ToTemperature();
						var humidity = testConditions.Humidity.Report( "%" );

						var testDate = CurrentSession.SessionCreatedDate_UTC.ToLocalTime().Report( DateTimeExtensions.Format.Date );
						var testTime = CurrentSession.SessionCreatedDate_UTC.ToLocalTime().Report( DateTimeExtensions.Format.Time );
						var verifyDate = adminData.CheckDate_UTC.Report( DateTimeExtensions.Format.Date );
						var testSetType = Localizer.EnumString(typeof(ETestSetType), adminData.TestSetType);

						var sessionInfoItems = new List<SessionInfoItem> {
							new SessionInfoItem( sessionInfoItem.Id, SR.TestDate, testDate, SR.TestTime, testTime,
																	 SR.Weather, testConditions.Weather.Report() ),

							new SessionInfoItem( sessionInfoItem.Id, SR.AirTemp, airTemp, SR.ApparatusTemp, internalTemp,
																	 SR.Humidity, humidity ),

							new SessionInfoItem( sessionInfoItem.Id, SR.Tester, adminData.Tester, SR.WorkOrder, adminData.WorkOrder,
																	 SR.DateLastTest, adminData.LastDate_UTC.Report( DateTimeExtensions.Format.Date ) ),

							new SessionInfoItem( sessionInfoItem.Id, SR.Verified, adminData.CheckedBy, SR.TestSetType, testSetType,
																	 SR.RetestDate, adminData.RetestDate_UTC.Report( DateTimeExtensions.Format.Date ) ),

							new SessionInfoItem( sessionInfoItem.Id, SR.VerifyDate, verifyDate, SR.SetTopSerialNum, adminData.TestSetSerialNumber,
																	 SR.Reason, Localizer.EnumString(typeof(ETestSessionReason), adminData.TestSessionReason) ),

							new SessionInfoItem( sessionInfoItem.Id, SR.LastSheetNum, adminData.LastSheet, SR.TestSetModel, adminData.TestSetModel,
																	 SR.TravelTime, adminData.TravelTime ),

							new SessionInfoItem( sessionInfoItem.Id, SR.PurchaseOrder, adminData.PurchaseOrder, SR.InsBookNum, adminData.InsuranceBook,
																	 SR.Duration, adminData.Duration ),

							new SessionInfoItem( sessionInfoItem.Id, SR.Copies, adminData.Copies, SR.SheetNum, adminData.SheetNumber,
							                                         SR.DtaReport_MainNameplate_CrewSize, adminData.CrewSize.Report( false ) )
						};
						Data.SessionInfoItemsDictionary.Add( sessionInfoItem.Id, sessionInfoItems );
					}
					break;
				// Current, potential and generic instrument transformers use InstrumentTransformer
				// for their test conditions.
				case EApparatus.CurrentTransformer:
				case EApparatus.PotentialTransformer:
				case EApparatus.InstrumentTransformer:
					var instrumentTransformer = CurrentSession.Apparatus as InstrumentTransformer;
					if( instrumentTransformer != null )
					{
						AddItem( sessionInfoItem );

						var testConditions = instrumentTransformer.TestConditions;
						var adminData = CurrentSession.Apparatus.AdminData;

						var airTemp = testConditions.AirTemperature.ToTemperature();
						var internalTemp = testConditions.InternalTemperature.ToTemperature();
						var humidity = testConditions.Humidity.Report( "%" );

						var testDate = CurrentSession.SessionCreatedDate_UTC.ToLocalTime().Report( DateTimeExtensions.Format.Date );
						var testTime = CurrentSession.SessionCreatedDate_UTC.ToLocalTime().Report( DateTimeExtensions.Format.Time );
						var verifyDate = adminData.CheckDate_UTC.Report( DateTimeExtensions.Format.Date );
						var testSetType = Localizer.EnumString(typeof(ETestSetType), adminData.TestSetType);

						var sessionInfoItems = new List<SessionInfoItem> {
							new SessionInfoItem( sessionInfoItem.Id, SR.TestDate, testDate, SR.TestTime, testTime,
																	 SR.Weather, testConditions.Weather.Report() ),

							new SessionInfoItem( sessionInfoItem.Id, SR.AirTemp, airTemp, SR.ApparatusTemp, internalTemp,
																	 SR.Humidity, humidity ),

							new SessionInfoItem( sessionInfoItem.Id, SR.Tester, adminData.Tester, SR.WorkOrder, adminData.WorkOrder,
																	 SR.DateLastTest, adminData.LastDate_UTC.Report( DateTimeExtensions.Format.Date ) ),

							new SessionInfoItem( sessionInfoItem.Id, SR.Verified, adminData.CheckedBy, SR.TestSetType, testSetType,
																	 SR.RetestDate, adminData.RetestDate_UTC.Report( DateTimeExtensions.Format.Date ) ),

							new SessionInfoItem( sessionInfoItem.Id, SR.VerifyDate, verifyDate, SR.SetTopSerialNum, adminData.TestSetSerialNumber,
																	 SR.Reason, Localizer.EnumString(typeof(ETestSessionReason), adminData.TestSessionReason) ),

							new SessionInfoItem( sessionInfoItem.Id, SR.LastSheetNum, adminData.LastSheet, SR.TestSetModel, adminData.TestSetModel,
																	 SR.TravelTime, adminData.TravelTime ),

							new SessionInfoItem( sessionInfoItem.Id, SR.PurchaseOrder, adminData.PurchaseOrder, SR.InsBookNum, adminData.InsuranceBook,
																	 SR.Duration, adminData.Duration ),

							new SessionInfoItem( sessionInfoItem.Id, SR.Copies, adminData.Copies, SR.SheetNum, adminData.SheetNumber,
							                                         SR.DtaReport_MainNameplate_CrewSize, adminData.CrewSize.Report( false ) )
						};
						Data.SessionInfoItemsDictionary.Add( sessionInfoItem.Id, sessionInfoItems );
					}
					break;
			}
		}

		/// <summary>
		/// Maps a row counter to the specimen label shown in a contact resistance row.
		/// </summary>
		protected delegate string GetDescription(int index);

		/// <summary>
		/// Makes one row per hot collar test and registers the header only when at least one row
		/// exists. The IWC and note lists are stored under the same header Id when requested. IWC
		/// items are built for every test without filtering, while notes come only from tests whose
		/// Note is non-empty.
		/// </summary>
		protected void QueryGenericHotCollarTests(bool includeIwc, bool includeNotes)
		{
			var hot_collar_tests = CurrentSession.Apparatus.HotCollarTests;
			if(hot_collar_tests != null)
			{
				var item = new Data.Item( ReportSession ) { ItemType = "BushHotCollarTests", Header = SR.HotCollarTests };

				// The @ prefix only marks a verbatim identifier; the variable is simply the
				// bushing list used to resolve designations.
				var @bushings = CurrentSession.Apparatus.Bushings;

				// Each test's designation is the first bushing whose Id equals its BushingId, or
				// null when no bushing matches. This is a linear search per test, for example 6
				// tests against 6 bushings makes up to 36 comparisons.
				var hct_items = hot_collar_tests
					.Select(hct => new {
						hct,
						Designation = @bushings.Where(b => b.Id == hct.BushingId).Select(b => b.Designation).FirstOrDefault()
					})
					.Select(a => new BushHotCollarTestItem( item.Id ) {
						SerialNumber = a.hct.SerialNumber,
						Designation = a.Designation,
						TestMode = a.hct.CircuitDescription.Report(),				
						SkirtNumber = a.hct.SkirtNumber,
						Voltage = a.hct.TestkV.Report(),
						Current = a.hct.mA.Report(),  
						Wattage = a.hct.Watts.Report(),
						IrAuto = a.hct.ExpertSystemRating.Report().Exclude(cUnrated),
						IrManual = a.hct.TesterRating.Report().Exclude(cUnrated) })
					.ToList();

				// An empty test collection ends here, leaving no header and no dictionary entries
				// behind.
				if( hct_items.Count() > 0 )
				{
					AddItem( item );

					Data.BushHotCollarTestItemsDictionary.Add( item.Id, hct_items );

					if(includeIwc)
					{
						// One IwcItem per test, built from that test's IwcData, so this list has
						// as many entries as the hot collar rows.
						var iwc_items = hot_collar_tests
						  .Select( test => new IwcItem( item.Id, test.IwcData ) )
						  .ToList();

						if( iwc_items.Count() > 0 )
						{
							Data.IwcItemsDictionary.Add( item.Id, iwc_items );
						}
					}

					if( includeNotes )
					{
						// Every note row carries the same nameplate note label, and tests with a
						// null or empty Note are dropped.
						var note_items = hot_collar_tests
						  .Where(test => !string.IsNullOrEmpty(test.Note))
						  .Select( test => new NoteItem( item.Id, SR.DtaReport_MainNameplate_Note, test.Note ) )
						  .ToList();

						if( note_items.Count > 0 )
						{
							Data.NoteItemsDictionary.Add( item.Id, note_items );
						}
					}
				}
			}
		}


		/// <summary>
		/// Makes one row per oil quality entry whose reported Description is non-empty and
		/// registers the header only when such a row exists. Entries without a description are
		/// skipped entirely, whatever their other values are.
		/// </summary>
		protected void QueryGenericOilQualityTests()
		{
			var oilqual_tests = CurrentSession.Apparatus.InsulatingFluidOilQuality;
			if(oilqual_tests != null)
			{
				var item = new Data.Item( ReportSession ) { ItemType = "OilQualityTests", Header = SR.OilQualityTests };
				// Description.Report() is called twice per kept entry: once to filter and once to
				// fill Location.
				var oilqual_items = oilqual_tests.Where(ift => !string.IsNullOrEmpty(ift.Description.Report()))
					.Select(ift => new OilQualityTestItem( item.Id ) {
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

				if( oilqual_items.Count() > 0 )
				{
					AddItem( item );

					Data.OilQualityTestItemsDictionary.Add( item.Id, oilqual_items );
				}
			}
		}

		/// <summary>
		/// Lists contact resistance readings, one row per CRFields entry, but only when the
		/// apparatus is a Breaker with a non-null ContactResistanceTest. ItemType is
		/// "BreakerContactResistence" for Breaker and the CSA and trap family, and
		/// "ContactResistence" for any other type. Manufacturer, serial number and amps are copied
		/// from the test into every row.
		/// </summary>
		protected void QueryBreakerContactResistanceTest()
		{
			var breaker = CurrentSession.Apparatus as Breaker;
			var bcrt = breaker?.ContactResistanceTest;
			if( bcrt != null )
			{
				var item = new Data.Item( ReportSession ) { Header = SR.DtaReport_ManualContactResistance };

				int count = 0;
				// Default labelling passes the counter, starting at 0, to Get together with the
				// model. Only a plain Breaker replaces it with pole numbers.
				GetDescription getPhase = (x) => x.Get(CurrentModel);
				switch( CurrentModel.ApparatusType )
				{
				case EApparatus.Breaker:
					// Starting at 1 numbers the poles from one, for example three CRFields rows
					// get PoleNumber formatted with 1, 2 and 3.
					count = 1;
					getPhase = (x) => string.Format(SR.PoleNumber, x);
					item.ItemType = "BreakerContactResistence";
					break;
				case EApparatus.CSA:
				case EApparatus.SingleCSA:
				case EApparatus.Trap:
				case EApparatus.FilterTrap:
				case EApparatus.DoubleCSA:
				case EApparatus.EmbeddedCSA:
				case EApparatus.ThreeCSA:
					item.ItemType = "BreakerContactResistence";
					break;
				default:
					item.ItemType = "ContactResistence";
					break;
				}

				// count++ runs once per row as ToList enumerates CRFields in order, so each row
				// gets the next index. The temperature-corrected resistances and PI are left
				// empty.
				var listOfContactResistenceItem = bcrt.CRFields
					.Select(row => new ContactResistenceItem( item.Id ) {
						Manufacturer = bcrt.Manufacturer,
						SerialNumber = bcrt.SerialNumber,
						TestType = SR.ClosedBreakerTests,
						Connections = row.TesterRating.Report(),
						TestInformation = bcrt.Amps.Report( SR.DtaReport_MainNameplate_Amps ),
						Specimen = getPhase(count++),
						Voltage = bcrt.Amps.Report(),
						ResistenceT1 = string.Empty,
						ResistenceT2 = string.Empty,
						PI = string.Empty,
						Resistence = row.MicroOhms.Report(),
						IrManual = row.TesterRating.Report().Exclude(cUnrated)
					}).ToList();

				// With no CRFields rows the header is never registered.
				if( listOfContactResistenceItem.Count > 0 )
				{
					AddItem( item );
					Data.ContactResistenceItemsDictionary.Add( item.Id, listOfContactResistenceItem );
				}
			}
		}

		/// <summary>
		/// Appends the header to the ordered Data.Items list, which fixes its place in the report,
		/// and indexes it by Id. The row dictionaries use that same Id, so both Data.Items and
		/// Data.ItemsDictionary have to be updated together.
		/// </summary>
		protected void AddItem( Data.Item item )
		{
			Data.Items.Add( item );

			Data.ItemsDictionary.Add( item.Id, item );
		}
	}
}
