/*
 * Tank preservation kinds in upper-case names, with OTHER at 7; the mixed-case members after it
 * continue with Cast at 8 and SheetWound at 9.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum ETankTypes
    {
        Undefined,
        N2BLANKETED,
        SEALEDCONSER,
        SEALED,
        OPENCONSER,
        FREEBREATH,
        GAS_OIL_SEAL,
        OTHER,
        // names the callers of 011 use
        Cast,
        SheetWound
      }
}
