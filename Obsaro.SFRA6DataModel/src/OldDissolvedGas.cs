/*
 * Holds one legacy dissolved-gas reading taken from XML attributes and turns it into a
 * DissolvedGas object. XmlSerializer calls the string property setters, which parse each attribute
 * through obsaro_data.ConvertToDouble into a private double field. When writing, the getters
 * format those doubles back with System.Convert.ToString. ConvertObject copies the doubles into a
 * new DissolvedGas, together with the description mapped through
 * obsaro_data.ConvertToEFluidLocations, so it gives meaningful values only after deserialization
 * has filled the fields.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldDissolvedGas : Convertible<DissolvedGas>
    {
        /// <summary>
        /// Reads only the private fields, not the string properties, so no parsing happens here. A
        /// gas whose attribute never appeared in the XML reaches the new object as double.MinValue,
        /// the field's starting value.
        /// </summary>
        public override DissolvedGas ConvertObject()
        {
            return new DissolvedGas
            {
                Description = obsaro_data.ConvertToEFluidLocations(m_sDescription),
                TopOilTemp = m_dTopOilTemp,
                H2 = m_dH2,
                O2 = m_dO2,
                N2 = m_dN2,
                Ch4 = m_dCh4,
                Co = m_dCo,
                C2H6 = m_dC2H6,
                Co2 = m_dCo2,
                C2H4 = m_dC2H4,
                C2H2 = m_dC2H2,
                TotalGas = m_dTotalGas,
                CombinedGas = m_dCombinedGas,
                EstTCGPercent = m_dEstTCGPercent,
            };
        }

        public override DissolvedGas ConvertObject(string sExeFolder)
        {
            return new DissolvedGas();
        }

        #region Properties

        /// <summary>
        /// The description is kept as plain text; the conversion to a fluid location happens only
        /// in ConvertObject.
        /// </summary>
        [XmlAttribute("description")]
        public string Description
        {
            get { return m_sDescription; }
            set { m_sDescription = value; }
        }

        [XmlAttribute("top_oil_temp")]
        public string TopOilTemp
        {
            // System.Convert.ToString formats with the current culture, so the text written back
            // depends on the machine's number settings. A reading that was never set is written as
            // the string form of double.MinValue.
            get { return System.Convert.ToString(m_dTopOilTemp); }
            // Parsing is left to obsaro_data.ConvertToDouble, which decides what an empty or
            // unreadable attribute becomes.
            set { m_dTopOilTemp = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("h2")]
        public string H2
        {
            get { return System.Convert.ToString(m_dH2); }
            set { m_dH2 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("o2")]
        public string O2
        {
            get { return System.Convert.ToString(m_dO2); }
            set { m_dO2 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("n2")]
        public string N2
        {
            get { return System.Convert.ToString(m_dN2); }
            set { m_dN2 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("ch4")]
        public string Ch4
        {
            get { return System.Convert.ToString(m_dCh4); }
            set { m_dCh4 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("co")]
        public string Co
        {
            get { return System.Convert.ToString(m_dCo); }
            set { m_dCo = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("c2h6")]
        public string C2H6
        {
            get { return System.Convert.ToString(m_dC2H6); }
            set { m_dC2H6 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("co2")]
        public string Co2
        {
            get { return System.Convert.ToString(m_dCo2); }
            set { m_dCo2 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("c2h4")]
        public string C2H4
        {
            get { return System.Convert.ToString(m_dC2H4); }
            set { m_dC2H4 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("c2h2")]
        public string C2H2
        {
            get { return System.Convert.ToString(m_dC2H2); }
            set { m_dC2H2 = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("tot_gas")]
        public string TotalGas
        {
            get { return System.Convert.ToString(m_dTotalGas); }
            set { m_dTotalGas = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("comb_gas")]
        public string CombinedGas
        {
            get { return System.Convert.ToString(m_dCombinedGas); }
            set { m_dCombinedGas = obsaro_data.ConvertToDouble(value); }
        }

        [XmlAttribute("est_tcg_percent")]
        public string EstTCGPercent
        {
            get { return System.Convert.ToString(m_dEstTCGPercent); }
            set { m_dEstTCGPercent = obsaro_data.ConvertToDouble(value); }
        }
        #endregion Properties
        #region Fields

        /// <summary>
        /// Each double below starts at double.MinValue and keeps it unless its setter runs, which
        /// XmlSerializer does only for attributes present on the element. The description starts as
        /// string.Empty rather than null.
        /// </summary>
        private string m_sDescription = string.Empty;
        private double m_dTopOilTemp = double.MinValue;
        private double m_dH2 = double.MinValue;
        private double m_dO2 = double.MinValue;
        private double m_dN2 = double.MinValue;
        private double m_dCh4 = double.MinValue;
        private double m_dCo = double.MinValue;
        private double m_dC2H6 = double.MinValue;
        private double m_dCo2 = double.MinValue;
        private double m_dC2H4 = double.MinValue;
        private double m_dC2H2 = double.MinValue;
        private double m_dTotalGas = double.MinValue;
        private double m_dCombinedGas = double.MinValue;
        private double m_dEstTCGPercent = double.MinValue;

        #endregion Fields
        #region Construction

        public OldDissolvedGas()
        {
        }

        #endregion Construction
    }
}
