/*
 * Plots VFLR test results against a log-scaled frequency axis, with one plot region for each
 * EVflrMeasurement value and one trace per phase in each region. ResyncToModel takes the
 * dispatcher's current DataModel, and BuildPlot builds a new plot model. That plot holds the
 * current session's tests for this panel's winding pair, followed by the traces of every TraceItem
 * the user chose as an overlay. The overlay list is chosen from a popup menu that is rebuilt on
 * each button click. Apparatus entries open submenus of sessions, and for RateTapChanger and
 * TwoWindingTransformer apparatus a further submenu of winding pairs. An open-file entry
 * deserializes further data files into a cache keyed by path. Y values are stored as integers
 * scaled so the largest magnitude becomes int.MaxValue.
 */
#region Using Statements

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BelreLio;
using Obsaro.Infrastructure;
using Obsaro.IO;
using Obsaro.Plotting.Model;
using Obsaro.Plotting.UI.Legend;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.model.Tests;
using CysaRo;
using Obsaro.Util;
using Solvonex.Classes;
using Solvonex.Types;
using Syncfusion.Windows.Forms.Tools.XPMenus;

#endregion Using Statements

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class VflrPlotPanel : FrequencyPlotBase, IOverlayChangeListener
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="VflrPlotPanel"/> class.
        /// </summary>
        public VflrPlotPanel()
        {
            // HighToLow is the default until InitializePlotPanel supplies another pair. The three
            // handlers are created once and kept in fields so every menu item built later
            // subscribes the same delegate instances.
            m_eWindingPair = Obsaro.SFRA6DataModel.EWindingPairs.HighToLow;
            menuItem_BeforePopup_EventHandler = new System.ComponentModel.CancelEventHandler(menuItem_BeforePopup);
            menuItem_Clicked_EventHandler = new System.EventHandler(overlayMenuItem_Clicked);
            openFile_Clicked_EventHandler = new System.EventHandler(overlayOpenFile_Clicked);
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Sets the winding pair whose current-session tests BuildPlot draws. The same pair is
        /// stamped on new TraceItems and is treated as already plotted by the winding-pair submenu.
        /// It is read on every rebuild, so it should be set before the panel is loaded.
        /// </summary>
        public void InitializePlotPanel(EWindingPairs eWindingPair)
        {
            m_eWindingPair = eWindingPair;
        }

        #endregion Public Methods

        #region Protected Methods

        protected override void OnLoad(EventArgs e)
        {
            // Without a dispatcher the method returns before base.OnLoad, so the toolstrip, signal
            // control and plot preferences below are never set up.
            if (this.Dispatcher == null)
            {
                return;
            }

            base.OnLoad(e);

            // The overlay label and button must exist before the first plot is built, because
            // overlay_btnClick and overlayMenuItem_Clicked use m_btnOverlay.
            SetupOverlayToolstripButton();

            InitializeSignalControl(DtaDispatcher.DtaMainForm, true);

            // This must be set to false, otherwise we'll get an AccessViolation
            TraceGroup.SummaryCaptionEnabled = false;

            // This must be set to false, otherwise VFLR will not scale properly when zoomed in
            Obsaro.Plotting.Model.PlotModel.PlotPreferences.ForceYAxisZero = false;

            // This is because the gird to plot enabled state sets this property to true and the
            // next time the Dta group/gram tab changes, it provides the wrong VFLR results.
            this.NotifyModelChanged(true);
        }

        /// <summary>
        /// Sets a flag that ResyncToModel clears again after the next rebuild.
        /// </summary>
        protected override void HandlePreferencesChanged(Obsaro.Preferences.PreferencesChangedEventArgs e)
        {
            base.HandlePreferencesChanged(e);
            m_bPlotPrefChanged = true;
        }

        /// <summary>
        /// Fills a submenu each time it opens, so its entries reflect the overlays chosen at that
        /// moment. An apparatus entry carries a TraceItem with no session and gets session entries.
        /// A session entry of a RateTapChanger or TwoWindingTransformer model carries a session and
        /// gets winding-pair entries. For other apparatus types any entry gets session entries.
        /// </summary>
        private void menuItem_BeforePopup(object oSender, CancelEventArgs e)
        {
            ParentBarItem parent = oSender as ParentBarItem;
            TraceItem traceItem = parent.Tag as TraceItem;

            // Old entries are dropped first so the enabled states are recomputed from the current
            // overlay list.
            parent.Items.Clear();

            DataModel oDataModel = traceItem.DataModel;
            DtaSession oSession = traceItem.Session;
            if (oDataModel != null)
            {
                // winding pair sub-menus only apply to these apparatus types
                bool bIsRTCMOrBushing = (oDataModel.ApparatusType == EApparatus.RateTapChanger || oDataModel.ApparatusType == EApparatus.TwoWindingTransformer);

                if (oSession != null && bIsRTCMOrBushing)
                {
                    BarItems wpItems = CreateWindingPairMenuItems(traceItem.DataModel, oSession);
                    parent.Items.AddRange(wpItems);
                    // The submenu is disabled when no entries were built, for example for a model
                    // with no sessions.
                    parent.Enabled = (parent.Items.Count > 0);
                }
                else
                {
                    BarItems sessionItems = CreateSessionMenuItems(traceItem.DataModel);
                    parent.Items.AddRange(sessionItems);
                    parent.Enabled = (parent.Items.Count > 0);
                }
            }
        }

        /// <summary>
        /// Lets the user pick one or more data files and caches each loaded model by its full path.
        /// Loaded models then appear as apparatus entries the next time BuildOverlayMenu runs.
        /// Loading does not plot anything by itself; traces appear only after a session is chosen
        /// from the menu.
        /// </summary>
        private void overlayOpenFile_Clicked(object oSender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.RestoreDirectory = true;
                dlg.CheckPathExists = true;
                dlg.CheckFileExists = true;
                dlg.Multiselect = true;
                dlg.AddExtension = true;
                dlg.DefaultExt = ".dtax";
                dlg.FileName = "*.dtax";
                dlg.Filter = string.Format("{0}|*.dtax", LocalizedStrings.SR.FileType_Dta6);
                dlg.FilterIndex = 1;

                // Retry is both the starting value and the signal to show the dialog again. A
                // failed file whose error box is confirmed with OK sets it back to Retry, and
                // Cancel or a closed dialog ends the loop.
                DialogResult result = DialogResult.Retry;
                while (result == DialogResult.Retry)
                {
                    result = dlg.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        string sMessage = "";
                        DataModel oModel = null;

                        // Each selected file is handled on its own. A failure on one file does not
                        // stop the others from loading, but it can set result so the dialog
                        // reopens after the loop.
                        for (int i = 0; i < dlg.FileNames.Length; i++)
                        {
                            oModel = null;
                            sMessage = "";

                            try
                            {
                                // A path already in the cache is skipped without reloading and
                                // without an error, so picking the same file twice keeps the first
                                // loaded model.
                                if (m_coLoadedDataModels.ContainsKey(dlg.FileNames[i]))
                                {
                                    continue;
                                }
                                oModel = DataModel.Deserialize(dlg.FileNames[i]);
                                if (oModel != null)
                                {
                                    // Corrections are applied before the model is cached, so menus
                                    // and plots only ever see the corrected model.
                                    DtaDispatcher.PerformModelCorrections(oModel);
                                }
                            }
                            catch (Exception ex)
                            {
                                sMessage = ex.Message;
                            }

                            if (oModel == null)
                            {// Error
                                // A deserializer that returns null without throwing leaves the
                                // message empty, so a generic invalid-file text is shown instead.
                                if (string.IsNullOrEmpty(sMessage))
                                {
                                    sMessage = LocalizedStrings.SR.TestDFR_OpenFileInvalidDtaMsg;
                                }

                                result = MessageBox.Show(null, sMessage, LocalizedStrings.SR.TestDFR_OpenFileOverlayTitle,
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Error);

                                if (result == System.Windows.Forms.DialogResult.OK)
                                {// User chose to select another file, so retry
                                    result = System.Windows.Forms.DialogResult.Retry;
                                }
                            }
                            else
                            {// Success
                                // Only successfully loaded models are cached; a failed path can be
                                // tried again later.
                                m_coLoadedDataModels.Add(dlg.FileNames[i], oModel);
                            }
                        }
                    }
                }
            }
        }

        #endregion Protected Methods

        #region Abstract Implementations

        /// <summary>
        /// Rebuilds the plot from the dispatcher's current model. It then records the session, line
        /// frequency and cleared preference flag as they were at that rebuild. A null model still
        /// produces a plot with the X axis and any overlay traces.
        /// </summary>
        protected override void ResyncToModel()
        {
            DataModel oModel = DtaDispatcher.Model;
            DtaSession oCurrSession = (oModel == null ? null : oModel.CurrentDtaSession);

            // m_oModel must be assigned before BuildPlot, because trace titles, overlay IDs and
            // close-button rules all compare against m_oModel.CurrentDtaSession.
            m_oModel = oModel;

            BuildPlot();

            m_oLastSession = oCurrSession;
            m_bPlotPrefChanged = false;
            m_eLastLineConfiguration = Dta.SessionPreferences.LineFrequency;
        }

        /// <summary>
        /// Adds traces for every VFLR test of one session and winding pair. Phases without results
        /// are skipped, so a test with only phase A measured adds six traces, not eighteen.
        /// </summary>
        private void AddSessionTracesToPlotModel(PlotModel oPlotModel, DataModel oModel, DtaSession oSession,
            EWindingPairs eWindingPair)
        {
            List<VflrTest> oVflrTestList = oModel.GetVflrTestList(oSession, eWindingPair);

            foreach (VflrTest oVflrTest in oVflrTestList)
            {
                foreach (EPhaseDesignations ePhase in Enum.GetValues(typeof(EPhaseDesignations)))
                {
                    // Undefined has no phase object on a test, so it is passed over. PhaseA,
                    // PhaseB and PhaseC map to the test's matching members.
                    if (ePhase == EPhaseDesignations.Undefined)
                    {
                        continue;
                    }

                    VflrPhase oVflrPhase = null;
                    switch (ePhase)
                    {
                        case EPhaseDesignations.PhaseA:
                            oVflrPhase = oVflrTest.PhaseA;
                            break;

                        case EPhaseDesignations.PhaseB:
                            oVflrPhase = oVflrTest.PhaseB;
                            break;

                        case EPhaseDesignations.PhaseC:
                            oVflrPhase = oVflrTest.PhaseC;
                            break;
                    }

                    if (oVflrPhase.VflrPhaseResults.Count > 0)
                    {
                        AddTraceToPlotModel(oPlotModel, oModel, oSession, oVflrPhase);
                    }
                }
            }
        }

        /// <summary>
        /// Adds one phase as six traces, one per EVflrMeasurement region. All six share one
        /// OverlayInfo, so they are grouped and marked alike.
        /// </summary>
        private void AddTraceToPlotModel(PlotModel oPlotModel, DataModel oDataModel, DtaSession oSession,
            VflrPhase oVflrPhase)
        {
            XAxisInfo oXAxisInfo = oPlotModel.XAxesInfos[0];
            // The shared X axis can only widen here, so after all traces are added it spans every
            // plotted frequency.
            ScaleXAxisMinMax(oXAxisInfo, oVflrPhase);

            // The ID holds only the phase text for the current session, and the phase plus serial
            // number and time for other sessions. A phase of a given session therefore reuses an
            // existing overlay, including when it comes from another winding pair or test.
            string sOverlayID = BuildOverlayID(oDataModel, oSession, oVflrPhase);
            OverlayInfo oOverlayInfo = null;
            List<OverlayInfo> overlays = oPlotModel.Overlays;
            if (overlays != null)
            {
                foreach (OverlayInfo sel in overlays)
                {
                    if (sel.ID.Equals(sOverlayID))
                    {
                        oOverlayInfo = sel;
                        break;
                    }
                }
            }

            if (oOverlayInfo == null)
            {
                oOverlayInfo = new OverlayInfo(oDataModel);
                oOverlayInfo.ID = sOverlayID;
                oOverlayInfo.TerseID = sOverlayID;
                oOverlayInfo.XAxisInfo = oXAxisInfo;
                // Overlays of the current session cannot be closed from the plot; only those from
                // other sessions or files can.
                oOverlayInfo.IsCloseEnabled = (oSession == m_oModel.CurrentDtaSession ? false : true);
                oPlotModel.AddOverlay(oOverlayInfo);
            }

            foreach (EVflrMeasurement eMeasurement in Enum.GetValues(typeof(EVflrMeasurement)))
            {
                // The region for each measurement is configured before its trace is created, so
                // CreateSignalInfo finds it already styled.
                ConfigureYAxis(oPlotModel, eMeasurement);
                string sChannelLabel = BuildSignalTitle(oDataModel, oSession, oVflrPhase, eMeasurement);
                CreateAndPopulateTrace(oPlotModel, oOverlayInfo, oVflrPhase, sChannelLabel, eMeasurement);
            }
        }

        public virtual void ResyncPlot()
        {
            // Nothing to do here
        }

        /// <summary>
        /// Builds a new plot: the current session's traces of this winding pair, then those of
        /// each overlay chosen in the overlay menu.
        /// </summary>
        private void BuildPlot()
        {
            // A fresh plot model is made on every rebuild, so nothing from the previous plot
            // carries over except what is re-added below.
            PlotModel oPlotModel = SignalControl.CreateNewPlotModel(this);
            // The X axis must be added before any trace, since AddTraceToPlotModel reads
            // XAxesInfos[0].
            ConfigureXAxis(oPlotModel);

            if (m_oModel != null && m_oModel.CurrentDtaSession != null)
            {
                AddSessionTracesToPlotModel(oPlotModel, m_oModel, m_oModel.CurrentDtaSession, m_eWindingPair);
            }
            // Overlays are added in selection order. That order sets the overlay index that
            // SetMarker uses to pick a marker shape.
            foreach (TraceItem oItem in m_cOverlayPlots)
            {
                AddSessionTracesToPlotModel(oPlotModel, oItem.DataModel, oItem.Session, oItem.WindingPair);
            }

            // One rebuild call covers data, Y scaling and legend after all traces are in place.
            SignalControl.RebuildPlot(ERebuildHints.Data, ERebuildHints.YScaling, ERebuildHints.Legend);
        }
        #endregion Abstract Implementations

        #region Private Methods

        /// <summary>
        /// Creates the overlay label and the drop-down button that opens the overlay menu. The
        /// button starts with the text for no selection.
        /// </summary>
        private void SetupOverlayToolstripButton()
        {
            // static filenames for embedded resources are just the namespace + file name
            string sBmpFile = "Obsaro.ObsaroTestAssistant.image.SmDnArrow.bmp";

            m_lblOverlay = CreateToolStripLabel(LocalizedStrings.SR.TestDFR_OverlayTrace, string.Empty, false);
            m_btnOverlay = CreateToolStripButton(sBmpFile, LocalizedStrings.SR.TestDFR_None, LocalizedStrings.SR.TestDFR_SelectOverlayTip, false);
            m_btnOverlay.Click += overlay_btnClick;
        }

        private void overlay_btnClick(object sender, EventArgs e)
        {
            // The menu is rebuilt on every click so it shows the latest loaded files and overlay
            // selections. It is then shown just below the button's left edge.
            BuildOverlayMenu();
            m_oOverlayMenu.Show(m_btnOverlay, new Point(10, m_btnOverlay.Height));
        }

        /// <summary>
        /// Lays out the overlay menu from top to bottom: a no-overlay entry, the current model,
        /// each cached file model, an open-file entry, then one checked entry per chosen overlay.
        /// The popup object is created once and its items are replaced each time.
        /// </summary>
        private void BuildOverlayMenu()
        {
            if (m_oOverlayMenu == null)
            {
                m_oOverlayMenu = new PopupMenu();
                m_oOverlayMenu.ParentBarItem = MenuHelper.CreateParentItem(string.Empty);
            }

            ParentBarItem parent = m_oOverlayMenu.ParentBarItem;
            parent.Items.Clear();

            // default
            bool bHasMultipleTraces = (m_cOverlayPlots.Count > 0);
            // The no-overlay entry is enabled only while at least one overlay is chosen, since
            // clearing an empty list would do nothing.
            parent.Items.Add(MenuHelper.CreateItem(LocalizedStrings.SR.TestDFR_NoOverlay, menuItem_Clicked_EventHandler,
                    new TraceItem(null, null, m_eWindingPair), bHasMultipleTraces));

            // data model
            if (m_oModel != null)
            {
                parent.Items.Add(CreateApparatusMenuItem(m_oModel));
            }

            // overlay models
            if (m_coLoadedDataModels.Count > 0)
            {
                foreach (DataModel oModel in m_coLoadedDataModels.Values)
                {
                    parent.Items.Add(CreateApparatusMenuItem(oModel));
                }
            }

            // open a file
            parent.Items.Add(MenuHelper.CreateItem(LocalizedStrings.SR.TestDFR_OpenOverlayFile, openFile_Clicked_EventHandler, true));

            // build all the current overlay items
            if (bHasMultipleTraces)
            {
                // A group separator is placed before the first checked overlay entry only, which
                // splits the chosen overlays from the choices above them.
                BarItem beginGroup = null;
                bool bBeginGroup = true;
                foreach (TraceItem oItem in m_cOverlayPlots)
                {
                    BarItem item = CreateOverlayItem(oItem.DataModel, oItem.Session);
                    parent.Items.Add(item);
                    if (bBeginGroup)
                    {
                        beginGroup = item;
                        parent.BeginGroupAt(beginGroup);
                        bBeginGroup = false;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a top-level apparatus entry whose session submenu is filled on opening by
        /// menuItem_BeforePopup. The tag has no session, which is how that handler knows to list
        /// sessions. A model without a serial number gets a generic this-file caption.
        /// </summary>
        private ParentBarItem CreateApparatusMenuItem(DataModel oModel)
        {
            string sText = CreateApparatusMenuText(oModel);
            if (string.IsNullOrEmpty(sText))
            {
                sText = LocalizedStrings.SR.TestDFR_ThisFile;
            }

            ParentBarItem item = MenuHelper.CreateParentItem(sText);
            item.Tag = new TraceItem(oModel, null, m_eWindingPair);
            item.Enabled = true;
            item.BeforePopup += menuItem_BeforePopup_EventHandler;

            return item;
        }

        /// <summary>
        /// Handles every selectable overlay entry. A tag with neither model nor session clears all
        /// overlays, an unchecked entry adds its selection, and a checked entry removes it. The
        /// button caption then follows the action. After a removal it shows the first remaining
        /// overlay's apparatus text, or the no-overlay text when none remain.
        /// </summary>
        private void overlayMenuItem_Clicked(object oSender, EventArgs e)
        {
            BarItem item = (BarItem)oSender;
            if (item.Tag != null)
            {
                string sText = item.Text;
                TraceItem oItem = (TraceItem)item.Tag;
                if (oItem.DataModel == null && oItem.Session == null)
                {
                    m_cOverlayPlots.Clear();
                }
                else if (item.Checked == false)
                {
                    AddOverlayPlotSelection(oItem);
                }
                else
                {
                    RemoveOverlayPlotSelection(oItem);
                    sText = (m_cOverlayPlots.Count == 0 ? LocalizedStrings.SR.TestDFR_NoOverlay :
                        CreateApparatusMenuText(m_cOverlayPlots[0].DataModel));
                }

                SetUIControlLabel(m_btnOverlay, sText);
            }

            // A model change is signalled even when the tag is null, so the plot is asked to
            // refresh after any click.
            NotifyModelChanged(true);
        }

        /// <summary>
        /// Builds a checked entry for an overlay already in the plot, labelled "[serial] - local
        /// time". Checked routes a click to the removal branch of overlayMenuItem_Clicked.
        /// </summary>
        private BarItem CreateOverlayItem(DataModel oModel, DtaSession oSession)
        {
            Nameplate oNameplate = oModel.Nameplate;
            string sSerialNumber = (string.IsNullOrEmpty(oNameplate.SerialNumber) ?
                LocalizedStrings.SR.TestDFR_OverlayTrace : oNameplate.SerialNumber);
            string sTimestamp; 

            DateTime oTime = oSession.SessionCreatedDate_UTC;
            oTime = oTime.ToLocalTime();
            sTimestamp = oTime.ToString();
            
            string sEntryLabel = string.Format("[{0}] - {1}", sSerialNumber, sTimestamp);
            // The tag carries this panel's winding pair rather than the overlay's.
            // RemoveOverlayPlotSelection matches only model and session, so the entry still
            // removes its overlay.
            TraceItem oItem = new TraceItem(oModel, oSession, m_eWindingPair);

            BarItem item = MenuHelper.CreateItem(sEntryLabel, menuItem_Clicked_EventHandler, oItem);
            item.Checked = true;

            return item;
        }

        /// <summary>
        /// Returns "serial (apparatus code)" using the localizer's AppCode text for the apparatus
        /// type. It returns an empty string when the nameplate has no serial number.
        /// </summary>
        private string CreateApparatusMenuText(DataModel oModel)
        {
            string sApparatus = string.Empty;

            Nameplate oNameplate = oModel.Nameplate;
            if (!string.IsNullOrEmpty(oNameplate.SerialNumber))
            {
                EApparatus eApparatusType = oModel.ApparatusType;
                string sAppType = CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), eApparatusType, "AppCode");
                sApparatus = string.Format("{0} ({1})", oNameplate.SerialNumber, sAppType);
            }

            return sApparatus;
        }

        /// <summary>
        /// Lists one entry per session of a model, captioned with the session's local creation
        /// time. For most apparatus these are clickable overlay choices. For RateTapChanger and
        /// TwoWindingTransformer models they are parent entries that open a winding-pair submenu.
        /// </summary>
        private BarItems CreateSessionMenuItems(DataModel oModel)
        {
            BarItems menus = new BarItems();

            // winding pair sub-menus only apply to these apparatus types
            bool bIsRTCMOrBushing = (oModel.ApparatusType == EApparatus.TwoWindingTransformer || oModel.ApparatusType == EApparatus.RateTapChanger);

            // build all previous session items
            foreach (DtaSession oIteratorSession in oModel.DtaSession)
            {
                // populate all sessions except the current...
                // unless the apparatus has winding pairs, then add the current session
                if (oIteratorSession != m_oModel.CurrentDtaSession || bIsRTCMOrBushing)
                {
                    TraceItem oItem;
                    if (bIsRTCMOrBushing == false)
                    {
                        // Apparatus without winding-pair submenus is always overlaid as HighToLow,
                        // matching the test count checked below.
                        oItem = new TraceItem(oModel, oIteratorSession, EWindingPairs.HighToLow);
                    }
                    else
                    {
                        // Undefined stands for "not chosen yet"; the winding pair is picked in the
                        // submenu built from this item.
                        oItem = new TraceItem(oModel, oIteratorSession, EWindingPairs.Undefined);
                    }

                    DateTime oTime = oIteratorSession.SessionCreatedDate_UTC;

                    oTime = oTime.ToLocalTime();
                    string sTimestamp = oTime.ToString();

                    // if the apparatus has winding pairs, create a parent menu holding a sub-menu of winding pairs
                    if (bIsRTCMOrBushing == false)
                    {
                        // if the session is already in the plot or there are no overlays for the trace, then disable this entry
                        bool bIsEnabled = (IsSessionAlreadyInPlot(oModel, oIteratorSession) == false &&
                            oModel.GetVflrTestCount(oIteratorSession, EWindingPairs.HighToLow) > 0);

                        // A disabled entry stays visible, so a session with no HighToLow tests or
                        // already overlaid shows but cannot be picked.
                        menus.Add(MenuHelper.CreateItem(sTimestamp, menuItem_Clicked_EventHandler, oItem, bIsEnabled));
                    }
                    else
                    {
                        // The parent entry has no click handler; its TraceItem tag with a session
                        // makes menuItem_BeforePopup build winding-pair entries when it opens.
                        ParentBarItem item = MenuHelper.CreateParentItem(sTimestamp);
                        item.Tag = oItem;
                        item.Enabled = true;
                        item.BeforePopup += menuItem_BeforePopup_EventHandler;

                        menus.Add(item);
                    }
                }
            }

            return menus;
        }

        /// <summary>
        /// Builds one entry per winding pair for a session, with the localized pair name as
        /// caption. An entry is enabled only when that pair has VFLR tests and is not already
        /// drawn.
        /// </summary>
        private BarItems CreateWindingPairMenuItems(DataModel oModel, DtaSession oSession)
        {
            BarItems menus = new BarItems();

            // build an item for each winding pair
            foreach (EWindingPairs eWindingPair in Enum.GetValues(typeof(EWindingPairs)))
            {
                // Undefined is only a placeholder and never offered as a choice.
                if (eWindingPair != EWindingPairs.Undefined)
                {
                    TraceItem oItem = new TraceItem(oModel, oSession, eWindingPair);
                    string sTimestamp = Dta7DataModelLib.Localizer.EnumString(typeof(EWindingPairs), eWindingPair);
                    bool bIsEnabled = (IsSessionWindingPairAlreadyInPlot(oModel, oSession, eWindingPair) == false &&
                        oModel.GetVflrTestCount(oSession, eWindingPair) > 0);

                    menus.Add(MenuHelper.CreateItem(sTimestamp, menuItem_Clicked_EventHandler, oItem, bIsEnabled));
                }
            }

            return menus;
        }

        /// <summary>
        /// Matches overlays on model and session only, ignoring winding pair. The current session
        /// is not checked here; CreateSessionMenuItems leaves it out for the apparatus types that
        /// use this check.
        /// </summary>
        private bool IsSessionAlreadyInPlot(DataModel oModel, DtaSession oSession)
        {
            bool bFound = false;

            foreach (TraceItem item in m_cOverlayPlots)
            {
                if (oModel == item.DataModel && oSession == item.Session)
                {
                    bFound = true;
                    break;
                }
            }

            return bFound;
        }

        private bool IsSessionWindingPairAlreadyInPlot(DataModel oModel, DtaSession oSession, EWindingPairs eWindingPair)
        {
            bool bFound = false;

            // The current session with this panel's winding pair is always drawn by BuildPlot, so
            // it counts as plotted even though it is never in m_cOverlayPlots.
            if (oSession == m_oModel.CurrentDtaSession && eWindingPair == m_eWindingPair)
            {
                bFound = true;
                return bFound;
            }

            foreach (TraceItem item in m_cOverlayPlots)
            {
                if (oModel == item.DataModel && oSession == item.Session && eWindingPair == item.WindingPair)
                {
                    bFound = true;
                    break;
                }
            }

            return bFound;
        }

        private void AddOverlayPlotSelection(TraceItem oItem)
        {
            bool bAdd = true;

            foreach (TraceItem opi in m_cOverlayPlots)
            {
                // Duplicates are detected by model, session and winding pair; a second winding
                // pair of an already-selected session is added as its own selection.
                if (oItem.DataModel == opi.DataModel && oItem.Session == opi.Session &&
                    oItem.WindingPair == opi.WindingPair)
                {
                    bAdd = false;
                    break;
                }
            }

            if (bAdd == true)
            {
                // Appended at the end, so the first selection stays at index 0, whose apparatus
                // text overlayMenuItem_Clicked shows after a removal.
                m_cOverlayPlots.Add(oItem);
            }
        }

        /// <summary>
        /// Removes the first overlay with the same model and session, whatever its winding pair,
        /// and stops there. If several winding pairs of one session are selected, one click removes
        /// one of them.
        /// </summary>
        private void RemoveOverlayPlotSelection(TraceItem oItem)
        {
            foreach (TraceItem opi in m_cOverlayPlots)
            {
                if (oItem.DataModel == opi.DataModel && oItem.Session == opi.Session)
                {
                    m_cOverlayPlots.Remove(opi);
                    break;
                }
            }
        }

        /// <summary>
        /// Adds the frequency axis on a log10 scale, starting from the VflrTest default start and
        /// stop frequencies. ScaleXAxisMinMax later only widens that range.
        /// </summary>
        private XAxisInfo ConfigureXAxis(PlotModel oPlotModel)
        {
            XAxisInfo oXAxisInfo = oPlotModel.AddNewXAxis(LocalizedStrings.SR.TestDFR_FrequencyAndUnitLabel, 0, 0, 0);

            oXAxisInfo.IsTimeSamples = false;
            oXAxisInfo.AxisScaleType = ScaleType.Log10;
            oXAxisInfo.Units = LocalizedStrings.SR.TestDFR_FrequencyUnitLabel;
            oXAxisInfo.UnitsSymbol = LocalizedStrings.SR.TestDFR_FrequencyUnitLabel;
            oXAxisInfo.CursorReadoutsLabel = LocalizedStrings.SR.TestDFR_FrequencyLabel;
            oXAxisInfo.MinX = VflrTest.DEFAULT_START_FREQUENCY;
            oXAxisInfo.MaxX = VflrTest.DEFAULT_STOP_FREQUENCY;

            // Marks the line frequency on the axis: 50 when the session preference is Hertz50,
            // otherwise 60.
            double dTickMark = (Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz50 ? 50.0 : 60.0);
            oXAxisInfo.XAxis.ScaleDisplay.AddTickMid(dTickMark, true);

            return oXAxisInfo;
        }

        /// <summary>
        /// Styles the analog region of one measurement, found by the measurement's name, with a
        /// linear auto-scaled Y axis. Its legend group title drops the unit text.
        /// </summary>
        private void ConfigureYAxis(PlotModel oPlotModel, EVflrMeasurement eMeasurement)
        {
            string sSelector = eMeasurement.ToString();
            PlotRegionBase oPlotRegion = GetPlotRegionInstance(oPlotModel, sSelector);

            oPlotRegion.AxisScaleType = ScaleType.Linear;
            oPlotRegion.LegendGroupTitle = BuildMeasurementLabel(eMeasurement, true, true);
            oPlotRegion.UseTerseAxisLabel = false;
            oPlotRegion.YAxis.Title.TextLayout.AlignmentHorizontal.Style = StringAlignment.Center;
            oPlotRegion.YAxis.ScaleDisplay.TextFormatting.Style = TextFormatDoubleStyle.PrecisionStyle;
            oPlotRegion.YAxis.ScaleDisplay.TextFormatting.PrecisionStyle = PrecisionStyle.DigitsAfterDecimal;
            // Power factor shown as a percent gets 2 decimal places; every other case, including
            // power factor as a ratio, gets 3.
            oPlotRegion.YAxis.ScaleDisplay.TextFormatting.Precision = (eMeasurement == EVflrMeasurement.PF &&
                Dta.SessionPreferences.LossFactorDisplay == ELossFactorDisplay.Percent ? 2 : 3);
            oPlotRegion.YAxis.ScaleDisplay.GeneratorAuto.MinorCount = 4;
            oPlotRegion.ForceAutoYScale = oPlotRegion.AutoScaleVisibleSignals = true;
            (oPlotRegion as PlotRegionAnalog).FormatString = Dta.SessionPreferences.CursorNumberFormat;
        }

        /// <summary>
        /// Widens the X axis range to include the frequencies of all phase results.
        /// </summary>
        /// <param name="oAxisInfo">The X axis to widen.</param>
        /// <param name="oVflrPhase">The phase whose results are plotted.</param>
        private void ScaleXAxisMinMax(XAxisInfo oAxisInfo, VflrPhase oVflrPhase)
        {
            // Starts from an empty list so a null phase leaves the axis unchanged instead of
            // failing.
            List<VflrResults> oResultList = new List<VflrResults>();

            if (oVflrPhase != null)
            {
                oResultList = oVflrPhase.VflrPhaseResults;
            }

            if (oResultList.Count > 0)
            {
                foreach (VflrResults oResults in oResultList)
                {
                    // With defaults of, say, 10 to 1000 and results from 5 to 500, the range
                    // becomes 5 to 1000.
                    oAxisInfo.MinX = Math.Min(oAxisInfo.MinX, oResults.Frequency);
                    oAxisInfo.MaxX = Math.Max(oAxisInfo.MaxX, oResults.Frequency);
                }
            }
        }

        /// <summary>
        /// Stores Y values as integers plus a scale factor and sets the data range back in real
        /// units. Multiplying a scaled integer by the factor gives back the value to within one
        /// factor step.
        /// </summary>
        private void PopulateSignalInfoYValues(SignalInfo oSigInfo, double[] dYValues)
        {
            double dScaleFactor = CalculateDoubleToIntScaleFactor(dYValues);
            int[] nScaledInts = ConvertDoubleToScaledIntegerArray(dYValues, dScaleFactor);

            oSigInfo.RawData = nScaledInts;
            oSigInfo.RawScale = dScaleFactor;

            int nMinRaw = 0, nMaxRaw = int.MaxValue;
            // An empty trace gets raw range 0 to 1. With the factor of 1.0 that
            // CalculateDoubleToIntScaleFactor returns for no values, this becomes PlotDataMin 0
            // and PlotDataMax 1.
            if (nScaledInts.Length == 0)
            {// This way of handling min max for VFLR data requires at least initial value 
                // sample so that the drawing portion of the graph does not throw an error when 
                // there isn't any test data.
                nMaxRaw = 1;
            }
            else
            {
                nMinRaw = int.MaxValue;
                nMaxRaw = int.MinValue;
                foreach (int nScaledVal in oSigInfo.RawData)
                {
                    nMaxRaw = Math.Max(nMaxRaw, nScaledVal);
                    nMinRaw = Math.Min(nMinRaw, nScaledVal);
                }
            }
            // Converts the raw extremes back to real units. For values from -0.01 to 0.02 the
            // factor is 0.02 / int.MaxValue, so the range is about -0.01 to 0.02.
            oSigInfo.PlotDataMin = nMinRaw * dScaleFactor;
            oSigInfo.PlotDataMax = nMaxRaw * dScaleFactor;
        }

        /// <summary>
        /// Keeps the X values as doubles, unscaled, and records their extremes. An empty array
        /// leaves XMin at double.MaxValue and XMax at double.MinValue.
        /// </summary>
        private void PopulateSignalInfoXValues(SignalInfoXY oSI, double[] dXValues)
        {
            oSI.SampleXValues = dXValues;

            double dMinX = double.MaxValue,
                    dMaxX = double.MinValue;

            foreach (double value in dXValues)
            {
                dMaxX = Math.Max(dMaxX, value);
                dMinX = Math.Min(dMinX, value);
            }

            oSI.XMin = dMinX;
            oSI.XMax = dMaxX;
        }

        /// <summary>
        /// Extracts one measurement from every result of a phase, pairs it with the result's
        /// frequency, and adds it as a new signal. A null or empty phase still creates a signal,
        /// with empty data.
        /// </summary>
        private void CreateAndPopulateTrace(PlotModel oPlotModel, OverlayInfo oOverlayInfo,
            VflrPhase oVflrPhase, string sChannelLabel, EVflrMeasurement eMeasurement)
        {
            double[] dXValues = new double[0];
            double[] dYValues = new double[0];

            if (oVflrPhase != null)
            {
                List<VflrResults> oResultList = oVflrPhase.VflrPhaseResults;
                if (oResultList.Count > 0)
                {
                    dXValues = new double[oResultList.Count];
                    dYValues = new double[oResultList.Count];

                    for (int i = 0; i < oResultList.Count; ++i)
                    {
                        dXValues[i] = oResultList[i].Frequency;
                        double dVal = 0.0f;
                        switch (eMeasurement)
                        {
                            case EVflrMeasurement.CapInd:
                                // double.MinValue marks a missing capacitance; such a point plots
                                // the result's inductance instead, so one trace can mix both
                                // quantities.
                                dVal = (oVflrPhase.VflrPhaseResults[i].MeasuredCapacitance != double.MinValue ?
                                    oVflrPhase.VflrPhaseResults[i].MeasuredCapacitance : oVflrPhase.VflrPhaseResults[i].Inductance);
                                break;

                            case EVflrMeasurement.Current:
                                dVal = oVflrPhase.VflrPhaseResults[i].mA;
                                break;

                            case EVflrMeasurement.PF:
                                dVal = oVflrPhase.VflrPhaseResults[i].Pfm;
                                break;

                            case EVflrMeasurement.Reactance:
                                dVal = oResultList[i].Reactance;
                                break;

                            case EVflrMeasurement.Resistance:
                                dVal = oResultList[i].Resistance;
                                break;

                            case EVflrMeasurement.Watts:
                                dVal = oVflrPhase.VflrPhaseResults[i].Watts;
                                break;
                        }
                        dYValues[i] = dVal;
                    }
                }
            }
            // The signal is created and added to its region before its data is filled in.
            SignalInfoXY si = CreateSignalInfo(oPlotModel, oOverlayInfo, eMeasurement, sChannelLabel);
            PopulateSignalInfoXValues(si, dXValues);
            PopulateSignalInfoYValues(si, dYValues);
        }

        /// <summary>
        /// Within the current session of the displayed model a title reads "phase (measurement)".
        /// Any other session adds the asset and session name, for example "A Current [mA] ([SN1] -
        /// time)" for a label such as "Current [mA]". The unit text is kept in both forms.
        /// </summary>
        private string BuildSignalTitle(DataModel oModel, DtaSession oSession, VflrPhase oVflrPhase,
            EVflrMeasurement eMeasurement)
        {
            string sAssetSessionName = BuildAssetSessionName(oModel, oSession);
            string sMeasurement = BuildMeasurementLabel(eMeasurement, true, false);
            string sPhase = (oVflrPhase != null ? Dta.SessionPreferences.GetPhaseText(oVflrPhase.Phase) : string.Empty);
            string sChartTitle = sAssetSessionName;
            if (m_oModel != oModel || m_oModel.CurrentDtaSession != oSession)
            {
                sChartTitle = string.Format("{0} {1} ({2})", sPhase, sMeasurement, sAssetSessionName);
            }
            else
            {
                sChartTitle = string.Format("{0} ({1})", sPhase, sMeasurement);
            }

            return sChartTitle;
        }

        /// <summary>
        /// Returns the localized label of a measurement. Line breaks become spaces when
        /// bTrimWhiteSpace is set, and when bTrimUnit is set everything from the first '[' on is
        /// dropped. For example, "Current\n[mA]" becomes "Current [mA]", or "Current" with the unit
        /// trimmed.
        /// </summary>
        private string BuildMeasurementLabel(EVflrMeasurement eMeasurement, bool bTrimWhiteSpace, bool bTrimUnit)
        {
            string sLabel = string.Empty;

            switch (eMeasurement)
            {
                case EVflrMeasurement.CapInd:
                    sLabel = LocalizedStrings.SR.ExtRef_CapInd;
                    break;

                case EVflrMeasurement.Current:
                    sLabel = LocalizedStrings.SR.TestVFLR_Current;
                    break;

                case EVflrMeasurement.PF:
                    sLabel = LocalizedStrings.SR.TestVFLR_PF;
                    break;

                case EVflrMeasurement.Reactance:
                    sLabel = LocalizedStrings.SR.TestVFLR_Reactance;
                    break;

                case EVflrMeasurement.Resistance:
                    sLabel = LocalizedStrings.SR.TestVFLR_Resistance;
                    break;

                case EVflrMeasurement.Watts:
                    sLabel = LocalizedStrings.SR.TestVFLR_LossWattage;
                    break;
            }

            if (bTrimWhiteSpace)
            {
                sLabel = sLabel.Replace('\n', ' ');
                sLabel = sLabel.Replace('\r', ' ');
            }

            if (bTrimUnit && sLabel.IndexOf('[') != -1)
            {
                sLabel = sLabel.Substring(0, sLabel.IndexOf('['));
            }

            // Trimming removes the space left before a cut-off unit as well as any edge whitespace
            // from the localized text.
            return sLabel.Trim();
        }

        /// <summary>
        /// Returns "[serial] - local creation time" for a session. It returns an empty string when
        /// the model has no serial number, so titles and IDs for such files carry only phase and
        /// measurement.
        /// </summary>
        private string BuildAssetSessionName(DataModel oModel, DtaSession oSession)
        {
            string sSerialNumber = oModel.Nameplate.SerialNumber;
            if (string.IsNullOrEmpty(sSerialNumber))
            {
                return string.Empty;
            }
            DateTime time = oSession.SessionCreatedDate_UTC;
            time = time.ToLocalTime();
            return string.Format("[{0}] - {1}", sSerialNumber, time.ToString());
        }

        /// <summary>
        /// Builds the overlay ID and short ID that AddTraceToPlotModel matches on and SetMarker
        /// compares. Only the phase text identifies current-session overlays. Other sessions add
        /// the asset and session name, so each phase of each session gets its own ID.
        /// </summary>
        private string BuildOverlayID(DataModel oDataModel, DtaSession oSession, VflrPhase oVflrPhase)
        {
            string sLabel = string.Empty;

            string sPhase = (oVflrPhase != null ? Dta.SessionPreferences.GetPhaseText(oVflrPhase.Phase) : string.Empty);
            if (oSession == m_oModel.CurrentDtaSession)
            {
                sLabel = sPhase;
            }
            else
            {
                string sAssetSession = BuildAssetSessionName(oDataModel, oSession);
                sLabel = string.Format("{0} {1}", Dta.SessionPreferences.GetPhaseText(oVflrPhase.Phase), sAssetSession);
            }

            return sLabel;
        }

        /// <summary>
        /// Returns 1.0 for an empty array and for an array of zeros. Otherwise it returns the
        /// largest absolute value divided by int.MaxValue, so negative values scale as well as
        /// positive ones.
        /// </summary>
        private double CalculateDoubleToIntScaleFactor(double[] dValues)
        {
            double dScaleFactor = 1.0f;
            if (dValues.Length > 0)
            {
                double dMaxVal = 0.0;

                // get the largest magnitude
                foreach (double dValue in dValues)
                {
                    dMaxVal = Math.Max(dMaxVal, Math.Abs(dValue));
                }
                // Maps the largest magnitude onto int.MaxValue so every trace keeps full integer
                // resolution. Example: max 0.02 gives a factor of about 9.3e-12, and 0.01 becomes
                // roughly 1073741823. If every value is zero the factor stays 1.0.
                if (dMaxVal > 0.0)
                {
                    dScaleFactor = dMaxVal / 2147483647.0; // int.MaxValue
                }
            }

            return dScaleFactor;
        }

        /// <summary>
        /// Regions are addressed by the measurement's name, so ConfigureYAxis and CreateSignalInfo
        /// both request the region of a measurement under the same key.
        /// </summary>
        private PlotRegionBase GetPlotRegionInstance(PlotModel oPlotModel, string sSelector)
        {
            double dInitialSize = 1.0;

            return oPlotModel.GetPlotRegion(ERegion.Analog, sSelector, dInitialSize, 0.0);
        }

        /// <summary>
        /// Creates an XY signal for one trace with ascending consecutive X values. It attaches the
        /// signal to its overlay and measurement region, picks an optional custom color, and sets a
        /// marker.
        /// </summary>
        private SignalInfoXY CreateSignalInfo(PlotModel oPlotModel, OverlayInfo oOverlayInfo,
            EVflrMeasurement eMeasurement, string sChannelLabel)
        {
            string sSelector = eMeasurement.ToString();
            PlotRegionBase oPlotRegion = GetPlotRegionInstance(oPlotModel, sSelector);
            SignalInfoXY xy = new SignalInfoXY(oPlotRegion, "vflr", sChannelLabel)
            {
                OverlayInfo = oOverlayInfo,
                IsConsecutiveX = true,
                IsDescendingX = false
            };

            xy.AxisText = BuildMeasurementLabel(eMeasurement, true, false);

            ColorizableChannel channel = new ColorizableChannel();
            channel.UseCustomColor = PlotModel.PlotPreferences.UseCustomChannelColors;
            if (channel.UseCustomColor)
            {
                // Custom colors cycle by the number of signals already in the region, so the nth
                // signal added to a region gets color n modulo the palette length.
                int nIndex = oPlotRegion.SignalInfos.Count;
                Color[] colors = Util.ColorHelper.DefaultCustomColors;
                channel.CustomColor = colors[nIndex++ % colors.Length];
                xy.ColorizableSource = channel;
            }

            // The signal is added before SetMarker, which reads the signal's plot channel.
            oPlotRegion.AddSignal(xy, true);

            SetMarker(xy);

            return xy;
        }

        /// <summary>
        /// Divides each value by the factor and truncates toward zero. With a factor from the
        /// largest magnitude, values lie between -int.MaxValue and int.MaxValue; for values -0.02
        /// and 0.01 with a 0.02 maximum they are -2147483647 and about 1073741823.
        /// </summary>
        private int[] ConvertDoubleToScaledIntegerArray(double[] dYValues, double dScaleFactor)
        {
            int[] iValues = new int[0];
            if (dYValues.Length > 0)
            {
                iValues = new int[dYValues.Length];
                for (int i = 0; i < dYValues.Length; ++i)
                {

                    iValues[i] = (int)(dYValues[i] / dScaleFactor);
                }
            }

            return iValues;
        }

        /// <summary>
        /// Shows small unfilled, read-only markers on XY trace channels, with the shape chosen by
        /// the position of the signal's overlay in the plot. The first overlay gets a circle, the
        /// second a square, and the eighth wraps round to a circle again.
        /// </summary>
        private void SetMarker(SignalInfo oSigInfo)
        {
            PlotMarkerStyle[] markers = new PlotMarkerStyle[]
            {
                PlotMarkerStyle.Circle,
                PlotMarkerStyle.Square,
                PlotMarkerStyle.Diamond,
                PlotMarkerStyle.Triangle,
                PlotMarkerStyle.TriangleLeft,
                PlotMarkerStyle.TriangleRight,
                PlotMarkerStyle.TriangleDown,
            };

            // The exact-type check means channels of any subclass of PlotChannelTraceXY keep their
            // default markers.
            if (oSigInfo.PlotChannel != null && oSigInfo.PlotChannel.GetType() == typeof(PlotChannelTraceXY))
            {
                PlotChannelTraceXY channel = (PlotChannelTraceXY)oSigInfo.PlotChannel;
                channel.Markers.Fill.Brush.Visible = false;
                channel.Markers.Size = 3;
                channel.Markers.Visible = true;
                channel.UserCanEdit = false;

                PlotMarkerStyle markerStyle = PlotMarkerStyle.Circle;
                // Every trace of one overlay shares a shape, so all six measurements of a phase
                // and session can be matched across regions.
                if (oSigInfo.PlotModel.Overlays.Count > 0)
                {
                    for (int i = 0; i < oSigInfo.PlotModel.Overlays.Count; i++)
                    {
                        if (oSigInfo.PlotModel.Overlays[i].ID == oSigInfo.OverlayInfo.ID)
                        {
                            markerStyle = markers[i % markers.Length];
                            break;
                        }
                    }
                }

                channel.Markers.Style = markerStyle;
            }
        }

        #region IOverlayChangeListener Members

        public void OverlayAdded(OverlayInfo oOverlayInfo)
        {
            // Not used
        }

        public void OverlayRemoved(OverlayInfo oOverlayInfo)
        {
        }

        #endregion

        #endregion Private Methods

        #region Designer

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "VflrPlotPanel";
            this.Size = new System.Drawing.Size(1576, 645);
            this.ResumeLayout(false);
        }

        #endregion Designer

        #region Nested Classes/Enumerations

        /// <summary>
        /// Names one plot selection as a model, a session and a winding pair. It serves as a
        /// menu-item tag and as an entry in the overlay list. A null model with a null session
        /// stands for no overlay, and a null session stands for an apparatus entry whose sessions
        /// are still to be listed.
        /// </summary>
        public class TraceItem
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="TraceItem"/> class.
            /// </summary>
            public TraceItem(DataModel oDataModel, DtaSession oSession, EWindingPairs eWindingPair)
            {
                DataModel = oDataModel;
                Session = oSession;
                WindingPair = eWindingPair;
            }

            /// <summary>
            /// Copies the three references into a new item; the model and session objects
            /// themselves are shared, not copied.
            /// </summary>
            public TraceItem(TraceItem oTag)
            {
                DataModel = oTag.DataModel;
                Session = oTag.Session;
                WindingPair = oTag.WindingPair;
            }
            /// <summary>
            /// Gets or sets the DataModel.
            /// </summary>
            /// <value>The DataModel.</value>
            public DataModel DataModel { get; set; }

            /// <summary>
            /// Gets or sets the Session.
            /// </summary>
            /// <value>The Session.</value>
            public DtaSession Session { get; set; }

            /// <summary>
            /// Gets or sets the WindingPair.
            /// </summary>
            /// <value>The WindingPair.</value>
            public EWindingPairs WindingPair { get; set; }
        }

        /// <summary>
        /// Each value has its own plot region selected by its name. AddTraceToPlotModel goes
        /// through them in value order, Current first and Watts last, configuring and filling the
        /// regions in that order.
        /// </summary>
        private enum EVflrMeasurement
        {
            Current = 0,
            PF = 1,
            Resistance = 2,
            Reactance = 3,
            CapInd = 4,
            Watts = 5
        }

        #endregion Nested Classes/Enumerations

        #region Member Variables

        /// <summary>
        /// The model shown, set on each ResyncToModel. Overlay IDs, titles and menus compare
        /// sessions against its current session.
        /// </summary>
        DataModel m_oModel;
        EWindingPairs m_eWindingPair;
        private System.Windows.Forms.Label m_lblOverlay;
        private System.Windows.Forms.Button m_btnOverlay;
        private PopupMenu m_oOverlayMenu;
        private bool m_bPlotPrefChanged = false;
        private ELineFrequency m_eLastLineConfiguration = ELineFrequency.Hertz60;
        private DtaSession m_oLastSession = null;
        /// <summary>
        /// Data files loaded through the open-file entry, keyed by the full path chosen in the
        /// dialog, so a file is loaded at most once per panel.
        /// </summary>
        private Dictionary<string, DataModel> m_coLoadedDataModels = new Dictionary<string, DataModel>();
        /// <summary>
        /// Chosen overlays in selection order. It holds no duplicate model, session and
        /// winding-pair triple, and never holds the no-overlay tag.
        /// </summary>
        private List<TraceItem> m_cOverlayPlots = new List<TraceItem>();
        private System.ComponentModel.CancelEventHandler menuItem_BeforePopup_EventHandler;
        private System.EventHandler menuItem_Clicked_EventHandler;
        private System.EventHandler openFile_Clicked_EventHandler;

        #endregion Member Variables
    }
}
