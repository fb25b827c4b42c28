/*
 * Bootstraps the desktop application and manages its startup, chooser and main forms. The
 * constructor registers the instance as a process-wide singleton, adjusts session preferences and
 * hands them to shared UI and plotting settings, builds the per-user folders and seeds the common
 * folder from the install's "default" folder. Start then checks licensing and sets the edition
 * text, and stops there when lightweight. Otherwise it shows a splash and either the start chooser
 * (meatball) or a main form, then runs the message loop on the ApplicationStarter with the display
 * and system kept awake. The other public methods create and find main forms among the starter's
 * forms, show the chooser again and confirm exit.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BelreLio;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.DtaInstrument;
using Obsaro.Preferences;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.kb;
using Obsaro.Startup;
using Obsaro.Util;
using Obsaro.Licensing;
using log4net;

namespace Obsaro.ObsaroTestAssistant
{
  public class Dta : IStartupFormManager
  {
    private static Dta s_oThisInstance = null;
    /// <summary>
    /// These static accessors read through s_oThisInstance, so they are usable only after a Dta has
    /// been constructed; before that they throw NullReferenceException.
    /// </summary>
    public static string ExeFolder { get { return s_oThisInstance.m_sExeFolder; } }
    public static string ApplicationRootFolder { get { return s_oThisInstance.m_sApplicationRootFolder; } }
    public static string DefaultDataFolder { get { return s_oThisInstance.m_sDefaultDataFolder; } }
    public static string CommonDataFolder { get {return s_oThisInstance.m_sCommonDataFolder;}}
    public static Dta SingletonInstance { get{return s_oThisInstance;} }
    public static SessionDtaPreferences SessionPreferences { get { return SessionDtaPreferences.Current; } }
    /// <summary>
    /// Only two outcomes: any run without the professional edition counts as the viewer build.
    /// </summary>
    public static EBuildType DtaBuildType {
        get {
            if (!SFRALicenseOptions.IsProfessionalEdition ) { return EBuildType.SFRA_Viewer; }
            return EBuildType.SFRA_Pro;
        }
    }
    
    private Obsaro.Startup.ApplicationStarter m_oStarter;
    private ObsaroMeatball m_oMeatball;

    private string m_sExeFolder;
    private string m_sApplicationRootFolder;
    private string m_sAppDataFolder;
  
    private string m_sDefaultDataFolder;

    private string m_sCommonDataFolder;
    /// <summary>
    /// Static, so only the first Start call whose chooser ends with OK opens the command-line file.
    /// </summary>
    private static bool s_bIsFirstInstance = true;

    private Image m_oSplashImage;
  
    private const string m_sDataFolderName = "datafiles";

    protected static readonly ILog s_oLog = LogManager.GetLogger(typeof(Dta));

    /// <summary>
    /// Order matters: the singleton is set first so the static folder properties work, preferences
    /// are fixed up before being shared, and InitRootFolders must run before CommonDataFolder is
    /// read and before CopyFiles fills it.
    /// </summary>
    public Dta()
    {
      s_oThisInstance = this;
      FixupSessionPreferences();
      Obsaro.UI.Shared.TabPanelBase.SessionPreferences = SessionPreferences;
      Obsaro.Plotting.Model.PlotModel.PlotPreferences = SessionPreferences;
      Obsaro.UI.Grid.StyledGrid.EnableValidateOnPasteCellText = true;
      Obsaro.UI.Grid.BoundGrid.FormulasEnabled = false;
      InitRootFolders();
      DataModel.CommonDataFolder = CommonDataFolder;
      // Seeds the common data folder from the "default" folder beside the exe folder, replacing
      // existing files only when the installed copy is newer.
      CopyFiles(System.IO.Path.Combine(m_sExeFolder, @"..\default"), CommonDataFolder, true);
        Obsaro.UI.OuterTabPanels.OuterTabPanelBase.OuterBGImage = new Bitmap(GetType().Assembly.GetManifestResourceStream("Obsaro.ObsaroTestAssistant.image.TransformerImage.jpg"));
        s_bIsAlpha = AttributesHelper.IsAlpha;

      // The command line is upper-cased, so the switch matches in any letter case and anywhere in
      // the command line.
      Obsaro.Reporting.Services.ReportHelper.RunReportInSubprocess = Environment.CommandLine.ToUpper().Contains("-REPORTEXTERNALPROCESS");

    }

    /// <summary>
    /// Mirrors every file under sSourcePath, searched recursively, into sDestinationPath at the
    /// same relative path, creating subfolders as needed.
    /// </summary>
    private void CopyFiles(string sSourcePath, string sDestinationPath, bool bOverwriteIfSourceNewer)
    {
      // The +1 skips the separator after the source path: source "C:\a\default" and file
      // "C:\a\default\x\y.xml" give relative path "x\y.xml".
      int iSourcePathLength = sSourcePath.Length + 1;
      foreach (string sSourceFile in System.IO.Directory.GetFiles(sSourcePath, "*", System.IO.SearchOption.AllDirectories))
      {
        string sRelPath = sSourceFile.Substring(iSourcePathLength);
        string sDestinationFile = System.IO.Path.Combine(sDestinationPath, sRelPath);
        string sDestinationFileDirName = System.IO.Path.GetDirectoryName(sDestinationFile);
        System.IO.FileInfo oDestinationFileInfo = new System.IO.FileInfo(sDestinationFile);
        System.IO.FileInfo oSourceFileInfo = new System.IO.FileInfo(sSourceFile);

        if (!System.IO.Directory.Exists(sDestinationFileDirName))
        {
          System.IO.Directory.CreateDirectory(sDestinationFileDirName);
        }

        string sFileName = System.IO.Path.GetFileName(sSourceFile);
        // These three named files are copied only when absent, so an existing copy is never
        // replaced; every other file goes on to the newer-than check.
        if (!System.IO.File.Exists(sDestinationFile) ||
          (!(("company.xml".Equals(sFileName, StringComparison.OrdinalIgnoreCase)) ||
          ("division.xml".Equals(sFileName, StringComparison.OrdinalIgnoreCase)) ||
          ("location.xml".Equals(sFileName, StringComparison.OrdinalIgnoreCase)))))
        {
          // A file is copied when the destination is missing, or when overwriting is allowed and
          // the source's UTC write time is later.
          if (!System.IO.File.Exists(sDestinationFile) || (bOverwriteIfSourceNewer && oSourceFileInfo.LastWriteTimeUtc > oDestinationFileInfo.LastWriteTimeUtc))
          {
            // A failed copy, such as a locked destination, is ignored and the loop moves on to the
            // next file.
            try
            {
              System.IO.File.Copy(sSourceFile, sDestinationFile, true);
            }
            catch (Exception)
            {
            }
          }
        }
      }
    }

    /// <summary>
    /// bLightweight stops after the license check and edition text, with no splash, forms or
    /// message loop.
    /// </summary>
    public void Start(bool bLightweight)
    {
      string sAppName = "SFRA";

      s_oLog.Debug(string.Format("{0} Started - v{1}", sAppName, AttributesHelper.VersionString));
      // An unlicensed run returns before any UI is created.
      if (!ApplicationLicensed()) { return; }

      string sEditionLongText =CysaRo.LocalizedStrings.SR.ProductEdition( DtaLib.Localizer.EnumString(typeof(EBuildType), DtaBuildType));
      AttributesHelper.EditionLongText = sEditionLongText;
      AttributesHelper.EditionShortText = sEditionLongText;
      if (bLightweight)
      {
        return;
      }

      m_oSplashImage = new Bitmap(typeof(Dta).Assembly.GetManifestResourceStream("Obsaro.ObsaroTestAssistant.image.fade-in_noFrank.png"));
      m_oStarter = new ApplicationStarter(m_oSplashImage, this);

      DialogResult oMeatballResult = DialogResult.OK;
      // With a command-line file or the chooser turned off, a main form opens directly and the
      // result stays OK; otherwise the chooser's Closed handler creates the form.
      if (!DtaDispatcher.CheckForCommandLineFilename() && SessionPreferences.ShowMeatballOnStartup)
      {
        oMeatballResult = ShowMeatball(false);
      }
      else
      {
        CreateNewDtaMainForm().StartUI();
      }
      // The splash stays up until the first form or the chooser has finished.
      m_oStarter.CloseSplash();

      EXECUTION_STATE previousState = 0;
    
      try
      {
        // If the chooser was not confirmed, no message loop runs and control goes straight to the
        // cleanup in finally.
        if (oMeatballResult == DialogResult.OK)
        {
          // ES_CONTINUOUS keeps the display and system flags in force until changed; the returned
          // previous state is restored in finally.
          previousState = SetThreadExecutionState(EXECUTION_STATE.ES_CONTINUOUS | EXECUTION_STATE.ES_DISPLAY_REQUIRED | EXECUTION_STATE.ES_SYSTEM_REQUIRED);
         if (s_bIsFirstInstance)
         {
                DtaDispatcher.DtaMainForm.DtaDispatcher.OpenCommandLineFile();
                s_bIsFirstInstance = false;
              
          }
          // Blocks until the starter's message loop ends.
          Application.Run(m_oStarter);
        }
      }
      catch (Exception e)
      {
        Console.WriteLine("System obituary\n" + e.Message);
        s_oLog.Debug(e.ToString());
      }
      finally
      {
        // Restores the execution state and releases shared resources; a real (non-simulated)
        // selected instrument has its channel closed and is deselected. Any cleanup exception is
        // swallowed so shutdown completes.
        try
        {
          SetThreadExecutionState(previousState);
          KbRunner.Cleanup();
          MInstrumentPanel.DiscoveryDaemonCleanup();
          MInstrument instrument = Test.DTAInstrument.SelectedInstrument;
          if (instrument != null && !instrument.IsSimulated)
          {
            if (instrument.Channel != null) instrument.Channel.Close();
            Test.DTAInstrument.SelectedInstrument = null;
          }
        }
        catch { }
      }
    }
    /// <summary>
    /// Flag values of the Win32 SetThreadExecutionState call declared below.
    /// </summary>
    [Flags]
    enum EXECUTION_STATE : uint
    {
      ES_AWAYMODE_REQUIRED = 0x00000040,
      ES_CONTINUOUS = 0x80000000,
      ES_DISPLAY_REQUIRED = 0x00000002,
      ES_SYSTEM_REQUIRED = 0x00000001
    }

    [System.Runtime.InteropServices.DllImport("kernel32.dll")]
    static extern EXECUTION_STATE SetThreadExecutionState(EXECUTION_STATE esFlags);

    /// <summary>
    /// Prerelease builds expire by compile age: beta after 180 days, alpha after 60; an alpha
    /// compiled 61 days ago shows the error and returns false. -IGNORESFRA6EXPIRATION skips the age
    /// check, while -FORCELICENSE skips the prerelease path entirely so the license check always
    /// runs.
    /// </summary>
    private bool ApplicationLicensed()
      {
          
      bool bLicensingOK = false;
          bool bForceLicense = Environment.CommandLine.ToUpper().Contains("-FORCELICENSE");
          bool bUseIgnoreDate = Environment.CommandLine.ToUpper().Contains("-IGNORESFRA6EXPIRATION");


        if (!bForceLicense)
        {
            // Alpha and Beta builds only valid for N months after build
            if (AttributesHelper.IsBeta)
            {
                if (!bUseIgnoreDate)
                {
                    if (DateTime.Now.Subtract(CompileDateTimeHelper.CompilationDateTime) > TimeSpan.FromDays(180))
                    {
                        string sPreReleaseMessage = CysaRo.LocalizedStrings.SR.Beta;
                    
                        string sMessage = string.Format(LocalizedStrings.SR.License_PrereleaseBuild_Expired, sPreReleaseMessage, AttributesHelper.VersionString);
                        MessageBox.Show(null,
                            sMessage,
                            LocalizedStrings.SR.License_PrereleaseBuild_Title,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return false;
                    }
                }
                bLicensingOK = true;
            }
            else if (AttributesHelper.IsAlpha)
            {
                if (!bUseIgnoreDate)
                {
                    if (DateTime.Now.Subtract(CompileDateTimeHelper.CompilationDateTime) > TimeSpan.FromDays(60))
                    {
                        string sPreReleaseMessage = CysaRo.LocalizedStrings.SR.Alpha;
                    
                        string sMessage = string.Format(LocalizedStrings.SR.License_PrereleaseBuild_Expired, sPreReleaseMessage, AttributesHelper.VersionString);
                        MessageBox.Show(null,
                            sMessage,
                            LocalizedStrings.SR.License_PrereleaseBuild_Title,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return false;
                    }
                }
                bLicensingOK = true;
            }
            
        }
        // A prerelease build within its window is accepted without consulting the license, so
        // ExpirationText is left as it was.
        if (bLicensingOK) { return bLicensingOK; }
       
        bLicensingOK = new SFRALicense().IsApplicationLicensed();
        // Copied here so the chooser's license message can show it.
        AttributesHelper.ExpirationText = NewLicensing.ExpirationText;
      return bLicensingOK;
    }

    /// <summary>
    /// Needs m_oStarter, so it works only after Start has passed its lightweight return. The form
    /// is registered with the starter and its welcome tab shows the splash image.
    /// </summary>
    public DtaMainForm CreateNewDtaMainForm()
    {
      DtaMainForm form = new DtaMainForm();
      m_oStarter.AddForm(form, true);
      form.FindInnerTabPanelBySelectors(Obsaro.UI.ECysaRoMainTabs.Help, Obsaro.UI.EHelpTab.Welcome).BackgroundImage = m_oSplashImage;
      return form;
    }

    /// <summary>
    /// Matches the dispatcher's full path case-insensitively, ignoring forms with an empty
    /// dispatcher; returns null when no form holds the file.
    /// </summary>
    public DtaMainForm FindExistingDtaMainForm(Obsaro.IO.IFileDescriptor oFile)
    {
      foreach (DtaMainForm form in m_oStarter.Forms)
      {
        if (!form.DtaDispatcher.IsEmpty && string.Compare(form.DtaDispatcher.FullPath, oFile.FullPath, true) == 0)
        {
          return form;
        }
      }
      return null;
    }

    /// <summary>
    /// Returns the first form whose dispatcher is empty, or null.
    /// </summary>
    public DtaMainForm FindEmptyPSMainForm()
    {
      foreach (DtaMainForm form in m_oStarter.Forms)
      {
        if (form.DtaDispatcher.IsEmpty)
        {
          return form;
        }
      }
      return null;
    }
    public void SavePreferences()
    {
      SessionPreferences.SaveAllRegistrySettings(true);
    }
    private void InitRootFolders()
    {
      // GetDirectoryName returns the folder without a trailing separator.
      m_sExeFolder = Path.GetDirectoryName(Application.ExecutablePath);

      m_sApplicationRootFolder = Path.GetFullPath(m_sExeFolder + "..\\..\\.");

      m_sAppDataFolder = Application.ProductName;

      m_sAppDataFolder = Path.Combine(Application.CompanyName, m_sAppDataFolder);
      // Per-user root is Personal\CompanyName\ProductName, holding the "data" and "common" folders
      // and an autosave folder whose name comes from a localized string.
      m_sAppDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), m_sAppDataFolder);

      m_sDefaultDataFolder = Path.Combine(m_sAppDataFolder, "data");
      
      m_sCommonDataFolder = Path.Combine(m_sAppDataFolder, "common");
      FileHelper.DefaultPersonalAutosaveFolder = Path.Combine(m_sAppDataFolder, CysaRo.LocalizedStrings.SR.AutoSaveFolder);

      // Only the data and autosave folders are created here; CopyFiles creates the common folder's
      // directories as it copies.
      if (!Directory.Exists(m_sDefaultDataFolder))
      {
        Directory.CreateDirectory(m_sDefaultDataFolder);
      }

     if (!Directory.Exists(FileHelper.DefaultPersonalAutosaveFolder))
      {
       Directory.CreateDirectory(FileHelper.DefaultPersonalAutosaveFolder);
      }

    }
    public static string SUPPRESS_LANGUAGE_DIALOG_KEY = "SuppressLanguageDialog";
    public static string LANGUAGE_CULTURE_KEY = "LanguageCulture";

    /// <summary>
    /// Puts the user interface in the language stored under LANGUAGE_CULTURE_KEY. With doDialog
    /// the user first picks it from the languages the program ships (the exe's satellite folders,
    /// and en-US); true when the pick changed the stored language, which takes full effect at the
    /// next start.
    /// </summary>
    public static bool SetupLocale(bool doDialog)
    {
      string sCulture = Application.UserAppDataRegistry.GetValue(LANGUAGE_CULTURE_KEY) as string;
      bool bChanged = false;
      if (doDialog)
      {
        System.Collections.Generic.List<string> cCultures = new System.Collections.Generic.List<string> { "en-US" };
        // A culture counts as shipped when an exe subfolder holds "<exe name>.resources.dll", so
        // "de\App.resources.dll" adds "de"; en-US is always first.
        string sResourceName = Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".resources.dll";
        foreach (string sFolder in Directory.GetDirectories(Path.GetDirectoryName(Application.ExecutablePath)))
        {
          if (File.Exists(Path.Combine(sFolder, sResourceName)) && !cCultures.Contains(Path.GetFileName(sFolder)))
            cCultures.Add(Path.GetFileName(sFolder));
        }
        using (Form oForm = new Form())
        {
          ComboBox cmbLanguage = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
          foreach (string sName in cCultures)
            cmbLanguage.Items.Add(new System.Globalization.CultureInfo(sName).NativeName);
          // Preselects the stored culture, else the current UI culture, else the first entry
          // (en-US).
          int ixCurrent = cCultures.IndexOf(sCulture ?? System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
          cmbLanguage.SelectedIndex = ixCurrent >= 0 ? ixCurrent : 0;
          Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
          oForm.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.PrefGen_Language;
          oForm.FormBorderStyle = FormBorderStyle.FixedDialog;
          oForm.StartPosition = FormStartPosition.CenterParent;
          oForm.ClientSize = new Size(300, 60);
          oForm.Controls.Add(cmbLanguage);
          oForm.Controls.Add(btnOk);
          oForm.AcceptButton = btnOk;
          // Closing without OK leaves both the stored value and the thread culture unchanged.
          if (oForm.ShowDialog() != DialogResult.OK)
            return false;
          string sPicked = cCultures[cmbLanguage.SelectedIndex];
          bChanged = (sPicked != sCulture);
          sCulture = sPicked;
          Application.UserAppDataRegistry.SetValue(LANGUAGE_CULTURE_KEY, sCulture);
        }
      }
      // With nothing stored and no dialog, the thread's UI culture is left as it is.
      if (!string.IsNullOrEmpty(sCulture))
        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(sCulture);
      return bChanged;
    }

    /// <summary>
    /// Adjusts session preferences from version state, application settings and command-line
    /// switches before the constructor shares them.
    /// </summary>
    private void FixupSessionPreferences()
    {
      // On the first run of this version, an ExtRefTestkV of exactly 10.0 becomes 0.6; any other
      // value is kept.
      if (SessionDtaPreferences.Current.IsFirstRunThisVersion)
      {
        if (SessionDtaPreferences.Current.ExtRefTestkV == 10.0)
        {
          SessionDtaPreferences.Current.ExtRefTestkV = 0.6;
        }
      }

      SessionPreferences.CommunicationsLogging = Obsaro.ObsaroTestAssistant.Properties.Settings.Default.Force_Dta_Logging;
      SessionPreferences.CommunicationsLogging = true;
      // Sets the logger level from the final logging flag.
      Obsaro.ObsaroTestAssistant.UI.GeneralPreferencesPanel.SetLoggerLevelToDebug(SessionPreferences.CommunicationsLogging);
          
      SessionPreferences.SimulationScript = Obsaro.ObsaroTestAssistant.Properties.Settings.Default.SimulationScript;
      // The switch can only turn the grid on, never off, and is matched case-sensitively, unlike
      // the upper-cased switches elsewhere.
      if(!SessionPreferences.ShowDFRLabGrid)
      {
        SessionPreferences.ShowDFRLabGrid = Environment.CommandLine.Contains("-ShowDFRLabTab");
      }
      SessionPreferences.MustCycleSafetySwitch = !Environment.CommandLine.Contains("-DontCycleSafetySwitch");

      // True only when the setting reads "Enabled" in any letter case.
      SessionPreferences.AutoInstrumentSelection = Obsaro.ObsaroTestAssistant.Properties.Settings.Default.AutoInstrumentSelection.Equals("Enabled", StringComparison.InvariantCultureIgnoreCase);
    }
    /// <summary>
    /// Shows the start chooser, and after the last form closes returns Cancel at once when that
    /// preference is off.
    /// </summary>
    public DialogResult ShowMeatball(bool bIsLastFormClosed)
    {
      if (bIsLastFormClosed && !SessionPreferences.ShowMeatballOnLastFormClose)
      {
        return DialogResult.Cancel;
      }

      object[] aeChoices = new object[]
      {
        EMeatballChoice.Dta,
        EMeatballChoice.RecentFiles,
        EMeatballChoice.DtaWeb
      };

      string[] asChoice = new string[]
      {
        LocalizedStrings.SR.EMeatballChoice_SFRA,
        LocalizedStrings.SR.EMeatballChoice_RecentFiles,
        LocalizedStrings.SR.EMeatballChoice_DtaWeb,
        LocalizedStrings.SR.BtnExit
      };

      // Only the fourth entry, which has no matching value in aeChoices, carries a tooltip.
      string[] asChoiceTip = new string[]{
        string.Empty,
        string.Empty,
        string.Empty,
        LocalizedStrings.SR.BtnExitSFRA_TT
      };

      string sLicenseMessage = string.Empty;

      // Builds a three-line message: version, short edition text and license expiration text.
      if (AttributesHelper.HasAssembly)
      {
        string sVersion = string.Empty;
          sVersion = AttributesHelper.VersionString;
          sVersion = LocalizedStrings.SR.Meatball_Version(sVersion);
          sLicenseMessage = string.Format("{0}\n{1}\n{2}", sVersion, BelreLio.AttributesHelper.EditionShortText, NewLicensing.ExpirationText);

      }

      bool bOfferRetry = true;
      DialogResult dlgRes;
      do
      {
        // m_oMeatball is the field meatball_Closed reads, so it must be set before ShowDialog and
        // the handler detached before the field is cleared.
        using (m_oMeatball = new Obsaro.Startup.ObsaroMeatball(aeChoices, asChoice, asChoiceTip, "SFRA", sLicenseMessage, string.Empty, false))
        {
          m_oMeatball.Closed += new EventHandler(meatball_Closed);
          dlgRes = m_oMeatball.ShowDialog();
          m_oMeatball.Closed -= new EventHandler(meatball_Closed);
          m_oMeatball = null;
        }
        // On a last-form cancel with AlwaysConfirmExit, ConfirmExit runs; if it is not OK the
        // chooser is shown once more, and a second cancel returns Cancel without asking again. Any
        // other case leaves the loop without confirming.
        if (bIsLastFormClosed && dlgRes == DialogResult.Cancel && SessionPreferences.AlwaysConfirmExit)
        {
          if (!bOfferRetry) { return dlgRes; }
          bOfferRetry = false;
        }
        else { break; }
      } while (DialogResult.OK != ConfirmExit());
      return dlgRes;
    }

    /// <summary>
    /// The dialog's AlwaysConfirmExit choice is written back and saved at once. The owner is the
    /// starter's main form, so m_oStarter must exist.
    /// </summary>
    private DialogResult ConfirmExit()
    {
      Obsaro.UI.Shared.ConfirmExitDialog dlg = new Obsaro.UI.Shared.ConfirmExitDialog();
      dlg.AlwaysConfirmExit = SessionPreferences.AlwaysConfirmExit;
      DialogResult result = dlg.ShowDialog(this.m_oStarter.MainForm);
      SessionPreferences.AlwaysConfirmExit = dlg.AlwaysConfirmExit;
      SessionPreferences.SaveAllRegistrySettings(true);
      dlg.Dispose();
      return result;
    }

    public bool CanClose()
    {
      // Confirms only when the chooser is not shown on last close, since ShowMeatball asks for
      // confirmation in that case.
      if (SessionPreferences.AlwaysConfirmExit && !SessionPreferences.ShowMeatballOnLastFormClose)
      {
        if (DialogResult.OK != ConfirmExit()) { return false; }
      }
      return true;
    }

    /// <summary>
    /// The form is not used; closing only saves preferences.
    /// </summary>
    public void PerformExitCleanup(Form oLastForm)
    {
      SavePreferences();
    }

    /// <summary>
    /// Runs as the chooser closes; on OK it creates and starts a main form, then opens the Recent
    /// or web service Files tab for those choices and leaves the Dta choice on the default tab.
    /// </summary>
    private void meatball_Closed(object sender, EventArgs e)
    {
      if (m_oMeatball.DialogResult == DialogResult.OK)
      {
        DtaMainForm oForm = CreateNewDtaMainForm();
        oForm.StartUI();
        switch ((EMeatballChoice)m_oMeatball.Selection)
        {
          case EMeatballChoice.RecentFiles:
            oForm.FindInnerTabPanelBySelectors(Obsaro.UI.ECysaRoMainTabs.Files, Obsaro.UI.EFilePanelTab.Recent, true);
            break;
          case EMeatballChoice.DtaWeb:
            oForm.FindInnerTabPanelBySelectors(Obsaro.UI.ECysaRoMainTabs.Files, Obsaro.UI.EFilePanelTab.WebService, true);
            break;
          default:
            break;
        }
      }
    }


    /// <summary>
    /// Builds the test files folder from the startup path: without "\bin" it uses the fixed default
    /// path; with no "\dta\src" before "\bin" it keeps everything before "\bin", so
    /// "D:\x\App\bin\Debug" gives "D:\x\App\src\TestDta\TestFiles".
    /// </summary>
    public string TestFilePath()
    {
        
      string sTestFilePath = @"\src\TestDta\TestFiles";
      string sTestDataPath = System.Windows.Forms.Application.StartupPath;
      string sDefaultPath = @"C:\ObsaroProjects\dta";
      StringBuilder stb;
      int iBinPos = sTestDataPath.IndexOf("\\bin", StringComparison.CurrentCultureIgnoreCase);
      if (iBinPos < 0)
      {
        stb = new StringBuilder(sDefaultPath);
      }
      else
      {
        string sTempDataPath = sTestDataPath.Substring(0, iBinPos);
        int iDtaDirPos = sTempDataPath.IndexOf("\\dta\\src", StringComparison.CurrentCultureIgnoreCase);
        if (iDtaDirPos >= 0)
        {
          // keep up to and including "\dta\" and append "\src\TestDta\TestFiles"
          stb = new StringBuilder(sTempDataPath.Substring(0, iDtaDirPos + 5));
        }
        else
        {
          stb = new StringBuilder(sTempDataPath);
        }

      }
      stb.Append(sTestFilePath);
      // GetFullPath only validates the path; an invalid one returns null, a valid one is returned
      // as built.
      try
      {
        string sTestDataDir = Path.GetFullPath(stb.ToString());
        return stb.ToString();
      }
      catch (Exception)
      {
        return null;
      }
    }
    private static bool s_bIsAlpha;
  }
}
