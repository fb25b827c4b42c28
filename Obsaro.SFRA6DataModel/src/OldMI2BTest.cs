using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    ///<summary>
    ///Contains mi-2b test data
    ///</summary>
    public class OldMI2BTest
    {
        /// <summary>
        /// The m d ir volts.
        /// </summary>
        private double m_dIRVolts = double.MinValue;

        /// <summary>
        /// The m s note.
        /// </summary>
        private string m_sNote = string.Empty;

        /// <summary>
        /// The m o mi 2 b open.
        /// </summary>
        private OldMI2BOpen m_oMI2BOpen = new OldMI2BOpen();

        /// <summary>
        /// The m o mi 2 b closed.
        /// </summary>
        private List<OldMI2BClosed> m_oMI2BClosed = new List<OldMI2BClosed>();

        /// <summary>
        /// Gets or sets the mi 2 b open.
        /// </summary>
        /// <value> The mi 2 b open. </value>
        [XmlElement("mi_2b_open")]
        public OldMI2BOpen MI2BOpen
        {
            // A single open record per test, unlike the closed records, which form a list.
            get { return m_oMI2BOpen; }
            set { m_oMI2BOpen = value; }
        }

        /// <summary>
        /// Gets or sets the mi 2 b closed.
        /// </summary>
        /// <value> The mi 2 b closed. </value>
        [XmlElement("mi_2b_closed")]
        public List<OldMI2BClosed> MI2BClosed
        {
            // Closed records come as repeated mi_2b_closed elements with no wrapper; the default
            // list is empty, but the setter allows null.
            get { return m_oMI2BClosed; }
            set { m_oMI2BClosed = value; }
        }

        /// <summary>
        /// Gets or sets the ir volts.
        /// </summary>
        /// <value> The ir volts. </value>
        [XmlAttribute("ir_volts")]
        public string IRVolts
        {
            // Parsed on set; an unset value reads back as the text of double.MinValue.
            get { return System.Convert.ToString(m_dIRVolts); }
            set { m_dIRVolts = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the note.
        /// </summary>
        /// <value> Obsaro test note. </value>
        [XmlAttribute("note")]
        public string Note
        {
            get { return m_sNote; }
            set { m_sNote = value; }
        }
    }
}
