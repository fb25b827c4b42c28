/*
 * Numeric helpers for frequency-indexed traces: tolerance-based lookup of a frequency in a
 * reference grid, linear interpolation between the two grid points that bracket a frequency,
 * least-squares polynomial fitting through MathNet with evaluation of the result, and array
 * slicing, comparison and dumping. The routines share no state apart from the matching tolerance
 * constant. InterpolatePoint relies on FindEnclosingPoints to pick its bracketing pair.
 * FilterAgainst relies on IndexOfFrequencyInReference to map each frequency onto a union set.
 * PolynomialFit hands its coefficients to EvalPolyFunction, which reads them lowest order first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MathNet.Numerics.LinearAlgebra.Double;

namespace Obsaro.SfraCommon.Lib
{
    internal class CommonRoutines
    {
        /// <summary>
        /// Absolute tolerance used when matching frequencies, so 1000.0 and 1000.00000000001 count
        /// as the same point.
        /// </summary>
        private const double m_delta_difference = 0.0000000001;

        /// <summary>
        /// For a given frequency, this function
        /// </summary>
        /// <param name="dfFrequencyToSearch"></param>
        /// <param name="adfReferenceFrequencyArray"></param>
        /// <returns></returns>
        public static ValueTuple<double, double, double, double> FindEnclosingPoints(double dfFrequencyToSearch, double[] adfReferenceArray, double[] adfReferenceFrequencyArray)
        {
            // Scans consecutive pairs in order, with both bounds inclusive, so the first
            // bracketing pair wins. For grid [10, 20, 30] and 20 the result is (10, 20, y0, y1),
            // not (20, 30, ...). If nothing brackets the frequency, or the grid has fewer than two
            // points, every item is Double.MinValue.
            for (int iIndex = 0; iIndex < adfReferenceFrequencyArray.Length - 1; iIndex++)
            {
                if (dfFrequencyToSearch >= adfReferenceFrequencyArray[iIndex]
                    && dfFrequencyToSearch <= adfReferenceFrequencyArray[iIndex + 1])
                {
                    return new ValueTuple<double, double, double, double>(adfReferenceFrequencyArray[iIndex],
                        adfReferenceFrequencyArray[iIndex + 1], adfReferenceArray[iIndex], adfReferenceArray[iIndex + 1]);
                }
            }

            return new ValueTuple<double, double, double, double>(Double.MinValue, Double.MinValue, Double.MinValue, Double.MinValue);
        }

        public static bool FrequencyExistsInReference(double dfFrequencyToSearch, double[] adReferenceFrequencyArray)
        {
            // Returns on the first element within the tolerance. An empty array gives false.
            for (int index = 0; index < adReferenceFrequencyArray.Length; index++)
            {
                if (Math.Abs(dfFrequencyToSearch - adReferenceFrequencyArray[index]) < m_delta_difference)
                {
                    return true;
                }
            }

            return false;
        }

        public static int IndexOfFrequencyInReference(double dfFrequencyToSearch, double[] adReferenceFrequencyArray)
        {
            // Same tolerance match as FrequencyExistsInReference, but yields the first matching
            // index, or -1 when no element matches.
            for (int index = 0; index < adReferenceFrequencyArray.Length; index++)
            {
                if (Math.Abs(dfFrequencyToSearch - adReferenceFrequencyArray[index]) < m_delta_difference)
                {
                    return index;
                }
            }

            return -1;
        }

        public static int GetPolynomialOrder(double dfFrequency, bool bEdge)
        {
            // Non-edge frequencies below 100 get order 1, below 1000 order 2, and below 10000
            // order 3. Edge points and frequencies of 10000 or more fall through to order 2.
            if (!bEdge)
            {
                if (dfFrequency < 100.0)
                    return 1;
                else
                {
                    if (dfFrequency < 1000.0)
                        return 2;

                    if (dfFrequency < 10000.0)
                        return 3;
                }
            }

            return 2;
        }

        public static double[] EvalPolyFunction(double[] adfCoefficents, double[] adfFrequencies, int iDegree)
        {
            double[] adfOutput = new double[adfFrequencies.Length];

            for (int iIndex = 0; iIndex < adfFrequencies.Length; iIndex++)
            {
                // Coefficients are read in ascending power order, with index 0 as the constant
                // term. For example, with coefficients [1, 2, 3], x = 2 and degree 2, the result
                // is 3*4 + 2*2 + 1 = 17. Degrees outside 1..4 yield 0.0 for every point.
                switch (iDegree)
                {
                    case 1:
                        adfOutput[iIndex] = adfCoefficents[1] * adfFrequencies[iIndex] +
                                            adfCoefficents[0];
                        break;
                    case 2:
                        adfOutput[iIndex] = adfCoefficents[2] * Math.Pow(adfFrequencies[iIndex], 2) +
                                            adfCoefficents[1] * adfFrequencies[iIndex] +
                                            adfCoefficents[0];
                        break;
                    case 3:
                        adfOutput[iIndex] = adfCoefficents[3] * Math.Pow(adfFrequencies[iIndex], 3) +
                                            adfCoefficents[2] * Math.Pow(adfFrequencies[iIndex], 2) +
                                            adfCoefficents[1] * adfFrequencies[iIndex] +
                                            adfCoefficents[0];

                        break;
                    case 4:
                        adfOutput[iIndex] = adfCoefficents[4] * Math.Pow(adfFrequencies[iIndex], 4) +
                                            adfCoefficents[3] * Math.Pow(adfFrequencies[iIndex], 3) +
                                            adfCoefficents[2] * Math.Pow(adfFrequencies[iIndex], 2) +
                                            adfCoefficents[1] * adfFrequencies[iIndex] +
                                            adfCoefficents[0];
                        break;
                    default:
                        adfOutput[iIndex] = 0.0;
                        break;
                }
            }

            return adfOutput;
        }

        /// <summary>
        /// With bRawCoeffs false, returns the fitted curve evaluated at each input x, not the
        /// coefficients. MathNet returns coefficients lowest order first, which matches the
        /// indexing in EvalPolyFunction.
        /// </summary>
        public static double[] PolynomialFit(double[] adfX, double[] adfY, int iDegree,
            EPolynomialFitAlgorithm eFitAlgorithm = EPolynomialFitAlgorithm.Svd, bool bRawCoeffs = false)
        {
            var A = new DenseMatrix(adfX.Length, iDegree + 1);

            for (int row = 0; row < A.RowCount; row++)
            {
                for (int col = 0; col <= iDegree; col++)
                {
                    A[row, col] = Math.Pow(adfX[row], col);
                }
            }

            var v = new DenseVector(adfY);
            var matrix = v.ToColumnMatrix();
            var adfCoefficients = new double[]{};

            if (eFitAlgorithm == EPolynomialFitAlgorithm.Svd)
            {
                adfCoefficients = MathNet.Numerics.Fit.Polynomial(adfX, adfY, iDegree, MathNet.Numerics.LinearRegression.DirectRegressionMethod.Svd);
            }
            else if (eFitAlgorithm == EPolynomialFitAlgorithm.QR)
            {
                adfCoefficients = MathNet.Numerics.Fit.Polynomial(adfX, adfY, iDegree, MathNet.Numerics.LinearRegression.DirectRegressionMethod.QR);
            }

            if (!bRawCoeffs)
                return (EvalPolyFunction(adfCoefficients, adfX, iDegree));
            else
                return adfCoefficients;
        }

        public static void MaxMin1D(double[] inputData,
                                out double maximumValue,
                                out int maximumIndex,
                                out double minimumValue,
                                out int minimumIndex)
        {
            // LINQ Max and Min throw InvalidOperationException when the input is empty.
            var myList = inputData.OfType<double>().ToList();

            maximumValue = myList.Max();
            minimumValue = myList.Min();
            bool bFoundMax = false;
            bool bFoundMin = false;
            maximumIndex = 0;
            minimumIndex = 0;

            // The loop stops as soon as both extremes have been seen, so a duplicate extreme can
            // still move its index until then. For [5, 5, 1] the maximum index ends at 1, because
            // the minimum is only reached at index 2. If all values are equal, both indexes are 0.
            for (int idx = 0; idx < inputData.Length; idx++)
            {
                if (inputData[idx] == maximumValue)
                {
                    maximumIndex = idx;
                    bFoundMax = true;
                }

                if (inputData[idx] == minimumValue)
                {
                    minimumIndex = idx;
                    bFoundMin = true;
                }

                if (bFoundMin && bFoundMax)
                    break;
            }
        }

        public static double InterpolatePoint(double dfY1, double dfY2, double dfF1, double dfF2, double dfFrequencyToInterpolate)
        {
            // Straight-line interpolation, y1 + m*(f - f1). For example, with (10, 2) and (20, 4),
            // m = 0.2, so f = 15 gives 2 + 0.2*5 = 3. Equal f1 and f2 divide by zero.
            double dfM = (dfY2 - dfY1) / (dfF2 - dfF1);
            return dfY1 + (dfM * dfFrequencyToInterpolate - dfM * dfF1);
        }

        public static double InterpolatePoint(double dfFrequencyToInterpolate, double[] adfReferenceArray, double[] adfReferenceFrequencyArray)
        {
            // Uses the bracketing pair from FindEnclosingPoints, so the same first-pair rule
            // applies. An exact grid frequency returns the left point's value.
            var enclosures = FindEnclosingPoints(dfFrequencyToInterpolate, adfReferenceArray, adfReferenceFrequencyArray);
            double dfM = (enclosures.Item4 - enclosures.Item3) / (enclosures.Item2 - enclosures.Item1);
            return enclosures.Item3 + (dfM * dfFrequencyToInterpolate - dfM * enclosures.Item1);
        }

        public static double[] ArrayChunk(double[] adTrace, int iStartingSubscript, int iEndingSubscript)
        {
            // The ending subscript is inclusive, so start 2 and end 5 copy four elements. A start
            // equal to or after the end yields an empty array.
            if ((iStartingSubscript > iEndingSubscript) || (iStartingSubscript == iEndingSubscript))
                return new double[0];

            if (iEndingSubscript == 0)
                iEndingSubscript = adTrace.Length - 1;

            double[] adfReturnTrace = new double[iEndingSubscript - iStartingSubscript + 1];
            for (int idx = 0; idx < adfReturnTrace.Length; idx++)
                adfReturnTrace[idx] = adTrace[idx + iStartingSubscript];

            return adfReturnTrace;
        }

        /// <summary>
        /// Must be called by the application before attempting to merge sequences
        /// </summary>
        /// <param name="oFrequencyList"></param>
        /// <returns></returns>
        public static bool CheckForCongruentArraysInList(List<double[]> oFrequencyList)
        {
            // An empty list throws here, because element 0 is read before any count check.
            var iCompareLength = oFrequencyList[0].Length;
            var iSequenceCount = oFrequencyList.Count();
            bool bStatus = true;

            // All arrays must first share the length of the first array. After that, every array
            // is compared element-wise, with exact equality, against every array in the list, and
            // any mismatch makes the result false.
            if (oFrequencyList.Count(s => s.Length == iCompareLength) != iSequenceCount)
            {
                return false;
            }

            oFrequencyList.ForEach(frequencies =>
            {
                for (int iIndex = 0; iIndex < iSequenceCount; iIndex++)
                {
                    for (int jIndex = 0; jIndex < iCompareLength; jIndex++)
                    {
                        if (oFrequencyList[iIndex][jIndex] != frequencies[jIndex])
                        {
                            bStatus = false;
                            return;
                        }
                    }
                }
            });

            return bStatus;
        }

        public static bool AreArraysCongruent(double[] adArray1, double[] adArray2)
        {
            // Exact double comparison, with no tolerance, unlike the frequency lookups above.
            if (adArray1.Length != adArray2.Length)
                return false;

            for (int iIndex = 0; iIndex < adArray1.Length; iIndex++)
            {
                if (adArray1[iIndex] != adArray2[iIndex])
                    return false;
            }

            return true;
        }

        public static double GetScalingFactor(double dfFrequency)
        {
            // Yields the smallest power of ten that is at least the frequency. For example, 250
            // gives 1000, while 100 gives 100 because 100/100 is not above 1. Frequencies of 1 or
            // less give 1.
            double dfScalingFactor = 1.0;
            while ((dfFrequency / dfScalingFactor) > 1.0)
            {
                dfScalingFactor = dfScalingFactor * 10.0;
            }

            return dfScalingFactor;
        }

        public static ValueTuple<double[], double[]> FilterAgainst(double[] adfFrequency, ValueTuple<double[], double[]> tdUnionSet)
        {
            double[] adfOutputMagnitude = new double[adfFrequency.Length];

            // Each frequency must occur, within the tolerance, in Item1 of the union set.
            // Otherwise the -1 index throws IndexOutOfRangeException. The output pairs the input
            // frequencies with the matching Item2 magnitudes.
            for (int iIndex = 0; iIndex < adfFrequency.Length; iIndex++)
            {
                adfOutputMagnitude[iIndex] = tdUnionSet.Item2[IndexOfFrequencyInReference(adfFrequency[iIndex], tdUnionSet.Item1)];
            }

            return new ValueTuple<double[], double[]>(adfFrequency, adfOutputMagnitude);
        }

        public static void printCSVArray(double[] aa, double[] bb)
        {
            for (int k = 0; k < aa.Length; k++)
            {
            }
        }

        public static string ArrayDump(double[] aa, double[] bb)
        {
            string szDumpValue = "";

            // Pairs are appended with no separator between them, so [1, 3] and [2, 4] give
            // "1,23,4". The second array must be at least as long as the first.
            for (int k = 0; k < aa.Length; k++)
            {
                szDumpValue += string.Format("{0},{1}", aa[k], bb[k]);
            }

            return szDumpValue;
        }
    }
}
