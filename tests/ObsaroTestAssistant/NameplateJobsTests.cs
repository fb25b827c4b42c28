/*
 * Drives the Nameplate tab of a DtaMainForm as a user would. Each test saves a fresh model of one
 * apparatus to a temporary .sfrx file and opens it in a new form. The test then picks the current
 * leaf of the Nameplate outer tab and reads the leaf's private grid by reflection. Edit, Pick and
 * ClickCell feed cells, combo lists and buttons, and the grid commits a value only when the
 * current cell leaves it. Every modal dialog goes through a DialogDriver that answers it. Before
 * disposing its form, each test clears ModelNeedsSave, and in finally it deletes the file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.IO;
using Obsaro.ObsaroTestAssistant.Test.TTRHelpers;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Obsaro.UI.LeafPanels;
using Obsaro.UI.Shared;
using SFRA.Tests.Helpers;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace SFRA.Tests.ObsaroTestAssistant
{
    /// <summary>
    /// The Nameplate tab's jobs (011): a new transformer file opened into the main form, its
    /// nameplate edited in the grid, its windings set with the winding configuration wizard, its
    /// tap changers added and dropped, its apparatus note written.
    /// </summary>
    public class NameplateJobsTests
    {
        /// <summary>
        /// A static constructor, so it runs once before the first test of this class uses the
        /// class.
        /// </summary>
        static NameplateJobsTests() => ShippedDefaults.LayBesideHost();

        /// <summary>Saves a new SFRA file of the apparatus and opens it as the file browser does.</summary>
        internal static DtaMainForm OpenNewFile(EApparatus eApparatus, string sFile)
        {
            // Constructed only for its side effects; the instance is discarded.
            new Dta();
            // Serialize must report success, or the test stops before any form opens.
            Assert.True(SFRADataModel.NewSFRAModel(eApparatus).Serialize(sFile));
            DtaMainForm oForm = new DtaMainForm();
            oForm.Show();
            // The file is opened through the dispatcher with the default open type and false for
            // changing tabs, and the form is returned already shown.
            oForm.DtaDispatcher.OpenFiles(new IFileDescriptor[] { new DtaFileDescriptor { FullPath = sFile } }, EFileOpenType.UseDefault, false);
            return oForm;
        }

        /// <summary>
        /// Looks up a private instance field on the object's runtime type. Private fields declared
        /// on a base class are not found this way, and a wrong name gives null and then a
        /// NullReferenceException.
        /// </summary>
        internal static object Member(object o, string sName) =>
            o.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Calls a private instance method found by name on the runtime type; the arguments must
        /// match its parameters, or Invoke throws.
        /// </summary>
        internal static void Invoke(object o, string sName, params object[] aoArgs) =>
            o.GetType().GetMethod(sName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, aoArgs);

        /// <summary>
        /// A single left click at mouse position (1,1), wrapped in the grid's cell-click arguments
        /// for the given row and column.
        /// </summary>
        internal static GridCellClickEventArgs Click(int iRow, int iCol) =>
            new GridCellClickEventArgs(iRow, iCol, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0), false);

        /// <summary>
        /// The edit is written into the cell and committed by moving to (1,1), so the target cell
        /// must differ from (1,1) for the move to leave it.
        /// </summary>
        internal static void Edit(BoundGrid oGrid, int iRow, int iCol, object oValue)
        {
            oGrid.CurrentCell.MoveTo(iRow, iCol);
            oGrid[iRow, iCol].CellValue = oValue;
            oGrid.CurrentCell.MoveTo(1, 1);
        }

        /// <summary>A mouse click (down and up) at the point of the grid.</summary>
        internal static void MouseClick(Control oGrid, Point pt)
        {
            // The point is in the grid's client coordinates. The protected handlers are called
            // directly, so no real cursor or window message is involved.
            MouseEventArgs oArgs = new MouseEventArgs(MouseButtons.Left, 1, pt.X, pt.Y, 0);
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oGrid, new object[] { oArgs });
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oGrid, new object[] { oArgs });
        }

        /// <summary>A mouse click in the middle of the cell, scrolled into view first.</summary>
        internal static void ClickCell(GridControlBase oGrid, int iRow, int iCol)
        {
            // Scrolling first makes RangeInfoToRectangle return the cell's visible rectangle. The
            // click goes to its centre: a cell at X 100 with width 60 is clicked at X 130.
            oGrid.ScrollCellInView(iRow, iCol);
            Rectangle rCell = oGrid.RangeInfoToRectangle(GridRangeInfo.Cell(iRow, iCol));
            MouseClick(oGrid, new Point(rCell.X + rCell.Width / 2, rCell.Y + rCell.Height / 2));
        }

        /// <summary>Drops down a combo box cell's list with its button and picks the item showing
        /// sShown, or (sShown null) confirms the text typed first.</summary>
        internal static void Pick(BoundGrid oGrid, int iRow, int iCol, string sShown, string sTyped = null)
        {
            oGrid.CurrentCell.MoveTo(iRow, iCol);
            GridComboBoxCellRenderer oRenderer = (GridComboBoxCellRenderer)oGrid.CurrentCell.Renderer;
            // The typed text goes in only if the cell enters edit mode; otherwise sTyped is
            // dropped.
            if (sTyped != null && oGrid.CurrentCell.BeginEdit())
                oRenderer.TextBoxText = sTyped;
            // The button is clicked 2 pixels inside the top-left corner of the cell's first button
            // rectangle.
            Rectangle rButton = oRenderer.GetCellLayout(iRow, iCol, oGrid[iRow, iCol]).ButtonsRectangles[0];
            MouseClick(oGrid, new Point(rButton.X + 2, rButton.Y + 2));
            ListBox oList = oRenderer.ListBoxPart;
            if (sShown != null)
                oList.SelectedIndex = oList.FindStringExact(sShown);
            // The list must have a selection exactly when sShown is given, so a missing item fails
            // here. When only typed text is confirmed, any selection also fails.
            Assert.Equal(sShown == null, oList.SelectedIndex == -1);
            // Enter on the list confirms the choice, and the move that follows commits it to the
            // model.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oList, new object[] { new KeyEventArgs(Keys.Enter) });
            oGrid.CurrentCell.MoveTo(1, 1);
        }

        /// <summary>
        /// A GUID name keeps each test's file apart from the others'.
        /// </summary>
        private static string TempFile() => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sfrx");

        private static TransformerNameplatePanel_2X3XAT NameplatePanel(DtaMainForm oForm) =>
            Assert.IsType<TransformerNameplatePanel_2X3XAT>(NameplateLeaf(oForm));

        private static LeafPanelBase NameplateLeaf(DtaMainForm oForm)
        {
            // The outer tab is selected first, so CurrentLeaf is the leaf that tab shows.
            oForm.SelectOuterTabPageBySelector(EDtaMainTabs.Nameplate);
            return oForm.FindOuterTabPanelBySelector(EDtaMainTabs.Nameplate).CurrentLeaf;
        }

        [Fact]
        public void NameplateGridEditsReachTheModelAndTheConfigurationSetsTheWindings()
        {
            string sFile = TempFile();
            try
            {
                // Any dialog raised while the file opens or while editing is closed unanswered.
                using (new DialogDriver(oDialog => oDialog.Close()))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.TwoWindingTransformer, sFile))
                {
                    BoundGrid oGrid = (BoundGrid)Member(NameplatePanel(oForm), "grid1");
                    // The model is read through the static DtaDispatcher.Model, which the file
                    // just opened has filled.
                    TransformerNameplate oPlate = (TransformerNameplate)DtaDispatcher.Model.Nameplate;

                    Edit(oGrid, 7, 3, "SN-42");                     // serial number
                    Pick(oGrid, 8, 3, "Three");                     // phases, from the drop-down list
                    Assert.Equal(ENumPhases.Three, oPlate.Phases);
                    Edit(oGrid, 9, 3, EConfiguration.SingleDy);     // configuration

                    // Year of Mfr. covers columns 2 to 7: a click on a column line inside it edits it.
                    oGrid.ScrollCellInView(20, 3);
                    Rectangle rColumn3 = oGrid.RangeInfoToRectangle(GridRangeInfo.Cell(20, 3));
                    // The click lands on the right edge of column 3's rectangle, which is the line
                    // between columns 3 and 4, at half the row's height.
                    MouseClick(oGrid, new Point(rColumn3.Right, rColumn3.Y + rColumn3.Height / 2));
                    // The text goes straight into the active editing control, and the move to
                    // (1,1) commits it.
                    oGrid.CurrentCell.Renderer.Control.Text = "1999";
                    oGrid.CurrentCell.MoveTo(1, 1);
                    Assert.Equal(1999, oPlate.YearOfMfg);

                    Assert.Equal("SN-42", oPlate.SerialNumber);
                    Assert.Equal(EConfiguration.SingleDy, oPlate.Configuration);
                    // Choosing SingleDy also sets the winding types: delta for HV and wye for LV.
                    Assert.Equal(EWindingType.Delta, oPlate.HVWindingDetails.WindingType);
                    Assert.Equal(EWindingType.Wye, oPlate.LVWindingDetails.WindingType);
                    Assert.True(oForm.DtaDispatcher.ModelNeedsSave);
                    // Cleared before the form is disposed, so it closes with no unsaved change
                    // flagged.
                    oForm.DtaDispatcher.ModelNeedsSave = false;
                }

                // A breaker's nameplate binds its whole grid (its types come from the shipped
                // limits table).
                using (new DialogDriver(oDialog => oDialog.Close()))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.SF6DeadTankBreaker, sFile))
                {
                    CircuitBreakerNameplatePanel oPanel = Assert.IsType<CircuitBreakerNameplatePanel>(NameplateLeaf(oForm));
                    // Row 10, column 2 of the breaker grid is bound to the nameplate's kV.
                    Edit((BoundGrid)Member(oPanel, "grid1"), 10, 2, 145.0);
                    Assert.Equal(145.0, ((BreakerNameplate)DtaDispatcher.Model.Nameplate).kV);
                    oForm.DtaDispatcher.ModelNeedsSave = false;
                }

                // A potential transformer's X rating is a Standard cell in a column the designer
                // makes Invisible: the cell's own base style lets it take the edit.
                using (new DialogDriver(oDialog => oDialog.Close()))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.PotentialTransformer, sFile))
                {
                    // Row 15, column 4 is the X rating cell, which the assert reads as kV1.
                    Edit((BoundGrid)Member(NameplateLeaf(oForm), "grid1"), 15, 4, 13.8);
                    Assert.Equal(13.8, ((PotentialTransformerNameplate)DtaDispatcher.Model.Nameplate).kV1);
                    oForm.DtaDispatcher.ModelNeedsSave = false;
                }

                // A coupling capacitor's layout button shows its arrangements from the stored one;
                // the next one picked (and confirmed) is kept.
                using (new DialogDriver(oDialog =>
                {
                    // On the layout dialog the driver clicks Next once and then OK; every other
                    // dialog is answered Yes.
                    if (oDialog is CCLayoutDialog)
                    {
                        ((Button)Member(oDialog, "btnNext")).PerformClick();
                        ((Button)Member(oDialog, "btnOK")).PerformClick();
                    }
                    else
                        oDialog.DialogResult = DialogResult.Yes;
                }))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.CouplingCapacitor, sFile))
                {
                    CouplingCapacitorNameplatePanel oPanel = Assert.IsType<CouplingCapacitorNameplatePanel>(NameplateLeaf(oForm));
                    CouplingCapacitorNameplate oPlate = (CouplingCapacitorNameplate)DtaDispatcher.Model.Nameplate;
                    // A new coupling capacitor file starts with the arrangement CA2.
                    Assert.Equal(ECapArrangement.CA2, oPlate.CapArrangement);
                    // The panel's CellChanged is called directly with data member "LAYOUT" at row
                    // 14, column 2, with the other arguments null; this opens the layout dialog
                    // the driver answers.
                    oPanel.CellChanged((BoundGrid)Member(oPanel, "grid1"), 14, 2, null, "LAYOUT", null, null, null);
                    // One Next from CA2 gives CA2H1, which OK keeps.
                    Assert.Equal(ECapArrangement.CA2H1, oPlate.CapArrangement);
                    oForm.DtaDispatcher.ModelNeedsSave = false;
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        [Fact]
        public void NewLocationTypedInTheNameplateIsKeptInTheSessionAndItsPicklist()
        {
            // sShipped stays null until the picklist has been read, so finally restores the file
            // only when its text was actually saved.
            string sFile = TempFile(), sPicklist = null, sShipped = null;
            try
            {
                using (new DialogDriver(oDialog => oDialog.Close()))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.TwoWindingTransformer, sFile))
                {
                    sPicklist = Path.Combine(DataModel.CommonDataFolder, "location.xml");
                    // The shipped picklist text is kept, because the pick below writes the new
                    // location into that file on disk.
                    sShipped = File.ReadAllText(sPicklist);
                    BoundGrid oGrid = (BoundGrid)Member(NameplatePanel(oForm), "grid1");

                    Pick(oGrid, 3, 13, null, "Substation 9");           // Location: an editable list

                    Assert.Equal("Substation 9", DtaDispatcher.Model.CurrentDtaSession.Location);
                    // The new location is written into the picklist file as well as the session.
                    Assert.Contains("Substation 9", File.ReadAllText(sPicklist));
                    oForm.DtaDispatcher.ModelNeedsSave = false;
                }
            }
            finally
            {
                if (sShipped != null)
                    File.WriteAllText(sPicklist, sShipped);
                File.Delete(sFile);
            }
        }

        [Fact]
        public void WindingWizardConfiguresTheHighThenTheLowWindingAtAnAllowedOffset()
        {
            string sFile = TempFile();
            try
            {
                using (new DialogDriver(AnswerWizard))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.TwoWindingTransformer, sFile))
                {
                    TransformerNameplatePanel_2X3XAT oPanel = NameplatePanel(oForm);
                    BoundGrid oGrid = (BoundGrid)Member(oPanel, "grid1");
                    TransformerNameplate oPlate = (TransformerNameplate)DtaDispatcher.Model.Nameplate;
                    // Three phases and SingleDy are set first, so the configure buttons act on a
                    // delta HV and a wye LV.
                    Edit(oGrid, 8, 3, ENumPhases.Three);
                    Edit(oGrid, 9, 3, EConfiguration.SingleDy);

                    Invoke(oPanel, "grid1_CellClick", oGrid, Click(16, 9));      // HV configure button
                    Invoke(oPanel, "grid1_CellClick", oGrid, Click(16, 13));     // LV configure button

                    // The wizard's first choices give a delta HV of subtype Delta_Standard at V0.
                    Assert.Equal(EWindingSubType.Delta_Standard, oPlate.HVWindingDetails.WindingSubType);
                    Assert.Equal(EIECVector.V0, oPlate.HVWindingDetails.IECVector);
                    Assert.Equal(EWindingSubType.Wye_AccessibleNeutral, oPlate.LVWindingDetails.WindingSubType);
                    Assert.Equal(EIECVector.V1, oPlate.LVWindingDetails.IECVector);        // Dyn1
                    Assert.Equal(ETerminalRotation.Clockwise, oPlate.LVWindingDetails.TerminalRotation);
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        /// <summary>
        /// Answers a winding wizard as a user would: the first vector, subtype and terminal image
        /// offered, then OK; any other dialog (an error box) is closed.
        /// </summary>
        private static void AnswerWizard(Form oDialog)
        {
            if (oDialog is WindingConfigWizard)
            {
                Invoke(oDialog, "VectorCellClicked", null, Click(1, 1));
                Invoke(oDialog, "SubTypeCellClicked", null, Click(1, 1));
                Invoke(oDialog, "NameplateImageCellClicked", null, Click(1, 1));
                ((Button)Member(oDialog, "btn_OK")).PerformClick();
            }
            else
                oDialog.Close();
        }

        [Fact]
        public void WindingWizardWaitsForTheHighWindingAndTheAutotransformerTertiaryForItsConfiguration()
        {
            string sFile = TempFile();
            try
            {
                // One driver serves both forms, so its Titles gathers every dialog shown across
                // the test.
                using (DialogDriver oDriver = new DialogDriver(AnswerWizard))
                {
                    // A dry type's LV winding is refused until its HV winding is configured.
                    using (DtaMainForm oForm = OpenNewFile(EApparatus.DryTypeTransformer, sFile))
                    {
                        DryTypeNameplatePanel oPanel = Assert.IsType<DryTypeNameplatePanel>(NameplateLeaf(oForm));
                        BoundGrid oGrid = (BoundGrid)Member(oPanel, "grid1");
                        TransformerNameplate oPlate = (TransformerNameplate)DtaDispatcher.Model.Nameplate;
                        Edit(oGrid, 8, 3, ENumPhases.Three);
                        Edit(oGrid, 9, 3, EConfiguration.Delta);

                        Invoke(oPanel, "grid1_CellClick", oGrid, Click(16, 12));  // LV first
                        // No recorded dialog title begins with the wizard's type name, which shows
                        // the wizard was not opened for the LV.
                        Assert.DoesNotContain(oDriver.Titles, s => s.StartsWith(nameof(WindingConfigWizard)));
                        Assert.Equal(EWindingSubType.Undefined, oPlate.LVWindingDetails.WindingSubType);
                        // The dry type's configure buttons are in columns 8 and 12, while the
                        // two-winding grid uses 9 and 13.
                        Invoke(oPanel, "grid1_CellClick", oGrid, Click(16, 8));   // HV, then LV
                        Invoke(oPanel, "grid1_CellClick", oGrid, Click(16, 12));
                        // Once the HV is done, the LV click opens the wizard, and with the Delta
                        // configuration its first subtype is Delta_Standard.
                        Assert.Equal(EWindingSubType.Delta_Standard, oPlate.LVWindingDetails.WindingSubType);
                        oForm.DtaDispatcher.ModelNeedsSave = false;
                    }

                    // An autotransformer's tertiary takes its type from the configuration; its LV
                    // is the HV's own winding.
                    using (DtaMainForm oForm = OpenNewFile(EApparatus.AutotransformerWithTertiary, sFile))
                    {
                        TransformerNameplatePanel_2X3XAT oPanel = NameplatePanel(oForm);
                        BoundGrid oGrid = (BoundGrid)Member(oPanel, "grid1");
                        AutoTransformerNameplate oPlate = (AutoTransformerNameplate)DtaDispatcher.Model.Nameplate;
                        Edit(oGrid, 8, 3, ENumPhases.Three);
                        Edit(oGrid, 9, 3, EConfiguration.DualY1d6);
                        // Choosing DualY1d6 alone already makes the tertiary a delta.
                        Assert.Equal(EWindingType.Delta, oPlate.TVWindingDetails.WindingType);

                        Invoke(oPanel, "grid1_CellClick", oGrid, Click(16, 9));   // HV
                        Invoke(oPanel, "grid1_CellClick", oGrid, Click(16, 13));  // the second column is the tertiary
                        // The LV is set to the autotransformer's shared wye subtype without a
                        // wizard choice of its own.
                        Assert.Equal(EWindingSubType.Wye_Autotransformer, oPlate.LVWindingDetails.WindingSubType);
                        Assert.Equal(EWindingSubType.Delta_Standard, oPlate.TVWindingDetails.WindingSubType);
                        Assert.Equal(EIECVector.V1, oPlate.TVWindingDetails.IECVector);      // YNa0d1
                        oForm.DtaDispatcher.ModelNeedsSave = false;
                    }
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        [Fact]
        public void LowWindingOffsetsFollowTheWindingTypesAgainstTheHighVector()
        {
            new Dta();      // the common data folder the TTR setups are read from
            // Builds the winding details for one winding, always with clockwise terminal rotation.
            WindingDetails Winding(EWinding eWinding, EWindingType eType, EWindingSubType eSubType, EIECVector eVector) =>
                new WindingDetails(eWinding) { WindingType = eType, WindingSubType = eSubType, IECVector = eVector, TerminalRotation = ETerminalRotation.Clockwise };

            WindingDetails oDeltaHV = Winding(EWinding.High, EWindingType.Delta, EWindingSubType.Delta_Standard, EIECVector.V0);
            WindingDetails oWyeLV = Winding(EWinding.Low, EWindingType.Wye, EWindingSubType.Wye_AccessibleNeutral, EIECVector.V1);
            // A delta HV at V0 against a wye LV allows only the odd hours 1, 5, 7 and 11.
            Assert.Equal(new[] { 1, 5, 7, 11 }, new LVTTRHelper(oDeltaHV, oWyeLV).AllowedLVOffsets());
            // The LV's V1 is among those hours, so the pair is compatible.
            Assert.True(new LVTTRHelper(oDeltaHV, oWyeLV).IsLowWindingCompatible());

            // Alike windings keep 0 or 6 hours from the HV vector; a wye LV at one hour is not.
            WindingDetails oWyeHV = Winding(EWinding.High, EWindingType.Wye, EWindingSubType.Wye_InaccessibleNeutral, EIECVector.V11);
            // Alike windings allow the HV hour plus 0 or plus 6, taken mod 12: 11 + 0 = 11 and 11
            // + 6 = 17, which is 5.
            Assert.Equal(new[] { 11, 5 }, new LVTTRHelper(oWyeHV, oWyeLV).AllowedLVOffsets());
            // The LV's V1 is neither 11 nor 5, so the pair is incompatible.
            Assert.False(new LVTTRHelper(oWyeHV, oWyeLV).IsLowWindingCompatible());

            // A zigzag goes with a delta as alike; single phase only at 0; the shared winding of an
            // autotransformer (its LV a copy of the HV) is checked as its broader type.
            WindingDetails oZigZagLV = Winding(EWinding.Low, EWindingType.ZigZagLeft, EWindingSubType.ZigZagLeft_AccessibleNeutral, EIECVector.V0);
            // Delta HV at V0 and zigzag LV count as alike: 0 + 0 = 0 and 0 + 6 = 6.
            Assert.Equal(new[] { 0, 6 }, new LVTTRHelper(oDeltaHV, oZigZagLV).AllowedLVOffsets());
            WindingDetails oSingleHV = Winding(EWinding.High, EWindingType.Single, EWindingSubType.Single_Standard, EIECVector.V0);
            Assert.Equal(new[] { 0 }, new LVTTRHelper(oSingleHV, Winding(EWinding.Low, EWindingType.Single, EWindingSubType.Single_Standard, EIECVector.V0)).AllowedLVOffsets());
            WindingDetails oAutoHV = Winding(EWinding.High, EWindingType.WyeAutotransformer, EWindingSubType.Wye_Autotransformer, EIECVector.V0);
            WindingDetails oAutoLV = Winding(EWinding.Low, EWindingType.WyeAutotransformer, EWindingSubType.Wye_Autotransformer, EIECVector.V0);
            // Both windings are WyeAutotransformer at V0, so they are compatible.
            Assert.True(new LVTTRHelper(oAutoHV, oAutoLV).IsLowWindingCompatible());
        }

        [Fact]
        public void TapChangerIsAddedByItsButtonAndDroppedOnlyWhenTheUserConfirms()
        {
            string sFile = TempFile();
            // The dialog lambda captures this variable, so changing it later changes the answer
            // given to later dialogs.
            DialogResult eAnswer = DialogResult.No;
            try
            {
                using (new DialogDriver(oDialog => oDialog.DialogResult = eAnswer))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.TwoWindingTransformer, sFile))
                {
                    oForm.SelectOuterTabPageBySelector(EDtaMainTabs.Nameplate);
                    // Asserts that the TapChanger inner tab exists and is now selected.
                    OuterTabPanelBaseSelect(oForm, EDtaApparatusTabs.TapChanger);
                    TapChangerPanel oPanel = Assert.IsType<TapChangerPanel>(oForm.FindOuterTabPanelBySelector(EDtaMainTabs.Nameplate).CurrentLeaf);
                    BoundGrid oGrid = (BoundGrid)Member(oPanel, "grid1");
                    DataModel oModel = DtaDispatcher.Model;

                    // The grid's add buttons (a de-energised one on the DETC row, an on-load one on
                    // the LTC row two rows below) add tap changers, kept in the saved file.
                    ClickCell(oGrid, 4, 1);
                    ClickCell(oGrid, 7, 1);
                    Assert.Single(oModel.GetDETCList());
                    Assert.Equal(1, oModel.LTCCount);
                    Assert.Equal("*", oGrid[5, 17].FormattedText);     // an empty Oil Volume shows as empty as the Boost beside it, not -1.797E308
                    // The plan is saved to sFile and read back, so the added tap changers must
                    // survive the file.
                    Assert.True(oForm.DtaDispatcher.SaveTestPlan(false));
                    SFRADataModel oSaved = SFRADataModel.DeserializeFull(sFile);
                    Assert.Single(oSaved.GetDETCList());
                    Assert.Equal(1, oSaved.LTCCount);
                    // The LTC's Id is passed as the tag of the drop requests below, which names
                    // the tap changer to drop.
                    Guid gLTC = oModel.GetLTCTapChanger().Id;

                    // The first drop request meets the answer No, so the LTC count stays at 1.
                    oPanel.CellChanged(oGrid, 5, 18, null, "DROP", gLTC, null, null);
                    Assert.Equal(1, oModel.LTCCount);
                    eAnswer = DialogResult.Yes;
                    // With the answer now Yes, the same request drops the LTC.
                    oPanel.CellChanged(oGrid, 5, 18, null, "DROP", gLTC, null, null);
                    Assert.Equal(0, oModel.LTCCount);
                    oForm.DtaDispatcher.ModelNeedsSave = false;
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        [Fact]
        public void TapChangerIsAddedToADryTypeAndAnAutotransformerWithTertiary()
        {
            string sFile = TempFile();
            try
            {
                // Each apparatus gets its own driver and form. Both write the same sFile, which
                // OpenNewFile overwrites.
                foreach (EApparatus eApparatus in new[] { EApparatus.DryTypeTransformer, EApparatus.AutotransformerWithTertiary })
                    using (new DialogDriver(oDialog => oDialog.Close()))
                    using (DtaMainForm oForm = OpenNewFile(eApparatus, sFile))
                    {
                        BoundGrid oGrid = TapChangerGrid(oForm);
                        ClickCell(oGrid, 4, 1);                            // the DETC row's add button
                        Assert.Single(DtaDispatcher.Model.GetDETCList());
                        oForm.DtaDispatcher.ModelNeedsSave = false;
                    }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        [Fact]
        public void MiscellaneousTapChangersBoostIsChanged()
        {
            string sFile = TempFile();
            try
            {
                using (new DialogDriver(oDialog => oDialog.Close()))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.Miscellaneous, sFile))
                {
                    BoundGrid oGrid = TapChangerGrid(oForm);
                    ClickCell(oGrid, 4, 1);
                    // Setting 1.5 and then 2.5 makes the second edit a change from an existing
                    // value.
                    Edit(oGrid, 5, 15, 1.5);
                    Edit(oGrid, 5, 15, 2.5);                               // a change recalculates the turns ratio tests
                    Assert.Equal(2.5, DtaDispatcher.Model.GetDETCList()[0].Boost);
                    oForm.DtaDispatcher.ModelNeedsSave = false;
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        [Fact]
        public void ReactorConfigurationIsPickedAfterTheReactorGoesFromSingleBackToThreePhase()
        {
            string sFile = TempFile();
            try
            {
                using (new DialogDriver(oDialog => oDialog.DialogResult = DialogResult.Yes))     // confirms each phase change
                using (DtaMainForm oForm = OpenNewFile(EApparatus.Reactor, sFile))
                {
                    BoundGrid oGrid = (BoundGrid)Member(Assert.IsType<ReactorNameplatePanel>(NameplateLeaf(oForm)), "grid1");
                    ReactorNameplate oNameplate = (ReactorNameplate)DtaDispatcher.Model.Nameplate;
                    // Going to Single and back to Three asks for confirmation twice, and the
                    // driver answers Yes both times.
                    Edit(oGrid, 8, 3, ENumPhases.Single);
                    Edit(oGrid, 8, 3, ENumPhases.Three);
                    // Only after that round trip is the configuration picked, and it must be kept.
                    Edit(oGrid, 9, 3, EReactorConfig.Separable_Phases);
                    Assert.Equal(EReactorConfig.Separable_Phases, oNameplate.ReactorConfiguration);
                    oForm.DtaDispatcher.ModelNeedsSave = false;
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        [Fact]
        public void CableInsulationTypeIsPickedFromItsList()
        {
            string sFile = TempFile();
            try
            {
                using (new DialogDriver(oDialog => oDialog.Close()))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.CablesAndTerminations, sFile))
                {
                    BoundGrid oGrid = (BoundGrid)Member(Assert.IsType<CablesAndTerminationsNameplatePanel>(NameplateLeaf(oForm)), "grid1");
                    // The list shows the localized text, but the model stores the key "NONE".
                    Pick(oGrid, 12, 3, global::Obsaro.SFRA6DataModel.LocalizedStrings.SR.LimitsFiles_NONE_NotOnNameplate);
                    Assert.Equal("NONE", ((CATNameplate)DtaDispatcher.Model.Nameplate).Insulation);
                    oForm.DtaDispatcher.ModelNeedsSave = false;
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        [Fact]
        public void LiveTankCurrentTransformerTypeIsPickedFromItsList()
        {
            string sFile = TempFile();
            try
            {
                using (new DialogDriver(oDialog => oDialog.Close()))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.LiveTankBreaker, sFile))
                {
                    oForm.SelectOuterTabPageBySelector(EDtaMainTabs.Nameplate);
                    // The test adds the CT panel to the Nameplate outer panel itself, under its
                    // selector, and then selects it.
                    oForm.FindOuterTabPanelBySelector(EDtaMainTabs.Nameplate).AddInnerTabPanel(new CurrentTransformerMiscPanel(), "CT", EDtaApparatusTabs.CurrentTransformerMiscPanel);
                    OuterTabPanelBaseSelect(oForm, EDtaApparatusTabs.CurrentTransformerMiscPanel);
                    BoundGrid oGrid = (BoundGrid)Member(Assert.IsType<CurrentTransformerMiscPanel>(NameplateLeaf(oForm)), "grid1");
                    // Row 4, column 2 of the CT panel's grid is the type list.
                    Pick(oGrid, 4, 2, global::Obsaro.SFRA6DataModel.LocalizedStrings.SR.LimitsFiles_NONE_NotOnNameplate);
                    Assert.Equal("NONE", ((LiveTankBreakerNameplate)DtaDispatcher.Model.Nameplate).CTNameplate.Type);
                    oForm.DtaDispatcher.ModelNeedsSave = false;
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        [Fact]
        public void CurrentTransformerTerminalIsClearedWhileOthersAreBlank()
        {
            string sFile = TempFile();
            try
            {
                using (new DialogDriver(oDialog => oDialog.Close()))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.CurrentTransformer, sFile))
                {
                    oForm.SelectOuterTabPageBySelector(EDtaMainTabs.Nameplate);
                    oForm.FindOuterTabPanelBySelector(EDtaMainTabs.Nameplate).AddInnerTabPanel(new CurrentTransformerNameplatePanel(), "CT", EDtaApparatusTabs.CurrentTransformerNameplate);
                    OuterTabPanelBaseSelect(oForm, EDtaApparatusTabs.CurrentTransformerNameplate);
                    // The terminals are in the panel's second grid, grid2, not grid1.
                    BoundGrid oGrid = (BoundGrid)Member(Assert.IsType<CurrentTransformerNameplatePanel>(NameplateLeaf(oForm)), "grid2");
                    CurrentRatioTerminal oTerminals = ((CurrentTransformerNameplate)DtaDispatcher.Model.Nameplate).CurrentRatiosTerminal;
                    Edit(oGrid, 2, 2, "X1");                                        // the first terminal named
                    Assert.Equal("X1", oTerminals.CRT1);
                    Edit(oGrid, 2, 2, "");                                          // and cleared, the other fourteen blank
                    // Clearing the cell leaves an empty string, not null.
                    Assert.Equal("", oTerminals.CRT1);
                    oForm.DtaDispatcher.ModelNeedsSave = false;
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        [Fact]
        public void CapBankCapacitanceEditRecalculatesTheOverallTests()
        {
            string sFile = TempFile();
            try
            {
                using (new DialogDriver(oDialog => oDialog.Close()))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.CapacitorBank, sFile))
                {
                    DataModel oModel = DtaDispatcher.Model;
                    // Adds one phase capacitor; the overall test is tied to it through its Id.
                    oModel.CapBankAddPhaseCapacitor();
                    // The three int.MinValue arguments are passed as they stand, and only CapId
                    // and MeasuredCapacitance are set.
                    CapacitorBankOverallTest oTest = new CapacitorBankOverallTest(EPhaseDesignations.PhaseA, int.MinValue, int.MinValue, int.MinValue)
                    {
                        CapId = ((CapacitorBankNameplate)oModel.Nameplate).CapBankCapacitor.PhaseCapacitor[0].Id,
                        MeasuredCapacitance = 1.05e6,
                    };
                    oModel.GetCapacitorBankOverallTestList().Add(oTest);
                    oForm.SelectOuterTabPageBySelector(EDtaMainTabs.Nameplate);
                    oForm.FindOuterTabPanelBySelector(EDtaMainTabs.Nameplate).AddInnerTabPanel(new CapBankCapacitorNameplatePanel(), "Capacitors", EDtaApparatusTabs.CapBankCapacitorsPanel);
                    OuterTabPanelBaseSelect(oForm, EDtaApparatusTabs.CapBankCapacitorsPanel);

                    Edit((BoundGrid)Member(NameplateLeaf(oForm), "grid1"), 3, 6, 1.0);   // the first phase capacitor's µF
                    // The delta capacitance is recalculated from the edit and compared with 5.0 to
                    // six decimal places.
                    Assert.Equal(5.0, oTest.DeltaCapacitance, 6);
                    oForm.DtaDispatcher.ModelNeedsSave = false;
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        [Fact]
        public void TheDownArrowOnAFreshBushingsTabMovesToTheSecondBushing()
        {
            string sFile = TempFile();
            try
            {
                using (new DialogDriver(oDialog => oDialog.Close()))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.TwoWindingTransformer, sFile))
                {
                    // Two bushings are added before the panel is built, so the summary grid has a
                    // second row to move to.
                    DtaDispatcher.Model.AddBushing();
                    DtaDispatcher.Model.AddBushing();
                    oForm.SelectOuterTabPageBySelector(EDtaMainTabs.Nameplate);
                    oForm.FindOuterTabPanelBySelector(EDtaMainTabs.Nameplate).AddInnerTabPanel(new BushingPanel(), "Bushings", EDtaApparatusTabs.Bushing);
                    OuterTabPanelBaseSelect(oForm, EDtaApparatusTabs.Bushing);
                    // The summary grid is the private field "gridSummary", not grid1.
                    BoundGrid oGrid = (BoundGrid)Member(NameplateLeaf(oForm), "gridSummary");
                    Assert.Equal(">>", oGrid[3, 1].Text);                             // the first bushing is selected

                    // The protected OnKeyDown is called directly with the Down key, as on a
                    // freshly opened tab with no prior clicks.
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oGrid, new object[] { new KeyEventArgs(Keys.Down) });

                    // The ">>" marker moves from row 3 to row 4, and row 3 is cleared.
                    Assert.Equal(">>", oGrid[4, 1].Text);
                    Assert.Equal(string.Empty, oGrid[3, 1].Text);
                    oForm.DtaDispatcher.ModelNeedsSave = false;
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        /// <summary>
        /// Selects the Nameplate outer tab, then its TapChanger inner tab, and returns the shown
        /// leaf's grid1.
        /// </summary>
        private static BoundGrid TapChangerGrid(DtaMainForm oForm)
        {
            oForm.SelectOuterTabPageBySelector(EDtaMainTabs.Nameplate);
            OuterTabPanelBaseSelect(oForm, EDtaApparatusTabs.TapChanger);
            return (BoundGrid)Member(oForm.FindOuterTabPanelBySelector(EDtaMainTabs.Nameplate).CurrentLeaf, "grid1");
        }

        [Fact]
        public void ApparatusNoteTypedInTheNotesTabIsKeptInTheModel()
        {
            string sFile = TempFile();
            try
            {
                using (new DialogDriver(oDialog => oDialog.Close()))
                using (DtaMainForm oForm = OpenNewFile(EApparatus.TwoWindingTransformer, sFile))
                {
                    oForm.SelectOuterTabPageBySelector(EDtaMainTabs.Nameplate);
                    OuterTabPanelBaseSelect(oForm, EDtaApparatusTabs.Nameplate);     // the notes tab shares the selector, added last
                    DtaNotesPanel oPanel = Assert.IsType<DtaNotesPanel>(oForm.FindOuterTabPanelBySelector(EDtaMainTabs.Nameplate).CurrentLeaf);

                    TypeNote(oPanel, "H2 bushing cracked");

                    Assert.Contains("H2 bushing cracked", DtaDispatcher.Model.ApparatusNote);
                    // Leaving the editor flags the model as needing a save.
                    Assert.True(oForm.DtaDispatcher.ModelNeedsSave);
                    oForm.DtaDispatcher.ModelNeedsSave = false;
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        /// <summary>
        /// The select call must report success, so a selector the outer panel lacks fails the test
        /// here.
        /// </summary>
        private static void OuterTabPanelBaseSelect(DtaMainForm oForm, Enum eInner) =>
            Assert.True(oForm.FindOuterTabPanelBySelector(EDtaMainTabs.Nameplate).SelectInnerTabBySelector(eInner));

        /// <summary>Types into a notes panel's editor and leaves it, as the user does.</summary>
        internal static void TypeNote(NotesPanel oPanel, string sText)
        {
            RtfEditor oEditor = NoteEditor(oPanel);
            // The text is set on the editor's own text control, not on the panel.
            oEditor.textControl1.Text = sText;
            // Typing alone does not store the note; calling the private Leave handler is what
            // moves the text into the model.
            typeof(NotesPanel).GetMethod("rtfEditor1_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oPanel, new object[] { oEditor, EventArgs.Empty });
        }

        /// <summary>
        /// The field is looked up on NotesPanel itself, not on the runtime type, so it is also
        /// found from a derived panel such as DtaNotesPanel.
        /// </summary>
        internal static RtfEditor NoteEditor(NotesPanel oPanel) =>
            (RtfEditor)typeof(NotesPanel).GetField("rtfEditor1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oPanel);
    }
}
