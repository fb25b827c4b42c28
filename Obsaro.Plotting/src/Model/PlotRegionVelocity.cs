namespace Obsaro.Plotting.Model
{
	/// <summary>
	/// Region for linear and angular velocity signals: a motion region whose signals count as
	/// velocity signals (SignalInfo.IsVelocitySignal) and whose units are the velocity units.
	/// </summary>
	public class PlotRegionVelocity : PlotRegionMotion
	{
		public PlotRegionVelocity(PlotModel oPlotModel, ERegion eRegion)
			: base(oPlotModel, eRegion)
		{
		}

		public PlotRegionVelocity(PlotRegionVelocity oPlotRegion) : base(oPlotRegion)
		{
		}
	}
}
