using Obsaro.SFRA6DataModel.LocalizedStrings;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Dry type test object nameplate data
    /// </summary>
    public class DryTypeNameplate : TransformerNameplate
    {
        /// <summary>
        /// Gets or sets the classification of the dry-type winding [Class NP, 110°C, 150°C, etc.].
        /// </summary>
        [XmlAttribute("drytype-class")]
        public EDryTypeClasses DryTypeClassName
        {
            get {return m_eDryTypeClass;}
            set {m_eDryTypeClass = value;}
        }

        /// <summary>
        /// Gets or sets the type of the insulation.
        /// </summary>
        [XmlAttribute("insultation-type")]
        public string InsulationType
        {
            get { return m_sInsulationType; }
            set { m_sInsulationType = value; }
        }

        /// <summary>Gets or sets the Nominal HV rating for the Transformer Nameplate.</summary>
        [XmlAttribute("kV0")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public override double KV0
        {
            // Rounding to two decimals lets MergeCriteriaCheck compare kV values with plain
            // equality; for example 0.4801 becomes 0.48.
            get { return m_dkV0; }
            set { m_dkV0 = RoundedDouble(value, 2); }
        }

        /// <summary>Gets or sets the Nominal LV rating for the Transformer Nameplate.</summary>
        [XmlAttribute("kV1")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public override double KV1
        {
            get { return m_dkV1; }
            set { m_dkV1 = RoundedDouble(value, 2); }
        }

        /// <summary>
        /// Dry type units have no coolant; always undefined.
        /// </summary>
        [XmlIgnore]
        public override ECoolants Coolant
        {
            // The setter ignores its value, so a coolant set by shared code or read from older XML
            // is always dropped.
            get { return ECoolants.Undefined; }
            set { }
        }

        /// <summary>
        /// Dry type units use DryTypeTankType instead; always undefined.
        /// </summary>
        [XmlIgnore]
        public override ETankTypes TankType
        {
            get { return ETankTypes.Undefined; }
            set { }
        }

        /// <summary>Gets or sets the dry type tank type.</summary>
        [XmlAttribute("drytype-tanktype")]
        [System.ComponentModel.DefaultValue(EDryTypeTankType.Undefined)]
        public EDryTypeTankType DryTypeTankType
        {
            get { return m_eDryTypeTankType; }
            set { m_eDryTypeTankType = value; }
        }

        /// <summary>Gets or sets the dry type insulation material.</summary>
        [XmlAttribute("drytype-insulation-material")]
        [System.ComponentModel.DefaultValue(EDryTypeInsulationMaterial.Undefined)]
        public EDryTypeInsulationMaterial DryTypeInsulationMaterial
        {
            get { return m_eDryTypeInsulationMaterial; }
            set { m_eDryTypeInsulationMaterial = value; }
        }

        /// <summary>Gets or sets the dry type winding insulation system.</summary>
        [XmlAttribute("drytype-winding-insulation")]
        [System.ComponentModel.DefaultValue(EDryTypeWindingInsulation.Undefined)]
        public EDryTypeWindingInsulation DryTypeWindingInsulation
        {
            get { return m_eDryTypeWindingInsulation; }
            set { m_eDryTypeWindingInsulation = value; }
        }

        /// <summary>
        /// Initializes the bushing nameplates based on configuration
        /// </summary>
        /// <param name="oModel"></param>
        /// <param name="bAddAndRemoveBushings"></param>
        public override void InitializeBushingNameplates(DataModel oModel, bool bAddAndRemoveBushings)
        {
            string[] cHDesignations = null;
            string[] cXDesignations = null;

            // With an Undefined configuration the bushing list is left exactly as it is.
            if (oModel.Configuration == EConfiguration.Undefined)
                return;

            switch (oModel.Configuration)
            {
                // These bushing counts are derived from the configuration: a delta side has three
                // bushings, while a wye, zig-zag or neutral side adds a 0 bushing, giving four.
                case EConfiguration.D_D:
                case EConfiguration.Delta:
                    // Three H-bushings and three X-bushings
                    cHDesignations = new string[] { "H1", "H2", "H3" };
                    cXDesignations = new string[] { "X1", "X2", "X3" };
                    break;

                case EConfiguration.D_Y:
                case EConfiguration.D_ZZY:
                    // Three H-bushings and four X-bushings
                    cHDesignations = new string[] { "H1", "H2", "H3" };
                    cXDesignations = new string[] { "X0", "X1", "X2", "X3" };
                    break;

                case EConfiguration.Y_D:
                case EConfiguration.ZZY_D:
                    // Four H-bushings and three X-bushings
                    cHDesignations = new string[] { "H0", "H1", "H2", "H3" };
                    cXDesignations = new string[] { "X1", "X2", "X3" };
                    break;

                case EConfiguration.Y_Y:
                case EConfiguration.ZIG_ZAG:
                case EConfiguration.Wye:
                    // Four H-bushings and four X-bushings
                    cHDesignations = new string[] { "H0", "H1", "H2", "H3" };
                    cXDesignations = new string[] { "X0", "X1", "X2", "X3" };
                    break;

                // Configurations not listed leave the bushings unchanged instead of removing them
                // all.
                default:
                    return;
            }

            List<string> cDesignations = new List<string>();
            cDesignations.AddRange(cHDesignations);
            cDesignations.AddRange(cXDesignations);

            // Now make a list of the nameplates that should be deleted. Designations left over in
            // cDesignations afterwards still need a bushing.
            List<BushingNameplate> cDeleteNameplates = new List<BushingNameplate>();

            // Replaced bushings are skipped, so they are never deleted and never take up a
            // designation.
            foreach (BushingNameplate oBushingNameplate in oModel.Nameplate.BushingNameplateList)
            {
                if (oBushingNameplate.Status != EBushingStatus.Replaced)
                {
                    // The lookup result is used without a null check, so each non-replaced
                    // nameplate must map to a bushing.
                    Bushing oBushing = oModel.FindBushingWithDesignation(oBushingNameplate.Id);

                    if (!cDesignations.Contains(oBushing.Designation))
                        cDeleteNameplates.Add(oBushingNameplate);
                    else
                    {
                        // Only the first matching nameplate takes a designation out of the list; a
                        // second one with the same designation is then not found and is queued for
                        // deletion.
                        cDesignations.Remove(oBushing.Designation);

                        // Keep the serial number of autogenerated bushings in step with the nameplate
                        if (oBushingNameplate.Autogenerated)
                            oBushingNameplate.SerialNumber =
                                Nameplate.AutogeneratedSerialNumber(oModel.Nameplate.SerialNumber,
                                    oBushing.Designation);
                    }
                }
            }

            if (bAddAndRemoveBushings)
            {
                // Remove all "extraneous" nameplates
                foreach (BushingNameplate oBushingNameplate in cDeleteNameplates)
                {
                    // We can try to delete it only if it's not being used anywhere else.
                    if (oModel.GetBushingUseCount(oBushingNameplate.Id) == 0)
                        oModel.DeleteBushing(oBushingNameplate);
                }

                // The designations left over are the ones with no matching bushing; for example,
                // going from D_D to D_Y leaves X0, which is then created.
                foreach (string cDesignation in cDesignations)
                {
                    Bushing oBushing = oModel.CreateAutogeneratedBushing(oModel.Nameplate.SerialNumber,
                        cDesignation);
                    // The first letter gives the voltage side: H designations are high voltage and
                    // all others are X.
                    oModel.GetNameplateBushing(oBushing.Id).Voltage =
                        (cDesignation[0] == 'H' ? EBushingVoltage.High : EBushingVoltage.Low);
                }
            }
        }

        /// <summary>
        /// Makes sure the nameplate is valid
        /// </summary>
        /// <param name="oModel"></param>
        /// <returns></returns>
        public override List<ENameplateExceptions> CheckValidNameplate(DataModel oModel)
        {
            List<ENameplateExceptions> cExceptions = base.CheckValidNameplate(oModel);

            // On top of the base checks, a dry type nameplate is valid only if a class has been
            // chosen.
            if (DryTypeClassName == EDryTypeClasses.Undefined)
            {
                cExceptions.Add(ENameplateExceptions.NoClass);
            }

            return cExceptions;
        }

        /// <summary>
        /// Checks whether the nameplate of the other model can be merged with this one
        /// </summary>
        /// <param name="oModel2">The renamed model</param>
        /// <param name="cMergeAnalysis">The list of analysis errors.</param>
        /// <returns></returns>
        public override bool MergeCriteriaCheck(DataModel oModel2, List<string> cMergeAnalysis)
        {
            bool bResult = true;

            if (!base.MergeCriteriaCheck(oModel2, cMergeAnalysis))
                bResult = false;

            // The cast assumes the other model is also dry type; a different nameplate type throws
            // here.
            DryTypeNameplate oNameplate2 = (DryTypeNameplate)oModel2.Nameplate;
            // Dry type units compare only two ratings; no KV2 is stored here.
            if (KV0 != oNameplate2.KV0 || KV1 != oNameplate2.KV1)
            {
                cMergeAnalysis.Add(string.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_Rated_kV));
                bResult = false;
            }

            // Each mismatching field adds its own message, so the user sees every difference that
            // blocks the merge.
            if (DryTypeClassName != oNameplate2.DryTypeClassName)
            {
                cMergeAnalysis.Add(string.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_Class));
                bResult = false;
            }

            if (DryTypeTankType != oNameplate2.DryTypeTankType)
            {
                cMergeAnalysis.Add(string.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_TankType));
                bResult = false;
            }

            if (DryTypeInsulationMaterial != oNameplate2.DryTypeInsulationMaterial)
            {
                cMergeAnalysis.Add(string.Format(SR.Merge_NameplateValuesDontMatch, SR.Merge_InsulationMaterial));
                bResult = false;
            }

            if (DryTypeWindingInsulation != oNameplate2.DryTypeWindingInsulation)
            {
                cMergeAnalysis.Add(string.Format(SR.Merge_NameplateValuesDontMatch, SR.Merge_WindingInsulationSystem));
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Performs the merge with the GUID
        /// </summary>
        /// <param name="oModel2">The model2.</param>
        /// <param name="cGuidFixup">The c unique identifier fixup.</param>
        /// <returns></returns>
        public override void MergeNameplate(DataModel oModel2, List<MergedGUIDs> cGuidFixup)
        {
            // Beyond the base merge, nothing specific to dry type is merged; the fields checked
            // above must already be equal.
            base.MergeNameplate(oModel2, cGuidFixup);

            DryTypeNameplate oNameplate2 = (DryTypeNameplate)oModel2.Nameplate;
        }

        private EDryTypeClasses m_eDryTypeClass;
        private string m_sInsulationType = string.Empty;
        /// <summary>
        /// Double.MinValue matches the DefaultValue attribute, so a rating that was never set is
        /// not written to XML.
        /// </summary>
        private double m_dkV0 = double.MinValue;
        private double m_dkV1 = double.MinValue;
        private EDryTypeTankType m_eDryTypeTankType;
        private EDryTypeInsulationMaterial m_eDryTypeInsulationMaterial;
        private EDryTypeWindingInsulation m_eDryTypeWindingInsulation;
    }
}
