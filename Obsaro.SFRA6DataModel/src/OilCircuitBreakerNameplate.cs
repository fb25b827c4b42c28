using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// a breaker nameplate containing all required attributes
    /// </summary>
    public class OilCircuitBreakerNameplate : BreakerNameplate
    {
        #region Private Members
        /// <summary>
        /// int.MinValue marks an unset tank count; it matches DefaultValue so the attribute is
        /// omitted when unset.
        /// </summary>
        private int m_iTanks = int.MinValue;
        private double m_dCtrlVolts = double.MinValue;
        private double m_dOilVolume = double.MinValue;
        private EOilVolUnits m_eVolUnits;
        private double m_dWeight = double.MinValue;
        private EWeightUnits m_eWeightUnits;
        #endregion

        #region Class Properties

        #region Class Serialization Properties
        /// <summary>
        /// An attribute containing the oil volume value
        /// </summary>
        [XmlAttribute("oil-volume")]
        [DefaultValue(double.MinValue)]
        public double OilVolume
        {
            get { return m_dOilVolume; }
            set { m_dOilVolume = value; }
        }

        /// <summary>
        /// An attribute containing the oil volume type
        /// </summary>
        [XmlAttribute("volume-units")]
        public EOilVolUnits VolumeUnits
        {
            get { return m_eVolUnits; }
            set { m_eVolUnits = value; }
        }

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
        /// An attribute containing the number of tanks
        /// </summary>
        [XmlAttribute("tanks")]
        [DefaultValue(int.MinValue)]
        public int Tanks
        {
            get { return m_iTanks; }
            set { m_iTanks = value; }
        }

        /// <summary>
        /// Get or set the set of discrete values for the choice list
        /// </summary>
        [XmlIgnore()]
        public string ChoiceListTanks
        {
            // Shows the unset marker as an empty string, so the choice list never displays
            // int.MinValue.
            get
            {
                if (m_iTanks == int.MinValue)
                    return string.Empty;

                return System.Convert.ToString(m_iTanks);
            }
            set
            {
                // The text from the choice list is turned back into the tank count, which is the
                // value that gets saved.
                m_iTanks = obsaro_data.ConvertToInt(value);
            }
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
        #endregion

        #endregion

        #region Public Methods
        /// <summary>
        /// Only the base checks apply; this type adds no compatibility rules of its own.
        /// </summary>
        public override bool MergeCriteriaCheck(DataModel oModel2, List<string> cMergeAnalysis)
        {
            bool bMergable = true;
            if (!base.MergeCriteriaCheck(oModel2, cMergeAnalysis))
                bMergable = false;

            OilCircuitBreakerNameplate oOilCBNp = (OilCircuitBreakerNameplate)oModel2.Nameplate;

            return bMergable;
        }

        /// <summary>
        /// Fills missing oil breaker values from the second record after the base nameplate fields
        /// are merged.
        /// </summary>
        public override void MergeNameplate(DataModel oModel2, List<MergedGUIDs> cGuidFixup)
        {
            base.MergeNameplate(oModel2, cGuidFixup);

            // oModel2 must carry an OilCircuitBreakerNameplate, or this cast throws.
            OilCircuitBreakerNameplate oOilCBNp = (OilCircuitBreakerNameplate)oModel2.Nameplate;
            OilVolume = Merge(OilVolume, oOilCBNp.OilVolume);
            VolumeUnits = Merge(VolumeUnits, oOilCBNp.VolumeUnits);
            CtrlVolts = Merge(CtrlVolts, oOilCBNp.CtrlVolts);
            Tanks = Merge(Tanks, oOilCBNp.Tanks);
            Weight = Merge(Weight, oOilCBNp.Weight);
            WeightUnits = Merge(WeightUnits, oOilCBNp.WeightUnits);
        }
        #endregion

    }
}
