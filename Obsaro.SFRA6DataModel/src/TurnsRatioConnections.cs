using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Contains the data model that holds the connections of for the user selected mode from the interface.
    /// This is the data model itself,not a "container" for this data.
    /// </summary>
    public class TurnsRatioConnections
    {
        #region Public Property Methods

        /// <summary>
        /// Contains connection data
        /// </summary>
        [XmlElement("ratio-connection-fields")]
        public ConnectionFields ConnectionFields
        {
            get { return m_oConnectionFields; }
            set { m_oConnectionFields = value; }
        }

        /// <summary>
        /// There is no results flag here; connection fields are always copied in full through
        /// ConnectionFields.Copy.
        /// </summary>
        public TurnsRatioConnections Copy(DataModel oModel)
        {
            TurnsRatioConnections oNew = new TurnsRatioConnections();
            // Throws if ConnectionFields was set to null, for example by the serializer or a
            // caller.
            oNew.ConnectionFields = ConnectionFields.Copy(oModel);
            return oNew;
        }
        #endregion
        #region Private variables
        ConnectionFields m_oConnectionFields = new ConnectionFields();
        #endregion
    }
}
