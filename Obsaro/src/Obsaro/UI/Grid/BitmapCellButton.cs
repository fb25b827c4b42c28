using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing;

namespace Obsaro.UI.Grid
{
	public class BitmapCellButton : GridCellButton
	{
		private static GridIconPaint iconPainter;
		static BitmapCellButton()
		{
			iconPainter = new GridIconPaint("CysaRo.Images.", typeof(BitmapCellButton).Assembly);
		}

		private string m_sBitmapResourceName;

		public BitmapCellButton( GridTextBoxCellRenderer control, string sBitmapResourceName ) : base( control )
		{
			m_sBitmapResourceName = sBitmapResourceName;
		}


		public override void Draw( Graphics g, int rowIndex, int colIndex, bool bActive, GridStyleInfo style )
		{
			base.Draw( g, rowIndex, colIndex, bActive, style );

			// Hover and press are tracked for each cell, so only the button under the mouse in
			// that cell changes look.
			bool bIsHovering = IsHovering( rowIndex, colIndex );
			bool bIsMouseDown = IsMouseDown( rowIndex, colIndex );

			// A cell that is not clickable shows a disabled button.
			bool bDisabled = !style.Clickable;

			// Change ButtonState if the mouse is hovering over the button
			// or is mouse down onto the button
			ButtonState state = ButtonState.Normal;
			// Disabled wins over hover and press for the flat or inactive look. A pressed disabled
			// button still gets Pushed and the offset below.
			if(bDisabled) {
				state |= ButtonState.Flat | ButtonState.Inactive;
			} else if (!bIsHovering && !bIsMouseDown) {
				state |= ButtonState.Flat;
			} 

			Point pt = Point.Empty;
			if(bIsMouseDown) {
				// Shifting the icon one pixel right and down makes it look pressed in along with
				// the button face.
				pt = new Point(1,1);
				state |= ButtonState.Pushed;
			}

			// Draw the button.
			DrawButton(g, this.Bounds, state, style);

			((IconPaint)iconPainter).PaintIcon(g, this.Bounds, 
				pt, m_sBitmapResourceName, Color.Blue);
		}
	}
}
