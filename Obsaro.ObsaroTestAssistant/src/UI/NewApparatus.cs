/*
 * Shows a modal dialog where the user picks one apparatus type from a grouped list and can ask for
 * a nameplate to be copied from a test file. The constructor builds the group and item tables,
 * wires the handlers and fills the list, which stores each EApparatus in its item's Tag for
 * SelectedApparatusType to read back. On OK, btnOK_Click may open a local or web file picker,
 * depending on which checkbox is ticked. It leaves the chosen file in CloneFromDTAFile, or clears
 * DialogResult so the dialog stays open. In Misc-only mode the selection handler keeps the
 * selection on the Miscellaneous item.
 */
namespace Obsaro.ObsaroTestAssistant.UI
{
  using System;
  using System.Windows.Forms;
  using LocalizedStrings          = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR;
  using SimpLocalizedStrings      = CysaRo.LocalizedStrings.SR;
  using EnumLocalizer             = BelreLio.EnumLocalizer;
  using Obsaro.IO;
  using Obsaro.SFRA6DataModel;
  using CysaRo;

  /// <summary>
  /// Dialog that picks an apparatus type and can also load a test file whose nameplate is copied.
  /// The loaded file is left in CloneFromDTAFile.
  /// </summary>
  public class NewApparatus : System.Windows.Forms.Form
  {
    /// <summary>
    /// Entry g holds the items shown under group name m_asGroups[g], so it needs at least as many
    /// entries as m_asGroups.
    /// </summary>
    private EApparatus[][]                      m_aaeApparatusList;
    /// <summary>
    /// Group header texts, in the same order as the rows of m_aaeApparatusList; InitalizeList walks
    /// both with the same index g.
    /// </summary>
    private string[]                            m_asGroups;
    /// <summary>
    /// When true, InitalizeList greys all but the initial item and lvApparatus_ItemSelectionChanged
    /// moves any other selection back to m_oMiscItem.
    /// </summary>
    private bool                                m_bEnableMiscOnly;
    /// <summary>
    /// Set by InitalizeList to the Misc entry. It stays null if no Misc entry exists.
    /// </summary>
    private ListViewItem                        m_oMiscItem;

    /// <summary>
    /// Public field that btnOK_Click overwrites whenever a picker returns OK, even with a null
    /// file.
    /// </summary>
    public DataModel                            CloneFromDTAFile;

    public EApparatus                           SelectedApparatusType
    {
      get
      {
        // Throws if nothing is selected. It relies on Tag holding an EApparatus, which only
        // InitalizeList items do.
        return (EApparatus)lvApparatus.SelectedItems[0].Tag;
      }
    }

    /// <summary>
    /// Lists the apparatus that PanelLayoutDefinitions lays out, in three groups, and selects
    /// eInitialApparatus. With bEnableMiscOnly only Miscellaneous can be picked.
    /// </summary>
    public NewApparatus( EApparatus eInitialApparatus, bool bEnableMiscOnly )
    {
      // Must run first: the controls used below exist only after it. The placeholder groups and
      // items it adds are cleared again by InitalizeList.
      InitializeComponent();
      btnOK.Click                     += new System.EventHandler( btnOK_Click );
      lvApparatus.DoubleClick         += new System.EventHandler( lvApparatus_DoubleClick );
      // Wired before InitalizeList runs, so selections made while the list is filled already pass
      // through the Misc-only check.
      lvApparatus.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler( lvApparatus_ItemSelectionChanged );

      m_bEnableMiscOnly   = bEnableMiscOnly;
      // Group headers are fixed English text, while item texts are localized in InitalizeList.
      m_asGroups          = new string[] { "Transformers", "Circuit Breakers", "Other Apparatus" };
      // Three rows of 9, 7 and 7 items. Miscellaneous is the last item of the third row, so
      // m_oMiscItem is assigned only when the final item is added.
      m_aaeApparatusList  = new EApparatus[][]
      {
        new EApparatus[] { EApparatus.TwoWindingTransformer, EApparatus.ThreeWindingTransformer,
                           EApparatus.AutotransformerWithoutTertiary, EApparatus.AutotransformerWithTertiary,
                           EApparatus.DryTypeTransformer, EApparatus.VoltageRegulator, EApparatus.Reactor,
                           EApparatus.PotentialTransformer, EApparatus.CurrentTransformer },
        new EApparatus[] { EApparatus.OilCircuitBreaker, EApparatus.LiveTankBreaker, EApparatus.AirMagneticBreaker,
                           EApparatus.AirBlastBreaker, EApparatus.VacuumBreaker, EApparatus.Recloser,
                           EApparatus.SF6DeadTankBreaker },
        new EApparatus[] { EApparatus.CouplingCapacitor, EApparatus.SurgeArrester, EApparatus.RotatingMachinery,
                           EApparatus.SpareBushing, EApparatus.CablesAndTerminations, EApparatus.CapacitorBank,
                           EApparatus.Miscellaneous }
      };

      // Replaces the designer's "$"-prefixed placeholder texts before the dialog is shown.
      InitalizeLiterals();
      InitalizeList( eInitialApparatus );
    }

	  private System.ComponentModel.IContainer components = null;
    private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.ListView lvApparatus;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.CheckBox chkGetNameplateFromLocalFile;
    private System.Windows.Forms.CheckBox chkGetNameplateFromDTAWeb;

    /// <summary>
    /// Accepts without going through btnOK_Click, so a ticked nameplate checkbox opens no picker on
    /// this path.
    /// </summary>
    private void lvApparatus_DoubleClick(object sender, System.EventArgs e)
    {
      // MultiSelect is false, so the count is 0 or 1. A double-click on empty space does nothing.
      if ( lvApparatus.SelectedItems.Count == 1 )
      {
        this.DialogResult = DialogResult.OK;
        this.Close();
      }
    }

    private void lvApparatus_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
    {
      // In Misc-only mode any other selection is undone and moved back to the Misc item.
      if ( m_bEnableMiscOnly == true                    &&
           (EApparatus)e.Item.Tag != EApparatus.Miscellaneous   )
      {
        e.Item.Selected   = false;
        m_oMiscItem.Selected = true;
      }
    }

    /// <summary>
    /// Rebuilds the list from m_asGroups and m_aaeApparatusList. The matching item is selected and
    /// scrolled into view, or the first item is selected when there is no match.
    /// </summary>
    private void InitalizeList( EApparatus eInitialApparatus )
    {
      ListViewItem oSelectedItem   = null;

      lvApparatus.Groups.Clear();
      lvApparatus.Items.Clear();

      for ( int g = 0; g < m_asGroups.Length; ++g )
      {
        ListViewGroup oOneGroup = new ListViewGroup ( m_asGroups[g], HorizontalAlignment.Center );

        lvApparatus.Groups.Add( oOneGroup );

        for ( int i = 0; i < m_aaeApparatusList[g].Length; ++i )
        {
          ListViewItem oOneItem;

          // Image index -1 means no image; the item is placed under oOneGroup.
          oOneItem = new ListViewItem( CysaRo.Localizer.EnumString( typeof(EApparatus), m_aaeApparatusList[g][i] ), -1, oOneGroup );

          EApparatus eApparatus = m_aaeApparatusList[g][i];

          // SelectedApparatusType and lvApparatus_ItemSelectionChanged both cast this Tag back to
          // EApparatus.
          oOneItem.Tag = eApparatus;

          lvApparatus.Items.Add( oOneItem );

          if ( eApparatus == EApparatus.Miscellaneous )
          {
            m_oMiscItem = oOneItem;
          }

          // The initial apparatus stays in normal colour even in Misc-only mode, while all other
          // items are greyed.
          if ( eInitialApparatus == eApparatus )
          {
            oOneItem.Selected = true;
            oSelectedItem     = oOneItem;
          }
          else if ( m_bEnableMiscOnly == true )
          {
            oOneItem.ForeColor = System.Drawing.Color.Gray;
          }
        }
      }

      if ( oSelectedItem != null )
      {
        // Scrolls the list so the preselected item shows at the top, which matters for items deep
        // in the third group.
        lvApparatus.TopItem = oSelectedItem;
      }
      else
      {
        // Falls back to the first item when the initial apparatus is not in the list.
        lvApparatus.SelectedIndices.Add( 0 );
      }
    }

    private void InitalizeLiterals()
    {
      Text                      = LocalizedStrings.NewApparatusDialog_Title;
      lvApparatus.Columns[0].Text = LocalizedStrings.NewApparatusDialog_Label;
      // Checkbox captions are fixed English strings, unlike the title, label and buttons.
      chkGetNameplateFromLocalFile.Text = "Get nameplate from local DTA (*.dtax) file";
      chkGetNameplateFromDTAWeb.Text    = "Get nameplate from DTA file in DTAWeb";
      btnCancel.Text                  = SimpLocalizedStrings.BtnCancel;
      btnOK.Text                      = SimpLocalizedStrings.BtnOK;
    }

    private void btnOK_Click(object sender, System.EventArgs e)
    {
      // The OK button's own DialogResult is already applied before this handler runs. With neither
      // box checked, the dialog closes with OK.
      DialogResult eUserInput = DialogResult.OK;

      // Example: nothing selected and the local-file box ticked means no apparatus type for the
      // picker, so it returns here. With nothing ticked, this check lets the click fall through
      // with OK.
      if ( lvApparatus.SelectedItems.Count == 0                  &&
           ( chkGetNameplateFromLocalFile.Checked == true       ||
             chkGetNameplateFromDTAWeb.Checked    == true     ) )
      {
        // No apparatus selected for the nameplate picker, so the dialog stays open.
        this.DialogResult      = DialogResult.None;
        return;
      }

      if ( chkGetNameplateFromLocalFile.Checked == true )
      {
        // The picker gets the default data folder and the selected type, and it is disposed as
        // soon as ShowDialog returns.
        using ( DTAFilePickerForNameplate oDialog = new DTAFilePickerForNameplate( Dta.DefaultDataFolder, SelectedApparatusType ) )
        {
          oDialog.StartPosition     = FormStartPosition.CenterScreen;
          // The result replaces eUserInput, so the check below reacts to this picker's answer
          // rather than to the OK button.
          eUserInput                = oDialog.ShowDialog( this );

          if ( eUserInput == DialogResult.OK )
          {
            CloneFromDTAFile        = oDialog.SelectedDTAFile;

            // If the picker returns OK but no file, the button's OK still closes the dialog and
            // CloneFromDTAFile stays null.
            if ( CloneFromDTAFile != null )
            {
              this.DialogResult     = DialogResult.OK;
            }
          }
        }
      }
      else if ( chkGetNameplateFromDTAWeb.Checked == true )
      {
       // Same flow as the local picker, but the source comes from the main form's dispatcher.
       using ( DTAWebFilePickerForNameplate oDialog = new DTAWebFilePickerForNameplate( DtaDispatcher.DtaMainForm.DtaDispatcher, SelectedApparatusType ) )
        {
          oDialog.StartPosition     = FormStartPosition.CenterScreen;
          eUserInput                = oDialog.ShowDialog( this );

          if ( eUserInput == DialogResult.OK )
          {
            CloneFromDTAFile        = oDialog.SelectedDTAWebFile;

            if ( CloneFromDTAFile != null )
            {
              this.DialogResult     = DialogResult.OK;
            }
          }
        }
      }

      // Example: local box ticked, picker cancelled, so eUserInput is Cancel, DialogResult becomes
      // None and the user can choose again. Any result other than OK or Cancel leaves the button's
      // OK in place.
      if ( eUserInput == DialogResult.Cancel )
      {
        // Clearing the result keeps the dialog open after the picker is cancelled.
        this.DialogResult      = DialogResult.None;

        //  Restore the focus to the ListView
        if ( lvApparatus.SelectedItems.Count == 1 )
        {
          lvApparatus.Focus();
        }
      }
        
    }

    /// <summary>
    /// Wired in InitializeComponent, not in the constructor.
    /// </summary>
    private void chkGetNameplateFromLocalFile_CheckedChanged( object sender, System.EventArgs e )
    {
      if (chkGetNameplateFromLocalFile.Checked == true)
      {
        // Keeps the two nameplate sources mutually exclusive. The unchecked box's handler then
        // does nothing more than refocus.
        chkGetNameplateFromDTAWeb.Checked = false;
      }
      if ( lvApparatus.SelectedItems.Count == 1 )
      {
        // Returns focus to the list so the arrow keys keep moving the selection.
        lvApparatus.Focus();
      }
    }

    /// <summary>
    /// Mirror of the local-file handler, with the two checkboxes swapped.
    /// </summary>
    private void chkGetNameplateFromDTAWeb_CheckedChanged( object sender, System.EventArgs e )
    {
      if ( chkGetNameplateFromDTAWeb.Checked == true )
      {
        chkGetNameplateFromLocalFile.Checked = false;
      }
      if ( lvApparatus.SelectedItems.Count == 1 )
      {
        lvApparatus.Focus();
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Owned components are released only on an explicit Dispose, not on the finalizer path.
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      // The base Form disposes the child controls added in InitializeComponent.
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("ListViewGroup1", System.Windows.Forms.HorizontalAlignment.Left);
      System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("ListViewGroup2", System.Windows.Forms.HorizontalAlignment.Left);
      System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Item 1");
      System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Item 2");
      System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("Item 3");
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewApparatus));
      this.gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
      this.chkGetNameplateFromDTAWeb = new System.Windows.Forms.CheckBox();
      this.chkGetNameplateFromLocalFile = new System.Windows.Forms.CheckBox();
      this.lvApparatus = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).BeginInit();
      this.gradientPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // gradientPanel1
      // 
      this.gradientPanel1.BackColor = System.Drawing.Color.WhiteSmoke;
      this.gradientPanel1.Controls.Add(this.chkGetNameplateFromDTAWeb);
      this.gradientPanel1.Controls.Add(this.chkGetNameplateFromLocalFile);
      this.gradientPanel1.Controls.Add(this.lvApparatus);
      this.gradientPanel1.Controls.Add(this.btnCancel);
      this.gradientPanel1.Controls.Add(this.btnOK);
      this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gradientPanel1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.gradientPanel1.Location = new System.Drawing.Point(0, 0);
      this.gradientPanel1.Name = "gradientPanel1";
      this.gradientPanel1.Size = new System.Drawing.Size(811, 335);
      this.gradientPanel1.TabIndex = 0;
      // 
      // chkGetNameplateFromDTAWeb
      // 
      this.chkGetNameplateFromDTAWeb.AutoSize = true;
      this.chkGetNameplateFromDTAWeb.ForeColor = System.Drawing.Color.DarkBlue;
      this.chkGetNameplateFromDTAWeb.Location = new System.Drawing.Point(32, 40);
      this.chkGetNameplateFromDTAWeb.Name = "chkGetNameplateFromDTAWeb";
      this.chkGetNameplateFromDTAWeb.Size = new System.Drawing.Size(327, 23);
      this.chkGetNameplateFromDTAWeb.TabIndex = 6;
      this.chkGetNameplateFromDTAWeb.Text = "$Get nameplate from DTA file in DTAWeb";
      this.chkGetNameplateFromDTAWeb.UseVisualStyleBackColor = true;
      this.chkGetNameplateFromDTAWeb.CheckedChanged += new System.EventHandler(this.chkGetNameplateFromDTAWeb_CheckedChanged);
      // 
      // chkGetNameplateFromLocalFile
      // 
      this.chkGetNameplateFromLocalFile.AutoSize = true;
      this.chkGetNameplateFromLocalFile.ForeColor = System.Drawing.Color.DarkBlue;
      this.chkGetNameplateFromLocalFile.Location = new System.Drawing.Point(32, 10);
      this.chkGetNameplateFromLocalFile.Name = "chkGetNameplateFromLocalFile";
      this.chkGetNameplateFromLocalFile.Size = new System.Drawing.Size(339, 23);
      this.chkGetNameplateFromLocalFile.TabIndex = 5;
      this.chkGetNameplateFromLocalFile.Text = "$Get nameplate from local DTA (*.dtax) file";
      this.chkGetNameplateFromLocalFile.UseVisualStyleBackColor = true;
      this.chkGetNameplateFromLocalFile.CheckedChanged += new System.EventHandler(this.chkGetNameplateFromLocalFile_CheckedChanged);
      // 
      // lvApparatus
      // 
      this.lvApparatus.BackColor = System.Drawing.Color.WhiteSmoke;
      this.lvApparatus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
      this.lvApparatus.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lvApparatus.ForeColor = System.Drawing.Color.DarkRed;
      this.lvApparatus.FullRowSelect = true;
      listViewGroup1.Header = "ListViewGroup1";
      listViewGroup1.Name = "listViewGroup1";
      listViewGroup2.Header = "ListViewGroup2";
      listViewGroup2.Name = "listViewGroup2";
      this.lvApparatus.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
      this.lvApparatus.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvApparatus.HideSelection = false;
      listViewItem1.Group = listViewGroup1;
      listViewItem2.Group = listViewGroup1;
      listViewItem3.Group = listViewGroup2;
      this.lvApparatus.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
      this.lvApparatus.Location = new System.Drawing.Point(32, 75);
      this.lvApparatus.MultiSelect = false;
      this.lvApparatus.Name = "lvApparatus";
      this.lvApparatus.Size = new System.Drawing.Size(621, 235);
      this.lvApparatus.TabIndex = 4;
      this.lvApparatus.UseCompatibleStateImageBehavior = false;
      this.lvApparatus.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "$Select an Apparatus";
      this.columnHeader1.Width = 600;
      // 
      // btnCancel
      // 
      this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnCancel.ForeColor = System.Drawing.Color.DarkBlue;
      this.btnCancel.Location = new System.Drawing.Point(689, 185);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(95, 35);
      this.btnCancel.TabIndex = 3;
      this.btnCancel.Text = "$Cancel";
      this.btnCancel.UseVisualStyleBackColor = false;
      // 
      // btnOK
      // 
      this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnOK.ForeColor = System.Drawing.Color.DarkBlue;
      this.btnOK.Location = new System.Drawing.Point(689, 123);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(95, 35);
      this.btnOK.TabIndex = 2;
      this.btnOK.Text = "$OK";
      this.btnOK.UseVisualStyleBackColor = false;
      // 
      // NewApparatus
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(811, 335);
      this.Controls.Add(this.gradientPanel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "NewApparatus";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "NewApparatus";
      ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).EndInit();
      this.gradientPanel1.ResumeLayout(false);
      this.gradientPanel1.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
