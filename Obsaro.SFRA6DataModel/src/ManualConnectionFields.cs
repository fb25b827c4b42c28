/*
 * Holds the insulation-resistance readings for one manual connection and maps them to XML
 * attributes for XmlSerializer. Every reading starts at double.MinValue, which marks it as not
 * entered. Because DefaultValue names that same value, XmlSerializer leaves unset readings out of
 * the output, and on reading back a missing attribute keeps the initializer's MinValue. Copy
 * builds a new instance that always keeps the connection and takes the four readings only when
 * results are wanted.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class ManualConnectionFields
    {
        #region Private Variables

        /// <summary>
        /// Has no DefaultValue, so the connection attribute is written on every save, even when it
        /// holds the enum's default.
        /// </summary>
        private EInsResConnection m_eConnection;
        private double m_dInsulationResistanceVolts = double.MinValue;
        private double m_dInsulationResistanceT1 = double.MinValue;
        private double m_dInsulationResistanceT2 = double.MinValue;
        private double m_dInsulationResistancePi = double.MinValue;

        #endregion

        #region Record Fields

        [XmlAttribute("connection")]
        public EInsResConnection Connection
        {
            get { return m_eConnection; }
            set { m_eConnection = value; }
        }

        [XmlAttribute("ir-volts")]
        [DefaultValue(double.MinValue)]
        public double InsulationResistanceVolts
        {
            get { return m_dInsulationResistanceVolts; }
            set { m_dInsulationResistanceVolts = value; }
        }

        [XmlAttribute("ir-t1")]
        [DefaultValue(double.MinValue)]
        public double InsulationResistanceT1
        {
            get { return m_dInsulationResistanceT1; }
            set { m_dInsulationResistanceT1 = value; }
        }

        [XmlAttribute("ir-t2")]
        [DefaultValue(double.MinValue)]
        public double InsulationResistanceT2
        {
            get { return m_dInsulationResistanceT2; }
            set { m_dInsulationResistanceT2 = value; }
        }

        [XmlAttribute("ir-pi")]
        [DefaultValue(double.MinValue)]
        public double InsulationResistancePi
        {
            get { return m_dInsulationResistancePi; }
            set { m_dInsulationResistancePi = value; }
        }

        #endregion

        #region Copy

        /// <summary>
        /// Returns a new instance. With bIncludeResults false, its four readings stay at
        /// double.MinValue, exactly as in a freshly created record, so the copy looks like an
        /// unmeasured connection of the same kind.
        /// </summary>
        public ManualConnectionFields Copy(DataModel oModel, bool bIncludeResults)
        {
            ManualConnectionFields oNewManualConnectionFields = new ManualConnectionFields();

            oNewManualConnectionFields.m_eConnection = m_eConnection;

            if (bIncludeResults)
            {
                oNewManualConnectionFields.m_dInsulationResistanceVolts = m_dInsulationResistanceVolts;
                oNewManualConnectionFields.m_dInsulationResistanceT1 = m_dInsulationResistanceT1;
                oNewManualConnectionFields.m_dInsulationResistanceT2 = m_dInsulationResistanceT2;
                oNewManualConnectionFields.m_dInsulationResistancePi = m_dInsulationResistancePi;
            }

            return oNewManualConnectionFields;
        }

        #endregion
    }
}
