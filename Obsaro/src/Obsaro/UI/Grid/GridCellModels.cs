/*
 * Defines six Syncfusion grid cell models that differ only in the bitmap file each one hands to a
 * BitmapCellRenderer when the grid asks for a renderer. Each model has a serialization
 * constructor, a public constructor that takes the owning GridModel, and a static CELL_TYPE string
 * equal to its class name.
 */
using System;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.UI.Grid {
	[Serializable]
	public class GridUnFilterCellModel : BitmapCellModelBase {
		/// <summary>
		/// Used by .NET serialization to rebuild the model from stored info; the extra argument 1
		/// goes unchanged to the base constructor, as in every model here.
		/// </summary>
		protected GridUnFilterCellModel( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
			: base( info, context, 1 ) {}

		//
		// Constructor
		//
		public GridUnFilterCellModel( GridModel grid )
			: base( grid ) {}

		/// <summary>
		/// Called by the grid for a given control; a new renderer is built on each call, from a
		/// one-element array naming the bitmap to draw.
		/// </summary>
		public override GridCellRendererBase CreateRenderer( GridControlBase control ) {
			return new BitmapCellRenderer( control, this, new string [] { "GridUnfilter.bmp" } );
		}

		/// <summary>
		/// Holds the class name as a string, so a caller can refer to this cell type by name.
		/// </summary>
		public static String CELL_TYPE = "GridUnFilterCellModel";
	}

	[Serializable]
	public class GridFilterCellModel : BitmapCellModelBase {
		protected GridFilterCellModel( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
			: base( info, context, 1 ) {}

		//
		// Constructor
		//
		public GridFilterCellModel( GridModel grid )
			: base( grid ) {}

		/// <summary>
		/// Same pattern as the unfilter model, with a different bitmap file.
		/// </summary>
		public override GridCellRendererBase CreateRenderer( GridControlBase control ) {
			return new BitmapCellRenderer( control, this, new string [] { "GridFilter.bmp" } );
		}

		public static String CELL_TYPE = "GridFilterCellModel";
	}

	[Serializable]
	public class GearCellModel : BitmapCellModelBase {
		protected GearCellModel( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
			: base( info, context, 1 ) {}

		//
		// Constructor
		//
		public GearCellModel( GridModel grid )
			: base( grid ) {}

		/// <summary>
		/// Same pattern as the models above; only the bitmap file name differs.
		/// </summary>
		public override GridCellRendererBase CreateRenderer( GridControlBase control ) {
			return new BitmapCellRenderer( control, this, new string [] { "GridBtnGear.bmp" } );
		}

		public static String CELL_TYPE = "GearCellModel";
	}

	[Serializable]
	public class UnFindCellModel : BitmapCellModelBase {
		protected UnFindCellModel( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
			: base( info, context, 1 ) {}

		//
		// Constructor
		//
		public UnFindCellModel( GridModel grid )
			: base( grid ) {}

		/// <summary>
		/// Only the file name passed to the renderer separates this model from the others.
		/// </summary>
		public override GridCellRendererBase CreateRenderer( GridControlBase control ) {
			return new BitmapCellRenderer( control, this, new string [] { "GridBtnUnFind.bmp" } );
		}

		public static String CELL_TYPE = "UnFindCellModel";
	}

	[Serializable]
	public class EditMultiCellModel : BitmapCellModelBase {
		protected EditMultiCellModel( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
			: base( info, context, 1 ) {}

		//
		// Constructor
		//
		public EditMultiCellModel( GridModel grid )
			: base( grid ) {}

		/// <summary>
		/// The bitmap array holds a single entry, as in the other models here.
		/// </summary>
		public override GridCellRendererBase CreateRenderer( GridControlBase control ) {
			return new BitmapCellRenderer( control, this, new string [] { "GridBtnEditMulti.bmp" } );
		}

		public static String CELL_TYPE = "EditMultiCellModel";
	}


	[Serializable]
	public class GridMinimizeCellModel : BitmapCellModelBase {
		protected GridMinimizeCellModel( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
			: base( info, context, 1 ) { }

		//
		// Constructor
		//
		public GridMinimizeCellModel( GridModel grid )
			: base( grid ) { }

		/// <summary>
		/// Same pattern again; this model is laid out with spacing inside its braces but behaves
		/// like the others.
		/// </summary>
		public override GridCellRendererBase CreateRenderer( GridControlBase control ) {
			return new BitmapCellRenderer( control, this, new string[] { "GridBtnMinimize.bmp" } );
		}

		public static String CELL_TYPE = "GridMinimizeCellModel";
	}
}
