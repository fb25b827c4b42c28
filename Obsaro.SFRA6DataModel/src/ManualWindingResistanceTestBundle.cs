using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Contients the data model for the supplemental data for one of the ratio tests.
    /// This is the data model itself, not a container for this data.
    /// </summary>
    public class ManualWindingResistanceTestBundle : ICopyApparatus<ManualWindingResistanceTestBundle>
    {
        #region Calculated results

        /// <summary>
        /// Correction factor for phase 1
        /// </summary>
        [XmlAttribute("corr-factor1")]
        [DefaultValue(double.MinValue)]
        public double CorrFactor1
        {
            get { return m_dCorrFactor1; }
            set { m_dCorrFactor1 = value; }
        }

        /// <summary>
        /// Calculated resistance for phase 1
        /// </summary>
        [XmlAttribute("calculated-resistance1")]
        [DefaultValue(double.MinValue)]
        public double CalculatedResistance1
        {
            get { return m_dCalculatedResistance1; }
            set { m_dCalculatedResistance1 = value; }
        }

        /// <summary>
        /// Corrected resistance for phase 1
        /// </summary>
        [XmlAttribute("corrected-resistance1")]
        [DefaultValue(double.MinValue)]
        public double CorrectedResistance1
        {
            get { return m_dCorrectedResistance1; }
            set { m_dCorrectedResistance1 = value; }
        }

        /// <summary>
        /// Percent Deviation for the HV phase A
        /// </summary>
        [XmlAttribute("percent-deviation1")]
        [DefaultValue(double.MinValue)]
        public double PercentDeviation1
        {
            get { return m_dDeviation1; }
            set { m_dDeviation1 = value; }
        }

        /// <summary>
        /// Correction factor for phase 2
        /// </summary>
        [XmlAttribute("corr-factor2")]
        [DefaultValue(double.MinValue)]
        public double CorrFactor2
        {
            get { return m_dCorrFactor2; }
            set { m_dCorrFactor2 = value; }
        }

        /// <summary>
        /// Calculated resistance for phase 2
        /// </summary>
        [XmlAttribute("calculated-resistance2")]
        [DefaultValue(double.MinValue)]
        public double CalculatedResistance2
        {
            get { return m_dCalculatedResistance2; }
            set { m_dCalculatedResistance2 = value; }
        }

        /// <summary>
        /// Corrected resistance for phase 2
        /// </summary>
        [XmlAttribute("corrected-resistance2")]
        [DefaultValue(double.MinValue)]
        public double CorrectedResistance2
        {
            get { return m_dCorrectedResistance2; }
            set { m_dCorrectedResistance2 = value; }
        }

        /// <summary>
        /// Percent Deviation for the HV phase B
        /// </summary>
        [XmlAttribute("percent-deviation2")]
        [DefaultValue(double.MinValue)]
        public double PercentDeviation2
        {
            get { return m_dDeviation2; }
            set { m_dDeviation2 = value; }
        }

        /// <summary>
        /// Correction factor for phase 3
        /// </summary>
        [XmlAttribute("corr-factor3")]
        [DefaultValue(double.MinValue)]
        public double CorrFactor3
        {
            get { return m_dCorrFactor3; }
            set { m_dCorrFactor3 = value; }
        }

        /// <summary>
        /// Calculated resistance for phase 3
        /// </summary>
        [XmlAttribute("calculated-resistance3")]
        [DefaultValue(double.MinValue)]
        public double CalculatedResistance3
        {
            get { return m_dCalculatedResistance3; }
            set { m_dCalculatedResistance3 = value; }
        }

        /// <summary>
        /// Corrected resistance for phase 3
        /// </summary>
        [XmlAttribute("corrected-resistance3")]
        [DefaultValue(double.MinValue)]
        public double CorrectedResistance3
        {
            get { return m_dCorrectedResistance3; }
            set { m_dCorrectedResistance3 = value; }
        }

        /// <summary>
        /// Percent Deviation for the HV phase C
        /// </summary>
        [XmlAttribute("percent-deviation3")]
        [DefaultValue(double.MinValue)]
        public double PercentDeviation3
        {
            get { return m_dDeviation3; }
            set { m_dDeviation3 = value; }
        }

        /// <summary>
        /// List of the Winding Resistance Test Fields. These are split up by phases and do not constitute one phase
        /// alone.
        /// </summary>
        [XmlArray("winding-resistance-list")]
        [XmlArrayItem("winding-resistance-field")]
        public List<ManualWindingResistanceFields> WindingResistanceFields
        {
            // The setter can replace the list with whatever the serializer or a caller hands in;
            // Copy reads m_cFields directly, so a null list here makes Copy throw.
            get { return m_cFields; }
            set { m_cFields = value; }
        }
#endregion


        /// <summary>
        /// Copies an instance of the WindingResistanceTest into another instance of WindingResistanceTest
        /// </summary>
        /// <param name="oModel">Model of the data to be copied</param>
        /// <param name="bIncludeResults">Include Results?</param>
        /// <returns></returns>
        public ManualWindingResistanceTestBundle Copy(DataModel oModel , bool bIncludeResults)
        {
            // Results are left at double.MinValue unless bIncludeResults is set, so a copy without
            // results reads as "not measured" rather than zero.
            ManualWindingResistanceTestBundle oNewTest = new ManualWindingResistanceTestBundle();

            // Each field row is copied through its own Copy with the same flag, so the rows follow
            // the same results rule as this bundle; the list is rebuilt, never shared with the
            // source.
            foreach (ManualWindingResistanceFields oField in m_cFields)
            {
                oNewTest.m_cFields.Add(oField.Copy(oModel,bIncludeResults));
            }

            // Only the calculated values below count as results; the field list above is always
            // copied.
            if (bIncludeResults)
            {
                oNewTest.m_dCorrFactor1  = m_dCorrFactor1 ;
                oNewTest.m_dCalculatedResistance1  = m_dCalculatedResistance1 ;
                oNewTest.m_dCorrectedResistance1  = m_dCorrectedResistance1 ;
                oNewTest.m_dCorrFactor2  = m_dCorrFactor2 ;
                oNewTest.m_dCalculatedResistance2  = m_dCalculatedResistance2 ;
                oNewTest.m_dCorrectedResistance2  = m_dCorrectedResistance2 ;
                oNewTest.m_dCorrFactor3  = m_dCorrFactor3 ;
                oNewTest.m_dCalculatedResistance3  = m_dCalculatedResistance3 ;
                oNewTest.m_dCorrectedResistance3  = m_dCorrectedResistance3 ;
                oNewTest.m_dDeviation1  = m_dDeviation1 ;
                oNewTest.m_dDeviation2  = m_dDeviation2 ;
                oNewTest.m_dDeviation3  = m_dDeviation3 ;
            }
            return oNewTest;
        }

        /// <summary>
        /// Private vars
        /// </summary>
        private List<ManualWindingResistanceFields> m_cFields = new List<ManualWindingResistanceFields>();
        /// <summary>
        /// double.MinValue marks a value that was never set; it matches the DefaultValue on each
        /// property, so the XmlSerializer leaves unset attributes out of the file and a missing
        /// attribute reads back as this marker.
        /// </summary>
        private double m_dCorrFactor1 = double.MinValue;
        private double m_dCalculatedResistance1 = double.MinValue;
        private double m_dCorrectedResistance1 = double.MinValue;
        private double m_dDeviation1 = double.MinValue;
        private double m_dCorrFactor2 = double.MinValue;
        private double m_dCalculatedResistance2 = double.MinValue;
        private double m_dCorrectedResistance2 = double.MinValue;
        private double m_dDeviation2 = double.MinValue;
        private double m_dCorrFactor3 = double.MinValue;
        private double m_dCalculatedResistance3 = double.MinValue;
        private double m_dCorrectedResistance3 = double.MinValue;
        private double m_dDeviation3 = double.MinValue;

    }
}
