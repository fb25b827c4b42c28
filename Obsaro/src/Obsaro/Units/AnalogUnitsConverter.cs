using Obsaro.Infrastructure;
using Obsaro.Util;
using CysaRo;

namespace Obsaro.Units
{
	/// <summary>
	/// Every analog unit shows 3 decimals with the last one optional, so the format is "0.00#".
	/// UnitsFactor stays 1 unless it is overridden.
	/// </summary>
	public class AnalogUnitsConverter<T> : UnitsConverter<T>
	{
		/// <summary>
		/// Implementration of UnitsConverter.Precision(T)
		/// </summary>
		/// <param name="eScale"></param>
		/// <returns></returns>
		public override int Precision(T eScale)
		{
			return 3;
		}

		/// <summary>
		/// Implementation of UnitsConverter.Truncate(T)
		/// </summary>
		/// <param name="eScale"></param>
		/// <returns></returns>
		public override int Truncate(T eScale)
		{
			return 1;
		}
	}//EndClass AnalogUnitsConverter
}
