namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Stages reported through ITestProgressHandler; Starting is zero.
    /// </summary>
    public enum ETestProgress
    {
        /// <summary>
        /// Test is starting...
        /// </summary>
        Starting,

        /// <summary>
        /// Performing self test
        /// </summary>
        SelfTest,

        /// <summary>
        /// Test method returned OK...
        /// </summary>
        Started,

        /// <summary>
        /// Test returned error status
        /// </summary>
        FailedToStart,

        /// <summary>
        /// Ping...
        /// </summary>
        UpdateStatus,

        /// <summary>
        /// User aborted the test.
        /// </summary>
        Aborted,

        /// <summary>
        /// Test is finished with the tests.
        /// </summary>
        Finished,

        /// <summary>
        /// Error in instrument communication
        /// </summary>
        InstrumentError,
        // names the callers of 017 use
        Failed,
        Initializing,
        PerformTest,
        SetupTest,
        StatusText,
        TestComplete,
        TestFail,
        TestWarning
      }

}
