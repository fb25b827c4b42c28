/*
 * Reads the external-reference settings from XML into fields that default to MinValue.
 * ConvertObject then writes them onto an existing ExtRefTestBase, choosing the power factor and
 * the reference type and value from whichever elements were present.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class M4kExtRefTestConfig
    {
        [XmlElement("lineFrequency")]
        public double LineFrequency { get { return m_dLineFrequency; } set { m_dLineFrequency = value; } }

        [XmlElement("maxVoltage")]
        public double MaxVoltage { get { return m_dMaxVoltage; } set { m_dMaxVoltage = value; } }

        [XmlElement("referenceVal")]
        public double ReferenceValue { get { return m_dRefValue; } set { m_dRefValue = value; } }

        [XmlElement("referencePF")]
        public double ReferencePF { get { return m_dRefPF; } set { m_dRefPF = value; } }

        [XmlElement("refType")]
        public int ReferenceType { get { return m_iRefType; } set { m_iRefType = value; } }

        [XmlElement("extCapacitance")]
        public double ExtCapacitance { get { return m_dExtCapacitance; } set { m_dExtCapacitance = value; } }

        [XmlElement("capacitorPF")]
        public double CapacitorPF { get { return m_dCapacitorPF; } set { m_dCapacitorPF = value; } }

        /// <summary>
        /// These MinValue defaults are how ConvertObject tells a missing element from a real value.
        /// </summary>
        private double m_dLineFrequency = double.MinValue;
        private double m_dMaxVoltage = double.MinValue;
        private double m_dRefValue = double.MinValue;
        private double m_dRefPF = double.MinValue;
        private int m_iRefType = int.MinValue;
        private double m_dExtCapacitance = double.MinValue;
        private double m_dCapacitorPF = double.MinValue;

        /// <summary>
        /// Changes the object passed in, and a null argument throws at the first assignment.
        /// MaxVoltage is copied even when it is still MinValue.
        /// </summary>
        public void ConvertObject(ExtRefTestBase oExtRefTestBase)
        {
            oExtRefTestBase.MaxTestkV = MaxVoltage;

            // referencePF takes priority over capacitorPF, so 0.5 and 0.3 give 0.5. If neither is
            // present, ReferencePowerFactor keeps whatever value it already had.
            if (ReferencePF != double.MinValue) oExtRefTestBase.ReferencePowerFactor = ReferencePF;
            else if (CapacitorPF != double.MinValue) oExtRefTestBase.ReferencePowerFactor = CapacitorPF;

            //if RefType is a resistor
            if (ReferenceType == 1)
            {
                // refType 1 means a resistor. The same value is written to both resistance and
                // capacitance, as in each branch below.
                oExtRefTestBase.ExtReferenceType = EExtReferenceType.Resistance;
                oExtRefTestBase.ReferenceResistance = m_dRefValue;
                oExtRefTestBase.ReferenceCapacitance = m_dRefValue;
            }
            //else if RefType is a capacitor
            else if (ReferenceType != int.MinValue)
            {
                // Any refType that is present and not 1, for example 0 or 2, is treated as a
                // capacitor.
                oExtRefTestBase.ExtReferenceType = EExtReferenceType.Capacitance;
                oExtRefTestBase.ReferenceCapacitance = m_dRefValue;
                oExtRefTestBase.ReferenceResistance = m_dRefValue;
            }
            //else is extCapacitor
            else
            {
                // With no refType, the value comes from extCapacitance, so the type is Capacitance.
                oExtRefTestBase.ExtReferenceType = EExtReferenceType.Capacitance;
                // If extCapacitance was also absent, MinValue ends up in both fields.
                oExtRefTestBase.ReferenceCapacitance = m_dExtCapacitance;
                oExtRefTestBase.ReferenceResistance = m_dExtCapacitance;
            }
        }
    }
}
