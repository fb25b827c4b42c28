/*
 * Bodies a test recommendation can come from; Undefined at 0 is the default.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum ERecommendationOrg
    {
        Undefined,
        Obsaro,
        IEEE,
        IEC,
        NETA
      }
}
