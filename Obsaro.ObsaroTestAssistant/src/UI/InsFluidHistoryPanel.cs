/*
 * Shows insulating fluid test history as a grid with one row per session, filtered to one sample
 * location that the user picks from a choice cell in the selection row. ResyncToModel takes the
 * dispatcher's current model and rebuilds the grid. ResyncGridToModel clears the old session rows,
 * fills the location choice list and binds the matching test's fields into each row. CellChanged
 * handles edits to those cells and asks for another resync. The chosen location is kept across
 * resyncs until a different model object is seen.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Obsaro.SFRA6DataModel;
using Obsaro.IO;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Summary description for InsFluidHistoryPanel.
	/// </summary>
	public class InsFluidHistoryPanel : DtaTestHistoryPanelBase, ICellChangeListener
	{
		/// <summary>
		/// Column index passed to SetupSelectionRow as the label column of the location selection
		/// row.
		/// </summary>
		private const int			CSELDESC		= 20;
		/// <summary>
		/// Column of the location choice cell. ResyncGridToModel binds the location list here, and
		/// SetupSelectionRow uses it too.
		/// </summary>
		private const int			CSELCB			= 22;
        
        private System.ComponentModel.IContainer components = null;

		public InsFluidHistoryPanel() 
		{
		}

		/// <summary>
		/// Starts from the shared history layout and then hides the columns that ResyncGridToModel
		/// never binds for fluid tests. BeginUpdate and EndUpdate batch the changes so the grid
		/// repaints once.
		/// </summary>
		protected override void InitializeGrid()
		{
			HistoryGrid.BeginUpdate();

			InitializeCommonHistoryGrid(false);

			HistoryGrid.HideCols[CSPR2]		= true;
			HistoryGrid.HideCols[CSPR3]	= true;
			HistoryGrid.HideCols[CCAPT]	= true;
			HistoryGrid.HideCols[CTKV2]		= true;
			HistoryGrid.HideCols[CAMP2]		= true;
			HistoryGrid.HideCols[CWAT2]		= true;
			HistoryGrid.HideCols[CTKV3]		= true;
			HistoryGrid.HideCols[CAMP3]		= true;
            HistoryGrid.HideCols[CWAT3] = true;

			HistoryGrid.HideCols[CTIPUP]	= true;

			HistoryGrid.EndUpdate();
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
		}
		
		protected override void ResyncToModel()
		{
			// The model is read again on every resync, so a replaced model reaches
			// ResyncGridToModel, which compares it with m_oCurrentModel.
			m_oModel = DtaDispatcher.Model;

			ResyncSingleGridToModel(HistoryGrid, true);
		}

		protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
            // Setup the Tan Delta headings based on the report setup
            SetupLossFactorHeadings(oGrid, RHHD2, CPFMS, 23);

            // Clear any previous L factor options
            oGrid.RowCount = s_ixRow1st - 1;

            // Add L factor options for each session that is present
            List<DtaSession> oDtaSessions = m_oModel.DtaSession;
            // With zero sessions only the rows above s_ixRow1st remain, and the base formatting
            // call at the end is skipped.
            int ixSessions = oDtaSessions.Count;
            if (ixSessions != 0)
            {
                // For example, if s_ixRow1st is 5 and there are 3 sessions, RowCount goes from 4
                // to 7, so sessions 0 to 2 fill rows 5 to 7.
                int ixRowCount = oGrid.RowCount + ixSessions;
                oGrid.RowCount = ixRowCount;
                oGrid.SetBaseStyle(EGridBaseStyle.ChartField, GridRangeInfo.Cells(s_ixRow1st, CDAT, ixRowCount, 33));
                // This is a reference comparison, so any new model object discards the remembered
                // location, even when it holds the same data.
                if (m_oCurrentModel != m_oModel)
                {
                    // We are dealing with a brand new model, so clear the remembered selected designation
                    m_oCurrentModel = m_oModel;
                    m_sCurrentDesignation = string.Empty;
                }

                // Construct a list of all the sample locations present in the sessions
                StringCollection oDesignations = m_oModel.BuildSampleLocations();
                // A null list is treated the same as an empty one, and both take the else branch.
                if ((oDesignations != null) && (oDesignations.Count != 0))
                {
                    oGrid.SetBaseStyle(EGridBaseStyle.ChoiceField, GridRangeInfo.Cells(RSEL, CSELCB, RSEL, CSELCB));
                    oGrid.SetChoiceListBinding(RSEL, CSELCB, this, null, null, "Designation", oDesignations);

                    // Make sure our selected designation is currently present
                    if ((m_sCurrentDesignation.Length == 0) || (!oDesignations.Contains(m_sCurrentDesignation)))
                    {
                        // Falls back to the first location when none is remembered or the
                        // remembered one is absent from this model, so the choice cell always
                        // shows a listed value.
                        m_sCurrentDesignation = oDesignations[0];
                    }

                    // Select the current designation
                    oGrid.SetCellValue(RSEL, CSELCB, m_sCurrentDesignation);
                }
                else
                {
                    // Shows a message in the choice cell instead of a list. The designation is
                    // cleared, so the lookups below search with an empty string.
                    oGrid.SetCellValue(RSEL, CSELCB, SR.TestHist_NoInsulationFluidTests);
                    m_sCurrentDesignation = string.Empty;
                }

                // Bind and format cells for each session
                for (int ix = 0; ix < ixSessions; ix++)
                {
                    DtaSession oSess = oDtaSessions[ix];
                    List<InsulatingFluidTest> oTestList = oSess.Apparatus.InsulatingFluidTests;

                    oGrid.SetCellValue(s_ixRow1st + ix, CDAT, oSess.SessionCreatedDate_UTC.ToLocalTime().ToShortDateString());
                    oGrid.SetBaseStyle(EGridBaseStyle.ChartFieldRight, GridRangeInfo.Cells(s_ixRow1st, CLC1, ixRowCount, CLC1));
                    oGrid.SetBaseStyle(EGridBaseStyle.ChartFieldRight, GridRangeInfo.Cells(s_ixRow1st, CLC2, ixRowCount, CLC2));
                    oGrid.SetBaseStyle(EGridBaseStyle.ChartFieldRight, GridRangeInfo.Cells(s_ixRow1st, CLC3, ixRowCount, CLC3));
                    // A session with no fluid tests, or none at the current location, shows only
                    // its date.
                    if (oTestList.Count != 0)
                    {
                        // Every row uses the single current location, so changing the choice cell
                        // changes which test each row shows.
                        InsulatingFluidTest oIFT = m_oModel.FindInsulationFluidTest(oSess, m_sCurrentDesignation);
                        if (oIFT != null)
                        {
                            int ixR = s_ixRow1st + ix;

                            // Temperature reading
                            oGrid.SetDecimalBinding(ixR, CSPR1, this, null, oIFT, "LiquidTemp", "0.0");

                            // TestKv
                            oGrid.SetDecimalBinding(ixR, CREQTKV, this, null, oIFT, "RequestedTestkV", "0.000");
                            oGrid.SetDecimalBinding(ixR, CTKV, this, null, oIFT, "TestkV", "0.000");
                            oGrid.SetDecimalBinding(ixR, CCFCT, this, null, oIFT, "CorrectionFactor", "0.00");
                            oGrid.SetDecimalBinding(ixR, CAMP1, this, null, oIFT, "mA", "0.000");
                            oGrid.SetDecimalBinding(ixR, CWAT1, this, null, oIFT, "Watts", "0.000");

                            // Available for Loss Factor LFactor (pF)
                            SetupLossFactorCells(oGrid, ixR, CPFMS, CPFCR, oIFT);

                            // Ratings
                            SetupHistoryPanelRatingCells(oGrid, ixR, CEXPSYS, oIFT);

                            // Inline notes
                            SetupInlineNoteCells(oGrid, s_ixRow1st + ix, CNOTES, CNOTESBUTTON, oIFT);
                        }
                    }
                }

                // Finish by formatting the whole grid
                base.ResyncGridToModel(oGrid, bPreserveColumnWidths);
            }
        }

		/// <summary>
		/// The "Designation" change comes from the choice list bound in ResyncGridToModel. For
		/// "MOVE", the tag holds the index of the session to open.
		/// </summary>
		public override void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, 
								 object oTag, object oNewValue, object oOldValue)
		{
			bool bMoveToBase = false;
			switch (sDataMember)
			{
				case "Designation":
					m_sCurrentDesignation = (string)oNewValue;
					break;
				case "MOVE":
					// The cast assumes the tag on a MOVE cell is always a boxed int, and it throws
					// otherwise.
					int ixS = (int)oTag;
					m_oModel.SelectDtaSession(ixS);
					DtaDispatcher.InitializeSessionNavigator();
					bMoveToBase = true;
					break;
				default:
					break;
			}
			// A resync is requested for every change, including unhandled members. This redraws
			// the rows for a newly chosen location.
			NotifyModelResync(true);
			if (bMoveToBase)
			{
				// The tab is switched only after the session has been selected and the resync
				// requested, so the target tab opens on that session.
				MoveToTab(ETestNames.InsulatingFluid);
			}
		}

		protected override void InitGridLiterals()
		{
			base.InitGridLiterals();
			SetBannerText(SR.TestPlanHist_InsulationFluid);
			// Creates the label and choice cells that ResyncGridToModel later fills with the
			// location list.
			SetupSelectionRow(CSELDESC, CSELCB, LocalizedStrings.SR.TestPlanHist_SelLocation);

			// Override the temp header
			HistoryGrid[RHHD2, CSPR1].Text = SR.TestPlanHist_Temp;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here, and the base class handles the rest.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // InsFluidHistoryPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "InsFluidHistoryPanel";
            this.Size = new System.Drawing.Size(1296, 655);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
