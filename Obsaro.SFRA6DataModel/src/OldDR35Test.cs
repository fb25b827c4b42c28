/*
 * Holds one ratio test record read from XML by XmlSerializer and maps it onto an ObsaroRatioTest.
 * Each numeric attribute is parsed into a double by obsaro_data.ConvertToDouble in its setter, and
 * repeated iwc_data elements collect into a list. ConvertObject() fills the target's RatioFields
 * from these values and converts the IWC list. Whenever that list does not hold exactly three
 * entries, it falls back to InitializeIwcDataList. The three ratio deviations are computed during
 * conversion from the calculated ratio and the measured ratios, not taken from the ratio_dev_*
 * attributes.
 */
#region using

using Obsaro.DtaCommon;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

#endregion using

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// obsaro_test element represents single TTR test result
    /// </summary>
    public class OldDR35Test : Convertible<ObsaroRatioTest>
    {
        #region Public

        /// <summary>
        /// Converts object
        /// </summary>
        /// <returns>Possibly corrected root element</returns>
        public override ObsaroRatioTest ConvertObject()
        {
            // A new ObsaroRatioTest is built per call and its RatioFields member is written to
            // directly. This relies on the constructor leaving RatioFields non-null; otherwise the
            // first assignment below throws NullReferenceException.
            var oRatioTest = new ObsaroRatioTest();

            // Nameplate currents, ratios and limits are copied unchanged, so an attribute missing
            // from the XML arrives as Double.MinValue.
            oRatioTest.RatioFields.NPAmp1 = m_dNpAmps1;
            oRatioTest.RatioFields.NPAmp2 = m_dNpAmps2;
            oRatioTest.RatioFields.CalculatedRatio = m_dCalculatedRatio;
            oRatioTest.RatioFields.Ratio1 = m_dRatio1;
            oRatioTest.RatioFields.Ratio2 = m_dRatio2;
            oRatioTest.RatioFields.Ratio3 = m_dRatio3;
            oRatioTest.RatioFields.MinLimit = m_dMinLimit;
            oRatioTest.RatioFields.MaxLimit = m_dMaxLimit;
            // Legacy rating strings from IR_auto and IR_man are translated by
            // ConversionUtil.ConvertLegacyRating; an absent attribute passes an empty string.
            oRatioTest.RatioFields.ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto);
            oRatioTest.RatioFields.TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan);
            oRatioTest.RatioFields.Note = m_sNote;
            // ConvertList turns each OldIwcData in m_cIwcData into an IwcData; with no iwc_data
            // elements in the XML, the input list is empty.
            oRatioTest.IwcData = ConvertList<OldIwcData, IwcData>(m_cIwcData);

            // Any count other than three triggers InitializeIwcDataList. Two iwc_data elements
            // give Count 2 and the call is made, and four give Count 4 and it is made too; exactly
            // three keep the converted list as it is.
            if (oRatioTest.IwcData.Count != 3)
                oRatioTest.InitializeIwcDataList();

            oRatioTest.RatioFields.WindingId = m_sWindingId;
            oRatioTest.RatioFields.WindingTap = m_sWindingTap;
            // Each deviation pairs the calculated ratio with one measured ratio; for example,
            // Deviation2 uses calratio and ratio_2. When either attribute was absent,
            // CalculateRatioDeviation receives Double.MinValue for it.
            oRatioTest.RatioFields.Deviation1 = ConversionUtil.CalculateRatioDeviation(m_dCalculatedRatio, m_dRatio1);
            oRatioTest.RatioFields.Deviation2 = ConversionUtil.CalculateRatioDeviation(m_dCalculatedRatio, m_dRatio2);
            oRatioTest.RatioFields.Deviation3 = ConversionUtil.CalculateRatioDeviation(m_dCalculatedRatio, m_dRatio3);


            return oRatioTest;
        }

        /// <summary>
        /// Wrong implementation of the interface method
        /// </summary>
        /// <param name="sExeFolder">Name of the exe folder</param>
        /// <returns>Released DR35 test</returns>
        public override ObsaroRatioTest ConvertObject(string sExeFolder)
        {
            // Ignores sExeFolder and all parsed values, returning an ObsaroRatioTest with
            // constructor defaults only.
            return new ObsaroRatioTest();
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
            // XmlSerializer adds one OldIwcData to this list for each iwc_data child element, in
            // document order.
            get { return m_cIwcData; }
            set { m_cIwcData = value; }
        }
        
        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("np_amps1")]
        public string NpAmps1
        {
            get
            {
                // Writes with Convert.ToString under the current culture; the sentinel default is
                // written as the text of Double.MinValue rather than omitted.
                return Convert.ToString(m_dNpAmps1);
            }
            set
            {
                // Parsing goes through obsaro_data.ConvertToDouble. The getter formats with
                // Convert.ToString, so a value may not be written back in the same text form it
                // was read in.
                m_dNpAmps1 = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Test data
        /// </summary>
        [XmlAttribute("np_amps2")]
        public string NpAmps2
        {
            get
            {
                return Convert.ToString(m_dNpAmps2);
            }
            set
            {
                m_dNpAmps2 = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Calculated ratio
        /// </summary>
        [XmlAttribute("calratio")]
        public string CalculatedRatio
        {
            get
            {
                return Convert.ToString(m_dCalculatedRatio);
            }
            set
            {
                m_dCalculatedRatio = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Measured ratio (1)
        /// </summary>
        [XmlAttribute("ratio_1")]
        public string Ratio1
        {
            get
            {
                return Convert.ToString(m_dRatio1);
            }
            set
            {
                // ratio_1 feeds both RatioFields.Ratio1 and the first deviation computed in
                // ConvertObject.
                m_dRatio1 = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Measured ratio (2)
        /// </summary>
        [XmlAttribute("ratio_2")]
        public string Ratio2
        {
            get
            {
                return Convert.ToString(m_dRatio2);
            }
            set
            {
                m_dRatio2 = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Measured ratio (3)
        /// </summary>
        [XmlAttribute("ratio_3")]
        public string Ratio3
        {
            get
            {
                return Convert.ToString(m_dRatio3);
            }
            set
            {
                m_dRatio3 = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Measured min limit
        /// </summary>
        [XmlAttribute("min_limit")]
        public string MinLimit
        {
            get
            {
                return Convert.ToString(m_dMinLimit);
            }
            set
            {
                m_dMinLimit = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Measured max limit
        /// </summary>
        [XmlAttribute("max_limit")]
        public string MaxLimit
        {
            get
            {
                return Convert.ToString(m_dMaxLimit);
            }
            set
            {
                m_dMaxLimit = obsaro_data.ConvertToDouble(value);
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
        /// Deviation 1
        /// </summary>
        [XmlAttribute("ratio_dev_1")]
        public String Deviation1
        {
            get
            {
                return Convert.ToString(m_dDeviation1);
            }
            set
            {
                m_dDeviation1 = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Deviation 2
        /// </summary>
        [XmlAttribute("ratio_dev_2")]
        public String Deviation2
        {
            get
            {
                return Convert.ToString(m_dDeviation2);
            }
            set
            {
                m_dDeviation2 = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Deviation 3
        /// </summary>
        [XmlAttribute("ratio_dev_3")]
        public String Deviation3
        {
            get
            {
                return Convert.ToString(m_dDeviation3);
            }
            set
            {
                m_dDeviation3 = obsaro_data.ConvertToDouble(value);
            }
        }
        #endregion Properties

        #region Private

        #region Data

        /// <summary>
        /// Each numeric field defaults to Double.MinValue, marking a value the XML did not supply;
        /// conversion passes it on unchanged.
        /// </summary>
        private Double m_dNpAmps1 = Double.MinValue;
        private Double m_dNpAmps2 = Double.MinValue;
        private Double m_dCalculatedRatio = Double.MinValue;
        private Double m_dRatio1 = Double.MinValue;
        private Double m_dRatio2 = Double.MinValue;
        private Double m_dRatio3 = Double.MinValue;
        private Double m_dMinLimit = Double.MinValue;
        private Double m_dMaxLimit = Double.MinValue;
        private Double m_dDeviation1 = Double.MinValue;
        private Double m_dDeviation2 = Double.MinValue;
        private Double m_dDeviation3 = Double.MinValue;

        /// <summary>
        /// String fields start empty, so attributes missing from the XML reach conversion as empty
        /// strings rather than null.
        /// </summary>
        private String m_sIRAuto = String.Empty;
        private String m_sIRMan = String.Empty;
        private String m_sMsgKeys = String.Empty;
        private String m_sNote = String.Empty;
        private String m_sWindingId = String.Empty;
        private String m_sWindingTap = String.Empty;
        /// <summary>
        /// Starts as an empty list so ConvertList has input even when no iwc_data elements are
        /// present.
        /// </summary>
        private List<OldIwcData> m_cIwcData = new List<OldIwcData>();
        #endregion Data

        #endregion Private
    }
}
