using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using log4net;

using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.model.Tests;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.ObsaroTestAssistant.util;

namespace Obsaro.ObsaroTestAssistant.Test
{
    /// <summary>
    /// The base of every test plan: holds the model, the instrument configuration taken from the
    /// session preferences, and the steps the plans share (range checks, parameter and result
    /// arrays, progress labels, and the copy of instrument results into the model's test rows).
    /// </summary>
    public class BaseTestPlan
    {
        protected static readonly ILog m_oLog = LogManager.GetLogger(typeof(BaseTestPlan));

        /// <summary>
        /// One configuration shared by all plans. Each new plan reloads it from the session
        /// preferences; a change a plan makes (e.g. fast ramping) holds for the tests it runs.
        /// </summary>
        private static readonly ConfigurationParameters s_oConfigurationParams = new ConfigurationParameters();

        protected DataModel m_oModel;

        /// <summary>
        /// Set once the operator has been asked for the test temperature, so one run asks only
        /// once.
        /// </summary>
        protected bool m_bUserAskedForTemperature;

        public BaseTestPlan()
        {
            LoadConfigurationParams();
        }

        public BaseTestPlan(DataModel oModel)
            : this()
        {
            m_oModel = oModel;
        }

        public DataModel Model
        {
            get { return m_oModel; }
            set { m_oModel = value; }
        }

        public ConfigurationParameters ConfigurationParams
        {
            get { return s_oConfigurationParams; }
        }

        /// <summary>
        /// Recalculates the plan's results from the values stored in the model.
        /// </summary>
        public void RecalculateResults()
        {
            CalculateResults();
        }

        #region Overridables

        /// <summary>
        /// Computes the derived results of the plan's tests; plans without any keep this one.
        /// </summary>
        protected virtual void CalculateResults()
        {
        }

        /// <summary>
        /// The temperature correction factor of the plan's tests: 1.0 (no correction) unless the
        /// plan has a correction of its own.
        /// </summary>
        protected virtual double GetCorrectionFactor()
        {
            return 1.0;
        }

        #endregion

        #region Configuration

        private static void LoadConfigurationParams()
        {
            SessionDtaPreferences oPrefs = Dta.SessionPreferences;
            ConfigurationParameters oParams = s_oConfigurationParams;

            oParams.ManualDataEntry = (oPrefs.DataEntryMode == EDataEntryMode.Manual);
            oParams.BeeperEnabled = oPrefs.BeeperEnabled;
            oParams.StrobeEnforced = oPrefs.RequireSafetyStrobe;
            oParams.SafetySwitchEnforced = oPrefs.MustCycleSafetySwitch;
            oParams.InsertEnforced = oPrefs.InsertEnforced;
            oParams.FrequencyRange = (Obsaro.DtaInstrument.EFrequencyPCT)oPrefs.FrequencyRange;
            oParams.SettlingTime = oPrefs.SettlingTime;
            oParams.AutoVoltageStep = oPrefs.VoltageStep;
            oParams.DCTestTimeout = oPrefs.DCTestTimeout;
            oParams.CapacitanceModel = (Obsaro.DtaInstrument.ECalculation)oPrefs.CapacitanceModel;
            oParams.InductanceModel = (Obsaro.DtaInstrument.ECalculation)oPrefs.InductanceModel;
            oParams.RampingMode = (oPrefs.RampMode == ERampMode.MANUAL) ? EVoltageRampingMode.MANUAL : EVoltageRampingMode.AUTOMATIC;
            oParams.SlowVoltageStep = oPrefs.ManualSlowVoltageStep;
            oParams.FastVoltageStep = oPrefs.ManualFastVoltageStep;
            oParams.MaxCommFailureRetries = oPrefs.MaxCommFailureRetries;
            oParams.DFRErrorHandlingMode = (Obsaro.DtaInstrument.EDFRErrorHandlingMode)oPrefs.DfrErrorHandlingMode;
        }

        /// <summary>
        /// Reads a coefficients table (e.g. OverallTestCoefficients.xml) from the common data
        /// folder. Returns null when the file is missing or cannot be read.
        /// </summary>
        protected List<TestCoefficients> ReadTestCoefficients(string sFileName)
        {
            string sFilePath = Path.Combine(Dta.CommonDataFolder, sFileName);
            try
            {
                if (File.Exists(sFilePath))
                {
                    return TestCoefficientsTable.Deserialize(sFilePath).CoefficientsList;
                }
                m_oLog.Error("Test coefficients file not found: " + sFilePath);
            }
            catch (Exception ex)
            {
                m_oLog.Error("Reading file: " + sFilePath + " failed" + ex.Message);
            }
            return null;
        }

        #endregion

        #region Range checks

        /// <summary>
        /// True when every requested test voltage lies in the selected instrument's HV range;
        /// otherwise shows which tests are out of range and returns false.
        /// </summary>
        protected bool CheckHVRange(PowerFactorTestParameters[] cTestParams)
        {
            double dMinkV = DTAInstrument.MinimumHV_kV;
            double dMaxkV = DTAInstrument.MaximumHV_kV;
            return CheckRange(cTestParams, 1.0, dMinkV, dMaxkV, SR.TestPlan_HV_kVOutOfRange);
        }

        /// <summary>
        /// True when every requested voltage (given in kV) lies in the instrument's AC low-voltage
        /// range, which is in volts; otherwise shows the tests out of range and returns false.
        /// </summary>
        protected bool CheckAC_LVRange(PowerFactorTestParameters[] cTestParams)
        {
            double dMinVolts = DTAInstrument.MinimumAC_LV_Volts;
            double dMaxVolts = DTAInstrument.MaximumAC_LV_Volts;
            return CheckRange(cTestParams, 1000.0, dMinVolts, dMaxVolts, SR.TestPlan_LV_VoltsOutOfRange);
        }

        private bool CheckRange(PowerFactorTestParameters[] cTestParams, double dScale, double dMin, double dMax, string sRangeMessage)
        {
            List<int> cBadTests = new List<int>();
            for (int i = 0; i < cTestParams.Length; i++)
            {
                double dValue = cTestParams[i].RequestedTestkV * dScale;
                if (dValue < dMin || dValue > dMax)
                {
                    cBadTests.Add(i + 1);
                }
            }

            if (cBadTests.Count == 0)
            {
                return true;
            }

            StringBuilder sbMsg = new StringBuilder();
            sbMsg.Append(SR.TestPlan_ProblemsFound).Append("\n\n");
            sbMsg.Append(string.Format(sRangeMessage, dMin, dMax)).Append("\n");
            sbMsg.Append(MessageFormatter.PleaseCorrectRows(cBadTests));
            MessageBox.Show(sbMsg.ToString(), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// The test voltage sent to the instrument for a requested kV: the requested value, or the
        /// instrument's lowest HV voltage when none (or zero) was requested.
        /// </summary>
        protected double GetkV(double dRequestedkV)
        {
            if (dRequestedkV == double.MinValue || dRequestedkV == 0.0)
            {
                return DTAInstrument.MinimumHV_kV;
            }
            return dRequestedkV;
        }

        #endregion

        #region Parameters and results

        protected PowerFactorTestParameters SetupPowerFactorTestParams(double dRequestedTestkV, ECircuitDescription eCircuitDescription,
            EInstrumentTestMode eTestMode, EBaseFrequency eBaseFrequency)
        {
            return new PowerFactorTestParameters(dRequestedTestkV, eCircuitDescription, eTestMode, eBaseFrequency);
        }

        protected PowerFactorTestResults[] SetupPowerFactorTestResults(int iCount)
        {
            PowerFactorTestResults[] cResults = new PowerFactorTestResults[iCount];
            for (int i = 0; i < iCount; i++)
            {
                cResults[i] = new PowerFactorTestResults();
            }
            return cResults;
        }

        protected ContactResistanceTestParameters SetupContactResistanceTestParams(double dRequestedTestAmps, ECircuitDescription eCircuitDescription,
            EBaseFrequency eBaseFrequency)
        {
            return new ContactResistanceTestParameters(dRequestedTestAmps, eCircuitDescription, eBaseFrequency);
        }

        protected ContactResistanceTestResults[] SetupContactResistanceTestResults(int iCount)
        {
            ContactResistanceTestResults[] cResults = new ContactResistanceTestResults[iCount];
            for (int i = 0; i < iCount; i++)
            {
                cResults[i] = new ContactResistanceTestResults();
            }
            return cResults;
        }

        /// <summary>
        /// Sets each parameter's model row (from the selected rows) and grid row, so each result
        /// can be written back to the row it belongs to.
        /// </summary>
        protected void SetupRowNumbers(TestParameters[] cTestParams, List<int> cTestRows, List<int> cGridRows)
        {
            if ((cTestRows == null) || (cGridRows == null))
            {
                return;
            }
            for (int i = 0; i < cTestParams.Length; i++)
            {
                cTestParams[i].TestRow = cTestRows[i];
                cTestParams[i].GridRow = cGridRows[i];
            }
        }

        #endregion

        #region Progress labels

        protected string FormatkV(double dkV)
        {
            return string.Format("{0:0.00} {1}", dkV, SR.TestProgress_VoltageUnits_kV);
        }

        /// <summary>
        /// A voltage given in kV, shown in volts.
        /// </summary>
        protected string FormatVolts(double dkV)
        {
            return string.Format("{0:0.##} {1}", dkV * 1000.0, SR.TestProgress_VoltageUnits_V);
        }

        /// <summary>
        /// Adds the circuit, test mode and voltage of one test to oRow and returns it.
        /// </summary>
        protected GridRowList SetupStandardRowDisplayLabels(GridRowList oRow, PowerFactorTestParameters oParams)
        {
            oRow.AddRow(SR.TestPlanLabel_Circuit, Dta7DataModelLib.Localizer.EnumString(typeof(ECircuitDescription), oParams.CircuitDescription));
            oRow.AddRow(SR.TestPlanLabel_TestType, Dta7DataModelLib.Localizer.EnumString(typeof(EInstrumentTestMode), oParams.TestMode));
            oRow.AddRow(SR.TestPlanLabel_Voltage, FormatkV(oParams.RequestedTestkV));
            return oRow;
        }

        protected List<GridRowList> SetupStandardDisplayLabels(PowerFactorTestParameters[] cTestParams)
        {
            List<GridRowList> cLabels = new List<GridRowList>();
            foreach (PowerFactorTestParameters oParams in cTestParams)
            {
                cLabels.Add(SetupStandardRowDisplayLabels(new GridRowList(), oParams));
            }
            return cLabels;
        }

        protected List<GridRowList> SetupContactResistanceDisplayLabels(ContactResistanceTestParameters[] cTestParams)
        {
            List<GridRowList> cLabels = new List<GridRowList>();
            foreach (ContactResistanceTestParameters oParams in cTestParams)
            {
                GridRowList oRow = new GridRowList();
                oRow.AddRow(SR.TestPlanLabel_Circuit, Dta7DataModelLib.Localizer.EnumString(typeof(ECircuitDescription), oParams.CircuitDescription));
                oRow.AddRow(SR.TestPlanLabel_Current, string.Format(SR.TestPlanValue_Amps, oParams.RequestedTestAmps));
                cLabels.Add(oRow);
            }
            return cLabels;
        }

        /// <summary>
        /// Adds one row per winding that has tap changers, with their positions.
        /// </summary>
        protected void SetupTapChangerRowDisplayLabels(GridRowList oRow, TapChangerReferences oTapChangers)
        {
            if (oTapChangers == null)
            {
                return;
            }
            foreach (EWinding eWinding in Enum.GetValues(typeof(EWinding)))
            {
                if (eWinding == EWinding.Undefined)
                {
                    continue;
                }
                List<TapChangerRefFields> cRefs = oTapChangers.ReferencesByWinding(m_oModel, eWinding);
                if (cRefs.Count > 0)
                {
                    oRow.AddRow(DataModel.BuildWindingHeader(m_oModel.ApparatusType, eWinding), m_oModel.BuildTapChangerLabelWithoutDiscriminator(cRefs));
                }
            }
        }

        #endregion

        #region Power factor run

        /// <summary>
        /// Runs one power factor test a selected row, at the row's requested kV on the circuit
        /// given for it (cCircuits runs in step with cSelectedRows), by manual entry or on the
        /// selected instrument, then writes the results back and recalculates. False when a
        /// voltage is out of range or the run is cancelled.
        /// </summary>
        protected bool RunPowerFactorTests<T>(List<int> cSelectedRows, List<T> cTestRows, ECircuitDescription[] cCircuits,
            List<int> cGridRows, EInstrumentTestMode eTestMode, string sProgressTitle) where T : TestBase
        {
            PowerFactorTestParameters[] cPFTestParams = new PowerFactorTestParameters[cSelectedRows.Count];
            PowerFactorTestResults[] cPFTestResults = SetupPowerFactorTestResults(cSelectedRows.Count);
            EBaseFrequency eBaseFrequency = (Dta.SessionPreferences.LineFrequency == Obsaro.Infrastructure.ELineFrequency.Hertz50) ? EBaseFrequency.FREQ_50HZ : EBaseFrequency.FREQ_60HZ;
            for (int i = 0; i < cSelectedRows.Count; i++)
            {
                cPFTestParams[i] = SetupPowerFactorTestParams(cTestRows[cSelectedRows[i]].RequestedTestkV, cCircuits[i], eTestMode, eBaseFrequency);
            }

            if (!CheckHVRange(cPFTestParams))
            {
                return false;
            }

            List<GridRowList> cDisplayLabels = SetupStandardDisplayLabels(cPFTestParams);
            SetupRowNumbers(cPFTestParams, cSelectedRows, cGridRows);

            DialogResult oDialogResult = DialogResult.None;
            int iNumberTested = 0;
            if (ConfigurationParams.ManualDataEntry)
            {
                IwcData[] cIwcData = new IwcData[cPFTestResults.Length];
                for (int i = 0; i < cSelectedRows.Count; i++)
                {
                    cIwcData[i] = cTestRows[cSelectedRows[i]].IwcData;
                }
                using (ManualPowerFactorDialog oManualDialog = new ManualPowerFactorDialog(cPFTestParams, cPFTestResults, cIwcData, true, true, true))
                {
                    oDialogResult = oManualDialog.ShowDialog();
                    iNumberTested = cPFTestResults.Length;
                }
            }
            else
            {
                using (PowerFactorTestProgress oPFTestProgress = new PowerFactorTestProgress(DTAInstrument.SelectedInstrument, ConfigurationParams, cPFTestParams, cPFTestResults, cDisplayLabels))
                {
                    oPFTestProgress.Text = sProgressTitle;
                    oDialogResult = oPFTestProgress.ShowDialog(DtaDispatcher.DtaMainForm);
                    if (oDialogResult == DialogResult.OK)
                    {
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
                UpdatePowerFactorResults(cTestRows[cPFTestParams[iResult].TestRow], cPFTestResults[iResult]);
            }
            CalculateResults();
            return true;
        }

        /// <summary>
        /// Pfc = Pfm × the plan's correction factor for each test with a measured power factor;
        /// a test without one has both cleared.
        /// </summary>
        protected void CorrectPowerFactors<T>(IEnumerable<T> cTests) where T : CorrectedPowerFactorTestBase
        {
            if (cTests == null)
            {
                return;
            }
            double dCorrectionFactor = GetCorrectionFactor();
            foreach (T oTest in cTests)
            {
                if (oTest.Pfm != double.MinValue)
                {
                    oTest.CorrectionFactor = dCorrectionFactor;
                    oTest.Pfc = oTest.Pfm * dCorrectionFactor;
                }
                else
                {
                    oTest.CorrectionFactor = oTest.Pfc = double.MinValue;
                }
            }
        }

        #endregion

        #region Results into the model

        /// <summary>
        /// Copies every result value into the test's property of the same name (or of the name
        /// with "Test" before it, as in TestCircuitDescription), where the types agree.
        /// </summary>
        protected void UpdateTestUsingTestResults(object oTest, TestResults oTestResults)
        {
            UpdateTestUsingTestResults(oTest, oTestResults, 0);
        }

        /// <summary>
        /// As above; for a test holding one set of values per phase, a result value also fills
        /// the property named with the phase number after it (Watts into Watts2 for phase 2).
        /// </summary>
        protected void UpdateTestUsingTestResults(object oTest, TestResults oTestResults, int iConnectionGroup)
        {
            Type oTestType = oTest.GetType();
            foreach (PropertyInfo oSource in oTestResults.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!oSource.CanRead || oSource.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                string[] asNames = { oSource.Name, "Test" + oSource.Name, oSource.Name + iConnectionGroup, "Test" + oSource.Name + iConnectionGroup };
                int iNames = (iConnectionGroup > 0) ? 4 : 2;
                for (int i = 0; i < iNames; i++)
                {
                    PropertyInfo oTarget = oTestType.GetProperty(asNames[i], BindingFlags.Public | BindingFlags.Instance);
                    if (oTarget != null && oTarget.CanWrite && oTarget.GetIndexParameters().Length == 0 &&
                        oTarget.PropertyType.IsAssignableFrom(oSource.PropertyType))
                    {
                        oTarget.SetValue(oTest, oSource.GetValue(oTestResults, null), null);
                    }
                }
            }
        }

        /// <summary>
        /// Stamps the current session with the test's end time and the selected instrument.
        /// </summary>
        protected void SetSessionEndDate_UTC_and_InstrumentTypeAndSerNum(DateTime oEndTime_UTC)
        {
            DTAInstrument.SetSessionEndDateUtcAndInstrumentTypeAndSerNum(m_oModel.CurrentDtaSession, oEndTime_UTC);
        }

        /// <summary>
        /// True for a finished reading: the instrument's final result or a manually entered one.
        /// </summary>
        private static bool HasReadings(TestResults oTestResults)
        {
            return (oTestResults.Status == TEST_STATUS.FINAL) || (oTestResults.Status == TEST_STATUS.ReadingsComplete);
        }

        /// <summary>
        /// Asks for the test temperature the first time a run has a result.
        /// </summary>
        private void CheckTemperature(PowerFactorTestResults oTestResults)
        {
            if (m_bUserAskedForTemperature == false)
            {
                TemperatureCheck.GetTemperature(oTestResults, m_oModel);
                m_bUserAskedForTemperature = true;
            }
        }

        /// <summary>
        /// The measured values every power-factor type of test row keeps.
        /// </summary>
        private void StoreMeasurement(TestBase oTest, TestResults oTestResults)
        {
            oTest.TestkV = oTestResults.kVoltsMeasured1;
            oTest.mA = oTestResults.MilliAmpsMeasured1;
            oTest.Watts = oTestResults.Watts;
            oTest.MeasuredCapacitance = oTestResults.Capacitance;
            oTest.Inductance = oTestResults.Inductance;
            oTest.TestCircuitDescription = oTestResults.CircuitDescription;
            oTest.DateTested_UTC = oTestResults.DateTested_UTC;
            if (oTest is PowerFactorTestBase)
            {
                ((PowerFactorTestBase)oTest).Pfm = oTestResults.PowerFactor;
            }
        }

        /// <summary>
        /// The meter readings of a result, taken at face value (multipliers 1).
        /// </summary>
        protected void UpdateIwcData(IwcData oIwcData, Test_IwcData oTestIwcData)
        {
            oIwcData.MmtrL = oTestIwcData.MmtrL;
            oIwcData.MmtrR = oTestIwcData.MmtrR;
            oIwcData.MmulL = 1.000000;
            oIwcData.MmulR = 1.000000;
            oIwcData.WmtrL = oTestIwcData.WmtrL;
            oIwcData.WmtrR = oTestIwcData.WmtrR;
            oIwcData.WmulL = 1.000000;
            oIwcData.WmulR = 1.000000;
        }

        /// <summary>
        /// Writes a finished power-factor result into its test row; other results leave the row
        /// as it was.
        /// </summary>
        protected void UpdatePowerFactorResults(TestBase oTest, PowerFactorTestResults oTestResults)
        {
            if (!HasReadings(oTestResults))
            {
                return;
            }
            CheckTemperature(oTestResults);
            StoreMeasurement(oTest, oTestResults);
            if (Dta.SessionPreferences.DataEntryMode != EDataEntryMode.Manual)
            {
                UpdateIwcData(oTest.IwcData, oTestResults.Test_IwcData);
            }
            SetSessionEndDate_UTC_and_InstrumentTypeAndSerNum(oTestResults.DateTested_UTC);
        }

        /// <summary>
        /// Power factor in percent from the actual watts, kV and mA (for results not referenced to
        /// 10 kV).
        /// </summary>
        protected void RecalculatePowerFactorForActualValues(PowerFactorTestResults oPFResults)
        {
            oPFResults.PowerFactor = (100.0 * oPFResults.Watts) / (oPFResults.kVoltsMeasured1 * oPFResults.MilliAmpsMeasured1);
        }

        protected void UpdateCapBankResults(CapacitorBankOverallTest oTest, TapChangerTestResults oTestResults)
        {
            UpdatePowerFactorResults(oTest, oTestResults);
        }

        protected void UpdateCapBankResults(CapacitorBankOverallTest oTest, ExternalReferenceTestResults oTestResults)
        {
            if (!HasReadings(oTestResults))
            {
                return;
            }
            StoreMeasurement(oTest, oTestResults);
            SetSessionEndDate_UTC_and_InstrumentTypeAndSerNum(oTestResults.DateTested_UTC);
        }

        protected void UpdateContactResistanceResults(ContactResistanceTest oTest, ContactResistanceTestResults oTestResults)
        {
            if (!HasReadings(oTestResults))
            {
                return;
            }
            CheckTemperature(oTestResults);
            StoreMeasurement(oTest, oTestResults);
            oTest.Resistance = oTestResults.Resistance;
            SetSessionEndDate_UTC_and_InstrumentTypeAndSerNum(oTestResults.DateTested_UTC);
        }

        /// <summary>
        /// Stores a winding resistance reading in the slot of its phase (1 to 3).
        /// </summary>
        protected void UpdateWindingResistanceResults(M7WindingResistanceTest oTest, WindingResistanceTestResults oTestResults)
        {
            if (!HasReadings(oTestResults))
            {
                return;
            }
            CheckTemperature(oTestResults);
            M7WindingResistanceFields oFields = oTest.WindingResistanceFields;
            double dAmps = oTestResults.MilliAmpsMeasured1 / 1000.0;
            switch (oTestResults.PhaseNumber)
            {
                case 1:
                    oFields.TestCircuitDescription1 = oTestResults.CircuitDescription;
                    oFields.TestkV1 = oTestResults.kVoltsMeasured1;
                    oFields.ActualAmps1 = dAmps;
                    oFields.CalculatedResistance1 = oTestResults.Resistance;
                    break;
                case 2:
                    oFields.TestCircuitDescription2 = oTestResults.CircuitDescription;
                    oFields.TestkV2 = oTestResults.kVoltsMeasured1;
                    oFields.ActualAmps2 = dAmps;
                    oFields.CalculatedResistance2 = oTestResults.Resistance;
                    break;
                case 3:
                    oFields.TestCircuitDescription3 = oTestResults.CircuitDescription;
                    oFields.TestkV3 = oTestResults.kVoltsMeasured1;
                    oFields.ActualAmps3 = dAmps;
                    oFields.CalculatedResistance3 = oTestResults.Resistance;
                    break;
            }
            oFields.DateTested_UTC = oTestResults.DateTested_UTC;
            oTest.DateTested_UTC = oTestResults.DateTested_UTC;
            SetSessionEndDate_UTC_and_InstrumentTypeAndSerNum(oTestResults.DateTested_UTC);
        }

        /// <summary>
        /// Stores a leakage reactance reading in volts, amps and ohms; the power factor is worked
        /// out from watts, kV and mA.
        /// </summary>
        protected void UpdateLeakageReactanceResults(LRTest oTest, LeakageReactanceTestResults oTestResults)
        {
            if (!HasReadings(oTestResults))
            {
                return;
            }
            double dPF = double.MinValue;
            if ((oTestResults.MilliAmpsMeasured1 > 0.0) && (oTestResults.kVoltsMeasured1 > 0.0))
            {
                dPF = 100.0 * oTestResults.Watts / (oTestResults.kVoltsMeasured1 * oTestResults.MilliAmpsMeasured1);
            }
            LRResultsFields oFields = oTest.LRResultsFields;
            oFields.Voltage = Math.Round(oTestResults.kVoltsMeasured1 * 1000.0, 3);
            oFields.Current = Math.Round(oTestResults.MilliAmpsMeasured1 / 1000.0, 3);
            oFields.Watts = Math.Round(oTestResults.Watts, 3);
            oFields.Impedance = Math.Round(oTestResults.Impedance, 3);
            oFields.Inductance = Math.Round(oTestResults.Inductance, 3);
            oFields.Resistance = Math.Round(oTestResults.Resistance, 3);
            oFields.Reactance = Math.Round(oTestResults.Reactance, 3);
            oFields.Pfm = Math.Round(dPF, 3);
            oFields.TestCircuitDescription = oTestResults.CircuitDescription;
            oFields.DateTested_UTC = oTestResults.DateTested_UTC;
            oTest.DateTested_UTC = oTestResults.DateTested_UTC;
            SetSessionEndDate_UTC_and_InstrumentTypeAndSerNum(oTestResults.DateTested_UTC);
        }

        /// <summary>
        /// Adds one frequency point of a DFR sweep to the test's results.
        /// </summary>
        protected void UpdateDfrResults(DfrTestBase oTest, DFRTestResults oTestResults)
        {
            DfrResultsBase oResult = new DfrResultsBase();
            switch (oTestResults.Status)
            {
                case TEST_STATUS.DFR_USER_SKIPPED_FREQUENCY:
                    oResult.ResultStatus = EDFRResultStatus.UserSkippedFrequency;
                    break;
                case TEST_STATUS.DFR_SKIP_FREQUENCY:
                case TEST_STATUS.FAIL:
                    oResult.ResultStatus = EDFRResultStatus.FrequencySkipped;
                    break;
                default:
                    oResult.ResultStatus = EDFRResultStatus.HaveResults;
                    break;
            }
            oResult.InitializingInstrument = oTestResults.InitializingInstrument;
            oResult.Frequency = oTestResults.RequestedFrequency;
            oResult.Pfm = oTestResults.PowerFactor;
            oResult.Voltage = oTestResults.kVoltsMeasured1;
            oResult.Amps = oTestResults.MilliAmpsMeasured1;
            oResult.Watts = oTestResults.Watts;
            oResult.MeasuredCapacitance = oTestResults.Capacitance;
            oResult.Inductance = oTestResults.Inductance;
            oResult.StartTestTimeStampUTC = oTestResults.StartTestTimeStampUTC;
            oResult.EndTestTimeStampUTC = oTestResults.EndTestTimeStampUTC;
            oTest.DfrTestResults.Add(oResult);
        }

        /// <summary>
        /// Adds one frequency point of a variable low frequency reactance sweep to the phase.
        /// </summary>
        protected void UpdateVflrResults(VflrPhase oPhase, VflrTestResults oTestResults)
        {
            VflrResults oResult = new VflrResults();
            StoreMeasurement(oResult, oTestResults);
            oResult.Frequency = oTestResults.RequestedFrequency;
            oResult.Reactance = oTestResults.Reactance;
            oResult.Resistance = oTestResults.Resistance;
            oPhase.VflrPhaseResults.Add(oResult);
        }

        /// <summary>
        /// Adds one frequency point of a variable frequency power factor sweep to the test.
        /// </summary>
        protected void UpdateVFPFResults(FdsTest oTest, VFPFTestResults oTestResults)
        {
            FdsResult oResult = new FdsResult();
            StoreMeasurement(oResult, oTestResults);
            oResult.Frequency = oTestResults.RequestedFrequency;
            oTest.VFPFTestResults.Add(oResult);
        }

        /// <summary>
        /// Stores an external reference reading with its measured and corrected power factor.
        /// </summary>
        protected void UpdateCorrectedExternalReferenceResults(ExtRefResultsFields oFields, ExternalReferenceTestResults oTestResults,
            double dPowerFactorMeasured, double dPowerFactorCorrected, double dCorrectionFactor)
        {
            StoreMeasurement(oFields, oTestResults);
            oFields.DissFactor = oTestResults.DissFactor;
            oFields.Pfm = dPowerFactorMeasured;
            oFields.Pfc = dPowerFactorCorrected;
            oFields.CorrectionFactor = dCorrectionFactor;
            SetSessionEndDate_UTC_and_InstrumentTypeAndSerNum(oTestResults.DateTested_UTC);
        }

        #endregion

        #region Ratio

        /// <summary>
        /// The nameplate turns ratio of two winding voltages by the given formula; with no formula
        /// both voltages are taken line to neutral. Keeps dBenchmarkRatio when a voltage is
        /// missing.
        /// </summary>
        protected double CalculateBenchmarkRatio(double dHVVolts, double dLVVolts, EWindingLine eHVWindingLine, EWindingLine eLVWindingLine,
            ETTRRatioType eTTRRatioType, double dBenchmarkRatio)
        {
            if ((dHVVolts == double.MinValue) || (dLVVolts == double.MinValue) || (dLVVolts == 0.0))
            {
                return dBenchmarkRatio;
            }

            double dSqrt3 = Math.Sqrt(3.0);
            double dRatio = dHVVolts / dLVVolts;
            switch (eTTRRatioType)
            {
                case ETTRRatioType.VhOverVx:
                    break;
                case ETTRRatioType.VhTimesSqrt3_OverVx:
                    dRatio *= dSqrt3;
                    break;
                case ETTRRatioType.VhOverVx_Times_Sqrt3Over2:
                    dRatio *= dSqrt3 / 2.0;
                    break;
                case ETTRRatioType.VhOver_VxTimesSqrt3:
                    dRatio /= dSqrt3;
                    break;
                case ETTRRatioType.VhOver_VxTimes3:
                    dRatio /= 3.0;
                    break;
                case ETTRRatioType.VhTimes3_OverVx:
                    dRatio *= 3.0;
                    break;
                case ETTRRatioType.VhOver_VxOver2:
                    dRatio *= 2.0;
                    break;
                case ETTRRatioType.VhTimesSqrt3_OverVxTimes2:
                    dRatio *= dSqrt3 / 2.0;
                    break;
                default:
                    if (eHVWindingLine == EWindingLine.LineToLine)
                    {
                        dRatio /= dSqrt3;
                    }
                    if (eLVWindingLine == EWindingLine.LineToLine)
                    {
                        dRatio *= dSqrt3;
                    }
                    break;
            }
            return dRatio;
        }

        #endregion
    }
}
