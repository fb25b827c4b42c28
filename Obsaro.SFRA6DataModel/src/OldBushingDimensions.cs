/*
 * Holds the bushing dimension values read from attributes of the older XML layout and turns them
 * into a BushingDimensions. Each numeric attribute is a string property whose setter parses the
 * text through obsaro_data.ConvertToDouble into a private double field, and whose getter formats
 * that field back with Convert.ToString. The length unit stays plain text. Fields start at
 * double.MinValue or an empty string, so an attribute absent from the XML keeps that marker. The
 * parameterless ConvertObject copies the stored fields into the new object, and
 * OldBushingNameplate calls it when converting a nameplate.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Old bushing dimension class.
    /// </summary>
    [Serializable()]
    public class OldBushingDimensions : Convertible<BushingDimensions>
    {
        /// <summary>
        /// Convert to new class.
        /// </summary>
        public override SFRA6DataModel.BushingDimensions ConvertObject()
        {
            // Builds a new object and copies each private field directly, skipping the string
            // properties, so nothing is reformatted and a value still at double.MinValue reaches
            // the new object as that same marker. With nothing read from XML, every numeric target
            // gets double.MinValue and LengthUnits gets an empty string.
            BushingDimensions oBD = new BushingDimensions();
            oBD.OverallLength = m_dOverallLength;
            oBD.TotalWeight = m_dTotalWeight;
            oBD.CreepDistance = m_dCreepDistance;
            oBD.EffGndSleeve = m_dEffGndSleeve;
            oBD.SlotSize = m_dSlotSize;
            oBD.RecessDepth = m_dRecessDepth;
            oBD.FlgToBottom = m_dFlgToBottom;
            oBD.FlgToTop = m_dFlgToTop;
            // The backing field has no Flg prefix, but it holds the flange_to_draw_lead_pin
            // attribute, so it maps onto FlgToDrawLeadPin.
            oBD.FlgToDrawLeadPin = m_dDrawLeadPin;
            oBD.TubeId = m_dTubeId;
            oBD.MaxDiaAboveFlg = m_dMaxDiaAboveFlg;
            oBD.MaxDiaBelowFlg = m_dMaxDiaBelowFlg;
            oBD.FlgCircleDia = m_dFlgCircleDia;
            // The bolt count is kept as a double like every other dimension, so it is parsed and
            // copied with the same double handling.
            oBD.FlgNumBolts = m_dNumBolts;
            oBD.FlgBoltsSize = m_dFlgBoltsSize;
            oBD.GsktInnerSeatDia = m_dGsktInnerSeatDia;
            oBD.GsktOuterSeatDia = m_dGsktOuterSeatDia;
            // Units are copied as the raw attribute text, and the numbers above are neither scaled
            // nor checked against them.
            oBD.LengthUnits = m_sLengthUnits;
            return oBD;
        }

        /// <summary>
        /// Convert to new class.
        /// </summary>
        /// <param name="sExeFolder">Folder where the exe is running from.</param>
        public override SFRA6DataModel.BushingDimensions ConvertObject(string sExeFolder)
        {
            // Copies none of the stored fields and ignores sExeFolder; OldBushingNameplate
            // converts its dimensions through the parameterless overload above.
            return new BushingDimensions();
        }

        #region fields
        /// <summary>
        /// double.MinValue marks a value never set: XmlSerializer calls a setter only for an
        /// attribute present in the XML, so a missing attribute leaves the field at this
        /// initializer.
        /// </summary>
        private double m_dOverallLength = double.MinValue;
        private double m_dTotalWeight = double.MinValue;
        private double m_dCreepDistance = double.MinValue;
        private double m_dEffGndSleeve = double.MinValue;
        private double m_dSlotSize = double.MinValue;
        private double m_dRecessDepth = double.MinValue;
        private double m_dFlgToBottom = double.MinValue;
        private double m_dFlgToTop = double.MinValue;
        private double m_dDrawLeadPin = double.MinValue;
        private double m_dTubeId = double.MinValue;
        private double m_dMaxDiaAboveFlg = double.MinValue;
        private double m_dMaxDiaBelowFlg = double.MinValue;
        private double m_dFlgCircleDia = double.MinValue;
        private double m_dNumBolts = double.MinValue;
        private double m_dFlgBoltsSize = double.MinValue;
        private double m_dGsktInnerSeatDia = double.MinValue;
        private double m_dGsktOuterSeatDia = double.MinValue;
        /// <summary>
        /// Empty rather than null, so an absent len_units attribute still serializes back as an
        /// attribute with an empty value.
        /// </summary>
        private string m_sLengthUnits = string.Empty;
        #endregion

        #region XML Attributes
        /// <summary>
        /// Overall length attribute.
        /// </summary>
        [XmlAttribute("overall_length")]
        public string OverallLength
        {
            // Convert.ToString formats with the current culture, so the written text can differ by
            // machine, for example with a comma as the decimal separator. An unset field is
            // written as the text of double.MinValue rather than left out.
            get { return Convert.ToString(m_dOverallLength); }
            // Parsing is handed to obsaro_data.ConvertToDouble, and every numeric property below
            // uses the same getter and setter pair on its own field.
            set { m_dOverallLength = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Total weight attribute.
        /// </summary>
        [XmlAttribute("total_weight")]
        public string TotalWeight
        {
            get { return Convert.ToString(m_dTotalWeight); }
            set { m_dTotalWeight = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Creep distance attribute.
        /// </summary>
        [XmlAttribute("creep_dist")]
        public string CreepDistance
        {
            get { return Convert.ToString(m_dCreepDistance); }
            set { m_dCreepDistance = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Effective gnd sleeve attribute.
        /// </summary>
        [XmlAttribute("effective_gnd_sleeve")]
        public string EffGndSleeve
        {
            get { return Convert.ToString(m_dEffGndSleeve); }
            set { m_dEffGndSleeve = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Slot size attribute.
        /// </summary>
        [XmlAttribute("slot_size")]
        public string SlotSize
        {
            get { return Convert.ToString(m_dSlotSize); }
            set { m_dSlotSize = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Recess depth attribute.
        /// </summary>
        [XmlAttribute("recess_depth")]
        public string RecessDepth
        {
            get { return Convert.ToString(m_dRecessDepth); }
            set { m_dRecessDepth = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Flange to bottom attribute.
        /// </summary>
        [XmlAttribute("flange_to_bottom")]
        public string FlgToBottom
        {
            get { return Convert.ToString(m_dFlgToBottom); }
            set { m_dFlgToBottom = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Flange to top attribute.
        /// </summary>
        [XmlAttribute("flange_to_top")]
        public string FlgToTop
        {
            get { return Convert.ToString(m_dFlgToTop); }
            set { m_dFlgToTop = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Flange to draw lead pin attribute.
        /// </summary>
        [XmlAttribute("flange_to_draw_lead_pin")]
        public string FlgToDrawLeadPin
        {
            get { return Convert.ToString(m_dDrawLeadPin); }
            set { m_dDrawLeadPin = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Tube id attribute.
        /// </summary>
        [XmlAttribute("tube_ID")]
        public string TubeId
        {
            get { return Convert.ToString(m_dTubeId); }
            set { m_dTubeId = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Max dia above flg attribute.
        /// </summary>
        [XmlAttribute("max_dia_above_flange")]
        public string MaxDiaAboveFlg
        {
            get { return Convert.ToString(m_dMaxDiaAboveFlg); }
            set { m_dMaxDiaAboveFlg = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Max dia below flg attribute.
        /// </summary>
        [XmlAttribute("max_dia_below_flange")]
        public string MaxDiaBelowFlg
        {
            get { return Convert.ToString(m_dMaxDiaBelowFlg); }
            set { m_dMaxDiaBelowFlg = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Flg circle dia attribute.
        /// </summary>
        [XmlAttribute("flange_circle_dia")]
        public string FlgCircleDia
        {
            get { return Convert.ToString(m_dFlgCircleDia); }
            set { m_dFlgCircleDia = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Flg num bolts attribute.
        /// </summary>
        [XmlAttribute("flange_num_bolts")]
        public string FlgNumBolts
        {
            // The flange_num_bolts text is parsed as a double, so a whole count such as 8 is
            // stored as 8.0 and written back by Convert.ToString as 8.
            get { return Convert.ToString(m_dNumBolts); }
            set { m_dNumBolts = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Flg bolt size attribute.
        /// </summary>
        [XmlAttribute("flange_bolts_size")]
        public string FlgBoltsSize
        {
            get { return Convert.ToString(m_dFlgBoltsSize); }
            set { m_dFlgBoltsSize = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Inner seat dia attribute.
        /// </summary>
        [XmlAttribute("gasket_inner_seat_dia")]
        public string GsktInnerSeatDia
        {
            get { return Convert.ToString(m_dGsktInnerSeatDia); }
            set { m_dGsktInnerSeatDia = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Outer seat dia attribute.
        /// </summary>
        [XmlAttribute("gasket_outer_seat_dia")]
        public string GsktOuterSeatDia
        {
            get { return Convert.ToString(m_dGsktOuterSeatDia); }
            set { m_dGsktOuterSeatDia = obsaro_data.ConvertToDouble(value); }
        }

        /// <summary>
        /// Length units attribute.
        /// </summary>
        [XmlAttribute("len_units")]
        public string LengthUnits
        {
            // Stored and returned as given, with no parsing; a null set here stays null, and
            // XmlSerializer then leaves the attribute out.
            get { return m_sLengthUnits; }
            set { m_sLengthUnits = value; }
        }
        #endregion
    }
}
