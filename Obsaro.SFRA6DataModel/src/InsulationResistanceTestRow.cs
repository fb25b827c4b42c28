/*
 * Holds one row of a resistance test as XML attributes on top of the RatedBaseWithNote base.
 * LineId and GroupNumber identify the row and are kept by every copy. The four doubles are results
 * that hold double.MinValue until set, and XmlSerializer omits them while they do. Copy fills the
 * clone's own fields first and then calls the base BasicCopy with the same model and flag.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel
{
	public class InsulationResistanceTestRow : RatedBaseWithNote, ICopyApparatus<InsulationResistanceTestRow>
	{
        /// <summary>
        /// LineId has no DefaultValue, so an empty id is still written as an empty attribute.
        /// </summary>
        private string m_sLineId = string.Empty;
        [XmlAttribute("line-id")]
        public string LineId
        {
            get { return m_sLineId; }
            set { m_sLineId = value; }
        }

        private double m_dTestkV = double.MinValue;
        [XmlAttribute("test-kV")]
        [DefaultValue(double.MinValue)]
        public double TestkV
        {
            get
            {
                return m_dTestkV;
            }
            set
            {
                m_dTestkV = value;
            }
        }

        private double m_dCorrectionFactor = double.MinValue;
        [XmlAttribute("corr-fctr")]
        [DefaultValue(double.MinValue)]
        public double CorrectionFactor
        {
            get
            {
                return m_dCorrectionFactor;
            }
            set
            {
                m_dCorrectionFactor = value;
            }
        }

        private double m_dMeg = double.MinValue;
        [XmlAttribute("meg")]
        [DefaultValue(double.MinValue)]
        public double Meg
        {
            get
            {
                return m_dMeg;
            }
            set
            {
                m_dMeg = value;
            }
        }

        /// <summary>
        /// Meg20C is stored as given. Nothing in this class works it out from Meg and
        /// CorrectionFactor, so all three must be set separately.
        /// </summary>
        private double m_dMeg20C = double.MinValue;
        [XmlAttribute("meg20C")]
        [DefaultValue(double.MinValue)]
        public double Meg20C
        {
            get
            {
                return m_dMeg20C;
            }
            set
            {
                m_dMeg20C = value;
            }
        }

        /// <summary>
        /// GroupNumber has no unset marker and no DefaultValue, so a fresh row holds 0 and always
        /// writes group-number="0".
        /// </summary>
        private int m_iGroupNumber;
        [XmlAttribute("group-number")]
        public int GroupNumber
        {
            get { return m_iGroupNumber; }
            set { m_iGroupNumber = value; }
        }

        #region ICopyApparatus<InsulationResistanceTestRow> Members

        /// <summary>
        /// Example: with bIncludeResults false, a row with LineId and GroupNumber 2 copies to a
        /// clone with the same LineId and group 2, and all four readings at double.MinValue.
        /// </summary>
        public InsulationResistanceTestRow Copy(DataModel oModel, bool bIncludeResults)
        {
            InsulationResistanceTestRow oClone = new InsulationResistanceTestRow();

            oClone.LineId = this.LineId;
            oClone.GroupNumber = this.GroupNumber;
            if (bIncludeResults == true)
            {
                oClone.TestkV = this.TestkV;
                oClone.CorrectionFactor = this.CorrectionFactor;
                oClone.Meg = this.Meg;
                oClone.Meg20C = this.Meg20C;
            }
            // Runs after the clone's own fields are set, with the same flag, so the base class
            // applies its own copying to the inherited state.
            base.BasicCopy(oClone, oModel, bIncludeResults);
            return oClone;
        }

        #endregion
    }
}
