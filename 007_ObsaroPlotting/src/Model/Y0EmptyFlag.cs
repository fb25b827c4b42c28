namespace Obsaro.Plotting.Model
{
    /// <summary>
    /// How a Y0 value is drawn: shown, empty or null; EmptyZeroAndNegative leaves negative values
    /// empty too (for logarithmic axes).
    /// </summary>
    public enum Y0EmptyFlag
    {
        Show,
        Empty,
        Null,
        EmptyZeroAndNegative,
    }
}
