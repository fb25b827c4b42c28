/*
 * Pairs a report source with a test Guid and an optional run index, forming one entry of a
 * ReportSelection.
 */
using System;

namespace Obsaro.Reporting.Services {
	public class SelectedItem {
		#region Construction

		public SelectedItem() {
			
		}

		public SelectedItem(ReportSource source, Guid testId, int? testRunIndex) {
			this.Source = source;
			this.TestId = testId;
			this.TestRunIndex = testRunIndex;
		}
		#endregion

		#region Fields

		public ReportSource Source { get; set; }
		public Guid TestId { get; set; }
		public int? TestRunIndex { get; set; }

		#endregion
	}
}
