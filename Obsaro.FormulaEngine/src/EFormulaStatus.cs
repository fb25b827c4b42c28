/*
 * Formula status codes in numeric bands: alerts from 100, warnings from 200, errors from 300 and
 * fatal errors from 400, each band opening with its First member.
 */
namespace Obsaro.FormulaEngine
{
  public enum EFormulaStatus
  {
    OK = 0,

    HasNoValue = 1,

    // Alerts
    FirstAlert = 100,
    NaN = 101,
    OutOfRangeLo = 102,
    OutOfRangeHi = 103,

    // Warnings
    FirstWarning = 200,
    BadDependency = 201,

    //Errors
    FirstError = 300,
    ContainsAnUnknownSymbol = 301,
    ContainsACircularReference = 302,
    ContainsAnAmbiguousSymbol = 303,
    DefinitionAfterReference = 304,

    //Fatal Errors
    FirstFatalError = 400,
    ContainsAnUnknownFunction = 401,
    ContainsAnIllegalCharacter = 402,
    ContainsAnUnexpectedSeparator = 403,
    /// <summary>
    /// Numbered 1000, well past the fatal error band that it follows.
    /// </summary>
    ErrorInSyncFusionEngineDuringCalculation = 1000,
  }
}
