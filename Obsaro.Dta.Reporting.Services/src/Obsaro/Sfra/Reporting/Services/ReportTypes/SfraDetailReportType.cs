/*
 * Defines the SFRA detail report: it pairs SfraDetailReportBuilder with the SfraReports detail
 * RDLC, lists no separate subreport files, and starts from a fresh SfraReportContents with every
 * section excluded.
 */
using System.Collections.Generic;
using Obsaro.Reporting.Services;
using Obsaro.Reporting.Services.Builders;
using Obsaro.Sfra.Reporting.Services.Builders;
using Obsaro.SFRA6DataModel;

namespace Obsaro.Sfra.Reporting.Services.ReportTypes
{
    public class SfraDetailReportType : SfraReportType
    {
        public override ReportBuilder GetBuilder()
        {
            return new SfraDetailReportBuilder();
        }

        public override string GetReportFilename()
        {
            return @"SfraReports\SfraDetailReport.rdlc";
        }

        public override List<string> GetSubReportFilenames()
        {
            return new List<string>();
        }

        public override ReportContents GetContents()
        {
            return new SfraReportContents();
        }
    }
}
