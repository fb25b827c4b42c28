namespace Obsaro.SfraCommon.Lib
{
    /// <summary>
    /// The polynomial degree for curve fitting algorithms.
    /// </summary>
    public enum EPolynomialOrder
    {
        /// <summary>
        /// Use a linear best fit.
        /// </summary>
        Linear = 1,

        /// <summary>
        /// Use a quadratic best fit.
        /// </summary>
        Quadratic = 2,

        /// <summary>
        /// Use a cubic best fit.
        /// </summary>
        Cubic = 3,

        /// <summary>
        /// Use a quartic best fit.
        /// </summary>
        Quartic = 4
    }
}
