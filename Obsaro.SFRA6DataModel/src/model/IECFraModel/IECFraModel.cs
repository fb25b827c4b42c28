/*
 * Defines the XML shape of an IEC frequency-response file and the static helpers that move it to
 * and from disk. Deserialize and Serialize wrap the file I/O, write any exception to the console
 * and report failure as null or false, so neither throws. The point helpers work on the
 * MeasurementResult list, whose values stay attribute strings until a helper parses them.
 * IECFraReader and IECFraWriter go through Deserialize and Serialize.
 */
using Obsaro.SFRA6DataModel.model.IECFraModel.Reader;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using Obsaro.Util;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using Obsaro.IO;
using System.Linq;

namespace Obsaro.SFRA6DataModel.model.IECFraModel
{
    public class IECFraModel
    {
        /// <summary>
        /// Serializes to file
        /// </summary>
        /// <param name="sFilePath"></param>
        /// <returns></returns>
        public static bool Serialize(string sFilePath, IECFraFile oIECModel)
        {
            // Any exception from XMLModelSerializer is caught and printed, so the caller sees only
            // false.
            try
            {
                XMLModelSerializer<IECFraFile> oSerializer = new XMLModelSerializer<IECFraFile>();
                oSerializer.Serialize(oIECModel, sFilePath);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Converts the IEC Point Buffer to SFRA Print Out
        /// </summary>
        /// <param name="IECPointBuffer"></param>
        /// <returns></returns>
        public static string ConvertToSFRAPointCollection(List<IECPoint> IECPointBuffer)
        {
            // Produces one line per point with frequency, amplitude and phase separated by commas.
            // Lines are joined with '\n' and there is no trailing newline. Impedance and the
            // reference attributes are left out.
            List<String> Buffer = new List<string>();
            IECPointBuffer.ForEach(n => Buffer.Add(string.Format("{0:F6},{1:F6},{2:F6}", n.Frequency, n.Amplitude, n.Phase)));
            // Aggregate without a seed throws InvalidOperationException on an empty list, so the
            // buffer must hold at least one point.
            return Buffer.Aggregate((a, b) => a + "\n" + b);
        }

        /// <summary>
        /// Gets the IEC Point Frequencies
        /// </summary>
        /// <param name="IECPointBuffer"></param>
        /// <returns></returns>
        public static double[] GetFrequencyPoints(List<IECPoint> IECPointBuffer)
        {
            // One slot per point in list order; the ct counter captured by the lambda tracks the
            // next slot to fill.
            double[] FrequencyList = new double[IECPointBuffer.Count];
            int ct = 0;
            IECPointBuffer.ForEach(q =>
            {
                double dOut = 0.0;
                // Parsed with the invariant culture, so '.' decimals read the same under any locale.
                double.TryParse(q.Frequency, NumberStyles.Float, CultureInfo.InvariantCulture, out dOut);
                // A frequency that fails to parse leaves 0.0 in its slot instead of dropping the
                // point, so indexes stay aligned with the input list.
                FrequencyList[ct++] = dOut;
            });
            return FrequencyList;
        }

        /// <summary>
        /// Deserialize from file
        /// </summary>
        /// <param name="sFilePath"></param>
        /// <returns></returns>
        public static IECFraFile Deserialize(string sFilePath)
        {
            try
            {
                return XmlSerializerHelper.DeserializeFromFile<IECFraFile>(sFilePath);
            }
            catch (Exception ex)
            {
                // The exception text goes to the console, and the null result is what IECFraReader
                // stores as its model.
                Console.WriteLine(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// PhaseCount defaults to "0", so a new file has a Phases value before one is set.
        /// PhaseConfig and TransformerConfig are enums, so XmlSerializer rejects element text that
        /// matches no member, and Deserialize turns that failure into null.
        /// </summary>
        [XmlRoot(ElementName = "Transformer")]
        public class Transformer
        {
            [XmlElement(ElementName = "Date")]
            public string Date { get; set; }

            [XmlElement(ElementName = "Time")]
            public string Time { get; set; }

            [XmlElement(ElementName = "Manufacturer")]
            public string Manufacturer { get; set; }

            [XmlElement(ElementName = "YearManufactured")]
            public string Year { get; set; }

            [XmlElement(ElementName = "SerialNumber")]
            public string SerialNumber { get; set; }

            [XmlElement(ElementName = "Phases")]
            public string PhaseCount { get; set; } = "0";

            [XmlElement(ElementName = "ApparatusType")]
            public string Apparatus { get; set; }

            [XmlElement(ElementName = "PhaseConfiguration")]
            public EPhaseConfiguration PhaseConfig { get; set; }

            [XmlElement(ElementName = "TransformerConfiguration")]
            public EConfiguration TransformerConfig { get; set; }

            [XmlAttribute(AttributeName = "identifier")]
            public string Identifier { get; set; }
        }

        [XmlRoot(ElementName = "MeasureingEquipment")]
        public class MeasureingEquipment
        {
            [XmlAttribute(AttributeName = "manufacturer")]
            public string Manufacturer { get; set; }
            [XmlAttribute(AttributeName = "instrument")]
            public string Instrument { get; set; }
            [XmlAttribute(AttributeName = "serial")]
            public string Serial { get; set; }
        }

        /// <summary>
        /// Written as an OLTC element: its text holds the value, and the from attribute is kept
        /// separately.
        /// </summary>
        public class IECOLTC
        {
            [XmlAttribute(AttributeName = "from")]
            public string From { get; set; }

            [XmlText]
            public string Value { get; set; }
        }

        /// <summary>
        /// PeakVoltage and TestDate are typed, so their text must be a valid xs:double and
        /// xs:dateTime. Anything else makes deserialization fail, and Deserialize returns null.
        /// </summary>
        [XmlRoot(ElementName = "MeasurementSetup")]
        public class MeasurementSetup
        {
            [XmlElement(ElementName = "MeasureingEquipment")]
            public MeasureingEquipment MeasureingEquipment { get; set; }

            [XmlElement(ElementName = "TestIdentifier")]
            public string TestName { get; set; }

            [XmlElement(ElementName = "PeakVoltage")]
            public double PeakVoltage { get; set; }

            [XmlElement(ElementName = "ReferenceTerminal")]
            public string ReferenceTerminal { get; set; }

            [XmlElement(ElementName = "ResponseTerminal")]
            public string ResponseTerminal { get; set; }

            [XmlElement(ElementName = "ConnectedTerminals")]
            public string ConnectedTerminals { get; set; }

            [XmlElement(ElementName = "EarthedTerminals")]
            public string EarthedTerminals { get; set; }

            [XmlElement(ElementName = "OLTC")]
            public IECOLTC OLTC { get; set; }

            [XmlElement(ElementName = "DETC")]
            public string DETC { get; set; }

            [XmlElement(ElementName = "TransformerTemperature")]
            public string TransformerTemperature { get; set; }

            [XmlElement(ElementName = "FluidFilled")]
            public string FluidFilled { get; set; }

            [XmlElement(ElementName = "TestDate")]
            public DateTime TestDate { get; set; }

            [XmlElement(ElementName = "Comments")]
            public string Comments { get; set; }
        }

        /// <summary>
        /// All seven values are attributes of a Point element and stay strings. A malformed number
        /// therefore passes deserialization and only shows up when a helper such as
        /// GetFrequencyPoints parses it.
        /// </summary>
        public class IECPoint
        {
            [XmlAttribute(AttributeName = "frequency")]
            public string Frequency { get; set; }

            [XmlAttribute(AttributeName = "amplitude")]
            public string Amplitude { get; set; }

            [XmlAttribute(AttributeName = "phase")]
            public string Phase { get; set; }

            [XmlAttribute(AttributeName = "impedance")]
            public string Impedance { get; set; }

            [XmlAttribute(AttributeName = "refAmplitude")]
            public string RefAmplitude { get; set; }

            [XmlAttribute(AttributeName = "refPhase")]
            public string RefPhase { get; set; }

            [XmlAttribute(AttributeName = "refImpedance")]
            public string RefImpedance { get; set; }
        }

        /// <summary>
        /// The sections start as new objects, so a new IECFraFile can be filled and serialized
        /// without null checks. XmlArray and XmlArrayItem place the points as Point children inside
        /// one MeasurementResult element. InstrumentPointCount is never read from or written to the
        /// file, so a deserialized file starts with 3.
        /// </summary>
        [XmlRoot(ElementName = "IECFraFile")]
        public class IECFraFile : ISFRAImportModel
        {
            [XmlAttribute(AttributeName = "version")]
            public string Version { get; set; }

            [XmlElement(ElementName = "Transformer")]
            public Transformer Transformer { get; set; } = new Transformer();

            [XmlElement(ElementName = "MeasurementSetup")]
            public MeasurementSetup MeasurementSetup { get; set; } = new MeasurementSetup();

            [XmlArray("MeasurementResult")]
            [XmlArrayItem("Point")]
            public List<IECPoint> MeasurementResult { get; set; } = new List<IECPoint>();

            /// <summary>
            /// Number of Instrument Points
            /// </summary>
            [XmlIgnore]
            public int InstrumentPointCount { get; set; } = 3;
        }
    }
}
