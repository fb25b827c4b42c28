namespace Obsaro.SfraCommon.Lib
{
    /// <summary>
    /// Selects whether chart axis values are spaced linearly or on a base-10 logarithmic scale.
    /// </summary>
    public enum EAxisMode
    {
        /// <summary>
        /// Signifies a linear axis.
        /// </summary>
        Linear = 0,

        /// <summary>
        /// Signifies a base-10 log axis.
        /// </summary>
        Log = 1
    }
}
