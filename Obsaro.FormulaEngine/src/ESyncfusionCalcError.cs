/*
 * Error codes for formula parsing and calculation. Every member has an explicit value, so each
 * keeps a fixed number regardless of declaration order.
 */
using System.Linq;

//Sync-Fusion Error Enums
// Copied from SyncFusion FormulaCDecl.cs
// do not change ordering

namespace Obsaro.FormulaEngine
{
	public enum ESyncfusionCalcError
	{
		/// <summary>
		/// Zero is the enum default, so an unset value reads as None.
		/// </summary>
		None = 0,
		BinaryOperatorsCannotStartAnExpression = 1,
		CannotParse = 2,
		BadLibrary = 3,
		InvalidCharInFrontOf = 4,
		NumberContains2DecimalPoints = 5,
		ExpressionCannotEndWithAnOperator = 6,
		InvalidCharactersFollowingAnOperator = 7,
		InvalidCharacterInNumber = 8,
		MismatchedParentheses = 9,
		UnknownFormulaName = 10,
		RequiresASingleArgument = 11,
		Requires3Arguments = 12,
		InvalidMathArgument = 13,
		Requires2Arguments = 14,
		HashName = 15,
		TooComplex = 16,
		CircularReference = 17,
		MissingFormula = 18,
		ImproperFormula = 19,
		InvalidExpression = 20,
		CellEmpty = 21,
		BadFormula = 22,
		EmptyExpression = 23,
		EmptyString = 24,
		MismatchedStringQuotes = 25,
		WrongNumberOfArguments = 26,
		InvalidArguments = 27,
		IterationsDoNotConverge = 28,
		ControlAlreadyRegistered = 29,
		CalculationOverflow = 30,
		MissingSheet = 31,
		NotApplicable = 32,
		BadValue = 33,
		BadReference = 34,
		DivideByZero = 35,
		NaN = 36,
		Null = 37,
		/// <summary>
		/// The highest code, 38.
		/// </summary>
		UnknownException = 38
	}
}
