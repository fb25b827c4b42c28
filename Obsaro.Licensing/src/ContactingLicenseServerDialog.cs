/*
 * Asks the CryptoLicensing service to turn an activation key into a license and reports the
 * outcome through ActivationStatus. The caller sets License, ActivationKey and UserDataAsXml
 * before the dialog's background work runs. That work reads these values, stores the result and
 * closes the dialog.
 */
using System.ComponentModel;
using System.Windows.Forms;
using LogicNP.CryptoLicensing;

namespace Obsaro.Licensing
{
    public class ContactingLicenseServerDialog : BackgroundDialog
    {
        #region Constructor

        public ContactingLicenseServerDialog():base()
        {
            // Failed is the default, so a caller that reads ActivationStatus when the work never
            // ran sees a failure.
            ActivationStatus = NewLicensing.ActivateSerialCodeStatus.Failed;
        }
        #endregion

        #region Properties

        public NewLicensing.ActivateSerialCodeStatus ActivationStatus { get; private set; }

        public string UserDataAsXml { get; set; }

        public LogicNP.CryptoLicensing.CryptoLicense License { get; set; }

        public string ActivationKey { get; set; }
        #endregion

        #region Protected Methods

        protected override void InitializeLiterals()
        {
            lblContentText.Text = LocalizedStrings.SR.Licensing_ContactingObsaroLicenseServer;
        }

        protected override void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A null reply from PingLicenseService counts as reachable. Any other reply gives
            // NotConnected without trying the key.
            if (License.PingLicenseService() == null)
            {
                SerialValidationResult eResult = License.GetLicenseFromSerial(ActivationKey, UserDataAsXml);
                ActivationStatus = (eResult == SerialValidationResult.Valid) ? NewLicensing.ActivateSerialCodeStatus.Successful : NewLicensing.ActivateSerialCodeStatus.Failed;
            }
            else
            {
                ActivationStatus = NewLicensing.ActivateSerialCodeStatus.NotConnected;
            }
            // DialogResult is OK in every branch, so the outcome is only in ActivationStatus.
            DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
