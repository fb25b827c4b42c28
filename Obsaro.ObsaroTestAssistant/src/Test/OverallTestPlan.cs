using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.ObsaroTestAssistant.util;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static Obsaro.ObsaroTestAssistant.Test.BaseTestPlan;

namespace Obsaro.ObsaroTestAssistant.Test
{
    public class OverallTestPlan : BaseTestPlan
    {
        private ECoolants m_eCoolant;
        private ETankTypes m_eTankType;
        private EVAUnits m_eNPUnits;
        private List<TestCoefficients> m_cCoefficientsList;
        private bool m_bHVTestsDone;
        private bool m_bLVTestsDone;
        private bool m_bTVTestsDone;

        private const int ROW1 = 0;
        private const int ROW2 = 1;
        private const int ROW3 = 2;
        private const int ROW4 = 3;
        private const int ROW5 = 4;
        private const int ROW6 = 5;
        private const int ROW7 = 6;
        private const int ROW8 = 7;
        private const int ROW9 = 8;
        private const int ROW10 = 9;
        private const int ROW11 = 10;
        private const int ROW12 = 11;
        private const int ROW13 = 12;
        private const int ROW14 = 12;
        private const int ROW15 = 14;
        private const int ROW16 = 15;
        private const int ROW17 = 16;
        private const int ROW18 = 17;
        private const int ROW19 = 18;
        private const int ROW20 = 19;
        private const int ROW21 = 20;
        private const int ROW22 = 21;
        private const int ROW23 = 22;
        private const int ROW24 = 23;
        private const int ROW25 = 24;
        private const int ROW26 = 25;

        /// <summary>
        /// Determines if the HV bushing tests for nameplate are done
        /// </summary>
        public bool HVTestsDone
        {
            get { return m_bHVTestsDone; }
        }

        /// <summary>
        /// Determines if the LV bushing tests for nameplate are done
        /// </summary>
        public bool LVTestsDone
        {
            get { return m_bLVTestsDone; }
        }

        /// <summary>
        /// Determines if the TV bushing tests for nameplate are done
        /// </summary>
        public bool TVTestsDone
        {
            get { return m_bTVTestsDone; }
        }

        private double m_dNPkv = double.MinValue;
        private double m_dNPkVA = double.MinValue;
        private int m_iYearOfMfg = int.MinValue;

        // Circuit and GridRow Data (DTA testPlan row number)
        ECircuitDescription[] m_eTestRowCircuits;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oModel"></param>
        public OverallTestPlan(DataModel oModel) : base(oModel)
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oModel"></param>
        /// <param name="eTestRowCircuits"></param>
        public OverallTestPlan(DataModel oModel, 
                               ECircuitDescription[] eTestRowCircuits)
        {
            m_oModel = oModel;
            m_eTestRowCircuits = eTestRowCircuits;
        }

        /// <summary>
        /// Setup and run the overall test
        /// </summary>
        /// <param name="iSelectedRows"></param>
        /// <param name="cAllTestRows"></param>
        /// <param name="cGridRows"></param>
        /// <returns></returns>
        public bool TestSequencer(Int32[] iSelectedRows,
                                  List<OverallTest> cAllTestRows,
                                  List<Int32> cGridRows)
        {
            // Testrow numbers of selected Testrows
            System.Array.Sort(iSelectedRows);
            // cGridRows is sorted in place, so the caller's list is reordered as well.
            cGridRows.Sort();

            // setup test parameters for rows selected
            PowerFactorTestParameters[] cPFTestParams = new PowerFactorTestParameters[iSelectedRows.Length];
            PowerFactorTestResults[] cPFTestResults = SetupPowerFactorTestResults(iSelectedRows.Length);

            int iIndex = 0;
            foreach (Int32 iRow in iSelectedRows)
            {
                cPFTestParams[iIndex] = SetupPowerFactorTestParams(cAllTestRows[iRow].RequestedTestkV,
                                                                   GetCircuitDescription(iRow),
                                                                   EInstrumentTestMode.Auto,
                                                                   (Dta.SessionPreferences.LineFrequency == Infrastructure.ELineFrequency.Hertz60) ? EBaseFrequency.FREQ_60HZ : EBaseFrequency.FREQ_50HZ);
                if(cAllTestRows[iRow].Insulation !=  EInsulation.Undefined )
                {
                    cPFTestParams[iIndex].TestLabel = Dta7DataModelLib.Localizer.EnumString(typeof(EInsulation), cAllTestRows[iRow].Insulation);
                    // The FPD label is built under the English culture. RestoreCulture must
                    // follow, or later localized strings would stay in English.
                    BaseTestProgress.SetCultureEnglish();
                    cPFTestParams[iIndex].TestLabel_FPD =Dta7DataModelLib.Localizer.EnumString(typeof(EInsulation), cAllTestRows[iRow].Insulation);
                    BaseTestProgress.RestoreCulture();
                }
                iIndex++;
            }

            // Leave before any dialog opens if the requested voltages fail the range check, so no
            // rows are changed.
            if (!CheckHVRange(cPFTestParams))
            {
                return false;
            }

            // setup display labels in standard order
            List<GridRowList> cStandardOrderedTests = SetupStandardDisplayLabels(cPFTestParams);

            // setup grid rows
            SetupRowNumbers(cPFTestParams, iSelectedRows, cGridRows);

            // Run test
            DialogResult eDlgResult = DialogResult.None;
            Int32 iRowsTested = 0;

            if (ConfigurationParams.ManualDataEntry)
            {
                // The IWC data is gathered in the same sorted order as the parameters and results,
                // so the dialog pairs them by index.
                IwcData[] cIwcData = new IwcData[cPFTestResults.Length];
                int iPosition = 0;
                foreach (Int32 iRow in iSelectedRows)
                {
                    cIwcData[iPosition++] = cAllTestRows[iRow].IwcData;
                }
                using (ManualPowerFactorDialog oPowerFactorTestProgress = new ManualPowerFactorDialog(cPFTestParams,
                                                                                                        cPFTestResults,
                                                                                                         cIwcData, true, true, true))
                {
                    eDlgResult = oPowerFactorTestProgress.ShowDialog();
                    // In manual entry, every selected row counts as tested, so all result slots
                    // are copied back.
                    iRowsTested = cPFTestResults.Length;
                }
            }
            else
            {
                using (PowerFactorTestProgress oPowerFactorTestProgress = new PowerFactorTestProgress(DTAInstrument.SelectedInstrument, ConfigurationParams, cPFTestParams, cPFTestResults, cStandardOrderedTests))
                {
                    oPowerFactorTestProgress.Text = SR.TestProgress_OverallTest;
                    eDlgResult = oPowerFactorTestProgress.ShowDialog(DtaDispatcher.DtaMainForm);
                    if (eDlgResult == DialogResult.OK)
                    {
                        // The instrument run may stop early; only the first NumberOfRowsTested
                        // results are copied back, and later rows keep their previous values.
                        iRowsTested = oPowerFactorTestProgress.NumberOfRowsTested;
                    }
                }
            }

            if (eDlgResult != DialogResult.OK)
            {
                return (false);
            }

            for (Int32 iRow = 0; iRow < iRowsTested; iRow++)
            {
                // Results are stored by position in the selected-row order, so TestRow (set by
                // SetupRowNumbers) maps each result back to its index in cAllTestRows. This relies
                // on both inputs having been sorted above.
                OverallTest oOverallTest = cAllTestRows[cPFTestParams[iRow].TestRow];
                UpdatePowerFactorResults(oOverallTest, cPFTestResults[iRow]);
            }
            // calculate Pfc for each test
            CalculateResults();

            return (true);
        }

        /// <summary>
        /// Calculate the corrected % PF (Pfc) for each test result
        /// </summary>
        protected override void CalculateResults()
        {
            List<OverallTest> cTestList = m_oModel.CurrentSessionApparatus.OverallTests;

            if (cTestList == null)
            {
                return;
            }

            // Derived rows are filled before the correction loop below, so they also receive a
            // CorrectionFactor and a Pfc.
            UpdateCalculatedRows(cTestList);

            // get correction factor for the calculated Pfc
            double dCorrectionFactor = GetCorrectionFactor();



            // Calculate the Pfc for each of the test results
            foreach (OverallTest oTestResult in cTestList)
            {
                if (oTestResult.Pfm != Double.MinValue)
                {
                    oTestResult.CorrectionFactor = dCorrectionFactor;
                    // Pfc is Pfm scaled by the correction factor. For example, Pfm 0.40 with
                    // factor 0.80 gives Pfc 0.32. With no correction the factor is 1.0 and Pfc
                    // equals Pfm.
                    oTestResult.Pfc = oTestResult.Pfm * dCorrectionFactor;
                }
                else
                {
                    // A row with no measured Pfm keeps the MinValue "no value" marker in both
                    // fields instead of a scaled number.
                    oTestResult.CorrectionFactor = oTestResult.Pfc = Double.MinValue;
                }
            }
        }

        /// <summary>
        /// Get the correction factor for Overall Pfc (Pfc)
        /// </summary>
        /// <returns></returns>
        protected override double GetCorrectionFactor()
        {
            double dCorrectionFactor = 1.0;
            TestCoefficients oTestCoefficients = null;

            // The stored overall factor is cleared first, so a failed or skipped lookup never
            // leaves the factor from an earlier run in place.
            m_oModel.CurrentSessionApparatus.TestConditions.HaveOverallCorrectionFactor = false;
            m_oModel.CurrentSessionApparatus.TestConditions.OverallCorrectionFactor = double.MinValue;

            double dInternalTemperature = m_oModel.CurrentSessionApparatus.TestConditions.InternalTemperature;

            // Get Coolant, kv, kVA, unit and Manf year from nameplate
            GetNameplateValues();

            // Coolants listed in NeedToCalculate, and a missing internal temperature, both leave
            // the factor at 1.0 and HaveOverallCorrectionFactor false.
            if (NeedToCalculate() && dInternalTemperature != double.MinValue)
            {
                // calculate the Pfc(Overall)
                oTestCoefficients = GetTestCoefficients();

                if (oTestCoefficients != null)
                {
                    dCorrectionFactor = CalculateCorrectionFactor.Run(oTestCoefficients, dInternalTemperature);

                    m_oModel.CurrentSessionApparatus.TestConditions.HaveOverallCorrectionFactor = true;
                    m_oModel.CurrentSessionApparatus.TestConditions.OverallCorrectionFactor = dCorrectionFactor;
                }
                else
                {
                    // Without coefficients the factor stays 1.0, so Pfc is reported equal to Pfm.
                    m_oLog.Error("No test coefficients found");
                }
            }
            return dCorrectionFactor;
        }

        /// <summary>
        /// Update the calculated rows based on the measured results
        /// - Subtract Row 1 - Row 2, Row 5 - Row 6 (and Row 9 - Row 10 if needed)
        /// - Bushing Tests Done (LV, HV, TV)
        /// - If Bushing Tests are done subtract the bushing results from the winding row
        /// - If Bushing Tests are not done map the winding row to the calculated row
        /// </summary>
        /// <param name="cTestList"></param>
        private void UpdateCalculatedRows(List<OverallTest> cTestList)
        {

            // Bushings and voltage regulators have no derived rows.
            if ((m_oModel.ApparatusType == EApparatus.Bushing) ||
                m_oModel.ApparatusType == EApparatus.VoltageRegulator)
            {
                return;
            }

            // Lists shorter than six rows are left unchanged.
            if (cTestList.Count < 6)
            {
                return;
            }

            // Subtract Rows 1 - Row 2
            SubtractRows(cTestList[ROW1], cTestList[ROW2], cTestList[ROW4]);

            // Subtract Rows 5 - Row 6
            SubtractRows(cTestList[ROW5], cTestList[ROW6], cTestList[ROW8]);

            // A third winding pair exists only for three-winding transformers and reactors.
            if ((m_oModel.ApparatusType == EApparatus.ThreeWindingTransformer) || (m_oModel.ApparatusType == EApparatus.Reactor))
            {
                SubtractRows(cTestList[ROW9], cTestList[ROW10], cTestList[ROW12]);
            }
            // Bushing removal applies only to autotransformers and three-winding transformers,
            // because the row indexes below are defined only for those two types.
            if ( (m_oModel.ApparatusType != EApparatus.Autotransformer) &&  (m_oModel.ApparatusType != EApparatus.ThreeWindingTransformer))
            {
                return;
            }

            int ROW_NP_HV_MINUS_HV_BUSHING = 26;
            int ROW_NP_LV_MINUS_LV_BUSHING = 27;
            // The TV index of -1 is never used as an index, because the TV step runs only for
            // three-winding transformers, where it is reassigned to 33.
            int ROW_NP_TV_MINUS_TV_BUSHING = -1;

            if (m_oModel.ApparatusType == EApparatus.ThreeWindingTransformer)
            {
                ROW_NP_HV_MINUS_HV_BUSHING = 31;
                ROW_NP_LV_MINUS_LV_BUSHING = 32;
                ROW_NP_TV_MINUS_TV_BUSHING = 33;
            }

            // This cast holds because only autotransformers and three-winding transformers reach
            // this point.
            TransformerNameplate oNP = (TransformerNameplate)m_oModel.Nameplate;

            // for HV
            m_bHVTestsDone = BushingTestsDone(oNP, EBushingVoltage.High);

            // If the winding rows have no results, the calculated row is left as it was.
            if (HaveResults(cTestList[ROW1], cTestList[ROW2]) && m_bHVTestsDone)
            {
                // Subtract the HV bushing results from Row 2
                WindingsWithOutBushings(EBushingVoltage.High, cTestList[ROW2], cTestList[ROW_NP_HV_MINUS_HV_BUSHING]);
            }
            else if (HaveResults(cTestList[ROW1], cTestList[ROW2]) && !m_bHVTestsDone)
            {
                // if no bushing measures exist
                // Map row 2 to the HV calculated row
                MapResults(cTestList[ROW2], cTestList[ROW_NP_HV_MINUS_HV_BUSHING]);
            }

            // for LV
            m_bLVTestsDone = BushingTestsDone(oNP, EBushingVoltage.Low);

            if (HaveResults(cTestList[ROW5], cTestList[ROW6]) && m_bLVTestsDone)
            {
                // Subtract the LV bushing results from Row 6
                WindingsWithOutBushings(EBushingVoltage.Low, cTestList[ROW6], cTestList[ROW_NP_LV_MINUS_LV_BUSHING]);
            }
            else if (HaveResults(cTestList[ROW5], cTestList[ROW6]) && !m_bLVTestsDone)
            {
                // Map row 6 to the LV calculated row
                MapResults(cTestList[ROW6], cTestList[ROW_NP_LV_MINUS_LV_BUSHING]);
            }

            if (m_oModel.ApparatusType == EApparatus.ThreeWindingTransformer)
            {
                m_bTVTestsDone = BushingTestsDone(oNP, EBushingVoltage.Tertiary);

                if (HaveResults(cTestList[ROW9], cTestList[ROW10]) && m_bTVTestsDone)
                {
                    // Subtract the TV bushing results from Row 10
                    WindingsWithOutBushings(EBushingVoltage.Tertiary, cTestList[ROW10], cTestList[ROW_NP_TV_MINUS_TV_BUSHING]);
                }
                else if (HaveResults(cTestList[ROW9], cTestList[ROW10]) && !m_bTVTestsDone)
                {
                    // Map row 10 to the TV calculated row
                    MapResults(cTestList[ROW10], cTestList[ROW_NP_TV_MINUS_TV_BUSHING]);
                }
            }
        }

        /// <summary>
        /// Determine if pf of test results needs to be calculated
        /// </summary>
        /// <returns></returns>
        private bool NeedToCalculate()
        {
            bool bNeedToCalculate = true;

            switch (m_eCoolant)
            {
                case ECoolants.Gas:
                case ECoolants.NonPCBInsulatingLiquid:
                case ECoolants.OlestersMan:
                case ECoolants.VetsolMan:
                case ECoolants.Silicone:
                case ECoolants.Vacuum:
                case ECoolants.NaturalEsters:
                case ECoolants.SynthEsters:
                case ECoolants.Perchloroethylene:
                case ECoolants.Hydrocarbon:
                    bNeedToCalculate = false;
                    break;
            }

            return (bNeedToCalculate);
        }

        /// <summary>
        /// Get the nameplate values for: Coolant, Kv, kVA, unit and Manf year
        /// </summary>
        private void GetNameplateValues()
        {
            // The nameplate cast depends on the apparatus type. Every type other than regulator
            // and reactor is read as a transformer nameplate.
            if (m_oModel.ApparatusType == EApparatus.VoltageRegulator)
            {
                VoltageRegulatorNameplate oNp = (VoltageRegulatorNameplate)m_oModel.Nameplate;
                GetCoolant(oNp.Coolant);
                GetTankType(oNp.TankType);
                GetKv(oNp.KV);
                GetVa(oNp.Va);
                GetVaUnits(oNp.VaUnits);
                // ConvertUnits must run after GetVa and GetVaUnits, since it scales the stored
                // value. For example, 500 with kVA units becomes 500000.
                ConvertUnits();
                GetYrMfg(oNp.YearOfMfg);
            }
            else if (m_oModel.ApparatusType == EApparatus.Reactor)
            {
                ReactorNameplate oNp = (ReactorNameplate)m_oModel.Nameplate;
                GetCoolant(oNp.Coolant);
                GetTankType(oNp.TankType);
                GetKv(oNp.KV);
                GetVa(oNp.Va0);
                GetVaUnits(oNp.VaUnits);
                ConvertUnits();
                GetYrMfg(oNp.YearOfMfg);
            }
            else
            {
                TransformerNameplate oNp = (TransformerNameplate)m_oModel.Nameplate;
                GetCoolant(oNp.Coolant);
                GetTankType(oNp.TankType);
                GetKv(oNp.KV0);
                GetVa(oNp.Va0);
                GetVaUnits(oNp.VaUnits);
                ConvertUnits();
                GetYrMfg(oNp.YearOfMfg);
            }
        }

        /// <summary>
        /// Get nameplate manufacturing year
        /// </summary>
        /// <param name="iYear"></param>
        private void GetYrMfg(int iYear)
        {
            // Like the other getters below, this one only overwrites its field when the nameplate
            // value is set, so an unset value keeps whatever the field already held.
            if (iYear != int.MinValue)
            {
                m_iYearOfMfg = iYear;
            }
        }
        
        /// <summary>
        /// Convert the units of nameplate kVA to volt-amperes
        /// </summary>
        private void ConvertUnits()
        {
            if (m_eNPUnits == EVAUnits.KVA && m_dNPkVA != double.MinValue)
            {
                m_dNPkVA *= 1000.0;
            }
        }
        
        /// <summary>
        /// Get units for nameplate kVA value
        /// </summary>
        /// <param name="eUnits"></param>
        private void GetVaUnits(EVAUnits eUnits)
        {
            if (eUnits != EVAUnits.Undefined)
            {
                m_eNPUnits = eUnits;
            }
        }

        /// <summary>
        /// Get nameplate volt-amperes
        /// </summary>
        /// <param name="dVa"></param>
        private void GetVa(double dVa)
        {
            if (dVa != double.MinValue)
            {
                m_dNPkVA = dVa;
            }
        }

        /// <summary>
        /// Get nameplate test voltage
        /// </summary>
        /// <param name="dKv"></param>
        private void GetKv(double dKv)
        {
            if (dKv != double.MinValue)
            {
                m_dNPkv = dKv;
            }
        }

        /// <summary>
        /// Get nameplate tank type
        /// </summary>
        /// <param name="eTankType"></param>
        private void GetTankType(ETankTypes eTankType)
        {
            if (eTankType != ETankTypes.Undefined)
            {
                m_eTankType = eTankType;
            }
        }

        /// <summary>
        /// Get nameplate coolant value
        /// </summary>
        /// <param name="eCoolant"></param>
        private void GetCoolant(ECoolants eCoolant)
        {
            if (eCoolant != ECoolants.Undefined)
            {
                m_eCoolant = eCoolant;
            }
        }

        /// <summary>
        /// Setup the values needed to figure out the test
        /// coefficients to use
        /// Read the array of test coefficents from the XML file
        /// </summary>
        /// <returns></returns>
        private TestCoefficients GetTestCoefficients()
        {
            TestCoefficients oTestCoefficients = null;

            // The coefficients file is read once and cached. If the read returns null, it is tried
            // again on the next call.
            if (m_cCoefficientsList == null)
            {
                m_cCoefficientsList = ReadTestCoefficients("OverallTestCoefficients.xml");
            }

            if (m_cCoefficientsList != null)
            {
                // The lookup tries the coolant first. Only mineral coolant on a non-regulator
                // falls through to the kVA rule, then the tank rule, then the "TR-C" entry.
                oTestCoefficients = FindByCoolant(m_eCoolant);

                if ((m_oModel.ApparatusType != EApparatus.VoltageRegulator) &&
                    m_eCoolant == ECoolants.Oil)
                {
                    if (oTestCoefficients == null)
                    {
                        oTestCoefficients = FindBykVa(m_dNPkVA, m_iYearOfMfg);
                    }
                    if (oTestCoefficients == null)
                    {
                        oTestCoefficients = FindByTankType(m_eTankType, m_iYearOfMfg);
                    }
                    if (oTestCoefficients == null)
                    {
                        oTestCoefficients = FindType("TR-C");
                    }
                }
            }
            return (oTestCoefficients);
        }

        /// <summary>
        /// find the test coefficients given the Nameplate Coolant and ApparatusType
        /// </summary>
        /// <param name="eCoolant"></param>
        /// <returns></returns>
        private TestCoefficients FindByCoolant(ECoolants eCoolant)
        {
            TestCoefficients oTestCoefficient = null;

            // For Voltage Regulator
            if (m_oModel.ApparatusType == EApparatus.VoltageRegulator)
            {
                // Regulators get "TR-B" for every coolant except those listed, including Undefined.
                if ((eCoolant != ECoolants.Gas) &&
                    (eCoolant != ECoolants.NonPCBInsulatingLiquid) &&
                    (eCoolant != ECoolants.OlestersMan) &&
                    (eCoolant != ECoolants.SynthEsters) &&
                    (eCoolant != ECoolants.Perchloroethylene) &&
                    (eCoolant != ECoolants.Hydrocarbon))
                {
                    oTestCoefficient = FindType("TR-B");
                }
            }
            else
            {
                // other apparatus
                if (eCoolant == ECoolants.Air)
                {
                    oTestCoefficient = FindType("TR-D");
                }
                else if (eCoolant == ECoolants.Askarel)
                {
                    oTestCoefficient = FindType("TR-A");
                }
            }
            return (oTestCoefficient);
        }

        /// <summary>
        /// find the test coefficients given the Nameplate kVA
        /// </summary>
        /// <param name="dkVA"></param>
        /// <param name="iYear"></param>
        /// <returns></returns>
        private TestCoefficients FindBykVa(double dkVA, int iYear)
        {
            TestCoefficients oTestCoefficient = null;

            // A year of 0 or int.MinValue counts as unknown, and then no kVA rule applies. The 500
            // kVA limit is compared in volt-amperes, against the value after ConvertUnits.
            if ((dkVA != double.MinValue) &&
                (dkVA <= 500 * 1000.0) &&
                (iYear != 0) &&
                (iYear != int.MinValue))
            {
                // Every known year falls into one of these two branches, so a year split at 1950
                // always selects an entry.
                if (iYear < 1950)
                {
                    oTestCoefficient = FindType("TR-F");
                }
                else if (iYear >= 1950)
                {
                    oTestCoefficient = FindType("TR-H");
                }
            }
            return (oTestCoefficient);
        }

        /// <summary>
        /// find the test coefficients given the Nameplate Tank type and year of manufacturing
        /// </summary>
        /// <param name="eTankType"></param>
        /// <param name="iYear"></param>
        /// <returns></returns>
        private TestCoefficients FindByTankType(ETankTypes eTankType, int iYear)
        {
            TestCoefficients oTestCoefficient = null;
            if (eTankType == ETankTypes.SheetWound)
            {
                // An unset year (int.MinValue) is also less than 1955, so it takes this branch.
                if (iYear < 1955)
                {
                    oTestCoefficient = FindType("TR-B");
                }
            }
            else if (eTankType == ETankTypes.Cast)
            {
                // A cast tank selects "TR-B" whatever the year.
                oTestCoefficient = FindType("TR-B");
            }
            return (oTestCoefficient);
        }

        /// <summary>
        /// find the test coefficients by transformer type
        /// </summary>
        /// <param name="sType"></param>
        /// <returns></returns>
        private TestCoefficients FindType(string sType)
        {
            TestCoefficients oTypeMatch = null;
            foreach (TestCoefficients oTestCoefficients in m_cCoefficientsList)
            {
                // The comparison is an exact, case-sensitive match, and the first matching entry
                // in file order wins.
                if (oTestCoefficients.Type.Equals(sType))
                {
                    oTypeMatch = oTestCoefficients;
                    break;
                }
            }
            return (oTypeMatch);
        }

        /// <summary>
        /// update the new calculated row with the current % PF, mA, and Watts.
        /// The current % PF is calculated. 
        /// </summary>
        /// <param name="oTestRow1"></param>
        /// <param name="oTestRow2"></param>
        /// <param name="oNewResults"></param>
        private void SubtractRows(OverallTest oTestRow1, OverallTest oTestRow2, OverallTest oNewResults)
        {
            if (HaveResults(oTestRow1, oTestRow2))
            {
                // Subtract mA
                double dmA = oTestRow1.mA - oTestRow2.mA;
                // Subtract Watts
                double dWatts = oTestRow1.Watts - oTestRow2.Watts;
                // Subtract capacitance
                double dCapacitance = oTestRow1.MeasuredCapacitance - oTestRow2.MeasuredCapacitance;
                // Calculate the pf
                double dPfm = 0.0;
                // Zero net current leaves the percent PF at 0 instead of dividing by zero.
                if(dmA != 0.0)
                    dPfm = (dWatts * 10.0 / dmA);

                oNewResults.mA = dmA;
                oNewResults.Watts = dWatts;
                oNewResults.MeasuredCapacitance = dCapacitance;
                oNewResults.Pfm = dPfm;
                // The derived row is stamped with the time of calculation, not the time of
                // measurement.
                oNewResults.DateTested_UTC = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Check if there are valid mA and Watt measurements (not MinValue).
        /// </summary>
        /// <param name="oTestRow1"></param>
        /// <param name="oTestRow2"></param>
        /// <returns></returns>
        private bool HaveResults(OverallTest oTestRow1, OverallTest oTestRow2)
        {
            bool bHaveResults = true;
            if (oTestRow1.mA == double.MinValue ||
                oTestRow2.mA == double.MinValue ||
                oTestRow1.Watts == double.MinValue ||
                oTestRow2.Watts == double.MinValue)
            {
                bHaveResults = false;
            }
            return (bHaveResults);
        }

        /// <summary>
        /// Check the M7 Bushing Tests for valid mA, watts, C1 readings to get the correct mA, watts,
        /// %pf, and capacitance values with the bushing c1 subtracted out. mA, watts, capacitance values
        /// are added and subtracted out. The %pf is calculated (watts*10/mA)
        /// </summary>
        /// <param name="eVoltage"></param>
        /// <param name="oTestRow"></param>
        /// <param name="oCalculatedRow"></param>
        private void WindingsWithOutBushings(EBushingVoltage eVoltage,
                                             OverallTest oTestRow,
                                             OverallTest oCalculatedRow)
        {
            double dmA = 0.0;
            double dWatts = 0.0;
            double dCapacitance = 0.0;

            foreach (M7BushingTestGroup oM7BushingTestGroup in m_oModel.CurrentSessionApparatus.M7BushingTests)
            {
                foreach (BushingTestItem oTestItem in oM7BushingTestGroup.BushingTestItems)
                {
                    // Only UST items with mA, watts and capacitance all present are summed, across
                    // every bushing group that matches the voltage.
                    if (oTestItem.Insulation.Equals(EBushingInsulation.UST) &&
                        isCorrectVoltage(eVoltage, oM7BushingTestGroup.BushingId) &&
                        oTestItem.mA != double.MinValue &&
                        oTestItem.Watts != double.MinValue &&
                        oTestItem.MeasuredCapacitance != double.MinValue)
                    {
                        dmA += oTestItem.mA;
                        dWatts += oTestItem.Watts;
                        dCapacitance += oTestItem.MeasuredCapacitance;
                    }
                }
            }

            // The calculated row is the winding row minus the summed bushing values. For example,
            // 20 mA minus 2 × 3 mA gives 14 mA.
            oCalculatedRow.mA = oTestRow.mA - dmA;
            oCalculatedRow.Watts = oTestRow.Watts - dWatts;
            oCalculatedRow.MeasuredCapacitance = oTestRow.MeasuredCapacitance - dCapacitance;
            // Percent PF is recomputed from the net values, not subtracted.
            oCalculatedRow.Pfm = oCalculatedRow.Watts * 10 / oCalculatedRow.mA;
            oCalculatedRow.DateTested_UTC = DateTime.UtcNow;
        }

        /// <summary>
        /// Select the Bushings that match the voltage
        /// </summary>
        /// <param name="eVoltage"></param>
        /// <param name="oBushingId"></param>
        /// <returns></returns>
        private bool isCorrectVoltage(EBushingVoltage eVoltage, Guid oBushingId)
        {
            bool bCorrectVoltage = false;

            // If a bushing id is not found, that bushing does not match any voltage.
            Bushing oBushing = m_oModel.FindBushingWithDesignation(oBushingId);

            if (oBushing != null)
            {
                BushingNameplate oBushingNP = m_oModel.GetNameplateBushing(oBushing.Id);
                switch (eVoltage)
                {
                    case EBushingVoltage.High:
                        if (oBushingNP.Voltage == EBushingVoltage.High)
                        {
                            bCorrectVoltage = true;
                        }
                        else if (oBushingNP.Voltage == EBushingVoltage.Undefined && (oBushing.Designation.Contains("H") == true))
                        {
                            bCorrectVoltage = true;
                        }
                        break;
                    case EBushingVoltage.Low:
                        if (oBushingNP.Voltage == EBushingVoltage.Low)
                        {
                            bCorrectVoltage = true;
                        }
                        else if (oBushingNP.Voltage == EBushingVoltage.Undefined && ((oBushing.Designation.Contains("X") == true) || (oBushing.Designation.Contains("L") == true)))
                        {
                            bCorrectVoltage = true;
                        }
                        break;
                    case EBushingVoltage.Tertiary:
                        if (oBushingNP.Voltage == EBushingVoltage.Tertiary)
                        {
                            bCorrectVoltage = true;
                        }
                        else if (oBushingNP.Voltage == EBushingVoltage.Undefined && (oBushing.Designation.Contains("Y") == true))
                        {
                            bCorrectVoltage = true;
                        }
                        break;
                }
            }

            return (bCorrectVoltage);
        }

        /// <summary>
        /// Set the TestRow and GridRow properties based on the selected test rows and grid rows
        /// </summary>
        /// <param name="cPFTestParams"></param>
        /// <param name="cTestRows"></param>
        /// <param name="cGridRows"></param>
        private void SetupRowNumbers(PowerFactorTestParameters[] cPFTestParams,
                                     Int32[] cTestRows,
                                     List<Int32> cGridRows)
        {
            Int32 iIndex = 0;
            // If either row list is null, TestRow and GridRow stay unset.
            if ((cTestRows != null) &&
                (cGridRows != null))
            {
                foreach (PowerFactorTestParameters oTestParam in cPFTestParams)
                {
                    // Assumes cTestRows and cGridRows each hold at least as many entries as there
                    // are parameter sets.
                    oTestParam.TestRow = cTestRows[iIndex];
                    oTestParam.GridRow = cGridRows[iIndex];
                    iIndex++;
                }
            }
        }

        /// <summary>
        /// Map one TestRow to another
        /// </summary>
        /// <param name="oSource"></param>
        /// <param name="oDestination"></param>
        private void MapResults(OverallTest oSource, OverallTest oDestination)
        {
            oDestination.mA = oSource.mA;
            oDestination.Watts = oSource.Watts;
            oDestination.Pfm = oSource.Pfm;
            oDestination.Pfc = oSource.Pfc;
            oDestination.MeasuredCapacitance = oSource.MeasuredCapacitance;
            oDestination.CorrectionFactor = oSource.CorrectionFactor;
        }

        /// <summary>
        /// Determine if all the bushing tests are done based
        /// on the apparatus type HV, LV or TV.
        /// Verify that the bushing tests have readings for mA.
        /// Determine if the number of bushing counts from the bushing nameplates 
        /// match the number of bushings that have bushing tests (each bushing has 
        /// one or more bushing tests).
        /// </summary>
        /// <returns></returns>
        private bool BushingTestsDone(TransformerNameplate oNP, EBushingVoltage eVoltage)
        {
            // Determine the number of bushings in the nameplate
            WindingDetails oWindingDetails = null;
            switch (eVoltage)
            {
                case EBushingVoltage.High:
                    oWindingDetails = oNP.HVWindingDetails;
                    break;
                case EBushingVoltage.Low:
                    oWindingDetails = oNP.LVWindingDetails;
                    break;
                case EBushingVoltage.Tertiary:
                    oWindingDetails = oNP.TVWindingDetails;
                    break;
            }

            if (oWindingDetails == null)
            {
                return false;
            }

            // This nameplate bushing count is the number of distinct bushings that must have a
            // test.
            int iStation1BushingCnt = oWindingDetails.GetBushingCount();

            // Add the bushing id to the bushing group list if the bushing has valid measurement

            List<Guid> oBushingIdList = new List<Guid>();
            foreach (M7BushingTestGroup oM7Group in m_oModel.CurrentSessionApparatus.M7BushingTests)
            {
                foreach (BushingTestItem oTestItem in oM7Group.BushingTestItems)
                {
                    // A bushing counts as tested once any of its UST items has an mA reading.
                    // Watts and capacitance are not required here, although they are required when
                    // subtracting.
                    if (oTestItem.Insulation.Equals(EBushingInsulation.UST) &&
                        (oTestItem.mA != Double.MinValue) &&
                        (isCorrectVoltage(eVoltage, oM7Group.BushingId)))
                    {
                        Guid oBushingId = oM7Group.BushingId;
                        // A bushing with several test items is counted only once.
                        if (!oBushingIdList.Contains(oBushingId))
                        {
                            oBushingIdList.Add(oBushingId);
                        }
                    }
                }
            }

            // When the nameplate reports zero bushings, this is always true.
            return (oBushingIdList.Count >= iStation1BushingCnt);
        }

        private ECircuitDescription GetCircuitDescription(Int32 iRow)
        {
            ECircuitDescription eCircuit = ECircuitDescription.UnGrounded;
            // Rows beyond the circuit table default to UnGrounded.
            if (iRow < m_eTestRowCircuits.Length)
            {
                eCircuit = m_eTestRowCircuits[iRow];
            }
            return (eCircuit);
        }

        /// <summary>
        /// Check to find if a value is in the list/array
        /// </summary>
        /// <param name="cRows"></param>
        /// <param name="iRow"></param>
        /// <returns></returns>
        private bool ContainsRow(Int32[] cRows, Int32 iRow)
        {
            bool bContains = false;

            // Linear scan, so duplicates do not matter and an empty array returns false.
            foreach (Int32 iTestRow in cRows)
            {
                if (iTestRow == iRow)
                {
                    bContains = true;
                    break;
                }
            }

            return (bContains);
        }
    }
}
