/*
 * Builds the labels shown for each connection of a winding analysis test. For the chosen HV mode
 * it fills a six-row table, where each row holds three terminal names and a phase caption, and
 * then turns each row into a four-element string array keyed by its row index, 0 to 5.
 * InitConnectionLabels supplies a fresh dictionary and InitLabels fills it, reading the phase
 * captions from the current session preferences so they follow the user's phase designations.
 */
using System.Collections.Generic;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
   /// <summary>
   /// This class initialize labels for the labels combos during the connection settings 
   /// in the winding analysis test and used by the TestProperties Page verifier.
   /// </summary>
   public class CATLabels
    {
      /// <summary>
      /// Initializes the indexes and its labels for each connection on the
      /// different HV-MV-M1-M2 modes.
      /// </summary>      
      public Dictionary<int, string[]> InitConnectionLabels(EHVMode eHVMode)
      {
         // A new dictionary on each call keeps the Add calls in InitLabels from meeting keys 0 to
         // 5 that are already present, which would throw.
         Dictionary<int, string[]> cGroupLabels = new Dictionary<int, string[]>();
         InitLabels(eHVMode, cGroupLabels);

         return cGroupLabels;
      }

      /// <summary>
      /// Initializes the indexes and its labels for each connection on the
      /// </summary>
      /// <param name="eHVMode">type of connection</param>
      /// <param name="cGroupLabels">List of connections and its indexes</param>
      private void InitLabels(EHVMode eHVMode ,  
                              Dictionary<int, string[]> cGroupLabels)
      {
         //Take current labels
         string sPhaseALabel = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseA);
         string sPhaseBLabel = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseB);
         string sPhaseCLabel = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseC);
         // Only the three modes handled below assign a table; for any other mode this stays null
         // and the Length read after the switch throws a NullReferenceException.
         string[,] saLabels = null;

         switch(eHVMode)
         {
            //HV-MV
            case EHVMode.eHV_LV:
            {
               // Rows 0 to 2 pair a terminal order with a single phase. Rows 3 to 5 repeat the
               // terminal orders of rows 0 to 2 with two phases joined by the localized format,
               // taken in the cycle A-B, B-C, C-A, and the other two modes follow the same layout.
               saLabels = new string[,]{{ "HV", "R", "B", sPhaseALabel},
                                        { "R", "HV", "B", sPhaseBLabel},
                                        { "R", "B", "HV", sPhaseCLabel},
                                        { "HV", "R", "B", string.Format(LocalizedStrings.SR.TestPlanOverall_TwoPhaseFormat, sPhaseALabel, sPhaseBLabel)},
                                        { "R", "HV", "B", string.Format(LocalizedStrings.SR.TestPlanOverall_TwoPhaseFormat, sPhaseBLabel, sPhaseCLabel)},
                                        { "R", "B", "HV", string.Format(LocalizedStrings.SR.TestPlanOverall_TwoPhaseFormat, sPhaseCLabel, sPhaseALabel)}};
               break;
               //HV-MV1
            }
            case EHVMode.eHV_LVLV2:
            {
               saLabels = new string[,]{{ "HV1", "M1", "M2", sPhaseALabel},
                                        { "M1", "HV1", "M2", sPhaseBLabel},
                                        { "M1", "M2", "HV1", sPhaseCLabel},
                                        { "HV1", "M1", "M2", string.Format(LocalizedStrings.SR.TestPlanOverall_TwoPhaseFormat, sPhaseALabel, sPhaseBLabel)},
                                        { "M1", "HV1", "M2", string.Format(LocalizedStrings.SR.TestPlanOverall_TwoPhaseFormat, sPhaseBLabel, sPhaseCLabel)},
                                        { "M1", "M2", "HV1", string.Format(LocalizedStrings.SR.TestPlanOverall_TwoPhaseFormat, sPhaseCLabel, sPhaseALabel)}};
               break;
               //HV1-HV2-M1
            }
            case EHVMode.eHV_LV_TV:
            {
               saLabels = new string[,]{{ "HV1", "HV2", "M1", sPhaseALabel},
                                        { "HV1", "HV2", "M1", sPhaseBLabel},
                                        { "M1", "HV2", "HV1", sPhaseCLabel},
                                        { "HV1", "HV2", "M1", string.Format(LocalizedStrings.SR.TestPlanOverall_TwoPhaseFormat, sPhaseALabel, sPhaseBLabel)},
                                        { "HV1", "HV2", "M1", string.Format(LocalizedStrings.SR.TestPlanOverall_TwoPhaseFormat, sPhaseBLabel, sPhaseCLabel)},
                                        { "M1", "HV2", "HV1", string.Format(LocalizedStrings.SR.TestPlanOverall_TwoPhaseFormat, sPhaseCLabel, sPhaseALabel)}};
               break;
            }
         }

         // The table holds rows times four cells, so Length / 4 is the row count: 24 / 4 = 6,
         // giving keys 0 to 5.
         for (int i = 0; i < saLabels.Length / 4; i++)
         {
            // Each row is copied into its own array because a row of a two-dimensional array
            // cannot be handed out as a string[]; element 3 is the phase caption.
            string[] saGroup = new string[4];
            for (int j = 0; j < saGroup.Length; j++)
            {
               saGroup[j] = saLabels[i, j];
            }
            cGroupLabels.Add(i, saGroup);
         }
      }
   } //class   
}//namespace
