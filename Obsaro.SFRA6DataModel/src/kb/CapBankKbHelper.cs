using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Threading;

namespace Obsaro.SFRA6DataModel.kb
{
    /// <summary>
    /// Builds the tab-separated input for the capacitor bank expert system and maps its numbered
    /// output lines back to the overall tests that produced them.
    /// </summary>
    public class CapBankKbHelper
    {
        /*--------------------------------------WARNING-----------------------------------------
			This function tightly couples this class with the Capacitor Bank Expert System.
			If the expert system is changed, this likely needs changed as well.
		*/

        /// <summary>
        /// Generate a string that can be passed into the Capacitor Bank Expert System.  It's not
        /// very convenient to write out this string, so a few temporary string builders create
        /// and append parts of the string that will be required later.
        /// </summary>
        /// <param name="oModel">Datamodel object which contains test data</param>
        /// <param name="ePhaseDesignation">Phase designation to generate this input data for</param>
        /// <param name="cKbOverallTests">Output variable that gets a list of the overall tests sent to 
        /// the KB, so the messages can be merged with test data in the datamodel object upon return</param>
        /// <returns>String of KB input data</returns>
        public static string GetKbInputData(DataModel oModel, EPhaseDesignations ePhaseDesignation, ref List<CapacitorBankOverallTest> cKbOverallTests)
        {
            // Build the text input for the KB by concatenating several strings
            StringBuilder sbTotalStr = new StringBuilder();

            // Get some important / often used variables
            ManufacturerTable.MfrCode(oModel.Nameplate.Mfr);
            CapacitorBankNameplate oNP = ((CapacitorBankNameplate)oModel.Nameplate);

            // Add the global variables to the string output
            KbInputHelper.AddKbVariable(sbTotalStr, "[Language]", Thread.CurrentThread.CurrentUICulture.Name);
            KbInputHelper.AddKbVariable(sbTotalStr, "[Sections]", oNP.Sections);
            KbInputHelper.AddKbVariable(sbTotalStr, "[Groups]", oNP.Groups);
            KbInputHelper.AddKbVariable(sbTotalStr, "[Units]", oNP.Units);
            KbInputHelper.AddKbVariable(sbTotalStr, "[Configuration]", oNP.Configuration.ToString());
            KbInputHelper.AddKbVariable(sbTotalStr, "[Phases]", (oNP.Phases == ENumPhases.Single) ? 1 : 3);

            StringBuilder sbOverall = new StringBuilder();
            sbOverall.Append("[PhaseOverall]\t");

            StringBuilder sbNameplate = new StringBuilder();
            sbNameplate.Append("[NameplatePhase]\t");

            StringBuilder sbNameplateNeutral = new StringBuilder();
            sbNameplateNeutral.Append("[NameplateNeutral]\t");

            // Create a list of the overall tests that were sent to the KB, to send back later
            int nIndex = 1;
            // The order of this list must match the row numbers written below, because
            // ApplyKbRatingsToModel uses an output line number minus one as an index into it. For
            // example, a rating on line 3 goes to the third test added here.
            cKbOverallTests = new List<CapacitorBankOverallTest>();

            // Phase overall tests, both as part of a unit, and groups
            foreach (CapacitorBankOverallTest oOverall in oModel.GetCapacitorBankOverallTestList())
            {
                // Only tests for the requested phase are sent, so each phase gets its own input
                // string and its own list.
                if (oOverall.Connections.PhaseDesignation == ePhaseDesignation)
                {
                    cKbOverallTests.Add(oOverall);

                    // A test with an empty CapId goes out with an empty description, and the
                    // nameplate is never looked up for it.
                    string s = (oOverall.CapId == System.Guid.Empty) ? String.Empty : CapBankCapacitorFields
                        .GetCapacitorNameplate(oNP.CapBankCapacitor.PhaseCapacitor, oOverall.CapId).Description;
                    // Each test adds four tab-terminated fields: row number, description, Pfc and
                    // measured capacitance. Invariant culture keeps the decimal separator the same
                    // whatever the UI language is.
                    sbOverall.Append(String.Format(CultureInfo.InvariantCulture,
                        "{0}\t{1}\t{2}\t{3}\t",
                         nIndex++,
                         KbInputHelper.AsKbInput(s),
                         KbInputHelper.AsKbInput(oOverall.Pfc),
                         KbInputHelper.AsKbInput(oOverall.MeasuredCapacitance)));

                    // When the unit number reaches the nameplate unit count, the matching group
                    // overall row is inserted straight after that unit's row. It is written here
                    // so it sits inside the run of tests instead of after them.
                    if (oOverall.Connections.UnitNumber == oNP.Units)
                    {
                        // The overall tests below here are the group versions of the overall tests, which need to be added too,
                        // but in the middle of the group tests instead of at the end.  The overall group is an overall test
                        // that should be the last set of overall tests before the neutral overall tests begin.  The upshot is
                        // that we have to add these in a very ugly way here by looking just outside the group, then push the
                        // overall onto the list of overall tests sent to the KB, and writing it no matter which iteration of
                        // the group tests loop we're in.
                        List<CapacitorBankOverallTest> cGroupOveralls = oModel.GetCapacitorBankOverallGroupTestList();
                        // Int32.MinValue is passed where a unit number would go, to select the
                        // group-level entry. The returned index is used without a range check, so
                        // every group needs a matching group overall test.
                        int nGroupOverallIndex = oModel.GetCapBankOverallTestIdx(cGroupOveralls, ePhaseDesignation,
                            oOverall.Connections.SectionNumber, oOverall.Connections.GroupNumber, Int32.MinValue);

                        CapacitorBankOverallTest oGroupOverall = cGroupOveralls[nGroupOverallIndex];
                        // This added entry takes the next row number, which keeps the list index
                        // and the row number in step.
                        cKbOverallTests.Add(oGroupOverall);

                        s = (oGroupOverall.CapId == System.Guid.Empty) ? String.Empty : CapBankCapacitorFields
                            .GetCapacitorNameplate(oNP.CapBankCapacitor.PhaseCapacitor, oGroupOverall.CapId).Description;
                        sbOverall.Append(String.Format(CultureInfo.InvariantCulture,
                            "{0}\t{1}\t{2}\t{3}\t",
                             nIndex++,
                             KbInputHelper.AsKbInput(s),
                             KbInputHelper.AsKbInput(oGroupOverall.Pfc),
                             KbInputHelper.AsKbInput(oGroupOverall.MeasuredCapacitance)));
                    }
                }
            }

            // Overall group tests
            foreach (CapacitorBankOverallTest oGroupOverall in oModel.GetCapacitorBankOverallGroupTestList())
            {
                // This loop writes, after the per-unit rows, every group overall for the phase
                // that the unit loop did not already write, so each group test appears once.
                if ((oGroupOverall.Connections.PhaseDesignation == ePhaseDesignation) && !cKbOverallTests.Contains(oGroupOverall))
                {
                    cKbOverallTests.Add(oGroupOverall);

                    string s = (oGroupOverall.CapId == System.Guid.Empty) ? String.Empty : CapBankCapacitorFields
                        .GetCapacitorNameplate(oNP.CapBankCapacitor.PhaseCapacitor, oGroupOverall.CapId).Description;
                    sbOverall.Append(String.Format(CultureInfo.InvariantCulture,
                        "{0}\t{1}\t{2}\t{3}\t",
                         nIndex++,
                         KbInputHelper.AsKbInput(s),
                         KbInputHelper.AsKbInput(oGroupOverall.Pfc),
                         KbInputHelper.AsKbInput(oGroupOverall.MeasuredCapacitance)));
                }
            }

            // Neutral overall tests
            foreach (CapacitorBankOverallTest oNeutralOverall in oModel.GetCapacitorBankOverallNeutralTestList())
            {
                // Neutral tests look up their descriptions in the neutral capacitor table, not the
                // phase table.
                if (oNeutralOverall.Connections.PhaseDesignation == ePhaseDesignation)
                {
                    cKbOverallTests.Add(oNeutralOverall);

                    // A test with an empty CapId goes out with an empty description, and the
                    // nameplate is never looked up for it.
                    string s = (oNeutralOverall.CapId == System.Guid.Empty) ? String.Empty : CapBankCapacitorFields.GetCapacitorNameplate(oNP.CapBankCapacitor.NeutralCapacitor, oNeutralOverall.CapId).Description;
                    sbOverall.Append(String.Format(CultureInfo.InvariantCulture,
                        "{0}\t{1}\t{2}\t{3}\t",
                         nIndex++,
                         KbInputHelper.AsKbInput(s),
                         KbInputHelper.AsKbInput(oNeutralOverall.Pfc),
                         KbInputHelper.AsKbInput(oNeutralOverall.MeasuredCapacitance)));
                }
            }

            // Phase capacitors from the nameplate
            foreach (CapBankCapacitorFields oCapFields in oNP.CapBankCapacitor.PhaseCapacitor)
            {
                // Description and Mfg are written as they are, unlike the numeric fields, which go
                // through AsKbInput.
                sbNameplate.Append(String.Format(CultureInfo.InvariantCulture,
                    "{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t",
                    oCapFields.Description,
                    oCapFields.Mfg,
                    KbInputHelper.AsKbInput(oCapFields.Voltage),
                    KbInputHelper.AsKbInput(oCapFields.kVAR),
                    KbInputHelper.AsKbInput(oCapFields.Capacitance),
                    KbInputHelper.AsKbInput(oCapFields.PercentPF)));
            }

            // Neutral capacitors from the nameplate
            foreach (CapBankCapacitorFields oCapFields in oNP.CapBankCapacitor.NeutralCapacitor)
            {
                sbNameplateNeutral.Append(String.Format(CultureInfo.InvariantCulture,
                    "{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t",
                    oCapFields.Description,
                    oCapFields.Mfg,
                    KbInputHelper.AsKbInput(oCapFields.Voltage),
                    KbInputHelper.AsKbInput(oCapFields.kVAR),
                    KbInputHelper.AsKbInput(oCapFields.Capacitance),
                    KbInputHelper.AsKbInput(oCapFields.PercentPF)));
            }

            // Overall rows are written first, then the phase nameplate, then the neutral
            // nameplate, each as one tagged line. The expert system reads this fixed layout.
            sbTotalStr.AppendLine(sbOverall.ToString());
            sbTotalStr.AppendLine(sbNameplate.ToString());
            sbTotalStr.AppendLine(sbNameplateNeutral.ToString());
            return sbTotalStr.ToString();
        }

        /// <summary>
        /// This gets called after the KB finishes processing.  It hooks up
        /// the output from the KB with the overall tests in the datamodel which were sent
        /// into the KB.
        /// </summary>
        /// <param name="cInfos"></param>
        /// <param name="oModel"></param>
        /// <param name="cKbOverallTests"></param>
        public static void ApplyKbRatingsToModel(List<KbOutputInfo> cInfos, DataModel oModel, List<CapacitorBankOverallTest> cKbOverallTests)
        {
            // If no tests were sent, there is nothing to map the output to, so it is ignored.
            if ((cKbOverallTests == null) || (cKbOverallTests.Count < 1))
                return;

            foreach (KbOutputInfo koi in cInfos)
            {
                // Output lines are numbered from 1. Lines past the end of the list are skipped. A
                // line number of zero or less would give a negative index, which this check does
                // not catch.
                if (koi.LineNumber - 1 < cKbOverallTests.Count)
                {
                    CapacitorBankOverallTest oOverall = cKbOverallTests[koi.LineNumber - 1];
                    oOverall.ExpertSystemRating = koi.Rating;
                    oOverall.ExpertSystemMessage = koi.Message;

                    // A tester rating of Ignore marks the output entry as ignored, but the expert
                    // rating is still stored on the test.
                    if (oOverall.TesterRating == ETestRatings.Ignore)
                        koi.Ignore = true;
                }
            }
        }
    }
}
