/*
 * Carries the requested current, circuit and base frequency for a contact resistance test, and
 * marks it as a low voltage test in both constructors. The base frequency is 60 Hz unless it is
 * set.
 */
using System.Diagnostics.CodeAnalysis;
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// This class provides parameters which control instrument output values as well as limits
    /// </summary>
    public class ContactResistanceTestParameters : TestParameters
    {
        private double m_dRequestedTestAmps;
        public double RequestedTestAmps
        {
            get { return m_dRequestedTestAmps; }
            set { m_dRequestedTestAmps = value; }
        }

        /// <summary>
        /// Used when the parameterless constructor is called and BaseFrequency is never assigned.
        /// </summary>
        private EBaseFrequency m_eBaseFrequency = EBaseFrequency.FREQ_60HZ;
        public EBaseFrequency BaseFrequency
        {
            get { return m_eBaseFrequency; }
            set { m_eBaseFrequency = value; }
        }
        public ContactResistanceTestParameters()
        {
            TestType = ETest.CONTACTRESISTANCE;
            // Instrument only...
            IsLowVoltageTest = true;
        }

        /// <summary>
        /// This constructor does not chain to the parameterless one, so it repeats the test type
        /// and low voltage flag itself; a default added to one constructor must also be added to
        /// the other.
        /// </summary>
        public ContactResistanceTestParameters(double dRequestedTestAmps, ECircuitDescription eCircDesc, EBaseFrequency eBaseFrequency)
        {
            TestType = ETest.CONTACTRESISTANCE;
            RequestedTestAmps = dRequestedTestAmps;
            CircuitDescription = eCircDesc;
            BaseFrequency = eBaseFrequency;
            // Instrument only...
            IsLowVoltageTest = true;
        }
    }
}
