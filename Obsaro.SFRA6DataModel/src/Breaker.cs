using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Base of the circuit breaker apparatus (oil, SF6, vacuum, air blast, air magnetic, live tank
    /// and recloser): the pole layout and the manual contact resistance, insulation resistance,
    /// high potential and gas tests that all breakers share. Each subclass adds its own overall
    /// test rows and says through its constructor which of the optional tests it has.
    /// </summary>
    public class Breaker : Apparatus
    {
        /// <summary>
        /// Number of field rows of the manual tests: six open-to-ground bushings, three open and
        /// three closed phases for insulation resistance; six bushings and three closed phases
        /// for high potential; one closed pole per phase for contact resistance.
        /// </summary>
        private const int INSULATION_RESISTANCE_FIELDS = 12;
        private const int HIGH_POTENTIAL_FIELDS = 9;
        private const int CONTACT_RESISTANCE_FIELDS = 3;

        protected BreakerLayout m_oLayout = new BreakerLayout();
        protected BreakerContactResistanceTest m_oContactResistanceTest = new BreakerContactResistanceTest();
        protected BreakerInsulationTest m_oInsulationTest = new BreakerInsulationTest();
        /// <summary>
        /// Null unless the subclass has a high potential test.
        /// </summary>
        protected BreakerHighPotentialTest m_oHighPotTest;
        /// <summary>
        /// Null unless the subclass has a gas test.
        /// </summary>
        protected BreakerGasTest m_oGasTest;
        /// <summary>
        /// Null unless the subclass has grading capacitors.
        /// </summary>
        protected List<Capacitor> m_cCapacitorList;

        [XmlElement("breaker-layout")]
        public BreakerLayout Layout { get { return m_oLayout; } set { m_oLayout = value; } }

        [XmlElement("contact-resistance-test")]
        public BreakerContactResistanceTest ContactResistanceTest { get { return m_oContactResistanceTest; } set { m_oContactResistanceTest = value; } }

        [XmlElement("insulation-resistance-test")]
        public BreakerInsulationTest InsulationTest { get { return m_oInsulationTest; } set { m_oInsulationTest = value; } }

        [XmlElement("high-potential-test")]
        public BreakerHighPotentialTest HighPotTest { get { return m_oHighPotTest; } set { m_oHighPotTest = value; } }

        [XmlElement("gas-test")]
        public BreakerGasTest GasTest { get { return m_oGasTest; } set { m_oGasTest = value; } }

        [XmlArray("capacitors")]
        [XmlArrayItem("capacitor")]
        public override List<Capacitor> CapacitorList { get { return m_cCapacitorList; } set { m_cCapacitorList = value; } }

        /// <summary>
        /// The capacitor tests; only breakers with grading capacitors keep them.
        /// </summary>
        [XmlIgnore]
        public virtual List<CapacitorTest> CapacitorTest { get { return null; } set { } }

        /// <summary>
        /// The overall test rows of the subclass, as their common base type.
        /// </summary>
        [XmlIgnore]
        public virtual List<BreakerOverallTestBase> BaseOverallTests { get { return new List<BreakerOverallTestBase>(); } }

        public Breaker()
            : base()
        {
        }

        /// <summary>
        /// Builds the manual test fields the breaker has, then the subclass builds its rows.
        /// </summary>
        public override void InitializeTestLists()
        {
            base.InitializeTestLists();
            BuildContactResistanceFields();
            BuildInsulationResistanceFields();
            if (m_oHighPotTest != null)
                BuildHighPotentialFields();
        }

        /// <summary>
        /// Replaces the contact resistance fields with one empty field per pole.
        /// </summary>
        public void BuildContactResistanceFields()
        {
            List<BreakerContactResistanceField> cFields = new List<BreakerContactResistanceField>();
            for (int i = 0; i < CONTACT_RESISTANCE_FIELDS; i++)
                cFields.Add(new BreakerContactResistanceField() { LineId = (i + 1).ToString() });
            m_oContactResistanceTest.CRFields = cFields;
        }

        /// <summary>
        /// Replaces the insulation resistance fields with the twelve empty rows.
        /// </summary>
        public void BuildInsulationResistanceFields()
        {
            List<BreakerInsulationResistanceField> cFields = new List<BreakerInsulationResistanceField>();
            for (int i = 0; i < INSULATION_RESISTANCE_FIELDS; i++)
                cFields.Add(new BreakerInsulationResistanceField() { LineId = (i + 1).ToString() });
            m_oInsulationTest.IRFields = cFields;
        }

        /// <summary>
        /// Replaces the high potential fields with the nine empty rows, creating the test if the
        /// breaker had none.
        /// </summary>
        public void BuildHighPotentialFields()
        {
            if (m_oHighPotTest == null)
                m_oHighPotTest = new BreakerHighPotentialTest();
            List<BreakerHighPotentialField> cFields = new List<BreakerHighPotentialField>();
            for (int i = 0; i < HIGH_POTENTIAL_FIELDS; i++)
                cFields.Add(new BreakerHighPotentialField() { LineId = (i + 1).ToString() });
            m_oHighPotTest.HPFields = cFields;
        }

        /// <summary>
        /// The connection of each gas test field, keyed by field index: the gas space of one pole,
        /// named by the pole's phase.
        /// </summary>
        public Dictionary<int, string[]> GasSpaceConnections()
        {
            EPhaseDesignations[] aePhases = { EPhaseDesignations.PhaseA, EPhaseDesignations.PhaseB, EPhaseDesignations.PhaseC };
            Dictionary<int, string[]> cConnections = new Dictionary<int, string[]>();
            for (int i = 0; i < aePhases.Length; i++)
            {
                cConnections.Add(i, new string[] { SessionDtaPreferences.Current.GetPhaseText(aePhases[i]) });
            }
            return cConnections;
        }

        /// <summary>
        /// The label and connection of each contact resistance field, keyed by field index: the
        /// pole's phase and the pair of bushing terminals measured across the closed contact
        /// (1 and 2, 3 and 4, 5 and 6).
        /// </summary>
        public Dictionary<int, string[]> ContactResistanceConnections()
        {
            EPhaseDesignations[] aePhases = { EPhaseDesignations.PhaseA, EPhaseDesignations.PhaseB, EPhaseDesignations.PhaseC };
            Dictionary<int, string[]> cConnections = new Dictionary<int, string[]>();
            for (int i = 0; i < CONTACT_RESISTANCE_FIELDS; i++)
            {
                cConnections.Add(i, new string[] {
                    SessionDtaPreferences.Current.GetPhaseText(aePhases[i]),
                    string.Format(LocalizedStrings.SR.Breaker_Overall_nOrn, (2 * i + 1).ToString(), (2 * i + 2).ToString()) });
            }
            return cConnections;
        }

        /// <summary>
        /// Copies what all breakers share into oNew; the subclass Copy then copies its own lists.
        /// </summary>
        public void CopyBreaker(Breaker oNew, DataModel oModel, bool bIncludeResults)
        {
            CopyApparatus(oNew, oModel, bIncludeResults);

            oNew.Layout = this.Layout.Copy(oModel, bIncludeResults);
            oNew.ContactResistanceTest = this.ContactResistanceTest.Copy(oModel, bIncludeResults);
            oNew.InsulationTest = this.InsulationTest.Copy(oModel, bIncludeResults);
            if (this.HighPotTest != null)
                oNew.HighPotTest = this.HighPotTest.Copy(oModel, bIncludeResults);
            if (this.GasTest != null)
                oNew.GasTest = this.GasTest.Copy(oModel, bIncludeResults);
            if (this.CapacitorList != null)
                oNew.CapacitorList = DataModel.CopyApparatusList<Capacitor>(this.CapacitorList, oModel, bIncludeResults);
        }
    }
}
