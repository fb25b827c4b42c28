using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// This class does out of scope operations on nameplates used by breakers
    /// </summary>
    public class BreakerNameplate : Nameplate
    {
        private string m_sMechType = string.Empty;
        private string m_sType = string.Empty;
        private string m_sIntRating = string.Empty;
        private double m_dkV = double.MinValue;
        private double m_dAmps = double.MinValue;
        private double m_dBIL = double.MinValue;
        private BreakerLayout m_oLayout = new BreakerLayout();

        /// <summary>
        /// Starts empty, not null, so the add and merge code can use the list without a null check
        /// unless the serializer replaces it.
        /// </summary>
        private List<CapacitorNameplate> m_cCapacitorNameplate = new List<CapacitorNameplate>();

        #region Properties
        /// <summary>
        /// XML  <BreakerNameplate type="T"
        /// </summary>
        [XmlAttribute("type")]
        public string Type
        {
            get { return m_sType; }
            set { m_sType = value; }
        }
        /// <summary>
        /// Ignored by xml the sets or gets the type for display on the GUI
        /// </summary>
        [XmlIgnore()]
        public string TypeForDisplay
        {
            get
            {
                return ValueSubstitution.GetType(m_sType);
            }
            set
            {
                m_sType = ValueSubstitution.SetType(value);
            }
        }
        /// <summary>
        /// XML  <BreakerNameplate kV="K"
        /// </summary>
        [XmlAttribute("kV")]
        [DefaultValue(double.MinValue)]
        public double kV
        {
            get { return m_dkV; }
            set { m_dkV = value; }
        }

        /// <summary>
        /// XML  <BreakerNameplate amps="A"
        /// </summary>
        [XmlAttribute("amps")]
        [DefaultValue(double.MinValue)]
        public double Amps
        {
            get { return m_dAmps; }
            set { m_dAmps = value; }
        }

        /// <summary>
        /// XML  <BreakerNameplate BIL="B"
        /// </summary>
        [XmlAttribute("BIL")]
        [DefaultValue(double.MinValue)]
        public double BIL
        {
            get { return m_dBIL; }
            set { m_dBIL = value; }
        }

        /// <summary>
        /// XML  <BreakerNameplate mechanism-type="M"
        /// </summary>
        [XmlAttribute("mechanism-type")]
        public string MechanismType
        {
            get { return m_sMechType; }
            set { m_sMechType = value; }
        }

        /// <summary>
        /// XML  <BreakerNameplate interrupting-rating="I"
        /// </summary>
        [XmlAttribute("interrupting-rating")]
        public string InterruptingRating
        {
            get { return m_sIntRating; }
            set { m_sIntRating = value; }
        }

        /// <summary>
        /// XML <capacitor-nameplates>
        /// </summary>
        [XmlArray("capacitor-nameplates")]
        [XmlArrayItem("capacitor-nameplate")]
        public List<CapacitorNameplate> CapacitorNameplateList
        {
            get { return m_cCapacitorNameplate; }
            set { m_cCapacitorNameplate = value; }
        }

        /// <summary>
        /// &lt;breaker-layout&gt;
        ///    &lt;num-rows&gt;2&lt;/num-rows&gt;
        ///    &lt;num-columns&gt;3&lt;/num-columns&gt;
        ///    &lt;grounded a="false" b="false" c="false" /&gt;
        ///&lt;/breaker-layout&gt;     
        /// </summary>
        [XmlElement("breaker-layout")]
        public BreakerLayout BreakerLayout
        {
            get
            { return m_oLayout; }
            set
            { m_oLayout = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Used by FormApparatusAdd to add capacitors to the list
        /// </summary>
        /// <param name="oCapacitorNP">The capacitor to add to the list</param>
        public void AddCapacitor(CapacitorNameplate oCapacitorNP)
        {
            this.CapacitorNameplateList.Add(oCapacitorNP);
        }

        /// <summary>
        /// Breaker Bushing Nameplates initialization
        /// </summary>
        /// <param name="oModel"></param>
        /// <param name="bAddAndRemoveBushings"></param>
        public override void InitializeBushingNameplates(DataModel oModel, bool bAddAndRemoveBushings)
        {
            // Only these apparatus types get breaker bushings; other types leave the bushing
            // nameplates unchanged.
            if ((oModel.ApparatusType == Obsaro.IO.EApparatus.CBK) ||
                (oModel.ApparatusType == Obsaro.IO.EApparatus.AMK) ||
                (oModel.ApparatusType == Obsaro.IO.EApparatus.BBK) ||
                (oModel.ApparatusType == Obsaro.IO.EApparatus.DCB) ||
                (oModel.ApparatusType == Obsaro.IO.EApparatus.VCK) ||
                (oModel.ApparatusType == Obsaro.IO.EApparatus.GCB) ||
                (oModel.ApparatusType == Obsaro.IO.EApparatus.SFK))
            {
                InitializeBreakerBushingNameplates(oModel, bAddAndRemoveBushings);
            }
        }

        // breaker bushing nameplate initialization
        private void InitializeBreakerBushingNameplates(DataModel oModel, bool bAddAndRemoveBushings)
        {
            // add up to 6 bushing nameplates, more may not be added until unit visual edit is made to accept it
            for (int i = 1; i <= 6; i++)
            {
                bool bAddThis = true;

                // see if the bushing exists and has a nameplate already.  if so, don't add it again.
                Bushing oBushing = oModel.FindBushing(i.ToString());
                if (oBushing != null)
                {
                    BushingNameplate oNP = oModel.GetNameplateBushing(oBushing.Id);
                    if (oNP != null)
                    {
                        // already exists don't create a new nameplate
                        bAddThis = false;

                        // if nameplate is autogenerated and the serial number is not right,
                        // fix it to be right
                        if (oNP.Autogenerated)
                        {
                            oNP.SerialNumber = AutogeneratedSerialNumber(
                                oModel.Nameplate.SerialNumber,
                                i.ToString());
                        }
                    }
                }

                // add the bushing nameplate
                if (bAddAndRemoveBushings && bAddThis)
                {
                    oModel.CreateAutogeneratedBushing(oModel.Nameplate.SerialNumber, i.ToString());
                }
            }
        }

        /// <summary>
        /// Adds a missing type to the base checks; whitespace alone counts as missing.
        /// </summary>
        public override List<ENameplateExceptions> CheckValidNameplate(DataModel oModel)
        {
            List<ENameplateExceptions> cExceptions = base.CheckValidNameplate(oModel);            

            if (string.IsNullOrWhiteSpace( this.Type))
            {
                cExceptions.Add(ENameplateExceptions.NoType);
            }

            return cExceptions;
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

            // The cast throws InvalidCastException if the other file's nameplate is not a breaker
            // nameplate.
            BreakerNameplate oNP2 = (BreakerNameplate)oModel2.Nameplate;

            // make sure the capacitors are all okay
            if (!CapacitorNameplate.MergeCriteriaCheck(this.CapacitorNameplateList, oNP2.CapacitorNameplateList, cMergeAnalysis))
            {
                bMergeMe = false;
            }

            // Check breaker layout
            if (!Obsaro.SFRA6DataModel.BreakerLayout.MergeCriteriaCheck(this.BreakerLayout, oNP2.BreakerLayout, cMergeAnalysis))
            {
                // The caller adds the layout message itself; the capacitor check adds its own
                // messages instead.
                cMergeAnalysis.Add(Obsaro.SFRA6DataModel.LocalizedStrings.SR.Merge_BreakerLayout);
                bMergeMe = false;
            }

            return bMergeMe;
        }

        /// <summary>
        /// Merges nameplates of 2 data files
        /// </summary>
        /// <param name="oModel2">DataModel that will be merged into this</param>
        /// <param name="cGuidFixup">list of guids that may have to be fixed</param>
        public override void MergeNameplate(DataModel oModel2, List<MergedGUIDs> cGuidFixup)
        {
            // Base fields are merged before the breaker-specific fields and capacitors.
            base.MergeNameplate(oModel2, cGuidFixup);

            BreakerNameplate oNP2 = (BreakerNameplate)oModel2.Nameplate;
            this.Type = Nameplate.Merge(this.Type, oNP2.Type);
            this.kV = Nameplate.Merge(this.kV, oNP2.kV);
            this.Amps = Nameplate.Merge(this.Amps, oNP2.Amps);
            this.BIL = Nameplate.Merge(this.BIL, oNP2.BIL);
            this.MechanismType = Nameplate.Merge(this.MechanismType, oNP2.MechanismType);
            this.InterruptingRating = Nameplate.Merge(this.InterruptingRating, oNP2.InterruptingRating);

            // Merge capacitor nameplates.
            CapacitorNameplate.Merge(this.CapacitorNameplateList, oNP2.CapacitorNameplateList, cGuidFixup);
        }
        #endregion
    }
}
