namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Values are explicit and contiguous from 0 to 19, so code that casts raw integers to this
    /// enum depends on these numbers staying fixed.
    /// </summary>
    public enum TEST_STATUS
    {
        INTERMEDIATE = 0,
        RANGING = 1,
        WARN = 2,
        FINAL = 3,
        FINAL_DC_TIMEOUT     = 4,
        DEMAG_CORE_PREPPED   = 5,
        OLTCDRM_TIMEOUT      = 6,
        OLTCDRM_FINAL        = 7,
        OLTCDRM_FAIL         = 8,
        NAK                  = 9,
        FAIL                 = 10,
        DFR_VOLTAGE_NOT_ACHIEVED  = 11,
        DFR_SKIP_FREQUENCY  = 12,
        DFR_USER_SKIPPED_FREQUENCY = 13,
        DFR_RETRY_FREQUENCY = 14,
        SUBCYCLE_RESULTS = 15,
        SUBCYCLE_RESULTS_REPEAT = 16,
        SUBCYCLE_CONTINUE_FOR_FULL_CYCLE = 17,
        SAFING = 18,
        /// <summary>
        /// Highest defined value; a cast from any integer above 19 yields an unnamed value.
        /// </summary>
        UNDEFINED = 19,
    }
}
