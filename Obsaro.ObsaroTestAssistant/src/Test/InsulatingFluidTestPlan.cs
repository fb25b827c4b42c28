using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.Preferences;
using Obsaro.Infrastructure;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.util;

namespace Obsaro.ObsaroTestAssistant.Test
{
    /// <summary>
    /// Implements the Insulating Fluid Test Plan
    /// </summary>
    public class InsulatingFluidTestPlan : BaseTestPlan
    {
        /// <summary>
        /// Holds the row passed to the last TestSequencer call; results are written back to it.
        /// </summary>
        private InsulatingFluidTest m_oTest;
        /// <summary>
        /// Loaded lazily on first use and reused afterwards; it stays null if reading fails, so the
        /// read is tried again next time.
        /// </summary>
        private List<TestCoefficients> m_cCoefficientsList;

        #region Public Implementation

        /// <summary>
        /// Plan Constructor
        /// </summary>
        /// <param name="oModel"></param>
        public InsulatingFluidTestPlan(DataModel oModel)
        {
            Model = oModel;
        }

        /// <summary>
        /// This is the starting point for each Insulating Fluid Test test.
        /// </summary>
        /// <param name="iSelectedRows">The List of rows we are going to test. there is only 1 here.
        /// So the list has one integer in it.</param>
        /// <param name="oIFTest">This is the model data row.</param>
        /// <param name="eCircuitDescription">The circuit definition for this test</param>
        /// <param name="iGridRow">the grid row being tested (used in data row naming).</param>
        /// <returns>True if the test ran to completion, false if the test was cancelled
        ///    or otherwise didn't finish and we don't want to update the data object.
        /// </returns>
        public bool TestSequencer(int[] iSelectedRows, InsulatingFluidTest oIFTest,
            ECircuitDescription eCircuitDescription, int iGridRow)
        {
            m_oTest = oIFTest;
            // The arrays are sized from iSelectedRows, but only slot 0 is filled, so the caller
            // must pass exactly one row.
            var cTestParams = new PowerFactorTestParameters[iSelectedRows.Length];
            var cTestResults = SetupPowerFactorTestResults(iSelectedRows.Length);

            cTestParams[0] = SetupPowerFactorTestParams(oIFTest.RequestedTestkV, eCircuitDescription
                                                        , EInstrumentTestMode.Spec
                                                        , Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz60 ? EBaseFrequency.FREQ_60HZ : EBaseFrequency.FREQ_50HZ
                                                        );

            // The range is checked before TestRow and GridRow are set; an early false return
            // leaves them unset, and nothing reads them on that path.
            if (CheckHVRange(cTestParams) == false)
                return false;

            cTestParams[0].TestRow = iSelectedRows[0];
            cTestParams[0].GridRow = iGridRow;
            var cDisplayLabels = SetupStandardDisplayLabels(cTestParams);

            var iDialogResult = DialogResult.None;

            if (ConfigurationParams.ManualDataEntry)
            {
                var oIwcData = new IwcData[cTestResults.Length];
                oIwcData[0] = oIFTest.IwcData;

                // The last flag is false here, unlike the current transformer and ratio plans,
                // which pass true.
                using (var oDlg = new ManualPowerFactorDialog(cTestParams, cTestResults, oIwcData, true, true, false))
                    iDialogResult = oDlg.ShowDialog();
            }
            else
            {
                using (var oDlg = new InsulatingFluidTestProgress(DTAInstrument.SelectedInstrument, ConfigurationParams, cTestParams,
                    cTestResults, cDisplayLabels))
                {
                    iDialogResult = oDlg.ShowDialog(DtaDispatcher.DtaMainForm);
                }
            }

            if (iDialogResult != DialogResult.OK)
                return false;

            // Only slot 0 is copied back, and always into m_oTest, whatever TestRow holds.
            UpdatePowerFactorResults(m_oTest, cTestResults[0]);
            CalculateResults();

            return true;
        }

        #endregion

        #region Base class overrides

        /// <summary>
        /// A private override for the virtual method in the base class. This is called
        ///  after we have executed the test.  It does the following:
        ///
        /// 1.  Determines the temperature correction factor based on the liquid temp,
        ///       using the coefficients read from the coefficients file, and applies it
        ///       to the measured power factor.
        ///</summary>
        protected override void CalculateResults()
        {
            var oValues = m_oModel.CurrentSessionApparatus.InsulatingFluidTests;

            // With no fluid tests on the apparatus there is nothing to correct, and the
            // coefficients file is never read.
            if (oValues == null)
                return;

            foreach (InsulatingFluidTest oSelectedValue in oValues)
            {
                if (oSelectedValue.Pfm != Double.MinValue)
                {
                    // Unlike the current transformer plan, each row gets its own factor from its
                    // own liquid temperature.
                    double dCorrecFact = GetCorrectionFactor(oSelectedValue.LiquidTemp);
                    oSelectedValue.CorrectionFactor = dCorrecFact;
                    oSelectedValue.Pfc = (oSelectedValue.Pfm * dCorrecFact); 
                }
                else
                {
                    oSelectedValue.CorrectionFactor = Double.MinValue;
                    oSelectedValue.Pfc = Double.MinValue;
                }
            }
        }

        #endregion

        private double GetCorrectionFactor(double dTemp)
        {
            // The factor stays 1, leaving Pfc equal to Pfm, when no coefficients can be loaded;
            // the failure is logged.
            double dCorrecFact = 1;
            double dLiquidTemp = dTemp;

            if (m_cCoefficientsList == null)
                m_cCoefficientsList = ReadTestCoefficients("InsulatingFluidCoefficients.xml");

            if (m_cCoefficientsList != null)
                dCorrecFact = CalculateCorrectionFactor.Run(m_cCoefficientsList[0], dLiquidTemp);
            else
                m_oLog.Error("No insulating fluid test coefficients found");

            return dCorrecFact;
        }
    }
}
