/*
 * Implements IXmlSerializable for Dictionary so XmlSerializer writes each pair as item, key and
 * value elements. The key and value content comes from serializers for K and V obtained from
 * XmlSerializerHelper. ReadXml reads that same shape back, so the two methods must stay in step.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Obsaro.Util
{
    /// <summary>
    /// A dictionary that XmlSerializer can write and read: one item element a pair, holding a key
    /// and a value element.
    /// </summary>
    [XmlRoot("dictionary")]
    public class SerializableDictionary<K, V> : Dictionary<K, V>, IXmlSerializable
    {
        public XmlSchema GetSchema()
        {
            // No schema is offered; XmlSerializer calls ReadXml and WriteXml directly.
            return null;
        }

        public void ReadXml(XmlReader oReader)
        {
            XmlSerializer oKeySerializer = XmlSerializerHelper.GetXmlSerializer(typeof(K));
            XmlSerializer oValueSerializer = XmlSerializerHelper.GetXmlSerializer(typeof(V));
            // This must be checked before Read, because an empty wrapper element has no end tag
            // for the final ReadEndElement. In that case it returns right after stepping past the
            // element, and the dictionary keeps whatever entries it already had.
            bool bEmpty = oReader.IsEmptyElement;
            oReader.Read();
            if (bEmpty)
                return;
            oReader.MoveToContent();
            // Loops until the wrapper's end tag. MoveToContent skips whitespace between items, so
            // NodeType sees the next element.
            while (oReader.NodeType != XmlNodeType.EndElement)
            {
                oReader.ReadStartElement("item");
                oReader.ReadStartElement("key");
                K oKey = (K)oKeySerializer.Deserialize(oReader);
                oReader.ReadEndElement();
                oReader.ReadStartElement("value");
                V oValue = (V)oValueSerializer.Deserialize(oReader);
                oReader.ReadEndElement();
                // Uses the indexer rather than Add, so a repeated key keeps its last value instead
                // of throwing.
                this[oKey] = oValue;
                oReader.ReadEndElement();
                oReader.MoveToContent();
            }
            // Consumes the wrapper's end tag, leaving the reader just after it.
            oReader.ReadEndElement();
        }

        /// <summary>
        /// Writes only the items, in the dictionary's enumeration order; the wrapper element is
        /// written by the caller.
        /// </summary>
        public void WriteXml(XmlWriter oWriter)
        {
            XmlSerializer oKeySerializer = XmlSerializerHelper.GetXmlSerializer(typeof(K));
            XmlSerializer oValueSerializer = XmlSerializerHelper.GetXmlSerializer(typeof(V));
            foreach (KeyValuePair<K, V> oPair in this)
            {
                oWriter.WriteStartElement("item");
                oWriter.WriteStartElement("key");
                oKeySerializer.Serialize(oWriter, oPair.Key);
                oWriter.WriteEndElement();
                oWriter.WriteStartElement("value");
                oValueSerializer.Serialize(oWriter, oPair.Value);
                oWriter.WriteEndElement();
                oWriter.WriteEndElement();
            }
        }
    }
}
