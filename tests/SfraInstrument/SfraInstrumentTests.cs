/*
 * Tests the simulated M5 instrument, the M5400 runner's points files, and the M5400 shell dialogue
 * over a scripted USB channel. StoredTest builds stored tests from frequency, magnitude and phase
 * triples for the simulator to replay. ShellChannel replaces the serial channel: it echoes each
 * written command and queues the replies produced by a function. The M5400Instrument therefore
 * reads exactly the lines the script supplies. Assertions check the returned values and the
 * commands recorded in Sent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;
using Obsaro.SfraInstrument;
using Obsaro.SfraInstrument.M5;
using Xunit;

namespace SFRA.Tests.SfraInstrument
{
    public class SfraInstrumentTests
    {
        /// <summary>
        /// Every point gets index 0. The Add relies on SFRACustomTest creating its result list
        /// itself.
        /// </summary>
        private static SFRACustomTest StoredTest(string sRedLead, params (double f, double m, double p)[] aPoints)
        {
            var oResult = new SFRATestResult { InstrumentResults = new InstrumentResultCollection() };
            foreach (var o in aPoints)
            {
                oResult.InstrumentResults.InstrumentResults.Add(new InstrumentResult(0, o.f, o.m, o.p));
            }
            var oTest = new SFRACustomTest { RedLead = sRedLead };
            oTest.SFRATestResults.Add(oResult);
            return oTest;
        }

        [Fact]
        public void SimulatorSweepsTheStoredTestWithTheSameLeadsInterpolatedAtTheAskedFrequencies()
        {
            SFRADataModel oModel = SFRADataModel.NewSFRAModel(EApparatus.TwoWindingTransformer);
            // The two stored tests differ in red lead. The simulator is expected to replay the H2
            // test because the current test's red lead is H2.
            oModel.GetSFRACustomTestList().Add(StoredTest("H1", (100, -40, 0), (10000, -80, 0)));
            oModel.GetSFRACustomTestList().Add(StoredTest("H2", (100, -10, 10), (1000, -20, 20), (10000, -30, 30)));

            // The sweep runs from 100 to 10000 Hz with 50 linearly spaced points.
            var oCurrent = new SFRACustomTest { RedLead = "H2", StartFrequency = 100, StopFrequency = 10000 };
            var oCurrentResult = new SFRATestResult { NumberOfTestPoints = 50, LogarithmicScaling = false };
            var oSimulator = new M5SimulatedInstrument(oModel);
            oSimulator.TestRunner = new M5400TestRunner(null, new M5400Instrument()) { CurrentTest = oCurrent, CurrentTestResult = oCurrentResult };

            Assert.True(oSimulator.RunTest(M5400TestRunner.POINTS_FILE));

            Assert.Equal(50, oSimulator.TestRunner.PointsInSweep);
            string sStatus;
            InstrumentResult oFirst = oSimulator.GetResult(0, 0, 0, out sStatus);
            InstrumentResult oSecond = oSimulator.GetResult(1, 0, 0, out sStatus);
            Assert.Equal(string.Empty, sStatus);
            // The first result sits at 100 Hz, matching the stored H2 point exactly, while the
            // indexes count down from 49.
            Assert.Equal((49, 100.0, -10.0, 10.0), (oFirst.Index, oFirst.Frequency, oFirst.Magnitude, oFirst.Phase));
            // Fifty linear points give 49 steps of 9900/49, about 202.04 Hz. The second frequency,
            // about 302.04 Hz, falls between the stored 100 and 1000 Hz points, a fraction of
            // about 0.2245 of that 900 Hz gap. Linear interpolation then gives a magnitude of
            // about -12.245 dB and a phase of about 12.245.
            double dStep = 9900.0 / 49;
            double dFraction = dStep / 900;
            Assert.Equal(48, oSecond.Index);
            Assert.Equal(100 + dStep, oSecond.Frequency, 6);
            Assert.Equal(-10 - 10 * dFraction, oSecond.Magnitude, 6);
            Assert.Equal(10 + 10 * dFraction, oSecond.Phase, 6);

            // The model shipped for the simulator replays as well.
            var oShipped = new M5SimulatedInstrument(SFRADataModel.DeserializeFull(M5SimulatedInstrument.SimulatorDataFile())) { TestRunner = oSimulator.TestRunner };
            Assert.True(oShipped.RunTest(M5400TestRunner.POINTS_FILE));

            // Without a model there is nothing to replay.
            var oEmpty = new M5SimulatedInstrument { TestRunner = oSimulator.TestRunner };
            // The parameterless simulator has no model, so RunTest must report failure.
            Assert.False(oEmpty.RunTest(M5400TestRunner.POINTS_FILE));
        }

        [Fact]
        public void RunnerWritesThePointsFilesItUploads()
        {
            var oRunner = new M5400TestRunner(null, new M5400Instrument());
            string sOut = Path.Combine(Path.GetTempPath(), "sfra019-" + Guid.NewGuid().ToString("N") + ".pts");
            try
            {
                // The whole range of the default 1400 points needs no file of its own.
                Assert.Null(oRunner.CreatePointsFile(10, 3000000, sOut));
                // A null return means no points file was written, yet the sweep still counts 1400
                // points.
                Assert.Equal(1400, oRunner.PointsInSweep);

                // A partial range returns only the points inside 1000 to 10000 Hz, highest first.
                // Each point is written as one line of sOut.
                double[] aPart = oRunner.CreatePointsFile(1000, 10000, sOut);
                Assert.Equal(aPart.Length, oRunner.PointsInSweep);
                Assert.All(aPart, f => Assert.InRange(f, 1000, 10000));
                Assert.Equal(aPart.OrderByDescending(f => f), aPart);
                Assert.Equal(aPart.Length, File.ReadAllLines(sOut).Length);

                // Three log-spaced points from 100 to 1000 Hz put the middle point at
                // sqrt(100·1000), about 316.227766. The file goes to the default data folder under
                // the name POINTS_FILE.
                double[] aCustom = oRunner.CreateCustomPointsFile(100, 1000, 3, true);
                Assert.Equal(3, aCustom.Length);
                Assert.Equal((100.0, 316.227766, 1000.0), (aCustom[0], Math.Round(aCustom[1], 6), aCustom[2]));
                Assert.Equal("100.000 12800 1280", File.ReadAllLines(Path.Combine(SfraInstrumentOptions.DefaultSfraDataFolder, M5400TestRunner.POINTS_FILE))[0]);
            }
            finally { File.Delete(sOut); }
        }

        /// <summary>
        /// The M5400's shell as its USB channel shows it: each command is echoed, then answered.
        /// </summary>
        private class ShellChannel : MChannelSerialUsb
        {
            /// <summary>
            /// Maps each exact command text, including its trailing newline, to the lines the shell
            /// prints after the echo.
            /// </summary>
            private readonly Func<string, string[]> m_fReplies;
            /// <summary>
            /// Holds pending output lines in order: the echo first, then the replies.
            /// </summary>
            private readonly Queue<string> m_cInput = new Queue<string>();
            /// <summary>
            /// Records every command written, in order, so tests can assert on what was sent.
            /// </summary>
            public readonly List<string> Sent = new List<string>();

            public ShellChannel(Func<string, string[]> fReplies) : base("COM9", 115200, 1200, 3, 250)
            {
                m_fReplies = fReplies;
            }

            /// <summary>
            /// Open and Close do nothing and IsOpen always returns true, so the channel is always
            /// treated as open.
            /// </summary>
            public override void Open() { }
            public override void Close() { }
            public override bool IsOpen() { return true; }
            public override void Purge() { m_cInput.Clear(); }
            /// <summary>
            /// Returns null once no output is queued.
            /// </summary>
            public override string ReadLine() { return m_cInput.Count > 0 ? m_cInput.Dequeue() : null; }

            /// <summary>
            /// Joins all queued lines with no separators and empties the queue. An echo and its
            /// reply therefore arrive as one run of text.
            /// </summary>
            public override byte[] Read()
            {
                string sText = string.Concat(m_cInput);
                m_cInput.Clear();
                return Encoding.UTF8.GetBytes(sText);
            }

            public override void Write(byte[] dataToWrite)
            {
                string sCommand = Encoding.UTF8.GetString(dataToWrite);
                Sent.Add(sCommand);
                // The echo goes in without its newline, ahead of the replies, as a shell shows the
                // typed command before its output.
                m_cInput.Enqueue(sCommand.TrimEnd('\n'));
                foreach (string sLine in m_fReplies(sCommand))
                {
                    m_cInput.Enqueue(sLine);
                }
            }
        }

        [Fact]
        public void M5400SessionLogsInDiscoversAndReadsTheSweepState()
        {
            // The lambda captures this variable, so the test can change the error code between
            // calls.
            string sErrorCode = "0";
            var oChannel = new ShellChannel(sCommand =>
            {
                switch (sCommand)
                {
                    // Only a bare newline gets the prompt back, so CanConnect and IsLoggedIn below
                    // rest on this reply.
                    case "\n": return new[] { "SFRA Ready$ " };
                    case "tail -1 count.txt\n": return new[] { "12" };
                    case "cat finished.txt\n": return new[] { "Finished, Number of points 12" };
                    case "tail -1 error.txt\n": return new[] { sErrorCode };
                    case "cat status.txt\n": return new[] { "Ground fault on test lead" };
                }
                // Any discover command gets one line of '#'-separated fields. The expected
                // FirmwareRevision joins the last two fields with ", ".
                return sCommand.StartsWith("discover ") ? new[] { "#M5200#SN 1234#PPC 2.1#7" } : new string[0];
            });
            var oInstrument = new M5400Instrument { Channel = oChannel };

            Assert.True(oInstrument.CanConnect());
            Assert.True(oInstrument.IsLoggedIn);
            string sDiscovery = oInstrument.GetDiscoveryString();
            Assert.True(oInstrument.IsDiscoveryString(sDiscovery));
            Assert.Equal("PPC 2.1, 7", oInstrument.FirmwareRevision);
            // The last line of count.txt, 12, becomes the next result number.
            Assert.Equal(12, oInstrument.GetNextAvailableResultNumber());
            // The sweep is finished and the error code is 0, so the final status is empty.
            Assert.Equal(string.Empty, oInstrument.CheckFinalStatus());
            Assert.Contains("discover -u -t Obsaro -r Obsaro -a 127.0.0.1 -w 100\n", oChannel.Sent);
            Assert.Contains("tail -1 error.txt\n", oChannel.Sent);

            // An error code in error.txt ends the sweep with an error, after status.txt is read.
            sErrorCode = "951";
            Assert.NotEqual(string.Empty, oInstrument.CheckFinalStatus());
            // status.txt must be the last file read, after error.txt.
            Assert.Equal("cat status.txt\n", oChannel.Sent.Last());
        }

        [Fact]
        public void M5400KeepsPollingUntilTheSweepHasFinished()
        {
            // Counts the polls of finished.txt.
            int iPolls = 0;
            var oChannel = new ShellChannel(sCommand =>
            {
                switch (sCommand)
                {
                    // The first five polls get the shell's missing-file error, and the sixth gets
                    // the finished line. error.txt is also reported missing until that sixth poll
                    // and then holds 951.
                    case "cat finished.txt\n": return ++iPolls < 6 ? new[] { "cat: can't open 'finished.txt': No such file or directory" }
                                                                   : new[] { "Finished, Number of points 12" };
                    case "tail -1 error.txt\n": return new[] { iPolls < 6 ? "tail: can't open 'error.txt': No such file or directory" : "951" };
                }
                return new string[0];
            });
            var oInstrument = new M5400Instrument { Channel = oChannel };

            // The sweep ends with an error only after its sixth poll; that error is what is reported.
            Assert.NotEqual(string.Empty, oInstrument.CheckFinalStatus());
            // Exactly six polls: polling continues while finished.txt is missing and stops at the
            // first finished reply.
            Assert.Equal(6, iPolls);
        }
    }
}
