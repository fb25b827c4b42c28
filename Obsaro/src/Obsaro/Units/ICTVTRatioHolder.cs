/*
 * Read-only pair of double ratios, CTRatio and VTRatio, for implementers to expose.
 */
namespace Obsaro.Units
{
    public interface ICTVTRatioHolder
    {
        #region Interface

        double CTRatio { get; }

        double VTRatio { get; }

        #endregion    
    }
}
