/*
 * Reads one legacy dielectric test row from XML attributes and converts it into a
 * DielectricAbsTestRow. XmlSerializer sets the string properties. Numeric setters parse into
 * double fields, and their getters format those fields back with Convert.ToString, so the fields
 * hold the real state. ConvertObject copies the fields onto a new row. On the way it maps the two
 * rating strings, splits the time text into a value and units, and picks a group number from the
 * terminal configuration. Deserialization has to finish before ConvertObject runs, because it
 * reads only the backing fields.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldDATest : Convertible<DielectricAbsTestRow>
    {

        private string m_sLineId = string.Empty;

        [XmlAttribute("line_id")]
        public string LineId
        {
            get
            {
                return m_sLineId;
            }

            set
            {
                m_sLineId = value;
            }
        }

        private string m_sEnergize = string.Empty;

        [XmlAttribute("eng")]
        public string Energize
        {
            get
            {
                return m_sEnergize;
            }
            set
            {
                m_sEnergize = value;
            }
        }
        private string m_sGround = string.Empty;

        [XmlAttribute("gnd")]
        public string Ground
        {
            get
            {
                return m_sGround;
            }
            set
            {
                m_sGround = value;
            }
        }
        private string m_sGuard = string.Empty;

        [XmlAttribute("gar")]
        public string Guard
        {
            get
            {
                return m_sGuard;
            }
            set
            {
                m_sGuard = value;
            }
        }

        private string m_sUst = string.Empty;

        [XmlAttribute("ust")]
        public string Ust
        {
            get
            {
                return m_sUst;
            }
            set
            {
                m_sUst = value;
            }
        }

        /// <summary>
        /// Every numeric field starts at double.MinValue and keeps that value when its attribute is
        /// absent, and it reaches the converted row unchanged. The getter then returns the
        /// formatted form of double.MinValue, not empty text.
        /// </summary>
        private double m_dTestkV = double.MinValue;

        [XmlAttribute("test_kV")]
        public string TestkV
        {
            get
            {
                // Convert.ToString formats with the current culture, so the text written back can
                // differ from the text read, for example a comma instead of a point as the decimal
                // separator.
                return Convert.ToString(m_dTestkV);
            }
            set
            {
                // Parsing goes through obsaro_data.ConvertToDouble, and whatever it returns for
                // empty or non-numeric text is what ConvertObject later copies.
                m_dTestkV = obsaro_data.ConvertToDouble(value);
            }
        }
        private double m_dCorrectionFactor = double.MinValue;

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
        private double m_dMeg = double.MinValue;

        [XmlAttribute("meg")]
        public string Meg
        {
            get
            {
                return Convert.ToString(m_dMeg);
            }
            set
            {
                m_dMeg = obsaro_data.ConvertToDouble(value);
            }
        }
        private double m_dMeg20C = double.MinValue;

        [XmlAttribute("meg20C")]
        public string Meg20C
        {
            get
            {
                return Convert.ToString(m_dMeg20C);
            }
            set
            {
                m_dMeg20C = obsaro_data.ConvertToDouble(value);
            }
        }
        /// <summary>
        /// Kept as raw text; it is split into a number and a unit only inside ConvertObject,
        /// through ConversionUtil.ConvertTime.
        /// </summary>
        private string m_sTime = string.Empty;

        [XmlAttribute("time")]
        public string Time
        {
            get
            {
                return m_sTime;
            }
            set
            {
                m_sTime = value;
            }
        }
        private double m_duAmps = double.MinValue;

        [XmlAttribute("uAmps")]
        public string uAmps
        {
            get
            {
                return Convert.ToString(m_duAmps);
            }
            set
            {
                m_duAmps = obsaro_data.ConvertToDouble(value);
            }
        }
        private double m_dPI = double.MinValue;

        [XmlAttribute("PI")]
        public string PI
        {
            get
            {
                return Convert.ToString(m_dPI);
            }
            set
            {
                m_dPI = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// The automatic and manual rating texts are stored raw; ConvertObject maps IR_auto to
        /// ExpertSystemRating and IR_man to TesterRating through
        /// ConversionUtil.ConvertLegacyRating.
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

        /// <summary>
        /// Builds the row from the backing fields, not the property strings, so parsed doubles go
        /// across as numbers without a second parse; each call returns a separate new row.
        /// </summary>
        public override DielectricAbsTestRow ConvertObject()
        {
            DielectricAbsTestRow daTest = new DielectricAbsTestRow();
            daTest.CorrectionFactor = m_dCorrectionFactor;
            daTest.Energize = m_sEnergize;
            daTest.Ground = m_sGround;
            daTest.Guard = m_sGuard;
            daTest.Ust = m_sUst;
            daTest.ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto);
            daTest.TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan);
            daTest.LineId = m_sLineId;
            daTest.Meg = m_dMeg;
            daTest.Meg20C = m_dMeg20C;
            daTest.uAmps = m_duAmps;
            daTest.PI = m_dPI;

            // Both locals are passed by ref, so if ConvertTime leaves either one untouched the row
            // receives ETimeUnits.Undefined or an empty time string.
            ETimeUnits eNewTimeUnits = ETimeUnits.Undefined;
            string sNewTime = string.Empty;

            ConversionUtil.ConvertTime(ref eNewTimeUnits, ref sNewTime, m_sTime);

            daTest.Time = sNewTime;
            daTest.TimeUnits = eNewTimeUnits;
            daTest.Note = m_sNote;
           
            daTest.TestkV = m_dTestkV;

            // The group number depends on RM_obsaro_data.oConfiguration, which is not part of this
            // object, so the same attributes can give different group numbers if that
            // configuration changes between conversions. The two 12-terminal configurations also
            // pass the UST value; every other configuration passes only the energized and grounded
            // leads.
            if (RM_obsaro_data.oConfiguration == Obsaro.DtaCommon.ERMConfiguration._12Terminal ||
                RM_obsaro_data.oConfiguration == Obsaro.DtaCommon.ERMConfiguration.Three_Phase_12_Term)
            {
                daTest.GroupNumber = RM_obsaro_data.Convert12TerminalGroupNumber(m_sEnergize, m_sGround, m_sUst);
            }
            else
            {
                daTest.GroupNumber = RM_obsaro_data.ConvertGroupNumber(m_sEnergize, m_sGround);
            }
            return daTest;
        }

        public override DielectricAbsTestRow ConvertObject(string sExeFolder)
        {
            return new DielectricAbsTestRow();
        }
    }
}
