/*
 * Defines a family of grid cell models that each show a text box with one or two clickable image
 * buttons at its right edge. Every class derives from BitmapCellModelBase. The classes differ only
 * in their type string, their button count and the bitmap resource names they hand to
 * BitmapCellRenderer. The renderer turns each name into a BitmapCellButton, lays the buttons out
 * left to right in 20-pixel squares and cancels any edit, so these cells act as buttons rather
 * than editable text. In every class here, the count given to the deserialization constructor
 * matches the number of names passed to the renderer.
 */
using System;
using System.Runtime.Serialization;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing;

namespace Obsaro.UI.Grid
{
	#region ButtonCellModel

	/// <summary>
	/// The attribute, together with the protected constructor below, lets the cell model be saved
	/// and restored with the grid's model.
	/// </summary>
	[Serializable()]
	public class GridUnminimizeCellModel : BitmapCellModelBase
	{
		/// <summary>
		/// String key naming this cell type; in this file each value equals its class name, with
		/// RemoveMultiCellModel as the one exception.
		/// </summary>
		public static string CELL_TYPE = "GridUnminimizeCellModel";
		/// <summary>
		/// Used on deserialization; the 1 passed to the base sets the button count and so a 20 by
		/// 20 button bar.
		/// </summary>
		protected GridUnminimizeCellModel( SerializationInfo info, StreamingContext context ) : base( info, context, 1 ) {}
		/// <summary>
		/// Constructs the model for a live grid; unlike the deserialization constructor, it passes
		/// no button count to the base.
		/// </summary>
		public GridUnminimizeCellModel( GridModel grid ) : base( grid ) {}

		public override GridCellRendererBase CreateRenderer( GridControlBase control )
		{
			// The grid asks the model for a renderer per control; the bitmap name goes to a
			// BitmapCellButton, which paints that embedded image over a flat, hovered or pushed
			// button.
			return new BitmapCellRenderer( control, this, "GridBtnUnminimize.bmp" );
		}
	}

	[Serializable()]
	public class AddMultiCellModel : BitmapCellModelBase
	{
		public static string CELL_TYPE = "AddMultiCellModel";
		protected AddMultiCellModel( SerializationInfo info, StreamingContext context ) : base( info, context, 1 ) {}
		public AddMultiCellModel( GridModel grid ) : base( grid ) {}

		public override GridCellRendererBase CreateRenderer( GridControlBase control )
		{
			return new BitmapCellRenderer( control, this, "GridBtnAddMulti.bmp" );
		}
	}

	[Serializable()]
	public class AttachCellModel : BitmapCellModelBase
	{
		public static string CELL_TYPE = "AttachCellModel";
		protected AttachCellModel( SerializationInfo info, StreamingContext context ) : base( info, context, 1 ) {}
		public AttachCellModel( GridModel grid ) : base( grid ) {}

		public override GridCellRendererBase CreateRenderer( GridControlBase control )
		{
			return new BitmapCellRenderer( control, this, "GridAttach.bmp" );
		}
	}

	[Serializable()]
	public class ResizeLRCellModel : BitmapCellModelBase
	{
		public static string CELL_TYPE = "ResizeLRCellModel";
		protected ResizeLRCellModel( SerializationInfo info, StreamingContext context ) : base( info, context, 1 ) {}
		public ResizeLRCellModel( GridModel grid ) : base( grid ) {}

		public override GridCellRendererBase CreateRenderer( GridControlBase control )
		{
			return new BitmapCellRenderer( control, this, "GridBtnResizeLR.bmp" );
		}
	}


	[Serializable()]
	public class RemoveMultiCellModel : BitmapCellModelBase
	{
		/// <summary>
		/// The key is DeleteMultiCellModel rather than the class name, and the bitmap below is the
		/// delete-multi image; anything matching on the key must use this string.
		/// </summary>
		public static string CELL_TYPE = "DeleteMultiCellModel";
		protected RemoveMultiCellModel( SerializationInfo info, StreamingContext context ) : base( info, context, 1 ) {}
		public RemoveMultiCellModel( GridModel grid ) : base( grid ) {}

		public override GridCellRendererBase CreateRenderer( GridControlBase control )
		{
			return new BitmapCellRenderer( control, this, "GridBtnDeleteMulti.bmp" );
		}
	}


	[Serializable()]
	public class FindCellModel : BitmapCellModelBase
	{
		public static string CELL_TYPE = "FindCellModel";
		protected FindCellModel( SerializationInfo info, StreamingContext context ) : base( info, context, 1 ) {}
		public FindCellModel( GridModel grid ) : base( grid ) {}

		public override GridCellRendererBase CreateRenderer( GridControlBase control )
		{
			return new BitmapCellRenderer( control, this, "GridBtnFind.bmp" );
		}
	}

	[Serializable()]
	public class HelpCellModel : BitmapCellModelBase
	{
		public static string CELL_TYPE = "HelpCellModel";
		protected HelpCellModel( SerializationInfo info, StreamingContext context ) : base( info, context, 1 ) {}
		public HelpCellModel( GridModel grid ) : base( grid ) {}

		public override GridCellRendererBase CreateRenderer( GridControlBase control )
		{
			return new BitmapCellRenderer( control, this, "GridBtnHelp.bmp" );
		}
	}

	[Serializable()]
	public class DtaProbesCellModel : BitmapCellModelBase
	{
		public static string CELL_TYPE = "DtaProbesCellModel";
		protected DtaProbesCellModel( SerializationInfo info, StreamingContext context ) : base( info, context, 1 ) {}
		public DtaProbesCellModel( GridModel grid ) : base( grid ) {}

		public override GridCellRendererBase CreateRenderer( GridControlBase control )
		{
			return new BitmapCellRenderer( control, this, "GridDtaProbes.bmp" );
		}
	}

	[Serializable()]
	public class FillDownCellModel : BitmapCellModelBase
	{
		public static string CELL_TYPE = "FillDownCellModel";
		protected FillDownCellModel( SerializationInfo info, StreamingContext context ) : base( info, context, 1 ) {}
		public FillDownCellModel( GridModel grid ) : base( grid ) {}

		public override GridCellRendererBase CreateRenderer( GridControlBase control )
		{
			// The fill-down cell draws the extend-down bitmap, so the image name does not follow
			// the class name.
			return new BitmapCellRenderer( control, this, "GridBtnExtendDown.bmp" );
		}
	}

	[Serializable]
	public class DownloadCellModel : BitmapCellModelBase
	{
		public static string CELL_TYPE = "DownloadCellModel";
		protected DownloadCellModel( SerializationInfo info, StreamingContext context ) : base( info, context, 1 ) {}
		public DownloadCellModel( GridModel grid ) : base( grid ) {}

		public override GridCellRendererBase CreateRenderer( GridControlBase control )
		{
			return new BitmapCellRenderer( control, this, "GridBtnDownload.bmp" );
		}
	}

	[Serializable]
	public class RedoCellModel : BitmapCellModelBase
	{
		public static string CELL_TYPE = "RedoCellModel";
		protected RedoCellModel( SerializationInfo info, StreamingContext context ) : base( info, context, 1 ) {}
		public RedoCellModel( GridModel grid ) : base( grid ) {}

		public override GridCellRendererBase CreateRenderer( GridControlBase control )
		{
			return new BitmapCellRenderer( control, this, "GridBtnRedo.bmp" );
		}
	}

	[Serializable]
	public class UndoCellModel : BitmapCellModelBase
	{
		public static string CELL_TYPE = "UndoCellModel";
		protected UndoCellModel( SerializationInfo info, StreamingContext context ) : base( info, context, 1 ) {}
		public UndoCellModel( GridModel grid ) : base( grid ) {}

		public override GridCellRendererBase CreateRenderer( GridControlBase control )
		{
			return new BitmapCellRenderer( control, this, "GridBtnUndo.bmp" );
		}
	}

	[Serializable()]
	public class PlotOverlaysCellModel : BitmapCellModelBase
	{
		public static string CELL_TYPE = "PlotOverlaysCellModel";
		protected PlotOverlaysCellModel( SerializationInfo info, StreamingContext context ) : base( info, context, 1 ) {}
		public PlotOverlaysCellModel( GridModel grid ) : base( grid ) {}

		public override GridCellRendererBase CreateRenderer( GridControlBase control )
		{
			return new BitmapCellRenderer( control, this, "GridBtnOverlay.bmp" );
		}
	}

	[Serializable()]
	public class ExtendItemCellModel : BitmapCellModelBase
	{
		public static string CELL_TYPE = "ExtendItemCellModel";
		protected ExtendItemCellModel( SerializationInfo info, StreamingContext context ) : base( info, context, 1 ) {}
		public ExtendItemCellModel( GridModel grid ) : base( grid ) {}

		public override GridCellRendererBase CreateRenderer( GridControlBase control )
		{
			return new BitmapCellRenderer( control, this, "GridBtnExtend.bmp" );
		}
	}

	[Serializable()]
	public class AddItemCellModel : BitmapCellModelBase
	{
		public static string CELL_TYPE = "AddItemCellModel";
		protected AddItemCellModel( SerializationInfo info, StreamingContext context ) : base( info, context, 1 ) {}
		public AddItemCellModel( GridModel grid ) : base( grid ) {}

		public override GridCellRendererBase CreateRenderer( GridControlBase control )
		{
			return new BitmapCellRenderer( control, this, "GridBtnAdd.bmp" );
		}
	}

	[Serializable()]
	public class AddRemoveItemCellModel : BitmapCellModelBase
	{
		public static string CELL_TYPE = "AddRemoveItemCellModel";
		/// <summary>
		/// The 2 reserves a 40 by 20 button bar, one 20-pixel square for each of the two bitmaps
		/// the renderer adds.
		/// </summary>
		protected AddRemoveItemCellModel( SerializationInfo info, StreamingContext context ) : base( info, context, 2 ) {}
		public AddRemoveItemCellModel( GridModel grid ) : base( grid ) {}

		public override GridCellRendererBase CreateRenderer( GridControlBase control )
		{
			// Order sets position: the renderer lays buttons out left to right by index, so with
			// the cell's inner right edge at R the delete button spans R-40 to R-20 and the add
			// button spans R-20 to R.
			return new BitmapCellRenderer( control, this, "GridBtnDelete.bmp", "GridBtnAdd.bmp" );
		}
	}

	#endregion
}
