using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Manual Connection Test
    /// It is part of TTR Manual tests
    /// This will list a group of fields that can be hard coded to suit the data integrity of the test result
    /// </summary>
    public class ManualConnection
    {
        #region Serialized Properties
        /// <summary>
        /// configures the table of Parameters/ hard-coded fields
        /// </summary>
        [XmlElement("manual-connection-fields")]
        public ManualConnectionFields Fields
        {
            get { return m_oFields; }
            set { m_oFields = value; }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Copies the fields through their own Copy, so the new connection shares no field object
        /// with this one. It throws if Fields was set to null.
        /// </summary>
        public ManualConnection Copy(DataModel oModel, bool bIncludeResults)
        {
            ManualConnection oEntry = new ManualConnection();
            oEntry.m_oFields = m_oFields.Copy(oModel, bIncludeResults);
            return oEntry;
        }

        #endregion

        #region Private Data
        /// <summary>
        /// Starts non-null so that Copy works on a newly built connection.
        /// </summary>
        ManualConnectionFields m_oFields = new ManualConnectionFields();
        #endregion Private Data
    }
}
