using System;
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.UI.Grid {
	/// <summary>
	/// This is a cell model with an ellipsis button on the left of
	/// it so you can show a picklist of options for editing in more detail
	/// </summary>
	[Serializable]
	public class EllipsisCellModel : BitmapCellModelBase {
        /// <summary>
        /// The 1 passed to the base matches the single ellipsis bitmap the renderer loads.
        /// </summary>
        protected EllipsisCellModel(SerializationInfo info, StreamingContext context) : base(info, context, 1) { }
        public EllipsisCellModel(GridModel grid) : base(grid) {}
		
		#region GridCellModelBase Members

		public override GridCellRendererBase CreateRenderer(GridControlBase control) {
			return new BitmapCellRenderer(control, this, new string[] {"GridBtnEllipsis.bmp"});
		}

		public static string CELL_TYPE = "EllipsisCellModel";

		#endregion
	}
}
