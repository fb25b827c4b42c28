/*
 * Holds the results of one measurement: a phase, a note, a test date, a circuit description and
 * nine electrical values. Each numeric value defaults to double.MinValue as the unset marker. The
 * date is kept in a DateTime that XmlSerializer skips and is written through a string property in
 * a fixed invariant format. VoltageOut falls back to Voltage rounded to one decimal while unset,
 * and stores that fallback on first read. Copy always carries the phase and VoltageOut, and the
 * other values only when results are requested.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using Obsaro.DtaCommon;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Represents a Leakage Reactance Results Fields.
    /// </summary>
    public class LRResultsFields
    {
        private String m_sNote = String.Empty;
        /// <summary>
        /// Starts at DateTime.MinValue, which the string property writes as 0001-01-01 00:00:00
        /// when no date has been set.
        /// </summary>
        private DateTime m_oDateTested = DateTime.MinValue;
        private ECircuitDescription m_eTestCircuitDescription = ECircuitDescription.eUnknown;

        private double m_dCurrent = double.MinValue;
        private double m_dVoltageOut = double.MinValue;
        private double m_dVoltage = double.MinValue;
        private double m_dWatts = double.MinValue;
        private double m_dPfm = double.MinValue;
        private double m_dInductance = double.MinValue;
        private double m_dResistance = double.MinValue;
        private double m_dImpedance = double.MinValue;
        private double m_dReactance = double.MinValue;
        /// <summary>
        /// The phase defaults to PhaseA and has no DefaultValue attribute, so XmlSerializer always
        /// writes it.
        /// </summary>
        private EPhaseDesignations m_ePhaseDesignations = EPhaseDesignations.PhaseA;

        /// <summary>
        /// Phase designations
        /// </summary>
        [XmlAttribute("phase-designations")]
        public EPhaseDesignations PhaseDesignations
        {
            get { return m_ePhaseDesignations; }
            set { m_ePhaseDesignations = value; }
        }

        /// <summary>
        /// Note
        /// </summary>
        [XmlAttribute("note")]
        public String Note
        {
            get { return m_sNote; }
            set { m_sNote = value; }
        }

        /// <summary>
        /// DATE TESTED IN UTC
        /// </summary>
        [XmlIgnore()]
        public DateTime DateTested_UTC
        {
            get { return m_oDateTested; }
            // The value is stored as given; its Kind is neither checked nor converted.
            set { m_oDateTested = value; }
        }

        /// <summary>
        /// The stored value is written with the invariant culture and no zone marker.
        /// An empty or invalid string throws during deserialization.
        /// </summary>
        [XmlAttribute("date-tested-utc")]
        public String XML_DateTestedString_UTC
        {
            // Seconds are the finest unit kept, so fractional seconds are lost on a save and
            // reload.
            get { return m_oDateTested.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture); }
            set { m_oDateTested = ConversionUtil.ParseXmlDate(value); }
        }


        /// <summary>
        /// TEST CIRCUIT DESCRIPTION
        /// </summary>
        [XmlAttribute("test-circuit")]
        [DefaultValue(ECircuitDescription.eUnknown)]
        public ECircuitDescription TestCircuitDescription
        {
            get { return m_eTestCircuitDescription; }
            set { m_eTestCircuitDescription = value; }
        }

        /// <summary>
        /// Current bmp value
        /// </summary>
        [XmlAttribute("current")]
        [DefaultValue(double.MinValue)]
        public double Current
        {
            get { return m_dCurrent; }
            set { m_dCurrent = value; }
        }

        /// <summary>
        /// Voltage Out bmp value
        /// </summary>
        [XmlAttribute("voltage-out")]
        [DefaultValue(double.MinValue)]
        public double VoltageOut
        {
            get 
            {
                // The getter has a side effect. When VoltageOut is unset and Voltage is set, it
                // writes the rounded Voltage into m_dVoltageOut, so later changes to Voltage no
                // longer reach VoltageOut. Serialization reads this getter too, so saving fixes
                // the value. For example, Voltage 12.46 gives 12.5. Math.Round rounds half to
                // even, so 12.25 gives 12.2.
                if (m_dVoltageOut == double.MinValue)
                {
                   if (m_dVoltage != double.MinValue)
                   {
                     m_dVoltageOut = Math.Round(m_dVoltage,1);
                   }
                }

                return m_dVoltageOut; 
            }
            set { m_dVoltageOut = value; }
        }

        /// <summary>
        /// Voltage bmp value
        /// </summary>
        [XmlAttribute("voltage")]
        [DefaultValue(double.MinValue)]
        public double Voltage
        {
            get { return m_dVoltage; }
            set { m_dVoltage = value; }
        }

        /// <summary>
        /// Watts bmp value
        /// </summary>
        [XmlAttribute("watts")]
        [DefaultValue(double.MinValue)]
        public double Watts
        {
            get { return m_dWatts; }
            set { m_dWatts = value; }
        }

        /// <summary>
        /// Pfm bmp value
        /// </summary>
        [XmlAttribute("pfm")]
        [DefaultValue(double.MinValue)]
        public double Pfm
        {
            get { return m_dPfm; }
            set { m_dPfm = value; }
        }

        /// <summary>
        /// Inductance bmp value
        /// </summary>
        [XmlAttribute("inductance")]
        [DefaultValue(double.MinValue)]
        public double Inductance
        {
            get { return m_dInductance; }
            set { m_dInductance = value; }
        }

        /// <summary>
        /// Resistance bmp value
        /// </summary>
        [XmlAttribute("resistance")]
        [DefaultValue(double.MinValue)]
        public double Resistance
        {
            get { return m_dResistance; }
            set { m_dResistance = value; }
        }

        /// <summary>
        /// Impedance bmp value
        /// </summary>
        [XmlAttribute("impedance")]
        [DefaultValue(double.MinValue)]
        public double Impedance
        {
            get { return m_dImpedance; }
            set { m_dImpedance = value; }
        }

        /// <summary>
        /// Reactance bmp value
        /// </summary>
        [XmlAttribute("reactance")]
        [DefaultValue(double.MinValue)]
        public double Reactance
        {
            get { return m_dReactance; }
            set { m_dReactance = value; }
        }

        public LRResultsFields Copy(DataModel oModel, bool bIncludeResults)
        {
            LRResultsFields oNewField = new LRResultsFields();
            // The phase is copied even without results.
            oNewField.m_ePhaseDesignations = m_ePhaseDesignations;
            // Copied through the getter, so the copy gets the stored value or, if that is unset,
            // Voltage rounded to one decimal, even when results are excluded. This read may also
            // store the fallback in the source instance.
            oNewField.VoltageOut = VoltageOut;
            if (bIncludeResults)
            {
                // The note, test date, circuit description and all other readings count as results
                // and are copied only on request.
                oNewField.m_eTestCircuitDescription = m_eTestCircuitDescription;
                oNewField.m_sNote = m_sNote;
                oNewField.m_dCurrent = m_dCurrent;
                oNewField.m_dVoltage= m_dVoltage;
                oNewField.m_dWatts = m_dWatts;
                oNewField.m_dPfm = m_dPfm;
                oNewField.m_dInductance = m_dInductance;
                oNewField.m_dResistance = m_dResistance;
                oNewField.m_dImpedance = m_dImpedance;
                oNewField.m_dReactance = m_dReactance;
                oNewField.m_oDateTested = m_oDateTested;
            }
            return oNewField;
        }
    }
}
