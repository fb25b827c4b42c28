using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;

using Obsaro.IO;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.Test.TTRHelpers;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.kb;
using Obsaro.DtaCommon;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
	public partial class ObsaroTTRPanel : DtaInnerTestRunPanelBase
		, ICellChangeListener
		, IKbSupport
	{
		protected void ResyncDataGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths )
		{

			var oRatioTests = DtaDispatcher.Model.GetObsaroRatioTestList(m_eWindingPair);

			var oDRWindings = m_oModel.GetObsaroRatioWindings(m_eWindingPair);
			var oDRCapWindingFields = oDRWindings.DRCapWindingFields;

			EWinding eWinding1 = DataModel.GetWinding1FromWindingPair(m_eWindingPair);
			EWinding eWinding2 = DataModel.GetWinding2FromWindingPair(m_eWindingPair);
			var tapChangers1 = m_oModel.GetTapChangerListByWinding(eWinding1);
			var tapChangers2 = m_oModel.GetTapChangerListByWinding(eWinding2);

			// Resize the grid based on how many tests we have
			grid1.RowCount = 6; // table header only
			// The number of grid rows each test takes depends on the tap changers of this winding
			// pair.
			int iRowsToDisplay = TapChangerRowsPerWindingPair(m_eWindingPair);

			// re-init
			m_iLastDisplayRowNumber = 0;

			m_cConnections = m_oModel.GetObsaroRatioConnections(m_eWindingPair);

			// Set phase control literals
			InitializePhaseControlLiterals();
			InitializeConnectionChoices();

			// this code must come early on, or graphics will freeze
			m_cRowsToSkip.Clear();
			// The header rows have to be registered as skip rows before the row selections are
			// cleared below.
			AddHeadersToSkipRows(m_cRowsToSkip);

			DtaLeafPanelBase.ClearRowSelections( oGrid );
			SetRunButtonEnabled( oGrid );

			ThrowWhenApparatusDoesNotSupportTest();

			// Hide certain things when we are single phase and three phase forced is unchecked
			HidePhaseControlsForSinglePhase();

			// Results are recalculated before binding, so the ratio, deviation and limit cells
			// show current values.
			var oTestPlan = new ObsaroRatioTestPlan(m_oModel, TTRHelper.TurnsRatioFormulaType());
			oTestPlan.RecalculateResults(oRatioTests, m_eWindingPair, oDRCapWindingFields);

			// One slot more than the test count, because display row numbers start at 1; every
			// slot starts as -1, meaning no grid row.
			m_iSelectableDisplayRowToGridRowMapping = new int[oRatioTests.Count + 1];

            for (int i = 0; i < m_iSelectableDisplayRowToGridRowMapping.Length; i++)
		     {
		         m_iSelectableDisplayRowToGridRowMapping[i] = -1;
		     }

		    int iCountTests = oRatioTests.Count;

			int iLastRow;
			// Add the test rows
			if (iCountTests != 0)
			{

				// Add space for the rows
				iLastRow = oGrid.RowCount = oGrid.RowCount + iCountTests * iRowsToDisplay;

				// Hide/grey out these columns
				oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(1, CADD_BUTTON, iLastRow, CADD_BUTTON));

				// These columns can be set outside the loop over the tests
				oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RFIRSTDATA, CINVISIBLE1, iLastRow, CINVISIBLE1));
				oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RFIRSTDATA, CINVISIBLE2, iLastRow, CINVISIBLE2));
				oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RFIRSTDATA, CINVISIBLE3, iLastRow, CINVISIBLE3));

				oGrid.SetBaseStyle( EGridBaseStyle.ImmutableCell, GridRangeInfo.Cells( RFIRSTDATA, CROWNUM, iLastRow, CROWNUM ) );
				oGrid.SetBaseStyle( EGridBaseStyle.ImmutableDataCell, GridRangeInfo.Cells( RFIRSTDATA, CTCWINDING1, iLastRow, CTCWINDING1 ) );
				oGrid.SetBaseStyle( EGridBaseStyle.ImmutableDataCell, GridRangeInfo.Cells( RFIRSTDATA, CTCWINDING2, iLastRow, CTCWINDING2 ) );

				oGrid.SetBaseStyle( EGridBaseStyle.ImmutableCell, GridRangeInfo.Cells( RFIRSTDATA, CRATIO, iLastRow, CMAXLIMIT ) );

	

			// Phase A
			oGrid.SetBaseStyle(EGridBaseStyle.ImmutableCell, GridRangeInfo.Cells(RFIRSTDATA, CPHASE1_RATIO, iLastRow, CPHASE1_RATIO));
			oGrid.SetBaseStyle(EGridBaseStyle.ImmutableCell, GridRangeInfo.Cells(RFIRSTDATA, CPHASE1_DEVN, iLastRow, CPHASE1_DEVN));
			oGrid.SetBaseStyle(EGridBaseStyle.ImmutableCell, GridRangeInfo.Cells(RFIRSTDATA, CPHASE1_ANGLE, iLastRow, CPHASE1_ANGLE));
			oGrid.SetBaseStyle(EGridBaseStyle.ImmutableCell, GridRangeInfo.Cells(RFIRSTDATA, CPHASE1_POLARITY, iLastRow, CPHASE1_POLARITY));

			// Phase B
			oGrid.SetBaseStyle(EGridBaseStyle.ImmutableCell, GridRangeInfo.Cells(RFIRSTDATA, CPHASE2_RATIO, iLastRow, CPHASE2_RATIO));
			oGrid.SetBaseStyle(EGridBaseStyle.ImmutableCell, GridRangeInfo.Cells(RFIRSTDATA, CPHASE2_DEVN, iLastRow, CPHASE2_DEVN));
			oGrid.SetBaseStyle(EGridBaseStyle.ImmutableCell, GridRangeInfo.Cells(RFIRSTDATA, CPHASE2_ANGLE, iLastRow, CPHASE2_ANGLE));

			// Phase C
			oGrid.SetBaseStyle(EGridBaseStyle.ImmutableCell, GridRangeInfo.Cells(RFIRSTDATA, CPHASE3_RATIO, iLastRow, CPHASE3_RATIO));
			oGrid.SetBaseStyle(EGridBaseStyle.ImmutableCell, GridRangeInfo.Cells(RFIRSTDATA, CPHASE3_DEVN, iLastRow, CPHASE3_DEVN));
			oGrid.SetBaseStyle(EGridBaseStyle.ImmutableCell, GridRangeInfo.Cells(RFIRSTDATA, CPHASE3_ANGLE, iLastRow, CPHASE3_ANGLE));

			// Hide the Test V and A columns based upon the Apparatus FW
			ConfigureHV_LV_SetupCells(oGrid, 7, iLastRow);

				// Add the rows
				int iTestNum = 0;
				foreach (var oRatioTest in oRatioTests)
				{

					// The row within the grid
					int iGridRow = (iTestNum * iRowsToDisplay) + RFIRSTDATA;
					// Each test covers iRowsToDisplay rows, so its last row is iGridRow +
					// iRowsToDisplay - 1. With 3 rows per test starting at row 13, that is row 15.
					int iLastGridRowForTest = iGridRow + (iRowsToDisplay - 1);
					// Display rows are 1-based, so slot 0 of the mapping array stays -1 and the
					// last test lands in slot oRatioTests.Count.
					m_iLastDisplayRowNumber++;
					m_iSelectableDisplayRowToGridRowMapping[ m_iLastDisplayRowNumber ] = iGridRow;

					// Bind the test
					var oTestData = oRatioTest.RatioFields;

					oGrid.SetCellValue(iGridRow, CROWNUM, iTestNum + 1);

					// Set the tap changer rows
					if (tapChangers1.Count == 0)
					{
						// Grey out these cells
						oGrid.SetBaseStyle(EGridBaseStyle.ImmutableCell, GridRangeInfo.Cell(iGridRow, CTCWINDING1));
						oGrid.SetCellValue(iGridRow, CTCWINDING1, SR.Common_NA);

						// The N/A cell is merged down through all of this test's rows, so there is
						// one greyed-out cell per test.
						oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iGridRow, CTCWINDING1, iLastGridRowForTest, CTCWINDING1));
					}
					else
					{
                        PopulateTapChangerRows(oGrid, this, m_eWindingPair, eWinding1, oTestData.TapChangers, iGridRow, CLABEL1, CTCWINDING1, "TCPosition");
                    }

					if (tapChangers2.Count == 0)
					{
						// Grey out these cells
						oGrid.SetBaseStyle(EGridBaseStyle.ImmutableCell, GridRangeInfo.Cell(iGridRow, CTCWINDING2));
						oGrid.SetCellValue(iGridRow, CTCWINDING2, SR.Common_NA);

						// Same as the first winding: one merged N/A cell spans all of the test's
						// rows.
						oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iGridRow, CTCWINDING2, iLastGridRowForTest, CTCWINDING2));
					}
					else
					{
						PopulateTapChangerRows( oGrid, this, m_eWindingPair, eWinding2, oTestData.TapChangers, iGridRow, CLABEL2, CTCWINDING2, "TCPosition");
					}

					EApparatus eApparatus = DtaDispatcher.Model.ApparatusType;

					// Now configure cells based on any unique conditions
					switch (eApparatus)
					{
                        case EApparatus.StaticTTR:
                        case EApparatus.StaticTTRHC:
                        {
								oGrid.SetTextBinding(iGridRow, CHV, this, null, oTestData, "WindingId", false);
								oGrid.SetTextBinding(iGridRow, CLV, this, null, oTestData, "WindingTap", false);
								oGrid.SetDecimalBinding(iGridRow, CHV_KA, this, null, oTestData, "NPAmp1", "0.00");
								oGrid.SetDecimalBinding(iGridRow, CLV_KA, this, null, oTestData, "NPAmp2", "0.00");
                            break;
                        }
                        case EApparatus.TTRXFRModular:
                        case EApparatus.TTRXFRModularHC:
                            {
                                oGrid.SetTextBinding(iGridRow, CHV, this, null, oTestData, "WindingId", false);
                                oGrid.SetTextBinding(iGridRow, CLV, this, null, oTestData, "WindingTap", false);
                                oGrid.SetScaledBinding(iGridRow, CHV_KV, this, null, oTestData, "NPVolt1", "0.000", 1000);
                                oGrid.SetScaledBinding(iGridRow, CLV_KV, this, null, oTestData, "NPVolt2", "0.000", 1000);
                                break;
                            }
						case EApparatus.SFRAXFRA2000:
                        case EApparatus.SFRAXFRA600:
                        case EApparatus.SFRAXFRAPortable:
                        case EApparatus.SFRAXFRAPortableHC:
                        case EApparatus.DoubleFunctionVP3003:
						{
							// With more than one tap changer on this winding, the V1 cell's base
							// style is cleared. The nameplate voltage is still bound just below.
							if( tapChangers1.Count > 1 )
							{
								// V&A V1 values aren't displayed when a TCAR exists
								oGrid.SetBaseStyle(iGridRow, CHV_KV, EGridBaseStyle.Nothing);
							}

							if( tapChangers2.Count > 1 )
							{
								// V&A V2 values aren't displayed when a TCAR exists
								oGrid.SetBaseStyle(iGridRow, CLV_KV, EGridBaseStyle.Nothing);
							}

							// set number plate voltages
								oGrid.SetScaledBinding(iGridRow, CHV_KV, this, null, oTestData, "NPVolt1", "0.000", 1000);
								oGrid.SetScaledBinding(iGridRow, CLV_KV, this, null, oTestData, "NPVolt2", "0.000", 1000);
							break;
						}
						case EApparatus.DoubleFunctionVP3003HC:
						{
							// Tap Changers
								{
                                TapChangerRefFields ltcStep = oTestData.TapChangers.GetFirstLtc();

                                // Without a first LTC, the LV position cell stays greyed out and
                                // gets no choice list.
                                if (ltcStep != null)
                                {
                                    TapChangerNameplate oTapChanger = ltcStep.GetTapChangerNameplate(m_oModel);
                                    StringCollection stepPositions = oTapChanger.GetAllStepPositions(false);

									
										// We must set base style if we end up re-populating this after we initially created the grid
										oGrid.SetBaseStyle(EGridBaseStyle.ImmutableDataCell, GridRangeInfo.Cells(iGridRow, CTCWINDING2, iGridRow, CTCWINDING2));

									
										//Set the datasource of column 'LTC Position (LV)'
										oGrid.SetChoiceListBinding(iGridRow, CTCWINDING2, this, oTapChanger.NamingPreference, null, "LTCPosition", stepPositions);
									
										// Check if the LTC step position has been set on the RatioTest
										if (ltcStep.Position != -1)
										{
											//Display the first step position on the grid for LV side when the grid is created
											oGrid.SetCellValue(iGridRow, CTCWINDING2, oTapChanger.GetStepPosition(ltcStep.Position, false));
										}
								}
								else
								{
                                oGrid.SetBaseStyle(EGridBaseStyle.ImmutableCell, GridRangeInfo.Cell(iGridRow, CTCWINDING2));
								}
							}

							// set V2 number plate voltages
							oGrid.SetScaledBinding(iGridRow, CLV_KV, this, null, oTestData, "NPVolt2", "0.000", 1000);
							break;
						}
					}

					// Grey out unused cells
					oGrid.SetBaseStyle(EGridBaseStyle.ImmutableCell, GridRangeInfo.Cells(iGridRow, CPHASE1_RATIO, iGridRow, CPHASE3_DEVN));

					oGrid.SetDecimalBinding(iGridRow, CTESTKV, this, null, oTestData, "RequestedTestkV", "0.000");
					Setup_HV_MinMax(oGrid, iGridRow, CTESTKV);

					oGrid.SetDecimalBinding(iGridRow, CRATIO, this, null, oTestData, "CalculatedRatio", "0.000");

					oGrid.SetDecimalBinding(iGridRow, CMINLIMIT, this, null, oTestData, "MinLimit", "0.000");
					oGrid.SetDecimalBinding(iGridRow, CMAXLIMIT, this, null, oTestData, "MaxLimit", "0.000");

					oGrid.SetDecimalBinding(iGridRow, CPHASE1_RATIO, this, null, oTestData, "Ratio1", "0.000");
					oGrid.SetDecimalBinding(iGridRow, CPHASE2_RATIO, this, null, oTestData, "Ratio2", "0.000");
					oGrid.SetDecimalBinding(iGridRow, CPHASE3_RATIO, this, null, oTestData, "Ratio3", "0.000");


					oGrid.SetDecimalBinding(iGridRow, CPHASE1_DEVN, this, null, oTestData, "Deviation1", "0.000");
					oGrid.SetDecimalBinding(iGridRow, CPHASE2_DEVN, this, null, oTestData, "Deviation2", "0.000");
					oGrid.SetDecimalBinding(iGridRow, CPHASE3_DEVN, this, null, oTestData, "Deviation3", "0.000");

					oGrid.SetDecimalBinding(iGridRow, CPHASE1_ANGLE, this, null, oTestData, "Angle1", "0.0");
					oGrid.SetDecimalBinding(iGridRow, CPHASE2_ANGLE, this, null, oTestData, "Angle2", "0.0");
					oGrid.SetDecimalBinding(iGridRow, CPHASE3_ANGLE, this, null, oTestData, "Angle3", "0.0");
					


					// These cells should be invisible
					// ... by covering them up
					oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iGridRow, CROWNUM, iLastGridRowForTest, CROWNUM));
					// Every column from 8 through the phase C angle is merged down across the
					// test's rows, so each value shows once per test.
					for( int iCol = 8; iCol <= CPHASE3_ANGLE; iCol++)
					{
						oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iGridRow, iCol, iLastGridRowForTest, iCol));
					}

					oGrid.Model.CoveredRanges.Add( GridRangeInfo.Cells( iGridRow, CEXPSYS, iLastGridRowForTest, CEXPSYS ) );
					oGrid.Model.CoveredRanges.Add( GridRangeInfo.Cells( iGridRow, CTESTRATING, iLastGridRowForTest, CTESTRATING ) );

					// bind to ratings
					SetupRatingCells(oGrid, iGridRow, CEXPSYS, oTestData);

					// bind notes fields
					SetupInlineNoteCells(oGrid, iGridRow, CNOTES, CNOTESBUTTON, oTestData);


					// These covered ranges repeat the ones added before SetupRatingCells, and
					// CNOTES is covered for the notes as well.
					oGrid.Model.CoveredRanges.Add( GridRangeInfo.Cells( iGridRow, CEXPSYS, iLastGridRowForTest, CEXPSYS ) );
					oGrid.Model.CoveredRanges.Add( GridRangeInfo.Cells( iGridRow, CTESTRATING, iLastGridRowForTest, CTESTRATING ) );
					oGrid.Model.CoveredRanges.Add( GridRangeInfo.Cells( iGridRow, CNOTES, iLastGridRowForTest, CNOTES ) );
					SetDeleteButtons(iGridRow, iGridRow, CDELBUTTON, oGrid, SR.TestPlan_DeleteTest, "DROP");

					iTestNum++;
				}


				// Expand the units
				oGrid.ColWidths.ResizeToFit(GridRangeInfo.Cells( RFROZEN, CLABEL1, oGrid.RowCount, CTESTKV), GridResizeToFitOptions.NoShrinkSize);

			}

			HighlightColumn();

		}

		/// <summary>
		/// Configures the HV_LV_SetupCells
		/// </summary>
		/// <param name="oGrid">The o grid.</param>
		/// <param name="iFirstRow">The i first row.</param>
		/// <param name="iLastRow">The i last row.</param>
		private void ConfigureHV_LV_SetupCells(BoundGrid oGrid, int iFirstRow, int iLastRow)
		{
			// Only the apparatus types listed below touch these cells. For every other type both
			// columns stay -1, and nothing is changed.
			EGridBaseStyle eGridBaseStyle = EGridBaseStyle.Nothing;
			int iFirstCol = -1;
			int iLastCol = -1;

			EApparatus eApparatus = DtaDispatcher.Model.ApparatusType;

			switch (eApparatus)
			{
				case EApparatus.SFRAXFRA600:
				case EApparatus.SFRAXFRA2000:
				case EApparatus.SFRAXFRAPortable:
				case EApparatus.SFRAXFRAPortableHC:
				case EApparatus.DoubleFunctionVP3003HC:
                case EApparatus.DoubleFunctionVP3003:
				{
					iFirstCol = 8;
					iLastCol = CLV_KV;
					eGridBaseStyle = EGridBaseStyle.ImmutableCell;
					break;
				}
			}

			//hide these columns when voltage and current ratings are not reflected in test plan
			if (iFirstCol != -1)
			{
				// Only the first and last columns of the range are styled, not the columns in
				// between.
				oGrid.SetBaseStyle(eGridBaseStyle, GridRangeInfo.Cells(iFirstRow, iFirstCol, iLastRow, iFirstCol));
			}

			if (iLastCol != -1)
			{
				oGrid.SetBaseStyle(eGridBaseStyle, GridRangeInfo.Cells(iFirstRow, iLastCol, iLastRow, iLastCol));
			}
		}

		private void ThrowWhenApparatusDoesNotSupportTest()
		{
		}

		protected void ResyncTrueCapacitanceGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths )
		{
			DtaLeafPanelBase.ClearRowSelections(oGrid);
			SetRunButtonEnabled(oGrid);

			// The capacitance grid always has exactly one data row, row 4.
			int iRow = oGrid.RowCount =  4;

			oGrid.SetBaseStyle(EGridBaseStyle.ImmutableCell, GridRangeInfo.Cell(iRow, 2));
			oGrid.SetCellValue(iRow, 2, 1);

			oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cell(iRow, 1));
			// These ranges start at row 7, which is below the single data row 4, so they cover no
			// rows.
			oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(7, CTCGUTTER1, iRow, CTCGUTTER1));
			oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(7, CTCGUTTER2, iRow, CTCGUTTER2));

			oGrid.SetBaseStyle(EGridBaseStyle.ImmutableCell, GridRangeInfo.Cells(iRow, 2, iRow, 4));
			oGrid.SetBaseStyle(EGridBaseStyle.ImmutableCell, GridRangeInfo.Cells(iRow, 7, iRow, 8));



			// The first two entries are shown as the connection pair. The array has to hold at
			// least two entries.
			string[] sConnections = ObsaroRatioTest.TestConnections(DTAInstrument.InstrumentConfiguration);

			var oDRCapWindingFields = DtaDispatcher.Model.GetObsaroRatioWindings(m_eWindingPair).DRCapWindingFields;

			EApparatus eApparatus = DtaDispatcher.Model.ApparatusType;

			switch (eApparatus)
			{
				case EApparatus.SFRAXFRA2000:
				case EApparatus.SFRAXFRA600:
				case EApparatus.SFRAXFRAPortable:
				case EApparatus.SFRAXFRAPortableHC:
				case EApparatus.DoubleFunctionVP3003HC:
				case EApparatus.StaticTTR:
				case EApparatus.TTRXFRModular:
				case EApparatus.StaticTTRHC:
				case EApparatus.TTRXFRModularHC:
				case EApparatus.DoubleFunctionVP3003:
				{
					oGrid.SetCellValue(iRow, 3, sConnections[0]);
					oGrid.SetCellValue(iRow, 4, sConnections[1]);

					// Pay attention to what we are displaying

					// w1 Capacitance
					oGrid.SetDecimalBinding(iRow, 5, this, null, oDRCapWindingFields, "TestkV",
					                        "0.000");

					oGrid.SetDecimalBinding(iRow, 7, this, null, oDRCapWindingFields, "WattsLoss", "0.0");
					oGrid.SetDecimalBinding(iRow, 8, this, null, oDRCapWindingFields, "TrueCap", "0.0");

					Setup_HV_MinMax(oGrid, iRow, 5);
					break;
				}
			}
		}

		/// <summary>
		/// Called when [cell changed].
		/// </summary>
		/// <param name="oSrcGrid">The o source grid.</param>
		/// <param name="ixRow">The ix row.</param>
		/// <param name="ixCol">The ix col.</param>
		/// <param name="oDataSource">The o data source.</param>
		/// <param name="sDataMember">The s data member.</param>
		/// <param name="oTag">The o tag.</param>
		/// <param name="oNewValue">The o new value.</param>
		/// <param name="oOldValue">The o old value.</param>
		public void CellChanged( BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue )
		{
			bool needToQueueModelNotification = false;
			bool doResetSelections = false, doForceSelectionSync = false;

			// For delete button
			int iTestNum = ( ixRow - RFIRSTDATA ) / TapChangerRowsPerWindingPair(m_eWindingPair);

            switch (sDataMember)
			{
				case "ADD":
					{
						// make sure the instrument FW can support the test
						if (!CanAddTest())
						{
							break;
						}

						// Depending upon the number of existing TTRs, ask how to add the new rows

						//  Can't do a default for CAP test because CAP-TTR are always single rows
						if ((m_oModel.ApparatusType == EApparatus.StaticTTRHC) ||
							(m_oModel.ApparatusType == EApparatus.TTRXFRModular) ||
                            m_oModel.GetObsaroRatioTestList(m_eWindingPair).Count > 0)
						{
							m_oModel.AddObsaroRatioTest(m_eWindingPair);
							doResetSelections = true;
							needToQueueModelNotification = true;
						}
						else
						{
							// There are no other TTRs so ask what the user would like to do
							// - Add a single test row
							// - Add a test for the main windings and ask to auto-configure all of the LTC positions
							WarningWithDontAskAgainDialog oDlg = new WarningWithDontAskAgainDialog(
								string.Format("{0}\n\n{1}",
											  SR.TCAR_Wizard_Warning1,
											  SR.TCAR_Wizard_Warning2),
								false, false, true,
								SR.TCAR_Wizard_MultiRow, SR.TCAR_Wizard_SingleRow, SR.TCAR_Wizard_Cancel, "");
							DialogResult dres = oDlg.ShowDialog();

							// Yes starts the wizard, No adds one plain row, and any other answer
							// adds nothing and queues no notification.
							if (dres == DialogResult.Yes)
							{
								using (AddTapChangerRowsWizard dlg = new AddTapChangerRowsWizard(m_oModel, ETest.Ratio, m_eWindingPair, default(EWinding)))
								{
									dlg.ShowDialog(this);
								}

								doResetSelections = true;
								needToQueueModelNotification = true;
							}
							else if (dres == DialogResult.No)
							{
								m_oModel.AddObsaroRatioTest(m_eWindingPair);
								doResetSelections = true;
								needToQueueModelNotification = true;
							}
						}

					}
					break;

				case "DROP":
					{
						// Highlight the rows that are about to be deleted

                        int iLastGridRow = ixRow + TapChangerRowsPerWindingPair(m_eWindingPair) - 1;

						HighlightRow( oSrcGrid, ixRow, iLastGridRow);

						if (DialogResult.Yes == MessageBox.Show(SR.TestPlanDR_ConfirmDelete, "", MessageBoxButtons.YesNo))
						{
							DtaDispatcher.Model.DeleteObsaroRatioTest(iTestNum, m_eWindingPair);
						}
					}
					// A notification is queued even when the user answers No, so the grid is
					// rebuilt and the delete highlight is cleared.
					needToQueueModelNotification = true;
					break;

				case "TCPosition":
					{
						var ltcStep = (TapChangerRefFields) oTag;

						if (ltcStep == null)
						{
							break;
						}

						var tapChanger = m_oModel.FindTapChanger(ltcStep.TCId);

						if (tapChanger == null)
						{
							break;
						}

						// The tap position is stored as the index that matches the chosen step
						// text. The nameplate values are rebuilt after it, because they depend on
						// this position.
						ltcStep.Position = tapChanger.GetTapPosition((string) oNewValue);

						// iTestNum comes from the edited grid row, so this relies on the test list
						// order matching the order the rows were laid out in.
						var test = m_oModel.GetObsaroRatioTestList(m_eWindingPair)[iTestNum];
						var helper = new TurnsRatioSetupHelper(m_oModel);
						helper.InitializeObsaroTTRNameplateValues(test, m_eWindingPair);

						needToQueueModelNotification = true;
						break;
					}

				case "RequestedTestkV":
					// The question about changing all tests is only asked when the main grid has
					// more than one test. The edited row is already bound to the new value.
					if (oSrcGrid == grid1 && m_oModel.GetObsaroRatioTestList(m_eWindingPair).Count > 1)
					{
						var value = (double) oNewValue;

						string msg = SR.TestPlanDR_ChangeTestV(value.ToString());

						if (DialogResult.Yes == MessageBox.Show(
							msg, SR.TestPlanDR_ChangeAllVoltsTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
						{
							ChangeAllTestkVs(value);
						}

						// This is queued whatever the answer, because the edited row's own value
						// has already changed.
						needToQueueModelNotification = true;
					}
					break;

				case "EXPERT":
					MessageBox.Show("tbd: display Expert Advice for row " + ixRow);
					// This returns early on purpose, so the model is not notified and the
					// selection and run button are left as they are.
					return;

				// V1
				case "NPVolt1":
					// cause the other numplate fields to update
					needToQueueModelNotification = true;
					doForceSelectionSync = true;
					break;

				// V2
				case "NPVolt2":
					// cause the other numplate fields to update
					needToQueueModelNotification = true;
					doForceSelectionSync = true;
					break;

				// I1
				case "NPAmp1":
					// cause the other numplate fields to update
					needToQueueModelNotification = true;
					doForceSelectionSync = true;
					break;

				// I2
				case "NPAmp2":
					// cause the other numplate fields to update
					needToQueueModelNotification = true;
					doForceSelectionSync = true;
					break;

				case "Accuracy":
					// changes flags
					needToQueueModelNotification = true;
					doForceSelectionSync = true;
					break;

			}


			// Update modell status and fire property change notification if necessary.
			NotifyModelChanged(needToQueueModelNotification);

            // A reset scrolls to the last row, so a newly added test is in view. An edit to a
            // nameplate or accuracy value keeps the edited row selected instead.
            if (doResetSelections)
            {
                DtaLeafPanelBase.ClearRowSelections( oSrcGrid );
				ScrollGridAndFocus( oSrcGrid, oSrcGrid.RowCount, 5 );
            }
            else if (doForceSelectionSync)
            {
				oSrcGrid.SelectRow( ixRow );
            }

			SetRunButtonEnabled(oSrcGrid);
		}


		/// <summary>
		/// Changes the test kV for all the tests.
		/// </summary>
		/// <param name="dNewTestkV">The d new test kV.</param>
		private void ChangeAllTestkVs(double dNewTestkV)
		{
			// This changes every test in the list for this winding pair, including the one the
			// user just edited.
			List<ObsaroRatioTest> added = m_oModel.GetObsaroRatioTestList( m_eWindingPair );
			foreach (var test in added)
			{
				// Only the stored value changes here. The display is refreshed by the model
				// notification that the caller queues.
				test.RatioFields.RequestedTestkV = dNewTestkV;
			}
		}
	}
}
