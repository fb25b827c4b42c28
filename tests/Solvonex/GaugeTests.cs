/*
 * Tests the gauge library's licence check and two of its collections. Constructing GaugeAngular
 * without a licence throws LicenseException. A pointer collection's Reset leaves exactly one
 * non-null pointer, and the combo-box item collection's IndexOf finds items by their Value.
 */
using System.ComponentModel;
using Solvonex.Classes;
using Solvonex.Instrumentation.Standard;
using Xunit;

namespace SFRA.Tests.Solvonex
{
    public class GaugeTests
    {
        [Fact]
        public void GaugeIsRefusedWithoutALicence()
        {
            Assert.Throws<LicenseException>(() => new GaugeAngular());
        }

        [Fact]
        public void CollectionsKeepOnePointerAfterResetAndFindItemsByValue()
        {
            var oPointers = new PointerGaugeAngularCollection();
            oPointers.Add(new PointerGaugeAngular());
            oPointers.Add(new PointerGaugeAngular());
            // Reset runs after two pointers were added, yet it leaves one pointer in place rather
            // than none.
            oPointers.Reset();
            Assert.Equal(1, oPointers.Count);
            Assert.NotNull(oPointers[0]);

            var oItems = new ModeComboBoxItemCollection();
            oItems.Add(new ModeComboBoxItem { Value = 1.5 });
            oItems.Add(new ModeComboBoxItem { Value = 3.0 });
            oItems.Add(new ModeComboBoxItem { Value = 3.0 });
            // 3.0 appears at positions 1 and 2, and the first match is returned. A missing value
            // gives -1.
            Assert.Equal(1, oItems.IndexOf(3.0));
            Assert.Equal(-1, oItems.IndexOf(2.0));
        }
    }
}
