/*
 * Asks the M7 instrument for its latest test results and decodes the reply into the shared
 * measurement, thermal and extended data. The request sends a filter type and a settling count.
 * The reply is read field by field in a fixed order. Flags in the results type word decide whether
 * the first two channels hold voltage or current, optional extended fields are read only when the
 * reply is long enough, and most computed values are zeroed while the instrument reports ranging.
 * Simulate stands in for the instrument, either replaying a recorded script or building a reply
 * from the requested voltage, a simulator model or random variation.
 */
using System;
using System.Threading;
using BelreLio;
using System.Diagnostics.CodeAnalysis;
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Each instance serves one test type, fixed at construction. That type only affects how the
    /// random simulation lays out its reply; decoding reads the flags in the reply itself.
    /// </summary>
    public class M7RequestResults : M7DataStateBase
    {
        private static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(M7RequestResults));
        /// <summary>
        /// Names the quantity a measurement slot holds, so the decoder can swap which channel
        /// supplies voltage and which supplies current.
        /// </summary>
        private enum FieldType
        {
            kV,
            Amps
        }

        /// <summary>
        /// Sent as the results type of the request. The constructor sets it to the slow FIR
        /// results.
        /// </summary>
        public EFilter m_eFilterTypeOut;
        /// <summary>
        /// Sent as the settling time field. It stays 0 unless the caller sets it.
        /// </summary>
        public Int16 m_iSamplesToAvg;
        /// <summary>
        /// Read only by the random simulation, which scales the synthetic load by it. At the
        /// default of 10, the scale factors there come out to 1.
        /// </summary>
        public float m_fKVoltRequested = 10.0F;
        /// <summary>
        /// When set together with the primary redundant test type, the random simulation reports
        /// the sub-cycle results state instead of the simulator's state.
        /// </summary>
        public bool m_bSimulateSubCycleSamples;

        ETest m_eTest;

        public M7RequestResults(ETest eType)
        {
            m_eTest = eType;
            m_eFilterTypeOut = EFilter.FIR_SLOW_RESULTS;
        }

        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M4K_REQ_TEST_RESULTS; }
        }

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            s_oLog.Debug(string.Format("SerializeRequest"));


            // The length of 4 counts the two 16-bit fields that follow.
            oSerializer.ByteSerialize("Length", (Int16)4);
            oSerializer.ByteSerialize("ResultsType", (Int16)m_eFilterTypeOut);
            oSerializer.ByteSerialize("SettlingTime", m_iSamplesToAvg);
        }


        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // Each read takes the next bytes of the reply, so the reads must stay in the
            // instrument's order; a reordered or skipped read shifts every later value.
            m_oTestData.eDataState = (DATA_STATE)oSerializer.ByteDeserializeUshort("MeasurementStatusFlags");

            // The state is stored first because DecodeDataState and the ranging check at the end
            // both read it from m_oTestData.
            s_oLog.Debug(string.Format("MeasurementStatusFlags: {0}", DecodeDataState()));         
            
            m_oTestData.eNormRevStatus = (EPowerFactorTestPhase)oSerializer.ByteDeserializeShort("Normal/Reverse Status");            
            s_oLog.Debug(string.Format("Normal/Reverse Status: {0}", m_oTestData.eNormRevStatus));

            m_oTestData.iVoltageScale = oSerializer.ByteDeserializeUshort("SourceScaling");
            
            m_oTestData.eCurrentRange = (ECurrentRange)oSerializer.ByteDeserializeUshort("MeasurementChannel2RangeControl");
            
            UInt16 usResultsType = oSerializer.ByteDeserializeUshort("Results Type");
            // Only the low byte is the filter type; bits 0x0200 and 0x0400 are the channel flags
            // tested below.
            m_oTestData.eFilterTypeIn = (EFilter)(usResultsType & 0xff);

            FieldType eVoltChannel = FieldType.kV;
            FieldType eAmpChannel = FieldType.Amps;
            // Bit 0x0200 makes the first channel carry current instead of voltage, and bit 0x0400
            // makes the second channel carry voltage instead of current. For example, 0x0500 sets
            // only 0x0400, so both channels are read as voltage; 0x0900 sets neither, so voltage
            // comes first and current second.
            if ((usResultsType & 0x0200) == 0x0200)
            {
                eVoltChannel = FieldType.Amps;
            }

            if ((usResultsType & 0x0400) == 0x0400)
            {
                eAmpChannel = FieldType.kV;
            }

            if (eVoltChannel == FieldType.kV)
            {
                m_oTestData.fkVoltageForMeters = oSerializer.ByteDeserializeFloat("kVoltsForMeters");
                m_oTestData.fkVoltageMeasured1 = oSerializer.ByteDeserializeFloat("kVoltsMeasured1");
            }
            else
            {
                m_oTestData.fAmpsForMeters = oSerializer.ByteDeserializeFloat("AmperesForMeters");
                m_oTestData.fAmpsMeasured1 = oSerializer.ByteDeserializeFloat("AmperesMeasured1");
            }

            // When one channel holds voltage and the other current, the single current or voltage
            // reading is copied into the other fields of its kind, so all three agree. When both
            // channels hold the same quantity, each keeps its own reading, and fields of the kind
            // not read keep their values from the previous reply, because the same data object is
            // reused.
            if (eAmpChannel == FieldType.Amps)
            {
                m_oTestData.fAmpsMeasured2 = oSerializer.ByteDeserializeFloat("AmperesMeasured2");
                if (eVoltChannel == FieldType.kV)
                {
                    m_oTestData.fAmpsForMeters = m_oTestData.fAmpsMeasured1 = m_oTestData.fAmpsMeasured2;
                }

            }
            else
            {
                m_oTestData.fkVoltageMeasured2 = oSerializer.ByteDeserializeFloat("kVoltsMeasured2");
                if (eVoltChannel == FieldType.Amps)
                {
                    m_oTestData.fkVoltageForMeters = m_oTestData.fkVoltageMeasured1 = m_oTestData.fkVoltageMeasured2;
                }
            }

            m_oTestData.fWatts = oSerializer.ByteDeserializeFloat("Watts");
            m_oTestData.fPowerFactor = oSerializer.ByteDeserializeFloat("PowerFactor");
            m_oTestData.fTangentDelta = oSerializer.ByteDeserializeFloat("MeasuredTanDelta");
            m_oTestData.fSineThetaX100 = oSerializer.ByteDeserializeFloat("SineTheta*100");
            m_oTestData.fVectorDotProduct = oSerializer.ByteDeserializeFloat("VectorDotProduct");
            m_oTestData.fVectorCrossProduct = oSerializer.ByteDeserializeFloat("VectorCrossProduct");
            m_oTestData.fRefVoltageMag = oSerializer.ByteDeserializeFloat("RefVoltageMag");
            m_oTestData.fVoltageR2 = oSerializer.ByteDeserializeFloat("VoltageR2");
            m_oTestData.fSeriesCap = oSerializer.ByteDeserializeFloat("SeriesCap");
            m_oTestData.fParallelCap = oSerializer.ByteDeserializeFloat("ParallelCap");
            m_oTestData.fSeriesInd = oSerializer.ByteDeserializeFloat("SeriesInd");
            m_oTestData.fParallelInd = oSerializer.ByteDeserializeFloat("ParallelInd");
            m_oTestData.fSeriesRes = oSerializer.ByteDeserializeFloat("SeriesRes");
            m_oTestData.fParallelRes = oSerializer.ByteDeserializeFloat("ParallelRes");
            m_oTestData.fFrequencyMeas = oSerializer.ByteDeserializeFloat("FrequencyMeas");
            m_oTestData.fSpecimenPeak = oSerializer.ByteDeserializeFloat("SpecimenPeak");
            m_oTestData.fReferencePeak = oSerializer.ByteDeserializeFloat("ReferencePeak");
            // Stored as the samples-averaged count; the random simulation fills this slot with
            // elapsed seconds.
            m_oTestData.iSamplesAveraged = oSerializer.ByteDeserializeShort("SamplingDuration");
            
            m_oThermalData.fExtTemperature = oSerializer.ByteDeserializeFloat("ExtTemperature");
            m_oThermalData.fExtHumidity = oSerializer.ByteDeserializeFloat("ExtHumidity");
            m_oThermalData.fCurrentR2 = oSerializer.ByteDeserializeFloat("CurrentR2");	
            // From here on, thermal fields are filled by position, not by name; the slot read as
            // PFCPowerLineFrequency, for example, lands in fCardCageTemp. Changes must keep the
            // reply's slot order rather than try to match names.
            m_oThermalData.fCardCageTemp = oSerializer.ByteDeserializeFloat("PFCPowerLineFrequency");
            m_oThermalData.fXfmrCurrent = oSerializer.ByteDeserializeFloat("SourceOutputCurrent");
            m_oThermalData.fAmpInputCurrent = oSerializer.ByteDeserializeFloat("PFCLineCurrent");
            m_oThermalData.fAmplifierTemp = oSerializer.ByteDeserializeFloat("PFCLineVoltage");
            m_oThermalData.fMainRefTemp = oSerializer.ByteDeserializeFloat("PFCOutputVoltage");
            m_oThermalData.fCalRefTemp = oSerializer.ByteDeserializeFloat("PFCOutputCurrent");
            m_oThermalData.fOvertempVal = oSerializer.ByteDeserializeFloat("Chnl1MeasurementRangeFullScale");
            m_oThermalData.fCooldownTemp = oSerializer.ByteDeserializeFloat("Chnl2MeasurementRangeFullScale");
            m_oThermalData.iHeatingStatus = oSerializer.ByteDeserializeShort("Heating/Cooling Status");
            m_oThermalData.iXfmrOverheatTime = oSerializer.ByteDeserializeUshort("XfmrOverheatTime");
            m_oThermalData.iXfmrCooldownTime = oSerializer.ByteDeserializeUshort("XfmrCooldownTime");
            m_oThermalData.iExtSensorInserted = oSerializer.ByteDeserializeShort("ExtSensorInserted");

            // made to uShort from uByte to avoid alignment problems
            m_oThermalData.iIntCurrentCounter = oSerializer.ByteDeserializeUshort("FilterSelection");
            s_oLog.Debug(string.Format("KVoltMeas1: {0}, KVoltCalc1: {1}, Measured mAmps1: {2}, Input Amps: {3}, Output mAmps: {4}, Watts: {5}, PF: {6}",
                m_oTestData.fkVoltageForMeters, m_oTestData.fkVoltageMeasured1, m_oTestData.fAmpsMeasured1 * 1000F, m_oThermalData.fAmpInputCurrent * 1000F, m_oThermalData.fXfmrCurrent * 1000F, m_oTestData.fWatts, m_oTestData.fPowerFactor));

            // some parameter combinations have a variable sized packet.
            // all parameters are received since deserialization of a float will "fail"
            // at the end of the array

            if (m_usDataLengthRead > 147)
            {
                // The 12 bytes of extended fields are read only when m_usDataLengthRead is above
                // 147. A shorter reply leaves the previous extended values in place.
                m_oExtendedData.vc_toggle = oSerializer.ByteDeserializeShort("VC_Toggle");
                m_oExtendedData.vc_stable = oSerializer.ByteDeserializeShort("VC_Stable");
                m_oExtendedData.SpecimenPeakMin = oSerializer.ByteDeserializeFloat("SpecimenPeakMin");
                m_oExtendedData.SpecimenPeakMax = oSerializer.ByteDeserializeFloat("SpecimenPeakMax");
            }

            if (m_usDataLengthRead > 159)
            {
                // Bytes beyond 159 are read and discarded one at a time so the deserializer moves
                // past them; a length of 163, for example, skips 4 bytes.
                int iExtra = m_usDataLengthRead - 159;
                while (iExtra-- > 0)
                {
                    oSerializer.ByteDeserializeByte("UnknownByte");
                }
            }

            // When the ranging flag is set, the first voltage reading and the derived values are
            // zeroed. fkVoltageForMeters, the current fields, the second voltage, the measured
            // frequency and the reference peak keep what was read.
            if (this.CheckM7DataState(DATA_STATE.Ranging))
            {
                m_oTestData.fkVoltageMeasured1 = 0;
                m_oTestData.fWatts = 0;
                m_oTestData.fPowerFactor = 0;
                m_oTestData.fTangentDelta = 0;
                m_oTestData.fSineThetaX100 = 0;
                m_oTestData.fVectorDotProduct = 0;
                m_oTestData.fVectorCrossProduct = 0;
                m_oTestData.fRefVoltageMag = 0;
                m_oTestData.fVoltageR2 = 0;
                m_oTestData.fSeriesCap = 0;
                m_oTestData.fParallelCap = 0;
                m_oTestData.fSeriesInd = 0;
                m_oTestData.fParallelInd = 0;
                m_oTestData.fSeriesRes = 0;
                m_oTestData.fParallelRes = 0;
                m_oTestData.fSpecimenPeak = 0;
            }
        } // DeserializeResponse

        /// <summary>
        /// Replays the recorded script only while the script state is RequestResults; any other
        /// state falls back to the random simulation.
        /// </summary>
        protected override void Simulate(ByteSerializer oSerializer)
        {
            // for debugging in the field...
            if (m_eSimScriptState == SimScriptState.RequestResults)
            {
                SimulateWithScript(oSerializer);
            }
            else
            {
                SimulateWithRand(oSerializer);
            }
        }

        /// <summary>
        /// Turns lines of the recorded script into reply fields. Lines are split on single spaces,
        /// so each word's position must match the recorded layout.
        /// </summary>
        protected void SimulateWithScript(ByteSerializer oSerializer)
        {

            // For a scripted NAK, the first line's sixth word gives the NAK length, and each
            // following line's seventh word is one payload word. Reading stops at a line
            // containing Checksum or at the end of the script.
            if (m_bSimScriptNak)
            {
                string sLine = ReadScriptLine();
                if (sLine == null)
                {
                    // An empty script writes nothing.
                    return;
                }

                string[] s = sLine.Split(' ');

                Int16 length = Int16.Parse(s[5]);

                oSerializer.ByteSerialize("Nak length", length);

                int i = 0;
                for (; ; )
                {
                    sLine = ReadScriptLine();
                    if (sLine == null || sLine.IndexOf("Checksum") > 0)
                    {
                        break;
                    }

                    // Parsed as Int16 and then cast, so a recorded -1 is sent as 0xFFFF, and
                    // values above 32767 must be written as negatives.
                    UInt16 payload = (UInt16)Int16.Parse(sLine.Split(' ')[6]);
                    oSerializer.ByteSerialize("M7100 NAK Payload[" + i++ + "]", payload);
                }

                // transition to next event
                if (!m_bSimScriptDischarge)
                {
                    // Leaving RequestResults means later calls no longer replay from here. While
                    // the discharge flag is set, the state is left as it is.
                    m_eSimScriptState = SimScriptState.Transition;
                    m_eSimScriptEvent = SimScriptEvent.Nak;
                }


            }
            else
            {
                for (; ; )
                {
                    string sLine = ReadScriptLine();
                    if (sLine == null)
                    {
                        break;
                    }

                    // Labels with a space, such as the status and type fields, are first joined
                    // with an underscore so the split keeps them as one word. Only one of the two
                    // replacements is applied per line.
                    if (sLine.Contains(" Status"))
                    {
                        sLine = sLine.Replace(" Status", "_Status");
                    }
                    else if (sLine.Contains(" Type"))
                    {
                        sLine = sLine.Replace(" Type", "_Type");
                    }

                    // The second word is the label wrapped in one character on each side, which
                    // Substring removes. The third word is the value, and an optional fourth word
                    // gives its type. A second word of seven characters keeps characters 1 to 5.
                    string[] sLabelVal = sLine.Split(' ');
                    int iLen = sLabelVal[1].Length;
                    string sLabel = sLabelVal[1].Substring(1, iLen - 2);

                    if (sLabel == "Checksum")  // we are done
                    {
                        break;
                    }
                    else if (sLabelVal.Length == 4 && sLabelVal[3] == "(ushort)")
                    {
                        // Parsed through Int16, so a ushort above 32767 must appear in the script
                        // as its negative.
                        oSerializer.ByteSerialize(sLabel, (ushort)Int16.Parse(sLabelVal[2]));
                    }
                    else if (sLabelVal.Length == 4 && sLabelVal[3] == "(short)")
                    {
                        oSerializer.ByteSerialize(sLabel, Int16.Parse(sLabelVal[2]));
                    }
                    else
                    {
                        // Lines with no type word, or an unrecognized one, are sent as floats. A
                        // line that is not the checksum and has fewer than three words throws.
                        oSerializer.ByteSerialize(sLabel, float.Parse(sLabelVal[2]));
                    }
                } // for
            }
        } // SimulateWithScript

        /// <summary>
        /// Builds a reply in the slot order the decoder reads. The load is modelled on the
        /// requested voltage: at 10 kV it draws 0.053432 A and 1.696 W, current scales linearly
        /// with voltage and power with its square, so 20 kV gives 0.106864 A and 6.784 W.
        /// </summary>
        protected void SimulateWithRand(ByteSerializer oSerializer)
        {
            Random oRand = new Random();

            float fLoad_kVolts = m_fKVoltRequested;
            float fMeasured_kVolts = m_fKVoltRequested;

            float fLoad_Amperes = fMeasured_kVolts / 10.0F * 0.053432F;
            float fLoad_Watts = fMeasured_kVolts * fMeasured_kVolts / 100.0F * 1.696F;

            float fCurrentLimit_Amperes = 0.739F;

            ushort usDataState = 0;

            Thread.Sleep(16);

            if (m_oSimulator != null)
            {
                // These four simulator modes supply absolute volts, amps and watts, so they are
                // used directly after volts are divided by 1000 to give kV.
                if (m_oSimulator.TestType == "Kneepoint" || m_oSimulator.TestType == "LV R" || m_oSimulator.TestType == "WindingResistance" || m_oSimulator.TestType == "Demag")
                {
                    VIW oMeasuredData = m_oSimulator.MeasuredVIW;
                    usDataState = oMeasuredData.DataState;
                    fMeasured_kVolts = oMeasuredData.Volts / 1000.0F;
                    fLoad_kVolts = fMeasured_kVolts;

                    fLoad_Amperes = oMeasuredData.Amps;
                    fLoad_Watts = oMeasuredData.Watts;
                }
                else if (m_oSimulator.TestType == "DFR")
                {
                    VIW oMeasuredData = new VIW();
                    // In DFR mode the simulator fills a fresh measurement and may change the
                    // current limit through the ref argument.
                    m_oSimulator.DFR(oMeasuredData, ref fCurrentLimit_Amperes);
                    usDataState = oMeasuredData.DataState;
                    fMeasured_kVolts = oMeasuredData.Volts / 1000.0F;
                    fLoad_kVolts = fMeasured_kVolts;

                    fLoad_Amperes = oMeasuredData.Amps;
                    fLoad_Watts = oMeasuredData.Watts;
                }
                else
                {
                    VIW oMeasuredData = m_oSimulator.MeasuredVIW;
                    usDataState = oMeasuredData.DataState;

                    // With an external source, the simulator's readings are used as they are.
                    // Otherwise they are treated as values at 10 kV and scaled by the requested
                    // voltage: at 5 kV, volts and amps halve and watts drop to a quarter.
                    if (m_oSimulator.ExternalSource == true)
                    {
                        fMeasured_kVolts = oMeasuredData.Volts / 1000.0F;
                        fLoad_kVolts = fMeasured_kVolts;

                        fLoad_Amperes = oMeasuredData.Amps;
                        fLoad_Watts = oMeasuredData.Watts;
                        fCurrentLimit_Amperes = oMeasuredData.MaxCurrent;
                    }
                    else
                    {
                        fMeasured_kVolts = (m_fKVoltRequested / 10.0F) * (oMeasuredData.Volts / 1000.0F);
                        fLoad_kVolts = fMeasured_kVolts;

                        fLoad_Amperes = (m_fKVoltRequested / 10.0F) * oMeasuredData.Amps;
                        fLoad_Watts = (m_fKVoltRequested * m_fKVoltRequested / 100.0F) * oMeasuredData.Watts;
                    }
                }
            }
            else
            {
                // With no simulator, current and power are each raised by a random 0 to 10
                // percent.
                fLoad_Amperes *= 1.0F + 0.1F * (float)oRand.NextDouble();
                fLoad_Watts *= 1.0F + 0.1F * (float)oRand.NextDouble();
            }

            

            float fVolts = fMeasured_kVolts * 1000;
            // Power factor as a percentage of watts over volt-amperes. Before random variation, 10
            // kV, 0.053432 A and 1.696 W give 534.32 VA and about 0.32.
            float fPowerFactor = fLoad_Watts / (fLoad_Amperes * fVolts);
            fPowerFactor *= 100.0F;

            float fImpedance = fVolts / fLoad_Amperes;

            float fResistance_Ohms = fLoad_Watts / (fLoad_Amperes * fLoad_Amperes);
            float fRpa = fResistance_Ohms;

            // Reactance comes from Z² = R² + X². For the default load, Z is about 187,154 ohms and
            // R about 594 ohms, so X is nearly Z.
            float fReactance = (float)Math.Sqrt(fImpedance * fImpedance - fResistance_Ohms * fResistance_Ohms);
            // 377 rad/s is 2π times 60 Hz, so C = 1/(ωX). The result gets a random 0 to 10 percent
            // spread and is then scaled to picofarads, with the parallel value equal to the series
            // one.
            float fSeriesCap = 1.0F / (377.0F * fReactance) * (1.0F + 0.1F * (float)oRand.NextDouble());
            float fParallelCap = fSeriesCap;
            fSeriesCap *= 1E+12F;
            fParallelCap *= 1E+12F;

            // Inductance is X/ω with its own random spread; unlike capacitance, it is not
            // rescaled.
            float fSeriesInd = fReactance / 377.0F * (1.0F + 0.1F * (float)oRand.NextDouble());
            float fParallelInd = fSeriesInd;

            // Only the primary redundant test with sub-cycle simulation enabled overrides the
            // state reported by the simulator.
            if (m_eTest == ETest.eC1PrimaryRedundant && m_bSimulateSubCycleSamples) //test for F/W ver 1.46 data overlay
            {
                oSerializer.ByteSerialize("DataState", (ushort)DATA_STATE.SubcycleResults);
            }
            else
            {
                oSerializer.ByteSerialize("DataState", usDataState);
            }

            oSerializer.ByteSerialize("NormRevStatus", (Int16)EPowerFactorTestPhase.DEFAULT);
            oSerializer.ByteSerialize("VoltageScale", (ushort)0);

            oSerializer.ByteSerialize("CurrentRange", (ushort)0);

            // The results type word written here drives the decoder's channel mapping. 0x500 sets
            // the flag that makes the second channel voltage, so three voltage values are sent;
            // 0x900 and 0 keep voltage first and current second.
            if (m_eTest == ETest.eC1CapBankSeriesGroundFixed || m_eTest == ETest.eC1GroundGridCap)
            {
                oSerializer.ByteSerialize("FilterTypeIn", (ushort)0x500);  // Kvolt result and Amp input
                oSerializer.ByteSerialize("KVoltMeas1", fMeasured_kVolts);
                oSerializer.ByteSerialize("KVoltCalc1", fLoad_kVolts);
                oSerializer.ByteSerialize("KVoltMeas2", fMeasured_kVolts * 0.1F);  // not available in measure current mode
            }
            else if (m_eTest == ETest.eC1PrimaryRedundant) // test 34
            {
                oSerializer.ByteSerialize("FilterTypeIn", (ushort)0x900);  // Current result and Channel 1
                oSerializer.ByteSerialize("KVoltMeas1", fMeasured_kVolts);
                oSerializer.ByteSerialize("KVoltCalc1", fLoad_kVolts);
                oSerializer.ByteSerialize("AmperesMeas1", fLoad_Amperes);
            }
            else
            {
                oSerializer.ByteSerialize("FilterTypeIn", (ushort)0);
                oSerializer.ByteSerialize("KVoltMeas1", fMeasured_kVolts);
                oSerializer.ByteSerialize("KVoltCalc1", fLoad_kVolts);
                oSerializer.ByteSerialize("AmperesMeas2", fLoad_Amperes);
            }

            oSerializer.ByteSerialize("Watts", fLoad_Watts);
            oSerializer.ByteSerialize("PowerFactor", fPowerFactor);

            oSerializer.ByteSerialize("TangentDelta", 0F);
            oSerializer.ByteSerialize("SineThetaX100", 0F);
            oSerializer.ByteSerialize("VectorDotProduct", 0F);
            oSerializer.ByteSerialize("VectorCrossProduct", 0F);
            oSerializer.ByteSerialize("RefVoltageMag", 0F);
            oSerializer.ByteSerialize("SpecCurrentMag", 0F);

            oSerializer.ByteSerialize("SeriesCap", fSeriesCap);
            oSerializer.ByteSerialize("ParallelCap", fParallelCap);
            oSerializer.ByteSerialize("SeriesInd", fSeriesInd);
            oSerializer.ByteSerialize("ParallelInd", fParallelInd);
            oSerializer.ByteSerialize("SeriesRes", fResistance_Ohms);
            oSerializer.ByteSerialize("ParallelRes", fRpa);

            oSerializer.ByteSerialize("FrequencyMeas", 0F);
            oSerializer.ByteSerialize("SpecimenPeak", 0F);
            oSerializer.ByteSerialize("ReferencePeak", 0F);

            // The samples-averaged slot carries the simulator's elapsed time in milliseconds, sent
            // as whole seconds: 12,500 ms becomes 12. Without a simulator it is 0.
            int iElapsedTimeInSeconds = 0;
            if (m_oSimulator != null)
            {
                iElapsedTimeInSeconds = m_oSimulator.ElapsedTime / 1000;
            }

            oSerializer.ByteSerialize("SamplesAveraged", (Int16)(iElapsedTimeInSeconds));  // convert to seconds
            // make up some thermal data
            oSerializer.ByteSerialize("ExtTemperature", 23.0F);
            oSerializer.ByteSerialize("ExtHumidity", 69.0F);
            oSerializer.ByteSerialize("EstXfmrTemp", 0F);
            oSerializer.ByteSerialize("PowerLineFrequency", 0F);
            oSerializer.ByteSerialize("SourceOutputCurrent", 0F);
            oSerializer.ByteSerialize("PFCLineCurrent", 0F);
            oSerializer.ByteSerialize("PFCLineVoltage", 0F);
            oSerializer.ByteSerialize("PFCOutputVoltage", 0F);
            oSerializer.ByteSerialize("CalRefTemp", 0F);
            oSerializer.ByteSerialize("PFCOutputCurrent", 0F);

            oSerializer.ByteSerialize("Chnl1MeasurementRangeFullScale", 0F);
            oSerializer.ByteSerialize("Chnl2MeasurementRangeFullScale", 0F);
            oSerializer.ByteSerialize("HeatingStatus", 0);
            oSerializer.ByteSerialize("XfmrOverheatTime", 0);
            oSerializer.ByteSerialize("XfmrCooldownTime", 0);
            oSerializer.ByteSerialize("ExtSensorInserted", 0);

            oSerializer.ByteSerialize("FilterSelection", 0);

        } // SimulateWithRand

    } // M7RequestResults
} // namespace
