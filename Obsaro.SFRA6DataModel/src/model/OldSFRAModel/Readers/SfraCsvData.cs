///********************************************************************
/* Name: SfraCsvData.cs                                               *
 * Description:                                                       *
 *      This represents a both a CSV object and a container for       *
 *        the SFRA waveforms that can either be loaded from a CSV or   *
 *        saved off to a CSV file.  It wraps the collection of SFRA    *
 *          waveforms in that it provides an indexing route to the     *
 *               individual waveform of the format: SfraCsvData[i]     *
 *             where i is the index (zero-based) of the waveform       *
 *********************************************************************/

using System;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Windows.Forms;
using Obsaro.SFRA6DataModel.model.OldSFRAModel.ConversionUI;
using Obsaro.SFRA6DataModel.model.OldSFRAModel.Data;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.Readers
{
    using Nameplate = Obsaro.SFRA6DataModel.model.OldSFRAModel.Data.Nameplate;
    /// <summary>
    /// This class wraps up all the data used in the CSV format
    /// </summary>
    public class SfraCsvData
    {
        /// <summary>
        /// Static, so every instance shares it. Reading any file overwrites it, and InitData does
        /// not reset it. OpenCSV, ParsePlotNames and ParseData all branch on this value after
        /// ParseHeader sets it.
        /// </summary>
        private static string _version = "3.0";
        private string _filename;
        private char _separator = ',';
        private int _lineNumber = 0;
        private int _plotCount;
        private string[] _plotNames;
        private int _offset;
        private SfraWaveformCollection _sdata;
        private Nameplate _nameplate;
        private int _waveformsPerPlot;
        private double _inputResistance;

        private readonly string[] _nameplateFields = {
           "Company", "Location", "Division", "Company ID", "Serial Number", "Test Date", "Test Time", "Tested By", "Reason",
           "Manufacturer", "Year", "Winding Config", "Impedance", "# of Windings", "# of Phases", "kV Primary", "kV Secondary",
           "kV Tertiary", "Power Primary", "Power Secondary", "Power Tertiary", "Power Units", "DETC", "LTC", "Notes"
        };

        private readonly int _plotCountMax = 9;
        private readonly int _dataPointMax = 1250;

        /// <summary>
        /// Get the fail status
        /// </summary>
        public string FailStatus { get; set; } = "";

        /// <summary>
        /// Return sucess of failure
        /// </summary>
        public bool Success { get; set; } = true;

        /// <summary>
        /// Constructor. Initialize  plot counts, plot names, number of file lines parsed
        /// as well as nameplate and waveform (data and expansion data) objects.
        /// Sets the plot and data point maximums
        /// </summary>
        public SfraCsvData()
        {
            InitData();
        }

        /// <summary>
        /// Initialize  plot counts, plot names, number of file lines parsed
        /// as well as nameplate and waveform (data and expansion data) objects.
        /// </summary>
        private void InitData()
        {
            _filename = string.Empty;
            _lineNumber = 0;
            _plotCount = 0;
            _offset = 0;
            _nameplate = new Nameplate();
            _sdata = new SfraWaveformCollection();
            // Three fields per plot is the 1.x layout. ParseHeader changes this to four
            // for 2.0 and 3.0 files.
            _waveformsPerPlot = 3;
            _inputResistance = 50;
        }

        /// <summary>
        /// Writes out data to the specified .csv SFRA file format
        /// </summary>
        /// <returns>A string with the data from the CSV in it</returns>
        string WriteHeader()
        {
            StringBuilder buf = new StringBuilder();

            //build the file headers
            buf.Append("[FRA Data]");
            // Three separators per waveform after the tag. Two waveforms give "[FRA Data],,,,,,",
            // which reads back as a 1.x header: (7 - 1) / 3 = 2 plots, up to the nine-plot limit.
            buf.Append(new string(_separator, 3 * Waveforms.Count));
            return buf.ToString();
        }

        /// <summary>
        /// Writes out data to the specified .csv SFRA file format
        /// </summary>
        /// <returns>A string with the data from the CSV in it</returns>
        string WritePlotNames()
        {
            StringBuilder buf = new StringBuilder();

            //build the waveform name header
            buf.Append("freq,");

            //Loop through to write each waveform name for this particular data set
            for (int i = 0; i < Waveforms.Count; i++)
            {
                // Writes the 1.x column layout, one "name RMS,name Peaks,name Phase" group per
                // waveform after a single shared "freq" column.
                buf.AppendFormat("{0} {1},{0} {2},{0} {3},", Waveforms[i].Tracename, "RMS", "Peaks", "Phase");
            }

            // get rid of the last one - it'll end up with an extra separator
            buf.Remove(buf.Length - 1, 1);
            return buf.ToString();
        }

        /// <summary>
        /// Writes out data to the specified .csv SFRA file format
        /// </summary>
        /// <returns>A string with the data from the CSV in it</returns>
        string WriteDataSection()
        {
            string buffer = string.Empty;

            // If there really are no plots.
            if (Count != 0)
            {
                buffer = WriteData();
            }
            else  //Write some blank lines if there are no plots.
            {
                buffer = WriteBlankData();
            }
            return buffer;
        }

        /// <summary>
        /// Writes out data to the specified .csv SFRA file format
        /// </summary>
        /// <returns>A string with the data from the CSV in it</returns>
        string WriteData()
        {
            StringBuilder data = new StringBuilder();

            // write out all the data points to a .csv string
            for (int dataPoint = 0; dataPoint < _sdata[0].Frequency.Count; dataPoint++)
            {
                // Values are written with three decimals and a '.' decimal point whatever the
                // machine culture, so 1234.56789 becomes "1234.568".
                data.Append(_sdata[0].Frequency[dataPoint].ToString("F3", CultureInfo.InvariantCulture));
                data.Append(_separator);

                for (int waveformIndex = 0; waveformIndex < _sdata.Count; waveformIndex++)
                {
                    data.Append(_sdata[waveformIndex].MagnitudeRms[dataPoint].ToString("F3", CultureInfo.InvariantCulture));
                    data.Append(_separator);
                    data.Append(_sdata[waveformIndex].MagnitudePeak[dataPoint].ToString("F3", CultureInfo.InvariantCulture));
                    data.Append(_separator);
                    data.Append(_sdata[waveformIndex].Phase[dataPoint].ToString("F3", CultureInfo.InvariantCulture));
                    data.Append(_separator);
                }

                // Replaces the trailing separator of each row with a line break.
                data.Remove(data.Length - 1, 1);
                data.Append(Environment.NewLine);
            }
            return data.ToString();
        }

        /// <summary>
        /// Writes out data to the specified .csv SFRA file format
        /// </summary>
        /// <returns>A string with the data from the CSV in it</returns>
        string WriteBlankData()
        {
            StringBuilder data = new StringBuilder();

            // CsvDataPointCount is 1250. With WriteLine's own break, the file gets 1251 blank
            // lines.
            for (int dataPoint = 0; dataPoint < CsvDataPointCount; dataPoint++)
            {
                data.Append(Environment.NewLine);
            }
            return data.ToString();
        }
        /// <summary>
        /// Begin Create one's own file by serialzing and manual copy and pasting data and changing values.
        /// </summary>
        /// <param name="filename">SFRA measurement path name</param>
        /// <returns></returns>
        string WriteNameplate(string filename)
        {
            StringBuilder buf = new StringBuilder();

            // The path goes between the brackets unchanged. A path containing ']' would end the
            // tag early.
            buf.Append(String.Format("[nameplate {0}]{1}", filename, Environment.NewLine));

            int fieldIndex = 0;
            // Each line is "field,value". Field names come from _nameplateFields in array order,
            // the same order GetSingleNameplate reads them.
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.Company), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.Location), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.Division), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.CompanyId), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.SerialNumber), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.TestDate), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.TestTime), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.TestedBy), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.Reason), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.Manufacturer), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.ManufactureYear), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.WindingConfigString), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.Impedance), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.WindingCount), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.PhaseCount), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.VoltagePrimary.ToString(CultureInfo.InvariantCulture)), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.VoltageSecondary.ToString(CultureInfo.InvariantCulture)), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.VoltageTertiary.ToString(CultureInfo.InvariantCulture)), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.PowerPrimary.ToString(CultureInfo.InvariantCulture)), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.PowerSecondary.ToString(CultureInfo.InvariantCulture)), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.PowerTertiary.ToString(CultureInfo.InvariantCulture)), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.PowerUnits), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.DETC), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.LTC), Environment.NewLine);
            buf.AppendFormat("{0}{1}", SetNameplateValue(_nameplateFields[fieldIndex++], _nameplate.Notes), Environment.NewLine);

            buf.AppendFormat(Environment.NewLine);
            buf.AppendFormat("[nameplate end]");

            return buf.ToString();
        }

        /// <summary>
        /// Create a csv formatted data line to be written to a csv file
        /// </summary>
        /// <param name="field">name of the nameplate data field</param>
        /// <param name="entry">value to be written to the nameplate data field</param>
        /// <returns>Correctly formatted nameplate data line</returns>
        string SetNameplateValue(string field, string entry)
        {
            // The value is written as-is. Commas in it are kept on read because GetNameplateValue
            // takes everything after the first separator.
            return String.Format("{0},{1}", field, entry);
        }
        /// <summary>
        /// Open a sfra data .csv file.  Parse the various lines.  Call separate functions for each types of line data.
        /// </summary>
        /// <param name="filename">SFRA measurement path name</param>
        void OpenCSV(string filename)  //SFRA 5.11 saves files as csv.  This will load those.
        {
            //Open the stream and read it back
            using (StreamReader sr = new StreamReader(filename))
            {
                // The header must be parsed first. It sets _version, _waveformsPerPlot, _offset
                // and _plotCount, and every later step reads those.
                ParseHeader(ReadLineFromFile(sr));
                // Creates one empty waveform per plot from the header count. Temperature, names
                // and data are then written into these by index, so this must run before them.
                InitializeWaveforms();

                // Read in temperature and humidity
                if (_version.CompareTo("2.0") == 0 || _version.CompareTo("3.0") == 0)
                {
                    ParseTemperatureHumidity(ReadLineFromFile(sr));
                }

                //Read in the names of the plots
                ParsePlotNames(ReadLineFromFile(sr));

                // If there is no data the file was being saved before being complete.
                if (_plotCount > 0)
                {
                    //Now read the data points until we hit a blank line
                    ParseData(sr);
                }
                else
                {
                    SkipToNameplate(sr);
                }

                //The last thing should be the nameplate
                ParseNameplate(sr);
            }
        }

        /// <summary>
        /// Parse the line that contains temperature and humdity sfra data.  If a parsing 
        /// error occcurs as expected log the error message.
        /// </summary>
        /// <param name="line">Line read of the temp and humidity values</param>
        private void ParseTemperatureHumidity(string line)
        {
            CheckLineForNonNullNotEmpty(line);
            if (line == null)
            {
                return;
            }

            string buffer;

            // Field count divided by fields per plot must equal the header's plot count. Each plot
            // has four fields, "temp,t,RH,h", so two plots give 8 / 4 = 2.
            if ((line.Split(_separator)).Length / _waveformsPerPlot != _plotCount) {
                buffer =
                    String.Format(
                        "Line {0}: Damaged SFRA Data File - number of plots from temperature and humidity and plotnames do not match!",
                        _lineNumber);
                Success = false;
                FailStatus = buffer;
                return;
            }

            // Each value is a signed decimal or the literal NaN. One match is expected per plot,
            // in plot order.
            string humidityTemperaturePattern =
                @"temp,(?:[+-]?[\d]+[.]?[\d]*|NaN),RH,(?:[+-]?[\d]+[.]?[\d]*|NaN)";
            RegexOptions humidityTemperatureOptions = RegexOptions.IgnoreCase | RegexOptions.Multiline
                                                      | RegexOptions.IgnorePatternWhitespace;
            Regex testRegex = new Regex(humidityTemperaturePattern, humidityTemperatureOptions);
            System.Text.RegularExpressions.MatchCollection matches = testRegex.Matches(line);
            // A line with the right field count can still fail here, for example when a value is
            // neither a number nor NaN.
            if (matches.Count != _plotCount)
            {
                buffer = String.Format("Line {0}: Damaged SFRA Data File - Damaged temperature and/or humidity!", _lineNumber);
                Success = false;
                FailStatus = buffer;
                return;
            }
            ParseIndividualTemperatureHumidity(matches);
        }

        /// <summary>
        /// Parse the line that contains temperature and humdity sfra sub data such as temp,5,RH,23.
        /// The tempature inputted is 5 degrees C and the humidity is 23.
        /// </summary>
        /// <param name="matches">The complete line the temp,5,RH,23</param>
        private void ParseIndividualTemperatureHumidity(System.Text.RegularExpressions.MatchCollection matches)
        {
            string buffer = string.Empty;
            for (int i = 0; i < matches.Count; i++)
            {
                // Each match splits into "temp", t, "RH", h. Index 1 is the temperature and index
                // 3 the humidity.
                string[] part = matches[i].ToString().Split(_separator);

                try {
                    // Invariant culture means the decimal point is always '.'. "NaN" converts to
                    // double.NaN.
                    _sdata[i].Temperature = Convert.ToDouble(part[1], CultureInfo.InvariantCulture);
                }
                catch(ArgumentOutOfRangeException) {
                    buffer = String.Format("Line {0}: Damaged SFRA Data File - Invalid temperature!", _lineNumber);
                    Success = false;
                    FailStatus = buffer;
                    // On any failure the loop stops. Plots after this one keep the values they
                    // already had.
                    break;
                }
                catch {
                    buffer = String.Format("Line {0}: Other format error - Invalid temperature!", _lineNumber);
                    // A failed conversion stores a temperature of 20 before stopping.
                    _sdata[i].Temperature = 20;
                    Success = false;
                    FailStatus = buffer;
                    break;
                }

                try {
                    _sdata[i].RelativeHumidity = Convert.ToDouble(part[3], CultureInfo.InvariantCulture);
                }
                catch(ArgumentOutOfRangeException) {
                    buffer = String.Format("Line {0}: Damaged SFRA Data File - Invalid humidity!", _lineNumber);
                    Success = false;
                    FailStatus = buffer;
                    break;
                }
                catch {
                    buffer = String.Format("Line {0}: Other format error - Invalid humidity!", _lineNumber);
                    // A failed conversion stores a humidity of 30 before stopping.
                    _sdata[i].RelativeHumidity = 30;
                    Success = false;
                    FailStatus = buffer;
                    break;
                }
            }
        }

        /// <summary>
        /// Parse the sfra data lines.  If a parsing error occcurs as expected log the error message.
        /// </summary>
        private void InitializeWaveforms()
        {
            // make all plots
            for (int index = 0; index < _plotCount; ++index)
            {
                SfraWaveform newWaveForm = new SfraWaveform();
                _sdata.Add(newWaveForm);
            }
        }

        /// <summary>
        /// Parse the nameplate section that should end the sfra file.  If a parsing error
        /// occcurs as expected log the error message.
        /// </summary>
        /// <param name="sr">SFRA measurement file</param>
        void ParseNameplate(StreamReader sr)
        {
            string line = string.Empty;
            // Skips blank lines between the data block and the nameplate. A null line means end of
            // file and stops the loop.
            while (line != null && line.Length < 1)
            {
                line = ReadLineFromFile(sr);
            }

            // The nameplate opener written by Save is "[nameplate <path>]". It must end in csv,
            // optionally followed by separators, so only a file saved under a .csv name reads
            // back.
            string validNamePlateStart = @"^\[nameplate .*.csv\],*$";
            if (line != null && Regex.IsMatch(line, validNamePlateStart))
            {
                GetSingleNameplate(sr);

                // Read the end of file statement from the previous nameplate data.
                line = ReadLineFromFile(sr);
            }
            else
            {
                string buffer; //We didn't get a nameplate
                buffer = string.Format("Line {0}: Damaged SFRA Data File - Invalid nameplate termination", _lineNumber);
                Success = false;
                FailStatus = buffer;
            }
        }

        /// <summary>
        /// Read the next line from file from csv, txt, dat2 or raw file
        /// </summary>
        /// <param name="sr">reads in the sfra data file</param>
        /// <returns>the next line to be read</returns>
        string ReadLineFromFile(StreamReader sr)
        {
            // A null reader records a failure and returns an empty string, not null. Callers then
            // see a blank line.
            if (sr == null)
            {
                Success = false;
                FailStatus = "Streamreader not initialzed";
                return "";
            }

            string line = sr.ReadLine();
            // Counts every call, including calls that return null at end of file. The "Line {0}"
            // messages report this counter.
            _lineNumber++;
            return line;
        }

        /// <summary>
        /// Read the next line from the namplate portion of a csv, txt, dat2 or raw file
        /// </summary>
        /// <param name="sr">reads in the sfra data file</param>
        /// <returns>the next line to be read</returns>
        string ReadNamePlateLineFromFile(StreamReader sr)
        {
            if (sr == null)
            {
                Success = false;
                FailStatus = "Streamreader not initialzed";
                return "";
            }
            string line;
            do
            {
                //Read in a nameplate line.
                line = sr.ReadLine();
            } while (line != null && !line.Contains(",")); //Skip empty lines in the nameplate section of SFRA data files
            _lineNumber++;
            return line ?? "";
        }

        /// <summary>
        /// Parse the first line of the sfra file.  If a parsing error occcurs as expected log the error message.
        /// </summary>
        /// <param name="line"> </param>
        void ParseHeader(string line)
        {
            // Splits on the current separator. Each trailing comma after the version tag adds one
            // field to the plot count.
            var parts = line.Split(_separator);

            // Order matters. The 1.x pattern is the strict one, and the 2.0 and 3.0 checks only
            // test that the line starts with the tag.
            if (ValidVersion1xHeader(line))
            {
                _version = "1.x";
                _waveformsPerPlot = 3;
                // 1.x files have one shared frequency column in front, hence offset 1.
                _offset = 1;
            }
            else if (ValidVersion2Header(line))
            {
                _version = "2.0";
                // 2.0 files store four fields per plot, each plot with its own frequency column,
                // and no leading frequency column.
                _waveformsPerPlot = 4;
                _offset = 0;
            }
            else if (ValidVersion3Header(line))
            {
                _version = "3.0";
                _waveformsPerPlot = 4;
                _offset = 0;
            }
            else
            {
                String buffer = String.Format("Line {0}: Damaged SFRA Data File - Invalid header", _lineNumber);
                Success = false;
                FailStatus = buffer;
                return;
            }
            // Plot count is the fields past the offset divided by fields per plot, using integer
            // division. A 1.x header "[FRA Data]" plus nine commas splits into 10 fields: (10 - 1)
            // / 3 = 3 plots. Leftover fields are dropped, so "[FRA Data v3.0]" plus nine commas
            // gives (10 - 0) / 4 = 2 plots.
            _plotCount = (parts.Length - _offset)/_waveformsPerPlot;
        }

        /// <summary>
        /// Parse the first line of the sfra data file to determine what version number should be associated with the contents
        /// of this file.
        /// </summary>
        /// <param name="line"> The first line or header line of the sfra file</param>
        /// <returns>returns whether the version X.X</returns>
        private bool ValidVersion2Header(string line)
        {
            bool validVersion = false;
            string versionPattern = @"[FRA Data v2.0]";
            // IndexOf with a string argument does a plain text search, not a regex search, so the
            // brackets are literal. Position 0 means the line starts with the tag; anything after
            // it is allowed.
            int pos = line.IndexOf(versionPattern);

            if (pos == 0)
            {
                validVersion = true;
            }

            return validVersion;
        }

        /// <summary>
        /// Parse the first line of the sfra data file to determine what version number should be associated with the contents
        /// of this file.
        /// </summary>
        /// <param name="line">The first line or header line of the sfra file</param>
        /// <returns>returns whether the version X.X</returns>
        private bool ValidVersion3Header(string line)
        {
            bool validVersion = false;
            string versionPattern = @"[FRA Data v3.0]";
            int pos = line.IndexOf(versionPattern);

            if (pos == 0)
            {
                validVersion = true;
            }

            return validVersion;
        }

        /// <summary>
        /// Parse the first line of the sfra data file to determine what version number should be associated with the contents
        /// of this file.
        /// </summary>
        /// <param name="line">to be parsed</param>
        /// <returns>true if there's a match</returns>
        bool ValidVersion1xHeader(String line)
        {
            // check for a # ... presumably FRA Data, in the 1st line
            string pattern = @"^\[FRA Data\](,{3}){0,9}$";
            return Regex.IsMatch(line, pattern);
        }

        /// <summary>
        /// Parse the line that contains the names of the individual sfra plots.  If a parsing error
        /// occcurs as expected log the error message.
        /// </summary>
        /// <param name="line">the csv line which contains the sfra data waveform names</param>
        void ParsePlotNames(string line)
        {
            String buffer = string.Empty;
            // This only records the failure. The method still continues with a non-null line.
            CheckLineForNonNullNotEmpty(line);
            if (line == null)
            {
                return;
            }

            string[] plotNamesSuffix = { " RMS", " Peaks", " Phase" };
            string[] splitResults = { };
            splitResults = line.Split(_separator);
            // Must agree with the header count. For example, in 1.x with two plots, "freq" plus
            // six names gives (7 - 1) / 3 = 2.
            if ((splitResults.Length - _offset) / _waveformsPerPlot != _plotCount)
            {
                buffer = String.Format("Line {0}: Damaged SFRA Data File - number of plots from header and plotnames do not match!", _lineNumber);
                Success = false;
                FailStatus = buffer;
                return;
            }

            // 1.x names are checked field by field. 2.0 and 3.0 names are found by regex over the
            // whole line.
            if (_version == "1.x")
            {
                _plotNames = ParseVersion1xPlotNames(splitResults, plotNamesSuffix);
            }
            else if (_version == "2.0")
            {
                _plotNames = ParseVersion20PlotNames(line);
            }
            else
            {
                _plotNames = ParseVersion30PlotNames(line);
            }

            // and assign them
            for (int i = 0; i < _sdata.Count && i < _plotNames.Length; ++i)
            {
                _sdata[i].Tracename = _plotNames[i];
            }
        }

        /// <summary>
        /// Parse individual sfra csv data lines to determine what version number should be associated with the contents
        /// of this file and to extract and set the plot names to display within TPcontrol.
        /// </summary>
        /// <param name="line">the entire vs3 SFRA csv data line</param>
        /// <returns>returns an array of plot names</returns>
        string[] ParseVersion30PlotNames(string line)
        {
            string buffer;

            string[] plotNames = new string[_plotCount];
            for (int i = 0; i < _plotCount; ++i)
            {
                plotNames[i] = String.Empty;
            }

            // Instantiate the regular expression objects.
            Regex r = new Regex(@"(?<plotName>[\w\s-\.\(\)]+) freq,\k<plotName> RMS,\k<plotName> Peaks,\k<plotName> Phase");
            var matchResults = r.Matches(line);
            // Each plot needs exactly one complete four-column group. A plot with a mismatched
            // name is not matched, and the count check fails.
            if (matchResults.Count != _plotCount)
            {
                buffer = String.Format("Line {0}: Damaged SFRA Data File - Invalid plot names!", _lineNumber);
                Success = false;
                FailStatus = buffer;
                return new string[] { };
            }

            int plotnameIndex = 0;
            foreach (System.Text.RegularExpressions.Match match in matchResults) {
                plotNames[plotnameIndex++] = match.Groups[1].ToString();
            }

            return plotNames;
        }

        private string[] ParseVersion20PlotNames(String line)
        {
            string buffer;

            string[] plotNames = new string[_plotCount];
            for (int i = 0; i < _plotCount; ++i)
            {
                plotNames[i] = String.Empty;
            }

            // Instantiate the regular expression objects.
            Regex r = new Regex(@"(?<plotName>[\w\s-\.]+) freq,\k<plotName> RMS,\k<plotName> Peaks,\k<plotName> Phase");
            var matchResults = r.Matches(line);
            if (matchResults.Count != _plotCount)
            {
                buffer = String.Format("Line {0}: Damaged SFRA Data File - Invalid plot names!", _lineNumber);
                Success = false;
                FailStatus = buffer;
                return new string[] { };
            }

            int plotnameIndex = 0;
            foreach (System.Text.RegularExpressions.Match match in matchResults)
            {
                plotNames[plotnameIndex++] = match.Groups[1].ToString();
            }

            return plotNames;
        }

        private string[] ParseVersion1xPlotNames(string[] splitResults, string[] plotNamesSuffix)
        {
            string buffer;
            string[] plotNames = new string[_plotCount];
            for (int i = 0; i < _plotCount; ++i)
            {
                plotNames[i] = string.Empty;
            }

            // The first column must be the shared frequency label, compared case-insensitively.
            if (String.Compare(splitResults[0], "freq", true, new CultureInfo("en")) != 0)
            {
                buffer = String.Format("Line {0}: Damaged SFRA Data File - no frequency label found!", _lineNumber);
                Success = false;
                FailStatus = buffer;
                return new string[] { };
            }

            for (int index = 1; index < splitResults.Length; ++index)
            {
                // Suffixes cycle RMS, Peaks, Phase. Field index i belongs to plot (i - 1) / 3:
                // with three per plot, field 4 is "name RMS" of plot 1.
                if (splitResults[index].EndsWith(plotNamesSuffix[(index - 1) % _waveformsPerPlot]) == false)
                {
                    buffer = String.Format("Line {0}: Damaged SFRA Data File - missing plot data in title name!", _lineNumber);
                    Success = false;
                    FailStatus = buffer;
                    return new string[] { };
                }
                // The suffix is used as a regex pattern. The three suffixes contain no special
                // characters, so the split is literal.
                string title = Regex.Split(splitResults[index], plotNamesSuffix[(index - 1) % _waveformsPerPlot])[0];
                // The first column of a plot sets its name. Its other two columns must repeat it,
                // ignoring case, or the file is rejected.
                if (plotNames[(index - 1) / _waveformsPerPlot].Length == 0)
                {
                    plotNames[(index - 1) / _waveformsPerPlot] = title;
                }
                else
                if (String.Compare(plotNames[(index - 1) / _waveformsPerPlot], title, true, new CultureInfo("en")) != 0)
                {
                    buffer = String.Format("Line {0}: Damaged SFRA Data File - non-consecutive plot titles!", _lineNumber);
                    Success = false;
                    FailStatus = buffer;
                    return new string[] { };
                }
            }

            return plotNames;
        }

        /// <summary>
        /// Check to see if the line does not have a value.
        /// </summary>
        /// <param name="line">the entire csv SFRA data line</param>
        void CheckLineForNonNullNotEmpty(String line)
        {
            // Records the failure but does not stop the caller. Each caller decides whether to
            // continue.
            if (line == null || line.Length == 0)
            {
                String buffer = String.Format("Line {0}: Damaged SFRA Data File - unexpected end of file", _lineNumber);
                Success = false;
                FailStatus = buffer;
                return;
            }
        }

        /// <summary>
        /// Parse sfra data lines after the header of csv type files.  If a parsing error
        /// occcurs as expected log the error message.
        /// </summary>
        /// <param name="sr">SFRA measurement file</param>
        void ParseData(StreamReader sr)
        {
            string buffer;
            string line = string.Empty;

            // catch-all here - there are rare cases where some non-parseable text
            // pops-up in the data block (happened to me 3 times out of > 10K files)
            // so send a warning to the user if it occurs
            // ALSO - there doesn't seem to be a valid & consistent way (when an exception
            // occurs) to just skip the line where it happened and just continue
            try
            {
                double dubResult;

                line = ReadLineFromFile(sr);
                if (_version == "1.x")
                {
                    //Now read the data points until we hit a blank line
                    while (line != null && line.Length != 0)
                    {
                        string[] splitStr = line.Split(_separator);
                        // A 1.x row has one frequency plus three values per plot. Two plots give 2
                        // * 3 + 1 = 7 fields.
                        if (splitStr.Length != (_plotCount * _waveformsPerPlot) + 1)
                        {
                            buffer = String.Format("Line {0}: Damaged SFRA Data File - number of plots does not match data!", _lineNumber);
                            Success = false;
                            FailStatus = buffer;
                            return;
                        }
                        // splitIndex stays 0, so every plot gets the shared frequency from column
                        // 0. sdataIndex steps by three: plot 0 uses fields 1–3, plot 1 uses fields
                        // 4–6.
                        int splitIndex = 0;
                        int sdataIndex = 1;

                        for (int index = 0; index < _plotCount; ++index)
                        {
                            //Convert each piece into an array
                            //need to change comma to decimal
                            dubResult = Convert.ToDouble(splitStr[splitIndex], CultureInfo.InvariantCulture);
                            _sdata[index].Frequency.Add(dubResult);

                            dubResult = Convert.ToDouble(splitStr[sdataIndex], CultureInfo.InvariantCulture);
                            _sdata[index].MagnitudeRms.Add(dubResult);

                            dubResult = Convert.ToDouble(splitStr[sdataIndex + 1], CultureInfo.InvariantCulture);
                            _sdata[index].MagnitudePeak.Add(dubResult);

                            dubResult = Convert.ToDouble(splitStr[sdataIndex + 2], CultureInfo.InvariantCulture);
                            _sdata[index].Phase.Add(dubResult);

                            sdataIndex += _waveformsPerPlot;
                        }
                        line = ReadLineFromFile(sr);
                    }
                }
                else if (_version == "2.0")
                {
                    //Now read the data points until we hit a blank line
                    while (line != null && line.Length != 0)
                    {
                        string[] splitStr = line.Split(_separator);

                        // Check if first entry is a nameplate
                        if (false == double.TryParse(splitStr[0], out dubResult))
                        {
                            if (splitStr[0].ToLower().Contains("nameplate"))
                            {
                                GetSingleNameplate(sr);
                            }
                        }

                        int sdataIndex = 0;
                        for (int index = 0; index < _plotCount; ++index)
                        {
                            // Convert each piece into an array
                            // need to change comma to decimal
                            if (splitStr[sdataIndex].Length != 0)
                            {
                                dubResult = Convert.ToDouble(splitStr[sdataIndex], CultureInfo.InvariantCulture);
                                _sdata[index].Frequency.Add(dubResult);
                            }

                            if (splitStr[sdataIndex + 1].Length != 0)
                            {
                                dubResult = Convert.ToDouble(splitStr[sdataIndex + 1], CultureInfo.InvariantCulture);
                                _sdata[index].MagnitudeRms.Add(dubResult);
                            }

                            if (splitStr[sdataIndex + 2].Length != 0)
                            {
                                dubResult = Convert.ToDouble(splitStr[sdataIndex + 2], CultureInfo.InvariantCulture);
                                _sdata[index].MagnitudePeak.Add(dubResult);
                            }

                            if (splitStr[sdataIndex + 3].Length != 0)
                            {
                                dubResult = Convert.ToDouble(splitStr[sdataIndex + 3], CultureInfo.InvariantCulture);
                                _sdata[index].Phase.Add(dubResult);
                            }

                            // Moves to the next plot's group of fields. The stride is
                            // _waveformsPerPlot, which is four for 2.0 files.
                            sdataIndex += _waveformsPerPlot;
                        }

                        line = ReadLineFromFile(sr);
                    }
                }
                else // must be version 3.0 or greater, otherwise when parsing header we would have stop there
                {
                    //Now read the data points until we hit a blank line
                    while (line != null && line.Length != 0)
                    {
                        string[] splitStr = line.Split(_separator);

                        int sdataIndex = 0;
                        for (int index = 0; index < _plotCount; ++index)
                        {
                            // Convert each piece into an array
                            // need to change comma to decimal
                            if (splitStr[sdataIndex].Length != 0)
                            {
                                dubResult = Convert.ToDouble(splitStr[sdataIndex], CultureInfo.InvariantCulture);
                                _sdata[index].Frequency.Add(dubResult);
                            }

                            if (splitStr[sdataIndex + 1].Length != 0)
                            {
                                dubResult = Convert.ToDouble(splitStr[sdataIndex + 1], CultureInfo.InvariantCulture);
                                _sdata[index].MagnitudeRms.Add(dubResult);
                            }

                            if (splitStr[sdataIndex + 2].Length != 0)
                            {
                                dubResult = Convert.ToDouble(splitStr[sdataIndex + 2], CultureInfo.InvariantCulture);
                                _sdata[index].MagnitudePeak.Add(dubResult);
                            }

                            if (splitStr[sdataIndex + 3].Length != 0)
                            {
                                dubResult = Convert.ToDouble(splitStr[sdataIndex + 3], CultureInfo.InvariantCulture);
                                _sdata[index].Phase.Add(dubResult);
                            }

                            // The stride is _waveformsPerPlot, which is four for 3.0 files.
                            sdataIndex += _waveformsPerPlot;
                        }

                        line = ReadLineFromFile(sr);
                    }
                }
            }
            catch
            {
                buffer = String.Format("Line {0}: Damaged SFRA Data File - error reading line #. ", _lineNumber);
                Success = false;
                FailStatus = buffer;
                return;
            }
        }

        /// <summary>
        /// Parse the sfra data lines after the ast data lines of csv type files because there is no sfra data.  Only
        /// a nameplate exist. If a parsing error occcurs as expected log the error message.
        /// </summary>
        /// <param name="sr">SFRA measurement file</param>
        void SkipToNameplate(StreamReader sr)
        {
            int counter = 0;
            string line;
            do
            {
                line = ReadLineFromFile(sr);
                counter++;
            } while ((line != null) && ((line.Length == 0) && (counter < (CsvDataPointCount + 1))));

            // if the blank data section is shorter than expected or not blank, we messed up
            if ((counter < (CsvDataPointCount + 1)) || (line.Length != 0))
            {
                line = string.Format("Line {0}: Damaged SFRA Data File - nameplate section not on correct line!", _lineNumber);
                Success = false;
                FailStatus = line;
                return;
            }
        }

        /// <summary>
        /// Parse the nameplate data that is located at the end of some csv type sfra data files only for the
        /// first plot.  If a parsing error occcurs as expected log the error message.
        /// </summary>
        /// <param name="sr">SFRA measurement file</param>
        private Nameplate GetSingleNameplate(StreamReader sr)
        {
            string buffer = string.Empty;

            // index must advance exactly once per field, in the same order as _nameplateFields and
            // WriteNameplate. Reordering a read shifts every later field name and fails the name
            // check.
            int index = 0;
            _nameplate.Company = GetNameplateValue(_nameplateFields[index++], ReadNamePlateLineFromFile(sr));
            _nameplate.Location = GetNameplateValue(_nameplateFields[index++], ReadNamePlateLineFromFile(sr));
            _nameplate.Division = GetNameplateValue(_nameplateFields[index++], ReadNamePlateLineFromFile(sr));
            _nameplate.CompanyId = GetNameplateValue(_nameplateFields[index++], ReadNamePlateLineFromFile(sr));
            _nameplate.SerialNumber = GetNameplateValue(_nameplateFields[index++], ReadNamePlateLineFromFile(sr));
            _nameplate.TestDate = GetNameplateValue(_nameplateFields[index++], ReadNamePlateLineFromFile(sr));
            _nameplate.TestTime = GetNameplateValue(_nameplateFields[index++], ReadNamePlateLineFromFile(sr));
            _nameplate.TestedBy = GetNameplateValue(_nameplateFields[index++], ReadNamePlateLineFromFile(sr));
            _nameplate.Reason = GetNameplateValue(_nameplateFields[index++], ReadNamePlateLineFromFile(sr));
            _nameplate.Manufacturer = GetNameplateValue(_nameplateFields[index++], ReadNamePlateLineFromFile(sr));
            // ArgumentOutOfRangeException comes from the Substring in GetNameplateValue when a
            // line is shorter than its field name. The fallback values below are used only in that
            // case.
            try
            {
                buffer = GetNameplateValue(_nameplateFields[index++],
                                              ReadNamePlateLineFromFile(sr));
                _nameplate.ManufactureYear = buffer;
            }
            catch (ArgumentOutOfRangeException)
            {
                var buf = new StringBuilder();
                buf.AppendFormat("{0}Conversion Error:{0}", Environment.NewLine);
                buf.AppendFormat("Unable to convert '{0}' - Manufacture Year set to empty", buffer);
                _nameplate.Notes += buf.ToString();
            }
            try
            {
                buffer = GetNameplateValue(_nameplateFields[index++],
                                              ReadNamePlateLineFromFile(sr));
                _nameplate.WindingConfigString = buffer;
            }
            catch (ArgumentOutOfRangeException)
            {
                _nameplate.WindingConfig = ECSVWindingConfiguration.DeltaWye;
                var buf = new StringBuilder();
                buf.AppendFormat("{0}Conversion Error:{0}", Environment.NewLine);
                buf.AppendFormat("Unable to convert '{0}' - Winding Configuration set to default", buffer);
                _nameplate.Notes += buf.ToString();
            }
            _nameplate.Impedance = GetNameplateValue(_nameplateFields[index++], ReadNamePlateLineFromFile(sr));
            try
            {
                buffer = GetNameplateValue(_nameplateFields[index++],
                                              ReadNamePlateLineFromFile(sr));
                _nameplate.WindingCount = buffer;
            }
            catch (ArgumentOutOfRangeException)
            {
                _nameplate.WindingCount = "1";
                var buf = new StringBuilder();
                buf.AppendFormat("{0}Conversion Error:{0}", Environment.NewLine);
                buf.AppendFormat("Unable to convert '{0}' - Winding Count set to {1}", buffer, _nameplate.WindingCount);
                _nameplate.Notes += buf.ToString();
            }
            try
            {
                buffer = GetNameplateValue(_nameplateFields[index++],
                                              ReadNamePlateLineFromFile(sr));
                _nameplate.PhaseCount = buffer;
            }
            catch (ArgumentOutOfRangeException)
            {
                _nameplate.PhaseCount = "1";
                var buf = new StringBuilder();
                buf.AppendFormat("{0}Conversion Error:{0}", Environment.NewLine);
                buf.AppendFormat("Unable to convert '{0}' - Phase Count set to {1}", buffer, _nameplate.PhaseCount);
                _nameplate.Notes += buf.ToString();
            }
            try
            {
                buffer = GetNameplateValue(_nameplateFields[index++],
                                              ReadNamePlateLineFromFile(sr));
                // An empty value leaves the number already held by the nameplate. Only text that
                // fails to parse sets it to 0.
                if (buffer.Length > 0) {
                    _nameplate.VoltagePrimary = Convert.ToDouble(buffer, CultureInfo.InvariantCulture);
                }
            }
            catch (FormatException)
            {
                _nameplate.VoltagePrimary = 0;
                var buf = new StringBuilder();
                buf.AppendFormat("{0}Conversion Error:{0}", Environment.NewLine);
                buf.AppendFormat("Unable to convert '{0}' - Voltage Primary set to {1}", buffer, _nameplate.VoltagePrimary);
                _nameplate.Notes += buf.ToString();
            }
            try
            {
                buffer = GetNameplateValue(_nameplateFields[index++],
                                              ReadNamePlateLineFromFile(sr));
                if (buffer.Length > 0)
                {
                    _nameplate.VoltageSecondary = Convert.ToDouble(buffer, CultureInfo.InvariantCulture);
                }
            }
            catch (FormatException)
            {
                _nameplate.VoltageSecondary = 0;
                var buf = new StringBuilder();
                buf.AppendFormat("{0}Conversion Error:{0}", Environment.NewLine);
                buf.AppendFormat("Unable to convert '{0}' - Voltage Secondary set to {1}", buffer, _nameplate.VoltageSecondary);
                _nameplate.Notes += buf.ToString();
            }
            try
            {
                buffer = GetNameplateValue(_nameplateFields[index++],
                                              ReadNamePlateLineFromFile(sr));
                if (buffer.Length > 0)
                {
                    _nameplate.VoltageTertiary = Convert.ToDouble(buffer, CultureInfo.InvariantCulture);
                }
            }
            catch (FormatException)
            {
                _nameplate.VoltageTertiary = 0;
                var buf = new StringBuilder();
                buf.AppendFormat("{0}Conversion Error:{0}", Environment.NewLine);
                buf.AppendFormat("Unable to convert '{0}' - Voltage Tertiary set to {1}", buffer, _nameplate.VoltageTertiary);
                _nameplate.Notes += buf.ToString();
            }
            try
            {
                buffer = GetNameplateValue(_nameplateFields[index++],
                                              ReadNamePlateLineFromFile(sr));
                if (buffer.Length > 0)
                {
                    _nameplate.PowerPrimary = Convert.ToDouble(buffer, CultureInfo.InvariantCulture);
                }
            }
            catch (FormatException)
            {
                _nameplate.PowerPrimary = 0;
                var buf = new StringBuilder();
                buf.AppendFormat("{0}Conversion Error:{0}", Environment.NewLine);
                buf.AppendFormat("Unable to convert '{0}' - Power Primary set to {1}", buffer, _nameplate.PowerPrimary);
                _nameplate.Notes += buf.ToString();
            }
            try
            {
                buffer = GetNameplateValue(_nameplateFields[index++],
                                              ReadNamePlateLineFromFile(sr));
                if (buffer.Length > 0)
                {
                    _nameplate.PowerSecondary = Convert.ToDouble(buffer, CultureInfo.InvariantCulture);
                }
            }
            catch (FormatException)
            {
                _nameplate.PowerSecondary = 0;
                var buf = new StringBuilder();
                buf.AppendFormat("{0}Conversion Error:{0}", Environment.NewLine);
                buf.AppendFormat("Unable to convert '{0}' - Power Secondary set to {1}", buffer, _nameplate.PowerSecondary);
                _nameplate.Notes += buf.ToString();
            }
            try
            {
                buffer = GetNameplateValue(_nameplateFields[index++],
                                              ReadNamePlateLineFromFile(sr));
                if (buffer.Length > 0)
                {
                    _nameplate.PowerTertiary = Convert.ToDouble(buffer, CultureInfo.InvariantCulture);
                }
            }
            catch (FormatException)
            {
                _nameplate.PowerTertiary = 0;
                var buf = new StringBuilder();
                buf.AppendFormat("{0}Conversion Error:{0}", Environment.NewLine);
                buf.AppendFormat("Unable to convert '{0}' - Power Tertiary set to {1}", buffer, _nameplate.PowerTertiary);
                _nameplate.Notes += buf.ToString();
            }
            _nameplate.PowerUnits = GetNameplateValue(_nameplateFields[index++], ReadNamePlateLineFromFile(sr));
            _nameplate.DETC = GetNameplateValue(_nameplateFields[index++], ReadNamePlateLineFromFile(sr));
            _nameplate.LTC = GetNameplateValue(_nameplateFields[index++], ReadNamePlateLineFromFile(sr));

            StringBuilder sb = new StringBuilder(256);
            // Sometimes the next line is Connections and other times it is spit out to 2 lines.
            buffer = ReadNamePlateLineFromFile(sr);
            // The Notes line usually comes next. If the line starts with "Connections", that line
            // is skipped and the following one is read as Notes.
            if (buffer.IndexOf("Connections", 0) != 0)
            {
                sb.Append(GetNameplateValue(_nameplateFields[index++], buffer));
            }
            else
            {
                sb.Append(GetNameplateValue(_nameplateFields[index++], ReadNamePlateLineFromFile(sr)));
            }

            sb.Append(Environment.NewLine);

            // Read the end of file statement from the loop above
            buffer = ReadLineFromFile(sr);
            if (buffer == null)
            {
                string bufferString = string.Format("Line {0}: Damaged SFRA Data File - Invalid nameplate termination", _lineNumber);
                Success = false;
                FailStatus = bufferString;
                return _nameplate;
            }
            // The first line only needs to equal "[nameplate end]" after trimming. Later lines
            // only need to start with it.
            bool isNameplateEnd = (buffer.Trim() == "[nameplate end]");

            // Every line up to the terminator becomes part of Notes, including blank lines and
            // lines with no separator.
            while (buffer != null && !isNameplateEnd)
            {
                sb.Append(buffer);
                sb.Append(Environment.NewLine);
                buffer = ReadLineFromFile(sr);

                isNameplateEnd = (buffer != null) && buffer.Trim().StartsWith("[nameplate end]");
            }

            // Remove \r\n appended by operator +=
            sb.Remove(sb.Length - (2 * Environment.NewLine.Length), 2 * Environment.NewLine.Length);
            // Notes is assigned here, so any conversion messages appended to it above are
            // replaced.
            _nameplate.Notes = sb.ToString();

            if (!isNameplateEnd)
            {
                string buffer1;
                buffer1 = string.Format("Line {0}: Damaged SFRA Data File - Invalid nameplate termination", _lineNumber);
                return _nameplate;
            }

            return _nameplate;
        }

        /// <summary>
        /// Sometimes when Company and other values are too large  the related sfra information moves
        /// to the next line.  This code corrects that format change.
        /// </summary>
        /// <param name="field">Company, Location, Division and so forth</param>
        /// <param name="line">the line to be parsed</param>
        /// <returns>the adjusted line data</returns>
        private string GetNameplateValue(string field, string line)
        {
            if (line.Length == 0)
            {
                CheckLineForNonNullNotEmpty(line);
                return "";
            }
            // The separator is taken from the character right after the field name. "Company;Acme"
            // switches _separator to ';' to split this line. It is set back to ',' before a
            // found value is returned.
            _separator = line.Substring(field.Length, 1)[0];
            string[] split = line.Split(_separator);
            string buffer;

            // will this proc for the notes section?  There's no check for "" or " " - which always happens in every file
            if ((field.Length == 0) || (line.Length == 0) || (field != split[0]))
            {
                String bufferString = String.Format("Line {0}: Damaged SFRA Data File - Invalid nameplate fields", _lineNumber);
                Success = false;
                FailStatus = bufferString;
                return "";
            }

            // new logic (11/30/2012) - if the new _separator char is anything but traditional ','
            // we need to switch back to ','.  Any other character(s) need to be replaced in order to 
            // maintain the 'numeric' integrity of the numbers read in
            if (_separator != ',')
            {
                _separator = ',';
                return (split[1].Replace(',', ' ').Trim());
            }
            _separator = ',';
            buffer = string.Empty;
            int length = 0;

            // !!!!
            // if the second element of the Split() processed line array representing the nameplate
            // data is *empty* i.e. "" - we're getting incorrect results
            // however, we shouldn't have made it this far into the logic if that was the case because the specific nameplate data
            // ...was missing (which was where we Split off and start making a fix)
            // so the big question is - this if statement *should've been* true and didn't
            if (split[1].Length == 0) // value exists
            {
                buffer = split[1];
            }
            else // value is too long and had to be breakup
            {
                length = line.IndexOf(_separator) + 1;
                buffer = line.Substring(length, line.Length - length);
            }

            return (buffer.TrimEnd(_separator));
        }

        ///<summary>
        /// Description: Validates the file being loaded
        /// Notes:"Validate that the filename includes the path (i.e. starts with "x:" and ends with ".csv");
        ///error if not.  This happens a lot in badly formed txt files. 
        /// </summary>
        void FileValidation(string filename, string[] validExtensions)
        {
            System.IO.FileInfo info = new System.IO.FileInfo(filename);
            // Optionally a drive letter or UNC prefix, then no '/', ':', '*', '?', '<', '>' or
            // '|', ending in an extension of at least two word characters.
            string validPathPattern = @"^(([A-za-z]):\\|\\{2})?[^/:\*\?<>\|]+\.\w{2,}$";
            bool isValidWithPaths = Regex.IsMatch(filename, validPathPattern, RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);
            // Checks only record Success and FailStatus. Load continues after this call either
            // way.
            if (filename == null)
            {
                Success = false;
                FailStatus = LocalizedStrings.SR.NullFile;
                return;
            }
            if (filename.Length == 0)
            {
                Success = false;
                FailStatus = LocalizedStrings.SR.BlankFile;
                return;
            }
            if (info.Exists == false)
            {
                Success = false;
                FailStatus = LocalizedStrings.SR.MissingFile;
                return;
            }
            if (isValidWithPaths == false)
            {
                Success = false;
                FailStatus = LocalizedStrings.SR.InvalidFile;
                return;
            }

            // Every listed extension must match. With the single ".csv" entry, only .csv files
            // pass, ignoring case.
            for (int i = 0; i < validExtensions.Length; ++i)
            {
                if (String.Compare(info.Extension, validExtensions[i], true, new CultureInfo("en")) != 0)
                {
                    Success = false;
                    FailStatus = LocalizedStrings.SR.UnsupFile;
                    return;
                }
            }
        }

        public ImportConfirmationForm.EConfirmation ConfirmImport(string filename)
        {
            // Shows a modal dialog with the file name and the current nameplate. The caller gets
            // the user's choice after the dialog closes.
            using (var confirmationForm = new ImportConfirmationForm(filename, _nameplate))
            {
                confirmationForm.ShowDialog();
                return confirmationForm.Confirmation;
            }
        }

        /// <summary>
        /// Control method to determine which file types are loaded in.
        /// </summary>
        /// <param name="filename">SFRA measurement filename with path</param>
        public void Load(string filename)
        {
            string[] validExtensions =
            {
                ".csv"
            };
            // Resets per-file state before reading. The static _version is not reset, and Success
            // and FailStatus keep earlier failures.
            InitData();
            FileValidation(filename, validExtensions);
            _filename = filename;
            System.IO.FileInfo info = new System.IO.FileInfo(filename);

            // Only .csv files are opened. Any other extension leaves the freshly reset, empty
            // data.
            if (String.Compare(info.Extension, validExtensions[0], true, new CultureInfo("en")) == 0)
            {
                OpenCSV(filename);
            }
        }

        /// <summary>
        /// Control method to save off the SFRA data.
        /// filename contains the name of the SFRA except we do not want to save off the extension
        /// so we trucate that off.
        /// </summary>
        /// <param name="filename">SFRA measurement filename with path</param>
        public void Save(string filename)
        {
            // Sections are written in the order the reader expects: header, plot names, data,
            // nameplate.
            using (StreamWriter sw = new StreamWriter(filename))
            {
                sw.WriteLine(WriteHeader());
                sw.WriteLine(WritePlotNames());
                sw.WriteLine(WriteDataSection());
                // The nameplate opener embeds this path. The reader accepts it only if the path
                // ends in csv.
                sw.Write(WriteNameplate(filename));
            }
        }

        /// <summary>
        /// Clears the data from the previous SFRA plot.
        /// </summary>
        public void ClearData()
        {
            _sdata.Clear();
        }

        /// <summary>
        /// Returns the version of the SFRA file.
        /// </summary>
        public string Version
        {
            get { return _version; }
        }

        /// <summary>
        /// The nomenclature of equipment that was tested represented by an object
        /// </summary>
        public Nameplate Nameplate
        {
            get { return _nameplate; }
            set { _nameplate = value; }
        }

        /// <summary>
        /// An indexer that supports returning an SfraWaveform based on
        /// the index that's passed in.  This is used by SfraWaveformCollection
        /// and we redefined it here because this class is the only part that
        /// is exposed to the outside world in the while csv reader dll
        /// </summary>
        /// <param name="index">The index into the collection</param>
        /// <returns>SfraWaveform</returns>
        public SfraWaveform this[int index]
        {
            get
            {
                // Out of range returns null and records "Bad Waveform" rather than throwing.
                if ((_sdata == null) || (index < 0) || (index >= _sdata.Count))
                {
                    Success = false;
                    FailStatus = "Bad Waveform";
                    return null;
                }
                return _sdata[index];
            }
            set
            {
                // The upper check uses '>', so index == Count passes to the collection's own
                // setter.
                if ((_sdata == null) || (index < 0) || (index > _sdata.Count))
                {
                    Success = false;
                    FailStatus = "Bad Waveform";
                    _sdata[index] = null;
                }

                _sdata[index] = value;
            }
        }

        /// <summary>
        /// Return the SFRA data collection of plot measurements.
        /// </summary>
        public SfraWaveformCollection Waveforms
        {
            get
            {
                // A null collection records a failure and returns null, so callers must check for
                // it.
                if (_sdata == null)
                {
                    Success = false;
                    FailStatus = "Bad Waveform";
                    return null;
                }
                return _sdata;
            }
            set
            {
                if (_sdata == null)
                {
                    Success = false;
                    FailStatus = "Bad Waveform";
                    _sdata = null;
                }

                _sdata = value;
            }
        }

        /// <summary>
        /// The maximum number of datapoints for a given waveform
        /// </summary>
        public int CsvDataPointCount
        {
            // Fixed at 1250. It sets the length of the blank data block both when writing and when
            // reading.
            get { return _dataPointMax; }
        }

        /// <summary>
        /// The maximum number of plots
        /// </summary>
        public int PlotCountMax
        {
            get { return _plotCountMax; }
        }

        /// <summary>
        /// Returns the number of waveforms that's in memory
        /// </summary>
        public int Count
        {
            get
            {
                // Returns 0 for a null collection, so WriteDataSection writes the blank block
                // instead.
                if (_sdata == null)
                {
                    return 0;
                }

                return _sdata.Count;
            }
        }

        /// <summary>
        /// Returns the filename that was loaded (may be changed to the actual filename along with the
        /// original extension as well)
        /// </summary>
        public string Filename
        {
            get { return _filename; }
        }

        /// <summary>
        /// The file nameplate data input resistance vlaue
        /// </summary>
        public double InputResistance
        {
            get { return _inputResistance; }
            set { _inputResistance = value; }
        }
    }
}
