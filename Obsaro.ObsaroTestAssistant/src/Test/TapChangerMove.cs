using System;
using System.Collections.Generic;
using log4net;
using BelreLio;
using Obsaro.DtaInstrument;

namespace Obsaro.ObsaroTestAssistant.Test
{
    /// <summary>
    /// One tap changer position to visit. NumPositionsFromStartingPosition is used for sorting, and
    /// RowTapPosition is used for counting steps. All fields are -1 until set.
    /// </summary>
    class TapChangerMove
    {
        #region Attributes
        int m_iRowTapPosition           = -1;
        int m_iTestRowIdx               = -1;
        int m_iGridRowNumber            = -1;
        int m_iNumPositionsFromStartingPosition = -1;
        #endregion
        #region Properties
        public int TestRowIdx
        {
            get
            {
                return m_iTestRowIdx;

            }
            set
            {
                m_iTestRowIdx = value;
            }
        }

        public int RowTapPosition
        {
            get
            {
                return m_iRowTapPosition;

            }
            set
            {
                m_iRowTapPosition = value;
            }
        }
        public int NumPositionsFromStartingPosition
        {
            get
            {
                return m_iNumPositionsFromStartingPosition;
            }
            set
            {
                m_iNumPositionsFromStartingPosition = value;
            }
        }
        public int GridRowNumber
        {
            get
            {
                return m_iGridRowNumber;

            }
            set
            {
                m_iGridRowNumber = value;
            }
        }
        
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iTestRowIdx">index to the test row in the Test Rows collection</param>
        /// <param name="iGridRowNumber">row number on the grid to display</param>
        /// <param name="iRowTapPosition">OLTC tap position for the collected frequency sweep </param>
        ///  <param name="iNumPositionsFromStartingPosition">how many positions from the starting tap position are we</param>
        public TapChangerMove (int iTestRowIdx, int iGridRowNumber, int iRowTapPosition, int iNumPositionsFromStartingPosition)
        {
            m_iRowTapPosition = iRowTapPosition;
            m_iTestRowIdx = iTestRowIdx;
            m_iNumPositionsFromStartingPosition = iNumPositionsFromStartingPosition;
            m_iGridRowNumber = iGridRowNumber;
        }
        /// <summary>
        /// Organize the list to minimize tap changer moves:
        /// Number of tap changer steps = abs(start poistion - step 1) + abs(step1 - step2) + ... abs(step n-1 - step n)
        /// The minimum is the step positions sorted in ascending order
        /// </summary>
        /// <param name="cTCMList"></param>
        /// <param name="iOLTCStartingPosition">OLTC tap position before the first move</param>
        /// <returns></returns>
        public static List<TapChangerMove> OptimizeTapChangerMoves( List<TapChangerMove> cTCMList, int iOLTCStartingPosition )
        {
            // see if we need to worry about the OLTC position
            int iPositions = 0;
            int iNegPositions = 0;
            foreach (TapChangerMove oTCPos in cTCMList)
            {
                if (oTCPos.NumPositionsFromStartingPosition > 0)
                {
                    iPositions++;
                }
                else if (oTCPos.NumPositionsFromStartingPosition < 0)
                {
                    iNegPositions++;
                }
            }
            if ((iPositions > 0) || (iNegPositions > 0))
            {
                // List.Sort is not stable, so equal offsets may come out in any order.
                cTCMList.Sort(CompareTapChangerMove);
                // check if reverse order is more efficient.
                // this algorithm is not perfect but covers most cases
                int iTopToBottom = 0;
                int iBottomToTop = 0;
                TapChangerMove.CalculateTotalTapChangerMoves(cTCMList, iOLTCStartingPosition, out iTopToBottom, out iBottomToTop);
                bool bReverse = false;
                if (iBottomToTop < iTopToBottom)
                {
                    bReverse = true;
                }
                else if (iBottomToTop == iTopToBottom)
                {
                    // on a tie, keep the grid rows in ascending order
                    int iLastIdx = cTCMList.Count - 1;
                    // On a tie, the order is chosen so the first move has the lower grid row
                    // number. An empty list cannot reach here, because the counts above are then
                    // zero.
                    if (cTCMList[0].GridRowNumber > cTCMList[iLastIdx].GridRowNumber)
                    {
                        bReverse = true;
                    }
                }
                if (bReverse)
                {
                    cTCMList.Reverse();
                }
            }
            return cTCMList;
        }
        /// <summary>
        /// Method to sort the tap changer rows by position. This will be used to optimize the 
        /// order in which to collect the data
        /// </summary>
        /// <param name="oTCM1">Tap Chacher Move 1 to Compare</param>
        /// <param name="oTCM2">Tap Chacher Move 2 to Compare</param>
        /// <returns></returns>
        public static int CompareTapChangerMove(TapChangerMove oTCM1, TapChangerMove oTCM2)
        {
            return oTCM1.NumPositionsFromStartingPosition.CompareTo(oTCM2.NumPositionsFromStartingPosition);
        }
        /// <summary>
        /// Utility method to find the number of steps going from top to bottom and bottom to top
        /// The step position should be in order from lower to higher for it to work....
        /// </summary>
        /// <param name="cTCMList"></param>
        /// <param name="iOLTCStartingPosition">OLTC tap position before the first move</param>
        /// <param name="iTopToBottom"></param>
        /// <param name="iBottomToTop"></param>
        public static void CalculateTotalTapChangerMoves( List<TapChangerMove> cTCMList, int iOLTCStartingPosition, out int iTopToBottom, out int iBottomToTop)
        {
            // handle Top to Bottom first
            iTopToBottom = 0;
            int iCurrentTapPosition = iOLTCStartingPosition;

            for (int i = 0; i < cTCMList.Count; i++)
            {
                TapChangerMove oTCM = cTCMList[i];
                iTopToBottom += Math.Abs(iCurrentTapPosition - oTCM.RowTapPosition);
                iCurrentTapPosition = oTCM.RowTapPosition;
            }

            // now Bottom to Top
            iBottomToTop = 0;
            iCurrentTapPosition = iOLTCStartingPosition;
            for (int i = (cTCMList.Count - 1); i >= 0; i--)
            {
                TapChangerMove oTCM = cTCMList[i];
                iBottomToTop += Math.Abs(iCurrentTapPosition - oTCM.RowTapPosition);
                iCurrentTapPosition = oTCM.RowTapPosition;
            }
        }
    }
}
