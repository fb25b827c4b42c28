/*
 * Keeps an ordered list of up to 1250 double samples. Add appends until the limit and then throws
 * IndexOutOfRangeException. The indexer only reads or replaces samples already added and never
 * grows the list. ToArray copies the samples out in insertion order.
 */
using System;
using System.Collections;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.Data
{
	/// <summary>
	/// Summary description for Waveform.
	/// </summary>
	public class Waveform
	{
		ArrayList _data;
		public Waveform()
		{
			// Capacity is reserved up front, so filling to the limit needs no regrowth.
			_data = new ArrayList(DataMaxLength);
		}

		public void Add(double sample)
		{
			if (Count >= DataMaxLength)
				throw new IndexOutOfRangeException();
			
			_data.Add(sample);
		}
	
		public void Clear()
		{
			_data.Clear();
		}
	
		public double this[int index]
		{
			get
			{
				// An empty list rejects every index, including 0.
				if (index<0)
                    throw new IndexOutOfRangeException();
                if (_data.Count==0)
                    throw new IndexOutOfRangeException();
				if (index>this._data.Count)
                    throw new IndexOutOfRangeException();
				if (index>DataMaxLength)
					throw new IndexOutOfRangeException();
                return (double)_data[index];
			}
			set
			{
                if (index<0)
                    throw new IndexOutOfRangeException();
                if (_data.Count==0)
                    throw new IndexOutOfRangeException();
                if (index>this._data.Count)
                    throw new IndexOutOfRangeException();
                if (index>DataMaxLength)
                    throw new IndexOutOfRangeException();
					
                _data[index] = value;
			}
		}

		public int DataMaxLength
		{
			get { return 1250; }
		}

		public double[] ToArray()
		{
			// Samples are stored boxed, and each one is converted back to double; an empty
			// waveform gives an empty array.
			return (double[])_data.ToArray(typeof(double));
		}

		public int Count
		{
			get { return _data.Count; }
		}
	}
}
