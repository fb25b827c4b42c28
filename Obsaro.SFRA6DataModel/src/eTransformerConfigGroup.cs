/*
 * Groups of transformer configurations. The enum has no access modifier, so it is internal and
 * visible only inside this assembly.
 */
namespace Obsaro.SFRA6DataModel
{
    enum ETransformerConfigGroup
    {
        Undefined,
        Standard,
        Standard_DeltaTertiary_1_Corner_Accessible,

        AutoTransformer_Tertiary,
        AutoTransformer_DeltaTertiary_1_Corner_Accessible,

        AutoTransformer_WO_Tertiary,

        Other
      }
}
