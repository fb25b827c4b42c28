/*
 * Defines the keys of a string table as compile-time string constants, so code names a key through
 * a field and any misspelled field name fails to compile. There are no methods and no state; each
 * constant is independent and no call order exists. Each value is the same text as its identifier,
 * except for four whose identifiers hold _x0020_ or _x002C_ where the value holds a space or a
 * comma. Related keys share a prefix and add a suffix, such as _SYMBOL, _ABBR, _TT or a culture
 * code, to form families.
 */
using System; // string 

namespace CysaRo.LocalizedStrings
{
  /// <summary>
  /// Provides access to the String Table through
  /// strongly typed fields
  /// </summary>
  public partial class SR
  {
    /// <summary>
    /// This class creates strongly typed fields for all the
    /// Keys in the String Table XML file.  This class is only for access.
    /// </summary>
    internal partial class Keys_SR
    {
      /// <summary>
      /// About_alpha, About_beta and About_debug start their last part in lowercase, while
      /// About_Build and About_Version do not. Values are matched as written, so "About_alpha" and
      /// "About_Alpha" are different strings under an ordinal comparison. The plain Alpha, Beta and
      /// Debug keys further down are separate entries with different text from these five.
      /// </summary>
      public const string About_alpha = "About_alpha";
      public const string About_beta = "About_beta";
      public const string About_Build = "About_Build";
      public const string About_debug = "About_debug";
      public const string About_Version = "About_Version";
      /// <summary>
      /// ACAmplitude and DCAmplitude form a pair by prefix only. They sit apart because the list
      /// runs roughly in key order, and that order has no effect: a const field is reached by its
      /// name, never by its position in the class.
      /// </summary>
      public const string ACAmplitude = "ACAmplitude";
      /// <summary>
      /// Alpha and Beta are bare keys with no prefix. Any caller holding a literal "Alpha" gets the
      /// same text as this constant, because a const string and an equal literal compare as equal.
      /// </summary>
      public const string Alpha = "Alpha";
      /// <summary>
      /// AutoSaveFolder is one of eight keys ending in Folder: AutoSave, Common, Data, Firmware,
      /// ImportLogs, Logs, PlotProperties and ReportTemplates. They are spread through the list by
      /// key text instead of being grouped.
      /// </summary>
      public const string AutoSaveFolder = "AutoSaveFolder";
      public const string Beta = "Beta";
      /// <summary>
      /// BrowserCols_Reset uses the prefix BrowserCols_, not BrowserColumn_, so it is not one of
      /// the five column keys that follow. A search for the prefix "BrowserColumn_" would not find
      /// it.
      /// </summary>
      public const string BrowserCols_Reset = "BrowserCols_Reset";
      /// <summary>
      /// The five BrowserColumn_ keys (File, Modified, Path, Results, TestType) are separate from
      /// the six FileList_ keys and the Main_FileList_ keys further down, even where the last parts
      /// match. For example, "BrowserColumn_Path", "FileList_Path" and "FileWidget_Path" are three
      /// distinct values.
      /// </summary>
      public const string BrowserColumn_File = "BrowserColumn_File";
      public const string BrowserColumn_Modified = "BrowserColumn_Modified";
      public const string BrowserColumn_Path = "BrowserColumn_Path";
      public const string BrowserColumn_Results = "BrowserColumn_Results";
      public const string BrowserColumn_TestType = "BrowserColumn_TestType";
      /// <summary>
      /// The Browser keys from here down keep no underscore after the prefix, unlike BrowserColumn_
      /// above. The full identifier is the key, so a new key in this family must be written exactly
      /// as its table entry is written.
      /// </summary>
      public const string BrowserCurrentFolder = "BrowserCurrentFolder";
      public const string BrowserFileInvalid = "BrowserFileInvalid";
      public const string BrowserIncludeSubFolders = "BrowserIncludeSubFolders";
      public const string BrowserLookInFolder = "BrowserLookInFolder";
      /// <summary>
      /// BrowserNoFilesFound is distinct from FileBrowserNoFilesFound and
      /// FileBrowserNoFilesFoundMultiple further down. The two names differ only in word order, so
      /// a maintainer choosing between them must take the one whose text the caller needs.
      /// </summary>
      public const string BrowserNoFilesFound = "BrowserNoFilesFound";
      public const string BrowserRefresh = "BrowserRefresh";
      public const string BrowserRootFolder = "BrowserRootFolder";
      public const string BrowserSelectFolder = "BrowserSelectFolder";
      public const string BrowserShowTheseTypes = "BrowserShowTheseTypes";
      /// <summary>
      /// BrowserShowThisType and BrowserShowTheseTypes are a singular and plural pair with separate
      /// values. Choosing one by count is left to the caller, because nothing here links the two.
      /// </summary>
      public const string BrowserShowThisType = "BrowserShowThisType";
      public const string BrowserUncheckAll = "BrowserUncheckAll";
      public const string BrowserUnrecognizedFolder = "BrowserUnrecognizedFolder";
      /// <summary>
      /// The suffix TT is joined here with no underscore. Elsewhere, as in BtnCopy_TT, it is joined
      /// with one, and each value follows its own identifier. Copy the constant instead of retyping
      /// the key, so the underscore is right.
      /// </summary>
      public const string BrowserUpFolderTT = "BrowserUpFolderTT";
      /// <summary>
      /// There are 23 Btn keys in this block, from BtnAdd to BtnYes. All are in the form Btn plus
      /// one word, except BtnCopy_TT, which adds a suffix to BtnCopy.
      /// </summary>
      public const string BtnAdd = "BtnAdd";
      public const string BtnApply = "BtnApply";
      public const string BtnBegin = "BtnBegin";
      /// <summary>
      /// BtnCancel, BtnCancelling, CancelPending and the nine Cancel_ culture keys are twelve
      /// unrelated values that share the word Cancel. Only their exact text decides which entry a
      /// caller receives.
      /// </summary>
      public const string BtnCancel = "BtnCancel";
      public const string BtnCancelling = "BtnCancelling";
      public const string BtnClose = "BtnClose";
      public const string BtnCollect = "BtnCollect";
      public const string BtnCopy = "BtnCopy";
      /// <summary>
      /// BtnCopy_TT is the only Btn key with a suffix. The plain key and its _TT partner are
      /// separate constants, so a caller needing both must use both fields.
      /// </summary>
      public const string BtnCopy_TT = "BtnCopy_TT";
      public const string BtnDelete = "BtnDelete";
      public const string BtnExit = "BtnExit";
      public const string BtnNext = "BtnNext";
      public const string BtnNo = "BtnNo"; 
      /// <summary>
      /// BtnOK keeps both letters of OK in uppercase. "BtnOk" would be a different string under
      /// ordinal comparison, so only this exact text matches the constant.
      /// </summary>
      public const string BtnOK = "BtnOK"; 
      public const string BtnPrevious = "BtnPrevious"; 
      public const string BtnPrint = "BtnPrint"; 
      public const string BtnRename = "BtnRename"; 
      public const string BtnRetry = "BtnRetry"; 
      public const string BtnRevert = "BtnRevert";
      public const string BtnRun = "BtnRun";
      public const string BtnStart = "BtnStart";
      public const string BtnStop = "BtnStop"; 
      public const string BtnYes = "BtnYes"; 


        /// <summary>
        /// Nine culture suffixes follow Cancel_: cs_CZ, en_US, es_ES, fr_FR, pl_PL, pt_BR, tr_TR,
        /// zh_CN and zh_TW. Lang_, Reset_, SelectLang_ and Suppress_ repeat the same nine, which
        /// gives 45 culture keys across five families. The suffix uses an underscore, so a key
        /// built as "Cancel_" plus the .NET culture name "en-US" would read "Cancel_en-US" and
        /// match none of these.
        /// </summary>
        public const string Cancel_cs_CZ = "Cancel_cs_CZ";
        public const string Cancel_en_US = "Cancel_en_US";
        public const string Cancel_es_ES = "Cancel_es_ES";
        public const string Cancel_fr_FR = "Cancel_fr_FR";
        public const string Cancel_pl_PL = "Cancel_pl_PL";
        public const string Cancel_pt_BR = "Cancel_pt_BR";
        public const string Cancel_tr_TR = "Cancel_tr_TR";
        public const string Cancel_zh_CN = "Cancel_zh_CN";
        public const string Cancel_zh_TW = "Cancel_zh_TW";
        /// <summary>
        /// CancelPending is a single key with no culture suffix, although it sits next to the
        /// Cancel_ culture family. It does not belong to that set of nine.
        /// </summary>
        public const string CancelPending = "CancelPending";
      /// <summary>
      /// CaptionSaveAsExcel, FileFilterExcel, Reports_ToExcel and ExportNotesToExcelNotSupported
      /// all mention Excel but have no common prefix. Each one is a standalone key.
      /// </summary>
      public const string CaptionSaveAsExcel = "CaptionSaveAsExcel";
      /// <summary>
      /// ColFilterDisp_ has four keys: ColContains, Filter, NoFilter and None. NoFilter and None
      /// are separate values even though they are close in wording.
      /// </summary>
      public const string ColFilterDisp_ColContains = "ColFilterDisp_ColContains";
      public const string ColFilterDisp_Filter = "ColFilterDisp_Filter";
      public const string ColFilterDisp_NoFilter = "ColFilterDisp_NoFilter";
      public const string ColFilterDisp_None = "ColFilterDisp_None";
      /// <summary>
      /// ColFilterDsgn_ has five keys and is a separate family from ColFilterDisp_. Both Contains
      /// and MatchCase also appear under the DtaWeb_ prefix with different full text, so each
      /// prefix pins down its own entry.
      /// </summary>
      public const string ColFilterDsgn_Clear = "ColFilterDsgn_Clear";
      public const string ColFilterDsgn_Contains = "ColFilterDsgn_Contains";
      public const string ColFilterDsgn_DefineFilter = "ColFilterDsgn_DefineFilter";
      public const string ColFilterDsgn_MatchCase = "ColFilterDsgn_MatchCase";
      public const string ColFilterDsgn_SelectColumn = "ColFilterDsgn_SelectColumn";
      public const string CommonFolder = "CommonFolder";
      /// <summary>
      /// Confirm is a bare key, like Error, Information and Warning further down. Bare keys carry
      /// no prefix, so their value is a single ordinary word.
      /// </summary>
      public const string Confirm = "Confirm";
      /// <summary>
      /// ConfirmExitForm_ has three keys: AlwaysConfirmExit, HdrTxt and Txt. The abbreviations are
      /// part of the key and are matched exactly as written.
      /// </summary>
      public const string ConfirmExitForm_AlwaysConfirmExit = "ConfirmExitForm_AlwaysConfirmExit";
      public const string ConfirmExitForm_HdrTxt = "ConfirmExitForm_HdrTxt";
      public const string ConfirmExitForm_Txt = "ConfirmExitForm_Txt";
      /// <summary>
      /// ConfirmUsageCaption and ConfirmUsageText form a pair with no underscore between the prefix
      /// and the last part. ConfirmXBoxDelete, which follows, is not part of this pair.
      /// </summary>
      public const string ConfirmUsageCaption = "ConfirmUsageCaption";
      public const string ConfirmUsageText = "ConfirmUsageText";
      public const string ConfirmXBoxDelete = "ConfirmXBoxDelete";
      /// <summary>
      /// ContextMenu_ has three keys: CopyAll, CopySel and EditFormula.
      /// </summary>
      public const string ContextMenu_CopyAll = "ContextMenu_CopyAll";
      public const string ContextMenu_CopySel = "ContextMenu_CopySel";
      public const string ContextMenu_EditFormula = "ContextMenu_EditFormula";
      public const string DataFolder = "DataFolder";
      /// <summary>
      /// DatePicker_ has two keys, None and Today. DatePicker_None is distinct from
      /// ColFilterDisp_None and EFaultPhases_None even though all three end in None.
      /// </summary>
      public const string DatePicker_None = "DatePicker_None";
      public const string DatePicker_Today = "DatePicker_Today";
      /// <summary>
      /// DC and DC_SYMB follow the base plus _SYMB pattern, which also appears for temperature
      /// units, voltage orientation and phase naming. The length-based units use _SYMBOL instead.
      /// </summary>
      public const string DC = "DC";
      public const string DC_SYMB = "DC_SYMB";
      public const string DCAmplitude = "DCAmplitude";
      /// <summary>
      /// Debug is distinct from About_debug in both prefix and case.
      /// </summary>
      public const string Debug = "Debug";

      public const string DockingLabelTest = "DockingLabelTest";
      /// <summary>
      /// This block holds 28 keys that share one prefix and an underscore, from AllLocations to
      /// WindowsLogin. The related families after it (Column_, Connect_, Error_, Pref_, UploadDB_)
      /// join their own suffix before the underscore, so each is a separate set of values.
      /// </summary>
      public const string DtaWeb_AllLocations = "DtaWeb_AllLocations";
      public const string DtaWeb_AnyLocation = "DtaWeb_AnyLocation";
      public const string DtaWeb_Connect = "DtaWeb_Connect";
      public const string DtaWeb_ConnectedAs = "DtaWeb_ConnectedAs";
      public const string DtaWeb_Connecting = "DtaWeb_Connecting";
      public const string DtaWeb_Contains = "DtaWeb_Contains";
      /// <summary>
      /// DownloadError and UploadError are separate keys. The upload family in this block also has
      /// Details, NewApparatus, NewTest, OK, Restricted, Unchanged and Updated, plus the three
      /// Upload_Title keys.
      /// </summary>
      public const string DtaWeb_DownloadError = "DtaWeb_DownloadError";
      public const string DtaWeb_FilterByColumn = "DtaWeb_FilterByColumn";
      public const string DtaWeb_LocationLabel = "DtaWeb_LocationLabel";
      public const string DtaWeb_Logoff = "DtaWeb_Logoff";
      public const string DtaWeb_MatchCase = "DtaWeb_MatchCase";
      public const string DtaWeb_NoCompany = "DtaWeb_NoCompany";
      public const string DtaWeb_NoLocation = "DtaWeb_NoLocation";
      public const string DtaWeb_NotConnected = "DtaWeb_NotConnected";
      /// <summary>
      /// DtaWeb_PWRequired and DtaWebConnect_pwrequired differ in prefix and in the case of their
      /// last part. They are two separate table entries, and the values are not interchangeable.
      /// </summary>
      public const string DtaWeb_PWRequired = "DtaWeb_PWRequired";
      public const string DtaWeb_UnsupportedTestPlans = "DtaWeb_UnsupportedTestPlans";
      /// <summary>
      /// Upload_Title, Upload_Title_Fail and Upload_Title_OK form a base and two variants. A caller
      /// chooses one constant per outcome, and nothing here selects among them.
      /// </summary>
      public const string DtaWeb_Upload_Title = "DtaWeb_Upload_Title";
      public const string DtaWeb_Upload_Title_Fail = "DtaWeb_Upload_Title_Fail";
      public const string DtaWeb_Upload_Title_OK = "DtaWeb_Upload_Title_OK";
      public const string DtaWeb_UploadDetails = "DtaWeb_UploadDetails";
      public const string DtaWeb_UploadError = "DtaWeb_UploadError";
      public const string DtaWeb_UploadNewApparatus = "DtaWeb_UploadNewApparatus";
      public const string DtaWeb_UploadNewTest = "DtaWeb_UploadNewTest";
      public const string DtaWeb_UploadOK = "DtaWeb_UploadOK";
      public const string DtaWeb_UploadRestricted = "DtaWeb_UploadRestricted";
      public const string DtaWeb_UploadUnchanged = "DtaWeb_UploadUnchanged";
      public const string DtaWeb_UploadUpdated = "DtaWeb_UploadUpdated";
      public const string DtaWeb_WindowsLogin = "DtaWeb_WindowsLogin";
      /// <summary>
      /// DtaWebColumn_ has eight column keys: Location, Manufacturer, Model, Serial, SpecID, Test,
      /// Timestamp and Type.
      /// </summary>
      public const string DtaWebColumn_Location = "DtaWebColumn_Location";
      public const string DtaWebColumn_Manufacturer = "DtaWebColumn_Manufacturer";
      public const string DtaWebColumn_Model = "DtaWebColumn_Model";
      public const string DtaWebColumn_Serial = "DtaWebColumn_Serial";
      public const string DtaWebColumn_SpecID = "DtaWebColumn_SpecID";
      public const string DtaWebColumn_Test = "DtaWebColumn_Test";
      public const string DtaWebColumn_Timestamp = "DtaWebColumn_Timestamp";
      public const string DtaWebColumn_Type = "DtaWebColumn_Type";
      /// <summary>
      /// DtaWebConnect_ has twelve keys, including Login, Username and Password. DtaWebPref_ and
      /// DtaWebUploadDB_ further down each have their own Password and Username keys.
      /// </summary>
      public const string DtaWebConnect_Company = "DtaWebConnect_Company";
      public const string DtaWebConnect_Database = "DtaWebConnect_Database";
      public const string DtaWebConnect_ObsaroRecommendsHttps = "DtaWebConnect_ObsaroRecommendsHttps";
      public const string DtaWebConnect_Expired = "DtaWebConnect_Expired";
      public const string DtaWebConnect_Failed = "DtaWebConnect_Failed";
      public const string DtaWebConnect_Location = "DtaWebConnect_Location";
      public const string DtaWebConnect_Login = "DtaWebConnect_Login";
      public const string DtaWebConnect_Password = "DtaWebConnect_Password";
      /// <summary>
      /// pwrequired and userrequired are the only all-lowercase last parts in this family. Their
      /// values keep that case, so only the exact lowercase text matches.
      /// </summary>
      public const string DtaWebConnect_pwrequired = "DtaWebConnect_pwrequired";
      public const string DtaWebConnect_URL = "DtaWebConnect_URL";
      public const string DtaWebConnect_Username = "DtaWebConnect_Username";
      public const string DtaWebConnect_userrequired = "DtaWebConnect_userrequired";
      /// <summary>
      /// DtaWebError_ has four keys: BadUserCompany, BadUserPwdCompany, CantConnect and
      /// Unsupported. The second adds Pwd in the middle, so neither name is a prefix of the other.
      /// </summary>
      public const string DtaWebError_BadUserCompany = "DtaWebError_BadUserCompany";
      public const string DtaWebError_BadUserPwdCompany = "DtaWebError_BadUserPwdCompany";
      public const string DtaWebError_CantConnect = "DtaWebError_CantConnect";
      public const string DtaWebError_Unsupported = "DtaWebError_Unsupported";
      /// <summary>
      /// This key starts with uppercase DTA, unlike the mixed-case Dta families around it. The
      /// value keeps that case, so "DTAWebLocation_TT" differs from "DtaWebLocation_TT" under
      /// ordinal comparison.
      /// </summary>
      public const string DTAWebLocation_TT = "DTAWebLocation_TT";
      /// <summary>
      /// DtaWebPref_ has six keys: Company, DAM, Password, Title, URL and UserName. UserName uses a
      /// capital N here, while the Connect and UploadDB families spell it Username.
      /// </summary>
      public const string DtaWebPref_Company = "DtaWebPref_Company";
      public const string DtaWebPref_DAM = "DtaWebPref_DAM";
      public const string DtaWebPref_Password = "DtaWebPref_Password";
      public const string DtaWebPref_Title = "DtaWebPref_Title";
      public const string DtaWebPref_URL = "DtaWebPref_URL";
      public const string DtaWebPref_UserName = "DtaWebPref_UserName";
      /// <summary>
      /// DtaWebUploadDB_ has six keys, including a BtnConnect that is distinct from DtaWeb_Connect
      /// and from every plain Btn key.
      /// </summary>
      public const string DtaWebUploadDB_BtnConnect = "DtaWebUploadDB_BtnConnect";
      public const string DtaWebUploadDB_Password = "DtaWebUploadDB_Password";
      public const string DtaWebUploadDB_SelectDB = "DtaWebUploadDB_SelectDB";
      public const string DtaWebUploadDB_Server = "DtaWebUploadDB_Server";
      public const string DtaWebUploadDB_Username = "DtaWebUploadDB_Username";
      public const string DtaWebUploadDB_UseSame = "DtaWebUploadDB_UseSame";
      /// <summary>
      /// The three upload-results dialog keys use the uppercase DTA prefix. Their values keep it
      /// exactly.
      /// </summary>
      public const string DTAWebUploadResultsDlg_Failures = "DTAWebUploadResultsDlg_Failures";
      public const string DTAWebUploadResultsDlg_Successes = "DTAWebUploadResultsDlg_Successes";
      public const string DTAWebUploadResultsDlg_Title = "DTAWebUploadResultsDlg_Title";
      /// <summary>
      /// The apparatus keys come in triples of a base key, a type key and an AppCode key, for 35
      /// apparatus kinds. EApparatus_Unknown stands alone, so the block holds 106 constants. The
      /// type key does not always spell its prefix or suffix like its siblings, and its value
      /// always follows its own identifier, so take each of the three constants directly rather
      /// than building one from another.
      /// </summary>
      public const string EApparatus_AirBlastBreaker = "EApparatus_AirBlastBreaker";
      /// <summary>
      /// This type key starts with Eapparatus, with a lowercase a, while its base and AppCode
      /// siblings start with EApparatus. An ordinal lookup treats the two prefixes as different
      /// text.
      /// </summary>
      public const string Eapparatus_AirBlastBreaker_ApparatusType = "Eapparatus_AirBlastBreaker_ApparatusType";
      public const string EApparatus_AirBlastBreaker_AppCode = "EApparatus_AirBlastBreaker_AppCode";
      public const string EApparatus_AirMagneticBreaker = "EApparatus_AirMagneticBreaker";
      public const string EApparatus_AirMagneticBreaker_ApparatusType = "EApparatus_AirMagneticBreaker_ApparatusType";
      public const string EApparatus_AirMagneticBreaker_AppCode = "EApparatus_AirMagneticBreaker_AppCode";
      public const string EApparatus_AutotransformerWithoutTertiary = "EApparatus_AutotransformerWithoutTertiary";
      public const string EApparatus_AutotransformerWithoutTertiary_ApparatusType = "EApparatus_AutotransformerWithoutTertiary_ApparatusType";
      public const string EApparatus_AutotransformerWithoutTertiary_AppCode = "EApparatus_AutotransformerWithoutTertiary_AppCode";
      public const string EApparatus_AutotransformerWithTertiary = "EApparatus_AutotransformerWithTertiary";
      public const string EApparatus_AutotransformerWithTertiary_ApparatusType = "EApparatus_AutotransformerWithTertiary_ApparatusType";
      public const string EApparatus_AutotransformerWithTertiary_AppCode = "EApparatus_AutotransformerWithTertiary_AppCode";
      public const string EApparatus_Bushing = "EApparatus_Bushing";
      public const string EApparatus_Bushing_ApparatusType = "EApparatus_Bushing_ApparatusType";
      public const string EApparatus_Bushing_AppCode = "EApparatus_Bushing_AppCode";
      public const string EApparatus_CablesAndTerminations = "EApparatus_CablesAndTerminations";
      public const string EApparatus_CablesAndTerminations_ApparatusType = "EApparatus_CablesAndTerminations_ApparatusType";
      public const string EApparatus_CablesAndTerminations_AppCode = "EApparatus_CablesAndTerminations_AppCode";
      public const string EApparatus_CapacitorBank = "EApparatus_CapacitorBank";
      public const string EApparatus_CapacitorBank_ApparatusType = "EApparatus_CapacitorBank_ApparatusType";
      public const string EApparatus_CapacitorBank_AppCode = "EApparatus_CapacitorBank_AppCode";
      public const string EApparatus_CouplingCapacitor = "EApparatus_CouplingCapacitor";
      public const string EApparatus_CouplingCapacitor_ApparatusType = "EApparatus_CouplingCapacitor_ApparatusType";
      public const string EApparatus_CouplingCapacitor_AppCode = "EApparatus_CouplingCapacitor_AppCode";
      public const string EApparatus_CurrentTransformer = "EApparatus_CurrentTransformer";
      public const string EApparatus_CurrentTransformer_ApparatusType = "EApparatus_CurrentTransformer_ApparatusType";
      public const string EApparatus_CurrentTransformer_AppCode = "EApparatus_CurrentTransformer_AppCode";
      public const string EApparatus_DryTypeTransformer = "EApparatus_DryTypeTransformer";
      public const string EApparatus_DryTypeTransformer_ApparatusType = "EApparatus_DryTypeTransformer_ApparatusType";
      public const string EApparatus_DryTypeTransformer_AppCode = "EApparatus_DryTypeTransformer_AppCode";
      public const string EApparatus_LiveTankBreaker = "EApparatus_LiveTankBreaker";
      public const string EApparatus_LiveTankBreaker_ApparatusType = "EApparatus_LiveTankBreaker_ApparatusType";
      public const string EApparatus_LiveTankBreaker_AppCode = "EApparatus_LiveTankBreaker_AppCode";
      public const string EApparatus_Miscellaneous = "EApparatus_Miscellaneous";
      public const string EApparatus_Miscellaneous_ApparatusType = "EApparatus_Miscellaneous_ApparatusType";
      public const string EApparatus_Miscellaneous_AppCode = "EApparatus_Miscellaneous_AppCode";
      public const string EApparatus_OilCircuitBreaker = "EApparatus_OilCircuitBreaker";
      public const string EApparatus_OilCircuitBreaker_ApparatusType = "EApparatus_OilCircuitBreaker_ApparatusType";
      public const string EApparatus_OilCircuitBreaker_AppCode = "EApparatus_OilCircuitBreaker_AppCode";
      /// <summary>
      /// The middle key of the PMU triple ends in _ApparatuType, and its value is exactly that
      /// text. The Relay and Transducer triples have the same ending on their middle key.
      /// </summary>
      public const string EApparatus_PMU = "EApparatus_PMU";
      public const string EApparatus_PMU_ApparatuType = "EApparatus_PMU_ApparatuType";
      public const string EApparatus_PMU_AppCode = "EApparatus_PMU_AppCode";
      public const string EApparatus_PotentialTransformer = "EApparatus_PotentialTransformer";
      public const string EApparatus_PotentialTransformer_ApparatusType = "EApparatus_PotentialTransformer_ApparatusType";
      public const string EApparatus_PotentialTransformer_AppCode = "EApparatus_PotentialTransformer_AppCode";
      public const string EApparatus_Reactor = "EApparatus_Reactor";
      public const string EApparatus_Reactor_ApparatusType = "EApparatus_Reactor_ApparatusType";
      public const string EApparatus_Reactor_AppCode = "EApparatus_Reactor_AppCode";
      public const string EApparatus_Recloser = "EApparatus_Recloser";
      public const string EApparatus_Recloser_ApparatusType = "EApparatus_Recloser_ApparatusType";
      public const string EApparatus_Recloser_AppCode = "EApparatus_Recloser_AppCode";
      public const string EApparatus_Relay = "EApparatus_Relay";
      public const string EApparatus_Relay_ApparatuType = "EApparatus_Relay_ApparatuType";
      public const string EApparatus_Relay_AppCode = "EApparatus_Relay_AppCode";
      public const string EApparatus_RotatingMachinery = "EApparatus_RotatingMachinery";
      public const string EApparatus_RotatingMachinery_ApparatusType = "EApparatus_RotatingMachinery_ApparatusType";
      public const string EApparatus_RotatingMachinery_AppCode = "EApparatus_RotatingMachinery_AppCode";
      public const string EApparatus_SF6DeadTankBreaker = "EApparatus_SF6DeadTankBreaker";
      public const string EApparatus_SF6DeadTankBreaker_ApparatusType = "EApparatus_SF6DeadTankBreaker_ApparatusType";
      public const string EApparatus_SF6DeadTankBreaker_AppCode = "EApparatus_SF6DeadTankBreaker_AppCode";
      public const string EApparatus_SpareBushing = "EApparatus_SpareBushing";
      public const string EApparatus_SpareBushing_ApparatusType = "EApparatus_SpareBushing_ApparatusType";
      public const string EApparatus_SpareBushing_AppCode = "EApparatus_SpareBushing_AppCode";
      public const string EApparatus_StationBattery = "EApparatus_StationBattery";
      /// <summary>
      /// The StationBattery type key uses the lowercase Eapparatus prefix, like the
      /// AirBlastBreaker, TieLine and TransmissionLine type keys. Its two siblings use EApparatus.
      /// </summary>
      public const string Eapparatus_StationBattery_ApparatusType = "Eapparatus_StationBattery_ApparatusType";
      public const string EApparatus_StationBattery_AppCode = "EApparatus_StationBattery_AppCode";
      public const string EApparatus_StationBus = "EApparatus_StationBus";
      /// <summary>
      /// This is the first of four constants whose identifier differs from its value. An identifier
      /// cannot hold a space, so _x0020_ stands where the value has one: nameof on this field gives
      /// "Eapparatus_StationBus_x0020__ApparatusType", but the value is "Eapparatus_StationBus
      /// _ApparatusType". Code that turns identifiers into keys by name would produce text that
      /// does not match.
      /// </summary>
      public const string Eapparatus_StationBus_x0020__ApparatusType = "Eapparatus_StationBus _ApparatusType";
      /// <summary>
      /// The StationBus AppCode key also carries the encoded space. Its value is
      /// "EApparatus_StationBus _AppCode", with a space before _AppCode, while the StationBus base
      /// key has none.
      /// </summary>
      public const string EApparatus_StationBus_x0020__AppCode = "EApparatus_StationBus _AppCode";
      public const string EApparatus_Substation = "EApparatus_Substation";
      /// <summary>
      /// The Substation type key has the encoded space and also spells SubStation with a capital S,
      /// giving the value "Eapparatus_SubStation _ApparatusType". Its base and AppCode siblings
      /// have neither the space nor the capital S.
      /// </summary>
      public const string Eapparatus_SubStation_x0020__ApparatusType = "Eapparatus_SubStation _ApparatusType";
      public const string EApparatus_Substation_AppCode = "EApparatus_Substation_AppCode";
      public const string EApparatus_SurgeArrester = "EApparatus_SurgeArrester";
      public const string EApparatus_SurgeArrester_ApparatusType = "EApparatus_SurgeArrester_ApparatusType";
      public const string EApparatus_SurgeArrester_AppCode = "EApparatus_SurgeArrester_AppCode";
      public const string EApparatus_TapChanger = "EApparatus_TapChanger";
      public const string EApparatus_TapChanger_ApparatusType = "EApparatus_TapChanger_ApparatusType";
      public const string EApparatus_TapChanger_AppCode = "EApparatus_TapChanger_AppCode";
      public const string EApparatus_ThreeWindingTransformer = "EApparatus_ThreeWindingTransformer";
      /// <summary>
      /// Here _x002C_ stands for a comma in the value, so the key reads
      /// "EApparatus_ThreeWindingTransformer,_ApparatusType". This is the fourth and last constant
      /// whose value is not the same text as its identifier.
      /// </summary>
      public const string EApparatus_ThreeWindingTransformer_x002C__ApparatusType = "EApparatus_ThreeWindingTransformer,_ApparatusType";
      public const string EApparatus_ThreeWindingTransformer_AppCode = "EApparatus_ThreeWindingTransformer_AppCode";
      public const string EApparatus_TieLine = "EApparatus_TieLine";
      public const string Eapparatus_TieLine_ApparatusType = "Eapparatus_TieLine_ApparatusType";
      public const string EApparatus_TieLine_AppCode = "EApparatus_TieLine_AppCode";
      public const string EApparatus_Transducer = "EApparatus_Transducer";
      public const string EApparatus_Transducer_ApparatuType = "EApparatus_Transducer_ApparatuType";
      public const string EApparatus_Transducer_AppCode = "EApparatus_Transducer_AppCode";
      public const string EApparatus_TransmissionLine = "EApparatus_TransmissionLine";
      public const string Eapparatus_TransmissionLine_ApparatusType = "Eapparatus_TransmissionLine_ApparatusType";
      public const string EApparatus_TransmissionLine_AppCode = "EApparatus_TransmissionLine_AppCode";
      public const string EApparatus_TwoWindingTransformer = "EApparatus_TwoWindingTransformer";
      public const string EApparatus_TwoWindingTransformer_ApparatusType = "EApparatus_TwoWindingTransformer_ApparatusType";
      public const string EApparatus_TwoWindingTransformer_AppCode = "EApparatus_TwoWindingTransformer_AppCode";
      /// <summary>
      /// EApparatus_Unknown has no type or AppCode partner. UnknownBreaker and UnknownTransformer,
      /// which follow, each have the full triple.
      /// </summary>
      public const string EApparatus_Unknown = "EApparatus_Unknown";
      public const string EApparatus_UnknownBreaker = "EApparatus_UnknownBreaker";
      public const string EApparatus_UnknownBreaker_ApparatusType = "EApparatus_UnknownBreaker_ApparatusType";
      public const string EApparatus_UnknownBreaker_AppCode = "EApparatus_UnknownBreaker_AppCode";
      public const string EApparatus_UnknownTransformer = "EApparatus_UnknownTransformer";
      public const string EApparatus_UnknownTransformer_ApparatusType = "EApparatus_UnknownTransformer_ApparatusType";
      public const string EApparatus_UnknownTransformer_AppCode = "EApparatus_UnknownTransformer_AppCode";
      public const string EApparatus_VacuumBreaker = "EApparatus_VacuumBreaker";
      public const string EApparatus_VacuumBreaker_ApparatusType = "EApparatus_VacuumBreaker_ApparatusType";
      public const string EApparatus_VacuumBreaker_AppCode = "EApparatus_VacuumBreaker_AppCode";
      public const string EApparatus_VoltageRegulator = "EApparatus_VoltageRegulator";
      public const string EApparatus_VoltageRegulator_ApparatusType = "EApparatus_VoltageRegulator_ApparatusType";
      public const string EApparatus_VoltageRegulator_AppCode = "EApparatus_VoltageRegulator_AppCode";
      /// <summary>
      /// EDelimiter_ has five keys: Comma, EqualSign, Semicolon, Space and Tab. EPicklistDelimiter_
      /// further down has only Comma and Tab, and those are separate values.
      /// </summary>
      public const string EDelimiter_Comma = "EDelimiter_Comma";
      public const string EDelimiter_EqualSign = "EDelimiter_EqualSign";
      public const string EDelimiter_Semicolon = "EDelimiter_Semicolon";
      public const string EDelimiter_Space = "EDelimiter_Space";
      public const string EDelimiter_Tab = "EDelimiter_Tab";
      /// <summary>
      /// The display-unit keys pair each unit with a _SYMBOL partner, so a unit's name and its
      /// symbol are two lookups with two constants. For example, DegreesPerSecond has a plain key
      /// and a DegreesPerSecond_SYMBOL key.
      /// </summary>
      public const string EDisplayUnitsAngularVelocity_DegreesPerSecond = "EDisplayUnitsAngularVelocity_DegreesPerSecond";
      public const string EDisplayUnitsAngularVelocity_DegreesPerSecond_SYMBOL = "EDisplayUnitsAngularVelocity_DegreesPerSecond_SYMBOL";
      public const string EDisplayUnitsAngularVelocity_RadiansPerSecond = "EDisplayUnitsAngularVelocity_RadiansPerSecond";
      public const string EDisplayUnitsAngularVelocity_RadiansPerSecond_SYMBOL = "EDisplayUnitsAngularVelocity_RadiansPerSecond_SYMBOL";
      /// <summary>
      /// Capacitance, Current, Resistance and Voltage each have a single unit pair. Length has
      /// three units, and LinearVelocity has four.
      /// </summary>
      public const string EDisplayUnitsCapacitance_PicoFarads = "EDisplayUnitsCapacitance_PicoFarads";
      public const string EDisplayUnitsCapacitance_PicoFarads_SYMBOL = "EDisplayUnitsCapacitance_PicoFarads_SYMBOL";
      public const string EDisplayUnitsCurrent_Amps = "EDisplayUnitsCurrent_Amps";
      public const string EDisplayUnitsCurrent_Amps_SYMBOL = "EDisplayUnitsCurrent_Amps_SYMBOL";
      public const string EDisplayUnitsLength_Feet = "EDisplayUnitsLength_Feet";
      public const string EDisplayUnitsLength_Feet_SYMBOL = "EDisplayUnitsLength_Feet_SYMBOL";
      public const string EDisplayUnitsLength_Inches = "EDisplayUnitsLength_Inches";
      public const string EDisplayUnitsLength_Inches_SYMBOL = "EDisplayUnitsLength_Inches_SYMBOL";
      public const string EDisplayUnitsLength_Millimeters = "EDisplayUnitsLength_Millimeters";
      public const string EDisplayUnitsLength_Millimeters_SYMBOL = "EDisplayUnitsLength_Millimeters_SYMBOL";
      public const string EDisplayUnitsLinearVelocity_FeetPerSecond = "EDisplayUnitsLinearVelocity_FeetPerSecond";
      public const string EDisplayUnitsLinearVelocity_FeetPerSecond_SYMBOL = "EDisplayUnitsLinearVelocity_FeetPerSecond_SYMBOL";
      public const string EDisplayUnitsLinearVelocity_InchesPerSecond = "EDisplayUnitsLinearVelocity_InchesPerSecond";
      public const string EDisplayUnitsLinearVelocity_InchesPerSecond_SYMBOL = "EDisplayUnitsLinearVelocity_InchesPerSecond_SYMBOL";
      public const string EDisplayUnitsLinearVelocity_MetersPerSecond = "EDisplayUnitsLinearVelocity_MetersPerSecond";
      public const string EDisplayUnitsLinearVelocity_MetersPerSecond_SYMBOL = "EDisplayUnitsLinearVelocity_MetersPerSecond_SYMBOL";
      public const string EDisplayUnitsLinearVelocity_MillimetersPerSecond = "EDisplayUnitsLinearVelocity_MillimetersPerSecond";
      public const string EDisplayUnitsLinearVelocity_MillimetersPerSecond_SYMBOL = "EDisplayUnitsLinearVelocity_MillimetersPerSecond_SYMBOL";
      public const string EDisplayUnitsResistance_Ohms = "EDisplayUnitsResistance_Ohms";
      public const string EDisplayUnitsResistance_Ohms_SYMBOL = "EDisplayUnitsResistance_Ohms_SYMBOL";
      public const string EDisplayUnitsRotation_Degrees = "EDisplayUnitsRotation_Degrees";
      public const string EDisplayUnitsRotation_Degrees_SYMBOL = "EDisplayUnitsRotation_Degrees_SYMBOL";
      public const string EDisplayUnitsRotation_Radians = "EDisplayUnitsRotation_Radians";
      public const string EDisplayUnitsRotation_Radians_SYMBOL = "EDisplayUnitsRotation_Radians_SYMBOL";
      /// <summary>
      /// The temperature units use the shorter suffix _SYMB instead of _SYMBOL. A key written as
      /// "EDisplayUnitsTemperature_Celsius_SYMBOL" matches no constant.
      /// </summary>
      public const string EDisplayUnitsTemperature_Celsius = "EDisplayUnitsTemperature_Celsius";
      public const string EDisplayUnitsTemperature_Celsius_SYMB = "EDisplayUnitsTemperature_Celsius_SYMB";
      public const string EDisplayUnitsTemperature_Fahrenheit = "EDisplayUnitsTemperature_Fahrenheit";
      public const string EDisplayUnitsTemperature_Fahrenheit_SYMB = "EDisplayUnitsTemperature_Fahrenheit_SYMB";
      public const string EDisplayUnitsTemperature_Kelvin = "EDisplayUnitsTemperature_Kelvin";
      public const string EDisplayUnitsTemperature_Kelvin_SYMB = "EDisplayUnitsTemperature_Kelvin_SYMB";
      /// <summary>
      /// EDisplayUnitsTime_ has four units, Cycles, Milliseconds, Samples and Seconds, each with a
      /// _SYMBOL partner. Samples_Units further down is a separate key.
      /// </summary>
      public const string EDisplayUnitsTime_Cycles = "EDisplayUnitsTime_Cycles";
      public const string EDisplayUnitsTime_Cycles_SYMBOL = "EDisplayUnitsTime_Cycles_SYMBOL";
      public const string EDisplayUnitsTime_Milliseconds = "EDisplayUnitsTime_Milliseconds";
      public const string EDisplayUnitsTime_Milliseconds_SYMBOL = "EDisplayUnitsTime_Milliseconds_SYMBOL";
      public const string EDisplayUnitsTime_Samples = "EDisplayUnitsTime_Samples";
      public const string EDisplayUnitsTime_Samples_SYMBOL = "EDisplayUnitsTime_Samples_SYMBOL";
      public const string EDisplayUnitsTime_Seconds = "EDisplayUnitsTime_Seconds";
      public const string EDisplayUnitsTime_Seconds_SYMBOL = "EDisplayUnitsTime_Seconds_SYMBOL";
      public const string EDisplayUnitsVoltage_Volts = "EDisplayUnitsVoltage_Volts";
      public const string EDisplayUnitsVoltage_Volts_SYMBOL = "EDisplayUnitsVoltage_Volts_SYMBOL";
      /// <summary>
      /// EFaultPhases_ has twelve keys: eleven phase combinations plus None. The combinations are
      /// three two-phase pairs, the same three with N, AN, BN, CN, ABC and ABCN.
      /// </summary>
      public const string EFaultPhases_AB = "EFaultPhases_AB";
      public const string EFaultPhases_ABC = "EFaultPhases_ABC";
      public const string EFaultPhases_ABCN = "EFaultPhases_ABCN";
      public const string EFaultPhases_ABN = "EFaultPhases_ABN";
      public const string EFaultPhases_AN = "EFaultPhases_AN";
      public const string EFaultPhases_BC = "EFaultPhases_BC";
      public const string EFaultPhases_BCN = "EFaultPhases_BCN";
      public const string EFaultPhases_BN = "EFaultPhases_BN";
      /// <summary>
      /// The third phase pair is written CA, not AC, and its neutral form is CAN. A key built as
      /// "EFaultPhases_AC" matches no constant.
      /// </summary>
      public const string EFaultPhases_CA = "EFaultPhases_CA";
      public const string EFaultPhases_CAN = "EFaultPhases_CAN";
      public const string EFaultPhases_CN = "EFaultPhases_CN";
      public const string EFaultPhases_None = "EFaultPhases_None";
      /// <summary>
      /// EFormulaStatus_ has eighteen keys. Most name a condition of a formula; OK, NaN, HasNoValue
      /// and the two OutOfRange keys are also among them.
      /// </summary>
      public const string EFormulaStatus_BadDependency = "EFormulaStatus_BadDependency";
      public const string EFormulaStatus_ContainsACircularReference = "EFormulaStatus_ContainsACircularReference";
      public const string EFormulaStatus_ContainsAnAmbiguousSymbol = "EFormulaStatus_ContainsAnAmbiguousSymbol";
      public const string EFormulaStatus_ContainsAnIllegalCharacter = "EFormulaStatus_ContainsAnIllegalCharacter";
      public const string EFormulaStatus_ContainsAnUnexpectedSeparator = "EFormulaStatus_ContainsAnUnexpectedSeparator";
      public const string EFormulaStatus_ContainsAnUnknownFunction = "EFormulaStatus_ContainsAnUnknownFunction";
      public const string EFormulaStatus_ContainsAnUnknownSymbol = "EFormulaStatus_ContainsAnUnknownSymbol";
      public const string EFormulaStatus_ErrorInSyncFusionEngineDuringCalculation = "EFormulaStatus_ErrorInSyncFusionEngineDuringCalculation";
      /// <summary>
      /// FirstAlert, FirstError, FirstFatalError and FirstWarning are four separate status keys.
      /// Their order in the list carries no ranking, because const fields have no ordinal value.
      /// </summary>
      public const string EFormulaStatus_FirstAlert = "EFormulaStatus_FirstAlert";
      public const string EFormulaStatus_FirstError = "EFormulaStatus_FirstError";
      public const string EFormulaStatus_FirstFatalError = "EFormulaStatus_FirstFatalError";
      public const string EFormulaStatus_FirstWarning = "EFormulaStatus_FirstWarning";
      public const string EFormulaStatus_HasNoValue = "EFormulaStatus_HasNoValue";
      public const string EFormulaStatus_NaN = "EFormulaStatus_NaN";
      public const string EFormulaStatus_OK = "EFormulaStatus_OK";
      public const string EFormulaStatus_OutOfRangeHi = "EFormulaStatus_OutOfRangeHi";
      public const string EFormulaStatus_OutOfRangeLo = "EFormulaStatus_OutOfRangeLo";
      public const string EFormulaStatus_SymbolIsHidingAnotherFormulaWithSameSymbol = "EFormulaStatus_SymbolIsHidingAnotherFormulaWithSameSymbol";
      /// <summary>
      /// EItemMove_ has three keys: Down, To and Up.
      /// </summary>
      public const string EItemMove_Down = "EItemMove_Down";
      public const string EItemMove_To = "EItemMove_To";
      public const string EItemMove_Up = "EItemMove_Up";
      /// <summary>
      /// ELineFrequency_ has four keys: Custom plus three fixed rates. The identifiers write the
      /// number inside the name, as in Hertz50, so the value also holds the digits.
      /// </summary>
      public const string ELineFrequency_Custom = "ELineFrequency_Custom";
      public const string ELineFrequency_Hertz25 = "ELineFrequency_Hertz25";
      public const string ELineFrequency_Hertz50 = "ELineFrequency_Hertz50";
      public const string ELineFrequency_Hertz60 = "ELineFrequency_Hertz60";
      /// <summary>
      /// EMailSubjectLine and EMailSubjectLineAttach form a pair. The second simply adds Attach to
      /// the first, so a prefix search on the first also finds the second.
      /// </summary>
      public const string EMailSubjectLine = "EMailSubjectLine";
      public const string EMailSubjectLineAttach = "EMailSubjectLineAttach";
      /// <summary>
      /// EPassFail_ has six outcomes (Fail, NotRun, Pass, Undefined, Unrated, Warning), each with
      /// _ABBR and _MANUAL partners, for 18 keys. A caller picks the form by choosing the suffix
      /// constant.
      /// </summary>
      public const string EPassFail_Fail = "EPassFail_Fail";
      public const string EPassFail_Fail_ABBR = "EPassFail_Fail_ABBR";
      public const string EPassFail_Fail_MANUAL = "EPassFail_Fail_MANUAL";
      public const string EPassFail_NotRun = "EPassFail_NotRun";
      public const string EPassFail_NotRun_ABBR = "EPassFail_NotRun_ABBR";
      public const string EPassFail_NotRun_MANUAL = "EPassFail_NotRun_MANUAL";
      public const string EPassFail_Pass = "EPassFail_Pass";
      public const string EPassFail_Pass_ABBR = "EPassFail_Pass_ABBR";
      public const string EPassFail_Pass_MANUAL = "EPassFail_Pass_MANUAL";
      /// <summary>
      /// EPassFail_Undefined and EPassFail_Unrated are distinct keys, each with its own _ABBR and
      /// _MANUAL forms. Because the words are similar, the wrong constant is easy to pick.
      /// </summary>
      public const string EPassFail_Undefined = "EPassFail_Undefined";
      public const string EPassFail_Undefined_ABBR = "EPassFail_Undefined_ABBR";
      public const string EPassFail_Undefined_MANUAL = "EPassFail_Undefined_MANUAL";
      public const string EPassFail_Unrated = "EPassFail_Unrated";
      public const string EPassFail_Unrated_ABBR = "EPassFail_Unrated_ABBR";
      public const string EPassFail_Unrated_MANUAL = "EPassFail_Unrated_MANUAL";
      public const string EPassFail_Warning = "EPassFail_Warning";
      public const string EPassFail_Warning_ABBR = "EPassFail_Warning_ABBR";
      public const string EPassFail_Warning_MANUAL = "EPassFail_Warning_MANUAL";
      /// <summary>
      /// EPhase_ gives each of A, B, C and N ten keys: the plain key, four naming variants (048,
      /// 123, RST, RYB), and an _Abbrev form of each, including the plain one. With Undefined, the
      /// family has 41 keys.
      /// </summary>
      public const string EPhase_A = "EPhase_A";
      public const string EPhase_A_048 = "EPhase_A_048";
      public const string EPhase_A_048_Abbrev = "EPhase_A_048_Abbrev";
      public const string EPhase_A_123 = "EPhase_A_123";
      public const string EPhase_A_123_Abbrev = "EPhase_A_123_Abbrev";
      public const string EPhase_A_Abbrev = "EPhase_A_Abbrev";
      public const string EPhase_A_RST = "EPhase_A_RST";
      public const string EPhase_A_RST_Abbrev = "EPhase_A_RST_Abbrev";
      public const string EPhase_A_RYB = "EPhase_A_RYB";
      public const string EPhase_A_RYB_Abbrev = "EPhase_A_RYB_Abbrev";
      public const string EPhase_B = "EPhase_B";
      public const string EPhase_B_048 = "EPhase_B_048";
      public const string EPhase_B_048_Abbrev = "EPhase_B_048_Abbrev";
      public const string EPhase_B_123 = "EPhase_B_123";
      public const string EPhase_B_123_Abbrev = "EPhase_B_123_Abbrev";
      public const string EPhase_B_Abbrev = "EPhase_B_Abbrev";
      public const string EPhase_B_RST = "EPhase_B_RST";
      public const string EPhase_B_RST_Abbrev = "EPhase_B_RST_Abbrev";
      public const string EPhase_B_RYB = "EPhase_B_RYB";
      public const string EPhase_B_RYB_Abbrev = "EPhase_B_RYB_Abbrev";
      public const string EPhase_C = "EPhase_C";
      public const string EPhase_C_048 = "EPhase_C_048";
      public const string EPhase_C_048_Abbrev = "EPhase_C_048_Abbrev";
      public const string EPhase_C_123 = "EPhase_C_123";
      public const string EPhase_C_123_Abbrev = "EPhase_C_123_Abbrev";
      public const string EPhase_C_Abbrev = "EPhase_C_Abbrev";
      public const string EPhase_C_RST = "EPhase_C_RST";
      public const string EPhase_C_RST_Abbrev = "EPhase_C_RST_Abbrev";
      public const string EPhase_C_RYB = "EPhase_C_RYB";
      public const string EPhase_C_RYB_Abbrev = "EPhase_C_RYB_Abbrev";
      /// <summary>
      /// The N phase follows the same ten-key layout as A, B and C. Code that steps through phases
      /// by changing one letter in the key finds all four sets complete.
      /// </summary>
      public const string EPhase_N = "EPhase_N";
      public const string EPhase_N_048 = "EPhase_N_048";
      public const string EPhase_N_048_Abbrev = "EPhase_N_048_Abbrev";
      public const string EPhase_N_123 = "EPhase_N_123";
      public const string EPhase_N_123_Abbrev = "EPhase_N_123_Abbrev";
      public const string EPhase_N_Abbrev = "EPhase_N_Abbrev";
      public const string EPhase_N_RST = "EPhase_N_RST";
      public const string EPhase_N_RST_Abbrev = "EPhase_N_RST_Abbrev";
      public const string EPhase_N_RYB = "EPhase_N_RYB";
      public const string EPhase_N_RYB_Abbrev = "EPhase_N_RYB_Abbrev";
      /// <summary>
      /// EPhase_Undefined has no naming variant or _Abbrev partner.
      /// </summary>
      public const string EPhase_Undefined = "EPhase_Undefined";
      /// <summary>
      /// EPhaseNaming_ has six schemes (ABC, P048, P123, RST, RWB, RYB), each with a _SYMB partner,
      /// for twelve keys. The numeric schemes carry a P before the digits here, while the EPhase_
      /// and ERotation_ keys use the bare digits.
      /// </summary>
      public const string EPhaseNaming_ABC = "EPhaseNaming_ABC";
      public const string EPhaseNaming_ABC_SYMB = "EPhaseNaming_ABC_SYMB";
      public const string EPhaseNaming_P048 = "EPhaseNaming_P048";
      public const string EPhaseNaming_P048_SYMB = "EPhaseNaming_P048_SYMB";
      public const string EPhaseNaming_P123 = "EPhaseNaming_P123";
      public const string EPhaseNaming_P123_SYMB = "EPhaseNaming_P123_SYMB";
      public const string EPhaseNaming_RST = "EPhaseNaming_RST";
      public const string EPhaseNaming_RST_SYMB = "EPhaseNaming_RST_SYMB";
      public const string EPhaseNaming_RWB = "EPhaseNaming_RWB";
      public const string EPhaseNaming_RWB_SYMB = "EPhaseNaming_RWB_SYMB";
      public const string EPhaseNaming_RYB = "EPhaseNaming_RYB";
      public const string EPhaseNaming_RYB_SYMB = "EPhaseNaming_RYB_SYMB";
      /// <summary>
      /// EPicklistDelimiter_ has only Comma and Tab, which are separate from the five EDelimiter_
      /// keys above.
      /// </summary>
      public const string EPicklistDelimiter_Comma = "EPicklistDelimiter_Comma";
      public const string EPicklistDelimiter_Tab = "EPicklistDelimiter_Tab";
      /// <summary>
      /// EPicklistListType_ has seven list types, each with a _Builtin partner, for fourteen keys.
      /// DateAndTime and DateTimeField are two different types, not spellings of one.
      /// </summary>
      public const string EPicklistListType_DateAndTime = "EPicklistListType_DateAndTime";
      public const string EPicklistListType_DateAndTime_Builtin = "EPicklistListType_DateAndTime_Builtin";
      public const string EPicklistListType_DateTimeField = "EPicklistListType_DateTimeField";
      public const string EPicklistListType_DateTimeField_Builtin = "EPicklistListType_DateTimeField_Builtin";
      public const string EPicklistListType_Decimal = "EPicklistListType_Decimal";
      public const string EPicklistListType_Decimal_Builtin = "EPicklistListType_Decimal_Builtin";
      public const string EPicklistListType_ExclusiveList = "EPicklistListType_ExclusiveList";
      public const string EPicklistListType_ExclusiveList_Builtin = "EPicklistListType_ExclusiveList_Builtin";
      public const string EPicklistListType_List = "EPicklistListType_List";
      public const string EPicklistListType_List_Builtin = "EPicklistListType_List_Builtin";
      public const string EPicklistListType_LongTextField = "EPicklistListType_LongTextField";
      public const string EPicklistListType_LongTextField_Builtin = "EPicklistListType_LongTextField_Builtin";
      public const string EPicklistListType_StringField = "EPicklistListType_StringField";
      public const string EPicklistListType_StringField_Builtin = "EPicklistListType_StringField_Builtin";
      /// <summary>
      /// PelmeTraSecMode_ has a Primary and a Secondary key. It sits between two E-prefixed
      /// families, which has no effect on lookup.
      /// </summary>
      public const string PelmeTraSecMode_Primary = "PelmeTraSecMode_Primary";
      public const string PelmeTraSecMode_Secondary = "PelmeTraSecMode_Secondary";
      /// <summary>
      /// EResultEvaluation_ has four outcomes (Fail, Pass, Undefined, Warning), each with a _LIST
      /// partner, for eight keys. These are separate from the EPassFail_ keys of the same names.
      /// </summary>
      public const string EResultEvaluation_Fail = "EResultEvaluation_Fail";
      public const string EResultEvaluation_Fail_LIST = "EResultEvaluation_Fail_LIST";
      public const string EResultEvaluation_Pass = "EResultEvaluation_Pass";
      public const string EResultEvaluation_Pass_LIST = "EResultEvaluation_Pass_LIST";
      public const string EResultEvaluation_Undefined = "EResultEvaluation_Undefined";
      public const string EResultEvaluation_Undefined_LIST = "EResultEvaluation_Undefined_LIST";
      public const string EResultEvaluation_Warning = "EResultEvaluation_Warning";
      public const string EResultEvaluation_Warning_LIST = "EResultEvaluation_Warning_LIST";
      /// <summary>
      /// ERotation_ has Normal and Reverse, each as a plain key plus five naming variants (048,
      /// 123, ABC, RST, RYB), for twelve keys. Here ABC is a suffixed variant, while EPhase_ uses
      /// the plain key for that naming.
      /// </summary>
      public const string ERotation_Normal = "ERotation_Normal";
      public const string ERotation_Normal_048 = "ERotation_Normal_048";
      public const string ERotation_Normal_123 = "ERotation_Normal_123";
      public const string ERotation_Normal_ABC = "ERotation_Normal_ABC";
      public const string ERotation_Normal_RST = "ERotation_Normal_RST";
      public const string ERotation_Normal_RYB = "ERotation_Normal_RYB";
      public const string ERotation_Reverse = "ERotation_Reverse";
      public const string ERotation_Reverse_048 = "ERotation_Reverse_048";
      public const string ERotation_Reverse_123 = "ERotation_Reverse_123";
      public const string ERotation_Reverse_ABC = "ERotation_Reverse_ABC";
      public const string ERotation_Reverse_RST = "ERotation_Reverse_RST";
      public const string ERotation_Reverse_RYB = "ERotation_Reverse_RYB";
      /// <summary>
      /// Error is a bare key, like Warning and Information. ESyncfusionCalcError_, which follows,
      /// does not extend it; the two only share the text Error.
      /// </summary>
      public const string Error = "Error";
      /// <summary>
      /// This calculation-error family has 33 keys. CircularReference here and
      /// EFormulaStatus_ContainsACircularReference above are two separate values.
      /// </summary>
      public const string ESyncfusionCalcError_BadFormula = "ESyncfusionCalcError_BadFormula";
      public const string ESyncfusionCalcError_BadLibrary = "ESyncfusionCalcError_BadLibrary";
      public const string ESyncfusionCalcError_BinaryOperatorsCannotStartAnExpression = "ESyncfusionCalcError_BinaryOperatorsCannotStartAnExpression";
      public const string ESyncfusionCalcError_CalculationOverflow = "ESyncfusionCalcError_CalculationOverflow";
      public const string ESyncfusionCalcError_CannotParse = "ESyncfusionCalcError_CannotParse";
      public const string ESyncfusionCalcError_CellEmpty = "ESyncfusionCalcError_CellEmpty";
      public const string ESyncfusionCalcError_CircularReference = "ESyncfusionCalcError_CircularReference";
      public const string ESyncfusionCalcError_ControlAlreadyRegistered = "ESyncfusionCalcError_ControlAlreadyRegistered";
      public const string ESyncfusionCalcError_EmptyExpression = "ESyncfusionCalcError_EmptyExpression";
      public const string ESyncfusionCalcError_EmptyString = "ESyncfusionCalcError_EmptyString";
      public const string ESyncfusionCalcError_ExpressionCannotEndWithAnOperator = "ESyncfusionCalcError_ExpressionCannotEndWithAnOperator";
      public const string ESyncfusionCalcError_HashName = "ESyncfusionCalcError_HashName";
      public const string ESyncfusionCalcError_IfMissingArguments = "ESyncfusionCalcError_IfMissingArguments";
      public const string ESyncfusionCalcError_ImproperFormula = "ESyncfusionCalcError_ImproperFormula";
      public const string ESyncfusionCalcError_InvalidArguments = "ESyncfusionCalcError_InvalidArguments";
      public const string ESyncfusionCalcError_InvalidCharacterInNumber = "ESyncfusionCalcError_InvalidCharacterInNumber";
      public const string ESyncfusionCalcError_InvalidCharactersFollowingAnOperator = "ESyncfusionCalcError_InvalidCharactersFollowingAnOperator";
      public const string ESyncfusionCalcError_InvalidCharInFrontOf = "ESyncfusionCalcError_InvalidCharInFrontOf";
      public const string ESyncfusionCalcError_InvalidExpression = "ESyncfusionCalcError_InvalidExpression";
      public const string ESyncfusionCalcError_InvalidMathArgument = "ESyncfusionCalcError_InvalidMathArgument";
      public const string ESyncfusionCalcError_IterationsDoNotConverge = "ESyncfusionCalcError_IterationsDoNotConverge";
      public const string ESyncfusionCalcError_MismatchedParentheses = "ESyncfusionCalcError_MismatchedParentheses";
      public const string ESyncfusionCalcError_MismatchedStringQuotes = "ESyncfusionCalcError_MismatchedStringQuotes";
      public const string ESyncfusionCalcError_MissingFormula = "ESyncfusionCalcError_MissingFormula";
      public const string ESyncfusionCalcError_MissingSheet = "ESyncfusionCalcError_MissingSheet";
      /// <summary>
      /// Digits in these identifiers, as in NumberContains2DecimalPoints and Requires3Arguments,
      /// are part of the key text. The argument counts 2 and 3 each have their own key, and
      /// RequiresASingleArgument spells out the count of one.
      /// </summary>
      public const string ESyncfusionCalcError_NumberContains2DecimalPoints = "ESyncfusionCalcError_NumberContains2DecimalPoints";
      public const string ESyncfusionCalcError_Requires2Arguments = "ESyncfusionCalcError_Requires2Arguments";
      public const string ESyncfusionCalcError_Requires3Arguments = "ESyncfusionCalcError_Requires3Arguments";
      public const string ESyncfusionCalcError_RequiresASingleArgument = "ESyncfusionCalcError_RequiresASingleArgument";
      public const string ESyncfusionCalcError_TooComplex = "ESyncfusionCalcError_TooComplex";
      public const string ESyncfusionCalcError_UnknownException = "ESyncfusionCalcError_UnknownException";
      public const string ESyncfusionCalcError_UnknownFormulaName = "ESyncfusionCalcError_UnknownFormulaName";
      public const string ESyncfusionCalcError_WrongNumberOfArguments = "ESyncfusionCalcError_WrongNumberOfArguments";
      /// <summary>
      /// ETolerance_ has five keys: Absolute, MinMax, Percent, PercentOfValue and Undefined.
      /// Percent and PercentOfValue are distinct, and both differ from the bare Percent key further
      /// down.
      /// </summary>
      public const string ETolerance_Absolute = "ETolerance_Absolute";
      public const string ETolerance_MinMax = "ETolerance_MinMax";
      public const string ETolerance_Percent = "ETolerance_Percent";
      public const string ETolerance_PercentOfValue = "ETolerance_PercentOfValue";
      public const string ETolerance_Undefined = "ETolerance_Undefined";
      /// <summary>
      /// Each transducer kind has a short key and a _FULL partner, giving two forms for Linear and
      /// for Rotary.
      /// </summary>
      public const string ETransducer_Linear = "ETransducer_Linear";
      public const string ETransducer_Linear_FULL = "ETransducer_Linear_FULL";
      public const string ETransducer_Rotary = "ETransducer_Rotary";
      public const string ETransducer_Rotary_FULL = "ETransducer_Rotary_FULL";
      /// <summary>
      /// ETravel_ has Angular and Linear, which are separate from ETransducer_Linear even though
      /// both end in Linear.
      /// </summary>
      public const string ETravel_Angular = "ETravel_Angular";
      public const string ETravel_Linear = "ETravel_Linear";
      /// <summary>
      /// EUnits_ has nine keys. The milli forms are spelled out (milliA, milliv), so no two keys in
      /// this family differ only by letter case. MA and milliA therefore stay distinct even under a
      /// case-insensitive comparison.
      /// </summary>
      public const string EUnits_A = "EUnits_A";
      public const string EUnits_kA = "EUnits_kA";
      public const string EUnits_kV = "EUnits_kV";
      public const string EUnits_MA = "EUnits_MA";
      public const string EUnits_milliA = "EUnits_milliA";
      public const string EUnits_milliv = "EUnits_milliv";
      public const string EUnits_MV = "EUnits_MV";
      public const string EUnits_Undefined = "EUnits_Undefined";
      public const string EUnits_V = "EUnits_V";
      /// <summary>
      /// Evaluation is a bare key with no E prefix, unlike the EResultEvaluation_ family.
      /// </summary>
      public const string Evaluation = "Evaluation";
      /// <summary>
      /// EVectorMode_ has Cartesian and Polar. The PSM_ keys further down name the same parts of a
      /// value but are separate entries.
      /// </summary>
      public const string EVectorMode_Cartesian = "EVectorMode_Cartesian";
      public const string EVectorMode_Polar = "EVectorMode_Polar";
      /// <summary>
      /// EVisibility_ has three keys: Local, Public and RelayFunctions.
      /// </summary>
      public const string EVisibility_Local = "EVisibility_Local";
      public const string EVisibility_Public = "EVisibility_Public";
      public const string EVisibility_RelayFunctions = "EVisibility_RelayFunctions";
      /// <summary>
      /// EVoltOrientation_ has LineLine and LineNeutral, each with a _SYMB partner.
      /// </summary>
      public const string EVoltOrientation_LineLine = "EVoltOrientation_LineLine";
      public const string EVoltOrientation_LineLine_SYMB = "EVoltOrientation_LineLine_SYMB";
      public const string EVoltOrientation_LineNeutral = "EVoltOrientation_LineNeutral";
      public const string EVoltOrientation_LineNeutral_SYMB = "EVoltOrientation_LineNeutral_SYMB";
      /// <summary>
      /// EVTConnect_ has three keys: Delta, OpenDelta and Wye.
      /// </summary>
      public const string EVTConnect_Delta = "EVTConnect_Delta";
      public const string EVTConnect_OpenDelta = "EVTConnect_OpenDelta";
      public const string EVTConnect_Wye = "EVTConnect_Wye";
      /// <summary>
      /// EXCEPTION_IN_FIRE is written all in uppercase, as are the INVALID_ keys and
      /// METHOD_NOT_FOUND. Their values keep that case exactly.
      /// </summary>
      public const string EXCEPTION_IN_FIRE = "EXCEPTION_IN_FIRE";
      public const string Expires = "Expires";
      public const string ExportNotesToExcelNotSupported = "ExportNotesToExcelNotSupported";
      /// <summary>
      /// File_CopyNOf and File_CopyOf form a pair, as do Name_Copy and Name_Copy_N further down.
      /// The N in each name is part of the key text.
      /// </summary>
      public const string File_CopyNOf = "File_CopyNOf";
      public const string File_CopyOf = "File_CopyOf";
      /// <summary>
      /// File_FolderExists and File_TargetExists are two separate conflict keys with no shared
      /// base.
      /// </summary>
      public const string File_FolderExists = "File_FolderExists";
      public const string File_TargetExists = "File_TargetExists";
      /// <summary>
      /// FileBrowserAndSubfolders and FileBrowserListView_OperationFailed do not use the
      /// FileBrowserMenu_ prefix that follows, so they are not part of that family.
      /// </summary>
      public const string FileBrowserAndSubfolders = "FileBrowserAndSubfolders";
      public const string FileBrowserListView_OperationFailed = "FileBrowserListView_OperationFailed";
      /// <summary>
      /// FileBrowserMenu_ has nineteen keys. Most pair with a verb, and the Delete and Rename keys
      /// each come with a Failed key and an IsOpenFile key.
      /// </summary>
      public const string FileBrowserMenu_Clone = "FileBrowserMenu_Clone";
      public const string FileBrowserMenu_CopyClip = "FileBrowserMenu_CopyClip";
      public const string FileBrowserMenu_CopyFile = "FileBrowserMenu_CopyFile";
      public const string FileBrowserMenu_CopyTo = "FileBrowserMenu_CopyTo";
      public const string FileBrowserMenu_Delete = "FileBrowserMenu_Delete";
      public const string FileBrowserMenu_DeleteFailed = "FileBrowserMenu_DeleteFailed";
      /// <summary>
      /// The three DeleteQuery keys, Plural, Single and Title, are chosen by the caller. Nothing
      /// here picks the singular or plural form from a count.
      /// </summary>
      public const string FileBrowserMenu_DeleteQueryPlural = "FileBrowserMenu_DeleteQueryPlural";
      public const string FileBrowserMenu_DeleteQuerySingle = "FileBrowserMenu_DeleteQuerySingle";
      public const string FileBrowserMenu_DeleteQueryTitle = "FileBrowserMenu_DeleteQueryTitle";
      public const string FileBrowserMenu_EditColumn = "FileBrowserMenu_EditColumn";
      public const string FileBrowserMenu_IsDeleteOpenFile = "FileBrowserMenu_IsDeleteOpenFile";
      public const string FileBrowserMenu_IsRenameOpenFile = "FileBrowserMenu_IsRenameOpenFile";
      public const string FileBrowserMenu_ListView2Clipboard = "FileBrowserMenu_ListView2Clipboard";
      public const string FileBrowserMenu_MoveTo = "FileBrowserMenu_MoveTo";
      public const string FileBrowserMenu_MRURemove = "FileBrowserMenu_MRURemove";
      public const string FileBrowserMenu_Paste = "FileBrowserMenu_Paste";
      public const string FileBrowserMenu_Rename = "FileBrowserMenu_Rename";
      public const string FileBrowserMenu_RenameFailed = "FileBrowserMenu_RenameFailed";
      public const string FileBrowserMenu_SelectAll = "FileBrowserMenu_SelectAll";
      /// <summary>
      /// FileBrowserNoFilesFound and FileBrowserNoFilesFoundMultiple form a pair in which the
      /// second adds Multiple.
      /// </summary>
      public const string FileBrowserNoFilesFound = "FileBrowserNoFilesFound";
      public const string FileBrowserNoFilesFoundMultiple = "FileBrowserNoFilesFoundMultiple";
      public const string FileBrowserScannerInterrupted = "FileBrowserScannerInterrupted";
      public const string FileFilterExcel = "FileFilterExcel";
      /// <summary>
      /// FileList_ has six keys: File, Mod, Overwrite, Path, Results and Test. Overwrite is the
      /// only one that is not a column-style noun.
      /// </summary>
      public const string FileList_File = "FileList_File";
      public const string FileList_Mod = "FileList_Mod";
      public const string FileList_Overwrite = "FileList_Overwrite";
      public const string FileList_Path = "FileList_Path";
      public const string FileList_Results = "FileList_Results";
      public const string FileList_Test = "FileList_Test";
      /// <summary>
      /// FileMenu_OldWindowClose and FileMenu_OldWindowKeep form a two-key choice.
      /// </summary>
      public const string FileMenu_OldWindowClose = "FileMenu_OldWindowClose";
      public const string FileMenu_OldWindowKeep = "FileMenu_OldWindowKeep";
      public const string FileNotFound = "FileNotFound";
      public const string FilePanelHintText = "FilePanelHintText";
      public const string FileSystemTreeView_FailedToCreate = "FileSystemTreeView_FailedToCreate";
      /// <summary>
      /// The FileTab keys are BrowseTab, HintText, MruTab and WebDbTab. MruTab and WebDbTab each
      /// have a _Wrap partner, while BrowseTab has none.
      /// </summary>
      public const string FileTabBrowseTab = "FileTabBrowseTab";
      public const string FileTabHintText = "FileTabHintText";
      public const string FileTabMruTab = "FileTabMruTab";
      public const string FileTabMruTab_Wrap = "FileTabMruTab_Wrap";
      public const string FileTabWebDbTab = "FileTabWebDbTab";
      public const string FileTabWebDbTab_Wrap = "FileTabWebDbTab_Wrap";
      public const string FileWidget_Path = "FileWidget_Path";
      public const string FirmwareFolder = "FirmwareFolder";
      /// <summary>
      /// FolderTreeView_ has ten keys. Delete and Rename each have a Failed partner, and Delete
      /// also has Query and QueryTitle keys.
      /// </summary>
      public const string FolderTreeView_Copy = "FolderTreeView_Copy";
      public const string FolderTreeView_Delete = "FolderTreeView_Delete";
      public const string FolderTreeView_DeleteFailed = "FolderTreeView_DeleteFailed";
      public const string FolderTreeView_DeleteQuery = "FolderTreeView_DeleteQuery";
      public const string FolderTreeView_DeleteQueryTitle = "FolderTreeView_DeleteQueryTitle";
      public const string FolderTreeView_FolderContainsOpenFile = "FolderTreeView_FolderContainsOpenFile";
      public const string FolderTreeView_NewFolder = "FolderTreeView_NewFolder";
      public const string FolderTreeView_Paste = "FolderTreeView_Paste";
      public const string FolderTreeView_Rename = "FolderTreeView_Rename";
      public const string FolderTreeView_RenameFailed = "FolderTreeView_RenameFailed";
      /// <summary>
      /// FormulaError_ has two keys, DuplicateSymbol and NoStartDigit, which are separate from the
      /// EFormulaStatus_ family.
      /// </summary>
      public const string FormulaError_DuplicateSymbol = "FormulaError_DuplicateSymbol";
      public const string FormulaError_NoStartDigit = "FormulaError_NoStartDigit";
      /// <summary>
      /// FormulaErrorPopup_ has four keys: DescriptionCol, Ignore, IgnoreUntilTest and Retry.
      /// Ignore and IgnoreUntilTest are distinct, and the first is a prefix of the second.
      /// </summary>
      public const string FormulaErrorPopup_DescriptionCol = "FormulaErrorPopup_DescriptionCol";
      public const string FormulaErrorPopup_Ignore = "FormulaErrorPopup_Ignore";
      public const string FormulaErrorPopup_IgnoreUntilTest = "FormulaErrorPopup_IgnoreUntilTest";
      public const string FormulaErrorPopup_Retry = "FormulaErrorPopup_Retry";
      /// <summary>
      /// FormulaMenu_ has eleven category keys, one per menu word, from Complex to Trig.
      /// </summary>
      public const string FormulaMenu_Complex = "FormulaMenu_Complex";
      public const string FormulaMenu_DateTime = "FormulaMenu_DateTime";
      public const string FormulaMenu_Obsaro = "FormulaMenu_Obsaro";
      public const string FormulaMenu_Financial = "FormulaMenu_Financial";
      public const string FormulaMenu_Info = "FormulaMenu_Info";
      public const string FormulaMenu_Logic = "FormulaMenu_Logic";
      public const string FormulaMenu_Math = "FormulaMenu_Math";
      public const string FormulaMenu_SourceActionFunctions = "FormulaMenu_SourceActionFunctions";
      public const string FormulaMenu_Stats = "FormulaMenu_Stats";
      public const string FormulaMenu_String = "FormulaMenu_String";
      public const string FormulaMenu_Trig = "FormulaMenu_Trig";
      /// <summary>
      /// FormulaUI_ has 23 keys. The _TT suffix appears on three of them, Dependencies_TT, Drag_TT
      /// and Wizard_TT.
      /// </summary>
      public const string FormulaUI_AvailableSymbols = "FormulaUI_AvailableSymbols";
      public const string FormulaUI_BuiltIn = "FormulaUI_BuiltIn";
      public const string FormulaUI_Context = "FormulaUI_Context";
      public const string FormulaUI_CpyFunc = "FormulaUI_CpyFunc";
      public const string FormulaUI_CpySymb = "FormulaUI_CpySymb";
      /// <summary>
      /// Dependencies_TT, DependenciesTitle and DependTitle are three separate keys. DependTitle is
      /// shortened, and its value is matched only as written.
      /// </summary>
      public const string FormulaUI_Dependencies_TT = "FormulaUI_Dependencies_TT";
      public const string FormulaUI_DependenciesTitle = "FormulaUI_DependenciesTitle";
      public const string FormulaUI_DependTitle = "FormulaUI_DependTitle";
      public const string FormulaUI_Drag_TT = "FormulaUI_Drag_TT";
      public const string FormulaUI_ErrorContext = "FormulaUI_ErrorContext";
      public const string FormulaUI_Formula = "FormulaUI_Formula";
      public const string FormulaUI_FormulaIssues = "FormulaUI_FormulaIssues";
      public const string FormulaUI_Functions = "FormulaUI_Functions";
      public const string FormulaUI_HideWarning = "FormulaUI_HideWarning";
      public const string FormulaUI_Location = "FormulaUI_Location";
      public const string FormulaUI_ScriptFunctions = "FormulaUI_ScriptFunctions";
      public const string FormulaUI_Symbol = "FormulaUI_Symbol";
      public const string FormulaUI_SymbolIf = "FormulaUI_SymbolIf";
      public const string FormulaUI_UnknownFunction = "FormulaUI_UnknownFunction";
      public const string FormulaUI_Value = "FormulaUI_Value";
      public const string FormulaUI_VectorWizard = "FormulaUI_VectorWizard";
      public const string FormulaUI_Wizard_TT = "FormulaUI_Wizard_TT";
      public const string FormulaUI_WizardTitle = "FormulaUI_WizardTitle";
      /// <summary>
      /// HelpError is a bare key. The HelpTab keys that follow join their last part with no
      /// underscore.
      /// </summary>
      public const string HelpError = "HelpError";
      /// <summary>
      /// The HelpTab keys are About, Contents, Index, License and Search, each ending in Tab, plus
      /// HintText.
      /// </summary>
      public const string HelpTabAboutTab = "HelpTabAboutTab";
      public const string HelpTabContentsTab = "HelpTabContentsTab";
      public const string HelpTabHintText = "HelpTabHintText";
      public const string HelpTabIndexTab = "HelpTabIndexTab";
      public const string HelpTabLicenseTab = "HelpTabLicenseTab";
      public const string HelpTabSearchTab = "HelpTabSearchTab";
      /// <summary>
      /// HintBtn_ has ten keys, and HintButton, without an underscore, has eight. The two families
      /// are separate, so HintBtn_Open and HintButtonOpen are different values.
      /// </summary>
      public const string HintBtn_AppHelp = "HintBtn_AppHelp";
      public const string HintBtn_Close = "HintBtn_Close";
      public const string HintBtn_CloseFile = "HintBtn_CloseFile";
      public const string HintBtn_Compile = "HintBtn_Compile";
      public const string HintBtn_Edit = "HintBtn_Edit";
      public const string HintBtn_New = "HintBtn_New";
      public const string HintBtn_OnlineHelp = "HintBtn_OnlineHelp";
      public const string HintBtn_Open = "HintBtn_Open";
      public const string HintBtn_Run = "HintBtn_Run";
      public const string HintBtn_Save = "HintBtn_Save";
      public const string HintButtonEMail = "HintButtonEMail";
      public const string HintButtonEnqueue = "HintButtonEnqueue";
      public const string HintButtonMerge = "HintButtonMerge";
      public const string HintButtonNewPlan = "HintButtonNewPlan";
      public const string HintButtonOpen = "HintButtonOpen";
      public const string HintButtonOverlay = "HintButtonOverlay";
      public const string HintButtonReports = "HintButtonReports";
      public const string HintButtonSaveDtaWeb = "HintButtonSaveDtaWeb";
      /// <summary>
      /// The remaining Hint keys have no second prefix. Among them are HintReports and
      /// HintReportSelector, which differ in more than a suffix.
      /// </summary>
      public const string HintInstruments = "HintInstruments";
      public const string HintPFReport = "HintPFReport";
      public const string HintPreferences = "HintPreferences";
      public const string HintReports = "HintReports";
      public const string HintReportSelector = "HintReportSelector";
      public const string HintScreenshots = "HintScreenshots";
      public const string HintTestDetailReport = "HintTestDetailReport";
      /// <summary>
      /// IconfileFilter and SSRSIconfileFilter are separate keys. The lowercase f in Iconfile is
      /// part of both values.
      /// </summary>
      public const string IconfileFilter = "IconfileFilter";
      public const string ImportLogsFolder = "ImportLogsFolder";
      public const string Information = "Information";
      /// <summary>
      /// InnerTab_ has Maximize_TT and Normal_TT, and there is no plain key for either.
      /// </summary>
      public const string InnerTab_Maximize_TT = "InnerTab_Maximize_TT";
      public const string InnerTab_Normal_TT = "InnerTab_Normal_TT";
      /// <summary>
      /// INVALID_ has three keys: CONSTRUCTOR, FIELD and TYPE.
      /// </summary>
      public const string INVALID_CONSTRUCTOR = "INVALID_CONSTRUCTOR";
      public const string INVALID_FIELD = "INVALID_FIELD";
      public const string INVALID_TYPE = "INVALID_TYPE";
      /// <summary>
      /// InvalidLicense and License_InvalidLicense are two separate keys that share the words but
      /// not the prefix.
      /// </summary>
      public const string InvalidLicense = "InvalidLicense";
      public const string Label_Default = "Label_Default";
      /// <summary>
      /// Lang_ uses the same nine culture suffixes as Cancel_, Reset_, SelectLang_ and Suppress_. A
      /// new culture needs a key in each of the five families to keep them the same size.
      /// </summary>
      public const string Lang_cs_CZ = "Lang_cs_CZ";
      public const string Lang_en_US = "Lang_en_US";
      public const string Lang_es_ES = "Lang_es_ES";
      public const string Lang_fr_FR = "Lang_fr_FR";
      public const string Lang_pl_PL = "Lang_pl_PL";
      public const string Lang_pt_BR = "Lang_pt_BR";
      public const string Lang_tr_TR = "Lang_tr_TR";
      public const string Lang_zh_CN = "Lang_zh_CN";
      public const string Lang_zh_TW = "Lang_zh_TW";
      /// <summary>
      /// LblVersion and About_Version are separate keys.
      /// </summary>
      public const string LblVersion = "LblVersion";
      /// <summary>
      /// LeafPanelBase_ has Redo and Undo. Undo and redo keys also exist under NoteMnuTT_, RtfBar
      /// and RTFEdForm_, each with its own value.
      /// </summary>
      public const string LeafPanelBase_Redo = "LeafPanelBase_Redo";
      public const string LeafPanelBase_Undo = "LeafPanelBase_Undo";
      /// <summary>
      /// License_ has fourteen keys. LicenseUpdated and LicenseUpdatedRestart are distinct, and the
      /// first is a prefix of the second.
      /// </summary>
      public const string License_Apply = "License_Apply";
      public const string License_CurrentLicense = "License_CurrentLicense";
      public const string License_Deactivate = "License_Deactivate";
      public const string License_DialogBanner = "License_DialogBanner";
      public const string License_DialogFilter = "License_DialogFilter";
      public const string License_InvalidLicense = "License_InvalidLicense";
      public const string License_LicenseInfo = "License_LicenseInfo";
      public const string License_LicenseUpdated = "License_LicenseUpdated";
      public const string License_LicenseUpdatedRestart = "License_LicenseUpdatedRestart";
      public const string License_LoadFromFile = "License_LoadFromFile";
      public const string License_MessageBanner = "License_MessageBanner";
      public const string License_NewLicense = "License_NewLicense";
      public const string License_Paste = "License_Paste";
      public const string License_SameLicense = "License_SameLicense";
      /// <summary>
      /// Licensing_ has two keys, and PrefsLicense_Restart is a third restart-related key. Each of
      /// these prefixes is separate from License_.
      /// </summary>
      public const string Licensing_LicenseDeactivationDialog = "Licensing_LicenseDeactivationDialog";
      public const string Licensing_StopRunningOnceLicenseDeactivatedPrompt = "Licensing_StopRunningOnceLicenseDeactivatedPrompt";
      public const string LogsFolder = "LogsFolder";
      /// <summary>
      /// Main_File_ has seven keys. Four of them, BtnEMail, BtnNew, BtnOpen and BtnOverlay, put Btn
      /// after the prefix instead of in front of it.
      /// </summary>
      public const string Main_File_Browse = "Main_File_Browse";
      public const string Main_File_BtnEMail = "Main_File_BtnEMail";
      public const string Main_File_BtnNew = "Main_File_BtnNew";
      public const string Main_File_BtnOpen = "Main_File_BtnOpen";
      public const string Main_File_BtnOverlay = "Main_File_BtnOverlay";
      public const string Main_File_Hint = "Main_File_Hint";
      public const string Main_File_MRU = "Main_File_MRU";
      /// <summary>
      /// Main_FileList_ has twenty keys, from BadFolder to Special. Bplan and Lplan use a lowercase
      /// second letter in both identifier and value.
      /// </summary>
      public const string Main_FileList_BadFolder = "Main_FileList_BadFolder";
      public const string Main_FileList_Bplan = "Main_FileList_Bplan";
      public const string Main_FileList_BreakerType = "Main_FileList_BreakerType";
      public const string Main_FileList_Date = "Main_FileList_Date";
      public const string Main_FileList_Description = "Main_FileList_Description";
      public const string Main_FileList_File = "Main_FileList_File";
      public const string Main_FileList_FileType = "Main_FileList_FileType";
      public const string Main_FileList_Folder = "Main_FileList_Folder";
      public const string Main_FileList_Include = "Main_FileList_Include";
      public const string Main_FileList_Location = "Main_FileList_Location";
      public const string Main_FileList_LookIn = "Main_FileList_LookIn";
      public const string Main_FileList_Lplan = "Main_FileList_Lplan";
      public const string Main_FileList_Mfg = "Main_FileList_Mfg";
      public const string Main_FileList_Model = "Main_FileList_Model";
      public const string Main_FileList_Refresh = "Main_FileList_Refresh";
      public const string Main_FileList_RelPath = "Main_FileList_RelPath";
      public const string Main_FileList_Results = "Main_FileList_Results";
      public const string Main_FileList_Show = "Main_FileList_Show";
      public const string Main_FileList_SN = "Main_FileList_SN";
      public const string Main_FileList_Special = "Main_FileList_Special";
      /// <summary>
      /// MainTab_ has six keys: Files, Help, Instrument, Preferences, Reports and Results.
      /// </summary>
      public const string MainTab_Files = "MainTab_Files";
      public const string MainTab_Help = "MainTab_Help";
      public const string MainTab_Instrument = "MainTab_Instrument";
      public const string MainTab_Preferences = "MainTab_Preferences";
      public const string MainTab_Reports = "MainTab_Reports";
      public const string MainTab_Results = "MainTab_Results";
      /// <summary>
      /// Mapi_Error_ has 27 keys with suffixes 0 through 26 and no gaps. They are listed in text
      /// order, so 10 to 19 sit between 1 and 2. Any code that concatenates the prefix with a
      /// number from 0 to 26 produces one of these values, and a number outside that range produces
      /// text that matches none of them.
      /// </summary>
      public const string Mapi_Error_0 = "Mapi_Error_0";
      public const string Mapi_Error_1 = "Mapi_Error_1";
      public const string Mapi_Error_10 = "Mapi_Error_10";
      public const string Mapi_Error_11 = "Mapi_Error_11";
      public const string Mapi_Error_12 = "Mapi_Error_12";
      public const string Mapi_Error_13 = "Mapi_Error_13";
      public const string Mapi_Error_14 = "Mapi_Error_14";
      public const string Mapi_Error_15 = "Mapi_Error_15";
      public const string Mapi_Error_16 = "Mapi_Error_16";
      public const string Mapi_Error_17 = "Mapi_Error_17";
      public const string Mapi_Error_18 = "Mapi_Error_18";
      public const string Mapi_Error_19 = "Mapi_Error_19";
      public const string Mapi_Error_2 = "Mapi_Error_2";
      public const string Mapi_Error_20 = "Mapi_Error_20";
      public const string Mapi_Error_21 = "Mapi_Error_21";
      public const string Mapi_Error_22 = "Mapi_Error_22";
      public const string Mapi_Error_23 = "Mapi_Error_23";
      public const string Mapi_Error_24 = "Mapi_Error_24";
      public const string Mapi_Error_25 = "Mapi_Error_25";
      public const string Mapi_Error_26 = "Mapi_Error_26";
      public const string Mapi_Error_3 = "Mapi_Error_3";
      public const string Mapi_Error_4 = "Mapi_Error_4";
      public const string Mapi_Error_5 = "Mapi_Error_5";
      public const string Mapi_Error_6 = "Mapi_Error_6";
      public const string Mapi_Error_7 = "Mapi_Error_7";
      public const string Mapi_Error_8 = "Mapi_Error_8";
      public const string Mapi_Error_9 = "Mapi_Error_9";
      /// <summary>
      /// Mapi_MapiError, Mapi_SendFailed and Mapi_SendMail share the prefix but have no numeric
      /// suffix. They do not belong to the numbered set.
      /// </summary>
      public const string Mapi_MapiError = "Mapi_MapiError";
      public const string Mapi_SendFailed = "Mapi_SendFailed";
      public const string Mapi_SendMail = "Mapi_SendMail";
      /// <summary>
      /// MaxErrorMessage, MinErrorMessage, MinErrorMessageOr and MinMaxErrorMessage are four
      /// separate keys. MinErrorMessage is a prefix of MinErrorMessageOr, so a prefix search
      /// returns both.
      /// </summary>
      public const string MaxErrorMessage = "MaxErrorMessage";
      public const string Meatball_User = "Meatball_User";
      public const string METHOD_NOT_FOUND = "METHOD_NOT_FOUND";
      public const string MinErrorMessage = "MinErrorMessage";
      public const string MinErrorMessageOr = "MinErrorMessageOr";
      public const string MinMaxErrorMessage = "MinMaxErrorMessage";
      /// <summary>
      /// MoveCopyFileFilter stands alone. The MoveToDlg_ keys New and To form their own pair.
      /// </summary>
      public const string MoveCopyFileFilter = "MoveCopyFileFilter";
      public const string MoveToDlg_New = "MoveToDlg_New";
      public const string MoveToDlg_To = "MoveToDlg_To";
      /// <summary>
      /// MRUClear and FileBrowserMenu_MRURemove both contain MRU but belong to different families.
      /// </summary>
      public const string MRUClear = "MRUClear";
      public const string Name_Copy = "Name_Copy";
      public const string Name_Copy_N = "Name_Copy_N";
      /// <summary>
      /// NoItemsSelected is distinct from ReportDetails_SelectNone and ReportDetails_Selected.
      /// </summary>
      public const string NoItemsSelected = "NoItemsSelected";
      /// <summary>
      /// NoteMnu_ has eight keys and NoteMnuTT_ has ten. The TT family also has Redo and Undo,
      /// which have no plain NoteMnu_ partner.
      /// </summary>
      public const string NoteMnu_Clear = "NoteMnu_Clear";
      public const string NoteMnu_Copy = "NoteMnu_Copy";
      public const string NoteMnu_Cut = "NoteMnu_Cut";
      public const string NoteMnu_Page = "NoteMnu_Page";
      public const string NoteMnu_Paste = "NoteMnu_Paste";
      public const string NoteMnu_Print = "NoteMnu_Print";
      public const string NoteMnu_Save = "NoteMnu_Save";
      public const string NoteMnu_TxtColor = "NoteMnu_TxtColor";
      public const string NoteMnuTT_Clear = "NoteMnuTT_Clear";
      public const string NoteMnuTT_Copy = "NoteMnuTT_Copy";
      public const string NoteMnuTT_Cut = "NoteMnuTT_Cut";
      public const string NoteMnuTT_Page = "NoteMnuTT_Page";
      public const string NoteMnuTT_Paste = "NoteMnuTT_Paste";
      public const string NoteMnuTT_Print = "NoteMnuTT_Print";
      public const string NoteMnuTT_Redo = "NoteMnuTT_Redo";
      public const string NoteMnuTT_Save = "NoteMnuTT_Save";
      public const string NoteMnuTT_TxtColor = "NoteMnuTT_TxtColor";
      public const string NoteMnuTT_Undo = "NoteMnuTT_Undo";
      /// <summary>
      /// Notes_ has Originator and User.
      /// </summary>
      public const string Notes_Originator = "Notes_Originator";
      public const string Notes_User = "Notes_User";
      /// <summary>
      /// Percent is a bare key. It is separate from ETolerance_Percent and
      /// ETolerance_PercentOfValue.
      /// </summary>
      public const string Percent = "Percent";
      /// <summary>
      /// PhaseError_ and PhaseNamingError_ each have Blank and Duplicate, giving four keys with
      /// separate values.
      /// </summary>
      public const string PhaseError_Blank = "PhaseError_Blank";
      public const string PhaseError_Duplicate = "PhaseError_Duplicate";
      public const string PhaseNamingError_Blank = "PhaseNamingError_Blank";
      public const string PhaseNamingError_Duplicate = "PhaseNamingError_Duplicate";
      /// <summary>
      /// PhaseSymbol is the base key, with _Ganged and _Unassigned variants.
      /// </summary>
      public const string PhaseSymbol = "PhaseSymbol";
      public const string PhaseSymbol_Ganged = "PhaseSymbol_Ganged";
      public const string PhaseSymbol_Unassigned = "PhaseSymbol_Unassigned";
      /// <summary>
      /// The fifteen picklist keys mostly use the prefix Picklist_, but PickList_EditList has a
      /// capital L, and Picklist_itemSortDn starts its last part in lowercase. Each value keeps the
      /// exact case of its identifier.
      /// </summary>
      public const string Picklist_Builtin = "Picklist_Builtin";
      public const string PickList_EditList = "PickList_EditList";
      public const string Picklist_ItemAdd = "Picklist_ItemAdd";
      public const string Picklist_ItemChoices = "Picklist_ItemChoices";
      public const string Picklist_ItemDn = "Picklist_ItemDn";
      public const string Picklist_ItemDrop = "Picklist_ItemDrop";
      public const string Picklist_ItemEmpty = "Picklist_ItemEmpty";
      public const string Picklist_ItemErrBlank = "Picklist_ItemErrBlank";
      public const string Picklist_ItemErrDupe = "Picklist_ItemErrDupe";
      public const string Picklist_ItemPaste = "Picklist_ItemPaste";
      public const string Picklist_ItemPicklist = "Picklist_ItemPicklist";
      public const string Picklist_itemSortDn = "Picklist_itemSortDn";
      public const string Picklist_ItemSortUp = "Picklist_ItemSortUp";
      public const string Picklist_ItemUp = "Picklist_ItemUp";
      public const string Picklist_NewPicklist = "Picklist_NewPicklist";
      public const string PlotPropertiesFolder = "PlotPropertiesFolder";
      /// <summary>
      /// PrefLanguage_ has four keys: Footnote, Language, SelectLanguage and ShowDialogStartup.
      /// </summary>
      public const string PrefLanguage_Footnote = "PrefLanguage_Footnote";
      public const string PrefLanguage_Language = "PrefLanguage_Language";
      public const string PrefLanguage_SelectLanguage = "PrefLanguage_SelectLanguage";
      public const string PrefLanguage_ShowDialogStartup = "PrefLanguage_ShowDialogStartup";
      /// <summary>
      /// Prefs_ has General, Plotting and Units. PrefsLicense_Restart joins its suffix without an
      /// underscore after Prefs, so it is not part of this family.
      /// </summary>
      public const string Prefs_General = "Prefs_General";
      public const string Prefs_Plotting = "Prefs_Plotting";
      public const string Prefs_Units = "Prefs_Units";
      public const string PrefsLicense_Restart = "PrefsLicense_Restart";
      /// <summary>
      /// PrematureEOF keeps EOF in uppercase in both identifier and value.
      /// </summary>
      public const string PrematureEOF = "PrematureEOF";
      /// <summary>
      /// Preparing is the base key, and PreparingPreview and PreparingPrint extend it, so a prefix
      /// search on Preparing returns all three.
      /// </summary>
      public const string Preparing = "Preparing";
      public const string PreparingPreview = "PreparingPreview";
      public const string PreparingPrint = "PreparingPrint";
      /// <summary>
      /// PrintDoc_PageHdr, PrintFailed and Report_PrintFailed are separate keys. PrintFailed and
      /// Report_PrintFailed share a last part but have different full text.
      /// </summary>
      public const string PrintDoc_PageHdr = "PrintDoc_PageHdr";
      public const string PrintFailed = "PrintFailed";
      public const string ProductEdition = "ProductEdition";
      /// <summary>
      /// Progress_ has four keys: File, Reading, Scanning and Stop. ProgressBar_AnyKey uses a
      /// longer prefix and is a separate family.
      /// </summary>
      public const string Progress_File = "Progress_File";
      public const string Progress_Reading = "Progress_Reading";
      public const string Progress_Scanning = "Progress_Scanning";
      public const string Progress_Stop = "Progress_Stop";
      public const string ProgressBar_AnyKey = "ProgressBar_AnyKey";
      public const string PropertyGrid_Title = "PropertyGrid_Title";
      /// <summary>
      /// PSM_ has seven keys. The six part names (Angle, Imaginary, Magnitude, Reactance, Real,
      /// Resistance) sit with one VectorEditor_Coordinates key.
      /// </summary>
      public const string PSM_Angle = "PSM_Angle";
      public const string PSM_Imaginary = "PSM_Imaginary";
      public const string PSM_Magnitude = "PSM_Magnitude";
      public const string PSM_Reactance = "PSM_Reactance";
      public const string PSM_Real = "PSM_Real";
      public const string PSM_Resistance = "PSM_Resistance";
      public const string PSM_VectorEditor_Coordinates = "PSM_VectorEditor_Coordinates";
      public const string Relay_NercFercFootnote = "Relay_NercFercFootnote";
      /// <summary>
      /// ReplaceFileConfirmSaveDialogTitle is separate from SaveFileConfirmDialogTitle further
      /// down, even though both name a confirm title.
      /// </summary>
      public const string ReplaceFileConfirmSaveDialogTitle = "ReplaceFileConfirmSaveDialogTitle";
      /// <summary>
      /// Report_ has 39 keys, from BadLogo to XlsFileDlgTitle. Report_ and Reports_, with an s, are
      /// different prefixes, so "Report_Print" matches nothing while Reports_Print does.
      /// </summary>
      public const string Report_BadLogo = "Report_BadLogo";
      public const string Report_BatchFileNamePart = "Report_BatchFileNamePart";
      /// <summary>
      /// Report_BatchNofM and Reports_PageOfN both describe a position out of a total, but they are
      /// two separate keys in two families.
      /// </summary>
      public const string Report_BatchNofM = "Report_BatchNofM";
      public const string Report_BatchSize = "Report_BatchSize";
      public const string Report_DateRange = "Report_DateRange";
      public const string Report_DefaultCountText = "Report_DefaultCountText";
      public const string Report_DefaultToLogo = "Report_DefaultToLogo";
      public const string Report_DrillDown = "Report_DrillDown";
      public const string Report_FailedDelete = "Report_FailedDelete";
      public const string Report_Fields = "Report_Fields";
      public const string Report_Folder = "Report_Folder";
      public const string Report_Footer = "Report_Footer";
      public const string Report_Footnote = "Report_Footnote";
      /// <summary>
      /// Report_From, Report_FromTo and Report_To are three keys. ReportDetails_From and
      /// ReportDetails_To further down are yet another pair.
      /// </summary>
      public const string Report_From = "Report_From";
      public const string Report_FromTo = "Report_FromTo";
      public const string Report_Header = "Report_Header";
      public const string Report_HtmlFileDlgTitle = "Report_HtmlFileDlgTitle";
      public const string Report_IconFile = "Report_IconFile";
      public const string Report_IncludeSubfolders = "Report_IncludeSubfolders";
      public const string Report_Match = "Report_Match";
      public const string Report_PdfFileDlgTitle = "Report_PdfFileDlgTitle";
      public const string Report_PrintDlgTitle = "Report_PrintDlgTitle";
      public const string Report_PrintFailed = "Report_PrintFailed";
      public const string Report_RecentMonths = "Report_RecentMonths";
      public const string Report_RenderingPaused = "Report_RenderingPaused";
      public const string Report_SelectFiles = "Report_SelectFiles";
      public const string Report_SelectNameplate = "Report_SelectNameplate";
      /// <summary>
      /// SkipPg1Footer and SkipPg1Header include the digit 1 in both identifier and value.
      /// </summary>
      public const string Report_SkipPg1Footer = "Report_SkipPg1Footer";
      public const string Report_SkipPg1Header = "Report_SkipPg1Header";
      public const string Report_StylingGrpTitle = "Report_StylingGrpTitle";
      public const string Report_StylingTabTitle = "Report_StylingTabTitle";
      public const string Report_TabNameContent = "Report_TabNameContent";
      public const string Report_TabNameStyling = "Report_TabNameStyling";
      public const string Report_Template = "Report_Template";
      public const string Report_TimeWindow = "Report_TimeWindow";
      public const string Report_Title = "Report_Title";
      public const string Report_To = "Report_To";
      public const string Report_WordFileDlgTitle = "Report_WordFileDlgTitle";
      public const string Report_XlsFileDlgTitle = "Report_XlsFileDlgTitle";
      /// <summary>
      /// ReportDetails_ has fourteen keys. SelectAll, SelectNone, SelectTests, Selected and
      /// SelectedCount are five separate values.
      /// </summary>
      public const string ReportDetails_All = "ReportDetails_All";
      public const string ReportDetails_ColumnRun = "ReportDetails_ColumnRun";
      public const string ReportDetails_ColumnType = "ReportDetails_ColumnType";
      public const string ReportDetails_From = "ReportDetails_From";
      public const string ReportDetails_PF = "ReportDetails_PF";
      public const string ReportDetails_Range = "ReportDetails_Range";
      public const string ReportDetails_Recent = "ReportDetails_Recent";
      public const string ReportDetails_ReportingWindow = "ReportDetails_ReportingWindow";
      public const string ReportDetails_SelectAll = "ReportDetails_SelectAll";
      public const string ReportDetails_Selected = "ReportDetails_Selected";
      public const string ReportDetails_SelectedCount = "ReportDetails_SelectedCount";
      public const string ReportDetails_SelectNone = "ReportDetails_SelectNone";
      public const string ReportDetails_SelectTests = "ReportDetails_SelectTests";
      public const string ReportDetails_To = "ReportDetails_To";
      /// <summary>
      /// ReportProgress_ has Measure, Render and Scan.
      /// </summary>
      public const string ReportProgress_Measure = "ReportProgress_Measure";
      public const string ReportProgress_Render = "ReportProgress_Render";
      public const string ReportProgress_Scan = "ReportProgress_Scan";
      /// <summary>
      /// Reports_ has fifteen keys, including three Writing keys: Preview, To and ToPrinter.
      /// WritingTo is a prefix of WritingToPrinter.
      /// </summary>
      public const string Reports_Design = "Reports_Design";
      public const string Reports_Html = "Reports_Html";
      public const string Reports_Page = "Reports_Page";
      public const string Reports_PageOfN = "Reports_PageOfN";
      public const string Reports_Pdf = "Reports_Pdf";
      public const string Reports_PFSummary = "Reports_PFSummary";
      public const string Reports_Preview = "Reports_Preview";
      public const string Reports_PreviewTitle = "Reports_PreviewTitle";
      public const string Reports_Print = "Reports_Print";
      public const string Reports_ScreenShots = "Reports_ScreenShots";
      public const string Reports_ToExcel = "Reports_ToExcel";
      public const string Reports_Word = "Reports_Word";
      public const string Reports_WritingPreview = "Reports_WritingPreview";
      public const string Reports_WritingTo = "Reports_WritingTo";
      public const string Reports_WritingToPrinter = "Reports_WritingToPrinter";
      public const string ReportTemplatesFolder = "ReportTemplatesFolder";
      /// <summary>
      /// Reset_ uses the same nine culture suffixes as the other culture families. Its values
      /// follow the Reset_ plus language_REGION pattern exactly.
      /// </summary>
      public const string Reset_cs_CZ = "Reset_cs_CZ";
      public const string Reset_en_US = "Reset_en_US";
      public const string Reset_es_ES = "Reset_es_ES";
      public const string Reset_fr_FR = "Reset_fr_FR";
      public const string Reset_pl_PL = "Reset_pl_PL";
      public const string Reset_pt_BR = "Reset_pt_BR";
      public const string Reset_tr_TR = "Reset_tr_TR";
      public const string Reset_zh_CN = "Reset_zh_CN";
      public const string Reset_zh_TW = "Reset_zh_TW";
      /// <summary>
      /// RetryDialog_ has BrowseFile_TT and File_TT, and both are TT-only keys.
      /// </summary>
      public const string RetryDialog_BrowseFile_TT = "RetryDialog_BrowseFile_TT";
      public const string RetryDialog_File_TT = "RetryDialog_File_TT";
      /// <summary>
      /// The RtfBar keys have 22 entries that join TT with no underscore. Most commands come as a
      /// plain and TT pair, but the two layout keys and TextColor exist only as TT, and Layout
      /// exists only as a plain key.
      /// </summary>
      public const string RtfBar2HLayoutTT = "RtfBar2HLayoutTT";
      public const string RtfBar2VLayoutTT = "RtfBar2VLayoutTT";
      public const string RtfBarClear = "RtfBarClear";
      public const string RtfBarClearTT = "RtfBarClearTT";
      public const string RtfBarCopy = "RtfBarCopy";
      public const string RtfBarCopyTT = "RtfBarCopyTT";
      public const string RtfBarCut = "RtfBarCut";
      public const string RtfBarCutTT = "RtfBarCutTT";
      public const string RtfBarLayout = "RtfBarLayout";
      public const string RtfBarPageBreak = "RtfBarPageBreak";
      public const string RtfBarPageBreakTT = "RtfBarPageBreakTT";
      public const string RtfBarPaste = "RtfBarPaste";
      public const string RtfBarPasteTT = "RtfBarPasteTT";
      public const string RtfBarPrint = "RtfBarPrint";
      public const string RtfBarPrintTT = "RtfBarPrintTT";
      public const string RtfBarRedo = "RtfBarRedo";
      public const string RtfBarRedoTT = "RtfBarRedoTT";
      public const string RtfBarSave = "RtfBarSave";
      public const string RtfBarSaveTT = "RtfBarSaveTT";
      public const string RtfBarTextColorTT = "RtfBarTextColorTT";
      public const string RtfBarUndo = "RtfBarUndo";
      public const string RtfBarUndoTT = "RtfBarUndoTT";
      /// <summary>
      /// RTFEdForm_ has twenty keys with shortened commands such as Clr, PgBrk, Prt and Sav. Most
      /// pair with a TT form joined without an underscore, but Prt has no TT partner.
      /// </summary>
      public const string RTFEdForm_Clr = "RTFEdForm_Clr";
      public const string RTFEdForm_ClrTT = "RTFEdForm_ClrTT";
      public const string RTFEdForm_Copy = "RTFEdForm_Copy";
      public const string RTFEdForm_CopyTT = "RTFEdForm_CopyTT";
      public const string RTFEdForm_Cut = "RTFEdForm_Cut";
      public const string RTFEdForm_CutTT = "RTFEdForm_CutTT";
      public const string RTFEdForm_Paste = "RTFEdForm_Paste";
      public const string RTFEdForm_PasteTT = "RTFEdForm_PasteTT";
      public const string RTFEdForm_PgBrk = "RTFEdForm_PgBrk";
      public const string RTFEdForm_PgBrkTT = "RTFEdForm_PgBrkTT";
      public const string RTFEdForm_Prt = "RTFEdForm_Prt";
      public const string RTFEdForm_Redo = "RTFEdForm_Redo";
      public const string RTFEdForm_RedoTT = "RTFEdForm_RedoTT";
      public const string RTFEdForm_Sav = "RTFEdForm_Sav";
      public const string RTFEdForm_SavTT = "RTFEdForm_SavTT";
      public const string RTFEdForm_StdTab = "RTFEdForm_StdTab";
      public const string RTFEdForm_SvFileFilter = "RTFEdForm_SvFileFilter";
      public const string RTFEdForm_Undo = "RTFEdForm_Undo";
      public const string RTFEdForm_UndoTT = "RTFEdForm_UndoTT";
      public const string RTFEdForm_UserTab = "RTFEdForm_UserTab";
      /// <summary>
      /// RtfPromptForPF writes Rtf in mixed case, like RtfBar, not like RTFEdForm_. The value keeps
      /// that case.
      /// </summary>
      public const string RtfPromptForPF = "RtfPromptForPF";
      /// <summary>
      /// Samples_Units is distinct from the EDisplayUnitsTime_Samples pair.
      /// </summary>
      public const string Samples_Units = "Samples_Units";
      /// <summary>
      /// Save, SaveAs, SaveWeb and SaveProtectionWeb are separate keys. Save is a prefix of all of
      /// them, so a prefix search returns the whole set and more.
      /// </summary>
      public const string Save = "Save";
      public const string SaveAs = "SaveAs";
      /// <summary>
      /// SaveFileConfirmDialogMessage and SaveRelayFileConfirmDialogMessage differ by the inserted
      /// word Relay. Only the first has a matching Title key.
      /// </summary>
      public const string SaveFileConfirmDialogMessage = "SaveFileConfirmDialogMessage";
      public const string SaveFileConfirmDialogTitle = "SaveFileConfirmDialogTitle";
      public const string SaveProtectionWeb = "SaveProtectionWeb";
      public const string SaveRelayFileConfirmDialogMessage = "SaveRelayFileConfirmDialogMessage";
      /// <summary>
      /// SaveRTF_ has Caption and Msg, with RTF in uppercase.
      /// </summary>
      public const string SaveRTF_Caption = "SaveRTF_Caption";
      public const string SaveRTF_Msg = "SaveRTF_Msg";
      public const string SaveWeb = "SaveWeb";
      /// <summary>
      /// SelectLang_ repeats the nine culture suffixes. It and Lang_ are separate families, so
      /// SelectLang_en_US and Lang_en_US are different values.
      /// </summary>
      public const string SelectLang_cs_CZ = "SelectLang_cs_CZ";
      public const string SelectLang_en_US = "SelectLang_en_US";
      public const string SelectLang_es_ES = "SelectLang_es_ES";
      public const string SelectLang_fr_FR = "SelectLang_fr_FR";
      public const string SelectLang_pl_PL = "SelectLang_pl_PL";
      public const string SelectLang_pt_BR = "SelectLang_pt_BR";
      public const string SelectLang_tr_TR = "SelectLang_tr_TR";
      public const string SelectLang_zh_CN = "SelectLang_zh_CN";
      public const string SelectLang_zh_TW = "SelectLang_zh_TW";
      /// <summary>
      /// SimpNofMNavigator_Detail is the only key under its prefix.
      /// </summary>
      public const string SimpNofMNavigator_Detail = "SimpNofMNavigator_Detail";
      public const string SourceNameNotFound = "SourceNameNotFound";
      public const string SSRSIconfileFilter = "SSRSIconfileFilter";
      /// <summary>
      /// StoppingTestStatus and TestProgress_SelectTestStatus are separate keys that share the
      /// words TestStatus.
      /// </summary>
      public const string StoppingTestStatus = "StoppingTestStatus";
      /// <summary>
      /// Suppress_ is the fifth culture family. Each of the five has exactly nine keys, one per
      /// culture suffix, none missing.
      /// </summary>
      public const string Suppress_cs_CZ = "Suppress_cs_CZ";
      public const string Suppress_en_US = "Suppress_en_US";
      public const string Suppress_es_ES = "Suppress_es_ES";
      public const string Suppress_fr_FR = "Suppress_fr_FR";
      public const string Suppress_pl_PL = "Suppress_pl_PL";
      public const string Suppress_pt_BR = "Suppress_pt_BR";
      public const string Suppress_tr_TR = "Suppress_tr_TR";
      public const string Suppress_zh_CN = "Suppress_zh_CN";
      public const string Suppress_zh_TW = "Suppress_zh_TW";
      /// <summary>
      /// SysFreq_ has Custom and SysRef. SysFreq_Custom is separate from ELineFrequency_Custom.
      /// </summary>
      public const string SysFreq_Custom = "SysFreq_Custom";
      public const string SysFreq_SysRef = "SysFreq_SysRef";
      /// <summary>
      /// TernaryDlg_ has seventeen keys. The four button keys combine Keep or Replace with Copy or
      /// Move, and BtnSkip, BtnSkipText and BtnReplaceText sit alongside them.
      /// </summary>
      public const string TernaryDlg_BtnKeepCopy = "TernaryDlg_BtnKeepCopy";
      public const string TernaryDlg_BtnKeepMove = "TernaryDlg_BtnKeepMove";
      public const string TernaryDlg_BtnReplaceCopy = "TernaryDlg_BtnReplaceCopy";
      public const string TernaryDlg_BtnReplaceMove = "TernaryDlg_BtnReplaceMove";
      public const string TernaryDlg_BtnReplaceText = "TernaryDlg_BtnReplaceText";
      public const string TernaryDlg_BtnSkip = "TernaryDlg_BtnSkip";
      public const string TernaryDlg_BtnSkipText = "TernaryDlg_BtnSkipText";
      public const string TernaryDlg_ChkRename = "TernaryDlg_ChkRename";
      public const string TernaryDlg_ChkRepeat = "TernaryDlg_ChkRepeat";
      public const string TernaryDlg_CopyRenameTo = "TernaryDlg_CopyRenameTo";
      public const string TernaryDlg_Destination = "TernaryDlg_Destination";
      public const string TernaryDlg_FileDetails = "TernaryDlg_FileDetails";
      public const string TernaryDlg_Header = "TernaryDlg_Header";
      public const string TernaryDlg_MoveRenameTo = "TernaryDlg_MoveRenameTo";
      public const string TernaryDlg_Source = "TernaryDlg_Source";
      /// <summary>
      /// TitleCopy and TitleMove match the Copy and Move halves of the button keys above.
      /// CopyRenameTo and MoveRenameTo follow the same split.
      /// </summary>
      public const string TernaryDlg_TitleCopy = "TernaryDlg_TitleCopy";
      public const string TernaryDlg_TitleMove = "TernaryDlg_TitleMove";
      public const string TestProgress_SelectTestStatus = "TestProgress_SelectTestStatus";
      /// <summary>
      /// Theta is a bare key, separate from PSM_Angle.
      /// </summary>
      public const string Theta = "Theta";
      /// <summary>
      /// UndoRedoAction_ has five keys: CellChange, Checked, DeleteRow, InsertRow and MoveRow.
      /// </summary>
      public const string UndoRedoAction_CellChange = "UndoRedoAction_CellChange";
      public const string UndoRedoAction_Checked = "UndoRedoAction_Checked";
      public const string UndoRedoAction_DeleteRow = "UndoRedoAction_DeleteRow";
      public const string UndoRedoAction_InsertRow = "UndoRedoAction_InsertRow";
      public const string UndoRedoAction_MoveRow = "UndoRedoAction_MoveRow";
      /// <summary>
      /// Warning is a bare key and is distinct from EPassFail_Warning and
      /// EResultEvaluation_Warning.
      /// </summary>
      public const string Warning = "Warning";
    }
  }
}
