/*
 * Holds one legacy ratio test row and converts it into an ObsaroRatioTest. The row has two tap
 * positions with their np_volt values, a calculated ratio, three measured ratios, min and max
 * limits, two ratings, a note and a list of iwc_data records. Numeric attributes are parsed
 * through obsaro_data.ConvertToDouble when XmlSerializer calls the setters. ConvertObject then
 * copies them into RatioFields, maps the ratings through ConversionUtil and converts the iwc_data
 * list. Finally, it derives three deviations by comparing the calculated ratio with each measured
 * ratio.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldObsaroRatioTest : Convertible<ObsaroRatioTest>
    {
        /// <summary>
        /// The legacy tap positions go into the V5 fields, while DETCPosition and LTCPosition get
        /// the DataModel NO_ constants. In this method, those position fields never receive the
        /// legacy values.
        /// </summary>
        public override ObsaroRatioTest ConvertObject()
        {
            ObsaroRatioTest obsaroRatioTest = new ObsaroRatioTest();
            obsaroRatioTest.RatioFields.V5DETCPosition = m_sTapPosition1;
            obsaroRatioTest.RatioFields.V5LTCPosition = m_sTapPosition2;
            obsaroRatioTest.RatioFields.DETCPosition = DataModel.NO_DETC_POSITION;
            obsaroRatioTest.RatioFields.LTCPosition = DataModel.NO_LTC_POSITION;
            obsaroRatioTest.RatioFields.NPVolt1 = m_dNPVolt1;
            obsaroRatioTest.RatioFields.NPVolt2 = m_dNPVolt2;
            obsaroRatioTest.RatioFields.CalculatedRatio = m_dCalculatedRatio;
            obsaroRatioTest.RatioFields.Ratio1 = m_dRatio1;
            obsaroRatioTest.RatioFields.Ratio2 = m_dRatio2;
            obsaroRatioTest.RatioFields.Ratio3 = m_dRatio3;
            obsaroRatioTest.RatioFields.MinLimit = m_dMinLimit;
            obsaroRatioTest.RatioFields.MaxLimit = m_dMaxLimit;
            // IR_auto feeds the expert-system rating and IR_man the tester rating. Both raw
            // strings are mapped through ConversionUtil.ConvertLegacyRating rather than copied.
            obsaroRatioTest.RatioFields.ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto);
            obsaroRatioTest.RatioFields.TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan);
            obsaroRatioTest.RatioFields.Note = m_sNote;
            // Each OldIwcData is converted in list order through ConvertList. The count check
            // below runs after this assignment, so InitializeIwcDataList acts on the test once the
            // converted list is already in place.
            obsaroRatioTest.IwcData = ConvertList<OldIwcData, IwcData>(m_cIwcData);
            // Ensure that obsaroRatioTest has an IwcData list of 3, in case this OldObsaroRatioTest has an IwcData list other than 3
            if (m_cIwcData.Count != 3)
                obsaroRatioTest.InitializeIwcDataList();
            // Deviations are computed here from the stored doubles rather than read from the file.
            // Each one compares the calculated ratio with one measured ratio, and a ratio whose
            // attribute was absent still holds double.MinValue when passed in.
            obsaroRatioTest.RatioFields.Deviation1 = ConversionUtil.CalculateRatioDeviation(m_dCalculatedRatio, m_dRatio1);
            obsaroRatioTest.RatioFields.Deviation2 = ConversionUtil.CalculateRatioDeviation(m_dCalculatedRatio, m_dRatio2);
            obsaroRatioTest.RatioFields.Deviation3 = ConversionUtil.CalculateRatioDeviation(m_dCalculatedRatio, m_dRatio3);
            return obsaroRatioTest;
        }

        public override ObsaroRatioTest ConvertObject(string sExeFolder)
        {
            return new ObsaroRatioTest();
        }

        #region Properties

        [XmlAttribute("tap_pos1")]
        public string TapPosition1
        {
            get { return m_sTapPosition1; }
            set { m_sTapPosition1 = value; }
        }

        [XmlAttribute("np_volt1")]
        public string NPVolt1
        {
            // The getter formats with System.Convert.ToString in the current culture; parsing on
            // the way in is left to obsaro_data.ConvertToDouble.
            get { return System.Convert.ToString(m_dNPVolt1); }
            set { m_dNPVolt1 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("tap_pos2")]
        public string TapPosition2
        {
            get { return m_sTapPosition2; }
            set { m_sTapPosition2 = value; }
        }

        [XmlAttribute("np_volt2")]
        public string NPVolt2
        {
            get { return System.Convert.ToString(m_dNPVolt2); }
            set { m_dNPVolt2 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("calratio")]
        public string CalculatedRatio
        {
            get { return System.Convert.ToString(m_dCalculatedRatio); }
            set { m_dCalculatedRatio = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("ratio_1")]
        public string Ratio1
        {
            get { return System.Convert.ToString(m_dRatio1); }
            set { m_dRatio1 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("ratio_2")]
        public string Ratio2
        {
            get { return System.Convert.ToString(m_dRatio2); }
            set { m_dRatio2 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("ratio_3")]
        public string Ratio3
        {
            get { return System.Convert.ToString(m_dRatio3); }
            set { m_dRatio3 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("min_limit")]
        public string MinLimit
        {
            get { return System.Convert.ToString(m_dMinLimit); }
           set { m_dMinLimit = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("max_limit")]
        public string MaxLimit
        {
            get { return System.Convert.ToString(m_dMaxLimit); }
            set { m_dMaxLimit = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("IR_auto")]
        public string IRAuto
        {
            get { return m_sIRAuto; }
            set { m_sIRAuto = value; }
        }

        [XmlAttribute("IR_man")]
        public string IRMan
        {
            get { return m_sIRMan; }
            set { m_sIRMan = value; }
        }

        [XmlAttribute("msg_keys")]
        public string MsgKeys
        {
            get { return m_sMsgKeys; }
            set { m_sMsgKeys = value; }
        }

        [XmlAttribute("note")]
        public string Note
        {
            get { return m_sNote; }
            set { m_sNote = value; }
        }

        /// <summary>
        /// Every iwc_data child element becomes one list entry, in document order. The list can
        /// hold any count, including none, which is why ConvertObject checks for three.
        /// </summary>
        [XmlElement("iwc_data")]
        public List<OldIwcData> IwcData
        {
            get { return m_cIwcData; }
            set { m_cIwcData = value; }
        }

        #endregion Properties
        #region Fields

        /// <summary>
        /// Numeric fields start at double.MinValue and string fields at string.Empty. They keep
        /// those values for any attribute the element omits, and ConvertObject passes them on as
        /// they are.
        /// </summary>
        private string m_sTapPosition1 = string.Empty;
        private double m_dNPVolt1 = double.MinValue;
        private string m_sTapPosition2 = string.Empty;
        private double m_dNPVolt2 = double.MinValue;
        private double m_dCalculatedRatio = double.MinValue;
        private double m_dRatio1 = double.MinValue;
        private double m_dRatio2 = double.MinValue;
        private double m_dRatio3 = double.MinValue;
        private double m_dMinLimit = double.MinValue;
        private double m_dMaxLimit = double.MinValue;
        private string m_sIRAuto = string.Empty;
        private string m_sIRMan = string.Empty;
        private string m_sMsgKeys = string.Empty;
        private string m_sNote = string.Empty;
        private List<OldIwcData> m_cIwcData = new List<OldIwcData>();

        #endregion Fields
    }
}
