using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Implement interface of IConvertible. The object is used to hold legacy test data.
    /// </summary>
    public class OldTR41Test : Convertible<TurnsRatioTest>
    {
        /// <summary>
        /// Convert legacy data with new format to test data.
        /// </summary>
        /// <returns>Returns a new instance including converted data.</returns>
        public override TurnsRatioTest ConvertObject()
        {
            // The nested initializer RatioFields = { ... } sets members on the RatioFields object
            // that the constructor created, rather than assigning a new object. It therefore
            // depends on TurnsRatioTest always creating RatioFields. Unlike the DR41 conversion,
            // the iwc data list is read from the file but is not copied into the result here.
            TurnsRatioTest oTest = new TurnsRatioTest()
            {
                RatioFields =
                {
                    NPVolt1 = m_dNpVolt1,
                    NPVolt2 = m_dNpVolt2,
                    CalculatedRatio = m_dCalculatedRatio,
                    Ratio1 = m_dRatio1,
                    Ratio2 = m_dRatio2,
                    Ratio3 = m_dRatio3,
                    MinLimit = m_dMinLimit,
                    MaxLimit = m_dMaxLimit,
                    ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto),
                    TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan),
                    Note = m_sNote,
                    WindingId = m_sWindingId,
                    WindingTap = m_sWindingTap,
                    Deviation1 = ConversionUtil.CalculateRatioDeviation(m_dCalculatedRatio, m_dRatio1),
                    Deviation2 = ConversionUtil.CalculateRatioDeviation(m_dCalculatedRatio, m_dRatio2),
                    Deviation3 = ConversionUtil.CalculateRatioDeviation(m_dCalculatedRatio, m_dRatio3)
                }
            };

            // The deviations are recalculated from the calculated ratio and each measured ratio,
            // and the ratio_dev attributes that were loaded are not used. If either input was
            // missing it is double.MinValue, and the result in that case depends on
            // ConversionUtil.CalculateRatioDeviation.
            return oTest;
        }

        /// <summary>
        /// Converts the object.
        /// </summary>
        /// <param name="sExeFolder">The s exe folder.</param>
        /// <returns>TurnsRatioTest.</returns>
        public override TurnsRatioTest ConvertObject(string sExeFolder)
        {
            // This overload ignores the folder and returns an empty turns-ratio test without the
            // loaded data. The parameterless overload is the one that performs the conversion.
            return new TurnsRatioTest();
        }

        /// <summary>
        /// Gets or sets the winding identifier.
        /// </summary>
        /// <value>The winding identifier.</value>
        [XmlAttribute("wdg_id")] public string WindingId { get { return m_sWindingId; } set { m_sWindingId = value; } }

        /// <summary>
        /// Gets or sets the winding tap.
        /// </summary>
        /// <value>The winding tap.</value>
        [XmlAttribute("wdg_tap")] public string WindingTap { get { return m_sWindingTap; } set { m_sWindingTap = value; } }

        /// <summary>
        /// Gets or sets the iwc data.
        /// </summary>
        /// <value>The iwc data.</value>
        [XmlElement("iwc_data")] public List<OldIwcData> IwcData { get { return m_cIwcData; } set { m_cIwcData = value; } }

        /// <summary>
        /// The np volt1
        /// </summary>
        [XmlAttribute("np_volt1")] public string NpVolt1 { get { return System.Convert.ToString(m_dNpVolt1); } set { m_dNpVolt1 = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// The np volt2
        /// </summary>
        [XmlAttribute("np_volt2")] public string NpVolt2 { get { return System.Convert.ToString(m_dNpVolt2); } set { m_dNpVolt2 = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// The calculated ratio
        /// </summary>
        [XmlAttribute("calratio")]
        public string CalculatedRatio { get { return System.Convert.ToString(m_dCalculatedRatio); } set { m_dCalculatedRatio = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// The ratio1
        /// </summary>
        [XmlAttribute("ratio_1")] public string Ratio1 { get { return System.Convert.ToString(m_dRatio1); } set { m_dRatio1 = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// The ratio2
        /// </summary>
        [XmlAttribute("ratio_2")] public string Ratio2 { get { return System.Convert.ToString(m_dRatio2); } set { m_dRatio2 = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// The ratio3
        /// </summary>
        [XmlAttribute("ratio_3")] public string Ratio3 { get { return System.Convert.ToString(m_dRatio3); } set { m_dRatio3 = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// The minimum limit
        /// </summary>
        [XmlAttribute("min_limit")] public string MinLimit { get { return System.Convert.ToString(m_dMinLimit); } set { m_dMinLimit = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// The maximum limit
        /// </summary>
        [XmlAttribute("max_limit")] public string MaxLimit { get { return System.Convert.ToString(m_dMaxLimit); } set { m_dMaxLimit = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// The ir automatic
        /// </summary>
        [XmlAttribute("IR_auto")] public string IRAuto { get { return m_sIRAuto; } set { m_sIRAuto = value; } }

        /// <summary>
        /// The irman
        /// </summary>
        [XmlAttribute("IR_man")] public string IRMan { get { return m_sIRMan; } set { m_sIRMan = value; } }

        /// <summary>
        /// The message keys
        /// </summary>
        [XmlAttribute("msg_keys")] public string MsgKeys { get { return m_sMsgKeys; } set { m_sMsgKeys = value; } }

        /// <summary>
        /// The note
        /// </summary>
        [XmlAttribute("note")] public string Note { get { return m_sNote; } set { m_sNote = value; } }

        /// <summary>
        /// Gets or sets the deviation.
        /// </summary>
        /// <value>The deviation.</value>
        [XmlAttribute("ratio_dev_1")]
        public string Deviation1 { get { return System.Convert.ToString(m_dDeviation1); } set { m_dDeviation1 = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// Gets or sets the deviation.
        /// </summary>
        /// <value>The deviation.</value>
        [XmlAttribute("ratio_dev_2")]
        public string Deviation2 { get { return System.Convert.ToString(m_dDeviation2); } set { m_dDeviation2 = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// Gets or sets the deviation.
        /// </summary>
        /// <value>The deviation.</value>
        [XmlAttribute("ratio_dev_3")]
        public string Deviation3 { get { return System.Convert.ToString(m_dDeviation3); } set { m_dDeviation3 = obsaro_data.ConvertToDouble(value); } }

        /// <summary>
        /// The winding identifier
        /// </summary>
        private string m_sWindingId = string.Empty;
        /// <summary>
        /// The winding tap
        /// </summary>
        private string m_sWindingTap = string.Empty;

        /// <summary>
        /// The m c iwc data
        /// </summary>
        private List<OldIwcData> m_cIwcData = new List<OldIwcData>();

        /// <summary>
        /// The m d np volt1
        /// </summary>
        private double m_dNpVolt1 = double.MinValue;
        /// <summary>
        /// The m d np volt2
        /// </summary>
        private double m_dNpVolt2 = double.MinValue;
        /// <summary>
        /// The m d calculated ratio
        /// </summary>
        private double m_dCalculatedRatio = double.MinValue;
        /// <summary>
        /// The m d ratio1
        /// </summary>
        private double m_dRatio1 = double.MinValue;
        /// <summary>
        /// The m d ratio2
        /// </summary>
        private double m_dRatio2 = double.MinValue;
        /// <summary>
        /// The m d ratio3
        /// </summary>
        private double m_dRatio3 = double.MinValue;
        /// <summary>
        /// The m d minimum limit
        /// </summary>
        private double m_dMinLimit = double.MinValue;
        /// <summary>
        /// The m d maximum limit
        /// </summary>
        private double m_dMaxLimit = double.MinValue;
        /// <summary>
        /// The m d deviation1
        /// </summary>
        private double m_dDeviation1 = double.MinValue;
        /// <summary>
        /// The m d deviation2
        /// </summary>
        private double m_dDeviation2 = double.MinValue;
        /// <summary>
        /// The m d deviation3
        /// </summary>
        private double m_dDeviation3 = double.MinValue;
        /// <summary>
        /// The m s ir auto
        /// </summary>
        private string m_sIRAuto = string.Empty;
        /// <summary>
        /// The m s ir man
        /// </summary>
        private string m_sIRMan = string.Empty;
        /// <summary>
        /// The m s message keys
        /// </summary>
        private string m_sMsgKeys = string.Empty;
        /// <summary>
        /// The m s note
        /// </summary>
        private string m_sNote = string.Empty;
    }
}
