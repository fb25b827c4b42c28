namespace Obsaro.FormulaEngine
{
  public enum EFormulaStatus
  {
    OK = 0,
    FormulaIsValid = OK,

    HasNoValue = 1,

    // Alerts
    FirstAlert = 100,
    NaN = 101,
    OutOfRangeLo = 102,
    OutOfRangeHi = 103,
    SET_TO_NOT_A_NUMBER = NaN,
    SET_LOWER_THAN_LO_LIMIT = OutOfRangeLo,
    SET_HIGHER_THAN_HI_LIMIT = OutOfRangeHi,

    // Warnings
    FirstWarning = 200,
    BadDependency = 201,

    //Errors
    FirstError = 300,
    ContainsAnUnknownSymbol = 301,
    ContainsACircularReference = 302,
    ContainsAnAmbiguousSymbol = 303,
    DefinitionAfterReference = 304,
    ContainsAnUnresolvedSymbol = ContainsAnUnknownSymbol,
    BAD_SYMBOL_REF = ContainsAnUnknownSymbol,

    //Fatal Errors
    FirstFatalError = 400,
    ContainsAnUnknownFunction = 401,
    ContainsAnIllegalCharacter = 402,
    ContainsAnUnexpectedSeparator = 403,
    FUNCTION_NOT_FOUND = ContainsAnUnknownFunction,
    ErrorInSyncFusionEngineDuringCalculation = 1000,
    SyncfusionCalcError = ErrorInSyncFusionEngineDuringCalculation
  }
}
