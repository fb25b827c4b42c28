/*
 * Reads one legacy LR test record from XML attributes and turns it into an LREqTest. Current,
 * voltage, watts and inductance are kept as the raw attribute text and parsed only when
 * ConvertObject runs, through ConvertCurrent, ConvertVoltage, ConvertWatts and ConvertInductance.
 * The other numeric attributes are parsed into doubles as soon as the serializer sets them.
 * Deserialization must finish before ConvertObject is called, because the conversion reads only
 * the backing fields.
 */
using System;
using System.Xml.Serialization;
using CysaRo;

namespace Obsaro.SFRA6DataModel
{
    public class OldLREqTest : Convertible<LREqTest>
    {
        /// <summary>
        /// Copies each backing field into converted.LRResultsFields. A numeric attribute missing
        /// from the XML never reaches its setter, so its field still holds double.MinValue, and
        /// that is the value LRResultsFields receives.
        /// </summary>
        public override LREqTest ConvertObject()
        {
            LREqTest converted = new LREqTest();

            // These four go through per-quantity converters that work on the stored text, so when
            // the attribute is absent those converters see the default empty string.
            converted.LRResultsFields.Current = ConvertCurrent(m_sCurrent);
            converted.LRResultsFields.Voltage = ConvertVoltage(m_sVoltage);
            converted.LRResultsFields.Watts = ConvertWatts(m_sWatts);
            converted.LRResultsFields.Pfm = m_dPfm;
            converted.LRResultsFields.Inductance = ConvertInductance(m_sInductance);
            converted.LRResultsFields.Resistance = m_dResistance;
            converted.LRResultsFields.Impedance = m_dImpedance;
            converted.LRResultsFields.Reactance = m_dReactance;
            converted.LRResultsFields.Note = m_sNote;

            return converted;
        }

        public override LREqTest ConvertObject(string sExeFolder)
        {

            return new LREqTest();
        }

        [XmlAttribute("phase")]
        public string Phase
        {
            get { return m_sPhase; }
            set { m_sPhase = value; }
        }

        [XmlAttribute("current")]
        public string Current
        {
            get { return m_sCurrent; }
            set { m_sCurrent = value; }
        }

        [XmlAttribute("voltage")]
        public string Voltage
        {
            get { return m_sVoltage; }
            set { m_sVoltage = value; }
        }

        [XmlAttribute("watts")]
        public string Watts
        {
            get { return m_sWatts; }
            set { m_sWatts = value; }
        }

        [XmlAttribute("pfm")]
        public string Pfm
        {
            // Convert.ToString formats with the current culture, so writing back 0.5 can produce
            // "0,5" on a machine whose culture uses a comma separator. A value that was never read
            // writes out as the text of double.MinValue.
            get { return Convert.ToString(m_dPfm); }
            set { m_dPfm = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("inductance")]
        public string Inductance
        {
            get { return m_sInductance; }
            set { m_sInductance = value; }
        }

        [XmlAttribute("resistance")]
        public string Resistance
        {
            get { return Convert.ToString(m_dResistance); }
            set { m_dResistance = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("impedance")]
        public string Impedance
        {
            get { return Convert.ToString(m_dImpedance); }
            set { m_dImpedance = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("reactance")]
        public string Reactance
        {
            get { return Convert.ToString(m_dReactance); }
            set { m_dReactance = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("note")]
        public string Note
        {
            get { return m_sNote; }
            set { m_sNote = value; }
        }

        /// <summary>
        /// Strings default to empty and doubles to double.MinValue. These act as "not read"
        /// markers, because XmlSerializer keeps the initializer value when an attribute is absent.
        /// </summary>
        string m_sPhase = string.Empty;
        string m_sCurrent = string.Empty;
        string m_sVoltage = string.Empty;
        string m_sWatts = string.Empty;
        double m_dPfm = double.MinValue;
        string m_sInductance = string.Empty;
        double m_dResistance = double.MinValue;
        double m_dImpedance = double.MinValue;
        double m_dReactance = double.MinValue;
        string m_sNote = string.Empty;
    }
}
