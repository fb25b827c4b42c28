/*
 * Rounds values to powers of ten through base-10 logarithms. Zero gives Log10 of -Infinity and a
 * result of 0, and a negative input gives NaN.
 */
using System;

namespace Obsaro.Util
{
	public static class MathHelpers
	{
		/// <summary>
		/// takes a number and returns the largest power of ten not above it
		/// example
		/// 3200.9283 becomes 1000
		/// 92 becomes 10
		/// </summary>
		public static double Power10Floor(double d)
		{
			return Math.Pow(10.0, Math.Floor(Math.Log10(d)));
		}

		/// <summary>
		/// takes a number and returns the smallest power of ten not below it
		/// example
		/// 3200.9283 becomes 10000
		/// 92 becomes 100
		/// </summary>
		public static double Power10Ceiling(double d)
		{
			return Math.Pow(10.0, Math.Ceiling(Math.Log10(d)));
		}

		/// <summary>
		/// takes a number and rounds it up to the next power of ten,
		/// or to half of that power when the half is enough
		/// example
		/// 3200.9283 becomes 5000
		/// 92 becomes 100
		/// </summary>
		public static double Power10Ceiling5(double d)
		{
			// For 3200.9283 the floor is 1000, and the ratio 3.2 is at most 5, so the result is
			// 10000 / 2 = 5000. An exact power such as 1000 equals its floor and stays 1000.
			return Power10Ceiling(d) / ((d != Power10Floor(d) && d / Power10Floor(d) <= 5.0) ? 2 : 1);
		}
	}
}
