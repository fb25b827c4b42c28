/*
 * Holds a three-phase equivalent LR test: identification fields that are not serialized, impedance
 * and reactance field sets, and one LREqTest per phase. The constructor tags each phase test's
 * results with its phase. HaveTestResults scans a list of such tests for any recorded voltage.
 * Copy builds a new instance whose nested parts come from their own Copy methods.
 */
using System;
using System.Collections.Generic;
using Obsaro.DtaCommon;
using Obsaro.IO;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Data for LR3 Phase test Object
    /// </summary>
    public class LR3PhaseEquiv: LRBase, ICopyApparatus<LR3PhaseEquiv>
    {
        /// <summary>
        /// This is marked XmlIgnore below, so after loading from XML it is the fresh instance from
        /// this initializer; Copy does not carry it over either.
        /// </summary>
        private LRIdFields m_oLRIdFields = new LRIdFields();
        private LRImpedanceFields m_oLRImpFields = new LRImpedanceFields();
        private LRReactanceFields m_oLRReactanceFields = new LRReactanceFields();
        private LREqTest m_oLREqTestA = new LREqTest();
        private LREqTest m_oLREqTestB = new LREqTest();
        private LREqTest m_oLREqTestC = new LREqTest();

        /// <summary>
        /// Constructor.
        /// </summary>
        public LR3PhaseEquiv() 
        {
            // Tags the three phase tests with PhaseA, PhaseB and PhaseC, in that order.
            m_oLREqTestA.LRResultsFields.PhaseDesignations = EPhaseDesignations.PhaseA;
            m_oLREqTestB.LRResultsFields.PhaseDesignations = EPhaseDesignations.PhaseB;
            m_oLREqTestC.LRResultsFields.PhaseDesignations = EPhaseDesignations.PhaseC;
        }
        
        [XmlIgnore]
        public LRIdFields LRIdFields
        {
            get { return m_oLRIdFields; }
            set { m_oLRIdFields = value; }
        }

        [XmlElement("lr-impedance-fields")]
        public LRImpedanceFields LRImpFields
        {
            get { return m_oLRImpFields; }
            set { m_oLRImpFields = value; }
        }

        [XmlElement("lr-reactance-fields")]
        public LRReactanceFields LRReaFields
        {
            get { return m_oLRReactanceFields; }
            set { m_oLRReactanceFields = value; }
        }

        [XmlElement("lr-eq-test-a")]
        public LREqTest LREqTestA
        {
            get { return m_oLREqTestA; }
            set { m_oLREqTestA = value; }
        }

        [XmlElement("lr-eq-test-b")]
        public LREqTest LREqTestB
        {
            get { return m_oLREqTestB; }
            set { m_oLREqTestB = value; }
        }

        [XmlElement("lr-eq-test-c")]
        public LREqTest LREqTestC
        {
            get { return m_oLREqTestC; }
            set { m_oLREqTestC = value; }
        }

        /// <summary>
        /// This instance is ignored and only cTestList is checked. Returns true as soon as any
        /// phase of any listed test has a voltage other than Double.MinValue, and false for an
        /// empty list. Each element is cast to LR3PhaseEquiv, so a list holding another LRBase type
        /// throws InvalidCastException.
        /// </summary>
        public override bool HaveTestResults(List<LRBase> cTestList)
        {
            foreach (LR3PhaseEquiv oLR in cTestList)
            {
                if (oLR.LREqTestA.LRResultsFields.Voltage != Double.MinValue)
                    return true;
                if (oLR.LREqTestB.LRResultsFields.Voltage != Double.MinValue)
                    return true;
                if (oLR.LREqTestC.LRResultsFields.Voltage != Double.MinValue)
                    return true;
            }
            return false;
        }
        // LR Special Copy
        public LR3PhaseEquiv Copy(DataModel oModel, bool bIncludeResult)
        {
            // The new instance's constructor tags its own phase tests, but those objects are
            // replaced just below by copies of this instance's tests, which carry their own phase
            // tags.
            LR3PhaseEquiv oNew = new LR3PhaseEquiv();
            // LR Copy
            CopyLRBase(oNew);
            oNew.m_oLRImpFields = LRImpFields.Copy(oModel,bIncludeResult);
            oNew.m_oLRReactanceFields = LRReaFields.Copy(oModel,bIncludeResult);
            oNew.m_oLREqTestA = m_oLREqTestA.Copy(oModel, bIncludeResult);
            oNew.m_oLREqTestB = m_oLREqTestB.Copy(oModel, bIncludeResult);
            oNew.m_oLREqTestC = m_oLREqTestC.Copy(oModel, bIncludeResult);
            oNew.LRNameplateId = this.LRNameplateId;

            return oNew;
        }
    }
}
