/*
 * Weight units, from Undefined at 0 to IG at 6.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum EWeightUnits
    {
        Undefined,
        KG,
        LB,
        TN,
        L,
        UG,
        IG
      }
}
