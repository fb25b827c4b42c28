/*
 * Apparent power units, MVA or kVA; Undefined at 0 is the default.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum EVAUnits
    {
        Undefined,
        MVA,
        KVA,
      }
}
