/*
 * Wraps a session as a ReportSource, either from a loaded DataModel and session or from a file
 * name and session index, with the apparatus title as the source name.
 */
namespace Obsaro.Dta.Reporting.Services.ReportTypes
{
    using Obsaro.Reporting.Services;
    using Obsaro.SFRA6DataModel;

    public abstract class DtaReportType : ReportType
    {
        public static ReportSource GetDtaReportSource(DataModel model, DtaSession session, string apparatusTitle)
        {
            var source = new ReportObjectSource<DataModel, DtaSession>
            {
                Source = model,
                Reference = session
            };
            source.Name = apparatusTitle;     // Name this report source for preferences
            return source;
        }

        public static ReportSource GetDtaReportSource(string filename, int sessionIndex, string apparatusTitle)
        {
            // The session is identified by its index within the named file instead of an object
            // reference, and Name is set the same way as in the overload above.
            var source = new ReportIndexedFileSource
                {
                    Filename = filename,
                    Index = sessionIndex
                };
            source.Name = apparatusTitle;
            return source;
        }
    }
}
