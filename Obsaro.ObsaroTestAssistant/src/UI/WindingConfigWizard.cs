/*
 * Lets the user configure one transformer winding by picking a vector orientation, a subtype and a
 * terminal image from three image grids, one after another. The constructor copies the incoming
 * details into a private WindingDetails through the properties and computes the allowed offsets,
 * and OnShown fills the vector grid and replays any stored selection. Each click fills the next
 * grid: a vector click fills the subtype grid and the nameplate grid, and a subtype click refills
 * the nameplate grid. Picking a terminal image is the only action that enables OK. Any grid that
 * ends up with a single column clicks itself, so a fill can run down the whole chain. The
 * Left/Right buttons clear all choices, and the non-standard checkbox rebuilds every grid through
 * OnShown.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test.TTRHelpers;
using Obsaro.ObsaroTestAssistant.util;
using Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers;
using Obsaro.Preferences;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Works on its own WindingDetails, filled field by field from the one passed in. The outcome
	/// is read back through the public properties.
	/// </summary>
	public class WindingConfigWizard : Form
	{
		/// <summary>
		/// Read by the header label, the offset choice and every image build, so it is fixed before
		/// any grid is filled.
		/// </summary>
		private EWinding Winding
		{
			get => m_oWindingDetails.Winding;
			set => m_oWindingDetails.Winding = value;
		}

		/// <summary>
		/// Plain Ungrounded is stored as LeftUngrounded, so this setter never stores Ungrounded.
		/// </summary>
		public EWindingType WindingType
		{
			get => m_oWindingDetails.WindingType;
			set
			{
				if (value == EWindingType.Ungrounded)
				{
					m_oWindingDetails.WindingType = EWindingType.LeftUngrounded;
				}
				else
				{
					m_oWindingDetails.WindingType = value;
				}
			}
		}

		/// <summary>
		/// Written by a vector click (the list entry), a terminal image click (that image's
		/// vector), the preselection restore and a side change. Because OK needs a terminal image
		/// click, the confirmed value is the vector of the chosen image.
		/// </summary>
		public EIECVector SelectedVector
		{
			get => m_oWindingDetails.IECVector;
			set => m_oWindingDetails.IECVector = value;
		}

		/// <summary>
		/// The rotation radio buttons never write this. They only choose which images are listed,
		/// so the value changes only through the constructor or a terminal image click.
		/// </summary>
		public ETerminalRotation SelectedTerminalRotation
		{
			get => m_oWindingDetails.TerminalRotation;
			set => m_oWindingDetails.TerminalRotation = value;
		}

		/// <summary>
		/// Supplies the HV vector used in the nameplate captions and is passed to the offset
		/// helpers.
		/// </summary>
		public WindingDetails HVWindingDetails
		{
			get => m_oHVWindingDetails;
			set => m_oHVWindingDetails = value;
		}

		/// <summary>
		/// Also swaps the image helper used by FillNameplateImagesView. Set the subtype before
		/// refilling the nameplate grid.
		/// </summary>
		public EWindingSubType SelectedWindingSubType
		{
			get => m_oWindingDetails.WindingSubType;
			set
			{
				m_oWindingDetails.WindingSubType = value;
				// The lookup runs on every assignment, including the reset to Undefined when the
				// side changes.
				m_oWindingImageHelper = WindingImageHelpersBase.WindingImageHelper[m_oWindingDetails.WindingSubType];
			}
		}

		/// <summary>
		/// Vectors shown in grid_Vectors, one per column, with column = index + 1. Rebuilt by
		/// FillVectorOrientationView.
		/// </summary>
		private List<EIECVector> m_cEICVectors = new List<EIECVector>();
		/// <summary>
		/// Subtypes shown in grid_Subtype. Rebuilt on each vector click by FillSubTypeView.
		/// </summary>
		private List<EWindingSubType> m_cWindingSubType = new List<EWindingSubType>();
		/// <summary>
		/// Vector and rotation pairs behind the nameplate image columns. Rebuilt on each nameplate
		/// fill, so column indices always refer to the latest fill.
		/// </summary>
		private List<TerminalVectors> m_cTerminalVectors = new List<TerminalVectors>();
		/// <summary>
		/// Feeds both the vector list and the nameplate list. Set in the constructor, and
		/// recomputed for HV when the checkbox changes.
		/// </summary>
		private List<int> m_cAllowedOffsets = new List<int>();
		/// <summary>
		/// Working copy that the wizard edits. Its fields are copied in from the caller's object
		/// one by one.
		/// </summary>
		private WindingDetails m_oWindingDetails = new WindingDetails(EWinding.Undefined);
		/// <summary>
		/// Used for the nameplate lists and replaced by the SelectedWindingSubType setter.
		/// </summary>
		private WindingImageHelpersBase m_oWindingImageHelper = new UndefinedWinding();
		private WindingDetails m_oHVWindingDetails = new WindingDetails(EWinding.Undefined);
		/// <summary>
		/// Widens the HV offset list and adds the rotation buttons to the layout.
		/// </summary>
		private bool m_bShowNonStandardOrientations;
		/// <summary>
		/// True only while the constructor checks the checkbox.
		/// </summary>
		private bool m_bInitializing = false;

		private System.ComponentModel.IContainer components = null;
		private Label lblWinding;
		private Label lblVectorOrientation;
		private Label lbl_Designators;
		private Label lblTypeValue;
		private StyledGrid grid_Vectors;
		private StyledGrid grid_NameplateImages;
		private Button btn_Cancel;
		private Button btn_OK;
		private Label lblWindingValue;
		private Label lblSubtype;
		private Label lblType;
		private StyledGrid grid_Subtype;
		private GroupBox grpBox_Header;
		private Label lbl_SelectDesignator;
		private RadioButton rb_Right;
		private RadioButton rb_Left;
		private GroupBox grpBox_TerminalDesignations;
		private RadioButton rb_Counterclockwise;
		private RadioButton rb_Clockwise;
		private Label lbl_SelectTerminalConfiguration;
		private CheckBox ckb_ShowNonStandardOrientations;

		public WindingConfigWizard(WindingDetails oWindingDetails, WindingDetails oHVWindingDetails)
		{
			// Must run first, because every later line uses controls it creates. It also attaches
			// the radio button and checkbox handlers.
			InitializeComponent();

			this.BackColor = StylePreferences.DefaultPanelBackColor;
			grid_Vectors.Properties.BackgroundColor = grid_Subtype.Properties.BackgroundColor
				= grid_NameplateImages.Properties.BackgroundColor
				= StylePreferences.DefaultPanelBackColor;

			// WindingType and Winding must be set before InitializeLiterals, which prints them
			// into the header.
			Winding = oWindingDetails.Winding;
			WindingType = oWindingDetails.WindingType;
			SelectedWindingSubType = oWindingDetails.WindingSubType;
			SelectedVector = oWindingDetails.IECVector;
			SelectedTerminalRotation = oWindingDetails.TerminalRotation;
			HVWindingDetails = oHVWindingDetails;

			InitializeLiterals();

			ckb_ShowNonStandardOrientations.Visible = false;
			// m_bShowNonStandardOrientations is still false here, so the HV list starts with
			// standard offsets only.
			if (Winding == EWinding.High)
			{
				// HV offsets depend on the non-standard flag. LV offsets do not, which is why only
				// the HV list is recomputed later.
				m_cAllowedOffsets = DetermineAllowedHVOffsets(HVWindingDetails, oWindingDetails);
			}
			else
			{
				m_cAllowedOffsets = DetermineAllowedLVOffsets(HVWindingDetails, oWindingDetails);
			}

			// Hide the first row and column
			grid_Vectors.HideRows[0] = grid_Vectors.HideCols[0] = true;
			grid_NameplateImages.HideRows[0] = grid_NameplateImages.HideCols[0] = true;
			grid_Subtype.HideRows[0] = grid_Subtype.HideCols[0] = true;

			// Initialize winding type radio buttons
			rb_Left.Checked = WindingType == EWindingType.Ungrounded || WindingType == EWindingType.LeftUngrounded;
			rb_Right.Checked = WindingType == EWindingType.RightUngrounded;
			// The Left/Right choice exists only for ungrounded windings.
			rb_Left.Visible = rb_Right.Visible = rb_Left.Checked || rb_Right.Checked;

			// Disable OK button
			btn_OK.Enabled = false;
			// Initialize terminal rotation radio button
			rb_Clockwise.Checked = true;

			// Hide all front buttons until user has selected a vector orientation
			SetGridVisibleState(grid_Subtype, false);
			SetGridVisibleState(grid_NameplateImages, false);

			// The grids' click events are wired only here. Preselection and single-column fills
			// call these handlers directly.
			grid_Subtype.CellClick += SubTypeCellClicked;
			grid_Vectors.CellClick += VectorCellClicked;
			grid_NameplateImages.CellClick += NameplateImageCellClicked;

			// Checking the box runs its handler, which rebuilds every grid through OnShown before
			// the form is shown. m_bInitializing keeps the debug message box quiet during that
			// replay. The checkbox is shown only when the incoming configuration is already
			// non-standard.
			if (IsNonStandardOrientation())
			{
				m_bInitializing = true;
				ckb_ShowNonStandardOrientations.Checked = true;
				ckb_ShowNonStandardOrientations.Visible = true;
				m_bInitializing = false;
			}
			else
			{
				ckb_ShowNonStandardOrientations.Checked = false;
			}
		}

		/// <summary>
		/// Builds the helper from both windings' details. The non-standard flag is not passed, so
		/// the LV list stays the same whatever the checkbox says.
		/// </summary>
		private List<int> DetermineAllowedLVOffsets(WindingDetails oHVWindingDetails, WindingDetails oLVWindingDetails)
		{
			var oTTRHelper = new LVTTRHelper(oHVWindingDetails, oLVWindingDetails);
			return oTTRHelper.AllowedLVOffsets();
		}

		/// <summary>
		/// Only this variant receives m_bShowNonStandardOrientations, so it must be called again
		/// after the flag changes.
		/// </summary>
		private List<int> DetermineAllowedHVOffsets(WindingDetails oHVWindingDetails, WindingDetails oLVWindingDetails)
		{
			var oTTRHelper = new LVTTRHelper(oHVWindingDetails, oLVWindingDetails);
			return oTTRHelper.AllowedHVOffsets(m_bShowNonStandardOrientations);
		}

		/// <summary>
		/// Preselection runs last so that replayed clicks can show the grids hidden just above.
		/// </summary>
		protected override void OnShown(System.EventArgs e)
		{
			base.OnShown(e);
			FillVectorOrientationView();

			// Set state for the subtype grid
			SetGridVisibleState(grid_Subtype, false);

			SetGridVisibleState(grid_NameplateImages, false);

			PreselectCellsIfAlreadyConfigured(m_oWindingDetails);
		}

		/// <summary>
		/// Replays the user's clicks in order (vector, subtype, then terminal image), because each
		/// click rebuilds the list the next grid is searched in. The parameter is the live
		/// m_oWindingDetails, and those clicks overwrite it, so the stored rotation and vector are
		/// copied first. Grid column = list index + 1 because column 0 is hidden.
		/// </summary>
		private void PreselectCellsIfAlreadyConfigured(WindingDetails oWindingDetails)
		{
			var terminalRotation = oWindingDetails.TerminalRotation;
			var vector = oWindingDetails.IECVector;


			// Preselect Vector
			if (oWindingDetails.IECVector != EIECVector.Undefined)
			{
				// Column 0 is hidden, so the first list entry sits in column 1.
				var windingVectorsColIndex = 1;
				// Matches on the baseline equivalent, because the stored vector may be one of
				// V4..V11 while the list holds the V0..V3 vector drawn on the same picture.
				var windingBaseLineVector = MapVectorToBaseLineEquivalent(oWindingDetails.IECVector);
				foreach (var oWindingVector in m_cEICVectors)
				{
					if (MapVectorToBaseLineEquivalent(oWindingVector) == windingBaseLineVector)
					{
						VectorCellClicked(grid_Vectors,
							new GridCellClickEventArgs(1, windingVectorsColIndex,
								new MouseEventArgs(MouseButtons.Left, 1, 1, windingVectorsColIndex, 0), false));
						// The click stored the list entry, so the exact stored vector is put back
						// here. The terminal search below compares against it.
						SelectedVector = vector;
						break;
					}

					windingVectorsColIndex++;
				}
			}

			// Preselect SubType
			if (oWindingDetails.WindingSubType != EWindingSubType.Undefined)
			{
				var windingSubTypeColIndex = 1;
				foreach (var oWindingSubType in m_cWindingSubType)
				{
					if (oWindingSubType == oWindingDetails.WindingSubType)
					{
						SubTypeCellClicked(grid_Subtype,
							new GridCellClickEventArgs(1, windingSubTypeColIndex,
								new MouseEventArgs(MouseButtons.Left, 1, 1, windingSubTypeColIndex, 0), false));
						break;
					}

					windingSubTypeColIndex++;
				}
			}

			// Preselect TerminalRotation and the Vector
			if (terminalRotation != ETerminalRotation.Undefined)
			{
				// Both buttons are set, because unchecking one does not check the other in code.
				// When the nameplate grid is visible, the rotation handler rebuilds
				// m_cTerminalVectors, so the search below uses the rotation just set.
				rb_Clockwise.Checked = (terminalRotation == ETerminalRotation.Clockwise);
				rb_Counterclockwise.Checked = (terminalRotation == ETerminalRotation.CounterClockwise);

				var terminalConfigurationColIndex = 1;
				foreach (var oTerminalSymbol in m_cTerminalVectors)
				{
					// oWindingDetails is the live object. After the restore above, its vector is
					// the exact stored one, so a match needs both that vector and the stored
					// rotation.
					if (oTerminalSymbol.IECVector == oWindingDetails.IECVector &&
						oTerminalSymbol.TerminalRotation == terminalRotation)
					{
						NameplateImageCellClicked(grid_NameplateImages,
							new GridCellClickEventArgs(1, terminalConfigurationColIndex,
								new MouseEventArgs(MouseButtons.Left, 1, 1, terminalConfigurationColIndex, 0),
								false));
						break;
					}
					terminalConfigurationColIndex++;
				}
			}
		}

		/// <summary>
		/// Folds V4..V11 onto the vector V0..V3 drawn on the same picture, four or eight clock hours
		/// back, e.g. V10 -&gt; V2.
		/// Any other value is returned unchanged.
		/// </summary>
		private EIECVector MapVectorToBaseLineEquivalent(EIECVector eIECVector)
		{
			switch (eIECVector)
			{
				case EIECVector.V4:
				case EIECVector.V8:
					return EIECVector.V0;
				case EIECVector.V5:
				case EIECVector.V9:
					return EIECVector.V1;
				case EIECVector.V6:
				case EIECVector.V10:
					return EIECVector.V2;
				case EIECVector.V7:
				case EIECVector.V11:
					return EIECVector.V3;
				default:
					return eIECVector;
			}
		}

		/// <summary>
		/// Overwrites the designer texts with localized strings. OnLayout then sizes the header and
		/// group box from the widths of these auto-sized labels.
		/// </summary>
		private void InitializeLiterals()
		{
			Text = SR.WindingConfigWizard_Title;
			lblWinding.Text = SR.WindingConfigWizard_WindingLabel;
			lblType.Text = SR.WindingConfigWizard_TypeLabel;

			rb_Left.Text = SR.WindingConfigWizard_LeftLabel;
			rb_Right.Text = SR.WindingConfigWizard_RightLabel;

			btn_OK.Text = CysaRo.LocalizedStrings.SR.BtnOK;
			btn_Cancel.Text = CysaRo.LocalizedStrings.SR.BtnCancel;

			lblVectorOrientation.Text = SR.WindingConfigWizard_VectorOrientation;
			lbl_SelectDesignator.Text = SR.WindingConfigWizard_SelectImage;

			// Reads WindingType, so the Ungrounded-to-LeftUngrounded mapping in the setter already
			// shows here.
			lblTypeValue.Text = Dta7DataModelLib.Localizer.EnumString(typeof(EWindingType), WindingType);
			lblWindingValue.Text = Dta7DataModelLib.Localizer.EnumString(typeof(EWinding), Winding);
			lbl_Designators.Text = SR.WindingConfigWizard_TerminalDesignators;
			lbl_SelectTerminalConfiguration.Text = SR.WindingConfigWizard_SelectTerminalConfiguration;
			rb_Clockwise.Text = SR.WindingConfigWizard_Clockwise;
			rb_Counterclockwise.Text = SR.WindingConfigWizard_Counterclockwise;
		}

		private void WindingConfigWizard_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Centres the controls horizontally on the form on every layout pass. For example, on a
		/// form 800 wide a 447-wide header gets Left = (800 - 447) / 2 = 176.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);

			// With the designer label sizes: 10 + 80 + 1 + 44 + 20 + 57 + 1 + 44 + 20 = 277. The
			// Left/Right buttons add 20 + 63 + 5 + 72 + 10 = 170, giving 447.
			int cWindingDetailsSectionWidth =
				10 + 
				lblWinding.Width + 1 + lblWindingValue.Width + 
				20 +
				lblType.Width + 1 + lblTypeValue.Width +
				20;

			// Before the form is shown this reads false, so the first passes leave out the
			// Left/Right width.
			if (rb_Left.Visible)
			{
				cWindingDetailsSectionWidth +=
					20 + rb_Left.Width +
					5 + rb_Right.Width +
					10;
			}

			grpBox_Header.Width = cWindingDetailsSectionWidth;
			grpBox_Header.Left = (this.Width - grpBox_Header.Width) / 2;

			// Header labels are children of grpBox_Header, so these positions are relative to the
			// box, not the form.
			lblWinding.Left = 10;
			lblWindingValue.Left = lblWinding.Right + 1;
			lblType.Left = lblWindingValue.Right + 20;
			lblTypeValue.Left = lblType.Right + 1;

			if (rb_Left.Visible)
			{
				rb_Left.Left = lblTypeValue.Right + 20;
				rb_Right.Left = rb_Left.Right + 10;
			}

			grid_Vectors.Left = (Width - grid_Vectors.Width) / 2;
			grid_Subtype.Left = (Width - grid_Subtype.Width) / 2;
			grid_NameplateImages.Left = (Width - grid_NameplateImages.Width) / 2;
			lblSubtype.Left = (Width - lblSubtype.Width) / 2;
			lblVectorOrientation.Left = (Width - lblVectorOrientation.Width) / 2;

			lbl_Designators.Left = (Width - lbl_Designators.Width) / 2;
			lbl_SelectDesignator.Left = (Width - lbl_SelectDesignator.Width) / 2;

			// Without non-standard orientations the box only fits the label: 10 + 178 + 10 = 198
			// with the designer width. The rotation buttons, left at their designer positions,
			// then fall outside it.
			int cGrpBoxSectionWidth = 10 + lbl_Designators.Width + 10;
			if (m_bShowNonStandardOrientations)
			{
				cGrpBoxSectionWidth += rb_Counterclockwise.Width + 10 + rb_Clockwise.Width + 10;
			}

			grpBox_TerminalDesignations.Width = cGrpBoxSectionWidth;
			grpBox_TerminalDesignations.Left = (Width - grpBox_TerminalDesignations.Width) / 2;

			// lbl_Designators lives inside grpBox_TerminalDesignations, so this box-relative value
			// replaces the form-centred one set above.
			lbl_Designators.Left = 10;
			if (m_bShowNonStandardOrientations)
			{
				rb_Clockwise.Left = lbl_Designators.Right + 10;
				rb_Counterclockwise.Left = rb_Clockwise.Right + 10;
			}

			// The prompt and the group box share one spot. SetGridVisibleState shows the prompt
			// only while the nameplate grid is hidden, and shows the box only while it is visible.
			lbl_SelectTerminalConfiguration.Top = grpBox_TerminalDesignations.Top;
			lbl_SelectTerminalConfiguration.Left = (Width - lbl_SelectTerminalConfiguration.Width) / 2;

			// The two buttons flank the centre with a 20-pixel gap: OK ends at Width / 2 - 10 and
			// Cancel starts at Width / 2 + 10.
			btn_OK.Left = Width / 2 - 10 - btn_OK.Width;
			btn_Cancel.Left = Width / 2 + 10;

			ckb_ShowNonStandardOrientations.Left = 5;
		}

		/// <summary>
		/// OK stays off until a terminal image is picked for this subtype.
		/// </summary>
		private void SubTypeCellClicked(object oGrid, GridCellClickEventArgs args)
		{
			// For example, a click in grid column 3 selects list entry 2.
			var colIndex = args.ColIndex - 1; // Zero based array index.

			// Clear the previous selection highlight and highlight the selected cell
			HighlightSelectedCell(grid_Subtype, 1, args.ColIndex);

			// Disable OK button
			btn_OK.Enabled = false;

			// Update winding info from selection
			SelectedWindingSubType = m_cWindingSubType[colIndex];
			// Uses the image helper that the setter on the previous line has just swapped in.
			FillNameplateImagesView();
		}

		/// <summary>
		/// The previous subtype is kept, so the nameplate grid refills at once if one is still set.
		/// </summary>
		private void VectorCellClicked(object oGrid, GridCellClickEventArgs args)
		{
			// Grid column minus one, because column 0 is hidden.
			var colIndex = args.ColIndex - 1; // Zero based array index

			// Clear the previous selection highlight and highlight the selected cell
			HighlightSelectedCell(grid_Vectors, 1, args.ColIndex);

			// Disable OK button
			btn_OK.Enabled = false;

			// Update OK button state and the selected vector
			SelectedVector = m_cEICVectors[colIndex];
			// Builds the subtype list from m_oWindingDetails with the new vector. When only one
			// subtype is listed it clicks that subtype, which also fills the nameplate grid.
			FillSubTypeView();

			SetGridVisibleState(grid_Subtype, true);

			// Fills again with the subtype kept from before or set by that auto-click. While the
			// subtype is Undefined this only hides the grid.
			FillNameplateImagesView();
		}

		/// <summary>
		/// OK is enabled only here, so confirming always requires a terminal image to be picked.
		/// </summary>
		private void NameplateImageCellClicked(object oGrid, GridCellClickEventArgs args)
		{
			var colIndex = args.ColIndex - 1; // Zero based array index

			// Clear the previous selection highlight and highlight the selected cell
			HighlightSelectedCell(grid_NameplateImages, 1, args.ColIndex);

			// Update OK button state and the selected terminal configuration
			SelectedVector = m_cTerminalVectors[colIndex].IECVector;
			SelectedTerminalRotation = m_cTerminalVectors[colIndex].TerminalRotation;

			var bDebug = false;
			// Searches the whole command line text, so the switch counts anywhere on it.
			if (System.Environment.CommandLine.Contains("-ShowWindingConfigSelection"))
			{
				bDebug = true;
			}

			// A debug summary appears only when the command line holds
			// -ShowWindingConfigSelection, and never during initialization.
			if (bDebug && !m_bInitializing)
			{
				MessageBox.Show(
					string.Format(
						"Winding: {0}\nWindingType: {1}\nWindingSubType: {2}\nVector: {3}\nRotation: {4}\nSymbol: {5}",
						Dta7DataModelLib.Localizer.EnumString(typeof(EWinding), Winding),
						Dta7DataModelLib.Localizer.EnumString(typeof(EWindingType), WindingType),
						Dta7DataModelLib.Localizer.EnumString(typeof(EWindingSubType), SelectedWindingSubType),
						SelectedVector.ToString(),
						SelectedTerminalRotation.ToString(),
						m_oWindingDetails.WindingLabel(SelectedVector))
				);
			}

			// Stays enabled until a vector click, subtype click, side change or rebuild disables
			// it again.
			btn_OK.Enabled = true;
		}

		/// <summary>
		/// rb_Right has no handler of its own. Checking it unchecks rb_Left, which raises this one,
		/// so this handles both buttons. Any change of side discards the vector and subtype
		/// choices.
		/// </summary>
		private void rb_Left_CheckedChanged(object sender, System.EventArgs e)
		{
			// The buttons are shown only for ungrounded windings, and they also read as not
			// visible before the form is shown, so changes made in the constructor stop here.
			if (!rb_Left.Visible)
			{
				return;
			}

			if (rb_Left.Checked)
			{
				WindingType = EWindingType.LeftUngrounded;
			}
			else if (rb_Right.Checked)
			{
				WindingType = EWindingType.RightUngrounded;
			}

			ClearSelectedCellHighlight(grid_NameplateImages, 1);
			ClearSelectedCellHighlight(grid_Vectors, 1);
			ClearSelectedCellHighlight(grid_Subtype, 1);
			// Clearing both forces FillNameplateImagesView to hide its grid until new choices are
			// made.
			SelectedVector = EIECVector.Undefined;
			SelectedWindingSubType = EWindingSubType.Undefined;
			btn_OK.Enabled = false;
			SetGridVisibleState(grid_Subtype, false);
			SetGridVisibleState(grid_NameplateImages, false);

			// The vector pictures depend on WindingType, so the new side changes which diagram is
			// drawn.
			FillVectorOrientationView();
		}

		private void FillVectorOrientationView()
		{
			// Vector images are drawn with the base diagram subtype for the winding type, not the
			// selected subtype.
			var eType = WindingImageHelpersBase.VectorDiagramByWindingType[WindingType];
			var oWindingImageHelper = WindingImageHelpersBase.WindingImageHelper[eType];

			// Filters the helper's orientations by the allowed offsets. The result sets both the
			// column count and the column-to-vector mapping.
			m_cEICVectors = oWindingImageHelper.VectorOrientations(m_cAllowedOffsets);

			// Set the number of columns to the number of vector orientations.
			grid_Vectors.ColCount = m_cEICVectors.Count;
			// Configure grid to display more than 1 row of images.
			grid_Vectors.SetBaseStyle(EGridBaseStyle.ColumnHeader2, GridRangeInfo.Row(1));
			// Row 1 holds the images and column 0 stays hidden, so rows and widths start at index
			// 1.
			grid_Vectors.SetRowHeight(1, 1, 124);
			grid_Vectors.SetColWidth(1, grid_Vectors.ColCount, 124);

			int offset_index = 0;
			// A separate details object keeps m_oWindingDetails untouched while drawing. The same
			// object is changed for each vector, and GetImage runs before the next change.
			var oWindingDetails = new WindingDetails(Winding);
			oWindingDetails.WindingSubType = eType;
			foreach (var vector in m_cEICVectors)
			{
				oWindingDetails.IECVector = vector;

				var oWindingImageHelper2 = new WindingConfigImage(oWindingDetails);
				Image img_vector = oWindingImageHelper2.GetImage();
				grid_Vectors.SetCellValue(1, offset_index + 1, img_vector);

				offset_index++;
			}

			// A single option is selected automatically, which cascades into the next grid.
			if (grid_Vectors.ColCount == 1)
			{
				VectorCellClicked(grid_Vectors, new GridCellClickEventArgs(1,1, new MouseEventArgs(MouseButtons.Left,1,1,1,0), false));
			}
		}

		private void FillSubTypeView()
		{
			m_cWindingSubType.Clear();
			// The list depends on the current winding, type and vector in m_oWindingDetails, so it
			// is rebuilt after each vector click.
			m_cWindingSubType = WindingImageHelpersBase.WindingSubTypes(m_oWindingDetails);

			// Set the number of columns to the number of vector orientations.
			grid_Subtype.ColCount = m_cWindingSubType.Count();
			// Configure grid to display more than 1 row of images.
			grid_Subtype.SetBaseStyle(EGridBaseStyle.ColumnHeader2, GridRangeInfo.Row(1));
			grid_Subtype.SetRowHeight(1, 1, 124);
			grid_Subtype.SetColWidth(1, grid_Subtype.ColCount, 124);

			var img_offset = 0;
			// Every subtype picture carries the chosen vector, so the pictures show that
			// orientation.
			var oWindingDetails = new WindingDetails(Winding);
			oWindingDetails.WindingType = WindingType;
			foreach (var iSubType in m_cWindingSubType)
			{
				oWindingDetails.WindingSubType = iSubType;
				oWindingDetails.IECVector = SelectedVector;

				var oWindingImageHelper = new WindingConfigImage(oWindingDetails);
				Image img_subtype = oWindingImageHelper.GetImage();

				// Show the image associated with the subtype.
				grid_Subtype.SetCellValue(1, img_offset + 1, img_subtype);
				// Row 2 holds the localized subtype name under each picture.
				grid_Subtype.SetCellValue(2, img_offset + 1, Dta7DataModelLib.Localizer.EnumString(typeof(EWindingSubType), iSubType));

				img_offset++;
			}

			if (grid_Subtype.ColCount == 1)
			{
				SubTypeCellClicked(grid_Subtype, new GridCellClickEventArgs(1,1, new MouseEventArgs(MouseButtons.Left,1,1,1,0), false));
			}
		}

		/// <summary>
		/// Hides the grid when either the subtype or the vector is undefined, so no images are
		/// built from partial data.
		/// </summary>
		private void FillNameplateImagesView()
		{
			// Check if a winding sub-type and vector are defined -if not, hide the images and return
			if (SelectedWindingSubType == EWindingSubType.Undefined || SelectedVector == EIECVector.Undefined)
			{
				SetGridVisibleState(grid_NameplateImages, false);
				return;
			}
			// Make the nameplate screen visible if subtype is defined
			SetGridVisibleState(grid_NameplateImages, true);

			// Get all terminal configurations and their vectors
			var selectedTerminalRotation = rb_Clockwise.Checked ? ETerminalRotation.Clockwise : ETerminalRotation.CounterClockwise;
			// Depends on the vector, the allowed offsets and the rotation. The column count below
			// follows this list, keeping the click indices in step.
			m_cTerminalVectors = m_oWindingImageHelper.NamplateImageVectorsAndRotations(SelectedVector, m_cAllowedOffsets, selectedTerminalRotation);

			grid_NameplateImages.HideRows[0] = grid_NameplateImages.HideCols[0] = true;
			grid_NameplateImages.ColCount = m_cTerminalVectors.Count;

			grid_NameplateImages.SetBaseStyle(EGridBaseStyle.ColumnHeader2, GridRangeInfo.Row(1));
			grid_NameplateImages.SetRowHeight(1, 1, 124);
			grid_NameplateImages.SetColWidth(1, grid_NameplateImages.ColCount, 124);

			for (int index = 0; index < m_cTerminalVectors.Count(); index++)
			{
				int gridIndex = index + 1;
				var oWindingDetails = new WindingDetails(Winding);
				oWindingDetails.WindingType = WindingType;
				oWindingDetails.WindingSubType = SelectedWindingSubType;
				oWindingDetails.IECVector = m_cTerminalVectors[index].IECVector;
				oWindingDetails.TerminalRotation = m_cTerminalVectors[index].TerminalRotation;
				var oWindingImageHelper = new WindingConfigImage(oWindingDetails);

				var img_Terminal = oWindingImageHelper.GetImage();
				// Clears any highlight left on this column from the previous fill.
				grid_NameplateImages[1, gridIndex].Borders.All = new GridBorder(GridBorderStyle.NotSet);

				grid_NameplateImages.SetCellValue(1, gridIndex, img_Terminal);
				// The caption is computed against the HV winding's vector.
				grid_NameplateImages.SetCellValue(2, gridIndex, oWindingDetails.WindingLabel(HVWindingDetails.IECVector));

				// Each image cell carries the QA_Info of the details it was drawn from.
				grid_NameplateImages[1, gridIndex].Tag = oWindingDetails.QA_Info();
			}

			// A single image is picked automatically, which enables OK without a click.
			if (grid_NameplateImages.ColCount == 1)
			{
				NameplateImageCellClicked(grid_NameplateImages, new GridCellClickEventArgs(1,1, new MouseEventArgs(MouseButtons.Left,1,1,1,0), false));
			}
		}
		// Resets the borders of all cells in the given row
		private void ClearSelectedCellHighlight(StyledGrid oGrid, int iRowIdx)
		{
			// Starts at 1 because column 0 is hidden, and covers every current column.
			for (int iColIdx = 1; iColIdx <= oGrid.ColCount; iColIdx++)
			{
				oGrid[iRowIdx, iColIdx].Borders.All = new GridBorder(GridBorderStyle.NotSet);
			}
		}

		// Highlights a cell to give the user visual confirmation that he has selected that vector/image
		private void HighlightSelectedCell(StyledGrid oGrid, int iRowIdx, int iColIdx)
		{
			ClearSelectedCellHighlight(oGrid, iRowIdx);
			// Clearing first leaves exactly one highlighted cell in the row.
			oGrid[iRowIdx, iColIdx].Borders.All = new GridBorder(
			   GridBorderStyle.Standard,
			   Color.DarkRed,
			   GridBorderWeight.ExtraExtraThick);
		}

		// Configure visual state and literals for a grid
		// This is a helper method to avoid having
		//  A) to explicitly spell out all literals again after the Editor has added its new-line feeds and empty rows
		//  B) duplicating logic for each control
		private void SetGridVisibleState(StyledGrid oGrid, bool bState)
		{
			// The dependent controls below are recomputed from the current Visible state of both
			// grids, whichever grid was passed in.
			oGrid.Visible = bState;

			if (oGrid == grid_Subtype)
			{
				// The label doubles as a prompt: red text asking for a vector while the grid is
				// hidden, a blue caption once it is shown.
				lblSubtype.Text = bState
					? SR.WindingConfigWizard_TerminalConfigurationLabel
					: SR.WindingConfigWizard_SelectVectorOrientation;
				lblSubtype.ForeColor = bState ? Color.DarkBlue : Color.Red;
			}else if (oGrid == grid_NameplateImages)
			{
				lbl_SelectDesignator.Visible = bState;

			}

			grpBox_TerminalDesignations.Visible = grid_NameplateImages.Visible;
			lbl_SelectTerminalConfiguration.Visible =
				grid_Subtype.Visible && !grid_NameplateImages.Visible;
		}

		private void rb_Clockwise_CheckedChanged(object sender, System.EventArgs e)
		{
			// The grid is visible only when a subtype and a vector are defined, so a rotation
			// change before that only flips the buttons.
			if (grid_NameplateImages.Visible)
			{
				FillNameplateImagesView();
			}
		}

		/// <summary>
		/// The flag feeds the HV offset list and the layout of the rotation buttons.
		/// </summary>
		private void ckb_ShowNonStandardOrientations_CheckedChanged(object sender, System.EventArgs e)
		{
			// Don't allow deselection of the 'Show non-standard orientations' checkbox if the user has selected a
			// non-standard terminal rotation or a non-standard vector.
			if (m_bShowNonStandardOrientations && IsNonStandardOrientation())
			{
 				if (!ckb_ShowNonStandardOrientations.Checked)
				{
					ckb_ShowNonStandardOrientations.Checked = true;
				}

				return;
			}

			// The flag is set before recomputing, because DetermineAllowedHVOffsets reads it.
			m_bShowNonStandardOrientations = ckb_ShowNonStandardOrientations.Checked;

			// LV windings keep their offset list, so the checkbox only reshapes the HV lists and
			// the layout.
			if (Winding == EWinding.High)
			{
				m_cAllowedOffsets = DetermineAllowedHVOffsets(HVWindingDetails, HVWindingDetails);
			}

			// OnShown is reused to rebuild all grids from scratch with the new offsets.
			OnShown(new System.EventArgs());
		}

		/// <summary>
		/// Counterclockwise rotation is non-standard for every winding, and for HV any defined
		/// vector other than V0 is too. Undefined counts as standard.
		/// </summary>
		private bool IsNonStandardOrientation()
		{
			// Counterclockwise terminal rotation is a non-standard orientation. 
			if (SelectedTerminalRotation == ETerminalRotation.CounterClockwise)
			{
				return true;
			}

			// Any vector other than the V0 vector is a non-standard orientation for HV winding connections.
			if ((Winding == EWinding.High) && 
			    SelectedVector != EIECVector.Undefined && 
			    SelectedVector != EIECVector.V0)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Disposes the components container when disposing. The base Form disposes the child
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates, sizes and places the controls and attaches the Load, rb_Left, rb_Clockwise and
		/// checkbox handlers. The label texts set here are replaced by InitializeLiterals, and
		/// OnLayout overrides the horizontal positions.
		/// </summary>
		private void InitializeComponent()
		{
			GridRangeStyle gridRangeStyle1 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle2 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle3 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle4 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle5 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle6 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle7 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle8 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle9 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle10 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle11 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle12 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle13 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle14 = new GridRangeStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindingConfigWizard));
			this.lblWinding = new Label();
			this.lblVectorOrientation = new Label();
			this.lbl_Designators = new Label();
			this.lblTypeValue = new Label();
			this.btn_OK = new Button();
			this.btn_Cancel = new Button();
			this.grid_NameplateImages = new StyledGrid();
			this.grid_Vectors = new StyledGrid();
			this.lblType = new Label();
			this.lblSubtype = new Label();
			this.lblWindingValue = new Label();
			this.grid_Subtype = new StyledGrid();
			this.grpBox_Header = new GroupBox();
			this.rb_Right = new RadioButton();
			this.rb_Left = new RadioButton();
			this.lbl_SelectDesignator = new Label();
			this.grpBox_TerminalDesignations = new GroupBox();
			this.rb_Counterclockwise = new RadioButton();
			this.rb_Clockwise = new RadioButton();
			this.lbl_SelectTerminalConfiguration = new Label();
			this.ckb_ShowNonStandardOrientations = new CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.grid_NameplateImages)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grid_Vectors)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grid_Subtype)).BeginInit();
			this.grpBox_Header.SuspendLayout();
			this.grpBox_TerminalDesignations.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblWinding
			// 
			this.lblWinding.AutoSize = true;
			this.lblWinding.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblWinding.ForeColor = Color.DarkBlue;
			this.lblWinding.Location = new Point(27, 10);
			this.lblWinding.Name = "lblWinding";
			this.lblWinding.Size = new Size(80, 16);
			this.lblWinding.TabIndex = 1;
			this.lblWinding.Text = "$Winding:";
			this.lblWinding.UseMnemonic = false;
			// 
			// lblVectorOrientation
			// 
			this.lblVectorOrientation.AutoSize = true;
			this.lblVectorOrientation.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblVectorOrientation.ForeColor = Color.DarkBlue;
			this.lblVectorOrientation.Location = new Point(343, 40);
			this.lblVectorOrientation.Name = "lblVectorOrientation";
			this.lblVectorOrientation.Size = new Size(159, 16);
			this.lblVectorOrientation.TabIndex = 6;
			this.lblVectorOrientation.Text = "$Vector Orientations";
			this.lblVectorOrientation.UseMnemonic = false;
			// 
			// lbl_Designators
			// 
			this.lbl_Designators.AutoSize = true;
			this.lbl_Designators.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Designators.ForeColor = Color.DarkBlue;
			this.lbl_Designators.Location = new Point(34, 13);
			this.lbl_Designators.Name = "lbl_Designators";
			this.lbl_Designators.Size = new Size(178, 16);
			this.lbl_Designators.TabIndex = 7;
			this.lbl_Designators.Text = "$Terminal Designations";
			this.lbl_Designators.UseMnemonic = false;
			// 
			// lblTypeValue
			// 
			this.lblTypeValue.AutoSize = true;
			this.lblTypeValue.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblTypeValue.ForeColor = Color.DarkBlue;
			this.lblTypeValue.Location = new Point(289, 10);
			this.lblTypeValue.Name = "lblTypeValue";
			this.lblTypeValue.Size = new Size(44, 16);
			this.lblTypeValue.TabIndex = 9;
			this.lblTypeValue.Text = "xxxx";
			// 
			// btn_OK
			// 
			this.btn_OK.BackColor = Color.FromArgb(212, 228, 250);
			this.btn_OK.DialogResult = DialogResult.OK;
			this.btn_OK.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.btn_OK.ForeColor = Color.DarkBlue;
			this.btn_OK.Location = new Point(290, 642);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new Size(92, 33);
			this.btn_OK.TabIndex = 13;
			this.btn_OK.Text = "$OK";
			this.btn_OK.UseVisualStyleBackColor = false;
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.BackColor = Color.FromArgb(212, 228, 250);
			this.btn_Cancel.DialogResult = DialogResult.Cancel;
			this.btn_Cancel.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.btn_Cancel.ForeColor = Color.DarkBlue;
			this.btn_Cancel.Location = new Point(431, 642);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new Size(92, 33);
			this.btn_Cancel.TabIndex = 14;
			this.btn_Cancel.Text = "$Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = false;
			// 
			// grid_NameplateImages
			// 
			this.grid_NameplateImages.ActivateCurrentCellBehavior = GridCellActivateAction.DblClickOnCell;
			this.grid_NameplateImages.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.Disabled;
			this.grid_NameplateImages.ColCount = 6;
			this.grid_NameplateImages.ColWidthEntries.AddRange(new GridColWidth[] {
				new GridColWidth(0, 35),
				new GridColWidth(1, 124),
				new GridColWidth(2, 124),
				new GridColWidth(3, 124),
				new GridColWidth(4, 124),
				new GridColWidth(5, 124),
				new GridColWidth(6, 124)});
			this.grid_NameplateImages.DefaultColWidth = 100;
			this.grid_NameplateImages.DefaultRowHeight = 118;
			this.grid_NameplateImages.ForceGridToExactSize = false;
			this.grid_NameplateImages.ForceVerticalFitToParent = false;
			this.grid_NameplateImages.ForeColor = SystemColors.ControlText;
			this.grid_NameplateImages.GridOfficeScrollBars = OfficeScrollBars.Office2010;
			this.grid_NameplateImages.HighlightFrozenLine = false;
			this.grid_NameplateImages.HMargin = 10;
			this.grid_NameplateImages.HorizontalThumbTrack = true;
			this.grid_NameplateImages.HScrollBehavior = GridScrollbarMode.Disabled;
			this.grid_NameplateImages.HScrollPixel = true;
			this.grid_NameplateImages.Location = new Point(12, 446);
			this.grid_NameplateImages.MaxRows = -1;
			this.grid_NameplateImages.MetroScrollBars = true;
			this.grid_NameplateImages.Name = "grid_NameplateImages";
			this.grid_NameplateImages.Properties.BackgroundColor = Color.FromArgb(255, 240, 225);
			this.grid_NameplateImages.Properties.MarkColHeader = false;
			this.grid_NameplateImages.Properties.MarkRowHeader = false;
			gridRangeStyle1.Range = GridRangeInfo.Cell(1, 1);
			gridRangeStyle1.StyleInfo.BaseStyle = "Image";
			gridRangeStyle2.Range = GridRangeInfo.Row(2);
			gridRangeStyle2.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle2.StyleInfo.Text = "YN3";
			gridRangeStyle3.Range = GridRangeInfo.Cell(2, 1);
			gridRangeStyle3.StyleInfo.Text = "$YN3";
			gridRangeStyle4.Range = GridRangeInfo.Cell(2, 2);
			gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle4.StyleInfo.ImageSizeMode = GridImageSizeMode.Normal;
			gridRangeStyle4.StyleInfo.Interior = new BrushInfo(GradientStyle.Vertical, Color.FromArgb(203, 199, 184), Color.FromArgb(238, 234, 216));
			gridRangeStyle4.StyleInfo.Text = "$YN3";
			gridRangeStyle5.Range = GridRangeInfo.Cell(2, 3);
			gridRangeStyle5.StyleInfo.Text = "$YN3";
			gridRangeStyle6.Range = GridRangeInfo.Cell(2, 4);
			gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle6.StyleInfo.CellType = "Static";
			gridRangeStyle6.StyleInfo.ImageSizeMode = GridImageSizeMode.Normal;
			gridRangeStyle6.StyleInfo.Interior = new BrushInfo(GradientStyle.Vertical, Color.FromArgb(203, 199, 184), Color.FromArgb(238, 234, 216));
			gridRangeStyle6.StyleInfo.Text = "$YN3";
			gridRangeStyle7.Range = GridRangeInfo.Cell(2, 5);
			gridRangeStyle7.StyleInfo.Text = "$YN3";
			gridRangeStyle8.Range = GridRangeInfo.Cell(2, 6);
			gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle8.StyleInfo.CellType = "Static";
			gridRangeStyle8.StyleInfo.ImageSizeMode = GridImageSizeMode.Normal;
			gridRangeStyle8.StyleInfo.Interior = new BrushInfo(GradientStyle.Vertical, Color.FromArgb(203, 199, 184), Color.FromArgb(238, 234, 216));
			gridRangeStyle8.StyleInfo.Text = "$YN3";
			this.grid_NameplateImages.RangeStyles.AddRange(new GridRangeStyle[] {
				gridRangeStyle1,
				gridRangeStyle2,
				gridRangeStyle3,
				gridRangeStyle4,
				gridRangeStyle5,
				gridRangeStyle6,
				gridRangeStyle7,
				gridRangeStyle8});
			this.grid_NameplateImages.ResizeColsBehavior = GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.OutlineHeaders | GridResizeCellsBehavior.IgnoreHeaders | GridResizeCellsBehavior.AllowDragOutside | GridResizeCellsBehavior.OnlyHeaders;
			this.grid_NameplateImages.RightToLeft = RightToLeft.No;
			this.grid_NameplateImages.RowCount = 2;
			this.grid_NameplateImages.RowHeightEntries.AddRange(new GridRowHeight[] {
				new GridRowHeight(0, 5),
				new GridRowHeight(1, 120),
				new GridRowHeight(2, 24)});
			this.grid_NameplateImages.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
			this.grid_NameplateImages.Size = new Size(758, 151);
			this.grid_NameplateImages.SizeGripStyle = SizeGripStyle.Hide;
			this.grid_NameplateImages.SizingParent = this;
			this.grid_NameplateImages.SmartSizeBox = false;
			this.grid_NameplateImages.TabIndex = 12;
			this.grid_NameplateImages.ThemesEnabled = true;
			this.grid_NameplateImages.UseNewLayoutApproach = false;
			this.grid_NameplateImages.UseRightToLeftCompatibleTextBox = true;
			this.grid_NameplateImages.VerticalThumbTrack = true;
			this.grid_NameplateImages.VMargin = 10;
			this.grid_NameplateImages.VScrollBehavior = GridScrollbarMode.Disabled;
			this.grid_NameplateImages.VScrollPixel = true;
			this.grid_NameplateImages.WatermarkString = null;
			this.grid_NameplateImages.WrapByColumns = false;
			// 
			// grid_Vectors
			// 
			this.grid_Vectors.ActivateCurrentCellBehavior = GridCellActivateAction.DblClickOnCell;
			this.grid_Vectors.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.Disabled;
			this.grid_Vectors.ColCount = 4;
			this.grid_Vectors.ColWidthEntries.AddRange(new GridColWidth[] {
				new GridColWidth(0, 25),
				new GridColWidth(1, 120),
				new GridColWidth(2, 120),
				new GridColWidth(3, 120),
				new GridColWidth(4, 120)});
			this.grid_Vectors.DefaultColWidth = 100;
			this.grid_Vectors.DefaultRowHeight = 118;
			this.grid_Vectors.ForceGridToExactSize = false;
			this.grid_Vectors.ForceVerticalFitToParent = false;
			this.grid_Vectors.ForeColor = SystemColors.ControlText;
			this.grid_Vectors.HighlightFrozenLine = false;
			this.grid_Vectors.HMargin = 10;
			this.grid_Vectors.HorizontalThumbTrack = true;
			this.grid_Vectors.HScrollBehavior = GridScrollbarMode.Disabled;
			this.grid_Vectors.HScrollPixel = true;
			this.grid_Vectors.Location = new Point(155, 60);
			this.grid_Vectors.MaxRows = -1;
			this.grid_Vectors.Name = "grid_Vectors";
			this.grid_Vectors.Properties.BackgroundColor = Color.FromArgb(255, 240, 225);
			this.grid_Vectors.Properties.MarkColHeader = false;
			this.grid_Vectors.Properties.MarkRowHeader = false;
			gridRangeStyle9.Range = GridRangeInfo.Cell(1, 1);
			gridRangeStyle9.StyleInfo.BaseStyle = "Image";
			this.grid_Vectors.RangeStyles.AddRange(new GridRangeStyle[] {
				gridRangeStyle9});
			this.grid_Vectors.ResizeColsBehavior = GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.OutlineHeaders | GridResizeCellsBehavior.IgnoreHeaders | GridResizeCellsBehavior.AllowDragOutside | GridResizeCellsBehavior.OnlyHeaders;
			this.grid_Vectors.RightToLeft = RightToLeft.No;
			this.grid_Vectors.RowCount = 1;
			this.grid_Vectors.RowHeightEntries.AddRange(new GridRowHeight[] {
				new GridRowHeight(0, 5),
				new GridRowHeight(1, 120)});
			this.grid_Vectors.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
			this.grid_Vectors.Size = new Size(518, 128);
			this.grid_Vectors.SizingParent = this;
			this.grid_Vectors.SmartSizeBox = false;
			this.grid_Vectors.TabIndex = 11;
			this.grid_Vectors.ThemesEnabled = true;
			this.grid_Vectors.UseNewLayoutApproach = false;
			this.grid_Vectors.UseRightToLeftCompatibleTextBox = true;
			this.grid_Vectors.VerticalThumbTrack = true;
			this.grid_Vectors.VMargin = 10;
			this.grid_Vectors.VScrollBehavior = GridScrollbarMode.Disabled;
			this.grid_Vectors.VScrollPixel = true;
			this.grid_Vectors.WatermarkString = null;
			this.grid_Vectors.WrapByColumns = false;
			// 
			// lblType
			// 
			this.lblType.AutoSize = true;
			this.lblType.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblType.ForeColor = Color.DarkBlue;
			this.lblType.Location = new Point(229, 10);
			this.lblType.Name = "lblType";
			this.lblType.Size = new Size(57, 16);
			this.lblType.TabIndex = 17;
			this.lblType.Text = "$Type:";
			this.lblType.UseMnemonic = false;
			// 
			// lblSubtype
			// 
			this.lblSubtype.AutoSize = true;
			this.lblSubtype.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblSubtype.ForeColor = Color.DarkBlue;
			this.lblSubtype.Location = new Point(378, 207);
			this.lblSubtype.Name = "lblSubtype";
			this.lblSubtype.Size = new Size(85, 16);
			this.lblSubtype.TabIndex = 18;
			this.lblSubtype.Text = "$Subtypes";
			this.lblSubtype.UseMnemonic = false;
			// 
			// lblWindingValue
			// 
			this.lblWindingValue.AutoSize = true;
			this.lblWindingValue.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblWindingValue.ForeColor = Color.DarkBlue;
			this.lblWindingValue.Location = new Point(112, 10);
			this.lblWindingValue.Name = "lblWindingValue";
			this.lblWindingValue.Size = new Size(44, 16);
			this.lblWindingValue.TabIndex = 19;
			this.lblWindingValue.Text = "xxxx";
			// 
			// grid_Subtype
			// 
			this.grid_Subtype.ActivateCurrentCellBehavior = GridCellActivateAction.DblClickOnCell;
			this.grid_Subtype.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.Disabled;
			this.grid_Subtype.ColCount = 4;
			this.grid_Subtype.ColWidthEntries.AddRange(new GridColWidth[] {
				new GridColWidth(0, 35),
				new GridColWidth(1, 122),
				new GridColWidth(2, 120),
				new GridColWidth(3, 120),
				new GridColWidth(4, 120)});
			this.grid_Subtype.DefaultColWidth = 100;
			this.grid_Subtype.DefaultRowHeight = 118;
			this.grid_Subtype.ForceGridToExactSize = false;
			this.grid_Subtype.ForceVerticalFitToParent = false;
			this.grid_Subtype.ForeColor = SystemColors.ControlText;
			this.grid_Subtype.HighlightFrozenLine = false;
			this.grid_Subtype.HMargin = 10;
			this.grid_Subtype.HorizontalThumbTrack = true;
			this.grid_Subtype.HScrollBehavior = GridScrollbarMode.Disabled;
			this.grid_Subtype.HScrollPixel = true;
			this.grid_Subtype.Location = new Point(155, 227);
			this.grid_Subtype.MaxRows = -1;
			this.grid_Subtype.Name = "grid_Subtype";
			this.grid_Subtype.Properties.BackgroundColor = Color.FromArgb(255, 240, 225);
			this.grid_Subtype.Properties.MarkColHeader = false;
			this.grid_Subtype.Properties.MarkRowHeader = false;
			gridRangeStyle10.Range = GridRangeInfo.Cell(1, 1);
			gridRangeStyle10.StyleInfo.BaseStyle = "Image";
			gridRangeStyle11.Range = GridRangeInfo.Cell(2, 1);
			gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle11.StyleInfo.Text = "Standard";
			gridRangeStyle12.Range = GridRangeInfo.Cell(2, 2);
			gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle12.StyleInfo.Text = "Separable";
			gridRangeStyle13.Range = GridRangeInfo.Cell(2, 3);
			gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle13.StyleInfo.Text = "One Corner Accessible";
			gridRangeStyle14.Range = GridRangeInfo.Cell(2, 4);
			gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle14.StyleInfo.Text = "Inaccessible, Internally Grounded";
			this.grid_Subtype.RangeStyles.AddRange(new GridRangeStyle[] {
				gridRangeStyle10,
				gridRangeStyle11,
				gridRangeStyle12,
				gridRangeStyle13,
				gridRangeStyle14});
			this.grid_Subtype.ResizeColsBehavior = GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.OutlineHeaders | GridResizeCellsBehavior.IgnoreHeaders | GridResizeCellsBehavior.AllowDragOutside | GridResizeCellsBehavior.OnlyHeaders;
			this.grid_Subtype.RightToLeft = RightToLeft.No;
			this.grid_Subtype.RowCount = 2;
			this.grid_Subtype.RowHeightEntries.AddRange(new GridRowHeight[] {
				new GridRowHeight(0, 5),
				new GridRowHeight(1, 120),
				new GridRowHeight(2, 35)});
			this.grid_Subtype.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
			this.grid_Subtype.Size = new Size(518, 161);
			this.grid_Subtype.SizingParent = this;
			this.grid_Subtype.SmartSizeBox = false;
			this.grid_Subtype.TabIndex = 20;
			this.grid_Subtype.ThemesEnabled = true;
			this.grid_Subtype.UseNewLayoutApproach = false;
			this.grid_Subtype.UseRightToLeftCompatibleTextBox = true;
			this.grid_Subtype.VerticalThumbTrack = true;
			this.grid_Subtype.VMargin = 10;
			this.grid_Subtype.VScrollBehavior = GridScrollbarMode.Disabled;
			this.grid_Subtype.VScrollPixel = true;
			this.grid_Subtype.WatermarkString = null;
			this.grid_Subtype.WrapByColumns = false;
			// 
			// grpBox_Header
			// 
			this.grpBox_Header.Controls.Add(this.rb_Right);
			this.grpBox_Header.Controls.Add(this.rb_Left);
			this.grpBox_Header.Controls.Add(this.lblWindingValue);
			this.grpBox_Header.Controls.Add(this.lblType);
			this.grpBox_Header.Controls.Add(this.lblTypeValue);
			this.grpBox_Header.Controls.Add(this.lblWinding);
			this.grpBox_Header.Location = new Point(125, 0);
			this.grpBox_Header.Name = "grpBox_Header";
			this.grpBox_Header.Size = new Size(562, 37);
			this.grpBox_Header.TabIndex = 21;
			this.grpBox_Header.TabStop = false;
			// 
			// rb_Right
			// 
			this.rb_Right.AutoSize = true;
			this.rb_Right.Font = new Font("Verdana", 9.75F, FontStyle.Bold);
			this.rb_Right.ForeColor = Color.DarkBlue;
			this.rb_Right.Location = new Point(457, 10);
			this.rb_Right.Name = "rb_Right";
			this.rb_Right.Size = new Size(72, 20);
			this.rb_Right.TabIndex = 21;
			this.rb_Right.TabStop = true;
			this.rb_Right.Text = "$Right";
			this.rb_Right.UseVisualStyleBackColor = true;
			// 
			// rb_Left
			// 
			this.rb_Left.AutoSize = true;
			this.rb_Left.Font = new Font("Verdana", 9.75F, FontStyle.Bold);
			this.rb_Left.ForeColor = Color.DarkBlue;
			this.rb_Left.Location = new Point(374, 10);
			this.rb_Left.Name = "rb_Left";
			this.rb_Left.Size = new Size(63, 20);
			this.rb_Left.TabIndex = 20;
			this.rb_Left.TabStop = true;
			this.rb_Left.Text = "$Left";
			this.rb_Left.UseVisualStyleBackColor = true;
			this.rb_Left.CheckedChanged += new System.EventHandler(this.rb_Left_CheckedChanged);
			// 
			// lbl_SelectDesignator
			// 
			this.lbl_SelectDesignator.AutoSize = true;
			this.lbl_SelectDesignator.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbl_SelectDesignator.ForeColor = Color.Red;
			this.lbl_SelectDesignator.Location = new Point(301, 616);
			this.lbl_SelectDesignator.Name = "lbl_SelectDesignator";
			this.lbl_SelectDesignator.Size = new Size(232, 16);
			this.lbl_SelectDesignator.TabIndex = 22;
			this.lbl_SelectDesignator.Text = "$Select a Terminal Designation";
			this.lbl_SelectDesignator.UseMnemonic = false;
			// 
			// grpBox_TerminalDesignations
			// 
			this.grpBox_TerminalDesignations.Controls.Add(this.rb_Counterclockwise);
			this.grpBox_TerminalDesignations.Controls.Add(this.rb_Clockwise);
			this.grpBox_TerminalDesignations.Controls.Add(this.lbl_Designators);
			this.grpBox_TerminalDesignations.Location = new Point(115, 399);
			this.grpBox_TerminalDesignations.Name = "grpBox_TerminalDesignations";
			this.grpBox_TerminalDesignations.Size = new Size(638, 37);
			this.grpBox_TerminalDesignations.TabIndex = 23;
			this.grpBox_TerminalDesignations.TabStop = false;
			// 
			// rb_Counterclockwise
			// 
			this.rb_Counterclockwise.AutoSize = true;
			this.rb_Counterclockwise.Font = new Font("Verdana", 9.75F, FontStyle.Bold);
			this.rb_Counterclockwise.ForeColor = Color.DarkBlue;
			this.rb_Counterclockwise.Location = new Point(437, 11);
			this.rb_Counterclockwise.Name = "rb_Counterclockwise";
			this.rb_Counterclockwise.Size = new Size(163, 20);
			this.rb_Counterclockwise.TabIndex = 23;
			this.rb_Counterclockwise.TabStop = true;
			this.rb_Counterclockwise.Text = "$Counterclockwise";
			this.rb_Counterclockwise.UseVisualStyleBackColor = true;
			// 
			// rb_Clockwise
			// 
			this.rb_Clockwise.AutoSize = true;
			this.rb_Clockwise.Font = new Font("Verdana", 9.75F, FontStyle.Bold);
			this.rb_Clockwise.ForeColor = Color.DarkBlue;
			this.rb_Clockwise.Location = new Point(271, 11);
			this.rb_Clockwise.Name = "rb_Clockwise";
			this.rb_Clockwise.Size = new Size(107, 20);
			this.rb_Clockwise.TabIndex = 22;
			this.rb_Clockwise.TabStop = true;
			this.rb_Clockwise.Text = "$Clockwise";
			this.rb_Clockwise.UseVisualStyleBackColor = true;
			this.rb_Clockwise.CheckedChanged += new System.EventHandler(this.rb_Clockwise_CheckedChanged);
			// 
			// lbl_SelectTerminalConfiguration
			// 
			this.lbl_SelectTerminalConfiguration.AutoSize = true;
			this.lbl_SelectTerminalConfiguration.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbl_SelectTerminalConfiguration.ForeColor = Color.Red;
			this.lbl_SelectTerminalConfiguration.Location = new Point(315, 391);
			this.lbl_SelectTerminalConfiguration.Name = "lbl_SelectTerminalConfiguration";
			this.lbl_SelectTerminalConfiguration.Size = new Size(231, 16);
			this.lbl_SelectTerminalConfiguration.TabIndex = 24;
			this.lbl_SelectTerminalConfiguration.Text = "$Select Terminal Configuration";
			this.lbl_SelectTerminalConfiguration.UseMnemonic = false;
			// 
			// ckb_ShowNonStandardOrientations
			// 
			this.ckb_ShowNonStandardOrientations.AutoSize = true;
			this.ckb_ShowNonStandardOrientations.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.ckb_ShowNonStandardOrientations.ForeColor = Color.DarkBlue;
			this.ckb_ShowNonStandardOrientations.Location = new Point(12, 651);
			this.ckb_ShowNonStandardOrientations.Name = "ckb_ShowNonStandardOrientations";
			this.ckb_ShowNonStandardOrientations.Size = new Size(238, 17);
			this.ckb_ShowNonStandardOrientations.TabIndex = 25;
			this.ckb_ShowNonStandardOrientations.Text = "Show Non-Standard Orientations";
			this.ckb_ShowNonStandardOrientations.UseVisualStyleBackColor = true;
			this.ckb_ShowNonStandardOrientations.CheckedChanged += new System.EventHandler(this.ckb_ShowNonStandardOrientations_CheckedChanged);
			// 
			// WindingConfigWizard
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = Color.FromArgb(255, 240, 225);
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new Size(812, 679);
			this.Controls.Add(this.ckb_ShowNonStandardOrientations);
			this.Controls.Add(this.lbl_SelectTerminalConfiguration);
			this.Controls.Add(this.grpBox_TerminalDesignations);
			this.Controls.Add(this.lbl_SelectDesignator);
			this.Controls.Add(this.grpBox_Header);
			this.Controls.Add(this.grid_Subtype);
			this.Controls.Add(this.lblSubtype);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.grid_NameplateImages);
			this.Controls.Add(this.grid_Vectors);
			this.Controls.Add(this.lblVectorOrientation);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WindingConfigWizard";
			this.Text = "$Winding Connection Selector";
			this.Load += new System.EventHandler(this.WindingConfigWizard_Load);
			((System.ComponentModel.ISupportInitialize)(this.grid_NameplateImages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grid_Vectors)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grid_Subtype)).EndInit();
			this.grpBox_Header.ResumeLayout(false);
			this.grpBox_Header.PerformLayout();
			this.grpBox_TerminalDesignations.ResumeLayout(false);
			this.grpBox_TerminalDesignations.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
