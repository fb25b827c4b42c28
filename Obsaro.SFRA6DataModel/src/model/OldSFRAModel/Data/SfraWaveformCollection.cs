using System;
using System.Collections;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.Data
{
	/// <summary>
	/// Typed wrapper over CollectionBase; items are kept in insertion order with no sorting or
	/// duplicate check.
	/// </summary>
	public class SfraWaveformCollection : CollectionBase
	{
		public SfraWaveformCollection()
		{
		}

		/// <summary>
		/// Summary description for this indexer.
		/// </summary>
		public SfraWaveform this[int index]
		{
			get 
			{
				// The cast throws InvalidCastException if a non-SfraWaveform was placed in the
				// list through the untyped IList interface.
				return (SfraWaveform)List[index];
			}
			set 
			{
				List[index] = value; 
			}
		}

		/// <summary>
		/// Summary description for Add.
		/// </summary>
		public int Add(SfraWaveform organization)
		{
			return List.Add(organization); 
		}

		/// <summary>
		/// Summary description for Insert.
		/// </summary>
		public void Insert(int index, SfraWaveform organization)
		{
			List.Insert(index, organization); 
		}

		/// <summary>
		/// Summary description for Remove.
		/// </summary>
		public void Remove(SfraWaveform organization)
		{
			// Removes by Equals, which SfraWaveform does not override here, so only the same
			// instance is found.
			List.Remove(organization); 
		}

		/// <summary>
		/// Summary description for Contains.
		/// </summary>
		public bool Contains(SfraWaveform organization)
		{
			return List.Contains(organization); 
		}

	}
}
