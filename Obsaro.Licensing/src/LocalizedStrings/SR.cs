/*
 * Maps each licensing user-interface message to a named resource entry and returns its text for
 * the currently selected culture. Every public member of SR passes one constant key from the
 * nested Keys_SR class to one of its two GetString overloads, and these read one shared
 * ResourceManager. Keys_SR also holds the one static culture field behind both Culture properties,
 * so setting it on either class changes every later lookup in the process. Plain messages come
 * back unchanged, while the methods that take parameters pack them into an object array and let
 * String.Format fill the numbered placeholders in the looked-up text.
 */
using System;
using System.Globalization;
using System.Resources;

namespace Obsaro.Licensing.LocalizedStrings
{
    /// <summary>
    ///   Strongly-typed and parameterized string resources.
    /// </summary>
    public class SR
    { 
		/// <summary>
		/// Forwards to Keys_SR.Culture rather than keeping its own field, so SR and Keys_SR can
		/// never disagree about the lookup culture; leaving it null makes ResourceManager fall back
		/// to CultureInfo.CurrentUICulture.
		/// </summary>
		public static CultureInfo Culture 
        {
            get 
            {
                return Keys_SR.Culture; 
            }
            set 
            {
                // The value lands in one static field shared by all threads, so a change made on
                // one thread also affects strings read afterwards on any other.
                Keys_SR.Culture = value;
            }
        }

		/// <summary>
		/// Each accessor looks the text up again on every read with no caching, so it reflects a
		/// Culture change made after the first read; a key with no entry in the resources comes
		/// back as null.
		/// </summary>
		public static string BtnCancel {
			get
			{
				// The key is a compile-time constant, so the resource entry name it stands for is
				// built into this call site.
				return Keys_SR.GetString(Keys_SR.BtnCancel);
			}
		}

		public static string BtnOK {
			get
			{
				return Keys_SR.GetString(Keys_SR.BtnOK);
			}
		}

		public static string Error {
			get
			{
				return Keys_SR.GetString(Keys_SR.Error);
			}
		}

		/// <summary>
		/// A separate key from License_InvalidLicense below; the two look up different resource
		/// entries even though their property names are alike.
		/// </summary>
		public static string InvalidLicense {
			get
			{
				return Keys_SR.GetString(Keys_SR.InvalidLicense);
			}
		}

		public static string License_Apply {
			get
			{
				return Keys_SR.GetString(Keys_SR.License_Apply);
			}
		}

		public static string License_CurrentLicense {
			get
			{
				return Keys_SR.GetString(Keys_SR.License_CurrentLicense);
			}
		}

		public static string License_Deactivate {
			get
			{
				return Keys_SR.GetString(Keys_SR.License_Deactivate);
			}
		}

		public static string License_DialogBanner {
			get
			{
				return Keys_SR.GetString(Keys_SR.License_DialogBanner);
			}
		}

		public static string License_DialogFilter {
			get
			{
				return Keys_SR.GetString(Keys_SR.License_DialogFilter);
			}
		}

		/// <summary>
		/// Reads its own resource entry, independent of the top-level InvalidLicense property
		/// above.
		/// </summary>
		public static string License_InvalidLicense {
			get
			{
				return Keys_SR.GetString(Keys_SR.License_InvalidLicense);
			}
		}

		public static string License_LicenseInfo {
			get
			{
				return Keys_SR.GetString(Keys_SR.License_LicenseInfo);
			}
		}

		public static string License_LicenseUpdated {
			get
			{
				return Keys_SR.GetString(Keys_SR.License_LicenseUpdated);
			}
		}

		public static string License_LicenseUpdatedRestart {
			get
			{
				return Keys_SR.GetString(Keys_SR.License_LicenseUpdatedRestart);
			}
		}

		public static string License_LoadFromFile {
			get
			{
				return Keys_SR.GetString(Keys_SR.License_LoadFromFile);
			}
		}

		public static string License_MessageBanner {
			get
			{
				return Keys_SR.GetString(Keys_SR.License_MessageBanner);
			}
		}

		public static string License_NewLicense {
			get
			{
				return Keys_SR.GetString(Keys_SR.License_NewLicense);
			}
		}

		public static string License_Paste {
			get
			{
				return Keys_SR.GetString(Keys_SR.License_Paste);
			}
		}

		public static string License_SameLicense {
			get
			{
				return Keys_SR.GetString(Keys_SR.License_SameLicense);
			}
		}

		/// <summary>
		/// The int is boxed into a one-element array and fills placeholder {0}; for example,
		/// passing 7 turns "{0}" in the looked-up text into "7".
		/// </summary>
		public static string LicenseError_InvalidLicenseWithCode(int i) {
			// String.Format without a provider formats the number with CultureInfo.CurrentCulture,
			// not with the Culture chosen for the lookup, so digits follow the thread's formatting
			// culture.
			return Keys_SR.GetString(Keys_SR.LicenseError_InvalidLicenseWithCode, new object[] { i });
		}

		public static string LicenseHelp_ContactObsaro {
			get
			{
				return Keys_SR.GetString(Keys_SR.LicenseHelp_ContactObsaro);
			}
		}

		/// <summary>
		/// The string argument fills placeholder {0} as given, with no escaping; braces inside the
		/// argument are not reread as placeholders because only the format text is parsed.
		/// </summary>
		public static string LicenseHelp_Email(string s) {
			return Keys_SR.GetString(Keys_SR.LicenseHelp_Email, new object[] { s });
		}

		public static string LicenseHelp_OtherPhone {
			get
			{
				return Keys_SR.GetString(Keys_SR.LicenseHelp_OtherPhone);
			}
		}

		public static string LicenseHelp_Paragraph1 {
			get
			{
				return Keys_SR.GetString(Keys_SR.LicenseHelp_Paragraph1);
			}
		}

		public static string LicenseHelp_Paragraph2 {
			get
			{
				return Keys_SR.GetString(Keys_SR.LicenseHelp_Paragraph2);
			}
		}

		public static string LicenseHelp_Paragraph3 {
			get
			{
				return Keys_SR.GetString(Keys_SR.LicenseHelp_Paragraph3);
			}
		}

		public static string LicenseHelp_Paragraph4 {
			get
			{
				return Keys_SR.GetString(Keys_SR.LicenseHelp_Paragraph4);
			}
		}

		public static string LicenseHelp_USPhone {
			get
			{
				return Keys_SR.GetString(Keys_SR.LicenseHelp_USPhone);
			}
		}

		public static string LicenseUserForm_CompanyName {
			get
			{
				return Keys_SR.GetString(Keys_SR.LicenseUserForm_CompanyName);
			}
		}

		public static string LicenseUserForm_EMailAddress {
			get
			{
				return Keys_SR.GetString(Keys_SR.LicenseUserForm_EMailAddress);
			}
		}

		public static string LicenseUserForm_MissingOrInvalidData {
			get
			{
				return Keys_SR.GetString(Keys_SR.LicenseUserForm_MissingOrInvalidData);
			}
		}

		public static string LicenseUserForm_NeedInformationToActivate {
			get
			{
				return Keys_SR.GetString(Keys_SR.LicenseUserForm_NeedInformationToActivate);
			}
		}

		public static string LicenseUserForm_TelephoneNumber {
			get
			{
				return Keys_SR.GetString(Keys_SR.LicenseUserForm_TelephoneNumber);
			}
		}

		public static string LicenseUserForm_TheseFieldsAreRequiredOrAreInvalid {
			get
			{
				return Keys_SR.GetString(Keys_SR.LicenseUserForm_TheseFieldsAreRequiredOrAreInvalid);
			}
		}

		public static string LicenseUserForm_Title {
			get
			{
				return Keys_SR.GetString(Keys_SR.LicenseUserForm_Title);
			}
		}

		public static string LicenseUserForm_YourName {
			get
			{
				return Keys_SR.GetString(Keys_SR.LicenseUserForm_YourName);
			}
		}

		public static string Licensing_ActivateProduct {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_ActivateProduct);
			}
		}

		public static string Licensing_ActivateProductTemporarily {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_ActivateProductTemporarily);
			}
		}

		public static string Licensing_ActivationViaInternetHasFailed {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_ActivationViaInternetHasFailed);
			}
		}

		public static string Licensing_ApplyLicense {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_ApplyLicense);
			}
		}

		public static string Licensing_ByAttachingToAnEmailAndSendingTo {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_ByAttachingToAnEmailAndSendingTo);
			}
		}

		public static string Licensing_ClickRetryOrManualActivation {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_ClickRetryOrManualActivation);
			}
		}

		public static string Licensing_ContactingObsaroLicenseServer {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_ContactingObsaroLicenseServer);
			}
		}

		public static string Licensing_ContinueOrRenewLeaseLicense {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_ContinueOrRenewLeaseLicense);
			}
		}

		public static string Licensing_ContinueTemporaryLicense {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_ContinueTemporaryLicense);
			}
		}

		public static string Licensing_ContinueTemporaryOrEnterCode {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_ContinueTemporaryOrEnterCode);
			}
		}

		/// <summary>
		/// The array order fixes the placeholders: prod fills {0} and days fills {1}. For example,
		/// ("Tool", 14) turns "{0} ... {1} days" into "Tool ... 14 days"; a translated text may
		/// reorder or repeat the placeholders, but any index above 1 raises FormatException.
		/// </summary>
		public static string Licensing_ContinueWithGracePeriod(string prod, int days) {
			return Keys_SR.GetString(Keys_SR.Licensing_ContinueWithGracePeriod, new object[] { prod, days });
		}

		public static string Licensing_DialogTitle {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_DialogTitle);
			}
		}

		/// <summary>
		/// The four address lines are separate resource entries fetched one at a time, so callers
		/// assemble them and a culture may translate each line on its own.
		/// </summary>
		public static string Licensing_ObsaroAddressLine1 {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_ObsaroAddressLine1);
			}
		}

		public static string Licensing_ObsaroAddressLine2 {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_ObsaroAddressLine2);
			}
		}

		public static string Licensing_ObsaroAddressLine3 {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_ObsaroAddressLine3);
			}
		}

		public static string Licensing_ObsaroAddressLine4 {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_ObsaroAddressLine4);
			}
		}

		public static string Licensing_ObsaroLicensingEmailAddress {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_ObsaroLicensingEmailAddress);
			}
		}

		public static string Licensing_EnterALicenseKeyForThisProduct {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_EnterALicenseKeyForThisProduct);
			}
		}

		public static string Licensing_EnterCode {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_EnterCode);
			}
		}

		public static string Licensing_ErrorMessageBanner {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_ErrorMessageBanner);
			}
		}

		/// <summary>
		/// Takes the same two arguments in the same order as Licensing_ContinueWithGracePeriod: {0}
		/// is the product text and {1} the day count.
		/// </summary>
		public static string Licensing_ExpirationWarning(string prod, int days) {
			return Keys_SR.GetString(Keys_SR.Licensing_ExpirationWarning, new object[] { prod, days });
		}

		public static string Licensing_ExpiringContinueWithExistingLicense {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_ExpiringContinueWithExistingLicense);
			}
		}

		public static string Licensing_ExpiringContinueWithGracePeriod {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_ExpiringContinueWithGracePeriod);
			}
		}

		/// <summary>
		/// The single int fills {0}; as with the other numeric arguments, it is formatted by the
		/// current thread culture.
		/// </summary>
		public static string Licensing_ExpiringLicenseReminder(int x) {
			return Keys_SR.GetString(Keys_SR.Licensing_ExpiringLicenseReminder, new object[] { x });
		}

		public static string Licensing_ExpiringLicenseRemindMe {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_ExpiringLicenseRemindMe);
			}
		}

		public static string Licensing_Help {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_Help);
			}
		}

		/// <summary>
		/// Each of the Manual, Quit, Retry and Title texts is looked up separately, so a caller
		/// building that prompt reads four resource entries.
		/// </summary>
		public static string Licensing_InternetUnavailableButtonManual {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_InternetUnavailableButtonManual);
			}
		}

		public static string Licensing_InternetUnavailableButtonQuit {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_InternetUnavailableButtonQuit);
			}
		}

		public static string Licensing_InternetUnavailableButtonRetry {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_InternetUnavailableButtonRetry);
			}
		}

		public static string Licensing_InternetUnavailableTitle {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_InternetUnavailableTitle);
			}
		}

		public static string Licensing_InvalidLicenseKey {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_InvalidLicenseKey);
			}
		}

		public static string Licensing_InvalidTemporaryLicenseCode {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_InvalidTemporaryLicenseCode);
			}
		}

		public static string Licensing_IsLicensed {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_IsLicensed);
			}
		}

		public static string Licensing_IsNotLicensed {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_IsNotLicensed);
			}
		}

		/// <summary>
		/// The product text fills {0}; a null prod becomes an empty string in the output, because
		/// String.Format writes nothing for a null argument.
		/// </summary>
		public static string Licensing_LicenseExpired(string prod) {
			return Keys_SR.GetString(Keys_SR.Licensing_LicenseExpired, new object[] { prod });
		}

		public static string Licensing_LocateTheLicenseActivationFileSavedHere {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_LocateTheLicenseActivationFileSavedHere);
			}
		}

		public static string Licensing_ManualLicenseActivation {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_ManualLicenseActivation);
			}
		}

		public static string Licensing_NoActivationsRemainForThisLicense {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_NoActivationsRemainForThisLicense);
			}
		}

		public static string Licensing_NoElectronic {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_NoElectronic);
			}
		}

		public static string Licensing_NoLicenseServerAccess {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_NoLicenseServerAccess);
			}
		}

		public static string Licensing_OneYouReceiveLicenseKeyPasteIntoLicenseDialog {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_OneYouReceiveLicenseKeyPasteIntoLicenseDialog);
			}
		}

		public static string Licensing_OrByCopyingToRemovalMediaAndMailingTo {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_OrByCopyingToRemovalMediaAndMailingTo);
			}
		}

		public static string Licensing_Quit {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_Quit);
			}
		}

		public static string Licensing_RenewLicense {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_RenewLicense);
			}
		}

		public static string Licensing_RenewLicenseOrEnterCode {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_RenewLicenseOrEnterCode);
			}
		}

		public static string Licensing_Required {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_Required);
			}
		}

		public static string Licensing_SendTheFileToObsaroEngineering {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_SendTheFileToObsaroEngineering);
			}
		}

		public static string Licensing_TemporaryLicenseExpiresInXDays {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_TemporaryLicenseExpiresInXDays);
			}
		}

		public static string Licensing_TemporaryLicenseIsInvalidOrExpired {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_TemporaryLicenseIsInvalidOrExpired);
			}
		}

		public static string Licensing_TheLicenseWillNotBeAppliedUnlessRegistrationFormCompleted {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_TheLicenseWillNotBeAppliedUnlessRegistrationFormCompleted);
			}
		}

		public static string Licensing_ThisLicenseHasBeenDeactivated {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_ThisLicenseHasBeenDeactivated);
			}
		}

		/// <summary>
		/// One string argument fills {0} of the looked-up text.
		/// </summary>
		public static string Licensing_ThisProductRequiresALicense(string s) {
			return Keys_SR.GetString(Keys_SR.Licensing_ThisProductRequiresALicense, new object[] { s });
		}

		public static string Licensing_ToActivateManuallyFollowTheseSteps {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_ToActivateManuallyFollowTheseSteps);
			}
		}

		public static string Licensing_UnableToSaveManualActivationFile {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_UnableToSaveManualActivationFile);
			}
		}

		public static string Licensing_YouMustBeConnectedToInternetToActivate {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_YouMustBeConnectedToInternetToActivate);
			}
		}

		public static string Licensing_YouMustBeConnectedToInternetToDeactivate {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_YouMustBeConnectedToInternetToDeactivate);
			}
		}

		public static string Licensing_YourEvaluationLIcenseHasExpired {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_YourEvaluationLIcenseHasExpired);
			}
		}

		public static string Licensing_YourLIcenseHasExpired {
			get
			{
				return Keys_SR.GetString(Keys_SR.Licensing_YourLIcenseHasExpired);
			}
		}

		public static string MainTab_Help {
			get
			{
				return Keys_SR.GetString(Keys_SR.MainTab_Help);
			}
		}

		public static string Warning {
			get
			{
				return Keys_SR.GetString(Keys_SR.Warning);
			}
		}

		/// <summary>
		/// The int fills {0} of the Evaluation text and is formatted with the current thread
		/// culture.
		/// </summary>
		public static string Evaluation(int i) {
			return Keys_SR.GetString(Keys_SR.Evaluation, new object[] { i });
		}

		/// <summary>
		/// Takes text rather than a date value, so whoever calls it chooses how the expiry is
		/// written before it is placed into {0}.
		/// </summary>
		public static string Expires(string s) {
			return Keys_SR.GetString(Keys_SR.Expires, new object[] { s });
		}

		/// <summary>Contains common resource string key names for convenience.</summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
        internal class Keys_SR {
            /// <summary>
            /// The only storage behind both Culture properties; it starts as null, which leaves
            /// resource selection to the current UI culture until something assigns a culture.
            /// </summary>
            private static System.Globalization.CultureInfo _culture = null;
			/// <summary>
			///   Gets or sets the culture used for resource lookups.
			/// </summary>
			public static global::System.Globalization.CultureInfo Culture {
				// Returns the stored value and does not resolve null, so a caller reading this
				// before any assignment gets null rather than the culture actually in use.
				get {
					return _culture;
				}
				// No validation is done; any culture, including null, is accepted and used by the
				// next GetString call.
				set {
					_culture = value;
				}
			}
			/// <summary>
			/// Each constant's value is the same as its own name, and that value is the entry name
			/// searched in the resources; ResourceManager compares names case-sensitively by
			/// default, so a constant and its resource entry must match exactly.
			/// </summary>
			public const string BtnCancel = "BtnCancel";

			public const string BtnOK = "BtnOK";

			public const string Error = "Error";

			/// <summary>
			/// The constants appear in alphabetical order while the SR accessors do not; lookups
			/// are done by name, so the order of declarations has no effect.
			/// </summary>
			public const string Evaluation = "Evaluation";

			public const string Expires = "Expires";

			public const string InvalidLicense = "InvalidLicense";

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
			/// This key and the others passed to the array overload of GetString must name texts
			/// whose placeholders fit the arguments that SR supplies.
			/// </summary>
			public const string LicenseError_InvalidLicenseWithCode = "LicenseError_InvalidLicenseWithCode";

			public const string LicenseHelp_ContactObsaro = "LicenseHelp_ContactObsaro";

			public const string LicenseHelp_Email = "LicenseHelp_Email";

			public const string LicenseHelp_OtherPhone = "LicenseHelp_OtherPhone";

			public const string LicenseHelp_Paragraph1 = "LicenseHelp_Paragraph1";

			public const string LicenseHelp_Paragraph2 = "LicenseHelp_Paragraph2";

			public const string LicenseHelp_Paragraph3 = "LicenseHelp_Paragraph3";

			public const string LicenseHelp_Paragraph4 = "LicenseHelp_Paragraph4";

			public const string LicenseHelp_USPhone = "LicenseHelp_USPhone";

			public const string LicenseUserForm_CompanyName = "LicenseUserForm_CompanyName";

			public const string LicenseUserForm_EMailAddress = "LicenseUserForm_EMailAddress";

			public const string LicenseUserForm_MissingOrInvalidData = "LicenseUserForm_MissingOrInvalidData";

			public const string LicenseUserForm_NeedInformationToActivate = "LicenseUserForm_NeedInformationToActivate";

			public const string LicenseUserForm_TelephoneNumber = "LicenseUserForm_TelephoneNumber";

			public const string LicenseUserForm_TheseFieldsAreRequiredOrAreInvalid = "LicenseUserForm_TheseFieldsAreRequiredOrAreInvalid";

			public const string LicenseUserForm_Title = "LicenseUserForm_Title";

			public const string LicenseUserForm_YourName = "LicenseUserForm_YourName";

			public const string Licensing_ActivateProduct = "Licensing_ActivateProduct";

			public const string Licensing_ActivateProductTemporarily = "Licensing_ActivateProductTemporarily";

			public const string Licensing_ActivationViaInternetHasFailed = "Licensing_ActivationViaInternetHasFailed";

			public const string Licensing_ApplyLicense = "Licensing_ApplyLicense";

			public const string Licensing_ByAttachingToAnEmailAndSendingTo = "Licensing_ByAttachingToAnEmailAndSendingTo";

			public const string Licensing_ClickRetryOrManualActivation = "Licensing_ClickRetryOrManualActivation";

			public const string Licensing_ContactingObsaroLicenseServer = "Licensing_ContactingObsaroLicenseServer";

			public const string Licensing_ContinueOrRenewLeaseLicense = "Licensing_ContinueOrRenewLeaseLicense";

			public const string Licensing_ContinueTemporaryLicense = "Licensing_ContinueTemporaryLicense";

			public const string Licensing_ContinueTemporaryOrEnterCode = "Licensing_ContinueTemporaryOrEnterCode";

			/// <summary>
			/// Used by a two-argument accessor, so the text stored for it may use {0} and {1} but
			/// no higher index.
			/// </summary>
			public const string Licensing_ContinueWithGracePeriod = "Licensing_ContinueWithGracePeriod";

			public const string Licensing_DialogTitle = "Licensing_DialogTitle";

			public const string Licensing_ObsaroAddressLine1 = "Licensing_ObsaroAddressLine1";

			public const string Licensing_ObsaroAddressLine2 = "Licensing_ObsaroAddressLine2";

			public const string Licensing_ObsaroAddressLine3 = "Licensing_ObsaroAddressLine3";

			public const string Licensing_ObsaroAddressLine4 = "Licensing_ObsaroAddressLine4";

			public const string Licensing_ObsaroLicensingEmailAddress = "Licensing_ObsaroLicensingEmailAddress";

			public const string Licensing_EnterALicenseKeyForThisProduct = "Licensing_EnterALicenseKeyForThisProduct";

			public const string Licensing_EnterCode = "Licensing_EnterCode";

			public const string Licensing_ErrorMessageBanner = "Licensing_ErrorMessageBanner";

			/// <summary>
			/// Shares the (prod, days) argument shape with Licensing_ContinueWithGracePeriod above.
			/// </summary>
			public const string Licensing_ExpirationWarning = "Licensing_ExpirationWarning";

			public const string Licensing_ExpiringContinueWithExistingLicense = "Licensing_ExpiringContinueWithExistingLicense";

			public const string Licensing_ExpiringContinueWithGracePeriod = "Licensing_ExpiringContinueWithGracePeriod";

			public const string Licensing_ExpiringLicenseReminder = "Licensing_ExpiringLicenseReminder";

			public const string Licensing_ExpiringLicenseRemindMe = "Licensing_ExpiringLicenseRemindMe";

			public const string Licensing_Help = "Licensing_Help";

			public const string Licensing_InternetUnavailableButtonManual = "Licensing_InternetUnavailableButtonManual";

			public const string Licensing_InternetUnavailableButtonQuit = "Licensing_InternetUnavailableButtonQuit";

			public const string Licensing_InternetUnavailableButtonRetry = "Licensing_InternetUnavailableButtonRetry";

			public const string Licensing_InternetUnavailableTitle = "Licensing_InternetUnavailableTitle";

			public const string Licensing_InvalidLicenseKey = "Licensing_InvalidLicenseKey";

			public const string Licensing_InvalidTemporaryLicenseCode = "Licensing_InvalidTemporaryLicenseCode";

			public const string Licensing_IsLicensed = "Licensing_IsLicensed";

			public const string Licensing_IsNotLicensed = "Licensing_IsNotLicensed";

			public const string Licensing_LicenseExpired = "Licensing_LicenseExpired";

			/// <summary>
			/// Like every constant here, this is inlined at the call sites in SR, so changing a
			/// value needs both a rebuild and a renamed resource entry.
			/// </summary>
			public const string Licensing_LocateTheLicenseActivationFileSavedHere = "Licensing_LocateTheLicenseActivationFileSavedHere";

			public const string Licensing_ManualLicenseActivation = "Licensing_ManualLicenseActivation";

			public const string Licensing_NoActivationsRemainForThisLicense = "Licensing_NoActivationsRemainForThisLicense";

			public const string Licensing_NoElectronic = "Licensing_NoElectronic";

			public const string Licensing_NoLicenseServerAccess = "Licensing_NoLicenseServerAccess";

			public const string Licensing_OneYouReceiveLicenseKeyPasteIntoLicenseDialog = "Licensing_OneYouReceiveLicenseKeyPasteIntoLicenseDialog";

			public const string Licensing_OrByCopyingToRemovalMediaAndMailingTo = "Licensing_OrByCopyingToRemovalMediaAndMailingTo";

			public const string Licensing_Quit = "Licensing_Quit";

			public const string Licensing_RenewLicense = "Licensing_RenewLicense";

			public const string Licensing_RenewLicenseOrEnterCode = "Licensing_RenewLicenseOrEnterCode";

			public const string Licensing_Required = "Licensing_Required";

			public const string Licensing_SendTheFileToObsaroEngineering = "Licensing_SendTheFileToObsaroEngineering";

			public const string Licensing_TemporaryLicenseExpiresInXDays = "Licensing_TemporaryLicenseExpiresInXDays";

			public const string Licensing_TemporaryLicenseIsInvalidOrExpired = "Licensing_TemporaryLicenseIsInvalidOrExpired";

			public const string Licensing_TheLicenseWillNotBeAppliedUnlessRegistrationFormCompleted = "Licensing_TheLicenseWillNotBeAppliedUnlessRegistrationFormCompleted";

			public const string Licensing_ThisLicenseHasBeenDeactivated = "Licensing_ThisLicenseHasBeenDeactivated";

			public const string Licensing_ThisProductRequiresALicense = "Licensing_ThisProductRequiresALicense";

			public const string Licensing_ToActivateManuallyFollowTheseSteps = "Licensing_ToActivateManuallyFollowTheseSteps";

			public const string Licensing_UnableToSaveManualActivationFile = "Licensing_UnableToSaveManualActivationFile";

			public const string Licensing_YouMustBeConnectedToInternetToActivate = "Licensing_YouMustBeConnectedToInternetToActivate";

			public const string Licensing_YouMustBeConnectedToInternetToDeactivate = "Licensing_YouMustBeConnectedToInternetToDeactivate";

			/// <summary>
			/// The mixed capitalisation is part of the key; changing the spelling on only one side,
			/// here or in the resources, makes the lookup return null.
			/// </summary>
			public const string Licensing_YourEvaluationLIcenseHasExpired = "Licensing_YourEvaluationLIcenseHasExpired";

			/// <summary>
			/// Same rule as the key above: the value has to match the resource entry name character
			/// for character.
			/// </summary>
			public const string Licensing_YourLIcenseHasExpired = "Licensing_YourLIcenseHasExpired";

			public const string MainTab_Help = "MainTab_Help";

			public const string Warning = "Warning";
            /// <summary>
            /// Created when Keys_SR is first initialised and shared by every lookup; it reads the
            /// resource set with the given base name from the assembly containing SR, and a missing
            /// neutral resource set surfaces as MissingManifestResourceException at the first
            /// GetString call. The field is public and writable, so any assignment to it redirects
            /// every accessor.
            /// </summary>
            public static global::System.Resources.ResourceManager resourceManager = new global::System.Resources.ResourceManager("Obsaro.Licensing.LocalizedStrings.SR.srt", typeof(SR).Assembly);
			/// <summary>
			/// Used by all the plain accessors; it passes the stored culture, so null means the
			/// current UI culture, and fallback through parent cultures down to the neutral
			/// resources is done by ResourceManager.
			/// </summary>
			public static string GetString( string key )
            {
                // Returns whatever ResourceManager yields, including null for a key that exists in
                // no culture on the fallback path.
                return resourceManager.GetString(key,_culture);
            }
			/// <summary>
			/// Used by the accessors that take parameters; the looked-up text is the format and
			/// args fill its numbered placeholders.
			/// </summary>
			public static string GetString( string key, object[] args )
            {
                // The lookup happens first and its result is formatted, so a missing key gives
                // String.Format a null format and it throws ArgumentNullException, while a
                // malformed placeholder or an index past the end of args throws FormatException.
                return String.Format(resourceManager.GetString(key, _culture), args);
            }
        }
    }
}
