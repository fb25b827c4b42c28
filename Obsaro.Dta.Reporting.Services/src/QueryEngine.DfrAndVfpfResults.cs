/*
 * Builds the DFR and VFPF result sections of a report from the tests stored in a Dta session. Each
 * append method creates one parent Item under the given session and walks every result of every
 * test, turning each result into a row item of formatted strings. The parent Item and its row list
 * are added to the ReportData, keyed by the parent's Id, only when at least one row was produced.
 * For DFR rows, a capacitance is also derived from voltage, current and power factor through
 * ComplexImpedence and then CsubS or CsubP, chosen by a session preference.
 */
using System.Collections.Generic;
using System;
using System.Numerics;

using CysaRo;

using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.model;
using Obsaro.SFRA6DataModel.model.Tests;

using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.Extensions;

namespace Obsaro.Dta.Reporting.Services
{
    /// <summary>
    /// When the ReportEngine has finished reading configuration settings out of the PRP and or DtaSetup and the user has selected the data they want included in a report,
    /// the ReportEngine is responsible for reading data from the Dta Session to create a Data object which the ReportEngine uses to create the output.
    /// </summary>
    internal partial class QueryEngine
    {
        private void AppendDFRResultsData(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent, bool bIncludeNotes)
        {
            List<DfrTestBase> dfrTests = dtaModel.GetDfrTestListOverallBase(dtaSession);
            if (dfrTests != null && dfrTests.Count > 0)
            {
                // Read once before the loops, so every DFR row in this call uses the same series
                // or parallel capacitance setting.
                var currentPrefs = SessionDtaPreferences.Current;

                // Test Results
                Item dfrResultsItem = new Item(parent);
                { // init
                    dfrResultsItem.Header = LocalizedStrings.SR.DtaReport_DFRResults;
                    dfrResultsItem.ItemType = "DFRResultsTests";
                }

                // TestItems
                List<DFRResultsTestItem> dfrTestItems = new List<DFRResultsTestItem>();

                // run...
                int testCount = 1; // first test
                // testCount advances once per test, not once per result, so all rows from one test
                // share the same three-digit number, for example "001".
                foreach (DfrTestBase dfrTest in dfrTests)
                {
                    // Results
                    foreach (DfrResultsBase dfrResult in dfrTest.DfrTestResults)
                    { 
                        DFRResultsTestItem dfrResultsTestItem = new DFRResultsTestItem(dfrResultsItem.Id);
                        { // init
                            // Results flagged as InitializingInstrument produce no row, but their
                            // test still uses up a number.
                            if(!dfrResult.InitializingInstrument)
                            {
                                dfrResultsTestItem.Number = (testCount).ToString("D3");
                                dfrResultsTestItem.InsSystem = dfrTest.Insulation;
                                dfrResultsTestItem.StartFreq = dfrTest.StartFrequency.Report(4);
                                dfrResultsTestItem.StopFreq = dfrTest.StopFrequency.Report(4);
                                // The requested value is multiplied by 1000 before formatting; the
                                // measured Voltage on the result row below is scaled the same way.
                                dfrResultsTestItem.Volts = (dfrTest.RequestedTestkV * 1000).Report(2);
                                dfrResultsTestItem.Temperature = dfrTest.Temperature.Report(1);
                                dfrResultsTestItem.Capacitance = dfrTest.GeometricalCapacitance.Report(1);
                                dfrResultsTestItem.ResultsWatts = dfrResult.Watts.Report(6);
                                dfrResultsTestItem.ResultVolts = (dfrResult.Voltage * 1000).Report(2);
                                dfrResultsTestItem.ResultAmps = dfrResult.Amps.Report(6);
                                dfrResultsTestItem.ResultFreq = dfrResult.Frequency.Report(4);
                                dfrResultsTestItem.ResultPFM = dfrResult.Pfm.Report(3);
                                // double.MinValue marks a missing value: it is kept when Voltage
                                // is itself double.MinValue, and is then passed to Report as it
                                // is.
                                var dfrResultCap = double.MinValue;
                                if (dfrResult.Voltage != double.MinValue)
                                {
                                    // PQI Cs & Cp calculations
                                    if (currentPrefs.EnableDfrCs)
                                        dfrResultCap = (CsubS(ComplexImpedence(dfrResult.Voltage, dfrResult.Amps / 1000, dfrResult.Pfm / 100), dfrResult.Frequency));
                                    else
                                        dfrResultCap = (CsubP(ComplexImpedence(dfrResult.Voltage, dfrResult.Amps / 1000, dfrResult.Pfm / 100), dfrResult.Frequency));

                                    // Example: a CsubS result of 2.653e-7 becomes 265.3 after
                                    // scaling by 10^9.
                                    dfrResultCap = dfrResultCap * Math.Pow(10, 9); // Farads to nF
                                }
                                dfrResultsTestItem.ResultCapacitance = dfrResultCap.Report(1);
                                dfrTestItems.Add(dfrResultsTestItem);
                            }
                        }
                    }
                    testCount++; // next test
                }
                // A session whose results were all initializing rows adds nothing to data, not
                // even the header Item.
                if (dfrTestItems.Count > 0)
                {
                    AddItem(data, dfrResultsItem);
                    data.DFRResultsTestItemsDictionary.Add(dfrResultsItem.Id, dfrTestItems);
                }
            }
        }

        /// <summary>
        /// Returns Z = V / I, where the current phasor is Amps·(pf + j·sin(acos pf)). Because the
        /// imaginary part is positive, Z gets a negative imaginary part. Example: V=10, Amps=0.001,
        /// pf=0.01 gives Z ≈ 100 − j9999.5. A pf outside [-1, 1] makes Acos return NaN.
        /// </summary>
        Complex ComplexImpedence(Double Volts, Double Amps, Double PowerFactor)
        {
            var angle = Math.Acos(PowerFactor);

            var vector = new Complex(Volts, 0);
            var amplitude = new Complex(PowerFactor * Amps, Math.Sin(angle) * Amps);

            return vector / amplitude;
        }

        /// <summary>
        /// Computes 1/(jωZ), which is the admittance 1/Z divided by jω. Its real part is therefore
        /// the susceptance of Z divided by ω.
        /// </summary>
        Complex Reactance(Complex Z, Double frequency)
        {
            var omega = frequency * Math.PI * 2;
            return Complex.Reciprocal(Complex.ImaginaryOne * omega * Z);
        }

        /// <summary>
        /// Series capacitance from the reactance X = Z.Imaginary, as −1/(ωX). Example: X = −9999.5
        /// at 60 Hz gives ω ≈ 376.99 and a result of about 2.653e-7. A zero frequency or a zero
        /// reactance makes the division produce infinity.
        /// </summary>
        double CsubS(Complex Z, Double frequency)
        {
            var omega = frequency * Math.PI * 2;
            return -1 / (omega * Z.Imaginary);
        }

        /// <summary>
        /// Parallel capacitance, taken as the real part of 1/(jωZ), which equals B/ω where B is the
        /// imaginary part of 1/Z.
        /// </summary>
        double CsubP(Complex Z, Double frequency)
        {
            var Zrep = Reactance(Z, frequency);
            return Zrep.Real;
        }

        /// <summary>
        /// Same structure as the DFR method, but it never skips a result, and it takes voltage,
        /// current, loss and capacitance text from the FdsResult as they are, with no impedance
        /// calculation.
        /// </summary>
        private void AppendVFPFResultsData(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent, bool bIncludeNotes)
        {
            List<FdsTest> fdsTests = dtaModel.GetVFPFTestList(dtaSession);
            if (fdsTests != null && fdsTests.Count > 0)
            {
                // Test Results
                Item vfpfResultsItem = new Item(parent);
                { // init
                    vfpfResultsItem.Header = LocalizedStrings.SR.DtaReport_VFPFResults;
                    vfpfResultsItem.ItemType = "VFPFResultsTests";
                }

                // TestItems
                List<VFPFResultsTestItem> vfpfTestItems = new List<VFPFResultsTestItem>();

                // run...
                int testCount = 1; // first test
                foreach (FdsTest fdsTest in fdsTests)
                {
                    // Results
                    foreach (FdsResult fdsResult in fdsTest.VFPFTestResults)
                    { 
                        VFPFResultsTestItem vfpfResultsTestItem = new VFPFResultsTestItem(vfpfResultsItem.Id);
                        { // init
                            // Unlike the DFR numbering, the counter advances for every result row,
                            // so each row gets its own number across all tests.
                            vfpfResultsTestItem.Number = (testCount++).ToString("D3");
                            vfpfResultsTestItem.InsSystem = fdsTest.Insulation;
                            vfpfResultsTestItem.StartFreq = fdsTest.StartFrequency.Report(3);
                            vfpfResultsTestItem.StopFreq = fdsTest.StopFrequency.Report(4);
                            vfpfResultsTestItem.Volts = fdsTest.RequestedTestkV.Report(3);
                            vfpfResultsTestItem.ResultFreq = fdsResult.Frequency.Report(3);
                            vfpfResultsTestItem.ResultVolts = fdsResult.TestkV.Report(3);
                            vfpfResultsTestItem.ResultAmps = fdsResult.mA.Report(3);
                            // The loss and capacitance fields come from preformatted properties
                            // rather than from Report, so their precision is set by the FdsResult
                            // code.
                            vfpfResultsTestItem.ResultPFM = fdsResult.PfmAsLossFactorDisplay.FormatLossDisplay();
                            vfpfResultsTestItem.ResultsCap = fdsResult.FormattedCapInd;
                            vfpfTestItems.Add(vfpfResultsTestItem);
                        }
                    }
                }
                if (vfpfTestItems.Count > 0)
                {
                    AddItem(data, vfpfResultsItem);
                    data.VFPFResultsTestItemsDictionary.Add(vfpfResultsItem.Id, vfpfTestItems);
                }

            }
        }
    }
}
