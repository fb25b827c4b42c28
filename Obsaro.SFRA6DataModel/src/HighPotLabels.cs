/*
 * Maps high potential test group indexes to pairs of connection labels. InitConnectionLabels makes
 * a new dictionary on each call and InitLabels fills it. Keys 0 to 2 pair one phase with the other
 * two phases joined by a format string. Keys 3 to 5 each hold the same misc label with an empty
 * second entry. Phase names are read from the current session preferences, so the labels match the
 * settings at the time of the call.
 */
using System;
using System.Collections.Generic;
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Builds the connection labels of the high potential test groups.
    /// </summary>
    public class HighPotLabels
    {
        #region Public type(s)

        public Dictionary<int, string[]> InitConnectionLabels()
        {
            Dictionary<int, string[]> oGroupLabelDictionary = new Dictionary<int, string[]>();
            InitLabels(oGroupLabelDictionary);
  
            return oGroupLabelDictionary;
        }

        #endregion Public type(s)
        #region Private Methods

        /// <summary>
        /// Uses Add, so the dictionary passed in must not already contain keys 0 to 5, or an
        /// ArgumentException is thrown.
        /// </summary>
        private void InitLabels(Dictionary<int, string[]> cGroupLabels)
        {
            string sPhaseA = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseA);
            string sPhaseB = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseB);
            string sPhaseC = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseC);

	        string[] sTest0 = new string[2];
	        sTest0[0] = sPhaseA;
	        // Each group pairs one phase with the remaining two in rotation: group 0 gets (A;
	        // B,C), group 1 gets (B; C,A) and group 2 gets (C; A,B).
	        sTest0[1] = string.Format(LocalizedStrings.SR.TestPlanOverall_TwoPhaseFormat, sPhaseB, sPhaseC);

            string[] sTest1 = new string[2];
	        sTest1[0] = sPhaseB;
	        sTest1[1] = string.Format(LocalizedStrings.SR.TestPlanOverall_TwoPhaseFormat, sPhaseC, sPhaseA);

	        string[] sTest2 = new string[2];
	        sTest2[0] = sPhaseC;
	        sTest2[1] = string.Format(LocalizedStrings.SR.TestPlanOverall_TwoPhaseFormat, sPhaseA, sPhaseB);

            string[] sTest3 = new string[2];
	        // Groups 3, 4 and 5 all format the misc label with "1", so their labels are identical.
	        sTest3[0] = string.Format(LocalizedStrings.SR.RMHighPotential_Misc, "1");
	        sTest3[1] = String.Empty;

            string[] sTest4 = new string[2];
	        sTest4[0] = string.Format(LocalizedStrings.SR.RMHighPotential_Misc, "1");
	        sTest4[1] = String.Empty;

            string[] sTest5 = new string[2];
	        sTest5[0] = string.Format(LocalizedStrings.SR.RMHighPotential_Misc, "1");
	        sTest5[1] = String.Empty;         

            cGroupLabels.Add(0, sTest0);
            cGroupLabels.Add(1, sTest1);
            cGroupLabels.Add(2, sTest2);
            cGroupLabels.Add(3, sTest3);
            cGroupLabels.Add(4, sTest4);
            cGroupLabels.Add(5, sTest5);
        }

        #endregion Private Methods

    }
}
