using System.Linq;
using System.Windows.Forms;
using Obsaro.SFRA6DataModel;

namespace Obsaro.SfraInstrument.M5
{
    /// <summary>
    /// Runs one SFRA sweep on the simulated instrument: the simulator replays its stored results at
    /// the test's frequencies, and they are read and handed on as from an M5400 on a serial link.
    /// </summary>
    public class M5SimulatedTestRunner : SfraTestRunner
    {
        private readonly M5SimulatedInstrument m_oSelectedInstrument;

        public M5SimulatedTestRunner(Form mainForm, M5SimulatedInstrument instrument) : base(mainForm)
        {
            m_oSelectedInstrument = instrument;
            // Registers this runner on the instrument, whose RunTest reads the test from it.
            instrument.TestRunner = this;
        }

        public override void StartTest(SFRATestBase test, TestProgressEventHandler testProgressEventHandler)
        {
            TestProgressUpdate = testProgressEventHandler;
            CurrentTest = test;
            CurrentTestResult = test?.SFRATestResults?.FirstOrDefault();
            ResultsHelper.SingletonInstance.CancelRequested = false;

            TestProgressUpdate(this, new TestProgressEventArgs(ETestProgress.Initializing, null, 0));
            if (!m_oSelectedInstrument.RunTest(M5400TestRunner.POINTS_FILE))
            {
                TestProgressUpdate(this, new TestProgressEventArgs(ETestProgress.Failed, null, 0));
                return;
            }

            ResultsHelper.SingletonInstance.PrepareForSerialTest(PointsInSweep, CurrentTest, m_oSelectedInstrument);
            ResultsHelper.SingletonInstance.StartResultsThread(OnTestProgressUpdate);
        }
    }
}
