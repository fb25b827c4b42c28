/*
 * Builds XmlSerializer instances, caches them under a key made from the target type, the root tag
 * and the extra types, and reads objects through them from files or strings. The file readers also
 * hand the source path to models that implement IFilePathHolder. DeserializeOldXml first reads
 * only the root element's name. When that name matches the old tag, it uses a serializer whose
 * root is overridden to that tag, so one type T reads both layouts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.Util
{
    /// <summary>
    /// XmlSerializer construction (kept per type, since each new serializer with extra types or a
    /// root override builds a new assembly) and reading objects from files and strings.
    /// </summary>
    public static class XmlSerializerHelper
    {
        /// <summary>
        /// The key of each entry is the string built at the top of the private GetXmlSerializer.
        /// Serializers are only ever added, never removed.
        /// </summary>
        private static readonly Dictionary<string, XmlSerializer> s_cSerializers = new Dictionary<string, XmlSerializer>();

        public static XmlSerializer GetXmlSerializer(Type oType, Type[] aoExtraTypes = null)
        {
            return GetXmlSerializer(oType, aoExtraTypes, null);
        }

        private static XmlSerializer GetXmlSerializer(Type oType, Type[] aoExtraTypes, string sRootTag)
        {
            // A null root tag adds nothing after the bar, so a plain type gives "TypeName,
            // Assembly...|". Extra types are appended in the order given. The same extras in
            // another order therefore build and cache a second serializer.
            string sKey = oType.AssemblyQualifiedName + "|" + sRootTag;
            if (aoExtraTypes != null)
            {
                foreach (Type oExtra in aoExtraTypes)
                    sKey += "|" + oExtra.AssemblyQualifiedName;
            }
            // Dictionary is not thread-safe, so the lookup, the construction and the insert all
            // run under one lock. Two threads asking for the same key therefore never build two
            // serializers.
            lock (s_cSerializers)
            {
                XmlSerializer oSerializer;
                if (!s_cSerializers.TryGetValue(sKey, out oSerializer))
                {
                    // The root-override path uses the five-argument constructor with no attribute
                    // overrides and no default namespace. On both paths, null extras become an
                    // empty array.
                    oSerializer = sRootTag != null
                        ? new XmlSerializer(oType, null, aoExtraTypes ?? new Type[0], new XmlRootAttribute(sRootTag), null)
                        : new XmlSerializer(oType, aoExtraTypes ?? new Type[0]);
                    s_cSerializers[sKey] = oSerializer;
                }
                return oSerializer;
            }
        }

        public static object BasicDeserialize(TextReader oReader, XmlSerializer oSerializer)
        {
            return oSerializer.Deserialize(oReader);
        }

        public static T DeserializeFromFile<T>(string sFilePath, Type[] aoExtraTypes = null)
        {
            using (StreamReader oReader = new StreamReader(sFilePath))
            {
                // The serializer is fetched for typeof(T) with the extras of this call. A call
                // that leaves out extra types gets a different cached serializer that lacks them.
                // The path is set only after deserialization has succeeded.
                return WithFilePath((T)BasicDeserialize(oReader, GetXmlSerializer(typeof(T), aoExtraTypes)), sFilePath);
            }
        }

        /// <summary>Models that implement IFilePathHolder are given the path they were read from.</summary>
        private static T WithFilePath<T>(T oModel, string sFilePath)
        {
            if (oModel is IFilePathHolder)
                ((IFilePathHolder)oModel).FilePath = sFilePath;
            return oModel;
        }

        public static T DeserializeFromString<T>(string sXml, Type[] aoExtraTypes = null)
        {
            using (StringReader oReader = new StringReader(sXml))
            {
                return (T)BasicDeserialize(oReader, GetXmlSerializer(typeof(T), aoExtraTypes));
            }
        }

        /// <summary>
        /// Reads T whether the document's root element is T's own or the older sOldRootTag;
        /// bIsOldFormat tells which one it was.
        /// </summary>
        public static T DeserializeOldXml<T>(string sOldRootTag, string sXml, out bool bIsOldFormat)
        {
            string sRoot;
            using (XmlReader oReader = XmlReader.Create(new StringReader(sXml)))
            {
                // MoveToContent skips the declaration, comments and whitespace to reach the root
                // element. Only its local name is taken, so the prefix and the namespace play no
                // part in the check.
                oReader.MoveToContent();
                sRoot = oReader.LocalName;
            }
            // The comparison is ordinal and case-sensitive. Any other root, including an
            // unexpected one, counts as the new format and goes to the default serializer, which
            // then throws InvalidOperationException.
            bIsOldFormat = sRoot == sOldRootTag;
            using (StringReader oReader = new StringReader(sXml))
            {
                // The string is parsed a second time here, from a fresh reader, because the first
                // reader only looked at the root.
                return (T)BasicDeserialize(oReader, GetXmlSerializer(typeof(T), null, bIsOldFormat ? sOldRootTag : null));
            }
        }

        public static T DeserializeOldXmlFromFile<T>(string sOldRootTag, string sFilePath, out bool bIsOldFormat)
        {
            // The whole file is read into memory before parsing.
            return WithFilePath(DeserializeOldXml<T>(sOldRootTag, File.ReadAllText(sFilePath), out bIsOldFormat), sFilePath);
        }
    }
}
