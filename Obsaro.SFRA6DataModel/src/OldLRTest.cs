/*
 * Reads one legacy per-phase leakage-reactance element through XmlSerializer and turns it into an
 * LRTest. Text attributes are kept as strings, and numeric attributes are parsed to doubles in
 * their setters as the serializer assigns them. ConvertObject then fills three groups on the new
 * object: the results fields, the impedance-comparison fields and the reactance-comparison fields,
 * plus the two average deltas. OldLRPerPhase calls ConvertObject on its A, B and C instances and
 * then stamps each result's phase itself.
 */
using System;
using System.Xml.Serialization;
using CysaRo;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Full per-phase leakage-reactance record: the same results fields as OldLREqTest plus
    /// impedance and reactance comparison values.
    /// </summary>
    public class OldLRTest : Convertible<LRTest>
    {
        /// <summary>
        /// Carries data only from this parameterless overload. It reads the fields as they stand
        /// after deserialization, so calling it before the XML is loaded yields the defaults: empty
        /// strings and double.MinValue.
        /// </summary>
        public override LRTest ConvertObject()
        {
            // The field groups written below are reached straight through LRTest, so this code
            // needs LRTest to supply LRResultsFields, LRImpedanceFields and LRReactanceFields as
            // non-null objects.
            LRTest converted = new LRTest();
            // String-valued fields pass through base-class converters; the doubles are copied as
            // parsed, including double.MinValue for absent attributes.
            converted.LRResultsFields.Current = ConvertCurrent(m_sCurrent);
            converted.LRResultsFields.Voltage = ConvertVoltage(m_sVoltage);
            converted.LRResultsFields.Watts = ConvertWatts(m_sWatts);
            // Pfm has no base-class converter, unlike current, voltage, watts and inductance, so
            // any scaling is whatever the setter's parse produced.
            converted.LRResultsFields.Pfm = m_dPfm;
            converted.LRResultsFields.Inductance = ConvertInductance(m_sInductance);
            converted.LRResultsFields.Resistance = m_dResistance;
            converted.LRResultsFields.Impedance = m_dImpedance;
            converted.LRResultsFields.Reactance = m_dReactance;
            // Note keeps the raw XML text, or empty when the attribute is absent.
            converted.LRResultsFields.Note = m_sNote;
            // BMP, percent and delta values are copied verbatim; nothing is recomputed from
            // impedance or reactance here.
            converted.LRImpedanceFields.BmpImpedance = m_dBmpImpedance;
            converted.LRImpedanceFields.PercentImpedance = m_dPercentImpedance;
            converted.LRImpedanceFields.DeltaBmpImpedance = m_dDeltaBmpImp;
            converted.LRReactanceFields.BmpReactance = m_dBmpReactance;
            converted.LRReactanceFields.PercentReactance = m_dPercentReactance;
            converted.LRReactanceFields.DeltaBmpReactance = m_dDeltaBmpRea;
            // The two average deltas sit directly on LRTest rather than in a field group.
            converted.DeltaAvgImp = m_dDeltaAvgImp;
            converted.DeltaAvgReac = m_dDeltaAvgReac;

            // The phase designation is left as LRTest's default here; OldLRPerPhase overwrites it
            // after this call.
            return converted;
        }

        /// <summary>
        /// Ignores the folder and loaded fields, returning a default LRTest.
        /// </summary>
        public override LRTest ConvertObject(string sExeFolder)
        {
            // The folder argument is not used.
            return new LRTest();
        }

        /// <summary>
        /// Phase is read and written back to XML but is never copied by ConvertObject.
        /// </summary>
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
            // Getters format via Convert.ToString, so an unset value writes out as the text of
            // double.MinValue.
            get { return Convert.ToString(m_dPfm); }
            // Parsing happens once, when the serializer assigns the attribute, so ConvertObject
            // only copies the stored double.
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

        /// <summary>
        /// The six comparison attributes from here down follow the same parse-on-set, format-on-get
        /// pattern and feed LRImpedanceFields and LRReactanceFields.
        /// </summary>
        [XmlAttribute("bmp_impedance")]
        public string BmpImpedance
        {
            get { return Convert.ToString(m_dBmpImpedance); }
            set { m_dBmpImpedance = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("percent_impedance")]
        public string PercentImpedance
        {
            get { return Convert.ToString(m_dPercentImpedance); }
            set { m_dPercentImpedance = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("delta_bmp_impedance")]
        public string DeltaBmpImpedance
        {
            get { return Convert.ToString(m_dDeltaBmpImp); }
            set { m_dDeltaBmpImp = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("bmp_reactance")]
        public string BmpReactance
        {
            get { return Convert.ToString(m_dBmpReactance); }
            set { m_dBmpReactance = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("percent_reactance")]
        public string PercentReactance
        {
            get { return Convert.ToString(m_dPercentReactance); }
            set { m_dPercentReactance = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("delta_bmp_reactance")]
        public string DeltaBmpReactance
        {
            get { return Convert.ToString(m_dDeltaBmpRea); }
            set { m_dDeltaBmpRea = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// The delta_avg attributes feed LRTest.DeltaAvgImp and DeltaAvgReac.
        /// </summary>
        [XmlAttribute("delta_avg_impedance")]
        public string DeltaAvgImp
        {
            get { return Convert.ToString(m_dDeltaAvgImp); }
            set { m_dDeltaAvgImp = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("delta_avg_reactance")]
        public string DeltaAvgReac
        {
            get { return Convert.ToString(m_dDeltaAvgReac); }
            set { m_dDeltaAvgReac = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// String fields start empty, so the converters and Note get an empty string rather than
        /// null when an attribute is absent. They can still get null if null is assigned through a
        /// setter.
        /// </summary>
        string m_sPhase = string.Empty;
        string m_sCurrent = string.Empty;
        string m_sVoltage = string.Empty;
        string m_sWatts = string.Empty;
        /// <summary>
        /// double.MinValue stands for "not recorded" in every double field of this class.
        /// </summary>
        double m_dPfm = double.MinValue;
        string m_sInductance = string.Empty;
        double m_dResistance = double.MinValue;
        double m_dImpedance = double.MinValue;
        double m_dReactance = double.MinValue;
        string m_sNote = string.Empty;
        double m_dBmpImpedance = double.MinValue;
        double m_dPercentImpedance = double.MinValue;
        double m_dDeltaBmpImp = double.MinValue;
        double m_dBmpReactance = double.MinValue;
        double m_dPercentReactance = double.MinValue;
        double m_dDeltaBmpRea = double.MinValue;
        double m_dDeltaAvgImp = double.MinValue;
        double m_dDeltaAvgReac = double.MinValue;
    }
}
