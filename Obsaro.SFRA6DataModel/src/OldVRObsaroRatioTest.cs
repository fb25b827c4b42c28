/*
 * Parsed XML attributes fill double and string fields, and iwc_data child elements fill a list of
 * OldIwcData, before ConvertObject builds the ObsaroRatioTest. ConvertObject copies readings and
 * limits into RatioFields and maps the two legacy rating strings and the var fraction text to
 * their new forms. It then converts the iwc_data list and fills each deviation, either from the
 * stored value or by computing it from the calculated ratio and that phase's reading.
 * Double.MinValue in a numeric field means the attribute was never set, and the deviation logic
 * depends on that marker.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// An older capacitive ratio test record, turned into a current ObsaroRatioTest with three
    /// phase readings and their deviations.
    /// </summary>
    public class OldVRObsaroRatioTest: Convertible<ObsaroRatioTest>
    {
        #region Attributes
        /// <summary>
        /// Double.MinValue is the not-set marker; ConvertObject tests the three deviation fields
        /// against it to decide whether to compute them.
        /// </summary>
        private double m_dNPVolt = double.MinValue;
        private double m_dCalculatedRatio = double.MinValue;
        private double m_dTestkV = double.MinValue;
        private double m_dRatio1 = double.MinValue;
        private double m_dRatio2 = double.MinValue;
        private double m_dRatio3 = double.MinValue;
        private double m_dMinLimit = double.MinValue;
        private double m_dMaxLimit = double.MinValue;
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

        [XmlAttribute("np_volt")]
        public string NPVolt { get { return Convert.ToString(m_dNPVolt); } set { m_dNPVolt = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// Raw fraction text such as "1/8"; ConvertVar maps it to EDRVar only during conversion.
        /// </summary>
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

        [XmlAttribute("min_limit")]
        public string MinLimit { get { return Convert.ToString(m_dMinLimit); } set { m_dMinLimit = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("max_limit")]
        public string MaxLimit { get { return Convert.ToString(m_dMaxLimit); } set { m_dMaxLimit = obsaro_data.ConvertToDouble(value); } }

        [XmlAttribute("IR_auto")]
        public string IRAuto { get { return m_sIRAuto; } set { m_sIRAuto = value; } }

        [XmlAttribute("IR_man")]
        public string IRMan { get { return m_sIRMan; } set { m_sIRMan = value; } }

        [XmlAttribute("msg_keys")]
        public string MsgKeys { get { return m_sMsgKeys; } set { m_sMsgKeys = value; } }

        [XmlAttribute("note")]
        public string Note { get { return m_sNote; } set { m_sNote = value; } }

        /// <summary>
        /// One OldIwcData per iwc_data element. Because the list starts empty, a record with none
        /// still converts to an empty list before the count check in ConvertObject.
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

        public override ObsaroRatioTest ConvertObject()
        {
            ObsaroRatioTest oRatioTest = new ObsaroRatioTest();

            // The legacy ltc text goes to V5LTCPosition, while DETCPosition and LTCPosition are
            // set to the DataModel no-position constants rather than to any value from this
            // record.
            oRatioTest.RatioFields.V5LTCPosition = m_sLtc;
            oRatioTest.RatioFields.DETCPosition = DataModel.NO_DETC_POSITION;
            oRatioTest.RatioFields.LTCPosition = DataModel.NO_LTC_POSITION;
            oRatioTest.RatioFields.NPVolt2 = m_dNPVolt;
            oRatioTest.RatioFields.CalculatedRatio = m_dCalculatedRatio;
            oRatioTest.RatioFields.TestkV = m_dTestkV;
            oRatioTest.RatioFields.Ratio1 = m_dRatio1;
            oRatioTest.RatioFields.Ratio2 = m_dRatio2;
            oRatioTest.RatioFields.Ratio3 = m_dRatio3;
            oRatioTest.RatioFields.MinLimit = m_dMinLimit;
            oRatioTest.RatioFields.MaxLimit = m_dMaxLimit;
            oRatioTest.RatioFields.ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto);
            oRatioTest.RatioFields.TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan);
            oRatioTest.RatioFields.Note = m_sNote;
            oRatioTest.RatioFields.Var = ConvertVar(m_sVar);
            // The inherited ConvertList turns the OldIwcData list into the IwcData list of the new
            // test.
            oRatioTest.IwcData = ConvertList<OldIwcData, IwcData>(m_cIwcData);

            // Any count other than three triggers InitializeIwcDataList on the new test, for
            // example zero when no iwc_data elements were read or two from a partial record.
            if(oRatioTest.IwcData.Count != 3)
            {
                oRatioTest.InitializeIwcDataList();
            }

            // A stored deviation wins, and it is computed from the calculated ratio and the phase
            // 1 reading only when ratio_dev_1 was never set. With ratio_dev_1 absent and
            // ratio_dev_2 of 0.2, Deviation1 is computed and Deviation2 is 0.2. The calculation
            // still runs if calratio or ratio_1 is itself Double.MinValue.
            if (m_dRatioDeviation1 == Double.MinValue)
            {
                oRatioTest.RatioFields.Deviation1 = ConversionUtil.CalculateRatioDeviation(m_dCalculatedRatio, m_dRatio1);
            }
            else
            {
                oRatioTest.RatioFields.Deviation1 = m_dRatioDeviation1;
            }

            // Same rule for phase 2, using ratio_2 and ratio_dev_2.
            if(m_dRatioDeviation2 == Double.MinValue)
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
        /// Returns a default ObsaroRatioTest without reading any field or the folder argument.
        /// </summary>
        public override ObsaroRatioTest ConvertObject(string sExeFolder)
        {
            return new ObsaroRatioTest();
        }

        /// <summary>
        /// Exact, case-sensitive match on the three fractions. Any other text, including an empty
        /// string, null, "0.125" or "1/8 " with a trailing space, leaves EDRVar.Undefined.
        /// </summary>
        private EDRVar ConvertVar(string sValue)
        {
            EDRVar eVar = EDRVar.Undefined;

            switch (sValue)
            {
                case "1/4":
                    eVar = EDRVar.Quarter;
                    break;

                case "1/8":
                    eVar = EDRVar.Eighth;
                    break;

                case "5/8":
                    eVar = EDRVar.FiveEighths;
                    break;
            }

            return eVar;
        }
    }
}
