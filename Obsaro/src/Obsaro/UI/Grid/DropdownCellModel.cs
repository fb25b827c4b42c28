using System;
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.UI.Grid
{
	/// <summary>
	/// This is just a standard combo with the drop down symbol.  It does not
	/// have an edit portion.
	/// </summary>
	[Serializable]
	public class DropdownCellModel : BitmapCellModelBase {
        /// <summary>
        /// The 1 passed to the base matches the single pulldown bitmap the renderer loads.
        /// </summary>
        protected DropdownCellModel(SerializationInfo info, StreamingContext context) : base(info, context, 1) { }
        public DropdownCellModel(GridModel grid) : base(grid) {}
		
		#region GridCellModelBase Members

		public override GridCellRendererBase CreateRenderer(GridControlBase control) {
			return new BitmapCellRenderer(control, this, new string[] {"GridBtnPulldown.bmp"});
		}

		public static string CELL_TYPE = "DropdownCellModel";

		#endregion
	}
}
