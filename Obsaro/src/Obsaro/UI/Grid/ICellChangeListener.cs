/*
 * Receives one BoundGrid cell edit with its position, binding, tag, and new and old values.
 */
using Syncfusion.Windows.Forms;

namespace Obsaro.UI.Grid
{
    public interface ICellChangeListener
    {
        void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixColumn, object oDataSource, string sDataMember, object oTag,
                                 object oNewValue,  object oOldValue);
    }
}
