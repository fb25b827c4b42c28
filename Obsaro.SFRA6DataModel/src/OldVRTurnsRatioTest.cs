/*
 * Holds a legacy turns ratio test record read from XML attributes and iwc_data elements, with
 * numeric values parsed into double fields that default to double.MinValue. ConvertObject builds a
 * TurnsRatioTest by copying the ltc text into TapPosition2 and copying the readings, rating
 * strings and note. It stores the var text unchanged in VarManual rather than mapping it to an
 * enum. Each of the three deviations comes from its stored value when one was read, and is
 * otherwise computed from the calculated ratio and that phase's reading.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Obsaro.SFRA6DataModel
{
    public class OldVRTurnsRatioTest: Convertible<TurnsRatioTest>
    {
        #region Attributes

        /// <summary>
        /// double.MinValue is the not-set marker, and ConvertObject compares the three deviation
        /// fields with it.
        /// </summary>
        private double m_dNPVolt = double.MinValue;
        private double m_dCalculatedRatio = double.MinValue;
        private double m_dTestkV = double.MinValue;
        private double m_dRatio1 = double.MinValue;
        private double m_dRatio2 = double.MinValue;
        private double m_dRatio3 = double.MinValue;
        private double m_dRatioDeviation1 = double.MinValue;
        private double m_dRatioDeviation2 = double.MinValue;
        private double m_dRatioDeviation3 = double.MinValue;
        private string m_sLtc = String.Empty;
        private string m_sVar = String.Empty;
        private string m_sIRAuto = String.Empty;
        private string m_sIRMan = String.Empty;
        private string m_sMsgKeys = String.Empty;
        private string m_sNote = String.Empty;
        private List<OldIwcData> m_cIwcData = new List<OldIwcData>();

        [XmlAttribute("ltc")]
        public string Ltc { get { return m_sLtc; } set { m_sLtc = value; } }

        /// <summary>
        /// Text is parsed into the double on set and formatted back with Convert.ToString on get,
        /// so an unset value serializes as the text of double.MinValue.
        /// </summary>
        [XmlAttribute("np_volt")]
        public string NPVolt { get { return Convert.ToString(m_dNPVolt); } set { m_dNPVolt = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("var")]
        public string Var { get { return m_sVar; } set { m_sVar = value; } }

        [XmlAttribute("calratio")]
        public string CalculatedRatio { get { return Convert.ToString(m_dCalculatedRatio); } set { m_dCalculatedRatio = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("test_kV")]
        public string TestkV { get { return Convert.ToString(m_dTestkV); } set { m_dTestkV = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("ratio_1")]
        public string Ratio1 { get { return Convert.ToString(m_dRatio1); } set { m_dRatio1 = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("ratio_2")]
        public string Ratio2 { get { return Convert.ToString(m_dRatio2); } set { m_dRatio2 = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("ratio_3")]
        public string Ratio3 { get { return Convert.ToString(m_dRatio3); } set { m_dRatio3 = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("IR_auto")]
        public string IRAuto { get { return m_sIRAuto; } set { m_sIRAuto = value; } }

        [XmlAttribute("IR_man")]
        public string IRMan { get { return m_sIRMan; } set { m_sIRMan = value; } }

        [XmlAttribute("msg_keys")]
        public string MsgKeys { get { return m_sMsgKeys; } set { m_sMsgKeys = value; } }

        [XmlAttribute("note")]
        public string Note { get { return m_sNote; } set { m_sNote = value; } }

        /// <summary>
        /// One OldIwcData per iwc_data element; the list starts empty so it is not null after
        /// reading XML without such elements.
        /// </summary>
        [XmlElement("iwc_data")]
        public List<OldIwcData> IwcData { get { return m_cIwcData; } set { m_cIwcData = value; } }

        [XmlAttribute("ratio_dev_1")]
        public string RatioDeviation1 { get { return Convert.ToString(m_dRatioDeviation1); } set { m_dRatioDeviation1 = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("ratio_dev_2")]
        public string RatioDeviation2 { get { return Convert.ToString(m_dRatioDeviation2); } set { m_dRatioDeviation2 = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("ratio_dev_3")]
        public string RatioDeviation3 { get { return Convert.ToString(m_dRatioDeviation3); } set { m_dRatioDeviation3 = obsaro_data.ConvertToDouble(value); } }
        #endregion
        public override TurnsRatioTest ConvertObject()
        {
            TurnsRatioTest oRatioTest = new TurnsRatioTest();

            // Unlike the capacitive ratio conversion, the ltc text lands in TapPosition2 and the
            // var text stays raw in VarManual.
            oRatioTest.RatioFields.TapPosition2 = m_sLtc;
            oRatioTest.RatioFields.NPVolt2 = m_dNPVolt;
            oRatioTest.RatioFields.CalculatedRatio = m_dCalculatedRatio;
            oRatioTest.RatioFields.TestkV = m_dTestkV;
            oRatioTest.RatioFields.Ratio1 = m_dRatio1;
            oRatioTest.RatioFields.Ratio2 = m_dRatio2;
            oRatioTest.RatioFields.Ratio3 = m_dRatio3;
            oRatioTest.RatioFields.ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto);
            oRatioTest.RatioFields.TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan);
            oRatioTest.RatioFields.Note = m_sNote;
            oRatioTest.RatioFields.VarManual = m_sVar;

            // A stored deviation wins; if ratio_dev_1 was never read,
            // ConversionUtil.CalculateRatioDeviation derives it from calratio and ratio_1. With
            // ratio_dev_1="0.5" in the XML, Deviation1 is 0.5 whatever the ratios are.
            if (m_dRatioDeviation1 == Double.MinValue)
            {
                oRatioTest.RatioFields.Deviation1 = ConversionUtil.CalculateRatioDeviation(m_dCalculatedRatio, m_dRatio1);
            }
            else
            {
                oRatioTest.RatioFields.Deviation1 = m_dRatioDeviation1;
            }

            // Same rule for phase 2, using ratio_2 and ratio_dev_2.
            if (m_dRatioDeviation2 == Double.MinValue)
            {
                oRatioTest.RatioFields.Deviation2 = ConversionUtil.CalculateRatioDeviation(m_dCalculatedRatio, m_dRatio2);
            }
            else
            {
                oRatioTest.RatioFields.Deviation2 = m_dRatioDeviation2;
            }

            // Same rule for phase 3, using ratio_3 and ratio_dev_3.
            if (m_dRatioDeviation3 == Double.MinValue)
            {
                oRatioTest.RatioFields.Deviation3 = ConversionUtil.CalculateRatioDeviation(m_dCalculatedRatio, m_dRatio3);
            }
            else
            {
                oRatioTest.RatioFields.Deviation3 = m_dRatioDeviation3;
            }

            return oRatioTest;
        }

        
        /// <summary>
        /// Returns a default TurnsRatioTest without reading any field or the folder argument.
        /// </summary>
        public override TurnsRatioTest ConvertObject(string sExeFolder)
        {
            
            return new TurnsRatioTest();
        }
    }
}
