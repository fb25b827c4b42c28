/*
 * Recommendation levels from 0 to 4. Recommended holds 3, the value NotRecognized holds in the
 * IEEE levels.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum ETestObsaroRecommendation
    {
        Undefined,
        Optional,
        AsNeeded,
        Recommended,
        Required
      }
}
