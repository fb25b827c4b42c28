/*
 * Exposes named text resources as static members of the partial class SR; each member hands a
 * fixed key to Keys_SR.GetString and returns the string it gets back. Read-only properties cover
 * text that needs no inserted values. The static methods from About_Build onward take values, pack
 * them into a new object array in parameter order, and pass that array along with the key. Each
 * key literal is spelled exactly like the member that uses it, so renaming a member leaves its key
 * unchanged unless the literal is edited too. No field is declared here, so every access runs a
 * new lookup and returns whatever Keys_SR gives at that moment.
 */
namespace CysaRo.LocalizedStrings {

   public partial class SR {
      /// <summary>
      /// Each getter passes a literal equal to the property name, so RTFEdForm_CopyTT sends
      /// "RTFEdForm_CopyTT". The key is only a string, so the compiler cannot check that it matches
      /// a resource entry; a mismatch shows up only when the property is read.
      /// </summary>
      public static string RTFEdForm_CopyTT {
         get { return Keys_SR.GetString("RTFEdForm_CopyTT"); }
      }
      public static string RTFEdForm_Cut {
         get { return Keys_SR.GetString("RTFEdForm_Cut"); }
      }
      public static string RTFEdForm_CutTT {
         get { return Keys_SR.GetString("RTFEdForm_CutTT"); }
      }
      /// <summary>
      /// Because these are getters rather than cached values, reading RTFEdForm_Paste twice calls
      /// Keys_SR.GetString twice. Any change in what Keys_SR returns between the two reads is
      /// visible to the caller.
      /// </summary>
      public static string RTFEdForm_Paste {
         get { return Keys_SR.GetString("RTFEdForm_Paste"); }
      }
      public static string RTFEdForm_PasteTT {
         get { return Keys_SR.GetString("RTFEdForm_PasteTT"); }
      }
      public static string RTFEdForm_PgBrk {
         get { return Keys_SR.GetString("RTFEdForm_PgBrk"); }
      }
      public static string RTFEdForm_PgBrkTT {
         get { return Keys_SR.GetString("RTFEdForm_PgBrkTT"); }
      }
      public static string RTFEdForm_Prt {
         get { return Keys_SR.GetString("RTFEdForm_Prt"); }
      }
      public static string RTFEdForm_Redo {
         get { return Keys_SR.GetString("RTFEdForm_Redo"); }
      }
      public static string RTFEdForm_RedoTT {
         get { return Keys_SR.GetString("RTFEdForm_RedoTT"); }
      }
      public static string RTFEdForm_Sav {
         get { return Keys_SR.GetString("RTFEdForm_Sav"); }
      }
      public static string RTFEdForm_SavTT {
         get { return Keys_SR.GetString("RTFEdForm_SavTT"); }
      }
      public static string RTFEdForm_StdTab {
         get { return Keys_SR.GetString("RTFEdForm_StdTab"); }
      }
      public static string RTFEdForm_SvFileFilter {
         get { return Keys_SR.GetString("RTFEdForm_SvFileFilter"); }
      }
      public static string RTFEdForm_Undo {
         get { return Keys_SR.GetString("RTFEdForm_Undo"); }
      }
      public static string RTFEdForm_UndoTT {
         get { return Keys_SR.GetString("RTFEdForm_UndoTT"); }
      }
      public static string RTFEdForm_UserTab {
         get { return Keys_SR.GetString("RTFEdForm_UserTab"); }
      }
      /// <summary>
      /// The literal keeps this member's own casing, Rtf against RTF in the entries above, so edit
      /// the name and the key together to keep them identical.
      /// </summary>
      public static string RtfPromptForPF {
         get { return Keys_SR.GetString("RtfPromptForPF"); }
      }
      public static string Samples_Units {
         get { return Keys_SR.GetString("Samples_Units"); }
      }
      public static string Save {
         get { return Keys_SR.GetString("Save"); }
      }
      public static string SaveAs {
         get { return Keys_SR.GetString("SaveAs"); }
      }
      /// <summary>
      /// SaveFileConfirmDialogMessage and SaveRelayFileConfirmDialogMessage are separate keys.
      /// Changing the text behind one leaves the other as it was.
      /// </summary>
      public static string SaveFileConfirmDialogMessage {
         get { return Keys_SR.GetString("SaveFileConfirmDialogMessage"); }
      }
      public static string SaveFileConfirmDialogTitle {
         get { return Keys_SR.GetString("SaveFileConfirmDialogTitle"); }
      }
      public static string SaveProtectionWeb {
         get { return Keys_SR.GetString("SaveProtectionWeb"); }
      }
      public static string SaveRelayFileConfirmDialogMessage {
         get { return Keys_SR.GetString("SaveRelayFileConfirmDialogMessage"); }
      }
      public static string SaveRTF_Caption {
         get { return Keys_SR.GetString("SaveRTF_Caption"); }
      }
      public static string SaveRTF_Msg {
         get { return Keys_SR.GetString("SaveRTF_Msg"); }
      }
      public static string SaveWeb {
         get { return Keys_SR.GetString("SaveWeb"); }
      }
      /// <summary>
      /// This group has one property per suffix, nine in all, in the order cs_CZ, en_US, es_ES,
      /// fr_FR, pl_PL, pt_BR, tr_TR, zh_CN, zh_TW. The Suppress_ group below lists the same nine
      /// suffixes in the same order, so adding or removing a suffix means changing both groups to
      /// keep them paired.
      /// </summary>
      public static string SelectLang_cs_CZ {
         get { return Keys_SR.GetString("SelectLang_cs_CZ"); }
      }
      public static string SelectLang_en_US {
         get { return Keys_SR.GetString("SelectLang_en_US"); }
      }
      public static string SelectLang_es_ES {
         get { return Keys_SR.GetString("SelectLang_es_ES"); }
      }
      public static string SelectLang_fr_FR {
         get { return Keys_SR.GetString("SelectLang_fr_FR"); }
      }
      public static string SelectLang_pl_PL {
         get { return Keys_SR.GetString("SelectLang_pl_PL"); }
      }
      public static string SelectLang_pt_BR {
         get { return Keys_SR.GetString("SelectLang_pt_BR"); }
      }
      public static string SelectLang_tr_TR {
         get { return Keys_SR.GetString("SelectLang_tr_TR"); }
      }
      public static string SelectLang_zh_CN {
         get { return Keys_SR.GetString("SelectLang_zh_CN"); }
      }
      public static string SelectLang_zh_TW {
         get { return Keys_SR.GetString("SelectLang_zh_TW"); }
      }
      public static string SSRSIconfileFilter {
         get { return Keys_SR.GetString("SSRSIconfileFilter"); }
      }
      public static string StoppingTestStatus {
         get { return Keys_SR.GetString("StoppingTestStatus"); }
      }
      /// <summary>
      /// The Suffix order here mirrors the SelectLang_ group above, one key per suffix.
      /// </summary>
      public static string Suppress_cs_CZ {
         get { return Keys_SR.GetString("Suppress_cs_CZ"); }
      }
      public static string Suppress_en_US {
         get { return Keys_SR.GetString("Suppress_en_US"); }
      }
      public static string Suppress_es_ES {
         get { return Keys_SR.GetString("Suppress_es_ES"); }
      }
      public static string Suppress_fr_FR {
         get { return Keys_SR.GetString("Suppress_fr_FR"); }
      }
      public static string Suppress_pl_PL {
         get { return Keys_SR.GetString("Suppress_pl_PL"); }
      }
      public static string Suppress_pt_BR {
         get { return Keys_SR.GetString("Suppress_pt_BR"); }
      }
      public static string Suppress_tr_TR {
         get { return Keys_SR.GetString("Suppress_tr_TR"); }
      }
      public static string Suppress_zh_CN {
         get { return Keys_SR.GetString("Suppress_zh_CN"); }
      }
      public static string Suppress_zh_TW {
         get { return Keys_SR.GetString("Suppress_zh_TW"); }
      }
      public static string SysFreq_Custom {
         get { return Keys_SR.GetString("SysFreq_Custom"); }
      }
      public static string SysFreq_SysRef {
         get { return Keys_SR.GetString("SysFreq_SysRef"); }
      }
      /// <summary>
      /// The TernaryDlg_ entries continue further down as methods (TernaryDlg_ChkRepeat,
      /// TernaryDlg_CopyRenameTo, TernaryDlg_FileDetails, TernaryDlg_MoveRenameTo). Those take
      /// values, while these properties pass only the key.
      /// </summary>
      public static string TernaryDlg_BtnKeepCopy {
         get { return Keys_SR.GetString("TernaryDlg_BtnKeepCopy"); }
      }
      public static string TernaryDlg_BtnKeepMove {
         get { return Keys_SR.GetString("TernaryDlg_BtnKeepMove"); }
      }
      public static string TernaryDlg_BtnReplaceCopy {
         get { return Keys_SR.GetString("TernaryDlg_BtnReplaceCopy"); }
      }
      public static string TernaryDlg_BtnReplaceMove {
         get { return Keys_SR.GetString("TernaryDlg_BtnReplaceMove"); }
      }
      public static string TernaryDlg_BtnReplaceText {
         get { return Keys_SR.GetString("TernaryDlg_BtnReplaceText"); }
      }
      public static string TernaryDlg_BtnSkip {
         get { return Keys_SR.GetString("TernaryDlg_BtnSkip"); }
      }
      public static string TernaryDlg_BtnSkipText {
         get { return Keys_SR.GetString("TernaryDlg_BtnSkipText"); }
      }
      public static string TernaryDlg_ChkRename {
         get { return Keys_SR.GetString("TernaryDlg_ChkRename"); }
      }
      public static string TernaryDlg_Destination {
         get { return Keys_SR.GetString("TernaryDlg_Destination"); }
      }
      public static string TernaryDlg_Header {
         get { return Keys_SR.GetString("TernaryDlg_Header"); }
      }
      public static string TernaryDlg_Source {
         get { return Keys_SR.GetString("TernaryDlg_Source"); }
      }
      public static string TernaryDlg_TitleCopy {
         get { return Keys_SR.GetString("TernaryDlg_TitleCopy"); }
      }
      public static string TernaryDlg_TitleMove {
         get { return Keys_SR.GetString("TernaryDlg_TitleMove"); }
      }
      public static string TestProgress_SelectTestStatus {
         get { return Keys_SR.GetString("TestProgress_SelectTestStatus"); }
      }
      public static string Theta {
         get { return Keys_SR.GetString("Theta"); }
      }
      /// <summary>
      /// The UndoRedoAction_ properties take no arguments. LeafPanelBase_Undo and
      /// LeafPanelBase_Redo below take a string and are separate keys.
      /// </summary>
      public static string UndoRedoAction_CellChange {
         get { return Keys_SR.GetString("UndoRedoAction_CellChange"); }
      }
      public static string UndoRedoAction_Checked {
         get { return Keys_SR.GetString("UndoRedoAction_Checked"); }
      }
      public static string UndoRedoAction_DeleteRow {
         get { return Keys_SR.GetString("UndoRedoAction_DeleteRow"); }
      }
      public static string UndoRedoAction_InsertRow {
         get { return Keys_SR.GetString("UndoRedoAction_InsertRow"); }
      }
      public static string UndoRedoAction_MoveRow {
         get { return Keys_SR.GetString("UndoRedoAction_MoveRow"); }
      }
      /// <summary>
      /// Warning is the last argument-free entry. Every member after it is a method that sends an
      /// object array as well as the key.
      /// </summary>
      public static string Warning {
         get { return Keys_SR.GetString("Warning"); }
      }
      /// <summary>
      /// Each method from here on builds a fresh object array holding its arguments in parameter
      /// order and passes it as the second argument. About_Build("x") sends key "About_Build" with
      /// {"x"}. What GetString does with the array decides the final text.
      /// </summary>
      public static string About_Build(string s) {
         return SR.Keys_SR.GetString("About_Build", new object[]{s});
      }
      /// <summary>
      /// The array slots follow the parameter order, so About_Version("a", "b") sends {"a", "b"}.
      /// Swapping the arguments at a call site swaps which slot each value lands in.
      /// </summary>
      public static string About_Version(string s1, string s2) {
         return SR.Keys_SR.GetString("About_Version", new object[]{s1, s2});
      }
      /// <summary>
      /// Keys_SR is written unqualified here and in FileBrowserNoFilesFound, but this is the same
      /// call as the SR.Keys_SR form used by the other methods.
      /// </summary>
      public static string BrowserCurrentFolder(string s) {
         return Keys_SR.GetString("BrowserCurrentFolder", new object[]{s});
      }
      public static string ColFilterDisp_ColContains(string s1, string s2) {
         return SR.Keys_SR.GetString("ColFilterDisp_ColContains", new object[]{s1, s2});
      }
      public static string DtaWeb_ConnectedAs(string s) {
         return SR.Keys_SR.GetString("DtaWeb_ConnectedAs", new object[]{s});
      }
      public static string DtaWeb_DownloadError(string s1) {
         return SR.Keys_SR.GetString("DtaWeb_DownloadError", new object[]{s1});
      }
      public static string DtaWeb_UploadDetails(string s1) {
         return SR.Keys_SR.GetString("DtaWeb_UploadDetails", new object[]{s1});
      }
      public static string DtaWeb_UploadError(string s1) {
         return SR.Keys_SR.GetString("DtaWeb_UploadError", new object[]{s1});
      }
      public static string DtaWeb_UploadOK(string s1) {
         return SR.Keys_SR.GetString("DtaWeb_UploadOK", new object[]{s1});
      }
      public static string DtaWebConnect_Failed(string s) {
         return SR.Keys_SR.GetString("DtaWebConnect_Failed", new object[]{s});
      }
      /// <summary>
      /// Three strings go into three slots: DTAWebLocation_TT("p", "q", "r") sends {"p", "q", "r"}
      /// with slot 0 holding s1.
      /// </summary>
      public static string DTAWebLocation_TT(string s1, string s2, string s3) {
         return SR.Keys_SR.GetString("DTAWebLocation_TT", new object[]{s1, s2, s3});
      }
      public static string EMailSubjectLine(string s) {
         return SR.Keys_SR.GetString("EMailSubjectLine", new object[]{s});
      }
      public static string EMailSubjectLineAttach(string s) {
         return SR.Keys_SR.GetString("EMailSubjectLineAttach", new object[]{s});
      }
      /// <summary>
      /// The int is boxed into the array as an Int32, not converted to text. Evaluation(30) sends
      /// {30}, and any number formatting happens in whatever handles the array.
      /// </summary>
      public static string Evaluation(int i) {
         return SR.Keys_SR.GetString("Evaluation", new object[]{i});
      }
      public static string Expires(string s) {
         return SR.Keys_SR.GetString("Expires", new object[]{s});
      }
      /// <summary>
      /// The order is int then string: File_CopyNOf(2, "a.txt") sends {2, "a.txt"}. Name_Copy_N
      /// below takes the same kinds in the opposite order, string then int, so the two are not
      /// interchangeable at call sites.
      /// </summary>
      public static string File_CopyNOf(int i, string s) {
         return SR.Keys_SR.GetString("File_CopyNOf", new object[]{i, s});
      }
      public static string File_CopyOf(string s) {
         return SR.Keys_SR.GetString("File_CopyOf", new object[]{s});
      }
      public static string File_FolderExists(string s) {
         return SR.Keys_SR.GetString("File_FolderExists", new object[]{s});
      }
      public static string File_TargetExists(string s) {
         return SR.Keys_SR.GetString("File_TargetExists", new object[]{s});
      }
      public static string FileBrowserListView_OperationFailed(string s1, string s2) {
         return SR.Keys_SR.GetString("FileBrowserListView_OperationFailed", new object[]{s1, s2});
      }
      public static string FileBrowserMenu_DeleteFailed(string s) {
         return SR.Keys_SR.GetString("FileBrowserMenu_DeleteFailed", new object[]{s});
      }
      /// <summary>
      /// The plural form takes a count and the single form takes a string, so a caller picks the
      /// key by how many items it has. With 3 items, FileBrowserMenu_DeleteQueryPlural(3) sends
      /// {3}.
      /// </summary>
      public static string FileBrowserMenu_DeleteQueryPlural(int i) {
         return SR.Keys_SR.GetString("FileBrowserMenu_DeleteQueryPlural", new object[]{i});
      }
      public static string FileBrowserMenu_DeleteQuerySingle(string s) {
         return SR.Keys_SR.GetString("FileBrowserMenu_DeleteQuerySingle", new object[]{s});
      }
      public static string FileBrowserMenu_IsDeleteOpenFile(string s) {
         return SR.Keys_SR.GetString("FileBrowserMenu_IsDeleteOpenFile", new object[]{s});
      }
      public static string FileBrowserMenu_IsRenameOpenFile(string s) {
         return SR.Keys_SR.GetString("FileBrowserMenu_IsRenameOpenFile", new object[]{s});
      }
      public static string FileBrowserMenu_RenameFailed(string s) {
         return SR.Keys_SR.GetString("FileBrowserMenu_RenameFailed", new object[]{s});
      }
      public static string FileBrowserNoFilesFound(string s, string s2, string s3) {
         return Keys_SR.GetString("FileBrowserNoFilesFound", new object[]{s, s2, s3});
      }
      public static string FileBrowserNoFilesFoundMultiple(string s) {
         return SR.Keys_SR.GetString("FileBrowserNoFilesFoundMultiple", new object[]{s});
      }
      public static string FileList_Overwrite(string s, string s2) {
         return SR.Keys_SR.GetString("FileList_Overwrite", new object[]{s, s2});
      }
      /// <summary>
      /// A null argument still occupies its slot. FileNotFound(null) sends a one-element array
      /// whose element is null, and the array itself is never null.
      /// </summary>
      public static string FileNotFound(string s) {
         return SR.Keys_SR.GetString("FileNotFound", new object[]{s});
      }
      public static string FileSystemTreeView_FailedToCreate(string s1, string s2) {
         return SR.Keys_SR.GetString("FileSystemTreeView_FailedToCreate", new object[]{s1, s2});
      }
      public static string FolderTreeView_DeleteFailed(string s) {
         return SR.Keys_SR.GetString("FolderTreeView_DeleteFailed", new object[]{s});
      }
      public static string FolderTreeView_DeleteQuery(string s) {
         return SR.Keys_SR.GetString("FolderTreeView_DeleteQuery", new object[]{s});
      }
      public static string FolderTreeView_RenameFailed(string s) {
         return SR.Keys_SR.GetString("FolderTreeView_RenameFailed", new object[]{s});
      }
      public static string FormulaError_DuplicateSymbol(string s) {
         return SR.Keys_SR.GetString("FormulaError_DuplicateSymbol", new object[]{s});
      }
      public static string HintBtn_AppHelp(string s) {
         return SR.Keys_SR.GetString("HintBtn_AppHelp", new object[]{s});
      }
      public static string LblVersion(string s1) {
         return SR.Keys_SR.GetString("LblVersion", new object[]{s1});
      }
      public static string LeafPanelBase_Redo(string s) {
         return SR.Keys_SR.GetString("LeafPanelBase_Redo", new object[]{s});
      }
      public static string LeafPanelBase_Undo(string s) {
         return SR.Keys_SR.GetString("LeafPanelBase_Undo", new object[]{s});
      }
      public static string Mapi_MapiError(int i) {
         return SR.Keys_SR.GetString("Mapi_MapiError", new object[]{i});
      }
      public static string Mapi_SendFailed(string s) {
         return SR.Keys_SR.GetString("Mapi_SendFailed", new object[]{s});
      }
      /// <summary>
      /// The double sits between two strings: MaxErrorMessage("Gain", 2.5, "dB") sends {"Gain",
      /// 2.5, "dB"} with the boxed double in slot 1. MinErrorMessage below uses the same layout.
      /// </summary>
      public static string MaxErrorMessage(string s, double d1, string s2) {
         return SR.Keys_SR.GetString("MaxErrorMessage", new object[]{s, d1, s2});
      }
      public static string MinErrorMessage(string s, double d1, string s2) {
         return SR.Keys_SR.GetString("MinErrorMessage", new object[]{s, d1, s2});
      }
      /// <summary>
      /// Strings and doubles alternate here. MinErrorMessageOr("A", 1.0, "B", 2.0) sends {"A", 1.0,
      /// "B", 2.0}, so each double sits right after its string.
      /// </summary>
      public static string MinErrorMessageOr(string s1, double d1, string s2, double d2) {
         return SR.Keys_SR.GetString("MinErrorMessageOr", new object[]{s1, d1, s2, d2});
      }
      /// <summary>
      /// Both doubles sit between the two strings. MinMaxErrorMessage("W", 0.5, 10.0, "mm") sends
      /// {"W", 0.5, 10.0, "mm"}, with d1 in slot 1 and d2 in slot 2, unlike the interleaved layout
      /// of MinErrorMessageOr.
      /// </summary>
      public static string MinMaxErrorMessage(string s, double d1, double d2, string s2) {
         return SR.Keys_SR.GetString("MinMaxErrorMessage", new object[]{s, d1, d2, s2});
      }
      public static string MoveCopyFileFilter(string s) {
         return SR.Keys_SR.GetString("MoveCopyFileFilter", new object[]{s});
      }
      public static string Name_Copy(string s) {
         return SR.Keys_SR.GetString("Name_Copy", new object[]{s});
      }
      /// <summary>
      /// The string comes first and the count second: Name_Copy_N("Doc", 3) sends {"Doc", 3}. This
      /// is the reverse of File_CopyNOf.
      /// </summary>
      public static string Name_Copy_N(string s, int n) {
         return SR.Keys_SR.GetString("Name_Copy_N", new object[]{s, n});
      }
      public static string PhaseSymbol(string s) {
         return SR.Keys_SR.GetString("PhaseSymbol", new object[]{s});
      }
      public static string Picklist_ItemChoices(string s) {
         return SR.Keys_SR.GetString("Picklist_ItemChoices", new object[]{s});
      }
      /// <summary>
      /// The int sits in slot 2 among three strings. PrintDoc_PageHdr("A", "B", 3, "C") sends {"A",
      /// "B", 3, "C"}, so the int parameter cannot be moved without shifting s3.
      /// </summary>
      public static string PrintDoc_PageHdr(string s1, string s2, int i, string s3) {
         return SR.Keys_SR.GetString("PrintDoc_PageHdr", new object[]{s1, s2, i, s3});
      }
      public static string PrintFailed(string s) {
         return SR.Keys_SR.GetString("PrintFailed", new object[]{s});
      }
      public static string ProductEdition(string sLevel) {
         return SR.Keys_SR.GetString("ProductEdition", new object[]{sLevel});
      }
      public static string Report_BatchNofM(int I, int i2) {
         return SR.Keys_SR.GetString("Report_BatchNofM", new object[]{I, i2});
      }
      public static string Report_BatchSize(int i) {
         return SR.Keys_SR.GetString("Report_BatchSize", new object[]{i});
      }
      public static string Report_DefaultCountText(int i) {
         return SR.Keys_SR.GetString("Report_DefaultCountText", new object[]{i});
      }
      public static string Report_FailedDelete(string s) {
         return SR.Keys_SR.GetString("Report_FailedDelete", new object[]{s});
      }
      public static string Report_PrintFailed(string s) {
         return SR.Keys_SR.GetString("Report_PrintFailed", new object[]{s});
      }
      public static string ReportDetails_SelectedCount(int i) {
         return SR.Keys_SR.GetString("ReportDetails_SelectedCount", new object[]{i});
      }
      /// <summary>
      /// Reports_PageOfN passes one int. SimpNofMNavigator_Detail below passes two, so the two keys
      /// expect arrays of different lengths.
      /// </summary>
      public static string Reports_PageOfN(int i) {
         return SR.Keys_SR.GetString("Reports_PageOfN", new object[]{i});
      }
      public static string Reports_PreviewTitle(string s) {
         return SR.Keys_SR.GetString("Reports_PreviewTitle", new object[]{s});
      }
      public static string Reports_WritingTo(string s) {
         return SR.Keys_SR.GetString("Reports_WritingTo", new object[]{s});
      }
      public static string RetryDialog_File_TT(string s) {
         return SR.Keys_SR.GetString("RetryDialog_File_TT", new object[]{s});
      }
      /// <summary>
      /// SimpNofMNavigator_Detail(4, 9) sends {4, 9}, with i in slot 0 and i2 in slot 1.
      /// </summary>
      public static string SimpNofMNavigator_Detail(int i, int i2) {
         return SR.Keys_SR.GetString("SimpNofMNavigator_Detail", new object[]{i, i2});
      }
      /// <summary>
      /// The parameter name differs from the s/s1 style used elsewhere, but the call has the same
      /// shape: a one-element array holding sourceLabel.
      /// </summary>
      public static string SourceNameNotFound(string sourceLabel) {
         return SR.Keys_SR.GetString("SourceNameNotFound", new object[]{sourceLabel});
      }
      public static string TernaryDlg_ChkRepeat(int i) {
         return SR.Keys_SR.GetString("TernaryDlg_ChkRepeat", new object[]{i});
      }
      public static string TernaryDlg_CopyRenameTo(string s) {
         return SR.Keys_SR.GetString("TernaryDlg_CopyRenameTo", new object[]{s});
      }
      /// <summary>
      /// The first parameter is long. An int passed at a call site is widened to long before
      /// boxing, so slot 0 always holds an Int64: TernaryDlg_FileDetails(100, "x", "y") sends
      /// {100L, "x", "y"}.
      /// </summary>
      public static string TernaryDlg_FileDetails(long i, string s, string s1) {
         return SR.Keys_SR.GetString("TernaryDlg_FileDetails", new object[]{i, s, s1});
      }
      /// <summary>
      /// TernaryDlg_MoveRenameTo matches TernaryDlg_CopyRenameTo in shape, one string in one slot,
      /// but uses its own key, so their texts can differ independently.
      /// </summary>
      public static string TernaryDlg_MoveRenameTo(string s) {
         return SR.Keys_SR.GetString("TernaryDlg_MoveRenameTo", new object[]{s});
      }
   }
}
