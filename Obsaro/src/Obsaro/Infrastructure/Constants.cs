namespace Obsaro.Infrastructure
{
    /// <summary>
    /// Layout constants of the leaf panels.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Gap in pixels between controls placed side by side, the same gap the leaf panels'
        /// layout helpers leave between stacked grids.
        /// </summary>
        public const int HORIZONTAL_SPACING = 10;
    }
}
