namespace Obsaro.SfraCommon.Lib
{
    /// <summary>
    /// Enumeration of deltas between traces
    /// </summary>
    public enum ETraceDelta
    {
        /// <summary>
        /// Grades how far two measured traces differ, from acceptable through marginal to out of
        /// range.
        /// </summary>
        Acceptable = 0,
        Marginal = 1,
        OutOfRange = 2
    }
}
