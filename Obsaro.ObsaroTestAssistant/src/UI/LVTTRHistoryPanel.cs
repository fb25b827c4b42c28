/*
 * Shows a history grid of LV turns-ratio tests for one winding pair by filling in the hooks of
 * TTRHistoryPanelBase. Tests come from the model for each session and winding pair. Cell values
 * are read by reflection, either from a test object or from its ratio-fields object. Which columns
 * are hidden and how rows are bound both depend on the apparatus type reported by the dispatcher
 * model.
 */
using System;
using System.Collections.Generic;

using Syncfusion.Windows.Forms.Grid;

using Obsaro.IO;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
	public class LVTTRHistoryPanel : TTRHistoryPanelBase
	{
		#region METHODS: constructor

		public LVTTRHistoryPanel( EWindingPairs eWindingPair )
			: base( eWindingPair )
		{
		}

		#endregion

		/// <summary>
		/// An empty override, so no apparatus type is rejected for this test.
		/// </summary>
		protected override void ThrowWhenApparatusDoesNotSupportTest()
		{
		}

		protected override List<object> GetTestList( DtaSession oSession, EWindingPairs eWindingPair )
		{
			List<object> oTestList = new List<object>();

			foreach ( LV_TTRatioTest oLVTest in m_oModel.GetLVTTRatioTestList( oSession, eWindingPair ) )
				oTestList.Add( oLVTest );

			return oTestList;
		}

		protected override object GetTestProperty( object oTest, string sProperty )
		{
			LV_TTRatioTest oLVTTRTest = null;
			LV_TTRatioFields oLVTTRatios = null;

			// The type match is exact, so an object of any other type leaves both locals null and
			// every lookup below returns null. A test object only resolves "RatioFields"; any
			// other property name needs the ratio-fields object.
			if ( oTest.GetType() == typeof( LV_TTRatioTest ) )
				oLVTTRTest = (LV_TTRatioTest)oTest;
			else if ( oTest.GetType() == typeof( LV_TTRatioFields ) )
				oLVTTRatios = (LV_TTRatioFields)oTest;

			switch ( sProperty )
			{
				case "RatioFields":
					return GetLVTTRTestProperty( oLVTTRTest, "LV_TTRatioFields" );
				case "Ratio":
					return GetLVTTRTestProperty( oLVTTRatios, "BenchmarkRatio" );
				default:
					// Any alias other than "RatioFields" and "Ratio" is passed through unchanged
					// as the property name.
					return GetLVTTRTestProperty( oLVTTRatios, sProperty );
			}
		}

		protected override string GetTestPropertyNameString( string sAlias )
		{
			switch ( sAlias )
			{
				case "Ratio":
					return "BenchmarkRatio";
				default:
					return sAlias;
			}
		}

		protected override string GetNotTestsFoundLabel()
		{
			return LocalizedStrings.SR.TestHist_NoLVTTRatioTests;
		}

		protected override void ConfigureColumnVisibility( BoundGrid oGrid )
		{
			ConfigureRatingsColumns( oGrid, 7, 28, true );

			oGrid.HideCols[3] = true;
			oGrid.HideCols[8] = true;

			EApparatus eType = DtaDispatcher.Model.ApparatusType;
			// QualiTroll500 also matches the list below, so for it columns 3, 4, 5, 7, 8, 10 and
			// 12 are all hidden.
			if ( eType == EApparatus.QualiTroll500 )
				oGrid.HideCols[5] = true;

			if ( eType == EApparatus.TTCXV60 || eType == EApparatus.TTCXV62
				|| eType == EApparatus.TTCRVR2 || eType == EApparatus.OHMEGA5000
				|| eType == EApparatus.JANEBB || eType == EApparatus.QualiTroll500 )
			{
				oGrid.HideCols[4] = true;
				oGrid.HideCols[7] = true;
				oGrid.HideCols[10] = true;
				oGrid.HideCols[12] = true;
            }
		}

		protected override void PopulateTestSpecificResults( BoundGrid oGrid, int ixDataRow, EApparatus eApparatusType, 
			object oTest, object oRatioFields )
		{
			String sHVVoltName = GetTestPropertyNameString( "HVWindingVolts" );
			String sLVVoltName = GetTestPropertyNameString( "LVWindingVolts" );
			// HV and LV voltages go to columns 6 and 11 with a scale of 1000 and the format
			// "0.000". Apparatus types not listed here get only the column 16 binding below.
			switch ( eApparatusType )
			{
				case EApparatus.TTCXV60:
				case EApparatus.TTCXV62:
				case EApparatus.TTCRVR2:
				case EApparatus.OHMEGA5000:
				case EApparatus.JANEUPP2:
				case EApparatus.JANEBB:
					{
						oGrid.SetScaledBinding( ixDataRow, 6, this,
							null, oRatioFields, sHVVoltName, "0.000", 1000 );

						oGrid.SetScaledBinding( ixDataRow, 11, this,
							null, oRatioFields, sLVVoltName, "0.000", 1000 );
						break;
					}
				case EApparatus.QualiTroll500:
					{
						TapChangerReferences oTapChangerRefs = (TapChangerReferences)GetTestProperty( oRatioFields, "TapChangers" );
						TapChangerRefFields oLtc = oTapChangerRefs.GetFirstLtc();

                        // A position of -1 is handled like a missing LTC: column 9 is made
                        // non-editable instead of showing a step position.
                        if ( oLtc != null && oLtc.Position != -1 )
						{
							TapChangerNameplate oNameplate = oLtc.GetTapChangerNameplate( m_oModel );
							oGrid.SetCellValue( ixDataRow, 9, oNameplate.GetStepPosition( oLtc.Position, false ) );
						}
						else
						{
							oGrid.SetBaseStyle( EGridBaseStyle.GridCellNoEditStyle,
								GridRangeInfo.Cell( ixDataRow, 9 ) );
						}

						oGrid.SetScaledBinding( ixDataRow, 6, this,
							null, oRatioFields, sHVVoltName, "0.000", 1000 );

						oGrid.SetScaledBinding( ixDataRow, 11, this,
							null, oRatioFields, sLVVoltName, "0.000", 1000 );
						break;
					}
			}

			// Bound for every apparatus type, with a scale of .001.
			oGrid.SetScaledBinding( ixDataRow, 16, this, 
				null, oRatioFields, "RequestedTestkV", "0.000", .001 );
		}

		private object GetLVTTRTestProperty( object oTest, string sProperty )
		{
			if ( oTest == null )
				return null;

			// The name must match a public property on the runtime type, because GetProperty
			// returns null for an unknown name.
			return oTest.GetType().GetProperty( sProperty ).GetValue( oTest, null );
		}

		protected override void ShowTurnRatioTab( EWindingPairs eWindingPair )
		{
			// Winding pairs other than these three open no tab.
			switch ( eWindingPair )
			{
				case EWindingPairs.HighToLow:
					DtaDispatcher.TabSelector.SelectTab( ETestNames.tnLVTurnRatio );
					break;

				case EWindingPairs.HighToTertiary:
					DtaDispatcher.TabSelector.ShowTestPlanInnerTab( EDtaTestPlanTabs.LVTTRatioHT );
					break;

				case EWindingPairs.LowToTertiary:
					DtaDispatcher.TabSelector.ShowTestPlanInnerTab( EDtaTestPlanTabs.LVTTRatioLT );
					break;
			}
		}


		protected override void CustomInitializeLiterals( BoundGrid oGrid )
		{
			// Header row 5 labels column 16, the column bound to RequestedTestkV.
			oGrid[5, 16].Text = LocalizedStrings.SR.Common_TestV;
		}

	}
}
