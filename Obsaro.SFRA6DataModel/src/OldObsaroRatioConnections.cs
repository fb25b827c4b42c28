/*
 * Holds the twelve connection strings of a legacy ratio-connections record, read from the conn_1
 * to conn_12 attributes. ConvertObject copies them into the ConnectionFields of a new
 * ObsaroRatioConnections. Values pass through unchanged; nothing is parsed, checked or reordered,
 * and conn_N of the XML always becomes ConnectionN of the result.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldObsaroRatioConnections : Convertible<ObsaroRatioConnections>
    {
        public override ObsaroRatioConnections ConvertObject()
        {
            // ConnectionFields = { ... } is a nested object initializer, so the twelve values are
            // set on the ConnectionFields object that the ObsaroRatioConnections constructor
            // already created, not on a new one. If that object were null, this line would throw a
            // NullReferenceException.
            return new ObsaroRatioConnections
            {
                ConnectionFields =
                {
                    Connection1 = m_sConnection1,
                    Connection2 = m_sConnection2,
                    Connection3 = m_sConnection3,
                    Connection4 = m_sConnection4,
                    Connection5 = m_sConnection5,
                    Connection6 = m_sConnection6,
                    Connection7 = m_sConnection7,
                    Connection8 = m_sConnection8,
                    Connection9 = m_sConnection9,
                    Connection10 = m_sConnection10,
                    Connection11 = m_sConnection11,
                    Connection12 = m_sConnection12
                },
            };
        }

        public override ObsaroRatioConnections ConvertObject(string sExeFolder)
        {
            return new ObsaroRatioConnections();
        }

        #region Properties

        /// <summary>
        /// XmlSerializer matches attribute names exactly and case-sensitively. The names conn_1 to
        /// conn_12 must match the files being read, while the property names can change freely.
        /// </summary>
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
        
        [XmlAttribute("conn_7")]
        public string Connection7
        {
            get { return m_sConnection7; }
            set { m_sConnection7 = value; }
        }
        
        [XmlAttribute("conn_8")]
        public string Connection8
        {
            get { return m_sConnection8; }
            set { m_sConnection8 = value; }
        }
        
        [XmlAttribute("conn_9")]
        public string Connection9
        {
            get { return m_sConnection9; }
            set { m_sConnection9 = value; }
        }
        
        [XmlAttribute("conn_10")]
        public string Connection10
        {
            get { return m_sConnection10; }
            set { m_sConnection10 = value; }
        }
        
        [XmlAttribute("conn_11")]
        public string Connection11
        {
            get { return m_sConnection11; }
            set { m_sConnection11 = value; }
        }
        
        /// <summary>
        /// conn_12 is the last attribute mapped; XmlSerializer ignores any further connection
        /// attribute on the element, such as a conn_13.
        /// </summary>
        [XmlAttribute("conn_12")]
        public string Connection12
        {
            get { return m_sConnection12; }
            set { m_sConnection12 = value; }
        }
        #endregion Properties
        #region Fields

        /// <summary>
        /// All twelve fields start as string.Empty, so an attribute absent from the element is
        /// copied as empty text rather than null.
        /// </summary>
        private string m_sConnection1 = string.Empty;
        private string m_sConnection2 = string.Empty;
        private string m_sConnection3 = string.Empty;
        private string m_sConnection4 = string.Empty;
        private string m_sConnection5 = string.Empty;
        private string m_sConnection6 = string.Empty;
        private string m_sConnection7 = string.Empty;
        private string m_sConnection8 = string.Empty;
        private string m_sConnection9 = string.Empty;
        private string m_sConnection10 = string.Empty;
        private string m_sConnection11 = string.Empty;
        private string m_sConnection12 = string.Empty;

        #endregion Fields
        #region Construction

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; all state comes from the
        /// field initializers and the setters.
        /// </summary>
        public OldObsaroRatioConnections()
        {
        }
        
        #endregion Construction
    }
}
