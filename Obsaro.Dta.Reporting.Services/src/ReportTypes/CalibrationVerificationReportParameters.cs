/*
 * Holds the values a calibration verification report shows: instrument identity strings, a
 * notification, and two row lists, one of range results and one of diagnostic results. Rows are
 * added either as ready objects through the Add overloads or built from loose strings by the
 * Add…Result methods. Both paths append to the same lists in call order.
 */
using Obsaro.Reporting.Services;
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.ReportTypes
{
    public class CalibrationVerificationReportParameters : ReportParameters
    {        
        public CalibrationVerificationReportParameters()
        {
            // Both lists are created here so rows can be added straight after construction.
            this.CalibrationVerificationTestResults = new List<CalibrationVerificationTestResult>();
            this.DiagnosticResults = new List<DiagnosticResult>();
        }

        public void Add(CalibrationVerificationTestResult result)
        {
            this.CalibrationVerificationTestResults.Add(result);
        }

        /// <summary>
        /// Each range row carries two parallel sets of limits, percentage error and rating, filled
        /// from the numbered parameters in order.
        /// </summary>
        public void AddCalibrationVerificationTestResult(String range, String limits1, String percentageError1, String rating1, String limits2, String percentageError2, String rating2)
        {
            this.CalibrationVerificationTestResults.Add(new CalibrationVerificationTestResult()
            {
                Range = range,
                Limits1 = limits1,
                PercentageError1 = percentageError1,
                Rating1 = rating1,
                Limits2 = limits2,
                PercentageError2 = percentageError2,
                Rating2 = rating2
            });
        }


        public void Add(DiagnosticResult result)
        {
            this.DiagnosticResults.Add(result);
        }

        /// <summary>
        /// The parameter order is test, measured, limit, rating, while the initializer lists Test,
        /// Limit, Measured, Rating. Callers must follow the parameter order.
        /// </summary>
        public void AddDiagnosticResult(String test, String measured, String limit, String rating)
        {
            this.Add(new DiagnosticResult()
            {
                Test = test,
                Limit = limit,
                Measured = measured,
                Rating = rating
            });
        }

        public String M4100SerialNumber { get; set; }
        public String M415xSerialNumber { get; set; }
        public String FirmwareVersion { get; set; }
        public String AmplifierFirmwareVersion { get; set; }
        public String Notification { get; set; }
        public List<CalibrationVerificationTestResult> CalibrationVerificationTestResults { get; set; }
        public List<DiagnosticResult> DiagnosticResults { get; set; }

        /// <summary>
        /// All values are preformatted strings; nothing here parses or checks them.
        /// </summary>
        public class CalibrationVerificationTestResult
        {
            public String Range { get; set; }
            public String Limits1 { get; set; }
            public String PercentageError1 { get; set; }
            public String Rating1 { get; set; }            

            public String Limits2 { get; set; }
            public String PercentageError2 { get; set; }
            public String Rating2 { get; set; }
        }

        public class DiagnosticResult
        {
            public String Test { get; set; }
            public String Measured { get; set; }
            public String Limit { get; set; }
            public String Rating { get; set; }

        }
    }


}
