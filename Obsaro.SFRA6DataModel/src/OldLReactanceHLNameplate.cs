using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Old nameplate class for LReactanceHL
    /// </summary>
    [Serializable()]
    public class OldLReactanceHLNameplate : Convertible<LReactanceNameplate>
    {
        /// <summary>
        /// Convert to new class.
        /// </summary>
        public override SFRA6DataModel.LReactanceNameplate ConvertObject()
        {
            // Only this overload converts; the exe-folder overload returns an empty nameplate.
            var oLReactance = new LReactanceNameplate();

            // These checks run for their side effect of clearing the global tap changer flags; the
            // position strings are still copied unchanged below.
            CheckForTapChanger(ETapChangerType.DETC, m_sDetc);
            CheckForTapChanger(ETapChangerType.LTC, m_sLtc);

            // Text such as "NA" is kept as the position even after it has cleared the tap changer
            // flag.
            oLReactance.LReactanceFields.V5DETCPosition = m_sDetc;
            oLReactance.LReactanceFields.V5LTCPosition = m_sLtc;
            oLReactance.LReactanceFields.BaseMVA = m_dBaseMVA;
            oLReactance.LReactanceFields.BasekV = m_dBasekV;
            oLReactance.LReactanceFields.Impedance = m_dImpedance;

            return oLReactance; 
        }

        /// <summary>
        /// Convert to new class.
        /// </summary>
        /// <param name="sExeFolder">Folder where the exe is running from.</param>
        public override SFRA6DataModel.LReactanceNameplate ConvertObject(string sExeFolder)
        {
            return new LReactanceNameplate();
        }

        /// <summary>
        /// Check for tap changers based on string and set global flags correspondingly.
        /// </summary>
        /// <param name="eType">Tap changer type.</param>
        /// <param name="value">Position value.</param>
        public void CheckForTapChanger(ETapChangerType eType, string value)
        {
            // This throws if the value is null; the fields default to string.Empty, but the Detc
            // and Ltc setters accept null.
            var value_lower = value.ToLower();
            // The match is case-insensitive but must be exact, so " NA" or "N.A." leaves the flag
            // unchanged.
            if(value_lower.Equals("na") || value_lower.Equals("none") || value_lower.Equals("n/a"))
            {
                // These flags are only ever cleared here, never set to true, so they keep whatever
                // state they had before the conversion when a real position is given.
                switch(eType)
                {
                    case ETapChangerType.DETC:
                        obsaro_data.bHasDETCTapChanger = false;
                        break;
                    case ETapChangerType.LTC:
                        obsaro_data.bHasLTCTapChanger = false;
                        break;     
                }
            }
        }

        #region fields
        private string m_sDetc = string.Empty;
        private string m_sLtc = string.Empty;
        private double m_dBaseMVA = double.MinValue;
        private double m_dBasekV = double.MinValue;
        private double m_dImpedance = double.MinValue;
        #endregion

        /// <summary>
        /// DETC position attribute.
        /// </summary>
        [XmlAttribute("detc")]
        public string Detc
        {
            get { return m_sDetc; }
            set { m_sDetc = value; }
        }

        /// <summary>
        /// LTC position attribute.
        /// </summary>
        [XmlAttribute("ltc")]
        public string Ltc
        {
            get { return m_sLtc; }
            set { m_sLtc = value; }
        }

        /// <summary>
        /// Base MVA attribute.
        /// </summary>
        [XmlAttribute("base_MVA")]
        public string BaseMVA
        {
            get { return Convert.ToString(m_dBaseMVA); }
            set { m_dBaseMVA = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Base kV attribute.
        /// </summary>
        [XmlAttribute("base_kV")]
        public string BasekV
        {
            get { return Convert.ToString(m_dBasekV); }
            set { m_dBasekV = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Impedance attribute.
        /// </summary>
        [XmlAttribute("impedance")]
        public string Impedance
        {
            get { return Convert.ToString(m_dImpedance); }
            set { m_dImpedance = obsaro_data.ConvertToDouble(value); }
        }
    }
}
