/*
 * Shows a coupling capacitor's nameplate in one bound grid and writes the user's edits back to the
 * nameplate and the session. InitializeComponent builds the grid's shape in the constructor.
 * OnLoad then hides the header row, header column and banner, sets the localized labels and fills
 * the manufacturer list. ResyncGridToModel binds each value cell to a nameplate or session
 * property. Every edit comes back through CellChanged, which may add a company, division or
 * location to its list, clear the type, check the year, or, after a Yes/No prompt, rebuild the
 * tests for a new capacitor arrangement. ResetTests and the bindings both read m_oModel, which
 * ResyncToModel fetches again before each resync.
 */
using System;
using System.Collections.Specialized;

using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.util;
using Obsaro.UI.Grid;

using Obsaro.DtaCommon;

using Obsaro.ObsaroTestAssistant.LocalizedStrings;


namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// This class uses a grid control to display to the user the key details of a Capacitor.
	/// The user is allowed to change these details and the revised information is written
	/// back to the session captured details.
	/// </summary>

    public class CouplingCapacitorNameplatePanel : NameplateLeafPanelBase, ICellChangeListener
	{
		// Grid 1 (nameplate) row offsets and text:

		protected const int G1_RBANNER = 1;

		/// <summary>
		/// Each data row holds two fields. The left value sits in column 2 and the right value in
		/// column 6, which is why pairs of row constants share a number.
		/// </summary>
		protected const int G1_RHEADER = 2;

		/// <summary>
		/// Row 3 carries Company in column 2 and Location in column 6.
		/// </summary>
		protected const int G1_RCOMPANY = 3;
		protected const int G1_RLOCATION = 3;
		/// <summary>
		/// Row 4 carries Division in column 2 and Special ID in column 6.
		/// </summary>
		protected const int G1_RDIVISION = 4;
		protected const int G1_RSPECIALID = 4;

		/// <summary>
		/// Row 5 sits between the two sections as a 5-pixel invisible spacer, so the details header
		/// is row 6.
		/// </summary>
		protected const int G1_RDETAILSHEADER = 6;

		/// <summary>
		/// Row 7 carries Manufacturer on the left and Manufacturer Location on the right.
		/// </summary>
		protected const int G1_RMFG = 7;
		protected const int G1_RMFGLOC = 7;
		/// <summary>
		/// Row 8 carries Type on the left and the year of manufacture on the right.
		/// </summary>
		protected const int G1_RTYPE = 8;
		protected const int G1_RMFGYEAR = 8;
        /// <summary>
        /// Row 9 carries Serial Number on the left and CCT Designation on the right.
        /// </summary>
        protected const int G1_RCCTDESIGNATION = 9;
		protected const int G1_RSERIALNUM = 9;
        /// <summary>
        /// Row 10 carries kV on the left and BIL on the right.
        /// </summary>
        protected const int G1_RKV = 10;
        protected const int G1_RBIL = 10;
        /// <summary>
        /// Row 11 carries Amps on the left and Max Rated BIL on the right.
        /// </summary>
        protected const int G1_RAMPS = 11;
        protected const int G1_RMAXBIL = 11;
        /// <summary>
        /// Row 12 carries Weight on the left and Line to Ground on the right.
        /// </summary>
        protected const int G1_RWEIGHT = 12;
        protected const int G1_RLINETOGROUND = 12;
        /// <summary>
        /// Row 13 carries only Impedance. Columns 5 to 8 of this row are styled Invisible.
        /// </summary>
        protected const int G1_RIMPEDANCE = 13;
        /// <summary>
        /// Row 14 holds the arrangement popup, the View Layout label and the layout button.
        /// </summary>
        protected const int G1_RCAPARRAGNGEMENT = 14;
		protected const int G1_RLIVE_LAYOUT = 14;


		// Grid 1 (Nameplate) column offsets.

		protected const int G1_CLABELS1 = 1;
        /// <summary>
        /// Column 5 holds the labels for the right-hand fields. Column 4 between the two halves is
        /// a 5-pixel invisible spacer.
        /// </summary>
        protected const int G1_CLABELS2 = 5;
        protected const int G1_CVALUES2 = 6;
        protected const int G1_CCOMPANY = 2;
		/// <summary>
		/// Column 6 is the value column for every right-hand field, not only Location. The bindings
		/// in ResyncGridToModel reuse this constant for all of them.
		/// </summary>
		protected const int G1_CLOCATION = 6;

		protected const int G1_CDIVISION = 2;
		protected const int G1_CSPECIALID = 6;

		protected const int G1_CSERIALNUM = 2;
		protected const int G1_CIMPEDANCE = 2;
		protected const int G1_CCCTDESIGNATION = 6;
		
		protected const int G1_CMFG = 2;
		protected const int G1_CMFGLOC = 6;
		
		protected const int G1_CTYPE = 2;
		protected const int G1_CMFGYEAR = 6;
		
		protected const int G1_CKV = 2;
		protected const int G1_CBIL = 6;
		/// <summary>
		/// Column 7 holds the kV units text beside BIL and Max Rated BIL. InitializeGrid1Literals
		/// reaches it as G1_CLABELS1 + 6.
		/// </summary>
		protected const int G1_CBILUNITS = 7;
		
		protected const int G1_CAMPS = 2;
		
		protected const int G1_CWEIGHT = 2;
		/// <summary>
		/// Weight units sit in column 3, so unlike most left-hand values the weight cell is not
		/// merged across columns 2 and 3.
		/// </summary>
		protected const int G1_CWEIGHTUNITS = 3;
		protected const int G1_CMAXBIL = 6;
		protected const int G1_CLINETOGROUND = 6;
		
		protected const int G1_CCAPARRANGEMENT = 2;
		/// <summary>
		/// Column 8 holds the layout push button on row 14. It is otherwise styled Invisible.
		/// </summary>
		protected const int G1_CLIVE_LAYOUTBUTTON = 8;

        /// <summary>
        /// Released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The panel's only grid. It is created in InitializeComponent and bound in
        /// ResyncGridToModel.
        /// </summary>
        private BoundGrid grid1;

        /// <summary>
        /// Replaced on each resync with the type list for the current manufacturer's code.
        /// </summary>
        private StringCollection m_cCouplingCapacitorTypes = new StringCollection();

        /// <summary>
        /// Passed as the last argument of the arrangement enum binding. The constructor adds only
        /// eUnknown to it.
        /// </summary>
        private ArrayList m_cRemoveConfig = new ArrayList();

        /// <summary>
        /// Confgure the panel, initializing grids and types.
        /// </summary>

        public CouplingCapacitorNameplatePanel()
		{
            // Creates grid1, which OnLoad, OnLayout and the resync all depend on.
            InitializeComponent();
            this.m_cRemoveConfig.Add(ECapArrangement.eUnknown);
            // The nameplate panel is always fill-docked within its TabPage.

			this.Dock = DockStyle.Fill;
		}

        /// <summary>
		/// Initialize the Grids from the literals and list of grid rows with checkbox properties.
		/// </summary>

		protected override void OnLoad(EventArgs e)
		{
            // Grid rows, columns and labels are set up here rather than in the constructor.
            InitializeGrid();
            // Labels go in after InitializeGrid so they land in the configured grid.
            InitializeGrid1Literals();

			// Initialize the position and size of the expansion indicators.

            this.ExpandTableBanners(new StyledGrid[] { this.grid1 });

            // Fills m_cManufacturers, which ResyncGridToModel binds as the manufacturer choice
            // list.
            this.BuildManufacturersList();

			// Called last, so handlers of the Load event see the grid already set up.
			base.OnLoad (e);
		}

        /// <summary>
        /// Lay out the nameplate grid within the panel.
        /// </summary>

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // The grid is laid out after the base layout has sized the panel.
            this.DoNewLayoutSingleSimpleGrid(this.grid1);
        }

        /// <summary>
        /// This handler is called whenever a grid cell's value is changed.
        /// </summary>

        /// <param name="oSrcGrid">The bound grid chich directs the incoming notification.</param>
        /// <param name="ixRow">Row of the cell.</param>
        /// <param name="ixColumn">Column of the cell.</param>
        /// <param name="oDataSource">Cell data source.</param>
        /// <param name="sDataMember">Cell data member.</param>
        /// <param name="oTag">Cell user 'tag' object.</param>
        /// <param name="oNewValue">The new value of the cell.</param>
        /// <param name="oOldValue">The old value of the cell.</param>

        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixColumn, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            // Set only on paths that need the apparatus tests rebuilt. It is passed to
            // NotifyModelChanged at the end.
            bool bRebuildTests = false;

            // Every branch that reaches the end reports the change to the model. Only a
            // manufacturer change or a confirmed arrangement change asks for the tests to be
            // rebuilt. Cases that return early report nothing.
            switch (sDataMember)
            {
                // The company, division and location cases differ only in which shared list they
                // hand, with the typed text, to TestForAddListEntry.
                case "Company":
                    this.TestForAddListEntry(ixRow, ixColumn, s_cCompanies, (string)oNewValue);
                    break;

                case "Division":
                    this.TestForAddListEntry(ixRow, ixColumn, s_cDivisions, (string)oNewValue);
                    break;

                case "Location":
                    this.TestForAddListEntry(ixRow, ixColumn, s_cLocations, (string)oNewValue);
                    break;
                // The new manufacturer is already on the nameplate through the choice-list binding
                // when this runs.
                case "MfrForDisplay":
                    
                    // The type list is built from the manufacturer's code in ResyncGridToModel, so
                    // a type chosen under the old manufacturer is cleared.
                    var oCC = oDataSource as CouplingCapacitorNameplate;
                    // The data source is checked with as, so a source of any other type skips the
                    // clearing but still asks for a rebuild.
                    if (oCC != null)
                    {
                        oCC.Type = string.Empty;
                    }

                    // The manufacturer case requests a rebuild without calling ResetTests.
                    bRebuildTests = true;
                    break;

                // Reached when the arrangement popup commits a new value, which the binding has
                // already written to the nameplate.
                case "CapArrangement":

                    // The cast throws if the old value is null, because a null cannot be unboxed
                    // to an enum.
                    ECapArrangement ePreviousConfiguration = (ECapArrangement)oOldValue;

                    // The previous arrangement is passed, but the prompt text does not depend on
                    // it.
                    if (this.ConfirmConfigurationChange(ePreviousConfiguration))
                    {
                        // ResetTests reads the arrangement from the nameplate, so the new value
                        // must already be on the nameplate when this runs.
                        this.ResetTests();
                        bRebuildTests = true;
                    }
                    else
                    {
                        // Puts the old arrangement back in the cell. Returning here skips the
                        // model notification, so the tests are neither reset nor rebuilt.
                        this.grid1.RefreshBinding(ixRow, ixColumn, oOldValue);

                        // The change was cancelled by the user.

                        return;
                    }

                    // Confirmed changes fall through to the notification with a rebuild requested.
                    break;

                // Raised by the push button bound with the "LAYOUT" tag on row 14, column 8.
                case "LAYOUT":
                    
                    // The layout button is not bound to a nameplate property. Its result has to be
                    // written to the nameplate here by hand.
                    CouplingCapacitorNameplate oCapacitorNameplate = (CouplingCapacitorNameplate)m_oModel.Nameplate;
                    // The dialog opens on the nameplate's current arrangement.
                    using (CCLayoutDialog oDialog = new CCLayoutDialog(oCapacitorNameplate.CapArrangement))
                    {
                        // Blocks until the user closes the dialog.
                        DialogResult _oRetValue = oDialog.ShowDialog();
                        // Read in every case but used only when the result is OK.
                        ECapArrangement _oSelectedRadioButton = oDialog.SelectedLayout;

                        // When the dialog is cancelled, the second operand is not evaluated, so no
                        // confirmation prompt is shown.
                        if ((_oRetValue == DialogResult.OK) && this.ConfirmConfigurationChange(_oSelectedRadioButton))
                        {
                            // This must come before ResetTests, because ResetTests rebuilds from
                            // the nameplate's current arrangement.
                            oCapacitorNameplate.CapArrangement = _oSelectedRadioButton;
                            // Choosing the same layout that is already set still prompts and still
                            // rebuilds the tests.
                            ResetTests();
                            bRebuildTests = true;
                            // Leaving the using block through break disposes the dialog, then
                            // continues to the model notification below.
                            break;
                        }
                    }
                    // Reached only when the dialog was cancelled or the change was declined.
                    // Nothing on the nameplate has changed in that case.
                    return;

                // Any data member not listed falls out of the switch and is reported with no
                // rebuild.
                case "YearOfMfg":
                    // A year that fails the check is put back to its old value and is not reported
                    // to the model.
                    if (!ValidYear((int)oNewValue))
                    {
                        // The rejected year is replaced in the cell by its previous value.
                        this.grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
                        return;
                    }

                    break;
            }

            // Reached by company, division, location, manufacturer, confirmed arrangement changes,
            // accepted years and any other member. For example, editing Serial Number reaches this
            // with false.
            this.NotifyModelChanged(bRebuildTests);
        }

        /// <summary>
        /// Initialize the grid's layout properties.
        /// </summary>

        private void InitializeGrid()
        {
            // Batches the layout changes until EndUpdate.
            this.grid1.BeginUpdate();

            // Row 0 and column 0 are the grid's header row and header column. Row 1 holds the
            // table banner.
            this.grid1.HideRows[0] = this.grid1.HideCols[0] = true;
            // Hiding row 1 keeps the designer's banner text out of view.
            this.grid1.HideRows[1] = true;

            this.grid1.UseNewLayoutApproach = true;
            // Keeps the banner row and the header row fixed in place.
            this.grid1.Rows.FrozenCount = 2;
            // Applies to the drop-down lists used by the popup cells, such as the manufacturer and
            // type choices.
            this.grid1.DropDownRowCount = 40;

            // Ends the batch begun by BeginUpdate.
            this.grid1.EndUpdate(false);
        }

        /// <summary>
        /// Initialize the text labels in the first data grid.
        /// </summary>

        private void InitializeGrid1Literals()
        {
            var sAppNameplate = ObsaroTestAssistant.LocalizedStrings.SR.App_Nameplate_Nameplate(CysaRo.CysaRo.Localizer.EnumString(typeof(Obsaro.IO.EApparatus), Obsaro.IO.EApparatus.CouplingCapacitor));
            // The header on row 2 spans columns 1 to 7 through a covered range.
            this.grid1[G1_RHEADER, G1_CLABELS1].Text = ObsaroTestAssistant.LocalizedStrings.SR.App_Nameplate_CompanyInfo;

            // Left and right labels share a row, so each pair is set through the same row constant
            // with columns 1 and 5.
            this.grid1[G1_RCOMPANY, G1_CLABELS1].Text = ObsaroTestAssistant.LocalizedStrings.SR.App_Nameplate_Company;
            this.grid1[G1_RCOMPANY, G1_CLABELS2].Text = ObsaroTestAssistant.LocalizedStrings.SR.App_Nameplate_Location;

            this.grid1[G1_RDIVISION, G1_CLABELS1].Text = ObsaroTestAssistant.LocalizedStrings.SR.App_Nameplate_Division;
            this.grid1[G1_RDIVISION, G1_CLABELS2].Text = ObsaroTestAssistant.LocalizedStrings.SR.App_Nameplate_SpecialID;

            // Coupling Capacitor Details

            sAppNameplate = ObsaroTestAssistant.LocalizedStrings.SR.Breaker_Nameplate_DetailsHeader(CysaRo.CysaRo.Localizer.EnumString(typeof(Obsaro.IO.EApparatus), Obsaro.IO.EApparatus.CouplingCapacitor));
            // The header takes the apparatus name from the localizer's text for the
            // CouplingCapacitor enum value.
            this.grid1[G1_RDETAILSHEADER, G1_CLABELS1].Text = sAppNameplate;

            // Serial Number and CCT Designation both sit on row 9, so G1_RSERIALNUM serves for
            // both labels.
            this.grid1[G1_RSERIALNUM, G1_CLABELS1].Text = ObsaroTestAssistant.LocalizedStrings.SR.App_Nameplate_SerialNumber;
            this.grid1[G1_RSERIALNUM, G1_CLABELS2].Text = ObsaroTestAssistant.LocalizedStrings.SR.App_Nameplate_CCTDesignation;
			
			this.grid1[G1_RMFG, G1_CLABELS1].Text = ObsaroTestAssistant.LocalizedStrings.SR.App_Nameplate_Manufacturer;
			this.grid1[G1_RKV, G1_CLABELS1].Text = ObsaroTestAssistant.LocalizedStrings.SR.App_Nameplate_kV;
			
			// G1_RMFG and G1_RMFGLOC are both 7, so this label lines up with the MfgLocation
			// binding.
			this.grid1[G1_RMFG, G1_CLABELS2].Text = ObsaroTestAssistant.LocalizedStrings.SR.App_Nameplate_MfrLocation;
            this.grid1[G1_RAMPS, G1_CLABELS1].Text = ObsaroTestAssistant.LocalizedStrings.SR.App_Nameplate_Amps;
						
			// G1_RTYPE is row 8, which is also the year row, so this label faces the year cell in
			// column 6.
			this.grid1[G1_RTYPE, G1_CLABELS2].Text = ObsaroTestAssistant.LocalizedStrings.SR.App_Nameplate_YearofMfr;
            this.grid1[G1_RKV, G1_CLABELS2].Text = ObsaroTestAssistant.LocalizedStrings.SR.App_Nameplate_BIL;
            // G1_CLABELS1 + 6 is column 7, the units cell to the right of the BIL value.
            this.grid1[G1_RKV, G1_CLABELS1 + 6].Text = ObsaroTestAssistant.LocalizedStrings.SR.App_Nameplate_kV;
            // The Type label sits beside the type popup in column 2, which is merged with column
            // 3.
            this.grid1[G1_RTYPE, G1_CLABELS1].Text = ObsaroTestAssistant.LocalizedStrings.SR.App_Nameplate_Type;
			this.grid1[G1_RWEIGHT, G1_CLABELS1].Text = ObsaroTestAssistant.LocalizedStrings.SR.App_Nameplate_Weight;
            this.grid1[G1_RWEIGHT, G1_CLABELS2].Text = ObsaroTestAssistant.LocalizedStrings.SR.App_Nameplate_LToGnd;
			
			// Impedance is the only field on row 13, with no right-hand label.
			this.grid1[G1_RIMPEDANCE, G1_CLABELS1].Text = ObsaroTestAssistant.LocalizedStrings.SR.App_Nameplate_Impedance;
			
			// The arrangement label sits beside the popup, which spans columns 2 to 5 on row 14.
			this.grid1[G1_RCAPARRAGNGEMENT, G1_CLABELS1].Text = ObsaroTestAssistant.LocalizedStrings.SR.App_Nameplate_CapArr;
			
			this.grid1[G1_RAMPS, G1_CLABELS2].Text = ObsaroTestAssistant.LocalizedStrings.SR.App_Nameplate_MaxBil;
            // Row 11, column 7 holds the units for Max Rated BIL, as row 10, column 7 does for
            // BIL.
            this.grid1[G1_RAMPS, G1_CLABELS1 + 6].Text = ObsaroTestAssistant.LocalizedStrings.SR.App_Nameplate_kV;
            // G1_CLABELS1 + 5 is column 6. That column is covered together with column 7 on the
            // arrangement row.
            this.grid1[G1_RCAPARRAGNGEMENT, G1_CLABELS1 + 5].Text = ObsaroTestAssistant.LocalizedStrings.SR.App_Nameplate_ViewLayout;
        }

        /// <summary>
        /// Display a confirmation prompt to the user informing the user that the capacitor arrangement has been
        /// changed.
        /// </summary>
        /// <param name="eConfiguration">The capacitor arrangement which the user wishes to change to.</param>
        /// <returns>True if the user wants to go ahead with the change.</returns>
        private bool ConfirmConfigurationChange(ECapArrangement eConfiguration)
        {
            // Starts as consent and is cleared only when the user answers No.
            bool bReturn = true;
            // The message is the same whatever arrangement is passed in.
            string sMessage = string.Format(SR.CCNameplate_ChangeConfiguration, SR.App_Nameplate_CapArr);

            // Any answer other than No counts as consent to the change.
            if (DialogResult.No == MessageBox.Show(sMessage, CysaRo.LocalizedStrings.SR.Information, MessageBoxButtons.YesNo, MessageBoxIcon.Information))
            {
                bReturn = false;
            }

            return bReturn;
        }

		/// <summary>
		/// Rebuilds the nameplate rows and the overall test for the arrangement now on the
		/// nameplate. CellChanged calls it only after the user confirms and after the new
		/// arrangement has been stored.
		/// </summary>
		private void ResetTests()
		{
			// Both rebuild steps take the arrangement from this nameplate, so the rows and the
			// overall test stay in step with each other.
			CouplingCapacitorNameplate oNameplate = (CouplingCapacitorNameplate) m_oModel.Nameplate;

			// Rebuild tree branches visible to the user
			oNameplate.BuildCapacitorNameplateRows(oNameplate.CapArrangement);
			// The magnetic units rows are rebuilt without taking the arrangement.
			oNameplate.BuildMagUnitsRows();

			// The cast throws if the current apparatus is not a CouplingCapacitor.
			CouplingCapacitor oCC = (CouplingCapacitor) m_oModel.CurrentSessionApparatus;
			oCC.BuildOverallTest(oNameplate.CapArrangement);

			return;
		}
        /// <summary>
        /// Redirect to to our unified ResyncGridToModel() for config changes.
        /// </summary>

        protected override void ResyncToModel()
        {
            // The model is fetched again before the resync. ResyncGridToModel and ResetTests both
            // read m_oModel, and it may have been replaced.
            m_oModel = ObsaroTestAssistant.UI.DtaDispatcher.Model;
            // The panel has one grid, so it is the only grid resynced.
            this.ResyncSingleGridToModel(this.grid1, true);
        }

        /// <summary>
        /// Synchronize the live control data grid to the nameplate.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid grid1, bool bPreserveColumnWidths)
        {
            // The grid1 parameter hides the field of the same name, so the bindings below act on
            // whichever grid is passed in.
            DtaSession oDtaSession = m_oModel.CurrentDtaSession;
            // The cast throws if the model's nameplate is not a CouplingCapacitorNameplate.
            CouplingCapacitorNameplate oNameplate = (CouplingCapacitorNameplate)m_oModel.Nameplate;

            // Company, division and location come from the session, so they are set up through
            // selector helpers instead of nameplate bindings.
            this.SetupCompanySelector(grid1, G1_RCOMPANY, G1_CCOMPANY, this, null, oDtaSession);
            this.SetupDivisionSelector(grid1, G1_RDIVISION, G1_CDIVISION, this, null, oDtaSession);
            // Location shares row 3 with Company, and G1_CLOCATION gives column 6.
            this.SetupLocationSelector(grid1, G1_RCOMPANY, G1_CLOCATION, this, null, oDtaSession);
            // Special ID shares row 4 with Division and is bound to the nameplate.
            grid1.SetTextBinding(G1_RDIVISION, G1_CLOCATION, this, null, oNameplate, "SpecialId", false);

            // Column 2 on row 9 is merged with column 3, so the serial number spans both.
            grid1.SetTextBinding(G1_RSERIALNUM, G1_CSERIALNUM, this, null, oNameplate, "SerialNumber", false);
			// CCT Designation is bound to the session rather than the nameplate.
			grid1.SetTextBinding(G1_RSERIALNUM, G1_CLOCATION, this, null, oDtaSession, "CCTDesignation", false);
			
            // Row 7, column 6 is merged with column 7 by a covered range.
            grid1.SetTextBinding(G1_RMFGLOC, G1_CLOCATION, this, null, oNameplate, "MfgLocation", false);

            // The base style is set before the binding that fills the popup.
            grid1.SetBaseStyle(G1_RMFG, G1_CMFG, EGridBaseStyle.eStandardPopup);
            // The list comes from BuildManufacturersList, called in OnLoad before the base load.
            grid1.SetChoiceListBinding(G1_RMFG, G1_CMFG, this, null, oNameplate, "MfrForDisplay", this.m_cManufacturers);
            // The integer binding and the 1900 to 2050 range check both apply to the year cell.
            // CellChanged also runs ValidYear on it.
            grid1.SetIntegerBinding(G1_RTYPE, G1_CLOCATION, this, null, oNameplate, "YearOfMfg", "0");
            grid1.SetMinMaxValidation(G1_RTYPE, G1_CLOCATION, SR.App_Nameplate_YearofMfr, string.Empty, 1900, 2050);


            // The code is taken from Mfr, not from the MfrForDisplay property that the popup
            // edits.
            string sMfrCode = ManufacturerTable.MfrCode(oNameplate.Mfr);
            // The type choices depend on the manufacturer's code. They are rebuilt on every
            // resync, so they match the manufacturer current at that time.
            m_cCouplingCapacitorTypes = CouplingCapacitorLimits.GetCouplingCapacitorTypes(sMfrCode);
            grid1.SetBaseStyle(G1_RTYPE, G1_CTYPE, EGridBaseStyle.eStandardPopup);
            // The new list is bound here. A manufacturer change takes effect on the type choices
            // only after the next resync.
            grid1.SetChoiceListBinding(G1_RTYPE, G1_CTYPE, this, null, oNameplate, "TypeForDisplay", m_cCouplingCapacitorTypes);

            // BIL sits on row 10, column 6, with its kV units text in column 7.
            grid1.SetDecimalBinding(G1_RBIL, G1_CLOCATION, this, null, oNameplate, "BIL", "0.0");
            grid1.SetDecimalBinding(G1_RKV, G1_CKV, this, null, oNameplate, "kV", "0.0");
            // Amps spans columns 2 and 3 on row 11.
            grid1.SetDecimalBinding(G1_RAMPS, G1_CAMPS, this, null, oNameplate, "Amps", "0.0");

            grid1.SetDecimalBinding(G1_RWEIGHT, G1_CWEIGHT, this, null, oNameplate, "Weight", "0.0");
            // The units popup shows the localized names of the EWeightUnits values.
            grid1.SetEnumBinding(G1_RWEIGHT, G1_CWEIGHTUNITS, this, null, oNameplate, "WeightUnits", Obsaro.SFRA6DataModel.Dta7DataModelLib.Localizer, typeof(EWeightUnits));
			
			// Impedance spans columns 2 and 3 on row 13.
			grid1.SetDecimalBinding(G1_RIMPEDANCE, G1_CIMPEDANCE, this, null, oNameplate, "Impedance", "0.0");
			
            // Max Rated BIL sits on row 11, column 6, beside the kV units text in column 7.
            grid1.SetDecimalBinding(G1_RAMPS, G1_CLOCATION, this, null, oNameplate, "MaxRatedBIL", "0.0");
            // Line to Ground sits on row 12, where columns 6 and 7 are merged.
            grid1.SetDecimalBinding(G1_RWEIGHT, G1_CLOCATION, this, null, oNameplate, "LineToGnd", "0.0");

			//Initialize Configuration selector
			grid1.SetBaseStyle(G1_RCAPARRAGNGEMENT, G1_CCAPARRANGEMENT, EGridBaseStyle.eStandardPopup);
			// Unlike the other popups, the arrangement cell goes through the confirmation prompt
			// in CellChanged before the tests are rebuilt.
			grid1.SetEnumBinding(G1_RCAPARRAGNGEMENT, G1_CCAPARRANGEMENT, this, null, oNameplate, "CapArrangement", Obsaro.SFRA6DataModel.Dta7DataModelLib.Localizer, typeof(ECapArrangement), null, m_cRemoveConfig);

			// The "LAYOUT" tag matches the case in CellChanged that opens the layout dialog.
			grid1.SetButtonBinding(G1_RCAPARRAGNGEMENT, G1_CLIVE_LAYOUTBUTTON, this, G1_RCAPARRAGNGEMENT, null, null, ECustomCellModel.PushButton, null, new string[] { "LAYOUT" });
			// This style is set after the button binding, on the cell that the designer otherwise
			// styles Invisible.
			grid1.SetBaseStyle(G1_RCAPARRAGNGEMENT, G1_CLIVE_LAYOUTBUTTON, EGridBaseStyle.eGraphicalOkCancel);

            // No further work; all bindings are in place.
            return;
		}
        /// <summary>
        /// Release resources being used by the receiver.
        /// </summary>
        /// <param name="disposing">Indicates whether caller has being explicitly or implicitly disposed.</param>

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base is disposed after this panel's own components.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the grid's fixed shape: 8 columns beside header column 0 and 14 rows beside
        /// header row 0. Covered ranges merge value cells; for example, Cells(3, 2, 3, 3) makes the
        /// Company cell span columns 2 and 3. Column 4 and row 5 are 5-pixel invisible spacers.
        /// Both scrollbars are disabled. InitializeGrid1Literals later sets localized text on most
        /// label cells, and ResyncGridToModel replaces the cell types with bindings.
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
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle41 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle42 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle43 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle44 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle45 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle46 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle47 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle48 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle49 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle50 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle51 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle52 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.PositionCaret;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.None;
            this.grid1.ColCount = 8;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 157),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 118),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 85),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 174),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 66),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 78),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 22)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 2, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 3, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 2, 4, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 6, 3, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 6, 4, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 1, 6, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 2, 7, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 2, 8, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 2, 10, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 6, 7, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 6, 12, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 2, 11, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 6, 8, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 2, 9, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 6, 9, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 2, 13, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 2, 14, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 6, 14, 7)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new System.Drawing.Point(5, 5);
            this.grid1.Margin = new System.Windows.Forms.Padding(2);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(4);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle2.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle2.StyleInfo.Text = "$Circuit Breaker Nameplate";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 8, 14, 8);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle4.StyleInfo.Text = "$Company and Location";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 4);
            gridRangeStyle5.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle5.StyleInfo.Text = "$Company and Location";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle6.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle6.StyleInfo.Text = "$Company and Location";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 6, 2, 7);
            gridRangeStyle7.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle7.StyleInfo.Text = "$Company and Location";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle8.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle8.StyleInfo.Text = "$Company";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 4, 2);
            gridRangeStyle9.StyleInfo.CellType = "ComboBox";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle10.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle10.StyleInfo.Text = "$Location";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle11.StyleInfo.CellType = "ComboBox";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle12.StyleInfo.CellType = "TextBox";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle13.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle13.StyleInfo.Text = "$Division";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
            gridRangeStyle14.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle14.StyleInfo.Text = "$Special ID";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(5);
            gridRangeStyle15.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
            gridRangeStyle16.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5);
            gridRangeStyle17.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle18.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle18.StyleInfo.Text = "$Circuit Breaker Details";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 2, 6, 4);
            gridRangeStyle19.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 5);
            gridRangeStyle20.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle20.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 6, 6, 7);
            gridRangeStyle21.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
            gridRangeStyle22.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle22.StyleInfo.Text = "$Manufacturer";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 2, 7, 3);
            gridRangeStyle23.StyleInfo.CellType = "ComboBox";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 5);
            gridRangeStyle24.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle24.StyleInfo.Text = "$Manufacturer Location";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 6, 8, 6);
            gridRangeStyle25.StyleInfo.CellType = "TextBox";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
            gridRangeStyle26.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle26.StyleInfo.Text = "$Type";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            gridRangeStyle27.StyleInfo.CellType = "ComboBox";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 5);
            gridRangeStyle28.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle28.StyleInfo.Text = "$Year Manufactured";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 7);
            gridRangeStyle29.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 1);
            gridRangeStyle30.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle30.StyleInfo.Text = "$Serial Number";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 5);
            gridRangeStyle31.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle31.StyleInfo.Text = "$CCT Designation";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 1);
            gridRangeStyle32.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle32.StyleInfo.Text = "$kV";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
            gridRangeStyle33.StyleInfo.CellType = "TextBox";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 5);
            gridRangeStyle34.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle34.StyleInfo.Text = "$Bil";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 6);
            gridRangeStyle35.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle35.StyleInfo.CellType = "TextBox";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 7);
            gridRangeStyle36.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle36.StyleInfo.CellType = "Static";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 1);
            gridRangeStyle37.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle37.StyleInfo.Text = "$Amps";
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 5);
            gridRangeStyle38.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle38.StyleInfo.Text = "$Max Rated Bil";
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 7);
            gridRangeStyle39.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 1);
            gridRangeStyle40.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle40.StyleInfo.Text = "$Weight";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 2);
            gridRangeStyle41.StyleInfo.CellType = "TextBox";
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 3);
            gridRangeStyle42.StyleInfo.CellType = "ComboBox";
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 5);
            gridRangeStyle43.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle43.StyleInfo.Text = "$Line to Ground";
            gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 1);
            gridRangeStyle44.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle44.StyleInfo.Text = "$Impedence";
            gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 5, 13, 8);
            gridRangeStyle45.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 1);
            gridRangeStyle46.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle46.StyleInfo.Text = "$Cap Arrangement";
            gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 2);
            gridRangeStyle47.StyleInfo.CellType = "ComboBox";
            gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 3);
            gridRangeStyle48.StyleInfo.CellType = "TextBox";
            gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 4);
            gridRangeStyle49.StyleInfo.CellType = "ComboBox";
            gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 5);
            gridRangeStyle50.StyleInfo.CellType = "TextBox";
            gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 6);
            gridRangeStyle51.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle51.StyleInfo.Text = "$View Layout";
            gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 7);
            gridRangeStyle52.StyleInfo.BaseStyle = "Standard";
            this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle49,
            gridRangeStyle50,
            gridRangeStyle51,
            gridRangeStyle52});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreFrozen | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeCell | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.CompleteRedraw;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 14;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 5)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeValue;
            this.grid1.Size = new System.Drawing.Size(825, 380);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 0;
            this.grid1.ThemesEnabled = true;
            this.grid1.UseRightToLeftCompatibleTextBox = true;
            this.grid1.VerticalThumbTrack = true;
            this.grid1.VMargin = 10;
            this.grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.VScrollPixel = true;
            this.grid1.WatermarkString = null;
            this.grid1.WrapByColumns = false;
            // 
            // CouplingCapacitorNameplatePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Location = new System.Drawing.Point(5, 5);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CouplingCapacitorNameplatePanel";
            this.Size = new System.Drawing.Size(1051, 500);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
