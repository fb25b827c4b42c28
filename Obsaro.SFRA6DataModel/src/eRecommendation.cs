namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// General recommendation level; members carry implicit sequential values starting at zero for
    /// Undefined.
    /// </summary>
    public enum ERecommendation
    {
        /// <summary>
        /// Undefined
        /// </summary>
        Undefined,

        /// <summary>
        /// Required
        /// </summary>
        Required,

        /// <summary>
        /// Recommended
        /// </summary>
        Recommended,

        /// <summary>
        /// Optional
        /// </summary>
        Optional,

        /// <summary>
        /// As needed
        /// </summary>
        AsNeeded,

        /// <summary>
        /// Not available
        /// </summary>
        NotAvailable,

        /// <summary>
        /// NotRecognized is last, so adding members above it changes its stored number.
        /// </summary>
        NotRecognized
      }
}
