/*
 * Per-cable test states whose first block shifts ECableStatus values into single bits; RelayUtil
 * lights a cable's LED for any state except IG.
 */
namespace Obsaro.DtaCommon
{
   public enum ECableStates
   {
      /// <summary>
      /// CABLE_OUT is 1, so IG is 1, and EC below is 1 &lt;&lt; 4 = 16, between EDV (8) and MV
      /// (32).
      /// </summary>
      IG       = (int)ECableStatus.CABLE_OUT,
      EG      = (int)ECableStatus.CABLE_IN,         //  Energized Ground
      EV      = (int)ECableStatus.CABLE_IN << 1,    //  Energized Voltage
      EDV     = (int)ECableStatus.CABLE_IN << 2,    //  Energized Dual Voltage
      EC      = (int)ECableStatus.CABLE_OUT << 4,   //  Energized Current

      MV      = (int)ECableStatus.CABLE_IN << 4,    //  Multiple Voltage
      MDV     = (int)ECableStatus.CABLE_IN << 5,    //  Multiple Dual Voltage
      MC      = (int)ECableStatus.CABLE_IN << 6,

      DCIR    = (int)ECableStatus.CABLE_IN << 7,
      FLT     = (int)ECableStatus.CABLE_IN << 8,
      EDC     = (int)ECableStatus.CABLE_IN << 9,    //  Energized Dual Current
      MDVG    = MDV | EG,
      /// <summary>
      /// MDVG is 64 | 2 = 66, so these implicit members take 67 through 79.
      /// </summary>
      GROUND_STATE,
      H1_HV_MODE_STATE,
      H2_HV_MODE_STATE,
      H3_HV_MODE_STATE,
      H4_HV_MODE_STATE,
      HV1,
      REVERSE_GROUND_MODE_STATE,
      X1_NOT_MINUS_MEASURE_STATE,
      X1_OR_X2_MEASURE_STATE,
      X2_PLUS_MEASURE_STATE,
      Y1_AND_Y2_MEASURE_STATE,
      Y1_OR_Y2_MEASURE_STATE,
      Y1_TO_X2_4W_MODE_STATE,
   }
}
