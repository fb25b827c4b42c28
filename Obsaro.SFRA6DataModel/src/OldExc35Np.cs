/*
 * Holds two XML-bound records for exciting tests. OldExc35Np keeps only a rated voltage parsed
 * from text and has no conversion of its own. OldExc35Test collects one test's per-phase currents,
 * watts and L-or-C readings, along with winding identifiers, ratings and repeated iwc_data
 * elements; ConvertObject() then maps them onto an ExcitingTest's ExcitingFields. Double.MinValue
 * marks numbers the XML did not supply, and conversion checks against it to decide which actual-kV
 * slots to fill. The IWC list is converted, and handed to InitializeIwcDataList unless exactly
 * three entries result.
 */
#region using

using System;
using System.Collections.Generic;
using System.Xml.Serialization;

#endregion using

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Exciting test nameplate data
    /// </summary>
    public class OldExc35Np
    {
        #region Properties

        /// <summary>
        /// Rated volts
        /// </summary>
        [XmlAttribute("rated_volts")]
        public string RatedVolts
        {
            get
            {
                // Formats with Convert.ToString under the current culture; an unset value writes
                // the text of Double.MinValue.
                return Convert.ToString(m_dRatedVolts);
            }
            set
            {
                // XmlSerializer calls this only when rated_volts is present in the XML; otherwise
                // the Double.MinValue default remains.
                m_dRatedVolts = obsaro_data.ConvertToDouble(value);
            }
        }

        #endregion Properties

        #region Private

        #region Data

        /// <summary>
        /// Double.MinValue stands for a rated voltage that was not supplied.
        /// </summary>
        private double m_dRatedVolts = Double.MinValue;
        #endregion Data

        #endregion Private
    }

    /// <summary>
    /// obsaro_test element represents single exciting test result
    /// </summary>
    public class OldExc35Test : Convertible<ExcitingTest>
    {
        #region Public

        /// <summary>
        /// Converts object
        /// </summary>
        /// <returns>Possibly corrected root element</returns>
        public override ExcitingTest ConvertObject()
        {
            // A fresh ExcitingTest is built per call. Values go into its ExcitingFields member,
            // which the constructor has to leave non-null or the first assignment throws
            // NullReferenceException.
            var oExcitingTest = new ExcitingTest();

            // Winding id and tap are copied as raw strings, and are empty when their attributes
            // were absent.
            oExcitingTest.ExcitingFields.WindingId = m_sWindingId;
            oExcitingTest.ExcitingFields.WindingTap = m_sWindingTap;

            if (m_dTestkV != Double.MinValue)
                oExcitingTest.ExcitingFields.RequestedTestkV = Math.Round(m_dTestkV, 1);
            
            // Each actual-kV slot receives the single test voltage only when the matching phase
            // current was supplied. With mA_1 and mA_3 present and mA_2 absent, ActualkV1 and
            // ActualkV3 get test_kV while ActualkV2 keeps its ExcitingFields default. The exact
            // equality test works because an unset field still holds the literal default.
            if(m_dmA1 != Double.MinValue)
                oExcitingTest.ExcitingFields.ActualkV1 = m_dTestkV;
            
            if(m_dmA2 != Double.MinValue)
                oExcitingTest.ExcitingFields.ActualkV2 = m_dTestkV;
            
            if(m_dmA3 != Double.MinValue)
                oExcitingTest.ExcitingFields.ActualkV3 = m_dTestkV;
            
            oExcitingTest.ExcitingFields.RequestedTestkV = m_dTestkV;
            // Per-phase currents, watts and L-or-C strings are copied unchanged, including
            // sentinels and empty strings.
            oExcitingTest.ExcitingFields.mA1 = m_dmA1;
            oExcitingTest.ExcitingFields.mA2 = m_dmA2;
            oExcitingTest.ExcitingFields.mA3 = m_dmA3;
            oExcitingTest.ExcitingFields.Watts1 = m_dWatts1;
            oExcitingTest.ExcitingFields.Watts2 = m_dWatts2;
            oExcitingTest.ExcitingFields.Watts3 = m_dWatts3;
            oExcitingTest.ExcitingFields.LorC1 = m_sLorC1;
            oExcitingTest.ExcitingFields.LorC2 = m_sLorC2;
            oExcitingTest.ExcitingFields.LorC3 = m_sLorC3;
            // Rating strings are translated by ConversionUtil.ConvertLegacyRating; an absent
            // attribute passes an empty string.
            oExcitingTest.ExcitingFields.ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto);
            oExcitingTest.ExcitingFields.TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan);
            oExcitingTest.ExcitingFields.Note = m_sNote;
            // ConvertList maps each OldIwcData in document order; with no iwc_data elements, the
            // result is an empty list.
            oExcitingTest.IwcData = ConvertList<OldIwcData, IwcData>(m_cIwcData);

            // Any count other than three, such as zero or one, hands the result to
            // InitializeIwcDataList; exactly three keeps the converted entries.
            if (oExcitingTest.IwcData.Count != 3)
                oExcitingTest.InitializeIwcDataList();

            return oExcitingTest;
        }

        /// <summary>
        /// Wrong implementation of the interface method
        /// </summary>
        /// <param name="sExeFolder">Name of the exe folder</param>
        /// <returns>New empty exciting test</returns>
        public override ExcitingTest ConvertObject(string sExeFolder)
        {
            // Ignores sExeFolder and the parsed data; the result carries only ExcitingTest
            // constructor defaults.
            return new ExcitingTest();
        }
        #endregion Public

        #region Properties

        /// <summary>
        /// Winding id
        /// </summary>
        [XmlAttribute("wdg_id")]
        public string WindingId
        {
            get { return m_sWindingId; }
            set { m_sWindingId = value; }
        }

        /// <summary>
        /// Winding tap
        /// </summary>
        [XmlAttribute("wdg_tap")]
        public string WindingTap
        {
            get { return m_sWindingTap; }
            set { m_sWindingTap = value; }
        }

        /// <summary>
        /// IWC data
        /// </summary>
        [XmlElement("iwc_data")]
        public List<OldIwcData> IwcData
        {
            // XmlSerializer adds one entry per iwc_data child element, in document order.
            get { return m_cIwcData; }
            set { m_cIwcData = value; }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("test_kV")]
        public string TestkV
        {
            get
            {
                return Convert.ToString(m_dTestkV);
            }
            set
            {
                // test_kV feeds the requested voltage and every actual-kV slot that ConvertObject
                // fills.
                m_dTestkV = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("mA_1")]
        public string mA1
        {
            get
            {
                return Convert.ToString(m_dmA1);
            }
            set
            {
                // In ConvertObject, whether mA_1 was present decides whether ActualkV1 is filled.
                m_dmA1 = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("mA_2")]
        public string mA2
        {
            get
            {
                return Convert.ToString(m_dmA2);
            }
            set
            {
                m_dmA2 = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("mA_3")]
        public string mA3
        {
            get
            {
                return Convert.ToString(m_dmA3);
            }
            set
            {
                m_dmA3 = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("watts_1")]
        public string Watts1
        {
            get
            {
                return Convert.ToString(m_dWatts1);
            }
            set
            {
                m_dWatts1 = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("watts_2")]
        public string Watts2
        {
            get
            {
                return Convert.ToString(m_dWatts2);
            }
            set
            {
                m_dWatts2 = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("watts_3")]
        public string Watts3
        {
            get
            {
                return Convert.ToString(m_dWatts3);
            }
            set
            {
                m_dWatts3 = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("l_or_c_1")]
        public string LorC1
        {
            get
            {
                return m_sLorC1;
            }
            set
            {
                m_sLorC1 = value;
            }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("l_or_c_2")]
        public string LorC2
        {
            get
            {
                return m_sLorC2;
            }
            set
            {
                m_sLorC2 = value;
            }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("l_or_c_3")]
        public string LorC3
        {
            get
            {
                return m_sLorC3;
            }
            set
            {
                m_sLorC3 = value;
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

        #endregion Properties

        #region Private

        #region Data

        /// <summary>
        /// Double.MinValue is the marker for a number not supplied; ConvertObject compares the mA
        /// fields against it exactly.
        /// </summary>
        private double m_dTestkV = Double.MinValue;
        private double m_dmA1 = Double.MinValue;
        private double m_dmA2 = Double.MinValue;
        private double m_dmA3 = Double.MinValue;
        private double m_dWatts1 = Double.MinValue;
        private double m_dWatts2 = Double.MinValue;
        private double m_dWatts3 = Double.MinValue;
        /// <summary>
        /// Strings start empty, so missing attributes convert as empty text rather than null.
        /// </summary>
        private String m_sWindingId = String.Empty;
        private String m_sWindingTap = String.Empty;
        private String m_sLorC1 = String.Empty;
        private String m_sLorC2 = String.Empty;
        private String m_sLorC3 = String.Empty;
        private String m_sIRAuto = String.Empty;
        private String m_sIRMan = String.Empty;
        private String m_sMsgKeys = String.Empty;
        private String m_sNote = String.Empty;
        /// <summary>
        /// Empty by default so ConvertList has a list to read when the XML has no iwc_data
        /// elements.
        /// </summary>
        private List<OldIwcData> m_cIwcData = new List<OldIwcData>();
        #endregion Data

        #endregion Private
    }
}
