/*
 * Checks formula evaluation in a FormulaContext. Holders register named symbols in a context, and
 * a holder's Formula is evaluated against the other symbols there. Its Status reports unknown
 * symbols, unknown functions, circular references and range limits. The second test also shows a
 * context reaching another context's symbols through AddReference.
 */
using Obsaro.FormulaEngine;
using Xunit;

namespace SFRA.Tests.FormulaEngine
{
    public class FormulaContextTests
    {
        /// <summary>
        /// The symbol is passed to the constructor and also set through Symbol. CurrentValue is the
        /// value that other formulas read.
        /// </summary>
        private static FormulaHolder<double> Holder(FormulaContext oContext, string sSymbol, double dValue)
        {
            var oHolder = new FormulaHolder<double>(sSymbol, "", oContext) { Symbol = sSymbol };
            oHolder.CurrentValue = dValue;
            return oHolder;
        }

        [Fact]
        public void FormulaUsesASymbolFollowsItsChangesAndReportsACycle()
        {
            var oContext = new FormulaContext(FormulaContext.EType.Test, "Test", null);
            var oB = Holder(oContext, "B", 2);
            var oA = Holder(oContext, "A", 0);

            // With B = 2, B*3+1 gives 7. Once B becomes 4, A is re-evaluated without its formula
            // being reassigned: 4*3+1 = 13.
            oA.Formula = "B*3+1";
            Assert.Equal(7.0, oA.CurrentValue);
            Assert.True(oA.Status.IsOK);

            oB.CurrentValue = 4;
            Assert.Equal(13.0, oA.CurrentValue);

            // B = A+1 while A depends on B closes a loop, so B gets the circular-reference code
            // and is no longer valid.
            oB.Formula = "A+1";
            Assert.Equal(EFormulaStatus.ContainsACircularReference, oB.Status.Code);
            Assert.False(oB.IsValid);
        }
    

        [Fact]
        public void FormulaStatusNamesWhatCannotBeCalculatedAndLimitsAreChecked()
        {
            var oContext = new FormulaContext(FormulaContext.EType.Test, "Test", null);
            var oB = Holder(oContext, "B", 2);
            var oA = Holder(oContext, "A", 0);

            oA.Formula = "C+1";
            Assert.Equal(EFormulaStatus.ContainsAnUnknownSymbol, oA.Status.Code);
            Assert.Equal("C", oA.Status.SymbolErrors[0].Symbol);

            oA.Formula = "NOSUCHFUNCTION(B)";
            Assert.Equal(EFormulaStatus.ContainsAnUnknownFunction, oA.Status.Code);
            Assert.Equal(new[] { "NOSUCHFUNCTION" }, oA.Status.UnknownFunctions);

            // An alias is calculated as the function it stands for; IF takes one branch.
            oA.Formula = "AVG(B,4)+IF(B>1,10,20)";
            // With B = 2, AVG(2,4) is 3 and B>1 selects 10, giving 13.
            Assert.Equal(13.0, oA.CurrentValue);
            // A string-typed holder receives ISDEFINED's result as the text TRUE or FALSE.
            var oText = new FormulaHolder<string>("S", "", oContext) { Formula = "ISDEFINED(B)" };
            Assert.Equal("TRUE", oText.CurrentValue);
            oText.Formula = "ISDEFINED(Z)";
            Assert.Equal("FALSE", oText.CurrentValue);

            oA.SetMin(5, "too low");
            oA.Formula = "B";
            // B = 2 falls below the minimum of 5, so the status is OutOfRangeLo with the given
            // message. The value is still computed and the holder stays valid, unlike the circular
            // case above.
            Assert.Equal((EFormulaStatus.OutOfRangeLo, "too low", 2.0), (oA.Status.Code, oA.Status.OutOfRangeLoMessage, oA.CurrentValue));
            Assert.True(oA.IsValid);

            // A formula in another context sees this one's public symbols through its reference.
            var oOuter = new FormulaContext(FormulaContext.EType.TestPlan, "Plan", null);
            oOuter.AddReference(oContext);
            var oD = new FormulaHolder<double>("D", "", oOuter) { Formula = "B*B" };
            // D = B*B resolves B through the referenced context: 2*2 = 4.
            Assert.Equal(4.0, oD.CurrentValue);
        }
    }
}
