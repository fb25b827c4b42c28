/*
 * Turns recorded DFR results into plot-ready arrays and formatted values, and drives the
 * curve-fitting math package for modeled analysis. CreatePFMeasurementsFromResults first filters
 * raw results into PF_Measurements. CalculateDFRVariable then maps a chosen parameter model to one
 * derived array, or to the modeled results already stored on the test. CalculateModelledResults
 * feeds the same measurements, the input models and the session preferences into the MathPackage,
 * returns the modeled series, and writes fitted values back into the input models marked as
 * derived. Static state is shared across calls: ModeledResultsUnit selects which modeled series is
 * returned, and SubregionStart/SubregionEnd bound the fit when subbands are enabled.
 */
#region Using directives

using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.util;

using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using Obsaro.SFRA6DataModel.model.Tests;
using Obsaro.Infrastructure;
using Obsaro.Preferences;

using Obsaro.ObsaroTestAssistant;
using log4net;
#endregion

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Class used for DFR calculations and chart formatting
    /// </summary>
    public static class DfrHelper
    {
        /// <summary>
        /// Support for the Mathpackage results
        /// Can reset this to false for new dfr tests
        /// Tried to incorporate into DfrInputModelCollection. Had problems with Foreach Loops in collections.
        /// Used simplest solution at the time.
        /// </summary>
        static private bool s_bMathPackageResults = false;

        /// <summary>
        /// This is the current selected unit to use with modeled analysis.
        /// Maybe not necessary.
        /// </summary>
        static public EDfrParameterModel ModeledResultsUnit { get; set; }


        /// <summary>
        /// Used to update the subband limits.
        /// Pattern used: Initialize, Load from Test in repaint, Saved back to the test when the test is updated.
        /// Example: m_dSubbandStart = m_eDfrMeasurements[m_dfrParameterModelRenderer[i]].SubbandStart;
        /// </summary>
        public static double SubregionStart { get; set; }

        /// <summary>
        /// See SubregionStart
        /// </summary>
        public static double SubregionEnd { get; set; }

        /// <summary>
        /// Call before rendering graph or resetting DFR test
        /// </summary>
        public static void ResetMathPackage()
        {
            // Only clears the flag; it does not touch the math package or its inputs. The next
            // CalculateModelledResults call sets the flag again from Execute's result.
            s_bMathPackageResults = false;
        }

        /// <summary>
        /// Builds the list of parameter models the session preferences enable, adding one entry per
        /// enabled flag. The list follows the order of the checks below, not the enum order.
        /// Modeled is never added, and when every flag is off an empty array is returned. For
        /// example, with only EnableDfrPF and EnableDfrC set the result is [PowerFactor,
        /// Capacitance].
        /// </summary>
        static public EDfrParameterModel[] GetDfrParameterModelsFromPreferences()
        {
            Obsaro.SFRA6DataModel.SessionDtaPreferences oDFRPrefs = Obsaro.ObsaroTestAssistant.Dta.SessionPreferences;
            List<EDfrParameterModel> cList = new List<EDfrParameterModel>();

            if (oDFRPrefs.EnableDfrRs)
                cList.Add(EDfrParameterModel.SeriesResistance);
            if (oDFRPrefs.EnableDfrCs)
                cList.Add(EDfrParameterModel.SeriesCapacitance);
            if (oDFRPrefs.EnableDfrRp)
                cList.Add(EDfrParameterModel.ParallelResistance);
            if (oDFRPrefs.EnableDfrCp)
                cList.Add(EDfrParameterModel.ParallelCapacitance);
            if (oDFRPrefs.EnableDfrCprime)
                cList.Add(EDfrParameterModel.RealCapacitance);
            if (oDFRPrefs.EnableDfrCprime2)
                cList.Add(EDfrParameterModel.ImaginaryCapacitance);
            if (oDFRPrefs.EnableDfrZ)
                cList.Add(EDfrParameterModel.Magnitude);
            if (oDFRPrefs.EnableDfrTheta)
                cList.Add(EDfrParameterModel.Angle);
            if (oDFRPrefs.EnableDfrReZ)
                cList.Add(EDfrParameterModel.ImpedanceReal);
            if (oDFRPrefs.EnableDfrImZ)
                cList.Add(EDfrParameterModel.ImpedanceImaginary);
            if (oDFRPrefs.EnableDfrPF)
                cList.Add(EDfrParameterModel.PowerFactor);
            if (oDFRPrefs.EnableDfrDF)
                cList.Add(EDfrParameterModel.TanDelta);
            if (oDFRPrefs.EnableDfrC)
                cList.Add(EDfrParameterModel.Capacitance);
            if (oDFRPrefs.EnableDfrEpsilonPrime)
                cList.Add(EDfrParameterModel.RealPermitivity);
            if (oDFRPrefs.EnableDfrEpsilonPrime2)
                cList.Add(EDfrParameterModel.ImaginaryPermitivity);
            if (oDFRPrefs.EnableDfrRho)
                cList.Add(EDfrParameterModel.Resistivity);
            if (oDFRPrefs.EnableDfrSigma)
                cList.Add(EDfrParameterModel.Conductivity);

            return cList.ToArray();
        }

        /// <summary>
        /// returns db using modeled results
        /// </summary>
        /// <param name="oModel"></param>
        /// <param name="eType"></param>
        /// <param name="oDfrTest"></param>
        /// <param name="cPfm"></param>
        /// <param name="oInputModels"></param>
        /// <returns></returns>
        static public double[] CalculateDFRVariable(DataModel oModel, EDfrParameterModel eType, DfrTestBase oDfrTest, PF_Measurements[] cPfm, DfrInputModelCollection oInputModels)
        {
            // Decided once, before the switch: the four geometry-dependent cases below get either
            // the scaled geometric capacitance or -1 in its place.
            bool bKnownGeomCapacitance = UseKnownGeometricalCapacitance(oModel, oDfrTest);

            // Transf, GSU and AutoTransformer
            double dGeometricalCapacitance = oDfrTest.GeometricalCapacitance * 1e-11;
            double[] adResult = null;

            // Each case turns the whole measurement array into one derived array. RealCapacitance
            // and Capacitance share the Cprime calculation, and any model not listed returns null
            // straight away.
            switch (eType)
            {
                // Angle, ImpedanceImaginary and Magnitude pass through MakeAbs, so they come back
                // as non-negative values, or as null when the calculation gives a null or empty
                // array.
                case EDfrParameterModel.Angle:
                    adResult = MakeAbs(Test.CalculateDFRVariables.PfMeasurementsToPolarPhaseAngleOfZ(cPfm));
                    break;
                case EDfrParameterModel.ImaginaryCapacitance:
                    adResult = Test.CalculateDFRVariables.PfMeasurementsToCdoublePrime(cPfm);
                    break;
                case EDfrParameterModel.ImpedanceImaginary:
                    adResult = MakeAbs(Test.CalculateDFRVariables.PfMeasurementsToRectangularImaginaryOfZ(cPfm));
                    break;
                case EDfrParameterModel.ImpedanceReal:
                    adResult = Test.CalculateDFRVariables.PfMeasurementsToRectangularRealOfZ(cPfm);
                    break;
                case EDfrParameterModel.Magnitude:
                    adResult = MakeAbs(Test.CalculateDFRVariables.PfMeasurementsToPolarMagnitudeOfZ(cPfm));
                    break;
                case EDfrParameterModel.ParallelCapacitance:
                    adResult = Test.CalculateDFRVariables.PfMeasurementsToCapacitanceParallelCircuit(cPfm);
                    break;
                case EDfrParameterModel.ParallelResistance:
                    adResult = Test.CalculateDFRVariables.PfMeasurementsToResistanceParallelCircuit(cPfm);
                    break;
                case EDfrParameterModel.PowerFactor:
                    // Power factor is read directly from each measurement rather than computed by
                    // CalculateDFRVariables.
                    adResult = GetPFFromMeasuredResults(cPfm);
                    break;
                case EDfrParameterModel.RealCapacitance: // (Cprime)
                case EDfrParameterModel.Capacitance:
                    adResult = Test.CalculateDFRVariables.PfMeasurementsToCprime(cPfm);
                    break;
                case EDfrParameterModel.SeriesCapacitance:
                    adResult = Test.CalculateDFRVariables.PfMeasurementsToCapacitanceSeriesCircuit(cPfm);
                    break;
                case EDfrParameterModel.SeriesResistance:
                    adResult = Test.CalculateDFRVariables.PfMeasurementsToResistanceSeriesCircuit(cPfm);
                    break;
                case EDfrParameterModel.TanDelta:
                    // Called with false here; CalculateModelledResults calls the same method with
                    // true to build the tan delta input for the curve fit.
                    adResult = Test.CalculateDFRVariables.PfMeasurementsToTanDelta(cPfm, false);
                    break;
                case EDfrParameterModel.Conductivity:
                    // The test's geometric capacitance is scaled by 1e-11 before use (for example,
                    // 50 becomes 5e-10). It is passed only when UseKnownGeometricalCapacitance
                    // returns true; otherwise -1 is passed. The same choice applies to both
                    // permittivity cases and to Resistivity below.
                    adResult = bKnownGeomCapacitance ? Test.CalculateDFRVariables.PfMeasurementsToConductivity(cPfm, dGeometricalCapacitance) : Test.CalculateDFRVariables.PfMeasurementsToConductivity(cPfm, -1);
                    break;
                case EDfrParameterModel.ImaginaryPermitivity:
                    adResult = bKnownGeomCapacitance ? Test.CalculateDFRVariables.PfMeasurementsToEpsilonDoublePrime(cPfm, dGeometricalCapacitance) : Test.CalculateDFRVariables.PfMeasurementsToEpsilonDoublePrime(cPfm, -1);
                    break;
                case EDfrParameterModel.RealPermitivity:
                    adResult = bKnownGeomCapacitance ? Test.CalculateDFRVariables.PfMeasurementsToEpsilonPrime(cPfm, dGeometricalCapacitance) : Test.CalculateDFRVariables.PfMeasurementsToEpsilonPrime(cPfm, -1);
                    break;
                case EDfrParameterModel.Resistivity:
                    adResult = bKnownGeomCapacitance ? Test.CalculateDFRVariables.PfMeasurementsToResistivity(cPfm, dGeometricalCapacitance) : Test.CalculateDFRVariables.PfMeasurementsToResistivity(cPfm, -1);
                    break;
                case EDfrParameterModel.Modeled:
                    // Modeled ignores cPfm: it returns results already stored on an overall test
                    // for the current ModeledResultsUnit, or null.
                    adResult = GetModelledResults(oDfrTest);
                    break;
                default:
                    return null;
            }

            return adResult;
        }

        /// <summary>
        /// Take the absolute value of all the items in the array
        /// </summary>
        /// <param name="adValues">any number array</param>
        /// <returns>all absolute values as a new array</returns>
        static private double[] MakeAbs(double[] adValues)
        {
            // Null and empty input both give null rather than an empty array, so callers see null
            // for these three parameters when there is no data.
            if (adValues == null || adValues.Length == 0)
                return null;

            // Fills a new array and leaves the caller's array unchanged; for example, [-3.5, 2]
            // gives [3.5, 2].
            double[] adAbs = new double[adValues.Length];

            for (int i = 0; i < adValues.Length; i++)
                adAbs[i] = Math.Abs(adValues[i]);

            return adAbs;
        }

        /// <summary>
        /// The checks run in order, so fluid insulation returns true even for a transformer,
        /// voltage regulator or reactor. Only a non-fluid test on one of those apparatus types
        /// returns false, whatever the test's checkbox says; all other apparatus follow
        /// UseKnownGeometricCapacitance.
        /// </summary>
        static private bool UseKnownGeometricalCapacitance(DataModel DataModel, DfrTestBase TopDfrTest)
        {
            // For an instrument in fluid, or an apparatus in mineral oil, force the test to use the 
            // Geometric Capacitance value even if the test parameter list "Use known geometric capacitance" box was not checked on the Input Models screen.
            // This is due to an engineer's decision to model instruments in fluid using modified equations using the geometric cap vs normal equations.
            // Apparatus in Mineral oil need the surface charge modified equation which needs the geometric value.

            if (TopDfrTest.Insulation == SR.EInsulationType_Fluid)
                return true;
            else if (DfrHelper.DoesApparatusNeedFluidTest(DataModel))
                return false;
            else // Winding, Bushing, CapAndPF
                return TopDfrTest.UseKnownGeometricCapacitance;
        }

        /// <summary>
        /// Returns one frequency per measurement at the same index. CalculateModelledResults passes
        /// this array to the math package and scans it for the default subband range.
        /// </summary>
        static public double[] GetFrequencyFromMeasuredResults(PF_Measurements[] cPfm)
        {
            double[] adResult = new double[cPfm.Length];

            for (int i = 0; i < cPfm.Length; i++)
                adResult[i] = cPfm[i].Frequency();

            return adResult;
        }

        /// <summary>
        /// Same shape as GetFrequencyFromMeasuredResults: one power factor per measurement, at the
        /// same index.
        /// </summary>
        static private double[] GetPFFromMeasuredResults(PF_Measurements[] cPfm)
        {
            double[] adResult = new double[cPfm.Length];

            for (int i = 0; i < cPfm.Length; i++)
                adResult[i] = cPfm[i].PowerFactor();

            return adResult;

        }

        /// <summary>
        /// Converts stored results into measurements, keeping their order. Invalid results, and
        /// results taken while the instrument was initializing, are always dropped. With
        /// bIncludeAll false, a result is kept only if its voltage is neither double.MinValue nor 0
        /// and its Pfm is neither double.MinValue nor negative. Rejected results become
        /// frequency-only measurements that carry the rejection flags, so their frequency point
        /// stays in the series.
        /// </summary>
        static public PF_Measurements[] CreatePFMeasurementsFromResults(List<DfrResultsBase> cResults, bool bIncludeAll)
        {
            List<PF_Measurements> cMeasurements = new List<PF_Measurements>();
            // Once any result is skipped, an index in the output no longer matches the same index
            // in cResults.
            for (int i = 0; i < cResults.Count; i++)
            {
                DfrResultsBase cDfrResult = cResults[i];

                if (cDfrResult.ResultStatus == EDFRResultStatus.Invalid)
                    continue;

                if (!cDfrResult.InitializingInstrument)
                {
                    // Examples with bIncludeAll false: Voltage 10 with Pfm -0.2 is dropped,
                    // Voltage 0 is dropped, and Voltage 10 with Pfm 0 is kept.
                    if (bIncludeAll || ((cDfrResult.Voltage != double.MinValue) && (cDfrResult.Voltage != 0) && (cDfrResult.Pfm != double.MinValue) && (cDfrResult.Pfm >= 0)))
                    {
                        bool bRejectedVoltmeterReading = cDfrResult.ResultStatus == EDFRResultStatus.RejectedVoltmeter;
                        bool bRejectedPFM = cDfrResult.ResultStatus == EDFRResultStatus.RejectedPFM;
                        if (bRejectedVoltmeterReading || bRejectedPFM)
                            cMeasurements.Add(new PF_Measurements(cDfrResult.Frequency, bRejectedVoltmeterReading, bRejectedPFM));
                        else
                            cMeasurements.Add(new PF_Measurements(cDfrResult.Voltage, cDfrResult.Amps, cDfrResult.Pfm, cDfrResult.Frequency));
                    }
                }
            }
            return cMeasurements.ToArray();
        }

        /// <summary>
        /// Runs the curve fit for the measurements. It collects the input model values, marks which
        /// ones the fit must derive, configures the MathPackage obtained from Instance() and
        /// executes it. On success it returns cPfm.Length modeled values for ModeledResultsUnit and
        /// writes the fitted values into the derived input models. It returns null when Execute
        /// reports failure.
        /// </summary>
        static public double[] CalculateModelledResults(PF_Measurements[] cPfm, DfrInputModelCollection oInputModels)
        {
            double[] adResult = null;

            double[] adFrequencies = GetFrequencyFromMeasuredResults(cPfm);

            double dCelcius = oInputModels.GetValue(EDfrInputModel.InsTemp);
            double dConductivity = oInputModels.GetValue(EDfrInputModel.Conductivity);
            double dAirVacuum = oInputModels.GetValue(EDfrInputModel.AirVacuum);
            double dOilPF = oInputModels.GetValue(EDfrInputModel.OilPF);
            double dOilDF = oInputModels.GetValue(EDfrInputModel.OilDF);
            double dXBarrier = oInputModels.GetValue(EDfrInputModel.XBarrier);
            double dYSpacers = oInputModels.GetValue(EDfrInputModel.YSpacers);
            double dMoisture = oInputModels.GetValue(EDfrInputModel.Moisture);
            double dOilRelativePermitivity = oInputModels.GetValue(EDfrInputModel.Permitivity);
            double dLMWA = oInputModels.GetValue(EDfrInputModel.LMWA);
            // Oil temperature falls back to 0 when the collection has no oil temperature entry.
            double dTemperature = oInputModels.GetOilTempEntity() == null ? 0 : oInputModels.GetOilTempEntity().Value;
            double[] adTanDelta = Test.CalculateDFRVariables.PfMeasurementsToTanDelta(cPfm, true);
            // Cprime at the highest measured frequency, passed to the package as CMeasureHighFreq.
            double dCHighFrequency = CalculateCPrimeHighFrequency(cPfm);

            // These entries are also fetched as objects for three reasons: their Derived flags
            // build the mask, they decide which values are assigned, and fitted values are written
            // back into them after a successful run.
            DfrInputModel cInSituConductivity = oInputModels.Find(EDfrInputModel.Conductivity);
            DfrInputModel cOilDF = oInputModels.Find(EDfrInputModel.OilDF);
            DfrInputModel cOilPF = oInputModels.Find(EDfrInputModel.OilPF);
            DfrInputModel cMoisture = oInputModels.Find(EDfrInputModel.Moisture);
            DfrInputModel cXBarrier = oInputModels.Find(EDfrInputModel.XBarrier);
            DfrInputModel cYSpacers = oInputModels.Find(EDfrInputModel.YSpacers);
            DfrInputModel cFluid = oInputModels.GetFluidEntity();

            // Bit mask of the parameters the fit must derive: fluid 1, moisture 2, Y spacers 4, X
            // barrier 8. For example, derived moisture and X barrier with fixed fluid and spacers
            // give 2 | 8 = 10.
            int dwParameterMask = ((cFluid != null && cFluid.Derived) ? 1 : 0);
            dwParameterMask |= ((cMoisture != null && cMoisture.Derived) ? 2 : 0);
            dwParameterMask |= ((cXBarrier != null && cXBarrier.Derived) ? 8 : 0);
            dwParameterMask |= ((cYSpacers != null && cYSpacers.Derived) ? 4 : 0);

            // Cleared before configuring, so the flag stays false if anything below throws before
            // Execute returns.
            s_bMathPackageResults = false;
            MathPackage oMathpackage = MathPackage.Instance();
            oMathpackage.ParameterMask = dwParameterMask;
            oMathpackage.Frequency = adFrequencies;
            oMathpackage.MeasuredTanD = adTanDelta;
            oMathpackage.InsTemp = dCelcius;
            oMathpackage.OilRelativePermitity = dOilRelativePermitivity;
            oMathpackage.CMeasureHighFreq = dCHighFrequency;
            // X barrier, Y spacers and moisture are assigned only when they are not derived,
            // matching the bits left clear in the mask above.
            if (!cXBarrier.Derived) oMathpackage.XBarrier = dXBarrier;
            if (!cYSpacers.Derived) oMathpackage.YSpacers = dYSpacers;
            if (!cMoisture.Derived) oMathpackage.KnownMoisture = dMoisture;

            // Conductivity, oil tan delta and oil power factor take the entered value only when
            // the entry exists and is not derived; otherwise 0 is passed.
            oMathpackage.Conductivity = (cInSituConductivity != null && !cInSituConductivity.Derived) ? cInSituConductivity.Value : 0;
            oMathpackage.OilTanDelta = (cOilDF != null && !cOilDF.Derived) ? cOilDF.Value : 0;
            oMathpackage.OilPowerFactor = (cOilPF != null && !cOilPF.Derived) ? cOilPF.Value : 0;
            // The oil PF frequency follows the session line frequency: 60 for Hertz60, 50 for any
            // other setting.
            oMathpackage.OilPFFrequency = (Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz60) ? 60 : 50;
            oMathpackage.OilTemp = dTemperature;
            oMathpackage.AirVacuum = dAirVacuum;
            oMathpackage.LMWA = dLMWA;
			// If the sub regions is enabled and an invalid value exists for the start or end of the region...
			// ...forcefully assign the sub focus area to the entire waveform
            if ((Dta.SessionPreferences.EnableSubband  // If subregion is enabled and...
                && (SubregionStart == -1 || SubregionEnd == -1))// ... either min or max is -1 
             || (!Dta.SessionPreferences.EnableSubband)) // OR subregion is disabled
            { // Then just use the whole range
                // Starting from MaxValue and MinValue lets the first frequency set both limits.
                // For example, frequencies 1000, 0.001 and 50 give SubbandMin 0.001 and SubbandMax
                // 1000. With no measurements the limits stay at MaxValue and MinValue.
                oMathpackage.SubbandMin = double.MaxValue;
                oMathpackage.SubbandMax = double.MinValue;
                foreach (double value in adFrequencies)
                {
                    oMathpackage.SubbandMin = Math.Min(oMathpackage.SubbandMin, value);
                    oMathpackage.SubbandMax = Math.Max(oMathpackage.SubbandMax, value);
                }
            }
            else
            { // use the graph subregion retained by presenter
                // The stored limits are passed through unchanged.
                oMathpackage.SubbandMin = SubregionStart;
                oMathpackage.SubbandMax = SubregionEnd;
            }

            // NOTE: setting these default parameters will remove the critical nature of the default parameters in the CurveFitting DLL
            // Probably would need a session preference to indicate if the default parameters are not to be used.
            oMathpackage.XLowerBound = Dta.SessionPreferences.XLowerBound;
            // Fit bounds, oil active energy and the random start value all come from session
            // preferences, so changing those preferences changes the next fit.
            oMathpackage.XUpperBound = Dta.SessionPreferences.XUpperBound;
            oMathpackage.YLowerBound = Dta.SessionPreferences.YLowerBound;
            oMathpackage.YUpperBound = Dta.SessionPreferences.YUpperBound;
            oMathpackage.OilCondLowerBound = Dta.SessionPreferences.ConductivityLowerBound;
            oMathpackage.OilCondUpperBound = Dta.SessionPreferences.ConductivityUpperBound;
            oMathpackage.AirVacuumLowerBound = Dta.SessionPreferences.AirVacuumLowerBound;
            oMathpackage.AirVacuumUpperBound = Dta.SessionPreferences.AirVacuumUpperBound;
            oMathpackage.OilActiveEnergy = Dta.SessionPreferences.OilActiveEnergy;
            oMathpackage.StartRandomNumber = Dta.SessionPreferences.StartRandomNumber;

            // Execute's result both gates the copying below and is kept in the static flag that
            // ResetMathPackage clears.
            s_bMathPackageResults = oMathpackage.Execute();

            if (s_bMathPackageResults)
            {
                // One entry per measurement, read from the package's modeled arrays at the same
                // index. For a ModeledResultsUnit outside the six handled cases, every entry stays
                // 0.
                adResult = new double[cPfm.Length];

                for (int i = 0; i < cPfm.Length; i++)
                {
                    switch (ModeledResultsUnit)
                    {
                        case EDfrParameterModel.PowerFactor:
                            adResult[i] = oMathpackage.ModelledPF[i];
                            break;
                        case EDfrParameterModel.ImaginaryCapacitance:
                            adResult[i] = oMathpackage.ModelledCapacitance2Prime[i];
                            break;
                        case EDfrParameterModel.Capacitance:
                            adResult[i] = oMathpackage.ModelledCapacitancePrime[i];
                            break;
                        case EDfrParameterModel.ImaginaryPermitivity:
                            {
                                adResult[i] = oMathpackage.ModelledEpsilon2Prime[i];
                                break;
                            }
                        case EDfrParameterModel.RealPermitivity:
                            adResult[i] = oMathpackage.ModelledEpsilonPrime[i];
                            break;
                        case EDfrParameterModel.TanDelta:
                            adResult[i] = oMathpackage.ModelledTanD[i];
                            break;
                        default:
                            break;
                    }
                }
                // Update the input models with the derived values
                dMoisture = oMathpackage.MoistureBestFit;
                // Fitted values are written back only into entries marked as derived, so entered
                // values are not overwritten here. The fluid entry, although it sets a mask bit,
                // gets no value back in this method.
                dConductivity = oMathpackage.AssessedConductivity;
                dOilDF = oMathpackage.AssessedOilTanDelta;
                dOilPF = oMathpackage.AssessedOilPFactor;
                dXBarrier = oMathpackage.AssessedXBarrier;
                dYSpacers = oMathpackage.AssessedYSpacers;

                if (cMoisture != null && cMoisture.Derived) cMoisture.Value = dMoisture;
                if (cInSituConductivity != null && cInSituConductivity.Derived) cInSituConductivity.Value = dConductivity;
                if (cOilDF != null && cOilDF.Derived) cOilDF.Value = dOilDF;
                if (cOilPF != null && cOilPF.Derived) cOilPF.Value = dOilPF;
                if (cXBarrier != null && cXBarrier.Derived) cXBarrier.Value = dXBarrier;
                if (cYSpacers != null && cYSpacers.Derived) cYSpacers.Value = dYSpacers;
            }
            return adResult;
        }

        /// <summary>
        /// Reads modeled results already stored on an overall test instead of running the fit.
        /// Returns null for any other test type, for a ModeledResultsUnit outside the six handled
        /// cases, or when the stored list for that unit is empty.
        /// </summary>
        static private double[] GetModelledResults(DfrTestBase oDfrTest)
        {
            if (!(oDfrTest is DfrTestOverall))
                return null;

            DfrTestOverall oDfrTestOverall = (DfrTestOverall)oDfrTest;
            double[] adResult;
            int nCount = 0;

            // The count comes from the stored list for the current unit and sizes the result, so
            // the returned length follows that list, not the number of measurements.
            switch (ModeledResultsUnit)
            {
                case EDfrParameterModel.PowerFactor:
                    nCount = oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_PowerFactor.Count;
                    break;
                case EDfrParameterModel.ImaginaryCapacitance:
                    nCount = oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_ImagineryCapacitance.Count;
                    break;
                case EDfrParameterModel.Capacitance:
                    nCount = oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_Capacitance.Count;
                    break;
                case EDfrParameterModel.ImaginaryPermitivity:
                    nCount = oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_ImagineryPermitivity.Count;
                    break;
                case EDfrParameterModel.RealPermitivity:
                    nCount = oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_RealPermitivity.Count;
                    break;
                case EDfrParameterModel.TanDelta:
                    nCount = oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_TanDelta.Count;
                    break;
            }

            if (nCount == 0)
                return null;

            adResult = new double[nCount];

            for (int i = 0; i < nCount; i++)
            {
                // The same unit selects the list in both switches, so the copy reads the list
                // whose count sized the array.
                switch (ModeledResultsUnit)
                {
                    case EDfrParameterModel.PowerFactor:
                        adResult[i] = oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_PowerFactor[i];
                        break;
                    case EDfrParameterModel.ImaginaryCapacitance:
                        adResult[i] = oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_ImagineryCapacitance[i];
                        break;
                    case EDfrParameterModel.Capacitance:
                        adResult[i] = oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_Capacitance[i];
                        break;
                    case EDfrParameterModel.ImaginaryPermitivity:
                        adResult[i] = oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_ImagineryPermitivity[i];
                        break;
                    case EDfrParameterModel.RealPermitivity:
                        adResult[i] = oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_RealPermitivity[i];
                        break;
                    case EDfrParameterModel.TanDelta:
                        adResult[i] = oDfrTestOverall.DfrOverallModeledResults.DfrModeledResults_TanDelta[i];
                        break;
                    default:
                        break;
                }
            }

            return adResult;
        }

        /// <summary>
        /// Finds the first measurement with the highest frequency and returns its Cprime; the
        /// strict comparison keeps the earliest of equal maxima. For example, frequencies 0.1,
        /// 1000, 1000 pick index 1. If no frequency is above 0, index 0 is used.
        /// </summary>
        static private double CalculateCPrimeHighFrequency(PF_Measurements[] cPfm)
        {
            double dMaxFrequency = 0.0;
            int nMaxIndex = 0;
            // Find the highest frequency
            for (int i = 0; i < cPfm.Length; i++)
            {
                if (cPfm[i].Frequency() > dMaxFrequency)
                {
                    dMaxFrequency = cPfm[i].Frequency();
                    nMaxIndex = i;
                }
            }
            double[] adCprime = Test.CalculateDFRVariables.PfMeasurementsToCprime(cPfm);
            return adCprime[nMaxIndex];
        }

        /// <summary>
        /// Estimates PF at line frequency from the readings taken at exactly 40 Hz and 70 Hz.
        /// Returns 0 when the test has no results or no measurements survive filtering. Any line
        /// frequency other than Hertz50 uses the 60 Hz interpolation.
        /// </summary>
        static public double GetInterpolatedPFAtLineFrequency(DfrTestBase oDfrTest, ELineFrequency eLineFrequency)
        {
            if (oDfrTest.DfrTestResults.Count == 0)
                return 0;

            // Uses the filtered set (bIncludeAll false), so readings without a valid voltage or
            // with a negative Pfm cannot supply the 40 or 70 Hz values.
            PF_Measurements[] cPfm = DfrHelper.CreatePFMeasurementsFromResults(oDfrTest.DfrTestResults, false);
            if (cPfm.Length == 0)
                return 0;

            double dFreq40 = 0;
            double dFreq70 = 0;

            foreach (PF_Measurements oPfm in cPfm)
            {
                // Frequencies are compared for exact equality, and a later reading at the same
                // frequency replaces an earlier one.
                if (oPfm.Frequency() == 40)
                    dFreq40 = oPfm.PowerFactor();
                else if (oPfm.Frequency() == 70)
                    dFreq70 = oPfm.PowerFactor();
            }

            // Zero doubles as the not-found marker, so a genuine PF of 0 at either frequency also
            // makes the method return 0.
            if ((dFreq40 != 0) && (dFreq70 != 0))
            {
                if (ELineFrequency.Hertz50 != eLineFrequency)
                    return CalculateDFRVariables.LinearInterpolationAt60Hz(dFreq40, dFreq70);
                else
                    return CalculateDFRVariables.LinearInterpolationAt50Hz(dFreq40, dFreq70);
            }
            return 0;
        }

        /// <summary>
        /// Returns a fixed scale factor per parameter model: 0.01 for PowerFactor and TanDelta, 1E6
        /// for the impedance and resistance models, 1E9 for Resistivity and 1E-12 for Conductivity.
        /// Everything else gets 1.0, including every capacitance and permittivity model.
        /// </summary>
        static public double GetParamModelScaleFactor(EDfrParameterModel eParamModel)
        {
            switch (eParamModel)
            {
                case EDfrParameterModel.PowerFactor:
                case EDfrParameterModel.TanDelta:
                    return 0.01;
                case EDfrParameterModel.Magnitude:  // |Z|
                case EDfrParameterModel.ImpedanceReal:
                case EDfrParameterModel.ImpedanceImaginary:
                case EDfrParameterModel.SeriesResistance:
                case EDfrParameterModel.ParallelResistance:
                    return 1E6;
                case EDfrParameterModel.Resistivity:
                    return 1E9;
                case EDfrParameterModel.Conductivity:
                    return 1E-12;
                default:
                    return 1.0;
            }
        }

        /// <summary>
        /// double.MinValue gives "*" and 0 gives "0". Values of 1E-6 or more are scaled by 1E6 into
        /// the SR micro format; anything smaller, including negatives, is scaled by 1E12 into the
        /// SR pico format. For example, 2.2E-9 is formatted from 2200.
        /// </summary>
        static public string FormattedCapValue(double dCapacitance)
        {
            if (dCapacitance == double.MinValue)
                return "*";
            else if (dCapacitance == 0)
                return "0";
            else if (dCapacitance >= 1E-6)
            {
                string sFormat = SR.ExtRef_4DigitsMicroF;
                return String.Format(sFormat, dCapacitance * 1E6);
            }
            else
            {
                string sFormat = SR.ExtRef_4DigitsPicoF;
                return String.Format(sFormat, dCapacitance * 1E12);
            }
        }

        /// <summary>
        /// True only for transformer, voltage regulator and reactor apparatus.
        /// UseKnownGeometricalCapacitance uses it to override the test's checkbox for non-fluid
        /// tests.
        /// </summary>
        static public bool DoesApparatusNeedFluidTest(DataModel oModel)
        {
            if (oModel.CurrentSessionApparatus is Transformer || oModel.CurrentSessionApparatus is VoltageRegulator || oModel.CurrentSessionApparatus is Reactor)
                return true;
            else
                return false;
        }
    }
}
