/*
 * Counts how many tests in a DataModel's sessions hold entered results, for each kind of test the
 * model knows. GetSingleTestCount maps an ETestNames value to one per-kind counter, and
 * GetTestCountAndLastDate runs every DtaSession through it to count the sessions that have
 * results. Most counters read a list from the session's Apparatus, directly or through a getter.
 * They treat a null list as 0 and count entries whose fields differ from NO_VALUE_DOUBLE. The
 * ratio and reactance counters also loop over every EWindingPairs value except Undefined. Several
 * counters first test the apparatus kind with is and return 0 for other kinds before they cast.
 */
using Obsaro.SFRA6DataModel.model;
using Obsaro.SFRA6DataModel.model.Tests;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using log4net;
using Obsaro.IO;


namespace Obsaro.SFRA6DataModel
{
    public partial class DataModel
    {

        /// <summary>
        /// Counts sessions, not tests: a session adds 1 when GetSingleTestCount gives it any result
        /// for eTestName, however many results that is. oTestDate_UTC takes the created date of the
        /// first such session in DtaSession order, but only while isNullDate accepts its current
        /// value, so a date the caller already set is kept. Example: three sessions with 0, 4 and 2
        /// tests return 2, and the date comes from the second session.
        /// </summary>
        public int GetTestCountAndLastDate(ETestNames eTestName, ref DateTime oTestDate_UTC)
        {
            int iCount = 0;
            foreach (DtaSession oSession in this.DtaSession)
            {
                // The per-session count is used only as a yes/no test here; its size never reaches
                // the result.
                int iTestCount = GetSingleTestCount(oSession, eTestName);

                if (iTestCount > 0)
                {
                    iCount++;
                    if (isNullDate(oTestDate_UTC)) { oTestDate_UTC = oSession.SessionCreatedDate_UTC; }
                }

            }
            return iCount;
        }
        /// <summary>
        /// returns the number of tests specific to the name received in the session
        /// </summary>
        /// <param name="oSession"></param>
        /// <param name="eTestName"></param>
        /// <returns></returns>
        public virtual int GetSingleTestCount(DtaSession oSession, ETestNames eTestName)
        {
            int iCount = 0;

            // Several enum values share one counter and so read the same apparatus list. Any value
            // without a case here skips the switch and leaves iCount at 0.
            switch (eTestName)
            {
                // All six transformer-style overall names count the same Apparatus.OverallTests
                // entries, so the result does not depend on which of them the caller passes.
                case ETestNames.TwoWindingOverall:
                case ETestNames.ThreeWindingOverall:
                case ETestNames.ATNoTertiaryOverall:
                case ETestNames.ATWithTertiaryOverall:
                case ETestNames.ReactorOverall:
                case ETestNames.VoltageRegulatorOverall:
                    {
                        iCount = GetOverallTestCount(oSession);
                    }
                    break;
                // Rotating machinery overall gives at most 2, one for the stator rows and one for
                // the rotor row; see GetRMOverallTestCount.
                case ETestNames.RMOverall:
                    {
                        iCount = GetRMOverallTestCount(oSession);
                    }
                    break;
                // Bushings and Terminations add M7 bushing items and hot collar tests, while
                // BushHotCollar below counts only the hot collar part. Example: 3 filled M7 items
                // and 2 filled hot collar tests give 5 here and 2 for BushHotCollar.
                case ETestNames.Bushings:
                case ETestNames.Terminations:
                    {
                        iCount = GetM7BushingTestCount(oSession)
                                + GetBushingHotCollarTestCount(oSession);
                    }
                    break;
                case ETestNames.BushHotCollar:
                    {
                        iCount = GetBushingHotCollarTestCount(oSession);
                    }
                    break;
                // The CT variants in this and the next two pairs of cases reuse the same counters
                // as the non-CT names, so they read the same apparatus lists.
                case ETestNames.ExcitingCurrent:
                case ETestNames.CTExcitingCurrent:
                    {
                        iCount = GetExcitingTestCount(oSession);
                    }
                    break;
                case ETestNames.ObsaroRatio:
                case ETestNames.CTObsaroRatio:
                    {
                        iCount = GetObsaroRatioTestCount(oSession);
                    }
                    break;
                case ETestNames.TurnsRatio:
                case ETestNames.CTTurnsRatio:
                    {
                        iCount = GetTurnsRatioTestCount(oSession);
                    }
                    break;
                case ETestNames.LReactance:
                    {
                        iCount = GetLReactanceTestCount(oSession);
                    }
                    break;
                case ETestNames.SurgeArrester:
                    {
                        iCount = GetSurgeArresterTestCount(oSession);
                    }
                    break;
                case ETestNames.InsulationFluid:
                    {
                        iCount = GetInsulatingFluidTestCount(oSession);
                    }
                    break;
                case ETestNames.ConfigurablePF:
                    {
                        iCount = GetConfigurablePowerFactorTestCount(oSession);
                    }
                    break;
                // BreakerCR shares the configurable contact resistance list; the breaker's own
                // contact resistance fields are counted under BreakerManual instead.
                case ETestNames.ConfigurableCR:
                case ETestNames.BreakerCR:
                    {
                        iCount = GetConfigurableContactResistanceTestCount(oSession);
                    }
                    break;
                // GetManualTestCount switches on the model's ApparatusType rather than on the
                // session's apparatus, so the same name can count different parts for different
                // apparatus kinds.
                case ETestNames.Manual:
                    {
                        iCount = GetManualTestCount(oSession);
                    }
                    break;
                case ETestNames.VisualInspection:
                    {
                        iCount = GetVisualInspectionCount(oSession);
                    }
                    break;
                case ETestNames.BreakerOverall:
                    {
                        iCount = GetBreakerOverallTestCount(oSession);
                    }
                    break;
                case ETestNames.BreakerOverallNoArcChutes:
                    {
                        iCount = GetBreakerOverallNoArcChutesTestCount(oSession);
                    }
                    break;
                case ETestNames.Capacitors:
                    {
                        iCount = GetCapacitorTestCount(oSession);
                    }
                    break;
                // Both breaker manual names share one counter, which sums insulation, contact
                // resistance, gas, high potential and oil quality entries.
                case ETestNames.BreakerManual:
                case ETestNames.LiveTankBreakerManual:
                    {
                        iCount = GetBreakerManualTestCount(oSession);
                    }
                    break;
                case ETestNames.RMManual:
                    {
                        iCount = GetRMManualTestCount(oSession);
                    }
                    break;
                case ETestNames.LiveTankOverall:
                    {
                        iCount = GetLiveTankOverallTestCount(oSession);

                    }
                    break;

                case ETestNames.CurrentTransformer:
                    {
                        iCount = GetCurrentTransformerTestCount(oSession);
                    }
                    break;

                case ETestNames.CurrentTransformerOverall:
                    {
                        iCount = GetCurrentTransformerOverallTestCount(oSession);
                    }
                    break;

                case ETestNames.PotentialTransformerOverall:
                    {
                        iCount = GetPotentialTransformerOverallTestCount(oSession);
                    }
                    break;

                case ETestNames.CablesAndTerminationsOverall:
                    {
                        iCount = GetCablesAndTerminationsOverallTestCount(oSession);
                    }
                    break;

                case ETestNames.CouplingCapacitorOverall:
                    {
                        iCount = GetCouplingCapacitorOverallTestCount(oSession);
                    }
                    break;

                case ETestNames.SpareBushingOverall:
                    {
                        iCount = GetSpareBushingOverallTestCount(oSession);
                    }
                    break;

                case ETestNames.CapacitorBankOverall:
                    {
                        iCount = GetCapacitorBankOverallTestCount(oSession);
                    }
                    break;

                case ETestNames.DryTypeTipup:
                    {
                        iCount = GetDryTypeOverallTipUpTestCount(oSession);
                    }
                    break;

                case ETestNames.ExternalReference:
                    {
                        iCount = GetExternalReferenceTestCount(oSession);
                    }
                    break;

                case ETestNames.ObsaroDC:
                    {
                        iCount = GetObsaroDCTestCount(oSession);
                    }
                    break;

                // LVTTR and ConfigurableLVTTR count the same LV_TTRatioTest lists, summed over
                // every winding pair.
                case ETestNames.LVTTR:
                case ETestNames.ConfigurableLVTTR:
                    {
                        iCount = GetLVTTRTestCount(oSession);
                    }
                    break;

                case ETestNames.M7WindingResistance:
                    {
                        iCount = GetM7WindingResistanceTestCount(oSession);
                    }
                    break;
                case ETestNames.VariableFrequencyPF:
                    {
                        iCount = GetVFPFTestCount(oSession);
                    }
                    break;

                // VFLReactance counts filled result rows per phase, not tests, so one test can add
                // several.
                case ETestNames.VFLReactance:
                    {
                        iCount = GetVflrTestCount(oSession);
                    }
                    break;

                case ETestNames.Demagnetization:
                    {
                        iCount = GetDemagTestCount(oSession);
                    }
                    break;
            }
            // Holds 0 for any name without a case, and for any counter that found nothing.
            return iCount;
        }

        /// <summary>
        /// returns the number of sfra standard test in the session
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetSFRAStandardTestCount(DtaSession oSession)
        {
            // oSession.Apparatus is dereferenced directly and must be set; only the list itself
            // may be null, which gives 0.
            List<SFRAStandardTest> lstSFRATest = oSession.Apparatus.SFRAStandardTestList;
            int iSFRATestCount = 0;

            if (lstSFRATest != null)
            {
                foreach (SFRAStandardTest oSFRATest in lstSFRATest)
                {
                    // A test counts once when it has at least one result, so a test with 5 results
                    // still adds 1. SFRATestResults must be non-null for every test in the list.
                    if (oSFRATest.SFRATestResults.Count > 0) { iSFRATestCount++; }
                }
            }
            return iSFRATestCount;
        }

        /// <summary>
        /// returns the number of sfra custom test with data
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetSFRACustomTestCount(DtaSession oSession)
        {
            // Same rule as the standard count, applied to the custom SFRA list.
            List<SFRACustomTest> lstSFRATest = oSession.Apparatus.SFRACustomTestList;
            int iSFRATestCount = 0;

            if (lstSFRATest != null)
            {
                foreach (SFRACustomTest oSFRATest in lstSFRATest)
                {
                    // A custom test with one or more results adds exactly 1.
                    if (oSFRATest.SFRATestResults.Count > 0) { iSFRATestCount++; }
                }
            }
            return iSFRATestCount;
        }

        /// <summary>
        /// returns the number of SFRA standard tests with results over all sessions
        /// </summary>
        /// <returns></returns>
        public Int32 GetSFRAStandardTestCountOverAllSessions()
        {
            // Sums the per-session standard SFRA counts over every session; custom SFRA tests are
            // not part of this total.
            int iCount = 0;
            foreach (DtaSession oSession in this.DtaSession)
            {
                iCount += GetSFRAStandardTestCount(oSession);
            }
            return iCount;
        }

        /// <summary>
        /// returns the number of m7bushing tests
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetM7BushingTestCount(DtaSession oSession)
        {
            // A null M7BushingTests list gives 0.
            List<M7BushingTestGroup> lstM7BushingTests = oSession.Apparatus.M7BushingTests;
            int iM7BushingTestCount = 0;

            if (lstM7BushingTests != null)
            {
                // Counts items, not groups: two groups with 3 and 2 filled items give 5. Each
                // group's BushingTestItems is enumerated directly and must be non-null.
                foreach (M7BushingTestGroup oM7BushingTestGroup in lstM7BushingTests)
                {
                    foreach (BushingTestItem oM7BushingTest in oM7BushingTestGroup.BushingTestItems)
                    {
                        // An item counts only when both TestkV and mA differ from NO_VALUE_DOUBLE,
                        // so a kV entered without a current does not count. Most counters below
                        // use this same both-fields rule.
                        if ((oM7BushingTest.TestkV != NO_VALUE_DOUBLE) && (oM7BushingTest.mA != NO_VALUE_DOUBLE))
                        {
                            iM7BushingTestCount++;
                        }
                    }
                }
            }
            return iM7BushingTestCount;
        }

        /// <summary>
        /// returns the number of hotcollar bushing tests
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetBushingHotCollarTestCount(DtaSession oSession)
        {
            // Hot collar tests sit in their own list beside the M7 bushing groups, and the
            // Bushings and Terminations names add the two counts together.
            List<HotCollarTest> lstTests = oSession.Apparatus.HotCollarTests;
            int iTestCount = 0;

            if (lstTests != null)
            {
                foreach (HotCollarTest oHCTest in lstTests)
                {
                    // Same both-fields rule: kV and mA must both hold values.
                    if ((oHCTest.TestkV != NO_VALUE_DOUBLE) && (oHCTest.mA != NO_VALUE_DOUBLE))
                    {
                        iTestCount++;
                    }
                }
            }
            return iTestCount;
        }

        /// <summary>
        /// returns the number of breaker capacitor tests
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetCapacitorTestCount(DtaSession oSession)
        {
            int iCapacitorTestCount = 0;

            // Only breakers carry capacitor tests. After this check, the session's Breaker
            // property supplies the list.
            if (oSession.Apparatus is Breaker)
            {
                List<CapacitorTest> cCapTestList = oSession.Breaker.CapacitorTest;

                if (!ReferenceEquals(cCapTestList, null))
                {
                    foreach (CapacitorTest cCapTest in cCapTestList)
                    {
                        // Counts each capacitor entry with both TestkV and mA set; e.g. 3 entries
                        // where one lacks mA give 2.
                        if ((cCapTest.TestkV != NO_VALUE_DOUBLE) && (cCapTest.mA != NO_VALUE_DOUBLE))
                        {
                            iCapacitorTestCount++;
                        }
                    }
                }

            }

            return iCapacitorTestCount;
        }

        //SFRA M9000 ct and ptOverall
        public int GetCurrentTransformerOverallTestCount(DtaSession oSession)
        {
            // The list comes from a getter rather than straight from Apparatus, and a null result
            // gives 0.
            List<CurrentTransformerOverallTest> currentTransformerOverallTestList = GetCurrentTransformerOverallTestList(oSession);

            int iCurrentTransformerOverallTestCount = 0;

            if (currentTransformerOverallTestList != null)
            {
                foreach (CurrentTransformerOverallTest currentTransformerOverallTest in currentTransformerOverallTestList)
                {
                    // Both TestkV and mA must hold values for an entry to count.
                    if ((currentTransformerOverallTest.TestkV != NO_VALUE_DOUBLE) && (currentTransformerOverallTest.mA != NO_VALUE_DOUBLE))
                    {
                        iCurrentTransformerOverallTestCount++;

                    }
                }
            }
            return iCurrentTransformerOverallTestCount;
        }

        /// <summary>
        /// returns the number of live tank current transformer tests
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetCurrentTransformerTestCount(DtaSession oSession)
        {
            // The live tank CT list also comes from a getter, and null gives 0.
            List<LiveTankCTTest> liveTankCurrentTransformerTestList = GetLiveTankCurrentTransformerTestList(oSession);

            int iCurrentTransformerTestCount = 0;

            if (liveTankCurrentTransformerTestList != null)
            {
                foreach (LiveTankCTTest liveTankCurrentTransformerTest in liveTankCurrentTransformerTestList)
                {
                    if ((liveTankCurrentTransformerTest.TestkV != NO_VALUE_DOUBLE) && (liveTankCurrentTransformerTest.mA != NO_VALUE_DOUBLE))
                    {
                        iCurrentTransformerTestCount++;

                    }
                }
            }
            return iCurrentTransformerTestCount;
        }

        /// <summary>
        /// Counts potential transformer overall entries with both TestkV and mA set; a null list
        /// from the getter gives 0.
        /// </summary>
        public int GetPotentialTransformerOverallTestCount(DtaSession oSession)
        {
            List<PotentialTransformerOverallTest> potentialTransformerOverallTestList = GetPotentialTransformerOverallTestList(oSession);

            int iPotentialTransformerOverallTestCount = 0;

            if (potentialTransformerOverallTestList != null)
            {
                foreach (PotentialTransformerOverallTest potentialTransformerOverallTest in potentialTransformerOverallTestList)
                {
                    if ((potentialTransformerOverallTest.TestkV != NO_VALUE_DOUBLE) && (potentialTransformerOverallTest.mA != NO_VALUE_DOUBLE))
                    {
                        iPotentialTransformerOverallTestCount++;

                    }
                }
            }
            return iPotentialTransformerOverallTestCount;
        }

        /// <summary>
        /// returns the number of Oil Breaker Overall tests
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetOilBreakerOverallTestCount(DtaSession oSession)
        {
            int iTestCount = 0;

            // Only an OilCircuitBreaker has BreakerOverallTests of type OcbOverallTest, and any
            // other apparatus gives 0. The list is enumerated directly and must be non-null.
            if (oSession.Apparatus is OilCircuitBreaker)
            {
                foreach (OcbOverallTest oTest in ((OilCircuitBreaker)oSession.Apparatus).BreakerOverallTests)
                {
                    if ((oTest.TestkV != NO_VALUE_DOUBLE) && (oTest.mA != NO_VALUE_DOUBLE))
                    {
                        iTestCount++;
                    }
                }
            }
            return iTestCount;
        }

        /// <summary>
        /// returns the number of overall tests
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetOverallTestCount(DtaSession oSession)
        {
            // Reads the apparatus-level OverallTests shared by every transformer-style overall
            // name, and a null list gives 0.
            List<OverallTest> lstOverallTestResults = oSession.Apparatus.OverallTests;
            int iOverallTestCount = 0;

            if (lstOverallTestResults != null)
            {
                foreach (OverallTest oTest in lstOverallTestResults)
                {
                    if ((oTest.TestkV != NO_VALUE_DOUBLE) && (oTest.mA != NO_VALUE_DOUBLE))
                    {
                        iOverallTestCount++;
                    }
                }
            }
            return iOverallTestCount;
        }

        //Rotating Machinery - Overall performed
        public int GetRMOverallTestCount(DtaSession oSession)
        {
            int iOverallTestCount = 0;

            // Any apparatus other than RotatingMachinery gives 0.
            if (oSession.Apparatus is RotatingMachinery)
            {
                RotatingMachinery rm = (RotatingMachinery)oSession.Apparatus;
                // OverallTest, its TestRows and RotorTestRow are dereferenced directly and must
                // all be non-null for a RotatingMachinery.
                List<RMOverallTestRow> overallTestRows = rm.OverallTest.TestRows;
                RMOverallTestRow oRotorTestRow = rm.OverallTest.RotorTestRow;

                // The stator rows add at most 1: the loop stops at the first row with both TestkV
                // and mA set, however many other rows have data.
                foreach (RMOverallTestRow overallTest in overallTestRows)
                {
                    if ((overallTest.TestkV != NO_VALUE_DOUBLE) && (overallTest.mA != NO_VALUE_DOUBLE))
                    {
                        iOverallTestCount++;
                        break;
                    }
                }

                // The rotor row adds its own 1, so the result is always 0, 1 or 2. Example: 4
                // filled stator rows plus a filled rotor row give 2.
                if ((oRotorTestRow.TestkV != NO_VALUE_DOUBLE) && (oRotorTestRow.mA != NO_VALUE_DOUBLE))
                    iOverallTestCount++;
            }
            return iOverallTestCount;
        }

      
        /// <summary>
        /// returns the number of breaker overall tests
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetBreakerOverallTestCount(DtaSession oSession)
        {
            int iOverallTestCount = 0;

            if (oSession.Apparatus is Breaker)
            {
                // BaseOverallTests is read through oSession.Breaker once the apparatus is known to
                // be a Breaker, and a null list gives 0.
                List<BreakerOverallTestBase> breakerOverallTests = oSession.Breaker.BaseOverallTests;

                if (breakerOverallTests != null)
                {
                    foreach (BreakerOverallTestBase overallTest in breakerOverallTests)
                    {
                        if ((overallTest.TestkV != NO_VALUE_DOUBLE) && (overallTest.mA != NO_VALUE_DOUBLE))
                        {
                            iOverallTestCount++;
                        }
                    }
                }

            }
            return iOverallTestCount;
        }

        /// <summary>
        /// returns the number of AIR_MAGNETIC breaker "Investigate" tests
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetBreakerOverallNoArcChutesTestCount(DtaSession oSession)
        {
            int iOverallNoArcChutesTestCount = 0;

            if (oSession.Apparatus is AirMagneticBreaker)
            {
                // Only AirMagneticBreaker has OverallInvestigateTest. The list is enumerated
                // directly and must be non-null.
                foreach ( BreakerOverallTestBase overallNoArcChutesTest in ((AirMagneticBreaker)oSession.Apparatus).OverallInvestigateTest)
                {
                    if ((overallNoArcChutesTest.TestkV != NO_VALUE_DOUBLE) && (overallNoArcChutesTest.mA != NO_VALUE_DOUBLE))
                    {
                        iOverallNoArcChutesTestCount++;
                    }
                }
            }

            return iOverallNoArcChutesTestCount;
        }

        /// <summary>
        /// returns the CAT Overall tests
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public List<CATOverallTest> GetCablesAndTerminationsOverallTest(DtaSession oSession)
        {
            // The direct cast throws InvalidCastException when the apparatus is not
            // CablesAndTerminations, so callers must check the kind first, as the count method
            // below does before its own cast.
            return ((CablesAndTerminations)oSession.Apparatus).OverallTest;
        }


        /// <summary>
        /// returns the number of CAT Overall test
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetCablesAndTerminationsOverallTestCount(DtaSession oSession)
        {
            int iOverallTestCount = 0;

            if (oSession.Apparatus is CablesAndTerminations)
            {
                // OverallTest is enumerated directly and must be non-null for a
                // CablesAndTerminations apparatus.
                foreach (CATOverallTest oTest in ((CablesAndTerminations)oSession.Apparatus).OverallTest)
                {
                    if ((oTest.TestkV != NO_VALUE_DOUBLE) && (oTest.mA != NO_VALUE_DOUBLE))
                    {
                        iOverallTestCount++;
                    }
                }
            }
            return iOverallTestCount;
        }


        /// <summary>
        /// returns the number of TipUp test
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetDryTypeOverallTipUpTestCount(DtaSession oSession)
        {
            int iOverallTestCount = 0;
            // The tip-up list comes from a getter, and a null result gives 0.
            List<DryTypeOverallTest> drytypeTestList = GetDryTypeTipupTestList(oSession);

            if (drytypeTestList != null)
            {
                foreach (DryTypeOverallTest dryTypeTest in drytypeTestList)
                {
                    if ((dryTypeTest.TestkV != NO_VALUE_DOUBLE) && (dryTypeTest.mA != NO_VALUE_DOUBLE))
                    {
                        iOverallTestCount++;
                    }
                }
            }

            return iOverallTestCount;
        }

        /// <summary>
        /// returns the number of external reference test results
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetExternalReferenceTestCount(DtaSession oSession)
        {
            int iExternalReferenceTestCount = 0;

            // Both the test and its ExtRefTestBase collection may be null, and either one gives 0.
            ExtRefTest oTest = GetExternalReferenceTest(oSession);

            if (oTest != null && oTest.ExtRefTestBase != null)
            {
                foreach (ExtRefTestBase overallTestResults in oTest.ExtRefTestBase)
                {
                    // Counts individual result rows across all bases: two bases with 3 and 1
                    // filled rows give 4. Each base's ExtRefTestResults must be non-null.
                    foreach (ExtRefResultsFields overallResult in overallTestResults.ExtRefTestResults)
                    {
                        if ((overallResult.TestkV != NO_VALUE_DOUBLE) && (overallResult.mA != NO_VALUE_DOUBLE))
                        {
                            iExternalReferenceTestCount++;
                        }
                    }
                }
            }
            return iExternalReferenceTestCount;
        }

        /// <summary>
        /// returns the number of live tank overall tests
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetLiveTankOverallTestCount(DtaSession oSession)
        {
            int iOverallTestCount = 0;

            // The live tank breaker overall list comes from a getter, and null gives 0.
            List<LiveTankOverallTest> lstOverallTests = GetLiveTankBreakerOverallTests(oSession);

            if (lstOverallTests != null)
            {
                foreach (LiveTankOverallTest oTest in lstOverallTests)
                {
                    if ((oTest.TestkV != NO_VALUE_DOUBLE) && (oTest.mA != NO_VALUE_DOUBLE))
                    {
                        iOverallTestCount++;
                    }
                }

            }

            return iOverallTestCount;
        }

        /// <summary>
        /// returns the number of overall tests
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        [Obsolete]
        public int GetMiscellaneousOverallTestCount(DtaSession oSession)
        {
            int iPowerFactorTestCount = 0;

            // Reads configurable power factor tests through GetConfigurablePowerFactorTestList and
            // counts entries with both TestkV and mA set.
            List<ConfigurablePowerFactorTest> lstPowerFactorTests = GetConfigurablePowerFactorTestList(oSession);

            if (lstPowerFactorTests != null)
            {
                foreach (ConfigurablePowerFactorTest oTest in lstPowerFactorTests)
                {
                    if ((oTest.TestkV != NO_VALUE_DOUBLE) && (oTest.mA != NO_VALUE_DOUBLE))
                    {
                        iPowerFactorTestCount++;
                    }
                }

            }

            return iPowerFactorTestCount;
        }

        /// <summary>
        /// returns the number of overall tests
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetCouplingCapacitorOverallTestCount(DtaSession oSession)
        {
            int iTestCount = 0;

            // Coupling capacitor overall entries follow the both-fields rule, and a null list
            // gives 0.
            List<CouplingCapacitorOverallTest> lstOverallTests = GetCouplingCapacitorOverallTestList(oSession);

            if (lstOverallTests != null)
            {
                foreach (CouplingCapacitorOverallTest oTest in lstOverallTests)
                {
                    if ((oTest.TestkV != NO_VALUE_DOUBLE) && (oTest.mA != NO_VALUE_DOUBLE))
                    {
                        iTestCount++;
                    }
                }

            }

            return iTestCount;
        }


        /// <summary>
        /// returns the number of overall tests
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetCapacitorBankOverallTestCount(DtaSession oSession)
        {
            int iTestCount = 0;

            // Three separate capacitor bank lists are summed, and any null list adds 0 through
            // CountCapBankOverallTestList. Example: 3, 0 and 2 filled entries give 5.
            if (oSession.Apparatus is CapacitorBank) //Overall Grounded Capacitor bank
            {
                iTestCount += CountCapBankOverallTestList(GetCapacitorBankOverallTestList(oSession));
                iTestCount += CountCapBankOverallTestList(GetCapacitorBankOverallGroupTestList(oSession));      //Overall Grounded Group Capacitor bank
                iTestCount += CountCapBankOverallTestList(GetCapacitorBankOverallNeutralTestList(oSession));    //Overall Grounded Neutral Capacitor bank
            }

            return iTestCount;
        }

        /// <summary>
        /// Count Capacitor bank overall test List
        /// </summary>
        /// <param name="cOverallTestList"></param>
        /// <returns></returns>
        public int CountCapBankOverallTestList(List<CapacitorBankOverallTest> cOverallTestList)
        {
            // Shared by the three capacitor bank lists so that each is counted by one rule: both
            // TestkV and mA must be set, and a null list gives 0.
            int iOverallTestCount = 0;

            if (cOverallTestList != null)
            {
                foreach (CapacitorBankOverallTest oOverallTest in cOverallTestList)
                {
                    if ((oOverallTest.TestkV != NO_VALUE_DOUBLE) && (oOverallTest.mA != NO_VALUE_DOUBLE))
                    {
                        iOverallTestCount++;
                    }
                }

            }
            return iOverallTestCount;
        }


        /// <summary>
        /// returns the number of overall tests
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetSpareBushingOverallTestCount(DtaSession oSession)
        {
            int iTestCount = 0;               
            // Only one list is counted. The shared helper turns a null list from the getter into
            // 0.
            iTestCount += CountSpareBushingOverallTestList(GetSpareBushingOverallTestList(oSession));                

            return iTestCount;
        }
        /// <summary>
        /// Count spare bushing overall test list
        /// </summary>
        /// <param name="cOverallTestList"></param>
        /// <returns></returns>
        public int CountSpareBushingOverallTestList(List<SpareBushingOverallTest> cOverallTestList)
        {
            // Same both-fields rule as the capacitor bank helper, applied to spare bushing
            // entries.
            int iOverallTestCount = 0;

            if (cOverallTestList != null)
            {
                foreach (SpareBushingOverallTest oOverallTest in cOverallTestList)
                {
                    if ((oOverallTest.TestkV != NO_VALUE_DOUBLE) && (oOverallTest.mA != NO_VALUE_DOUBLE))
                    {
                        iOverallTestCount++;
                    }
                }

            }
            return iOverallTestCount;
        }




        /// <summary>
        /// Counts every stator coil row whether or not it holds data, unlike the counters that
        /// check fields; apparatus that is not rotating machinery gives 0. SCTest and TestRows must
        /// be non-null.
        /// </summary>
        private int GetStatorCoilsTestCount(DtaSession oSession)
        {
            int iTestCount = 0;
            if (oSession.Apparatus is RotatingMachinery)
            {
                iTestCount = (((RotatingMachinery)oSession.Apparatus).SCTest.TestRows.Count);
            }
            return iTestCount;
        }


        /// <summary>
        /// returns the number of ExcitingTest
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetExcitingTestCount(DtaSession oSession)
        {
            List<ExcitingTest> lstExcitingTests = oSession.Apparatus.ExcitingTests;
            int iExcitingTestCount = 0;

            if (lstExcitingTests != null)
            {
                foreach (ExcitingTest oTest in lstExcitingTests)
                {
                    // A test needs a requested kV and at least one of the three phase currents.
                    // For example, kV with only mA2 filled counts, but all three currents filled
                    // with no kV does not.
                    if (oTest.ExcitingFields.RequestedTestkV != NO_VALUE_DOUBLE) //at least 1 field must have data and no blanks
                    {
                        if ((oTest.ExcitingFields.mA1 != NO_VALUE_DOUBLE) || (oTest.ExcitingFields.mA2 != NO_VALUE_DOUBLE) || (oTest.ExcitingFields.mA3 != NO_VALUE_DOUBLE))
                            iExcitingTestCount++;
                    }
                }
            }
            return iExcitingTestCount;
        }

        /// <summary>
        /// returns the number of ObsaroRatioTest
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetObsaroRatioTestCount(DtaSession oSession)
        {
            int iObsaroRatioTestCount = 0;

            // Every winding pair except Undefined is checked in turn, and the counts from all pairs are
            // summed.
            foreach (EWindingPairs ePair in Enum.GetValues(typeof(EWindingPairs)))
            {
                if (ePair == EWindingPairs.Undefined) { continue; }

                List<ObsaroRatioTest> lstObsaroRatioTest = GetObsaroRatioTestList(oSession, ePair);

                if (lstObsaroRatioTest != null)
                {
                    foreach (ObsaroRatioTest oTest in lstObsaroRatioTest)
                    {
                        // A test counts once when any ratio field compared here holds a value;
                        // unlike the kV/mA counters, one field is enough.
                        if ((oTest.RatioFields.Ratio1 != NO_VALUE_DOUBLE) || (oTest.RatioFields.Ratio2 != NO_VALUE_DOUBLE) || (oTest.RatioFields.Ratio2 != NO_VALUE_DOUBLE))
                        {
                            iObsaroRatioTestCount++;
                        }
                    }
                }

            }
            return iObsaroRatioTestCount;
        }

        /// <summary>
        /// returns the number of LV_TTRatioTest
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetLVTTRTestCount(DtaSession oSession)
        {
            int iTestCount = 0;

            foreach (EWindingPairs ePair in Enum.GetValues(typeof(EWindingPairs)))
            {
                if (ePair == EWindingPairs.Undefined) { continue; }

                // Pairs whose getter returns null are skipped and add nothing.
                List<LV_TTRatioTest> lstLTttrTests = GetLVTTRatioTestList(oSession, ePair);

                if (lstLTttrTests != null)
                {
                    foreach (LV_TTRatioTest oTest in lstLTttrTests)
                    {
                        // All three of Ratio1, Ratio2 and Ratio3 are compared, and any one with a
                        // value counts the test once; e.g. a test with only Ratio3 filled adds 1.
                        if ((oTest.LV_TTRatioFields.Ratio1 != NO_VALUE_DOUBLE) || (oTest.LV_TTRatioFields.Ratio2 != NO_VALUE_DOUBLE) || (oTest.LV_TTRatioFields.Ratio3 != NO_VALUE_DOUBLE))
                        {
                            iTestCount++;
                        }
                    }
                }

            }
            return iTestCount;
        }

        /// <summary>
        /// returns the number of TurnsRatioTest
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetTurnsRatioTestCount(DtaSession oSession)
        {
            // Besides the TurnsRatio and CTTurnsRatio cases, ManualTestResultsExist reads this
            // count, so turns ratio data makes a manual test count as present.
            int iTurnsRatioTestCount = 0;

            foreach (EWindingPairs ePair in Enum.GetValues(typeof(EWindingPairs)))
            {
                if (ePair == EWindingPairs.Undefined) { continue; }

                // Pairs whose getter returns null are skipped.
                List<TurnsRatioTest> lstTurnsRatioTest = GetTurnsRatioTestList(oSession, ePair);

                if (lstTurnsRatioTest != null)
                {
                    foreach (TurnsRatioTest oTest in lstTurnsRatioTest)
                    {
                        // As with the Obsaro ratio count, Ratio2 is compared twice and Ratio3 is
                        // never looked at, so a test with only Ratio3 set gives 0.
                        if ((oTest.RatioFields.Ratio1 != NO_VALUE_DOUBLE) || (oTest.RatioFields.Ratio2 != NO_VALUE_DOUBLE) || (oTest.RatioFields.Ratio2 != NO_VALUE_DOUBLE))
                        {
                            iTurnsRatioTestCount++;
                        }
                    }
                }

            }
            return iTurnsRatioTestCount;
        }

        /// <summary>
        /// The sum over every winding pair except Undefined of the per-pair counts.
        /// </summary>
        public int GetVflrTestCount(DtaSession oSession)
        {
            int iVflrTestCount = 0;

            foreach (EWindingPairs ePair in Enum.GetValues(typeof(EWindingPairs)))
            {
                if (ePair == EWindingPairs.Undefined) { continue; }

                // Calls the per-pair overload below, which counts filled result rows rather than
                // tests.
                iVflrTestCount += GetVflrTestCount(oSession, ePair);
            }
            return iVflrTestCount;
        }

        /// <summary>
        /// Counts result rows, not tests: each phase A, B and C result whose mA passes FieldHasData
        /// adds 1. Example: one test with 2 filled phase A results, 1 in phase B and none in phase
        /// C gives 3. PhaseA, PhaseB and PhaseC and their result lists are read directly and must
        /// be non-null.
        /// </summary>
        public int GetVflrTestCount(DtaSession oSession, EWindingPairs eWindingPair)
        {

            List<VflrTest> vflrTestList = GetVflrTestList(oSession, eWindingPair);
            int iVflrTestCount = 0;
            if (vflrTestList != null)
            {
                foreach (VflrTest oVflrTest in vflrTestList)
                {
                    foreach (VflrResults oVflrResult in oVflrTest.PhaseA.VflrPhaseResults)
                    {
                        if (FieldHasData(oVflrResult.mA))
                            iVflrTestCount++;
                    }

                    foreach (VflrResults oVflrResult in oVflrTest.PhaseB.VflrPhaseResults)
                    {
                        if (FieldHasData(oVflrResult.mA))
                            iVflrTestCount++;
                    }

                    foreach (VflrResults oVflrResult in oVflrTest.PhaseC.VflrPhaseResults)
                    {
                        if (FieldHasData(oVflrResult.mA))
                            iVflrTestCount++;
                    }
                }

            }

            return iVflrTestCount;
        }

        /// <summary>
        /// returns the number of leakage reactance tests
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetLReactanceTestCount(DtaSession oSession)
        {
            int iTestCount = 0;

            foreach (EWindingPairs ePair in Enum.GetValues(typeof(EWindingPairs)))
            {
                if (ePair == EWindingPairs.Undefined) { continue; }

                // Four kinds of leakage reactance records are read for each pair: three-phase
                // equivalent, per-phase Hi, per-phase Lo and single phase. Each kind's list may be
                // null and then adds nothing.
                List<LR3PhaseEquiv> lstLReactanceTests = GetLR3PhaseEquivList(oSession, ePair);

                if (lstLReactanceTests != null)
                {
                    foreach (LR3PhaseEquiv oTest in lstLReactanceTests)
                    {
                        // An entry counts once if the Voltage of any of its three phases passes
                        // FieldHasData; e.g. an entry with only phase B filled still adds 1.
                        if ((FieldHasData(oTest.LREqTestA.LRResultsFields.Voltage)) || (FieldHasData(oTest.LREqTestB.LRResultsFields.Voltage)) || (FieldHasData(oTest.LREqTestC.LRResultsFields.Voltage)))
                        {
                            iTestCount++;
                        }
                    }
                }

                List<LRPerPhase> lstLReactanceHiTests = GetLRPerPhaseHiList(oSession, ePair);

                if (lstLReactanceHiTests != null)
                {
                    foreach (LRPerPhase oTest in lstLReactanceHiTests)
                    {
                        // The Hi and Lo per-phase lists use the same any-phase rule as the
                        // three-phase equivalent records.
                        if ((FieldHasData(oTest.LRTestA.LRResultsFields.Voltage)) || (FieldHasData(oTest.LRTestB.LRResultsFields.Voltage)) || (FieldHasData(oTest.LRTestC.LRResultsFields.Voltage)))
                        {
                            iTestCount++;
                        }
                    }
                }

                List<LRPerPhase> lstLReactanceLoTests = GetLRPerPhaseLoList(oSession, ePair);

                if (lstLReactanceLoTests != null)
                {
                    foreach (LRPerPhase oTest in lstLReactanceLoTests)
                    {
                        if ((FieldHasData(oTest.LRTestA.LRResultsFields.Voltage)) || (FieldHasData(oTest.LRTestB.LRResultsFields.Voltage)) || (FieldHasData(oTest.LRTestC.LRResultsFields.Voltage)))
                        {
                            iTestCount++;
                        }
                    }
                }

                List<LRSinglePhase> lstLReactanceSinglePhaseTests = GetLRSinglePhaseList(oSession, ePair);

                if (lstLReactanceSinglePhaseTests != null)
                {
                    foreach (LRSinglePhase oTest in lstLReactanceSinglePhaseTests)
                    {
                        // Single phase records have only phase A checked.
                        if ((FieldHasData(oTest.LRTestA.LRResultsFields.Voltage)))
                        {
                            iTestCount++;
                        }
                    }
                }
            }

            return iTestCount;
        }

        /// <summary>
        /// returns the number of SurgeArresterTest
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetSurgeArresterTestCount(DtaSession oSession)
        {
            List<SurgeArresterTest> lstSATests = oSession.Apparatus.SurgeArresterTests;
            int iSATestCount = 0;

            if (lstSATests != null)
            {
                foreach (SurgeArresterTest oSATest in lstSATests)
                {
                    // A surge arrester entry needs both TestkV and mA set.
                    if ((oSATest.TestkV != NO_VALUE_DOUBLE) && (oSATest.mA != NO_VALUE_DOUBLE))
                    {
                        iSATestCount++;
                    }
                }
            }
            return iSATestCount;
        }

        /// <summary>
        /// returns the number of InsulatingFluidTest
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetInsulatingFluidTestCount(DtaSession oSession)
        {
            int iInsulatingFluidTestCount = 0;

            List<InsulatingFluidTest> lstInsulatingFluidTest = oSession.Apparatus.InsulatingFluidTests;

            if (lstInsulatingFluidTest != null)
            {
                foreach (InsulatingFluidTest oTest in lstInsulatingFluidTest)
                {
                    // Insulating fluid entries also need both TestkV and mA; oil quality values
                    // are counted separately in GetInsulatingFluidOilQualityTestCount.
                    if ((oTest.TestkV != NO_VALUE_DOUBLE) && (oTest.mA != NO_VALUE_DOUBLE))
                    {
                        iInsulatingFluidTestCount++;
                    }
                }
            }
            return iInsulatingFluidTestCount;
        }

        /// <summary>
        /// returns the number of ConfigurablePowerFactorTest
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetConfigurablePowerFactorTestCount(DtaSession oSession)
        {
            // The configurable power factor list is read straight from Apparatus, and null gives
            // 0.
            List<ConfigurablePowerFactorTest> lstConfigurablePowerFactorTest = oSession.Apparatus.ConfigurablePowerFactorTests;
            int iConfigurablePowerFactorTestCount = 0;

            if (lstConfigurablePowerFactorTest != null)
            {
                foreach (ConfigurablePowerFactorTest oTest in lstConfigurablePowerFactorTest)
                {
                    if ((oTest.TestkV != NO_VALUE_DOUBLE) && (oTest.mA != NO_VALUE_DOUBLE))
                    {
                        iConfigurablePowerFactorTestCount++;
                    }
                }
            }
            return iConfigurablePowerFactorTestCount;
        }

        /// <summary>
        /// returns the number of ConfigurableContactResistanceTest
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetConfigurableContactResistanceTestCount(DtaSession oSession)
        {
            List<ContactResistanceTest> lstConfigurableContactResistance = oSession.Apparatus.ConfigurableContactResistanceTests;
            int iConfigurableContactResistanceCount = 0;

            if (lstConfigurableContactResistance != null)
            {
                foreach (ContactResistanceTest oTest in lstConfigurableContactResistance)
                {
                    // Contact resistance entries are judged by the same TestkV and mA pair as the
                    // power factor entries.
                    if ((oTest.TestkV != NO_VALUE_DOUBLE) && (oTest.mA != NO_VALUE_DOUBLE))
                    {
                        iConfigurableContactResistanceCount++;
                    }
                }
            }
            return iConfigurableContactResistanceCount;
        }

        /// <summary>
        /// returns the number of ManualTestConnections
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetManualTestConnectionCount(DtaSession oSession)
        {
            int iManualTestCount = 0;
            ManualTest oManualTest = oSession.Apparatus.ManualTest;

            if (oManualTest != null)
            {
                // ManualConnection is enumerated directly and must be non-null whenever the
                // ManualTest exists.
                foreach (ManualConnection oConn in oManualTest.ManualConnection)
                {
                    // A connection counts only when its InsulationResistancePi holds a value; no
                    // other field of the connection is looked at.
                    if (oConn.Fields.InsulationResistancePi != NO_VALUE_DOUBLE)
                    {
                        iManualTestCount++;
                    }
                }
            }

            return iManualTestCount;
        }

        /// <summary>
        /// get the number of ObsaroDCTests for a session
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetObsaroDCTestCount(DtaSession oSession)
        {
            List<ObsaroDCTest> lstDCTests = oSession.Apparatus.ObsaroDCTests;
            int iDCTestCount = 0;
            if (lstDCTests != null)
            {
                foreach (ObsaroDCTest dcTest in lstDCTests)
                {
                    // A DC test needs TestkV plus either mA or mA_2, so a test with only the
                    // second current filled still counts.
                    if (dcTest.TestkV != NO_VALUE_DOUBLE)
                    {
                        if ((dcTest.mA != NO_VALUE_DOUBLE) || (dcTest.mA_2 != NO_VALUE_DOUBLE))
                        {
                            iDCTestCount++;
                        }
                    }
                }
            }

            return iDCTestCount;
        }

        /// <summary>
        /// returns the number of ManualTests
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetManualTestCount(DtaSession oSession)
        {
            int iManualTestCount = 0;

            // Switches on the model's ApparatusType, not on oSession.Apparatus, so every session
            // is counted by the model's apparatus kind.
            switch (this.ApparatusType)
            {
                case EApparatus.TwoWindingTransformer:
                    {
                        // The manual test itself adds 0 or 1, however many of its parts have data;
                        // oil quality entries are then added one each. Example: manual data
                        // present plus 2 filled oil quality entries give 3.
                        iManualTestCount = ManualTestResultsExist(oSession) ? 1 : 0;
                        iManualTestCount += GetInsulatingFluidOilQualityTestCount(oSession);
                    }
                    break;

                case EApparatus.VoltageRegulator:
                    {
                        iManualTestCount = ManualTestResultsExist(oSession) ? 1 : 0;
                        // Vacuum bottle results add a second 0 or 1. The helper casts the
                        // apparatus to VoltageRegulator, and this case is the only place in this
                        // class that calls it.
                        iManualTestCount += ManualVacuumBottleTestResultsExist(oSession) ? 1 : 0;
                    }
                    break;

                case EApparatus.A_T_Wye:
                case EApparatus.A_T_Delta:
                    {
                        iManualTestCount = ManualTestResultsExist(oSession) ? 1 : 0;
                        // Winding resistance entries are added one each on top of the 0 or 1 for
                        // the manual test.
                        iManualTestCount += GetManualWindingResistanceTestCount(oSession);
                    }
                    break;

                case EApparatus.Reactor:
                case EApparatus.Generator:
                case EApparatus.RotatingMachinery:
                case EApparatus.Bushing:
                case EApparatus.PotentialTransformer:
                case EApparatus.CouplingCapacitor:
                    {
                        iManualTestCount = ManualTestResultsExist(oSession) ? 1 : 0;
                    }
                    break;

                // These kinds, and any kind not listed, have no manual count and return 0.
                case EApparatus.CurrentTransformer:
                case EApparatus.SurgeArrester:
                case EApparatus.CapacitorBank:
                case EApparatus.Capacitor:
                case EApparatus.CoilContactor:
                case EApparatus.CoilBreaker:
                    break;

                default:
                    break;
            }

            return iManualTestCount;
        }

        /// <summary>
        /// True when a ManualTest exists and any of these holds: turns ratio count above 0, a
        /// connection with a Pi value, or CgmOhms or CgVolts set. A null ManualTest gives false
        /// even when turns ratio data exists, because that check comes first.
        /// </summary>
        public bool ManualTestResultsExist(DtaSession oSession)
        {
            ManualTest oTest = oSession.Apparatus.ManualTest;

            if (oTest == null) { return false; }

            if (GetTurnsRatioTestCount(oSession) > 0) { return true; }
            if (GetManualTestConnectionCount(oSession) > 0) { return true; }
            if ((oTest.CgmOhms != NO_VALUE_DOUBLE) || (oTest.CgVolts != NO_VALUE_DOUBLE)) { return true; }

            return false;
        }

        /// <summary>
        /// Casts the apparatus to VoltageRegulator without a type test, so any other apparatus
        /// throws InvalidCastException. A value in any one of kV, the three currents or the time is
        /// enough to return true.
        /// </summary>
        public bool ManualVacuumBottleTestResultsExist(DtaSession oSession)
        {
            ManualVacuumBottleTest oTest = ((VoltageRegulator)oSession.Apparatus).VacuumBottleTest;

            if (oTest == null) { return false; }

            if ((oTest.VacKv != NO_VALUE_DOUBLE) || (oTest.VacMa1 != NO_VALUE_DOUBLE) || (oTest.VacMa2 != NO_VALUE_DOUBLE) || (oTest.VacMa3 != NO_VALUE_DOUBLE) || (oTest.VacTime != NO_VALUE_DOUBLE)) { return true; }

            return false;
        }


        /// <summary>
        /// returns the number of InsulatingFluidOilQualityTests
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetInsulatingFluidOilQualityTestCount(DtaSession oSession)
        {
            int iManualQualityTestCount = 0;
            List<InsulatingFluidOilQuality> lstOilQualityTest = oSession.Apparatus.InsulatingFluidOilQuality;

            if (lstOilQualityTest != null)
            {
                foreach (InsulatingFluidOilQuality oilQualityTest in lstOilQualityTest)
                {
                    // An entry counts when any one numeric field holds a value or Color is
                    // non-empty. Color must be non-null because its Length is read.
                    if ((oilQualityTest.ASTMd1816 != NO_VALUE_DOUBLE) ||
                        (oilQualityTest.ASTMd877 != NO_VALUE_DOUBLE) ||
                        (oilQualityTest.IFT != NO_VALUE_DOUBLE) ||
                        (oilQualityTest.NeutralNum != NO_VALUE_DOUBLE) ||
                        (oilQualityTest.PartPerMl != NO_VALUE_DOUBLE) ||
                        (oilQualityTest.PercentPf100c != NO_VALUE_DOUBLE) ||
                        (oilQualityTest.PercentPf25c != NO_VALUE_DOUBLE) ||
                        (oilQualityTest.SpecificGravity != NO_VALUE_DOUBLE) ||
                        (oilQualityTest.WaterContent != NO_VALUE_DOUBLE) ||
                        (oilQualityTest.Color.Length > 0))
                    {
                        iManualQualityTestCount++;
                    }
                }
            }
            return iManualQualityTestCount;
        }

        /// <summary>
        /// returns the number of Visual inspection
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetVisualInspectionCount(DtaSession oSession)
        {
            int iInspectionCount = 0;

            if (oSession.Apparatus is RotatingMachinery)
            {
                // Only checked items count. VisualInspectionList is enumerated directly and must
                // be non-null.
                foreach (VisualInspection item in ((RotatingMachinery)oSession.Apparatus).VisualInspectionList)
                {
                    if (item.Checked)
                        iInspectionCount++;
                }
            }
            return iInspectionCount;
        }

        /// <summary>
        /// returns the number of breaker manual tests
        /// </summary>
        /// <param name="oSession"></param>
        /// <returns></returns>
        public int GetBreakerManualTestCount(DtaSession oSession)
        {
            int iCount = 0;
            // Sums five per-field counters. The Breaker check here guards the helpers that read
            // oSession.Breaker without their own type test. Example: 2 IR fields, 3 CR fields, no
            // gas, 1 HP field and 1 oil quality entry give 7.
            if (oSession.Apparatus is Breaker)
            {
                iCount = GetBreakerInsulationResistanceTestCount(oSession);
                iCount += GetBreakerContactResistanceTestCount(oSession);
                iCount += GetBreakerGasTestCount(oSession);
                iCount += GetBreakerHPTestCount(oSession);
                iCount += GetInsulatingFluidOilQualityTestCount(oSession);
            }

            return iCount;
        }

        /// <summary>
        /// Counts IR fields with any of MegOhms, Volts, T1, T2 or Pi set. It reads oSession.Breaker
        /// directly and relies on the caller's Breaker check.
        /// </summary>
        private int GetBreakerInsulationResistanceTestCount(DtaSession oSession)
        {
            int count = 0;
            BreakerInsulationTest test = oSession.Breaker.InsulationTest;

            if (test != null)
            {
                foreach (BreakerInsulationResistanceField field in test.IRFields)
                {
                    if ((field.MegOhms != NO_VALUE_DOUBLE) || (field.Volts != NO_VALUE_DOUBLE) || (field.T1 != NO_VALUE_DOUBLE) ||
                        (field.T2 != NO_VALUE_DOUBLE) || (field.Pi != NO_VALUE_DOUBLE))
                    {
                        count++;
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// Each contact resistance field counts when MicroOhms holds a value, and a null test gives
        /// 0.
        /// </summary>
        private int GetBreakerContactResistanceTestCount(DtaSession oSession)
        {
            int count = 0;
            BreakerContactResistanceTest test = oSession.Breaker.ContactResistanceTest;

            if (test != null)
            {
                foreach (BreakerContactResistanceField field in test.CRFields)
                {
                    if (field.MicroOhms != NO_VALUE_DOUBLE)
                    {
                        count++;
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// A gas field counts when any of Pressure, Moisture or DewPoint holds a value.
        /// </summary>
        private int GetBreakerGasTestCount(DtaSession oSession)
        {
            int count = 0;
            BreakerGasTest test = oSession.Breaker.GasTest;

            if (test != null)
            {
                foreach (BreakerGasField field in test.GasFields)
                {
                    if ((field.Pressure != NO_VALUE_DOUBLE) || (field.Moisture != NO_VALUE_DOUBLE) || (field.DewPoint != NO_VALUE_DOUBLE))
                    {
                        count++;
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// Unlike the other private breaker counters, this one repeats the Breaker check, so on its
        /// own it gives 0 for any other apparatus.
        /// </summary>
        private int GetBreakerHPTestCount(DtaSession oSession)
        {
            int count = 0;

            if ((oSession.Apparatus is Breaker) && (oSession.Breaker.HighPotTest != null))
            {
                foreach (BreakerHighPotentialField field in oSession.Breaker.HighPotTest.HPFields)
                {
                    if ((field.MicroAmps != NO_VALUE_DOUBLE) || (field.AC != NO_VALUE_DOUBLE) || (field.DC != NO_VALUE_DOUBLE))
                    {
                        count++;
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// Sums five rotating machinery manual counters, for RotatingMachinery only; other
        /// apparatus gives 0.
        /// </summary>
        public int GetRMManualTestCount(DtaSession oSession)
        {
            int iCount = 0;
            if (oSession.Apparatus is RotatingMachinery)
            {
                iCount = GetRMInsulationResistanceTestCount(oSession);
                iCount += GetDielectricAbsorptionTestCount(oSession);
                iCount += GetRMElecMagProbeTestCount(oSession);
                iCount += GetRMHighPotentialTestCount(oSession);
                iCount += GetRMWindingResistanceTestCount(oSession);
            }
            return iCount;
        }

    }
}
