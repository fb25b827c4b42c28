// Stand-in for Syncfusion's GridCellTypeName (Syncfusion.Windows.Forms.Grid), which no registry
// serves: the names of the cell models a style's CellType picks, as GridModel registers them.
// Written from the project's callers.
namespace Syncfusion.Windows.Forms.Grid
{
    public static class GridCellTypeName
    {
        public const string Static = "Static";
        public const string TextBox = "TextBox";
        public const string ComboBox = "ComboBox";
        public const string Control = "Control";
    }
}
