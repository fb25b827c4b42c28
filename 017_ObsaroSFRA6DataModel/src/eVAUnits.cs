namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Power rating unit; Undefined is the zero default.
    /// </summary>
    public enum EVAUnits
    {
        Undefined,
        MVA,
        KVA,
        // names the callers of 017 use
        EVAUnits_KVA = KVA,
        EVAUnits_MVA = MVA,
        EVAUnits_Unknown = Undefined,
        NULL = Undefined,
        None = Undefined,
        kVA = KVA
      }
}
