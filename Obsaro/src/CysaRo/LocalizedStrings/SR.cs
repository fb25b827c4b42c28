/*
 * Exposes the program's localized display texts as read-only static properties, one per text, so
 * that callers write SR.Name instead of handling key strings themselves. Each getter passes one
 * fixed string literal, identical to its own property name, to Keys_SR.GetString and returns that
 * call's result unchanged. SR keeps no fields, so no value is cached between reads and nothing
 * must be initialized or called in a set order before a property is read. Two reads of the same
 * property are two separate GetString calls, and a caller holding the first result in a local
 * keeps that text.
 */
namespace CysaRo.LocalizedStrings
{
    using System.Resources;

    public partial class SR
    {
        /// <summary>
        /// Opens the eleven License_ entries, which run through License_SameLicense. Two Licensing_
        /// entries come later under a longer prefix, so a text search for "License_" alone does not
        /// find them.
        /// </summary>
        public static string License_DialogBanner
        {
            // There is only a getter and no setter, so callers cannot replace the text through SR.
            // A different text for this name can only come from whatever Keys_SR.GetString returns
            // for the key.
            get
            {
                // The string literal, not the property name, chooses the text. Renaming the
                // property leaves this literal as it is, so the new name still reads the old key.
                // Editing only the literal changes the text while every caller keeps compiling
                // against the same name.
                return Keys_SR.GetString("License_DialogBanner");
            }
        }

        public static string License_DialogFilter
        {
            get
            {
                return Keys_SR.GetString("License_DialogFilter");
            }
        }

        public static string License_InvalidLicense
        {
            get
            {
                return Keys_SR.GetString("License_InvalidLicense");
            }
        }

        public static string License_LicenseInfo
        {
            get
            {
                return Keys_SR.GetString("License_LicenseInfo");
            }
        }

        public static string License_LicenseUpdated
        {
            get
            {
                return Keys_SR.GetString("License_LicenseUpdated");
            }
        }

        /// <summary>
        /// Its key begins with the whole key of License_LicenseUpdated plus "Restart". Each literal
        /// is written out in full and none is built by appending to another, so the two properties
        /// make independent lookups. The longer key sorts right after the shorter one because a
        /// prefix comes first.
        /// </summary>
        public static string License_LicenseUpdatedRestart
        {
            get
            {
                // No null check, trimming or fallback text is applied. Whatever GetString yields
                // for this key, empty text included, reaches the caller as it is.
                return Keys_SR.GetString("License_LicenseUpdatedRestart");
            }
        }

        public static string License_LoadFromFile
        {
            get
            {
                return Keys_SR.GetString("License_LoadFromFile");
            }
        }

        public static string License_MessageBanner
        {
            get
            {
                return Keys_SR.GetString("License_MessageBanner");
            }
        }

        public static string License_NewLicense
        {
            get
            {
                return Keys_SR.GetString("License_NewLicense");
            }
        }

        public static string License_Paste
        {
            get
            {
                return Keys_SR.GetString("License_Paste");
            }
        }

        public static string License_SameLicense
        {
            get
            {
                return Keys_SR.GetString("License_SameLicense");
            }
        }

        /// <summary>
        /// Starts the two Licensing_ entries. In the ordering they follow License_SameLicense,
        /// because "Licens" followed by 'e' sorts before "Licens" followed by 'i'.
        /// </summary>
        public static string Licensing_LicenseDeactivationDialog
        {
            get
            {
                return Keys_SR.GetString("Licensing_LicenseDeactivationDialog");
            }
        }

        public static string Licensing_StopRunningOnceLicenseDeactivatedPrompt
        {
            get
            {
                return Keys_SR.GetString("Licensing_StopRunningOnceLicenseDeactivatedPrompt");
            }
        }

        /// <summary>
        /// One of the keys with no group prefix, like PlotPropertiesFolder and
        /// ReportTemplatesFolder. Despite the name, the getter only looks up text and does no path
        /// handling or folder checks.
        /// </summary>
        public static string LogsFolder
        {
            get
            {
                return Keys_SR.GetString("LogsFolder");
            }
        }

        /// <summary>
        /// Begins the seven Main_File_ entries. Main_FileList_ keys do not contain the prefix
        /// "Main_File_", since 'L' follows "Main_File" there. A search for "Main_File_" therefore
        /// finds these seven, while "Main_File" finds these and the twenty Main_FileList_ entries.
        /// </summary>
        public static string Main_File_Browse
        {
            get
            {
                return Keys_SR.GetString("Main_File_Browse");
            }
        }

        public static string Main_File_BtnEMail
        {
            get
            {
                return Keys_SR.GetString("Main_File_BtnEMail");
            }
        }

        public static string Main_File_BtnNew
        {
            get
            {
                return Keys_SR.GetString("Main_File_BtnNew");
            }
        }

        public static string Main_File_BtnOpen
        {
            get
            {
                return Keys_SR.GetString("Main_File_BtnOpen");
            }
        }

        /// <summary>
        /// BtnOverlay follows BtnOpen because the comparison reaches 'p' against 'v' after the
        /// shared "BtnO".
        /// </summary>
        public static string Main_File_BtnOverlay
        {
            get
            {
                return Keys_SR.GetString("Main_File_BtnOverlay");
            }
        }

        public static string Main_File_Hint
        {
            get
            {
                return Keys_SR.GetString("Main_File_Hint");
            }
        }

        /// <summary>
        /// Main_File_MRU and the later MRUClear are distinct keys. Each one reaches GetString only
        /// through its own property, and nothing here links the two.
        /// </summary>
        public static string Main_File_MRU
        {
            get
            {
                return Keys_SR.GetString("Main_File_MRU");
            }
        }

        /// <summary>
        /// Opens the twenty Main_FileList_ entries, which run through Main_FileList_Special.
        /// </summary>
        public static string Main_FileList_BadFolder
        {
            get
            {
                return Keys_SR.GetString("Main_FileList_BadFolder");
            }
        }

        /// <summary>
        /// Main_FileList_Bplan and Main_FileList_Lplan are spelled exactly as their literals. A
        /// reader must not expand or recase them, since the literal is the lookup key.
        /// </summary>
        public static string Main_FileList_Bplan
        {
            get
            {
                return Keys_SR.GetString("Main_FileList_Bplan");
            }
        }

        public static string Main_FileList_BreakerType
        {
            get
            {
                return Keys_SR.GetString("Main_FileList_BreakerType");
            }
        }

        public static string Main_FileList_Date
        {
            get
            {
                return Keys_SR.GetString("Main_FileList_Date");
            }
        }

        public static string Main_FileList_Description
        {
            get
            {
                return Keys_SR.GetString("Main_FileList_Description");
            }
        }

        public static string Main_FileList_File
        {
            get
            {
                return Keys_SR.GetString("Main_FileList_File");
            }
        }

        public static string Main_FileList_FileType
        {
            get
            {
                return Keys_SR.GetString("Main_FileList_FileType");
            }
        }

        public static string Main_FileList_Folder
        {
            get
            {
                return Keys_SR.GetString("Main_FileList_Folder");
            }
        }

        public static string Main_FileList_Include
        {
            get
            {
                return Keys_SR.GetString("Main_FileList_Include");
            }
        }

        public static string Main_FileList_Location
        {
            get
            {
                return Keys_SR.GetString("Main_FileList_Location");
            }
        }

        public static string Main_FileList_LookIn
        {
            get
            {
                return Keys_SR.GetString("Main_FileList_LookIn");
            }
        }

        public static string Main_FileList_Lplan
        {
            get
            {
                return Keys_SR.GetString("Main_FileList_Lplan");
            }
        }

        public static string Main_FileList_Mfg
        {
            get
            {
                return Keys_SR.GetString("Main_FileList_Mfg");
            }
        }

        public static string Main_FileList_Model
        {
            get
            {
                return Keys_SR.GetString("Main_FileList_Model");
            }
        }

        public static string Main_FileList_Refresh
        {
            get
            {
                return Keys_SR.GetString("Main_FileList_Refresh");
            }
        }

        public static string Main_FileList_RelPath
        {
            get
            {
                return Keys_SR.GetString("Main_FileList_RelPath");
            }
        }

        public static string Main_FileList_Results
        {
            get
            {
                return Keys_SR.GetString("Main_FileList_Results");
            }
        }

        public static string Main_FileList_Show
        {
            get
            {
                return Keys_SR.GetString("Main_FileList_Show");
            }
        }

        /// <summary>
        /// The upper-case "SN" sits between Show and Special because the ordering ignores case: 'h'
        /// comes before 'n', and 'n' before 'p'.
        /// </summary>
        public static string Main_FileList_SN
        {
            get
            {
                return Keys_SR.GetString("Main_FileList_SN");
            }
        }

        public static string Main_FileList_Special
        {
            get
            {
                return Keys_SR.GetString("Main_FileList_Special");
            }
        }

        /// <summary>
        /// Starts the six MainTab_ entries. They follow every Main_ key because '_' sorts before
        /// 'T' at the fifth character.
        /// </summary>
        public static string MainTab_Files
        {
            get
            {
                return Keys_SR.GetString("MainTab_Files");
            }
        }

        public static string MainTab_Help
        {
            get
            {
                return Keys_SR.GetString("MainTab_Help");
            }
        }

        public static string MainTab_Instrument
        {
            get
            {
                return Keys_SR.GetString("MainTab_Instrument");
            }
        }

        public static string MainTab_Preferences
        {
            get
            {
                return Keys_SR.GetString("MainTab_Preferences");
            }
        }

        public static string MainTab_Reports
        {
            get
            {
                return Keys_SR.GetString("MainTab_Reports");
            }
        }

        public static string MainTab_Results
        {
            get
            {
                return Keys_SR.GetString("MainTab_Results");
            }
        }

        /// <summary>
        /// Starts Mapi_Error_0 through Mapi_Error_26, twenty-seven entries with no gap. The
        /// suffixes are compared as characters, not as numbers, so the run is ordered 0, 1, 10…19,
        /// 2, 20…26, 3…9. SR has no member that takes a number, so each suffix is reached only
        /// through its own named property.
        /// </summary>
        public static string Mapi_Error_0
        {
            get
            {
                // The literal keeps the exact suffix text. A caller that holds a numeric value
                // still has to pick the matching property, because no conversion happens in SR.
                return Keys_SR.GetString("Mapi_Error_0");
            }
        }

        public static string Mapi_Error_1
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_1");
            }
        }

        /// <summary>
        /// Sits right after Mapi_Error_1 because "10" and "1" share the character '1' and the
        /// shorter key sorts first. The numeric value plays no part in the placement.
        /// </summary>
        public static string Mapi_Error_10
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_10");
            }
        }

        public static string Mapi_Error_11
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_11");
            }
        }

        public static string Mapi_Error_12
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_12");
            }
        }

        public static string Mapi_Error_13
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_13");
            }
        }

        public static string Mapi_Error_14
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_14");
            }
        }

        public static string Mapi_Error_15
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_15");
            }
        }

        public static string Mapi_Error_16
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_16");
            }
        }

        public static string Mapi_Error_17
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_17");
            }
        }

        public static string Mapi_Error_18
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_18");
            }
        }

        public static string Mapi_Error_19
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_19");
            }
        }

        /// <summary>
        /// Follows Mapi_Error_19, not Mapi_Error_1. Under character order, '2' comes after every
        /// key whose suffix begins with '1'.
        /// </summary>
        public static string Mapi_Error_2
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_2");
            }
        }

        public static string Mapi_Error_20
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_20");
            }
        }

        public static string Mapi_Error_21
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_21");
            }
        }

        public static string Mapi_Error_22
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_22");
            }
        }

        public static string Mapi_Error_23
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_23");
            }
        }

        public static string Mapi_Error_24
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_24");
            }
        }

        public static string Mapi_Error_25
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_25");
            }
        }

        public static string Mapi_Error_26
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_26");
            }
        }

        /// <summary>
        /// Comes after Mapi_Error_26, since the first suffix character '3' is greater than '2'.
        /// Mapi_Error_4 through Mapi_Error_9 follow the same rule.
        /// </summary>
        public static string Mapi_Error_3
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_3");
            }
        }

        public static string Mapi_Error_4
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_4");
            }
        }

        public static string Mapi_Error_5
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_5");
            }
        }

        public static string Mapi_Error_6
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_6");
            }
        }

        public static string Mapi_Error_7
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_7");
            }
        }

        public static string Mapi_Error_8
        {
            get
            {
                return Keys_SR.GetString("Mapi_Error_8");
            }
        }

        public static string Mapi_Error_9
        {
            get
            {
                // Last key of the numbered run. The next entry, Mapi_SendMail, shares only the
                // "Mapi_" prefix and is not part of the numbered set.
                return Keys_SR.GetString("Mapi_Error_9");
            }
        }

        public static string Mapi_SendMail
        {
            get
            {
                return Keys_SR.GetString("Mapi_SendMail");
            }
        }

        /// <summary>
        /// Meatball_User and the later Notes_User end in the same word but are separate keys, so
        /// their texts are looked up independently.
        /// </summary>
        public static string Meatball_User
        {
            get
            {
                return Keys_SR.GetString("Meatball_User");
            }
        }

        /// <summary>
        /// The only all-capital key in this group. Its literal must keep that exact case because it
        /// is the key handed to GetString, and it sorts after Meatball_User because "mea" precedes
        /// "met" when case is ignored.
        /// </summary>
        public static string METHOD_NOT_FOUND
        {
            get
            {
                return Keys_SR.GetString("METHOD_NOT_FOUND");
            }
        }

        public static string MoveToDlg_New
        {
            get
            {
                return Keys_SR.GetString("MoveToDlg_New");
            }
        }

        public static string MoveToDlg_To
        {
            get
            {
                return Keys_SR.GetString("MoveToDlg_To");
            }
        }

        /// <summary>
        /// Sorts after MoveToDlg_To because "MR" follows "MO", which shows that case is ignored
        /// here as well.
        /// </summary>
        public static string MRUClear
        {
            get
            {
                return Keys_SR.GetString("MRUClear");
            }
        }

        public static string NoItemsSelected
        {
            get
            {
                return Keys_SR.GetString("NoItemsSelected");
            }
        }

        /// <summary>
        /// Begins the eight NoteMnu_ entries. The NoteMnuTT_ entries form their own group of ten
        /// keys right after them, and each pair shares only its name stem, not its key.
        /// </summary>
        public static string NoteMnu_Clear
        {
            get
            {
                return Keys_SR.GetString("NoteMnu_Clear");
            }
        }

        public static string NoteMnu_Copy
        {
            get
            {
                return Keys_SR.GetString("NoteMnu_Copy");
            }
        }

        public static string NoteMnu_Cut
        {
            get
            {
                return Keys_SR.GetString("NoteMnu_Cut");
            }
        }

        public static string NoteMnu_Page
        {
            get
            {
                return Keys_SR.GetString("NoteMnu_Page");
            }
        }

        public static string NoteMnu_Paste
        {
            get
            {
                return Keys_SR.GetString("NoteMnu_Paste");
            }
        }

        public static string NoteMnu_Print
        {
            get
            {
                return Keys_SR.GetString("NoteMnu_Print");
            }
        }

        public static string NoteMnu_Save
        {
            get
            {
                return Keys_SR.GetString("NoteMnu_Save");
            }
        }

        public static string NoteMnu_TxtColor
        {
            get
            {
                return Keys_SR.GetString("NoteMnu_TxtColor");
            }
        }

        /// <summary>
        /// Starts the NoteMnuTT_ group. It follows NoteMnu_TxtColor because, at the character after
        /// "NoteMnu", '_' sorts before 'T'.
        /// </summary>
        public static string NoteMnuTT_Clear
        {
            get
            {
                return Keys_SR.GetString("NoteMnuTT_Clear");
            }
        }

        public static string NoteMnuTT_Copy
        {
            get
            {
                return Keys_SR.GetString("NoteMnuTT_Copy");
            }
        }

        public static string NoteMnuTT_Cut
        {
            get
            {
                return Keys_SR.GetString("NoteMnuTT_Cut");
            }
        }

        public static string NoteMnuTT_Page
        {
            get
            {
                return Keys_SR.GetString("NoteMnuTT_Page");
            }
        }

        public static string NoteMnuTT_Paste
        {
            get
            {
                return Keys_SR.GetString("NoteMnuTT_Paste");
            }
        }

        public static string NoteMnuTT_Print
        {
            get
            {
                return Keys_SR.GetString("NoteMnuTT_Print");
            }
        }

        public static string NoteMnuTT_Redo
        {
            get
            {
                return Keys_SR.GetString("NoteMnuTT_Redo");
            }
        }

        public static string NoteMnuTT_Save
        {
            get
            {
                return Keys_SR.GetString("NoteMnuTT_Save");
            }
        }

        public static string NoteMnuTT_TxtColor
        {
            get
            {
                return Keys_SR.GetString("NoteMnuTT_TxtColor");
            }
        }

        public static string NoteMnuTT_Undo
        {
            get
            {
                return Keys_SR.GetString("NoteMnuTT_Undo");
            }
        }

        /// <summary>
        /// Notes_ follows every NoteMnu key because "Notes" against "NoteM" compares 's' with 'm'
        /// once case is ignored.
        /// </summary>
        public static string Notes_Originator
        {
            get
            {
                return Keys_SR.GetString("Notes_Originator");
            }
        }

        public static string Notes_User
        {
            get
            {
                return Keys_SR.GetString("Notes_User");
            }
        }

        /// <summary>
        /// A single-word key. The getter returns the text as GetString yields it, with no number
        /// formatting applied.
        /// </summary>
        public static string Percent
        {
            get
            {
                return Keys_SR.GetString("Percent");
            }
        }

        /// <summary>
        /// PhaseError_ and PhaseNamingError_ each provide a Blank and a Duplicate text, four keys
        /// in all. No logic in SR decides which case applies; the caller picks the property.
        /// </summary>
        public static string PhaseError_Blank
        {
            get
            {
                return Keys_SR.GetString("PhaseError_Blank");
            }
        }

        public static string PhaseError_Duplicate
        {
            get
            {
                return Keys_SR.GetString("PhaseError_Duplicate");
            }
        }

        public static string PhaseNamingError_Blank
        {
            get
            {
                return Keys_SR.GetString("PhaseNamingError_Blank");
            }
        }

        public static string PhaseNamingError_Duplicate
        {
            get
            {
                return Keys_SR.GetString("PhaseNamingError_Duplicate");
            }
        }

        /// <summary>
        /// The two PhaseSymbol_ keys follow the PhaseNaming keys because 'S' comes after 'N'.
        /// </summary>
        public static string PhaseSymbol_Ganged
        {
            get
            {
                return Keys_SR.GetString("PhaseSymbol_Ganged");
            }
        }

        public static string PhaseSymbol_Unassigned
        {
            get
            {
                return Keys_SR.GetString("PhaseSymbol_Unassigned");
            }
        }

        /// <summary>
        /// Picklist_ and PickList_ differ only in letter case, and both spellings appear in the
        /// literals. Each getter sends its literal exactly as written, so changing the case of a
        /// literal changes the key given to GetString.
        /// </summary>
        public static string Picklist_Builtin
        {
            get
            {
                return Keys_SR.GetString("Picklist_Builtin");
            }
        }

        /// <summary>
        /// Sorts between Picklist_Builtin and Picklist_ItemAdd because the comparison ignores the
        /// capital 'L'.
        /// </summary>
        public static string PickList_EditList
        {
            get
            {
                return Keys_SR.GetString("PickList_EditList");
            }
        }

        public static string Picklist_ItemAdd
        {
            get
            {
                return Keys_SR.GetString("Picklist_ItemAdd");
            }
        }

        public static string Picklist_ItemDn
        {
            get
            {
                return Keys_SR.GetString("Picklist_ItemDn");
            }
        }

        public static string Picklist_ItemDrop
        {
            get
            {
                return Keys_SR.GetString("Picklist_ItemDrop");
            }
        }

        public static string Picklist_ItemEmpty
        {
            get
            {
                return Keys_SR.GetString("Picklist_ItemEmpty");
            }
        }

        public static string Picklist_ItemErrBlank
        {
            get
            {
                return Keys_SR.GetString("Picklist_ItemErrBlank");
            }
        }

        public static string Picklist_ItemErrDupe
        {
            get
            {
                return Keys_SR.GetString("Picklist_ItemErrDupe");
            }
        }

        public static string Picklist_ItemPaste
        {
            get
            {
                return Keys_SR.GetString("Picklist_ItemPaste");
            }
        }

        public static string Picklist_ItemPicklist
        {
            get
            {
                return Keys_SR.GetString("Picklist_ItemPicklist");
            }
        }

        /// <summary>
        /// The lower-case "item" here is part of the key literal, unlike its neighbours. Making it
        /// match them would change the key sent to GetString, not just the look of the name.
        /// </summary>
        public static string Picklist_itemSortDn
        {
            get
            {
                return Keys_SR.GetString("Picklist_itemSortDn");
            }
        }

        /// <summary>
        /// SortDn precedes SortUp, and both precede ItemUp, because "ItemS" sorts before "ItemU".
        /// </summary>
        public static string Picklist_ItemSortUp
        {
            get
            {
                return Keys_SR.GetString("Picklist_ItemSortUp");
            }
        }

        public static string Picklist_ItemUp
        {
            get
            {
                return Keys_SR.GetString("Picklist_ItemUp");
            }
        }

        public static string Picklist_NewPicklist
        {
            get
            {
                return Keys_SR.GetString("Picklist_NewPicklist");
            }
        }

        /// <summary>
        /// Like LogsFolder, this is only a text lookup. Any use of the result as a folder name is
        /// up to the caller.
        /// </summary>
        public static string PlotPropertiesFolder
        {
            get
            {
                return Keys_SR.GetString("PlotPropertiesFolder");
            }
        }

        /// <summary>
        /// Opens four PrefLanguage_ entries. They precede Prefs_ because "PrefL" sorts before
        /// "Prefs".
        /// </summary>
        public static string PrefLanguage_Footnote
        {
            get
            {
                return Keys_SR.GetString("PrefLanguage_Footnote");
            }
        }

        public static string PrefLanguage_Language
        {
            get
            {
                return Keys_SR.GetString("PrefLanguage_Language");
            }
        }

        public static string PrefLanguage_SelectLanguage
        {
            get
            {
                return Keys_SR.GetString("PrefLanguage_SelectLanguage");
            }
        }

        public static string PrefLanguage_ShowDialogStartup
        {
            get
            {
                return Keys_SR.GetString("PrefLanguage_ShowDialogStartup");
            }
        }

        /// <summary>
        /// Starts the three Prefs_ entries: General, Plotting and Units.
        /// </summary>
        public static string Prefs_General
        {
            get
            {
                return Keys_SR.GetString("Prefs_General");
            }
        }

        public static string Prefs_Plotting
        {
            get
            {
                return Keys_SR.GetString("Prefs_Plotting");
            }
        }

        public static string Prefs_Units
        {
            get
            {
                return Keys_SR.GetString("Prefs_Units");
            }
        }

        /// <summary>
        /// Follows Prefs_Units because '_' sorts before 'L' after the shared "Prefs". Its key is
        /// unrelated to License_LicenseUpdatedRestart even though both names mention a restart.
        /// </summary>
        public static string PrefsLicense_Restart
        {
            get
            {
                return Keys_SR.GetString("PrefsLicense_Restart");
            }
        }

        /// <summary>
        /// Sorts after PrefsLicense_Restart because "Prem" follows "Pref".
        /// </summary>
        public static string PrematureEOF
        {
            get
            {
                return Keys_SR.GetString("PrematureEOF");
            }
        }

        /// <summary>
        /// Preparing, PreparingPreview and PreparingPrint are three complete keys. The shorter one
        /// sorts first because it is a prefix of the other two.
        /// </summary>
        public static string Preparing
        {
            get
            {
                return Keys_SR.GetString("Preparing");
            }
        }

        public static string PreparingPreview
        {
            get
            {
                return Keys_SR.GetString("PreparingPreview");
            }
        }

        public static string PreparingPrint
        {
            get
            {
                return Keys_SR.GetString("PreparingPrint");
            }
        }

        /// <summary>
        /// Starts the four Progress_ entries. ProgressBar_AnyKey follows them because '_' sorts
        /// before 'B'.
        /// </summary>
        public static string Progress_File
        {
            get
            {
                return Keys_SR.GetString("Progress_File");
            }
        }

        public static string Progress_Reading
        {
            get
            {
                return Keys_SR.GetString("Progress_Reading");
            }
        }

        public static string Progress_Scanning
        {
            get
            {
                return Keys_SR.GetString("Progress_Scanning");
            }
        }

        public static string Progress_Stop
        {
            get
            {
                return Keys_SR.GetString("Progress_Stop");
            }
        }

        public static string ProgressBar_AnyKey
        {
            get
            {
                return Keys_SR.GetString("ProgressBar_AnyKey");
            }
        }

        /// <summary>
        /// Sorts after ProgressBar_AnyKey because "Prop" follows "Prog".
        /// </summary>
        public static string PropertyGrid_Title
        {
            get
            {
                return Keys_SR.GetString("PropertyGrid_Title");
            }
        }

        /// <summary>
        /// Begins the seven PSM_ entries. PSM_Reactance precedes PSM_Real because "Reac" and "Real"
        /// first differ at 'c' against 'l'.
        /// </summary>
        public static string PSM_Angle
        {
            get
            {
                return Keys_SR.GetString("PSM_Angle");
            }
        }

        public static string PSM_Imaginary
        {
            get
            {
                return Keys_SR.GetString("PSM_Imaginary");
            }
        }

        public static string PSM_Magnitude
        {
            get
            {
                return Keys_SR.GetString("PSM_Magnitude");
            }
        }

        public static string PSM_Reactance
        {
            get
            {
                return Keys_SR.GetString("PSM_Reactance");
            }
        }

        public static string PSM_Real
        {
            get
            {
                return Keys_SR.GetString("PSM_Real");
            }
        }

        public static string PSM_Resistance
        {
            get
            {
                return Keys_SR.GetString("PSM_Resistance");
            }
        }

        /// <summary>
        /// This key holds two underscores. The whole literal, underscores included, is the lookup
        /// key, so it cannot be shortened to "PSM_VectorEditor" or "Coordinates".
        /// </summary>
        public static string PSM_VectorEditor_Coordinates
        {
            get
            {
                return Keys_SR.GetString("PSM_VectorEditor_Coordinates");
            }
        }

        public static string Relay_NercFercFootnote
        {
            get
            {
                return Keys_SR.GetString("Relay_NercFercFootnote");
            }
        }

        /// <summary>
        /// A key with no group prefix. It sorts after Relay_NercFercFootnote because "Repl" follows
        /// "Rela".
        /// </summary>
        public static string ReplaceFileConfirmSaveDialogTitle
        {
            get
            {
                return Keys_SR.GetString("ReplaceFileConfirmSaveDialogTitle");
            }
        }

        /// <summary>
        /// Opens the thirty-four Report_ entries, which run through Report_XlsFileDlgTitle.
        /// </summary>
        public static string Report_BadLogo
        {
            get
            {
                return Keys_SR.GetString("Report_BadLogo");
            }
        }

        /// <summary>
        /// The getter does no escaping or character filtering. If the text becomes part of a file
        /// name, any checks on it belong to the caller.
        /// </summary>
        public static string Report_BatchFileNamePart
        {
            get
            {
                return Keys_SR.GetString("Report_BatchFileNamePart");
            }
        }

        public static string Report_DateRange
        {
            get
            {
                return Keys_SR.GetString("Report_DateRange");
            }
        }

        public static string Report_DefaultToLogo
        {
            get
            {
                return Keys_SR.GetString("Report_DefaultToLogo");
            }
        }

        public static string Report_DrillDown
        {
            get
            {
                return Keys_SR.GetString("Report_DrillDown");
            }
        }

        public static string Report_Fields
        {
            get
            {
                return Keys_SR.GetString("Report_Fields");
            }
        }

        public static string Report_Folder
        {
            get
            {
                return Keys_SR.GetString("Report_Folder");
            }
        }

        public static string Report_Footer
        {
            get
            {
                return Keys_SR.GetString("Report_Footer");
            }
        }

        public static string Report_Footnote
        {
            get
            {
                return Keys_SR.GetString("Report_Footnote");
            }
        }

        /// <summary>
        /// Report_From, Report_FromTo and Report_To are three separate keys, as are
        /// ReportDetails_From and ReportDetails_To. SR does not share text between them, so
        /// matching wording is up to the resources behind each key.
        /// </summary>
        public static string Report_From
        {
            get
            {
                return Keys_SR.GetString("Report_From");
            }
        }

        public static string Report_FromTo
        {
            get
            {
                return Keys_SR.GetString("Report_FromTo");
            }
        }

        public static string Report_Header
        {
            get
            {
                return Keys_SR.GetString("Report_Header");
            }
        }

        public static string Report_HtmlFileDlgTitle
        {
            get
            {
                return Keys_SR.GetString("Report_HtmlFileDlgTitle");
            }
        }

        public static string Report_IconFile
        {
            get
            {
                return Keys_SR.GetString("Report_IconFile");
            }
        }

        public static string Report_IncludeSubfolders
        {
            get
            {
                return Keys_SR.GetString("Report_IncludeSubfolders");
            }
        }

        public static string Report_Match
        {
            get
            {
                return Keys_SR.GetString("Report_Match");
            }
        }

        public static string Report_PdfFileDlgTitle
        {
            get
            {
                return Keys_SR.GetString("Report_PdfFileDlgTitle");
            }
        }

        public static string Report_PrintDlgTitle
        {
            get
            {
                return Keys_SR.GetString("Report_PrintDlgTitle");
            }
        }

        public static string Report_RecentMonths
        {
            get
            {
                return Keys_SR.GetString("Report_RecentMonths");
            }
        }

        public static string Report_RenderingPaused
        {
            get
            {
                return Keys_SR.GetString("Report_RenderingPaused");
            }
        }

        public static string Report_SelectFiles
        {
            get
            {
                return Keys_SR.GetString("Report_SelectFiles");
            }
        }

        public static string Report_SelectNameplate
        {
            get
            {
                return Keys_SR.GetString("Report_SelectNameplate");
            }
        }

        /// <summary>
        /// SkipPg1Footer and SkipPg1Header are separate keys, with Footer sorting first. The digit
        /// in "Pg1" is part of both literals.
        /// </summary>
        public static string Report_SkipPg1Footer
        {
            get
            {
                return Keys_SR.GetString("Report_SkipPg1Footer");
            }
        }

        public static string Report_SkipPg1Header
        {
            get
            {
                return Keys_SR.GetString("Report_SkipPg1Header");
            }
        }

        public static string Report_StylingGrpTitle
        {
            get
            {
                return Keys_SR.GetString("Report_StylingGrpTitle");
            }
        }

        public static string Report_StylingTabTitle
        {
            get
            {
                return Keys_SR.GetString("Report_StylingTabTitle");
            }
        }

        public static string Report_TabNameContent
        {
            get
            {
                return Keys_SR.GetString("Report_TabNameContent");
            }
        }

        public static string Report_TabNameStyling
        {
            get
            {
                return Keys_SR.GetString("Report_TabNameStyling");
            }
        }

        public static string Report_Template
        {
            get
            {
                return Keys_SR.GetString("Report_Template");
            }
        }

        public static string Report_TimeWindow
        {
            get
            {
                return Keys_SR.GetString("Report_TimeWindow");
            }
        }

        /// <summary>
        /// Report_Title sits between TimeWindow and To because "Tim" precedes "Tit" and "Ti"
        /// precedes "To".
        /// </summary>
        public static string Report_Title
        {
            get
            {
                return Keys_SR.GetString("Report_Title");
            }
        }

        public static string Report_To
        {
            get
            {
                return Keys_SR.GetString("Report_To");
            }
        }

        public static string Report_WordFileDlgTitle
        {
            get
            {
                return Keys_SR.GetString("Report_WordFileDlgTitle");
            }
        }

        public static string Report_XlsFileDlgTitle
        {
            get
            {
                return Keys_SR.GetString("Report_XlsFileDlgTitle");
            }
        }

        /// <summary>
        /// Starts the thirteen ReportDetails_ entries, placed after every Report_ entry because '_'
        /// sorts before 'D' after "Report".
        /// </summary>
        public static string ReportDetails_All
        {
            get
            {
                return Keys_SR.GetString("ReportDetails_All");
            }
        }

        public static string ReportDetails_ColumnRun
        {
            get
            {
                return Keys_SR.GetString("ReportDetails_ColumnRun");
            }
        }

        public static string ReportDetails_ColumnType
        {
            get
            {
                return Keys_SR.GetString("ReportDetails_ColumnType");
            }
        }

        public static string ReportDetails_From
        {
            get
            {
                return Keys_SR.GetString("ReportDetails_From");
            }
        }

        public static string ReportDetails_PF
        {
            get
            {
                return Keys_SR.GetString("ReportDetails_PF");
            }
        }

        public static string ReportDetails_Range
        {
            get
            {
                return Keys_SR.GetString("ReportDetails_Range");
            }
        }

        public static string ReportDetails_Recent
        {
            get
            {
                return Keys_SR.GetString("ReportDetails_Recent");
            }
        }

        public static string ReportDetails_ReportingWindow
        {
            get
            {
                return Keys_SR.GetString("ReportDetails_ReportingWindow");
            }
        }

        /// <summary>
        /// SelectAll, Selected, SelectNone and SelectTests follow one another because, after
        /// "Select", 'a', 'e', 'n' and 't' are in order.
        /// </summary>
        public static string ReportDetails_SelectAll
        {
            get
            {
                return Keys_SR.GetString("ReportDetails_SelectAll");
            }
        }

        public static string ReportDetails_Selected
        {
            get
            {
                return Keys_SR.GetString("ReportDetails_Selected");
            }
        }

        public static string ReportDetails_SelectNone
        {
            get
            {
                return Keys_SR.GetString("ReportDetails_SelectNone");
            }
        }

        public static string ReportDetails_SelectTests
        {
            get
            {
                return Keys_SR.GetString("ReportDetails_SelectTests");
            }
        }

        public static string ReportDetails_To
        {
            get
            {
                return Keys_SR.GetString("ReportDetails_To");
            }
        }

        /// <summary>
        /// The three ReportProgress_ entries sort before Reports_ because "ReportP" precedes
        /// "Reports".
        /// </summary>
        public static string ReportProgress_Measure
        {
            get
            {
                return Keys_SR.GetString("ReportProgress_Measure");
            }
        }

        public static string ReportProgress_Render
        {
            get
            {
                return Keys_SR.GetString("ReportProgress_Render");
            }
        }

        public static string ReportProgress_Scan
        {
            get
            {
                return Keys_SR.GetString("ReportProgress_Scan");
            }
        }

        /// <summary>
        /// Opens the twelve Reports_ entries. This prefix differs from Report_ by one 's', so a
        /// search for "Report_" does not match any of them.
        /// </summary>
        public static string Reports_Design
        {
            get
            {
                return Keys_SR.GetString("Reports_Design");
            }
        }

        public static string Reports_Html
        {
            get
            {
                return Keys_SR.GetString("Reports_Html");
            }
        }

        public static string Reports_Page
        {
            get
            {
                return Keys_SR.GetString("Reports_Page");
            }
        }

        /// <summary>
        /// Reports_Pdf precedes Reports_PFSummary because "Pd" and "PF" differ at 'd' against 'f'
        /// when case is ignored.
        /// </summary>
        public static string Reports_Pdf
        {
            get
            {
                return Keys_SR.GetString("Reports_Pdf");
            }
        }

        public static string Reports_PFSummary
        {
            get
            {
                return Keys_SR.GetString("Reports_PFSummary");
            }
        }

        public static string Reports_Preview
        {
            get
            {
                return Keys_SR.GetString("Reports_Preview");
            }
        }

        public static string Reports_Print
        {
            get
            {
                return Keys_SR.GetString("Reports_Print");
            }
        }

        public static string Reports_ScreenShots
        {
            get
            {
                return Keys_SR.GetString("Reports_ScreenShots");
            }
        }

        public static string Reports_ToExcel
        {
            get
            {
                return Keys_SR.GetString("Reports_ToExcel");
            }
        }

        public static string Reports_Word
        {
            get
            {
                return Keys_SR.GetString("Reports_Word");
            }
        }

        public static string Reports_WritingPreview
        {
            get
            {
                return Keys_SR.GetString("Reports_WritingPreview");
            }
        }

        public static string Reports_WritingToPrinter
        {
            get
            {
                return Keys_SR.GetString("Reports_WritingToPrinter");
            }
        }

        /// <summary>
        /// Follows the Reports_ group because "ReportT" sorts after "Reports".
        /// </summary>
        public static string ReportTemplatesFolder
        {
            get
            {
                return Keys_SR.GetString("ReportTemplatesFolder");
            }
        }

        /// <summary>
        /// Begins nine Reset_ entries that differ only in their suffix. Each suffix is part of its
        /// own literal key, and SR has no member that takes the suffix as an argument.
        /// </summary>
        public static string Reset_cs_CZ
        {
            get
            {
                return Keys_SR.GetString("Reset_cs_CZ");
            }
        }

        public static string Reset_en_US
        {
            get
            {
                return Keys_SR.GetString("Reset_en_US");
            }
        }

        public static string Reset_es_ES
        {
            get
            {
                return Keys_SR.GetString("Reset_es_ES");
            }
        }

        public static string Reset_fr_FR
        {
            get
            {
                return Keys_SR.GetString("Reset_fr_FR");
            }
        }

        public static string Reset_pl_PL
        {
            get
            {
                return Keys_SR.GetString("Reset_pl_PL");
            }
        }

        public static string Reset_pt_BR
        {
            get
            {
                return Keys_SR.GetString("Reset_pt_BR");
            }
        }

        public static string Reset_tr_TR
        {
            get
            {
                return Keys_SR.GetString("Reset_tr_TR");
            }
        }

        public static string Reset_zh_CN
        {
            get
            {
                return Keys_SR.GetString("Reset_zh_CN");
            }
        }

        /// <summary>
        /// Last of the Reset_ keys. zh_CN precedes zh_TW because 'C' sorts before 'T'.
        /// </summary>
        public static string Reset_zh_TW
        {
            get
            {
                return Keys_SR.GetString("Reset_zh_TW");
            }
        }

        /// <summary>
        /// Its key ends in "_TT" with an underscore, while the RtfBar keys that follow end in "TT"
        /// with none. Each literal keeps its own form.
        /// </summary>
        public static string RetryDialog_BrowseFile_TT
        {
            get
            {
                return Keys_SR.GetString("RetryDialog_BrowseFile_TT");
            }
        }

        /// <summary>
        /// Begins the twenty-two RtfBar entries. RtfBar2HLayoutTT and RtfBar2VLayoutTT come first
        /// because the digit '2' sorts before any letter.
        /// </summary>
        public static string RtfBar2HLayoutTT
        {
            get
            {
                return Keys_SR.GetString("RtfBar2HLayoutTT");
            }
        }

        public static string RtfBar2VLayoutTT
        {
            get
            {
                return Keys_SR.GetString("RtfBar2VLayoutTT");
            }
        }

        /// <summary>
        /// RtfBarClear and RtfBarClearTT are two independent lookups. The shorter key sorts first
        /// because it is a prefix of the longer one.
        /// </summary>
        public static string RtfBarClear
        {
            get
            {
                return Keys_SR.GetString("RtfBarClear");
            }
        }

        public static string RtfBarClearTT
        {
            get
            {
                return Keys_SR.GetString("RtfBarClearTT");
            }
        }

        public static string RtfBarCopy
        {
            get
            {
                return Keys_SR.GetString("RtfBarCopy");
            }
        }

        public static string RtfBarCopyTT
        {
            get
            {
                return Keys_SR.GetString("RtfBarCopyTT");
            }
        }

        public static string RtfBarCut
        {
            get
            {
                return Keys_SR.GetString("RtfBarCut");
            }
        }

        public static string RtfBarCutTT
        {
            get
            {
                return Keys_SR.GetString("RtfBarCutTT");
            }
        }

        public static string RtfBarLayout
        {
            get
            {
                return Keys_SR.GetString("RtfBarLayout");
            }
        }

        public static string RtfBarPageBreak
        {
            get
            {
                return Keys_SR.GetString("RtfBarPageBreak");
            }
        }

        public static string RtfBarPageBreakTT
        {
            get
            {
                return Keys_SR.GetString("RtfBarPageBreakTT");
            }
        }

        public static string RtfBarPaste
        {
            get
            {
                return Keys_SR.GetString("RtfBarPaste");
            }
        }

        public static string RtfBarPasteTT
        {
            get
            {
                return Keys_SR.GetString("RtfBarPasteTT");
            }
        }

        public static string RtfBarPrint
        {
            get
            {
                return Keys_SR.GetString("RtfBarPrint");
            }
        }

        public static string RtfBarPrintTT
        {
            get
            {
                return Keys_SR.GetString("RtfBarPrintTT");
            }
        }

        public static string RtfBarRedo
        {
            get
            {
                return Keys_SR.GetString("RtfBarRedo");
            }
        }

        public static string RtfBarRedoTT
        {
            get
            {
                return Keys_SR.GetString("RtfBarRedoTT");
            }
        }

        public static string RtfBarSave
        {
            get
            {
                return Keys_SR.GetString("RtfBarSave");
            }
        }

        public static string RtfBarSaveTT
        {
            get
            {
                return Keys_SR.GetString("RtfBarSaveTT");
            }
        }

        /// <summary>
        /// The key ends in "TT" like the other entries of that form and is looked up only under
        /// this exact literal.
        /// </summary>
        public static string RtfBarTextColorTT
        {
            get
            {
                return Keys_SR.GetString("RtfBarTextColorTT");
            }
        }

        public static string RtfBarUndo
        {
            get
            {
                return Keys_SR.GetString("RtfBarUndo");
            }
        }

        public static string RtfBarUndoTT
        {
            get
            {
                return Keys_SR.GetString("RtfBarUndoTT");
            }
        }

        /// <summary>
        /// RTFEdForm_ keys use upper-case "RTF" and are separate from the RtfBar keys. They sort
        /// after them because "rtfb" precedes "rtfe" once case is ignored.
        /// </summary>
        public static string RTFEdForm_Clr
        {
            get
            {
                return Keys_SR.GetString("RTFEdForm_Clr");
            }
        }

        public static string RTFEdForm_ClrTT
        {
            get
            {
                return Keys_SR.GetString("RTFEdForm_ClrTT");
            }
        }

        /// <summary>
        /// The last member. It follows RTFEdForm_ClrTT because "Cl" sorts before "Co".
        /// </summary>
        public static string RTFEdForm_Copy
        {
            get
            {
                // Like every getter above, this one returns GetString's result for the literal
                // directly, so changing this text means changing what Keys_SR yields for
                // "RTFEdForm_Copy".
                return Keys_SR.GetString("RTFEdForm_Copy");
            }
        }
    }
}
