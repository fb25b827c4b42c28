/*
 * Lets the user choose which sessions of one or more data models go into a report, then builds the
 * report and supplies plot images for it. The constructor wires the selection control, filter
 * controls and title box to handlers; OnLoad lays out the panel, resets the status filters and
 * loads saved preferences. SetFileList and ResyncToModel rebuild a two-level tree of model nodes
 * with session children, whose tags are ReportSource objects. BuildReport collects every visible
 * session node that is not unchecked into DTAReportParameters and renders them. A null
 * m_aoFileDescriptors means the dispatcher's current model is used, and m_bControlsInitialized
 * stops handlers from writing preferences until OnLoad has finished.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Obsaro.Infrastructure;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using BelreLio;
using Obsaro.Dta.Reporting.Services;
using Obsaro.Reporting.Services;
using Obsaro.Reporting.Services.UI;
using System.Collections.Generic;
using log4net;
using Obsaro.Dta.Reporting.Services.ReportTypes;
using Obsaro.IO;
using Obsaro.ObsaroTestAssistant.IO;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using CysaRo;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    #region class ReportDetailsPanel

    /// <summary>
    /// ReportDetailsPanel
    /// </summary>
    public partial class ReportDetailsPanel : DtaLeafPanelBase, IReportImageFactory
    {
        /// <summary>
        /// Each status owns its own bit, so m_iPassFailMask can hold any subset; for example Pass
        /// plus Warning is 1 + 4 = 5.
        /// </summary>
        private const int PASS_FLAG = 0x01;
        private const int FAIL_FLAG = 0x02;
        private const int WARN_FLAG = 0x04;

        /// <summary>
        /// Tree depths used by the check and count helpers: level 1 is a top model or file node,
        /// level 2 is one of its session children.
        /// </summary>
        private const int LEVEL_FILE = 1;
        private const int LEVEL_SESS = 2;
        /// <summary>
        /// Set true at the start of every rebuild and false only when the rebuild added at least
        /// one top node; UpdateNodeVisibility does nothing while it is true.
        /// </summary>
        private bool m_bIsTreeEmpty = true;

        #region Construction

        /// <summary>
        /// Constructs a new instance of the ReportDetailsPanel class.
        /// </summary>
        public ReportDetailsPanel()
            : this(null,null, null)  // for VS2005 designer
        {}

        /// <summary>
        /// Constructs a new instance of the ReportDetailsPanel class.
        /// </summary>
        public ReportDetailsPanel(ReportPanel oReportPanel, ReportStylingPanel oStylingPanel, object oContentPanel)
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            // The parameterless constructor passes three nulls, so that path stops here with only
            // the designer layout; no fields, handlers or preferences are set up.
            if (null == oReportPanel || null == oStylingPanel || null == oContentPanel) { return; }

            // Handlers write to this shared preferences object, so the user's choices last beyond
            // this panel.
            m_oReportSelectorPreferences = Dta.SessionPreferences.ReportSelectorPreferences;

            // setup literals
            InitializeLiterals();

            m_oReportPanel    = oReportPanel;
            m_oStylingControl = oStylingPanel.StylingControl;
            m_oContentPanel   = (ReportContentPanel)oContentPanel;
            // The tree belongs to the selection control; every tree walk in this class goes
            // through this reference.
            m_oTree           = ctrlTestSelection.TreeView;

            // These handlers are attached before OnLoad runs, so the ones that save preferences
            // check m_bControlsInitialized first.
            ctrlTestSelection.TestCountChanged     += ctrlTestSelection_TestCountChanged;
            ctrlTestSelection.ReportWindowChanged  += ctrlTestSelection_ReportWindowChanged;
            ctrlTestSelection.SelectAllLink.Click  += SelectAllLink_Click;
            ctrlTestSelection.SelectNoneLink.Click += SelectNoneLink_Click;

            // All six filter controls share one handler, which recomputes the whole mask each time
            // rather than toggling one bit.
            this.rbFilterAll.CheckedChanged         += filter_Changed;
            this.rbFilterBy.CheckedChanged          += filter_Changed;
            this.chkFilterFailed.CheckedChanged     += filter_Changed;
            this.chkFilterPassed.CheckedChanged     += filter_Changed;
            this.chkFilterWarning.CheckedChanged    += filter_Changed;
            this.chkFilterLatestRun.CheckedChanged  += filter_Changed;

            this.txtReportTitle.TextChanged         += title_Changed;

            PreferredLocation = new Point(10, 10);
            this.Dock = DockStyle.Fill;
        }

        #endregion

        #region Public Methods

        //------------------------------------------------------------
        // Public methods
        //------------------------------------------------------------

        /// <summary>
        /// SetFileList
        /// </summary>
        public void SetFileList(Obsaro.IO.IFileDescriptor[] aoFiles)
        {
            // The status boxes are reset to checked before the new file list is applied.
            InitializeSelectors();
            // Null here makes RebuildTree show the dispatcher's current model instead of a file
            // list.
            m_aoFileDescriptors = aoFiles;
            RebuildTree();
            // The title is taken from the first file's name, or from the current open file when
            // there is no list.
            string sTitle = BuildReportTitle();
            this.txtReportTitle.Text = sTitle;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// OnLoad
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            //Initialize the Layout
            LayoutThisPanel();
            // InitializeSelectors and UpdateControls both run while m_bControlsInitialized is
            // still false, so the handlers they fire neither recompute the mask nor write the
            // loaded values back to preferences; the mask keeps whatever value it already had.
            InitializeSelectors();
            UpdateControls();

            // From here on, filter, title and date-window changes are saved to preferences.
            m_bControlsInitialized = true;
        }

        /// <summary>
        /// OnLayout
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // LayoutThisPanel reads Parent.Height, so during layout it runs only once the panel
            // has a parent.
            if (Parent != null)
            {
                LayoutThisPanel();
            }
        }

        #endregion

        #region Event Handlers

        private void ctrlTestSelection_TestCountChanged(object sender, EventArgs e)
        {
            // A session node counts as selected in any state other than unchecked, which includes
            // indeterminate.
            bool bTestsSelected = AnyCheckedNodesAtLevel(LEVEL_SESS);
            UpdateTestCountLabel();

            // If the user has selected at least one test then enable
            // the content selection and styling panels.
            foreach (Control oControl in m_oReportPanel.HintControls)
            {
                // Only hint controls that carry a Tag are switched; controls without a Tag keep
                // their current Enabled state.
                if (oControl.Tag != null)
                {
                    oControl.Enabled = bTestsSelected;
                }
            }
        }

        private void ctrlTestSelection_ReportWindowChanged(object sender, EventArgs e)
        {
            // Node visibility is refreshed even before load; only the preference writes below wait
            // for initialization.
            UpdateNodeVisibility();

            if (!m_bControlsInitialized) { return; }

            // Save the prefs
            m_oReportSelectorPreferences.FromDate = ctrlTestSelection.FromDate;
            m_oReportSelectorPreferences.ToDate = ctrlTestSelection.ToDate;
            m_oReportSelectorPreferences.FromReportDate = ctrlTestSelection.DateRangeStart_utc;
            m_oReportSelectorPreferences.ToReportDate = ctrlTestSelection.DateRangeEnd_utc;
            // The options are tested in this order, so if more than one is set AllAvailable wins,
            // then RecentTests, and FromTo is the fallback.
            if (ctrlTestSelection.AllAvailableOption)
            {
                m_oReportSelectorPreferences.ReportingReportOption = ReportSelectorPreferences.EDateOption.AllAvailable;
            }
            else if (ctrlTestSelection.RecentTestsOption)
            {
                m_oReportSelectorPreferences.ReportingReportOption = ReportSelectorPreferences.EDateOption.RecentTests;
            }
            else
            {
                m_oReportSelectorPreferences.ReportingReportOption = ReportSelectorPreferences.EDateOption.FromTo;
            }
            m_oReportSelectorPreferences.ReportingTestMonths = ctrlTestSelection.RecentMonths;
        }

        private void filter_Changed(object sender, EventArgs e)
        {
            // Before load neither branch runs and the mask is left as it was; the Enabled and
            // visibility updates below still happen.
            if (m_bControlsInitialized && rbFilterAll.Checked)
            {
                // The mask becomes all three flags, 1 + 2 + 4 = 7, once loaded with Show all
                // chosen. Show only builds the mask from the checked status boxes.
                m_iPassFailMask = PASS_FLAG + FAIL_FLAG + WARN_FLAG;
            }
            else if (m_bControlsInitialized)
            {
                // Example: Passed and Warning checked, Failed unchecked gives 1 + 0 + 4 = 5.
                m_iPassFailMask = (chkFilterPassed.Checked ? PASS_FLAG : 0) +
                    (chkFilterFailed.Checked ? FAIL_FLAG : 0) + (chkFilterWarning.Checked ? WARN_FLAG : 0);
            }

            // The three status boxes can be edited only while Show only is chosen.
            chkFilterFailed.Enabled = chkFilterPassed.Enabled = chkFilterWarning.Enabled = rbFilterBy.Checked;
            UpdateNodeVisibility();
        }

        private void title_Changed(object sender, EventArgs e)
        {
            // Title edits made while preferences are being loaded are not written back.
            if (m_bControlsInitialized)
            {
                m_oReportSelectorPreferences.ReportTitle = txtReportTitle.Text;
            }
        }

        private void SelectNoneLink_Click(object sender, EventArgs e)
        {
            // Clears every session node, hidden ones included; top nodes are not touched directly.
            foreach (TreeNodeAdv oSelNode in m_oTree.Nodes)
            {
                foreach (TreeNodeAdv oSelChildNode in oSelNode.Nodes )
                {
                    oSelChildNode.Checked = false;
                }
            }
        }

        private void SelectAllLink_Click(object sender, EventArgs e)
        {
            foreach (TreeNodeAdv oSelNode in m_oTree.Nodes)
            {
                foreach (TreeNodeAdv oSelChildNode in oSelNode.Nodes)
                {
                    // Only visible session nodes are checked, so hidden ones keep their earlier
                    // state.
                    if (oSelChildNode.Visible) { oSelChildNode.Checked = true; }
                }
            }
        }

        #endregion

        #region Private Methods

        private void RebuildTree()
        {
            // BeginUpdate and EndUpdate bracket the rebuild so the tree is repainted once at the
            // end.
            m_oTree.BeginUpdate();

            // Clear the existing selections...
            m_oTree.Nodes.Clear();
            // With the flag reset, visibility refreshes fired while nodes are being added do
            // nothing.
            m_bIsTreeEmpty = true;
            ctrlTestSelection.TestCountText = string.Empty;

            if (m_aoFileDescriptors == null)
            {
                RebuildTreeFromCurrentFile();
            }
            else
            {
                RebuildTreeFromFileList();
            }

            // Calling the handler directly refreshes the hint controls and count label for the new
            // set of checked sessions.
            ctrlTestSelection_TestCountChanged(null, null);

            // The flag is cleared and the label refreshed only when the rebuild produced nodes; an
            // empty tree keeps the blank count text.
            if (m_oTree.Nodes.Count > 0)
            {
                m_bIsTreeEmpty = false;
                UpdateTestCountLabel();
            }

            m_oTree.EndUpdate(true);
        }

        private void RebuildTreeFromFileList()
        {
            foreach (var oFile in m_aoFileDescriptors)
            {
                DataModel oModel = null;

                // Web descriptors are opened by descriptor; other files are opened by their path
                // according to the extension.
                if (oFile is DtaDTAWebFileDescriptor)
                {
                    oModel = DtaDispatcher.OpenDtaWebFile(oFile);
                }
                else
                {
                    // The extension is lowercased, so ".DTAX" also matches; any other extension
                    // leaves oModel null and the file gets no node.
                    switch (Path.GetExtension(oFile.FullPath).ToLower())
                    {
                        case ".xml": oModel = DtaDispatcher.OpenOldDtaFile(oFile.FullPath, true); break;
                        case ".dtax": oModel = DtaDispatcher.OpenDtaFile(oFile.FullPath); break;
                        case ".m4k": oModel = DtaDispatcher.OpenM4kFile(oFile.FullPath); break;
                        default: break;
                    }
                }

                // Add the combined model tree item...
                if (oModel != null)
                {
                    // For example "File a.dtax, Apparatus Breaker (3 Sessions)".
                    string sModelNodeText = string.Format("File {0}, Apparatus {1} ({2} Sessions)",
                        Path.GetFileName(oFile.FullPath), oModel.ApparatusType, oModel.DtaSession.Count);

                    // The file descriptor becomes the top node's tag and the full path is passed
                    // as the report title for each session.
                    BuildModelAndSessionNodes(oModel, oFile, sModelNodeText, oFile.FullPath);
                }
            }
        }

        /// <summary>
        /// Leaves the tree empty when the dispatcher has no model; otherwise adds one model node
        /// whose tag is the model itself.
        /// </summary>
        private void RebuildTreeFromCurrentFile()
        {
            // If there is no current file then the tree is only cleared...
            if (DtaDispatcher.Model == null)
            { return; }

            // Make sure we are synced up to the correct model...
            m_oModel = DtaDispatcher.Model;

                // Add the combined model tree item...
                string sModelNodeText = string.Format("Apparatus {0} ({1} Sessions)",
                    m_oModel.ApparatusType, m_oModel.DtaSession.Count);
                // The apparatus type's name, passed through Path.GetFileName, serves as the report
                // title for each session source.
                BuildModelAndSessionNodes(m_oModel, m_oModel, sModelNodeText, Path.GetFileName(m_oModel.ApparatusType.ToString()));
        }

        private void BuildModelAndSessionNodes(DataModel oModel, object oModelNodeTag,
            string sModelNodeText, string sModelReportTitle)
        {
            // The top node starts with placeholder text and is renamed after all its session
            // children have been added.
            TreeNodeAdv oModelNode = AddTreeNode(m_oTree.Nodes, oModelNodeTag);
            oModelNode.InteractiveCheckBox = true;

            // Add each session of the combined model as a "leaf" item...
            bool bFirst = true;
            foreach (DtaSession oSession in oModel.DtaSession)
            {
                // Each session node's tag is its ReportSource, which BuildReport casts back when
                // collecting sources.
                ReportSource oSource = Obsaro.Dta.Reporting.Services.ReportTypes.DtaReportType.
                    GetDtaReportSource(oModel, oSession, sModelReportTitle);

                TreeNodeAdv oNode = AddTreeNode(oModelNode.Nodes, oSource);
                oNode.InteractiveCheckBox = true;
                // Shows the session's created and last-test times in local time; the test count
                // column is always "?".
                oNode.Text = string.Format("Session {0} - {1}  ({2} Tests)",
                    oSession.SessionCreatedDate_UTC.ToLocalTime().ToString("yyyy-MM-dd hh:mm"),
                    oSession.LastTestDate_UTC.ToLocalTime().ToString("yyyy-MM-dd hh:mm"), "?");

                // Only the first session of each model starts checked, so a fresh tree has one
                // checked session per file.
                if (bFirst)
                {
                    oNode.Checked = true;
                    bFirst = false;
                }
            }
            oModelNode.Text = sModelNodeText;
            // Dimensions are recalculated because the node's text changed after it was added.
            oModelNode.RecalculateAllDimensions();
            oModelNode.Expand();
        }

        private void UpdateNodeVisibility()
        {
            // Does nothing until a rebuild has produced nodes.
            if (m_bIsTreeEmpty) { return; } // there are no nodes yet

            m_oTree.BeginUpdate();

            // Re-visit all the nodes (including hidden) and make them visible
            foreach (TreeNodeAdv oNode1 in m_oTree.Nodes)
            {
                // Every session node, hidden or not, is made visible again; no filter test is
                // applied here.
                foreach (TreeNodeAdv oNode2 in oNode1.Nodes)
                {
                    oNode2.Visible = true;
                }
                oNode1.RecalculateAllDimensions();
            }

            m_oTree.EndUpdate(true);
        }

        private TreeNodeAdv AddTreeNode(TreeNodeAdvCollection oNodes, object oTag)
        {
            return AddTreeNode(oNodes, "<new>", oTag);
        }

        /// <summary>
        /// The node joins the collection before its Tag is set, so the Tag is already in place when
        /// the caller receives it.
        /// </summary>
        private TreeNodeAdv AddTreeNode(TreeNodeAdvCollection oNodes, string sText, object oTag)
        {
            TreeNodeAdv oNode = new TreeNodeAdv(sText);
            oNodes.Add(oNode);
            oNode.Tag = oTag;
            return (oNode);
        }

        private void AddSubItems(TreeNodeAdv oNode, string sText1, DateTime dtTimestamp, EPassFail eStatus, bool bIncludeIcon)
        {
            // Four sub-items are added in order: text, formatted timestamp, localized status name
            // and an empty column.
            ctrlTestSelection.AddNewSubItem(oNode, sText1);
            ctrlTestSelection.AddNewSubItem(oNode, ctrlTestSelection.FormatTimestamp(dtTimestamp));
            ctrlTestSelection.AddNewSubItem(oNode, CysaRo.CysaRo.Localizer.EnumString(typeof(EPassFail), eStatus));
            ctrlTestSelection.AddNewSubItem(oNode, string.Empty);

            // The status enum's integer value is used as the image index on the sub-item at index
            // 4.
            if (bIncludeIcon)
            {
                // Set the correct icon to match the current pass/fail status
                oNode.SubItems[4].RightImageIndices = new int[] { (int)eStatus };
            }
        }

        //-------------------------------------------------------------
        // return true if the test run status is included by the filter mask...
        //-------------------------------------------------------------
        private bool IncludeByStatus(EPassFail ePassFail)
        {
            int iMask = 0;

            switch (ePassFail)
            {
                // Undefined always passes whatever the mask holds; any status not listed leaves
                // iMask at 0 and so never passes.
                case EPassFail.Undefined: return (true);
                case EPassFail.Pass: iMask = PASS_FLAG; break;
                case EPassFail.Warning: iMask = WARN_FLAG; break;
                case EPassFail.Fail: iMask = FAIL_FLAG; break;
            }
            // Example: with mask 5 (Pass and Warning), Fail gives 2 & 5 = 0 and is excluded, while
            // Warning gives 4 & 5 = 4 and is included.
            return ((iMask & m_iPassFailMask) != 0);
        }


        private bool IncludeThisTestRun(DateTime oTimeStamp, EPassFail ePassFail, bool bIsLatestRun)
        {
            // Both ends of the date window are inclusive.
            bool bIncludeDate = oTimeStamp >= ctrlTestSelection.DateRangeStart_utc &&
                   oTimeStamp <= ctrlTestSelection.DateRangeEnd_utc;
            // The latest-run condition reduces to this: when the box is checked only the latest
            // run passes, otherwise every run passes; the date and status tests must pass as well.
            return (((!this.chkFilterLatestRun.Checked || this.chkFilterLatestRun.Checked && bIsLatestRun)) && bIncludeDate && IncludeByStatus(ePassFail));
        }


        /// <summary>
        /// Counts the direct children whose Visible flag is set.
        /// </summary>
        private int VisibleChildren(TreeNodeAdv oParent)
        {
            int iCount = 0;
            foreach (TreeNodeAdv oChildNode in oParent.Nodes)
            {
                if (oChildNode.Visible) { iCount++; }
            }
            return (iCount);
        }

        private bool AnyCheckedNodesAtLevel(int iLevel)
        {
            // Loop through all the nodes (top level items are checkbox disabled)...
            foreach (TreeNodeAdv oNodeTop in m_oTree.Nodes)
            {
                // Level 1 tests only top nodes and level 2 only session nodes; the first match
                // returns, and any other level value returns false.
                if (iLevel == LEVEL_FILE && oNodeTop.CheckState != CheckState.Unchecked) { return (true);  }

                foreach (TreeNodeAdv oNodeChild in oNodeTop.Nodes)
                {
                    if (iLevel == LEVEL_SESS && oNodeChild.CheckState != CheckState.Unchecked)
                    { return (true); }
                }
            }
            return (false);
        }

        private int CountCheckedNodesAtLevel(int iLevel)
        {
            // Loop through all the nodes (top level items are checkbox disabled)...
            int iCount = 0;
            foreach (TreeNodeAdv oNodeTop in m_oTree.Nodes)
            {
                // Same walk as AnyCheckedNodesAtLevel, but it counts every match instead of
                // stopping at the first.
                if (iLevel == LEVEL_FILE && oNodeTop.CheckState != CheckState.Unchecked) { iCount++; }

                foreach (TreeNodeAdv oNodeChild in oNodeTop.Nodes)
                {
                    if (iLevel == LEVEL_SESS && oNodeChild.CheckState != CheckState.Unchecked) { iCount++; }
                }
            }
            return (iCount);
        }

        private void UpdateTestCountLabel()
        {
            int iFiles = CountCheckedNodesAtLevel(LEVEL_FILE);
            // The label depends on at least one top node being in a state other than unchecked;
            // with none, it is cleared.
            if (iFiles < 1)
            {
                ctrlTestSelection.TestCountText = string.Empty;
            }
            else
            {
                // Counts how many top nodes and how many session nodes are not unchecked, for the
                // label.
                ctrlTestSelection.TestCountText = SR.ReportDetail_Counts(iFiles, CountCheckedNodesAtLevel(LEVEL_SESS));
            }
        }

        private void LayoutThisPanel()
        {
            // Example: parent 600 high and date group 400 high gives 200, which is raised to the
            // 250 minimum.
            int iHeight = Parent.Height - ctrlTestSelection.ReportingWindowGrp.Height;
            if (iHeight < 250) { iHeight = 250; }
            ctrlTestSelection.Height = iHeight;
        }

        private void UpdateControls()
        {
            // Setting the title fires title_Changed, but it writes nothing back here because the
            // panel is not yet initialized.
            txtReportTitle.Text = m_oReportSelectorPreferences.ReportTitle;

            switch (m_oReportSelectorPreferences.ReportingReportOption)
            {
                case ReportSelectorPreferences.EDateOption.AllAvailable: ctrlTestSelection.AllAvailableOption = true; break;
                case ReportSelectorPreferences.EDateOption.RecentTests: ctrlTestSelection.RecentTestsOption = true; break;
                case ReportSelectorPreferences.EDateOption.FromTo: ctrlTestSelection.DateRangeOption = true; break;
            }
            ctrlTestSelection.RecentMonths = m_oReportSelectorPreferences.ReportingTestMonths;

            // MinValue and MaxValue stand for unset dates; they are replaced with one year ago and
            // now, and these are stored in preferences.
            if (m_oReportSelectorPreferences.FromDate == DateTime.MinValue)
            {
                m_oReportSelectorPreferences.FromDate = DateTime.Now.AddYears(-1);
            }
            ctrlTestSelection.FromDate = m_oReportSelectorPreferences.FromDate;

            if (m_oReportSelectorPreferences.ToDate == DateTime.MaxValue)
            {
                m_oReportSelectorPreferences.ToDate = DateTime.Now;
            }
            ctrlTestSelection.ToDate = m_oReportSelectorPreferences.ToDate;

            // These assignments replace the dates just set, so the control ends up holding the
            // stored report-range dates.
            ctrlTestSelection.FromDate = m_oReportSelectorPreferences.FromReportDate;
            ctrlTestSelection.ToDate = m_oReportSelectorPreferences.ToReportDate;

            // Show only is chosen first and the switch may change it to Show all; a FilterOption
            // that matches neither case keeps Show only.
            rbFilterBy.Checked = true;
            chkFilterPassed.Checked = m_oReportSelectorPreferences.FilterPassed;
            chkFilterFailed.Checked = m_oReportSelectorPreferences.FilterFailed;
            chkFilterWarning.Checked = m_oReportSelectorPreferences.FilterWarning;
            chkFilterLatestRun.Checked = m_oReportSelectorPreferences.ShowOnlyLatest;

            switch (m_oReportSelectorPreferences.FilterOption)
            {
                case ReportSelectorPreferences.ETestRunFiltering.ShowAll: rbFilterAll.Checked = true; break;
                case ReportSelectorPreferences.ETestRunFiltering.ShowOnlyTestRuns: rbFilterBy.Checked = true; break;
            }
        }

        /// <summary>
        /// Resynchs the contents of this tab panel with the application's current
        /// data model.  The base implementation determines if resynching is
        /// required and, if so, calls this method to do it.
        /// </summary>
        protected override void ResyncToModel()
        {
            // A different model resets the filters and title via SetFileList(null); the same
            // non-null model is rebuilt in place after the file list is dropped; a null model that
            // has not changed does nothing.
            if (m_oModel != DtaDispatcher.Model)
            {
                m_oModel = DtaDispatcher.Model;
                SetFileList(null);
            }
            else if (DtaDispatcher.Model != null)
            {
                m_aoFileDescriptors = null;
                RebuildTree();
            }
        }

        /// <summary>
        /// BuildReport
        /// </summary>
        public void BuildReport(EReportOutput eOutput)
        {
            // The parameters are filled before the checks below, so an early return discards them
            // with nothing rendered.
            DTAReportParameters oParms = new DTAReportParameters();
            oParms.Type = new DefaultDtaReportType();
            oParms.Contents = oParms.Type.GetContents();
            oParms.Style.TitleText = txtReportTitle.Text;
            oParms.ReportOutput = eOutput;
            oParms.ReportTimeUnits = SessionPreferences.UnitsTime;
            oParms.LossFactorPreference = (int)SessionDtaPreferences.Current.LossFactorDisplay;

            // Stops without rendering when no session is selected or when the styling control
            // rejects the parameters.
            if (!AnyCheckedNodesAtLevel(LEVEL_SESS)) { return; }

            if (!m_oStylingControl.ApplyReportSyling(oParms)) { return; }

            // Get content selections
            AddContentSelections(oParms);
            TopLevelControl.Cursor = Cursors.WaitCursor;
            TopLevelControl.Refresh();

            // Remember the model - if the model was local (no file list) then it
            // has to be saved to a temporary file before rendering the report...
            bool bIsLocalModel = (m_aoFileDescriptors == null);
            String sSavedFile = string.Empty;
            if (bIsLocalModel)
            {
                sSavedFile = DtaDispatcher.SaveModelToTemp(DtaDispatcher.Model);
            }

            // Add the selected visible tests as report sources...
            foreach (TreeNodeAdv oNode1 in m_oTree.Nodes)
            {
                foreach (TreeNodeAdv oNode2 in oNode1.Nodes)
                {
                    // Only sessions that are visible and not unchecked become report sources, in
                    // tree order.
                    if (oNode2.Visible && oNode2.CheckState != CheckState.Unchecked)
                    { oParms.Sources.Add((ReportSource)oNode2.Tag); }
                }
            }

            m_oContentPanel.SetReportOptions(oParms);

            // Signal the model that we are going to need the image factory...
            DataModel.ReportImageFactory = this;

            // Example: a first source named "Site1.dtax" and two sources give "DTA Report -
            // Site1...".
            if (string.IsNullOrEmpty(oParms.Style.TitleText))
            {
                oParms.Style.TitleText = "DTA Report - " + Path.GetFileNameWithoutExtension(oParms.Sources[0].Name);
                if (oParms.Sources.Count > 1) { oParms.Style.TitleText += "..."; }
            }

            // We can't be exact with this until the report is executed, what with
            // all the "conditional" stuff, but we can give the user a basic idea...
            oParms.EstimatedProgressTickCount = oParms.Sources.Count * 6 - 1;

            // The report is rendered either in a separate process or inside this one; both calls
            // are made with the main form.
            if (ReportHelper.RunReportInSubprocess)
            {
                ReportHelper.LaunchReporterAndWait("DtaReporter.Exe", oParms, Dispatcher.MainForm);
            }
            else
            {
                ReportHelper.RenderReportAdv(oParms, Dispatcher.MainForm);
            }

            // If the model was local then we need to delete the temporary model file.
            if (bIsLocalModel)
            {
                // Runs only after rendering has returned, so the temporary model is still there
                // while the report reads it.
                File.Delete(sSavedFile);
            }

            TopLevelControl.Cursor = Cursors.Default;
        }

        private void AddContentSelections(ReportParameters oParms)
        {
        }

        private string BuildReportTitle()
        {
            string sTitle = string.Empty;

            // Example: two files "a.dtax" and "b.dtax" give "a ..."; with no list the current open
            // file's name is used, or an empty title when there is none.
            if (m_aoFileDescriptors == null || m_aoFileDescriptors.Length == 0)
            {
                if (!string.IsNullOrWhiteSpace(DtaDispatcher.CurrentOpenFile))
                {
                    sTitle = Path.GetFileNameWithoutExtension(DtaDispatcher.CurrentOpenFile);
                }
            }
            else
            {
                sTitle = Path.GetFileNameWithoutExtension(m_aoFileDescriptors[0].FullPath);
                if (m_aoFileDescriptors.Length > 1) { sTitle += " ..."; }
            }

            return (sTitle);
        }
        /// <summary>
        /// Returns a list of images for the requested plot, or null when this apparatus type has no
        /// such plot or rendering returned nothing.
        /// </summary>
        public List<Image> GetPlotImage(DataModel oModel, DtaSession oSession, EReportPlotImage eImage)
        {
            List<Image> aoImages = new List<Image>();

            switch (eImage)
            {
                case EReportPlotImage.Iex:
                    // Only these apparatus types get an Iex plot; any other type breaks out and
                    // reaches the final null.
                    if (oModel.ApparatusType == EApparatus.Breaker ||
                        oModel.ApparatusType == EApparatus.ProtectiveRelay ||
                        oModel.ApparatusType == EApparatus.TwoWindingTransformer ||
                        oModel.ApparatusType == EApparatus.BushingTestTapState ||
                        oModel.ApparatusType == EApparatus.ExcitingCurrentMeasurement ||
                        oModel.ApparatusType == EApparatus.LoadTapChanger1 ||
                        oModel.ApparatusType == EApparatus.LoadTapChanger2 ||
                        oModel.ApparatusType == EApparatus.LoadTapChanger3||
                        oModel.ApparatusType == EApparatus.VFTransformer)
                    {
                        // A new plot control is created, rendered and disposed on each call, so no
                        // control state carries over between sessions.
                        ExcitingCurrentPlotControl oPlot = new ExcitingCurrentPlotControl();
                        oPlot.ShowEvenTaps = true;
                        oPlot.ShowOddTaps = true;
                        oPlot.ShowReferenced10kV = true;
                        oPlot.DefaultShowLossWattage = true;
                       
                        Image oImage = oPlot.RenderToImage(oModel, oSession);
                        oPlot.Dispose();
                        // A null render gives null rather than an empty list.
                        if (oImage == null) { return (null); }
                        aoImages.Add(oImage); return (aoImages);
                    }
                    break;

                case EReportPlotImage.TipUp:
                    if (oModel.ApparatusType != EApparatus.RotatingMachinery) return (null);

                    TipUpPlotControl oTipUpPlot = new TipUpPlotControl();
                    // One control builds three plots in turn, p = 0, 1, 2, so the list holds three
                    // images.
                    for (int p = 0; p < 3; p++)
                    {
                        oTipUpPlot.BuildPlot(oModel, oSession, null, p);
                        aoImages.Add(oTipUpPlot.GetPlotImage());
                    }
                    oTipUpPlot.Dispose();
                    oTipUpPlot = null;
                    return (aoImages);


                case EReportPlotImage.CapBank:
                    if (oModel.ApparatusType != EApparatus.CapacitorBank)
                        return (null);

                    // The one plot holds all three phases, so one image is taken.
                    CapBankPlotControl oCapBankPlot = new CapBankPlotControl();
                    oCapBankPlot.BuildPlot(oModel, oSession);
                    aoImages.Add(oCapBankPlot.GetPlotImage());
                    oCapBankPlot.Dispose();
                    oCapBankPlot = null;
                    return (aoImages);


                // Only the listed apparatus types get a winding resistance plot; the others break
                // out and reach the final null.
                case EReportPlotImage.WindingResistance:
                    switch (oModel.ApparatusType)
                    {
                        case EApparatus.Breaker:
                        case EApparatus.TwoWindingTransformer:
                        case EApparatus.BushingTestAndMeasurement:
                        case EApparatus.BushingTestTapState:
                        case EApparatus.VFTransformer:
                        case EApparatus.LoadTapChanger2:
                        case EApparatus.LoadTapChanger3:
                        case EApparatus.CurrentTransformer:
                            WindingResistancePlotControl oPlot = new WindingResistancePlotControl();
                            oPlot.ShowEvenTaps = true;
                            oPlot.ShowOddTaps = true;
                            Image oImage = oPlot.RenderToImage(oModel, oSession);
                            oPlot.Dispose();
                            if (oImage == null) { return (null); }
                            aoImages.Add(oImage); return (aoImages);
                    }
                    break;

                // Tried for any apparatus type; the using block disposes the control even on the
                // early null return.
                case EReportPlotImage.VFPF:
                    using (VFPFPlotControl oLtcPlot = new VFPFPlotControl())
                    {
                        Image oImage = oLtcPlot.RenderToImage(oModel, oSession);
                        if (oImage == null)
                        {
                            return null;
                        }

                        aoImages.Add(oImage);
                        return aoImages;
                    }
            }

            // Reached by plot types not handled above and by apparatus types that have no plot of
            // the requested kind.
            return (null);
        }

        #endregion

        #region Quick Help Nonsenses

        private void InitializeSelectors()
        {
            // Each assignment can fire filter_Changed on its own; the explicit call makes sure it
            // runs even when no box changed.
            this.chkFilterFailed.Checked = this.chkFilterPassed.Checked = this.chkFilterWarning.Checked = true;
            filter_Changed(null, null);
        }

        private void InitializeLiterals()
        {
            // Replaces the designer texts with localized strings; the title label and filtering
            // group are included.
            this.lblTitle.Text = SR.ReportDetail_ReportTitle;
            this.grpDrilldown.Text = SR.ReportDetails_Filtering;
            this.rbFilterAll.Text = SR.ReportDetails_ShowAll;
            this.rbFilterBy.Text = SR.ReportDetails_ShowOnly;
            this.chkFilterPassed.Text = SR.ReportDetails_Passed;
            this.chkFilterFailed.Text = SR.ReportDetails_Failed;
            this.chkFilterWarning.Text = SR.ReportDetails_Warning;
            this.chkFilterLatestRun.Text = SR.ReportDetails_Latest;
        }

        #endregion
    }
    #endregion
}
