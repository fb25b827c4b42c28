/*
 * Steps through every combination of positions of a set of tap changers, like an odometer. The
 * constructor records one position count per nameplate. Each Iterate call returns the current
 * combination, then advances the last changer, which carries into earlier ones when it wraps.
 * IterationsCompleted turns true after the call that returned the last combination, because every
 * position has then wrapped back to 0. Callers loop on Iterate until that flag is set, and call
 * Reset to start over.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.SFRA6DataModel
{
    public class TapChangerPositionIterator
    {
        public bool IterationsCompleted { get; set; }
        private class TapChangerData
        {
            private Guid m_oID = Guid.Empty;
            private EWinding m_eWinding;
            private ETapChangerType m_eTCType;

            private int m_iNumPositions;
            private int m_iCurrentPosition;

            public TapChangerData() { }
            public EWinding Winding { get { return m_eWinding; } set { m_eWinding = value; } }
            public Guid ID { get { return m_oID; } set { m_oID = value; } }
            public ETapChangerType TCType { get { return m_eTCType; } set { m_eTCType = value; } }
            public int NumPositions { get { return m_iNumPositions; } set { m_iNumPositions = value; } }
            public int CurrentPosition { get { return m_iCurrentPosition; } set { m_iCurrentPosition = value; } }
        }

        /// <summary>
        /// This keeps the order of the nameplates, and the last entry varies fastest.
        /// </summary>
        private List<TapChangerData> m_cTCData = new List<TapChangerData>();


        public TapChangerPositionIterator(List<TapChangerNameplate> cTCNPs)
        {
            foreach (TapChangerNameplate oTCNP in cTCNPs)
            {
                TapChangerData oData = new TapChangerData();
                oData.Winding = oTCNP.Winding;
                oData.ID = oTCNP.Id;
                oData.TCType = oTCNP.TapChangerType;
                // For example, 8 steps up, 8 down and 1 neutral give 17 positions, numbered 0 to
                // 16.
                oData.NumPositions = oTCNP.StepsUp + oTCNP.StepsDown + oTCNP.NeutralPositions;
                m_cTCData.Add(oData);
            }
        }

        /// <summary>
        /// Positions go back to 0 and the flag is cleared, so the full sequence can be walked
        /// again.
        /// </summary>
        public void Reset()
        {
            foreach (TapChangerData oData in m_cTCData)
                oData.CurrentPosition = 0;

            IterationsCompleted = false;
        }

        /// <summary>
        /// For example, with two changers of 2 and 3 positions, successive calls return (0,0),
        /// (0,1), (0,2), (1,0), (1,1), (1,2). The flag becomes true on the sixth call, so the
        /// number of calls is the product of the counts.
        /// </summary>
        public List<TapPosition> Iterate()
        {
            List<TapPosition> cRetVal = new List<TapPosition>();
            foreach (TapChangerData oData in m_cTCData)
            {
                TapPosition oTP = new TapPosition();
                oTP.ID = oData.ID;
                oTP.Winding = oData.Winding;
                oTP.TCType = oData.TCType;
                oTP.Position = oData.CurrentPosition;
                cRetVal.Add(oTP);
            }
            // An empty nameplate list gives index -1; there is nothing to advance, so the single
            // empty combination is the last one.
            int iIdx = m_cTCData.Count - 1;
            if (iIdx >= 0)
                Increment(iIdx);
            // This is checked after advancing, so true means the list being returned was the last
            // combination.
            IterationsCompleted = CheckIterationsCompleted();
            return cRetVal;
        }


        private bool CheckIterationsCompleted()
        {
            foreach (TapChangerData oData in m_cTCData)
            {
                if (oData.CurrentPosition != 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// When a changer reaches its count it resets to 0 and carries into the previous changer.
        /// When index 0 wraps there is no carry, which leaves every position at 0.
        /// </summary>
        private void Increment(int iIdx)
        {
            TapChangerData oData = m_cTCData[iIdx];
            oData.CurrentPosition++;
            if (oData.CurrentPosition == oData.NumPositions)
            {
                oData.CurrentPosition = 0;
                if (iIdx > 0)
                    Increment(iIdx - 1);
                
            }
        }


    }
}
