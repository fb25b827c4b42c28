/*
 * Provides the shared base for LR test objects, which keeps a nameplate id and maps a connection
 * mode and phase to a measurement circuit. It also defines LR test holders built on that base,
 * with one LRTest or one LRTest per phase, and LREqTest, a results wrapper.
 * GetLRCircuitDescription reads the winding configuration from the model's nameplate and picks one
 * winding by winding pair. It then chooses a measurement test type and indexes CircuitFactory's
 * transformer circuits for that test by phase.
 */
using System;
using System.Collections.Generic;
using Obsaro.DtaCommon;
using Obsaro.IO;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{  
    public class LRBase
    {
        Guid m_oLRNameplateId;
        [XmlAttribute("lrnameplateid")]
        public Guid LRNameplateId
        {
            get { return m_oLRNameplateId;}
            set { m_oLRNameplateId = value; }
        }

        /// <summary>
        /// Copies only the nameplate id into oNew; each subclass copies its own fields after
        /// calling this.
        /// </summary>
        public void CopyLRBase(LRBase oNew)
        {
            oNew.m_oLRNameplateId = m_oLRNameplateId;
        }

        public virtual bool HaveTestResults(List<LRBase> cTestList)
        {
            return false;
        }


        /// <summary>
        /// Passes bIs3PhaseEquivTest as true, which lets wye and zig-zag windings select the
        /// equivalent or GP measurement instead of NP.
        /// </summary>
        public ECircuitDescription GetLR3PhaseEquivCircuitDescription(EHVMode eHVMode, EPhaseDesignations ePhase, DataModel oModel, EWindingPairs eWindingPair)
        {
           return GetLRCircuitDescription(eHVMode,ePhase,oModel,eWindingPair,true);
        }

        /// <summary>
        /// Gets Circuit designation that corresponds to the dialog.
        /// </summary>
        /// <param name="eHVMode">The Connection Mode.</param>
        /// <param name="ePhase">Phase Being Tested.</param>
        /// <param name="oModel">Used to determine winding configuation.</param>
        /// <returns>The circuit ECircuitDescriptionor.Undefined if we can't map one.</returns>
        public ECircuitDescription GetLRCircuitDescription(EHVMode eHVMode, EPhaseDesignations ePhase, DataModel oModel, EWindingPairs eWindingPair, Boolean bIs3PhaseEquivTest = false)
        {
            // Both stay Undefined when the nameplate is neither a transformer nor a miscellaneous
            // one. After that, only the single-phase check below can change the default test type.
            EWindingType eHVWinding     = EWindingType.Undefined;
            EWindingType eLVWinding     = EWindingType.Undefined;

            bool bIsInaccessibleWye = false;

            if (oModel.Nameplate is TransformerNameplate)
            {
                TransformerNameplate oTransformerNameplate = (TransformerNameplate)oModel.Nameplate;
                eHVWinding = TransformerNameplate.GetHVConfiguration(oTransformerNameplate.Configuration);
                eLVWinding = TransformerNameplate.GetLVConfiguration(oTransformerNameplate.Configuration);
                // Only a transformer nameplate can set the inaccessible-neutral flag; for a
                // miscellaneous nameplate it stays false.
                bIsInaccessibleWye = oTransformerNameplate.HVWindingDetails.IsInaccessibleNeutralWyeOrZigZag();                
            }
            else if (oModel.Nameplate is MiscellaneousNameplate)
            {
                MiscellaneousNameplate oMiscNameplate = (MiscellaneousNameplate)oModel.Nameplate;
                eHVWinding = TransformerNameplate.GetHVConfiguration(oMiscNameplate.Configuration);
                eLVWinding = TransformerNameplate.GetLVConfiguration(oMiscNameplate.Configuration);
            }

            // HighToLow and HighToTertiary use the HV winding, and LowToTertiary uses the LV
            // winding; any other pair leaves this Undefined.
            EWindingType EWindingPairtoConsider = EWindingType.Undefined;
            switch (eWindingPair)
            {
                case EWindingPairs.HighToLow:
                case EWindingPairs.HighToTertiary:
                    EWindingPairtoConsider = eHVWinding;
                    break;
                case EWindingPairs.LowToTertiary:
                    EWindingPairtoConsider = eLVWinding;
                    break;
            }

            // This is kept when no branch below matches, for example on a three-phase model whose
            // considered winding is Undefined.
            ETest eSelectTest = ETest.GSTGARInsulTest;

            // This is checked before the single-phase test. A three-phase equivalent test on a
            // voltage regulator or reactor with a wye or zig-zag winding therefore gets
            // LRMeasurementGP even when the model is not three phase.
            if (bIs3PhaseEquivTest
                && ((oModel.ApparatusType == EApparatus.VoltageRegulator) || (oModel.ApparatusType == EApparatus.Reactor))
                && (EWindingPairtoConsider == EWindingType.Wye || 
                    EWindingPairtoConsider == EWindingType.ZigZag || 
                    EWindingPairtoConsider == EWindingType.ZigZagLeft ||
                    EWindingPairtoConsider == EWindingType.ZigZagRight))
            {
                eSelectTest = ETest.LRMeasurementGP;
            }
            else if (EWindingPairtoConsider == EWindingType.Single || oModel.Is3Phase() == false)
            {
                // need single channel test
                eSelectTest = ETest.LRMeasurementQP;
            }
            else if (EWindingPairtoConsider == EWindingType.Delta)
            {
                eSelectTest = ETest.LRMeasurementGP;
            }
            else if ((EWindingPairtoConsider == EWindingType.Wye) ||
                     (EWindingPairtoConsider == EWindingType.ZigZag) ||
                     (EWindingPairtoConsider == EWindingType.ZigZagLeft) ||
                     (EWindingPairtoConsider == EWindingType.ZigZagRight))
            {
                // Worked cases for a three-phase transformer with a wye HV winding and HighToLow:
                // a per-phase test with an accessible neutral gives NP, any equivalent test gives
                // EquivP, and a per-phase test with an inaccessible neutral gives GP.
                if (!bIsInaccessibleWye && !bIs3PhaseEquivTest)
                {
                    eSelectTest = ETest.LRMeasurementNP;
                }
                else if (bIs3PhaseEquivTest)
                {
                    eSelectTest = ETest.LRMeasurementEquivP;
                }
                else
                {
                    eSelectTest = ETest.LRMeasurementGP;
                }
            }

            // Circuits are always requested for eTransformer, whatever the model's apparatus type;
            // only the test type and mode vary.
            ECircuitDescription[] eCircuits = CircuitFactory.GetCircuits(EApparatus.eTransformer, eSelectTest, eHVMode);

            // Only the two Obsaro modes map a circuit; every other mode returns Undefined.
            switch (eHVMode)
            {
                // Both Obsaro modes index the circuits the same way; eM2H and every other mode
                // fall through to Undefined at the end.
                case EHVMode.eObsaro:
                case EHVMode.eM404Obsaro:
                    switch (ePhase)
                    {
                        case EPhaseDesignations.PhaseA:                            
                        case EPhaseDesignations.PhaseB:
                        case EPhaseDesignations.PhaseC:
                            // The phase's integer value is used as the index, falling back one
                            // slot when the array is not longer than that value. For example, a
                            // phase valued 2 with a two-circuit array returns element 1. Because
                            // the fallback goes back only one slot, the array must hold at least
                            // as many elements as the phase's value.
                            if (eCircuits.Length > ((int)ePhase))
                            {
                                return eCircuits[(int)ePhase];
                            }
                            else
                            {
                                return eCircuits[(int)ePhase - 1];
                            }
                        default:
                            return ECircuitDescription.Undefined;
                    }
            }
            return ECircuitDescription.Undefined;
        }

    }

    /// <summary>
    /// An LR test holder with a single LRTest, whose voltage is the only one HaveTestResults
    /// checks.
    /// </summary>
    public class LRSinglePhase: LRBase, ICopyApparatus<LRSinglePhase>
    {
        private LRIdFields m_oLRIdFields = new LRIdFields();
        private LRTest m_oLRTestA = new LRTest();

        /// <summary>
        /// It is not serialized, so it is a fresh instance after XML loading, and Copy does not
        /// copy it.
        /// </summary>
        [XmlIgnore]
        public LRIdFields LRIdFields
        {
            get { return m_oLRIdFields; }
            set { m_oLRIdFields = value; }
        }

        [XmlElement("lr-test-a")]
        public LRTest LRTestA
        {
            get { return m_oLRTestA; }
            set { m_oLRTestA = value; }
        }
        /// <summary>
        /// Each list element is cast to LRSinglePhase, so a list holding another LRBase type throws
        /// InvalidCastException; an empty list returns false.
        /// </summary>
        public override bool HaveTestResults(List<LRBase> cTestList)
        {
            foreach (LRSinglePhase oLR in cTestList)
            {
                if( oLR.LRTestA.LRResultsFields.Voltage != Double.MinValue)
                    return true;
            }
            return false;
        }
        public LRSinglePhase Copy(DataModel oModel, bool bIncludeResults)
        {
            LRSinglePhase oNew = new LRSinglePhase();
            // LR Copy
            CopyLRBase(oNew);
            oNew.m_oLRTestA = m_oLRTestA.Copy(oModel, bIncludeResults);
            oNew.LRNameplateId = this.LRNameplateId;

            return oNew;
        }
    }

    public class LREqTest: RatedBase
    {
        private LRResultsFields m_oLRResultsFields = new LRResultsFields();

        [XmlElement("lr-results-fields")]
        public LRResultsFields LRResultsFields
        {
            get { return m_oLRResultsFields; }
            set { m_oLRResultsFields = value; }
        }

        /// <summary>
        /// Only the results fields are copied here; nothing inherited from RatedBase is carried
        /// over by this method.
        /// </summary>
        public LREqTest Copy(DataModel oModel, bool bIncludeResults)
        {
            LREqTest oNew = new LREqTest();
            oNew.m_oLRResultsFields = this.m_oLRResultsFields.Copy(oModel,bIncludeResults);
       
            return oNew;
        }
    }

    /// <summary>
    /// An LR test holder with one LRTest per phase; unlike LR3PhaseEquiv it has no impedance or
    /// reactance fields.
    /// </summary>
    public class LRPerPhase: LRBase, ICopyApparatus<LRPerPhase>
    {
        private LRIdFields m_oLRIdFields = new LRIdFields();
        private LRTest m_oLRTestA = new LRTest();
        private LRTest m_oLRTestB = new LRTest();
        private LRTest m_oLRTestC = new LRTest();

        /// <summary>
        /// Constructor.
        /// </summary>
        public LRPerPhase()
        {
            // Tags the phase tests' results with PhaseA, PhaseB and PhaseC in order; Copy replaces
            // these objects with copies of the source's tests.
            m_oLRTestA.LRResultsFields.PhaseDesignations = EPhaseDesignations.PhaseA;
            m_oLRTestB.LRResultsFields.PhaseDesignations = EPhaseDesignations.PhaseB;
            m_oLRTestC.LRResultsFields.PhaseDesignations = EPhaseDesignations.PhaseC;
        }

        [XmlIgnore]
        public LRIdFields LRIdFields
        {
            get { return m_oLRIdFields; }
            set { m_oLRIdFields = value; }
        }

        [XmlElement("lr-test-a")]
        public LRTest LRTestA
        {
            get { return m_oLRTestA; }
            set { m_oLRTestA = value; }
        }

        [XmlElement("lr-test-b")]
        public LRTest LRTestB
        {
            get { return m_oLRTestB; }
            set { m_oLRTestB = value; }
        }

        [XmlElement("lr-test-c")]
        public LRTest LRTestC
        {
            get { return m_oLRTestC; }
            set { m_oLRTestC = value; }
        }

        /// <summary>
        /// Returns true if any phase of any listed test has a voltage other than Double.MinValue.
        /// This instance is not checked, and each element must be an LRPerPhase or the cast throws.
        /// </summary>
        public override bool HaveTestResults(List<LRBase> cTestList)
        {
            foreach (LRPerPhase oLR in cTestList)
            {
                if (oLR.LRTestA.LRResultsFields.Voltage != Double.MinValue)
                    return true;
                if (oLR.LRTestB.LRResultsFields.Voltage != Double.MinValue)
                    return true;
                if (oLR.LRTestC.LRResultsFields.Voltage != Double.MinValue)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// LRIdFields is not copied; each phase test comes from LRTest.Copy with the same model and
        /// results flag.
        /// </summary>
        public LRPerPhase Copy(DataModel oModel, bool bIncludeResults)
        {
            LRPerPhase oNew = new LRPerPhase();
            // LR Copy
            CopyLRBase(oNew);
            oNew.m_oLRTestA = m_oLRTestA.Copy(oModel, bIncludeResults);
            oNew.m_oLRTestB = m_oLRTestB.Copy(oModel, bIncludeResults);
            oNew.m_oLRTestC = m_oLRTestC.Copy(oModel, bIncludeResults);
            oNew.LRNameplateId = this.LRNameplateId;

            return oNew;
        }

    }


}
