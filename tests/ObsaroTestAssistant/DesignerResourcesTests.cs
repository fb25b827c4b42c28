/*
 * Builds each listed form and panel once and disposes it at once, so that the designer code
 * loading its resources runs under test; the test passes when no constructor throws. A new
 * two-winding file is opened for the whole run, and a dialog driver closes any form that shows
 * itself while a control is built, so no builder waits on a modal window. The temp file behind the
 * open model is deleted even when a builder fails.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obsaro.DtaInstrument;
using Obsaro.IO;
using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using SFRA.Tests.Helpers;
using Xunit;

namespace SFRA.Tests.ObsaroTestAssistant
{
    /// <summary>
    /// The 011 forms and panels whose designer code reads its own resx (icons, image lists,
    /// background images): each is built as its caller builds it and disposed.
    /// BaseTestProgress is left out: its designer builds a Solvonex gauge, whose licence refuses.
    /// </summary>
    public class DesignerResourcesTests
    {
        /// <summary>
        /// Runs ShippedDefaults.LayBesideHost once, before the first test of this class builds any
        /// form.
        /// </summary>
        static DesignerResourcesTests() => ShippedDefaults.LayBesideHost();

        [Fact]
        public void FormsAndPanelsBuildFromTheirDesignerResources()
        {
            // A new GUID in N format (32 hex digits, no dashes) makes the path unique, so separate
            // runs never share a file; the finally block deletes it even when a builder throws.
            string sFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sfrx");
            // One model is shared by the builders that take one; MoveCapacitorDialog gets its own
            // dead-tank breaker model instead.
            DataModel oModel = DataModel.NewModel(EApparatus.TwoWindingTransformer);
            // The builders are lambdas, so each control is made only inside the driver and
            // open-file scope below, not while the list is filled.
            var cBuilders = new List<Func<Control>>
            {
                () => new TemperatureDialog(new TestConditions()),
                () => new CorrectionsSetupDialog(oModel, new ExtRefTest()),
                () => new M7DiagnosticsLogFileViewerDialog("Log", "", "M7"),
                () => new ManualExtReferenceDialog(new[] { new ExternalReferenceTestParameters() }, new[] { new ExternalReferenceTestResults() }, new CorrectedPowerFactorTestBase[1]),
                () => new ManualLReactanceDialog(new[] { new LeakageReactanceTestParameters() }, new[] { new LeakageReactanceTestResults() }, false),
                () => new ManualPowerFactorDialog(new TestParameters[] { new PowerFactorTestParameters() }, new TestResults[] { new PowerFactorTestResults() }, new[] { new IwcData() }, true, true, true),
                () => new MoveArresterDialog(oModel, new ArresterNameplate()),
                () => new MoveBushingDialog(oModel, new BushingNameplate()),
                () => new MoveCapacitorDialog(DataModel.NewModel(EApparatus.SF6DeadTankBreaker), new CapacitorNameplate()),
                () => new RunTest(new BoundGrid(), ERowSelectionMode.Single, new int[0], 0),
                () => new SelectArresterDialog("", "", ""),
                () => new CapacitorBankOverallPlotPanel(),
                () => new ExcitingCurrentPlotPanel(),
                () => new RMTipUpPlotPanel(),
                () => new WindingResistancePlotPanel(),
                () => new ManualTurnsRatioPanel(EWindingPairs.HighToLow),
                () => new WaterContentPanel(),
                () => new DFRPreferencesPanel(),
            };
            try
            {
                // The driver is set up first and disposed last, so any dialog shown while the file
                // opens or a control is built is closed rather than blocking the test.
                using (new DialogDriver(oForm => oForm.Close()))
                using (NameplateJobsTests.OpenNewFile(EApparatus.TwoWindingTransformer, sFile))
                    foreach (Func<Control> fnBuild in cBuilders)
                        fnBuild().Dispose();
            }
            finally
            {
                System.IO.File.Delete(sFile);
            }
        }
    }
}
