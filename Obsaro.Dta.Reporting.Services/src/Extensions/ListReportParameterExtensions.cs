/*
 * Lets a list of report parameters take a name and a value directly, wrapping them in a new
 * ReportParameter before adding it.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;

namespace Obsaro.Dta.Reporting.Services.Extensions
{
    internal static class ListReportParameterExtensions
    {
        internal static void Add(this List<ReportParameter> list, String name, String value)
        {
            var parameter = new ReportParameter(name, value);
            list.Add(parameter);
        }
    }
}
