/*
 * Holds a breaker high-potential test as XML attributes plus repeated child elements, and clones
 * it through Copy. Numeric readings use double.MinValue to mean unset; because that equals their
 * DefaultValue, XmlSerializer leaves those attributes out until a value is assigned.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// High-potential test with instrument details, readings and per-field values.
    /// </summary>
    public class BreakerHighPotentialTest
    {
        private string m_sMfg = string.Empty;
        [XmlAttribute("mfg")]
        public string Manufacturer { get => m_sMfg; set => m_sMfg = value; }

        private string m_sSerialNumber = string.Empty;
        [XmlAttribute("serial-number")]
        public string SerialNumber { get => m_sSerialNumber; set => m_sSerialNumber = value; }

        /// <summary>
        /// MinValue means no reading has been taken; the same rule holds for Volts and Minutes.
        /// </summary>
        private double m_dMicroAmps = double.MinValue;
        [XmlAttribute("micro-amps")]
        [DefaultValue(double.MinValue)]
        public double MicroAmps { get => m_dMicroAmps; set => m_dMicroAmps = value; }

        private double m_dVolts = double.MinValue;
        [XmlAttribute("volts")]
        [DefaultValue(double.MinValue)]
        public double Volts { get => m_dVolts; set => m_dVolts = value; }

        private double m_dMinutes = double.MinValue;
        [XmlAttribute("minutes")]
        [DefaultValue(double.MinValue)]
        public double Minutes { get => m_dMinutes; set => m_dMinutes = value; }

        /// <summary>
        /// There is no initializer, so this starts at the enum's zero value. The attribute is
        /// skipped on write only when the value equals Undefined.
        /// </summary>
        private ECurrent m_oCurrent;
        [XmlAttribute("current")]
        [DefaultValue(ECurrent.Undefined)]
        public ECurrent Current { get => m_oCurrent; set => m_oCurrent = value; }

        private EOhmUnits m_oUnits;
        [XmlAttribute("units")]
        [DefaultValue(EOhmUnits.Undefined)]
        public EOhmUnits Units { get => m_oUnits; set => m_oUnits = value; }

        private List<BreakerHighPotentialField> m_cHPFields = new List<BreakerHighPotentialField>();
        /// <summary>
        /// XmlElement on a list writes each field as its own hp-fields element directly under the
        /// test, with no wrapping element. An empty list writes none.
        /// </summary>
        [XmlElement("hp-fields")]
        public List<BreakerHighPotentialField> HPFields { get => m_cHPFields; set => m_cHPFields = value; }

        /// <summary>
        /// The header values are copied as they are; only the field list depends on
        /// bIncludeResults.
        /// </summary>
        public BreakerHighPotentialTest Copy(DataModel oModel, bool bIncludeResults)
        {
            // Only HPFields gets a fresh list, built by the model's list copy. The strings,
            // doubles and enums are assigned straight across.
            return new BreakerHighPotentialTest()
            {
                Manufacturer = this.Manufacturer,
                SerialNumber = this.SerialNumber,
                Volts = this.Volts,
                MicroAmps = this.MicroAmps,
                HPFields = DataModel.CopyApparatusList(this.HPFields, oModel, bIncludeResults),
                Minutes = this.Minutes,
                Current = this.Current,
                Units = this.Units
            };
        }
    }
}
