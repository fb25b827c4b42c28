/*
 * Adapts the low-voltage turns-ratio history panel to configurable turns-ratio tests by overriding
 * its hooks. It skips the apparatus support check and tap-changer filling, renames and hides
 * columns, binds each row's label, HV volts, LV volts and requested kV, and opens the configurable
 * turns-ratio tab.
 */
using System;
using System.Windows.Forms;

using Obsaro.IO;
using BelreLio;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class ConfigurableLVTTRHistoryPanel : LVTTRHistoryPanel
    {
        public ConfigurableLVTTRHistoryPanel(Obsaro.SFRA6DataModel.EWindingPairs eWindingPair)
			: base(eWindingPair)
        {
        }
        /// <summary>
        /// Left empty, so ShowTurnRatioTab never throws because of the apparatus type.
        /// </summary>
        protected override void ThrowWhenApparatusDoesNotSupportTest()
        {
			//No op for configurable TTR
        }

		protected override void CustomInitializeLiterals(Obsaro.UI.Grid.BoundGrid oGrid)
		{
			// Column 16 is bound to RequestedTestkV in PopulateTestSpecificResults, so its header
			// reads as output voltage.
			oGrid[5, 16].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestConfLVR_VoltageOut; //Rename OutVolts for Configurable

            if (m_oModel.ApparatusType == EApparatus.Transformer3Phase)
            {
                // For three-phase transformers, column 3, which shows each test's Label, is headed
                // as a terminal.
                oGrid[5, 3].Text = ObsaroTestAssistant.LocalizedStrings.SR.AppCurrentTransformer_Terminal;
            }

		}

		protected override void SetupWindingColumns(Obsaro.UI.Grid.BoundGrid oGrid)
		{
			// Only columns 5 and 9 are hidden; no winding-specific column setup is done.
			oGrid.HideCols[5] = true;
			oGrid.HideCols[9] = true;
		}

		protected override void PopulateTapChangers(Obsaro.UI.Grid.BoundGrid oGrid, int ixDataRow, int ixDataRowMax, object oRatioFields, Obsaro.SFRA6DataModel.EWindingPairs eWindingPair)
		{
			//No op for configurable TTR
		}
		protected override void ConfigureColumnVisibility(Obsaro.UI.Grid.BoundGrid oGrid)
		{
			EApparatus eApparatusType = DtaDispatcher.Model.ApparatusType;
			// Columns are hidden only for these three apparatus types; any other type keeps them
			// visible.
			if (eApparatusType == EApparatus.Transformer1Phase 
				|| eApparatusType == EApparatus.Transformer3Phase 
				|| eApparatusType == EApparatus.EmptyApparatus)
			{
				oGrid.HideCols[8] = true;
				oGrid.HideCols[4] = true;
				oGrid.HideCols[7] = true;
				oGrid.HideCols[10] = true;
				oGrid.HideCols[12] = true;
			}
		}

        protected override void PopulateTestSpecificResults(Obsaro.UI.Grid.BoundGrid oGrid, 
            int ixDataRow,
            EApparatus eApparatusType, System.Object oTest, 
            System.Object oRatioFields)
        {
            oGrid.SetTextBinding(ixDataRow, 3, this, null, oTest, "Label", false);
            oGrid.SetScaledBinding(ixDataRow, 6, this, null, oRatioFields, "HVWindingVolts", "0.000", 1000);
            oGrid.SetScaledBinding(ixDataRow, 11, this, null, oRatioFields, "LVWindingVolts", "0.000", 1000);
            // RequestedTestkV uses a factor of 0.001, while the two winding voltages use 1000,
            // each with three decimals.
            oGrid.SetScaledBinding(ixDataRow, 16, this, null, oRatioFields, "RequestedTestkV", "0.000", 0.001);
        }
		protected override void ShowTurnRatioTab(Obsaro.SFRA6DataModel.EWindingPairs eWindingPair)
		{
            // Kept so the check runs before the tab switch; here it does nothing.
            ThrowWhenApparatusDoesNotSupportTest();

            DtaDispatcher.TabSelector.SelectTab(Obsaro.SFRA6DataModel.ETestNames.CTurnsRatioTest);
		} 
    }
}
