/*
 * Shows and edits a circuit breaker nameplate in one bound grid whose lower rows change with the
 * model's apparatus type. On load, the grid is shaped for that type: extra rows, merged and hidden
 * cells, and the enum values to leave out of dropdowns. The labels and the manufacturer and
 * interrupting-rating choice lists are filled at the same stage. ResyncGridToModel binds each cell
 * to a property of the session or of the nameplate subclass that matches the type. User edits come
 * back through CellChanged, which updates shared lists, clears the breaker type after a
 * manufacturer change, runs the live tank layout dialog and rejects bad years before notifying the
 * model. The row and column constants are shared by layout, literals and bindings, so a cell's
 * position must agree in all three.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.util;
using CysaRo;

using Obsaro.UI.Grid;

using Obsaro.IO;
using BelreLio;

using log4net;

using Obsaro.Reporting.Services;
using Syncfusion.Windows.Forms.Grid;
using UNIT = Obsaro.SFRA6DataModel.EWeightUnits;
using Obsaro.ObsaroTestAssistant.util;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Circuit breaker nameplate panel
	/// </summary>
	public class CircuitBreakerNameplatePanel : NameplateLeafPanelBase, ICellChangeListener
	{
        #region Row/Col constants 
        /// <summary>
        /// Grid coordinates. A details row holds two label/value pairs: labels in column 1 and
        /// column 5, values in column 2 and column 6 (mostly merged with columns 3 and 7), and unit
        /// pickers in column 3 or 7. Constants with equal numbers name the same row or cell from
        /// different angles. Rows 2 to 12 come from the designer grid, while rows 11 to 15 are
        /// reused differently for each apparatus type.
        /// </summary>
        protected const int G1_RBANNER				=  1;
        protected const int G1_RHEADER 		        =  2;
		protected const int G1_RCOMPANY        		=  3;
		protected const int G1_RLOCATION       		=  3;
		protected const int G1_RDIVISION       		=  4;
		protected const int G1_RSPECIALID      		=  4;
		/// <summary>
		/// Row 6 is the details header; its text is written by the type-specific
		/// Initialize*Literals method.
		/// </summary>
		protected const int G1_RDETAILSHEADER    	=  6;
		protected const int G1_RSERIALNUM      		=  7;
		protected const int G1_RCCTDESIGNATION      =  7;
		protected const int G1_RMFG            		=  8;
		protected const int G1_RMFGLOC         		=  8;
		protected const int G1_RTYPE           		=  9;
		protected const int G1_RMFGYEAR        		=  9;
		protected const int G1_RKV             		= 10;
		protected const int G1_RBIL          		= 10;
		protected const int G1_RAMPS           		= 11;
        protected const int G1_RUNUSED              = 11;
		protected const int G1_RINTERRUPTRATING		= 12;
		protected const int G1_RMECHANISMTYPE       = 12;
		/// <summary>
		/// The two label columns; InitializeGrid1Literals writes labels there and the Add*Rows
		/// methods style the same cells as RowHeader3.
		/// </summary>
		protected const int G1_CLABELS1						= 1;
		protected const int G1_CLABELS2						= 5;
		protected const int G1_CVALUES2                      = 6;
		protected const int G1_CCOMPANY                      = 2;
		protected const int G1_CLOCATION                     = 6;
		protected const int G1_CDIVISION                     = 2;
		protected const int G1_CSPECIALID                    = 6;
		protected const int G1_CSERIALNUM                    = 2;
        protected const int G1_CCCTDESIGNATION               = 6;
		protected const int G1_CMFG                          = 2;
		protected const int G1_CMFGLOC                       = 6;
		protected const int G1_CTYPE                         = 2;
		protected const int G1_CMFGYEAR                      = 6;
		protected const int G1_CKV                           = 2;
		protected const int G1_CBIL                          = 6;
		/// <summary>
		/// Column 7 of the BIL row is a read-only static cell in the designer grid;
		/// InitializeGrid1Literals writes the kV unit into it through G1_CLABELS2 + 2, which is the
		/// same column.
		/// </summary>
		protected const int G1_CBILUNITS                     = 7;
		protected const int G1_CAMPS                         = 2;
		protected const int G1_CINTERRUPTRATING              = 2;
        protected const int G1_CMECHANISMTYPE                = 6;
        protected const int G1_CUNUSED                       = 6;
		/// <summary>
		/// SF6 dead tank cells. Control volts sits on row 11 column 6 beside Amps, and
		/// AddSF6DeadTankBreakerRows adds rows 13 and 14 for volume, tank count, total weight and
		/// their units. Columns 5 to 7 of row 14 are hidden.
		/// </summary>
		protected const int G1_RSF6_CONTROLVOLTS             = 11;
		protected const int G1_RSF6_VOLUME                   = 13;
		protected const int G1_RSF6_VOLUMEUNITS              = 13;
		protected const int G1_RSF6_NUMBERTANKS              = 13;
		protected const int G1_RSF6_TOTALWEIGHT              = 14;
		protected const int G1_RSF6_WEIGHTUNITS              = 14;
		protected const int G1_RSF6_UNUSEDCELLSROW           = 14;
		protected const int G1_CSF6_CONTROLVOLTS             =	6;
		protected const int G1_CSF6_VOLUME                   = 2;
		protected const int G1_CSF6_VOLUMEUNITS              = 3;
		protected const int G1_CSF6_NUMBERTANKS              = 6;
		protected const int G1_CSF6_TOTALWEIGHT              = 2;
		protected const int G1_CSF6_WEIGHTUNITS              = 3;
		protected const int G1_CSF6_FIRSTUNUSEDCELL          = 5;
		protected const int G1_CSF6_LASTUNUSEDCELL           = 7;
		/// <summary>
		/// Oil breaker cells: control volts on row 11 column 6, and one added row 13 holding oil
		/// volume, its units and the tank count.
		/// </summary>
		protected const int G1_ROIL_OILVOLUME                = 13;
		protected const int G1_ROIL_OILVOLUMEUNITS           = 13;
		protected const int G1_ROIL_CONTROLVOLTS             = 11;
		protected const int G1_ROIL_NUMBERTANKS              = 13;
		protected const int G1_COIL_VOLUME                   = 2;
		protected const int G1_COIL_VOLUMEUNITS              = 3;
		protected const int G1_COIL_NUMBERTANKS              = 6;
		protected const int G1_COIL_CONTROLVOLTS             = 6;
		/// <summary>
		/// Vacuum breaker cells: mechanism design on row 11 column 6, weight and control volts on
		/// row 13, total weight on row 14. The bindings reach row 13 through the oil constants,
		/// which hold the same number.
		/// </summary>
		protected const int G1_RVAC_MECHDESIGN               = 11;
		protected const int G1_RVAC_WEIGHT                   = 13;
		protected const int G1_RVAC_CONTROLVOLTS             = 13;
		protected const int G1_RVAC_TOTALWEIGHT              = 14;
		protected const int G1_CVAC_MECHDESIGN               = 6;
		protected const int G1_CVAC_WEIGHT                   = 2;
		protected const int G1_CVAC_CONTROLVOLTS             = 6;
		protected const int G1_CVAC_TOTALWEIGHT              = 2;
		protected const int G1_CVAC_WEIGHTUNITS              = 3;
		/// <summary>
		/// Air magnetic and air blast breakers share these cells: mechanism design on row 11 and
		/// weight with its units on row 13.
		/// </summary>
		protected const int G1_RAIR_MECHDESIGN               = 11;
		protected const int G1_RAIR_WEIGHT                   = 13;
		protected const int G1_CAIR_MECHDESIGN               = 6;
		protected const int G1_CAIR_WEIGHT                   = 2;
		protected const int G1_CAIR_WEIGHTUNITS              = 3;
		/// <summary>
		/// Live tank cells span rows 11 to 15. Interrupting medium and weight share row 13, control
		/// volts and total weight share row 14, and row 15 holds the layout label and button.
		/// </summary>
		protected const int G1_RLIVE_MECHDESIGN              = 11;
		protected const int G1_RLIVE_INTRRPTNGMEDIUM         = 13;
		protected const int G1_RLIVE_WEIGHT                  = 13;
		protected const int G1_RLIVE_WEIGHTUNITS             = 13;
		protected const int G1_RLIVE_CONTROLVOLTS            = 14;
		protected const int G1_RLIVE_TOTALWEIGHT             = 14;
		protected const int G1_RLIVE_TOTALWEIGHTUNITS        = 14;
        protected const int G1_RLIVE_LAYOUT                  = 15;
		protected const int G1_CLIVE_MECHDESIGN              = 6;
		protected const int G1_CLIVE_INTRRPTNGMEDIUM         = 2;
		protected const int G1_CLIVE_WEIGHT                  = 6;
		protected const int G1_CLIVE_WEIGHTUNITS             = 7;
		protected const int G1_CLIVE_CONTROLVOLTS            = 2;
		protected const int G1_CLIVE_TOTALWEIGHT             = 6;
		protected const int G1_CLIVE_TOTALWEIGHTUNITS        = 7;
		protected const int G1_CLIVE_LAYOUTBUTTON            = 2;
		/// <summary>
		/// Recloser cells: weight and its units move up to row 11 columns 6 and 7, and row 13 holds
		/// the interrupting medium in columns 2 to 3.
		/// </summary>
		protected const int G1_RRCLSR_WEIGHT                 = 11;
		protected const int G1_RRCLSR_WEIGHTUNITS            = 11;
		protected const int G1_RRCLSR_INTRRPTNGMEDIUM        = 13;
		protected const int G1_RRCLSR_UNUSEDCELLSROW         = 13;
		protected const int G1_CRCLSR_WEIGHT                 = 6;
		protected const int G1_CRCLSR_WEIGHTUNITS            = 7;
		protected const int G1_CRCLSR_INTRRPTNGMEDIUM        = 2;
		protected const int G1_CRCLSR_FIRSTUNUSEDCELL        = 5;
		protected const int G1_CRCLSR_LASTUNUSEDCELL         = 7;
		#endregion

		#region Designer Variables
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The designer builds this grid with 7 columns and 12 rows. Column 4 is a 5-pixel
		/// invisible spacer, and row 5 is a 5-pixel invisible gap between the company block (rows 2
		/// to 4) and the details block (rows 6 on). The Add*Rows methods grow RowCount from 12.
		/// </summary>
		private Obsaro.UI.Grid.BoundGrid grid1;

		#endregion

        #region Private Fields
        /// <summary>
        /// The breaker ref type
        /// </summary>
        private StringCollection m_cBreakerTypes = new StringCollection();
		/// <summary>
		/// Source for m_cNumberOfTanks. The first entry is a single space, so the tank count
		/// dropdown offers a blank choice ahead of 1, 2 and 3.
		/// </summary>
		private string[] m_aNumberOfTanks = new[] { " ", "1", "2", "3" };
		/// <summary>
		/// Replaced on load by BuildInterruptingRatingList and bound as the interrupting rating
		/// choice list. It holds no entries if the ratings file is absent or cannot be read.
		/// </summary>
		private StringCollection m_cInterruptingRating = new StringCollection();
		/// <summary>
		/// Tank count choices shared by the SF6 and oil bindings; the constructor copies
		/// m_aNumberOfTanks into it.
		/// </summary>
		private StringCollection m_cNumberOfTanks = new StringCollection();
        /// <summary>
        /// Enum values to leave out of the mechanism design dropdown. InitializeGrid clears it, and
        /// the Add*Rows method for the current type fills it; ResyncGridToModel passes it to
        /// SetEnumBinding.
        /// </summary>
        private ArrayList m_cRemoveMechDesignEnums = new ArrayList();
        /// <summary>
        /// Same role for the interrupting medium dropdown; only the live tank and recloser row
        /// builders add to it, each adding EInterruptMedium.Other.
        /// </summary>
        private ArrayList m_cRemoveInterruptingMediumEnums = new ArrayList();
        #endregion

        #region Constructor
		/// <summary>
		/// Circuit breaker nameplate panel
		/// </summary>
		public CircuitBreakerNameplatePanel()
		{			
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // Copies the tank choices into the StringCollection form that the choice list binding
            // takes.
            m_cNumberOfTanks.AddRange(m_aNumberOfTanks);
			Dock = DockStyle.Fill;			
		}
        #endregion

        #region Overridden Methods
        /// <summary>
        /// Raises the OnLoad event
        /// </summary>
        /// <param name="e">Event args</param>
        protected override void OnLoad(EventArgs e)
        {
            // Shaping comes first: it raises RowCount for the type, so the rows that the literals
            // step writes into exist, and it fills the enum removal lists.
            InitializeGrid();
            // Writes label texts over the designer's texts, including the rows that InitializeGrid
            // just added.
            InitializeGrid1Literals();
            // Fills m_cManufacturers, which ResyncGridToModel binds as the manufacturer choice
            // list.
            BuildManufacturersList();
            // Reads the interrupting rating choices from disk each time the panel loads; see
            // BuildInterruptingRatingList for what happens on a missing file or a failure.
            m_cInterruptingRating = BuildInterruptingRatingList();
            ExpandTableBanners(grid1);

            // Base load handling runs only after the grid is fully shaped and labelled.
            base.OnLoad(e);
        }

        /// <summary>
        /// Raises the OnLayout event.
        /// </summary>
        /// <param name="e">A LayoutEventArgs that contains the event data.</param>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // After the base layout, the shared single-grid routine sizes the grid to the panel.
            DoNewLayoutSingleSimpleGrid(grid1);
        }
		/// <summary>
		/// Resynchronizes the panel to the DTA model.
		/// </summary>
		protected override void ResyncToModel()
		{
		    // Takes the dispatcher's current model, so the later binding reads its session and
		    // nameplate instead of a previously held model.
		    m_oModel = DtaDispatcher.Model;
			ResyncSingleGridToModel(grid1, true);
		}

        /// <summary>
        /// Resynchronizes the grid to the model.
        /// </summary>
        /// <param name="grid1">Grid control to use</param>
        /// <param name="bPreserveColumnWidths">Flag stating to preserve column widths</param>
        protected override void ResyncGridToModel(BoundGrid grid1,bool bPreserveColumnWidths)
		{
            // Company, division, location and CCT designation bind to the session; every other
            // field binds to the nameplate or its type-specific subclass.
            DtaSession oSession = m_oModel.CurrentDtaSession;
            // The cast requires the model's nameplate to be a BreakerNameplate, and the switch
            // below casts again to the subclass for the apparatus type. If the type and the
            // nameplate class disagree, the cast throws InvalidCastException.
            BreakerNameplate oNameplate = (BreakerNameplate)m_oModel.Nameplate;

			// The grid1 parameter hides the field of the same name, so every binding here goes to
			// the grid passed in.
			SetupCompanySelector(grid1, G1_RCOMPANY, G1_CCOMPANY, this, null, oSession);
			SetupDivisionSelector(grid1, G1_RDIVISION, G1_CDIVISION, this, null, oSession);
			SetupLocationSelector(grid1, G1_RLOCATION, G1_CLOCATION, this, null, oSession);
			grid1.SetTextBinding(G1_RSPECIALID, G1_CSPECIALID, this, null, oNameplate, "SpecialId", false);
			grid1.SetTextBinding(G1_RSERIALNUM, G1_CSERIALNUM, this, null, oNameplate, "SerialNumber", false);
            grid1.SetTextBinding(G1_RCCTDESIGNATION, G1_CCCTDESIGNATION, this, null, oSession, "CCTDesignation", false);
			grid1.SetTextBinding(G1_RMFGLOC, G1_CMFGLOC, this, null, oNameplate, "MfgLocation", false);
			
			// Manufacturer is bound through MfrForDisplay; an edit to it reaches CellChanged's
			// MfrForDisplay case, which clears the breaker type.
			grid1.SetBaseStyle(G1_RMFG, G1_CMFG, EGridBaseStyle.ComboBox);
			grid1.SetChoiceListBinding(G1_RMFG, G1_CMFG, this, null, oNameplate, "MfrForDisplay", m_cManufacturers);
			// Year binds as an integer with format "0" and is validated to 1900 through 2050;
			// CellChanged also runs ValidYear and restores the old value on failure.
			grid1.SetIntegerBinding(G1_RMFGYEAR, G1_CMFGYEAR, this, null, oNameplate, "YearOfMfg", "0");
			grid1.SetMinMaxValidation(G1_RMFGYEAR, G1_CMFGYEAR, LocalizedStrings.SR.App_Nameplate_YearofMfr, string.Empty, 1900.0, 2050.0);

            // The type list depends on the manufacturer. Mfr is turned into its code, and
            // CircuitBreakerTypes keeps only the limit entries with that code. The list is rebuilt
            // on every resync, so after a manufacturer change the next resync offers that maker's
            // types.
            string mfgCode = ManufacturerTable.MfrCode(oNameplate.Mfr);
            m_cBreakerTypes = CircuitBreakerTypes(mfgCode);
			grid1.SetBaseStyle(G1_RTYPE, G1_CTYPE, EGridBaseStyle.ComboBox);
			grid1.SetChoiceListBinding(G1_RTYPE, G1_CTYPE, this, null, oNameplate, "TypeForDisplay", m_cBreakerTypes);
			// BIL and kV share row 10 (G1_RKV equals G1_RBIL), in columns 6 and 2; both show one
			// decimal place.
			grid1.SetDecimalBinding(G1_RKV, G1_CBIL, this, null, oNameplate, "BIL", "0.0");
			grid1.SetDecimalBinding(G1_RKV, G1_CKV, this, null, oNameplate, "kV", "0.0");
			grid1.SetDecimalBinding(G1_RAMPS, G1_CAMPS, this, null, oNameplate, "Amps", "0.0");
			grid1.SetBaseStyle(G1_RINTERRUPTRATING, G1_CINTERRUPTRATING, EGridBaseStyle.ComboBox);
			// The rating choices are those read from the ratings file, or no entries at all if the
			// file was missing or failed to load.
			grid1.SetChoiceListBinding(G1_RINTERRUPTRATING, G1_CINTERRUPTRATING, this, null, oNameplate, "InterruptingRating", m_cInterruptingRating);
			grid1.SetTextBinding(G1_RMECHANISMTYPE, G1_CMECHANISMTYPE, this, null, oNameplate, "MechanismType", false);
			// Only the types below get extra bindings; any other apparatus type keeps just the
			// common fields above. Each branch has to address the cells that InitializeGrid
			// created for the same type.
			switch (m_oModel.ApparatusType)
			{
			case EApparatus.SF6DeadTankBreaker:
                // The tank count goes through ChoiceListTanks with the blank-first list, and
                // volume units use the oil volume unit enum.
                SF6BreakerNameplate oSF6Breaker = (SF6BreakerNameplate)oNameplate;
				grid1.SetDecimalBinding(G1_RSF6_CONTROLVOLTS, G1_CSF6_CONTROLVOLTS, this, null, oSF6Breaker, "CtrlVolts", "0.0");
				grid1.SetChoiceListBinding(G1_RSF6_NUMBERTANKS, G1_CSF6_NUMBERTANKS, this, null, oSF6Breaker, "ChoiceListTanks", m_cNumberOfTanks);
				grid1.SetDecimalBinding(G1_RSF6_VOLUME, G1_CSF6_VOLUME, this, null, oSF6Breaker, "SF6Volume", "0.0");
				grid1.SetEnumBinding(G1_RSF6_VOLUME, G1_CSF6_VOLUMEUNITS, this, null, oSF6Breaker, "VolumeUnits", Dta7DataModelLib.Localizer, typeof(Obsaro.SFRA6DataModel.EOilVolUnits));
				grid1.SetDecimalBinding(G1_RSF6_TOTALWEIGHT, G1_CSF6_TOTALWEIGHT, this, null, oSF6Breaker, "TotalWeight", "0.0");
                grid1.SetEnumBinding(G1_RSF6_TOTALWEIGHT, G1_CSF6_WEIGHTUNITS, this, null, oSF6Breaker, "TotalWeightUnits", Dta7DataModelLib.Localizer, typeof(UNIT));
				// Control volts, SF6 volume and total weight reject values below 0.
				grid1.SetMinValidation(G1_RSF6_CONTROLVOLTS, G1_CSF6_CONTROLVOLTS, LocalizedStrings.SR.Breaker_Nameplate_ControlVolts, "", 0.0);
				grid1.SetMinValidation(G1_RSF6_VOLUME, G1_CSF6_VOLUME, LocalizedStrings.SR.SF6_Nameplate_SF6Volume, "", 0.0);
				grid1.SetMinValidation(G1_RSF6_TOTALWEIGHT, G1_CSF6_TOTALWEIGHT, LocalizedStrings.SR.Breaker_Nameplate_TotalWeight, "", 0.0);
				break;
			case EApparatus.OilCircuitBreaker:
                // Same control volts and tank cells as SF6, with oil volume and its units on row
                // 13.
                OilCircuitBreakerNameplate oOil = (OilCircuitBreakerNameplate)oNameplate;
                grid1.SetDecimalBinding(G1_ROIL_CONTROLVOLTS, G1_COIL_CONTROLVOLTS, this, null, oOil, "CtrlVolts", "0.0");
				grid1.SetChoiceListBinding(G1_ROIL_NUMBERTANKS, G1_COIL_NUMBERTANKS, this, null, oOil, "ChoiceListTanks", m_cNumberOfTanks);
				grid1.SetDecimalBinding(G1_ROIL_OILVOLUME, G1_COIL_VOLUME, this, null, oOil, "OilVolume", "0.0");
                grid1.SetEnumBinding(G1_ROIL_OILVOLUMEUNITS, G1_COIL_VOLUMEUNITS, this, null, oOil, "VolumeUnits", Dta7DataModelLib.Localizer, typeof(Obsaro.SFRA6DataModel.EOilVolUnits));
				grid1.SetMinValidation(G1_ROIL_CONTROLVOLTS, G1_COIL_CONTROLVOLTS, LocalizedStrings.SR.Breaker_Nameplate_ControlVolts, "", 0.0);
				grid1.SetMinValidation(G1_ROIL_OILVOLUME, G1_COIL_VOLUME, LocalizedStrings.SR.Oil_Nameplate_OilVolume, "", 0.0);
				break;
			case EApparatus.VacuumBreaker:
                // Mechanism design here leaves out LiveTank and Other, as set by
                // AddVacuumBreakerRows. Weight binds through the oil row constants, which name row
                // 13 just as G1_RVAC_WEIGHT does.
                VacuumBreakerNameplate oVacuum = (VacuumBreakerNameplate)oNameplate;
				grid1.SetEnumBinding(G1_RVAC_MECHDESIGN, G1_CVAC_MECHDESIGN, this, null, oVacuum, "MechDesign", Dta7DataModelLib.Localizer, typeof(EVBreakerMechDesign), null, m_cRemoveMechDesignEnums);
                grid1.SetDecimalBinding(G1_ROIL_OILVOLUME, G1_CVAC_WEIGHT, this, null, oVacuum, "Weight", "0.0");
                grid1.SetEnumBinding(G1_ROIL_OILVOLUMEUNITS, G1_CVAC_WEIGHTUNITS, this, null, oVacuum, "WeightUnits", Dta7DataModelLib.Localizer, typeof(UNIT));
				grid1.SetDecimalBinding(G1_RVAC_TOTALWEIGHT, G1_CVAC_TOTALWEIGHT, this, null, oVacuum, "TotalWeight", "0.0");
				grid1.SetEnumBinding(G1_RVAC_TOTALWEIGHT, G1_CVAC_WEIGHTUNITS, this, null, oVacuum, "TotalWeightUnits", Dta7DataModelLib.Localizer, typeof(UNIT));
				grid1.SetDecimalBinding(G1_RVAC_CONTROLVOLTS, G1_CVAC_CONTROLVOLTS, this, null, oVacuum, "CtrlVolts", "0.0");
				grid1.SetMinValidation(G1_ROIL_OILVOLUME, G1_CVAC_WEIGHT, LocalizedStrings.SR.App_Nameplate_Weight, "", 0.0);
				grid1.SetMinValidation(G1_RVAC_TOTALWEIGHT, G1_CVAC_TOTALWEIGHT, LocalizedStrings.SR.Breaker_Nameplate_TotalWeight, "", 0.0);
				grid1.SetMinValidation(G1_RVAC_CONTROLVOLTS, G1_CVAC_CONTROLVOLTS, LocalizedStrings.SR.Breaker_Nameplate_ControlVolts, "", 0.0);
				break;
			case EApparatus.AirMagneticBreaker:
                // Air magnetic and air blast use the same cells; they differ only in nameplate
                // class and in which mechanism design values AddAirBreakerRows removed.
                AirMagneticBreakerNameplate oAirMag = (AirMagneticBreakerNameplate)oNameplate;
				grid1.SetEnumBinding(G1_RAIR_MECHDESIGN, G1_CAIR_MECHDESIGN, this, null, oAirMag, "MechDesign", Dta7DataModelLib.Localizer, typeof(EVBreakerMechDesign), null, m_cRemoveMechDesignEnums);
                grid1.SetDecimalBinding(G1_ROIL_OILVOLUME, G1_CAIR_WEIGHT, this, null, oAirMag, "Weight", "0.0");
                grid1.SetEnumBinding(G1_ROIL_OILVOLUMEUNITS, G1_CAIR_WEIGHTUNITS, this, null, oAirMag, "WeightUnits", Dta7DataModelLib.Localizer, typeof(UNIT));
				grid1.SetMinValidation(G1_ROIL_OILVOLUME, G1_CAIR_WEIGHT, LocalizedStrings.SR.App_Nameplate_Weight, "", 0.0);
				break;
			case EApparatus.AirBlastBreaker:
                AirBlastBreakerNameplate oAirBlast = (AirBlastBreakerNameplate)oNameplate;
				grid1.SetEnumBinding(G1_RAIR_MECHDESIGN, G1_CAIR_MECHDESIGN, this, null, oAirBlast, "MechDesign", Dta7DataModelLib.Localizer, typeof(EVBreakerMechDesign), null, m_cRemoveMechDesignEnums);
                grid1.SetDecimalBinding(G1_ROIL_OILVOLUME, G1_CAIR_WEIGHT, this, null, oAirBlast, "Weight", "0.0");
                grid1.SetEnumBinding(G1_ROIL_OILVOLUMEUNITS, G1_CAIR_WEIGHTUNITS, this, null, oAirBlast, "WeightUnits", Dta7DataModelLib.Localizer, typeof(UNIT));
				grid1.SetMinValidation(G1_ROIL_OILVOLUME, G1_CAIR_WEIGHT, LocalizedStrings.SR.App_Nameplate_Weight, "", 0.0);
				break;
			case EApparatus.LiveTankBreaker:
                // Control volts binds on G1_RLIVE_TOTALWEIGHT's row, which is row 14 like
                // G1_RLIVE_CONTROLVOLTS. Interrupting medium binds on G1_RLIVE_WEIGHT's row, which
                // is row 13.
                LiveTankBreakerNameplate oLiveTank = (LiveTankBreakerNameplate)oNameplate;
				grid1.SetEnumBinding(G1_RLIVE_MECHDESIGN, G1_CLIVE_MECHDESIGN, this, null, oLiveTank, "MechDesign", Dta7DataModelLib.Localizer, typeof(EVBreakerMechDesign), null, m_cRemoveMechDesignEnums);
				grid1.SetDecimalBinding(G1_RLIVE_WEIGHT, G1_CLIVE_WEIGHT, this, null, oLiveTank, "Weight", "0.0");
                grid1.SetEnumBinding(G1_RLIVE_WEIGHT, G1_CLIVE_WEIGHTUNITS, this, null, oLiveTank, "WeightUnits", Dta7DataModelLib.Localizer, typeof(UNIT));
				grid1.SetDecimalBinding(G1_RLIVE_TOTALWEIGHT, G1_CLIVE_TOTALWEIGHT, this, null, oLiveTank, "TotalWeight", "0.0");
				grid1.SetEnumBinding(G1_RLIVE_TOTALWEIGHT, G1_CLIVE_TOTALWEIGHTUNITS, this, null, oLiveTank, "TotalWeightUnits", Dta7DataModelLib.Localizer, typeof(UNIT));
				grid1.SetDecimalBinding(G1_RLIVE_TOTALWEIGHT, G1_CLIVE_CONTROLVOLTS, this, null, oLiveTank, "CtrlVolts", "0.0");
				grid1.SetEnumBinding(G1_RLIVE_WEIGHT, G1_CLIVE_INTRRPTNGMEDIUM, this, null, oLiveTank, "InterruptMedium", Dta7DataModelLib.Localizer, typeof(EInterruptMedium), null, m_cRemoveInterruptingMediumEnums);
				// The layout row is not bound; it receives LayoutNumber + 1, so a stored layout of
				// 0 shows as 1. Column 2 here is the same column as the layout button, since
				// G1_CLIVE_CONTROLVOLTS and G1_CLIVE_LAYOUTBUTTON are both 2.
				grid1.SetCellValue(G1_RLIVE_LAYOUT, G1_CLIVE_CONTROLVOLTS, oLiveTank.LiveTankLayout.LayoutNumber + 1);
				grid1.SetMinValidation(G1_RLIVE_WEIGHT, G1_CLIVE_WEIGHT, LocalizedStrings.SR.App_Nameplate_Weight, "", 0.0);
				grid1.SetMinValidation(G1_RLIVE_TOTALWEIGHT, G1_CLIVE_TOTALWEIGHT, LocalizedStrings.SR.Breaker_Nameplate_TotalWeight, "", 0.0);
				grid1.SetMinValidation(G1_RLIVE_TOTALWEIGHT, G1_CLIVE_CONTROLVOLTS, LocalizedStrings.SR.Breaker_Nameplate_ControlVolts, "", 0.0);				
				break;
			case EApparatus.Recloser:
                // Recloser weight and its units sit on row 11, and the interrupting medium on row
                // 13 leaves out Other.
                RecloserNameplate oRecloser = (RecloserNameplate)oNameplate;
				grid1.SetDecimalBinding(G1_RRCLSR_WEIGHT, G1_CRCLSR_WEIGHT, this, null, oRecloser, "Weight", "0.0");
                grid1.SetEnumBinding(G1_RRCLSR_WEIGHT, G1_CRCLSR_WEIGHTUNITS, this, null, oRecloser, "WeightUnits", Dta7DataModelLib.Localizer, typeof(UNIT));
				grid1.SetEnumBinding(G1_RRCLSR_INTRRPTNGMEDIUM, G1_CRCLSR_INTRRPTNGMEDIUM, this, null, oRecloser, "InterruptMedium", Dta7DataModelLib.Localizer, typeof(EInterruptMedium), null, m_cRemoveInterruptingMediumEnums);
				grid1.SetMinValidation(G1_RRCLSR_WEIGHT, G1_CRCLSR_WEIGHT, LocalizedStrings.SR.App_Nameplate_Weight, "", 0.0);
				break;
			}
			// The checks for every type run after the switch: year at least 1900, and BIL, kV and
			// amps at least 0.
			grid1.SetMinValidation(G1_RMFGYEAR, G1_CMFGYEAR, LocalizedStrings.SR.App_Nameplate_YearofMfr, "", 1900);
			grid1.SetMinValidation(G1_RKV, G1_CBIL, LocalizedStrings.SR.App_Nameplate_BIL, "", 0.0);
			grid1.SetMinValidation(G1_RKV, G1_CKV, LocalizedStrings.SR.App_Nameplate_kV, "", 0.0);
			grid1.SetMinValidation(G1_RAMPS, G1_CAMPS, LocalizedStrings.SR.App_Nameplate_Amps, "", 0.0);
		}
        /// <summary>
        /// Called when a cell changes
        /// </summary>
        /// <param name="oSrcGrid">Grid that sent the message</param>
        /// <param name="ixRow">Changed cell row</param>
        /// <param name="ixColumn">Changed cell column</param>
        /// <param name="oDataSource">Optional data source passed by binding method</param>
        /// <param name="sDataMember">Optional data member passed by binding method</param>
        /// <param name="oTag">Optional tag supplied to binding method</param>
        /// <param name="oNewValue">New value (value after user's change)</param>
        /// <param name="oOldValue">Old value (value before user's change)</param>
        public void CellChanged(
			BoundGrid oSrcGrid, int ixRow, int ixColumn,
			object oDataSource, string sDataMember, object oTag,
			object oNewValue, object oOldValue)
		{
            // Set by the manufacturer and layout cases and handed to NotifyModelChanged, which
            // asks it to also redraw the uneven bar.
            bool 
                bRedrawUnevenBar = false;
			// Dispatch goes by the bound data member name, not by cell position, so a case keeps
			// working if its cell moves.
			switch (sDataMember)
            {
            // Typed company, division and location values go to TestForAddListEntry with the
            // matching shared list; the cast assumes the new value is a string.
            case "Company":
                TestForAddListEntry(ixRow, ixColumn, s_cCompanies, (string)oNewValue);
				break;
			case "Division":
				TestForAddListEntry(ixRow, ixColumn, s_cDivisions, (string)oNewValue);
				break;
			case "Location":
				TestForAddListEntry(ixRow, ixColumn, s_cLocations, (string)oNewValue);
				break;
			case "SerialNumber":
				// A serial number edit re-initializes the bushing nameplates from the model when
				// the new and old value objects are not the same object.
				if (oNewValue != oOldValue)
				{
					m_oModel.Nameplate.InitializeBushingNameplates(m_oModel, false);
				}
				break;
			case "MfrForDisplay":
				// The previously chosen type belongs to the old manufacturer's list, so it is
				// blanked. The type list itself is rebuilt from the new manufacturer code on the
				// next resync.
				if (oDataSource != null && oDataSource is BreakerNameplate)
				{
					((BreakerNameplate)oDataSource).Type = string.Empty;
				}
				bRedrawUnevenBar = true;
				break;
			case "LAYOUT":
                // The layout button is bound only in AddLiveTankBreakerRows, so this case is
                // reached on live tank grids, where these casts match the model.
                LiveTankBreakerNameplate oNameplate = (LiveTankBreakerNameplate)m_oModel.Nameplate;
                // The dialog opens on the current layout, and the using block disposes it on every
                // path out, including the early return.
                using (LiveTankBreakerLayoutDialog oDialog = new LiveTankBreakerLayoutDialog(oNameplate.LiveTankLayout.LayoutNumber))
                {
                    // Both an OK from the dialog and a Yes to the warning are needed. Because &&
                    // short-circuits, the warning appears only after OK.
                    if ((DialogResult.OK == oDialog.ShowDialog()) &&
                        (MessageBox.Show(LocalizedStrings.SR.LiveTankLayoutDlg_Confirmation,
                                        LocalizedStrings.SR.LiveTankLayoutDlg_ConfirmationTitle,
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes))
                    {
                        // The overall tests are cleared and rebuilt for the chosen layout before
                        // the nameplate records the new number, so the tests and the stored layout
                        // change together.
                        LiveTankBreaker oBreaker = (LiveTankBreaker)m_oModel.CurrentSessionApparatus;
                        int iUserLayout = oDialog.SelectedLayout;
                        oBreaker.BreakerOverallTests.Clear();
                        oBreaker.BuildOverallTest(iUserLayout);
                        oNameplate.LiveTankLayout.LayoutNumber = iUserLayout;
                        bRedrawUnevenBar = true;
                    }
                    else
                    {
                        // Cancel or No leaves the tests and the layout untouched and skips
                        // NotifyModelChanged entirely.
                        return;
                    }
                }
				break;
			case "YearOfMfg":
				// An invalid year puts the old value back into the cell and returns without
				// notifying the model. The cast assumes the bound value arrives as an int.
				if (!ValidYear((int)oNewValue))
				{
					grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
					return;
				}
				break;
            default:
                break;
			}
			// Every change not rejected above reaches the model notification, including members
			// with no case of their own.
			NotifyModelChanged(bRedrawUnevenBar);
		}
        #endregion

        #region Initialization
		/// <summary>
		/// Initializes grid controls.
		/// </summary>
		private void InitializeGrid()
		{
			// Batches the row and style changes; EndUpdate(false) closes the batch once the
			// type-specific rows are in place.
			grid1.BeginUpdate();
            // Hides the grid's own row 0 and column 0, so only the designed cells show.
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            grid1.UseNewLayoutApproach = true;
            // The banner row is hidden too, while rows 1 and 2 stay frozen at the top when the
            // grid scrolls.
            grid1.HideRows[G1_RBANNER] = true;
			grid1.Rows.FrozenCount = 2;
			// Dropdowns such as the manufacturer list show up to 40 entries before scrolling.
			grid1.DropDownRowCount = 40;
            // Clearing first keeps a second load from adding the same enum values to the removal
            // lists twice.
            m_cRemoveMechDesignEnums.Clear();
            m_cRemoveInterruptingMediumEnums.Clear();
			// Each branch grows RowCount from the designer's 12 and styles the new cells. A type
			// with no case keeps the 12 common rows.
			switch (DtaDispatcher.Model.ApparatusType)
			{
			case EApparatus.SF6DeadTankBreaker:
                AddSF6DeadTankBreakerRows();
				break;
            case EApparatus.OilCircuitBreaker:
                AddOilBreakerRows();
				break;
            case EApparatus.VacuumBreaker:
                AddVacuumBreakerRows();
				break;
			case EApparatus.AirMagneticBreaker:
            case EApparatus.AirBlastBreaker:				
                AddAirBreakerRows(DtaDispatcher.Model.ApparatusType);
				break;
            case EApparatus.LiveTankBreaker:
                AddLiveTankBreakerRows();
				break;
            case EApparatus.Recloser:
                AddRecloserRows();
                break;
			}
            grid1.EndUpdate(false);
		}

		/// <summary>
		/// Initializes grid literals
		/// </summary>
		private void InitializeGrid1Literals()
		{
			// Writes localized label text over the designer's texts for the rows that every
			// apparatus type shares.
			grid1[G1_RHEADER, G1_CLABELS1].Text = LocalizedStrings.SR.App_Nameplate_CompanyInfo;
			grid1[G1_RCOMPANY, G1_CLABELS1].Text = LocalizedStrings.SR.App_Nameplate_Company;
			grid1[G1_RLOCATION, G1_CLABELS2].Text = LocalizedStrings.SR.App_Nameplate_Location;
			grid1[G1_RDIVISION, G1_CLABELS1].Text = LocalizedStrings.SR.App_Nameplate_Division;
			grid1[G1_RSPECIALID, G1_CLABELS2].Text = LocalizedStrings.SR.App_Nameplate_SpecialID;
			grid1[G1_RSERIALNUM, G1_CLABELS1].Text = LocalizedStrings.SR.App_Nameplate_SerialNumber;
            grid1[G1_RCCTDESIGNATION, G1_CLABELS2].Text = LocalizedStrings.SR.App_Nameplate_CCTDesignation;
			grid1[G1_RMFG, G1_CLABELS1].Text = LocalizedStrings.SR.App_Nameplate_Manufacturer;
			// Row 10 column 1 is the kV label; G1_RBIL names the same row as G1_RKV.
			grid1[G1_RBIL, G1_CLABELS1].Text = LocalizedStrings.SR.App_Nameplate_kV;
			grid1[G1_RMFGLOC, G1_CLABELS2].Text = LocalizedStrings.SR.App_Nameplate_MfrLocation;
			grid1[G1_RAMPS, G1_CLABELS1].Text = LocalizedStrings.SR.App_Nameplate_Amps;
			grid1[G1_RMFGYEAR, G1_CLABELS2].Text = LocalizedStrings.SR.App_Nameplate_YearofMfr;
			grid1[G1_RBIL, G1_CLABELS2].Text = LocalizedStrings.SR.App_Nameplate_BIL;
			// Column 7 beside the BIL value carries the kV unit text.
			grid1[G1_RBIL, G1_CLABELS2 + 2].Text = LocalizedStrings.SR.App_Nameplate_kV;
			grid1[G1_RTYPE, G1_CLABELS1].Text = LocalizedStrings.SR.App_Nameplate_Type;
			grid1[G1_RINTERRUPTRATING, G1_CLABELS1].Text = LocalizedStrings.SR.App_Nameplate_InterruptRating;
			grid1[G1_RMECHANISMTYPE, G1_CLABELS2].Text = LocalizedStrings.SR.App_Nameplate_MechanismType;
			// Type-specific labels follow. Every branch returns, and a type with no case keeps
			// only the common labels.
			switch (DtaDispatcher.Model.ApparatusType)
			{
			default:
				return;
			case EApparatus.SF6DeadTankBreaker:
                InitializeSF6DeadTankBreakerLiterals();
				return;
            case EApparatus.OilCircuitBreaker:
                InitializeOilBreakerLiterals();
				return;
            case EApparatus.VacuumBreaker:
                InitializeVacuumBreakerLiterals();
				return;
            case EApparatus.AirBlastBreaker:
                InitializeAirBlastLiterals();
				return;
            case EApparatus.AirMagneticBreaker:
                InitializeAirMagneticLiterals();
				return;
            case EApparatus.LiveTankBreaker:
                InitializeLiveTankBreakerLiterals();
				return;
            case EApparatus.Recloser:
                InitializeRecloserLiterals();
                return;
			}
		}

		/// <summary>
		/// Initializes sf6 dead tank breaker literals
		/// </summary>
		private void InitializeSF6DeadTankBreakerLiterals()
		{
			string sFullString = LocalizedStrings.SR.App_Nameplate_Nameplate(CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), EApparatus.SF6DeadTankBreaker));
			// The details header is built from the localized name of the apparatus type and
			// written to row 6.
			sFullString = LocalizedStrings.SR.Breaker_Nameplate_DetailsHeader(CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), EApparatus.SF6DeadTankBreaker));
			grid1[G1_RDETAILSHEADER, G1_CLABELS1].Text = sFullString;
			// The control volts label goes in column 5 of row 11, beside the Amps label in column
			// 1.
			grid1[G1_RSF6_CONTROLVOLTS, G1_CLABELS2].Text = LocalizedStrings.SR.Breaker_Nameplate_ControlVolts;
			grid1[G1_RSF6_VOLUME, G1_CLABELS1].Text = LocalizedStrings.SR.SF6_Nameplate_SF6Volume;
			// The tank count label shares row 13 with the SF6 volume label.
			grid1[G1_RSF6_VOLUME, G1_CLABELS2].Text = LocalizedStrings.SR.Breaker_Nameplate_NumberOfTanks;
			grid1[G1_RSF6_TOTALWEIGHT, G1_CLABELS1].Text = LocalizedStrings.SR.Breaker_Nameplate_TotalWeight;
		}
		
        /// <summary>
		/// Initializes oil breaker literals
		/// </summary>
		private void InitializeOilBreakerLiterals()
		{
            string sFullString = LocalizedStrings.SR.App_Nameplate_Nameplate(CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), EApparatus.OilCircuitBreaker));
            sFullString = LocalizedStrings.SR.Breaker_Nameplate_DetailsHeader(CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), EApparatus.OilCircuitBreaker));
			grid1[G1_RDETAILSHEADER, G1_CLABELS1].Text = sFullString;
			// Same control volts position as SF6, with the oil volume and tank count labels on row
			// 13.
			grid1[G1_ROIL_CONTROLVOLTS, G1_CLABELS2].Text = LocalizedStrings.SR.Breaker_Nameplate_ControlVolts;
			grid1[G1_ROIL_OILVOLUME, G1_CLABELS1].Text = LocalizedStrings.SR.Oil_Nameplate_OilVolume;
			grid1[G1_ROIL_NUMBERTANKS, G1_CLABELS2].Text = LocalizedStrings.SR.Breaker_Nameplate_NumberOfTanks;
		}

		/// <summary>
		/// Initializes vacuum breaker literals
		/// </summary>
		private void InitializeVacuumBreakerLiterals()
		{
            string sFullString = LocalizedStrings.SR.App_Nameplate_Nameplate(CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), EApparatus.VacuumBreaker));
            sFullString = LocalizedStrings.SR.Breaker_Nameplate_DetailsHeader(CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), EApparatus.VacuumBreaker));
			grid1[G1_RDETAILSHEADER, G1_CLABELS1].Text = sFullString;
            // The mechanism design label takes row 11 column 5, the spot that other types use for
            // control volts.
            grid1[G1_RVAC_MECHDESIGN, G1_CLABELS2].Text = LocalizedStrings.SR.Breaker_Nameplate_MechDesign;
            grid1[G1_RVAC_WEIGHT, G1_CLABELS1].Text = LocalizedStrings.SR.App_Nameplate_Weight;
			grid1[G1_RVAC_TOTALWEIGHT, G1_CLABELS1].Text = LocalizedStrings.SR.Breaker_Nameplate_TotalWeight;
			// The control volts label goes in row 13 column 5, the same cell that
			// G1_RVAC_CONTROLVOLTS names.
			grid1[G1_RVAC_WEIGHT, G1_CLABELS2].Text = LocalizedStrings.SR.Breaker_Nameplate_ControlVolts;
		}

		/// <summary>
		/// Initializes air blast breaker literals
		/// </summary>
		private void InitializeAirBlastLiterals()
		{
            string sFullString = LocalizedStrings.SR.App_Nameplate_Nameplate(CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), EApparatus.AirBlastBreaker));
            sFullString = LocalizedStrings.SR.Breaker_Nameplate_DetailsHeader(CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), EApparatus.AirBlastBreaker));
			grid1[G1_RDETAILSHEADER, G1_CLABELS1].Text = sFullString;
			// Air blast and air magnetic write identical labels; only the header's apparatus name
			// differs.
			grid1[G1_RAIR_MECHDESIGN, G1_CLABELS2].Text = LocalizedStrings.SR.Breaker_Nameplate_MechDesign;
			grid1[G1_RAIR_WEIGHT, G1_CLABELS1].Text = LocalizedStrings.SR.App_Nameplate_Weight;
		}

		/// <summary>
		/// Initializes air magnetic breaker literals
		/// </summary>
		private void InitializeAirMagneticLiterals()
		{
            string sFullString = LocalizedStrings.SR.App_Nameplate_Nameplate(CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), EApparatus.AirMagneticBreaker));
            sFullString = LocalizedStrings.SR.Breaker_Nameplate_DetailsHeader(CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), EApparatus.AirMagneticBreaker));
			grid1[G1_RDETAILSHEADER, G1_CLABELS1].Text = sFullString;
			grid1[G1_RAIR_MECHDESIGN, G1_CLABELS2].Text = LocalizedStrings.SR.Breaker_Nameplate_MechDesign;
			grid1[G1_RAIR_WEIGHT, G1_CLABELS1].Text = LocalizedStrings.SR.App_Nameplate_Weight;
		}

		/// <summary>
		/// Initializes live tank breaker literals
		/// </summary>
		private void InitializeLiveTankBreakerLiterals()
		{
            string sFullString = LocalizedStrings.SR.App_Nameplate_Nameplate(CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), EApparatus.LiveTankBreaker));
            sFullString = LocalizedStrings.SR.Breaker_Nameplate_DetailsHeader(CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), EApparatus.LiveTankBreaker));
			grid1[G1_RDETAILSHEADER, G1_CLABELS1].Text = sFullString;
			grid1[G1_RLIVE_MECHDESIGN, G1_CLABELS2].Text = LocalizedStrings.SR.Breaker_Nameplate_MechDesign;
			// On live tank grids the right-hand label column carries mechanism design, weight and
			// total weight. The left-hand column carries interrupting medium, control volts and
			// the layout banner.
			grid1[G1_RLIVE_WEIGHT, G1_CLABELS2].Text = LocalizedStrings.SR.App_Nameplate_Weight;
			grid1[G1_RLIVE_TOTALWEIGHT, G1_CLABELS2].Text = LocalizedStrings.SR.Breaker_Nameplate_TotalWeight;
			grid1[G1_RLIVE_TOTALWEIGHT, G1_CLABELS1].Text = LocalizedStrings.SR.Breaker_Nameplate_ControlVolts;
			grid1[G1_RLIVE_WEIGHT, G1_CLABELS1].Text = LocalizedStrings.SR.Breaker_Nameplate_InterruptingMedium;
            grid1[G1_RLIVE_LAYOUT, G1_CLABELS1].Text = LocalizedStrings.SR.Breaker_Layout_Banner;
		}

		/// <summary>
		/// Initializes recloser literals
		/// </summary>
		private void InitializeRecloserLiterals()
		{
            string sFullString = LocalizedStrings.SR.App_Nameplate_Nameplate(CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), EApparatus.Recloser));
            sFullString = LocalizedStrings.SR.Breaker_Nameplate_DetailsHeader(CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), EApparatus.Recloser));
			grid1[G1_RDETAILSHEADER, G1_CLABELS1].Text = sFullString;
			// Recloser weight is labelled on row 11 column 5, and the interrupting medium on row
			// 13 column 1.
			grid1[G1_RRCLSR_WEIGHT, G1_CLABELS2].Text = LocalizedStrings.SR.App_Nameplate_Weight;
			grid1[G1_RRCLSR_INTRRPTNGMEDIUM, G1_CLABELS1].Text = LocalizedStrings.SR.Breaker_Nameplate_InterruptingMedium;
		}
		
        /// <summary>
        /// Adds specific sf6 dead tank breaker rows to the base grid
        /// </summary>
        private void AddSF6DeadTankBreakerRows()
		{
            // Raises the 12 designer rows to 14, adding rows 13 and 14.
            grid1.RowCount += 2;
			grid1.SetBaseStyle(G1_RSF6_CONTROLVOLTS, G1_CLABELS2, EGridBaseStyle.RowHeader3);
			grid1.SetBaseStyle(G1_RSF6_NUMBERTANKS, G1_CLABELS2, EGridBaseStyle.RowHeader3);
			grid1.SetBaseStyle(G1_RSF6_VOLUME, G1_CLABELS1, EGridBaseStyle.RowHeader3);
			grid1.SetBaseStyle(G1_RSF6_TOTALWEIGHT, G1_CLABELS1, EGridBaseStyle.RowHeader3);
			grid1.SetBaseStyle(G1_RSF6_VOLUMEUNITS, G1_CSF6_VOLUMEUNITS, EGridBaseStyle.ComboBox);
			grid1.SetBaseStyle(G1_RSF6_WEIGHTUNITS, G1_CSF6_WEIGHTUNITS, EGridBaseStyle.ComboBox);
			
            // Merges columns 6 and 7 so that control volts spans both, like the designer's value
            // cells.
            grid1.CoveredRanges.Add(GridRangeInfo.Cells(G1_RSF6_CONTROLVOLTS, G1_CSF6_CONTROLVOLTS, G1_RSF6_CONTROLVOLTS, G1_CSF6_CONTROLVOLTS + 1));
			grid1.SetBaseStyle(G1_RSF6_CONTROLVOLTS, G1_CSF6_CONTROLVOLTS, EGridBaseStyle.Standard);
			
            // The tank count gets the same two-column merge and becomes a dropdown.
            grid1.CoveredRanges.Add(GridRangeInfo.Cells(G1_RSF6_NUMBERTANKS, G1_CSF6_NUMBERTANKS, G1_RSF6_NUMBERTANKS, G1_CSF6_NUMBERTANKS + 1));
			grid1.SetBaseStyle(G1_RSF6_NUMBERTANKS, G1_CSF6_NUMBERTANKS, EGridBaseStyle.ComboBox);
			
            // Hides columns 5 to 7 of row 14, which the SF6 layout leaves empty.
            grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(G1_RSF6_UNUSEDCELLSROW, G1_CSF6_FIRSTUNUSEDCELL, G1_RSF6_UNUSEDCELLSROW, G1_CSF6_LASTUNUSEDCELL));
		}
		
        /// <summary>
        /// Adds specific oil breaker rows to the base grid
        /// </summary>
        private void AddOilBreakerRows()
		{
            // Adds row 13 only, raising RowCount from 12 to 13.
            grid1.RowCount += 1;
			grid1.SetBaseStyle(G1_ROIL_OILVOLUME, G1_CLABELS1, EGridBaseStyle.RowHeader3);
			grid1.SetBaseStyle(G1_ROIL_CONTROLVOLTS, G1_CLABELS2, EGridBaseStyle.RowHeader3);
			grid1.SetBaseStyle(G1_ROIL_NUMBERTANKS, G1_CLABELS2, EGridBaseStyle.RowHeader3);
			grid1.SetBaseStyle(G1_ROIL_OILVOLUMEUNITS, G1_COIL_VOLUMEUNITS, EGridBaseStyle.ComboBox);
			grid1.CoveredRanges.Add(GridRangeInfo.Cells(G1_ROIL_CONTROLVOLTS, G1_COIL_CONTROLVOLTS, G1_ROIL_CONTROLVOLTS, G1_COIL_CONTROLVOLTS + 1));
			grid1.SetBaseStyle(G1_ROIL_CONTROLVOLTS, G1_COIL_CONTROLVOLTS, EGridBaseStyle.Standard);
			grid1.CoveredRanges.Add(GridRangeInfo.Cells(G1_ROIL_NUMBERTANKS, G1_COIL_NUMBERTANKS, G1_ROIL_NUMBERTANKS, G1_COIL_NUMBERTANKS + 1));
			grid1.SetBaseStyle(G1_ROIL_NUMBERTANKS, G1_COIL_NUMBERTANKS, EGridBaseStyle.ComboBox);
		}
		
        /// <summary>
        /// Adds specific vacuum breaker rows to the base grid
        /// </summary>
        private void AddVacuumBreakerRows()
		{
            // Adds rows 13 and 14, and removes LiveTank and Other from the mechanism design
            // choices.
            grid1.RowCount += 2;
            m_cRemoveMechDesignEnums.Add(EVBreakerMechDesign.LiveTank);
            m_cRemoveMechDesignEnums.Add(EVBreakerMechDesign.Other);
			grid1.SetBaseStyle(G1_RVAC_MECHDESIGN, G1_CLABELS2, EGridBaseStyle.RowHeader3);
			grid1.SetBaseStyle(G1_RVAC_WEIGHT, G1_CLABELS1, EGridBaseStyle.RowHeader3);
			grid1.SetBaseStyle(G1_RVAC_TOTALWEIGHT, G1_CLABELS1, EGridBaseStyle.RowHeader3);
			grid1.SetBaseStyle(G1_RVAC_CONTROLVOLTS, G1_CLABELS2, EGridBaseStyle.RowHeader3);
			grid1.CoveredRanges.Add(GridRangeInfo.Cells(G1_RVAC_MECHDESIGN, G1_CVAC_MECHDESIGN, G1_RVAC_MECHDESIGN, G1_CVAC_MECHDESIGN + 1));
			grid1.SetBaseStyle(G1_RVAC_MECHDESIGN, G1_CVAC_MECHDESIGN, EGridBaseStyle.ComboBox);
			// Hides row 14 from column 5 through column 7 (G1_CVAC_CONTROLVOLTS + 1).
			grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(G1_RVAC_TOTALWEIGHT, G1_CLABELS2, G1_RVAC_TOTALWEIGHT, G1_CVAC_CONTROLVOLTS + 1));
			grid1.SetBaseStyle(G1_RVAC_WEIGHT, G1_CVAC_WEIGHTUNITS, EGridBaseStyle.ComboBox);
			grid1.SetBaseStyle(G1_RVAC_TOTALWEIGHT, G1_CVAC_WEIGHTUNITS, EGridBaseStyle.ComboBox);
			
            // Merges control volts across columns 6 and 7 on row 13 as a plain edit cell.
            grid1.CoveredRanges.Add(GridRangeInfo.Cells(G1_RVAC_CONTROLVOLTS, G1_CVAC_CONTROLVOLTS, G1_RVAC_CONTROLVOLTS, G1_CVAC_CONTROLVOLTS + 1));
			grid1.SetBaseStyle(G1_RVAC_CONTROLVOLTS, G1_CVAC_CONTROLVOLTS, EGridBaseStyle.Standard);
		}
		
        /// <summary>
        /// Adds specific air breaker rows to the base grid
        /// </summary>
        /// <param name="eBreakerType">S enumerated breaker type</param>
        private void AddAirBreakerRows(EApparatus eBreakerType)
		{
            // Adds row 13; every air breaker drops Closed, DeadTank and Open from the mechanism
            // design choices.
            grid1.RowCount += 1;
            m_cRemoveMechDesignEnums.Add(EVBreakerMechDesign.Closed);
            m_cRemoveMechDesignEnums.Add(EVBreakerMechDesign.DeadTank);
            m_cRemoveMechDesignEnums.Add(EVBreakerMechDesign.Open);
			// Air magnetic also drops Other, while air blast drops ClosedEnclosure and
			// OpenEnclosure and keeps Other.
			if (eBreakerType == EApparatus.AirMagneticBreaker)
			{
                m_cRemoveMechDesignEnums.Add(EVBreakerMechDesign.Other);
			}
			else if (eBreakerType == EApparatus.AirBlastBreaker)
			{
                m_cRemoveMechDesignEnums.Add(EVBreakerMechDesign.ClosedEnclosure);
                m_cRemoveMechDesignEnums.Add(EVBreakerMechDesign.OpenEnclosure);
			}			
			grid1.SetBaseStyle(G1_RAIR_MECHDESIGN, G1_CLABELS2, EGridBaseStyle.RowHeader3);
			grid1.SetBaseStyle(G1_RAIR_WEIGHT, G1_CLABELS1, EGridBaseStyle.RowHeader3);
			grid1.CoveredRanges.Add(GridRangeInfo.Cells(G1_RAIR_MECHDESIGN, G1_CAIR_MECHDESIGN, G1_RAIR_MECHDESIGN, G1_CAIR_MECHDESIGN + 1));
			grid1.SetBaseStyle(G1_RAIR_MECHDESIGN, G1_CAIR_MECHDESIGN, EGridBaseStyle.ComboBox);
			grid1.SetBaseStyle(G1_RAIR_WEIGHT, G1_CAIR_WEIGHTUNITS, EGridBaseStyle.ComboBox);			
			// Hides row 13 from column 5 through column 7 (G1_CAIR_MECHDESIGN + 1).
			grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(G1_RAIR_WEIGHT, G1_CLABELS2, G1_RAIR_WEIGHT, G1_CAIR_MECHDESIGN + 1));
			
		}
		
        /// <summary>
		/// Add specific live tank breaker rows to the base grid
		/// </summary>
		private void AddLiveTankBreakerRows()
		{
            // Adds rows 13 to 15 and removes Other from both the mechanism design and the
            // interrupting medium choices.
            grid1.RowCount += 3;
            m_cRemoveMechDesignEnums.Add(EVBreakerMechDesign.Other);
            m_cRemoveInterruptingMediumEnums.Add(EInterruptMedium.Other);
			grid1.SetBaseStyle(G1_RLIVE_MECHDESIGN, G1_CLABELS2, EGridBaseStyle.RowHeader3);
			grid1.SetBaseStyle(G1_RLIVE_WEIGHT, G1_CLABELS2, EGridBaseStyle.RowHeader3);
			grid1.SetBaseStyle(G1_RLIVE_TOTALWEIGHT, G1_CLABELS2, EGridBaseStyle.RowHeader3);
			grid1.SetBaseStyle(G1_RLIVE_CONTROLVOLTS, G1_CLABELS1, EGridBaseStyle.RowHeader3);
			grid1.SetBaseStyle(G1_RLIVE_INTRRPTNGMEDIUM, G1_CLABELS1, EGridBaseStyle.RowHeader3);
			grid1.SetBaseStyle(G1_RLIVE_LAYOUT, G1_CLABELS1, EGridBaseStyle.RowHeader3);
            grid1.SetCellTipText(G1_RLIVE_LAYOUT, G1_CLIVE_LAYOUTBUTTON, LocalizedStrings.SR.Rtgs_OpinionTT);
			
            // Merges mechanism design across columns 6 and 7 on row 11 and makes it a dropdown.
            grid1.CoveredRanges.Add(GridRangeInfo.Cells(G1_RLIVE_MECHDESIGN, G1_CLIVE_MECHDESIGN, G1_RLIVE_MECHDESIGN, G1_CLIVE_MECHDESIGN + 1));
			grid1.SetBaseStyle(G1_RLIVE_MECHDESIGN, G1_CLIVE_MECHDESIGN, EGridBaseStyle.ComboBox);
			
            grid1.SetBaseStyle(G1_RLIVE_WEIGHTUNITS, G1_CLIVE_WEIGHTUNITS, EGridBaseStyle.ComboBox);
			grid1.SetBaseStyle(G1_RLIVE_TOTALWEIGHTUNITS, G1_CLIVE_TOTALWEIGHTUNITS, EGridBaseStyle.ComboBox);
			grid1.CoveredRanges.Add(GridRangeInfo.Cells(G1_RLIVE_CONTROLVOLTS, G1_CLIVE_CONTROLVOLTS, G1_RLIVE_CONTROLVOLTS, G1_CLIVE_CONTROLVOLTS + 1));
			grid1.SetBaseStyle(G1_RLIVE_CONTROLVOLTS, G1_CLIVE_CONTROLVOLTS, EGridBaseStyle.Standard);
            
            // Merges interrupting medium across columns 2 and 3 on row 13 and makes it a dropdown.
            grid1.CoveredRanges.Add(GridRangeInfo.Cells(G1_RLIVE_INTRRPTNGMEDIUM, G1_CLIVE_INTRRPTNGMEDIUM, G1_RLIVE_INTRRPTNGMEDIUM, G1_CLIVE_INTRRPTNGMEDIUM + 1));
			grid1.SetBaseStyle(G1_RLIVE_INTRRPTNGMEDIUM, G1_CLIVE_INTRRPTNGMEDIUM, EGridBaseStyle.ComboBox);
			// The "LAYOUT" string given to the button matches the case that CellChanged uses to
			// open the layout dialog.
			grid1.SetButtonBinding(G1_RLIVE_LAYOUT, G1_CLIVE_LAYOUTBUTTON, this, G1_RLIVE_LAYOUT, null, null, ECustomCellModel.LabeledButton, null, new string[] { "LAYOUT" });
			grid1.SetBaseStyle(G1_RLIVE_LAYOUT, G1_CLIVE_LAYOUTBUTTON, EGridBaseStyle.Button);
			// Hides row 15 from column 3 through column 7, so only the banner label and the button
			// show.
			grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(G1_RLIVE_LAYOUT, G1_CLIVE_LAYOUTBUTTON + 1, G1_RLIVE_LAYOUT, G1_CLIVE_TOTALWEIGHTUNITS));			
		}

		/// <summary>
        /// Add specific recloser rows to the base grid
        /// </summary>
        private void AddRecloserRows()
		{
            // Adds row 13 and removes Other from the interrupting medium choices.
            grid1.RowCount += 1;
            m_cRemoveInterruptingMediumEnums.Add(EInterruptMedium.Other);
			grid1.SetBaseStyle(G1_RRCLSR_WEIGHT, G1_CLABELS2, EGridBaseStyle.RowHeader3);
			grid1.SetBaseStyle(G1_RRCLSR_INTRRPTNGMEDIUM, G1_CLABELS1, EGridBaseStyle.RowHeader3);
			// Column 7 of row 11 is the weight units picker, the cell named by
			// G1_CRCLSR_WEIGHTUNITS.
			grid1.SetBaseStyle(G1_RRCLSR_WEIGHTUNITS, 7, EGridBaseStyle.ComboBox);
			// These SF6 constants resolve to row 13 columns 2 to 3, the interrupting medium cell,
			// which is merged and given a dropdown style.
			grid1.CoveredRanges.Add(GridRangeInfo.Cells(G1_RSF6_VOLUME, G1_CSF6_VOLUME, G1_RSF6_VOLUME, G1_CSF6_WEIGHTUNITS));
			grid1.SetBaseStyle(G1_RSF6_VOLUME, G1_CSF6_VOLUME, EGridBaseStyle.ComboBox);
			// Hides row 13 from column 5 through column 7.
			grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(G1_RRCLSR_INTRRPTNGMEDIUM, G1_CLABELS2, G1_RRCLSR_INTRRPTNGMEDIUM, G1_CRCLSR_LASTUNUSEDCELL));
		}
        /// <summary>
		/// Method to build a list of circuit breakers for a given manufacturer--used on a dropdown
		/// </summary>
		/// <param name="sMfgCode">Internal manufacturer code used to find appropriate list</param>
        /// <returns>A StringCollection where the list is assigned</returns>
        public StringCollection CircuitBreakerTypes(string sMfgCode)
		{
			// Grabs whole list of circuit breaker limits
			List<BreakerLimitInfoBase> oRefList = CircuitBreakerLimits;

			// The two localized sentinel entries are added unconditionally. A null limits list or
			// an unknown code therefore still yields a list of two items.
			StringCollection oCollection = new StringCollection();
			oCollection.Add(Obsaro.SFRA6DataModel.LocalizedStrings.SR.LimitsFiles_OTHER_NotInList);
			oCollection.Add(Obsaro.SFRA6DataModel.LocalizedStrings.SR.LimitsFiles_NONE_NotOnNameplate);

            

			// Loops through list to find the manufacturer code
			if (oRefList != null)
			{
				// Matching ignores case in the current culture, and a null sMfgCode matches no
				// entry.
				foreach (BreakerLimitInfoBase oItem in oRefList)
				{
					// Finds manufacturer code and checks list to see if it is already in list
					if (oItem.MfgCode.Equals(sMfgCode, StringComparison.CurrentCultureIgnoreCase))
					{
						// Raw OTHER and NONE app types become the same localized strings added
						// above, so the Contains check below drops them instead of listing them
						// twice.
						string sAppType = oItem.AppType;
						// Maps the OTHER and NONE entries to their localized display strings
						if (sAppType.Equals("OTHER", StringComparison.InvariantCultureIgnoreCase))
						{
							sAppType = Obsaro.SFRA6DataModel.LocalizedStrings.SR.LimitsFiles_OTHER_NotInList;
						}
						else if (sAppType.Equals("NONE", StringComparison.InvariantCultureIgnoreCase))
						{
							sAppType = Obsaro.SFRA6DataModel.LocalizedStrings.SR.LimitsFiles_NONE_NotOnNameplate;
						}
						// Contains compares exactly, so app types that differ only in letter case
						// are both kept.
						if (!oCollection.Contains(sAppType))
						{
							oCollection.Add(sAppType);
						}
					}
				}
			}

			// Sorts the List so they are in order
			ArrayList.Adapter(oCollection).Sort();
			// The collection was sorted in place through the ArrayList adapter with the default
			// comparer, so the sentinels sit in alphabetical order rather than first. Example:
			// entries X1, OTHER, X1 for the code give the two sentinels plus one X1, three items
			// in all.
			return oCollection;
		}

		/// <summary>
		/// Builds list of interrupting ratings--from a list that is grabbed from an XML document
		/// </summary>
		private StringCollection BuildInterruptingRatingList()
		{
            StringCollection oItems = new StringCollection();
            // The ratings come from MVAKA.XML in the common data folder.
            string sMVAKAPath = Path.Combine(Dta.CommonDataFolder, "MVAKA.XML");
            try
            {
                // A missing file and any exception while reading both leave the empty collection
                // created above, so the dropdown simply has no entries and no error is shown.
                FileInfo oFileInfo = new FileInfo(sMVAKAPath);
                if (oFileInfo.Exists)
                {
                    // On success, the deserialized table's collection replaces the empty one.
                    oItems = BreakerInterruptingRatingTable.Deserialize(sMVAKAPath).BreakerInterruptingRatings;
                }
            }
            catch (Exception)
            {
            }
            return oItems;
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The designer container is disposed only on an explicit Dispose, not when
				// disposing is false.
				if(components != null) components.Dispose();
			}
			// Base disposal runs on both paths, after the container.
			base.Dispose( disposing );
		}

		// <summary>
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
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
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.AllowToStartEditableCells;
            this.grid1.ColCount = 7;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 157),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 174)});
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
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 2, 9, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 2, 10, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 6, 7, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 6, 8, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 2, 12, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 6, 12, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 2, 11, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 6, 9, 7)});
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
            this.grid1.Location = new System.Drawing.Point(2, 2);
            this.grid1.Margin = new System.Windows.Forms.Padding(2);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(4);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle2.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle2.StyleInfo.Text = "$Circuit Breaker Nameplate";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle3.StyleInfo.Text = "$Company and Location";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 4);
            gridRangeStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle4.StyleInfo.Text = "$Company and Location";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle5.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle5.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle5.StyleInfo.Text = "$Company and Location";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 6, 2, 7);
            gridRangeStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle6.StyleInfo.Text = "$Company and Location";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle7.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle7.StyleInfo.Text = "$Company";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 4, 2);
            gridRangeStyle8.StyleInfo.CellType = "ComboBox";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle9.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle9.StyleInfo.Text = "$Location";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle10.StyleInfo.CellType = "ComboBox";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle11.StyleInfo.CellType = "TextBox";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle12.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle12.StyleInfo.Text = "$Division";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
            gridRangeStyle13.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle13.StyleInfo.Text = "$Special ID";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(5);
            gridRangeStyle14.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
            gridRangeStyle15.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5);
            gridRangeStyle16.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle17.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle17.StyleInfo.Text = "$Circuit Breaker Details";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 2, 6, 4);
            gridRangeStyle18.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 5);
            gridRangeStyle19.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle19.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 6, 6, 7);
            gridRangeStyle20.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
            gridRangeStyle21.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle21.StyleInfo.Text = "$Serial Number";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            gridRangeStyle22.StyleInfo.CellType = "TextBox";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 5);
            gridRangeStyle23.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle23.StyleInfo.Text = "$CCT Designation";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 6, 9, 6);
            gridRangeStyle24.StyleInfo.CellType = "TextBox";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
            gridRangeStyle25.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle25.StyleInfo.Text = "$Manufacturer";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 2, 8, 3);
            gridRangeStyle26.StyleInfo.CellType = "ComboBox";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 5);
            gridRangeStyle27.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle27.StyleInfo.Text = "$Manufacturer Location";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 1);
            gridRangeStyle28.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle28.StyleInfo.Text = "$Type";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
            gridRangeStyle29.StyleInfo.CellType = "ComboBox";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 5);
            gridRangeStyle30.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle30.StyleInfo.Text = "$Year Manufactured";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 7);
            gridRangeStyle31.StyleInfo.BaseStyle = "Standard";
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
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 1);
            gridRangeStyle39.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle39.StyleInfo.Text = "$Interrupting Rating";
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 2, 12, 3);
            gridRangeStyle40.StyleInfo.CellType = "ComboBox";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 5);
            gridRangeStyle41.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle41.StyleInfo.Text = "$Mechanism Type";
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
            gridRangeStyle41});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeProportionally;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 12;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 5)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeValues;
            this.grid1.Size = new System.Drawing.Size(893, 311);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 0;
            this.grid1.ThemesEnabled = true;
            this.grid1.UseNewLayoutApproach = false;
            this.grid1.UseRightToLeftCompatibleTextBox = true;
            this.grid1.VerticalThumbTrack = true;
            this.grid1.VMargin = 10;
            this.grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.VScrollPixel = true;
            this.grid1.WatermarkString = null;
            this.grid1.WrapByColumns = false;
            // 
            // CircuitBreakerNameplatePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CircuitBreakerNameplatePanel";
            this.Size = new System.Drawing.Size(1022, 407);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
