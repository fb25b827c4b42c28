/*
 * Runs a current-transformer kneepoint excitation test and works out kneepoint voltages from the
 * measured curve. TestSequencer turns each selected row into a ladder of voltage steps and hands
 * matching parameter and result arrays to a modal KneepointTestProgress dialog. It then copies the
 * passing measurements back into each row's Results list. CalculateResults takes log-log slopes
 * between successive points, picks the first points that fall below fixed angle thresholds, and
 * intersects two lines to get IEC1050kV.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.ObsaroTestAssistant.util;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;
using Obsaro.Preferences;
using Obsaro.Infrastructure;
using System.Numerics;

namespace Obsaro.ObsaroTestAssistant.Test
{
    public class CurrentTransformerKneepointTestPlan : BaseTestPlan
    {
        /// <summary>
        /// Set on each TestSequencer call and indexed by the TestRow stored in each parameter, so
        /// it must be the list that the selected row numbers refer to.
        /// </summary>
        private List<CurrentTransformerKneepointTest> m_cCTKneepointTest;

        public static double Maximum_Amps
        {
            get { return 10; }
        }

        public static double Minimum_Amps
        {
            get { return 0.0; }
        }

        public CurrentTransformerKneepointTestPlan(DataModel oModel)
        {
            Model = oModel;
        }

        /// <summary>
        /// Performs the test and update test results structures
        /// </summary>
        public bool TestSequencer(List<int> cSelectedRows, List<CurrentTransformerKneepointTest> cCTKneepointTest, ECircuitDescription[] cECircuitDescription, List<int> cGridRows, EHVMode eHVMode)
        {
            // Returns false when the dialog is not closed with OK, and no row's Results are
            // touched in that case. Otherwise it returns true, even if no step passed.
            // cSelectedRows and cGridRows are parallel: entry ixSelected of each describes the
            // same row.
            m_cCTKneepointTest = cCTKneepointTest;
            //Need to build up all parameters for all rows at once. There are no "averages"...
            List<KneepointTestResults> ctKneepointTestResults_list = new List<KneepointTestResults>();
            List<KneepointTestParameters> ctKneepointTestParameters_list = new List<KneepointTestParameters>();

            // Parameters and results are appended in the same order, so index i in both arrays is
            // the same voltage step, and all steps of one row sit next to each other.
            for (int ixSelected = 0; ixSelected < cSelectedRows.Count; ixSelected++)
            {
                int selectedRow = cSelectedRows[ixSelected];
                CurrentTransformerKneepointTest oCurrentTransformerKneepointTest = m_cCTKneepointTest[selectedRow];

                double dStopKiloVolt = oCurrentTransformerKneepointTest.MaxkV;

                List<double> cKiloVoltPoints = GenerateVoltagePoints(dStopKiloVolt, oCurrentTransformerKneepointTest.Source);

                for (int Indx = 0; Indx < cKiloVoltPoints.Count; Indx++)
                {
                    double dKiloVolts = cKiloVoltPoints[Indx];
                    // Any line frequency other than 50 Hz is sent as 60 Hz.
                    KneepointTestParameters oParams = new KneepointTestParameters(dKiloVolts, oCurrentTransformerKneepointTest.GetCircuitDescription(eHVMode),
                        Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz50 ? EBaseFrequency.FREQ_50HZ :
                        EBaseFrequency.FREQ_60HZ);
                    oParams.Source = oCurrentTransformerKneepointTest.Source;
                    oParams.MaxkV = oCurrentTransformerKneepointTest.MaxkV;
                    oParams.MaxA = oCurrentTransformerKneepointTest.MaxA;
                    oParams.VoltagePoint_kV = dKiloVolts;
                    oParams.GridRow = cGridRows[ixSelected];
                    oParams.TestRow = selectedRow;
                    ctKneepointTestParameters_list.Add(oParams);

                    KneepointTestResults oResults = new KneepointTestResults();
                    oResults.Source = oCurrentTransformerKneepointTest.Source;
                    ctKneepointTestResults_list.Add(oResults);
                }
            }

            KneepointTestParameters[] oTestParams = ctKneepointTestParameters_list.ToArray();
            KneepointTestResults[] oTestResults = ctKneepointTestResults_list.ToArray();
            List<GridRowList> cCustomLabelRows = SetupCTKneepointStandardDisplayLabels(oTestParams);

            //We gotta do the test, like all of them having all sorts of levels dude, and then I could put the results in a list or somethin
            int iRows = 0;
            KneepointTestProgress oCTKneepointTest = new KneepointTestProgress(DTAInstrument.SelectedInstrument, ConfigurationParams, oTestParams, oTestResults, cCustomLabelRows);
            DialogResult oResult = oCTKneepointTest.ShowDialog(DtaDispatcher.DtaMainForm);
            if (oResult == DialogResult.OK)
            {
                // Only the first NumberOfRowsTested entries are read back, so steps after an early
                // stop are ignored.
                iRows = oCTKneepointTest.NumberOfRowsTested;
            }
            oCTKneepointTest.Dispose();
            oCTKneepointTest = null;

            if (oResult != DialogResult.OK)
            {
                return false;
            }

            CurrentTransformerKneepointTest oTest = null;
            List<CurrentTransformerKneepointTest> cTestResultsToCalculate = new List<CurrentTransformerKneepointTest>();

            for (int Indx = 0; Indx < iRows; Indx++)
            {
                CurrentTransformerKneepointTest oTestInner = m_cCTKneepointTest[oTestParams[Indx].TestRow];

                // Each row's steps are contiguous, so a change of TestRow marks the first step of
                // a new row. That row's old Results are cleared once here and it is queued for
                // recalculation, even if none of its steps pass.
                if (oTest != oTestInner)
                {
                    oTestInner.Results.Clear();
                    oTest = oTestInner;
                    cTestResultsToCalculate.Add(oTest);
                }

                KneepointTestResults oResults = oTestResults[Indx];

                // Steps with any other status are dropped, so Results can hold fewer points than
                // were requested.
                if (oResults.Status == TEST_STATUS.COMPLETE_PASS)
                {
                    CTKneepointResults ctResults = new CTKneepointResults();
                    ctResults.KiloVolts = oResults.kVoltsMeasured1;
                    // The measured current arrives in milliamps: 250 mA becomes 0.25 A.
                    ctResults.Amps = oResults.MilliAmpsMeasured1 / 1000;

                    oTestInner.Results.Add(ctResults);
                }
            }

            foreach (CurrentTransformerKneepointTest o in cTestResultsToCalculate)
            {
                CalculateResults(o);
            }

            return true;
        }

        //============================================================================
        private List<double> GenerateVoltagePoints(double dMaxkV, string sSource)
        {
            // The sweep starts numpower decades below the maximum: HV and any unrecognised source
            // span three decades, LV spans two. For MaxkV 2, HV runs from 2 V to 2000 V and LV
            // from 20 V to 2000 V. Points are built in volts, then divided by 1000 to return kV.
            int numpower = 3;
            if (sSource == "HV")
            {
                numpower = 3;
            }
            else if (sSource == "LV")
            {
                numpower = 2;
            }

            int MAX_NUMPTS = 20;

            List<double> cPoints;
            double dMaxVolts = 1000 * dMaxkV;
            cPoints = CTKneepointHelper.GeneratePoints(dMaxVolts / Math.Pow(10, numpower), dMaxVolts, MAX_NUMPTS - 1, true);

            for (int i = 0; i < cPoints.Count; i++)
            {
                cPoints[i] /= 1000;
            }

            return cPoints;
        }

        //============================================================================
        private List<GridRowList> SetupCTKneepointStandardDisplayLabels(KneepointTestParameters[] cPFTestParams)
        {
            List<GridRowList> cCustomLabelRows = new List<GridRowList>();

            foreach (KneepointTestParameters oParams in cPFTestParams)
            {
                GridRowList oRow = new GridRowList();
                oRow.AddRow(LocalizedStrings.SR.TestPlanLabel_Circuit, SFRA6DataModel.Dta7DataModelLib.Localizer.EnumString(typeof(ECircuitDescription), oParams.CircuitDescription));
                // Voltage is shown in volts with one decimal. Current is the row's MaxA limit
                // rather than a measured value.
                oRow.AddRow(LocalizedStrings.SR.TestPlanLabel_Voltage, string.Format("{0: 0.0 V}", (oParams.VoltagePoint_kV * 1000)));
                oRow.AddRow(LocalizedStrings.SR.TestPlanLabel_Current, string.Format("{0: 0.000 A}", oParams.MaxA));

                cCustomLabelRows.Add(oRow);
            }

            return cCustomLabelRows;
        }

        private void CalculateResults(CurrentTransformerKneepointTest oTest)
        {
            //Now Calculate 
            oTest.IEEE30kV = Double.MinValue;
            // Double.MinValue means "not found". These values stay at it when fewer than three
            // points passed or when no slope crosses the matching threshold.
            oTest.IEEE45kV = Double.MinValue;
            oTest.IEC1050kV = Double.MinValue;

            if (oTest.Results.Count < 3)
            {
                return;
            }

            CTKneepointResults oCTkResults = new CTKneepointResults();
            CTKneepointResults oPrevious = null;

            // Slope is d(log kV)/d(log A) between each point and the one before it, and it is
            // stored on the later point. The first point gets no slope here. oPrevious holds the
            // result of Copy() rather than oCTkResults itself, because the next pass overwrites
            // oCTkResults; sharing it would make every difference zero.
            foreach (CTKneepointResults oResults in oTest.Results)
            {
                oCTkResults.KiloVolts = Math.Log10(oResults.KiloVolts);
                oCTkResults.Amps = Math.Log10(oResults.Amps);


                if (oPrevious != null)
                {
                    oResults.Slope = (oCTkResults.KiloVolts - oPrevious.KiloVolts) / (oCTkResults.Amps - oPrevious.Amps);
                }

                oPrevious = oCTkResults.Copy();
            }

            CTKneepointResults oKneepointResults80 = null;
            CTKneepointResults oKneepointResults40 = null;

            int Idx = -1;
            foreach (CTKneepointResults oResults in oTest.Results)
            {
                Idx++;

                // Points whose Slope is still Double.MinValue are skipped. The slope becomes an
                // angle in degrees: slope 1 gives 45°, which misses the 45 and 40 tests, and slope
                // 0.5 gives about 26.6°, which meets all four. Each threshold keeps only the first
                // qualifying point in list order and records its index.
                if (oResults.Slope != Double.MinValue)
                {
                    double dCurveAngle = (180.0 / Math.PI) * Math.Atan(oResults.Slope);

                    if (dCurveAngle < 80 && oKneepointResults80 == null)
                    {
                        oKneepointResults80 = oResults;
                        oTest.IEC10idx = Idx;
                    }
                    if (dCurveAngle < 60 && oTest.IEEE30kV == Double.MinValue)
                    {
                        oTest.IEEE30kV = oResults.KiloVolts;
                        oTest.IEEE30idx = Idx;
                    }
                    if (dCurveAngle < 45 && oTest.IEEE45kV == Double.MinValue)
                    {
                        oTest.IEEE45kV = oResults.KiloVolts;
                        oTest.IEEE45idx = Idx;
                    }
                    if (dCurveAngle < 40 && oKneepointResults40 == null)
                    {
                        oKneepointResults40 = oResults;
                        oTest.IEC50idx = Idx;
                    }
                }
            }

            // Calculate the IEC10-50
            if (oKneepointResults80 != null && oKneepointResults40 != null)
            {
                // Take x = log kV and y = log A. Each intercept c = x·tanθ − y defines the line y
                // = tanθ·x − c through its chosen point. That line has slope tan 10° (≈0.176)
                // through the first point under 80°, and slope tan 50° (≈1.192) through the first
                // point under 40°. Setting the two lines equal gives x = (c10 − c50)/(tan10 −
                // tan50), and 10^x is the crossing voltage in kV.
                double dCurrentAmps_80 = Math.Log10(oKneepointResults80.Amps);
                double dKiloVolts_80 = Math.Log10(oKneepointResults80.KiloVolts);

                double dCurrentAmps_40 = Math.Log10(oKneepointResults40.Amps);
                double dKiloVolts_40 = Math.Log10(oKneepointResults40.KiloVolts);

                double dTan10deg = Math.Tan(10.0 * Math.PI / 180.0);
                double dTan50deg = Math.Tan(50.0 * Math.PI / 180.0);

                double dIntercept_IEC10 = dKiloVolts_80 * dTan10deg - dCurrentAmps_80;
                double dIntercept_IEC50 = dKiloVolts_40 * dTan50deg - dCurrentAmps_40;

                double dSlopeDiff = dTan10deg - dTan50deg;
                double dInterceptDiff = dIntercept_IEC10 - dIntercept_IEC50;
                double dLog10Iec1050kV = dInterceptDiff / dSlopeDiff;
                oTest.IEC1050kV = Math.Pow(10, dLog10Iec1050kV);
            }
        }
    }
}
