/*
 * Turns a list of turns-ratio tests into tab-separated input text for the rules engine. The
 * generic type picks the test-type label, and the model's phase count and configured test set pick
 * the mode. A fixed sequence follows: single variables, then one row per measurement, in which
 * each test of the list fills one column in list order. A value equal to double.MinValue marks a
 * missing measurement and is sent as NULL in the presence row and as -99 in the numeric rows. The
 * engine reads these rows by position, so the order of rows and columns must stay matched to its
 * expectations.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Obsaro.SFRA6DataModel.kb
{
    /// <summary>
    /// Builds the rules-engine input for a list of turns-ratio tests of a single type.
    /// </summary>
    public class RatioKbHelper
    {
        /// <typeparam name="T">Supported types are: ObsaroRatioTest, LV_TTRatioTest, TurnsRatioTest</typeparam>
        /// <param name="oModel"></param>
        /// <param name="dTrueCapacitance"></param>
        /// <param name="dTolerance"></param>
        /// <param name="cTestList"></param>
        /// <returns></returns>
        public static string KbGetInputData<T>(DataModel oModel, double dTrueCapacitance, double dTolerance, List<T> cTestList)
        {
            
            // Stays empty only on the early-return path. Each supported type sets both the label
            // and, later, the choice of mode.
            String sTestType = String.Empty;
            // Only exact type matches count; for a subclass T, or any other type, an empty string
            // is returned and no input is built.
            if (typeof(T) == typeof(ObsaroRatioTest))
            {
                sTestType = "ObsaroTTR";
            }
            else if (typeof(T) == typeof(LV_TTRatioTest))
            {
                sTestType = "LVTTR";
            }
            else if (typeof(T) == typeof(TurnsRatioTest))
            {
                sTestType = "ManuallyEntered";
            }
            else
            {
                // Returning here, before oModel is read, means an unsupported T never touches the
                // session or apparatus data.
                return String.Empty;
            }

            StringBuilder oBldr = new StringBuilder();

            bool bThreePhase = oModel.Is3Phase();
            // This chain is read for every supported type, even for manually entered tests, whose
            // mode ignores it.
            ETestSetType etst = oModel.CurrentDtaSession.Apparatus.AdminData.TestSetType;
            string sTestMode = String.Empty;
            
            // Manually entered tests always send NULL as the mode, whatever test set is
            // configured.
            if (sTestType == "ManuallyEntered")
            {
                sTestMode = "NULL";
            }
            else if (etst == ETestSetType.M7100_DualHV || etst == ETestSetType.M7200_DualHV)
            {
                // The M7100 and M7200 dual-HV sets share one mode, and so do the two single-HV
                // sets below. Any other test set value falls through to M4.
                sTestMode = "M7Duo";
            }else if (etst == ETestSetType.M7100_SingleHV || etst == ETestSetType.M7200_SingleHV)
            {
                sTestMode = "M7Solo";
            }else
            {
                sTestMode = "M4";
            }
                    


            // The UI culture name, such as "en-US", tells the engine which message language to
            // use.
            KbInputHelper.AddKbVariable(oBldr, "[language]", System.Threading.Thread.CurrentThread.CurrentUICulture.Name);

            KbInputHelper.AddKbVariable(oBldr, "[phases]", bThreePhase ? "Three" : "Single");

            // Each array row is built the same way: the label and a tab, one tabbed value per
            // test, then AppendLine to close the row. An empty list still writes the label and the
            // line break.
            oBldr.Append("[ratioCalculatedArray]\t");
            // This row holds only YES or NULL, telling whether each test has a calculated ratio.
            // The values themselves are not sent.
            foreach (T oTest in cTestList)
            {
                // T has no constraint, so each item is viewed as object to allow the is checks and
                // casts. Since T matches one supported type exactly, one branch applies to every
                // non-null item.
                Object o = oTest;
                double dfCal = 0;
                if (o is ObsaroRatioTest)
                {
                    dfCal = ((ObsaroRatioTest)o).RatioFields.CalculatedRatio;
                }
                else if (o is LV_TTRatioTest)
                {
                    // For LV tests the benchmark ratio is what decides whether the ratio is
                    // present.
                    dfCal = ((LV_TTRatioTest)o).LV_TTRatioFields.BenchmarkRatio;
                }
                else if (o is TurnsRatioTest)
                {
                    dfCal = ((TurnsRatioTest)o).RatioFields.CalculatedRatio;
                }
                // Only the exact double.MinValue sentinel gives NULL. Any real value, zero
                // included, gives YES, so a ratio of 0 is still reported as present.
                KbInputHelper.AddTabbedValues(oBldr, (dfCal == double.MinValue) ? "NULL" : "YES");
            }
            oBldr.AppendLine();

            // The test type and mode come after the presence row and before the capacitance,
            // keeping the layout the engine reads.
            KbInputHelper.AddKbVariable(oBldr, "[testType]", sTestType);

            KbInputHelper.AddKbVariable(oBldr, "[TestMode]", sTestMode);

            // The capacitance is passed through from the caller unchanged and is not taken from
            // any test.
            KbInputHelper.AddKbVariable(oBldr, "[capacitance]", dTrueCapacitance);

            // The trailing space in the name makes the output line "[lines]  n", with two spaces.
            KbInputHelper.AddKbVariable(oBldr, "[lines] ", cTestList.Count);

            // The requested test voltage of each test, in the same column order as the presence
            // row, so column n in every array row belongs to the same test.
            oBldr.Append("[vArray]\t");
            foreach (T oTest in cTestList)
            {
                Object o = oTest;
                double dfVal = 0;
                if (o is ObsaroRatioTest)
                {
                    dfVal = ((ObsaroRatioTest)o).RatioFields.RequestedTestkV;
                }
                else if (o is LV_TTRatioTest)
                {
                    dfVal = ((LV_TTRatioTest)o).LV_TTRatioFields.RequestedTestkV;
                }
                else if (o is TurnsRatioTest)
                {
                    dfVal = ((TurnsRatioTest)o).RatioFields.RequestedTestkV;
                }

                // The -99 is passed as an int, so it prints as "-99"; real values are rounded to 3
                // places.
                KbInputHelper.AddTabbedValues(oBldr, (dfVal == double.MinValue) ? -99 : dfVal);
            }
            oBldr.AppendLine();

            // Fields numbered 1, 2 and 3 feed the a, b and c rows. Deviation and angle rows
            // alternate: a deviation, a angle, b deviation, and so on.
            oBldr.Append("[a%DeviationArray]\t");
            foreach (T oTest in cTestList)
            {
                Object o = oTest;
                double dfDev = 0;
                if (o is ObsaroRatioTest)
                {
                    dfDev =  ((ObsaroRatioTest)o).RatioFields.Deviation1;
                }
                else if (o is LV_TTRatioTest)
                {
                    dfDev = ((LV_TTRatioTest)o).LV_TTRatioFields.Deviation1;
                }
                else if (o is TurnsRatioTest)
                {
                    dfDev = ((TurnsRatioTest)o).RatioFields.Deviation1;
                }

                // With two tests where the second has no Deviation1, the row carries the first
                // test's value and then -99.
                KbInputHelper.AddTabbedValues(oBldr, (dfDev == double.MinValue) ? -99 : dfDev);
            }
            oBldr.AppendLine();

            oBldr.Append("[aPhaseAngleArray]\t");
            foreach (T oTest in cTestList)
            {
                Object o = oTest;
                double dfDev = 0;
                if (o is ObsaroRatioTest)
                {
                    dfDev = ((ObsaroRatioTest)o).RatioFields.Angle1;
                }
                else if (o is LV_TTRatioTest)
                {
                    dfDev = ((LV_TTRatioTest)o).LV_TTRatioFields.Angle1;
                }
                else if (o is TurnsRatioTest)
                {
                    dfDev = ((TurnsRatioTest)o).RatioFields.Angle1;
                }

                // This reads Angle1 into a variable named for deviation. Only the name is shared,
                // and the value goes into the phase angle row.
                KbInputHelper.AddTabbedValues(oBldr, (dfDev == double.MinValue) ? -99 : dfDev);
            }
            oBldr.AppendLine();

            oBldr.Append("[b%DeviationArray]\t");
            foreach (T oTest in cTestList)
            {
                Object o = oTest;
                double dfDev = 0;
                if (o is ObsaroRatioTest)
                {
                    dfDev = ((ObsaroRatioTest)o).RatioFields.Deviation2;
                }
                else if (o is LV_TTRatioTest)
                {
                    dfDev = ((LV_TTRatioTest)o).LV_TTRatioFields.Deviation2;
                }
                else if (o is TurnsRatioTest)
                {
                    dfDev = ((TurnsRatioTest)o).RatioFields.Deviation2;
                }
                // The sentinel check is repeated in every numeric row, so each missing field
                // becomes -99 on its own, whatever the other fields of the same test hold.
                KbInputHelper.AddTabbedValues(oBldr, (dfDev == double.MinValue) ? -99 : dfDev);
            }
            oBldr.AppendLine();

            oBldr.Append("[bPhaseAngleArray]\t");
            foreach (T oTest in cTestList)
            {
                Object o = oTest;
                double dfAngle = 0;
                if (o is ObsaroRatioTest)
                {
                    dfAngle = ((ObsaroRatioTest)o).RatioFields.Angle2;
                }
                else if (o is LV_TTRatioTest)
                {
                    dfAngle = ((LV_TTRatioTest)o).LV_TTRatioFields.Angle2;
                }
                else if (o is TurnsRatioTest)
                {
                    dfAngle = ((TurnsRatioTest)o).RatioFields.Angle2;
                }
                // Angle2 comes from the same fields object as Deviation2 for each type:
                // RatioFields for the Obsaro and manual tests, LV_TTRatioFields for LV tests.
                KbInputHelper.AddTabbedValues(oBldr, (dfAngle == double.MinValue) ? -99 : dfAngle );
            }
            oBldr.AppendLine();

            oBldr.Append("[c%DeviationArray]\t");
            foreach (T oTest in cTestList)
            {
                Object o = oTest;
                double dfDev = 0;
                if (o is ObsaroRatioTest)
                {
                    dfDev = ((ObsaroRatioTest)o).RatioFields.Deviation3;
                }
                else if (o is LV_TTRatioTest)
                {
                    dfDev = ((LV_TTRatioTest)o).LV_TTRatioFields.Deviation3;
                }
                else if (o is TurnsRatioTest)
                {
                    dfDev = ((TurnsRatioTest)o).RatioFields.Deviation3;
                }
                KbInputHelper.AddTabbedValues(oBldr, (dfDev == double.MinValue) ? -99 : dfDev);
            }
            oBldr.AppendLine();

            oBldr.Append("[cPhaseAngleArray]\t");
            foreach (T oTest in cTestList)
            {
                Object o = oTest;
                double dfAngle = 0;
                if (o is ObsaroRatioTest)
                {
                    dfAngle = ((ObsaroRatioTest)o).RatioFields.Angle3;
                }
                else if (o is LV_TTRatioTest)
                {
                    dfAngle = ((LV_TTRatioTest)o).LV_TTRatioFields.Angle3;
                }
                else if (o is TurnsRatioTest)
                {
                    dfAngle = ((TurnsRatioTest)o).RatioFields.Angle3;
                }
                // The c phase angle row is the last array row. Only the tolerance variable comes
                // after it.
                KbInputHelper.AddTabbedValues(oBldr, (dfAngle == double.MinValue) ? -99 : dfAngle);
            }
            oBldr.AppendLine();

            // The tolerance is written after all array rows and, like the capacitance, is passed
            // through from the caller.
            KbInputHelper.AddKbVariable(oBldr, "[tolerance]", dTolerance);

            return oBldr.ToString();
        }

        
        
    }
}
