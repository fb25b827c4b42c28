using System;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.LeafPanels;
using Obsaro.UI.OuterTabPanels;
using Syncfusion.Windows.Forms.Tools;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// The test-detail factory of the main form (DtaDispatcher.TabSelector, made anew for each
    /// opened file): it puts the panel of the test picked in the test list into the Test Plan's
    /// detail tab and brings the tab that shows a test to the front. SFRA results have their own
    /// outer tab, SFRA Results.
    /// </summary>
    public class TabSelection
    {
        private DtaMainForm m_oMainForm;

        public TabSelection(DtaMainForm oMainForm)
        {
            m_oMainForm = oMainForm;
        }

        /// <summary>
        /// Puts the panel of eTestName into the Test Plan's detail tab.
        /// </summary>
        public void ReplacePanel(ETestNames eTestName)
        {
            if (eTestName == ETestNames.SFRA)
            {
                ReplaceTabPanel(new SFRA_ResultsPanel(EPanelUsage.Simple), LocalizedStrings.SR.TestTab_SFRA_Results, EDtaTestPlanTabs.TestDetail);
            }
            else
            {
                ReplaceTabPanel(new DtaLeafPanelBase(), LocalizedStrings.SR.TestTab_Details, EDtaTestPlanTabs.TestDetail);
            }
        }

        /// <summary>
        /// Brings the tab that shows eTestName to the front: the SFRA Results tab for SFRA, else
        /// the Test Plan's detail tab.
        /// </summary>
        public void SelectTab(ETestNames eTestName)
        {
            if (eTestName == ETestNames.SFRA)
            {
                m_oMainForm.SelectOuterTabPageBySelector(EDtaMainTabs.SFRAResults);
                m_oMainForm.SelectInnerTabPanelBySelectors(EDtaMainTabs.SFRAResults, EDtaTestPlanTabs.SFRAResults);
            }
            else
            {
                ShowTestPlanInnerTab(EDtaTestPlanTabs.TestDetail);
            }
        }

        public void ShowTestPlanInnerTab(EDtaTestPlanTabs eTab)
        {
            m_oMainForm.SelectOuterTabPageBySelector(EDtaMainTabs.TestPlan);
            m_oMainForm.SelectInnerTabPanelBySelectors(EDtaMainTabs.TestPlan, eTab);
        }

        /// <summary>
        /// Puts oPanel into the Test Plan's inner tab eTab with the title sTitle, in place of the
        /// panel there (which is disposed); adds the tab when the Test Plan has none.
        /// </summary>
        public void ReplaceTabPanel(LeafPanelBase oPanel, string sTitle, EDtaTestPlanTabs eTab)
        {
            OuterTabPanelBase oTestPlan = m_oMainForm.FindOuterTabPanelBySelector(EDtaMainTabs.TestPlan);
            if (oTestPlan == null)
            {
                oPanel.Dispose();
                return;
            }
            TabPageAdv oPage = oTestPlan.FindInnerTabPageBySelector(eTab);
            if (oPage == null)
            {
                oTestPlan.AddInnerTabPanel(oPanel, sTitle, eTab);
                return;
            }
            LeafPanelBase oOld = oTestPlan.FindInnerTabPanelBySelector(eTab);
            oPage.SuspendLayout();
            oPage.Controls.Clear();
            oPanel.ParentTabPage = oPage;
            oPage.Controls.Add(oPanel);
            oPage.ResumeLayout(true);
            oTestPlan.SetInnerTabTitle(eTab, sTitle);
            if (oOld != null)
            {
                oOld.Dispose();
            }
        }

        /// <summary>
        /// A capacitor bank's phase tabs (phases B and C) show only on a three-phase bank.
        /// </summary>
        public void CapBankNumberOfPhasesChanged(ENumPhases eNumPhases)
        {
            bool bThreePhase = (eNumPhases == ENumPhases.Three);
            m_oMainForm.SetInnerTabVisible(EDtaMainTabs.TestPlan, EDtaTestPlanTabs.CapBankOverallPhaseB, bThreePhase);
            m_oMainForm.SetInnerTabVisible(EDtaMainTabs.TestPlan, EDtaTestPlanTabs.CapBankOverallPhaseC, bThreePhase);
            m_oMainForm.SetInnerTabVisible(EDtaMainTabs.TestPlan, EDtaTestPlanTabs.CapBankOverallHistoryPhaseB, bThreePhase);
            m_oMainForm.SetInnerTabVisible(EDtaMainTabs.TestPlan, EDtaTestPlanTabs.CapBankOverallHistoryPhaseC, bThreePhase);
        }
    }
}
