/*
 * Holds one row of five measured readings (four doubles and an integer slot), each written as an
 * XML attribute. A reading left at its MinValue default counts as unset, and because the
 * DefaultValue attribute matches that value, XmlSerializer leaves the attribute out of the XML.
 * Copy builds a fresh row, carries the readings over only when results are requested, and then
 * hands the clone to the base class's BasicCopy with the same model and flag.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel
{
	public class ElectricMagProbeTestRow : RatedBaseWithNote, ICopyApparatus<ElectricMagProbeTestRow>
	{
        /// <summary>
        /// double.MinValue marks the reading as not taken. When the attribute is missing on read,
        /// the field simply keeps this value.
        /// </summary>
        private double m_dMeter = double.MinValue;
        [XmlAttribute("meter")]
        [DefaultValue(double.MinValue)]
        public double Meter
        {
            get
            {
                return m_dMeter;
            }
            set
            {
                m_dMeter = value;
            }
        }

        private double m_dMulti = double.MinValue;
        [XmlAttribute("multi")]
        [DefaultValue(double.MinValue)]
        public double Multi
        {
            get
            {
                return m_dMulti;
            }
            set
            {
                m_dMulti = value;
            }
        }

        private double m_dResult = double.MinValue;
        [XmlAttribute("result")]
        [DefaultValue(double.MinValue)]
        public double Result
        {
            get
            {
                return m_dResult;
            }
            set
            {
                m_dResult = value;
            }
        }

        private double m_dStdDev = double.MinValue;
        [XmlAttribute("std_dev")]
        [DefaultValue(double.MinValue)]
        public double StdDev
        {
            get
            {
                return m_dStdDev;
            }
            set
            {
                m_dStdDev = value;
            }
        }

        /// <summary>
        /// Slot uses int.MinValue as its unset marker, in the same way the doubles use
        /// double.MinValue.
        /// </summary>
        private int m_iSlot = int.MinValue;
        [XmlAttribute("slot")]
        [DefaultValue(int.MinValue)]
        public int Slot
        {
            get
            {
                return m_iSlot;
            }
            set
            {
                m_iSlot = value;
            }
        }

        #region ICopyApparatus<ElectricMagProbeTestRow> Members

        /// <summary>
        /// With bIncludeResults false, the clone's five readings, Slot included, stay at their
        /// MinValue defaults, so serializing it writes none of their attributes.
        /// </summary>
        public ElectricMagProbeTestRow Copy(DataModel oModel, bool bIncludeResults)
        {
            ElectricMagProbeTestRow oClone = new ElectricMagProbeTestRow();

            if (bIncludeResults == true)
            {
                oClone.Meter = this.Meter;
                oClone.Multi = this.Multi;
                oClone.Slot = this.Slot;
                oClone.Result = this.Result;
                oClone.StdDev = this.StdDev;
            }
            // The same flag and model are passed on, so the base class decides how much of its own
            // state the clone gets.
            base.BasicCopy(oClone, oModel, bIncludeResults);
            return oClone;
        }

        #endregion
    }
}
