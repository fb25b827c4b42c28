/*
 * Numbers or text that are either entered or produced by the base class's formula calculation,
 * which passes each result through ValidateValue against optional limits and then into StoreValue.
 * Reading CurrentValue first reads Status, so a stale formula is calculated before the stored
 * value is returned. Setting an entered value tells the formulas that use this symbol to
 * recalculate. Backup, Restore and CopyFrom in the base class reach the typed value through
 * RestoreValue and the CopyFrom override.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace Obsaro.FormulaEngine
{
    /// <summary>
    /// A value of type T (a number or text), entered or given by a formula, with optional limits
    /// for numbers.
    /// </summary>
    public class FormulaHolder<T> : FormulaHolderBase
    {
        private T m_tValue;
        private double? m_dMin;
        private double? m_dMax;
        private string m_sMinMessage;
        private string m_sMaxMessage;

        public FormulaHolder()
        {
        }

        public FormulaHolder(string sName, string sUnits, FormulaContext oContext)
            : base(sName)
        {
            Units = sUnits;
            SetContext(oContext);
        }

        [XmlIgnore]
        public string Units { get; set; }

        /// <summary>
        /// The value: the formula's result when there is a formula (calculated when stale).
        /// </summary>
        [XmlAttribute("current-value")]
        public virtual T CurrentValue
        {
            get
            {
                // The read is for its effect: Status evaluates a dirty formula, which may store a
                // fresh m_tValue before it is returned.
                if (HasFormula) { FormulaStatus oStatus = Status; }
                return m_tValue;
            }
            set
            {
                m_tValue = value;
                // A value given by a formula is not passed on from here, and while IsCreating is
                // set nothing is.
                if (!HasFormula && !IsCreating)
                    Context?.DirtyPossibleReferencedBy(Symbol);
            }
        }

        [XmlIgnore]
        public virtual T DisplayValue
        {
            get { return CurrentValue; }
            set { CurrentValue = value; }
        }

        public override object CurrentValueObject => CurrentValue;

        public override string CurrentValueString
        {
            get
            {
                T tValue = CurrentValue;
                if (tValue is double)
                {
                    double dValue = (double)(object)tValue;
                    // DoubleEmptyValue (double.MinValue) shows as null. "R" gives text that parses
                    // back to the same double, which matters because the text is used inside other
                    // formulas.
                    return dValue == NumericConversion.DoubleEmptyValue ? null : dValue.ToString("R", CultureInfo.CurrentCulture);
                }
                return tValue?.ToString();
            }
        }

        public void SetCurrentValueAndClearFormula(T tValue)
        {
            // Clearing the formula first makes HasFormula false, so the following set tells the
            // formulas that use this symbol to recalculate.
            Formula = null;
            CurrentValue = tValue;
        }

        public void SetMin(double dMin, string sMessage)
        {
            m_dMin = dMin;
            m_sMinMessage = sMessage;
        }

        public void ClearMin()
        {
            m_dMin = null;
        }

        public void SetMax(double dMax, string sMessage)
        {
            m_dMax = dMax;
            m_sMaxMessage = sMessage;
        }

        public void ClearMax()
        {
            m_dMax = null;
        }

        /// <summary>
        /// A number must parse and lie within the limits set.
        /// </summary>
        public override void ValidateValue(string sValue, ref FormulaStatus oStatus)
        {
            // Text holders and a null result skip the checks. The lower limit is tested first:
            // with limits 0 and 10, "-5" gives OutOfRangeLo, "12" OutOfRangeHi, and "abc" or "NaN"
            // gives NaN.
            if (typeof(T) == typeof(string) || sValue == null)
                return;
            double dValue;
            if (!double.TryParse(sValue, NumberStyles.Float, CultureInfo.CurrentCulture, out dValue) || double.IsNaN(dValue))
            {
                oStatus.Code = EFormulaStatus.NaN;
            }
            else if (m_dMin.HasValue && dValue < m_dMin.Value)
            {
                oStatus.Code = EFormulaStatus.OutOfRangeLo;
                oStatus.OutOfRangeLoMessage = m_sMinMessage;
            }
            else if (m_dMax.HasValue && dValue > m_dMax.Value)
            {
                oStatus.Code = EFormulaStatus.OutOfRangeHi;
                oStatus.OutOfRangeHiMessage = m_sMaxMessage;
            }
        }

        protected override void StoreValue(string sValue)
        {
            if (typeof(T) == typeof(string))
            {
                m_tValue = (T)(object)sValue;
                return;
            }
            double dValue;
            // Unparsable or null text leaves the previous value. ChangeType converts with the
            // Convert rules, so for an int holder 2.5 becomes 2 (round half to even).
            if (sValue != null && double.TryParse(sValue, NumberStyles.Float, CultureInfo.CurrentCulture, out dValue))
                m_tValue = (T)Convert.ChangeType(dValue, typeof(T), CultureInfo.InvariantCulture);
        }

        protected override void RestoreValue(object oValue)
        {
            // A backup of another type, or null for a value type, leaves the value unchanged.
            if (oValue is T)
                m_tValue = (T)oValue;
        }

        public override void CopyFrom(FormulaHolderBase value)
        {
            base.CopyFrom(value);
            FormulaHolder<T> oFrom = value as FormulaHolder<T>;
            if (oFrom == null)
                return;
            Units = oFrom.Units;
            m_dMin = oFrom.m_dMin;
            m_dMax = oFrom.m_dMax;
            m_sMinMessage = oFrom.m_sMinMessage;
            m_sMaxMessage = oFrom.m_sMaxMessage;
            // base.CopyFrom has already set Formula. With a formula the value comes from
            // calculation, so only an entered value is copied.
            if (!HasFormula)
                CurrentValue = oFrom.m_tValue;
        }
    }
}
