/*
 * Fills WinForms list controls and Syncfusion combo boxes with localized enum entries, bound
 * through the Display and Value members of a list from the base localizer. Every overload ends in
 * one of two FillFromEnum methods that build the list, remove the excluded values and then bind
 * it. The FillFromEnumList variants turn a list of values to keep into a list of values to exclude
 * with AsExcludes.
 */
using BelreLio;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace Obsaro.Util
{
	public class ListControlLocalizer : EnumLocalizer
	{
		public ListControlLocalizer(ILocalizedStringProvider oProvider) : base(oProvider)
		{
			m_oProvider = oProvider;
		}

		public void FillFromEnum(ListControl oList, Type oEnum, params object[] aoRemoveValues)
		{
			FillFromEnum(oList, oEnum, string.Empty, aoRemoveValues);
		}

		public void FillFromEnum(ListControl oList, Type oEnum, string sVariant, params object[] aoRemoveValues)
		{
			FillFromEnum(oList, oEnum, sVariant, (IEnumerable)aoRemoveValues);
		}

		public void FillFromEnumList(ListControl oList, Type oEnumType, IEnumerable cUseValues)
		{
			FillFromEnum(oList, oEnumType, string.Empty, (IEnumerable)AsExcludes(oEnumType, cUseValues));
		}

		public void FillFromEnum(ListControl oList, Type oEnum, string sVariant, IEnumerable cRemoveValues)
		{
			ArrayList list = MakeDataSource(oEnum, sVariant, null);
			foreach (object oRemoveValue in cRemoveValues)
			{
				Remove(list, oRemoveValue);
			}
			oList.DisplayMember = "Display";
			oList.ValueMember = "Value";
			oList.DataSource = list;
		}

		public void FillFromEnum(ComboBoxBaseDataBound oCmb, Type oEnum, params object[] aoRemoveValues)
		{
			// Combo box overloads pass a null variant, while the ListControl overloads pass
			// string.Empty.
			FillFromEnum(oCmb, oEnum, (string)null, (IEnumerable)aoRemoveValues);
		}

		public void FillFromEnum(ComboBoxBaseDataBound oCmb, Type oEnum, string sVariant, params object[] aoRemoveValues)
		{
			FillFromEnum(oCmb, oEnum, sVariant, (IEnumerable)aoRemoveValues);
		}

		public void FillFromEnumList(ComboBoxBaseDataBound oCmb, Type oEnumType, params object[] aUseValues)
		{
			FillFromEnum(oCmb, oEnumType, (string)null, (IEnumerable)AsExcludes(oEnumType, aUseValues));
		}

		public void FillFromEnumList(ComboBoxBaseDataBound oCmb, Type oEnumType, IEnumerable cUseValues)
		{
			FillFromEnum(oCmb, oEnumType, (string)null, (IEnumerable)AsExcludes(oEnumType, cUseValues));
		}

		public void FillFromEnum(ComboBoxBaseDataBound oCmb, Type oEnum, string sVariant, IEnumerable cRemoveValues)
		{
			ArrayList list = MakeDataSource(oEnum, sVariant, null);
			// Here a null exclusion list is allowed and simply removes nothing.
			if (cRemoveValues != null)
			{
				foreach (object oRemoveValue in cRemoveValues)
				{
					Remove(list, oRemoveValue);
				}
			}
			oCmb.DisplayMember = "Display";
			oCmb.ValueMember = "Value";
			oCmb.DataSource = list;
		}

		/// <summary>
		/// Clears the binding and also disables the control.
		/// </summary>
		public void Clear(ListControl oList)
		{
			oList.DataSource = null;
			oList.DisplayMember = null;
			oList.ValueMember = null;
			oList.Enabled = false;
		}

		public int Count(ListControl oCtrl)
		{
			return Count(oCtrl.DataSource);
		}

		/// <summary>
		/// Returns every enum value that is not in cUseValues, so enum {A, B, C} with {B} gives {A,
		/// C}. Matching uses boxed equality, so the values must be of the enum type itself, because
		/// a plain int never matches.
		/// </summary>
		private List<object> AsExcludes(Type oEnumType, IEnumerable cUseValues)
		{
			List<object> list = (from object x in oEnumType.GetEnumValues()
				select x).ToList();
			foreach (object oUseValue in cUseValues)
			{
				if (list.Contains(oUseValue))
				{
					list.Remove(oUseValue);
				}
			}
			return list;
		}
	}
}
