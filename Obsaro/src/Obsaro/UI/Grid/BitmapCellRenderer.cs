using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.UI.Grid
{
	public class BitmapCellRenderer : GridTextBoxCellRenderer
	{
		private int m_icButtons;

		/// <summary>
		/// Each name adds one button, in order, and the number of names becomes the button count
		/// used by OnLayout.
		/// </summary>
		public BitmapCellRenderer (GridControlBase grid, GridTextBoxCellModel cellModel, params string[] asBitmapResourceNames) : base (grid, cellModel) 
		{
			m_icButtons = asBitmapResourceNames.Length;

			foreach(string sResourceName in asBitmapResourceNames)
			{
				AddButton(new BitmapCellButton( this, sResourceName ));
			}
		}

		/// <summary>
		/// This OnPrepareViewStyleInfo function is called when the grid requires the style information 
		/// based on the given coordinates. 
		/// Thus, the developer should customize the passed-in GridStyleEventArgs argument 
		/// if needs to change the style for current contents drawing. 
		/// </summary>
		public override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
		{
			// Runs the base first so the forced settings below override whatever it or the cell
			// style set.
			base.OnPrepareViewStyleInfo (e);

			// Ensure that the property is set as we want.
			e.Style.ShowButtons = Syncfusion.Windows.Forms.Grid.GridShowButtons.Show;
			// Set on every paint, so a cell is always clickable here and BitmapCellButton always
			// draws it enabled.
			e.Style.Clickable = true;

			// Adjust the alignment
			e.Style.TextAlign = GridTextAlign.Left;
			e.Style.VerticalAlignment = GridVerticalAlignment.Middle;

			// No wrapping keeps text on one line in the space left of the buttons.
			e.Style.WrapText = false;
		}

		/// <summary>
		/// Places the buttons as 20-pixel squares at the bottom-right of the cell, left to right,
		/// and returns the remaining text area.
		/// </summary>
		protected override Rectangle OnLayout(int rowIndex, int colIndex, GridStyleInfo style, 
			Rectangle innerBounds, Rectangle[] buttonsBounds)
		{
			// This is the leftmost button's square. With two buttons, Right=200 and Bottom=30, it
			// spans 160..180 by 10..30, and the next spans 180..200.
			Rectangle rect = Rectangle.FromLTRB( 
				innerBounds.Right - BitmapCellModelBase.BUTTON_WIDTH * m_icButtons, 
				innerBounds.Bottom - BitmapCellModelBase.BUTTON_WIDTH,
				innerBounds.Right - BitmapCellModelBase.BUTTON_WIDTH * (m_icButtons-1), 
				innerBounds.Bottom );

			// Writes one slot for each name given to the constructor. buttonsBounds must have at
			// least that many entries.
			for(int i = 0; i < m_icButtons; ++i) 
			{
				buttonsBounds[i] = rect;
				rect.Offset( BitmapCellModelBase.BUTTON_WIDTH, 0 );
			}

			// Takes the buttons' width off the text area, so text never runs under them.
			innerBounds.Width -= BitmapCellModelBase.BUTTON_WIDTH * m_icButtons;

			return innerBounds;
		}


		/// <summary>
		/// The cell cannot be edited; editing ends as soon as it begins.
		/// </summary>
		protected override void OnBeginEdit()
		{
			// Refresh anyway.
			base.OnBeginEdit ();

			// This cell is readonly. Cancel edit control.
			base.OnEndEdit();
		}
	}
}
