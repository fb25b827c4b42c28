/*
 * Extends the breaker nameplate with the fields of a live-tank breaker: weights and their units,
 * control voltage, mechanism design, interrupt medium, a class string, a nested CT nameplate and a
 * physical layout. Both merge overrides run the BreakerNameplate version first and then handle
 * their own fields. They read the other model's Nameplate cast to this same type.
 * MergeCriteriaCheck gathers every mismatch into cMergeAnalysis, while MergeNameplate fills this
 * instance from the other one.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// a breaker nameplate containing all required attributes
    /// </summary>
    public class LiveTankBreakerNameplate : BreakerNameplate
    {
        #region Private Members
        /// <summary>
        /// double.MinValue marks an unset number and equals each property's DefaultValue, so the
        /// serializer leaves unset numbers out of the XML.
        /// </summary>
        private double m_dWeight = double.MinValue;
        /// <summary>
        /// The enum fields have no DefaultValue, so the serializer always writes them, starting
        /// from the enum's default zero value.
        /// </summary>
        private EWeightUnits m_eWeightUnits;
        private double m_dTotalWeight = double.MinValue;
        private EWeightUnits m_eTotalWeightUnits;
        private double m_dCtrlVolts = double.MinValue;
        private EVBreakerMechDesign m_oMechDesign;
        private EInterruptMedium m_eIntMedium;
        private string m_sClass = string.Empty;
        /// <summary>
        /// Both child objects are created with the nameplate, so the merge methods can read them on
        /// a new instance without a null check. Assigning null through either setter would make
        /// those methods throw.
        /// </summary>
        private LiveTankCTNameplate m_oCTNp = new LiveTankCTNameplate();
        private LiveTankLayout m_oLiveTankLayout = new LiveTankLayout();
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
        /// An attribute containing the weight type
        /// </summary>
        [XmlAttribute("weight-units")]
        public EWeightUnits WeightUnits
        {
            get { return m_eWeightUnits; }
            set { m_eWeightUnits = value; }
        }

        /// <summary>
        /// An attribute containing the total weight value
        /// </summary>
        [XmlAttribute("total-weight")]
        [DefaultValue(double.MinValue)]
        public double TotalWeight
        {
            get { return m_dTotalWeight; }
            set { m_dTotalWeight = value; }
        }

        /// <summary>
        /// An attribute containing the total weight type
        /// </summary>
        [XmlAttribute("total-weight-units")]
        public EWeightUnits TotalWeightUnits
        {
            get { return m_eTotalWeightUnits; }
            set { m_eTotalWeightUnits = value; }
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
        /// An attribute containing the breaker mechanism design type
        /// </summary>
        [XmlAttribute("mech-design")]
        public EVBreakerMechDesign MechDesign
        {
            get { return m_oMechDesign; }
            set { m_oMechDesign = value; }
        }

        /// <summary>
        /// An attribute containing the interrupt medium type
        /// </summary>
        [XmlAttribute("interrupt-medium")]
        public EInterruptMedium InterruptMedium
        {
            get { return m_eIntMedium; }
            set { m_eIntMedium = value; }
        }

        /// <summary>
        /// An attribute containing the class (rating)
        /// </summary>
        [XmlAttribute("class")]
        public string Class
        {
            get { return m_sClass; }
            set { m_sClass = value; }
        }

		/// <summary>
        /// Breaker layout element
        /// </summary>
		[XmlElement("livetank-layout")]
		public LiveTankLayout LiveTankLayout
        {
			get { return m_oLiveTankLayout; }
			set { m_oLiveTankLayout = value; }
		}

        /// <summary>
        /// Current Transformer Nameplate element
        /// </summary>
        [XmlElement("ct-Nameplate")]
		public LiveTankCTNameplate CTNameplate
        {
            get { return m_oCTNp; }
            set { m_oCTNp = value; }
        }
        #endregion

        #endregion

        #region Public Methods
        public override bool MergeCriteriaCheck(DataModel oModel2, List<string> cMergeAnalysis)
        {
            bool bMergable = true;
            // A failed base check clears the flag but does not return early. As a result, base
            // messages and this class's messages all land in cMergeAnalysis in one pass.
            if (!base.MergeCriteriaCheck(oModel2, cMergeAnalysis))
                bMergable = false;

            // This cast throws InvalidCastException when the other model's nameplate is a
            // different breaker type.
            LiveTankBreakerNameplate oCBNp = (LiveTankBreakerNameplate)oModel2.Nameplate;
            // Unequal layout numbers block the merge, and the message names the physical layout as
            // the value that differs. MergeNameplate never merges the layout, so this equality is
            // what keeps the two layouts consistent.
            if (LiveTankLayout.LayoutNumber != oCBNp.LiveTankLayout.LayoutNumber)
            {
                cMergeAnalysis.Add(string.Format(SR.Merge_NameplateValuesDontMatch, SR.Merge_PhysicalLayout));
                bMergable = false;
            }
            // The CT nameplates are compared by their own static rule, which can append further
            // messages to the same list.
            if (!LiveTankCTNameplate.MergeCriteriaCheck(CTNameplate, oCBNp.CTNameplate, cMergeAnalysis))
                bMergable = false;
            return bMergable;
        }

        public override void MergeNameplate(DataModel oModel2, List<MergedGUIDs> cGuidFixup)
        {
            // The base fields are merged first. Below, each Merge call receives this instance's
            // value first and the other's second, and the result replaces this instance's value;
            // the other nameplate is only read.
            base.MergeNameplate(oModel2, cGuidFixup);

            LiveTankBreakerNameplate oCBNp = (LiveTankBreakerNameplate)oModel2.Nameplate;
            Weight = Merge(Weight, oCBNp.Weight);
            WeightUnits = Merge(WeightUnits, oCBNp.WeightUnits);
            TotalWeight = Merge(TotalWeight, oCBNp.TotalWeight);
            TotalWeightUnits = Merge(TotalWeightUnits, oCBNp.TotalWeightUnits);
            CtrlVolts = Merge(CtrlVolts, oCBNp.CtrlVolts);
            MechDesign = Merge(MechDesign, oCBNp.MechDesign);
            InterruptMedium = Merge(InterruptMedium, oCBNp.InterruptMedium);
            Class = Merge(Class, oCBNp.Class);
            // This instance's CTNameplate is passed as the master, and nothing is assigned from
            // the call. LiveTankLayout is not merged at all.
            LiveTankCTNameplate.Merge(CTNameplate, oCBNp.CTNameplate);
        }

        public override string HelpLayoutToString()
        {
            // Adds one to the layout number before formatting it, so LayoutNumber 0 is shown as
            // "1" and 2 as "3".
            return (1 + this.LiveTankLayout.LayoutNumber).ToString();
        }

        #endregion

    }
}
