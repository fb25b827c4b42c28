using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    ///<summary>
    ///Contains mi-2b open test data
    ///</summary>
    public class OldMI2BOpen
    {
        /// <summary>
        /// The m d ins res 1.
        /// </summary>
        private double m_dInsRes1 = double.MinValue;

        /// <summary>
        /// The m d ins res 2.
        /// </summary>
        private double m_dInsRes2 = double.MinValue;

        /// <summary>
        /// The m d ins res 3.
        /// </summary>
        private double m_dInsRes3 = double.MinValue;

        /// <summary>
        /// The m d ins res 4.
        /// </summary>
        private double m_dInsRes4 = double.MinValue;

        /// <summary>
        /// The m d ins res 5.
        /// </summary>
        private double m_dInsRes5 = double.MinValue;

        /// <summary>
        /// The m d ins res 6.
        /// </summary>
        private double m_dInsRes6 = double.MinValue;

        /// <summary>
        /// Gets or sets the ins res 1.
        /// </summary>
        /// <value> Obsaro testing insulation 1. </value>
        [XmlAttribute("ins_res_1")]
        public string InsRes1
        {
            // The six readings are separate attributes, ins_res_1 to ins_res_6, not a list, so
            // each has its own parsed field.
            get { return System.Convert.ToString(m_dInsRes1); }
            set { m_dInsRes1 = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the ins res 2.
        /// </summary>
        /// <value> Obsaro testing insulation 2. </value>
        [XmlAttribute("ins_res_2")]
        public string InsRes2
        {
            get { return System.Convert.ToString(m_dInsRes2); }
            set { m_dInsRes2 = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the ins res 3.
        /// </summary>
        /// <value> Obsaro testing insulation 3. </value>
        [XmlAttribute("ins_res_3")]
        public string InsRes3
        {
            get { return System.Convert.ToString(m_dInsRes3); }
            set { m_dInsRes3 = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the ins res 4.
        /// </summary>
        /// <value> Obsaro testing insulation 4. </value>
        [XmlAttribute("ins_res_4")]
        public string InsRes4
        {
            get { return System.Convert.ToString(m_dInsRes4); }
            set { m_dInsRes4 = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the ins res 5.
        /// </summary>
        /// <value> Obsaro testing insulation 5. </value>
        [XmlAttribute("ins_res_5")]
        public string InsRes5
        {
            get { return System.Convert.ToString(m_dInsRes5); }
            set { m_dInsRes5 = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the ins res 6.
        /// </summary>
        /// <value> Obsaro testing insulation 6. </value>
        [XmlAttribute("ins_res_6")]
        public string InsRes6
        {
            get { return System.Convert.ToString(m_dInsRes6); }
            // Unset readings keep double.MinValue and read back as its text, not as empty.
            set { m_dInsRes6 = obsaro_data.ConvertToDouble(value); }
        }
    }
}
