/*
 * Keeps the first and latest power-factor results from a series of tests so they can be compared,
 * using double.MinValue throughout as the marker for a value not yet recorded. HistoryInfo takes
 * one test at a time: the first valid result becomes the initial set, and every later one
 * overwrites the previous set. CTHistoryInfo tracks four tests side by side. It fixes each initial
 * capacitance and power factor once, and keeps the latest current and power factor only for the
 * third and fourth.
 */
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.util
{
    public class HistoryInfo
    {
        /// <summary>
        /// All six values start at double.MinValue and stay there until an update call records a
        /// test.
        /// </summary>
        public double CapInit { get; set; }
        public double CapPrev { get; set; }
        public double PfcInit { get; set; }
        public double PfcPrev { get; set; }
        public double mA_Init { get; set; }
        public double mA_Prev { get; set; }

        /// <summary>
        /// These flags say which of the two sets holds real data; once set to true they never
        /// return to false.
        /// </summary>
        public bool HasInit { get; set; }
        public bool HasPrev { get; set; }

        public HistoryInfo()
        {
            CapInit = double.MinValue;
            CapPrev = double.MinValue;
            PfcInit = double.MinValue;
            PfcPrev = double.MinValue;
            mA_Init = double.MinValue;
            mA_Prev = double.MinValue;
        }


        /// <summary>
        /// A test whose Pfc is double.MinValue is ignored. Example: valid tests A, B and C in turn
        /// leave A in the Init values and C in the Prev values.
        /// </summary>
        public void Update(CorrectedPowerFactorTestBase oTest)
        {
            if (oTest.Pfc != double.MinValue)
            {
                if (HasInit)
                {
                    CapPrev = oTest.MeasuredCapacitance;
                    PfcPrev = oTest.Pfc;
                    mA_Prev = oTest.mA;
                    HasPrev = true;
                }
                else
                {
                    CapInit = oTest.MeasuredCapacitance;
                    PfcInit = oTest.Pfc;
                    mA_Init = oTest.mA;
                    HasInit = true;
                }
            }
        }


        /// <summary>
        /// Follows the same flow as Update and is still gated on Pfc, but stores Pfm in the PfcInit
        /// or PfcPrev slot.
        /// </summary>
        public void UpdateMeasured(CorrectedPowerFactorTestBase oTest)
        {
            if (oTest.Pfc != double.MinValue)
            {
                if (HasInit)
                {
                    CapPrev = oTest.MeasuredCapacitance;
                    PfcPrev = oTest.Pfm;
                    mA_Prev = oTest.mA;
                    HasPrev = true;
                }
                else
                {
                    CapInit = oTest.MeasuredCapacitance;
                    PfcInit = oTest.Pfm;
                    mA_Init = oTest.mA;
                    HasInit = true;
                }   
            }
        }
    }//End of class

    /// <summary>
    /// Per-line history for four tests; all twelve values start at double.MinValue, meaning not
    /// recorded.
    /// </summary>
    public class CTHistoryInfo
    {
        public double capl1_Init { get; set; }
        public double capl2_Init { get; set; }
        public double capl3_Init { get; set; }
        public double capl4_Init { get; set; }
        public double pfl1_init { get; set; }
        public double pfl2_init { get; set; }
        public double pfl3_init { get; set; }
        public double pfl4_init { get; set; }
        public double mAl3_prev { get; set; }
        public double mAl4_prev { get; set; }
        public double pfl3_prev { get; set; }
        public double pfl4_prev { get; set; }

        public CTHistoryInfo()
        {
            capl1_Init = double.MinValue;
            capl2_Init = double.MinValue;
            capl3_Init = double.MinValue;
            capl4_Init = double.MinValue;
            pfl1_init = double.MinValue;
            pfl2_init = double.MinValue;
            pfl3_init = double.MinValue;
            pfl4_init = double.MinValue;
            mAl3_prev = double.MinValue;
            mAl4_prev = double.MinValue;
            pfl3_prev = double.MinValue;
            pfl4_prev = double.MinValue;
        }

        /// <summary>
        /// True once any of the eight initial capacitance or power-factor values has been recorded;
        /// the previous values are not checked.
        /// </summary>
        public bool AnyInitExists
        {
            get
            {
                return !(capl1_Init == double.MinValue && capl2_Init == double.MinValue && capl3_Init == double.MinValue && capl4_Init == double.MinValue &&
                    pfl1_init == double.MinValue && pfl2_init == double.MinValue && pfl3_init == double.MinValue && pfl4_init == double.MinValue);
            }
        }

        /// <summary>
        /// Each line's initial capacitance and Pfc come from the first call in which that test has
        /// a measured capacitance; later calls leave them alone.
        /// </summary>
        public void UpdateInitial(CurrentTransformerOverallTest oTest1,
                                     CurrentTransformerOverallTest oTest2,
                                     CurrentTransformerOverallTest oTest3,
                                     CurrentTransformerOverallTest oTest4)
        {
            if (oTest1.MeasuredCapacitance != double.MinValue && capl1_Init == double.MinValue)
            {
                capl1_Init = oTest1.MeasuredCapacitance;
                pfl1_init = oTest1.Pfc;
            }

            if (oTest2.MeasuredCapacitance != double.MinValue && capl2_Init == double.MinValue)
            {
                capl2_Init = oTest2.MeasuredCapacitance;
                pfl2_init = oTest2.Pfc;
            }

            if (oTest3.MeasuredCapacitance != double.MinValue && capl3_Init == double.MinValue)
            {
                capl3_Init = oTest3.MeasuredCapacitance;
                pfl3_init = oTest3.Pfc;
            }

            if (oTest4.MeasuredCapacitance != double.MinValue && capl4_Init == double.MinValue)
            {
                capl4_Init = oTest4.MeasuredCapacitance;
                pfl4_init = oTest4.Pfc;
            }
        }

        public void UpdatePrev(CurrentTransformerOverallTest oTest3,
                               CurrentTransformerOverallTest oTest4)
        {
            
            if (oTest3.mA != double.MinValue && capl3_Init != double.MinValue)
            {
                mAl3_prev = oTest3.mA;
                pfl3_prev = oTest3.Pfc;
            }

            if (oTest4.mA != double.MinValue && capl4_Init != double.MinValue)
            {
                mAl4_prev = oTest4.mA;
                pfl4_prev = oTest4.Pfc;
            }
        }
    }//End of class
}//End of namespace
