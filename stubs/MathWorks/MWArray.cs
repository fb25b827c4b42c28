// Stand-in for the MATLAB Compiler Runtime's .NET arrays (MathWorks.MATLAB.NET.Arrays, MWArray.dll),
// as 011 (MathPackageInterface, DfrAnalysisPanel), 013 DfrTest and 015 ZenveTra use them. The
// arrays hold their data for real: a numeric array is a matrix of doubles, a double[] becoming a
// 1 x n row vector.
using System;

namespace MathWorks.MATLAB.NET.Arrays
{
    public abstract class MWArray
    {
        /// <summary>The array's data as a .NET array.</summary>
        public abstract Array ToArray();
    }

    public class MWNumericArray : MWArray
    {
        private readonly double[,] m_adData;

        /// <summary>An empty (0 x 0) numeric array.</summary>
        public MWNumericArray()
        {
            m_adData = new double[0, 0];
        }

        public MWNumericArray(double[] adRow)
        {
            m_adData = new double[1, adRow.Length];
            for (int i = 0; i < adRow.Length; i++)
            {
                m_adData[0, i] = adRow[i];
            }
        }

        public static implicit operator MWNumericArray(double[] adRow)
        {
            return new MWNumericArray(adRow);
        }

        /// <summary>A copy of the data as double[rows, columns].</summary>
        public override Array ToArray()
        {
            return (double[,])m_adData.Clone();
        }
    }
}
