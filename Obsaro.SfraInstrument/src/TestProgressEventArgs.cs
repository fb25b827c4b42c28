/*
 * Carries one progress update from a test runner to its listener: the status, an optional message,
 * the sweep's point count and the latest instrument results. ResultStatus turns the first result
 * into a one-line progress text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obsaro.SFRA6DataModel;
using Obsaro.SfraInstrument.LocalizedStrings;

namespace Obsaro.SfraInstrument
{
    public class TestProgressEventArgs
    {
        public TestProgressEventArgs(ETestProgress status, string message, int pointsInSweep)
        {
            TestStatus = status;
            TestResultMessage = message;
            PointsInSweep = pointsInSweep;
        }

        public int PointsInSweep { get; }
        public ETestProgress TestStatus { get; set; }
        public string TestResultMessage { get; set; }
        public IEnumerable<InstrumentResult> Results { get; set; }
        public string ResultStatus
        {
            get
            {
                if (Results == null || !Results.Any())
                {
                    return string.Empty;
                }

                var instrumentResult = Results.FirstOrDefault();
                if (instrumentResult == null)
                {
                    return string.Empty;
                }

                // The done count is PointsInSweep minus the result's Index. For example, 1400
                // points and Index 1000 give 400 of 1400. Frequency and magnitude use F3 in the
                // current culture.
                return SR.SinglePointTestResultStatus(PointsInSweep - instrumentResult.Index, PointsInSweep, instrumentResult.Frequency.ToString("F3"), instrumentResult.Magnitude.ToString("F3"));
            }
        }
    }
}
