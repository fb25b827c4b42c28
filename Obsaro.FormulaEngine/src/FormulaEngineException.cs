/*
 * Exception type that carries a message and an optional inner exception.
 */
using System;

namespace Obsaro.FormulaEngine
{
    public class FormulaEngineException : Exception
    {
        /// <summary>
        /// Forwards to the two-argument constructor with no inner exception.
        /// </summary>
        public FormulaEngineException(string message)
            : this(message, null) { }

        public FormulaEngineException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}
