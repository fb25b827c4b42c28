namespace Obsaro.DtaInstrument
{
    using System;

    #region Enums

    /// <summary>
    /// One of defined DTA Connection Types
    /// </summary>
    public enum EConnectionType
    {
        /// <summary>
        /// This is the Undefined type for use in the static decode routine
        /// </summary>
        Undefined,
        /// <summary>
        /// Private Lan (169.254.xxx.xxx)
        /// </summary>
        LegacyLan,
        /// <summary>
        /// Port 80 Lan (IP is set in the instrument)
        /// </summary>
        Port80Lan,
        /// <summary>
        /// Serial USB
        /// </summary>
        SerialUSB,
        /// <summary>
        /// Bluetooth
        /// </summary>
        Bluetooth,
        Serial,
        USB,
    }

    /// <summary>
    /// User's choice for the actions to take on Fault
    /// </summary>
    public enum EDFRErrorHandlingMode
    {
        /// <summary>
        /// End testing at the fault
        /// </summary>
        EndTest,
        /// <summary>
        /// Skip the current frequency and continue
        /// </summary>
        SkipFrequency,
        /// <summary>
        /// Retry the current Frequency
        /// </summary>
        RetryFrequency
    }

    /// <summary>
    /// Type of Results to save
    /// </summary>
    public enum DiagnosticResultsType
    {
        /// <summary>
        /// Long format diagnostic log
        /// </summary>
        LogFile,
        /// <summary>
        /// Gathering what is considered test results and not diagnostics
        /// </summary>
        TestResults,
        Logfile,
    }

    #endregion
}
