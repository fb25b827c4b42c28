using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// This is an Air Magetic Breaker Nameplate
    /// </summary>
    public class AirMagneticBreakerNameplate : BreakerNameplate
    {
        private double m_dWeight = double.MinValue;
        private EWeightUnits m_eWeightUnits;
        private EVBreakerMechDesign m_oMechDesign;

        /// <summary>
        /// XML <AirMagneticBreakerNameplate weight="W"
        /// </summary>
        [XmlAttribute("weight")]
        [DefaultValue(double.MinValue)]
        public double Weight
        {
            get { return m_dWeight; }
            set { m_dWeight = value; }
        }

        /// <summary>
        /// XML <AirMagneticBreakerNameplate weight-units="EWeightUnits"
        /// </summary>
        [XmlAttribute("weight-units")]
        public EWeightUnits WeightUnits
        {
            get { return m_eWeightUnits; }
            set { m_eWeightUnits = value; }
        }

        /// <summary>
        /// XML <AirMagneticBreakerNameplate mech-design="EVBreakerMechDesign"
        /// </summary>
        [XmlAttribute("mech-design")]
        public EVBreakerMechDesign MechDesign
        {
            get { return m_oMechDesign; }
            set { m_oMechDesign = value; }
        }

        /// <summary>
        /// Called to determine if this nameplate & oModel2 can be merged to "this"
        /// </summary>
        /// <param name="oModel2">The model being considered for a merge</param>
        /// <param name="cMergeAnalysis">List of issues that are discovered using the merge candidates, should they overlap</param>
        /// <returns>true if the input model can be merged to "this"</returns>
        public override bool MergeCriteriaCheck(DataModel oModel2, List<string> cMergeAnalysis)
        {
            bool bMergeMe = true;

            // check the base first
            if (!base.MergeCriteriaCheck(oModel2, cMergeAnalysis))
            {
                bMergeMe = false;
            }

            // Casting checks that the other file has the same nameplate type and throws
            // InvalidCastException if it does not.
            AirMagneticBreakerNameplate oNP2 = (AirMagneticBreakerNameplate) oModel2.Nameplate;

            // The result depends only on the base check; weight and mechanism design never block a
            // merge.
            return bMergeMe;
        }

        /// <summary>
        /// Merges nameplates of 2 data files
        /// </summary>
        /// <param name="oModel2">DataModel that will be merged into this</param>
        /// <param name="cGuidFixup">list of guids that may have to be fixed</param>
        public override void MergeNameplate(DataModel oModel2, List<MergedGUIDs> cGuidFixup)
        {
            // Shared breaker fields and capacitors are merged first in the base; this method then
            // adds the air magnetic fields.
            base.MergeNameplate(oModel2, cGuidFixup);

            // The other model's nameplate must be an AirMagneticBreakerNameplate, or the cast
            // throws.
            AirMagneticBreakerNameplate oNP2 = (AirMagneticBreakerNameplate) oModel2.Nameplate;
            Weight = Nameplate.Merge(Weight, oNP2.Weight);
            WeightUnits = Nameplate.Merge(WeightUnits, oNP2.WeightUnits);
            MechDesign = Nameplate.Merge(MechDesign, oNP2.MechDesign);
        }
    }
}
