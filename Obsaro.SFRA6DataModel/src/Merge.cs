/*
 * Merges several loaded test files of the same apparatus into the first candidate's data model.
 * Callers add candidates through InsertMergeCandidate, which keeps them ordered by newest test
 * date so that index 0 acts as the master. CriteriaCheck validates apparatus type and nameplate
 * compatibility for every pair, and PerformMerge does the merge itself. PerformMerge merges each
 * slave nameplate into the master, rewrites the slave's component GUIDs to match, moves slave
 * sessions into the master's session list by date, and finally fills in components missing from
 * the master's first session. The steps write user-facing messages into the caller's analysis
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obsaro.IO;
using System.Windows.Forms;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using CysaRo;
using Obsaro.Preferences;





using System.Drawing;


namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Holds the candidate list shared by all methods. The merge steps treat
    /// MergeCandidateList[0].Model as the target and indices 1 and up as sources, so the list needs
    /// at least two entries before CriteriaCheck or PerformMerge do anything. The list is the only
    /// state an instance holds.
    /// </summary>
    public class Merge
    {
        #region constructor
        /// <summary>
        /// The candidate list comes from its field initializer, so a new instance starts empty and
        /// both public entry points return false until two candidates are added.
        /// </summary>
        public Merge()
        {
        }
        #endregion constructor

        #region Public Methods

        /// <summary>
        /// Returns true only when there are at least two candidates, all share one apparatus type,
        /// and every pair passes its nameplate check. The type check runs first and short-circuits,
        /// because the nameplate check casts the first file's nameplate by that file's type and
        /// hands it the other model. Messages are appended to cMergeAnalysis, which is not cleared
        /// here, so type conflicts and per-pair nameplate reports end up in one list.
        /// </summary>
        public bool CriteriaCheck(List<string> cMergeAnalysis)
        {
            // With fewer than two candidates there is nothing to compare; no message is added in
            // this case.
            if (MergeCandidateList.Count < 2)
            {
                return false;
            }

            if (!SameApparatusTypeCheck(cMergeAnalysis))
            {
                return false;
            }


            if (!NameplateCriteriaCheck(cMergeAnalysis))
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Changes the master model in place and returns true only if the reconciliation steps add
        /// no messages. Order matters here. Nameplates are merged and slave GUIDs rewritten before
        /// sessions are moved, so slave sessions join the master already carrying the master's
        /// nameplate ids. The component reconciliation can then find them by those ids. A false
        /// result means conflicts were reported, but the master has still been changed by the
        /// earlier steps.
        /// </summary>
        public bool PerformMerge(List<string> cMergeAnalysis)
        {
            if (MergeCandidateList.Count < 2)
            {
                return false;
            }

            MergeNameplatesAndReconcileGUIDs();
            MergeDtaSessions();

            // Messages left over from CriteriaCheck are dropped here, so afterwards the list holds
            // only reconciliation conflicts, and its count decides the return value.
            cMergeAnalysis.Clear();
            // The four reconciliations run in sequence and each appends its own conflicts. None of
            // them stops the others, so one call reports every arrester, bushing, capacitor and
            // tap changer problem together.
            ReconcileArresterList(cMergeAnalysis);
            ReconcileBushingList(cMergeAnalysis);
            ReconcileCapacitorList(cMergeAnalysis);
            ReconcileTapChangerList(cMergeAnalysis);

            if (cMergeAnalysis.Count > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Makes sure each in-service arrester on the master nameplate has a matching in-service
        /// Arrester in the master's first session. A missing one is looked up first in the master's
        /// other sessions, then in every slave model, and the first hit is appended to the first
        /// session's list. If that list already holds an arrester at the same location, a conflict
        /// message is added instead. The master needs at least one session.
        /// </summary>
        private void ReconcileArresterList(List<string> cMergeAnalysis)
        {
            //look for Surge Arresters that are not used but that are InService on the nameplate
            DataModel oMaster = MergeCandidateList[0].Model;
            List<ArresterNameplate> cNameplateArrester = oMaster.Nameplate.ArresterNameplateList;
            // Index 0 is the session that the date ordering in MergeDtaSessions left at the front.
            // Only this session is completed with missing components.
            DtaSession oSession = oMaster.DtaSession[0];
            List<Arrester> cArresters = oSession.Apparatus.Arresters;

            Arrester oArrester = null;
            foreach (ArresterNameplate item in cNameplateArrester)
            {
                // Nameplate entries with any other status are skipped, so they never cause an
                // arrester to be added.
                if (item.Status == EArresterStatus.InService)
                {
                    oArrester = FindArrester(oSession, item.Id);
                    // An arrester already present in service in the first session needs nothing
                    // more, and no location check is made for it.
                    if (oArrester == null)
                    {
                        //look SFRA slaves candidates based on the current SFRASession
                        for (Int32 i = 1; i < oMaster.DtaSession.Count; i++)
                        {
                            // The search starts at 1 because session 0 was just searched. After
                            // MergeDtaSessions this list also holds sessions moved over from
                            // slaves.
                            DtaSession oSessionSlave = oMaster.DtaSession[i];
                            oArrester = FindArrester(oSessionSlave, item.Id);
                            if (oArrester != null)
                            {
                                break;
                            }
                        }//end for i

                        // Slave models keep their own session lists, so this search covers slave
                        // sessions again, including any that MergeDtaSessions dropped as
                        // duplicates of a master session.
                        if (oArrester == null)
                        {
                            //if not found, look between slaves candidates
                            oArrester = FindArresterInSlaveCandidates(item.Id);
                        }

                        if (oArrester != null)
                        {   //if the matching surge arrester's location is not unique, there is a conflict
                            Arrester oDuplicateArrester = null;
                            // Location is compared case-insensitively under current-culture rules,
                            // so an arrester at "h1" collides with an existing one at "H1". The
                            // existing arrester comes back through the ref parameter for the
                            // message.
                            if (IsUniqueLocation(cArresters, oArrester.Location, ref oDuplicateArrester))
                            {
                                // The found arrester goes into cArresters, so later nameplate
                                // entries in this loop are checked against its location as well.
                                cArresters.Add(oArrester);
                            }
                            else
                            {
                                // The format arguments are the nameplate entry's serial, the
                                // serial of the arrester already at that location, and the shared
                                // location, passed in this order to the localized template.
                                Object[] paramList = new Object[] { item.SerialNumber, oDuplicateArrester.SerialNumber, oArrester.Location };
                                string sReport = String.Format(SR.Merge_TwoSurgeArresterWithSameLocationValue, paramList);
                                cMergeAnalysis.Add(sReport);
                            }
                        }
                    }
                }
            }//end foreach (ArresterNameplate item in cNameplateArrester)
        }

        /// <summary>
        /// Searches slave candidates in list order, and each one's sessions in order, and returns
        /// the first in-service arrester with the nameplate id. Index 0 is skipped because it is
        /// the master. Returns null when no slave has one.
        /// </summary>
        private Arrester FindArresterInSlaveCandidates(Guid oNPId)
        {
            for (Int32 i = 1; i < MergeCandidateList.Count; i++)
            {
                DataModel oModel = MergeCandidateList[i].Model;
                for (Int32 j = 0; j < oModel.DtaSession.Count; j++)
                {
                    DtaSession oSessionSlave = oModel.DtaSession[j];
                    Arrester oArrester = FindArrester(oSessionSlave, oNPId);
                    if (oArrester != null)
                    {
                        return oArrester;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns true when no arrester in the list has the given location, including for an empty
        /// list. On a match it stores that arrester in oDuplicateArrester and returns false. The
        /// ref value is left untouched on true, so callers read it only after false.
        /// </summary>
        private Boolean IsUniqueLocation(List<Arrester> cArresters, String sLocation, ref Arrester oDuplicateArrester)
        {
            foreach (Arrester oArrester in cArresters)
            {
                if (oArrester.Location.Equals(sLocation, StringComparison.CurrentCultureIgnoreCase))
                {
                    oDuplicateArrester = oArrester;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Matches on both id and InService status. An arrester with the right id but another
        /// status counts as missing, and the caller moves on to the next session.
        /// </summary>
        private Arrester FindArrester(DtaSession oSession, Guid oNPId)
        {
            List<Arrester> cArresters = oSession.Apparatus.Arresters;
            foreach (Arrester oArrester in cArresters)
            {
                if (oArrester.Id == oNPId && oArrester.Status == EArresterStatus.InService)
                {
                    return oArrester;
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the same search order and conflict rule as the arrester reconciliation, applied to
        /// bushings. Nameplate bushings in service but absent from the master's first session are
        /// taken from the master's other sessions, then from slave models. Uniqueness is by
        /// designation instead of location, and the conflict message wording depends on whether the
        /// apparatus type is Terminations.
        /// </summary>
        private void ReconcileBushingList(List<string> cMergeAnalysis)
        {
            //look for Bushing that are not used but that are InService on the Bushing nameplate
            DataModel oMaster = MergeCandidateList[0].Model;
            List<BushingNameplate> cNameplateBushing = oMaster.Nameplate.BushingNameplateList;
            DtaSession oSession = oMaster.DtaSession[0];
            List<Bushing> cBushings = oSession.Apparatus.Bushings;

            Bushing oBushing = null;
            foreach (BushingNameplate item in cNameplateBushing)
            {
                if (item.Status == EBushingStatus.InService)
                {
                    // As in the arrester path, a bushing already present in service in the first
                    // session ends the work for this entry.
                    oBushing = FindBushing(oSession, item.Id);
                    if (oBushing == null)
                    {
                        //look SFRA slaves candidates based on the current Session
                        for (Int32 i = 1; i < oMaster.DtaSession.Count; i++)
                        {
                            DtaSession oSessionSlave = oMaster.DtaSession[i];
                            oBushing = FindBushing(oSessionSlave, item.Id);
                            if (oBushing != null)
                            {
                                break;
                            }
                        }//end for i

                        if (oBushing == null)
                        {
                            //if not found, look between slaves candidates
                            oBushing = FindBushingInSlaveCandidates(item.Id);
                        }

                        if (oBushing != null)
                        {   //if the matching bushing's designation is not unique, there is a conflict
                            Bushing oDuplicateBushing = null;
                            // Designation comparison is case-insensitive under current culture.
                            // For example, "X1" and "x1" count as the same, so the second bushing
                            // is reported instead of added.
                            if (IsUniqueDesignation(cBushings, oBushing.Designation, ref oDuplicateBushing))
                            {
                                // Once added, this bushing takes part in the designation check for
                                // the remaining nameplate entries.
                                cBushings.Add(oBushing);
                            }
                            else
                            {
                                String sReport = String.Empty;
                                // Terminations get their own message template. Both templates
                                // receive the existing bushing's serial, the incoming bushing's
                                // serial and the shared designation.
                                if (oMaster.ApparatusType == EApparatus.Terminations)
                                {
                                    sReport = String.Format(SR.Merge_TwoTerminationsWithSameIDValue, oDuplicateBushing.SerialNumber, oBushing.SerialNumber, oBushing.Designation);
                                }
                                else
                                {
                                    sReport = String.Format(SR.Merge_TwoBushingsWithSameDesignationValue, oDuplicateBushing.SerialNumber, oBushing.SerialNumber, oBushing.Designation);
                                }

                                cMergeAnalysis.Add(sReport);
                            }
                        }
                    }
                }
            }//end foreach (BushingNameplate item in cNameplateBushing)
        }

        /// <summary>
        /// Walks slaves from index 1 and their sessions from index 0, and returns the first
        /// in-service bushing carrying the nameplate id, or null if none does.
        /// </summary>
        private Bushing FindBushingInSlaveCandidates(Guid ONPId)
        {
            for (Int32 i = 1; i < MergeCandidateList.Count; i++)
            {
                DataModel oModel = MergeCandidateList[i].Model;
                for (Int32 j = 0; j < oModel.DtaSession.Count; j++)
                {
                    DtaSession oSessionSlave = oModel.DtaSession[j];
                    Bushing oBushing = FindBushing(oSessionSlave, ONPId);
                    if (oBushing != null)
                    {
                        return oBushing;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// A linear scan that returns false with the first bushing whose designation matches.
        /// oDuplicateBushing is assigned only on that path, and an empty list yields true.
        /// </summary>
        private Boolean IsUniqueDesignation(List<Bushing> cBushings, String sDesignation, ref Bushing oDuplicateBushing)
        {
            foreach (Bushing oBushing in cBushings)
            {
                if (oBushing.Designation.Equals(sDesignation, StringComparison.CurrentCultureIgnoreCase))
                {
                    oDuplicateBushing = oBushing;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only a bushing that has the id and is also InService counts, which mirrors the nameplate
        /// status filter in ReconcileBushingList.
        /// </summary>
        private Bushing FindBushing(DtaSession oSession, Guid oNPId)
        {
            List<Bushing> cBushings = oSession.Apparatus.Bushings;
            foreach (Bushing oBushing in cBushings)
            {
                if (oBushing.Id == oNPId && oBushing.Status == EBushingStatus.InService)
                {
                    return oBushing;
                }
            }
            return null;
        }

        /// <summary>
        /// Applies the same fill-in rule to capacitors, keyed by the capacitor nameplate list.
        /// Uniqueness is checked by designation through IsUniqueID, and the conflict message
        /// carries only the two serials.
        /// </summary>
        private void ReconcileCapacitorList(List<string> cMergeAnalysis)
        {
            //look for Capacitor that are not used but that are InService on the Capacitor nameplate
            DataModel oMaster = MergeCandidateList[0].Model;
            // Only SF6 dead tank breakers are handled here. Every other apparatus type returns at
            // once, so the BreakerNameplate cast below is reached only for that type.
            if (oMaster.ApparatusType != EApparatus.SF6DeadTankBreaker)
            {
                return;
            }
            List<CapacitorNameplate> cNameplateCapacitor = ((BreakerNameplate)oMaster.Nameplate).CapacitorNameplateList;
            DtaSession oSession = oMaster.DtaSession[0];
            List<Capacitor> cCapacitors = oSession.Apparatus.CapacitorList;

            Capacitor oCapacitor = null;

            foreach (CapacitorNameplate item in cNameplateCapacitor)
            {
                if (item.Status == ECapacitorStatus.InService)
                {
                    // The first session's own in-service capacitor with this id ends the search.
                    // Otherwise the master's later sessions and then the slave models are
                    // searched.
                    oCapacitor = FindCapacitor(oSession, item.Id);
                    if (oCapacitor == null)
                    {
                        //look SFRA slaves candidates based on the current Session
                        for (Int32 i = 1; i < oMaster.DtaSession.Count; i++)
                        {
                            DtaSession oSessionSlave = oMaster.DtaSession[i];
                            oCapacitor = FindCapacitor(oSessionSlave, item.Id);
                            if (oCapacitor != null)
                            {
                                break;
                            }
                        }//end for i

                        if (oCapacitor == null)
                        {
                            //if not found, look between slaves candidates
                            oCapacitor = FindCapacitorInSlaveCandidates(item.Id);
                        }

                        if (oCapacitor != null)
                        {   //if the matching Capacitor's designation is not unique, there is a conflict
                            Capacitor oDuplicateCapacitor = null;
                            // IsUniqueID compares designations case-insensitively. A found
                            // capacitor is appended only when no capacitor in the first session
                            // already has its designation.
                            if (IsUniqueID(cCapacitors, oCapacitor.Designation, ref oDuplicateCapacitor))
                            {
                                cCapacitors.Add(oCapacitor);
                            }
                            else
                            {
                                // The two serials, the nameplate entry's and the existing
                                // capacitor's, are passed in this order to the localized template.
                                Object[] paramList = new Object[] { item.SerialNumber, oDuplicateCapacitor.SerialNumber };
                                string sReport = String.Format(SR.Merge_TwoCapacitorsWithSameIDValue, paramList);
                                cMergeAnalysis.Add(sReport);
                            }
                        }
                    }
                }
            }//end foreach (CapacitorNameplate item in cNameplateCapacitor)
        }

        /// <summary>
        /// Returns the first in-service capacitor with the nameplate id across slave models from
        /// index 1 and their sessions, or null.
        /// </summary>
        private Capacitor FindCapacitorInSlaveCandidates(Guid ONPId)
        {
            for (Int32 i = 1; i < MergeCandidateList.Count; i++)
            {
                DataModel oModel = MergeCandidateList[i].Model;
                for (Int32 j = 0; j < oModel.DtaSession.Count; j++)
                {
                    DtaSession oSessionSlave = oModel.DtaSession[j];
                    Capacitor oCapacitor = FindCapacitor(oSessionSlave, ONPId);
                    if (oCapacitor != null)
                    {
                        return oCapacitor;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns false at the first capacitor whose designation matches case-insensitively and
        /// hands it back through the ref parameter. Returns true for an empty list.
        /// </summary>
        private Boolean IsUniqueID(List<Capacitor> cCapacitors, String sDesignation, ref Capacitor oDuplicateCapacitor)
        {
            foreach (Capacitor oCapacitor in cCapacitors)
            {
                if (oCapacitor.Designation.Equals(sDesignation, StringComparison.CurrentCultureIgnoreCase))
                {
                    oDuplicateCapacitor = oCapacitor;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the session apparatus's CapacitorList and matches on id plus InService status.
        /// Returns null when nothing matches.
        /// </summary>
        private Capacitor FindCapacitor(DtaSession oSession, Guid oNPId)
        {
            List<Capacitor> cCapacitors = oSession.Apparatus.CapacitorList;
            foreach (Capacitor oCapacitor in cCapacitors)
            {
                if (oCapacitor.Id == oNPId && oCapacitor.Status == ECapacitorStatus.InService)
                {
                    return oCapacitor;
                }
            }
            return null;
        }

        /// <summary>
        /// Validates the master's tap changer configuration and reports any problem. Then, for
        /// every nameplate tap changer that has no session object in the master's first session but
        /// does exist in another master session or a slave model, it asks the master to add session
        /// objects for that nameplate entry. Unlike the other reconciliations it does not filter by
        /// status, and it passes on the nameplate entry instead of the found object.
        /// </summary>
        private void ReconcileTapChangerList(List<string> cMergeAnalysis)
        {
            DataModel oMaster = MergeCandidateList[0].Model;
            List<TapChangerNameplate> cNameplateTapChanger = null;
            TapChangerNameplate.EReason eReason = TapChangerNameplate.EReason.Undefined;
            // Voltage regulators and miscellaneous apparatus keep tap changers on their own
            // nameplate types. Any other type must have a TransformerNameplate; otherwise there is
            // nothing to reconcile and the method returns before validation.
            switch (oMaster.ApparatusType)
            {
                case EApparatus.VoltageRegulator:
                    cNameplateTapChanger = ((VoltageRegulatorNameplate)oMaster.Nameplate).TapChangerNameplateList;
                    break;
                case EApparatus.Miscellaneous:
                    cNameplateTapChanger = ((MiscellaneousNameplate)oMaster.Nameplate).TapChangerNameplateList;
                    break;
                default:
                    if (!(oMaster.Nameplate is TransformerNameplate))
                    {
                        return;
                    }
                    cNameplateTapChanger = ((TransformerNameplate)oMaster.Nameplate).TapChangerNameplateList;
                    break;
            }
            // Validation runs on the master as it stands after the nameplates were merged. Each
            // listed reason adds one message, which makes PerformMerge return false. Reasons not
            // listed, such as Undefined, add nothing. The loop below runs in every case.
            eReason = TapChangerNameplate.ValidateTapChangerConfiguration(oMaster);
            switch (eReason)
            {
                case Obsaro.SFRA6DataModel.TapChangerNameplate.EReason.ApparatusDETCUnsupported:
                    cMergeAnalysis.Add(SR.Merge_NoDETCSupport);
                    break;
                case Obsaro.SFRA6DataModel.TapChangerNameplate.EReason.ApparatusLTCUnsupported:
                    cMergeAnalysis.Add(SR.Merge_NoLTCSupport);
                    break;
                case Obsaro.SFRA6DataModel.TapChangerNameplate.EReason.LTCMaxReached:
                    cMergeAnalysis.Add(SR.Merge_MaxLTCDefined);
                    break;
                case Obsaro.SFRA6DataModel.TapChangerNameplate.EReason.LTCWindingInUse:
                    cMergeAnalysis.Add(SR.Merge_WindingConflict);
                    break;
                case Obsaro.SFRA6DataModel.TapChangerNameplate.EReason.OnlyOneLTC:
                    cMergeAnalysis.Add(SR.Merge_OnlyOneLTC);
                    break;
            }
            DtaSession oMDtaSession = oMaster.DtaSession[0];

            foreach (TapChangerNameplate item in cNameplateTapChanger)
            {
                //Look for TCs that are not used but that are InService on the nameplate
                TapChanger oTapChanger = oMDtaSession.Apparatus.FindTapChanger(item.Id);
                // FindTapChanger on the first session found nothing, so the id is searched in the
                // master's later sessions and then in each slave model, stopping at the first hit.
                if (oTapChanger == null)
                {
                    for (Int32 i = 1; i < oMaster.DtaSession.Count; i++)
                    {
                        oTapChanger = oMaster.DtaSession[i].Apparatus.FindTapChanger(item.Id);
                        if (oTapChanger != null)
                        {
                            break;
                        }
                    }
                    if (oTapChanger == null)
                    {
                        //look between slaves candidates
                        oTapChanger = FindTapChangerInSlaveCandidates(item.Id);
                    }
                    // The found TapChanger is used only for this null check.
                    // AddTapChangerToSessionObjects receives the master nameplate entry.
                    if (oTapChanger != null)
                    {
                        oMaster.AddTapChangerToSessionObjects(item);
                    }
                }
            }//end foreach (TapChangerNameplate item in cNameplateTapChanger)
        }

        /// <summary>
        /// Returns the first TapChanger that any slave model's session reports for the id, checking
        /// slaves from index 1 and their sessions in order. Returns null if none does.
        /// </summary>
        private TapChanger FindTapChangerInSlaveCandidates(Guid oNPId)
        {
            for (Int32 i = 1; i < MergeCandidateList.Count; i++)
            {
                DataModel oModel = MergeCandidateList[i].Model;
                for (Int32 j = 0; j < oModel.DtaSession.Count; j++)
                {
                    TapChanger oTapChanger = oModel.DtaSession[j].Apparatus.FindTapChanger(oNPId);
                    if (oTapChanger != null)
                    {
                        return oTapChanger;
                    }
                }
            }
            return null;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Moves every session of every slave into the master's session list, placing each one
        /// before the first master session it is newer than. Ordering compares created date, then
        /// first test date, then last test date, all in UTC. A slave session equal on all three to
        /// a master session it reaches is treated as the same session and dropped. A session newer
        /// than none of the master's sessions is appended at the end, and sessions added earlier
        /// take part in later comparisons.
        /// </summary>
        private void MergeDtaSessions()
        {
            List<DtaSession> cMasterSessionList = MergeCandidateList[0].Model.DtaSession;

            for (Int32 i = 1; i < MergeCandidateList.Count; i++)
            {
                List<DtaSession> cSlaveSessionList = MergeCandidateList[i].Model.DtaSession;
                for (Int32 j = 0; j < cSlaveSessionList.Count; j++)
                {
                    DtaSession oSlaveSession = cSlaveSessionList[j];
                    //find the most recent created date, if same then get the most recent first test date
                    //if still the same, then insert based on last test date
                    Int32 iIndex = -1;
                    Boolean bSkip = false;
                    // Example using created times only: master sessions were created at T5 and T2,
                    // and the slave at T3. At k=0, T3 < T5, so the checks fail and the loop moves
                    // on. At k=1, T3 > T2, so iIndex=1 and the slave lands between them, giving
                    // T5, T3, T2.
                    for (Int32 k = 0; k < cMasterSessionList.Count; k++)
                    {
                        DtaSession oMasterSession = cMasterSessionList[k];
                        // The outer >= lets equal created dates fall through to the
                        // first-test-date comparison. A strictly older slave session skips this
                        // master session entirely, and the same pattern repeats for the later
                        // dates.
                        if (oSlaveSession.SessionCreatedDate_UTC >= oMasterSession.SessionCreatedDate_UTC)
                        {
                            if (oSlaveSession.SessionCreatedDate_UTC > oMasterSession.SessionCreatedDate_UTC)
                            {
                                iIndex = k;
                                break;
                            }
                            //created date is equal...
                            if (oSlaveSession.FirstTestDate_UTC >= oMasterSession.FirstTestDate_UTC)
                            {
                                if (oSlaveSession.FirstTestDate_UTC > oMasterSession.FirstTestDate_UTC)
                                {
                                    iIndex = k;
                                    break;
                                }
                                //first test date is equal...
                                if (oSlaveSession.LastTestDate_UTC >= oMasterSession.LastTestDate_UTC)
                                {
                                    if (oSlaveSession.LastTestDate_UTC > oMasterSession.LastTestDate_UTC)
                                    {
                                        iIndex = k;
                                        break;
                                    }
                                    if (oSlaveSession.LastTestDate_UTC == oMasterSession.LastTestDate_UTC)
                                    {//they are the same session... do not include it
                                        bSkip = true;
                                        break;
                                    }
                                }
                            }//second 
                        }//first
                    }//for k

                    // iIndex stays -1 when the slave session is newer than no master session. It
                    // is then appended unless it was marked as a duplicate. Inserting shifts later
                    // master sessions down by one.
                    if (iIndex >= 0)
                    {
                        cMasterSessionList.Insert(iIndex, oSlaveSession);
                    }
                    else if (!bSkip)
                    {
                        cMasterSessionList.Add(oSlaveSession);
                    }
                }//end for j
            }//end for i
        }

        /// <summary>
        /// For each slave in list order, merges that slave's nameplate into the master's and
        /// collects id remappings in cGuidFixup. It then applies those remappings to every session
        /// of that slave, so its components and tests refer to the master's nameplate ids. The
        /// apparatus notes are merged as well. This must run before MergeDtaSessions moves the
        /// slave sessions into the master.
        /// </summary>
        private void MergeNameplatesAndReconcileGUIDs()
        {
            DataModel oMaster = null;
            DataModel oSlave = null;
            List<MergedGUIDs> cGuidFixup = new List<MergedGUIDs>();

            oMaster = MergeCandidateList[0].Model;
            for (Int32 i = 1; i < MergeCandidateList.Count; i++)
            {
                // Each slave gets a fresh fixup list, because the ids it maps are that slave's
                // own. Remappings from an earlier slave are not reapplied to the next one.
                cGuidFixup.Clear();
                oSlave = MergeCandidateList[i].Model;
                // Dispatch uses only the master's type. The per-type Reconcile methods cast each
                // slave session's apparatus to that type, which throws InvalidCastException if a
                // slave differs, so CriteriaCheck's type check matters here. Types not listed skip
                // nameplate merging and GUID remapping but still get their notes merged.
                switch (oMaster.ApparatusType)
                {
                    case EApparatus.TwoWindingTransformer:
                        ((TwoWindingNameplate)oMaster.Nameplate).MergeNameplate(oSlave, cGuidFixup);
                        ReconcileTwoWindingTransformerGUIDs(oSlave, cGuidFixup);
                        break;

                    case EApparatus.ThreeWindingTransformer:
                        ((ThreeWindingNameplate)oMaster.Nameplate).MergeNameplate(oSlave, cGuidFixup);
                        ReconcileThreeWindingTransformerGUIDs(oSlave, cGuidFixup);
                        break;

                    // Both autotransformer kinds share AutoTransformerNameplate. They differ only
                    // in which apparatus type is cast to and which test lists are remapped.
                    case EApparatus.AutotransformerWithoutTertiary:
                        ((AutoTransformerNameplate)oMaster.Nameplate).MergeNameplate(oSlave, cGuidFixup);
                        ReconcileAutoTransformerWithoutTertiaryGUIDs(oSlave, cGuidFixup);
                        break;

                    case EApparatus.AutotransformerWithTertiary:
                        ((AutoTransformerNameplate)oMaster.Nameplate).MergeNameplate(oSlave, cGuidFixup);
                        ReconcileAutoTransformerWithTertiaryGUIDs(oSlave, cGuidFixup);
                        break;

                    case EApparatus.DryTypeTransformer:
                        ((DryTypeNameplate)oMaster.Nameplate).MergeNameplate(oSlave, cGuidFixup);
                        ReconcileDryTypeTransformerGUIDs(oSlave, cGuidFixup);
                        break;
 
                    case EApparatus.VoltageRegulator:
                        ((VoltageRegulatorNameplate)oMaster.Nameplate).MergeNameplate(oSlave, cGuidFixup);
                        ReconcileVoltageRegulatorGUIDs(oSlave, cGuidFixup);
                        break;

                    case EApparatus.OilCircuitBreaker:
                        ((OilCircuitBreakerNameplate)oMaster.Nameplate).MergeNameplate(oSlave, cGuidFixup);
                        ReconcileOilCircuitBreakerGUIDs(oSlave, cGuidFixup);
                        break;

                    case EApparatus.SF6DeadTankBreaker:
                        ((SF6BreakerNameplate)oMaster.Nameplate).MergeNameplate(oSlave, cGuidFixup);
                        ReconcileSF6DeadTankBreakerGUIDs(oSlave, cGuidFixup);
                        break;

                    case EApparatus.AirBlastBreaker:
                        ((AirBlastBreakerNameplate)oMaster.Nameplate).MergeNameplate(oSlave, cGuidFixup);
                        ReconcileAirBlastBreakerGUIDs(oSlave, cGuidFixup);
                        break;

                    case EApparatus.AirMagneticBreaker:
                        ((AirMagneticBreakerNameplate)oMaster.Nameplate).MergeNameplate(oSlave, cGuidFixup);
                        ReconcileAirMagneticBreakerGUIDs(oSlave, cGuidFixup);
                        break;

                    case EApparatus.LiveTankBreaker:
                        ((LiveTankBreakerNameplate)oMaster.Nameplate).MergeNameplate(oSlave, cGuidFixup);
                        ReconcileLiveTankBreakerGUIDs(oSlave, cGuidFixup);
                        break;

                    case EApparatus.Recloser:
                        ((RecloserNameplate)oMaster.Nameplate).MergeNameplate(oSlave, cGuidFixup);
                        ReconcileRecloserGUIDs(oSlave, cGuidFixup);
                        break;

                    case EApparatus.VacuumBreaker:
                        ((VacuumBreakerNameplate)oMaster.Nameplate).MergeNameplate(oSlave, cGuidFixup);
                        ReconcileVacuumBreakerGUIDs(oSlave, cGuidFixup);
                        break;

                    case EApparatus.RotatingMachinery:
                        ((RMNameplate)oMaster.Nameplate).MergeNameplate(oSlave, cGuidFixup);
                        ReconcileRotatingMachineryGUIDs(oSlave, cGuidFixup);
                        break;

                    case EApparatus.CapacitorBank:
                        ((CapacitorBankNameplate)oMaster.Nameplate).MergeNameplate(oSlave, cGuidFixup);
                        ReconcileCapacitorBankGUIDs(oSlave, cGuidFixup);
                        break;

                    case EApparatus.CouplingCapacitor:
                        ((CouplingCapacitorNameplate)oMaster.Nameplate).MergeNameplate(oSlave, cGuidFixup);
                        ReconcileCouplingCapacitorGUIDs(oSlave, cGuidFixup);
                        break;

                    case EApparatus.Terminations:
                        ((CATNameplate)oMaster.Nameplate).MergeNameplate(oSlave, cGuidFixup);
                        ReconcileCablesAndTerminationsGUIDs(oSlave, cGuidFixup);
                        break;

                    case EApparatus.CurrentTransformer:
                        ((CurrentTransformerNameplate)oMaster.Nameplate).MergeNameplate(oSlave, cGuidFixup);
                        ReconcileCurrentTransformerGUIDs(oSlave, cGuidFixup);
                        break;

                    case EApparatus.Miscellaneous:
                        ((MiscellaneousNameplate)oMaster.Nameplate).MergeNameplate(oSlave, cGuidFixup);
                        ReconcileMiscellaneousGUIDs(oSlave, cGuidFixup);
                        break;

                    case EApparatus.PotentialTransformer:
                        ((PotentialTransformerNameplate)oMaster.Nameplate).MergeNameplate(oSlave, cGuidFixup);
                        ReconcilePotentialTransformerGUIDs(oSlave, cGuidFixup);
                        break;

                    case EApparatus.Reactor:
                        ((ReactorNameplate)oMaster.Nameplate).MergeNameplate(oSlave, cGuidFixup);
                        ReconcileReactorGUIDs(oSlave, cGuidFixup);
                        break;

                    case EApparatus.SpareBushing:
                        ((SpareBushingNameplate)oMaster.Nameplate).MergeNameplate(oSlave, cGuidFixup);
                        ReconcileSpareBushingGUIDs(oSlave, cGuidFixup);
                        break;

                    // Surge arresters call MergeNameplate on the base nameplate, without a cast.
                    case EApparatus.SurgeArrester:
                        oMaster.Nameplate.MergeNameplate(oSlave, cGuidFixup);
                        ReconcileSurgeArresterGUIDs(oSlave, cGuidFixup);
                        break;
                }

                //merge the RTF note
                oMaster.ApparatusNote = MergeRTF(oMaster.ApparatusNote, oSlave.ApparatusNote);
            }
        }

        /// <summary>
        /// Combines two RTF notes by comparing their plain text. Identical text, or one text being
        /// a prefix of the other, keeps only the note that contains the other (the master's when
        /// equal). Otherwise both notes are concatenated, master first, by copy and paste through
        /// offscreen RichTextBox controls, which keeps their formatting. Example: master text "Oil
        /// low" and slave text "Oil low; topped up" return the slave's RTF.
        /// </summary>
        private string MergeRTF(string sMasterRTF, string sSlaveRTF)
        {
            System.Windows.Forms.RichTextBox oTempMasterRichTextBox = new System.Windows.Forms.RichTextBox();
            System.Windows.Forms.RichTextBox oTempSlaveRichTextBox = new System.Windows.Forms.RichTextBox();
            System.Windows.Forms.RichTextBox oCopyRichTextBox = new System.Windows.Forms.RichTextBox();
            String sMaster;
            String sSlave;

            // When the control's default font size differs from the preferred editor size, a
            // single Font at that size is given to all three boxes, so they share one font.
            if (oTempMasterRichTextBox.Font.Size != Obsaro.SFRA6DataModel.SessionDtaPreferences.Current.DefaultRtfEditorFontSize)
            {
                System.Drawing.Font oFontGlobal = new System.Drawing.Font(oTempMasterRichTextBox.Font.FontFamily, Obsaro.SFRA6DataModel.SessionDtaPreferences.Current.DefaultRtfEditorFontSize, oTempMasterRichTextBox.Font.Style);
                oTempMasterRichTextBox.Font = oFontGlobal;
                oTempSlaveRichTextBox.Font = oFontGlobal;
                oCopyRichTextBox.Font = oFontGlobal;
            }

            // The stored notes go through ConversionUtil.ConvertRawString before loading. The
            // comparisons below use the boxes' Text, so differences in formatting alone do not
            // prevent a match.
            oTempMasterRichTextBox.Rtf = ConversionUtil.ConvertRawString(sMasterRTF);
            oTempSlaveRichTextBox.Rtf = ConversionUtil.ConvertRawString(sSlaveRTF);
            sMaster = oTempMasterRichTextBox.Text;
            sSlave = oTempSlaveRichTextBox.Text;
            if (sMaster == sSlave)
            {
                return oTempMasterRichTextBox.Rtf;
            }
            // The master prefix check runs first, so when the slave's text is contained at the
            // start of the master's, the master's RTF is kept even if the slave's formatting
            // differs.
            if (sMaster.StartsWith(sSlave))
            {
                return oTempMasterRichTextBox.Rtf;
            }
            if (sSlave.StartsWith(sMaster))
            {
                return oTempSlaveRichTextBox.Rtf;
            }
            // Copy and Paste use the Windows clipboard, so its previous content is replaced, and
            // as with any WinForms clipboard call the thread must be STA. The second Paste lands
            // after the first because the caret sits at the end of the pasted text.
            oTempMasterRichTextBox.SelectAll();
            oTempMasterRichTextBox.Copy();
            oCopyRichTextBox.Paste();
            oTempSlaveRichTextBox.SelectAll();
            oTempSlaveRichTextBox.Copy();
            oCopyRichTextBox.Paste();
            return oCopyRichTextBox.Rtf;
        }

        /// <summary>
        /// Keeps MergeCandidateList in descending NewestTestDate_UTC order by inserting before the
        /// first candidate that is strictly older; ties go after existing candidates with the same
        /// date. Example: with dates 5 and 3 in the list, a candidate with 4 goes to index 1,
        /// giving 5, 4, 3, and one with 3 goes to index 2, giving 5, 3, 3. When the list is built
        /// only through this method, the master at index 0 is the candidate with the newest test.
        /// </summary>
        public void InsertMergeCandidate(MergeCandidate oCandidate)
        {
            //the smaller than comparison has to be found...
            Int32 iInsertHere = 0;
            for (iInsertHere = 0; iInsertHere < MergeCandidateList.Count; iInsertHere++)
            {
                if (MergeCandidateList[iInsertHere].NewestTestDate_UTC < oCandidate.NewestTestDate_UTC)
                {
                    break;
                }
            }
            MergeCandidateList.Insert(iInsertHere, oCandidate);
        }

        /// <summary>
        /// Compares every pair (i, j) with i &lt; j and adds one message for each mismatched pair,
        /// naming both files and their localized type names. It does not stop at the first
        /// mismatch. Example: three files of types A, A, B give two messages, for pairs (0, 2) and
        /// (1, 2).
        /// </summary>
        private Boolean SameApparatusTypeCheck(List<string> cMergeAnalysis)
        {
            DataModel oCandidateA = null;
            DataModel oCandidateB = null;
            Boolean bResult = true;

            for (Int32 i = 0; i < MergeCandidateList.Count; i++)
            {
                oCandidateA = MergeCandidateList[i].Model;
                for (Int32 j = i + 1; j < MergeCandidateList.Count; j++)
                {
                    oCandidateB = MergeCandidateList[j].Model;
                    if (oCandidateA.ApparatusType != oCandidateB.ApparatusType)
                    {
                        String sTypeA = CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), oCandidateA.ApparatusType);
                        String sTypeB = CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), oCandidateB.ApparatusType);

                        cMergeAnalysis.Add(String.Format(SR.Merge_DifferentApparatusTypesCannotBeMerged, MergeCandidateList[i].FileName, sTypeA, MergeCandidateList[j].FileName, sTypeB));

                        bResult = false;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Runs the type-specific MergeCriteriaCheck of the earlier file's nameplate against every
        /// later file, for every pair, and ANDs the results. Each pair's report is framed by an
        /// "analyzing" header, an optional "can be merged" line and a newline separator, so the
        /// list reads as one block per pair. With n candidates there are n(n-1)/2 blocks, so three
        /// files give three.
        /// </summary>
        private Boolean NameplateCriteriaCheck(List<string> cMergeAnalysis)
        {
            DataModel oCandidateA = null;
            DataModel oCandidateB = null;
            Boolean bResult = true;
            Boolean bMergeable = true;
            for (Int32 i = 0; i < MergeCandidateList.Count; i++)
            {
                oCandidateA = MergeCandidateList[i].Model;
                for (Int32 j = i + 1; j < MergeCandidateList.Count; j++)
                {
                    cMergeAnalysis.Add(String.Format(SR.Merge_AnalyzingNameplateData, MergeCandidateList[i].FileName, MergeCandidateList[j].FileName));
                    oCandidateB = MergeCandidateList[j].Model;
                    // The cast follows candidate A's type. CriteriaCheck reaches this method only
                    // after all types matched, so B has the same type.
                    switch (oCandidateA.ApparatusType)
                    {
                        case EApparatus.TwoWindingTransformer:
                            bMergeable = ((TwoWindingNameplate)oCandidateA.Nameplate).MergeCriteriaCheck(oCandidateB, cMergeAnalysis);
                            break;

                        case EApparatus.ThreeWindingTransformer:
                            bMergeable = ((ThreeWindingNameplate)oCandidateA.Nameplate).MergeCriteriaCheck(oCandidateB, cMergeAnalysis);
                            break;

                        case EApparatus.AutotransformerWithoutTertiary:
                        case EApparatus.AutotransformerWithTertiary:
                            bMergeable = ((AutoTransformerNameplate)oCandidateA.Nameplate).MergeCriteriaCheck(oCandidateB, cMergeAnalysis);
                            break;

                        case EApparatus.DryTypeTransformer:
                            bMergeable = ((DryTypeNameplate)oCandidateA.Nameplate).MergeCriteriaCheck(oCandidateB, cMergeAnalysis);
                            break;
 
                        case EApparatus.VoltageRegulator:
                            bMergeable = ((VoltageRegulatorNameplate)oCandidateA.Nameplate).MergeCriteriaCheck(oCandidateB, cMergeAnalysis);
                            break;

                        case EApparatus.OilCircuitBreaker:
                            bMergeable = ((OilCircuitBreakerNameplate)oCandidateA.Nameplate).MergeCriteriaCheck(oCandidateB, cMergeAnalysis);
                            break;

                        case EApparatus.SF6DeadTankBreaker:
                            bMergeable = ((SF6BreakerNameplate)oCandidateA.Nameplate).MergeCriteriaCheck(oCandidateB, cMergeAnalysis);
                            break;
                            
                        case EApparatus.AirBlastBreaker:
                            bMergeable = ((AirBlastBreakerNameplate)oCandidateA.Nameplate).MergeCriteriaCheck(oCandidateB, cMergeAnalysis);
                            break;

                        case EApparatus.AirMagneticBreaker:
                            bMergeable = ((AirMagneticBreakerNameplate)oCandidateA.Nameplate).MergeCriteriaCheck(oCandidateB, cMergeAnalysis);
                            break;

                        case EApparatus.LiveTankBreaker:
                            bMergeable = ((LiveTankBreakerNameplate)oCandidateA.Nameplate).MergeCriteriaCheck(oCandidateB, cMergeAnalysis);
                            break;

                        case EApparatus.Recloser:
                            bMergeable = ((RecloserNameplate)oCandidateA.Nameplate).MergeCriteriaCheck(oCandidateB, cMergeAnalysis);
                            break;

                        case EApparatus.VacuumBreaker:
                            bMergeable = ((VacuumBreakerNameplate)oCandidateA.Nameplate).MergeCriteriaCheck(oCandidateB, cMergeAnalysis);
                            break;

                        case EApparatus.RotatingMachinery:
                            bMergeable = ((RMNameplate)oCandidateA.Nameplate).MergeCriteriaCheck(oCandidateB, cMergeAnalysis);
                            break;

                        case EApparatus.CapacitorBank:
                            bMergeable = ((CapacitorBankNameplate)oCandidateA.Nameplate).MergeCriteriaCheck(oCandidateB, cMergeAnalysis);
                            break;

                        case EApparatus.CouplingCapacitor:
                            bMergeable = ((CouplingCapacitorNameplate)oCandidateA.Nameplate).MergeCriteriaCheck(oCandidateB, cMergeAnalysis);
                            break;

                        case EApparatus.Terminations:
                            bMergeable = ((CATNameplate)oCandidateA.Nameplate).MergeCriteriaCheck(oCandidateB, cMergeAnalysis);
                            break;

                        case EApparatus.CurrentTransformer:
                            bMergeable = ((CurrentTransformerNameplate)oCandidateA.Nameplate).MergeCriteriaCheck(oCandidateB, cMergeAnalysis);
                            break;

                        case EApparatus.Miscellaneous:
                            bMergeable = ((MiscellaneousNameplate)oCandidateA.Nameplate).MergeCriteriaCheck(oCandidateB, cMergeAnalysis);
                            break;

                        case EApparatus.PotentialTransformer:
                            bMergeable = ((PotentialTransformerNameplate)oCandidateA.Nameplate).MergeCriteriaCheck(oCandidateB, cMergeAnalysis);
                            break;

                        case EApparatus.Reactor:
                            bMergeable = ((ReactorNameplate)oCandidateA.Nameplate).MergeCriteriaCheck(oCandidateB, cMergeAnalysis);
                            break;

                        case EApparatus.SpareBushing:
                            bMergeable = ((SpareBushingNameplate)oCandidateA.Nameplate).MergeCriteriaCheck(oCandidateB, cMergeAnalysis);
                            break;

                        case EApparatus.SurgeArrester:
                            bMergeable = oCandidateA.Nameplate.MergeCriteriaCheck(oCandidateB, cMergeAnalysis);
                            break;
                    }

                    if (bMergeable)
                    {
                        cMergeAnalysis.Add(SR.Merge_TheseFilesCanBeMerged);
                    }
                    cMergeAnalysis.Add("\n");

                    // A failed pair makes the result false, but the loops continue so the analysis
                    // lists every pair's findings.
                    bResult = bResult && bMergeable;
                }
            }
            return bResult;
        }

        #endregion Private Methods

        #region MergeGUIDReconciliation

        /// <summary>
        /// Each slave session's apparatus is cast to the concrete type. The shared transformer
        /// remapping covers the apparatus lists, reactance lists, ratio tests and SFRA tests.
        /// </summary>
        private void ReconcileTwoWindingTransformerGUIDs(DataModel oSlave, List<MergedGUIDs> cGuidFixup)
        {
            foreach (DtaSession oSession in oSlave.DtaSession)
            {
                TwoWindingTransformer oTransformer = (TwoWindingTransformer)oSession.Apparatus;
                ReconcileTransformerGUIDs(oTransformer, cGuidFixup);
            }
        }

        /// <summary>
        /// Three-winding units also carry HT and LT variants of the reactance, VFLR, ratio and
        /// turns-ratio lists, remapped here on top of the base transformer lists.
        /// </summary>
        private void ReconcileThreeWindingTransformerGUIDs(DataModel oSlave, List<MergedGUIDs> cGuidFixup)
        {
            foreach (DtaSession oSession in oSlave.DtaSession)
            {
                ThreeWindingTransformer oTransformer = (ThreeWindingTransformer)oSession.Apparatus;
                ReconcileTransformerGUIDs(oTransformer, cGuidFixup);
                ReconcileLReactanceGUIDs(oTransformer.LR3PhaseEquivHT, cGuidFixup);
                ReconcileLReactanceGUIDs(oTransformer.LR3PhaseEquivLT, cGuidFixup);
                ReconcileLReactanceGUIDs(oTransformer.LRPerPhaseHiHT, cGuidFixup);
                ReconcileLReactanceGUIDs(oTransformer.LRPerPhaseHiLT, cGuidFixup);
                ReconcileLReactanceGUIDs(oTransformer.LRPerPhaseLoHT, cGuidFixup);
                ReconcileLReactanceGUIDs(oTransformer.LRPerPhaseLoLT, cGuidFixup);
                ReconcileLReactanceGUIDs(oTransformer.LRSinglePhaseHT, cGuidFixup);
                ReconcileLReactanceGUIDs(oTransformer.LRSinglePhaseLT, cGuidFixup);
                ReconcileLReactanceGUIDs(oTransformer.VflrTestsHT, cGuidFixup);
                ReconcileLReactanceGUIDs(oTransformer.VflrTestsLT, cGuidFixup);
                ReconcileLvttrTestGuids(oTransformer.LVTTRatioTestHT, cGuidFixup);
                ReconcileLvttrTestGuids(oTransformer.LVTTRatioTestLT, cGuidFixup);
                ReconcileObsaroTtrGuids(oTransformer.ObsaroRatioTestHT, cGuidFixup);
                ReconcileObsaroTtrGuids(oTransformer.ObsaroRatioTestLT, cGuidFixup);
                ReconcileManualTurnsRatioGuids(oTransformer.TurnsRatioTestHT, cGuidFixup);
                ReconcileManualTurnsRatioGuids(oTransformer.TurnsRatioTestLT, cGuidFixup);
            }
        }

        private void ReconcileAutoTransformerWithoutTertiaryGUIDs(DataModel oSlave, List<MergedGUIDs> cGuidFixup)
        {
            foreach (DtaSession oSession in oSlave.DtaSession)
            {
                AutoTransformerWithoutTertiary oTransformer = (AutoTransformerWithoutTertiary)oSession.Apparatus;
                ReconcileTransformerGUIDs(oTransformer, cGuidFixup);
            }
        }

        /// <summary>
        /// Remaps the same HT and LT lists as the three-winding case, on top of the base
        /// transformer lists.
        /// </summary>
        private void ReconcileAutoTransformerWithTertiaryGUIDs(DataModel oSlave, List<MergedGUIDs> cGuidFixup)
        {
            foreach (DtaSession oSession in oSlave.DtaSession)
            {
                AutoTransformerWithTertiary oTransformer = (AutoTransformerWithTertiary)oSession.Apparatus;
                ReconcileTransformerGUIDs(oTransformer, cGuidFixup);
                ReconcileLReactanceGUIDs(oTransformer.LR3PhaseEquivHT, cGuidFixup);
                ReconcileLReactanceGUIDs(oTransformer.LR3PhaseEquivLT, cGuidFixup);
                ReconcileLReactanceGUIDs(oTransformer.LRPerPhaseHiHT, cGuidFixup);
                ReconcileLReactanceGUIDs(oTransformer.LRPerPhaseHiLT, cGuidFixup);
                ReconcileLReactanceGUIDs(oTransformer.LRPerPhaseLoHT, cGuidFixup);
                ReconcileLReactanceGUIDs(oTransformer.LRPerPhaseLoLT, cGuidFixup);
                ReconcileLReactanceGUIDs(oTransformer.LRSinglePhaseHT, cGuidFixup);
                ReconcileLReactanceGUIDs(oTransformer.LRSinglePhaseLT, cGuidFixup);
                ReconcileLReactanceGUIDs(oTransformer.VflrTestsHT, cGuidFixup);
                ReconcileLReactanceGUIDs(oTransformer.VflrTestsLT, cGuidFixup);
                ReconcileLvttrTestGuids(oTransformer.LVTTRatioTestHT, cGuidFixup);
                ReconcileLvttrTestGuids(oTransformer.LVTTRatioTestLT, cGuidFixup);
                ReconcileObsaroTtrGuids(oTransformer.ObsaroRatioTestHT, cGuidFixup);
                ReconcileObsaroTtrGuids(oTransformer.ObsaroRatioTestLT, cGuidFixup);
                ReconcileManualTurnsRatioGuids(oTransformer.TurnsRatioTestHT, cGuidFixup);
                ReconcileManualTurnsRatioGuids(oTransformer.TurnsRatioTestLT, cGuidFixup);
            }
        }

        private void ReconcileDryTypeTransformerGUIDs(DataModel oSlave, List<MergedGUIDs> cGuidFixup)
        {
            foreach (DtaSession oSession in oSlave.DtaSession)
            {
                DryTypeTransformer oTransformer = (DryTypeTransformer)oSession.Apparatus;
                ReconcileTransformerGUIDs(oTransformer, cGuidFixup);
            }
        }

        /// <summary>
        /// Uses the apparatus-level remapping plus the regulator's own ratio and SFRA test lists.
        /// No reactance lists are remapped.
        /// </summary>
        private void ReconcileVoltageRegulatorGUIDs(DataModel oSlave, List<MergedGUIDs> cGuidFixup)
        {
            foreach (DtaSession oSession in oSlave.DtaSession)
            {
                VoltageRegulator oVoltageRegulator = (VoltageRegulator)oSession.Apparatus;
                ReconcileApparatusGUIDs(oVoltageRegulator, cGuidFixup);
                ReconcileLvttrTestGuids(oVoltageRegulator.LVTTRatioTest, cGuidFixup);
                ReconcileObsaroTtrGuids(oVoltageRegulator.ObsaroRatioTest, cGuidFixup);
                ReconcileSFRAStandardTestGuids(oVoltageRegulator.SFRAStandardTestList, cGuidFixup);
                ReconcileSFRACustomTestGuids(oVoltageRegulator.SFRACustomTestList, cGuidFixup);
            }
        }

        /// <summary>
        /// The circuit breaker types share ReconcileBreakerGUIDs, which adds capacitor ids and the
        /// bushing ids in overall tests to the apparatus-level remapping.
        /// </summary>
        private void ReconcileOilCircuitBreakerGUIDs(DataModel oSlave, List<MergedGUIDs> cGuidFixup)
        {
            foreach (DtaSession oSession in oSlave.DtaSession)
            {
                OilCircuitBreaker oCircuitBreaker = (OilCircuitBreaker)oSession.Apparatus;
                ReconcileBreakerGUIDs(oCircuitBreaker, cGuidFixup);
            }
        }

        private void ReconcileSF6DeadTankBreakerGUIDs(DataModel oSlave, List<MergedGUIDs> cGuidFixup)
        {
            foreach (DtaSession oSession in oSlave.DtaSession)
            {
                SF6Breaker oCircuitBreaker = (SF6Breaker)oSession.Apparatus;
                ReconcileBreakerGUIDs(oCircuitBreaker, cGuidFixup);
            }
        }

        private void ReconcileAirBlastBreakerGUIDs(DataModel oSlave, List<MergedGUIDs> cGuidFixup)
        {
            foreach (DtaSession oSession in oSlave.DtaSession)
            {
                AirBlastBreaker oCircuitBreaker = (AirBlastBreaker)oSession.Apparatus;
                ReconcileBreakerGUIDs(oCircuitBreaker, cGuidFixup);
            }
        }

        private void ReconcileAirMagneticBreakerGUIDs(DataModel oSlave, List<MergedGUIDs> cGuidFixup)
        {
            foreach (DtaSession oSession in oSlave.DtaSession)
            {
                AirMagneticBreaker oCircuitBreaker = (AirMagneticBreaker)oSession.Apparatus;
                ReconcileBreakerGUIDs(oCircuitBreaker, cGuidFixup);
                // Air magnetic breakers keep extra overall test rows. Cast and ToList turn them
                // into a List of BreakerOverallTestBase, which is the type the shared helper
                // takes.
                ReconcileBreakerBaseOverallTestGUIDs(oCircuitBreaker.OverallInvestigateTest.Cast<BreakerOverallTestBase>().ToList(), cGuidFixup);
            }
        }

        private void ReconcileLiveTankBreakerGUIDs(DataModel oSlave, List<MergedGUIDs> cGuidFixup)
        {
            foreach (DtaSession oSession in oSlave.DtaSession)
            {
                LiveTankBreaker oCircuitBreaker = (LiveTankBreaker)oSession.Apparatus;
                ReconcileBreakerGUIDs(oCircuitBreaker, cGuidFixup);
                // Live tank breakers do the same for their miscellaneous overall test rows.
                ReconcileBreakerBaseOverallTestGUIDs(oCircuitBreaker.MiscOverallTestRows.Cast<BreakerOverallTestBase>().ToList(), cGuidFixup);
            }
        }

        private void ReconcileRecloserGUIDs(DataModel oSlave, List<MergedGUIDs> cGuidFixup)
        {
            foreach (DtaSession oSession in oSlave.DtaSession)
            {
                Recloser oCircuitBreaker = (Recloser)oSession.Apparatus;
                ReconcileBreakerGUIDs(oCircuitBreaker, cGuidFixup);
            }
        }

        private void ReconcileVacuumBreakerGUIDs(DataModel oSlave, List<MergedGUIDs> cGuidFixup)
        {
            foreach (DtaSession oSession in oSlave.DtaSession)
            {
                VacuumBreaker oCircuitBreaker = (VacuumBreaker)oSession.Apparatus;
                ReconcileBreakerGUIDs(oCircuitBreaker, cGuidFixup);
            }
        }

        private void ReconcileRotatingMachineryGUIDs(DataModel oSlave, List<MergedGUIDs> cGuidFixup)
        {
            foreach (DtaSession oSession in oSlave.DtaSession)
            {
                RotatingMachinery oRotatingMachinery = (RotatingMachinery)oSession.Apparatus;
                ReconcileApparatusGUIDs(oRotatingMachinery, cGuidFixup);
            }
        }

        /// <summary>
        /// Capacitor bank overall, group and neutral test lists are remapped with CapBankCapacitor
        /// fixups, which are separate from the Capacitor fixups used by breakers.
        /// </summary>
        private void ReconcileCapacitorBankGUIDs(DataModel oSlave, List<MergedGUIDs> cGuidFixup)
        {
            foreach (DtaSession oSession in oSlave.DtaSession)
            {
                CapacitorBank oCapacitorBank = (CapacitorBank)oSession.Apparatus;
                ReconcileApparatusGUIDs(oCapacitorBank, cGuidFixup);
                ReconcileCapBankOverallGUIDs(oCapacitorBank.OverallTest, cGuidFixup);
                ReconcileCapBankOverallGUIDs(oCapacitorBank.OverallTestGroup, cGuidFixup);
                ReconcileCapBankOverallGUIDs(oCapacitorBank.NeutralTestGroup, cGuidFixup);
            }
        }

        /// <summary>
        /// Coupling capacitors, current transformers and potential transformers add only their
        /// ratio test list to the apparatus-level remapping.
        /// </summary>
        private void ReconcileCouplingCapacitorGUIDs(DataModel oSlave, List<MergedGUIDs> cGuidFixup)
        {
            foreach (DtaSession oSession in oSlave.DtaSession)
            {
                CouplingCapacitor oCouplingCapacitor = (CouplingCapacitor)oSession.Apparatus;
                ReconcileApparatusGUIDs(oCouplingCapacitor, cGuidFixup);
                ReconcileObsaroTtrGuids(oCouplingCapacitor.ObsaroRatioTest, cGuidFixup);
            }
        }

        private void ReconcileCablesAndTerminationsGUIDs(DataModel oSlave, List<MergedGUIDs> cGuidFixup)
        {
            foreach (DtaSession oSession in oSlave.DtaSession)
            {
                CablesAndTerminations oCablesAndTerminations = (CablesAndTerminations)oSession.Apparatus;
                ReconcileApparatusGUIDs(oCablesAndTerminations, cGuidFixup);
            }
        }

        private void ReconcileCurrentTransformerGUIDs(DataModel oSlave, List<MergedGUIDs> cGuidFixup)
        {
            foreach (DtaSession oSession in oSlave.DtaSession)
            {
                CurrentTransformer oCurrentTransformer = (CurrentTransformer)oSession.Apparatus;
                ReconcileApparatusGUIDs(oCurrentTransformer, cGuidFixup);
                ReconcileObsaroTtrGuids(oCurrentTransformer.ObsaroRatioTest, cGuidFixup);
            }
        }

        private void ReconcileMiscellaneousGUIDs(DataModel oSlave, List<MergedGUIDs> cGuidFixup)
        {
            foreach (DtaSession oSession in oSlave.DtaSession)
            {
                MiscellaneousApparatus oMiscellaneous = (MiscellaneousApparatus)oSession.Apparatus;
                ReconcileApparatusGUIDs(oMiscellaneous, cGuidFixup);
            }
        }

        private void ReconcilePotentialTransformerGUIDs(DataModel oSlave, List<MergedGUIDs> cGuidFixup)
        {
            foreach (DtaSession oSession in oSlave.DtaSession)
            {
                PotentialTransformer oPotentialTransformer = (PotentialTransformer)oSession.Apparatus;
                ReconcileApparatusGUIDs(oPotentialTransformer, cGuidFixup);
                ReconcileObsaroTtrGuids(oPotentialTransformer.ObsaroRatioTest, cGuidFixup);
            }
        }

        private void ReconcileReactorGUIDs(DataModel oSlave, List<MergedGUIDs> cGuidFixup)
        {
            foreach (DtaSession oSession in oSlave.DtaSession)
            {
                Reactor oReactor = (Reactor)oSession.Apparatus;
                ReconcileApparatusGUIDs(oReactor, cGuidFixup);
            }
        }

        private void ReconcileSpareBushingGUIDs(DataModel oSlave, List<MergedGUIDs> cGuidFixup)
        {
            foreach (DtaSession oSession in oSlave.DtaSession)
            {
                SpareBushing oSpareBushing = (SpareBushing)oSession.Apparatus;
                ReconcileApparatusGUIDs(oSpareBushing, cGuidFixup);
            }
        }

        private void ReconcileSurgeArresterGUIDs(DataModel oSlave, List<MergedGUIDs> cGuidFixup)
        {
            foreach (DtaSession oSession in oSlave.DtaSession)
            {
                SurgeArrester oSurgeArrester = (SurgeArrester)oSession.Apparatus;
                ReconcileApparatusGUIDs(oSurgeArrester, cGuidFixup);
            }
        }

        /// <summary>
        /// Base remapping shared by every apparatus type. Bushing, arrester and tap changer objects
        /// get new ids, and every test that refers to them by id is updated from the same fixup
        /// list. Both sides must change together, otherwise a test would point at an id no longer
        /// held by any component. Each helper returns early on a null list, so an apparatus without
        /// one of these lists needs no check here.
        /// </summary>
        private void ReconcileApparatusGUIDs(Apparatus oApparatus, List<MergedGUIDs> cGuidFixup)
        {
            ReconcileBushingListGUIDs(oApparatus.Bushings, cGuidFixup);
            ReconcileBushingTestGUIDs(oApparatus.M7BushingTests, cGuidFixup);
            ReconcileArresterListGUIDs(oApparatus.Arresters, cGuidFixup);
            ReconcileArresterTestGUIDs(oApparatus.SurgeArresterTests, cGuidFixup);
            ReconcileHotCollarTestGUIDs(oApparatus.HotCollarTests, cGuidFixup);
            ReconcileTapChangerListGUIDs(oApparatus.TapChangers, cGuidFixup);
            ReconcileExcitingCurrentTestGuids(oApparatus.ExcitingTests, cGuidFixup);
            ReconcileManualWindingResistanceTestGuids(oApparatus.ManualWindingResistanceTests, cGuidFixup);
            ReconcileManualTurnsRatioGuids(oApparatus.TurnsRatioTests, cGuidFixup);
            // Each of the three windings has its own M7 resistance container. The helper skips a
            // null container or a null TestSet.
            ReconcileM7WindingResistanceTestGuids(oApparatus.M7WRTestsWinding1, cGuidFixup);
            ReconcileM7WindingResistanceTestGuids(oApparatus.M7WRTestsWinding2, cGuidFixup);
            ReconcileM7WindingResistanceTestGuids(oApparatus.M7WRTestsWinding3, cGuidFixup);
        }

        /// <summary>
        /// Extends the apparatus remapping with the transformer's reactance, VFLR, ratio and SFRA
        /// test lists. LReactance fixups go to the reactance and VFLR lists, and TapChanger fixups
        /// go to the references in the ratio and SFRA tests.
        /// </summary>
        private void ReconcileTransformerGUIDs(Transformer oTransformer, List<MergedGUIDs> cGuidFixup)
        {
            ReconcileApparatusGUIDs(oTransformer, cGuidFixup);
            ReconcileLReactanceGUIDs(oTransformer.LR3PhaseEquiv, cGuidFixup);
            ReconcileLReactanceGUIDs(oTransformer.LRPerPhaseHi, cGuidFixup);
            ReconcileLReactanceGUIDs(oTransformer.LRPerPhaseLo, cGuidFixup);
            ReconcileLReactanceGUIDs(oTransformer.LRSinglePhase, cGuidFixup);
            ReconcileLReactanceGUIDs(oTransformer.VflrTests, cGuidFixup);
            ReconcileLvttrTestGuids(oTransformer.LVTTRatioTest, cGuidFixup);
            ReconcileObsaroTtrGuids(oTransformer.ObsaroRatioTest, cGuidFixup);
            ReconcileSFRAStandardTestGuids(oTransformer.SFRAStandardTestList, cGuidFixup);
            ReconcileSFRACustomTestGuids(oTransformer.SFRACustomTestList, cGuidFixup);
        }

        /// <summary>
        /// Breaker remapping: the apparatus lists, plus the breaker's capacitor list and capacitor
        /// tests (Capacitor fixups) and its base overall tests (Bushing fixups).
        /// </summary>
        private void ReconcileBreakerGUIDs(Breaker oBreaker, List<MergedGUIDs> cGuidFixup)
        {
            ReconcileApparatusGUIDs(oBreaker, cGuidFixup);
            ReconcileCapacitorGUIDs(oBreaker.CapacitorList, cGuidFixup);
            ReconcileCapacitorTestGUIDs(oBreaker.CapacitorTest, cGuidFixup);
            ReconcileBreakerBaseOverallTestGUIDs(oBreaker.BaseOverallTests, cGuidFixup);
        }

        /// <summary>
        /// Rewrites the Id of every bushing that equals a Bushing fixup's OldGuid. Fixups are
        /// applied one after another in list order, each across the whole bushing list, and other
        /// fixup types are ignored. An empty fixup list leaves the bushings unchanged.
        /// </summary>
        private void ReconcileBushingListGUIDs(List<Bushing> cBushing, List<MergedGUIDs> cGuidFixup)
        {
            if (cBushing == null)
            {
                return;
            }
            foreach (MergedGUIDs oFixup in cGuidFixup)
            {
                if (oFixup.Type == MergedGUIDs.NameplateType.Bushing)
                {
                    foreach (Bushing oBushing in cBushing)
                    {
                        if (oBushing.Id == oFixup.OldGuid)
                        {
                            oBushing.Id = oFixup.NewGuid; 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Bushing fixups also apply to M7 bushing tests, which reference their bushing through
        /// BushingId. Without this, the tests would no longer match the remapped bushings.
        /// </summary>
        private void ReconcileBushingTestGUIDs(List<M7BushingTestGroup> cBushingTest, List<MergedGUIDs> cGuidFixup)
        {
            if (cBushingTest == null)
            {
                return;
            }
            foreach (MergedGUIDs oFixup in cGuidFixup)
            {
                if (oFixup.Type == MergedGUIDs.NameplateType.Bushing)
                {
                    foreach (M7BushingTestGroup oBushingTest in cBushingTest)
                    {
                        if (oBushingTest.BushingId == oFixup.OldGuid)
                        {
                            oBushingTest.BushingId = oFixup.NewGuid;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Performs the same rewrite for arrester ids, driven only by Arrester fixups.
        /// </summary>
        private void ReconcileArresterListGUIDs(List<Arrester> cArrester, List<MergedGUIDs> cGuidFixup)
        {
            if (cArrester == null)
            {
                return;
            }
            foreach (MergedGUIDs oFixup in cGuidFixup)
            {
                if (oFixup.Type == MergedGUIDs.NameplateType.Arrester)
                {
                    foreach (Arrester oArrester in cArrester)
                    {
                        if (oArrester.Id == oFixup.OldGuid)
                        {
                            oArrester.Id = oFixup.NewGuid;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Surge arrester tests point at their arrester through ArresterId and take the same
        /// Arrester fixups as the arrester list.
        /// </summary>
        private void ReconcileArresterTestGUIDs(List<SurgeArresterTest> cArresterTest, List<MergedGUIDs> cGuidFixup)
        {
            if (cArresterTest == null)
            {
                return;
            }
            foreach (MergedGUIDs oFixup in cGuidFixup)
            {
                if (oFixup.Type == MergedGUIDs.NameplateType.Arrester)
                {
                    foreach (SurgeArresterTest oArresterTest in cArresterTest)
                    {
                        if (oArresterTest.ArresterId == oFixup.OldGuid)
                        {
                            oArresterTest.ArresterId = oFixup.NewGuid;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hot collar tests reference bushings through BushingId, so they follow Bushing fixups.
        /// </summary>
        private void ReconcileHotCollarTestGUIDs(List<HotCollarTest> cHotCollarTest, List<MergedGUIDs> cGuidFixup)
        {
            if (cHotCollarTest == null)
            {
                return;
            }
            foreach (MergedGUIDs oFixup in cGuidFixup)
            {
                if (oFixup.Type == MergedGUIDs.NameplateType.Bushing)
                {
                    foreach (HotCollarTest oHotCollarTest in cHotCollarTest)
                    {
                        if (oHotCollarTest.BushingId == oFixup.OldGuid)
                        {
                            oHotCollarTest.BushingId = oFixup.NewGuid;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An exciting test can reference several tap changers. Each TCId in TapChangers.References
        /// that equals a TapChanger fixup's OldGuid is replaced with its NewGuid. Only the outer
        /// list is checked for null, so each test needs a TapChangers object with References.
        /// </summary>
        private void ReconcileExcitingCurrentTestGuids(List<ExcitingTest> cExcitingTest, List<MergedGUIDs> cGuidFixup)
        {
            if (cExcitingTest == null)
            {
                return;
            }
            foreach (MergedGUIDs oFixup in cGuidFixup)
            {
                if (oFixup.Type == MergedGUIDs.NameplateType.TapChanger)
                {
                    foreach (ExcitingTest oExcitingTest in cExcitingTest)
                    {
                        foreach (TapChangerRefFields oRef in oExcitingTest.TapChangers.References)
                        {
                            if (oRef.TCId == oFixup.OldGuid)
                            {
                                oRef.TCId = oFixup.NewGuid;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Manual winding resistance tests use the same tap changer reference rewrite as exciting
        /// tests.
        /// </summary>
        private void ReconcileManualWindingResistanceTestGuids(List<ManualWindingResistanceTest> cWindingResistanceTest, List<MergedGUIDs> cGuidFixup)
        {
            if (cWindingResistanceTest == null)
            {
                return;
            }
            foreach (MergedGUIDs oFixup in cGuidFixup)
            {
                if (oFixup.Type == MergedGUIDs.NameplateType.TapChanger)
                {
                    foreach (ManualWindingResistanceTest oWindingResistanceTest in cWindingResistanceTest)
                    {
                        foreach (TapChangerRefFields oRef in oWindingResistanceTest.TapChangers.References)
                        {
                            if (oRef.TCId == oFixup.OldGuid)
                            {
                                oRef.TCId = oFixup.NewGuid;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For LV_TTRatioTest items the references sit one level deeper, under
        /// LV_TTRatioFields.TapChangers.
        /// </summary>
        private void ReconcileLvttrTestGuids(List<LV_TTRatioTest> cLvttrTests, List<MergedGUIDs> cGuidFixup)
        {
            if (cLvttrTests == null)
            {
                return;
            }
            foreach (MergedGUIDs oFixup in cGuidFixup)
            {
                if (oFixup.Type == MergedGUIDs.NameplateType.TapChanger)
                {
                    foreach (LV_TTRatioTest oLvttr in cLvttrTests)
                    {
                        foreach (TapChangerRefFields oRef in oLvttr.LV_TTRatioFields.TapChangers.References)
                        {
                            if (oRef.TCId == oFixup.OldGuid)
                            {
                                oRef.TCId = oFixup.NewGuid;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// SFRA standard tests carry tap changer references directly on TapChangers, and matching
        /// TCIds are replaced with the fixup's NewGuid.
        /// </summary>
        private void ReconcileSFRAStandardTestGuids(List<SFRAStandardTest> cSFRAStdTests, List<MergedGUIDs> cGuidFixup)
        {
            if (cSFRAStdTests == null)
            {
                return;
            }
            foreach (MergedGUIDs oFixup in cGuidFixup)
            {
                if (oFixup.Type == MergedGUIDs.NameplateType.TapChanger)
                {
                    foreach (SFRAStandardTest oSFRAStdTest in cSFRAStdTests)
                    {
                        foreach (TapChangerRefFields oRef in oSFRAStdTest.TapChangers.References)
                        {
                            if (oRef.TCId == oFixup.OldGuid)
                            {
                                oRef.TCId = oFixup.NewGuid;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Custom SFRA tests follow the same rule as standard ones.
        /// </summary>
        private void ReconcileSFRACustomTestGuids(List<SFRACustomTest> cSFRACustomTests, List<MergedGUIDs> cGuidFixup)
        {
            if (cSFRACustomTests == null)
            {
                return;
            }
            foreach (MergedGUIDs oFixup in cGuidFixup)
            {
                if (oFixup.Type == MergedGUIDs.NameplateType.TapChanger)
                {
                    foreach (SFRACustomTest oSFRACustomTest in cSFRACustomTests)
                    {
                        foreach (TapChangerRefFields oRef in oSFRACustomTest.TapChangers.References)
                        {
                            if (oRef.TCId == oFixup.OldGuid)
                            {
                                oRef.TCId = oFixup.NewGuid;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// These ratio tests keep their references under RatioFields.TapChangers.
        /// </summary>
        private void ReconcileObsaroTtrGuids(List<ObsaroRatioTest> cObsaroTtrTests, List<MergedGUIDs> cGuidFixup)
        {
            if (cObsaroTtrTests == null)
            {
                return;
            }
            foreach (MergedGUIDs oFixup in cGuidFixup)
            {
                if (oFixup.Type == MergedGUIDs.NameplateType.TapChanger)
                {
                    foreach (ObsaroRatioTest oObsaro in cObsaroTtrTests)
                    {
                        foreach (TapChangerRefFields oRef in oObsaro.RatioFields.TapChangers.References)
                        {
                            if (oRef.TCId == oFixup.OldGuid)
                            {
                                oRef.TCId = oFixup.NewGuid;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Manual turns ratio tests also keep references under RatioFields. This is called from the
        /// apparatus remapping and again with the HT and LT lists of three-winding transformers and
        /// autotransformers with tertiary.
        /// </summary>
        private void ReconcileManualTurnsRatioGuids(List<TurnsRatioTest> cTurnsRatioTests, List<MergedGUIDs> cGuidFixup)
        {
            if (cTurnsRatioTests == null)
            {
                return;
            }
            foreach (MergedGUIDs oFixup in cGuidFixup)
            {
                if (oFixup.Type == MergedGUIDs.NameplateType.TapChanger)
                {
                    foreach (TurnsRatioTest oRatio in cTurnsRatioTests)
                    {
                        foreach (TapChangerRefFields oRef in oRatio.RatioFields.TapChangers.References)
                        {
                            if (oRef.TCId == oFixup.OldGuid)
                            {
                                oRef.TCId = oFixup.NewGuid;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes the container instead of a list. A null container or a null TestSet means there
        /// are no tests for that winding, so nothing is done.
        /// </summary>
        private void ReconcileM7WindingResistanceTestGuids(M7WRTestAndConnections oM7WRTestAndConnections, List<MergedGUIDs> cGuidFixup)
        {
            if (oM7WRTestAndConnections == null || oM7WRTestAndConnections.TestSet == null)
            {
                return;
            }
            foreach (MergedGUIDs oFixup in cGuidFixup)
            {
                if (oFixup.Type == MergedGUIDs.NameplateType.TapChanger)
                {
                    foreach (M7WindingResistanceTest oM7WRTest in oM7WRTestAndConnections.TestSet)
                    {
                        foreach (TapChangerRefFields oRef in oM7WRTest.TapChangers.References)
                        {
                            if (oRef.TCId == oFixup.OldGuid)
                            {
                                oRef.TCId = oFixup.NewGuid;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites the tap changer objects' own ids. This pairs with the reference updates in the
        /// test helpers so both sides keep matching.
        /// </summary>
        private void ReconcileTapChangerListGUIDs(List<TapChanger> cTapChanger, List<MergedGUIDs> cGuidFixup)
        {
            if (cTapChanger == null)
            {
                return;
            }
            foreach (MergedGUIDs oFixup in cGuidFixup)
            {
                if (oFixup.Type == MergedGUIDs.NameplateType.TapChanger)
                {
                    foreach (TapChanger oTapChanger in cTapChanger)
                    {
                        if (oTapChanger.Id == oFixup.OldGuid)
                        {
                            oTapChanger.Id = oFixup.NewGuid;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Four overloads share this name, and the compiler picks one by the list's element type,
        /// so each reactance and VFLR list reaches its matching loop. All of them rewrite
        /// LRNameplateId using LReactance fixups.
        /// </summary>
        private void ReconcileLReactanceGUIDs(List<LR3PhaseEquiv> cLReactance, List<MergedGUIDs> cGuidFixup)
        {
            if (cLReactance == null)
            {
                return;
            }
            foreach (MergedGUIDs oFixup in cGuidFixup)
            {
                if (oFixup.Type == MergedGUIDs.NameplateType.LReactance)
                {
                    foreach (LR3PhaseEquiv oLR in cLReactance)
                    {
                        if (oLR.LRNameplateId == oFixup.OldGuid)
                        {
                            oLR.LRNameplateId = oFixup.NewGuid;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The per-phase variant applies the same LRNameplateId rewrite to LRPerPhase items.
        /// </summary>
        private void ReconcileLReactanceGUIDs(List<LRPerPhase> cLReactance, List<MergedGUIDs> cGuidFixup)
        {
            if (cLReactance == null)
            {
                return;
            }
            foreach (MergedGUIDs oFixup in cGuidFixup)
            {
                if (oFixup.Type == MergedGUIDs.NameplateType.LReactance)
                {
                    foreach (LRPerPhase oLR in cLReactance)
                    {
                        if (oLR.LRNameplateId == oFixup.OldGuid)
                        {
                            oLR.LRNameplateId = oFixup.NewGuid;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The single-phase variant applies the same rewrite to LRSinglePhase items.
        /// </summary>
        private void ReconcileLReactanceGUIDs(List<LRSinglePhase> cLReactance, List<MergedGUIDs> cGuidFixup)
        {
            if (cLReactance == null)
            {
                return;
            }
            foreach (MergedGUIDs oFixup in cGuidFixup)
            {
                if (oFixup.Type == MergedGUIDs.NameplateType.LReactance)
                {
                    foreach (LRSinglePhase oLR in cLReactance)
                    {
                        if (oLR.LRNameplateId == oFixup.OldGuid)
                        {
                            oLR.LRNameplateId = oFixup.NewGuid;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// VFLR tests also reference a reactance nameplate through LRNameplateId, so they take
        /// LReactance fixups too.
        /// </summary>
        private void ReconcileLReactanceGUIDs(List<VflrTest> cVflrTests, List<MergedGUIDs> cGuidFixup)
        {
            if (cVflrTests == null)
            {
                return;
            }
            foreach (MergedGUIDs oFixup in cGuidFixup)
            {
                if (oFixup.Type == MergedGUIDs.NameplateType.LReactance)
                {
                    foreach (VflrTest oVflr in cVflrTests)
                    {
                        if (oVflr.LRNameplateId == oFixup.OldGuid)
                        {
                            oVflr.LRNameplateId = oFixup.NewGuid;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Breaker capacitor ids follow Capacitor fixups. Capacitor bank ids use the separate
        /// CapBankCapacitor type.
        /// </summary>
        private void ReconcileCapacitorGUIDs(List<Capacitor> cCapacitor, List<MergedGUIDs> cGuidFixup)
        {
            if (cCapacitor == null)
            {
                return;
            }
            foreach (MergedGUIDs oFixup in cGuidFixup)
            {
                if (oFixup.Type == MergedGUIDs.NameplateType.Capacitor)
                {
                    foreach (Capacitor oCapacitor in cCapacitor)
                    {
                        if (oCapacitor.Id == oFixup.OldGuid)
                        {
                            oCapacitor.Id = oFixup.NewGuid;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Capacitor tests reference their capacitor through CapacitorId and receive the same
        /// Capacitor fixups.
        /// </summary>
        private void ReconcileCapacitorTestGUIDs(List<CapacitorTest> cCapacitorTest, List<MergedGUIDs> cGuidFixup)
        {
            if (cCapacitorTest == null)
            {
                return;
            }
            foreach (MergedGUIDs oFixup in cGuidFixup)
            {
                if (oFixup.Type == MergedGUIDs.NameplateType.Capacitor)
                {
                    foreach (CapacitorTest oCapTest in cCapacitorTest)
                    {
                        if (oCapTest.CapacitorId == oFixup.OldGuid)
                        {
                            oCapTest.CapacitorId = oFixup.NewGuid;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Breaker overall tests reference bushings through BushingId, so Bushing fixups apply.
        /// This is also used for the extra overall test rows of air magnetic and live tank
        /// breakers.
        /// </summary>
        private void ReconcileBreakerBaseOverallTestGUIDs(List<BreakerOverallTestBase> cTest, List<MergedGUIDs> cGuidFixup)
        {
            if (cTest == null)
            {
                return;
            }
            foreach (MergedGUIDs oFixup in cGuidFixup)
            {
                if (oFixup.Type == MergedGUIDs.NameplateType.Bushing)
                {
                    foreach (BreakerOverallTestBase oBaseTest in cTest)
                    {
                        if (oBaseTest.BushingId == oFixup.OldGuid)
                        {
                            oBaseTest.BushingId = oFixup.NewGuid;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Capacitor bank overall tests reference a capacitor through CapId and change only under
        /// CapBankCapacitor fixups.
        /// </summary>
        private void ReconcileCapBankOverallGUIDs(List<CapacitorBankOverallTest> cTest, List<MergedGUIDs> cGuidFixup)
        {
            if (cTest == null)
            {
                return;
            }
            foreach (MergedGUIDs oFixup in cGuidFixup)
            {
                if (oFixup.Type == MergedGUIDs.NameplateType.CapBankCapacitor)
                {
                    foreach (CapacitorBankOverallTest oCapOverall in cTest)
                    {
                        if (oCapOverall.CapId == oFixup.OldGuid)
                        {
                            oCapOverall.CapId = oFixup.NewGuid;
                        }
                    }
                }
            }
        }

        #endregion MergeGUIDReconciliation

        #region properties

        /// <summary>
        /// Index 0 is the master that every merge step writes into, and indices 1 and up are read
        /// as slaves. The setter replaces the whole list without reordering it, so a list set here
        /// keeps the caller's order instead of the newest-first order that InsertMergeCandidate
        /// maintains.
        /// </summary>
        public List<MergeCandidate> MergeCandidateList
        {
            get
            {
                return m_cMergeCandidates;
            }

            set
            {
                m_cMergeCandidates = value;
            }
        }

        #endregion properties

        #region Fields

        /// <summary>
        /// Starts empty and is exposed by reference through the property, so a caller holding the
        /// returned list sees later inserts.
        /// </summary>
        private List<MergeCandidate> m_cMergeCandidates = new List<MergeCandidate>();

        #endregion Fields
    }
}
