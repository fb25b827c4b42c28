/*
 * Holds a line id and DETC and LTC positions as XML attributes, plus two text forms of those
 * positions that are kept out of XML. Setting either int position to int.MinValue stores the
 * matching DataModel constant, NO_DETC_POSITION or NO_LTC_POSITION, instead.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class LRIdFields
    {
        private string m_sLineId = string.Empty;
        /// <summary>
        /// Both positions start at 0, the int default, not at the no-position constants. Only an
        /// explicit int.MinValue assignment, from code or from XML holding that value, yields those
        /// constants.
        /// </summary>
        private int m_iDETC;
        private int m_iLTC;

        [XmlAttribute("line_id")]
        public string LineId
        {
            get { return m_sLineId; }
            set { m_sLineId = value; }
        }

        [XmlAttribute("detc")]
        public int DETCPosition
        {
            get { return m_iDETC; }
            set
            {
                if (value == int.MinValue)
                    m_iDETC = DataModel.NO_DETC_POSITION;
                else
                    m_iDETC = value;
            }
        }

        [XmlAttribute("ltc")]
        public int LTCPosition
        {
            get { return m_iLTC; }
            set
            {
                if (value == int.MinValue)
                    m_iLTC = DataModel.NO_LTC_POSITION;
                else
                    m_iLTC = value;
            }
        }

        /// <summary>
        /// V5LTCPosition Field From *.TDB11 
        /// </summary>
        [XmlIgnore()]
        public String V5LTCPosition
        {
            get { return m_sV5LTCPosition; }
            set { m_sV5LTCPosition = value; }
        }

        /// <summary>
        /// V5DETCPosition Field From *.TDB11 
        /// </summary>
        [XmlIgnore()]
        public String V5DETCPosition
        {
            get { return m_sV5DETCPosition; }
            set { m_sV5DETCPosition = value; }
        }

        private String m_sV5DETCPosition = String.Empty;
        private String m_sV5LTCPosition = String.Empty;

    }
}
