/*
 * Manages the linear gauge's PointerGaugeLinear objects in an ordered list over the project's
 * CollectionBase. The typed accessors forward to the base's List, and Reset leaves exactly one
 * default pointer. It also finds the largest scale overlap among the visible pointers for a given
 * ScaleDisplay.
 */
using System;
using Solvonex.Interfaces;
using System.Collections;

namespace Solvonex.Classes
{
	public class PointerGaugeLinearCollection : CollectionBase
	{
		///-----------------------------------------------------------------------------
		/// PlugIn methods
		///-----------------------------------------------------------------------------
		protected override string GetPlugInTitle()
		{
			return "Pointer Collection";
		}
		
		protected override string GetPlugInClassName()
		{
			return "Solvonex.Design.PointerGaugeLinearCollectionEditorPlugIn";
		}

		public PointerGaugeLinearCollection()
			: base(null)
		{
		}
		
		public PointerGaugeLinearCollection(IComponentBase componentBase)
			: base(componentBase)
		{
		}

		///-----------------------------------------------------------------------------
		/// Properties
		///-----------------------------------------------------------------------------
		public PointerGaugeLinear this[int index]
		{
			get { return (List[index] as PointerGaugeLinear); }
			set { List[index] = value; }
		}

		///-----------------------------------------------------------------------------
		/// Methods
		///-----------------------------------------------------------------------------
        public void CopyTo(PointerGaugeLinear[] array, int index)
		{
			((ICollection)this).CopyTo(array, index);
		}

        public int Add(PointerGaugeLinear value)
		{
			return (List.Add(value));
		}

        public void Insert(int index, PointerGaugeLinear value)
		{
			List.Insert(index, value);
		}

        public void Remove(PointerGaugeLinear value)
		{
			List.Remove(value);
		}

        public int IndexOf(PointerGaugeLinear value)
		{
			return (List.IndexOf(value));
		}

        public bool Contains(PointerGaugeLinear value)
		{
			return (List.Contains(value));
		}

        public override void Reset()
		{
			// Clear must come before Add, or the new default pointer would be wiped too; Count
			// afterwards is 1.
			Clear();
			// allways have one pointer
			Add(new PointerGaugeLinear());
		}

		/// <summary>
		/// The maximum starts at 0, so an empty collection, hidden-only pointers or only negative
		/// overlaps all give 0. Visible overlaps of 3 and 7 plus a hidden pointer with 10 give 7.
		/// </summary>
		public int GetMaxScaleOverlap(ScaleDisplay display)
		{
			int maxOverlap = 0;
			// foreach casts each element to PointerGaugeLinear, so an entry of any other type
			// throws InvalidCastException.
			foreach (PointerGaugeLinear ptr in this)
			{
				if (ptr.Visible == true)
				{
					// When a pointer beats the current maximum, GetScaleOverlap is called a second
					// time, so it runs twice for each new maximum.
					if (ptr.GetScaleOverlap(display) > maxOverlap)
						maxOverlap = ptr.GetScaleOverlap(display);
				}
			}
			return maxOverlap;
		}

	
	}  //end class
}
