/*
 * License panel that deactivates and applies licenses through SFRALicense and fills its fields
 * from NewLicensing. Applying a key first captures the evaluation state and feature flags. After a
 * successful apply, the license counts as changed if it is an evaluation, if it moved from
 * evaluation to full, or if any captured flag differs. A change notifies the dispatcher and shows
 * a message; a failed apply shows an error unless manual activation is required.
 */
using System.Drawing;
using System.Windows.Forms;
using Obsaro.Licensing;
using Obsaro.Licensing.LocalizedStrings;
using Obsaro.UI.LeafPanels;
using LicenseStrings = Obsaro.Licensing.LocalizedStrings.SR;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class DtaLicensePanel : LicensePanel
    {
        public DtaLicensePanel()
            : base()
        {
            // FillFormParams later replaces this with NewLicensing.CanDeactivateLicense.
            this.CanDeactivate = true;
        }
        protected override bool OnDeactivateLicense()
        {            
            return new SFRALicense().DeactivateLicense();            
        }

        protected override void OnApplyLicense()
        {
            this.OnApplyNewLicense();
        }

        private void OnApplyNewLicense()
	    {
		    string sKey = this.NewLicenseText;
		    bool bWasEval = NewLicensing.IsEval;

		    // Flags 0 to 2039 are recorded before the new key is applied, so that they can be
		    // compared afterwards.
		    const int iNumFeatures = 2040;
		    bool[] oOldFeatures = new bool[iNumFeatures + 1];
		    for (int ix = 0; ix < iNumFeatures; ix++)
		    {
			    oOldFeatures[ix] = NewLicensing.IsFeatureEnabled(ix);
		    }
		    bool bChanged;
		    var oLicense = new SFRALicense();
		    bChanged = false;
		    if (oLicense.ApplyLicense(sKey))
		    {
			    // The form is refilled from the new license state before deciding whether to
			    // report a change.
			    this.FillForm();
			    // An evaluation result always counts as a change, so applying an evaluation key
			    // always notifies.
			    if (NewLicensing.IsEval)
			    {
				    bChanged = true;
			    }
			    else if (bWasEval && !NewLicensing.IsEval)
			    {
				    bChanged = true;
			    }
			    else
			    {
				    //The features may have changed. We need to compare one by one
				    for (int ix = 0; ix < iNumFeatures; ix++)
				    {
					    // The first differing flag is enough; the scan stops there.
					    if (oOldFeatures[ix] != NewLicensing.IsFeatureEnabled(ix))
					    {
						    bChanged = true;
						    break;
					    }
				    }
			    }
			    if (bChanged)
			    {
				    this.Dispatcher.LicenseUpdated();
				    MessageBox.Show(LicenseStrings.License_LicenseUpdated, LicenseStrings.License_MessageBanner,
				                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			    }
		    }
		    else
		    {
			    // When manual activation is required, the failure passes without a message box.
			    if (!NewLicensing.ManualActivationRequired)
			    {
				    MessageBox.Show(LicenseStrings.License_InvalidLicense, LicenseStrings.License_MessageBanner,
				                    MessageBoxButtons.OK, MessageBoxIcon.Error);
			    }
		    }

	    }

        protected override void FillFormParams()
        {
            // Permanent licenses show the activation key when it is not blank, otherwise the
            // license code; temporary licenses leave the current text as it is.
            if (!NewLicensing.IsTemporaryLicense)
            {
                if (!string.IsNullOrWhiteSpace(NewLicensing.ActivationKey) && NewLicensing.ActivationKey.Length > 0)
                    CurrentLicenseText = NewLicensing.ActivationKey;
                else
                    CurrentLicenseText = NewLicensing.LicenseCode; 
            }
            NewLicenseText = string.Empty;

            if (NewLicensing.IsTemporaryLicense)
            {
                // Temporary licenses show the days left instead of an expiration text.
                ExpirationText = LicenseStrings.Evaluation(NewLicensing.DaysLeft);
            }
            else ExpirationText = NewLicensing.ExpirationText;

            // The service URL is shown only when it differs from the default address; otherwise
            // the field is blank.
            WebServiceUrl = (NewLicensing.LicenseServiceURL != "https://license.example/LicenseMgr/Service.asmx") ? string.Format("URL: {0}", NewLicensing.LicenseServiceURL) : string.Empty;
            CanDeactivate = NewLicensing.CanDeactivateLicense;
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "DtaLicensePanel";
            this.Size = new System.Drawing.Size(908, 473);
            this.ResumeLayout(false);

        }
    }
}
