/*
 * Provides a shared base for file-browser leaf panels: a file list view, a row of hint buttons
 * that act on the selection, and up to three file-type selectors whose checked state is stored in
 * the user's application registry area. A subclass must call SetupTypeSelectors before
 * BasicBuildListView, because the latter reads the file handler, current type and column flag that
 * the former sets. Type changes rebuild columns and rescan through the virtual ScanFiles and
 * SetStartingFolders hooks. Selection changes enable buttons according to the handler's
 * FileBrowserInfo flags, and clicks dispatch on each button's EHint tag to the file handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;

using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.XPMenus;

using Obsaro.Preferences;
using CysaRo;
using LocalizedStrings = CysaRo.LocalizedStrings;
using Obsaro.UI.Shared;
using Obsaro.Util;
using Obsaro.IO;
using System.Runtime.InteropServices;

namespace Obsaro.UI.LeafPanels {
	/// <summary>Base leaf panel for file browsers with type selectors and hint buttons.</summary>
	public class FileLeafPanelBase: LeafPanelBase {
		protected IFileScanner m_oFileBrowserScanner;
		protected FileTypeInfo[] m_aoTypeInfo;
		protected ColumnFilterDisplay m_oColumnFilter;
		/// <summary>
		/// Number of selector slots; SetupTypeSelectors wires indexes 0 to 2 explicitly, so every
		/// selector and label array passed in needs at least three entries.
		/// </summary>
		protected const int MAX_TYPE_COUNT = 3;
		protected const string LOCATION_KEY = "Location";
		protected const string FOLDER_KEY = "BrowserFolder";
		protected const string FOLDER_SUBKEY_NODES   = "BroswerFolders";
		protected const string FOLDER_KEY_ROOT = "BrowserFolderRoot";
		/// <summary>
		/// Prefix for per-slot registry values: slot 2 is stored under this prefix followed by 2,
		/// with 1 for checked and 0 for unchecked.
		/// </summary>
		protected const string TYPE_SELECTOR_KEY = "TypeSelector_";
		protected const string INCLUDE_SUBFOLDER_KEY = "IncludeSubfolders";
		protected int m_ixDefaultType;
		protected int m_ixCurrentType;
		/// <summary>
		/// Designer height of the selectors group, captured in SetupTypeSelectors so that hiding
		/// the group (height 0) can be undone.
		/// </summary>
		protected int m_iTypeSelectorGroupHeight;
		protected bool m_bExclusiveTypes;
		protected bool m_bIsScannerStarted;
		/// <summary>
		/// True when every file type has the same column headers; column index 0 is then used for
		/// all types, and type changes don't rebuild columns.
		/// </summary>
		protected bool m_bIsSameColumnInfoForAllFileTypes;
		/// <summary>
		/// Set while the initial selections are loaded from the registry, so those check changes
		/// aren't written straight back.
		/// </summary>
		protected bool m_bSuppressUpdateTypesToRegistry;
		/// <summary>
		/// Set when columns change while the panel is hidden; OnActivated clears it and scans once.
		/// </summary>
		protected bool m_bNeedsFileScan;
		// hint button controls
		protected HintPanelButton m_oBtnNew;
		/// <summary>
		/// Typed as Control because BasicBuildListView creates either a HintPanelMultiButton or a
		/// HintPanelButton here.
		/// </summary>
		protected Control m_oBtnOpen;
		protected HintPanelButton m_oBtnOverlay, m_oBtnReports, m_oBtnDownloadWebService, m_oBtnUploadWebService,m_oBtnMerge, m_oBtnEMail, m_oBtnEnqueue;

		// Type selectors along with their labels
		protected Control [] m_aoTypeSelectors = new Control[MAX_TYPE_COUNT];
		protected Label [] m_aoTypeLabels = new Label[MAX_TYPE_COUNT];
		protected Label [] m_aoSuffixLabels = new Label[MAX_TYPE_COUNT];
		protected GroupBox m_oSelectorsGroup;
		/// <summary>
		/// Positions within HintControls, or -1 until BasicBuildListView adds the matching button.
		/// </summary>
		protected int m_ixHintButtonNew = -1;
		protected int m_ixHintButtonReport = -1;
		protected int m_ixHintButtonSave = -1;
		protected bool m_bTypeSelectorsVisible = true;
		protected bool m_bRetainUniqueFoldersByType = true;

		protected IFileDescriptor[] m_aoDescriptor = new IFileDescriptor[0 ];
		protected IFileListView m_oListView;
		protected IFileHandler m_oFileHandler;
		private ToolTip toolTip1;
		private System.ComponentModel.IContainer components;
		private PopupMenu m_oOpenButtonMenu;
#pragma warning disable  IDE1006
		/// <summary>
		/// Win32 SetWindowPos, available to subclasses; SWP_NOSIZE and SWP_NOMOVE below are its
		/// flags for keeping the current size or position.
		/// </summary>
		[DllImport( "user32.dll" )]
		protected static extern bool SetWindowPos( IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags );
#pragma warning restore  IDE1006
		protected const int SWP_NOSIZE = 0x0001;
		protected const int SWP_NOMOVE = 0x0002;

		/// <summary>
		/// Write-only; when true, an exclusive type change calls SetStartingFolders instead of
		/// ScanFiles.
		/// </summary>
		public bool RetainUniqueFoldersByType {
			set { m_bRetainUniqueFoldersByType = value; }
		}

		public bool TypeSelectorsVisible {
			get { return m_bTypeSelectorsVisible; }
			// May be set before SetupTypeSelectors; the value is kept and applied when the group
			// is set up.
			set { SetTypeSelectorVisibility( value ); }
		}

		public int HintButtonIndex_New {
			get { return m_ixHintButtonNew; }
		}
		public int HintButtonIndex_Reports {
			get { return m_ixHintButtonReport; }
		}
		public int HintButtonIndex_Save {
			get { return m_ixHintButtonSave; }
		}
		/// <summary>
		/// hintBtn_Clicked treats a null result from here as "nothing selected".
		/// </summary>
		public IFileDescriptor[] SelectedFileDescriptors {
			get { return m_oListView.ValidSelectedFileDescriptors; }
		}
		public IFileScanner Scanner {
			get { return m_oFileBrowserScanner; }
		}
		public IFileListView ListView {
			get { return m_oListView; }
		}

		/// <summary>
		/// Subclasses can return false to keep the Merge button out even when the handler reports
		/// CanMerge.
		/// </summary>
		protected virtual bool SupportsMerge {
			get { return true; }
		}

		public FileLeafPanelBase() {
			InitializeComponent();
		}

		/// <summary>
		/// Empty hooks for subclasses: SetStartingFolders runs on an exclusive type change when
		/// folders are kept per type, and ScanFiles refreshes the list.
		/// </summary>
		protected virtual void SetStartingFolders( int iType ) { }
		internal virtual void ScanFiles() { }

		/// <summary>
		/// Columns are rebuilt at once, but the scan runs now only if the panel is visible;
		/// otherwise OnActivated does it later.
		/// </summary>
		public void ModifyBrowserColumns( FileListColumnInfo[ ] aoColumns ) {
			RebuildColumns( aoColumns );
			if( Visible ) {
				ScanFiles();
			} else {
				m_bNeedsFileScan = true;
			}
		}

		public void RefreshFileList() {
			ScanFiles();
		}

		public override void OnActivated() {
			base.OnActivated();
			if( m_bNeedsFileScan ) {
				m_bNeedsFileScan = false;
				ScanFiles();
			}
		}

		protected virtual void fileListView_SelectedIndexChanged( object sender, EventArgs e ) {
			// An empty list disables every hint control, including New, which the non-empty
			// branch enables again.
			if( m_oListView.List.Items.Count < 1 ) {
				foreach( Control oControl in HintControls ) {
					oControl.Enabled = false;
				}
			} else {
				// With multi-window or multi-file open, Open needs at least one valid selection;
				// otherwise it needs exactly one.
				bool bEnableBtnsMayNeedsOneSel = m_oFileHandler.FileBrowserInfo.CanMultiWindow || m_oFileHandler.FileBrowserInfo.CanMultiFileOpen;
				bool bEnableBtns = !m_oListView.ValidSelectedCountEmpty;
				if( m_oBtnNew != null ) {
					m_oBtnNew.Enabled = true;
				}
				m_oBtnOpen.Enabled = bEnableBtnsMayNeedsOneSel ? bEnableBtns : m_oListView.ValidSelectedCountExactly1;
				if(m_oFileHandler.FileBrowserInfo.CanOverlay) {
					m_oBtnOverlay.Enabled = bEnableBtns;
				}
				if(m_oFileHandler.FileBrowserInfo.CanReport && m_oBtnReports != null) {
					IReportFileHandler oReportHandler = m_oFileHandler as IReportFileHandler;
					// A handler that isn't an IReportFileHandler allows reports for any non-empty
					// selection.
					m_oBtnReports.Enabled = bEnableBtns && (oReportHandler == null ? true : oReportHandler.CanReport( SelectedFileDescriptors));
				}
				if (m_oFileHandler.FileBrowserInfo.CanUseUploadWebService && m_oBtnUploadWebService != null) {
					// When the CanUploadToDTAWeb flag is set, the handler must implement
					// IDTAWebUploadHandler, which then decides for the current selection.
					if (!m_oFileHandler.FileBrowserInfo.CanUploadToDTAWeb) {
						m_oBtnUploadWebService.Enabled = bEnableBtns;
					} else {
						m_oBtnUploadWebService.Enabled = bEnableBtns && ((IDTAWebUploadHandler)m_oFileHandler).CanUploadToDTAWeb(SelectedFileDescriptors);
					}
				}
				if (m_oFileHandler.FileBrowserInfo.CanUseDownloadWebService && m_oBtnDownloadWebService != null ) {
					m_oBtnDownloadWebService.Enabled = bEnableBtns;
				}
				if(m_oFileHandler.FileBrowserInfo.CanEMail && m_oBtnEMail != null) {
					m_oBtnEMail.Enabled = bEnableBtns;
				}
				if(m_oFileHandler.FileBrowserInfo.CanEnqueue && m_oBtnEnqueue != null) {
					m_oBtnEnqueue.Enabled = bEnableBtns;
				}
				if (m_oFileHandler.FileBrowserInfo.CanMerge && m_oBtnMerge != null) {
					// Merge needs more than one valid selection plus the handler's approval,
					// rather than the shared bEnableBtns rule.
					m_oBtnMerge.Enabled = m_oListView.ValidSelectedCountGTOne && ((IMergeFileHandler)m_oFileHandler).CanMerge(SelectedFileDescriptors);
				}
			}
		}

		/// <summary>
		/// Pulldown buttons open the Open menu instead of acting; other buttons dispatch on the
		/// EHint stored in their Tag by BasicBuildListView.
		/// </summary>
		private void hintBtn_Clicked( object oSender, EventArgs args ) {
			IHintButton oHintBtn = (IHintButton)oSender;
			if( oHintBtn.IsPulldown ) {
				ShowOpenMenu( (Control)oSender );
			} else {
				EHint eType = (EHint)oHintBtn.Tag;
				bool bAnySelected = ( SelectedFileDescriptors != null );
				switch( eType ) {
				case EHint.New :
					m_oFileHandler.HandleNewWindowMenuItemClick( oSender );
					break;
				case EHint.Open :
				case EHint.Overlay :
					if( bAnySelected ) {
						OpenSelectedFiles( ( eType == EHint.Overlay ) ? EFileOpenType.Overlay : EFileOpenType.UseDefault );
					}
					break;
				case EHint.Reports :
					if( bAnySelected ) {
						m_oFileHandler.ReportFiles( SelectedFileDescriptors );
					}
					break;
				case EHint.Enqueue :
					if( bAnySelected ) {
						m_oFileHandler.EnqueueFiles( SelectedFileDescriptors );
					}
					break;
				case EHint.Merge :
					if (bAnySelected) {
						((IMergeFileHandler)m_oFileHandler).MergeFiles(SelectedFileDescriptors);
					}
					break;
				case EHint.UploadWebService:
					if( bAnySelected ) {
						((IWebServicesFileHandler)m_oFileHandler).UploadFilesToWebService( SelectedFileDescriptors);
						// The list is rescanned after an upload, but not after a download.
						this.ScanFiles();
					}
					break;
				case EHint.DownloadWebService:
					if( bAnySelected ) {
						((IWebServicesFileHandler)m_oFileHandler).DownloadFilesFromWebService( SelectedFileDescriptors );
					}
					break;
				case EHint.SendEmail:
					if (bAnySelected) {
						m_oFileHandler.EMailFiles(SelectedFileDescriptors);
					}
					break;
				}
			}
		}

		/// <summary>
		/// Menu items carry their EFileOpenType in Tag (set in CreateOpenButtonMenu); any other
		/// sender falls back to the default open type.
		/// </summary>
		private void openMenuItem_Clicked( object oSender, EventArgs e ) {
			BarItem oItem = oSender as BarItem;
			OpenSelectedFiles( ( oItem == null ) ? EFileOpenType.UseDefault : (EFileOpenType)oItem.Tag );
		}

		private void OpenSelectedFiles( EFileOpenType eOpenType ) {
			// The current cursor is saved and restored around the open call, with a wait cursor
			// shown meanwhile.
			Cursor oSaveCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			m_oFileHandler.OpenFiles( SelectedFileDescriptors, eOpenType, true );
			Cursor.Current = oSaveCursor;
		}

		/// <summary>
		/// In exclusive mode the radio being unchecked also fires CheckedChanged, so only the newly
		/// checked one is handled: switching from type 0 to 1 calls HandleTypeSelectionChanged
		/// once, with 1. In inclusive mode both checking and unchecking are handled.
		/// </summary>
		private void typeSelector_CheckedChanged( object oSender, EventArgs e ) {
			if( !m_bExclusiveTypes ||
				( oSender is CheckBox && ((CheckBox)oSender).Checked )
				|| ( oSender is RadioButton && ((RadioButton)oSender).Checked ) ) {
				HandleTypeSelectionChanged( (int)((Control)oSender ).Tag );
			}
		}


		/// <summary>
		/// Receives two parallel sets of controls, a radio set for exclusive types and a checkbox
		/// set for inclusive ones; only the set matching FileBrowserInfo.IsExclusiveTypes is kept,
		/// wired and shown.
		/// </summary>
		protected void SetupTypeSelectors( IFileHandler oFileHost, GroupBox grpExclusive, RadioButton[] arbExclusive, Label[] alblExcType, Label[] alblExcExtension, GroupBox grpInclusive, CheckBox[] achkInclusive, Label[] alblIncType, Label[] alblIncExtemsion, BorderLayout oLayout ) {
			FileBrowserInfo fileInfo = oFileHost.FileBrowserInfo;
			m_oFileHandler = oFileHost;
			// 1. Set Instance Variables...
			m_aoTypeInfo = fileInfo.FileTypesInfo;
			m_ixDefaultType = fileInfo.DefaultFileType;
			m_bExclusiveTypes = fileInfo.IsExclusiveTypes;
			m_ixCurrentType = m_ixDefaultType;
			// CheckForSameColumnInfo reads m_aoTypeInfo, so it must run after that field is
			// assigned.
			m_bIsSameColumnInfoForAllFileTypes = CheckForSameColumnInfo();

			// 2. Set Local Variables...
			if( m_bExclusiveTypes ) {
				m_aoTypeSelectors = arbExclusive;
				m_aoTypeLabels = alblExcType;
				m_aoSuffixLabels = alblExcExtension;
				m_oSelectorsGroup = grpExclusive;
				// All three slots are wired whatever the type count; slots without a type are
				// hidden below.
				arbExclusive[0].CheckedChanged += new EventHandler( typeSelector_CheckedChanged );
				arbExclusive[1].CheckedChanged += new EventHandler( typeSelector_CheckedChanged );
				arbExclusive[2].CheckedChanged += new EventHandler(typeSelector_CheckedChanged);
			} else {
				m_aoTypeSelectors = achkInclusive;
				m_aoTypeLabels = alblIncType;
				m_aoSuffixLabels = alblIncExtemsion;
				m_oSelectorsGroup = grpInclusive;
				achkInclusive[0].CheckedChanged += new EventHandler( typeSelector_CheckedChanged );
				achkInclusive[1].CheckedChanged += new EventHandler( typeSelector_CheckedChanged );
				achkInclusive[2].CheckedChanged += new EventHandler(typeSelector_CheckedChanged);
			}
			oLayout.SetPosition( m_oSelectorsGroup, BorderPosition.South );
			m_iTypeSelectorGroupHeight = m_oSelectorsGroup.Height;
			m_oSelectorsGroup.Visible = m_bTypeSelectorsVisible;
			m_oSelectorsGroup.Height = ( m_bTypeSelectorsVisible ? m_iTypeSelectorGroupHeight : 0 );
			grpExclusive.Visible = m_bExclusiveTypes;
			grpInclusive.Visible = !m_bExclusiveTypes;

			// 3. Set Label Text
			for( int i = 0; i < MAX_TYPE_COUNT; i++ ) {
				if( i < m_aoTypeInfo.Length ) {
					String strExtension = string.Empty;
					// typeSelector_CheckedChanged reads this Tag as the type index.
					m_aoTypeSelectors[i].Tag = i;
					m_aoTypeSelectors[i].Text = strExtension;
					m_aoTypeLabels[i].Text = m_aoTypeInfo[i].SelectorText;
					// Each template is prefixed with a space, so templates "*.a" and "*.b" give "
					// *.a *.b".
					foreach( string strSubStr in m_aoTypeInfo[i].Templates ) {
						strExtension = strExtension + " " + strSubStr;
					}
					m_aoSuffixLabels[i].Text = strExtension;
				} else {
					m_aoTypeSelectors[i].Visible = false;
					m_aoTypeLabels[i].Visible = false;
					m_aoSuffixLabels[i].Visible = false;
				}
			}

			// 4. Find out if any type selectors are checked in the Registry...
			m_bSuppressUpdateTypesToRegistry = true;
			AdjustSelectorPostions();
			SetInitialTypeSelections( m_ixDefaultType );
			m_bSuppressUpdateTypesToRegistry = false;
			// With exclusive types and fewer than two types, the lone radio is hidden as well,
			// since there is nothing to choose.
			if ( m_bExclusiveTypes && !m_aoTypeSelectors[1].Visible) {
				m_aoTypeSelectors[0].Visible = false;
			}
		}

		protected void SetupFolderWarnings(Label lblBadFolder, Label lblNoFilesFound) {
			lblBadFolder.BackColor = SystemColors.Window;
			lblBadFolder.ForeColor = StylePreferences.BadFolderForeColor;
			lblBadFolder.Visible = false;
			lblBadFolder.BringToFront();

			lblNoFilesFound.BackColor = SystemColors.Window;
			lblNoFilesFound.ForeColor = StylePreferences.BadFolderForeColor;
			lblNoFilesFound.Visible = false;
			lblNoFilesFound.BringToFront();
		}

		/// <summary>
		/// Needs SetupTypeSelectors to have run first, because m_oFileHandler and the column flag
		/// come from there.
		/// </summary>
		protected void BasicBuildListView(Control oListViewParent,
			FileListColumnInfo[] aoColumns,
			EFileList eFileList,
			bool bIgnoreDeleteKey)  {
			Dock = DockStyle.Fill;
			toolTip1.RemoveAll();
			// A shared column set always uses index 0; otherwise the columns follow the current
			// type.
			int ixColTypeSameAll = m_bIsSameColumnInfoForAllFileTypes ? 0 : m_ixCurrentType;

			m_oListView = new FileBrowserListView(eFileList, m_oFileHandler, fileListView_SelectedIndexChanged, aoColumns,
				ixColTypeSameAll, bIgnoreDeleteKey, m_bIsSameColumnInfoForAllFileTypes, !(oListViewParent is WebServiceFileBrowser));
			oListViewParent.Controls.Add( (Control)m_oListView );

			FileBrowserInfo fileInfo = m_oFileHandler.FileBrowserInfo;
			// The clone context menu is added only when the handler supports cloning and the panel
			// isn't a web browser.
			if( fileInfo.EnableBrowserContextMenu && m_oFileHandler is ICloneFileHandler && !(this is IWebFileBrowser) ) {
				PopupMenu oListMenu = new PopupMenu();
				oListMenu.ParentBarItem = MenuHelper.CreateParentItem( string.Empty );
				oListMenu.ParentBarItem.Items.Add( MenuHelper.CreateItem( LocalizedStrings.SR.FileBrowserMenu_Clone, cloneMenuItem_Clicked, null ) );
				m_oListView.ContextPopupMenu = oListMenu;
			}

			//make a place for control buttons
			List<Control> ar_hintControls = new List<Control>();
			if (fileInfo.EnableNewButton) {
				m_oBtnNew = new HintPanelButton(LocalizedStrings.SR.HintButtonNewPlan, hintBtn_Clicked, EHint.New, true);
				ar_hintControls.Add(m_oBtnNew);
				m_ixHintButtonNew = ar_hintControls.Count - 1;
			}
			//open button is always shown
			if (fileInfo.CanMultiWindow)
				m_oBtnOpen = new HintPanelMultiButton(LocalizedStrings.SR.HintButtonOpen, hintBtn_Clicked, EHint.Open, false);
			else
				m_oBtnOpen = new HintPanelButton(LocalizedStrings.SR.HintButtonOpen, hintBtn_Clicked, EHint.Open, false);
			ar_hintControls.Add(m_oBtnOpen);
			if (fileInfo.CanOverlay) {
				m_oBtnOverlay = new HintPanelButton(LocalizedStrings.SR.HintButtonOverlay, hintBtn_Clicked, EHint.Overlay, false);
				ar_hintControls.Add(m_oBtnOverlay);
			}
			//merge only where supported (a subclass may turn it off)
			if (SupportsMerge && fileInfo.CanMerge) {
				m_oBtnMerge = new HintPanelButton(LocalizedStrings.SR.HintButtonMerge, hintBtn_Clicked, EHint.Merge, false);
				ar_hintControls.Add(m_oBtnMerge);
			}
			if (fileInfo.CanReport) {
				m_oBtnReports = new HintPanelButton(LocalizedStrings.SR.HintButtonReports, hintBtn_Clicked, EHint.Reports, false);
				ar_hintControls.Add(m_oBtnReports);
				m_ixHintButtonReport = ar_hintControls.Count - 1;
			}
			// Download appears only in IWebFileBrowser panels and upload only outside them, so at
			// most one of the two sets m_ixHintButtonSave.
			if (this is IWebFileBrowser && fileInfo.CanUseDownloadWebService) {
				m_oBtnDownloadWebService = new HintPanelButton(fileInfo.WebDownloadBtnText, hintBtn_Clicked, EHint.DownloadWebService, false);
				m_oBtnDownloadWebService.AutofitToText();
				if (!string.IsNullOrWhiteSpace(fileInfo.WebDownloadBtnText_TT))
					this.toolTip1.SetToolTip(m_oBtnDownloadWebService, fileInfo.WebDownloadBtnText_TT);
				ar_hintControls.Add(m_oBtnDownloadWebService);
				m_ixHintButtonSave = ar_hintControls.Count - 1;
			}
			if (fileInfo.CanUseUploadWebService && !(this is IWebFileBrowser)) {
				string sUploadText = fileInfo.WebUploadBtnText;
				m_oBtnUploadWebService = new HintPanelButton(sUploadText, hintBtn_Clicked, EHint.UploadWebService, false);
				if (!string.IsNullOrWhiteSpace(fileInfo.WebUploadBtnText_TT))
					this.toolTip1.SetToolTip(m_oBtnUploadWebService, fileInfo.WebUploadBtnText_TT);
				m_oBtnUploadWebService.AutofitToText();
				ar_hintControls.Add(m_oBtnUploadWebService);
				m_ixHintButtonSave = ar_hintControls.Count - 1;
			}
			if (fileInfo.CanEMail && !(this is WebServiceFileBrowser)) {
				m_oBtnEMail = new HintPanelButton(LocalizedStrings.SR.HintButtonEMail, hintBtn_Clicked, EHint.SendEmail, false);
				m_oBtnEMail.AutofitToText();
				ar_hintControls.Add(m_oBtnEMail);
			}
			if (fileInfo.CanEnqueue) {
				m_oBtnEnqueue = new HintPanelButton(LocalizedStrings.SR.HintButtonEnqueue, hintBtn_Clicked, EHint.Enqueue, false);
				m_oBtnEnqueue.AutofitToText();
				ar_hintControls.Add(m_oBtnEnqueue);
			}
			// The selection handler and SetSaveToWebEnabled work on this array.
			HintControls = ar_hintControls.ToArray();
			HintText = LocalizedStrings.SR.FilePanelHintText;
		}

		protected void HandleTypeSelectionChanged(int ixNewType) {
			// Returns early while no list view exists, so check changes made during
			// SetupTypeSelectors only record the selection.
			if(m_oListView == null)
				return;
			m_ixCurrentType = ixNewType;
			if(m_bExclusiveTypes) {
				if(!m_bIsSameColumnInfoForAllFileTypes)
					RebuildColumns(m_aoTypeInfo[m_ixCurrentType].ColumnsInfo);
				if(m_bRetainUniqueFoldersByType)
					SetStartingFolders(m_ixCurrentType);
				else
					ScanFiles();
			} else {
				ScanFiles();
			}
			if( !m_bSuppressUpdateTypesToRegistry ) {
				UpdateRegistryTypeSelectors();
			}
		}


		/// <summary>
		/// Sends the column set to the list view and, if present, to the column filter display.
		/// </summary>
		protected void RebuildColumns( FileListColumnInfo[ ] aoColumns ) {
			m_oListView.SetColumnInfo( aoColumns, m_bIsSameColumnInfoForAllFileTypes ? 0 : m_ixCurrentType );
			if( m_oColumnFilter != null ) {
				m_oColumnFilter.ColumnInfo = aoColumns;
			}
		}


		protected void UpdateRegistryTypeSelectors() {
			for( int i = 0; i < MAX_TYPE_COUNT; i++ ) {
				bool bChecked = m_bExclusiveTypes ? ((RadioButton)m_aoTypeSelectors[i]).Checked : ((CheckBox)m_aoTypeSelectors[i]).Checked;
				UpdateRegistryTypeSelector( i, bChecked );
			}
		}


		/// <summary>
		/// The subkey comes from the current type, not from ixType, so all three slot values land
		/// under the current type's subkey; a null subkey writes directly under
		/// UserAppDataRegistry.
		/// </summary>
		protected void UpdateRegistryTypeSelector( int ixType, bool bValue ) {
			String strKey = m_aoTypeInfo[m_ixCurrentType].RegistrySubKey;
			RegistryKey oPluginKey = Application.UserAppDataRegistry;
			if( strKey != null ) {
				oPluginKey = oPluginKey.CreateSubKey( strKey );
			}
			oPluginKey.SetValue( TYPE_SELECTOR_KEY + ixType, ( bValue ? 1 : 0 ) );
		}


		protected bool GetTypeSelectorFromRegistry( int ixType ) {
			String strKey = m_aoTypeInfo[m_ixCurrentType].RegistrySubKey;
			RegistryKey oPluginKey = Application.UserAppDataRegistry;
			if( strKey != null ) {
				oPluginKey = oPluginKey.CreateSubKey( strKey );
			}
			// A missing value reads as 0, meaning unchecked.
			return ( 1 == (int)oPluginKey.GetValue( TYPE_SELECTOR_KEY + ixType, 0 ) );
		}


		/// <summary>
		/// Only visible slots are read; if none was saved as checked, the default type is checked.
		/// At this point the current type is the default, so the default type's subkey is the one
		/// read.
		/// </summary>
		protected void SetInitialTypeSelections( int iDefaultType ) {
			bool bTypeSelected = false;
			for (int i = 0; i < MAX_TYPE_COUNT; ++i) {
				if (m_aoTypeSelectors[i].Visible) {
					bool bSaved = GetTypeSelectorFromRegistry(i);
					SetTypeSelected(i, bSaved);
					bTypeSelected |= bSaved;
				}
			}
			if (!bTypeSelected) {
				SetTypeSelected( iDefaultType, true );
			}
		}

		/// <summary>
		/// In exclusive mode the current type changes only when a type is selected, not when one is
		/// cleared.
		/// </summary>
		protected void SetTypeSelected( int ixType, bool bSelected ) {
			if( m_bExclusiveTypes ) {
				if( bSelected ) {
					m_ixCurrentType = ixType;
				}
				((RadioButton)m_aoTypeSelectors[ixType]).Checked = bSelected;
			} else {
				((CheckBox)m_aoTypeSelectors[ixType]).Checked = bSelected;
			}
		}


		protected bool IsTypeSelected( int iType ) {
			bool bRet;
			if( m_bExclusiveTypes ) {
				bRet = ( (RadioButton)m_aoTypeSelectors[iType]).Checked;
			} else {
				bRet = ( (CheckBox)m_aoTypeSelectors[iType]).Checked;
			}
			return bRet;
		}


		/// <summary>
		/// With fewer than three types, the used selectors and labels shift right by 25 pixels;
		/// with two types, slots 0 and 1 move and slot 2 stays hidden.
		/// </summary>
		protected void AdjustSelectorPostions() {
			if( m_aoTypeInfo.Length < MAX_TYPE_COUNT ) {
				for( int i = 0; i < m_aoTypeInfo.Length; ++i ) {
					m_aoTypeSelectors[i].Left += 25;
					m_aoTypeLabels[i].Left += 25;
					m_aoSuffixLabels[i].Left += 25;
				}
			}
		}


		/// <summary>
		/// The menu is built on first use. Item 0 (close the old window) and item 1 (keep it) are
		/// checked from the session preference, and the menu appears just below the button.
		/// </summary>
		private void ShowOpenMenu( Control oControl ) {
			if( m_oOpenButtonMenu == null ) {
				CreateOpenButtonMenu();
			}
			bool bClosePrevious = TabPanelBase.SessionPreferences.ClosePreviousWindowOnOpen;
			m_oOpenButtonMenu.ParentBarItem.Items[0].Checked = bClosePrevious;
			m_oOpenButtonMenu.ParentBarItem.Items[1].Checked = !bClosePrevious;
			m_oOpenButtonMenu.Show( oControl, new Point( 0, oControl.Height ) );
		}


		private void cloneMenuItem_Clicked( object sender, EventArgs e ) {
			((ICloneFileHandler)m_oFileHandler).HandleCloneFile( SelectedFileDescriptors );
		}


		private void CreateOpenButtonMenu() {
			m_oOpenButtonMenu = new PopupMenu();
			EventHandler ehOpenHandler = new EventHandler( openMenuItem_Clicked );
			ParentBarItem oOpenMenuItem = new ParentBarItem();
			oOpenMenuItem.Items.Add( MenuHelper.CreateItem( LocalizedStrings.SR.FileMenu_OldWindowClose, ehOpenHandler, EFileOpenType.Replace ) );
			oOpenMenuItem.Items.Add( MenuHelper.CreateItem( LocalizedStrings.SR.FileMenu_OldWindowKeep, ehOpenHandler, EFileOpenType.NewWindow ) );
			m_oOpenButtonMenu.ParentBarItem = oOpenMenuItem;
		}


		//
		// Finds out if the file browser has different list columns for at least one file type.
		//
		private bool CheckForSameColumnInfo() {
			// Reads type 0 directly, so at least one type must exist; a single type counts as
			// all-same.
			FileListColumnInfo[] aoColumns = m_aoTypeInfo[0].ColumnsInfo;
			for( int i = 1; i < m_aoTypeInfo.Length; ++i ) {
				if( !SameColumns( aoColumns, m_aoTypeInfo[i].ColumnsInfo ) ) {
					return false;
				}
			}
			return true;
		}


		//
		// Compares the column headers in the two columns lists passed in.
		//
		private bool SameColumns( FileListColumnInfo[] as1, FileListColumnInfo[] as2 ) {
			// Only the count and header Text of each column are compared, position by position.
			if( as1.Length != as2.Length ) {
				return false;
			}

			for( int i = 0; i < as1.Length; i++ ) {
				if( as1[i].Text != as2[i].Text ) {
					return false;
				}
			}
			return true;
		}


		//
		//  Required method for Designer support - do not modify
		//  the contents of this method with the code editor.
		//
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();

			this.toolTip1.IsBalloon = true;
			this.Name = "FileLeafPanelBase";
			this.Size = new System.Drawing.Size(742, 319);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Before SetupTypeSelectors the group is null, so only the flag is stored.
		/// </summary>
		private void SetTypeSelectorVisibility( bool bVisible ) {
			m_bTypeSelectorsVisible = bVisible;
			if( m_oSelectorsGroup != null ) {
				m_oSelectorsGroup.Visible = bVisible;
				m_oSelectorsGroup.Height = ( bVisible ? m_iTypeSelectorGroupHeight : 0 );
			}
		}


		/// <summary>
		/// Toggles visibility (not Enabled) of the web download or upload button; does nothing when
		/// neither button was added.
		/// </summary>
		public void SetSaveToWebEnabled( bool bEnabled ) {
			if( m_ixHintButtonSave >= 0 ) {
				HintControls[ HintButtonIndex_Save ].Visible = bEnabled;
			}
		}
	}
}
