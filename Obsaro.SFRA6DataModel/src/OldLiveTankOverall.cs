/*
 * Holds one overall test record as read by XmlSerializer and maps it onto a LiveTankOverallTest.
 * Numeric attributes are parsed into double fields by obsaro_data.ConvertToDouble and formatted
 * back with Convert.ToString. Fields the XML does not supply keep Double.MinValue or an empty
 * string. ConvertObject() copies the measurements, translates the ratings through
 * ConversionUtil.ConvertLegacyRating, converts the single nested IWC element and converts the
 * phase text with ConversionUtil.ConvertPhase.
 */
#region using

using Obsaro.DtaCommon;
using System;
using System.Xml.Serialization;

#endregion using

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// obsaro_test element represents LiveTank overall test
    /// </summary>
    public class OldLiveTankOverall : Convertible<LiveTankOverallTest>
    {
        #region Public

        /// <summary>
        /// Converts object
        /// </summary>
        /// <returns>Possibly corrected root element</returns>
        public override LiveTankOverallTest ConvertObject()
        {
            // A new target is created per call; this method reads fields but assigns none of them.
            var oOverallTest = new LiveTankOverallTest();

            // Measurements are copied unchanged, so a missing attribute arrives as
            // Double.MinValue, with no rounding or range check.
            oOverallTest.TestkV = m_dTestkV;
            oOverallTest.mA = m_dmA;
            oOverallTest.Watts = m_dWatts;
            oOverallTest.Pfm = m_dPfm;
            oOverallTest.Pfc = m_dPfc;
            oOverallTest.CorrectionFactor = m_dCorrectionFactor;
            oOverallTest.MeasuredCapacitance = m_dMeasuredCapacitance;
            // Ratings from IR_auto and IR_man pass through ConversionUtil.ConvertLegacyRating; a
            // missing attribute supplies an empty string.
            oOverallTest.ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto);
            oOverallTest.TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan);
            oOverallTest.Note = m_sNote;
            // Goes through the IwcData property. The field's default instance stands in when the
            // XML has no iwc_data element, and a null set through the property would make this
            // call throw NullReferenceException.
            oOverallTest.IwcData = IwcData.ConvertObject();
            // Phase is not copied verbatim but passed to ConversionUtil.ConvertPhase, which
            // receives an empty string when the phase attribute was absent.
            oOverallTest.Phase = ConversionUtil.ConvertPhase(m_sPhase);


            return oOverallTest;
        }

        /// <summary>
        /// Wrong implementation of the interface method
        /// </summary>
        /// <param name="sExeFolder">Name of the exe folder</param>
        /// <returns>New empty LiveTank overall test</returns>
        public override LiveTankOverallTest ConvertObject(string sExeFolder)
        {
            // Ignores sExeFolder and every parsed value; the result carries only
            // LiveTankOverallTest constructor defaults.
            return new LiveTankOverallTest();
        }
        #endregion Public

        #region Properties

        /// <summary>
        /// Phase
        /// </summary>
        [XmlAttribute("phase")]
        public string Phase
        {
            // Phase text is stored exactly as given and is converted only inside ConvertObject.
            get { return m_sPhase; }
            set { m_sPhase = value; }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("test_kV")]
        public string TestkV
        {
            get
            {
                // Uses current-culture formatting, so the decimal separator in the written XML
                // follows the running culture; an unset field writes Double.MinValue as text.
                return Convert.ToString(m_dTestkV);
            }
            set
            {
                // XmlSerializer calls this only when test_kV is present; otherwise the default
                // stays.
                m_dTestkV = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("mA")]
        public string mA
        {
            get
            {
                return Convert.ToString(m_dmA);
            }
            set
            {
                m_dmA = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("watts")]
        public string Watts
        {
            get
            {
                return Convert.ToString(m_dWatts);
            }
            set
            {
                m_dWatts = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("pfm")]
        public string Pfm
        {
            get
            {
                return Convert.ToString(m_dPfm);
            }
            set
            {
                m_dPfm = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("pfc")]
        public string Pfc
        {
            get
            {
                return Convert.ToString(m_dPfc);
            }
            set
            {
                m_dPfc = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("corr_fctr")]
        public string CorrectionFactor
        {
            get
            {
                return Convert.ToString(m_dCorrectionFactor);
            }
            set
            {
                m_dCorrectionFactor = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("meas_cap")]
        public string MeasuredCapacitance
        {
            get
            {
                return Convert.ToString(m_dMeasuredCapacitance);
            }
            set
            {
                m_dMeasuredCapacitance = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Expert system rating
        /// </summary>
        [XmlAttribute("IR_auto")]
        public string IRAuto
        {
            get
            {
                return m_sIRAuto;
            }
            set
            {
                m_sIRAuto = value;
            }
        }

        /// <summary>
        /// Tester rating
        /// </summary>
        [XmlAttribute("IR_man")]
        public string IRMan
        {
            get
            {
                return m_sIRMan;
            }
            set
            {
                m_sIRMan = value;
            }
        }

        /// <summary>
        /// Msg keys
        /// </summary>
        [XmlAttribute("msg_keys")]
        public string MsgKeys
        {
            get
            {
                return m_sMsgKeys;
            }
            set
            {
                m_sMsgKeys = value;
            }
        }

        /// <summary>
        /// Note
        /// </summary>
        [XmlAttribute("note")]
        public string Note
        {
            get
            {
                return m_sNote;
            }
            set
            {
                m_sNote = value;
            }
        }

        /// <summary>
        /// IWC data
        /// </summary>
        [XmlElement("iwc_data")]
        public OldIwcData IwcData
        {
            get { return m_oIwcData; }
            set { m_oIwcData = value; }
        }

        /// <summary>
        /// Line id
        /// </summary>
        [XmlAttribute("line_id")]
        public string LineId
        {
            get { return m_sLineId; }
            set { m_sLineId = value; }
        }

        /// <summary>
        /// Cap id
        /// </summary>
        [XmlAttribute("cap_id")]
        public string CapId
        {
            get { return m_sCapId; }
            set { m_sCapId = value; }
        }

        /// <summary>
        /// Eng
        /// </summary>
        [XmlAttribute("eng")]
        public string Eng
        {
            get { return m_sEng; }
            set { m_sEng = value; }
        }

        /// <summary>
        /// Gnd
        /// </summary>
        [XmlAttribute("gnd")]
        public string Gnd
        {
            get { return m_sGnd; }
            set { m_sGnd = value; }
        }

        /// <summary>
        /// Gar
        /// </summary>
        [XmlAttribute("gar")]
        public string Gar
        {
            get { return m_sGar; }
            set { m_sGar = value; }
        }

        /// <summary>
        /// Ust
        /// </summary>
        [XmlAttribute("ust")]
        public string Ust
        {
            get { return m_sUst; }
            set { m_sUst = value; }
        }
        #endregion Properties

        #region Private

        #region Data

        /// <summary>
        /// Double.MinValue marks a number the XML did not supply, and conversion passes it through
        /// as is.
        /// </summary>
        private double m_dTestkV = Double.MinValue;
        private double m_dmA = Double.MinValue;
        private double m_dWatts = Double.MinValue;
        private double m_dPfm = Double.MinValue;
        private double m_dPfc = Double.MinValue;
        private double m_dCorrectionFactor = Double.MinValue;
        private double m_dMeasuredCapacitance = Double.MinValue;
        /// <summary>
        /// Strings default to empty, so missing attributes reach ConvertLegacyRating and
        /// ConvertPhase as empty strings rather than null.
        /// </summary>
        private String m_sIRAuto = String.Empty;
        private String m_sIRMan = String.Empty;
        private String m_sMsgKeys = String.Empty;
        private String m_sNote = String.Empty;
        private String m_sPhase = String.Empty;
        private String m_sLineId = string.Empty;
        private String m_sCapId = string.Empty;
        private String m_sEng = string.Empty;
        private String m_sGnd = string.Empty;
        private String m_sGar = string.Empty;
        private String m_sUst = string.Empty;
        /// <summary>
        /// Pre-created so ConvertObject has an IWC object to convert when the element has no
        /// iwc_data child.
        /// </summary>
        private OldIwcData m_oIwcData = new OldIwcData();
        #endregion Data

        #endregion Private
    }
}
