/*
 * Keeps the DFR panel's list of tests chosen for tabulation in step with the loaded data and with
 * the menu that lets the user pick them. BuildTabulationSelections rebuilds TabulationSelections
 * after the model or session changes. BuildTabulationTestSelectionMenu fills a lazily created
 * popup with the current session's tests plus one item per overlay from another model or session.
 * Clicking an item toggles its check and adds or removes the matching TraceItem in the shared
 * TabulationSelections list. It then relabels btnTestSelection and calls NotifyModelChanged.
 */
using System;
using Obsaro.SFRA6DataModel;
using System.Windows.Forms;
using LocalizedStrings = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using System.Collections.Generic;
using Obsaro.Util;
using Obsaro.Reporting.Services;
using Obsaro.Dta.Reporting.Services;
using Syncfusion.Windows.Forms.Grid;
using static Obsaro.ObsaroTestAssistant.UI.DfrPlotPanel;
using Obsaro.UI.Grid;

namespace Obsaro.ObsaroTestAssistant.UI {
    public partial class DfrPanel : DtaInnerTestRunPanelBase, ICellChangeListener {
        private void BuildTabulationSelections(DataModel oModel, DtaSession oSession) {
            List<TraceItem> newList = new List<TraceItem>();
            // With no model, no session or nothing selected, the list is reset to a new empty list
            // rather than cleared in place.
            if (m_oModel == null || m_oDtaSession == null || TabulationSelections.Count == 0) {
                TabulationSelections = newList;
                return;
            }
            List<DfrTestOverall> testData = oModel.GetDfrTestListOverall(oSession);
            for (int i = 0; i < testData.Count; i++) {
                var testResult = testData[i];
                // Only tests with at least one result can stay selected; a selected test whose new
                // entry has no results is dropped.
                if (testResult.DfrTestResults.Count > 0) {
                    foreach (var selection in TabulationSelections) {
                        if (selection.DataModel == m_oModel && selection.Session == m_oDtaSession) {
                            // Tests are matched by DisplayRowNum, and a fresh TraceItem is built
                            // from the new data. For example, a selection with row 3 is replaced
                            // by a TraceItem for the new row-3 test, and break stops a second copy
                            // being added for that row.
                            if (selection.Test.DisplayRowNum.Equals(testResult.DisplayRowNum)) {
                                TraceItem newTrace = new TraceItem(oModel, oSession, testResult);
                                newList.Add(newTrace);
                                break;
                            }
                        }
                    }
                }
            }
            if (modelsPlotPanel.Overlays.Count > 0) {
                foreach (TraceItem overlay in modelsPlotPanel.Overlays) {
                    // Selections that belong to an overlay from another model or session are kept
                    // as they are, matched by the same Test reference.
                    if (overlay.DataModel != oModel || overlay.Session != oSession) {
                        foreach (TraceItem oItem in TabulationSelections) {
                            if ((oItem.Test != null) && (oItem.Test == overlay.Test)) {
                                newList.Add(oItem);
                            }
                        }
                    }

                }
            }
            TabulationSelections = newList;
        }

        private void BuildTabulationTestSelectionMenu() {
            // The popup and its parent item are created once and reused; only the parent's items
            // are rebuilt on each call.
            if (m_oTabulationTestSelectionMenu == null) {
                m_oTabulationTestSelectionMenu = new PopupMenu();
                m_oTabulationTestSelectionMenu.ParentBarItem = MenuHelper.CreateParentItem(string.Empty);
            }
            BarItems oItems = CreateBaselineMenuItems(TestSelectionMenuItem_Clicked, m_oModel, m_oModel.CurrentDtaSession, TabulationSelections, false);
            ParentBarItem parentItem = m_oTabulationTestSelectionMenu.ParentBarItem;
            parentItem.Items.Clear();
            parentItem.Items.AddRange(oItems);
            //overlays
            //if none, nothing to do
            if (modelsPlotPanel.Overlays.Count > 0) {
                bool beginGroup = true;
                //append group of overlays
                foreach (TraceItem overlay in modelsPlotPanel.Overlays) {
                    // Overlays from the current model and session are skipped, since the baseline
                    // items above already list those tests.
                    if (overlay.DataModel != m_oModel || overlay.Session != m_oDtaSession) {
                        BarItem overlayItem = CreateOverlayItem(overlay.DataModel, overlay.Session, overlay.Test);
                        //begin group on first one only
                        parentItem.Items.Add(overlayItem);
                        if (beginGroup) {
                            // A group separator is placed only before the first overlay item,
                            // keeping overlays apart from the session's own tests.
                            parentItem.BeginGroupAt(overlayItem);
                            beginGroup = false;
                        }
                        // An overlay item starts unchecked and is checked here when any current
                        // selection refers to the same Test object.
                        foreach (TraceItem oItem in TabulationSelections) {
                            if ((oItem.Test != null) && (oItem.Test == overlay.Test)) {
                                overlayItem.Checked = true;
                            }
                        }
                    }
                }
            }
        }

        private void TestSelectionMenuItem_Clicked(Object oSender, EventArgs e) {
            BarItem oItem = (BarItem)oSender;
            // Only items in the popup's parent item are toggled; a sender that is not among them
            // changes no selection, but the label and notification below still run.
            foreach (BarItem oNewItem in m_oTabulationTestSelectionMenu.ParentBarItem.Items) {
                if (oNewItem == oItem) {
                    oItem.Checked = !oItem.Checked;
                    if (oItem.Checked) {
                        //add to current tabulation selections.
                        TabulationSelections.Add((TraceItem)oItem.Tag);
                    } else {
                        //remove from current tabulation selections.
                        TraceItem traceItem = (TraceItem)oItem.Tag;
                        foreach (var selection in TabulationSelections) {
                            if (selection.DataModel == traceItem.DataModel && selection.Session == traceItem.Session && selection.Test == traceItem.Test) {
                                TabulationSelections.Remove(selection);
                                // Breaking right after Remove keeps the foreach from continuing
                                // over a list it has just changed. Only the first entry that
                                // matches model, session and test is removed.
                                break;
                            }
                        }
                    }
                    break;
                }
            }
            string sTest;
            if (oItem.Checked) {
                TraceItem itm = (TraceItem)oItem.Tag;
                sTest = CreateTestLabelMenuText(itm.Test);
            }
            else {
                // After an uncheck the label shows the first remaining selection, or the localized
                // "none" text when the list is empty.
                sTest = GetSelectedOverlayTextDefault();
            }
            FrequencyPlotBase.SetUIControlLabel(btnTestSelection, sTest);

            NotifyModelChanged(true);
        }

        private BarItem CreateOverlayItem(Obsaro.SFRA6DataModel.DataModel oModel, Obsaro.SFRA6DataModel.DtaSession oSession, DfrTestBase oTest) {
            Nameplate oNamePlate = oModel.Nameplate;
            // A nameplate with no serial number falls back to a localized overlay label, so the
            // bracketed prefix is never empty.
            string serialNum = string.IsNullOrEmpty(oNamePlate.SerialNumber) ? LocalizedStrings.SR.TestDFR_OverlayTrace : oNamePlate.SerialNumber;
            string sTest = CreateTestLabelMenuText(oTest);
            // The session's UTC creation time is shown in local time using the default culture
            // format.
            string sCreationDate = oSession.SessionCreatedDate_UTC.ToLocalTime().ToString();
            string sMenuItemText = string.Format("[{0}] {1} - {2}", serialNum, sTest, sCreationDate);
            EventHandler itemEvent = new EventHandler(TestSelectionMenuItem_Clicked);
            TraceItem itemTrace = new TraceItem(oModel, oSession, oTest);
            BarItem oItem = MenuHelper.CreateItem(sMenuItemText, itemEvent, itemTrace);
            // New overlay items start unchecked; BuildTabulationTestSelectionMenu checks them
            // afterwards when they match a selection.
            oItem.Checked = false;
            return oItem;
        }

        private string GetSelectedOverlayTextDefault() {
            string sText;
            if (TabulationSelections.Count == 0) {
                sText = LocalizedStrings.SR.TestDFR_None;
            }
            else {
                sText = CreateTestLabelMenuText(TabulationSelections[0].Test);
            }
            return sText;
        }

        protected override void Dispose(bool disposing) {
            // Designer components are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
