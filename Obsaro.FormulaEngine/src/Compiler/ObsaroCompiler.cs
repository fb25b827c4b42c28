/*
 * Compiles a solution by first recycling the shadow domain, so that each compile starts in a fresh
 * domain, and then compiling inside it; both steps run under the shared lock.
 */
namespace Obsaro.FormulaEngine.Compiler
{
    public class ObsaroCompiler
    {
        public static CompilerResult Compile(Obsaro.FormulaEngine.Code.Solution solution)
        {
            lock (LockHelper.LockObject)
            {
                CrossAppDomainSingleton<ShadowDomain>.Recycle();
                return CrossAppDomainSingleton<ShadowDomain>.Instance.Compile(solution);
            }
        }
    }
}
