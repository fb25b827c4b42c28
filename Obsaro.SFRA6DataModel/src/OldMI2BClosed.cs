using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    ///<summary>
    ///Contains mi-2b closed test data
    ///</summary>
    public class OldMI2BClosed
    {
        /// <summary>
        /// The m d ins res.
        /// </summary>
        private double m_dInsRes = double.MinValue;

        /// <summary>
        /// The m d ct res.
        /// </summary>
        private double m_dCTRes = double.MinValue;

        /// <summary>
        /// The m d pressure.
        /// </summary>
        private double m_dPressure = double.MinValue;

        /// <summary>
        /// The m d moisture.
        /// </summary>
        private double m_dMoisture = double.MinValue;

        /// <summary>
        /// The m d dew point.
        /// </summary>
        private double m_dDewPoint = double.MinValue;

        /// <summary>
        /// The m s mi id.
        /// </summary>
        private string m_sMiId = string.Empty;

        /// <summary>
        /// The m s dp units.
        /// </summary>
        private string m_sDPUnits = string.Empty;

        /// <summary>
        /// Gets or sets the older formatted ins res.
        /// </summary>
        /// <value> The older formatted ins res. </value>
        [XmlAttribute("ins_res")]
        public string InsRes
        {
            // An unset value reads back as the text of double.MinValue, the marker for a missing
            // reading.
            get { return System.Convert.ToString(m_dInsRes); }
            set { m_dInsRes = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the older formatted ct res.
        /// </summary>
        /// <value> The older formatted ct res. </value>
        [XmlAttribute("ct_res")]
        public string CTRes
        {
            get { return System.Convert.ToString(m_dCTRes); }
            set { m_dCTRes = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the older formatted pressure loss.
        /// </summary>
        /// <value> The older formatted pressure loss. </value>
        [XmlAttribute("pressure")]
        public string Pressure
        {
            get { return System.Convert.ToString(m_dPressure); }
            // Pressure is parsed to double through obsaro_data.ConvertToDouble, so any units in
            // the text must already be gone.
            set { m_dPressure = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the older formatted moisture.
        /// </summary>
        /// <value> The older formatted moisture. </value>
        [XmlAttribute("moisture")]
        public string Moisture
        {
            get { return System.Convert.ToString(m_dMoisture); }
            set { m_dMoisture = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the older dewpoint.
        /// </summary>
        /// <value> The older dewpoint. </value>
        [XmlAttribute("dew_point")]
        public string DewPoint
        {
            get { return System.Convert.ToString(m_dDewPoint); }
            // The dew point is numeric, but its units sit in the separate dpt_units text
            // attribute, so both must be read together.
            set { m_dDewPoint = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Gets or sets the older mi id.
        /// </summary>
        /// <value> The older mi id. </value>
        [XmlAttribute("mi_id")]
        public string MiId
        {
            // Kept as text; the property is spelled MiId here, unlike MIId in the MI29 classes.
            get { return m_sMiId; }
            set { m_sMiId = value; }
        }

        /// <summary>
        /// Gets or sets the older dew point units.
        /// </summary>
        /// <value> The older dew point units. </value>
        [XmlAttribute("dpt_units")]
        public string DPUnits
        {
            get { return m_sDPUnits; }
            // Kept as raw text and never checked against the dew point value.
            set { m_sDPUnits = value; }
        }
    }
}
