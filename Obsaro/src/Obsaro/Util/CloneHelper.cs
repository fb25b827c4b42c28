/*
 * Offers three ways to copy an object: a reflective shallow copy, an ICloneable.Clone call cast
 * back to the caller's static type, and a deep copy made by writing the object to XML in a
 * temporary file and reading it back.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;

namespace Obsaro.Util
{
    public static class CloneHelper
    {
        public static T CloneObject<T>(this T obj) where T : class
        {
            if (obj == null) return null;

            // MemberwiseClone is protected on object, so it can only be reached through reflection
            // with NonPublic; the copy is shallow and shares referenced objects.
            MethodInfo inst = obj.GetType().GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
            if (inst != null)
                return (T)inst.Invoke(obj, null);
            return null;
        }
        
        public static T CloneType<T>(this T obj) where T : ICloneable
        {
            // The cast throws if Clone returns an object of a different type.
            return (T)obj.Clone();
        }

        /// <summary>
        /// Clone an object by serializing and deserializing it. Really expensive.
        /// </summary>
        public static object CloneBySerialization(object o)
        {
            // Only members XmlSerializer handles survive the round trip; XmlIgnore properties come
            // back at their defaults.
            XmlSerializer xml = XmlSerializerHelper.GetXmlSerializer(o.GetType(), null);
            
            // Serialize the object to a temp file, careful here!
            string tempFile = Path.GetTempFileName();
            using (FileStream oFile = new FileStream(tempFile, FileMode.Create, FileAccess.Write, FileShare.None, 4096))
            using (StreamWriter sw = new StreamWriter(oFile))
            {
                xml.Serialize(sw, o);
            }

            // Now deserialize it again.
            using (FileStream oFile = new FileStream(tempFile, FileMode.Open, FileAccess.Read, FileShare.None, 4096, FileOptions.DeleteOnClose))
            using (StreamReader sr = new StreamReader(oFile))
            {
                return XmlSerializerHelper.BasicDeserialize(sr, xml);
            }
        }
    }
}
