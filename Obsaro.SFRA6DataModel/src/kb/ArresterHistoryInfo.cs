/*
 * Keeps the first and the latest surge arrester mA and Watts readings, with double.MinValue
 * marking a missing reading. The constructor fills the initial pair from the test it is given.
 * Update then fills the initial pair if it is still empty, and otherwise overwrites the previous
 * pair.
 */
namespace Obsaro.SFRA6DataModel.kb
{
    public class ArresterHistoryInfo
    {
        public double mA_Prev { get; set; }
        public double mA_Init { get; set; }
        public double WattsPrev { get; set; }
        public double WattsInit { get; set; }
        

        /// <summary>
        /// If the constructing test has no mA reading, both initial values stay at the marker, so a
        /// later Update can still fill them.
        /// </summary>
        public ArresterHistoryInfo(SurgeArresterTest oTest)
        {
            if (oTest.mA != double.MinValue)
            {
                this.mA_Init = oTest.mA;
                this.WattsInit = oTest.Watts;
            }
            else
            {
                this.mA_Init = double.MinValue;
                this.WattsInit = double.MinValue;
            }
            mA_Prev = double.MinValue;
            WattsPrev = double.MinValue;
        }

        public void Update(SurgeArresterTest oTest)
        {
            // A test without an mA reading leaves all four values unchanged. Its Watts value is
            // not checked on its own.
            if (oTest.mA != double.MinValue)
            {
                if (this.mA_Init == double.MinValue)
                {
                    this.mA_Init = oTest.mA;
                    this.WattsInit = oTest.Watts;
                }
                else
                {
                    // Prev is copied from oTest, so Prev holds the latest test's
                    // values.
                    this.mA_Prev = oTest.mA;
                    this.WattsPrev = oTest.Watts;
                }
            }
        }
    }
}
