#pragma warning disable 1591

namespace Obsaro.SfraInstrument.LocalizedStrings {
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    
    
    /// <summary>
    /// Every member is static and is reached as SR.Name, so an instance would hold nothing of use.
    /// Callers bind to these property names at compile time, but the key strings behind them are
    /// checked only when a lookup runs. A wrong key still compiles and shows up later as a null
    /// string or, for the formatting methods, an exception.
    /// </summary>
    public class SR {
        
        /// <summary>
        /// Pass-through to Keys_SR.Culture: both classes read and write the single static _culture
        /// field, so there is no second copy to keep in step. It starts as null, which makes each
        /// lookup use the calling thread's CurrentUICulture. Any non-null value overrides that for
        /// every thread in the process at once.
        /// </summary>
        public static System.Globalization.CultureInfo Culture {
            get {
                // Returns null until something assigns a culture. Null does not mean the neutral
                // resources are used, only that each thread's UI culture decides.
                return Keys_SR.Culture;
            }
            set {
                // Takes effect on the next read of any property or method. Strings already
                // returned keep the language they were read in, so whatever shows them must read
                // the property again after a change. Assigning null gives the choice back to each
                // thread's CurrentUICulture.
                Keys_SR.Culture = value;
            }
        }

        /// <summary>
        /// Like every string property in this class, this looks the text up on each read instead of
        /// storing it. Example: with Culture null and a thread UI culture of en-US, a read gets the
        /// en-US or neutral text. After Culture is set to fr-FR, the same property tries fr-FR,
        /// then fr, then neutral, and returns the first that holds the key.
        /// </summary>
        public static string Abort_button {
            get {
                // A missing key does not throw at this point. ResourceManager.GetString returns
                // null when no culture in the fallback chain has an entry for it, and that null
                // goes straight back to the caller.
                return Keys_SR.GetString(Keys_SR.Abort_button);
            }
        }

        /// <summary>
        /// Repeated reads of a property like this reuse the per-culture resource sets that the
        /// ResourceManager has already loaded. They do not reopen the embedded resource, so the
        /// cost of a read is a dictionary lookup, not a file or stream access.
        /// </summary>
        public static string About {
            get {
                return Keys_SR.GetString(Keys_SR.About);
            }
        }

        public static string Absent {
            get {
                return Keys_SR.GetString(Keys_SR.Absent);
            }
        }

        public static string Acceptance {
            get {
                return Keys_SR.GetString(Keys_SR.Acceptance);
            }
        }

        /// <summary>
        /// AcqDataBufSize, DefBufSize, RedBufSize and RedBufSizeOptions are unrelated keys as far
        /// as this class goes. Nothing here ties their texts together, so a wording change in one
        /// is not carried to the others.
        /// </summary>
        public static string AcqDataBufSize {
            get {
                return Keys_SR.GetString(Keys_SR.AcqDataBufSize);
            }
        }

        public static string Acquire {
            get {
                return Keys_SR.GetString(Keys_SR.Acquire);
            }
        }

        public static string Acquisition {
            get {
                return Keys_SR.GetString(Keys_SR.Acquisition);
            }
        }

        public static string AcquisitionError {
            get {
                return Keys_SR.GetString(Keys_SR.AcquisitionError);
            }
        }

        /// <summary>
        /// Returned unformatted: unlike the methods near the end of the class, this property never
        /// calls string.Format. Any composite placeholders the resource text holds, written in
        /// braces, reach the caller as literal characters and must be filled there.
        /// </summary>
        public static string Add0Using0Editor {
            get {
                return Keys_SR.GetString(Keys_SR.Add0Using0Editor);
            }
        }

        public static string AddEntryTryAgain {
            get {
                return Keys_SR.GetString(Keys_SR.AddEntryTryAgain);
            }
        }

        /// <summary>
        /// Admittance and AdmittanceMhos are separate entries. A translation missing one of them
        /// does not borrow the other's text. Fallback runs per key, so the missing one comes from
        /// the parent or neutral culture while the other stays translated.
        /// </summary>
        public static string Admittance {
            get {
                return Keys_SR.GetString(Keys_SR.Admittance);
            }
        }

        public static string AdmittanceMhos {
            get {
                return Keys_SR.GetString(Keys_SR.AdmittanceMhos);
            }
        }

        public static string AdvancedSetupMsg {
            get {
                return Keys_SR.GetString(Keys_SR.AdvancedSetupMsg);
            }
        }

        public static string AdvancedTestProtocol {
            get {
                return Keys_SR.GetString(Keys_SR.AdvancedTestProtocol);
            }
        }

        public static string AdvSetup {
            get {
                return Keys_SR.GetString(Keys_SR.AdvSetup);
            }
        }

        public static string AllRightsReserved {
            get {
                return Keys_SR.GetString(Keys_SR.AllRightsReserved);
            }
        }

        public static string Analysis {
            get {
                return Keys_SR.GetString(Keys_SR.Analysis);
            }
        }

        public static string AnalysisFailure {
            get {
                return Keys_SR.GetString(Keys_SR.AnalysisFailure);
            }
        }

        public static string AnalysisUnsuc {
            get {
                return Keys_SR.GetString(Keys_SR.AnalysisUnsuc);
            }
        }

        /// <summary>
        /// The underscore belongs to the key text itself, so the resource entry must be named
        /// exactly Appar_SelTemplate. The same holds for the other underscored names, such as
        /// Appar_TemplFile, whose keys keep the underscore as written.
        /// </summary>
        public static string Appar_SelTemplate {
            get {
                return Keys_SR.GetString(Keys_SR.Appar_SelTemplate);
            }
        }

        public static string Appar_TemplFile {
            get {
                return Keys_SR.GetString(Keys_SR.Appar_TemplFile);
            }
        }

        public static string Apparatus {
            get {
                return Keys_SR.GetString(Keys_SR.Apparatus);
            }
        }

        public static string ApparatusAndTest {
            get {
                return Keys_SR.GetString(Keys_SR.ApparatusAndTest);
            }
        }

        public static string ApparatusLocation {
            get {
                return Keys_SR.GetString(Keys_SR.ApparatusLocation);
            }
        }

        public static string ApparatusSelection {
            get {
                return Keys_SR.GetString(Keys_SR.ApparatusSelection);
            }
        }

        /// <summary>
        /// Returns a string for the key of that name, not an exception object. Reading it throws
        /// nothing, and building or raising any exception stays with the code that uses the text.
        /// </summary>
        public static string BadDataException {
            get {
                return Keys_SR.GetString(Keys_SR.BadDataException);
            }
        }

        /// <summary>
        /// Band1 to Band5 are five fixed keys with no indexed accessor. No member here takes a band
        /// number, so code holding a number has to choose one of these properties itself, for
        /// example with a switch.
        /// </summary>
        public static string Band1 {
            get {
                return Keys_SR.GetString(Keys_SR.Band1);
            }
        }

        public static string Band2 {
            get {
                return Keys_SR.GetString(Keys_SR.Band2);
            }
        }

        public static string Band3 {
            get {
                return Keys_SR.GetString(Keys_SR.Band3);
            }
        }

        public static string Band4 {
            get {
                return Keys_SR.GetString(Keys_SR.Band4);
            }
        }

        public static string Band5 {
            get {
                return Keys_SR.GetString(Keys_SR.Band5);
            }
        }

        public static string BayId {
            get {
                return Keys_SR.GetString(Keys_SR.BayId);
            }
        }

        /// <summary>
        /// BlackLead, BlackLeadLoc and BlackLocation are three separate keys, mirrored by RedLead,
        /// RedLeadLoc and RedLocation further down. A language resource that supplies only some of
        /// these leaves the rest to fallback, so one screen can mix languages.
        /// </summary>
        public static string BlackLead {
            get {
                return Keys_SR.GetString(Keys_SR.BlackLead);
            }
        }

        public static string BlackLeadLoc {
            get {
                return Keys_SR.GetString(Keys_SR.BlackLeadLoc);
            }
        }

        public static string BlackLocation {
            get {
                return Keys_SR.GetString(Keys_SR.BlackLocation);
            }
        }

        public static string BreakerMaintenance {
            get {
                return Keys_SR.GetString(Keys_SR.BreakerMaintenance);
            }
        }

        /// <summary>
        /// The key repeats the property name letter for letter, and ResourceManager matches keys
        /// case-sensitively by default. The resource entry must carry the same spelling; changing
        /// only the name here or only the entry there makes the lookup return null.
        /// </summary>
        public static string BushingReplacment {
            get {
                return Keys_SR.GetString(Keys_SR.BushingReplacment);
            }
        }

        public static string BusyDlgReset {
            get {
                return Keys_SR.GetString(Keys_SR.BusyDlgReset);
            }
        }

        public static string Calculate {
            get {
                return Keys_SR.GetString(Keys_SR.Calculate);
            }
        }

        /// <summary>
        /// Only the label text comes from here; no date value is formatted. The culture chosen
        /// affects the wording alone, not any date layout.
        /// </summary>
        public static string CalibrationDate {
            get {
                return Keys_SR.GetString(Keys_SR.CalibrationDate);
            }
        }

        /// <summary>
        /// Cancel and Cancel_button are distinct keys with their own entries, so changing the text
        /// of one leaves the other as it was. The same split exists for OK and OK_button.
        /// </summary>
        public static string Cancel {
            get {
                return Keys_SR.GetString(Keys_SR.Cancel);
            }
        }

        public static string Cancel_button {
            get {
                return Keys_SR.GetString(Keys_SR.Cancel_button);
            }
        }

        public static string CancelTestCheck {
            get {
                return Keys_SR.GetString(Keys_SR.CancelTestCheck);
            }
        }

        /// <summary>
        /// The F2 is part of the key name only. No key binding or handler is set up by this class;
        /// the property just returns whatever text the resource holds.
        /// </summary>
        public static string CancelTestF2 {
            get {
                return Keys_SR.GetString(Keys_SR.CancelTestF2);
            }
        }

        /// <summary>
        /// The capital INI is part of the key. Because key matching is case-sensitive by default, a
        /// resource entry spelled with different casing would not be found and the property would
        /// return null.
        /// </summary>
        public static string CantOpenINI {
            get {
                return Keys_SR.GetString(Keys_SR.CantOpenINI);
            }
        }

        public static string CantOpenSelfTest {
            get {
                return Keys_SR.GetString(Keys_SR.CantOpenSelfTest);
            }
        }

        public static string CenterCursors {
            get {
                return Keys_SR.GetString(Keys_SR.CenterCursors);
            }
        }

        public static string ChangeSettingOptions {
            get {
                return Keys_SR.GetString(Keys_SR.ChangeSettingOptions);
            }
        }

        public static string CheckConnContinueQ {
            get {
                return Keys_SR.GetString(Keys_SR.CheckConnContinueQ);
            }
        }

        public static string CheckConnRestart {
            get {
                return Keys_SR.GetString(Keys_SR.CheckConnRestart);
            }
        }

        public static string CheckRestartIP {
            get {
                return Keys_SR.GetString(Keys_SR.CheckRestartIP);
            }
        }

        public static string ClearTraceOptions {
            get {
                return Keys_SR.GetString(Keys_SR.ClearTraceOptions);
            }
        }

        public static string ClearTraces {
            get {
                return Keys_SR.GetString(Keys_SR.ClearTraces);
            }
        }

        /// <summary>
        /// SR.Close is a string property, not a method, and reading it closes nothing. The same
        /// goes for members such as Exit, Print and Stop, which only return text.
        /// </summary>
        public static string Close {
            get {
                return Keys_SR.GetString(Keys_SR.Close);
            }
        }

        public static string CloseSFRAq {
            get {
                return Keys_SR.GetString(Keys_SR.CloseSFRAq);
            }
        }

        /// <summary>
        /// SR.Color is a string and has no link to any drawing type of that name. Inside SR the
        /// simple name Color binds to this property, so code added to the class that means a color
        /// type has to qualify it.
        /// </summary>
        public static string Color {
            get {
                return Keys_SR.GetString(Keys_SR.Color);
            }
        }

        /// <summary>
        /// Comp and Company are separate keys, as are Manu and Manufacturer, Oper and Operator,
        /// SerNum and SerialNumber, Loc and Location, and SpecId and SpecialId. The short and long
        /// forms can be translated differently, and neither is derived from the other.
        /// </summary>
        public static string Comp {
            get {
                return Keys_SR.GetString(Keys_SR.Comp);
            }
        }

        public static string Company {
            get {
                return Keys_SR.GetString(Keys_SR.Company);
            }
        }

        public static string CompanyId {
            get {
                return Keys_SR.GetString(Keys_SR.CompanyId);
            }
        }

        public static string ConfigureReport {
            get {
                return Keys_SR.GetString(Keys_SR.ConfigureReport);
            }
        }

        public static string ConfirmMove {
            get {
                return Keys_SR.GetString(Keys_SR.ConfirmMove);
            }
        }

        /// <summary>
        /// This key and the connection keys just after it, including the one ending in _IP, are
        /// looked up on their own. The digits belong to the key names and select nothing at run
        /// time.
        /// </summary>
        public static string ConnectedToM5200 {
            get {
                return Keys_SR.GetString(Keys_SR.ConnectedToM5200);
            }
        }

        public static string ConnectionError {
            get {
                return Keys_SR.GetString(Keys_SR.ConnectionError);
            }
        }

        public static string ConnectionMethod {
            get {
                return Keys_SR.GetString(Keys_SR.ConnectionMethod);
            }
        }

        public static string ConnectM5200 {
            get {
                return Keys_SR.GetString(Keys_SR.ConnectM5200);
            }
        }

        public static string ConnectM5200_IP {
            get {
                return Keys_SR.GetString(Keys_SR.ConnectM5200_IP);
            }
        }

        public static string ConnectString {
            get {
                return Keys_SR.GetString(Keys_SR.ConnectString);
            }
        }

        public static string ContactClientService {
            get {
                return Keys_SR.GetString(Keys_SR.ContactClientService);
            }
        }

        public static string ContinueWarnHighFreq {
            get {
                return Keys_SR.GetString(Keys_SR.ContinueWarnHighFreq);
            }
        }

        public static string ContinueWarningCalLimits {
            get {
                return Keys_SR.GetString(Keys_SR.ContinueWarningCalLimits);
            }
        }

        /// <summary>
        /// CopyIpconfig and CopyIpconfigToSystem32 are looked up separately. Only text is returned;
        /// reading either one copies or runs nothing.
        /// </summary>
        public static string CopyIpconfig {
            get {
                return Keys_SR.GetString(Keys_SR.CopyIpconfig);
            }
        }

        public static string CopyIpconfigToSystem32 {
            get {
                return Keys_SR.GetString(Keys_SR.CopyIpconfigToSystem32);
            }
        }

        public static string Copyright {
            get {
                return Keys_SR.GetString(Keys_SR.Copyright);
            }
        }

        public static string CorrCoefs {
            get {
                return Keys_SR.GetString(Keys_SR.CorrCoefs);
            }
        }

        public static string CorrectWithRestoreDefs {
            get {
                return Keys_SR.GetString(Keys_SR.CorrectWithRestoreDefs);
            }
        }

        public static string CorrelLimits {
            get {
                return Keys_SR.GetString(Keys_SR.CorrelLimits);
            }
        }

        public static string CouldNotBeRead {
            get {
                return Keys_SR.GetString(Keys_SR.CouldNotBeRead);
            }
        }

        public static string CreatingNewDirectory {
            get {
                return Keys_SR.GetString(Keys_SR.CreatingNewDirectory);
            }
        }

        public static string Current {
            get {
                return Keys_SR.GetString(Keys_SR.Current);
            }
        }

        /// <summary>
        /// The _ctrl1 ending is ordinary key text and is matched exactly, as is _ctrl2 on the next
        /// property. Nothing beyond returning the string happens here.
        /// </summary>
        public static string Cursor1_ctrl1 {
            get {
                return Keys_SR.GetString(Keys_SR.Cursor1_ctrl1);
            }
        }

        public static string Cursor2_ctrl2 {
            get {
                return Keys_SR.GetString(Keys_SR.Cursor2_ctrl2);
            }
        }

        public static string CursorPos {
            get {
                return Keys_SR.GetString(Keys_SR.CursorPos);
            }
        }

        public static string DamageWarning {
            get {
                return Keys_SR.GetString(Keys_SR.DamageWarning);
            }
        }

        public static string DataAcqTimeOut {
            get {
                return Keys_SR.GetString(Keys_SR.DataAcqTimeOut);
            }
        }

        public static string DataDirectoryNotExist {
            get {
                return Keys_SR.GetString(Keys_SR.DataDirectoryNotExist);
            }
        }

        public static string DataFileNoData {
            get {
                return Keys_SR.GetString(Keys_SR.DataFileNoData);
            }
        }

        public static string DataManager {
            get {
                return Keys_SR.GetString(Keys_SR.DataManager);
            }
        }

        public static string DataManagerError {
            get {
                return Keys_SR.GetString(Keys_SR.DataManagerError);
            }
        }

        public static string DataManagerExit {
            get {
                return Keys_SR.GetString(Keys_SR.DataManagerExit);
            }
        }

        public static string DataManagerLoading {
            get {
                return Keys_SR.GetString(Keys_SR.DataManagerLoading);
            }
        }

        /// <summary>
        /// Returns the text stored under the key, not a path worked out from the file system. No
        /// directory is read, created or checked here.
        /// </summary>
        public static string DataPath {
            get {
                return Keys_SR.GetString(Keys_SR.DataPath);
            }
        }

        /// <summary>
        /// SR.Date is a string and unrelated to DateTime.Date. Within SR the simple name Date binds
        /// to this property, so code added inside the class must qualify any other Date it means.
        /// </summary>
        public static string Date {
            get {
                return Keys_SR.GetString(Keys_SR.Date);
            }
        }

        /// <summary>
        /// The property is named DB but its key is "dB", with a lowercase d. Default lookup is
        /// case-sensitive, so the resource entry must be named dB; an entry named DB would not
        /// match and this would return null.
        /// </summary>
        public static string DB {
            get {
                return Keys_SR.GetString(Keys_SR.DB);
            }
        }

        public static string DefBufSize {
            get {
                return Keys_SR.GetString(Keys_SR.DefBufSize);
            }
        }

        public static string DeletePlots {
            get {
                return Keys_SR.GetString(Keys_SR.DeletePlots);
            }
        }

        public static string DETC {
            get {
                return Keys_SR.GetString(Keys_SR.DETC);
            }
        }

        public static string DETCPosition {
            get {
                return Keys_SR.GetString(Keys_SR.DETCPosition);
            }
        }

        public static string Diff {
            get {
                return Keys_SR.GetString(Keys_SR.Diff);
            }
        }

        /// <summary>
        /// Here the key keeps the lowercase d of dB just as the property name does, unlike the DB
        /// property, whose name and key differ in case. DiffLimitsdB below follows the same
        /// pattern.
        /// </summary>
        public static string DiffdB {
            get {
                return Keys_SR.GetString(Keys_SR.DiffdB);
            }
        }

        public static string DiffLimitsdB {
            get {
                return Keys_SR.GetString(Keys_SR.DiffLimitsdB);
            }
        }

        public static string DirectConnOnly {
            get {
                return Keys_SR.GetString(Keys_SR.DirectConnOnly);
            }
        }

        public static string DisconnectNetworkCable {
            get {
                return Keys_SR.GetString(Keys_SR.DisconnectNetworkCable);
            }
        }

        public static string DiscoveringNotice {
            get {
                return Keys_SR.GetString(Keys_SR.DiscoveringNotice);
            }
        }

        public static string Discovery_label {
            get {
                return Keys_SR.GetString(Keys_SR.Discovery_label);
            }
        }

        /// <summary>
        /// Discovery_Lan and Discovery_USB differ in letter case after the underscore, and both
        /// keys are matched exactly as written. The resource entries must use Lan and USB in the
        /// same casing.
        /// </summary>
        public static string Discovery_Lan {
            get {
                return Keys_SR.GetString(Keys_SR.Discovery_Lan);
            }
        }

        public static string Discovery_USB {
            get {
                return Keys_SR.GetString(Keys_SR.Discovery_USB);
            }
        }

        public static string DiscoveryError {
            get {
                return Keys_SR.GetString(Keys_SR.DiscoveryError);
            }
        }

        public static string DNSNotWorking {
            get {
                return Keys_SR.GetString(Keys_SR.DNSNotWorking);
            }
        }

        /// <summary>
        /// This entry sits out of alphabetical order among its neighbours. Member order has no
        /// effect on lookup, since each property names its own key directly, so moving it changes
        /// nothing at run time.
        /// </summary>
        public static string ObsaroEngineeringCompany {
            get {
                return Keys_SR.GetString(Keys_SR.ObsaroEngineeringCompany);
            }
        }

        public static string Edit {
            get {
                return Keys_SR.GetString(Keys_SR.Edit);
            }
        }

        public static string EditApparatus {
            get {
                return Keys_SR.GetString(Keys_SR.EditApparatus);
            }
        }

        public static string EditEquipment {
            get {
                return Keys_SR.GetString(Keys_SR.EditEquipment);
            }
        }

        public static string EditorsListPath {
            get {
                return Keys_SR.GetString(Keys_SR.EditorsListPath);
            }
        }

        /// <summary>
        /// The keys starting EInstrument and Einstrument differ in the case of the second letter,
        /// and each is matched exactly as written. A resource file that normalised them to one
        /// casing would leave half of these four properties returning null.
        /// </summary>
        public static string EInstrument_LegacyLan {
            get {
                return Keys_SR.GetString(Keys_SR.EInstrument_LegacyLan);
            }
        }

        public static string Einstrument_Port80Lan {
            get {
                return Keys_SR.GetString(Keys_SR.Einstrument_Port80Lan);
            }
        }

        public static string EInstrument_SerialUSB {
            get {
                return Keys_SR.GetString(Keys_SR.EInstrument_SerialUSB);
            }
        }

        public static string Einstrument_Undefined {
            get {
                return Keys_SR.GetString(Keys_SR.Einstrument_Undefined);
            }
        }

        public static string EmptyList {
            get {
                return Keys_SR.GetString(Keys_SR.EmptyList);
            }
        }

        public static string EnterLowHigh {
            get {
                return Keys_SR.GetString(Keys_SR.EnterLowHigh);
            }
        }

        /// <summary>
        /// Error950 through Error953 are four fixed keys. No method builds a key from an error
        /// number, so code holding a number has to pick the property itself.
        /// </summary>
        public static string Error950 {
            get {
                return Keys_SR.GetString(Keys_SR.Error950);
            }
        }

        public static string Error951 {
            get {
                return Keys_SR.GetString(Keys_SR.Error951);
            }
        }

        public static string Error952 {
            get {
                return Keys_SR.GetString(Keys_SR.Error952);
            }
        }

        public static string Error953 {
            get {
                return Keys_SR.GetString(Keys_SR.Error953);
            }
        }

        public static string ErrorFileOpen {
            get {
                return Keys_SR.GetString(Keys_SR.ErrorFileOpen);
            }
        }

        public static string ErrorIPAddressRet {
            get {
                return Keys_SR.GetString(Keys_SR.ErrorIPAddressRet);
            }
        }

        public static string ErrorOccurredAt {
            get {
                return Keys_SR.GetString(Keys_SR.ErrorOccurredAt);
            }
        }

        public static string ErrorReturnedWas {
            get {
                return Keys_SR.GetString(Keys_SR.ErrorReturnedWas);
            }
        }

        public static string ErrorSelfTesting {
            get {
                return Keys_SR.GetString(Keys_SR.ErrorSelfTesting);
            }
        }

        public static string ErrorTabDisplay {
            get {
                return Keys_SR.GetString(Keys_SR.ErrorTabDisplay);
            }
        }

        public static string Exit {
            get {
                return Keys_SR.GetString(Keys_SR.Exit);
            }
        }

        public static string ExpandedRange {
            get {
                return Keys_SR.GetString(Keys_SR.ExpandedRange);
            }
        }

        /// <summary>
        /// Fatal953 and Error953 are different keys. Alert952, a method near the end, differs from
        /// Error952 by taking a value to format; reading Error952 gives unformatted text.
        /// </summary>
        public static string Fatal953 {
            get {
                return Keys_SR.GetString(Keys_SR.Fatal953);
            }
        }

        public static string FatalError {
            get {
                return Keys_SR.GetString(Keys_SR.FatalError);
            }
        }

        public static string FaultOperation {
            get {
                return Keys_SR.GetString(Keys_SR.FaultOperation);
            }
        }

        /// <summary>
        /// Returns text only. Unlike NotImplementedException, reading this property throws nothing
        /// and stops nothing.
        /// </summary>
        public static string FeatureNotImplemented {
            get {
                return Keys_SR.GetString(Keys_SR.FeatureNotImplemented);
            }
        }

        /// <summary>
        /// SR.File is a string, not System.IO.File. Inside SR the simple name File binds to this
        /// property, so code added to the class that needs file operations must write the qualified
        /// System.IO.File.
        /// </summary>
        public static string File {
            get {
                return Keys_SR.GetString(Keys_SR.File);
            }
        }

        public static string FileError {
            get {
                return Keys_SR.GetString(Keys_SR.FileError);
            }
        }

        public static string Filename {
            get {
                return Keys_SR.GetString(Keys_SR.Filename);
            }
        }

        public static string Filtering {
            get {
                return Keys_SR.GetString(Keys_SR.Filtering);
            }
        }

        public static string FindInstrument {
            get {
                return Keys_SR.GetString(Keys_SR.FindInstrument);
            }
        }

        /// <summary>
        /// Folder0NotExistSelect and FolderNotExistSelect are separate keys. Neither is formatted
        /// here. If the text under the first holds a placeholder, the caller has to fill it with
        /// string.Format before showing it, or the braces appear verbatim.
        /// </summary>
        public static string Folder0NotExistSelect {
            get {
                return Keys_SR.GetString(Keys_SR.Folder0NotExistSelect);
            }
        }

        public static string FolderNotExistSelect {
            get {
                return Keys_SR.GetString(Keys_SR.FolderNotExistSelect);
            }
        }

        public static string Freq {
            get {
                return Keys_SR.GetString(Keys_SR.Freq);
            }
        }

        public static string FreqHz {
            get {
                return Keys_SR.GetString(Keys_SR.FreqHz);
            }
        }

        public static string FreqStep {
            get {
                return Keys_SR.GetString(Keys_SR.FreqStep);
            }
        }

        public static string Full {
            get {
                return Keys_SR.GetString(Keys_SR.Full);
            }
        }

        public static string Graph {
            get {
                return Keys_SR.GetString(Keys_SR.Graph);
            }
        }

        public static string GraphBoundsExceeded {
            get {
                return Keys_SR.GetString(Keys_SR.GraphBoundsExceeded);
            }
        }

        public static string Grounded {
            get {
                return Keys_SR.GetString(Keys_SR.Grounded);
            }
        }

        public static string GroundXformer {
            get {
                return Keys_SR.GetString(Keys_SR.GroundXformer);
            }
        }

        public static string HardwareError {
            get {
                return Keys_SR.GetString(Keys_SR.HardwareError);
            }
        }

        public static string Help {
            get {
                return Keys_SR.GetString(Keys_SR.Help);
            }
        }

        public static string HighFreq {
            get {
                return Keys_SR.GetString(Keys_SR.HighFreq);
            }
        }

        /// <summary>
        /// This and HighValGreaterLow return message text only. No bounds are compared anywhere in
        /// this class, so choosing which message applies happens wherever the values are checked.
        /// </summary>
        public static string HighLowBoundsSame {
            get {
                return Keys_SR.GetString(Keys_SR.HighLowBoundsSame);
            }
        }

        public static string HighValGreaterLow {
            get {
                return Keys_SR.GetString(Keys_SR.HighValGreaterLow);
            }
        }

        public static string HighX {
            get {
                return Keys_SR.GetString(Keys_SR.HighX);
            }
        }

        public static string HighY {
            get {
                return Keys_SR.GetString(Keys_SR.HighY);
            }
        }

        /// <summary>
        /// HV, LV, LV1, LV2 and Tertiary are single keys, and the combined names HV_LV1, HV_LV2,
        /// HV_Tertiary and LV_Tertiary have keys of their own. The combined text is not built from
        /// the parts, so each pair needs its own entry.
        /// </summary>
        public static string HV {
            get {
                return Keys_SR.GetString(Keys_SR.HV);
            }
        }

        public static string HV_LV1 {
            get {
                return Keys_SR.GetString(Keys_SR.HV_LV1);
            }
        }

        public static string HV_LV2 {
            get {
                return Keys_SR.GetString(Keys_SR.HV_LV2);
            }
        }

        public static string HV_Tertiary {
            get {
                return Keys_SR.GetString(Keys_SR.HV_Tertiary);
            }
        }

        public static string Ignore_button {
            get {
                return Keys_SR.GetString(Keys_SR.Ignore_button);
            }
        }

        public static string Impedance {
            get {
                return Keys_SR.GetString(Keys_SR.Impedance);
            }
        }

        public static string ImpedanceOhms {
            get {
                return Keys_SR.GetString(Keys_SR.ImpedanceOhms);
            }
        }

        public static string InitialNew {
            get {
                return Keys_SR.GetString(Keys_SR.InitialNew);
            }
        }

        public static string InitialUsed {
            get {
                return Keys_SR.GetString(Keys_SR.InitialUsed);
            }
        }

        /// <summary>
        /// The property name cannot contain a space, but its key, "Input Resistance", does. The
        /// resource entry must be named with that space. This key is a different entry from
        /// InputResistance just below, which has no space.
        /// </summary>
        public static string Input_x0020_Resistance {
            get {
                return Keys_SR.GetString(Keys_SR.Input_x0020_Resistance);
            }
        }

        /// <summary>
        /// Key without a space, distinct from the "Input Resistance" key above. The two entries can
        /// hold different text, and a culture missing one falls back for that key alone.
        /// </summary>
        public static string InputResistance {
            get {
                return Keys_SR.GetString(Keys_SR.InputResistance);
            }
        }

        public static string InstFailIPQuery {
            get {
                return Keys_SR.GetString(Keys_SR.InstFailIPQuery);
            }
        }

        public static string InstFirmwareInfo {
            get {
                return Keys_SR.GetString(Keys_SR.InstFirmwareInfo);
            }
        }

        public static string InstrumentNotConnected {
            get {
                return Keys_SR.GetString(Keys_SR.InstrumentNotConnected);
            }
        }

        public static string InstrumentRenewMessage {
            get {
                return Keys_SR.GetString(Keys_SR.InstrumentRenewMessage);
            }
        }

        public static string InterferenceCancel {
            get {
                return Keys_SR.GetString(Keys_SR.InterferenceCancel);
            }
        }

        /// <summary>
        /// Only a label comes back. No address is resolved, queried or validated by reading it.
        /// </summary>
        public static string IPAddress {
            get {
                return Keys_SR.GetString(Keys_SR.IPAddress);
            }
        }

        public static string IPAuthenticationFailure {
            get {
                return Keys_SR.GetString(Keys_SR.IPAuthenticationFailure);
            }
        }

        public static string IPConfigFailed {
            get {
                return Keys_SR.GetString(Keys_SR.IPConfigFailed);
            }
        }

        public static string IPOKNoConnectTryAlt {
            get {
                return Keys_SR.GetString(Keys_SR.IPOKNoConnectTryAlt);
            }
        }

        public static string IPReleaseRenewError {
            get {
                return Keys_SR.GetString(Keys_SR.IPReleaseRenewError);
            }
        }

        public static string Legend {
            get {
                return Keys_SR.GetString(Keys_SR.Legend);
            }
        }

        public static string LegendText {
            get {
                return Keys_SR.GetString(Keys_SR.LegendText);
            }
        }

        public static string Linear {
            get {
                return Keys_SR.GetString(Keys_SR.Linear);
            }
        }

        public static string LineStyle {
            get {
                return Keys_SR.GetString(Keys_SR.LineStyle);
            }
        }

        public static string Loc {
            get {
                return Keys_SR.GetString(Keys_SR.Loc);
            }
        }

        public static string Location {
            get {
                return Keys_SR.GetString(Keys_SR.Location);
            }
        }

        public static string LocationEditor {
            get {
                return Keys_SR.GetString(Keys_SR.LocationEditor);
            }
        }

        /// <summary>
        /// SR.Log is the text under the key Log. It writes nothing and has no link to logging or to
        /// Math.Log; inside SR the simple name Log binds to this property.
        /// </summary>
        public static string Log {
            get {
                return Keys_SR.GetString(Keys_SR.Log);
            }
        }

        public static string LowFreq {
            get {
                return Keys_SR.GetString(Keys_SR.LowFreq);
            }
        }

        public static string LowX {
            get {
                return Keys_SR.GetString(Keys_SR.LowX);
            }
        }

        public static string LowY {
            get {
                return Keys_SR.GetString(Keys_SR.LowY);
            }
        }

        public static string LTC {
            get {
                return Keys_SR.GetString(Keys_SR.LTC);
            }
        }

        public static string LTCMaintenance {
            get {
                return Keys_SR.GetString(Keys_SR.LTCMaintenance);
            }
        }

        public static string LTCPosition {
            get {
                return Keys_SR.GetString(Keys_SR.LTCPosition);
            }
        }

        public static string LV {
            get {
                return Keys_SR.GetString(Keys_SR.LV);
            }
        }

        public static string LV_Tertiary {
            get {
                return Keys_SR.GetString(Keys_SR.LV_Tertiary);
            }
        }

        public static string LV1 {
            get {
                return Keys_SR.GetString(Keys_SR.LV1);
            }
        }

        public static string LV2 {
            get {
                return Keys_SR.GetString(Keys_SR.LV2);
            }
        }

        public static string M5200DetSel {
            get {
                return Keys_SR.GetString(Keys_SR.M5200DetSel);
            }
        }

        public static string M5300FailConnect {
            get {
                return Keys_SR.GetString(Keys_SR.M5300FailConnect);
            }
        }

        /// <summary>
        /// Mag, MagdB and Magnitude are three keys. Only the name links MagdB to decibels; no unit
        /// conversion happens here.
        /// </summary>
        public static string Mag {
            get {
                return Keys_SR.GetString(Keys_SR.Mag);
            }
        }

        public static string MagdB {
            get {
                return Keys_SR.GetString(Keys_SR.MagdB);
            }
        }

        public static string Magnitude {
            get {
                return Keys_SR.GetString(Keys_SR.Magnitude);
            }
        }

        public static string MakeCursorsVisible {
            get {
                return Keys_SR.GetString(Keys_SR.MakeCursorsVisible);
            }
        }

        public static string Manu {
            get {
                return Keys_SR.GetString(Keys_SR.Manu);
            }
        }

        public static string Manufacturer {
            get {
                return Keys_SR.GetString(Keys_SR.Manufacturer);
            }
        }

        public static string ManufactureYear {
            get {
                return Keys_SR.GetString(Keys_SR.ManufactureYear);
            }
        }

        public static string MaxPlotsClearPlot {
            get {
                return Keys_SR.GetString(Keys_SR.MaxPlotsClearPlot);
            }
        }

        public static string MaxStepsExceded {
            get {
                return Keys_SR.GetString(Keys_SR.MaxStepsExceded);
            }
        }

        public static string MByte {
            get {
                return Keys_SR.GetString(Keys_SR.MByte);
            }
        }

        public static string Measurement {
            get {
                return Keys_SR.GetString(Keys_SR.Measurement);
            }
        }

        public static string MeasurementType {
            get {
                return Keys_SR.GetString(Keys_SR.MeasurementType);
            }
        }

        public static string MemManAdvOptions {
            get {
                return Keys_SR.GetString(Keys_SR.MemManAdvOptions);
            }
        }

        /// <summary>
        /// MVA, MVA1, MVA2, MVA3 and MVAMaximum are separate fixed keys with no indexed accessor.
        /// Mapping a number to the matching property is left to the code that reads them.
        /// </summary>
        public static string MVA {
            get {
                return Keys_SR.GetString(Keys_SR.MVA);
            }
        }

        public static string MVA1 {
            get {
                return Keys_SR.GetString(Keys_SR.MVA1);
            }
        }

        public static string MVA2 {
            get {
                return Keys_SR.GetString(Keys_SR.MVA2);
            }
        }

        public static string MVA3 {
            get {
                return Keys_SR.GetString(Keys_SR.MVA3);
            }
        }

        public static string MVAMaximum {
            get {
                return Keys_SR.GetString(Keys_SR.MVAMaximum);
            }
        }

        /// <summary>
        /// The property name starts with a capital N, but the key is "n200HzTo200kHz" with a
        /// lowercase n. With case-sensitive lookup, the resource entry must start with the
        /// lowercase letter. The next two properties follow the same rule.
        /// </summary>
        public static string N200HzTo200kHz {
            get {
                return Keys_SR.GetString(Keys_SR.N200HzTo200kHz);
            }
        }

        /// <summary>
        /// Key "n20HzTo20kHz", lowercase n, although the property name is capitalised. A resource
        /// entry named with a capital N would not be found.
        /// </summary>
        public static string N20HzTo20kHz {
            get {
                return Keys_SR.GetString(Keys_SR.N20HzTo20kHz);
            }
        }

        /// <summary>
        /// Key "n2kHzTo2MHz". The lowercase k and capital M inside it, as well as the leading
        /// lowercase n, must appear in the resource entry exactly as written.
        /// </summary>
        public static string N2kHzTo2MHz {
            get {
                return Keys_SR.GetString(Keys_SR.N2kHzTo2MHz);
            }
        }

        public static string NetworkConnectWarn {
            get {
                return Keys_SR.GetString(Keys_SR.NetworkConnectWarn);
            }
        }

        public static string NetworkDisconnectWarning {
            get {
                return Keys_SR.GetString(Keys_SR.NetworkDisconnectWarning);
            }
        }

        public static string NewEditorsListPath {
            get {
                return Keys_SR.GetString(Keys_SR.NewEditorsListPath);
            }
        }

        public static string NewRange {
            get {
                return Keys_SR.GetString(Keys_SR.NewRange);
            }
        }

        public static string NewRange_ctrlR {
            get {
                return Keys_SR.GetString(Keys_SR.NewRange_ctrlR);
            }
        }

        public static string NewRangeError {
            get {
                return Keys_SR.GetString(Keys_SR.NewRangeError);
            }
        }

        public static string No_button {
            get {
                return Keys_SR.GetString(Keys_SR.No_button);
            }
        }

        public static string NoBuffer {
            get {
                return Keys_SR.GetString(Keys_SR.NoBuffer);
            }
        }

        public static string NoConnectAcquisitionUnit {
            get {
                return Keys_SR.GetString(Keys_SR.NoConnectAcquisitionUnit);
            }
        }

        public static string NoConnectCheck {
            get {
                return Keys_SR.GetString(Keys_SR.NoConnectCheck);
            }
        }

        public static string NoConnection_Viewer {
            get {
                return Keys_SR.GetString(Keys_SR.NoConnection_Viewer);
            }
        }

        public static string NoEntries {
            get {
                return Keys_SR.GetString(Keys_SR.NoEntries);
            }
        }

        /// <summary>
        /// Returned unformatted like every property. If the text under this key holds numbered
        /// placeholders, the caller's string.Format must supply a value for each. For instance,
        /// text using both {0} and {1} with only one argument throws FormatException.
        /// </summary>
        public static string NoEntriesIn0ListInFile1 {
            get {
                return Keys_SR.GetString(Keys_SR.NoEntriesIn0ListInFile1);
            }
        }

        public static string NoImpedanceGraph {
            get {
                return Keys_SR.GetString(Keys_SR.NoImpedanceGraph);
            }
        }

        public static string NoInstrumentFound {
            get {
                return Keys_SR.GetString(Keys_SR.NoInstrumentFound);
            }
        }

        public static string NoIPDetermined {
            get {
                return Keys_SR.GetString(Keys_SR.NoIPDetermined);
            }
        }

        public static string NoLegend {
            get {
                return Keys_SR.GetString(Keys_SR.NoLegend);
            }
        }

        public static string NoLocationSelected {
            get {
                return Keys_SR.GetString(Keys_SR.NoLocationSelected);
            }
        }

        public static string NoLoginPossible {
            get {
                return Keys_SR.GetString(Keys_SR.NoLoginPossible);
            }
        }

        public static string NoMagGraph {
            get {
                return Keys_SR.GetString(Keys_SR.NoMagGraph);
            }
        }

        /// <summary>
        /// A string property named None with no link to any enum member of that name. Reading it
        /// returns the text under the key None, which is itself null if no culture in the chain has
        /// that key.
        /// </summary>
        public static string None {
            get {
                return Keys_SR.GetString(Keys_SR.None);
            }
        }

        public static string NoPlotsDisplayed {
            get {
                return Keys_SR.GetString(Keys_SR.NoPlotsDisplayed);
            }
        }

        public static string NoSelectionAdvancedSetup {
            get {
                return Keys_SR.GetString(Keys_SR.NoSelectionAdvancedSetup);
            }
        }

        public static string NoSFRA_DataViewMode {
            get {
                return Keys_SR.GetString(Keys_SR.NoSFRA_DataViewMode);
            }
        }

        public static string Notes {
            get {
                return Keys_SR.GetString(Keys_SR.Notes);
            }
        }

        public static string NoTestDataAvailable {
            get {
                return Keys_SR.GetString(Keys_SR.NoTestDataAvailable);
            }
        }

        public static string NoTestEquipmentSelected {
            get {
                return Keys_SR.GetString(Keys_SR.NoTestEquipmentSelected);
            }
        }

        public static string NoTestOrganizationSelected {
            get {
                return Keys_SR.GetString(Keys_SR.NoTestOrganizationSelected);
            }
        }

        public static string NoTestSel {
            get {
                return Keys_SR.GetString(Keys_SR.NoTestSel);
            }
        }

        /// <summary>
        /// NoTestSel and NoTestSelected, like NotSel, are separate keys. Each needs its own entry,
        /// and a culture lacking one falls back for that key alone.
        /// </summary>
        public static string NoTestSelected {
            get {
                return Keys_SR.GetString(Keys_SR.NoTestSelected);
            }
        }

        public static string NoTraces {
            get {
                return Keys_SR.GetString(Keys_SR.NoTraces);
            }
        }

        public static string NoTransformerSelected {
            get {
                return Keys_SR.GetString(Keys_SR.NoTransformerSelected);
            }
        }

        public static string NotSel {
            get {
                return Keys_SR.GetString(Keys_SR.NotSel);
            }
        }

        public static string NotValidDirectory {
            get {
                return Keys_SR.GetString(Keys_SR.NotValidDirectory);
            }
        }

        public static string Ohms {
            get {
                return Keys_SR.GetString(Keys_SR.Ohms);
            }
        }

        public static string Oil {
            get {
                return Keys_SR.GetString(Keys_SR.Oil);
            }
        }

        public static string OilLevel {
            get {
                return Keys_SR.GetString(Keys_SR.OilLevel);
            }
        }

        /// <summary>
        /// OK and OK_button differ by key, so the same culture can give different words for the
        /// two. A change meant for both has to be made in both entries.
        /// </summary>
        public static string OK {
            get {
                return Keys_SR.GetString(Keys_SR.OK);
            }
        }

        public static string OK_button {
            get {
                return Keys_SR.GetString(Keys_SR.OK_button);
            }
        }

        public static string Oper {
            get {
                return Keys_SR.GetString(Keys_SR.Oper);
            }
        }

        public static string Operator {
            get {
                return Keys_SR.GetString(Keys_SR.Operator);
            }
        }

        public static string Options {
            get {
                return Keys_SR.GetString(Keys_SR.Options);
            }
        }

        public static string Page {
            get {
                return Keys_SR.GetString(Keys_SR.Page);
            }
        }

        public static string PageP {
            get {
                return Keys_SR.GetString(Keys_SR.PageP);
            }
        }

        public static string Partial {
            get {
                return Keys_SR.GetString(Keys_SR.Partial);
            }
        }

        public static string Phase {
            get {
                return Keys_SR.GetString(Keys_SR.Phase);
            }
        }

        /// <summary>
        /// PhaseDeg and PhaseDegs differ by one letter and are matched exactly. Each resource entry
        /// must carry the precise name, and one is never substituted for the other.
        /// </summary>
        public static string PhaseDeg {
            get {
                return Keys_SR.GetString(Keys_SR.PhaseDeg);
            }
        }

        public static string PhaseDegs {
            get {
                return Keys_SR.GetString(Keys_SR.PhaseDegs);
            }
        }

        public static string Phases {
            get {
                return Keys_SR.GetString(Keys_SR.Phases);
            }
        }

        public static string PleaseEnterDetails {
            get {
                return Keys_SR.GetString(Keys_SR.PleaseEnterDetails);
            }
        }

        public static string PleaseWait {
            get {
                return Keys_SR.GetString(Keys_SR.PleaseWait);
            }
        }

        public static string PlotPropErr {
            get {
                return Keys_SR.GetString(Keys_SR.PlotPropErr);
            }
        }

        public static string PlotProperty {
            get {
                return Keys_SR.GetString(Keys_SR.PlotProperty);
            }
        }

        public static string PlotRange {
            get {
                return Keys_SR.GetString(Keys_SR.PlotRange);
            }
        }

        public static string PortBlockCheck {
            get {
                return Keys_SR.GetString(Keys_SR.PortBlockCheck);
            }
        }

        /// <summary>
        /// This and the other port messages nearby take no port name. PortMayBeInUse and
        /// InvalidSerialPort near the end are the methods that insert one through string.Format.
        /// </summary>
        public static string PortNotCreated {
            get {
                return Keys_SR.GetString(Keys_SR.PortNotCreated);
            }
        }

        public static string PortNotEnabled {
            get {
                return Keys_SR.GetString(Keys_SR.PortNotEnabled);
            }
        }

        public static string PressYes {
            get {
                return Keys_SR.GetString(Keys_SR.PressYes);
            }
        }

        public static string Print {
            get {
                return Keys_SR.GetString(Keys_SR.Print);
            }
        }

        public static string PrintingError {
            get {
                return Keys_SR.GetString(Keys_SR.PrintingError);
            }
        }

        public static string PrintPreview {
            get {
                return Keys_SR.GetString(Keys_SR.PrintPreview);
            }
        }

        public static string PrintProbMsg {
            get {
                return Keys_SR.GetString(Keys_SR.PrintProbMsg);
            }
        }

        public static string ProblemContactObsaro {
            get {
                return Keys_SR.GetString(Keys_SR.ProblemContactObsaro);
            }
        }

        public static string ProblemDataManager {
            get {
                return Keys_SR.GetString(Keys_SR.ProblemDataManager);
            }
        }

        public static string ProceedWithTestq {
            get {
                return Keys_SR.GetString(Keys_SR.ProceedWithTestq);
            }
        }

        public static string ProgramProtected {
            get {
                return Keys_SR.GetString(Keys_SR.ProgramProtected);
            }
        }

        public static string Purpose {
            get {
                return Keys_SR.GetString(Keys_SR.Purpose);
            }
        }

        public static string Range {
            get {
                return Keys_SR.GetString(Keys_SR.Range);
            }
        }

        /// <summary>
        /// The number is part of the key name only. The returned text is whatever the resource
        /// holds and is not derived from it.
        /// </summary>
        public static string ReadyTryPort23 {
            get {
                return Keys_SR.GetString(Keys_SR.ReadyTryPort23);
            }
        }

        public static string Reason {
            get {
                return Keys_SR.GetString(Keys_SR.Reason);
            }
        }

        public static string RecommendedTests {
            get {
                return Keys_SR.GetString(Keys_SR.RecommendedTests);
            }
        }

        public static string Recommission {
            get {
                return Keys_SR.GetString(Keys_SR.Recommission);
            }
        }

        public static string RecomTests {
            get {
                return Keys_SR.GetString(Keys_SR.RecomTests);
            }
        }

        public static string RecomTestsBlank {
            get {
                return Keys_SR.GetString(Keys_SR.RecomTestsBlank);
            }
        }

        public static string RedBufSize {
            get {
                return Keys_SR.GetString(Keys_SR.RedBufSize);
            }
        }

        public static string RedBufSizeOptions {
            get {
                return Keys_SR.GetString(Keys_SR.RedBufSizeOptions);
            }
        }

        public static string RedLead {
            get {
                return Keys_SR.GetString(Keys_SR.RedLead);
            }
        }

        public static string RedLeadLoc {
            get {
                return Keys_SR.GetString(Keys_SR.RedLeadLoc);
            }
        }

        public static string RedLocation {
            get {
                return Keys_SR.GetString(Keys_SR.RedLocation);
            }
        }

        public static string RemoveNetworkCableReboot {
            get {
                return Keys_SR.GetString(Keys_SR.RemoveNetworkCableReboot);
            }
        }

        public static string RePlot {
            get {
                return Keys_SR.GetString(Keys_SR.RePlot);
            }
        }

        /// <summary>
        /// The Report_ and ReportDesigner_ prefixes group names for readers only. ResourceManager
        /// sees each as a flat key, and no member here looks keys up by prefix.
        /// </summary>
        public static string Report_InstrSN {
            get {
                return Keys_SR.GetString(Keys_SR.Report_InstrSN);
            }
        }

        public static string Report_InstrumentDetails {
            get {
                return Keys_SR.GetString(Keys_SR.Report_InstrumentDetails);
            }
        }

        public static string Report_Nameplates {
            get {
                return Keys_SR.GetString(Keys_SR.Report_Nameplates);
            }
        }

        public static string Report_Notes {
            get {
                return Keys_SR.GetString(Keys_SR.Report_Notes);
            }
        }

        public static string Report_Overlay {
            get {
                return Keys_SR.GetString(Keys_SR.Report_Overlay);
            }
        }

        public static string Report_Summary {
            get {
                return Keys_SR.GetString(Keys_SR.Report_Summary);
            }
        }

        public static string Report_TestedBy {
            get {
                return Keys_SR.GetString(Keys_SR.Report_TestedBy);
            }
        }

        public static string Report_TestItem {
            get {
                return Keys_SR.GetString(Keys_SR.Report_TestItem);
            }
        }

        public static string Report_Transformer {
            get {
                return Keys_SR.GetString(Keys_SR.Report_Transformer);
            }
        }

        public static string Report_TransItem {
            get {
                return Keys_SR.GetString(Keys_SR.Report_TransItem);
            }
        }

        public static string ReportDesigner_Adm {
            get {
                return Keys_SR.GetString(Keys_SR.ReportDesigner_Adm);
            }
        }

        public static string ReportDesigner_Anal {
            get {
                return Keys_SR.GetString(Keys_SR.ReportDesigner_Anal);
            }
        }

        public static string ReportDesigner_AnalTr {
            get {
                return Keys_SR.GetString(Keys_SR.ReportDesigner_AnalTr);
            }
        }

        public static string ReportDesigner_btnPreview {
            get {
                return Keys_SR.GetString(Keys_SR.ReportDesigner_btnPreview);
            }
        }

        public static string ReportDesigner_btnRestore {
            get {
                return Keys_SR.GetString(Keys_SR.ReportDesigner_btnRestore);
            }
        }

        public static string ReportDesigner_btnSave {
            get {
                return Keys_SR.GetString(Keys_SR.ReportDesigner_btnSave);
            }
        }

        public static string ReportDesigner_Imp {
            get {
                return Keys_SR.GetString(Keys_SR.ReportDesigner_Imp);
            }
        }

        public static string ReportDesigner_Mag {
            get {
                return Keys_SR.GetString(Keys_SR.ReportDesigner_Mag);
            }
        }

        public static string ReportDesigner_MagSub {
            get {
                return Keys_SR.GetString(Keys_SR.ReportDesigner_MagSub);
            }
        }

        public static string ReportDesigner_NP {
            get {
                return Keys_SR.GetString(Keys_SR.ReportDesigner_NP);
            }
        }

        public static string ReportDesigner_OP {
            get {
                return Keys_SR.GetString(Keys_SR.ReportDesigner_OP);
            }
        }

        public static string ReportDesigner_Ovr {
            get {
                return Keys_SR.GetString(Keys_SR.ReportDesigner_Ovr);
            }
        }

        public static string ReportDesigner_Path {
            get {
                return Keys_SR.GetString(Keys_SR.ReportDesigner_Path);
            }
        }

        public static string ReportDesigner_Phs {
            get {
                return Keys_SR.GetString(Keys_SR.ReportDesigner_Phs);
            }
        }

        public static string ReportDesigner_Sep {
            get {
                return Keys_SR.GetString(Keys_SR.ReportDesigner_Sep);
            }
        }

        public static string ReportDesigner_title {
            get {
                return Keys_SR.GetString(Keys_SR.ReportDesigner_title);
            }
        }

        public static string RestartMessage {
            get {
                return Keys_SR.GetString(Keys_SR.RestartMessage);
            }
        }

        public static string RestartRetry {
            get {
                return Keys_SR.GetString(Keys_SR.RestartRetry);
            }
        }

        public static string RestoreDefaults {
            get {
                return Keys_SR.GetString(Keys_SR.RestoreDefaults);
            }
        }

        public static string Retest {
            get {
                return Keys_SR.GetString(Keys_SR.Retest);
            }
        }

        public static string Retry_button {
            get {
                return Keys_SR.GetString(Keys_SR.Retry_button);
            }
        }

        public static string RetryAlternateConn {
            get {
                return Keys_SR.GetString(Keys_SR.RetryAlternateConn);
            }
        }

        public static string Routine {
            get {
                return Keys_SR.GetString(Keys_SR.Routine);
            }
        }

        public static string RunTest {
            get {
                return Keys_SR.GetString(Keys_SR.RunTest);
            }
        }

        public static string SaveFolder {
            get {
                return Keys_SR.GetString(Keys_SR.SaveFolder);
            }
        }

        public static string SaveTestResult {
            get {
                return Keys_SR.GetString(Keys_SR.SaveTestResult);
            }
        }

        /// <summary>
        /// This key and the five after it that share its prefix are fetched one by one. A culture
        /// that supplies some of them and not others mixes languages among them through per-key
        /// fallback.
        /// </summary>
        public static string Sel5200BtnContinue {
            get {
                return Keys_SR.GetString(Keys_SR.Sel5200BtnContinue);
            }
        }

        public static string Sel5200BtnQuit {
            get {
                return Keys_SR.GetString(Keys_SR.Sel5200BtnQuit);
            }
        }

        public static string Sel5200BtnSelect {
            get {
                return Keys_SR.GetString(Keys_SR.Sel5200BtnSelect);
            }
        }

        public static string Sel5200BtnViewer {
            get {
                return Keys_SR.GetString(Keys_SR.Sel5200BtnViewer);
            }
        }

        public static string Sel5200NoInstruments {
            get {
                return Keys_SR.GetString(Keys_SR.Sel5200NoInstruments);
            }
        }

        public static string Sel5200Warning {
            get {
                return Keys_SR.GetString(Keys_SR.Sel5200Warning);
            }
        }

        public static string SelApparLoc {
            get {
                return Keys_SR.GetString(Keys_SR.SelApparLoc);
            }
        }

        public static string Select {
            get {
                return Keys_SR.GetString(Keys_SR.Select);
            }
        }

        /// <summary>
        /// Select_Traces and SelectTraces differ only by the underscore and are two keys. The same
        /// is true of Test_Setup and TestSetup.
        /// </summary>
        public static string Select_Traces {
            get {
                return Keys_SR.GetString(Keys_SR.Select_Traces);
            }
        }

        public static string SelectAdvancedTestProtocol {
            get {
                return Keys_SR.GetString(Keys_SR.SelectAdvancedTestProtocol);
            }
        }

        public static string SelectAll {
            get {
                return Keys_SR.GetString(Keys_SR.SelectAll);
            }
        }

        public static string SelectApparatus {
            get {
                return Keys_SR.GetString(Keys_SR.SelectApparatus);
            }
        }

        public static string SelectedApp {
            get {
                return Keys_SR.GetString(Keys_SR.SelectedApp);
            }
        }

        public static string SelectedApparatus {
            get {
                return Keys_SR.GetString(Keys_SR.SelectedApparatus);
            }
        }

        public static string SelectEditorsListFolder {
            get {
                return Keys_SR.GetString(Keys_SR.SelectEditorsListFolder);
            }
        }

        public static string SelectFolderToSaveData {
            get {
                return Keys_SR.GetString(Keys_SR.SelectFolderToSaveData);
            }
        }

        public static string SelectLocation {
            get {
                return Keys_SR.GetString(Keys_SR.SelectLocation);
            }
        }

        public static string SelectM5200 {
            get {
                return Keys_SR.GetString(Keys_SR.SelectM5200);
            }
        }

        public static string SelectTest {
            get {
                return Keys_SR.GetString(Keys_SR.SelectTest);
            }
        }

        public static string SelectTestEquipment {
            get {
                return Keys_SR.GetString(Keys_SR.SelectTestEquipment);
            }
        }

        public static string SelectTestOrganization {
            get {
                return Keys_SR.GetString(Keys_SR.SelectTestOrganization);
            }
        }

        public static string SelectTraces {
            get {
                return Keys_SR.GetString(Keys_SR.SelectTraces);
            }
        }

        public static string SelectTransformer {
            get {
                return Keys_SR.GetString(Keys_SR.SelectTransformer);
            }
        }

        public static string SelectTwoTraces {
            get {
                return Keys_SR.GetString(Keys_SR.SelectTwoTraces);
            }
        }

        public static string SelfTest {
            get {
                return Keys_SR.GetString(Keys_SR.SelfTest);
            }
        }

        public static string SelfTestAlert {
            get {
                return Keys_SR.GetString(Keys_SR.SelfTestAlert);
            }
        }

        public static string SelfTestNoComplete {
            get {
                return Keys_SR.GetString(Keys_SR.SelfTestNoComplete);
            }
        }

        public static string SerialNumber {
            get {
                return Keys_SR.GetString(Keys_SR.SerialNumber);
            }
        }

        public static string SerNum {
            get {
                return Keys_SR.GetString(Keys_SR.SerNum);
            }
        }

        public static string SetPermanent {
            get {
                return Keys_SR.GetString(Keys_SR.SetPermanent);
            }
        }

        public static string Setup {
            get {
                return Keys_SR.GetString(Keys_SR.Setup);
            }
        }

        /// <summary>
        /// The short key SFRA is separate from SFRAClose, SFRAExit and the other names that start
        /// the same way. None of those texts is derived from this one.
        /// </summary>
        public static string SFRA {
            get {
                return Keys_SR.GetString(Keys_SR.SFRA);
            }
        }

        public static string SFRAClose {
            get {
                return Keys_SR.GetString(Keys_SR.SFRAClose);
            }
        }

        public static string SFRAExit {
            get {
                return Keys_SR.GetString(Keys_SR.SFRAExit);
            }
        }

        public static string SFRAImpTestRes {
            get {
                return Keys_SR.GetString(Keys_SR.SFRAImpTestRes);
            }
        }

        /// <summary>
        /// Reading this returns text only. It opens nothing and does not change Culture.
        /// </summary>
        public static string SFRALangDialogShow {
            get {
                return Keys_SR.GetString(Keys_SR.SFRALangDialogShow);
            }
        }

        public static string SFRAM5200 {
            get {
                return Keys_SR.GetString(Keys_SR.SFRAM5200);
            }
        }

        public static string SFRASettings {
            get {
                return Keys_SR.GetString(Keys_SR.SFRASettings);
            }
        }

        public static string SFRATestReport {
            get {
                return Keys_SR.GetString(Keys_SR.SFRATestReport);
            }
        }

        public static string Shorted {
            get {
                return Keys_SR.GetString(Keys_SR.Shorted);
            }
        }

        public static string SpecialId {
            get {
                return Keys_SR.GetString(Keys_SR.SpecialId);
            }
        }

        public static string SpecId {
            get {
                return Keys_SR.GetString(Keys_SR.SpecId);
            }
        }

        public static string Start {
            get {
                return Keys_SR.GetString(Keys_SR.Start);
            }
        }

        public static string StartFreq {
            get {
                return Keys_SR.GetString(Keys_SR.StartFreq);
            }
        }

        public static string StartStopStep {
            get {
                return Keys_SR.GetString(Keys_SR.StartStopStep);
            }
        }

        public static string StartTestF2 {
            get {
                return Keys_SR.GetString(Keys_SR.StartTestF2);
            }
        }

        public static string Step {
            get {
                return Keys_SR.GetString(Keys_SR.Step);
            }
        }

        public static string StepSizePt1Times {
            get {
                return Keys_SR.GetString(Keys_SR.StepSizePt1Times);
            }
        }

        public static string Stop {
            get {
                return Keys_SR.GetString(Keys_SR.Stop);
            }
        }

        public static string StopFreq {
            get {
                return Keys_SR.GetString(Keys_SR.StopFreq);
            }
        }

        public static string Sub_Band {
            get {
                return Keys_SR.GetString(Keys_SR.Sub_Band);
            }
        }

        public static string SweepFrequencyResponseAnalyzer {
            get {
                return Keys_SR.GetString(Keys_SR.SweepFrequencyResponseAnalyzer);
            }
        }

        public static string SwitchOff {
            get {
                return Keys_SR.GetString(Keys_SR.SwitchOff);
            }
        }

        public static string Tabulation {
            get {
                return Keys_SR.GetString(Keys_SR.Tabulation);
            }
        }

        public static string TemplateEditor {
            get {
                return Keys_SR.GetString(Keys_SR.TemplateEditor);
            }
        }

        public static string TemplateFile {
            get {
                return Keys_SR.GetString(Keys_SR.TemplateFile);
            }
        }

        public static string TermsGrounded {
            get {
                return Keys_SR.GetString(Keys_SR.TermsGrounded);
            }
        }

        public static string TermsShorted {
            get {
                return Keys_SR.GetString(Keys_SR.TermsShorted);
            }
        }

        public static string Tertiary {
            get {
                return Keys_SR.GetString(Keys_SR.Tertiary);
            }
        }

        public static string Test {
            get {
                return Keys_SR.GetString(Keys_SR.Test);
            }
        }

        public static string Test_Setup {
            get {
                return Keys_SR.GetString(Keys_SR.Test_Setup);
            }
        }

        public static string TestAbort {
            get {
                return Keys_SR.GetString(Keys_SR.TestAbort);
            }
        }

        public static string TestControl {
            get {
                return Keys_SR.GetString(Keys_SR.TestControl);
            }
        }

        public static string TestDetails {
            get {
                return Keys_SR.GetString(Keys_SR.TestDetails);
            }
        }

        public static string TestEquipEditor {
            get {
                return Keys_SR.GetString(Keys_SR.TestEquipEditor);
            }
        }

        public static string TestEquipment {
            get {
                return Keys_SR.GetString(Keys_SR.TestEquipment);
            }
        }

        public static string TestInit {
            get {
                return Keys_SR.GetString(Keys_SR.TestInit);
            }
        }

        public static string TestOrganization {
            get {
                return Keys_SR.GetString(Keys_SR.TestOrganization);
            }
        }

        public static string TestOrgEditor {
            get {
                return Keys_SR.GetString(Keys_SR.TestOrgEditor);
            }
        }

        public static string TestSelection {
            get {
                return Keys_SR.GetString(Keys_SR.TestSelection);
            }
        }

        public static string TestSettings {
            get {
                return Keys_SR.GetString(Keys_SR.TestSettings);
            }
        }

        public static string TestSetup {
            get {
                return Keys_SR.GetString(Keys_SR.TestSetup);
            }
        }

        public static string TestTemplate {
            get {
                return Keys_SR.GetString(Keys_SR.TestTemplate);
            }
        }

        public static string TestTemplateSelect {
            get {
                return Keys_SR.GetString(Keys_SR.TestTemplateSelect);
            }
        }

        public static string TestTerminated {
            get {
                return Keys_SR.GetString(Keys_SR.TestTerminated);
            }
        }

        public static string TheFile {
            get {
                return Keys_SR.GetString(Keys_SR.TheFile);
            }
        }

        public static string ThenRestartSFRA {
            get {
                return Keys_SR.GetString(Keys_SR.ThenRestartSFRA);
            }
        }

        /// <summary>
        /// Time and Timems are separate keys. No time value is read or formatted by either, so
        /// culture affects only the wording.
        /// </summary>
        public static string Time {
            get {
                return Keys_SR.GetString(Keys_SR.Time);
            }
        }

        public static string Timems {
            get {
                return Keys_SR.GetString(Keys_SR.Timems);
            }
        }

        public static string TooFewDataPoints {
            get {
                return Keys_SR.GetString(Keys_SR.TooFewDataPoints);
            }
        }

        public static string ToolTipLTC {
            get {
                return Keys_SR.GetString(Keys_SR.ToolTipLTC);
            }
        }

        public static string ToolTipLTCTerm {
            get {
                return Keys_SR.GetString(Keys_SR.ToolTipLTCTerm);
            }
        }

        public static string TraceCorrupted {
            get {
                return Keys_SR.GetString(Keys_SR.TraceCorrupted);
            }
        }

        public static string TraceFreqHz {
            get {
                return Keys_SR.GetString(Keys_SR.TraceFreqHz);
            }
        }

        public static string TraceFrequency {
            get {
                return Keys_SR.GetString(Keys_SR.TraceFrequency);
            }
        }

        public static string TraceName {
            get {
                return Keys_SR.GetString(Keys_SR.TraceName);
            }
        }

        public static string TracePointsNoMatch {
            get {
                return Keys_SR.GetString(Keys_SR.TracePointsNoMatch);
            }
        }

        public static string TracePointsNotIdentical {
            get {
                return Keys_SR.GetString(Keys_SR.TracePointsNotIdentical);
            }
        }

        public static string TracesNotOverlap {
            get {
                return Keys_SR.GetString(Keys_SR.TracesNotOverlap);
            }
        }

        public static string Transformer {
            get {
                return Keys_SR.GetString(Keys_SR.Transformer);
            }
        }

        public static string Transformer_Nameplate {
            get {
                return Keys_SR.GetString(Keys_SR.Transformer_Nameplate);
            }
        }

        public static string TransformerDETC {
            get {
                return Keys_SR.GetString(Keys_SR.TransformerDETC);
            }
        }

        public static string TransformerEditor {
            get {
                return Keys_SR.GetString(Keys_SR.TransformerEditor);
            }
        }

        public static string TransformerHV {
            get {
                return Keys_SR.GetString(Keys_SR.TransformerHV);
            }
        }

        public static string TransformerImpedance {
            get {
                return Keys_SR.GetString(Keys_SR.TransformerImpedance);
            }
        }

        public static string TransformerLTC {
            get {
                return Keys_SR.GetString(Keys_SR.TransformerLTC);
            }
        }

        public static string TransformerMVA {
            get {
                return Keys_SR.GetString(Keys_SR.TransformerMVA);
            }
        }

        public static string Trouble {
            get {
                return Keys_SR.GetString(Keys_SR.Trouble);
            }
        }

        public static string TurnOffFirewall {
            get {
                return Keys_SR.GetString(Keys_SR.TurnOffFirewall);
            }
        }

        /// <summary>
        /// SR.Type is a string. Inside SR the simple name Type binds to this property rather than
        /// System.Type, so code added to the class that needs the reflection type must write
        /// System.Type in full.
        /// </summary>
        public static string Type {
            get {
                return Keys_SR.GetString(Keys_SR.Type);
            }
        }

        public static string UnableToFindTestTemplates {
            get {
                return Keys_SR.GetString(Keys_SR.UnableToFindTestTemplates);
            }
        }

        public static string UnableToOpen {
            get {
                return Keys_SR.GetString(Keys_SR.UnableToOpen);
            }
        }

        public static string UnableToOpen_error {
            get {
                return Keys_SR.GetString(Keys_SR.UnableToOpen_error);
            }
        }

        public static string UncheckAdvancedToRunStandardTest {
            get {
                return Keys_SR.GetString(Keys_SR.UncheckAdvancedToRunStandardTest);
            }
        }

        public static string UnplugLAN {
            get {
                return Keys_SR.GetString(Keys_SR.UnplugLAN);
            }
        }

        public static string UnrecovErr {
            get {
                return Keys_SR.GetString(Keys_SR.UnrecovErr);
            }
        }

        public static string UnselectAll {
            get {
                return Keys_SR.GetString(Keys_SR.UnselectAll);
            }
        }

        public static string Unzoom {
            get {
                return Keys_SR.GetString(Keys_SR.Unzoom);
            }
        }

        public static string UseAltConnMethod {
            get {
                return Keys_SR.GetString(Keys_SR.UseAltConnMethod);
            }
        }

        public static string UseLocationEditorInEditMenu {
            get {
                return Keys_SR.GetString(Keys_SR.UseLocationEditorInEditMenu);
            }
        }

        public static string UsePrimaryConn {
            get {
                return Keys_SR.GetString(Keys_SR.UsePrimaryConn);
            }
        }

        public static string UseTestEquipEditor {
            get {
                return Keys_SR.GetString(Keys_SR.UseTestEquipEditor);
            }
        }

        public static string UseTestOrganizeEditor {
            get {
                return Keys_SR.GetString(Keys_SR.UseTestOrganizeEditor);
            }
        }

        public static string UseTransformerEditorToAdd {
            get {
                return Keys_SR.GetString(Keys_SR.UseTransformerEditorToAdd);
            }
        }

        public static string VerifyEditorsPath {
            get {
                return Keys_SR.GetString(Keys_SR.VerifyEditorsPath);
            }
        }

        public static string VersionNoHelp {
            get {
                return Keys_SR.GetString(Keys_SR.VersionNoHelp);
            }
        }

        /// <summary>
        /// Returns the text stored in the resource. No assembly version is read here, so the string
        /// changes only when the resource entry does.
        /// </summary>
        public static string VersionString {
            get {
                return Keys_SR.GetString(Keys_SR.VersionString);
            }
        }

        public static string Volts {
            get {
                return Keys_SR.GetString(Keys_SR.Volts);
            }
        }

        public static string WaitReady {
            get {
                return Keys_SR.GetString(Keys_SR.WaitReady);
            }
        }

        public static string WarningNonStandardTest {
            get {
                return Keys_SR.GetString(Keys_SR.WarningNonStandardTest);
            }
        }

        public static string Warranty {
            get {
                return Keys_SR.GetString(Keys_SR.Warranty);
            }
        }

        public static string Waveform {
            get {
                return Keys_SR.GetString(Keys_SR.Waveform);
            }
        }

        public static string Width {
            get {
                return Keys_SR.GetString(Keys_SR.Width);
            }
        }

        public static string Windings {
            get {
                return Keys_SR.GetString(Keys_SR.Windings);
            }
        }

        public static string Year {
            get {
                return Keys_SR.GetString(Keys_SR.Year);
            }
        }

        public static string Yes_button {
            get {
                return Keys_SR.GetString(Keys_SR.Yes_button);
            }
        }

        /// <summary>
        /// Last of the plain properties. The members from here on take arguments and format the
        /// looked-up text, which adds failure cases that the properties do not have.
        /// </summary>
        public static string Zoom {
            get {
                return Keys_SR.GetString(Keys_SR.Zoom);
            }
        }
        
        /// <summary>
        /// Boxes the float into a one-element array and formats the text under Alert952 with it.
        /// The number is rendered with the thread's CurrentCulture, not with Culture. For example,
        /// if the text holds {0}, Alert952(2.5f) on a de-DE thread gives 2,5 even when Culture is
        /// en-US, because Culture only picks the text.
        /// </summary>
        public static string Alert952(float f) {
            return Keys_SR.GetString(Keys_SR.Alert952, new object[] { f });
        }
        
        /// <summary>
        /// Fills the FileNotFound text with one string. A null s is allowed: string.Format renders
        /// a null argument as an empty string, so the message simply lacks the name.
        /// </summary>
        public static string FileNotFound(string s) {
            return Keys_SR.GetString(Keys_SR.FileNotFound, new object[] { s });
        }
        
        /// <summary>
        /// Passes s and s1 in that order, so they fill {0} and {1} respectively. A translation may
        /// reorder the placeholders to suit its grammar without any change here, as long as it uses
        /// no index above 1.
        /// </summary>
        public static string InstrumentSelectionDetail(string s, string s1) {
            return Keys_SR.GetString(Keys_SR.InstrumentSelectionDetail, new object[] { s, s1 });
        }
        
        /// <summary>
        /// Formats the InvalidSerialPort text with port. If the resource text uses a placeholder
        /// index higher than 0, string.Format throws FormatException, because only one argument is
        /// supplied.
        /// </summary>
        public static string InvalidSerialPort(string port) {
            return Keys_SR.GetString(Keys_SR.InvalidSerialPort, new object[] { port });
        }
        
        /// <summary>
        /// Same shape as InvalidSerialPort: one string argument and one key of its own. The two
        /// messages can word the port differently, and each must keep its placeholder within index
        /// 0.
        /// </summary>
        public static string PortMayBeInUse(string s) {
            return Keys_SR.GetString(Keys_SR.PortMayBeInUse, new object[] { s });
        }
        
        /// <summary>
        /// Takes object parameters, so callers may pass numbers, strings or null; each is formatted
        /// with the thread's CurrentCulture. n, of, freq and mag map to {0} through {3} in that
        /// order. A translation may leave one out, but an index of 4 or more throws
        /// FormatException.
        /// </summary>
        public static string SinglePointTestResultStatus(object n, object of, object freq, object mag) {
            return Keys_SR.GetString(Keys_SR.SinglePointTestResultStatus, new object[] { n, of, freq, mag });
        }
        
        /// <summary>
        /// Holds one const string per resource key, plus the shared culture and the lookup helpers.
        /// Being internal, it can be reached from anywhere in this assembly, so code there may call
        /// Keys_SR.GetString directly with any key and skip the typed members of SR.
        /// </summary>
        internal class Keys_SR {
            
            /// <summary>
            /// Each value is the name looked up in the resource set. Apart from the entries noted
            /// on the SR properties, it matches its constant's name, so a mismatch is easy to spot.
            /// Renaming a constant is harmless; changing its value points the property at a
            /// different entry.
            /// </summary>
            public const string Abort_button = "Abort_button";
            
            public const string About = "About";
            
            public const string Absent = "Absent";
            
            public const string Acceptance = "Acceptance";
            
            public const string AcqDataBufSize = "AcqDataBufSize";
            
            public const string Acquire = "Acquire";
            
            public const string Acquisition = "Acquisition";
            
            public const string AcquisitionError = "AcquisitionError";
            
            public const string Add0Using0Editor = "Add0Using0Editor";
            
            public const string AddEntryTryAgain = "AddEntryTryAgain";
            
            public const string Admittance = "Admittance";
            
            public const string AdmittanceMhos = "AdmittanceMhos";
            
            public const string AdvancedSetupMsg = "AdvancedSetupMsg";
            
            public const string AdvancedTestProtocol = "AdvancedTestProtocol";
            
            public const string AdvSetup = "AdvSetup";
            
            /// <summary>
            /// Used by the Alert952 method, not by a property. Its text always goes through
            /// string.Format, so any literal brace in that resource entry must be doubled.
            /// </summary>
            public const string Alert952 = "Alert952";
            
            public const string AllRightsReserved = "AllRightsReserved";
            
            public const string Analysis = "Analysis";
            
            public const string AnalysisFailure = "AnalysisFailure";
            
            public const string AnalysisUnsuc = "AnalysisUnsuc";
            
            public const string Appar_SelTemplate = "Appar_SelTemplate";
            
            public const string Appar_TemplFile = "Appar_TemplFile";
            
            public const string Apparatus = "Apparatus";
            
            public const string ApparatusAndTest = "ApparatusAndTest";
            
            public const string ApparatusLocation = "ApparatusLocation";
            
            public const string ApparatusSelection = "ApparatusSelection";
            
            public const string BadDataException = "BadDataException";
            
            /// <summary>
            /// Being const, these values are compile-time constants. The compiler copies the
            /// literal into each use, and they may appear in switch labels or attribute arguments,
            /// where a static readonly field could not.
            /// </summary>
            public const string Band1 = "Band1";
            
            public const string Band2 = "Band2";
            
            public const string Band3 = "Band3";
            
            public const string Band4 = "Band4";
            
            public const string Band5 = "Band5";
            
            public const string BayId = "BayId";
            
            public const string BlackLead = "BlackLead";
            
            public const string BlackLeadLoc = "BlackLeadLoc";
            
            public const string BlackLocation = "BlackLocation";
            
            public const string BreakerMaintenance = "BreakerMaintenance";
            
            public const string BushingReplacment = "BushingReplacment";
            
            public const string BusyDlgReset = "BusyDlgReset";
            
            public const string Calculate = "Calculate";
            
            public const string CalibrationDate = "CalibrationDate";
            
            public const string Cancel = "Cancel";
            
            public const string Cancel_button = "Cancel_button";
            
            public const string CancelTestCheck = "CancelTestCheck";
            
            public const string CancelTestF2 = "CancelTestF2";
            
            public const string CantOpenINI = "CantOpenINI";
            
            public const string CantOpenSelfTest = "CantOpenSelfTest";
            
            public const string CenterCursors = "CenterCursors";
            
            public const string ChangeSettingOptions = "ChangeSettingOptions";
            
            public const string CheckConnContinueQ = "CheckConnContinueQ";
            
            public const string CheckConnRestart = "CheckConnRestart";
            
            public const string CheckRestartIP = "CheckRestartIP";
            
            public const string ClearTraceOptions = "ClearTraceOptions";
            
            public const string ClearTraces = "ClearTraces";
            
            public const string Close = "Close";
            
            public const string CloseSFRAq = "CloseSFRAq";
            
            public const string Color = "Color";
            
            public const string Comp = "Comp";
            
            public const string Company = "Company";
            
            public const string CompanyId = "CompanyId";
            
            public const string ConfigureReport = "ConfigureReport";
            
            public const string ConfirmMove = "ConfirmMove";
            
            public const string ConnectedToM5200 = "ConnectedToM5200";
            
            public const string ConnectionError = "ConnectionError";
            
            public const string ConnectionMethod = "ConnectionMethod";
            
            public const string ConnectM5200 = "ConnectM5200";
            
            public const string ConnectM5200_IP = "ConnectM5200_IP";
            
            public const string ConnectString = "ConnectString";
            
            public const string ContactClientService = "ContactClientService";
            
            public const string ContinueWarnHighFreq = "ContinueWarnHighFreq";
            
            public const string ContinueWarningCalLimits = "ContinueWarningCalLimits";
            
            public const string CopyIpconfig = "CopyIpconfig";
            
            public const string CopyIpconfigToSystem32 = "CopyIpconfigToSystem32";
            
            public const string Copyright = "Copyright";
            
            public const string CorrCoefs = "CorrCoefs";
            
            public const string CorrectWithRestoreDefs = "CorrectWithRestoreDefs";
            
            public const string CorrelLimits = "CorrelLimits";
            
            public const string CouldNotBeRead = "CouldNotBeRead";
            
            public const string CreatingNewDirectory = "CreatingNewDirectory";
            
            public const string Current = "Current";
            
            public const string Cursor1_ctrl1 = "Cursor1_ctrl1";
            
            public const string Cursor2_ctrl2 = "Cursor2_ctrl2";
            
            public const string CursorPos = "CursorPos";
            
            public const string DamageWarning = "DamageWarning";
            
            public const string DataAcqTimeOut = "DataAcqTimeOut";
            
            public const string DataDirectoryNotExist = "DataDirectoryNotExist";
            
            public const string DataFileNoData = "DataFileNoData";
            
            public const string DataManager = "DataManager";
            
            public const string DataManagerError = "DataManagerError";
            
            public const string DataManagerExit = "DataManagerExit";
            
            public const string DataManagerLoading = "DataManagerLoading";
            
            public const string DataPath = "DataPath";
            
            public const string Date = "Date";
            
            /// <summary>
            /// Value "dB" with a lowercase d, while the constant is named DB. The SR.DB property
            /// passes this value, so the resource entry must use the lowercase spelling.
            /// </summary>
            public const string DB = "dB";
            
            public const string DefBufSize = "DefBufSize";
            
            public const string DeletePlots = "DeletePlots";
            
            public const string DETC = "DETC";
            
            public const string DETCPosition = "DETCPosition";
            
            public const string Diff = "Diff";
            
            public const string DiffdB = "DiffdB";
            
            public const string DiffLimitsdB = "DiffLimitsdB";
            
            public const string DirectConnOnly = "DirectConnOnly";
            
            public const string DisconnectNetworkCable = "DisconnectNetworkCable";
            
            public const string DiscoveringNotice = "DiscoveringNotice";
            
            public const string Discovery_label = "Discovery_label";
            
            public const string Discovery_Lan = "Discovery_Lan";
            
            public const string Discovery_USB = "Discovery_USB";
            
            public const string DiscoveryError = "DiscoveryError";
            
            public const string DNSNotWorking = "DNSNotWorking";
            
            /// <summary>
            /// Member names in a class must be unique, but nothing stops two constants from holding
            /// the same value. A copied line with an unchanged value would send two properties to
            /// one entry, so each new value has to be checked by eye.
            /// </summary>
            public const string ObsaroEngineeringCompany = "ObsaroEngineeringCompany";
            
            public const string Edit = "Edit";
            
            public const string EditApparatus = "EditApparatus";
            
            public const string EditEquipment = "EditEquipment";
            
            public const string EditorsListPath = "EditorsListPath";
            
            public const string EInstrument_LegacyLan = "EInstrument_LegacyLan";
            
            public const string Einstrument_Port80Lan = "Einstrument_Port80Lan";
            
            public const string EInstrument_SerialUSB = "EInstrument_SerialUSB";
            
            public const string Einstrument_Undefined = "Einstrument_Undefined";
            
            public const string EmptyList = "EmptyList";
            
            public const string EnterLowHigh = "EnterLowHigh";
            
            public const string Error950 = "Error950";
            
            public const string Error951 = "Error951";
            
            public const string Error952 = "Error952";
            
            public const string Error953 = "Error953";
            
            public const string ErrorFileOpen = "ErrorFileOpen";
            
            public const string ErrorIPAddressRet = "ErrorIPAddressRet";
            
            public const string ErrorOccurredAt = "ErrorOccurredAt";
            
            public const string ErrorReturnedWas = "ErrorReturnedWas";
            
            public const string ErrorSelfTesting = "ErrorSelfTesting";
            
            public const string ErrorTabDisplay = "ErrorTabDisplay";
            
            public const string Exit = "Exit";
            
            public const string ExpandedRange = "ExpandedRange";
            
            public const string Fatal953 = "Fatal953";
            
            public const string FatalError = "FatalError";
            
            public const string FaultOperation = "FaultOperation";
            
            public const string FeatureNotImplemented = "FeatureNotImplemented";
            
            public const string File = "File";
            
            public const string FileError = "FileError";
            
            public const string Filename = "Filename";
            
            /// <summary>
            /// Used only by the FileNotFound method, which formats the text with one argument. The
            /// entry must keep its placeholders within index 0 or the call throws.
            /// </summary>
            public const string FileNotFound = "FileNotFound";
            
            public const string Filtering = "Filtering";
            
            public const string FindInstrument = "FindInstrument";
            
            public const string Folder0NotExistSelect = "Folder0NotExistSelect";
            
            public const string FolderNotExistSelect = "FolderNotExistSelect";
            
            public const string Freq = "Freq";
            
            public const string FreqHz = "FreqHz";
            
            public const string FreqStep = "FreqStep";
            
            public const string Full = "Full";
            
            public const string Graph = "Graph";
            
            public const string GraphBoundsExceeded = "GraphBoundsExceeded";
            
            public const string Grounded = "Grounded";
            
            public const string GroundXformer = "GroundXformer";
            
            public const string HardwareError = "HardwareError";
            
            public const string Help = "Help";
            
            public const string HighFreq = "HighFreq";
            
            public const string HighLowBoundsSame = "HighLowBoundsSame";
            
            public const string HighValGreaterLow = "HighValGreaterLow";
            
            public const string HighX = "HighX";
            
            public const string HighY = "HighY";
            
            public const string HV = "HV";
            
            public const string HV_LV1 = "HV_LV1";
            
            public const string HV_LV2 = "HV_LV2";
            
            public const string HV_Tertiary = "HV_Tertiary";
            
            public const string Ignore_button = "Ignore_button";
            
            public const string Impedance = "Impedance";
            
            public const string ImpedanceOhms = "ImpedanceOhms";
            
            public const string InitialNew = "InitialNew";
            
            public const string InitialUsed = "InitialUsed";
            
            /// <summary>
            /// The value contains a space, which the constant's name cannot. The resource entry
            /// must be named "Input Resistance" with that space, and it stays separate from
            /// InputResistance.
            /// </summary>
            public const string Input_x0020_Resistance = "Input Resistance";
            
            public const string InputResistance = "InputResistance";
            
            public const string InstFailIPQuery = "InstFailIPQuery";
            
            public const string InstFirmwareInfo = "InstFirmwareInfo";
            
            public const string InstrumentNotConnected = "InstrumentNotConnected";
            
            public const string InstrumentRenewMessage = "InstrumentRenewMessage";
            
            /// <summary>
            /// Used by InstrumentSelectionDetail with two arguments, so the text under this key may
            /// use {0} and {1} but nothing higher.
            /// </summary>
            public const string InstrumentSelectionDetail = "InstrumentSelectionDetail";
            
            public const string InterferenceCancel = "InterferenceCancel";
            
            /// <summary>
            /// Used by InvalidSerialPort with a single argument. As with every formatted key, a
            /// lone brace in the resource text makes string.Format throw FormatException.
            /// </summary>
            public const string InvalidSerialPort = "InvalidSerialPort";
            
            public const string IPAddress = "IPAddress";
            
            public const string IPAuthenticationFailure = "IPAuthenticationFailure";
            
            public const string IPConfigFailed = "IPConfigFailed";
            
            public const string IPOKNoConnectTryAlt = "IPOKNoConnectTryAlt";
            
            public const string IPReleaseRenewError = "IPReleaseRenewError";
            
            public const string Legend = "Legend";
            
            public const string LegendText = "LegendText";
            
            public const string Linear = "Linear";
            
            public const string LineStyle = "LineStyle";
            
            public const string Loc = "Loc";
            
            public const string Location = "Location";
            
            public const string LocationEditor = "LocationEditor";
            
            public const string Log = "Log";
            
            public const string LowFreq = "LowFreq";
            
            public const string LowX = "LowX";
            
            public const string LowY = "LowY";
            
            public const string LTC = "LTC";
            
            public const string LTCMaintenance = "LTCMaintenance";
            
            public const string LTCPosition = "LTCPosition";
            
            public const string LV = "LV";
            
            public const string LV_Tertiary = "LV_Tertiary";
            
            public const string LV1 = "LV1";
            
            public const string LV2 = "LV2";
            
            public const string M5200DetSel = "M5200DetSel";
            
            public const string M5300FailConnect = "M5300FailConnect";
            
            public const string Mag = "Mag";
            
            public const string MagdB = "MagdB";
            
            public const string Magnitude = "Magnitude";
            
            public const string MakeCursorsVisible = "MakeCursorsVisible";
            
            public const string Manu = "Manu";
            
            public const string Manufacturer = "Manufacturer";
            
            public const string ManufactureYear = "ManufactureYear";
            
            public const string MaxPlotsClearPlot = "MaxPlotsClearPlot";
            
            public const string MaxStepsExceded = "MaxStepsExceded";
            
            public const string MByte = "MByte";
            
            public const string Measurement = "Measurement";
            
            public const string MeasurementType = "MeasurementType";
            
            public const string MemManAdvOptions = "MemManAdvOptions";
            
            public const string MVA = "MVA";
            
            public const string MVA1 = "MVA1";
            
            public const string MVA2 = "MVA2";
            
            public const string MVA3 = "MVA3";
            
            public const string MVAMaximum = "MVAMaximum";
            
            /// <summary>
            /// Lowercase n at the start of the value, unlike the constant's name. These three
            /// n-keys must be spelled the same way in every language resource, because matching is
            /// case-sensitive.
            /// </summary>
            public const string N200HzTo200kHz = "n200HzTo200kHz";
            
            public const string N20HzTo20kHz = "n20HzTo20kHz";
            
            public const string N2kHzTo2MHz = "n2kHzTo2MHz";
            
            public const string NetworkConnectWarn = "NetworkConnectWarn";
            
            public const string NetworkDisconnectWarning = "NetworkDisconnectWarning";
            
            public const string NewEditorsListPath = "NewEditorsListPath";
            
            public const string NewRange = "NewRange";
            
            public const string NewRange_ctrlR = "NewRange_ctrlR";
            
            public const string NewRangeError = "NewRangeError";
            
            public const string No_button = "No_button";
            
            public const string NoBuffer = "NoBuffer";
            
            public const string NoConnectAcquisitionUnit = "NoConnectAcquisitionUnit";
            
            public const string NoConnectCheck = "NoConnectCheck";
            
            public const string NoConnection_Viewer = "NoConnection_Viewer";
            
            public const string NoEntries = "NoEntries";
            
            public const string NoEntriesIn0ListInFile1 = "NoEntriesIn0ListInFile1";
            
            public const string NoImpedanceGraph = "NoImpedanceGraph";
            
            public const string NoInstrumentFound = "NoInstrumentFound";
            
            public const string NoIPDetermined = "NoIPDetermined";
            
            public const string NoLegend = "NoLegend";
            
            public const string NoLocationSelected = "NoLocationSelected";
            
            public const string NoLoginPossible = "NoLoginPossible";
            
            public const string NoMagGraph = "NoMagGraph";
            
            public const string None = "None";
            
            public const string NoPlotsDisplayed = "NoPlotsDisplayed";
            
            public const string NoSelectionAdvancedSetup = "NoSelectionAdvancedSetup";
            
            public const string NoSFRA_DataViewMode = "NoSFRA_DataViewMode";
            
            public const string Notes = "Notes";
            
            public const string NoTestDataAvailable = "NoTestDataAvailable";
            
            public const string NoTestEquipmentSelected = "NoTestEquipmentSelected";
            
            public const string NoTestOrganizationSelected = "NoTestOrganizationSelected";
            
            public const string NoTestSel = "NoTestSel";
            
            public const string NoTestSelected = "NoTestSelected";
            
            public const string NoTraces = "NoTraces";
            
            public const string NoTransformerSelected = "NoTransformerSelected";
            
            public const string NotSel = "NotSel";
            
            public const string NotValidDirectory = "NotValidDirectory";
            
            public const string Ohms = "Ohms";
            
            public const string Oil = "Oil";
            
            public const string OilLevel = "OilLevel";
            
            public const string OK = "OK";
            
            public const string OK_button = "OK_button";
            
            public const string Oper = "Oper";
            
            public const string Operator = "Operator";
            
            public const string Options = "Options";
            
            public const string Page = "Page";
            
            public const string PageP = "PageP";
            
            public const string Partial = "Partial";
            
            public const string Phase = "Phase";
            
            public const string PhaseDeg = "PhaseDeg";
            
            public const string PhaseDegs = "PhaseDegs";
            
            public const string Phases = "Phases";
            
            public const string PleaseEnterDetails = "PleaseEnterDetails";
            
            public const string PleaseWait = "PleaseWait";
            
            public const string PlotPropErr = "PlotPropErr";
            
            public const string PlotProperty = "PlotProperty";
            
            public const string PlotRange = "PlotRange";
            
            public const string PortBlockCheck = "PortBlockCheck";
            
            /// <summary>
            /// Used by the PortMayBeInUse method. Like the other formatted keys, it has no matching
            /// property, so reading it unformatted means calling Keys_SR.GetString with this
            /// constant directly.
            /// </summary>
            public const string PortMayBeInUse = "PortMayBeInUse";
            
            public const string PortNotCreated = "PortNotCreated";
            
            public const string PortNotEnabled = "PortNotEnabled";
            
            public const string PressYes = "PressYes";
            
            public const string Print = "Print";
            
            public const string PrintingError = "PrintingError";
            
            public const string PrintPreview = "PrintPreview";
            
            public const string PrintProbMsg = "PrintProbMsg";
            
            public const string ProblemContactObsaro = "ProblemContactObsaro";
            
            public const string ProblemDataManager = "ProblemDataManager";
            
            public const string ProceedWithTestq = "ProceedWithTestq";
            
            public const string ProgramProtected = "ProgramProtected";
            
            public const string Purpose = "Purpose";
            
            public const string Range = "Range";
            
            public const string ReadyTryPort23 = "ReadyTryPort23";
            
            public const string Reason = "Reason";
            
            public const string RecommendedTests = "RecommendedTests";
            
            public const string Recommission = "Recommission";
            
            public const string RecomTests = "RecomTests";
            
            public const string RecomTestsBlank = "RecomTestsBlank";
            
            public const string RedBufSize = "RedBufSize";
            
            public const string RedBufSizeOptions = "RedBufSizeOptions";
            
            public const string RedLead = "RedLead";
            
            public const string RedLeadLoc = "RedLeadLoc";
            
            public const string RedLocation = "RedLocation";
            
            public const string RemoveNetworkCableReboot = "RemoveNetworkCableReboot";
            
            public const string RePlot = "RePlot";
            
            public const string Report_InstrSN = "Report_InstrSN";
            
            public const string Report_InstrumentDetails = "Report_InstrumentDetails";
            
            public const string Report_Nameplates = "Report_Nameplates";
            
            public const string Report_Notes = "Report_Notes";
            
            public const string Report_Overlay = "Report_Overlay";
            
            public const string Report_Summary = "Report_Summary";
            
            public const string Report_TestedBy = "Report_TestedBy";
            
            public const string Report_TestItem = "Report_TestItem";
            
            public const string Report_Transformer = "Report_Transformer";
            
            public const string Report_TransItem = "Report_TransItem";
            
            public const string ReportDesigner_Adm = "ReportDesigner_Adm";
            
            public const string ReportDesigner_Anal = "ReportDesigner_Anal";
            
            public const string ReportDesigner_AnalTr = "ReportDesigner_AnalTr";
            
            public const string ReportDesigner_btnPreview = "ReportDesigner_btnPreview";
            
            public const string ReportDesigner_btnRestore = "ReportDesigner_btnRestore";
            
            public const string ReportDesigner_btnSave = "ReportDesigner_btnSave";
            
            public const string ReportDesigner_Imp = "ReportDesigner_Imp";
            
            public const string ReportDesigner_Mag = "ReportDesigner_Mag";
            
            public const string ReportDesigner_MagSub = "ReportDesigner_MagSub";
            
            public const string ReportDesigner_NP = "ReportDesigner_NP";
            
            public const string ReportDesigner_OP = "ReportDesigner_OP";
            
            public const string ReportDesigner_Ovr = "ReportDesigner_Ovr";
            
            public const string ReportDesigner_Path = "ReportDesigner_Path";
            
            public const string ReportDesigner_Phs = "ReportDesigner_Phs";
            
            public const string ReportDesigner_Sep = "ReportDesigner_Sep";
            
            public const string ReportDesigner_title = "ReportDesigner_title";
            
            public const string RestartMessage = "RestartMessage";
            
            public const string RestartRetry = "RestartRetry";
            
            public const string RestoreDefaults = "RestoreDefaults";
            
            public const string Retest = "Retest";
            
            public const string Retry_button = "Retry_button";
            
            public const string RetryAlternateConn = "RetryAlternateConn";
            
            public const string Routine = "Routine";
            
            public const string RunTest = "RunTest";
            
            public const string SaveFolder = "SaveFolder";
            
            public const string SaveTestResult = "SaveTestResult";
            
            public const string Sel5200BtnContinue = "Sel5200BtnContinue";
            
            public const string Sel5200BtnQuit = "Sel5200BtnQuit";
            
            public const string Sel5200BtnSelect = "Sel5200BtnSelect";
            
            public const string Sel5200BtnViewer = "Sel5200BtnViewer";
            
            public const string Sel5200NoInstruments = "Sel5200NoInstruments";
            
            public const string Sel5200Warning = "Sel5200Warning";
            
            public const string SelApparLoc = "SelApparLoc";
            
            public const string Select = "Select";
            
            public const string Select_Traces = "Select_Traces";
            
            public const string SelectAdvancedTestProtocol = "SelectAdvancedTestProtocol";
            
            public const string SelectAll = "SelectAll";
            
            public const string SelectApparatus = "SelectApparatus";
            
            public const string SelectedApp = "SelectedApp";
            
            public const string SelectedApparatus = "SelectedApparatus";
            
            public const string SelectEditorsListFolder = "SelectEditorsListFolder";
            
            public const string SelectFolderToSaveData = "SelectFolderToSaveData";
            
            public const string SelectLocation = "SelectLocation";
            
            public const string SelectM5200 = "SelectM5200";
            
            public const string SelectTest = "SelectTest";
            
            public const string SelectTestEquipment = "SelectTestEquipment";
            
            public const string SelectTestOrganization = "SelectTestOrganization";
            
            public const string SelectTraces = "SelectTraces";
            
            public const string SelectTransformer = "SelectTransformer";
            
            public const string SelectTwoTraces = "SelectTwoTraces";
            
            public const string SelfTest = "SelfTest";
            
            public const string SelfTestAlert = "SelfTestAlert";
            
            public const string SelfTestNoComplete = "SelfTestNoComplete";
            
            public const string SerialNumber = "SerialNumber";
            
            public const string SerNum = "SerNum";
            
            public const string SetPermanent = "SetPermanent";
            
            public const string Setup = "Setup";
            
            public const string SFRA = "SFRA";
            
            public const string SFRAClose = "SFRAClose";
            
            public const string SFRAExit = "SFRAExit";
            
            public const string SFRAImpTestRes = "SFRAImpTestRes";
            
            public const string SFRALangDialogShow = "SFRALangDialogShow";
            
            public const string SFRAM5200 = "SFRAM5200";
            
            public const string SFRASettings = "SFRASettings";
            
            public const string SFRATestReport = "SFRATestReport";
            
            public const string Shorted = "Shorted";
            
            /// <summary>
            /// Used by SinglePointTestResultStatus with four arguments. The text under this key may
            /// use {0} to {3}, in any order a translation needs.
            /// </summary>
            public const string SinglePointTestResultStatus = "SinglePointTestResultStatus";
            
            public const string SpecialId = "SpecialId";
            
            public const string SpecId = "SpecId";
            
            public const string Start = "Start";
            
            public const string StartFreq = "StartFreq";
            
            public const string StartStopStep = "StartStopStep";
            
            public const string StartTestF2 = "StartTestF2";
            
            public const string Step = "Step";
            
            public const string StepSizePt1Times = "StepSizePt1Times";
            
            public const string Stop = "Stop";
            
            public const string StopFreq = "StopFreq";
            
            public const string Sub_Band = "Sub_Band";
            
            public const string SweepFrequencyResponseAnalyzer = "SweepFrequencyResponseAnalyzer";
            
            public const string SwitchOff = "SwitchOff";
            
            public const string Tabulation = "Tabulation";
            
            public const string TemplateEditor = "TemplateEditor";
            
            public const string TemplateFile = "TemplateFile";
            
            public const string TermsGrounded = "TermsGrounded";
            
            public const string TermsShorted = "TermsShorted";
            
            public const string Tertiary = "Tertiary";
            
            public const string Test = "Test";
            
            public const string Test_Setup = "Test_Setup";
            
            public const string TestAbort = "TestAbort";
            
            public const string TestControl = "TestControl";
            
            public const string TestDetails = "TestDetails";
            
            public const string TestEquipEditor = "TestEquipEditor";
            
            public const string TestEquipment = "TestEquipment";
            
            public const string TestInit = "TestInit";
            
            public const string TestOrganization = "TestOrganization";
            
            public const string TestOrgEditor = "TestOrgEditor";
            
            public const string TestSelection = "TestSelection";
            
            public const string TestSettings = "TestSettings";
            
            public const string TestSetup = "TestSetup";
            
            public const string TestTemplate = "TestTemplate";
            
            public const string TestTemplateSelect = "TestTemplateSelect";
            
            public const string TestTerminated = "TestTerminated";
            
            public const string TheFile = "TheFile";
            
            public const string ThenRestartSFRA = "ThenRestartSFRA";
            
            public const string Time = "Time";
            
            public const string Timems = "Timems";
            
            public const string TooFewDataPoints = "TooFewDataPoints";
            
            public const string ToolTipLTC = "ToolTipLTC";
            
            public const string ToolTipLTCTerm = "ToolTipLTCTerm";
            
            public const string TraceCorrupted = "TraceCorrupted";
            
            public const string TraceFreqHz = "TraceFreqHz";
            
            public const string TraceFrequency = "TraceFrequency";
            
            public const string TraceName = "TraceName";
            
            public const string TracePointsNoMatch = "TracePointsNoMatch";
            
            public const string TracePointsNotIdentical = "TracePointsNotIdentical";
            
            public const string TracesNotOverlap = "TracesNotOverlap";
            
            public const string Transformer = "Transformer";
            
            public const string Transformer_Nameplate = "Transformer_Nameplate";
            
            public const string TransformerDETC = "TransformerDETC";
            
            public const string TransformerEditor = "TransformerEditor";
            
            public const string TransformerHV = "TransformerHV";
            
            public const string TransformerImpedance = "TransformerImpedance";
            
            public const string TransformerLTC = "TransformerLTC";
            
            public const string TransformerMVA = "TransformerMVA";
            
            public const string Trouble = "Trouble";
            
            public const string TurnOffFirewall = "TurnOffFirewall";
            
            public const string Type = "Type";
            
            public const string UnableToFindTestTemplates = "UnableToFindTestTemplates";
            
            public const string UnableToOpen = "UnableToOpen";
            
            public const string UnableToOpen_error = "UnableToOpen_error";
            
            public const string UncheckAdvancedToRunStandardTest = "UncheckAdvancedToRunStandardTest";
            
            public const string UnplugLAN = "UnplugLAN";
            
            public const string UnrecovErr = "UnrecovErr";
            
            public const string UnselectAll = "UnselectAll";
            
            public const string Unzoom = "Unzoom";
            
            public const string UseAltConnMethod = "UseAltConnMethod";
            
            public const string UseLocationEditorInEditMenu = "UseLocationEditorInEditMenu";
            
            public const string UsePrimaryConn = "UsePrimaryConn";
            
            public const string UseTestEquipEditor = "UseTestEquipEditor";
            
            public const string UseTestOrganizeEditor = "UseTestOrganizeEditor";
            
            public const string UseTransformerEditorToAdd = "UseTransformerEditorToAdd";
            
            public const string VerifyEditorsPath = "VerifyEditorsPath";
            
            public const string VersionNoHelp = "VersionNoHelp";
            
            public const string VersionString = "VersionString";
            
            public const string Volts = "Volts";
            
            public const string WaitReady = "WaitReady";
            
            public const string WarningNonStandardTest = "WarningNonStandardTest";
            
            public const string Warranty = "Warranty";
            
            public const string Waveform = "Waveform";
            
            public const string Width = "Width";
            
            public const string Windings = "Windings";
            
            public const string Year = "Year";
            
            public const string Yes_button = "Yes_button";
            
            /// <summary>
            /// Adding a string takes three matching pieces: a constant here, a property or method
            /// in SR, and an entry in the resource set. Only the last is checked, and only when it
            /// is read at run time.
            /// </summary>
            public const string Zoom = "Zoom";
            
            /// <summary>
            /// The backing accessor that SR.Culture forwards to. No check is made on the value: any
            /// CultureInfo is accepted. CultureInfo.InvariantCulture sends lookups straight to the
            /// neutral resources.
            /// </summary>
            public static System.Globalization.CultureInfo Culture {
                get {
                    // Returns whatever was last assigned, null included. A null result means no
                    // override is in force, not that a culture was chosen.
                    return _culture;
                }
                set {
                    // A plain store with no lock. The new value is seen by reads on any thread,
                    // and the last writer wins if two threads assign at once.
                    _culture = value;
                }
            }
            
            /// <summary>
            /// All lookups go through this one manager. It loads the embedded resources named
            /// "Obsaro.SfraInstrument.LocalizedStrings.SR.srt" from the assembly that holds SR. If
            /// that embedded resource is renamed or moved, every lookup fails at runtime, not at
            /// compile time. The manager then throws MissingManifestResourceException on the first
            /// GetString call.
            /// </summary>
            public static ResourceManager resourceManager = new ResourceManager("Obsaro.SfraInstrument.LocalizedStrings.SR.srt", typeof(SR).Assembly);
            
            /// <summary>
            /// Starts as null, so until Culture is set, each lookup uses the calling thread's
            /// CurrentUICulture. This field is the only state the lookups share besides the
            /// ResourceManager.
            /// </summary>
            private static System.Globalization.CultureInfo _culture = null;
            
            /// <summary>
            /// Looks key up in _culture and its parent cultures down to the neutral resources, and
            /// returns the first match or null. Keys passed by SR are constants and so are never
            /// null; a null key would make ResourceManager throw ArgumentNullException.
            /// </summary>
            public static string GetString(string key) {
                // _culture is read at the moment of the call, so a Culture change made between two
                // calls affects the second one. A lookup already in progress keeps the culture it
                // started with.
                return resourceManager.GetString(key, _culture);
            }
            
            /// <summary>
            /// Looks up the text exactly as the one-argument overload does, then formats it with
            /// args. Culture chooses only the text; number and date formatting inside string.Format
            /// uses the thread's CurrentCulture.
            /// </summary>
            public static string GetString(string key, object[] args) {
                // If the key is missing from every culture, the lookup yields null and
                // string.Format throws ArgumentNullException. A placeholder index beyond
                // args.Length, or an unpaired brace in the text, throws FormatException. A null
                // element in args is written as an empty string.
                return string.Format(resourceManager.GetString(key, _culture), args);
            }
        }
    }
}
#pragma warning restore 1591
