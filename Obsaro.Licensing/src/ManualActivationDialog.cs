/*
 * Shows a fixed dialog that tells the user how to activate the product by hand when the license
 * server cannot be reached. The constructor builds the designer layout and then replaces its
 * placeholder texts with localized strings. The instructions are numbered steps built around the
 * activation file path. That path becomes the label's only link, and clicking it opens Explorer
 * with the file selected.
 */
using System;
using System.Windows.Forms;
using Obsaro.Licensing.LocalizedStrings;
using System.Diagnostics;
using System.IO;
using LogicNP.CryptoLicensing;
using System.Text;

namespace Obsaro.Licensing
{
    public partial class ManualActivationDialog : Form
    {
        public ManualActivationDialog(string sActivateFilePath)
        {
            InitializeComponent();

            // This must follow InitializeComponent, because it writes to controls that
            // InitializeComponent creates.
            InitializeLiterals(sActivateFilePath);

            lblInstructions.LinkClicked +=
                new LinkLabelLinkClickedEventHandler(lblInstructions_LinkClicked);
        }

        private void InitializeLiterals(string sActivationFilePath)
        {
            Text = SR.Licensing_ManualLicenseActivation;
            lblHeader1.Text = SR.Licensing_NoLicenseServerAccess;
            lblHeader2.Text = SR.Licensing_NoElectronic;
            lblInstructions.Text = string.Format("{0}\n\n{1}", 
                SR.Licensing_ToActivateManuallyFollowTheseSteps, 
                GetInstructions(sActivationFilePath));

            // IndexOf finds the first place the path appears, which is the copy GetInstructions
            // placed under step 1 unless the localized intro text happens to contain it too.
            int startPos = lblInstructions.Text.IndexOf(sActivationFilePath);
            // Setting LinkArea replaces the label's link collection with a single link, which is
            // why Links[0] on the next line is exactly this span.
            lblInstructions.LinkArea = new LinkArea(startPos, sActivationFilePath.Length);
            // LinkData carries the path to lblInstructions_LinkClicked, so the handler does not
            // need to search the label text.
            lblInstructions.Links[0].LinkData = sActivationFilePath;
            btnOK.Text = SR.BtnOK;
        }

        /// <summary>
        /// Return the text describing what the user should do manually to activate the software
        /// </summary>
        private string GetInstructions(string sActivationFilePath)
        {
            StringBuilder sb = new StringBuilder();

            // With these formats, step 2 reads "2. <text>:". Items are indented five spaces and
            // points ten, which nests the email and postal lines under their item.
            string sHeading = "{0}. {1}:";
            string sItem = "     {0}";
            string sPoint = "          {0}";

            sb.AppendLine(string.Format(sHeading, "1", SR.Licensing_LocateTheLicenseActivationFileSavedHere));
            sb.AppendLine();
            sb.AppendLine(string.Format(sItem, sActivationFilePath));
            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine(string.Format(sHeading, "2", SR.Licensing_SendTheFileToObsaroEngineering));
            sb.AppendLine();
            sb.AppendLine(string.Format(sItem, SR.Licensing_ByAttachingToAnEmailAndSendingTo));
            sb.AppendLine();
            sb.AppendLine(string.Format(sPoint, NewLicensing.ObsaroLicensingEmailAddress));
            sb.AppendLine();
            sb.AppendLine(string.Format(sItem, SR.Licensing_OrByCopyingToRemovalMediaAndMailingTo));
            sb.AppendLine();
            sb.AppendLine(string.Format(sPoint, NewLicensing.ObsaroLicensingMailAddress1));
            sb.AppendLine(string.Format(sPoint, NewLicensing.ObsaroLicensingMailAddress2));
            sb.AppendLine(string.Format(sPoint, NewLicensing.ObsaroLicensingMailAddress3));
            sb.AppendLine(string.Format(sPoint, NewLicensing.ObsaroLicensingMailAddress4));
            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine(SR.Licensing_OneYouReceiveLicenseKeyPasteIntoLicenseDialog);

            return sb.ToString();
        }

        void lblInstructions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // If LinkData is not a string, sPath is null, and File.Exists returns false, so the
            // click does nothing.
            string sPath = e.Link.LinkData as string;

            if (File.Exists(sPath))
            {
                // The /select switch opens the containing folder with the file highlighted, and
                // the quotes keep a path with spaces as one argument.
                Process.Start("explorer.exe", string.Format("/select,\"{0}\"", sPath));
            }
        }
    }
}
