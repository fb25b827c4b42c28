/*
 * Defines the SFRA quick report, which uses the same builder and main RDLC as the detail report
 * type. It differs by listing four shared DTA subreport files, for the main nameplate, notes,
 * session info and plot, where the detail type lists none.
 */
using System.Collections.Generic;
using Obsaro.Reporting.Services;
using Obsaro.Reporting.Services.Builders;
using Obsaro.Sfra.Reporting.Services.Builders;

namespace Obsaro.Sfra.Reporting.Services.ReportTypes
{
    public class SfraQuickReportType : SfraReportType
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
            return new List<string>
            {
                @"Reports\DtaReport_MainNameplate.rdlc",
                @"Reports\DtaReport_Notes.rdlc",
                @"Reports\DtaReport_SessionInfo.rdlc",
                @"Reports\DtaReport_Plot.rdlc"
            };
        }

        public override ReportContents GetContents()
        {
            return new SfraReportContents();
        }
    }
}
