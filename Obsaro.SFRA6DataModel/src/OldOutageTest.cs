/*
 * Converts a legacy outage-conditions XML element into an OutageConditions object. Most attributes
 * are coded strings that ConvertObject maps to enums through the OldNPHelpers converters, one per
 * field. Pressure and winding temperature are parsed to doubles as the serializer sets them, and
 * the out-of-service date string becomes a UTC DateTime. Each field converts independently, so the
 * assignments can run in any order.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldOutageTest : Convertible<OutageConditions>
    {
        [XmlAttribute("outage_cond")]
        public string Conditions { get { return m_sConditions; } set { m_sConditions = value; } }
        [XmlAttribute("rotor")]
        public string Rotor { get { return m_sRotor; } set { m_sRotor = value; } }
        [XmlAttribute("atmosphere")]
        public string Atmosphere { get { return m_sAtmosphere; } set { m_sAtmosphere = value; } }
        [XmlAttribute("pressure_units")]
        public string PressureUnits { get { return m_sPressureUnits; } set { m_sPressureUnits = value; } }
        [XmlAttribute("duty")]
        public string Duty { get { return m_sDuty; } set { m_sDuty = value; } }
        /// <summary>
        /// Pressure is stored as a bare number; its unit lives separately in pressure_units and is
        /// mapped to an enum only at conversion.
        /// </summary>
        [XmlAttribute("pressure")]
        public string Pressure { get { return System.Convert.ToString(m_dPressure); } set { m_dPressure = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("winding_temp")]
        public string WindingTemp { get { return System.Convert.ToString(m_dWindingTemp); } set { m_dWindingTemp = obsaro_data.ConvertToDouble(value); } }
        [XmlAttribute("out_of_service_date")]
        public string OutageDate { get { return m_sOutageDate; } set { m_sOutageDate = value; } }

        private string m_sConditions = string.Empty;
        private string m_sRotor = string.Empty;
        private string m_sAtmosphere = string.Empty;
        private string m_sPressureUnits = string.Empty;
        private string m_sDuty = string.Empty;
        private string m_sOutageDate = string.Empty;
        /// <summary>
        /// Both start at double.MinValue, so an absent pressure or winding temperature passes
        /// through to OutageConditions unchanged.
        /// </summary>
        private double m_dPressure = double.MinValue;
        private double m_dWindingTemp = double.MinValue;

        public override OutageConditions ConvertObject()
        {
            return new OutageConditions()
            {
                Conditions = OldNPHelpers.ConvertToEOutageConditions(m_sConditions),
                Pressure = m_dPressure,
                PressureUnits = OldNPHelpers.ConvertToEPressureUnits(m_sPressureUnits),
                OutageDate_UTC = ConvertDateStrings_To_DateTime_UTC(m_sOutageDate, ""),
                RotorState = OldNPHelpers.ConvertToERotorState(m_sRotor),
                WindingTemp = m_dWindingTemp,
                Atmosphere = OldNPHelpers.ConvertToEAtmosphereForTest(m_sAtmosphere),
                Duty = OldNPHelpers.ConvertToEDuty(m_sDuty)
            };
        }

        /// <summary>
        /// Yields a default OutageConditions without reading the stored attributes.
        /// </summary>
        public override OutageConditions ConvertObject(string sExeFolder)
        {
            return new OutageConditions();
        }
    }
}
