using System;
using System.Collections.Generic;
using System.Linq;
using Obsaro.FormulaEngine.Compiler;
using Obsaro.FormulaEngine.Exceptions;

namespace Obsaro.FormulaEngine
{
    /// <summary>
    /// The outcome of parsing and calculating one formula: a code (the worst one reported), the
    /// symbols and functions that could not be used, the calculation engine's own error and the
    /// out-of-range messages. A value type: the lists are copied when added to, so a copy of a
    /// status never changes with the original.
    /// </summary>
    [Serializable]
    public struct FormulaStatus
    {
        /// <summary>
        /// A symbol the formula names and the error it gave.
        /// </summary>
        [Serializable]
        public struct SymbolError
        {
            public SymbolError(string sSymbol, EFormulaStatus eCode)
            {
                Symbol = sSymbol;
                Code = eCode;
            }

            public string Symbol { get; }
            public EFormulaStatus Code { get; }
        }

        /// <summary>
        /// The text a formula shows in place of a value it could not calculate.
        /// </summary>
        public static readonly string ErrorValueString = "#ERROR";

        private EFormulaStatus m_eCode;
        private List<SymbolError> m_cSymbolErrors;
        private List<string> m_cUnknownFunctions;

        /// <summary>
        /// The worst of the code set, the symbol errors and (as ContainsAnUnknownFunction) the
        /// unknown functions.
        /// </summary>
        public EFormulaStatus Code
        {
            get
            {
                EFormulaStatus eCode = m_eCode;
                if (m_cSymbolErrors != null)
                {
                    foreach (SymbolError oError in m_cSymbolErrors)
                        if (oError.Code > eCode) eCode = oError.Code;
                }
                if (m_cUnknownFunctions != null && m_cUnknownFunctions.Count > 0 && EFormulaStatus.ContainsAnUnknownFunction > eCode)
                    eCode = EFormulaStatus.ContainsAnUnknownFunction;
                return eCode;
            }
            set { m_eCode = value; }
        }

        public List<SymbolError> SymbolErrors => m_cSymbolErrors ?? new List<SymbolError>();
        public List<string> UnknownFunctions => m_cUnknownFunctions ?? new List<string>();
        public ESyncfusionCalcError SyncfusionCalcError { get; private set; }
        public string OutOfRangeLoMessage { get; set; }
        public string OutOfRangeHiMessage { get; set; }

        public bool IsOK => Code == EFormulaStatus.OK;
        public bool IsEmpty => IsOK && m_cSymbolErrors == null && m_cUnknownFunctions == null;
        public bool IsAlert => Code >= EFormulaStatus.FirstAlert && Code < EFormulaStatus.FirstWarning;
        public bool IsWarning => Code >= EFormulaStatus.FirstWarning && Code < EFormulaStatus.FirstError;
        public bool IsError => Code >= EFormulaStatus.FirstError;
        public bool IsFatal => Code >= EFormulaStatus.FirstFatalError;
        /// <summary>
        /// Alerts and warnings still leave a usable value; errors and HasNoValue do not.
        /// </summary>
        public bool HasValue => !IsError && Code != EFormulaStatus.HasNoValue;

        public void Clear()
        {
            this = new FormulaStatus();
        }

        public void AddSymbolError(string sSymbol, EFormulaStatus eCode)
        {
            m_cSymbolErrors = new List<SymbolError>(SymbolErrors) { new SymbolError(sSymbol, eCode) };
        }

        /// <summary>
        /// Takes back the symbol error added last (the symbol turned out to be a constant).
        /// </summary>
        public void RemoveError()
        {
            if (m_cSymbolErrors == null || m_cSymbolErrors.Count == 0)
                return;
            m_cSymbolErrors = new List<SymbolError>(m_cSymbolErrors);
            m_cSymbolErrors.RemoveAt(m_cSymbolErrors.Count - 1);
            if (m_cSymbolErrors.Count == 0)
                m_cSymbolErrors = null;
        }

        public void AddUnknownFunction(string sFunction)
        {
            m_cUnknownFunctions = new List<string>(UnknownFunctions) { sFunction };
        }

        /// <summary>
        /// Makes the symbol errors the status's code; true when there are any.
        /// </summary>
        public bool FinalizeSymbolErrors()
        {
            if (m_cSymbolErrors == null || m_cSymbolErrors.Count == 0)
                return false;
            m_eCode = Code;
            return true;
        }

        public void SetSyncfusionError(ESyncfusionCalcError eError)
        {
            SyncfusionCalcError = eError;
            m_eCode = EFormulaStatus.ErrorInSyncFusionEngineDuringCalculation;
        }

        /// <summary>
        /// Checks a calculated result: an engine error text becomes the error value with the
        /// engine's error noted, "NaN" an alert.
        /// </summary>
        public void CheckResult(ref string sResult)
        {
            if (sResult == null)
                return;
            if (sResult == "NaN")
            {
                m_eCode = EFormulaStatus.NaN;
                return;
            }
            ESyncfusionCalcError eError = FindCalcError(sResult, true);
            if (eError != ESyncfusionCalcError.None)
            {
                SetSyncfusionError(eError);
                sResult = ErrorValueString;
            }
        }

        /// <summary>
        /// Notes what went wrong in calculating sFormula and returns the error value.
        /// </summary>
        public string TranslateException(string sFormula, Exception oE)
        {
            if (oE is FormulaStatusException)
            {
                this = ((FormulaStatusException)oE).Status;
                return ErrorValueString;
            }
            Exception oInner = oE;
            ESyncfusionCalcError eError = ESyncfusionCalcError.None;
            while (oInner != null && eError == ESyncfusionCalcError.None)
            {
                eError = FindCalcError(oInner.Message, false);
                oInner = oInner.InnerException;
            }
            SetSyncfusionError(eError != ESyncfusionCalcError.None ? eError : ESyncfusionCalcError.UnknownException);
            return ErrorValueString;
        }

        /// <summary>
        /// The engine's error strings are in the order of ESyncfusionCalcError; None when sText
        /// is (bWhole) or holds (a message) none of them.
        /// </summary>
        private static ESyncfusionCalcError FindCalcError(string sText, bool bWhole)
        {
            string[] asErrors = DynamicCodeConnector.ErrorStrings;
            for (int i = 1; asErrors != null && i < asErrors.Length; i++)
            {
                if (!string.IsNullOrEmpty(asErrors[i]) && Enum.IsDefined(typeof(ESyncfusionCalcError), i) &&
                    (bWhole ? string.Equals(sText.Trim(), asErrors[i], StringComparison.OrdinalIgnoreCase)
                            : sText.StartsWith(asErrors[i], StringComparison.OrdinalIgnoreCase)))
                    return (ESyncfusionCalcError)i;
            }
            string[] asFormulaErrors = DynamicCodeConnector.FormulaErrorStrings;
            if (asFormulaErrors != null && asFormulaErrors.Any(s => !string.IsNullOrEmpty(s) && sText.Trim() == s))
                return ESyncfusionCalcError.BadFormula;
            return ESyncfusionCalcError.None;
        }
    }
}
