/*
 * Runs a modal dialog that replaces a test's list of rows with one row per tap position of a
 * chosen "pivot" tap changer. The constructor fills a grid with one row per tap changer, listing
 * DETCs before LTCs, and keeps parallel lists whose index is the grid row minus RFIRSTDATA.
 * CellChanged keeps those lists and the grid in step as the user edits, allows only one pivot, and
 * enables OK once a pivot is chosen and, except for winding resistance, a test voltage has been
 * entered. The OK handler clears the selected test list, adds the computed number of tests, and
 * walks the pivot's positions across them, with every other tap changer held at its start
 * position.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using Obsaro.SFRA6DataModel;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.DtaCommon;
using Obsaro.UI.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /** This class presents this instance of a new add instance dialog window. This window allows the
     *  user to add tap changer rows to a test that can appear multiple times.
     */
	public class AddTapChangerRowsWizard : System.Windows.Forms.Form, ICellChangeListener
	{
		#region TAPCHANGER LOCATORS

		/// <summary>
		/// Grid rows 1 to 4 are the voltage and header rows from the designer; tap changer rows are
		/// appended from this row on.
		/// </summary>
		protected const int RFIRSTDATA = 5;				// First row containing data.
		protected const int RVOLTAGE   = 1;				// Test voltage row.
		protected const int RHDR1      = 3;				// Header row 1
		protected const int RHDR2      = 4;				// Header row 2

		/// <summary>
		/// Column numbers are reused between rows: column 1 holds the voltage label in RVOLTAGE and
		/// the pivot checkbox in data rows, and column 3 holds the voltage value and the start
		/// position.
		/// </summary>
		protected const int CVOLTHDR   = 1;				// Test id column (leftmost) Test column
		protected const int CVOLTAGE   = 3;				// Test voltage column

		protected const int CPIVOT     = 1;				// Pivot tap changer column 
		protected const int CDESC      = 2;				// Tap changer label/description column
		protected const int CSTARTPOS  = 3;				// Start tap changer position column
		protected const int CENDPOS    = 4;				// End tap changer position column
		protected const int CSTEP      = 5;				// Step tap changer column

		/// <summary>
		/// The model supplies the tap changer nameplates and the test lists that btn_OK_Click
		/// rewrites.
		/// </summary>
		private   DataModel m_oModel = null;                         // Tap calculator model.
		private   ETest m_eTest;
		private   EWindingPairs  m_eWindingPair;
		private   EWinding m_eWindingView;

		/// <summary>
		/// One instance per data row is bound to that row's checkbox, so the grid reads and writes
		/// its PIVOT property.
		/// </summary>
		private class PivotCheckBox              // This class is simply used to hold the value of the pivot checkbox.
		{              						   
			public		bool	PIVOT   { get; set; }

			// constructor
			public PivotCheckBox()
			{
				this.PIVOT   = false;
			}
		};

		/// <summary>
		/// Stays at double.MinValue until CellChanged gets a numeric value, and OK stays disabled
		/// while it does, except for winding resistance.
		/// </summary>
		private double m_Requested_kV = double.MinValue;		// This is the requested test kV entered by the user.

		/// <summary>
		/// Stays -1 until a pivot is chosen; btn_OK_Click and SetTCPositions index the lists with
		/// it, so OK is enabled only after it is set.
		/// </summary>
		private int    m_idxTCPivot = -1;						// Index into the GUID's and arrays of the pivot TC.
		/// <summary>
		/// The lists below are appended together in the constructor, so entry i of each belongs to
		/// grid row RFIRSTDATA + i.
		/// </summary>
		private List<PivotCheckBox> m_pivotCheckBox = new List<PivotCheckBox>();	// Independent checkbox container for TC rows.
		private List<Guid> m_TCIDs = new List<Guid>();			// Container for Tap Changer ID's on the DataModel.
		private List<int> m_TCStartPos = new List<int>();		// Container for start positions for each TC row.
		private List<string> m_TCStartDesc = new List<string>(); // Container for start descriptions for each TC row.
		private List<int> m_TCEndPos = new List<int>();			// Container for end positions for each TC row.
		private List<int> m_TCStep = new List<int>();			// Container for step positions for each TC row.

		#endregion

		#region Constructor

		/** Class constructor.
		 ** \param oModel    Tap Calculator data model.
		 **/
		public AddTapChangerRowsWizard(DataModel oModel, ETest eTest, EWindingPairs ePairs = 0, EWinding eWinding = 0)
		{
			// Must run first, because InitializeGridLiterals and every later grid call write into
			// controls created here.
			InitializeComponent();
			m_oModel = oModel;
			m_eTest = eTest;
			m_eWindingPair = ePairs;
			m_eWindingView = eWinding;
			InitializeGridLiterals();
			this.StartPosition = FormStartPosition.CenterParent;

			List<TapChangerNameplate> m_TCList = m_oModel.GetTapChangerNameplateList();
			TapChangerNameplates means = oModel.GetTapChangerNameplates();

			// Set up user controls
			button1.Enabled = false;
			button1.BackColor = System.Drawing.SystemColors.Control;

			// Hides the grid's own header row and column, so the visible layout starts at row 1,
			// column 1.
			boundGrid1.HideCols[0] = boundGrid1.HideRows[0] = true;

			// Set the size
			boundGrid1.RowCount += m_TCList.Count;
			boundGrid1.DropDownRowCount = 22;

			// Special case for winding resistance tests, need to hide the request row
			if (m_eTest == ETest.WINDINGRESISTANCE)
			{
				// Winding resistance asks for no voltage, so the row is hidden and CellChanged can
				// enable OK without it.
				boundGrid1.HideRows[RVOLTAGE] = true;
			}
			else
			{
				// Initialize the user controls
				boundGrid1.SetDecimalBinding(RVOLTAGE, CVOLTAGE, this, null, null, "RequestedTestkV", "0.000");
				// CellChanged ignores string values, so this initial text does not count as a
				// requested voltage.
				boundGrid1.SetCellValue(RVOLTAGE, CVOLTAGE, "*");
				if (m_eTest == ETest.LVTTRatio)
				{
					// For LVTT ratio the entry is in volts, from 10 up to the instrument's LV
					// maximum, with 250 used as the upper bound when that maximum is 0.
					boundGrid1.SetMinMaxValidation(RVOLTAGE, CVOLTAGE, SR.TestPlanLabel_Voltage,
						                           SR.TestProgress_VoltageUnits_V,
					                               10,
						                           Test.DTAInstrument.MaximumAC_LV_Volts == 0? 250 : Test.DTAInstrument.MaximumAC_LV_Volts);
				}
				else
				{
					boundGrid1.SetMinMaxValidation(RVOLTAGE, CVOLTAGE, SR.TestPlanLabel_Voltage,
						                           SR.TestProgress_VoltageUnits_kV,
					                               Test.DTAInstrument.MinimumHV_kV,
					                               Test.DTAInstrument.MaximumHV_kV);
				}
			}

			// Now add the TC's, HV first then LV
			int     row = RFIRSTDATA;
			// Rows are added for the DETCs first, then the LTCs.
			string[] arTapTypes = {ETapChangerType.DETC.ToString(), ETapChangerType.LTC.ToString()};
			foreach (string tapType in arTapTypes)
			{
				foreach (TapChangerNameplate tc in m_TCList)
				{
					// Each pass keeps only nameplates of its own type, so DETC rows come before
					// LTC rows. A nameplate on the winding outside the chosen pair is skipped and
					// gets no row and no list entries.
					if (tc.TapChangerType.ToString() == tapType)
					{
						// Skip over the specific TC based on test, check for various eExcitingTestTypeWindingPairs 
						// enumeration values 
						if (m_eWindingPair == EWindingPairs.HighToTertiary && tc.Winding == EWinding.Low)
							continue;
						if (m_eWindingPair == EWindingPairs.HighToLow && tc.Winding == EWinding.Tertiary)
							continue;
						if (m_eWindingPair == EWindingPairs.LowToTertiary && tc.Winding == EWinding.High)
							continue;

						// Add a row for that TC
						string sTAP = m_oModel.BuildTapChangerLabel(tc);
						StringCollection cFilteredList = tc.GetFilteredStepPositions(means.CustomTapList, means.UseOnlyCustomTapPositionsInTests);

						// Appending to all the lists here, in row order, is what lets CellChanged
						// map a row to index ixRow - RFIRSTDATA.
						m_TCIDs.Add(tc.Id);
						PivotCheckBox pcb = new PivotCheckBox();
						m_pivotCheckBox.Add(pcb);

						boundGrid1.SetCheckBoxBinding(row, CPIVOT, this, null, pcb, "PIVOT");

						boundGrid1.SetBaseStyle(EGridBaseStyle.Label, GridRangeInfo.Cell(row, 2));
						boundGrid1.SetCellValue(row, CDESC, sTAP);

						boundGrid1.SetBaseStyle(EGridBaseStyle.ComboBox, GridRangeInfo.Cell(row, 3));
						boundGrid1.SetChoiceListBinding(row, 3, this, null, null, "STARTPOS", cFilteredList);
						// StepsDown is a position in the full list, which GetTapPosition reads the
						// descriptions back against, so its description comes from there: a
						// filtered list may not hold it.
						string sNominalPosition = tc.GetStepPosition(tc.StepsDown);
						m_TCStartPos.Add(tc.StepsDown);                                     // start with the nominal position
						m_TCStartDesc.Add(sNominalPosition);
						boundGrid1.SetCellValue(row, 3, sNominalPosition);

						boundGrid1.SetBaseStyle(EGridBaseStyle.ComboBox, GridRangeInfo.Cell(row, 4));
						boundGrid1.SetChoiceListBinding(row, 4, this, null, null, "ENDPOS", cFilteredList);
						// Start and end both begin at the nominal position, so a row that is not
						// the pivot holds a fixed position.
						m_TCEndPos.Add(tc.StepsDown);
						boundGrid1.SetCellValue(row, 4, sNominalPosition);

						boundGrid1.SetDecimalBinding(row, 5, this, null, null, "STEP", "0");
						m_TCStep.Add(0);

						row++;
					}
				}
			}

			// Special situation try to default to the only tap changer in this set
			if (row == RFIRSTDATA + 1)
			{
				// Exactly one row was added, so it becomes the pivot with step 1 and the user does
				// not have to tick it.
				m_idxTCPivot = 0;
				m_pivotCheckBox[0].PIVOT = true;
				boundGrid1.SetCellValue(RFIRSTDATA, CPIVOT, true);
				m_TCStep[0] = 1;
				boundGrid1.SetCellValue(RFIRSTDATA, CSTEP, 1);
			}
			
		}
		#endregion
		#region ICELLCHANGELISTENER Members

		/** CellChanged - This method handles the logic that keeps the values as logical as possible
		 *                while the user navigates via the UI grid control.
		 *
		 ** \Returns void					
		 **/
		public void CellChanged(	BoundGrid oSrcGrid, 
											int ixRow, 
											int ixCol,
											Object oDataSource,
											String sDataMember,
											Object oTag,
											Object oNewValue,
											Object oOldValue)
		{
			int i = 0;								// The typical index variable.
			int startPos = -1;						// The start position of a TC in terms of tap position.

			TapChangerNameplate oTC = null;			// The TC that we are changing.

			// Set the current tap changer if we can. If we are binding to the Requested kV data member
			// then we don't use this, so we check it.
			if (sDataMember != "RequestedTestkV")
			{
				// Rows map onto the parallel lists in the order the constructor added them, so
				// this offset gives the tap changer index.
				i = ixRow - RFIRSTDATA;
				oTC = m_oModel.FindTapChanger(m_TCIDs[i]);

				if (oTC == null)
					return;
			}

			// Now standard case, handle the various properties
			switch (sDataMember)
			{
				// Choosing a pivot first resets every row to a fixed position, with end equal to
				// start and step cleared, then marks only the chosen row with step 1. At most one
				// pivot exists.
				case "PIVOT":
					m_idxTCPivot = i;

					// Turn off the others
					for (i = 0; i < m_TCIDs.Count; i++)
					{
						m_pivotCheckBox[i].PIVOT = false;
						boundGrid1.SetCellValue(RFIRSTDATA + i, CPIVOT, false);
						m_TCEndPos[i] = m_TCStartPos[i];
						boundGrid1.SetCellValue(RFIRSTDATA + i, CENDPOS, m_TCStartDesc[i]);
						m_TCStep[i] = 0;
						boundGrid1.SetCellValue(RFIRSTDATA + i, CSTEP, "");
					}	

					// Turn this one on
					m_pivotCheckBox[ixRow - RFIRSTDATA].PIVOT = true;
					boundGrid1.SetCellValue(ixRow, CPIVOT, true);
					boundGrid1.SetCellValue(ixRow, CSTEP, 1);
					m_TCStep[ixRow - RFIRSTDATA] = 1;
					break;

				case "STARTPOS":

					// The description is turned back into a numeric position. For a row that is
					// not the pivot, the end follows the start so the row stays fixed.
					startPos = oTC.GetTapPosition((String) oNewValue);
					m_TCStartPos[i] = startPos;
					m_TCStartDesc[i] = (String) oNewValue;
					if (i != m_idxTCPivot)
					{
						m_TCEndPos[i] = startPos;
						boundGrid1.SetCellValue(ixRow, CENDPOS, (String) oNewValue);
					}
					break;

				case "ENDPOS":

					// Editing the end of a row that is not the pivot moves its start too, for the
					// same reason as above.
					int endPos = oTC.GetTapPosition((String) oNewValue);
					m_TCEndPos[i] = endPos;
					if (i != m_idxTCPivot)
					{
						m_TCStartPos[i] = endPos;
						m_TCStartDesc[i] = (String) oNewValue;
						boundGrid1.SetCellValue(ixRow, CSTARTPOS, (String) oNewValue);
					}
					break;
				
				case "STEP":

					// Cleared or unparsed entries come in as null or text and leave the stored
					// step unchanged.
					if (oNewValue == null || oNewValue is String)
						break;

					// The user does not have to enter a step if he's only testing a pivot, but if
					// there are other TC's and he enters a step, lets try to be smart.
					if (i == m_idxTCPivot)
					{
						// Only the pivot keeps a step. Its sign is dropped and 0 becomes 1, so an
						// entry of -3 is stored as 3; btn_OK_Click sets the direction from start
						// and end. Steps typed into other rows are blanked.
						int step = (int) Math.Abs((decimal) Convert.ToDouble(oNewValue));
						if (step == 0)
							step = 1;
						boundGrid1.SetCellValue(ixRow, CSTEP, step.ToString());
						m_TCStep[i] = step;
					}
					else
					{
						boundGrid1.SetCellValue(ixRow, CSTEP, "");
					}
					break;

				// Special case to get the value of the requested kV entered by the user.
				case "RequestedTestkV":

					if (oNewValue != null && !(oNewValue is String))
					{
						m_Requested_kV = (double) oNewValue;
					}
					break;
			}

			// Handle enabling and disabling buttons
			if (m_idxTCPivot > -1)
			{
				// Nothing here disables the button again once these conditions have been met.
				if (this.m_eTest == ETest.WINDINGRESISTANCE || m_Requested_kV != double.MinValue)
				{
					button1.Enabled = true;
					button1.BackColor = System.Drawing.Color.FromArgb(212, 228, 250);
				}
			}
		}

		#endregion
		#region Override Events

		/** This is straight-forward button event handler that handles the OK button. When the user clicks
		 *	this button, we produce the set of new rows that is defined by the row data the user entered.
		 **/
		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			// Grab the values that the Pivot TC is using.
			int startpos = m_TCStartPos[m_idxTCPivot];
			// Worked example: start 1, end 6, step 2 gives 1 + ceil(5/2) = 4 rows at positions 1,
			// 3, 5, 6. Start 5, end 1, step 2 turns the step into -2 and gives 1 + ceil(-4/-2) = 3
			// rows at 5, 3, 1.
			int endpos   = m_TCEndPos[m_idxTCPivot];
			int step     = m_TCStep[m_idxTCPivot];

			// Adjust step + / - based on where the user chose to end.
			if (startpos > endpos)
				step *= -1;

			// Stupid means to get the ceiling of a division.
			int cRows = (int) (decimal.One + Math.Ceiling((decimal)(endpos - startpos) / (decimal) step));

			// Special case is if the user chose to include a single row. We check with him to see if that is what
			// he wants to do.
			if (cRows == 1)
			{
				// A single row results when start equals end, since the division gives 0.
				// Answering No leaves the dialog open with nothing changed.
				if (MessageBox.Show(SR.TCAR_Wizard_OneRowWarning, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
					return;
			}

			// Get to work, first get rid of the first row.
			switch (m_eTest)
			{
				// The whole list is emptied, so afterwards it holds only the cRows new tests that
				// the position loop below walks.
				case ETest.ExcitingCurrent:
					m_oModel.CurrentSessionApparatus.ExcitingTests.Clear();
					break;

				case ETest.Ratio:
					m_oModel.GetObsaroRatioTestList(this.m_eWindingPair).Clear ();
					break;

                case ETest.LVTTRatio:
                    m_oModel.GetLVTTRatioTestList(this.m_eWindingPair).Clear();
					break;

				case ETest.WINDINGRESISTANCE:
					m_oModel.GetM7WindingResistanceTestList(this.m_eWindingView).Clear();
					break;
			}

			// Now add the new rows
			while (cRows > 0)
			{
				switch (m_eTest)
				{
					case ETest.ExcitingCurrent:
						m_oModel.AddExcitingTest();
						break;

					case ETest.Ratio:
						m_oModel.AddObsaroRatioTest(this.m_eWindingPair);
						break;

					case ETest.LVTTRatio:
						m_oModel.AddLVTTRatioTest(this.m_eWindingPair);
						break;

					case ETest.WINDINGRESISTANCE:
						M7WindingResistanceTest oNewTest = new M7WindingResistanceTest();
						m_oModel.AddM7WindingResistanceTest(m_eWindingView, oNewTest);
                        break;

				}

				cRows--;
			}

			// Now set the positions of the taps
			int position = startpos;
			// position is passed by reference into every SetTCPositions call, so each test in list
			// order gets the next pivot position.
			switch (m_eTest)
			{
				case ETest.ExcitingCurrent:
					foreach (ExcitingTest oTest in m_oModel.CurrentDtaSession.Apparatus.ExcitingTests)
					{
						oTest.ExcitingFields.RequestedTestkV = m_Requested_kV;
                        List<TapChangerRefFields> cTapList = oTest.TapChangers.References;
						SetTCPositions(cTapList, startpos, endpos, step, ref position);
					}
					break;

				case ETest.Ratio:
					foreach (ObsaroRatioTest oTest in m_oModel.GetObsaroRatioTestList(this.m_eWindingPair))
                    {
						oTest.RatioFields.RequestedTestkV = m_Requested_kV;
                        List<TapChangerRefFields> cTapList = oTest.RatioFields.TapChangers.References;
						SetTCPositions(cTapList, startpos, endpos, step, ref position);
					}
					break;

                case ETest.LVTTRatio:
                    foreach (LV_TTRatioTest oTest in m_oModel.GetLVTTRatioTestList(this.m_eWindingPair))
                    {
                        // The grid value for LVTT ratio is in volts (see the validation in the
                        // constructor), so it is divided by 1000 to store kV.
                        oTest.LV_TTRatioFields.RequestedTestkV = m_Requested_kV / 1000;
                        List<TapChangerRefFields> cTapList = oTest.LV_TTRatioFields.TapChangers.References;
                        SetTCPositions(cTapList, startpos, endpos, step, ref position);
                    }
                    break;

				case ETest.WINDINGRESISTANCE:
                    foreach (M7WindingResistanceTest oTest in m_oModel.GetM7WindingResistanceTestList(m_eWindingView))
                    {
                        List<TapChangerRefFields> cTapList = oTest.TapChangers.References;
                        SetTCPositions(cTapList, startpos, endpos, step, ref position);
                    }
                    break;
			}
			
			// Setting DialogResult closes the modal dialog and reports OK to the caller.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Writes one test's tap changer positions. The pivot gets the current position, which then
		/// advances by step and is clamped at endpos, so the last row lands exactly on the end even
		/// when the step does not divide the range. Every other tap changer gets its start
		/// position.
		/// </summary>
		private void SetTCPositions(List<TapChangerRefFields> cTCRList, int startpos, int endpos, int step, ref int position)
		{
			Guid pivotTCId = m_TCIDs[m_idxTCPivot];

			// Walk the test to see what TC's need position positions that change.
			foreach (TapChangerRefFields r in cTCRList)
			{
				// Set the pivot
				if (r.TCId == pivotTCId)
				{
					r.Position = position;						    // Set the pivot first.
					position += step;
					// The direction test covers both signs of step. With start 1, end 6, step 2, a
					// position of 7 is pulled back to 6.
					if (endpos >= startpos && position > endpos)
						position = endpos;
					else if (endpos < startpos && position < endpos)
						position = endpos;
				}
				else
				{
					// Any row that is not the pivot has start equal to end (see CellChanged), so
					// its start is its fixed position.
					r.Position = m_TCStartPos[GetTCIdx(r.TCId)];    // Others start where they start.
				}
			}
		}

		/// <summary>
		/// Returns the index of id in m_TCIDs, which is also its index in the other parallel lists.
		/// </summary>
		private int GetTCIdx(Guid id)
		{
			int idx = -1;
			foreach(Guid guid in m_TCIDs)
			{
				idx++;
				if (id == guid)
					break;
			}
			return idx;
		}
		private void InitializeGridLiterals()
		{
			// Replaces the designer's placeholder texts with localized strings, and uses a volts
			// header for LVTT ratio to match its validation.
			Text = SR.TCAR_Wizard_Title;

			if (m_eTest == ETest.LVTTRatio)
				boundGrid1[RVOLTAGE,CVOLTHDR].Text = SR.TCAR_Wizard_Test_V;
			else
				boundGrid1[RVOLTAGE,CVOLTHDR].Text = SR.TCAR_Wizard_Test_kV;

			boundGrid1[RHDR1,CPIVOT].Text = SR.TCAR_Wizard_Pivot;
			boundGrid1[RHDR1,CDESC].Text = SR.TCAR_Wizard_Label;
			boundGrid1[RHDR1,CSTARTPOS].Text = SR.TCAR_Wizard_Position;
			boundGrid1[RHDR2,CSTARTPOS].Text = SR.TCAR_Wizard_Start;
			boundGrid1[RHDR2,CENDPOS].Text = SR.TCAR_Wizard_End;
			boundGrid1[RHDR1,CSTEP].Text = SR.TCAR_Wizard_Step;
			button1.Text = SR.TCAR_Wizard_OK;
			button2.Text = SR.TCAR_Wizard_Cancel;
		}

		/** This is straight-forward button event handler that handles the IDCANCEL button. When the user clicks
		 *	this button, we simply close the dialog window.
		 **/
		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			// Closes the dialog without touching the model; only btn_OK_Click changes the test
			// lists.
			this.DialogResult = DialogResult.Cancel;
		}
		#endregion
		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private Obsaro.UI.Grid.BoundGrid boundGrid1;

		/// <summary>
		/// Disposes the designer's component container, then the form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Lays out the dialog. The grid starts with rows 1 to 4 only, and the constructor appends
		/// the data rows. The covered ranges make the pivot, label and step headers span rows 3 and
		/// 4, make the position header span the start and end columns, and merge the voltage label
		/// across columns 1 and 2.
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.boundGrid1 = new Obsaro.UI.Grid.BoundGrid();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.boundGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Linen;
			this.groupBox1.Controls.Add(this.boundGrid1);
			this.groupBox1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox1.ForeColor = System.Drawing.Color.DarkBlue;
			this.groupBox1.Location = new System.Drawing.Point(40, 39);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(750, 355);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// boundGrid1
			// 
			this.boundGrid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.PositionCaret;
			this.boundGrid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.None;
			this.boundGrid1.ColCount = 5;
			this.boundGrid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 104),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 145),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 99),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 91),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 73)});
			this.boundGrid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 3, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 1, 4, 1),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 4, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 4, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 2)});
			this.boundGrid1.DefaultColWidth = 100;
			this.boundGrid1.DefaultRowHeight = 23;
			this.boundGrid1.ForceGridToExactSize = false;
			this.boundGrid1.ForceVerticalFitToParent = false;
			this.boundGrid1.ForeColor = System.Drawing.Color.DarkBlue;
			this.boundGrid1.HighlightFrozenLine = false;
			this.boundGrid1.HMargin = 10;
			this.boundGrid1.HorizontalThumbTrack = true;
			this.boundGrid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.boundGrid1.HScrollPixel = true;
			this.boundGrid1.Location = new System.Drawing.Point(33, 31);
			this.boundGrid1.MaxRows = -1;
			this.boundGrid1.Name = "boundGrid1";
			this.boundGrid1.Properties.BackgroundColor = System.Drawing.Color.Linen;
			gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
			gridRangeStyle1.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle1.StyleInfo.Font.Bold = true;
			gridRangeStyle1.StyleInfo.Font.Facename = "Tahoma";
			gridRangeStyle1.StyleInfo.Font.Italic = false;
			gridRangeStyle1.StyleInfo.Font.Size = 9F;
			gridRangeStyle1.StyleInfo.Font.Strikeout = false;
			gridRangeStyle1.StyleInfo.Font.Underline = false;
			gridRangeStyle1.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
			gridRangeStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle1.StyleInfo.Text = "$Test kV";
			gridRangeStyle1.StyleInfo.TextColor = System.Drawing.Color.DarkBlue;
			gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
			gridRangeStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 4, 2, 5);
			gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Linen);
			gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 2, 5);
			gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Linen);
			gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
			gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle5.StyleInfo.Font.Bold = true;
			gridRangeStyle5.StyleInfo.Font.Facename = "Tahoma";
			gridRangeStyle5.StyleInfo.Font.Italic = false;
			gridRangeStyle5.StyleInfo.Font.Size = 9F;
			gridRangeStyle5.StyleInfo.Font.Strikeout = false;
			gridRangeStyle5.StyleInfo.Font.Underline = false;
			gridRangeStyle5.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
			gridRangeStyle5.StyleInfo.Text = "$Pivot";
			gridRangeStyle5.StyleInfo.TextColor = System.Drawing.Color.DarkBlue;
			gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
			gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle6.StyleInfo.Font.Bold = true;
			gridRangeStyle6.StyleInfo.Font.Facename = "Tahoma";
			gridRangeStyle6.StyleInfo.Font.Italic = false;
			gridRangeStyle6.StyleInfo.Font.Size = 9F;
			gridRangeStyle6.StyleInfo.Font.Strikeout = false;
			gridRangeStyle6.StyleInfo.Font.Underline = false;
			gridRangeStyle6.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
			gridRangeStyle6.StyleInfo.Text = "$Label";
			gridRangeStyle6.StyleInfo.TextColor = System.Drawing.Color.DarkBlue;
			gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
			gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle7.StyleInfo.Font.Bold = true;
			gridRangeStyle7.StyleInfo.Font.Facename = "Tahoma";
			gridRangeStyle7.StyleInfo.Font.Italic = false;
			gridRangeStyle7.StyleInfo.Font.Size = 9F;
			gridRangeStyle7.StyleInfo.Font.Strikeout = false;
			gridRangeStyle7.StyleInfo.Font.Underline = false;
			gridRangeStyle7.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
			gridRangeStyle7.StyleInfo.Text = "$Position";
			gridRangeStyle7.StyleInfo.TextColor = System.Drawing.Color.DarkBlue;
			gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
			gridRangeStyle8.StyleInfo.Font.Bold = true;
			gridRangeStyle8.StyleInfo.Font.Facename = "Tahoma";
			gridRangeStyle8.StyleInfo.Font.Italic = false;
			gridRangeStyle8.StyleInfo.Font.Size = 9F;
			gridRangeStyle8.StyleInfo.Font.Strikeout = false;
			gridRangeStyle8.StyleInfo.Font.Underline = false;
			gridRangeStyle8.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
			gridRangeStyle8.StyleInfo.Text = "";
			gridRangeStyle8.StyleInfo.TextColor = System.Drawing.Color.DarkBlue;
			gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
			gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle9.StyleInfo.Font.Bold = true;
			gridRangeStyle9.StyleInfo.Font.Facename = "Tahoma";
			gridRangeStyle9.StyleInfo.Font.Italic = false;
			gridRangeStyle9.StyleInfo.Font.Size = 9F;
			gridRangeStyle9.StyleInfo.Font.Strikeout = false;
			gridRangeStyle9.StyleInfo.Font.Underline = false;
			gridRangeStyle9.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
			gridRangeStyle9.StyleInfo.Text = "$Step";
			gridRangeStyle9.StyleInfo.TextColor = System.Drawing.Color.DarkBlue;
			gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
			gridRangeStyle10.StyleInfo.Font.Bold = true;
			gridRangeStyle10.StyleInfo.Font.Facename = "Tahoma";
			gridRangeStyle10.StyleInfo.Font.Italic = false;
			gridRangeStyle10.StyleInfo.Font.Size = 9F;
			gridRangeStyle10.StyleInfo.Font.Strikeout = false;
			gridRangeStyle10.StyleInfo.Font.Underline = false;
			gridRangeStyle10.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
			gridRangeStyle10.StyleInfo.Text = "$Pivot";
			gridRangeStyle10.StyleInfo.TextColor = System.Drawing.Color.DarkBlue;
			gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
			gridRangeStyle11.StyleInfo.Font.Bold = true;
			gridRangeStyle11.StyleInfo.Font.Facename = "Tahoma";
			gridRangeStyle11.StyleInfo.Font.Italic = false;
			gridRangeStyle11.StyleInfo.Font.Size = 9F;
			gridRangeStyle11.StyleInfo.Font.Strikeout = false;
			gridRangeStyle11.StyleInfo.Font.Underline = false;
			gridRangeStyle11.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
			gridRangeStyle11.StyleInfo.Text = "$Label";
			gridRangeStyle11.StyleInfo.TextColor = System.Drawing.Color.DarkBlue;
			gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
			gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle12.StyleInfo.Font.Bold = true;
			gridRangeStyle12.StyleInfo.Font.Facename = "Tahoma";
			gridRangeStyle12.StyleInfo.Font.Italic = false;
			gridRangeStyle12.StyleInfo.Font.Size = 9F;
			gridRangeStyle12.StyleInfo.Font.Strikeout = false;
			gridRangeStyle12.StyleInfo.Font.Underline = false;
			gridRangeStyle12.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
			gridRangeStyle12.StyleInfo.Text = "$Start";
			gridRangeStyle12.StyleInfo.TextColor = System.Drawing.Color.DarkBlue;
			gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 4);
			gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle13.StyleInfo.Font.Bold = true;
			gridRangeStyle13.StyleInfo.Font.Facename = "Tahoma";
			gridRangeStyle13.StyleInfo.Font.Italic = false;
			gridRangeStyle13.StyleInfo.Font.Size = 9F;
			gridRangeStyle13.StyleInfo.Font.Strikeout = false;
			gridRangeStyle13.StyleInfo.Font.Underline = false;
			gridRangeStyle13.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
			gridRangeStyle13.StyleInfo.Text = "$End";
			gridRangeStyle13.StyleInfo.TextColor = System.Drawing.Color.DarkBlue;
			gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
			gridRangeStyle14.StyleInfo.Font.Bold = true;
			gridRangeStyle14.StyleInfo.Font.Facename = "Tahoma";
			gridRangeStyle14.StyleInfo.Font.Italic = false;
			gridRangeStyle14.StyleInfo.Font.Size = 9F;
			gridRangeStyle14.StyleInfo.Font.Strikeout = false;
			gridRangeStyle14.StyleInfo.Font.Underline = false;
			gridRangeStyle14.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
			gridRangeStyle14.StyleInfo.Text = "$Step";
			gridRangeStyle14.StyleInfo.TextColor = System.Drawing.Color.DarkBlue;
			this.boundGrid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle14});
			this.boundGrid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OnlyHeader | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowDragOutside;
			this.boundGrid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.boundGrid1.RowCount = 4;
			this.boundGrid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 25),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 46),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(4, 38)});
			this.boundGrid1.Size = new System.Drawing.Size(585, 135);
			this.boundGrid1.SizingParent = this.groupBox1;
			this.boundGrid1.SmartSizeBox = false;
			this.boundGrid1.TabIndex = 6;
			this.boundGrid1.ThemesEnabled = true;
			this.boundGrid1.UseNewLayoutApproach = false;
			this.boundGrid1.UseRightToLeftCompatibleTextBox = true;
			this.boundGrid1.VerticalThumbTrack = true;
			this.boundGrid1.VMargin = 10;
			this.boundGrid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.boundGrid1.VScrollPixel = true;
			this.boundGrid1.WatermarkString = null;
			this.boundGrid1.WrapByColumns = false;
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
			this.button1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.button1.ForeColor = System.Drawing.Color.DarkBlue;
			this.button1.Location = new System.Drawing.Point(218, 416);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(119, 46);
			this.button1.TabIndex = 1;
			this.button1.Text = "$OK";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// button2
			// 
			this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
			this.button2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.button2.ForeColor = System.Drawing.Color.DarkBlue;
			this.button2.Location = new System.Drawing.Point(457, 416);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(119, 46);
			this.button2.TabIndex = 2;
			this.button2.Text = "$Cancel";
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// AddTapChangerRowsWizard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(828, 491);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.groupBox1);
			this.Name = "AddTapChangerRowsWizard";
			this.Text = "$Add TapChanger Rows Wizard";
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.boundGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
