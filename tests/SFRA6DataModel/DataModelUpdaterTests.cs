/*
 * Checks that DataModelUpdater changes a model marked as saved by an older release and leaves one
 * from the current release as it was.
 */
using System.Collections.Generic;
using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;
using Xunit;

namespace SFRA.Tests.SFRA6DataModel
{
    public class DataModelUpdaterTests
    {
        private static DataModel ModelSavedBy(string sVersion, out TapChangerNameplate oDetc)
        {
            DataModel oModel = DataModel.NewModel(EApparatus.TwoWindingTransformer);
            // The XML version is current in both cases, so only ModifiedByVersion tells the two
            // models apart.
            oModel.XML_Version = DataModel.CURRENT_XML_VERSION;
            oModel.ModifiedByVersion = sVersion;
            oDetc = oModel.AddTapChanger(ETapChangerType.DETC, EWinding.High);
            oDetc.StepsUp = 2;
            oDetc.StepsDown = 2;
            oDetc.NeutralPositions = 1;
            oDetc.Steps = 0;
            oDetc.PulseDuration = EMoveTapChangerPulse.PULSE_70_ms;
            return oModel;
        }

        [Fact]
        public void OlderModelGetsTheLaterFixesAndACurrentOneIsLeftAlone()
        {
            TapChangerNameplate oOld;
            new DataModelUpdater(ModelSavedBy("7.6.0.0050", out oOld)).ApplyUpdates(new List<string>());
            // Steps goes from 0 to 5, which equals the 2 steps up, 2 down and 1 neutral set above,
            // and the pulse becomes infinite.
            Assert.Equal(5, oOld.Steps);
            Assert.Equal(EMoveTapChangerPulse.PulseInfinite, oOld.PulseDuration);

            TapChangerNameplate oCurrent;
            new DataModelUpdater(ModelSavedBy("7.7.0.0001", out oCurrent)).ApplyUpdates(new List<string>());
            Assert.Equal(0, oCurrent.Steps);
            Assert.Equal(EMoveTapChangerPulse.PULSE_70_ms, oCurrent.PulseDuration);
        }
    }
}
