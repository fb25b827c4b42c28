using System.Collections.Generic;
using Obsaro.DtaCommon;
using Obsaro.Infrastructure;
using Xunit;

namespace SFRA.Tests.DtaCommon
{
    public class DfrFrequencyHelperTests
    {
        [Fact]
        public void TheDefaultSweepIsGeneratedAndCutToTheRequestedRange()
        {
            // Two points a decade, the line-frequency decade replaced by 10, 20, 40 and 70 Hz at 60 Hz.
            Assert.Equal(new List<double> { 1000, 470, 220, 100, 70, 40, 20, 10 },
                DfrFrequencyHelper.GetDfrFrequencies(1000, 10, 1000, 1, ELineFrequency.Hertz60, null));
        }

        [Fact]
        public void GeneratedPointsKeepOutOfTheProtectionBandAndUserPointsAreClipped()
        {
            // At 25 Hz the points within half of it are dropped and the band edges put in.
            Assert.Equal(new List<double> { 1, 2.2, 4.6, 10, 12, 38, 46, 100, 220, 470, 1000 },
                DfrFrequencyHelper.GeneratePoints(1, 1000, 25, 2, 0.5, true));
            Assert.Equal(new List<double> { 5 }, DfrFrequencyHelper.GeneratePoints(5, 5, 60, 2, 0.5, true));
            // User points outside the range are dropped and the list comes back descending.
            Assert.Equal(new List<double> { 50, 2 },
                DfrFrequencyHelper.GetDfrFrequencies(100, 1, 1000, 1, ELineFrequency.Hertz60, new double[] { 0.5, 2, 50, 200 }));
        }
    }
}
