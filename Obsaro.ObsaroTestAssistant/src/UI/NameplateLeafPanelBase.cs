/*
 * Supplies the company, division and location choice lists and the input checks used by nameplate
 * editing panels. The first construction outside design mode loads the three lists from XML files
 * in the common data folder into static fields. Any files that fail to load are reported in a
 * single message, and later instances reuse the loaded lists. Grid cells are bound to these lists
 * by the selector setup methods, and TestForAddListEntry adds new entries to them. The virtual
 * check methods show their own message boxes and return whether an edit may stand.
 */
using Obsaro.ObsaroTestAssistant.util;
using Obsaro.SFRA6DataModel;
using CysaRo.LocalizedStrings;
using Obsaro.UI.Grid;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{

    public class NameplateLeafPanelBase : DtaLeafPanelBase
    {

		#region Constant declarations

		/// <summary>
		/// Upper limits for rated kV, MVA and kVA; values equal to a limit pass because every check
		/// uses a strict greater-than.
		/// </summary>
		protected const double MAXKV=1200.0;
		protected const double MAXMVA=1500.0;
		protected const double MAXKVA=9999.0;
		#endregion

		#region Static variables
		
		//--------------------------------------
		// Static field shared amongst derivatives
		protected static StringCollection s_cCompanies=new StringCollection();
		protected static StringCollection s_cDivisions=new StringCollection();
		protected static StringCollection s_cLocations=new StringCollection();
		/// <summary>
		/// Null when the matching file failed to load; TestForAddListEntry then keeps additions in
		/// memory only.
		/// </summary>
		private static CompanyTable s_oCompanyTable = null;
		private static DivisionTable s_oDivisionTable = null;
		private static LocationTable s_oLocationTable = null;
		private static string s_sCompanyFilePath;
		private static string s_sDivisionFilePath;
		private static string s_sLocationFilePath;

		#endregion // Static variables


		public NameplateLeafPanelBase() : base() 
		{
			if (m_bDesignMode==false) 
			{
				// The statics must be loaded before any selector is set up, because InitStatics
				// replaces the list instances that the setup methods bind to.
				InitStatics();
			}
		}// NameplateLeafPanelBase ctor

		protected void SetupCompanySelector(BoundGrid oGrid, int ixRow, int ixCol, ICellChangeListener oListener, object oTag, DtaSession oSession)
		{
			oGrid.SetBaseStyle(ixRow, ixCol, EGridBaseStyle.Choice_AbleToAdd);
			// Passes the shared static collection, so every panel bound to Company offers the same
			// entries.
			oGrid.SetChoiceListBinding(ixRow, ixCol, oListener, oTag, oSession, "Company", s_cCompanies);
		}// SetupCompanySelector

		protected void SetupLocationSelector(BoundGrid oGrid, int ixRow, int ixCol, ICellChangeListener oListener, object oTag, DtaSession oSession)
		{
			oGrid.SetBaseStyle(ixRow, ixCol, EGridBaseStyle.Choice_AbleToAdd);
			oGrid.SetChoiceListBinding(ixRow, ixCol, oListener, oTag, oSession, "Location", s_cLocations);
		}// SetupLocationSelector

		protected void SetupDivisionSelector(BoundGrid oGrid, int ixRow, int ixCol, ICellChangeListener oListener, object oTag, DtaSession oSession)
		{
			oGrid.SetBaseStyle(ixRow, ixCol, EGridBaseStyle.Choice_AbleToAdd);
			oGrid.SetChoiceListBinding(ixRow, ixCol, oListener, oTag, oSession, "Division", s_cDivisions);
		}// SetupDivisionSelector

		/// <summary>
		/// Matches cList by reference, so only the three shared instances are handled; a value
		/// already present, or any other list, causes no change.
		/// </summary>
		public void TestForAddListEntry(int ixRow, int ixCol, StringCollection cList, string sNewValue)
		{
			if (cList.Contains(sNewValue)) return;

			if ((object)cList == (object)s_cCompanies)
			{
				// When a table was loaded, the whole table is written back after each addition,
				// keeping the file in step with the shared list.
				if (s_oCompanyTable==null) { cList.Add(sNewValue); return; }
				s_oCompanyTable.AddCompany(sNewValue);
				CompanyTable.Serializer.Serialize(s_oCompanyTable, s_sCompanyFilePath);
			}
			else if ((object)cList == (object)s_cDivisions)
			{
				if (s_oDivisionTable==null) { cList.Add(sNewValue); return; }
				s_oDivisionTable.AddDivision(sNewValue);
				DivisionTable.Serializer.Serialize(s_oDivisionTable, s_sDivisionFilePath);
			}
			else if ((object)cList == (object)s_cLocations)
			{
				if (s_oLocationTable==null) { cList.Add(sNewValue); return; }
				s_oLocationTable.AddLocation(sNewValue);
				LocationTable.Serializer.Serialize(s_oLocationTable, s_sLocationFilePath);
			}
		}// TestForAddListEntry

		private void InitStatics()
		{
			// The company path doubles as an already-initialised flag. It is set before any file
			// is read, so a failed load is neither retried nor reported again later in the
			// process.
			if (s_sCompanyFilePath!=null) return; 

			s_sCompanyFilePath=Path.Combine(Dta.CommonDataFolder, "company.XML");
			s_sDivisionFilePath=Path.Combine(Dta.CommonDataFolder, "division.XML");
			s_sLocationFilePath=Path.Combine(Dta.CommonDataFolder, "location.xml");

			List<string> cAffectedFilePaths=new List<string>();

			// Each file is loaded on its own. A failure, whatever exception causes it, only
			// records the path and leaves that table null and its list as the empty collection
			// created at startup.
			try
			{
				s_oCompanyTable=CompanyTable.Serializer.Deserialize(s_sCompanyFilePath);
				s_cCompanies=s_oCompanyTable.Companies;
			}
			catch
			{
				cAffectedFilePaths.Add(s_sCompanyFilePath);
			}

			try
			{
				s_oDivisionTable=DivisionTable.Serializer.Deserialize(s_sDivisionFilePath);
				s_cDivisions=s_oDivisionTable.Divisions;
			}
			catch
			{
				cAffectedFilePaths.Add(s_sDivisionFilePath);
			}

			try
			{
				s_oLocationTable=LocationTable.Serializer.Deserialize(s_sLocationFilePath);
				s_cLocations=s_oLocationTable.Locations;
			}
			catch
			{
				cAffectedFilePaths.Add(s_sLocationFilePath);
			}

			//------------------
			// Present the warning message if the file(s) cannot be deserialized
			string sMessage=string.Empty;
			// With no failures nothing is shown. Otherwise the singular or plural text is chosen
			// by count; two bad files give the plural text followed by two bullet lines.
			switch(cAffectedFilePaths.Count)
			{
			case 0:
				return;
			case 1:
				sMessage=LocalizedStrings.SR.App_Nameplate_ThisFileNotProperlyFormatted;
				break;
			default:
				sMessage=LocalizedStrings.SR.App_Nameplate_TheseFilesNotProperlyFormatted;
				break;
			}

			sMessage+="\n\n";
			foreach(string sPath in cAffectedFilePaths)
			{
				sMessage+="\u2022  "+sPath+"\n";
			}
			FlexibleMessageBox.Show(sMessage, CysaRo.LocalizedStrings.SR.Error);
		}// InitStatics
				
		/// <summary>
		/// Chooses which limit ValidateKVWithinLimits applies.
		/// </summary>
		protected enum EField {RatedkV, MVA_KVA}
		
		/// <summary>
		/// Returns true, after an error box, when any of the four values exceeds the limit for
		/// eUnits. KVA uses 9999 and any other defined unit uses 1500, so choosing MVA with Va0 =
		/// 2000 reports a conflict. Undefined units skip the check.
		/// </summary>
		protected virtual bool VAUnitConflict(EVAUnits eUnits, double Va0, double Va1, double Va2, double Va3)
		{
			if (EVAUnits.Undefined==eUnits) return false;

			double dMax=(EVAUnits.KVA==eUnits) ? MAXKVA : MAXMVA;
			string sUnits=Dta7DataModelLib.Localizer.EnumString(typeof(EVAUnits), eUnits);
			if (Va0>dMax || Va1>dMax || Va2>dMax || Va3>dMax)
			{
				MessageBox.Show(string.Format(LocalizedStrings.SR.App_Nameplate_MVAKVAUnitsCannotBeChanged, dMax.ToString(), sUnits), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return true;
			}
			return false;
		}// VAUnitConflict

		protected virtual bool ValidateKVWithinLimits(EField eField, double dValue, EVAUnits eUnits)
		{
			bool bValid=true;
			string[] sErr=new string[3];
			// RatedkV ignores eUnits. For example, 1300 fails against 1200, and the three sErr
			// entries fill the field, limit and unit placeholders.
			switch(eField)
			{
				case EField.RatedkV:
					if (dValue>MAXKV)
					{
						bValid=false;
						sErr[0]=LocalizedStrings.SR.App_Nameplate_Rated_kV;
						sErr[1]=MAXKV.ToString();
						sErr[2]=LocalizedStrings.SR.App_Nameplate_kV;
					}
					break;
				case EField.MVA_KVA:
					// A defined unit other than KVA or MVA leaves dMax at 0.0, so any positive
					// value fails.
					double dMax=0.0;
					if (eUnits!=EVAUnits.Undefined)
					{
						if (eUnits==EVAUnits.KVA)
						{
							dMax=MAXKVA;
						}
						else if (eUnits==EVAUnits.MVA)
						{
							dMax=MAXMVA;
						}
						if (dValue > dMax)
						{
							bValid=false;
							sErr[0]=LocalizedStrings.SR.App_Nameplate_MVA_KVA;
							sErr[1]=dMax.ToString();
							sErr[2]=Dta7DataModelLib.Localizer.EnumString(typeof(EVAUnits), eUnits);
						}
					}
					break;
			}

			if (bValid==false) 
			{
				MessageBox.Show(string.Format(LocalizedStrings.SR.App_Nameplate_InvalidValue, sErr), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return bValid;
		}// ValidateKVWithinLimits

		/// <summary>
		/// The X and Y windings' rated kV of a transformer nameplate may not exceed the H winding's;
		/// unset ratings are not compared. Shows the error itself and returns false when one does.
		/// </summary>
		protected virtual bool ValidateKVVoltages(Nameplate oTransformerNameplate)
		{
			// A cast that throws if the nameplate is not a TransformerNameplate.
			TransformerNameplate oNameplate=(TransformerNameplate)oTransformerNameplate;
			double dHVkV=oNameplate.KV0;
			string sField=null;
			// double.MinValue marks an unset rating; an unset X or Y never exceeds H either. X is
			// checked first and only one error is shown, so H = 138, X = 13.8, Y = 230 reports Y.
			if (dHVkV!=double.MinValue && oNameplate.KV1>dHVkV)
			{
				sField=LocalizedStrings.SR.App_Nameplate_RatedkV_X;
			}
			else if (dHVkV!=double.MinValue && oNameplate.KV2>dHVkV)
			{
				sField=LocalizedStrings.SR.App_Nameplate_RatedkV_Y;
			}

			if (sField!=null)
			{
				MessageBox.Show(string.Format(LocalizedStrings.SR.App_Nameplate_InvalidValue, sField, dHVkV, LocalizedStrings.SR.App_Nameplate_kV), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}// ValidateKVVoltages

		protected virtual bool ValidYear(int iYear)
		{
			bool bValid=true;
			// Uses the local clock; the current year passes and there is no lower bound.
			int iCurrentYear=DateTime.Now.Year;
			if (iYear>iCurrentYear)
			{
				bValid=false;
				MessageBox.Show(string.Format(LocalizedStrings.SR.App_Nameplate_InvalidYear(LocalizedStrings.SR.App_Nameplate_YearofMfr)), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return bValid;
		}// ValidYear

		protected virtual bool ConfirmConfigurationChange(EConfiguration eConfiguration)
		{
			bool bConfirmed=true; 
			string sPrompt=string.Format(LocalizedStrings.SR.App_Nameplate_ChangeConfiguration, LocalizedStrings.SR.App_Nameplate_Configuration);
			// An Undefined configuration confirms without a prompt; otherwise only a No answer
			// returns false.
			if (eConfiguration!=EConfiguration.Undefined && DialogResult.No==MessageBox.Show(sPrompt, CysaRo.LocalizedStrings.SR.Information, MessageBoxButtons.YesNo, MessageBoxIcon.Information))
			{
				bConfirmed=false;
			}
			return bConfirmed;
		}// ConfirmConfigurationChange

		protected virtual bool ConfirmPhaseChange(ENumPhases ePhases)
		{
			bool bConfirmed=true;
			string sPrompt=string.Format(LocalizedStrings.SR.App_Nameplate_ChangePhase, LocalizedStrings.SR.App_Nameplate_NumPhases, LocalizedStrings.SR.App_Nameplate_Configuration);
			// Same rule as the configuration check: Undefined skips the prompt, and No refuses.
			if (ePhases!=ENumPhases.Undefined && DialogResult.No==MessageBox.Show(sPrompt, CysaRo.LocalizedStrings.SR.Information, MessageBoxButtons.YesNo, MessageBoxIcon.Information))
			{
				bConfirmed=false;
			}
			return bConfirmed;
		}// ConfirmPhaseChange
	}
}
