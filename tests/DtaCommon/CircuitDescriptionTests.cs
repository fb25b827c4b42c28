/*
 * Checks that CircuitDescription splits a circuit name into per-cable states and back, combines
 * two states on one cable, leaves unparsed circuits with every cable ignored, and maps an unnamed
 * combination to Undefined.
 */
using System.Linq;
using Obsaro.DtaCommon;
using Xunit;

namespace SFRA.Tests.DtaCommon
{
    public class CircuitDescriptionTests
    {
        [Fact]
        public void ACircuitNameParsesIntoCableStatesAndBack()
        {
            // Double underscores split the name into state_cable pairs: EV on HV1, MC on M1 and EG
            // on MG.
            var oCircuit = new CircuitDescription(ECircuitDescription.EV_HV1__MC_M1__EG_MG);

            Assert.Equal(ECableStates.EV, oCircuit.Get(ECables10.HV1));
            Assert.Equal(ECableStates.MC, oCircuit.Get(ECables10.M1));
            Assert.Equal(ECableStates.EG, oCircuit.Get(ECables10.MG));
            // HV2 is not named in the circuit, so it keeps IG.
            Assert.Equal(ECableStates.IG, oCircuit.Get(ECables10.HV2));
            Assert.Equal(ECircuitDescription.EV_HV1__MC_M1__EG_MG, oCircuit.ToECircuitDescription());
            // RelayUtil gives this circuit's LEDs in the order shown, with the strobe last.
            Assert.Equal(new[] { EM7NewLedSet.LVGnd, EM7NewLedSet.HVS1Red, EM7NewLedSet.LVM1Red, EM7NewLedSet.StrobeFull },
                RelayUtil.GetLEDSet(ECircuitDescription.EV_HV1__MC_M1__EG_MG, true));
        }

        [Fact]
        public void ParsingRulesForCombinedUnparsedAndUnknownCircuits()
        {
            // EG and MDV on one cable combine into MDVG.
            var oCombined = new CircuitDescription(ECircuitDescription.EDC_LV1__MDV_LV2__EG_LV2__FLT_LV3);
            // Trace: LV2 appears twice, as MDV and as EG, and reads back as MDVG.
            Assert.Equal(new[] { ECableStates.EDC, ECableStates.MDVG, ECableStates.FLT },
                new[] { ECables10.LV1, ECables10.LV2, ECables10.LV3 }.Select(oCombined.Get).ToArray());

            // M4 circuits and Undefined come before HV1_MDV and leave every cable ignored.
            foreach (var eCircuit in new[] { ECircuitDescription.CIRC_UST_R, ECircuitDescription.XREF_MODE_GND, ECircuitDescription.Undefined })
            {
                Assert.All(new CircuitDescription(eCircuit).CableStateDictionary.Values, e => Assert.Equal(ECableStates.IG, e));
            }

            // A combination with no member of its own comes back as Undefined.
            var oOdd = new CircuitDescription();
            oOdd.CableStateDictionary[ECables10.LV3] = ECableStates.EV;
            oOdd.CableStateDictionary[ECables10.M3] = ECableStates.MC;
            // LV3 with EV together with M3 with MC matches no enum name.
            Assert.Equal(ECircuitDescription.Undefined, oOdd.ToECircuitDescription());
        }
    }
}
