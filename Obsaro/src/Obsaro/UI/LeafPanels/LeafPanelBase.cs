using Obsaro.Preferences;
using CysaRo.LocalizedStrings;
using Obsaro.UI.Shared;
using Obsaro.Util;
using Syncfusion.Windows.Forms.Tools;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Obsaro.UI.LeafPanels
{

  /// <summary>
  /// Leaf panels base class.
  /// </summary>
  public class LeafPanelBase : LeafBase, ILeafControlHost
  {
    /// <summary>
    /// Child leaf controls that get resync, preference and showing notifications from this panel;
    /// filled only through RegisterLeafControl/UnRegisterLeafControl.
    /// </summary>
    private  List<LeafControlBase> m_cChildLeafControls = new List<LeafControlBase>();

    /// <summary>
    /// Starts true so the first activation always resyncs the view to the model.
    /// </summary>
    internal bool       m_bNeedsResync = true;

    /// <summary>
    /// Stack of operations for "Undo" implementation.
    /// </summary>
    protected System.Collections.Generic.Stack<UndoRedoAction> m_oUndoStack =
                                              new System.Collections.Generic.Stack<UndoRedoAction>();

    /// <summary>
    /// Stack of operations for "Redo" implementation.
    /// </summary>
    protected System.Collections.Generic.Stack<UndoRedoAction> m_oRedoStack =
                                              new System.Collections.Generic.Stack<UndoRedoAction>();

    private Point m_oPreferredLocation = new System.Drawing.Point(20, 50);
    private bool m_bFloatHorizontal = true;

    private IUndoRedoUI m_oUndoRedoUI;

    /// <summary>
    /// Creates an instance of the class.
    /// </summary>
    public LeafPanelBase()
    {
      BackColor = StylePreferences.DefaultPanelBackColor;

      // The dispatcher may not exist yet, as in the designer; then this panel gets no model or
      // preference events at all.
      if (UI.Shared.TabPanelBase.s_oDispatcher != null)
      {
        UI.Shared.TabPanelBase.s_oDispatcher.UIStarted += new System.EventHandler(dispatcher_UIStarted);
        UI.Shared.TabPanelBase.s_oDispatcher.ModelResync += new ModelChangedEventHandler(this_ModelChanged);
        UI.Shared.TabPanelBase.s_oDispatcher.PreferencesChanged += new PreferencesChangedEventHandler(this_PreferencesChanged);
      }

      BackColor = StylePreferences.DefaultPanelBackColor;
    }

    /// <summary>
    /// Destructor
    /// </summary>
    ~LeafPanelBase()
    {
      // Each new delegate compares equal to the one added in the constructor, so these removals
      // detach the same handlers.
      if (UI.Shared.TabPanelBase.s_oDispatcher != null)
      {
        UI.Shared.TabPanelBase.s_oDispatcher.UIStarted -= new System.EventHandler(dispatcher_UIStarted);
        UI.Shared.TabPanelBase.s_oDispatcher.ModelResync -= new ModelChangedEventHandler(this_ModelChanged);
        UI.Shared.TabPanelBase.s_oDispatcher.PreferencesChanged -= new PreferencesChangedEventHandler(this_PreferencesChanged);
      }
    }

    #region Public Methods/Properties

    /// <summary>
    /// Registers a child leaf control.
    /// </summary>
    /// <param name="oControl">LeafControl to register.</param>
    public virtual void RegisterLeafControl(LeafControlBase oControl)
    {
      // No duplicate check: a control registered twice is notified twice per resync.
      m_cChildLeafControls.Add(oControl);
    }

    /// <summary>
    /// Unregisters a child leaf control.
    /// </summary>
    /// <param name="oControl">LeafControl to unregister.</param>
    public virtual void UnRegisterLeafControl(LeafControlBase oControl)
    {
      m_cChildLeafControls.Remove(oControl);
    }

    /// <summary>
    /// Tells us where we want to be when we launch in a floating window.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public System.Drawing.Point PreferredLocation
    {
      get { return m_oPreferredLocation; }
      set { m_oPreferredLocation = value; }
    }

    /// <summary>
    /// Returns whether this panel prefers to float
    /// as a horizontal style of window or a vertical
    /// style.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool FloatHorizontal
    {
      get { return m_bFloatHorizontal; }
      set { m_bFloatHorizontal = value; }
    }

    /// <summary>
    /// Tells us that we need to re-sync UI to internal model when we open.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool NeedsResync
    {
      get { return m_bNeedsResync; }
      set { m_bNeedsResync = value; }
    }

    /// <summary>
    /// Resyncs to the OTE Model if this dialog is currently showing and 
    /// the model has never been resynced since the last time we showed
    /// (we keep track of this by calling NotifyViewUpToDate).
    /// </summary>
    public void ResyncToModelIfNeeded()
    {
      // Resyncs only while hosted in a form that is not being torn down; otherwise the flag stays
      // set for the next activation.
      if (m_bNeedsResync && ParentForm != null && !ParentForm.Disposing)
      {
        ResyncAll();
        // Cleared only after ResyncAll returns, so a throwing resync leaves the panel marked for
        // another try.
        m_bNeedsResync = false;
      }
    }

    /// <summary>
    /// Determines if the deletion of a device is confirmed by the user and displays messages accordingly.
    /// </summary>
    /// <param name="iUsageCount">The number of times the item is used</param>
    /// <param name="sUsage">The string which describes the usage of the deleted item</param>
    /// <returns>True if the user chooses to delete usages</returns>
    protected bool ConfirmRemove(int iUsageCount, string sUsage)
    {
      bool bResult = true;

      // Zero usages skips the dialog and counts as confirmed; any nonzero count, even negative,
      // asks the user.
      if (iUsageCount != 0)
      {
        ConfirmDeleteUsageDialog dlg = new ConfirmDeleteUsageDialog(sUsage);
        dlg.ShowDialog(Dispatcher.MainForm);

        // Closing the dialog any way other than OK counts as a refusal.
        bResult = (dlg.DialogResult == DialogResult.OK);
      }

      return bResult;
    }

    #endregion

    #region Protected Methods/Properties

    /// <summary>
    /// Determines whether the leaf supports undo/redo functionality.
    /// </summary>
    protected virtual bool SupportsUndoRedo => false;

    /// <summary>
    /// Paint override: paints the watermark string, if one is set,
    /// rotated across the panel.
    /// </summary>
    /// <param name="e">The event args.</param>
    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      // Check to see if we need to paint a watermark
      if (!string.IsNullOrEmpty(m_sWatermark))
      {
        SolidBrush oBrush = new SolidBrush(Color.FromArgb(125, Color.LightBlue));
        StringFormat stringFormat = new StringFormat();
        stringFormat.LineAlignment = StringAlignment.Center;
        stringFormat.Alignment = StringAlignment.Center;
        stringFormat.Trimming = StringTrimming.None;
        stringFormat.FormatFlags = StringFormatFlags.NoWrap;
        Font fSizeFont = new Font("Arial", 100f);
        Font fWatermarkFont = new Font("Arial", 20f, FontStyle.Bold);

        // The rotation stays on this Graphics, so anything drawn on it after this call is also
        // rotated by -25 degrees.
        e.Graphics.RotateTransform(-25);

        // Draws with the 100-point font at a fixed (-25, 250) offset in the rotated space, not
        // centred on the panel size.
        e.Graphics.DrawString(m_sWatermark, fSizeFont, new SolidBrush(Color.FromArgb(100, Color.DarkGray)), -25, 250);
      }
    }

    /// <summary>
    /// Whether the UI has been started.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool IsUIStarted
    {
      get { return m_bIsUIStarted; }
      set { m_bIsUIStarted = value; }
    }

    /// <summary>
    /// Resyncs all of the UI to the model.
    /// </summary>
    protected void ResyncAll()
    {
      // The panel resyncs itself before its children, and ResyncChildControlsCompleted runs only
      // after every child has been handled.
      ResyncToModel();
      foreach (LeafControlBase oControl in m_cChildLeafControls)
      {
        oControl.HandleResyncToModel();
      }

      ResyncChildControlsCompleted();
    }

    /// <summary>
    /// Hides the splitter panel according to the given GUI properties.
    /// </summary>
    /// <param name="oSplitContainer">The splitter container.</param>
    /// <param name="iPanel">The panel number.</param>
    /// <param name="bHide">True to hide the panel.</param>
    protected void HideSplitterPanel(SplitContainerAdv oSplitContainer, int iPanel, bool bHide)
    {
      if (iPanel == 1)
      {
        oSplitContainer.Panel1Collapsed = bHide;
      }
      else
      {
        oSplitContainer.Panel2Collapsed = bHide;
      }
      // A hidden panel gets a 1-pixel splitter that cannot be dragged; showing it restores the
      // preferred width and unlocks it.
      oSplitContainer.SplitterWidth = !bHide ? StylePreferences.DefaultSplitterWidth : 1;
      oSplitContainer.IsSplitterFixed = bHide;
    }

    /// <summary>
    /// Override of NotifyModelChanged, so that we can set
    /// m_bNeedsResync = false, since we know that we are
    /// showing at this point and will request to update
    /// the view synchronously (we shouldn't get another
    /// "OnActivated" so our child leaves will never
    /// call their ResyncToModel). So, we will manually cause
    /// our view updating and set the flag to false ourselves.
    /// </summary>
    /// <param name="bResyncCallingPanel">True to resync the panel 
    /// which generated the modified notification.
    /// </param>
    protected override void NotifyModelChanged(bool bResyncCallingPanel)
    {
      base.NotifyModelChanged(bResyncCallingPanel);

      // Set after the base call, so the flag ends false even if that call sets it again through
      // the ModelResync handler.
      m_bNeedsResync = false;
    }

    /// <summary>
    /// The string to paint on the tab
    /// </summary>
    public string WatermarkString
    {
      get { return m_sWatermark; }
      set { m_sWatermark = value; }
    }

    /// <summary>
    /// The help context (can be overridden by derived tab panels)
    /// </summary>
    public virtual string HelpContext
    {
      get { return null; }
    }

    #endregion

    #region Private Methods

    private bool m_bIsUIStarted;
    private string m_sWatermark;

    private void InitializeComponent()
    {
      this.SuspendLayout();
      //
      // LeafPanelBase
      //
      this.Name = "LeafPanelBase";
      this.Size = new System.Drawing.Size(810, 411);
      this.ResumeLayout(false);
    }

    private void SetShowing(bool bShow)
    {
      m_bIsShowing = bShow;

      foreach (LeafControlBase oControl in m_cChildLeafControls)
      {
        // Showing state is pushed to children so their own resync logic matches the panel's
        // visibility.
        oControl.IsShowing = bShow;
      }
    }

    #endregion
    #region Events

    private void this_ModelChanged(object sender, ModelResyncEventArgs e)
    {
      // Resyncs at once only when visible and the event asks for it; otherwise the work is
      // deferred to the next OnActivated.
      if (IsShowing && e.ResyncIfShowing)
      {
        ResyncAll();
        m_bNeedsResync = false;
      }
      else
      {
        m_bNeedsResync = true;
      }
    }

    private void this_PreferencesChanged(object oSender, PreferencesChangedEventArgs e)
    {
      // The panel handles the change before its children, so children can rely on panel-level
      // settings already being updated.
      HandlePreferencesChanged(e);
      foreach (LeafControlBase oChild in m_cChildLeafControls)
      {
        oChild.ChildHandlePreferencesChanged(e);
      }
    }

    private void dispatcher_UIStarted(object oSender, System.EventArgs e)
    {
      UIStarted();
    }
    #endregion
    #region Public implementation of ILeafControlHost
    public virtual void OnActivated()
    {
      // Marked showing before the resync check, so children see IsShowing true while resyncing.
      SetShowing(true);
      ResyncToModelIfNeeded();
    }

    public virtual void OnDeactivated()
    {
      SetShowing(false);
    }

    public virtual void UIStarted()
    {
      IsUIStarted = true;
    }

    public virtual bool OnActivating()
    {
      bool bCancel = false;
      return bCancel;
    }
    public virtual bool OnDeactivating()
    {
      bool bCancel = false;
      return bCancel;
    }

    #endregion

    #region UndoRedoAction Support

    /// <summary>
    /// Returns whether this panel supports undo/redo, but the UI is stored and its buttons updated
    /// either way.
    /// </summary>
    public bool RegisterUndoRedoUI(IUndoRedoUI oUndoRedoUI)
    {
      m_oUndoRedoUI = oUndoRedoUI;
      AdjustButtons();
      return SupportsUndoRedo;
    }

    /// <summary>
    /// Performs the "undo" operation.
    /// </summary>
    public void UndoAction()
    {
      // Pop throws on an empty stack; callers must only invoke this while the Undo button is
      // enabled.
      UndoRedoAction oAction = m_oUndoStack.Pop();
      oAction.Act(UndoRedoAction.EUndoRedoAction.Undo);
      NotifyOnAction(oAction);
      // The action moves to the redo stack only after Act and notification succeed; a throw drops
      // it from both stacks.
      m_oRedoStack.Push(oAction);
      AdjustButtons();
    }

    /// <summary>
    /// Performs the "redo" operation.
    /// </summary>
    public void RedoAction()
    {
      // Pop throws on an empty stack; callers must only invoke this while the Redo button is
      // enabled.
      UndoRedoAction oAction = m_oRedoStack.Pop();
      oAction.Act(UndoRedoAction.EUndoRedoAction.Redo);
      NotifyOnAction(oAction);
      m_oUndoStack.Push(oAction);
      AdjustButtons();
    }

    /// <summary>
    /// Performs the action for the first time and records it for undo.
    /// </summary>
    /// <param name="oAction">The action to perform.</param>
    public virtual void DoAction(UndoRedoAction oAction)
    {
      // A null action is ignored and leaves both stacks and buttons unchanged.
      if (oAction != null)
      {
        // First perform the action so we record the state
        oAction.Act(UndoRedoAction.EUndoRedoAction.FirstTime);

        // Push this onto the undo stack
        m_oUndoStack.Push(oAction);

        // Clear the redo stack
        m_oRedoStack.Clear();

        // (Re-)Adjust the buttons
        AdjustButtons();
      }
    }

    private void NotifyOnAction(UndoRedoAction oAction)
    {
      if (oAction.SuppressNotify)
      {
        return;
      }

      // ChangesModel takes the changed-model path; RequiresFullResync sets the bool passed on, so
      // the calling panel is resynced too.
      if (oAction.RequiresFullResync && oAction.ChangesModel)
      {
        NotifyModelChanged(true);
      }
      else if (oAction.RequiresFullResync)
      {
        NotifyModelResync(true);
      }
      else if (oAction.ChangesModel)
      {
        NotifyModelChanged(false);
      }
      else
      {
        NotifyModelResync(false);
      }
    }

    /// <summary>
    /// Clears the undo / redo stacks.
    /// </summary>
    public void ClearStacks()
    {
      m_oUndoStack.Clear();
      m_oRedoStack.Clear();
    }

    public void ResetActionStacks()
    {
      // Clears and also refreshes the button captions, unlike ClearStacks on its own.
      ClearStacks();
      AdjustButtons();
    }


    public int GetUndoStackCount()
    {
      return m_oUndoStack.Count;
    }

    private void AdjustButtons()
    {
      if (m_oUndoRedoUI != null)
      {
        // A null caption stands for an empty stack; captions describe the action on top of each
        // stack.
        string sUndo = m_oUndoStack.Count == 0 ?
                        null :
                        string.Format(SR.LeafPanelBase_Undo(m_oUndoStack.Peek().Description));
        string sRedo = m_oRedoStack.Count == 0 ?
                        null :
                        string.Format(SR.LeafPanelBase_Redo(m_oRedoStack.Peek().Description));

        m_oUndoRedoUI.SetUndoRedoButtons(sUndo, sRedo);
      }
    }

    #endregion

  }

}
