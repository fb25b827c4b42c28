using System;
using System.Xml.Serialization;
using System.Drawing.Design;
using Obsaro.FormulaEngine;

namespace Obsaro.Units
{
    /// <summary>
    /// A <see cref="PriSecRatio"/> is used to insulate <see cref="ConverterValue{T}"/> objects against changing primary/secondary ratios.
    /// </summary>
    public class PriSecRatio : IFormulaOwner, IRatioProvider, ICloneable
    {
        /// <summary>
        /// Readonly so XML deserialization copies into the existing holder through CopyFrom instead
        /// of replacing it.
        /// </summary>
        private readonly FormulaHolder<double> m_oPrimary;

        private readonly FormulaHolder<double> m_oSecondary;

        public string Units { get; set; }
        public string PrimaryPrefix { get; set; }

        public PriSecRatio()
        {
            // when a PriSecRatio is created without a context we don't know the real name at this time also there isn't 
            // a way to provide a formula wide unique name without a context.
            m_oPrimary = new FormulaHolder<double>("$<primary>", string.Empty, null);
            m_oSecondary = new FormulaHolder<double>("$<secondary>", string.Empty, null);
            this.m_oPrimary.CurrentValue = 1.0;
            this.m_oSecondary.CurrentValue = 1.0;
            this.Units = string.Empty;
            this.PrimaryPrefix = string.Empty;
        }

        public PriSecRatio(FormulaContext oContext, string sName)
        {
            // Example: name "CT" gives symbols "CTPRI" and "CTSEC".
            var sRatioName = sName + "PRI";
            m_oPrimary = new FormulaHolder<double>(sRatioName, string.Empty, oContext) { Symbol = sRatioName };
            sRatioName = sName + "SEC";
            m_oSecondary = new FormulaHolder<double>(sRatioName, string.Empty, oContext) { Symbol = sRatioName };
            // Both ends start at 1, giving a ratio of 1 until formulas are set.
            this.m_oPrimary.CurrentValue = 1.0;
            this.m_oSecondary.CurrentValue = 1.0;
            this.Units = string.Empty;
            this.PrimaryPrefix = string.Empty;
        }

        private PriSecRatio(FormulaHolder<double> oPrimary, FormulaHolder<double> oSecondary)
        {
            m_oPrimary = oPrimary;
            m_oSecondary = oSecondary;
        }

        #region Serialization Properties

        /// <summary>Gets or sets a formula whose result is the value of the primary end of this <see cref="PriSecRatio"/>.</summary>
        [XmlElement("primary")]
        public FormulaHolder<double> Primary
        {
            get { return m_oPrimary; }
            set { m_oPrimary.CopyFrom(value); }
        }

        /// <summary>Gets or sets a formula whose result is the value of the secondary end of this <see cref="PriSecRatio"/>.</summary>
        [XmlElement("secondary")]
        public FormulaHolder<double> Secondary
        {
            get { return m_oSecondary; }
            set { m_oSecondary.CopyFrom(value); }
        }

        #endregion

        public void SetContext(FormulaContext oContext)
        {
            FormulaContextSupport.SetContexts(oContext, m_oPrimary, m_oSecondary);
        }

        /// <summary>
        /// Gets the numeric value of the ratio
        /// </summary>
        public double RatioValue
        {
            get
            {
                //if MinValue then there was a problem getting one of the ratios
                if (m_oPrimary.CurrentValue != double.MinValue && m_oSecondary.CurrentValue != double.MinValue)
                    return m_oPrimary.CurrentValue / m_oSecondary.CurrentValue;
                
                return double.MinValue;
            }
        }

        /// <summary>
        /// Clones this object
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The clone gets its own holder copies, so edits to it do not reach this object.
            var oRet = new PriSecRatio((FormulaHolder<double>)this.Primary.Clone(), (FormulaHolder<double>)this.Secondary.Clone());
            oRet.Units = this.Units;
            oRet.PrimaryPrefix = this.PrimaryPrefix;

            return oRet;
        }
    }

    /// <summary>
    /// A ratio provider without context whose ratio is always 1.
    /// </summary>
    public class NoRatioProvider : IRatioProvider
    {
        public string Units { get; set; } = string.Empty;

        public double RatioValue
        {
            // Fixed at 1, so readings pass through unscaled.
            get { return 1.0; }
        }

        public string PrimaryPrefix
        {
            get { return string.Empty; }
        }
    }
}
