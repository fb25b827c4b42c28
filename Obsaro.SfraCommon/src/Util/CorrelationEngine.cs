using System;
using System.Collections.Generic;
using System.Linq;
using Obsaro.SFRA6DataModel;
using Obsaro.SfraCommon.Lib;
using static Obsaro.SFRA6DataModel.model.OldSFRAModel.SfraData;

namespace Obsaro.SfraCommon.Util
{
    /// <summary>
    /// Holds two traces plus band stops and dB and correlation limits, and compares them per band
    /// and per point. Each compute call re-aligns from the current Frequencies1 and Frequencies2.
    /// </summary>
    internal class CorrelationEngine
    {
        //Constants
        #region Constants

        //This constant represents the max division that we find to be computationally insignificant
        //2 numbers that have a numerical diff of less than 1E-10 are probably the same 
        private const double m_delta_difference = 1E-10;
        #endregion

        //Defaults and other related variable.
        #region Member Variables and Propeties
        //Default correlation limits
        //Correlation limits can be changed by client layer and the 
        private double m_defaultMarginalCCLimit = 0.95;
        /// <summary>
        /// The marginal correlation limit must stay above the out-of-range limit; the setters
        /// reject any value that would break this.
        /// </summary>
        private double m_defaultOutOfRangeCCLimit = 0.90;


        // Default gain factor limts (Currently 2 and 5 dB)
        // gain factor limits can be changed by client layer..
        //However, we need to keep track of the defaults to be able to reset if
        //needed
        private double m_defaultMarginalDBLimit = 2.0;
        /// <summary>
        /// The marginal dB limit must stay below the out-of-range limit, so a point difference
        /// falls into three ordered ranges.
        /// </summary>
        private double m_defaultOutOfRangeDBLimit = 5.0;

        //internal variables that are modifiable via public setter/getters
        private double m_MarginalCCLimit = 0.95;
        /// <summary>
        /// These start equal to the defaults above, and the reset methods copy the defaults back
        /// into them.
        /// </summary>
        private double m_OutOfRangeCCLimit = 0.90;
        private double m_MarginalDBLimit = 2.0;
        private double m_OutOfRangeDBLimit = 5.0;

        //General message describing why a correlation analysis could not be performed
        private string m_GeneralErrorMessage = "$Can not perform Correlation Analysis\r\n           Traces may have come from different equipment with different settings\r\n           Trace points not identical in overlapping frequency range\r\n           A trace may be corrupted or missing one or more data points in file.";

       #endregion

        //Trace data supplied by the client
        #region Trace Inputs

        /// <summary>
        /// Magnitude array of the first trace
        /// </summary>
        public double[] Trace1 { get; set; }

        /// <summary>
        /// Magnitude array of the second trace
        /// </summary>
        public double[] Trace2 { get; set; }

        /// <summary>
        /// Frequency array of the first trace
        /// </summary>
        public double[] Frequencies1 { get; set; }

        /// <summary>
        /// Frequency array of the second trace
        /// </summary>
        public double[] Frequencies2 { get; set; }

        /// <summary>
        /// Number of points in the first trace
        /// </summary>
        public int pointCount1 { get; }

        /// <summary>
        /// Number of points in the second trace
        /// </summary>
        public int pointCount2 { get; }

        #endregion

        /// <summary>
        /// This sets the marginal gain difference limit (in dB) for a trace
        /// This is defaulted to 2 dB (marginal) and 5 dB (out of range) 
        /// but can be set specifically.
        /// As per the algorithm of differential comparison we must have
        /// MarginalLimit < Out of Range Limit
        /// This is taken care of by the setter.
        /// </summary>
        public double MarginalDBLimit
        { 
            // A value that is not below the current out-of-range limit is silently ignored and the
            // old limit stays.
            get { return m_MarginalDBLimit; }
            set
            {
                //Prevent invalid configuration
                if (value < m_OutOfRangeDBLimit)
                {
                    m_MarginalDBLimit = value;
                }
            }
        }

        /// <summary>
        /// This sets the Out of range gain difference limit (in dB) for a trace
        /// This is defaulted to 2 dB (marginal) and 5 dB (out of range) 
        /// but can be set specifically.
        /// The setter only accepts a value that is accepted by
        /// comparison against the current marginal limit.
        /// </summary>
        public double OutOfRangeDBLimit
        {
            get { return m_OutOfRangeDBLimit; }
            set
            {
                //Prevent invalid configuration
                if (value > m_MarginalDBLimit)
                {
                    m_OutOfRangeDBLimit = value;
                }
            }
        }

        /// <summary>
        /// This sets the marginal correlation limit for a trace
        /// This is defaulted to 0.95 (probably marginal) and 0.9 (may be not corelated) 
        /// but can be set specifically.
        /// As per the algorithm of correlation we must have
        /// MarginalLimit > Out of Range Limit
        /// This is taken care of by the setter.
        /// </summary>
        public double MarginalCorrLimit
        {
            get { return m_MarginalCCLimit; }
            set
            {
                //Prevent invalid configuration
                if (value > m_OutOfRangeCCLimit)
                {
                    // A value at or below the current out-of-range limit is dropped without error.
                    // To widen both limits, set the out-of-range limit first.
                    m_MarginalCCLimit = value;
                }
            }
        }

        /// <summary>
        /// This sets the Out of range correlation limit for a trace
        /// This is defaulted to 0.95 (probably marginal) and 0.9 (may be not corelated) 
        /// but can be set specifically.
        /// As per the algorithm of correlation we must have
        /// MarginalLimit > Out of Range Limit
        /// This is taken care of by the setter.
        /// </summary>
        public double OutOfRangeCorrLimit
        {
            get { return m_OutOfRangeCCLimit; }
            set
            {
                //Prevent invalid configuration
                if (value < m_MarginalCCLimit)
                {
                    // A value at or above the current marginal limit is dropped without error. To
                    // raise both limits, set the marginal limit first.
                    m_OutOfRangeCCLimit = value;
                }
            }
        }


        //Main private class level state variables and original trace information
        #region Overridden Mode Band Stops  
        //Default stops
        //These are the default band settings as per requirements
        //100Hz,1kHz,10kHz,100kHz,500kHz and 1Mhz
        private (double, double, double, double, double, double) m_DefaultBands = (100, 1000, 10000, 100000, 500000, 1000000);

        //This one will change based on user settings if done so but always revert against default if user
        //has not changed or wants to reset manually.
        private (double, double, double, double, double, double) m_UserBands = (100, 1000, 10000, 100000, 500000, 1000000);

        //If bands are overridden then at a minimum avoid bad region
        private int m_minBandStep;

        //Overridden band stops property

        /// <summary>
        /// This is the mechanism by which alternate and user band stops can be overridden. 
        /// Developers can target specific frequencies and ignore additional ones that are normally analyzed. 
        /// e.g. Set band stop 1 to 500hz instead of default 100hz (so that no correlation coefficint is computed)
        /// Bands values are overwritten and any value that is invalid is not copied to the private level state variables
        /// they are only reset to their default values if the developer explicitly 
        /// calls the ResetBandsToDefault method.
        /// </summary>
        public (double, double, double, double, double, double) BandStops
        {
            // Item1 to Item6 are five consecutive bands: Item1-Item2, Item2-Item3, and so on
            // through Item5-Item6.
            get { return m_UserBands; }
            set
            {
                //Minimum band frequency is as low as 1Hz (lowest frequency that sweep analyzer goes to)

                if (value.Item2 >= value.Item1 + m_minBandStep && value.Item3 >= value.Item2 + m_minBandStep &&
                    value.Item4 >= value.Item3 + m_minBandStep && value.Item5 >= value.Item4 + m_minBandStep && value.Item6 >= value.Item5 + m_minBandStep)
                {
                    // Accepted only when each stop is at least m_minBandStep above the one before.
                    // m_minBandStep is never assigned here, so it is 0, and equal neighbouring
                    // stops pass.
                    m_UserBands = value;
                    m_BandSetError = false;
                }
                else
                {
                    // A rejected tuple leaves the previous bands in force; callers must check
                    // BandSettingsError to notice the rejection.
                    m_BandSetError = true;
                }


            }
        }

        //Trace State Variables
        //Variables to track if two traces were  taken on equipment that has diff frequencies-doesn't overlap
        //All other issues related to correlation are accounted for in the error string that is returned to client.
        private bool m_TracesDontOverlap;
        /// <summary>
        /// TracePointsDontOverlap and GeneralCorrelationError are never set in this class, so they
        /// always read false. Only m_TracesDontOverlap is ever raised.
        /// </summary>
        private bool m_TracePointsDontOverlap;
        private bool m_GeneralCorrelationError;
        private bool m_BandSetError;
        #endregion

        //Publicly accesible variables to inspect status of computation
        #region Public Variable Getters

        /// <summary>
        /// Gets the private variable that indicates if two traces 
        /// are overlapping at specific frequency points. i.e. if
        /// one trace has 110 Hz as a frequency in the array and
        /// the other has 115 or something of that sorts
        /// or the min and max of frequencies don't overlap by a huge amount
        /// this will be true.
        /// </summary>
        public bool TracesDontOverlap
        {
            // Once set to true by a failed alignment, this flag is never cleared by a later
            // successful call.
            get { return m_TracesDontOverlap; }
        }

        /// <summary>
        /// This gets the private variable that indicates whether the trace
        /// analyzed has points that don't overlap
        /// </summary>
        public bool TracePointsDontOverlap
        {
            get { return m_TracePointsDontOverlap; }
        } 

        /// <summary>
        /// The general trace correlation error getter
        /// </summary>
        public bool GeneralCorrelationError
        {
            get { return m_GeneralCorrelationError; }
        }

        /// <summary>
        /// Indicates whether the last attempt to set the band stops was rejected
        /// because the supplied bands were not in ascending order.
        /// </summary>
        public bool BandSettingsError
        {
            get { return m_BandSetError; }
        }

        #endregion

        //Reset routines that revert the client modifiable settings to their defaults
        #region Reset To Defaults

        /// <summary>
        /// Resets the band stops to the default bands
        /// </summary>
        public void ResetBandsToDefault()
        {
            // This goes through the BandStops setter, so it also clears BandSettingsError.
            BandStops = m_DefaultBands;
        }

        /// <summary>
        /// Resets the correlation coefficient limits to their defaults
        /// </summary>
        public void ResetCCRangeToDefault()
        {
            m_MarginalCCLimit = m_defaultMarginalCCLimit;
            m_OutOfRangeCCLimit = m_defaultOutOfRangeCCLimit;
        }

        /// <summary>
        /// Resets the gain difference limits to their defaults
        /// </summary>
        public void ResetDBRangeToDefault()
        {
            m_MarginalDBLimit = m_defaultMarginalDBLimit;
            m_OutOfRangeDBLimit = m_defaultOutOfRangeDBLimit;
        }

        #endregion


        //Private variables specific to the trace under analysis

        #region Private trace reference variable

        /// <summary>
        /// Reference array that tracks the correlation coeffiecients for each band
        /// This is a private variable because it is used to colorize the correlation coefficints
        /// of the two traces,color being Green,Yellow and Red for acceptable, needs attention and marginally correlated respectively
        /// </summary>
        private double[] m_corrArray1 = new double[0];
        private double[] m_corrArray2 = new double[0];

        /// <summary>
        /// Private variable that holds reference to the reduced array of magnitudes of
        /// first trace that was used to compute the correlation coefficients.
        /// </summary>
        private double[] m_adjustedTrace1 = new double[0];

        /// <summary>
        /// Private variable that holds reference to the reduced array of magnitudes of
        /// the second trace that was used to compute the correlation coefficients.
        /// </summary>
        private double[] m_adjustedTrace2 = new double[0];

        /// <summary>
        /// Private variable that holds reference to the reduced array of common frequency magnitudes of
        /// the first trace that was used to compute the correlation coefficients.
        /// </summary>
        private double[] m_adjustedFrequency1 = new double[0];

        /// <summary>
        /// Private variable that holds reference to the reduced array of common frequency magnitudes of
        /// the second trace that was used to compute the correlation coefficients.
        /// </summary>
        private double[] m_adjustedFrequency2 = new double[0];

        /// <summary>
        /// Private variable that holds reference to the adjusted trace after 
        /// performing interpolation to match the frequency range.
        /// </summary>
        private double[] m_equalizedTrace1 = new double[0];


        /// <summary>
        /// Private variable that holds reference to the adjusted trace after 
        /// performing interpolation to match the frequency range.
        /// </summary>
        private double[] m_equalizedTrace2 = new double[0];

        /// <summary>
        /// This house keeps a reference of all the different gaps 
        /// so that it is easy to color them before the correlation 
        /// engine can return the differential list to the client
        /// This is a private variable at the moment since client doesn't need to mess
        /// around with the order of the containers, they just query the data.
        /// </summary>
        private List<CorrelationHelpers.DifferentialPoint> m_oDifferntialPointList = new List<CorrelationHelpers.DifferentialPoint>();

        /// <summary>
        /// This private variable is used to store the colorized correlation coefficients
        /// it is directly accessed by the client code using a list of tuples (correlationColor,CorrelationCoefficient)
        /// correlationColor is an enum that represents...
        /// marginally acceptable coefficient,
        ///not acceptable,
        ///well correlated 
        /// </summary>
        public List<(ETraceDelta, double)> ColorizedCorrCoeffs { get; set; } = new List<(ETraceDelta, double)>();

        /// <summary>
        /// Defines the mode of the axis as horizanolt axis whether we are working with the
        /// linear or log scales
        /// </summary>
        public EAxisMode AxisMode { get; set; } = EAxisMode.Log; 
        #endregion

        //Constructor set to only have values supplied by client, so that they cannot be mutated
        #region Constructor

        /// <summary>
        /// The main constructor that client can use to create an instance of the correlation engine.
        /// We only have a single constructor that is supplied based on data from trace set at the client level
        /// If data is not available for second trace, the client code should set it to either the same values as
        /// Trace1 or leave trace 2 as a 0 size array
        /// </summary>
        /// <param name="frequencies1">Frequency array supplied for the first trace</param>
        /// <param name="trace1">Magnitude array supplied for the first trace</param>
        /// <param name="frequencies2">Frequency array supplied for the second trace</param>
        /// <param name="trace2">Magnitude array supplied for the second trace</param>
        public CorrelationEngine(double[] frequencies1, double[] trace1, double[] frequencies2, double[] trace2)
        {
            Trace1 = trace1;
            Trace2 = trace2;
            Frequencies1 = frequencies1;
            Frequencies2 = frequencies2;

            //Get the lengths of both traces
            pointCount1 = Trace1.Length;
            // Trace2 may be null here, but EqualizeAndAlignTracesForComputation reads
            // Trace2.Length without a null check and will throw. Trace1 is read without a null
            // check in this constructor.
            pointCount2 = Trace2?.Length ?? 0;
        } 
        #endregion

        //We need sanitize and pre-process functions to address retessellated traces for correlation
        //we need equalize function to interpolate the missing points in the traces for purposes of correlation
        //We need differential function for direct comparison by an engineer
        //We need a differential function computation that is directly used for auto-trace correlation
        #region Retessellation Computation and Correlation Computation routines/functions

        /// <summary>
        /// This is the main engine that examines the traces provided by the client and aligns and adjusts accordingly to the best of its 
        /// ability so that an iterative segementation of the traces can be performed later to perform correlation for indvidual tracepoints
        /// if the traces are of diverse frequency, appropriate interpolation is done as well. This individual segmentation of the trace allows us to provide an
        /// estimate of how correlated traces are at specifc portions.
        /// </summary>
        /// <returns></returns>
        public bool EqualizeAndAlignTracesForComputation()
        {

            //Declare some variables that will come into use later

            double dfMax1 = 0;                  //Max value for first trace
            int nMaxIndx1 = 0;                  //The index at which the max value occurs for the trace
            double dfMin1 = 0;                  //Min value for first trace                
            int nMinIndx1 = 0;                  //The index at which the min value occurs for the trace

            double dfMax2 = 0;	                //Max value for 2nd trace
            int nMaxIndx2 = 0;	                //The index at which the max value occurs for the trace
            double dfMin2 = 0;	                //Min value for 2nd trace
            int nMinIndx2 = 0;	                //The index at which the min value occurs for the trace

            double dfMaxFreqValue = 0;          //Max value for the overlap amongst the two frequencies
            double dfMinFreqValue = 0;          //Min value for the overlap amongst the two frequencies

            int nMaxFreqPointIndx1 = 0;         //Max point index for trace point 1
            int nMaxFreqPointIndx2 = 0;         //Max point indexf or trace point 2
            int nMinFreqPointIndx1 = 0;         //Min point index for trace point 1
            int nMinFreqPointIndx2 = 0;         //Min point index for trace point 2

            //Make a local copy of the trace so that our trace can be manipulated. This works in cases where the array sizes are congruent
            //and the frequency alignment is present for the two diagnostics
            double[] temptrace1 = new double[Trace1.Length];
            // The copies let reversed data be reordered without touching the caller's magnitude
            // arrays. Frequencies1 and Frequencies2 are replaced by new arrays, though, and not
            // copied.
            double[] temptrace2 = new double[Trace2.Length];            
            Array.Copy(Trace1, temptrace1, Trace1.Length);
            Array.Copy(Trace2, temptrace2, Trace2.Length);

            //The first step is to equalize the two frequency traces for computation
            //For which we need to make sure they both go from low to high as inputs so that all ops
            //are in the same direction, and indexing works in the same direction for both
            
            CommonRoutines.MaxMin1D(Frequencies1, out dfMax1, out nMaxIndx1, out dfMin1, out nMinIndx1);
            // If the minimum frequency comes after the maximum, the sweep is taken as descending.
            // Frequency and magnitude are then reversed together so index i still pairs them, and
            // every later scan can assume ascending order.
            if (nMinIndx1 > nMaxIndx1)
            {
                //Create a local copy of frequency and trace while the list is reversed 
                //Once the array is reversed, we copy reversed values to the private class level 
                //variables that are actually used in the computation.
                double[] freqTemp = new double[Frequencies1.Length];
                double[] traceTemp = new double[temptrace1.Length];
                for (var i = 0; i < Frequencies1.Length; i++)
                {
                    freqTemp[i] = Frequencies1[Frequencies1.Length - 1 - i];
                    traceTemp[i] = temptrace1[temptrace1.Length - 1 - i];
                }

                // This replaces the public properties, so later callers see the ascending copies.
                Frequencies1 = freqTemp;
                Trace1 = temptrace1 = traceTemp;

                //This is the first local binding of variables
                //Recompute mins, maxes and their values to transfer computation values appropriately
                CommonRoutines.MaxMin1D(Frequencies1, out dfMax1, out nMaxIndx1, out dfMin1, out nMinIndx1);
            }


            CommonRoutines.MaxMin1D(Frequencies2, out dfMax2, out nMaxIndx2, out dfMin2, out nMinIndx2);
            if (nMinIndx2 > nMaxIndx2)
            {

                //Create a local copy of frequency and trace while the list is reversed 
                //Once the array is reversed, we copy reversed values to the private class level 
                //variables that are actually used in the computation.
                double[] freqTemp = new double[Frequencies2.Length];
                double[] traceTemp = new double[temptrace2.Length];
                for (var i = 0; i < Frequencies2.Length; i++)
                {
                    freqTemp[i] = Frequencies2[Frequencies2.Length - 1 - i];
                   traceTemp[i] = temptrace2[temptrace2.Length - 1 - i];
                }

                Frequencies2 = freqTemp;
                Trace2 = temptrace2 = traceTemp;

                //This is the first local binding of variables
                //Recompute mins, maxes and their values to transfer computation values appropriately
                CommonRoutines.MaxMin1D(Frequencies2, out dfMax2, out nMaxIndx2, out dfMin2, out nMinIndx2);
            }

            //If the max of one frequency is lower than the min of the other frequency then we have an immediate problem
            if (dfMin1 > dfMax2 || dfMin2 > dfMax1)
            {
                //Traces frequencies don't overlap
                m_TracesDontOverlap = true;
                return false;
            }

            //The max combined frequency point is the min between the two maximums
            if (dfMax1 > dfMax2)
            {
                // The common range runs from the larger minimum to the smaller maximum. For
                // example, 10 to 1000 Hz with 20 to 2000 Hz gives 20 to 1000 Hz.
                dfMaxFreqValue = dfMax2;
            }
            else
            {
                dfMaxFreqValue = dfMax1;
            }

            //The min combined frequency point is the max between the two minimums
            if (dfMin1 < dfMin2)
            {
                dfMinFreqValue = dfMin2;
            }
            else
            {
                dfMinFreqValue = dfMin1;
            }

            //Get a view of the range of values we are going to encompass for both variables so we know frquency
            //paring values are where they should be
            nMinFreqPointIndx1 = 0;
            // Zero on exit means no point reached the upper bound, and the check at the end of the
            // method then rejects the alignment.
            nMaxFreqPointIndx1 = 0;

            //remember that our search for max and min frequency points only takes place if the frequencies overlap, 
            //if the min of one is higher than the max of the other, then we should skip the rest of the procedure
            //record a variable set up in the class to indicate that teh traces don't overlap
            for (int nPointId1 = 0; nPointId1 < nMaxIndx1 + 1; nPointId1++)
            {
                //Is the frequency value atleast as big as the combined one or is it bigger                
                if (Frequencies1[nPointId1] >= dfMinFreqValue)
                {
                    //Frequency is greater so break out of loop
                    nMinFreqPointIndx1 = nPointId1;
                    break;
                }
            }

            //This is a scan right up to the max value of the one trace so we check boundary conddition and catch exit since
            //the loop we run above takes care of these though we know the max value is in there, its a computation for index ceiling.
            for (int nPointId1 = nMinFreqPointIndx1; nPointId1 < nMaxIndx1 + 1; nPointId1++)
            {
                // Is the frequency value as close to the combined one or as small as it get as long as it is bigger, 
                // this should take care of any delta issues in the frequency values of the data collection
                if (Frequencies1[nPointId1] >= dfMaxFreqValue)
                {
                    // This is the first index at or above the common maximum, so the chunk may end
                    // one point past the shared range. The interpolation step later drops such
                    // points.
                    nMaxFreqPointIndx1 = nPointId1;
                    break;
                }
            }

            //do the same for the other trace to see what point indexes in its composition match.
            nMinFreqPointIndx2 = 0;
            nMaxFreqPointIndx2 = 0;
            for (int nPointId2 = 0; nPointId2 < nMaxIndx2 + 1; nPointId2++)
            {
                if (Frequencies2[nPointId2] >= dfMinFreqValue)
                {
                    nMinFreqPointIndx2 = nPointId2;
                    break;
                }
            }

            for (int nPointId2 = nMinFreqPointIndx2; nPointId2 < nMaxIndx2 + 1; nPointId2++)
            {
                if (Frequencies2[nPointId2] >= dfMaxFreqValue)
                {
                    nMaxFreqPointIndx2 = nPointId2;
                    break;
                }
            }


            //If we don't find combined frequency values then there is a problem in the scans of ranges or the traces do not
            //have the same number of points we can't do the correlation routine.
            if (nMaxFreqPointIndx1 > nMinFreqPointIndx1 && nMaxFreqPointIndx2 > nMinFreqPointIndx2)
            {

                // Copy the proper frequency and freqency gain factor magnitudes for each trace
                // to operate on for the purpose of generating a correlation coefficient
                double[] dfFrequency2 = CommonRoutines.ArrayChunk(Frequencies2, nMinFreqPointIndx2, nMaxFreqPointIndx2);
                double[] dfFrequency1 = CommonRoutines.ArrayChunk(Frequencies1, nMinFreqPointIndx1, nMaxFreqPointIndx1);
                double[] dadfTrace1 = CommonRoutines.ArrayChunk(temptrace1, nMinFreqPointIndx1, nMaxFreqPointIndx1);
                double[] dadfTrace2 = CommonRoutines.ArrayChunk(temptrace2, nMinFreqPointIndx2, nMaxFreqPointIndx2);

                //Copy trace member variables directly so that these can be examined by the client code later
                //as well for conditions such as retessalated data.
                //We copy the trace to an internal set of varables that belong to the class and are only specific to the 
                //computation to the part that each class operates on
                m_adjustedTrace1 = new double[dadfTrace1.Length];
                m_adjustedTrace2 = new double[dadfTrace2.Length];
                m_adjustedFrequency1 = new double[dfFrequency1.Length];
                m_adjustedFrequency2 = new double[dfFrequency2.Length];

                //Copy the trace back into the object
                Array.Copy(dadfTrace1,m_adjustedTrace1, dadfTrace1.Length);
                Array.Copy(dadfTrace2, m_adjustedTrace2, dadfTrace2.Length);
                Array.Copy(dfFrequency1, m_adjustedFrequency1, dfFrequency1.Length);
                Array.Copy(dfFrequency2, m_adjustedFrequency2, dfFrequency2.Length);


                // On success the adjusted arrays describe only the shared frequency range. Both
                // return paths leave the previous adjusted arrays in place when false is returned.
                return true;
            }

            //Could not perform necessary replacements
            return false;

        }

        /// <summary>
        /// This function preprocesses the two different diagnostic traces so that they can be appropriately interpolated for the purpose of the correlation algorithm.
        /// </summary>
        /// <returns>A tuple containing equalized traces for correlation routine and correlation coefficients</returns>
        public (double[], double[], double[]) EqualizeDiverseTracesForCorrelation()
        {
            // This runs the alignment again. When called from ComputeCorrelationCoefficients or
            // ComputeEnhancedTraceDiff, that is the second alignment on the same data.
            if (EqualizeAndAlignTracesForComputation())
            {

                //Make one list of all the frequencies in trace 1 and trace 2 were 2 point combinations exist
                //assume that dblInterpTrace1 is the shortest list of frequencies

                /* STEP A: Create a list that is a combination of all the frequencies*/

                var Freqs = m_adjustedFrequency1.ToList().Union(m_adjustedFrequency2.ToList()).OrderBy(s => s).ToArray();


                /*STEP B: Create a list for interpolating the gain factor in trace 1 and trace 2 based on the list that is partially reduced from that of trace 1*/


                double[] dblInterpTrace1 = new double[Freqs.Length];
                double[] dblInterpTrace2 = new double[Freqs.Length];


                for (int nFreqId = 0; nFreqId < Freqs.Length; nFreqId++)
                {
                    //Analyze trace1 against combined frequnecy
                    if (CommonRoutines.FrequencyExistsInReference(Freqs[nFreqId], m_adjustedFrequency1))
                    {
                        // Where a trace has a sample at exactly this frequency, that sample is
                        // used as is. Otherwise the value comes from its two neighbours.
                        dblInterpTrace1[nFreqId] = m_adjustedTrace1[CommonRoutines.IndexOfFrequencyInReference(Freqs[nFreqId], m_adjustedFrequency1)];
                    }
                    else if (Freqs[nFreqId] <= m_adjustedFrequency1[0])
                    {
                        // MinValue and MaxValue mark frequencies outside this trace's own range.
                        // They are removed below and are never used as magnitudes.
                        dblInterpTrace1[nFreqId] = double.MinValue;
                    }
                    else if (Freqs[nFreqId] >= m_adjustedFrequency1[m_adjustedFrequency1.Length - 1])
                    {
                        dblInterpTrace1[nFreqId] = double.MaxValue;
                    }
                    else
                    {

                        var enclosing1 = CommonRoutines.FindEnclosingPoints(Freqs[nFreqId], m_adjustedTrace1, m_adjustedFrequency1);
                        // FindEnclosingPoints gives (F1, F2, Y1, Y2); InterpolatePoint takes (Y1, Y2, F1, F2).
                        dblInterpTrace1[nFreqId] = CommonRoutines.InterpolatePoint(enclosing1.Item3, enclosing1.Item4, enclosing1.Item1, enclosing1.Item2, Freqs[nFreqId]);
                    }

                    //analyze traces 2 against combined frequency
                    if (CommonRoutines.FrequencyExistsInReference(Freqs[nFreqId], m_adjustedFrequency2))
                    {
                        dblInterpTrace2[nFreqId] = m_adjustedTrace2[CommonRoutines.IndexOfFrequencyInReference(Freqs[nFreqId], m_adjustedFrequency2)];
                    }
                    else if (Freqs[nFreqId] <= m_adjustedFrequency2[0])
                    {
                        dblInterpTrace2[nFreqId] = double.MinValue;
                    }
                    else if (Freqs[nFreqId] >= m_adjustedFrequency2[m_adjustedFrequency2.Length - 1])
                    {
                        dblInterpTrace2[nFreqId] = double.MaxValue;
                    }
                    else
                    {
                        var enclosing2 = CommonRoutines.FindEnclosingPoints(Freqs[nFreqId], m_adjustedTrace2, m_adjustedFrequency2);
                        dblInterpTrace2[nFreqId] = CommonRoutines.InterpolatePoint(enclosing2.Item3, enclosing2.Item4, enclosing2.Item1, enclosing2.Item2, Freqs[nFreqId]);
                    }

                }


                // Delete any frequencies where there is no valid data

                List<InterpStructure> pointList = new List<InterpStructure>();

                for (var i = 0; i < Freqs.Length; i++)
                    pointList.Add(new InterpStructure() { dfFrequency = Freqs[i], dfTrace1 = dblInterpTrace1[i], dfTrace2 = dblInterpTrace2[i] });

                // A genuine magnitude equal to MinValue or MaxValue would also be dropped, since
                // these are the marker values.
                pointList.RemoveAll(s => s.dfTrace1 == double.MinValue || s.dfTrace1 == double.MaxValue ||
                                            s.dfTrace2 == double.MinValue || s.dfTrace2 == double.MaxValue);

                Freqs = new double[pointList.Count];
                dblInterpTrace1 = new double[Freqs.Length];
                dblInterpTrace2 = new double[Freqs.Length];

                int ixxCount = 0;

                // ForEach keeps the ascending frequency order, so index i in all three arrays
                // still refers to one frequency.
                pointList.ForEach(s =>
                {
                    Freqs[ixxCount] = s.dfFrequency;
                    dblInterpTrace2[ixxCount] = s.dfTrace2;
                    dblInterpTrace1[ixxCount] = s.dfTrace1;
                    ixxCount++;
                });

                return (dblInterpTrace1, dblInterpTrace2, Freqs);
            }
            else
            {

                // All three arrays are empty on failure; callers must handle zero length.
                return (new double[0], new double[0], new double[0]);
            }
        }

        /// <summary>
        /// Helper class that is used to compute the elements of the linq query for 
        /// </summary>
        internal class InterpStructure
        {
          internal double dfFrequency { get; set; }
          internal double dfTrace1 { get; set; }
          internal double dfTrace2 { get; set; }
        }

        /// <summary>
        /// This subroutine computes a differential coefficient for the individual traces
        /// to compare them for a visual breakdown of what parts of the pair of traces were well matched and which ones were not
        /// </summary>
        /// <param name="adfFrequencyPoint">The frequency of one trace</param>
        /// <param name="adfTrace1Point">The individual point on trace 1 that was encountered</param>
        /// <param name="adfTrace2point">The individual point on trace 2 that was encountered</param>
        /// <returns></returns>
        private CorrelationHelpers.DifferentialPoint ComputeDifferentialPoint(double adfFrequencyPoint, double adfTrace1Point, double adfTrace2point)
        {
            // The sign is trace 2 minus trace 1. Classification uses the absolute value. For
            // example, 3 dB - 1 dB = +2 dB, which is Acceptable at the default limits because the
            // comparison is at or below.
            double dfDifference = adfTrace2point - adfTrace1Point;
            double dfDifferencePositive = Math.Abs(dfDifference);
            ETraceDelta m_differentialType;

            //What is the point at which pass, marginal need attention and show gap in sweeps collide?

            if (dfDifferencePositive <= MarginalDBLimit)
            {
                m_differentialType = ETraceDelta.Acceptable;
            }
            else if (dfDifferencePositive <= OutOfRangeDBLimit)
            {
                // With the defaults, more than 2 dB and up to 5 dB is Marginal, and more than 5 dB
                // is OutOfRange.
                m_differentialType = ETraceDelta.Marginal;
            }
            else
            {
                m_differentialType = ETraceDelta.OutOfRange;
            }


            return new CorrelationHelpers.DifferentialPoint()
            {
                DifferentialFrequencyValue = adfFrequencyPoint,
                DifferentialYCoordinate = dfDifference,
                PointDifferential = m_differentialType
            };

        }
        #endregion

        #region Primary Correlation Routines

        /// <summary>
        /// This is the function that helps compute correlation coefficints between two traces.
        /// </summary>
        /// <returns>
        /// A list correlation coefficients
        /// </returns>
        public List<double> ComputeCorrelationCoefficients(bool bUseSingleBandStop = false, double dfFreqLow = 0,
            double dfFreqHigh = 0)
        {
            // In band mode the list has five entries, or one in single-band mode; the failure path
            // always adds five NaNs.
            List<double> CorrCoeffs = new List<double>();

            if (EqualizeAndAlignTracesForComputation())
            {
                double[] adTrace1;
                double[] adTrace2;
                double[] adFrequencies;
                List<(int, int)> BandList = null;


                // When both frequency arrays are congruent, the original Trace1 and Trace2 are
                // used as they are, without trimming to the shared range.
                if (CommonRoutines.AreArraysCongruent( Frequencies1, Frequencies2))
                {
                    adFrequencies = Frequencies1;
                    adTrace1 = Trace1;
                    adTrace2 = Trace2;
                }
                else
                {
                    var equalized = EqualizeDiverseTracesForCorrelation();
                    adTrace1 = equalized.Item1;
                    adTrace2 = equalized.Item2;
                    adFrequencies = equalized.Item3;
                }

                //If we are doing bandstop analysis 
                if (bUseSingleBandStop)
                {
                    BandList = new List<(int, int)>()
                    {
                        //For for just use or  single band stop set
                        FindBand(dfFreqLow, dfFreqHigh, adFrequencies)
                    };
                }
                else
                {
                    //Find that bands user needs to be adjusted by correlation engine
                    BandList = new List<(int, int)>()
                    {
                        //Band1
                        FindBand(BandStops.Item1, BandStops.Item2, adFrequencies),
                        //Band2
                        FindBand(BandStops.Item2, BandStops.Item3, adFrequencies),
                        //Band3
                        FindBand(BandStops.Item3, BandStops.Item4, adFrequencies),
                        //Band4
                        FindBand(BandStops.Item4, BandStops.Item5, adFrequencies),
                        //Band5
                        FindBand(BandStops.Item5, BandStops.Item6, adFrequencies)
                    };
                }

                //iterate through each band finding and compute correlation coeffs between
                //traces for that band.        
                BandList.ForEach(band =>
                {
                    // A band with start equal to stop, as FindBand returns for an inverted range,
                    // still yields a coefficient from a slice of whatever length ArrayChunk gives
                    // for equal indices.
                    CorrCoeffs.Add(ComputeCorrelationCoefficient(CommonRoutines.ArrayChunk(adTrace1, band.Item1, band.Item2), CommonRoutines.ArrayChunk(adTrace2, band.Item1, band.Item2)));
                });

            }
            else
            {
                // Five NaNs keep the result length fixed for callers that index bands, even when a
                // single band was requested.
                CorrCoeffs.AddRange(new List<double>()
                {
                    (double.NaN),
                    (double.NaN),
                    (double.NaN),
                    (double.NaN),
                    (double.NaN)
                });
            }

            return CorrCoeffs;
        }

        /// <summary>
        /// This private function takes a correlation coefficient and pairs it with its classification
        /// </summary>
        /// <param name="CorrelationCoeff"></param>
        /// <returns></returns>
        private (ETraceDelta, double) CorrColor(double CorrelationCoeff)
        {
            if (CorrelationCoeff >= OutOfRangeCorrLimit)
            {

                return (ETraceDelta.OutOfRange, CorrelationCoeff);
            }
            if (CorrelationCoeff >= MarginalCorrLimit)
            {
                return (ETraceDelta.Marginal, CorrelationCoeff);
            }

            return (ETraceDelta.Acceptable, CorrelationCoeff);
        }

        /// <summary>
        /// This is an alternate way to differentially compute the difference between traces. Instead of treating the difference
        /// as basic 1-to-1 comparison, this one takes the interpolation into account. 
        /// Use this one if you have traces of disparate frequency lengths to work with and want to
        /// differentially compare traces as an engineer would
        /// </summary>
        /// <returns>An array of differential points that show the gap between traces at that point</returns>
        public CorrelationHelpers.DifferentialPoint[] ComputeEnhancedTraceDiff(double freqmin = 0, double freqmax = 0)
        {


            if (EqualizeAndAlignTracesForComputation())
            {

                double[] adTrace1;
                double[] adTrace2;
                double[] adFrequencies;
                // This uses the same congruent-or-interpolate choice as
                // ComputeCorrelationCoefficients. freqmin and freqmax both 0 return the whole
                // range.
                if (CommonRoutines.AreArraysCongruent(Frequencies1, Frequencies2))
                {
                    adFrequencies = Frequencies1;
                    adTrace1 = Trace1;
                    adTrace2 = Trace2;
                }
                else
                {
                    var equalized = EqualizeDiverseTracesForCorrelation();
                    adTrace1 = equalized.Item1;
                    adTrace2 = equalized.Item2;
                    adFrequencies = equalized.Item3;
                }

                return ComputeTraceDiff(adTrace1, adTrace2, adFrequencies, freqmin, freqmax).ToArray();
            }
            // Null, not an empty array, signals that the traces could not be aligned.
            return null;


        }

        /// <summary>
        /// This is a simply differential computation that iterates over two arrays and computes the difference
        /// of supplied traces. Primarily used by CorrelationHelpers class to help client code compute the differential 
        /// of two traces for comparison purposes, user can specify a frequency band for computation or the entire list of frequencies
        /// will be computed.
        /// </summary>
        /// <param name="adfTrace1">Magnitude data collection for trace 1</param>
        /// <param name="adfTrace2">Magnitude data collection for trace 2</param>
        /// <param name="adfFrequencies">Frequency data collection for trace 2</param>
        /// <param name="dfFreqMin">Frequency min for the differential trace if we want to restrict it to a circular band</param>
        /// <param name="dfFreqMax">Frequency max for the differential trace if we want to restrict it to a circular band</param>
        /// <returns></returns>
        public CorrelationHelpers.DifferentialPoint[] ComputeTraceDiff(double[] adfTrace1, double[] adfTrace2, double[] adfFrequencies, double dfFreqMin = 0, double dfFreqMax = 0)
        {
            if (adfTrace1.Count() == adfTrace2.Count())
            {
                int adfTrace1Length = adfTrace1.Count();
                int adfTrace2Length = adfTrace2.Count();
                int adfFrequencyLength = adfFrequencies.Count();

                if (adfTrace1Length != adfFrequencyLength)
                {
                    return new CorrelationHelpers.DifferentialPoint[0];
                }


                //if frequency is not set to out of bounds default 0
                //find the band such that it doesn't overlap frequency
                //performing the difference between points that are not in range.

                int BandStart = 0;
                int BandStop = 0;
                // Both limits at 0 mean the whole array. Any other pair goes through FindBand,
                // whose stop is the last point in the band; as in ArrayChunk, a stop not above
                // the start gives no points.
                if (dfFreqMin == 0 && dfFreqMax == 0)
                {
                    BandStop = adfTrace1Length;
                    BandStart = 0;
                }
                else
                {
                    var band = FindBand(dfFreqMin, dfFreqMax, adfFrequencies);
                    BandStart = band.Item1;
                    BandStop = band.Item2 > band.Item1 ? band.Item2 + 1 : band.Item1;
                }

                CorrelationHelpers.DifferentialPoint[] adfDifferentialPoints = new CorrelationHelpers.DifferentialPoint[BandStop - BandStart];
                int counter = 0;

                //This way we are guaranteed differential right up to the band voltage
                for (int index = BandStart; index < BandStop; index++)
                {
                    //Compute the differenial point
                    adfDifferentialPoints[counter] = ComputeDifferentialPoint(adfFrequencies[index], adfTrace1[index], adfTrace2[index]);
                    counter++;
                }

                return adfDifferentialPoints;


            }

            return new CorrelationHelpers.DifferentialPoint[0];
        }



        /// <summary>
        /// Find the start and stop bands for an array index of bands
        /// </summary>
        /// <param name="dfMinValue">Band min in Hertz</param>
        /// <param name="dfMaxValue">Band max in Hertz</param>
        /// <param name="adFrequency">The frequency array to operate on for the given inputs</param>
        /// <returns>Start and Stop indices pertaining to the band for array indexing</returns>
        private (int, int) FindBand(double dfMinValue, double dfMaxValue, double[] adFrequency)
        {
            //return statement for the two variables.
            int nTotalPts = adFrequency.Count();
            int nLowPoint = nTotalPts;
            int nHighPoint = 0;

            //Check if the bands are setup correctly
            if (dfMinValue >= dfMaxValue)
            {
                return (0, 0);
            }

            //Scan the frequency for each loop over each point
            //All three loops have their own element data comparisons
            //if the frequency starting from 0 index is greater equal than the minimum value
            //we break out of the loop

            for (int InputIndex = 0; InputIndex < nTotalPts; InputIndex++)
            {
                // The low index is the first frequency at or above the minimum, or the point
                // count if none qualifies, so a band entirely above the data has no points.
                if (adFrequency[InputIndex] >= dfMinValue)
                {
                    nLowPoint = InputIndex;
                    break;
                }

            }

            //for the max value, we start from 0 and go up
            for (int InputIndex = 0; InputIndex < nTotalPts; InputIndex++)
            {
                //likewise for the high value we don't break out of the loop but simply assign region by region
                if (dfMaxValue >= adFrequency[InputIndex])
                {
                    // Keeps the last index at or below the maximum on ascending data. For example,
                    // with frequencies 100, 200 and 300 and a maximum of 250, the result is 1.
                    nHighPoint = InputIndex;
                }
            }

            return (nLowPoint, nHighPoint);
        }

        /// <summary>
        /// performs a primitive correlation computation between two traces that are passed to the function
        /// </summary>
        /// <param name="adTrace1">First array that needs to be analyzed for correlation</param>
        /// <param name="adTrace2">Second array that needs to be analyzed for correlation</param>
        /// <returns>Correlation Coefficient</returns>
        private double ComputeCorrelationCoefficient(double[] adTrace1, double[] adTrace2)
        {

            //think about which one of these two is more efficient,
            //where is reference of these two stored (host or client)
            if (adTrace1.Length != adTrace2.Length)
            {
                // NaN marks slices of unequal length as not comparable, rather than throwing.
                return double.NaN;
            }

            //Client variables for mean calcs
            double dfCorrCoeff = 0;
            double dfMean1 = ComputeMean(adTrace1);
            double dfMean2 = ComputeMean(adTrace2);

            //Client variable definitions for correlation pieces of math
            double dfStdDev1 = ComputeStandardDeviation(adTrace1);
            double dfStdDev2 = ComputeStandardDeviation(adTrace2);
            double dfCovariance = 0;

            //Right now our intermediaries for variables are static so;
            for (int dataPoint = 0; dataPoint < adTrace1.Length; dataPoint++)
            {
                //Temp Variables that go out of scope each loop
                dfCovariance += (adTrace1[dataPoint] - dfMean1) * (adTrace2[dataPoint] - dfMean2);
            }

            //divide covariance by the number of data points
            dfCovariance /= adTrace1.Length;

            //Compute Correlation Coefficient
            dfCorrCoeff = dfCovariance / (dfStdDev1 * dfStdDev2);


            //check boundary conditions for correlation sum   - strictly for aesthetics
            if (dfCovariance == 0 && dfStdDev1 == 0 && dfStdDev2 == 0)
            {
                // Two flat traces have no variation to compare, so they are reported as fully
                // correlated.
                dfCorrCoeff = 1;
            }


            return dfCorrCoeff;
        }

        /// <summary>
        /// Helper function to compute mean of a float array or the individual points of two traces when called multiple times
        /// with different traces in the function parameters.
        /// </summary>
        /// <param name="dfVales"></param>
        /// <param name="bIsAbs"></param>
        /// <returns>mean values of an array</returns>
        private double ComputeMean(double[] dfVales, bool bIsAbs = false)
        {
            int iMemberCount = dfVales.Count();
            double dfMeanSum = 0;

            for (int index = 0; index < iMemberCount; index++)
            {
                dfMeanSum += dfVales[index];
            }
            // An empty array gives 0/0, which is NaN. bIsAbs takes the absolute value of the sum,
            // not of each element.
            return (bIsAbs ? Math.Abs(dfMeanSum) : dfMeanSum) / iMemberCount;
        }

        /// <summary>
        /// Helper function used to compute standard deviation for purposes of computing correlation coefficient
        /// </summary>
        /// <param name="adfValues"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        // see https://stattrek.com/statistics/dictionary.aspx?definition=standard_deviation
        private double ComputeStandardDeviation(double[] adfValues, EStandardDeviation type = EStandardDeviation.Population)
        {
            var dfMean = ComputeMean(adfValues,false);
            var count = adfValues.Count();
            double summation = 0;

            for (var i = 0; i < count; i++)
            {
                summation += Math.Pow((adfValues[i] - dfMean), 2);
            }

            if (type == EStandardDeviation.Population)
            {
                return Math.Sqrt(summation / count);
            }
            else
            {
                // The sample form divides by n-1, so a single value gives 0/0, which is NaN.
                return Math.Sqrt(summation / (count - 1));
            }
        }


        #endregion
    }
}
