/*
 * Shows a modal dialog where the user types one row number, or a list of row numbers and ranges,
 * checks the entry against the grid's selectable rows and, on success, rewrites the grid selection
 * and sets DialogResult to OK. Every constructor passes its arguments to CommonInit, which builds
 * the controls, stores the mapping and options, fills the localized text, pre-fills the text box
 * from the grid's current selection and lays out the buttons. Numbers the user sees (label
 * numbers) and grid row indices are converted through the selectable-row mapping array, shifted by
 * a label offset. Each check shows a message box for the first problem it finds and returns false,
 * and DialogResult is then left unset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{

	/// <summary>
	/// Summary description for RunTest.
	/// </summary>
	public class RunTest : System.Windows.Forms.Form
	{
		protected System.Windows.Forms.Button btnCancel;

		protected System.Windows.Forms.Button btnRun;

		protected System.Windows.Forms.TextBox textBoxSingle;

		protected System.Windows.Forms.Label lblSingle;

		protected System.Windows.Forms.TextBox textBoxMultiple;

		protected System.Windows.Forms.Label lblMultiple;

		private Obsaro.UI.Grid.BoundGrid m_oGrid = null;

		private ERowSelectionMode m_eRowSelectionMode = ERowSelectionMode.Single;

		/// <summary>
		/// Indexed by label number minus m_iLabelOffset; each entry is a grid row index, and -1
		/// marks a row that IsRowSelectable rejects.
		/// </summary>
		private int[] m_iSelectableDisplayRowToGridRowMapping = null;

		/// <summary>
		/// Upper bound for typed numbers: IsDisplayRowInGrid accepts 1 through this value,
		/// inclusive.
		/// </summary>
		private int m_iLastDisplayRowNumber = 0;

		/// <summary>
		/// Added to a mapping index to get the label number; with offset 1, mapping index 0 is
		/// shown and typed as row 1.
		/// </summary>
		private int m_iLabelOffset = 0;

		/// <summary>
		/// When true, any "a-b" token in multiple mode is rejected after its rows pass the range
		/// and selectable checks.
		/// </summary>
		private bool m_bRangingIsIllegal = false;

		/// <summary>
		/// Groups of grid row indices; in multiple mode the two rows of a range must belong to the
		/// same group.
		/// </summary>
		private List<List<int>> m_cGroups = null;

		private System.ComponentModel.IContainer components = null;

		private char[] aMultiRowdelimiters = new char[2] { ' ' , ',' };

		private System.Text.RegularExpressions.Regex oRangePattern = new Regex(@"\d+\s*-+\s*\d+");

		/// <summary>
		/// Any character other than a digit, comma, space or hyphen makes a multiple-row entry
		/// invalid.
		/// </summary>
		private System.Text.RegularExpressions.Regex oInvalidPattern = new Regex(@"[^0-9, -]");

		/// <summary>
		/// The range alternative is tried first, so "3-7" is one token rather than the numbers 3
		/// and 7.
		/// </summary>
		private System.Text.RegularExpressions.Regex oValidPattern = new Regex(@"(\d+\s*-+\s*\d+)|(\d+)");

		private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;

		protected Label lblRefrence;

		protected Label lblReferenceExample;

		protected Label lblSequence;
		protected Label lblSequenceExample;

		private TableLayoutPanel rowEntryLayoutPanel;

		private TableLayoutPanel tableLayoutPanel1;

	    private GroupBox groupBox1;

	    public RunTest(Obsaro.UI.Grid.BoundGrid oGrid, ERowSelectionMode eRowSelection, int[] iSelectableDisplayRowToGridRowMapping, int iLastDisplayRowNumber,
			List<List<int>> cGroups)
		{
			CommonInit(oGrid, eRowSelection, iSelectableDisplayRowToGridRowMapping, iLastDisplayRowNumber, cGroups, 0, false);
		}

		public RunTest(Obsaro.UI.Grid.BoundGrid oGrid, ERowSelectionMode eRowSelection, int[] iSelectableDisplayRowToGridRowMapping, int iLastDisplayRowNumber)
		{
			CommonInit(oGrid, eRowSelection, iSelectableDisplayRowToGridRowMapping, iLastDisplayRowNumber, null, 0, false);
		}

		public RunTest(Obsaro.UI.Grid.BoundGrid oGrid, ERowSelectionMode eRowSelection, int[] iSelectableDisplayRowToGridRowMapping, int iLastDisplayRowNumber,
			List<List<int>> cGroups, bool bRangingIsIllegal)
		{
			CommonInit(oGrid, eRowSelection, iSelectableDisplayRowToGridRowMapping, iLastDisplayRowNumber, cGroups, 0, bRangingIsIllegal);
		}

		public RunTest(Obsaro.UI.Grid.BoundGrid oGrid, ERowSelectionMode eRowSelection, int[] iSelectableDisplayRowToGridRowMapping, int iLastDisplayRowNumber,
			List<List<int>> cGroups, int iOffset)
		{
			CommonInit(oGrid, eRowSelection, iSelectableDisplayRowToGridRowMapping, iLastDisplayRowNumber, cGroups, iOffset, false);
		}

		/// <summary>
		/// InitializeComponent must run first because every later step touches controls, and the
		/// fields must be set before InitializeControls, which reads the grid and the mapping to
		/// pre-fill the text box.
		/// </summary>
		private void CommonInit(Obsaro.UI.Grid.BoundGrid oGrid, ERowSelectionMode eRowSelection, int[] iSelectableDisplayRowToGridRowMapping,
			int iLastDisplayRowNumber, List<List<int>> cGroups, int iOffset, bool bRangingIsIllegal)
		{
			InitializeComponent();

			btnRun.Click += new System.EventHandler(this.btnRun_Click);
			btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

			m_oGrid = oGrid;
			m_eRowSelectionMode = eRowSelection;
			m_iSelectableDisplayRowToGridRowMapping = iSelectableDisplayRowToGridRowMapping;
			m_iLastDisplayRowNumber = iLastDisplayRowNumber;
			m_iLabelOffset = iOffset;
			m_bRangingIsIllegal = bRangingIsIllegal;
			m_cGroups = cGroups;

			InitializeLiterals();
			InitializeControls();

			DtaLeafPanelBase.SetCommonDialogProperties(this);
		}

		/// <summary>
		/// Virtual so a derived dialog can supply its own text; modes other than Single and
		/// Multiple get only the title and button captions.
		/// </summary>
		protected virtual void InitializeLiterals()
		{
			if (m_eRowSelectionMode == ERowSelectionMode.Single)
			{
				lblSingle.Text = SR.F2Dialog_EnterSingleRow;
				lblRefrence.Text = SR.F2Dialog_SingleRow;
				lblReferenceExample.Text = SR.F2Dialog_SingleRowExample;
			}
			else if (m_eRowSelectionMode == ERowSelectionMode.Multiple)
			{
				lblMultiple.Text = SR.F2Dialog_EnterRange;
				lblRefrence.Text = SR.F2Dialog_Range;
				lblReferenceExample.Text = SR.F2Dialog_RangeExample;
				lblSequence.Text = SR.F2Dialog_Sequence;
				lblSequenceExample.Text = SR.F2Dialog_SequenceExample;
			}

			Text		= SR.F2Dialog_Title;
			btnRun.Text		= SR.F2Dialog_Run;
			btnCancel.Text		= SR.F2Dialog_Cancel;
		}

		/// <summary>
		/// Shows only the controls for the current mode, pre-fills its text box, then resizes
		/// btnRun to its caption and places both buttons over the content.
		/// </summary>
		private void InitializeControls()
		{
			switch(m_eRowSelectionMode)
			{
				case ERowSelectionMode.Single:
					this.textBoxSingle.Focus();
					this.textBoxSingle.Text = GetCurrentGridSelections();
					this.textBoxMultiple.Visible = this.lblMultiple.Visible = false;
					this.lblSequence.Visible = false;
					this.lblSequenceExample.Visible = false;
					break;

				case ERowSelectionMode.Multiple:
					this.textBoxSingle.Enabled = false;
					this.textBoxMultiple.Text = GetCurrentGridSelections();
					this.textBoxSingle.Visible = this.lblSingle.Visible = false;
					break;

				default:
					break;
			}

			// Figure out the space between the two buttons before resizing
			int iSpaceBetweenButtons = btnCancel.Left - btnRun.Right;

			// Size the buttons to fit the text within them
			AutofitToText(btnRun);

			// Calculate the total length of the buttons and in between spacing
			int iTotalLength = btnRun.Padding.Left + btnRun.Width + iSpaceBetweenButtons + btnCancel.Width + btnCancel.Padding.Right;
			// The wider of the entry panel and the example group box; for example, 241 wide
			// content and 200 of buttons gives a left offset of 20.
			int iContentWidth = Math.Max(rowEntryLayoutPanel.Width, groupBox1.Width);

			// If the buttons are wider than the content, just place them from the left edge
			if (iContentWidth < iTotalLength)
			{
				btnRun.Left		= btnRun.Padding.Left;
				btnCancel.Left	= btnRun.Right + iSpaceBetweenButtons;
			}
			else
			{
				// Move the buttons so they are centered
				int iLeftOffset = (iContentWidth - iTotalLength) / 2;
				btnRun.Left		= iLeftOffset;
				btnCancel.Left	= btnRun.Right + iSpaceBetweenButtons;
			}
		}

		/// <summary>
		/// Sets the control's width from its caption measured by GetTextWidth.
		/// </summary>
		public void AutofitToText(Control oControl)
		{
			oControl.Width	= GetTextWidth(oControl.Text);
			oControl.Size	= new Size(oControl.Right, oControl.Height);
		}

		/// <summary>
		/// Measures with the form's Font and adds the form's horizontal padding, not the control's
		/// own.
		/// </summary>
		public int GetTextWidth(string sText)
		{
			return TextRenderer.MeasureText(sText, this.Font).Width + this.Padding.Horizontal;
		}

		/// <summary>
		/// Converts the grid's current selection to text the user could type: in single mode the
		/// active range's top row, in multiple mode each range as "n" or "a-b" joined by ", ". Grid
		/// rows missing from the mapping come out as -1. Example with mapping {-1, 4, 5, 9} and
		/// offset 0: ranges 4-4 and 5-9 give "1, 2-3".
		/// </summary>
		private string GetCurrentGridSelections()
		{
			string sSelection = string.Empty;

			if (m_oGrid.Selections != null &&
				m_oGrid.Selections.Count > 0)
			{
				int iTop		= 0;
				int iBottom		= 0;

				if (m_eRowSelectionMode == ERowSelectionMode.Single)
				{
					iTop	= m_oGrid.Selections.Ranges.ActiveRange.Top;
					sSelection = GetLabelRowNumber(iTop).ToString();
				}
				else
				{
					GridRangeInfoList rangeList = m_oGrid.Selections.Ranges;

					StringBuilder sb = new StringBuilder();
					int iPrevTop	= -1;
					int iPrevBottom	= -1;
					for (int i = 0; i < rangeList.Count; i++)
					{
						GridRangeInfo range = rangeList[i];
						iTop	= range.Top;
						iBottom	= range.Bottom;

						// Only compares with the range just before, so a repeat that is not
						// adjacent is written again.
						if (iTop != iPrevTop || iBottom != iPrevBottom)
						{
							iPrevTop	= iTop;
							iPrevBottom	= iBottom;
							int iTopLabel	= GetLabelRowNumber(iTop);
							int iBottomLabel = GetLabelRowNumber(iBottom);
							if (iTop == iBottom)
							{
								sb.Append(iTopLabel);
							}
							else
							{
								sb.Append(iTopLabel).Append("-").Append(iBottomLabel);
							}
							sb.Append(", ");
						}
					}
					// Removes the last ", " separator.
					sb.Length = sb.Length - 2;
					sSelection = sb.ToString();
				}
			}

			return sSelection;
		}

		/// <summary>
		/// DialogResult is set only when validation succeeds.
		/// </summary>
		private void btnRun_Click(object sender, System.EventArgs e)
		{
			if (ValidateRowSelection())
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Clears the grid's selection before validating, so an entry that fails leaves the grid
		/// with no selection.
		/// </summary>
		private bool ValidateRowSelection()
		{
			bool bRes = true;

			DtaLeafPanelBase.ClearRowSelections(m_oGrid);

			if (m_eRowSelectionMode == ERowSelectionMode.Single)
			{
				bRes = ValidateSingleRow(textBoxSingle.Text);
			}
			else if (m_eRowSelectionMode == ERowSelectionMode.Multiple)
			{
				bRes = ValidateMultipleRows(textBoxMultiple.Text);
			}

			return bRes;
		}

		/// <summary>
		/// Checks in order: text present, exactly one token, digits only, within 1..last row,
		/// selectable; only then selects the mapped grid row.
		/// </summary>
		private bool ValidateSingleRow(string sRow)
		{
			bool bRes = true;
			string sVal = string.Empty;
			int iDisplayRowNumber = 0;
			string[] aLines = null;

			bRes = HaveRowSelection(sRow, ref sVal);

			if (bRes)
			{
				aLines = aLines = ParseLine(sVal);

				if (aLines.Length > 1)
				{
					MessageBox.Show(SR.F2Dialog_TooManyRows,CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
					bRes = false;
				}
			}

			if (bRes)
			{
				// Checks the whole trimmed string, not the token, so input such as ",5" fails here
				// even though ParseLine yields one token.
				bRes = IsInteger(sVal);
			}

			if (bRes)
			{
				iDisplayRowNumber = int.Parse(aLines[0]);
				bRes = IsDisplayRowInGrid(iDisplayRowNumber);
			}

			if (bRes)
			{
				bRes = IsRowSelectable(iDisplayRowNumber);
			}

			if (bRes)
			{
				int iGridRowToSelect = GetGridRowNumber(iDisplayRowNumber);
				DtaLeafPanelBase.SetRowSelection(m_oGrid, iGridRowToSelect, iGridRowToSelect);
			}
			return bRes;
		}

		/// <summary>
		/// Each token from oValidPattern is checked and applied in turn, so tokens before a failing
		/// one are already selected in the grid when false is returned.
		/// </summary>
		private bool ValidateMultipleRows(string sRow)
		{
			bool bRes = true;
			string sVal = string.Empty;
			string[] aLines = null;
			int[] aValues = null;

			bool isRange = false;

			bRes = HaveRowSelection(sRow, ref sVal);
			if(!bRes) return false;

			// The message shows the first disallowed character found.
			if(oInvalidPattern.IsMatch(sVal))
			{
				Match oInvalidMatch = oInvalidPattern.Match(sVal);
			    if (oInvalidMatch != null)
			    {
			        MessageBox.Show(string.Format(SR.F2Dialog_NotANumber, oInvalidMatch.Value),
			            CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			    }

			    return false;
            }

			DtaLeafPanelBase.ClearRowSelections(m_oGrid);

			// For example "2, 5-7 9" gives the tokens "2", "5-7" and "9".
			foreach(Match m in oValidPattern.Matches(sVal))
			{
				isRange = oRangePattern.IsMatch(m.Value);

				if (isRange) // User specified a range
				{
					// Splits on one or more hyphens with optional spaces, so "5--7" yields 5 and
					// 7.
					aLines = Regex.Split(m.Value, @"\s*-+\s*");
				}
				else
				{
					aLines = ParseLine(m.Value);
				}

				aValues = new int[aLines.Length];

				// Every number is range-checked before any is checked for selectability.
				for(int i=0; i < aLines.Length; i++)
				{
					int iRow = int.Parse(aLines[i]);
					bRes = IsDisplayRowInGrid(iRow);
					if(!bRes) return false;
					aValues[i] = iRow;
				}

				for(int i=0; i<aValues.Length; i++)
				{
					bRes = IsRowSelectable(aValues[i]);
					if(!bRes) return false;
				}

				// A range is rejected when ranging is not allowed.
				if (isRange && m_bRangingIsIllegal) 
				{
					MessageBox.Show(string.Format(SR.F2Dialog_SelectedRangeCrossesGroups, aValues[0], aValues[1]));
					return false;
				}

				// Values are sorted and each is compared with the group of the smallest; a row in
				// no group fails. A lone number has no second value, so it always passes.
				if (m_cGroups != null)
				{
					Array.Sort(aValues);
					List<int> oPreviousGroup = null;
					oPreviousGroup = FindGroup(aValues[0]);
					for(int i=1; i < aValues.Length; i++)
					{
						List<int> oCurrentGroup = FindGroup(aValues[i]);
						if ((oPreviousGroup != oCurrentGroup) || oPreviousGroup == null || oCurrentGroup == null)
						{
							MessageBox.Show(string.Format(SR.F2Dialog_DifferentGroupsSelected, aValues[0], aValues[i]));
							return false;
						}
					}
				}

				if (isRange)
				{
					// Only the two endpoints are mapped; rows between them are not checked for
					// selectability or group.
					DtaLeafPanelBase.SetRowSelection(m_oGrid, GetGridRowNumber(aValues[0]), GetGridRowNumber(aValues[1]), false);
				}
				else
				{
					for(int i=0; i<aValues.Length; i++)
					{
						DtaLeafPanelBase.SetRowSelection(m_oGrid, GetGridRowNumber(aValues[i]), GetGridRowNumber(aValues[i]), false);
					}
				}
			}

			return bRes;
		}

		/// <summary>
		/// Linear search for the first mapping index holding the grid row, plus the offset; -1 when
		/// the mapping is null or the row is absent.
		/// </summary>
		private int GetLabelRowNumber(int iGridRow)
		{
			int iLabelRowNumber = -1;

			if (m_iSelectableDisplayRowToGridRowMapping != null)
			{
				for(int i=0; i < m_iSelectableDisplayRowToGridRowMapping.Length; i++)
				{
					if (m_iSelectableDisplayRowToGridRowMapping[i] == iGridRow)
					{
						iLabelRowNumber = i + m_iLabelOffset;
						break;
					}
				}
			}

			return iLabelRowNumber;
		}

		/// <summary>
		/// Only the upper bound is checked here, and callers pass numbers that IsDisplayRowInGrid
		/// has already accepted. Returns -1 when the mapping is null or the index is past its end.
		/// </summary>
		private int GetGridRowNumber(int iLabelRow)
		{
			int iGridRowNumber = -1;
			if (m_iSelectableDisplayRowToGridRowMapping != null &&
				(iLabelRow - m_iLabelOffset) < m_iSelectableDisplayRowToGridRowMapping.Length)
			{
				iGridRowNumber = m_iSelectableDisplayRowToGridRowMapping[iLabelRow - m_iLabelOffset];
			}
			return iGridRowNumber;
		}

		private bool IsInteger(string sValue)
		{
			bool bRes = Regex.IsMatch(sValue, @"^\d+$");
			if (!bRes)
			{
				MessageBox.Show(string.Format(SR.F2Dialog_NotANumber, sValue),CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return bRes;
		}

		/// <summary>
		/// Row numbers are 1-based; with a last row of 10, both 0 and 11 are rejected.
		/// </summary>
		private bool IsDisplayRowInGrid(int iRowNumber)
		{
			if (iRowNumber > 0 && iRowNumber <= m_iLastDisplayRowNumber)
			{
				return true;
			}

			MessageBox.Show(string.Format(SR.F2Dialog_OutOfRange, iRowNumber),CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			return false;
		}

		/// <summary>
		/// Trims the input and drops one trailing comma, so "5," becomes "5" and "," becomes empty
		/// and is rejected. sRows is left unchanged on failure.
		/// </summary>
		private bool HaveRowSelection(string sValue, ref string sRows)
		{
			bool bRes = true;
			StringBuilder sb = new StringBuilder(sValue.Trim());

			if (sb.Length > 0)
			{
				if(sb[sb.Length-1].Equals(','))
				{
					sb.Length = sb.Length-1;
				}
			}

			if(sb.Length == 0)
			{
				MessageBox.Show(SR.F2Dialog_GimmeData, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				bRes = false;
			}
			else
			{
				sRows = sb.ToString();
			}

			return bRes;
		}

		/// <summary>
		/// Repeats the range check before indexing the mapping, so an out-of-range number shows the
		/// out-of-range message and then the invalid-selection message.
		/// </summary>
		private bool IsRowSelectable(int iDisplayRowNumber)
		{
			if (IsDisplayRowInGrid(iDisplayRowNumber) && m_iSelectableDisplayRowToGridRowMapping != null && 
				m_iSelectableDisplayRowToGridRowMapping[iDisplayRowNumber - m_iLabelOffset] != -1)
			{
				return true;
			}

			MessageBox.Show(string.Format(SR.F2Dialog_InValidSelection, iDisplayRowNumber),CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			return false;
		}

		/// <summary>
		/// Returns the first group that contains the grid row mapped from the label number, or null
		/// if there is none; m_cGroups must be non-null, which the caller checks.
		/// </summary>
		private List<int> FindGroup(int iLabelRowNumber)
		{
			int iGridRowNumber = GetGridRowNumber(iLabelRowNumber);

			foreach(List<int> cList in m_cGroups)
			{
				if (cList.Contains(iGridRowNumber))
				{
					return cList;
				}
			}

			return null;
		}

		/// <summary>
		/// Splits on spaces and commas and drops empty pieces, so "3,  4" gives ["3", "4"].
		/// </summary>
		private string[] ParseLine(string sInput)
		{
			string[] aLines = sInput.Split(aMultiRowdelimiters);
			List<string> strList = new List<string>();
			for(int i=0; i< aLines.Length; i++)
			{
				if (aLines[i].Length > 0)
				{
					strList.Add(aLines[i]);
				}
			}
			return strList.ToArray();
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunTest));
            this.gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSequence = new System.Windows.Forms.Label();
            this.lblRefrence = new System.Windows.Forms.Label();
            this.lblReferenceExample = new System.Windows.Forms.Label();
            this.lblSequenceExample = new System.Windows.Forms.Label();
            this.rowEntryLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblSingle = new System.Windows.Forms.Label();
            this.textBoxMultiple = new System.Windows.Forms.TextBox();
            this.textBoxSingle = new System.Windows.Forms.TextBox();
            this.lblMultiple = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRun = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).BeginInit();
            this.gradientPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.rowEntryLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.AutoSize = true;
            this.gradientPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gradientPanel1.BackColor = System.Drawing.Color.AliceBlue;
            this.gradientPanel1.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.AliceBlue, System.Drawing.Color.AliceBlue);
            this.gradientPanel1.Controls.Add(this.groupBox1);
            this.gradientPanel1.Controls.Add(this.rowEntryLayoutPanel);
            this.gradientPanel1.Controls.Add(this.btnCancel);
            this.gradientPanel1.Controls.Add(this.btnRun);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel1.Location = new System.Drawing.Point(0, 0);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(282, 275);
            this.gradientPanel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Location = new System.Drawing.Point(16, 86);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(150, 118);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblSequence, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblRefrence, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblReferenceExample, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSequenceExample, 0, 4);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(141, 78);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // lblSequence
            // 
            this.lblSequence.AutoSize = true;
            this.lblSequence.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSequence.Location = new System.Drawing.Point(3, 44);
            this.lblSequence.Name = "lblSequence";
            this.lblSequence.Size = new System.Drawing.Size(89, 17);
            this.lblSequence.TabIndex = 7;
            this.lblSequence.Text = "$Sequence";
            // 
            // lblRefrence
            // 
            this.lblRefrence.AutoSize = true;
            this.lblRefrence.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefrence.Location = new System.Drawing.Point(3, 0);
            this.lblRefrence.Name = "lblRefrence";
            this.lblRefrence.Size = new System.Drawing.Size(92, 17);
            this.lblRefrence.TabIndex = 0;
            this.lblRefrence.Text = "$Reference";
            // 
            // lblReferenceExample
            // 
            this.lblReferenceExample.AutoSize = true;
            this.lblReferenceExample.Location = new System.Drawing.Point(3, 17);
            this.lblReferenceExample.Name = "lblReferenceExample";
            this.lblReferenceExample.Size = new System.Drawing.Size(135, 17);
            this.lblReferenceExample.TabIndex = 1;
            this.lblReferenceExample.Text = "$ReferenceExample";
            // 
            // lblSequenceExample
            // 
            this.lblSequenceExample.AutoSize = true;
            this.lblSequenceExample.Location = new System.Drawing.Point(3, 61);
            this.lblSequenceExample.Name = "lblSequenceExample";
            this.lblSequenceExample.Size = new System.Drawing.Size(133, 17);
            this.lblSequenceExample.TabIndex = 3;
            this.lblSequenceExample.Text = "$SequenceExample";
            // 
            // rowEntryLayoutPanel
            // 
            this.rowEntryLayoutPanel.AutoSize = true;
            this.rowEntryLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.rowEntryLayoutPanel.ColumnCount = 2;
            this.rowEntryLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.rowEntryLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.rowEntryLayoutPanel.Controls.Add(this.lblSingle, 0, 0);
            this.rowEntryLayoutPanel.Controls.Add(this.textBoxMultiple, 1, 1);
            this.rowEntryLayoutPanel.Controls.Add(this.textBoxSingle, 1, 0);
            this.rowEntryLayoutPanel.Controls.Add(this.lblMultiple, 0, 1);
            this.rowEntryLayoutPanel.Location = new System.Drawing.Point(16, 23);
            this.rowEntryLayoutPanel.Name = "rowEntryLayoutPanel";
            this.rowEntryLayoutPanel.RowCount = 2;
            this.rowEntryLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.rowEntryLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.rowEntryLayoutPanel.Size = new System.Drawing.Size(241, 56);
            this.rowEntryLayoutPanel.TabIndex = 6;
            // 
            // lblSingle
            // 
            this.lblSingle.AutoSize = true;
            this.lblSingle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSingle.Location = new System.Drawing.Point(3, 4);
            this.lblSingle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblSingle.Name = "lblSingle";
            this.lblSingle.Size = new System.Drawing.Size(100, 20);
            this.lblSingle.TabIndex = 2;
            this.lblSingle.Text = "$Enter row";
            this.lblSingle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxMultiple
            // 
            this.textBoxMultiple.Location = new System.Drawing.Point(109, 31);
            this.textBoxMultiple.Name = "textBoxMultiple";
            this.textBoxMultiple.Size = new System.Drawing.Size(129, 22);
            this.textBoxMultiple.TabIndex = 5;
            // 
            // textBoxSingle
            // 
            this.textBoxSingle.Location = new System.Drawing.Point(109, 3);
            this.textBoxSingle.Name = "textBoxSingle";
            this.textBoxSingle.Size = new System.Drawing.Size(50, 22);
            this.textBoxSingle.TabIndex = 3;
            // 
            // lblMultiple
            // 
            this.lblMultiple.AutoSize = true;
            this.lblMultiple.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMultiple.Location = new System.Drawing.Point(3, 32);
            this.lblMultiple.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMultiple.Name = "lblMultiple";
            this.lblMultiple.Size = new System.Drawing.Size(100, 20);
            this.lblMultiple.TabIndex = 4;
            this.lblMultiple.Text = "$Bunch o\'rows";
            this.lblMultiple.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnCancel.Location = new System.Drawing.Point(163, 227);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 29);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "$Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnRun
            // 
            this.btnRun.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRun.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnRun.Location = new System.Drawing.Point(68, 227);
            this.btnRun.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(83, 29);
            this.btnRun.TabIndex = 0;
            this.btnRun.Text = "$Run";
            this.btnRun.UseVisualStyleBackColor = true;
            // 
            // RunTest
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(282, 275);
            this.Controls.Add(this.gradientPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RunTest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "$RunTest";
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).EndInit();
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.rowEntryLayoutPanel.ResumeLayout(false);
            this.rowEntryLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
