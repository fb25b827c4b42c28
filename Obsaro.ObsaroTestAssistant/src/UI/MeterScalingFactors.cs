namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Capacitance meter units, each value the power of ten below a farad: pF is 12 and F is 0.
    /// The progress forms step a reading through them 3 at a time, so a larger value is a finer
    /// unit.
    /// </summary>
    public enum ECapacitanceScalingFactor
    {
        F = 0,
        mF = 3,
        uF = 6,
        nF = 9,
        pF = 12
    }

    /// <summary>
    /// Input current meter units, each value the power of ten below an ampere: pA is 12 and A is 0.
    /// The progress forms step a reading through them 3 at a time, so a larger value is a finer
    /// unit.
    /// </summary>
    public enum EInputCurrentScalingFactor
    {
        A = 0,
        mA = 3,
        uA = 6,
        nA = 9,
        pA = 12
    }
}
