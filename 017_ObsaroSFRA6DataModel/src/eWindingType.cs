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
        SingleAutotransformer,
        // names the callers of 017 use
        AUTOTRANSFORMER,
        Auto,
        Autotransformer,
        Center,
        CornerGroundedDelta,
        DELTA_D1,
        DeltaClosedCore,
        DeltaHi,
        DeltaHi120Degree,
        InterConn,
        Intertie,
        Invalid,
        LeftUngrounded,
        NotApplicable,
        OpenDelta,
        RightUngrounded,
        SINGLE_S1,
        Series,
        SingleClosedCore,
        Ungrounded,
        VoltageRegulator,
        WYE_Y1,
        WyeClosedCore,
        WyeHi,
        WyeHi130Degree,
        ZIGZAG_Z1,
        ZIGZAG_Z2,
        Zigzag0Degree,
        Zigzag120Degree,
        Zigzag30Degree,
        Zigzag_AutoMulti,
        Zigzag_AutoSingle,
      }
}
