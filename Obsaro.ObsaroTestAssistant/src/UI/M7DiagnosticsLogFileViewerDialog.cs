/*
 * Modal dialog that lists a diagnostic text log, one line per list item. The constructor stores
 * the title, path and file name prefix, builds the controls, swaps in localized texts and loads
 * the initial file. The pick button lets the user browse the logs folder, filtered by the prefix,
 * and each accepted choice reloads the list. m_sLogFilePath is the state shared by the
 * constructor, the picker and FillListBox.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Obsaro.ObsaroTestAssistant.UI
{
public class M7DiagnosticsLogFileViewerDialog : System.Windows.Forms.Form {

#region Fields
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.ListBox listBox_LogFileContents;
	private System.Windows.Forms.TextBox txtBx_LogFilePath;
	private System.Windows.Forms.Button btn_PickLogFile;
	private System.Windows.Forms.Button btn_Done;
	private System.Windows.Forms.Label lbl_LogFilename;

	private string m_sTitle = String.Empty;
	private string m_sLogFilePath = String.Empty;
	/// <summary>
	/// The prefix is used both for the picker's title and for its file name filter.
	/// </summary>
	private string m_sLogFilePrefix = String.Empty;
#endregion

#region Construction
    public M7DiagnosticsLogFileViewerDialog( string                                   sTitle ,
    										 string                                   sLogFilePath ,
                                             string                                   sLogFilePrefix ){

		m_sTitle = sTitle ;
		m_sLogFilePath = sLogFilePath ;
		m_sLogFilePrefix = sLogFilePrefix ;

		// Controls exist only after this call, so InitializeLiterals and the text box assignment
		// below must follow it. InitializeLiterals replaces the designer's "$" placeholder texts.
		InitializeComponent();
        InitializeLiterals() ;
		// Only the file name is shown; the full path stays in m_sLogFilePath for reading.
		txtBx_LogFilePath.Text = Path.GetFileName( m_sLogFilePath ) ;
		// An empty path leaves the list empty. A missing initial file makes the constructor itself
		// throw.
		FillListBox() ;
    }

	private void InitializeLiterals() {
		// The window title is formatted with m_sTitle, while the picker's title uses
		// m_sLogFilePrefix.
		Text = LocalizedStrings.SR.M7DiagLogFileViewer_Title( m_sTitle ) ;
		btn_PickLogFile.Text = LocalizedStrings.SR.M7DiagLogFileViewer_SelectLogFile ;
        lbl_LogFilename.Text = LocalizedStrings.SR.M7DiagLogFileViewer_LogFilename ;
        btn_Done.Text = LocalizedStrings.SR.M7DiagLogFileViewer_Done ;
    }
#endregion

#region Event Handling
	private void btn_PickLogFile_Click( object sender , EventArgs e ) {
		OpenFileDialog dlgBrowse = new OpenFileDialog();

		// The picker always opens in the session's logs folder, not in the current file's folder.
		dlgBrowse.InitialDirectory = Dta.SessionPreferences.LogsFolder;
		dlgBrowse.Multiselect = false;
		dlgBrowse.Title = LocalizedStrings.SR.M7DiagLogFileViewer_Title( m_sLogFilePrefix ) ;
		// With prefix "X" the pattern is "X*.txt", so only text files whose names start with the
		// prefix are offered.
		string sFilter = string.Format( "{0}|{1}*.txt" ,
		                 				LocalizedStrings.SR.M7DiagLogFileViewer_DiagnosticLogFiles ,
		                 				m_sLogFilePrefix ) ;
		dlgBrowse.Filter = sFilter ;

		if ( dlgBrowse.ShowDialog( this ) == DialogResult.OK ) {
			txtBx_LogFilePath.Text = Path.GetFileName( dlgBrowse.FileName ) ;
			// Path and list change only on OK, so Cancel keeps the current file shown.
			m_sLogFilePath = dlgBrowse.FileName ;
			FillListBox() ;
		}
	}

	private void FillListBox() {
		// Cleared first so an empty path or a failed read never leaves the previous file's lines.
		listBox_LogFileContents.Items.Clear();

		if ( m_sLogFilePath.Length == 0 ) {
			return ;
		}

		FileStream fsLogView = null ;
		StreamReader sr = null ;

		// FileShare.ReadWrite lets the log be read even while another process still holds it open
		// for writing.
		try {
			// A missing file throws here and is not caught; the finally block still releases
			// whatever was opened.
			fsLogView = new FileStream( m_sLogFilePath , FileMode.Open , FileAccess.Read , FileShare.ReadWrite ) ;
			fsLogView.Position = 0 ;
			sr = new StreamReader( fsLogView ) ;

			// Every line becomes one list item, so a large log produces a matching number of
			// items.
			while ( !sr.EndOfStream ) {
                listBox_LogFileContents.Items.Add( sr.ReadLine() ) ;
            }
		}
		finally {
			// The null checks cover a failure before the reader or stream was created.
			if ( sr != null ) {
				// Closing the reader also closes the stream it wraps, so the stream's own Close
				// below has nothing left to release.
				sr.Close() ;
				sr.Dispose() ;
			}

			if ( fsLogView != null ) {
				fsLogView.Close() ;
				fsLogView.Dispose() ;
			}
		}
	}

	private void btn_Done_Click( object sender , EventArgs e ) {
			// The form has no title-bar close box, so this button closes it.
			DialogResult = DialogResult.OK ;
	}
#endregion

#region IDisposable Members
	/// <summary>
	/// Disposes the designer's component container before the form's own resources.
	/// </summary>
	protected override void Dispose( bool disposing ) {
		if ( disposing && components != null )
			components.Dispose();
		base.Dispose( disposing );
	}

#endregion

#region Windows Forms Designer Generated Code
	/// <summary>
	/// This method is required for Windows Forms designer support.
	/// Do not change the method contents inside the source code editor. The Forms designer might
	/// not be able to load this method if it was changed manually.
	/// </summary>
	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(M7DiagnosticsLogFileViewerDialog));
		this.listBox_LogFileContents = new System.Windows.Forms.ListBox();
		this.txtBx_LogFilePath = new System.Windows.Forms.TextBox();
		this.btn_PickLogFile = new System.Windows.Forms.Button();
		this.btn_Done = new System.Windows.Forms.Button();
		this.lbl_LogFilename = new System.Windows.Forms.Label();
		this.SuspendLayout();
		// 
		// listBox_LogFileContents
		// 
		this.listBox_LogFileContents.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(225)))));
		this.listBox_LogFileContents.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.listBox_LogFileContents.ForeColor = System.Drawing.Color.DarkBlue;
		this.listBox_LogFileContents.FormattingEnabled = true;
		this.listBox_LogFileContents.ItemHeight = 16;
		this.listBox_LogFileContents.Location = new System.Drawing.Point(13, 63);
		this.listBox_LogFileContents.Name = "listBox_LogFileContents";
		this.listBox_LogFileContents.Size = new System.Drawing.Size(982, 500);
		this.listBox_LogFileContents.TabIndex = 0;
		// 
		// txtBx_LogFilePath
		// 
		this.txtBx_LogFilePath.BackColor = System.Drawing.Color.AliceBlue;
		this.txtBx_LogFilePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.txtBx_LogFilePath.ForeColor = System.Drawing.Color.DarkBlue;
		this.txtBx_LogFilePath.Location = new System.Drawing.Point(307, 24);
		this.txtBx_LogFilePath.Name = "txtBx_LogFilePath";
		this.txtBx_LogFilePath.ReadOnly = true;
		this.txtBx_LogFilePath.Size = new System.Drawing.Size(433, 22);
		this.txtBx_LogFilePath.TabIndex = 1;
		this.txtBx_LogFilePath.Text = "$Logfile";
		// 
		// btn_PickLogFile
		// 
		this.btn_PickLogFile.AutoSize = true;
		this.btn_PickLogFile.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btn_PickLogFile.ForeColor = System.Drawing.Color.DarkBlue;
		this.btn_PickLogFile.Location = new System.Drawing.Point(748, 22);
		this.btn_PickLogFile.Name = "btn_PickLogFile";
		this.btn_PickLogFile.Size = new System.Drawing.Size(144, 26);
		this.btn_PickLogFile.TabIndex = 2;
		this.btn_PickLogFile.Text = "$Select Log File...";
		this.btn_PickLogFile.UseVisualStyleBackColor = true;
		this.btn_PickLogFile.Click += new System.EventHandler(this.btn_PickLogFile_Click);
		// 
		// btn_Done
		// 
		this.btn_Done.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btn_Done.ForeColor = System.Drawing.Color.DarkBlue;
		this.btn_Done.Location = new System.Drawing.Point(438, 571);
		this.btn_Done.Name = "btn_Done";
		this.btn_Done.Size = new System.Drawing.Size(132, 30);
		this.btn_Done.TabIndex = 3;
		this.btn_Done.Text = "$Done";
		this.btn_Done.UseVisualStyleBackColor = true;
		this.btn_Done.Click += new System.EventHandler(this.btn_Done_Click);
		// 
		// lbl_LogFilename
		// 
		this.lbl_LogFilename.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lbl_LogFilename.ForeColor = System.Drawing.Color.DarkBlue;
		this.lbl_LogFilename.Location = new System.Drawing.Point(13, 23);
		this.lbl_LogFilename.Name = "lbl_LogFilename";
		this.lbl_LogFilename.Size = new System.Drawing.Size(288, 22);
		this.lbl_LogFilename.TabIndex = 4;
		this.lbl_LogFilename.Text = "$Log Filename";
		this.lbl_LogFilename.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// M7DiagnosticsLogFileViewerDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.AliceBlue;
		this.ClientSize = new System.Drawing.Size(1008, 609);
		this.ControlBox = false;
		this.Controls.Add(this.lbl_LogFilename);
		this.Controls.Add(this.btn_Done);
		this.Controls.Add(this.btn_PickLogFile);
		this.Controls.Add(this.txtBx_LogFilePath);
		this.Controls.Add(this.listBox_LogFileContents);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "M7DiagnosticsLogFileViewerDialog";
		this.Text = "M7DiagnosticsLogFileViewerDialog";
		this.ResumeLayout(false);
		this.PerformLayout();

	}
#endregion

}
}
