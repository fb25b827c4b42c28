/*
 * Hosts a variable-frequency power-factor plot and lets the user overlay sessions from the current
 * data model or from extra `.dtax` files onto it. The toolbar button opens a popup menu that is
 * rebuilt on each click. Its submenus list sessions lazily when they pop up, and clicking an item
 * adds or removes an entry in the plot's `Overlays` collection before the panel asks for a model
 * update. `ResyncToModel` replots only when the current session, the plot preferences or the line
 * frequency have changed since the last sync. Files opened for overlay are kept by path for the
 * life of the panel, so they reappear in later menus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BelreLio;
using Obsaro.Infrastructure;
using Obsaro.IO;
using CysaRo;
using Obsaro.SFRA6DataModel;
using Obsaro.Util;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class VariableFreqPFPlotPanel : Obsaro.UI.LeafPanels.LeafControlBase
    {
        #region Private Fields

        /// <summary>
        /// Model taken from `DtaDispatcher.Model` on each resync; its current session is left out
        /// of the session submenus and result counts.
        /// </summary>
        private DataModel m_oModel;

        private Label m_lblOverlay;
        private Button m_btnOverlay;
        private Syncfusion.Windows.Forms.Tools.XPMenus.PopupMenu m_oOverlayMenu;

        /// <summary>
        /// Set by `HandlePreferencesChanged` and cleared in `ResyncToModel`, so a preference change
        /// forces exactly one replot on the next sync.
        /// </summary>
        private bool m_bPlotPrefChanged = false;
        /// <summary>
        /// Snapshot from the previous resync, compared by reference to detect a session switch.
        /// </summary>
        private DtaSession m_oLastSession = null;
        /// <summary>
        /// Starting value means a different line-frequency preference triggers a replot on the
        /// first resync.
        /// </summary>
        private ELineFrequency m_eLastLineConfiguration = ELineFrequency.LINE50_AND_60_HZ;

        /// <summary>
        /// Delegates are created once in `OnLoad` and reused for every menu rebuild, so each
        /// generated item is wired to the same handler instances.
        /// </summary>
        CancelEventHandler menuItem_BeforePopup_EventHandler;
        EventHandler menuItem_Clicked_EventHandler;
        EventHandler openFile_Clicked_EventHandler;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Overlay files opened by the user, keyed by the full path returned by the dialog; the key
        /// is what stops the same file from being loaded twice.
        /// </summary>
        private Dictionary<string, DataModel> m_coLoadedDataModels = new Dictionary<string, DataModel>();

        #endregion Private Fields

        #region Public Constructors

        public VariableFreqPFPlotPanel()
        {
            InitializeComponent();
            this.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        #endregion Public Constructors

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            this.DoLayout();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Without a dispatcher the panel stays inert: no handlers are created and
            // `base.OnLoad` is not called.
            if (this.Dispatcher == null)
                return;

            // These must exist before the overlay menu is first built, since `BuildOverlayMenu`
            // and `CreateApparatusMenuItem` attach them to items.
            this.menuItem_BeforePopup_EventHandler = new CancelEventHandler(this.menuItem_BeforePopup);
            this.menuItem_Clicked_EventHandler = new EventHandler(this.overlayMenuItem_Clicked);
            this.openFile_Clicked_EventHandler = new EventHandler(this.overlayOpenFile_Clicked);

            base.OnLoad(e);

            this.SetupOverlayToolstripButton();

            this.NotifyModelChanged(true);
        }

        protected override void HandlePreferencesChanged(Obsaro.Preferences.PreferencesChangedEventArgs e)
        {
            base.HandlePreferencesChanged(e);

            this.m_bPlotPrefChanged = true;
        }

        #region Private Methods

        /// <summary>
        /// Runs each time an apparatus submenu opens and replaces its children, so the enabled
        /// state of each session reflects the overlays plotted at that moment.
        /// </summary>
        private void menuItem_BeforePopup(object oSender, CancelEventArgs e)
        {
            Syncfusion.Windows.Forms.Tools.XPMenus.ParentBarItem oParent = (Syncfusion.Windows.Forms.Tools.XPMenus.ParentBarItem)oSender;
            // The tag is the `OverlaySessionData` set by `CreateApparatusMenuItem`, carrying the
            // model with a null session.
            VFPFPlotControl.OverlaySessionData oItemData = (VFPFPlotControl.OverlaySessionData)oParent.Tag;
            oParent.Items.Clear();
            // add the sessions
            if (oItemData.DataModel != null)
            {
                Syncfusion.Windows.Forms.Tools.XPMenus.BarItems oItems = this.CreateSessionMenuItems(oItemData.DataModel);
                oParent.Items.AddRange(oItems);
                oParent.Enabled = oParent.Items.Count > 0;
            }
        }

        /// <summary>
        /// Only adds deserialized models to `m_coLoadedDataModels`; they become selectable the next
        /// time the overlay menu is built, and nothing is plotted here.
        /// </summary>
        private void overlayOpenFile_Clicked(object oSender, EventArgs e)
        {
            using (OpenFileDialog oDialog = new OpenFileDialog())
            {
                oDialog.RestoreDirectory = true;
                oDialog.CheckPathExists = true;
                oDialog.CheckFileExists = true;
                oDialog.Multiselect = true;
                oDialog.AddExtension = true;
                oDialog.DefaultExt = ".dtax";
                oDialog.FileName = "*.dtax";
                oDialog.Filter = string.Format("{0}|*.dtax", LocalizedStrings.SR.FileType_Dta6);
                oDialog.FilterIndex = 1;

                // Starting at `Retry` makes the loop show the dialog at least once; it reopens
                // only when a file failed and the user answered `OK`.
                DialogResult oResult = DialogResult.Retry;
                while (oResult == DialogResult.Retry)
                {
                    oResult = oDialog.ShowDialog();
                    if (DialogResult.OK == oResult)
                    {
                        string sExceptionText = "";
                        // work each one, verify it is a valid file and if not ask to try again, cancel or ignore
                        DataModel oTempModel = null;
                        for (int i = 0; i < oDialog.FileNames.Length; i++)
                        {
                            // Reset for each file so an earlier file's model or error text cannot
                            // leak into this one.
                            oTempModel = null;
                            sExceptionText = "";
                            try
                            {
                                // skip the files already overlayed
                                if (m_coLoadedDataModels.ContainsKey(oDialog.FileNames[i]))
                                    continue;
                                // Models that load are corrected before they are stored, so
                                // overlays use the same corrected data as the main model.
                                oTempModel = DataModel.Deserialize(oDialog.FileNames[i]);
                                if (oTempModel != null)
                                    DtaDispatcher.PerformModelCorrections(oTempModel);
                            }
                            catch (Exception oEx)
                            {
                                sExceptionText = oEx.Message;
                            }
                            if (oTempModel == null)
                            {
                                if (string.IsNullOrEmpty(sExceptionText))
                                    sExceptionText = LocalizedStrings.SR.TestDFR_OpenFileInvalidDtaMsg;

                                // `OK` turns into `Retry` and reopens the dialog after the
                                // remaining selected files are processed; files that loaded
                                // earlier in the batch stay loaded.
                                oResult = MessageBox.Show(null, sExceptionText, LocalizedStrings.SR.TestDFR_OpenFileOverlayTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                                // if we are okay re-try
                                if (oResult == DialogResult.OK)
                                    oResult = DialogResult.Retry;
                            }
                            else
                            {
                                // add the model to the list
                                m_coLoadedDataModels.Add(oDialog.FileNames[i], oTempModel);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the cached model on every call, but calls `ResyncPlot` only when something
        /// that affects the plot changed, then records the new baseline.
        /// </summary>
        protected override void ResyncToModel()
        {
            DataModel model = DtaDispatcher.Model;
            DtaSession oCurrSession = model == null ? null : model.CurrentDtaSession;
            this.m_oModel = model;

            // For example, if preferences changed and the session is the same, the flag alone
            // causes one replot and is then cleared below.
            if (m_oLastSession != oCurrSession || m_bPlotPrefChanged
                || m_eLastLineConfiguration != Dta.SessionPreferences.LineFrequency)
            {
                this.ctrlVfpfPlot.ResyncPlot();
            }

            m_oLastSession = oCurrSession;

            m_bPlotPrefChanged = false;
            m_eLastLineConfiguration = Dta.SessionPreferences.LineFrequency;
        }

        /// <summary>
        /// Forwards to the plot control; the panel itself keeps no activation state.
        /// </summary>
        public void Activate()
        {
            this.ctrlVfpfPlot.Activate();
        }

        public void Deactivate()
        {
            this.ctrlVfpfPlot.Deactivate();
        }

        /// <summary>
        /// Suspends and resumes layout without forcing a layout pass.
        /// </summary>
        private void DoLayout()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The overlay label and button are placed on the plot control's tool strip; the button
        /// starts out showing the "none" text.
        /// </summary>
        private void SetupOverlayToolstripButton()
        {
            string sImageLocation = @"Obsaro.ObsaroTestAssistant.image.SmDnArrow.bmp";
            m_lblOverlay = this.ctrlVfpfPlot.CreateToolStripLabel(LocalizedStrings.SR.TestDFR_OverlayTrace, "", false);
            m_btnOverlay = this.ctrlVfpfPlot.CreateToolStripButton(sImageLocation, LocalizedStrings.SR.TestDFR_None, LocalizedStrings.SR.TestDFR_SelectOverlayTip, false);
            m_btnOverlay.Click += overlay_btnClick;
        }

        private void overlay_btnClick(object sender, EventArgs e)
        {
            // create the menu
            BuildOverlayMenu();
            // The menu opens just below the button, offset 10 pixels from its left edge.
            m_oOverlayMenu.Show(m_btnOverlay, new Point(10, m_btnOverlay.Height));
        }

        /// <summary>
        /// The popup is created once and its items are cleared and rebuilt each time. The order is:
        /// no-overlay item, current model, loaded files, open-file item, then a separate group with
        /// the checked overlays.
        /// </summary>
        private void BuildOverlayMenu()
        {
            if (m_oOverlayMenu == null)
            {
                m_oOverlayMenu = new Syncfusion.Windows.Forms.Tools.XPMenus.PopupMenu();
                m_oOverlayMenu.ParentBarItem = MenuHelper.CreateParentItem(string.Empty);
            }

            Syncfusion.Windows.Forms.Tools.XPMenus.ParentBarItem oMenuItems = m_oOverlayMenu.ParentBarItem;
            oMenuItems.Items.Clear();

            // The no-overlay item is enabled only when there is something to remove.
            bool bHasOverlay = this.ctrlVfpfPlot.Overlays.Count > 0;

            // add the no overlay item
            oMenuItems.Items.Add(MenuHelper.CreateItem(LocalizedStrings.SR.TestDFR_NoOverlay,
                                                       new EventHandler(this.overlayMenuItem_Clicked),
                                                       new VFPFPlotControl.OverlaySessionData(null, null),
                                                       bHasOverlay));

            // add the current model
            if (this.m_oModel != null)
                oMenuItems.Items.Add(this.CreateApparatusMenuItem(this.m_oModel));

            // add the loaded models
            if (this.m_coLoadedDataModels.Count > 0)
            {
                foreach (DataModel oModel in m_coLoadedDataModels.Values)
                {
                    oMenuItems.Items.Add(this.CreateApparatusMenuItem(oModel));
                }
            }

            // add in the open file item
            oMenuItems.Items.Add(MenuHelper.CreateItem(LocalizedStrings.SR.TestDFR_OpenOverlayFile,
                                                       this.openFile_Clicked_EventHandler,
                                                       true));

            // add in the current overlay's, if any exist
            if (bHasOverlay)
            {
                // Only the first overlay item starts a group, which puts one separator between the
                // fixed items and the active overlays.
                bool bSetGroup = true;
                foreach (VFPFPlotControl.OverlaySessionData oItemData in this.ctrlVfpfPlot.Overlays)
                {
                    Syncfusion.Windows.Forms.Tools.XPMenus.BarItem oItem = this.CreateOverlayItem(oItemData.DataModel, oItemData.Session);
                    oMenuItems.Items.Add(oItem);
                    // the first item needs to have a beginning of group flag
                    if (bSetGroup)
                    {
                        oMenuItems.BeginGroupAt(oItem);
                        bSetGroup = false;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a submenu for one model. It is disabled when no other session has VFPF results,
        /// and its children are filled in later by `menuItem_BeforePopup`.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.XPMenus.ParentBarItem CreateApparatusMenuItem(DataModel oModel)
        {
            bool bEnabled = this.GetVFPFResultsCountFromOtherSessions(oModel) > 0;

            string sText = this.CreateApparatusMenuText(oModel);
            // Models without a serial number give empty text, so a generic "this file" label is
            // used instead.
            if (string.IsNullOrEmpty(sText))
                sText = LocalizedStrings.SR.TestDFR_ThisFile;

            Syncfusion.Windows.Forms.Tools.XPMenus.ParentBarItem oParent = MenuHelper.CreateParentItem(sText);
            oParent.Tag = new VFPFPlotControl.OverlaySessionData(oModel, null);
            oParent.Enabled = bEnabled;
            oParent.BeforePopup += this.menuItem_BeforePopup_EventHandler;

            return oParent;
        }

        /// <summary>
        /// Sums the VFPF test counts over every session except the current session of `m_oModel`.
        /// For example, current session A, B with 2 tests and C with 0 gives 2, so the submenu is
        /// enabled.
        /// </summary>
        private int GetVFPFResultsCountFromOtherSessions(DataModel oModel)
        {
            int iCount = 0;
            foreach (var oSession in oModel.DtaSession)
            {
                if (oSession != m_oModel.CurrentDtaSession)
                {
                    iCount += oModel.GetVFPFTestCount(oSession);
                }
            }
            return iCount;
        }

        /// <summary>
        /// Handles both the no-overlay item and the session items. An item's `Checked` flag tells
        /// whether it adds or removes an overlay, and the button label is then updated to match.
        /// </summary>
        private void overlayMenuItem_Clicked(object oSender, EventArgs e)
        {
            Syncfusion.Windows.Forms.Tools.XPMenus.BarItem oItem = (Syncfusion.Windows.Forms.Tools.XPMenus.BarItem)oSender;

            if (oItem.Tag != null)
            {
                // When adding, the button shows the clicked item's own text, such as a session's
                // date and time.
                string sText = oItem.Text;
                VFPFPlotControl.OverlaySessionData oItemData = (VFPFPlotControl.OverlaySessionData)oItem.Tag;

                // we have to handle 3 possible scenario here
                // 1) No overlay item selected.  
                if (oItemData.DataModel == null && oItemData.Session == null)
                {
                    // force remove all overlays
                    this.ctrlVfpfPlot.Overlays.Clear();
                }
                else
                {
                    // Only items built by `CreateOverlayItem` are checked, so a checked item is
                    // always an active overlay being removed.
                    if (oItem.Checked == false)
                    {
                        // 2) Here we are adding an overlay
                        // toggle this item
                        this.AddOverlayPlotSelection(oItemData);
                    }
                    else
                    {
                        // 3) Here we are removing an existing overlay
                        // toggle this item
                        this.RemoveOverlayPlotSelection(oItemData);
                        // After a removal the label falls back to the first remaining overlay's
                        // apparatus text, or to "no overlay" when none are left.
                        sText = this.ctrlVfpfPlot.Overlays.Count == 0 ? LocalizedStrings.SR.TestDFR_NoOverlay : this.CreateApparatusMenuText(this.ctrlVfpfPlot.Overlays[0].DataModel);
                    }
                }

                // set the button label
                FrequencyPlotBase.SetUIControlLabel(this.m_btnOverlay, sText);
            }
            // Runs even for items without a tag, so every click ends with a model-change
            // notification.
            this.NotifyModelChanged(true);
        }

        /// <summary>
        /// Builds the checked entry for an active overlay, labelled `[serial] - local creation
        /// time`, or with the overlay-trace text in place of a missing serial.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.XPMenus.BarItem CreateOverlayItem(DataModel oModel, DtaSession oSession)
        {
            Nameplate oSessionNameplate = oModel.Nameplate;

            string sText;
            string sDate;
            VFPFPlotControl.OverlaySessionData oNewData;

            // get the item name
            sText = string.IsNullOrEmpty(oSessionNameplate.SerialNumber) ? LocalizedStrings.SR.TestDFR_OverlayTrace : oSessionNameplate.SerialNumber;

            // get the overlay file date time
            sDate = oSession.SessionCreatedDate_UTC.ToLocalTime().ToString();
            sText = string.Format("[{0}] - {1}", sText, sDate);

            oNewData = new VFPFPlotControl.OverlaySessionData(oModel, oSession);

            Syncfusion.Windows.Forms.Tools.XPMenus.BarItem oMenuItem = MenuHelper.CreateItem(sText, menuItem_Clicked_EventHandler, oNewData);
            oMenuItem.Checked = true;

            return oMenuItem;
        }

        /// <summary>
        /// Returns `serial (app code)`, such as `SN1 (code)`, or an empty string when the nameplate
        /// has no serial number.
        /// </summary>
        private string CreateApparatusMenuText(DataModel oModel)
        {
            // create the text
            Apparatus oSessionApparatus = oModel.CurrentSessionApparatus;

            string sText = string.Empty;

            Nameplate oSessionNameplate = oModel.Nameplate;
            if (!string.IsNullOrEmpty(oSessionNameplate.SerialNumber))
            {
                // add in the serial number and app code
                EApparatus eAppType = oModel.ApparatusType;
                string sAppCode = CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), eAppType, "AppCode");
                sText = string.Format("{0} ({1})", oSessionNameplate.SerialNumber, sAppCode);
            }

            return sText;
        }

        /// <summary>
        /// Lists every session of the model except the current one, labelled by local creation
        /// time. A session is disabled when it is already plotted or has no VFPF tests.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.XPMenus.BarItems CreateSessionMenuItems(DataModel oModel)
        {
            Syncfusion.Windows.Forms.Tools.XPMenus.BarItems oChildrenItems = new Syncfusion.Windows.Forms.Tools.XPMenus.BarItems();

            // get the session counts and create the result counts
            foreach (var oSession in oModel.DtaSession)
            {
                if (oSession != m_oModel.CurrentDtaSession)
                {
                    string sDateAndTime;
                    int iCount = 0;

                    bool bSessionEnabled = !this.IsSessionAlreadyInPlot(oModel, oSession);

                    // get the results count for this session
                    iCount = oModel.GetVFPFTestCount(oSession);

                    // no tests for this session not added
                    if (iCount <= 0)
                        bSessionEnabled = false;

                    VFPFPlotControl.OverlaySessionData oNewData = new VFPFPlotControl.OverlaySessionData(oModel, oSession);

                    // get the session created date/time
                    sDateAndTime = oSession.SessionCreatedDate_UTC.ToLocalTime().ToString();

                    oChildrenItems.Add(MenuHelper.CreateItem(sDateAndTime, menuItem_Clicked_EventHandler, oNewData, bSessionEnabled));
                }
            }

            return oChildrenItems;
        }

        /// <summary>
        /// Match requires the same model and session references, the same test used by the add and
        /// remove helpers.
        /// </summary>
        private bool IsSessionAlreadyInPlot(DataModel oModel, DtaSession oSession)
        {
            // loop through the exiting overlays to see if this session is already shown
            foreach (VFPFPlotControl.OverlaySessionData oCurr in this.ctrlVfpfPlot.Overlays)
            {
                if (oModel == oCurr.DataModel && oSession == oCurr.Session)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Adds the overlay only if no existing entry has the same model and session, so selecting
        /// the same session twice plots it once.
        /// </summary>
        private void AddOverlayPlotSelection(VFPFPlotControl.OverlaySessionData oItem)
        {
            bool bAdd = true;
            foreach (VFPFPlotControl.OverlaySessionData oCurr in this.ctrlVfpfPlot.Overlays)
            {
                // if we have a match don't add it
                if (oItem.DataModel == oCurr.DataModel && oItem.Session == oCurr.Session)
                {
                    bAdd = false;
                    break;
                }
            }

            if (bAdd)
                this.ctrlVfpfPlot.Overlays.Add(oItem);
        }

        /// <summary>
        /// Removes the first entry with the same model and session, then stops so the loop does not
        /// keep enumerating the collection it just changed.
        /// </summary>
        private void RemoveOverlayPlotSelection(VFPFPlotControl.OverlaySessionData oItem)
        {
            foreach (VFPFPlotControl.OverlaySessionData oCurr in this.ctrlVfpfPlot.Overlays)
            {
                // if we have a match remove it
                if (oItem.DataModel == oCurr.DataModel && oItem.Session == oCurr.Session)
                {
                    this.ctrlVfpfPlot.Overlays.Remove(oCurr);
                    break;
                }
            }
        }
        /// <summary>
        /// Created in `InitializeComponent`, it fills the panel and owns the `Overlays` list that
        /// every menu action reads or edits.
        /// </summary>
        private VFPFPlotControl ctrlVfpfPlot;

        #endregion Private Methods

        private void ctrlVfpfPlot_Load(object sender, EventArgs e)
        {

        }

        #region Dispose
        /// <summary>
        /// Disposes the designer container, if any, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Component Designer generated code
        // <summary>
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        // </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VariableFreqPFPlotPanel));
            this.ctrlVfpfPlot = new Obsaro.ObsaroTestAssistant.UI.VFPFPlotControl();
            this.SuspendLayout();
            // 
            // ctrlVfpfPlot
            // 
            this.ctrlVfpfPlot.Dock = DockStyle.Fill;
            this.ctrlVfpfPlot.Location = new Point(0, 0);
            this.ctrlVfpfPlot.Name = "ctrlVfpfPlot";
            this.ctrlVfpfPlot.PlotModelData = null;
            this.ctrlVfpfPlot.Size = new Size(1423, 598);
            this.ctrlVfpfPlot.TabIndex = 1;
            this.ctrlVfpfPlot.Load += ctrlVfpfPlot_Load;
            // 
            // VariableFreqPFPlotPanel
            // 
            this.Controls.Add(this.ctrlVfpfPlot);
            this.Name = "VariableFreqPFPlotPanel";
            this.Size = new Size(1423, 598);
            this.ResumeLayout(false);
        }
        #endregion Component Designer generated code
    }

}
