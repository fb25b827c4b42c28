/*
 * Stores a power factor treated as a percentage, along with tan delta and Q values, and converts a
 * power-factor percentage into the loss-factor figure chosen in SessionDtaPreferences.
 * CalculateTanDelta turns the percentage into tan δ, and ConvertPfPercent scales or inverts that
 * result for display. The AsLossFactorDisplay properties here and in CorrectedPowerFactorTestBase
 * read through it. Double.MinValue means "no value" throughout and passes through both conversions
 * as MinValue.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel
{
    public class PowerFactorTestBase : TestBase
    {
        // Member variables
        private double m_dPfm = Double.MinValue;
        private double m_dfTanDelta = Double.MinValue;
        private double m_dfQm = Double.MinValue;
        //

        // Properties
        [XmlAttribute("pfm")]
        [DefaultValue(Double.MinValue)]
        public double Pfm
        {
            get
            {
                return m_dPfm;
            }

            set
            {
                m_dPfm = value;
                CalculateQMeas();
            }
        }

        [XmlIgnore]
        public double PfmAsLossFactorDisplay
        {
            get
            {
                return ConvertPfPercent(this.Pfm);
            }
        }

        [XmlAttribute("tandelta")]
        [DefaultValue(Double.MinValue)]
        public double TanDelta
        {
            get
            {
                return m_dfTanDelta;
            }

            set
            {
                m_dfTanDelta = value;
            }
        }

        [XmlAttribute("Qm")]
        [DefaultValue(Double.MinValue)]
        public double Qmeas
        {
            get
            {
                return m_dfQm;
            }

            set
            {
                m_dfQm = value;
            }
        }
        //

        protected void BasicCopy(PowerFactorTestBase oNewTest, DataModel oModel, bool bIncludeResults)
        {
            if (bIncludeResults)
            {
                // Assigns the field directly, so the copy does not run the Pfm setter's
                // CalculateQMeas call; Pfm is copied only with results.
                oNewTest.m_dPfm = this.m_dPfm;
            }

            base.BasicCopy(oNewTest, oModel, bIncludeResults);
        }

        private void CalculateQMeas()
        {
        }

        /// <summary>
        /// Worked example with 10 %: tan δ ≈ 0.1005, so DF and TD show 10.05, Q shows about 9.95,
        /// and PF returns 10 unchanged. A display setting outside these four cases, or a tan δ of
        /// MinValue, yields MinValue.
        /// </summary>
        public static double ConvertPfPercent(double dPfPct)
        {
            double dRetVal = Double.MinValue;

            ELossFactorDisplay eLossFactorDisplay = (SessionDtaPreferences.Current.LossFactorDisplay);

            switch (eLossFactorDisplay)
            {
                case ELossFactorDisplay.DF:
                case ELossFactorDisplay.TD:
                    dRetVal = PowerFactorTestBase.CalculateTanDelta(dPfPct);
                    if (dRetVal != Double.MinValue)
                    {
                        dRetVal *= 100;
                    }
                    break;
                case ELossFactorDisplay.Q:
                    dRetVal = PowerFactorTestBase.CalculateTanDelta(dPfPct);
                    if (dRetVal != Double.MinValue)
                    {
                        dRetVal = 1/dRetVal;
                    }
                    break;
                case ELossFactorDisplay.PF:
                    dRetVal = dPfPct;
                    break;
            }
            return dRetVal;
        }

        /// <summary>
        /// Computes tan δ = pf / √(1 − pf²) as 1 / √(1/pf² − 1). Example: 10 → 0.1 → 99 → 9.95 →
        /// 0.1005. Zero, exactly 100 and anything above 100 (where 1/pf² − 1 is 0 or less) return
        /// MinValue. A negative percentage gives the same positive result as its magnitude because
        /// pf is squared.
        /// </summary>
        public static double CalculateTanDelta(double dPfPct)
        {
            if (dPfPct == Double.MinValue) return Double.MinValue;
            double dPf = dPfPct / 100.0;
            if (dPf == 0.0) return Double.MinValue;
            double dSquared = (1.0 / (dPf * dPf)) - 1;
            if (dSquared > 0.0)
            {
                dSquared = Math.Sqrt(dSquared);
            }
            if (dSquared <= 0.0) return Double.MinValue;
            return 1 / dSquared;
        }
    }
}
