/*
 * Diagram images for winding connections. Delta and Wye images come in runs of four in the order
 * Up, Down, Left, Right. For example, DeltaUp through DeltaRight hold 1 to 4, WyeUp through
 * WyeRight hold 9 to 12, and each variant run follows at the next four values. Single, the last
 * member, holds 28.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum EWindingImage
    {
        Undefined,
        DeltaUp,
        DeltaDown,
        DeltaLeft,
        DeltaRight,
        DeltaUpIsolated,
        DeltaDownIsolated,
        DeltaLeftIsolated,
        DeltaRightIsolated,
        WyeUp,
        WyeDown,
        WyeLeft,
        WyeRight,
        WyeUpWithNeutral,
        WyeDownWithNeutral,
        WyeLeftWithNeutral,
        WyeRightWithNeutral,
        WyeUpWithGround,
        WyeDownWithGround,
        WyeLeftWithGround,
        WyeRightWithGround,
        WyeUpIsolated,
        WyeDownIsolated,
        WyeLeftIsolated,
        WyeRightIsolated,
        ZigZagUp,
        ZigZagDown,
        ScottTee,
        Single
      }
}
