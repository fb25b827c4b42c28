/*
 * Reads six connection strings from the conn_1 to conn_6 attributes through XmlSerializer and
 * copies them one to one into an ExcitingConnections object. Each connection is kept as plain text
 * with no parsing, so ConvertObject() only transfers values. An attribute missing from the XML
 * arrives as an empty string.
 */
#region using

using System.Xml.Serialization;

#endregion using

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// obsaro_test element represents exciting test connections
    /// </summary>
    public class OldExcConns : Convertible<ExcitingConnections>
    {
        #region Public

        /// <summary>
        /// Converts object
        /// </summary>
        /// <returns>Possibly corrected root element</returns>
        public override ExcitingConnections ConvertObject()
        {
            // Built with an object initializer in one step: Conn1 goes to Connection1, and so on
            // through Conn6 to Connection6, without trimming or validation.
            return new ExcitingConnections
            {
                Connection1 = m_sConn1,
                Connection2 = m_sConn2,
                Connection3 = m_sConn3,
                Connection4 = m_sConn4,
                Connection5 = m_sConn5,
                Connection6 = m_sConn6
            };
        }

        /// <summary>
        /// Wrong implementation of the interface method
        /// </summary>
        /// <param name="sExeFolder">Name of the exe folder</param>
        /// <returns>New empty exciting connections</returns>
        public override ExcitingConnections ConvertObject(string sExeFolder)
        {
            // Ignores sExeFolder and the six stored connections, returning an ExcitingConnections
            // with its constructor defaults.
            return new ExcitingConnections();
        }
        #endregion Public

        #region Properties

        /// <summary>
        /// Conn_1
        /// </summary>
        [XmlAttribute("conn_1")]
        public string Conn1
        {
            // Pass-through accessor: XmlSerializer reads it when writing and sets it only when
            // conn_1 is present in the XML.
            get	
            {
                return m_sConn1;
            }
            set
            {
                m_sConn1 = value;
            }
        }

        /// <summary>
        /// Conn_2
        /// </summary>
        [XmlAttribute("conn_2")]
        public string Conn2
        {
            get
            {
                return m_sConn2;
            }
            set
            {
                m_sConn2 = value;
            }
        }

        /// <summary>
        /// Conn_3
        /// </summary>
        [XmlAttribute("conn_3")]
        public string Conn3
        {
            get
            {
                return m_sConn3;
            }
            set
            {
                m_sConn3 = value;
            }
        }

        /// <summary>
        /// Conn_4
        /// </summary>
        [XmlAttribute("conn_4")]
        public string Conn4
        {
            get
            {
                return m_sConn4;
            }
            set
            {
                m_sConn4 = value;
            }
        }

        /// <summary>
        /// Conn_5
        /// </summary>
        [XmlAttribute("conn_5")]
        public string Conn5
        {
            get
            {
                return m_sConn5;
            }
            set
            {
                m_sConn5 = value;
            }
        }

        /// <summary>
        /// Conn_6
        /// </summary>
        [XmlAttribute("conn_6")]
        public string Conn6
        {
            get
            {
                return m_sConn6;
            }
            set
            {
                m_sConn6 = value;
            }
        }


        #endregion Properties

        #region Private

        #region Data

        /// <summary>
        /// Empty-string defaults let a partly filled element still convert, with any unspecified
        /// connection passed on as empty text.
        /// </summary>
        private string m_sConn1 = string.Empty;
        private string m_sConn2 = string.Empty;
        private string m_sConn3 = string.Empty;
        private string m_sConn4 = string.Empty;
        private string m_sConn5 = string.Empty;
        private string m_sConn6 = string.Empty;
        #endregion Data

        #endregion Private
    }
}
