/*
 * Reads one legacy turns-ratio test from XML attributes and converts it into a TurnsRatioTest. Tap
 * positions, ratings and the note stay as text. The setters parse the nameplate voltages, the
 * calculated ratio, three measured ratios and the limits to doubles. ConvertObject fills the
 * result's RatioFields from these fields and maps the two ratings through
 * ConversionUtil.ConvertLegacyRating. It also derives three deviations, one per measured ratio,
 * each against the calculated ratio.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldTurnsRatioTest : Convertible<TurnsRatioTest>
    {
        /// <summary>
        /// RatioFields = { ... } is a nested initializer without new, so it writes into the
        /// RatioFields object that the TurnsRatioTest constructor already made; that object must
        /// exist, or the first assignment throws a NullReferenceException.
        /// </summary>
        public override TurnsRatioTest ConvertObject()
        {
            // The deviations are computed from the backing fields, not read back from RatioFields,
            // so their place at the end of the initializer does not matter. Each call passes the
            // calculated ratio first and the matching measured ratio second; a missing ratio_2,
            // for instance, sends double.MinValue as the second argument for Deviation2.
            TurnsRatioTest turnsTest = new TurnsRatioTest()
            {
                RatioFields =
                {
                    TapPosition1 = m_sTapPosition1,
                    NPVolt1 = m_dNPVolt1,
                    TapPosition2 = m_sTapPosition2,
                    NPVolt2 = m_dNPVolt2,
                    CalculatedRatio = m_dCalculatedRatio,
                    Ratio1 = m_dRatio1,
                    Ratio2 = m_dRatio2,
                    Ratio3 = m_dRatio3,
                    MinLimit = m_dMinLimit,
                    MaxLimit = m_dMaxLimit,
                    ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto),
                    TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan),
                    Note = m_sNote,
                    Deviation1 = ConversionUtil.CalculateRatioDeviation(m_dCalculatedRatio, m_dRatio1),
                    Deviation2 = ConversionUtil.CalculateRatioDeviation(m_dCalculatedRatio, m_dRatio2),
                    Deviation3 = ConversionUtil.CalculateRatioDeviation(m_dCalculatedRatio, m_dRatio3)
                }
            };

            return turnsTest;
        }

        public override TurnsRatioTest ConvertObject(string sExeFolder)
        {
            return new TurnsRatioTest();
        }
        /// <summary>
        /// Tap position labels stay as text and go into RatioFields unchanged.
        /// </summary>
        private string m_sTapPosition1 = string.Empty;

        [XmlAttribute("tap_pos1")]
        public string TapPosition1
        {
            get
            {
                return m_sTapPosition1;
            }
            set
            {
                m_sTapPosition1 = value;
            }
        }
        /// <summary>
        /// Each numeric field starts at double.MinValue and keeps it when its attribute is absent,
        /// since XmlSerializer calls a setter only for attributes that are present. The getter then
        /// formats double.MinValue in the current culture instead of returning empty text.
        /// </summary>
        private double m_dNPVolt1 = double.MinValue;

        [XmlAttribute("np_volt1")]
        public string NPVolt1
        {
            get
            {
                return Convert.ToString(m_dNPVolt1);
            }
            set
            {
                // Parsing goes through obsaro_data.ConvertToDouble, and its result for empty or
                // non-numeric text is stored as is.
                m_dNPVolt1 = obsaro_data.ConvertToDouble(value);
            }
        }
        private string m_sTapPosition2 = string.Empty;

        [XmlAttribute("tap_pos2")]
        public string TapPosition2
        {
            get
            {
                return m_sTapPosition2;
            }
            set
            {
                m_sTapPosition2 = value;
            }
        }
        private double m_dNPVolt2 = double.MinValue;

        [XmlAttribute("np_volt2")]
        public string NPVolt2
        {
            get
            {
                return Convert.ToString(m_dNPVolt2);
            }
            set
            {
                m_dNPVolt2 = obsaro_data.ConvertToDouble(value);
            }
        }
        /// <summary>
        /// The calculated ratio is the common reference for all three deviations in ConvertObject.
        /// </summary>
        private double m_dCalculatedRatio = double.MinValue;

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
        private double m_dRatio1 = double.MinValue;

        [XmlAttribute("ratio_1")]
        public string Ratio1
        {
            get
            {
                return Convert.ToString(m_dRatio1);
            }
            set
            {
                m_dRatio1 = obsaro_data.ConvertToDouble(value);
            }
        }

        private double m_dRatio2 = double.MinValue;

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
        private double m_dRatio3 = double.MinValue;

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
        /// The limits are copied to RatioFields as parsed; nothing here compares the ratios against
        /// them.
        /// </summary>
        private double m_dMinLimit = double.MinValue;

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
        private double m_dMaxLimit = double.MinValue;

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
        /// IR_auto becomes ExpertSystemRating and IR_man becomes TesterRating after
        /// ConvertLegacyRating.
        /// </summary>
        private string m_sIRAuto = string.Empty;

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

        private string m_sIRMan = string.Empty;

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
        private string m_sMsgKeys = string.Empty;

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
        private string m_sNote = string.Empty;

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

    }
}
