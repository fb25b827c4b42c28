/*
 * Holds a manufacturer, a serial number, current and voltage settings, and a list of insulation
 * resistance fields, all mapped to XML. Copy returns a new instance with the scalars copied
 * directly and the field list rebuilt by DataModel.CopyApparatusList with the model and results
 * flag passed on.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class BreakerInsulationTest : ICopyApparatus<BreakerInsulationTest>
    {
        private string m_sMfg = string.Empty;
        [XmlAttribute("mfg")]
        public string Manufacturer { get => m_sMfg; set => m_sMfg = value; }

        private string m_sSerialNumber = string.Empty;
        [XmlAttribute("serial-number")]
        public string SerialNumber { get => m_sSerialNumber; set => m_sSerialNumber = value; }

        /// <summary>
        /// Amps and Volts use Double.MinValue for "no value" and repeat it in DefaultValue, so
        /// XmlSerializer omits either attribute while it is unset.
        /// </summary>
        private double m_dAmps = double.MinValue;
        [XmlAttribute("amps")]
        [DefaultValue(double.MinValue)]
        public double Amps { get => m_dAmps; set => m_dAmps = value; }

        private double m_dVolts = double.MinValue;
        [XmlAttribute("volts")]
        [DefaultValue(double.MinValue)]
        public double Volts { get => m_dVolts; set => m_dVolts = value; }

        private List<BreakerInsulationResistanceField> m_cIRFields = new List<BreakerInsulationResistanceField>();
        [XmlElement("ir-fields")]
        public List<BreakerInsulationResistanceField> IRFields { get => m_cIRFields; set => m_cIRFields = value; }

        public BreakerInsulationTest Copy(DataModel oModel, bool bIncludeResults)
        {
            // Manufacturer, serial number, volts and amps are copied even without results; only
            // the field list receives bIncludeResults.
            return new BreakerInsulationTest()
            {
                Manufacturer = this.Manufacturer,
                SerialNumber = this.SerialNumber,
                Volts = Volts,
                Amps = Amps,
                IRFields = DataModel.CopyApparatusList(this.IRFields, oModel, bIncludeResults)
            };
        }
    }
}
