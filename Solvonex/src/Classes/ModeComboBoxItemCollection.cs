/*
 * Keeps an ordered list of ModeComboBoxItem entries on top of the project's CollectionBase. It
 * offers typed indexing, add, insert, remove and search, and each of these goes through the base's
 * List. It also gives the base a title and an editor type name, and it can find an item by its
 * numeric Value instead of by reference.
 */
using System;
using Solvonex.Interfaces;
using System.Collections;

namespace Solvonex.Classes
{
	public class ModeComboBoxItemCollection : CollectionBase
	{
		///-----------------------------------------------------------------------------
		/// PlugIn methods
		///-----------------------------------------------------------------------------
		protected override string GetPlugInTitle()
		{
			return "Item Collection";
		}

		protected override string GetPlugInClassName()
		{
			return "Solvonex.Design.ModeComboBoxItemCollectionEditorPlugIn";
		}

		public ModeComboBoxItemCollection()
			: base(null)
		{
		}

		public ModeComboBoxItemCollection(IComponentBase componentBase)
			: base(componentBase)
		{
		}

		///-----------------------------------------------------------------------------
		/// Properties
		///-----------------------------------------------------------------------------
		public ModeComboBoxItem this[int index]
		{
			// The as cast gives null instead of throwing when an entry is not a ModeComboBoxItem.
			get { return (List[index] as ModeComboBoxItem); }
			set { List[index] = value; }
		}

		///-----------------------------------------------------------------------------
		/// Methods
		///-----------------------------------------------------------------------------
		public void CopyTo(ModeComboBoxItem[] array, int index)
		{
			((ICollection)this).CopyTo(array, index);
		}

		public int Add(ModeComboBoxItem value)
		{
			return List.Add(value);
		}

		public void Insert(int index, ModeComboBoxItem value)
		{
			List.Insert(index, value);
		}

		public void Remove(ModeComboBoxItem value)
		{
			List.Remove(value);
		}

		public int IndexOf(ModeComboBoxItem value)
		{
			return (List.IndexOf(value));
		}

		public bool Contains(ModeComboBoxItem value)
		{
			return (List.Contains(value));
		}

		/// <summary>
		/// This is a linear scan that uses exact double equality and returns the first match. For
		/// Values 2, 5, 5, IndexOf(5.0) returns 1, and a value that is not present returns -1.
		/// </summary>
		public int IndexOf(double value)
		{
			for (int i = 0; i < Count; i++)
			{
				if (this[i].Value == value)
					return i;
			}
			return -1;
		}

	}  //end class
}
