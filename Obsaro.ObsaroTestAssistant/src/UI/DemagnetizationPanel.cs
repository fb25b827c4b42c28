/*
 * Edits and runs demagnetization tests. A grid lists the test sets of the current apparatus, and
 * three phase controls in its header pick the bushing connections and the energize and measure
 * leads for each phase. Combo box handlers copy each change straight into the model's connections,
 * and ResyncToModel rebuilds the lead lists, selections and grid rows from the model. A run checks
 * the selected rows and phases, the leads and the nameplate rated kV. It then builds a circuit
 * description for each phase by composing enum member names from the leads, and hands them with
 * the selected row offsets to a test plan's sequencer.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.util;
using Obsaro.ObsaroTestAssistant.UI.Controls;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Obsaro.Util;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.DtaCommon;
using SR = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Each test set takes m_iRowsPerGroup grid rows starting at RFIRSTDATA, and only the second
    /// row of a group holds editable data. The run and validation code works on row offsets from
    /// RFIRSTDATA. The panel passes itself as the listener to its grid bindings and to the add and
    /// delete buttons, so the ADD and DROP actions arrive in CellChanged.
    /// </summary>
    public class DemagnetizationPanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {
        /// <summary>
        /// Static, so the last HV winding designator seen is shared by every instance of this panel
        /// for the life of the process. FillTestModeDropLists compares against it to decide whether
        /// the saved lead choices must be reset. It starts empty, and an empty designator never
        /// gets past that method's early return, so the first real designator seen always causes a
        /// reset.
        /// </summary>
        private  static string m_sConfig = string.Empty;

        /// <summary>
        /// Item type stored in the energize and measure combo boxes. The selection handlers read
        /// the lead back from Description, and FillTestModeDropList sets DisplayText to the lead's
        /// enum name.
        /// </summary>
        private class PhaseCircuit
        {
            /// <summary>
            /// The lead this item stands for; it is the value that ends up in the model's
            /// EnergizeLead or MeasureLead fields.
            /// </summary>
            public EDemagLeads Description { get; set; }
            public string DisplayText { get; set; }
        }

        #region public constructors        

        /// <summary>
        /// Order matters: InitializeComponent creates grid1, and InitializeGrid, the literal setup
        /// and InitializePhaseControls all write into that grid. The phase controls must exist
        /// before ResyncToModel or ResyncGridToModel touch them.
        /// </summary>
        public DemagnetizationPanel()
        {
            InitializeComponent();

            InitializeGrid();
            InitializeGridLiterals();

            InitializeButtonLiterals();

            InitializePhaseControls();

            // A change of selected row re-evaluates whether Run is available.
            this.grid1.SelectedRowChanged += grid1_SelectedRowChanged;
            this.grid1.SelectionChanging += grid_SelectionChanging;

            //Panel is contained by a parent, we want this to always fill 100% of that space.
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Casts the sender to BoundGrid, so it only suits grid events such as grid1's
        /// SelectedRowChanged.
        /// </summary>
        private void grid1_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e)
        {
            SetRunButtonEnabled((BoundGrid)sender);
        }
        #endregion //public constructors

        /// <summary>Open up the UI to essentially start the test.</summary>
        public override void F2RunTest()
        {
            // Passes the display-row to grid-row map and the last display number that
            // ResyncGridToModel fills in. The map stays null until a resync finds at least one
            // test set, and it keeps its previous contents when a later resync finds an empty
            // list.
            DemagRunTest oRunTest = new DemagRunTest(grid1,
                                                     ERowSelectionMode.Single,
                                                     m_ixSelectableDisplayRowToGridRowMapping,
                                                     m_ixLastDisplayRowNumber);
            // The result is read before disposal, because a form shown with ShowDialog is not
            // disposed when it closes.
            DialogResult eResult = oRunTest.ShowDialog();
            oRunTest.Dispose();

            // An OK from the dialog takes the same path as the Run button. The null sender and
            // args are harmless because RunButton_Clicked does not read them.
            if (eResult == DialogResult.OK)
                RunButton_Clicked(null, null);
        }

        public override string GetRunMenuText()
        {
            // The same text is used for the hint button in OnLoad, so the menu and the button read
            // alike.
            return SR.TestPlanDemag_PerformDemagBtn;
        }

        #region protected/special methods
        /// <summary>
        /// The required instrument does not depend on the apparatus or the selection.
        /// </summary>
        public override ERequiredInstrument RequiredInstrument
        {
            get { return ERequiredInstrument.M7100_AutoRamp_Only; }
        }

        /// <summary>
        /// The base load runs first. The table banners are then expanded, Run availability is set
        /// from the current selection, and the Run hint button is labelled.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            ExpandTableBanners(grid1);
            SetRunButtonEnabled(this.grid1);
            SetHintButtonText(EButtonHint.Run, SR.TestPlanDemag_PerformDemagBtn);
        }

        /// <summary>
        /// Each layout pass lays out the single grid again after the base class has positioned the
        /// panel.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            DoNewLayoutOneGrid(grid1);
        }

        /// <summary>
        /// Assigned as the radial controller's click callback in InitializePhaseControls, so it
        /// runs when a phase checkbox is clicked.
        /// </summary>
        private void PhaseSelectChanged(object sender, EventArgs e)
        {
            HighlightSelectedPhaseColumns();
        }

        /// <summary>
        /// One wrapper per connection combo box. Each passes its phase (1–3) and connection slot
        /// (1–2) to ConnectionSelectionChanged.
        /// </summary>
        private void Conn11SelectionChanged(object sender, EventArgs e)
        {
            ConnectionSelectionChanged(sender, e, 1, 1);
        }

        private void Conn12SelectionChanged(object sender, EventArgs e)
        {
            ConnectionSelectionChanged(sender, e, 1, 2);
        }

        private void Conn21SelectionChanged(object sender, EventArgs e)
        {
            ConnectionSelectionChanged(sender, e, 2, 1);
        }

        private void Conn22SelectionChanged(object sender, EventArgs e)
        {
            ConnectionSelectionChanged(sender, e, 2, 2);
        }

        private void Conn31SelectionChanged(object sender, EventArgs e)
        {
            ConnectionSelectionChanged(sender, e, 3, 1);
        }

        private void Conn32SelectionChanged(object sender, EventArgs e)
        {
            ConnectionSelectionChanged(sender, e, 3, 2);
        }

        /// <summary>
        /// Maps a phase and slot onto one of six model fields, numbered 2*phase-2+slot; for
        /// example, phase 2 slot 2 writes Connection4. The combos hold bushing strings from
        /// GetBushingDesignations, so SelectedItem is cast to string, and a null selection stores
        /// null. A phase outside 1–3 changes nothing.
        /// </summary>
        private void ConnectionSelectionChanged(object sender, EventArgs e, int iPhase, int iConnection)
        {
            switch (iPhase)
            {
                case 1:
                {
                    if (iConnection == 1)
                        m_oDemagTests.Connections.Connection1 = (string)m_oPhase1Control.ComboBoxConn1.SelectedItem;
                    else
                        m_oDemagTests.Connections.Connection2 = (string)m_oPhase1Control.ComboBoxConn2.SelectedItem;
                }
                break;
                case 2:
                {
                    if (iConnection == 1)
                        m_oDemagTests.Connections.Connection3 = (string)m_oPhase2Control.ComboBoxConn1.SelectedItem;
                    else
                        m_oDemagTests.Connections.Connection4 = (string)m_oPhase2Control.ComboBoxConn2.SelectedItem;
                }
                break;
                case 3:
                {
                    if (iConnection == 1)
                        m_oDemagTests.Connections.Connection5 = (string)m_oPhase3Control.ComboBoxConn1.SelectedItem;
                    else
                        m_oDemagTests.Connections.Connection6 = (string)m_oPhase3Control.ComboBoxConn2.SelectedItem;
                }
                break;
            }
        }

        /// <summary>
        /// The energize and measure handlers store the lead behind the selected PhaseCircuit in the
        /// matching field, numbered 1–3 for the phase A, B and C controls. Setting SelectedItem
        /// from code, as SetTestModeSelection does, also lands here.
        /// </summary>
        private void Energize1SelectionChanged(object sender, EventArgs e)
        {
            m_oDemagTests.Connections.EnergizeLead1 = ((PhaseCircuit)this.m_oPhase1Control.ComboEnergize.SelectedItem).Description;
        }

        private void Energize2SelectionChanged(object sender, EventArgs e)
        {
            m_oDemagTests.Connections.EnergizeLead2 = ((PhaseCircuit)this.m_oPhase2Control.ComboEnergize.SelectedItem).Description;
        }
        private void Energize3SelectionChanged(object sender, EventArgs e)
        {
            m_oDemagTests.Connections.EnergizeLead3 = ((PhaseCircuit)this.m_oPhase3Control.ComboEnergize.SelectedItem).Description;
        }

        private void Measure1SelectionChanged(object sender, EventArgs e)
        {
            m_oDemagTests.Connections.MeasureLead1 = ((PhaseCircuit)this.m_oPhase1Control.ComboMeasure.SelectedItem).Description;
        }

        private void Measure2SelectionChanged(object sender, EventArgs e)
        {
            m_oDemagTests.Connections.MeasureLead2 = ((PhaseCircuit)this.m_oPhase2Control.ComboMeasure.SelectedItem).Description;
        }

        private void Measure3SelectionChanged(object sender, EventArgs e)
        {
            m_oDemagTests.Connections.MeasureLead3 = ((PhaseCircuit)this.m_oPhase3Control.ComboMeasure.SelectedItem).Description;
        }

        /// <summary>
        /// Handler for when the Run (F2/Spacebar) key is pressed. We need to set up the call to
        /// the tester and perform the test.
        /// </summary>
        protected override void RunButton_Clicked(object sender, EventArgs e)
        {
            // A false result from TestOldSession ends the run before any of the checks below.
            if (TestOldSession() == false)
                return;

            // With no selected row there is nothing to run, so Run availability is refreshed to
            // match the empty selection.
            if (this.grid1.SelectedRows.Count == 0)
            {              
                MessageBox.Show(Form.ActiveForm, SR.F2Dialog_GimmeData, CysaRo.LocalizedStrings.SR.Information,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);

                SetRunButtonEnabled(grid1);
                return;
            }

            // Phases come from the checked phase controls, and phases B and C count only on a
            // three-phase model (see GetSelectedPhases).
            EPhaseDesignations[] aeSelectedPhases = GetSelectedPhases();
            if (aeSelectedPhases.Length == 0)
            {
                MessageBox.Show(SR.TestPlanDR_SelectTestPhases, CysaRo.LocalizedStrings.SR.Warning,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);                
                return;
            }

            // bNameplatedKV becomes false in two cases: the nameplate gives no HV winding
            // designator, or HaveNameplateRatedKV finds no positive rated kV. In both cases the
            // user is sent to the nameplate screen below instead of running the test.
            bool bNameplatedKV = true;
            ECircuitDescription[] aeECircuitDescription;
            ECircuitDescription[] aeEWRCircuitDescription;
            // An empty designator comes from an apparatus type that DetermineHVWindingType does
            // not handle, or from an empty winding designator. The lead checks are then skipped
            // and only the error is shown.
            if (DetermineHVWindingType().Length == 0)
            {
                MessageBox.Show(SR.TestPlanDemag_NameplateConfigurationNotSet, CysaRo.LocalizedStrings.SR.Error, 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                bNameplatedKV = false;
            }
            else
            {
                // ValidTestLeads shows its own message naming the phases with missing or identical
                // leads.
                if (this.ValidTestLeads(aeSelectedPhases) == false)
                    return;

                //Validate that both test leads for the selected phases aren't the same.  In a ++ or -- polarity connection
                //this could cause a short circuit.
                aeECircuitDescription = new ECircuitDescription[3];
                aeEWRCircuitDescription = new ECircuitDescription[3];
                string sDuplicates = string.Empty;
                // Only the winding resistance circuits are compared for duplicates. Both arrays
                // are built again after the row checks, so the demag circuits built here are not
                // used further.
                GetCircuitsFromLeads(aeECircuitDescription, aeEWRCircuitDescription);

                // Two selected phases whose leads produce the same circuit name are both listed in
                // sDuplicates by their session designations; for example, phases A and C given
                // identical energize and measure leads.
                if (DuplicateTestLeads(aeSelectedPhases, aeEWRCircuitDescription, ref sDuplicates))
                {
                    MessageBox.Show(
                        string.Format("{0}\r\n\r\n{1}\r\n\r\n{2}",
                        SR.IEX_YouveSelectedTheSameTestLeads,
                        sDuplicates,
                        SR.IEX_DeselectTheDuplicatePhasesOrChangeTestLeads), CysaRo.LocalizedStrings.SR.Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }                               
            
                // Reached only when the designator and the leads pass. HaveNameplateRatedKV shows
                // its own error when the rating is missing.
                bNameplatedKV = HaveNameplateRatedKV();
            }

            if (bNameplatedKV == false)   // If we don't have the rated kV on the nameplate..
            {
                // subTab stays null for apparatus types not listed in the switch, and that null is
                // passed to the tab lookup.
                Enum subTab = null;
                switch (m_oModel.ApparatusType)
                {
                    case EApparatus.TwoWindingTransformer:
                    case EApparatus.ThreeWindingTransformer_WindingsHVLVTV:
                    case EApparatus.ThreeWindingTransformer_WindingsHVLVTert:
                    case EApparatus.AutotransformerWithoutTertiary:
                    case EApparatus.VoltageRegulator:
                    case EApparatus.Reactor:
                        {
                            subTab = EDtaApparatusTabs.Nameplate;
                        }
                        break;
                    case EApparatus.DryTypeTransformer:
                        {
                            subTab = EDtaApparatusTabs.DryTypeTransformerNameplate;
                        }
                        break;
                }

                // The boolean argument and the lookup itself belong to the main form. This panel
                // only chooses the main tab and the sub tab.
                DtaDispatcher.MainForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Nameplate, subTab, true);  // bring up the transformer nameplate screen..
                
                return;                                             // return now so the hint button still handles this test.
            }

            if (!ValidateRows()) //Validate when user has selected to run test.
                return;

            // The returned numbers are offsets from RFIRSTDATA. They are added back to RFIRSTDATA
            // when rows are reselected below, and the code takes them modulo m_iRowsPerGroup to
            // find the row within a group.
            List<int> cGridRowNumbersOfPendingTest = GetSelectedRowsForTest(this.grid1, RFIRSTDATA, CADDBTN);

            aeECircuitDescription = new ECircuitDescription[3];
            aeEWRCircuitDescription = new ECircuitDescription[3];

            // Only the first pending row is classified. The data row of a group has remainder 1:
            // for the third test set, grid row 7+2*4+1 = 16 gives offset 9, and 9 % 4 = 1, so the
            // run goes ahead. Remainders 0, 2 and 3 belong to hidden or separator rows.
            int ixSelectedGridRow = cGridRowNumbersOfPendingTest[0];
            int iCurrentRowGroup = ixSelectedGridRow % m_iRowsPerGroup;

            switch (iCurrentRowGroup)
            {
                case 1:
                    break;
                case 0:
                case 2:
                default:
                    // User pressed F2 on a frozen row. Ignore.
                    return;
            }

            // Fresh arrays are filled from the current lead selections. Entries 1 and 2 are set
            // only on three-phase models.
            GetCircuitsFromLeads(aeECircuitDescription, aeEWRCircuitDescription);

            // The plan targets the high-voltage winding and receives the demag and winding
            // resistance circuits for phases A, B and C, together with the row group size.
            DemagnetizationTestPlan oDemagTest = new DemagnetizationTestPlan(DtaDispatcher.Model,
                                                                             aeECircuitDescription,
                                                                             aeEWRCircuitDescription,
                                                                             EWinding.High,
                                                                             m_iRowsPerGroup);

            // TestSequencer gets the pending row offsets, the selected phases and the 1-based
            // display numbers from GridRowToDisplayRow. The test is marked completed and the
            // selection restored only when it returns true.
            bool bOKToMarkTestCompleted = oDemagTest.TestSequencer(cGridRowNumbersOfPendingTest, aeSelectedPhases, GridRowToDisplayRow());

            if (bOKToMarkTestCompleted)
            {
                // The completion notice goes out before the selection is restored, and Run
                // availability is recomputed last from the restored selection.
                DtaDispatcher.TestCompleted();

                // we need to restore the selected rows/cols..
                for (int ix = 0; ix < cGridRowNumbersOfPendingTest.Count; ix++)  // loop thru the grid row numbers of the tests that were selected to run...
                {
                    grid1.SelectRow(cGridRowNumbersOfPendingTest[ix] + RFIRSTDATA);
                }

                SetRunButtonEnabled(grid1);
            }
        }

        private ECircuitDescription GetExcitingCurrentCircuitFromLeads(EDemagLeads ePhaseEnergizeLead, EDemagLeads ePhaseMeasureLead)
        {
            ECircuitDescription eECircuitDescription = ECircuitDescription.INVALID_CircuitDescription;
            const bool IGNORE_CASE = true;

            string sECircuitDescription = "EV_" + ePhaseEnergizeLead + "__MC_" + ePhaseMeasureLead;
            if (!Enum.TryParse<ECircuitDescription>(sECircuitDescription, IGNORE_CASE, out eECircuitDescription))
                eECircuitDescription = ECircuitDescription.INVALID_CircuitDescription;

            return eECircuitDescription;
        }

        /// <summary>
        /// Builds the demag circuit name
        /// EV_&lt;energize&gt;__MC_&lt;measure&gt;__EG_&lt;measure&gt; and parses it, ignoring
        /// case. When floating is needed, __FLT_&lt;lead&gt; is added for each lead to float. For
        /// example, energize LEAD_X1 and measure LEAD_X2 with floating give
        /// EV_LEAD_X1__MC_LEAD_X2__EG_LEAD_X2__FLT_LEAD_X3.
        /// </summary>
        private ECircuitDescription GetDemagCircuitFromLeads(EDemagLeads ePhaseEnergizeLead, EDemagLeads ePhaseMeasureLead)
        {
            ECircuitDescription eECircuitDescription = ECircuitDescription.INVALID_CircuitDescription;
            const bool IGNORE_CASE = true;

            string sECircuitDescription = "EV_" + ePhaseEnergizeLead + "__MC_" + ePhaseMeasureLead + "__EG_" + ePhaseMeasureLead;

            // IsFloatNeeded queries the instrument configuration each time it is called, so each
            // circuit name made here asks again.
            if (IsFloatNeeded())
            {
                EDemagLeads[] aeDemagLeads = DetermineLeadsToFloat(ePhaseEnergizeLead, ePhaseMeasureLead);
                for (int idx = 0; idx < aeDemagLeads.Length; idx++)
                {
                    if (aeDemagLeads[idx] != EDemagLeads.LEAD_IS_INVALID)
                    {
                        sECircuitDescription = sECircuitDescription + "__FLT_" + aeDemagLeads[idx];
                    }
                }
            }

            // A composed name with no matching ECircuitDescription member gives
            // INVALID_CircuitDescription instead of an exception.
            if (!Enum.TryParse<ECircuitDescription>(sECircuitDescription, IGNORE_CASE, out eECircuitDescription))
                eECircuitDescription = ECircuitDescription.INVALID_CircuitDescription;

            return eECircuitDescription;
        }

        /// <summary>
        /// Same scheme as the demag circuit, but for the winding resistance path:
        /// EDC_&lt;energize&gt;__MDV_&lt;measure&gt;__EG_&lt;measure&gt;, plus the same optional
        /// __FLT_ suffixes. RunButton_Clicked compares these names across phases to detect
        /// duplicate leads.
        /// </summary>
        private ECircuitDescription GetWRCircuitFromLeads(EDemagLeads ePhaseEnergizeLead, EDemagLeads ePhaseMeasureLead)
        {
            ECircuitDescription eECircuitDescription = ECircuitDescription.INVALID_CircuitDescription;
            string sECircuitDescription = "EDC_" + ePhaseEnergizeLead + "__MDV_" + ePhaseMeasureLead + "__EG_" + ePhaseMeasureLead;

            if (IsFloatNeeded())
            {
                EDemagLeads[] aeDemagLeads = DetermineLeadsToFloat(ePhaseEnergizeLead, ePhaseMeasureLead);

                for (int idx = 0; idx < aeDemagLeads.Length; idx++)
                {
                    if (aeDemagLeads[idx] != EDemagLeads.LEAD_IS_INVALID)
                    {
                        sECircuitDescription = sECircuitDescription + "__FLT_" + aeDemagLeads[idx];
                    }
                }
            }

            const bool IGNORE_CASE = true;
            if (!Enum.TryParse<ECircuitDescription>(sECircuitDescription, IGNORE_CASE, out eECircuitDescription))
                eECircuitDescription = ECircuitDescription.INVALID_CircuitDescription;

            return eECircuitDescription;
        }

        /// <summary>
        /// The need to float is taken from the HV winding resistance circuits for the current
        /// instrument configuration. If the first circuit's name contains __FLT, every phase gets
        /// floated leads; an empty list means none are floated.
        /// </summary>
        private bool IsFloatNeeded()
        {
            ECircuitDescription[] aeWRCircuits = M7WindingResistanceTest.GetCircuits(DTAInstrument.InstrumentConfiguration, m_oModel, EWinding.High);
            if (aeWRCircuits.Length > 0)
            {
                if (aeWRCircuits[0].ToString().Contains("__FLT"))
                return true;
            }

            return false;
        }

        /// <summary>
        /// Phase A, B and C math is predetermined which values must be floated to correctly measure the excitation current.
        /// </summary>
        /// <param name="ePhaseEnergizeLead"></param>
        /// <param name="ePhaseMeasureLead"></param>
        /// <returns></returns>
        private EDemagLeads[] DetermineLeadsToFloat(EDemagLeads ePhaseEnergizeLead, EDemagLeads ePhaseMeasureLead)
        {
            // Two slots, pre-filled with LEAD_IS_INVALID so callers can skip unused ones. The
            // energize choices offered by FillTestModeDropLists are X1, X2 or X3, so at most two
            // of the three line leads are left over.
            EDemagLeads[] aeDemagLeads = new EDemagLeads[] { EDemagLeads.LEAD_IS_INVALID, EDemagLeads.LEAD_IS_INVALID };

            EDemagLeads[] aeDemagLeadImpedance = new EDemagLeads[] { EDemagLeads.LEAD_X1, EDemagLeads.LEAD_X2, EDemagLeads.LEAD_X3 };

            int idx = 0;
            // Any line lead that is neither energized nor measured is floated. Energize X1 with
            // measure XO floats X2 and X3; energize X3 with measure X1 floats only X2, and the
            // second slot stays invalid.
            foreach(EDemagLeads eLead in aeDemagLeadImpedance)
            {
                if (eLead != ePhaseEnergizeLead && eLead != ePhaseMeasureLead)
                {
                    aeDemagLeads[idx++] = eLead;
                }
            }

            return aeDemagLeads;
        }

        /// <summary>
        /// Convert the UI phase text to ECircuitDescriptions for the calling units. Needed when calculation Iexcitation A, B and C 
        /// phase need different ECircuitDescriptions based on the test leads attached. Leads that have the same magnitude must
        /// have different circuits. This function looks up the correct circuit based on test leads.
        /// </summary>
        /// <param name="cECircuitDescriptions"></param>
        /// <param name="cEWRCircuitDescriptions"></param>
        private void GetCircuitsFromLeads(ECircuitDescription[] cECircuitDescriptions, ECircuitDescription[] cEWRCircuitDescriptions)
        {            
            // Phase A test leads..
            EDemagLeads ePhaseEnergizeLead = ((PhaseCircuit)this.m_oPhase1Control.ComboEnergize.SelectedItem).Description;
            EDemagLeads ePhaseMeasureLead = ((PhaseCircuit)this.m_oPhase1Control.ComboMeasure.SelectedItem).Description;

            // Each read needs a PhaseCircuit selected in both combos of the phase being read.
            cECircuitDescriptions[0] = GetDemagCircuitFromLeads(ePhaseEnergizeLead, ePhaseMeasureLead);
            cEWRCircuitDescriptions[0] = GetWRCircuitFromLeads(ePhaseEnergizeLead, ePhaseMeasureLead);

            // On single-phase models, entries 1 and 2 keep whatever the caller's arrays already
            // held.
            if (m_oModel.Is3Phase())
            {
                // Phase B test leads
                ePhaseEnergizeLead = ((PhaseCircuit)this.m_oPhase2Control.ComboEnergize.SelectedItem).Description;
                ePhaseMeasureLead = ((PhaseCircuit)this.m_oPhase2Control.ComboMeasure.SelectedItem).Description;

                cECircuitDescriptions[1] = GetDemagCircuitFromLeads(ePhaseEnergizeLead, ePhaseMeasureLead);
                cEWRCircuitDescriptions[1] = GetWRCircuitFromLeads(ePhaseEnergizeLead, ePhaseMeasureLead);

                // Phase C test leads
                ePhaseEnergizeLead = ((PhaseCircuit)this.m_oPhase3Control.ComboEnergize.SelectedItem).Description;
                ePhaseMeasureLead = ((PhaseCircuit)this.m_oPhase3Control.ComboMeasure.SelectedItem).Description;

                cECircuitDescriptions[2] = GetDemagCircuitFromLeads(ePhaseEnergizeLead, ePhaseMeasureLead);
                cEWRCircuitDescriptions[2] = GetWRCircuitFromLeads(ePhaseEnergizeLead, ePhaseMeasureLead);
            }
        }

        /// <summary>
        /// Handler for when the user selects a new transformer
        /// </summary>
        protected override void ResyncToModel()
        {
            // The session and the demag tests are read from the new model. With no model,
            // m_oDemagTests becomes null, and ResyncGridToModel then returns without touching the
            // grid.
            m_oModel = DtaDispatcher.Model;            
            this.m_oDtaSession = (m_oModel == null) ? null : m_oModel.CurrentDtaSession;
            m_oDemagTests      = (m_oModel == null) ? null : m_oModel.CurrentSessionApparatus.DemagTests;

            // The connection lists are emptied before they are refilled, so bushing choices from a
            // previous apparatus do not build up.
            m_oPhase1Control.ClearConnection1();
            m_oPhase1Control.ClearConnection2();

            m_oPhase2Control.ClearConnection1();
            m_oPhase2Control.ClearConnection2();

            m_oPhase3Control.ClearConnection1();
            m_oPhase3Control.ClearConnection2();

            // The collection is copied into one string array that feeds all six connection combos.
            StringCollection cBushingChoices = GetBushingDesignations();
            string[] asBushingChoices = new string[cBushingChoices.Count];
            cBushingChoices.CopyTo(asBushingChoices, 0);

            m_oPhase1Control.AddConnection1Range(asBushingChoices);     // Add the bushings
            m_oPhase1Control.AddConnection2Range(asBushingChoices);     // Do it!

            m_oPhase2Control.AddConnection1Range(asBushingChoices);     // Add the bushings
            m_oPhase2Control.AddConnection2Range(asBushingChoices);     // Do it!

            m_oPhase3Control.AddConnection1Range(asBushingChoices);     // Add the bushings
            m_oPhase3Control.AddConnection2Range(asBushingChoices);     // Do it!

            // The lead lists must be filled before SetTestModeSelection, which picks from their
            // items and does nothing while phase A's energize list is empty.
            FillTestModeDropLists();
            SetTestModeSelection();

            SetRunButtonEnabled(grid1);
            // The grid is rebuilt after the lead selections are made.
            ResyncSingleGridToModel(grid1, true);
            TestRunKb(true);
        }

        /// <summary>
        /// Rebuilds all test-set rows from m_oDemagTests. RowCount is cut back to the header rows
        /// and then grows by m_iRowsPerGroup rows per set. Test set k occupies grid rows 7+4k to
        /// 10+4k: a hidden top row, the data row 8+4k, a hidden row 9+4k and a 5-pixel separator at
        /// 10+4k.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            if (m_oDemagTests == null)
                return;
            // The null check comes before BeginUpdate, so an early return leaves no update open.
            oGrid.BeginUpdate();
            
            // RFIRSTDATA - 1 keeps rows up to the column header row 6 and drops every data row,
            // including the sample rows laid out by InitializeComponent.
            this.grid1.RowCount = RFIRSTDATA - 1;
            m_ixLastDisplayRowNumber = 0;            

            bool bIsSinglePhase = IsSinglePhase();           
            // Columns 11 to 16, the phase B and C blocks, are hidden on single-phase apparatus and
            // shown otherwise.
            for (int i = CPHASE2; i < GUT2; i++)
            {
                this.grid1.HideCols[i] = bIsSinglePhase;
            }           

            if (bIsSinglePhase)
                HighlightSelectedPhaseColumns();

            // Phase labels are refreshed on each resync, followed by the saved connection choices.
            SetPhaseControlLiterals();
            SetConnectionChoices(oGrid);
            // The radial controller is switched between its single-phase and radial modes to match
            // the apparatus.
            if(IsSinglePhase())
            {
                m_oRadialController.AsSinglePhaseControl();
            }
            else
            {
                m_oRadialController.AsRadialControl();
            }
            // Clear out all rows to skip..
            m_cRowsToSkip.Clear();

            // Add the header rows to skip..
            AddHeadersToSkipRows(m_cRowsToSkip);


            // Now init our variables to convert selected displayed rows into selected grid rows..
            int iListCount = m_oDemagTests.DemagTestSetList.Count;
            // The skip list ends up holding header rows 0–6 and, for each test set, its top row,
            // lower hidden row and separator, so the data row is the only row of a group not
            // listed. With an empty list, no group rows are added and the mapping array is left as
            // it was.
            if (iListCount > 0)
            {
                // We want room for one extra DTE per item to allow room for the whole row where the x is placed                       
                m_ixSelectableDisplayRowToGridRowMapping = new int[(iListCount * m_iRowsPerGroup) + 1]; 

                // Inialize it to -1..
                for (int i = 0; i < m_ixSelectableDisplayRowToGridRowMapping.Length; i++)
                    m_ixSelectableDisplayRowToGridRowMapping[i] = -1;

                // The grid updates happen here. It is OK, except so should disable the run button until then..
                DtaLeafPanelBase.ClearRowSelections(oGrid);   // un-select all rows that are currently selected..
                SetRunButtonEnabled(oGrid);

                // now let's do the rest..

                int ixDTAddInDisplayOrder = 0;
                m_ixLastDisplayRowNumber = 0;  // Start test numbering at 1, not 0..
                foreach (DemagTestSet oTestSet in m_oDemagTests.DemagTestSetList)
                {
                    // Each pass adds one group; for the first set, RowCount goes from 6 to 10.
                    this.grid1.RowCount = (this.grid1.RowCount + m_iRowsPerGroup);                    
                    // First grid row of this set: 7 for set 0, 11 for set 1.
                    int ixTestSetInGrid = RFIRSTDATA + ixDTAddInDisplayOrder * m_iRowsPerGroup;

                    // save for future mark break points
                    int ixTestSetFirstGridRowInGrid = ixTestSetInGrid;                                      // The top line of the group
                    int ixTestSetSecondGridRowInGrid = ixTestSetInGrid + (this.m_iRowsPerGroup - 2);      // The last hidden line of the group
                    int ixTestSetThirdGridRowInGrid = ixTestSetSecondGridRowInGrid + 1;                     // The thin separator row

                    // All three non-data rows of the group go on the skip list. Only the top and
                    // lower rows are hidden; the separator stays visible and is styled invisible
                    // and 5 pixels high further down.
                    this.m_cRowsToSkip.Add(ixTestSetFirstGridRowInGrid);
                    this.m_cRowsToSkip.Add(ixTestSetSecondGridRowInGrid);
                    this.m_cRowsToSkip.Add(ixTestSetThirdGridRowInGrid);

                    oGrid.HideRows[ixTestSetFirstGridRowInGrid] = true;
                    oGrid.HideRows[ixTestSetSecondGridRowInGrid] = true;

                    // The add-button column is blanked from the top header row down to this group,
                    // along with both gutters and the delete column for the group's first three
                    // rows. SetDeleteButtons later puts a button on the data row.
                    oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RHDR1, CADDBTN, ixTestSetSecondGridRowInGrid, CADDBTN));
                    oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(ixTestSetFirstGridRowInGrid, GUT1, ixTestSetSecondGridRowInGrid, GUT1));
                    oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(ixTestSetFirstGridRowInGrid, GUT2, ixTestSetSecondGridRowInGrid, GUT2));
                    oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(ixTestSetFirstGridRowInGrid, CDELBTN, ixTestSetSecondGridRowInGrid, CDELBTN));
                    // The number and label columns of the first three rows get the plain data
                    // style.
                    oGrid.SetBaseStyle(EGridBaseStyle.Data, GridRangeInfo.Cells(ixTestSetFirstGridRowInGrid, CNUMB, ixTestSetSecondGridRowInGrid, CLABEL));

                    for (int ixRow = ixTestSetFirstGridRowInGrid; ixRow <= ixTestSetSecondGridRowInGrid; ixRow++)  // cover over empty horizontal area
                    {
                        oGrid.CoveredRanges.Add(GridRangeInfo.Cells(ixRow, CCOMPLETED1, ixRow, CCOMPLETED1 + 2));
                        oGrid.CoveredRanges.Add(GridRangeInfo.Cells(ixRow, CCOMPLETED2, ixRow, CCOMPLETED2 + 2));
                        oGrid.CoveredRanges.Add(GridRangeInfo.Cells(ixRow, CCOMPLETED3, ixRow, CCOMPLETED3 + 2));
                    }

                    oGrid.SetBaseStyle(EGridBaseStyle.DataBordered, GridRangeInfo.Cells(ixTestSetFirstGridRowInGrid, CCOMPLETED1, ixTestSetSecondGridRowInGrid, CCOMPLETED1));    // Set the cell borders..
                    oGrid.SetBaseStyle(EGridBaseStyle.DataBordered, GridRangeInfo.Cells(ixTestSetFirstGridRowInGrid, CCOMPLETED2, ixTestSetSecondGridRowInGrid, CCOMPLETED2));
                    oGrid.SetBaseStyle(EGridBaseStyle.DataBordered, GridRangeInfo.Cells(ixTestSetFirstGridRowInGrid, CCOMPLETED3, ixTestSetSecondGridRowInGrid, CCOMPLETED3));
                    // The data style spans all three phase blocks after each completed column has
                    // been given its bordered style.
                    oGrid.SetBaseStyle(EGridBaseStyle.Data, GridRangeInfo.Cells(ixTestSetFirstGridRowInGrid, CCOMPLETED1, ixTestSetSecondGridRowInGrid, CCOMPLETED3 + 2));
                    
                    oGrid.MakeImageCells(GridRangeInfo.Cells(ixTestSetFirstGridRowInGrid, CCOMPLETED1, ixTestSetSecondGridRowInGrid, CCOMPLETED1), GeneralImagesHelper.IkkaCheckmarkImageList, -1);  // Make the result cell an image cell...
                    oGrid.MakeImageCells(GridRangeInfo.Cells(ixTestSetFirstGridRowInGrid, CCOMPLETED2, ixTestSetSecondGridRowInGrid, CCOMPLETED2), GeneralImagesHelper.IkkaCheckmarkImageList, -1);                    
                    oGrid.MakeImageCells(GridRangeInfo.Cells(ixTestSetFirstGridRowInGrid, CCOMPLETED3, ixTestSetSecondGridRowInGrid, CCOMPLETED3), GeneralImagesHelper.IkkaCheckmarkImageList, -1);

                    // The notes button column of the group keeps the standard style.
                    oGrid.SetBaseStyle(EGridBaseStyle.Standard, GridRangeInfo.Cells(ixTestSetFirstGridRowInGrid, CNOTESBTN, ixTestSetSecondGridRowInGrid, CNOTESBTN));

                    // Here we make an empty row..
                    oGrid.SetRowHeight(ixTestSetThirdGridRowInGrid, ixTestSetThirdGridRowInGrid, 5);
                    oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Row(ixTestSetThirdGridRowInGrid));

                    m_ixSelectableDisplayRowToGridRowMapping[ixDTAddInDisplayOrder + 2] = ixTestSetFirstGridRowInGrid;

                    // Now start setting the rows..
                    ixTestSetInGrid += 1;    // Row within the row group for DTE
                    // The data row sits one below the group's top row: 8 for the first set, 12 for
                    // the second.
                    oGrid.SetCellValue(ixTestSetInGrid, CLABEL, "Demagnetization");
                    // Display numbers start at 1 because the counter is reset to 0 and then
                    // pre-incremented.
                    oGrid.SetCellValue(ixTestSetInGrid, CNUMB, ++m_ixLastDisplayRowNumber);

                    // The AC voltage binding uses a 0.001 scale. ValidateRows multiplies
                    // RequestedACVoltage by 1000 before checking it against the same volt limits
                    // given to SetMinMaxValidation here.
                    oGrid.SetScaledBinding(ixTestSetInGrid, CVOLTSAC, this, null, oTestSet.DemagTest, "RequestedACVoltage", "0", 0.001);
                    oGrid.SetMinMaxValidation(ixTestSetInGrid, CVOLTSAC, SR.TestPlanDemag_Label_AC_V, string.Empty, DTAInstrument.MinimumAC_LV_Volts, DTAInstrument.MaximumAC_LV_Volts);

                    // The DC current and the DC voltage limit use the limits of the winding
                    // resistance test plan. The voltage limit binding carries the same 0.001 scale
                    // as the AC voltage.
                    oGrid.SetDecimalBinding(ixTestSetInGrid, CAMPSDC, this, null, oTestSet.DemagTest, "RequestedDCCurrent", "0");
                    oGrid.SetMinMaxValidation(ixTestSetInGrid, CAMPSDC, SR.TestPlanDemag_Label_DC_I, string.Empty, M7WindingResistanceTestPlan.Minimum_Amps, M7WindingResistanceTestPlan.Maximum_Amps);

                    oGrid.SetScaledBinding(ixTestSetInGrid, CDCVOLTLIMIT, this, null, oTestSet.DemagTest, "DCVoltageLimit", "0", 0.001);
                    oGrid.SetMinMaxValidation(ixTestSetInGrid, CDCVOLTLIMIT, SR.TestPlanLabel_Voltage, SR.TestProgress_VoltageUnits_V, M7WindingResistanceTestPlan.Minimum_DCVoltageLimit, M7WindingResistanceTestPlan.Maximum_DCVoltageLimit);

                    // The completion checkmarks for phases A, B and C come from the test's
                    // per-phase completed flags.
                    SetCheckmark(oGrid, ixTestSetInGrid, CCOMPLETED1, oTestSet.DemagTest.PhaseATestCompleted);
                    SetCheckmark(oGrid, ixTestSetInGrid, CCOMPLETED2, oTestSet.DemagTest.PhaseBTestCompleted);
                    SetCheckmark(oGrid, ixTestSetInGrid, CCOMPLETED3, oTestSet.DemagTest.PhaseCTestCompleted);

                    // The map is indexed by 1-based display number, so once the loop ends entry 1
                    // holds grid row 8, entry 2 grid row 12, and so on.
                    m_ixSelectableDisplayRowToGridRowMapping[m_ixLastDisplayRowNumber] = ixTestSetInGrid;

                    // The delete button's tag is the set's index in display order, and its action
                    // name DROP is what CellChanged switches on.
                    this.SetDeleteButtons(ixTestSetInGrid, ixTestSetInGrid, CDELBTN, grid1,
                                        SR.TestPlan_DeleteTest, "DROP", ixDTAddInDisplayOrder);

                    ixDTAddInDisplayOrder++;
                }
            }

            HighlightSelectedPhaseColumns();

            // Ends the update opened at the top of this method, after every group and the final
            // highlight call.
            oGrid.EndUpdate();
        }

        /// <summary>
        /// A completed phase shows image 1 of the checkmark list, and an image index of -1 clears
        /// it. The size mode and centering are set only when an image is shown.
        /// </summary>
        private void SetCheckmark(BoundGrid oGrid, int ixRow, int ixCol, bool bChecked)
        {
            if (bChecked)
            {
                oGrid[ixRow, ixCol].ImageIndex = 1;
                oGrid[ixRow, ixCol].ImageSizeMode = GridImageSizeMode.Normal;
                oGrid[ixRow, ixCol].HorizontalAlignment = GridHorizontalAlignment.Center;
            }
            else
                oGrid[ixRow, ixCol].ImageIndex = -1;
        }

        /// <summary>
        /// Adds rows 0 to RFIRSTDATA-1, that is 0–6, the whole header area, to the skip list.
        /// </summary>
        private void AddHeadersToSkipRows(List<int> cRowsToSkip)
        {
            for (int i = 0; i < RFIRSTDATA; i++)
            {
                cRowsToSkip.Add(i);
            }
        }

        /// <summary>
        /// Static, so it reads the apparatus from DtaDispatcher.Model, not from m_oModel.
        /// Transformer, reactor and regulator types consult the nameplate's phase count. CCVT,
        /// breaker, rotating machinery and transformer banks are never single-phase here, while
        /// bushing taps and wind generators always are. Any other type gives false.
        /// </summary>
        public static bool IsSinglePhase()
        {
            bool result = false;
            switch (DtaDispatcher.Model.ApparatusType)
            {
                case EApparatus.TwoWindingTransformer:
                case EApparatus.ThreeWindingTransformer_WindingsHVLVTV:
                case EApparatus.ThreeWindingTransformer_WindingsHVLVTert:
                case EApparatus.AutotransformerWithoutTertiary:
                case EApparatus.DryTypeTransformer:
                    {
                        result = ((TransformerNameplate)DtaDispatcher.Model.Nameplate).Phases == ENumPhases.Single;
                    }
                    break;
                case EApparatus.Reactor:
                    {
                        result = ((ReactorNameplate)DtaDispatcher.Model.Nameplate).Phases == ENumPhases.Single;
                    }
                    break;
                case EApparatus.VoltageRegulator:
                    {
                        result = ((VoltageRegulatorNameplate)DtaDispatcher.Model.Nameplate).Phases == ENumPhases.Single;
                    }
                    break;
                case EApparatus.CCVT:
                case EApparatus.Breaker:
                case EApparatus.RotatingMachinery:
                case EApparatus.Transformer_Bank:
                    {
                        result = false;
                    }
                    break;
                case EApparatus.Bushing_Capacitor_Taps:
                case EApparatus.Wind_Generator:
                    {
                        result = true;
                    }
                    break;
            }

            return result;
        }

        /// <summary>
        /// Pushes the saved connections and leads back into the six bushing combos and the three
        /// pairs of lead combos. Invalidate(true) then repaints each phase control together with
        /// its child combos.
        /// </summary>
        private void SetConnectionChoices(BoundGrid oGrid)
        {
            this.m_oPhase1Control.ComboBoxConn1.SelectedItem = m_oDemagTests.Connections.Connection1;
            this.m_oPhase1Control.ComboBoxConn2.SelectedItem = m_oDemagTests.Connections.Connection2;

            this.m_oPhase2Control.ComboBoxConn1.SelectedItem = m_oDemagTests.Connections.Connection3;
            this.m_oPhase2Control.ComboBoxConn2.SelectedItem = m_oDemagTests.Connections.Connection4;

            this.m_oPhase3Control.ComboBoxConn1.SelectedItem = m_oDemagTests.Connections.Connection5;
            this.m_oPhase3Control.ComboBoxConn2.SelectedItem = m_oDemagTests.Connections.Connection6;

            m_oPhase1Control.ComboEnergize.SelectedItem = m_oDemagTests.Connections.EnergizeLead1;
            m_oPhase2Control.ComboEnergize.SelectedItem = m_oDemagTests.Connections.EnergizeLead2;
            m_oPhase3Control.ComboEnergize.SelectedItem = m_oDemagTests.Connections.EnergizeLead3;

            m_oPhase1Control.ComboMeasure.SelectedItem = m_oDemagTests.Connections.MeasureLead1;
            m_oPhase2Control.ComboMeasure.SelectedItem = m_oDemagTests.Connections.MeasureLead2;
            m_oPhase3Control.ComboMeasure.SelectedItem = m_oDemagTests.Connections.MeasureLead3;

            m_oPhase1Control.Invalidate(true);
            m_oPhase2Control.Invalidate(true);
            m_oPhase3Control.Invalidate(true);
        }

        /// <summary>
        /// Copy the connection and lead selections of the phase controls into the given test.
        /// </summary>
        public void GetConnectionAndCircuitChoices(BoundGrid oGrid, DemagnetizationTest oDemagTest)
        {
            // A null test is ignored. A combo with no selection leaves that field of the test
            // unchanged rather than clearing it.
            if (oDemagTest == null)
                return;

            if (m_oPhase1Control.ComboBoxConn1.SelectedItem != null)
                oDemagTest.Connections.Connection1 = (string)this.m_oPhase1Control.ComboBoxConn1.SelectedItem;
            if (m_oPhase1Control.ComboBoxConn2.SelectedItem != null)
                oDemagTest.Connections.Connection2 = (string)this.m_oPhase1Control.ComboBoxConn2.SelectedItem;

            if (m_oPhase2Control.ComboBoxConn1.SelectedItem != null)
                oDemagTest.Connections.Connection3 = (string)this.m_oPhase2Control.ComboBoxConn1.SelectedItem;
            if (m_oPhase2Control.ComboBoxConn2.SelectedItem != null)
                oDemagTest.Connections.Connection4 = (string)this.m_oPhase2Control.ComboBoxConn2.SelectedItem;

            if (m_oPhase3Control.ComboBoxConn1.SelectedItem != null)
                oDemagTest.Connections.Connection5 = (string)this.m_oPhase3Control.ComboBoxConn1.SelectedItem;
            if (m_oPhase3Control.ComboBoxConn2.SelectedItem != null)
                oDemagTest.Connections.Connection6 = (string)this.m_oPhase3Control.ComboBoxConn2.SelectedItem;

            // The lead values are unwrapped from the selected PhaseCircuit items, the same way the
            // selection handlers do it.
            if(m_oPhase1Control.ComboEnergize.SelectedItem != null)
                oDemagTest.Connections.EnergizeLead1 = ((PhaseCircuit)m_oPhase1Control.ComboEnergize.SelectedItem).Description;
            if (m_oPhase2Control.ComboEnergize.SelectedItem != null)
                oDemagTest.Connections.EnergizeLead2 = ((PhaseCircuit)m_oPhase2Control.ComboEnergize.SelectedItem).Description;
            if (m_oPhase3Control.ComboEnergize.SelectedItem != null)
                oDemagTest.Connections.EnergizeLead3 = ((PhaseCircuit)m_oPhase3Control.ComboEnergize.SelectedItem).Description;

            if (m_oPhase1Control.ComboMeasure.SelectedItem != null)
                oDemagTest.Connections.MeasureLead1 = ((PhaseCircuit)m_oPhase1Control.ComboMeasure.SelectedItem).Description;
            if (m_oPhase2Control.ComboMeasure.SelectedItem != null)
                oDemagTest.Connections.MeasureLead2 = ((PhaseCircuit)m_oPhase2Control.ComboMeasure.SelectedItem).Description;
            if (m_oPhase3Control.ComboMeasure.SelectedItem != null)
                oDemagTest.Connections.MeasureLead3 = ((PhaseCircuit)m_oPhase3Control.ComboMeasure.SelectedItem).Description;
        }

        /// <summary>
        /// Handle cell changes on the grid.
        ///
        /// oSrcGrid = The grid that generated the event.
        /// ixRow = The row number of the changed cell
        /// ixCol = The column number of the changed cell
        /// oDataSource = The object that holds the changed model data.
        /// sDataMember = The actual changed member name of the data object.
        /// oTag = Any tag assigned to this bound range. Useful for knowing what action to take.
        /// oNewValue = The new value
        /// oOldValue = The old value
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid,
                                      int ixRow,
                                      int ixCol,
                                      object oDataSource,
                                      string sDataMember,
                                      object oTag,
                                      object oNewValue,
                                      object oOldValue)
        {
            // bMarkGridUpdated is passed to NotifyModelChanged. Bound value edits match neither
            // case and pass false.
            bool bMarkGridUpdated = false;
            bool bUpdateAdd = false;

            switch (sDataMember)
            {
                // ADD appends a new test set to the end of the list. Row selections are cleared
                // after NotifyModelChanged has run.
                case "ADD":
                    // Get the new test...
                    DemagTestSet oTestSetToAdd = new DemagTestSet();
                    m_oDemagTests.DemagTestSetList.Add(oTestSetToAdd);
                    bUpdateAdd = true;
                    bMarkGridUpdated = true;
                    break;
                case "DROP":
                    // Delete buttons sit on data rows, so integer division by the group size gives
                    // the test-set index: row 12 gives (12-7)/4 = 1, shown to the user as test 2.
                    int ixColInModel = (ixRow - RFIRSTDATA) / m_iRowsPerGroup;  // # of test set to delete
                    int ixTestNo = ixColInModel + 1;

                    string sQuestion = string.Format(SR.GeneralMsg_DeleteTestRow, ixTestNo);
                    DialogResult sResponse = MessageBox.Show(null, sQuestion, SR.GeneralMsg_DeleteTitle,
                                                             MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (sResponse == DialogResult.OK)
                    {

                        // Selections are cleared after the removal, because the remaining sets
                        // move up one group.
                        this.m_oDemagTests.DemagTestSetList.RemoveAt(ixColInModel);
                        DtaLeafPanelBase.ClearRowSelections(oSrcGrid);  // Remove any stale selections
                    }

                    // The grid is marked updated even when the user cancels the delete.
                    bMarkGridUpdated = true;
                    break;
            }

            // Runs for every cell change, including bound value edits.
            NotifyModelChanged(bMarkGridUpdated);

            if (bUpdateAdd)
                DtaLeafPanelBase.ClearRowSelections(oSrcGrid);
        }

        /// <summary>
        /// Transformers and voltage regulators offer the session's HV bushing designations, and
        /// other types get the fixed labels 1 to 6. IsTransformer is true for any type outside its
        /// exclusion list, so reactors, breakers and wind generators get the fixed labels, while
        /// other types such as CCVT take the session path.
        /// </summary>
        private StringCollection GetBushingDesignations()
        {
            if (IsTransformer() || IsVoltageRegulator())
            {
                return m_oModel.CurrentSessionBushingDesignationsCollection(EWinding.High);
            }
            else
            {
                return new StringCollection() { "1", "2", "3", "4", "5", "6" };
            }
        }

        /// <summary>
        /// Treats every apparatus type as a transformer except the four listed, and reads the
        /// static model, not m_oModel.
        /// </summary>
        public static bool IsTransformer()
        {
            switch (DtaDispatcher.Model.ApparatusType)
            {
                case EApparatus.VoltageRegulator:
                case EApparatus.Reactor:
                case EApparatus.Breaker:
                case EApparatus.Wind_Generator:
                    {
                        return false;
                    }
                default:
                    {
                        return true;
                    }
            }
        }

        /// <summary>
        /// Reads the static model, like IsTransformer.
        /// </summary>
        public static bool IsVoltageRegulator()
        {
            if (DtaDispatcher.Model.ApparatusType == EApparatus.VoltageRegulator)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Perform any static grid setup in this function.
        /// Note that we depend on the InitializeComponent function being called somewhere before this
        /// function gets called.
        /// </summary>
        private void InitializeGrid()
        {
            this.grid1.BeginUpdate();

            // Row 0 and column 0 are hidden.
            this.grid1.HideRows[0] = this.grid1.HideCols[0] = true;

            this.grid1.UseNewLayoutApproach = true;

            // The ADD action name given to the add button routes its clicks to the ADD case of
            // CellChanged.
            BuildAddaRowButton(6, 6, 1, grid1, SR.TestPlan_AddTest, "ADD"); //Choose not to use a blank button anymore so we have the same text everywhere.

            //Don't normally scroll the header rows off the screen.
            this.grid1.Rows.FrozenCount = RFIRSTDATA - 1;
            // The grid allows several rows to be selected, but the run path classifies only the
            // first pending row. Header rows 1–6 are treated as headers and stay frozen.
            this.grid1.RowSelectionMode = EGridRowSelectionMode.Multiple;
            this.grid1.HeaderRowCount = RFIRSTDATA - 1;
            this.grid1.MarkerColumn = 1;

            // The notes column gets inline notes cells after the layout flags are set.
            ConfigureInlineNotesCells(grid1, CNOTES);

            this.grid1.EndUpdate(false);
        }
        /// <summary>Initialize grid header/footer literals and labels.</summary>
        private void InitializeGridLiterals()
        {
            // Replaces designer placeholder texts that begin with $ with localized strings. Row
            // RFIRSTDATA-1, which is 6, is the column header row.
            this.grid1[RHDR1, CSETUPHDR].Text = SR.Common_SetupHeader;
            this.grid1[RHDR1, CRSLTHDR].Text  = SR.Common_ResultsHeader;   
           
            this.grid1[RFIRSTDATA - 1, CLABEL].Text       = SR.TestPlanDemag_Label;
            this.grid1[RFIRSTDATA - 1, CVOLTSAC].Text     = SR.TestPlanDemag_VoltsAC;
            this.grid1[RFIRSTDATA - 1, CAMPSDC].Text      = SR.TestPlanDemag_AmpsDC;
            this.grid1[RFIRSTDATA - 1, CDCVOLTLIMIT].Text = SR.TestPlanDemag_VoltsDC;

            this.grid1[RFIRSTDATA - 1, CCOMPLETED1].Text = 
            this.grid1[RFIRSTDATA - 1, CCOMPLETED2].Text =
            this.grid1[RFIRSTDATA - 1, CCOMPLETED3].Text = SR.TestPlanDemag_Completed;

            InitNoteHeaderLiteral(RHDR1, CNOTES, grid1);
        }

        /// <summary>
        /// Creates the three phase controls numbered 1–3, ties their checkboxes together through a
        /// radial controller, places them in row RPHASE at columns 8, 11 and 14, and wires each
        /// combo to its handler. The custom PhaseControl cell model is registered before the three
        /// cells take that cell type, and the controls are assigned to the cells again afterwards.
        /// </summary>
        private void InitializePhaseControls()
        {
            m_oPhase1Control = new DemagTestControl(1);
            m_oPhase2Control = new DemagTestControl(2);
            m_oPhase3Control = new DemagTestControl(3);

            m_oRadialController = new CheckboxRadialController(new ICheckboxRadialControl[] { m_oPhase1Control, m_oPhase2Control, m_oPhase3Control });
            m_oRadialController.EventClicked = PhaseSelectChanged;

            // Add the phase controls to their cells
            this.grid1[RPHASE, CPHASE1].Control = m_oPhase1Control;
            this.grid1[RPHASE, CPHASE2].Control = m_oPhase2Control;
            this.grid1[RPHASE, CPHASE3].Control = m_oPhase3Control;

            // Register selection changed events
            m_oPhase1Control.ComboBoxConn1.SelectedValueChanged += Conn11SelectionChanged;
            m_oPhase1Control.ComboBoxConn2.SelectedValueChanged += Conn12SelectionChanged;

            m_oPhase2Control.ComboBoxConn1.SelectedValueChanged += Conn21SelectionChanged;
            m_oPhase2Control.ComboBoxConn2.SelectedValueChanged += Conn22SelectionChanged;

            m_oPhase3Control.ComboBoxConn1.SelectedValueChanged += Conn31SelectionChanged;
            m_oPhase3Control.ComboBoxConn2.SelectedValueChanged += Conn32SelectionChanged;

            // The connection combos report through SelectedValueChanged, the lead combos through
            // SelectedIndexChanged.
            m_oPhase1Control.ComboEnergize.SelectedIndexChanged += Energize1SelectionChanged;
            m_oPhase2Control.ComboEnergize.SelectedIndexChanged += Energize2SelectionChanged;
            m_oPhase3Control.ComboEnergize.SelectedIndexChanged += Energize3SelectionChanged;

            m_oPhase1Control.ComboMeasure.SelectedIndexChanged += Measure1SelectionChanged;
            m_oPhase2Control.ComboMeasure.SelectedIndexChanged += Measure2SelectionChanged;
            m_oPhase3Control.ComboMeasure.SelectedIndexChanged += Measure3SelectionChanged;

            // Add the custom cell model
            this.grid1.CellModels.Add("PhaseControl", new PhaseControlCellModel(this.grid1.Model));

            // The cell type name must match the key registered in CellModels just above.
            this.grid1[RPHASE, CPHASE1].CellType = "PhaseControl";
            this.grid1[RPHASE, CPHASE1].Control = m_oPhase1Control;

            this.grid1[RPHASE, CPHASE2].CellType = "PhaseControl";
            this.grid1[RPHASE, CPHASE2].Control = m_oPhase2Control;

            this.grid1[RPHASE, CPHASE3].CellType = "PhaseControl";
            this.grid1[RPHASE, CPHASE3].Control = m_oPhase3Control;
        }

        /// <summary>
        /// Labels, cell tips and tooltips use the session's phase designations, so each grid resync
        /// picks up any change to them.
        /// </summary>
        private void SetPhaseControlLiterals()
        {
            m_oPhase1Control.InitializeControlLiterals(Dta.SessionPreferences.PhaseA_Designation);
            m_oPhase2Control.InitializeControlLiterals(Dta.SessionPreferences.PhaseB_Designation);
            m_oPhase3Control.InitializeControlLiterals(Dta.SessionPreferences.PhaseC_Designation);

            // The cell tip and the control tooltip carry the same text.
            this.grid1[RPHASE, CPHASE1].CellTipText = SR.TestExCur_PhaseConn(Dta.SessionPreferences.PhaseA_Designation);
            this.grid1[RPHASE, CPHASE2].CellTipText = SR.TestExCur_PhaseConn(Dta.SessionPreferences.PhaseB_Designation);
            this.grid1[RPHASE, CPHASE3].CellTipText = SR.TestExCur_PhaseConn(Dta.SessionPreferences.PhaseC_Designation);

            m_oPhase1Control.SetToolTip(SR.TestExCur_PhaseConn(Dta.SessionPreferences.PhaseA_Designation));
            m_oPhase2Control.SetToolTip(SR.TestExCur_PhaseConn(Dta.SessionPreferences.PhaseB_Designation));
            m_oPhase3Control.SetToolTip(SR.TestExCur_PhaseConn(Dta.SessionPreferences.PhaseC_Designation));
        }

        private void InitializeButtonLiterals()
        {

        }

        /// <summary>
        /// Fills the energize and measure lists for the HV winding designator. When the designator
        /// differs from the one last seen, all six saved lead choices are reset to LEAD_IS_INVALID,
        /// so SetTestModeSelection falls back to each list's first item. An unchanged designator
        /// keeps the user's choices.
        /// </summary>
        private void FillTestModeDropLists()
        {
            string sHVWindingDesignator = DetermineHVWindingType();

            // Nothing is filled for an unknown winding, which leaves the lists as they were.
            if (sHVWindingDesignator == null || sHVWindingDesignator.Length == 0)
                return;

            // This check removes an unnecessary refresh of all the lists and saves the state in user selections...
            if (sHVWindingDesignator != m_sConfig)
            {
                m_oDemagTests.Connections.EnergizeLead1 = EDemagLeads.LEAD_IS_INVALID;
                m_oDemagTests.Connections.EnergizeLead2 = EDemagLeads.LEAD_IS_INVALID;
                m_oDemagTests.Connections.EnergizeLead3 = EDemagLeads.LEAD_IS_INVALID;
                m_oDemagTests.Connections.MeasureLead1 = EDemagLeads.LEAD_IS_INVALID;
                m_oDemagTests.Connections.MeasureLead2 = EDemagLeads.LEAD_IS_INVALID;
                m_oDemagTests.Connections.MeasureLead3 = EDemagLeads.LEAD_IS_INVALID;

                m_sConfig = sHVWindingDesignator;
            }

            // Matching ignores case. Y, Z and T windings energize a line lead and measure XO, with
            // the energize order rotated per phase so the first item is X1 for A, X2 for B and X3
            // for C. D and IAY windings default to X3/X1 for A, X1/X2 for B and X2/X3 for C. 1PH
            // fills only phase A, defaulting to X1/X2.
            switch (sHVWindingDesignator.ToUpper())
            {
                case "Y": 
                case "Z": 
                case "T":
                    {
                        FillTestModeDropList(m_oPhase1Control,
                                             new EDemagLeads[] { EDemagLeads.LEAD_X1, EDemagLeads.LEAD_X2, EDemagLeads.LEAD_X3 },
                                             new EDemagLeads[] { EDemagLeads.LEAD_XO });

                        FillTestModeDropList(m_oPhase2Control,
                                             new EDemagLeads[] { EDemagLeads.LEAD_X2, EDemagLeads.LEAD_X3, EDemagLeads.LEAD_X1 },
                                             new EDemagLeads[] { EDemagLeads.LEAD_XO });

                        FillTestModeDropList(m_oPhase3Control,
                                             new EDemagLeads[] { EDemagLeads.LEAD_X3, EDemagLeads.LEAD_X1, EDemagLeads.LEAD_X2 },
                                             new EDemagLeads[] { EDemagLeads.LEAD_XO });
                    }
                    break;
                case "D":
                case "IAY":
                    {
                        FillTestModeDropList(m_oPhase1Control,
                                             new EDemagLeads[] { EDemagLeads.LEAD_X3, EDemagLeads.LEAD_X1, EDemagLeads.LEAD_X2 },                                             
                                             new EDemagLeads[] { EDemagLeads.LEAD_X1, EDemagLeads.LEAD_X2, EDemagLeads.LEAD_X3, EDemagLeads.LEAD_XO });

                        FillTestModeDropList(m_oPhase2Control,
                                             new EDemagLeads[] { EDemagLeads.LEAD_X1, EDemagLeads.LEAD_X2, EDemagLeads.LEAD_X3 },     
                                             new EDemagLeads[] { EDemagLeads.LEAD_X2, EDemagLeads.LEAD_X3, EDemagLeads.LEAD_XO, EDemagLeads.LEAD_X1 });

                        FillTestModeDropList(m_oPhase3Control,
                                             new EDemagLeads[] { EDemagLeads.LEAD_X2, EDemagLeads.LEAD_X3, EDemagLeads.LEAD_X1 },                                             
                                             new EDemagLeads[] { EDemagLeads.LEAD_X3, EDemagLeads.LEAD_XO, EDemagLeads.LEAD_X1, EDemagLeads.LEAD_X2 });

                    }
                    break;
                case "1PH":
                    {
                        FillTestModeDropList(m_oPhase1Control,
                                             new EDemagLeads[] { EDemagLeads.LEAD_X1, EDemagLeads.LEAD_X2, EDemagLeads.LEAD_X3 },
                                             new EDemagLeads[] { EDemagLeads.LEAD_X2, EDemagLeads.LEAD_X3, EDemagLeads.LEAD_X1, EDemagLeads.LEAD_XO });
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the designator that drives the lead lists: the transformer nameplate's HV
        /// winding help designator, or 1PH or Y for regulators and reactors, by phase count. Any
        /// other apparatus gives an empty string, which RunButton_Clicked reports as an unset
        /// nameplate configuration.
        /// </summary>
        private string DetermineHVWindingType()
        {
            EApparatus eApparatus = m_oModel.ApparatusType;

            switch (eApparatus)
            {
                case EApparatus.TwoWindingTransformer:
                case EApparatus.ThreeWindingTransformer_WindingsHVLVTV:
                case EApparatus.ThreeWindingTransformer_WindingsHVLVTert:
                case EApparatus.AutotransformerWithoutTertiary:
                case EApparatus.DryTypeTransformer:
                    {
                        return ((TransformerNameplate)m_oModel.Nameplate).HVWindingDetails.HelpDesignator();                        
                    }
                case EApparatus.VoltageRegulator:
                    {
                        if (((VoltageRegulatorNameplate)m_oModel.Nameplate).Phases == ENumPhases.Single)
                            return "1PH";
                        else
                            return "Y";
                    }
                case EApparatus.Reactor:
                    {
                        if (((ReactorNameplate)m_oModel.Nameplate).Phases == ENumPhases.Single)
                            return "1PH";
                        else
                            return "Y";
                    }
            }

            return string.Empty;
        }

        /// <summary>
        /// Rebuilds a phase's lists only when their items differ in count or order from the
        /// requested leads. Switching from a Y to a D winding changes phase A's measure list from
        /// [XO] to [X1, X2, X3, XO], so both lists are rebuilt; a call with the same arrays returns
        /// without touching the combos or their selections.
        /// </summary>
        private void FillTestModeDropList(DemagTestControl oPhaseControl, EDemagLeads[] aeEnergizeLeads, EDemagLeads[] aeMeasureLeads)
        {
            bool bRefreshDropLists = false;

            // When the counts already differ, the item-by-item comparison is skipped; the
            // comparisons below rely on the counts being equal.
            if (oPhaseControl.ComboEnergize.Items.Count != aeEnergizeLeads.Length ||
                oPhaseControl.ComboMeasure.Items.Count != aeMeasureLeads.Length)
            {
                bRefreshDropLists = true;
            }
            else
            {
                int ixItem = 0;
                for (ixItem = 0; ixItem < aeEnergizeLeads.Length ; ixItem++)
                {
                    if (((PhaseCircuit)oPhaseControl.ComboEnergize.Items[ixItem]).Description != aeEnergizeLeads[ixItem])
                    {
                        bRefreshDropLists = true;
                        break;
                    }
                }
                if (!bRefreshDropLists)
                {
                    for (ixItem = 0; ixItem < aeMeasureLeads.Length ; ixItem++)
                    {
                        if (((PhaseCircuit)oPhaseControl.ComboMeasure.Items[ixItem]).Description != aeMeasureLeads[ixItem])
                        {
                            bRefreshDropLists = true;
                            break;
                        }
                    }
                }
            }

            if (!bRefreshDropLists)
                return;

            // DisplayMember shows the lead's enum name, and ValueMember exposes the lead value
            // itself.
            oPhaseControl.ComboEnergize.Items.Clear();
            oPhaseControl.ComboEnergize.DisplayMember = "DisplayText";
            oPhaseControl.ComboEnergize.ValueMember = "Description";
            foreach (EDemagLeads phaseCircuit in aeEnergizeLeads)
            {
                PhaseCircuit item = new PhaseCircuit();
                item.Description = phaseCircuit;
                item.DisplayText = phaseCircuit.ToString();
                oPhaseControl.ComboEnergize.Items.Add(item);
            }

            oPhaseControl.ComboMeasure.Items.Clear();
            oPhaseControl.ComboMeasure.DisplayMember = "DisplayText";
            oPhaseControl.ComboMeasure.ValueMember = "Description";
            foreach (EDemagLeads phaseCircuit in aeMeasureLeads)
            {
                PhaseCircuit item = new PhaseCircuit();
                item.Description = phaseCircuit;
                item.DisplayText = phaseCircuit.ToString();
                oPhaseControl.ComboMeasure.Items.Add(item);
            }
        }

        /// <summary>
        /// In each lead combo, selects the item whose lead equals the saved model value, using the
        /// list's first item when the saved value is LEAD_IS_INVALID. A saved lead missing from the
        /// list selects nothing, and the combo is left as it was. Phases B and C are handled only
        /// on three-phase models.
        /// </summary>
        private void SetTestModeSelection()
        {
            if (m_oPhase1Control.ComboEnergize.Items.Count == 0)
                return;

            // Phase A Energize
            EDemagLeads ePhaseAEnergizeLead = m_oDemagTests.Connections.EnergizeLead1;
            if (ePhaseAEnergizeLead == EDemagLeads.LEAD_IS_INVALID)
            {
                ePhaseAEnergizeLead = ((PhaseCircuit)m_oPhase1Control.ComboEnergize.Items[0]).Description;
            }

            int ixComboItem = 0;
            // The whole list is scanned, and because the lead values in a list are distinct, at
            // most one item matches. Changing the selection raises SelectedIndexChanged, whose
            // handler stores the lead in the model, so a default chosen here is saved.
            foreach (PhaseCircuit phaseCircuit in m_oPhase1Control.ComboEnergize.Items)
            {
                if (phaseCircuit.Description == ePhaseAEnergizeLead)
                {
                    m_oPhase1Control.ComboEnergize.SelectedItem = m_oPhase1Control.ComboEnergize.Items[ixComboItem];
                }
                ixComboItem++;
            }

            // On a three-phase model, phases B and C must have items in their lists, because
            // Items[0] is read when their saved lead is invalid.
            if (m_oModel.Is3Phase())
            {
                // Phase B + C Energize if 3Phase
                EDemagLeads ePhaseBEnergizeLead = m_oDemagTests.Connections.EnergizeLead2;
                EDemagLeads ePhaseCEnergizeLead = m_oDemagTests.Connections.EnergizeLead3;

                if (ePhaseBEnergizeLead == EDemagLeads.LEAD_IS_INVALID)
                {
                    ePhaseBEnergizeLead = ((PhaseCircuit)m_oPhase2Control.ComboEnergize.Items[0]).Description;
                }

                if (ePhaseCEnergizeLead == EDemagLeads.LEAD_IS_INVALID)
                {
                    ePhaseCEnergizeLead = ((PhaseCircuit)m_oPhase3Control.ComboEnergize.Items[0]).Description;
                }                

                ixComboItem = 0;
                foreach (PhaseCircuit phaseCircuit in m_oPhase2Control.ComboEnergize.Items)
                {
                    if (phaseCircuit.Description == ePhaseBEnergizeLead)
                    {
                        m_oPhase2Control.ComboEnergize.SelectedItem = m_oPhase2Control.ComboEnergize.Items[ixComboItem];
                    }
                    ixComboItem++;
                }

                ixComboItem = 0;
                
                foreach (PhaseCircuit phaseCircuit in m_oPhase3Control.ComboEnergize.Items)
                {
                    if (phaseCircuit.Description == ePhaseCEnergizeLead)
                    {
                        m_oPhase3Control.ComboEnergize.SelectedItem = m_oPhase3Control.ComboEnergize.Items[ixComboItem];
                    }
                    ixComboItem++;
                }
            }

            // Phase A Measure
            EDemagLeads ePhaseAMeasureLead = m_oDemagTests.Connections.MeasureLead1;

            // Measure selection repeats the energize steps. For a Y winding, XO is the only choice
            // and so also the default.
            if (ePhaseAMeasureLead == EDemagLeads.LEAD_IS_INVALID)
            {
                ePhaseAMeasureLead = ((PhaseCircuit)m_oPhase1Control.ComboMeasure.Items[0]).Description;
            }

            ixComboItem = 0;
            foreach (PhaseCircuit phaseCircuit in m_oPhase1Control.ComboMeasure.Items)
            {
                if (phaseCircuit.Description == ePhaseAMeasureLead)
                {
                    m_oPhase1Control.ComboMeasure.SelectedItem = m_oPhase1Control.ComboMeasure.Items[ixComboItem];
                }
                ixComboItem++;
            }

            if (m_oModel.Is3Phase())
            {
                // Phase B + C Measure if 3Phase
                EDemagLeads ePhaseBMeasureLead = m_oDemagTests.Connections.MeasureLead2;
                EDemagLeads ePhaseCMeasureLead = m_oDemagTests.Connections.MeasureLead3;
                
                if (ePhaseBMeasureLead == EDemagLeads.LEAD_IS_INVALID)
                {
                    ePhaseBMeasureLead = ((PhaseCircuit)m_oPhase2Control.ComboMeasure.Items[0]).Description;
                }

                if (ePhaseCMeasureLead == EDemagLeads.LEAD_IS_INVALID)
                {
                    ePhaseCMeasureLead = ((PhaseCircuit)m_oPhase3Control.ComboMeasure.Items[0]).Description;
                }

                ixComboItem = 0;
                foreach (PhaseCircuit phaseCircuit in m_oPhase2Control.ComboMeasure.Items)
                {
                    if (phaseCircuit.Description == ePhaseBMeasureLead)
                    {
                        m_oPhase2Control.ComboMeasure.SelectedItem = m_oPhase2Control.ComboMeasure.Items[ixComboItem];
                    }
                    ixComboItem++;
                }

                ixComboItem = 0;
                foreach (PhaseCircuit phaseCircuit in m_oPhase3Control.ComboMeasure.Items)
                {
                    if (phaseCircuit.Description == ePhaseCMeasureLead)
                    {
                        m_oPhase3Control.ComboMeasure.SelectedItem = m_oPhase3Control.ComboMeasure.Items[ixComboItem];
                    }
                    ixComboItem++;
                }
            }
        }

        /// <summary>
        /// Refresh the grid after the phase selection changed.
        /// </summary>
        private void HighlightSelectedPhaseColumns()
        {
            this.grid1.BeginUpdate();
            this.grid1.EndUpdate();
        }

        /// <summary>
        /// Set the left border of the grid1 from current TOP row to current BOTTOM row.
        /// </summary>
        /// <param name="iCol"></param>
        /// <param name="oBorder"></param>
        private void SetLeftBorder(int iCol, GridBorder oBorder)
        {
            for (int iRow = RHDR2; iRow <= grid1.RowCount; iRow++)
            {
                this.grid1[iRow, iCol].Borders.Left = oBorder;
            }
        }

        /// <summary>
        /// Set the right border of the grid1 from current TOP row to current BOTTOM row
        /// </summary>
        /// <param name="iCol"></param>
        /// <param name="oBorder"></param>
        private void SetRightBorder(int iCol, GridBorder oBorder)
        {
            for (int iRow = RHDR2; iRow <= grid1.RowCount; iRow++)
            {
                this.grid1[iRow, iCol].Borders.Right = oBorder;
            }
        }

        /// <summary>
        ///  Set the bottom border of the grid1.
        /// </summary>
        /// <param name="iLeftCol"></param>
        /// <param name="iRightCol"></param>
        /// <param name="oBorder"></param>
        private void SetBottomBorder(int iLeftCol, int iRightCol, GridBorder oBorder)
        {
            int iBottomRow = grid1.RowCount;
            for (int iCol = iLeftCol; iCol <= iRightCol; iCol++)
            {
                this.grid1[iBottomRow, iCol].Borders.Bottom = oBorder;
            }
        }

        /// <summary>
        /// Set the top border of the grid1.
        /// </summary>
        /// <param name="iLeftCol"></param>
        /// <param name="iRightCol"></param>
        /// <param name="oBorder"></param>
        private void SetTopBorder(int iLeftCol, int iRightCol, GridBorder oBorder)
        {
            int iTopRow = RHDR2;
            for (int iCol = iLeftCol; iCol <= iRightCol; iCol++)
            {
                this.grid1[iTopRow, iCol].Borders.Top = oBorder;
            }
        }

        /// <summary>
        /// Counts the checked phases first so the array has exactly that size, then fills it in A,
        /// B, C order. B and C are ignored on single-phase models even if they are checked: with A
        /// and C checked on a three-phase model the result is [PhaseA, PhaseC]; on a single-phase
        /// model it is [PhaseA].
        /// </summary>
        private EPhaseDesignations[] GetSelectedPhases()
        {
            bool bThreePhase = m_oModel.Is3Phase();
            int iSelectedPhaseCount = 0;

            if (m_oPhase1Control.IsChecked)
                iSelectedPhaseCount++;

            if(bThreePhase)
            {
                if (m_oPhase2Control.IsChecked)
                    iSelectedPhaseCount++;
                
                if (m_oPhase3Control.IsChecked)
                    iSelectedPhaseCount++;
            }

            // An empty array, when no phase is checked, is what makes RunButton_Clicked show its
            // phase warning.
            EPhaseDesignations[] aePhaseDesignations = new EPhaseDesignations[iSelectedPhaseCount];

            int idxPhase = 0;
            if (m_oPhase1Control.IsChecked)
                aePhaseDesignations[idxPhase++] = EPhaseDesignations.PhaseA;

            if (bThreePhase)
            {
                if (m_oPhase2Control.IsChecked)
                    aePhaseDesignations[idxPhase++] = EPhaseDesignations.PhaseB;

                if (m_oPhase3Control.IsChecked)
                    aePhaseDesignations[idxPhase++] = EPhaseDesignations.PhaseC;
            }

            return aePhaseDesignations;
        }

        /// <summary>
        /// Reads the HV rated kV from the nameplate type that matches the apparatus: KV for
        /// regulators and reactors, KV0 for transformers. double.MinValue marks unsupported types.
        /// </summary>
        private bool HaveNameplateRatedKV()
        {          
            double dblRatedKVVoltsHV = double.MinValue;            
            EApparatus eApparatus = m_oModel.ApparatusType;

            switch(eApparatus)
            {
                case EApparatus.VoltageRegulator:
                    {
                        dblRatedKVVoltsHV = ((VoltageRegulatorNameplate)m_oModel.Nameplate).KV;
                    }
                    break;
                case EApparatus.Reactor:
                    {
                        dblRatedKVVoltsHV = ((ReactorNameplate)m_oModel.Nameplate).KV;
                    }
                    break;
                case EApparatus.TwoWindingTransformer:
                case EApparatus.ThreeWindingTransformer_WindingsHVLVTV:
                case EApparatus.ThreeWindingTransformer_WindingsHVLVTert:
                case EApparatus.AutotransformerWithoutTertiary:
                case EApparatus.DryTypeTransformer:
                    {
                        dblRatedKVVoltsHV = ((TransformerNameplate)m_oModel.Nameplate).KV0;
                    }
                    break;
            }            

            // Only a value above zero passes. Zero, negative values and the unsupported marker
            // show the missing-rating message and return false.
            if (dblRatedKVVoltsHV > 0 && dblRatedKVVoltsHV != double.MinValue)                    
            {
                return true;
            }
            // If we missing any, tell them what we need..
            MessageBox.Show(SR.TestPlanDemag_MissingRatedkV + "\n" + SR.TestPlanDemag_EnterValueThenRetry, CysaRo.LocalizedStrings.SR.Error, 
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// Sorts each selected phase into one of two lists: leads not chosen, or energize lead
        /// equal to measure lead. Returns true only when both lists are empty.
        /// </summary>
        private bool ValidTestLeads(EPhaseDesignations[] cEPhaseDesignations)
        {
            //user test leads can't be the same lead..
            List<EPhaseDesignations> eTestLeadsSameValue = new List<EPhaseDesignations>();

            //if no test leads selected then we need to tell the user and return
            List<EPhaseDesignations> eTestLeadsNotSelected = new List<EPhaseDesignations>();

            foreach(EPhaseDesignations ePhaseDesignation in cEPhaseDesignations)
            {
                EDemagLeads oLeadToCheck = EDemagLeads.LEAD_IS_INVALID;
                DemagTestControl oPhaseControl = null;
                switch (ePhaseDesignation)
                {
                    case EPhaseDesignations.PhaseA:
                        oPhaseControl = m_oPhase1Control;
                        break;
                    case EPhaseDesignations.PhaseB:
                        oPhaseControl = m_oPhase2Control;
                        break;
                    case EPhaseDesignations.PhaseC:
                        oPhaseControl = m_oPhase3Control;
                        break;
                }

                if (oPhaseControl.ComboEnergize.SelectedItem == null || oPhaseControl.ComboMeasure.SelectedItem == null)
                    eTestLeadsNotSelected.Add(ePhaseDesignation);
                else
                {
                    EDemagLeads eEnergizeLead = ((PhaseCircuit)oPhaseControl.ComboEnergize.SelectedItem).Description;
                    oLeadToCheck = ((PhaseCircuit)oPhaseControl.ComboMeasure.SelectedItem).Description;
                    if (eEnergizeLead == oLeadToCheck)
                        eTestLeadsSameValue.Add(ePhaseDesignation);
                }
            }

            if(eTestLeadsNotSelected.Count == 0 && eTestLeadsSameValue.Count == 0)
                return true;

            string sMessage = string.Empty;

            // Missing leads are reported first; the same-lead list is shown only when every
            // selected phase has both leads chosen.
            if (eTestLeadsNotSelected.Count > 0)
            {
                sMessage = SR.TestPlanDemag_TestLeadsNotSelected + "\n\n";
                foreach(EPhaseDesignations ePhaseDesignation in eTestLeadsNotSelected)
                    sMessage = sMessage + SR.Common_Phase(SessionDtaPreferences.Current.GetPhaseText(ePhaseDesignation)) + "\n";
            }
            else
            {
                sMessage = SR.TestPlanDemag_TestLeadsCannotBeSame + "\n\n";
                foreach (EPhaseDesignations ePhaseDesignation in eTestLeadsSameValue)
                    sMessage = sMessage + SR.Common_Phase(SessionDtaPreferences.Current.GetPhaseText(ePhaseDesignation)) + "\n";
            }
                        
            MessageBox.Show(sMessage, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);

            return false;
        }

        /// <summary>
        /// Checks the setup values of each selected data row against the instrument and winding
        /// resistance limits, treating double.MinValue as unset. Each offset splits into a test-set
        /// index and a row within the group: offset 5 gives set 1 with remainder 1, so it is
        /// checked and reported as row 2. Rows with any other remainder are ignored.
        /// </summary>
        private bool ValidateRows()
        {
            bool bResult = true;
            List<int> cInvalidAC_LV_Volts_Rows = new List<int>(); //list of rows that don't lie in a valid range
            List<int> cInvalidAC_Amps_Rows = new List<int>(); //list of rows that don't lie in a valid range
            List<int> cInvalidDC_Rows = new List<int>(); //list of rows that don't lie in a valid range

            List<int> cGridRowsOfPendingTests = GetSelectedRowsForTest(this.grid1, RFIRSTDATA, CADDBTN);
            List<DemagTestSet> cDemagTestSetList = m_oDemagTests.DemagTestSetList;

            foreach (int ixSelectedGridRow in cGridRowsOfPendingTests)
            {
                int ixColInTestSet = ixSelectedGridRow / m_iRowsPerGroup;       // index of the test set that holds this row
                int iCurrentRowGroup = ixSelectedGridRow % m_iRowsPerGroup;      // row within the group of the test set

                // The test-set index comes from integer division, so the hidden rows of a group
                // resolve to the same set as its data row.
                DemagTestSet oDemagTestSet = cDemagTestSetList[ixColInTestSet];     // Get the test set that goes with this number

                switch (iCurrentRowGroup)
                {
                    case 1:
                        {
                            if (oDemagTestSet.DemagTest.RequestedDCCurrent == double.MinValue || IsValidWindingResistance_Amps(oDemagTestSet.DemagTest.RequestedDCCurrent) == false)
                                cInvalidAC_Amps_Rows.Add(ixColInTestSet + 1);

                            // The AC voltage is multiplied by 1000 before the range check, which
                            // pairs with the 0.001 scale on its grid binding.
                            if (oDemagTestSet.DemagTest.RequestedACVoltage == double.MinValue || IsValidAC_LV_Volts(oDemagTestSet.DemagTest.RequestedACVoltage * 1000) == false)
                                cInvalidAC_LV_Volts_Rows.Add(ixColInTestSet + 1);

                            // The DC voltage limit is checked as stored, with no scaling.
                            if (oDemagTestSet.DemagTest.DCVoltageLimit == double.MinValue || IsValidWindingResistance_DCVoltageLimit(oDemagTestSet.DemagTest.DCVoltageLimit) == false)
                                cInvalidDC_Rows.Add(ixColInTestSet + 1);
                        }
                        break;
                    case 0:
                    case 2: 
                        {
                        }
                        break;
                }
            }

            // All problems are collected into one message, one paragraph per kind of value, each
            // listing the 1-based test numbers to correct.
            if (cInvalidAC_LV_Volts_Rows.Count > 0 || cInvalidAC_Amps_Rows.Count > 0 || cInvalidDC_Rows.Count > 0)
            {
                bResult = false;

                // Report the error!
                StringBuilder sbErrMsg = new StringBuilder();
                sbErrMsg.Append(SR.TestPlan_ProblemsFound).Append("\n");

                if (cInvalidAC_LV_Volts_Rows.Count > 0)
                {
                    double dblMin = DTAInstrument.MinimumAC_LV_Volts;
                    double dblMax = DTAInstrument.MaximumAC_LV_Volts;
                    sbErrMsg.Append(string.Format(SR.TestPlan_LV_VoltsOutOfRange, dblMin, dblMax)).Append("\n");
                    sbErrMsg.Append(MessageFormatter.PleaseCorrectRows(cInvalidAC_LV_Volts_Rows)).Append("\n\n");
                }

                if (cInvalidAC_Amps_Rows.Count > 0)
                {
                    double dblMin = M7WindingResistanceTestPlan.Minimum_Amps;
                    double dblMax = M7WindingResistanceTestPlan.Maximum_Amps;
                    sbErrMsg.Append(string.Format(SR.TestPlan_LV_AmpsOutOfRange, dblMin, dblMax)).Append("\n");
                    sbErrMsg.Append(MessageFormatter.PleaseCorrectRows(cInvalidAC_Amps_Rows)).Append("\n\n");
                }

                if (cInvalidDC_Rows.Count > 0)
                {
                    
                    double dblMin = M7WindingResistanceTestPlan.Minimum_DCVoltageLimit;
                    double dblMax = M7WindingResistanceTestPlan.Maximum_DCVoltageLimit;
                    // The DC voltage limit reuses the volts-out-of-range text, filled with the DC
                    // limit range.
                    sbErrMsg.Append(string.Format(SR.TestPlan_LV_VoltsOutOfRange, dblMin, dblMax)).Append("\n");
                    sbErrMsg.Append(MessageFormatter.PleaseCorrectRows(cInvalidDC_Rows)).Append("\n\n");
                }

                MessageBox.Show(sbErrMsg.ToString(), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return bResult;
        }

        /// <summary>
        /// Make sure we don't run a test that has the exact same test leads. Early on in development I used the same
        /// ECircuitDescriptions for Phase A, B and C. This led to both A and C polarity or B and D polarity measuremnts
        /// not varrying since we were moving essentially 5V when measuring the Iexcitation and not testing the entire phase.
        /// </summary>
        private bool DuplicateTestLeads(EPhaseDesignations[] cEPhaseDesignations, ECircuitDescription[] cECircuitDescriptions, ref string sDuplicates)
        {
            // sDuplicates is cleared on every call. With no phases, or fewer circuits than phases,
            // there is nothing to compare and the result is false.
            sDuplicates = string.Empty;
            if (cEPhaseDesignations.Length == 0 || cECircuitDescriptions.Length < cEPhaseDesignations.Length)
                return false;
            //make sure that the phases the user wants to test have different leads, if they are the same they can't run the test.
            List<EPhaseDesignations> cDuplicatePhases = new List<EPhaseDesignations>();
            // Each pair of selected phases is compared once, and a phase that appears in more than
            // one matching pair is still listed only once.
            for (int ixFirstCirc = 0; ixFirstCirc < cEPhaseDesignations.Length; ixFirstCirc++)
            {
                for (int ixSecondCirc = ixFirstCirc + 1; ixSecondCirc < cEPhaseDesignations.Length; ixSecondCirc++)
                {
                    int ixFirstPhase = (int)cEPhaseDesignations[ixFirstCirc]; 
                    int ixSecondPhase = (int)cEPhaseDesignations[ixSecondCirc]; 
                    
                    ECircuitDescription eFirstCircuit;
                    ECircuitDescription eSecondCircuit;
                    
                    // This relies on PhaseA, PhaseB and PhaseC having the integer
                    // values 1, 2 and 3, which map to array indexes 0, 1 and 2.
                    eFirstCircuit = cECircuitDescriptions[ixFirstPhase  - 1];
                    eSecondCircuit =cECircuitDescriptions[ixSecondPhase - 1];

                    if (eFirstCircuit == eSecondCircuit)
                    {
                        if (!cDuplicatePhases.Contains(cEPhaseDesignations[ixFirstCirc]))
                            cDuplicatePhases.Add(cEPhaseDesignations[ixFirstCirc]);

                        if (!cDuplicatePhases.Contains(cEPhaseDesignations[ixSecondCirc]))
                            cDuplicatePhases.Add(cEPhaseDesignations[ixSecondCirc]);
                    }
                }
            }
            if (cDuplicatePhases.Count == 0)
                return false;

            // Sorting puts the phases in enum order so the message reads A, B, C. The count then
            // picks the one-, two- or three-phase message format.
            cDuplicatePhases.Sort();
            List<string> cDuplicateText = new List<string>();
            foreach (EPhaseDesignations ePhaseDesignation in cDuplicatePhases)
            {
                switch(ePhaseDesignation)
                {
                    case EPhaseDesignations.PhaseA:
                        {
                            cDuplicateText.Add(Dta.SessionPreferences.PhaseA_Designation);
                        }
                        break;
                    case EPhaseDesignations.PhaseB:
                        {
                            cDuplicateText.Add(Dta.SessionPreferences.PhaseB_Designation);
                        }
                        break;
                    case EPhaseDesignations.PhaseC:
                        {
                            cDuplicateText.Add(Dta.SessionPreferences.PhaseC_Designation);
                        }
                        break;
                }
            }
            switch (cDuplicatePhases.Count)
            {
                case 1:
                    {
                        sDuplicates = string.Format(SR.IEX_PhaseX, cDuplicateText[0]);
                    }
                    break;
                case 2:
                    {
                        sDuplicates = string.Format(SR.IEX_PhaseXandPhaseY, cDuplicateText[0], cDuplicateText[1]);
                    }
                    break;
                case 3:
                    {
                        sDuplicates = string.Format(SR.IEX_PhaseXandPhaseYandPhaseZ, cDuplicateText[0], cDuplicateText[1], cDuplicateText[2]);
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Convert from selected rows in the grid to display row numbers to make the test UI nice and user friendly
        /// </summary>
        /// <returns></returns>
        private List<int> GridRowToDisplayRow()
        {
            List<int> cDisplayRows = new List<int>();
            foreach (int ixGridRow in this.grid1.SelectedRows)
            {
                // Row 8, the first set's data row, gives (8-7)/4+1 = 1, and row 12 gives 2. Hidden
                // rows of the same group map to the same number.
                int ixTestSet = ((ixGridRow - RFIRSTDATA) / m_iRowsPerGroup) + 1;
                cDisplayRows.Add(ixTestSet);
            }

            return cDisplayRows;
        }

        /// <summary>
        /// Starts from the base keys for Demagnetize and replaces the second key with the
        /// nameplate's configuration string for the listed transformer types and for regulators.
        /// </summary>
        protected override string[] QuickHelpKeys(string sDummyParameter)
        {
            string[] asKeys = base.QuickHelpKeys("Demagnetize");
            string sConfig = null;
            switch (m_oModel.ApparatusType)
            {
                case EApparatus.TwoWindingTransformer:
                case EApparatus.ThreeWindingTransformer_WindingsHVLVTV:
                case EApparatus.ThreeWindingTransformer_WindingsHVLVTert:
                case EApparatus.AutotransformerWithoutTertiary:
                    {
                        sConfig = ((TransformerNameplate)m_oModel.Nameplate).HelpConfigToString();
                    }
                    break;
                case EApparatus.VoltageRegulator:
                    {
                        sConfig = ((VoltageRegulatorNameplate)m_oModel.Nameplate).HelpConfigToString();
                    }
                    break;
            }

            // The second key becomes null for apparatus types not listed, dry-type transformers
            // included.
            asKeys[1] = sConfig;
            return asKeys;
        }
        #endregion //protected/special methods

        #region designer

        /// <summary>
        /// Standard disposal: the components container first, then the base panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: columns up to CDELBTN, header rows 1–6 with merged Setup, Results and
        /// Notes banners and phase blocks, and three sample rows 7–9. InitializeGridLiterals
        /// overwrites the $ placeholder headers on rows 1 and 6, ResyncGridToModel drops the sample
        /// rows by cutting RowCount back to 6, and InitializeGrid later turns UseNewLayoutApproach
        /// on.
        /// </summary>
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
            this.grid1 = new BoundGrid();
            ((ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = GridCellActivateAction.SelectAll | GridCellActivateAction.ClickOnCell;
            this.grid1.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.DoNotChangeCurrentCell;
            this.grid1.ColCount = CDELBTN;
            this.grid1.ColWidthEntries.AddRange(new GridColWidth[] {
                new GridColWidth(0, 35),
                new GridColWidth(1, 26),
                new GridColWidth(2, 25),
                new GridColWidth(3, 132),
                new GridColWidth(4, 45),
                new GridColWidth(5, 45),
                new GridColWidth(6, 45),
                new GridColWidth(7, 5),
                new GridColWidth(8, 75),
                new GridColWidth(9, 75),
                new GridColWidth(10, 70),
                new GridColWidth(11, 75),
                new GridColWidth(12, 75),
                new GridColWidth(13, 70),
                new GridColWidth(14, 75),
                new GridColWidth(15, 75),
                new GridColWidth(16, 70),
                new GridColWidth(GUT2, 5),
                new GridColWidth(CNOTES, 65),
                new GridColWidth(CNOTESBTN, 23),
                new GridColWidth(CDELBTN, 21)});
            this.grid1.CoveredRanges.AddRange(new GridRangeInfo[] {
                GridRangeInfo.Cells(1, CNOTES, 5, CNOTESBTN),
                GridRangeInfo.Cells(2, 8, 5, 10),
                GridRangeInfo.Cells(2, 11, 5, 13),
                GridRangeInfo.Cells(2, 14, 5, 16),
                GridRangeInfo.Cells(1, 8, 1, 16),
                GridRangeInfo.Cells(1, 2, 5, 6),
                GridRangeInfo.Cells(6, 8, 6, 10),
                GridRangeInfo.Cells(8, 8, 8, 10),
                GridRangeInfo.Cells(9, 8, 9, 10),
                GridRangeInfo.Cells(7, 11, 7, 13),
                GridRangeInfo.Cells(8, 11, 8, 13),
                GridRangeInfo.Cells(9, 11, 9, 13),
                GridRangeInfo.Cells(7, 14, 7, 16),
                GridRangeInfo.Cells(8, 14, 8, 16),
                GridRangeInfo.Cells(9, 14, 9, 16),
                GridRangeInfo.Cells(6, 11, 6, 13),
                GridRangeInfo.Cells(6, 14, 6, 16),
                GridRangeInfo.Cells(7, 8, 7, 10)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = GridScrollbarMode.Disabled;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new Point(26, 128);
            this.grid1.Margin = new Padding(4);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = GridRangeInfo.Col(1);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = GridRangeInfo.Col(7);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle3.Range = GridRangeInfo.Cols(CNOTESBTN, CDELBTN);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = GridRangeInfo.Cell(1, 2);
            gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle4.StyleInfo.Text = "$Setup";
            gridRangeStyle5.Range = GridRangeInfo.Cell(1, 8);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle5.StyleInfo.Text = "$Results";
            gridRangeStyle6.Range = GridRangeInfo.Cells(1, GUT2, 9, GUT2);
            gridRangeStyle6.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle7.Range = GridRangeInfo.Cell(1, CNOTES);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.Text = "$Notes";
            gridRangeStyle8.Range = GridRangeInfo.Cell(2, 2);
            gridRangeStyle8.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle8.StyleInfo.Text = "";
            gridRangeStyle9.Range = GridRangeInfo.Cells(2, 8, 5, 8);
            gridRangeStyle9.StyleInfo.CellType = "Control";
            gridRangeStyle10.Range = GridRangeInfo.Cells(2, 10, 5, 11);
            gridRangeStyle10.StyleInfo.CellType = "Control";
            gridRangeStyle11.Range = GridRangeInfo.Cells(2, 13, 5, 14);
            gridRangeStyle11.StyleInfo.CellType = "Control";
            gridRangeStyle12.Range = GridRangeInfo.Cells(2, 16, 5, 16);
            gridRangeStyle12.StyleInfo.CellType = "Control";
            gridRangeStyle13.Range = GridRangeInfo.Cell(2, CNOTES);
            gridRangeStyle13.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle13.StyleInfo.Text = "";
            gridRangeStyle14.Range = GridRangeInfo.Row(6);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle15.Range = GridRangeInfo.Cell(6, 1);
            gridRangeStyle15.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle16.Range = GridRangeInfo.Cell(6, 2);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle16.StyleInfo.Text = "#";
            gridRangeStyle17.Range = GridRangeInfo.Cell(6, 3);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle17.StyleInfo.Text = "$Label";
            gridRangeStyle18.Range = GridRangeInfo.Cell(6, 4);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle18.StyleInfo.Text = "$AC V\\n[V]";
            gridRangeStyle19.Range = GridRangeInfo.Cell(6, 5);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle19.StyleInfo.Text = "DC I\\n[A]";
            gridRangeStyle20.Range = GridRangeInfo.Cell(6, 6);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle20.StyleInfo.Text = "$DC V\\n[V]";
            gridRangeStyle21.Range = GridRangeInfo.Cell(6, 7);
            gridRangeStyle21.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle22.Range = GridRangeInfo.Cell(6, 8);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle22.StyleInfo.Text = "$Test Completed";
            gridRangeStyle23.Range = GridRangeInfo.Cells(6, 9, 6, 10);
            gridRangeStyle23.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle23.StyleInfo.Text = "";
            gridRangeStyle24.Range = GridRangeInfo.Cell(6, 11);
            gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle24.StyleInfo.Text = "$Test Completed";
            gridRangeStyle25.Range = GridRangeInfo.Cells(6, 12, 6, 13);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle25.StyleInfo.Text = "";
            gridRangeStyle26.Range = GridRangeInfo.Cell(6, 14);
            gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle26.StyleInfo.Text = "$Test Completed";
            gridRangeStyle27.Range = GridRangeInfo.Cells(6, 15, 6, 16);
            gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle27.StyleInfo.Text = "";
            gridRangeStyle28.Range = GridRangeInfo.Cells(6, CNOTES, 6, CNOTESBTN);
            gridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle28.StyleInfo.Text = "";
            gridRangeStyle29.Range = GridRangeInfo.Cell(6, CDELBTN);
            gridRangeStyle29.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle30.Range = GridRangeInfo.Cell(7, 2);
            gridRangeStyle30.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle30.StyleInfo.CellType = "Static";
            gridRangeStyle30.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle30.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle30.StyleInfo.Text = "1";
            gridRangeStyle31.Range = GridRangeInfo.Cell(7, 3);
            gridRangeStyle31.StyleInfo.Text = "$Excitation Current";
            gridRangeStyle32.Range = GridRangeInfo.Cell(7, 5);
            gridRangeStyle32.StyleInfo.Text = "NA";
            gridRangeStyle33.Range = GridRangeInfo.Cells(7, 8, 9, 8);
            gridRangeStyle33.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle33.StyleInfo.CellType = "CheckBox";
            gridRangeStyle34.Range = GridRangeInfo.Cell(7, 10);
            gridRangeStyle34.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle34.StyleInfo.CellType = "TextBox";
            gridRangeStyle34.StyleInfo.Text = "";
            gridRangeStyle35.Range = GridRangeInfo.Cells(7, 11, 9, 11);
            gridRangeStyle35.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle35.StyleInfo.CellType = "CheckBox";
            gridRangeStyle36.Range = GridRangeInfo.Cell(7, 13);
            gridRangeStyle36.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle36.StyleInfo.CellType = "TextBox";
            gridRangeStyle36.StyleInfo.Text = "";
            gridRangeStyle37.Range = GridRangeInfo.Cells(7, 14, 9, 14);
            gridRangeStyle37.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle37.StyleInfo.CellType = "CheckBox";
            gridRangeStyle38.Range = GridRangeInfo.Cell(7, 16);
            gridRangeStyle38.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle38.StyleInfo.CellType = "TextBox";
            gridRangeStyle38.StyleInfo.Text = "";
            gridRangeStyle39.Range = GridRangeInfo.Cell(7, CNOTES);
            gridRangeStyle39.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle39.StyleInfo.CellType = "TextBox";
            gridRangeStyle40.Range = GridRangeInfo.Cell(7, CNOTESBTN);
            gridRangeStyle40.StyleInfo.BaseStyle = "";
            gridRangeStyle41.Range = GridRangeInfo.Cell(8, 2);
            gridRangeStyle41.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle41.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle41.StyleInfo.Text = "2";
            gridRangeStyle42.Range = GridRangeInfo.Cell(8, 3);
            gridRangeStyle42.StyleInfo.Text = "$Demagnetization Test";
            gridRangeStyle43.Range = GridRangeInfo.Cell(8, 4);
            gridRangeStyle43.StyleInfo.Text = "NA";
            gridRangeStyle44.Range = GridRangeInfo.Cell(8, 5);
            gridRangeStyle44.StyleInfo.Text = "";
            gridRangeStyle45.Range = GridRangeInfo.Cells(8, 10, 9, 10);
            gridRangeStyle45.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle45.StyleInfo.CellType = "TextBox";
            gridRangeStyle46.Range = GridRangeInfo.Cells(8, 13, 9, 13);
            gridRangeStyle46.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle46.StyleInfo.CellType = "TextBox";
            gridRangeStyle47.Range = GridRangeInfo.Cells(8, 16, 9, 16);
            gridRangeStyle47.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle47.StyleInfo.CellType = "TextBox";
            gridRangeStyle48.Range = GridRangeInfo.Cell(9, 2);
            gridRangeStyle48.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle48.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle48.StyleInfo.Text = "3";
            gridRangeStyle49.Range = GridRangeInfo.Cell(9, 3);
            gridRangeStyle49.StyleInfo.Text = "$Excitation Current";
            gridRangeStyle50.Range = GridRangeInfo.Cell(9, 5);
            gridRangeStyle50.StyleInfo.Text = "NA";
            this.grid1.RangeStyles.AddRange(new GridRangeStyle[] {
                gridRangeStyle1,
                gridRangeStyle2,
                gridRangeStyle3,
                gridRangeStyle4,
                gridRangeStyle5,
                gridRangeStyle6,
                gridRangeStyle7,
                gridRangeStyle8,
                gridRangeStyle9,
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
                gridRangeStyle50});
            this.grid1.ResizeColsBehavior = GridResizeCellsBehavior.ResizeSingle | GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.OutlineHeaders;
            this.grid1.RightToLeft = RightToLeft.No;
            this.grid1.RowCount = 9;
            this.grid1.RowHeightEntries.AddRange(new GridRowHeight[] {
                new GridRowHeight(0, 21),
                new GridRowHeight(2, 23),
                new GridRowHeight(3, 27),
                new GridRowHeight(6, 36)});
            this.grid1.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grid1.Size = new Size(1510, 271);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 1;
            this.grid1.ThemesEnabled = true;
            this.grid1.UseNewLayoutApproach = false;
            this.grid1.UseRightToLeftCompatibleTextBox = true;
            this.grid1.VerticalThumbTrack = true;
            this.grid1.VMargin = 10;
            this.grid1.VScrollBehavior = GridScrollbarMode.Disabled;
            this.grid1.VScrollPixel = true;
            this.grid1.WatermarkString = null;
            this.grid1.WrapByColumns = false;
            // 
            // DemagnetizationPanel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Margin = new Padding(4);
            this.Name = "DemagnetizationPanel";
            this.Size = new Size(1601, 623);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);
        }

        private IContainer components = null;
        private BoundGrid grid1;

        #endregion designer

        #region other

        private int[] m_ixSelectableDisplayRowToGridRowMapping;   // When user selects a displayrow in the grid, this tells you which row in the grid is actually holding that data
        private int m_ixLastDisplayRowNumber = 0;               // The last display row number (+1) that we allocated. Reset in all cases before resyncing
        
        /// <summary>
        /// The phase A, B and C controls, created in InitializePhaseControls and hosted in grid row
        /// RPHASE.
        /// </summary>
        private DemagTestControl m_oPhase1Control = null;
        private DemagTestControl m_oPhase2Control = null;
        private DemagTestControl m_oPhase3Control = null;
        /// <summary>
        /// Ties the three phase checkboxes together and calls PhaseSelectChanged on a click.
        /// </summary>
        private CheckboxRadialController m_oRadialController = null;

        /// <summary>
        /// Demagnetization tests of the current session apparatus, set by ResyncToModel. The combo
        /// handlers write into its Connections, and the grid rows are built from its
        /// DemagTestSetList. It is null when there is no model.
        /// </summary>
        private DemagnetizationTest m_oDemagTests = null;

        /// <summary>
        /// Rows per test set: a hidden top row, the data row, a hidden row and a thin separator. An
        /// offset from RFIRSTDATA divided by it gives the test-set index, and a remainder of 1
        /// marks the data row.
        /// </summary>
        private int m_iRowsPerGroup = 4;

        // Rows in the grid..
        protected const int RHDR1                       = 1;      // First header row
        /// <summary>
        /// The phase controls sit in row 2, and the designer merges rows 2–5 of each phase block
        /// around them.
        /// </summary>
        protected const int RPHASE                      = 2;      // Row holding the phase controls
        protected const int RHDR2                       = 6;      // Column header row
        /// <summary>
        /// Data starts at row 7, below the frozen header rows 1–6. Every row offset used by the run
        /// and validation code is measured from here.
        /// </summary>
        protected const int RFIRSTDATA                  = 7;      // First data row
        protected const int RFROZEN                     = 6;      // Number of frozen rows

        // Columns in the grid..
        // Columns that are common across all grids..
        protected const int CSETUPHDR                   = 2;      // Header of this thing.
        protected const int CRSLTHDR                    = 8;      // Header of this thing.

        /// <summary>
        /// The phase control columns are the same as the completed columns, and phase A's is also
        /// the results header column, so each phase's controls sit above its checkmark column.
        /// </summary>
        protected const int CPHASE1                     = 8;      // Phase A control
        protected const int CPHASE2                     = 11;     // Phase B control
        protected const int CPHASE3                     = 14;     // Phase C control

        /// <summary>
        /// Column 1 holds the add button and is the grid's marker column. It is also the column
        /// passed to GetSelectedRowsForTest.
        /// </summary>
        protected const int CADDBTN                     = 1;

        protected const int CNUMB                       = 2;      // #
        protected const int CLABEL                      = 3;      // Camps, volts, mVA, description

        protected const int CVOLTSAC                    = 4;      // Requested AC Voltage (Volts)
        protected const int CAMPSDC                     = 5;      // Requested DC Current (Amps)
        protected const int CDCVOLTLIMIT                = 6;      // Requested Voltage Limit.

        protected const int GUT1                        = 7;      // Gutter between readings and setup.

        /// <summary>
        /// Each completed column is merged with the two columns to its right, giving three phase
        /// blocks: 8–10, 11–13 and 14–16.
        /// </summary>
        protected const int CCOMPLETED1                 = 8;
        protected const int CCOMPLETED2                 = 11;
        protected const int CCOMPLETED3                 = 14;
        /// <summary>
        /// GUT2 bounds the columns hidden on single-phase apparatus: from CPHASE2 up to, but not
        /// including, column 17.
        /// </summary>
        protected const int GUT2                        = 17;     // Gutter before the notes
        protected const int CNOTES                      = 18;     // Notes

        protected const int CNOTESBTN                   = 19;     // Notes Button
        protected const int CDELBTN                     = 20;     // Delete Buttons

        #endregion other
    }
}
