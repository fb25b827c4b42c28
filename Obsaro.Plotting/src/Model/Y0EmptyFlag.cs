namespace Obsaro.Plotting.Model
{
    /// <summary>
    /// Three-way state for a Y0 value: shown, empty or null; EmptyZeroAndNegative also leaves
    /// every point at or below zero empty.
    /// </summary>
    public enum Y0EmptyFlag
    {
        Show,
        Empty,
        Null,
        EmptyZeroAndNegative,
    }
}
