/*
 * Runs whole tests on simulated M7100 and M4100 instruments and checks the results the simulation
 * writes back. Each instrument is built the same way: capabilities from the model's defaults,
 * IsSimulated set, a channel made and opened, then CanConnect asserted. RunTest is called with a
 * BackgroundWorker and an argument-less DoWorkEventArgs, as a worker would call it, but on the
 * test thread except in the OLTC test. One test drives MessageSequencer alone, with no instrument.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using System.Linq;
using System.Net;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Xunit;

namespace SFRA.Tests.DtaInstrument
{
    public class SimulatedInstrumentTests
    {
        private static M7x00Instrument SimulatedM7100()
        {
            var oInstrument = new M7x00Instrument();
            oInstrument.Capabilities = new InstrumentCapabilities(InstrumentCapabilities.DefaultCapacilities.M7100);
            oInstrument.IsSimulated = true;
            // A simulated channel never opens a connection; the address is not used.
            oInstrument.Channel = new MChannelNetwork(IPAddress.Loopback, 0, M7x00Instrument.s_iM7x00MaxDataPacketSize, 0, M7x00Instrument.s_iM7x00DefaultChannelTimeout);
            oInstrument.Channel.Open();
            Assert.True(oInstrument.CanConnect());
            return oInstrument;
        }

        /// <summary>
        /// Same build as SimulatedM7100, but over a serial channel with the M4100's packet size and
        /// timeout.
        /// </summary>
        internal static M4100Instrument SimulatedM4100()
        {
            var oInstrument = new M4100Instrument();
            oInstrument.Capabilities = new InstrumentCapabilities(InstrumentCapabilities.DefaultCapacilities.M4100);
            oInstrument.IsSimulated = true;
            oInstrument.Channel = new MChannelSerial("COM3", 115200, M4100Instrument.s_iM4100MaxDataPacketSize, 0, M4100Instrument.s_iM4100DefaultChannelTimeout);
            oInstrument.Channel.Open();
            Assert.True(oInstrument.CanConnect());
            return oInstrument;
        }

        [Fact]
        public void ASimulatedM7100RunsAnExcitationTestAndReturnsItsResults()
        {
            M7x00Instrument oInstrument = SimulatedM7100();
            var oConfig = new ConfigurationParameters { SettlingTime = 1, RampingMode = EVoltageRampingMode.AUTOMATIC };
            var oParams = new ExcitationTestParameters
            {
                RequestedTestkV = 2.0,
                CircuitDescription = ECircuitDescription.EV_HV1__MC_M1,
                TestMode = EInstrumentTestMode.EXCITATION_CURRENT,
                BaseFrequency = EBaseFrequency.FREQ_60HZ,
                TestType = ETest.EXCITATION,
            };
            var oResults = new ExcitationTestResults();
            // Both flags are set because BackgroundWorker throws InvalidOperationException on
            // ReportProgress or CancelAsync when they are off.
            var oRunner = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };

            Assert.True(oInstrument.RunTest(oConfig, new[] { oParams }, new[] { oResults }, oRunner, new DoWorkEventArgs(null)));

            Assert.Equal(TEST_STATUS.FINAL, oResults.Status);
            // The third argument is a precision of one decimal place: 1.96 rounds to 2.0 and
            // passes, 1.94 rounds to 1.9 and fails.
            Assert.Equal(2.0, oResults.kVoltsMeasured1, 1);
            Assert.True(oResults.MilliAmpsMeasured1 > 0);
        }

        [Fact]
        public void ASimulatedM4100RunsAPowerFactorTest()
        {
            M4100Instrument oInstrument = SimulatedM4100();
            var oConfig = new ConfigurationParameters { SettlingTime = 1, RampingMode = EVoltageRampingMode.AUTOMATIC, AutoVoltageStep = 1000 };
            var oParams = new PowerFactorTestParameters(2.0, ECircuitDescription.CIRC_GAR_RB, EInstrumentTestMode.NORMAL, EBaseFrequency.FREQ_60HZ) { TestType = ETest.POWERFACTOR };
            var oResults = new PowerFactorTestResults();
            var oRunner = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };

            Assert.True(oInstrument.RunTest(oConfig, oParams, oResults, oRunner, new DoWorkEventArgs(null)));

            Assert.Equal(TEST_STATUS.FINAL, oResults.Status);
            Assert.Equal(2.0, oResults.kVoltsMeasured1, 1);
        }

        [Fact]
        public void ASimulatedM7100RunsAVariableFrequencyPowerFactorRowByRow()
        {
            M7x00Instrument oInstrument = SimulatedM7100();
            var oConfig = new ConfigurationParameters { SettlingTime = 1, RampingMode = EVoltageRampingMode.AUTOMATIC };
            // One parameter row per requested frequency, 45 and 65 Hz, both at 2.0 kV on the same
            // circuit; each row has its own results object at the same index.
            var aoParams = new[] { 45f, 65f }.Select(f => new VFPFTestParameters(2.0, ECircuitDescription.EV_HV1__MC_M1, f)).ToArray();
            var aoResults = new[] { new VFPFTestResults(), new VFPFTestResults() };
            var oRunner = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };

            Assert.True(oInstrument.RunTest(oConfig, aoParams, aoResults, oRunner, new DoWorkEventArgs(null)));

            Assert.All(aoResults, r => Assert.Equal(TEST_STATUS.FINAL, r.Status));
            Assert.Equal(new[] { 45.0, 65.0 }, aoResults.Select(r => r.RequestedFrequency));
            // SEVMSTestParametersIdx records which parameter row produced each result: 0 for the
            // 45 Hz row and 1 for the 65 Hz row, so results are stored row by row.
            Assert.Equal(new[] { 0, 1 }, aoResults.Select(r => r.SEVMSTestParametersIdx));
        }

        [Fact]
        public void ASimulatedM4100ReportsItsThermalData()
        {
            M4100Instrument oInstrument = SimulatedM4100();
            var oThermal = new RequestThermal();

            oThermal.Execute(oInstrument.Channel);

            // Both bounds are inclusive, so 26.0 and 27.0 both pass for the amplifier temperature.
            Assert.InRange(oThermal.ThermalData.fAmplifierTemp, 26f, 27f);
            Assert.InRange(oThermal.ThermalData.fCalRefTemp, 23f, 24f);
        }

        [Fact]
        public void TenProgressMessagesPostedBeforeAnyIsReadAreAllReadInOrder()
        {
            var oSequencer = new MessageSequencer();
            // Ten distinct objects, so Assert.Same below can tell them apart even though all have
            // the same status.
            TestResults[] aoPosted = Enumerable.Range(0, 10).Select(i => new TestResults { Status = TEST_STATUS.INTERMEDIATE }).ToArray();
            foreach (TestResults oPosted in aoPosted)
                oSequencer.Message = oPosted;

            // Assert.All visits the posted array in order and each check reads Message once, so
            // this passes only if the sequencer hands back every posted message first-in
            // first-out, none lost to a later write.
            Assert.All(aoPosted, oPosted => Assert.Same(oPosted, oSequencer.Message));
        }

        [Fact]
        public void ASimulatedM7100OltcDrmTestStartingAtItsEndingTapTakesOneMeasurementAndEnds()
        {
            M7x00Instrument oInstrument = SimulatedM7100();
            oInstrument.PerformMeasurement = true;
            var oConfig = new ConfigurationParameters { SettlingTime = 1, RampingMode = EVoltageRampingMode.AUTOMATIC };
            // Starting and ending tap are both 5, so the sequence has no tap change to record.
            var oParams = new OltcDRMTestParameters { TestPhase = ETestPhase.PhaseA, StartingTapPosition = 5, EndingTapPosition = 5, SamplingRate = 1000 };
            var oResults = new OltcDRMTestResults(ETestPhase.PhaseA, 5, 5);
            var oRunner = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };

            // Runs on a pool thread so a run that never ends cannot hang the test: Wait gives up
            // after 30 s and returns false.
            Task<bool> oRun = Task.Run(() => oInstrument.RunTest(oConfig, new[] { oParams }, new[] { oResults }, oRunner, new DoWorkEventArgs(null)));
            bool bEnded = oRun.Wait(30000);
            // CancelAsync sets the worker's CancellationPending flag, which a run still going
            // after the timed-out wait can read.
            oRunner.CancelAsync();

            Assert.True(bEnded);
            Assert.Equal(TEST_STATUS.OLTCDRM_FINAL, oResults.Status);
            // With no tap change, TapChangerResults stays empty while the status is still final.
            Assert.Empty(oResults.TapChangerResults);
        }
    }
}
