/*
 * Checks how VersionStringHelpers turns version strings into comparable numbers and which version
 * pairs IsValidVersion accepts.
 */
using Obsaro.DtaCommon;
using Xunit;

namespace SFRA.Tests.DtaCommon
{
    public class VersionStringHelpersTests
    {
        [Fact]
        public void VersionsCompareByTheirParts()
        {
            // Parts compare as numbers, so 10 beats 9.999.999, although as text 6.10 would sort
            // before 6.9.
            Assert.True(VersionStringHelpers.VersionToLong("6.10") > VersionStringHelpers.VersionToLong("6.9.999.999"));
            // Each part after the first takes three digits: 6, 002, 001, 005.
            Assert.Equal(6002001005L, VersionStringHelpers.VersionToLong("6.2.1.5"));
            // A missing or unreadable version counts as 5.0.
            Assert.Equal(5000000000L, VersionStringHelpers.VersionToLong(null));
            // Reading stops at x, so the trailing 3 is dropped and 6.0 remains.
            Assert.Equal(6000000000L, VersionStringHelpers.VersionToLong("6.x.3"));
        }

        [Fact]
        public void OnlyFilesModifiedBy62OrLaterAreValid()
        {
            Assert.True(VersionStringHelpers.IsValidVersion(null, null));
            Assert.True(VersionStringHelpers.IsValidVersion("5.0.0.0", "6.2.0.1"));
            // Bugfix and build run together in a three-part version are split.
            Assert.True(VersionStringHelpers.IsValidVersion(null, "7.0.105"));
            Assert.False(VersionStringHelpers.IsValidVersion(null, "6.2.3"));
            Assert.False(VersionStringHelpers.IsValidVersion(null, "6.1.9.9"));
            // A first version of 6.5 with no second version is refused.
            Assert.False(VersionStringHelpers.IsValidVersion("6.5.0.0", null));
            Assert.False(VersionStringHelpers.IsValidVersion(null, "6.a.0.0"));
        }
    }
}
