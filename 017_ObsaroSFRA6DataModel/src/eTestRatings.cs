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
        Ignore
      }
}
