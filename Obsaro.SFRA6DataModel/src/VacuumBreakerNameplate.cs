/*
 * Carries a vacuum breaker's control voltage, weights with their units and mechanism design as XML
 * attributes, on top of the base breaker nameplate. The double fields start at double.MinValue,
 * which equals their DefaultValue, so unset numbers are omitted from the XML. The enum fields have
 * no DefaultValue and are always written. The merge check adds no rule of its own, and
 * MergeNameplate merges the base fields before these six.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// a breaker nameplate containing all required attributes
    /// </summary>
    public class VacuumBreakerNameplate : BreakerNameplate
    {
        #region Private Members
        private double m_dCtrlVolts = double.MinValue;
        private double m_dWeight = double.MinValue;
        private EWeightUnits m_eWeightUnits;
        private EVBreakerMechDesign m_oMechDesign;
        /// <summary>
        /// The total weight has its own unit field, separate from m_eWeightUnits, so the two
        /// weights can be recorded in different units.
        /// </summary>
        private double m_dTotalWeight = double.MinValue;
        private EWeightUnits m_eTotalWeightUnits;
        #endregion

        #region Class Properties

        #region Class Serialization Properties
        /// <summary>
        /// An attribute containing the control voltage type
        /// </summary>
        [XmlAttribute("ctrl-volts")]
        [DefaultValue(double.MinValue)]
        public double CtrlVolts
        {
            get { return m_dCtrlVolts; }
            set { m_dCtrlVolts = value; }
        }

        /// <summary>
        /// An attribute containing the weight value
        /// </summary>
        [XmlAttribute("weight")]
        [DefaultValue(double.MinValue)]
        public double Weight
        {
            get { return m_dWeight; }
            set { m_dWeight = value; }
        }

        /// <summary>
        /// An attribute containing the weight unit
        /// </summary>
        [XmlAttribute("weight-units")]
        public EWeightUnits WeightUnits
        {
            get { return m_eWeightUnits; }
            set { m_eWeightUnits = value; }
        }

        /// <summary>
        /// An attribute containing the breaker mechanism design type
        /// </summary>
        [XmlAttribute("mech-design")]
        public EVBreakerMechDesign MechDesign
        {
            get { return m_oMechDesign; }
            set { m_oMechDesign = value; }
        }

        /// <summary>
        /// Total Weight Unit Attribute
        /// </summary>
        [XmlAttribute("total-weight-units")]
        public EWeightUnits TotalWeightUnits
        {
            get { return m_eTotalWeightUnits; }
            set { m_eTotalWeightUnits = value; }
        }

        /// <summary>
        /// Total Weight Attribute
        /// </summary>
        [XmlAttribute("total-weight")]
        [DefaultValue(double.MinValue)]
        public double TotalWeight
        {
            get { return m_dTotalWeight; }
            set { m_dTotalWeight = value; }
        }
        #endregion

        #endregion

        #region Public Methods

        public override bool MergeCriteriaCheck(DataModel oModel2, List<string> cMergeAnalysis)
        {
            bool bMergable = true;
            // The outcome is the base check alone, and any messages in cMergeAnalysis come from
            // BreakerNameplate.
            if (!base.MergeCriteriaCheck(oModel2, cMergeAnalysis))
                bMergable = false;

            return bMergable;
        }

        public override void MergeNameplate(DataModel oModel2, List<MergedGUIDs> cGuidFixup)
        {
            base.MergeNameplate(oModel2, cGuidFixup);

            // This cast throws InvalidCastException for any other nameplate type. Each property is
            // replaced by Merge of this instance's value and the other's, in that order, and the
            // other nameplate is only read.
            VacuumBreakerNameplate oVacCBNp = (VacuumBreakerNameplate)oModel2.Nameplate;
            CtrlVolts = Merge(CtrlVolts, oVacCBNp.CtrlVolts);
            Weight = Merge(Weight, oVacCBNp.Weight);
            WeightUnits = Merge(WeightUnits, oVacCBNp.WeightUnits);
            MechDesign = Merge(MechDesign, oVacCBNp.MechDesign);
            // TotalWeight and TotalWeightUnits are merged by separate calls, just as Weight and
            // WeightUnits are, so each number and its unit are resolved independently.
            TotalWeight = Merge(TotalWeight, oVacCBNp.TotalWeight);
            TotalWeightUnits = Merge(TotalWeightUnits, oVacCBNp.TotalWeightUnits);
        }
        #endregion
    }
}
