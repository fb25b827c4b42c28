/*
 * A WinForms user control that lets the user step through a data model's sessions, listed in a
 * drop-down as creation times converted to local time. Update stores the dispatcher and model,
 * refills the list and selects the model's current session while a flag keeps that load from being
 * handled as a user choice. After loading, index changes from the list or from the previous/next
 * buttons go through the change handlers to the dispatcher's SelectSession. Button states and the
 * position label are recomputed after each load and selection change.
 */
namespace Obsaro.ObsaroTestAssistant.UI
{
  using System;
  using System.Windows.Forms;

  using Obsaro.SFRA6DataModel;
  using CysaRo;

  using LocalizedStrings    = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR;
  using SimpLocalizedStrings = CysaRo.LocalizedStrings.SR;

  using EnumLocalizer       = BelreLio.EnumLocalizer;

  public class SessionNavigator : UserControl
  {
    private System.ComponentModel.IContainer  components         = null;

    private Button            btnNext;
    private Button            btnPrev;
    protected ComboBox        cmbNavigator;
    protected Label           lblNavigator;
    protected Label           lblNofM;

    /// <summary>
    /// Set only by Update; the model may be null, which leaves the list empty.
    /// </summary>
    private DataModel         m_oModel       = null;
    private DtaDispatcher     m_oDispatcher  = null;

    /// <summary>
    /// Makes sure we do not process re-entrant events.
    /// </summary>
    private bool              m_bIgnoreEvent = false;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify the contents of this method with the code editor.
    /// </summary>
    void InitializeComponent()
    {
      this.btnNext = new System.Windows.Forms.Button();
      this.btnPrev = new System.Windows.Forms.Button();
      this.cmbNavigator = new System.Windows.Forms.ComboBox();
      this.lblNavigator = new System.Windows.Forms.Label();
      this.lblNofM = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // btnNext
      // 
      this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnNext.Image = global::Obsaro.ObsaroTestAssistant.Properties.Resources.btnNextImg;
      this.btnNext.Location = new System.Drawing.Point(494, 5);
      this.btnNext.Margin = new System.Windows.Forms.Padding(0, 4, 4, 0);
      this.btnNext.Name = "btnNext";
      this.btnNext.Size = new System.Drawing.Size(60, 50);
      this.btnNext.TabIndex = 7;
      this.btnNext.UseVisualStyleBackColor = true;
      // 
      // btnPrev
      // 
      this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnPrev.Image = global::Obsaro.ObsaroTestAssistant.Properties.Resources.btnPrevImg;
      this.btnPrev.Location = new System.Drawing.Point(419, 5);
      this.btnPrev.Margin = new System.Windows.Forms.Padding(4, 4, 0, 0);
      this.btnPrev.Name = "btnPrev";
      this.btnPrev.Size = new System.Drawing.Size(60, 50);
      this.btnPrev.TabIndex = 6;
      this.btnPrev.UseVisualStyleBackColor = true;
      // 
      // cmbNavigator
      // 
      this.cmbNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbNavigator.DropDownHeight = 450;
      this.cmbNavigator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbNavigator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.267326F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cmbNavigator.FormattingEnabled = true;
      this.cmbNavigator.IntegralHeight = false;
      this.cmbNavigator.Location = new System.Drawing.Point(89, 18);
      this.cmbNavigator.Margin = new System.Windows.Forms.Padding(4);
      this.cmbNavigator.Name = "cmbNavigator";
      this.cmbNavigator.Size = new System.Drawing.Size(319, 23);
      this.cmbNavigator.TabIndex = 5;
      this.cmbNavigator.SelectedIndexChanged += new System.EventHandler(this.cmbNavigator_SelectedIndexChanged);
      this.cmbNavigator.SelectedValueChanged += new System.EventHandler(this.cmbNavigator_SelectedValueChanged);
      // 
      // lblNavigator
      // 
      this.lblNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None)));
      this.lblNavigator.Location = new System.Drawing.Point(6, 4);
      this.lblNavigator.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblNavigator.Name = "lblNavigator";
      this.lblNavigator.Size = new System.Drawing.Size(75, 17);
      this.lblNavigator.TabIndex = 4;
      this.lblNavigator.Text = "$Item:";
      this.lblNavigator.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblNavigator.Click += new System.EventHandler(this.lblNavigator_Click);
      // 
      // lblNofM
      // 
      this.lblNofM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None)));
      this.lblNofM.Location = new System.Drawing.Point(6, 33);
      this.lblNofM.Name = "lblNofM";
      this.lblNofM.Size = new System.Drawing.Size(75, 17);
      this.lblNofM.TabIndex = 8;
      this.lblNofM.Text = "$nn of MM";
      this.lblNofM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblNofM.Click += new System.EventHandler(this.lblNofM_Click);
      // 
      // SessionNavigator
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.lblNofM);
      this.Controls.Add(this.btnNext);
      this.Controls.Add(this.btnPrev);
      this.Controls.Add(this.cmbNavigator);
      this.Controls.Add(this.lblNavigator);
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "SessionNavigator";
      this.Size = new System.Drawing.Size(570, 60);
      this.ResumeLayout(false);

    }

    #endregion


    public ComboBox ComboBox
    {
      get
      {
        return cmbNavigator;
      }
    }

    public Label Label
    {
      get
      {
        return lblNavigator;
      }
    }
    
    /// <summary>
    /// Reads and writes the label's caption, not the control's own text.
    /// </summary>
    public string Text
    {
      get
      {
        return lblNavigator.Text;
      }
      set
      {
        lblNavigator.Text = value;
      }
    }

    public bool NextEnabled
    {
      get
      {
        return btnNext.Enabled;
      }
      set
      {
        btnNext.Enabled = value;
      }
    }

    public bool PrevEnabled
    {
      get
      {
        return btnPrev.Enabled;
      }
      set
      {
        btnPrev.Enabled = value;
      }
    }

    public SessionNavigator()
    {
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // 
      // Localize literals
      //
      lblNavigator.Text   = LocalizedStrings.SessionNavigator_Text;

      // Wheel scrolling is swallowed so it cannot switch sessions by accident.
      cmbNavigator.MouseWheel += new MouseEventHandler( cmbNavigator_MouseWheel );
      btnNext.Click       += new EventHandler( btnNext_Click );
      btnPrev.Click       += new EventHandler( btnPrev_Click );

      // The list is still empty here, so the combo and both buttons start disabled and the
      // position label is blank.
      SetSessionNavigatorControlsEnabled();
    }

    protected override void OnLoad( EventArgs e )
    {
      base.OnLoad( e );

      // Both labels sit 5 pixels left of the combo and are stacked as a pair centred vertically;
      // with Height 60 and two 17-pixel labels, the first gets Top 13 and the second Top 30.
      lblNavigator.Left  = cmbNavigator.Left - lblNavigator.Width - 5;
      lblNofM.Left       = cmbNavigator.Left - lblNofM.Width - 5;

      lblNavigator.Top   = (Height - (lblNavigator.Height + lblNofM.Height))/2;
      lblNofM.Top        = lblNavigator.Bottom;
    }

    private void btnPrev_Click( object sender, EventArgs e )
    {
      //Since the combo-box is in descending order the previous (as in the previous item)
      //is really the next (as in the next item in the list which is really the previous item).
      if ( cmbNavigator.SelectedIndex < cmbNavigator.Items.Count -1 )
      {
        // Moving to a higher index raises the combo's change events before the instrument is
        // refreshed for the model.
        cmbNavigator.SelectedIndex++;
        Obsaro.ObsaroTestAssistant.Test.DTAInstrument.SetSessionInstrument( m_oModel );
      }
    }

    private void btnNext_Click( object sender, EventArgs e)
    {
      //Since the combo-box is in descending order the next (as in the next item)
      //is really the previous (as in the previous item in the list which is really the next item).
      if ( cmbNavigator.SelectedIndex > 0 )
      {
        // Index 0 is the newest end of the list, so Next stops there.
        cmbNavigator.SelectedIndex--;
        Obsaro.ObsaroTestAssistant.Test.DTAInstrument.SetSessionInstrument( m_oModel ) ;
      }
    }

    public void Update( DtaDispatcher oDispatcher, DataModel oModel )
    {
      m_oDispatcher            =  oDispatcher;
      m_oModel                 =  oModel;                       // Can be null

      // Clearing the items and setting SelectedIndex both raise change events; without the flag
      // those programmatic changes would be passed to SelectSession as if the user chose them.
      m_bIgnoreEvent           =  true;                         // Prevent Reentrancy
      
      cmbNavigator.Items.Clear();                               // Start with an empty list

      if ( m_oModel != null )
      {                                                         // Add one line for each session
        foreach ( DtaSession oSession in m_oModel.DtaSession )
        {
          // Entries are added in the model's session order, so a list index is the same number as
          // the session index handed to the dispatcher.
          cmbNavigator.Items.Add( oSession.SessionCreatedDate_UTC.ToLocalTime().ToString() );
        }
                                                                // Will raise an event
        cmbNavigator.SelectedIndex = m_oModel.CurrentDtaSessionIndex;
      }

      // Called even when the model is null, after the selection has been restored.
      Obsaro.ObsaroTestAssistant.Test.DTAInstrument.SetSessionInstrument( m_oModel );
      SetSessionNavigatorControlsEnabled();

      m_bIgnoreEvent = false;
    }

    protected void cmbNavigator_SelectedIndexChanged( object sender, System.EventArgs e )
    {
      SetSessionNavigatorControlsEnabled();
    }

    protected void cmbNavigator_SelectedValueChanged( object oSender, System.EventArgs e )
    {
      // Abort if some other code may be addind new items to the list
      if ( m_bIgnoreEvent == false )
      {
        // Need to hide Keyboard readouts if open
        if ( ( m_oDispatcher != null ) && ( m_oDispatcher.KbReadoutsForm != null ) && (m_oDispatcher.KbReadoutsForm.Visible == true ) )
        {
          m_oDispatcher.KbReadoutsForm.Hide();
        }
        // The list index is passed unchanged as the session index.
        m_oDispatcher.SelectSession( cmbNavigator.SelectedIndex, true );
      }

      SetSessionNavigatorControlsEnabled();
    }

    protected void SetSessionNavigatorControlsEnabled()
    {
      // The combo is usable only when it has items and one of them is selected.
      cmbNavigator.Enabled = (cmbNavigator.Items.Count > 0 && cmbNavigator.SelectedIndex >= 0);

      //Since the combo-box can only have one item selected at once we can make the logic simpler
      //Basically as long as the index is what we expect everything is fine.
      PrevEnabled          = (cmbNavigator.SelectedIndex >= 0 && cmbNavigator.SelectedIndex < (cmbNavigator.Items.Count - 1));
      // Next needs room to move toward index 0, and Prev needs room toward the last index.
      NextEnabled          = (cmbNavigator.SelectedIndex > 0);

      // The count runs opposite to the index: with 5 items, index 0 shows position 5 of 5 and
      // index 4 shows 1 of 5.
      lblNofM.Text = cmbNavigator.Items.Count==0 ? string.Empty : SimpLocalizedStrings.SimpNofMNavigator_Detail( (cmbNavigator.Items.Count - cmbNavigator.SelectedIndex), cmbNavigator.Items.Count);
    }

    /// <summary>
    /// Marking the wheel event handled stops the combo from acting on it.
    /// </summary>
    private void cmbNavigator_MouseWheel( object sender, MouseEventArgs e )
    {
      ((HandledMouseEventArgs)e).Handled = true;
    }

    private void lblNavigator_Click(object sender, EventArgs e)
    {

    }

    private void lblNofM_Click(object sender, EventArgs e)
    {

    }
  }
}
