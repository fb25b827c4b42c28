/*
 * Carries SFRA report parameters and controls how they are written as XML. XML_Type and
 * XML_Contents forward to the base Type and Contents, and their XmlElement attributes let
 * XmlSerializer accept either SFRA report type and the SFRA contents type. Serialize leaves
 * Sources out of the file by setting it to null around the write and then restoring it.
 */
using System.Xml.Serialization;
using Obsaro.Reporting.Services;
using Obsaro.Sfra.Reporting.Services.ReportTypes;
using Obsaro.Util;

namespace Obsaro.Sfra.Reporting.Services
{
    public class SFRAReportParameters : ReportParameters
    {
        public static XMLModelSerializer<SFRAReportParameters> Serializer =
            new XMLModelSerializer<SFRAReportParameters>();

        [XmlElement(typeof(SfraQuickReportType))]
        [XmlElement(typeof(SfraDetailReportType))]
        public new ReportType XML_Type
        {
            get => base.Type;
            set => base.Type = value;
        }

        [XmlElement("SfraReportContents", typeof(SfraReportContents))]
        public new ReportContents XML_Contents
        {
            get => base.Contents;
            set => base.Contents = value;
        }

        public int LossFactorPreference { get; set; }

        public SFRAReportParameters()
        {
            LossFactorPreference = 0;
        }

        public override bool Serialize(string sFile)
        {
            var savedSources = Sources;
            Sources = null;
            Serializer.Serialize(this, sFile);
            Sources = savedSources;
            return true;
        }
    }
}
