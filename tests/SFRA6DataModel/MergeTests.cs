/*
 * Checks that Merge combines candidate models of one apparatus type and serial, and that it
 * refuses unsuitable sets. Each test fills a Merge through InsertMergeCandidate, then calls
 * CriteriaCheck and only then PerformMerge, both writing to one shared message list. The merged
 * model is read from the first entry of MergeCandidateList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;
using Xunit;

namespace SFRA.Tests.SFRA6DataModel
{
    public class MergeTests
    {
        /// <summary>
        /// Builds a fresh SFRA model with the given apparatus, serial and session date. The path
        /// joins serial and year, so SN-M1 with 2019 gives /tmp/SN-M12019.sfrx, and two candidates
        /// of one serial differ only by year.
        /// </summary>
        private static MergeCandidate Candidate(EApparatus eApparatus, string sSerial, DateTime oCreated)
        {
            SFRADataModel oModel = SFRADataModel.NewSFRAModel(eApparatus);
            oModel.Nameplate.SerialNumber = sSerial;
            oModel.CurrentDtaSession.SessionCreatedDate_UTC = oCreated;
            return new MergeCandidate() { FullPath = "/tmp/" + sSerial + oCreated.Year + ".sfrx", Model = oModel };
        }

        [Fact]
        public void TwoFilesOfOneTransformerMergedNewestSessionFirst()
        {
            Merge oMerge = new Merge();
            // The older file is inserted first, so the order asserted below comes from the session
            // dates and not from insertion order.
            oMerge.InsertMergeCandidate(Candidate(EApparatus.TwoWindingTransformer, "SN-M1", new DateTime(2019, 1, 1)));
            oMerge.InsertMergeCandidate(Candidate(EApparatus.TwoWindingTransformer, "SN-M1", new DateTime(2021, 1, 1)));
            List<string> cMessages = new List<string>();

            // CriteriaCheck passes here because there are two candidates with the same apparatus
            // type and serial.
            Assert.True(oMerge.CriteriaCheck(cMessages));
            Assert.True(oMerge.PerformMerge(cMessages));

            DataModel oMerged = oMerge.MergeCandidateList[0].Model;
            Assert.Equal(2, oMerged.DtaSession.Count);
            // 2021 sorts ahead of 2019 even though it was inserted second, so sessions are ordered
            // newest first.
            Assert.Equal(2021, oMerged.DtaSession[0].SessionCreatedDate_UTC.Year);
            Assert.Equal(2019, oMerged.DtaSession[1].SessionCreatedDate_UTC.Year);
        }

        [Fact]
        public void LeakageReactanceTestFollowsItsNameplateMergedByDefinition()
        {
            Merge oMerge = new Merge();
            for (int i = 0; i < 2; i++)
            {
                // Pass 0 makes a 2021 session and pass 1 a 2020 session. Each model holds its own
                // LReactanceNameplate, and its LR3PhaseEquiv entry refers to that nameplate by Id.
                DataModel oModel = DataModel.NewModel(EApparatus.TwoWindingTransformer);
                oModel.Nameplate.SerialNumber = "SN-LR";
                oModel.CurrentDtaSession.SessionCreatedDate_UTC = new DateTime(2021 - i, 1, 1);
                LReactanceNameplate oNameplate = new LReactanceNameplate();
                // Both nameplates get the same BasekV, so they match by definition and the merge
                // keeps only one of them.
                oNameplate.LReactanceFields.BasekV = 13.8;
                ((TransformerNameplate)oModel.Nameplate).LReactanceHLNameplate.Add(oNameplate);
                ((Transformer)oModel.CurrentSessionApparatus).LR3PhaseEquiv.Add(new LR3PhaseEquiv() { LRNameplateId = oNameplate.Id });
                oMerge.InsertMergeCandidate(new MergeCandidate() { FullPath = "/tmp/lr" + i + ".dtax", Model = oModel });
            }
            List<string> cMessages = new List<string>();

            Assert.True(oMerge.CriteriaCheck(cMessages));
            Assert.True(oMerge.PerformMerge(cMessages));

            DataModel oMerged = oMerge.MergeCandidateList[0].Model;
            Guid oKept = Assert.Single(((TransformerNameplate)oMerged.Nameplate).LReactanceHLNameplate).Id;
            // Every session's single LR3PhaseEquiv must now point at the kept nameplate's Id.
            // Otherwise the session from the dropped file would refer to a nameplate that no
            // longer exists.
            Assert.All(oMerged.DtaSession, oSession => Assert.Equal(oKept, ((Transformer)oSession.Apparatus).LR3PhaseEquiv.Single().LRNameplateId));
        }

        [Fact]
        public void MergeRefusesASingleFileAndDifferentApparatus()
        {
            Merge oSingle = new Merge();
            oSingle.InsertMergeCandidate(Candidate(EApparatus.TwoWindingTransformer, "SN-M1", new DateTime(2019, 1, 1)));
            // A lone candidate fails CriteriaCheck, so there is nothing to merge.
            Assert.False(oSingle.CriteriaCheck(new List<string>()));

            Merge oMixed = new Merge();
            oMixed.InsertMergeCandidate(Candidate(EApparatus.TwoWindingTransformer, "SN-M1", new DateTime(2019, 1, 1)));
            oMixed.InsertMergeCandidate(Candidate(EApparatus.ThreeWindingTransformer, "SN-M1", new DateTime(2021, 1, 1)));
            List<string> cMessages = new List<string>();
            // The serials match but the apparatus types differ, so the check fails and explains
            // why in cMessages.
            Assert.False(oMixed.CriteriaCheck(cMessages));
            Assert.NotEmpty(cMessages);
        }
    }
}
