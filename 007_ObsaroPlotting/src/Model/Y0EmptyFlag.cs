namespace Obsaro.Plotting.Model
{
    /// <summary>
    /// Three-way state for a Y0 value: shown, empty or null.
    /// </summary>
    public enum Y0EmptyFlag
    {
        Show,
        Empty,
        Null,
    }
}
