/*
 * The single lock shared by ObsaroCompiler and DynamicCodeConnector, so that compiling and formula
 * calls do not overlap.
 */
namespace Obsaro.FormulaEngine.Compiler
{
    internal static class LockHelper
    {
        internal static readonly object LockObject = new object();
    }
}
