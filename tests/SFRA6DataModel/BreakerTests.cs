/*
 * Checks two breaker behaviours. Every overall-connection row labelled closed must map to the
 * closed test mode. A new test session must carry over the high-potential units set on the current
 * session's breaker.
 */
using System.Collections.Generic;
using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using Xunit;

namespace SFRA.Tests.SFRA6DataModel
{
    public class BreakerTests
    {
        [Fact]
        public void AirBlastBreakerClosedOverallRowsHaveTheClosedTestMode()
        {
            AirBlastBreaker oBreaker = new AirBlastBreaker();
            // The assertion runs both ways: a row whose first cell is the closed label must map to
            // Closed, and any other row must not.
            foreach (KeyValuePair<int, string[]> oRow in oBreaker.OverallConnections(EHVMode.Dual))
                Assert.Equal(oRow.Value[0] == SR.Breaker_Overall_Closed, oBreaker.RowToTestMode[oRow.Key] == EBreakerTestMode.Closed);
        }

        [Fact]
        public void NewSessionKeepsTheHighPotentialUnits()
        {
            DataModel oModel = DataModel.NewModel(EApparatus.VacuumBreaker);
            ((Breaker)oModel.CurrentSessionApparatus).HighPotTest.Units = EOhmUnits.MegOhms;

            DtaSession oSession = oModel.CreateAndReturnNewTestSession();

            Assert.Equal(EOhmUnits.MegOhms, ((Breaker)oSession.Apparatus).HighPotTest.Units);
        }
    }
}
