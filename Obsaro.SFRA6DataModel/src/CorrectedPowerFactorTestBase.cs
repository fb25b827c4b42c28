/*
 * Adds a corrected power factor, a correction factor and a corrected Q value to the power factor
 * test. Each uses Double.MinValue for "unset", so the serializer omits it. PfcAsLossFactorDisplay
 * converts Pfc to the loss-factor unit chosen in the session preferences through ConvertPfPercent.
 * BasicCopy copies the corrected values and then hands on to the PowerFactorTestBase copy.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class CorrectedPowerFactorTestBase : PowerFactorTestBase
    {
        // Member variables
        private double m_dPfc = Double.MinValue;
        private double m_dCorrectionFactor = Double.MinValue;
        private double m_dfQc = Double.MinValue;
        //

        // Properties
        [XmlAttribute("pfc")]
        [DefaultValue(Double.MinValue)]
        public double Pfc
        {
            get
            {
                return m_dPfc;
            }

            set
            {
                m_dPfc = value;
                CalculatedQCorrected();
            }
        }

        /// <summary>
        /// Not serialized and recomputed on every read, so it follows a change of the session's
        /// loss-factor preference without storing anything.
        /// </summary>
        [XmlIgnore]
        public double PfcAsLossFactorDisplay
        {
            get
            {
                return ConvertPfPercent(this.Pfc);
            }
        }

        [XmlAttribute("correction-factor")]
        [DefaultValue(Double.MinValue)]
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

        [XmlAttribute("Qc")]
        [DefaultValue(Double.MinValue)]
        public double Qcorr
        {
            get
            {
                return m_dfQc;
            }

            set
            {
                m_dfQc = value;
            }
        }
        //

        public void BasicCopy(CorrectedPowerFactorTestBase oNewTest, DataModel oModel, bool bIncludeResults)
        {
            // Pfc is assigned through its setter here, unlike the direct field assignments in the
            // base classes; Pfc and CorrectionFactor are copied only with results.
            if (bIncludeResults)
            {
                oNewTest.Pfc = this.Pfc;
                oNewTest.CorrectionFactor = this.CorrectionFactor;
            }

            // Resolves to the PowerFactorTestBase overload, which continues the chain down to
            // RatedBase.
            base.BasicCopy(oNewTest, oModel, bIncludeResults);
        }

        private void CalculatedQCorrected()
        {
        }
    }
}
