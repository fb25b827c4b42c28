/*
 * Stores the angular gauge's PointerGaugeAngular objects in an ordered list over the project's
 * CollectionBase. Its typed wrappers all delegate to the base's List. Both constructors pass an
 * optional IComponentBase to the base, and Reset replaces the contents with one new default
 * pointer.
 */
using System;
using Solvonex.Interfaces;
using System.Collections;

namespace Solvonex.Classes
{
	public class PointerGaugeAngularCollection : CollectionBase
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
			return "Solvonex.Design.PointerGaugeAngularCollectionEditorPlugIn";
		}

		/// <summary>
		/// No owning component is given here, so the base receives null.
		/// </summary>
		public PointerGaugeAngularCollection()
			: base(null)
		{
		}
		
		public PointerGaugeAngularCollection(IComponentBase componentBase)
			: base(componentBase)
		{
		}

		///-----------------------------------------------------------------------------
		/// Properties
		///-----------------------------------------------------------------------------
		public PointerGaugeAngular this[int index]
		{
			get { return (List[index] as PointerGaugeAngular); }
			set { List[index] = value; }
		}

		///-----------------------------------------------------------------------------
		/// Methods
		///-----------------------------------------------------------------------------
        public void CopyTo(PointerGaugeAngular[] array, int index)
		{
			((ICollection)this).CopyTo(array, index);
		}

        /// <summary>
        /// Returns the index where the pointer was placed; for an append that is the old Count.
        /// </summary>
        public int Add(PointerGaugeAngular value)
		{
			return (List.Add(value));
		}

        public void Insert(int index, PointerGaugeAngular value)
		{
			List.Insert(index, value);
		}

        public void Remove(PointerGaugeAngular value)
		{
			List.Remove(value);
		}

        public int IndexOf(PointerGaugeAngular value)
		{
			return (List.IndexOf(value));
		}

        public bool Contains(PointerGaugeAngular value)
		{
			return (List.Contains(value));
		}

        public override void Reset()
		{
			// Clear has to run first so that the pointer added next is not removed along with the
			// rest; after Reset, Count is 1.
			Clear();
			// allways have one pointer
			Add(new PointerGaugeAngular());
		}

		
	}  //end class
}
