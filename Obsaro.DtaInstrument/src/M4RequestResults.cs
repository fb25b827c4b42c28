/*
 * Requests measured results from the instrument and decodes the reply into test data, thermal data
 * and optional extended data. The constructor picks the extended command only for M4_ULTRA.
 * SerializeRequest sends the filter type and the averaging count. DeserializeResponse reads a
 * fixed sequence of fields and reads the optional tail according to m_usDataLengthRead. It zeroes
 * the computed measurements when the Ranging flag is set. Simulate writes a synthetic reply scaled
 * by m_fKVoltRequested, taken from a simulator profile when one is attached and from jittered
 * defaults otherwise.
 */
using System;
using Obsaro.DtaCommon;
using BelreLio;
using log4net;

namespace Obsaro.DtaInstrument
{
    public class M4RequestResults : M4ProtocolBase
    {
        static readonly ILog s_oLog = LogManager.GetLogger(typeof(M4RequestResults));

        //! Returns true if all bits of eState are set in the current data state.
        public bool CheckDataState(DATA_STATE eState)
        {
            DATA_STATE dataState = m_oTestData.eDataState;
            // A mask test, so combined states still match. For example, with Ranging|Ramping
            // stored, asking for Ranging gives (Ranging|Ramping) & Ranging == Ranging, which is
            // true.
            return (dataState & eState) == eState;
        }

        /// <summary>
        /// Holds the most recently decoded reply and is overwritten field by field on each
        /// response. CheckDataState and DecodeDataState read its eDataState.
        /// </summary>
        public M4kTestData m_oTestData = new M4kTestData();
        public M4kThermalData m_oThermalData = new M4kThermalData();
        /// <summary>
        /// Filled only when the reply is longer than 147 bytes. Otherwise it keeps whatever values
        /// it held before.
        /// </summary>
        public M4K_EXTENDED_DATA m_oExtendedData = new M4K_EXTENDED_DATA();
        public EFilter m_eFilterTypeOut;
        public short m_iSamplesToAvg;

        /// <summary>
        /// Consulted only by Simulate, and only for the Autozero test, where it forces the
        /// SubcycleResults data state.
        /// </summary>
        public bool m_bSimulateSubCycleSamples;

        private bool m_bExtended;
        private ETest m_eTest;

        /// <summary>
        /// Scale factor for the simulated voltage, current and watts. At the default of 10 the
        /// profile values pass through unscaled, because 10/10 = 1.
        /// </summary>
        public float m_fKVoltRequested = 10.0f;

        public M4RequestResults(ETest eType)
        {
            m_eTest = eType;
            // Only M4_ULTRA switches to M4K_REQ_EXT_TEST_RESULTS. Every other test type uses the
            // standard results command.
            m_bExtended = (eType == ETest.M4_ULTRA);
            m_eFilterTypeOut = EFilter.FIR_SLOW_RESULTS;
        }

        protected override EM4CommandNumber CommandNumber
        {
            get
            {
                if (m_bExtended)
                    return EM4CommandNumber.M4K_REQ_EXT_TEST_RESULTS;
                else
                    return EM4CommandNumber.M4K_REQ_TEST_RESULTS;
            }
        }
        
        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            s_oLog.Debug(string.Format("SerializeRequest, Extended: {0}", m_bExtended));
            // A length of 4 covers the two shorts that follow: the filter type and the samples to
            // average.
            oSerializer.ByteSerialize("Length", (short)4);
            oSerializer.ByteSerialize("FilterTypeOut", (short)m_eFilterTypeOut);
            oSerializer.ByteSerialize("SamplesToAvg", m_iSamplesToAvg);
        }

        protected override void DeserializeResponse(ByteSerializer oSerializer)
        {
            // DataState must be decoded first, because the log line below and the Ranging check at
            // the end both depend on it. The field order of the reply must match the order of
            // these reads.
            m_oTestData.eDataState = (DATA_STATE)oSerializer.ByteDeserializeShort("DataState");
            s_oLog.Debug(string.Format("DataState: {0}", this.DecodeDataState()));
            
            m_oTestData.eNormRevStatus = (EPowerFactorTestPhase)oSerializer.ByteDeserializeShort("NormRevStatus");
            s_oLog.Debug(string.Format("NormRevStatus: {0}", m_oTestData.eNormRevStatus));
            
            m_oTestData.iVoltageScale = oSerializer.ByteDeserializeUshort("VoltageScale");
            m_oTestData.eCurrentRange = (ECurrentRange)oSerializer.ByteDeserializeUshort("CurrentRange");
            
            ushort filterTypeIn = oSerializer.ByteDeserializeUshort("FilterTypeIn");
            // Only the low byte is kept. For example, 0x0905 & 0xFF gives 0x05, and the 0x500 and
            // 0x900 values written by Simulate both decode to 0.
            m_oTestData.eFilterTypeIn = (EFilter)(filterTypeIn & 0xFF);
            
            m_oTestData.fkVoltageForMeters = oSerializer.ByteDeserializeFloat("kVoltsForMeters");
            m_oTestData.fkVoltageMeasured1 = oSerializer.ByteDeserializeFloat("kVoltsCalculated");
            // The reply carries only one voltage reading, so the second measured voltage is a copy
            // of the first.
            m_oTestData.fkVoltageMeasured2 = m_oTestData.fkVoltageMeasured1;

            m_oTestData.fAmpsMeasured1 = oSerializer.ByteDeserializeFloat("AmperesMeasured1");
            // Likewise, a single current reading fills the meter value and both measured currents.
            m_oTestData.fAmpsForMeters = m_oTestData.fAmpsMeasured1;
            m_oTestData.fAmpsMeasured2 = m_oTestData.fAmpsMeasured1;

            m_oTestData.fWatts = oSerializer.ByteDeserializeFloat("Watts");
            m_oTestData.fPowerFactor = oSerializer.ByteDeserializeFloat("PowerFactor");
            m_oTestData.fTangentDelta = oSerializer.ByteDeserializeFloat("TangentDelta");
            m_oTestData.fSineThetaX100 = oSerializer.ByteDeserializeFloat("SineThetaX100");
            m_oTestData.fVectorDotProduct = oSerializer.ByteDeserializeFloat("VectorDotProduct");
            m_oTestData.fVectorCrossProduct = oSerializer.ByteDeserializeFloat("VectorCrossProduct");
            m_oTestData.fRefVoltageMag = oSerializer.ByteDeserializeFloat("RefVoltageMag");
            m_oTestData.fSpecCurrentMag = oSerializer.ByteDeserializeFloat("SpecCurrentMag");
            m_oTestData.fSeriesCap = oSerializer.ByteDeserializeFloat("SeriesCap");
            // Both capacitances arrive in farads and are scaled just below. For example, 2.5e-9 F
            // becomes 2500 pF.
            m_oTestData.fParallelCap = oSerializer.ByteDeserializeFloat("ParallelCap");

            // Convert from Farads to pF
            m_oTestData.fSeriesCap *= 1e12f;
            m_oTestData.fParallelCap *= 1e12f;

            m_oTestData.fSeriesInd = oSerializer.ByteDeserializeFloat("SeriesInd");
            m_oTestData.fParallelInd = oSerializer.ByteDeserializeFloat("ParallelInd");
            m_oTestData.fSeriesRes = oSerializer.ByteDeserializeFloat("SeriesRes");
            m_oTestData.fParallelRes = oSerializer.ByteDeserializeFloat("ParallelRes");

            m_oTestData.fFrequencyMeas = oSerializer.ByteDeserializeFloat("FrequencyMeas");
            m_oTestData.fSpecimenPeak = oSerializer.ByteDeserializeFloat("SpecimenPeak");
            m_oTestData.fReferencePeak = oSerializer.ByteDeserializeFloat("ReferencePeak");

            m_oTestData.iSamplesAveraged = oSerializer.ByteDeserializeShort("SamplesAveraged");

            m_oThermalData.fExtTemperature = oSerializer.ByteDeserializeFloat("ExtTemperature");
            m_oThermalData.fExtHumidity = oSerializer.ByteDeserializeFloat("ExtHumidity");
            m_oThermalData.fEstXfmrTemp = oSerializer.ByteDeserializeFloat("EstXfmrTemp");
            m_oThermalData.fCardCageTemp = oSerializer.ByteDeserializeFloat("CardCageTemp");
            m_oThermalData.fXfmrCurrent = oSerializer.ByteDeserializeFloat("XfmrCurrent");
            m_oThermalData.fAmpInputCurrent = oSerializer.ByteDeserializeFloat("AmpInputCurrent");
            m_oThermalData.fAmplifierTemp = oSerializer.ByteDeserializeFloat("AmplifierTemp");
            m_oThermalData.fMainRefTemp = oSerializer.ByteDeserializeFloat("MainRefTemp");
            m_oThermalData.fCalRefTemp = oSerializer.ByteDeserializeFloat("CalRefTemp");
            m_oThermalData.fOvertempVal = oSerializer.ByteDeserializeFloat("OvertempVal");
            m_oThermalData.fCooldownTemp = oSerializer.ByteDeserializeFloat("CooldownTemp");
            m_oThermalData.iHeatingStatus = oSerializer.ByteDeserializeShort("HeatingStatus");
            m_oThermalData.iXfmrOverheatTime = oSerializer.ByteDeserializeUshort("XfmrOverheatTime");
            m_oThermalData.iXfmrCooldownTime = oSerializer.ByteDeserializeUshort("XfmrCooldownTime");
            m_oThermalData.iExtSensorInserted = oSerializer.ByteDeserializeShort("ExtSensorInserted");
            m_oThermalData.iIntCurrentCounter = oSerializer.ByteDeserializeUshort("IntCurrentCounter");
            
            s_oLog.Debug(string.Format("KVoltMeas1: {0}, KVoltCalc1: {1}, Measured mAmps1: {2}, Input Amps: {3}, Output mAmps: {4}, Watts: {5}, PF: {6}", 
                m_oTestData.fkVoltageForMeters,
                m_oTestData.fkVoltageMeasured1,
                m_oTestData.fAmpsMeasured1*1000.0f,
                m_oThermalData.fAmpInputCurrent*1000.0f,
                m_oThermalData.fXfmrCurrent*1000.0f, 
                m_oTestData.fWatts, 
                m_oTestData.fPowerFactor));
            
            // The extended block is two shorts and two floats, 12 bytes in all, which is why 147 +
            // 12 = 159 is the next threshold below.
            if (m_usDataLengthRead > 147)  // Length is 159 for UST_4K GP and 147 for UST_2K GP
            {
                m_oExtendedData.vc_toggle = oSerializer.ByteDeserializeShort("VC_Toggle");
                m_oExtendedData.vc_stable = oSerializer.ByteDeserializeShort("VC_Stable");
                m_oExtendedData.SpecimenPeakMin = oSerializer.ByteDeserializeFloat("SpecimenPeakMin");
                m_oExtendedData.SpecimenPeakMax = oSerializer.ByteDeserializeFloat("SpecimenPeakMax");
            }

            // Consume any remaining bytes beyond the known 159-byte layout.
            if (m_usDataLengthRead > 159)   // Length is 171 for UST_4K_3 board.
            {
                // For a 171-byte reply, 171 - 159 = 12 bytes are read one at a time and discarded.
                int numBytes = m_usDataLengthRead - 159;
                while (numBytes-- > 0) oSerializer.ByteDeserializeByte("UnknownByte");
            }

            // DataState may be OR'd with other states - check for ranging and clear everything if 
            // this is a ranging message.
            if (CheckDataState(DATA_STATE.Ranging))
            {
                // Only the computed measurement fields are cleared. The meter voltage and current,
                // the second measured voltage and current copied earlier, the frequency, the
                // reference peak and all thermal data keep the values just received.
                m_oTestData.fkVoltageMeasured1 = 0.0f;
                m_oTestData.fAmpsMeasured1 = 0.0f;

                m_oTestData.fWatts = 0.0f;
                m_oTestData.fPowerFactor = 0.0f;
                m_oTestData.fTangentDelta = 0.0f;
                m_oTestData.fSineThetaX100 = 0.0f;
                m_oTestData.fVectorDotProduct = 0.0f;
                m_oTestData.fVectorCrossProduct = 0.0f;
                m_oTestData.fRefVoltageMag = 0.0f;
                m_oTestData.fSpecCurrentMag = 0.0f;
                m_oTestData.fSeriesCap = 0.0f; 
                m_oTestData.fParallelCap = 0.0f;
                m_oTestData.fSeriesInd = 0.0f;
                m_oTestData.fParallelInd = 0.0f; 
                m_oTestData.fSeriesRes = 0.0f;
                m_oTestData.fParallelRes = 0.0f;
                m_oTestData.fSpecimenPeak = 0.0f;
            }
        }
        
        private string DecodeDataState()
        {
            // An exact match with Valid gives a single label. Otherwise each set flag is listed in
            // a fixed order. For example, Ranging|Ramping yields "Ranging, Ramping", and a state
            // with none of the listed flags yields an empty string.
            if (m_oTestData.eDataState == DATA_STATE.Valid)
                return "Valid Data";

            string result = string.Empty;
            if (CheckDataState(DATA_STATE.Ranging)) result += "Ranging, ";
            if (CheckDataState(DATA_STATE.Ramping)) result += "Ramping, ";
            if (CheckDataState(DATA_STATE.FineTuning)) result += "Fine tuning, ";
            if (CheckDataState(DATA_STATE.FrequencyChange)) result += "Frequency change, ";
            if (CheckDataState(DATA_STATE.SubcycleResults)) result += "Sub cycle results, ";
            if (CheckDataState(DATA_STATE.DeterminingDCOffset)) result += "Determing DC offset, ";
            if (CheckDataState(DATA_STATE.AmplitudeExceedsInputRange)) result += "Amplitude exceeds input range, ";
            if (CheckDataState(DATA_STATE.NoDetectableSignals)) result += "No detectable signals, ";
            if (CheckDataState(DATA_STATE.OutsideTargetZone)) result += "Outside target zone, ";

            // Remove last ", "
            if (result.Length >= 2)
                result = result.Substring(0, result.Length - 2);

            return result;
        }

        protected override void Simulate(ByteSerializer oSerializer)
        {
            // A fresh Random is created per call and used for the up-to-10% jitter applied below.
            Random rnd = new Random();
            float kvr = m_fKVoltRequested;
            float rfc = m_fKVoltRequested;
            // Defaults when no simulator is attached: with m_fKVoltRequested = 10, ama = 0.053432
            // and wa = 100/100 * 1.696 = 1.696, before jitter.
            float ama = rfc / 10.0f * 0.053432f;
            float wa = rfc * rfc / 100.0f * 1.696f;
            // Stays 0 unless a simulator profile supplies a data state.
            ushort dataState = 0;
            
            // Wait 16 ms to simulate the internal firmware artifical sample deactivation delay.
            System.Threading.Thread.Sleep(16);

            // With a simulator attached, the profile drives the reply. Without one, the default
            // values are jittered upward by up to 10%.
            if (m_oSimulator != null) {

                // Special case for PF-NAK
                if (m_oSimulator.TestType == "PF-NAK" &&
                    m_oSimulator.ElapsedTime > 4000) {

                    // Once a PF-NAK profile has run past 4000 of its elapsed-time units, the
                    // simulator writes the whole reply itself and nothing below runs.
                    m_oSimulator.PF_NAK(oSerializer);
                    return;
                }
                // Normal test results
                VIW viw = m_oSimulator.MeasuredVIW;

                // The profile's data state is passed through unchanged unless the Autozero
                // sub-cycle override applies below.
                dataState = viw.DataState;

                // Test system is really only between 0-10kV and regularly uses a 10Mohm / 28.9ohm divider.
                // convert kV from 0-100kV space to 0-10kV space
                kvr = rfc = (m_fKVoltRequested / 10.0f) * (viw.Volts / 1000.0f);

                // Current and watts are scaled the same way as the voltage: linearly and
                // quadratically in m_fKVoltRequested / 10.
                ama = (m_fKVoltRequested / 10.0f) * (viw.Amps);
                wa = (m_fKVoltRequested * m_fKVoltRequested / 100.0f) * (viw.Watts);
            }
            else {
                // Default simulation values unless a simulation profile is used.
                ama *= 1.0f + 0.1f * (float)rnd.NextDouble();
                wa *= 1.0f + 0.1f * (float)rnd.NextDouble();
            }

            // Derived values
            float rfcv = rfc * 1000.0f;
            // The power factor in percent is watts over volt-amperes. With the unjittered
            // defaults: rfcv = 10000, ama * rfcv = 534.32, and 1.696 / 534.32 * 100 ≈ 0.317.
            float wfc = wa / (ama * rfcv);
            wfc *= 100.0f;
            // Impedance magnitude, V / I. With the defaults it is 10000 / 0.053432 ≈ 187153.
            float ZImag = rfcv / ama;

            // Series resistance, W / I². With the defaults it is 1.696 / 0.002855 ≈ 594. The
            // parallel resistance reuses the same value.
            float rs = wa / (ama * ama);
            float rp = rs;
            // The reactance is the remaining impedance component. If rs exceeded ZImag the square
            // root would be of a negative number and give NaN.
            float xs = (float)Math.Sqrt(ZImag*ZImag - rs*rs);
            // The capacitance and inductance each get their own independent jitter of up to 10%,
            // on top of the value derived from xs.
            float cs = 1.0f / (377 * xs) * (1.0f + 0.1f * (float)rnd.NextDouble());
            float cp = cs;

            float ls = (xs / 377.0f) * (1.0f + 0.1f * (float)rnd.NextDouble());
            float lp = ls;

            float imp = 0.1f * ama;

            // For an Autozero test with sub-cycle simulation enabled, the SubcycleResults state
            // replaces whatever data state the profile gave.
            if (m_eTest == ETest.Autozero && m_bSimulateSubCycleSamples) {
                oSerializer.ByteSerialize("DataState", (short)DATA_STATE.SubcycleResults);
            } else {
                oSerializer.ByteSerialize("DataState", dataState);
            }
            oSerializer.ByteSerialize("NormRevStatus", (short)0);
            oSerializer.ByteSerialize("VoltageScale", (ushort)0);
            oSerializer.ByteSerialize("CurrentRange", (ushort)0);

            // The three branches differ only in the FilterTypeIn value and in the fourth float.
            // Zero_Power_Factor writes a tenth of the voltage there, while the other two write the
            // simulated current.
            if (m_eTest == ETest.Zero_Power_Factor)
            {
                oSerializer.ByteSerialize("FilterTypeIn", (ushort)0x500);
                oSerializer.ByteSerialize("KVoltMeas1", rfc);
                oSerializer.ByteSerialize("KVoltCalc1", kvr);
                oSerializer.ByteSerialize("KVoltMeas2", rfc*0.1f);
            }
            else if (m_eTest == ETest.Autozero)
            {
                oSerializer.ByteSerialize("FilterTypeIn", (ushort)0x900);
                oSerializer.ByteSerialize("KVoltMeas1", rfc);
                oSerializer.ByteSerialize("KVoltCalc1", kvr);
                oSerializer.ByteSerialize("AmperesMeas1", ama);
            }
            else
            {
                oSerializer.ByteSerialize("FilterTypeIn", (ushort)0);
                oSerializer.ByteSerialize("KVoltMeas1", rfc);
                oSerializer.ByteSerialize("KVoltCalc1", kvr);
                oSerializer.ByteSerialize("AmperesMeas2", ama);
            }

            oSerializer.ByteSerialize("Watts", wa);
            oSerializer.ByteSerialize("PowerFactor", wfc);
            
            oSerializer.ByteSerialize("TangentDelta", 0.0f);
            oSerializer.ByteSerialize("SineThetaX100", 0.0f);
            
            oSerializer.ByteSerialize("VectorDotProduct", 0.0f);
            oSerializer.ByteSerialize("VectorCrossProduct", 0.0f);

            oSerializer.ByteSerialize("RefVoltageMag", 0.0f);
            oSerializer.ByteSerialize("SpecCurrentMag", 0.0f);
            
            oSerializer.ByteSerialize("SeriesCap", cs);
            oSerializer.ByteSerialize("ParallelCap", cp);
            oSerializer.ByteSerialize("SeriesInd", ls);
            
            oSerializer.ByteSerialize("ParallelInd", lp);
            oSerializer.ByteSerialize("SeriesRes", rs);
            oSerializer.ByteSerialize("ParallelRes", rp);
            
            oSerializer.ByteSerialize("FrequencyMeas", 0.0f);
            oSerializer.ByteSerialize("SpecimenPeak", 0.0f);
            oSerializer.ByteSerialize("ReferencePeak", 0.0f);

            // SamplesAveraged is the simulator's elapsed time divided by 1000 with integer
            // truncation. For example, 4500 gives 4. It is 0 when no simulator is attached.
            int SamplesAveraged = 0;
            if (m_oSimulator != null) {

                SamplesAveraged = m_oSimulator.ElapsedTime / 1000;
            }

            oSerializer.ByteSerialize("SamplesAveraged", (short)SamplesAveraged);

            // Fixed thermal readings. The transformer current is a constant, and the amplifier
            // input current is a tenth of the simulated current.
            oSerializer.ByteSerialize("ExtTemperature", 23.0f);
            oSerializer.ByteSerialize("ExtHumidity", 69.0f);
            oSerializer.ByteSerialize("EstXfmrTemp", 0.0f);
            oSerializer.ByteSerialize("CardCageTemp", 0.0f);
            oSerializer.ByteSerialize("XfmrCurrent", 0.578f);
            oSerializer.ByteSerialize("AmpInputCurrent", imp);
        }
    }
}
