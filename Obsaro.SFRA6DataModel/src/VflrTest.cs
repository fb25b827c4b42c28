/*
 * The root of a VFLR test. It holds a nameplate GUID and one VflrPhase each for phases A, B and C,
 * each created already tagged with its phase. A static table of default frequencies supplies the
 * start and stop values that new phases pick up. Copy copies the GUID and copies each phase.
 * GetVlfrCircuitDescription picks a circuit the same way VflrPhase does.
 */
using System;
using Obsaro.DtaCommon;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class VflrTest : ICopyApparatus<VflrTest>
    {
        /// <summary>
        /// Guid.Empty until a nameplate is assigned.
        /// </summary>
        private Guid m_oLRNameplateId = System.Guid.Empty;
        private VflrPhase m_oPhaseA = new VflrPhase(EPhaseDesignations.PhaseA);
        private VflrPhase m_oPhaseB = new VflrPhase(EPhaseDesignations.PhaseB);
        private VflrPhase m_oPhaseC = new VflrPhase(EPhaseDesignations.PhaseC);
        [XmlIgnore]
        public static double[] VflrDefaultFrequencies = {400, 330, 230, 180, 130, 80, 30, 15};
        [XmlIgnore]
        public static double DEFAULT_START_FREQUENCY
        {
            get
            {
                // An empty table gives 0.
                if (VflrDefaultFrequencies.Length > 0)
                    return VflrDefaultFrequencies[0];
                else
                    return 0;
            }
        }
        [XmlIgnore]
        public static double DEFAULT_STOP_FREQUENCY
        {
            get
            {
                // Takes the last entry, which is 15 with the table above. An empty table gives 0.
                int iLength = VflrDefaultFrequencies.Length;
                if (iLength > 0)
                    return VflrDefaultFrequencies[iLength-1];
                else
                    return 0;
            }
        }

        [XmlAttribute("lrnameplateid")]
        public Guid LRNameplateId
        {
            get { return m_oLRNameplateId; }
            set { m_oLRNameplateId = value; }
        }

        [XmlElement("phase-A")]
        public VflrPhase PhaseA
        {
            get { return m_oPhaseA; }
            set { m_oPhaseA = value; }
        }

        [XmlElement("phase-B")]
        public VflrPhase PhaseB
        {
            get { return m_oPhaseB; }
            set { m_oPhaseB = value; }
        }

        [XmlElement("phase-C")]
        public VflrPhase PhaseC
        {
            get { return m_oPhaseC; }
            set { m_oPhaseC = value; }
        }

        public VflrTest()
        {

        }

        /// <summary>
        /// Every phase must be non-null here. A phase set to null would make its Copy call throw a
        /// NullReferenceException.
        /// </summary>
        public VflrTest Copy(DataModel oModel, bool bIncludeResults)
        {
            VflrTest CopiedVLFR = new VflrTest
            {
                LRNameplateId = LRNameplateId,
                PhaseA = PhaseA.Copy(oModel, bIncludeResults),
                PhaseB = PhaseB.Copy(oModel, bIncludeResults),
                PhaseC = PhaseC.Copy(oModel, bIncludeResults)
            };

            return CopiedVLFR;
        }

        /// <summary>
        /// Returns the second circuit CircuitFactory lists for this HV mode, or Undefined if there
        /// are fewer than two.
        /// </summary>
        public ECircuitDescription GetVlfrCircuitDescription(EHVMode eHVMode)
        {
            ECircuitDescription[] aeLRecircutis;
            aeLRecircutis = CircuitFactory.GetCircuits(IO.EApparatus.SFRA, ETest.VFLEAKAGEREACTANCE, eHVMode);
            if (aeLRecircutis.Length > 1)
                return aeLRecircutis[1];
            else
                return ECircuitDescription.Undefined;
        }
    }
}
