namespace Obsaro.SFRA6DataModel.model.OldSFRAModel
{
    /// <summary>
    /// Fixed values of the older SFRA data.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// The measuring input resistance, in ohms, that impedance is computed against when the
        /// file gives none.
        /// </summary>
        public const double INPUT_RESISTANCE_50_OHM = 50;
    }
}
