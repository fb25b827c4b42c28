/*
 * Shows a tip-up plot for the model's current session, chosen through a small grid with a group
 * dropdown and a dropdown for a second session to compare. Each resync rebuilds a dropdown only
 * when its source changed: the session count for the session list, or the nameplate configuration
 * for the group list. It then redraws the plot from SelectedGroup and SelectedSession. Editing a
 * grid cell writes to these bound properties through CellChanged and requests another resync.
 */
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{
	public partial class RMTipUpPlotPanel : DtaLeafPanelBase, ICellChangeListener
	{
		#region constants     

		/// <summary>
		/// Both selectors share grid row 2: the group label and combo sit in columns 1 and 2, the
		/// session label and combo in columns 4 and 5, and column 3 is a spacer.
		/// </summary>
		protected const int RBANNER = 1;
		protected const int RGROUPLBL = 2;
		protected const int RGROUPCBX = 2;
		protected const int RSESSIONLBL = 2;
		protected const int RSESSIONCBX = 2;

		protected const int CBANNER = 1;
		protected const int CGROUPLBL = 1;
		protected const int CGROUPCBX = 2;
		protected const int CSESSIONLBL = 4;
		protected const int CSESSIONBCBX = 5;

		protected const string sPF_LATEST_CHNL = "Channel 1";
		protected const string sPF_HISTORICAL_CHNL = "Channel 2";

		#endregion


		#region properties

		public int SelectedGroup { get; set; }
		public DtaSession SelectedSession { get; set; }

		#endregion

		#region fields

		/// <summary>
		/// Starting at -1 means the first resync always fills the session list, since a count is
		/// never negative.
		/// </summary>
		int _nSessions = -1;
		RMLabels _clsLabels = new RMLabels();
		ERMConfiguration _eRMConfiguration = ERMConfiguration.undefined;

		#endregion


		#region constructors

		public RMTipUpPlotPanel()
		{
			InitializeComponent();
			InitializeGrid();
			InitializeGridLiterals();
			InitDateBrowser(dateBrowser);

			SelectedGroup = 0;
			SelectedSession = null;

			this.Dock = DockStyle.Fill;
		}

		#endregion

		#region runtime

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			DoLayout();
		}


		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			PreferredLocation = new Point(5, 5);
		}


		protected override void ResyncToModel()
		{
			m_oModel = DtaDispatcher.Model;

            // repopulate the dropdown boxes if necessary

            if (_nSessions != m_oModel.DtaSession.Count)
            {
                PopulateHistorySessionSelector();
                _nSessions = m_oModel.DtaSession.Count;
            }

            // The cast throws InvalidCastException if the nameplate is not an RMNameplate.
            ERMConfiguration eConfig = ((RMNameplate)m_oModel.Nameplate).Configuration;
            if (eConfig != _eRMConfiguration)
            {
                PopulateGroupSelector();
                _eRMConfiguration = eConfig;
            }

            ctrlTipUpPlot.BuildPlot(m_oModel, m_oModel.CurrentDtaSession, SelectedSession, SelectedGroup);
            UpdateDateBrowser();
		}


		/// <summary>
		/// All arguments are ignored; any edit, including a dropdown choice, simply triggers a full
		/// resync.
		/// </summary>
		public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
		{
			NotifyModelResync(true);
		}

		#endregion

		#region implementation

		/// <summary>
		/// Adds the test groups to the group dropdown
		/// </summary>
		void PopulateGroupSelector()
		{
			StringCollection oGroups = new StringCollection();

			Dictionary<int, string[]> dctLabels = _clsLabels.InitGroupLabels(m_oModel, false);

			// Keys are read as 0 to Count-1, so a dictionary missing one of those keys would throw
			// KeyNotFoundException.
			for (int i = 0; i < dctLabels.Count; i++)
			{
				if (dctLabels[i][1].Length > 0 && dctLabels[i][2].Length == 0)
				{
					oGroups.Add(string.Format(SR.RM_Analysis_GroupName, dctLabels[i][0], dctLabels[i][1]));
				}
			}

			// The group is bound by list index, so it is reset to 0 because an index from the old
			// configuration may not fit the new list.
			SelectedGroup = 0;
			grid1.SetChoiceListIndexBinding(RGROUPCBX, CGROUPCBX, this, null, this, nameof(SelectedGroup), oGroups);
		}


		/// <summary>
		/// Adds the test sessions to the test sesion dropdown menu
		/// </summary>
		void PopulateHistorySessionSelector()
		{
			Dictionary<string, object> dict = new Dictionary<string, object>();

			dict.Add(SR.RMTipUp_CompareNone, null);

			bool sessionFound = false;

			foreach (DtaSession history in m_oModel.DtaSession)
			{
				string sTime = history.SessionCreatedDate_UTC.ToLocalTime().ToString();
				string sTimeCombo = sTime;

				// Equal local times are made unique: three sessions at time T give "T", "T [2]"
				// and "T [3]".
				int n = 2;
				while (dict.ContainsKey(sTimeCombo))
				{
					sTimeCombo = $"{sTime} [{n++}]";
				}

				dict.Add(sTimeCombo, history);

				if (history == SelectedSession)
				{
					sessionFound = true;
				}
			}

			// If the chosen session is no longer in the model, the selection is cleared so no
			// comparison is plotted.
			if (!sessionFound)
			{
				SelectedSession = null;
			}

			grid1.SetDictionaryBinding(RSESSIONCBX, CSESSIONBCBX, this, null, this, nameof(SelectedSession), dict);
		}


		void InitializeGrid()
		{
			grid1.BeginUpdate();

			grid1.HideRows[0] = true;
			grid1.HideCols[0] = true;
			// Freezing two rows keeps the banner and the selector row in view.
			grid1.Rows.FrozenCount = RSESSIONLBL;
			grid1.VMargin = 15;
			grid1.ForceVerticalFitToParent = true;
			grid1.RowSelectionMode = EGridRowSelectionMode.Disabled;
			grid1.HeaderRowCount = 1;
			grid1.EndUpdate(false);
		}


		void InitializeGridLiterals()
		{
			grid1[RBANNER, CBANNER].Text = SR.RM_Analysis_PlotSelector_Banner;
			grid1[RGROUPLBL, CGROUPLBL].Text = SR.RM_Analysis_PlotSelector_Group;
			grid1[RSESSIONLBL, CSESSIONLBL].Text = SR.RM_Analysis_PlotSelector_Session;
		}


		void DoLayout()
		{
			SuspendLayout();
			// Centers the grid under the date browser with a 5 pixel gap; for example a 919 wide
			// panel and a 498 wide grid give Left = 210.
			grid1.Left = (pnlNorth.Width - grid1.Width) / 2;
			grid1.Top = dateBrowser.Bottom + 5;
			ResumeLayout(false);
		}

		#endregion
	}
}
