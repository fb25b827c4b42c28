/*
 * Pairs a tool strip item with a flag telling whether a separator should be added along with it.
 */
using System.Windows.Forms;

namespace Obsaro.Plotting.UI
{
    internal class ToolStripItemHolder
    {
        public bool AddSeparator;
        public ToolStripItem ToolStripItem;
        internal ToolStripItemHolder(ToolStripItem oItem, bool bAddSeparator)
        {
            AddSeparator = bAddSeparator;
            ToolStripItem = oItem;
        }
    }
}
