/*
 * Collects label and value string pairs for display. AddRow wraps each pair in a new GridRow and
 * appends it, keeping insertion order, and GetRowCount reports how many rows the list holds.
 */
using System.Collections.Generic;

namespace Obsaro.ObsaroTestAssistant.Test {
	// **********************************************************************************************************************************************************
	public class GridRow {
		public string Label { get { return m_sLabel; } set { m_sLabel = value; } }
		public string Value { get { return m_sValue; } set { m_sValue = value; } }
		/// <summary>
		/// Both fields start empty, so an unset property reads as an empty string rather than null.
		/// </summary>
		private string m_sLabel = string.Empty;
		private string m_sValue = string.Empty;

		// **********************************************************************************************************************************************************
		public GridRow() {
		}
	}

	// **********************************************************************************************************************************************************
	public class GridRowList {
		/// <summary>
		/// Returns the live list rather than a copy, so rows a caller adds or removes there also
		/// change GetRowCount.
		/// </summary>
		public List<GridRow> DisplayList { get { return m_cDisplayInfoList; } }
		private List<GridRow> m_cDisplayInfoList = new List<GridRow>();

		public void AddRow( string sLabel, string sValue ) {
			GridRow row = new GridRow();
			row.Label = sLabel;
			row.Value = sValue;
			m_cDisplayInfoList.Add( row );
		}

		public int GetRowCount() {
			return m_cDisplayInfoList.Count;
		}
	}
}
