/*
 * Base panel for leaf views that sit under a dispatcher. It supplies empty virtual hooks for model
 * resync, preference changes and test progress, which subclasses override, and helpers that
 * forward preference and model notifications to the Dispatcher. The grid helpers wrap a subclass's
 * ResyncGridToModel in a BeginUpdate/EndUpdate pair. They also show a popup color selector beside
 * a cell and apply the chosen color, then report the model change. Row-delete confirmation depends
 * on a session preference and a message box owned by the dispatcher's main form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Media;
using System.ComponentModel;

using Obsaro.UI.Shared;
using Obsaro.Preferences;
using Obsaro.UI.Grid;
using CysaRo.LocalizedStrings;
using win = Syncfusion.Windows.Forms;
using grid = Syncfusion.Windows.Forms.Grid;
using Obsaro.Interfaces;

namespace Obsaro.UI.LeafPanels
{
    public class LeafBase : TabPanelBase
    {

        protected bool m_bIsShowing;
        /// <summary>
        /// Set once in the constructor and true only when a forms designer creates the control;
        /// derived classes read it to skip runtime-only work.
        /// </summary>
        protected bool m_bDesignMode;

        /// <summary>
        /// Constructor
        /// </summary>
        public LeafBase()
        {           
            // LicenseManager.UsageMode is read here because the check is made during construction,
            // before the control has a parent or site.
            m_bDesignMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsShowing
        {
            get { return m_bIsShowing; }
            set { m_bIsShowing = value; }
        }

        protected virtual void ResyncToModel()
        {
        }

        protected virtual void ResyncChildControlsCompleted()
        {

        }

        public virtual void HandleTestProgressChanged(object oStatus)
        {
        }

        protected virtual void HandlePreferencesChanged(PreferencesChangedEventArgs e)
        {
        }

        /// <summary>
        /// Does nothing by default; ResyncSingleGridToModel calls it inside the grid's update
        /// block, so an override should only rebuild the grid's contents.
        /// </summary>
        protected virtual void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        { }

        #region Protected Helper Methods

        protected virtual void NotifyPreferencesChanged(EPreferenceHint eHint, 
            object oItem, object oValue)
        {
            // Wraps the hint, item and value in a PreferencesChangedEventArgs and hands it to the
            // dispatcher.
            this.Dispatcher.OnPreferencesChanged(
                        new PreferencesChangedEventArgs(eHint, oItem, oValue));
        }

        protected virtual void NotifyModelResync(bool bResyncCallingPanel)
        {
            this.Dispatcher.NotifyModelResync(bResyncCallingPanel);

        }

        protected virtual void NotifyModelChanged(bool bResyncCallingPanel)
        {
            this.Dispatcher.NotifyModelChanged(bResyncCallingPanel);
        }

        protected void ExpandTableBanners(params StyledGrid[] aoGrid)
        {
            foreach(StyledGrid oGrid in aoGrid)
            {
                oGrid.ExpandTableBanners();
            }
        }

        protected void ApplyBackcolorToGrid(params StyledGrid[] aoGrid)
        {
            foreach(StyledGrid oGrid in aoGrid)
            {
                oGrid.Properties.BackgroundColor = this.BackColor;
            }
        }

        protected void ResyncSingleGridToModel(BoundGrid oGrid, bool bResize)
        {
            ResyncSingleGridToModel(oGrid, bResize, false);
        }
        protected void ResyncSingleGridToModel(BoundGrid oGrid, bool bResize, bool bPreserveColumnWidths)
        {
            
            // If a caller already has the grid in an update batch, this call neither begins nor
            // ends one, so a nested resync does not end the caller's batch early.
            bool wasInUpdate = oGrid.GridIsInUpdate;

            try
            {
                if (!wasInUpdate)
                {
                    oGrid.BeginUpdate();
                }

                ResyncGridToModel(oGrid, bPreserveColumnWidths);
            }
            catch (Exception oEx)
            {
                // Any exception from the resync is written to the console and not rethrown, so the
                // caller gets no sign that the grid was left partly rebuilt; the finally block
                // still ends the update.
                System.Console.WriteLine(oEx.Message);
            }
            finally
            {
                if (!wasInUpdate)
                {
                    oGrid.EndUpdate();
                }
            }
        }
        /// <summary>
        /// Returns true when the user cancels the delete. While the dialog is up, selection is
        /// forced to Single and the current row is selected again so only that row shows selected;
        /// the prior mode is restored afterwards. With a null grid only the confirmation runs.
        /// </summary>
        protected bool VerifyGridRowDelete(StyledGrid oGrid)
        {
            EGridRowSelectionMode eSelectionMode = EGridRowSelectionMode.Disabled;

            if (oGrid != null)
            {
                eSelectionMode = oGrid.RowSelectionMode; // cache
                oGrid.RowSelectionMode = EGridRowSelectionMode.Single;
                oGrid.SelectRow(oGrid.SelectedRow);//Select Row again so that we would get the correct row selection
            }
            bool bRet = this.CancelXBoxDelete;

            if (oGrid != null)
            {
                oGrid.RowSelectionMode = eSelectionMode; // restore
            }
            return bRet;
        }

        /// <summary>
        /// True only when the ConfirmRowDelete preference is on and the user picks Cancel; with the
        /// preference off no box appears and the result is false, so the delete goes ahead.
        /// </summary>
        protected bool CancelXBoxDelete
        {
            get
            {
                // pop message box based on session preference
                if ( SessionPreferences.ConfirmRowDelete &&
                    DialogResult.Cancel == MessageBox.Show(Dispatcher.MainForm, SR.ConfirmXBoxDelete,
                        SR.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Hand))
                {
                    return true;
                }
                return false;
            }
        }

        protected Form InnerForm
        {
            get 
            {
                return FindInnerForm(this);
            }
        }

        /// <summary>
        /// Walks up the Parent chain recursively and returns the first ImmovableForm found, which
        /// may be the control itself, or null at the top of the chain.
        /// </summary>
        protected Form FindInnerForm(Control oControl)
        {
            if (oControl == null)
            {
                return null;
            }

            if (oControl is ImmovableForm)
            {
                return (Form)oControl;
            }
            return FindInnerForm(oControl.Parent);
        }
        protected void ShowColorSelector(BoundGrid oGrid, win.ColorUIControl oSelector,
            win.PopupControlContainer oPopup, int ixRow, int ixColumn)
        {
            // The popup is anchored to the cell left of ixColumn, so for ixColumn 3 it opens at
            // column 2, and that cell's text color seeds the selector.
            Rectangle r = oGrid.RangeInfoToRectangle(grid.GridRangeInfo.Cell(ixRow, ixColumn - 1));
            // Moving the rectangle down by one default row height makes the popup open below the
            // anchor cell instead of over it.
            r.Y += oGrid.DefaultRowHeight;
            oSelector.SelectedColor = oGrid[ixRow, ixColumn - 1].TextColor; 
            oPopup.ShowPopup(oGrid.PointToScreen(r.Location)); 
        }

        /// <summary>
        /// Stores the selected color on the model object, paints the swatch and closes the popup.
        /// It then optionally resyncs the grid and finally reports a model change without resyncing
        /// this panel.
        /// </summary>
        protected void ProcessColorSelection(IColorizable oColorSource, BoundGrid oGrid, 
            win.ColorUIControl oSelector, win.PopupControlContainer oPopup, 
            int ixRow, int ixColumn, bool bResyncGrid)
        {
            Color color = oSelector.SelectedColor;
            oColorSource.CustomColor = color;
            oGrid.DrawColorSwatchCell(ixRow, ixColumn, color);
            oGrid.Invalidate();
            oPopup.HidePopup(win.PopupCloseType.Done);
            if (bResyncGrid)
            {
                ResyncSingleGridToModel(oGrid, false);
            }
            NotifyModelChanged(false);
        }

        protected void Ping()
        {
            SystemSounds.Beep.Play();
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LeafBase
            // 
            this.Name = "LeafBase";
            this.Size = new System.Drawing.Size(500, 500);
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code
	}
}
