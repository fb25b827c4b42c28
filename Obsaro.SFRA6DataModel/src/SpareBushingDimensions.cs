/*
 * Holds a spare bushing's dimensions and ratings as a flat set of XML attributes and merges one
 * instance into another. Doubles use double.MinValue as an empty marker that, paired with
 * DefaultValue, keeps unset values out of the written XML; strings start empty and enums at zero.
 * Every property only stores and returns its backing field, with no checks or conversion.
 * MergeCriteriaCheck decides from presence alone whether two blocks may be merged, and Merge
 * passes each property pair through Nameplate.Merge and writes the result into the master; neither
 * method calls the other, so a caller runs them in that order.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Physical dimensions and ratings of a spare bushing, written as attributes of the
    /// "bushing-dimensions" element.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SpareBushingDimensions
    {
        #region Member Variables

        /// <summary>
        /// Every numeric field starts at double.MinValue as the "not entered" marker; keep new
        /// numeric fields the same so Merge and the DefaultValue attribute treat them as empty.
        /// </summary>
        private double m_dOverallLength = double.MinValue;
        /// <summary>
        /// No setter here checks its input, so zero, negative values, NaN or infinities are all
        /// stored and serialized as given; only double.MinValue itself is left out of the XML.
        /// </summary>
        private double m_dWeight = double.MinValue;
        /// <summary>
        /// CreepDistance and EffGndSleeve are kept exactly as set; the class does no conversion or
        /// rounding beyond the serializer's own double formatting.
        /// </summary>
        private double m_dCreepDistance = double.MinValue;
        private double m_dEffGndSleeve = double.MinValue;
        private double m_dSlotSize = double.MinValue;
        private double m_dRecessDepth = double.MinValue;
        private double m_dFlgToBottom = double.MinValue;
        private double m_dFlgToTop = double.MinValue;
        private double m_dDrawLeadPin = double.MinValue;
        /// <summary>
        /// Lengths and diameters carry no unit of their own; LengthUnits is a separate free-text
        /// field and nothing in this class applies it to these values.
        /// </summary>
        private double m_dTubeId = double.MinValue;
        private double m_dMaxDiaAboveFlg = double.MinValue;
        private double m_dMaxDiaBelowFlg = double.MinValue;

        /// <summary>
        /// Bolt circle, bolt count and bolt size are independent fields, and Merge handles each
        /// with its own Nameplate.Merge call, so a merged result can take some of them from the
        /// slave and keep others from the master.
        /// </summary>
        private double m_dFlgCircleDia = double.MinValue;
        /// <summary>
        /// The bolt count is held as a double, so it shares the double.MinValue empty marker and
        /// goes through the same Nameplate.Merge call as the measurements; a fractional value is
        /// accepted as is.
        /// </summary>
        private double m_dNumBolts = double.MinValue;
        private double m_dFlgBoltsSize = double.MinValue;

        /// <summary>
        /// The gasket seat diameters follow the same marker rule; nothing here relates the inner
        /// value to the outer one.
        /// </summary>
        private double m_dGsktInnerSeatDia = double.MinValue;
        private double m_dGsktOuterSeatDia = double.MinValue;

        private double m_dAmpRating2 = double.MinValue;
        private double m_dAmpRating3 = double.MinValue;
        private double m_dMinOil = double.MinValue;
        /// <summary>
        /// PCBContent is a plain number like the other ratings, written as PCB-content only once it
        /// differs from double.MinValue.
        /// </summary>
        private double m_dPCBContent = double.MinValue;

        private double m_dUpperLength = double.MinValue;
        private double m_dUpperDia = double.MinValue;
        private double m_dLowerLength = double.MinValue;
        private double m_dLowerDia = double.MinValue;

        /// <summary>
        /// Thread sizes and use-thread values are doubles with the empty marker, not flags, so a
        /// use-thread of 0 is written as 0 rather than left out.
        /// </summary>
        private double m_dUpperThreadSz = double.MinValue;
        private double m_dUpperUseThread = double.MinValue;
        private double m_dLowerThreadSz = double.MinValue;
        private double m_dLowerUseThread = double.MinValue;

        /// <summary>
        /// String fields start empty rather than null so callers can read them without a null check
        /// until the XML sets them.
        /// </summary>
        private string m_sLengthUnits = String.Empty; 
        /// <summary>
        /// The strings have no DefaultValue, so an empty string is still written as an empty
        /// attribute, for example form="", rather than left out.
        /// </summary>
        private string m_sForm = String.Empty;      
        private string m_sKeyNum = string.Empty;   
        private string m_sApplication = string.Empty;
        private string m_sApplicationStd = string.Empty;
        private string m_sFilling = String.Empty;         
        private string m_sColor = string.Empty;
        private string m_sUpperType = String.Empty;
        private string m_sLowerType = String.Empty;
        private string m_sComment = String.Empty;

        /// <summary>
        /// Enum fields have no marker and start at the enum's zero value, so Merge sees them
        /// through whatever rule Nameplate.Merge applies to enums.
        /// </summary>
        private ESpareBushingStatus m_eStatus;
        private EMeasurmentStd m_eStdMeasurement;
        #endregion

        #region Public Methods

        /// <summary>
        /// Worked case: left untouched, OverallLength equals double.MinValue, matches DefaultValue,
        /// and the serializer omits overall-length; after OverallLength = 0 it writes
        /// overall-length="0". Reading a file without the attribute keeps the initializer's
        /// double.MinValue.
        /// </summary>
        [XmlAttribute("overall-length")]
        [DefaultValue(double.MinValue)]
        public double OverallLength
        {
            get
            {
                return m_dOverallLength;
            }
            set
            {
                m_dOverallLength = value;
            }
        }

        /// <summary>
        /// Weight follows the same round trip: absent on read gives double.MinValue, and
        /// double.MinValue on write gives no attribute.
        /// </summary>
        [XmlAttribute("weight")]
        [DefaultValue(double.MinValue)]
        public double Weight
        {
            get
            {
                return m_dWeight;
            }
            set
            {
                m_dWeight = value;
            }
        }

        [XmlAttribute("creep-dist")]
        [DefaultValue(double.MinValue)]
        public double CreepDistance
        {
            get
            {
                return m_dCreepDistance;
            }
            set
            {
                m_dCreepDistance = value;
            }
        }

        [XmlAttribute("effective-gnd-sleeve")]
        [DefaultValue(double.MinValue)]
        public double EffGndSleeve
        {
            get
            {
                return m_dEffGndSleeve;
            }
            set
            {
                m_dEffGndSleeve = value;
            }
        }

        [XmlAttribute("slot-size")]
        [DefaultValue(double.MinValue)]
        public double SlotSize
        {
            get
            {
                return m_dSlotSize;
            }
            set
            {
                m_dSlotSize = value;
            }
        }

        [XmlAttribute("recess-depth")]
        [DefaultValue(double.MinValue)]
        public double RecessDepth
        {
            get
            {
                return m_dRecessDepth;
            }
            set
            {
                m_dRecessDepth = value;
            }
        }

        [XmlAttribute("flange-to-bottom")]
        [DefaultValue(double.MinValue)]
        public double FlgToBottom
        {
            get
            {
                return m_dFlgToBottom;
            }
            set
            {
                m_dFlgToBottom = value;
            }
        }

        [XmlAttribute("flange-to-top")]
        [DefaultValue(double.MinValue)]
        public double FlgToTop
        {
            get
            {
                return m_dFlgToTop;
            }
            set
            {
                m_dFlgToTop = value;
            }
        }

        /// <summary>
        /// The attribute name is the stored XML key; changing its spelling would stop existing
        /// files from loading this value.
        /// </summary>
        [XmlAttribute("flange-to-draw-ead-pin")]
        [DefaultValue(double.MinValue)]
        public double FlgToDrawLeadPin
        {
            get
            {
                return m_dDrawLeadPin;
            }
            set
            {
                m_dDrawLeadPin = value;
            }
        }

        [XmlAttribute("tube-ID")]
        [DefaultValue(double.MinValue)]
        public double TubeId
        {
            get
            {
                return m_dTubeId;
            }
            set
            {
                m_dTubeId = value;
            }
        }

        /// <summary>
        /// Attribute names here mix hyphens, camel case and underscores; they must stay exactly as
        /// written to match stored files.
        /// </summary>
        [XmlAttribute("maxDiameter-above-flange")]
        [DefaultValue(double.MinValue)]
        public double MaxDiaAboveFlg
        {
            get
            {
                return m_dMaxDiaAboveFlg;
            }
            set
            {
                m_dMaxDiaAboveFlg = value;
            }
        }

        [XmlAttribute("max_dia_below_flange")]
        [DefaultValue(double.MinValue)]
        public double MaxDiaBelowFlg
        {
            get
            {
                return m_dMaxDiaBelowFlg;
            }
            set
            {
                m_dMaxDiaBelowFlg = value;
            }
        }

        [XmlAttribute("flange-circleDiameter")]
        [DefaultValue(double.MinValue)]
        public double FlgCircleDia
        {
            get
            {
                return m_dFlgCircleDia;
            }
            set
            {
                m_dFlgCircleDia = value;
            }
        }

        /// <summary>
        /// Backed by m_dNumBolts; the property and field names differ, so tracing uses of this
        /// value means searching for both.
        /// </summary>
        [XmlAttribute("flange-num-bolts")]
        [DefaultValue(double.MinValue)]
        public double FlgNumBolts
        {
            get
            {
                return m_dNumBolts;
            }
            set
            {
                m_dNumBolts = value;
            }
        }

        [XmlAttribute("flange-bolts-size")]
        [DefaultValue(double.MinValue)]
        public double FlgBoltsSize
        {
            get
            {
                return m_dFlgBoltsSize;
            }
            set
            {
                m_dFlgBoltsSize = value;
            }
        }

        /// <summary>
        /// The gasket properties use full attribute names while the fields use short forms; only
        /// the attribute names matter to stored files.
        /// </summary>
        [XmlAttribute("gasket-inner-seat-diameter")]
        [DefaultValue(double.MinValue)]
        public double GsktInnerSeatDiameter
        {
            get
            {
                return m_dGsktInnerSeatDia;
            }
            set
            {
                m_dGsktInnerSeatDia = value;
            }
        }

        [XmlAttribute("gasket-outer-seat-diameter")]
        [DefaultValue(double.MinValue)]
        public double GsktOuterSeatDiameter
        {
            get
            {
                return m_dGsktOuterSeatDia;
            }
            set
            {
                m_dGsktOuterSeatDia = value;
            }
        }


        [XmlAttribute("length-units")]
        public string LengthUnits
        {
            get
            {
                return m_sLengthUnits;
            }
            // Null is accepted; the serializer then writes no length-units attribute, and reading
            // that file back restores String.Empty from the initializer, so null does not survive
            // a round trip.
            set
            {
                m_sLengthUnits = value;
            }
        }

        [XmlAttribute("form")]
        public String Form
        {
            get
            {
                return m_sForm;
            }
            set
            {
                m_sForm = value;
            }
        }

        /// <summary>
        /// KeyNumber is free text and goes through the same string Nameplate.Merge call as the
        /// other strings.
        /// </summary>
        [XmlAttribute("key-number")]
        public string KeyNumber
        {
            get 
            { 
                return m_sKeyNum; 
            }
            set 
            { 
                m_sKeyNum = value; 
            }
        }


        [XmlAttribute("application")]
        public string Application
        {
            get
            {
                return m_sApplication;
            }
            set
            {
                m_sApplication = value;
            }
        }

        [XmlAttribute("amp-rtg-2")]
        [DefaultValue(double.MinValue)]
        public double AmpRating2
        {
            get
            {
                return m_dAmpRating2;
            }
            set
            {
                m_dAmpRating2 = value;
            }
        }

        [XmlAttribute("amp-rtg-3")]
        [DefaultValue(double.MinValue)]
        public double AmpRating3
        {
            get
            {
                return m_dAmpRating3;
            }
            set
            {
                m_dAmpRating3 = value;
            }
        }

        [XmlAttribute("application-std")]
        public string ApplicationStd
        {
            get
            {
                return m_sApplicationStd;
            }
            set
            {
                m_sApplicationStd = value;
            }
        }

        [XmlAttribute("filling")]
        public string Filling
        {
            get
            {
                return m_sFilling;
            }
            set
            {
                m_sFilling = value;
            }
        }

        /// <summary>
        /// Same rule: the spelling of this key is part of the file format and must not be
        /// corrected.
        /// </summary>
        [XmlAttribute("mininimum-oil-level")]
        [DefaultValue(double.MinValue)]
        public double MinimumOilLevel
        {
            get
            {
                return m_dMinOil;
            }
            set
            {
                m_dMinOil = value;
            }
        }

        [XmlAttribute("PCB-content")]
        [DefaultValue(double.MinValue)]
        public double PCBContent
        {
            get
            {
                return m_dPCBContent;
            }
            set
            {
                m_dPCBContent = value;
            }
        }

        [XmlAttribute("color")]
        public string Color
        {
            get 
            { 
                return m_sColor; 
            }
            set 
            { 
                m_sColor = value; 
            }
        }


        /// <summary>
        /// UpperType and LowerType are free text rather than enums, so any value is accepted on set
        /// and kept on read.
        /// </summary>
        [XmlAttribute("upper-type")]
        public string UpperType
        {
            get
            {
                return m_sUpperType;
            }
            set
            {
                m_sUpperType = value;
            }
        }

        [XmlAttribute("lower-type")]
        public string LowerType
        {
            get
            {
                return m_sLowerType;
            }
            set
            {
                m_sLowerType = value;
            }
        }

        /// <summary>
        /// The upper and lower sections each have a type string, a length, a diameter, a thread
        /// size and a use-thread value, all merged field by field.
        /// </summary>
        [XmlAttribute("upper-length")]
        [DefaultValue(double.MinValue)]
        public double UpperLength
        {
            get
            {
                return m_dUpperLength;
            }
            set
            {
                m_dUpperLength = value;
            }
        }

        [XmlAttribute("upper-diameter")]
        [DefaultValue(double.MinValue)]
        public double UpperDiameter
        {
            get
            {
                return m_dUpperDia;
            }
            set
            {
                m_dUpperDia = value;
            }
        }

        [XmlAttribute("lower-length")]
        [DefaultValue(double.MinValue)]
        public double LowerLength
        {
            get
            {
                return m_dLowerLength;
            }
            set
            {
                m_dLowerLength = value;
            }
        }

        [XmlAttribute("lower-diameter")]
        [DefaultValue(double.MinValue)]
        public double LowerDiameter
        {
            get
            {
                return m_dLowerDia;
            }
            set
            {
                m_dLowerDia = value;
            }
        }

        /// <summary>
        /// A thread size and its use-thread value are independent; nothing here requires both to be
        /// set or both to be empty.
        /// </summary>
        [XmlAttribute("upper-thread-size")]
        [DefaultValue(double.MinValue)]
        public double UpperThreadSize
        {
            get
            {
                return m_dUpperThreadSz;
            }
            set
            {
                m_dUpperThreadSz = value;
            }
        }

        [XmlAttribute("upper-use-thread")]
        [DefaultValue(double.MinValue)]
        public double UpperUseThread
        {
            get
            {
                return m_dUpperUseThread;
            }
            set
            {
                m_dUpperUseThread = value;
            }
        }

        [XmlAttribute("lower-thread-size")]
        [DefaultValue(double.MinValue)]
        public double LowerThreadSize
        {
            get
            {
                return m_dLowerThreadSz;
            }
            set
            {
                m_dLowerThreadSz = value;
            }
        }

        [XmlAttribute("lower-use-thread")]
        [DefaultValue(double.MinValue)]
        public double LowerUseThread
        {
            get
            {
                return m_dLowerUseThread;
            }
            set
            {
                m_dLowerUseThread = value;
            }
        }

        #region "--------------------Test Suite Additions-------------------"

        /// <summary>
        /// Status has no DefaultValue, so status is written on every save by its enum value, zero
        /// included; a file without it leaves the zero value from field initialization.
        /// </summary>
        [XmlAttribute("status")]
        public ESpareBushingStatus Status
        {
            get
            {
                return m_eStatus;
            }
            set
            {
                m_eStatus = value;
            }
        }

        /// <summary>
        /// StdMeasurement follows the same rule as Status: written on every save and left at zero
        /// when the attribute is missing on read.
        /// </summary>
        [XmlAttribute("std-measure")]
        public EMeasurmentStd StdMeasurement
        {
            get
            {
                return m_eStdMeasurement;
            }
            set
            {
                m_eStdMeasurement = value;
            }
        }

        /// <summary>
        /// Comment starts empty like the other strings and is merged like them; no length limit is
        /// applied here.
        /// </summary>
        [XmlAttribute("comment")]
        public string Comment
        {
            get
            {
                return m_sComment;
            }
            set
            {
                m_sComment = value;
            }
        }

        /// <summary>
        /// Two absent dimension blocks count as a match and exactly one absent block blocks the
        /// merge; when both exist no field is compared, so the result is always true.
        /// </summary>
        public static bool MergeCriteriaCheck(SpareBushingDimensions oMaster, SpareBushingDimensions oSlave, List<string> cMergeAnalysis)
        {
            // With no block on either side, Merge would do nothing anyway, so this counts as a
            // match.
            if (oMaster == null && oSlave == null)
            {
                return (true);
            }
            else if (oMaster == null || oSlave == null)
            {
                // False here adds no text to cMergeAnalysis, so a caller reporting reasons gets a
                // failed check with no note from this class.
                return (false);
            }

            // Reaching here, differing dimension values still pass; reconciling them is left to
            // Merge.
            return (true);
        }

        /// <summary>
        /// Copies into oMaster any value Nameplate.Merge takes from oSlave; every property must be
        /// listed here or it is dropped from merges. With either side null nothing happens, so a
        /// missing master block is not created from the slave.
        /// </summary>
        public static void Merge(SpareBushingDimensions oMaster, SpareBushingDimensions oSlave)
        {
            // Neither instance is replaced: values are copied into the existing oMaster object, so
            // every other reference to it sees the merged values.
            if (oMaster == null || oSlave == null)
            {
                return;
            }

            // Each line reads one property from both sides and writes it back to oMaster through
            // its setter; the lines are alphabetical and no line reads a property another line
            // writes, so their order does not change the result.
            oMaster.AmpRating2 = Nameplate.Merge(oMaster.AmpRating2, oSlave.AmpRating2);
            oMaster.AmpRating3 = Nameplate.Merge(oMaster.AmpRating3, oSlave.AmpRating3);
            oMaster.Application = Nameplate.Merge(oMaster.Application, oSlave.Application);
            oMaster.ApplicationStd = Nameplate.Merge(oMaster.ApplicationStd, oSlave.ApplicationStd);
            oMaster.Color = Nameplate.Merge(oMaster.Color, oSlave.Color);
            oMaster.Comment = Nameplate.Merge(oMaster.Comment, oSlave.Comment);
            oMaster.CreepDistance = Nameplate.Merge(oMaster.CreepDistance, oSlave.CreepDistance);
            oMaster.EffGndSleeve = Nameplate.Merge(oMaster.EffGndSleeve, oSlave.EffGndSleeve);
            oMaster.Filling = Nameplate.Merge(oMaster.Filling, oSlave.Filling);
            oMaster.FlgBoltsSize = Nameplate.Merge(oMaster.FlgBoltsSize, oSlave.FlgBoltsSize);
            oMaster.FlgCircleDia = Nameplate.Merge(oMaster.FlgCircleDia, oSlave.FlgCircleDia);
            oMaster.FlgNumBolts = Nameplate.Merge(oMaster.FlgNumBolts, oSlave.FlgNumBolts);
            oMaster.FlgToBottom = Nameplate.Merge(oMaster.FlgToBottom, oSlave.FlgToBottom);
            oMaster.FlgToDrawLeadPin = Nameplate.Merge(oMaster.FlgToDrawLeadPin, oSlave.FlgToDrawLeadPin);
            oMaster.FlgToTop = Nameplate.Merge(oMaster.FlgToTop, oSlave.FlgToTop);
            oMaster.Form = Nameplate.Merge(oMaster.Form, oSlave.Form);
            oMaster.GsktInnerSeatDiameter = Nameplate.Merge(oMaster.GsktInnerSeatDiameter, oSlave.GsktInnerSeatDiameter);
            oMaster.GsktOuterSeatDiameter = Nameplate.Merge(oMaster.GsktOuterSeatDiameter, oSlave.GsktOuterSeatDiameter);
            oMaster.KeyNumber = Nameplate.Merge(oMaster.KeyNumber, oSlave.KeyNumber);
            // Units and numeric values are merged independently; no line here ties LengthUnits to
            // the lengths it describes.
            oMaster.LengthUnits = Nameplate.Merge(oMaster.LengthUnits, oSlave.LengthUnits);
            oMaster.LowerDiameter = Nameplate.Merge(oMaster.LowerDiameter, oSlave.LowerDiameter);
            oMaster.LowerLength = Nameplate.Merge(oMaster.LowerLength, oSlave.LowerLength);
            oMaster.LowerThreadSize = Nameplate.Merge(oMaster.LowerThreadSize, oSlave.LowerThreadSize);
            oMaster.LowerType = Nameplate.Merge(oMaster.LowerType, oSlave.LowerType);
            oMaster.LowerUseThread = Nameplate.Merge(oMaster.LowerUseThread, oSlave.LowerUseThread);
            oMaster.MaxDiaAboveFlg = Nameplate.Merge(oMaster.MaxDiaAboveFlg, oSlave.MaxDiaAboveFlg);
            oMaster.MaxDiaBelowFlg = Nameplate.Merge(oMaster.MaxDiaBelowFlg, oSlave.MaxDiaBelowFlg);
            oMaster.MinimumOilLevel = Nameplate.Merge(oMaster.MinimumOilLevel, oSlave.MinimumOilLevel);
            oMaster.OverallLength = Nameplate.Merge(oMaster.OverallLength, oSlave.OverallLength);
            oMaster.PCBContent = Nameplate.Merge(oMaster.PCBContent, oSlave.PCBContent);
            oMaster.RecessDepth = Nameplate.Merge(oMaster.RecessDepth, oSlave.RecessDepth);
            oMaster.SlotSize = Nameplate.Merge(oMaster.SlotSize, oSlave.SlotSize);
            // Status and StdMeasurement are enums with no empty marker, so whether the slave's
            // value replaces the master's rests on the Nameplate.Merge overload that takes them.
            oMaster.Status = Nameplate.Merge(oMaster.Status, oSlave.Status);
            oMaster.StdMeasurement = Nameplate.Merge(oMaster.StdMeasurement, oSlave.StdMeasurement);
            oMaster.TubeId = Nameplate.Merge(oMaster.TubeId, oSlave.TubeId);
            oMaster.UpperDiameter = Nameplate.Merge(oMaster.UpperDiameter, oSlave.UpperDiameter);
            oMaster.UpperLength = Nameplate.Merge(oMaster.UpperLength, oSlave.UpperLength);
            oMaster.UpperThreadSize = Nameplate.Merge(oMaster.UpperThreadSize, oSlave.UpperThreadSize);
            oMaster.UpperType = Nameplate.Merge(oMaster.UpperType, oSlave.UpperType);
            oMaster.UpperUseThread = Nameplate.Merge(oMaster.UpperUseThread, oSlave.UpperUseThread);
            oMaster.Weight = Nameplate.Merge(oMaster.Weight, oSlave.Weight);

            // oSlave is only read throughout, so the same slave can be merged into several
            // masters.
            return;
        }
        #endregion

        #endregion  
    }
}
