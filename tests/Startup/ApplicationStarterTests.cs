/*
 * Tests ApplicationStarter's form tracking and its tree copy. A stub Manager records how often it
 * was asked whether to keep running and which form cleanup ran after. The first test closes
 * registered forms one at a time, pumping messages so each close is handled. It checks that the
 * manager is asked only when the last form closes and that only Cancel ends the program. The
 * second test builds a source and target tree in a temp folder and checks when existing files are
 * overwritten.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Obsaro.Startup;
using Xunit;

namespace SFRA.Tests.Startup
{
    public class ApplicationStarterTests
    {
        /// <summary>
        /// ShowMeatball returns Answer on every call and counts the call in Asked. CleanedUpAfter
        /// stays null until PerformExitCleanup runs.
        /// </summary>
        private class Manager : IStartupFormManager
        {
            public DialogResult Answer;
            public int Asked;
            public Form CleanedUpAfter;
            public DialogResult ShowMeatball(bool bIsLastFormClosed) { Asked++; return Answer; }
            public void PerformExitCleanup(Form oLastForm) { CleanedUpAfter = oLastForm; }
        }

        [Fact]
        public void LoopEndsOnlyWhenTheLastFormClosesAndTheManagerAnswersCancel()
        {
            var oManager = new Manager { Answer = DialogResult.OK };
            var oStarter = new ApplicationStarter(null, oManager);
            var oFirst = new Form();
            var oSecond = new Form();
            oStarter.AddForm(oFirst);
            oStarter.AddForm(oSecond);

            // DoEvents lets the close be processed before the assertion reads the counter.
            oFirst.Show(); oFirst.Close(); Application.DoEvents();
            Assert.Equal(0, oManager.Asked);          // another form is still open

            oSecond.Show(); oSecond.Close(); Application.DoEvents();
            Assert.Equal(1, oManager.Asked);          // OK keeps the program running
            Assert.Null(oManager.CleanedUpAfter);

            // After OK the starter keeps running, so a newly added form becomes the only open
            // form.
            var oThird = new Form();
            oManager.Answer = DialogResult.Cancel;
            oStarter.AddForm(oThird);
            oThird.Show(); oThird.Close(); Application.DoEvents();
            Assert.Equal(2, oManager.Asked);
            Assert.Same(oThird, oManager.CleanedUpAfter);
            // Cancel runs the exit cleanup with the last closed form and leaves no forms
            // registered.
            Assert.Empty(oStarter.Forms);
        }

        [Fact]
        public void CopyFilesCopiesATreeAndReplacesOnlyOlderFilesWhenAsked()
        {
            string sRoot = Path.Combine(Path.GetTempPath(), "sfra-copy-" + Guid.NewGuid().ToString("N"));
            string sSource = Path.Combine(sRoot, "src"), sTarget = Path.Combine(sRoot, "dst");
            Directory.CreateDirectory(Path.Combine(sSource, "sub"));
            File.WriteAllText(Path.Combine(sSource, "a.xml"), "new a");
            File.WriteAllText(Path.Combine(sSource, "sub", "b.xml"), "new b");
            Directory.CreateDirectory(sTarget);
            string sTargetA = Path.Combine(sTarget, "a.xml");
            File.WriteAllText(sTargetA, "old a");
            // The target copy of a.xml is made a day older than the source.
            File.SetLastWriteTimeUtc(sTargetA, DateTime.UtcNow.AddDays(-1));
            try
            {
                // Without the flag, the existing a.xml is kept even though it is older. The
                // missing sub/b.xml is copied along with its folder.
                ApplicationStarter.CopyFiles(sSource, sTarget);
                Assert.Equal("new b", File.ReadAllText(Path.Combine(sTarget, "sub", "b.xml")));
                Assert.Equal("old a", File.ReadAllText(sTargetA));

                // With the flag set, the older target file is replaced.
                ApplicationStarter.CopyFiles(sSource, sTarget, true);
                Assert.Equal("new a", File.ReadAllText(sTargetA));

                File.WriteAllText(sTargetA, "edited a");   // now newer than the source
                // A target file newer than its source is kept even with the flag set.
                ApplicationStarter.CopyFiles(sSource, sTarget, true);
                Assert.Equal("edited a", File.ReadAllText(sTargetA));
            }
            finally { Directory.Delete(sRoot, true); }
        }
    }
}
