/*
 * Binds the calibration verification report to its builder, to its report definition file given as
 * a relative path, and to a new contents object with default options; each call returns a new
 * builder and new contents.
 */
using System;
using Obsaro.Dta.Reporting.Services.Builders;
using Obsaro.Reporting.Services.Builders;
using Obsaro.Reporting.Services;

namespace Obsaro.Dta.Reporting.Services.ReportTypes
{
    public class CalibrationVerificationReportType : DtaReportType
    {
        #region DtaReportType Members

        public override ReportBuilder GetBuilder()
        {
            return new CalibrationVerificationReportBuilder();
        }

        public override String GetReportFilename()
        {
            return "Reports\\CalibrationVerificationReport.rdlc";
        }

        public override ReportContents GetContents()
        {
            return new CalibrationVerificationReportContents();
        }
        #endregion
    }
}
