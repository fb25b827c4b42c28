/*
 * Callback contract with add and remove notifications, each passed an OverlayInfo.
 */
namespace Obsaro.Plotting.Model
{
    public interface IOverlayChangeListener
    {
        void OverlayAdded( OverlayInfo oOverlayInfo );
        void OverlayRemoved( OverlayInfo oOverlayInfo );
    }
}
