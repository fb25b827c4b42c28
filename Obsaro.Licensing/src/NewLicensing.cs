#define TRACE

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Management;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;

using LogicNP.CryptoLicensing;

using Obsaro.Licensing.Util;
using Obsaro.Licensing.Infrastructure;
using Obsaro.Util;
using Obsaro.Infrastructure;
using CysaRo.Infrastructure;

namespace Obsaro.Licensing
{
    public class NewLicensing {

        /// <summary>
        /// These values are positions in the list built by GetMachineData, so their order must
        /// match that list.
        /// </summary>
        protected enum DataIndices
        {
            MACAddress,
            ComputerName,
            UserLoginName,
            ComputerMfg,
            ComputerModel,
            OperatingSystem,
            InstalledUICulture,
            ApplicationUICulture
        }


        public enum ActivateSerialCodeStatus
        {
            Successful,
            Failed,
            ManualActivation,
            Quit,
            NotConnected
        }

        public const int MAX_LICENSE_FEATURES = 2040;
        public const short MAX_ACTIVATION_SEATS = 30000;

        public const string DEFAULT_WEBSERVICE_URL = "https://swlicense.example/LicenseMgr/Service.asmx";

        private static LogicNP.CryptoLicensing.LicenseStorageMode m_eLicenseStorageMode = LogicNP.CryptoLicensing.LicenseStorageMode.None;

        protected static string m_sValidationKey = String.Empty;

        protected static string m_sLicenseFilePath = String.Empty;

        private static string m_sLicenseServiceURL = String.Empty;
        protected static string m_sLicenseServiceFilePath = String.Empty;

        /// <summary>
        /// On first read, this falls back to the default URL and then lets a client config file
        /// next to the executable override it. An explicitly set value is kept.
        /// </summary>
        public static string LicenseServiceURL
        {
            get
            {
                if (String.IsNullOrEmpty(m_sLicenseServiceURL))
                {
                    // Use default value
                    m_sLicenseServiceURL = DEFAULT_WEBSERVICE_URL;
                    ConfigureLicenseServiceUrl();
                }

                return m_sLicenseServiceURL;
            }
            protected set
            {
                m_sLicenseServiceURL = value;
            }
        }

        public static string ProductName { get; set; }
        
        // Access the evaluation data - days left and license code
        public static string ExpirationText { get; private set; }
        public static int DaysLeft { get; private set; }
        public static bool IsEval { get; private set; }
        public static bool IsTemporaryLicense { get; private set; }
        public static DateTime ExpirationDate { get; private set; }
        public static bool IsGracePeriod { get; private set; }
        public static DateTime ExtendedExpirationDate { get; private set; }
        public static bool LicenseIsValid { get; private set; }
        public static string LicenseCode { get; private set; }
        internal static string _ActivationKey { get; private set; }
        public static string ActivationKey
        {
            get
            {
                return MaskKey(_ActivationKey);
            }
        }
        public static bool CanDeactivateLicense { get; private set; }
        public static bool ManualActivationRequired { get; private set; }
        public static bool UserAbortedLicensing { get; private set; }
        private static bool[] m_bFeatures = new bool[MAX_LICENSE_FEATURES+1];
        protected static List<LicenseUserData> m_cUserDataList = null;
        protected static LogicNP.CryptoLicensing.LicenseStatus m_oLicenseStatus = LogicNP.CryptoLicensing.LicenseStatus.NotValidated;

		#region Locale Specific Values
		private static string m_sObsaroLicensingEmailAddress = LocalizedStrings.SR.Licensing_ObsaroLicensingEmailAddress;
		private static string m_sObsaroLicensingMailAddress1 = LocalizedStrings.SR.Licensing_ObsaroAddressLine1;
		private static string m_sObsaroLicensingMailAddress2 = LocalizedStrings.SR.Licensing_ObsaroAddressLine2;
		private static string m_sObsaroLicensingMailAddress3 = LocalizedStrings.SR.Licensing_ObsaroAddressLine3;
		private static string m_sObsaroLicensingMailAddress4 = LocalizedStrings.SR.Licensing_ObsaroAddressLine4;

		public static string LicenseStatusEnum
		{
			get 
			{ 
				return m_oLicenseStatus.ToString();
			}
		}

        public static string ObsaroLicensingEmailAddress
        {
            get
            {
                return m_sObsaroLicensingEmailAddress;
            }
        }

        public static string ObsaroLicensingMailAddress1
        {
            get
            {
                return m_sObsaroLicensingMailAddress1;
            }
        }

        public static string ObsaroLicensingMailAddress2
        {
            get
            {
                return m_sObsaroLicensingMailAddress2;
            }
        }

        public static string ObsaroLicensingMailAddress3
        {
            get
            {
                return m_sObsaroLicensingMailAddress3;
            }
        }

        public static string ObsaroLicensingMailAddress4
        {
            get
            {
                return m_sObsaroLicensingMailAddress4;
            }
        }

        #endregion

        /// <summary>
        /// These are bit flags tested with &amp;. A set bit means the corresponding dialog is
        /// shown. None (0xFFFF) therefore enables all of them.
        /// </summary>
        protected enum UISuppressionFlags : int
        {
            SuppressAll = 0x000,
            LicenseRemoval = 0x0001,
            ManualActivation = 0x0002,
            LicenseValidated = 0x0004,
            None = 0xFFFF
        }
        protected string m_sUserProvidedKey = String.Empty;
		protected UISuppressionFlags m_UISuppressionFlags = UISuppressionFlags.None;
		protected String m_sManualActivationFolder = String.Empty;
		protected String m_sHostnameOverride = String.Empty;
		protected NewLicensing()
		{

            m_sManualActivationFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			m_cUserDataList = CreateUserDataList();
            ConfigureLicenseServiceUrl();
		}

        /// <summary>
        /// A missing or unreadable config file leaves the current URL unchanged. Deserialization
        /// errors are ignored deliberately, so the default server is used.
        /// </summary>
        private static void ConfigureLicenseServiceUrl()
        {
            LMConfiguration configuration = new LMConfiguration();

            // If there is a client config file, look for alternate license server.
            string ExePath = Path.GetDirectoryName(Application.ExecutablePath);
            string clientConfigFilePath = Path.Combine(ExePath, "Obsaro.LM.Client.config");

            if (File.Exists(clientConfigFilePath))
            {
                try
                {
                    configuration = configuration.Deserialize(clientConfigFilePath);
                }
                catch
                {
                }

                if (!configuration.AlternateServerURL.Equals(String.Empty))
                {
                    m_sLicenseServiceURL = configuration.AlternateServerURL;
                }
            }
        }
        protected void SelectRegistryBasedLicensing()
		{
			m_eLicenseStorageMode = LicenseStorageMode.RegistryStorage;
        }

        // Check if a feature or property is enabled
        public static bool IsFeatureEnabled( int iFeatureNumber ) 
        {
			if ( iFeatureNumber < 0 || iFeatureNumber > MAX_LICENSE_FEATURES )
			{
				return false;
			}
            return m_bFeatures[iFeatureNumber]; 
		}
        private bool m_bOfferLicenseRemoval  = false;
        private bool m_bDoNotActivateViaLicenseServer = false;
        private bool m_bUserHasActivated     = false;
        private bool m_bActivateAlways       = false;

        private bool HasUserProvidedKey
        {
            get { return !string.IsNullOrEmpty(m_sUserProvidedKey); }
        }
        #region SilentLicensing
        public bool IsApplicationLicensed( bool bOfferLicenseRemoval, bool bDoNotActivateViaLicenseServer )
        {
            m_bOfferLicenseRemoval = bOfferLicenseRemoval;
            m_bDoNotActivateViaLicenseServer = bDoNotActivateViaLicenseServer;
            return IsApplicationLicensed();
        }
        #endregion
        /// <summary>
        /// Runs the whole licensing flow. It resets the published state, loads any stored licence,
        /// optionally removes it, and then loops showing the licence dialog until the outcome is
        /// valid, aborted or manual activation. It returns true only when a licence or temporary
        /// licence was accepted. ManualActivationRequired and UserAbortedLicensing tell the caller
        /// why it ended otherwise. Exceptions inside the loop are swallowed, and the result then
        /// reflects whatever was reached before the exception.
        /// </summary>
        public bool IsApplicationLicensed() 
        {
			ResetLicenseProperties();

            ObsaroCryptoLicense oLic = this.NewCryptoLicense();

			bool bSuccess = false;
			bool bActivationError = false;
			bool bLicenseLoaded = false;
            bool bLicenseIsValid = false;
			bool bValidateOnly = false;

            // Load the license, and validate it
            if (LoadLicense(oLic))
			{
                bool bRemoveLicense = false;
                bLicenseLoaded = true;

                // Add the Registered License Code
                _ActivationKey = GetActivationCodeFromRegistry();

                if (m_bOfferLicenseRemoval)
                {
                    bRemoveLicense = true;
                    if ((m_UISuppressionFlags & UISuppressionFlags.LicenseRemoval) > 0)
                    {
						DialogResult oResult = MessageBox.Show("Remove existing license?", "DEBUGGING", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        bRemoveLicense = (DialogResult.Yes == oResult);
                    }
                }

                if (bRemoveLicense)
                {
					// Before removing this license code, deactivate the license
					oLic.ResetEvaluationInfo();
					DeactivateLicense();
                    bLicenseLoaded = false;

                    oLic.LicenseCode = null;
                    _ActivationKey = String.Empty;
                    SaveActivationCodeToRegistry(String.Empty);
                }
            }

			if (HasUserProvidedKey)
			{
				_ActivationKey = m_sUserProvidedKey;
			}

            // Now that we are here, we know if we have user data. Next get the temporary license settings to know if to show the demo dialog
            Obsaro.Licensing.TemporaryLicense.Product eProduct = Obsaro.Licensing.TemporaryLicense.Product.Unknown;
            int Majorversion = -1;
            int Minorversion = -1;

            // We need to determine the temporary license values
            if (!ParseProjectDefinitionFromLicenseServiceFilePath(m_sLicenseServiceFilePath, out eProduct, out Majorversion, out Minorversion))
            {
                eProduct = Obsaro.Licensing.TemporaryLicense.Product.Unknown; Majorversion = -1; Minorversion = -1;
            }

			TemporaryLicense cTempLic = new TemporaryLicense(eProduct, Majorversion, Minorversion);
			if (!bLicenseLoaded)
			{
				cTempLic.TemporaryLicenseKey = GetTemporaryLicenseCodeFromRegistry();
			}
			if (m_bOfferLicenseRemoval)
			{
				// Only do this if there is a license code
				Boolean bRemoveLicense = false;
				// A stored temporary key is treated as present only when it has exactly 5
				// characters. Anything else is left untouched, even while removal is offered.
				if (cTempLic.TemporaryLicenseKey.Length == 5)
				{
					if ((m_UISuppressionFlags & UISuppressionFlags.LicenseRemoval) > 0)
					{
						bRemoveLicense = (DialogResult.Yes == MessageBox.Show("Remove temporary license?", "DEBUGGING", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2));
					}
					else
					{
						bRemoveLicense = true;
					}
				}
				if (bRemoveLicense)
				{
					cTempLic.TemporaryLicenseKey = String.Empty;
					SaveTemporaryLicenseCodeToRegistry(String.Empty);
				}
			}

            LicenseDialog licDialog = new LicenseDialog(ProductName, oLic, _ActivationKey, cTempLic.NumDaysRemaining);



			bool bDisplayLicensingCompleteMsg = false;
			try
			{
				while (!bSuccess)
				{
					bActivationError = false;

					// Should we display the validation message?
					bool bValidate = true;
                    bDisplayLicensingCompleteMsg = false;
                    ExpirationText = string.Empty;
                    
					// The dialog is skipped only when a loaded licence exists, no earlier
					// validation failed, no temporary licence is active, and the call is not an
					// ApplyLicense call. In that case the loop goes straight to validating the
					// stored licence.
					if (!bLicenseLoaded || bValidateOnly || cTempLic.NumDaysRemaining > 0 || m_bActivateAlways)
					{
						DialogResult oResult;

						//if we have the key already - do not display the activation window
						if (HasUserProvidedKey && !bValidateOnly)
						{
							//short code
							if (CryptoLicense.IsSerial(_ActivationKey.ToUpper()))
							{
								oResult = DialogResult.Retry;
							}
							else if (LicenseDialog.IsTemporaryLicenseKey(_ActivationKey.ToUpper()))
							{
								oResult = DialogResult.Ignore;
							}
							else
							{
								//assuming it's hardware machine license key
								oResult = DialogResult.Yes;
								oLic.LicenseCode = _ActivationKey;
								bDisplayLicensingCompleteMsg = true;
							}
						}
						else
						{
							oResult = licDialog.ShowDialog();
						}
						switch ( oResult )
						{
							// Receiving a license code from the user:
							case DialogResult.Yes:
							{
								// User has activated by providing a license. Since this is the first time
								// the license has been applied, we need to validate its contents.
								m_bUserHasActivated = true;

								// In the supplied-key case, the key was already placed in
								// oLic.LicenseCode above. An empty dialog key must not overwrite
								// it before validation.
								if (HasUserProvidedKey && string.IsNullOrEmpty(licDialog.LicenseKey))
								{
									break;
								}
								else
								{
								    oLic.LicenseCode = licDialog.LicenseKey;

									bDisplayLicensingCompleteMsg = true;
									_ActivationKey = GetActivationCodeFromRegistry();
								}

								// After activation, verify the license is valid. There is no retry key really,
								// except to just fall through so that it is validated.
								break;
							}

							case DialogResult.Retry:
							{
								// Retrieve the serial code that represents the license
								String sSerialKey = ( HasUserProvidedKey ? _ActivationKey : licDialog.LicenseKey.Trim().ToUpper(CultureInfo.InvariantCulture) );

								ActivateSerialCodeStatus eStatus = ActivateCryptoShortCode( oLic, sSerialKey, m_bDoNotActivateViaLicenseServer );

								switch ( eStatus )
								{
									case ActivateSerialCodeStatus.Successful:
									{
										// Verify the license that we got from the lic server.
										m_bUserHasActivated = true;

										bDisplayLicensingCompleteMsg = true;

										// The activation key is written to the registry only after
										// the server accepted it. A failed attempt leaves the
										// previously stored key intact.
										_ActivationKey = sSerialKey;
										SaveActivationCodeToRegistry( sSerialKey );
										break;
									}
									case ActivateSerialCodeStatus.Failed:
									{
										sSerialKey = String.Empty;
										bValidate = false;
										break;
									}
									case ActivateSerialCodeStatus.ManualActivation:
									{
										// Manual method, that means we must exit
										_ActivationKey = sSerialKey;
										SaveActivationCodeToRegistry( sSerialKey );

										ManualActivationRequired = true;
										bValidate = false;

										// Say that it is OK to exit
										bSuccess = true;
										break;
									}
									case ActivateSerialCodeStatus.Quit:
									{
										UserAbortedLicensing = true;
										sSerialKey = String.Empty;

										// Exit now
										bSuccess = true;
										bValidate = false;
										break;
									}
								}

								// We're done this special case; handle validation
								break;
							}
							case DialogResult.OK:
							{
                                // Valid Temporary License
                                UpdateFeatures(GetTemporaryLicenseProductDefinitionFeatures(cTempLic.TemporaryLicenseProductDefinition));
								// DaysLeft is one less than the remaining days reported by the
								// temporary licence. This mirrors the Ignore branch below.
								DaysLeft = cTempLic.NumDaysRemaining - 1;
                                bValidate = false;
                                IsTemporaryLicense = true;
                                bLicenseIsValid = true;

                                bSuccess = true;
                                break;
							}

							// Choosing to run as Demo?
							case DialogResult.Ignore:
							{
								bValidate = false;
								String sDemoCode = ( HasUserProvidedKey ? _ActivationKey : licDialog.LicenseKey.Trim().ToUpper(CultureInfo.InvariantCulture) );

								cTempLic.TemporaryLicenseKey = sDemoCode;

								// The format is checked before NumDaysRemaining is read, so a
								// malformed code never reaches the day calculation.
								if (!cTempLic.IsValidTemporaryLicenseKeyFormat())
								{
                                    MessageBox.Show(LocalizedStrings.SR.Licensing_InvalidTemporaryLicenseCode, LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
									cTempLic.TemporaryLicenseKey = String.Empty;
									break;
								}
								else
								{
									if (cTempLic.NumDaysRemaining > 0)
									{
										UpdateFeatures(GetTemporaryLicenseProductDefinitionFeatures(cTempLic.TemporaryLicenseProductDefinition));

										SaveTemporaryLicenseCodeToRegistry(sDemoCode);

										IsTemporaryLicense = true;
										DaysLeft = cTempLic.NumDaysRemaining - 1;
										bLicenseIsValid = true;

										bDisplayLicensingCompleteMsg = true;

										bSuccess = true;
										break;
									}
									else
									{
                                       MessageBox.Show(LocalizedStrings.SR.Licensing_TemporaryLicenseIsInvalidOrExpired, LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
										cTempLic.TemporaryLicenseKey = String.Empty;
										IsTemporaryLicense = false;
										DaysLeft = 0;
										break;
									}
								}
							}

							// Say no (i.e. no activation, abort)
							case DialogResult.Cancel:
							case DialogResult.No:
							{
								// Exit now
								UserAbortedLicensing = true;
								bSuccess = true;
								bValidate = false;
								break;
							}
						}
					}

					// Now try to validate any current license
					m_oLicenseStatus = LicenseStatus.NotValidated;

					// Do we validate?
					if (bValidate)
					{
						m_oLicenseStatus = ValidateLicense(oLic);
						switch (m_oLicenseStatus)
						{
							// Valid License
							case LicenseStatus.Valid:
							{
								bLicenseIsValid = true;
								bSuccess = true;
								break;
							}
							// Any other status means we need to get the user involved and possibly activate the license
							case LicenseStatus.Expired:									// 16 
                            case LicenseStatus.UsageDaysExceeded:                       // 128 
							case LicenseStatus.EvaluationExpired:						// 26500
							case LicenseStatus.Deactivated:								// 262144
							default:
							{
								// After a failed validation the loop forces the dialog on the next
								// pass, even though a licence file was loaded. bLicenseLoaded =
								// false also disables the renewal reminder below.
								bValidateOnly = true;
								bLicenseLoaded = false;
								break;
							}
						} // End of switch (m_oLicenseStatus)
					}
				}// End of while (!bSuccess)

				// The reminder applies only to a stored licence validated on this run. Licences
				// activated through ApplyLicense are skipped.
				if (bLicenseLoaded && bLicenseIsValid && !m_bActivateAlways)
				{
					bool bRetry = RemindAndRenewExpiringLicense(oLic, m_bDoNotActivateViaLicenseServer, out bDisplayLicensingCompleteMsg);
					if (bRetry)
					{
						// Now try to validate any current license
						m_oLicenseStatus = ValidateLicense(oLic);
						switch (m_oLicenseStatus)
						{
							// Valid License
							case LicenseStatus.Valid:
                                    bLicenseIsValid = true;
								bSuccess = true;
								break;
							// Any other status means the license could not be validated
							case LicenseStatus.Expired:								// 16
                            case LicenseStatus.UsageDaysExceeded:					// 128
							case LicenseStatus.EvaluationExpired:					// 26500
							case LicenseStatus.Deactivated:							// 262144
							default:
							{
								bLicenseLoaded = false;
							}
							break;
						}
					}
				}

			}
			catch
			{}
			finally
			{
                licDialog.Dispose();
                oLic.Dispose();
			}

			// Even if we chose to run as demo or we were not activated,
			// tell them that we are done.
			if (bDisplayLicensingCompleteMsg)
			{
				String sMessage = String.Empty;
				if (bLicenseIsValid)
				{
					sMessage = LocalizedStrings.SR.Licensing_IsLicensed;
				}
				else
				{
					// If supressing the display, then do not show the activation failed dialog
					m_UISuppressionFlags &= ~UISuppressionFlags.LicenseValidated;
					sMessage = LocalizedStrings.SR.Licensing_IsNotLicensed;
				}

				if ((m_UISuppressionFlags & UISuppressionFlags.LicenseValidated) > 0)
				{
					MessageBox.Show(String.Format("{0} {1}.", ProductName, sMessage));
				}
			}
            return bLicenseIsValid;
        }

        /// <summary>
        /// Shows the renewal reminder for licences with an expiry date, rate-limited through the
        /// last-reminder date stored in the registry. More than 60 days left shows nothing. From 8
        /// to 60 days left it shows at most weekly. From 1 to 7 days left it shows at most daily.
        /// On the expiry day, and throughout the grace period, it shows on every start. It returns
        /// true only when an online renewal succeeded, so the caller must validate again.
        /// </summary>
        private bool RemindAndRenewExpiringLicense(ObsaroCryptoLicense oCryptoLicense, bool bDoNotActivateViaLicenseServer, out bool bShowIsLicensedDialog)
        {
            bool bRetry = false;
            bShowIsLicensedDialog = false;

            // Only do this if the license has an expiration date in it
            if (!oCryptoLicense.HasDateExpires)
            {
                return bRetry;
            }

            int ExpirationNoticeDays = 0; // Use an invalid value to simplify logic

            if (oCryptoLicense.IsInGracePeriod)
            {
                ExpirationNoticeDays = 0; // this causes a message for every time in the grace period.
            }
            else
            {
                DateTime dtLastReminder = GetLastExpirationDateReminderFromRegistry();
                // DateTime.MaxValue is the sentinel written after the user dismissed the
                // expiry-day notice. From then on no reminder appears outside the grace period,
                // until an activation or renewal resets the stored date.
                if (dtLastReminder == DateTime.MaxValue)  //if set to max value, we already passed expn date, skip process
                {
                    return bRetry;
                }

                ExpirationNoticeDays = 7;    //if license expiration is 7 or less days away, always display this message since it is the below default case
                if (DaysLeft > 60)
                {
                    ExpirationNoticeDays = -1;  //more than 60 days out - don't display
                }
                else if (DaysLeft <= 60 && DaysLeft > 7)
                {
                    ExpirationNoticeDays = 7;  //if expn is between 8-60 days away and they didn't say don't display, use a value that is reminding them weekly
                    // For example, with DaysLeft = 30 and the last reminder 3 days ago, 3 < 7, so
                    // the reminder is suppressed. After 8 days it shows again. A stored date in
                    // the future, written on dismissal below, also suppresses it.
                    if (dtLastReminder > SystemTime.Now.AddDays(-ExpirationNoticeDays)) // Has User asked to have this temporarily ignored? if so, don't display
                    {
                        ExpirationNoticeDays = -1;
                    }
                }
                else if ( DaysLeft <= 7 && DaysLeft > 0)
                {
                    ExpirationNoticeDays = 1;  //if expn is between 1-7 days away and they didn't say don't display, use a value that is reminding them daily
                    if (dtLastReminder > SystemTime.Now.AddDays(-ExpirationNoticeDays)) // Has User asked to have this temporarily ignored? if so, don't display
                    {
                        ExpirationNoticeDays = -1;
                    }
                }
                else if (DaysLeft >= 0)
                {
                    ExpirationNoticeDays = 0;    //display every time if it expires today
                }
            }
            
            // A negative DaysLeft skips the reminder entirely, even in the grace period. The value
            // -1 in ExpirationNoticeDays means "do not show" throughout this method.
            if (DaysLeft >= 0 && ExpirationNoticeDays != -1)  //if days left less then 0, it is just for the Demo license
            {
                if (CanChangeLicenseExpiration(oCryptoLicense))
                {
                    using (RenewLicenseDialog renewDlg = new RenewLicenseDialog(ProductName, oCryptoLicense, _ActivationKey, DaysLeft, ExpirationNoticeDays))
                    {
                        DialogResult oResult = renewDlg.ShowDialog();

                        //reset tracking of last time remained user
                        if (renewDlg.RemindUser)
                        {
                            SaveLastExpirationDateReminderToRegistry(SystemTime.Now);
                        }
                        else if (ExpirationNoticeDays == 0)
                        {
                            SaveLastExpirationDateReminderToRegistry(DateTime.MaxValue);
                        }
                        else
                        {
                            DateTime dtExpirationDate = oCryptoLicense.ObsaroExpirationDate();
                            SaveLastExpirationDateReminderToRegistry(dtExpirationDate.AddDays(-ExpirationNoticeDays));
                        }
                     
                        switch (oResult)
                        {
                            // Cancel had pressed, do nothing else
                            case DialogResult.Cancel:

                                break;
                            // pressed license, so try updating information
                            case DialogResult.Retry:

                                // reset, remind value since worries about cancel have passed
                                SaveLastExpirationDateReminderToRegistry(DateTime.MinValue);

                                // triggers manual updating for the license
                                //need to perform activation/validation stuff
                                ActivateSerialCodeStatus eStatus = ActivateCryptoShortCode(oCryptoLicense, _ActivationKey, bDoNotActivateViaLicenseServer);

                                switch (eStatus)
                                {
                                    case ActivateSerialCodeStatus.Successful:

                                        // Verify the license that we got from the lic server.
                                        bShowIsLicensedDialog = true;
                                        bRetry = true;

                                        break;
                                    case ActivateSerialCodeStatus.Failed:

                                        bShowIsLicensedDialog = false;

                                        break;
                                    case ActivateSerialCodeStatus.ManualActivation:
                                        // Manual method, that means we must exit
                                        ManualActivationRequired = true;
                                        bShowIsLicensedDialog = false;

                                        break;
                                }


                                break;
                        }
                    }      //end using
                }   //end CanChangeLicenseExpiration
                else
                {
                    DialogResult result = MessageBox.Show(LocalizedStrings.SR.Licensing_ExpirationWarning(ProductName, DaysLeft), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }        //end ExpirationNoticeDays
            return bRetry;
        }                  
               
        #region Silent Licensing related functionality
        // User supplied key
        public bool ApplyLicense(string sKey)
        {
            m_bActivateAlways = true;
            m_sUserProvidedKey = sKey;

            bool bResult = IsApplicationLicensed();

            m_sUserProvidedKey = string.Empty;
            m_bActivateAlways = false;

            return bResult;
        }


        /// <summary>
        /// Deactivates the licence held in LicenseCode on the server and removes it locally. A
        /// non-null ping result means the service was not reached, and the method returns false
        /// without any change. Local state is cleared only when the server returns a non-empty
        /// deactivation response.
        /// </summary>
        public bool DeactivateLicense()
        {
            CryptoLicense oCryptoLicense = this.NewCryptoLicense();
            oCryptoLicense.LicenseCode = LicenseCode;

            // If no connection to service, then we can't deactivate
            if (oCryptoLicense.PingLicenseService() != null)
            {
                DisplayLicensingError(LocalizedStrings.SR.Licensing_YouMustBeConnectedToInternetToDeactivate);
                return false;
            }

            string sDeactivation = oCryptoLicense.Deactivate();

            bool bSuccess = false;
            if ((sDeactivation != null) && (sDeactivation.Length > 0))
            {
                oCryptoLicense.Remove();

                LicenseIsValid = false;
                ExpirationText = String.Empty;
                LicenseCode = String.Empty;
                CanDeactivateLicense = false;

                bSuccess = true;
            }
            oCryptoLicense.Dispose();
            return bSuccess;
        }

        // This function simply checks if the license is valid, it bypasses UI.
        public bool IsLicenseStillValid()
        {
            ResetLicenseProperties();

            ObsaroCryptoLicense oLic = this.NewCryptoLicense();
            if (!LoadLicense(oLic))
                return false;

            // Now try to validate any current license
            m_oLicenseStatus = LicenseStatus.NotValidated;
            m_oLicenseStatus = ValidateLicense(oLic);

            oLic.Dispose();

            return ((m_oLicenseStatus == LicenseStatus.Valid));
        }
        #endregion
		
        // Extract licensing information from 'oLic' and place it
        // into properties this class exposes to its clients.
        internal void ExtractLicensingInfo(ObsaroCryptoLicense oCryptoLicense)
        {
            // Determine if they can remove this license
            string sLicenseType = oCryptoLicense.GetUserDataFieldValue(USERDATA_LICENSETYPE, "#");
            CanDeactivateLicense = ( !string.IsNullOrEmpty(sLicenseType) && sLicenseType.ToUpper() != PERMANENT_LICENSE );

            // Copy the license features into our local features array.
            for (int i = 0; i < m_bFeatures.Length; i++)
            {
                m_bFeatures[i] = oCryptoLicense.IsFeaturePresentEx(i);
            }

			int iDaysLeft;
			string sExpirationText;
			DetermineExpirationAndDaysLeft(oCryptoLicense, out iDaysLeft, out sExpirationText);

			DaysLeft = iDaysLeft;
			ExpirationText = sExpirationText;

            LicenseCode = oCryptoLicense.LicenseCode;
			IsEval = oCryptoLicense.IsEvaluationLicense();
			ExpirationDate = oCryptoLicense.ObsaroExpirationDate();

			LicenseIsValid = true;
        }

        /// <summary>
        /// Replaces all features. Entries beyond cFeatures stay false. cFeatures may hold at most
        /// MAX_LICENSE_FEATURES + 1 entries.
        /// </summary>
        private void UpdateFeatures(bool[] cFeatures)
        {
            // clear local features array.
            int iIndex;
            for (iIndex = 0; iIndex < m_bFeatures.Length; iIndex++)
            {
                m_bFeatures[iIndex] = false;
            }

            // Copy the new features into our local features array.
            for (iIndex = 0; iIndex < cFeatures.Length; iIndex++)
            {
                m_bFeatures[iIndex] = cFeatures[iIndex];
            }
        }

        private void InformUserOfLicensingProblem(LicenseStatus oLicenseStatus, bool bIsEval)
        {
            string sMessage = LocalizedStrings.SR.InvalidLicense;

            switch (oLicenseStatus)
            {
                case LicenseStatus.NotValidated:
                case LicenseStatus.SerialCodeInvalid:
                case LicenseStatus.SignatureInvalid:
                case LicenseStatus.MachineCodeInvalid:
                case LicenseStatus.UsageModeInvalid:
                case LicenseStatus.EvaluationlTampered:
                case LicenseStatus.GenericFailure:
                case LicenseStatus.InstancesExceeded:
                case LicenseStatus.RunTimeExceeded:
                case LicenseStatus.CumulativeRunTimeExceeded:
                case LicenseStatus.ServiceNotFound:
                case LicenseStatus.CustomValidationFailed:
                case LicenseStatus.LicenseServerMachineCodeInvalid:
                case LicenseStatus.DateRollbackDetected:
                case LicenseStatus.LocalTimeInvalid:
                case LicenseStatus.RemoteTimeInvalid:
                case LicenseStatus.HostAssemblyDifferent:
                case LicenseStatus.StrongNameVerificationFailed:
                case LicenseStatus.DomainInvalid:
                case LicenseStatus.FeatureMissing:
                case LicenseStatus.InValid:
                    sMessage = string.Format("{0}\n\n{1}", sMessage, LocalizedStrings.SR.LicenseError_InvalidLicenseWithCode((int)oLicenseStatus));
                    break;

                case LicenseStatus.ActivationFailed:
                    sMessage = LocalizedStrings.SR.Licensing_NoActivationsRemainForThisLicense;
                    break;

                case LicenseStatus.Expired:
                case LicenseStatus.UsageDaysExceeded:
                case LicenseStatus.UniqueUsageDaysExceeded:
                case LicenseStatus.ExecutionsExceeded:
                case LicenseStatus.EvaluationExpired:
                    if (bIsEval)
                    {
                        sMessage = LocalizedStrings.SR.Licensing_YourEvaluationLIcenseHasExpired;
                    }
                    else
                    {
                        sMessage = LocalizedStrings.SR.Licensing_YourLIcenseHasExpired;
                    }
                    break;
                case LicenseStatus.Deactivated:
                    sMessage = LocalizedStrings.SR.Licensing_ThisLicenseHasBeenDeactivated;
                    break; 
                    
                default:
                        break;
            }

            MessageBox.Show(sMessage, string.Format(LocalizedStrings.SR.Licensing_ErrorMessageBanner, ProductName), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void DisplayLicensingError( String sMessage) 
        {
            MessageBox.Show(sMessage, LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // Load the appropriate license file
        internal bool LoadLicense( CryptoLicense oCryptoLicense )
        {
            switch ( m_eLicenseStorageMode )
			{
				case LicenseStorageMode.FileStorage:
				{
					return LoadLicenseFromFile( oCryptoLicense );
				}
				case LicenseStorageMode.RegistryStorage:
				{
					return LoadLicenseFromRegistry( oCryptoLicense );   //the wrappers call different base functions to obtain and use the license key
				}
			}
			return false;
        }

        /// <summary>
        /// Load reports whether licence data was found in the registry. LicenseCode is published
        /// only in that case and otherwise keeps its reset value.
        /// </summary>
        private bool LoadLicenseFromRegistry(CryptoLicense oCryptoLicense)
        {
            oCryptoLicense.StorageMode = LicenseStorageMode.RegistryStorage;
             
            bool bValuesDetectedInRegistry = oCryptoLicense.Load();

            //Reset the license key value
            if (bValuesDetectedInRegistry)
            {
                LicenseCode = oCryptoLicense.LicenseCode; 
            }

            return bValuesDetectedInRegistry;
        }

        // Load the license from the configured license file
        private bool LoadLicenseFromFile( CryptoLicense oCryptoLicense )
        {
			if (!File.Exists(m_sLicenseFilePath) )
			{
				return false;
			}
			else
			{
				oCryptoLicense.StorageMode = LicenseStorageMode.FileStorage;
                oCryptoLicense.FileStoragePath = m_sLicenseFilePath;

				bool bLoaded = oCryptoLicense.Load();
				if (!bLoaded)
				{
					// Retry from the default storage location
					oCryptoLicense.FileStoragePath = null;
					bLoaded = oCryptoLicense.Load();
					oCryptoLicense.FileStoragePath = m_sLicenseFilePath;
				}
				if (bLoaded)
				{
					LicenseCode = oCryptoLicense.LicenseCode;
				}
				return bLoaded;
			}
        }

        // Fetch the license key from the license server
        private bool GetLicenseKeyFromSerial( CryptoLicense oCryptoLicense, String sSerialKey ) 
        {
			if ( !CryptoLicense.IsSerial( sSerialKey ) )
			{
				DisplayLicensingError( LocalizedStrings.SR.Licensing_InvalidLicenseKey );
				return false;
			}

			//if no connection to service, validation failed
		    if ( oCryptoLicense.PingLicenseService() != null )
			{
                DisplayLicensingError( LocalizedStrings.SR.Licensing_YouMustBeConnectedToInternetToActivate );
			    return false;
			}

			using ( LicensingUserDataDialog oDlg= new LicensingUserDataDialog( ProductName, m_cUserDataList ) )
			{
				if ( oDlg.ShowDialog() == DialogResult.OK )
				{
					List<LicenseUserData> cMachineData = GetMachineData();

					string sUserDataAsXml = CreateXMLString( m_cUserDataList, cMachineData );

					SerialValidationResult oResult = oCryptoLicense.GetLicenseFromSerial( sSerialKey, sUserDataAsXml );

					if ( oResult != SerialValidationResult.Valid )
					{
						DisplayLicensingError( LocalizedStrings.SR.Licensing_InvalidLicenseKey );
					}
					return ( oResult == SerialValidationResult.Valid );
				}
				else
				{
					DisplayLicensingError( LocalizedStrings.SR.Licensing_TheLicenseWillNotBeAppliedUnlessRegistrationFormCompleted );
					return false;
				}
			}
	    }

        /// <summary>
        /// Activates a serial code. The flow is: check the format, collect the registration form,
        /// then try the licence server. If the server cannot be reached and the user chooses
        /// Manual, or the server is disabled, it writes an encrypted manual activation file
        /// instead. It returns Successful or Failed from the server, Quit when the user cancels, or
        /// ManualActivation once the file is written.
        /// </summary>
        private ActivateSerialCodeStatus ActivateCryptoShortCode(CryptoLicense oCryptoLicense, string sActivationKey, bool bDoNotActivateViaLicenseServer)
		{
			// Remove spaces and stuff from the text to make it easier for the user to type it in.
			String sShortCode = sActivationKey.Trim().ToUpper(CultureInfo.InvariantCulture);

			// Is this an actual valid short code?
			if ( !CryptoLicense.IsSerial( sShortCode ) )
			{
				DisplayLicensingError( LocalizedStrings.SR.Licensing_InvalidLicenseKey );
				return ActivateSerialCodeStatus.Failed;
			}

			ActivateSerialCodeStatus eStatus = GetLicensingUserData();
			// If error, return it.
			if ( eStatus == ActivateSerialCodeStatus.Quit || eStatus == ActivateSerialCodeStatus.Failed )
			{
				return eStatus;
			}

			List<LicenseUserData> cMachineData = GetMachineData();

			if (!bDoNotActivateViaLicenseServer)
			{
				bool bDoActivation = true;
				String sUserDataXml = CreateXMLString( m_cUserDataList, cMachineData );
				// The loop repeats only for NotConnected with "Try again". Any other server result
				// returns immediately, and "Manual" falls through to writing the file.
				while ( bDoActivation )
				{
					ActivateSerialCodeStatus eActivationStatus = ActivateSerialCodeStatus.Failed;
					using ( ContactingLicenseServerDialog oDlg = new ContactingLicenseServerDialog() )
					{
						oDlg.UserDataAsXml = sUserDataXml;
						oDlg.License = oCryptoLicense;
						oDlg.ActivationKey = sShortCode;

						if ( oDlg.ShowDialog( null ) == DialogResult.Cancel )
						{
							return ActivateSerialCodeStatus.Quit;
						}
						eActivationStatus = oDlg.ActivationStatus;
					}

					if ( eActivationStatus != ActivateSerialCodeStatus.NotConnected )
					{
						if ( eActivationStatus == ActivateSerialCodeStatus.Failed )
						{
                            DisplayLicensingError( LocalizedStrings.SR.License_InvalidLicense );
						}

						return eActivationStatus;
					}

					// Not connected, inform user
					// either try again, manual mode, or quit.
					if ( eActivationStatus == ActivateSerialCodeStatus.NotConnected )
					{
						LicenseActivationUnavailableDialog oServerUnavailableDlg = new LicenseActivationUnavailableDialog();

						oServerUnavailableDlg.ShowDialog();

						switch ( oServerUnavailableDlg.ButtonChoice )
						{
							case LicenseActivationUnavailableDialog.EButtonChoice.TryAgain:
							{
								break;
							}
							case LicenseActivationUnavailableDialog.EButtonChoice.Manual:
							{
								bDoActivation = false;
								break;
							}
							case LicenseActivationUnavailableDialog.EButtonChoice.Quit:
							{
								return ActivateSerialCodeStatus.Quit;
							}
						}
					}
				}
			}

			ManualActivationData oData = new ManualActivationData();

			// First fill in the data the user filled in
			foreach ( LicenseUserData aData in m_cUserDataList )
			{
				oData.UserData.DataFields.Add( new DataFields( aData.FieldLabel, aData.FieldValue ) );
			}
			// Next fill in the machine data
			foreach ( LicenseUserData aData in cMachineData )
			{
				oData.UserData.DataFields.Add( new DataFields( aData.FieldLabel, aData.FieldValue ) );
			}

			oData.LicenseServiceFilePath = m_sLicenseServiceFilePath;
			oData.ActivationKey = sActivationKey;
			oData.ValidationKey = m_sValidationKey;
			// The machine code ties the manual activation request to this computer. It goes
			// through a virtual method so that derived classes can substitute it.
			oData.MachineCode = GetLocalMachineCodeAsString( oCryptoLicense );

			XmlWriterSettings cSettings = new XmlWriterSettings();

			cSettings.Indent = false;
			cSettings.OmitXmlDeclaration = true;
			cSettings.NewLineChars = String.Empty;
			cSettings.NewLineHandling = NewLineHandling.None;

			// The empty namespace mapping, together with the omitted declaration and the
			// suppressed newlines, produces a single-line XML string without xmlns attributes
			// before encryption.
			XmlSerializerNamespaces cNamespaces = new XmlSerializerNamespaces();
			cNamespaces.Add( String.Empty, String.Empty );

			StringWriter cStringWriter = new StringWriter();
			XmlWriter cXmlWriter = XmlWriter.Create( cStringWriter, cSettings );

			XmlSerializer cSerializer = new XmlSerializer( typeof( ManualActivationData ) );
			cSerializer.Serialize( cXmlWriter, oData, cNamespaces );
		
			string sSerializedData = cStringWriter.ToString();

			String sSaveLocation = m_sManualActivationFolder;

			// Must set activation filename.
			String sActivationFilename = Path.GetFileNameWithoutExtension( m_sLicenseServiceFilePath );
			int iIndex = sActivationFilename.ToUpper().IndexOf( "_SETTINGS" );
			if ( iIndex > 0 )
			{
				sActivationFilename = sActivationFilename.Substring( 0, iIndex );
			}
			else
			{
                sActivationFilename = ProductName;
			}
			sActivationFilename = String.Format("{0}_Activation{1}.lmdat", sActivationFilename, GetMachineIdentifiers(oData.UserData));
			// Company and computer names come from user input and from the machine. Characters
			// that are invalid in a file name are replaced with '_' so that the path can be
			// created.
			if (sActivationFilename.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
			{
				foreach (Char cChar in Path.GetInvalidFileNameChars())
				{
					sActivationFilename = sActivationFilename.Replace(cChar, '_');
				}
			}
			String strPath = Path.Combine( sSaveLocation, sActivationFilename );

			// Try to save the file.
			FileStream oFile = null;
			StreamWriter oStreamWrite = null;
			try
			{
				// FileMode.Create overwrites an earlier activation file for the same product,
				// company and computer.
				oFile = new FileStream( strPath, FileMode.Create, FileAccess.Write );
				oStreamWrite = new StreamWriter( oFile );
				oStreamWrite.Write( oCryptoLicense.EncryptString( sSerializedData ) );
				oStreamWrite.Close();
				oFile.Close();
				if ( ( m_UISuppressionFlags & UISuppressionFlags.ManualActivation ) > 0 )
				{
					ManualActivationDialog manDlg = new ManualActivationDialog( strPath );
					manDlg.ShowDialog();
				}
				return ActivateSerialCodeStatus.ManualActivation;
			}
			catch ( Exception e )
			{
				MessageBox.Show( String.Format( "{0} {1}.\r\n\r\n{2}", LocalizedStrings.SR.Licensing_UnableToSaveManualActivationFile, sSaveLocation, e.Message ), LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error );

				ActivateSerialCodeStatus eStat = ActivateSerialCodeStatus.Failed;
				// When the key was supplied by the caller there is no dialog to return to, so a
				// save failure ends licensing (Quit) instead of offering another attempt.
				if ( HasUserProvidedKey )
				{
					eStat = ActivateSerialCodeStatus.Quit;
				}
				
				return eStat;
			}
			finally
			{
				if ( oStreamWrite != null )
				{
					oStreamWrite.Close();
				}
				if ( oFile != null )
				{
					oFile.Close();
				}
			}
		}

        protected virtual string GetLocalMachineCodeAsString(CryptoLicense oCryptoLicense)
        {
            return oCryptoLicense.GetLocalMachineCodeAsString();
        }

		/// <summary>
		/// Copies previously saved registration values into the form fields, matching by exact
		/// field name. Fields with no saved value keep their current value. It returns false when
		/// nothing has been saved yet.
		/// </summary>
		protected virtual bool PrefillUserData()
		{
            //pull registration info values from the registry
            string sLastUsedRegistrationXml = GetRegistrationFromRegistry();
			if ( string.IsNullOrEmpty(sLastUsedRegistrationXml)  )
			{
                return false;
			}

			UserData oUser = UserDataHelper.FromXMLString( sLastUsedRegistrationXml );

			// Now set the values in the user data which exactly match.
			foreach ( LicenseUserData oData in m_cUserDataList )
			{
				String sFieldName = oData.FieldLabel;
				if ( string.IsNullOrEmpty(sFieldName) )
				{
					continue;
				}

				foreach (DataFields oPair in oUser.DataFields)
				{
					if ( oPair.FieldName == sFieldName )
					{
						oData.FieldValue = oPair.FieldValue;
						break;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Saves only the registration form fields. Machine data is passed as an empty list so that
		/// it is not stored in the registry.
		/// </summary>
		protected void PersistUserData()
		{
            List<LicenseUserData> cEmptyMachineData = new List<LicenseUserData>();  //The form fill loses this data, so store it now
            string sUserData = CreateXMLString(m_cUserDataList, cEmptyMachineData);

            // Save the info to the registry which will be prefilled into future forms
            SaveRegistrationToRegistry(sUserData);
        }

		/// <summary>
		/// Persisted only after the user confirmed the form. Cancelling returns Quit for a supplied
		/// key, because there is no dialog to return to, and Failed otherwise.
		/// </summary>
		protected virtual ActivateSerialCodeStatus GetLicensingUserData() 
		{
			PrefillUserData();
			using ( LicensingUserDataDialog oDlg = new LicensingUserDataDialog( ProductName, m_cUserDataList ) )
			{
				if ( oDlg.ShowDialog() != DialogResult.OK )
				{
					DisplayLicensingError( LocalizedStrings.SR.Licensing_TheLicenseWillNotBeAppliedUnlessRegistrationFormCompleted );
					if ( HasUserProvidedKey )
					{
						return ActivateSerialCodeStatus.Quit;
					}
					return ActivateSerialCodeStatus.Failed;
				}
			}

			PersistUserData();

			return ActivateSerialCodeStatus.Successful;
		}

		/// <summary>
		/// Produces "_Company_&lt;CompanyName&gt;_Computer_&lt;ComputerName&gt;". A missing field
		/// contributes an empty value, for example "_Company__Computer_PC01".
		/// </summary>
		private string GetMachineIdentifiers( UserData oUserData )
		{
			string[,] aKeysNames = { { "CompanyName", "Company" }, { "ComputerName", "Computer" } };
			string sIds = String.Empty;
			for ( int i = 0; i <= aKeysNames.GetUpperBound( 0 ); i++ )
			{
				sIds += String.Format( "_{0}_{1}", aKeysNames[i, 1], GetFieldValue( oUserData, aKeysNames[i, 0] ) );
			}

			return sIds;
		}

		private string GetFieldValue( UserData cUserData, string sFieldName )
		{
			String sValue = String.Empty;

			foreach ( DataFields df in cUserData.DataFields )
			{
				if ( df.FieldName.Equals( sFieldName, StringComparison.OrdinalIgnoreCase ) )
				{
					sValue = df.FieldValue;
					break;
				}
			}
			return sValue;
		}

		// Create the standard user data used by our licensing
		private List<LicenseUserData> CreateUserDataList( ) 
		{
            List<LicenseUserData> cList = new List<LicenseUserData>
                {
                    new LicenseUserData(LocalizedStrings.SR.LicenseUserForm_CompanyName, "CompanyName", true, LicenseUserData.ValidationType.None),
                    new LicenseUserData(LocalizedStrings.SR.LicenseUserForm_YourName, "UserName", true, LicenseUserData.ValidationType.None),
                    new LicenseUserData(LocalizedStrings.SR.LicenseUserForm_TelephoneNumber, "Telephone", false, LicenseUserData.ValidationType.None),
                    new LicenseUserData(LocalizedStrings.SR.LicenseUserForm_EMailAddress, "Email", true, LicenseUserData.ValidationType.EMail)
                };
		    return cList;
		}

        protected virtual ObsaroCryptoLicense NewCryptoLicense()
        {
            return new ObsaroCryptoLicense(m_eLicenseStorageMode, m_sValidationKey)
                {
                    LicenseServiceURL = LicenseServiceURL,
                    LicenseServiceSettingsFilePath = m_sLicenseServiceFilePath,
                    FileStoragePath = m_sLicenseFilePath
                };
        }

        /// <summary>
        /// Every path here resets LicenseIsValid first. An empty licence code returns InValid
        /// without showing anything to the user. Any status other than Valid shows an error box. A
        /// Valid status saves the licence to its storage and publishes its details through the
        /// static properties.
        /// </summary>
        private LogicNP.CryptoLicensing.LicenseStatus ValidateLicense(ObsaroCryptoLicense oCryptoLicense)
        {
            LicenseIsValid = false;

            // Do not validate new licenses
            if (oCryptoLicense.LicenseCode == null || oCryptoLicense.LicenseCode.Length == 0)
            {
                return LicenseStatus.InValid;
            }

            LicenseStatus oLicenseStatus = oCryptoLicense.Status;

            // A user who has just entered or activated a licence may still carry an old
            // Deactivated record from a previous deactivation. That record is cleared only once,
            // because the flag is reset, so a genuinely deactivated licence reports Deactivated on
            // later checks.
            if (m_bUserHasActivated && oLicenseStatus == LicenseStatus.Deactivated)
            {
                m_bUserHasActivated = false;

                oLicenseStatus = ValidateAndClearDeactivationStatus(oCryptoLicense);
            }

            if (oLicenseStatus == LicenseStatus.Valid)
            {
                // Since all license validation now occurs in the wrapped crypto licensing object, save the license here for anyone
                oCryptoLicense.Save();

                ExtractLicensingInfo(oCryptoLicense);
            }
            else
            {
                //eval license status tells the type of error message to display
                InformUserOfLicensingProblem(oLicenseStatus, oCryptoLicense.IsEvaluationLicense());
            }

            return oLicenseStatus;
        }

        /// <summary>
        /// Removes the deactivation record from a non-evaluation license and recalculates its status.
        /// </summary>
        /// <param name="oCryptoLicense">
        /// The license to remove the deactivation mark from and clean up.
        /// </param>
        /// <returns>
        /// The license status after the deactivation record has been removed.
        /// </returns>
        private LicenseStatus ValidateAndClearDeactivationStatus(CryptoLicense oCryptoLicense)
        {
            // Evaluation licences keep their deactivation record. Only the current status is
            // reported for them.
            if (oCryptoLicense.IsEvaluationLicense())
                return oCryptoLicense.Status;

            // Remove the last deactivation response from the license server so it won't trigger another reactivation.
            oCryptoLicense.DeleteDeactivationRecord();

            string origLicenseCode = oCryptoLicense.LicenseCode;

            // Null the cached result of validation and recalculate the LicenseStatus after removing the deactivation record.
            oCryptoLicense.LicenseCode = null;
            oCryptoLicense.LicenseCode = origLicenseCode;

            return oCryptoLicense.Status;
        }

        /// <summary>
        /// Collects machine details through WMI, with Environment used as a fallback. Each query
        /// fails independently, and a failed query leaves its fields empty. The list order must
        /// match DataIndices, because the values are assigned by those indices.
        /// </summary>
        public List<LicenseUserData> GetMachineData()
		{
            // Gather up information about this computer.
			string sMACAddress="";
			try
			{
                ManagementObjectSearcher oMos = new ManagementObjectSearcher("SELECT MACAddress FROM Win32_NetworkAdapterConfiguration where IPEnabled=true");
                ManagementObjectCollection.ManagementObjectEnumerator oMoEnum = oMos.Get().GetEnumerator();
                // Only the first IP-enabled adapter is used. A machine with no such adapter sends
                // an empty MAC address.
                if ( oMoEnum.MoveNext() )
				{
                    sMACAddress = ProcessWMIResult(oMoEnum.Current["MACAddress"]);
				}
			}
			catch( Exception e )
			{
			    LogExceptionString( String.Format( "GetMachineData(SELECT MACAddress FROM Win32_NetworkAdapterConfiguration where IPEnabled=true) threw an exception. Message:{0}",
															  e.Message ) );
			}

			// A non-blank hostname override takes precedence over both the WMI name and
			// Environment.MachineName.
			String sComputerName = m_sHostnameOverride;
			String sComputerMfg = String.Empty;
			String sComputerModel = String.Empty;
			String sUserLogin = String.Empty;
			try
			{
				ManagementObjectSearcher cMos = new ManagementObjectSearcher("SELECT Name, UserName, Manufacturer, Model FROM Win32_ComputerSystem");
               ManagementObjectCollection.ManagementObjectEnumerator cMoEnum = cMos.Get().GetEnumerator();
				if ( cMoEnum.MoveNext() )
				{
					if ( StringHelpers.IsNullOrWhiteSpace( sComputerName ) )
					{
						sComputerName = ProcessWMIResult(cMoEnum.Current["Name"]);
					}
					sComputerMfg = ProcessWMIResult(cMoEnum.Current["Manufacturer"]);
					sComputerModel = ProcessWMIResult(cMoEnum.Current["Model"]);
				}
				sUserLogin = ProcessWMIResult(cMoEnum.Current["UserName"]);
			}
			catch (Exception e)
			{
				LogExceptionString(String.Format("GetMachineData(SELECT Name, UserName, Manufacturer, Model FROM Win32_ComputerSystem) threw an exception. Message:{0}", e.Message));
			}

			try
			{
				if ( StringHelpers.IsNullOrWhiteSpace( sComputerName ) )
				{
					sComputerName = Environment.MachineName;
				}

				if ( !StringHelpers.IsNullOrWhiteSpace( Environment.UserDomainName ) 
					&& !StringHelpers.IsNullOrWhiteSpace( Environment.UserName ) )
				{
					sUserLogin = string.Format("{0}\\{1}", Environment.UserDomainName, Environment.UserName);
				}
				else if ( !StringHelpers.IsNullOrWhiteSpace( Environment.UserName ) )
				{
					sUserLogin = Environment.UserName;
				}

				// otherwise leave as default, don't try to determine or call Environment.
			}
			catch
			{}

			String sOperatingSystem = String.Empty;
			try
			{
				ManagementObjectSearcher cMos = new ManagementObjectSearcher("SELECT Caption, Version FROM Win32_OperatingSystem");
                ManagementObjectCollection.ManagementObjectEnumerator cMoEnum = cMos.Get().GetEnumerator();
				if ( cMoEnum.MoveNext() )
				{
					sOperatingSystem = String.Format("{0} {1}", ProcessWMIResult(cMoEnum.Current["Caption"]), ProcessWMIResult(cMoEnum.Current["Version"]));
				}
			}
			catch (Exception e)
			{
				LogExceptionString(String.Format("GetMachineData(SELECT Caption, Version FROM Win32_OperatingSystem) threw an exception. Message:{0}", e.Message));
			}

			try
			{
				if ( StringHelpers.IsNullOrWhiteSpace( sOperatingSystem ) )
				{
					sOperatingSystem = String.Format( "{0} {1}", Environment.OSVersion.Platform, Environment.OSVersion.Version );
				}
			}
			catch
			{}

			// The labels here form the field names in the XML that is sent. "WindowsUICulture"
			// fills the DataIndices.InstalledUICulture position.
			List<LicenseUserData> cMachineDataList = new List<LicenseUserData>
			                                         	{
			                                         		new LicenseUserData("", "MACAddress", true, LicenseUserData.ValidationType.None),
			                                         		new LicenseUserData("", "ComputerName", true, LicenseUserData.ValidationType.None),
			                                         		new LicenseUserData("", "UserLoginName", true, LicenseUserData.ValidationType.None),
			                                         		new LicenseUserData("", "ComputerMfg", true, LicenseUserData.ValidationType.None),
			                                         		new LicenseUserData("", "ComputerModel", true, LicenseUserData.ValidationType.None),
			                                         		new LicenseUserData("", "OperatingSystem", true, LicenseUserData.ValidationType.None),
			                                         		new LicenseUserData("", "WindowsUICulture", true, LicenseUserData.ValidationType.None),
			                                         		new LicenseUserData("", "ApplicationUICulture", true, LicenseUserData.ValidationType.None)
			                                         	};
			cMachineDataList[(int)DataIndices.InstalledUICulture].FieldValue = CultureInfo.InstalledUICulture.Name;
			cMachineDataList[(int)DataIndices.ApplicationUICulture].FieldValue = CultureInfo.CurrentUICulture.Name;
			cMachineDataList[(int)DataIndices.MACAddress].FieldValue = sMACAddress;
			cMachineDataList[(int)DataIndices.ComputerName].FieldValue = sComputerName;
			cMachineDataList[(int)DataIndices.ComputerMfg].FieldValue = sComputerMfg;
			cMachineDataList[(int)DataIndices.ComputerModel].FieldValue = sComputerModel;
			cMachineDataList[(int)DataIndices.UserLoginName].FieldValue = sUserLogin;
			cMachineDataList[(int)DataIndices.OperatingSystem].FieldValue = sOperatingSystem;

		    return cMachineDataList;
		}

		private static void LogExceptionString(string sErrMsg)
		{
			Trace.WriteLine(sErrMsg);
		}

		private string ProcessWMIResult(object oWMIObject)
		{
			if ( oWMIObject == null )
			{
				return String.Empty;
			}
			return oWMIObject.ToString();
		}

		/// <summary>
		/// Puts every published property back to the "unlicensed" state before a new check, so
		/// values from a previous run cannot leak into it.
		/// </summary>
		private void ResetLicenseProperties()
		{
			DaysLeft = -1;
			LicenseCode = String.Empty;
			IsEval = false;
			ExpirationDate = DateTime.MaxValue;
			LicenseIsValid = false;
			IsTemporaryLicense = false;
			IsEval = false;
			CanDeactivateLicense = false;
			ManualActivationRequired = false;
			UserAbortedLicensing = false;
			IsGracePeriod = false;
			ExtendedExpirationDate = DateTime.MaxValue;
            for (int i = 0; i < m_bFeatures.Length; i++)
            {
                m_bFeatures[i] = false;
            }
		}

        // Create a Serialized 'machine data' XML blob for storage.
        public static string CreateXMLString(List<LicenseUserData> cUserDataList, List<LicenseUserData> cMachineData)
        {
            UserData oUser = new UserData();

            foreach (LicenseUserData oData in cUserDataList)
            {
                oUser.DataFields.Add(new DataFields(oData.FieldLabel, oData.FieldValue));
            }

            foreach (LicenseUserData oLabel in cMachineData)
            {
                oUser.DataFields.Add(new DataFields(oLabel.FieldLabel, oLabel.FieldValue));
            }

            return UserDataHelper.ToXMLString(oUser);
        }

		private String GetTemporaryLicenseCodeFromRegistry()
		{
			LicensingRegistry oReg = new LicensingRegistry(m_sValidationKey, ProductName);
			return oReg.TemporaryKey;
		}
		/// <summary>
		/// Saving either code also clears the reminder date, so the expiry reminder starts afresh
		/// for the new code.
		/// </summary>
		private void SaveTemporaryLicenseCodeToRegistry(string sTemporaryLicenseCode)
		{
			LicensingRegistry oReg = new LicensingRegistry(m_sValidationKey, ProductName);
			oReg.TemporaryKey = sTemporaryLicenseCode;
			oReg.LastNotification = DateTime.MinValue;
            oReg.SaveLicensingRegistrySettings();
		}

		internal String GetActivationCodeFromRegistry()
		{
			LicensingRegistry oReg = new LicensingRegistry(m_sValidationKey, ProductName);
			return oReg.ActivationKey;
		}
		internal void SaveActivationCodeToRegistry(string sActivationCode)
		{
			LicensingRegistry oReg = new LicensingRegistry(m_sValidationKey, ProductName);
			oReg.ActivationKey = sActivationCode;
			oReg.LastNotification = DateTime.MinValue;
            oReg.SaveLicensingRegistrySettings();
		}

        /// <summary>
        /// Masks a key for display by replacing characters with 'X' and keeping dashes. Keys of 10
        /// characters or fewer are masked entirely, except for dashes. Longer keys keep their first
        /// 4 characters, or fewer if a dash comes earlier, and always keep their last 4. For
        /// example, "ABCDEFGHIJKL" becomes "ABCDXXXXIJKL", and "ABC-DEF-GHIJ" becomes
        /// "ABC-XXX-GHIJ" because the first dash at index 3 moves the start of the mask to 3.
        /// </summary>
        internal static String MaskKey(String sKey)
        {
            if (string.IsNullOrEmpty(sKey))
            {
                return string.Empty;
            }

            int start = 0;
            int end = sKey.Length;
            if (sKey.Length > 10)
            {
                // Don't mask a standard beginning of 4 characters or the last 4 characters if we have enough length.
                start = 4;
                end = sKey.Length - 4;
                // If we have the AAA-BBB or AAA-BBB-CCC syntax defined, use that to do the masking
                if (sKey.Contains("-"))
                {
                    // The first dash caps the unmasked prefix, so "AB-..." keeps only "AB"
                    // visible. A dash beyond index 4 is ignored and the prefix stays at 4.
                    start = sKey.IndexOf('-');
                    if (start > 4)
                    {
                        start = 4;
                    }
                    if (start < (sKey.Length - 4))
                    {
                        end = sKey.Length - 4;
                    }
                }
            }

            char[] chars = sKey.ToCharArray();
            for (int i = start; i < end; i++)
            {
                if (chars[i] != '-')
                {
                    chars[i] = 'X';
                }
            }
            return new String(chars);
        }

        private DateTime GetLastExpirationDateReminderFromRegistry()
        {
            LicensingRegistry oReg = new LicensingRegistry(m_sValidationKey, ProductName);
            return oReg.LastNotification;
        }
        private void SaveLastExpirationDateReminderToRegistry(DateTime oDateTime)
        {
            LicensingRegistry oReg = new LicensingRegistry(m_sValidationKey, ProductName);
            oReg.LastNotification = oDateTime;
            oReg.SaveLicensingRegistrySettings();
        }

        private string GetRegistrationFromRegistry()
        {
            LicensingRegistry oReg = new LicensingRegistry(m_sValidationKey, ProductName);
            return oReg.RegistrationXml;
        }
        private void SaveRegistrationToRegistry(string sRegistrationXml)
        {
            LicensingRegistry oReg = new LicensingRegistry(m_sValidationKey, ProductName);
            oReg.RegistrationXml = sRegistrationXml;
            oReg.SaveLicensingRegistrySettings();
        }
        protected const string PERMANENT_LICENSE = "PERMANENT";
        protected const string LEASE_LICENSE = "LEASE";
        protected const string USERDATA_LICENSETYPE = "LicenseType";

        /// <summary>
        /// A company license/licensing service file will name the file according to some string of Product name followed by version
        /// such as XXX_M.m_Settings.xml, where XXX can be any string but is usually sed to refer to a project name. This will then
        /// be used to match to an Enum that targets one of a defined list of products with temporary licenses. This temp license can
        /// be set to a variety of products but there must be an enum mapped to each product/project list and then in each new project
        /// override the mapping from this generic enum to the new specified project.
        /// </summary>
        /// <param name="sLicenseServicePath">The License Service Path</param>
        public static bool ParseProjectDefinitionFromLicenseServiceFilePath(string sLicenseServicePath, out Obsaro.Licensing.TemporaryLicense.Product eProduct, out int iMajorVer, out int iMinorVer)
        {
            bool bFound = false;
            eProduct = Obsaro.Licensing.TemporaryLicense.Product.Unknown;
            iMajorVer = -1; iMinorVer = -1;

            // We need to determine the Product defintion and Version values - which I am relying on the file path to contain the product name and version.
            // This would parse the generic XXX string that should be in the filename in the Licensing Service File (the file with the _Settings.xml in the name)
            // Product name has to always be the first part of the product ID and the version has to always have a V as its label.
            string sName = String.Empty;
            string sVer = String.Empty;

            // The suffix match is case-sensitive and uses the last occurrence. A path without
            // "_Settings.xml" never matches.
            int iIndex = sLicenseServicePath.LastIndexOf("_Settings.xml");
            if (iIndex == -1)
            {
                return false;
            }

            string sTemp = sLicenseServicePath.Remove(iIndex);

            // A bare file name with no directory part is rejected, because the name is taken only
            // after the last backslash.
            iIndex = sTemp.LastIndexOf('\\');
            if (iIndex == -1)
            {
                return false;
            }

            sTemp = sTemp.Substring(iIndex + 1);
            string[] sLic = sTemp.Split(new char[] { '_' });

            // Exactly one underscore must remain before "_Settings.xml". "My_DTA_V2.1" splits into
            // three parts and is rejected.
            if (sLic.Length == 2)
            {
                sName = sLic[0];
                if (sLic[1][0] == 'V')
                {
                    sVer = sLic[1].Remove(0, 1);
                }
            }
            if (sName.Length > 0 && sVer.Length > 0)
            {
                switch (sName.ToUpper())
                {                    
                    case "61850TEST":
                        {
                            eProduct = Obsaro.Licensing.TemporaryLicense.Product.P61850Test;
                        }
                        break;
                    case "DTA":
                        {
                            eProduct = Obsaro.Licensing.TemporaryLicense.Product.DTA;
                        }
                        break;
                    case "F6MULTIAMPCONFIG":
                        {
                            eProduct = Obsaro.Licensing.TemporaryLicense.Product.F6MultiAmpConfig;
                        }
                        break;
                    case "F6TEST":
                        {
                            eProduct = Obsaro.Licensing.TemporaryLicense.Product.F6Test;
                        }
                        break;
                    case "PROTECTIONSUITE":
                        {
                            eProduct = Obsaro.Licensing.TemporaryLicense.Product.ProtectionSuite;
                        }
                        break;
                    case "SFRA":
                        {
                            eProduct = Obsaro.Licensing.TemporaryLicense.Product.SFRA;
                        }
                        break;
                    default:
                        {
                            return false;
                        }
                }
                // The version needs exactly two dot-separated integers. "2.1.3" and "2" both leave
                // bFound false.
                string[] sVersion = sVer.Split(new char[] { '.' });
                if (sVersion.Length == 2)
                {
                    if (!int.TryParse(sVersion[0], out iMajorVer))
                    {
                        return false;
                    }

                    if (!int.TryParse(sVersion[1], out iMinorVer))
                    {
                        return false;
                    }
                    
                    bFound = true;
                }
            }

            return bFound;
        }

        /// <summary>
        /// Identifies a client defined list of TemporaryLicense Product codes. These definitions represent products that the client
        /// release will have to identify supported changes. Each product must be mapped back to a target platform product by overriding
        /// ParseProjectDefinitionFromLicenseServiceFilePath method. 
        /// </summary>
        /// <returns>A List of client defined product definitions that are handled by GetTemporaryLicenseProductDefinitionFeatures</returns>
        protected virtual List<int> GetTemporaryLicenseProductCodeDefinitions()
        {
            //This can be used to define a list of client Temporary license definitions for inferring behaviors for the program.
            return new List<int>();
        }

        /// <summary>
        /// Identifies a client defined function to return an array of known licensing production features. A client 
        /// must also override the function above and return their own defined product code feature definitions in order to create a temporary 
        /// license with the target features for testing/evaluation.
        /// </summary>
        /// <param name="iTemporaryLicenseProductDefinition">The temporary license product definition</param>
        /// <returns>The features enabled for the product definition</returns>
        protected virtual Boolean[] GetTemporaryLicenseProductDefinitionFeatures(int iTemporaryLicenseProductDefinition)
        {
            return new Boolean[0];
        }

		/// <summary>
		/// DaysLeft starts as the usage-day count and is overridden by the calendar expiry when
		/// there is one. Evaluation licences take the smaller of the two. For example, with an
		/// expiry 10 days away and 25 usage days, an evaluation licence gets 10. A licence with
		/// neither an expiry nor evaluation gets Int32.MaxValue and empty text, which is what
		/// suppresses the expiry reminder logic.
		/// </summary>
		protected void DetermineExpirationAndDaysLeft(ObsaroCryptoLicense oCryptoLicense, out int DaysLeft, out String ExpirationText)
		{
			bool bEval = oCryptoLicense.IsEvaluationLicense();

			DaysLeft = oCryptoLicense.RemainingUsageDays;
			
			// Do we have date left?
			if (oCryptoLicense.HasDateExpires || bEval)
			{
				DateTime dtExpirationDate = oCryptoLicense.ObsaroExpirationDate();

				#region Determine DaysLeft
				if (oCryptoLicense.HasDateExpires)
				{
					// The difference is measured from today's midnight, and the cast truncates. An
					// expiry at 00:00 tomorrow gives 1, and an expiry earlier today gives 0 or a
					// negative number.
					TimeSpan t = dtExpirationDate - SystemTime.Now.Date;
					if (bEval)
					{
						DaysLeft = Math.Min(DaysLeft, (int)(t.TotalDays));
					}
					else
					{
						DaysLeft = (int)t.TotalDays;
					}
				}
				#endregion

				#region Determine best Expiration Text
				if (bEval)
				{
					ExpirationText = LocalizedStrings.SR.Evaluation(DaysLeft);
				}
				else
					ExpirationText = LocalizedStrings.SR.Expires(dtExpirationDate.ToString(DateHelper.GetDateFormat(ETimestampFormat.DateOnly)));
				#endregion
			}
			else
			{
				ExpirationText = String.Empty;
				DaysLeft = Int32.MaxValue;
			}
		}
        #region helper method for expiration message
        /// <summary>
        /// Renewal is offered only for licences with an expiry date. Others receive just a warning
        /// box.
        /// </summary>
        public static bool CanChangeLicenseExpiration(LogicNP.CryptoLicensing.CryptoLicense oLic)
        {
            bool bReturn = false;

            //needs to have an expiration date set to bother with this check
            if (oLic.HasDateExpires)
            {
                  bReturn = true; 
            }

            return bReturn;
        }
        #endregion
  	}
}
