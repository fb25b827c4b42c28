/*
 * Keeps a first ("Init") and a latest ("Prev") set of overall-test readings, fed one test at a
 * time through Update. double.MinValue marks a reading not yet recorded, both as set by the
 * constructor and as checked on the incoming test. The first test with an mA value fills the Init
 * fields and every later one overwrites the Prev fields, while tip-up from dry-type tests is
 * tracked apart from that.
 */
using Obsaro.SFRA6DataModel.kb;

namespace Obsaro.SFRA6DataModel.kb
{
public class TransformerHistoryInfo
    {
        public double mA_Init {get; set;}
        public double mA_Prev {get; set;}
        public double WattsInit {get; set;}
        public double WattsPrev {get; set;}
        public double PfcInit {get; set;}
        public double PfcPrev {get; set;}
        public double CapInit {get; set;}
        public double CapPrev {get; set;}
        public double KvInit {get; set;}
        public double KvPrev {get; set;}
        public double TipupInit {get; set;}
        public double TipupPrev {get; set;}
        public bool HasInit {get; set;}
        public bool HasPrev {get; set;}

        public TransformerHistoryInfo() 
        {
           mA_Init = double.MinValue;
           WattsInit = double.MinValue;
           PfcInit = double.MinValue;
           CapInit = double.MinValue;
           KvInit = double.MinValue;
           TipupInit = double.MinValue;
           mA_Prev = double.MinValue;
           WattsPrev = double.MinValue;
           PfcPrev = double.MinValue;
           CapPrev = double.MinValue;
           KvPrev = double.MinValue;
           TipupPrev = double.MinValue;
        }
        /// <summary>
        /// oTest must not be null, since its mA is read first. Prev always holds the latest test:
        /// with mA values 1, 2 and 3 in turn, mA_Init ends at 1 and mA_Prev at 3. Watts,
        /// capacitance and kV are copied as they are, even when they hold double.MinValue.
        /// </summary>
        public virtual void Update(OverallTest oTest)
        {
            if (oTest.mA != double.MinValue)
            {
                if (HasInit)
                {
                    mA_Prev     = oTest.mA;
                    // For dry-type tests, Pfm fills the Pfc fields in place of Pfc.
                    if (oTest is DryTypeOverallTest) {
                    PfcPrev     = oTest.Pfm;
                    }
                    else {
                    PfcPrev     = oTest.Pfc;
                    }
                    WattsPrev   = oTest.Watts;
                    CapPrev     = oTest.MeasuredCapacitance;
                    KvPrev      = oTest.TestkV;
                    HasPrev = true;
                }
                else
                {
                    mA_Init     = oTest.mA;
                    if (oTest is DryTypeOverallTest) {
                    PfcInit     = oTest.Pfm;
                    }
                    else {
                    PfcInit     = oTest.Pfc;
                    }
                    WattsInit   = oTest.Watts;
                    CapInit     = oTest.MeasuredCapacitance;
                    KvInit      = oTest.TestkV;
                    HasInit = true;
                }
            }
            // Runs whether or not mA was set, and decides between Init and Prev from TipupInit
            // rather than HasInit, so tip-up can be recorded even when the other readings are not.
            if (oTest is DryTypeOverallTest) {
                DryTypeOverallTest dryTest = (DryTypeOverallTest) oTest;
                if (dryTest.TipUp != double.MinValue)
                {
                    if (TipupInit == double.MinValue)
                    {
                        TipupInit = dryTest.TipUp;
                    }
                    else {
                        TipupPrev = dryTest.TipUp;
                    }
                }
            }
        }
    }
}
