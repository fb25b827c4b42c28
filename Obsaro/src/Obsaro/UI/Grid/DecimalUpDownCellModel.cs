using Syncfusion.Windows.Forms.Grid;
using System.Windows.Forms;

namespace Obsaro.UI.Grid {
	/// <summary>
	/// This is a badly named cell that based on a numeric updown class, but
	/// allows the number of decimal places to be set to an arbituary amount
	/// </summary>
	public class DecimalUpDownCellModel : GridNumericUpDownCellModel {
		#region GridCellModelBase Members

		public DecimalUpDownCellModel(GridModel grid) : base(grid) {
		}
		/// <summary>
		/// The exp argument is ignored; the decimal places come from
		/// DecimalUpDownCellInfo.DecPlaces on the cell style.
		/// </summary>
		public DecimalUpDownCellModel(GridModel grid, int exp) : base(grid) { }
		public override GridCellRendererBase CreateRenderer(GridControlBase control) {
			return new DecimalUpDownCellRenderer(control, this);
		}

		public static string CELL_TYPE = "DecimalUpDown";

		#endregion
	}
}
