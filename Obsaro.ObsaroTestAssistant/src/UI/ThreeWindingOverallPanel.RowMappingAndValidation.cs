using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Properties;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.Reporting.Services;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;


namespace Obsaro.ObsaroTestAssistant.UI
{
	public partial class ThreeWindingOverallPanel : DtaInnerTestRunPanelBase, ICellChangeListener, Obsaro.SFRA6DataModel.kb.IKbSupport
	{
		private bool ValidateRows()
		{
			var bResult = true;

			var lstInvalids = new List<int>();

			foreach (var iGridRow in grid1.SelectedRows)
			{
				var iTestRow = GridRowToTestRow(iGridRow);
				var oTest = m_oModel.CurrentSessionApparatus.OverallTests[iTestRow];

				// A requested voltage of double.MinValue (apparently the unset value) or 0 marks
				// the selected test as invalid, and the grid row is recorded for the message.
				if (oTest.RequestedTestkV == double.MinValue || oTest.RequestedTestkV == 0)
				{
					bResult = false;
					lstInvalids.Add(iGridRow);
				}
			}

			if (!bResult)
			{
				var strMsg = string.Empty;
				if (lstInvalids.Count == 1)
				{
					strMsg = string.Format(SR.TestPlanOverall_OneInvalid, GetLabelRowNumber(lstInvalids[0]));
				}
				else if (lstInvalids.Count > 1)
				{
					var strRows = new System.Text.StringBuilder();
					foreach (var i in lstInvalids)
					{
						strRows.Append(GetLabelRowNumber(i) + ", ");
					}
					// Drops the trailing ", " after the last row number, so "3, 5, " becomes "3,
					// 5".
					strRows.Length = strRows.Length - 2;
					strMsg = string.Format(SR.TestPlanOverall_MultipleInvalid, strRows.ToString());
				}
				// bResult is false only after at least one row was added, so strMsg is never left
				// empty here.
				MessageBox.Show(strMsg, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return bResult;
		}

		// convert a grid row into the row that users see on the screen.
		private int GetLabelRowNumber(int iGridRow)
		{
			// Returns the first display index mapped to the grid row, or -1 if no mapping exists
			// or the row is not selectable.
			var iReturn = -1;
			if (m_iSelectableDisplayRowToGridRowMapping != null)
			{
				for (var i = 0; i < m_iSelectableDisplayRowToGridRowMapping.Length; ++i)
				{
					if (m_iSelectableDisplayRowToGridRowMapping[i] == iGridRow)
					{
						iReturn = i;
						break;
					}
				}
			}
			return iReturn;
		}

		// convert the grid's selected rows into the rows users see on the screen
		private List<int> GridRowToDisplayRow()
		{
			var lstReturn = new List<int>();
			foreach (var iGridRow in grid1.SelectedRows)
			{
				lstReturn.Add(GetLabelRowNumber(iGridRow));
			}
			return lstReturn;
		}

		// convert a grid row (what is shown) to a test row (0-based HV LV TV)
		private int GridRowToTestRow(int iGridRow)
		{
			// Offsets skip rows without a test. Grid 3 gives test 0, 8 gives 4, 13 gives 8, 18
			// gives 12, 20 gives 13 and 30 gives 22. Row 19 and rows from 40 up to RCALC fall
			// through and return 0.
			var iTestRow = 0;

			if (iGridRow < 8)
			{
				iTestRow = iGridRow - 3;
			}
			else if (iGridRow >= 8 && iGridRow < 13)
			{
				iTestRow = iGridRow - 4;
			}
			else if (iGridRow >= 13 && iGridRow < 18)
			{
				iTestRow = iGridRow - 5;
			}
			else if (iGridRow == 18)
			{
				iTestRow = iGridRow - 6;
			}
			else if (iGridRow >= 20 && iGridRow < 30)
			{
				iTestRow = iGridRow - 7;
			}
			else if (iGridRow >= 30 && iGridRow < 40)
			{
				iTestRow = iGridRow - 8;
			}
			else if (iGridRow >= RCALC)
			{
				iTestRow = iGridRow - 10;
			}

			return iTestRow;
		}

		private List<int> FindGrouping(int iGridRowNumber)
		{
			// Returns the first group containing the row, or null when the row is in no group.
			foreach (var group in m_cGroups)
			{
				if (group.Contains(iGridRowNumber))
				{
					return group;
				}
			}
			return null;
		}

		private int[] GetSelectedRowsForTest()
		{
			// Test rows keep the order of grid1.SelectedRows.
			var aiTestRows = new int[grid1.SelectedRows.Count];
			for (var i = 0; i < grid1.SelectedRows.Count; ++i)
			{
				aiTestRows[i] = GridRowToTestRow(grid1.SelectedRows[i]);
			}
			return aiTestRows;
		}

		private string GetMessage(OverallTestPlan oTestPlan)
		{
			var strReturn = SR.TestPlanOverall_ReCalcComplete + "\n\n";

			if (!oTestPlan.HVTestsDone || !oTestPlan.LVTestsDone || !oTestPlan.TVTestsDone)
			{
				// need to make a special case here to indicate we didn't run any recalcs for serial calcs instead of
				// saying the user has to go run the recalc tests for these missing tests
				if (!oTestPlan.HVTestsDone && !oTestPlan.LVTestsDone && !oTestPlan.TVTestsDone)
				{
					// When no bushing tests ran, this message replaces the completion text.
					strReturn = SR.TestPlanOverall_NoBushingsRunThreeWindings;
				}
				else
				{
					if (!oTestPlan.HVTestsDone)
					{
						strReturn = string.Format(SR.TestPlanOverall_OneBushingNotRun, SR.TestPlanOverall_HighVoltage, SR.TestPlanOverall_CHPrime) + "\n\n";
					}

					if (!oTestPlan.LVTestsDone)
					{
						strReturn += string.Format(SR.TestPlanOverall_OneBushingNotRun, SR.TestPlanOverall_LowVoltage, SR.TestPlanOverall_CLPrime) + "\n\n";
					}

					if (!oTestPlan.TVTestsDone)
					{
						strReturn += string.Format(SR.TestPlanOverall_OneBushingNotRun, SR.TestPlanOverall_TertiaryVoltage, SR.TestPlanOverall_CTPrime);
					}
				}
			}

			return strReturn;
		}

		protected override string[] QuickHelpKeys(string sDummyParameter)
		{
			// note they are created bassed on the default DtaInnerTestRunPanelBase.QuickHelpKey method
			var arrKeys = base.QuickHelpKeys("Overall");

			// BUT we need the Nameplate Configuration properties to override them
			arrKeys[1] = ((TransformerNameplate)m_oModel.Nameplate).HelpConfigToString();

			return arrKeys;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
