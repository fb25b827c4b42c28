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
    AirBase4Porcelain = 10, AirBase5Porcelain = 11, AirBase6Porcelain = 12
  }
}
