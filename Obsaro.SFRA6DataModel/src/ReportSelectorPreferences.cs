/*
 * Stores how a report selects its data: a title, a date-range mode with its bounds, a test-run
 * filter, pass/fail/warning switches and a latest-only switch. The set is converted to and from
 * XML text through XmlSerializerHelper, and deserialization falls back to a newly built default
 * instance on any exception.
 */
using System;
using System.IO;
using System.Text;

using Obsaro.Util;

namespace Obsaro.SFRA6DataModel {
    public class ReportSelectorPreferences {
        /// <summary>
        /// Picks the date window. ReportingTestMonths and the From/To dates are separate properties
        /// that keep their values whichever option is chosen.
        /// </summary>
        public enum EDateOption {
            AllAvailable,
            RecentTests,
            FromTo
        }
        public enum ETestRunFiltering {
            ShowAll,
            ShowOnlyTestRuns
        }

        /// <summary>
        /// Because this constructor is internal, only this assembly can create an instance
        /// directly. All four dates take DateTime.Now, the local time, at construction, so
        /// instances built at different moments differ. This includes the fallback that
        /// DeserializeFromString returns. Passed and failed start on and warning starts off;
        /// ReportTitle stays null.
        /// </summary>
        internal ReportSelectorPreferences() {
            ReportingReportOption = EDateOption.AllAvailable;
            ReportingTestMonths = 12;
            FromDate = DateTime.Now;
            ToDate = DateTime.Now;
            FromReportDate = DateTime.Now;
            ToReportDate = DateTime.Now;
            FilterOption = ETestRunFiltering.ShowAll;
            FilterPassed = true;
            FilterFailed = true;
            FilterWarning = false;
            ShowOnlyLatest = true;
        }

        public string ReportTitle { get; set; }
        public EDateOption ReportingReportOption { get; set; }
        public int ReportingTestMonths { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public DateTime FromReportDate { get; set; }
        public DateTime ToReportDate { get; set; }
        public ETestRunFiltering FilterOption { get; set; }
        public bool FilterPassed { get; set; }
        public bool FilterFailed { get; set; }
        public bool FilterWarning { get; set; }
        public bool ShowOnlyLatest { get; set; }

        #region public static string SerializeToString(ReportSelectorPreferences oFlags) {...}
        /// <summary>
        /// Works the same way as the content-preferences version: the buffer is read inside the
        /// using block, the result declares utf-16, and errors propagate to the caller.
        /// </summary>
        public static string SerializeToString(ReportSelectorPreferences oFlags) {
            StringBuilder oBuffer = new StringBuilder();
            using (StringWriter oStream = new StringWriter(oBuffer)) {
                System.Xml.Serialization.XmlSerializer oXmlSerializer = XmlSerializerHelper.GetXmlSerializer(typeof(ReportSelectorPreferences), null);
                oXmlSerializer.Serialize(oStream, oFlags);
                return oBuffer.ToString();
            }
        }
        #endregion //public static string SerializeToString(ReportSelectorPreferences oFlags) {...}

        #region public static ReportSelectorPreferences DeserializeFromString(string sXML) {...}
        /// <summary>
        /// A failed parse yields a new instance with the constructor defaults: AllAvailable, 12
        /// months, ShowAll, latest only, and every date set to the current local time.
        /// </summary>
        public static ReportSelectorPreferences DeserializeFromString(string sXML) {
            try {
                return XmlSerializerHelper.DeserializeFromString<ReportSelectorPreferences>(sXML);
            } catch {
                return new ReportSelectorPreferences();
            }
        }
        #endregion //public static ReportSelectorPreferences DeserializeFromString(string sXML) {...}

    }
}
