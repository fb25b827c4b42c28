/*
 * Holds one legacy air-blast overall test read from XML attributes and an iwc_data child element,
 * and turns it into an AirBlastOverallTest. Numeric attributes are parsed into doubles on set and
 * formatted back to text on get, with double.MinValue standing for a value that was never set.
 * ConvertObject copies the numbers, maps the auto and manual rating strings and the arc-chute text
 * through ConversionUtil, and converts the nested IWC data.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldAirBlastOverall : Convertible<AirBlastOverallTest>
    {
        /// <summary>
        /// Each numeric field starts at double.MinValue, so a test read without the matching
        /// attribute carries that value unchanged into the converted test.
        /// </summary>
        private double m_dTestkV = double.MinValue;
        private double m_dmA = double.MinValue;
        private double m_dWatts = double.MinValue;
        private double m_dPfm = double.MinValue;
        private double m_dPfc = double.MinValue;
        private double m_dCorrectionFactor = double.MinValue;
        private double m_dMeasCap = double.MinValue;
        /// <summary>
        /// String fields start empty, not null, so the rating and on/off conversions receive an
        /// empty string when the attribute is absent.
        /// </summary>
        private string m_sNo = string.Empty;
        private string m_sIRAuto = string.Empty;
        private string m_sIRMan = string.Empty;
        private string m_sMsgKeys = string.Empty;
        private string m_sNote = string.Empty;
        private string m_sPhase = string.Empty;
        private string m_sArcChutes = string.Empty;

        /// <summary>
        /// Created up front so ConvertObject has an object to convert even when the XML had no
        /// iwc_data element.
        /// </summary>
        private OldIwcData m_oIwcData = new OldIwcData();

        public override AirBlastOverallTest ConvertObject()
        {
            // IRAuto becomes ExpertSystemRating and IRMan becomes TesterRating, each through
            // ConversionUtil.ConvertLegacyRating.
            return new AirBlastOverallTest()
            {
                TestkV = m_dTestkV,
                mA = m_dmA,
                Watts = m_dWatts,
                Pfm = m_dPfm,
                Pfc = m_dPfc,
                CorrectionFactor = m_dCorrectionFactor,
                ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto),
                TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan),
                Note = m_sNote,
                IwcData = this.IwcData.ConvertObject(),
                MeasuredCapacitance = m_dMeasCap,
                ArcChutes = ConversionUtil.ConvertOnOff(this.ArcChutes),
            };
        }
        /// <summary>
        /// This overload ignores the folder and returns a new AirBlastOverallTest holding none of
        /// this object's values.
        /// </summary>
        public override AirBlastOverallTest ConvertObject(string sExeFolder)
        {
            return new AirBlastOverallTest();
        }

        [XmlAttribute("no")]
        public string No
        {
            get { return m_sNo; }

            set { m_sNo = value; }
        }

        [XmlAttribute("phase")]
        public string Phase
        {
            get { return m_sPhase; }

            set { m_sPhase = value; }
        }

        [XmlAttribute("meas_cap")]
        public string MeasuredCap
        {
            // Convert.ToString formats with the current culture, and an unset value comes out as
            // the text of double.MinValue, not an empty string.
            get { return Convert.ToString(m_dMeasCap); }

            // Parsing is left to obsaro_data.ConvertToDouble, the helper used by each numeric
            // setter here.
            set { m_dMeasCap = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("test_kV")]
        public string TestkV
        {
            get { return Convert.ToString(m_dTestkV); }

            set { m_dTestkV = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("mA")]
        public string mA
        {
            get { return Convert.ToString(m_dmA); }

            set { m_dmA = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("watts")]
        public string Watts
        {
            get { return Convert.ToString(m_dWatts); }

            set { m_dWatts = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("pfm")]
        public string Pfm
        {
            get { return Convert.ToString(m_dPfm); }

            set { m_dPfm = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("pfc")]
        public string Pfc
        {
            get { return Convert.ToString(m_dPfc); }

            set { m_dPfc = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("corr_fctr")]
        public string CorrectionFactor
        {
            get { return Convert.ToString(m_dCorrectionFactor); }

            set { m_dCorrectionFactor = obsaro_data.ConvertToDouble(value); }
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

        [XmlElement("iwc_data")]
        public OldIwcData IwcData
        {
            get { return m_oIwcData; }

            set { m_oIwcData = value; }
        }

        /// <summary>
        /// Kept as raw text; ConvertObject turns it into the new test's ArcChutes value through
        /// ConversionUtil.ConvertOnOff.
        /// </summary>
        [XmlAttribute("arc_chutes")]
        public string ArcChutes
        {
            get { return m_sArcChutes; }

            set { m_sArcChutes = value; }
        }

    }
}
