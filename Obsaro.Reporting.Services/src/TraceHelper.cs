using System.Diagnostics;

namespace Obsaro.Reporting.Services
{
	/// <summary>Writes the reporting errors to the trace listeners.</summary>
	public static class TraceHelper
	{
		public static void Error(string sSource, string sFormat, params object[] aoArgs)
		{
			Trace.TraceError(sSource + ": " + string.Format(sFormat, aoArgs));
		}
	}
}
