using System;
using System.Linq;
using Obsaro.Plotting.UI;

namespace Obsaro.Plotting.Model
{
    /// <summary>
    /// This class contains information about a trace whose data points have explicit or
    /// fixed-width X values.
    /// </summary>
    public class SignalInfoXY : SignalInfo
    {
        #region Fields

        /// <summary>
        /// Optional explicit X per sample; null means samples are spaced by SampleWidth from XMin.
        /// </summary>
        private double[] m_adfSampleXValue;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for a Signal info. 
        /// </summary>
        /// <param name="oPR"></param>
        /// <param name="sChannelID">Display ID, e.g. for the axis label.</param>
        /// <param name="sChannelLabel">Unique ide for the backing PlotChannel and its corresponding data signal</param>
        public SignalInfoXY(PlotRegionBase oPR, string sChannelID, string sChannelLabel)
            : this(oPR, sChannelLabel.Length>0?sChannelLabel : sChannelID)
        {
        }

        /// <summary>
        /// Constructor for a Signal info with the given signal name.
        /// </summary>
        /// <param name="oPR"></param>
        /// <param name="sSignalName"></param>
        public SignalInfoXY(PlotRegionBase oPR, string sSignalName)
            : base(oPR, sSignalName)
        {
        }
        #endregion

        /// <summary>
        /// Default spacing of 1 lets X equal the sample index offset from XMin when no width is
        /// set.
        /// </summary>
        private double m_dfSampleWidth = 1;

        /// <summary>
        /// Supports plot channels like motion traces that are recorded at constant X spacing. Default value is 1.
        /// </summary>
        public double SampleWidth
        {
            get { return m_dfSampleWidth; }
            set { m_dfSampleWidth = value; }
        }

        public double[] SampleXValues
        {
            get { return m_adfSampleXValue; }
            set { m_adfSampleXValue = value; }
        }

        /// <summary>
        /// Gets whether or not a list of X values has been provided.
        /// </summary>
        public bool IsXValuesList
        {
            // Both flags derive from the same array, so a signal is always exactly one of list or
            // fixed width.
            get { return m_adfSampleXValue != null; }
        }

        /// <summary>
        /// Gets whether or not a provided list of x values is NOT provided. This is used
        /// for performance optimization.
        /// </summary>
        public bool IsFixedWidthX
        {
            get { return m_adfSampleXValue == null; }
        }

        /// <summary>
        /// Returns whether or not this signal plot values are consecutive. Used for performance optimization.
        /// </summary>
        public bool IsConsecutiveX { get; set; }

        /// <summary>
        /// Returns whether this signals X array is in descending order.
        /// </summary>
        public bool IsDescendingX { get; set; }

        /// <summary>
        /// Returns the Y value for the floating point abscissa nearest the cursor.
        /// </summary>
        /// <param name="oCursor"></param>
        /// <returns></returns>
        public override double GetYAtCursor(DataCursor oCursor)
        {
            #region O(log n) complexity for data with consecutive X Values
            // Cursors outside the signal's X range give NaN so no value is shown.
            var xCursorVal = oCursor.GetXValueForAxis(XAxisInfo.XAxis);

            // If out of range, return a nan value 
            if (xCursorVal < XMin || xCursorVal > XMax)
                return Double.NaN;

            // Ordered or evenly spaced X can be interpolated directly.
            if (IsConsecutiveX || IsFixedWidthX)
            {
                return GetYInterpolated(xCursorVal);
            }
            #endregion
            #region O(n) complexity for data with no guarantees on consecutive X values.
            double dfYSum = 0.0;
            int iNumPointsAbscissa = 0;
            // Unordered X gets no interpolation: only exact X matches count, averaged when several
            // samples share the X.
            for (int i = 0; i < DataLength; ++i)
            {
                if (m_adfSampleXValue[i] == xCursorVal)
                {
                    var curValue = GetY(i);
                    dfYSum += curValue;
                    ++iNumPointsAbscissa;
                }
            }

            if (iNumPointsAbscissa == 0)
                return Double.NaN;

            return dfYSum / iNumPointsAbscissa;
            #endregion
        }

        /// <summary>
        /// Finds the nearest X value to the cursor in the specified direction.
        /// A value of zero has equal preference to going up and down.
        /// </summary>
        /// <param name="dfTargetX">The target X value.</param>
        /// <param name="iDirection">Less than zero = down, greater than zero = up, zero = either.</param>
        public double FindXValueNearestX(double dfTargetX, int iDirection)
        {
            if (IsXValuesList)
            {
                if (IsConsecutiveX)
                {
                    // Binary search requires ascending order, so a descending array is searched
                    // reversed and the index mapped back.
                    int index;
                    // Perform a binary search because we know we are looking in an ordered set.

                    if (IsDescendingX)
                    {
                        // This is a descending array of doubles, so search a reversed copy.
                        var reversedArray = (double[]) SampleXValues.Clone();
                        Array.Reverse(reversedArray);
                        // Reversing a clone costs O(n) per call and leaves SampleXValues
                        // unchanged.
                        index = Array.BinarySearch(reversedArray, dfTargetX);
                    }
                    else
                    {
                        index = Array.BinarySearch(SampleXValues, dfTargetX);
                    }

                    // We didn't find the point, we find a suboptimal index.
                    bool bFound = index >= 0;
                    if (!bFound)
                        index = ~index;

                    if (IsDescendingX)
                    {
                        // Maps a reversed-array index back onto the original descending order.
                        index = DataLength - index - 1;
                    }
                    // If we found the point, move forward or back as appropriate.
                    if (bFound)
                    {
                        // On an exact hit a nonzero direction steps one sample past it; zero keeps
                        // the hit.
                        index += IsDescendingX ? -iDirection : iDirection;
                    }
                    else
                    {
                        if (iDirection < 0)
                        {
                            // The insertion point is the next larger value, so stepping toward smaller
                            // X gives the next smaller one.
                            index += IsDescendingX ? 1 : -1;
                        }
                        else if (iDirection == 0 && index >= 0 && index < DataLength)
                        {
                            // The other candidate is the neighbour on the opposite side of the
                            // insertion point; it is clamped so the comparison never reads outside
                            // the array.
                            int oldIndex = index + (IsDescendingX ? 1 : -1);
                            oldIndex = Math.Min(Math.Max(0, oldIndex), DataLength - 1);
                            double oldIndexVal = SampleXValues[oldIndex];
                            double newIndexVal = SampleXValues[index];
                            double oldIndexDist = Math.Abs(oldIndexVal - dfTargetX);
                            double newIndexDist = Math.Abs(newIndexVal - dfTargetX);

                            // Use whichever target X value is "closer" in this direction. Only appropriate when we don't have
                            // exact match and we are seeking two directions.
                            if (oldIndexDist < newIndexDist)
                                index = oldIndex;
                        }
                    }

                    // Clamping means a target beyond either end snaps to the first or last sample.
                    index = Math.Min(Math.Max(0, index), DataLength - 1);
                    return SampleXValues[index];
                }
                else
                {
                    // Unordered X values: scan them all.
                    double dfNearX = dfTargetX;
                    // If no sample meets the direction, the target itself is returned unchanged.
                    double dfDeltaX = Double.MaxValue;
                    foreach (var x in SampleXValues)
                    {
                        var dfXDiff = x - dfTargetX;
                        var absXDiff = Math.Abs(dfXDiff);
                        if (absXDiff < dfDeltaX)
                        {
                            // Either we have no direction preference, or this value matches the direction we want.
                            if (iDirection == 0 || Math.Sign(dfXDiff) == iDirection)
                            {
                                dfNearX = x;
                                dfDeltaX = absXDiff;
                            }
                        }
                    }

                    return dfNearX;
                }
            }
            else if (IsFixedWidthX)
            {
                // Hack: If we have equal preference for going up or down, look up.
                int index = iDirection + (int) ((dfTargetX - XMin)*DataLength/(XMax - XMin));
                // Boundary check.
                index = Math.Min(Math.Max(0, index), DataLength - 2);
                var xHere = XMin + index*SampleWidth;
                var xUp = XMin + (index + 1)*SampleWidth;

                var distHere = Math.Abs(xHere - dfTargetX);
                var distUp = Math.Abs(xUp - dfTargetX);
                // A tie between the two candidates returns the lower one.
                if (!(distHere > distUp))
                    return xHere;
                return xUp;
            }
            else return XMin;
        }

        /// <summary>
        /// Find the data value at a fractional X by performing an interpolation.
        /// </summary>
        /// <param name="dfXValue"></param>
        /// <returns></returns>
        private double GetYInterpolated(double dfXValue)
        {
            int iIndex1 = 0;
            var iIndex2 = 0;
            var dfData1 = 0.0;
            var dfData2 = 0.0;
            // Without an X list the sample count gives the length.
            var iLength = SampleXValues != null ? SampleXValues.Length : DataLength;

            // Get the X values that bound the input X value.
            if (IsFixedWidthX)
            {
                // Truncation picks the sample at or below the X; an exact grid hit leaves both
                // indices equal.
                iIndex1 = (int) ((dfXValue - XMin)/SampleWidth);
                iIndex2 = iIndex1;

                dfData1 = XMin + iIndex1*SampleWidth;
                if (dfXValue != dfData1)
                {
                    iIndex2++;
                }

                dfData2 = XMin + iIndex2*SampleWidth;
            }
            else
            {
                if (IsDescendingX)
                {
                    // Linear scan for the first sample at or past the X in the array's own order.
                    while (iIndex1 < iLength && m_adfSampleXValue[iIndex1] > dfXValue)
                    {
                        iIndex1++;
                    }
                }
                else
                {
                    while (iIndex1 < iLength && m_adfSampleXValue[iIndex1] < dfXValue)
                    {
                        iIndex1++;
                    }
                }

                // Start with the first index at or beyond the X value.
                iIndex2 = iIndex1;

                // If the X value is not in the list, step back and do a linear interpolation between the two.
                if (m_adfSampleXValue != null && iIndex2 >= 0 && iIndex2 < iLength && m_adfSampleXValue[iIndex2] != dfXValue)
                {
                    // On no exact match the previous sample becomes the lower bracket; a target
                    // below the first sample gives -1 and so NaN.
                    iIndex1--;
                }

                // Get the X values.
                if (iIndex1 >= 0 && iIndex1 < iLength)
                {
                    dfData1 = m_adfSampleXValue[iIndex1];
                }
                if (iIndex2 >= 0 && iIndex2 < iLength)
                {
                    dfData2 = m_adfSampleXValue[iIndex2];
                }
            }

            if (iIndex1 >= 0 && iIndex1 < iLength && iIndex2 >= 0 && iIndex2 < iLength)
            {
                // Equal bracketing X values, such as an exact hit, give weight 0.5 between the
                // same sample, returning its Y.
                double dfFrac = dfData1 == dfData2 ? 0.5 : (dfXValue - dfData1)/(dfData2 - dfData1);

                return Lerp(GetY(iIndex1), GetY(iIndex2), dfFrac);
            }

            // An index outside the data, such as past the last sample, yields NaN rather than
            // extrapolating.
            return Double.NaN;
        }

        private double Lerp(double val1, double val2, double weight)
        {
            // Weight 0 gives val1, 1 gives val2; e.g. 2 and 6 at weight 0.25 give 3.
            return val1 + (val2 - val1)*weight;
        }
    }
};
