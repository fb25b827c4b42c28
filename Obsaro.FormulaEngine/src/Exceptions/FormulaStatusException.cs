using System;

namespace Obsaro.FormulaEngine.Exceptions
{
    /// <summary>
    /// Carries the status of a formula that could not be calculated.
    /// </summary>
    public class FormulaStatusException : FormulaEngineException
    {
        public FormulaStatusException(FormulaStatus oStatus)
            : base(oStatus.Code.ToString())
        {
            Status = oStatus;
        }

        public FormulaStatus Status { get; }
    }
}
