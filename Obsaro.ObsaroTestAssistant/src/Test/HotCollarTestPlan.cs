/*
 * Runs a hot-collar power factor test on one selected row. A Hot_Collar pass always runs, and GST
 * and GAR passes are optional. TestSequencer builds one parameter set and one result per pass and
 * stops if CheckHVRange rejects them. It then runs either a manual-entry dialog or an instrument
 * progress dialog. After OK, UpdateTestRow writes each processed pass into the row fields for its
 * pass type, and CalculateResults runs once at the end.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.Test
{
    public class HotCollarTestPlan : BaseTestPlan
    {
        /// <summary>
        /// Constructor for this class.
        /// </summary>
        /// <param name="oModel">The DataModel</param>
        public HotCollarTestPlan(DataModel oModel)
        {
            this.Model = oModel;
        }

        /// <summary>
        /// Returns false when the HV range check fails or the dialog does not close with OK, and
        /// true once results are written. Only iSelectedRows[0] is tested. Passes run in the order
        /// Hot_Collar, GST, GAR, so setting both flags gives three passes and setting neither gives
        /// one.
        /// </summary>
        public bool TestSequencer(int[] iSelectedRows, List<HotCollarTest> cHotCollarTestRows, int iGridRow, EHVMode eHVMode, bool  bGST_Test, bool bGRD_Test)
        {
            List<EHotCollarTestType> cETestTypes = new List<EHotCollarTestType>(); 

            cETestTypes.Add(EHotCollarTestType.Hot_Collar);
            if (bGST_Test == true)
            {
                cETestTypes.Add(EHotCollarTestType.GST);
            }
            if (bGRD_Test == true)
            {
                cETestTypes.Add(EHotCollarTestType.GAR);
            }

            HotCollarPowerFactorTestParameters[] cHotCollarPFTestParams = new HotCollarPowerFactorTestParameters[cETestTypes.Count];
            PowerFactorTestResults[] cHotCollarTestResults = SetupPowerFactorTestResults(cETestTypes.Count);

            int iIdx = 0;
            int iTestRow = iSelectedRows[0];

            HotCollarTest oSelectedRow = cHotCollarTestRows[iTestRow];
            foreach (EHotCollarTestType eType in cETestTypes)
            {
                string sTestName = string.Empty;
                switch (eType)
                {
                    case EHotCollarTestType.Hot_Collar:
                        sTestName = LocalizedStrings.SR.TestBHC_UST;
                        break;
                    case EHotCollarTestType.GST:
                        sTestName = LocalizedStrings.SR.TestBHC_GST;
                        break;
                    case EHotCollarTestType.GAR:
                        sTestName = LocalizedStrings.SR.TestBHC_GAR;
                        break;
                    default:
                        break;
                }
                // Every pass runs in UST mode. A 60 Hz line selects FREQ_60HZ and any other
                // frequency selects FREQ_50HZ. The circuit description depends on both the HV mode
                // and the pass type.
                cHotCollarPFTestParams[iIdx] = new HotCollarPowerFactorTestParameters(
                oSelectedRow.RequestedTestkV,
                oSelectedRow.GetHotCollarCircuitDescription(eHVMode, eType),
                EInstrumentTestMode.UST,
                Dta.SessionPreferences.LineFrequency == Infrastructure.ELineFrequency.Hertz60 ? EBaseFrequency.FREQ_60HZ : EBaseFrequency.FREQ_50HZ,
                eType, sTestName);
                cHotCollarPFTestParams[iIdx].TestRow = iSelectedRows[0];
                cHotCollarPFTestParams[iIdx].GridRow = iGridRow;
                iIdx++;
            }

            // Returning here happens before any dialog is shown, so the row is left unchanged.
            if (!CheckHVRange(cHotCollarPFTestParams))
            {
                return false;
            }
            
            List<GridRowList> cLabels = SetupStandardDisplayLabels(cHotCollarPFTestParams);

            DialogResult oResult = DialogResult.None;
            int iRowsToRetest = 0;
            if (ConfigurationParams.ManualDataEntry)
            {
                // Sized by the number of passes and filled for the tested row only, so each entry
                // lines up with its pass parameters.
                IwcData[] cIwcData = new IwcData[cHotCollarTestResults.Length];
                iIdx = 0;
                foreach (EHotCollarTestType eType in cETestTypes)
                {
                    // HCIwcData is indexed by the pass type's enum value.
                    cIwcData[iIdx++] = oSelectedRow.HCIwcData[(int)eType];
                }

                TestParameters[] cTestParams = cHotCollarPFTestParams; 

                ManualPowerFactorDialog Dlg = new ManualPowerFactorDialog(cTestParams, cHotCollarTestResults, cIwcData, true, true, bGetCapacitance: false);
               oResult = Dlg.ShowDialog();
                // After a manual dialog, every pass is processed.
                iRowsToRetest = cHotCollarTestResults.Length;
               Dlg.Dispose();
            }
            else
            {
                MInstrument oInstrument = DTAInstrument.SelectedInstrument;
                ConfigurationParameters oParams = this.ConfigurationParams;
                PowerFactorTestParameters[] cTestParams = cHotCollarPFTestParams; 

                HotCollarAndSurgeArresterTestProgress oProgress =
                    new HotCollarAndSurgeArresterTestProgress(oInstrument, oParams, cTestParams, cHotCollarTestResults, cLabels);

                oProgress.Text = LocalizedStrings.SR.TestProgress_HotCollarTest;
                
                oResult = oProgress.ShowDialog(DtaDispatcher.DtaMainForm);
                if (oResult == DialogResult.OK)
                {
                    // Only the first NumberOfRowsTested passes are written back.
                    iRowsToRetest = oProgress.NumberOfRowsTested;
                }
                oProgress.Dispose();
                oProgress = null;
            }

            if (oResult != DialogResult.OK)
            {
                return false;
            }

            for (iIdx = 0; iIdx < iRowsToRetest; iIdx++)
            {
                // Each pass writes into the row named by its TestRow, which here is always the
                // selected row.
                oSelectedRow = cHotCollarTestRows[cHotCollarPFTestParams[iIdx].TestRow];
                UpdateTestRow(oSelectedRow, cHotCollarTestResults[iIdx], cHotCollarPFTestParams[iIdx].HotCollarTestType);
            }

            // CalculateResults runs once after all passes, even when none of them was valid.
            this.CalculateResults();
            return true;
        }


        /// <summary>
        /// Writes one pass into the row, skipping results that are not VALID. The pass type decides
        /// which set of kV, mA, watts and circuit fields receives the measured values.
        /// </summary>
        void UpdateTestRow(HotCollarTest oSelectedRow, PowerFactorTestResults oTestResults, EHotCollarTestType eType)
        {
            if (oTestResults.Status == TEST_STATUS.VALID)
            {
                //Check Oil temperature
                if (m_bUserAskedForTemperature == false)
                {
                    TemperatureCheck.GetTemperature(oTestResults, this.m_oModel);
                    m_bUserAskedForTemperature = true;
                }

                switch (eType)
                {
                    case EHotCollarTestType.Hot_Collar:
                        oSelectedRow.TestkV = oTestResults.kVoltsMeasured1;
                        oSelectedRow.mA = oTestResults.MilliAmpsMeasured1;
                        oSelectedRow.Watts = oTestResults.Watts;
                        oSelectedRow.TestCircuitDescription = oTestResults.CircuitDescription;
                        break;
                    case EHotCollarTestType.GST:
                        oSelectedRow.LegacyGST_TestkV = oTestResults.kVoltsMeasured1;
                        oSelectedRow.LegacyGST_mA= oTestResults.MilliAmpsMeasured1;
                        oSelectedRow.LegacyGST_Watts = oTestResults.Watts;
                        oSelectedRow.LegacyGST_TestCircuitDescription = oTestResults.CircuitDescription;
                        break;
                    case EHotCollarTestType.GAR:
                        oSelectedRow.LegacyGAR_TestkV = oTestResults.kVoltsMeasured1;
                        oSelectedRow.LegacyGAR_mA = oTestResults.MilliAmpsMeasured1;
                        oSelectedRow.LegacyGAR_Watts = oTestResults.Watts;
                        oSelectedRow.LegacyGAR_TestCircuitDescription = oTestResults.CircuitDescription;
                        break;
                    default:
                        break;
                }

                // TestkV is then set from every valid pass, so after GST or GAR passes it holds
                // the kV of the last valid pass processed.
                oSelectedRow.TestkV = oTestResults.kVoltsMeasured1;


                // Outside nameplate mode, the pass type's meter readings are copied and its
                // multipliers are reset to 1.
                if (Dta.SessionPreferences.DataEntryMode != EDataEntryMode.Nameplate)
                {
                    IwcData hotcollar = oSelectedRow.HCIwcData[(int)eType];
                    hotcollar.MmtrL = oTestResults.Test_IwcData.MmtrL;
                    hotcollar.MmtrR = oTestResults.Test_IwcData.MmtrR;
                    hotcollar.MmulL = 1.000000;
                    hotcollar.MmulR = 1.000000;
                    hotcollar.WmtrL = oTestResults.Test_IwcData.WmtrL;
                    hotcollar.WmtrR = oTestResults.Test_IwcData.WmtrR;
                    hotcollar.WmulL = 1.000000;
                    hotcollar.WmulR = 1.000000;
                }
                // The row's test date and the session end date both take this pass's test time.
                oSelectedRow.DateTested_UTC = oTestResults.DateTested_UTC;

                SetSessionEndDate_UTC_and_InstrumentTypeAndSerNum(oTestResults.DateTested_UTC);
            }
        }


    }
}
