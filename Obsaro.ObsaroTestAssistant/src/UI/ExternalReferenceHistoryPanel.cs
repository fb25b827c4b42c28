using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Collections;
using System.Collections.Generic;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using BelreLio;
using Obsaro.UI.Grid;
using Obsaro.SFRA6DataModel;
using Syncfusion.Windows.Forms.Grid;


namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Summary description for ExternalReferenceHistoryPanel.
	/// </summary>
	public class ExternalReferenceHistoryPanel : DtaTestHistoryPanelBase, ICellChangeListener
	{
		/// <summary>
		/// Column positions of the test selection row, passed to SetupSelectionRow in
		/// InitGridLiterals; CSELCB is also the column of the choice list binding in
		/// ResyncGridToModel.
		/// </summary>
		private const int CSELDESC = 14;
		private const int CSELCB = 16;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Constructor.
		/// </summary>
		public ExternalReferenceHistoryPanel() : base()
		{
		}

		/// <summary>
		/// Initialize all concepts. The grid is about superfluous cells to hide and show.
		/// </summary>
		protected override void InitializeGrid()
		{
			// BeginUpdate and EndUpdate bracket the column hiding so the grid is not redrawn once
			// per hidden column.
			this.HistoryGrid.BeginUpdate();
			InitializeCommonHistoryGrid(false);

			// Hides the columns this panel does not fill, leaving the date, kV, current, watts,
			// correction factor, loss factor, capacitance or inductance and note columns visible.
			this.HistoryGrid.HideCols[3] = true;
			this.HistoryGrid.HideCols[4] = true;
			this.HistoryGrid.HideCols[5] = true;

			this.HistoryGrid.HideCols[13] = true;
			this.HistoryGrid.HideCols[14] = true;
			this.HistoryGrid.HideCols[15] = true;

			this.HistoryGrid.HideCols[17] = true;
			this.HistoryGrid.HideCols[18] = true;
			this.HistoryGrid.HideCols[19] = true;

			this.HistoryGrid.HideCols[25] = true;
			this.HistoryGrid.HideCols[26] = true;
			this.HistoryGrid.HideCols[27] = true;
			this.HistoryGrid.HideCols[28] = true;
			this.HistoryGrid.HideCols[29] = true;
			this.HistoryGrid.HideCols[30] = true;
		
			this.HistoryGrid.EndUpdate();
		}

		/// <summary>
		/// Populate the contents of the grid from the contents of the data model.
		/// </summary>
		protected override void ResyncToModel()
		{
		   // The model is fetched again on every resync, so a changed model is picked up here and
		   // compared against m_oCurrentModel further down.
		   m_oModel = DtaDispatcher.Model;
		   ResyncSingleGridToModel(this.HistoryGrid, true);
		}

		/// <summary>
		/// Populate the contents of the grid from the contents of the data model.
		/// </summary>
		/// <param name="oGrid"></param>
		protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{

			oGrid.RowCount = s_ixRow1st - 1;
			List<DtaSession> lSession = m_oModel.DtaSession;
			int cSession = lSession.Count;

			// Headers are adjusted before the rows are filled, so they follow the current power
			// factor setting even when there are no sessions.
			ExternalReferencePanel.AdjustPowerfactorColumnHeaders(oGrid,RHHD2,CPFMS,CPFCR);

			if (cSession != 0)
			{
				// Rows above s_ixRow1st are kept as header rows and each session gets one row
				// below them; lastRow is the new row count, so with s_ixRow1st 4 and 3 sessions
				// the rows run 4 to 6.
				int lastRow = oGrid.RowCount = oGrid.RowCount + cSession;
				oGrid.SetBaseStyle(EGridBaseStyle.ReadOnlyText, GridRangeInfo.Cells(s_ixRow1st, CDAT, lastRow, CNOTES));

				// When a different model is loaded, the saved designation belongs to the old test
				// list, so it is cleared and the first entry of the new list is chosen below.
				if (m_oCurrentModel != m_oModel)
				{
					m_oCurrentModel = m_oModel;
					m_sCurrentDesignation = string.Empty; // List will have been rebuilt
				}

				StringCollection cTestSelection = AllTestRows();

				// With no test that has results, the selection cell only shows a message and the
				// designation stays empty, so FindExtRefTest returns false and no result cells are
				// filled.
				if (cTestSelection != null && cTestSelection.Count > 0)
				{
					oGrid.SetBaseStyle(RSEL, CSELCB, EGridBaseStyle.TextEdit);
					oGrid.SetChoiceListBinding(RSEL, CSELCB, this, null, null, "Designation", cTestSelection);
					// Defaults to the first entry of the sorted list; a designation kept from an
					// earlier resync of the same model is left as it is.
					if (m_sCurrentDesignation.Length == 0)
					{
						m_sCurrentDesignation = cTestSelection[0];
					}
					oGrid.SetCellValue(RSEL, CSELCB, m_sCurrentDesignation);
				}
				else
				{
					oGrid.SetCellValue(RSEL, CSELCB, SR.TestHist_NoOverallTests);
				}

				oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(s_ixRow1st, 8, lastRow, 8));
				oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(s_ixRow1st, 26, lastRow, 26));
				oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(s_ixRow1st, 31, lastRow, 31));
				oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(s_ixRow1st, 33, lastRow, 33));

				for (int ixSession=0; ixSession<cSession; ixSession++)
				{
					DtaSession oSession = lSession[ixSession];

					// A session whose test list is empty gets only its date; one without the
					// chosen designation also keeps its result cells empty.
					ExtRefTest oExtRefTest = m_oModel.GetExternalReferenceTest(oSession);
					List<ExtRefTestBase> lExtRefTestBase = oExtRefTest.ExtRefTestBase;

					oGrid.SetCellValue(s_ixRow1st+ixSession, CDAT, oSession.SessionCreatedDate_UTC.ToLocalTime().ToShortDateString());

					if (lExtRefTestBase.Count != 0)
					{
						ExtRefTestBase oExtRefTestBase = null;
						ExtRefResultsFields oExtRefResults = null;

						if (FindExtRefTest(lExtRefTestBase, m_sCurrentDesignation, ref oExtRefTestBase, ref oExtRefResults))
						{
							oGrid.SetDecimalBinding(s_ixRow1st+ixSession, CREQTKV,this,null,oExtRefResults,"RequestedTestkV","0.000");
							oGrid.SetDecimalBinding(s_ixRow1st+ixSession, CTKV,this,null,oExtRefResults,"TestkV","0.000");
							oGrid.SetDecimalBinding(s_ixRow1st+ixSession, CCFCT, this, null, oExtRefResults, "CorrectionFactor", "0.00");
							oGrid.SetDecimalBinding(s_ixRow1st+ixSession, CAMP1, this, null, oExtRefResults, "mA", "0.000");
							oGrid.SetDecimalBinding(s_ixRow1st+ixSession, CWAT1,this,null,oExtRefResults,"Watts","0.000");
							ExternalReferencePanel.DisplayLossFactorCell(oGrid, s_ixRow1st+ixSession,CPFMS,oExtRefResults.Pfm);
							ExternalReferencePanel.DisplayLossFactorCell(oGrid, s_ixRow1st+ixSession,CPFCR, oExtRefResults.Pfc);
							// Column CCAPT is plain text rather than a decimal binding because
							// FormatCapInd needs both the test base and the result type.
							oGrid[s_ixRow1st+ixSession, CCAPT].Text = ExternalReferencePanel.FormatCapInd(oExtRefTestBase, oExtRefResults.ExtRefTestType);
							SetupInlineNoteCells(oGrid, s_ixRow1st+ixSession, CNOTES, CNOTESBUTTON, oExtRefResults);
						}
					}
				}
			}
			// Runs even when there are no sessions, so the base class still finishes the grid with
			// only the header rows.
			base.ResyncGridToModel(oGrid, bPreserveColumnWidths);
		}

		/// <summary>
		/// Dispatch all grid change events. The standard is to notify everybody there is a change, then optionally
		/// handle special cases that needs special processing too.
		/// 
		/// </summary>
		/// <param name="oSrcGrid"></param>
		/// <param name="ixRow"></param>
		/// <param name="ixCol"></param>
		/// <param name="oDataSource"></param>
		/// <param name="sDataMember"></param>
		/// <param name="oTag"></param>
		/// <param name="oNewValue"></param>
		/// <param name="oOldValue"></param>
		public override void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
		{
			bool bReselect = false;

			switch (sDataMember)
			{
				case "Designation":
					m_sCurrentDesignation = (string)oNewValue;
					break;
				case "MOVE":
					int ixSession = (int)oTag;
					m_oModel.SelectDtaSession(ixSession);
					DtaDispatcher.InitializeSessionNavigator();
					bReselect = true;
					break;
			}

			// Every change triggers a full resync, so a new designation refills all session rows
			// from the model.
			NotifyModelResync(true);

			if (bReselect)
			{
				// Switches tab only after the resync, so the selected session is already set in
				// the model and the navigator when the tab opens.
				MoveToTab(ETestNames.ExtRef);
			}
		}

		/// <summary>
		/// Builds the distinct "Test #n - type" entries over all sessions; n counts every test base
		/// in the session from 1, including those without results, so the same n refers to the same
		/// position in every session.
		/// </summary>
		private StringCollection AllTestRows()
		{
			StringCollection cTestSelection = new StringCollection();

			foreach(DtaSession oSession in m_oModel.DtaSession)
			{
				ExtRefTest oTestList = m_oModel.GetExternalReferenceTest(oSession);

				int cTest = 0;
				foreach(ExtRefTestBase oTest in oTestList.ExtRefTestBase)
				{
					cTest++;
					foreach(ExtRefResultsFields oResults in oTest.ExtRefTestResults)
					{
						if(oResults.HasResults())
						{
							string testName = Dta7DataModelLib.Localizer.EnumString(typeof(EExtRefTestType), oResults.ExtRefTestType);
							string testDesignation = string.Format("Test #{0} - {1}", cTest, testName);

							if (!cTestSelection.Contains(testDesignation))
							{
								cTestSelection.Add(testDesignation);
							}
						}
					}
				}
			}

			// ArrayList.Adapter sorts the StringCollection in place with the default comparer, so
			// "Test #10" sorts before "Test #2".
			ArrayList.Adapter(cTestSelection).Sort();
			return cTestSelection;
		}

		/// <summary>
		/// Parses a designation built by AllTestRows, such as "Test #2 - type", into test index 1
		/// and the type, and returns the matching test base and result through the ref parameters.
		/// </summary>
		private bool FindExtRefTest(List<ExtRefTestBase> cExtRefTestBase, string sCurrentDesignation, ref ExtRefTestBase oExtRefTestBase, ref ExtRefResultsFields oExtRefResults)
		{
			/* Format is "Test #1 - 10kv High Tip" - where extRef test number and type is embedded
			 */

			if (sCurrentDesignation.Trim().Length == 0)
			{
				// The designation is empty before a test has been chosen or when the model has
				// just changed.
				return false;
			}

			// Splits on the first hyphen to separate the number from the type name, so a localized
			// type name that contains a hyphen is cut off at it.
			string[] lLine = sCurrentDesignation.Split(new char[] { '-' });
			string[] lPart1 = lLine[0].Split(new char[] { '#' });
			if(lLine.Length < 2 || lPart1.Length < 2)
			{
				return false;
			}
			
			string sExtRefTestType = lLine[1].Trim();
			EExtRefTestType eExtRefTestType = ConvertStringToExtRefTestType(sExtRefTestType);

			// The designation numbers from 1 and the list index from 0, so "Test #1" reads element
			// 0.
			int ixExtRefTest;
			if (!int.TryParse(lPart1[1].Trim(), out ixExtRefTest))
			{
				return false;
			}
			ixExtRefTest -= 1;

			// A session can have fewer tests than the highest number in the list, and then it has
			// no value for this designation.
			if (ixExtRefTest < 0 || ixExtRefTest >= cExtRefTestBase.Count)
			{
				return false;
			}

			foreach(ExtRefResultsFields oExtRefTestResults in cExtRefTestBase[ixExtRefTest].ExtRefTestResults)
			{
				if (oExtRefTestResults.ExtRefTestType == eExtRefTestType)
				{
					oExtRefTestBase = cExtRefTestBase[ixExtRefTest];
					oExtRefResults = oExtRefTestResults;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Matches the localized display name back to its enum value, so it only works with the
		/// same Localizer strings that AllTestRows wrote; any other text gives Undefined.
		/// </summary>
		private EExtRefTestType ConvertStringToExtRefTestType(string sExtRefTestType)
		{
			if (sExtRefTestType == Dta7DataModelLib.Localizer.EnumString(typeof(EExtRefTestType), EExtRefTestType.High10kVTip))
			{
				return EExtRefTestType.High10kVTip;
			}
			else if (sExtRefTestType == Dta7DataModelLib.Localizer.EnumString(typeof(EExtRefTestType), EExtRefTestType.Low2kVTip))
			{
				return EExtRefTestType.Low2kVTip;
			}
			else if (sExtRefTestType == Dta7DataModelLib.Localizer.EnumString(typeof(EExtRefTestType), EExtRefTestType.Hot10kVTip))
			{
				return EExtRefTestType.Hot10kVTip;
			}
			else if (sExtRefTestType == Dta7DataModelLib.Localizer.EnumString(typeof(EExtRefTestType), EExtRefTestType.AirCalibration10kVTip))
			{
				return EExtRefTestType.AirCalibration10kVTip;
			}
			else if (sExtRefTestType == Dta7DataModelLib.Localizer.EnumString(typeof(EExtRefTestType), EExtRefTestType.GapHV))
			{
				return EExtRefTestType.GapHV;
			}
			else if (sExtRefTestType == Dta7DataModelLib.Localizer.EnumString(typeof(EExtRefTestType), EExtRefTestType.GapUST))
			{
				return EExtRefTestType.GapUST;
			}
			else
			{
				return EExtRefTestType.Undefined;
			}
		}

		#region Implementation of protected methods

		protected override void InitGridLiterals()
		{
			base.InitGridLiterals();
			SetBannerText(SR.TestPlanHist_ExternalReference);
			// The selection row label and choice list go at the column pair CSELDESC and CSELCB.
			SetupSelectionRow(CSELDESC, CSELCB, SR.TestPlanHist_TestRow);
		}

		#endregion

		#region Standard class stuff - e.g. not really used much at all

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region InitializeComponent
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ExternalReferenceHistoryPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "ExternalReferenceHistoryPanel";
			this.Size = new System.Drawing.Size(1492, 788);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
	}
}
