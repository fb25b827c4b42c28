using Syncfusion.Windows.Forms.Tools.XPMenus;
using System;

namespace Obsaro.UI.Grid {

	/// <summary>
	/// This class is used when we show a context menu in a grid.  We create the context menu on 
	/// demand which is location dependent.
	/// </summary>
	public class PopupContextMenuCreatedEventArgs : EventArgs {

		/// <summary>
		/// The popup menu that will be shown.
		/// </summary>
		public PopupMenu Menu { get; set; }

		/// <summary>
		/// The grid that is popping up the menu.
		/// </summary>
		public BoundGrid Grid { get; set; }

		/// <summary>
		/// The row position that the user right clicked on.
		/// </summary>
		public int Row { get; set; }

		/// <summary>
		/// The column position that the user right clicked on.
		/// </summary>
		public int Col { get; set; }

		/// <summary>
		/// Tag value that can be filled by the creator of the event.
		/// </summary>
		public object Tag { get; set; }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="oMenu">Menu popup to be displayed next</param>
		/// <param name="oGrid">The grid that is being manipulated</param>
		/// <param name="ixRow">The row that was clicked on</param>
		/// <param name="ixCol">The column that was clicked on</param>
		public PopupContextMenuCreatedEventArgs(PopupMenu oMenu, BoundGrid oGrid, int ixRow, int ixCol) {
			// Tag is not set here, so it stays null until a handler of the event fills it in.
			Menu = oMenu;
			Grid = oGrid;
			Row = ixRow;
			Col = ixCol;
		}
	}
}
