/*
 * Maps the session's apparatus and a winding pair to the test data that apparatus holds: ratio
 * tests, capacitance windings, resistance and frequency-response lists, exciting connections,
 * layout and single tests. Each getter has an overload that passes CurrentDtaSession to an
 * overload taking an explicit DtaSession. Most switched getters branch on this model's
 * ApparatusType rather than on the session, then cast oSession.Apparatus to the matching class, so
 * the two must agree. The short getters use an `is` test instead and return null on a type
 * mismatch. A null result means this apparatus type or winding pair has no such data here, not an
 * empty list.
 */
using System.Collections.Generic;
using Obsaro.IO;

namespace Obsaro.SFRA6DataModel
{
	public partial class DataModel
	{
		/// <summary>
		/// Returns the capacitance winding object for the apparatus and winding pair, or null.
		/// Three-winding and tertiary autotransformers map HighToLow, HighToTertiary and
		/// LowToTertiary to the plain, HT and LT properties. Two-winding, dry-type and breaker
		/// apparatus answer only HighToLow. Instrument transformers, autotransformers without
		/// tertiary, coupling capacitors and regulators ignore the pair.
		/// </summary>
		public ObsaroRatioCapWindings GetObsaroRatioWindings( DtaSession oSession, EWindingPairs eWindingPair )
		{
			// Stays null when ApparatusType matches no case below, for example Reactor or
			// Miscellaneous, because the switch has no default branch.
			ObsaroRatioCapWindings oDRCapWindings = null;

			// The branch comes from this model's ApparatusType, not from oSession. A session whose
			// apparatus is of another class makes the explicit cast throw InvalidCastException.
			switch( ApparatusType )
			{
				case EApparatus.TwoWindingTransformer:
				{
					// A null Apparatus passes the cast but throws NullReferenceException on the
					// property read that follows.
					TwoWindingTransformer oActiveApparatus = (TwoWindingTransformer)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						oDRCapWindings = oActiveApparatus.DRCapWindings;
					break;
				}
				case EApparatus.DryTypeTransformer:
				{
					DryTypeTransformer oActiveApparatus = (DryTypeTransformer)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						oDRCapWindings = oActiveApparatus.DRCapWindings;
					break;
				}
				case EApparatus.ThreeWindingTransformer:
				{
					ThreeWindingTransformer oActiveApparatus = (ThreeWindingTransformer)oSession.Apparatus;
					// The three ifs are independent, but eWindingPair holds one value, so at most
					// one assigns. With LowToTertiary, the first two tests fail and
					// DRCapWindingsLT is returned. Any other pair value leaves null.
					if( EWindingPairs.HighToLow == eWindingPair )
						oDRCapWindings = oActiveApparatus.DRCapWindings;
					if( EWindingPairs.HighToTertiary == eWindingPair )
						oDRCapWindings = oActiveApparatus.DRCapWindingsHT;
					if( EWindingPairs.LowToTertiary == eWindingPair )
						oDRCapWindings = oActiveApparatus.DRCapWindingsLT;
					break;
				}
				case EApparatus.LiveTankBreaker:
				{
					LiveTankBreaker oActiveApparatus = (LiveTankBreaker)oSession.Apparatus;
					// Breakers answer only HighToLow here, although GetObsaroRatioTestList returns
					// their ratio tests for any pair.
					if( EWindingPairs.HighToLow == eWindingPair )
						oDRCapWindings = oActiveApparatus.DRCapWindings;
					break;
				}
				// Current and potential transformers share the InstrumentTransformer cast, so both
				// read the same property and neither looks at the winding pair.
				case EApparatus.CurrentTransformer:
				case EApparatus.PotentialTransformer:
				{
					InstrumentTransformer oActiveApparatus = (InstrumentTransformer)oSession.Apparatus;
					oDRCapWindings = oActiveApparatus.DRCapWindings;
					break;
				}
				// The pair is ignored here, so HighToTertiary returns the same DRCapWindings as
				// HighToLow.
				case EApparatus.AutotransformerWithoutTertiary:
				{
					AutoTransformerWithoutTertiary oActiveApparatus = (AutoTransformerWithoutTertiary)oSession.Apparatus;
					oDRCapWindings = oActiveApparatus.DRCapWindings;
					break;
				}
				case EApparatus.AutotransformerWithTertiary:
				{
					AutoTransformerWithTertiary oActiveApparatus = (AutoTransformerWithTertiary)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						oDRCapWindings = oActiveApparatus.DRCapWindings;
					if( EWindingPairs.HighToTertiary == eWindingPair )
						oDRCapWindings = oActiveApparatus.DRCapWindingsHT;
					if( EWindingPairs.LowToTertiary == eWindingPair )
						oDRCapWindings = oActiveApparatus.DRCapWindingsLT;
					break;
				}
				case EApparatus.CouplingCapacitor:
				{
					CouplingCapacitor oActiveApparatus = (CouplingCapacitor)oSession.Apparatus;
					oDRCapWindings = oActiveApparatus.DRCapWindings;
					break;
				}
				case EApparatus.VoltageRegulator:
				{
					VoltageRegulator oActiveApparatus = (VoltageRegulator)oSession.Apparatus;
					oDRCapWindings = oActiveApparatus.DRCapWindings;
					break;
				}
			}
			// The caller gets the apparatus's own object, not a copy, so changes made through it
			// change the session's apparatus.
			return oDRCapWindings;
		}

		/// <summary>
		/// Uses CurrentDtaSession, so the current session's apparatus must match ApparatusType.
		/// </summary>
		public List<ObsaroRatioTest> GetObsaroRatioTestList( EWindingPairs eWindingPair )
		{
			return GetObsaroRatioTestList( CurrentDtaSession, eWindingPair );
		}
		/// <summary>
		/// Returns the ratio test list for the session's apparatus and winding pair, or null. The
		/// same precondition applies as for GetObsaroRatioWindings: oSession.Apparatus must match
		/// ApparatusType, or the cast throws.
		/// </summary>
		public List<ObsaroRatioTest> GetObsaroRatioTestList( DtaSession oSession, EWindingPairs eWindingPair )
		{
			// Miscellaneous apparatus and reactors have no case here, so they always get null
			// whatever the pair.
			List<ObsaroRatioTest> lstObsaro = null;
			switch( ApparatusType )
			{
				case EApparatus.TwoWindingTransformer:
				{
					TwoWindingTransformer oActiveApparatus = (TwoWindingTransformer)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						lstObsaro = oActiveApparatus.ObsaroRatioTest;
					break;
				}
				case EApparatus.DryTypeTransformer:
				{
					DryTypeTransformer oActiveApparatus = (DryTypeTransformer)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						lstObsaro = oActiveApparatus.ObsaroRatioTest;
					break;
				}
				case EApparatus.ThreeWindingTransformer:
				{
					// For ThreeWindingTransformer with HighToTertiary, only the second test
					// matches, and ObsaroRatioTestHT is returned.
					ThreeWindingTransformer oActiveApparatus = (ThreeWindingTransformer)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						lstObsaro = oActiveApparatus.ObsaroRatioTest;
					if( EWindingPairs.HighToTertiary == eWindingPair )
						lstObsaro = oActiveApparatus.ObsaroRatioTestHT;
					if( EWindingPairs.LowToTertiary == eWindingPair )
						lstObsaro = oActiveApparatus.ObsaroRatioTestLT;
					break;
				}
				case EApparatus.AutotransformerWithoutTertiary:
				{
					AutoTransformerWithoutTertiary oActiveApparatus = (AutoTransformerWithoutTertiary)oSession.Apparatus;
					// The winding pair selects within this type only through HighToLow. Other
					// pairs return null, unlike in GetObsaroRatioWindings, where this type ignores
					// the pair.
					if( EWindingPairs.HighToLow == eWindingPair )
						lstObsaro = oActiveApparatus.ObsaroRatioTest;
					break;
				}
				case EApparatus.AutotransformerWithTertiary:
				{
					AutoTransformerWithTertiary oActiveApparatus = (AutoTransformerWithTertiary)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						lstObsaro = oActiveApparatus.ObsaroRatioTest;
					if( EWindingPairs.HighToTertiary == eWindingPair )
						lstObsaro = oActiveApparatus.ObsaroRatioTestHT;
					if( EWindingPairs.LowToTertiary == eWindingPair )
						lstObsaro = oActiveApparatus.ObsaroRatioTestLT;
					break;
				}
				// The winding pair is not tested here, so every pair returns the same
				// ObsaroRatioTest list.
				case EApparatus.LiveTankBreaker:
				{
					LiveTankBreaker oActiveApparatus = (LiveTankBreaker)oSession.Apparatus;
					lstObsaro = oActiveApparatus.ObsaroRatioTest;
					break;
				}
				// Both instrument transformer kinds return the InstrumentTransformer list for any
				// pair.
				case EApparatus.CurrentTransformer:
				case EApparatus.PotentialTransformer:
				{
					InstrumentTransformer oActiveApparatus = (InstrumentTransformer)oSession.Apparatus;
					lstObsaro = oActiveApparatus.ObsaroRatioTest;
					break;
				}
				case EApparatus.VoltageRegulator:
				{
					// Regulators and coupling capacitors have a single list and ignore the pair.
					VoltageRegulator oActiveApparatus = (VoltageRegulator)oSession.Apparatus;
					lstObsaro = oActiveApparatus.ObsaroRatioTest;
					break;
				}
				case EApparatus.CouplingCapacitor:
				{
					CouplingCapacitor oActiveApparatus = (CouplingCapacitor)oSession.Apparatus;
					lstObsaro = oActiveApparatus.ObsaroRatioTest;
					break;
				}
			}
			// The list is the apparatus's own instance, so adding or removing rows changes the
			// session's data.
			return lstObsaro;
		}

		/// <summary>
		/// Forwards to the session overload with CurrentDtaSession.
		/// </summary>
		public List<LV_TTRatioTest> GetLVTTRatioTestList( EWindingPairs eWindingPair )
		{
			return GetLVTTRatioTestList( CurrentDtaSession, eWindingPair );
		}
		/// <summary>
		/// Returns the LV TT ratio test list for the apparatus and winding pair, or null. Most
		/// types answer only HighToLow. Only three-winding transformers and autotransformers with
		/// tertiary also map HighToTertiary and LowToTertiary to the HT and LT lists.
		/// </summary>
		public List<LV_TTRatioTest> GetLVTTRatioTestList( DtaSession oSession, EWindingPairs eWindingPair )
		{
			List<LV_TTRatioTest> lstLVTT = null;
			switch( ApparatusType )
			{
				// Three apparatus types share one branch through the Transformer cast, so they
				// read the same LVTTRatioTest property.
				case EApparatus.AutotransformerWithoutTertiary:
				case EApparatus.TwoWindingTransformer:
				case EApparatus.DryTypeTransformer:
				{
					if( EWindingPairs.HighToLow == eWindingPair )
					{
						// The cast sits inside the pair test, so for a pair other than HighToLow
						// no cast runs and a mismatched apparatus returns null instead of
						// throwing.
						Transformer oActiveApparatus = (Transformer)oSession.Apparatus;
						lstLVTT = oActiveApparatus.LVTTRatioTest;
					}
					break;
				}
				case EApparatus.CurrentTransformer:
				case EApparatus.PotentialTransformer:
				{
					if( EWindingPairs.HighToLow == eWindingPair )
					{
						InstrumentTransformer oActiveApparatus = (InstrumentTransformer)oSession.Apparatus;
						lstLVTT = oActiveApparatus.LVTTRatioTest;
					}
					break;
				}
				// Miscellaneous apparatus has LV TT ratio tests but no Obsaro ratio tests in
				// GetObsaroRatioTestList.
				case EApparatus.Miscellaneous:
				{
					if( EWindingPairs.HighToLow == eWindingPair )
					{
						MiscellaneousApparatus oActiveApparatus = (MiscellaneousApparatus)oSession.Apparatus;
						lstLVTT = oActiveApparatus.LVTTRatioTest;
					}
					break;
				}
				case EApparatus.ThreeWindingTransformer:
				{
					// Here the cast comes before the pair tests, so a mismatched apparatus throws
					// for every pair value.
					ThreeWindingTransformer oActiveApparatus = (ThreeWindingTransformer)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						lstLVTT = oActiveApparatus.LVTTRatioTest;
					if( EWindingPairs.HighToTertiary == eWindingPair )
						lstLVTT = oActiveApparatus.LVTTRatioTestHT;
					if( EWindingPairs.LowToTertiary == eWindingPair )
						lstLVTT = oActiveApparatus.LVTTRatioTestLT;
					break;
				}
				case EApparatus.AutotransformerWithTertiary:
				{
					AutoTransformerWithTertiary oActiveApparatus = (AutoTransformerWithTertiary)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						lstLVTT = oActiveApparatus.LVTTRatioTest;
					if( EWindingPairs.HighToTertiary == eWindingPair )
						lstLVTT = oActiveApparatus.LVTTRatioTestHT;
					if( EWindingPairs.LowToTertiary == eWindingPair )
						lstLVTT = oActiveApparatus.LVTTRatioTestLT;
					break;
				}
				case EApparatus.VoltageRegulator:
				{
					// As with the transformer branches, the pair is tested before the cast, so
					// only HighToLow needs a matching apparatus.
					if( EWindingPairs.HighToLow == eWindingPair )
					{
						VoltageRegulator oActiveApparatus = (VoltageRegulator)oSession.Apparatus;
						lstLVTT = oActiveApparatus.LVTTRatioTest;
					}
					break;
				}
			}
			// Coupling capacitors, breakers and reactors have no case, so they get null.
			return lstLVTT;
		}

		public List<DryTypeOverallTest> GetDryTypeOverallTestList()
		{
			return GetDryTypeOverallTestList( CurrentDtaSession );
		}
		/// <summary>
		/// The `is` test takes the place of the ApparatusType switch. A null Apparatus or any other
		/// class yields null rather than an exception, whatever ApparatusType says.
		/// </summary>
		public List<DryTypeOverallTest> GetDryTypeOverallTestList( DtaSession oSession )
		{
			return ( oSession.Apparatus is DryTypeTransformer ) ? ( (DryTypeTransformer)oSession.Apparatus ).DryTypeOverallTest : null;
		}

		public List<DryTypeOverallTest> GetDryTypeTipupTestList()
		{
			return GetDryTypeTipupTestList( CurrentDtaSession );
		}
		/// <summary>
		/// Returns the tip-up rows. They share the DryTypeOverallTest row type with the overall
		/// test list but come from the separate DryTypeTipUpTest property.
		/// </summary>
		public List<DryTypeOverallTest> GetDryTypeTipupTestList( DtaSession oSession )
		{
			return ( oSession.Apparatus is DryTypeTransformer ) ? ( (DryTypeTransformer)oSession.Apparatus ).DryTypeTipUpTest : null;
		}

		public ElectricMagProbeTest GetElectricMagProbeTest()
		{
			return GetElectricMagProbeTest( CurrentDtaSession );
		}
		/// <summary>
		/// Returns the rotating machine's EPTest, or null for any other apparatus class or a null
		/// Apparatus.
		/// </summary>
		public ElectricMagProbeTest GetElectricMagProbeTest( DtaSession oSession )
		{
			return ( oSession.Apparatus is RotatingMachinery ) ? ( (RotatingMachinery)oSession.Apparatus ).EPTest : null;
		}

		public ExcitingConnections GetExcitingConnections()
		{
			return GetExcitingConnections( CurrentDtaSession );
		}
		/// <summary>
		/// Returns the exciting connections object, with no winding pair involved. All five
		/// transformer types go through the Transformer cast. Breakers, regulators, current
		/// transformers and reactors each cast to their own class. Potential transformers,
		/// Miscellaneous and other types fall through to null.
		/// </summary>
		public ExcitingConnections GetExcitingConnections( DtaSession oSession )
		{
			ExcitingConnections oExcitingConnections = null;
			switch( ApparatusType )
			{
				case EApparatus.AutotransformerWithoutTertiary:
				case EApparatus.AutotransformerWithTertiary:
				case EApparatus.TwoWindingTransformer:
				case EApparatus.ThreeWindingTransformer:
				case EApparatus.DryTypeTransformer:
				{
					// The five transformer kinds share the Transformer cast, so each one returns
					// the same ExcitingConnections property.
					Transformer oActiveApparatus = (Transformer)oSession.Apparatus;
					oExcitingConnections = oActiveApparatus.ExcitingConnections;
					break;
				}
				case EApparatus.LiveTankBreaker:
				{
					LiveTankBreaker oActiveApparatus = (LiveTankBreaker)oSession.Apparatus;
					oExcitingConnections = oActiveApparatus.ExcitingConnections;
					break;
				}
				case EApparatus.VoltageRegulator:
				{
					VoltageRegulator oActiveApparatus = (VoltageRegulator)oSession.Apparatus;
					oExcitingConnections = oActiveApparatus.ExcitingConnections;
					break;
				}
				// Only current transformers are handled here. The cast is to CurrentTransformer,
				// so a PotentialTransformer apparatus with this type would throw.
				case EApparatus.CurrentTransformer:
				{
					CurrentTransformer oActiveApparatus = (CurrentTransformer)oSession.Apparatus;
					oExcitingConnections = oActiveApparatus.ExcitingConnections;
					break;
				}
				case EApparatus.Reactor:
				{
					Reactor oActiveApparatus = (Reactor)oSession.Apparatus;
					oExcitingConnections = oActiveApparatus.ExcitingConnections;
					break;
				}
			}
			// Null means the apparatus type has no case above, not that the connections are empty.
			return oExcitingConnections;
		}

		public HighPotTest GetHighPotentialTest()
		{
			return GetHighPotentialTest( CurrentDtaSession );
		}
		/// <summary>
		/// Reads HPTest only when the session's apparatus is rotating machinery, and returns null
		/// otherwise.
		/// </summary>
		public HighPotTest GetHighPotentialTest( DtaSession oSession )
		{
			return ( oSession.Apparatus is RotatingMachinery ) ? ( (RotatingMachinery)oSession.Apparatus ).HPTest : null;
		}

		public List<LiveTankOverallTest> GetLiveTankBreakerMiscTest()
		{
			return GetLiveTankBreakerMiscTest( CurrentDtaSession );
		}
		/// <summary>
		/// Returns MiscOverallTestRows for a live tank breaker. The next getter returns
		/// BreakerOverallTests of the same row type, so callers must pick the right one.
		/// </summary>
		public List<LiveTankOverallTest> GetLiveTankBreakerMiscTest( DtaSession oSession )
		{
			return ( oSession.Apparatus is LiveTankBreaker ) ? ( (LiveTankBreaker)oSession.Apparatus ).MiscOverallTestRows : null;
		}

		public List<LiveTankOverallTest> GetLiveTankBreakerOverallTests()
		{
			return GetLiveTankBreakerOverallTests( CurrentDtaSession );
		}
		/// <summary>
		/// Null is returned for any apparatus that is not a LiveTankBreaker, including other
		/// Breaker classes.
		/// </summary>
		public List<LiveTankOverallTest> GetLiveTankBreakerOverallTests( DtaSession oSession )
		{
			return ( oSession.Apparatus is LiveTankBreaker ) ? ( (LiveTankBreaker)oSession.Apparatus ).BreakerOverallTests : null;
		}
		public ExtRefTest GetExternalReferenceTest()
		{
			return GetExternalReferenceTest( CurrentDtaSession );
		}
		/// <summary>
		/// Returns the external reference test only for miscellaneous apparatus.
		/// </summary>
		public ExtRefTest GetExternalReferenceTest( DtaSession oSession )
		{
			return ( oSession.Apparatus is MiscellaneousApparatus ) ? ( (MiscellaneousApparatus)oSession.Apparatus ).ExtRefTest : null;
		}

		public List<LRPerPhase> GetLRPerPhaseHiList( EWindingPairs eWindingPair )
		{
			return GetLRPerPhaseHiList( CurrentDtaSession, eWindingPair );
		}
		/// <summary>
		/// Returns the high-side per-phase resistance list for the apparatus and winding pair, or
		/// null. Two-winding and dry-type transformers answer only HighToLow. Three-winding
		/// transformers and autotransformers with tertiary select the plain, HT or LT list.
		/// Autotransformers without tertiary and Miscellaneous apparatus ignore the pair.
		/// </summary>
		public List<LRPerPhase> GetLRPerPhaseHiList( DtaSession oSession, EWindingPairs eWindingPair )
		{
			List<LRPerPhase> ltrHi = null;
			switch( ApparatusType )
			{
				case EApparatus.TwoWindingTransformer:
				{
					TwoWindingTransformer oActiveApparatus = (TwoWindingTransformer)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						ltrHi = oActiveApparatus.LRPerPhaseHi;
					break;
				}
				case EApparatus.DryTypeTransformer:
				{
					DryTypeTransformer oActiveApparatus = (DryTypeTransformer)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						ltrHi = oActiveApparatus.LRPerPhaseHi;
					break;
				}
				case EApparatus.ThreeWindingTransformer:
				{
					ThreeWindingTransformer oActiveApparatus = (ThreeWindingTransformer)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						ltrHi = oActiveApparatus.LRPerPhaseHi;
					if( EWindingPairs.HighToTertiary == eWindingPair )
						ltrHi = oActiveApparatus.LRPerPhaseHiHT;
					if( EWindingPairs.LowToTertiary == eWindingPair )
						ltrHi = oActiveApparatus.LRPerPhaseHiLT;
					break;
				}
				// No pair test here, so HighToTertiary returns the same LRPerPhaseHi list as
				// HighToLow.
				case EApparatus.AutotransformerWithoutTertiary:
				{
					AutoTransformerWithoutTertiary oActiveApparatus = (AutoTransformerWithoutTertiary)oSession.Apparatus;
					ltrHi = oActiveApparatus.LRPerPhaseHi;
					break;
				}
				case EApparatus.AutotransformerWithTertiary:
				{
					AutoTransformerWithTertiary oActiveApparatus = (AutoTransformerWithTertiary)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						ltrHi = oActiveApparatus.LRPerPhaseHi;
					if( EWindingPairs.HighToTertiary == eWindingPair )
						ltrHi = oActiveApparatus.LRPerPhaseHiHT;
					if( EWindingPairs.LowToTertiary == eWindingPair )
						ltrHi = oActiveApparatus.LRPerPhaseHiLT;
					break;
				}
				// Miscellaneous apparatus also ignores the pair and returns its single list.
				case EApparatus.Miscellaneous:
				{
					MiscellaneousApparatus oActiveApparatus = (MiscellaneousApparatus)oSession.Apparatus;
					ltrHi = oActiveApparatus.LRPerPhaseHi;
					break;
				}
			}
			// Instrument transformers, breakers, regulators and reactors have no case and get
			// null.
			return ltrHi;
		}

		public List<LRPerPhase> GetLRPerPhaseLoList( EWindingPairs eWindingPair )
		{
			return GetLRPerPhaseLoList( CurrentDtaSession, eWindingPair );
		}
		/// <summary>
		/// Low-side counterpart of GetLRPerPhaseHiList, with the same type and pair mapping but the
		/// Lo properties, so a change to one mapping usually belongs in the other too.
		/// </summary>
		public List<LRPerPhase> GetLRPerPhaseLoList( DtaSession oSession, EWindingPairs eWindingPair )
		{
			List<LRPerPhase> ltrLo = null;
			switch( ApparatusType )
			{
				case EApparatus.TwoWindingTransformer:
				{
					TwoWindingTransformer oActiveApparatus = (TwoWindingTransformer)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						ltrLo = oActiveApparatus.LRPerPhaseLo;
					break;
				}
				case EApparatus.DryTypeTransformer:
				{
					DryTypeTransformer oActiveApparatus = (DryTypeTransformer)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						ltrLo = oActiveApparatus.LRPerPhaseLo;
					break;
				}
				case EApparatus.ThreeWindingTransformer:
				{
					ThreeWindingTransformer oActiveApparatus = (ThreeWindingTransformer)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						ltrLo = oActiveApparatus.LRPerPhaseLo;
					if( EWindingPairs.HighToTertiary == eWindingPair )
						ltrLo = oActiveApparatus.LRPerPhaseLoHT;
					if( EWindingPairs.LowToTertiary == eWindingPair )
						ltrLo = oActiveApparatus.LRPerPhaseLoLT;
					break;
				}
				case EApparatus.AutotransformerWithoutTertiary:
				{
					AutoTransformerWithoutTertiary oActiveApparatus = (AutoTransformerWithoutTertiary)oSession.Apparatus;
					ltrLo = oActiveApparatus.LRPerPhaseLo;
					break;
				}
				case EApparatus.AutotransformerWithTertiary:
				{
					AutoTransformerWithTertiary oActiveApparatus = (AutoTransformerWithTertiary)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						ltrLo = oActiveApparatus.LRPerPhaseLo;
					if( EWindingPairs.HighToTertiary == eWindingPair )
						ltrLo = oActiveApparatus.LRPerPhaseLoHT;
					if( EWindingPairs.LowToTertiary == eWindingPair )
						ltrLo = oActiveApparatus.LRPerPhaseLoLT;
					break;
				}
				case EApparatus.Miscellaneous:
				{
					MiscellaneousApparatus oActiveApparatus = (MiscellaneousApparatus)oSession.Apparatus;
					ltrLo = oActiveApparatus.LRPerPhaseLo;
					break;
				}
			}
			return ltrLo;
		}

		public List<LR3PhaseEquiv> GetLR3PhaseEquivList( EWindingPairs eWindingPair )
		{
			return GetLR3PhaseEquivList( CurrentDtaSession, eWindingPair );
		}
		/// <summary>
		/// Returns the three-phase equivalent resistance list, with the same apparatus and pair
		/// rules as the per-phase getters. For example, AutotransformerWithTertiary with
		/// HighToTertiary returns LR3PhaseEquivHT.
		/// </summary>
		public List<LR3PhaseEquiv> GetLR3PhaseEquivList( DtaSession oSession, EWindingPairs eWindingPair )
		{
			List<LR3PhaseEquiv> lr3PhaseEquiv = null;
			switch( ApparatusType )
			{
				case EApparatus.TwoWindingTransformer:
				{
					TwoWindingTransformer oActiveApparatus = (TwoWindingTransformer)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						lr3PhaseEquiv = oActiveApparatus.LR3PhaseEquiv;
					break;
				}
				case EApparatus.DryTypeTransformer:
				{
					DryTypeTransformer oActiveApparatus = (DryTypeTransformer)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						lr3PhaseEquiv = oActiveApparatus.LR3PhaseEquiv;
					break;
				}
				case EApparatus.ThreeWindingTransformer:
				{
					ThreeWindingTransformer oActiveApparatus = (ThreeWindingTransformer)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						lr3PhaseEquiv = oActiveApparatus.LR3PhaseEquiv;
					if( EWindingPairs.HighToTertiary == eWindingPair )
						lr3PhaseEquiv = oActiveApparatus.LR3PhaseEquivHT;
					if( EWindingPairs.LowToTertiary == eWindingPair )
						lr3PhaseEquiv = oActiveApparatus.LR3PhaseEquivLT;
					break;
				}
				case EApparatus.AutotransformerWithoutTertiary:
				{
					AutoTransformerWithoutTertiary oActiveApparatus = (AutoTransformerWithoutTertiary)oSession.Apparatus;
					lr3PhaseEquiv = oActiveApparatus.LR3PhaseEquiv;
					break;
				}
				case EApparatus.AutotransformerWithTertiary:
				{
					AutoTransformerWithTertiary oActiveApparatus = (AutoTransformerWithTertiary)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						lr3PhaseEquiv = oActiveApparatus.LR3PhaseEquiv;
					if( EWindingPairs.HighToTertiary == eWindingPair )
						lr3PhaseEquiv = oActiveApparatus.LR3PhaseEquivHT;
					if( EWindingPairs.LowToTertiary == eWindingPair )
						lr3PhaseEquiv = oActiveApparatus.LR3PhaseEquivLT;
					break;
				}
				case EApparatus.Miscellaneous:
				{
					MiscellaneousApparatus oActiveApparatus = (MiscellaneousApparatus)oSession.Apparatus;
					lr3PhaseEquiv = oActiveApparatus.LR3PhaseEquiv;
					break;
				}
			}
			return lr3PhaseEquiv;
		}

		public List<LRSinglePhase> GetLRSinglePhaseList( EWindingPairs eWindingPair )
		{
			return GetLRSinglePhaseList( CurrentDtaSession, eWindingPair );
		}
		/// <summary>
		/// Returns the single-phase resistance list. The tertiary types use a nested switch instead
		/// of chained ifs, but the mapping is the same: HighToLow gives the plain list,
		/// HighToTertiary the HT list and LowToTertiary the LT list.
		/// </summary>
		public List<LRSinglePhase> GetLRSinglePhaseList( DtaSession oSession, EWindingPairs eWindingPair )
		{
			List<LRSinglePhase> lr1Phase = null;
			switch( ApparatusType )
			{
				case EApparatus.TwoWindingTransformer:
				{
					TwoWindingTransformer oActiveApparatus = (TwoWindingTransformer)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						lr1Phase = oActiveApparatus.LRSinglePhase;
					break;
				}
				case EApparatus.DryTypeTransformer:
				{
					DryTypeTransformer oActiveApparatus = (DryTypeTransformer)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						lr1Phase = oActiveApparatus.LRSinglePhase;
					break;
				}
				case EApparatus.AutotransformerWithoutTertiary:
				{
					AutoTransformerWithoutTertiary oActiveApparatus = (AutoTransformerWithoutTertiary)oSession.Apparatus;
					lr1Phase = oActiveApparatus.LRSinglePhase;
					break;
				}
				case EApparatus.AutotransformerWithTertiary:
				{
					AutoTransformerWithTertiary oActiveApparatus = (AutoTransformerWithTertiary)oSession.Apparatus;
					// With no default case, a pair value outside the three listed leaves lr1Phase
					// null.
					switch( eWindingPair )
					{
						case EWindingPairs.HighToLow:
							lr1Phase = oActiveApparatus.LRSinglePhase;
							break;
						case EWindingPairs.HighToTertiary:
							lr1Phase = oActiveApparatus.LRSinglePhaseHT;
							break;
						case EWindingPairs.LowToTertiary:
							lr1Phase = oActiveApparatus.LRSinglePhaseLT;
							break;
					}
					break;
				}
				case EApparatus.ThreeWindingTransformer:
				{
					ThreeWindingTransformer oActiveApparatus = (ThreeWindingTransformer)oSession.Apparatus;
					// Same mapping as the tertiary autotransformer branch above. Only the
					// apparatus class being cast differs.
					switch( eWindingPair )
					{
						case EWindingPairs.HighToLow:
							lr1Phase = oActiveApparatus.LRSinglePhase;
							break;
						case EWindingPairs.HighToTertiary:
							lr1Phase = oActiveApparatus.LRSinglePhaseHT;
							break;
						case EWindingPairs.LowToTertiary:
							lr1Phase = oActiveApparatus.LRSinglePhaseLT;
							break;
					}
					break;
				}
				case EApparatus.Miscellaneous:
				{
					MiscellaneousApparatus oActiveApparatus = (MiscellaneousApparatus)oSession.Apparatus;
					lr1Phase = oActiveApparatus.LRSinglePhase;
					break;
				}
			}

			// Null also covers every apparatus type without a case, such as instrument
			// transformers and breakers.
			return lr1Phase;
		}

		public List<VflrTest> GetVflrTestList( EWindingPairs eWindingPair )
		{
			return GetVflrTestList( CurrentDtaSession, eWindingPair );
		}
		/// <summary>
		/// Returns the frequency-response (VflrTests) list. It follows the same apparatus and pair
		/// rules as the resistance getters. Two-winding and dry-type transformers answer only
		/// HighToLow. Tertiary types map to the plain, HT or LT list.
		/// </summary>
		public List<VflrTest> GetVflrTestList( DtaSession oSession, EWindingPairs eWindingPair )
		{
			List<VflrTest> lstVflrTests = null;
			switch( ApparatusType )
			{
				case EApparatus.TwoWindingTransformer:
				{
					TwoWindingTransformer oActiveApparatus = (TwoWindingTransformer)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						lstVflrTests = oActiveApparatus.VflrTests;
					break;
				}
				case EApparatus.DryTypeTransformer:
				{
					DryTypeTransformer oActiveApparatus = (DryTypeTransformer)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						lstVflrTests = oActiveApparatus.VflrTests;
					break;
				}
				case EApparatus.ThreeWindingTransformer:
				{
					ThreeWindingTransformer oActiveApparatus = (ThreeWindingTransformer)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						lstVflrTests = oActiveApparatus.VflrTests;
					if( EWindingPairs.HighToTertiary == eWindingPair )
						lstVflrTests = oActiveApparatus.VflrTestsHT;
					if( EWindingPairs.LowToTertiary == eWindingPair )
						lstVflrTests = oActiveApparatus.VflrTestsLT;
					break;
				}
				// The pair is ignored, so every pair gets VflrTests.
				case EApparatus.AutotransformerWithoutTertiary:
				{
					AutoTransformerWithoutTertiary oActiveApparatus = (AutoTransformerWithoutTertiary)oSession.Apparatus;
					lstVflrTests = oActiveApparatus.VflrTests;
					break;
				}
				case EApparatus.AutotransformerWithTertiary:
				{
					AutoTransformerWithTertiary oActiveApparatus = (AutoTransformerWithTertiary)oSession.Apparatus;
					if( EWindingPairs.HighToLow == eWindingPair )
						lstVflrTests = oActiveApparatus.VflrTests;
					if( EWindingPairs.HighToTertiary == eWindingPair )
						lstVflrTests = oActiveApparatus.VflrTestsHT;
					if( EWindingPairs.LowToTertiary == eWindingPair )
						lstVflrTests = oActiveApparatus.VflrTestsLT;
					break;
				}
				case EApparatus.Miscellaneous:
				{
					MiscellaneousApparatus oActiveApparatus = (MiscellaneousApparatus)oSession.Apparatus;
					lstVflrTests = oActiveApparatus.VflrTests;
					break;
				}
			}
			return lstVflrTests;
		}

		public GasSpaceTest GetGasSpaceTest()
		{
			return GetGasSpaceTest( CurrentDtaSession );
		}
		/// <summary>
		/// Returns the gas space test, with no winding pair involved. Four transformer kinds share
		/// the Transformer cast. Dry-type transformers are left out here, so they get null even
		/// though they cast to Transformer elsewhere in this class.
		/// </summary>
		public GasSpaceTest GetGasSpaceTest( DtaSession oSession )
		{
			GasSpaceTest oGasSpaceTest = null;
			switch( ApparatusType )
			{
				case EApparatus.AutotransformerWithoutTertiary:
				case EApparatus.AutotransformerWithTertiary:
				case EApparatus.TwoWindingTransformer:
				case EApparatus.ThreeWindingTransformer:
				{
					Transformer oActiveApparatus = (Transformer)oSession.Apparatus;
					oGasSpaceTest = oActiveApparatus.GasSpaceTest;
					break;
				}
				// Only potential transformers are handled among instrument transformers, and the
				// cast is to PotentialTransformer, not InstrumentTransformer.
				case EApparatus.PotentialTransformer:
				{
					PotentialTransformer oActiveApparatus = (PotentialTransformer)oSession.Apparatus;
					oGasSpaceTest = oActiveApparatus.GasSpaceTest;
					break;
				}
				case EApparatus.Reactor:
				{
					Reactor oActiveApparatus = (Reactor)oSession.Apparatus;
					oGasSpaceTest = oActiveApparatus.GasSpaceTest;
					break;
				}
				case EApparatus.VoltageRegulator:
				{
					VoltageRegulator oActiveApparatus = (VoltageRegulator)oSession.Apparatus;
					oGasSpaceTest = oActiveApparatus.GasSpaceTest;
					break;
				}
			}
			// Breakers, current transformers, dry-type and Miscellaneous apparatus all return
			// null.
			return oGasSpaceTest;
		}

		public InsulationResistanceTest GetInsulationResistanceTest()
		{
			return GetInsulationResistanceTest( CurrentDtaSession );
		}
		/// <summary>
		/// Returns IRTest for rotating machinery, or null for any other apparatus class.
		/// </summary>
		public InsulationResistanceTest GetInsulationResistanceTest( DtaSession oSession )
		{
			return ( oSession.Apparatus is RotatingMachinery ) ? ( (RotatingMachinery)oSession.Apparatus ).IRTest : null;
		}

		public List<ConfigurablePowerFactorTest> GetConfigurablePowerFactorTestList()
		{
			return GetConfigurablePowerFactorTestList( CurrentDtaSession );
		}
		/// <summary>
		/// Has no type test and no switch, so it answers for every apparatus class. A null
		/// Apparatus throws NullReferenceException instead of returning null.
		/// </summary>
		public List<ConfigurablePowerFactorTest> GetConfigurablePowerFactorTestList( DtaSession oSession )
		{
			return oSession.Apparatus.ConfigurablePowerFactorTests;
		}

		/// <summary>
		/// Has no CurrentDtaSession overload. The unconditional cast means oSession.Apparatus must
		/// be a Breaker, or InvalidCastException is thrown. A null Apparatus casts to null and then
		/// throws NullReferenceException on the property read.
		/// </summary>
		public List<BreakerOverallTestBase> GetBreakerOverallTests( DtaSession oSession )
		{
			return ( (Breaker)oSession.Apparatus ).BaseOverallTests;
		}

		public List<PotentialTransformerOverallTest> GetPotentialTransformerOverallTestList()
		{
			return GetPotentialTransformerOverallTestList( CurrentDtaSession );
		}
		/// <summary>
		/// Returns PTOverallTests when the apparatus is a PotentialTransformer, and null otherwise.
		/// </summary>
		public List<PotentialTransformerOverallTest> GetPotentialTransformerOverallTestList( DtaSession oSession )
		{
			return ( oSession.Apparatus is PotentialTransformer ) ? ( (PotentialTransformer)oSession.Apparatus ).PTOverallTests : null;
		}

		public List<PotentialTransformerOverallTest> GetPotentialTransformerSupplementalTestList()
		{
			return GetPotentialTransformerSupplementalTestList( CurrentDtaSession );
		}
		/// <summary>
		/// Returns SupplementalTestRows. It has the same row type as the overall list above but is
		/// a separate collection on the apparatus.
		/// </summary>
		public List<PotentialTransformerOverallTest> GetPotentialTransformerSupplementalTestList( DtaSession oSession )
		{
			return ( oSession.Apparatus is PotentialTransformer ) ? ( (PotentialTransformer)oSession.Apparatus ).SupplementalTestRows : null;
		}

		public TransformerLayout GetPhysicalLayout()
		{
			return GetPhysicalLayout( CurrentDtaSession );
		}
		/// <summary>
		/// Returns the physical layout only for the five transformer types, through the shared
		/// Transformer cast. Every other ApparatusType gets null.
		/// </summary>
		public TransformerLayout GetPhysicalLayout( DtaSession oSession )
		{
			TransformerLayout oLayout = null;
			switch( ApparatusType )
			{
				case EApparatus.AutotransformerWithoutTertiary:
				case EApparatus.AutotransformerWithTertiary:
				case EApparatus.TwoWindingTransformer:
				case EApparatus.ThreeWindingTransformer:
				case EApparatus.DryTypeTransformer:
				{
					Transformer oActiveApparatus = (Transformer)oSession.Apparatus;
					oLayout = oActiveApparatus.TransformerLayout;
					break;
				}
			}
			return oLayout;
		}

		public List<RMOverallTestRow> GetRMOverallTestList()
		{
			return GetRMOverallTestList( CurrentDtaSession );
		}
		/// <summary>
		/// Needs OverallTest to be non-null on a rotating machine, because TestRows is read from it
		/// directly. Other apparatus classes return null without touching OverallTest.
		/// </summary>
		public List<RMOverallTestRow> GetRMOverallTestList( DtaSession oSession )
		{
			return ( oSession.Apparatus is RotatingMachinery ) ? ( (RotatingMachinery)oSession.Apparatus ).OverallTest.TestRows : null;
		}

		public RMOverallTest GetRMOverallTest()
		{
			return GetRMOverallTest( CurrentDtaSession );
		}
		/// <summary>
		/// Returns the whole OverallTest object. GetRMOverallTestList returns only its TestRows.
		/// </summary>
		public RMOverallTest GetRMOverallTest( DtaSession oSession )
		{
			return ( oSession.Apparatus is RotatingMachinery ) ? ( (RotatingMachinery)oSession.Apparatus ).OverallTest : null;
		}

		public RMWindingResistanceTest GetRMWindingResistanceTest()
		{
			return GetRMWindingResistanceTest( CurrentDtaSession );
		}
		/// <summary>
		/// Returns WRTest for rotating machinery, or null otherwise.
		/// </summary>
		public RMWindingResistanceTest GetRMWindingResistanceTest( DtaSession oSession )
		{
			return ( oSession.Apparatus is RotatingMachinery ) ? ( (RotatingMachinery)oSession.Apparatus ).WRTest : null;
		}

		public List<SpareBushingOverallTest> GetSpareBushingOverallTestList()
		{
			return GetSpareBushingOverallTestList( CurrentDtaSession );
		}
		/// <summary>
		/// Returns the spare bushing's Group1OverallTest rows, or null if the apparatus is not a
		/// SpareBushing.
		/// </summary>
		public List<SpareBushingOverallTest> GetSpareBushingOverallTestList( DtaSession oSession )
		{
			return ( oSession.Apparatus is SpareBushing ) ? ( (SpareBushing)oSession.Apparatus ).Group1OverallTest : null;
		}
		/// <summary>
		/// Marked obsolete, so every use produces a build warning. It reads HotCollarOverallTest,
		/// not Group1OverallTest, and has no CurrentDtaSession overload.
		/// </summary>
		[System.Obsolete]
		public List<SpareBushingOverallTest> GetSpareBushingHotCollarOverallTestList( DtaSession oSession )
		{
			return ( oSession.Apparatus is SpareBushing ) ? ( (SpareBushing)oSession.Apparatus ).HotCollarOverallTest : null;
		}

		/// <summary>
		/// Forwards to the session overload with CurrentDtaSession, like the other single-argument
		/// getters.
		/// </summary>
		public List<TurnsRatioTest> GetTurnsRatioTestList( EWindingPairs eWindingPair )
		{
			return GetTurnsRatioTestList( CurrentDtaSession, eWindingPair );
		}
	}
}
