/*
 * Describes an SF6 breaker nameplate as XML attributes: gas volume, total weight, control voltage
 * and their units, a tank count and three phase strings. Each numeric field uses its type's
 * MinValue as the unset marker, which matches its DefaultValue so unset values are not written.
 * ChoiceListTanks presents the tank count as text for a choice list and is not serialized itself.
 * The merge check adds no rule beyond BreakerNameplate's. MergeNameplate merges the base fields,
 * then each local field.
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
    public class SF6BreakerNameplate : BreakerNameplate
    {
        #region Private Members
        private string m_sPhase1 = string.Empty;
        private string m_sPhase2 = string.Empty;
        private string m_sPhase3 = string.Empty;
        /// <summary>
        /// int.MinValue marks an unknown tank count, and ChoiceListTanks turns that marker into an
        /// empty string.
        /// </summary>
        private int m_iTanks = int.MinValue;
        private double m_dsf6vol = double.MinValue;
        /// <summary>
        /// The volume unit reuses the EOilVolUnits enum. Like the other enums here, it has no
        /// DefaultValue, so it is always serialized.
        /// </summary>
        private EOilVolUnits m_eVolUnits;
        private double m_dTotalWeight = double.MinValue;
        private EWeightUnits m_eTotalWeightUnits;
        private double m_dCtrlVolts = double.MinValue;
        #endregion

        #region Public Properties

        /// <summary>
        /// Sulfur Hexaflouride Volume
        /// </summary>
        [XmlAttribute("sf6-volume")]
        [DefaultValue(double.MinValue)]
        public double SF6Volume
        {
            get { return m_dsf6vol; }
            set { m_dsf6vol = value; }
        }

        /// <summary>
        /// Volume Measurement Unit
        /// </summary>
        [XmlAttribute("volume-units")]
        public EOilVolUnits VolumeUnits
        {
            get { return m_eVolUnits; }
            set { m_eVolUnits = value; }
        }

        /// <summary>
        /// Total Weight
        /// </summary>
        [XmlAttribute("total-weight")]
        [DefaultValue(double.MinValue)]
        public double TotalWeight
        {
            get { return m_dTotalWeight; }
            set { m_dTotalWeight = value; }
        }

        /// <summary>
        /// Total Weight Measurement Unit
        /// </summary>
        [XmlAttribute("total-weight-units")]
        public EWeightUnits TotalWeightUnits
        {
            get { return m_eTotalWeightUnits; }
            set { m_eTotalWeightUnits = value; }
        }

        /// <summary>
        /// Control Voltage
        /// </summary>
        [XmlAttribute("ctrl-volts")]
        [DefaultValue(double.MinValue)]
        public double CtrlVolts
        {
            get { return m_dCtrlVolts; }
            set { m_dCtrlVolts = value; }
        }

        /// <summary>
        /// Tanks (Min Value)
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
            get
            {
                // Hides the unset marker from the user. int.MinValue gives an empty string, and
                // any other count gives its decimal text; for example, 3 gives "3".
                if (m_iTanks == int.MinValue)
                    return string.Empty;

                return System.Convert.ToString(m_iTanks); ;
            }
            set
            {
                // Conversion is left to obsaro_data.ConvertToInt. Its result goes straight into
                // the field behind Tanks, so it is the value that gets serialized.
                m_iTanks = obsaro_data.ConvertToInt(value);
            }
        }

        /// <summary>
        /// Phase 1
        /// </summary>
        [XmlAttribute("phase-1")]
        public string Phase1
        {
            // The phase strings start empty and carry no DefaultValue, so the serializer does not
            // skip them by comparing against a default.
            get { return m_sPhase1; }
            set { m_sPhase1 = value; }
        }

        /// <summary>
        /// Phase 2
        /// </summary>
        [XmlAttribute("phase-2")]
        public string Phase2
        {
            get { return m_sPhase2; }
            set { m_sPhase2 = value; }
        }

        /// <summary>
        /// Phase 3
        /// </summary>
        [XmlAttribute("phase-3")]
        public string Phase3
        {
            get { return m_sPhase3; }
            set { m_sPhase3 = value; }
        }
        #endregion

        #region Public Methods

        public override bool MergeCriteriaCheck(DataModel oModel2, List<string> cMergeAnalysis)
        {
            bool bMergable = true;
            // Only the base check applies, and its messages are added to cMergeAnalysis.
            if (!base.MergeCriteriaCheck(oModel2, cMergeAnalysis))
                bMergable = false;

            return bMergable;
        }

        public override void MergeNameplate(DataModel oModel2, List<MergedGUIDs> cGuidFixup)
        {
            base.MergeNameplate(oModel2, cGuidFixup);

            // This cast throws InvalidCastException unless the other model holds an
            // SF6BreakerNameplate. Each Merge below receives this instance's value first. Tanks
            // passes ints and the phases pass strings, so different Merge overloads from the ones
            // for the doubles are used.
            SF6BreakerNameplate oSF6CBNp = (SF6BreakerNameplate)oModel2.Nameplate;
            SF6Volume = Merge(SF6Volume, oSF6CBNp.SF6Volume);
            VolumeUnits = Merge(VolumeUnits, oSF6CBNp.VolumeUnits);
            TotalWeight = Merge(TotalWeight, oSF6CBNp.TotalWeight);
            TotalWeightUnits = Merge(TotalWeightUnits, oSF6CBNp.TotalWeightUnits);
            CtrlVolts = Merge(CtrlVolts, oSF6CBNp.CtrlVolts);
            Tanks = Merge(Tanks, oSF6CBNp.Tanks);
            Phase1 = Merge(Phase1, oSF6CBNp.Phase1);
            Phase2 = Merge(Phase2, oSF6CBNp.Phase2);
            Phase3 = Merge(Phase3, oSF6CBNp.Phase3);
        }
        #endregion
    }
}
