/*
 * Holds recommendations as a four-level tree of enum-keyed dictionaries: apparatus, then
 * organization, then test session reason, then test name, ending in a TestRecommendation. Each
 * level has an Add method that creates an empty child, inserts it and returns it for the caller to
 * fill, and a Find method that returns the child or null. FindTestRecommendation chains the four
 * Find calls to answer a single lookup. Because every Add uses Dictionary.Add, inserting a key
 * that is already present throws instead of merging.
 */
using Obsaro.IO;
using System.Collections.Generic;

namespace Obsaro.SFRA6DataModel.model
{
    public class Recommendations
    {
        /// <summary>
        /// The setter is public; assigning a new dictionary discards the whole tree, and assigning
        /// null makes AddApparatus and FindApparatus throw.
        /// </summary>
        public Dictionary<EApparatus, ApparatusRecommendation> ApparatusRecommendations { get; set; }

        public Recommendations()
        {
            ApparatusRecommendations = new Dictionary<EApparatus, ApparatusRecommendation>();
        }


        /// <summary>
        /// Throws ArgumentException if this apparatus is already present; the existing subtree is
        /// left unchanged.
        /// </summary>
        public ApparatusRecommendation AddApparatus(EApparatus eApparatus)
        {
            ApparatusRecommendation addApparatus = new ApparatusRecommendation(eApparatus);

            this.ApparatusRecommendations.Add(eApparatus, addApparatus);

            return addApparatus;
        }

        /// <summary>
        /// TryGetValue sets found to null on a miss, so a missing apparatus returns null rather
        /// than throwing.
        /// </summary>
        public ApparatusRecommendation FindApparatus(EApparatus eFindApparatus )
        {
            ApparatusRecommendation found = null;
            this.ApparatusRecommendations.TryGetValue(eFindApparatus, out found);

            return found;
        }

        /// <summary>
        /// This method returns the recommendation for this combination of application parameters.  If
        /// nothing is in the list it returns Undefined.
        /// </summary>
        /// <param name="eApparatus"></param>
        /// <param name="eRecommendationOrg"></param>
        /// <param name="eTestSessionReason"></param>
        /// <param name="eTestName"></param>
        /// <returns></returns>
        public ERecommendation FindTestRecommendation(EApparatus eApparatus, ERecommendationOrg eRecommendationOrg,
            ETestSessionReason eTestSessionReason, ETestNames eTestName)
        {
            // Every level that returns null ends the walk with Undefined. A missing apparatus,
            // organization, reason or test therefore looks the same as a test stored with
            // Undefined. Example: if the apparatus and organization exist but the reason does not,
            // the walk stops at FindReason and returns Undefined without checking the test.
            ERecommendation eRecommendation = ERecommendation.Undefined;
            ApparatusRecommendation oApparatus;
            Organization oOrg;
            TestSessionReason oReason;
            TestRecommendation oRecommendation;

            oApparatus = FindApparatus(eApparatus);
            if (oApparatus == null)
                return eRecommendation;

            oOrg = oApparatus.FindOrganization(eRecommendationOrg);
            if (oOrg == null)
                return eRecommendation;

            oReason = oOrg.FindReason(eTestSessionReason);
            if (oReason == null)
                return eRecommendation;

            oRecommendation = oReason.FindTest(eTestName);
            if (oRecommendation == null)
                return eRecommendation;

            return oRecommendation.Recommendation;
        }

    }


    /// <summary>
    /// Second tree level, which maps each organization to its reasons for one apparatus.
    /// </summary>
    public class ApparatusRecommendation
    {
        /// <summary>
        /// Records the key this node was created under; it is private and set only in the
        /// constructor.
        /// </summary>
        private EApparatus Apparatus { get; set; }



        public Dictionary<ERecommendationOrg,Organization> Standards { get; set; }

        public ApparatusRecommendation(EApparatus eApparatus)
        {
            this.Apparatus = eApparatus;
            this.Standards = new Dictionary<ERecommendationOrg, Organization>();
        }


        /// <summary>
        /// Throws if this organization already exists under this apparatus.
        /// </summary>
        public Organization AddOrganization(ERecommendationOrg eOrg)
        {
            Organization addOrg = new Organization(eOrg);

            this.Standards.Add(eOrg, addOrg);

            return addOrg;
        }

        public Organization FindOrganization(ERecommendationOrg eOrg)
        {
            Organization found = null;
            this.Standards.TryGetValue(eOrg, out found);

            return found;
        }
    }

    /// <summary>
    /// Third tree level, which maps each test session reason to its tests.
    /// </summary>
    public class Organization
    {
        private ERecommendationOrg RecommendationOrg { get; set; }

        public Dictionary<ETestSessionReason,TestSessionReason> Reasons { get; set; }

        public Organization(ERecommendationOrg eOrg)
        {
            RecommendationOrg = eOrg;
            Reasons = new Dictionary<ETestSessionReason, TestSessionReason>();
        }

        /// <summary>
        /// Throws on a duplicate reason within this organization.
        /// </summary>
        public TestSessionReason AddReason(ETestSessionReason eReason)
        {
            TestSessionReason addReason = new TestSessionReason(eReason);
            Reasons.Add(eReason, addReason);

            return addReason;
        }

        public TestSessionReason FindReason(ETestSessionReason eReason)
        {
            TestSessionReason found = null;
            this.Reasons.TryGetValue(eReason, out found);

            return found;
        }
    }


    /// <summary>
    /// Fourth tree level, which maps each test name to its recommendation leaf.
    /// </summary>
    public class TestSessionReason
    {
        private ETestSessionReason Reason { get; set; }

        public Dictionary<ETestNames, TestRecommendation> Tests { get; set; }

        public TestSessionReason(ETestSessionReason eReason)
        {
            Reason = eReason;
            this.Tests = new Dictionary<ETestNames, TestRecommendation>();
        }


        /// <summary>
        /// Throws on a duplicate test within this reason.
        /// </summary>
        public TestRecommendation AddTest(ETestNames eTest, ERecommendation eRecommendation)
        {
            TestRecommendation addRecommendation = new TestRecommendation(eTest, eRecommendation);
            this.Tests.Add(eTest, addRecommendation);

            return addRecommendation;
        }

        public TestRecommendation FindTest(ETestNames eTest)
        {
            TestRecommendation found = null;
            this.Tests.TryGetValue(eTest, out found);

            return found;
        }
    }


    /// <summary>
    /// Leaf pairing a test with its recommendation; FindTestRecommendation returns Recommendation.
    /// </summary>
    public class TestRecommendation
    {
        public ETestNames TestName { get; set; }
        public ERecommendation Recommendation { get; set; }

        public TestRecommendation(ETestNames eTestName, ERecommendation eRecommendation)
        {
            this.TestName = eTestName;
            this.Recommendation = eRecommendation;
        }

    }
}
