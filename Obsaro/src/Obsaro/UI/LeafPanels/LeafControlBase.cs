/*
 * Base for controls nested inside a LeafPanelBase. On load, outside design mode, it finds the
 * nearest LeafPanelBase ancestor and registers with it. The panel then drives the control through
 * public methods that forward to the protected hooks inherited from LeafBase. Model-change
 * notifications also clear the parent's m_bNeedsResync flag.
 */
using System;
using System.Windows.Forms;
using Obsaro.Preferences;

namespace Obsaro.UI.LeafPanels
{
    public class LeafControlBase : LeafBase
    {
        //----------------------------------------------------------------------------------------
        /// <summary>
        /// References the leaf panel that holds this panel. NULL if the leaf panel is
        /// still loading.
        /// </summary>
        protected LeafPanelBase m_oParentLeafPanel;

        //----------------------------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        public LeafControlBase()
        {            
        }

        //----------------------------------------------------------------------------------------
        protected override void NotifyModelChanged(bool bResyncCallingPanel)
        {
            base.NotifyModelChanged(bResyncCallingPanel);

            if (m_oParentLeafPanel != null)
            {
                // The flag is cleared only after the dispatcher has been notified, so it stays
                // false once this control's own change has been reported.
                m_oParentLeafPanel.m_bNeedsResync = false;
            }
        }

        //----------------------------------------------------------------------------------------
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The lookup waits until OnLoad because Parent is only set once the control is placed;
            // in the designer it is skipped, m_oParentLeafPanel stays null and no registration
            // happens.
            if (m_bDesignMode == false)
            {
                m_oParentLeafPanel = FindLeafPanelParent();
            }

            if (m_oParentLeafPanel != null)
            {
                m_oParentLeafPanel.RegisterLeafControl(this);
            }
        }

        //----------------------------------------------------------------------------------------
        public void HandleResyncToModel()
        {
            // Public entry point the parent panel can call to reach the protected ResyncToModel
            // hook.
            ResyncToModel();
        }

        //----------------------------------------------------------------------------------------
        public void ChildHandlePreferencesChanged(PreferencesChangedEventArgs e)
        {
            // Public entry point that passes preference changes on to the protected
            // HandlePreferencesChanged hook.
            HandlePreferencesChanged(e);
        }

        //----------------------------------------------------------------------------------------
        public LeafPanelBase FindLeafPanelParent()
        {
            // Returns the nearest LeafPanelBase ancestor, or null if the chain ends without one.
            for (Control oParent = this.Parent; oParent != null; oParent = oParent.Parent)
            {
                if (oParent is LeafPanelBase)
                {
                    return (LeafPanelBase) oParent;
                }
            }
            return null;
        }
        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LeafControlBase
            // 
            this.Name = "LeafControlBase";
            this.Size = new System.Drawing.Size(674, 293);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
