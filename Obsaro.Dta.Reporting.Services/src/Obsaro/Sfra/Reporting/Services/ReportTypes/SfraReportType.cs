/*
 * Base for SFRA report types, with two helpers that describe a report's input. One wraps an
 * in-memory data model and session, the other a file and session index, and both name the source
 * after the apparatus title.
 */
using Obsaro.Reporting.Services;
using Obsaro.SFRA6DataModel;

namespace Obsaro.Sfra.Reporting.Services.ReportTypes
{
    public abstract class SfraReportType : ReportType
    {
        protected SfraReportType()
        {
        }

        public static ReportSource GetDtaReportSource(DataModel model, DtaSession session, string apparatusTitle)
        {
            ReportSource source = new ReportObjectSource<DataModel, DtaSession>
            {
                Source = model,
                Reference = session
            };
            source.Name = apparatusTitle;
            return source;
        }

        public static ReportSource GetDtaReportSource(string filename, int sessionIndex, string apparatusTitle)
        {
            ReportSource source = new ReportIndexedFileSource
            {
                Filename = filename,
                Index = sessionIndex
            };
            source.Name = apparatusTitle;
            return source;
        }
    }
}
