/*
 * Holds the six connection strings of a legacy exciting-connections record, read from the conn_1
 * to conn_6 attributes. ConvertObject copies them unchanged into a new ExcitingConnections,
 * keeping each number's position.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldExcitingConnections : Convertible<ExcitingConnections>
    {
        /// <summary>
        /// No parsing or mapping is done: each string is passed through exactly as read, and conn_N
        /// always becomes ConnectionN of the result.
        /// </summary>
        public override ExcitingConnections ConvertObject()
        {
            return new ExcitingConnections
            {
                Connection1 = m_sConnection1,
                Connection2 = m_sConnection2,
                Connection3 = m_sConnection3,
                Connection4 = m_sConnection4,
                Connection5 = m_sConnection5,
                Connection6 = m_sConnection6,
            };
        }

        public override ExcitingConnections ConvertObject(string sExeFolder)
        {
            return new ExcitingConnections();
        }

        #region Properties

        [XmlAttribute("conn_1")]
        public string Connection1
        {
            get { return m_sConnection1; }
            set { m_sConnection1 = value; }
        }

        [XmlAttribute("conn_2")]
        public string Connection2
        {
            get { return m_sConnection2; }
            set { m_sConnection2 = value; }
        }

        [XmlAttribute("conn_3")]
        public string Connection3
        {
            get { return m_sConnection3; }
            set { m_sConnection3 = value; }
        }

        [XmlAttribute("conn_4")]
        public string Connection4
        {
            get { return m_sConnection4; }
            set { m_sConnection4 = value; }
        }

        [XmlAttribute("conn_5")]
        public string Connection5
        {
            get { return m_sConnection5; }
            set { m_sConnection5 = value; }
        }

        [XmlAttribute("conn_6")]
        public string Connection6
        {
            get { return m_sConnection6; }
            set { m_sConnection6 = value; }
        }
        #endregion Properties
        #region Fields

        /// <summary>
        /// Fields start as string.Empty rather than null, so ConvertObject copies empty text for
        /// any connection the file omits.
        /// </summary>
        private string m_sConnection1 = string.Empty;
        private string m_sConnection2 = string.Empty;
        private string m_sConnection3 = string.Empty;
        private string m_sConnection4 = string.Empty;
        private string m_sConnection5 = string.Empty;
        private string m_sConnection6 = string.Empty;

        #endregion Fields
        #region Construction

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; all state comes from the
        /// field initializers and the setters.
        /// </summary>
        public OldExcitingConnections()
        {
        }
        
        #endregion Construction
    }
}
