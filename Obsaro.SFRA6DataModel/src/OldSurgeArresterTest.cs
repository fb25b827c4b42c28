/*
 * Deserializes a legacy surge arrester element and converts it into a SurgeArresterTest. The
 * serial number and note pass straight through. The test mode string becomes the M4 circuit
 * description through the base-class converter. The two legacy rating strings go through
 * ConversionUtil, and the nested iwc_data element is converted by its own ConvertObject. Numeric
 * attributes are parsed to doubles on assignment, so conversion only copies them.
 */
using System;
using System.Xml.Serialization;
using CysaRo;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Legacy surge arrester test. The message keys attribute is read but not converted.
    /// </summary>
    public class OldSurgeArresterTest : Convertible<SurgeArresterTest>
    {
        public override SurgeArresterTest ConvertObject()
        {
            SurgeArresterTest converted = new SurgeArresterTest();
            converted.SerialNumber = m_sSerialNumber;
            // The test mode string becomes the M4 circuit description through the base-class
            // converter.
            converted.M4CircuitDescription = ConvertM4CircuitDescription(m_sTestMode);
            // These three values are copied as stored, with double.MinValue where the attribute
            // was absent.
            converted.TestkV = m_dTestkV;
            converted.mA = m_dmA;
            converted.Watts = m_dWatts;
            // IR_auto becomes the expert-system rating and IR_man becomes the tester rating. When
            // an attribute is absent, ConversionUtil receives an empty string.
            converted.ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto);
            converted.TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan);
            converted.Note = m_sNote;
            // Goes through the property, so a null assigned to IwcData would throw here.
            converted.IwcData = this.IwcData.ConvertObject();
            return converted;
        }

        /// <summary>
        /// Returns a default SurgeArresterTest, ignoring loaded data.
        /// </summary>
        public override SurgeArresterTest ConvertObject(string sExeFolder)
        {
            // The folder argument and all loaded values are unused.
            return new SurgeArresterTest();
        }

        [XmlAttribute("sa_serial_num")]
        public string SerialNumber
        {
            get { return m_sSerialNumber; }
            set { m_sSerialNumber = value; }
        }

        /// <summary>
        /// Its text is passed unchanged to ConvertM4CircuitDescription in ConvertObject.
        /// </summary>
        [XmlAttribute("test_mode")]
        public string TestMode
        {
            get { return m_sTestMode; }
            set { m_sTestMode = value; }
        }

        [XmlAttribute("test_kV")]
        public string TestkV
        {
            get { return Convert.ToString(m_dTestkV); }
            set { m_dTestkV = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("mA")]
        public string mA
        {
            get { return Convert.ToString(m_dmA); }
            set { m_dmA = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("watts")]
        public string Watts
        {
            get { return Convert.ToString(m_dWatts); }
            set { m_dWatts = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("IR_auto")]
        public string IRAuto
        {
            get { return m_sIRAuto; }
            set { m_sIRAuto = value; }
        }

        [XmlAttribute("IR_man")]
        public string IRMan
        {
            get { return m_sIRMan; }
            set { m_sIRMan = value; }
        }

        [XmlAttribute("msg_keys")]
        public string MsgKeys
        {
            get { return m_sMsgKeys; }
            set { m_sMsgKeys = value; }
        }

        [XmlAttribute("note")]
        public string Note
        {
            get { return m_sNote; }
            set { m_sNote = value; }
        }

        [XmlElement("iwc_data")]
        public OldIwcData IwcData
        {
            get { return m_oIwcData; }
            set { m_oIwcData = value; }
        }

        /// <summary>
        /// String fields default to empty, so ConversionUtil and the converters receive empty text
        /// rather than null when an attribute is missing from the XML.
        /// </summary>
        string m_sSerialNumber = string.Empty;
        string m_sTestMode = string.Empty;
        /// <summary>
        /// double.MinValue marks values absent from the XML.
        /// </summary>
        double m_dTestkV = double.MinValue;
        double m_dmA = double.MinValue;
        double m_dWatts = double.MinValue;
        string m_sIRAuto = string.Empty;
        string m_sIRMan = string.Empty;
        string m_sMsgKeys = string.Empty;
        string m_sNote = string.Empty;
        /// <summary>
        /// Default keeps conversion working when iwc_data is missing.
        /// </summary>
        OldIwcData m_oIwcData = new OldIwcData();
    }
}
