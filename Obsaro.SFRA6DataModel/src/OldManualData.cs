/*
 * Reads the legacy manual-data element and feeds two separate targets. ConvertObject builds a
 * ManualTest from the CG readings and the insulation-resistance instrument details.
 * ConvertGasSpace builds a GasSpaceTest from the two gas readings. A caller that needs both
 * results must call both methods, since neither calls the other. Repeated mi_ir_test and
 * mi_wr_test child elements are collected into lists of OldManualConnection and
 * OldManualWindingResistance.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using CysaRo;

namespace Obsaro.SFRA6DataModel
{
    public class OldManualData : Convertible<ManualTest>
    {
        /// <summary>
        /// Numeric values come from fields parsed at deserialization, so unread attributes pass
        /// through as double.MinValue; the two strings default to empty.
        /// </summary>
        public override ManualTest ConvertObject()
        {
            ManualTest converted = new ManualTest();

            converted.CgVolts = m_dCgVolts;
            converted.CgmOhms = m_dCgmOhms;
            converted.InsulationResistanceMfg = m_sInsulationResistanceMfg;
            converted.InsulationResistanceSerialNum = m_sInsulationResistanceSerialNum;
            return converted;
        }

        public override ManualTest ConvertObject(string sExeFolder)
        {
            return new ManualTest();
        }

        /// <summary>
        /// Does not depend on ConvertObject or on the order of calls. Each call builds a new
        /// GasSpaceTest from the current gas_cg and gas_o2 fields.
        /// </summary>
        public GasSpaceTest ConvertGasSpace()
        {
            GasSpaceTest converted = new GasSpaceTest();
            converted.GasCg = m_dGasCg;
            converted.GasO2 = m_dGasO2;
            return converted;
        }

        [XmlAttribute("gas_cg")]
        public string GasCg
        {
            get { return Convert.ToString(m_dGasCg); }
            set { m_dGasCg = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("gas_o2")]
        public string GasO2
        {
            get { return Convert.ToString(m_dGasO2); }
            set { m_dGasO2 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("cg_volts")]
        public string CgVolts
        {
            get { return Convert.ToString(m_dCgVolts); }
            set { m_dCgVolts = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("cg_mohms")]
        public string CgmOhms
        {
            get { return Convert.ToString(m_dCgmOhms); }
            set { m_dCgmOhms = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("ir_mfr")]
        public string InsulationResistanceMfg
        {
            get { return m_sInsulationResistanceMfg; }
            set { m_sInsulationResistanceMfg = value; }
        }

        [XmlAttribute("ir_sn")]
        public string InsulationResistanceSerialNum
        {
            get { return m_sInsulationResistanceSerialNum; }
            set { m_sInsulationResistanceSerialNum = value; }
        }

        /// <summary>
        /// XmlElement on a list property means each mi_ir_test element directly under this one
        /// becomes one list item, with no wrapping element. If there are no such elements, the list
        /// stays empty as created by its field initializer.
        /// </summary>
        [XmlElement("mi_ir_test")]
        public List<OldManualConnection> ManualConnection
        {
            get { return m_cMConnection; }
            set { m_cMConnection = value; }
        }

        /// <summary>
        /// Uses the same layout as ManualConnection: every mi_wr_test child becomes one
        /// OldManualWindingResistance, in order of appearance.
        /// </summary>
        [XmlElement("mi_wr_test")]
        public List<OldManualWindingResistance> WindingResistance
        {
            get { return m_cWR; }
            set { m_cWR = value; }
        }

        [XmlAttribute("wr_dc_range")]
        public string CurrentRange
        {
            get { return m_sCurrentRange; }
            set { m_sCurrentRange = value; }
        }

        [XmlAttribute("wr_set_id")]
        public string TestSetId
        {
            get { return m_sTestSetId; }
            set { m_sTestSetId = value; }
        }

        double m_dGasCg = double.MinValue;
        double m_dGasO2 = double.MinValue;
        double m_dCgVolts = double.MinValue;
        double m_dCgmOhms = double.MinValue;
        string m_sInsulationResistanceMfg = string.Empty;
        string m_sInsulationResistanceSerialNum = string.Empty;
        string m_sCurrentRange = string.Empty;
        string m_sTestSetId = string.Empty;
        /// <summary>
        /// Both lists are created up front, so code that reads ManualConnection or
        /// WindingResistance after deserializing a file without those elements gets an empty list.
        /// </summary>
        List<OldManualWindingResistance> m_cWR = new List<OldManualWindingResistance>();
        List<OldManualConnection> m_cMConnection = new List<OldManualConnection>();
    }
}
