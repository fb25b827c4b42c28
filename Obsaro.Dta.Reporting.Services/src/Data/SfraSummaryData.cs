/*
 * Carries SFRA summary header values as strings plus an integer run index. Unlike the item
 * classes, it has no Id counter.
 */
using Obsaro.Reporting.Services;
using System;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable()]
    public class SfraSummaryData
    {
        protected SfraSummaryData()
        {
        }
        /// <summary>
        /// Copies each argument into a property, renaming serialNo, spclId, testId and testIndex to
        /// SerialNumber, SpecialId, TestIdentification and TestRunIndex. Dates stay as the strings
        /// given.
        /// </summary>
        public SfraSummaryData(string deviceMfg, string serialNo, string spclId, string sessionDate, string testPlan, string testId, string testDate, int testIndex)
        {
            DeviceMfg = deviceMfg;
            SerialNumber = serialNo;
            SpecialId = spclId;
            SessionDate = sessionDate;
            TestPlan = testPlan;
            TestIdentification = testId;
            TestDate = testDate;
            TestRunIndex = testIndex;
        }

        public string DeviceMfg { get; set; }
        public string SerialNumber { get; set; }
        public string SpecialId { get; set; }
        public string SessionDate { get; set; }
        public string TestPlan { get; set; }
        public string TestIdentification { get; set; }
        public string TestDate { get; set; }
        public int TestRunIndex { get; set; }

    }
}
