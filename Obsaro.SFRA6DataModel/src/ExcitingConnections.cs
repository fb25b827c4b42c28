/*
 * Records how a winding is excited for testing: six free-text connection labels, one general
 * circuit description, three circuit descriptions each for the M4, M7 single and M7 dual layouts,
 * and a rated voltage. Every value is an XML attribute on one element, and Copy duplicates them
 * field by field into a new object.
 */
using System.Xml.Serialization;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
    public class ExcitingConnections
    {
        /// <summary>
        /// Connection labels default to empty strings rather than null, so all six attributes are
        /// written even when no label was entered.
        /// </summary>
        private string m_sConnection1 = string.Empty;
        private string m_sConnection2 = string.Empty;
        private string m_sConnection3 = string.Empty;
        private string m_sConnection4 = string.Empty;
        private string m_sConnection5 = string.Empty;
        private string m_sConnection6 = string.Empty;
        /// <summary>
        /// The general description starts at NullValue, while each M4 and M7 description starts at
        /// WyeGround, so a new object already has a concrete value for all nine of those.
        /// </summary>
        private ECircuitDescription m_eCircuitDescription = ECircuitDescription.NullValue;
        private ECircuitDescription m_eM4CircuitDescription1 = ECircuitDescription.WyeGround;
        private ECircuitDescription m_eM4CircuitDescription2 = ECircuitDescription.WyeGround;
        private ECircuitDescription m_eM4CircuitDescription3 = ECircuitDescription.WyeGround;
        private ECircuitDescription m_eM7SingleCircuitDescription1 = ECircuitDescription.WyeGround;
        private ECircuitDescription m_eM7SingleCircuitDescription2 = ECircuitDescription.WyeGround;
        private ECircuitDescription m_eM7SingleCircuitDescription3 = ECircuitDescription.WyeGround;
        private ECircuitDescription m_eM7DualCircuitDescription1 = ECircuitDescription.WyeGround;
        private ECircuitDescription m_eM7DualCircuitDescription2 = ECircuitDescription.WyeGround;
        private ECircuitDescription m_eM7DualCircuitDescription3 = ECircuitDescription.WyeGround;
        /// <summary>
        /// double.MinValue stands for no rating entered. The property has no DefaultValue
        /// attribute, so XmlSerializer writes this value out as a number like any other.
        /// </summary>
        private double m_dRatedVolts = double.MinValue;
        
        #region public members

        [XmlAttribute("conn-1")]
        public string Connection1 { get { return m_sConnection1; } set { m_sConnection1 = value; } }

        [XmlAttribute("conn-2")]
        public string Connection2 { get { return m_sConnection2; } set { m_sConnection2 = value; } }

        [XmlAttribute("conn-3")]
        public string Connection3 { get { return m_sConnection3; } set { m_sConnection3 = value; } }

        [XmlAttribute("conn-4")]
        public string Connection4 { get { return m_sConnection4; } set { m_sConnection4 = value; } }

        [XmlAttribute("conn-5")]
        public string Connection5 { get { return m_sConnection5; } set { m_sConnection5 = value; } }

        [XmlAttribute("conn-6")]
        public string Connection6 { get { return m_sConnection6; } set { m_sConnection6 = value; } }

        /// <summary>
        /// Enum attributes are written with the enum member name; loading text that matches no
        /// member makes deserialization fail.
        /// </summary>
        [XmlAttribute("circuit-description")]
        public ECircuitDescription CircuitDescription { get { return m_eCircuitDescription; } set { m_eCircuitDescription = value; } }

        /// <summary>
        /// The three numbered descriptions per layout are independent values; nothing in this class
        /// keeps them in step with CircuitDescription.
        /// </summary>
        [XmlAttribute("m4-circuit-description1")]
        public ECircuitDescription M4CircuitDescription1 { get { return m_eM4CircuitDescription1; } set { m_eM4CircuitDescription1 = value; } }

        [XmlAttribute("m4-circuit-description2")]
        public ECircuitDescription M4CircuitDescription2 { get { return m_eM4CircuitDescription2; } set { m_eM4CircuitDescription2 = value; } }

        [XmlAttribute("m4-circuit-description3")]
        public ECircuitDescription M4CircuitDescription3 { get { return m_eM4CircuitDescription3; } set { m_eM4CircuitDescription3 = value; } }

        /// <summary>
        /// M7 has separate single and dual sets of three descriptions each, saved under distinct
        /// attribute names.
        /// </summary>
        [XmlAttribute("m7single-circuit-description1")]
        public ECircuitDescription M7SingleCircuitDescription1 { get { return m_eM7SingleCircuitDescription1; } set { m_eM7SingleCircuitDescription1 = value; } }

        [XmlAttribute("m7single-circuit-description2")]
        public ECircuitDescription M7SingleCircuitDescription2 { get { return m_eM7SingleCircuitDescription2; } set { m_eM7SingleCircuitDescription2 = value; } }

        [XmlAttribute("m7single-circuit-description3")]
        public ECircuitDescription M7SingleCircuitDescription3 { get { return m_eM7SingleCircuitDescription3; } set { m_eM7SingleCircuitDescription3 = value; } }


        [XmlAttribute("m7dual-circuit-description1")]
        public ECircuitDescription M7DualCircuitDescription1 { get { return m_eM7DualCircuitDescription1; } set { m_eM7DualCircuitDescription1 = value; } }

        [XmlAttribute("m7dual-circuit-description2")]
        public ECircuitDescription M7DualCircuitDescription2 { get { return m_eM7DualCircuitDescription2; } set { m_eM7DualCircuitDescription2 = value; } }

        [XmlAttribute("m7dual-circuit-description3")]
        public ECircuitDescription M7DualCircuitDescription3 { get { return m_eM7DualCircuitDescription3; } set { m_eM7DualCircuitDescription3 = value; } }

        [XmlAttribute("rated-volts")]
        public double RatedVolts { get { return m_dRatedVolts; } set { m_dRatedVolts = value; } }

        #endregion

        /// <summary>
        /// Builds an independent duplicate by overwriting every default of the new object. Strings
        /// are immutable and the other members are value types, so changing either object
        /// afterwards never affects the other.
        /// </summary>
        public ExcitingConnections Copy(DataModel oModel)
        {
            ExcitingConnections oExConns = new ExcitingConnections();
            oExConns.m_sConnection1 = m_sConnection1;
            oExConns.m_sConnection2 = m_sConnection2;
            oExConns.m_sConnection3 = m_sConnection3;
            oExConns.m_sConnection4 = m_sConnection4;
            oExConns.m_sConnection5 = m_sConnection5;
            oExConns.m_sConnection6 = m_sConnection6;
            oExConns.m_eCircuitDescription = m_eCircuitDescription;
            oExConns.m_eM4CircuitDescription1 = m_eM4CircuitDescription1;
            oExConns.m_eM4CircuitDescription2 = m_eM4CircuitDescription2;
            oExConns.m_eM4CircuitDescription3 = m_eM4CircuitDescription3;
            oExConns.m_eM7SingleCircuitDescription1 = m_eM7SingleCircuitDescription1;
            oExConns.m_eM7SingleCircuitDescription2 = m_eM7SingleCircuitDescription2;
            oExConns.m_eM7SingleCircuitDescription3 = m_eM7SingleCircuitDescription3;
            oExConns.m_eM7DualCircuitDescription1 = m_eM7DualCircuitDescription1;
            oExConns.m_eM7DualCircuitDescription2 = m_eM7DualCircuitDescription2;
            oExConns.m_eM7DualCircuitDescription3 = m_eM7DualCircuitDescription3;
            // RatedVolts goes through its plain property, which stores straight into the field, so
            // the effect matches the direct field copies above.
            oExConns.RatedVolts = RatedVolts;
            return oExConns;
        }
    }
}
