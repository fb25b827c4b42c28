/*
 * Shows the progress of a variable frequency leakage reactance test. It reuses the meters, grid
 * and worker of the DFR progress form unchanged, and only replaces the window title after the base
 * form has set its own literals.
 */
using System.Collections.Generic;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.DtaInstrument;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Summary description for VFLRTestProgress.
    /// </summary>
    public class VFLRTestProgress : DFRTestProgress
    {
        #region Constructor & Finalize

        /// <summary>
        /// Constructor
        /// </summary>
        public VFLRTestProgress(MInstrument oInstrument, ConfigurationParameters oConfigParams, TestParameters[] cTestParams, TestResults[] cTestResults, List<Test.GridRowList> cDisplayList)
            : base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList)
        {

        }
        #endregion

        #region Initialization
   
               
        protected override void InitializeLiterals()
        {
            base.InitializeLiterals();
            // Set after the base call, so this title replaces whatever title the base literals
            // assigned.
            this.Text = LocalizedStrings.SR.TestProgress_VariableFrequencyLeakageReactance;
        }
        #endregion


    }
}
