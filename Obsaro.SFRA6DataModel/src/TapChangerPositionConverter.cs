using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// One tap position reference of a test that a change of a tap changer's step counts moves:
    /// where it was, where it goes, or that it has no place in the new layout.
    /// </summary>
    public class TapChangerPositionChangeLog
    {
        public enum ReportType { FullLog, ExceptionsOnly }

        public int SessionNumber { get; set; }
        public string TestName { get; set; }
        public int OldPosition { get; set; }
        public int NewPosition { get; set; }
        public bool IsMappable { get { return NewPosition != (int)ETapDefaultIndex.NotActive; } }

        public override string ToString()
        {
            return string.Format("{0}: {1} -> {2}", TestName, OldPosition + 1,
                IsMappable ? (NewPosition + 1).ToString() : SR.Common_NA);
        }
    }

    /// <summary>
    /// Moves the tap positions that tests hold for one tap changer when its steps down, neutral
    /// positions and steps up change. Positions are indexes from the lowest step: the steps down,
    /// then the neutral positions, then the steps up. A step keeps its distance from neutral and
    /// a neutral position its index among the neutrals; one that no longer exists is unmappable.
    /// </summary>
    public class TapChangerPositionConverter
    {
        private DataModel m_oModel;
        private Guid m_oTapChangerId;
        private int m_iOldStepsUp, m_iOldStepsDown, m_iNewStepsUp, m_iNewStepsDown, m_iOldNeutrals, m_iNewNeutrals;

        public TapChangerPositionConverter(DataModel oModel, Guid oTapChangerId, int iOldStepsUp, int iOldStepsDown,
            int iNewStepsUp, int iNewStepsDown, int iOldNeutrals, int iNewNeutrals)
        {
            m_oModel = oModel;
            m_oTapChangerId = oTapChangerId;
            m_iOldStepsUp = iOldStepsUp;
            m_iOldStepsDown = iOldStepsDown;
            m_iNewStepsUp = iNewStepsUp;
            m_iNewStepsDown = iNewStepsDown;
            m_iOldNeutrals = iOldNeutrals;
            m_iNewNeutrals = iNewNeutrals;
        }

        /// <summary>
        /// The new index of an old position, or NotActive when the new layout has no such step.
        /// </summary>
        public int MapPosition(int iOldPosition)
        {
            if (iOldPosition < m_iOldStepsDown)
            {
                int iDistance = m_iOldStepsDown - iOldPosition;
                return (iDistance <= m_iNewStepsDown) ? m_iNewStepsDown - iDistance : (int)ETapDefaultIndex.NotActive;
            }
            if (iOldPosition < m_iOldStepsDown + m_iOldNeutrals)
            {
                int iNeutral = iOldPosition - m_iOldStepsDown;
                return (iNeutral < m_iNewNeutrals) ? m_iNewStepsDown + iNeutral : (int)ETapDefaultIndex.NotActive;
            }
            int iStep = iOldPosition - m_iOldStepsDown - m_iOldNeutrals + 1;
            return (iStep <= m_iNewStepsUp) ? m_iNewStepsDown + m_iNewNeutrals + iStep - 1 : (int)ETapDefaultIndex.NotActive;
        }

        /// <summary>
        /// Fills cLog with every reference whose position changes; true when there is one.
        /// </summary>
        public bool AreTapChangerPositionChangesRequired(List<TapChangerPositionChangeLog> cLog)
        {
            Visit(cLog, false);
            return cLog.Count > 0;
        }

        public int CountUnmappablePositions(List<TapChangerPositionChangeLog> cLog)
        {
            int iCount = 0;
            foreach (TapChangerPositionChangeLog oEntry in cLog)
            {
                if (!oEntry.IsMappable)
                    iCount++;
            }
            return iCount;
        }

        /// <summary>
        /// Moves every reference to its new position (an unmappable one to NotActive) and logs
        /// each change in cLog.
        /// </summary>
        public void ConvertAllTapChangerPositions(List<TapChangerPositionChangeLog> cLog)
        {
            Visit(cLog, true);
        }

        public string CreateUnmappableTestReport(List<TapChangerPositionChangeLog> cLog)
        {
            StringBuilder sb = new StringBuilder();
            foreach (TapChangerPositionChangeLog oEntry in cLog)
            {
                if (!oEntry.IsMappable)
                    sb.AppendLine(string.Format(SR.TapChgPositionConverter_Session, oEntry.SessionNumber) + " " + oEntry);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Adds the changes (or, for ExceptionsOnly, the unmappable ones) to the apparatus notes.
        /// </summary>
        public void WriteLogToNameplateNotes(List<TapChangerPositionChangeLog> cLog, TapChangerPositionChangeLog.ReportType eReportType)
        {
            StringBuilder sb = new StringBuilder();
            foreach (TapChangerPositionChangeLog oEntry in cLog)
            {
                if (eReportType == TapChangerPositionChangeLog.ReportType.FullLog || !oEntry.IsMappable)
                    sb.AppendLine(string.Format(SR.TapChgPositionConverter_Session, oEntry.SessionNumber) + " " + oEntry);
            }
            if (sb.Length == 0)
                return;
            using (RichTextBox oRTF = new RichTextBox())
            {
                if (!string.IsNullOrEmpty(m_oModel.ApparatusNote))
                    oRTF.Rtf = m_oModel.ApparatusNote;
                oRTF.AppendText(sb.ToString());
                m_oModel.ApparatusNote = oRTF.Rtf;
            }
        }

        private void Visit(List<TapChangerPositionChangeLog> cLog, bool bConvert)
        {
            for (int iSession = 0; iSession < m_oModel.DtaSession.Count; iSession++)
            {
                foreach (KeyValuePair<string, TapChangerReferences> oTest in GetReferences(m_oModel.DtaSession[iSession]))
                {
                    TapChangerRefFields oRef = oTest.Value.Find(m_oTapChangerId);
                    if (oRef == null || oRef.Position < 0)
                        continue;
                    int iNew = MapPosition(oRef.Position);
                    if (iNew == oRef.Position)
                        continue;
                    cLog.Add(new TapChangerPositionChangeLog() { SessionNumber = iSession + 1, TestName = oTest.Key, OldPosition = oRef.Position, NewPosition = iNew });
                    if (bConvert)
                        oRef.Position = iNew;
                }
            }
        }

        /// <summary>
        /// The tap changer references of the session's tests, with the name of each test kind.
        /// </summary>
        private List<KeyValuePair<string, TapChangerReferences>> GetReferences(DtaSession oSession)
        {
            List<KeyValuePair<string, TapChangerReferences>> cRefs = new List<KeyValuePair<string, TapChangerReferences>>();
            Apparatus oApparatus = oSession.Apparatus;
            if (oApparatus.ExcitingTests != null)
                foreach (ExcitingTest oTest in oApparatus.ExcitingTests)
                    cRefs.Add(new KeyValuePair<string, TapChangerReferences>(SR.ETestNames_ExcitingCurrent, oTest.TapChangers));
            if (oApparatus.SFRAStandardTestList != null)
                foreach (SFRAStandardTest oTest in oApparatus.SFRAStandardTestList)
                    cRefs.Add(new KeyValuePair<string, TapChangerReferences>(ETestNames.SFRA_StandardTest.ToString(), oTest.TapChangers));
            if (oApparatus.SFRACustomTestList != null)
                foreach (SFRACustomTest oTest in oApparatus.SFRACustomTestList)
                    cRefs.Add(new KeyValuePair<string, TapChangerReferences>(ETestNames.SFRA_CustomTest.ToString(), oTest.TapChangers));
            if (oApparatus.ManualWindingResistanceTests != null)
                foreach (ManualWindingResistanceTest oTest in oApparatus.ManualWindingResistanceTests)
                    cRefs.Add(new KeyValuePair<string, TapChangerReferences>(SR.ETestNames_WindingResistence, oTest.TapChangers));
            foreach (EWindingPairs ePair in new EWindingPairs[] { EWindingPairs.HighToLow, EWindingPairs.HighToTertiary, EWindingPairs.LowToTertiary })
            {
                List<ObsaroRatioTest> cRatio = m_oModel.GetObsaroRatioTestList(oSession, ePair);
                if (cRatio != null)
                    foreach (ObsaroRatioTest oTest in cRatio)
                        cRefs.Add(new KeyValuePair<string, TapChangerReferences>(SR.ETestNames_ObsaroRatio, oTest.RatioFields.TapChangers));
                List<TurnsRatioTest> cTurns = m_oModel.GetTurnsRatioTestList(oSession, ePair);
                if (cTurns != null)
                    foreach (TurnsRatioTest oTest in cTurns)
                        cRefs.Add(new KeyValuePair<string, TapChangerReferences>(ETestNames.TurnsRatio.ToString(), oTest.RatioFields.TapChangers));
                List<LV_TTRatioTest> cLVTTR = m_oModel.GetLVTTRatioTestList(oSession, ePair);
                if (cLVTTR != null)
                    foreach (LV_TTRatioTest oTest in cLVTTR)
                        cRefs.Add(new KeyValuePair<string, TapChangerReferences>(SR.LVTTR, oTest.LV_TTRatioFields.TapChangers));
            }
            foreach (EWinding eWinding in new EWinding[] { EWinding.High, EWinding.Low, EWinding.Tertiary })
            {
                List<M7WindingResistanceTest> cWR = m_oModel.GetM7WindingResistanceTestList(oSession, eWinding);
                if (cWR != null)
                    foreach (M7WindingResistanceTest oTest in cWR)
                        cRefs.Add(new KeyValuePair<string, TapChangerReferences>(ETestNames.M7WindingResistance.ToString(), oTest.TapChangers));
            }
            return cRefs;
        }
    }
}
