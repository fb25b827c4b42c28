/*
 * Holds the measured values for one phase of an LR test as read from XML, each numeric value
 * exposed to the serializer as a string and stored as a double. ConvertObject copies the
 * measurements, the note and the test time into an LRResultsFields tagged with the phase
 * designation the caller passes in. The string Phase label is not read there, so the caller maps
 * it to a designation, as M4kLr3 and M4kLrSingleTest do. M4kLrPerPhaseData derives from this class
 * and adds per-phase percent results.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;

namespace Obsaro.SFRA6DataModel
{
    public class M4kLrPhaseData
    {
        #region Member Variables
        private string m_sPhase = String.Empty;
        /// <summary>
        /// Numeric fields start at Double.MinValue and keep it when no element sets them;
        /// ConvertObject copies that value through unchanged, except for voltage.
        /// </summary>
        private double m_dCurrent = Double.MinValue;
        private double m_dVoltage = Double.MinValue;
        private double m_dWatts = Double.MinValue;
        private double m_dPowerFactor = Double.MinValue;
        private double m_dInductance = Double.MinValue;
        private double m_dResistance = Double.MinValue;
        private double m_dReactance = Double.MinValue;
        private double m_dImpedance = Double.MinValue;
        private double m_dFrequency = Double.MinValue;
        private string m_sRating = String.Empty;
        private string m_sNote = String.Empty;
        /// <summary>
        /// Defaults to the UTC time at construction, so a reading with no testTime element converts
        /// with the moment the object was created.
        /// </summary>
        private DateTime m_oTestTime = System.DateTime.UtcNow;
        private double m_dAirTemperature = double.MinValue;
        private double m_dHumidity = double.MinValue;
        #endregion

        #region Functions
        /// <summary>
        /// ConvertObject
        /// </summary>
        /// <param name="ePhaseDesignation"></param>
        /// <returns></returns>
        public LRResultsFields ConvertObject(EPhaseDesignations ePhaseDesignation)
        {
            // Voltage is the only scaled value: it is multiplied by 1000, so 13.8 becomes 13800.
            // When voltage was never set, Double.MinValue times 1000 overflows to negative
            // infinity rather than staying at Double.MinValue.
            LRResultsFields oLRResultsFields = new LRResultsFields()
            {
                Current = m_dCurrent,
                DateTested_UTC = m_oTestTime,
                Impedance = m_dImpedance,
                Inductance = m_dInductance,
                Note = m_sNote,
                Pfm = m_dPowerFactor,
                PhaseDesignations = ePhaseDesignation,
                Reactance = m_dReactance,
                Resistance = m_dResistance,
                Voltage = m_dVoltage * 1000.0,
                Watts = m_dWatts,
            };

            return oLRResultsFields;
        }

        #endregion

        #region Properties
        /// <summary>
        /// phase
        /// </summary>
        [
        XmlAttribute("phase")
        ]
        public string Phase
        {
            get
            {
                return m_sPhase;
            }
            set
            {
                // Kept as given; the conversions compare it case-sensitively against "A", "B" and
                // "C".
                m_sPhase = value;
            }
        }

        /// <summary>
        /// current
        /// </summary>
        [
        XmlElement("current")
        ]
        public string Current
        {
            get
            {
                return m_dCurrent.ToString();
            }
            set
            {
                // M4kHelpers.StringToDouble decides how the text becomes a number, and every
                // numeric setter in this class shares it.
                m_dCurrent = M4kHelpers.StringToDouble(value);
            }
        }

        /// <summary>
        /// voltage
        /// </summary>
        [
        XmlElement("voltage")
        ]
        public string Voltage
        {
            get
            {
                return m_dVoltage.ToString();
            }
            set
            {
                // Stores the value as read; the factor of 1000 is applied only in ConvertObject,
                // so this getter writes back the unscaled value.
                m_dVoltage = M4kHelpers.StringToDouble(value);
            }
        }

        /// <summary>
        /// watts
        /// </summary>
        [
        XmlElement("watts")
        ]
        public string Watts
        {
            get
            {
                return m_dWatts.ToString();
            }
            set
            {
                m_dWatts = M4kHelpers.StringToDouble(value);
            }
        }

        /// <summary>
        /// powerFactor
        /// </summary>
        [
        XmlElement("powerFactor")
        ]
        public string PowerFactor
        {
            get
            {
                return m_dPowerFactor.ToString();
            }
            set
            {
                m_dPowerFactor = M4kHelpers.StringToDouble(value);
            }
        }

        /// <summary>
        /// inductance
        /// </summary>
        [
        XmlElement("inductance")
        ]
        public string Inductance
        {
            get
            {
                return m_dInductance.ToString();
            }
            set
            {
                m_dInductance = M4kHelpers.StringToDouble(value);
            }
        }

        /// <summary>
        /// resistance
        /// </summary>
        [
        XmlElement("resistance")
        ]
        public string Resistance
        {
            get
            {
                return m_dResistance.ToString();
            }
            set
            {
                m_dResistance = M4kHelpers.StringToDouble(value);
            }
        }

        /// <summary>
        /// reactance
        /// </summary>
        [
        XmlElement("reactance")
        ]
        public string Reactance
        {
            get
            {
                return m_dReactance.ToString();
            }
            set
            {
                m_dReactance = M4kHelpers.StringToDouble(value);
            }
        }

        /// <summary>
        /// impedance
        /// </summary>
        [
        XmlElement("impedance")
        ]
        public string Impedance
        {
            get
            {
                return m_dImpedance.ToString();
            }
            set
            {
                m_dImpedance = M4kHelpers.StringToDouble(value);
            }
        }

        /// <summary>
        /// frequency
        /// </summary>
        [
        XmlElement("frequency")
        ]
        public string Frequency
        {
            get
            {
                return m_dFrequency.ToString();
            }
            set
            {
                m_dFrequency = M4kHelpers.StringToDouble(value);
            }
        }

        /// <summary>
        /// rating
        /// </summary>
        [
        XmlElement("rating")
        ]
        public string Rating
        {
            get
            {
                return m_sRating;
            }
            set
            {
                m_sRating = value;
            }
        }

        /// <summary>
        /// note
        /// </summary>
        [
        XmlElement("note")
        ]
        public string Note
        {
            get
            {
                return m_sNote;
            }
            set
            {
                m_sNote = value;
            }
        }

        /// <summary>
        /// testTime
        /// </summary>
        [
        XmlElement("testTime")
        ]
        public string TestTime
        {
            get
            {
                // Written with millisecond precision and the invariant culture and no zone suffix;
                // for example, a time of 14:05:09.25 ends in T14:05:09.250.
                return m_oTestTime.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
            }
            set
            {
                // Parsed with the invariant culture and adjusted to UTC. The TryParse result is
                // ignored, so text that does not parse sets the field to DateTime.MinValue through
                // the out argument, replacing the construction-time default.
                DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out m_oTestTime);
            }
        }

        /// <summary>
        /// airTemperature
        /// </summary>
        [
        XmlElement("airTemperature")
        ]
        public string AirTemperature
        {
            get
            {
                return m_dAirTemperature.ToString();
            }
            set
            {
                m_dAirTemperature = M4kHelpers.StringToDouble(value);
            }
        }

        /// <summary>
        /// humidity
        /// </summary>
        [
        XmlElement("humidity")
        ]
        public string Humidity
        {
            get
            {
                return m_dHumidity.ToString();
            }
            set
            {
                m_dHumidity = M4kHelpers.StringToDouble(value);
            }
        }
        #endregion
    }
}
