/*
 * A legend row for one plotted overlay, made of a visibility checkbox, a number label, a delete
 * button and a description label. The public constructor copies the overlay's number, short and
 * full IDs and close permission from an OverlayInfo onto those controls and wires the checkbox and
 * delete handlers. Ticking the checkbox writes IsVisible back to the OverlayInfo and notifies the
 * hosting LegendForm. The delete button removes the overlay from its PlotModel and the row from
 * its FileGroup. Teardown, called from Dispose, unhooks both handlers.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Obsaro.Plotting.Model;
using Solvonex.Classes;
using Obsaro.Plotting.LocalizedStrings;
using Syncfusion.Windows.Forms.Tools;

namespace Obsaro.Plotting.UI.Legend
{
    /// <summary>
    /// Legend entry representing one file (overlay) on the plot.
    /// </summary>
    public partial class FileItem : System.Windows.Forms.UserControl
    {
        private int m_iFileNumber;
        private PlotModel m_oPlotModel;
        private GroupBase m_oParentGroup;    
        private SignalControl m_oSignalControl;
        private PlotXAxis m_oXAxis;
        private OverlayInfo m_oOverlayInfo;

        #region Properties
        /// <summary>
        /// Returns true if the underlying trace is visible; false otherwise
        /// </summary>
        public bool IsChecked
        {
            // An Indeterminate state counts as not visible, since only Checked yields true.
            get { return (cbFileVisible.CheckState == CheckState.Checked); }
        }
        public bool IsCheckable
        {
            set { cbFileVisible.Enabled = value; }
        }
        public string FileName
        {
            get { return lblDescription.Text; }
            set { lblDescription.Text = value; }
        }
        /// <summary>
        /// Gets/Sets the group to which this item belongs
        /// </summary>
        public GroupBase ParentGroup
        {
            get { return m_oParentGroup; }
            set { m_oParentGroup = value; }
        }       
        public Button DeleteButton
        {
            get { return btnDelete;}
        }
        public CheckBoxAdv VisibleCheckbox
        {
            get { return cbFileVisible;}
        }
        public int FileNumber
        {
            get { return m_iFileNumber; }
            set
            {
                m_iFileNumber = value;
                // For example 3 becomes "#3."; this replaces the placeholder text set by
                // InitLiterals during construction.
                lblFileNumber.Text = String.Format("#{0}.", value); 
                SetToolTip(value);
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Required for Windows.Forms Class Composition Designer support
        /// </summary>
        public FileItem() : this(false) { }
        /// <summary>
        /// Constructor used to populate the legend based on the list of files displayed on the plot
        /// </summary>
        /// <param name="oSignalControl">The signal control displaying the trace</param>
        /// <param name="oParentGroup"></param>
        public FileItem(SignalControl oSignalControl, GroupBase oParentGroup, OverlayInfo oInfo)
            : this(true)
        {
            m_oSignalControl = oSignalControl;
            m_oOverlayInfo = oInfo;
            // btnDelete_Click checks this for null before removing the overlay.
            m_oPlotModel = oInfo.ParentPlotModel;
            m_oXAxis = oInfo.XAxisInfo.XAxis;
            m_oParentGroup = oParentGroup;

            FileNumber = oInfo.OverlayNumber;
            // Hides the delete button when the overlay may not be closed.
            btnDelete.Visible = oInfo.IsCloseEnabled;

            // The short ID is shown in the row, and the full ID appears as the label's tooltip.
            lblDescription.Text = oInfo.TerseID;
            toolTip1.SetToolTip(this.lblDescription, oInfo.ID);
            toolTip1.SetToolTip(this.btnDelete, SR.PlotLegend_DelFile);

            btnDelete.Click += new EventHandler(btnDelete_Click);
        }

        /// <summary>
        /// Private constructor
        /// </summary>
        private FileItem(bool bWithEventHandlers)
        {
            InitializeComponent();

            //these assignments had to be made outside InitializeComponent because
            //they were overwritten there
            this.Left = 2;
            // The designer places the description label at x=78 with width 352, so the row becomes
            // 431 pixels wide, one past the label's right edge.
            this.Width = lblDescription.Right + 1;
            lblDescription.Text = string.Empty;

            // The parameterless designer path passes false because it has no OverlayInfo, and the
            // checkbox handler writes to it.
            if (bWithEventHandlers)
            {
                cbFileVisible.CheckStateChanged += new EventHandler(cbFileVisible_CheckStateChanged);
            }

            InitLiterals();
        }

        protected virtual void Teardown()
        {
            // Removing a handler that was never added has no effect, so this also covers items
            // built without handlers.
            cbFileVisible.CheckStateChanged -= new EventHandler(cbFileVisible_CheckStateChanged);
            btnDelete.Click -= new EventHandler(btnDelete_Click);
        }
        #endregion

        #region Event Handlers
        private void cbFileVisible_CheckStateChanged(object sender, EventArgs e)
        {
            // Requires the item's top-level control to be a LegendForm, or the cast throws.
            m_oOverlayInfo.IsVisible = cbFileVisible.Checked;
            ((LegendForm)TopLevelControl).HandleFileVisibilityChanged();
        }

        private void btnDelete_Click(object oSender, System.EventArgs e)
        {
            // The overlay leaves the model first, then the parent group, which must be a
            // FileGroup, drops this row.
            if (m_oPlotModel != null)
            {
                m_oPlotModel.RemoveOverlay(m_oOverlayInfo);
            }
            ((FileGroup)m_oParentGroup).RemoveFileItem(this);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Keeps the description filling the row to its right edge; with the label at x=78, a
            // 431-pixel row gives it 353 pixels.
            lblDescription.Width = this.Width - lblDescription.Left;
        }
        #endregion

        #region Helper Methods
        private void SetToolTip(int iFileNumber)
        {
        }
        #endregion

        #region Localization
        void InitLiterals()
        {
            // Placeholder number text; the public constructor overwrites it through FileNumber.
            lblFileNumber.Text = SR.Number9;
        }
        #endregion
    }
}
