using System;

namespace Obsaro.Reporting.Services.Data
{
	/// <summary>
	/// Base of the data a report type collects for its builder; a caller may hand it in ready-made
	/// (ReportHelper.RenderAsExternalReport), else the builder queries it from the parameters.
	/// </summary>
	[Serializable]
	public abstract class ReportDataBase
	{
	}
}
