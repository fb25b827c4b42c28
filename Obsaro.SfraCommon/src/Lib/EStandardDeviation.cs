namespace Obsaro.SfraCommon.Lib
{
    /// <summary>
    /// The standard deviation that should applied in a statical analysis.
    /// </summary>
    public enum EStandardDeviation
    {
        /// <summary>
        /// Use the population sample when the number of samples are N.  The N-1 denominator is used to calculate a
        /// standard deviation. The N-1 samples are used to calculate the mean.
        /// </summary>
        Population = 0,

        /// <summary>
        /// Use a standard deviation where the sample number equals the denominator, the N denominator is used to
        /// calculate the standard deviation. The N samples used to calculate the mean. (This is the form historically used
        /// for FRA analysis.)
        /// </summary>
        Standard = 1
    }
}
