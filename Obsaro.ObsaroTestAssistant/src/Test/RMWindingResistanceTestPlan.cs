/*
 * Corrects winding resistance readings to 25 °C using a conductor temperature constant: 234.5 for
 * copper, 225.0 for aluminium and 1.0 for any other conductor. Run resolves the constant once,
 * then processes the rotor row followed by each winding row. For each row it computes the
 * correction factor before the corrected resistance, because the second step reads the factor
 * stored by the first.
 */
using System;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.Test
{//start RMWindingResistanceTestPlan
    public class RMWindingResistanceTestPlan : BaseTestPlan
    {
    //MEMBERS
        protected const double COPPER = 234.5;
        protected const double ALUMINUM = 225.0;
        private double m_dConductorMaterial = 1.0;
        private double m_dDesiredTemp = 25.0;
        private RMWindingResistanceTest m_oTest;
    //CONSTRUCTORS
        public RMWindingResistanceTestPlan(DataModel oModel, RMWindingResistanceTest oTest)
        {
            this.Model = oModel;
            m_oTest = oTest;
        }
    //METHODS
        public void Run()
        {
            m_dConductorMaterial = GetConductor(m_oTest.Conductor);

            CalculateCorrectionFactor(m_oTest.RotorTestRow);
            CalculateResistanceAtCorrectedTemp(m_oTest.RotorTestRow);
            foreach (RMWindingResistenceTestRow oTR in m_oTest.TestRows)
            {
                CalculateCorrectionFactor(oTR);
                CalculateResistanceAtCorrectedTemp(oTR);
            }
        }
        private double GetConductor(EConductor oConductor)
        {
            double dMaterial = 1.0;
            switch (oConductor)
            {
                case EConductor.Copper:
                  dMaterial = COPPER;
                  break;
                case EConductor.Aluminum:
                  dMaterial = ALUMINUM;
                  break;
            }
            return dMaterial;
        }
        private void CalculateCorrectionFactor(RMWindingResistenceTestRow oTest)
        {
            if (oTest.Temperature != double.MinValue)
            {
                // The factor is (25 + k) / (T + k); for copper at 75 °C that is 259.5 / 309.5,
                // about 0.838. Without a temperature the row's existing factor is left as it is.
                oTest.CorrectionFactor = (m_dDesiredTemp + m_dConductorMaterial) / (oTest.Temperature + m_dConductorMaterial);
                oTest.DateTested_UTC = DateTime.UtcNow;
                SetSessionEndDate_UTC_and_InstrumentTypeAndSerNum(oTest.DateTested_UTC);
            }
        }
        private void CalculateResistanceAtCorrectedTemp(RMWindingResistenceTestRow oTest)
        {
            if (oTest.mOhms != double.MinValue && oTest.CorrectionFactor != double.MinValue)
            {
                // Example: 100 mOhm with a factor of 0.838 gives about 83.8 mOhm; each successful
                // step also stamps the row and the session with the current UTC time.
                oTest.mOhms25C = oTest.mOhms * oTest.CorrectionFactor;
                oTest.DateTested_UTC = DateTime.UtcNow;
                SetSessionEndDate_UTC_and_InstrumentTypeAndSerNum(oTest.DateTested_UTC);
            }
        }
    }//end class RMWindingResistanceTestPlan
}//end ns Obsaro.ObsaroTestAssistant.Test
