/*
 * Reads a help table from an XML file: XmlSerializer turns each MESSAGE element under the TABLE
 * root into a CCHelpText record and collects them in HelpRecords.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Obsaro.ObsaroTestAssistant.util
{
    [XmlRoot("TABLE")]
    public class CCHelpFile
    {
        private List<CCHelpText> m_cHelpRecords = new List<CCHelpText>();

        [XmlElement("MESSAGE")]
        public List<CCHelpText> HelpRecords
        {
            get { return m_cHelpRecords; }
            set { m_cHelpRecords = value; }
        }

        public static CCHelpFile Deserialize(string sFilePath)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(CCHelpFile));
            // The file is opened read-only, and a missing file throws here before any XML is read.
            FileStream fs = new FileStream(sFilePath, FileMode.Open, FileAccess.Read);
            CCHelpFile oHelpfile = (CCHelpFile)serializer.Deserialize(fs);
            fs.Close();

            return oHelpfile;
        }
    }
}
