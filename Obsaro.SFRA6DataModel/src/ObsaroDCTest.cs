/*
 * Stores a DC test's values TCF, Ohms, RTCF, their second-reading counterparts mA_2, Ohms_2 and
 * RTCF_2, and PI, together with the insulation system and the HV and LV lead choices, all as XML
 * attributes. Double.MinValue marks a numeric value that is not set. Copy always duplicates the
 * setup and copies the numeric values only on request.
 */
using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel
{
    public class ObsaroDCTest : TestBase, ICopyApparatus<ObsaroDCTest>
    {
        /// <summary>
        /// Each numeric attribute starts at Double.MinValue and carries the same DefaultValue, so
        /// XmlSerializer omits the attribute while the value is unset. Through the field
        /// initializer, a missing attribute reads back as unset.
        /// </summary>
        [XmlAttribute("TCF")]
        [DefaultValue(Double.MinValue)]
        public double TCF
        {
            get { return m_dTCF; }
            set { m_dTCF = value; }
        }

        [XmlAttribute("Ohms")]
        [DefaultValue(Double.MinValue)]
        public double Ohms
        {
            get { return m_dOhms; }
            set { m_dOhms = value; }
        }

        /// <summary>
        /// Serialized as corrected-Ohms rather than RTCF, so existing XML depends on that attribute
        /// name.
        /// </summary>
        [XmlAttribute("corrected-Ohms")]
        [DefaultValue(Double.MinValue)]
        public double RTCF
        {
            get { return m_dRTCF; }
            set { m_dRTCF = value; }
        }

        [XmlAttribute("mA-2")]
        [DefaultValue(Double.MinValue)]
        public double mA_2
        {
            get { return m_dmA_2; }
            set { m_dmA_2 = value; }
        }

        [XmlAttribute("Ohms-2")]
        [DefaultValue(Double.MinValue)]
        public double Ohms_2
        {
            get { return m_dOhms_2; }
            set { m_dOhms_2 = value; }
        }

        [XmlAttribute("corrected-Ohms-2")]
        [DefaultValue(Double.MinValue)]
        public double RTCF_2
        {
            get { return m_dRTCF_2; }
            set { m_dRTCF_2 = value; }
        }

        [XmlAttribute("PI")]
        [DefaultValue(Double.MinValue)]
        public double PI
        {
            get { return m_dPI; }
            set { m_dPI = value; }
        }

        [XmlAttribute("Insulation-System")]
        [DefaultValue(EInsulation.Undefined)]
        public EInsulation InsulationSystem
        {
            get { return m_eInsulationSystem; }
            set { m_eInsulationSystem = value; }
        }

        [XmlAttribute("HV")]
        [DefaultValue(EM7MeasureLead.HV1)]
        public EM7MeasureLead HV
        {
            get { return m_oHV; }
            set { m_oHV = value; }
        }

        [XmlAttribute("LV")]
        [DefaultValue(EM7MeasureLead.LV1)]
        public EM7MeasureLead LV
        {
            get { return m_oLV; }
            set { m_oLV = value; }
        }

        private double m_dTCF = Double.MinValue;
        private double m_dOhms = Double.MinValue;
        private double m_dRTCF = Double.MinValue;
        private double m_dmA_2 = Double.MinValue;
        private double m_dOhms_2 = Double.MinValue;
        private double m_dRTCF_2 = Double.MinValue;
        private double m_dPI = Double.MinValue;
        private EInsulation m_eInsulationSystem;
        private EM7MeasureLead m_oHV;
        private EM7MeasureLead m_oLV;
        /// <summary>
        /// The default constructor must be available for the XmlSerializer.
        /// </summary>
        public ObsaroDCTest()
            : base()
        {
        }

        /// <summary>
        /// BasicCopy runs first, then the test-specific values are assigned. The TCF and the
        /// measured Ohms, RTCF and PI values are copied only when bIncludeResults is set.
        /// </summary>
        public ObsaroDCTest Copy(DataModel oModel, bool bIncludeResults)
        {
            ObsaroDCTest oCopy = new ObsaroDCTest();
            this.BasicCopy(oCopy, oModel, bIncludeResults);
            oCopy.InsulationSystem = this.InsulationSystem;
            oCopy.HV = this.HV;
            oCopy.LV = this.LV;
            // mA_2 and Ohms_2 are copied in this block as well. Without bIncludeResults, all seven
            // numeric values stay Double.MinValue in the copy, so it keeps the insulation system
            // and leads but reads as having no results.
            if (bIncludeResults)
            {
                oCopy.TCF = this.TCF;
                oCopy.Ohms = this.Ohms;
                oCopy.mA_2 = this.mA_2;
                oCopy.Ohms_2 = this.Ohms_2;
                oCopy.RTCF = this.RTCF;
                oCopy.RTCF_2 = this.RTCF_2;
                oCopy.PI = this.PI;
            }
            return oCopy;
        }
    }
}
