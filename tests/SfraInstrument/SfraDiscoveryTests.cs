/*
 * Checks that discovery limited to one named serial port, with no instrument on it, finds nothing
 * and still finishes. Serial scanning is switched off and the specific port names no real device.
 * The handler records every list-change event and sets the wait handle when an event reports
 * DiscoveryDone.
 */
using System.Collections.Generic;
using System.Threading;
using Obsaro.ObsaroTestAssistant.Instrument;
using Obsaro.SFRA6DataModel;
using Xunit;

namespace SFRA.Tests.SfraInstrument
{
    public class SfraDiscoveryTests
    {
        [Fact]
        public void DiscoveryOnAPortWithoutAnInstrumentFindsNothingAndEnds()
        {
            SessionDtaPreferences.Current.IsDiscoverSerial = false;
            SessionDtaPreferences.Current.SpecificSerial = "SFRA-NO-SUCH-PORT";
            var cEvents = new List<InstrumentListChangedEventArgs>();
            var oDone = new ManualResetEvent(false);
            SfraInstrumentMgr.HookupInstrumentListChangedHandler((s, e) =>
            {
                cEvents.Add(e);
                if (e.DiscoveryDone) oDone.Set();
            });

            SfraInstrumentMgr.SingletonInstance.DiscoverInstruments();

            // The test fails if discovery has not reported DiscoveryDone within 10 seconds.
            Assert.True(oDone.WaitOne(10000));
            // The first event must clear the list and report discovery as busy.
            Assert.True(cEvents[0].ClearAll && cEvents[0].DiscoveryBusy);
            Assert.DoesNotContain(cEvents, e => e.IsFound);
        }
    }
}
