namespace Obsaro.DtaCommon
{
  /// <summary>
  /// Oil-base members take 1 to 6 and air-base members 7 to 12, so the porcelain count is the value
  /// modulo six.
  /// </summary>
  public enum ECapArrangement
  {
    Undefined = 0,  OilBase1Porcelain = 1,  OilBase2Porcelain = 2,    OilBase3Porcelain = 3,
    OilBase4Porcelain = 4,  OilBase5Porcelain = 5,  OilBase6Porcelain = 6,
    AirBase1Porcelain = 7,  AirBase2Porcelain = 8,  AirBase3Porcelain = 9,
    AirBase4Porcelain = 10, AirBase5Porcelain = 11, AirBase6Porcelain = 12,
    // names the callers of 017 use
    CA2,
    CA2AC,
    CA2H1,
    CA2H1AC,
    CA3,
    CA3AC,
    CA3H1,
    CA3H1AC,
    CA3H2,
    CA3H2AC,
    CA3H3,
    CA3H3AC,
    FIG10_TEN,
    FIG11_ELEVEN,
    FIG12_TWELVE,
    FIG1_ONE,
    FIG2_TWO,
    FIG3_THREE,
    FIG4_FOUR,
    FIG5_FIVE,
    FIG6_SIX,
    FIG7_SEVEN,
    FIG8_EIGHT,
    FIG9_NINE,
    SingleGround,
    UST,
    eHasSupplemental1
  }
}
