/*
 * Checks that a DiagnosticTest with M7Single_EHV1 and M7Single_MM1 set reports EV_HV1__MC_M1 as
 * its circuit in SINGLELEAD mode.
 */
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel;
using Xunit;

namespace SFRA.Tests.DtaCommon
{
    public class M7CableStatesCircuitTests
    {
        [Fact]
        public void LeadsSetOnADiagnosticTestGiveTheirCircuit()
        {
            DiagnosticTest oTest = new DiagnosticTest();
            oTest.M7Single_EHV1 = true;
            oTest.M7Single_MM1 = true;

            Assert.Equal(ECircuitDescription.EV_HV1__MC_M1, oTest.GetCircuit(EHVMode.SINGLELEAD));
        }
    }
}
