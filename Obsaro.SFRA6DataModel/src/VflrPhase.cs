/*
 * Describes one phase of a VFLR test: the phase designation, start and stop frequencies, optional
 * user-chosen frequency points and a list of results. The constructor takes its frequency defaults
 * from VflrTest's static table. Copy handles the inherited state through BasicCopy, then copies
 * this class's own fields. Results are copied only when asked for. TestCompleted is worked out
 * from the results list and never serialized.
 */
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel.model.Tests;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class VflrPhase : TestBase, ICopyApparatus<VflrPhase>
    {       
        private EPhaseDesignations m_ePhase;
        private double m_dStartFrequency = double.MinValue;
        private double m_dStopFrequency = double.MinValue;
        private double [] m_dFrequencyPoints;
        private List<VflrResults> m_oVflrResults = new List<VflrResults>();

        [XmlAttribute("phase")]
        public EPhaseDesignations Phase
        {
            get { return m_ePhase; }
            set { m_ePhase = value; }
        }

        [XmlAttribute("start-frequency")]
        public double StartFrequency
        {
            get { return m_dStartFrequency; }
            set { m_dStartFrequency = value; }
        }

        [XmlAttribute("stop-frequency")]
        public double StopFrequency
        {
            get { return m_dStopFrequency; }
            set { m_dStopFrequency = value; }
        }

        /// <summary>
        /// This array is written as a single attribute holding a whitespace-separated list. When it
        /// is null, the attribute is left out.
        /// </summary>
        [XmlAttribute("user-frequency")]
        public double[] FrequencyPoints
        {
            get { return m_dFrequencyPoints; }
            set { m_dFrequencyPoints = value; }
        }


        [XmlArray("vflr-test-results-set")]
        [XmlArrayItem("vflr-test-results")]
        public List<VflrResults> VflrPhaseResults
        {
            get { return m_oVflrResults; }
            set { m_oVflrResults = value; }
        }

        [XmlIgnore]
        public bool TestCompleted
        {
            get
            {
                // Any results entry at all counts as completed, whatever it contains.
                if (m_oVflrResults.Count > 0)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// With the default table, the start is 400 and the stop is 15, its first and last entries.
        /// The start is therefore the higher of the two.
        /// </summary>
        public VflrPhase()
        {
            RequestedTestkV = 0;
            StartFrequency = VflrTest.DEFAULT_START_FREQUENCY;
            StopFrequency = VflrTest.DEFAULT_STOP_FREQUENCY;
        }

        public VflrPhase(EPhaseDesignations ePhase)
            : this()
        {
            Phase = ePhase;
        }

        public VflrPhase Copy(DataModel oModel, bool bIncludeResults)
        {
            // The constructor first sets the default frequencies. They are then overwritten by the
            // assignments below.
            VflrPhase CopiedVLFRPhase = new VflrPhase(Phase);
            BasicCopy(CopiedVLFRPhase, oModel, bIncludeResults);

            CopiedVLFRPhase.Phase = Phase;
            CopiedVLFRPhase.StartFrequency = StartFrequency;
            CopiedVLFRPhase.StopFrequency = StopFrequency;
            // A null array stays null in the copy. Otherwise a new array is filled value by value,
            // so the copy does not share it.
            if (FrequencyPoints != null)
            {
                CopiedVLFRPhase.FrequencyPoints = new double[FrequencyPoints.Length];
                for (int i = 0; i < FrequencyPoints.Length; i++)
                {
                    CopiedVLFRPhase.FrequencyPoints[i] = FrequencyPoints[i];
                }
            }

            if (bIncludeResults)
            {
                foreach (VflrResults tmpVlfrResults in VflrPhaseResults)
                {
                    CopiedVLFRPhase.VflrPhaseResults.Add(tmpVlfrResults.Copy(oModel, bIncludeResults));
                }
            }

            return CopiedVLFRPhase;
        }

        /// <summary>
        /// Asks CircuitFactory for the VFLR circuits for this HV mode and returns the second one.
        /// If fewer than two come back, for example only one, the result is Undefined.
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
