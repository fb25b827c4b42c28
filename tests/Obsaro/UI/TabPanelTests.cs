using Obsaro.UI;
using Obsaro.UI.LeafPanels;
using Obsaro.UI.OuterTabPanels;
using Obsaro.UI.Shared;
using Xunit;

namespace SFRA.Tests.Obsaro.UI
{
    public class TabPanelTests
    {
        [Fact]
        public void MainFormFindsAndSelectsInnerPanelsBySelectors()
        {
            using (var oForm = new MainFormBase())
            {
                oForm.AddOuterTabPanel(new OuterTabPanelBase(), "Preferences", ECysaRoMainTabs.Preferences);
                oForm.AddOuterTabPanel(new HelpTabPanel(false, false), "Help", ECysaRoMainTabs.Help);
                oForm.StartUI();

                // The Help tab holds the Welcome panel the program puts its picture on, and About;
                // the documentation tabs only when asked for; an unknown outer tab finds nothing.
                LeafPanelBase oWelcome = oForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Help, EHelpTab.Welcome);
                Assert.NotNull(oWelcome);
                Assert.IsType<AboutPanel>(oForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Help, EHelpTab.About));
                Assert.Null(oForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Help, EHelpTab.Index));
                Assert.Null(oForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Files, EHelpTab.About));

                // Selecting brings both tabs to the front and activates only that leaf.
                LeafPanelBase oAbout = oForm.SelectInnerTabPanelBySelectors(ECysaRoMainTabs.Help, EHelpTab.About);
                Assert.Same(oAbout, oForm.CurrentLeaf);
                Assert.True(oAbout.IsShowing);
                Assert.False(oWelcome.IsShowing);

                // A hidden tab is still found; leaving the outer tab deactivates its leaf.
                oForm.SetInnerTabVisible(ECysaRoMainTabs.Help, EHelpTab.Welcome, false);
                Assert.Same(oWelcome, oForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Help, EHelpTab.Welcome));
                oForm.SelectOuterTabPageBySelector(ECysaRoMainTabs.Preferences);
                Assert.False(oAbout.IsShowing);

                // A replaced outer panel is found under the same selector.
                oForm.ReplaceOuterTabPanel(new HelpTabPanel(true, false), ECysaRoMainTabs.Help, "Help");
                Assert.NotNull(oForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Help, EHelpTab.Index));
                Assert.NotSame(oWelcome, oForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Help, EHelpTab.Welcome));
            }
        }
    }
}
