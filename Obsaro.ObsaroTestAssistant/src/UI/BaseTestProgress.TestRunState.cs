namespace Obsaro.ObsaroTestAssistant.UI
{
    using System.Windows.Forms;

    public partial class BaseTestProgress : Form
    {
        protected static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(BaseTestProgress));
        /// <summary>
        /// States of a test run as seen by the progress form. NoResults is where a run starts and
        /// where an error returns it, and an Abort still ends in HaveResults.
        /// </summary>
        protected enum eTestRunState
        {
			NoResults,                    // Initial state or following an error
			Running,					
			RunningUntilTakeMeasurementEvent,
			Pausing,                    // Pausing in manual PD test waiting to Take Measurement
			WaitingForTakeMeasurementResults,
			AbortingTest,                // Abort pressed, test halted, complete reporting of results gathered
			HaveResults,                 // Test run ends normally or with an Abort
			RunningUntilLowFrequencyEvent,
			RunningUntilHighFrequencyEvent,
			RunningUntilReverseEvent,
			RunningUntilNormalEvent,
			RunningUntilCaptureResults,
			ManualRampingCaptureResults,
			SuspendTesting,
			DFRUserSkippableFrequency
		}
    }
}
