/*
 * Base for text box cell models that reserve room for a row of square image buttons at the cell's
 * right edge, BUTTON_WIDTH pixels each, and widen their preferred size to fit them.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.UI.Grid
{
	[Serializable()]
	public class BitmapCellModelBase : GridTextBoxCellModel
	{
		public const int BUTTON_WIDTH = 20;

		protected int m_icButtons;

		protected BitmapCellModelBase( SerializationInfo info, StreamingContext context, int icButtons ) : base( info, context )
		{
			m_icButtons = icButtons;
			ButtonBarSize = new Size( BUTTON_WIDTH * m_icButtons, BUTTON_WIDTH );
		}

		public BitmapCellModelBase( GridModel grid ) : base ( grid )
		{
		}


		protected override Size OnQueryPrefferedClientSize( Graphics g,	int rowIndex, int colIndex,	GridStyleInfo style, GridQueryBounds bounds )
		{
            Size size = base.OnQueryPrefferedClientSize(g, rowIndex, colIndex, style, bounds); ;

            // With two buttons and a base width of 50, the preferred width becomes 90.
            return new Size(size.Width + BUTTON_WIDTH * m_icButtons, size.Height);
		}
	}
}
