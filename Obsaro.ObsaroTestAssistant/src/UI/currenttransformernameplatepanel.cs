/*
 * Edits a current transformer nameplate through two bound grids, and pushes terminal and ratio
 * edits out to the ratio tests of every session. OnLoad styles and labels both grids before the
 * base load runs. ResyncToModel rebinds each grid through ResyncGridToModel to the model's current
 * nameplate and session. Edits come back through CellChanged, which routes by bound member name to
 * list updates, a type reset, or session-wide updates. Those session-wide updates change the
 * model's selected session while they run and restore it afterwards, so the current session index
 * is shared state they must leave unchanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.UI.Grid;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.util;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Two stacked grids: grid1 holds the nameplate fields, and grid2 holds the terminal names with
	/// their input and output ratios. Cell edits come back through CellChanged, which updates ratio
	/// tests in every session.
	/// </summary>
	public class CurrentTransformerNameplatePanel : NameplateLeafPanelBase, ICellChangeListener
	{
		// Grid 1 = The Nameplate Grid
		protected const int RBANNER				= 1;
		/// <summary>
		/// InitializeGrid sets grid1's frozen row count from this constant (RHEADER + 1), so moving
		/// the header row also moves the frozen boundary.
		/// </summary>
		protected const int RHEADER				= 2;
		/// <summary>
		/// Two fields share each row, told apart by column: label columns 1/5, value columns 2/6,
		/// and a units column 7.
		/// </summary>
		protected const int RCOMPANY			= 3;
		protected const int RLOCATION			= 3;
		protected const int RDIVISION			= 4;
		protected const int RSPECIALID			= 4;
		/// <summary>
		/// Row 5 is a thin spacer made invisible by the designer styles.
		/// </summary>
		protected const int RDETAILSHEADER		= 6;
		/// <summary>
		/// Serial number and CCT designation share row 7, but the designation binds to the session
		/// and not to the nameplate.
		/// </summary>
		protected const int RSERIALNUM			= 7;
		protected const int RCCTDESIGNATION		= 7;
		protected const int RMFG				= 8;
		protected const int RMFGLOC				= 8;
		protected const int RTYPE				= 9;
		protected const int RMFGYEAR			= 9;
		protected const int RCATALOG			= 10;
		protected const int RBIL				= 10;
		protected const int RKV					= 11;
		protected const int RIMPEDANCE			= 11;
		/// <summary>
		/// Amps, oil volume and the oil volume units share row 12. The units sit in column 7 as a
		/// drop-down, set up in InitializeGrid.
		/// </summary>
		protected const int RAMPS				= 12;
		protected const int ROILVOLUME			= 12;
		protected const int ROILVOLUMEUNITS		= 12;
		protected const int RINSULATIONTYPE		= 13;
		protected const int RWEIGHT				= 13;
		protected const int RWEIGHTUNITS		= 13;
		/// <summary>
		/// Row 14 has a single field. RUNUSEDCELLSROW with columns CFIRSTUNUSEDCELL to
		/// CLASTUNUSEDCELL (5 to 7) names the same cells that InitializeGrid and the designer make
		/// invisible.
		/// </summary>
		protected const int RSECONDARYRESIST	= 14;
		protected const int RUNUSEDCELLSROW		= 14;

		/// <summary>
		/// Column 4 sits between the left and right field pairs. The designer makes it invisible
		/// and 5 pixels wide, which is why the right-hand labels start at column 5.
		/// </summary>
		protected const int CLABELS1	= 1;
		protected const int CLABELS2	= 5;
		protected const int CLABELS3	= 7;
		protected const int CVALUES2	= 6;

		/// <summary>
		/// For most fields the designer covers the value column together with the column to its
		/// right (for example 2–3 and 6–7), so one value spans two grid columns.
		/// </summary>
		protected const int CCOMPANY		= 2;
		protected const int CLOCATION		= 6;
		protected const int CDIVISION		= 2;
		protected const int CSPECIALID		= 6;
		protected const int CSERIALNUM		= 2;
		protected const int CCCTDESIGNATION	= 6;
		protected const int CMFG			= 2;
		protected const int CMFGLOC			= 6;
		protected const int CTYPE			= 2;
		protected const int CMFGYEAR		= 6;
		protected const int CCATALOG		= 2;
		protected const int CBIL			= 6;
		protected const int CKV				= 2;
		protected const int CIMPEDANCE		= 6;
		/// <summary>
		/// Column 7 of row 10 is a read-only static cell, and InitializeGridLiterals writes the kV
		/// label into it.
		/// </summary>
		protected const int CBILUNITS		= 7;
		protected const int CAMPS			= 2;
		protected const int COILVOLUME		= 6;
		protected const int COILVOLUMEUNITS	= 7;
		protected const int CINSULATIONTYPE	= 2;
		protected const int CWEIGHT			= 6;
		protected const int CWEIGHTUNITS	= 7;
		protected const int CSECONDARYRESIST= 2;
		protected const int CFIRSTUNUSEDCELL= 5;
		protected const int CLASTUNUSEDCELL	= 7;

		// G2 = only Ratios header and terminals and global properties
		protected const int G2_RRATIOSHEADER	= 1;
		protected const int G2_RTERMINAL		= 2;
		/// <summary>
		/// The terminal-name row is also the first data row of grid2.
		/// </summary>
		protected const int G2_RFIRSTDATA		= 2;
		/// <summary>
		/// Input (row 3) shows ratio entry 0 and Output (row 4) shows entry 1, the same indices the
		/// benchmark update reads as oBenchmarks[0] and oBenchmarks[1].
		/// </summary>
		protected const int G2_RINPUT			= 3;
		protected const int G2_ROUTPUT			= 4;
		/// <summary>
		/// Ratio columns start at 2 because column 1 holds the row labels. Column 16 is the
		/// fifteenth terminal, and grid2.ColCount uses this constant.
		/// </summary>
		protected const int G2_CRATIO1			= 2;
		protected const int G2_CRATIO2			= 3;
		protected const int G2_CRATIO3			= 4;
		protected const int G2_CRATIO4			= 5;
		protected const int G2_CRATIO5			= 6;
		protected const int G2_CRATIO6			= 7;
		protected const int G2_CRATIO7			= 8;
		protected const int G2_CRATIO8			= 9;
		protected const int G2_CRATIO9			= 10;
		protected const int G2_CRATIO10			= 11;
		protected const int G2_CRATIO11			= 12;
		protected const int G2_CRATIO12			= 13;
		protected const int G2_CRATIO13			= 14;
		protected const int G2_CRATIO14			= 15;
		protected const int G2_CRATIO15			= 16;

		/// <summary>
		/// The designer builds the grids here. Binding and literal text wait until OnLoad.
		/// </summary>
		public CurrentTransformerNameplatePanel()
		{
			InitializeComponent();
			this.Dock = DockStyle.Fill;
		}

		protected override void OnLoad(System.EventArgs e)
		{
			// Structure (hidden rows, frozen counts, base styles) is set before the literal text
			// calls replace the designer's texts with localized strings.
			InitializeGrid();
			InitializeGrid2();
			InitializeGridLiterals();
			InitializeGrid2Literals();

			// Only grid1 has a banner row, which stays hidden in favour of the expanded table
			// banner.
			ExpandTableBanners(new StyledGrid[] { grid1 } );

			// The manufacturer drop-down later binds to m_cManufacturers in ResyncGrid1ToModel.
			BuildManufacturersList();

			// The grids are set up and labelled before base.OnLoad runs.
			base.OnLoad(e);
		}

		protected override void OnLayout(System.Windows.Forms.LayoutEventArgs e)
		{
			base.OnLayout(e);
			// The base layout runs first, then the two grids are stacked.
			DoNewLayoutTwoStackedGrids(grid1, grid2);
		}


		protected override void ResyncToModel()
		{
			// The model is fetched again before rebinding, so the bindings attach to the current
			// nameplate and session objects.
			m_oModel = DtaDispatcher.Model;
			ResyncSingleGridToModel(grid1, true);
			ResyncSingleGridToModel(grid2, true);
		}

		/// <summary>
		/// Dispatches by grid identity, so any other grid passed in gets no bindings.
		/// </summary>
		protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			if (oGrid == grid1)
			{
				ResyncGrid1ToModel(oGrid, bPreserveColumnWidths);
			}
			else if (oGrid == grid2)
			{
				ResyncRatiosGridToModel(oGrid, bPreserveColumnWidths);
			}
		}

		/// <summary>
		/// Binds each editable grid1 cell to a data source chosen per field. Company, division,
		/// location and CCT designation go to the current session, and the other fields go to the
		/// nameplate.
		/// </summary>
		private void ResyncGrid1ToModel(BoundGrid grid1, bool bPreserveColumnWidths)
		{
			DtaSession oDtaSession					= m_oModel.CurrentDtaSession;
			CurrentTransformerNameplate oNameplate	= (CurrentTransformerNameplate)this.m_oModel.Nameplate;

			// Company and division share value column 2 on rows 3 and 4. Location uses column 6 of
			// the company row.
			SetupCompanySelector	(grid1, RCOMPANY, CDIVISION,  this, null, oDtaSession);
			SetupDivisionSelector	(grid1, RDIVISION, CDIVISION,  this, null, oDtaSession);
			SetupLocationSelector	(grid1, RCOMPANY, CLOCATION,   this, null, oDtaSession);

			grid1.SetTextBinding(RSPECIALID  ,	CSPECIALID, this, null, oNameplate, "SpecialId", false);

			grid1.SetTextBinding(RSERIALNUM,	CSERIALNUM, this, null, oNameplate, "SerialNumber", false);
			grid1.SetTextBinding(RCCTDESIGNATION,CCCTDESIGNATION, this, null, oDtaSession, "CCTDesignation", false);
			
			grid1.SetTextBinding(RMFGLOC,		CMFGLOC, this, null, oNameplate, "MfgLocation", false);

			grid1.SetBaseStyle  (RMFG,			CMFG, EGridBaseStyle.DropDownList);
			grid1.SetChoiceListBinding(RMFG,	CMFG, this, null, oNameplate, "MfrForDisplay", m_cManufacturers);

			// The year binds as an integer, which is why CellChanged can cast oNewValue to int for
			// the YearOfMfg case.
			grid1.SetIntegerBinding(RMFGYEAR,	CMFGYEAR, this, null, oNameplate, "YearOfMfg", "0" );
			// Years outside 1900–2050 are rejected here, and CellChanged also checks ValidYear
			// before accepting the value.
			grid1.SetMinMaxValidation(RMFGYEAR,	CMFGYEAR, SR.App_Nameplate_YearofMfr, String.Empty, 1900, 2050);

			// The type list depends on the current manufacturer's code. That is why a manufacturer
			// change needs a full resync.
			string sMfgCode = ManufacturerTable.MfrCode(oNameplate.Mfr);
			CurrentTransformerMiscPanel oMiscPanel = new CurrentTransformerMiscPanel();  

			StringCollection cCachedTypes = CurrentTransformerLimits.GetCurrentTransformerTypes(sMfgCode);  

			grid1.SetBaseStyle  (RTYPE,			CTYPE, EGridBaseStyle.DropDownList);
			grid1.SetChoiceListBinding(RTYPE,	CTYPE, this, null, oNameplate, "TypeForDisplay", cCachedTypes);

			// Decimal fields are formatted with "0.0", one decimal place.
			grid1.SetDecimalBinding(RBIL,		CBIL, this, null, oNameplate, "BIL", "0.0" );
			grid1.SetDecimalBinding(RKV,		CKV, this, null, oNameplate, "kV", "0.0" );
			grid1.SetDecimalBinding(RIMPEDANCE,	CIMPEDANCE, this, null, oNameplate, "Impedance", "0.0");
			grid1.SetDecimalBinding(RAMPS,		CAMPS, this, null, oNameplate, "Amps", "0.0" );
			grid1.SetDecimalBinding(ROILVOLUME,	COILVOLUME, this, null, oNameplate, "OilVolume", "0.0" );
			grid1.SetDecimalBinding(RWEIGHT,	CWEIGHT, this, null, oNameplate, "Weight", "0.0");
			grid1.SetDecimalBinding(RSECONDARYRESIST,  CSECONDARYRESIST, this, null, oNameplate, "SecondaryOhms", "0.0");
			grid1.SetTextBinding(RCATALOG,		CCATALOG, this, null, oNameplate, "Style", false );
			// Unit and insulation drop-downs bind enum values and show their names through the
			// data model's localizer.
			grid1.SetEnumBinding(ROILVOLUME,	COILVOLUMEUNITS, this, null, oNameplate, "OilVolumeUnits", Dta7DataModelLib.Localizer, typeof(EOilVolUnits));
			grid1.SetEnumBinding(RWEIGHT,		CWEIGHTUNITS, this, null, oNameplate, "WeightUnits", Dta7DataModelLib.Localizer, typeof(EWeightUnits));
			grid1.SetEnumBinding(RINSULATIONTYPE,CINSULATIONTYPE, this, null, oNameplate, "InsulationType", Dta7DataModelLib.Localizer, typeof(EInsulationType));
		}

		/// <summary>
		/// Rebinds grid2 between BeginUpdate and EndUpdate, so the row reset and all the cell
		/// bindings repaint once.
		/// </summary>
		private void ResyncRatiosGridToModel(BoundGrid grid2, bool bPreserveColumnWidths)
		{
			DtaSession				oDtaSession = m_oModel.CurrentDtaSession;
			CurrentTransformerNameplate		oNameplate	= (CurrentTransformerNameplate)this.m_oModel.Nameplate;

			grid2.BeginUpdate();

			// The row count is reset to the header, terminal and two ratio rows, so this method
			// binds at most two CurrentRatio entries.
			grid2.RowCount = 4;

			// Entries go to rows in list order. With ratios [a, b], a binds to row 3 and b to row
			// 4. With one non-null entry only the Input row is bound here.
			int iCurrentRowIndex = G2_RINPUT;
			foreach(CurrentRatio oRatio in oNameplate.CurrentRatios)
			{
				// Null entries are skipped without using up a row, so the next non-null ratio
				// takes that row.
				if ( null == oRatio )
					continue;
	
				// Column G2_CRATIOn binds property CRn, so column 2 is CR1 and column 16 is CR15.
				// IsDuplicateTerminal and the benchmark update rely on this column-to-index
				// pairing.
				grid2.SetDecimalBinding(iCurrentRowIndex, G2_CRATIO1 , this, null, oRatio, "CR1" , "0.0");
				grid2.SetDecimalBinding(iCurrentRowIndex, G2_CRATIO2 , this, null, oRatio, "CR2" , "0.0");
				grid2.SetDecimalBinding(iCurrentRowIndex, G2_CRATIO3 , this, null, oRatio, "CR3" , "0.0");
				grid2.SetDecimalBinding(iCurrentRowIndex, G2_CRATIO4 , this, null, oRatio, "CR4" , "0.0");
				grid2.SetDecimalBinding(iCurrentRowIndex, G2_CRATIO5 , this, null, oRatio, "CR5" , "0.0");
				grid2.SetDecimalBinding(iCurrentRowIndex, G2_CRATIO6 , this, null, oRatio, "CR6" , "0.0");
				grid2.SetDecimalBinding(iCurrentRowIndex, G2_CRATIO7 , this, null, oRatio, "CR7" , "0.0");
				grid2.SetDecimalBinding(iCurrentRowIndex, G2_CRATIO8 , this, null, oRatio, "CR8" , "0.0");
				grid2.SetDecimalBinding(iCurrentRowIndex, G2_CRATIO9 , this, null, oRatio, "CR9" , "0.0");
				grid2.SetDecimalBinding(iCurrentRowIndex, G2_CRATIO10, this, null, oRatio, "CR10", "0.0");
				grid2.SetDecimalBinding(iCurrentRowIndex, G2_CRATIO11, this, null, oRatio, "CR11", "0.0");
				grid2.SetDecimalBinding(iCurrentRowIndex, G2_CRATIO12, this, null, oRatio, "CR12", "0.0");
				grid2.SetDecimalBinding(iCurrentRowIndex, G2_CRATIO13, this, null, oRatio, "CR13", "0.0");
				grid2.SetDecimalBinding(iCurrentRowIndex, G2_CRATIO14, this, null, oRatio, "CR14", "0.0");
				grid2.SetDecimalBinding(iCurrentRowIndex, G2_CRATIO15, this, null, oRatio, "CR15", "0.0");

				iCurrentRowIndex++;
				// Stops after the Output row (4), so any ratios beyond the second are not shown.
				if (iCurrentRowIndex > 4)
					break;
			}

			// put the headers for the terminals
			CurrentRatioTerminal ratioTerminal = oNameplate.CurrentRatiosTerminal;
			// Terminal names come from a single CurrentRatioTerminal object and are shared by both
			// ratio rows.
			grid2.SetTextBinding(G2_RTERMINAL, G2_CRATIO1, this, null, ratioTerminal, "CRT1", false);
			grid2.SetTextBinding(G2_RTERMINAL, G2_CRATIO2, this, null, ratioTerminal, "CRT2", false);
			grid2.SetTextBinding(G2_RTERMINAL, G2_CRATIO3, this, null, ratioTerminal, "CRT3", false);
			grid2.SetTextBinding(G2_RTERMINAL, G2_CRATIO4, this, null, ratioTerminal, "CRT4", false);
			grid2.SetTextBinding(G2_RTERMINAL, G2_CRATIO5, this, null, ratioTerminal, "CRT5", false);
			grid2.SetTextBinding(G2_RTERMINAL, G2_CRATIO6, this, null, ratioTerminal, "CRT6", false);
			grid2.SetTextBinding(G2_RTERMINAL, G2_CRATIO7, this, null, ratioTerminal, "CRT7", false);
			grid2.SetTextBinding(G2_RTERMINAL, G2_CRATIO8, this, null, ratioTerminal, "CRT8", false);
			grid2.SetTextBinding(G2_RTERMINAL, G2_CRATIO9, this, null, ratioTerminal, "CRT9", false);
			grid2.SetTextBinding(G2_RTERMINAL, G2_CRATIO10, this, null, ratioTerminal, "CRT10", false);
			grid2.SetTextBinding(G2_RTERMINAL, G2_CRATIO11, this, null, ratioTerminal, "CRT11", false);
			grid2.SetTextBinding(G2_RTERMINAL, G2_CRATIO12, this, null, ratioTerminal, "CRT12", false);
			grid2.SetTextBinding(G2_RTERMINAL, G2_CRATIO13, this, null, ratioTerminal, "CRT13", false);
			grid2.SetTextBinding(G2_RTERMINAL, G2_CRATIO14, this, null, ratioTerminal, "CRT14", false);
			grid2.SetTextBinding(G2_RTERMINAL, G2_CRATIO15, this, null, ratioTerminal, "CRT15", false);

			grid2.EndUpdate();
		}

		#region implements ICellChangeListener
		/// <summary>
		/// Runs after a bound cell is edited and switches on the bound member name.
		/// NotifyModelChanged then runs, with a resync requested only for manufacturer, terminal
		/// and ratio edits.
		/// </summary>
		public void CellChanged( BoundGrid oSrcGrid, int ixRow, int ixColumn,
			object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue )
		{
			// changing manufacturer resets the type dropdown options
			bool bResyncIsRequired = false;
	
			switch (sDataMember)
			{
				case ("Company"):
					// Company, division and location each pass their own static list and the new
					// text as a string, and they request no resync.
					TestForAddListEntry(ixRow, ixColumn, s_cCompanies, (string)oNewValue);
					break;
				case ("Division"):
					TestForAddListEntry(ixRow, ixColumn, s_cDivisions, (string)oNewValue);
					break;
				case ("Location"):
					TestForAddListEntry(ixRow, ixColumn, s_cLocations, (string)oNewValue);
					break;

				case ("MfrForDisplay"):
					// The type choices are built from the manufacturer code, so a type chosen
					// under the old manufacturer is cleared and the resync rebuilds the list.
					if (oDataSource != null && oDataSource is CurrentTransformerNameplate)
					{
						((CurrentTransformerNameplate)oDataSource).Type = String.Empty;
					}
					bResyncIsRequired = true;
					break;
		
				case ("CRT1"):
				case ("CRT2"):
				case ("CRT3"):
				case ("CRT4"):
				case ("CRT5"):
				case ("CRT6"):
				case ("CRT7"):
				case ("CRT8"):
				case ("CRT9"):
				case ("CRT10"):
				case ("CRT11"):
				case ("CRT12"):
				case ("CRT13"):
				case ("CRT14"):
				case ("CRT15"):

					// A duplicate name is rejected inside IsDuplicateTerminal, which puts the old
					// value back into the model, so no session labels are touched. A resync is
					// still requested so that the grid shows the restored name.
					if (!IsDuplicateTerminal(ixColumn, (string)oOldValue, (string) oNewValue))
						UpdateAllSessionsTerminalLabel((string)oOldValue, (string) oNewValue);
					bResyncIsRequired = true;
					break;
				// Any ratio cell edit rewrites benchmarks and results in every session, not just
				// the current one.
				case ("CR1"):
				case ("CR2"):
				case ("CR3"):
				case ("CR4"):
				case ("CR5"):
				case ("CR6"):
				case ("CR7"):
				case ("CR8"):
				case ("CR9"):
				case ("CR10"):
				case ("CR11"):
				case ("CR12"):
				case ("CR13"):
				case ("CR14"):
				case ("CR15"):
					UpdateAllSessionsBenchmarksAndRecalculate();
					bResyncIsRequired = true;
					break;
				case ("YearOfMfg"):
					// An out-of-range year is rolled back in the grid, and the method returns
					// before NotifyModelChanged, so the rejected value never counts as a model
					// change.
					if (!ValidYear((int)oNewValue))
					{
						grid1.RefreshBinding(ixRow, ixColumn, oOldValue);// don't use the bad value
						return;
					}
					break;
			}
			// Members the switch does not name, such as serial number or weight, also reach here,
			// with no resync requested.
			NotifyModelChanged(bResyncIsRequired);
		}
		#endregion

		/// <summary>
		/// Renames the labels of high-to-low ratio tests in every session, so those tests follow a
		/// renamed terminal. For example, renaming X1 to X2 changes each test labelled exactly X1.
		/// </summary>
		private void UpdateAllSessionsTerminalLabel(string sOldLabel, string sNewLabel)
		{
			// iterate backwards through the sessions replacing the LV_TTRatioTest labels
			CurrentTransformerNameplate oNameplate	= (CurrentTransformerNameplate)this.m_oModel.Nameplate;

			CurrentRatioTerminal oTerminals	= oNameplate.CurrentRatiosTerminal;
			List<CurrentRatio> oBenchmarks	= oNameplate.CurrentRatios;

			// Saved first because the downward loop leaves session 0 selected.
			int iCurrentSessionIndex = m_oModel.CurrentDtaSessionIndex;
			for (int ixSession = m_oModel.DtaSession.Count - 1; ixSession >= 0; ixSession--)
			{
				// GetLVTTRatioTestList reads the currently selected session, so each session must
				// be selected before its tests are fetched. The caller's selection is restored
				// after the loop.
				m_oModel.SelectDtaSession(ixSession);

				// Only tests for the high-to-low winding pair are searched, so other pairs keep
				// their old labels.
				List<LV_TTRatioTest> oAllTapChangerFinalRatios = m_oModel.GetLVTTRatioTestList(EWindingPairs.HighToLow);
				foreach (LV_TTRatioTest oCurrentTransformerRatio in oAllTapChangerFinalRatios)
				{
					// Labels are matched exactly, without trimming, unlike the duplicate check.
					if (oCurrentTransformerRatio.Label.Equals(sOldLabel))
						oCurrentTransformerRatio.Label = sNewLabel;
				}
			}
			// Puts the caller's session back after the loop has changed the selection.
			m_oModel.CurrentDtaSessionIndex = iCurrentSessionIndex;
		}

		/// <summary>
		/// For each session, copies the two ratio rows into the winding volts of each test whose
		/// label matches a terminal name. It then recalculates that session's results with a
		/// fixed-ratio test plan.
		/// </summary>
		private void UpdateAllSessionsBenchmarksAndRecalculate()
		{
			// iterate backwards through the sessions 
			//to update all the benchmarks for all the final ratios
			//and recalculate the results
			CurrentTransformerNameplate oNameplate	= (CurrentTransformerNameplate)this.m_oModel.Nameplate;

			CurrentRatioTerminal oTerminals	= oNameplate.CurrentRatiosTerminal;
			List<CurrentRatio> oBenchmarks	= oNameplate.CurrentRatios;

			int iCurrentSessionIndex = m_oModel.CurrentDtaSessionIndex;  //remember to restore!!
			// The loop counts down to session 0, which is why the saved index is restored after
			// it.
			for (int ixSession = m_oModel.DtaSession.Count - 1; ixSession >= 0; ixSession--)
			{
				m_oModel.SelectDtaSession(ixSession);

				List<LV_TTRatioTest> oAllTapChangerFinalRatios 
					= m_oModel.GetLVTTRatioTestList( EWindingPairs.HighToLow );

				// there would normally be only ONE such test in an all tap changer session, but...
				foreach ( LV_TTRatioTest oCurrentTransformerRatio in  oAllTapChangerFinalRatios )
				{
					// ixTerminal runs from 0 to 14 (16 - 2), one value per ratio column. For
					// example, a test labelled with terminal 3's name gets CRatio(3) from the
					// Input row as HV volts and from the Output row as LV volts.
					for (int ixTerminal = 0; ixTerminal <= G2_CRATIO15 - G2_CRATIO1; ixTerminal++) // index into terminals array
					{
						// Benchmarks are written only when there are exactly two ratio rows. Row 0
						// (Input) goes to HV winding volts and row 1 (Output) goes to LV winding
						// volts for the matching terminal.
						if ( oCurrentTransformerRatio.Label.Equals(oTerminals.GetCRTerminal(ixTerminal))
							&& oBenchmarks.Count == 2  // this is the standard CT Ratio
							)
						{
							// update the benchmark by setting both windingvolts results to the CT ratio
							oCurrentTransformerRatio.LV_TTRatioFields.HVWindingVolts =
								oBenchmarks[0].CRatio(ixTerminal);
							oCurrentTransformerRatio.LV_TTRatioFields.LVWindingVolts =
								oBenchmarks[1].CRatio(ixTerminal);
						}

					}
				}
				// now that we've updated the benchmarks we need to recalculate
				LV_TTRatioTestPlan oPlan = new LV_TTRatioTestPlan(m_oModel,
					EWindingLine.W2,EWindingLine.W2, null, ETTRRatioType.Fixed);

				// Results are recalculated for every session, even when no test label matched a
				// terminal.
				oPlan.RecalculateResults(oAllTapChangerFinalRatios);
			}
			// Restores the selection so callers see the same current session as before.
			m_oModel.CurrentDtaSessionIndex = iCurrentSessionIndex;
		}

		/// <summary>
		/// Returns true if the trimmed new name equals the trimmed name of another of the 15
		/// terminals. The edited column's own slot is skipped, so typing the same name back counts
		/// as no duplicate.
		/// </summary>
		private bool IsDuplicateTerminal(int ixColumn, string sOldValue, string sNewValue)
		{
			// Both sides are trimmed before comparing, so " X1" and "X1" count as the same
			// terminal. A blank entry clears the terminal and is no duplicate of other blanks.
			string sTerminalWithLeadingAndTrailingSpacesRemoved = sNewValue.Trim();
			// Column 1 holds the row labels, so terminal columns start at 2. For example, column 5
			// maps to terminal index 3.
			int ixTerminal = ixColumn - G2_CRATIO1; // ixColumn is (value column + grid label offset)
			CurrentTransformerNameplate oNameplate	= (CurrentTransformerNameplate)this.m_oModel.Nameplate;

			// Indices 0 to 14 cover every terminal slot, matching the ratio columns 2 to 16.
			for (int i =0; i <= G2_CRATIO15 - G2_CRATIO1; i++)
			{
				if (i != ixTerminal && sTerminalWithLeadingAndTrailingSpacesRemoved.Length != 0 && oNameplate.CurrentRatiosTerminal.GetCRTerminal(i).Trim().Equals(sTerminalWithLeadingAndTrailingSpacesRemoved))
				{
					// notify user that duplicate is invalid and reset to the old value
					MessageBox.Show(TopLevelControl, string.Format("Terminal {0} has already been defined.", sTerminalWithLeadingAndTrailingSpacesRemoved), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
					// The old value is written back here, and a message is shown, before the
					// caller learns of the duplicate.
					oNameplate.CurrentRatiosTerminal.SetCRTerminal(ixTerminal, sOldValue);
					return true;
				}
			}
			return false;
		}


		private void InitializeGrid()
		{
			grid1.BeginUpdate();

			// Row and column 0 are the grid's own headers and stay hidden.
			grid1.HideRows[0] = grid1.HideCols[0] = true;
			grid1.HideRows[RBANNER] = true;  // use banner row instead
			// This overrides the designer's UseNewLayoutApproach = false, so the stacked layout in
			// OnLayout works with the new approach.
			grid1.UseNewLayoutApproach = true;

			grid1.Rows.FrozenCount = RHEADER + 1;

			// Rows 12 and 13 get left-aligned labels in column 1 and drop-down cells in column 7
			// for their unit selectors.
			grid1.SetBaseStyle(ROILVOLUME, CLABELS1, EGridBaseStyle.LabelTextLeft);
			grid1.SetBaseStyle(RWEIGHT, CLABELS1, EGridBaseStyle.LabelTextLeft);
			grid1.SetBaseStyle(ROILVOLUME, CLABELS3, EGridBaseStyle.DropDownList);
			grid1.SetBaseStyle(RWEIGHT, CLABELS3, EGridBaseStyle.DropDownList);
			// Row 14 carries only the secondary resistance field, so its right-hand label and unit
			// cells are hidden.
			grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RSECONDARYRESIST, CLABELS2, RSECONDARYRESIST, CLABELS3));  // secondary resistance		

			// increase drop down height
			grid1.DropDownRowCount = 40;

			// EndUpdate(false) ends the batch started by BeginUpdate above.
			grid1.EndUpdate(false);			
		}


		private void InitializeGrid2()
		{
			grid2.BeginUpdate();

			// As in grid1, row and column 0 are hidden, leaving column 1 as the visible label
			// column.
			grid2.HideRows[0] = grid2.HideCols[0] = true;
			grid2.UseNewLayoutApproach = true;

			// Only the ratios header counts toward grid2's frozen rows, so the terminal and ratio
			// rows are not frozen.
			grid2.Rows.FrozenCount = G2_RRATIOSHEADER;

			grid2.EndUpdate(false);			
		}

		/// <summary>
		/// Overwrites the designer's placeholder texts with localized strings. Left field labels go
		/// in column 1 and right field labels in column 5.
		/// </summary>
		private void InitializeGridLiterals()
		{
			grid1[RHEADER, CLABELS1].Text		= SR.App_Nameplate_CompanyInfo;
			grid1[RCOMPANY, CLABELS1].Text      = SR.App_Nameplate_Company;
			grid1[RCOMPANY, CLABELS2].Text		= SR.App_Nameplate_Location;
			grid1[RDIVISION, CLABELS1].Text     = SR.App_Nameplate_Division;	
			grid1[RDIVISION, CLABELS2].Text		= SR.App_Nameplate_SpecialID;
			grid1[RDETAILSHEADER, CLABELS1].Text = SR.AppCurrentTransformer_DetailsHeader;
			grid1[RSERIALNUM, CLABELS1].Text	= SR.App_Nameplate_SerialNumber;
			grid1[RSERIALNUM, CLABELS2].Text	= SR.App_Nameplate_CCTDesignation;
			grid1[RMFG, CLABELS1].Text			= SR.App_Nameplate_Manufacturer;
			grid1[RMFG, CLABELS2].Text			= SR.App_Nameplate_MfrLocation;
			grid1[RTYPE, CLABELS1].Text			= SR.App_Nameplate_Type;
			grid1[RTYPE, CLABELS2].Text			= SR.App_Nameplate_YearofMfr;
			grid1[RCATALOG, CLABELS1].Text		= SR.App_Nameplate_Catalog;
			grid1[RCATALOG, CLABELS2].Text		= SR.App_Nameplate_BIL;
			// Row 10 column 7 is the static units cell next to BIL, so it shows the kV label.
			grid1[RCATALOG, CLABELS3].Text		= SR.App_Nameplate_kV;
			grid1[RKV, CLABELS1].Text			= SR.App_Nameplate_kV;
			grid1[RKV, CLABELS2].Text			= SR.App_Nameplate_Impedance;
			grid1[RAMPS, CLABELS1].Text			= SR.App_Nameplate_Amps;
			grid1[RAMPS, CLABELS2].Text         = SR.App_Nameplate_OilVolume;
			grid1[RINSULATIONTYPE, CLABELS1].Text = SR.App_Nameplate_InsulationType;
			grid1[RINSULATIONTYPE, CLABELS2].Text = SR.App_Nameplate_Weight;
			grid1[RSECONDARYRESIST, CLABELS1].Text = SR.App_Nameplate_SecondaryResistance;

		}

		private void InitializeGrid2Literals()
		{
			// Column 1 is grid2's label column, the same column the designer styles as headers.
			grid2[G2_RRATIOSHEADER, 1].Text		= SR.AppCurrentTransformer_RatiosHeader;
			grid2[G2_RTERMINAL, 1].Text			= SR.AppCurrentTransformer_Terminal;
			grid2[G2_RINPUT, 1].Text			= SR.AppCurrentTransformer_Input;
			grid2[G2_ROUTPUT, 1].Text			= SR.AppCurrentTransformer_Output;
		}

		#region Component Designer generated code
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only when disposing is true. base.Dispose runs in
			// both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Upper grid: 14 rows by 7 columns of nameplate fields, set up in InitializeComponent and
		/// then in InitializeGrid.
		/// </summary>
		private Obsaro.UI.Grid.BoundGrid grid1;
		/// <summary>
		/// Lower grid: 4 rows by 16 columns (G2_CRATIO15), placed below grid1 by the designer and
		/// stacked again by OnLayout.
		/// </summary>
		private Obsaro.UI.Grid.BoundGrid grid2;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle8 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle9 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle10 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle11 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle12 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle13 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle14 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle15 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle16 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle17 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle18 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle19 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle20 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle21 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle22 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle23 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle24 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle25 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle26 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle27 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle28 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle29 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle30 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle31 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle32 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle33 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle34 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle35 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle36 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle37 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle38 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle39 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle40 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			grid1 = new BoundGrid();
			grid2 = new BoundGrid();
			((System.ComponentModel.ISupportInitialize)(grid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(grid2)).BeginInit();
			SuspendLayout();
			// 
			// grid1
			// 
			grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.MouseDown;
			grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.BeepAndActivateCell;
			grid1.ColCount = 7;
			grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 157),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 174)});
			grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            GridRangeInfo.Cells(RCOMPANY, CCOMPANY, RCOMPANY, CCOMPANY+1),
            GridRangeInfo.Cells(RDIVISION, CDIVISION, RDIVISION, CDIVISION+1),
            GridRangeInfo.Cells(RLOCATION, CLOCATION, RLOCATION, CLOCATION+1),
            GridRangeInfo.Cells(RSPECIALID, CSPECIALID, RSPECIALID, CSPECIALID+1),
            GridRangeInfo.Cells(RSERIALNUM, CSERIALNUM, RSERIALNUM, CSERIALNUM+1),
            GridRangeInfo.Cells(RMFG, CMFG, RMFG, CMFG+1),
            GridRangeInfo.Cells(RTYPE, CTYPE, RTYPE, CTYPE+1),
            GridRangeInfo.Cells(RCATALOG, CCATALOG, RCATALOG, CCATALOG+1),
            GridRangeInfo.Cells(RCCTDESIGNATION, CCCTDESIGNATION, RCCTDESIGNATION, CCCTDESIGNATION+1),
            GridRangeInfo.Cells(RMFGLOC, CMFGLOC, RMFGLOC, CMFGLOC+1),
            GridRangeInfo.Cells(RMFGYEAR, CMFGYEAR, RMFGYEAR, CMFGYEAR+1),
            GridRangeInfo.Cells(RSECONDARYRESIST, CSECONDARYRESIST, RSECONDARYRESIST, CSECONDARYRESIST+1),
            GridRangeInfo.Cells(RINSULATIONTYPE, CINSULATIONTYPE, RINSULATIONTYPE, CINSULATIONTYPE+1),
            GridRangeInfo.Cells(RIMPEDANCE, CIMPEDANCE, RIMPEDANCE, CIMPEDANCE+1),
            GridRangeInfo.Cells(RAMPS, CAMPS, RAMPS, CAMPS+1),
            GridRangeInfo.Cells(RKV, CKV, RKV, CKV+1),
            GridRangeInfo.Cells(RBANNER, 1, RBANNER, 7),
            GridRangeInfo.Cells(RDETAILSHEADER, 1, RDETAILSHEADER, 7),
            GridRangeInfo.Cells(RHEADER, 1, RHEADER, 7)});
			grid1.DefaultColWidth = 100;
			grid1.DefaultRowHeight = 23;
			grid1.DropDownRowCount = -1;
			grid1.ForceGridToExactSize = false;
			grid1.ForceVerticalFitToParent = false;
			grid1.ForeColor = System.Drawing.SystemColors.ControlText;
			grid1.HighlightFrozenLine = false;
			grid1.HMargin = 10;
			grid1.HorizontalThumbTrack = true;
			grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			grid1.HScrollPixel = true;
			grid1.Location = new System.Drawing.Point(5, 5);
			grid1.Margin = new System.Windows.Forms.Padding(2);
			grid1.MaxRows = -1;
			grid1.Name = "grid1";
			grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			grid1.Properties.MarkColHeader = false;
			grid1.Properties.MarkRowHeader = false;
			gridRangeStyle1.Range = GridRangeInfo.Col(4);
			gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle2.Range = GridRangeInfo.Cell(RBANNER, 1);
			gridRangeStyle2.StyleInfo.BaseStyle = "TableBanner";
			gridRangeStyle2.StyleInfo.Text = "$Current Transformer Nameplate";
			gridRangeStyle3.Range = GridRangeInfo.Cell(RBANNER, 2);
			gridRangeStyle3.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle3.StyleInfo.Text = "";
			gridRangeStyle4.Range = GridRangeInfo.Cell(RHEADER, CLABELS1);
			gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle4.StyleInfo.Text = "$Company and Location";
			gridRangeStyle5.Range = GridRangeInfo.Cells(RHEADER, CCOMPANY, RHEADER, 4);
			gridRangeStyle5.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle5.StyleInfo.Text = "$Company and Location";
			gridRangeStyle6.Range = GridRangeInfo.Cell(RHEADER, CLABELS2);
			gridRangeStyle6.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle6.StyleInfo.Text = "$Company and Location";
			gridRangeStyle7.Range = GridRangeInfo.Cells(RHEADER, CLOCATION, RHEADER, CLOCATION+1);
			gridRangeStyle7.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle7.StyleInfo.Text = "$Company and Location";
			gridRangeStyle8.Range = GridRangeInfo.Cell(RCOMPANY, CLABELS1);
			gridRangeStyle8.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle8.StyleInfo.Text = "$Company";
			gridRangeStyle9.Range = GridRangeInfo.Cells(RCOMPANY, CCOMPANY, RDIVISION, CCOMPANY);
			gridRangeStyle9.StyleInfo.CellType = "ComboBox";
			gridRangeStyle10.Range = GridRangeInfo.Cell(RCOMPANY, CLABELS2);
			gridRangeStyle10.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle10.StyleInfo.Text = "$Location";
			gridRangeStyle11.Range = GridRangeInfo.Cell(RCOMPANY, CLOCATION);
			gridRangeStyle11.StyleInfo.CellType = "ComboBox";
			gridRangeStyle12.Range = GridRangeInfo.Cell(RCOMPANY, CLOCATION+1);
			gridRangeStyle12.StyleInfo.CellType = "TextBox";
			gridRangeStyle13.Range = GridRangeInfo.Cell(RDIVISION, CLABELS1);
			gridRangeStyle13.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle13.StyleInfo.Text = "$Division";
			gridRangeStyle14.Range = GridRangeInfo.Cell(RDIVISION, CLABELS2);
			gridRangeStyle14.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle14.StyleInfo.Text = "$Special ID";
			gridRangeStyle15.Range = GridRangeInfo.Row(5);
			gridRangeStyle15.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle16.Range = GridRangeInfo.Cell(5, CLABELS1);
			gridRangeStyle16.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle17.Range = GridRangeInfo.Cell(5, CLABELS2);
			gridRangeStyle17.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle18.Range = GridRangeInfo.Cell(RDETAILSHEADER, CLABELS1);
			gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle18.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle18.StyleInfo.Text = "$Current Transformer Details";
			gridRangeStyle19.Range = GridRangeInfo.Cells(RDETAILSHEADER, 2, RDETAILSHEADER, 4);
			gridRangeStyle19.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle20.Range = GridRangeInfo.Cell(RDETAILSHEADER, CLABELS2);
			gridRangeStyle20.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle20.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle21.Range = GridRangeInfo.Cells(RDETAILSHEADER, CMFGLOC, RDETAILSHEADER, CMFGLOC+1);
			gridRangeStyle21.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle22.Range = GridRangeInfo.Cell(RSERIALNUM, CLABELS1);
			gridRangeStyle22.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle22.StyleInfo.Text = "$Serial Number";
			gridRangeStyle23.Range = GridRangeInfo.Cell(RSERIALNUM, CSERIALNUM);
			gridRangeStyle23.StyleInfo.CellType = "TextBox";
			gridRangeStyle24.Range = GridRangeInfo.Cell(RSERIALNUM, CLABELS2);
			gridRangeStyle24.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle24.StyleInfo.Text = "$CCT Designation";
			gridRangeStyle25.Range = GridRangeInfo.Cells(RSERIALNUM, CMFGLOC, RMFGYEAR, CMFGLOC);
			gridRangeStyle25.StyleInfo.CellType = "TextBox";
			gridRangeStyle26.Range = GridRangeInfo.Cell(RMFG, CLABELS1);
			gridRangeStyle26.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle26.StyleInfo.Text = "$Manufacturer";
			gridRangeStyle27.Range = GridRangeInfo.Cells(RMFG, CMFG, RMFG, CMFG+1);
			gridRangeStyle27.StyleInfo.CellType = "ComboBox";
			gridRangeStyle28.Range = GridRangeInfo.Cell(RMFG, CLABELS2);
			gridRangeStyle28.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle28.StyleInfo.Text = "$Manufacturer Location";
			gridRangeStyle29.Range = GridRangeInfo.Cell(RTYPE, CLABELS1);
			gridRangeStyle29.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle29.StyleInfo.Text = "$Type";
			gridRangeStyle30.Range = GridRangeInfo.Cell(RTYPE, CTYPE);
			gridRangeStyle30.StyleInfo.CellType = "ComboBox";
			gridRangeStyle31.Range = GridRangeInfo.Cell(RTYPE, CLABELS2);
			gridRangeStyle31.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle31.StyleInfo.Text = "$Year Manufactured";
			gridRangeStyle32.Range = GridRangeInfo.Cell(RTYPE, CMFGYEAR+1);
			gridRangeStyle32.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle33.Range = GridRangeInfo.Cell(RCATALOG, CLABELS1);
			gridRangeStyle33.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle33.StyleInfo.Text = "$Catalog/Style #";
			gridRangeStyle34.Range = GridRangeInfo.Cell(RCATALOG, CCATALOG);
			gridRangeStyle34.StyleInfo.CellType = "TextBox";
			gridRangeStyle35.Range = GridRangeInfo.Cell(RCATALOG, CLABELS2);
			gridRangeStyle35.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle35.StyleInfo.Text = "$Bil";
			gridRangeStyle36.Range = GridRangeInfo.Cell(RBIL, CIMPEDANCE);
			gridRangeStyle36.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle36.StyleInfo.CellType = "TextBox";
			gridRangeStyle37.Range = GridRangeInfo.Cell(RBIL, CBILUNITS);
			gridRangeStyle37.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle37.StyleInfo.CellType = "Static";
			gridRangeStyle38.Range = GridRangeInfo.Cell(RKV, CLABELS1);
			gridRangeStyle38.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle38.StyleInfo.Text = "$kV";
			gridRangeStyle39.Range = GridRangeInfo.Cell(RKV, CLABELS2);
			gridRangeStyle39.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle39.StyleInfo.Text = "$Impedance";
			gridRangeStyle40.Range = GridRangeInfo.Cell(RAMPS, CLABELS1);
			gridRangeStyle40.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle40.StyleInfo.Text = "$Amps";
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle41 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			gridRangeStyle41.Range = GridRangeInfo.Cell(RAMPS, CAMPS);
			gridRangeStyle41.StyleInfo.BaseStyle = "";
			gridRangeStyle41.StyleInfo.CellType = "TextBox";
			gridRangeStyle41.StyleInfo.Text = "";
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle42 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			gridRangeStyle42.Range = GridRangeInfo.Cell(RAMPS, CAMPS+1);
			gridRangeStyle42.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle42.StyleInfo.CellType = "TextBox";
			gridRangeStyle42.StyleInfo.Text = "";
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle43 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			gridRangeStyle43.Range = GridRangeInfo.Cell(RAMPS, CLABELS2);
			gridRangeStyle43.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle43.StyleInfo.Text = "$Oil Volume";
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle44 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			gridRangeStyle44.Range = GridRangeInfo.Cells(RAMPS, CBILUNITS, RINSULATIONTYPE, CBILUNITS);
			gridRangeStyle44.StyleInfo.BaseStyle = "ComboExclusive";
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle45 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			gridRangeStyle45.Range = GridRangeInfo.Cell(RINSULATIONTYPE, CLABELS1);
			gridRangeStyle45.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle45.StyleInfo.Text = "$Insulation Type";
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle46 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			gridRangeStyle46.Range = GridRangeInfo.Cells(RINSULATIONTYPE, CINSULATIONTYPE, RINSULATIONTYPE, CINSULATIONTYPE+1);
			gridRangeStyle46.StyleInfo.BaseStyle = "ComboExclusive";
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle47 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			gridRangeStyle47.Range = GridRangeInfo.Cell(RINSULATIONTYPE, CLABELS2);
			gridRangeStyle47.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle47.StyleInfo.Text = "$Weight";
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle48 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			gridRangeStyle48.Range = GridRangeInfo.Cell(RSECONDARYRESIST, CLABELS1);
			gridRangeStyle48.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle48.StyleInfo.Text = "$Secondary Resistance";
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle49 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			gridRangeStyle49.Range = GridRangeInfo.Cells(RSECONDARYRESIST, CLABELS2, RSECONDARYRESIST, CLABELS3);
			gridRangeStyle49.StyleInfo.BaseStyle = "Invisible";
			grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4,
            gridRangeStyle5,
            gridRangeStyle6,
            gridRangeStyle7,
            gridRangeStyle8,
            gridRangeStyle9,
            gridRangeStyle10,
            gridRangeStyle11,
            gridRangeStyle12,
            gridRangeStyle13,
            gridRangeStyle14,
            gridRangeStyle15,
            gridRangeStyle16,
            gridRangeStyle17,
            gridRangeStyle18,
            gridRangeStyle19,
            gridRangeStyle20,
            gridRangeStyle21,
            gridRangeStyle22,
            gridRangeStyle23,
            gridRangeStyle24,
            gridRangeStyle25,
            gridRangeStyle26,
            gridRangeStyle27,
            gridRangeStyle28,
            gridRangeStyle29,
            gridRangeStyle30,
            gridRangeStyle31,
            gridRangeStyle32,
            gridRangeStyle33,
            gridRangeStyle34,
            gridRangeStyle35,
            gridRangeStyle36,
            gridRangeStyle37,
            gridRangeStyle38,
            gridRangeStyle39,
            gridRangeStyle40,
            gridRangeStyle41,
            gridRangeStyle42,
            gridRangeStyle43,
            gridRangeStyle44,
            gridRangeStyle45,
            gridRangeStyle46,
            gridRangeStyle47,
            gridRangeStyle48,
            gridRangeStyle49});
			grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SizeToFit | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.NoSizeToCursor | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SizeInDesignModeOnly;
			grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			grid1.RowCount = 14;
			grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 5)});
			grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAlways;
			grid1.Size = new System.Drawing.Size(855, 332);
			grid1.SizingParent = this;
			grid1.SmartSizeBox = false;
			grid1.TabIndex = 0;
			grid1.ThemesEnabled = true;
			grid1.UseNewLayoutApproach = false;
			grid1.UseRightToLeftCompatibleTextBox = true;
			grid1.VerticalThumbTrack = true;
			grid1.VMargin = 10;
			grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			grid1.VScrollPixel = true;
			grid1.WatermarkString = null;
			grid1.WrapByColumns = false;
			// 
			// grid2
			// 
			grid2.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.MouseDown;
			grid2.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.BeepAndActivateCell;
			grid2.ColCount = G2_CRATIO15;
			grid2.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 50)});
			grid2.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            GridRangeInfo.Cells(G2_RRATIOSHEADER, G2_RTERMINAL-1, G2_RRATIOSHEADER, G2_CRATIO15)});
			grid2.DefaultColWidth = 100;
			grid2.DefaultRowHeight = 23;
			grid2.DropDownRowCount = -1;
			grid2.ForceGridToExactSize = false;
			grid2.ForceVerticalFitToParent = false;
			grid2.ForeColor = System.Drawing.SystemColors.ControlText;
			grid2.HighlightFrozenLine = false;
			grid2.HMargin = 10;
			grid2.HorizontalThumbTrack = true;
			grid2.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			grid2.HScrollPixel = true;
			grid2.Location = new System.Drawing.Point(5, 358);
			grid2.MaxRows = -1;
			grid2.Name = "grid2";
			grid2.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			grid2.Properties.MarkColHeader = false;
			grid2.Properties.MarkRowHeader = false;
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle50 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			gridRangeStyle50.Range = GridRangeInfo.Cell(G2_RRATIOSHEADER, G2_RTERMINAL-1);
			gridRangeStyle50.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle50.StyleInfo.Text = "$Current Ratios";
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle51 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			gridRangeStyle51.Range = GridRangeInfo.Cell(G2_RTERMINAL, G2_RTERMINAL-1);
			gridRangeStyle51.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle51.StyleInfo.Text = "$Terminal";
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle52 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			gridRangeStyle52.Range = GridRangeInfo.Cell(G2_RINPUT, G2_RTERMINAL-1);
			gridRangeStyle52.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle52.StyleInfo.Text = "$Input";
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle53 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			gridRangeStyle53.Range = GridRangeInfo.Cell(G2_ROUTPUT, G2_RTERMINAL-1);
			gridRangeStyle53.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle53.StyleInfo.Text = "$Output";
			grid2.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle50,
            gridRangeStyle51,
            gridRangeStyle52,
            gridRangeStyle53});
			grid2.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SizeToFit | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.NoSizeToControl | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SizeInDesignModeOnly;
			grid2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			grid2.RowCount = 4;
			grid2.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 25)});
			grid2.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAlways;
			grid2.Size = new System.Drawing.Size(911, 133);
			grid2.SizingParent = this;
			grid2.SmartSizeBox = false;
			grid2.TabIndex = 1;
			grid2.ThemesEnabled = true;
			grid2.UseNewLayoutApproach = false;
			grid2.UseRightToLeftCompatibleTextBox = true;
			grid2.VerticalThumbTrack = true;
			grid2.VMargin = 10;
			grid2.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			grid2.VScrollPixel = true;
			grid2.WatermarkString = null;
			grid2.WrapByColumns = false;
			// 
			// CurrentTransformerNameplatePanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(grid1);
			this.Controls.Add(grid2);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "CurrentTransformerNameplatePanel";
			this.Size = new System.Drawing.Size(1024, 526);
			this.Controls.SetChildIndex(grid2, 0);
			this.Controls.SetChildIndex(grid1, 0);
			((System.ComponentModel.ISupportInitialize)(grid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(grid2)).EndInit();
			ResumeLayout(false);

		}
		#endregion
	}
}
