/*
 * Runs an overall or tip-up power-factor test for selected dry-type rows, writes the measured
 * results back, then derives the calculated rows and tip-up values. The EDryTypeOverall value
 * given to the constructor decides which model list UpdateCalculatedRows fills, and the circuit
 * array supplies the circuit for each row. TestSequencer sorts the selected rows and grid rows,
 * builds one parameter set per row, gets results from a manual or instrument dialog, and on OK
 * calls CalculateResults. CalculateResults runs UpdateCalculatedRows before CalculateTipUp, and
 * both steps treat double.MinValue as a missing reading.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BelreLio;
using Obsaro.Infrastructure;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.DtaInstrument;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.DtaCommon;

namespace Obsaro.ObsaroTestAssistant.Test
{
    public class DryTypeOverallTestPlan : BaseTestPlan
    {
        #region Member Variables

        /// <summary>
        /// Circuit for each data row, indexed by row number; rows past the end of the array get
        /// Unknown.
        /// </summary>
        ECircuitDescription[] m_eTestRowCircuits;

        /// <summary>
        /// Decides whether the derived rows are written into the overall list or into the tip-up
        /// list.
        /// </summary>
        EDryTypeOverall m_eOverallType;

        /// <summary>
        /// Zero-based list indexes; the calculations read ROW1, ROW2, ROW4, ROW5, ROW6 and ROW8.
        /// </summary>
        const int ROW1 = 0;
        const int ROW2 = 1;
        const int ROW3 = 2;
        const int ROW4 = 3;
        const int ROW5 = 4;
        const int ROW6 = 5;
        const int ROW7 = 6;
        const int ROW8 = 7;
        const int ROW9 = 8;
        const int ROW10 = 9;
        const int ROW11 = 10;
        const int ROW12 = 11;
        const int ROW13 = 12;
        const int ROW14 = 12;
        const int ROW15 = 14;
        const int ROW16 = 15;
        const int ROW17 = 16;
        const int ROW18 = 17;
        const int ROW19 = 18;
        const int ROW20 = 19;
        const int ROW21 = 20;
        const int ROW22 = 21;
        const int ROW23 = 22;
        const int ROW24 = 23;
        const int ROW25 = 24;
        const int ROW26 = 25;
        #endregion

        public DryTypeOverallTestPlan(DataModel oModel, EDryTypeOverall eType) : base(oModel)
        {
            m_eTestRowCircuits = new ECircuitDescription[0];
            m_eOverallType = eType;
        }

        /// <summary>
        /// This overload does not chain to base(oModel) and assigns m_oModel directly. The other
        /// constructor sets m_eTestRowCircuits to an empty array, so GetCircuitDescription returns
        /// Unknown for plans built through it.
        /// </summary>
        public DryTypeOverallTestPlan(DataModel oModel, ECircuitDescription[] eTestRowCircuits, EDryTypeOverall eType)
        {
            m_oModel = oModel;
            m_eTestRowCircuits = eTestRowCircuits;
            m_eOverallType = eType;
        }

        public bool TestSequencer(int[] iSelectedRows, List<DryTypeOverallTest> cAllTestRows, List<int> cGridRows)
        {
            // Both collections are sorted in place, which changes the caller's array and list.
            // They are then paired by position in SetupRowNumbers, so the n-th smallest selected
            // row goes with the n-th smallest grid row.
            Array.Sort(iSelectedRows);
            cGridRows.Sort();

            PowerFactorTestParameters[] cPFTestParams = new PowerFactorTestParameters[iSelectedRows.Length];
            PowerFactorTestResults[] cPFTestResults = SetupPowerFactorTestResults(iSelectedRows.Length);
            int iArray = 0;
            foreach (int iRow in iSelectedRows)
            {
                EBaseFrequency eBaseFrequency = (Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz60) ? (EBaseFrequency.FREQ_60HZ) : (EBaseFrequency.FREQ_50HZ);
                // iRow indexes both cAllTestRows and the circuit array; the line frequency is read
                // from session preferences on each pass.
                cPFTestParams[iArray++] = SetupPowerFactorTestParams(cAllTestRows[iRow].RequestedTestkV, GetCircuitDescription(iRow), EInstrumentTestMode.GroundedSpecimen, eBaseFrequency);
            }

            if (!CheckHVRange(cPFTestParams))
            {
                return false;
            }

            List<GridRowList> cDisplayLabels = SetupStandardDisplayLabels(cPFTestParams);
            SetupRowNumbers(cPFTestParams, iSelectedRows, cGridRows);

            DialogResult oDialogResult = DialogResult.None;
            int iNumberTested = 0;

            if (ConfigurationParams.ManualDataEntry == true)
            {
                IwcData[] cIwcData = new IwcData[cPFTestResults.Length];
                iArray = 0;
                foreach (int iRow in iSelectedRows)
                {
                    cIwcData[iArray++] = cAllTestRows[iRow].IwcData;
                }
                TestParameters[] cTestParams = cPFTestParams;
                using (ManualPowerFactorDialog manualDialog = new ManualPowerFactorDialog(cTestParams, cPFTestResults, cIwcData, true, true, true))
                {
                    oDialogResult = manualDialog.ShowDialog();
                    // With manual entry every result is counted; the count only matters if the
                    // dialog returned OK.
                    iNumberTested = cPFTestResults.Length;
                }
            }
            else
            {
                using (PowerFactorTestProgress oPFTestProgress = new PowerFactorTestProgress(DTAInstrument.SelectedInstrument, ConfigurationParams, cPFTestParams, cPFTestResults, cDisplayLabels))
                {
                    oPFTestProgress.Text = SR.TestProgress_OverallTest;
                    oDialogResult = oPFTestProgress.ShowDialog(DtaDispatcher.DtaMainForm);
                    if (oDialogResult == DialogResult.OK)
                    {
                        // The count read here can be smaller than the number of selected rows if
                        // the run ended early.
                        iNumberTested = oPFTestProgress.NumberOfRowsTested;
                    }
                }
            }

            if (oDialogResult != DialogResult.OK)
            {
                return false;
            }

            for (int iResult = 0; iResult < iNumberTested; iResult++)
            {
                // Because the selected rows were sorted, results come back in ascending row order;
                // for example, rows {5, 2} become TestRow 2 for result 0 and 5 for result 1.
                DryTypeOverallTest oTestRow = cAllTestRows[cPFTestParams[iResult].TestRow];
                UpdatePowerFactorResults(oTestRow, cPFTestResults[iResult]);
            }

            CalculateResults();

            return true;
        }

        protected override void CalculateResults()
        {
            // Derived rows are filled before tip-up is computed, although rows 4 and 8 are left
            // out of tip-up anyway.
            UpdateCalculatedRows();
            CalculateTipUp();
        }

        private void UpdateCalculatedRows()
        {
            List<DryTypeOverallTest> cTestRows;
            // Overall writes the derived values into the overall list; any other type writes them
            // into the tip-up list.
            if (m_eOverallType.Equals(EDryTypeOverall.Overall))
                cTestRows = m_oModel.GetDryTypeOverallTestList();
            else
                cTestRows = m_oModel.GetDryTypeTipupTestList();

            if (cTestRows == null)
                return;

            // Row4 = Row1 - Row2
            // Row8 = Row5 - Row6
            SubtractRows(cTestRows[ROW1], cTestRows[ROW2], cTestRows[ROW4]);
            // The list must hold at least eight rows. For example, Row1 mA 10 and Row2 mA 4 give
            // Row4 mA 6; Watts and capacitance are subtracted the same way.
            SubtractRows(cTestRows[ROW5], cTestRows[ROW6], cTestRows[ROW8]);
        }

        private void SubtractRows(DryTypeOverallTest oTestRow1, DryTypeOverallTest oTestRow2, DryTypeOverallTest oNewResults)
        {
            // If either source row lacks results, the target row is left unchanged; these MinValue
            // defaults are never written to it.
            double mA = double.MinValue;
            double Watts = double.MinValue;
            double MeasuredCap = double.MinValue;

            if (HaveResults(oTestRow1, oTestRow2))
            {
                mA = oTestRow1.mA - oTestRow2.mA;
                Watts = oTestRow1.Watts - oTestRow2.Watts;
                MeasuredCap = oTestRow1.MeasuredCapacitance - oTestRow2.MeasuredCapacitance;
                oNewResults.mA = mA;
                oNewResults.Watts = Watts;
                oNewResults.MeasuredCapacitance = MeasuredCap;
                // Stamps the derived row with the current UTC time as its test date.
                oNewResults.DateTested_UTC = DateTime.UtcNow;
            }
        }

        private bool HaveResults(DryTypeOverallTest oTestRow1, DryTypeOverallTest oTestRow2)
        {
            bool bResult = true;
            // Only mA and Watts are checked for the missing marker; capacitance is subtracted
            // without a check of its own.
            if (oTestRow1.mA == double.MinValue || oTestRow2.mA == double.MinValue ||
                oTestRow1.Watts == double.MinValue || oTestRow2.Watts == double.MinValue)
            {
                bResult = false;
            }
            return bResult;
        }

        private void CalculateTipUp()
        {
            // Indexes 0,3,4,7 represent the GST measurements which doesn't need a tip up calculated.
            HashSet<int> exclusions = new HashSet<int>() { ROW1, ROW4, ROW5, ROW8 };
            List<DryTypeOverallTest> CollectedMeasurements = m_oModel.GetDryTypeOverallTestList();
            List<DryTypeOverallTest> TipUpMeasurements = m_oModel.GetDryTypeTipupTestList();

            if (CollectedMeasurements == null || TipUpMeasurements == null)
                return;

            for (int iMeasurement = 0; iMeasurement < CollectedMeasurements.Count; iMeasurement++)
            {
                // For example, a tip-up Pfm of 0.8 and an overall Pfm of 0.5 give a TipUp of 0.3.
                // The loop bound comes from the overall list and the same index is used on the
                // tip-up list, so the tip-up list must be at least as long.
                if (!exclusions.Contains(iMeasurement) && CollectedMeasurements[iMeasurement].Pfm != double.MinValue && TipUpMeasurements[iMeasurement].Pfm != double.MinValue)
                {
                    TipUpMeasurements[iMeasurement].TipUp = TipUpMeasurements[iMeasurement].Pfm - CollectedMeasurements[iMeasurement].Pfm;
                }
            }

        }

        private void SetupRowNumbers(PowerFactorTestParameters[] cPFTestParams, int[] cTestRows, List<int> cGridRows)
        {
            int iArray = 0;
            // If either list is null, the parameters keep whatever TestRow and GridRow they
            // already had. Otherwise cTestRows and cGridRows each need at least as many entries as
            // cPFTestParams.
            if (cTestRows != null && cGridRows != null)
            {
                foreach (PowerFactorTestParameters oPFTestParams in cPFTestParams)
                {
                    oPFTestParams.TestRow = cTestRows[iArray];
                    oPFTestParams.GridRow = cGridRows[iArray];
                    iArray++;
                }
            }
        }

        private ECircuitDescription GetCircuitDescription (int iRow)
        {
            ECircuitDescription eCircuit = ECircuitDescription.Unknown;
            
            // Rows past the end of the array fall back to Unknown instead of throwing.
            if (iRow < m_eTestRowCircuits.Length)
                eCircuit = m_eTestRowCircuits[iRow];

            return eCircuit;
        }

        private bool ContainsRow (int[] cRows, int iRow)
        {
            // Linear scan that stops at the first match; an empty array gives false.
            bool bContainsRow = false;

            foreach (int i in cRows)
            {
                if (i == iRow)
                {
                    bContainsRow = true;
                    break;
                }
            }
            return bContainsRow;
        }

    }
}
