namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Winding types; ZigZagLeft and ZigZagRight sit beside the general ZigZag.
    /// </summary>
    public enum EWindingType
    {
        Undefined,
        Delta,
        Wye,
        ZigZag,
        ZigZagLeft,
        ZigZagRight,
        Single,
        ScottTee,
        DeltaAutotransformer,
        WyeAutotransformer,
        SingleAutotransformer
      }
}
