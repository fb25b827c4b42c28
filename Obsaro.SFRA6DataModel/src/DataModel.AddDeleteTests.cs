/*
 * Adds, removes, looks up and counts test records and tap-changer nameplates held in the data
 * model's sessions. Most list operations act on the current session's apparatus through
 * CurrentSessionApparatus or CurrentDtaSession. Several getters have a parameterless overload that
 * passes the current session to a session-taking overload. Every delete-by-index method catches
 * the ArgumentOutOfRangeException thrown by List.RemoveAt and logs it instead of rethrowing, so a
 * stale index leaves the list unchanged. Tap-changer usage is counted by walking every session and
 * every test kind and matching on the nameplate's Id Guid.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.Units;
using log4net;
using log4net.Config;

namespace Obsaro.SFRA6DataModel
{
    public partial class DataModel
    {
        #region Tapchanger Nameplate

        /// <summary>
        /// Gets the dETC List.
        /// </summary>
        public List<TapChangerNameplate> GetDETCList()
        {
            // Always returns a newly created list, so a null nameplate list or one with no DETC
            // entries gives an empty result rather than null, and changing the returned list's
            // membership does not alter the model's nameplate list.
            List<TapChangerNameplate> oDETCSet = new List<TapChangerNameplate>();
            List<TapChangerNameplate> oTapChangerNameplateList = GetTapChangerNameplateList();
            if (oTapChangerNameplateList != null)
            {
                foreach (TapChangerNameplate oTapChangerNameplate in oTapChangerNameplateList)
                {
                    // Only nameplates whose TapChangerType is DETC are kept, in the order they
                    // appear in the source list; LTC and any other types are skipped.
                    if (oTapChangerNameplate.TapChangerType == ETapChangerType.DETC)
                    {

                        oDETCSet.Add(oTapChangerNameplate);

                    }
                }
            }
            return oDETCSet;
        }

        /// <summary>
        /// Gets the LTC list. An apparatus can have multiple LTCs defined.
        /// </summary>
        /// <returns>LTC nameplates defined for the apparatus</returns>
        public List<TapChangerNameplate> GetLTCList()
        {
            // EWinding.Undefined acts as a wildcard in the overload below, so this returns every
            // LTC regardless of the winding it is on.
            return GetLTCList(EWinding.Undefined);
        }

        /// <summary>
        /// Gets the LTC list for a specific winding. An apparatus may have LTCs defined for more than one winding.
        /// </summary>
        public List<TapChangerNameplate> GetLTCList(EWinding eWinding)
        {
            // As with the DETC list, the result is a new list that is empty rather than null when
            // nothing matches or the source list is null.
            List<TapChangerNameplate> oLTCSet = new List<TapChangerNameplate>();
            List<TapChangerNameplate> oTapChangerNameplateList = GetTapChangerNameplateList();

            if (oTapChangerNameplateList != null)
            {
                foreach (TapChangerNameplate oTapChangerNameplate in oTapChangerNameplateList)
                {
                    if (oTapChangerNameplate.TapChangerType == ETapChangerType.LTC)
                    {
                        // Undefined matches all windings; otherwise the nameplate's Winding must
                        // equal the requested one. Example: with LTCs on High and Low,
                        // GetLTCList(EWinding.Low) returns only the Low one, while GetLTCList()
                        // returns both.
                        if (EWinding.Undefined == eWinding || eWinding == oTapChangerNameplate.Winding)
                        {
                            oLTCSet.Add(oTapChangerNameplate);
                        }
                    }
                }
            }

            return oLTCSet;
        }

        [Obsolete("use GetLTCList(EWinding eWinding). An apparatus may be defined with more than one LTC.")]
        public TapChangerNameplate GetLTCTapChanger()
        {
            // Returns the first LTC in list order and ignores any further LTCs; returns null when
            // the list is null or holds no LTC.
            List<TapChangerNameplate> oTapChangerNameplateList = GetTapChangerNameplateList();
            if (oTapChangerNameplateList != null)
            {
                foreach (TapChangerNameplate oTapChangerNameplate in oTapChangerNameplateList)
                {
                    if (oTapChangerNameplate.TapChangerType == ETapChangerType.LTC)
                    {
                        return oTapChangerNameplate;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the tap-changer list straight from Nameplate, not through
        /// GetTapChangerNameplateList, and returns the Id of the first entry of the requested type.
        /// Returns Guid.Empty when nothing matches or when Nameplate is none of the listed types,
        /// because the list then stays the empty one created below.
        /// </summary>
        private Guid GetTCId(ETapChangerType eType)
        {
            Guid oGuid = Guid.Empty;
            List<TapChangerNameplate> oTapChangerNameplateList = new List<TapChangerNameplate>();

            // These are exact runtime-type comparisons, so a subclass of one of these nameplate
            // types does not match and yields Guid.Empty. Nameplate must be non-null, since
            // GetType is called on it.
            if ((Nameplate.GetType() == typeof(AutoTransformerNameplate)) ||
                (Nameplate.GetType() == typeof(TwoWindingNameplate)) ||
                (Nameplate.GetType() == typeof(ThreeWindingNameplate)) ||
                (Nameplate.GetType() == typeof(DryTypeNameplate)))
            {
                // The four transformer kinds are read through the shared TransformerNameplate
                // cast, so one branch covers all of them.
                oTapChangerNameplateList = ((TransformerNameplate)Nameplate).TapChangerNameplateList;
            }
            else if (Nameplate.GetType() == typeof(VoltageRegulatorNameplate))
            {
                oTapChangerNameplateList = ((VoltageRegulatorNameplate)Nameplate).TapChangerNameplateList;
            }

            foreach (TapChangerNameplate oTapChangerNameplate in oTapChangerNameplateList)
            {
                // The break keeps the first match in list order, so with two tap changers of the
                // same type only the earlier one's Id is returned.
                if (oTapChangerNameplate.TapChangerType == eType)
                {
                    oGuid = oTapChangerNameplate.Id;
                    break;
                }
            }

            return oGuid;

        }
        #endregion

        #region Tapchanger References

        /// <summary>
        /// Counts the tests, across all sessions, that reference this tap changer at an active
        /// position. A test adds one when Find returns a reference whose Position differs from
        /// ETapDefaultIndex.NotActive; a reference that is present but set to NotActive is ignored.
        /// Example: two sessions, each holding one exciting test at position 3 and one SFRA test at
        /// NotActive, give a count of 2.
        /// </summary>
        public int GetTapChangerReferenceTestCount(TapChangerNameplate oTapChangerNameplate)
        {
            int iCount = 0;
            // Matching is by Id alone, so the nameplate must be non-null, and any reference
            // holding that Guid counts, whichever nameplate object the caller passed.
            Guid oGuid = oTapChangerNameplate.Id;

            // Every session in the model is scanned, not only the current one, so tests in earlier
            // sessions keep contributing to the count.
            foreach (DtaSession oDtaSession in DtaSession)
            {
                // Each test list is null-checked before iterating; a null list contributes zero.
                List<ExcitingTest> oExcitingTestSet = oDtaSession.Apparatus.ExcitingTests;
                if (oExcitingTestSet != null)
                {
                    foreach (ExcitingTest oExcitingTest in oExcitingTestSet)
                    {
                        TapChangerRefFields oTCRefFields = oExcitingTest.TapChangers.Find(oGuid);
                        // Position is compared as an int against the underlying value of
                        // NotActive, because the enum is cast to int.
                        if ((oTCRefFields != null) && (oTCRefFields.Position != (int)ETapDefaultIndex.NotActive)) { iCount++; }
                    }
                }

                // Standard and custom SFRA tests and manual winding resistance tests follow the
                // same pattern, with references held directly on the test.
                List<SFRAStandardTest> oSFRAStandardTestSet = oDtaSession.Apparatus.SFRAStandardTestList;
                if (oSFRAStandardTestSet != null)
                {
                    foreach (SFRAStandardTest oSFRAStandardTest in oSFRAStandardTestSet)
                    {
                        TapChangerRefFields oTCRefFields = oSFRAStandardTest.TapChangers.Find(oGuid);
                        if ((oTCRefFields != null) && (oTCRefFields.Position != (int)ETapDefaultIndex.NotActive)) { iCount++; }
                    }
                }

                List<SFRACustomTest> oSFRACustomTestSet = oDtaSession.Apparatus.SFRACustomTestList;
                if (oSFRACustomTestSet != null)
                {
                    foreach (SFRACustomTest oSFRACustomTest in oSFRACustomTestSet)
                    {
                        TapChangerRefFields oTCRefFields = oSFRACustomTest.TapChangers.Find(oGuid);
                        if ((oTCRefFields != null) && (oTCRefFields.Position != (int)ETapDefaultIndex.NotActive)) { iCount++; }
                    }
                }

                List<ManualWindingResistanceTest> oManWinResistanceTestSet = oDtaSession.Apparatus.ManualWindingResistanceTests;
                if (oManWinResistanceTestSet != null)
                {
                    foreach (ManualWindingResistanceTest oManWinResistanceTest in oManWinResistanceTestSet)
                    {
                        TapChangerRefFields oTCRefFields = oManWinResistanceTest.TapChangers.Find(oGuid);
                        if ((oTCRefFields != null) && (oTCRefFields.Position != (int)ETapDefaultIndex.NotActive)) { iCount++; }
                    }
                }

                // Ratio tests are stored per winding pair, so every EWindingPairs value except
                // Undefined is queried through the session-taking getters, and all three ratio
                // test kinds are checked under each pair.
                foreach (EWindingPairs e in Enum.GetValues(typeof(EWindingPairs))) if (e != EWindingPairs.Undefined)
                    {
                        List<ObsaroRatioTest> oDoubleTurnsRatioTestSet = GetObsaroRatioTestList(oDtaSession, e);
                        if (oDoubleTurnsRatioTestSet != null)
                        {
                            foreach (ObsaroRatioTest oDoubleTurnsRatioTest in oDoubleTurnsRatioTestSet)
                            {
                                // Null entries inside a ratio test list are skipped rather than
                                // dereferenced.
                                if (oDoubleTurnsRatioTest != null)
                                {
                                    // Ratio tests hold their tap-changer references inside
                                    // RatioFields rather than on the test itself.
                                    TapChangerRefFields oTCRefFields = oDoubleTurnsRatioTest.RatioFields.TapChangers.Find(oGuid);
                                    if ((oTCRefFields != null) && (oTCRefFields.Position != (int)ETapDefaultIndex.NotActive)) { iCount++; }
                                }
                            }
                        }

                        List<TurnsRatioTest> oTurnsRatioTestSet = GetTurnsRatioTestList(oDtaSession, e);
                        if (oTurnsRatioTestSet != null)
                        {
                            foreach (TurnsRatioTest oTurnsRatioTest in oTurnsRatioTestSet)
                            {
                                if (oTurnsRatioTest != null)
                                {
                                    TapChangerRefFields oTCRefFields = oTurnsRatioTest.RatioFields.TapChangers.Find(oGuid);
                                    if ((oTCRefFields != null) && (oTCRefFields.Position != (int)ETapDefaultIndex.NotActive)) { iCount++; }
                                }
                            }
                        }

                        List<LV_TTRatioTest> oLV_TTRatioTestSet = GetLVTTRatioTestList(oDtaSession, e);
                        if (oLV_TTRatioTestSet != null)
                        {
                            foreach (LV_TTRatioTest oLV_TTRatioTest in oLV_TTRatioTestSet)
                            {
                                if (oLV_TTRatioTest != null)
                                {
                                    // LV-TT tests hold their references in LV_TTRatioFields
                                    // instead of RatioFields.
                                    TapChangerRefFields oTCRefFields = oLV_TTRatioTest.LV_TTRatioFields.TapChangers.Find(oGuid);
                                    if ((oTCRefFields != null) && (oTCRefFields.Position != (int)ETapDefaultIndex.NotActive)) { iCount++; }
                                }
                            }
                        }
                    }

                // M7 winding resistance tests are stored per winding, so every winding except
                // Undefined is queried; GetM7WindingResistanceTestList returns null for a winding
                // whose test group is absent, and the null check below covers that.
                foreach (EWinding e in Enum.GetValues(typeof(EWinding))) if (e != EWinding.Undefined)
                    {
                        List<M7WindingResistanceTest> oM7WindRestTestSet = GetM7WindingResistanceTestList(oDtaSession, e);
                        if (oM7WindRestTestSet != null)
                        {
                            foreach (M7WindingResistanceTest oM7WindResTest in oM7WindRestTestSet)
                            {
                                if (oM7WindResTest != null)
                                {
                                    TapChangerRefFields oTCRefFields = oM7WindResTest.TapChangers.Find(oGuid);
                                    if ((oTCRefFields != null) && (oTCRefFields.Position != (int)ETapDefaultIndex.NotActive)) { iCount++; }
                                }
                            }
                        }
                    }

            }

            return iCount;

        }

        /// <summary>
        /// Counts L-reactance nameplates that hold any reference to the tap changer, whatever its
        /// position, unlike the test count above, which skips NotActive positions. A shunt reactor
        /// always yields zero here.
        /// </summary>
        public int GetLRTapChangerReferenceCount(TapChangerNameplate oTapChangerNameplate)
        {
            Guid oTapChangerGuid = oTapChangerNameplate.Id;
            int iCount = 0;
            if (ApparatusType != EApparatus.etShuntReactor)
            {
                // Unlike the test loop above, this passes every EWindingPairs value to
                // GetLRNameplateList, Undefined included.
                foreach (EWindingPairs e in Enum.GetValues(typeof(EWindingPairs)))
                {
                    List<LReactanceNameplate> oLRatedSet = GetLRNameplateList(e);
                    if (oLRatedSet != null)
                    {
                        foreach (LReactanceNameplate oLRated in oLRatedSet)
                        {
                            if (oLRated != null)
                            {
                                TapChangerRefFields oTCRatedFields = oLRated.TapChangers.Find(oTapChangerGuid);
                                if (oTCRatedFields != null) { iCount++; }
                            }
                        }
                    }
                }
            }
            return iCount;
        }

        /// <summary>
        /// Sum of test references and L-reactance nameplate references. Example: 2 active test
        /// references plus 1 nameplate reference returns 3.
        /// </summary>
        public int GetTapChangerReferenceCount(TapChangerNameplate oTapChangerNameplate)
        {
            int iCount = GetTapChangerReferenceTestCount(oTapChangerNameplate);
            iCount += GetLRTapChangerReferenceCount(oTapChangerNameplate);
            return iCount;
        }
        #endregion

        #region Windings

        /// <summary>
        /// Maps a winding pair to its first-named winding: HighToLow and HighToTertiary give High,
        /// LowToTertiary gives Low, and any other value, including Undefined, gives Undefined.
        /// </summary>
        public static EWinding GetWinding1FromWindingPair(EWindingPairs eWindingPair)
        {
            switch (eWindingPair)
            {
                case EWindingPairs.HighToLow:
                case EWindingPairs.HighToTertiary:
                    return EWinding.High;
                case EWindingPairs.LowToTertiary:
                    return EWinding.Low;
                default:
                    return EWinding.Undefined;
            }
        }

        /// <summary>
        /// Maps a winding pair to its second-named winding: HighToLow gives Low, and both Tertiary
        /// pairs give Tertiary. Together with the method above, HighToTertiary splits into High and
        /// Tertiary.
        /// </summary>
        public static EWinding GetWinding2FromWindingPair(EWindingPairs eWindingPair)
        {
            switch (eWindingPair)
            {
                case EWindingPairs.HighToLow:
                    return EWinding.Low;
                case EWindingPairs.HighToTertiary:
                case EWindingPairs.LowToTertiary:
                    return EWinding.Tertiary;
                default:
                    return EWinding.Undefined;
            }
        }
        #endregion

        #region Contact Resistance Tests

        public List<ContactResistanceTest> GetConfigurableContactResistanceTests()
        {
            // Reads CurrentDtaSession, so a current session must be set before calling.
            return GetConfigurableContactResistanceTests(CurrentDtaSession);
        }

        /// <summary>
        /// Returns the apparatus's own ConfigurableContactResistanceTests list reference rather
        /// than a copy, so callers that add or remove entries change the model. When that list is
        /// empty, BuildDefaultContactResistanceTestList is called on the apparatus, with the
        /// apparatus passed as its argument.
        /// </summary>
        public List<ContactResistanceTest> GetConfigurableContactResistanceTests(DtaSession oSession)
        {
            List<ContactResistanceTest> oConfigurableContactResistanceTestList;
            oConfigurableContactResistanceTestList = oSession.Apparatus.ConfigurableContactResistanceTests;

            // Count is read with no null check, so the apparatus must supply a non-null list.
            if (oConfigurableContactResistanceTestList.Count == 0)
            {
                oSession.Apparatus.BuildDefaultContactResistanceTestList(oSession.Apparatus);
            }

            return oConfigurableContactResistanceTestList;
        }

        /// <summary>
        /// A new test on a Breaker gets ELV1 and MLVN set and Phase A selected; on any other
        /// apparatus the test keeps its constructor defaults.
        /// </summary>
        public void AddConfigurableContactResistanceTest()
        {
            ContactResistanceTest oTest = new ContactResistanceTest();

            if (this.CurrentDtaSession.Apparatus is Breaker)
            {
                oTest.ELV1 = true;
                oTest.MLVN = true;
                oTest.Phase = EPhaseDesignations.PhaseA;
            }

            // Appended at the end, so the new test sits at index Count-1 for the delete-by-index
            // method below.
            this.CurrentSessionApparatus.ConfigurableContactResistanceTests.Add(oTest);
        }

        /// <summary>
        /// The index is zero-based. A negative index, or one at or beyond Count, makes RemoveAt
        /// throw ArgumentOutOfRangeException, which is logged through s_oLog and swallowed, leaving
        /// the list unchanged. Example: with 2 tests, index 2 logs an error and removes nothing.
        /// </summary>
        public void DeleteConfigurableContactResistanceTest(int ixTestIndex)
        {
            List<ContactResistanceTest> oConfigurableContactResistanceTestList;
            oConfigurableContactResistanceTestList = this.CurrentSessionApparatus.ConfigurableContactResistanceTests;

            try
            {
                oConfigurableContactResistanceTestList.RemoveAt(ixTestIndex);
            }
            catch (ArgumentOutOfRangeException)
            {
                s_oLog.Error("Attempted to delete non-existant ConfigurableContactResistance Test[" + ixTestIndex + "]");
            }
        }
        #endregion

        #region Insulating Fluid Tests

        public void AddInsulatingFluidTest()
        {
            InsulatingFluidTest oInsulatingFluidTest = new InsulatingFluidTest();
            // Every new insulating fluid test starts with RequestedTestkV set to 10 before it is
            // appended to the current apparatus.
            oInsulatingFluidTest.RequestedTestkV = 10;

            List<InsulatingFluidTest> oInsulatingFluidTestList;
            oInsulatingFluidTestList = this.CurrentSessionApparatus.InsulatingFluidTests;

            oInsulatingFluidTestList.Add(oInsulatingFluidTest);
        }

        /// <summary>
        /// Uses the same index rule as the other index deletes: out-of-range indexes are logged,
        /// not thrown.
        /// </summary>
        public void DeleteInsulatingFluidTest(int iInsulatingFluidTestIndex)
        {
            List<InsulatingFluidTest> oInsulatingFluidTestList;
            oInsulatingFluidTestList = this.CurrentSessionApparatus.InsulatingFluidTests;

            try
            {
                oInsulatingFluidTestList.RemoveAt(iInsulatingFluidTestIndex);
            }
            catch (ArgumentOutOfRangeException)
            {
                s_oLog.Error("Attempted to delete non-existant InsulatingFluidTest[" + iInsulatingFluidTestIndex + "]");
            }
        }
        #endregion

        #region Surge Arrester Tests

        /// <summary>
        /// Unlike most Add methods here, this one returns the new test. Both ratings start Unrated,
        /// and the circuit description starts at GSTgComTesterGSMeas.
        /// </summary>
        public SurgeArresterTest AddSurgeArresterTest()
        {
            SurgeArresterTest oSurgeArresterTest = new SurgeArresterTest();
            oSurgeArresterTest.ExpertSystemRating = ETestRatings.Unrated;
            oSurgeArresterTest.TesterRating = ETestRatings.Unrated;
            oSurgeArresterTest.M4CircuitDescription = ECircuitDescription.GSTgComTesterGSMeas;

            List<SurgeArresterTest> oSurgeArresterTestList;
            oSurgeArresterTestList = this.CurrentSessionApparatus.SurgeArresterTests;

            oSurgeArresterTestList.Add(oSurgeArresterTest);

            return oSurgeArresterTest;

        }

        /// <summary>
        /// List.Remove uses the element's Equals, which is reference equality unless
        /// SurgeArresterTest overrides it, and removes only the first match; a test that is not in
        /// the list leaves it unchanged.
        /// </summary>
        public void DeleteSurgeArresterTest(SurgeArresterTest oTest)
        {
            List<SurgeArresterTest> oSurgeArresterTestList;
            oSurgeArresterTestList = this.CurrentSessionApparatus.SurgeArresterTests;

            oSurgeArresterTestList.Remove(oTest);

        }

        public void DeleteSurgeArresterTest(int iSurgeArresterTestIndex)
        {
            List<SurgeArresterTest> oSurgeArresterTestList;
            oSurgeArresterTestList = this.CurrentSessionApparatus.SurgeArresterTests;

            try
            {
                oSurgeArresterTestList.RemoveAt(iSurgeArresterTestIndex);
            }
            catch (ArgumentOutOfRangeException)
            {
                s_oLog.Error("Attempted to delete non-existant SurgeArresterTest[" + iSurgeArresterTestIndex + "]");
            }
        }

        /// <summary>
        /// Sorts the given apparatus's list in place, which may belong to any session, using an
        /// ArresterTestComparer built with this model. List.Sort is not stable, so tests the
        /// comparer calls equal may swap places.
        /// </summary>
        public void SortSurgeArresterTests(Apparatus oApparatus)
        {
            ArresterTestComparer oSorter = new ArresterTestComparer(this);
            oApparatus.SurgeArresterTests.Sort(oSorter);
        }
        #endregion

        #region Obsaro Ratio Ratio Tests

        /// <summary>
        /// Builds a ratio test for the pair and sets each tap-changer reference to that tap
        /// changer's StepsDown position. It then calls InitializeObsaroTTRNameplateValues on a
        /// TurnsRatioSetupHelper and copies RequestedTestkV from the last existing test for the
        /// same pair before appending. Example: if the pair's list ends with a test at 12, the new
        /// test also requests 12; with an empty list it keeps whatever the constructor and helper
        /// set.
        /// </summary>
        public void AddObsaroRatioTest(EWindingPairs eWindingPair)
        {
            ObsaroRatioTest oObsaroRatioTest = new ObsaroRatioTest(true);

            // Set the references to the currently selected LTC
            oObsaroRatioTest.RatioFields.TapChangers = BuildTapChangerReferences(eWindingPair);
            // Each reference's TCId is resolved through FindTapChanger, and that nameplate's
            // StepsDown becomes the starting Position.
            foreach (TapChangerRefFields oTapChangerRef in oObsaroRatioTest.RatioFields.TapChangers.References)
            {
                TapChangerNameplate oTC = FindTapChanger(oTapChangerRef.TCId);
                oTapChangerRef.Position = oTC.StepsDown;
            }

            TurnsRatioSetupHelper oTurnsRatioTestHelper = new TurnsRatioSetupHelper(this);
            oTurnsRatioTestHelper.InitializeObsaroTTRNameplateValues(oObsaroRatioTest, eWindingPair);
            List<ObsaroRatioTest> oObsaroRatioTestList = GetObsaroRatioTestList(eWindingPair);

            // The RequestedTestkV copy runs after the helper, so it overrides any value the helper
            // assigned.
            int iCount = oObsaroRatioTestList.Count;
            if (iCount > 0)
            {
                ObsaroRatioTest oLastTest = oObsaroRatioTestList[iCount - 1];
                oObsaroRatioTest.RatioFields.RequestedTestkV = oLastTest.RatioFields.RequestedTestkV;
            }
            // The new test is appended only after the copy, so the element read above is still the
            // previous test.
            oObsaroRatioTestList.Add(oObsaroRatioTest);
        }


        /// <summary>
        /// Deletes the obsaro ratio test.
        /// </summary>
        /// <param name="iObsaroRatioTestIndex">Index of the obsaro ratio test.</param>
        /// <param name="eWindingPair">The winding pair.</param>
        public void DeleteObsaroRatioTest(int iObsaroRatioTestIndex, EWindingPairs eWindingPair)
        {
            // The list comes from GetObsaroRatioTestList for the pair, so the index counts within
            // that pair only, not across all ratio tests.
            List<ObsaroRatioTest> oObsaroRatioTestList;
            oObsaroRatioTestList = GetObsaroRatioTestList(eWindingPair);
            try
            {
                oObsaroRatioTestList.RemoveAt(iObsaroRatioTestIndex);
            }
            catch (ArgumentOutOfRangeException)
            {
                s_oLog.Error("Attempted to delete non-existant ObsaroRatioTest[" + iObsaroRatioTestIndex + "]");
            }
        }
        #endregion

        #region LV-TT

        /// <summary>
        /// Adds the LVTT ratio test.
        /// </summary>
        /// <param name="eWindingPair">The winding pair.</param>
        public void AddLVTTRatioTest(EWindingPairs eWindingPair)
        {
            // Follows the same steps as AddObsaroRatioTest, but uses LV_TTRatioFields and
            // InitializeLVTTRNameplateValues; the previous test's RequestedTestkV is again copied
            // after the helper runs, so it overrides the helper's value.
            LV_TTRatioTest oLVTTRatioTest = new LV_TTRatioTest();

            // Set the references to the currently selected LTC
            oLVTTRatioTest.LV_TTRatioFields.TapChangers = BuildTapChangerReferences(eWindingPair);
            foreach (TapChangerRefFields oTapChangerRef in oLVTTRatioTest.LV_TTRatioFields.TapChangers.References)
            {
                TapChangerNameplate oTC = FindTapChanger(oTapChangerRef.TCId);
                oTapChangerRef.Position = oTC.StepsDown;
            }

            TurnsRatioSetupHelper oTurnsRatioTestHelper = new TurnsRatioSetupHelper(this);
            oTurnsRatioTestHelper.InitializeLVTTRNameplateValues(oLVTTRatioTest, eWindingPair);
            List<LV_TTRatioTest> oLVTTRatioTestList = GetLVTTRatioTestList(eWindingPair);

            int iCount = oLVTTRatioTestList.Count;
            if (iCount > 0)
            {
                LV_TTRatioTest oLastTest = oLVTTRatioTestList[iCount - 1];
                oLVTTRatioTest.LV_TTRatioFields.RequestedTestkV = oLastTest.LV_TTRatioFields.RequestedTestkV;
            }
            oLVTTRatioTestList.Add(oLVTTRatioTest);
        }

        /// <summary>
        /// Deletes the LVTT ratio test.
        /// </summary>
        /// <param name="ixTest">The index of the test.</param>
        /// <param name="eWindingPair">The winding pair.</param>
        public void DeleteLVTTRatioTest(int ixTest, EWindingPairs eWindingPair)
        {
            // The index counts within the list for that winding pair; out-of-range values are
            // logged and ignored.
            List<LV_TTRatioTest> oLVTTRatioTestList;
            oLVTTRatioTestList = GetLVTTRatioTestList(eWindingPair);
            try
            {
                oLVTTRatioTestList.RemoveAt(ixTest);
            }
            catch (ArgumentOutOfRangeException)
            {
                s_oLog.Error("Attempted to delete non-existant LVTTRatioTest[" + ixTest + "]");
            }
        }
        #endregion

        #region Turns Ratio Tests

        /// <summary>
        /// Unlike the other two ratio kinds, a plain turns ratio test is appended with constructor
        /// defaults only: no tap-changer references, no helper setup and no kV copy.
        /// </summary>
        public void AddTurnsRatioTest(EWindingPairs eWindingPair)
        {
            TurnsRatioTest oTurnsRatioTest = new TurnsRatioTest();

            List<TurnsRatioTest> oTurnsRatioTestList = GetTurnsRatioTestList(eWindingPair);
            oTurnsRatioTestList.Add(oTurnsRatioTest);
        }

        public void DeleteTurnsRatioTest(int iTurnsRatioTestIndex, EWindingPairs eWindingPair)
        {
            List<TurnsRatioTest> oTurnsRatioTestList;
            oTurnsRatioTestList = GetTurnsRatioTestList(eWindingPair);
            try
            {
                oTurnsRatioTestList.RemoveAt(iTurnsRatioTestIndex);
            }
            catch (ArgumentOutOfRangeException)
            {
                s_oLog.Error("Attempted to delete non-existant TurnsRatioTest[" + iTurnsRatioTestIndex + "]");
            }
        }
        #endregion

        #region Dfr Tests
        public List<DfrTestOverall> GetDfrTestListOverall()
        {
            return GetDfrTestListOverall(CurrentDtaSession);
        }
        /// <summary>
        /// Return DFR Test List from the specified session
        /// </summary>
        /// <param name="oSession">Session from Model</param>
        /// <returns>DFR Test List</returns>

        public List<DfrTestOverall> GetDfrTestListOverall(DtaSession oSession)
        {
            // Starts from a new empty list, so a null DfrTestSet returns an empty list that is not
            // part of the model. Otherwise the model's DfrTestRowsOverall list itself is returned,
            // and when it is empty BuildDefaultDfrTestListOverall is called with the start and
            // stop frequencies from SessionDtaPreferences.Current.
            List<DfrTestOverall> oDfrList = new List<DfrTestOverall>();
            if (oSession.Apparatus.DfrTestSet != null)
            {
                oDfrList = oSession.Apparatus.DfrTestSet.DfrTestRowsOverall;
                if (oDfrList.Count == 0)
                {
                    oSession.Apparatus.BuildDefaultDfrTestListOverall(SessionDtaPreferences.Current.DfrStartFrequency, SessionDtaPreferences.Current.DfrStopFrequency);
                }
            }
            return oDfrList;
        }

        public List<DfrTestBase> GetDfrTestListOverallBase()
        {
            return GetDfrTestListOverallBase(CurrentDtaSession);
        }

        /// <summary>
        /// Return base type of DFR Test List from the specified session
        /// </summary>
        /// <param name="oSession">Session from Model</param>
        /// <returns>DFR Test List</returns>
        public List<DfrTestBase> GetDfrTestListOverallBase(DtaSession oSession)
        {
            // Copies into a new List<DfrTestBase> because a List<DfrTestOverall> cannot be used as
            // a List<DfrTestBase>. Adding to or removing from this copy leaves the model's rows
            // unchanged, though the row objects themselves are shared.
            List<DfrTestBase> oDfrList = new List<DfrTestBase>();
            foreach (DfrTestBase oDfr in GetDfrTestListOverall(oSession))
            {
                oDfrList.Add(oDfr);
            }

            return oDfrList;
        }

        public List<DfrTestBushing> GetDfrTestListBushing()
        {
            return GetDfrTestListBushing(CurrentDtaSession);
        }

        /// <summary>
        /// Return DFR Test List from the specified session
        /// </summary>
        /// <param name="oSession">Session from Model</param>
        /// <returns>DFR Test List</returns>
        public List<DfrTestBushing> GetDfrTestListBushing(DtaSession oSession)
        {
            // Same shape as the overall getter, applied to DfrTestRowsBushing and
            // BuildDefaultDfrTestListBushing.
            List<DfrTestBushing> oDfrList = new List<DfrTestBushing>();
            if (oSession.Apparatus.DfrTestSet != null)
            {
                oDfrList = oSession.Apparatus.DfrTestSet.DfrTestRowsBushing;
                if (oDfrList.Count == 0)
                {
                    oSession.Apparatus.BuildDefaultDfrTestListBushing(SessionDtaPreferences.Current.DfrStartFrequency, SessionDtaPreferences.Current.DfrStopFrequency);
                }
            }
            return oDfrList;
        }

        public List<DfrTestBase> GetDfrTestListBushingBase()
        {
            return GetDfrTestListBushingBase(CurrentDtaSession);
        }

        /// <summary>
        /// Return base type of DFR Test List from the specified session
        /// </summary>
        /// <param name="oSession">Session from Model</param>
        /// <returns>DFR Test List</returns>
        public List<DfrTestBase> GetDfrTestListBushingBase(DtaSession oSession)
        {
            List<DfrTestBase> oDfrList = new List<DfrTestBase>();
            // Copies the rows into a base-typed list, so changes to the copy's membership do not
            // reach the model.
            foreach (DfrTestBase oDfr in GetDfrTestListBushing(oSession))
            {
                oDfrList.Add(oDfr);
            }
            return oDfrList;
        }

        public List<DfrTestMisc> GetDfrTestListMisc()
        {
            return GetDfrTestListMisc(CurrentDtaSession);
        }

        /// <summary>
        /// Return DFR Test List from the specified session
        /// </summary>
        /// <param name="oSession">Session from Model</param>
        /// <returns>DFR Test List</returns>
        public List<DfrTestMisc> GetDfrTestListMisc(DtaSession oSession)
        {
            // Same shape as the overall getter, applied to DfrTestRowsMisc and
            // BuildDefaultDfrTestListMisc.
            List<DfrTestMisc> oDfrList = new List<DfrTestMisc>();
            if (oSession.Apparatus.DfrTestSet != null)
            {
                oDfrList = oSession.Apparatus.DfrTestSet.DfrTestRowsMisc;
                if (oDfrList.Count == 0)
                {
                    oSession.Apparatus.BuildDefaultDfrTestListMisc(SessionDtaPreferences.Current.DfrStartFrequency, SessionDtaPreferences.Current.DfrStopFrequency);
                }
            }
            return oDfrList;
        }

        public List<DfrTestBase> GetDfrTestListMiscBase()
        {
            return GetDfrTestListMiscBase(CurrentDtaSession);
        }

        /// <summary>
        /// Return base type of DFR Test List from the specified session
        /// </summary>
        /// <param name="oSession">Session from Model</param>
        /// <returns>DFR Test List</returns>
        public List<DfrTestBase> GetDfrTestListMiscBase(DtaSession oSession)
        {
            List<DfrTestBase> oDfrList = new List<DfrTestBase>();
            foreach (DfrTestBase oDfr in GetDfrTestListMisc(oSession))
            {
                oDfrList.Add(oDfr);
            }
            return oDfrList;
        }

        public void AddDfrTestOverall()
        {
            // Every new overall DFR row has M7_ELV1 and M7_MM1 set and takes its frequency range
            // from the session preferences.
            DfrTestOverall oDfrTest = new DfrTestOverall();
            oDfrTest.M7_ELV1 = true;
            oDfrTest.M7_MM1 = true;
            oDfrTest.StartFrequency = SessionDtaPreferences.Current.DfrStartFrequency;
            oDfrTest.StopFrequency = SessionDtaPreferences.Current.DfrStopFrequency;

            List<DfrTestOverall> oDfrTestList;
            // The list comes from GetDfrTestListOverall, so when DfrTestSet is null the row goes
            // into that method's new empty list and is not stored on the apparatus.
            oDfrTestList = this.GetDfrTestListOverall();
            oDfrTestList.Add(oDfrTest);
            // The time estimate is computed last, once the flags and frequencies are set and the
            // row is in the list.
            oDfrTest.TestTimeEstimateInHours = oDfrTest.CalculateTestTimeEstimateInHours();
        }

        /// <summary>
        /// The index refers to a position in the current session's overall DFR list.
        /// </summary>
        public void DeleteDfrTestOverall(int iDfrTestIndex)
        {
            List<DfrTestOverall> oDfrTestList;
            oDfrTestList = this.GetDfrTestListOverall();
            try
            {
                oDfrTestList.RemoveAt(iDfrTestIndex);
            }
            catch (ArgumentOutOfRangeException)
            {
                s_oLog.Error("Attempted to delete non-existant DfrTest[" + iDfrTestIndex + "]");
            }
        }

        /// <summary>
        /// Removes by object; List.Remove returns false and leaves the list unchanged when the row
        /// is not present.
        /// </summary>
        public void DeleteDfrTestOverall(DfrTestOverall oDfrTest)
        {
            List<DfrTestOverall> oDfrTestList;
            oDfrTestList = this.GetDfrTestListOverall();
            try
            {
                oDfrTestList.Remove(oDfrTest);
            }
            catch (ArgumentOutOfRangeException)
            {
                s_oLog.Error("Attempted to delete non-existant DfrTest[" + oDfrTest.ToString() + "]");
            }
        }

        public void AddDfrTestBushing()
        {
            // Bushing rows get the same M7 flags and preference frequencies as overall rows, and
            // are stored through GetDfrTestListBushing.
            DfrTestBushing oDfrTest = new DfrTestBushing();
            oDfrTest.M7_ELV1 = true;
            oDfrTest.M7_MM1 = true;
            oDfrTest.StartFrequency = SessionDtaPreferences.Current.DfrStartFrequency;
            oDfrTest.StopFrequency = SessionDtaPreferences.Current.DfrStopFrequency;

            List<DfrTestBushing> oDfrTestList;
            oDfrTestList = this.GetDfrTestListBushing();
            oDfrTestList.Add(oDfrTest);
            oDfrTest.TestTimeEstimateInHours = oDfrTest.CalculateTestTimeEstimateInHours();
        }

        public void DeleteDfrTestBushing(int iDfrTestIndex)
        {
            List<DfrTestBushing> oDfrTestList;
            oDfrTestList = this.GetDfrTestListBushing();
            try
            {
                oDfrTestList.RemoveAt(iDfrTestIndex);
            }
            catch (ArgumentOutOfRangeException)
            {
                s_oLog.Error("Attempted to delete non-existant DfrTest[" + iDfrTestIndex + "]");
            }

        }

        public void DeleteDfrTestBushing(DfrTestBushing oDfrTest)
        {
            List<DfrTestBushing> oDfrTestList;
            oDfrTestList = this.GetDfrTestListBushing();
            try
            {
                oDfrTestList.Remove(oDfrTest);
            }
            catch (ArgumentOutOfRangeException)
            {
                s_oLog.Error("Attempted to delete non-existant DfrTest[" + oDfrTest.ToString() + "]");
            }

        }

        public void AddDfrTestMisc()
        {
            // Misc rows follow the same setup as the overall and bushing rows, and are stored
            // through GetDfrTestListMisc.
            DfrTestMisc oDfrTest = new DfrTestMisc();
            oDfrTest.M7_ELV1 = true;
            oDfrTest.M7_MM1 = true;
            oDfrTest.StartFrequency = SessionDtaPreferences.Current.DfrStartFrequency;
            oDfrTest.StopFrequency = SessionDtaPreferences.Current.DfrStopFrequency;

            List<DfrTestMisc> oDfrTestList;
            oDfrTestList = this.GetDfrTestListMisc();
            oDfrTestList.Add(oDfrTest);
            oDfrTest.TestTimeEstimateInHours = oDfrTest.CalculateTestTimeEstimateInHours();
        }

        public void DeleteDfrTestMisc(int iDfrTestIndex)
        {
            List<DfrTestMisc> oDfrTestList;
            oDfrTestList = this.GetDfrTestListMisc();
            try
            {
                oDfrTestList.RemoveAt(iDfrTestIndex);
            }
            catch (ArgumentOutOfRangeException)
            {
                s_oLog.Error("Attempted to delete non-existant DfrTest[" + iDfrTestIndex + "]");
            }

        }

        public void DeleteDfrTestMisc(DfrTestMisc oDfrTest)
        {
            List<DfrTestMisc> oDfrTestList;
            oDfrTestList = this.GetDfrTestListMisc();
            try
            {
                oDfrTestList.Remove(oDfrTest);
            }
            catch (ArgumentOutOfRangeException)
            {
                s_oLog.Error("Attempted to delete non-existant DfrTest[" + oDfrTest.ToString() + "]");
            }
        }
        #endregion

        #region Current Transformer Knee Point Tests

        /// <summary>
        /// Appends a kneepoint test with constructor defaults to the current apparatus; the
        /// matching delete removes by object, and a test that is not present leaves the list
        /// unchanged.
        /// </summary>
        public void AddKneepointTest()
        {
            List<CurrentTransformerKneepointTest> oKneepointTestList;
            oKneepointTestList = this.CurrentSessionApparatus.KneepointTests;

            CurrentTransformerKneepointTest oKneepointTest = new CurrentTransformerKneepointTest();
            oKneepointTestList.Add(oKneepointTest);
        }

        public void DeleteKneepointTest(CurrentTransformerKneepointTest oTestToDelete)
        {
            this.CurrentSessionApparatus.KneepointTests.Remove(oTestToDelete);
        }
        #endregion

        #region FDS Test

        public List<FdsTest> GetVFPFTestList()
        {
            return GetVFPFTestList(CurrentDtaSession);
        }

        public List<FdsTest> GetVFPFTestList(DtaSession oSession)
        {
            // FDS tests are stored directly on the apparatus as FdsTests. An empty list leads to a
            // call to BuildDefaultVFPFTestList with 400 and 15, the same start and stop values
            // that AddVFPFTest assigns.
            List<FdsTest> oVFPFList = new List<FdsTest>();
            if (oSession.Apparatus.FdsTests != null)
            {
                oVFPFList = oSession.Apparatus.FdsTests;
                if (oVFPFList.Count == 0)
                {
                    oSession.Apparatus.BuildDefaultVFPFTestList(400, 15);
                }
            }

            return oVFPFList;
        }

        /// <summary>
        /// bPreSelectEnergizeHV1 sets M7Single_EHV1. The frequency range is fixed at 400 and 15
        /// here, rather than read from preferences as it is for the DFR rows.
        /// </summary>
        public void AddVFPFTest(bool bPreSelectEnergizeHV1)
        {
            FdsTest oVFPFTest = new FdsTest();

            oVFPFTest.M7Single_EHV1 = bPreSelectEnergizeHV1;
            oVFPFTest.StartFrequency = 400;
            oVFPFTest.StopFrequency = 15;

            List<FdsTest> oVFPFList;
            oVFPFList = this.GetVFPFTestList();
            oVFPFList.Add(oVFPFTest);
        }

        public void DeleteVFPFTest(int iVFPFTestIndex)
        {
            List<FdsTest> oVFPFList;
            oVFPFList = GetVFPFTestList();
            try
            {
                oVFPFList.RemoveAt(iVFPFTestIndex);
            }
            catch (ArgumentOutOfRangeException)
            {
                s_oLog.Error("Attempted to delete non-existant VFPFTest[" + iVFPFTestIndex + "]");
            }
        }

        public void DeleteVFPFTest(FdsTest oVFPFTest)
        {
            List<FdsTest> oVFPFList;
            oVFPFList = this.GetVFPFTestList();
            try
            {
                oVFPFList.Remove(oVFPFTest);
            }
            catch (ArgumentOutOfRangeException)
            {
                s_oLog.Error("Attempted to delete non-existant VFPFTest[" + oVFPFTest.ToString() + "]");
            }
        }
        #endregion

        #region Dissolved Gas Test

        public void AddDissolvedGasTest()
        {
            // Dissolved gas entries are appended with constructor defaults only, with no extra
            // fields set.
            DissolvedGas oDissolvedGas = new DissolvedGas();

            List<DissolvedGas> oDissolvedGasList;
            oDissolvedGasList = this.CurrentSessionApparatus.DissolvedGas;

            oDissolvedGasList.Add(oDissolvedGas);
        }

        public void DeleteDissolvedGasTest(int iDissolvedGasIndex)
        {

            // Here the list lookup also sits inside the try, but only ArgumentOutOfRangeException
            // is caught, so any other exception still reaches the caller.
            try
            {
                List<DissolvedGas> oDissolvedGasList;
                oDissolvedGasList = this.CurrentSessionApparatus.DissolvedGas;

                oDissolvedGasList.RemoveAt(iDissolvedGasIndex);
            }
            catch (ArgumentOutOfRangeException)
            {
                s_oLog.Error("Attempted to delete non-existant DissolvedGas[" + iDissolvedGasIndex + "]");
            }
        }

        #endregion

        #region Insulating Fluid Oil Quality
        public void AddInsulatingFluidOilQuality()
        {

            // Oil-quality entries, like dissolved gas entries, get constructor defaults only.
            InsulatingFluidOilQuality oInsulatingFluidQuality = new InsulatingFluidOilQuality();
            this.CurrentSessionApparatus.InsulatingFluidOilQuality.Add(oInsulatingFluidQuality);

        }

        public void DeleteInsulatingFluidOilQuality(int iInsulatingFluidOilQualityIndex)
        {
            List<InsulatingFluidOilQuality> oInsulatingFluidOilQualityList;
            oInsulatingFluidOilQualityList = this.CurrentSessionApparatus.InsulatingFluidOilQuality;

            try
            {
                oInsulatingFluidOilQualityList.RemoveAt(iInsulatingFluidOilQualityIndex);
            }
            catch (ArgumentOutOfRangeException)
            {
                s_oLog.Error("Attempted to delete non-existant InsulatingFluidOilQuality[" + iInsulatingFluidOilQualityIndex + "]");
            }
        }
        #endregion

        #region Obsaro DC Test
        public void AddObsaroDC()
        {
            // DC tests are appended with constructor defaults; deletes by index follow the same
            // log-and-ignore rule.
            ObsaroDCTest oDCTest = new ObsaroDCTest();

            List<ObsaroDCTest> oObsaroDCList;
            oObsaroDCList = this.CurrentSessionApparatus.ObsaroDCTests;

            oObsaroDCList.Add(oDCTest);
        }

        public void DeleteObsaroDC(int iObsaroDCIndex)
        {
            List<ObsaroDCTest> oObsaroDCList;
            oObsaroDCList = this.CurrentSessionApparatus.ObsaroDCTests;
            try
            {
                oObsaroDCList.RemoveAt(iObsaroDCIndex);
            }
            catch (ArgumentOutOfRangeException)
            {
                s_oLog.Error("Attempted to delete non-existant ObsaroDC [" + iObsaroDCIndex + "]");
            }
        }
        #endregion

        #region M7 Winding Resistance Test
        /// <summary>
        /// The test is added before BuildTapChangerReferences runs, and its references come from
        /// the parameterless overload rather than one keyed to eWinding. When the winding has no
        /// test group, the list is null and the test is neither added nor given references.
        /// </summary>
        public void AddM7WindingResistanceTest(EWinding eWinding, M7WindingResistanceTest oWResistanceTest)
        {
            List<M7WindingResistanceTest> oWindingResistanceTestList;
            oWindingResistanceTestList = GetM7WindingResistanceTestList(this.CurrentDtaSession, eWinding);

            if (oWindingResistanceTestList != null)
            {
                oWindingResistanceTestList.Add(oWResistanceTest);
                oWResistanceTest.TapChangers = this.BuildTapChangerReferences();
            }
        }

        /// <summary>
        /// Uses the same null check as the add; a missing group, or a test that is not in the list,
        /// leaves everything unchanged.
        /// </summary>
        public void DeleteM7WindingResistanceTest(EWinding eWinding, M7WindingResistanceTest oWResistanceToDelete)
        {
            List<M7WindingResistanceTest> oWindingResistanceTestList;
            oWindingResistanceTestList = GetM7WindingResistanceTestList(this.CurrentDtaSession, eWinding);

            if (oWindingResistanceTestList != null)
            {
                oWindingResistanceTestList.Remove(oWResistanceToDelete);
            }
        }

        public List<M7WindingResistanceTest> GetM7WindingResistanceTestList(EWinding eWinding)
        {
            return GetM7WindingResistanceTestList(this.CurrentDtaSession, eWinding);
        }

        /// <summary>
        /// Maps High, Low and Tertiary to M7WRTestsWinding1, 2 and 3 and returns that group's
        /// TestSet. Undefined, any other winding, or a missing group returns null, so callers must
        /// null-check the result.
        /// </summary>
        public List<M7WindingResistanceTest> GetM7WindingResistanceTestList(DtaSession oSession, EWinding eWinding)
        {
            List<M7WindingResistanceTest> oWRTestSet = null;
            Apparatus oApparatus = oSession.Apparatus;

            switch (eWinding)
            {
                case EWinding.High:
                    if (oApparatus.M7WRTestsWinding1 != null)
                    {
                        oWRTestSet = oApparatus.M7WRTestsWinding1.TestSet;
                    }
                    break;
                case EWinding.Low:
                    if (oApparatus.M7WRTestsWinding2 != null)
                    {
                        oWRTestSet = oApparatus.M7WRTestsWinding2.TestSet;
                    }
                    break;
                case EWinding.Tertiary:
                    if (oApparatus.M7WRTestsWinding3 != null)
                    {
                        oWRTestSet = oApparatus.M7WRTestsWinding3.TestSet;
                    }
                    break;
            }
            return oWRTestSet;
        }

        public WRTConnections GetM7WindingResistanceConnections(EWinding eWinding)
        {
            return GetM7WindingResistanceConnections(this.CurrentDtaSession, eWinding);
        }

        /// <summary>
        /// Uses the same winding-to-group mapping as the test-list getter, but returns the group's
        /// Connections; it is null under the same conditions.
        /// </summary>
        public WRTConnections GetM7WindingResistanceConnections(DtaSession oSession, EWinding eWinding)
        {

            WRTConnections oWRTConnectionSet = null;

            Apparatus oApparatus = oSession.Apparatus;
            switch (eWinding)
            {
                case EWinding.High:
                    if (oApparatus.M7WRTestsWinding1 != null)
                    {
                        oWRTConnectionSet = oApparatus.M7WRTestsWinding1.Connections;
                    }
                    break;
                case EWinding.Low:
                    if (oApparatus.M7WRTestsWinding2 != null)
                    {
                        oWRTConnectionSet = oApparatus.M7WRTestsWinding2.Connections;
                    }
                    break;
                case EWinding.Tertiary:
                    if (oApparatus.M7WRTestsWinding3 != null)
                    {
                        oWRTConnectionSet = oApparatus.M7WRTestsWinding3.Connections;
                    }
                    break;
            }
            return oWRTConnectionSet;

        }
        #endregion

        #region Manual Winding Resistance Test
        /// <summary>
        /// Uses the same order as the M7 add: the test is appended first, then given references
        /// from BuildTapChangerReferences; nothing happens when the list is null.
        /// </summary>
        public void AddManualWindingResistanceTest(ManualWindingResistanceTest oWResistanceTest)
        {
            List<ManualWindingResistanceTest> oWindingResistanceTestList;
            oWindingResistanceTestList = this.CurrentSessionApparatus.ManualWindingResistanceTests;

            if (oWindingResistanceTestList != null)
            {
                oWindingResistanceTestList.Add(oWResistanceTest);
                oWResistanceTest.TapChangers = this.BuildTapChangerReferences();
            }
        }

        public void DeleteManualWindingResistanceTest(ManualWindingResistanceTest oWResistanceToDelete)
        {
            List<ManualWindingResistanceTest> oWindingResistanceTestList;
            oWindingResistanceTestList = this.CurrentSessionApparatus.ManualWindingResistanceTests;

            if (oWindingResistanceTestList != null)
            {
                oWindingResistanceTestList.Remove(oWResistanceToDelete);
            }
        }

        public List<ManualWindingResistanceTest> GetManualWindingResistanceTestList()
        {
            return GetManualWindingResistanceTestList(CurrentDtaSession);
        }

        /// <summary>
        /// Returns the apparatus list directly, with no default building and no empty-list
        /// substitution, so the result may be null.
        /// </summary>
        public List<ManualWindingResistanceTest> GetManualWindingResistanceTestList(DtaSession oSession)
        {
            return oSession.Apparatus.ManualWindingResistanceTests;
        }

        /// <summary>
        /// Counts only manual tests in which at least one of the three calculated resistances
        /// differs from NO_VALUE_DOUBLE. Example: three tests, where one has CalculatedResistance2
        /// set and the other two hold NO_VALUE_DOUBLE in all three, give 1. WindingResistanceBundle
        /// must be non-null for every test.
        /// </summary>
        public int GetManualWindingResistanceTestCount(DtaSession oSession)
        {
            List<ManualWindingResistanceTest> oWRTestSet = oSession.Apparatus.ManualWindingResistanceTests;

            int iMWindResTestCount = 0;

            if (null != oWRTestSet)
            {
                foreach (ManualWindingResistanceTest oTest in oWRTestSet)
                {
                    if (oTest.WindingResistanceBundle.CalculatedResistance1 != NO_VALUE_DOUBLE ||
                        oTest.WindingResistanceBundle.CalculatedResistance2 != NO_VALUE_DOUBLE ||
                        oTest.WindingResistanceBundle.CalculatedResistance3 != NO_VALUE_DOUBLE)
                    {
                        iMWindResTestCount++;
                    }
                }
            }

            return iMWindResTestCount;
        }
        #endregion

        /// <summary>
        /// Checks if any test of any kind was run in the given session.
        /// </summary>
        public bool AnyTestsRunThisSession(DtaSession oSession)
        {
            // Returns true at the first test name with a positive count, so the order of
            // ETestNames values only affects how soon it returns. The bare catch skips any
            // exception type, so a name that throws counts as having no tests, and false comes
            // back only when every name returns zero or throws.
            foreach (ETestNames eTestName in Enum.GetValues(typeof(ETestNames)))
            {
                try
                {
                    int iCount = GetSingleTestCount(oSession, eTestName);
                    if (iCount > 0)
                    {
                        return true;
                    }
                }
                catch { } // not all ETestNames are handled in GetSingleTestCount
            }

            return false;
        }
    }
}
