/*
 * Stores the outage conditions under which an apparatus was tested, as XML attributes on one
 * element. Enum fields start at an Undefined or fixed member, and the doubles start at
 * double.MinValue as an "unset" marker. DefaultValue on those doubles makes XmlSerializer omit any
 * attribute still holding the marker. The outage date lives in a DateTime that is itself excluded
 * from XML and is carried instead by a string property with a fixed format. Copy produces a fresh
 * default instance and fills it only when results are requested.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OutageConditions : ICopyApparatus<OutageConditions>
    {
        private EOutageConditions m_eOutageCondition = EOutageConditions.Undefined;
        [XmlAttribute("conditions")]
        public EOutageConditions Conditions
        {
            get { return m_eOutageCondition; }
            set { m_eOutageCondition = value; }
        }

        private ERotorState m_eRotorState = ERotorState.Undefined;
        [XmlAttribute("rotor-state")]
        public ERotorState RotorState
        {
            get { return m_eRotorState; }
            set { m_eRotorState = value; }
        }

        private EAtmosphereForTest m_eAtmosphere = EAtmosphereForTest.No_Atmosphere;
        [XmlAttribute("atmosphere")]
        public EAtmosphereForTest Atmosphere
        {
            get { return m_eAtmosphere; }
            set { m_eAtmosphere = value; }
        }


        private EPressureUnits m_ePressureUnit = EPressureUnits.PoundsPerSquareInch;
        [XmlAttribute("pressure-units")]
        public EPressureUnits PressureUnits
        {
            get { return m_ePressureUnit; }
            set { m_ePressureUnit = value; }
        }

        private EDuty m_eDuty = EDuty.Undefined;
        [XmlAttribute("duty")]
        public EDuty Duty
        {
            get { return m_eDuty; }
            set { m_eDuty = value; }
        }

        /// <summary>
        /// The starting value comes from DataModel.NullDate(), so "no date" is whatever that helper
        /// returns rather than DateTime.MinValue or default.
        /// </summary>
        private DateTime m_oOutageDate = DataModel.NullDate();
        /// <summary>
        /// Excluded so the DateTime is not written with a time-zone designator; XML_OutageDate_UTC
        /// is the only path by which the date reaches or leaves XML.
        /// </summary>
        [XmlIgnore()]
        public DateTime OutageDate_UTC
        {
            get { return m_oOutageDate; }
            set { m_oOutageDate = value; }
        }

        /// <summary>
        /// double.MinValue marks "not entered". Because it matches DefaultValue, the pressure
        /// attribute is left out of the XML until a real reading is set.
        /// </summary>
        private double m_dPressure = double.MinValue;
        [XmlAttribute("m-dPressure")]
        [DefaultValue(double.MinValue)]
        public double Pressure
        {
            get { return m_dPressure; }
            set { m_dPressure = value; }
        }

        private double m_dWindingTemp = double.MinValue;
        [XmlAttribute("winding-temp")]
        [DefaultValue(double.MinValue)]
        public double WindingTemp
        {
            get { return m_dWindingTemp; }
            set { m_dWindingTemp = value; }
        }

        // XML Serially not allowing timestamps w/out TZ set. Just always zero TZ... Do not support...
        [XmlAttribute("out-of-service-date-utc")]
        public string XML_OutageDate_UTC
        {
            get 
            {
                // The pattern has no zone or fraction part, and invariant culture keeps the
                // separators independent of the machine locale. A time of 14:05:09.750 is written
                // as 14:05:09, so milliseconds and DateTimeKind are dropped on a round trip.
                return m_oOutageDate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            set 
            {
                // Reading back depends entirely on ConversionUtil.ParseXmlDate accepting the
                // pattern written by the getter above.
                m_oOutageDate = ConversionUtil.ParseXmlDate(value);
            }
        }

        public OutageConditions Copy(DataModel oModel, bool bIncludeResults)
        {
            OutageConditions oCopy = new OutageConditions();

            // When bIncludeResults is false, even the setup fields such as Conditions and Duty are
            // not copied, so the copy keeps every constructor default.
            if (bIncludeResults)
            {
                oCopy.Conditions = Conditions;
                oCopy.RotorState = RotorState;
                oCopy.Atmosphere = Atmosphere;
                oCopy.PressureUnits = PressureUnits;
                oCopy.Duty = Duty;
                oCopy.OutageDate_UTC = OutageDate_UTC;
                oCopy.Pressure = Pressure;
                oCopy.WindingTemp = WindingTemp;
            }
            return oCopy;
        }
    }
}
