using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test.TTRHelpers;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.Preferences;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.Infrastructure;
using Obsaro.Reporting.Services;
using Obsaro.SFRA6DataModel;
using Obsaro.IO;

namespace Obsaro.ObsaroTestAssistant.Test
{
    /// <summary>
    /// Implements the Obsaro Ratio Test Plan
    /// </summary>
    public class ObsaroRatioTestPlan : TapChangerTestPlan
    {
        EWindingPairs m_eWindingPairs;

        /// <summary>
        /// -1 means no tap changer was given; the shorter constructor leaves it this way.
        /// </summary>
        private int m_iOLTCStartingPosition = -1;
        private ETTRRatioType m_eTTRRatioType;
        /// <summary>
        /// Guid.Empty means no tap changer is tracked, so tap positions are neither looked up nor
        /// shown in labels.
        /// </summary>
        private Guid m_oLTCId = Guid.Empty;

        #region Public Implementation

        /// <summary>
        /// Plan Constructor
        /// ETTRRatioType tells us what the winding type is.
        /// </summary>
        /// <param name="oModel"></param>
        /// <param name="eTTRRatioType"></param>
        public ObsaroRatioTestPlan(DataModel oModel, ETTRRatioType eTTRRatioType)
            : base(oModel)
        {
            m_eTTRRatioType = eTTRRatioType;
        }

        /// <summary>
        /// Plan Constructor
        /// ETTRRatioType tells us what the winding type is.
        /// </summary>
        /// <param name="oModel"></param>
        /// <param name="oLtcId"></param>
        /// <param name="iOLTCStartingPosition"></param>
        /// <param name="oLtcRef"></param>
        /// <param name="eTTRRatioType"></param>
        public ObsaroRatioTestPlan(DataModel oModel, Guid oLtcId, int iOLTCStartingPosition,
            TapChangerRefFields oLtcRef, ETTRRatioType eTTRRatioType) : base(oModel, oLtcRef)
        {
            m_oLTCId = oLtcId;
            m_iOLTCStartingPosition = iOLTCStartingPosition;
            m_eTTRRatioType = eTTRRatioType;
        }

        /// <summary>
        /// This is the starting point for each transformer turns ratio test.
        /// </summary>
        /// <param name="cSelectedRows">The List of rows we are going to test.</param>
        /// <param name="iConnectionGroup">the index number for which connection we are
        ///    on for this transformer.  This is 1,2, or 3.</param>
        /// <param name="cGridRows">a list of the grid rows being tested (used in data row naming).</param>
        /// <param name="oFields">Contains voltage, current, KVA values, nameplate ratios min/max cap, etc.
        ///     for this transformer.
        /// </param>
        /// <param name="eWindingPair">The current winding pair enum</param>
        /// <param name="eHVWinding">This tells us what the HV winding is (H,X, or Y).</param>
        /// <param name="eLVWinding">This tells us what the LV winding is (H,X, or Y).</param>
        /// <param name="eCircuitDescription">The circuit definition for this test</param>
        /// <returns>True if the test ran to completion, false if the test was cancelled
        ///    or otherwise didn't finish and we don't want to update the data object.
        /// </returns>
        public bool TestSequencer(List<int> cSelectedRows, int iConnectionGroup, List<int> cGridRows,
            ObsaroRatioCapWindingFields oFields, EWindingPairs eWindingPair, EWindingLine eHVWinding,
            EWindingLine eLVWinding, ECircuitDescription eCircuitDescription)
        {
            List<ObsaroRatioTest> cTestRows = m_oModel.GetObsaroRatioTestList(eWindingPair);
            m_eWindingPairs = eWindingPair;
            ObsaroTTRTestParameters[] cTestParams = new ObsaroTTRTestParameters[cSelectedRows.Count];
            ObsaroTTRTestResults[] cTestResults = SetupObsaroTTRTestResults(cSelectedRows.Count);
            List<TapChangerMove> cMovesAndDirections = new List<TapChangerMove>();

            for (int i = 0; i < cSelectedRows.Count; i++)
            {
                int j = cSelectedRows[i];
                // Stays -1 when no tap changer is tracked or this row has no matching tap entry.
                int iCurrentPosition = -1;

                if (m_oLTCId != Guid.Empty)
                {
                    TapChangerRefFields oTap = null;
                    oTap = cTestRows[j].RatioFields.TapChangers.Find(m_oLTCId);

                    if (oTap != null)
                        iCurrentPosition = oTap.Position;
                }

                // The step count is the start position minus the row's position, e.g. start 5 and
                // row at 8 gives -3.
                TapChangerMove oMove = new TapChangerMove(j, cGridRows[i], iCurrentPosition,
                    m_iOLTCStartingPosition - iCurrentPosition);
                cMovesAndDirections.Add(oMove);
            }

            // This may reorder the moves, so everything built after it follows the new order, not
            // cSelectedRows.
            cMovesAndDirections = TapChangerMove.OptimizeTapChangerMoves(cMovesAndDirections,
                m_iOLTCStartingPosition);

            // cTestParams is filled in tap-move order; TestRow on each entry is the only link back
            // to the model row.
            SetupTestParams(cTestParams, cTestRows, eCircuitDescription, iConnectionGroup, cMovesAndDirections);

            if (CheckHVRange(cTestParams) == false)
                return false;

            var cDisplayLabels = SetupDisplayLabels(cTestParams,cTestRows);

            MInstrument oSelectedInstrument = null;
            var iDialogResult = DialogResult.None;
            int iNumberOfRowsTested = 0;

            if (ConfigurationParams.ManualDataEntry)
            {
                var oIwcData = new IwcData[cTestResults.Length];
                int i = 0;
                foreach (var oParams in cTestParams)
                {
                    int j = oParams.TestRow;
                    // Called before indexing so that the IwcData list exists for this row before
                    // slot iConnectionGroup - 1 is read.
                    cTestRows[j].InitializeIwcDataList();
                    // The connection group is 1-based, and each row keeps one Iwc entry per group.
                    oIwcData[i++] = cTestRows[j].IwcData[iConnectionGroup - 1];
                }

                // The Iwc entries here follow the same reordered moves as cTestParams, so slot i
                // of each refers to the same row.
                using (var oDlg = new ManualPowerFactorDialog(cTestParams, cTestResults, oIwcData, false, false, true))
                    iDialogResult = oDlg.ShowDialog();

                iNumberOfRowsTested = cTestResults.Length;
            }
            else
            {
                oSelectedInstrument = DTAInstrument.SelectedInstrument;
                // The instrument is told the starting tap position before the progress dialog
                // begins moving the tap changer.
                oSelectedInstrument.LTCPosition = m_iOLTCStartingPosition;

                using (var oDlg = new ObsaroTTRTestProgress(oSelectedInstrument, ConfigurationParams, cTestParams,
                    cTestResults, cDisplayLabels, m_oModel, m_oLTCId))
                {
                    iDialogResult = oDlg.ShowDialog(DtaDispatcher.DtaMainForm);

                    if (iDialogResult == DialogResult.OK)
                        iNumberOfRowsTested = oDlg.NumberOfRowsTested;
                }
            }

            if (iDialogResult != DialogResult.OK)
                return false;

            //Once we are finished running the test, we then update the model
            var cSelectedTests = new List<ObsaroRatioTest>();
            for (var i = 0; i < iNumberOfRowsTested; i++)
            {
                // Results are mapped through TestRow because the slot order follows the optimized
                // tap moves, not the selection.
                ObsaroRatioTest oSelectedRow = cTestRows[(cTestParams[i]).TestRow];
                // oSelectedInstrument stays null on manual entry; UpdateTestRow treats null as the
                // capacitance-ratio case.
                UpdateTestRow(oSelectedInstrument, oSelectedRow, cTestResults[i], iConnectionGroup, oFields);
                cSelectedTests.Add(oSelectedRow);
            }

            // Only the rows just tested are recalculated here, unlike the power-factor plans,
            // which recalculate every row.
            CalculateResults(cSelectedTests, m_eWindingPairs, oFields);

            return true;
        }

        #endregion

        #region Public Implementation

        /// <summary>
        /// Setup the display labels and tap info for the test sessions.
        /// </summary>
        /// <param name="cPFTestParams"></param>
        /// <returns></returns>
        private List<GridRowList> SetupDisplayLabels(PowerFactorTestParameters[] cPFTestParams, List<ObsaroRatioTest> cObsaroRatioTests)
        {
            var cList = new List<GridRowList>();

            foreach (var iParameters in cPFTestParams)
            {
                // The parameters carry the model index in TestRow, so the label row matches the
                // row actually tested in that slot.
                var oObsaroRatio = cObsaroRatioTests[(iParameters).TestRow];
                var cDisplayRow = SetupStandardRowDisplayLabels(new GridRowList(),iParameters);
                SetupTapChangerRowDisplayLabels(cDisplayRow,oObsaroRatio.RatioFields.TapChangers);

                cList.Add(cDisplayRow);
            }

            return cList;
        }

        /// <summary>
        /// Setup the turns ration test result objects for the test sessions.
        /// </summary>
        /// <param name="iCount"></param>
        /// <returns></returns>
        private ObsaroTTRTestResults[] SetupObsaroTTRTestResults(int iCount)
        {
            var cObsaroTTRTestResults = new ObsaroTTRTestResults[iCount];
            for (var i = 0; i < iCount; i++)
            {
                var oTest = new ObsaroTTRTestResults();
                cObsaroTTRTestResults[i] = oTest;
            }

            return cObsaroTTRTestResults;
        }

        /// <summary>
        /// Setup the xform ttr test parameters.
        /// </summary>
        /// <param name="cPFTestParams"></param>
        /// <param name="cObsaroRatioTests"></param>
        /// <param name="eCircuitDescription"></param>
        /// <param name="iConnectionGroup"></param>
        /// <param name="cTapMoves"></param>
        private void SetupTestParams(ObsaroTTRTestParameters[] cPFTestParams, List<ObsaroRatioTest> cObsaroRatioTests,
            ECircuitDescription eCircuitDescription, int iConnectionGroup, List<TapChangerMove> cTapMoves)
        {
            var iIndex = 0;
            foreach (TapChangerMove oTapChangerMove in cTapMoves)
            {
                ObsaroRatioTest oSelectedRow = cObsaroRatioTests[oTapChangerMove.TestRowIdx];
                var oTestParam = new ObsaroTTRTestParameters();

                // GetkV converts the row's requested test voltage before it goes to the
                // instrument.
                oTestParam.RequestedTestkV = GetkV(oSelectedRow.RatioFields.RequestedTestkV);

                switch (DTAInstrument.InstrumentConfiguration)
                {
                    case EHVMode.HVInternal:
                        {
                            oTestParam.TestMode = EInstrumentTestMode.HV;
                            break;
                        }
                    default:
                        {
                            oTestParam.TestMode = EInstrumentTestMode.Spec;
                            break;
                        }
                }

                oTestParam.CircuitDescription = eCircuitDescription;
                oTestParam.BaseFrequency = Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz60
                    ? EBaseFrequency.FREQ_60HZ
                    : EBaseFrequency.FREQ_50HZ;
                // -1 stays when this row has no entry for the tracked tap changer.
                oTestParam.LTCPosition = -1;
                oTestParam.GridRow = oTapChangerMove.GridRowNumber;
                oTestParam.TestRow = oTapChangerMove.TestRowIdx;

                var oTap = oSelectedRow.RatioFields.TapChangers.Find(m_oLTCId);
                var sPosition = string.Empty;
                if (oTap != null)
                {
                    oTestParam.LTCPosition = oTap.Position;
                    sPosition = oTap.GetTapChangerNameplate(m_oModel).GetStepPosition(oTap.Position);
                }

                EPhaseDesignations eGroup = (EPhaseDesignations)iConnectionGroup;
                // The connection group number is cast straight to a phase designation, so group
                // numbers 1 to 3 must match that enum's values.
                oTestParam.TestLabel = SessionDtaPreferences.Current.GetPhaseText(eGroup);
                oTestParam.TestLabel_FPD = SessionDtaPreferences.Current.GetPhaseText(eGroup);

                if (sPosition.Length > 0)
                {
                    oTestParam.TestLabel += string.Format(
                        ", {0} {1}", SR.App_Nameplate_Tap, sPosition);
                    // The FPD label is formatted under English culture, and the culture must be
                    // restored straight after so other text is not affected.
                    BaseTestProgress.SetCultureEnglish();
                    oTestParam.TestLabel_FPD += string.Format(
                        ", {0} {1}", SR.App_Nameplate_Tap, sPosition);
                    BaseTestProgress.RestoreCulture();
                }

                cPFTestParams[iIndex++] = oTestParam;
            }
        }

        /// <summary>
        /// Update the model test data based on the results of the transformer test sequence we executed.
        /// There will be three separate calls to this function for each row, for each of the three
        /// connections we are testing for this transformer row.
        /// </summary>
        /// <param name="oInstrument"></param>
        /// <param name="oSelectedRow"></param>
        /// <param name="oTestResults"></param>
        /// <param name="iConnectionGroup"></param>
        /// <param name="oWindingFields"></param>
        private void UpdateTestRow(MInstrument oInstrument, ObsaroRatioTest oSelectedRow,
            PowerFactorTestResults oTestResults, int iConnectionGroup,
            ObsaroRatioCapWindingFields oWindingFields)
        {
            if (oTestResults.Status == TEST_STATUS.SUCCESS)
            {
                if (m_bUserAskedForTemperature == false)
                {
                    // The temperature is asked for only once per plan instance; later rows reuse
                    // it.
                    TemperatureCheck.GetTemperature(oTestResults, m_oModel);
                    m_bUserAskedForTemperature = true;
                }

                var oRatioFields = oSelectedRow.RatioFields;
                double dRatio = 0;
                double dTrueCap = 0;

                // With no instrument, an M4100, or CapMode, the ratio comes from the true
                // capacitance divided by the measured capacitance.
                if (oInstrument == null || oInstrument is M4100Instrument
                    || DTAInstrument.InstrumentConfiguration == EHVMode.CapMode)
                {
                    dTrueCap = oWindingFields.TrueCap;
                    // If TrueCap is MinValue the ratio stays MinValue. A measured capacitance of 0
                    // gives infinity or NaN.
                    dRatio = GetRatio(dTrueCap, oTestResults.Capacitance);
                }
                else if (oInstrument is M7x00Instrument)
                {
                    // Example: 10 kV measured on side 1 and 0.5 kV on side 2 gives a ratio of 20.
                    // Any other instrument type leaves the ratio and TrueCap at 0.
                    dRatio = oTestResults.kVoltsMeasured1 / oTestResults.kVoltsMeasured2;
                }

                var bSuccess = true;

                switch (iConnectionGroup)
                {
                    case 1:
                        oRatioFields.Ratio1 = dRatio;
                        oRatioFields.Ratio1TrueCap = dTrueCap;
                        // PowerFactor is a percentage; Acos(PF/100) converted to degrees gives the
                        // phase angle, e.g. 0% gives 90°. Values above 100 give NaN.
                        oRatioFields.Angle1 = Math.Acos(oTestResults.PowerFactor / 100) * (180.0 / Math.PI);
                        break;
                    case 2:
                        oRatioFields.Ratio2 = dRatio;
                        oRatioFields.Ratio2TrueCap = dTrueCap;
                        oRatioFields.Angle2 = Math.Acos(oTestResults.PowerFactor / 100) * (180.0 / Math.PI);
                        break;
                    case 3:
                        oRatioFields.Ratio3 = dRatio;
                        oRatioFields.Ratio3TrueCap = dTrueCap;
                        oRatioFields.Angle3 = Math.Acos(oTestResults.PowerFactor / 100) * (180.0 / Math.PI);
                        break;
                    default:
                        // A group outside 1 to 3 stores nothing and skips the result copy, but the
                        // Iwc and date updates below still run.
                        bSuccess = false;
                        break;
                }

                if (bSuccess)
                    UpdateTestUsingTestResults(oRatioFields, oTestResults);

                //Only update the Iwc data if we are in immediate mode
                if (Dta.SessionPreferences.DataEntryMode == EDataEntryMode.Immediate)
                {
                    // The list is rebuilt if it is too short to index with this group, which would
                    // otherwise go out of range.
                    if (oSelectedRow.IwcData.Count < iConnectionGroup)
                        oSelectedRow.InitializeIwcDataList();

                    UpdateIwcData(oSelectedRow.IwcData[iConnectionGroup - 1], oTestResults.Test_IwcData);
                }

                SetSessionEndDate_UTC_and_InstrumentTypeAndSerNum(oRatioFields.DateTested_UTC);
            }
        }

        /// <summary>
        /// This function is used instead of calling CalculateResults in the base when we are recalculating the results
        /// via the Recalc button rather than when we are executing a new test.
        ///
        /// We not only need to have a way to calculate results from the base class for a recalc call, but we also need to
        /// calculate if the user has updated the date on a session (so that the calc is based on the temperature, etc for the
        /// new date.
        ///
        /// Note that this does not recalculate the ratio and deviation and does not get the wye temp and the oil temp like we do
        /// when we execute a new test.
        /// </summary>
        /// <param name="cTestList"></param>
        /// <param name="eWindingPair"></param>
        public void RecalculateResults(List<ObsaroRatioTest> cTestList, EWindingPairs eWindingPair, ObsaroRatioCapWindingFields oDRCapWindingFields)
        {
            WindingDetails oHV = m_oModel.GetHVWindingDetails(eWindingPair);
            WindingDetails oLV = m_oModel.GetLVWindingDetails(eWindingPair);

            LVTTRHelper hvlvtestHelper = new LVTTRHelper(oHV, oLV);

            // Recalculation is silently skipped for apparatus or winding setups the helper
            // rejects.
            if (hvlvtestHelper.IsObsaroTTRSupported(m_oModel.ApparatusType) == false ||
                hvlvtestHelper.AreWindingsConfigured(m_oModel.ApparatusType) == false)
            {
                return;
            }

            // Set so that a recalculation never prompts for temperature.
            m_bUserAskedForTemperature = true;
            CalculateResults(cTestList, eWindingPair, oDRCapWindingFields);
        }

        /// <summary>
        ///  Once we have executed the sessions, we then calculate the rest of the results. Note that the base implementation just
        ///  does nothing.
        /// </summary>
        private void CalculateResults(List<ObsaroRatioTest> cTestList, EWindingPairs eWindingPair, ObsaroRatioCapWindingFields oDRCapWindingFields)
        {
            // Only this overload guards against a null list; the TurnsRatioTest overload would
            // throw on null.
            if (cTestList == null)
                return;

            EWindingLine eHVWinding = m_oModel.GetHVWindingLine(eWindingPair);
            EWindingLine eLVWinding = m_oModel.GetLVWindingLine(eWindingPair);

            foreach (ObsaroRatioTest oSelectedValue in cTestList)
            {
                RatioFields oRatioFields = oSelectedValue.RatioFields;
                CommonCalculateResults(oRatioFields, oDRCapWindingFields, eWindingPair, eHVWinding, eLVWinding);
            }
        }

        /// <summary>
        /// This function is used instead of calling CalculateResults in the base when we are recalculating the results
        /// via the Recalc button rather than when we are executing a new test.
        ///
        /// We not only need to have a way to calculate results from the base class for a recalc call, but we also need to
        /// calculate if the user has updated the date on a session (so that the calc is based on the temperature, etc for the
        /// new date.
        ///
        /// Note that this does not recalculate the ratio and deviation and does not get the wye temp and the oil temp like we do
        /// when we execute a new test.
        /// </summary>
        /// <param name="cTestList"></param>
        /// <param name="eWindingPair"></param>
        public void RecalculateResults(List<TurnsRatioTest> cTestList, EWindingPairs eWindingPair, ObsaroRatioCapWindingFields oDRCapWindingFields)
        {
            // Unlike the ObsaroRatioTest overload, this one does not check whether the TTR type or
            // windings are supported.
            m_bUserAskedForTemperature = true;
            CalculateResults(cTestList, eWindingPair, oDRCapWindingFields);
        }


        /// <summary>
        ///  Once we have executed the sessions, we then calculate the rest of the results. Note that the base implementation just
        ///  does nothing.
        /// </summary>
        private void CalculateResults(List<TurnsRatioTest> cTestList, EWindingPairs eWindingPair, ObsaroRatioCapWindingFields oDRCapWindingFields)
        {
            EWindingLine eHVWinding = m_oModel.GetHVWindingLine(eWindingPair);
            EWindingLine eLVWinding = m_oModel.GetLVWindingLine(eWindingPair);

            foreach (TurnsRatioTest oSelectedValue in cTestList)
            {
                RatioFields oRatioFields = oSelectedValue.RatioFields;
                CommonCalculateResults(oRatioFields, oDRCapWindingFields, eWindingPair, eHVWinding, eLVWinding);
            }
        }

        /// <summary>
        /// Common code used when recalculating routine results across multiple test types.
        /// </summary>
        /// <param name="oRatioFields"></param>
        /// <param name="oDRCapWindingFields"></param>
        /// <param name="eWindingPair"></param>
        /// <param name="eHVWinding"></param>
        /// <param name="eLVWinding"></param>
        private void CommonCalculateResults(RatioFields oRatioFields, ObsaroRatioCapWindingFields oDRCapWindingFields,
            EWindingPairs eWindingPair, EWindingLine eHVWinding, EWindingLine eLVWinding)
        {
            // The limits and the calculated ratio must be set before the deviations, which compare
            // each measured ratio against CalculatedRatio.
            ComputeCalculatedRatioAndMinMaxValues(oRatioFields, oDRCapWindingFields, eWindingPair, eHVWinding,
                eLVWinding);
            oRatioFields.Deviation1 = ConversionUtil.CalculateRatioDeviation(oRatioFields.CalculatedRatio,
                oRatioFields.Ratio1);
            oRatioFields.Deviation2 = ConversionUtil.CalculateRatioDeviation(oRatioFields.CalculatedRatio,
                oRatioFields.Ratio2);
            oRatioFields.Deviation3 = ConversionUtil.CalculateRatioDeviation(oRatioFields.CalculatedRatio,
                oRatioFields.Ratio3);
        }

        /// <summary>
        // Resets the (Max) Limit and (Min) Limit for the end user measurements
        /// </summary>
        /// <param name="oWindingFields"></param>
        /// <param name="eWindingPairs"></param>
        /// <param name="eHVWinding"></param>
        /// <param name="eLVWinding"></param>
        private void ComputeCalculatedRatioAndMinMaxValues(RatioFields oFields, ObsaroRatioCapWindingFields oWindingFields,
            EWindingPairs eWindingPairs, EWindingLine eHVWinding, EWindingLine eLVWinding)
        {
            // Percentage of accuracy in the limits of the ratio
            double dPAcc = 0.005;
            // The accuracy is matched against localized strings, so a value saved under another UI
            // language falls back to 0.5%.
            if (oWindingFields.Accuracy.Equals(SR.TestPlanDR_AccuracyZeroPointThree))
                dPAcc = 0.003;
            else if(oWindingFields.Accuracy.Equals(SR.TestPlanDR_AccuracyOnePointTwo))
                dPAcc = 0.012;

            switch (m_oModel.ApparatusType)
            {
                case EApparatus.VoltageRegulator:
                    VoltageRegulatorNameplate vrNp = (VoltageRegulatorNameplate)m_oModel.Nameplate;
                    if (oFields.NPVolt2 != Double.MinValue)
                    {
                        if (vrNp.KV != Double.MinValue)
                        {
                            // KV is in kilovolts and NPVolt2 in volts, hence the factor of 1000,
                            // e.g. 7.62 kV / 120 V gives 63.5.
                            oFields.CalculatedRatio = (vrNp.KV * 1000) / oFields.NPVolt2;
                            // Example: a ratio of 63.5 at 0.5% accuracy gives limits 63.1825 to
                            // 63.8175.
                            oFields.MinLimit = oFields.CalculatedRatio * (1 - dPAcc);
                            oFields.MaxLimit = oFields.CalculatedRatio * (1 + dPAcc);
                        }
                    }
                    break;
                case EApparatus.CurrentTransformer:
                case EApparatus.CurrentSensor:
                    // If either nameplate value is missing, the previous ratio and limits stay
                    // unchanged.
                    if (oFields.NPAmp1 != Double.MinValue && oFields.NPAmp2 != Double.MinValue)
                    {
                        oFields.CalculatedRatio = oFields.NPAmp1 / oFields.NPAmp2;
                        oFields.MinLimit = oFields.CalculatedRatio * (1 - dPAcc);
                        oFields.MaxLimit = oFields.CalculatedRatio * (1 + dPAcc);
                    }
                    break;
                case EApparatus.CapacitiveVT:
                case EApparatus.VoltageSensor:
                    if (oFields.NPVolt1 != Double.MinValue && oFields.NPVolt2 != Double.MinValue)
                    {
                        oFields.CalculatedRatio = oFields.NPVolt1 / oFields.NPVolt2;
                        oFields.MinLimit = oFields.CalculatedRatio * (1 - dPAcc);
                        oFields.MaxLimit = oFields.CalculatedRatio * (1 + dPAcc);
                    }
                    break;
                default:
                    if (oFields.NPVolt1 != Double.MinValue && oFields.NPVolt2 != Double.MinValue)
                    {
                        // The current CalculatedRatio is passed in, so a result of MinValue leaves
                        // the old limits in place.
                        oFields.CalculatedRatio = CalculateBenchmarkRatio(oFields.NPVolt1, oFields.NPVolt2,
                            eHVWinding, eLVWinding, m_eTTRRatioType, oFields.CalculatedRatio);
                        if (oFields.CalculatedRatio != Double.MinValue)
                        {
                            oFields.MinLimit = oFields.CalculatedRatio * (1 - dPAcc);
                            oFields.MaxLimit = oFields.CalculatedRatio * (1 + dPAcc);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Calculate the ratio using the ratio from the in use capacitance card.
        /// </summary>
        /// <param name="dTrueCapacitance"></param>
        /// <param name="dResultsCapacitance"></param>
        /// <returns></returns>
        private double GetRatio(double dTrueCapacitance, double dResultsCapacitance)
        {
            double dRatio = Double.MinValue;

            // A missing true capacitance leaves the result as MinValue, which marks it as not
            // available.
            if (dTrueCapacitance != Double.MinValue)
                dRatio = dTrueCapacitance / dResultsCapacitance;

            return dRatio;
        }

        #endregion
    }
}
