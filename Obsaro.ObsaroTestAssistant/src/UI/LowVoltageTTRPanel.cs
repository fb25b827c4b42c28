/*
 * Shows and runs the low voltage turns ratio tests of one winding pair in a single bound grid. The
 * constructor builds the header and Add rows. ResyncGridToModel recalculates results through a
 * test plan, then binds one row per test. CellChanged adds or deletes tests in the model and
 * reports the change. RunButton_Clicked maps the selected grid rows back to test indices and
 * passes them to the plan's sequencer. m_oModel is reloaded from DtaDispatcher.Model at every
 * ResyncToModel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// The low voltage turns ratio (LV TTR) tests of one winding pair: one grid row per test with
    /// its rated HV and LV volts, the benchmark ratio, and each phase's measured ratio and
    /// deviation. Rows are added and deleted with the grid's buttons; Run measures the selected
    /// rows on the instrument (LV_TTRatioTestPlan), at the tap positions the rows name.
    /// </summary>
    public class LowVoltageTTRPanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {
        /// <summary>
        /// Row layout: row 1 holds the headers and row 2 the Add button. Test i sits at row
        /// RFIRSTDATA + i, so test 0 is at row 3.
        /// </summary>
        private const int RHEADER = 1;
        private const int RADD = 2;
        private const int RFIRSTDATA = 3;

        private const int CADD = 1;
        private const int CNUM = 2;
        private const int CHV = 3;
        private const int CLV = 4;
        private const int CBENCHMARK = 5;
        /// <summary>
        /// Phase p (1 to 3) uses column CRATIO1 + p - 1 (6 to 8) and column CDEVIATION1 + p - 1 (9
        /// to 11). CDELETE is the last column and also sets ColCount.
        /// </summary>
        private const int CRATIO1 = 6;
        private const int CDEVIATION1 = 9;
        private const int CDELETE = 12;

        /// <summary>
        /// The phase order handed to the test plan when Run measures.
        /// </summary>
        private static readonly EPhaseDesignations[] s_aePhases = { EPhaseDesignations.PhaseA, EPhaseDesignations.PhaseB, EPhaseDesignations.PhaseC };

        private readonly EWindingPairs m_eWindingPair;
        private BoundGrid grid1;

        public LowVoltageTTRPanel(EWindingPairs eWindingPair)
        {
            m_eWindingPair = eWindingPair;

            grid1 = new BoundGrid { Dock = DockStyle.Fill };
            // The grid starts with only the header and Add rows, and ResyncGridToModel grows it.
            grid1.RowCount = RADD;
            grid1.ColCount = CDELETE;
            // The nine headers fill columns CHV (3) through 11 in order: HV volts, LV volts,
            // benchmark ratio, three phase ratios, three deviations.
            string[] asHeaders = { SR.TestTTR_HVVoltageHeader, SR.TestTTR_LVVoltageHeader, SR.TestTTR_RatioHeader,
                                   SR.TestTTR_PhaseRatioHeader, SR.TestTTR_PhaseRatioHeader, SR.TestTTR_PhaseRatioHeader,
                                   SR.TestTTR_PhaseDeviationHeader, SR.TestTTR_PhaseDeviationHeader, SR.TestTTR_PhaseDeviationHeader };
            for (int i = 0; i < asHeaders.Length; i++)
            {
                grid1[RHEADER, CHV + i].Text = asHeaders[i];
            }
            // The tag is -1 because Add belongs to no test, and CellChanged switches on the "Add"
            // member.
            grid1.SetButtonBinding(RADD, CADD, this, -1, null, null, ECustomCellModel.ActionButton, null, "Add");
            // Run is enabled or disabled again each time the row selection changes.
            grid1.SelectionChanged += (s, e) => SetRunButtonEnabled(grid1);
            Controls.Add(grid1);
        }

        protected override void ResyncToModel()
        {
            m_oModel = DtaDispatcher.Model;
            ResyncSingleGridToModel(grid1, true);
            SetRunButtonEnabled(grid1);
        }

        /// <summary>
        /// Recalculates the benchmarks and deviations, then binds one row per test.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            List<LV_TTRatioTest> cTests = m_oModel.GetLVTTRatioTestList(m_eWindingPair);
            // Results are recalculated before binding, so the benchmark and deviation cells show
            // current values.
            CreateTestPlan().RecalculateResults(cTests);

            // Two tests give RowCount 4, with tests at rows 3 and 4. With zero tests only the
            // header and Add rows remain.
            oGrid.RowCount = RFIRSTDATA - 1 + cTests.Count;
            for (int ixTest = 0; ixTest < cTests.Count; ixTest++)
            {
                int ixRow = RFIRSTDATA + ixTest;
                LV_TTRatioFields oFields = cTests[ixTest].LV_TTRatioFields;
                // The 1-based test number is plain text, not bound to the model.
                oGrid[ixRow, CNUM].Text = (ixTest + 1).ToString();
                oGrid.SetDecimalBinding(ixRow, CHV, this, null, oFields, "HVWindingVolts", "0.0");
                oGrid.SetDecimalBinding(ixRow, CLV, this, null, oFields, "LVWindingVolts", "0.0");
                oGrid.SetDecimalBinding(ixRow, CBENCHMARK, this, null, oFields, "BenchmarkRatio", FORMAT_0_000);
                for (int iPhase = 1; iPhase <= 3; iPhase++)
                {
                    oGrid.SetDecimalBinding(ixRow, CRATIO1 + iPhase - 1, this, null, oFields, "Ratio" + iPhase, FORMAT_0_000);
                    oGrid.SetDecimalBinding(ixRow, CDEVIATION1 + iPhase - 1, this, null, oFields, "Deviation" + iPhase, FORMAT_0_000);
                }
                // The tag is the test's list index, and CellChanged casts it to int for
                // DeleteLVTTRatioTest. It only matches the list as bound at this resync.
                oGrid.SetButtonBinding(ixRow, CDELETE, this, ixTest, null, null, ECustomCellModel.ActionButton, null, "Delete");
            }
        }

        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixColumn, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            // Edits to bound decimal cells match no case, but still reach NotifyModelChanged
            // below.
            switch (sDataMember)
            {
                case "Add":
                    m_oModel.AddLVTTRatioTest(m_eWindingPair);
                    break;
                case "Delete":
                    m_oModel.DeleteLVTTRatioTest((int)oTag, m_eWindingPair);
                    break;
            }
            NotifyModelChanged(true);
        }

        /// <summary>
        /// Runs the selected rows, every phase at one tap position before the next, starting
        /// from the first selected row's LTC position.
        /// </summary>
        protected override void RunButton_Clicked(object oSender, EventArgs e)
        {
            List<LV_TTRatioTest> cTests = m_oModel.GetLVTTRatioTestList(m_eWindingPair);
            List<int> cSelectedTests = new List<int>();
            List<int> cGridRows = new List<int>();
            foreach (int ixRow in grid1.SelectedRows)
            {
                // Skips the header and Add rows and any row past the list. For example, row 3
                // becomes test index 0.
                if (ixRow >= RFIRSTDATA && ixRow - RFIRSTDATA < cTests.Count)
                {
                    cSelectedTests.Add(ixRow - RFIRSTDATA);
                    cGridRows.Add(ixRow);
                }
            }
            // A selection made only of header or Add rows runs nothing.
            if (cSelectedTests.Count == 0)
            {
                return;
            }

            // Only the first selected test's LTC id and position seed the plan for the whole run.
            LV_TTRatioFields oFirst = cTests[cSelectedTests[0]].LV_TTRatioFields;
            LV_TTRatioTestPlan oTestPlan = new LV_TTRatioTestPlan(m_oModel, oFirst.LTCId, oFirst.LTCPosition, s_aePhases,
                m_oModel.GetHVWindingLine(m_eWindingPair), m_oModel.GetLVWindingLine(m_eWindingPair), null, TurnsRatioFormulaType());
            // Test indices and grid rows are added in the same order, so entry k of each list
            // refers to the same test.
            oTestPlan.TestSequencer(cSelectedTests, cTests, cGridRows, cGridRows, false);
            NotifyModelChanged(true);
        }

        /// <summary>
        /// Builds a plan without LTC arguments, used here only to recalculate results.
        /// </summary>
        private LV_TTRatioTestPlan CreateTestPlan()
        {
            return new LV_TTRatioTestPlan(m_oModel, m_oModel.GetHVWindingLine(m_eWindingPair), m_oModel.GetLVWindingLine(m_eWindingPair), null, TurnsRatioFormulaType());
        }

        /// <summary>
        /// The formula type comes from the HV and LV winding details. Recalculation and Run both
        /// call this, so they use the same formula.
        /// </summary>
        private ETTRRatioType TurnsRatioFormulaType()
        {
            return new Test.TTRHelpers.LVTTRHelper(m_oModel.GetHVWindingDetails(m_eWindingPair), m_oModel.GetLVWindingDetails(m_eWindingPair)).TurnsRatioFormulaType();
        }
    }
}
