/*
 * Checks which circuit lists CircuitFactory gives for a test in each instrument mode, and how it
 * maps circuits between M4, M7 single and M7 dual naming.
 */
using System.Linq;
using Obsaro.DtaCommon;
using Obsaro.IO;
using Xunit;

namespace SFRA.Tests.DtaCommon
{
    public class CircuitFactoryTests
    {
        [Fact]
        public void TheCircuitsOfATestDependOnTheInstrumentMode()
        {
            // In both modes the bushing list ends by repeating its first circuit, so four entries
            // hold three distinct circuits.
            Assert.Equal(new[] { ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_MG__EG_M1,
                                 ECircuitDescription.EV_HV1__MC_M1__MC_MG, ECircuitDescription.EV_HV1__MC_M1__EG_MG },
                CircuitFactory.GetCircuits(default(EApparatus), ETest.BUSHING, EHVMode.SINGLEM7));
            Assert.Equal(new[] { ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_GAR_RB, ECircuitDescription.CIRC_GND_RB, ECircuitDescription.CIRC_UST_RB },
                CircuitFactory.GetCircuits(default(EApparatus), ETest.BUSHING, EHVMode.SINGLEM4));
            // M4100 gets no bushing circuits, only a single Undefined.
            Assert.Equal(new[] { ECircuitDescription.Undefined }, CircuitFactory.GetCircuits(default(EApparatus), ETest.BUSHING, EHVMode.M4100));
        }

        [Fact]
        public void ModeListsComeFromTheEnumOrderAndNames()
        {
            // M4: the seven M4 circuits, or the three external-reference ones for XREF.
            Assert.Equal(new[] { ECircuitDescription.CIRC_GND_RB, ECircuitDescription.CIRC_GAR_RB, ECircuitDescription.CIRC_GAR_R, ECircuitDescription.CIRC_GAR_B,
                                 ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_UST_R, ECircuitDescription.CIRC_UST_B },
                CircuitFactory.GetCircuits(ETest.CIRC, EHVMode.SINGLEM4));
            // For XREF the order is UST, GST, GND, which differs from the CIRC order above.
            Assert.Equal(new[] { ECircuitDescription.XREF_MODE_UST, ECircuitDescription.XREF_MODE_GST, ECircuitDescription.XREF_MODE_GND },
                CircuitFactory.GetCircuits(ETest.XREF, EHVMode.SINGLEM4));

            // Single M7: HV1-sourced circuits without HV2 or a guard, in name order.
            string[] asSingle = CircuitFactory.GetCircuits(ETest.CIRC, EHVMode.SINGLEM7).Select(e => e.ToString()).ToArray();
            Assert.Contains("EV_HV1__MC_M1", asSingle);
            Assert.All(asSingle, s => Assert.True(s.StartsWith("EV_HV") && !s.Contains("HV2") && !s.Contains("EG_"), s));
            // The list must already equal its own ordinal sort.
            Assert.Equal(asSingle.OrderBy(s => s, System.StringComparer.Ordinal), asSingle);
        }

        [Fact]
        public void CircuitsMapBetweenM4AndM7OrToUndefined()
        {
            // An HV1 source measured on M1 maps to the M4 circuit UST_R.
            Assert.Equal(ECircuitDescription.CIRC_UST_R, CircuitFactory.MapToM4CircuitDescription(ECircuitDescription.EV_HV1__MC_M1));
            // The M4 circuit GND_RB maps to HV1 with M1, M2 and MG all measured.
            Assert.Equal(ECircuitDescription.EV_HV1__MC_M1__MC_M2__MC_MG, CircuitFactory.MapToM7SingleCircuitDescription(ECircuitDescription.CIRC_GND_RB));
            // A circuit that is already in M7 naming maps to itself for dual mode.
            Assert.Equal(ECircuitDescription.EV_HV1__MC_M3, CircuitFactory.MapToM7DualCircuitDescription(ECircuitDescription.EV_HV1__MC_M3));
            // HV2-sourced circuits have no M4 or dual counterpart here and give Undefined.
            Assert.Equal(ECircuitDescription.Undefined, CircuitFactory.MapToM4CircuitDescription(ECircuitDescription.EV_HV2__MC_M1));
            Assert.Equal(ECircuitDescription.Undefined, CircuitFactory.MapToM7DualCircuitDescription(ECircuitDescription.EV_HV2__MC_M1));
        }
    }
}
