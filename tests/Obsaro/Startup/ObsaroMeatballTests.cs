/*
 * Drives the start screen by key presses through a subclass that exposes OnKeyDown. Enter on a
 * button should close with OK and that button's value as Selection, while the last button, Exit,
 * closes with Cancel.
 */
using System.Windows.Forms;
using Obsaro.Startup;
using Xunit;

namespace SFRA.Tests.Obsaro.Startup
{
    public class ObsaroMeatballTests
    {
        private class Meatball : ObsaroMeatball
        {
            /// <summary>
            /// Three selection values for four buttons; the fourth, Exit, has none.
            /// </summary>
            public Meatball() : base(new object[] { "new", "recent", "web" }, new[] { "New", "Recent", "Web", "Exit" },
                new[] { "", "", "", "" }, "SFRA", "1.0", "Show", false) { }
            public void Press(Keys eKey) { OnKeyDown(new KeyEventArgs(eKey)); }
        }

        [Fact]
        public void StartScreenReturnsTheChosenButtonOrCancelForExit()
        {
            using (var oMeatball = new Meatball())
            {
                oMeatball.Show();
                Application.DoEvents();
                // Down moves from the first button to the second, whose value is recent.
                oMeatball.Press(Keys.Down);
                oMeatball.Press(Keys.Enter);
                Assert.Equal(DialogResult.OK, oMeatball.DialogResult);
                Assert.Equal("recent", oMeatball.Selection);
            }
            using (var oMeatball = new Meatball())
            {
                oMeatball.Show();
                Application.DoEvents();
                // Up from the first button is expected to reach Exit, so Enter closes with Cancel.
                oMeatball.Press(Keys.Up);
                oMeatball.Press(Keys.Enter);
                Assert.Equal(DialogResult.Cancel, oMeatball.DialogResult);
            }
        }
    }
}
