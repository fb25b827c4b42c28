/*
 * Holds a legacy manual-test record read from XML: gas space readings, vacuum bottle readings,
 * insulation resistance instrument details, rating strings and a list of mi_ir_15_test connection
 * elements. Setters parse numeric attributes into double fields that stay Double.MinValue until
 * set, while text attributes are kept as read. Three conversions split the record. ConvertObject
 * yields a ManualTest carrying the instrument manufacturer and serial number, ConvertGasSpace
 * yields the two gas readings, and ConvertVacuumBottleTest yields the vacuum bottle values. Each
 * one builds a new object from the current field values, so a caller may use them in any order and
 * more than once.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldVRManualData: Convertible<ManualTest>
    {
        /// <summary>
        /// Only the two insulation resistance instrument fields reach the ManualTest; gas and
        /// vacuum values come out through ConvertGasSpace and ConvertVacuumBottleTest instead.
        /// </summary>
        public override ManualTest ConvertObject()
        {
            return new ManualTest
            {
                InsulationResistanceMfg = m_sInsulationResistanceMfg,
                InsulationResistanceSerialNum = m_sInsulationResistanceSerialNum
            };
        }

        /// <summary>
        /// Returns a default ManualTest without reading any field or the folder argument.
        /// </summary>
        public override ManualTest ConvertObject(string sExeFolder)
        {
            return new ManualTest();
        }

        /// <summary>
        /// A gas reading whose attribute was absent from the XML reaches the GasSpaceTest as
        /// Double.MinValue.
        /// </summary>
        public GasSpaceTest ConvertGasSpace()
        {
            return new GasSpaceTest
            {
                GasCg = m_dGasCg,
                GasO2 = m_dGasO2,
            };
        }

        /// <summary>
        /// The vac_ACDC text is the only value converted here, through
        /// ConversionUtil.ConvertToECurrent. The kV, the three current readings and the time pass
        /// through as doubles, and each is Double.MinValue when unset.
        /// </summary>
        public ManualVacuumBottleTest ConvertVacuumBottleTest()
        {
            return new ManualVacuumBottleTest
            {
                VacKv = m_dVacKv,
                VacMa1 = m_dVacMA1,
                VacMa2 = m_dVacMA2,
                VacMa3 = m_dVacMA3,
                VacTime = m_dVacTime,
                VacManufacturer = m_sVacMfr,
                VacSerialNumber = m_sVacSn,
                VacACDC = ConversionUtil.ConvertToECurrent(m_sVacACDC)
            };
        }
        #region Attributes
        /// <summary>
        /// Double.MinValue marks a numeric reading whose attribute has not been read.
        /// </summary>
        private double m_dGasCg = Double.MinValue;
        private double m_dGasO2 = Double.MinValue;
        private double m_dVacKv = Double.MinValue;
        private double m_dVacMA1 = Double.MinValue;
        private double m_dVacMA2 = Double.MinValue;
        private double m_dVacMA3 = Double.MinValue;
        private double m_dVacTime = Double.MinValue;
        private string m_sInsulationResistanceMfg = String.Empty;
        private string m_sInsulationResistanceSerialNum = String.Empty;
        private string m_sNote = String.Empty;
        private string m_sGasCgIRAuto = String.Empty;
        private string m_sGasCgIRMan = String.Empty;
        private string m_sGasO2IRAuto = String.Empty;
        private string m_sGasO2IRMan = String.Empty;
        private string m_sVacMfr = String.Empty;
        private string m_sVacSn = String.Empty;
        private string m_sVacACDC = String.Empty;
        private string m_sVacIR1Auto = String.Empty;
        private string m_sVacIR1Man = String.Empty;
        private string m_sVacIR2Auto = String.Empty;
        private string m_sVacIR2Man = String.Empty;
        private string m_sVacIR3Auto = String.Empty;
        private string m_sVacIR3Man = String.Empty;
        /// <summary>
        /// Holds one OldManualConnection per mi_ir_15_test element; starting it empty gives an
        /// empty list rather than null when the XML has none.
        /// </summary>
        private List<OldManualConnection> m_cMConnection = new List<OldManualConnection>();

        [XmlAttribute("gas_cg")]
        public string GasCg { get { return Convert.ToString(m_dGasCg); } set { m_dGasCg = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("gas_o2")]
        public string GasO2 { get { return Convert.ToString(m_dGasO2); } set { m_dGasO2 = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("ir_mfr")]
        public string InsulationResistanceMfg { get { return m_sInsulationResistanceMfg; } set { m_sInsulationResistanceMfg = value; } }

        [XmlAttribute("ir_sn")]
        public string InsulationResistanceSerialNum { get { return m_sInsulationResistanceSerialNum; } set { m_sInsulationResistanceSerialNum = value; } }

        [XmlAttribute("note")]
        public string Note { get { return m_sNote; } set { m_sNote = value; } }

        [XmlAttribute("gas_cg_IR_auto")]
        public string GasCgIrAuto { get { return m_sGasCgIRAuto; } set { m_sGasCgIRAuto = value; } }

        [XmlAttribute("gas_cg_IR_man")]
        public string GasCgIrMan { get { return m_sGasCgIRMan; } set { m_sGasCgIRMan = value; } }

        [XmlAttribute("gas_o2_IR_auto")]
        public string GasO2IrAuto { get { return m_sGasO2IRAuto; } set { m_sGasO2IRAuto = value; } }

        [XmlAttribute("gas_o2_IR_man")]
        public string GasO2IrMan { get { return m_sGasO2IRMan; } set { m_sGasO2IRMan = value; } }

        /// <summary>
        /// Although named VacMan, this property reads and writes the vac_mfr manufacturer text,
        /// which ConvertVacuumBottleTest passes on as VacManufacturer.
        /// </summary>
        [XmlAttribute("vac_mfr")]
        public string VacMan { get { return m_sVacMfr; } set { m_sVacMfr = value; } }

        [XmlAttribute("vac_sn")]
        public string VacSerialNumber { get { return m_sVacSn; } set { m_sVacSn = value; } }

        [XmlAttribute("vac_kV")]
        public string VacKv { get { return Convert.ToString(m_dVacKv); } set { m_dVacKv = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// Kept as raw text here; it becomes a current type only when ConvertVacuumBottleTest runs.
        /// </summary>
        [XmlAttribute("vac_ACDC")]
        public string VacACDC { get { return m_sVacACDC; } set { m_sVacACDC = value; } }

        [XmlAttribute("vac_mA_1")]
        public string VacMa1 { get { return Convert.ToString(m_dVacMA1); } set { m_dVacMA1 = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("vac_mA_2")]
        public string VacMa2 { get { return Convert.ToString(m_dVacMA2); } set { m_dVacMA2 = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("vac_mA_3")]
        public string VacMa3 { get { return Convert.ToString(m_dVacMA3); } set { m_dVacMA3 = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("vac_time")]
        public string VacTime { get { return Convert.ToString(m_dVacTime); } set { m_dVacTime = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("vac_IR_1_auto")]
        public string VacIR1Auto { get { return m_sVacIR1Auto; } set { m_sVacIR1Auto = value; } }

        [XmlAttribute("vac_IR_1_man")]
        public string VacIR1Man { get { return m_sVacIR1Man; } set { m_sVacIR1Man = value; } }

        [XmlAttribute("vac_IR_2_auto")]
        public string VacIR2Auto { get { return m_sVacIR2Auto; } set { m_sVacIR2Auto = value; } }

        [XmlAttribute("vac_IR_2_man")]
        public string VacIR2Man { get { return m_sVacIR2Man; } set { m_sVacIR2Man = value; } }

        [XmlAttribute("vac_IR_3_auto")]
        public string VacIR3Auto { get { return m_sVacIR3Auto; } set { m_sVacIR3Auto = value; } }

        [XmlAttribute("vac_IR_3_man")]
        public string VacIR3Man { get { return m_sVacIR3Man; } set { m_sVacIR3Man = value; } }

        [XmlElement("mi_ir_15_test")]
        public List<OldManualConnection> ManualConnection { get { return m_cMConnection; } set { m_cMConnection = value; } }
        #endregion
    }
}
