using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Windows.Forms;

using Obsaro.SFRA6DataModel;
using Obsaro.Plotting.Model;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
	public class ExcitingCurrentPlotControl : TapChangerByParameterPlotControl
	{
		/// <summary>
		/// Chosen by DetermineBestWattageUnit and turned into the divisor dWattScaleValue in
		/// GetPlotDataModel.
		/// </summary>
		public enum EWattageUnit
		{
			Watt = 0,
			MilliWatt = 1
		}

		#region Public Properties

		/// <summary>
		/// Sets IsVisible of the watts collection on each build; starts false and follows the watts
		/// region's visibility through SignalControl_TraceVisibilityChanged.
		/// </summary>
		public bool DefaultShowLossWattage { get; set; }

		#endregion Public Properties

		#region Private Fields
		/// <summary>
		/// Keys for the two plot item collections, also matched in CreateYAxisLabel and used to
		/// look up the watts plot region.
		/// </summary>
		private const String KEY_AMPS = "mA";
		private const String KEY_WATTS = "Watts";
		#endregion Private Fields

		#region Constructors

		public ExcitingCurrentPlotControl()
			: base()
		{
			Title = SR.PlotExCur_Title;

			DefaultShowLossWattage = false;

			SignalControl.TraceVisibilityChanged += SignalControl_TraceVisibilityChanged;
		}

		#endregion Constructors

		#region Private Methods

		/// <summary>
		/// Does nothing when there is no plot model or no watts region, so DefaultShowLossWattage
		/// keeps its last value.
		/// </summary>
		private void SignalControl_TraceVisibilityChanged(object oSender, EventArgs e)
		{
			PlotModel pPlotModel = SignalControl.PlotModel;

			if (pPlotModel != null)
			{
				PlotRegionDigitalXY pPlotRegion = (PlotRegionDigitalXY)GetPlotRegionInstance(pPlotModel, KEY_WATTS);

				if (pPlotRegion != null)
				{
					DefaultShowLossWattage = pPlotRegion.IsRegionVisible;
				}
			}
		}

		protected override TapChangerByParameterPlotControl.PlotData GetPlotDataModel(DataModel oModel, DtaSession oSession)
		{
			TapChangerByParameterPlotControl.PlotData pPlotData = new TapChangerByParameterPlotControl.PlotData();

			Guid sPrimaryLtcId = Guid.Empty;
			// Stays 1.0 when the model is neither a transformer nor a voltage regulator, so the
			// watts label then reads in watts.
			double dWattScaleValue = 1.0f;

			if (ExcitingCurrentPanel.IsTransformer(oModel) || ExcitingCurrentPanel.IsVoltageRegulator(oModel))
			{
				List<ExcitingTest> cTestList = oSession.Apparatus.ExcitingTests;

				EWattageUnit eBestWattageUnit = DetermineBestWattageUnit(cTestList);

				// Dividing by 1.0E-3 multiplies by 1000, so a 0.25 W reading is plotted as 250 on
				// a milliwatt axis.
				dWattScaleValue = (eBestWattageUnit == EWattageUnit.Watt) ? 1.0f : 1.0E-3;

				HashSet<Int32> cPositionSet = new HashSet<Int32>();

				for (Int32 iIndex = 0; iIndex < cTestList.Count; iIndex++)
				{
					ExcitingTest pExcitingTest = cTestList[iIndex];

					// -1 marks a test without a primary LTC; such a test is never plotted.
					Int32 iPrimaryStepNumber = -1;

					TapChangerRefFields pPrimaryLtc = DataModel.GetPrimaryLtcInExcitingTest(pExcitingTest);

					if (pPrimaryLtc != null)
					{
						// Ends up holding the id of the last test that has a primary LTC, even if
						// that test is not plotted; it selects the nameplate used for the step
						// count.
						sPrimaryLtcId = pPrimaryLtc.TCId;

						iPrimaryStepNumber = pPrimaryLtc.Position;
					}

					// Only the first included test at a position is plotted; later tests at the
					// same position are skipped.
					if ((pExcitingTest.IncludeInPlot) && (iPrimaryStepNumber != -1) && (!cPositionSet.Contains(iPrimaryStepNumber)))
					{
						double[] oAmpsValues = new double[3];
						oAmpsValues[0] = DisplaymA(1, pExcitingTest.ExcitingFields);
						oAmpsValues[1] = DisplaymA(2, pExcitingTest.ExcitingFields);
						oAmpsValues[2] = DisplaymA(3, pExcitingTest.ExcitingFields);

						double[] oWattsValues = new double[3];
						oWattsValues[0] = DisplayWatts(1, pExcitingTest.ExcitingFields) / dWattScaleValue;
						oWattsValues[1] = DisplayWatts(2, pExcitingTest.ExcitingFields) / dWattScaleValue;
						oWattsValues[2] = DisplayWatts(3, pExcitingTest.ExcitingFields) / dWattScaleValue;
						
						TapChangerByParameterPlotControl.PlotItem pPlotItemDataAmps = new TapChangerByParameterPlotControl.PlotItem(true);
						pPlotItemDataAmps.LTCPosition = iPrimaryStepNumber;
						pPlotItemDataAmps.Include = pExcitingTest.IncludeInPlot;
						pPlotItemDataAmps.ParamValues = oAmpsValues;
						pPlotData.AddPlotDataItem(KEY_AMPS, pPlotItemDataAmps);

						TapChangerByParameterPlotControl.PlotItem pPlotItemDataWatts = new TapChangerByParameterPlotControl.PlotItem(true);
						pPlotItemDataWatts.LTCPosition = iPrimaryStepNumber;
						pPlotItemDataWatts.Include = pExcitingTest.IncludeInPlot;
						pPlotItemDataWatts.ParamValues = oWattsValues;
						pPlotData.AddPlotDataItem(KEY_WATTS, pPlotItemDataWatts);
						
						cPositionSet.Add(iPrimaryStepNumber);
					}
				}

				TapChangerNameplate pTap = oModel.FindTapChanger(sPrimaryLtcId);
				
				// Positions are counted from zero, e.g. 16 steps down and 16 up give 33 positions,
				// 0 through 32; 33 is also used when no tap changer is found.
				Int32 iNumberOfSteps = (pTap == null) ? 33 : pTap.StepsDown + pTap.StepsUp + 1;
				for (Int32 iPosition = 0; iPosition < iNumberOfSteps; iPosition++)
				{
					if (!cPositionSet.Contains(iPosition))
					{
						double[] oAmpsValues = new double[3];
						oAmpsValues[0] = oAmpsValues[1] = oAmpsValues[2] = 0;

						// The same zero-valued item, built with false, is added to both
						// collections for each missing position.
						TapChangerByParameterPlotControl.PlotItem pPlotItemData = new TapChangerByParameterPlotControl.PlotItem(false);
						pPlotItemData.LTCPosition = iPosition;
						pPlotItemData.Include = true;
						pPlotItemData.ParamValues = oAmpsValues;

						pPlotData.AddPlotDataItem(KEY_AMPS, pPlotItemData);
						pPlotData.AddPlotDataItem(KEY_WATTS, pPlotItemData);
						
						cPositionSet.Add(iPosition);
					}
				}
				
			}

			// Reached for every model type; when the transformer branch was skipped, both
			// collections get Guid.Empty as their TCId.
			TapChangerByParameterPlotControl.PlotItemCollection pPlotItemCollectionAmps = pPlotData.GetPlotItemCollection(KEY_AMPS);
			TapChangerByParameterPlotControl.PlotItemCollection pPlotItemCollectionWatts = pPlotData.GetPlotItemCollection(KEY_WATTS);

			pPlotItemCollectionAmps.TCId = sPrimaryLtcId;
			pPlotItemCollectionAmps.YAxisLabel = CreateYAxisLabel(KEY_AMPS, 1.0f);
			// Both groups share the same per-phase connection labels.
			pPlotItemCollectionAmps.XAxisLabel = pPlotItemCollectionWatts.XAxisLabel = CreateXAxisLabel(oModel, oSession);
			pPlotItemCollectionAmps.UnitSymbol = SR.TestExCur_mAmpsUnit;

			pPlotItemCollectionWatts.TCId = sPrimaryLtcId;
			pPlotItemCollectionWatts.YAxisLabel = CreateYAxisLabel(KEY_WATTS, dWattScaleValue);
			pPlotItemCollectionWatts.UnitSymbol = SR.TestExCur_mWattsUnit;
			pPlotItemCollectionWatts.IsVisible = DefaultShowLossWattage;

			return pPlotData;
		}

		/// <summary>
		/// Tracks the smallest and largest nonzero readings across all three phases, and returns
		/// MilliWatt only when the list has entries and the largest is below 1.0. For readings 0.2
		/// and 0.5 it returns MilliWatt, and for 0.5 and 1.2 it returns Watt. If every reading is
		/// zero, the maximum stays at Double.MinValue, so a non-empty list still gives MilliWatt. A
		/// null or empty list gives Watt.
		/// </summary>
		private EWattageUnit DetermineBestWattageUnit(List<ExcitingTest> cTestList)
		{
			bool bTestListWithValues = false;
			double dMinAbsValue = Double.MaxValue;
			double dMaxAbsValue = Double.MinValue;

			if ((cTestList != null) && (cTestList.Count > 0))
			{
				bTestListWithValues = true;

				foreach (ExcitingTest pExcitingTest in cTestList)
				{
					if (DisplayWatts(1, pExcitingTest.ExcitingFields) != 0.0f)
					{
						dMinAbsValue = Math.Min(dMinAbsValue, DisplayWatts(1, pExcitingTest.ExcitingFields));
						dMaxAbsValue = Math.Max(dMaxAbsValue, DisplayWatts(1, pExcitingTest.ExcitingFields));
					}
					
					if (DisplayWatts(2, pExcitingTest.ExcitingFields) != 0.0f)
					{
						dMinAbsValue = Math.Min(dMinAbsValue, DisplayWatts(2, pExcitingTest.ExcitingFields));
						dMaxAbsValue = Math.Max(dMaxAbsValue, DisplayWatts(2, pExcitingTest.ExcitingFields));
					}
					
					if (DisplayWatts(3, pExcitingTest.ExcitingFields) != 0.0f)
					{
						dMinAbsValue = Math.Min(dMinAbsValue, DisplayWatts(3, pExcitingTest.ExcitingFields));
						dMaxAbsValue = Math.Max(dMaxAbsValue, DisplayWatts(3, pExcitingTest.ExcitingFields));
					}
				}
			}
			
			if ((bTestListWithValues) && (dMaxAbsValue < 1.0f))
			{
				return EWattageUnit.MilliWatt;
			}
			
			return EWattageUnit.Watt;
		}

		/// <summary>
		/// Returns one label per phase: the two connection names joined as "A-B" when both are
		/// non-empty, otherwise the localized setup text numbered 1 to 3.
		/// </summary>
		private string[] CreateXAxisLabel(DataModel oModel, DtaSession oSession)
		{
			string[] oHorizontalLabelArray = new string[3];

			ExcitingConnections oExcitingConnections = oModel.GetExcitingConnections(oSession);

			string sLabel = string.Empty;

			if ((oExcitingConnections.Connection1.Length > 0) && (oExcitingConnections.Connection2.Length > 0))
			{
				sLabel = oExcitingConnections.Connection1 + "-" + oExcitingConnections.Connection2;
			}
			else
			{
				sLabel = SR.TestExCur_ConnSetup(1);
			}
			oHorizontalLabelArray[0] = sLabel;

			if ((oExcitingConnections.Connection3.Length > 0) && (oExcitingConnections.Connection4.Length > 0))
			{
				sLabel = oExcitingConnections.Connection3 + "-" + oExcitingConnections.Connection4;
			}
			else
			{
				sLabel = SR.TestExCur_ConnSetup(2);
			}
			oHorizontalLabelArray[1] = sLabel;

			if ((oExcitingConnections.Connection5.Length > 0) && (oExcitingConnections.Connection6.Length > 0))
			{
				sLabel = oExcitingConnections.Connection5 + "-" + oExcitingConnections.Connection6;
			}
			else
			{
				sLabel = SR.TestExCur_ConnSetup(3);
			}
			oHorizontalLabelArray[2] = sLabel;

			return oHorizontalLabelArray;
		}

		/// <summary>
		/// Any scale other than 1.0 yields the milliwatt label; an unknown key yields an empty
		/// string.
		/// </summary>
		private string CreateYAxisLabel(object oKey, double dScaleValue)
		{
			if ((string)oKey == KEY_AMPS)
			{
				return SR.TestExCur_Amps;
			}
			else if ((string)oKey == KEY_WATTS)
			{
				if (dScaleValue != 1.0f)
				{
					return SR.TestExCur_mWatts;
				}

				return SR.TestExCur_Watts;
			}

			return String.Empty;
		}

		/// <summary>
		/// Reads the referenced or the actual wattage for phase 1 to 3, depending on
		/// ShowReferenced10kV. It returns 0 for Double.MinValue, which is treated as no reading,
		/// and for any other phase number.
		/// </summary>
		private double DisplayWatts(int iNum, ExcitingFields oExcitingFields)
		{
			double dValueToReturn = 0.0;

			switch (iNum) 
			{
				case 1:
					dValueToReturn = (ShowReferenced10kV) ? oExcitingFields.Watts1 : oExcitingFields.ActualWatts1;
					break;

				case 2:
					dValueToReturn = (ShowReferenced10kV) ? oExcitingFields.Watts2 : oExcitingFields.ActualWatts2;
					break;

				case 3:
					dValueToReturn = (ShowReferenced10kV) ? oExcitingFields.Watts3 : oExcitingFields.ActualWatts3;
					break;
			} 

			if (dValueToReturn != Double.MinValue)
			{
				return dValueToReturn;
			}
			
			return dValueToReturn = 0;
		}

		/// <summary>
		/// Reads the referenced or the actual current for phase 1 to 3, depending on
		/// ShowReferenced10kV. As in DisplayWatts, Double.MinValue and any other phase number give
		/// 0.
		/// </summary>
		private double DisplaymA(int iNum, ExcitingFields oExcitingFields)
		{
			double dValueToReturn = 0.0;

			switch (iNum) 
			{
				case 1:
					dValueToReturn = (ShowReferenced10kV) ? oExcitingFields.mA1 : oExcitingFields.ActualmA1;
					break;

				case 2:
					dValueToReturn = (ShowReferenced10kV) ? oExcitingFields.mA2 : oExcitingFields.ActualmA2;
					break;

				case 3:
					dValueToReturn = (ShowReferenced10kV) ? oExcitingFields.mA3 : oExcitingFields.ActualmA3;
					break;
			} 

			if (dValueToReturn != Double.MinValue)
			{
				return dValueToReturn;
			}
			
			return dValueToReturn = 0;
		}

		#endregion Private Methods
	}
}
