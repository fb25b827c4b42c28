/*
 * Holds one legacy winding-resistance row: two connection labels and a resistance value. The
 * resistance is exposed twice over one field: as attribute text wdg_res for XML, and as a double
 * marked XmlIgnore for code. Writing either property therefore changes what the other returns.
 */
using System;
using System.Xml.Serialization;
using CysaRo;

namespace Obsaro.SFRA6DataModel
{
    public class OldManualWindingResistance
    {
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

        [XmlAttribute("wdg_res")]
        public string WindingResistanceAsString
        {
            get { return Convert.ToString(m_dWindingResistance); }
            set { m_dWindingResistance = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// XmlIgnore keeps this public read/write property out of the XML; without it the
        /// serializer would also emit the same value as a child element. If wdg_res is absent, this
        /// reads double.MinValue.
        /// </summary>
        [XmlIgnore]
        public double WindingResistance
        {
            get { return m_dWindingResistance; }
            set { m_dWindingResistance = value; }
        }

        string m_sConn1 = string.Empty;
        string m_sConn2 = string.Empty;
        double m_dWindingResistance = double.MinValue;
    }
}
