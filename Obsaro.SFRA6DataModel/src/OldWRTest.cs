/*
 * Holds one legacy resistance reading row read from XML attributes and converts it into an
 * RMWindingResistenceTestRow. The mohms, mohms25C and corr_fctr values are parsed into doubles on
 * set and default to Double.MinValue, while the connection, rating strings and note stay as text.
 * ConvertObject copies the values across and maps IR_auto and IR_man to the expert and tester
 * ratings through ConversionUtil.ConvertLegacyRating.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldWRTest: Convertible<RMWindingResistenceTestRow>
    {
        #region Attributes
        /// <summary>
        /// Double.MinValue marks a value whose attribute was not read, and ConvertObject passes it
        /// through unchanged.
        /// </summary>
        private double m_dCorrectionFactor = Double.MinValue;
        private string m_sIRAuto = String.Empty;
        private string m_sIRMan = String.Empty;
        private string m_sMsgKeys = String.Empty;
        private string m_sNote = String.Empty;
        private string m_sConnection = String.Empty;
        /// <summary>
        /// Readings are kept as doubles but exposed as strings, because the XML attributes hold
        /// text that obsaro_data.ConvertToDouble parses on set.
        /// </summary>
        private double m_dmOhms = Double.MinValue; 
        private double m_dmOhms25C = Double.MinValue;

        [XmlAttribute("connection")]
        public string Connection { get { return m_sConnection; } set { m_sConnection = value; } }

        [XmlAttribute("mohms")]
        public string mOhms { get { return Convert.ToString(m_dmOhms); } set { m_dmOhms = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("mohms25C")]
        public string mOhms25C { get { return Convert.ToString(m_dmOhms25C); } set { m_dmOhms25C = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("corr_fctr")]
        public string CorrectionFactor { get { return Convert.ToString(m_dCorrectionFactor); } set { m_dCorrectionFactor = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("IR_auto")]
        public string IRAuto { get { return m_sIRAuto; } set { m_sIRAuto = value; } }

        [XmlAttribute("IR_man")]
        public string IRMan { get { return m_sIRMan; } set { m_sIRMan = value; } }

        [XmlAttribute("msg_keys")]
        public string MsgKeys { get { return m_sMsgKeys; } set { m_sMsgKeys = value; } }

        [XmlAttribute("note")]
        public string Note { get { return m_sNote; } set { m_sNote = value; } }
        #endregion

        /// <summary>
        /// Builds a new row on each call from the current fields; an unset resistance or correction
        /// factor reaches the row as Double.MinValue.
        /// </summary>
        public override RMWindingResistenceTestRow ConvertObject()
        {
            return new RMWindingResistenceTestRow()
            {
                Connection = m_sConnection,
                CorrectionFactor = m_dCorrectionFactor,
                ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto),
                TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan),
                mOhms = m_dmOhms,
                mOhms25C = m_dmOhms25C,
                Note = m_sNote
            };
        }

        /// <summary>
        /// Returns a default row without reading any field or the folder argument.
        /// </summary>
        public override RMWindingResistenceTestRow ConvertObject(string sExeFolder)
        {
            return new RMWindingResistenceTestRow();
        }
    }
}
