/*
 * Covers shared infrastructure: session preferences saved to the registry and read back, the
 * default file scanner reporting matching files to a listener, and conversions between display
 * units. The preferences test writes under a German culture and reads under the thread's own, so
 * stored numbers must not depend on the decimal separator. The scanner test pumps the message loop
 * until the listener is called or a deadline passes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Obsaro.Infrastructure;
using Obsaro.IO;
using Obsaro.Preferences;
using Obsaro.Units;
using Obsaro.Util;
using Xunit;

namespace SFRA.Tests.Obsaro
{
    public class CoreTests
    {
        [Fact]
        public void SessionPreferencesAreWrittenToTheRegistryAndReadBack()
        {
            var oPrefs = new SessionPreferences();
            ELineFrequency eOld = oPrefs.LineFrequency;
            oPrefs.LineFrequency = ELineFrequency.Hertz50;
            oPrefs.UnitsLength = EDisplayUnitsLength.Inches;
            oPrefs.UnitsTime = EDisplayUnitsTime.Seconds;
            oPrefs.WebServiceUsername = "tester";
            oPrefs.DefaultRtfEditorFontSize = 12.5f;
            // The culture is switched only around the save, so the write sees a decimal comma.
            // Because it is restored before reading back, 12.5 must come back intact from a
            // comma-formatted write.
            CultureInfo oCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");     // a decimal comma
            oPrefs.SaveAllRegistrySettings(false);
            Thread.CurrentThread.CurrentCulture = oCulture;

            var oBack = new SessionPreferences();
            Assert.Equal((ELineFrequency.Hertz50, EDisplayUnitsLength.Inches, EDisplayUnitsTime.Seconds, "tester", 12.5f),
                (oBack.LineFrequency, oBack.UnitsLength, oBack.UnitsTime, oBack.WebServiceUsername, oBack.DefaultRtfEditorFontSize));
            // The time and length factors follow the preferences read back.
            Assert.Equal(50.0, oBack.CyclesReferenceFrequency);
            // Inches as the length preference gives a factor of 25.4e3; the repeated call must
            // return the same factor.
            Assert.Equal(25.4e3, oBack.UnitsConversionFactor(EUnitsType.Length));
            Assert.Equal(oBack.UnitsConversionFactor(EUnitsType.Length), oBack.UnitsConversionFactor(EUnitsType.Length));
            // The line frequency is put back to its earlier value before the final save.
            oBack.LineFrequency = eOld;
            // Closing the key records this version, so the next start is no first run.
            oBack.SaveAllRegistrySettings(true);
            var oNext = new SessionPreferences();
            Assert.False(oNext.IsFirstRunThisVersion);
        }

        private class Listener : IFileScannerListener
        {
            /// <summary>
            /// Stays null until DataListChanged fires; the wait loops poll it.
            /// </summary>
            public IFileDescriptor[] Found;
            public void DataListChanged(IFileDescriptor[] aoEntries, bool bWasInterrupted) { Found = aoEntries; }
        }

        [Fact]
        public void DefaultFileScannerFindsTheFilesOfTheSelectedTypes()
        {
            string sRoot = Path.Combine(Path.GetTempPath(), "core008-scan-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(sRoot, "sub"));
            foreach (string s in new[] { "a.dta", "b.xml", "sub/c.dta", "sub/d.txt" })
                File.WriteAllText(Path.Combine(sRoot, s), "x");
            var oTypes = new List<FileTypeInfo>
            {
                new FileTypeInfo(1, "Tests", new[] { "*.dta" }, null, "Scan", sRoot),
                new FileTypeInfo(2, "Models", new[] { "*.xml" }, null, "Scan", sRoot)
            };
            using (var oForm = new Form())
            {
                // The form gets a handle before it is passed to BeginScanFiles, and
                // Application.DoEvents below pumps its messages while the scan runs.
                oForm.CreateControl();
                var oListener = new Listener();
                var oScanner = new DefaultFileScanner();
                // With subfolders included and only the first file type, a.dta and sub/c.dta are
                // found; b.xml and d.txt are not.
                oScanner.BeginScanFiles(oListener, sRoot, true, oTypes.Take(1).ToList(), oForm);
                // One 20-second deadline covers both scans.
                DateTime dtEnd = DateTime.Now.AddSeconds(20);
                while (oListener.Found == null && DateTime.Now < dtEnd)
                    Application.DoEvents();

                Assert.Equal(new[] { "a.dta", "c.dta" }, oListener.Found.Select(o => Path.GetFileName(o.FullPath)).OrderBy(s => s));
                Assert.All(oListener.Found, o => Assert.Equal(1, o.FileType));
                // A file's list entry shows its folder relative to the scanned one.
                var oInSub = (DefaultFileDescriptor)oListener.Found.Single(o => o.FullPath.EndsWith("c.dta"));
                Assert.Equal("sub", oInSub.MakeListViewItem(sRoot, false).SubItems[1].Text);

                // Without subfolders only the top folder's files of both types come back.
                oListener.Found = null;
                oScanner.BeginScanFiles(oListener, sRoot, false, oTypes, oForm);
                while (oListener.Found == null && DateTime.Now < dtEnd)
                    Application.DoEvents();
                Assert.Equal(new[] { "a.dta", "b.xml" }, oListener.Found.Select(o => Path.GetFileName(o.FullPath)).OrderBy(s => s));
            }
            Directory.Delete(sRoot, true);
        }

        [Fact]
        public void UnitsConvertersConvertBetweenDisplayUnits()
        {
            UnitsConverterBase oLength = UnitsConverterBase.GetDefaultUnitsConverter(typeof(EDisplayUnitsLength));
            // 25.4 mm is 1 in and 1 ft is 12 in, each compared to nine decimal places.
            Assert.Equal(1.0, oLength.Adjust(EDisplayUnitsLength.Millimeters, 25.4, EDisplayUnitsLength.Inches), 9);
            Assert.Equal(12.0, oLength.Adjust(EDisplayUnitsLength.Feet, 1.0, EDisplayUnitsLength.Inches), 9);
            // The empty value passes through unconverted.
            Assert.Equal(double.MinValue, oLength.Adjust(EDisplayUnitsLength.Feet, double.MinValue, EDisplayUnitsLength.Inches));

            // 1500 ms in a time holder reads back as 1.5 s.
            var oTime = new FormulaHolderTime("T", EDisplayUnitsTime.Milliseconds) { CurrentValue = 1500 };
            Assert.Equal(1.5, oTime.CurrentValueInSeconds, 9);
        }
    }
}
