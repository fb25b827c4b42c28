/*
 * Holds one legacy insulation-resistance connection row, read from an mi_ir_test element, and
 * converts it into a ManualConnection. The four numeric attributes are parsed into doubles when
 * the serializer sets them. The connection text stays raw until ConvertObject hands it to
 * ConversionUtil.ConvertToEInsResConnection. OldManualData keeps a list of these, one per
 * mi_ir_test element.
 */
using System;
using System.Xml.Serialization;
using CysaRo;

namespace Obsaro.SFRA6DataModel
{
    public class OldManualConnection : Convertible<ManualConnection>
    {
        /// <summary>
        /// Only Fields is filled. Values for attributes absent from the XML arrive as
        /// double.MinValue, and an absent connection attribute reaches the enum converter as an
        /// empty string.
        /// </summary>
        public override ManualConnection ConvertObject()
        {
            ManualConnection converted = new ManualConnection();
            converted.Fields.InsulationResistanceVolts = m_dInsulationResistanceVolts;
            converted.Fields.Connection = ConversionUtil.ConvertToEInsResConnection(m_sConnection);
            converted.Fields.InsulationResistanceT1 = m_dInsulationResistanceT1;
            converted.Fields.InsulationResistanceT2 = m_dInsulationResistanceT2;
            converted.Fields.InsulationResistancePi = m_dInsulationResistancePi;
            return converted;
        }

        public override ManualConnection ConvertObject(string sExeFolder)
        {
            return new ManualConnection();
        }

        [XmlAttribute("ir_volts")]
        public string InsulationResistanceVolts
        {
            // Formatting uses the current culture, so the text written back for a value may use a
            // comma decimal separator depending on the machine.
            get { return Convert.ToString(m_dInsulationResistanceVolts); }
            // Parsing happens at deserialization time, so a malformed attribute is handled by
            // obsaro_data.ConvertToDouble, not here.
            set { m_dInsulationResistanceVolts = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("connection")]
        public string Connection
        {
            get { return m_sConnection; }
            set { m_sConnection = value; }
        }

        [XmlAttribute("ir_t1")]
        public string InsulationResistanceT1
        {
            get { return Convert.ToString(m_dInsulationResistanceT1); }
            set { m_dInsulationResistanceT1 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("ir_t2")]
        public string InsulationResistanceT2
        {
            get { return Convert.ToString(m_dInsulationResistanceT2); }
            set { m_dInsulationResistanceT2 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("ir_pi")]
        public string InsulationResistancePi
        {
            get { return Convert.ToString(m_dInsulationResistancePi); }
            set { m_dInsulationResistancePi = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// All four doubles start at double.MinValue, so an unread attribute can be told apart from
        /// a measured zero.
        /// </summary>
        double m_dInsulationResistanceVolts = double.MinValue;
        string m_sConnection = string.Empty;
        double m_dInsulationResistanceT1 = double.MinValue;
        double m_dInsulationResistanceT2 = double.MinValue;
        double m_dInsulationResistancePi = double.MinValue;
    }
}
