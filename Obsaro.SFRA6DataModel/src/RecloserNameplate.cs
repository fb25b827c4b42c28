/*
 * Adds weight, weight units and interrupt medium to the breaker nameplate and extends the base
 * merge to cover them. No merge criteria apply beyond those of BreakerNameplate. MergeNameplate
 * merges the base fields first and then these three, which it reads from the other model's
 * nameplate.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// A recloser nameplate containing all required attributes
    /// </summary>
    public class RecloserNameplate : BreakerNameplate
    {
        #region Private Members
        /// <summary>
        /// double.MinValue equals the property's DefaultValue, so an unset weight is not written to
        /// the XML.
        /// </summary>
        private double m_dWeight = double.MinValue;
        private EWeightUnits m_eWeightUnits;
        private EInterruptMedium m_eIntMedium;
        #endregion

        #region Class Properties

        #region Class Serialization Properties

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
        /// An attribute containing the interrupt medium
        /// </summary>
        [XmlAttribute("interrupt-medium")]
        public EInterruptMedium InterruptMedium
        {
            get { return m_eIntMedium; }
            set { m_eIntMedium = value; }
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

            // This cast throws InvalidCastException unless the other model also holds a
            // RecloserNameplate. Each Merge receives this instance's value first and the other's
            // second, and the other nameplate is only read.
            RecloserNameplate oRecNp = (RecloserNameplate)oModel2.Nameplate;
            Weight = Merge(Weight, oRecNp.Weight);
            WeightUnits = Merge(WeightUnits, oRecNp.WeightUnits);
            InterruptMedium = Merge(InterruptMedium, oRecNp.InterruptMedium);
        }

        #endregion
    }
}
