using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.FormulaEngine
{
    /// <summary>
    /// A value that may be given by a formula. Within a FormulaContext it is known by its Symbol,
    /// so other formulas can use it; it remembers the symbols its own formula uses, is marked dirty
    /// when one of them changes and calculates again when next read.
    /// </summary>
    public abstract class FormulaHolderBase : IFormulaOwner, ICloneable
    {
        /// <summary>
        /// Receives the formulas that a formula uses; returning false stops the walk.
        /// </summary>
        public interface IFormulaAct
        {
            bool Act(FormulaHolderBase oFormula);
        }

        public static class NumericConversion
        {
            /// <summary>
            /// Marks a numeric value that is not there (not entered or not calculable).
            /// </summary>
            public const double DoubleEmptyValue = double.MinValue;
        }

        /// <summary>
        /// While true (a model is being built or read), changes are not passed on to the formulas
        /// that use them.
        /// </summary>
        public static bool IsCreating { get; set; }

        private string m_sSymbol;
        private string m_sFormula;
        private FormulaContext m_oContext;
        private FormulaStatus m_oStatus;
        private bool m_bDirty = true;
        private bool m_bEvaluating;
        private HashSet<string> m_cReferencedSymbols = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private string m_sBackupFormula;
        private object m_oBackupValue;

        protected FormulaHolderBase()
        {
        }

        protected FormulaHolderBase(string sName)
        {
            Name = sName;
        }

        [XmlIgnore]
        public string Name { get; set; }

        /// <summary>
        /// The name other formulas use for this one; within a context a taken symbol gets a
        /// numeric suffix.
        /// </summary>
        [XmlAttribute("symbol")]
        public string Symbol
        {
            get { return m_sSymbol; }
            set
            {
                if (m_oContext != null)
                {
                    string sSymbol = value;
                    m_oContext.ChangeFormulaSymbol(this, ref sSymbol);
                    m_sSymbol = sSymbol;
                }
                else
                {
                    m_sSymbol = value;
                }
            }
        }

        /// <summary>
        /// The formula text, without a leading '='; empty or null when the value is entered.
        /// </summary>
        [XmlAttribute("formula")]
        public virtual string Formula
        {
            get { return m_sFormula; }
            set
            {
                m_sFormula = value;
                if (!HasFormula)
                {
                    RemoveReferencedSymbols();
                    m_oStatus = new FormulaStatus();
                }
                m_bDirty = false;
                MarkDirty();
                Evaluate();
            }
        }

        [XmlIgnore]
        public bool HasFormula => !string.IsNullOrEmpty(m_sFormula);

        [XmlIgnore]
        public FormulaContext Context
        {
            get { return m_oContext; }
            set { m_oContext = value; }
        }

        [XmlIgnore]
        public EVisibility Visibility { get; set; } = EVisibility.Public;

        public virtual bool IsActive => true;

        /// <summary>
        /// The status of the last calculation; reading it calculates a dirty formula first.
        /// </summary>
        [XmlIgnore]
        public FormulaStatus Status
        {
            get
            {
                if (m_bDirty) Evaluate();
                return m_oStatus;
            }
        }

        public bool IsValid => !Status.IsError;

        public virtual bool CanHaveDependencies => !string.IsNullOrEmpty(m_sSymbol);

        public virtual string ToolTipSymbol => null;

        public abstract object CurrentValueObject { get; }

        /// <summary>
        /// The value as text for use inside another formula.
        /// </summary>
        public virtual string CurrentValueString => CurrentValueObject?.ToString();

        public virtual bool IsSynonym(string sSymbol)
        {
            return string.Equals(m_sSymbol, sSymbol, StringComparison.OrdinalIgnoreCase);
        }

        public bool IsDuplicateSymbol(string sSymbol)
        {
            return m_oContext != null && !IsSynonym(sSymbol) && m_oContext.SymbolExists(sSymbol);
        }

        public virtual void SetContext(FormulaContext oContext)
        {
            if (oContext == m_oContext)
                return;
            if (m_oContext != null)
            {
                m_oContext.RemoveFormula(this);
            }
            m_oContext = oContext;
            if (m_oContext != null)
            {
                string sSymbol = m_sSymbol;
                m_oContext.AddFormula(this, ref sSymbol);
                m_sSymbol = sSymbol;
            }
            m_bDirty = true;
        }

        /// <summary>
        /// Marks the value stale, without telling the formulas that use it (the context marks all).
        /// </summary>
        internal void SetDirty()
        {
            if (HasFormula) m_bDirty = true;
        }

        /// <summary>
        /// Marks this value stale and the formulas that use it.
        /// </summary>
        public void MarkDirty()
        {
            if (m_bDirty)
                return;
            m_bDirty = HasFormula;
            m_oContext?.DirtyPossibleReferencedBy(m_sSymbol);
        }

        /// <summary>
        /// Calls oAct for each formula this one uses, and theirs in turn, each once; false as
        /// soon as oAct returns false.
        /// </summary>
        public bool ForEachReferencedFormula(IFormulaAct oAct)
        {
            return ForEachReferencedFormula(oAct, new HashSet<FormulaHolderBase> { this });
        }

        private bool ForEachReferencedFormula(IFormulaAct oAct, HashSet<FormulaHolderBase> cSeen)
        {
            if (m_oContext == null)
                return true;
            foreach (string sSymbol in new List<string>(m_cReferencedSymbols))
            {
                FormulaHolderBase oFormula;
                m_oContext.FindFormulaUC(sSymbol.ToUpperInvariant(), !IsSynonym(sSymbol), out oFormula);
                if (oFormula == null)
                    continue;
                if (!oAct.Act(oFormula))
                    return false;
                if (cSeen.Add(oFormula) && !oFormula.ForEachReferencedFormula(oAct, cSeen))
                    return false;
            }
            return true;
        }

        public void RemoveReferencedSymbols()
        {
            foreach (string sSymbol in m_cReferencedSymbols)
                m_oContext?.RemoveReferencedSymbol(sSymbol, this);
            m_cReferencedSymbols.Clear();
        }

        private void AddReferencedSymbol(string sSymbol)
        {
            if (m_cReferencedSymbols.Add(sSymbol))
                m_oContext?.AddReferencedSymbol(sSymbol, this);
        }

        /// <summary>
        /// Adds to oStatus what is wrong with sValue as this holder's value (e.g. out of range).
        /// </summary>
        public virtual void ValidateValue(string sValue, ref FormulaStatus oStatus)
        {
        }

        /// <summary>
        /// Takes a calculated value.
        /// </summary>
        protected virtual void StoreValue(string sValue)
        {
        }

        /// <summary>
        /// Calculates the formula within the context, noting the symbols it uses. Without a
        /// context or a formula the entered value stands.
        /// </summary>
        protected void Evaluate()
        {
            if (m_bEvaluating || !HasFormula || m_oContext == null)
            {
                m_bDirty = m_bDirty && m_bEvaluating;
                return;
            }
            m_bEvaluating = true;
            try
            {
                RemoveReferencedSymbols();
                FormulaStatus oStatus = new FormulaStatus();
                ContextFreeFormula oFormula = new ContextFreeFormula { RawFormula = m_sFormula };
                string sValue = oFormula.Calculate(new ReferenceRecorder(this), ref oStatus);
                if (oStatus.IsOK)
                    ValidateValue(sValue, ref oStatus);
                if (oStatus.HasValue)
                    StoreValue(sValue);
                m_oStatus = oStatus;
                m_bDirty = false;
            }
            finally
            {
                m_bEvaluating = false;
            }
        }

        public void Backup()
        {
            m_sBackupFormula = m_sFormula;
            m_oBackupValue = CurrentValueObject;
        }

        public void Restore()
        {
            RestoreValue(m_oBackupValue);
            Formula = m_sBackupFormula;
        }

        protected virtual void RestoreValue(object oValue)
        {
        }

        public virtual void CopyFrom(FormulaHolderBase value)
        {
            if (value == null)
                return;
            Visibility = value.Visibility;
            Formula = value.Formula;
        }

        /// <summary>
        /// Copies value into this holder, which takes sSymbol as its own.
        /// </summary>
        public virtual void CopyToClone(FormulaHolderBase value, string symbol)
        {
            CopyFrom(value);
            Symbol = symbol;
        }

        /// <summary>
        /// A copy outside any context.
        /// </summary>
        public virtual object Clone()
        {
            FormulaHolderBase oClone = (FormulaHolderBase)MemberwiseClone();
            oClone.m_oContext = null;
            oClone.m_cReferencedSymbols = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            oClone.m_bDirty = HasFormula;
            return oClone;
        }

        /// <summary>
        /// Resolves symbols in the holder's context and notes each symbol the formula uses.
        /// </summary>
        private class ReferenceRecorder : FormulaContext.SymbolResolver
        {
            internal ReferenceRecorder(FormulaHolderBase oFormula) : base(oFormula, oFormula.Context)
            {
            }

            public override void AddReferencedSymbol(string sSymbol)
            {
                m_oFormula.AddReferencedSymbol(sSymbol);
            }
        }
    }
}
