using System;
using System.Windows.Forms;

using Obsaro.UI.Grid;

namespace Obsaro.UI.Shared
{
    /// <summary>
    /// Base of the dialogs that show the model in bound grids: ResyncToModel refreshes them, one
    /// grid at a time through ResyncGridToModel, with the grid's painting held meanwhile. Given
    /// the dispatcher, a shown dialog resyncs whenever the model changes.
    /// </summary>
    public class ResyncFormBase : Form
    {
        public ResyncFormBase()
        {
        }

        public ResyncFormBase(DispatcherBase oDispatcher)
        {
            oDispatcher.ModelResync += new ModelChangedEventHandler(dispatcher_ModelResync);
        }

        private void dispatcher_ModelResync(object oSender, ModelResyncEventArgs e)
        {
            if (Visible)
                ResyncToModel();
        }

        protected virtual void ResyncToModel()
        {
        }

        protected virtual void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
        }

        protected void ResyncSingleGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            bool bWasInUpdate = oGrid.GridIsInUpdate;
            try
            {
                if (!bWasInUpdate)
                    oGrid.BeginUpdate();
                ResyncGridToModel(oGrid, bPreserveColumnWidths);
            }
            catch (Exception oEx)
            {
                Console.WriteLine(oEx.Message);
            }
            finally
            {
                if (!bWasInUpdate)
                    oGrid.EndUpdate();
            }
        }
    }
}
