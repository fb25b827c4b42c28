namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Tap position indexes that name no position: not active (not found among the positions) and
    /// unknown. Both are negative, below every real position index.
    /// </summary>
    public enum ETapDefaultIndex { Unknown = -2, NotActive = -1 };
}
