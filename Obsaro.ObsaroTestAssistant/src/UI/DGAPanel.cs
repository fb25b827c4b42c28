/*
 * Shows the current session apparatus's dissolved gas list as editable rows in one grid. Row 1
 * holds the headers, row 2 the add button, and data starts at row 3, so grid row and list index
 * differ by RD1FIRST. The constructor builds the fixed rows. ResyncGridToModel rebuilds the data
 * rows, binding each cell to a property of its list element with this panel as listener.
 * CellChanged handles the "ADD" and "DROP" button tags by changing the model, then calls
 * NotifyModelChanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using BelreLio;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
  
  public partial class DGAPanel : DtaInnerTestRunPanelBase, ICellChangeListener
  {
    /// <summary>
    /// Column indices match the 16 columns laid out in the designer. CBANNER and CSAMPLELOC both
    /// name column 2.
    /// </summary>
    protected const int CADDBUTTON = 1;
    protected const int CBANNER = 2;
    protected const int CSAMPLELOC = 2;
    protected const int CTOPOILTEMP = 3;
    protected const int CH2 = 4;
    protected const int CO2 = 5;
    protected const int CN2 = 6;
    protected const int CCH4 = 7;
    protected const int CCO = 8;
    protected const int CC2H6 = 9;
    protected const int CCO2 = 10;
    protected const int CC2H4 = 11;
    protected const int CC2H2 = 12;
    protected const int CTOTALGAS = 13;
    protected const int CCOMBGAS = 14;
    protected const int CESTTSG = 15;
    protected const int CDELBUTTON = 16;
    /// <summary>
    /// Row 1 holds the headers, row 2 the add button, and data rows start at 3.
    /// </summary>
    protected const int RHEADER = 1;
    protected const int RADDBUTTON = 2;
    protected const int RD1FIRST = 3;
    const int s_ixRow1stGrid1 = RD1FIRST;


    public DGAPanel() : base()
    {
      InitializeComponent();

      InitializeGrid();
      // Runs after InitializeGrid and replaces the designer's placeholder header text for five
      // columns with localized strings. The gas formula headers keep their designer text.
      InitializeGridLiterals();

      Dock = DockStyle.Fill;
    }





    protected override void OnLoad( EventArgs e )
    {
      base.OnLoad( e );
      
      PreferredLocation= new Point(5,5);

      gridDGA.Location = new Point(5, 5);

      ExpandTableBanners(new StyledGrid[] { this.gridDGA });
      SetRunButtonEnabled(false);

    }

    protected override void OnLayout(System.Windows.Forms.LayoutEventArgs e)
    {
      base.OnLayout(e);
      DoNewLayoutOneGrid(this.gridDGA);
    }




    protected override void ResyncToModel()
    {
      // Refreshes m_oModel first, because ResyncGridToModel reads its list from that field.
      m_oModel = DtaDispatcher.Model;
      ResyncSingleGridToModel(this.gridDGA, true);
    }




    protected override void ResyncGridToModel(Obsaro.UI.Grid.BoundGrid oGrid, bool bPreserveColumnWidths)
    {
      // Display the info
      var listDGA = m_oModel.CurrentSessionApparatus.DissolvedGas;
      // Cuts the grid back to the header and add-button rows, dropping every stale data row before
      // the rebuild. With an empty list, nothing more is added.
      oGrid.RowCount = RD1FIRST - 1;         // RD1 (3) - 1

      var count = listDGA.Count;
      if (count > 0)
      { 
        // For example, with 3 entries RowCount becomes 2+3=5, so the data rows are 3 to 5 and
        // ixLastRow is 5.
        int ixLastRow = (oGrid.RowCount += count);          // index of last row
        oGrid.SetBaseStyle(EGridBaseStyle.Edit, GridRangeInfo.Cells(s_ixRow1stGrid1, CADDBUTTON, ixLastRow, CADDBUTTON));
        oGrid.SetBaseStyle(EGridBaseStyle.Edit, GridRangeInfo.Cells(s_ixRow1stGrid1, CDELBUTTON, ixLastRow, CDELBUTTON));
        oGrid.SetBaseStyle(EGridBaseStyle.ComboEdit, GridRangeInfo.Cells(s_ixRow1stGrid1, CSAMPLELOC, ixLastRow, CSAMPLELOC));
        for (int i = 0; i < count; i++)
        {
          var rRow = s_ixRow1stGrid1 + i;
          var dissolvedGas = listDGA[i];
          // Row rRow is bound to list element i, so row 3 maps to element 0.
          oGrid.SetEnumBinding(rRow, CSAMPLELOC, this, null, dissolvedGas, "Description", Dta7DataModelLib.Localizer, typeof(EFluidLocations));
          // set the Display in the Combo box
          oGrid.SetCellValue(rRow, CSAMPLELOC, dissolvedGas.Description);
          oGrid.SetDecimalBinding(rRow, CTOPOILTEMP, this, null, dissolvedGas, "TopOilTemp", "0.0");
          oGrid.SetDecimalBinding(rRow, CH2, this, null, dissolvedGas, "H2", "0.0");
          oGrid.SetDecimalBinding(rRow, CO2, this, null, dissolvedGas, "O2", "0.0");
          oGrid.SetDecimalBinding(rRow, CN2, this, null, dissolvedGas, "N2", "0.0");
          oGrid.SetDecimalBinding(rRow, CCH4, this, null, dissolvedGas, "Ch4", "0.0");
          oGrid.SetDecimalBinding(rRow, CCO, this, null, dissolvedGas, "Co", "0.0");
          oGrid.SetDecimalBinding(rRow, CC2H6, this, null, dissolvedGas, "C2H6", "0.0");
          oGrid.SetDecimalBinding(rRow, CCO2, this, null, dissolvedGas, "Co2", "0.0");
          oGrid.SetDecimalBinding(rRow, CC2H4, this, null, dissolvedGas, "C2H4", "0.0");
          oGrid.SetDecimalBinding(rRow, CC2H2, this, null, dissolvedGas, "C2H2", "0.0");
          oGrid.SetDecimalBinding(rRow, CTOTALGAS, this, null, dissolvedGas, "TotalGas", "0.0");
          oGrid.SetDecimalBinding(rRow, CCOMBGAS, this, null, dissolvedGas, "CombinedGas", "0.0");
          oGrid.SetDecimalBinding(rRow, CESTTSG, this, null, dissolvedGas, "EstTCGPercent", "0.0");

          // Each delete button carries the tag "DROP", which CellChanged receives as sDataMember.
          SetDeleteButtons(rRow, rRow, CDELBUTTON, oGrid, SR.TestPlan_DeleteTest, "DROP");

        } // for each dissolved gas element

      }   // if dissolved gas is not empty

    }






    public void CellChanged(Obsaro.UI.Grid.BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
    {
      bool boModelChanged=false;
      // The button tags arrive here as sDataMember. Any other member matches no case, so
      // NotifyModelChanged is called with false.
      switch (sDataMember)
      {
        case "ADD":
          // The entry is added before the list is counted, so the count includes it. With 4
          // entries, the cursor lands on row 3+4-1=6.
          m_oModel.AddDissolvedGasTest();
          boModelChanged = true;
          // Set the cursor to the new row we just added                
          int iDGATestCount = m_oModel.CurrentSessionApparatus.DissolvedGas.Count;
          int iDgaRowIndex = s_ixRow1stGrid1 + iDGATestCount - 1;         // This will put our cursor on the new row that will now be displayed.
                                                                          // Select the sample location
          this.gridDGA.CurrentCell.Activate(iDgaRowIndex, CSAMPLELOC, GridSetCurrentCellOptions.ScrollInView);
          break;
        case "DROP":
          // The row is highlighted before the confirmation box, so the user can see which entry
          // will be removed.
          HighlightRow(this.gridDGA, ixRow);
          if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(SR.TestDGA_ConfirmDelete, "", MessageBoxButtons.YesNo))
          {
            // Turns the grid row into a list index; row 3 gives index 0.
            int ixDGA = ixRow - RD1FIRST;

            DtaDispatcher.Model.DeleteDissolvedGasTest(ixDGA);
            boModelChanged = true;
          }
          break;
      }

      NotifyModelChanged(boModelChanged);
    }




    private void InitializeGrid()
    {
      gridDGA.BeginUpdate();
      // Hides the grid's built-in row 0 and column 0, leaving only the custom header row visible.
      this.gridDGA.HideRows[0] = this.gridDGA.HideCols[0] = true;
      this.gridDGA.UseNewLayoutApproach = true;

      // Freezes rows 1 and 2, so the headers and the add button stay in place while data rows
      // scroll.
      this.gridDGA.Rows.FrozenCount = RADDBUTTON;                         // pin top row


      // Top left
      BuildAddaRowButton(RADDBUTTON, CBANNER, CADDBUTTON, gridDGA, SR.TestPlan_AddTest, new string[] { "ADD" });
      // Closes the BeginUpdate above, so the add button and settings are applied as one batch.
      gridDGA.EndUpdate(false);
    }





    private void InitializeGridLiterals()
    {

      this.gridDGA[ RHEADER, CSAMPLELOC ].Text = SR.TestDGA_SampleLoc;
      this.gridDGA[ RHEADER, CTOPOILTEMP ].Text = SR.TestDGA_TopOilTemp;
      this.gridDGA[ RHEADER, CTOTALGAS ].Text = SR.TestDGA_TotalGas;
      this.gridDGA[ RHEADER, CCOMBGAS ].Text = SR.TestDGA_CombGas;
      this.gridDGA[ RHEADER, CESTTSG ].Text = SR.TestDGA_EstTSG;
    }



  }



} // end namespace
