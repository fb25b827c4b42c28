/*
 * Turns user-configured power-factor rows into test runs. For each selected row it maps the row's
 * line configuration to an instrument mode, a base frequency and three flags, then builds
 * parameters from the row's requested kV and the instrument's circuit. If the HV range check fails
 * for the batch, nothing runs. Results come either from a manual-entry dialog or from the
 * instrument progress dialog, and on OK only the completed slots are written back to their rows,
 * with an optional M4100 recalculation first. CalculateResults then recomputes the corrected power
 * factor across the session apparatus's overall tests. Parameter and result arrays are parallel
 * and indexed by selection position, while TestRow links each slot back to its row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Obsaro.Infrastructure;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;
using Obsaro.DtaInstrument;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.DtaCommon;

namespace Obsaro.ObsaroTestAssistant.Test
{
    /// <summary>
    /// Test plan for user-configured power-factor rows. Each row's line configuration chooses the
    /// test mode, base frequency, 10 kV referencing, reversal and resonator filter.
    /// </summary>
    public class ConfigurablePowerFactorTestPlan : BaseTestPlan
    {
        #region Constructor

        /// <summary>
        /// This class declares no fields of its own, so each TestSequencer call builds its
        /// parameter and result arrays from its arguments.
        /// </summary>
        public ConfigurablePowerFactorTestPlan(DataModel oModel)
        {
            Model = oModel;
        }

        #endregion

        /// <summary>
        /// cSelectedRows holds indexes into cMiscOverallTestRows, and cGridRows is paired with it
        /// by position when row numbers are set; both are used in the order given. Returns false,
        /// leaving every row unchanged, when the HV range check fails or the dialog ends without
        /// OK. Returns true after the tested rows are updated and CalculateResults has run.
        /// </summary>
        public bool TestSequencer(List<int> cSelectedRows, List<ConfigurablePowerFactorTest> cMiscOverallTestRows, List<int> cGridRows)
        {
            // Slot i of both arrays belongs to the i-th selected row, so an empty selection gives
            // zero-length arrays.
            PowerFactorTestParameters[] cPFTestParams = new PowerFactorTestParameters[cSelectedRows.Count];
            PowerFactorTestResults[] cPFTestResults = SetupPowerFactorTestResults(cSelectedRows.Count);
            int iArray = 0;
            foreach (int iRow in cSelectedRows)
            {
                EInstrumentTestMode eInstTestMode = EInstrumentTestMode.GroundedSpecimen;
                bool bReferenceTo10kV = true;
                bool bPerformReversal = true;
                bool useResonatorFilter = false;
                // These are the defaults for configurations not listed below: grounded, session
                // frequency, referenced to 10 kV, reversal on, no resonator.
                EBaseFrequency eBaseFrequency = (Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz60) ? (EBaseFrequency.FREQ_60HZ) : (EBaseFrequency.FREQ_50HZ);

                // Example: Both60Hz10kVRes gives FREQ_60HZ, ReferenceTo10kV false and the
                // resonator filter on, and keeps the grounded mode and the reversal default.
                // GSTGSTPlus gives ungrounded mode, ReferenceTo10kV false, reversal on, no
                // resonator and the session frequency.
                switch (cMiscOverallTestRows[iRow].LineConfiguration)
                {
                    // The 25 Hz configurations send FREQ_50HZ as the base frequency, so 25 Hz
                    // and 50 Hz share that setting.
                    case ELineConfiguration.Both25Hz:
                        {
                            eBaseFrequency = EBaseFrequency.FREQ_50HZ;
                            break;
                        }
                    case ELineConfiguration.Both60Hz:
                        {
                            eBaseFrequency = EBaseFrequency.FREQ_60HZ;
                            break;
                        }
                    case ELineConfiguration.Both25Hz10kV:
                        {
                            eBaseFrequency = EBaseFrequency.FREQ_50HZ;
                            // The 10kV configurations clear ReferenceTo10kV, which later decides
                            // whether M4100 results get their power factor recalculated.
                            bReferenceTo10kV = false;
                            break;
                        }
                    case ELineConfiguration.Both60Hz10kV:
                        {
                            eBaseFrequency = EBaseFrequency.FREQ_60HZ;
                            bReferenceTo10kV = false;
                            break;
                        }
                    // Every GST/UST variant switches to ungrounded-specimen mode. The "50"
                    // variants and the plain ungrounded ones also turn reversal off.
                    case ELineConfiguration.GSTGPlus:
                        {
                            eInstTestMode = EInstrumentTestMode.UngroundedSpecimen;
                            break;
                        }
                    // Unlike UngroundedSpecimen, this variant keeps ReferenceTo10kV true and only
                    // turns reversal off.
                    case ELineConfiguration.UngroundedSpecimen50:
                        {
                            eInstTestMode = EInstrumentTestMode.UngroundedSpecimen;
                            bPerformReversal = false;
                            break;
                        }
                    case ELineConfiguration.GSTGSTPlus:
                        {
                            eInstTestMode = EInstrumentTestMode.UngroundedSpecimen;
                            bReferenceTo10kV = false;
                            break;
                        }
                    case ELineConfiguration.UngroundedSpecimen:
                        {
                            eInstTestMode = EInstrumentTestMode.UngroundedSpecimen;
                            bReferenceTo10kV = false;
                            bPerformReversal = false;
                            break;
                        }
                    // Each Res case has the same settings as the case of the same name without
                    // Res, and additionally turns on the resonator filter.
                    case ELineConfiguration.Both25HzRes:
                        {
                            eBaseFrequency = EBaseFrequency.FREQ_50HZ;
                            useResonatorFilter = true;
                            break;
                        }
                    case ELineConfiguration.Both60HzRes:
                        {
                            eBaseFrequency = EBaseFrequency.FREQ_60HZ;
                            useResonatorFilter = true;
                            break;
                        }
                    case ELineConfiguration.Both25Hz10kVRes:
                        {
                            eBaseFrequency = EBaseFrequency.FREQ_50HZ;
                            bReferenceTo10kV = false;
                            useResonatorFilter = true;
                            break;
                        }
                    case ELineConfiguration.Both60Hz10kVRes:
                        {
                            eBaseFrequency = EBaseFrequency.FREQ_60HZ;
                            bReferenceTo10kV = false;
                            useResonatorFilter = true;
                            break;
                        }
                    case ELineConfiguration.GSTGPlusRes:
                        {
                            eInstTestMode = EInstrumentTestMode.UngroundedSpecimen;
                            useResonatorFilter = true;
                            break;
                        }
                    case ELineConfiguration.UngroundedSpecimen50Res:
                        {
                            eInstTestMode = EInstrumentTestMode.UngroundedSpecimen;
                            useResonatorFilter = true;
                            bPerformReversal = false;
                            break;
                        }
                    case ELineConfiguration.GSTGSTPlusRes:
                        {
                            eInstTestMode = EInstrumentTestMode.UngroundedSpecimen;
                            useResonatorFilter = true;
                            bReferenceTo10kV = false;
                            break;
                        }
                    case ELineConfiguration.UngroundedSpecimenRes:
                        {
                            eInstTestMode = EInstrumentTestMode.UngroundedSpecimen;
                            useResonatorFilter = true;
                            bReferenceTo10kV = false;
                            bPerformReversal = false;
                            break;
                        }
                }
                // The circuit depends on the instrument configuration, not on a table passed in by
                // the caller.
                cPFTestParams[iArray] = SetupPowerFactorTestParams(cMiscOverallTestRows[iRow].RequestedTestkV, cMiscOverallTestRows[iRow].GetCircuit(DTAInstrument.InstrumentConfiguration), eInstTestMode, eBaseFrequency);
                // The three flags are set on the built object because SetupPowerFactorTestParams
                // is given only the kV, circuit, mode and frequency.
                cPFTestParams[iArray].ReferenceTo10kV = bReferenceTo10kV;
                cPFTestParams[iArray].PerformReversal = bPerformReversal;
                cPFTestParams[iArray].UseResonatorFilter = useResonatorFilter;
                // iArray counts selected rows, so a slot index generally differs from the row
                // index iRow.
                iArray++;
            }

            // The check runs on the whole batch before any dialog opens, so one out-of-range kV
            // stops every row.
            if (!CheckHVRange(cPFTestParams))
            {
                return false;
            }

            // Row numbers must be set before the display labels are built, because
            // SetupMiscDisplayLabels reads TestRow to find each row's line configuration.
            SetupRowNumbers(cPFTestParams, cSelectedRows, cGridRows);
            // There is one label list per slot, in the same order as cPFTestParams, and it goes to
            // the progress dialog; the manual path does not use it.
            List<GridRowList> cDisplayLabels = SetupMiscDisplayLabels(cPFTestParams, cMiscOverallTestRows);

            DialogResult oDialogResult = DialogResult.None;
            int iNumberTested = 0;

            if (ConfigurationParams.ManualDataEntry == true)
            {
                // IwcData is gathered in selection order, so cIwcData[i] matches cPFTestParams[i]
                // and cPFTestResults[i].
                IwcData[] cIwcData = new IwcData[cPFTestResults.Length];
                iArray = 0;
                foreach (int iRow in cSelectedRows)
                {
                    cIwcData[iArray++] = cMiscOverallTestRows[iRow].IwcData;
                }
                // Array covariance lets the same parameter array be passed as TestParameters[]; it
                // refers to the same array, not a copy.
                TestParameters[] cTestParams = cPFTestParams;
                using (ManualPowerFactorDialog manualDialog = new ManualPowerFactorDialog(cTestParams, cPFTestResults, cIwcData, true, true, true))
                {
                    oDialogResult = manualDialog.ShowDialog();
                    // Manual entry counts every slot as tested; the count is used only if the
                    // dialog returned OK.
                    iNumberTested = cPFTestResults.Length;
                }
            }
            else
            {
                using (PowerFactorTestProgress oPFTestProgress = new PowerFactorTestProgress(DTAInstrument.SelectedInstrument, ConfigurationParams, cPFTestParams, cPFTestResults, cDisplayLabels))
                {
                    oPFTestProgress.Text = SR.TestProgress_CustomDiagnosticTest;
                    oDialogResult = oPFTestProgress.ShowDialog(DtaDispatcher.DtaMainForm);

                    if (oDialogResult == DialogResult.OK)
                    {
                        // The instrument run may stop early, so only the first NumberOfRowsTested
                        // slots are treated as holding results.
                        iNumberTested = oPFTestProgress.NumberOfRowsTested;
                    }
                }
            }

            // Any result other than OK discards whatever the dialog filled in, and no row is
            // written.
            if (oDialogResult != DialogResult.OK)
            {
                return false;
            }

            // Slots from iNumberTested onward are skipped, so their rows keep their previous
            // values.
            for (int iResult = 0; iResult < iNumberTested; iResult++)
            {
                // TestRow, set by SetupRowNumbers, maps the slot back to its index in
                // cMiscOverallTestRows.
                ConfigurablePowerFactorTest oTestRow = cMiscOverallTestRows[cPFTestParams[iResult].TestRow];
                // Only on an M4100 instrument, results not referenced to 10 kV have their power
                // factor recomputed from the actual values before they are stored.
                if (!cPFTestParams[iResult].ReferenceTo10kV && DTAInstrument.SelectedInstrument is M4100Instrument)
                {
                    // The recalculation runs on the result before UpdatePowerFactorResults copies
                    // it, so the row receives the recalculated value.
                    RecalculatePowerFactorForActualValues(cPFTestResults[iResult]);
                }
                UpdatePowerFactorResults(oTestRow, cPFTestResults[iResult]);
                // Inductance is copied separately because it is not part of the common result
                // update.
                oTestRow.Inductance = cPFTestResults[iResult].Inductance;
            }

            // Correction is recomputed for every overall test of the session apparatus, not just
            // for the rows tested in this run.
            CalculateResults();

            return true;
        }

        /// <summary>
        /// Recomputes Pfc for every overall test of the apparatus from that test's own stored
        /// correction factor. Example: Pfm 0.40 with factor 0.85 gives Pfc 0.34. If either value is
        /// missing, both are cleared to double.MinValue.
        /// </summary>
        protected override void CalculateResults()
        {
            // Works on the session apparatus's list from the model rather than on the rows passed
            // to TestSequencer; a null list leaves everything unchanged.
            List<OverallTest> oMiscTests = m_oModel.CurrentSessionApparatus.OverallTests;
            if (oMiscTests == null)
                return;

            foreach (OverallTest oCT in oMiscTests)
            {
                double correctionFactor = oCT.CorrectionFactor;
                // double.MinValue marks a missing value. Each test is handled on its own, so one
                // missing factor does not affect the others.
                if (oCT.Pfm != double.MinValue  &&
                    correctionFactor != double.MinValue)
                {
                    oCT.CorrectionFactor = correctionFactor;
                    oCT.Pfc = oCT.Pfm * correctionFactor;  // = Pfr
                }
                else
                {
                    oCT.CorrectionFactor = oCT.Pfc = double.MinValue;
                }
            }
        }

        /// <summary>
        /// Each slot gets three label rows: the circuit name, the line configuration name and the
        /// formatted requested kV. The enum names come from the data model's localizer.
        /// </summary>
        private List<GridRowList> SetupMiscDisplayLabels(PowerFactorTestParameters[] cPFTestParams, List<ConfigurablePowerFactorTest> cMiscOverallTestRows)
        {
            List<GridRowList> cDataLabels = new List<GridRowList>();
            foreach (PowerFactorTestParameters oPFTestParams in cPFTestParams)
            {
                GridRowList oLabels = new GridRowList();

                oLabels.AddRow(SR.TestPlanLabel_Circuit, Dta7DataModelLib.Localizer.EnumString(typeof(ECircuitDescription), oPFTestParams.CircuitDescription));
                // The line configuration is taken from the source row that TestRow points to, so a
                // wrong TestRow would label the slot with another row's configuration.
                string strlineConfiguration = Dta7DataModelLib.Localizer.EnumString(typeof(ELineConfiguration), cMiscOverallTestRows[oPFTestParams.TestRow].LineConfiguration);
                oLabels.AddRow(SR.TestPlanLabel_TestType, strlineConfiguration);
                oLabels.AddRow(SR.TestPlanLabel_Voltage, FormatkV(oPFTestParams.RequestedTestkV));

                cDataLabels.Add(oLabels);
            }

            return cDataLabels;
        }
    }
}
