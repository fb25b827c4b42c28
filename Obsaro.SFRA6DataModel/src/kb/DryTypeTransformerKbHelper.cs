using System;
using System.Text;
using System.Collections.Generic;
using System.Threading;
using BelreLio;

namespace Obsaro.SFRA6DataModel.kb
{
    /// <summary>
    /// DryTypeTransformerKbHelper
    /// </summary>
    public class DryTypeTransformerKbHelper
    {
        #region Kb Inputs

        /// <summary>
        /// GetKbInputData
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// Formats the dry type transformer information into a KB input file.
        /// </remarks>
        public static String GetKbInputData(
            DataModel oModel, int icActiveTests)
        {
            // Builds one KB record. The order of the variables below is the order in which they
            // appear in the input text.
            StringBuilder cSb = new StringBuilder();

            // Shortcuts
            DryTypeNameplate cNameplate = (DryTypeNameplate)oModel.Nameplate;

            // Both lists are indexed by line number minus one. Line 25 is read below, so the
            // tip-up list needs at least 25 entries and the overall list at least 8, or indexing
            // throws.
            List<DryTypeOverallTest> cTipupTests = oModel.GetDryTypeTipupTestList();
            List<DryTypeOverallTest> cOverallTests = oModel.GetDryTypeOverallTestList();

            // History has one entry per tip-up test, so it lines up with cTipupTests by index.
            List<KbHistoryInfo> csKbHistory = BuildKbHistory(oModel, cTipupTests.Count);

            cSb.AppendLine();

            // The UI culture name is sent so the engine can reply in the user's language.
            KbInputHelper.AddKbVariable(cSb, "[language]",   Thread.CurrentThread.CurrentUICulture.Name);
            KbInputHelper.AddKbVariable(cSb, "[np_kv]",      cNameplate.KV0);
            KbInputHelper.AddKbVariable(cSb, "[np_kva]",     cNameplate.Va0);
            KbInputHelper.AddKbVariable(cSb, "[coolant]",    Dta7DataModelLib.Localizer.EnumString(typeof(ECoolants), cNameplate.Coolant, "kb"));
            KbInputHelper.AddKbVariable(cSb, "[ttype]",      Dta7DataModelLib.Localizer.EnumString(typeof(EDryTypeTankType), cNameplate.DryTypeTankType, "kb"));
            KbInputHelper.AddKbVariable(cSb, "[yom]",        cNameplate.YearOfMfg);
            // The correction factor is taken from the first tip-up test only.
            KbInputHelper.AddKbVariable(cSb, "[TCF]",        cTipupTests[0].CorrectionFactor);
            KbInputHelper.AddKbVariable(cSb, "[%rh]",        oModel.CurrentSessionApparatus.TestConditions.Humidity);
            KbInputHelper.AddKbVariable(cSb, "[test_count]", icActiveTests);
            // An unset unit is sent as the literal "NULL" rather than the enum name.
            KbInputHelper.AddKbVariable(cSb, "[kva_mva_choice_set_to]", cNameplate.VaUnits == EVAUnits.Undefined ? "NULL" : cNameplate.VaUnits.ToString());

            // Capacitance of lines 1 through 8.
            for (int iLine = 1; iLine <= 8; iLine++)
            {
                // Line n maps to index n - 1. For example, [capl1] reads cTipupTests[0].
                KbInputHelper.AddKbVariable(cSb, String.Format("[capl{0}]", iLine), cTipupTests[iLine - 1].MeasuredCapacitance);
            }

            // Capacitance and power factor of the remaining lines.
            foreach (int iLine in new int[] { 10, 11, 13, 14, 16, 17, 19, 22, 25 })
            {
                KbInputHelper.AddKbVariable(cSb, String.Format("[capl{0}]", iLine), cTipupTests[iLine - 1].MeasuredCapacitance);
                KbInputHelper.AddKbVariable(cSb, String.Format("[pfl{0}]", iLine),  cTipupTests[iLine - 1].Pfc);
            }

            // Watts.
            foreach (int iLine in new int[] { 3, 4, 7, 8 })
            {
                // Watts are sent only for lines 3, 4, 7 and 8.
                KbInputHelper.AddKbVariable(cSb, String.Format("[wattsl{0}]", iLine), cTipupTests[iLine - 1].Watts);
            }

            // Power factor, 2 kV power factor and history.
            foreach (int iLine in new int[] { 2, 3, 6, 8 })
            {
                KbInputHelper.AddKbVariable(cSb, String.Format("[pfl{0}]", iLine),      cTipupTests[iLine - 1].Pfc);
                // The 2 kV power factor comes from the overall test list, not the tip-up list, at
                // the same line index.
                KbInputHelper.AddKbVariable(cSb, String.Format("[2kpfl{0}]", iLine),    cOverallTests[iLine - 1].Pfc);
                // Initial and previous values come from BuildKbHistory and use the same n - 1
                // index.
                KbInputHelper.AddKbVariable(cSb, String.Format("[capl{0}init]", iLine), csKbHistory[iLine - 1].CapInit);
                KbInputHelper.AddKbVariable(cSb, String.Format("[pfl{0}init]", iLine),  csKbHistory[iLine - 1].PfcInit);
                KbInputHelper.AddKbVariable(cSb, String.Format("[capl{0}prev]", iLine), csKbHistory[iLine - 1].CapPrev);
                KbInputHelper.AddKbVariable(cSb, String.Format("[pfl{0}prev]", iLine),  csKbHistory[iLine - 1].PfcPrev);
            }

            // The record end marker closes the record after all variables.
            KbInputHelper.AddKbRecordEnd(cSb);
            return cSb.ToString();
        }

        /// <summary>
        /// ApplyKbRatingsToModel
        /// </summary>
        /// <param name="cInfos"></param>
        /// <param name="cTestAtLine"></param>
        public static void ApplyKbRatingsToModel(
            List<KbOutputInfo> cInfos,
            Dictionary<int, OverallTest> cTestAtLine)
        {
            // Clear previous ratings.
            foreach (KeyValuePair<int, OverallTest> oLineEntry in cTestAtLine)
            {
                // Every entry in the map is reset first, so a line that gets no rating this run
                // ends up Undefined with no message.
                OverallTest oOverallTest = oLineEntry.Value;

                oOverallTest.ExpertSystemRating  = ETestRatings.Undefined;
                oOverallTest.ExpertSystemMessage = String.Empty;
            }

            // For each rating, match the line number to the test.
            foreach (KbOutputInfo oKbRating in cInfos)
            {
                // This guard compares the line number against the entry count, not against the
                // keys. It only holds when the keys run contiguously from 1; with any other keys,
                // the dictionary lookup below can throw.
                if (cTestAtLine.Count >= oKbRating.LineNumber)
                {
                    OverallTest oOverallTest        = cTestAtLine[oKbRating.LineNumber];
                               oOverallTest.ExpertSystemRating  = oKbRating.Rating;
                               oOverallTest.ExpertSystemMessage = oKbRating.Message;

                    // A test the tester marked Ignore still receives the engine rating, but the
                    // rating itself is flagged Ignore for the caller.
                    if (oOverallTest.TesterRating == ETestRatings.Ignore)
                        oKbRating.Ignore = true;
                }
            }
        }
        #endregion

        #region Helpers
        /// <summary>
        /// BuildKbHistory
        /// </summary>
        /// <param name="oModel"></param>
        /// <param name="icLGTests"></param>
        /// <returns></returns>
        /// <remarks>
        /// Creates one history entry per tip-up test and updates it
        /// with the tip-up tests of the sessions after the current one.
        /// </remarks>
        private static List<KbHistoryInfo> BuildKbHistory(DataModel oModel, int icLGTests)
        {
            // The history holds one entry per tip-up line of the current session.
            List<KbHistoryInfo>    cKbHistory      = new List<KbHistoryInfo>();

            // Create a history entry for each test.
            for (int i = 0; i < icLGTests; i++)
            {
                // Each test gets its own KbHistoryInfo, filled in by Update below.
                cKbHistory.Add(new KbHistoryInfo());
            }

            // Walk the sessions after the current one, from the last back.
            for (int i = oModel.DtaSession.Count - 1; i > oModel.CurrentDtaSessionIndex; i--)
            {
                // Only sessions with an index above the current one are read, from the highest
                // down to just above the current one. Each session must have at least as many
                // tip-up tests as the current one, or indexing throws.
                List<DryTypeOverallTest> cDiaTests  = oModel.GetDryTypeTipupTestList(oModel.DtaSession[i]);

                // Update the historical info with the readings.
                for (int j = 0; j < cKbHistory.Count; j++)
                {
                    // Update is fed once per later session per line, in that descending order.
                    cKbHistory[j].Update(cDiaTests[j]);
                }
            }

            return cKbHistory;
        } // End BuildKbHistory

        #endregion
    } // End class DryTypeTransformerKbHelper
} // End namespace Obsaro.SFRA6DataModel.kb
