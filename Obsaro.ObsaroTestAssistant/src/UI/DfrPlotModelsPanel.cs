/*
 * Shows a DFR plot of the dispatcher's current model and lets the user overlay traces from other
 * sessions of that model or from other .dtax files. Each click on the toolstrip overlay button
 * rebuilds a popup menu. A file item expands into its sessions and a session item into its tests,
 * and menuItem_BeforePopup fills each level lazily from the TraceItem in the item's Tag. Clicking
 * a test item adds or removes a TraceItem in the overlay list and calls NotifyModelChanged, and
 * BuildPlot then draws the base plot followed by one added plot per overlay. Opened files are
 * deserialized, corrected and cached by path so they appear as file items on the next menu build.
 * The button and the initial plot are created in OnLoad, and only when a Dispatcher is present.
 */
using BelreLio;
using Obsaro.IO;
using Obsaro.Plotting.Model;
using Obsaro.Preferences;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using CysaRo;
using Obsaro.Util;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Temp control for DfrPlotModels development.  Bascially a copy of DfrPlotPanel with multi-dta file overlays
    /// </summary>
    public partial class DfrPlotModelsPanel : DfrPlotPanel
    {
        #region Member Variables
        /// <summary>
        /// Model currently shown; set by ResyncToModel and null until then. Its CurrentDtaSession
        /// is left out of every "other sessions" list and count.
        /// </summary>
        private DataModel m_oModel = null;
        /// <summary>
        /// Overlay files opened from the menu, keyed by the full path returned by the dialog; this
        /// file only adds entries, and the key is used to skip reopening the same path.
        /// </summary>
        private Dictionary<String, DataModel> m_coLoadedDataModels = new Dictionary<string, DataModel>();
        /// <summary>
        /// Active overlays in the order they were added; the first entry supplies the button label
        /// after a removal and gets the separator in the menu.
        /// </summary>
        private List<TraceItem> m_cOverlayPlots = new List<TraceItem>();
        private PopupMenu m_oOverlayMenu;
        private System.Windows.Forms.Button m_btnOverlay;
        private Label m_lblOverlay;

        /// <summary>
        /// Returns the live list itself, so callers see and change the same collection that
        /// BuildPlot iterates.
        /// </summary>
        public List<TraceItem> Overlays
        {
            get { return m_cOverlayPlots; }
        }

        /// <summary>
        /// Event Handler for Menu Pop up items
        /// </summary>
        CancelEventHandler menuItem_BeforePopup_EventHandler;
        /// <summary>
        /// Delegates are created once in the constructor so the same instances are attached to
        /// every menu item built later.
        /// </summary>
        EventHandler menuItem_Clicked_EventHandler;
        EventHandler openFile_Clicked_EventHandler;

        #endregion

        #region Con/De Structors

        /// <summary>
        /// Constructor
        /// </summary>
        public DfrPlotModelsPanel() : base(false)
        {
            // Assign EventHandler delegates
            menuItem_BeforePopup_EventHandler = new CancelEventHandler(this.menuItem_BeforePopup);
            // Shared by every test item, every overlay item and the "no overlay" item; the Tag on
            // each item tells the handler which case applies.
            menuItem_Clicked_EventHandler = new EventHandler(this.overlayMenuItem_Clicked);
            openFile_Clicked_EventHandler = new EventHandler(this.overlayOpenFile_Clicked);
        }

        protected override void OnLoad(EventArgs e)
        {
            // With no dispatcher, base.OnLoad, the overlay button and the initial plot are all
            // skipped.
            if (Dispatcher == null)
            {
                return;
            }

            base.OnLoad(e);

            //These need to be setup here during on load so the preferences for units have already been initialized
            SetupOverlayToolstripButton();

            //Create initial plot
            NotifyModelChanged(true);
        }

        /// <summary>
        /// Only forwards to the base; preference changes reach the overlays through the base
        /// handling and the later BuildPlot.
        /// </summary>
        protected override void HandlePreferencesChanged(PreferencesChangedEventArgs e)
        {
            base.HandlePreferencesChanged(e);
        }

        /// <summary>
        /// The menu is rebuilt on every click so checked overlays, loaded files and enabled states
        /// reflect the current lists.
        /// </summary>
        private void overlayBtn_Click(object sender, EventArgs e)
        {
            BuildOverlayMenu();
            // The point is in button coordinates: 10 px in from the left edge and at the bottom
            // edge, so the menu opens just below the button.
            m_oOverlayMenu.Show(m_btnOverlay, new Point(10, m_btnOverlay.Height));
        }

        /// <summary>
        /// Event Handler for Overlay toolstrip item user clicking one of the selections
        /// </summary>
        /// <param name="oSender"></param>
        /// <param name="e"></param>
        private void overlayMenuItem_Clicked(object oSender, EventArgs e)
        {
            // Every item wired to this handler is a BarItem; any other sender would throw an
            // InvalidCastException here.
            BarItem oItem = (BarItem)oSender;
            if (oItem.Tag != null)
            {
                // When adding, the button label becomes the clicked test's menu text.
                string sToolstripText = oItem.Text;
                TraceItem oMenuTag = (TraceItem)oItem.Tag;
                if (oMenuTag.Test != null)
                {
                    // Items from CreateOverlayItem are marked Checked, so a click on one removes
                    // that trace; a click on a test item adds it.
                    if (!oItem.Checked)
                    {
                        AddOverlayPlotSelection(oMenuTag);
                    }
                    else
                    {
                        RemoveOverlayPlotSelection(oMenuTag);
                        // After removal the label falls back to the first remaining overlay, or to
                        // the "no overlay" text when none remain.
                        sToolstripText = GetSelectedOverlayTextDefault();
                    }
                }
                else
                {
                    // The "no overlay" item carries a TraceItem with all members null, so this
                    // branch clears every overlay and its own text becomes the label.
                    m_cOverlayPlots.Clear();
                }

                SetUIControlLabel(m_btnOverlay, sToolstripText);
            }
            else
            {
                m_cOverlayPlots.Clear();
            }

            // Every path ends here, so the plot is rebuilt even when the list did not change.
            NotifyModelChanged(true);
        }

        /// <summary>
        /// Event Handler for a menu item that is about to show its sub items.
        /// Fills the sub items with the sessions of a file or the tests of a session.
        /// </summary>
        /// <param name="oSender"></param>
        /// <param name="e"></param>
        private void menuItem_BeforePopup(object oSender, CancelEventArgs e)
        {
            ParentBarItem oParentItem = (ParentBarItem)oSender;
            TraceItem oMenuTag = (TraceItem)oParentItem.Tag;

            // Sub items are rebuilt each time the menu opens, so the Enabled state computed from
            // the baseline and the overlays is current.
            oParentItem.Items.Clear();

            // User is about to see Test list of a particular session
            if (oMenuTag.Test == null)
            {
                if (oMenuTag.Session != null)
                {
                    // Session level: the Tag has a session but no test, so its tests are listed.
                    BarItems oItems = CreateTestMenuItems(oMenuTag.DataModel, oMenuTag.Session);
                    oParentItem.Items.AddRange(oItems);
                    // A session whose tests all lack results or are skipped ends up with an empty,
                    // disabled submenu.
                    oParentItem.Enabled = (oParentItem.Items.Count > 0);
                }
                // User is about to see Session list of a particular dta file
                else if (oMenuTag.DataModel != null)
                {
                    // File level: only the model is set, so its other sessions are listed.
                    BarItems oItems = CreateSessionMenuItems(oMenuTag.DataModel);
                    oParentItem.Items.AddRange(oItems);
                    oParentItem.Enabled = (oParentItem.Items.Count > 0);
                }
            }
        }

        private void overlayOpenFile_Clicked(object oSender, EventArgs e)
        {
            using (OpenFileDialog oDlg = new OpenFileDialog())
            {
                oDlg.RestoreDirectory = true;
                oDlg.CheckPathExists = true;
                oDlg.CheckFileExists = true;
                oDlg.Multiselect = true;

                oDlg.AddExtension = true;
                oDlg.DefaultExt = ".dtax";
                oDlg.FileName = "*.dtax";
                oDlg.Filter = "DTA6 Files|*.dtax";
                oDlg.FilterIndex = 1;

                // Retry starts the loop so the dialog is shown at least once; Cancel on the dialog
                // ends it. OK on an error box asks for another round after all selected files are
                // handled, and the box answer for the last failing file decides whether the dialog
                // reopens.
                System.Windows.Forms.DialogResult oResult = System.Windows.Forms.DialogResult.Retry;
                while (oResult == System.Windows.Forms.DialogResult.Retry)
                {
                    oResult = oDlg.ShowDialog();
                    if (System.Windows.Forms.DialogResult.OK == oResult)
                    {
                        string sError = "";
                        DataModel oDataModel = null;
                        for (int i = 0; i < oDlg.FileNames.Length; ++i)
                        {
                            sError = "";
                            oDataModel = null;
                            try
                            {
                                // A path already loaded is skipped; continue also bypasses the
                                // error check below, because oDataModel is still null.
                                if (m_coLoadedDataModels.ContainsKey(oDlg.FileNames[i]))
                                    continue;
                                oDataModel = DataModel.Deserialize(oDlg.FileNames[i]);
                                if (oDataModel != null)
                                {
                                    // Corrections are applied before the model is cached, so later
                                    // menus and plots see the corrected data.
                                    DtaDispatcher.PerformModelCorrections(oDataModel);
                                }
                            }
                            catch (Exception ex)
                            {
                                sError = ex.Message;
                            }

                            if (oDataModel == null)
                            {
                                // Deserialize returned null without throwing, so a generic
                                // invalid-file message is shown instead.
                                if( string.IsNullOrEmpty(sError) )
                                {
                                    sError = SR.TestDFR_OpenFileInvalidDtaMsg;
                                }

                                oResult = System.Windows.Forms.MessageBox.Show(null, sError,
                                                                               SR.TestDFR_OpenFileOverlayTitle, MessageBoxButtons.OKCancel,
                                                                               MessageBoxIcon.Error);
                                if (oResult == System.Windows.Forms.DialogResult.OK)
                                {
                                    oResult = System.Windows.Forms.DialogResult.Retry;
                                }
                            }
                            else
                            {
                                // The file shows up as a menu entry the next time BuildOverlayMenu
                                // runs; the plot is not refreshed here.
                                m_coLoadedDataModels.Add(oDlg.FileNames[i], oDataModel);
                            }
                        }   // end for
                    }   // end if the OK button was selected
                }   // end while result is Retry
            }   // end using

            return;
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Takes the dispatcher's current model as the shown model and rebuilds the plot from it.
        /// </summary>
        protected override void ResyncToModel()
        {
            DataModel oModel = DtaDispatcher.Model;

            if (oModel != null)
            {
                DtaSession oSession = oModel.CurrentDtaSession;
            }

            m_oModel = oModel;
            ResyncPlot();

            return;
        }

        /// <summary>
        /// Rebuild the plot from the current model, using the parameter models from the preferences.
        /// </summary>
        public override void ResyncPlot()
        {
            // Input models are passed as null, so the base plot and each overlay get the same null
            // input models and the preference parameter models.
            EDfrParameterModel[] eModels = DfrHelper.GetDfrParameterModelsFromPreferences();

            //Use the current Preferences
            BuildPlot(m_oModel, null, eModels);

            base.ResyncPlot();

            return;
        }

        /// <summary>
        /// Construct the plot, but allow to use past collections of Inputs and Parameter-Models,
        /// in an overriding fashion.
        /// </summary>
        /// <param name="oModel"></param>
        /// <param name="oInputModels"></param>
        /// <param name="eParameterModels"></param>
        public override void BuildPlot(DataModel oModel, DfrInputModelCollection oInputModels, EDfrParameterModel[] eParameterModels)
        {
            // The base plot is built first; the overlays are then added on top, each with the same
            // input and parameter models.
            base.BuildPlot(oModel, oInputModels, eParameterModels);
            foreach (TraceItem oChecked in m_cOverlayPlots)
            {
                DfrTestBase oTest = oChecked.Test;
                AddPlot(oChecked.DataModel, oChecked.Session, oTest, oInputModels, eParameterModels);
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Helper for creating plot data model data and adding it to the plot
        /// </summary>
        /// <param name="oModel"></param>
        /// <param name="oSession"></param>
        /// <param name="oTest"></param>
        /// <param name="oInputModels"></param>
        /// <param name="eParameterModels"></param>
        private void AddPlot(DataModel oModel, DtaSession oSession, DfrTestBase oTest, DfrInputModelCollection oInputModels, EDfrParameterModel[] eParameterModels)
        {
            // Adds one overlay's data to the existing plot model; the final true argument to
            // AddDataModelToPlot marks it as an added trace rather than the base plot.
            PlotModel oPlotModel = this.SignalControl.PlotModel;
            if (oTest != null && oPlotModel != null)
            {
                AddDataModelToPlot(oModel, oSession, oPlotModel, oInputModels, eParameterModels, oTest, true);
            }

            // Runs after each added trace and rescales the X axis to the first overlay's axis
            // info, even when the test was null and nothing was added.
            if (oPlotModel.Overlays != null && oPlotModel.Overlays.Count > 0)
            {
                SignalControl.AutoScaleXAxis(oPlotModel.Overlays[0].XAxisInfo);
            }

            return;
        }

        /// <summary>
        /// Temporary Function to setup the overlay toolstrip button, borrowing from toolbar code
        /// </summary>
        private void SetupOverlayToolstripButton()
        {
            // Overlay
            string sImage = "Obsaro.ObsaroTestAssistant.image.SmDnArrow.bmp";
            // Created through the base toolstrip helpers; the button starts with the "no overlay"
            // text and tooltip and opens the menu on click.
            m_lblOverlay = CreateToolStripLabel(SR.TestDFR_OverlayTrace, "", true);
            m_btnOverlay = CreateToolStripButton(sImage, SR.TestDFR_NoOverlay, SR.TestDFR_SelectOverlayTip, false);
            m_btnOverlay.Click += overlayBtn_Click;
        }

        /// <summary>
        /// Temp function to build overlay menu using similar code as toolbar
        /// </summary>
        private void BuildOverlayMenu()
        {
            // The popup is created once and reused; only its items are rebuilt.
            if (m_oOverlayMenu == null)
            {
                m_oOverlayMenu = new PopupMenu();
                m_oOverlayMenu.ParentBarItem = MenuHelper.CreateParentItem(string.Empty);
            }

            ParentBarItem oParent = m_oOverlayMenu.ParentBarItem;
            oParent.Items.Clear();

            // Passed as the Enabled flag of the "no overlay" item, so that item can only be
            // clicked when there is something to clear.
            bool isChecked = m_cOverlayPlots.Count > 0;
            oParent.Items.Add(MenuHelper.CreateItem(SR.TestDFR_NoOverlay, menuItem_Clicked_EventHandler, new TraceItem(null, null, null), isChecked));

            // For the shown model: first its current session, then a file item holding its other
            // sessions.
            if (m_oModel != null)
            {
                //Add Current file to overlay options
                oParent.Items.Add(CreateSessionMenuItem(m_oModel, m_oModel.CurrentDtaSession));

                // Process the current File that was loaded into this model
                oParent.Items.Add(CreateApparatusMenuItem(m_oModel));
            }

            if (m_coLoadedDataModels.Count > 0)
            {
                // Each cached overlay file gets a file item; for these files the session count
                // still excludes the shown model's current session.
                foreach (DataModel oDataModel in m_coLoadedDataModels.Values)
                {
                    BarItem oFileLineItem = CreateApparatusMenuItem(oDataModel);
                    oParent.Items.Add(oFileLineItem);
                }
            }

            // The open-file item is always enabled.
            oParent.Items.Add(MenuHelper.CreateItem(SR.TestDFR_OpenOverlayFile, openFile_Clicked_EventHandler, true));

            if (isChecked)
            {
                // Active overlays are listed at the end as checked items, with a separator before
                // the first one only.
                bool beginGroup = true;
                foreach (TraceItem oTrace in m_cOverlayPlots)
                {
                    BarItem oItem = CreateOverlayItem(oTrace.DataModel, oTrace.Session, oTrace.Test);
                    oParent.Items.Add(oItem);

                    // Insert Separator
                    if (beginGroup)
                    {
                        oParent.BeginGroupAt(oItem);
                        beginGroup = false;
                    }
                }
            }
        }

        /// <summary>
        /// Create the parent menu item for the this file on the toolbar
        /// </summary>
        /// <param name="oModel"></param>
        /// <returns></returns>
        private ParentBarItem CreateApparatusMenuItem(DataModel oModel)
        {
            //Create the apparatus menu item for the parent
            long iTotalTestCount = GetDfrTestCountFromOtherSessions(oModel);
            // The file item is disabled when none of its other sessions has a DFR test.
            bool isSessionEnabled = iTotalTestCount > 0;

            string sText = CreateApparatusMenuText(oModel);

            // Files without a serial number get the generic "this file" label.
            if (string.IsNullOrEmpty(sText))
            {
                sText = SR.TestDFR_ThisFile;
            }

            ParentBarItem oParentItem = MenuHelper.CreateParentItem(sText);
            // A Tag with only the model makes BeforePopup list this file's sessions.
            oParentItem.Tag = new TraceItem(oModel, null, null);
            oParentItem.Enabled = isSessionEnabled;
            oParentItem.BeforePopup += this.menuItem_BeforePopup_EventHandler;

            return oParentItem;
        }


        /// <summary>
        /// Counts DFR tests in every session of oModel except the shown model's current session,
        /// matching the sessions CreateSessionMenuItems lists.
        /// </summary>
        private int GetDfrTestCountFromOtherSessions(DataModel oModel)
        {
            int iCount = 0;
            foreach (DtaSession oSession in oModel.DtaSession)
            {
                if (oSession != m_oModel.CurrentDtaSession)
                {
                    iCount += oModel.GetDielectricFreqResponseTestCount(oSession);
                }
            }

            return iCount;
        }

        /// <summary>
        /// Create the parent menu item for the current session of this file on the toolbar
        /// </summary>
        /// <param name="oModel"></param>
        /// <returns></returns>
        private ParentBarItem CreateSessionMenuItem(DataModel oModel, DtaSession oSession)
        {
            // Enabled only when the session has DFR tests; its label is the session creation time
            // converted to local time.
            long iCount = oModel.GetDielectricFreqResponseTestCount(oSession);
            bool isEnabled = iCount > 0;
            string sText = "{0}";
            ParentBarItem oParentItem = MenuHelper.CreateParentItem(string.Format(sText, oSession.SessionCreatedDate_UTC.ToLocalTime().ToString()));
            oParentItem.Tag = new TraceItem(oModel, oSession, null);
            oParentItem.Enabled = isEnabled;
            oParentItem.BeforePopup += this.menuItem_BeforePopup_EventHandler;

            return oParentItem;
        }

        /// <summary>
        /// Lists overall, bushing and misc tests in that order. M7_MMG tests are skipped without
        /// advancing the counter, while tests without results advance it but get no item. Example:
        /// [M7_MMG, no results, with results] gives the second test row 1 and the third row 2, and
        /// only the third is listed.
        /// </summary>
        private BarItems CreateTestMenuItems(DataModel oModel, DtaSession oSession)
        {
            BarItems oReturnItems = new BarItems();
            List<DfrTestBase> cDfrTests = oModel.GetDfrTestListOverallBase(oSession);
            cDfrTests.AddRange(oModel.GetDfrTestListBushingBase(oSession));
            cDfrTests.AddRange(oModel.GetDfrTestListMiscBase(oSession));

            int iCounter = 1;
            for (int i = 0; i < cDfrTests.Count; i++)
            {
                if (cDfrTests[i].M7_MMG)
                {
                    continue;
                }

                if (cDfrTests[i].DisplayRowNum == -1)
                {
                    // Row numbers are written back onto the test objects only when unset (-1), so
                    // numbers assigned earlier are kept.
                    cDfrTests[i].DisplayRowNum = iCounter;
                }

                if (cDfrTests[i].DfrTestResults.Count > 0)
                {
                    string sText = CreateTestLabelMenuText(cDfrTests[i]);

                    // The value is the item's Enabled flag (CreateItem's fourth argument): a test
                    // already in the plot, whether as the baseline or as an overlay, is greyed out,
                    // so a click on an enabled item adds its trace.
                    bool isChecked = !IsTestAlreadyInPlot(oModel, oSession, cDfrTests[i]);
                    TraceItem oTag = new TraceItem(oModel, oSession, cDfrTests[i]);
                    oReturnItems.Add(MenuHelper.CreateItem(sText, menuItem_Clicked_EventHandler, oTag, isChecked));
                }

                iCounter++;
            }

            return oReturnItems;
        }

        /// <summary>
        /// A test counts as plotted when it is the first baseline selection of the shown model's
        /// current session, or when model, session and test all match an overlay by reference.
        /// </summary>
        private bool IsTestAlreadyInPlot(DataModel oModel, DtaSession oSession, DfrTestBase oTest)
        {
            DfrTestBase oBaseline = (BaselineSelections.Count > 0) ? BaselineSelections[0].Test : null;

            if (oBaseline != null && oModel == m_oModel && oSession == m_oModel.CurrentDtaSession && oTest == oBaseline)
            {
                return true;
            }
            foreach (TraceItem oTrace in Overlays)
            {
                if (oModel == oTrace.DataModel && oSession == oTrace.Session && oTest == oTrace.Test)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Every other session becomes an enabled submenu; whether it has tests is checked only
        /// when it opens, and it is disabled then if empty.
        /// </summary>
        private BarItems CreateSessionMenuItems(DataModel oModel)
        {
            BarItems oReturnItems = new BarItems();

            foreach (DtaSession oSession in oModel.DtaSession)
            {
                if (oSession != m_oModel.CurrentDtaSession)
                {
                    TraceItem oTag = new TraceItem(oModel, oSession, null);
                    ParentBarItem oItem = MenuHelper.CreateParentItem(oSession.SessionCreatedDate_UTC.ToLocalTime().ToString(), oTag, true);
                    oItem.BeforePopup += this.menuItem_BeforePopup_EventHandler;
                    oReturnItems.Add(oItem);
                }
            }

            return oReturnItems;
        }

        /// <summary>
        /// Label format: "[serial or overlay label] test label - local session date". The item is
        /// Checked so a click on it goes to the removal branch.
        /// </summary>
        private BarItem CreateOverlayItem(DataModel oModel, DtaSession oSession, DfrTestBase oTest)
        {
            Nameplate oNameplate = oModel.Nameplate;
            string sApplianceNumber = (string.IsNullOrEmpty(oNameplate.SerialNumber) ? SR.TestDFR_OverlayTrace : oNameplate.SerialNumber);

            string sGetterFuncKey = CreateTestLabelMenuText(oTest);
            string sDate = oSession.SessionCreatedDate_UTC.ToLocalTime().ToString();
            string sToolBarItemText = $"[{sApplianceNumber}] {sGetterFuncKey} - {sDate}";

            TraceItem oTag = new TraceItem(oModel, oSession, oTest);

            BarItem oItem = MenuHelper.CreateItem(sToolBarItemText, menuItem_Clicked_EventHandler, oTag);
            oItem.Checked = true;

            return oItem;
        }

        /// <summary>
        /// Create the initial text for the loaded file overlay
        /// </summary>
        /// <param name="oModel"></param>
        /// <returns></returns>
        private string CreateApparatusMenuText(DataModel oModel)
        {
            _ = oModel.CurrentSessionApparatus;
            string sApparatusText = string.Empty;

            // Without a serial number this returns an empty string, and the caller falls back to
            // its own text.
            Nameplate nameplate = oModel.Nameplate;
            if (!string.IsNullOrEmpty(nameplate.SerialNumber))
            {
                EApparatus eApparatus = oModel.ApparatusType;
                string sAppDesc = CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), eApparatus, "AppCode");
                sApparatusText = string.Format("{0} ({1})", nameplate.SerialNumber, sAppDesc);
            }

            return sApparatusText;
        }

        /// <summary>
        /// Used after a removal to pick the button label from the first remaining overlay.
        /// </summary>
        private string GetSelectedOverlayTextDefault()
        {
            if (Overlays.Count == 0)
            {
                return SR.TestDFR_NoOverlay;
            }

            return CreateTestLabelMenuText(Overlays[0].Test);
        }

        /// <summary>
        /// Duplicates are detected by model, session and DisplayRowNum rather than by test
        /// reference, so two tests with the same row number in one session count as one overlay.
        /// </summary>
        private void AddOverlayPlotSelection(TraceItem oMenuTag)
        {
            bool add = true;

            foreach (TraceItem oTrace in m_cOverlayPlots)
            {
                if (oMenuTag.DataModel == oTrace.DataModel && oMenuTag.Session == oTrace.Session)
                {
                    if (oMenuTag.Test.DisplayRowNum.Equals(oTrace.Test.DisplayRowNum))
                    {
                        add = false;
                        break;
                    }
                }
            }

            if (add == true)
            {
                m_cOverlayPlots.Add(oMenuTag);
            }
        }

        private void RemoveOverlayPlotSelection(TraceItem oMenuTag)
        {
            foreach (TraceItem oTrace in m_cOverlayPlots)
            {
                // Removal matches on model, session and test. Only the first match is removed.
                if (oMenuTag.DataModel == oTrace.DataModel &&
                    oMenuTag.Session == oTrace.Session &&
                    oMenuTag.Test == oTrace.Test)
                {
                    // The break must follow the Remove; continuing the foreach over the changed
                    // list would throw an InvalidOperationException.
                    m_cOverlayPlots.Remove(oTrace);
                    break;
                }
            }
        }
        #endregion
    }
}
