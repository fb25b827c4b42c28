/*
 * Holds the setup details recorded with an SFRA measurement as flat XML attributes. These cover
 * ground braid and cable lengths with their units, surroundings, device principle, rated
 * frequency, short-circuit impedance, core remanence, cable type and oil level. Numeric properties
 * start at double.MinValue, and DefaultValue matches that, so unset numbers are left out of the
 * XML. Enum properties have no initializer and start at their type's default. Copy duplicates
 * every property.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class SFRA_AdminData
    {
        [XmlAttribute("ground-braid-length")]
        [DefaultValue(double.MinValue)]
        public double GroundBraidLength { get; set; } = double.MinValue;

        [XmlAttribute("ground-braid-length-units")]
        [DefaultValue(ECableLengthUnits.Undefined)]
        public ECableLengthUnits GroundBraidLengthUnits { get; set; }

        /// <summary>
        /// The attribute strings here and in "surrounding-condtions" are what existing XML files
        /// are matched against. Changing their spelling would stop older files from loading these
        /// values.
        /// </summary>
        [XmlAttribute("unsheilded-cable-length")]
        [DefaultValue(double.MinValue)]
        public double UnsheildedCableLength { get; set; } = double.MinValue;

        [XmlAttribute("unsheilded-cable-length-units")]
        [DefaultValue(ECableLengthUnits.Undefined)]
        public ECableLengthUnits UnsheildedCableLengthUnits { get; set; }

        [XmlAttribute("surrounding-condtions")]
        [DefaultValue(ESurroundingConditions.Undefined)]
        public ESurroundingConditions SurroundingConditions { get; set; }

        [XmlAttribute("device-principle")]
        [DefaultValue(EDevicePrinciple.Undefined)]
        public EDevicePrinciple DevicePrinciple { get; set; }

        [XmlAttribute("rated-frequency")]
        [DefaultValue(double.MinValue)]
        public double RatedFrequency { get; set; } = double.MinValue;

        [XmlAttribute("sc-impedance-between-windings")]
        [DefaultValue(double.MinValue)]
        public double SCImpedanceBetweenWindings { get; set; } = double.MinValue;

        [XmlAttribute("sc-impedance-units")]
        [DefaultValue(EOhmUnits.Undefined)]
        public EOhmUnits SCImpedanceUnits { get; set; }

        [XmlAttribute("core-remanence")]
        [DefaultValue(ECoreRemanenceEvent.Unknown)]
        public ECoreRemanenceEvent CoreRemanence { get; set; }

        [XmlAttribute("cable-type")]
        [DefaultValue(ECableType.Undefined)]
        public ECableType CableType { get; set; }

        [XmlAttribute("oil-level")]
        [DefaultValue(EOilLevel.Undefined)]
        public EOilLevel OilLevel { get; set; }

        /// <summary>
        /// All twelve properties are value types, so the new object shares no state with this one.
        /// </summary>
        public SFRA_AdminData Copy(DataModel oModel)
        {
            return new SFRA_AdminData()
            {
                GroundBraidLength = GroundBraidLength,
                UnsheildedCableLength = UnsheildedCableLength,
                GroundBraidLengthUnits = GroundBraidLengthUnits,
                DevicePrinciple = DevicePrinciple,
                SurroundingConditions = SurroundingConditions,
                UnsheildedCableLengthUnits = UnsheildedCableLengthUnits,
                CoreRemanence = CoreRemanence,
                RatedFrequency = RatedFrequency,
                SCImpedanceBetweenWindings = SCImpedanceBetweenWindings,
                SCImpedanceUnits = SCImpedanceUnits,
                CableType = CableType,
                OilLevel = OilLevel
            };
        }
    }
}
