/*
 * Ratio type choices. Undefined is 0 and the eight formula-named members hold 1 through 8, so
 * Fixed, which comes after them, holds 9. Inserting a member earlier would shift Fixed.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum ETTRRatioType
    {
        Undefined,
        VhOverVx,
        VhTimesSqrt3_OverVx,
        VhOverVx_Times_Sqrt3Over2,
        VhOver_VxTimesSqrt3,
        VhOver_VxTimes3,
        VhTimes3_OverVx,
        VhOver_VxOver2,
        VhTimesSqrt3_OverVxTimes2,
        // names the callers of 011 use
        Fixed
      }
}
