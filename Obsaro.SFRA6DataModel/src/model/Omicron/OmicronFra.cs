/*
 * Loads a frequency-response test export from XML into the nested types below and reshapes its
 * measurement points into per-trace series of doubles. Deserialize runs first and yields the root
 * model or null. The grouping method then reads only that model's ResultPoints list, parsing their
 * text fields and bucketing them by TraceID. The formatting and frequency methods take the
 * resulting list plus a TraceID and select matching buckets by exact string comparison. All
 * methods are static and share no state, so the only required order is load, check for null,
 * group, then query, while CalculateImpedance stands apart and works on single values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using Obsaro.Util;

namespace Obsaro.SFRA6DataModel.model.Omicron
{
    /// <summary>
    /// Reads the analyzer's transformer test XML export and turns its result points into traces of
    /// frequency, magnitude and phase.
    /// </summary>
    public class OmicronFra
    {
        #region Methods
        /// <summary>
        /// Turns every result point into a point of doubles and groups them by TraceID. GroupBy
        /// keeps keys in order of first appearance and points within a key in file order, so ids A,
        /// B, A yield A with two points, then B with one. A null model, as Deserialize returns on
        /// failure, throws here.
        /// </summary>
        public static List<OmicronFRAPointCollection> OmicronFraPointCollection(OmicronFRAXMLModel FraTests)
        {
            return FraTests.ResultPoints.GroupBy
                (p => p.TraceID, p => new OmicronFRAPoint() { Frequency = Convert.ToDouble(p.Freq, CultureInfo.InvariantCulture), Phase=Convert.ToDouble(p.ArgGrad, CultureInfo.InvariantCulture),magnitude=Convert.ToDouble(p.AbsDB, CultureInfo.InvariantCulture)}, (key, g) => new OmicronFRAPointCollection() { TraceID = key, OmicronFraPoints = g.ToList() }).ToList();
        }
        /// <summary>
        /// Builds one line per point, as frequency,magnitude,phase with six decimals, joined by
        /// newlines with no trailing newline.
        /// </summary>
        public static string ConvertToSFRAPointCollection(string TraceID,List<OmicronFRAPointCollection> OmicronPointBuffer) 
        {
            // Collects one text line per point across every matching collection before they are
            // joined.
            List<String> Buffer = new List<string>();
            // Matching is exact and case-sensitive. Columns go frequency, magnitude, phase, which
            // differs from the initializer order in the grouping method. Each line uses the
            // invariant culture, so a point with frequency 20, magnitude -3.5 and phase 45 becomes
            // 20.000000,-3.500000,45.000000, with no locale-dependent comma inside a value.
            OmicronPointBuffer.Where(s => s.TraceID == TraceID).ToList().ForEach(
                q => { q.OmicronFraPoints.ForEach(
                    n => { Buffer.Add(string.Format(CultureInfo.InvariantCulture, "{0:F6},{1:F6},{2:F6}", n.Frequency, n.magnitude, n.Phase)); }); }); 

            
            // Aggregate with no seed throws on an empty list. An unknown TraceID therefore throws
            // here instead of returning an empty string.
            return Buffer.Aggregate((a, b) => a + "\n" + b);
        }

       
        /// <summary>
        /// Returns the frequencies of the matching trace in file order, or an empty array when no
        /// trace matches.
        /// </summary>
        public static double[] GetFrequencyPoints(string TraceID, List<OmicronFRAPointCollection> OmicronPointBuffer)
        {
            // Starting from an empty array instead of null lets callers read Length without a null
            // check when the TraceID is absent.
            double[] FrequencyList = new double[0];
            OmicronPointBuffer.Where(s => s.TraceID == TraceID).ToList().ForEach(
                q => {
                    // Each match replaces the array. Because grouping gives unique TraceIDs, at
                    // most one match is expected.
                    FrequencyList = new double[q.OmicronFraPoints.Count];
                    // The counter is captured by the inner lambda and advances once per point,
                    // filling the array in list order.
                    int ct = 0;
                    q.OmicronFraPoints.ForEach(
                    n => { FrequencyList[ct++] =(n.Frequency); });
                });
            return FrequencyList;
        }
        /// <summary>
        /// Always returns an empty list, whatever the input.
        /// </summary>
        public static List<string> GetTraceNamesForAnalysis(OmicronFRAXMLModel Tests)
        {
            return new List<string>();
        }

        /// <summary>
        /// Converts a measured transfer ratio into impedance magnitude, with dfInputR as the
        /// reference resistance, dfMagnitude in dB and dfPhase in degrees. The ratio is inverted
        /// and scaled by dfInputR, then dfInputR is subtracted from the real part. Example: 50, -20
        /// dB, 0 degrees gives 50 / 0.1 = 500, then 500 - 50 = 450.
        /// </summary>
        public static double CalculateImpedance(double dfInputR, double dfMagnitude, double dfPhase)
        {
            // Both parts come from the same polar value, dfInputR divided by the linear ratio
            // 10^(dB/20), split by the phase angle.
            double outputR, outputI;

            // Degrees become radians through PI/180 before Cos. A magnitude of -20 dB becomes a
            // linear ratio of 0.1, which the division inverts into a factor of 10.
            outputR = dfInputR / Math.Pow(10, dfMagnitude / 20) * Math.Cos(dfPhase * Math.PI / 180);
            // At 0 dB and 0 degrees the real part is 50 - 50 = 0 and the imaginary part is 0, so
            // the impedance is 0.
            outputR -= dfInputR;
            // Unlike the real part, the imaginary part gets no offset. Example: 50, 0 dB, 90
            // degrees gives a real part of about 0 - 50 = -50 and an imaginary part of 50.
            outputI = dfInputR / Math.Pow(10, dfMagnitude / 20) * Math.Sin(dfPhase * Math.PI / 180);

            // Only the magnitude is returned, so the sign of each part and the resulting angle are
            // lost. Continuing the example, sqrt(2500 + 2500) is about 70.71. As dB grows large,
            // the scaled term shrinks toward zero and the result approaches dfInputR.
            return Math.Sqrt(Math.Pow(outputR, 2.0) + Math.Pow(outputI, 2.0));
        }

        #endregion


        #region Methods
        /// <summary>
        /// Returns null when the file cannot be read or parsed. The exception is only written to
        /// the console, so callers must check for null.
        /// </summary>
        public static OmicronFRAXMLModel Deserialize(string sFilePath)
        {
            // Stays null unless the helper returns, so any failure falls through to the final
            // return.
            OmicronFRAXMLModel oTempFile = null;
            try
            {
                // The root type passed here carries the XmlRoot name and namespace that the file's
                // root element has to match.
                oTempFile = XmlSerializerHelper.DeserializeFromFile<OmicronFRAXMLModel>(sFilePath, null);
            }
            catch (Exception ex)
            {
                // Catching Exception means a missing file, bad XML or an unparsable int field all
                // end the same way. Only the console output tells them apart.
                Console.WriteLine(ex.ToString());
            }

            return oTempFile;
        }
        #endregion



        #region Nested type: FormatVersion
        /// <summary>
        /// Holds the version element's text unparsed. Nothing in this class compares or checks it.
        /// </summary>
        [XmlRoot(ElementName = "FormatVersion")]
        public class FormatVersion
        {
            [XmlAttribute(AttributeName = "xmlns")]
            public string Xmlns { get; set; }
            [XmlText]
            public string Text { get; set; }
        }
        #endregion

        #region Nested type: Traces
        /// <summary>
        /// All element names are qualified with the export's schema namespace. A file using any
        /// other namespace deserializes to empty properties.
        /// </summary>
        [XmlRoot(ElementName = "Traces", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
        public class Traces
        {
            /// <summary>
            /// Ids are stored as given. The grouping reads TraceID from ResultPoints, not from this
            /// type.
            /// </summary>
            [XmlElement(ElementName = "TraceID", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string TraceID { get; set; }
            [XmlElement(ElementName = "TestID", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string TestID { get; set; }
            [XmlElement(ElementName = "State", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string State { get; set; }
            [XmlElement(ElementName = "Name", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string Name { get; set; }
            [XmlElement(ElementName = "Red", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string Red { get; set; }
            [XmlElement(ElementName = "Blue", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string Blue { get; set; }
            [XmlElement(ElementName = "TapSetting", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string TapSetting { get; set; }
            [XmlElement(ElementName = "DeltaWindingOpen", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string DeltaWindingOpen { get; set; }
            [XmlElement(ElementName = "OtherWindings", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string OtherWindings { get; set; }
            /// <summary>
            /// Color channels are parsed as int. A non-integer value makes the whole file fail to
            /// load, and Deserialize then returns null.
            /// </summary>
            [XmlElement(ElementName = "ColorR", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public int ColorR { get; set; }
            [XmlElement(ElementName = "ColorG", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public int ColorG { get; set; }
            [XmlElement(ElementName = "ColorB", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public int ColorB { get; set; }
            [XmlElement(ElementName = "Width", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string Width { get; set; }
            [XmlElement(ElementName = "Style", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string Style { get; set; }
            [XmlElement(ElementName = "DevSerialNumber", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string DevSerialNumber { get; set; }
            [XmlElement(ElementName = "Date", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string Date { get; set; }
        }
        #endregion

        #region Nested type: ResultPoints
        /// <summary>
        /// One measured point. Its numbers stay strings at load, so bad numeric text loads without
        /// error and fails only later, when the grouping parses it. This differs from the int color
        /// fields of Traces, which fail the load itself.
        /// </summary>
        [XmlRoot(ElementName = "ResultPoints", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
        public class ResultPoints
        {
            [XmlElement(ElementName = "ResultPointID", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string ResultPointID { get; set; }
            /// <summary>
            /// This string becomes the group key. The per-trace methods compare the caller's
            /// TraceID against it with ordinal string equality, so case and whitespace must match
            /// exactly.
            /// </summary>
            [XmlElement(ElementName = "TraceID", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string TraceID { get; set; }
            [XmlElement(ElementName = "Freq", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string Freq { get; set; }
            [XmlElement(ElementName = "AbsDB", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string AbsDB { get; set; }
            /// <summary>
            /// ArgGrad becomes Phase and AbsDB becomes magnitude, which are the same units
            /// CalculateImpedance takes.
            /// </summary>
            [XmlElement(ElementName = "ArgGrad", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string ArgGrad { get; set; }
        }
        #endregion

        #region Nested type: Transformers
        /// <summary>
        /// Nameplate values are all strings, so none of them is validated when the file loads.
        /// </summary>
        [XmlRoot(ElementName = "Transformers", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
        public class Transformers
        {
            [XmlElement(ElementName = "TransformerID", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string TransformerID { get; set; }
            [XmlElement(ElementName = "SerialNumber", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string SerialNumber { get; set; }
            [XmlElement(ElementName = "Manufacturer", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string Manufacturer { get; set; }
            [XmlElement(ElementName = "Type", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string Type { get; set; }
            [XmlElement(ElementName = "Date", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string Date { get; set; }
            [XmlElement(ElementName = "Location", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string Location { get; set; }
            [XmlElement(ElementName = "Number", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string Number { get; set; }
            [XmlElement(ElementName = "MVA", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string MVA { get; set; }
            [XmlElement(ElementName = "HighV", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string HighV { get; set; }
            [XmlElement(ElementName = "LowV", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string LowV { get; set; }
            [XmlElement(ElementName = "TertiaryV", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string TertiaryV { get; set; }
            [XmlElement(ElementName = "Phases", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string Phases { get; set; }
            [XmlElement(ElementName = "VectorGroup", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string VectorGroup { get; set; }
            [XmlElement(ElementName = "Autotransformer", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string Autotransformer { get; set; }
        }
        #endregion

        #region Nested type: CustomizedSweepRanges
        /// <summary>
        /// Sweep range values are kept as text, and no method in this class parses them.
        /// </summary>
        [XmlRoot(ElementName = "CustomizedSweepRanges", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
        public class CustomizedSweepRanges
        {
            [XmlElement(ElementName = "SweepRangeId", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string SweepRangeId { get; set; }
            [XmlElement(ElementName = "TestId", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string TestId { get; set; }
            [XmlElement(ElementName = "FromFrequency", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string FromFrequency { get; set; }
            [XmlElement(ElementName = "Points", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string Points { get; set; }
            [XmlElement(ElementName = "SweepMode", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string SweepMode { get; set; }
        }
        #endregion

        #region Nested type: Tests
        /// <summary>
        /// InputImpedance is only stored as text. CalculateImpedance takes its reference resistance
        /// as a parameter instead of reading this field.
        /// </summary>
        [XmlRoot(ElementName = "Tests", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
        public class Tests
        {
            [XmlElement(ElementName = "TestID", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string TestID { get; set; }
            [XmlElement(ElementName = "TransformerID", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string TransformerID { get; set; }
            [XmlElement(ElementName = "State", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string State { get; set; }
            [XmlElement(ElementName = "TestName", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string TestName { get; set; }
            [XmlElement(ElementName = "Tester", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string Tester { get; set; }
            [XmlElement(ElementName = "Date", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string Date { get; set; }
            [XmlElement(ElementName = "Time", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string Time { get; set; }
            [XmlElement(ElementName = "Temperature", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string Temperature { get; set; }
            [XmlElement(ElementName = "Comment", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string Comment { get; set; }
            [XmlElement(ElementName = "DefaultSweepSettings", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string DefaultSweepSettings { get; set; }
            [XmlElement(ElementName = "StartFreq", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string StartFreq { get; set; }
            [XmlElement(ElementName = "StopFreq", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string StopFreq { get; set; }
            [XmlElement(ElementName = "SweepMode", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string SweepMode { get; set; }
            [XmlElement(ElementName = "SweepPoints", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string SweepPoints { get; set; }
            [XmlElement(ElementName = "ReceiverBandwidth", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string ReceiverBandwidth { get; set; }
            [XmlElement(ElementName = "InputImpedance", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string InputImpedance { get; set; }
            [XmlElement(ElementName = "Attenuator", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public string Attenuator { get; set; }
        }
        #endregion

        #region Nested type: OmicronFRAXMLModel
        /// <summary>
        /// Root of the export. Its XmlRoot name and namespace must match the file's root element
        /// for deserialization to succeed.
        /// </summary>
        [XmlRoot(ElementName = "DsTransformersTests", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
        public class OmicronFRAXMLModel:ISFRAImportModel
        {
            /// <summary>
            /// FormatVersion is declared without a namespace, unlike its sibling elements.
            /// </summary>
            [XmlElement(ElementName = "FormatVersion")]
            public FormatVersion FormatVersion { get; set; }
            /// <summary>
            /// Repeated Traces, ResultPoints and CustomizedSweepRanges elements become lists.
            /// Transformers and Tests keep a single element.
            /// </summary>
            [XmlElement(ElementName = "Traces", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public List<Traces> Traces { get; set; }
            /// <summary>
            /// This is the only list the grouping method reads. The other members are loaded but
            /// not consulted by the conversion methods.
            /// </summary>
            [XmlElement(ElementName = "ResultPoints", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public List<ResultPoints> ResultPoints { get; set; }
            [XmlElement(ElementName = "Transformers", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public Transformers Transformers { get; set; }
            [XmlElement(ElementName = "CustomizedSweepRanges", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public List<CustomizedSweepRanges> CustomizedSweepRanges { get; set; }
            [XmlElement(ElementName = "Tests", Namespace = "http://www.omicron.at/FRAnalyzer/DsTransformersTests.xsd")]
            public Tests Tests { get; set; }
            [XmlAttribute(AttributeName = "xmlns")]
            public string Xmlns { get; set; }
        }

        #endregion

        #region Nested type: OmicronLocalPointCollection
        /// <summary>
        /// One point parsed from the strings in a ResultPoints entry. Phase is in degrees and
        /// magnitude in dB, as read from ArgGrad and AbsDB.
        /// </summary>
        public class OmicronFRAPoint
        {
            /// <summary>
            /// No unit conversion happens on load, so Frequency carries whatever unit the file's
            /// Freq text uses.
            /// </summary>
            public double Frequency;
            /// <summary>
            /// The lower-case name is referenced as it stands by both the grouping initializer and
            /// the formatting method, so renaming it means changing both.
            /// </summary>
            public double magnitude;
            public double Phase;
        }
        #endregion

        #region Nested type: OmicronLocalPointCollection
        /// <summary>
        /// Produced by the grouping, one per distinct TraceID in order of first appearance, with
        /// its points held in file order.
        /// </summary>
        public class OmicronFRAPointCollection
        {
            
            public string TraceID;
            public List<OmicronFRAPoint> OmicronFraPoints;
        }
        #endregion



    }
}
