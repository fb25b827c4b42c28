/*
 * Maps an XML document rooted at Frameworx onto nested classes and parses sweep point text.
 * Deserialize reads a file into the tree (Nameplate, Declare, and Frax → TestRecord → Sweep with
 * band and system details) and returns null on any failure. The two static parsers take a
 * ';'-separated chunk of comma-separated records. ReadFraxFormattedData fills parallel arrays, and
 * ConvertToSFRAInstrumentCollection builds InstrumentResult entries with a dB transfer function.
 * Both ignore the text after the last ';' and turn the radian value in field 6 into degrees.
 */
namespace Obsaro.SFRA6DataModel.model.FRAXModel
{
    using System;
    using System.Linq;
    using Obsaro.Util;
    using System.Xml.Serialization;
    using System.Collections.Generic;


    public class FraxDataModel
    {
        /// <summary>
        /// Parallel arrays: index i in every array describes the same point, and
        /// ReadFraxFormattedData gives all six the same length.
        /// </summary>
        public class FraxPointCollection
        {
            public double[] dfFreq;
            public double[] dfRefAmp;
            public double[] dfRefPhase;
            public double[] dfSigAmp;
            public double[] dfImpAmp;
            public double[] dfSigPhase;
        }

        /// <summary>
        /// Reads the Fax Formatted Data
        /// </summary>
        /// <param name="sChunkofPoints"></param>
        /// <returns></returns>
        public static FraxPointCollection ReadFraxFormattedData(String sChunkofPoints)
        {
            FraxPointCollection oFraxPointCollection = new FraxPointCollection();
            String[] aPoints = sChunkofPoints.Split(new char[] { ';' });
            // The final segment is never parsed. For "a;b;" the split gives three segments and
            // iCount is 2, so a record is read only if a ';' follows it. An empty string gives one
            // segment and zero-length arrays, and a null string throws at the Split call.
            int iCount = aPoints.Count() - 1;

            oFraxPointCollection.dfFreq = new double[iCount];
            oFraxPointCollection.dfImpAmp = new double[iCount];
            oFraxPointCollection.dfRefAmp = new double[iCount];
            oFraxPointCollection.dfRefPhase = new double[iCount];
            oFraxPointCollection.dfSigAmp = new double[iCount];
            oFraxPointCollection.dfSigPhase = new double[iCount];
            for (int i = 0; i < iCount; i++)
            {
                // Each record needs at least seven comma-separated fields because index 6 is read;
                // a shorter record throws IndexOutOfRangeException.
                String[] aResults = aPoints[i].Split(new char[] { ',' });

                oFraxPointCollection.dfFreq[i] = Convert.ToDouble(aResults[0]);
                oFraxPointCollection.dfSigAmp[i] = Convert.ToDouble(aResults[3]);
                oFraxPointCollection.dfImpAmp[i] = Convert.ToDouble(aResults[5]);
                // Radians to degrees: 1.5708 becomes about 90.0.
                oFraxPointCollection.dfSigPhase[i] = Convert.ToDouble(aResults[6]) * 180.0 / Math.PI;
                // The record carries no reference values, so every point gets the constant 1.0 for
                // reference phase and amplitude.
                oFraxPointCollection.dfRefPhase[i] = 1.0;
                oFraxPointCollection.dfRefAmp[i] = 1.0;
            }
            return oFraxPointCollection;
        }

        /// <summary>
        /// Builds one InstrumentResult per ';'-terminated record, numbered from 0 in input order.
        /// Unlike ReadFraxFormattedData it uses TryParse, so an unreadable field becomes 0.0
        /// instead of throwing. A record with fewer than seven fields still throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static InstrumentResultCollection ConvertToSFRAInstrumentCollection(String sChunkofPoints)
        {
            InstrumentResultCollection oIRC = new InstrumentResultCollection();

            // A null chunk returns null rather than an empty collection, and the collection
            // created above is dropped.
            if (sChunkofPoints == null)
            {
                return null;
            }

            String[] sPrintOutBuffer = sChunkofPoints.Split(new char[] { ';' });
            int iCount = sPrintOutBuffer.Count();
            // Stops one short of the segment count, so the text after the last ';' is ignored, as
            // in ReadFraxFormattedData.
            for (int i = 0; i < iCount - 1; i++)
            {
                String[] sPointValues = sPrintOutBuffer[i].Split(new char[] { ',' });

                double dFrequency = 0.0;
                double.TryParse(sPointValues[0], out dFrequency);
                double dSrcAmp = 0.0;
                double.TryParse(sPointValues[1], out dSrcAmp);
                double dMeasAmp = 0.0;
                double.TryParse(sPointValues[2], out dMeasAmp);
                // Field 2 over field 1 in decibels: a measured 0.5 with a source of 1.0 gives
                // 20·log10(0.5) ≈ −6.02. A source of 0, including one that failed to parse, gives
                // infinity for a positive measured value, and NaN when both are 0.
                double dTransferFunct = (20 * Math.Log10(dMeasAmp / dSrcAmp));
                double dSrcPhase = 0.0;
                double.TryParse(sPointValues[3], out dSrcPhase);
                double dMeasPhase = 0.0;
                double.TryParse(sPointValues[4], out dMeasPhase);
                double dSrcImp = 0.0;
                double.TryParse(sPointValues[5], out dSrcImp);
                double dSigPhase = 0.0;
                double.TryParse(sPointValues[6], out dSigPhase);
                // Same radian-to-degree conversion as ReadFraxFormattedData: 3.14159 gives about
                // 180.0.
                double dMeasPhasePhase = (dSigPhase * 180.0 / Math.PI);

                oIRC.InstrumentResults.Add(new InstrumentResult(i, dFrequency, dTransferFunct, dMeasPhasePhase));
            }

            return oIRC;
        }

        /// <summary>
        /// Deserialize from file
        /// </summary>
        /// <param name="sFilePath"></param>
        /// <returns></returns>
        public static Frameworx Deserialize(String sFilePath)
        {
            // Whatever XmlSerializerHelper throws is caught here, so callers see every failure
            // only as a null result.
            try
            {
                return XmlSerializerHelper.DeserializeFromFile<Frameworx>(sFilePath);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// [XmlText] binds Text to the element's character content, while Format and Type come from
        /// attributes on the same element; Time and TestDate below follow the same pattern.
        /// </summary>
        [XmlRoot(ElementName = "Date")]
        public class Date
        {
            [XmlAttribute(AttributeName = "format")]
            public String Format { get; set; }

            [XmlAttribute(AttributeName = "type")]
            public String Type { get; set; }

            [XmlText]
            public String Text { get; set; }
        }

        [XmlRoot(ElementName = "Time")]
        public class Time
        {
            [XmlAttribute(AttributeName = "format")]
            public String Format { get; set; }

            [XmlAttribute(AttributeName = "type")]
            public String Type { get; set; }

            [XmlText]
            public String Text { get; set; }
        }

        [XmlRoot(ElementName = "TestDate")]
        public class TestDate
        {
            [XmlAttribute(AttributeName = "type")]
            public String Type { get; set; }

            [XmlAttribute(AttributeName = "format")]
            public String Format { get; set; }

            [XmlText]
            public String Text { get; set; }
        }

        /// <summary>
        /// Apart from the Date and Time objects, every field is kept as raw element text. Ratings
        /// such as KV1 or MVA1 are therefore not parsed or range-checked during deserialization.
        /// The version comes from an attribute.
        /// </summary>
        [XmlRoot(ElementName = "Nameplate")]
        public class Nameplate
        {
            [XmlElement(ElementName = "Date")]
            public Date Date { get; set; }

            [XmlElement(ElementName = "Time")]
            public Time Time { get; set; }

            [XmlElement(ElementName = "TestDate")]
            public Date TestDate { get; set; }

            [XmlElement(ElementName = "Company")]
            public String Company { get; set; }

            [XmlElement(ElementName = "Location")]
            public String Location { get; set; }

            [XmlElement(ElementName = "Object")]
            public String Object { get; set; }

            [XmlElement(ElementName = "Manufacturer")]
            public String Manufacturer { get; set; }

            [XmlElement(ElementName = "SerialNumber")]
            public String SerialNumber { get; set; }

            [XmlElement(ElementName = "Year")]
            public String Year { get; set; }

            [XmlElement(ElementName = "Phase")]
            public String Phase { get; set; }

            [XmlElement(ElementName = "WindingConfig")]
            public String WindingConfig { get; set; }

            [XmlElement(ElementName = "KV1")]
            public String KV1 { get; set; }

            [XmlElement(ElementName = "KV2")]
            public String KV2 { get; set; }

            [XmlElement(ElementName = "KV3")]
            public String KV3 { get; set; }

            [XmlElement(ElementName = "MVA1")]
            public String MVA1 { get; set; }

            [XmlElement(ElementName = "MVA2")]
            public String MVA2 { get; set; }

            [XmlElement(ElementName = "MVA3")]
            public String MVA3 { get; set; }

            [XmlElement(ElementName = "NLTCPos")]
            public String NLTCPos { get; set; }

            [XmlElement(ElementName = "LTCPos")]
            public String LTCPos { get; set; }

            [XmlElement(ElementName = "Reason")]
            public String Reason { get; set; }

            [XmlElement(ElementName = "Tester")]
            public String Tester { get; set; }

            [XmlElement(ElementName = "Notes")]
            public String Notes { get; set; }

            [XmlElement(ElementName = "ShellCore")]
            public String ShellCore { get; set; }

            [XmlElement(ElementName = "Cooling")]
            public String Cooling { get; set; }

            [XmlElement(ElementName = "AmbientTemp")]
            public String AmbientTemp { get; set; }

            [XmlElement(ElementName = "RH")]
            public String RH { get; set; }

            [XmlElement(ElementName = "Weather")]
            public String Weather { get; set; }

            [XmlElement(ElementName = "TopOilTemp")]
            public String TopOilTemp { get; set; }

            [XmlElement(ElementName = "Impedance")]
            public String Impedance { get; set; }

            [XmlAttribute(AttributeName = "version")]
            public String Version { get; set; }
        }

        [XmlRoot(ElementName = "Declare")]
        public class Declare
        {
            [XmlElement(ElementName = "Properties")]
            public String Properties { get; set; }
        }

        [XmlRoot(ElementName = "Band")]
        public class Band
        {
            [XmlElement(ElementName = "StartFreq")]
            public String StartFreq { get; set; }

            [XmlElement(ElementName = "StopFreq")]
            public String StopFreq { get; set; }

            [XmlElement(ElementName = "PointsDecade")]
            public String PointsDecade { get; set; }

            [XmlElement(ElementName = "MinTime")]
            public String MinTime { get; set; }

            [XmlElement(ElementName = "MinCycles")]
            public String MinCycles { get; set; }

            [XmlElement(ElementName = "MinSkipTime")]
            public String MinSkipTime { get; set; }

            [XmlElement(ElementName = "MinSkipCycles")]
            public String MinSkipCycles { get; set; }

            [XmlElement(ElementName = "Mode")]
            public String Mode { get; set; }
        }

        /// <summary>
        /// Band uses XmlElement on a List, so the Band elements sit directly inside BandSettings
        /// with no wrapper element, and each one becomes a list entry in document order.
        /// </summary>
        [XmlRoot(ElementName = "BandSettings")]
        public class BandSettings
        {
            [XmlElement(ElementName = "Band")]
            public List<Band> Band { get; set; }

            [XmlAttribute(AttributeName = "inverted")]
            public String Inverted { get; set; }
        }

        /// <summary>
        /// Data is kept as one unparsed string; Name, Date, Time and the other scalar fields are
        /// also plain text.
        /// </summary>
        [XmlRoot(ElementName = "Sweep")]
        public class Sweep
        {
            [XmlElement(ElementName = "Name")]
            public String Name { get; set; }

            [XmlElement(ElementName = "Ident")]
            public String Ident { get; set; }

            [XmlElement(ElementName = "Date")]
            public String Date { get; set; }

            [XmlElement(ElementName = "Time")]
            public String Time { get; set; }

            [XmlElement(ElementName = "Color")]
            public String Color { get; set; }

            [XmlElement(ElementName = "Properties")]
            public String Properties { get; set; }

            [XmlElement(ElementName = "BandSettings")]
            public BandSettings BandSettings { get; set; }

            /// <summary>
            /// Inside FraxDataModel the simple name System resolves to the nested class below, not
            /// to the System namespace.
            /// </summary>
            [XmlElement(ElementName = "System")]
            public System System { get; set; }

            [XmlElement(ElementName = "Data")]
            public String Data { get; set; }

            [XmlElement(ElementName = "Width")]
            public String Width { get; set; }
        }

        [XmlRoot(ElementName = "System")]
        public class System
        {
            [XmlElement(ElementName = "Serial")]
            public String Serial { get; set; }

            [XmlElement(ElementName = "CalibrateDate")]
            public String CalibrateDate { get; set; }

            [XmlElement(ElementName = "PCSW")]
            public String PCSW { get; set; }

            [XmlElement(ElementName = "SystemSW")]
            public String SystemSW { get; set; }

            [XmlElement(ElementName = "SystemHW")]
            public String SystemHW { get; set; }

            [XmlElement(ElementName = "SystemFPGA")]
            public String SystemFPGA { get; set; }
        }

        [XmlRoot(ElementName = "TestRecord")]
        public class TestRecord
        {
            [XmlElement(ElementName = "Date")]
            public String Date { get; set; }

            [XmlElement(ElementName = "Time")]
            public String Time { get; set; }

            /// <summary>
            /// Repeated Sweep elements under TestRecord are collected in document order, with no
            /// wrapper element.
            /// </summary>
            [XmlElement(ElementName = "Sweep")]
            public List<Sweep> Sweep { get; set; }
        }

        [XmlRoot(ElementName = "Frax")]
        public class Frax
        {
            [XmlElement(ElementName = "TestRecord")]
            public TestRecord TestRecord { get; set; }
        }

        /// <summary>
        /// Root of the deserialized tree. Implementing ISFRAImportModel lets FraxReader.Read return
        /// it through the shared import interface.
        /// </summary>
        [XmlRoot(ElementName = "Frameworx")]
        public class Frameworx : ISFRAImportModel
        {
            [XmlElement(ElementName = "Nameplate")]
            public Nameplate Nameplate { get; set; }

            [XmlElement(ElementName = "Declare")]
            public Declare Declare { get; set; }

            [XmlElement(ElementName = "Frax")]
            public Frax Frax { get; set; }
        }
    }
}
