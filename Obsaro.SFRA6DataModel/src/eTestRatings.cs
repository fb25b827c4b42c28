namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Rating for a test result; Undefined is the zero default.
    /// </summary>
    public enum ETestRatings
    {
        /// <summary>
        /// Undefined
        /// </summary>
        Undefined,

        /// <summary>
        /// Good
        /// </summary>
        Good,

        /// <summary>
        /// Bad
        /// </summary>
        Bad,

        /// <summary>
        /// Deteriorated
        /// </summary>
        Deteriorated,

        /// <summary>
        /// Investigate
        /// </summary>
        Investigate,

        /// <summary>
        /// Not Rated
        /// </summary>
        Unrated,

        /// <summary>
        /// Ignore, but include in report
        /// </summary>
        Ignore,
        // names the callers of 017 use
        E1_GOOD,
        GoodFrequencyResponse,
        Gray,
        Invalid,
        KT_SELECTWIPINGLOW,
        MARKED,
        MTMView,
        NoExpertRun,
        NotApplicable,
        NotRated,
        NotRun,
        NotTested,
        NotTestedYet,
        Outdated,
        Skip,
        System,
        TechnicianChoice,
        UnsatisfactoryOverride,
        Unspecified
      }
}
