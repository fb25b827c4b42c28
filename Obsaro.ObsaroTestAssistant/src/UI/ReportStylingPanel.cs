/*
 * Hosts one report styling control in a scrollable panel and fills it from the session
 * preferences. InitializeComponent first creates the control with empty header, footer and icon
 * values, and the constructor then replaces them with the session's logo path, header and footer,
 * so that order matters. The control is exposed through StylingControl.
 */
using System.Drawing;
using System.Windows.Forms;

using Obsaro.UI.LeafPanels;
using Obsaro.UI.Shared;
using Obsaro.Reporting.Services;

using System.ComponentModel;
namespace Obsaro.ObsaroTestAssistant.UI
{
public class ReportStylingPanel : Obsaro.UI.LeafPanels.LeafPanelBase
{
    private System.ComponentModel.IContainer components;
    private Obsaro.Reporting.Services.ReportStylingControl ctrlStyling;

    public Obsaro.Reporting.Services.ReportStylingControl StylingControl
    {
        get { return this.ctrlStyling; }
    }

    public ReportStylingPanel()
    {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();

        PreferredLocation = new Point(10, 10);
        // This runs after InitializeComponent. Earlier, ctrlStyling would still be null, and the
        // designer's empty strings would later overwrite these values.
        StylingControl.IconFile = TabPanelBase.SessionPreferences.ReportLogoPath;
        StylingControl.Header = TabPanelBase.SessionPreferences.ReportHeader;
        StylingControl.Footer = TabPanelBase.SessionPreferences.ReportFooter;
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        // Owned components are released only on explicit disposal. From a finalizer, only the base
        // cleanup runs.
        if( disposing )
        {
            if(components != null)
                components.Dispose();
        }
        base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.ctrlStyling = new Obsaro.Reporting.Services.ReportStylingControl();
        this.SuspendLayout();
        // 
        // ctrlStyling
        // 
        this.ctrlStyling.Footer = "";
        this.ctrlStyling.Header = "";
        this.ctrlStyling.IconFile = "";
        this.ctrlStyling.Location = new System.Drawing.Point(4, 4);
        this.ctrlStyling.Name = "ctrlStyling";
        this.ctrlStyling.Size = new System.Drawing.Size(580, 320);
        this.ctrlStyling.SkipPg1Footer = false;
        this.ctrlStyling.SkipPg1Header = true;
        this.ctrlStyling.TabIndex = 43;
        // 
        // ReportStylingPanel
        // 
        this.AutoScroll = true;
        this.Controls.Add(this.ctrlStyling);
        this.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Name = "ReportStylingPanel";
        this.Size = new System.Drawing.Size(586, 327);
        this.ResumeLayout(false);

    }
    #endregion

    }
}
