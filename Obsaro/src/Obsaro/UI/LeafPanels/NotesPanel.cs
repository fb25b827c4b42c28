using System;
using System.Drawing;
using Syncfusion.Windows.Forms.Tools;
using System.Windows.Forms;
using Obsaro.UI.Shared;



namespace Obsaro.UI.LeafPanels
{
  /// <summary>
  /// A leaf panel for editing the user's notes in RTF format.
  /// </summary>
  public class NotesPanel : LeafPanelBase
  {
    protected bool   m_bNeedsUpdate;
    protected bool   m_bIsDirtyRTF;
    protected string m_sCachedModelRTF;
    protected Obsaro.UI.Shared.RtfEditor rtfEditor1;

    /// <summary>
    /// A leaf panel for displaying the users notes in a Rtf format.
    /// </summary>
    public NotesPanel()
    {
      InitializeComponent();
      Dock = System.Windows.Forms.DockStyle.Fill;

      rtfEditor1.Leave     += new EventHandler(rtfEditor1_Leave);
      rtfEditor1.Validated += new EventHandler(rtfEditor1_Leave);
      rtfEditor1.RtfChanged += new EventHandler(rtfEditor1_RtfChanged);

    }

    protected override void Dispose( bool disposing )
    {
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      rtfEditor1 = new Obsaro.UI.Shared.RtfEditor();
      this.SuspendLayout();
      // 
      // rtfEditor1
      // 
      this.rtfEditor1.BackColor = Color.AliceBlue;
      this.rtfEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rtfEditor1.Location = new System.Drawing.Point(0, 0);
      this.rtfEditor1.Name = "rtfEditor1";
      this.rtfEditor1.Size = new System.Drawing.Size(1100, 717);
      this.rtfEditor1.TabIndex = 0;
      this.Controls.Add(rtfEditor1);
      this.Name = "NotesPanel";
      this.Size = new System.Drawing.Size(1100, 717);
      this.ResumeLayout(false);

    }

    protected override void ResyncToModel()
    {
      // Only marks the editor stale; the model text is pulled later by CheckNeedsUpdate once a
      // handle exists.
      m_bNeedsUpdate = true;
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      CheckNeedsUpdate();
      rtfEditor1.textControl1.Focus();
    }

    /// <summary>
    /// Override of OnActivated to force the editor to CheckNeedsUpdate.
    /// </summary>
    public override void OnActivated()
    {
      base.OnActivated();
      CheckNeedsUpdate();
      // The preference is scaled by 20 and truncated to int for the editor, e.g. 12 gives 240.
      rtfEditor1.textControl1.InputFormat.FontSize = (int)(20 * TabPanelBase.SessionPreferences.DefaultRtfEditorFontSize);
      rtfEditor1.textControl1.Focus();
    }

    /// <summary>
    /// Override in derived class to pull from the information
    /// we are supposed to be displaying in our model.
    /// </summary>
    protected virtual string PullRtfFromModel()
    {
      return string.Empty;
    }

    /// <summary>
    /// Override in derived class to push the data we pulled 
    /// from the RTB back into our model.
    /// </summary>
    protected virtual void PushRtfToModel(string sRtf)
    {
    }

    /// <summary>
    /// Call to synchronously flush our RTB background text to the model.
    /// </summary>
    protected void FlushRtfToModel()
    {
      if (!m_bIsDirtyRTF)
      {
        return;
      }

      m_bIsDirtyRTF = false;
      // The editor text is cached before pushing so CheckNeedsUpdate will not reload identical
      // text into the editor.
      m_sCachedModelRTF = rtfEditor1.RtfText;
      PushRtfToModel(m_sCachedModelRTF);
    }

    /// <summary>
    /// Checks to see if our UI needs to be re-synced to our model.
    /// </summary>
    protected void CheckNeedsUpdate()
    {
      // Before the handle exists the update stays pending; OnLoad runs this check again.
      if (IsHandleCreated && m_bNeedsUpdate)
      {
        m_bNeedsUpdate = false;

        string sRtf = PullRtfFromModel();
        // Skips the reload when the model still matches the last known text, so caret and undo
        // state in the editor are kept.
        if (sRtf != m_sCachedModelRTF)
        {
          // Setting RtfText may raise RtfChanged, which marks the text dirty even though it
          // matches the model.
          rtfEditor1.RtfText = m_sCachedModelRTF = sRtf;
        }
      }
    }

    private void rtfEditor1_Leave(object oSender, EventArgs e)
    {
      if (!m_bIsDirtyRTF)
      {
        return;
      }

      // Cleared before pushing so a reentrant Leave or Validated call does not push the same text
      // twice.
      m_bIsDirtyRTF = false;
      m_sCachedModelRTF = rtfEditor1.RtfText;
      PushRtfToModel(m_sCachedModelRTF);
    }

    private void rtfEditor1_RtfChanged(object oSender, EventArgs e)
    {
      // Any edit, including text loaded from the model, is written back on the next Leave,
      // Validated or FlushRtfToModel call.
      m_bIsDirtyRTF = true;
    }
  }
}
