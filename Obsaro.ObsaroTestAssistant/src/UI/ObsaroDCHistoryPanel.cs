using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Implements the Model Viewer panel used to display DC test history for a DTA test.
	/// </summary>
	public class ObsaroDCHistoryPanel : DtaTestHistoryPanelBase, ICellChangeListener
	{
		#region Constants.
		/// <summary>
		/// Prompt column for the selection row, passed to SetupSelectionRow with CSELCB.
		/// </summary>
		private const int CSELDESC = 18;			// "Select the DC test".
		/// <summary>
		/// Choice list column for the selection row.
		/// </summary>
		private const int CSELCB = 22;				// The list.
		#endregion
		#region Data Members
		private System.ComponentModel.IContainer components;
		#endregion
		#region Construction.
		/// <summary>
		/// Creates a new instance of a ObsaroDCHistoryPanel.
		/// </summary>
		public ObsaroDCHistoryPanel() : base( ETestNames.eObsaroDCTest )
		{
		}
		#endregion
		#region Base Class Overrides.
		/// <summary>
		/// Called when the section needs to have its grids initialized.
		/// </summary>
		protected override void InitializeGrid( )
		{
			HistoryGrid.BeginUpdate( );
			// Unlike the capacitor panels, no columns are hidden here, so every column set up by
			// the common layout stays visible.
			InitializeCommonHistoryGrid( true );
			HistoryGrid.EndUpdate( );
		}
		/// <summary>
		/// Resynchronizes the controls on this panel with the model.
		/// </summary>
		protected override void ResyncToModel( )
		{
			m_oModel = DtaDispatcher.Model;
			// The true argument requests that column widths be preserved across the resync.
			ResyncSingleGridToModel( this.HistoryGrid, true );
		}
		/// <summary>
		/// Resynchronizes the grid to the model.
		/// </summary>
		/// <param name="oGrid">The grid to synchronize.</param>
		/// <param name="bPreserveColumnWidths">True if the parent panel has requested that we
		/// preserve column widths.</param>
		protected override void ResyncGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths )
		{
		}
		/// <summary>
		/// Initializes language specific literals.
		/// </summary>
		protected override void InitGridLiterals( )
		{
			base.InitGridLiterals( );
			// The banner uses the same overall-history text as the capacitor bank overall panel.
			SetBannerText( SR.TestPlanHist_Overall );
			SetupSelectionRow( CSELDESC, CSELCB, SR.TestPlanHist_TestRow );
		}
		#endregion
		#region Panel Designer Data.
		#region Overrides
		/// <summary>
		/// Clean up any resources we being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Form Designer-generated code.
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ObsaroDCHistoryPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "ObsaroDCHistoryPanel";
			this.Size = new System.Drawing.Size(1239, 797);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
