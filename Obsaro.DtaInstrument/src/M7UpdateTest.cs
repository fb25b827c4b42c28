/*
 * Sends updated test parameters to the M7 instrument. The caller sets the public fields, and they
 * are serialized behind a length word in a fixed order. The flag given to the constructor chooses
 * between the regular update command and the current source variant, and both send the same
 * layout. Simulate writes nothing.
 */
using System;
using BelreLio;
using System.Diagnostics.CodeAnalysis;

namespace Obsaro.DtaInstrument
{
    public class M7UpdateTest : M4ProtocolBase
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(M7UpdateTest));

        public ushort mode_latch1;
        public ushort mode_latch2;
        public Int16 reference_type;
        public Int16 ac_dc_test;
        public Int16 enable_volt_correct;
        public Int16 test_phase;
        public Int16 test_voltage_or_current;
        public ushort voltage_or_current_scale;
        public Int16 voltage_or_current_range;
        public float frequency;
        public ushort samples_to_avg;
        bool bCurrentSource;

        /// <summary>
        /// Every field starts at zero. Only the current source flag comes from the caller, and it
        /// cannot change afterwards.
        /// </summary>
        public M7UpdateTest(bool bCS) : base()
        {
            mode_latch1 = 0;
            mode_latch2 = 0;
            reference_type = 0;
            ac_dc_test = 0;
            enable_volt_correct = 0;
            test_phase = 0;
            test_voltage_or_current = 0;
            voltage_or_current_scale = 0;
            voltage_or_current_range = 0;
            frequency = 0;
            samples_to_avg = 0;
            bCurrentSource = bCS;

            return;
        }

        protected override EM4CommandNumber CommandNumber
        {
            get 
            {
                return (!bCurrentSource)?
               EM4CommandNumber.M4K_UPDATE_TEST_PARAMS :
               EM4CommandNumber.M7K_UPDATECS_TEST_PARAMS;
            }
        }

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            // The casts to enums only make the log readable; the raw numbers are what is sent.
            log.Debug(string.Format("Phase: {0}, Volts: {1}, Freq: {2}, Samples: {3}, ML2: {4}, VoltCorr: {5}", (EPowerFactorTestPhase)test_phase, test_voltage_or_current, frequency, samples_to_avg, (EModeLatch2)mode_latch2, (EVoltageCorrection)enable_volt_correct));

            // The length of 22 counts the fields that follow: nine 16-bit values (18 bytes) and
            // one 32-bit float (4 bytes). Adding or removing a field needs a matching change here.
            oSerializer.ByteSerialize("Length", (Int16)22);

            oSerializer.ByteSerializeAllNamed(
                "ModeLatch1", mode_latch1,
                "ModeLatch2", mode_latch2,
                "ReferenceType", reference_type,
                "AcDcTest", ac_dc_test,
                "EnableVoltCorrect", enable_volt_correct,
                "TestPhase", test_phase,
                "TestVoltageOrCurrent", test_voltage_or_current,
                "VoltageOrCurrentScale", voltage_or_current_scale,
                "VoltageOrCurrentRange", voltage_or_current_range,
                "Frequency", frequency);

        }

        protected override void Simulate(ByteSerializer oSerializer)
        {


        } // Simulate
    } // M7UpdateTest
} // namespace
