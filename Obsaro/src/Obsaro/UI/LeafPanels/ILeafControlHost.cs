namespace Obsaro.UI.LeafPanels
{
  /// <summary>
  /// What an outer tab panel calls on the leaf hosted in its inner tab when that tab is shown
  /// or left. The OnActivating/OnDeactivating calls return true to cancel the change.
  /// </summary>
  public interface ILeafControlHost
  {
    void OnActivated();
    void OnDeactivated();
    bool OnActivating();
    bool OnDeactivating();
    void UIStarted();
  }
}
