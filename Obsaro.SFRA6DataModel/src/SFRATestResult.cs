/*
 * Represents one SFRA trace result: its test time, trace name, lead pair taken from TestReference,
 * display colours, acquisition settings and the instrument's per-frequency points. XML attributes
 * decide what persists: colours are stored as ARGB integers and the date as fixed text, while
 * runtime-only values are ignored. The static CSV helpers flatten raw SfraData arrays into
 * newline-separated rows, and GetSFRAFIMPCSVPlots parses that text back into arrays. When parsing,
 * impedance is computed from magnitude and phase at 50 ohms unless the rows already hold it.
 * BaseCopy copies settings onto another instance, optionally with the date and results.
 */
using Obsaro.SFRA6DataModel.model.OldSFRAModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Drawing;
using Obsaro.Plotting.Model;
using System.Xml.Serialization;

using Obsaro.Interfaces;



namespace Obsaro.SFRA6DataModel
{
   public class SFRATestResult : IColorizable
    {

        /// <summary>
        /// Twelve-hour clock with an AM/PM designator, applied by ShortDesription after conversion
        /// to local time.
        /// </summary>
        public static string DATE_TIME_FORMAT = "yyyy/MMM/dd hh:mm:ss tt";

        private string m_sImportTraceColor;

        /// <summary>
        /// Shared backing field for DateTested_UTC and its XML string form; stays MinValue until a
        /// date is assigned or deserialized.
        /// </summary>
        private DateTime m_oDateTested = DateTime.MinValue;

        #region -------------PROPERTIES ---------------------

        [XmlIgnore]
        public DateTime DateTested_UTC
        {
            get
            {
                return m_oDateTested;
            }

            set
            {
                m_oDateTested = value;
            }
        }

        /// <summary>
        /// Written in a fixed 24-hour form for XML with the invariant culture and read back with
        /// it; text saved before under another culture's time separator is read with the current
        /// culture, and a string neither can read throws FormatException.
        /// </summary>
        [XmlAttribute("date-tested-utc")]
        public String XML_DateTestedString_UTC
        {
            get
            {
                return m_oDateTested.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }

            set
            {
                m_oDateTested = ConversionUtil.ParseXmlDate(value);
            }
        }

        [XmlAttribute("imported-original-trace-color")]
        public string OriginalImportedTraceColorAsString
        {
            get
            {
                return m_sImportTraceColor;
            }
            
            set
            {

                m_sImportTraceColor = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps this out of XML despite the element name, so points persist through
        /// InstrumentResults instead. The getter yields an empty string when there are no results;
        /// the setter replaces InstrumentResults with a newly built collection.
        /// </summary>
        [XmlElement("sfra-mag-phas-raw-csv-data")]

        [XmlIgnore]
        public string SFRARawTestResultData
        {
            get
            {
                return InstrumentResults?.GetSFRAPointCollection() ?? String.Empty;
            }
            set
            {
                InstrumentResults = InstrumentResultCollection.FromSFRAPointCollection(value);
            }
        }

        [XmlAttribute("trace-name")]
        public String TraceName { get; set; }

        
        [XmlIgnore]
        public SignalInfo SignalInfo { get; set; }

        [XmlIgnore]
        public SFRATestBase TestReference { get; set; }

        [XmlIgnore]
        public int NumTracesInTestRow { get; set; }

        [XmlIgnore]
        public int TraceNumInTestRow { get; set; }

        /// <summary>
        /// Setting this writes CustomColor and then raises DisplayColorChanged with the new colour;
        /// setting CustomColor directly raises nothing.
        /// </summary>
        [XmlIgnore]
        public Color TraceColor
        {
            get
            {
                return CustomColor;
            }
            set
            {
                CustomColor = value;
                DisplayColorChanged?.Invoke(this, this.CustomColor);
               
            }
        }

        [XmlAttribute("trace-visible")]
        public bool TraceVisible { get; set; }

        [XmlAttribute("colors-obtained-in-conversion")]
        public bool ColorSetInConversion { get; set; }

        #region ------ DataLayer Properties ------ 5.0 -------

        /// <summary>
        /// XmlSerializer picks the element name from the runtime type, so an
        /// InstrumentResultCollectionM5500 is written as instrument-results-m5500 and read back as
        /// that type.
        /// </summary>
        [XmlElement("instrument-results", IsNullable = true, Type = typeof(InstrumentResultCollection))]
        [XmlElement("instrument-results-m5500", IsNullable = true, Type = typeof(InstrumentResultCollectionM5500))]
        public InstrumentResultCollection InstrumentResults { get; set; }


        [XmlIgnore]
        public string TraceRowNum { get; set; } = string.Empty;

        [XmlIgnore]
        public InstrumentResultCollection SmoothedResults { get; set; }


        [XmlIgnore]
        public bool IsForeignTrace { get; set; }


        [XmlAttribute("instrument-filter")]
        public ESFRA_InstrumentFilter InstrumentFilter { get; set; }

        [XmlAttribute("reverse-sweep")]
        public bool ReverseSweep { get; set; }


        [XmlAttribute("acquisition-method")]
        public EAcquisitionMethod AcquisitionMethod { get; set; }

        [XmlAttribute("peak-measurement-voltage")]
        public double PeakMeasurementVoltage { get; set; }

        [XmlIgnore]
        public ESFRA_StdTestPlan StdTestPlan { get; set; }


        [XmlIgnore]
        public bool LogarithmicScaling { get; set; } = true;
      

        [XmlIgnore]
        public bool UseInstrumentFrequencies { get; set; }


        [XmlIgnore]
        public int NumberOfTestPoints { get; set; }


        /// <summary>
        /// A fresh Guid for each new instance, but BaseCopy carries it over, so a copy shares its
        /// source's id.
        /// </summary>
        [XmlIgnore]
        public Guid TestResultId { get; set; } = Guid.NewGuid();


        [XmlIgnore]
        public string ConvertedFileName { get; set; } = string.Empty;


        [XmlIgnore]
        public int DisplayOrder { get; set; }

        /// <summary>
        /// Joins red lead, black lead and test time with spaces, the time passed through
        /// ToLocalTime and DATE_TIME_FORMAT. TestReference must be set.
        /// </summary>
        [XmlIgnore]
        public String ShortDesription
        {
            get
            {
                string strShortDesc = "{0} {1} {2}";

                string strRedLead = this.TestReference.RedLead;
                string strBlackLead = this.TestReference.BlackLead;
                DateTime dt = this.DateTested_UTC;
                // ToLocalTime leaves a Local-kind value unchanged and treats an Unspecified one as
                // UTC, so the shown time depends on the Kind the stored value carries.
                dt = dt.ToLocalTime();

                return string.Format(strShortDesc, strRedLead, strBlackLead, dt.ToString(DATE_TIME_FORMAT));
            }
        }
        #endregion



        [XmlIgnore]
        public bool IsSelectedAnaylsis { get; set; }

       
        [XmlIgnore]
        public bool IsSelectedLeakageAnaylsis { get; set; }

        [XmlIgnore]
        public bool IsLeakageAnaylsisBaseline { get; set; }


        /// <summary>
        /// Plain setter with no event; TraceColor is the route that notifies listeners. Shares its
        /// field with SFRACustomTraceColor.
        /// </summary>
        [XmlIgnore]
        public Color CustomColor
        {
            get
            {
                return this.m_oCustomColor;
            }

            set
            {
                m_oCustomColor = value;
            }
        }

        private Color m_oCustomColor = Color.Black;

        [XmlIgnore]
        public Color DefaultColor
        {
            get
            {
                return m_oDefaultColor;
            }

            set
            {
                this.m_oDefaultColor = value;
            }
        }

        private Color m_oDefaultColor = Color.Black;

        [XmlAttribute("use-custom-color")]
        public bool UseCustomColor { get; set; } = true;


        /// <summary>
        /// Persists the custom colour as a 32-bit ARGB integer; reading it back rebuilds the colour
        /// with Color.FromArgb, which keeps the channel values but not a known-colour name.
        /// </summary>
        [XmlAttribute("argb-custom-trace-color")]
        public int SFRACustomTraceColor
        {
            get
            {
                return this.m_oCustomColor.ToArgb();
            }
            set
            {
                this.m_oCustomColor = Color.FromArgb(value);
            }
        }

        [XmlAttribute("argb-default-trace-color")]
        public int SFRADefaultTraceColor
        {
            get
            {
                return this.m_oDefaultColor.ToArgb();
            }
            set
            {
                this.m_oDefaultColor = Color.FromArgb(value);
            }
        }

        /// <summary>
        /// Returns DefaultColor only when UseCustomColor is false; since UseCustomColor starts
        /// true, a new result shows CustomColor, which starts black.
        /// </summary>
        [XmlIgnore]
        public Color DisplayColor
        {
            get
            {
                if (!UseCustomColor)
                {
                    return this.DefaultColor;

                }
                return this.CustomColor;

            }

        }

        [XmlIgnore]
        public string HVWindingTCRefsDescription { get; set; } = String.Empty;
        
        [XmlIgnore]
        public string LVWindingTCRefsDescription { get; set; } = String.Empty;

        [XmlIgnore]
        public bool IsStandardTest { get; set; }

        #endregion



        #region  ---------- METHODS -------------------------

        /// <summary>
        /// Raised by the TraceColor setter with the sender and the new colour.
        /// </summary>
        public event ColorChangedEventHandler DisplayColorChanged;

        /// <summary>
        /// Matches on the same date, trace name and lead pair as SFRAResultEqualityComparer. The
        /// argument and both TestReference values must be non-null.
        /// </summary>
        public bool Equals(SFRATestResult oSFRATestResult)
        {

            SFRATestBase oSFRATestBase = oSFRATestResult.TestReference;

            if (oSFRATestResult.DateTested_UTC != this.DateTested_UTC)
            {
                return false;
            }

            if (oSFRATestResult.TraceName != this.TraceName)
            {
                return false;
            }

            if (oSFRATestBase.RedLead != this.TestReference.RedLead || oSFRATestBase.BlackLead != this.TestReference.BlackLead)
            {
                return false;
            }



            return true;
        }


        /// <summary>
        /// Copies this result's settings onto an existing instance and attaches it to oTest. The
        /// test date and a Copy of InstrumentResults are taken only when bIncludeResults is true;
        /// otherwise the target keeps its own values for those.
        /// </summary>
        public void BaseCopy(SFRATestResult oNewResult, SFRATestBase oTest, DataModel oModel, bool bIncludeResults)
        {
            if (bIncludeResults)
            {
                oNewResult.DateTested_UTC = this.DateTested_UTC;
                if (this.InstrumentResults != null)
                    oNewResult.InstrumentResults = this.InstrumentResults.Copy();
            }
               

            // Here and for TraceName a null source string becomes an empty string in the copy.
            oNewResult.OriginalImportedTraceColorAsString = String.Copy(this.OriginalImportedTraceColorAsString ?? "");
            oNewResult.TestReference = oTest;
            // Assigning TraceColor raises DisplayColorChanged on the target, and CustomColor is
            // then written again below with the same value.
            oNewResult.TraceColor = this.TraceColor;
            oNewResult.TraceVisible = this.TraceVisible;
            oNewResult.UseCustomColor = this.UseCustomColor;
            oNewResult.DefaultColor = this.DefaultColor;
            oNewResult.CustomColor = this.CustomColor;
            oNewResult.ColorSetInConversion = this.ColorSetInConversion;
            oNewResult.TraceName = String.Copy(this.TraceName ?? "");
            oNewResult.InstrumentFilter = this.InstrumentFilter;
            oNewResult.ReverseSweep = this.ReverseSweep;
            oNewResult.StdTestPlan = this.StdTestPlan;
            oNewResult.LogarithmicScaling = this.LogarithmicScaling;
            oNewResult.UseInstrumentFrequencies = this.UseInstrumentFrequencies;
            oNewResult.NumberOfTestPoints = this.NumberOfTestPoints;
            oNewResult.TestResultId = TestResultId;
            oNewResult.AcquisitionMethod = AcquisitionMethod;
            oNewResult.PeakMeasurementVoltage = PeakMeasurementVoltage;
            oNewResult.ConvertedFileName = this.ConvertedFileName;
            oNewResult.IsStandardTest = IsStandardTest;
            oNewResult.HVWindingTCRefsDescription = HVWindingTCRefsDescription;
            oNewResult.LVWindingTCRefsDescription = LVWindingTCRefsDescription;
            oNewResult.SignalInfo = SignalInfo;
            // SmoothedResults is assigned by reference, so both results point at the same
            // collection, unlike InstrumentResults above.
            oNewResult.SmoothedResults = SmoothedResults;
            oNewResult.DisplayOrder = DisplayOrder;
        }


        /// <summary>
        /// Frequencies come from the test definition in TestReference, not from this result's
        /// instrument points.
        /// </summary>
        public double[] GetFrequencyList()
        {
            return TestReference.FrequencyPoints;
        }



        /// <summary>
        /// Magnitudes in the order of InstrumentResults; that collection must be set.
        /// </summary>
        public double[] GetMagnitudeTrace()
        {
            return this.InstrumentResults.InstrumentResults.Select(s=>s.Magnitude).ToArray();
        }


        /// <summary>
        /// Returns the frequencies that the CSV-conversion path of SetSFRAMagPhaseDataToCSV keeps,
        /// using the same filter.
        /// </summary>
        public static double[] FixCSVFrequency(SfraData sfdata)
        {
            SfraData.SFRARawDataCollection TestDataPoints = sfdata.TestDataPoints;
            List<double> fq = new List<double>();
            int numDataPoints = TestDataPoints.Frequency.Length;
            
            for (int i = 0; i < numDataPoints; i++)
            {
                // A point is dropped only when its magnitude and phase are zero and the first
                // frequency is zero; any nonzero first frequency keeps every point. For
                // frequencies 0, 20, 40 with magnitudes 0, -3, -5 and phases 0, 10, 12, the result
                // is 20, 40.
                if (TestDataPoints.NormalData.Magnitude[i] != 0 || TestDataPoints.Frequency[0] != 0 || TestDataPoints.NormalData.Phase[i] != 0)
                {
                    fq.Add(TestDataPoints.Frequency[i]);
                }

            }

            return fq.ToArray();

        }

        /// <summary>
        /// Builds newline-separated CSV text from sfdata with six decimals in the invariant
        /// culture; the frequency array must hold at least one value.
        /// </summary>
        public static string SetSFRAMagPhaseDataToCSV(SfraData sfdata)
        {
            SfraData.SFRARawDataCollection TestDataPoints = sfdata.TestDataPoints;
            int numDataPoints = TestDataPoints.Frequency.Length;
            //we need to revers the array instead of excluding 0 value as sometimes the first value of frequency is 0

            if (TestDataPoints.Frequency[0] > TestDataPoints.Frequency[numDataPoints - 1])
            {
                // Reverses the source arrays in place to make them ascending, so the caller's
                // sfdata is changed too. Reference arrays are reversed as well when present.
                Array.Reverse(TestDataPoints.Frequency);
                Array.Reverse(TestDataPoints.NormalData.Magnitude);
                Array.Reverse(TestDataPoints.NormalData.Phase);
                Array.Reverse(TestDataPoints.NormalData.Impedance);
                if (TestDataPoints.HasReferenceData)
                {
                    Array.Reverse(TestDataPoints.ReferenceData.Magnitude);
                    Array.Reverse(TestDataPoints.ReferenceData.Phase);
                    Array.Reverse(TestDataPoints.ReferenceData.Impedance);
                }
            }


            var listRows = new List<string>();


            string strNormData = "";
            string strRefData = "";

            // CSV conversions give three columns per row, frequency, magnitude and phase, filtered
            // as in FixCSVFrequency; a point at 20 with magnitude -3.5 and phase 45 becomes
            // 20.000000,-3.500000,45.000000.
            if (sfdata.IsCSVConversion)
            {
                for (int i = 0; i < numDataPoints; i++)
                {


                    if (TestDataPoints.NormalData.Magnitude[i] != 0 || TestDataPoints.Frequency[0] != 0 || TestDataPoints.NormalData.Phase[i] != 0)
                    {
                        listRows.Add(String.Format(CultureInfo.InvariantCulture, "{0:F6},{1:F6},{2:F6}", TestDataPoints.Frequency[i], TestDataPoints.NormalData.Magnitude[i], TestDataPoints.NormalData.Phase[i]));
                    }

                }

            }
            else
            {

                // With reference data every point is kept and each row has seven columns:
                // frequency, then magnitude, phase and impedance for normal data and for reference
                // data.
                if (TestDataPoints.HasReferenceData)
                {
                    for (int i = 0; i < numDataPoints; i++)
                    {

                        strNormData = String.Format(CultureInfo.InvariantCulture, "{0:F6},{1:F6},{2:F6},{3:F6}",
                                                            TestDataPoints.Frequency[i],
                                                            TestDataPoints.NormalData.Magnitude[i],
                                                            TestDataPoints.NormalData.Phase[i],
                                                            TestDataPoints.NormalData.Impedance[i]);


                        strRefData = String.Format(CultureInfo.InvariantCulture, "{0:F6},{1:F6},{2:F6}",
                                                            TestDataPoints.ReferenceData.Magnitude[i],
                                                            TestDataPoints.ReferenceData.Phase[i],
                                                            TestDataPoints.ReferenceData.Impedance[i]);
                        // Both parts are already formatted strings, so this only joins them with a
                        // comma.
                        listRows.Add(String.Format("{0},{1:F6}", strNormData, strRefData));

                    }

                }
                else
                {

                    for (int i = 0; i < numDataPoints; i++)
                    {
                        // Here the first-frequency test is >= 1 rather than != 0, so with a first
                        // frequency below 1, points whose magnitude and phase are both zero are
                        // still dropped.
                        if (TestDataPoints.NormalData.Magnitude[i] != 0 || TestDataPoints.Frequency[0] >= 1 || TestDataPoints.NormalData.Phase[i] != 0)
                        {
                            listRows.Add(String.Format(CultureInfo.InvariantCulture, "{0:F6},{1:F6},{2:F6}", TestDataPoints.Frequency[i], TestDataPoints.NormalData.Magnitude[i], TestDataPoints.NormalData.Phase[i]));
                        }
                    }
                }

            }

            // Guarantees at least one row, so Aggregate below never runs on an empty list, where
            // it would throw.
            if (listRows.Count == 0)
            {
                listRows.Add("20,0,0");

            }

            // Rows are joined with \n and no trailing newline, which GetSFRAFIMPCSVPlots relies on
            // because an empty row fails to parse.
            return listRows.Aggregate((a, b) => a + "\n" + b);

        }


        
        /// <summary>
        /// Impedance for each point is computed with a 50 ohm input resistance; a null collection
        /// gives an empty SFRARawDataCollection.
        /// </summary>
        public SfraData.SFRARawDataCollection GetSFRACollectionFromInstrumentData(InstrumentResultCollection oResults)
        {
            double inputResistance = 50;

            if (oResults != null) {
                // The nested NormalData initializer has no new, so it sets properties on the
                // existing NormalData instance rather than replacing it.
                SfraData.SFRARawDataCollection oData = new SfraData.SFRARawDataCollection
                {
                    Frequency = oResults.InstrumentResults.Select(x => x.Frequency).ToArray(),
                    NormalData =
                    {
                        Magnitude = oResults.InstrumentResults.Select(x => x.Magnitude).ToArray(),
                        Phase = oResults.InstrumentResults.Select(x => x.Phase).ToArray(),
                        Impedance = oResults.InstrumentResults.Select(x => x.Impedance(inputResistance)).ToArray(),
                        RatioMag = oResults.InstrumentResults.Select(x => x.RatioMag).ToArray()
                    }
                };
                return oData;
            }
            else
            {
                return new SfraData.SFRARawDataCollection();
            }

        }


        /// <summary>
        /// Parses text shaped like the output of SetSFRAMagPhaseDataToCSV back into arrays. Blank
        /// or whitespace-only text returns null; null text throws.
        /// </summary>
        public SfraData.SFRARawDataCollection GetSFRAFIMPCSVPlots(string SFRARawTestResultData)
        {
            SfraData.SFRARawDataCollection SFRAPointCollection = null;
            bool ComputeImpedance = true;

            if (SFRARawTestResultData.Trim() != "")
            {
                int index = 0;
                SFRAPointCollection = new SfraData.SFRARawDataCollection();
                List<string> strDataRow = new List<string>(
                                                SFRARawTestResultData.Split('\n'));
                int iNumData = strDataRow.Count;
                SFRAPointCollection.Frequency = new double[iNumData];
                SFRAPointCollection.NormalData.Impedance = new double[iNumData];
                SFRAPointCollection.NormalData.Phase = new double[iNumData];
                SFRAPointCollection.NormalData.Magnitude = new double[iNumData];

                // Reference arrays are allocated only when the first row has more than three
                // fields.
                if (strDataRow[0].Split(',').Count() > 3)
                {
                    SFRAPointCollection.ReferenceData.Impedance = new double[iNumData];
                    SFRAPointCollection.ReferenceData.Phase = new double[iNumData];
                    SFRAPointCollection.ReferenceData.Magnitude = new double[iNumData];
                    SFRAPointCollection.HasReferenceData = true;
                }


                // Each row is trimmed, stripped of semicolons and split on commas; an empty row,
                // such as one from a trailing newline, makes double.Parse throw FormatException.
                strDataRow.ForEach(datarow =>
                {
                    // Values are parsed with the invariant culture, matching how the rows are
                    // written.
                    double[] sAnalysisValues = Array.ConvertAll(datarow.Trim().Replace(";", "").Split(','), s => double.Parse(s, CultureInfo.InvariantCulture));
                    // Two-value rows carry no frequency, so the frequency array is replaced by the
                    // test's FrequencyPoints; the reassignment repeats for every such row.
                    SFRAPointCollection.Frequency = (sAnalysisValues.Count() == 2 ? GetFrequencyList() : SFRAPointCollection.Frequency);



                    // Rows of any length other than 2, 3 or 7 are skipped but still advance index,
                    // leaving zeros at that position.
                    switch (sAnalysisValues.Count())
                    {
                        case 2:
                            SFRAPointCollection.NormalData.Magnitude[index] = sAnalysisValues[0];
                            SFRAPointCollection.NormalData.Phase[index] = sAnalysisValues[1];
                            break;

                        case 3:
                            SFRAPointCollection.Frequency[index] = sAnalysisValues[0];
                            SFRAPointCollection.NormalData.Magnitude[index] = sAnalysisValues[1];
                            SFRAPointCollection.NormalData.Phase[index] = sAnalysisValues[2];
                            break;

                        case 7:
                            SFRAPointCollection.Frequency[index] = sAnalysisValues[0];
                            SFRAPointCollection.NormalData.Magnitude[index] = sAnalysisValues[1];
                            SFRAPointCollection.NormalData.Phase[index] = sAnalysisValues[2];
                            SFRAPointCollection.NormalData.Impedance[index] = sAnalysisValues[3];
                            SFRAPointCollection.ReferenceData.Magnitude[index] = sAnalysisValues[4];
                            SFRAPointCollection.ReferenceData.Phase[index] = sAnalysisValues[5];
                            SFRAPointCollection.ReferenceData.Impedance[index] = sAnalysisValues[6];
                            // Seven-column rows already carry impedance, so the later
                            // recomputation is skipped for the whole collection once any such row
                            // appears.
                            ComputeImpedance = false;
                            break;
                    }

                    index++;
                });
        
            }

            // Otherwise impedance is recomputed from magnitude and phase at 50 ohms, overwriting
            // any values stored earlier.
            if (ComputeImpedance && SFRAPointCollection != null)
            {
                double inputResistance = 50;
                SFRAPointCollection.NormalData.Impedance = SFRAModelBase.CalculateImpedanceVector(inputResistance,
                                    SFRAPointCollection.NormalData.Magnitude,
                                    SFRAPointCollection.NormalData.Phase);


            }

            return SFRAPointCollection;

        }



        #endregion
    }
}
