/*
 * Builds a tab-separated text input for the knowledge base from the current session's hot collar
 * tests and the apparatus's bushing nameplates, then writes the ratings that come back onto those
 * same tests. GetKbInputData writes the phase count, UI language and humidity, then one record per
 * hot collar test that has a bushing, then one record per bushing nameplate, and ends with the
 * number of test records. SplitDesignation breaks a bushing designation into its letter prefix and
 * trailing number, using "NULL" and "-99" for a missing part. ApplyKbRatingsToModel treats line n
 * as entry n - 1 of the same hot collar list, matching the record number iHC + 1 written on input.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BelreLio;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel.kb
{
    public class HotCollarKbHelper
    {
        #region Kb Inputs

        /// <summary>
        /// GetKbInputData
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// Formats the hot collar related info into a KB input file.
        /// </remarks>
        public static String GetKbInputData(DataModel oModel)
        {
            StringBuilder  cSb            = new StringBuilder();
            List<HotCollarTest> lstHotCollars = oModel.CurrentSessionApparatus.HotCollarTests;

            //=======================================
            // Boolean to check for poly-phase units
            Nameplate oNp       = oModel.Nameplate;
            // "Three" is written for a three-phase transformer, voltage regulator or reactor
            // nameplate, or an RM nameplate in star configuration. A breaker nameplate and any
            // other nameplate type give "Single".
            Boolean   bPolyPhase =
                    !(oNp is BreakerNameplate) &&     // Exclude breakers with
                                                      // 3 bushings per 
                                                      // nameplate and 1 per phase.
                (
                    (oNp is TransformerNameplate &&   // This covers Transformer, 
                     ((TransformerNameplate)oNp).Phases == // ScottTransformer, and
                     ENumPhases.Three)                     // AutoTransformer.
                ||
                    (oNp is VoltageRegulatorNameplate &&
                     ((VoltageRegulatorNameplate)oNp).Phases == 
                     ENumPhases.Three)
                ||
                    (oNp is ReactorNameplate &&
                     ((ReactorNameplate)oNp).Phases ==
                     ENumPhases.Three)
                ||
                    (oNp is RMNameplate &&
                     ((RMNameplate)oNp).Configuration ==
                     ERMConfiguration.Star)
                );
            //=======================================

            KbInputHelper.AddKbVariable(cSb, "[phases]",     bPolyPhase ? 
                                                                    "Three" 
                                                                    : 
                                                                    "Single");
            KbInputHelper.AddKbVariable(cSb, "[language]",   System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
            KbInputHelper.AddKbVariable(cSb, "[humidity]",   oModel.CurrentSessionApparatus.TestConditions.Humidity);

            // Every test record is appended after this tag, and the line is closed only after the
            // loop.
            cSb.Append("[Input]\t");
            Int32 iLineCount = 0;
            for (Int32 iHC = 0; iHC < lstHotCollars.Count; iHC++)
            {
                HotCollarTest oHotCollar = lstHotCollars[iHC];
                // A test with no bushing is neither written nor counted, but record numbers still
                // come from the list position. For example, if the second of three tests has no
                // bushing, the records are numbered 1 and 3 and [lines] is 2.
                if (oHotCollar.BushingId == Guid.Empty) { continue; }
                iLineCount++;

                BushingNameplate oBushingNp = oModel.GetNameplateBushing(oHotCollar.BushingId);
                // The designation is the one the bushing has in the current session, split into
                // prefix and number.
                String[] sSplit = SplitDesignation(oModel.FindBushingDesignation(oHotCollar.BushingId, oModel.CurrentDtaSession));

                KbInputHelper.AddTabbedValues
                    (cSb,
                     iHC + 1, //record number
                     sSplit[0], sSplit[1], // Designator, number
                     oBushingNp.SerialNumber, // serial
                     Dta7DataModelLib.Localizer.EnumString(typeof(ECircuitDescription), oHotCollar.CircuitDescription, "HC")
                    );

                // -98 marks a skirt number that is null, empty or not an integer.
                Int32 iSkirt = -98;
                if (!Int32.TryParse(oHotCollar.SkirtNumber, out iSkirt))
                {
                    // On failure TryParse sets iSkirt to 0, so the marker has to be assigned again
                    // here.
                    iSkirt = -98;
                }
                KbInputHelper.AddTabbedValues(cSb,
                          iSkirt,
                          oHotCollar.mA,
                          oHotCollar.Watts);
            }
            cSb.AppendLine();
            // The count covers every bushing nameplate, including ones that are not in service.
            cSb.AppendLine("[bushing_count] " + oModel.Nameplate.BushingNameplateList.Count);
            cSb.Append("[bushing_nameplates]\t");
            foreach (BushingNameplate oBNp in oModel.Nameplate.BushingNameplateList)
            {
                // A designator is used only for an in-service bushing that has a known instance.
                // Otherwise it stays null, and the record gets "NULL" and "-99".
                String sDesignator = null;
                Bushing oBus = oModel.FindLatestBushingInstance(oBNp.Id);
                if (oBus != null && oBNp.Status == EBushingStatus.InService)
                {
                    sDesignator = oBus.Designation; 
                }
                String[] sSplit = SplitDesignation(sDesignator);
                KbInputHelper.AddTabbedValues
                    (cSb,
                     sSplit[0], sSplit[1], // Designator, number
                     oBNp.Mfr,
                     oBNp.Type,
                     oBNp.kV,
                     oBNp.Amps
                    );
            }
            cSb.AppendLine();
            cSb.AppendLine("[lines] " + iLineCount);
            return cSb.ToString();
        }
        /// <summary>
        /// Walks back from the last character over digits to find where the trailing number starts.
        /// For example, "H1" gives "H" and "1", "X12" gives "X" and "12", "12" gives "NULL" and
        /// "12", and "H" gives "H" and "-99".
        /// </summary>
        private static String[] SplitDesignation(String sDesignator)
        {
            if (String.IsNullOrEmpty(sDesignator))
                return new String[2] { "NULL", "-99" };

            Int32  iPosition  = sDesignator.Length - 1;
            Char[] cDesignatorChars = sDesignator.ToCharArray();

            // find the start position of the trailing bushing number
            while (iPosition >= 0 && Char.IsDigit(cDesignatorChars[iPosition]))
            {
                iPosition--;
            }

            // iPosition is now the index of the first trailing digit, or the string length if the
            // string has no trailing digits.
            iPosition++;

            String sNumberAsText = sDesignator.Substring(iPosition);

            String[] sNumberArray = new String[2];

            if (iPosition > 0)
            {
                sNumberArray[0] = sDesignator.Substring(0, iPosition);
            }
            else // it's all a number
            {
                sNumberArray[0] = "NULL";
            }

            // An empty digit run fails to parse and becomes "-99", as does a run too long for
            // Int32. iPosition is only the out target here; its value is not used afterwards.
            if (Int32.TryParse(sNumberAsText, out iPosition))
            {
                sNumberArray[1] = sNumberAsText;
            }
            else
            {
                sNumberArray[1] = "-99";
            }

            return sNumberArray;
        }

        /// <summary>
        /// ApplyKbRatingsToModel
        /// </summary>
        /// <param name="cInfos"></param>
        /// <param name="oModel"></param>
        public static void ApplyKbRatingsToModel(
            List<KbOutputInfo> cInfos,
            DataModel oModel)
        {
            // Ratings are not cleared first, and a line number outside 1 to Count makes the
            // indexer throw ArgumentOutOfRangeException.
            List<HotCollarTest> lstHotCollars = oModel.CurrentSessionApparatus.HotCollarTests;
            // For each rating, match the line number to the test.
            foreach (KbOutputInfo oKbRating in cInfos)
            {
                HotCollarTest hcOverallTest = lstHotCollars[oKbRating.LineNumber-1];
                hcOverallTest.ExpertSystemRating = oKbRating.Rating;
                hcOverallTest.ExpertSystemMessage = oKbRating.Message;

                // The rating is stored on the test in any case. Only the output entry is flagged
                // when the tester chose Ignore.
                if (hcOverallTest.TesterRating == ETestRatings.Ignore)
                    oKbRating.Ignore = true;
            }
        }
        #endregion

    } // End class HotCollarKbHelper
} // End namespace Obsaro.SFRA6DataModel.kb
