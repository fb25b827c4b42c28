/*
 * Holds a bushing's physical dimensions as one unit string and seventeen doubles, mapped to XML
 * attributes for XmlSerializer, and offers a field-by-field copy and merge. Every numeric field
 * starts at double.MinValue, and its property declares that same DefaultValue. So a value never
 * set is left out of the XML, and it reads back as double.MinValue when the attribute is absent.
 * Clone pushes this object's values into an instance the caller already owns. The static Merge
 * overwrites the master's properties in place with the result of Nameplate.Merge for each
 * master/slave pair, and it only reads the slave.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Bushing dimension attributes
    /// </summary>
    public class BushingDimensions
    {
        #region Private Members
        // bushing dimensions
        private string m_sLengthUnits = string.Empty;
        /// <summary>
        /// double.MinValue is the in-memory marker for a dimension with no value. It must stay
        /// equal to the DefaultValue on the matching property; if the two drift apart, an unset
        /// field would be written to the XML as a huge negative number.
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
        #endregion

        #region Class Serialization Properties
        /// <summary>
        /// Unlike the numeric attributes, this one carries no DefaultValue, so the serializer does
        /// not skip it by comparing it against a default.
        /// </summary>
        [XmlAttribute("length-units")]
        public string LengthUnits
        {
            get { return m_sLengthUnits; }
            set { m_sLengthUnits = value; }
        }         

        /// <summary>
        /// After loading, a reading of double.MinValue means the overall-length attribute was
        /// absent or never set, not a real measurement.
        /// </summary>
        [XmlAttribute("overall-length")]
        [DefaultValue(double.MinValue)]
        public double OverallLength
        {
            get { return m_dOverallLength; }
            set { m_dOverallLength = value; }
        }

        [XmlAttribute("total-weight")]
        [DefaultValue(double.MinValue)]
        public double TotalWeight
        {
            get { return m_dTotalWeight; }
            set { m_dTotalWeight = value; }
        }

        [XmlAttribute("creep-distance")]
        [DefaultValue(double.MinValue)]
        public double CreepDistance
        {
            get { return m_dCreepDistance; }
            set { m_dCreepDistance = value; }
        }

        [XmlAttribute("effective-gnd-sleeve")]
        [DefaultValue(double.MinValue)]
        public double EffGndSleeve
        {
            get { return m_dEffGndSleeve; }
            set { m_dEffGndSleeve = value; }
        }

        [XmlAttribute("slot-size")]
        [DefaultValue(double.MinValue)]
        public double SlotSize
        {
            get { return m_dSlotSize; }
            set { m_dSlotSize = value; }
        }

        [XmlAttribute("recess-depth")]
        [DefaultValue(double.MinValue)]
        public double RecessDepth
        {
            get { return m_dRecessDepth; }
            set { m_dRecessDepth = value; }
        }

        [XmlAttribute("flange-to-bottom")]
        [DefaultValue(double.MinValue)]
        public double FlgToBottom
        {
            get { return m_dFlgToBottom; }
            set { m_dFlgToBottom = value; }
        }

        [XmlAttribute("flange-to-top")]
        [DefaultValue(double.MinValue)]
        public double FlgToTop
        {
            get { return m_dFlgToTop; }
            set { m_dFlgToTop = value; }
        }

        /// <summary>
        /// Backed by m_dDrawLeadPin. The property name, the field name and the XML name all differ,
        /// so trace it by the property when searching Clone and Merge.
        /// </summary>
        [XmlAttribute("flange-to-draw-lead-pin")]
        [DefaultValue(double.MinValue)]
        public double FlgToDrawLeadPin
        {
            get { return m_dDrawLeadPin; }
            set { m_dDrawLeadPin = value; }
        }

        [XmlAttribute("tube-ID")]
        [DefaultValue(double.MinValue)]
        public double TubeId
        {
            get { return m_dTubeId; }
            set { m_dTubeId = value; }
        }

        [XmlAttribute("max-dia-above-flange")]
        [DefaultValue(double.MinValue)]
        public double MaxDiaAboveFlg
        {
            get { return m_dMaxDiaAboveFlg; }
            set { m_dMaxDiaAboveFlg = value; }
        }

        [XmlAttribute("max-dia-below-flange")]
        [DefaultValue(double.MinValue)]
        public double MaxDiaBelowFlg
        {
            get { return m_dMaxDiaBelowFlg; }
            set { m_dMaxDiaBelowFlg = value; }
        }

        [XmlAttribute("flange-circle-dia")]
        [DefaultValue(double.MinValue)]
        public double FlgCircleDia
        {
            get { return m_dFlgCircleDia; }
            set { m_dFlgCircleDia = value; }
        }

        /// <summary>
        /// Held as a double like the other dimensions, so an unset bolt count reads as
        /// double.MinValue rather than as an integer marker.
        /// </summary>
        [XmlAttribute("flange-num-bolts")]
        [DefaultValue(double.MinValue)]
        public double FlgNumBolts
        {
            get { return m_dNumBolts; }
            set { m_dNumBolts = value; }
        }

        [XmlAttribute("flange-bolts-size")]
        [DefaultValue(double.MinValue)]
        public double FlgBoltsSize
        {
            get { return m_dFlgBoltsSize; }
            set { m_dFlgBoltsSize = value; }
        }

        [XmlAttribute("gasket-inner-seat-dia")]
        [DefaultValue(double.MinValue)]
        public double GsktInnerSeatDia
        {
            get { return m_dGsktInnerSeatDia; }
            set { m_dGsktInnerSeatDia = value; }
        }

        [XmlAttribute("gasket-outer-seat-dia")]
        [DefaultValue(double.MinValue)]
        public double GsktOuterSeatDia
        {
            get { return m_dGsktOuterSeatDia; }
            set { m_dGsktOuterSeatDia = value; }
        }
        #endregion
        #region Class Methods

        /// <summary>
        /// Copy the values of this object into another object
        /// </summary>
        /// <param name="oNewDimensions">Object to copy the values to</param>
        public void Clone(BushingDimensions oNewDimensions)
        {
            // Writes into the caller's instance through its property setters instead of creating a
            // new one. If oNewDimensions is null, this first assignment throws
            // NullReferenceException. Every field must appear in this list; a field left out keeps
            // whatever value the target already had.
            oNewDimensions.LengthUnits = m_sLengthUnits;
            oNewDimensions.OverallLength = m_dOverallLength;
            oNewDimensions.TotalWeight = m_dTotalWeight;
            oNewDimensions.CreepDistance = m_dCreepDistance;
            oNewDimensions.EffGndSleeve = m_dEffGndSleeve;
            oNewDimensions.SlotSize = m_dSlotSize;
            oNewDimensions.RecessDepth = m_dRecessDepth;
            oNewDimensions.FlgToBottom = m_dFlgToBottom;
            oNewDimensions.FlgToTop = m_dFlgToTop;
            oNewDimensions.FlgToDrawLeadPin = m_dDrawLeadPin;
            oNewDimensions.TubeId = m_dTubeId;
            oNewDimensions.MaxDiaAboveFlg = m_dMaxDiaAboveFlg;
            oNewDimensions.MaxDiaBelowFlg = m_dMaxDiaBelowFlg;
            oNewDimensions.FlgCircleDia = m_dFlgCircleDia;
            oNewDimensions.FlgNumBolts = m_dNumBolts;
            oNewDimensions.FlgBoltsSize = m_dFlgBoltsSize;
            oNewDimensions.GsktInnerSeatDia = m_dGsktInnerSeatDia;
            oNewDimensions.GsktOuterSeatDia = m_dGsktOuterSeatDia;
        }

        /// <summary>
        /// Places no condition on merging bushing dimensions. It returns true without reading
        /// either object, and it adds nothing to cMergeAnalysis.
        /// </summary>
        public static bool MergeCriteriaCheck(BushingDimensions oMaster, BushingDimensions oSlave, List<string> cMergeAnalysis)
        {
            return true;
        }

        /// <summary>
        /// Use oSlave nameplate data missing in oMaster. 
        /// </summary>
        /// <param name="oMaster">This Nameplate gets the attributes from the slave in case the master doesn't have it defined</param>
        /// <param name="oSlave">This nameplate contains attribute data that will be merged in the master</param>
        public static void Merge(BushingDimensions oMaster, BushingDimensions oSlave)
        {
            // Each call passes the master's value first and the slave's second, and the result
            // replaces the master's property. Swapping the arguments would change which side
            // supplies a missing value. Both objects must be non-null. Like Clone, this list must
            // name every field, or a newly added dimension is never merged.
            oMaster.LengthUnits = Nameplate.Merge(oMaster.LengthUnits, oSlave.LengthUnits);
            oMaster.OverallLength = Nameplate.Merge(oMaster.OverallLength, oSlave.OverallLength);
            oMaster.TotalWeight = Nameplate.Merge(oMaster.TotalWeight, oSlave.TotalWeight);
            oMaster.CreepDistance = Nameplate.Merge(oMaster.CreepDistance, oSlave.CreepDistance);
            oMaster.EffGndSleeve = Nameplate.Merge(oMaster.EffGndSleeve, oSlave.EffGndSleeve);
            oMaster.SlotSize = Nameplate.Merge(oMaster.SlotSize, oSlave.SlotSize);
            oMaster.RecessDepth = Nameplate.Merge(oMaster.RecessDepth, oSlave.RecessDepth);
            oMaster.FlgToBottom = Nameplate.Merge(oMaster.FlgToBottom, oSlave.FlgToBottom);
            oMaster.FlgToTop = Nameplate.Merge(oMaster.FlgToTop, oSlave.FlgToTop);
            oMaster.FlgToDrawLeadPin = Nameplate.Merge(oMaster.FlgToDrawLeadPin, oSlave.FlgToDrawLeadPin);
            oMaster.TubeId = Nameplate.Merge(oMaster.TubeId, oSlave.TubeId);
            oMaster.MaxDiaAboveFlg = Nameplate.Merge(oMaster.MaxDiaAboveFlg, oSlave.MaxDiaAboveFlg);
            oMaster.MaxDiaBelowFlg = Nameplate.Merge(oMaster.MaxDiaBelowFlg, oSlave.MaxDiaBelowFlg);
            oMaster.FlgCircleDia = Nameplate.Merge(oMaster.FlgCircleDia, oSlave.FlgCircleDia);
            oMaster.FlgNumBolts = Nameplate.Merge(oMaster.FlgNumBolts, oSlave.FlgNumBolts);
            oMaster.FlgBoltsSize = Nameplate.Merge(oMaster.FlgBoltsSize, oSlave.FlgBoltsSize);
            oMaster.GsktInnerSeatDia = Nameplate.Merge(oMaster.GsktInnerSeatDia, oSlave.GsktInnerSeatDia);
            // The slave's values are read by value only, so oSlave is left unchanged after the
            // merge.
            oMaster.GsktOuterSeatDia = Nameplate.Merge(oMaster.GsktOuterSeatDia, oSlave.GsktOuterSeatDia);
        }
        #endregion
    }
}
