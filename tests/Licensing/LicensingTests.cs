/*
 * Exercises NewLicensing against the licence service: a refused licence code, a refused serial, a
 * manual activation request written to a folder, and malformed temporary keys. Each test builds a
 * fresh product name from a GUID, so its registry key under the current user belongs to it alone,
 * and deletes that key in a finally block. A DialogDriver answers every form the flow shows
 * through a callback and keeps their titles. NewLicensing's static state, such as
 * UserAbortedLicensing, LicenseIsValid and ManualActivationRequired, is read after the licensing
 * call returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Obsaro.Licensing;
using Obsaro.Licensing.Infrastructure;
using SFRA.Tests.Helpers;
using Xunit;

namespace SFRA.Tests.Licensing
{
    /// <summary>
    /// The licensing layer (004) over the refusing licence service stand-in; its dialogs are
    /// answered through DialogDriver.
    /// </summary>
    public class LicensingTests
    {
        /// <summary>The product's licensing as 011 SFRALicense sets it up.</summary>
        private class TestLicensing : NewLicensing
        {
            /// <summary>
            /// Sets the protected fields a licensing subclass configures: the validation key
            /// derived from the product name, the settings file name, the folder that receives a
            /// manual activation request, and registry-based storage.
            /// </summary>
            public TestLicensing(string sProductName, string sManualActivationFolder)
            {
                ProductName = sProductName;
                m_sValidationKey = ValidationKey(sProductName);     // its own licence storage
                m_sLicenseServiceFilePath = "SFRA_V6.0_Settings.xml";
                m_sManualActivationFolder = sManualActivationFolder;
                SelectRegistryBasedLicensing();
            }
        }

        /// <summary>
        /// Shared by the subclass and the tests, so a LicensingRegistry opened afterwards reads the
        /// same storage the licensing call wrote to.
        /// </summary>
        private static string ValidationKey(string sProductName)
        {
            return "KEY-" + sProductName;
        }

        /// <summary>
        /// Puts the key into the dialog's first TextBox and clicks its AcceptButton, which must be
        /// a Button for the cast to succeed.
        /// </summary>
        private static void Activate(Form oDialog, string sKey)
        {
            oDialog.Controls.OfType<TextBox>().First().Text = sKey;
            ((Button)oDialog.AcceptButton).PerformClick();
        }

        /// <summary>
        /// Fills every TextBox with the same text and accepts. The manual activation test relies on
        /// that text appearing as the company part of the request file name.
        /// </summary>
        private static void FillRegistration(Form oDialog)
        {
            foreach (TextBox oBox in oDialog.Controls.OfType<TextBox>())
            {
                oBox.Text = "someone@example.com";
            }
            ((Button)oDialog.AcceptButton).PerformClick();
        }

        /// <summary>
        /// Passing false makes a missing key not an error, so the finally blocks still work after a
        /// test that stored nothing.
        /// </summary>
        private static void ForgetProduct(string sProductName)
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Obsaro\Licensing\" + sProductName, false);
        }

        [Fact]
        public void StartCheckRefusesALicenceCodeAskingAgainUntilCancelAndStoresNothing()
        {
            string sProduct = "SFRA-Test-" + Guid.NewGuid().ToString("N");
            int iLicenseDialogs = 0;
            try
            {
                bool bLicensed;
                using (DialogDriver oDriver = new DialogDriver(oForm =>
                {
                    if (oForm is LicenseDialog)
                    {
                        // The post-increment makes the first LicenseDialog submit a code and every
                        // later one cancel, which ends the repeated asking.
                        if (iLicenseDialogs++ == 0)
                            Activate(oForm, "PQRSTUVWXYZ0123456789LICENCECODE");
                        else
                            oForm.DialogResult = DialogResult.Cancel;
                    }
                    else
                    {
                        oForm.Close();      // the error box for the refused code
                    }
                }))
                {
                    bLicensed = new TestLicensing(sProduct, Path.GetTempPath()).IsApplicationLicensed();
                    // Three forms appear in order: the licence dialog, the error box for the
                    // refused code (whose title names the product), and the licence dialog again,
                    // which is cancelled.
                    Assert.Equal(3, oDriver.Titles.Count);
                    Assert.Contains("Licensing ErrorMessageBanner " + sProduct, oDriver.Titles[1]);
                }

                Assert.False(bLicensed);
                Assert.Equal(2, iLicenseDialogs);
                Assert.True(NewLicensing.UserAbortedLicensing);
                Assert.False(NewLicensing.LicenseIsValid);
                // The loop runs from -1 through MAX_LICENSE_FEATURES + 1, so indices on both sides
                // of the feature range are checked along with those inside it.
                for (int i = -1; i <= NewLicensing.MAX_LICENSE_FEATURES + 1; i++)
                {
                    Assert.False(NewLicensing.IsFeatureEnabled(i));
                }
                // OpenSubKey returns null for a key that does not exist, so this shows the refused
                // check created no storage for the product.
                Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\Obsaro\Licensing\" + sProduct));
            }
            finally
            {
                ForgetProduct(sProduct);
            }
        }

        [Fact]
        public void AppliedSerialIsRefusedByTheLicenceService()
        {
            string sProduct = "SFRA-Test-" + Guid.NewGuid().ToString("N");
            int iRegistrations = 0;
            try
            {
                List<string> cTitles;
                bool bLicensed;
                using (DialogDriver oDriver = new DialogDriver(oForm =>
                {
                    if (oForm is LicensingUserDataDialog)
                    {
                        // First time: registered and sent; the service refuses the serial and the
                        // check asks again. Second time: the user gives up.
                        if (iRegistrations++ == 0)
                            FillRegistration(oForm);
                        else
                            oForm.DialogResult = DialogResult.Cancel;
                    }
                    else if (!(oForm is ContactingLicenseServerDialog))
                    {
                        oForm.Close();
                    }
                }))
                {
                    bLicensed = new TestLicensing(sProduct, Path.GetTempPath()).ApplyLicense("ABCD-EFGH-1234");
                    cTitles = oDriver.Titles;
                }

                Assert.False(bLicensed);
                Assert.Equal(2, iRegistrations);
                // The refusal must not show up as the activation-unavailable dialog; titles are
                // matched by prefix against that type's name.
                Assert.DoesNotContain(cTitles, sTitle => sTitle.StartsWith(nameof(LicenseActivationUnavailableDialog)));
                Assert.True(NewLicensing.UserAbortedLicensing);
                Assert.False(NewLicensing.LicenseIsValid);
                LicensingRegistry oStored = new LicensingRegistry(ValidationKey(sProduct), sProduct);
                // Both stored keys read back empty, so a refused serial leaves neither an
                // activation key nor a temporary key behind.
                Assert.Equal(string.Empty, oStored.ActivationKey);
                Assert.Equal(string.Empty, oStored.TemporaryKey);
            }
            finally
            {
                ForgetProduct(sProduct);
            }
        }

        [Fact]
        public void ManualActivationWritesTheRequestFileAndLeavesTheProductUnlicensed()
        {
            string sProduct = "SFRA-Test-" + Guid.NewGuid().ToString("N");
            // A fresh folder per run, so the single-file assertion below cannot pick up a request
            // from another run.
            string sFolder = Path.Combine(Path.GetTempPath(), "sfra-lic-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sFolder);
            try
            {
                bool bLicensed;
                using (new DialogDriver(oForm =>
                {
                    if (oForm is LicenseDialog)
                        Activate(oForm, "ABCD-EFGH-1234");
                    else if (oForm is LicensingUserDataDialog)
                        FillRegistration(oForm);
                    else
                        oForm.Close();      // the manual activation instructions
                }))
                {
                    // The code is accepted in the LicenseDialog, registration is filled in, and
                    // the remaining form (the manual activation instructions) is closed.
                    bLicensed = new TestLicensing(sProduct, sFolder).IsApplicationLicensed(false, true);
                }

                Assert.False(bLicensed);
                Assert.True(NewLicensing.ManualActivationRequired);
                // The request file name starts with the settings file name's prefix, uses the
                // registration text as company, and has a computer part that the wildcard matches.
                string[] asFiles = Directory.GetFiles(sFolder, "SFRA_V6.0_Activation_Company_someone@example.com_Computer_*.lmdat");
                Assert.Single(asFiles);
                string sRequest = File.ReadAllText(asFiles[0]);
                Assert.NotEmpty(sRequest);
                Assert.DoesNotContain("ABCD-EFGH-1234", sRequest);     // the request is encrypted
                // Although the product is unlicensed, its storage keeps the activation key that
                // was entered.
                Assert.Equal("ABCD-EFGH-1234", new LicensingRegistry(ValidationKey(sProduct), sProduct).ActivationKey);
            }
            finally
            {
                ForgetProduct(sProduct);
                Directory.Delete(sFolder, true);
            }
        }

        [Fact]
        public void TemporaryLicenceRejectsMalformedAndUnknownKeys()
        {
            TemporaryLicense oTemporary = new TemporaryLicense(TemporaryLicense.Product.SFRA, 6, 0);
            // The rejected keys are empty, four characters, six characters, and ones containing a
            // hyphen or a space. Each must fail both the instance's format check and
            // LicenseDialog's static check.
            foreach (string sKey in new[] { "", "ABCD", "ABCDEF", "AB-DE", "AB DE" })
            {
                oTemporary.TemporaryLicenseKey = sKey;
                Assert.False(oTemporary.IsValidTemporaryLicenseKeyFormat(), sKey);
                Assert.False(LicenseDialog.IsTemporaryLicenseKey(sKey), sKey);
            }

            // A five-character key passes the format check and is stored upper-cased. A
            // well-formed key that matches no product leaves zero days remaining.
            oTemporary.TemporaryLicenseKey = "zz9z0";       // well formed, but no product's key
            Assert.True(oTemporary.IsValidTemporaryLicenseKeyFormat());
            Assert.Equal("ZZ9Z0", oTemporary.TemporaryLicenseKey);
            Assert.Equal(0, oTemporary.NumDaysRemaining);
        }
    }
}
