namespace Obsaro.ObsaroTestAssistant.Test
{ 
	using System;
	using System.Collections.Generic;
	using Obsaro.ObsaroTestAssistant.LocalizedStrings;
	using Obsaro.ObsaroTestAssistant.UI;
	using Obsaro.SFRA6DataModel;
	using Obsaro.DtaCommon;
	using System.Windows.Forms;

	#region class ExternalReferenceTestPlan

	/// <summary>
	/// Represents the data and methods pertaining to performing external reference test plan.
	/// </summary>
	public class ExternalReferenceTestPlan : BaseTestPlan
	{

		#region Public Methods

		private Obsaro.SFRA6DataModel.ExtRefTest m_oExtRefTest;
		private const double MinimumMilliAmps = 0.200;

		/// <summary>
		/// Contructor that inits our model and the data.
		/// </summary>
        /// <param name="oModel"></param>
        /// <param name="oTest"></param>
		public ExternalReferenceTestPlan(Obsaro.SFRA6DataModel.DataModel oModel, 
			Obsaro.SFRA6DataModel.ExtRefTest oTest)
		{
			this.Model = oModel;
			this.m_oExtRefTest = oTest;
		}

		#endregion

		#region Get External Reference Test Plan

		/// <summary>
		/// Test Sequencer method that runs through a set of Excitation test, 
		/// while proccessing a set of effective parameters.
		/// </summary>
		public bool TestSequencer(int iSelectedGridRow, int iTestIdx, int iResultsIdx)
		{
			// Construct the new external ref test parameter array that will be passed to the dialog.
			Obsaro.DtaInstrument.ExternalReferenceTestParameters[] odExtRefTestParams = 
				new Obsaro.DtaInstrument.ExternalReferenceTestParameters[1];
			Obsaro.SFRA6DataModel.ExtRefTestBase oExtRefTestBase = m_oExtRefTest.ExtRefTestBase[iTestIdx];
			EExtRefTestType eExtRefTestType = oExtRefTestBase.ExtRefTestResults[iResultsIdx].ExtRefTestType;

			//*****************************************************************
			// Only display "Reminder" dialog if not using manual data entry.
			if (!ConfigurationParams.ManualDataEntry)
			{
				string sReminder = string.Empty;

				switch (eExtRefTestType)
				{
					// If we are running the Power Source test and voltage connection at power source and measurement tap, 
					// then request to reverse power source connection.
					case EExtRefTestType.Reverse:
						{
							sReminder = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.ExtRef_ReversePowerSource;
							break;
						}
					// If we are running measurement tap tests and voltage connection at power source and measurement tap, 
					// then request to remove the direct connection between high and guard.
					case EExtRefTestType.NormalCorrection:
					case EExtRefTestType.ReverseCorrection:
						{
							sReminder = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.ExtRef_RemoveHighVoltageConnection;
							break;
						}
					default:
						break;
				}

				// An empty reminder means this test type needs no rewiring prompt. Cancel, which
				// is the default button, aborts the test without touching the results.
				if ((sReminder.Length > 0) &&
					(System.Windows.Forms.MessageBox.Show(sReminder, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.ExtRef_ExternalReferenceTest,
					MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Cancel))
				{
					return false;
				}
			}
			//*****************************************************************
			
			string sTestType = Dta7DataModelLib.Localizer.EnumString(typeof(EExtRefTestType), eExtRefTestType);

			// construct line and name for progress label
			string progressLabelText = SR.TestProgress_ExtTestLineAndName(iTestIdx + 1, sTestType);

			// Parameter settings specified by the DataManager
			odExtRefTestParams[0] = new Obsaro.DtaInstrument.ExternalReferenceTestParameters(
				progressLabelText,
				oExtRefTestBase.MaxTestkV,
				oExtRefTestBase.ReferenceCapacitance,
				oExtRefTestBase.ReferencePowerFactor,
				oExtRefTestBase.ReferenceResistance,
				ConvertCurrentAttenuation(oExtRefTestBase.CurrentAttenuation),
				ConvertReferenceType(oExtRefTestBase.ExtReferenceType),
				oExtRefTestBase.TestMode);

            odExtRefTestParams[0].GridRow = iSelectedGridRow;
            odExtRefTestParams[0].TestRow = iResultsIdx;

            Obsaro.DtaInstrument.ExternalReferenceTestResults[] odExtRefTestResults = 
				new Obsaro.DtaInstrument.ExternalReferenceTestResults[1];
			odExtRefTestResults[0]= new Obsaro.DtaInstrument.ExternalReferenceTestResults();

			List<GridRowList> oExtRefGridRowList = 
				SetupExtRefDisplayLabels(odExtRefTestParams);

			DialogResult dr = DialogResult.None;
			int iNumberOfTestsTested = 0;
			if (ConfigurationParams.ManualDataEntry)
			{
				using (ManualExtReferenceDialog oManualExtRefDlg = 
						   new ManualExtReferenceDialog(odExtRefTestParams, odExtRefTestResults, 
							   oExtRefTestBase.ExtRefTestResults[iResultsIdx]))
				{
					dr = oManualExtRefDlg.ShowDialog();
					// Manual entry counts every parameter row as tested. Instrument runs report
					// their own count, and it is only read when the run ended with OK.
					iNumberOfTestsTested = odExtRefTestParams.Length;
				}
			}
			else
			{
				Obsaro.DtaInstrument.MInstrument oDtaMInstrument = DTAInstrument.SelectedInstrument;
				Obsaro.DtaInstrument.ConfigurationParameters oConfigurationParameters = this.ConfigurationParams;

				using (ExternalReferenceTestProgress oExternalReferenceTestProgress = 
						   new ExternalReferenceTestProgress(
							   oDtaMInstrument, 
							   oConfigurationParameters, 
							   odExtRefTestParams, 
							   odExtRefTestResults, 
							   oExtRefGridRowList))
				{
					dr = oExternalReferenceTestProgress.ShowDialog(DtaDispatcher.DtaMainForm);
					if (dr == DialogResult.OK)
					{
						iNumberOfTestsTested = oExternalReferenceTestProgress.NumberOfRowsTested;
					}
				}
			}

			// if the user cancelled or there was 0 number of tests tested
			// then get out.
			if ((dr != DialogResult.OK) || (iNumberOfTestsTested == 0))
			{
				return false;
			}

			// Calculate the external reference results and return these results to the passed in results array.
			this.CalculateResults(oExtRefTestBase, iResultsIdx, odExtRefTestResults[0]);

			this.DoPostProcessing(oExtRefTestBase);

			return true;
		}

		/// <summary>
		/// Convert the eCurrentAttenuation to the an integer 
		/// representing the attenuation value for the INTERPHASE math engine.
		/// Example: Atten1 converts to 1, Atten10 to 10, Atten100 to 100, Atten1000 to 1000.
		/// </summary>
        /// <param name="eCurrentAttenuation"></param>
		/// <returns></returns>
		private int ConvertCurrentAttenuation(ECurrentAttenuation eCurrentAttenuation)
		{
			// Any unlisted attenuation value falls back to 1.
			int iCurrentAttenuation = 1;
			switch (eCurrentAttenuation)
			{
				case ECurrentAttenuation.x1:
					iCurrentAttenuation = 1;
					break;
				case ECurrentAttenuation.x10:
					iCurrentAttenuation = 10;
					break;
				case ECurrentAttenuation.x100:
					iCurrentAttenuation = 100;
					break;
				case ECurrentAttenuation.x1000:
					iCurrentAttenuation = 1000;
					break;
				default:
					break;
			}
			return iCurrentAttenuation;
		}

		/// <summary>
		/// Convert the eExtReferenceType to an int representing
		/// the reference type for the INTERPHASE math engine.
		/// </summary>
        /// <param name="eExtReferenceType"></param>
		/// <returns></returns>
		private int ConvertReferenceType(EExtReferenceType eExtReferenceType)
		{
			// Any reference type other than the two listed maps to 1.
			int iReferenceType = 1;

			switch(eExtReferenceType)
			{
				case EExtReferenceType.eClass: 
					iReferenceType = 1;
					break;
				case EExtReferenceType.eCvoltZeroVolts:
					iReferenceType = 0;
					break;
				default:
					break;
			}
			return iReferenceType;
		}

		/// <summary>
		/// Builds one display row group for each parameter entry, giving the circuit, the test type
		/// label and the maximum kV.
		/// </summary>
		private List<GridRowList> SetupExtRefDisplayLabels(Obsaro.DtaInstrument.ExternalReferenceTestParameters[] cExtRefTestParams)
		{
			List<GridRowList> oReturnTable = new List<GridRowList>();
			
			foreach (Obsaro.DtaInstrument.ExternalReferenceTestParameters p in cExtRefTestParams)
			{
				GridRowList oRow = new GridRowList();
				oRow.AddRow(SR.TestPlanLabel_Circuit, 
						Dta7DataModelLib.Localizer.EnumString(typeof(Obsaro.DtaCommon.ECircuitDescription), p.CircuitDescription));
				oRow.AddRow(SR.TestPlanLabel_TestType, SR.TestPlan_LineSyncExternalSource);
				oRow.AddRow(SR.TestPlanLabel_MaxVoltage, string.Format(SR.TestPlanValue_MaxVoltagekV, p.MaxKVolts));

				oReturnTable.Add(oRow);	
			}	

			return oReturnTable;
		}
		#endregion

		#region Recalculate Results

		public void RecalculateResults(int iTestIdx, int iResultsIdx)
		{
			ExtRefTestBase oExtRefTestBase = this.m_oExtRefTest.ExtRefTestBase[iTestIdx];
			ExtRefResultsFields oExtRefResultsFields = oExtRefTestBase.ExtRefTestResults[iResultsIdx];

			// Make sure the correction factor has a value.
			if ((oExtRefResultsFields.CorrectionFactor == double.MinValue) ||
				(oExtRefResultsFields.CorrectionFactor == 0))
			{
				oExtRefResultsFields.CorrectionFactor = 1.0;
			}

			// Make sure we should be evaluating this test.
			bool bEvaluateTest = false;

			switch (oExtRefResultsFields.ExtRefTestType)
			{
				// Incoming Source Winding Normal Test
				// WYE/Wye transformer(in-phase), WYE/Wye grounding transformer(in-phase), WYE/Wye transformer(out-of-phase),
				// WYE / Wye grounding transformer(out - of - phase), Wye / Closed Delta (in-phase),
				// Wye / Closed Delta (out-of-phase), Closed Wye (full) / Delta (in-phase), Closed Wye(full) / Closed Delta (in-phase),
				//Closed Wye(full) / Closed Delta (out-of-phase), Delta / Closed Wye / Closed Delta (in-phase),
				case EExtRefTestType.Normal:
				case EExtRefTestType.Reverse:
					bEvaluateTest = true;
					break;
				// Measurement Tap Low to High w or w/o Guard test
				case EExtRefTestType.NormalCorrection:
				case EExtRefTestType.ReverseCorrection:
					// Combined Power Source Extension
					// Closed Wye(extension) / Delta or Wye / Closed Delta (in-phase)
					// Closed Wye(extension) / Closed Delta (in-phase)
					if ((oExtRefTestBase.TestMode == Obsaro.DtaCommon.ECircuitDescription.TestMode10) ||
						(oExtRefTestBase.TestMode == Obsaro.DtaCommon.ECircuitDescription.TestMode11))
					{
						bEvaluateTest = true;
					}
					break;
				default:
					break;
			}

			// Calculate the combined results and corrected results for the type of test was performed.
			if (!bEvaluateTest)
			{
				return;
			}

			// Make sure we have results.
			if (oExtRefResultsFields.HasResults() == false)
			{
				return;
			}

			// Create a new test results object.
			Obsaro.DtaInstrument.ExternalReferenceTestResults oExtRefTestResults = 
				new Obsaro.DtaInstrument.ExternalReferenceTestResults();
			oExtRefTestResults.Capacitance = oExtRefResultsFields.MeasuredCapacitance;
			oExtRefTestResults.DateTested_UTC = oExtRefResultsFields.DateTested_UTC;
			oExtRefTestResults.CircuitDescription = oExtRefResultsFields.TestCircuitDescription;
			oExtRefTestResults.Inductance = oExtRefResultsFields.Inductance;
			oExtRefTestResults.kVoltsMeasured1 = oExtRefResultsFields.TestkV;
			oExtRefTestResults.MilliAmpsMeasured1 = oExtRefResultsFields.mA;
			oExtRefTestResults.PowerFactor = oExtRefResultsFields.Pfm;
			oExtRefTestResults.Watts = oExtRefResultsFields.Watts;
			oExtRefTestResults.DissFactor = oExtRefResultsFields.DissFactor;
			oExtRefTestResults.Status = Obsaro.DtaInstrument.TEST_STATUS.TEST_OK;

			// Recalculate the results.
			this.CalculateResults(oExtRefTestBase, iResultsIdx, oExtRefTestResults);

			// Recalculate combined and corrected results.
			this.DoPostProcessing(oExtRefTestBase);
		}

		#endregion

		#region Calculate Results

		/// <summary>
		/// Method that takes a set of test results and calculates and then
		/// stores the external reference results.
		/// </summary>
        /// <param name="oExtRefTestBase"></param>
        /// <param name="iResultsIdx"></param>
        /// <param name="oTestResults"></param>
		private void CalculateResults(Obsaro.SFRA6DataModel.ExtRefTestBase oExtRefTestBase, 
			int iResultsIdx, 
			Obsaro.DtaInstrument.ExternalReferenceTestResults oTestResults)
		{
			if (oTestResults.Status == Obsaro.DtaInstrument.TEST_STATUS.TEST_OK)
			{
				// Only TEST_OK results are processed. Any other status leaves the record
				// untouched.
				Obsaro.SFRA6DataModel.DtaSession oSession = this.Model.CurrentDtaSession;
				ExtRefResultsFields oExtRefResultsFields = oExtRefTestBase.ExtRefTestResults[iResultsIdx];
				
				// pf defaults
				double dCorrectionFactor = 1.0;
				double dPowerFactorMeasured = oTestResults.PowerFactor;
				double dPowerFactorCalculated = double.MinValue;
				
				CalculateExtRefPowerFactor(
					dCorrectionFactor,
					oTestResults.MilliAmpsMeasured1,
					ref dPowerFactorMeasured,
					ref dPowerFactorCalculated);

				this.UpdateCorrectedExternalReferenceResults(
					oExtRefResultsFields,
					oTestResults,
					dPowerFactorMeasured,
					dPowerFactorCalculated,
					dCorrectionFactor);

			}
		}

		//===============================================================================
		/// <summary>
		///	Examine the External Reference results, we should have an angle to create a qc value.
		///	
		///	This method is to comply with PTS Document from 232090 through 5.3.1.3.2
		///	
		///	If mA is less than 0.2 we should not creat a result.
		///	Measured pf cannot be greater than 110% per the PTS-Document.
		///	Calculated pf cannot be greater than 110% per the PTS-Document.
		/// </summary>
		//===============================================================================
		private void CalculateExtRefPowerFactor(
			double dCorrectionFactor,
			double dMilliAmps,
			ref double dPowerFactorMeasured,
			ref double dPowerFactorCalculated)
		{
			// Currents below 0.200 mA, or a measured power factor outside plus or minus 110
			// percent, invalidate both outputs. double.MinValue is the no-result marker that the
			// combining code checks for.
			if((dMilliAmps < MinimumMilliAmps) ||
				(!IsPowerFactorInRange(
                dPowerFactorMeasured,
                EExtRefLossFactorUnits.Percent)))
			{
				dPowerFactorMeasured = double.MinValue;
				dPowerFactorCalculated = double.MinValue;
				return;
			}
			
			// The caller always passes 1.0 as the factor, so the calculated value equals the
			// measured one. It is range checked again anyway so that a different factor is also
			// covered.
			dPowerFactorCalculated = dPowerFactorMeasured * dCorrectionFactor;
			if(!IsPowerFactorInRange(
				dPowerFactorCalculated,
				EExtRefLossFactorUnits.Percent))
			{
				dPowerFactorCalculated = double.MinValue;
			}
			
		}

		//================================================
		/// <summary>
		/// Methos exposed to A and R combining and correcting.
		/// Also used to correct the results after a manual
		/// data entry update.
		/// </summary>
        /// <param name="oExtRefTestBase"></param>
		//================================================
        public void DoPostProcessing(ExtRefTestBase oExtRefTestBase)
        {
			// Combine the results.
			this.CombineResults(oExtRefTestBase);

			// Correct the results.
			this.CorrectResults(oExtRefTestBase);
		}

		/// <summary>
		/// Combine the High and Low H1-X0 or H1-X1 results into a new set of combined results.
		/// </summary>
        /// <param name="oExtRefTestBase"></param>
		private void CombineResults(ExtRefTestBase oExtRefTestBase)
		{
			// Make sure we have both high and low results.
			ExtRefResultsFields oHighFields = oExtRefTestBase.GetExtRefResultsRecord(EExtRefTestType.Normal);
			ExtRefResultsFields oLowFields = oExtRefTestBase.GetExtRefResultsRecord(EExtRefTestType.Reverse);
			if ((oHighFields.HasResults() == false) || 
				(oLowFields.HasResults() == false))
			{
				return;
			}

			// Grab the Combined results record to store our results.
			ExtRefResultsFields oCombinedFields =
				oExtRefTestBase.GetExtRefResultsRecord(EExtRefTestType.Combined);

			// Calculate the test kV.
			oCombinedFields.TestkV = (oHighFields.TestkV + oLowFields.TestkV) / 2.0d;

			// Calculate the mA.
			oCombinedFields.mA = (oHighFields.mA + oLowFields.mA) / 2.0d;

			// Calculate the Capacitance.
			oCombinedFields.MeasuredCapacitance = (oHighFields.MeasuredCapacitance + oLowFields.MeasuredCapacitance) / 2.0d;

			// Calculate the Inductance.
			oCombinedFields.Inductance = (oHighFields.Inductance + oLowFields.Inductance) / 2.0d;

			// Calculate the Watts.
			double lWatts = oHighFields.Watts;
			double uWatts = oLowFields.Watts;
			double hPF = oHighFields.Pfm;
			double lPF = oLowFields.Pfm;
			// Make sure both watts results have been calculated w/o reference to the reference PF.
			if (hPF != double.MinValue && hPF < 0 && lWatts > 0)
				lWatts *= -1;
			if (lPF != double.MinValue && lPF < 0 && uWatts > 0)
				uWatts *= -1;
			oCombinedFields.Watts = (lWatts + uWatts) / 2.0d;

			// Calculate the Pf uncorrected.
			if ((oCombinedFields.TestkV == 0.0) || (oCombinedFields.mA == 0.0))
			{
				// Neither the H1-X0 or H1-X1 test had a valid current, 
				// so the power factor is invalid.
				oCombinedFields.Pfm = this.GetPfLimit(oCombinedFields.Watts < 0);
			}
			else
			{
				// Calculate the power factor.
				double dPowerFactor = (100.0 * (oCombinedFields.Watts / (oCombinedFields.TestkV * oCombinedFields.mA)));
				oCombinedFields.Pfm = this.PowerFactorRangeCheck(dPowerFactor);
			}

			// Get the corrected power factor.
			oCombinedFields.CorrectionFactor = oHighFields.CorrectionFactor;
			if ((oCombinedFields.CorrectionFactor == double.MinValue) ||
				(oCombinedFields.CorrectionFactor == 0))
			{
				oCombinedFields.CorrectionFactor = 1.0;
			}
			oCombinedFields.Pfc = (oCombinedFields.Pfm == double.MinValue) ? double.MinValue : oCombinedFields.CorrectionFactor * oCombinedFields.Pfm;
		}

		/// <summary>
		/// Corrects the results if the use has valid results let.
		/// </summary>
        /// <param name="oExtRefTestBase"></param>
		private void CorrectResults(ExtRefTestBase oExtRefTestBase)
		{
			bool bHasHighResults = oExtRefTestBase.GetExtRefResultsRecord(EExtRefTestType.Normal).HasResults();
			bool bHasLowResults = oExtRefTestBase.GetExtRefResultsRecord(EExtRefTestType.Reverse).HasResults();
			bool bHasLTHResults = oExtRefTestBase.GetExtRefResultsRecord(EExtRefTestType.NormalCorrection).HasResults();
			bool bHasLTHGResults = oExtRefTestBase.GetExtRefResultsRecord(EExtRefTestType.ReverseCorrection).HasResults();
			
			// Are all four result sets available?
			if (bHasHighResults && bHasLowResults && bHasLTHResults && bHasLTHGResults)
			{
				this.CorrectCombinedResults(oExtRefTestBase);
			}
			else if (bHasHighResults && bHasLTHResults)
			{
				this.CorrectResults(oExtRefTestBase, EExtRefTestType.Normal);
			}
			else if (bHasLowResults && bHasLTHGResults)
			{
				this.CorrectResults(oExtRefTestBase, EExtRefTestType.Reverse);
			}
		}

        /// <summary>
		/// Corrects the results for H1-X0 or H1-X1.
		/// </summary>
        /// <param name="oExtRefTestBase"></param>
        /// <param name="eExtRefTestType"></param>
		private void CorrectResults(ExtRefTestBase oExtRefTestBase, 
			EExtRefTestType eExtRefTestType)
		{
			// Grab the two results records for the test (H or L and LH or LHG).
			ExtRefResultsFields oHorLFields = 
				oExtRefTestBase.GetExtRefResultsRecord(eExtRefTestType);
			ExtRefResultsFields oCorrectedFields = 
				oExtRefTestBase.GetExtRefResultsRecord(EExtRefTestType.Corrected);
			ExtRefResultsFields oLTHorLTHGFields;
			if (eExtRefTestType == EExtRefTestType.Normal)
			{
				oLTHorLTHGFields = 
					oExtRefTestBase.GetExtRefResultsRecord(EExtRefTestType.NormalCorrection);
			}
			else if (eExtRefTestType == EExtRefTestType.Reverse)
			{
				oLTHorLTHGFields =
					oExtRefTestBase.GetExtRefResultsRecord(EExtRefTestType.ReverseCorrection);
			}
			else
			{
				return;
			}

			// Set up the testkV.
			double dTesetkV1 = oHorLFields.TestkV;
			double dTestkV2 = oLTHorLTHGFields.TestkV;
			double dTestkV = dTesetkV1;
			oCorrectedFields.TestkV = dTestkV;

			// Calculate the ratio we will use for setting up the mA.
			double dRatioOfVoltages = dTesetkV1 == 0.0 ? 0.0 : dTestkV2 / dTesetkV1;

			// Set the mA.
			double dmA1 = oHorLFields.mA;
			double dmA2 = oLTHorLTHGFields.mA;
			double dmA = 0.0;
			if (dRatioOfVoltages != 0)
			{
				// Scales the second test's current back to the first test's voltage before
				// subtracting it. Example: mA1 = 5.0, mA2 = 1.0, kV1 = 10, kV2 = 2 gives a ratio
				// of 0.2 and 5.0 - 1.0 / 0.2 = 0.0.
				dmA = dmA1 - (dmA2 / dRatioOfVoltages);
			}
			oCorrectedFields.mA = dmA;

			// Set the Capacitance.
			double dCap1 = oHorLFields.MeasuredCapacitance;
			double dCap2 = oLTHorLTHGFields.MeasuredCapacitance;
			double dCap = dCap1 - dCap2;
			oCorrectedFields.MeasuredCapacitance = dCap;

			// Set the Inductance.
			oCorrectedFields.Inductance = oHorLFields.Inductance - oLTHorLTHGFields.Inductance;

			// Set the Watts.
			double dWatts1 = oHorLFields.Watts;
			double dWatts2 = oLTHorLTHGFields.Watts;
			double dCorrectedWatts = 0.0d;
			double pf1 = oHorLFields.Pfm;
			double pf2 = oLTHorLTHGFields.Pfm;
			// Make sure both watts results have been calculated w/o reference to the reference PF.
			if (pf1 != double.MinValue && pf1 < 0 && dWatts1 > 0)
				dWatts1 *= -1;
			if (pf2 != double.MinValue && pf2 < 0 && dWatts2 > 0)
				dWatts2 *= -1;
			if (dRatioOfVoltages != 0)
			{
				// Subtracts the second test's watts scaled by the square of the voltage ratio,
				// since power scales with voltage squared. Example: W1 = 2.0, W2 = 0.8, kV1 = 10,
				// kV2 = 2 gives a ratio of 0.2 and 2.0 - 0.8 / 0.04 = -18.0. If the ratio is zero,
				// the watts stay 0.0.
				dCorrectedWatts = dWatts1 - dWatts2 / (dRatioOfVoltages * dRatioOfVoltages);
			}
			oCorrectedFields.Watts = dCorrectedWatts;
			
			// Set Uncorrected power factor.
			double dPowerFactorM = 0.0;
			// A zero kV or zero corrected mA gives no usable quotient, so Pfm is pinned to the
			// unit limit on the side matching the sign of the corrected watts.
			if ((dTestkV == 0.0) || (dmA == 0.0))
			{
				dPowerFactorM = this.GetPfLimit(dCorrectedWatts < 0);
			}
			else
			{
				if ((dCap != 0.0))
				{
					// The uncorrected power factor is weighted by capacitance: (pf1 * C1 - pf2 *
					// C2) / (C1 - C2). Example: pf1 = 0.5, C1 = 1000, pf2 = 0.3, C2 = 200 gives
					// (500 - 60) / 800 = 0.55. When the capacitances cancel to zero, Pfm stays
					// 0.0. This result is not range checked.
					dPowerFactorM = ((pf1 * dCap1) - (pf2 * dCap2)) / dCap;
				}
			}
			oCorrectedFields.Pfm = dPowerFactorM;

			// Get Corrected power factor.
			double dCorrectionFactor = oHorLFields.CorrectionFactor;
			if ((dCorrectionFactor == double.MinValue) ||
				(dCorrectionFactor == 0))
			{
				dCorrectionFactor = 1.0;
			}
			oCorrectedFields.CorrectionFactor = dCorrectionFactor;
			oCorrectedFields.Pfc = dPowerFactorM * dCorrectionFactor;
		}

		/// <summary>
		/// Correct H1-X0 and H1-X1 results if results are available.
		/// </summary>
        /// <param name="oExtRefTestBase"></param>
		private void CorrectCombinedResults(ExtRefTestBase oExtRefTestBase)
		{
			// Grab the result records.
			ExtRefResultsFields oHFields = 
				oExtRefTestBase.GetExtRefResultsRecord(EExtRefTestType.Normal);
			ExtRefResultsFields oL0Fields =
				oExtRefTestBase.GetExtRefResultsRecord(EExtRefTestType.Reverse);
			ExtRefResultsFields oLTHFields =
				oExtRefTestBase.GetExtRefResultsRecord(EExtRefTestType.NormalCorrection);
			ExtRefResultsFields oLTHGFields = 
				oExtRefTestBase.GetExtRefResultsRecord(EExtRefTestType.ReverseCorrection);
			ExtRefResultsFields oCorrected = 
				oExtRefTestBase.GetExtRefResultsRecord(EExtRefTestType.Corrected);

			// Do the Low Voltages First because that is what the high voltages will be calculated off of.
			double dLowTestkV = (oHFields.TestkV + oL0Fields.TestkV) / 2.0;
			double dHighTestkV = (oLTHFields.TestkV + oLTHGFields.TestkV) / 2.0;
			double dRatioOfVoltages = 0.0;
			if (dLowTestkV != 0.0)
			{
				dRatioOfVoltages = dHighTestkV / dLowTestkV;
			}
			double dTestkV = dLowTestkV;
			oCorrected.TestkV = dTestkV;
			
			// Set the mA.
			double dmAL = (oHFields.mA + oL0Fields.mA) / 2.0;
			double dmAH = (oLTHFields.mA + oLTHGFields.mA) / 2.0;
			double dmA = 0.0;
			if (dRatioOfVoltages != 0.0)
			{
				dmA = dmAL - (dmAH / dRatioOfVoltages);
			}
			oCorrected.mA = dmA;

			// Set the Capacitance.
			double dCapL = (oHFields.MeasuredCapacitance + oL0Fields.MeasuredCapacitance) / 2.0;
			double dCapH = (oLTHFields.MeasuredCapacitance + oLTHGFields.MeasuredCapacitance) / 2.0;
			double dCap = dCapL - dCapH;
			oCorrected.MeasuredCapacitance = dCap;

			// Set the Inductance.
			double dIndL = (oHFields.Inductance + oL0Fields.Inductance) / 2.0;
			double dIndH = (oLTHFields.Inductance + oLTHGFields.Inductance) / 2.0;
			double dInd = dIndL - dIndH;
			oCorrected.Inductance = dInd;

			// Set the watts.
			double dWL0 = oHFields.Watts;
			double dWL0G = oL0Fields.Watts;
			double dWLTH = oLTHFields.Watts;
			double dWLTHG = oLTHGFields.Watts;
			double dCorrectedWatts = 0.0d;
			double pfL0 = oHFields.Pfm;
			double pfL0G = oL0Fields.Pfm;
			double pfLTH = oLTHFields.Pfm;
			double pfLTHG = oLTHGFields.Pfm;
			double dPowerFactorM = 0.0;
			// Make sure both watts results have been calculated w/o reference to the reference PF.
			if (pfL0 != double.MinValue && pfL0 < 0 && dWL0 > 0)
				dWL0 *= -1;
			if (pfL0G != double.MinValue && pfL0G < 0 && dWL0G > 0)
				dWL0G *= -1;
			if (pfLTH != double.MinValue && pfLTH < 0 && dWLTH > 0)
				dWLTH *= -1;
			if (pfLTHG != double.MinValue && pfLTHG < 0 && dWLTHG > 0)
				dWLTHG *= -1;
			if (dRatioOfVoltages != 0.0)
			{
				double dCorrectedLow = (dWL0 + dWL0G) / 2.0;
				double dCorrectedHigh = (dWLTH + dWLTHG) / 2.0;
				// Same voltage-squared scaling as the single-pair correction, applied to the
				// averaged low and averaged high watts.
				dCorrectedWatts = dCorrectedLow - dCorrectedHigh / (dRatioOfVoltages * dRatioOfVoltages);
			}
			oCorrected.Watts = dCorrectedWatts;

			// Set uncorrected power factor.
			if ((dTestkV == 0.0) || (dmA == 0.0))
			{
				dPowerFactorM = this.GetPfLimit(dCorrectedWatts < 0);
			}
			else
			{
				if ((dCap != 0.0))
				{
					double dPowerFactor_MH, dPowerFactor_MHG;
					dPowerFactor_MH = dPowerFactor_MHG = 0.0;
					// A zero average current or kV would divide by zero. The pair power factors
					// then stay 0.0 and feed the capacitance weighting as zeros.
					if (dmAL != 0.0 && dmAH != 0.0 && dLowTestkV != 0.0 && dHighTestkV != 0.0)
					{
						// calculate the averaged power factors of the low and high voltage test pairs
						double dPowerFactor_ML = 100.0 * ((dWL0 + dWL0G) / 2.0) / (dmAL * dLowTestkV);
						double dPowerFactor_MLG = 100.0 * ((dWLTH + dWLTHG) / 2.0) / (dmAH * dHighTestkV);

						// A value outside plus or minus 110 percent comes back as double.MinValue,
						// and that sentinel then marks the weighted result as no result.
						dPowerFactor_MH = this.PowerFactorRangeCheck(dPowerFactor_ML);
						dPowerFactor_MHG = this.PowerFactorRangeCheck(dPowerFactor_MLG);
					}
					if (dCap != 0.0)
					{
						if ((dPowerFactor_MH == double.MinValue) || (dPowerFactor_MHG == double.MinValue))
						{
							dPowerFactorM = double.MinValue;
						}
						else
						{
							dPowerFactorM = ((dPowerFactor_MH * dCapL) - (dPowerFactor_MHG * dCapH)) / dCap;
						}
					}
				}
			}
			oCorrected.Pfm = dPowerFactorM;

			// Get the corrected power factor.
			double dCorrectionFactor = oHFields.CorrectionFactor;
			if ((dCorrectionFactor == double.MinValue) ||
				(dCorrectionFactor == 0))
			{
				dCorrectionFactor = 1.0;
			}
			oCorrected.CorrectionFactor = dCorrectionFactor;
			oCorrected.Pfc = (dPowerFactorM == double.MinValue) ? double.MinValue : dPowerFactorM * dCorrectionFactor;
		}

		/// <summary>
		/// Get the Power factor limit in percent
		/// </summary>
        /// <param name="bMin"></param>
		/// <returns></returns>
		private double GetPfLimit(bool bMin)
		{
			double dMin = 0.0;
			double dMax = 0.0;
			GetMinMaxPF(ref dMin, ref dMax, EExtRefLossFactorUnits.Percent);

			if (bMin)
			{
				return dMin;
			}
			else
			{
				return dMax;
			}
		}

		/// <summary>
		///	Range test of external reference power factor according to PTS-Document.
		/// </summary>
        /// <param name="dPercent"></param>
		/// <returns></returns>
		private double PowerFactorRangeCheck(double dPercent)
		{
			// A value outside plus or minus 110 percent becomes double.MinValue. That is below any
			// limit, so later range tests reject it.
			if (dPercent > 110.0 || dPercent < -110.0)
			{
				return double.MinValue;
			}
			return dPercent;
		}

		/// <summary>
		/// returns true if the loss factor is within range.
		/// </summary>
        /// <param name="dLossFactor"></param>
		/// <returns></returns>
		public static bool IsLossFactorValid(double dLossFactor)
		{
			// double.MinValue marks no result and is never valid, whatever the loss factor setting
			// is.
			if(dLossFactor == double.MinValue)
			{
				return false;
			}

			// A loss factor setting other than the two listed gives true without any range check.
			switch(Dta.SessionPreferences.ExtRefLossFactor)
			{
				case EExtRefLossFactor.PowerFactor:
					if (!IsPowerFactorInRange(
                        dLossFactor,
						Dta.SessionPreferences.ExtRefLossFactorUnits))
					{
						//DALET 298
						//Power Factor for External Reference tests are outside of the range -110 to 110%.
						return false;
					}
					break;
				case EExtRefLossFactor.DissipationFactor:
					if (!IsDissFactorInRange(dLossFactor))
					{
						return false;
					}
					break;
			}
			return true;
		}

		/// <summary>
		/// returns true if the Power Factor is in range.
		/// </summary>
        /// <param name="dPowerFactor"></param>
        /// <param name="eExtRefLossFactorUnits"></param>
		/// <returns></returns>
		private static bool IsPowerFactorInRange(double dPowerFactor, EExtRefLossFactorUnits eExtRefLossFactorUnits)
		{
			// Starting both bounds at double.MinValue means a unit that GetMinMaxPF does not list
			// makes every value fail the check.
			double dMax = double.MinValue;
			double dMin = double.MinValue;
			GetMinMaxPF(ref dMin, ref dMax, eExtRefLossFactorUnits);
			return ((dPowerFactor <= dMax) && (dPowerFactor >= dMin));
		}
		
		/// <summary>
		/// returns true if the dissipation factor is in range.
		/// </summary>
        /// <param name="dDissFactor"></param>
		/// <returns></returns>
		private static bool IsDissFactorInRange(double dDissFactor)
		{
			double dMax = double.MinValue;
			double dMin = double.MinValue;
			GetMinMaxDF(ref dMin, ref dMax, Dta.SessionPreferences.ExtRefLossFactorUnits);
			return ((dDissFactor <= dMax) && (dDissFactor >= dMin));
		}

		/// <summary>
		/// returns the minimum and maximum values for the 
		/// given Power Factor units.
		/// </summary>
        /// <param name="dMin"></param>
        /// <param name="dMax"></param>
        /// <param name="eExtRefLossFactorUnits"></param>
		private static void GetMinMaxPF(ref double dMin, ref double dMax, EExtRefLossFactorUnits eExtRefLossFactorUnits)
		{
			switch(eExtRefLossFactorUnits)
			{
				// The same plus or minus 110 percent limit, written in each unit: 1.1 as a
				// decimal, and 1100 in micro units.
				case EExtRefLossFactorUnits.Percent:
					dMin = -110.0;
					dMax = 110.0;
					break;
				case EExtRefLossFactorUnits.Actual:
					dMin = -1.1;
					dMax = 1.1;
					break;
				case EExtRefLossFactorUnits.MW_VAR:
					dMin = -1100.0;
					dMax = 1100.0;
					break;
			}
			return;
		}

		/// <summary>
		/// returns the minimum and maximum values for the 
		/// given Dissipation Factor units.
		/// </summary>
        /// <param name="dMin"></param>
        /// <param name="dMax"></param>
        /// <param name="eExtRefLossFactorUnits"></param>
		private static void GetMinMaxDF(ref double dMin, ref double dMax, EExtRefLossFactorUnits eExtRefLossFactorUnits)
		{
			switch(eExtRefLossFactorUnits)
			{
				// The dissipation factor limits are about nine times wider than the power factor
				// limits in every unit.
				case EExtRefLossFactorUnits.Percent:
					dMin = -999.99;
					dMax = 999.99;
					break;
				case EExtRefLossFactorUnits.Actual:
					dMin = -9.9999;
					dMax = 9.9999;
					break;
				case EExtRefLossFactorUnits.MW_VAR:
					dMin = -9999.9;
					dMax = 9999.9;
					break;
			}
			return;
		}

        #endregion

    }

    #endregion

}
