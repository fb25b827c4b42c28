/*
 * Holds auxiliary details of a legacy probe test as XML attributes: free-text manufacturer, serial
 * number, model, probe, units and procedure, plus kV and soak-minutes values that the setters
 * parse to doubles. It has no conversion method; strings are kept as read and numbers are
 * formatted back in the getters.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldEPAux
    {
        private string m_sMfg = string.Empty;

        [XmlAttribute("mfr")]
        public string Mfr
        {
            get
            {
                return m_sMfg;
            }
            set
            {
                m_sMfg = value;
            }
        }

        private string m_sSerialNumber = string.Empty;

        [XmlAttribute("serial_num")]
        public string SerialNumber
        {
            get
            {
                return m_sSerialNumber;
            }
            set
            {
                m_sSerialNumber = value;
            }
        }
        private string m_sModel = string.Empty;

        [XmlAttribute("model")]
        public string Model
        {
            get
            {
                return m_sModel;
            }
            set
            {
                m_sModel = value;
            }
        }

        private string m_sProbe = string.Empty;

        [XmlAttribute("probe")]
        public string Probe
        {
            get
            {
                return m_sProbe;
            }
            set
            {
                m_sProbe = value;
            }
        }

        private string m_sUnits = string.Empty;

        [XmlAttribute("ep_units")]
        public string Units
        {
            get
            {
                return m_sUnits;
            }
            set
            {
                m_sUnits = value;
            }
        }

        private string m_sTestProcedure = string.Empty;

        [XmlAttribute("test_proc")]
        public string TestProcedure
        {
            get
            {
                return m_sTestProcedure;
            }
            set
            {
                m_sTestProcedure = value;
            }
        }
        /// <summary>
        /// Unlike the other backing fields this one is public, so XmlSerializer also maps it as a
        /// child element named m_dKv, alongside the ep_kV attribute; renaming it or making it
        /// private changes the XML shape.
        /// </summary>
        public double m_dKv = double.MinValue;
        [XmlAttribute("ep_kV")]
        public string Kv
        {
            get
            {
                return Convert.ToString(m_dKv);
            }
            set
            {
                m_dKv = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Starts at double.MinValue and keeps it when soak_min is absent; like m_dKv it is public,
        /// so it is mapped as an element as well as through SoakMins.
        /// </summary>
        public double m_dSoakMins = double.MinValue;

        [XmlAttribute("soak_min")]
        public string SoakMins
        {
            get
            {
                return Convert.ToString(m_dSoakMins);
            }
            set
            {
                m_dSoakMins = obsaro_data.ConvertToDouble(value);
            }
        }


    }
}
