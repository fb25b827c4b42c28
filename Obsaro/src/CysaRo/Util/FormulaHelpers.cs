/*
 * Extension helpers for the formula engine. DescribeError turns a FormulaStatus into display text
 * through CysaRo.Localizer. Evaluate runs a formula string once against a caller's context by
 * wrapping that context in a throwaway Event context and holder, and hands back either the value
 * or the error text.
 */
using Obsaro.FormulaEngine;
using System;

namespace CysaRo.Util
{
    public static class FormulaHelpers
    {
        /// <summary>
        /// Syncfusion engine failures are described by their own error enum. Every other code is
        /// localized first, and unknown symbols or functions get the first offender appended, e.g.
        /// the localized text plus ": Foo".
        /// </summary>
        public static string DescribeError(this FormulaStatus oStatus)
        {
            if (oStatus.Code == EFormulaStatus.ErrorInSyncFusionEngineDuringCalculation)
            {
                return CysaRo.Localizer.EnumString(typeof(ESyncfusionCalcError), oStatus.SyncfusionCalcError);
            }
            else
            {
                string sError = CysaRo.Localizer.EnumString(typeof(EFormulaStatus), oStatus.Code);
                switch (oStatus.Code)
                {
                    case EFormulaStatus.ContainsAnUnknownSymbol:
                        // Only the first entry is shown, so this case expects SymbolErrors to hold
                        // at least one.
                        sError += ": " + oStatus.SymbolErrors[0].Symbol;
                        break;
                    case EFormulaStatus.ContainsAnUnknownFunction:
                        sError += ": " + oStatus.UnknownFunctions[0];
                        break;
                    case EFormulaStatus.NaN:
                        return "NaN";
                    case EFormulaStatus.OutOfRangeLo:
                        return oStatus.OutOfRangeLoMessage;
                    case EFormulaStatus.OutOfRangeHi:
                            return oStatus.OutOfRangeHiMessage;
                }

                return sError;
            }
        }

        /// <summary>
        /// Returns false with the error text in sReturn when the formula reports an error or
        /// throws. Otherwise it returns true, with the current value in sReturn and the holder's
        /// IsValid in bIsValid.
        /// </summary>
        public static bool Evaluate(this FormulaContext oContext, string sFunction, out string sReturn, out bool bIsValid)
        {
            FormulaContext oContextEvaluator = new FormulaContext(FormulaContext.EType.Event, "Event", null);
            FormulaHolder<string> oDummyFormula = new FormulaHolder<string>();
            oContextEvaluator.AddReference(oContext);
            oDummyFormula.SetContext(oContextEvaluator);

            try
            { 
                oDummyFormula.Formula = sFunction;
                if (oDummyFormula.Status.IsError)
                {
                    sReturn = oDummyFormula.Status.DescribeError();
                    bIsValid = false;
                    return false;
                }
                else
                {
                    sReturn = oDummyFormula.CurrentValue;
                }
            }
            catch(Exception oEx)
            {
                sReturn = oEx.Message;
                bIsValid = false;
                return false;
            }
            finally
            {
                // Runs on every path, including both early returns, so the temporary context no
                // longer references the caller's context afterwards.
                oDummyFormula.SetContext(null);
                oContextEvaluator.RemoveAllReferences();
            }

            bIsValid = oDummyFormula.IsValid;
            return true;
        }
    }
}
