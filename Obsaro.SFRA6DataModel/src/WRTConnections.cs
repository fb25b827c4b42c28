using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Holds the lead connections, circuit descriptions and rated voltage read from a 'MEAS' or
    /// 'UI1' sequence. Every connection string starts empty and every circuit description starts
    /// Undefined, so a sequence that is never read leaves known defaults rather than nulls.
    /// </summary>
    public class WRTConnections
    {
        /// <summary>
        /// Connection1 from a 'MEAS' sequence (first in the DTA).
        /// This value defines the Output Lead to NOT use for comparing results (swept frequency analysis).
        /// </summary>
        [XmlAttribute("conn-1")]
        public string Connection1
        {
            get { return m_sConnection1; }
            set { m_sConnection1 = value; }
        }

        /// <summary>
        /// Connection2 from a 'MEAS' sequence (first in the DTA).
        /// This value defines the Measure Lead to NOT use for comparing results (swept frequency analysis).
        /// </summary>
        [XmlAttribute("conn-2")]
        public string Connection2
        {
            get { return m_sConnection2; }
            set { m_sConnection2 = value; }
        }

        /// <summary>
        /// Connection3 from a 'MEAS' sequence (first in the DTA).
        /// This value defines how to connect/configure the guard to achieve the desired measurement.
        /// </summary>
        [XmlAttribute("conn-3")]
        public string Connection3
        {
            get { return m_sConnection3; }
            set { m_sConnection3 = value; }
        }

        /// <summary>
        /// Connection4 from a 'MEAS' sequence (first in the DTA).
        /// This value defines how to connect/configure the ground to achieve the desired measurement.
        /// </summary>
        [XmlAttribute("conn-4")]
        public string Connection4
        {
            get { return m_sConnection4; }
            set { m_sConnection4 = value; }
        }

        /// <summary>
        /// Connection5 from a 'MEAS' sequence
        /// This value defines how to connect/configure the Output Lead to make a test onto a winding or group of windings.
        /// </summary>
        [XmlAttribute("conn-5")]
        public string Connection5
        {
            get { return m_sConnection5; }
            set { m_sConnection5 = value; }
        }

        /// <summary>
        /// Connection6 from a 'MEAS' sequence
        /// This value defines how to connect/configure the Guard to make a test onto a winding or group of windings.
        /// </summary>
        [XmlAttribute("conn-6")]
        public string Connection6
        {
            get { return m_sConnection6; }
            set { m_sConnection6 = value; }
        }

        /// <summary>
        /// CircuitDescription1 from a 'MEAS' sequence.
        /// This value defines the Output Lead to NOT use for comparing results (swept frequency analysis).
        /// </summary>
        [XmlAttribute("circuit-description-1")]
        public ECircuitDescription CircuitDescription1
        {
            get { return m_eCircuitDescription1; }
            set { m_eCircuitDescription1 = value; }
        }

        /// <summary>
        /// CircuitDescription2 from a 'MEAS' sequence.
        /// This value defines the Measure Lead to NOT use for comparing results (swept frequency analysis).
        /// </summary>
        [XmlAttribute("circuit-description-2")]
        public ECircuitDescription CircuitDescription2
        {
            get { return m_eCircuitDescription2; }
            set { m_eCircuitDescription2 = value; }
        }

        /// <summary>
        /// CircuitDescription3 from a 'MEAS' sequence.
        /// This value defines the Guard used for the measurement for a pair of terminals.
        /// </summary>
        [XmlAttribute("circuit-description-3")]
        public ECircuitDescription CircuitDescription3
        {
            get { return m_eCircuitDescription3; }
            set { m_eCircuitDescription3 = value; }
        }

        /// <summary>
        /// RatedVolts from a 'UI1' sequence. (This field may not be present in every DTA).
        /// </summary>
        [XmlAttribute("rated-volts")]
        public double RatedVolts
        {
            get { return m_dRatedVolts; }
            set { m_dRatedVolts = value; }
        }

        /// <summary>
        /// This property is used internally and it is not part of the XML.
        /// It is used to keep track of winding type (unknown, with arc or without arc), determined from information in XTC files,
        /// with the purpose of giving a more accurate status for test 'Overall Tests'. This property provides no benefit when used
        /// with WRT files only.
        /// </summary>
        [XmlIgnore]
        public EWindingType HVWindingType
        {
            get { return m_eHVWindingType; }
            set { m_eHVWindingType = value; }
        }

        /// <summary>
        /// This property is used internally and it is not part of the XML.
        /// It is used to keep track of winding type (unknown, with arc or without arc), determined from information in XTC files,
        /// with the purpose of giving a more accurate status for test 'Overall Tests'. This property provides no benefit when used
        /// with WRT files only.
        /// </summary>
        [XmlIgnore]
        public EWindingType LVWindingType
        {
            get { return m_eLVWindingType; }
            set { m_eLVWindingType = value; }
        }

        /// <summary>
        /// This property is used internally and it is not part of the XML.
        /// It is used to keep track of winding type (unknown, with arc or without arc), determined from information in XTC files,
        /// with the purpose of giving a more accurate status for test 'Overall Tests'. This property provides no benefit when used
        /// with WRT files only.
        /// </summary>
        [XmlIgnore]
        public EWindingType TVWindingType
        {
            get { return m_eTVWindingType; }
            set { m_eTVWindingType = value; }
        }


        /// <summary>
        /// These three winding types are never serialized and never copied by Copy, so a copy
        /// always holds the enum's default value until it is set again from XTC information.
        /// </summary>
        private EWindingType m_eHVWindingType;
        private EWindingType m_eLVWindingType;
        private EWindingType m_eTVWindingType;

        private string m_sConnection1 = String.Empty;
        private string m_sConnection2 = String.Empty;
        private string m_sConnection3 = String.Empty;
        private string m_sConnection4 = String.Empty;
        private string m_sConnection5 = String.Empty;
        private string m_sConnection6 = String.Empty;
        private ECircuitDescription m_eCircuitDescription1 = ECircuitDescription.Undefined;
        private ECircuitDescription m_eCircuitDescription2 = ECircuitDescription.Undefined;
        private ECircuitDescription m_eCircuitDescription3 = ECircuitDescription.Undefined;
        /// <summary>
        /// Double.MinValue marks "not read", because RatedVolts may be missing from a DTA. Any code
        /// that uses this value must test for the marker before doing arithmetic.
        /// </summary>
        private double m_dRatedVolts = Double.MinValue;

        public WRTConnections()
        {
        }

        #region Utility

        /// <summary>
        /// Copies the serialized fields only. The [XmlIgnore] winding types are left at their
        /// defaults, which matches a copy that went through XML and back.
        /// </summary>
        public WRTConnections Copy()
        {
            WRTConnections oCopy = new WRTConnections();
            oCopy.m_sConnection1 = m_sConnection1;
            oCopy.m_sConnection2 = m_sConnection2;
            oCopy.m_sConnection3 = m_sConnection3;
            oCopy.m_sConnection4 = m_sConnection4;
            oCopy.m_sConnection5 = m_sConnection5;
            oCopy.m_sConnection6 = m_sConnection6;
            oCopy.m_eCircuitDescription1 = m_eCircuitDescription1;
            oCopy.m_eCircuitDescription2 = m_eCircuitDescription2;
            oCopy.m_eCircuitDescription3 = m_eCircuitDescription3;
            // RatedVolts is copied through the property while the other fields go straight to the
            // backing field. The result is the same because the setter only assigns.
            oCopy.RatedVolts = RatedVolts;

            return oCopy;
        }

        #endregion
    }
}
