/*
 * Part of DataModel that reads test results and connection settings out of a DtaSession's
 * apparatus. The counting helpers treat a row as holding data when any measured field differs from
 * the NO_VALUE_DOUBLE or NO_VALUE_INT markers, and they add up such rows, windings or test sets.
 * Most accessors come in pairs: the overload without a session forwards to CurrentDtaSession, and
 * the session overload type-tests oSession.Apparatus and returns null when the apparatus is of
 * another kind. The connection and winding lookups choose a branch from the model's own
 * ApparatusType and then hard-cast the session's apparatus or the model's Nameplate, so both must
 * agree with that type.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Obsaro.IO;

namespace Obsaro.SFRA6DataModel {
	public partial class DataModel {
		#region Get Test Counts


		/// <summary>
		/// Adds one for the single RotorTestRow and one for each entry of TestRows when any of
		/// TestkV, Meg, Meg20C or CorrectionFactor is set. For example, a rotor row with only Meg
		/// filled plus two stator rows, one of them blank, gives 2. A null test or null row
		/// collections add nothing, so the result is 0 or more.
		/// </summary>
		private int GetRMInsulationResistanceTestCount(DtaSession oSession) {
			int iCount = 0;

			InsulationResistanceTest oInsRes = GetInsulationResistanceTest(oSession);
			if (oInsRes != null) {
				if (oInsRes.RotorTestRow != null) {
					if (oInsRes.RotorTestRow.TestkV != DataModel.NO_VALUE_DOUBLE ||
						oInsRes.RotorTestRow.Meg != DataModel.NO_VALUE_DOUBLE ||
						oInsRes.RotorTestRow.Meg20C != DataModel.NO_VALUE_DOUBLE ||
						oInsRes.RotorTestRow.CorrectionFactor != DataModel.NO_VALUE_DOUBLE) {
						iCount++;
					}
				}

				if (oInsRes.TestRows != null) {
					foreach (InsulationResistanceTestRow oRow in oInsRes.TestRows) {
						if (oRow.TestkV != DataModel.NO_VALUE_DOUBLE ||
							oRow.Meg != DataModel.NO_VALUE_DOUBLE ||
							oRow.Meg20C != DataModel.NO_VALUE_DOUBLE ||
							oRow.CorrectionFactor != DataModel.NO_VALUE_DOUBLE) {
							iCount++;
						}
					}
				}
			}

			return iCount;
		}

		/// <summary>
		/// Counts the rows of both RotorTestRows and TestRows in which any of Meg, Meg20C,
		/// CorrectionFactor, uAmps or PI is set. A null test gives 0, and a null list adds nothing.
		/// </summary>
		private int GetDielectricAbsorptionTestCount(DtaSession oSession) {
			int iCount = 0;

			DielectricAbsTest oAbsRes = GetDielectricAbsorptionTest(oSession);
			if (oAbsRes != null) {
				// Pass 0 takes the rotor rows and pass 1 the stator rows, so one loop body checks
				// both lists with the same test.
				for (int i = 0; i < 2; i++) {
					List<DielectricAbsTestRow> oList = null;
					if (i == 0)
						oList = oAbsRes.RotorTestRows;
					else
						oList = oAbsRes.TestRows;

					if (oList != null) {
						foreach (DielectricAbsTestRow oRow in oList) {
							if (oRow.Meg != DataModel.NO_VALUE_DOUBLE ||
								oRow.Meg20C != DataModel.NO_VALUE_DOUBLE ||
								oRow.CorrectionFactor != DataModel.NO_VALUE_DOUBLE ||
								oRow.uAmps != DataModel.NO_VALUE_DOUBLE ||
								oRow.PI != DataModel.NO_VALUE_DOUBLE) {
								iCount++;
							}
						}
					}
				}
			}

			return iCount;
		}

		/// <summary>
		/// Counts rows with any reading set. Slot is an integer, so it is compared against
		/// NO_VALUE_INT and not the double marker. When the test exists, TestRows must be non-null,
		/// because the foreach has no null check.
		/// </summary>
		private int GetRMElecMagProbeTestCount(DtaSession oSession) {
			int iCount = 0;

			ElectricMagProbeTest oEmt = GetElectricMagProbeTest(oSession);
			if (oEmt != null) {
				foreach (ElectricMagProbeTestRow oRow in oEmt.TestRows) {
					if (oRow.Multi != DataModel.NO_VALUE_DOUBLE ||
						oRow.Result != DataModel.NO_VALUE_DOUBLE ||
						oRow.StdDev != DataModel.NO_VALUE_DOUBLE ||
						oRow.Meter != DataModel.NO_VALUE_DOUBLE ||
						oRow.Slot != DataModel.NO_VALUE_INT) {
						iCount++;
					}
				}
			}

			return iCount;
		}

		/// <summary>
		/// Counts high-potential rows where TestkV, uAmps or Minutes is set. A null test gives 0,
		/// but when the test exists its TestRows must be non-null.
		/// </summary>
		private int GetRMHighPotentialTestCount(DtaSession oSession) {
			int iCount = 0;

			HighPotTest oHpot = GetHighPotentialTest(oSession);
			if (oHpot != null) {
				foreach (HighPotTestRow oRow in oHpot.TestRows) {
					if (oRow.TestkV != DataModel.NO_VALUE_DOUBLE ||
						oRow.uAmps != DataModel.NO_VALUE_DOUBLE ||
						oRow.Minutes != DataModel.NO_VALUE_DOUBLE) {
						iCount++;
					}
				}
			}

			return iCount;
		}

		/// <summary>
		/// Counts winding-resistance rows where CorrectionFactor, mOhms or mOhms25C is set. When
		/// the test exists, TestRows must be non-null.
		/// </summary>
		private int GetRMWindingResistanceTestCount(DtaSession oSession) {
			int iCount = 0;

			RMWindingResistanceTest oWres = GetRMWindingResistanceTest(oSession);
			if (oWres != null) {
				foreach (RMWindingResistenceTestRow oRow in oWres.TestRows) {
					if (oRow.CorrectionFactor != DataModel.NO_VALUE_DOUBLE ||
						oRow.mOhms != DataModel.NO_VALUE_DOUBLE ||
						oRow.mOhms25C != DataModel.NO_VALUE_DOUBLE) {
						iCount++;
					}
				}
			}

			return iCount;
		}

		/// <summary>
		/// Number of tap changers on the nameplate. Regulators read it from
		/// VoltageRegulatorNameplate and every other type from TransformerNameplate. Because the
		/// code uses an as-cast, a Nameplate of another class becomes null, and reading
		/// TapChangerNameplateList then throws NullReferenceException.
		/// </summary>
		public int GetTapChangerCount() {
			int nCount = 0;
			switch (this.ApparatusType) {
				case EApparatus.VoltageRegulator:
					VoltageRegulatorNameplate vrNP = this.Nameplate as VoltageRegulatorNameplate;
					nCount = vrNP.TapChangerNameplateList.Count;
					break;
				default:
					TransformerNameplate xfmrNP = this.Nameplate as TransformerNameplate;
					nCount = xfmrNP.TapChangerNameplateList.Count;
					break;
			}

			return nCount;
		}

		/// <summary>
		/// Counts windings, not individual tests. Each winding that the apparatus type allows adds
		/// one when at least one of its tests has ActualAmps1, 2 or 3 set. For example, a
		/// two-winding transformer whose High winding has three tests, two with current, and whose
		/// Low winding has none gives 1.
		/// </summary>
		public int GetM7WindingResistanceTestCount(DtaSession oSession) {
			int iCount = 0;

			// Enum.GetValues returns every EWinding member, and Undefined is skipped because it
			// names no real winding.
			foreach (EWinding eWinding in Enum.GetValues(typeof(EWinding))) {
				if (eWinding != EWinding.Undefined) {
					Apparatus oApp = oSession.Apparatus;

					// Inside this switch, continue moves on to the next winding, while break only
					// leaves the switch and goes on to count. Types not listed here, and both
					// three-winding-with-tertiary types, count every winding.
					switch (this.ApparatusType) {
						case EApparatus.AutotransformerWithoutTertiary:
						case EApparatus.IPowerTransformer:
						case EApparatus.DryTypeTransformer:
							// Types without a tertiary winding skip it, so tests stored under
							// Tertiary are ignored for them.
							if (eWinding == EWinding.Tertiary) {
								continue;
							}

							break;
						// For this type only the High winding is counted.
						case EApparatus.ThreeWindingPrimaryTransformer:
							if (eWinding != EWinding.High) {
								continue;
							}

							break;
						case EApparatus.VoltageRegulator:
							if (eWinding == EWinding.Tertiary) {
								continue;
							}

							break;
						case EApparatus.ThreeWindingSecondaryTransformer:
							if (eWinding == EWinding.Tertiary) {
								continue;
							}

							break;
						case EApparatus.AutotransformerWithTertiary:
						case EApparatus.ThreeWindingTransformer:
							break;
					}

					List<M7WindingResistanceTest> oWresTests = GetM7WindingResistanceTestList(oSession, eWinding);
					if (oWresTests != null) {
						foreach (M7WindingResistanceTest oWresTest in oWresTests) {
							if (oWresTest.WindingResistanceFields.ActualAmps1 != DataModel.NO_VALUE_DOUBLE ||
								oWresTest.WindingResistanceFields.ActualAmps2 != DataModel.NO_VALUE_DOUBLE ||
								oWresTest.WindingResistanceFields.ActualAmps3 != DataModel.NO_VALUE_DOUBLE) {
								iCount++;
								// Once one test of the winding qualifies, the rest are not
								// checked, so each winding adds at most one.
								break;
							}
						}
					}
				}
			}

			return iCount;
		}

		/// <summary>
		/// Counts demag test sets in which at least one of phases A, B or C is marked completed. A
		/// set with no completed phase adds nothing. Each set's DemagTest must be non-null.
		/// </summary>
		public int GetDemagTestCount(DtaSession oSession) {
			DemagnetizationTest oDemagTests = oSession.Apparatus.DemagTests;
			int iDemagTestCount = 0;
			if (oDemagTests != null) {
				if (oDemagTests.DemagTestSetList != null) {
					foreach (DemagTestSet oTestSet in oDemagTests.DemagTestSetList) {
						if (oTestSet.DemagTest.PhaseATestCompleted || oTestSet.DemagTest.PhaseBTestCompleted || oTestSet.DemagTest.PhaseCTestCompleted)
							iDemagTestCount++;
					}
				}
			}

			return iDemagTestCount;
		}



		#endregion

		#region Dielectric Frequency Response Test (Frequency Sweep)

		/// <summary>
		/// Counts overall DFR rows that have at least one result not flagged
		/// InitializingInstrument. The break keeps each row from adding more than one, so a row
		/// with ten real results still counts as 1. DfrTestResults must be non-null for every row.
		/// </summary>
		public int GetDielectricFreqResponseTestCount(DtaSession oSession) {
			int iCount = 0;

			if (oSession.Apparatus.DfrTestSet != null && oSession.Apparatus.DfrTestSet.DfrTestRowsOverall != null) {
				foreach (DfrTestOverall oDTO in oSession.Apparatus.DfrTestSet.DfrTestRowsOverall) {
					foreach (SFRA6DataModel.model.Tests.DfrResultsBase oRow in oDTO.DfrTestResults) {
						if (!oRow.InitializingInstrument) {
							iCount++;
							break;
						}
					}
				}
			}

			return iCount;
		}

		#endregion

		#region VFPF

		/// <summary>
		/// Counts FDS tests with at least one VFPF result. Each test's VFPFTestResults must be
		/// non-null, because Count is read directly.
		/// </summary>
		public int GetVFPFTestCount(DtaSession oSession) {
			int iCount = 0;

			List<FdsTest> oResults = oSession.Apparatus.FdsTests;
			if (oResults != null) {
				foreach (FdsTest oResult in oResults) {
					if (oResult.VFPFTestResults.Count > 0) {
						iCount++;
					}
				}
			}

			return iCount;
		}

		#endregion

		#region Capacitor test

		/// <summary>
		/// Breaker capacitor tests for the current session. A non-breaker apparatus yields null,
		/// not an empty list.
		/// </summary>
		public List<CapacitorTest> GetCapacitorTestList() {
			return GetCapacitorTestList(this.CurrentDtaSession);
		}

		/// <summary>
		/// The is-check guards the as-cast, so the cast result is never null here.
		/// </summary>
		public List<CapacitorTest> GetCapacitorTestList(DtaSession oSession) {
			if (oSession.Apparatus is Breaker) {
				return (oSession.Apparatus as Breaker).CapacitorTest;
			}

			return null;
		}

		#endregion

		#region CapBank Overall tests

		/// <summary>
		/// Overall capacitor-bank tests for the current session, or null when the apparatus is not
		/// a CapacitorBank.
		/// </summary>
		public List<CapacitorBankOverallTest> GetCapacitorBankOverallTestList() {
			return GetCapacitorBankOverallTestList(this.CurrentDtaSession);
		}

		public List<CapacitorBankOverallTest> GetCapacitorBankOverallTestList(DtaSession oSession) {
			if (oSession.Apparatus is CapacitorBank) {
				return (oSession.Apparatus as CapacitorBank).OverallTest;
			}

			return null;
		}

		/// <summary>
		/// Builds a new list with the overall tests whose PhaseDesignation equals eDesignation,
		/// keeping their original order. It returns an empty list when none match and null when the
		/// apparatus is not a CapacitorBank. OverallTest must be non-null, because the foreach does
		/// not check it.
		/// </summary>
		public List<CapacitorBankOverallTest> GetCapacitorBankOverallTestList(DtaSession oSession, EPhaseDesignations eDesignation) {
			if (oSession.Apparatus is CapacitorBank) {
				List<CapacitorBankOverallTest> cTests = new List<CapacitorBankOverallTest>();
				List<CapacitorBankOverallTest> allTests = (oSession.Apparatus as CapacitorBank).OverallTest;
				foreach (CapacitorBankOverallTest oTest in allTests) {
					if (oTest.Connections.PhaseDesignation.Equals(eDesignation)) {
						cTests.Add(oTest);
					}
				}

				return cTests;
			}

			return null;
		}

		/// <summary>
		/// Group tests for the current session. They have the same CapacitorBankOverallTest type as
		/// the overall tests but come from OverallTestGroup.
		/// </summary>
		public List<CapacitorBankOverallTest> GetCapacitorBankOverallGroupTestList() {
			return GetCapacitorBankOverallGroupTestList(this.CurrentDtaSession);
		}

		public List<CapacitorBankOverallTest> GetCapacitorBankOverallGroupTestList(DtaSession oSession) {
			if (oSession.Apparatus is CapacitorBank) {
				return (oSession.Apparatus as CapacitorBank).OverallTestGroup;
			}

			return null;
		}

		/// <summary>
		/// Same phase filter as the overall-test version, applied to OverallTestGroup, which must
		/// be non-null.
		/// </summary>
		public List<CapacitorBankOverallTest> GetCapacitorBankOverallGroupTestList(DtaSession oSession, EPhaseDesignations eDesignation) {
			if (oSession.Apparatus is CapacitorBank) {
				List<CapacitorBankOverallTest> cTests = new List<CapacitorBankOverallTest>();
				List<CapacitorBankOverallTest> allTests = (oSession.Apparatus as CapacitorBank).OverallTestGroup;
				foreach (CapacitorBankOverallTest oTest in allTests) {
					if (oTest.Connections.PhaseDesignation.Equals(eDesignation)) {
						cTests.Add(oTest);
					}
				}

				return cTests;
			}

			return null;
		}

		/// <summary>
		/// Neutral group tests for the current session, read from NeutralTestGroup.
		/// </summary>
		public List<CapacitorBankOverallTest> GetCapacitorBankOverallNeutralTestList() {
			return GetCapacitorBankOverallNeutralTestList(this.CurrentDtaSession);
		}

		public List<CapacitorBankOverallTest> GetCapacitorBankOverallNeutralTestList(DtaSession oSession) {
			if (oSession.Apparatus is CapacitorBank) {
				return (oSession.Apparatus as CapacitorBank).NeutralTestGroup;
			}

			return null;
		}

		/// <summary>
		/// Same phase filter applied to NeutralTestGroup. It gives an empty list on no match and
		/// null for apparatus other than a CapacitorBank.
		/// </summary>
		public List<CapacitorBankOverallTest> GetCapacitorBankOverallNeutralTestList(DtaSession oSession, EPhaseDesignations eDesignation) {
			if (oSession.Apparatus is CapacitorBank) {
				List<CapacitorBankOverallTest> cTests = new List<CapacitorBankOverallTest>();
				List<CapacitorBankOverallTest> allTests = (oSession.Apparatus as CapacitorBank).NeutralTestGroup;
				foreach (CapacitorBankOverallTest oTest in allTests) {
					if (oTest.Connections.PhaseDesignation.Equals(eDesignation)) {
						cTests.Add(oTest);
					}
				}

				return cTests;
			}

			return null;
		}


		#endregion

		#region CapBank Group Analysis rating

		/// <summary>
		/// Group-analysis ratings for the current session, or null unless the apparatus is a
		/// CapacitorBank.
		/// </summary>
		public List<CapacitorBankGroupAnalysisRating> GetCapacitorBankGroupAnalysisRatingList() {
			return GetCapacitorBankGroupAnalysisRatingList(this.CurrentDtaSession);
		}

		public List<CapacitorBankGroupAnalysisRating> GetCapacitorBankGroupAnalysisRatingList(DtaSession oSession) {
			if (oSession.Apparatus is CapacitorBank) {
				return (oSession.Apparatus as CapacitorBank).GroupAnalysisRating;
			}

			return null;
		}

		#endregion

		#region CapBank Balancing Currents

		/// <summary>
		/// Balancing-current data for the current session, or null unless the apparatus is a
		/// CapacitorBank.
		/// </summary>
		public CapacitorBankBalancingCurrents GetCapacitorBankBalancingCurrents() {
			return GetCapacitorBankBalancingCurrents(this.CurrentDtaSession);
		}

		public CapacitorBankBalancingCurrents GetCapacitorBankBalancingCurrents(DtaSession oSession) {
			if (oSession.Apparatus is CapacitorBank) {
				return (oSession.Apparatus as CapacitorBank).BalancingCurrents;
			}

			return null;
		}

		#endregion

		#region Capbank utilities

		/// <summary>
		/// Returns the zero-based position of the first test whose phase, section, group and unit
		/// number all match, or -1 when none does. The counter starts at -1 and is increased before
		/// the test, so a match on the third entry returns 2. cTestList must be non-null.
		/// </summary>
		public int GetCapBankOverallTestIdx(List<CapacitorBankOverallTest> cTestList, EPhaseDesignations ePhase,
			int iSection, int iGroup, int iCapacitor) {
			int iIndex = -1;
			foreach (CapacitorBankOverallTest oTest in cTestList) {
				iIndex++;
				if (oTest.Connections.PhaseDesignation == ePhase &&
					oTest.Connections.SectionNumber == iSection &&
					oTest.Connections.GroupNumber == iGroup &&
					oTest.Connections.UnitNumber == iCapacitor) {
					return iIndex;
				}
			}
			return -1;
		}

		#endregion

		#region CouplingCapacitorOverallTest

		/// <summary>
		/// Coupling-capacitor overall tests, or null for other apparatus.
		/// </summary>
		public List<CouplingCapacitorOverallTest> GetCouplingCapacitorOverallTestList() {
			return GetCouplingCapacitorOverallTestList(this.CurrentDtaSession);
		}

		public List<CouplingCapacitorOverallTest> GetCouplingCapacitorOverallTestList(DtaSession oSession) {
			if (oSession.Apparatus is CouplingCapacitor) {
				return (oSession.Apparatus as CouplingCapacitor).OverallTest;
			}

			return null;
		}

		/// <summary>
		/// The alternate overall tests have the same element type as the main list but are stored
		/// separately in AlternateOverallTest.
		/// </summary>
		public List<CouplingCapacitorOverallTest> GetCouplingCapacitorOverallAlternateTest() {
			return GetCouplingCapacitorOverallAlternateTest(this.CurrentDtaSession);
		}

		public List<CouplingCapacitorOverallTest> GetCouplingCapacitorOverallAlternateTest(DtaSession oSession) {
			if (oSession.Apparatus is CouplingCapacitor) {
				return (oSession.Apparatus as CouplingCapacitor).AlternateOverallTest;
			}

			return null;
		}

		/// <summary>
		/// Supplemental overall tests, read from SupplementalOverallTest and null for apparatus
		/// other than a CouplingCapacitor.
		/// </summary>
		public List<CouplingCapacitorOverallTest> GetCouplingCapacitorOverallSupplementalTest() {
			return GetCouplingCapacitorOverallSupplementalTest(this.CurrentDtaSession);
		}

		public List<CouplingCapacitorOverallTest> GetCouplingCapacitorOverallSupplementalTest(DtaSession oSession) {
			if (oSession.Apparatus is CouplingCapacitor) {
				return (oSession.Apparatus as CouplingCapacitor).SupplementalOverallTest;
			}

			return null;
		}
		#endregion

		#region CurrentTransformerOverallTest

		/// <summary>
		/// Current-transformer overall tests, or null for other apparatus.
		/// </summary>
		public List<CurrentTransformerOverallTest> GetCurrentTransformerOverallTestList() {
			return GetCurrentTransformerOverallTestList(this.CurrentDtaSession);
		}

		public List<CurrentTransformerOverallTest> GetCurrentTransformerOverallTestList(DtaSession oSession) {
			if (oSession.Apparatus is CurrentTransformer) {
				return (oSession.Apparatus as CurrentTransformer).OverallTest;
			}

			return null;
		}
		#endregion

		#region CurrentTransformerKneepointTest

		/// <summary>
		/// Current-transformer kneepoint tests, or null for other apparatus.
		/// </summary>
		public List<CurrentTransformerKneepointTest> GetCurrentTransformerKneepointTestList() {
			return GetCurrentTransformerKneepointTestList(this.CurrentDtaSession);
		}

		public List<CurrentTransformerKneepointTest> GetCurrentTransformerKneepointTestList(DtaSession oSession) {
			if (oSession.Apparatus is CurrentTransformer) {
				return (oSession.Apparatus as CurrentTransformer).KneepointTests;
			}

			return null;
		}
		#endregion

		#region LiveTankCTTest

		/// <summary>
		/// CT tests exist only on a LiveTankBreaker. Any other apparatus, including other breaker
		/// kinds, yields null.
		/// </summary>
		public List<LiveTankCTTest> GetLiveTankCurrentTransformerTestList() {
			return GetLiveTankCurrentTransformerTestList(this.CurrentDtaSession);
		}

		public List<LiveTankCTTest> GetLiveTankCurrentTransformerTestList(DtaSession oSession) {
			if (oSession.Apparatus is LiveTankBreaker) {
				return (oSession.Apparatus as LiveTankBreaker).CTTest;
			}

			return null;
		}
		#endregion

		#region DielectricAbsTest

		/// <summary>
		/// Dielectric absorption test of a rotating machine, or null for other apparatus. The
		/// counting helper above relies on that null.
		/// </summary>
		public DielectricAbsTest GetDielectricAbsorptionTest() {
			return GetDielectricAbsorptionTest(this.CurrentDtaSession);
		}

		public DielectricAbsTest GetDielectricAbsorptionTest(DtaSession oSession) {
			if (oSession.Apparatus is RotatingMachinery) {
				return (oSession.Apparatus as RotatingMachinery).DATest;
			}

			return null;
		}
		#endregion

		#region RotorDATest

		/// <summary>
		/// Rotor DA test of a rotating machine, or null for other apparatus.
		/// </summary>
		public RotorDATest GetDielectricRotorTest() {
			return GetDielectricRotorTest(this.CurrentDtaSession);
		}

		public RotorDATest GetDielectricRotorTest(DtaSession oSession) {
			if (oSession.Apparatus is RotatingMachinery) {
				return (oSession.Apparatus as RotatingMachinery).RotorDATest;
			}

			return null;
		}
		#endregion

		#region ObsaroRatioConnections

		public ObsaroRatioConnections GetObsaroRatioConnections(EWindingPairs eWindingPair) {
			return GetObsaroRatioConnections(this.CurrentDtaSession, eWindingPair);
		}

		/// <summary>
		/// Picks the ratio-connection set for a winding pair. Two-winding, dry-type and breaker
		/// types answer only HighToLow. Three-winding and autotransformer-with-tertiary types map
		/// all three pairs. Instrument transformers, autotransformers without tertiary, coupling
		/// capacitors and regulators ignore the pair. Every other type returns null. The hard casts
		/// throw InvalidCastException if the session apparatus does not match this.ApparatusType.
		/// </summary>
		public ObsaroRatioConnections GetObsaroRatioConnections(DtaSession oSession, EWindingPairs eWindingPair) {
			ObsaroRatioConnections oObsaroConnections = null;
			switch (this.ApparatusType) {
				case EApparatus.IPowerTransformer:
					TwoWindingTransformer oTWT = (TwoWindingTransformer)oSession.Apparatus;
					if (eWindingPair == EWindingPairs.HighToLow) {
						oObsaroConnections = oTWT.DRConnections;

					}
					break;
				case EApparatus.DryTypeTransformer:
					DryTypeTransformer oDWT = (DryTypeTransformer)oSession.Apparatus;
					if (eWindingPair == EWindingPairs.HighToLow) {
						oObsaroConnections = oDWT.DRConnections;
					}
					break;
				case EApparatus.ThreeWindingTransformer:
					ThreeWindingTransformer oTT = (ThreeWindingTransformer)oSession.Apparatus;
					switch (eWindingPair) {
						case EWindingPairs.HighToLow:
							oObsaroConnections = oTT.DRConnections;
							break;
						case EWindingPairs.HighToTertiary:
							oObsaroConnections = oTT.DRConnectionsHT;
							break;
						case EWindingPairs.LowToTertiary:
							oObsaroConnections = oTT.DRConnectionsLT;
							break;
					}
					break;
				case EApparatus.IBreaker:
					// An IBreaker type is cast to LiveTankBreaker, so the session apparatus must
					// be that class.
					LiveTankBreaker oLTB = (LiveTankBreaker)oSession.Apparatus;
					if (eWindingPair == EWindingPairs.HighToLow) {
						oObsaroConnections = oLTB.DRConnections;
					}
					break;
				// Both CT and PT are read through their shared InstrumentTransformer class, and
				// eWindingPair is not used.
				case EApparatus.CurrentTransformer:
				case EApparatus.PotentialTransformer:
					InstrumentTransformer oCPT = (InstrumentTransformer)oSession.Apparatus;
					oObsaroConnections = oCPT.DRConnections;
					break;
				case EApparatus.AutotransformerWithoutTertiary:
					AutoTransformerWithoutTertiary oATW = (AutoTransformerWithoutTertiary)oSession.Apparatus;
					oObsaroConnections = oATW.DRConnections;
					break;
				case EApparatus.AutotransformerWithTertiary:
					AutoTransformerWithTertiary oAT = (AutoTransformerWithTertiary)oSession.Apparatus;
					switch (eWindingPair) {
						case EWindingPairs.HighToLow:
							oObsaroConnections = oAT.DRConnections;
							break;
						case EWindingPairs.HighToTertiary:
							oObsaroConnections = oAT.DRConnectionsHT;
							break;
						case EWindingPairs.LowToTertiary:
							oObsaroConnections = oAT.DRConnectionsLT;
							break;
					}
					break;
				case EApparatus.CouplingCapacitor:
					CouplingCapacitor oCC = (CouplingCapacitor)oSession.Apparatus;
					oObsaroConnections = oCC.DRConnections;
					break;
				case EApparatus.VoltageRegulator:
					VoltageRegulator oVR = (VoltageRegulator)oSession.Apparatus;
					oObsaroConnections = oVR.DRConnections;
					break;
				// These types are listed only for clarity. They fall through to default and leave
				// the result null.
				case EApparatus.CapacitorBank:
				case EApparatus.CapacitorBankUnit:
				case EApparatus.IInductor:
				case EApparatus.Reactor:
				case EApparatus.ICapacitor:
				case EApparatus.Generator:
				case EApparatus.Induction_Motor:
				case EApparatus.SynchronousMotor:
				case EApparatus.Switchgear:
				case EApparatus.LineTerminal:
				case EApparatus.Cable:
				default:
					break;
			}
			return oObsaroConnections;
		}
		#endregion

		#region TurnsRatioConnections

		public TurnsRatioConnections GetTurnsRatioConnections(EWindingPairs eWindingPair) {
			return GetTurnsRatioConnections(this.CurrentDtaSession, eWindingPair);
		}

		/// <summary>
		/// Follows the same type and pair mapping as GetObsaroRatioConnections but reads the
		/// TurnsRatioConnections properties. Unsupported pairs or types return null, and a
		/// mismatched apparatus throws InvalidCastException.
		/// </summary>
		public TurnsRatioConnections GetTurnsRatioConnections(DtaSession oSession, EWindingPairs eWindingPair) {
			TurnsRatioConnections oTurnsConnections = null;

			switch (this.ApparatusType) {
				case EApparatus.IPowerTransformer:
					TwoWindingTransformer oTWT = (TwoWindingTransformer)oSession.Apparatus;
					if (eWindingPair == EWindingPairs.HighToLow) {
						oTurnsConnections = oTWT.TurnsRatioConnections;
					}
					break;
				case EApparatus.DryTypeTransformer:
					DryTypeTransformer oDWT = (DryTypeTransformer)oSession.Apparatus;
					if (eWindingPair == EWindingPairs.HighToLow) {
						oTurnsConnections = oDWT.TurnsRatioConnections;
					}
					break;
				case EApparatus.ThreeWindingTransformer:
					ThreeWindingTransformer oTT = (ThreeWindingTransformer)oSession.Apparatus;
					switch (eWindingPair) {
						case EWindingPairs.HighToLow:
							oTurnsConnections = oTT.TurnsRatioConnections;
							break;
						case EWindingPairs.HighToTertiary:
							oTurnsConnections = oTT.TurnsRatioConnectionsHT;
							break;
						case EWindingPairs.LowToTertiary:
							oTurnsConnections = oTT.TurnsRatioConnectionsLT;
							break;
					}
					break;
				case EApparatus.IBreaker:
					LiveTankBreaker oLTB = (LiveTankBreaker)oSession.Apparatus;
					if (eWindingPair == EWindingPairs.HighToLow) {
						oTurnsConnections = oLTB.TurnsRatioConnections;
					}
					break;
				case EApparatus.CurrentTransformer:
				case EApparatus.PotentialTransformer:
					InstrumentTransformer oCPT = (InstrumentTransformer)oSession.Apparatus;
					oTurnsConnections = oCPT.TurnsRatioConnections;
					break;
				case EApparatus.AutotransformerWithoutTertiary:
					AutoTransformerWithoutTertiary oATW = (AutoTransformerWithoutTertiary)oSession.Apparatus;
					oTurnsConnections = oATW.TurnsRatioConnections;
					break;
				case EApparatus.AutotransformerWithTertiary:
					AutoTransformerWithTertiary oAT = (AutoTransformerWithTertiary)oSession.Apparatus;
					switch (eWindingPair) {
						case EWindingPairs.HighToLow:
							oTurnsConnections = oAT.TurnsRatioConnections;
							break;
						case EWindingPairs.HighToTertiary:
							oTurnsConnections = oAT.TurnsRatioConnectionsHT;
							break;
						case EWindingPairs.LowToTertiary:
							oTurnsConnections = oAT.TurnsRatioConnectionsLT;
							break;
					}
					break;
				case EApparatus.CouplingCapacitor:
					CouplingCapacitor oCC = (CouplingCapacitor)oSession.Apparatus;
					oTurnsConnections = oCC.TurnsRatioConnections;
					break;
				case EApparatus.VoltageRegulator:
					VoltageRegulator oVR = (VoltageRegulator)oSession.Apparatus;
					oTurnsConnections = oVR.TurnsRatioConnections;
					break;
				case EApparatus.CapacitorBank:
				case EApparatus.CapacitorBankUnit:
				case EApparatus.IInductor:
				case EApparatus.Reactor:
				case EApparatus.ICapacitor:
				case EApparatus.Generator:
				case EApparatus.Induction_Motor:
				case EApparatus.SynchronousMotor:
				case EApparatus.Switchgear:
				case EApparatus.LineTerminal:
				case EApparatus.Cable:
				default:
					break;
			}
			return oTurnsConnections;
		}
		#endregion

		#region LVTTRatioConnections

		public ObsaroRatioConnections GetLVTTRConnections(EWindingPairs eWindingPair) {
			return GetLVTTRConnections(this.CurrentDtaSession, eWindingPair);
		}

		/// <summary>
		/// Returns the LVTT ratio connections. Two-winding, dry-type and
		/// autotransformer-without-tertiary types share the Transformer class and ignore the pair,
		/// and regulators also ignore it. The three-winding and autotransformer-with-tertiary types
		/// map each pair to its own property, and all other types return null.
		/// </summary>
		public ObsaroRatioConnections GetLVTTRConnections(DtaSession oSession, EWindingPairs eWindingPair) {
			ObsaroRatioConnections oObsaroConnections = null;
			switch (this.ApparatusType) {
				case EApparatus.IPowerTransformer:
				case EApparatus.AutotransformerWithoutTertiary:
				case EApparatus.DryTypeTransformer:
					Transformer oXFMR = (Transformer)oSession.Apparatus;
					oObsaroConnections = oXFMR.LVTTRatioConnections;
					break;
				case EApparatus.VoltageRegulator:
					VoltageRegulator oVR = (VoltageRegulator)oSession.Apparatus;
					oObsaroConnections = oVR.LVTTRatioConnections;
					break;
				case EApparatus.ThreeWindingTransformer:
					ThreeWindingTransformer oTT = (ThreeWindingTransformer)oSession.Apparatus;
					switch (eWindingPair) {
						case EWindingPairs.HighToLow:
							oObsaroConnections = oTT.LVTTRatioConnections;
							break;
						case EWindingPairs.HighToTertiary:
							oObsaroConnections = oTT.LVTTRatioConnectionsHT;
							break;
						case EWindingPairs.LowToTertiary:
							oObsaroConnections = oTT.LVTTRatioConnectionsLT;
							break;
					}
					break;
				case EApparatus.AutotransformerWithTertiary:
					AutoTransformerWithTertiary oAT = (AutoTransformerWithTertiary)oSession.Apparatus;
					switch (eWindingPair) {
						case EWindingPairs.HighToLow:
							oObsaroConnections = oAT.LVTTRatioConnections;
							break;
						case EWindingPairs.HighToTertiary:
							oObsaroConnections = oAT.LVTTRatioConnectionsHT;
							break;
						case EWindingPairs.LowToTertiary:
							oObsaroConnections = oAT.LVTTRatioConnectionsLT;
							break;
					}
					break;
				default:
					break;
			}
			return oObsaroConnections;
		}

		#endregion

		#region HV/LV/TV WindingLine

		/// <summary>
		/// Winding line of the higher side of the pair: HV for HighToLow and HighToTertiary, LV for
		/// LowToTertiary. Listed non-transformer types give Undefined, as does any nameplate that
		/// is not a TransformerNameplate. A PT returns its single WindingLine whatever the pair,
		/// and its Nameplate must be a PotentialTransformerNameplate or the read throws.
		/// </summary>
		public EWindingLine GetHVWindingLine(EWindingPairs eWindingPair) {
			switch (this.ApparatusType) {
				case EApparatus.VoltageRegulator:
				case EApparatus.IBreaker:
				case EApparatus.CurrentTransformer:
				case EApparatus.CouplingCapacitor:
				case EApparatus.VoltageDivider:
					return EWindingLine.Undefined;
				case EApparatus.PotentialTransformer:
					PotentialTransformerNameplate potNP = this.Nameplate as PotentialTransformerNameplate;
					return potNP.WindingLine;
				default:
					// This guard lets the as-cast below be used without a null check.
					if (!(this.Nameplate is TransformerNameplate)) {
						return EWindingLine.Undefined;
					}

					TransformerNameplate xfmrNP = this.Nameplate as TransformerNameplate;
					switch (eWindingPair) {
						case EWindingPairs.HighToLow:
						case EWindingPairs.HighToTertiary:
							return xfmrNP.HVWindingLine;
						case EWindingPairs.LowToTertiary:
							return xfmrNP.LVWindingLine;
						default:
							return EWindingLine.Undefined;
					}
			}
		}

		/// <summary>
		/// Winding line of the lower side of the pair: LV for HighToLow, tertiary for either
		/// tertiary pair. For a PT it returns the same WindingLine as GetHVWindingLine, so both
		/// sides match.
		/// </summary>
		public EWindingLine GetLVWindingLine(EWindingPairs eWindingPair) {
			switch (this.ApparatusType) {
				case EApparatus.VoltageRegulator:
				case EApparatus.IBreaker:
				case EApparatus.CurrentTransformer:
				case EApparatus.CouplingCapacitor:
				case EApparatus.VoltageDivider:
					return EWindingLine.Undefined;
				case EApparatus.PotentialTransformer:
					PotentialTransformerNameplate potNP = this.Nameplate as PotentialTransformerNameplate;
					return potNP.WindingLine;
				default:
					if (!(this.Nameplate is TransformerNameplate)) {
						return EWindingLine.Undefined;
					}

					TransformerNameplate xfmrNP = this.Nameplate as TransformerNameplate;
					switch (eWindingPair) {
						case EWindingPairs.HighToLow:
							return xfmrNP.LVWindingLine;
						case EWindingPairs.LowToTertiary:
						case EWindingPairs.HighToTertiary:
							return xfmrNP.TertiaryWindingLine;
						default:
							return EWindingLine.Undefined;
					}
			}
		}
		#endregion

		#region HV/LV/TV WindingDetails

		/// <summary>
		/// Winding details of the higher side of the pair, taken from the transformer nameplate: HV
		/// for HighToLow and HighToTertiary, LV for LowToTertiary. An unmatched pair leaves the
		/// inner switch, and other apparatus types reach the fallback, a new WindingDetails for
		/// EWinding.High.
		/// </summary>
		public WindingDetails GetHVWindingDetails(EWindingPairs eWindingPair) {
			switch (this.ApparatusType) {
				case EApparatus.IPowerTransformer:
				case EApparatus.DryTypeTransformer:
				case EApparatus.AutotransformerWithoutTertiary:
				case EApparatus.AutotransformerWithTertiary:
				case EApparatus.ThreeWindingTransformer:
					TransformerNameplate xfmrNP = this.Nameplate as TransformerNameplate;
					switch (eWindingPair) {
						case EWindingPairs.HighToLow:
						case EWindingPairs.HighToTertiary:
							return xfmrNP.HVWindingDetails;
						case EWindingPairs.LowToTertiary:
							return xfmrNP.LVWindingDetails;
					}
					break;
				case EApparatus.VoltageRegulator:
					VoltageRegulatorNameplate vrNP = this.Nameplate as VoltageRegulatorNameplate;
					// Regulators keep no winding details, so a fresh object is built on each call.
					// Changing it does not change the nameplate.
					WindingDetails oVRWinding = new WindingDetails(EWinding.High);
					// A single-phase regulator is described as a single autotransformer, and any
					// other phase count as a wye autotransformer. Both use vector V0 and clockwise
					// rotation.
					if (vrNP.Phases == ENumPhases.Single) {
						oVRWinding.WindingType = EWindingType.SingleAutotransformer;
						oVRWinding.WindingSubType = EWindingSubType.Single_Autotransformer;
					} else {
						oVRWinding.WindingType = EWindingType.WyeAutotransformer;
						oVRWinding.WindingSubType = EWindingSubType.Wye_Autotransformer;
					}
					oVRWinding.IECVector = EIECVector.V0;
					oVRWinding.TerminalRotation = ETerminalRotation.Clockwise;
					return oVRWinding;
			}
			return new WindingDetails(EWinding.High);
		}

		/// <summary>
		/// Lower side of the pair: LV details for HighToLow, TV details for either tertiary pair.
		/// The regulator branch mirrors the one above but builds the object for EWinding.Low.
		/// </summary>
		public WindingDetails GetLVWindingDetails(EWindingPairs eWindingPair) {
			switch (this.ApparatusType) {
				case EApparatus.IPowerTransformer:
				case EApparatus.DryTypeTransformer:
				case EApparatus.AutotransformerWithoutTertiary:
				case EApparatus.AutotransformerWithTertiary:
				case EApparatus.ThreeWindingTransformer:
					TransformerNameplate xfmrNP = this.Nameplate as TransformerNameplate;
					switch (eWindingPair) {
						case EWindingPairs.HighToLow:
							return xfmrNP.LVWindingDetails;
						case EWindingPairs.LowToTertiary:
						case EWindingPairs.HighToTertiary:
							return xfmrNP.TVWindingDetails;
					}
					break;
				case EApparatus.VoltageRegulator:
					VoltageRegulatorNameplate vrNP = this.Nameplate as VoltageRegulatorNameplate;
					WindingDetails oVRWinding = new WindingDetails(EWinding.Low);
					if (vrNP.Phases == ENumPhases.Single) {
						oVRWinding.WindingType = EWindingType.SingleAutotransformer;
						oVRWinding.WindingSubType = EWindingSubType.Single_Autotransformer;
					} else {
						oVRWinding.WindingType = EWindingType.WyeAutotransformer;
						oVRWinding.WindingSubType = EWindingSubType.Wye_Autotransformer;
					}
					oVRWinding.IECVector = EIECVector.V0;
					oVRWinding.TerminalRotation = ETerminalRotation.Clockwise;
					return oVRWinding;
			}
			// Types and pairs not handled above get a fresh WindingDetails built for
			// EWinding.High.
			return new WindingDetails(EWinding.High);
		}

		#endregion

		#region ObsaroRatioWindings

		/// <summary>
		/// Ratio windings for the current session, found by passing CurrentDtaSession and the pair
		/// to the session overload.
		/// </summary>
		public ObsaroRatioCapWindings GetObsaroRatioWindings(EWindingPairs eWindingPair) {
			return GetObsaroRatioWindings(this.CurrentDtaSession, eWindingPair);
		}
		#endregion
	}
}
