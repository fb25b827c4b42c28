/*
 * Moves a DataCursor onto a chosen feature of one plot signal: a zero crossing, a threshold
 * crossing, a digital transition, a minimum or a maximum. PrepareToShow stores the plot model and
 * cursor, then fills the feature combo and, through FillSignalsList, the signal combo with only
 * the signals that fit that feature. The Left and Right buttons pass the chosen feature, signal
 * and threshold text to SnapCursorTo, which searches from the cursor's current sample index in the
 * clicked direction and writes the found X value back to the cursor. Closing only raises the
 * Closed event for the host to handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.Plotting.Model;
using Syncfusion.Windows.Forms;
using Obsaro.Preferences;

namespace Obsaro.Plotting.UI
{
	/// <summary>
	/// A control used to snap the cursors to features of a signal.
	/// </summary>
	public class SnapToControl : UserControl
	{
        #region Member Variables

        /// <summary>
        /// Read only by InitSnapToList, so it must be set before PrepareToShow to take effect.
        /// </summary>
        private bool m_bEnableSnapToStateBoundaries = false;
        /// <summary>
        /// While true, cmbSnapTo_SelectedIndexChanged returns at once, so rebuilding the combos
        /// does not trigger a nested refill.
        /// </summary>
        private bool m_bIgnoreComboChange = false;

        /// <summary>
        /// the data cursor to snap
        /// </summary>
        private DataCursor m_oCursor;

	    /// <summary>
	    /// The plot model.
	    /// </summary>
	    private PlotModel m_oPlotModel;

        /// <summary>
        /// Analog and digital signals are added here and to cmbSignal in the same order, so
        /// cmbSignal.SelectedIndex indexes this list; state signals are added only here.
        /// </summary>
        private List<SignalInfo> m_cSnapToSignalInfos = new List<SignalInfo>();

	    /// <summary>
	    /// Public delegate field raised by the Close button; the host subscribes to hide or remove
	    /// the control.
	    /// </summary>
	    public System.EventHandler Closed;
        #endregion

        #region Public Properties

        public bool EnableSnapToStateBoundaries
        {
            get { return m_bEnableSnapToStateBoundaries; }
            set { m_bEnableSnapToStateBoundaries = value; }
        }

        /// <summary>
        /// Gets or sets the cursor to snap.
        /// </summary>
        public DataCursor DataCursor
        {
            get { return m_oCursor; }
            set { m_oCursor = value; }
        }

        /// <summary>
        /// Gets or sets the plot model.
        /// </summary>
        public PlotModel PlotModel
        {
            get { return m_oPlotModel; }
            set { m_oPlotModel = value; }
        }
        #endregion

        /// <summary>
		/// Constructor. Initializes the control.
		/// </summary>
		public SnapToControl()
		{
			InitializeComponent();
			InitializeLiterals();

            // Replaces the LightSteelBlue set by the designer with the shared command-button
            // colour.
            btnLeft.BackColor = btnRight.BackColor = StylePreferences.CommandBtnEnabledBGColor;
        }

		/// <summary>
		/// Initializes all labels in the control.
		/// </summary>
		private void InitializeLiterals()
		{
			lblSnapTo.Text = LocalizedStrings.SR.SnapTo;
            lblThreshold.Text = LocalizedStrings.SR.Threshold;
            lblSignal.Text = LocalizedStrings.SR.Signal;
			btnClose.Text = LocalizedStrings.SR.Close;
			lblFeature.Text = LocalizedStrings.SR.Feature;
		}

        #region Public Functions

        /// <summary>
        /// Initializes the form to show. We set the plot model, data cursor
        /// and init the snap to signal list
        /// </summary>
        /// <param name="oPlotModel">Central model for current plot</param>
        /// <param name="oCursor">the cursor being snapped - used for current signal</param>
        public void PrepareToShow(PlotModel oPlotModel, DataCursor oCursor)
	    {
	        // Must run before the control is used, since FillSignalsList dereferences
	        // m_oPlotModel.Signals.
	        m_oPlotModel = oPlotModel;
	        m_oCursor = oCursor;
	        InitSnapToList();
	    }
        #endregion

        #region Control Event Handlers

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Closed?.Invoke(this, new EventArgs());
        }

        private void btnRightLeft_Click(object sender, EventArgs e)
        {
            // Both arrow buttons share this handler; the sender decides the search direction.
            bool bMoveRight = sender == btnRight;
            int nIndex = cmbSignal.SelectedIndex;
            // Guards against no selection (-1) or a combo index beyond the parallel list.
            if (nIndex >= 0 && m_cSnapToSignalInfos.Count > nIndex)
                SnapCursorTo(m_oCursor, (ESnapTo)cmbSnapTo.SelectedValue, m_cSnapToSignalInfos[nIndex], dblTxtThreshold.Text,
                    bMoveRight);
        }

        // If the selected index changes on the combo box... fill the other combo
        // box with the list of signals for the selected snap to feature
        private void cmbSnapTo_SelectedIndexChanged(object sender, EventArgs e)
	    {
	        // Set during InitSnapToList and FillSignalsList so that filling the combos does not
	        // start another fill.
	        if (m_bIgnoreComboChange)
	            return;

	        FillSignalsList((ESnapTo) cmbSnapTo.SelectedValue);
	    }
        #endregion

        #region Private Functions

        /// <summary>
        /// Initializes the snap to list. Reads each enum from the eSnapTo list into the
        /// combo box
        /// </summary>
        private void InitSnapToList()
        {
            m_bIgnoreComboChange = true;

            #region Fill Features Combo
            // When state boundaries are disabled, ESnapTo.StateBoundary is passed as an extra
            // argument to the fill call.
            if (m_bEnableSnapToStateBoundaries)
                CysaRo.CysaRo.Localizer.FillFromEnum(cmbSnapTo, typeof(ESnapTo) );
            else
                CysaRo.CysaRo.Localizer.FillFromEnum(cmbSnapTo, typeof(ESnapTo), ESnapTo.StateBoundary);
            #endregion Fill Features Combo

            // The first signal list is built for ZeroCrossing, which lists analog signals.
            FillSignalsList(ESnapTo.ZeroCrossing);

            m_bIgnoreComboChange = false;
        }

        /// <summary>
        /// Fills the signals list with the signals matched to the selected snap type
        /// </summary>
        /// <param name="eSnap"></param>
        private void FillSignalsList(ESnapTo eSnap)
        {
            // The old selection is kept so the same signal can be selected again if it suits the
            // new feature.
            SignalInfo oInfoOld = (cmbSignal.SelectedIndex < 0 || m_cSnapToSignalInfos.Count == 0)
                ? null
                : m_cSnapToSignalInfos[cmbSignal.SelectedIndex];

            m_bIgnoreComboChange = true;

            m_cSnapToSignalInfos.Clear();
            cmbSignal.Items.Clear();

            bool bIsStateBoundary = eSnap == ESnapTo.StateBoundary;
            bool bIsTransition = eSnap == ESnapTo.Transition;

            // These four features all search analog sample values, so they share one signal
            // filter.
            bool bIsThreshold = eSnap == ESnapTo.Threshold || eSnap == ESnapTo.ZeroCrossing || eSnap == ESnapTo.Max ||
                                eSnap == ESnapTo.Min;

            foreach (SignalInfo oInfo in m_oPlotModel.Signals)
            {
                if (bIsThreshold && oInfo.IsAnalogSignal)
                {
                    m_cSnapToSignalInfos.Add(oInfo);
                    cmbSignal.Items.Add(oInfo.SignalName);
                }
                else if (bIsTransition && oInfo.IsDigitalSignal)
                {
                    m_cSnapToSignalInfos.Add(oInfo);
                    cmbSignal.Items.Add(oInfo.SignalName);
                }
                else if (bIsStateBoundary && oInfo.IsStateSignal)
                    m_cSnapToSignalInfos.Add(oInfo); // general signals not shown in list
            }

            // Example: old list [A, B] with B selected and new list [C, B]: B is found at index 1
            // and stays selected; if B were missing, index 0 (C) would be selected.
            if (cmbSignal.Items.Count > 0)
                cmbSignal.SelectedIndex = (oInfoOld == null || !m_cSnapToSignalInfos.Contains(oInfoOld))
                    ? 0
                    : m_cSnapToSignalInfos.IndexOf(oInfoOld);

            cmbSignal.Enabled = cmbSignal.Items.Count > 0;
            // The signal label stays enabled for transition and threshold-type features even when
            // no signal matches.
            lblSignal.Enabled = bIsTransition || bIsThreshold;
            dblTxtThreshold.Enabled = eSnap == ESnapTo.Threshold;
            lblThreshold.Enabled = eSnap == ESnapTo.Threshold;
            // Max and Min enable the arrows even when the signal list is empty; other features
            // need at least one signal in the list.
            bool bEnabled = (eSnap == ESnapTo.Max || eSnap == ESnapTo.Min ||
                             m_cSnapToSignalInfos.Count > 0);
            btnLeft.Enabled = btnRight.Enabled = bEnabled;

            m_bIgnoreComboChange = false;
        }

        /// <summary>
        /// Sets the cursor to a feature specified
        /// </summary>
        /// <param name="oCursor">cursor to move</param>
        /// <param name="eSnapTo">snap to type</param>
        /// <param name="oSignal">signal cursor is associated with</param>
        /// <param name="sThreshold">threshold value</param>
        /// <param name="bMoveRight">if false, move left</param>
        private void SnapCursorTo(DataCursor oCursor, ESnapTo eSnapTo, SignalInfo oSignal, string sThreshold, bool bMoveRight)
        {
            // Zero crossing uses this default of 0 as its level.
            double dThreshold = 0d;

            switch (eSnapTo)
            {
                case ESnapTo.Threshold:
                    // On a parse failure TryParse sets dThreshold to 0, so unreadable text snaps
                    // like a zero crossing; parsing uses the current culture.
                    double.TryParse(sThreshold, out dThreshold);
                    // Threshold and Transition set the level, then jump here to share one
                    // level-crossing search.
                    goto case ESnapTo.ZeroCrossing;

                case ESnapTo.ZeroCrossing:
                default:
                    // Searches from the cursor's sample index in the given direction for the
                    // sample where the signal crosses dThreshold.
                    int nIndex = oSignal.FindLevelCrossing(dThreshold,
                                    oSignal.XAxisInfo.GetSampleIndexFromDataCursor(oCursor), bMoveRight);
                    oCursor.XReference = oSignal.XAxisInfo.GetXValueFromSampleIndex(nIndex);
                    break;

                case ESnapTo.Transition:
                    double dYAtCursor = oSignal.GetYAtCursor(oCursor);
                    // Targets the opposite digital level: at 0 it looks for a crossing of 1; at
                    // any other value, such as 1, it looks for 0, so the cursor moves to the next
                    // edge either way.
                    dThreshold = (dYAtCursor == 0) ? 1 : 0;
                    goto case ESnapTo.ZeroCrossing;

                case ESnapTo.Min:
                case ESnapTo.Max:
                    SnapToMinMax(oCursor, eSnapTo, oSignal, bMoveRight);
                    break;
            }
        }

        /// <summary>
        /// Snaps to the extreme sample found by searching from the cursor's sample index in the
        /// chosen direction.
        /// </summary>
        private void SnapToMinMax(DataCursor oCursor, ESnapTo eSnapTo, SignalInfo oSignal, bool bMoveRight)
        {
            // start finding min or max from data cursor x value
            int nPosition = oSignal.XAxisInfo.GetSampleIndexFromDataCursor(oCursor);
            // Max calls FindMaxFrom and Min calls FindMinFrom; both return a sample index, which
            // is converted back to an X value.
            int nIndex = (eSnapTo == ESnapTo.Max) ? oSignal.FindMaxFrom(nPosition, bMoveRight) : oSignal.FindMinFrom(nPosition, bMoveRight);
            oCursor.XReference = oSignal.XAxisInfo.GetXValueFromSampleIndex(nIndex);
        }
        #endregion
        #region Windows Form Designer generated code

        #region Protected Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		private Panel pnlSnapTo;
		private Label lblSnapTo;
		/// <summary>
		/// Its Text is passed as a string to SnapCursorTo on each click; the designer starts it at
		/// "1.00".
		/// </summary>
		private Syncfusion.Windows.Forms.Tools.DoubleTextBox dblTxtThreshold;
		private Label lblThreshold;
		private ButtonAdv btnRight;
		private ButtonAdv btnLeft;
		private Label lblSignal;
		private Button btnClose;
		private ComboBox cmbSignal;
		private ComboBox cmbSnapTo;
		private Label lblFeature;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlSnapTo = new System.Windows.Forms.Panel();
            this.lblSnapTo = new System.Windows.Forms.Label();
            this.dblTxtThreshold = new Syncfusion.Windows.Forms.Tools.DoubleTextBox();
            this.lblThreshold = new System.Windows.Forms.Label();
            this.btnRight = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnLeft = new Syncfusion.Windows.Forms.ButtonAdv();
            this.lblSignal = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.cmbSignal = new System.Windows.Forms.ComboBox();
            this.cmbSnapTo = new System.Windows.Forms.ComboBox();
            this.lblFeature = new System.Windows.Forms.Label();
            this.pnlSnapTo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblTxtThreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSnapTo
            // 
            this.pnlSnapTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSnapTo.Controls.Add(this.lblSnapTo);
            this.pnlSnapTo.Controls.Add(this.dblTxtThreshold);
            this.pnlSnapTo.Controls.Add(this.lblThreshold);
            this.pnlSnapTo.Controls.Add(this.btnRight);
            this.pnlSnapTo.Controls.Add(this.btnLeft);
            this.pnlSnapTo.Controls.Add(this.lblSignal);
            this.pnlSnapTo.Controls.Add(this.btnClose);
            this.pnlSnapTo.Controls.Add(this.cmbSignal);
            this.pnlSnapTo.Controls.Add(this.cmbSnapTo);
            this.pnlSnapTo.Controls.Add(this.lblFeature);
            this.pnlSnapTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSnapTo.Location = new System.Drawing.Point(0, 0);
            this.pnlSnapTo.Name = "pnlSnapTo";
            this.pnlSnapTo.Size = new System.Drawing.Size(396, 208);
            this.pnlSnapTo.TabIndex = 28;
            // 
            // lblSnapTo
            // 
            this.lblSnapTo.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSnapTo.ForeColor = System.Drawing.Color.Navy;
            this.lblSnapTo.Location = new System.Drawing.Point(116, 5);
            this.lblSnapTo.Name = "lblSnapTo";
            this.lblSnapTo.Size = new System.Drawing.Size(246, 26);
            this.lblSnapTo.TabIndex = 44;
            this.lblSnapTo.Text = "$Snap Cursor To";
            this.lblSnapTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dblTxtThreshold
            // 
            this.dblTxtThreshold.BackGroundColor = System.Drawing.SystemColors.Window;
            this.dblTxtThreshold.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.dblTxtThreshold.DoubleValue = 1D;
            this.dblTxtThreshold.Font = new System.Drawing.Font("Tahoma", 9F);
            this.dblTxtThreshold.Location = new System.Drawing.Point(119, 111);
            this.dblTxtThreshold.Name = "dblTxtThreshold";
            this.dblTxtThreshold.NullString = "0.0";
            this.dblTxtThreshold.OverflowIndicatorToolTipText = null;
            this.dblTxtThreshold.Size = new System.Drawing.Size(128, 22);
            this.dblTxtThreshold.TabIndex = 43;
            this.dblTxtThreshold.Text = "1.00";
            this.dblTxtThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblThreshold
            // 
            this.lblThreshold.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblThreshold.ForeColor = System.Drawing.Color.Navy;
            this.lblThreshold.Location = new System.Drawing.Point(11, 109);
            this.lblThreshold.Name = "lblThreshold";
            this.lblThreshold.Size = new System.Drawing.Size(95, 26);
            this.lblThreshold.TabIndex = 42;
            this.lblThreshold.Text = "$Threshold";
            this.lblThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnRight
            // 
            this.btnRight.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2010;
            this.btnRight.BackColor = System.Drawing.Color.LightSteelBlue;
            this.btnRight.BorderStyleAdv = Syncfusion.Windows.Forms.ButtonAdvBorderStyle.ThinTopBottom;
            this.btnRight.ButtonType = Syncfusion.Windows.Forms.Tools.ButtonTypes.Right;
            this.btnRight.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRight.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnRight.ForeColor = System.Drawing.Color.Navy;
            this.btnRight.Location = new System.Drawing.Point(324, 36);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(38, 27);
            this.btnRight.TabIndex = 41;
            this.btnRight.UseVisualStyle = true;
            this.btnRight.Click += new System.EventHandler(this.btnRightLeft_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2010;
            this.btnLeft.BackColor = System.Drawing.Color.LightSteelBlue;
            this.btnLeft.BorderStyleAdv = Syncfusion.Windows.Forms.ButtonAdvBorderStyle.ThinTopBottom;
            this.btnLeft.ButtonType = Syncfusion.Windows.Forms.Tools.ButtonTypes.Left;
            this.btnLeft.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLeft.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnLeft.ForeColor = System.Drawing.Color.Navy;
            this.btnLeft.Location = new System.Drawing.Point(278, 36);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(38, 27);
            this.btnLeft.TabIndex = 40;
            this.btnLeft.UseVisualStyle = true;
            this.btnLeft.Click += new System.EventHandler(this.btnRightLeft_Click);
            // 
            // lblSignal
            // 
            this.lblSignal.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblSignal.ForeColor = System.Drawing.Color.Navy;
            this.lblSignal.Location = new System.Drawing.Point(11, 71);
            this.lblSignal.Name = "lblSignal";
            this.lblSignal.Size = new System.Drawing.Size(95, 26);
            this.lblSignal.TabIndex = 39;
            this.lblSignal.Text = "$Signal";
            this.lblSignal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnClose.Location = new System.Drawing.Point(118, 154);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(129, 27);
            this.btnClose.TabIndex = 38;
            this.btnClose.Text = "$Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cmbSignal
            // 
            this.cmbSignal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSignal.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cmbSignal.FormattingEnabled = true;
            this.cmbSignal.Location = new System.Drawing.Point(118, 72);
            this.cmbSignal.Name = "cmbSignal";
            this.cmbSignal.Size = new System.Drawing.Size(150, 22);
            this.cmbSignal.TabIndex = 37;
            // 
            // cmbSnapTo
            // 
            this.cmbSnapTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSnapTo.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cmbSnapTo.FormattingEnabled = true;
            this.cmbSnapTo.Items.AddRange(new object[] {
            "<Zero crossing>",
            "<Transition> ",
            "<Threshold>",
            "<State boundary>",
            "<Min>",
            "<Max>"});
            this.cmbSnapTo.Location = new System.Drawing.Point(118, 36);
            this.cmbSnapTo.Name = "cmbSnapTo";
            this.cmbSnapTo.Size = new System.Drawing.Size(150, 22);
            this.cmbSnapTo.TabIndex = 36;
            this.cmbSnapTo.SelectedIndexChanged += new System.EventHandler(this.cmbSnapTo_SelectedIndexChanged);
            // 
            // lblFeature
            // 
            this.lblFeature.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblFeature.ForeColor = System.Drawing.Color.Navy;
            this.lblFeature.Location = new System.Drawing.Point(11, 35);
            this.lblFeature.Name = "lblFeature";
            this.lblFeature.Size = new System.Drawing.Size(95, 26);
            this.lblFeature.TabIndex = 35;
            this.lblFeature.Text = "$Feature";
            this.lblFeature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SnapToControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.pnlSnapTo);
            this.Name = "SnapToControl";
            this.Size = new System.Drawing.Size(396, 208);
            this.pnlSnapTo.ResumeLayout(false);
            this.pnlSnapTo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblTxtThreshold)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
