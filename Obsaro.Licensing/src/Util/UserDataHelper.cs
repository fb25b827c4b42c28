using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using LogicNP.CryptoLicensing;

namespace Obsaro.Licensing.Util
{
    /// <summary>
    /// Helper class to serialize and deserialize <see cref="UserData"/> to and from XML.
    /// </summary>
    public class UserDataHelper
    {
        /// <summary>
        /// Deserialize a <see cref="UserData"/> object from XML.
        /// </summary>
        public static UserData FromXMLString(string sXMLString)
        {
            var oReader = new StringReader(sXMLString);
            UserData oUserData = new UserData();
            try
            {
                // The type-only constructor reuses a cached generated serializer, so building one
                // per call does not load a new assembly each time.
                XmlSerializer oSer = new XmlSerializer(typeof(UserData));
                oUserData = (UserData)oSer.Deserialize(oReader);
            }
            catch (Exception err)
            {
                string sError = err.Message;
            }
            return oUserData;
        }

        /// <summary>
        /// Serialize a <see cref="UserData"/> object to XML.
        /// </summary>
        public static string ToXMLString(UserData oUserData)
        {
            // These settings produce a single line of XML with no declaration and no line breaks.
            var oSettings = new XmlWriterSettings();
            oSettings.Indent = false;
            oSettings.OmitXmlDeclaration = true;
            oSettings.NewLineChars = "";
            oSettings.NewLineHandling = NewLineHandling.None;

            var ns = new XmlSerializerNamespaces();
            // An empty prefix and namespace keep XmlSerializer from adding the xmlns:xsi and
            // xmlns:xsd attributes to the root element.
            ns.Add(String.Empty, String.Empty);

            var oBuffer = new StringWriter();
            var oWriter = XmlWriter.Create(oBuffer, oSettings);
            var oSer = new XmlSerializer(typeof(UserData));

            oSer.Serialize(oWriter, oUserData, ns);

            return oBuffer.ToString();
        }
    }
}
