/*
 * Holds the dimension and rating attributes of a spare bushing as read from an older XML layout,
 * and copies them into a SpareBushingDimensions object. The serializer sees each numeric attribute
 * as a string: the setter parses it through obsaro_data.ConvertToDouble into a double field, and
 * the getter formats that double back with Convert.ToString. Text attributes pass through
 * unchanged. The parameterless ConvertObject does the copy and maps status and measurement
 * standard to enumerations. The overload that takes a folder returns an empty object.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldSpareBushingDimensions: Convertible<SpareBushingDimensions>
    {
        /// <summary>
        /// Copies every stored field into a fresh SpareBushingDimensions. A number that was never
        /// read keeps its double.MinValue starting value and is handed on as is, so the new object
        /// receives that value instead of zero for an absent attribute. OldSpareBushingNameplate
        /// reaches the dimensions through this overload.
        /// </summary>
        public override SpareBushingDimensions ConvertObject()
        {
            SpareBushingDimensions oNew = new SpareBushingDimensions();
            
            oNew.OverallLength = m_dOverallLength;
            oNew.Weight = m_dWeight;
            oNew.CreepDistance = m_dCreepDistance;
            oNew.EffGndSleeve = m_dEffGndSleeve;
            oNew.SlotSize = m_dSlotSize;
            oNew.RecessDepth = m_dRecessDepth;
            oNew.FlgToBottom = m_dFlgToBottom;
            oNew.FlgToTop = m_dFlgToTop;
            // The draw-lead-pin value is stored as m_dDrawLeadPin but is exposed and copied under
            // the FlgToDrawLeadPin name.
            oNew.FlgToDrawLeadPin = m_dDrawLeadPin;
            oNew.TubeId = m_dTubeId;
            oNew.MaxDiaAboveFlg = m_dMaxDiaAboveFlg;
            oNew.MaxDiaBelowFlg = m_dMaxDiaBelowFlg;
            oNew.FlgCircleDia = m_dFlgCircleDia;
            // The bolt count is parsed and stored as a double like the other numbers, and it is
            // passed to FlgNumBolts in that form.
            oNew.FlgNumBolts = m_dNumBolts;
            oNew.FlgBoltsSize = m_dFlgBoltsSize;
            oNew.GsktInnerSeatDiameter = m_dGsktInnerSeatDia;
            oNew.GsktOuterSeatDiameter = m_dGsktOuterSeatDia;
            // String fields are copied as read, so an absent attribute arrives in the result as
            // string.Empty.
            oNew.LengthUnits = m_sLengthUnits;
            oNew.AmpRating2 = m_dAmpRating2;
            oNew.AmpRating3 = m_dAmpRating3;
            oNew.Application = m_sApplication;
            oNew.ApplicationStd =  m_sApplicationStd;
            oNew.Color =  m_sColor;
            oNew.Comment = m_sComment;
            oNew.Filling = m_sFilling;
            oNew.FlgBoltsSize = m_dFlgBoltsSize;
            oNew.Form = m_sForm;
            oNew.KeyNumber = m_sKeyNum;
            oNew.LowerDiameter = m_dLowerDia;
            oNew.LowerLength =  m_dLowerLength;
            oNew.LowerThreadSize =  m_dLowerThreadSz;
            oNew.LowerType =  m_sLowerType;
            oNew.LowerUseThread =  m_dLowerUseThread;
            oNew.MinimumOilLevel = m_dMinOil;
            oNew.PCBContent = m_dPCBContent;
            
            //enumerations
            oNew.Status = ConversionUtil.ConvertSpareBushingStatus(m_sStatus);
            // Status and measurement standard are the only values in this method that are not
            // copied directly. Their raw text goes through ConversionUtil, which decides what an
            // empty or unrecognised string becomes.
            oNew.StdMeasurement = ConversionUtil.ConvertMeasurementStd(m_sStdMeasurement);
            
            oNew.UpperDiameter = m_dUpperDia;
            oNew.UpperLength = m_dUpperLength;
            oNew.UpperThreadSize = m_dUpperThreadSz;
            oNew.UpperType = m_sUpperType;
            oNew.UpperUseThread = m_dUpperUseThread;

            return oNew;
        }
        /// <summary>
        /// Takes the executable folder to satisfy the Convertible contract but builds nothing from
        /// this object's fields. Callers that need the dimensions use the parameterless overload.
        /// </summary>
        public override SpareBushingDimensions ConvertObject(string sExeFolder)
        {
            return new SpareBushingDimensions();
        }

        /// <summary>
        /// Serializer-facing wrapper. On read, the attribute text is parsed to double. On write,
        /// Convert.ToString formats the double with the current culture, so the decimal separator
        /// in the written text depends on that culture. A field that was never read is written out
        /// as the text of double.MinValue.
        /// </summary>
        [XmlAttribute("overall_length")]
        public string OverallLength { get => Convert.ToString(m_dOverallLength); set => m_dOverallLength = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("weight")]
        public string Weight { get => Convert.ToString(m_dWeight); set => m_dWeight = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("creep_dist")]
        public string CreepDistance { get => Convert.ToString(m_dCreepDistance); set => m_dCreepDistance =obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("effective_gnd_sleeve")]
        public string EffGndSleeve { get => Convert.ToString(m_dEffGndSleeve); set => m_dEffGndSleeve =obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("slot_size")]
        public string SlotSize { get => Convert.ToString(m_dSlotSize); set => m_dSlotSize = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("recess_depth")]
        public string RecessDepth { get => Convert.ToString(m_dRecessDepth); set => m_dRecessDepth = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("flange_to_bottom")]
        public string FlgToBottom { get => Convert.ToString(m_dFlgToBottom); set => m_dFlgToBottom = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("flange_to_top")]
        public string FlgToTop { get => Convert.ToString(m_dFlgToTop); set => m_dFlgToTop =obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("flange_to_draw_lead_pin")]
        public string FlgToDrawLeadPin { get => Convert.ToString(m_dDrawLeadPin); set => m_dDrawLeadPin = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("tube_ID")]
        public string TubeId { get => Convert.ToString(m_dTubeId); set => m_dTubeId = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("max_dia_above_flange")]
        public string MaxDiaAboveFlg { get => Convert.ToString(m_dMaxDiaAboveFlg); set => m_dMaxDiaAboveFlg = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("max_dia_below_flange")]
        public string MaxDiaBelowFlg { get => Convert.ToString(m_dMaxDiaBelowFlg); set => m_dMaxDiaBelowFlg = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("flange_circle_dia")]
        public string FlgCircleDia { get => Convert.ToString(m_dFlgCircleDia); set => m_dFlgCircleDia = obsaro_data.ConvertToDouble(value); }
        /// <summary>
        /// The bolt count uses the same double parsing as the lengths, not an integer conversion.
        /// </summary>
        [XmlAttribute("flange_num_bolts")]
        public string FlgNumBolts { get => Convert.ToString(m_dNumBolts); set => m_dNumBolts = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("flange_bolts_size")]
        public string FlgBoltsSize { get => Convert.ToString(m_dFlgBoltsSize); set => m_dFlgBoltsSize = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("gasket_inner_seat_dia")]
        public string GsktInnerSeatDia { get => Convert.ToString(m_dGsktInnerSeatDia); set => m_dGsktInnerSeatDia = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("gasket_outer_seat_dia")]
        public string GsktOuterSeatDia { get => Convert.ToString(m_dGsktOuterSeatDia); set => m_dGsktOuterSeatDia = obsaro_data.ConvertToDouble(value); }
        /// <summary>
        /// The units text for the lengths is kept as a plain string, and this class does not check
        /// it against any set of values.
        /// </summary>
        [XmlAttribute("len_units")]
        public string LengthUnits { get => m_sLengthUnits; set => m_sLengthUnits = value; }
        [XmlAttribute("form")]
        public string Form { get => m_sForm; set => m_sForm = value; }
        [XmlAttribute("key_num")]
        public string KeyNumber { get => m_sKeyNum; set => m_sKeyNum = value; }
        [XmlAttribute("application")]
        public string Application { get => m_sApplication; set => m_sApplication = value; }
        /// <summary>
        /// Second and third ampere ratings. Both follow the same pattern as the dimensions: parse
        /// on set, format on get.
        /// </summary>
        [XmlAttribute("amp_rtg_2")]
        public string AmpRating2 { get => Convert.ToString(m_dAmpRating2); set => m_dAmpRating2 = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("amp_rtg_3")]
        public string AmpRating3 { get => Convert.ToString(m_dAmpRating3); set => m_dAmpRating3 = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("application_std")]
        public string ApplicationStd { get => m_sApplicationStd; set => m_sApplicationStd = value; }
        [XmlAttribute("filling")]
        public string Filling { get => m_sFilling; set => m_sFilling = value; }
        /// <summary>
        /// Minimum oil level and PCB content are parsed as doubles and later copied to
        /// MinimumOilLevel and PCBContent.
        /// </summary>
        [XmlAttribute("min_oil")]
        public string MinOil { get => Convert.ToString(m_dMinOil); set => m_dMinOil = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("PCB_content")]
        public string PCBContent { get => Convert.ToString(m_dPCBContent); set => m_dPCBContent = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("color")]
        public string Color { get => m_sColor; set => m_sColor = value; }
        [XmlAttribute("upper_type")]
        public string UpperType { get => m_sUpperType; set => m_sUpperType = value; }
        [XmlAttribute("lower_type")]
        public string LowerType { get => m_sLowerType; set => m_sLowerType = value; }
        [XmlAttribute("upper_length")]
        public string UpperLength { get => Convert.ToString(m_dUpperLength); set => m_dUpperLength = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("upper_dia")]
        public string UpperDiameter { get => Convert.ToString(m_dUpperDia); set => m_dUpperDia = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("lower_length")]
        public string LowerLength { get => Convert.ToString(m_dLowerLength); set => m_dLowerLength = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("lower_dia")]
        public string LowerDiameter { get => Convert.ToString(m_dLowerDia); set => m_dLowerDia = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("upper_thread_sz")]
        public string UpperThreadSize { get => Convert.ToString(m_dUpperThreadSz); set => m_dUpperThreadSz = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("upper_use_thread")]
        public string UpperUseThread { get => Convert.ToString(m_dUpperUseThread); set => m_dUpperUseThread = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("lower_thread_sz")]
        public string LowerThreadSize { get => Convert.ToString(m_dLowerThreadSz); set => m_dLowerThreadSz = obsaro_data.ConvertToDouble(value); }
        [XmlAttribute("lower_use_thread")]
        public string LowerUseThread { get => Convert.ToString(m_dLowerUseThread); set => m_dLowerUseThread = obsaro_data.ConvertToDouble(value); }
        /// <summary>
        /// Raw status text. It becomes an enumeration only inside ConvertObject, so any text is
        /// accepted while reading.
        /// </summary>
        [XmlAttribute("status")]
        public string Status { get => m_sStatus; set => m_sStatus = value; }
        /// <summary>
        /// Raw measurement-standard text, mapped later by ConversionUtil.ConvertMeasurementStd.
        /// </summary>
        [XmlAttribute("std_measure")]
        public string StdMeasurement { get => m_sStdMeasurement; set => m_sStdMeasurement = value; }
        [XmlAttribute("comment")]
        public string Comment { get => m_sComment; set => m_sComment = value; }

        /// <summary>
        /// double.MinValue marks a numeric attribute the XML did not supply. It passes into the
        /// converted object unchanged, so a missing value stays distinct from a real zero.
        /// </summary>
        double m_dOverallLength = double.MinValue;
        double m_dWeight= double.MinValue;
        double m_dCreepDistance= double.MinValue;
        double m_dEffGndSleeve = double.MinValue;
        double m_dSlotSize = double.MinValue;
        double m_dRecessDepth = double.MinValue;
        double m_dFlgToBottom= double.MinValue;
        double m_dFlgToTop= double.MinValue;
        double m_dDrawLeadPin= double.MinValue;
        double m_dTubeId= double.MinValue;
        double m_dMaxDiaAboveFlg= double.MinValue;
        double m_dMaxDiaBelowFlg= double.MinValue;
        double m_dFlgCircleDia= double.MinValue;
        double m_dNumBolts= double.MinValue;
        double m_dFlgBoltsSize= double.MinValue;
        double m_dGsktInnerSeatDia= double.MinValue;
        double m_dGsktOuterSeatDia= double.MinValue;
        double m_dAmpRating2= double.MinValue;
        double m_dAmpRating3= double.MinValue;
        double m_dMinOil = double.MinValue;
        double m_dPCBContent = double.MinValue;
        double m_dUpperLength = double.MinValue;
        double m_dUpperDia = double.MinValue;
        double m_dLowerLength = double.MinValue;
        double m_dLowerDia = double.MinValue;
        double m_dUpperThreadSz = double.MinValue;
        double m_dUpperUseThread = double.MinValue;
        double m_dLowerThreadSz = double.MinValue;
        double m_dLowerUseThread = double.MinValue;

        /// <summary>
        /// Text fields start empty instead of null. An absent attribute therefore still yields a
        /// non-null string, both in the copy and in the ConversionUtil calls.
        /// </summary>
        string m_sLengthUnits = string.Empty;
        string m_sForm = string.Empty;
        string m_sKeyNum = string.Empty;
        string m_sApplication = string.Empty;
        string m_sApplicationStd = string.Empty;
        string m_sFilling = string.Empty;
        string m_sColor = string.Empty;
        string m_sUpperType = string.Empty;
        string m_sLowerType = string.Empty;
        string m_sStatus = string.Empty;
        string m_sStdMeasurement = string.Empty;
        string m_sComment = string.Empty;
    }
}
