/*
 * Opens the quick-help dialog on two slides and, from inside the modal loop, checks that the
 * picture panel and the read-only text box follow the navigation bar. It also checks that the
 * window's placement is written back through the ref string. The first slide's HTML must reach the
 * text box as plain text, and the second slide has no text.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.DtaQuickHelpViewer;
using SFRA.Tests.Helpers;
using Syncfusion.Windows.Forms;
using TXTextControl;
using Xunit;

namespace SFRA.Tests.QuickHelp
{
    public class QuickHelpViewerTests
    {
        [Fact]
        public void ViewerShowsTheGivenSlidesAndStepsThroughThem()
        {
            Bitmap oFirst = new Bitmap(8, 8), oSecond = new Bitmap(8, 8);
            List<HelpInfo> cHelp = new List<HelpInfo>
            {
                new HelpInfo { Picture = oFirst, HelpText = "<html><body><p>Connect the <b>leads</b>.</p><p>Then press Run &amp; wait.</p></body></html>" },
                new HelpInfo { Picture = oSecond, HelpText = null }
            };
            List<string> cShown = new List<string>();
            string sPosition = string.Empty;

            using (new DialogDriver(oForm =>
            {
                TextControl oText = (TextControl)oForm.Controls.Find("txtHelp", true)[0];
                Panel oPicture = (Panel)oForm.Controls.Find("pnlPicture", true)[0];
                RecordNavigationBar oNavigator = (RecordNavigationBar)oForm.Controls.Find("navSlide", true)[0];
                // Records which bitmap the panel shows, compared by reference, together with the
                // text box's text; a slide with neither known bitmap gives "none".
                void Look() => cShown.Add((oPicture.BackgroundImage == oFirst ? "first" : oPicture.BackgroundImage == oSecond ? "second" : "none") + "|" + oText.Text);

                Assert.Equal("QuickHelp NavigationLabel Slide", oNavigator.Label);
                Assert.Equal("QuickHelp NavigationLabel Of 2", oNavigator.MaxLabel);
                Assert.True(oText.ReadOnly);
                Look();
                // Records are numbered from 1, so record 2 is the second slide, and going back to
                // 1 must show the first slide again.
                oNavigator.CurrentRecord = 2;
                Look();
                oNavigator.CurrentRecord = 1;
                Look();
                // Closing the form lets ShowDialog return, so the asserts after the using block
                // can run.
                oForm.Close();
            }))
            {
                QuickHelpViewerForm.ShowDialog("Quick help", cHelp, 0, false, ref sPosition);
            }

            string sFirstText = "Connect the leads.\n\nThen press Run & wait.";
            Assert.Equal(new[] { "first|" + sFirstText, "second|", "first|" + sFirstText }, cShown);
            Assert.Matches(@"^0,-?\d+,-?\d+,\d+,\d+$", sPosition);      // the window's placement, kept for the next time
        }
    }
}
