/*
 * Holds twelve legacy ratio connection strings and copies them, in order, into an
 * ObsaroRatioConnections. Each conn_N attribute fills one string field, and ConvertObject passes
 * field N to ConnectionN, so conn_3 ends up in Connection3.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Twelve ratio connection strings read from the conn_1 to conn_12 attributes and converted
    /// into ObsaroRatioConnections.
    /// </summary>
    public class OldDR35Conns : Convertible<ObsaroRatioConnections>
    {
        /// <summary>
        /// ConnectionFields = { ... } is a nested object initializer. It sets properties on the
        /// ConnectionFields object the new ObsaroRatioConnections already holds instead of
        /// assigning a new one. That object must therefore be non-null after construction, or this
        /// line throws NullReferenceException. The backing fields are read directly, so an
        /// attribute conn_3="X" becomes Connection3 "X".
        /// </summary>
        public override ObsaroRatioConnections ConvertObject()
        {
            return new ObsaroRatioConnections() { ConnectionFields = { Connection1 = m_sConn1, Connection2 = m_sConn2, Connection3 = m_sConn3, Connection4 = m_sConn4, Connection5 = m_sConn5, Connection6 = m_sConn6, Connection7 = m_sConn7, Connection8 = m_sConn8, Connection9 = m_sConn9, Connection10 = m_sConn10, Connection11 = m_sConn11, Connection12 = m_sConn12 } };
        }

        /// <summary>
        /// The folder-path overload returns an ObsaroRatioConnections with none of the twelve
        /// strings copied.
        /// </summary>
        public override ObsaroRatioConnections ConvertObject(string sExeFolder)
        {
            return new ObsaroRatioConnections();
        }

        /// <summary>
        /// The attribute names conn_1 to conn_12 are what must match the legacy XML. Property names
        /// can change without affecting reading.
        /// </summary>
        [XmlAttribute("conn_1")]
        public string Conn1
        {
            get { return m_sConn1; }
            set { m_sConn1 = value; }
        }
        [XmlAttribute("conn_2")]
        public string Conn2
        {
            get { return m_sConn2; }
            set { m_sConn2 = value; }
        }
        [XmlAttribute("conn_3")]
        public string Conn3
        {
            get { return m_sConn3; }
            set { m_sConn3 = value; }
        }
        [XmlAttribute("conn_4")]
        public string Conn4
        {
            get { return m_sConn4; }
            set { m_sConn4 = value; }
        }
        [XmlAttribute("conn_5")]
        public string Conn5
        {
            get { return m_sConn5; }
            set { m_sConn5 = value; }
        }
        [XmlAttribute("conn_6")]
        public string Conn6
        {
            get { return m_sConn6; }
            set { m_sConn6 = value; }
        }
        [XmlAttribute("conn_7")]
        public string Conn7
        {
            get { return m_sConn7; }
            set { m_sConn7 = value; }
        }
        [XmlAttribute("conn_8")]
        public string Conn8
        {
            get { return m_sConn8; }
            set { m_sConn8 = value; }
        }
        [XmlAttribute("conn_9")]
        public string Conn9
        {
            get { return m_sConn9; }
            set { m_sConn9 = value; }
        }
        [XmlAttribute("conn_10")]
        public string Conn10
        {
            get { return m_sConn10; }
            set { m_sConn10 = value; }
        }
        [XmlAttribute("conn_11")]
        public string Conn11
        {
            get { return m_sConn11; }
            set { m_sConn11 = value; }
        }
        [XmlAttribute("conn_12")]
        public string Conn12
        {
            get { return m_sConn12; }
            set { m_sConn12 = value; }
        }

        /// <summary>
        /// All twelve fields start empty, so a record missing some conn_N attributes converts those
        /// connections to empty strings rather than null.
        /// </summary>
        private string m_sConn1 = string.Empty;
        private string m_sConn2 = string.Empty;
        private string m_sConn3 = string.Empty;
        private string m_sConn4 = string.Empty;
        private string m_sConn5 = string.Empty;
        private string m_sConn6 = string.Empty;
        private string m_sConn7 = string.Empty;
        private string m_sConn8 = string.Empty;
        private string m_sConn9 = string.Empty;
        private string m_sConn10 = string.Empty;
        private string m_sConn11 = string.Empty;
        private string m_sConn12 = string.Empty;
    }

}
