/*
 * Runs a power factor overall test over selected report rows of a rotating machine model and
 * derives tip-up values from the stored results. TestSequencer builds one parameter set per
 * selected row and checks the HV range. It then collects results through either a manual entry
 * dialog or an instrument progress dialog. Normally completed results have their watts adjusted by
 * AdjustWatts and their power factor recomputed, and are written back to their rows.
 * CalculateResults then recomputes tip-up for every group of rows in the model's overall test, and
 * the suppression mode and reversal flag given to the constructor apply to every row in a run.
 */
using System;
using System.Collections.Generic;
using SR = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.SFRA6DataModel;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.Test
{//start RMOverallTestPlan
    public class RMOverallTestPlan : BaseTestPlan
    {
    //MEMBERS
        private EInstrumentTestMode m_eSuppressionMode;
        /// <summary>
        /// Copied into each parameter set's PerformReversal; stays true unless the three-argument
        /// constructor sets it.
        /// </summary>
        private bool m_bPerformReversal = true;
    //CONSTRUCTORS
        public RMOverallTestPlan(DataModel oModel)
        {m_oModel = oModel;}

        public RMOverallTestPlan(DataModel oModel, EInstrumentTestMode eSuppressionMode,
                                 bool bPerformReversal)
            : this(oModel)
        {
            m_eSuppressionMode = eSuppressionMode;
            m_bPerformReversal = bPerformReversal;
        }

        //METHODS
        /// <summary>Runs indicated rows of report.</summary>
        /// <param name="cSelectedRows">Indices of selected report rows</param>
        /// <param name="cAllTestRows">Collection of all report rows</param>
        /// <param name="cGridRows">Indices of selected grid rows()only used to fill in progress form </param>
        /// <param name="eCircuits">Circuit definitions for the selected rows </param>
        public bool TestSequencer(List<int> cSelectedRows, List<RMOverallTestRow> cAllTestRows, List<int> cGridRows, ECircuitDescription[] eCircuits)
        {
            // Parameter and result arrays are indexed by position in cSelectedRows, not by report
            // row; the report row is kept in TestRow and used later to map each result back.
            PowerFactorTestParameters[] oParamArray = new PowerFactorTestParameters[cSelectedRows.Count];
            PowerFactorTestResults[] oResultsArray = SetupPowerFactorTestResults(cSelectedRows.Count);

            int i=0;
            //Setup test parameters--been there, done it.            
            foreach (int index in cSelectedRows)//setup tests required
            {
                // Requested kV comes from the report row and the circuit from eCircuits at the
                // same report row index, so eCircuits must cover every selected index; the base
                // frequency is 50 Hz only when the session line frequency is 50 Hz, otherwise 60
                // Hz.
                oParamArray[i] = SetupPowerFactorTestParams(cAllTestRows[index].RequestedTestkV, eCircuits[index],
                                                            m_eSuppressionMode,
                                                            Dta.SessionPreferences.LineFrequency==Obsaro.Infrastructure.ELineFrequency.Hertz50?EBaseFrequency.FREQ_50HZ:EBaseFrequency.FREQ_60HZ);
                oParamArray[i].PerformReversal = m_bPerformReversal;
                oParamArray[i].StopOnVoltageChange = false;
                oParamArray[i].UseResonatorFilter = true;
                i++;
            }
           
            //Checking HV voltage range--been there, done that
            if (!CheckHVRange(oParamArray))
            {
                return false;
            }

            List<GridRowList> oStandardDisplayTest = SetupStandardDisplayLabels(oParamArray);
            SetupRowNumbers(oParamArray, cSelectedRows, cGridRows);

            DialogResult dlgRes = DialogResult.None;
            int iNumRowsTested = 0;
            // In manual entry every row counts as tested once the dialog closes; on the instrument
            // path only the rows the progress dialog reports as tested count, and only when it
            // returned OK.
            if (ConfigurationParams.ManualDataEntry == true)
            {
                IwcData[] oIwcDataArray = new IwcData[oResultsArray.Length];
                i=0;
                foreach (int index in cSelectedRows)
                {
                    oIwcDataArray[i++] = cAllTestRows[index].IwcData;
                }
                using (ManualPowerFactorDialog frmMPF =
                            new ManualPowerFactorDialog(oParamArray, oResultsArray, oIwcDataArray, true, true, true, false))
                {
                    dlgRes = frmMPF.ShowDialog();
                    iNumRowsTested = oResultsArray.Length;
                }
            }
            else
            {
                using (PowerFactorTestProgress oTestProgress =
                                      new PowerFactorTestProgress(DTAInstrument.SelectedInstrument, ConfigurationParams,
                                                                             oParamArray, oResultsArray, oStandardDisplayTest))
                {
                    oTestProgress.Text = SR.TestProgress_OverallTest;
                    dlgRes = oTestProgress.ShowDialog(DtaDispatcher.DtaMainForm);
                    if (dlgRes == DialogResult.OK)
                    {
                        iNumRowsTested = oTestProgress.NumberOfRowsTested;
                    }
                }
            }

            // Cancel or any other dialog result leaves all rows unchanged and skips the tip-up
            // recalculation.
            if (dlgRes != DialogResult.OK)
            {
                return false;
            }

            for (int j=0; j<iNumRowsTested; ++j)
            {
                RMOverallTestRow oTR = cAllTestRows[oParamArray[j].TestRow];
                // Results that did not complete normally are not written back, so those rows keep
                // their previous values.
                if (oResultsArray[j].Status == TEST_STATUS.COMPLETE_NORMAL)
                {
                    //account for Rm in UST cal.
                    oResultsArray[j].Watts = AdjustWatts(oResultsArray[j].Watts,oTR);
                    // Power factor is recomputed from the adjusted watts so the two stay
                    // consistent: for example 0.5 W at 10 mA gives 0.5 * 10 / 10 = 0.5.
                    oResultsArray[j].PowerFactor = oResultsArray[j].Watts * 10.0 / oResultsArray[j].MilliAmpsMeasured1;
                    
                    UpdatePowerFactorResults(oTR, oResultsArray[j]);
                }
            }
            // Runs after the results are written so tip-up sees the new values; it covers all rows
            // of the overall test, not just the selected ones.
            CalculateResults();
            return true;
        }

        /// <summary>
        /// Returns the watts unchanged unless the nameplate configuration is UST; otherwise it
        /// subtracts the Meg value of the insulation resistance row in the same group. If several
        /// rows share the group, the last one with a value wins, since each match recomputes Result
        /// from the original watts; a Meg of double.MinValue means no value and is skipped.
        /// </summary>
        private double AdjustWatts(double Watts, RMOverallTestRow oTestRow)
        {
            double Result = Watts;
            if (((RMNameplate)m_oModel.Nameplate).Configuration!=ERMConfiguration.UST)
                return Watts;//adjustment only for UST

            InsulationResistanceTest oRm = m_oModel.GetInsulationResistanceTest();
            foreach (InsulationResistanceTestRow tr in oRm.TestRows)
            {
                if (tr.GroupNumber == oTestRow.GroupNumber)
                {
                    if (tr.Meg != double.MinValue)
                    {
                        Result = Watts - tr.Meg;
                    }
                }
            }
            return Result;
        }


        /// <summary>
        /// Computes tip-up per group: the row with the lowest test kV that has both kV and Pfm sets
        /// the baseline, and each row at a higher kV gets its Pfm minus that baseline. Example:
        /// rows at 2 kV and 10 kV with Pfm 0.3 and 0.5 give the 10 kV row a tip-up of 0.2 and the 2
        /// kV row double.MinValue.
        /// </summary>
        protected override void CalculateResults()
        {
            List<RMOverallTestRow> oRows = m_oModel.GetRMOverallTest().TestRows;
            if (oRows == null || oRows.Count == 0)
            {
                return;
            }

            int iStart = -1;
            int iEnd = -1;
            // Groups are visited from 0 up to the last row's group number, so any group numbered
            // higher than that is not visited.
            int iGroups = oRows[oRows.Count - 1].GroupNumber;
            for (int iGroup = 0; iGroup <= iGroups; ++iGroup)
            {
                iStart = -1;
                iEnd = -1;
                // Finds the first and last index of the group; every row between them is then
                // processed whatever its group number, so a group's rows are expected to be
                // contiguous.
                for (int i = 0; i < oRows.Count; ++i)
                {
                    if (oRows[i].GroupNumber == iGroup)
                    {
                        if (iStart < 0)
                        {
                            iStart = i;
                        }
                        if (i > iEnd)
                        {
                            iEnd = i;
                        }
                    }
                }
                if (iStart < 0)
                {
                    continue;
                }

                double dMinKV = double.MinValue;
                double dLowKVPF = double.MinValue;
                for (int iRow = iStart; iRow <= iEnd; ++iRow)
                {
                    RMOverallTestRow oTR = oRows[iRow];
                    if (oTR.TestkV != double.MinValue && oTR.Pfm != double.MinValue)
                    {
                        if (dMinKV == double.MinValue)
                        {
                            dMinKV = oTR.TestkV;
                            dLowKVPF = oTR.Pfm;
                        }
                        else if (oTR.TestkV < dMinKV)
                        {
                            dMinKV = oTR.TestkV;
                            dLowKVPF = oTR.Pfm;
                        }
                    }
                }
                // A group with no row holding both kV and Pfm keeps its existing tip-up values.
                if (dLowKVPF == double.MinValue || dMinKV == double.MinValue)
                {
                    continue;
                }
                for (int iRow = iStart; iRow <= iEnd; ++iRow)
                {
                    RMOverallTestRow oTR = oRows[iRow];
                    // The baseline row itself, rows at equal kV and rows missing kV or Pfm get
                    // double.MinValue, the no-value marker.
                    if ((oTR.TestkV != double.MinValue) && (oTR.Pfm != double.MinValue) && (oTR.TestkV > dMinKV))
                    {
                        oTR.Tipup = oTR.Pfm - dLowKVPF;
                    }
                    else
                    {
                        oTR.Tipup = double.MinValue;
                    }
                }
            }
        }
    }//end class RMOverallTestPlan
}//end ns Obsaro.ObsaroTestAssistant.Test
