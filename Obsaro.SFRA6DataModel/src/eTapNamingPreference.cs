/*
 * How tap positions are to be named, from numeric and alpha styles for DETC and LTC to a custom
 * DETC scheme.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum ETapNamingPreference
    {
        Undefined,
        DETCNumeric,
        DETCAlpha,
        LTCNumeric,
        LTCNumeric_Pos_1_Is_LowestVoltage,
        LTC16Numeric,
        LTC16Alpha,
        DETCCustom
      }
}
