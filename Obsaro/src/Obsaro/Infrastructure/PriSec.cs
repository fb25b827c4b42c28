namespace Obsaro.Infrastructure
{
    /// <summary>
    /// Process-wide setting: one static value shared by every caller.
    /// </summary>
    public class PriSec
    {
        /// <summary>
        /// Gets/sets whether the Pri or Sec properties are used
        /// </summary>
        public static PelmeTraSecMode Mode{ set; get; }
    }
}
