/*
 * Holds the conditions recorded with a test, namely the time plus air temperature, humidity and
 * internal temperature, along with a pair of strings naming an external system and its properties;
 * all of it is written as XML attributes. Double.MinValue marks a reading that was never taken,
 * and the matching DefaultValue attributes let XmlSerializer leave such attributes out. Only the
 * string form of the time is serialized, because the DateTime property is XmlIgnore. Copy returns
 * a fresh instance and carries the readings and time over only when results are requested.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Obsaro.SFRA6DataModel
{
    public class DFRTestConditions
    {
        [System.Xml.Serialization.XmlAttribute("timestamp-utc")]
        public string XML_TimeStampString_UTC
        {
            get
            {
                // The pattern has no fractional seconds and no zone marker, so a save and reload
                // drops the sub-second part of the time.
                return m_oTimeStamp.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            set
            {
                // Text that neither the invariant nor the current culture can read throws, which
                // stops loading of the whole record.
                m_oTimeStamp = ConversionUtil.ParseXmlDate( value );
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public DateTime TimeStamp_UTC
        {
            get { return m_oTimeStamp; }
            set { m_oTimeStamp = value; } 
        }

        [System.Xml.Serialization.XmlAttribute("air-temp")]
        [DefaultValue( Double.MinValue )]
        public double AirTemperature
        {
            get { return m_dAirTemperature; }
            set { m_dAirTemperature = value; }
        }

        [System.Xml.Serialization.XmlAttribute("humidity")]
        [DefaultValue( Double.MinValue )]
        public double Humidity
        {
            get { return m_dHumidity; }
            set { m_dHumidity = value; }
        }

        [System.Xml.Serialization.XmlAttribute("internal-temp")]
        [DefaultValue( Double.MinValue )]
        public double InternalTemperature
        {
            get { return m_dInternalTemperature; }
            set { m_dInternalTemperature = value; }
        }

        /// <summary>
        /// Starts at the moment the object is built, so a new instance or a copy made without
        /// results holds its own creation time rather than the source's.
        /// </summary>
        private DateTime m_oTimeStamp = DateTime.UtcNow;
        /// <summary>
        /// Double.MinValue stands for "not measured" here and in the two fields below.
        /// </summary>
        private double m_dAirTemperature = Double.MinValue;
        private double m_dHumidity = Double.MinValue;
        private double m_dInternalTemperature = Double.MinValue;

        public DFRTestConditions Copy( DataModel oModel, bool bIncludeResults )
        {
            DFRTestConditions oNewConditions = new DFRTestConditions();

            // With bIncludeResults false, the new object keeps all its defaults: unmeasured
            // readings and its own timestamp.
            if (bIncludeResults)
            {
                oNewConditions.AirTemperature = this.AirTemperature;
                oNewConditions.Humidity = this.Humidity;
                oNewConditions.InternalTemperature = this.InternalTemperature;
                oNewConditions.TimeStamp_UTC = this.TimeStamp_UTC;
            }
            return oNewConditions;
        }
        
    }

    public class ExternalInfo
    {
        /// <summary>
        /// XmlSerializer needs a parameterless constructor to build the object before it sets the
        /// attributes.
        /// </summary>
        public ExternalInfo()
        { }

        public ExternalInfo( string sExternalSystem, string sProperty )
        {
            // Arguments are stored as given, so a null replaces the empty-string default.
            m_sExternalSystem = sExternalSystem;
            m_sProperty = sProperty;
        }

        [System.Xml.Serialization.XmlAttribute("external-system")]
        public string ExternalSystem
        {
            get { return m_sExternalSystem; }
            set { m_sExternalSystem = value; }
        }

        [System.Xml.Serialization.XmlAttribute("properties")]
        public string Properties
        {
            get { return m_sProperty; }
            set { m_sProperty = value; }
        }
        private string m_sExternalSystem = string.Empty;
        private string m_sProperty = string.Empty;

    }
}
