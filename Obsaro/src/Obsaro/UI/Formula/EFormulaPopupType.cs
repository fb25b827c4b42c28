namespace Obsaro.UI.Formula
{
    // was enum eFormulaPopupType
    public enum EFormulaPopupType
    {
        /// <summary>
        /// Undefined is the first member, zero, so an unset popup type reads as Undefined.
        /// </summary>
        Undefined, // eUndefined = 0,
        FormulaBar, // eFormulaBar,
        Wizard, // eWizard,
        Error, // eError,
        Dependencies, // eDependencies
    };
}
