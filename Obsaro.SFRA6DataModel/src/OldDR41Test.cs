using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Class OldDR41Test.
    /// Implements the <see cref="Obsaro.SFRA6DataModel.Convertible{Obsaro.SFRA6DataModel.ObsaroRatioTest}" />
    /// </summary>
    /// <seealso cref="Obsaro.SFRA6DataModel.Convertible{Obsaro.SFRA6DataModel.ObsaroRatioTest}" />
    public class OldDR41Test : Convertible<ObsaroRatioTest>
    {

        /// <summary>
        /// Convert legacy format to the new format.
        /// </summary>
        /// <returns>a new instance including converted data.</returns>
        public override ObsaroRatioTest ConvertObject()
        {
            // RatioFields is written to directly after construction, so this code relies on the
            // ObsaroRatioTest constructor to create that object.
            ObsaroRatioTest oTest = new ObsaroRatioTest();

            oTest.RatioFields.NPVolt1 = m_dNpVolt1;
            oTest.RatioFields.NPVolt2 = m_dNpVolt2;
            oTest.RatioFields.CalculatedRatio = m_dCalculatedRatio;
            oTest.RatioFields.Ratio1 = m_dRatio1;
            oTest.RatioFields.Ratio2 = m_dRatio2;
            oTest.RatioFields.Ratio3 = m_dRatio3;
            oTest.RatioFields.MinLimit = m_dMinLimit;
            oTest.RatioFields.MaxLimit = m_dMaxLimit;
            oTest.RatioFields.ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto);
            oTest.RatioFields.TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan);
            oTest.RatioFields.Note = m_sNote;
            // Each legacy iwc entry is converted in the same order it appears in the file.
            oTest.IwcData = ConvertList<OldIwcData, IwcData>(m_cIwcData);
            // The new ratio test expects exactly three iwc entries, which appears to be one per
            // ratio reading. When the file held any other count, including none, the converted
            // list is discarded and replaced with the defaults from InitializeIwcDataList. Partial
            // iwc data is therefore lost rather than padded out.
            if(3 != oTest.IwcData.Count)
            {
                oTest.InitializeIwcDataList();
            }

            oTest.RatioFields.WindingId = m_sWindingId;
            oTest.RatioFields.WindingTap = m_sWindingTap;
            // Deviations are recomputed from the calculated ratio and each measured ratio, and the
            // ratio_dev values read from the file are ignored. If either input was missing it is
            // double.MinValue, and what the helper returns in that case is decided by
            // ConversionUtil, not by this class.
            oTest.RatioFields.Deviation1 = ConversionUtil.CalculateRatioDeviation(m_dCalculatedRatio, m_dRatio1);
            oTest.RatioFields.Deviation2 = ConversionUtil.CalculateRatioDeviation(m_dCalculatedRatio, m_dRatio2);
            oTest.RatioFields.Deviation3 = ConversionUtil.CalculateRatioDeviation(m_dCalculatedRatio, m_dRatio3);

            // Winding id and tap are carried over as text. Message keys and the stored deviations
            // are dropped.
            return oTest;
        }

        /// <summary>
        /// Converts the object.
        /// </summary>
        /// <param name="sExeFolder">The s exe folder.</param>
        /// <returns>ObsaroRatioTest.</returns>
        public override ObsaroRatioTest ConvertObject(string sExeFolder)
        {
            // The folder argument is unused, and the result is an empty ratio test with no legacy
            // values. Use the parameterless overload to convert.
            return new ObsaroRatioTest();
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
