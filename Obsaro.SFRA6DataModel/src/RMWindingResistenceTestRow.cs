/*
 * Represents one winding-resistance reading, with its connection label, temperature, measured
 * milliohms, milliohms referred to 25 °C and a correction factor. Every double starts at
 * double.MinValue, which DefaultValue keeps out of the XML until it is set. Copy treats all of
 * this class's own fields as results and leaves the inherited rated and note fields to BasicCopy.
 */
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class RMWindingResistenceTestRow : RatedBaseWithNote, ICopyApparatus<RMWindingResistenceTestRow>
    {
        private string m_sConnection = string.Empty;
        [XmlAttribute("connection")]
        public string Connection
        {
            get { return m_sConnection; }
            set { m_sConnection = value; }
        }

        private double m_dTemp = double.MinValue;
        [XmlAttribute("temperature")]
        [DefaultValue(double.MinValue)]
        public double Temperature
        {
            get { return m_dTemp; }
            set { m_dTemp = value; }
        }

        private double m_dmOhms = double.MinValue;
        [XmlAttribute("mohms")]
        [DefaultValue(double.MinValue)]
        public double mOhms
        {
            get { return m_dmOhms; }
            set { m_dmOhms = value; }
        }

        /// <summary>
        /// Is stored as given. Nothing in this class derives it from mOhms, Temperature or
        /// CorrectionFactor, so callers must keep the three consistent themselves.
        /// </summary>
        private double m_dmOhms25C = double.MinValue;
        [XmlAttribute("mohms25C")]
        [DefaultValue(double.MinValue)]
        public double mOhms25C
        {
            get { return m_dmOhms25C; }
            set { m_dmOhms25C = value; }
        }

        private double m_dCorrectionFactor = double.MinValue;
        [XmlAttribute("corr-fctr")]
        [DefaultValue(double.MinValue)]
        public double CorrectionFactor
        {
            get { return m_dCorrectionFactor; }
            set { m_dCorrectionFactor = value; }
        }

        /// <summary>
        /// Even Connection is copied only with results. Without bIncludeResults, the returned row
        /// has an empty connection and every reading at double.MinValue, and only what BasicCopy
        /// transfers from the base class.
        /// </summary>
        public RMWindingResistenceTestRow Copy(DataModel oModel, bool bIncludeResults)
        {
            RMWindingResistenceTestRow oRow = new RMWindingResistenceTestRow();

            if (bIncludeResults)
            {
                oRow.m_sConnection = this.m_sConnection;
                oRow.m_dTemp = this.m_dTemp;
                oRow.m_dCorrectionFactor = this.m_dCorrectionFactor;
                oRow.m_dmOhms = this.m_dmOhms;
                oRow.m_dmOhms25C = this.m_dmOhms25C;
            }

            BasicCopy(oRow, oModel, bIncludeResults);
            return oRow;
        }
    }
}
