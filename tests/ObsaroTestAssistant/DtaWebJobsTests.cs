/*
 * Runs the main form's DtaWeb jobs against a local web server process: logging in on the Files
 * tab's web tab, uploading the open test plan, listing it and reopening it, and the new-apparatus
 * dialog taking its nameplate from a file on the server. Each test gets its own data folder
 * holding a user list and a Substations database, a free loopback port, and a Dta whose session
 * preferences point at that server. A dialog driver answers every dialog the jobs open, and Field
 * reaches private controls by reflection. Dispose kills the server and then deletes the data
 * folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Obsaro.IO;
using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.IO;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.SFRA6DataModel;
using Obsaro.UI;
using Obsaro.UI.LeafPanels;
using SFRA.Tests.Helpers;
using Xunit;

namespace SFRA.Tests.ObsaroTestAssistant
{
    /// <summary>
    /// The DtaWeb jobs (Files tab web tab, SaveWeb, the new-file dialog's nameplate from the
    /// server) against the DtaWeb/DAM stand-in (stubs/DtaWebServer) started on a free local port,
    /// the DtaWeb preferences pointing at it.
    /// </summary>
    public class DtaWebJobsTests : IDisposable
    {
        static DtaWebJobsTests() => ShippedDefaults.LayBesideHost();

        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test starts with its own
        /// empty data folder.
        /// </summary>
        private readonly string m_sData = Path.Combine(Path.GetTempPath(), "dtaweb-" + Guid.NewGuid().ToString("N"));
        private readonly Process m_oServer;

        public DtaWebJobsTests()
        {
            // The server is given this folder as its data; the Substations folder is the database
            // the tests expect to see listed.
            Directory.CreateDirectory(Path.Combine(m_sData, "Substations"));
            // One user record with fields split by semicolons; the tests log in with the third
            // field as the password, and any other password is refused.
            File.WriteAllText(Path.Combine(m_sData, "users.txt"), "Acme;ann;secret\n");
            // Binding to port 0 lets the system pick a free port; the listener is stopped at once
            // so the server process can bind that port itself.
            TcpListener oFree = new TcpListener(IPAddress.Loopback, 0);
            oFree.Start();
            string sUrl = "http://localhost:" + ((IPEndPoint)oFree.LocalEndpoint).Port + "/";
            oFree.Stop();
            // The executable path and the data folder are quoted because either can hold spaces;
            // standard output is redirected so the constructor can wait on it.
            m_oServer = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DtaWebServer.exe") + "\" " + sUrl + " \"" + m_sData + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server writes its first line, so no request is sent before it
            // listens.
            m_oServer.StandardOutput.ReadLine();        // listening

            // Dta is built before SessionPreferences is written, the same order FileJobsTests
            // keeps.
            new Dta();
            Dta.SessionPreferences.WebServiceURL = sUrl;
            Dta.SessionPreferences.WebAuthenticationURL = sUrl;
            Dta.SessionPreferences.WebServiceUsername = "ann";
            Dta.SessionPreferences.WebAuthentCompany = "Acme";
            // Clears the dispatcher's static model by reflection, so no model from an earlier test
            // counts as open.
            typeof(DtaDispatcher).GetField("s_oModel", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        public void Dispose()
        {
            // Kill and then WaitForExit, so the process has ended before its data folder is
            // deleted.
            m_oServer.Kill();
            m_oServer.WaitForExit();
            Directory.Delete(m_sData, true);
        }

        /// <summary>
        /// GetField with NonPublic and Instance does not return private fields declared on a base
        /// type, so the loop walks up BaseType until a type declares the name and then reads it
        /// there. A name that no type declares runs out of base types and throws.
        /// </summary>
        private static T Field<T>(object oOwner, string sName)
        {
            Type oType = oOwner.GetType();
            while (oType.GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance) == null)
                oType = oType.BaseType;
            return (T)oType.GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oOwner);
        }

        /// <summary>Logs in on the web tab (the start screen's DtaWeb choice) with the password.</summary>
        private static WebServiceFileBrowser LogIn(DtaMainForm oForm, string sPassword)
        {
            // IsType fails the test unless the panel found for the Files tab's web service tab is
            // a WebServiceFileBrowser.
            WebServiceFileBrowser oTab = Assert.IsType<WebServiceFileBrowser>(oForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Files, EFilePanelTab.WebService, true));
            Field<TextBox>(oTab, "m_txtPassword").Text = sPassword;
            // Clicking connect runs the login; a refused login shows a message box, which the
            // test's dialog driver logs.
            Field<Button>(oTab, "m_btnConnect").PerformClick();
            return oTab;
        }

        [Fact]
        public void WebTabRefusesAWrongPasswordThenSaveWebUploadsAndTheListOpensItBack()
        {
            // The plan is written into the server's data folder, beside Substations, not into a
            // database folder.
            string sFile = Path.Combine(m_sData, "T1.sfrx");
            SFRADataModel oUploaded = SFRADataModel.NewSFRAModel(EApparatus.TwoWindingTransformer);
            oUploaded.Nameplate.SerialNumber = "SN-4711";
            Assert.True(oUploaded.Serialize(sFile));
            string sMessages = "";
            // The handler accepts the upload dialog; every other dialog is logged as its title and
            // message text and then closed, and the asserts below search that log.
            using (DialogDriver oDriver = new DialogDriver(oDlg =>
            {
                if (oDlg is WebServiceUploadDialog)
                {
                    oDlg.AcceptButton.PerformClick();       // the first database
                    return;
                }
                sMessages += oDlg.Text + ": " + Field<string>(oDlg, "msgbox_text") + "\n";
                oDlg.Close();
            }))
            using (DtaMainForm oForm = new DtaMainForm())
            {
                oForm.Show();
                LogIn(oForm, "wrong");
                Assert.Contains(CysaRo.LocalizedStrings.SR.DtaWebError_BadUserPwdCompany, sMessages);
                WebServiceFileBrowser oTab = LogIn(oForm, "secret");
                // After a good login the database combo shows the only database folder,
                // Substations.
                Assert.Equal("Substations", Field<ComboBox>(oTab, "m_cmbDatabase").Text);
                // Two reflection reads: the tab's list view, then that view's context menu field.
                Assert.Null(Field<object>(Field<object>(oTab, "m_oListView"), "m_oContextMenu"));     // the web list offers no Clone

                oForm.DtaDispatcher.OpenFiles(new IFileDescriptor[] { new DtaFileDescriptor { FullPath = sFile } }, EFileOpenType.UseDefault, false);
                // The first save of a new apparatus is reported as a new upload; the second save
                // of the same plan is reported as unchanged.
                Assert.True(oForm.DtaDispatcher.SaveTestPlanToDtaWeb());
                Assert.Contains(CysaRo.LocalizedStrings.SR.DtaWeb_UploadNewApparatus, sMessages);
                Assert.True(oForm.DtaDispatcher.SaveTestPlanToDtaWeb());
                // This message is matched by its literal text, not by a localized string.
                Assert.Contains("DtaWeb UploadUnchangedApparatus", sMessages);

                // After both saves the web list holds exactly one descriptor, the uploaded
                // apparatus.
                IFileDescriptor oListed = Assert.Single(Field<IFileDescriptor[]>(oTab, "m_aoDescriptor"));
                Assert.Equal("SN-4711", ((DtaDTAWebFileDescriptor)oListed).SerialNumber);
                // The static model is cleared again, so the next OpenFiles starts with no model.
                typeof(DtaDispatcher).GetField("s_oModel", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                oForm.DtaDispatcher.OpenFiles(new[] { oListed }, EFileOpenType.UseDefault, false);
                Assert.Equal("SN-4711", DtaDispatcher.Model.Nameplate.SerialNumber);

                // An upload the server fails is reported as failed.
                Directory.Delete(Path.Combine(m_sData, "Substations"), true);
                // With the database folder deleted the server fails the upload,
                // SaveTestPlanToDtaWeb returns false, and the fail title is logged before the
                // colon and message.
                Assert.False(oForm.DtaDispatcher.SaveTestPlanToDtaWeb());
                Assert.Contains(CysaRo.LocalizedStrings.SR.DtaWeb_Upload_Title_Fail + ": ", sMessages);
            }
        }
    
        [Fact]
        public void NewFileDialogTakesTheNameplateOfADtaFileOnTheServer()
        {
            // A DTA model with a known serial is written as a .dtax file under database folder 1
            // of Substations.
            DataModel oStored = DataModel.NewModel(EApparatus.TwoWindingTransformer);
            oStored.Nameplate.SerialNumber = "DTA-42";
            Directory.CreateDirectory(Path.Combine(m_sData, "Substations", "1"));
            File.WriteAllText(Path.Combine(m_sData, "Substations", "1", "T2.dtax"), DataModel.SerializeToString(oStored));
            // Each answer is posted, so that the dialogs it opens are answered too.
            using (DialogDriver oDriver = new DialogDriver(oDlg => oDlg.BeginInvoke((Action)(() =>
            {
                // The dialogs come in order: NewApparatus with the DtaWeb box ticked and OK, then
                // the login with the password, then the file picker.
                if (oDlg is NewApparatus)
                {
                    Field<CheckBox>(oDlg, "chkGetNameplateFromDTAWeb").Checked = true;
                    Field<Button>(oDlg, "btnOK").PerformClick();
                }
                else if (oDlg is WebServiceLoginDialog)
                {
                    Field<TextBox>(oDlg, "m_txtPassword").Text = "secret";
                    oDlg.AcceptButton.PerformClick();
                }
                else if (oDlg is DTAWebFilePickerForNameplate)
                {
                    // The database button fills the picker's list; only after it does Items[0]
                    // exist to be selected.
                    Field<Button>(oDlg, "btnDatabase").PerformClick();
                    Field<IFileListView>(oDlg, "m_oListView").List.Items[0].Selected = true;
                    Field<Button>(oDlg, "btnOK").PerformClick();
                }
                else
                    oDlg.Close();
            }))))
            using (DtaMainForm oForm = new DtaMainForm())
            using (NewApparatus oNew = new NewApparatus(EApparatus.TwoWindingTransformer, false))
            {
                oForm.Show();
                // ShowDialog returns once the posted answers have run through the whole chain and
                // NewApparatus has closed.
                Assert.Equal(DialogResult.OK, oNew.ShowDialog());
                // CloneFromDTAFile holds the model read from the server file, so its serial is the
                // one written above.
                Assert.Equal("DTA-42", oNew.CloneFromDTAFile.Nameplate.SerialNumber);
            }
        }
    }
}
