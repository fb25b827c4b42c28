using System;
using MathWorks.MATLAB.NET.Arrays;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.Dfr;

namespace Obsaro.ObsaroTestAssistant.util
{
    static class MathPackageInterface
    {
        /// <summary>
        /// Each value is a separate bit that callers OR into iParamBitmap. For example,
        /// OilConductivity | Moisture = 3 asks for both.
        /// </summary>
        [Flags]
        public enum DfrParams { OilConductivity = 0x00000001, Moisture = 0x00000002, Y = 0x00000004, X = 0x00000008 };
        
        // number of return parameters in DFR function 
        private const int MP_DFR_RETURN_PARAM_COUNT = 13;
        /// <summary>
        /// DFR Test Interface
        /// </summary>
        /// <param name="iParamBitmap">Bitmap showing which parameters we are interested in solving for (X-Barrier, Y-Spacers, good oil conductivity, estimated moisture - note: measured data MUST have 23 entries)</param>
        /// <param name="daFrequency">Vector of 23 frequency values</param>
        /// <param name="daPlotPfMeasuredResults">Vector of 23 power factor measurements</param>
        /// <param name="dInsTemp">Insulation temperature in Celsius</param>
        /// <param name="dConductivity">Conductivity pS/m</param>
        /// <param name="dOilPowerFactor">Oil Power Factor</param>
        /// <param name="dOilTemp">Temperature oil was tested at - C</param>
        /// <param name="dFreq">Null</param>
        /// <param name="dXBarrier">Oil gap, mm</param>
        /// <param name="dYSpacers">Spacer width, mm</param>
        /// <param name="dOilRelPerm">Oil relative permittivity</param>
        /// <param name="dMoisture">Solid insulation moisture (%; 3-8)</param>
        /// <param name="dXLowerBound">Oil gap lower bound</param>
        /// <param name="dXUpperBound">Oil gap upper bound</param>
        /// <param name="dYLowerBound">Spacer width lower bound</param>
        /// <param name="dYUpperBound">Spacer width upper bound</param>
        /// <param name="dOilCondLowerBound">Oil conductivity lower bound</param>
        /// <param name="dOilCondUpperBound">Oil conductivity upper bound</param>
        /// <param name="dOilActiveEnergy">Oil active energy</param>
        /// <param name="dStartRandomNumber">Starting number for pseudo-random number generator (0 = clock seed; n = repeatable)</param>
        /// <param name="dCMeasureHighFreq">Null</param>
        /// <param name="daModelledValues">Vector of 23 modeled capacitance values</param>
        /// <param name="daTanDeltaModel">vector of 23 modeled Tan Delta values for insulation</param>
        /// <param name="daEpsilonPrimeModel">vector of 23 modeled Epsilon' values for insulation</param>
        /// <param name="daEpsilon2PrimeModel">vector of 23 modeled Epsilon'' values for insulation</param>
        /// <param name="daCapacitancePrime">vector of 23 modeled Capacitance' values for insulation</param>
        /// <param name="daCapacitance2Prime">vector of 23 modeled Capacitance'' values for insulation</param>
        /// <param name="dMoistureEstimate">estimated moisture from DFR analysis - if supplied</param>
        /// <param name="dRetX">calculated Oil Gap mm - if requested</param>
        /// <param name="dRetY">calculated Pressboard thickness mm - if requested</param>
        /// <param name="dRetOilCondictivity">calculated Oil Conductivity - if requested</param>
        /// <param name="dRetOilPFactor">calculated Oil Power Factor - if requested</param>
        /// <param name="dRetOilTanDelta">calculated Oil Tan Delta - if requested</param>
        /// <param name="dRetCapacitance">calculated Oil Capacitance - if requested</param>
        /// <returns></returns>
        public static bool
        DFRTest( int iParamBitmap,              
                 double[] daFrequency,          
                 double[] daPlotPfMeasuredResults,  
                 double dInsTemp,               
                 double dConductivity,          
                 double dOilTanDelta,           
                 double dOilPowerFactor,        
                 double dOilTemp,               
                 double dFreq,                  
                 double dXBarrier,              
                 double dYSpacers,              
                 double dOilRelPerm,            
                 double dMoisture,              
                 double dXLowerBound,           
                 double dXUpperBound,           
                 double dYLowerBound,           
                 double dYUpperBound,           
                 double dOilCondLowerBound,     
                 double dOilCondUpperBound,     
                 double dOilActiveEnergy,       
                 double dStartRandomNumber,     
                 double dCMeasureHighFreq,      
                 out double[] daModelledValues, 
                 out double[] daTanDeltaModel,  
                 out double[] daEpsilonPrimeModel, 
                 out double[] daEpsilon2PrimeModel,
                 out double[] daCapacitancePrime, 
                 out double[] daCapacitance2Prime,
                 out double   dMoistureEstimate, 
                 out double   dRetX,             
                 out double   dRetY,             
                 out double   dRetOilCondictivity,
                 out double   dRetOilPFactor,    
                 out double   dRetOilTanDelta,   
                 out double   dRetCapacitance )
        {
            // This is always true when the method returns. Failures reach the caller only as the
            // rethrown exception.
            bool bSuccess = true;

            // The six output vectors are always 23 long, whatever length daFrequency has. A
            // frequency vector longer than 23 makes the copy loop below throw
            // IndexOutOfRangeException.
            daModelledValues         = new double[23];
            daTanDeltaModel          = new double[23];
            daEpsilonPrimeModel      = new double[23];
            daEpsilon2PrimeModel     = new double[23];
            daCapacitancePrime       = new double[23];
            daCapacitance2Prime      = new double[23];

            // The scalar outputs are zeroed first so that every out parameter is assigned before
            // anything in the try block can throw.
            dMoistureEstimate = 0.0;
            dRetX = 0.0;
            dRetY = 0.0;
            dRetOilCondictivity = 0.0;
            dRetOilPFactor = 0.0;
            dRetOilTanDelta = 0.0;
            dRetCapacitance = 0.0;

            try
            {
                // Each scalar is wrapped in a one-element array so that the cast below turns it
                // into a 1x1 MATLAB array.
                double[] da_iParamBitmap    = new double[1]; da_iParamBitmap[0]   = iParamBitmap; 
                double[] da_dInsTemp        = new double[1]; da_dInsTemp[0]       = dInsTemp;     
                double[] da_dConductivity   = new double[1]; da_dConductivity[0]  = dConductivity;
                double[] da_dOilTanDelta    = new double[1]; da_dOilTanDelta[0]   = dOilTanDelta;
                double[] da_dOilPowerFactor = new double[1]; da_dOilPowerFactor[0]= dOilPowerFactor;
                double[] da_dOilTemp        = new double[1]; da_dOilTemp[0]       = dOilTemp;
                double[] da_dFreq           = new double[1]; da_dFreq[0]          = dFreq;
                double[] da_dXBarrier       = new double[1]; da_dXBarrier[0]      = dXBarrier; 
                double[] da_dYSpacers       = new double[1]; da_dYSpacers[0]      = dYSpacers;
                double[] da_dOilRelPerm     = new double[1]; da_dOilRelPerm[0]    = dOilRelPerm;
                double[] da_dMoisture       = new double[1]; da_dMoisture[0]      = dMoisture;
                double[] da_dXLowerBound    = new double[1]; da_dXLowerBound[0]   = dXLowerBound;
                double[] da_dXUpperBound    = new double[1]; da_dXUpperBound[0]   = dXUpperBound;
                double[] da_dYLowerBound    = new double[1]; da_dYLowerBound[0]   = dYLowerBound;
                double[] da_dYUpperBound    = new double[1]; da_dYUpperBound[0]   = dYUpperBound;
                double[] da_dOilCondLower   = new double[1]; da_dOilCondLower[0]  = dOilCondLowerBound;
                double[] da_dOilCondUpper   = new double[1]; da_dOilCondUpper[0]  = dOilCondUpperBound;
                double[] da_dOilActiveE     = new double[1]; da_dOilActiveE[0]    = dOilActiveEnergy;
                double[] da_dStartRandom    = new double[1]; da_dStartRandom[0]   = dStartRandomNumber;
                double[] da_dCMeasuredFreq  = new double[1]; da_dCMeasuredFreq[0] = dCMeasureHighFreq;

                // convert the input arrays to MWNumericArrays
                MWNumericArray mwParamBitmap    = (MWNumericArray)da_iParamBitmap;
                // These vectors are passed as they are. The measured data is expected to match
                // daFrequency entry for entry.
                MWNumericArray mwFrequency      = (MWNumericArray)daFrequency;
                MWNumericArray mwMeasData       = (MWNumericArray)daPlotPfMeasuredResults;
                MWNumericArray mwInsTemp        = (MWNumericArray)da_dInsTemp;
                MWNumericArray mwConductivity   = (MWNumericArray)da_dConductivity;
                MWNumericArray mwOilTanDelta    = (MWNumericArray)da_dOilTanDelta;
                MWNumericArray mwOilPowerFactor = (MWNumericArray)da_dOilPowerFactor;
                MWNumericArray mwOilTemp        = (MWNumericArray)da_dOilTemp;
                MWNumericArray mwFreq           = (MWNumericArray)da_dFreq;
                MWNumericArray mwXBarrier       = (MWNumericArray)da_dXBarrier;
                MWNumericArray mwYSpacers       = (MWNumericArray)da_dYSpacers;
                MWNumericArray mwOilRelPerm     = (MWNumericArray)da_dOilRelPerm;
                MWNumericArray mwMoisture       = (MWNumericArray)da_dMoisture;
                MWNumericArray mwXLowerBound    = (MWNumericArray)da_dXLowerBound;
                MWNumericArray mwXUpperBound    = (MWNumericArray)da_dXUpperBound;
                MWNumericArray mwYLowerBound    = (MWNumericArray)da_dYLowerBound;
                MWNumericArray mwYUpperBound    = (MWNumericArray)da_dYUpperBound;
                MWNumericArray mwOilCondLower   = (MWNumericArray)da_dOilCondLower;
                MWNumericArray mwOilCondUpper   = (MWNumericArray)da_dOilCondUpper;
                MWNumericArray mwOilActiveE     = (MWNumericArray)da_dOilActiveE;
                MWNumericArray mwStartRandom    = (MWNumericArray)da_dStartRandom;
                MWNumericArray mwCMeasuredFreq  = (MWNumericArray)da_dCMeasuredFreq;

                // create a Dfr object
                DfrTest oDfrTest = new DfrTest();

                // call the Matlab compiled dll library that contains the "DFR Test" - it returns an array of values
                MWArray[] result = oDfrTest.CalcPlot(MP_DFR_RETURN_PARAM_COUNT, mwParamBitmap, mwFrequency, mwMeasData, 
                    mwInsTemp, mwConductivity, mwOilTanDelta, mwOilPowerFactor, mwOilTemp, mwFreq,
                    mwXBarrier, mwYSpacers, mwOilRelPerm, mwMoisture, mwXLowerBound, mwXUpperBound,
                    mwYLowerBound, mwYUpperBound, mwOilCondLower, mwOilCondUpper, mwOilActiveE, mwStartRandom, 
                    mwCMeasuredFreq );

                // convert the output to an array
                double[,] dArray0 = (double[,])result[0].ToArray();
                // There must be exactly MP_DFR_RETURN_PARAM_COUNT results, because indexes 0 to 12
                // are read here. Changing the constant or the library's outputs means changing
                // these lines too.
                double[,] dArray1 = (double[,])result[1].ToArray();
                double[,] dArray2 = (double[,])result[2].ToArray();
                double[,] dArray3 = (double[,])result[3].ToArray();
                double[,] dArray4 = (double[,])result[4].ToArray();
                double[,] dArray5 = (double[,])result[5].ToArray();
                double[,] dArray6 = (double[,])result[6].ToArray();
                double[,] dArray7 = (double[,])result[7].ToArray();
                double[,] dArray8 = (double[,])result[8].ToArray();
                double[,] dArray9 = (double[,])result[9].ToArray();
                double[,] dArray10 = (double[,])result[10].ToArray();
                double[,] dArray11 = (double[,])result[11].ToArray();
                double[,] dArray12 = (double[,])result[12].ToArray();
               
                int i;

                // need to return back in reverse order
                for (i = daFrequency.Length; i > 0; i--)
                {
                    // This copies row 0 of each result in reverse. With 3 frequencies, i=3 writes
                    // slot 2 from column 0, i=2 writes slot 1 from column 1, and i=1 writes slot 0
                    // from column 2. Slots past daFrequency.Length stay 0.
                    daModelledValues[i-1]    = dArray0[0, daFrequency.Length - i];
                    daTanDeltaModel[i - 1]   = dArray1[0, daFrequency.Length - i];
                    daEpsilonPrimeModel[i - 1] = dArray2[0, daFrequency.Length - i];
                    daEpsilon2PrimeModel[i - 1] = dArray3[0, daFrequency.Length - i];
                    daCapacitancePrime[i - 1]  = dArray4[0, daFrequency.Length - i];
                    daCapacitance2Prime[i - 1] = dArray5[0, daFrequency.Length - i];
                }
                // Each scalar result is read from element [0,0] of its own 1x1 matrix.
                dMoistureEstimate = dArray6[0, 0];
                dRetX = dArray7[0, 0];
                dRetY = dArray8[0, 0];
                dRetOilCondictivity = dArray9[0, 0];
                dRetOilPFactor = dArray10[0, 0];
                dRetOilTanDelta = dArray11[0, 0];
                dRetCapacitance = dArray12[0, 0];

            }
            catch (Exception e)
            {
                throw e;
            }
            return bSuccess;
        }

        /// <summary>
        /// Wrapper function to performa dfr test calculation
        /// </summary>
        /// <param name="daFrequency">Vector of frequency values</param>
        /// <param name="daMeasuredData">Measured data</param>
        /// <param name="dTemp">Temperature</param>
        /// <param name="dConductivity">Conductivity</param>
        /// <param name="dXBarrier">X Barrier width value</param>
        /// <param name="dYSpacers">Y Spacers width value</param>
        /// <returns>Vector of calculated capacitance</returns>
        public static double[]
        DFRTest(
            double[] daFrequency,
            double[] daMeasuredData,
            double dTemp,
            double dConductivity,
            double dXBarrier,
            double dYSpacers,
            out double dMoistureEstimate)
        {
            // This stays null if the call fails. Callers must check for null, because the error is
            // only shown in a message box and not thrown.
            double[] daResult = null;
            dMoistureEstimate = 0.0;

            try
            {

                // creating temporary single value arrays from the inputs
                double[] da_Temp        = new double[1];            da_Temp        [0]  = dTemp        ;
                // Each scalar is wrapped in a one-element array so that it reaches MATLAB as a 1x1
                // array.
                double[] da_Conductivity= new double[1];            da_Conductivity[0]   = dConductivity;
                double[] da_XBarrier    = new double[1];            da_XBarrier    [0]   = dXBarrier    ;
                double[] da_YSpacers    = new double[1];            da_YSpacers    [0]   = dYSpacers    ;

                MWNumericArray mw_daFrequency   = (MWNumericArray)daFrequency;
                MWNumericArray mw_daMeasuredData= (MWNumericArray)daMeasuredData;
                MWNumericArray mw_Temp          = (MWNumericArray)da_Temp;
                MWNumericArray mw_Conductivity  = (MWNumericArray)da_Conductivity;
                MWNumericArray mw_XBarrier      = (MWNumericArray)da_XBarrier;
                MWNumericArray mw_YSpacers      = (MWNumericArray)da_YSpacers;

                // creating a Matlab object to call the right dll file
                ZenveTra.ObsaroTestAssistantWrapper dfrTest = new ZenveTra.ObsaroTestAssistantWrapper();

                // calling the matlab dll library to calculate dfr test
                MWArray[] result = dfrTest.ZenveTra(2, mw_daFrequency, mw_daMeasuredData,
                    mw_Temp, mw_Conductivity, mw_XBarrier, mw_YSpacers);

                // converting the results to an array
                double[,] dArray0 = (double[,])result[0].ToArray();
                // The 2 passed to the library asks for exactly two outputs: the capacitance vector
                // and the moisture estimate.
                double[,] dArray1 = (double[,])result[1].ToArray();

                // The moisture value is set before the vector copy, so it keeps this value even if
                // the copy fails.
                dMoistureEstimate = dArray1[0, 0];

                int nLength = daFrequency.Length;
                daResult = new double[nLength];

                // need to return back in reverse order
                for (int i = 0; i < nLength; i++)
                {
                    // This output is a column vector, unlike the row vectors in the other
                    // overload. It is read bottom-up, so with 3 values daResult[0] comes from row
                    // 2.
                    daResult[i] = dArray0[nLength-1-i, 0];
                }
            }
            catch (Exception e)
            {
                // The exception is swallowed here. The method then returns null, and
                // dMoistureEstimate holds whatever was assigned before the failure.
                MessageBox.Show(String.Format("Error calling MATLAB - {0}", e.Message));
            }
            return daResult;
        }
    }
}
