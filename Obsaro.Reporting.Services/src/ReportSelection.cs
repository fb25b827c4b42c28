/*
 * A list of SelectedItem entries used to limit a report to chosen tests; its constructors simply
 * mirror those of List.
 */
using System.Collections.Generic;

namespace Obsaro.Reporting.Services
{
	/// <summary>A List, of zero or more het test and equipment guids with which to filter a 
	/// report on the basis of "Selected" assets, that warrant selection(s).</summary>
	public class ReportSelection : List<SelectedItem>
	{
		#region Construction

		public ReportSelection()
		{			
		}

		public ReportSelection(int capacity) : base(capacity)
		{
			
		}

		public ReportSelection(IEnumerable<SelectedItem> collection) : base(collection)
		{
			
		}
		#endregion
	}
}
