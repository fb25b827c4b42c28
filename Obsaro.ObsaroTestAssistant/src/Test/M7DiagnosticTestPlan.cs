/*
 * Runs a GST power-factor diagnostic on the selected rows and writes the results back to them. The
 * measurements come either from the instrument progress dialog or from manual entry. Parameters
 * and results are parallel arrays in selection order, and the voltage range is checked before any
 * dialog opens.
 */
using System.Collections.Generic;
using Obsaro.DtaCommon;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;
using System.Windows.Forms;
using System;
namespace Obsaro.ObsaroTestAssistant.Test
{
   public class M7DiagnosticTestPlan : BaseTestPlan
   {
      public M7DiagnosticTestPlan(DataModel oModel)
      {
         Model = oModel;
      }

      /// <summary>
      /// Entry j of each array belongs to the j-th selected row, and the update loop later reads
      /// the row index back from each parameter's TestRow.
      /// </summary>
      public bool TestSequencer(List<int> cSelectedRows, List<M7DiagnosticTest> cDiagnosticTestRows, List<int> cGridRows)
      {
         PowerFactorTestParameters[] cPFTestParams = new PowerFactorTestParameters[cSelectedRows.Count];
         PowerFactorTestResults[] cPFTestResults = SetupPowerFactorTestResults(cSelectedRows.Count);

         int j = 0;
         foreach (int iTestRow in cSelectedRows)
         {
            cPFTestParams[j++] = SetupPowerFactorTestParams(
               cDiagnosticTestRows[iTestRow].RequestedTestkV,
               cDiagnosticTestRows[iTestRow].M4100CircuitDescription,
               EInstrumentTestMode.GST,
               Dta.SessionPreferences.LineFrequency == Obsaro.Infrastructure.ELineFrequency.Hertz60 ? EBaseFrequency.FREQ_60HZ : EBaseFrequency.FREQ_50HZ);
         }

         // A voltage outside the allowed range stops the sequence before any dialog is shown, and
         // the method returns false.
         if (!CheckHVRange(cPFTestParams))
         {
            return false;
         }

         List<GridRowList> cGridInfo = SetupStandardDisplayLabels(cPFTestParams);

         TestParameters[] diagParams = cPFTestParams;

         SetupRowNumbers(diagParams, cSelectedRows, cGridRows);

         // do the test
         DialogResult oDialogResult = DialogResult.None;
         int numRows = 0;

         // Manual entry passes each row's IwcData in the same order as the parameters. numRows is
         // set to the full result count, but results are applied only if the dialog returns OK.
         if (ConfigurationParams.ManualDataEntry)
         {
            IwcData[] cIwcData = new IwcData[cPFTestResults.Length];
            j = 0;
            foreach (int iTestRow in cSelectedRows)
            {
               cIwcData[j++] = cDiagnosticTestRows[iTestRow].IwcData;
            }

            diagParams = cPFTestParams;
            ManualPowerFactorDialog oForm = new ManualPowerFactorDialog(diagParams, cPFTestResults, cIwcData,
               true /* watts & wattsLoss */,
               true /* current */,
               true /* capacitance */,
               false /* no reactance */);
            oDialogResult = oForm.ShowDialog();
            numRows = cPFTestResults.Length;
            oForm.Dispose();
         }
         else
         {
            PowerFactorTestProgress oTestProgress = new PowerFactorTestProgress(Test.DTAInstrument.SelectedInstrument, ConfigurationParams, cPFTestParams, cPFTestResults, cGridInfo);
            oDialogResult = oTestProgress.ShowDialog(DtaDispatcher.DtaMainForm);
            if (oDialogResult == DialogResult.OK)
            {
               // The instrument dialog reports how many rows it completed, and only those leading
               // results are applied.
               numRows = oTestProgress.NumberOfRowsTested;
            }
            oTestProgress.Dispose();
            oTestProgress = null;
         }

         // if the test was aborted, don't update the results
         if (oDialogResult != DialogResult.OK)
         {
            return false;
         }

         // update the test rows with the results
         for (int i = 0; i < numRows; i++)
         {
            // The arrays are in selection order, so TestRow maps each entry back to its row in
            // cDiagnosticTestRows.
            M7DiagnosticTest oSelectedTestRow = cDiagnosticTestRows[cPFTestParams[i].TestRow];
            UpdatePowerFactorResults(oSelectedTestRow, cPFTestResults[i]);
         }

         CalculateResults();
         return true;
      }

      public void RecalculateResults(List<M7DiagnosticTest> cTestList)
      {
         // prevent user from being asked for temperature when this is called from the results page
         m_bUserAskedForTemperature = true;
         CalculateResults();
      }
   }
}
