/*
 * Oil level in older SFRA XML. The file text is one less than the code value, so Absent, which is
 * 3, is written as "2".
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.TestModels
{
    public enum OilLevel
    {
        [XmlEnum("-1")]
        Undefined,
        [XmlEnum("0")]
        Full,
        [XmlEnum("1")]
        Partial,
        [XmlEnum("2")]
        Absent
    }
}
