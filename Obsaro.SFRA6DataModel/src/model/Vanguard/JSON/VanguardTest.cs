/*
 * Classes whose property names match the JSON keys of a Vanguard export, so JavaScriptSerializer
 * can fill them by name. VanguardJSONModel is the root and holds analysis bands, sweep settings, a
 * test plan and an array of sweeps. Each sweep carries its points as an array of Sample. The two
 * static helpers read one Sweep: one extracts its frequencies, and the other builds an
 * InstrumentResultCollectionM5500 with one result per sample, in array order.
 */
using System.Linq;

namespace Obsaro.SFRA6DataModel.model.Vanguard.JSON
{
    public class VanguardTest
    {
        /// <summary>
        /// Root type handed to the SFRA converter; it implements ISFRAImportModel so that the
        /// reader's Read can return it.
        /// </summary>
        public class VanguardJSONModel : ISFRAImportModel
        {
            public Analysis[] Analysis { get; set; }
            public string AppName { get; set; }
            public string AppVersion { get; set; }
            public string FileVersion { get; set; }
            public SweepSettings SweepSettings { get; set; }
            public TestPlan TestPlan { get; set; }
            public Sweep[] Sweep { get; set; }
        }

        public class Analysis
        {
            public double HighFreq { get; set; }
            public double LowFreq { get; set; }
            public double Normal { get; set; }
            public double Obvious { get; set; }
            public double Suspect { get; set; }
        }

        /// <summary>
        /// Metadata fields, Date included, stay as raw strings; sample order in the array is kept
        /// through conversion.
        /// </summary>
        public class Sweep
        {
            public string Comment { get; set; }
            public string GroundedTerminals { get; set; }
            public string ReferenceTerminalInput { get; set; }
            public string ResponseTerminalOutput { get; set; }
            public string ShortedTerminals { get; set; }
            public string TapPosition { get; set; }
            public string TestInstrument { get; set; }
            public string Color { get; set; }
            public string Date { get; set; }
            public string Name { get; set; }
            public Sample[] Sample { get; set; }
            public bool Visible { get; set; }
        }

        // Makes use of the M5500 standard converted names to make the conversion
        // back to OBSARO SFRA the opposite of the conversion to the XML
        public class Sample
        {
            public double FFreq { get; set; }
            public double FImpAmp { get; set; }
            public double FImpPhase { get; set; }
            public double FRefAmp { get; set; }
            public double FRefPhase { get; set; }
            public double FSigAmp { get; set; }
            public double FSigPhase { get; set; }
        }

        /// <summary>
        /// Flag-like and count fields are long, so any integral JSON number in that range binds
        /// without conversion.
        /// </summary>
        public class SweepSettings
        {
            public HiRe[] HiRes { get; set; }
            public HiRe[] Normal { get; set; }
            public long BHiRes { get; set; }
            public long BLog { get; set; }
            public long BReverseDirection { get; set; }
            public long BUseDefaultHiRes { get; set; }
            public long BUseDefaultNormal { get; set; }
            public double FVoltage { get; set; }
            public long NFilterAlgorithm { get; set; }
        }

        public class HiRe
        {
            public double FHigh { get; set; }
            public double FLow { get; set; }
            public long NNumMeasurements { get; set; }
        }

        /// <summary>
        /// Every field is a string except AnalysisType, which is a number here, unlike the XML
        /// TestPlan where it is text.
        /// </summary>
        public class TestPlan
        {
            public string AirTemp { get; set; }
            public long AnalysisType { get; set; }
            public string Company { get; set; }
            public string Cooling { get; set; }
            public string DetCpos { get; set; }
            public string Designation { get; set; }
            public string ImpPct { get; set; }
            public string LtCpos { get; set; }
            public string Mva1 { get; set; }
            public string Mva2 { get; set; }
            public string Mva3 { get; set; }
            public string MeasurementType { get; set; }
            public string Mfr { get; set; }
            public string Notes { get; set; }
            public string OilStatus { get; set; }
            public string Substation { get; set; }
            public string TapOilTemp { get; set; }
            public string TestDate { get; set; }
            public string TestedBy { get; set; }
            public string TransformerId { get; set; }
            public string Type { get; set; }
            public string VectorGroup { get; set; }
            public string Weather { get; set; }
            public string YearOfMfr { get; set; }
            public string KV1 { get; set; }
            public string KV2 { get; set; }
            public string KV3 { get; set; }
            public string PctRh { get; set; }
            public string Sn { get; set; }
        }


        /// <summary>
        /// Returns the FFreq of each sample in order; a null Sample array throws.
        /// </summary>
        public static double[] GetFrequencyPoints(Sweep Test)
        {
            double[] FrequencyPoints = new double[0];

            FrequencyPoints = Test.Sample.Select(s => s.FFreq).ToList().Select(f => f).ToArray();

            return FrequencyPoints;
        }



        /// <summary>
        /// Returns the base collection type but fills an M5500 collection. A null Sample array
        /// throws.
        /// </summary>
        public static Obsaro.SFRA6DataModel.InstrumentResultCollection ConvertToSFRAInstrumentCollection(
            Sweep oSweepTest)
        {
            InstrumentResultCollectionM5500 oResultCollection = new InstrumentResultCollectionM5500();
            
            
            System.Collections.Generic.List<string> ofFRAsamples = new System.Collections.Generic.List<string>();
            // The lambda captures this counter and increments it after each use, so three samples
            // get indices 0, 1 and 2.
            int ixPointCount = 0;
            oSweepTest.Sample.ToList().ForEach(n =>
            {
                // The values are passed in the order frequency, reference amp and phase, signal
                // amp and phase, impedance amp and phase, with no unit conversion.
                oResultCollection.InstrumentResults
                    .Add(new InstrumentResultM5500(ixPointCount++,
                    n.FFreq,
                    n.FRefAmp,
                    n.FRefPhase,
                    n.FSigAmp,
                    n.FSigPhase,
                    n.FImpAmp,
                    n.FImpPhase));


            });

            // An empty Sample array yields an empty collection, not null.
            return oResultCollection;
        }


    }
}
