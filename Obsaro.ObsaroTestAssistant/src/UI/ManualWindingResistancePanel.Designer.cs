using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Obsaro.UI.Grid;
using Obsaro.SFRA6DataModel;
using Obsaro.IO;
using Obsaro.Infrastructure;
using Obsaro.ObsaroTestAssistant.Test;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class ManualWindingResistancePanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {
        private BoundGrid gridWindings; //Grid containing winding details
        private BoundGrid gridTests; //Grid containing test data
        private IContainer components; // Required designer variable.

        #region Winding Grid Constants
        private const int s_ixRow1stTestGrid1 = 5;

        protected const int RBANNER = 1;
        protected const int RHEADING1 = 2;
        protected const int RHEADING2 = 3;
        protected const int RDATA1 = (RHEADING2 + 2);

        // Columns
        protected const int CADDBUTTON = 1;
        protected const int CHVLABEL = 2;
        protected const int CHVWINDING = 3;
        protected const int CLVLABEL = 4;
        protected const int CLVWINDING = 5;
        protected const int CTVLABEL = 6;
        protected const int CTVWINDING = 7;
        protected const int CPHASE = 8;
        protected const int CRES1 = 10;
        protected const int CUNITS1 = 11;
        protected const int CCALRES1 = 12;
        protected const int CCORFAC1 = 13;
        protected const int CCORRES1 = 14;
        protected const int CDEVIATION1 = 15;
        protected const int CRES2 = 17;
        protected const int CUNITS2 = 18;
        protected const int CCALRES2 = 19;
        protected const int CCORFAC2 = 20;
        protected const int CCORRES2 = 21;
        protected const int CDEVIATION2 = 22;
        protected const int CRES3 = 24;
        protected const int CUNITS3 = 25;
        protected const int CCALRES3 = 26;
        protected const int CCORFAC3 = 27;
        protected const int CCORRES3 = 28;
        protected const int CDEVIATION3 = 29;
        protected const int CNOTES = 31;
        protected const int CNOTESBUTTON = 32;
        protected const int CDELBUTTON = 33;
        protected const int CBANNER = 2;
        protected const int CTAPLOCATION = 2;
        protected const int CHV = CRES1;
        protected const int CLV = CRES2;
        protected const int CTV = CRES3;
        protected const int C6 = (CPHASE + 1);
        protected const int C13 = (CDEVIATION1 + 1);
        protected const int C20 = (CDEVIATION2 + 1);
        protected const int C27 = (CDEVIATION3 + 1);


        protected const int RWIND1 = 1;
        protected const int RWIND2 = 2;
        protected const int RWIND3 = 3;

        protected const int CWIND1 = 1;
        protected const int CWIND2 = 2;
        protected const int CWIND3 = 3;
        protected const int CWINDINGTEMP = 4;
        protected const int CTEMPRISE = 5;
        protected const int CFACTORYRES = 6;
        protected const int CFACTORYTEMP = 7;
        #endregion

        private string m_sWindingGrid = "WindingGrid";
        private string m_sTestGrid = "TestGrid";
        private ArrayList m_cRemoveOhms = new ArrayList();
        #region Constructor
        public ManualWindingResistancePanel() :
            base()
        {
            // As this kind of a panel is always placed inside of another UserControl, it needs to be explicitly
            // marked as a FILL control or it won't resize with its parent.

            InitializeComponent();
            InitializeGrid();
            InitializeGridLiterals();

            m_cRemoveOhms.Add(EOhmUnits.Undefined);
            m_cRemoveOhms.Add(EOhmUnits.MicroOhms);

            this.Dock = DockStyle.Fill;
        }
        #endregion

        #region Event Handlers
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            //Expand grid to include all columns by default
            base.ExpandTableBanners(gridWindings);
            base.ExpandTableBanners(gridTests);

            // Validate that the model has what is needed to let user run the test.
            // Default state on load is to disable.
            SetRunButtonEnabled(false);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            //Position first two grids on the top left
            DoNewLayoutTwoStackedGrids(gridWindings, gridTests);
        }
        #endregion

        #region Class Extensions
        protected override void ResyncToModel()
        {
            m_oModel = DtaDispatcher.Model;
            ResyncSingleGridToModel(gridWindings, true);
            ResyncSingleGridToModel(gridTests, true);
        }
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            if (oGrid == gridWindings)
            {
                ResyncWindingsGridToModel(oGrid, bPreserveColumnWidths);
            }
            else if (oGrid == gridTests)
            {
                ResyncTestGridToModel(oGrid, bPreserveColumnWidths);
            }
        }

        /// <summary>
        /// Class for keeping track of tests.
        /// </summary>
        private class TestDetail
        {
            int m_iTestIdx;
            ETapNamingPreference m_eNamingPreference;

            public int TestIdx { get { return m_iTestIdx; } set { m_iTestIdx = value; } }
            public ETapNamingPreference NamingPreference { get { return m_eNamingPreference; } set { m_eNamingPreference = value; } }

            public TestDetail(int iIdx, ETapNamingPreference eNamingPreference)
            {
                m_iTestIdx = iIdx;
                m_eNamingPreference = eNamingPreference;
            }
        }

        private void ResyncTestGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            List<ManualWindingResistanceTest> cTests = m_oModel.CurrentSessionApparatus.ManualWindingResistanceTests;

            oGrid.RowCount = RDATA1 - 1;   //Always present.


            int iTestCount = cTests.Count;

            SetupWindingColumns(oGrid);

            //Load Tap Changer Settings
            List<TapChangerNameplate> cTCHVList = m_oModel.GetTapChangerListByWinding(EWinding.High);
            List<TapChangerNameplate> cTCLVList = m_oModel.GetTapChangerListByWinding(EWinding.Low);
            List<TapChangerNameplate> cTCTVList = m_oModel.GetTapChangerListByWinding(EWinding.Tertiary);
            int rowsPerApparatus = TapChangerRowsPerApparatus();
            int rowsPerTest = Math.Max(3, rowsPerApparatus);
            
            String error = String.Empty;

            if (IsSinglePhase(ref error)) // Single phase apparatus don't support running test. 
            {
                // Display error message below banner.
                int iGridRow = oGrid.RowCount;
                oGrid.RowCount = iGridRow + 1;

                oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(RDATA1, CTAPLOCATION, RDATA1, CDEVIATION3));
                oGrid.SetBaseStyle(RDATA1, CTAPLOCATION, EGridBaseStyle.ReadOnlyLeftAligned);
                oGrid[RDATA1, CTAPLOCATION].Text = error;

                return;
            } 
            
            if (iTestCount > 0)
            {
                CalculateResults(ref error);

                int iLastRow = oGrid.RowCount = (oGrid.RowCount + ((iTestCount * rowsPerTest) + ((iTestCount > 1) ? iTestCount - 1 : 0)));

                StringCollection scPhaseList = new StringCollection();
                scPhaseList.AddRange(new[] { Dta.SessionPreferences.PhaseA_Designation, Dta.SessionPreferences.PhaseB_Designation, Dta.SessionPreferences.PhaseC_Designation });

                oGrid.SetBaseStyle(EGridBaseStyle.ReadOnlyLeftAligned, GridRangeInfo.Cells(RDATA1, CCALRES1, iLastRow, CDEVIATION1));
                oGrid.SetBaseStyle(EGridBaseStyle.ReadOnlyLeftAligned, GridRangeInfo.Cells(RDATA1, CCALRES2, iLastRow, CDEVIATION2));
                oGrid.SetBaseStyle(EGridBaseStyle.ReadOnlyLeftAligned, GridRangeInfo.Cells(RDATA1, CCALRES3, iLastRow, CDEVIATION3));

                oGrid.SetBaseStyle(EGridBaseStyle.Gray, GridRangeInfo.Cells(RDATA1, C6, iLastRow, C6));
                oGrid.SetBaseStyle(EGridBaseStyle.Gray, GridRangeInfo.Cells(RDATA1, C13, iLastRow, C13));
                oGrid.SetBaseStyle(EGridBaseStyle.Gray, GridRangeInfo.Cells(RDATA1, C20, iLastRow, C20));
                oGrid.SetBaseStyle(EGridBaseStyle.Gray, GridRangeInfo.Cells(RDATA1, C27, iLastRow, C27));

                oGrid.SetBaseStyle(EGridBaseStyle.NoteColumn, GridRangeInfo.Cells(RDATA1, CUNITS1, iLastRow, CUNITS1));
                oGrid.SetBaseStyle(EGridBaseStyle.NoteColumn, GridRangeInfo.Cells(RDATA1, CUNITS2, iLastRow, CUNITS2));
                oGrid.SetBaseStyle(EGridBaseStyle.NoteColumn, GridRangeInfo.Cells(RDATA1, CUNITS3, iLastRow, CUNITS3));

                int iLastUsedRow = RDATA1;
                for (int ixTest = 0; ixTest < iTestCount; ixTest++)
                {
                    if (ixTest > 0)
                    {
                        oGrid.SetRowHeight(iLastUsedRow, iLastUsedRow, 5);
                        oGrid.SetBaseStyle(EGridBaseStyle.Gray, GridRangeInfo.Cells(iLastUsedRow, CADDBUTTON, iLastUsedRow, CDELBUTTON));
                        iLastUsedRow++;
                    }

                    ManualWindingResistanceTest oTest = cTests[ixTest];

                    if (m_oModel.CanSupportTapChangers())
                    {
                        // Associate TapChanger Lists to Grid
                        if (cTCHVList.Count > 0)
                        {
                            //HV Side Winding
                            PopulateTapChangerRows(oGrid, this, EWinding.High, oTest.TapChangers, iLastUsedRow, CHVLABEL, CHVWINDING, "TCPosition");
                        }

                        if (cTCLVList.Count > 0)
                        {
                            //LV Side Winding
                            PopulateTapChangerRows(oGrid, this, EWinding.Low, oTest.TapChangers, iLastUsedRow, CLVLABEL, CLVWINDING, "TCPosition");
                        }

                        if (cTCTVList.Count > 0)
                        {
                            //TV Side Winding
                            PopulateTapChangerRows(oGrid, this, EWinding.Tertiary, oTest.TapChangers, iLastUsedRow, CTVLABEL, CTVWINDING, "TCPosition");
                        }
                    }
                    SetDeleteButtons(iLastUsedRow, iLastUsedRow, CDELBUTTON, oGrid, LocalizedStrings.SR.TestPlan_DeleteTest, "DROP", oTest);

                    ManualWindingResistanceTestBundle clTestBundle = (ManualWindingResistanceTestBundle)oTest.WindingResistanceBundle;
                    List<ManualWindingResistanceFields> cWindingResistanceFields = clTestBundle.WindingResistanceFields;

                    //Add Covered Ranges for groups on the test
                    oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iLastUsedRow, CCORFAC1, iLastUsedRow + 2, CCORFAC1));
                    oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iLastUsedRow, CCALRES1, iLastUsedRow + 2, CCALRES1));
                    oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iLastUsedRow, CCORRES1, iLastUsedRow + 2, CCORRES1));
                    oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iLastUsedRow, CDEVIATION1, iLastUsedRow + 2, CDEVIATION1));

                    oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iLastUsedRow, CCORFAC2, iLastUsedRow + 2, CCORFAC2));
                    oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iLastUsedRow, CCALRES2, iLastUsedRow + 2, CCALRES2));
                    oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iLastUsedRow, CCORRES2, iLastUsedRow + 2, CCORRES2));
                    oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iLastUsedRow, CDEVIATION2, iLastUsedRow + 2, CDEVIATION2));

                    oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iLastUsedRow, CCORFAC3, iLastUsedRow + 2, CCORFAC3));
                    oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iLastUsedRow, CCALRES3, iLastUsedRow + 2, CCALRES3));
                    oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iLastUsedRow, CCORRES3, iLastUsedRow + 2, CCORRES3));
                    oGrid.Model.CoveredRanges.Add(GridRangeInfo.Cells(iLastUsedRow, CDEVIATION3, iLastUsedRow + 2, CDEVIATION3));

                    //Data on Test
                    int iPhIdx = 1;
                    foreach (ManualWindingResistanceFields oTestBundle in cWindingResistanceFields)
                    {
                        // Disable unused rows.
                        if (iPhIdx > rowsPerApparatus)
                        {
                            oGrid.SetBaseStyle(EGridBaseStyle.Gray, GridRangeInfo.Cells(iLastUsedRow, CTAPLOCATION, iLastUsedRow, CLVWINDING));
                        }

                        // Phase 
                        oGrid.SetCellValue(iLastUsedRow, CPHASE, Dta.SessionPreferences.GetPhaseText(oTestBundle.PhaseDesignations));

                        // Res 1
                        oGrid.SetDecimalBinding(iLastUsedRow, CRES1, this, m_sTestGrid, oTestBundle, "Resistance1", FORMAT_0_000);
                        oGrid.SetEnumBinding(iLastUsedRow, CUNITS1, this, null, oTestBundle, "Units1", Dta7DataModelLib.Localizer, typeof(EOhmUnits), null, m_cRemoveOhms);
                        oGrid.SetCellValue(iLastUsedRow, CUNITS1, oTestBundle.Units1);

                        // Corr Factor
                        oGrid.SetCellValue(iLastUsedRow, CCORFAC1, GetValue(clTestBundle.CorrFactor1), FORMAT_0_00);

                        // Calc Res
                        oGrid.SetCellValue(iLastUsedRow, CCALRES1, GetValue(clTestBundle.CalculatedResistance1), FORMAT_0_000);

                        // Corr Res
                        oGrid.SetCellValue(iLastUsedRow, CCORRES1, GetValue(clTestBundle.CorrectedResistance1), FORMAT_0_000);

                        // Deviation
                        oGrid.SetCellValue(iLastUsedRow, CDEVIATION1, GetValue(clTestBundle.PercentDeviation1), FORMAT_0_000);

                        //Res2
                        oGrid.SetDecimalBinding(iLastUsedRow, CRES2, this, m_sTestGrid, oTestBundle, "Resistance2", FORMAT_0_000);
                        oGrid.SetEnumBinding(iLastUsedRow, CUNITS2, this, null, oTestBundle, "Units2", Dta7DataModelLib.Localizer, typeof(EOhmUnits), null, m_cRemoveOhms);
                        oGrid.SetCellValue(iLastUsedRow, CUNITS2, oTestBundle.Units2);

                        // Corr Factor
                        oGrid.SetCellValue(iLastUsedRow, CCORFAC2, GetValue(clTestBundle.CorrFactor2), FORMAT_0_00);

                        // Calc Res
                        oGrid.SetCellValue(iLastUsedRow, CCALRES2, GetValue(clTestBundle.CalculatedResistance2), FORMAT_0_000);

                        // Corr Res
                        oGrid.SetCellValue(iLastUsedRow, CCORRES2, GetValue(clTestBundle.CorrectedResistance2), FORMAT_0_000);

                        // Deviation
                        oGrid.SetCellValue(iLastUsedRow, CDEVIATION2, GetValue(clTestBundle.PercentDeviation2), FORMAT_0_000);

                        // Res 3
                        oGrid.SetDecimalBinding(iLastUsedRow, CRES3, this, m_sTestGrid, oTestBundle, "Resistance3", FORMAT_0_000);
                        oGrid.SetEnumBinding(iLastUsedRow, CUNITS3, this, null, oTestBundle, "Units3", Dta7DataModelLib.Localizer, typeof(EOhmUnits), null, m_cRemoveOhms);
                        oGrid.SetCellValue(iLastUsedRow, CUNITS3, oTestBundle.Units3);

                        // Corr Factor
                        oGrid.SetCellValue(iLastUsedRow, CCORFAC3, GetValue(clTestBundle.CorrFactor3), FORMAT_0_00);

                        // Calc Res
                        oGrid.SetCellValue(iLastUsedRow, CCALRES3, GetValue(clTestBundle.CalculatedResistance3), FORMAT_0_000);

                        // Corr Res
                        oGrid.SetCellValue(iLastUsedRow, CCORRES3, GetValue(clTestBundle.CorrectedResistance3), FORMAT_0_000);

                        // Deviation
                        oGrid.SetCellValue(iLastUsedRow, CDEVIATION3, GetValue(clTestBundle.PercentDeviation3), FORMAT_0_000);

                        this.SetupInlineNoteCells(oGrid, iLastUsedRow, CNOTES, CNOTESBUTTON, oTestBundle); //Notes
                        iPhIdx++;
                        iLastUsedRow++;
                    }

                    // Disable unused rows.
                    if (rowsPerApparatus > 3)
                    {
                        while (iPhIdx <= rowsPerApparatus)
                        {
                            oGrid.SetBaseStyle(EGridBaseStyle.Gray, GridRangeInfo.Cells(iLastUsedRow, CPHASE, iLastUsedRow, CDELBUTTON));
                            iPhIdx++;
                            iLastUsedRow++;
                        }
                    }
                }

                oGrid.ColWidths.ResizeToFit(GridRangeInfo.Cols(CHVLABEL, CTVWINDING));
            }
        }


        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, String sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            bool bChanged = false;
            DtaSession oSession = m_oModel.CurrentDtaSession;

            switch (sDataMember)
            {
                // Add a test
                case "ADD":
                    if (CanAddTest())
                    {
                        ManualWindingResistanceTest oTest = new ManualWindingResistanceTest();
                        oTest.InitFieldsList();

                        m_oModel.AddManualWindingResistanceTest(oTest);
                        bChanged = true;
                    }
                    break;
                // Delete the test
                case "DROP":
                    {
                        // Highlight the three rows of deleted test.
                        HighlightRow(gridTests, ixRow, ixRow + 2);
                        if (MessageBox.Show(null, LocalizedStrings.SR.GeneralMsg_DeleteSelectedTest, LocalizedStrings.SR.GeneralMsg_DeleteTitle, MessageBoxButtons.OKCancel,
                          MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            ManualWindingResistanceTest oTest = (ManualWindingResistanceTest)oTag;
                            m_oModel.DeleteManualWindingResistanceTest(oTest);

                            // Clear test grid selections. This will better keep the view of what is left after item delete.
                            ClearRowSelections(oSrcGrid);
                        }
                    }
                    bChanged = true;
                    break;
                // TC Position
                case "TCPosition":
                    TapChangerRefFields oTapChangerRef = (TapChangerRefFields)oTag;
                    if (null != oTapChangerRef)
                    {
                        TapChangerNameplate tcNameplate = m_oModel.FindTapChanger(oTapChangerRef.TCId);
                        if (null != tcNameplate)
                        {
                            oTapChangerRef.Position = tcNameplate.GetTapPosition((string)oNewValue);// change to adjust the Position
                        }
                    }
                    break;
                // Phase
                case "PhaseDesignations":
                    ((ManualWindingResistanceFields)oTag).PhaseDesignations = Dta.SessionPreferences.GetPhaseDesignation((string)oNewValue);
                    break;
                case "WindingTemp":
                case "TemperatureRise":
                case "FactoryResistance":
                case "FactoryTemperature":        
                case "Resistance1":
                case "Resistance2":
                case "Resistance3":
                case "Units1":
                case "Units2":
                case "Units3":
                    bChanged = true;
                    break;
            }

            NotifyModelChanged(bChanged);
        }

        private void ResyncWindingsGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            WindingResistanceWindingDetail oWRWindingDetail = m_oModel.CurrentSessionApparatus.WindingResistanceWindingDetail;
            TransformerNameplate oNameplate = (TransformerNameplate)m_oModel.Nameplate;

            // Mfg
            oGrid.SetTextBinding(RWIND3, CWIND1, this, m_sWindingGrid, oWRWindingDetail, "Manufacturer", false);

            // SN
            oGrid.SetTextBinding(RWIND3, CWIND2, this, m_sWindingGrid, oWRWindingDetail, "SerialNumber", false);

            // Config
            oGrid.SetBaseStyle(RWIND3, CWIND3, EGridBaseStyle.ReadOnlyLeftAligned);
            oGrid.SetCellValue(RWIND3, CWIND3, Dta7DataModelLib.Localizer.EnumString(typeof(EConfiguration), oNameplate.Configuration));

            // Winding Temp
            oGrid.SetTemperatureBinding(RWIND3, CWINDINGTEMP, this, null, oWRWindingDetail, "WindingTemp",
                                        EDisplayUnitsTemperature.NA, Dta.SessionPreferences.UnitsTemperature, GetTemperatureFormat());

            // Temp Rise
            oGrid.SetTemperatureBinding(RWIND3, CTEMPRISE, this, null, oWRWindingDetail, "TemperatureRise",
                                        EDisplayUnitsTemperature.NA, Dta.SessionPreferences.UnitsTemperature, GetTemperatureFormat());
            // Factory Res
            oGrid.SetDecimalBinding(RWIND3, CFACTORYRES, this, m_sWindingGrid, oWRWindingDetail, "FactoryResistance", FORMAT_0_000);

            // Factory Temp
            oGrid.SetTemperatureBinding(RWIND3, CFACTORYTEMP, this, null, oWRWindingDetail, "FactoryTemperature",
                                        EDisplayUnitsTemperature.NA, Dta.SessionPreferences.UnitsTemperature, GetTemperatureFormat());
        }

        #endregion

        public override bool F2Enabled { get { return false; } }

        #region Grid Method
        private void InitializeGrid()
        {
            // Winding Grid
            this.gridWindings.BeginUpdate();
            this.gridWindings.HideRows[0] = gridWindings.HideCols[0] = true;
            this.gridWindings.ForceGridToExactSize = true;
            this.gridWindings.EndUpdate(false);

            //Test Grid
            this.gridTests.BeginUpdate();
            this.gridTests.HideRows[0] = gridTests.HideCols[0] = true;
            this.gridTests.UseNewLayoutApproach = true;
            this.gridTests.Rows.FrozenCount = RDATA1 - 1;

            // Add Button Grid 
            BuildAddaRowButton(RDATA1 - 1, 4, CADDBUTTON, gridTests, LocalizedStrings.SR.TestPlan_AddTest, new[] { "ADD" });

            switch (DtaDispatcher.Model.ApparatusType)
            {
                case EApparatus.ThreeWindingSinglePhase:
                case EApparatus.ThreeWindingThreePhase:
                    break;
                default:
                    gridTests.HideCols.SetRange(CTV, C27, true);
                    break;
            }

            //Notes in line
            ConfigureInlineNotesCells(gridTests, CNOTES);

            this.gridTests.EndUpdate(false);
        }
        private void InitializeGridLiterals()
        {
            // TEST GRID     
            // Banner
            gridTests[RBANNER, CBANNER].Text = LocalizedStrings.SR.TestWindingResistance_Banner;
            // Tap Location Header
            gridTests[RHEADING1, CTAPLOCATION].Text = LocalizedStrings.SR.TestWindingResistance_Tap;

            //HV Side Winding
            gridTests[RHEADING1, CHV].Text = LocalizedStrings.SR.TestWindingResistance_HV;
            gridTests[RHEADING1, CLV].Text = LocalizedStrings.SR.TestWindingResistance_LV;

            //TV Side Winding
            gridTests[RHEADING1, CTV].Text = LocalizedStrings.SR.TestWindingResistance_TV;

            //Notes
            gridTests[RHEADING1, CNOTES].Text = LocalizedStrings.SR.TestWindingResistance_Notes;

            // Windings LV HV TV
            gridTests[RHEADING2, CHVLABEL].Text = LocalizedStrings.SR.AppTaps_Label;
            gridTests[RHEADING2, CLVLABEL].Text = LocalizedStrings.SR.AppTaps_Label;
            gridTests[RHEADING2, CTVLABEL].Text = LocalizedStrings.SR.AppTaps_Label;

            gridTests[RHEADING2, CPHASE].Text = LocalizedStrings.SR.TestWindingResistance_Phase;

            // HV
            gridTests[RHEADING2, CRES1].Text = LocalizedStrings.SR.TestWindingResistance_Res;
            gridTests[RHEADING2, CUNITS1].Text = LocalizedStrings.SR.TestWindingResistance_Units;
            gridTests[RHEADING2, CCORFAC1].Text = LocalizedStrings.SR.TestWindingResistance_CorrFactor;
            gridTests[RHEADING2, CCALRES1].Text = LocalizedStrings.SR.TestWindingResistance_CalRes;
            gridTests[RHEADING2, CCORRES1].Text = LocalizedStrings.SR.TestWindingResistance_CorrRes;
            gridTests[RHEADING2, CDEVIATION1].Text = LocalizedStrings.SR.TestWindingResistance_Deviation;

            // LV
            gridTests[RHEADING2, CRES2].Text = LocalizedStrings.SR.TestWindingResistance_Res;
            gridTests[RHEADING2, CUNITS2].Text = LocalizedStrings.SR.TestWindingResistance_Units;
            gridTests[RHEADING2, CCORFAC2].Text = LocalizedStrings.SR.TestWindingResistance_CorrFactor;
            gridTests[RHEADING2, CCALRES2].Text = LocalizedStrings.SR.TestWindingResistance_CalRes;
            gridTests[RHEADING2, CCORRES2].Text = LocalizedStrings.SR.TestWindingResistance_CorrRes;
            gridTests[RHEADING2, CDEVIATION2].Text = LocalizedStrings.SR.TestWindingResistance_Deviation;

            // TV
            gridTests[RHEADING2, CRES3].Text = LocalizedStrings.SR.TestWindingResistance_Res;
            gridTests[RHEADING2, CUNITS3].Text = LocalizedStrings.SR.TestWindingResistance_Units;
            gridTests[RHEADING2, CCORFAC3].Text = LocalizedStrings.SR.TestWindingResistance_CorrFactor;
            gridTests[RHEADING2, CCALRES3].Text = LocalizedStrings.SR.TestWindingResistance_CalRes;
            gridTests[RHEADING2, CCORRES3].Text = LocalizedStrings.SR.TestWindingResistance_CorrRes;
            gridTests[RHEADING2, CDEVIATION3].Text = LocalizedStrings.SR.TestWindingResistance_Deviation;

            // WINDING GRID     

            gridWindings[RBANNER, CWIND1].Text = LocalizedStrings.SR.TestWindingResistance_Winding;

            // Headings
            gridWindings[RHEADING1, CWIND1].Text = LocalizedStrings.SR.TestWindingResistance_Mfg;
            gridWindings[RHEADING1, CWIND2].Text = LocalizedStrings.SR.TestWindingResistance_SN;
            gridWindings[RHEADING1, CWIND3].Text = LocalizedStrings.SR.TestWindingResistance_Conf;
            gridWindings[RHEADING1, CWINDINGTEMP].Text = LocalizedStrings.SR.TestWindingResistance_WindingTemp;
            gridWindings[RHEADING1, CTEMPRISE].Text = LocalizedStrings.SR.TestWindingResistance_TempRise;
            gridWindings[RHEADING1, CFACTORYRES].Text = LocalizedStrings.SR.TestWindingResistance_Factory_Resistance;
            gridWindings[RHEADING1, CFACTORYTEMP].Text = LocalizedStrings.SR.TestWindingResistance_Factory_Temp;
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Get string value if not MinValue.
        /// </summary>
        private string GetValue(double dValue)
        {
            string strRet = "*";
            if (dValue != Double.MinValue)
            {
                strRet = Math.Round(dValue, 2).ToString();
            }

            return strRet;
        }

        /// <summary>
        /// Single phase must complete the connection before running the test.
        /// </summary>
        private bool CanAddTest()
        {
            string strMsg = String.Empty;
            if (IsSinglePhase(ref strMsg))
            {
                MessageBox.Show(strMsg, CysaRo.LocalizedStrings.SR.Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (DtaDispatcher.Model.CanSupportTapChangers() &&
                 (m_oModel.GetTapChangerCount() == 0)) //No Tap Changers Added to Session Apparatus
            {
                TapChangerNameplates oNPList = m_oModel.GetTapChangerNameplates();
                if (!oNPList.NoTapChangerConfirmation)//Prompt if User has not confirmed there is no tap changers
                {
                    //Tell user if they continue, no tap changers are configured for this apparatus. Would you like to continue?
                    DialogResult result = MessageBox.Show(
                                                LocalizedStrings.SR.GeneralMsg_NoTapsConfirmation,
                                                CysaRo.LocalizedStrings.SR.Warning,
                                                MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Warning);


                    //If user clicks OK then confirmation has been set and no further action is taken 
                    if (result == DialogResult.OK)
                    {
                        oNPList.NoTapChangerConfirmation = true;    //Will not prompt again in session
                    }

                    //if user Clicks cancel
                    if (result == DialogResult.Cancel)
                    {
                        //Send user back to Tap Changers Tab
                        DtaDispatcher.MainForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Nameplate, EDtaApparatusTabs.TapChanger, true);
                        return false;
                    }
                }
            }

            return true;
        }

        private void SetupWindingColumns(BoundGrid oGrid)
        {
            // HV Winding (Apply text to column based on Winding)         
            this.SetupTapChangerWindingHeaders(oGrid, EWinding.High, RHEADING2, CHVLABEL, CHVWINDING);

            // LV Winding
            this.SetupTapChangerWindingHeaders(oGrid, EWinding.Low, RHEADING2, CLVLABEL, CLVWINDING);

            // TV Winding
            this.SetupTapChangerWindingHeaders(oGrid, EWinding.Tertiary, RHEADING2, CTVLABEL, CTVWINDING);

            int ixActivePosition = -1;
            //if HV  has Tap Changers, then TAP Column Binds to HV; else if LV  has Tap Changers, then TAP Column Binds to LV, else if TV has tap changers, then TAP Column Binds to TV
            List<TapChangerNameplate> cTCHVList = m_oModel.GetTapChangerListByWinding(EWinding.High);
            List<TapChangerNameplate> cTCLVList = m_oModel.GetTapChangerListByWinding(EWinding.Low);
            List<TapChangerNameplate> cTCTVList = m_oModel.GetTapChangerListByWinding(EWinding.Tertiary);

            if (cTCHVList.Count > 0)
            {
                ixActivePosition = CHVLABEL;
            }
            else if (cTCLVList.Count > 0)
            {
                ixActivePosition = CLVLABEL;
            }
            else if (cTCTVList.Count > 0)
            {
                ixActivePosition = CTVLABEL;
            }

            String _tapLocation = String.Empty;

            if (ixActivePosition != -1)
            {
                // If any other window used earlier, move to TapChanger position.
                oGrid.CoveredRanges.Remove(GridRangeInfo.Cells(RHEADING1, CHVLABEL, RHEADING1, CTVWINDING));
                oGrid.CoveredRanges.Add(GridRangeInfo.Cells(RHEADING1, ixActivePosition, RHEADING1, CTVWINDING));
                _tapLocation = LocalizedStrings.SR.TestWindingResistance_Tap;
            }

            // Tap Location Header (Will be blank if no Tap Changers exists for this apparatus)
            oGrid[RHEADING1, CHVLABEL].Text = _tapLocation;
        }

        // Display calculated results
        private bool CalculateResults(ref String sErrorMsg)
        {
            sErrorMsg = String.Empty;

            if (IsSinglePhase(ref sErrorMsg) ||
                (m_oModel.CurrentSessionApparatus.ManualWindingResistanceTests.Count == 0))
            {
                return false;
            }

            // Count of complete tests.
            int iRunCount = 0;
            foreach (ManualWindingResistanceTest oTest in m_oModel.CurrentSessionApparatus.ManualWindingResistanceTests)
            {
                if (ValidateFields(oTest, ref sErrorMsg))
                {
                    ManualWindingResistanceTestPlan clTestPlan = new ManualWindingResistanceTestPlan(m_oModel);
                    clTestPlan.Run(oTest);
                    iRunCount++;
                }
            }

            if (iRunCount > 0)
            {
                //Autosave
                DtaDispatcher.AutoSave();
                return true;
            }

            return false;
        }

        // Validate all mandatory fields.
        private bool ValidateFields(ManualWindingResistanceTest oTest, ref String sMsg)
        {
            bool bRetVal = true;
            sMsg = String.Empty;

            // 1. Check Connection
            if (((TransformerNameplate)m_oModel.Nameplate).Configuration == EConfiguration.Undefined)
            {
                sMsg = string.Format(LocalizedStrings.SR.TestWindingResistance_ValidateConfiguration, LocalizedStrings.SR.TestWindingResistance_Conf);

                bRetVal = false;
            }

            // 2. Check Window properties.
            if (bRetVal)
            {
                WindingResistanceWindingDetail winding = m_oModel.CurrentSessionApparatus.WindingResistanceWindingDetail;
                if (winding.WindingTemp == Double.MinValue)
                {
                    sMsg = string.Format(LocalizedStrings.SR.TestWindingResistance_ValidateField, LocalizedStrings.SR.TestWindingResistance_WindingTemp);
                }
                else if (winding.TemperatureRise == Double.MinValue)
                {
                    sMsg = string.Format(LocalizedStrings.SR.TestWindingResistance_ValidateField, LocalizedStrings.SR.TestWindingResistance_TempRise);
                }
                else if (winding.FactoryResistance == Double.MinValue)
                {
                    sMsg = string.Format(LocalizedStrings.SR.TestWindingResistance_ValidateField, LocalizedStrings.SR.TestWindingResistance_Factory_Resistance);
                }
                else if (winding.FactoryTemperature == Double.MinValue)
                {
                    sMsg = string.Format(LocalizedStrings.SR.TestWindingResistance_ValidateField, LocalizedStrings.SR.TestWindingResistance_Factory_Temp);
                }

                if (sMsg.Length > 0)
                {
                    bRetVal = false;
                }
            }

            // 3. Check Resistance.
            if (bRetVal)
            {
                bRetVal = CheckForValidInput(oTest);

                // Show error
                if (!bRetVal)
                {
                    sMsg = string.Format(LocalizedStrings.SR.TestWindingResistance_ValidateResistance, LocalizedStrings.SR.TestWindingResistance_Res);
                }
            }

            return bRetVal;
        }


        /// <summary>
        /// Enable run tests only when model has the data.
        /// </summary>
        private bool CheckForValidInput(ManualWindingResistanceTest oTest)
        {
            bool bRetFlag = false;
            ManualWindingResistanceTestBundle oTestBundle = (ManualWindingResistanceTestBundle)oTest.WindingResistanceBundle;
            foreach (var oWindingResFields in oTestBundle.WindingResistanceFields)
            {
                if (oWindingResFields.Resistance1 == Double.MinValue || oWindingResFields.Resistance2 == Double.MinValue || (oWindingResFields.Units1 == EOhmUnits.Undefined) || (oWindingResFields.Units2 == EOhmUnits.Undefined))
                {
                    bRetFlag = true;
                    break;
                }
                // For delta 3 grids with LV HV and TV
                if (m_oModel.ApparatusType == EApparatus.ThreeWindingThreePhase || m_oModel.ApparatusType == EApparatus.ThreeWindingSinglePhase)
                {
                    if ((oWindingResFields.Resistance3 == Double.MinValue) || ((oWindingResFields.Units3 == EOhmUnits.Undefined)))
                    {
                        bRetFlag = true;
                        break;
                    }
                }
            }

            if (bRetFlag)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// MWRT not supported to run with single phase units.
        /// </summary>
        private bool IsSinglePhase(ref String sMsg)
        {
            bool bRet = false;
            sMsg = String.Empty;

            if (((TransformerNameplate)m_oModel.Nameplate).Configuration == EConfiguration.SINGLE)
            {
                sMsg = LocalizedStrings.SR.TestWindingResistance_SinglePhase;
                bRet = true;
            }

            return bRet;
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            GridRangeStyle gridRangeStyle1 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle2 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle3 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle4 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle5 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle6 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle7 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle8 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle9 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle10 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle11 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle12 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle13 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle14 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle15 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle16 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle17 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle18 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle19 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle20 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle21 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle22 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle23 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle24 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle25 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle26 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle27 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle28 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle29 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle30 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle31 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle32 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle33 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle34 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle35 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle36 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle37 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle38 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle39 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle40 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle41 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle42 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle43 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle44 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle45 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle46 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle47 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle48 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle49 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle50 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle51 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle52 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle53 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle54 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle55 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle56 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle57 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle58 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle59 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle60 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle61 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle62 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle63 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle64 = new GridRangeStyle();
            this.gridWindings = new BoundGrid();
            this.gridTests = new BoundGrid();
            ((ISupportInitialize)(this.gridWindings)).BeginInit();
            ((ISupportInitialize)(this.gridTests)).BeginInit();
            this.SuspendLayout();
            // 
            // gridWindings
            // 
            this.gridWindings.ActivateCurrentCellBehavior = ((GridCellActivateAction)((GridCellActivateAction.ClickOnCell | GridCellActivateAction.PositionCaret)));
            this.gridWindings.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.PreventCurrentCellChange;
            this.gridWindings.ColCount = 7;
            this.gridWindings.ColWidthEntries.AddRange(new GridColWidth[] {
            new GridColWidth(0, 35),
            new GridColWidth(1, 121),
            new GridColWidth(2, 96),
            new GridColWidth(3, 115),
            new GridColWidth(4, 102),
            new GridColWidth(5, 109),
            new GridColWidth(6, 143),
            new GridColWidth(7, 101)});
            this.gridWindings.CoveredRanges.AddRange(new GridRangeInfo[] {
            GridRangeInfo.Cells(1, 1, 1, 7)});
            this.gridWindings.DefaultColWidth = 100;
            this.gridWindings.DefaultRowHeight = 23;
            this.gridWindings.ForceGridToExactSize = false;
            this.gridWindings.ForceVerticalFitToParent = false;
            this.gridWindings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridWindings.HighlightFrozenLine = false;
            this.gridWindings.HMargin = 10;
            this.gridWindings.HorizontalThumbTrack = true;
            this.gridWindings.HScrollBehavior = GridScrollbarMode.Disabled;
            this.gridWindings.HScrollPixel = true;
            this.gridWindings.Location = new System.Drawing.Point(31, 35);
            this.gridWindings.MaxRows = -1;
            this.gridWindings.Name = "gridWindings";
            this.gridWindings.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gridWindings.Properties.MarkColHeader = false;
            this.gridWindings.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = GridRangeInfo.Cell(1, 1);
            gridRangeStyle1.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle1.StyleInfo.Text = "$Windings";
            gridRangeStyle2.Range = GridRangeInfo.Cell(2, 1);
            gridRangeStyle2.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle2.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle2.StyleInfo.Text = "$Manufacturer";
            gridRangeStyle3.Range = GridRangeInfo.Cell(2, 2);
            gridRangeStyle3.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle3.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle3.StyleInfo.Text = "$Serial Number";
            gridRangeStyle4.Range = GridRangeInfo.Cell(2, 3);
            gridRangeStyle4.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle4.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle4.StyleInfo.Text = "$Configuration";
            gridRangeStyle5.Range = GridRangeInfo.Cell(2, 4);
            gridRangeStyle5.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle5.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle5.StyleInfo.Text = "$Winding Temperature";
            gridRangeStyle6.Range = GridRangeInfo.Cell(2, 5);
            gridRangeStyle6.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle6.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle6.StyleInfo.Text = "$Temperature Rise";
            gridRangeStyle7.Range = GridRangeInfo.Cell(2, 6);
            gridRangeStyle7.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle7.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle7.StyleInfo.Text = "$Factory Resistance (Ohms)";
            gridRangeStyle8.Range = GridRangeInfo.Cell(2, 7);
            gridRangeStyle8.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle8.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle8.StyleInfo.Text = "$Factory Temperature";
            gridRangeStyle9.Range = GridRangeInfo.Cell(3, 3);
            gridRangeStyle9.StyleInfo.CellType = "TextBox";
            this.gridWindings.RangeStyles.AddRange(new GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4,
            gridRangeStyle5,
            gridRangeStyle6,
            gridRangeStyle7,
            gridRangeStyle8,
            gridRangeStyle9});
            this.gridWindings.ResizeColsBehavior = ((GridResizeCellsBehavior)(((GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.OutlineHeaders) | GridResizeCellsBehavior.InsideGrid)));
            this.gridWindings.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridWindings.RowCount = 3;
            this.gridWindings.RowHeightEntries.AddRange(new GridRowHeight[] {
            new GridRowHeight(0, 21),
            new GridRowHeight(2, 39)});
            this.gridWindings.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.gridWindings.Size = new System.Drawing.Size(824, 102);
            this.gridWindings.SizingParent = this;
            this.gridWindings.SmartSizeBox = false;
            this.gridWindings.TabIndex = 0;
            this.gridWindings.ThemesEnabled = true;
            this.gridWindings.UseNewLayoutApproach = false;
            this.gridWindings.UseRightToLeftCompatibleTextBox = true;
            this.gridWindings.VerticalThumbTrack = true;
            this.gridWindings.VMargin = 10;
            this.gridWindings.VScrollBehavior = GridScrollbarMode.Disabled;
            this.gridWindings.VScrollPixel = true;
            this.gridWindings.WatermarkString = null;
            this.gridWindings.WrapByColumns = false;
            // 
            // gridTests
            // 
            this.gridTests.ActivateCurrentCellBehavior = ((GridCellActivateAction)((GridCellActivateAction.ClickOnCell | GridCellActivateAction.PositionCaret)));
            this.gridTests.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.PreventCurrentCellChange;
            this.gridTests.ColCount = 33;
            this.gridTests.ColWidthEntries.AddRange(new GridColWidth[] {
            new GridColWidth(0, 35),
            new GridColWidth(1, 25),
            new GridColWidth(2, 55),
            new GridColWidth(3, 53),
            new GridColWidth(4, 55),
            new GridColWidth(5, 53),
            new GridColWidth(6, 53),
            new GridColWidth(7, 53),
            new GridColWidth(8, 51),
            new GridColWidth(9, 5),
            new GridColWidth(10, 72),
            new GridColWidth(11, 98),
            new GridColWidth(12, 75),
            new GridColWidth(13, 56),
            new GridColWidth(14, 77),
            new GridColWidth(15, 67),
            new GridColWidth(16, 5),
            new GridColWidth(17, 72),
            new GridColWidth(18, 98),
            new GridColWidth(19, 75),
            new GridColWidth(20, 56),
            new GridColWidth(21, 77),
            new GridColWidth(22, 67),
            new GridColWidth(23, 5),
            new GridColWidth(24, 72),
            new GridColWidth(25, 98),
            new GridColWidth(26, 75),
            new GridColWidth(27, 56),
            new GridColWidth(28, 77),
            new GridColWidth(29, 67),
            new GridColWidth(30, 5),
            new GridColWidth(31, 57),
            new GridColWidth(32, 20),
            new GridColWidth(33, 22)});
            this.gridTests.CoveredRanges.AddRange(new GridRangeInfo[] {
            GridRangeInfo.Cells(3, 7, 4, 7),
            GridRangeInfo.Cells(3, 10, 4, 10),
            GridRangeInfo.Cells(3, 11, 4, 11),
            GridRangeInfo.Cells(3, 12, 4, 12),
            GridRangeInfo.Cells(3, 13, 4, 13),
            GridRangeInfo.Cells(3, 14, 4, 14),
            GridRangeInfo.Cells(3, 8, 4, 8),
            GridRangeInfo.Cells(3, 17, 4, 17),
            GridRangeInfo.Cells(3, 18, 4, 18),
            GridRangeInfo.Cells(3, 19, 4, 19),
            GridRangeInfo.Cells(3, 20, 4, 20),
            GridRangeInfo.Cells(3, 21, 4, 21),
            GridRangeInfo.Cells(2, 31, 4, 32),
            GridRangeInfo.Cells(3, 3, 4, 3),
            GridRangeInfo.Cells(3, 2, 4, 2),
            GridRangeInfo.Cells(3, 15, 4, 15),
            GridRangeInfo.Cells(3, 22, 4, 22),
            GridRangeInfo.Cells(2, 10, 2, 15),
            GridRangeInfo.Cells(2, 17, 2, 22),
            GridRangeInfo.Cells(2, 24, 2, 29),
            GridRangeInfo.Cells(3, 24, 4, 24),
            GridRangeInfo.Cells(3, 25, 4, 25),
            GridRangeInfo.Cells(3, 26, 4, 26),
            GridRangeInfo.Cells(3, 27, 4, 27),
            GridRangeInfo.Cells(3, 28, 4, 28),
            GridRangeInfo.Cells(3, 29, 4, 29),
            GridRangeInfo.Cells(1, 2, 1, 32),
            GridRangeInfo.Cells(3, 4, 4, 4),
            GridRangeInfo.Cells(3, 5, 4, 5),
            GridRangeInfo.Cells(3, 6, 4, 6),
            GridRangeInfo.Cells(2, 2, 2, 8)});
            this.gridTests.DefaultColWidth = 100;
            this.gridTests.DefaultRowHeight = 23;
            this.gridTests.ForceGridToExactSize = false;
            this.gridTests.ForceVerticalFitToParent = false;
            this.gridTests.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridTests.HighlightFrozenLine = false;
            this.gridTests.HMargin = 10;
            this.gridTests.HorizontalThumbTrack = true;
            this.gridTests.HScrollBehavior = GridScrollbarMode.Disabled;
            this.gridTests.HScrollPixel = true;
            this.gridTests.Location = new System.Drawing.Point(31, 174);
            this.gridTests.MaxRows = -1;
            this.gridTests.Name = "gridTests";
            this.gridTests.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gridTests.Properties.MarkColHeader = false;
            this.gridTests.Properties.MarkRowHeader = false;
            gridRangeStyle10.Range = GridRangeInfo.Col(1);
            gridRangeStyle10.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle11.Range = GridRangeInfo.Col(9);
            gridRangeStyle11.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle12.Range = GridRangeInfo.Col(16);
            gridRangeStyle12.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle13.Range = GridRangeInfo.Col(23);
            gridRangeStyle13.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle14.Range = GridRangeInfo.Col(30);
            gridRangeStyle14.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle15.Range = GridRangeInfo.Col(33);
            gridRangeStyle15.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle16.Range = GridRangeInfo.Cell(1, 2);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle16.StyleInfo.Text = "$Test Data";
            gridRangeStyle17.Range = GridRangeInfo.Cell(1, 3);
            gridRangeStyle17.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle17.StyleInfo.Text = "";
            gridRangeStyle18.Range = GridRangeInfo.Cell(2, 2);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle18.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle18.StyleInfo.Text = "$Tap Location";
            gridRangeStyle19.Range = GridRangeInfo.Cell(2, 3);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle19.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle19.StyleInfo.Text = "";
            gridRangeStyle20.Range = GridRangeInfo.Cells(2, 4, 2, 6);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle21.Range = GridRangeInfo.Cell(2, 7);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle21.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle22.Range = GridRangeInfo.Cell(2, 8);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle23.Range = GridRangeInfo.Cell(2, 10);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle23.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle23.StyleInfo.Text = "$High Voltage";
            gridRangeStyle24.Range = GridRangeInfo.Cell(2, 11);
            gridRangeStyle24.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle25.Range = GridRangeInfo.Cell(2, 17);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle25.StyleInfo.Text = "$Low Voltage";
            gridRangeStyle26.Range = GridRangeInfo.Cell(2, 24);
            gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle26.StyleInfo.Text = "$Tertiary Voltage";
            gridRangeStyle27.Range = GridRangeInfo.Cell(2, 31);
            gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle27.StyleInfo.Text = "$Notes";
            gridRangeStyle28.Range = GridRangeInfo.Cell(3, 2);
            gridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle28.StyleInfo.Text = "$Label1";
            gridRangeStyle29.Range = GridRangeInfo.Cell(3, 3);
            gridRangeStyle29.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle29.StyleInfo.Text = "${TC} (HV)";
            gridRangeStyle30.Range = GridRangeInfo.Cell(3, 4);
            gridRangeStyle30.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle30.StyleInfo.Text = "$Label2";
            gridRangeStyle31.Range = GridRangeInfo.Cell(3, 5);
            gridRangeStyle31.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle31.StyleInfo.Text = "${TC} (LV)";
            gridRangeStyle32.Range = GridRangeInfo.Cell(3, 6);
            gridRangeStyle32.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle32.StyleInfo.Text = "$Label3";
            gridRangeStyle33.Range = GridRangeInfo.Cell(3, 7);
            gridRangeStyle33.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle33.StyleInfo.Text = "${TC} (TV)";
            gridRangeStyle34.Range = GridRangeInfo.Cell(3, 8);
            gridRangeStyle34.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle34.StyleInfo.Text = "$Phase";
            gridRangeStyle35.Range = GridRangeInfo.Cell(3, 10);
            gridRangeStyle35.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle35.StyleInfo.Text = "$Resistance";
            gridRangeStyle36.Range = GridRangeInfo.Cell(3, 11);
            gridRangeStyle36.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle36.StyleInfo.Text = "$Units";
            gridRangeStyle37.Range = GridRangeInfo.Cell(3, 12);
            gridRangeStyle37.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle37.StyleInfo.Text = "$Corr. Factor";
            gridRangeStyle38.Range = GridRangeInfo.Cell(3, 13);
            gridRangeStyle38.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle38.StyleInfo.Text = "$Calculated Resistance";
            gridRangeStyle39.Range = GridRangeInfo.Cell(3, 14);
            gridRangeStyle39.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle39.StyleInfo.Text = "$Corrected Resistance";
            gridRangeStyle40.Range = GridRangeInfo.Cell(3, 15);
            gridRangeStyle40.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle40.StyleInfo.Text = "% Deviation";
            gridRangeStyle41.Range = GridRangeInfo.Cell(3, 17);
            gridRangeStyle41.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle41.StyleInfo.Text = "$Resistance";
            gridRangeStyle42.Range = GridRangeInfo.Cell(3, 18);
            gridRangeStyle42.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle42.StyleInfo.Text = "$Units";
            gridRangeStyle43.Range = GridRangeInfo.Cell(3, 19);
            gridRangeStyle43.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle43.StyleInfo.Text = "$Corr. Factor";
            gridRangeStyle44.Range = GridRangeInfo.Cell(3, 20);
            gridRangeStyle44.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle44.StyleInfo.Text = "$Calaculated Resistance";
            gridRangeStyle45.Range = GridRangeInfo.Cell(3, 21);
            gridRangeStyle45.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle45.StyleInfo.Text = "$Corrected Resistance";
            gridRangeStyle46.Range = GridRangeInfo.Cell(3, 22);
            gridRangeStyle46.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle46.StyleInfo.Text = "%Deviation";
            gridRangeStyle47.Range = GridRangeInfo.Cell(3, 24);
            gridRangeStyle47.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle47.StyleInfo.Text = "$Resistance";
            gridRangeStyle48.Range = GridRangeInfo.Cell(3, 25);
            gridRangeStyle48.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle48.StyleInfo.Text = "$Units";
            gridRangeStyle49.Range = GridRangeInfo.Cell(3, 26);
            gridRangeStyle49.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle49.StyleInfo.Text = "$Corr. Factor";
            gridRangeStyle50.Range = GridRangeInfo.Cell(3, 27);
            gridRangeStyle50.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle50.StyleInfo.Text = "$Calculated Resistance";
            gridRangeStyle51.Range = GridRangeInfo.Cell(3, 28);
            gridRangeStyle51.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle51.StyleInfo.Text = "$Corrected Resistance";
            gridRangeStyle52.Range = GridRangeInfo.Cell(3, 29);
            gridRangeStyle52.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle52.StyleInfo.Text = "$% Deviation";
            gridRangeStyle53.Range = GridRangeInfo.Cell(5, 3);
            gridRangeStyle53.StyleInfo.CellType = "ComboBox";
            gridRangeStyle54.Range = GridRangeInfo.Cell(5, 5);
            gridRangeStyle54.StyleInfo.CellType = "ComboBox";
            gridRangeStyle55.Range = GridRangeInfo.Cell(5, 7);
            gridRangeStyle55.StyleInfo.CellType = "ComboBox";
            gridRangeStyle56.Range = GridRangeInfo.Cell(5, 11);
            gridRangeStyle56.StyleInfo.BaseStyle = "";
            gridRangeStyle56.StyleInfo.Text = "";
            gridRangeStyle57.Range = GridRangeInfo.Cells(5, 13, 7, 14);
            gridRangeStyle57.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle58.Range = GridRangeInfo.Cells(5, 20, 7, 21);
            gridRangeStyle58.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle59.Range = GridRangeInfo.Cells(5, 32, 11, 32);
            gridRangeStyle59.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle60.Range = GridRangeInfo.Cells(6, 2, 7, 7);
            gridRangeStyle60.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle61.Range = GridRangeInfo.Row(8);
            gridRangeStyle61.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle62.Range = GridRangeInfo.Cells(9, 13, 11, 14);
            gridRangeStyle62.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle63.Range = GridRangeInfo.Cells(9, 20, 11, 21);
            gridRangeStyle63.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle64.Range = GridRangeInfo.Cells(10, 2, 11, 7);
            gridRangeStyle64.StyleInfo.BaseStyle = "Invisible";
            this.gridTests.RangeStyles.AddRange(new GridRangeStyle[] {
            gridRangeStyle10,
            gridRangeStyle11,
            gridRangeStyle12,
            gridRangeStyle13,
            gridRangeStyle14,
            gridRangeStyle15,
            gridRangeStyle16,
            gridRangeStyle17,
            gridRangeStyle18,
            gridRangeStyle19,
            gridRangeStyle20,
            gridRangeStyle21,
            gridRangeStyle22,
            gridRangeStyle23,
            gridRangeStyle24,
            gridRangeStyle25,
            gridRangeStyle26,
            gridRangeStyle27,
            gridRangeStyle28,
            gridRangeStyle29,
            gridRangeStyle30,
            gridRangeStyle31,
            gridRangeStyle32,
            gridRangeStyle33,
            gridRangeStyle34,
            gridRangeStyle35,
            gridRangeStyle36,
            gridRangeStyle37,
            gridRangeStyle38,
            gridRangeStyle39,
            gridRangeStyle40,
            gridRangeStyle41,
            gridRangeStyle42,
            gridRangeStyle43,
            gridRangeStyle44,
            gridRangeStyle45,
            gridRangeStyle46,
            gridRangeStyle47,
            gridRangeStyle48,
            gridRangeStyle49,
            gridRangeStyle50,
            gridRangeStyle51,
            gridRangeStyle52,
            gridRangeStyle53,
            gridRangeStyle54,
            gridRangeStyle55,
            gridRangeStyle56,
            gridRangeStyle57,
            gridRangeStyle58,
            gridRangeStyle59,
            gridRangeStyle60,
            gridRangeStyle61,
            gridRangeStyle62,
            gridRangeStyle63,
            gridRangeStyle64});
            this.gridTests.ResizeColsBehavior = ((GridResizeCellsBehavior)(((GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.OutlineHeaders) | GridResizeCellsBehavior.InsideGrid)));
            this.gridTests.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridTests.RowCount = 11;
            this.gridTests.RowHeightEntries.AddRange(new GridRowHeight[] {
            new GridRowHeight(0, 21),
            new GridRowHeight(8, 5)});
            this.gridTests.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.gridTests.Size = new System.Drawing.Size(1737, 268);
            this.gridTests.SizingParent = this;
            this.gridTests.SmartSizeBox = false;
            this.gridTests.TabIndex = 1;
            this.gridTests.ThemesEnabled = true;
            this.gridTests.UseNewLayoutApproach = false;
            this.gridTests.UseRightToLeftCompatibleTextBox = true;
            this.gridTests.VerticalThumbTrack = true;
            this.gridTests.VMargin = 10;
            this.gridTests.VScrollBehavior = GridScrollbarMode.Disabled;
            this.gridTests.VScrollPixel = true;
            this.gridTests.WatermarkString = null;
            this.gridTests.WrapByColumns = false;
            // 
            // ManualWindingResistancePanel
            // 
            this.Controls.Add(this.gridTests);
            this.Controls.Add(this.gridWindings);
            this.Name = "ManualWindingResistancePanel";
            this.Size = new System.Drawing.Size(1848, 598);
            this.Controls.SetChildIndex(this.gridWindings, 0);
            this.Controls.SetChildIndex(this.gridTests, 0);
            ((ISupportInitialize)(this.gridWindings)).EndInit();
            ((ISupportInitialize)(this.gridTests)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
