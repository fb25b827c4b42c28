/*
 * Holds the parsed contents of a semicolon-delimited sweep file as nested plain classes: a
 * nameplate, a test block, a format block, a list of traces and one flat list of data points for
 * all traces. OmicronPTMCSVReader fills these by reflection, looking up each property's name in
 * lower case among that block's header columns and converting string, bool, int and double values.
 * The two static helpers pick the points of one trace by index, returning either their frequencies
 * or text lines ready for the SFRA model.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;

namespace Obsaro.SFRA6DataModel.model.Omicron.OmicronCSV
{
    public class OmicronPTMCSV
    {
        public class Transformer
        {
            public string SerialNumber { get; set; }
            public string Manufacturer { get; set; }
            public string TransformerType { get; set; }
            public bool AutoTransformer { get; set; }
            public string AdditionalInfo { get; set; }
            public string TransformerLocation { get; set; }
            public string VectorGroup { get; set; }
            public int ManufactureYear { get; set; }
            public double MVA { get; set; }
            public double HighV { get; set; }
            public double LowV { get; set; }
            public double TertiaryV { get; set; }
            public int phases { get; set; }
        }
        public class Trace
        {
            public int Index { get; set; }
            public string Color { get; set; }
            public string SweepName { get; set; }
            public string Date { get; set; }
            public string Comment { get; set; }
            public string RedChannel { get; set; }
            public string BlueChannel { get; set; }
        }
        public class Test
        {
            public string TestName { get; set; }
            public string TestDate { get; set; }
            public string Location { get; set; }
            public string Tester { get; set; }
            public string Temperature { get; set; }
            public string Notes { get; set; }
            public double StartFrequency { get; set; }
            public double StopFrequency { get; set; }

        }
        public class Format
        {
            public string FileVersion { get; set; }
            public string SoftwareVersion { get; set; }
        }
        /// <summary>
        /// One row of the data block; Index ties the point to the Trace with the same Index, so one
        /// trace owns many Data rows.
        /// </summary>
        public class Data 
        { 
            public int Index { get; set; }
            public double Frequency { get; set; }
            public double Magnitude { get; set; }
            public double Phase { get; set; }           
        }

        /// <summary>
        /// Frequencies come back in list order; a TraceID with no points gives an empty array.
        /// </summary>
        public static double[] GetFrequencyPoints(int TraceID, List<Data> OmicronPointBuffer)
        {
            return OmicronPointBuffer
                .Where(s => s.Index == TraceID)
                .Select(s => s.Frequency)
                .ToArray();

        }

        /// <summary>
        /// Each point of the trace becomes "frequency,magnitude,phase" with six decimals and
        /// invariant culture, e.g. 20, -3.5, 45 gives "20.000000,-3.500000,45.000000".
        /// </summary>
        public static string ConvertToSFRAPointCollection(int TraceID, List<Data> OmicronPointBuffer)
        {
            List<string> Buffer = new List<string>();
         
            OmicronPointBuffer
                .Where(s => s.Index == TraceID)
                .ToList()
                .ForEach(n => { Buffer.Add(string.Format(CultureInfo.InvariantCulture, "{0:F6},{1:F6},{2:F6}", n.Frequency, n.Magnitude, n.Phase));} );

            // Lines are joined with "\n" and no trailing newline; Aggregate without a seed throws
            // InvalidOperationException when no point matches TraceID.
            return Buffer.Aggregate((a, b) => a + "\n" + b);
        }

        /// <summary>
        /// Points of every trace share this list and are told apart only by Data.Index.
        /// </summary>
        public List<Data> DataPoints = new List<Data>();
        public Transformer NamePlate = new Transformer();
        public List<Trace> TestRuns = new List<Trace>();
        public Test TestBlock = new Test();
        public Format FileFormat = new Format();


    }
}
