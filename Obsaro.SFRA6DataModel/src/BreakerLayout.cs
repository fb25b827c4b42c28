/*
 * Describes which phase sits at the top, middle and bottom of a breaker and where the leading pole
 * is, and maps between pole positions and phase designations. MergeCriteriaCheck tests whether two
 * layouts agree on all five settings, and Merge folds each of the slave's settings into the master
 * through Nameplate.Merge. Copy duplicates all five settings whatever the results flag is. The two
 * lookup methods read only LeadingPolePosition and the three phase properties, and they give a
 * defined answer only for leading positions 1, 2, 5 and 6.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    public class BreakerLayout : ICopyApparatus<BreakerLayout>
    {
        private EMechanismPosition m_eMechanismPosition;
        [XmlAttribute("mechanism-position")]
        public EMechanismPosition MechanismPosition { get => m_eMechanismPosition; set => m_eMechanismPosition = value; }

        private EPhaseDesignations m_ePhaseTop = EPhaseDesignations.PhaseA;
        [XmlAttribute("phase-top")]
        public EPhaseDesignations PhaseTop { get => m_ePhaseTop; set => m_ePhaseTop = value; }

        private EPhaseDesignations m_ePhaseMiddle = EPhaseDesignations.PhaseB;
        [XmlAttribute("phase-middle")]
        public EPhaseDesignations PhaseMiddle { get => m_ePhaseMiddle; set => m_ePhaseMiddle = value; }

        private EPhaseDesignations m_ePhaseBottom = EPhaseDesignations.PhaseC;
        [XmlAttribute("phase-bottom")]
        public EPhaseDesignations PhaseBottom { get => m_ePhaseBottom; set => m_ePhaseBottom = value; }

        /// <summary>
        /// Defaults to 1, so a new layout maps pole 1 to PhaseTop (A by default) and pole 5 to
        /// PhaseBottom (C).
        /// </summary>
        private int m_iLeadingPolePosition = 1;
        [XmlAttribute("leading-pole-position")]
        public int LeadingPolePosition { get => m_iLeadingPolePosition; set => m_iLeadingPolePosition = value; }
        
        public static bool MergeCriteriaCheck(BreakerLayout oMaster, BreakerLayout oSlave, List<String> cMergeAnalysis)
        {
            // Returns true only when all five settings match exactly; any single difference, such
            // as LeadingPolePosition 1 against 5, fails the check.
            if ((oMaster.LeadingPolePosition != oSlave.LeadingPolePosition) ||
               (oMaster.MechanismPosition != oSlave.MechanismPosition) ||
               (oMaster.PhaseTop != oSlave.PhaseTop) ||
               (oMaster.PhaseMiddle != oSlave.PhaseMiddle) ||
               (oMaster.PhaseBottom != oSlave.PhaseBottom))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each of the five master settings is replaced with the result of Nameplate.Merge on the
        /// master and slave values; they are value types passed by value, so oSlave itself is not
        /// changed.
        /// </summary>
        public static void Merge(BreakerLayout oMaster, BreakerLayout oSlave, List<MergedGUIDs> cGuidFixup)
        {
            // Merge in the extra stuff:
            oMaster.LeadingPolePosition = Nameplate.Merge(oMaster.LeadingPolePosition, oSlave.LeadingPolePosition);
            oMaster.MechanismPosition = Nameplate.Merge(oMaster.MechanismPosition, oSlave.MechanismPosition);
            oMaster.PhaseTop = Nameplate.Merge(oMaster.PhaseTop, oSlave.PhaseTop);
            oMaster.PhaseMiddle = Nameplate.Merge(oMaster.PhaseMiddle, oSlave.PhaseMiddle);
            oMaster.PhaseBottom = Nameplate.Merge(oMaster.PhaseBottom, oSlave.PhaseBottom);
        }

        public BreakerLayout Copy(DataModel oModel, bool bIncludeResults)
        {
            return new BreakerLayout()
            {
                MechanismPosition = this.MechanismPosition,
                PhaseBottom = this.PhaseBottom,
                PhaseMiddle = this.PhaseMiddle,
                PhaseTop = this.PhaseTop,
                LeadingPolePosition = this.LeadingPolePosition
            };
        }        

        /// <summary>
        /// With the leading pole at 1 or 2, poles 1–2 map to PhaseTop and poles 5–6 to PhaseBottom;
        /// with it at 5 or 6, the two swap. Every other pole number, including 3, 4 and
        /// out-of-range numbers such as 0, gives PhaseMiddle. Example: leading pole 6 with pole 2
        /// gives PhaseBottom.
        /// </summary>
        public EPhaseDesignations GetBreakerLayoutPhaseDesignation(int iPolePosition)
        {
            // Stays Undefined when LeadingPolePosition is anything other than 1, 2, 5 or 6.
            EPhaseDesignations ePhaseDesignation = EPhaseDesignations.Undefined;
            if (this.LeadingPolePosition == 1 || this.LeadingPolePosition == 2)
            {
                if (iPolePosition == 1 || iPolePosition == 2)
                {
                    ePhaseDesignation = this.PhaseTop;
                }
                else if (iPolePosition == 5 || iPolePosition == 6)
                {
                    ePhaseDesignation = this.PhaseBottom;
                }
                else
                {
                    ePhaseDesignation = this.PhaseMiddle;
                }

            }
            else if (this.LeadingPolePosition == 5 || this.LeadingPolePosition == 6)
            {
                if (iPolePosition == 1 || iPolePosition == 2)
                {
                    ePhaseDesignation = this.PhaseBottom;
                }
                else if (iPolePosition == 5 || iPolePosition == 6)
                {
                    ePhaseDesignation = this.PhaseTop;
                }
                else
                {
                    ePhaseDesignation = this.PhaseMiddle;
                }
            }
            return ePhaseDesignation;
        }

        /// <summary>
        /// Reverse lookup that returns only 1, 3 or 5. The phase at the leading end maps to 1, the
        /// far phase to 5 and anything else to 3, so a round trip from pole 2 or 6 returns 1 or 5.
        /// Example: leading pole 5 with PhaseBottom C gives C → 1 and PhaseTop A → 5. If two phase
        /// properties share a designation, the first comparison wins.
        /// </summary>
        public int GetBreakerLayoutPolePositionUsingDesignation(EPhaseDesignations ePhase)
        {
            if (this.LeadingPolePosition == 1 || this.LeadingPolePosition == 2)
            {
                if (ePhase == this.PhaseTop)
                {
                    return 1;
                }
                else if (ePhase == this.PhaseBottom)
                {
                    return 5;
                }
                else
                {
                    return 3;
                }
            }
            else if (this.LeadingPolePosition == 5 || this.LeadingPolePosition == 6)
            {
                if (ePhase == this.PhaseBottom)
                {
                    return 1;
                }
                else if (ePhase == this.PhaseTop)
                {
                    return 5;
                }
                else
                {
                    return 3;
                }
            }
            else
            {
                // For a leading position outside 1, 2, 5 and 6, every phase maps to pole 1, while
                // GetBreakerLayoutPhaseDesignation returns Undefined for that same layout.
                return 1;
            }
        }
    }
}
