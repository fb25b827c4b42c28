/*
 * Root XML model of a Vanguard export, plus the parsers for a sweep's packed point string.
 * Deserialize loads the file through XmlSerializerHelper and turns any exception into null. Both
 * parsers split the string into records on ';' and drop the piece after the last ';', then split
 * each record on ','. ReadVanguardFormattedData fills the arrays of a FraxPointCollection.
 * ConvertToSFRAInstrumentCollection builds InstrumentResultM5500 entries instead. The two read
 * different column positions and handle bad numbers differently.
 */
using Obsaro.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using static Obsaro.SFRA6DataModel.model.FRAXModel.FraxDataModel;
using System.Windows.Forms;

namespace Obsaro.SFRA6DataModel.model.Vanguard.XML
{
    [XmlRoot(ElementName = "Vanguard")]
    public class VanguardXMLModel : ISFRAImportModel
    {
        #region Properties
        [XmlElement(ElementName = "TestPlan")]
        public TestPlan TestPlan { get; set; }
        [XmlElement(ElementName = "BandSettings")]
        public BandSettings BandSettings { get; set; }
        [XmlElement(ElementName = "TestRecord")]
        public TestRecord TestRecord { get; set; }
        #endregion

        #region SERIALIZATION/DESERIALIZATION METHODS
        /// <summary>
        /// Every exception is written to the console and turned into null, so callers have to check
        /// for null rather than catch.
        /// </summary>
        public static VanguardXMLModel Deserialize(string sFilePath)
        {
            try
            {
                return XmlSerializerHelper.DeserializeFromFile<VanguardXMLModel>(sFilePath, null);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return null;
            }

        }
        #endregion

        #region Helper Routines
        /// <summary>
        ///     Frequency,Ref_Mag,Ref_Phase,Sig_Mag,Sig_Phase,Imp_Mag, Imp_Phase
        /// </summary>
        /// <param name="ChunkofPoints"></param>
        /// <returns></returns>
        public static FraxPointCollection ReadVanguardFormattedData(string ChunkofPoints)
        {
            FraxPointCollection PointCollection = new FraxPointCollection();

            // A null string throws here. Example: "1,a,b,c,d,e,f;2,a,b,c,d,e,f;" splits into three
            // pieces, the last one empty, so PointLength is 2. Without a trailing ';', the last
            // real record is dropped. An empty string gives a length of 0 and empty arrays.
            string[] samples = ChunkofPoints.Split(';');
            int PointLength = samples.Count() - 1; //this is how many lines of FRA entries there should be

            PointCollection.dfFreq = new double[PointLength];
            PointCollection.dfImpAmp = new double[PointLength];
            PointCollection.dfRefAmp = new double[PointLength];
            PointCollection.dfRefPhase = new double[PointLength];
            PointCollection.dfSigAmp = new double[PointLength];
            PointCollection.dfSigPhase = new double[PointLength];

            for (int i = 0; i < PointLength; i++)
            {
               string[] ofFRAsamples = samples[i].Split(',');

                // The invariant culture keeps '.' as the decimal separator whatever the machine
                // locale is.
                PointCollection.dfFreq[i] = Convert.ToDouble(ofFRAsamples[0], CultureInfo.InvariantCulture);                      //SWEEP FREQUENCIES
                // Columns 1, 2 and 4 are not read by this parser.
                PointCollection.dfSigAmp[i] = Convert.ToDouble(ofFRAsamples[3], CultureInfo.InvariantCulture);                    //SIG_AMP MAGNITUDE(Refer to Figure 5-1: FRA Signal and Measurement Terminology)
                PointCollection.dfImpAmp[i] = Convert.ToDouble(ofFRAsamples[5], CultureInfo.InvariantCulture);                    //IMPEDANCE
                // Radians to degrees: 3.14159 becomes 180 and 1.5708 becomes 90.
                PointCollection.dfSigPhase[i] = Convert.ToDouble(ofFRAsamples[6], CultureInfo.InvariantCulture) * 180.0 / Math.PI;//SIG_PHASE MAGNITUDE RETURN

                //this is the FRAX phase which we do not need, but these are needed for the UI to display over the interp points that we cut out later
                PointCollection.dfRefPhase[i] = 1;
                // dfImpPhase is never allocated here, so it keeps whatever FraxPointCollection
                // initializes it to.
                PointCollection.dfRefAmp[i] = 1;

            }

            return PointCollection;
        }

        /// <summary>
        /// Unlike ReadVanguardFormattedData, a null string returns null, and an unparseable field
        /// becomes 0 instead of throwing. Records with fewer than seven fields still throw.
        /// </summary>
        public static InstrumentResultCollection ConvertToSFRAInstrumentCollection(string sChunkofPoints)
        {
            InstrumentResultCollectionM5500 oResultCollection = new InstrumentResultCollectionM5500();
            if (sChunkofPoints == null)
                return null;
            string[] samples = sChunkofPoints.Split(';');
            int iPointLength = samples.Count();

            List<string> ofFRAsamples = new List<string>();


            // The same rule applies: the piece after the final ';' is skipped, and the loop index
            // becomes the point index.
            for (int i = 0; i < iPointLength - 1; i++)
            {
                ofFRAsamples = new List<string>(samples[i].Split(','));

                double dSweepFrequency = 0;
                // When TryParse fails it sets the output to 0, so a bad field quietly becomes 0.
                Double.TryParse(ofFRAsamples[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dSweepFrequency);
                double dSigMag = 0;
                Double.TryParse(ofFRAsamples[3], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dSigMag);
                double dImpMag = 0;
                Double.TryParse(ofFRAsamples[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dImpMag);
                double dSigPhase = 0;
                Double.TryParse(ofFRAsamples[4], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dSigPhase);
                double dImpPhase = 0;
                Double.TryParse(ofFRAsamples[2], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dImpPhase);
                double dSigA = 0;
                Double.TryParse(ofFRAsamples[5], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dSigA);
                double dImpA = 0;
                Double.TryParse(ofFRAsamples[6], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dImpA);

                // The constructor receives columns 0 through 6 in column order, the same slots the
                // JSON helper fills with frequency, reference amp and phase, signal amp and phase,
                // and impedance amp and phase. Phases pass through unconverted, with no
                // radian-to-degree step.
                oResultCollection.InstrumentResults
                    .Add(new InstrumentResultM5500(i,
                    dSweepFrequency,
                    dImpMag,
                    dImpPhase,
                    dSigMag,
                    dSigPhase,
                    dSigA,
                    dImpA));
            }

            return oResultCollection;
        }
        #endregion
    }
}
