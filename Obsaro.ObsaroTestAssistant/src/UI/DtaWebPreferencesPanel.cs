/*
 * A Windows Forms panel that edits four web-service login settings held in the session
 * preferences: two URLs, a user name and a company. FillForm copies the preferences into the text
 * boxes when the panel loads and each time it is activated. Each TextChanged handler writes its
 * box into the matching preference property right away and marks the registry as stale. The Leave
 * handler then saves the registry once and notifies the model, so edits reach the registry only
 * when focus leaves the panel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Obsaro.SFRA6DataModel;
using Obsaro.Preferences;

namespace Obsaro.ObsaroTestAssistant.UI
{
/// <summary>
/// A control to set up the web service login preferences.
/// </summary>
public class DtaWebPreferencesPanel : DtaLeafPanelBase
{
        /// <summary>
        /// Set by any text edit. The registry is then written once, when the panel loses focus,
        /// rather than on every keystroke.
        /// </summary>
        bool m_bRegistryUpdateRequired = false;
        /// <summary>
        /// Set while FillForm copies the preferences into the text boxes, so the TextChanged
        /// handlers don't write the same values back and don't mark the registry as needing an
        /// update.
        /// </summary>
        bool m_bIgnoreEvents = false;
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Label lblDtaWebLogin;
    private System.Windows.Forms.TextBox txtDtaWebUsername;
    private ErrorProvider errorProvider1;
    private Syncfusion.Windows.Forms.Tools.FlowLayout layoutPhasesPanel;
    private Label lblDtaWebUsername;
    private Label lblDtaWebCompany;
    private TextBox txtDtaWebCompany;
    private Label lblDtaDamURL;
    private Label lblDtaWebURL;
    private TextBox txtDtaWebURL;
    private TextBox txtDtaDamURL;

    /// <summary>
    /// Converts through Enum.ToObject, which does not check that the number is a defined member:
    /// IntToEnum&lt;DayOfWeek&gt;(1) gives Monday, while 99 gives an unnamed value, and a non-enum
    /// T makes Enum.ToObject throw.
    /// </summary>
    public T IntToEnum<T>(int number)
    {
        return(T) Enum.ToObject(typeof(T), number);
    }

    public DtaWebPreferencesPanel()
	{
		// This call is required by the Windows.Forms Designer.
		InitializeComponent();
        // Must follow InitializeComponent, which creates the labels; it replaces their "$..."
        // designer placeholder text with localized strings.
        InitializeLiterals();
	}

	// Subroutine to assign the text items.
	void InitializeLiterals()
	{
        lblDtaWebLogin.Text    = CysaRo.LocalizedStrings.SR.DtaWebPref_Title;
        lblDtaWebURL.Text      = CysaRo.LocalizedStrings.SR.DtaWebPref_URL;
        lblDtaDamURL.Text      = CysaRo.LocalizedStrings.SR.DtaWebPref_DAM;
        lblDtaWebUsername.Text = CysaRo.LocalizedStrings.SR.DtaWebPref_UserName;
        lblDtaWebCompany.Text = CysaRo.LocalizedStrings.SR.DtaWebPref_Company;

    }

	/// <summary>
	/// Fills every box, including the ones for URLs and company, from the same preferences object
	/// that the TextChanged handlers write to.
	/// </summary>
	void FillForm()
	{
		SessionDtaPreferences prefs = Dta.SessionPreferences;
		
		// Without this flag, each assignment below would raise TextChanged and mark an unedited
		// panel as needing a registry save.
		m_bIgnoreEvents = true;
        txtDtaWebURL.Text = prefs.WebServiceURL; 
        txtDtaDamURL.Text = prefs.WebAuthenticationURL; 

        txtDtaWebUsername.Text = prefs.WebServiceUsername;
        txtDtaWebCompany.Text = prefs.WebAuthentCompany;

        m_bIgnoreEvents = false;
    }

    protected override void OnLoad( EventArgs e )
    {
        base.OnLoad(e);

        // The designer leaves "xyz" in each text box, so filling here is what first shows the real
        // values.
        FillForm();
    }

    public override void OnActivated()
    {
        base.OnActivated();

        // Refilled on every activation, so the boxes show the current session preferences even if
        // they changed while another page was shown.
        FillForm();
    }

    private void DtaWebPreferencesPanel_Leave(object sender, EventArgs e)
    {
        // With no edits since the last save, leaving touches neither the registry nor the model.
        if (m_bRegistryUpdateRequired == true)
        {
            // This saves every registry setting held by the session preferences, not just the four
            // edited on this panel.
            Dta.SessionPreferences.SaveAllRegistrySettings(true);
            // Cleared before notifying, so a later Leave without new edits does not save again.
            m_bRegistryUpdateRequired = false;

            // Runs only after a save, so the model is not notified when the panel is left
            // unchanged.
            NotifyModelChanged(true);
        }
    }

    private void txtDtaWebURL_Text( object sender, EventArgs e )
    {
        if (m_bIgnoreEvents == true)
            return;

        // Each keystroke goes straight into the session preferences; only the registry write waits
        // for Leave.
        Dta.SessionPreferences.WebServiceURL = txtDtaWebURL.Text;
        m_bRegistryUpdateRequired = true;
    }

    /// <summary>
    /// Same pattern as the web URL handler, but it writes the authentication URL.
    /// </summary>
    private void txtDtaDamURL_Text( object sender, EventArgs e )
    {
        if (m_bIgnoreEvents == true)
            return;

        Dta.SessionPreferences.WebAuthenticationURL = txtDtaDamURL.Text;
        m_bRegistryUpdateRequired = true;
    }

    /// <summary>
    /// Same pattern, but it writes the user name.
    /// </summary>
    private void txtDtaWebUsername_TextChanged( object sender, EventArgs e )
    {
        if (m_bIgnoreEvents == true)
        return;

        Dta.SessionPreferences.WebServiceUsername = txtDtaWebUsername.Text;
        m_bRegistryUpdateRequired = true;
    }

    /// <summary>
    /// Same pattern, but it writes the company.
    /// </summary>
    private void txtDtaWebCompany_TextChanged( object sender, EventArgs e )
    {
        if (m_bIgnoreEvents == true)
        return;

        Dta.SessionPreferences.WebAuthentCompany = txtDtaWebCompany.Text;
        m_bRegistryUpdateRequired = true;
    }

    private void tableLayoutPanel1_Paint( object sender, PaintEventArgs e )
    {

    }

	#region Component Designer generated code
	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		// Components are released only when disposing is true; errorProvider1 and
		// layoutPhasesPanel were created with this container, so disposing the container disposes
		// them too.
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}

		// Runs on both paths, so the base control always releases its own resources.
		base.Dispose( disposing );
	}

	#region Windows.Forms.Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.lblDtaWebLogin = new System.Windows.Forms.Label();
        this.lblDtaWebCompany = new System.Windows.Forms.Label();
        this.lblDtaWebUsername = new System.Windows.Forms.Label();
        this.txtDtaWebCompany = new System.Windows.Forms.TextBox();
        this.txtDtaWebUsername = new System.Windows.Forms.TextBox();
        this.lblDtaDamURL = new System.Windows.Forms.Label();
        this.lblDtaWebURL = new System.Windows.Forms.Label();
        this.txtDtaWebURL = new System.Windows.Forms.TextBox();
        this.txtDtaDamURL = new System.Windows.Forms.TextBox();
        this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
        this.layoutPhasesPanel = new Syncfusion.Windows.Forms.Tools.FlowLayout(this.components);
        this.tableLayoutPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutPhasesPanel)).BeginInit();
        this.SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.AutoSize = true;
        this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel1.ColumnCount = 4;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel1.Controls.Add(this.lblDtaWebLogin, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.lblDtaWebCompany, 1, 4);
        this.tableLayoutPanel1.Controls.Add(this.lblDtaWebUsername, 1, 3);
        this.tableLayoutPanel1.Controls.Add(this.txtDtaWebCompany, 2, 4);
        this.tableLayoutPanel1.Controls.Add(this.txtDtaWebUsername, 2, 3);
        this.tableLayoutPanel1.Controls.Add(this.lblDtaDamURL, 1, 2);
        this.tableLayoutPanel1.Controls.Add(this.lblDtaWebURL, 1, 1);
        this.tableLayoutPanel1.Controls.Add(this.txtDtaWebURL, 2, 1);
        this.tableLayoutPanel1.Controls.Add(this.txtDtaDamURL, 2, 2);
        this.tableLayoutPanel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.tableLayoutPanel1.ForeColor = System.Drawing.Color.DarkBlue;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
        this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(5);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
        this.tableLayoutPanel1.RowCount = 5;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.Size = new System.Drawing.Size(722, 133);
        this.tableLayoutPanel1.TabIndex = 0;
        // 
        // lblDtaWebLogin
        // 
        this.lblDtaWebLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.lblDtaWebLogin.AutoSize = true;
        this.lblDtaWebLogin.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblDtaWebLogin.ForeColor = System.Drawing.Color.DarkBlue;
        this.lblDtaWebLogin.Location = new System.Drawing.Point(8, 5);
        this.lblDtaWebLogin.Name = "lblDtaWebLogin";
        this.lblDtaWebLogin.Size = new System.Drawing.Size(114, 17);
        this.lblDtaWebLogin.TabIndex = 31;
        this.lblDtaWebLogin.Text = "$DtaWeb Login";
        this.lblDtaWebLogin.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // lblDtaWebCompany
        // 
        this.lblDtaWebCompany.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
        this.lblDtaWebCompany.AutoSize = true;
        this.lblDtaWebCompany.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lblDtaWebCompany.ForeColor = System.Drawing.Color.DarkBlue;
        this.lblDtaWebCompany.Location = new System.Drawing.Point(130, 107);
        this.lblDtaWebCompany.Name = "lblDtaWebCompany";
        this.lblDtaWebCompany.Size = new System.Drawing.Size(72, 14);
        this.lblDtaWebCompany.TabIndex = 37;
        this.lblDtaWebCompany.Text = "$Company";
        // 
        // lblDtaWebUsername
        // 
        this.lblDtaWebUsername.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
        this.lblDtaWebUsername.AutoSize = true;
        this.lblDtaWebUsername.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        this.lblDtaWebUsername.ForeColor = System.Drawing.Color.DarkBlue;
        this.lblDtaWebUsername.Location = new System.Drawing.Point(128, 79);
        this.lblDtaWebUsername.Name = "lblDtaWebUsername";
        this.lblDtaWebUsername.Size = new System.Drawing.Size(74, 14);
        this.lblDtaWebUsername.TabIndex = 32;
        this.lblDtaWebUsername.Text = "$Username";
        // 
        // txtDtaWebCompany
        // 
        this.txtDtaWebCompany.Font = new System.Drawing.Font("Tahoma", 9F);
        this.txtDtaWebCompany.ForeColor = System.Drawing.Color.DarkBlue;
        this.txtDtaWebCompany.Location = new System.Drawing.Point(208, 103);
        this.txtDtaWebCompany.Name = "txtDtaWebCompany";
        this.txtDtaWebCompany.Size = new System.Drawing.Size(506, 22);
        this.txtDtaWebCompany.TabIndex = 38;
        this.txtDtaWebCompany.Text = "xyz";
        this.txtDtaWebCompany.TextChanged += new System.EventHandler(this.txtDtaWebCompany_TextChanged);
        // 
        // txtDtaWebUsername
        // 
        this.txtDtaWebUsername.Font = new System.Drawing.Font("Tahoma", 9F);
        this.txtDtaWebUsername.ForeColor = System.Drawing.Color.DarkBlue;
        this.txtDtaWebUsername.Location = new System.Drawing.Point(208, 75);
        this.txtDtaWebUsername.Name = "txtDtaWebUsername";
        this.txtDtaWebUsername.Size = new System.Drawing.Size(506, 22);
        this.txtDtaWebUsername.TabIndex = 33;
        this.txtDtaWebUsername.Text = "xyz";
        this.txtDtaWebUsername.TextChanged += new System.EventHandler(this.txtDtaWebUsername_TextChanged);
        // 
        // lblDtaDamURL
        // 
        this.lblDtaDamURL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
        this.lblDtaDamURL.AutoSize = true;
        this.lblDtaDamURL.Location = new System.Drawing.Point(136, 52);
        this.lblDtaDamURL.Name = "lblDtaDamURL";
        this.lblDtaDamURL.Size = new System.Drawing.Size(66, 14);
        this.lblDtaDamURL.TabIndex = 39;
        this.lblDtaDamURL.Text = "$DamURL";
        // 
        // lblDtaWebURL
        // 
        this.lblDtaWebURL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
        this.lblDtaWebURL.AutoSize = true;
        this.lblDtaWebURL.Location = new System.Drawing.Point(163, 27);
        this.lblDtaWebURL.Name = "lblDtaWebURL";
        this.lblDtaWebURL.Size = new System.Drawing.Size(39, 14);
        this.lblDtaWebURL.TabIndex = 40;
        this.lblDtaWebURL.Text = "$URL";
        // 
        // txtDtaWebURL
        // 
        this.txtDtaWebURL.Font = new System.Drawing.Font("Tahoma", 9F);
        this.txtDtaWebURL.ForeColor = System.Drawing.Color.DarkBlue;
        this.txtDtaWebURL.Location = new System.Drawing.Point(208, 25);
        this.txtDtaWebURL.Name = "txtDtaWebURL";
        this.txtDtaWebURL.Size = new System.Drawing.Size(506, 22);
        this.txtDtaWebURL.TabIndex = 41;
        this.txtDtaWebURL.Text = "xyz";
        this.txtDtaWebURL.TextChanged += new System.EventHandler(this.txtDtaWebURL_Text);
        // 
        // txtDtaDamURL
        // 
        this.txtDtaDamURL.Font = new System.Drawing.Font("Tahoma", 9F);
        this.txtDtaDamURL.ForeColor = System.Drawing.Color.DarkBlue;
        this.txtDtaDamURL.Location = new System.Drawing.Point(208, 50);
        this.txtDtaDamURL.Name = "txtDtaDamURL";
        this.txtDtaDamURL.Size = new System.Drawing.Size(506, 22);
        this.txtDtaDamURL.TabIndex = 42;
        this.txtDtaDamURL.Text = "xyz";
        this.txtDtaDamURL.TextChanged += new System.EventHandler(this.txtDtaDamURL_Text);
        // 
        // errorProvider1
        // 
        this.errorProvider1.ContainerControl = this;
        // 
        // layoutPhasesPanel
        // 
        this.layoutPhasesPanel.Alignment = Syncfusion.Windows.Forms.Tools.FlowAlignment.Center;
        this.layoutPhasesPanel.HGap = 10;
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.AutoScroll = true;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Font = new System.Drawing.Font("Tahoma", 9F);
        this.Margin = new System.Windows.Forms.Padding(4);
        this.Name = "DtaWebPreferencesPanel";
        this.Size = new System.Drawing.Size(912, 200);
        this.Leave += new System.EventHandler(this.DtaWebPreferencesPanel_Leave);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.layoutPhasesPanel)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    #endregion
}
}
