/*
 * Transformer kinds in older SFRA XML. Because of XmlEnum, XmlSerializer writes and reads the
 * strings "0" to "4" rather than the member names.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.EquipmentModels
{
    public enum TransformerType
    {
        [XmlEnum("0")]
        GSU,
        [XmlEnum("1")]
        TRANS,
        [XmlEnum("2")]
        DIST,
        [XmlEnum("3")]
        FURNACE,
        [XmlEnum("4")]
        UNKNOWN
    }
}
