/*
 * Runs a power factor overall test on a spare bushing and derives temperature-corrected and
 * combined results. TestSequencer sorts the selection and builds one AUTO100 parameter set per
 * selected row, with circuits from CircuitFactory. It gets results through manual entry or the
 * instrument progress dialog and writes each tested result back to its report row.
 * CalculateResults then applies a correction factor to every row's measured power factor, using
 * bushing coefficients read lazily from a file and cached for the life of the plan. It also fills
 * two derived rows from fixed positions in the model's test list.
 */
using System;
using System.Collections.Generic;
using Obsaro.ObsaroTestAssistant.util;
using Obsaro.SFRA6DataModel;
using Obsaro.DtaInstrument;
using Obsaro.DtaCommon;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.IO;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.Test
{//start SpareBushingOverallTestPlan
    public class SpareBushingOverallTestPlan : BaseTestPlan
    {
    //MEMBERS
        private List<TestCoefficients> m_cCoefficientsList;
    //CONSTRUCTORS
        public SpareBushingOverallTestPlan(DataModel oModel)
        {Model = oModel;}
    //METHODS
        public bool TestSequencer(List<int> cSelectedRows, List<SpareBushingOverallTest> cSpareBushingOverallTestRows, List<int> cGridRows)
        {
            PowerFactorTestParameters[] oParamArray = new PowerFactorTestParameters[cSelectedRows.Count];
            PowerFactorTestResults[] oResultsArray = SetupPowerFactorTestResults(cSelectedRows.Count);

            // Both lists are sorted in place, so the caller's lists change too; parameter sets are
            // then built in ascending report row order.
            cSelectedRows.Sort();
            cGridRows.Sort();

            // The circuit array is indexed by report row, the same index taken from cSelectedRows.
            ECircuitDescription[] eCircuits = CircuitFactory.GetCircuits(EApparatus.SpareBushing, ETest.OVERALL, DTAInstrument.InstrumentConfiguration);

            int i = 0;
            //setup test parameters
            foreach (int index in cSelectedRows)//setup tests required
            {
                oParamArray[i++] = SetupPowerFactorTestParams(cSpareBushingOverallTestRows[index].RequestedTestkV, eCircuits[index],
                                                              EInstrumentTestMode.AUTO100,
                                                              Dta.SessionPreferences.LineFrequency == Infrastructure.ELineFrequency.Hertz50 ? EBaseFrequency.FREQ_50HZ : EBaseFrequency.FREQ_60HZ);
            }

            //Checking HV voltage range
            if (!CheckHVRange(oParamArray))
            {
                return false;
            }

            List<GridRowList> oStandardDisplayTest = SetupStandardDisplayLabels(oParamArray);
            SetupRowNumbers(oParamArray, cSelectedRows, cGridRows);

            DialogResult dlgRes = DialogResult.None;
            int iNumRowsTested = 0;
            // Manual entry treats every selected row as tested; the instrument path counts only
            // the rows the progress dialog reports, and only after OK.
            if (ConfigurationParams.ManualDataEntry == true)
            {
                IwcData[] oIwcDataArray = new IwcData[oResultsArray.Length];
                i = 0;
                foreach (int index in cSelectedRows)
                {
                    oIwcDataArray[i++] = cSpareBushingOverallTestRows[index].IwcData;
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
                    oTestProgress.Text = LocalizedStrings.SR.TestProgress_OverallTest;
                    dlgRes = oTestProgress.ShowDialog(DtaDispatcher.DtaMainForm);
                    if (dlgRes == DialogResult.OK)
                    {
                        iNumRowsTested = oTestProgress.NumberOfRowsTested;
                    }
                }
            }

            if (dlgRes != DialogResult.OK)
            {
                return false;
            }

            // Results are matched to report rows through TestRow, set by SetupRowNumbers; each one
            // is passed to UpdatePowerFactorResults without a status check here.
            for (int j = 0; j < iNumRowsTested; ++j)
            {
                SpareBushingOverallTest oTR = cSpareBushingOverallTestRows[oParamArray[j].TestRow];
                UpdatePowerFactorResults(oTR, oResultsArray[j]);
            }
            /* Update Overall results */
            CalculateResults();
            return true;
        }


        protected override void CalculateResults()
        {
            // The correction runs first because the derived rows combine the corrected Pfc values.
            CalculateCorrectedPowerFactor(m_oModel.GetSpareBushingOverallTestList());
            FillCalculatedOverallResults();
        }
        private void CalculateCorrectedPowerFactor(List<SpareBushingOverallTest> cTestList)
        {
            if(cTestList == null)
            {
                return;
            }
            TestConditions oTestCond = Model.CurrentSessionApparatus.TestConditions;

            double dCorrectionFactor = 1.0;
            foreach (SpareBushingOverallTest oTest in cTestList)
            {
                // Bushings with Other insulation get a factor of 1.0, so their Pfc equals Pfm; the
                // others use the nameplate coefficients with the session's air and internal
                // temperatures.
                if (oTest.Insulation == EBushingInsulation.Other)
                {
                    dCorrectionFactor = 1.0;
                }
                else
                {
                    dCorrectionFactor =
                        GetCorrectionFactor(oTestCond.AirTemperature, oTestCond.InternalTemperature);
                }
                if (oTest.Pfm != double.MinValue)
                {
                    oTest.CorrectionFactor = dCorrectionFactor;
                    // Example: Pfm 0.40 with a factor of 0.9 gives Pfc 0.36; without Pfm both the
                    // factor and Pfc become double.MinValue.
                    oTest.Pfc = oTest.Pfm * dCorrectionFactor;
                }
                else
                {
                    oTest.CorrectionFactor = oTest.Pfc = double.MinValue;
                }
            }

        }
        /// <summary>
        /// Returns 1.0 whenever no correction can be found: no internal temperature, no spare
        /// bushing nameplate on DtaDispatcher.Model, a blank manufacturer or type, a manufacturer
        /// with no code, or no matching coefficients.
        /// </summary>
        private double GetCorrectionFactor(double dAirTemp, double dInternalTemp)
        {
            SpareBushingNameplate oNP = (SpareBushingNameplate)DtaDispatcher.Model.Nameplate;
            double dCorrectionFactor = 1.0;
            if (dInternalTemp == double.MinValue)
            {
                return dCorrectionFactor;
            }
            if (oNP == null)
            {
                return dCorrectionFactor;
            }
            string sMfr = oNP.Mfr.Trim();
            string sType = oNP.Type.Trim();
            if (sMfr.Length == 0 || sType.Length == 0)
            {
                return dCorrectionFactor;
            }
            string sMfrCode = ManufacturerTable.MfrCode(sMfr);
            if (sMfrCode.Length == 0)
            {
                return dCorrectionFactor;
            }

            TestCoefficients oTC = FindBushingCoefficients(sMfrCode, sType, oNP.kV);
            if (oTC != null)
            {
                // A missing air temperature counts as 0, so the bushing temperature becomes half
                // the internal one: an internal 30 gives 15.
                if (dAirTemp == double.MinValue)
                {
                    dAirTemp = 0.0;
                }
                double dBushingTemp = (dAirTemp + dInternalTemp) / 2.0;
                return CalculateCorrectionFactor.Run(oTC, dBushingTemp);
            }
            return dCorrectionFactor;
        }
        /// <summary>
        /// Returns the first entry whose manufacturer code and type match, ignoring case under the
        /// current culture, and whose kV range fits.
        /// </summary>
        private TestCoefficients FindBushingCoefficients(string sMfgCode, string sType, double dKV)
        {
            if (m_cCoefficientsList == null)
            {
                m_cCoefficientsList = ReadTestCoefficients(@"tmp_poly.xml");
            }
            if (m_cCoefficientsList != null)
            {
                foreach (TestCoefficients oTC in m_cCoefficientsList)
                {
                    if (oTC.Mfg.Equals(sMfgCode, StringComparison.CurrentCultureIgnoreCase) &&
                        oTC.Type.Equals(sType, StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Because && binds tighter than ||, both limits at zero match any kV.
                        // Otherwise the range excludes its ends, so with limits 69 and 138 a 115
                        // kV bushing matches but a 69 kV one does not.
                        if (oTC.KvLo == 0.0 && oTC.KvHi == 0.0 || (dKV > oTC.KvLo && dKV < oTC.KvHi))
                        {
                            return oTC;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Relies on fixed list positions, and row 0 must have results for anything to be filled.
        /// Row 5 becomes row 0 plus row 1 minus row 2, and row 6 becomes row 0 minus row 3, field
        /// by field. A derived row keeps its previous values when its inputs lack results.
        /// </summary>
        private void FillCalculatedOverallResults()
        {
            List<SpareBushingOverallTest> cTestResults = m_oModel.GetSpareBushingOverallTestList();
            SpareBushingOverallTest oTestResultsC11ToE1 = cTestResults[0];
            if (!HaveTestResults(oTestResultsC11ToE1))
            {
                return;
            }
            SpareBushingOverallTest oTestResultsC2ToE2 = cTestResults[1];
            SpareBushingOverallTest oTestResultsC13ToE1 = cTestResults[2];
            if (HaveTestResults(oTestResultsC2ToE2) && HaveTestResults(oTestResultsC13ToE1))
            {
                SpareBushingOverallTest oTestResultsC1ToTap = cTestResults[5];
                // Example: mA values of 10, 4 and 3 in rows 0, 1 and 2 give 11 in row 5.
                oTestResultsC1ToTap.mA = oTestResultsC11ToE1.mA + oTestResultsC2ToE2.mA - oTestResultsC13ToE1.mA;
                oTestResultsC1ToTap.Watts = oTestResultsC11ToE1.Watts + oTestResultsC2ToE2.Watts - oTestResultsC13ToE1.Watts;
                oTestResultsC1ToTap.CorrectionFactor = oTestResultsC11ToE1.CorrectionFactor + oTestResultsC2ToE2.CorrectionFactor - oTestResultsC13ToE1.CorrectionFactor;
                oTestResultsC1ToTap.Pfm = oTestResultsC11ToE1.Pfm + oTestResultsC2ToE2.Pfm - oTestResultsC13ToE1.Pfm;
                oTestResultsC1ToTap.Pfc = oTestResultsC11ToE1.Pfc + oTestResultsC2ToE2.Pfc - oTestResultsC13ToE1.Pfc;
                oTestResultsC1ToTap.MeasuredCapacitance = oTestResultsC11ToE1.MeasuredCapacitance + oTestResultsC2ToE2.MeasuredCapacitance - oTestResultsC13ToE1.MeasuredCapacitance;
            }

            SpareBushingOverallTest oTestResultsC11TI1 = cTestResults[3];
            if (HaveTestResults(oTestResultsC11TI1))
            {
                SpareBushingOverallTest oTestResultsC2 = cTestResults[6];
                oTestResultsC2.mA = oTestResultsC11ToE1.mA - oTestResultsC11TI1.mA;
                oTestResultsC2.Watts = oTestResultsC11ToE1.Watts - oTestResultsC11TI1.Watts;
                oTestResultsC2.CorrectionFactor = oTestResultsC11ToE1.CorrectionFactor - oTestResultsC11TI1.CorrectionFactor;
                oTestResultsC2.Pfm = oTestResultsC11ToE1.Pfm - oTestResultsC11TI1.Pfm;
                oTestResultsC2.Pfc = oTestResultsC11ToE1.Pfc - oTestResultsC11TI1.Pfc;
                oTestResultsC2.MeasuredCapacitance = oTestResultsC11ToE1.MeasuredCapacitance - oTestResultsC11TI1.MeasuredCapacitance;
            }
        }
        /// <summary>
        /// A row counts as tested when both test kV and mA hold a value other than double.MinValue;
        /// its other fields may still be missing.
        /// </summary>
        private bool HaveTestResults(SpareBushingOverallTest oTestResult)
        {
            if (oTestResult.TestkV != double.MinValue && oTestResult.mA != double.MinValue)
            {
                return true;
            }
            return false;
        }
    }//end class SpareBushingOverallTestPlan
}//end ns Obsaro.ObsaroTestAssistant.Test
