using System;
using System.IO;
using System.Xml.Serialization;

namespace Obsaro.Util
{
    /// <summary>
    /// Serializes an object to and from XML.
    /// </summary>
    public class XMLModelSerializer<T> where T : class
    {
        private XmlSerializer m_oSer;
        private readonly Type[] m_aoExtraTypes;

        public XMLModelSerializer()
        {
        }

        /// <summary>
        /// aoExtraTypes are the derived types the model's members may hold.
        /// </summary>
        public XMLModelSerializer(Type[] aoExtraTypes)
        {
            m_aoExtraTypes = aoExtraTypes;
        }

        /// <summary>
        /// Builds the serializer on first use and keeps it for this instance's lifetime, so the
        /// costly construction happens once per instance.
        /// </summary>
        private void EnsureSerializer()
        {
            if (m_oSer == null)
            {
                m_oSer = XmlSerializerHelper.GetXmlSerializer(typeof(T), m_aoExtraTypes);
            }
        }

        /// <summary>
        /// Deserialize an object from an XML stream.
        /// </summary>
        public T Deserialize(Stream oStream)
        {
            EnsureSerializer();
            return (T)m_oSer.Deserialize(oStream);
        }

        /// <summary>
        /// Deserialize an object from an XML file.
        /// </summary>
        public T Deserialize(string sFilepath)
        {
            FileStream oReader = null;
            try
            {
                oReader = File.OpenRead(sFilepath);
                T oModel = Deserialize(oReader);
                // Models that implement IFilePathHolder are given the path they were read from.
                if (oModel is IFilePathHolder)
                {
                    ((IFilePathHolder)oModel).FilePath = sFilepath;
                }
                return oModel;
            }
            catch (Exception)
            {
                // A missing file, denied access or malformed XML all end here, so callers get null
                // instead of an exception.
                return null;
            }
            finally
            {
                if (oReader != null)
                {
                    oReader.Close();
                }
            }
        }

        /// <summary>
        /// Serialize the object to an XML file.
        /// </summary>
        public bool Serialize(T oModel, string sFilepath)
        {
            EnsureSerializer();

            TextWriter oWriter = null;
            try
            {
                // Creates the file or overwrites an existing one, written as UTF-8.
                oWriter = new StreamWriter(sFilepath);
                m_oSer.Serialize(oWriter, oModel);
                return true;
            }
            catch
            {
                // Any failure is reported to the caller only as false.
                return false;
            }
            finally
            {
                if (oWriter != null)
                {
                    oWriter.Close();
                }
            }
        }
    }
}
