using System;
using Obsaro.ObsaroTestAssistant.Dfr;
using Obsaro.ObsaroTestAssistant.util;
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
            Assert.Equal(typeof(DfrTest).FullName, e.TypeName);
            Assert.Equal("MWArray assembly could not be initialized", e.InnerException.Message);
        }
    }
}
