/*
 * Measurement type in older SFRA XML. The file text is one less than the code value, so
 * ShortCircuit, which is 2, is written as "1".
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.TestModels
{
    public enum MeasurementType
    {
        [XmlEnum("-1")]
        Undefined,
        [XmlEnum("0")]
        OpenCircuit,
        [XmlEnum("1")]
        ShortCircuit
    }
}
