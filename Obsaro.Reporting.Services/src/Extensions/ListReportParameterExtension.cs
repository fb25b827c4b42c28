using System.Collections.Specialized;
using System.Linq;
using Microsoft.Reporting.WinForms;

namespace Obsaro.Reporting.Services.Extensions
{
	/// <summary>Makes the Report Viewer's parameters from a name and its values.</summary>
	public static class ListReportParameterExtension
	{
		public static ReportParameter ConstructParameter(this string sName, string sValue)
		{
			return new ReportParameter(sName, sValue);
		}

		public static ReportParameter ConstructParameter(string sName, StringCollection cValues)
		{
			return new ReportParameter(sName, cValues.Cast<string>().ToArray());
		}
	}

	/// <summary>Makes the Syncfusion report writer's parameters from a name and its values.</summary>
	public static class ListSFReportParameterExtension
	{
		public static Syncfusion.Windows.Reports.ReportParameter ConstructParameter(string sName, StringCollection cValues)
		{
			return new Syncfusion.Windows.Reports.ReportParameter { Name = sName, Values = cValues.Cast<string>().ToList() };
		}
	}
}
