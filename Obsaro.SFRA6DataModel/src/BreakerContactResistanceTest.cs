/*
 * Holds a manufacturer, a serial number, a current setting and a list of contact resistance fields
 * for XML serialization. Copy returns a new instance with the same scalar values and a field list
 * rebuilt by DataModel.CopyApparatusList, with the model and the results flag passed on.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class BreakerContactResistanceTest : ICopyApparatus<BreakerContactResistanceTest>
    {
        private string m_sMfg = string.Empty;
        [XmlAttribute("mfg")]
        public string Manufacturer { get => m_sMfg; set => m_sMfg = value; }

        private string m_sSerialNumber = string.Empty;
        [XmlAttribute("serial-number")]
        public string SerialNumber { get => m_sSerialNumber; set => m_sSerialNumber = value; }

        /// <summary>
        /// Double.MinValue marks "no value". Because DefaultValue holds the same number,
        /// XmlSerializer leaves the amps attribute out while it is unset.
        /// </summary>
        private double m_dAmps = double.MinValue;
        [XmlAttribute("amps")]
        [DefaultValue(double.MinValue)]
        public double Amps { get => m_dAmps; set => m_dAmps = value; }
        private List<BreakerContactResistanceField> m_cCRFields = new List<BreakerContactResistanceField>();
        [XmlElement("cr-fields")]
        public List<BreakerContactResistanceField> CRFields { get => m_cCRFields; set => m_cCRFields = value; }

        public BreakerContactResistanceTest Copy(DataModel oModel, bool bIncludeResults)
        {
            // The scalars are copied even when bIncludeResults is false; only the field list is
            // handed the flag.
            return new BreakerContactResistanceTest()
            {
                Manufacturer = this.Manufacturer,
                SerialNumber = this.SerialNumber,
                Amps = Amps,
                CRFields = DataModel.CopyApparatusList(this.CRFields, oModel, bIncludeResults)
            };
        }
    }
}
