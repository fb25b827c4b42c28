/*
 * Extends the power factor result set with a sampling duration for contact resistance results.
 */
using Obsaro.DtaCommon;
using BelreLio;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// This class provides fields for holding results from Contact Resistance test
    /// </summary>
    public class ContactResistanceTestResults : PowerFactorTestResults
    {
        private static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(ContactResistanceTestResults));
        
        private short m_iSamplingDuration;
        public short SamplingDuration
        {
            get { return m_iSamplingDuration; }
            set { m_iSamplingDuration = value; }
        }

        public ContactResistanceTestResults()
        {
            TestType = ETest.CONTACTRESISTANCE;
        }

        /// <summary>
        /// Hides the base Copy rather than overriding it: the base values are copied first, then
        /// the duration. A call made through a base-typed reference skips the duration.
        /// </summary>
        new public void Copy(ContactResistanceTestResults oDCtr)
        {
            base.Copy(oDCtr);

            this.SamplingDuration = oDCtr.SamplingDuration;
        }
    }
}
