/*
 * Reads one legacy probe reading row from XML attributes and converts it into an
 * ElectricMagProbeTestRow. Numeric attributes are parsed into double or int fields in their
 * setters and formatted back in their getters. ConvertObject copies those fields to a new row and
 * maps the two legacy rating strings through ConversionUtil.ConvertLegacyRating. The row holds
 * only what the attributes read before the call supplied.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldEPTest : Convertible<ElectricMagProbeTestRow>
    {
        /// <summary>
        /// Numeric fields start at double.MinValue, or int.MinValue for the slot, and keep it when
        /// the attribute is missing, so an absent meter reading reaches the row as double.MinValue
        /// rather than zero.
        /// </summary>
        private double m_dMeter = double.MinValue;

        [XmlAttribute("meter")]
        public string Meter
        {
            get
            {
                return Convert.ToString(m_dMeter);
            }
            set
            {
                m_dMeter = obsaro_data.ConvertToDouble(value);
            }
        }
        private double m_dMulti = double.MinValue;

        [XmlAttribute("multi")]
        public string Multi
        {
            get
            {
                return Convert.ToString(m_dMulti);
            }
            set
            {
                m_dMulti = obsaro_data.ConvertToDouble(value);
            }
        }
        private double m_dResult = double.MinValue;

        [XmlAttribute("result")]
        public string Result
        {
            get
            {
                return Convert.ToString(m_dResult);
            }
            set
            {
                m_dResult = obsaro_data.ConvertToDouble(value);
            }
        }

        private double m_dStdDev = double.MinValue;

        [XmlAttribute("std_dev")]
        public string StdDev
        {
            get
            {
                return Convert.ToString(m_dStdDev);
            }
            set
            {
                m_dStdDev = obsaro_data.ConvertToDouble(value);
            }
        }
        /// <summary>
        /// The only integer field; it is parsed with obsaro_data.ConvertToInt, and an absent slot
        /// attribute leaves int.MinValue, which the getter returns as formatted text rather than
        /// empty.
        /// </summary>
        private int m_iSlot = int.MinValue;

        [XmlAttribute("slot")]
        public string Slot
        {
            get
            {
                return Convert.ToString(m_iSlot);
            }
            set
            {
                m_iSlot = obsaro_data.ConvertToInt(value);
            }
        }


        /// <summary>
        /// Raw rating texts; ConvertObject maps IR_auto to ExpertSystemRating and IR_man to
        /// TesterRating.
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

        #region - Message Keys and Note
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
        #endregion

        /// <summary>
        /// Copies the backing fields directly, so numbers go across without being parsed again; the
        /// two ratings are the only values transformed on the way.
        /// </summary>
        public override ElectricMagProbeTestRow ConvertObject()
        {
            ElectricMagProbeTestRow epTest = new ElectricMagProbeTestRow();
            epTest.ExpertSystemRating = ConversionUtil.ConvertLegacyRating(m_sIRAuto);
            epTest.TesterRating = ConversionUtil.ConvertLegacyRating(m_sIRMan);
            epTest.Meter = m_dMeter;
            epTest.Multi = m_dMulti;
            epTest.Note = m_sNote;
            epTest.Result = m_dResult;
            epTest.Slot = m_iSlot;
            epTest.StdDev = m_dStdDev;
            return epTest;
        }

        public override ElectricMagProbeTestRow ConvertObject(string sExeFolder)
        {
            return new ElectricMagProbeTestRow();
        }
    }
}
