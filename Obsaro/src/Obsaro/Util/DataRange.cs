using System.Xml.Serialization;
using Obsaro.FormulaEngine;
using Obsaro.Units;

namespace Obsaro.Util
{
    /// <summary>
    /// Represents a range through its minimum and maximum values.
    /// </summary>
    public class Range : IFormulaOwner
    {
        /// <summary>
        /// The holder objects are never replaced; their setters copy into them, so references held
        /// elsewhere stay valid.
        /// </summary>
        private FormulaHolder<double> m_oMinimum = new FormulaHolder<double>("Minimum", "", null);
        private FormulaHolder<double> m_oMaximum = new FormulaHolder<double>("Maximum", "", null);

        /// <summary>
        /// Minimum value for range.
        /// </summary>
        [XmlElement("minimum")]
        public FormulaHolder<double> Minimum
        {
            get { return m_oMinimum; }
            set
            {
                // Copies the incoming holder's contents instead of keeping the incoming object;
                // used by XML deserialization.
                m_oMinimum.CopyFrom(value);
            }
        }

        /// <summary>
        /// Maximum value for range.
        /// </summary>
        [XmlElement("maximum")]
        public FormulaHolder<double> Maximum
        {
            get { return m_oMaximum; }
            set
            {
                m_oMaximum.CopyFrom(value);
            }
        }

        /// <summary>
        /// Contextualizes the referenced FormulaHolders with oContext.
        /// </summary>
        public void SetContext(FormulaContext oContext)
        {
            // Both bounds must be given a context before their formulas are evaluated.
            FormulaContextSupport.SetContexts(oContext, m_oMinimum, m_oMaximum);
        }
    }

    /// <summary>
    /// Represents a range e.g. Minimum and Maximum values that are present in priSec for conversion.
    /// </summary>
    public class PriSecRange : IFormulaOwner
    {
        /// <summary>
        /// Both bounds start in Secondary mode.
        /// </summary>
        private FormulaHolderPriSec m_oMinimum = new FormulaHolderPriSec("Minimum", Infrastructure.PelmeTraSecMode.Secondary);
        private FormulaHolderPriSec m_oMaximum = new FormulaHolderPriSec("Maximum", Infrastructure.PelmeTraSecMode.Secondary);

        /// <summary>
        /// Minimum value for range.
        /// </summary>
        [XmlElement("minimum")]
        public FormulaHolderPriSec Minimum
        {
            get { return m_oMinimum; }
            set
            {
                // Copies into the existing holder, so the context and converter already set on it
                // are kept as they were.
                m_oMinimum.CopyFrom(value);
            }
        }

        /// <summary>
        /// Maximum value for range.
        /// </summary>
        [XmlElement("maximum")]
        public FormulaHolderPriSec Maximum
        {
            get { return m_oMaximum; }
            set
            {
                m_oMaximum.CopyFrom(value);
            }
        }

        /// <summary>
        /// Contextualizes the referenced FormulaHolders with oContext.
        /// </summary>
        public void SetContext(FormulaContext oContext)
        {
            FormulaContextSupport.SetContexts(oContext, m_oMinimum, m_oMaximum);
        }

        /// <summary>
        /// Sets the PriSec Converter to the following holders. 
        /// </summary>
        public PriSecConverter Converter
        {
            set
            {
                // Write-only; the same converter goes to both bounds, so they always convert
                // alike.
                m_oMinimum.PSConverter = value;
                m_oMaximum.PSConverter = value;
            }
        }
    }
}
