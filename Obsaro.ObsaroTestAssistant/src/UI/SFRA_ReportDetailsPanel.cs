/*
 * Builds a report-selection panel that turns one or more data models into a five-level checkable
 * tree: file or asset, session, test plan, test, and result. The tree is rebuilt on activation
 * from either a supplied file list or the currently open model. Filter radios, the latest-run
 * check box and the test selection control's date window decide which result nodes are visible,
 * and visibility then rolls up to tests, plans and sessions. Checked nodes drive the count label
 * and, in BuildReport, the report sources and selections handed to the report helper. During
 * rendering the panel also serves as the static plot image factory, marshalling plot rendering
 * onto the UI thread.
 */
#region Using directives

using System;
using System.Linq;
using System.Drawing;
using System.Text;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

using Obsaro.UI.Shared;
using BelreLio;
using CysaRo;
using Obsaro.Infrastructure;
using Obsaro.IO;
using Obsaro.Reporting.Services;
using Obsaro.Reporting.Services.UI;
using Obsaro.Sfra.Reporting.Services;
using Obsaro.Sfra.Reporting.Services.ReportTypes;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.IO;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.Dta.Reporting.Services.ReportTypes;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;

using TreeColumnAdv = Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv;
using TreeNodeAdv = Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdv;
using TreeNodeAdvCollection = Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvCollection;
using TestSelectionControl = Obsaro.Reporting.Services.UI.TestSelectionControl;

#endregion


namespace Obsaro.ObsaroTestAssistant.UI
{
	public class SFRA_ReportDetailsPanel : DtaLeafPanelBase, ISFRAReportImageFactory
	{
		/// <summary>
		/// private structure used to store info related to each node in the tree.
		/// </summary>
		private class NodeInfo
		{
			/// <summary>
			/// Depth a NodeInfo describes, chosen by the most specific non-null argument given to
			/// the constructor.
			/// </summary>
			public enum ENodeLevel
			{
				Datamodel,
				Session,
				Test,
				Result
			}
			/// <summary>
			/// Set by the constructor, and read by AddSubItems to decide which columns get text.
			/// </summary>
			public ENodeLevel NodeLevel;
			public string SerialNumber;
			public string SpecialID;
			public string FilePath;
			public string ShortFilename;
			/// <summary>
			/// Position of the session in the model's session list; IncludeThisTestRun treats index
			/// 0 as the latest session.
			/// </summary>
			public int SessionIndex;
			public DateTime SessionDate;
			public Guid TestResultId;
			/// <summary>
			/// Position of the result in its test's result list; index 0 passes the latest-run
			/// filter and is also passed on as the run index of a report selection.
			/// </summary>
			public int RunIndex;
			public DateTime RunDate;
			public Color TraceColor;
			/// <summary>
			/// Copied from the result; a result whose trace is hidden is never shown, whatever the
			/// filters say.
			/// </summary>
			public bool TraceVisible;

			public NodeInfo(DataModel oModel)
				: this(oModel, null, null, null)
			{
			}

			public NodeInfo(DataModel oModel, DtaSession oSession)
				: this(oModel, oSession, null, null)
			{
			}

			public NodeInfo(DataModel oModel, DtaSession oSession, SFRATestBase oTest)
				: this(oModel, oSession, oTest, null)
			{
			}

			/// <summary>
			/// Fills the file-level fields first, then overrides the level with each non-null
			/// argument in turn. A result argument also needs a non-null test, because the run
			/// index is looked up in that test's result list.
			/// </summary>
			public NodeInfo(DataModel oModel, DtaSession oSession, SFRATestBase oTest,
				SFRATestResult oResult)
			{
				// Placeholder for a missing path, serial number or special id, so those columns
				// show "*" instead of a blank.
				const string STR_NULL = "*";
				string sFilePath = string.IsNullOrEmpty(oModel.FilePath) ? STR_NULL : oModel.FilePath;
				string sSerialNumber = string.IsNullOrEmpty(oModel.Nameplate.SerialNumber) ? STR_NULL : oModel.Nameplate.SerialNumber.Trim();
				string sSpecialId = string.IsNullOrEmpty(oModel.Nameplate.SpecialId) ? STR_NULL : oModel.Nameplate.SpecialId.Trim();
				this.NodeLevel = ENodeLevel.Datamodel;
				this.SerialNumber = sSerialNumber;
				this.SpecialID = sSpecialId;
				this.FilePath = sFilePath;
				// For a missing path this is the "*" placeholder itself, so the short name is "*"
				// too.
				this.ShortFilename = System.IO.Path.GetFileName(sFilePath);

				if (oSession != null)
				{
					this.NodeLevel = ENodeLevel.Session;
					this.SessionDate = oSession.SessionCreatedDate_UTC;
					this.SessionIndex = oModel.DtaSession.IndexOf(oSession);
				}

				if (oTest != null)
				{
					this.NodeLevel = ENodeLevel.Test;
				}

				if (oResult != null)
				{
					this.NodeLevel = ENodeLevel.Result;
					this.TestResultId = oResult.TestResultId;
					this.RunDate = oResult.DateTested_UTC;
					this.TraceColor = oResult.CustomColor;
					this.RunIndex = oTest.SFRATestResults.IndexOf(oResult);
					this.TraceVisible = oResult.TraceVisible;
				}
			}
		}



		#region Constants (Literals)
		/// <summary>
		/// Column indexes in the order InitializeTree adds the columns; AddSubItems fills sub-items
		/// in this order, with sub-item 1 lining up under column 1.
		/// </summary>
		public const int CNAME = 0;
		public const int CSERIAL = 1;
		public const int CSPECIALID = 2;
		public const int CFILENAME = 3;
		public const int CSESSION = 4;
		public const int CTESTDATE = 5;
		/// <summary>
		/// Tree depths for AnyCheckedNodesAtLevel: 1 means the root file nodes, 2 means their
		/// session children.
		/// </summary>
		const int LEVEL_FILE = 1;
		const int LEVEL_SESS = 2;
		#endregion

		#region Private Members
		private bool m_bIgnoreTestCountEvents = false;
		/// <summary>
		/// Turned on at the end of OnLoad. Until then title_Changed and
		/// ctrlTestSelection_ReportWindowChanged do not write control values back into the
		/// preferences.
		/// </summary>
		private bool m_bControlsInitialized;
		private ReportPanel m_oReportPanel;
		private SFRA_ReportContentPanel m_oSFRAContentPanel;
		private MultiColumnTreeView m_oTree;
		private ReportStylingControl m_oStylingControl;
		/// <summary>
		/// True while the tree has no root nodes; UpdateTreeVisibility returns at once while it is
		/// set.
		/// </summary>
		private bool m_bIsTreeEmpty = true;
		private ReportSelectorPreferences m_oReportSelectorPreferences;
		/// <summary>
		/// A null value means the tree is built from the model open in the dispatcher; otherwise
		/// one root node is built for each descriptor that opens.
		/// </summary>
		private IFileDescriptor[] m_aoFileDescriptors;
		private IContainer components;
		#endregion


		#region Constructors

		public SFRA_ReportDetailsPanel()
			: this(null, null, null)
		{
		}



		/// <summary>
		/// If any argument is null, only the designer controls exist: no preferences, tree columns,
		/// literals or event handlers are set up.
		/// </summary>
		public SFRA_ReportDetailsPanel(
			ReportPanel oReportPanel,
			ReportStylingPanel oStylingPanel,
			object oContentPanel)
		{
			InitializeComponent();
			if ((oReportPanel == null) || (oStylingPanel == null) || (oContentPanel == null))
				return;

			m_oReportSelectorPreferences = Dta.SessionPreferences.ReportSelectorPreferences;

			InitializeLiterals();
			InitializeTree();

			m_oReportPanel = oReportPanel;
			m_oStylingControl = oStylingPanel.StylingControl;
			// The content panel is passed in as object and cast here, so any other type throws
			// InvalidCastException.
			m_oSFRAContentPanel = (SFRA_ReportContentPanel)oContentPanel;

			ctrlTestSelection.TestCountChanged += new EventHandler(ctrlTestSelection_TestCountChanged);
			ctrlTestSelection.ReportWindowChanged += new EventHandler(ctrlTestSelection_ReportWindowChanged);

			ctrlTestSelection.SelectAllLink.Click += new EventHandler(SelectAllLink_Click);
			ctrlTestSelection.SelectNoneLink.Click += new EventHandler(SelectNoneLink_Click);

			rbFilterAll.CheckedChanged += new EventHandler(filter_Changed);
			rbFilterByLatestSession.CheckedChanged += new EventHandler(filter_Changed);
			chkFilterLatestRun.CheckedChanged += new EventHandler(filter_Changed);
			this.txtReportTitle.TextChanged += new EventHandler(this.title_Changed);
			this.rbOneClickReport.CheckedChanged += new EventHandler(this.reportType_CheckedChanged);
			this.rbDetailsReport.CheckedChanged += new EventHandler(this.reportType_CheckedChanged);

			// These values are set after the handlers are attached, so checking the one-click
			// radio runs reportType_CheckedChanged, which disables the test selection and the
			// filter group.
			this.chkLaunchReport.Checked = true;
			this.rbOneClickReport.Checked = true;

			// The designer creates this group hidden; it is shown here but stays disabled until
			// the details report is chosen.
			this.grpDrilldown.Visible = true;

			this.Dock = DockStyle.Fill;
		}



		/// <summary>
		/// Replaces the selection control's columns with six fixed ones. Columns 1 to 5 are
		/// centred, and the tree width is the sum of the column widths plus 25: 25 + 300 + 100 +
		/// 100 + 100 + 150 + 150 = 925.
		/// </summary>
		private void InitializeTree()
		{
			this.m_oTree = ctrlTestSelection.TreeView;

			m_oTree.Columns.Clear();

			m_oTree.Columns.Add(new TreeColumnAdv(SR.FileBrowser_Apparatus));
			m_oTree.Columns.Add(new TreeColumnAdv(SR.App_Nameplate_SerialNumber));
			m_oTree.Columns.Add(new TreeColumnAdv(SR.SFRA_ANALYSIS_Asset_ID));
			m_oTree.Columns.Add(new TreeColumnAdv(SR.SFRA_Filename));
			m_oTree.Columns.Add(new TreeColumnAdv(SR.SFRA_SessionDate));
			m_oTree.Columns.Add(new TreeColumnAdv(SR.SFRA_Testplan_TestDate));

			for (int ix = 1; ix < m_oTree.Columns.Count; ix++)
			{
				m_oTree.Columns[ix].HorizontalAlignment = StringAlignment.Center;
			}

			m_oTree.AutoAdjustMultiLineHeight = true;

			// One width per column, in the column order above; the loop below indexes this array
			// by column number, so it needs at least as many entries as there are columns.
			int[] aiWidths = new int[] { 300, 100, 100, 100, 150, 150 };
			int iTreeWidth = 25;

			for (int i = 0; i < m_oTree.Columns.Count; i++)
			{
				m_oTree.Columns[i].Width = aiWidths[i];
				iTreeWidth += aiWidths[i];
			}

			m_oTree.Size = new System.Drawing.Size
				(iTreeWidth, m_oTree.Height);
		}



		#endregion


		#region Public Methods

		/// <summary>
		/// A null list switches the panel to the open model. The descriptors are stored before the
		/// title is built, because BuildReportTitle reads them.
		/// </summary>
		public void SetFileList(IFileDescriptor[] aoFiles)
		{
			// Refreshes visibility and the count label over the tree as it stands; the tree itself
			// is rebuilt only by RebuildTree.
			InitializeSelectors();

			m_aoFileDescriptors = aoFiles;

			string sTitle = BuildReportTitle();

			// Kept as the saved title too (as title_Changed does once loaded), so OnLoad shows it.
			m_oReportSelectorPreferences.ReportTitle = txtReportTitle.Text = sTitle;
		}


		#endregion


		#region Event Handlers

		/// <summary>
		/// UpdateControls pushes saved preferences into controls and fires their change handlers.
		/// The initialized flag is set only afterwards, so those handlers do not save the values
		/// straight back.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			LayoutThisPanel();
			InitializeSelectors();
			UpdateControls();

			m_bControlsInitialized = true;
		}



		/// <summary>
		/// The tree is rebuilt from scratch every time the panel is activated, which discards any
		/// checks the user made before.
		/// </summary>
		public override void OnActivated()
		{
			base.OnActivated();

			RebuildTree();
		}



		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);

			if (this.Parent != null)
				LayoutThisPanel();
		}



		/// <summary>
		/// Enables every hint control that has a Tag only while some session node is checked or
		/// partly checked; hint controls without a Tag are left alone.
		/// </summary>
		private void ctrlTestSelection_TestCountChanged(object sender, EventArgs e)
		{
			bool bEnabled = AnyCheckedNodesAtLevel(LEVEL_SESS);
			UpdateTestCountLabel();
			foreach (Control oControl in m_oReportPanel.HintControls)
			{
				if (oControl.Tag != null)
					oControl.Enabled = bEnabled;
			}
		}



		/// <summary>
		/// Before initialization only the visibility is refreshed. After it, the dates, the date
		/// option and the recent month count are saved to preferences and the count label is
		/// refreshed.
		/// </summary>
		private void ctrlTestSelection_ReportWindowChanged(object sender, EventArgs e)
		{
			UpdateTreeVisibility(true);

			if (!m_bControlsInitialized)
				return;

			m_oReportSelectorPreferences.FromDate = ctrlTestSelection.FromDate;
			m_oReportSelectorPreferences.ToDate = ctrlTestSelection.ToDate;

			// Exactly one option is stored: all available, then recent tests, with from-to as the
			// fallback when neither flag is set.
			if (ctrlTestSelection.AllAvailableOption)
				m_oReportSelectorPreferences.ReportingReportOption = ReportSelectorPreferences.EDateOption.AllAvailable;
			else if (ctrlTestSelection.RecentTestsOption)
				m_oReportSelectorPreferences.ReportingReportOption = ReportSelectorPreferences.EDateOption.RecentTests;
			else
				m_oReportSelectorPreferences.ReportingReportOption = ReportSelectorPreferences.EDateOption.FromTo;

			m_oReportSelectorPreferences.ReportingTestMonths = ctrlTestSelection.RecentMonths;

			UpdateTreeVisibility(true);
			UpdateTestCountLabel();
		}



		/// <summary>
		/// Shared by the all-sessions radio, the latest-session radio and the latest-run check box,
		/// and called directly by InitializeSelectors.
		/// </summary>
		private void filter_Changed(object sender, EventArgs e)
		{
			UpdateTreeVisibility(true);
			UpdateTestCountLabel();
		}



		private void title_Changed(object sender, EventArgs e)
		{
			if (m_bControlsInitialized)
				m_oReportSelectorPreferences.ReportTitle = this.txtReportTitle.Text;
		}



		/// <summary>
		/// Runs for both report type radios. The test tree and the filter group are usable only for
		/// the details report, because the one-click report picks its own selections.
		/// </summary>
		private void reportType_CheckedChanged(object sender, EventArgs e)
		{
            ctrlTestSelection.Enabled = this.rbDetailsReport.Checked;
			this.grpDrilldown.Enabled = this.rbDetailsReport.Checked;
		}



		/// <summary>
		/// Touches only the session level (the children of each root); unchecking it is all this
		/// handler does.
		/// </summary>
		private void SelectNoneLink_Click(object sender, EventArgs e)
		{
			foreach (TreeNodeAdv oNode in m_oTree.Nodes)
			{
				foreach (TreeNodeAdv oSubNode in oNode.Nodes)
					oSubNode.Checked = false;
			}
		}



		/// <summary>
		/// Checks only session nodes that are currently visible, so sessions hidden by the filters
		/// stay unchecked.
		/// </summary>
		private void SelectAllLink_Click(object sender, EventArgs e)
		{
			foreach (TreeNodeAdv oNode in m_oTree.Nodes)
			{
				foreach (TreeNodeAdv oSubNode in oNode.Nodes)
				{
					// if the node is hidden, skip it
					if (!oSubNode.Visible)
						continue;
					oSubNode.Checked = true;
				}
			}
		}



		#endregion


		#region Private Methods



		/// <summary>
		/// Clears and refills the whole tree inside a BeginUpdate/EndUpdate bracket. The selection
		/// control's collection-changed handling is switched off for the duration, and the flags
		/// are cleared again at the end.
		/// </summary>
		private void RebuildTree()
		{
			// if there are no files, then just return
			if ((m_aoFileDescriptors == null) && (DtaDispatcher.Model == null))
				return;

			m_bIgnoreTestCountEvents = ctrlTestSelection.IgnoreCollectionChanged = true;

			m_oTree.BeginUpdate();
			m_oTree.Nodes.Clear();
			m_bIsTreeEmpty = true;
			ctrlTestSelection.TestCountText = string.Empty;

			// With no file list the tree comes from the open model; otherwise every descriptor is
			// opened again.
			if (m_aoFileDescriptors == null)
				RebuildTreeFromCurrentFile();
			else
				RebuildTreeFromFileList();

			// Called directly so the hint controls follow the new check states, since collection
			// events are being ignored at this point.
			ctrlTestSelection_TestCountChanged(null, null);
			if (m_oTree.Nodes.Count > 0)
			{
				m_bIsTreeEmpty = false;
				UpdateTestCountLabel();
			}

			// The tree is already inside BeginUpdate here, so visibility is updated without a
			// second bracket.
			UpdateTreeVisibility(false, true);
			m_oTree.EndUpdate(true);

			m_bIgnoreTestCountEvents = ctrlTestSelection.IgnoreCollectionChanged = false;
		}



		/// <summary>
		/// Opens each descriptor into a model. Web descriptors use their own loader, and other
		/// files are chosen by lower-cased extension; an unknown extension or a null model adds no
		/// node. Each root node is tagged with its descriptor, which AddTestSelections later casts
		/// back.
		/// </summary>
		private void RebuildTreeFromFileList()
		{
			foreach (IFileDescriptor oDescriptor in m_aoFileDescriptors)
			{
				DataModel oModel = null;
				if (oDescriptor is DtaDTAWebFileDescriptor)
					oModel = DtaDispatcher.OpenDtaWebFile(oDescriptor);
				else
				{
					switch (System.IO.Path.GetExtension(oDescriptor.FullPath).ToLower())
					{
						case ".xml":
							oModel = DtaDispatcher.OpenOldDtaFile(oDescriptor.FullPath, true);
							break;
						case ".dtax":
							oModel = DtaDispatcher.OpenDtaFile(oDescriptor.FullPath);
							break;
						case ".m4k":
							oModel = DtaDispatcher.OpenM4kFile(oDescriptor.FullPath);
							break;
						case ".sfrx":
							oModel = DtaDispatcher.OpenSFRAFile(oDescriptor.FullPath);
							break;
						default:
							break;
					}
				}

				if (oModel != null)
					RebuildTreeFromModel(oModel, oDescriptor, oDescriptor.FullPath);
			}
		}



		/// <summary>
		/// Nothing is added when neither the stored model nor the dispatcher has one. Otherwise the
		/// dispatcher's model becomes the stored model and is both the root tag and the source of
		/// the report title.
		/// </summary>
		private void RebuildTreeFromCurrentFile()
		{
			if((m_oModel == null) && (DtaDispatcher.Model == null))
				return;

			m_oModel = DtaDispatcher.Model;
			RebuildTreeFromModel(m_oModel, m_oModel, m_oModel.ApparatusType.ToString());
		}



		/// <summary>
		/// Adds one bold root node for the model, then a session node for each session. Each
		/// session node gets a standard and/or custom plan node for each non-empty list, with test
		/// and result nodes beneath. Session nodes are tagged with a ReportSource, which
		/// AddTestSelections and AddPreconfiguredTestSelections read back.
		/// </summary>
		private void RebuildTreeFromModel(DataModel oModel, object oModelNodeTag, string sModelReportTitle)
		{
			var sSerialNumber = "";

			var oApparatusType = CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), oModel.ApparatusType);

			// With serial S, localized type T and 3 sessions, the label is "S - T (3 Sessions)";
			// without a serial it is "T - (3 Sessions)".
			if (!string.IsNullOrEmpty(oModel?.Nameplate?.SerialNumber))
				sSerialNumber = string.Format("{0} - {1} ({2} Sessions)", oModel?.Nameplate?.SerialNumber, oApparatusType, oModel.DtaSession.Count);
			else
				sSerialNumber = string.Format("{0} - ({1} Sessions)", CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), oModel.ApparatusType), oModel.DtaSession.Count);

		

			TreeNodeAdv oFileAssetNode = AddTreeNode(m_oTree.Nodes, oModelNodeTag, sSerialNumber);
			oFileAssetNode.InteractiveCheckBox = true;
			oFileAssetNode.NodeStyle.Font = new Font(oFileAssetNode.NodeStyle.Font, FontStyle.Bold);
			oFileAssetNode.NodeStyle.TextColor = Color.Navy;

			// Any exception while building sessions ends the method. Nodes already added stay in
			// the tree, but the root is neither re-measured nor expanded.
			try
			{
				// build node info block
				NodeInfo oNodeInfo = new NodeInfo(oModel);
				AddSubItems(oFileAssetNode, oNodeInfo);

				int Scount = 1;     // count of sessions for one specific file
				int TCcount = 1;    // count of Custom Tests for one session
				int TScount = 1;    // count of Standard Tests for one session
				bool bIsFirst = true;

				#region Session Id tests

				oModel.DtaSession.ForEach(delegate(DtaSession session)
				{
					ReportSource oReportSource =
						Obsaro.Dta.Reporting.Services.ReportTypes.DtaReportType.GetDtaReportSource(
						oModel, session, sModelReportTitle);
					StringBuilder sb = new StringBuilder();
					// Session label: local creation time, plus " - " and the local last test time
					// when that time is not DateTime.MinValue.
					sb.AppendFormat("{0}", session.SessionCreatedDate_UTC.ToLocalTime().ToString("yyyy-MM-dd hh:mm"));

					if (session.LastTestDate_UTC != DateTime.MinValue)
					{
						sb.AppendFormat(" - {0}", session.LastTestDate_UTC.ToLocalTime().ToString("yyyy-MM-dd hh:mm"));
					}

					TreeNodeAdv oSessionNode = AddTreeNode(oFileAssetNode.Nodes, oReportSource, sb.ToString());
					oSessionNode.InteractiveCheckBox = true;

					oNodeInfo = new NodeInfo(oModel, session);
					AddSubItems(oSessionNode, oNodeInfo);

					TreeNodeAdv oTestPlanNode = null;

					// Plan nodes share the session's NodeInfo as their tag and get no sub-items,
					// so their extra columns stay empty.
					if ((session.Apparatus.SFRAStandardTestList != null) && (session.Apparatus.SFRAStandardTestList.Count > 0))
					{
						oTestPlanNode = AddTreeNode(oSessionNode.Nodes, oNodeInfo, SR.SFRA_Testplan_Standard);
						oTestPlanNode.InteractiveCheckBox = true;

						int testCount = 0;
						session.Apparatus.SFRAStandardTestList.ForEach(delegate(SFRAStandardTest SFRAStandardTest)
						{
							// testCount is passed by ref, so each test that produces a node bumps
							// the counter once, and that counter numbers the next unnamed test.
							if (AddTestPlanToTree(session, SFRAStandardTest, oModel, oFileAssetNode, oTestPlanNode, ref Scount, ref testCount, oNodeInfo.FilePath) != null)
								testCount++;
						});

						TScount += testCount;
					}

					if (session.Apparatus.SFRACustomTestList?.Count > 0)
					{
						oTestPlanNode = AddTreeNode(oSessionNode.Nodes, oNodeInfo, SR.SFRA_Testplan_Custom);
						oTestPlanNode.InteractiveCheckBox = true;
						int testCount = 0;

						session.Apparatus.SFRACustomTestList.ForEach(delegate(SFRACustomTest SFRACustomTest)
						{
							if (AddTestPlanToTree(session, SFRACustomTest, oModel, oFileAssetNode, oTestPlanNode, ref Scount, ref testCount, oNodeInfo.FilePath) != null)
								testCount++;
						});

						TCcount += testCount;
					}

					// init first one to be checked, others for same apparatus are blank
					if (bIsFirst)
					{
						oSessionNode.Checked = true;
						bIsFirst = false;
					}

					Scount++;
				});

				#endregion
			}
			catch
			{
				return;
			}

			oFileAssetNode.RecalculateAllDimensions();
			oFileAssetNode.ExpandAll();
		}

		/// <summary>
		/// Returns null and adds nothing when the test has no results. Otherwise it adds a test
		/// node, then one result node for each result, each tagged with its own NodeInfo.
		/// </summary>
		private TreeNodeAdv AddTestPlanToTree(Obsaro.SFRA6DataModel.DtaSession session, Obsaro.SFRA6DataModel.SFRATestBase oSFRATestBase, Obsaro.SFRA6DataModel.DataModel oModel, Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdv AssetName, Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdv SessionNode, ref int Sessioncount, ref int TestCount, string FileName = "")
		{
			if (oSFRATestBase.SFRATestResults.Count == 0)
			{
				return null;
			}

			NodeInfo oNodeInfo = new NodeInfo(oModel, session, oSFRATestBase);
			// An empty identifier falls back to a numbered row label. With TestCount 0 the number
			// is 1, because the caller has counted no test yet for this plan.
			var sTestName = !string.IsNullOrEmpty(oSFRATestBase.TestIdentifier) ? oSFRATestBase.TestIdentifier : SR.SFRAReportDetails_TestRow((TestCount + 1).ToString());
			TreeNodeAdv oTestNode = AddTreeNode(SessionNode.Nodes, oNodeInfo, sTestName);
			oTestNode.InteractiveCheckBox = true;
			AddSubItems(oTestNode, oNodeInfo);

			oSFRATestBase.SFRATestResults.ForEach(delegate (SFRATestResult SFRATestResult)
			{
				// Result label: the localized "Result" text, a colon, and the local test time in
				// the default format.
				var sResultName = SR.SFRA_ANALYSIS_Result + ": " + SFRATestResult.DateTested_UTC.ToLocalTime();
				oNodeInfo = new NodeInfo(oModel, session, oSFRATestBase, SFRATestResult);
				TreeNodeAdv oResultNode = AddTreeNode(oTestNode.Nodes, oNodeInfo, sResultName);
				oResultNode.InteractiveCheckBox = true;
				AddSubItems(oResultNode, oNodeInfo);
			});

			return oTestNode;
		}



		/// <summary>
		/// Hides nodes bottom-up in four passes. Result visibility comes from the filters, then
		/// each test, plan and session is visible only if it has a visible child. Root file nodes
		/// are never hidden, only re-measured.
		/// </summary>
		private void UpdateTreeVisibility(bool bBracketUpdates, bool bRefreshNodes = false)
		{
			// if no matching files, then hide everything
			if (m_bIsTreeEmpty)
				return;

			if (bBracketUpdates)
				m_oTree.BeginUpdate();

			foreach (TreeNodeAdv oFileNode in m_oTree.Nodes)
			{
				foreach (TreeNodeAdv oSessionNode in oFileNode.Nodes)
				{
					foreach (TreeNodeAdv oTestTypeNode in oSessionNode.Nodes)
					{
						foreach (TreeNodeAdv oTestNode in oTestTypeNode.Nodes)
						{
							UpdateTestRunsNodeStatus(oTestNode, bRefreshNodes);
							UpdateNodeVisibility(oTestNode);
						}

						UpdateNodeVisibility(oTestTypeNode);
					}

					UpdateNodeVisibility(oSessionNode);
				}

				oFileNode.RecalculateAllDimensions();
			}

			if (bBracketUpdates)
				m_oTree.EndUpdate(true);
		}



		/// <summary>
		/// A node with children is shown, with its expander, only when at least one child is
		/// visible. A childless node is always hidden, which is how an empty plan or session
		/// disappears.
		/// </summary>
		private void UpdateNodeVisibility(TreeNodeAdv oNode)
		{
			if (oNode.HasNodes)
			{
				int iChildren = VisibleChildren(oNode);
				oNode.Visible = oNode.ShowPlusMinus = (iChildren > 0);
			}
			else
				oNode.Visible = false;
		}



		/// <summary>
		/// Sets every result node under a test from IncludeThisTestRun; this needs each result's
		/// Tag to be a NodeInfo.
		/// </summary>
		private void UpdateTestRunsNodeStatus(TreeNodeAdv oTestNode, bool bRefreshNodes = false)
		{
			if (oTestNode.HasNodes)
			{
				foreach (TreeNodeAdv oResultNode in oTestNode.Nodes)
				{
					NodeInfo oNI = (NodeInfo)oResultNode.Tag;
					oResultNode.Visible = IncludeThisTestRun(oNI);
				}
			}
		}



		/// <summary>
		/// Adds a node with the placeholder text "&lt;new&gt;".
		/// </summary>
		private TreeNodeAdv AddTreeNode(TreeNodeAdvCollection oNodes, object oTag)
		{
			return AddTreeNode(oNodes, oTag, "<new>");
		}



		/// <summary>
		/// The node is added to the collection first and then tagged; the tag is not read during
		/// the add.
		/// </summary>
		private TreeNodeAdv AddTreeNode(TreeNodeAdvCollection oNodes, object oTag, string sText)
		{
			TreeNodeAdv oNode = new TreeNodeAdv(sText);
			oNodes.Add(oNode);
			oNode.Tag = oTag;
			return oNode;
		}



		/// <summary>
		/// Adds sub-items in column order. The file level fills columns 1 to 3 and stops. Every
		/// other level adds three blank items plus a session-date item, which has text only at
		/// session level. Result level then appends a fifth item under the test date column with
		/// the run time.
		/// </summary>
		private void AddSubItems(TreeNodeAdv oParentNode, NodeInfo oNodeInfo)
		{
			TreeNodeAdvSubItem oSub1 = AddNewSubItem(oParentNode, string.Empty);	// serial number
			TreeNodeAdvSubItem oSub2 = AddNewSubItem(oParentNode, string.Empty);	// special id
			TreeNodeAdvSubItem oSub3 = AddNewSubItem(oParentNode, string.Empty);	// filename
			if (oNodeInfo.NodeLevel == NodeInfo.ENodeLevel.Datamodel)
			{
				oSub1.Text = oNodeInfo.SerialNumber;
				oSub2.Text = oNodeInfo.SpecialID;
				oSub3.Text = oNodeInfo.ShortFilename;
				oSub3.HelpText = oNodeInfo.FilePath;
				return;
			}

			#region add filler if at least one session node
			// this is sort of a bogus approach because it's kind of hardcoded on the number of columns.
			TreeNodeAdvSubItem oSub4 = AddNewSubItem(oParentNode, string.Empty); // session date
			#endregion

			if (oNodeInfo.NodeLevel == NodeInfo.ENodeLevel.Session)
			{
				oSub4.Text = oNodeInfo.SessionDate.ToLocalTime().ToString();
				oSub4.HelpText = oNodeInfo.SessionDate.ToLocalTime().ToString();
			}
			else if (oNodeInfo.NodeLevel == NodeInfo.ENodeLevel.Result)
			{
				string s = oNodeInfo.RunDate.ToLocalTime().ToString();
				TreeNodeAdvSubItem oSub5 = AddNewSubItem(oParentNode, s);
				oSub5.HelpText = s;
			}
		}



		/// <summary>
		/// Shorthand for a centred sub-item with no tag.
		/// </summary>
		private TreeNodeAdvSubItem AddNewSubItem(TreeNodeAdv oParentNode, string s)
		{
			return AddNewSubItem(oParentNode, s, null);
		}



		private TreeNodeAdvSubItem AddNewSubItem(TreeNodeAdv oParentNode, string s, object oTag)
		{
			TreeNodeAdvSubItem oSub = new TreeNodeAdvSubItem(s);
			oSub.Alignment = StringAlignment.Center;
			oSub.Tag = oTag;
			oParentNode.SubItems.Add(oSub);
			return oSub;
		}



		/// <summary>
		/// Adds four sub-items through the selection control: text, formatted timestamp, localized
		/// pass/fail, and a blank. Optionally it puts a status image, indexed by the enum's integer
		/// value, on sub-item 4.
		/// </summary>
		private void AddSubItems(TreeNodeAdv oNode, string sText1,
			DateTime dtTimestamp, EPassFail eStatus, bool bIncludeIcon)
		{
			ctrlTestSelection.AddNewSubItem(oNode, sText1);
			ctrlTestSelection.AddNewSubItem(oNode, ctrlTestSelection.FormatTimestamp(dtTimestamp));
			ctrlTestSelection.AddNewSubItem(oNode, CysaRo.CysaRo.Localizer.EnumString(typeof(EPassFail), eStatus));
			ctrlTestSelection.AddNewSubItem(oNode, string.Empty);
			if (bIncludeIcon)
				oNode.SubItems[4].RightImageIndices = new int[] { (int)eStatus };
		}



		/// <summary>
		/// A run passes when its UTC time lies within the selection control's range, inclusive at
		/// both ends. When the latest-run box is checked, it must also be flagged as the latest.
		/// </summary>
		private bool IncludeThisTestRun
			(DateTime oTimeStamp_utc, bool bIsLatestRun)
		{
			bool bInDateRange = (oTimeStamp_utc >= ctrlTestSelection.DateRangeStart_utc)
				&& (oTimeStamp_utc <= ctrlTestSelection.DateRangeEnd_utc);

			return ((!chkFilterLatestRun.Checked) || (chkFilterLatestRun.Checked & bIsLatestRun))
				&& bInDateRange;
		}



		/// <summary>
		/// All three conditions must hold. With the latest-session filter on, only session index 0
		/// passes; with the latest-run box on, only run index 0 passes; and the trace must be
		/// visible. For example, run 1 of session 0 with the box checked is hidden even when its
		/// date is in range.
		/// </summary>
		private bool IncludeThisTestRun(NodeInfo oInfo)
		{
			DateTime oTimeStamp_utc = oInfo.RunDate;
			bool bIsLatestSession = ((oInfo.SessionIndex == 0) || (!rbFilterByLatestSession.Checked));
			bool bIsLatestRun = ((oInfo.RunIndex == 0) || (!chkFilterLatestRun.Checked))
				&& oInfo.TraceVisible;
			bool bInDateRange = (oTimeStamp_utc >= ctrlTestSelection.DateRangeStart_utc) &&
				(oTimeStamp_utc <= ctrlTestSelection.DateRangeEnd_utc);

			return bIsLatestSession && bIsLatestRun && bInDateRange;
		}



		/// <summary>
		/// Counts direct children only, not grandchildren.
		/// </summary>
		private int VisibleChildren(TreeNodeAdv oParent)
		{
			int iChildren = 0;

			foreach (TreeNodeAdv oNode in oParent.Nodes)
			{
				if (oNode.Visible)
					iChildren++;
			}

			return iChildren;
		}



		/// <summary>
		/// Indeterminate counts as checked. Level 1 looks at root nodes, level 2 at their children,
		/// and any other level returns false.
		/// </summary>
		private bool AnyCheckedNodesAtLevel(int iLevel)
		{
			foreach (TreeNodeAdv oRoot in m_oTree.Nodes)
			{
				if ((iLevel == LEVEL_FILE) && (oRoot.CheckState != CheckState.Unchecked))
					return true;

				foreach (TreeNodeAdv oNode in oRoot.Nodes)
				{
					if ((iLevel == LEVEL_SESS) && (oNode.CheckState != CheckState.Unchecked))
						return true;
				}
			}
			return false;
		}



		/// <summary>
		/// Walks checked, visible nodes. Each root counts as a dataset and each session as a plot,
		/// and checked visible results under checked visible tests are counted per session. Traces
		/// are then added from the content preferences, and the label is cleared when no dataset is
		/// checked.
		/// </summary>
		private void UpdateTestCountLabel()
		{
			var oSR = Dta.SessionPreferences.SFRAReportContentPreferences;
			int iDatasets = 0;
			int iPlots = 0;
			int iSections = 0;
			int traceCount = 0;
			string s;

			foreach (TreeNodeAdv oRoot in m_oTree.Nodes)
			{
				if (oRoot.Visible && oRoot.CheckState != CheckState.Unchecked)
				{
					iDatasets++;
					foreach (TreeNodeAdv oNode in oRoot.Nodes)
					{
						if (oNode.Visible && oNode.CheckState != CheckState.Unchecked)
						{
							iPlots++;
							int iCounter = 0;
							foreach (TreeNodeAdv oNodeTest in oNode.Nodes)
							{
								if (oNodeTest.Visible && oNodeTest.CheckState != CheckState.Unchecked)
								{
									foreach (TreeNodeAdv oNodeResult in oNodeTest.Nodes)
									{
										if (oNodeResult.Visible && oNodeResult.CheckState != CheckState.Unchecked)
											++iCounter;
									}
								}
							}

							iSections += iCounter;
							// For a session with 3 counted results: composite plots with phase and
							// magnitude add 2, once per session; separate plots with phase add 3,
							// one per result; 5 in total.
							if (iCounter > 0)
							{
								if (oSR.SummarySection && oSR.CompositePlots)
								{
									if (oSR.CompositePlots_Phase)
										++traceCount;
									if (oSR.CompositePlots_Magnitude)
										++traceCount;
									if (oSR.CompositePlots_Impedance)
										++traceCount;
									if (oSR.CompositePlots_Ratio)
										++traceCount;
								}
								if (oSR.DetailSection && oSR.SeparatePlots)
								{
									if (oSR.SeparatePlots_Phase)
										traceCount += iCounter;
									if (oSR.SeparatePlots_Magnitude)
										traceCount += iCounter;
									if (oSR.SeparatePlots_Impedance)
										traceCount += iCounter;
									if (oSR.SeparatePlots_Ratio)
										traceCount += iCounter;
								}
							}
						}
					}
				}
			}
			// With a stored model, its current session's extra traces are added on top, again per
			// enabled plot kind, whatever the tree selection is.
			if (m_oModel != null)
			{
				var resultTraces = m_oModel.CurrentDtaSession.SFRAForeignTraces.Where(t => t.TraceVisible).ToList();
				var analysisTraces = m_oModel.CurrentDtaSession.SFRAAnalysisTraces;
				var leakageResultTraces = m_oModel.CurrentDtaSession.SFRALeakageChannelTraces;


				if (oSR.SeparatePlots_Phase)
				{
					traceCount += resultTraces.Count;
				}
				if (oSR.SeparatePlots_Magnitude)
				{
					traceCount += resultTraces.Count;
				}
				if (oSR.SeparatePlots_Impedance)
				{
					traceCount += resultTraces.Count;
				}
				if (oSR.SeparatePlots_Ratio)
				{
					traceCount += resultTraces.Count;
				}
				if (oSR.SeparatePlots_Comparison && analysisTraces.Count > 0)
				{
					traceCount += analysisTraces.Count;
				}
				// Adds one trace when at least one leakage trace is flagged as a baseline and
				// there are two or more leakage traces; for example, 3 traces with one baseline
				// add 1.
				if (oSR.DataAnalysis_LeakageChannelValues)
				{
					bool isLeakageBaselineMissing = false;
					foreach (var oLeakageResult in leakageResultTraces)
					{
						if (oLeakageResult.IsLeakageAnaylsisBaseline)
							isLeakageBaselineMissing = true;
					}
					if (isLeakageBaselineMissing && leakageResultTraces.Count > 1)
						++traceCount;
				}
			}
			if (iDatasets < 1)
			{
				ctrlTestSelection.TestCountText = string.Empty;
				return;
			}

			s = SR.SFRAReportDetail_Counts(iDatasets, iPlots, traceCount);

			ctrlTestSelection.TestCountText = s;
		}



		/// <summary>
		/// If the dispatcher's model has changed, or any model is open, the file list is dropped so
		/// the tree follows the open model. With no model and no change, an existing file list is
		/// kept. The tree is rebuilt in every case.
		/// </summary>
		protected override void ResyncToModel()
		{
			// if Datamodel changes, then pretend we're not locked into one file
			if (m_oModel != DtaDispatcher.Model)
			{
				m_oModel = DtaDispatcher.Model;
				SetFileList(null);
			}
			// if we've just been given a new model, then assume its right and ignore
			// m_aoFileDescriptors that could hang around from an earlier call to
			// SetFileList.
			else if (DtaDispatcher.Model != null)
				SetFileList(null);

			RebuildTree();
		}



		/// <summary>
		/// Fills the report parameters in order: type, contents, title, output and preferences. It
		/// stops quietly if no session is checked or styling fails. It then adds content and
		/// selections, installs this panel as the image factory, and renders either in a subprocess
		/// or in-process.
		/// </summary>
		public void BuildReport(EReportOutput eOutput)
		{
			SFRAReportParameters oParms = new SFRAReportParameters();

			// If neither radio were checked, Type would stay unset and GetContents below would
			// fail.
			if (this.rbDetailsReport.Checked)
				oParms.Type = new SfraDetailReportType();
			else if (this.rbOneClickReport.Checked)
				oParms.Type = new SfraQuickReportType();

			oParms.Contents = oParms.Type.GetContents();

			oParms.Style.TitleText = txtReportTitle.Text;
			oParms.ReportOutput = eOutput;
			oParms.LaunchDocumentOnCompletion = chkLaunchReport.Checked;

			oParms.ReportTimeUnits = DtaLeafPanelBase.SessionPreferences.UnitsTime;

			oParms.LossFactorPreference = (int)SessionDtaPreferences.Current.LossFactorDisplay;

			if (!AnyCheckedNodesAtLevel(LEVEL_SESS))
			{
				return;
			}

			if (!m_oStylingControl.ApplyReportSyling(oParms))
			{
				return;
			}

			m_oSFRAContentPanel.AddContentSelections(oParms);

			TopLevelControl.Cursor = Cursors.WaitCursor;
			TopLevelControl.Refresh();
			// NOTE: implies that the files are on disk...
			// also assumes that the content hasn't changed since the last time
			// the tree was built, including the deletion or update of the file...
			bool bFromTempFile = (m_aoFileDescriptors == null);
			string sCurrentFilePath = string.Empty;
			if (bFromTempFile)
			{
				sCurrentFilePath = DtaDispatcher.SaveModelToTemp(DtaDispatcher.Model);
			}
			else
			{
				sCurrentFilePath = DtaDispatcher.CurrentOpenFile;
			}

			// The one-click report ignores the user's checks and takes preset selections; the
			// details report follows the checked tree.
			if (oParms.Type is SfraQuickReportType)
				AddPreconfiguredTestSelections(oParms);
			else
				AddTestSelections(oParms, sCurrentFilePath);

			// inject the hook to get the plots onto the data models...
			try
			{
				// A static hook on DataModel, so plot images requested during rendering come from
				// GetPlotImage on this panel.
				DataModel.SFRAReportImageFactory = this;
				// if no title was typed by the user, derive one from the report type and source
				if (string.IsNullOrEmpty(oParms.Style.TitleText))
				{
					if (oParms.Type is SfraDetailReportType)
						oParms.Style.TitleText = "Detailed Report";
					else
						oParms.Style.TitleText = "One-click Report";

					// Appends the first source's name without its extension, and "..." when there
					// are more sources; this needs at least one source.
					oParms.Style.TitleText = oParms.Style.TitleText + " - " +
						System.IO.Path.GetFileNameWithoutExtension(oParms.Sources[0].Name);

					if (oParms.Sources.Count > 1)
						oParms.Style.TitleText += "...";
				}
				// Six ticks per source, less one; for example, 2 sources give 11.
				oParms.EstimatedProgressTickCount = -1 + 6 * oParms.Sources.Count;
				if (ReportHelper.RunReportInSubprocess)
				{
					ReportHelper.LaunchReporterAndWait("DtaReporter.Exe", oParms, base.Dispatcher.MainForm);
				}
				else
				{
					ReportHelper.RenderReportAdv(oParms, Dispatcher.MainForm);
				}
			}
			finally
			{
				// The temporary copy is made only when the report came from the open model, and it
				// is deleted even if rendering throws (an empty path: no copy was written). Files
				// from the file list are never deleted here.
				if (bFromTempFile && sCurrentFilePath != string.Empty)
				{
					System.IO.File.Delete(sCurrentFilePath);
				}
			}
			TopLevelControl.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Adds each checked session's ReportSource as a source. Under that session it walks plans
		/// and tests, then adds every visible, checked result with its index among its siblings.
		/// </summary>
		private void AddTestSelections(SFRAReportParameters oParms, string sCurrentFilePath)
		{
			bool bFromTempFile = (m_aoFileDescriptors == null);

			foreach (TreeNodeAdv oNode in m_oTree.Nodes)
			{
				if (oNode.CheckState == CheckState.Unchecked)
					continue;

				string sFilename = sCurrentFilePath;
				// NOTE: bFromTempFile is current just to avoid using m_aoFileDescriptors
				// which MAY have changed since the tree was built
				if (!bFromTempFile)
					sFilename = ((IFileDescriptor)oNode.Tag).FullPath;

				foreach (TreeNodeAdv oSessionNode in oNode.Nodes)
				{
					if (oSessionNode.CheckState == CheckState.Unchecked)
						continue;

					ReportSource oReportSource = oSessionNode.Tag as ReportSource;
					oParms.Sources.Add(oReportSource);

					foreach (TreeNodeAdv oNodeTest in oSessionNode.Nodes)
					{
						if (oNodeTest.CheckState == CheckState.Unchecked)
							continue;
						foreach (TreeNodeAdv oNodeResult in oNodeTest.Nodes)
						{
							if (oNodeTest.CheckState == CheckState.Unchecked)
								continue;

							for (int j = 0; j < oNodeResult.Nodes.Count; j++)
							{
								TreeNodeAdv oRunNode = (TreeNodeAdv)oNodeResult.Nodes[j];
								if (!oRunNode.Visible || !oRunNode.Checked)
									continue;
								AddTestRunToReport(oParms, oReportSource,
									(NodeInfo)oRunNode.Tag, j);
							}
						}
					}
				}
			}
			return;
		}



		/// <summary>
		/// Ignores check states. Each root with children contributes its first session's
		/// ReportSource, and every test under that session contributes its first result, with index
		/// 0.
		/// </summary>
		private void AddPreconfiguredTestSelections(SFRAReportParameters oParms)
		{
			foreach (TreeNodeAdv oSessionNode in m_oTree.Nodes)
			{
				if (oSessionNode.Nodes.Count == 0)
					continue;
				TreeNodeAdv oNodeTest1 = oSessionNode.Nodes[0] as TreeNodeAdv;
				ReportSource oReportSource = oNodeTest1.Tag as ReportSource;
				oParms.Sources.Add(oReportSource);
				foreach (TreeNodeAdv oTestNode in oNodeTest1.Nodes)
				{
					foreach (TreeNodeAdv oNodeTest in oTestNode.Nodes)
					{
						if (oNodeTest.Nodes.Count == 0)
							continue;
						TreeNodeAdv oNodeResult = oNodeTest.Nodes[0] as TreeNodeAdv;
						AddTestRunToReport(oParms, oReportSource,
							(NodeInfo)oNodeResult.Tag, 0);
					}
				}
			}
		}


		/// <summary>
		/// The selection is built from the NodeInfo's run index and result id; the index parameter
		/// is not used here.
		/// </summary>
		private void AddTestRunToReport(SFRAReportParameters oParms,
			ReportSource oReportSource, NodeInfo oNodeInfo,
			int ixResultNode)
		{
			SelectedItem oSI = new SelectedItem(oReportSource, oNodeInfo.TestResultId, oNodeInfo.RunIndex);
			oParms.Selection.Add(oSI);
		}

		/// <summary>
		/// For a list ["t1.sfrx", "t2.sfrx"] this gives "t1 ..."; with no list it uses the open
		/// file's name, or an empty string when nothing is open.
		/// </summary>
		private string BuildReportTitle()
		{
			string sText = string.Empty;

			if ((m_aoFileDescriptors == null) || (m_aoFileDescriptors.Length == 0))
			{
				if (!string.IsNullOrWhiteSpace(DtaDispatcher.CurrentOpenFile))
				{
					sText = System.IO.Path.GetFileNameWithoutExtension(DtaDispatcher.CurrentOpenFile);
				}
			}
			else
			{
				sText = System.IO.Path.GetFileNameWithoutExtension(m_aoFileDescriptors[0].FullPath);
				if (m_aoFileDescriptors.Length > 1)
					sText += " ...";
			}

			return sText;
		}
		/// <summary>
		/// Called through the image factory hook, possibly from a worker thread during rendering.
		/// Invoke then runs the rendering on the thread that owns this control and blocks until the
		/// images are returned.
		/// </summary>
		public System.Collections.Generic.List<System.Drawing.Image> GetPlotImage(DataModel oModel, DtaSession oSession, EReportPlotImage eImage, System.Collections.Generic.List<SFRATestResult> SelectedResults, ESfraPlotType ePlotType, bool bRenderCompositePlot, bool bRenderSeparatePlots, bool bUseCorrelationCursors, bool bUseLeakageAnalysisCursors)
		{
			if (InvokeRequired)
			{
                return (System.Collections.Generic.List<System.Drawing.Image>)Invoke(new Func<System.Collections.Generic.List<System.Drawing.Image>>(
                    () => SafeGetPlotImage(oModel, oSession, eImage, SelectedResults, ePlotType, bRenderCompositePlot, bRenderSeparatePlots, bUseCorrelationCursors, bUseLeakageAnalysisCursors)));
			}
			else
			{
				return SafeGetPlotImage(oModel, oSession, eImage, SelectedResults, ePlotType, bRenderCompositePlot, bRenderSeparatePlots, bUseCorrelationCursors, bUseLeakageAnalysisCursors);
			}
		}

		/// <summary>
		/// Creates a fresh plot control for each request and disposes it once the images have been
		/// rendered.
		/// </summary>
		public System.Collections.Generic.List<System.Drawing.Image> SafeGetPlotImage(DataModel oModel, DtaSession oSession, EReportPlotImage eImage, System.Collections.Generic.List<SFRATestResult> SelectedResults, ESfraPlotType ePlotType, bool bRenderCompositePlot,
			bool bRenderSeparatePlots, bool bUseCorrelationCursors, bool bUseLeakageAnalysisCursors)
		{
			System.Diagnostics.Trace.TraceInformation("ReportImagefactory SafeGetPlotImage in thread - {0}", System.Threading.Thread.CurrentThread.ManagedThreadId);
			using (SFRA_ResultsPlotControl oPlotControl = new SFRA_ResultsPlotControl())
			{
				return oPlotControl.RenderToImage(oModel, oSession, SelectedResults,
					ePlotType, bRenderCompositePlot, bRenderSeparatePlots, bUseCorrelationCursors,
					bUseLeakageAnalysisCursors);
			}
		}


		/// <summary>
		/// Runs the filter handler once, so visibility and the count label match the current filter
		/// controls.
		/// </summary>
		private void InitializeSelectors()
		{
			filter_Changed(null, null);
		}

		/// <summary>
		/// Replaces the designer's placeholder texts with localized strings.
		/// </summary>
		private void InitializeLiterals()
		{
			this.lblType.Text = SR.SFRAReportDetails_ReportType;
			this.rbOneClickReport.Text = SR.SFRAReportDetails_Oneclick;
			this.rbDetailsReport.Text = SR.SFRAReportDetails_Details;
			this.lblTitle.Text = SR.ReportDetail_ReportTitle;
			this.chkLaunchReport.Text = SR.SFRAReportDetails_LaunchInViewer;
			this.grpDrilldown.Text = SR.ReportDetails_Filtering;
			this.rbFilterAll.Text = SR.SFRAReportDetails_ShowAll;
			this.rbFilterByLatestSession.Text = SR.SFRAReportDetails_ShowLatestTestSession;
			this.chkFilterLatestRun.Text = SR.ReportDetails_Latest;
		}



		private void LayoutThisPanel()
		{
		}



		/// <summary>
		/// Pushes saved preferences into the controls, so each assignment can fire its change
		/// handler. A FromDate of DateTime.MinValue becomes one year ago, and a ToDate of
		/// DateTime.MaxValue becomes now, both written back to the preferences.
		/// </summary>
		private void UpdateControls()
		{
			txtReportTitle.Text = m_oReportSelectorPreferences.ReportTitle;

			switch (m_oReportSelectorPreferences.ReportingReportOption)
			{
				case ReportSelectorPreferences.EDateOption.AllAvailable:
					ctrlTestSelection.AllAvailableOption = true;
					break;
				case ReportSelectorPreferences.EDateOption.RecentTests:
					ctrlTestSelection.RecentTestsOption = true;
					break;
				case ReportSelectorPreferences.EDateOption.FromTo:
					ctrlTestSelection.DateRangeOption = true;
					break;
			}

			ctrlTestSelection.RecentMonths = m_oReportSelectorPreferences.ReportingTestMonths;

			if (m_oReportSelectorPreferences.FromDate == DateTime.MinValue)
				m_oReportSelectorPreferences.FromDate = DateTime.Now.AddYears(-1);
			ctrlTestSelection.FromDate = m_oReportSelectorPreferences.FromDate;

			if (m_oReportSelectorPreferences.ToDate == DateTime.MaxValue)
				m_oReportSelectorPreferences.ToDate = DateTime.Now;
			ctrlTestSelection.ToDate = m_oReportSelectorPreferences.ToDate;

			// The latest-session radio is the default; the switch below overrides it only for the
			// two known filter options.
			rbFilterByLatestSession.Checked = true;
			chkFilterLatestRun.Checked = m_oReportSelectorPreferences.ShowOnlyLatest;

			switch (m_oReportSelectorPreferences.FilterOption)
			{
				case ReportSelectorPreferences.ETestRunFiltering.ShowAll:
					rbFilterAll.Checked = true;
					break;
				case ReportSelectorPreferences.ETestRunFiltering.ShowOnlyTestRuns:
					rbFilterByLatestSession.Checked = true;
					break;
			}
		}



		#endregion



		/// <summary>
		/// Disposes the designer's component container, which holds the layout managers, before the
		/// base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.flowLayoutReportTitle = new Syncfusion.Windows.Forms.Tools.FlowLayout(this.components);
			this.pnlTitle = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.txtReportTitle = new System.Windows.Forms.TextBox();
			this.chkLaunchReport = new System.Windows.Forms.CheckBox();
			this.flowLayoutReportType = new Syncfusion.Windows.Forms.Tools.FlowLayout(this.components);
			this.pnlType = new System.Windows.Forms.Panel();
			this.lblType = new System.Windows.Forms.Label();
			this.rbOneClickReport = new System.Windows.Forms.RadioButton();
			this.rbDetailsReport = new System.Windows.Forms.RadioButton();
			this.pnlNorth = new System.Windows.Forms.Panel();
			this.pnlCenter = new System.Windows.Forms.Panel();
			this.grpDrilldown = new System.Windows.Forms.GroupBox();
			this.chkFilterLatestRun = new System.Windows.Forms.CheckBox();
			this.rbFilterByLatestSession = new System.Windows.Forms.RadioButton();
			this.rbFilterAll = new System.Windows.Forms.RadioButton();
			this.ctrlTestSelection = new Obsaro.Reporting.Services.UI.TestSelectionControl();
			this.borderLayoutReportDetailsPanel = new Syncfusion.Windows.Forms.Tools.BorderLayout(this.components);
			((System.ComponentModel.ISupportInitialize)(this.flowLayoutReportTitle)).BeginInit();
			this.pnlTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.flowLayoutReportType)).BeginInit();
			this.pnlType.SuspendLayout();
			this.pnlNorth.SuspendLayout();
			this.pnlCenter.SuspendLayout();
			this.grpDrilldown.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.borderLayoutReportDetailsPanel)).BeginInit();
			this.SuspendLayout();
			// 
			// flowLayoutReportTitle
			// 
			this.flowLayoutReportTitle.ContainerControl = this.pnlTitle;
			this.flowLayoutReportTitle.HGap = 20;
			this.flowLayoutReportTitle.TopMargin = 2;
			// 
			// pnlTitle
			// 
			this.pnlTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlTitle.Controls.Add(this.lblTitle);
			this.pnlTitle.Controls.Add(this.txtReportTitle);
			this.pnlTitle.Controls.Add(this.chkLaunchReport);
			this.pnlTitle.Location = new System.Drawing.Point(0, 32);
			this.pnlTitle.Name = "pnlTitle";
			this.pnlTitle.Size = new System.Drawing.Size(969, 35);
			this.pnlTitle.TabIndex = 37;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(62, 7);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(92, 16);
			this.lblTitle.TabIndex = 33;
			this.lblTitle.Text = "$Report Title";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtReportTitle
			// 
			this.txtReportTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtReportTitle.Location = new System.Drawing.Point(174, 2);
			this.txtReportTitle.Name = "txtReportTitle";
			this.txtReportTitle.Size = new System.Drawing.Size(544, 27);
			this.txtReportTitle.TabIndex = 34;
			// 
			// chkLaunchReport
			// 
			this.chkLaunchReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkLaunchReport.AutoSize = true;
			this.chkLaunchReport.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkLaunchReport.Location = new System.Drawing.Point(738, 5);
			this.chkLaunchReport.Name = "chkLaunchReport";
			this.chkLaunchReport.Size = new System.Drawing.Size(169, 20);
			this.chkLaunchReport.TabIndex = 40;
			this.chkLaunchReport.Text = "$Launch report in viewer";
			this.chkLaunchReport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkLaunchReport.UseVisualStyleBackColor = true;
			// 
			// flowLayoutReportType
			// 
			this.flowLayoutReportType.ContainerControl = this.pnlType;
			this.flowLayoutReportType.HGap = 50;
			this.flowLayoutReportType.TopMargin = 1;
			// 
			// pnlType
			// 
			this.pnlType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlType.Controls.Add(this.lblType);
			this.pnlType.Controls.Add(this.rbOneClickReport);
			this.pnlType.Controls.Add(this.rbDetailsReport);
			this.pnlType.Location = new System.Drawing.Point(0, 0);
			this.pnlType.Name = "pnlType";
			this.pnlType.Size = new System.Drawing.Size(969, 32);
			this.pnlType.TabIndex = 38;
			// 
			// lblType
			// 
			this.lblType.AutoSize = true;
			this.lblType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblType.Location = new System.Drawing.Point(255, 3);
			this.lblType.Margin = new System.Windows.Forms.Padding(3);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(96, 16);
			this.lblType.TabIndex = 45;
			this.lblType.Text = "$Report Type";
			this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// rbOneClickReport
			// 
			this.rbOneClickReport.AutoSize = true;
			this.rbOneClickReport.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbOneClickReport.Location = new System.Drawing.Point(401, 1);
			this.rbOneClickReport.Name = "rbOneClickReport";
			this.rbOneClickReport.Size = new System.Drawing.Size(138, 20);
			this.rbOneClickReport.TabIndex = 44;
			this.rbOneClickReport.TabStop = true;
			this.rbOneClickReport.Text = "$One-click report";
			this.rbOneClickReport.UseVisualStyleBackColor = true;
			// 
			// rbDetailsReport
			// 
			this.rbDetailsReport.AutoSize = true;
			this.rbDetailsReport.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rbDetailsReport.Location = new System.Drawing.Point(589, 1);
			this.rbDetailsReport.Name = "rbDetailsReport";
			this.rbDetailsReport.Size = new System.Drawing.Size(124, 20);
			this.rbDetailsReport.TabIndex = 43;
			this.rbDetailsReport.TabStop = true;
			this.rbDetailsReport.Text = "$Details report";
			this.rbDetailsReport.UseVisualStyleBackColor = true;
			// 
			// pnlNorth
			// 
			this.pnlNorth.Controls.Add(this.pnlTitle);
			this.pnlNorth.Controls.Add(this.pnlType);
			this.pnlNorth.Location = new System.Drawing.Point(0, 5);
			this.borderLayoutReportDetailsPanel.SetMinimumSize(this.pnlNorth, new System.Drawing.Size(969, 67));
			this.pnlNorth.Name = "pnlNorth";
			this.borderLayoutReportDetailsPanel.SetPosition(this.pnlNorth, Syncfusion.Windows.Forms.Tools.BorderPosition.Top);
			this.borderLayoutReportDetailsPanel.SetPreferredSize(this.pnlNorth, new System.Drawing.Size(969, 67));
			this.pnlNorth.Size = new System.Drawing.Size(969, 67);
			this.pnlNorth.TabIndex = 39;
			// 
			// pnlCenter
			// 
			this.pnlCenter.AutoSize = true;
			this.pnlCenter.Controls.Add(this.grpDrilldown);
			this.pnlCenter.Controls.Add(this.ctrlTestSelection);
			this.pnlCenter.Location = new System.Drawing.Point(0, 72);
			this.borderLayoutReportDetailsPanel.SetMinimumSize(this.pnlCenter, new System.Drawing.Size(972, 504));
			this.pnlCenter.Name = "pnlCenter";
			this.borderLayoutReportDetailsPanel.SetPosition(this.pnlCenter, Syncfusion.Windows.Forms.Tools.BorderPosition.Center);
			this.borderLayoutReportDetailsPanel.SetPreferredSize(this.pnlCenter, new System.Drawing.Size(972, 504));
			this.pnlCenter.Size = new System.Drawing.Size(969, 509);
			this.pnlCenter.TabIndex = 40;
			// 
			// grpDrilldown
			// 
			this.grpDrilldown.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.grpDrilldown.BackColor = System.Drawing.Color.Transparent;
			this.grpDrilldown.Controls.Add(this.chkFilterLatestRun);
			this.grpDrilldown.Controls.Add(this.rbFilterByLatestSession);
			this.grpDrilldown.Controls.Add(this.rbFilterAll);
			this.grpDrilldown.Location = new System.Drawing.Point(507, 8);
			this.grpDrilldown.Name = "grpDrilldown";
			this.grpDrilldown.Size = new System.Drawing.Size(452, 106);
			this.grpDrilldown.TabIndex = 36;
			this.grpDrilldown.TabStop = false;
			this.grpDrilldown.Text = "$Test Run Filtering **INVISIBLE**";
			this.grpDrilldown.Visible = false;
			// 
			// chkFilterLatestRun
			// 
			this.chkFilterLatestRun.AutoSize = true;
			this.chkFilterLatestRun.Checked = true;
			this.chkFilterLatestRun.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkFilterLatestRun.Location = new System.Drawing.Point(19, 78);
			this.chkFilterLatestRun.Name = "chkFilterLatestRun";
			this.chkFilterLatestRun.Size = new System.Drawing.Size(177, 18);
			this.chkFilterLatestRun.TabIndex = 33;
			this.chkFilterLatestRun.Text = "$Show only latest test runs";
			this.chkFilterLatestRun.UseVisualStyleBackColor = true;
			// 
			// rbFilterByLatestSession
			// 
			this.rbFilterByLatestSession.AutoSize = true;
			this.rbFilterByLatestSession.Location = new System.Drawing.Point(19, 42);
			this.rbFilterByLatestSession.Name = "rbFilterByLatestSession";
			this.rbFilterByLatestSession.Size = new System.Drawing.Size(191, 18);
			this.rbFilterByLatestSession.TabIndex = 31;
			this.rbFilterByLatestSession.Text = "$Show only latest test session";
			this.rbFilterByLatestSession.UseVisualStyleBackColor = true;
			// 
			// rbFilterAll
			// 
			this.rbFilterAll.AutoSize = true;
			this.rbFilterAll.Checked = true;
			this.rbFilterAll.Location = new System.Drawing.Point(19, 18);
			this.rbFilterAll.Name = "rbFilterAll";
			this.rbFilterAll.Size = new System.Drawing.Size(222, 18);
			this.rbFilterAll.TabIndex = 30;
			this.rbFilterAll.TabStop = true;
			this.rbFilterAll.Text = "$Show all sessions in report window";
			this.rbFilterAll.UseVisualStyleBackColor = true;
			// 
			// ctrlTestSelection
			// 
			this.ctrlTestSelection.AllAvailableOption = true;
			this.ctrlTestSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.ctrlTestSelection.DateRangeOption = false;
			this.ctrlTestSelection.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlTestSelection.ForeColor = System.Drawing.Color.Navy;
			this.ctrlTestSelection.FromDate = new System.DateTime(2009, 7, 8, 7, 19, 29, 62);
			this.ctrlTestSelection.IgnoreCollectionChanged = false;
			this.ctrlTestSelection.Location = new System.Drawing.Point(0, 0);
			this.ctrlTestSelection.Name = "ctrlTestSelection";
			this.ctrlTestSelection.RecentMonths = 12;
			this.ctrlTestSelection.RecentTestsOption = false;
			this.ctrlTestSelection.Size = new System.Drawing.Size(966, 428);
			this.ctrlTestSelection.TabIndex = 32;
			this.ctrlTestSelection.TestCountText = "Tests Selected";
			this.ctrlTestSelection.ToDate = new System.DateTime(2009, 7, 7, 17, 14, 17, 46);
			this.ctrlTestSelection.TreeListGroupTitle = "Select Tests to Report";
			// 
			// borderLayoutReportDetailsPanel
			// 
			this.borderLayoutReportDetailsPanel.ContainerControl = this;
			this.borderLayoutReportDetailsPanel.HGap = 0;
			this.borderLayoutReportDetailsPanel.TopMargin = 5;
			this.borderLayoutReportDetailsPanel.VGap = 0;
			// 
			// SFRA_ReportDetailsPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.pnlNorth);
			this.Controls.Add(this.pnlCenter);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.Navy;
			this.Name = "SFRA_ReportDetailsPanel";
			this.Size = new System.Drawing.Size(969, 581);
			((System.ComponentModel.ISupportInitialize)(this.flowLayoutReportTitle)).EndInit();
			this.pnlTitle.ResumeLayout(false);
			this.pnlTitle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.flowLayoutReportType)).EndInit();
			this.pnlType.ResumeLayout(false);
			this.pnlType.PerformLayout();
			this.pnlNorth.ResumeLayout(false);
			this.pnlCenter.ResumeLayout(false);
			this.grpDrilldown.ResumeLayout(false);
			this.grpDrilldown.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.borderLayoutReportDetailsPanel)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Designer-created controls. The selection control also owns the tree that InitializeTree
		/// takes over as m_oTree.
		/// </summary>
		private TestSelectionControl ctrlTestSelection;
		private Label lblTitle;
		private TextBox txtReportTitle;
		private GroupBox grpDrilldown;
		private RadioButton rbFilterByLatestSession;
		private RadioButton rbFilterAll;
		private CheckBox chkFilterLatestRun;
		private Panel pnlTitle;
		private CheckBox chkLaunchReport;
		private Panel pnlType;
		private Label lblType;
		private RadioButton rbOneClickReport;
		private RadioButton rbDetailsReport;
		private Panel pnlNorth;
		private BorderLayout borderLayoutReportDetailsPanel;
		private FlowLayout flowLayoutReportTitle;
		private FlowLayout flowLayoutReportType;
		private Panel pnlCenter;
	}
}
