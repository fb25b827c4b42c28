/*
 * Acquisition methods in older SFRA XML. The XmlEnum text is one less than each member's integer
 * value, so ExpandedRange is 6 in code but "5" in the file.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.TestModels
{
    public enum AcquisitionMethod
    {
        /// <summary>
        /// Undefined is 0 in code, so a default value serializes as "-1".
        /// </summary>
        [XmlEnum("-1")]
        Undefined,
        [XmlEnum("0")]
        SFRA1250,
        [XmlEnum("1")]
        FastSweep,
        [XmlEnum("2")]
        ShortCircuit,
        [XmlEnum("3")]
        Euro1850,
        [XmlEnum("4")]
        UserHighLowStep,
        [XmlEnum("5")]
        ExpandedRange,
    }
}
