/*
 * Holds a set of on/off flags, named for report sections and plot kinds, that select what goes
 * into an SFRA report, and converts the set to and from XML text. A new instance starts with every
 * flag on. Copy pulls the flags from another instance. The two static methods round-trip the whole
 * object through the serializer supplied by Util.XmlSerializerHelper, and a failed read falls back
 * to the all-on defaults.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Text;

namespace Obsaro.SFRA6DataModel
{
    [Serializable]
    public class SFRAReportContentPreferences
    {
        /// <summary>
        /// Neither the constructor nor Copy sets this, so it starts null and keeps its own value
        /// across a Copy.
        /// </summary>
        public string sDescription { get; set; }

        public bool SummarySection { get; set; }
        public bool TestSummary { get; set; }
        public bool Nameplates { get; set; }
        public bool ApparatusNotes { get; set; }
        public bool CompositePlots { get; set; }
        public bool CompositePlots_Magnitude { get; set; }
        public bool CompositePlots_Phase { get; set; }
        public bool CompositePlots_Impedance { get; set; }
        public bool CompositePlots_Ratio { get; set; }
        public bool CompositePlots_Comparison { get; set; }

        public bool AdministrationData { get; set; }
        public bool SessionNotes { get; set; }

        public bool DetailSection { get; set; }
        public bool SeparatePlots { get; set; }
        public bool SeparatePlots_Magnitude { get; set; }
        public bool SeparatePlots_Phase { get; set; }
        public bool SeparatePlots_Impedance { get; set; }
        public bool SeparatePlots_Ratio { get; set; }
        public bool SeparatePlots_Comparison { get; set; }
        public bool DataAnalysis { get; set; }
        public bool DataAnalysis_CorrelationValues { get; set; }
        public bool DataAnalysis_LeakageChannelValues { get; set; }
        public bool DataAnalysis_dBDifferencePlots { get; set; }

        public SFRAReportContentPreferences()
        {
            SummarySection = true;
            TestSummary = true;
            Nameplates = true;
            ApparatusNotes = true;
            // A chained assignment sets all six composite-plot flags to true in one statement,
            // evaluating right to left.
            CompositePlots =
            CompositePlots_Magnitude =
            CompositePlots_Phase =
            CompositePlots_Impedance =
            CompositePlots_Ratio =
            CompositePlots_Comparison = true;

            AdministrationData = true;
            SessionNotes = true;

            DetailSection = true;
            // The six separate-plot flags are set the same way as the composite ones.
            SeparatePlots =
            SeparatePlots_Magnitude =
            SeparatePlots_Phase =
            SeparatePlots_Impedance =
            SeparatePlots_Ratio =
            SeparatePlots_Comparison = true;
            DataAnalysis = true;
            DataAnalysis_CorrelationValues = true;
            DataAnalysis_LeakageChannelValues = true;
            DataAnalysis_dBDifferencePlots = true;
        }

        /// <summary>
        /// Overwrites each bool flag with the one from oSettings, one by one, and leaves
        /// sDescription untouched. A null oSettings throws on the first line, before any flag
        /// changes.
        /// </summary>
        public void Copy( SFRAReportContentPreferences oSettings )
        {
            SummarySection = oSettings.SummarySection;
            TestSummary = oSettings.TestSummary;
            Nameplates = oSettings.Nameplates;
            ApparatusNotes = oSettings.ApparatusNotes;
            CompositePlots = oSettings.CompositePlots;
            CompositePlots_Magnitude = oSettings.CompositePlots_Magnitude;
            CompositePlots_Phase = oSettings.CompositePlots_Phase;
            CompositePlots_Impedance = oSettings.CompositePlots_Impedance;
            CompositePlots_Ratio = oSettings.CompositePlots_Ratio;
            CompositePlots_Comparison = oSettings.CompositePlots_Comparison;
            AdministrationData = oSettings.AdministrationData;
            SessionNotes = oSettings.SessionNotes;
            DetailSection = oSettings.DetailSection;
            SeparatePlots = oSettings.SeparatePlots;
            SeparatePlots_Magnitude = oSettings.SeparatePlots_Magnitude;
            SeparatePlots_Phase = oSettings.SeparatePlots_Phase;
            SeparatePlots_Impedance = oSettings.SeparatePlots_Impedance;
            SeparatePlots_Ratio = oSettings.SeparatePlots_Ratio;
            SeparatePlots_Comparison = oSettings.SeparatePlots_Comparison;
            DataAnalysis = oSettings.DataAnalysis;
            DataAnalysis_CorrelationValues = oSettings.DataAnalysis_CorrelationValues;
            DataAnalysis_LeakageChannelValues = oSettings.DataAnalysis_LeakageChannelValues;
            DataAnalysis_dBDifferencePlots = oSettings.DataAnalysis_dBDifferencePlots;
        }

        /// <summary>
        /// Writes oFlags as XML into an in-memory StringBuilder through a StringWriter. Because the
        /// writer reports UTF-16, any XML declaration the serializer emits names that encoding,
        /// whatever encoding the text is later stored in.
        /// </summary>
        public static string SerializeToString(SFRAReportContentPreferences oFlags)
        {
            StringBuilder oBuilder = new StringBuilder();
            using (StringWriter textWriter = new StringWriter(oBuilder))
            {
                var xmlSerializer = Util.XmlSerializerHelper.GetXmlSerializer(typeof(SFRAReportContentPreferences), null);
                xmlSerializer.Serialize(textWriter, oFlags);
                // The text is read from the builder inside the using block, after Serialize has
                // finished writing to it.
                return oBuilder.ToString();
            }
        }

        /// <summary>
        /// Parses XML text produced by SerializeToString back into a preferences object.
        /// </summary>
        public static SFRAReportContentPreferences DeserializeFromString(string sXML)
        {
            try
            {
                return Util.XmlSerializerHelper.DeserializeFromString<SFRAReportContentPreferences>(sXML);
            }
            catch
            {
                // Any exception from the helper, such as one raised by malformed XML, is swallowed
                // here. The caller then gets a fresh instance with every flag on instead of an
                // error.
                return new SFRAReportContentPreferences();
            }
        }
    }
}
