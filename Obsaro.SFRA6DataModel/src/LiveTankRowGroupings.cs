using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Plain holder of three row counts; there is no parameterless constructor, so XmlSerializer
    /// cannot create it on its own.
    /// </summary>
    public class LiveTankRowGroupings
    {
        int m_icNumberOfGroups;
        int m_icRowsPerGroup;
        int m_icRowsBetweenGroups;

        /// <summary>
        /// Gets how many groups are there
        /// </summary>
        [XmlAttribute("group-count")]
        public int NumberOfGroups
        {
            get { return m_icNumberOfGroups; }
            set { m_icNumberOfGroups = value; }
        }

        /// <summary>
        /// Gets who many rows in each group
        /// </summary>
        [XmlAttribute("rows-per-group")]
        public int RowsPerGroup
        {
            get { return m_icRowsPerGroup; }
            set { m_icRowsPerGroup = value; }
        }

        /// <summary>
        /// Gets how many rows are placed in between each group
        /// </summary>
        [XmlAttribute("rows-between-group")]
        public int RowsBetweenGroups
        {
            get { return m_icRowsBetweenGroups; }
            set { m_icRowsBetweenGroups = value; }
        }

        /// <summary>
        /// The info of the newly added live tank rows
        /// </summary>
        /// <param name="iNumGroups"> Number of row groupings</param>
        /// <param name="iRowsGroup">Rows in each group</param>
        /// <param name="iRowsBetween">rows between each group</param>
        public LiveTankRowGroupings(int iNumGroups, int iRowsGroup, int iRowsBetween)
        {
            // Values are stored as given; zero or negative counts are not rejected.
            m_icNumberOfGroups = iNumGroups;
            m_icRowsPerGroup = iRowsGroup;
            m_icRowsBetweenGroups = iRowsBetween;
        }
    }
}
