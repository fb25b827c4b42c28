#region Using Directives

using System;
using System.Windows.Forms;
using System.Drawing;
using Obsaro.IO;
using Obsaro.Licensing;
using Obsaro.UI.Grid;
using Obsaro.UI.LeafPanels;
using Obsaro.UI.OuterTabPanels;
using Obsaro.UI.Shared;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.SFRA6DataModel;
using SR = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR;

#endregion

namespace Obsaro.ObsaroTestAssistant.UI
{
  /// <summary>
  /// DTA Main Form
  /// </summary>
  public class DtaMainForm : MainFormBase
  {
    #region Private Members
    private SessionNavigator sessionNavigator1;
    private CheckBox chkAutorunKb;
    private FilesTabPanel m_oPnlFiles;

    #endregion

    #region Internal Properties

    internal SessionNavigator SessionNavigator
    {
      get { return sessionNavigator1; }
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// Gets the dispatcher.
    /// </summary>
    /// <value>The dispatcher.</value>
    public DtaDispatcher DtaDispatcher
    {
      get
      {
        return (DtaDispatcher)Dispatcher;
      }
    }

    /// <summary>
    /// Set when a critical Validation packet indicates that the file is not safe...
    /// ... to let us save to
    /// </summary> 
    private bool bUnresolvedCriticalValidationErrors;
    public bool UnresolvedCriticalValidationErrors
    {
      set { bUnresolvedCriticalValidationErrors = value; }
      get { return bUnresolvedCriticalValidationErrors; }
    }

    public FileBrowser FileBrowser
    {
      get { return (FileBrowser)m_oPnlFiles.FileBrowser; }
    }

    public TreeFileBrowser_NewFilter SFRA_TreeFileBrowser
    {
      get { return (TreeFileBrowser_NewFilter)m_oPnlFiles.FileBrowser; }
    }

    public string CurrentFolder
    {
      get { return SFRA_TreeFileBrowser.CurrentFolder; }
    }

    #endregion

    #region Constructor

    public DtaMainForm()
    {
      // Construct/initialize all of the UI elements.
      InitializeComponent();

      // Indicate the form doesn't have an icon. If a custom icon is used later the Load function will change the setting.
      ShowIcon = false;

      // Create the dispatcher
      m_oDispatcher = new DtaDispatcher(this);

      // Init state...
      // Only SFRA may see this box.
      if (Obsaro.ObsaroTestAssistant.Dta.DtaBuildType != Obsaro.ObsaroTestAssistant.EBuildType.Pro && Obsaro.ObsaroTestAssistant.Dta.DtaBuildType != Obsaro.ObsaroTestAssistant.EBuildType.Basic)
      {
        // The autorun checkbox is shown only for Pro and Basic builds. Its initial Checked value
        // comes from the session preferences.
        this.chkAutorunKb.Visible = false;
      }
      else
      {
        this.chkAutorunKb.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.EnableAutorunFRANK;
        this.chkAutorunKb.Checked =  Obsaro.ObsaroTestAssistant.Dta.SessionPreferences.AutorunKb;
      }

      this.SizeChanged += new EventHandler(DtaMainForm_SizeChanged);
    }
    #endregion

    #region Event Handlers
    private void DtaMainForm_SizeChanged(object sender, EventArgs e)
    {
    }
    #endregion
    #region Method - MainForm Initialization

    #region Method - MainForm Designer Code
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DtaMainForm));
      this.chkAutorunKb = new System.Windows.Forms.CheckBox();
      this.sessionNavigator1 = new Obsaro.ObsaroTestAssistant.UI.SessionNavigator();
      ((System.ComponentModel.ISupportInitialize)(this.m_oOuterTabControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.borderLayout1)).BeginInit();
      this.m_oStatusPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_oOuterTabControl
      // 
      this.borderLayout1.SetMinimumSize(this.m_oOuterTabControl, new System.Drawing.Size(664, 312));
      this.borderLayout1.SetPosition(this.m_oOuterTabControl, Syncfusion.Windows.Forms.Tools.BorderPosition.Center);
      this.borderLayout1.SetPreferredSize(this.m_oOuterTabControl, new System.Drawing.Size(664, 312));
      this.m_oOuterTabControl.Size = new System.Drawing.Size(1051, 347);
      // 
      // m_oStatusPanel
      // 
      this.m_oStatusPanel.Controls.Add(this.chkAutorunKb);
      this.m_oStatusPanel.Controls.Add(this.sessionNavigator1);
      this.m_oStatusPanel.Location = new System.Drawing.Point(0, 347);
      this.borderLayout1.SetMinimumSize(this.m_oStatusPanel, new System.Drawing.Size(1051, 33));
      this.borderLayout1.SetPreferredSize(this.m_oStatusPanel, new System.Drawing.Size(1051, 62));
      this.m_oStatusPanel.Size = new System.Drawing.Size(1051, 62);
      // 
      // chkAutorunKb
      // 
      this.chkAutorunKb.AutoSize = true;
      this.chkAutorunKb.Location = new System.Drawing.Point(895, 19);
      this.chkAutorunKb.Name = "chkAutorunKb";
      this.chkAutorunKb.Size = new System.Drawing.Size(118, 18);
      this.chkAutorunKb.TabIndex = 2;
      this.chkAutorunKb.Text = "$Autorun FRANK";
      this.chkAutorunKb.UseVisualStyleBackColor = true;
      this.chkAutorunKb.CheckedChanged += new System.EventHandler(this.chkAutorunKb_CheckedChanged);
      // 
      // sessionNavigator1
      // 
      this.sessionNavigator1.BackColor = System.Drawing.Color.Transparent;
      this.sessionNavigator1.Location = new System.Drawing.Point(1, 0);
      this.sessionNavigator1.Margin = new System.Windows.Forms.Padding(0);
      this.sessionNavigator1.Name = "sessionNavigator1";
      this.sessionNavigator1.NextEnabled = true;
      this.sessionNavigator1.PrevEnabled = true;
      this.sessionNavigator1.Size = new System.Drawing.Size(478, 60);
      this.sessionNavigator1.TabIndex = 1;
      // 
      // DtaMainForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(1051, 409);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.Name = "DtaMainForm";
      this.WindowState = System.Windows.Forms.FormWindowState.Normal;
      ((System.ComponentModel.ISupportInitialize)(this.m_oOuterTabControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.borderLayout1)).EndInit();
      this.m_oStatusPanel.ResumeLayout(false);
      this.m_oStatusPanel.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion

    #region Method - Update the Title
    public void AdjustMainFormTitle(string sFilename)
    {
      m_sCurrentTitleParameter = sFilename;
      // The stored title parameter keeps the last file name passed in; an empty or whitespace name
      // selects the short title with only the model name.
      string sDtaModelName = DtaLib.Localizer.EnumString(typeof(EBuildType), Dta.DtaBuildType);

      string sFormattedFilenameAndModel = String.IsNullOrWhiteSpace(sFilename)
        ? SR.SFRA_MainForm_ShortTitle(sDtaModelName)
        : SR.SFRA_MainForm_Title(sFilename, sDtaModelName);

      // SRM-1071
      if (NewLicensing.IsEval)
        sFormattedFilenameAndModel = String.Format("{0} [{1} Days Remaining in Evaluation License]", sFormattedFilenameAndModel, NewLicensing.DaysLeft + 1);
      
      Text = sFormattedFilenameAndModel;
    }
    private string m_sCurrentTitleParameter = string.Empty;
    #endregion

    #region Method - Set the Most Recently Used (MRU) Files

    public void UpdateMRU(IFileDescriptor oDescriptor)
    {
      // A clone is passed, so the MRU panel holds its own descriptor and not the caller's
      // instance.
      IFileDescriptor oClone = Util.CloneHelper.CloneObject(oDescriptor);
      m_oPnlFiles.UpdateMRU(oClone);
    }

    #endregion

    #region Method - Tabs ...

    #region Method - Set Instrument Tab Icon
    public void SetInstrumentTabIcon(Util.GeneralImagesHelper.EIkkaCheckmarkImage eImage)
    {
      Syncfusion.Windows.Forms.Tools.TabPageAdv oOuterPanel = FindOuterTabPageBySelector(EDtaMainTabs.Instrument);
      if (oOuterPanel != null)
      {
        oOuterPanel.ImageIndex = (int)eImage;
      }
    }
    #endregion

    #endregion

    #region Method - Handle Default Plus User-Provided File

    protected override void OnLoad(EventArgs e)
    {
      // Always ensure that if there is a Load as user-controls followon, it happens after our own actions
      base.OnLoad(e);
      this.Cursor = Cursors.WaitCursor;

      // Build the tabs and display them
      BuildUI();

      // Disable the tabs
      SetEnabledMainTabs(false);
      SetInstrumentSpecificTabVisibility(Dta.SessionPreferences.NewSessionDefaultInstrumentType);

      // Wire-up any database changes to status panels updates
      DtaDispatcher.NotifyModelChanged(false);

      // Tell the shared dispatcher that nothing has changed, otherwise it thinks that the model is in need of a save after the calls above.
      base.Dispatcher.ModelNeedsSave = false;

      this.Cursor = Cursors.Default;
      // This handler is attached only after BuildUI, so the hot keys cannot reach a leaf before
      // the panels exist.
      this.KeyDown += new KeyEventHandler(DtaMainFormBase_KeyDown);
    }

    #endregion

    #region Method - Handle Closing

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      DialogResult dlgrslt;

      // Don't allow the application to be closed while messages are displaying, or
      // until the unresolved critical Validation problem situation is corrected.
      if (UnresolvedCriticalValidationErrors)
      {
        e.Cancel = true;
        return;
      }

      // If a test result waiting for a save dialog is open, don't close
      if (m_oProgressPanel != null && m_oProgressPanel.Visible)
      {
        e.Cancel = true;
        return;
      }

      // If we have made any changes to the open file since last change, ask if we should save...
      dlgrslt = DtaDispatcher.CheckSave();

      // If the user cancels we are done
      if (dlgrslt == System.Windows.Forms.DialogResult.Cancel)
      {
        e.Cancel = true;
      }

      // If they wish to close the file, execute a save
      if (dlgrslt == System.Windows.Forms.DialogResult.Yes)
      {
        // We return a boolean as to whether the save operation succeeded of was cancelled. So cancel the entire close process ...
        // ...if we get a result indicating re-trying or cancelling the save.
        if (!DtaDispatcher.SaveTestPlan(false))
          e.Cancel = true;
      }

      // We are ready to close the app, IF no instrument is busy.
      if (!e.Cancel && !Dta.SingletonInstance.CanClose())
      {
        e.Cancel = true;
      }

      // If we got all the way to here without a 'cancel' the okay to close, first close any file ...
      // ... that remains open.
      if (!e.Cancel)
        DtaDispatcher.CloseCurrentFile();

      // and ask for the base class to continue...
      base.OnFormClosing(e);
    }
    #endregion

    #endregion

    #region Method - React to Keys

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      DtaLeafPanelBase oLeaf = CurrentLeaf as DtaLeafPanelBase;

      switch (keyData)
      {
        // run
        case Keys.F2:
          // F2 and F9 are claimed here and return true, even with no leaf, so the key never
          // reaches child controls. The KeyDown handler wired in OnLoad handles the same keys as
          // well.
          if (oLeaf != null)
          {
            PreserveEdits(oLeaf);
            // check if it's actually enabled
            if (IsRunButtonEnabled(oLeaf))
              oLeaf.F2RunTest();
          }
          return true;
        // recalculate
        case Keys.F9:
          if (oLeaf != null)
          {
            PreserveEdits(oLeaf);
            oLeaf.F9Recalculate();
          }
          return true;
        default:
          return base.ProcessCmdKey(ref msg, keyData);
      }
    }

    private bool IsRunButtonEnabled(DtaLeafPanelBase oLeaf)
    {
      // With no hint controls the answer is false. The first control tagged Run decides the
      // result; later controls are never examined.
      if (oLeaf == null || oLeaf.HintControls == null || oLeaf.HintControls.Length == 0)
        return false;

      foreach (Control o in oLeaf.HintControls)
      {
        if (o is HintPanelButton)
        {
          HintPanelButton oButton = (HintPanelButton)o;

          // The direct cast throws if a hint button's Tag is not an EButtonHint.
          if ((EButtonHint)oButton.Tag == EButtonHint.Run)
            return oButton.Enabled;
        }
        else if (o is HintPanelMultiButton)
        {
          HintPanelMultiButton oMulti = (HintPanelMultiButton)o;

          // For a multi-button the enabled state of the whole control is returned, not that of its
          // main button.
          if ((EButtonHint)oMulti.MainButton.Tag == EButtonHint.Run)
            return oMulti.Enabled;
        }
      }
      return false;
    }

    public void PreserveEdits(DtaLeafPanelBase oLeaf)
    {
      // Preserve edit, if there is one in progress
      try
      {
        // Only an edit inside a StyledGrid cell is handled. Any exception from the grid is
        // swallowed so that a failed commit never blocks the hot key.
        if (oLeaf != null
            && oLeaf.ActiveControl != null
            && oLeaf.ActiveControl.Parent != null
            && oLeaf.ActiveControl.Parent is StyledGrid)
        {
          StyledGrid oGrid = (StyledGrid)oLeaf.ActiveControl.Parent;
          if (oGrid.CurrentCell != null && oGrid.CurrentCell.HasCurrentCell && oGrid.CurrentCell.IsEditing)
          {
            int nRow = oGrid.CurrentCell.RowIndex;
            int nCol = oGrid.CurrentCell.ColIndex;
            // EndEdit alone leaves the cell current; the move away and back below is what
            // completes the commit.
            oGrid.CurrentCell.EndEdit();
            // Moving to (-1, -1) and back to the same cell makes the grid commit the value and
            // leave the cell current, so the run or recalculate that follows reads the edited
            // value rather than the value from before the edit.
            oGrid.CurrentCell.MoveTo(-1, -1);
            oGrid.CurrentCell.MoveTo(nRow, nCol);
          }
        }
      }
      catch
      { }
    }
    #endregion

    #region Method - Stop Test

    protected override void HandleStopTest()
    {
      // Workaround
      // stop frank's sweep if that's what the user is doing rather than DTA's
      if (DTAInstrument.SelectedInstrument is SfraInstrument.MSfraInstrument oSelectedInstrument)
      {
        if (oSelectedInstrument.CancelSweep())
          return;
      }

      base.HandleStopTest();
    }

    private void DtaMainFormBase_KeyDown(object sender, KeyEventArgs e)
    {
      DtaLeafPanelBase oLeaf = CurrentLeaf as DtaLeafPanelBase;

      switch(e.KeyCode)
      {
        case Keys.F1:
          MessageBox.Show(@"Help - TBD");
          break;
        case Keys.F2:
          if (IsRunButtonEnabled(oLeaf))
            oLeaf.F2RunTest();
          break;
        case Keys.F9:
          if (oLeaf != null)
            oLeaf.F9Recalculate();
          break;
        case Keys.F4:
          if (oLeaf != null)
            oLeaf.F4Key();
          break;
      }
    }


    #endregion

    #region Event Handlers
    private void chkAutorunKb_CheckedChanged(object sender, EventArgs e)
    {
        // Each toggle writes straight into the session preferences.
        Dta.SessionPreferences.AutorunKb = chkAutorunKb.Checked;
    }
    #endregion

    #region Widening support

    private void SetEnabledMainTabs(bool bEnabled)
    {
    }


    #endregion 

    #region Main UI Build
    /// <summary>
    /// This is where the UI is fundamentally constructed
    /// </summary>
    protected void BuildUI()
    {
      // This must be set before any outer tab panel is created below.
      OuterTabPanelBase.ForceInnerMaximized = true;



      // PnlFiles includes MRU Panel and Browse Panel and other panels of its own descendents
      m_oPnlFiles = new FilesTabPanel(DtaDispatcher);
      m_oPnlFiles.MaxInnerTabControlSize = new Size(1021, 577);
      Syncfusion.Windows.Forms.Tools.TabPageAdv oPnlFile_panelBrowse = m_oPnlFiles.FindInnerTabPageBySelector(Obsaro.UI.EFilePanelTab.Browser);
      if (oPnlFile_panelBrowse != null)
      {
        oPnlFile_panelBrowse.Visible = true;
      }

      // SFRA_TreeFileBrowser casts m_oPnlFiles.FileBrowser, so it can run only after m_oPnlFiles
      // has been assigned above.
      SFRA_TreeFileBrowser.DisableColumnFilters();
      SetNewFileTabButtonLabels();


      // Set Image list image list
      m_oOuterTabControl.ImageList = Util.GeneralImagesHelper.IkkaCheckmarkImageList;

      //// Obsaro panel (not unique to this application)
      AddOuterTabPanel(new ObsaroTabPanel(), "Obsaro", Obsaro.UI.ECysaRoMainTabs.Obsaro, true);

      //// Files (MRU + Browse) panel (not unique to this application)
      AddOuterTabPanel(m_oPnlFiles, SR.MainTab_Files, Obsaro.UI.ECysaRoMainTabs.Files);

      //// Nameplate panel (specific to this application)
      AddOuterTabPanel(new ApparatusPanel(), SR.MainTab_Nameplate, EDtaMainTabs.Nameplate);

      //// Breaker & Test Plan panel (specific to this application)
      AddOuterTabPanel(new TestPlanPanel(), SR.MainTab_TestPlan, EDtaMainTabs.TestPlan);

      // SFRA Results Panel
      AddOuterTabPanel(new SFRAResultsPanel(), SR.TestTab_SFRA_Results, EDtaMainTabs.SFRAResults);

      //// Results panel (specific to this application)
      AddOuterTabPanel(new ResultsPanel(), SR.MainTab_TestSumry, EDtaMainTabs.Results);

      //// Report panel (specific to this application)
      AddOuterTabPanel(new ReportPanel(), SR.MainTab_Reports, EDtaMainTabs.Report);

      //SRM-544: only add instrument tab for admin
      if (SFRALicenseOptions.CanAdministerTests)
      {
        // The Instrument tab exists only with the admin license option. SetInstrumentTabIcon and
        // the inner-tab calls for Instrument must therefore tolerate its absence;
        // SetInstrumentTabIcon checks for null.
        AddOuterTabPanel(new InstrumentsTabPanel(), CysaRo.LocalizedStrings.SR.MainTab_Instrument, EDtaMainTabs.Instrument);
      }

      //// Preferences panel (not unique to this application)
      AddOuterTabPanel(new PreferencesTabPanel(), CysaRo.LocalizedStrings.SR.MainTab_Preferences, Obsaro.UI.ECysaRoMainTabs.Preferences);

      //// Help panel (not unique to this application)
      HelpTabPanel oHelpPnl = new HelpTabPanel(false, true);
      AddOuterTabPanel(oHelpPnl, CysaRo.LocalizedStrings.SR.MainTab_Help, Obsaro.UI.ECysaRoMainTabs.Help);
      oHelpPnl.AddInnerTabPanel(new DtaLicensePanel(), CysaRo.LocalizedStrings.SR.HelpTabLicenseTab, Obsaro.UI.EHelpTab.License);

      m_oOuterTabControl.UI_REFRESH(); 



      //// Put the UI in to a known 'startup' state...
      ReInitializeToStartupCondition();

    }


    /// <summary>
    /// This routine initializes the UI to conform with the end of a file-close condition
    /// </summary>
    public void ReInitializeToStartupCondition()
    {
      // Since the UI donwselect cascade techniques involve events that set the model dirty
      // flag, reset the flag once at the very end of all of these operations ...
      base.Dispatcher.ModelNeedsSave = false;

      //// Set the Main Form main title to just the application name
      AdjustMainFormTitle(string.Empty);

      SetOuterTabEnabled(EDtaMainTabs.Nameplate, false);
      SetOuterTabEnabled(EDtaMainTabs.TestPlan, false);
      SetOuterTabEnabled(EDtaMainTabs.Results, false);
      SetOuterTabEnabled(EDtaMainTabs.Report, false);
      SetOuterTabEnabled(EDtaMainTabs.SFRAResults, false);
      SetInnerTabEnabled(EDtaMainTabs.Instrument, EDtaInstrumentTabs.ResonatorTuning, false);

      //// Files Panel Main Tab Title (hack) is temporarily set to something different...
      SetOuterTabTitle(Obsaro.UI.ECysaRoMainTabs.Files, SR.MainTabRepl_Files);

      //// Put the inner-tabs under the Files Main-Tab back to Browse ...
      SetInnerTabTitle(SR.FileTabRepl_Browse_Wrap, Obsaro.UI.ECysaRoMainTabs.Files, Obsaro.UI.EFilePanelTab.Browser);
    }
    #endregion

    #region Licensing Dependent Features
    public void SetInstrumentSpecificTabVisibility(ETestSetType eTestSetType)
    {
      bool bShowSFRA = (eTestSetType == ETestSetType.SFRA);

      SetInnerTabVisible(EDtaMainTabs.Instrument, EDtaInstrumentTabs.SystemStatus, bShowSFRA);
      SetInnerTabVisible(EDtaMainTabs.Instrument, EDtaInstrumentTabs.ThermalProfile, bShowSFRA);
      SetInnerTabVisible(EDtaMainTabs.Instrument, EDtaInstrumentTabs.CalibrationVerification, bShowSFRA);
      SetInnerTabVisible(EDtaMainTabs.Instrument, EDtaInstrumentTabs.FieldRecalibration, bShowSFRA);
      SetInnerTabVisible(EDtaMainTabs.Instrument, EDtaInstrumentTabs.ComponentList, bShowSFRA);

      SetInnerTabVisible(EDtaMainTabs.Instrument, EDtaInstrumentTabs.M7OperationalTests, !bShowSFRA);

      bool bShowNewSweep = !bShowSFRA;
      bool bShowOldSweep = !bShowSFRA;

      // For SFRA both sweep pairs stay false, so no M7 diagnostic or performance tab is shown.
      if (bShowSFRA)
      {
        // Nothing to show. Just leave everything hidden.
      }
      else
      {
        // assume we have a valid instrument select and a valid firmware, but still
        // worth sanity checking to account for user selections
        bShowNewSweep = true;
        bShowOldSweep = false;

        // Only compatibility index 2 switches to the old diagnostics and performance tabs. Any
        // other index, or no selected instrument, shows the new ones.
        if (DTAInstrument.SelectedInstrument != null && (DTAInstrument.SelectedInstrument.M7FirmwareCompatibilityIndex == 2))
        {
          bShowNewSweep = false;
          bShowOldSweep = true;
        }
      }

      SetInnerTabVisible(EDtaMainTabs.Instrument, EDtaInstrumentTabs.M7NewDiagnostics, bShowNewSweep);
      SetInnerTabVisible(EDtaMainTabs.Instrument, EDtaInstrumentTabs.M7NewPerformanceVerification, bShowNewSweep);
      SetInnerTabVisible(EDtaMainTabs.Instrument, EDtaInstrumentTabs.M7OldDiagnostics, bShowOldSweep);
      SetInnerTabVisible(EDtaMainTabs.Instrument, EDtaInstrumentTabs.M7OldPerformanceVerification, bShowOldSweep);      
      
    }

    #endregion

    // Unify Files tab Refresh button with testplan download 
    public void RefreshFileList()
    {
      m_oPnlFiles.FileBrowser.RefreshFileList();
    }

    #region Widening Support

    /// <summary>
    /// Implement licensing dependencies that have to do with renaming tabs
    /// </summary>
    private void SetNewFileTabButtonLabels()
    {
      HintPanelButton oNewButton;
      LeafPanelBase[] aLeafs = new LeafPanelBase[] { m_oPnlFiles.FileBrowser, m_oPnlFiles.MruPanel, m_oPnlFiles.WebServicePanel };
      foreach (LeafPanelBase oLeaf in aLeafs)
      {
        if (oLeaf != null)
        {
          // Always timmed to exist...

          oNewButton = oLeaf.HintControls[0] as HintPanelButton;
          oNewButton.Text = SR.FileTabReplBtn_New;
          oNewButton.AutofitToText();

          // Without the admin option only the New button is hidden; Open stays visible.
          oNewButton.Visible = SFRALicenseOptions.CanAdministerTests;

          HintPanelButton oOpenButton = oLeaf.HintControls[1] as HintPanelButton;
          oOpenButton.Text = SR.FileTabReplBtn_Open;
          oOpenButton.AutofitToText();
        }
      }//end for
    }

    #endregion

    #region Method - Test Results Saving Support

    public delegate void SaveTestResultsDelegate(bool bSave);

    private delegate void AddTestResultsUiDelegate(SaveTestResultsDelegate d);

    public void AddTestResultsUi(SaveTestResultsDelegate d)
    {
      // These may be called from a worker thread. The call is re-posted to the UI thread
      // asynchronously, so the caller does not wait for the panel to change.
      if (InvokeRequired)
      {
        BeginInvoke(new AddTestResultsUiDelegate(AddTestResultsUi), new object[] { d });
        return;
      }

      HintPanelButton oSaveResultsButton = new HintPanelButton(SR.SFRA_SaveTestResults, new EventHandler(SaveTestResults_click));
      oSaveResultsButton.Height *= 2;
      oSaveResultsButton.Width = 200;
      // Both buttons carry the same delegate, so one callback receives true for save and false for
      // discard.
      oSaveResultsButton.Tag = d; // store as tag to recover in the click handler

      DecorateProgressPanel(oSaveResultsButton);

      HintPanelButton oDiscardResultsButton = new HintPanelButton(SR.SFRA_DiscardTestResults, new EventHandler(DiscardTestResults_click));
      oDiscardResultsButton.Height *= 2;
      oDiscardResultsButton.Width = 200;
      oDiscardResultsButton.Tag = d; // store it tag to recover in the click handler

      DecorateProgressPanel(oDiscardResultsButton);

      // disable any other progress controls while this is happening
      EnableProgressButton(false);
    }

    private delegate void RemoveTestResultsUiDelegate();
    public void RemoveTestResultsUi()
    {
      if (InvokeRequired)
      {
        BeginInvoke(new RemoveTestResultsUiDelegate(RemoveTestResultsUi));
        return;
      }

      UnDecorateProgressPanel();
    }

    private delegate void StopProgressTimerDelegate();
    public void StopProgressTimer()
    {
      if (InvokeRequired)
      {
        BeginInvoke(new StopProgressTimerDelegate(StopProgressTimer));
          return;
      }
      // stop rotating 'activity graphic'
      m_oProgressPanel.Stop();
    }

    private enum ESave
    {
      Save,
      SaveAs
    }

    /// <summary>
    /// When the saveTestResult button is pressed (it's on the 
    /// progress panel above this, this goes straight the saveresults
    /// delegate supplied in AddTestResultsUi
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void SaveTestResults_click(object sender, EventArgs e)
    {
      HintPanelButton oSaveResultsButton;
      if ((oSaveResultsButton = sender as HintPanelButton) != null)
      {
        SaveTestResultsDelegate d;
        // A click does nothing if the Tag is not a SaveTestResultsDelegate.
        if ((d = oSaveResultsButton.Tag as SaveTestResultsDelegate) != null)
        {
          d(true);
        }
      }
    }

    void DiscardTestResults_click(object sender, EventArgs e)
    {
      HintPanelButton oDiscardResultsButton;
      if ((oDiscardResultsButton = sender as HintPanelButton) != null)
      {
        SaveTestResultsDelegate d;
        if ((d = oDiscardResultsButton.Tag as SaveTestResultsDelegate) != null)
        {
          d(false);
        }
      }
    }
    #endregion

    #region Method - Check JRE Environment - Deprecated
    /// <summary>
    /// This JRE check out of use because it was causing 
    /// false positives.
    /// </summary>
    void CheckJava()
    {
      // If we have a valid JRE path then...
      if (new Obsaro.SFRA6DataModel.JavaInstallation(Dta.SessionPreferences.JREPath).IsValid)
        return;

      // update the path
      Dta.SessionPreferences.JREPath = Obsaro.SFRA6DataModel.JavaInstallation.GetDefaultInstallation(Dta.SessionPreferences.JREPath);
      if (!new Obsaro.SFRA6DataModel.JavaInstallation(Dta.SessionPreferences.JREPath).IsValid)
      {
        MessageBox.Show(this, SR.Kb_NoJavaFound, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
      }
    }
    #endregion
  }
}
