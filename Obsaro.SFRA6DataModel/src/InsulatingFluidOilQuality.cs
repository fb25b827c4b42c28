/*
 * Holds one insulating fluid sample's quality readings, each serialized as an XML attribute, and
 * copies them for another data model. Numeric readings use Double.MinValue to mean no reading.
 * Because of the DefaultValue attribute, XmlSerializer leaves such readings out of the file, and a
 * missing attribute on loading leaves the field at that marker. Copy either carries over every
 * field or returns a blank object, depending only on the results flag.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Insulating Fluid Oil Quality object
    /// </summary>
    public class InsulatingFluidOilQuality : ICopyApparatus<InsulatingFluidOilQuality>
    {
        /// <summary>
        /// Empty means no color has been entered. Unlike the numeric readings it has no
        /// DefaultValue, so it is written to XML even when empty.
        /// </summary>
        private string m_sColor = string.Empty;
        /// <summary>
        /// There is no initializer, so a new sample holds the enum's zero value; a copy made
        /// without results keeps that value too.
        /// </summary>
        private EFluidLocations m_eDescription;
        /// <summary>
        /// Double.MinValue here and in the fields below marks a reading that was never entered.
        /// Readers of these values must compare against it rather than use it as a number, since it
        /// is the most negative double.
        /// </summary>
        private double m_dSpecificGravity = Double.MinValue;
        private double m_dASTMd1816 = Double.MinValue;
        private double m_dASTMd877 = Double.MinValue;
        /// <summary>
        /// The power factor readings at 25C and 100C are stored separately; neither is derived from
        /// the other in this class.
        /// </summary>
        private double m_dPercentPf25c = Double.MinValue;
        private double m_dPercentPf100c = Double.MinValue;
        private double m_dWaterContent = Double.MinValue;
        private double m_dNeutralNum = Double.MinValue;
        private double m_dIFT = Double.MinValue;
        private double m_dPartPerMl = Double.MinValue;

        /// <summary>
        /// Initializes a new instance of the InsulatingFluidOilQuality class
        /// </summary>
        public InsulatingFluidOilQuality()
        {
        }

        /// <summary>
        /// Gets or sets QualityParameters::color.
        /// </summary>
        [XmlAttribute("color")]
        public string Color
        {
            get { return m_sColor; }
            set { m_sColor = value; }
        }

        /// <summary>
        /// Gets/Sets Type of fluid sample INT/TAP/BSH
        /// </summary>
        [XmlAttribute("description")]
        public EFluidLocations Description
        {
            get { return m_eDescription; }
            set { m_eDescription = value; }
        }

        /// <summary>
        /// Gets/Sets Specific Gravity of liquid (0.9-.99)
        /// </summary>
        [XmlAttribute("sp-gravity")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public double SpecificGravity
        {
            get { return m_dSpecificGravity; }
            set { m_dSpecificGravity = value; }
        }

        /// <summary>
        /// Gets/Sets ASTM d1816 Result (50KV  02mm) kV
        /// </summary>
        [XmlAttribute("astm-d1816")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public double ASTMd1816
        {
            get { return m_dASTMd1816; }
            set { m_dASTMd1816 = value; }
        }

        /// <summary>
        /// Gets/Sets ASTM d877 Result (VDE 2.5mm) kV
        /// </summary>
        [XmlAttribute("astm-d877")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public double ASTMd877
        {
            get { return m_dASTMd877; }
            set { m_dASTMd877 = value; }
        }

        /// <summary>
        /// Gets/Sets Percent power factor at 25C%
        /// </summary>
        [XmlAttribute("percent-pf-25c")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public double PercentPf25c
        {
            get { return m_dPercentPf25c; }
            set { m_dPercentPf25c = value; }
        }

        /// <summary>
        /// Gets/Sets Percent power factor at 100C%
        /// </summary>
        [XmlAttribute("percent-pf-100c")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public double PercentPf100c
        {
            get { return m_dPercentPf100c; }
            set { m_dPercentPf100c = value; }
        }

        /// <summary>
        /// Gets/Sets Water Content (ppm)
        /// </summary>
        [XmlAttribute("water-ontent")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public double WaterContent
        {
            get { return m_dWaterContent; }
            set { m_dWaterContent = value; }
        }

        /// <summary>
        /// Gets/Sets Neutralization # (mg KOH/g)
        /// </summary>
        [XmlAttribute("neutral-num")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public double NeutralNum
        {
            get { return m_dNeutralNum; }
            set { m_dNeutralNum = value; }
        }

        /// <summary>
        /// Gets/Sets Interfacial Tension (dyn/cm)
        /// </summary>
        [XmlAttribute("ift")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public double IFT
        {
            get { return m_dIFT; }
            set { m_dIFT = value; }
        }

        /// <summary>
        /// Gets/Sets Total Particle Count (per 10ml)
        /// </summary>
        [XmlAttribute("total-part-per-10ml")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public double PartPerMl
        {
            get { return m_dPartPerMl; }
            set { m_dPartPerMl = value; }
        }

        /// <summary>
        /// oModel is not read. With bIncludeResults false the result is a new object with an empty
        /// Color, the default Description and every reading at Double.MinValue, so even the sample
        /// location type is dropped.
        /// </summary>
        public InsulatingFluidOilQuality Copy(DataModel oModel, bool bIncludeResults)
        {
           
            InsulatingFluidOilQuality oCopy = new InsulatingFluidOilQuality();
            if (bIncludeResults == true)
            {
                // The fields are assigned directly; each public setter only stores its value, so
                // this gives the same result as going through the properties.
                oCopy.m_sColor = m_sColor;
                oCopy.m_eDescription = m_eDescription;
                oCopy.m_dSpecificGravity = m_dSpecificGravity;
                oCopy.m_dASTMd1816 = m_dASTMd1816;
                oCopy.m_dASTMd877 = m_dASTMd877;
                oCopy.m_dPercentPf25c = m_dPercentPf25c;
                oCopy.m_dPercentPf100c = m_dPercentPf100c;               
                oCopy.m_dWaterContent = m_dWaterContent;
                oCopy.m_dNeutralNum = m_dNeutralNum;
                oCopy.m_dIFT = m_dIFT;
                oCopy.m_dPartPerMl = m_dPartPerMl;
            }
            // Always returns a new instance, never this one and never null.
            return oCopy;
        }
    }
}
