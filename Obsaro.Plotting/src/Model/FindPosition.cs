namespace Obsaro.Plotting.Model
{
    /// <summary>
    /// The side of a target x value on which PlotModel.FindXValueNearestX looks for a sample.
    /// </summary>
    public static class FindPosition
    {
        public const int before = -1;
        public const int after = 1;
    }
}
