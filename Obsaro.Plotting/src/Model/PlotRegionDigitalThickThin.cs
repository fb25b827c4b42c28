namespace Obsaro.Plotting.Model
{
    /// <summary>
    /// Digital region of the DigitalThickThin kind; its signals are drawn as in the digital
    /// region, on the 0 and 1 levels.
    /// </summary>
    public class PlotRegionDigitalThickThin : PlotRegionDigital
    {
        public PlotRegionDigitalThickThin(PlotModel oModel)
            : base(ERegion.DigitalThickThin, oModel)
        {
        }

        public PlotRegionDigitalThickThin(PlotRegionDigitalThickThin oRegion)
            : base(oRegion)
        {
        }
    }
}
