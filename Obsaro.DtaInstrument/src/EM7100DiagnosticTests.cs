namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// IDs of the M7100 diagnostic tests that have a name of their own; the diagnostics panel
    /// shows any other ID by number. The two service distortion tests run after tests 1 to 10.
    /// </summary>
    public enum EM7100DiagnosticTest
    {
        PFQSvcDistToVA = 11,
        PFQSvcDistToVB = 12
    }

    /// <summary>
    /// IDs of the M7100 performance verification tests that have a localized name. None has one
    /// yet, so the panel shows every test by number.
    /// </summary>
    public enum EM7100PerformanceVerificationTests
    {
    }

    /// <summary>
    /// IDs of the new M7100 diagnostic tests that have a localized name. None has one yet, so every
    /// test keeps the name the instrument reports.
    /// </summary>
    public enum EM7100NewDiagnosticTest
    {
    }
}
