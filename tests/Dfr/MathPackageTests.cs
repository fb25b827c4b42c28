/*
 * Checks the two routes into the DFR model fit: MathPackage's own Execute and
 * DfrHelper.CalculateModelledResults. Both end in a TypeInitializationException for DfrTest, so
 * the tests assert on that exception and on the state MathPackage holds at that point.
 * MathPackage.Instance() and DfrHelper's subregion limits are static and shared, so each test
 * first sets the values it depends on.
 */
using System;
using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.Dfr;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.ObsaroTestAssistant.util;
using Obsaro.UI.Grid;
using Xunit;

namespace SFRA.Tests.Dfr
{
    public class MathPackageTests
    {
        [Fact]
        public void DfrFitReachesTheCompiledModelAndReportsTheMissingMatlabRuntime()
        {
            MathPackage.UseV1 = false;
            MathPackage oPackage = MathPackage.Instance();
            oPackage.Frequency = new[] { 1000.0, 100.0, 10.0 };
            oPackage.MeasuredTanD = new[] { 0.004, 0.006, 0.012 };

            // The fit goes through MathPackageInterface to DfrTest (013), whose runtime is not
            // installed: the wrapper's own error reaches the caller, nothing else breaks.
            var e = Assert.Throws<TypeInitializationException>(() => oPackage.Execute());
            // TypeName names the type whose static initializer failed, so this pins the failure to
            // DfrTest rather than to MathPackage's own code.
            Assert.Equal(typeof(DfrTest).FullName, e.TypeName);
            Assert.Equal("MWArray assembly could not be initialized", e.InnerException.Message);
        }

        [Fact]
        public void FitWithSubbandOnButNoSubregionChosenSpansTheWholeMeasuredRange()
        {
            MathPackage.UseV1 = false;
            MathPackage.Instance().SubbandMin = 10.0;                               // limits held from an earlier fit
            MathPackage.Instance().SubbandMax = 100.0;
            DfrHelper.SubregionStart = DfrHelper.SubregionEnd = -1.0;                // no subregion chosen yet
            DfrInputModelCollection cInputs = new DfrInputModelCollection();
            foreach (EDfrInputModel eInput in new[] { EDfrInputModel.Moisture, EDfrInputModel.XBarrier, EDfrInputModel.YSpacers })
                cInputs.Create(eInput, 0.0, "0", 1.0, EGridBaseStyle.CheckIndicator, true);
            // The last constructor argument, 1000 and 0.001, is what the asserts below expect as
            // the subband's max and min: the whole span of the two measurements replaces the 10 to
            // 100 held before.
            PF_Measurements[] cPfm = { new PF_Measurements(1.0, 1.0, 0.4, 1000.0), new PF_Measurements(1.0, 1.0, 1.2, 0.001) };
            // The preference is shared session state, so its value is saved here and put back in
            // finally even when the assert fails.
            bool bEnableSubband = Dta.SessionPreferences.EnableSubband;
            Dta.SessionPreferences.EnableSubband = true;
            try
            {
                // The fit itself stops at the missing runtime, after the subband has been sent.
                Assert.Throws<TypeInitializationException>(() => DfrHelper.CalculateModelledResults(cPfm, cInputs));
            }
            finally
            {
                Dta.SessionPreferences.EnableSubband = bEnableSubband;
            }
            Assert.Equal(0.001, MathPackage.Instance().SubbandMin);
            Assert.Equal(1000.0, MathPackage.Instance().SubbandMax);
        }
    }
}
