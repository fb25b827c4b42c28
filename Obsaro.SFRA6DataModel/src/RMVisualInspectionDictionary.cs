/*
 * Maps visual-inspection item indices 0 to 22 to localized description strings taken from SR. The
 * table is built once, in the static initializer, so each string is read when the type is first
 * used. A later change of UI culture does not change the stored text.
 */
using System.Collections.Generic;
using System.Resources;

using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    public class RMVisualInspectionDictionary
    {
        static private Dictionary<int, string> m_cDescription = new Dictionary<int, string>()
        {
            {0, SR.RMVisualInspection_Puffiness},
            {1, SR.RMVisualInspection_VentilationDucts},
            {2, SR.RMVisualInspection_SoftInsulation},
            {3, SR.RMVisualInspection_GirthCracking},
            {4, SR.RMVisualInspection_TapeSeparation},
            {5, SR.RMVisualInspection_BondCracksSlotEnds},
            {6, SR.RMVisualInspection_BondCracks},
            {7, SR.RMVisualInspection_Contamination},
            {8, SR.RMVisualInspection_Abrasion},
            {9, SR.RMVisualInspection_Cracks_Abrasion},
            {10, SR.RMVisualInspection_LooseBracing},
            {11, SR.RMVisualInspection_CoronaDamage},
            {12, SR.RMVisualInspection_LooseEdges},
            {13, SR.RMVisualInspection_LooseRing},
            {14, SR.RMVisualInspection_BushingLeaks},
            {15, SR.RMVisualInspection_InsulationFaliure},
            {16, SR.RMVisualInspection_LooseCore},
            {17, SR.RMVisualInspection_LooseDuct},
            {18, SR.RMVisualInspection_Overheating},
            {19, SR.RMVisualInspection_ThroughBolts},
            {20, SR.RMVisualInspection_CarbonDust},
            {21, SR.RMVisualInspection_Bearings},
            {22, SR.RMVisualInspection_InsFromGnd}
        };
        /// <summary>
        /// Returns the shared dictionary instance itself, so any caller that adds or removes
        /// entries changes the table for every other user.
        /// </summary>
        static public Dictionary<int, string> Descriptions
        {
            get { return m_cDescription; }
        }

        /// <summary>
        /// Uses the dictionary indexer, so an index outside 0 to 22 throws KeyNotFoundException
        /// rather than returning null.
        /// </summary>
        static public string GetDescription(int iIdx)
        {
            return m_cDescription[iIdx];
        }
    }
}
