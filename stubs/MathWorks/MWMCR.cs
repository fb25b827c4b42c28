// Stand-in for the MATLAB Compiler Runtime (MathWorks.MATLAB.NET.Utility.MWMCR, MWArray.dll), which
// the generated wrappers 013 DfrTest and 015 ZenveTra use to run compiled MATLAB functions. The
// runtime and the compiled MATLAB code (.ctf archives) cannot be had here: the runtime reports
// itself not initialized, and the wrappers then raise the error their callers already handle.
using System;
using System.IO;
using MathWorks.MATLAB.NET.Arrays;

namespace MathWorks.MATLAB.NET.Utility
{
    public class MWMCR
    {
        private const string NOT_INSTALLED = "The MATLAB Compiler Runtime is not installed.";

        /// <summary>False: no MATLAB Compiler Runtime is installed.</summary>
        public static bool MCRAppInitialized
        {
            get { return false; }
        }

        public MWMCR(string sComponentId, string sComponentPath, Stream oEmbeddedCtf, bool bAutoDelete)
        {
            throw new InvalidOperationException(NOT_INSTALLED);
        }

        public MWArray EvaluateFunction(string sFunctionName, params MWArray[] aArgsIn)
        {
            throw new InvalidOperationException(NOT_INSTALLED);
        }

        public MWArray[] EvaluateFunction(int iNumArgsOut, string sFunctionName, params MWArray[] aArgsIn)
        {
            throw new InvalidOperationException(NOT_INSTALLED);
        }

        public void EvaluateFunction(string sFunctionName, int iNumArgsOut, ref MWArray[] aArgsOut, MWArray[] aArgsIn)
        {
            throw new InvalidOperationException(NOT_INSTALLED);
        }

        public void WaitForFiguresToDie()
        {
        }
    }
}
