/*
 * Holds licensing settings, at present an alternate license web service address, and saves or
 * loads them as XML through a generic model serializer. Saving reports failure as false and
 * loading falls back to a default instance, so neither call lets an exception reach its caller.
 */
using Obsaro.Licensing.Util;
using Obsaro.Util;
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace Obsaro.Licensing
{
    public class LMConfiguration
    {
        private string m_sAlternateServerURL = string.Empty;

        /// <summary>
        /// Written as the LicenseWebService element; because the default is empty, XmlSerializer
        /// leaves the element out when no address is set.
        /// </summary>
        [XmlElement("LicenseWebService")]
        [DefaultValue("")]
        public string AlternateServerURL
        {
            get
            {
                return m_sAlternateServerURL;
            }
            set
            {
                Uri uri;
                // Only absolute http or https addresses are kept, stored in the normalized
                // AbsoluteUri form; null, relative paths or other schemes such as ftp clear the
                // value instead.
                if (Uri.TryCreate(value, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                {
                    m_sAlternateServerURL = uri.AbsoluteUri;
                }
                else
                {
                    m_sAlternateServerURL = string.Empty;
                }
            }
        }

        private static XMLModelSerializer<LMConfiguration> s_oDataModelSerializer = new XMLModelSerializer<LMConfiguration>();

        public bool Serialize(string sFilePath)
        {
            XMLModelSerializer<LMConfiguration> s_oDataModelSerializer = new XMLModelSerializer<LMConfiguration>();

            try
            {
                s_oDataModelSerializer.Serialize(this, sFilePath);
                return true;
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Reads from the file rather than from this instance: a missing file or any read error
        /// yields a fresh default configuration.
        /// </summary>
        public LMConfiguration Deserialize(string sFilePath)
        {
            LMConfiguration oNewConfig = new LMConfiguration();

            try
            {
                if (File.Exists(sFilePath))
                {
                    oNewConfig = s_oDataModelSerializer.Deserialize(sFilePath);
                }

                return oNewConfig;
            }
            catch (Exception Ex)
            {
                string sMessage = Ex.Message;
                if (Ex.InnerException != null && Ex.InnerException.Message.Length > 0)
                {
                    sMessage += " " + Ex.InnerException.Message;
                }
            }

            return oNewConfig;
        }

    }
}
