// Stand-in for Syncfusion's GridCellTypeName (Syncfusion.Windows.Forms.Grid), which no registry
// serves: the names of the cell types that GridModel registers, as the project's callers name them.
namespace Syncfusion.Windows.Forms.Grid
{
    public static class GridCellTypeName
    {
        public const string TextBox = "TextBox";
        public const string Static = "Static";
        public const string ComboBox = "ComboBox";
        public const string Control = "Control";
    }
}
