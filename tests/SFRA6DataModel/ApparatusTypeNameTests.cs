/*
 * Checks that a model's nameplate records its apparatus kind by the enum member's own name, both
 * for a new model and after SetNameplateType changes the kind.
 */
using Obsaro.IO;
using Obsaro.SFRA6DataModel;
using Xunit;

namespace SFRA.Tests.SFRA6DataModel
{
    public class ApparatusTypeNameTests
    {
        [Fact]
        public void TheNameplateIsStampedWithTheApparatusOwnName()
        {
            DataModel oModel = DataModel.NewModel(EApparatus.TwoWindingTransformer);
            Assert.Equal("TwoWindingTransformer", oModel.Nameplate.Apparatus_Type);

            // Kinds that other spellings once shared a value with keep their own name.
            foreach (string sName in new[] { nameof(EApparatus.SF6DeadTankBreaker), nameof(EApparatus.LiveTankBreaker), nameof(EApparatus.Reactor),
                nameof(EApparatus.ThreeWindingTransformer), nameof(EApparatus.AutotransformerWithoutTertiary), nameof(EApparatus.AutotransformerWithTertiary),
                nameof(EApparatus.VoltageRegulator), nameof(EApparatus.Miscellaneous), nameof(EApparatus.DryTypeTransformer) })
            {
                // Parsing the name back to the enum and comparing the stamp with it catches any
                // kind that stamps another member's name.
                oModel.SetNameplateType((EApparatus)System.Enum.Parse(typeof(EApparatus), sName));
                Assert.Equal(sName, oModel.Nameplate.Apparatus_Type);
            }
        }
    }
}
