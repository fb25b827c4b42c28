/*
 * Maps one legacy XML row onto a HighPotTestRow. Text attributes are kept as strings. Numeric
 * attributes are parsed through obsaro_data.ConvertToDouble when XmlSerializer sets them and are
 * formatted back with Convert.ToString when it writes them. ConvertObject copies every stored
 * value into a new row.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldHPTest : Convertible<HighPotTestRow>
    {
        [XmlAttribute("eng")]
        public string Energize { get { return m_sEnergize; } set { m_sEnergize = value; } }
        [XmlAttribute("gnd")]
        public string Ground { get { return m_sGround; } set { m_sGround = value; } }
        [XmlAttribute("test_kV")]
        public string TestkV { get { return System.Convert.ToString(m_dTestkV); } set { m_dTestkV = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("uAmps")]
        public string uAmps { get { return System.Convert.ToString(m_duAmps); } set { m_duAmps = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("minutes")]
        public string Minutes { get { return System.Convert.ToString(m_dMinutes); } set { m_dMinutes = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("pass_fail")]
        public string PassFail { get { return m_sPassFail; } set { m_sPassFail = value; } }
        [XmlAttribute("note")]
        public string Note { get { return m_sNote; } set { m_sNote = value; } }

        private string m_sEnergize = string.Empty;
        private string m_sGround = string.Empty;
        /// <summary>
        /// Numeric fields start at double.MinValue, so an attribute missing from the XML reaches
        /// the converted row as double.MinValue rather than zero.
        /// </summary>
        private double m_dTestkV = double.MinValue;
        private double m_duAmps = double.MinValue;
        private double m_dMinutes = double.MinValue;
        private string m_sPassFail = string.Empty;
        private string m_sNote = string.Empty;

        public override HighPotTestRow ConvertObject()
        {
            return new HighPotTestRow()
            {
                Ground = m_sGround,
                Energize = m_sEnergize,
                Minutes = m_dMinutes,
                Note = m_sNote,
                PassFail = m_sPassFail,
                TestkV = m_dTestkV,
                uAmps = m_duAmps
            };
        }

        /// <summary>
        /// Returns a row made by the default constructor, independent of this object's attributes
        /// and of sExeFolder.
        /// </summary>
        public override HighPotTestRow ConvertObject(string sExeFolder)
        {
            return new HighPotTestRow();
        }

    }
}
