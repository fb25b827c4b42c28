/*
 * XmlSerializer mapping classes for the children of a Vanguard XML export. The test plan, band
 * settings and test record each bind to an element of the same name under the root. Element names
 * are matched case-sensitively, and several differ from their property names in case, such as
 * "kV1", "sn", "MVA1" and "pctRH". Every value is kept as a string, so any numeric parsing happens
 * where the values are used. Sweep.Data carries a sweep's points as one delimited string, which
 * VanguardXMLModel parses.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel.model.Vanguard.XML
{
    /// <summary>
    /// XmlRoot applies only when this type is serialized on its own; inside Vanguard, the element
    /// name comes from the parent's XmlElement.
    /// </summary>
    [XmlRoot(ElementName = "TestPlan")]
    public class TestPlan
    {
        #region Properties
        [XmlElement(ElementName = "Company")]
        public string Company { get; set; }
        [XmlElement(ElementName = "Mfr")]
        public string Mfr { get; set; }
        [XmlElement(ElementName = "VectorGroup")]
        public string VectorGroup { get; set; }
        [XmlElement(ElementName = "ImpPct")]
        public string ImpPct { get; set; }
        [XmlElement(ElementName = "Designation")]
        public string Designation { get; set; }
        [XmlElement(ElementName = "YearOfMfr")]
        public string YearOfMfr { get; set; }
        /// <summary>
        /// The element name starts with a lower-case k; an element spelled "KV1" would not bind,
        /// and the property would stay null.
        /// </summary>
        [XmlElement(ElementName = "kV1")]
        public string KV1 { get; set; }
        [XmlElement(ElementName = "kV2")]
        public string KV2 { get; set; }
        [XmlElement(ElementName = "kV3")]
        public string KV3 { get; set; }
        [XmlElement(ElementName = "Type")]
        public string Type { get; set; }
        [XmlElement(ElementName = "Substation")]
        public string Substation { get; set; }
        /// <summary>
        /// Lower-case "sn" binds here; other spellings leave Sn null.
        /// </summary>
        [XmlElement(ElementName = "sn")]
        public string Sn { get; set; }
        [XmlElement(ElementName = "MVA1")]
        public string MVA1 { get; set; }
        [XmlElement(ElementName = "MVA2")]
        public string MVA2 { get; set; }
        [XmlElement(ElementName = "MVA3")]
        public string MVA3 { get; set; }
        /// <summary>
        /// The element name ends in upper-case "ID", unlike the JSON TransformerId.
        /// </summary>
        [XmlElement(ElementName = "TransformerID")]
        public string TransformerID { get; set; }
        [XmlElement(ElementName = "DETCpos")]
        public string DETCpos { get; set; }
        [XmlElement(ElementName = "AirTemp")]
        public string AirTemp { get; set; }
        [XmlElement(ElementName = "TapOilTemp")]
        public string TapOilTemp { get; set; }
        [XmlElement(ElementName = "LTCpos")]
        public string LTCpos { get; set; }
        /// <summary>
        /// The element is "pctRH" with a lower-case p, unlike the property name.
        /// </summary>
        [XmlElement(ElementName = "pctRH")]
        public string PctRH { get; set; }
        [XmlElement(ElementName = "TestedBy")]
        public string TestedBy { get; set; }
        [XmlElement(ElementName = "TestDate")]
        public string TestDate { get; set; }
        [XmlElement(ElementName = "Weather")]
        public string Weather { get; set; }
        [XmlElement(ElementName = "OilStatus")]
        public string OilStatus { get; set; }
        [XmlElement(ElementName = "Cooling")]
        public string Cooling { get; set; }
        [XmlElement(ElementName = "Notes")]
        public string Notes { get; set; }
        [XmlElement(ElementName = "MeasurementType")]
        public string MeasurementType { get; set; }
        /// <summary>
        /// Text here, while the JSON model carries it as a number.
        /// </summary>
        [XmlElement(ElementName = "AnalysisType")]
        public string AnalysisType { get; set; }
        /// <summary>
        /// Read from a "version" attribute on the TestPlan element itself, not from a child
        /// element.
        /// </summary>
        [XmlAttribute(AttributeName = "version")]
        public string Version { get; set; }
        #endregion
    }

    [XmlRoot(ElementName = "Band")]
    public class Band
    {
        #region properties
        /// <summary>
        /// Band limits and timing values are kept as unparsed strings.
        /// </summary>
        [XmlElement(ElementName = "StartFreq")]
        public string StartFreq { get; set; }
        [XmlElement(ElementName = "StopFreq")]
        public string StopFreq { get; set; }
        [XmlElement(ElementName = "PointsDecade")]
        public string PointsDecade { get; set; }
        [XmlElement(ElementName = "MinTime")]
        public string MinTime { get; set; }
        [XmlElement(ElementName = "MinCycles")]
        public string MinCycles { get; set; }
        [XmlElement(ElementName = "MinSkipTime")]
        public string MinSkipTime { get; set; }
        [XmlElement(ElementName = "MinSkipCycles")]
        public string MinSkipCycles { get; set; }
        [XmlElement(ElementName = "Mode")]
        public string Mode { get; set; }
        #endregion
    }

    [XmlRoot(ElementName = "BandSettings")]
    public class BandSettings
    {
        #region properties
        /// <summary>
        /// XmlElement on a list means the Band elements sit directly under BandSettings without a
        /// wrapper element; each one becomes one item, in document order.
        /// </summary>
        [XmlElement(ElementName = "Band")]
        public List<Band> Band { get; set; }
        #endregion
    }

    [XmlRoot(ElementName = "Sweep")]
    public class Sweep
    {
        #region properties
        [XmlElement(ElementName = "Name")]
        public string Name { get; set; }
        [XmlElement(ElementName = "Color")]
        public string Color { get; set; }
        /// <summary>
        /// Holds all points of the sweep in one string: records separated by ';' and fields by ','.
        /// ReadVanguardFormattedData and ConvertToSFRAInstrumentCollection parse it.
        /// </summary>
        [XmlElement(ElementName = "Data")]
        public string Data { get; set; }
        #endregion
    }

    [XmlRoot(ElementName = "TestRecord")]
    public class TestRecord
    {
        #region properties
        /// <summary>
        /// Repeated Sweep elements directly under TestRecord bind one item each, in document order.
        /// </summary>
        [XmlElement(ElementName = "Sweep")]
        public List<Sweep> Sweep { get; set; }
        #endregion
    }
}
