/*
 * Supplies a ratio as a double, along with its unit and primary-prefix strings.
 */
namespace Obsaro.Units
{
    public interface IRatioProvider
    {
        #region Interface

        double RatioValue { get; }

        string Units { get; }

        string PrimaryPrefix { get; }

        #endregion      
    }
}
