/*
 * Lists winding types as an enum numbered implicitly from zero, so Undefined is the default and
 * inserting any member shifts every later value.
 */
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
        Auto,
        Autotransformer,
        Center,
        CornerGroundedDelta,
        DeltaClosedCore,
        DeltaHi,
        DeltaHi120Degree,
        InterConn,
        Intertie,
        LeftUngrounded,
        /// <summary>
        /// An unset field reads as Undefined (0), not NotApplicable (21); the two are separate
        /// members.
        /// </summary>
        NotApplicable,
        OpenDelta,
        RightUngrounded,
        Series,
        SingleClosedCore,
        Ungrounded,
        VoltageRegulator,
        WyeClosedCore,
        WyeHi,
        WyeHi130Degree,
        Zigzag0Degree,
        Zigzag120Degree,
        Zigzag30Degree,
        Zigzag_AutoMulti,
        Zigzag_AutoSingle,
      }
}
