using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Obsaro.SFRA6DataModel.model.OldXFRAModel
{
    /// <summary>
    /// name holds the label exactly as written in the text file. Several alternatives are separated
    /// by ';'.
    /// </summary>
    public class FileAtribute : Attribute
    {
        /// <summary>
        /// Used to Help Automate some aspects of the Data Model
        /// </summary>
        /// <param name="name">Field Name as its writen in the Custom SFRA txt file</param>
        /// <param name="ignore">Default Value is False if the field is present in both formats it will passthorugh otherwise it must be true. When true prevents Reflection from Setting that value,  will be used custom mapping for that data column in its respective reader</param>
        public FileAtribute(string name, bool ignore = false)
        {
            this.name = name;
            this.ignore = ignore;

        }

        public String name;
        public bool ignore;
        public string SFRAMap;
       

    }

    /// <summary>
    /// Every public property needs FileAtribute as its first custom attribute, because the reader
    /// casts it without a check. Labels are compared exactly, case included, with the trimmed text
    /// before the first colon.
    /// </summary>
    public class XFRAModel:ISFRAImportModel
    {
        //Within the test file there are fields that are responsible for reading the field names in the text file..  These names are exactly as they appear. 
        //If the name in the txt file doesnt match then the reflection model will not work as intended..                                                 
        [FileAtribute("identifier", false)]//This is the field name as writen in the TXT file
        public string Identifier { get; set; }

        /// <summary>
        ///  Custom Mapping
        /// </summary>
        [FileAtribute("", true)]//Note: Date-Time Object needs to be ignored the value will be generated in TestDate Getter
         public DateTime? TestDate 
            { 
            // The value is rebuilt from StringDate and StringTime on each read. "h" becomes ":"
            // and ":00" seconds is appended, so "14h30" becomes "14:30:00". A failed parse returns
            // DateTime.MinValue, never null.
            get {
                DateTime dtBuffer;
                   dtBuffer= new DateTime();
                    DateTime.TryParse(StringDate +" "+ StringTime?.Replace("h", ":")+":00", out dtBuffer);
               
                return dtBuffer;
                    
                }
            // Assigned values are discarded. The date comes only from StringDate and StringTime.
            set
            {

                }
        }
        [FileAtribute("date", false)]
        public string StringDate { get; set; }
        [FileAtribute("time", false)]
        public string StringTime { get; set; }
        [FileAtribute("transformer manufacturer", false)]
        public string Manufacturer { get; set; }
        [FileAtribute("transformer serial number", false)]
        public string SerialNumber { get; set; }
        [FileAtribute("test instrument", false)]
        public string TestInstrument { get; set; }
        [FileAtribute("device serial number", false)]
        public string DeviceSerialNumber { get; set; }
        /// <summary>
        /// The two labels cover the two file variants. When both are present, the later one in the
        /// list wins.
        /// </summary>
        [FileAtribute("reference terminal;reference terminal(input)", false)]//This field is difrent between sources ie its present in the manual entry file  but with differnt fieldname 
        public string RedTerminal { get; set; }
        [FileAtribute("response terminal;response terminal(output)", false)]//This field is difrent between sources
        public string BlackTerminal { get; set; }
        [FileAtribute("shorted terminals", false)]
        public string ShortedTerminals { get; set; }
        [FileAtribute("grounded terminals", false)]
        public string GroundedTerminal { get; set; }
        [FileAtribute("tap position", false)]
        public string TapPosition { get; set; }
        [FileAtribute("substation", false)]
        public string Substation { get; set; }
        [FileAtribute("year of mfr", false)]
        public string DeviceMfrYear { get; set; }
        [FileAtribute("vector group", false)]
        public string VectorGroup { get; set; }
        [FileAtribute("air temperature", false)]
        public string Temperature { get; set; }
        [FileAtribute("tested by", false)]
        public string TestingResource { get; set; }
        [FileAtribute("comments", false)]
        public string Notes { get; set; }

        /// <summary>
        ///  Custom Mapping
        /// </summary>
        [FileAtribute("", false)]
        public XFRADataPoints DataPoints { get; set; } = new XFRADataPoints();


        /// <summary>
        /// Writes one "frequency,magnitude,phase" line per frequency entry, joined by "\n".
        /// magnitude and phase need at least as many entries as frequency. An empty list throws
        /// InvalidOperationException.
        /// </summary>
        public static string ConvertToSFRADataPoints(XFRADataPoints xpoints)
        {
            List<string> DataPoints = new List<string>();

            for (int i = 0; i < xpoints.frequency.Count; i++)
            {
                DataPoints.Add(string.Format(CultureInfo.InvariantCulture, "{0:F6},{1:F6},{2:F6}", xpoints.frequency[i], xpoints.magnitude[i], xpoints.phase[i]));
            }

            return DataPoints.Aggregate((a, b) => a + "\n" + b);
        }
    }

    /// <summary>
    /// These are parallel lists, and the same index across them forms one point.
    /// </summary>
    public class XFRADataPoints
    {

        public List<double> frequency = new List<double>();
        public List<double> magnitude = new List<double>();
        public List<double> phase = new List<double>();
    }
}
