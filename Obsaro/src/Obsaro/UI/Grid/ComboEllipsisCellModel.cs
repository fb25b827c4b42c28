using System;
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Tools.XPMenus;

namespace Obsaro.UI.Grid
{
	/// <summary>
	/// This is a combo dropdown with an ellipsis button for opening
	/// the menu on the combo, or opening a popup window dialog.
	/// </summary>
	[Serializable]
	public class ComboEllipsisCellModel : BitmapCellModelBase {
        /// <summary>
        /// The 2 passed to the base matches the two button bitmaps the renderer loads, pulldown
        /// then ellipsis.
        /// </summary>
        protected ComboEllipsisCellModel(SerializationInfo info, StreamingContext context): base(info, context, 2){}
        public ComboEllipsisCellModel(GridModel grid) :	base(grid) {}
		
		#region GridCellModelBase Members

		public override GridCellRendererBase CreateRenderer(GridControlBase control) {
			// Button index 0 is the pulldown and index 1 is the ellipsis, in the order of this
			// array.
			return new BitmapCellRenderer(control, this, new string[] {"GridBtnPulldown.bmp", "GridBtnEllipsis.bmp"});
		}

		public static string CELL_TYPE = "ComboEllipsisCellModel";

		#endregion
	}
}
