using Syncfusion.Windows.Forms.Tools.XPMenus;
using System;
using System.Drawing;
using System.Windows.Forms;

using CSR = CysaRo.LocalizedStrings.SR;
using DSR = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR;
using Obsaro.UI.Shared;
using Obsaro.UI.OuterTabPanels;
using Obsaro.UI;

namespace Obsaro.ObsaroTestAssistant.UI
{
    [System.ComponentModel.ToolboxItem(false)]
    public class DtaOuterTabPanelBase : OuterTabPanelBase
    {
        /// <summary>
        /// Casts the shared static dispatcher, so this panel only works when that dispatcher is a
        /// DtaDispatcher.
        /// </summary>
        protected DtaDispatcher DtaDispatcher
        {
            get { return (DtaDispatcher)s_oDispatcher; }
        }

        #region Hint Control Handling

        //--------------------------------------------------------------------------
        /// <summary>
        /// Called when one of the Hint buttons is clicked.  This override implements
        /// the functionality to be performed.
        /// </summary>
        /// <param name="oSender"> sender </param>
        /// <param name="e"> Parameter not used.</param>
        //--------------------------------------------------------------------------
        protected void hintButton_Clicked(object oSender, EventArgs e)
        {
            // Opening the dropdown part of a button shows its menu instead of running the button's
            // main action.
            if (((IHintButton)oSender).IsPulldown)
            {
                HandleButtonPulledDown(oSender);
                return;
            }

            // Every hint button has to carry its EButtonHint in Tag, or this cast throws.
            EButtonHint eButton = (EButtonHint)((Control)oSender).Tag;

            switch (eButton)
            {
                case EButtonHint.NewSession:
                    MessageBox.Show("TBD (DtaOuterTabPanelBase)");
                    break;

                case EButtonHint.OpenPlan:
                    MessageBox.Show("TBD (DtaOuterTabPanelBase)");
                    break;

                case EButtonHint.Close:
                    {
                        // Cancel keeps the plan open. Yes saves first and stops if the save fails.
                        // Any other answer closes the plan without saving.
                        DialogResult eResult = DtaDispatcher.CheckSave();
                        if (eResult == DialogResult.Cancel) return;
                        if (eResult == DialogResult.Yes && DtaDispatcher.SaveTestPlan(false) == false) return;

                        // The file browser is only opened after the current plan has been closed.
                        DtaDispatcher.CloseCurrentFile();

                        // Show file browser
                        DtaDispatcher.DtaMainForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Files, EFilePanelTab.Browser, true);
                    }
                    break;

                case EButtonHint.OpenTest:
                    MessageBox.Show("TBD (DtaOuterTabPanelBase)");
                    break;

                case EButtonHint.SavePlan:
                    // Passing false saves without asking for a file name. SaveTestPlan(true) is
                    // save as.
                    DtaDispatcher.SaveTestPlan(false);
                    break;

                case EButtonHint.Run:
                    MessageBox.Show("TBD (DtaOuterTabPanelBase)");
                    break;
            }
        }
        #endregion

        #region SetButtonState()
        //--------------------------------------------------------------------------
        /// <summary>
        /// When you don't want to change the Hint label being displayed but the
        /// 'enabled' state of the corresponding button, use this method.
        /// </summary>
        /// <param name="sButtonLabel"></param>
        /// <param name="bState"></param>
        //--------------------------------------------------------------------------
        public void SetButtonState(string sButtonLabel, bool bState)
        {
            // Every HintPanelButton whose text matches exactly gets the new state, so buttons with
            // the same label change together. An unmatched label changes nothing.
            for (int i = 0; i < HintControls.Length; i++)
            {
                // The exact type check skips controls that derive from HintPanelButton.
                if (HintControls[i].GetType() == typeof(HintPanelButton))
                {
                    if (((HintPanelButton)HintControls[i]).Text.Equals(sButtonLabel))
                    {
                        HintControls[i].Enabled = bState;
                    }
                }
            }
        }
        #endregion

        #region Handling of Pulldown Buttons
        /// <summary>
        /// These values are stored in each menu item's Tag and read back when the item is clicked.
        /// </summary>
        private enum ESave { Save, SaveAs, SaveWeb }
        private void saveSaveAsMenuItem_Clicked(object oSender, EventArgs e)
        {
            switch ((ESave)((BarItem)oSender).Tag)
            {
                case ESave.Save:
                    DtaDispatcher.SaveTestPlan(false);
                    break;
                case ESave.SaveAs:
                    DtaDispatcher.SaveTestPlan(true);
                    break;
                case ESave.SaveWeb:
                    DtaDispatcher.SaveTestPlanToDtaWeb();
                    break;
            }
        }
        //--------------------------------------------------------------------------
        /// <summary>
        /// Takes action based on the hint button which was pulled down.
        /// </summary>
        /// <param name="oSender"></param>
        //--------------------------------------------------------------------------
        private void HandleButtonPulledDown(object oSender)
        {
            PopupMenu oPopupMenu = null;
            // This cast throws when the panel is hosted anywhere other than a DtaMainForm.
            DtaMainForm oMainForm = (DtaMainForm)TopLevelControl;

            EButtonHint eButtonID = (EButtonHint)((Control)oSender).Tag;
            // Only the Save button has a dropdown menu. Any other button falls through to the
            // message below.
            switch (eButtonID)
            {
                case EButtonHint.SavePlan:
                    oPopupMenu = CreatePopupMenu_Save();
                    break;
            }
            if (oPopupMenu != null)
            {
                Control oControl = (Control)oSender;
                // The menu opens just below the button's bottom edge, aligned with its left side.
                oPopupMenu.Show(oControl, new Point(0, oControl.Height));
            }
            else
            {
                MessageBox.Show("pulldown: " + eButtonID.ToString(), "tbd");
            }
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// Creates a popup (Pulldown) menu of File menu items for the Save button.
        /// </summary>
        //--------------------------------------------------------------------------
        private PopupMenu CreatePopupMenu_Save()
        {
            PopupMenu oPopupMenu = new PopupMenu();
            EventHandler evtItemClick = saveSaveAsMenuItem_Clicked;

            // Save as is listed before Save. Upload is only listed when the file browser info
            // allows the upload web service, and this is checked each time the menu is built.
            ParentBarItem oParentBarItem = new ParentBarItem();
            oParentBarItem.Items.Add(CreateBarItem(CSR.SaveAs, evtItemClick, ESave.SaveAs));
            oParentBarItem.Items.Add(CreateBarItem(CSR.Save, evtItemClick, ESave.Save));
            if (DtaDispatcher.FileBrowserInfo.CanUseUploadWebService)
            {
                oParentBarItem.Items.Add(CreateBarItem(CSR.SaveWeb, evtItemClick, ESave.SaveWeb));
            }
            oPopupMenu.ParentBarItem = oParentBarItem;

            return oPopupMenu;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// Creates a BarItem for a pulldown (popup) menu.
        /// </summary>
        /// <param name="sText"> String to be displayed </param>
        /// <param name="evtItemClick"> Event handler to be called when item is clicked.</param>
        /// <param name="oTag"> Object containing info about the menu item. </param>
        /// <returns></returns>
        //--------------------------------------------------------------------------
        private BarItem CreateBarItem(String sText, EventHandler evtItemClick, object oTag)
        {
            // The Tag holds an ESave value, which saveSaveAsMenuItem_Clicked casts back. Any other
            // tag type would throw there.
            return new BarItem(sText, evtItemClick) { Tag = oTag, ShowMnemonicUnderlinesAlways = true };
        }
        #endregion
        #region Hint Control Handling

        //--------------------------------------------------------------------------
        /// <summary>
        /// Sets the hint string shown on the hints panel and refreshes the
        /// hint controls.
        /// </summary>
        /// <param name="sHint"> Hint string </param>
        //--------------------------------------------------------------------------
        public void DisplayHints(String sHint)
        {
            // The hint text is set before the controls are refreshed, so the refresh can use the
            // new text.
            HintText = sHint;
            RefreshHintControls();
        }
        public void DisplayHints()
        {
            // Clears the hint text but still refreshes the hint controls.
            DisplayHints(string.Empty);
        }
        #endregion
    }
}
