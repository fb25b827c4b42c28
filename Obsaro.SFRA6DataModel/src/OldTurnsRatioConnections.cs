/*
 * Reads twelve free-text connection labels, conn_1 to conn_12, from a legacy XML element and
 * copies them into a TurnsRatioConnections. Each property stores its attribute as read.
 * ConvertObject moves the twelve backing fields across one to one with no parsing, so conn_N lands
 * in ConnectionN. Missing attributes arrive as empty strings because every field starts empty.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldTurnsRatioConnections : Convertible<TurnsRatioConnections>
    {
        /// <summary>
        /// Builds the result with a nested object initializer. ConnectionFields = { ... } has no
        /// new, so it sets properties on the ConnectionFields instance that the
        /// TurnsRatioConnections constructor already created instead of replacing it. That instance
        /// must exist after construction, or the first assignment throws a NullReferenceException.
        /// </summary>
        public override TurnsRatioConnections ConvertObject()
        {
            // For example, an element with only conn_1="H1" and conn_2="X1" yields Connection1
            // "H1", Connection2 "X1" and the other ten as empty strings.
            return new TurnsRatioConnections()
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
                    }
            };
        }

        public override TurnsRatioConnections ConvertObject(string sExeFolder)
        {
            return new TurnsRatioConnections();
        }

        /// <summary>
        /// Each backing field starts as string.Empty because XmlSerializer calls the setter only
        /// for attributes it finds, so an absent attribute maps to an empty label, not null.
        /// </summary>
        private string m_sConnection1 = string.Empty;

        [XmlAttribute("conn_1")]
        public string Connection1
        {
            get
            {
                return m_sConnection1;
            }
            set
            {
                // The setter stores the value without trimming or checking, so whitespace or an
                // empty attribute is kept exactly as written.
                m_sConnection1 = value;
            }
        }

        private string m_sConnection2 = string.Empty;

        [XmlAttribute("conn_2")]
        public string Connection2
        {
            get
            {
                return m_sConnection2;
            }
            set
            {
                m_sConnection2 = value;
            }
        }

        private string m_sConnection3 = string.Empty;

        [XmlAttribute("conn_3")]
        public string Connection3
        {
            get
            {
                return m_sConnection3;
            }
            set
            {
                m_sConnection3 = value;
            }
        }

        private string m_sConnection4 = string.Empty;

        [XmlAttribute("conn_4")]
        public string Connection4
        {
            get
            {
                return m_sConnection4;
            }
            set
            {
                m_sConnection4 = value;
            }
        }

        private string m_sConnection5 = string.Empty;

        [XmlAttribute("conn_5")]
        public string Connection5
        {
            get
            {
                return m_sConnection5;
            }
            set
            {
                m_sConnection5 = value;
            }
        }

        private string m_sConnection6 = string.Empty;

        [XmlAttribute("conn_6")]
        public string Connection6
        {
            get
            {
                return m_sConnection6;
            }
            set
            {
                m_sConnection6 = value;
            }
        }

        private string m_sConnection7 = string.Empty;

        [XmlAttribute("conn_7")]
        public string Connection7
        {
            get
            {
                return m_sConnection7;
            }
            set
            {
                m_sConnection7 = value;
            }
        }

        private string m_sConnection8 = string.Empty;

        [XmlAttribute("conn_8")]
        public string Connection8
        {
            get
            {
                return m_sConnection8;
            }
            set
            {
                m_sConnection8 = value;
            }
        }

        private string m_sConnection9 = string.Empty;

        [XmlAttribute("conn_9")]
        public string Connection9
        {
            get
            {
                return m_sConnection9;
            }
            set
            {
                m_sConnection9 = value;
            }
        }

        private string m_sConnection10 = string.Empty;

        [XmlAttribute("conn_10")]
        public string Connection10
        {
            get
            {
                return m_sConnection10;
            }
            set
            {
                m_sConnection10 = value;
            }
        }

        private string m_sConnection11 = string.Empty;

        [XmlAttribute("conn_11")]
        public string Connection11
        {
            get
            {
                return m_sConnection11;
            }
            set
            {
                m_sConnection11 = value;
            }
        }

        /// <summary>
        /// conn_12 is the last label; another connection would need a field, a property and a line
        /// in ConvertObject's initializer, all kept in step.
        /// </summary>
        private string m_sConnection12 = string.Empty;

        [XmlAttribute("conn_12")]
        public string Connection12
        {
            get
            {
                return m_sConnection12;
            }
            set
            {
                m_sConnection12 = value;
            }
        }

    }
}
