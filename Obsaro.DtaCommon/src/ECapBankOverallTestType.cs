namespace Obsaro.DtaCommon
{
  /// <summary>
  /// ECapBank identifying Overall, Group or Neutral configuration
  /// </summary>
  public enum ECapBankOverallTestType
  {
    /// <summary>
    /// Zero is the default of an unset field, so Undefined marks a test type never chosen.
    /// </summary>
    Undefined = 0,
    Overall = 1, // Overall Capacitance or Overall Loss for a bank of off-line capacitors
    Group = 2,   // Capacitance or Losses for a group of off-line capacitors that are in parallel or where all terminals per unit are tied together (such as high and guard for a grounded capacitor)
    /// <summary>
    /// Neutral reports loss only, while Overall and Group cover capacitance too.
    /// </summary>
    Neutral = 3,  // Loss for off-line capacitor(s) where all terminals per unit are tied together (such as Low and Guard on a grounded capacitor)
    Capacitor,
    NeutralToGround,
    Phase,
    Unspecified,
  }
}
