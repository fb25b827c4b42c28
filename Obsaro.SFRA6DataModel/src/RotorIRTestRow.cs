/*
 * Represents the single reading of a rotor insulation-resistance test: connection, test voltage,
 * correction factor, and megohms both raw and at 20 °C. Doubles use double.MinValue with a
 * matching DefaultValue, so unset values are left out of the XML. The correction-factor attribute
 * is named "corr_fctr" with an underscore, unlike the hyphenated name in the winding-resistance
 * row, so files must use this exact spelling.
 */
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class RotorIRTestRow : RatedBaseWithNote, ICopyApparatus<RotorIRTestRow>
    {
        private string m_sConnection = string.Empty;
        [XmlAttribute("connection")]
        public string Connection
        {
            get { return m_sConnection; }
            set { m_sConnection = value; }
        }

        private double m_dTestkV = double.MinValue;
        [XmlAttribute("test-kV")]
        [DefaultValue(double.MinValue)]
        public double TestkV
        {
            get { return m_dTestkV; }
            set { m_dTestkV = value; }
        }

        private double m_dCorrectionFactor = double.MinValue;
        [XmlAttribute("corr_fctr")]
        [DefaultValue(double.MinValue)]
        public double CorrectionFactor
        {
            get { return m_dCorrectionFactor; }
            set { m_dCorrectionFactor = value; }
        }

        private double m_dMeg = double.MinValue;
        [XmlAttribute("meg")]
        [DefaultValue(double.MinValue)]
        public double Meg
        {
            get { return m_dMeg; }
            set { m_dMeg = value; }
        }

        private double m_dMeg20C = double.MinValue;
        [XmlAttribute("meg20C")]
        [DefaultValue(double.MinValue)]
        public double Meg20C
        {
            get { return m_dMeg20C; }
            set { m_dMeg20C = value; }
        }

        /// <summary>
        /// Unlike RotorDATestRow, this copy treats Connection and TestkV as results too. A
        /// results-free copy is therefore a blank row apart from whatever BasicCopy transfers.
        /// </summary>
        public RotorIRTestRow Copy(DataModel oModel, bool bIncludeResults)
        {
            RotorIRTestRow oRow = new RotorIRTestRow();

            if (bIncludeResults)
            {
                oRow.Connection = this.Connection;
                oRow.CorrectionFactor = this.CorrectionFactor;
                oRow.Meg = this.Meg;
                oRow.Meg20C = this.Meg20C;
                oRow.TestkV = this.TestkV;
            }

            BasicCopy(oRow, oModel, bIncludeResults);
            return oRow;
        }
    }
}
