/*
 * Holds the state of one overlay plot: the data model that supplies its data, the owning
 * PlotModel, its X axis, a full and a terse ID, an overlay number, and flags for visibility, a
 * shared X axis and whether it can be closed; every property is a plain get/set with no checks.
 */
using Obsaro.Plotting;
using Obsaro.Plotting.UI;
using Solvonex.Classes;

namespace Obsaro.Plotting.Model
{
    /// <summary>
    /// This class represents the model for an overlay plot.
    /// </summary>
    public class OverlayInfo
    {
        /// <summary>
        /// Not set by the constructor, so it stays 0 until OverlayNumber is assigned.
        /// </summary>
        private int m_IOverlayNumber;
        /// <summary>
        /// Overlays start visible and closable, but not on a common X axis, until these flags are
        /// changed.
        /// </summary>
        private bool m_bIsVisble = true;
        private bool m_bIsCommonXAxis = false;
        private bool m_bIsCloseEnabled = true;

        private object m_oDataModel;

        /// <summary>
        /// Exposed through the ID property; both IDs stay null until assigned.
        /// </summary>
        private string m_sFullID;
        private string m_sTerseID;

        private XAxisInfo m_oXAxisInfo;
        private PlotModel m_oParent;

        /// <summary>
        /// Creates an overlay for the given data model.
        /// </summary>
        /// <param name="oDataModel"></param>
        public OverlayInfo(object oDataModel)
        {
            // Stored as given with no null check, so a null data model is accepted.
            m_oDataModel = oDataModel;
        }

        /// <summary>
        /// The data model that supplies the overlaid data.
        /// </summary>
        public object DataModel
        {
            get { return m_oDataModel; }
            set { m_oDataModel = value; }
        }

        /// <summary>
        /// The PlotModel that owns this overlay.
        /// </summary>
        public PlotModel ParentPlotModel
        {
            get { return m_oParent; }
            set { m_oParent = value; }
        }

        public XAxisInfo XAxisInfo
        {
            get { return m_oXAxisInfo; }
            set { m_oXAxisInfo = value; }
        }

        public string ID
        {
            get { return m_sFullID; }
            set { m_sFullID = value; }
        }

        public string TerseID
        {
            get { return m_sTerseID; }
            set { m_sTerseID = value; }
        }

        public int OverlayNumber
        {
            get { return m_IOverlayNumber; }
            set { m_IOverlayNumber = value; }
        }

        public bool IsVisible
        {
            get { return m_bIsVisble; }
            set { m_bIsVisble = value; }
        }

        public bool IsCommonXAxis
        {
            get { return m_bIsCommonXAxis; }
            set { m_bIsCommonXAxis = value; }
        }

        public bool IsCloseEnabled
        {
            get { return m_bIsCloseEnabled; }
            set { m_bIsCloseEnabled = value; }
        }
    }
}
