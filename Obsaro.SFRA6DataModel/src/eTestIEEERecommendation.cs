namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// IEEE recommendation levels; values differ from ETestObsaroRecommendation, so convert by
    /// name, not number.
    /// </summary>
    public enum ETestIEEERecommendation
    {
        Undefined,
        Optional,
        AsNeeded,
        NotRecognized,
        Required
      }
}
