/*
 * Describes one leakage reactance entry: its own fields plus the tap changers, and their
 * positions, that it refers to. It also provides static routines that check and merge lists of
 * such entries from two data models. Entries are paired by Id when possible, and otherwise by a
 * matching definition, where tap changer references are compared through each model's tap changer
 * nameplates rather than by raw Guid. Merge records in cGuidFixup the master and slave Guid pairs
 * it relies on, and merges the fields of paired entries. Unpaired slave entries are moved into the
 * master list after their tap changer ids are pointed at the master model's tap changers.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class LReactanceNameplate
    {
        Guid m_oId;
        LReactanceFields m_oLRFields = new LReactanceFields();
        TapChangerReferences m_oTCReferences = new TapChangerReferences();
        Guid m_oDETCId = Guid.Empty;
        Guid m_oLTCId = Guid.Empty;

        /// <summary>
        /// Each instance gets a fresh Guid; when read from XML, the id attribute overwrites it,
        /// because the serializer sets properties after calling this constructor.
        /// </summary>
        public LReactanceNameplate()
        {
            m_oId = Guid.NewGuid();
        }

        [XmlAttribute("id")]
        public System.Guid Id
        {
            get
            {
                return m_oId;
            }
            set
            {
                m_oId = value;
            }
        }

        [XmlElement("lr-fields")]
        public LReactanceFields LReactanceFields
        {
            get
            {
                return m_oLRFields;
            }
            set
            {
                m_oLRFields = value;
            }
        }

        [XmlElement("tc-references")]
        public TapChangerReferences TapChangers
        {
            get
            {
                return m_oTCReferences;
            }
            set
            {
                m_oTCReferences = value;
            }
        }

        /// <summary>
        /// An explicitly set id wins. Otherwise the getter returns the id of the first DETC
        /// reference in TapChangers, or Guid.Empty if there is none. The serializer reads this
        /// getter, so a derived id is written to detc-id and becomes the explicit value after
        /// reloading.
        /// </summary>
        [XmlAttribute("detc-id")]
        public System.Guid DETCId
        {
            get
            {
                if (m_oDETCId != Guid.Empty)
                    return m_oDETCId;
                else
                {
                   TapChangerRefFields tcref = TapChangers.GetFirstDetc();
                   if ( tcref != null)
                      return tcref.TCId;
                }
                return Guid.Empty;
            }
            set
            {
                m_oDETCId = value;
            }
        }

        /// <summary>
        /// Same fallback as DETCId, but using the first LTC reference.
        /// </summary>
        [XmlAttribute("ltc-id")]
        public System.Guid LTCId
        {
            get
            {
                if ( m_oLTCId != Guid.Empty)
                    return m_oLTCId;
                else
                {
                  TapChangerRefFields tcref = TapChangers.GetFirstLtc();
                  if ( tcref != null)
                      return tcref.TCId;
                }
                return Guid.Empty;                
            }
            set
            {
                m_oLTCId = value;
            }
        }

        /// <summary>
        /// The result depends entirely on how TapChangerReferences defines Equals.
        /// </summary>
        public bool IsSameTapChangerSetup(LReactanceNameplate oNP2)
        {
            return TapChangers.Equals(oNP2.TapChangers);
        }

        /// <summary>
        /// Only entries whose Id appears in both lists are checked; master entries with no Id
        /// partner and slave-only entries are not examined. A null list on either side counts as
        /// compatible.
        /// </summary>
        public static bool MergeCriteriaCheck(List<LReactanceNameplate> cMaster, List<LReactanceNameplate> cSlave,
                                             List<TapChangerNameplate> cMasterTapChangers, List<TapChangerNameplate> cSlaveTapChangers, List<string> cMergeAnalysis)
        {
            
            if ( cMaster == null || cSlave == null) return true;

            bool bRetVal = true;

            foreach (LReactanceNameplate oMasterNP in cMaster)
            {
                LReactanceNameplate oSlaveNP = null;
                foreach (LReactanceNameplate oNP in cSlave)
                {
                    if (oMasterNP.Id == oNP.Id)
                    {
                        oSlaveNP = oNP;
                        break;
                    }
                }

                if (oSlaveNP != null)
                {
                    // TapDefinitionMatch compares BasekV, BaseMVA and Impedance first, so an
                    // Id-matched pair whose fields differ gets the tap changer message as well as
                    // anything LReactanceFields reports.
                    if ( !TapDefinitionMatch(oMasterNP, cMasterTapChangers, oSlaveNP, cSlaveTapChangers) )
                    {
                        cMergeAnalysis.Add(LocalizedStrings.SR.Merge_DifferentTapChangerDefinitions);
                        bRetVal = false;
                    }
                    if ( !LReactanceFields.MergeCriteriaCheck( oMasterNP.LReactanceFields, oSlaveNP.LReactanceFields, cMergeAnalysis) )
                    {
                        cMergeAnalysis.Add(LocalizedStrings.SR.Merge_DifferentLeakageReactanceDefinitions);
                        bRetVal = false;
                    }
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// Both ids empty means neither side has a tap changer, which is a match; exactly one empty
        /// never matches; equal ids match without a lookup. Otherwise each id is looked up in its
        /// own model's list, and the two nameplates must agree on type, description, naming
        /// preference and winding. Distinct ids A and B can still match this way, while a failed
        /// lookup returns false.
        /// </summary>
        public static bool TapChangersMatch(Guid oMasterId, List<TapChangerNameplate> cMasterTapChangers, Guid oSlaveId, List<TapChangerNameplate> cSlaveTapChangers ) 
        {
            if (oMasterId == Guid.Empty && oSlaveId == Guid.Empty)
                return true;

            if ( oMasterId == Guid.Empty || oSlaveId == Guid.Empty) return false;

            if (oMasterId == oSlaveId)
                return true;

            TapChangerNameplate oMaster = FindTapChangerById(oMasterId, cMasterTapChangers);
            TapChangerNameplate oSlave = FindTapChangerById(oSlaveId, cSlaveTapChangers);

            if (oMaster == null || oSlave == null) return false;

            if (oMaster.TapChangerType != oSlave.TapChangerType ||
                oMaster.Description != oSlave.Description ||
                oMaster.NamingPreference != oSlave.NamingPreference ||
                oMaster.Winding != oSlave.Winding)
                return false;

            return true;
        }

        /// <summary>
        /// Linear search returning the first tap changer with this id, or null when there is none.
        /// </summary>
        public static TapChangerNameplate FindTapChangerById(Guid oID, List<TapChangerNameplate> cTapChangerList)
        {
            foreach (TapChangerNameplate oTCNP in cTapChangerList)
            {
                if ( oID == oTCNP.Id)
                    return oTCNP;
            }
            return null;
        }

        /// <summary>
        /// Returns the id of the first master tap changer with the same type, description and
        /// naming preference, or Guid.Empty if there is none; winding is not compared here, so
        /// among candidates that differ only by winding, list order decides.
        /// </summary>
        public static Guid FindTapChangerByProperties(TapChangerNameplate oTapChangerNP, List<TapChangerNameplate> cTapChangerList)
        {
            foreach (TapChangerNameplate oTCNP in cTapChangerList)
            {
                if (oTCNP.TapChangerType == oTapChangerNP.TapChangerType &&
                    oTCNP.Description == oTapChangerNP.Description &&
                    oTCNP.NamingPreference == oTapChangerNP.NamingPreference)
                    return oTCNP.Id;
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Exact equality on all three doubles; any difference, however small, fails the match.
        /// </summary>
        public static bool LReactanceFieldsMatch(LReactanceFields oMaster, LReactanceFields oSlave)
        {
            if (oMaster.BasekV == oSlave.BasekV && 
                oMaster.BaseMVA == oSlave.BaseMVA &&
                oMaster.Impedance == oSlave.Impedance)
                return true;

            return false;
        }
        
        public static void Merge(List<LReactanceNameplate> cMaster, List<LReactanceNameplate> cSlave, 
                                List<TapChangerNameplate>cMasterTapChangers, List<TapChangerNameplate> cSlaveTapChangers,
                                List<MergedGUIDs> cGuidFixup)
        {
            if (cSlave == null || cMaster == null) return;

            foreach (LReactanceNameplate oSlaveNP in cSlave)
            {
                bool bMatchFound = false;
                foreach (LReactanceNameplate oMasterNP in cMaster)
                {
                    // The same Id means the same entry exists in both models, so only its fields
                    // are merged and the scan of masters stops.
                    if (oSlaveNP.Id == oMasterNP.Id)
                    {
                        LReactanceFields.Merge(oMasterNP.LReactanceFields, oSlaveNP.LReactanceFields);
                        bMatchFound = true;
                        break;
                    }
                    else if (TapDefinitionMatch(oMasterNP, cMasterTapChangers, oSlaveNP, cSlaveTapChangers))
                    {
                        // The master list can get added to when the first LR-nameplate is merged into the master file.
                        // To prevent adding  a new Master-Slave GUID pair for every existing nameplate, step through these tap changers and see if we already have a GUID match.
                        MergedGUIDs oGUIDPair = new MergedGUIDs(MergedGUIDs.NameplateType.LReactance, oMasterNP.Id, oSlaveNP.Id);
                        // Records that this slave entry's Id was paired with this master entry's
                        // Id by definition.
                        cGuidFixup.Add(oGUIDPair);

                        // Each slave reference is compared with master references of the same type
                        // and position. A TapChanger pair is added only when cGuidFixup already
                        // holds a TapChanger fix-up for that master id, and the inner break limits
                        // this to one pair per slave reference.
                        foreach( TapChangerRefFields oSlaveTCRef in oSlaveNP.TapChangers.References)
                        {
                            foreach ( TapChangerRefFields oMasterTCRef in oMasterNP.TapChangers.References)
                            {
                                // Same Tap Changer type and position
                                if ( oMasterTCRef.TapChangerType == oSlaveTCRef.TapChangerType &&
                                    oMasterTCRef.Position == oSlaveTCRef.Position)
                                {
                                    // Is there an existing fix-up for this tap changer?
                                    if ( MergedGUIDs.Find( cGuidFixup, MergedGUIDs.NameplateType.TapChanger, oMasterTCRef.TCId) != null ) 
                                    {
                                        // There is an existing fix-up for this tap changer, so this LR-nameplate has to use the same GUID pair.
                                        oGUIDPair = new MergedGUIDs( MergedGUIDs.NameplateType.TapChanger, oMasterTCRef.TCId, oSlaveTCRef.TCId );

                                        cGuidFixup.Add(oGUIDPair);

                                        break;
                                    }
                               }
                            }
                        }

                        // Unlike the Id branch, there is no break here, so the scan goes on; a
                        // slave entry whose definition matches several master entries is paired
                        // and merged with each of them.
                        LReactanceFields.Merge(oMasterNP.LReactanceFields, oSlaveNP.LReactanceFields);
                        bMatchFound = true;
                    }
                }

                // An unpaired slave entry is added to the master list itself. Each non-empty tap
                // changer id is first replaced by an equivalent master id, or by Guid.Empty when
                // no master tap changer has the same properties.
                if (!bMatchFound)
                {
                    // Any Tap Changer ID's have to be fixed up, they will not be the same.
                    foreach ( TapChangerRefFields tcref in oSlaveNP.TapChangers.References)
                    {
                        if ( tcref.TCId != Guid.Empty)
                        {
                            TapChangerNameplate oSlaveTapPlate = FindTapChangerById( tcref.TCId, cSlaveTapChangers);
                            tcref.TCId = FindTapChangerByProperties( oSlaveTapPlate, cMasterTapChangers);
                        }
                    }
                    // The add happens after the scan of cMaster, so the list is not changed while
                    // it is enumerated, and the added entry is scanned for the following slave
                    // entries.
                    cMaster.Add(oSlaveNP);
                }

            }
        }

        /// <summary>
        /// True when the reactance fields match exactly and every master reference has some slave
        /// reference to an equivalent tap changer at the same position. The test runs one way only.
        /// Master {DETC at 1} against slave {DETC at 1, LTC at 2} matches, but with the sides
        /// swapped it does not. A master with no references matches on its fields alone.
        /// </summary>
        static private bool TapDefinitionMatch(LReactanceNameplate oMasterNP, List<TapChangerNameplate> cMasterTapChangers,
                                               LReactanceNameplate oSlaveNP, List<TapChangerNameplate> cSlaveTapChangers)
        {
            if (!LReactanceFieldsMatch(oMasterNP.LReactanceFields, oSlaveNP.LReactanceFields))
                return false;

            foreach (TapChangerRefFields oTCRef in oMasterNP.TapChangers.References)
            {
                bool bTapMatch = false;
                foreach (TapChangerRefFields oSlaveTCRef in oSlaveNP.TapChangers.References)
                {
                    bTapMatch = (TapChangersMatch(oTCRef.TCId, cMasterTapChangers, oSlaveTCRef.TCId, cSlaveTapChangers) && oTCRef.Position == oSlaveTCRef.Position);
                    if (bTapMatch) break;
                }
                if (!bTapMatch)
                    return false;
            }
            
            return true;
        }
    }
}
