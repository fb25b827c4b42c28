/*
 * Report-contents options for the calibration verification report; certificate information starts
 * out included on every new instance.
 */
using Obsaro.Reporting.Services;
using System;

namespace Obsaro.Dta.Reporting.Services.ReportTypes
{
    public class CalibrationVerificationReportContents : ReportContents
    {
        internal CalibrationVerificationReportContents()
        {
            this.IncludeCertificateInfo = true;
        }

        public Boolean IncludeCertificateInfo { get; set; }
    }
}
