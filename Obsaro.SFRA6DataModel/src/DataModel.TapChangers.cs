/*
 * Manages tap changer nameplates and the links that tests and leakage-reactance (LR) nameplates
 * hold to them, along with several apparatus-level queries used by that logic. Tap changer
 * nameplates live on the apparatus nameplate. GetTapChangerNameplates picks the voltage regulator,
 * miscellaneous or transformer nameplate by apparatus type, and nearly every lookup here goes
 * through GetTapChangerNameplateList. Adding a tap changer stores the nameplate, gives the current
 * session's apparatus a TapChanger with the same Id, then attaches the nameplate to ratio, winding
 * resistance, exciting and manual winding resistance tests in every session. Deleting first
 * resolves the nameplate by Id. It then clears it from tests, from every session's apparatus and
 * from LR nameplates, and only last removes it from the nameplate list, so the earlier steps still
 * hold the object.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Specialized;
using log4net;

namespace Obsaro.SFRA6DataModel
{
    public partial class DataModel
    {
        /// <summary>
        /// Walks every tap changer reference held by the LR nameplates of the given winding pair. A
        /// reference is kept only when its TCId resolves to an LTC nameplate whose naming
        /// preference is LTC16Alpha or LTC16Numeric. A null LR list gives an empty result. The
        /// reference objects themselves are returned, so a tap changer referenced by two LR
        /// nameplates appears twice.
        /// </summary>
        public List<TapChangerRefFields> GetLR_OLTCNameplatesByWindingWith_RL_or_PlusMinus_NamingPref(EWindingPairs eWindingPair)
        {
            List<LReactanceNameplate> oLRNameplateList = GetLRNameplateList(eWindingPair);
            List<TapChangerRefFields> oTCList = new List<TapChangerRefFields>();
            if (oLRNameplateList != null)
            {
                foreach (LReactanceNameplate oLRNameplate in oLRNameplateList)
                {
                    foreach (TapChangerRefFields oTCRef in oLRNameplate.TapChangers.References)
                    {
                        // FindTapChanger returns null for Guid.Empty or an Id not in the nameplate
                        // list, so such references are skipped rather than failing.
                        TapChangerNameplate oTCNP = FindTapChanger(oTCRef.TCId);
                        if (oTCNP != null && oTCNP.TapChangerType == ETapChangerType.LTC)
                        {
                            if (oTCNP.NamingPreference == ETapNamingPreference.LTC16Alpha || oTCNP.NamingPreference == ETapNamingPreference.LTC16Numeric)
                            {
                                oTCList.Add(oTCRef);
                            }
                        }
                    }
                }
            }
            return oTCList;
        }

        public int LReactanceCount(EWindingPairs eWindingPairs)
        {
            return this.GetLRNameplateList(eWindingPairs).Count;
        }

        /// <summary>
        /// Counts every place in every session that points at the given LR nameplate Id. It checks
        /// 3-phase equivalent, per-phase high and low, and single-phase LR entries, plus VFLR
        /// tests, for each winding pair the apparatus allows. GetVflrTestList takes no session, so
        /// its matches are added once per session. For example, with two sessions, one matching
        /// VFLR test adds 2.
        /// </summary>
        public int GetLeakageReactanceReferenceCount(Guid oLRNameplateId)
        {
            int iResult = 0;
            // Two-winding, autotransformer-without-tertiary and phase-shifting apparatus get no
            // tertiary pairs here, so their tertiary LR data is never counted.
            List<EWindingPairs> oWindingList = GetWindingPairs();

            foreach (DtaSession oDtaSession in DtaSession)
            {
                foreach (EWindingPairs eWindingPair in oWindingList)
                {
                    if (eWindingPair == EWindingPairs.Undefined)
                        continue;

                    foreach (LR3PhaseEquiv oLR in GetLR3PhaseEquivList(oDtaSession, eWindingPair))
                    {
                        // Null entries in the LR lists are tolerated and skipped.
                        if (oLR != null && oLR.LRNameplateId == oLRNameplateId)
                            iResult++;
                    }

                    foreach (LRPerPhase oLR in GetLRPerPhaseHiList(oDtaSession, eWindingPair))
                    {
                        if (oLR != null && oLR.LRNameplateId == oLRNameplateId)
                            iResult++;
                    }

                    foreach (LRPerPhase oLR in GetLRPerPhaseLoList(oDtaSession, eWindingPair))
                    {
                        if (oLR != null && oLR.LRNameplateId == oLRNameplateId)
                            iResult++;
                    }

                    foreach (LRSinglePhase oLR in GetLRSinglePhaseList(oDtaSession, eWindingPair))
                    {
                        if (oLR != null && oLR.LRNameplateId == oLRNameplateId)
                            iResult++;
                    }

                    List<VflrTest> oVflrTestList = GetVflrTestList(eWindingPair);
                    // A null VFLR list contributes nothing for this pair.
                    if (oVflrTestList != null)
                    {
                        foreach (VflrTest oVFLR in oVflrTestList)
                        {
                            if (oVFLR.LRNameplateId == oLRNameplateId)
                                iResult++;
                        }
                    }
                }
            }
            return iResult;
        }

        /// <summary>
        /// Get the Apparatus specific list of possible Winding Pairs.
        /// </summary>
        private List<EWindingPairs> GetWindingPairs()
        {
            // Starts from every defined EWindingPairs value except Undefined. It then drops the
            // two tertiary pairs for apparatus types without a tertiary winding. For a
            // TwoWindingTransformer this leaves pairs such as HighToLow but removes HighToTertiary
            // and LowToTertiary.
            List<EWindingPairs> oWindingPairList = new List<EWindingPairs>();
            foreach (EWindingPairs eWindingPair in Enum.GetValues(typeof(EWindingPairs)))
            {
                if (eWindingPair == EWindingPairs.Undefined)
                    continue;
                oWindingPairList.Add(eWindingPair);
            }

            switch (ApparatusType)
            {
                case IO.EApparatus.TwoWindingTransformer:
                case IO.EApparatus.AutotransformerWithoutTertiary:
                case IO.EApparatus.PhaseShiftingTransformer:
                    // List.Remove returns false without error when the value is absent, so this is
                    // harmless if the enum lacks a pair.
                    oWindingPairList.Remove(EWindingPairs.HighToTertiary);
                    oWindingPairList.Remove(EWindingPairs.LowToTertiary);
                    break;

            }
            return oWindingPairList;
        }

        /// <summary>
        /// XmlIgnore keeps these derived views out of the XmlSerializer output. They are read
        /// through CurrentDtaSession on each access.
        /// </summary>
        [XmlIgnore]
        public Apparatus CurrentSessionApparatus
        {
            get { return this.CurrentDtaSession.Apparatus; }
        }

        [XmlIgnore]
        public Breaker CurrentSessionBreaker
        {
            get { return this.CurrentDtaSession.Breaker; }
        }

        /// <summary>
        /// Converts a double value into a string
        /// </summary>
        public String ConvertDouble(double value)
        {
            // The NO_VALUE_DOUBLE sentinel becomes an empty string, matched by exact equality. Any
            // other value is formatted with the current culture.
            String sValue = string.Empty;

            if (value != DataModel.NO_VALUE_DOUBLE)
            {
                sValue = value.ToString();
            }
            return sValue;
        }

        public String ConvertDouble(double value, string sFormat)
        {
            // Same sentinel rule, but with a .NET format string. For example, 3.14159 with "F2"
            // gives "3.14" in a culture using '.' as the decimal separator.
            String sValue = string.Empty;

            if (value != DataModel.NO_VALUE_DOUBLE)
            {
                sValue = value.ToString(sFormat);
            }
            return sValue;
        }


        public StringCollection BuildDesignationCollection(SortedList<string, string> cDesignationList)
        {
            // Copies only the keys, in the SortedList's sort order. The values are ignored.
            StringCollection cSC = new StringCollection();
            foreach (string sDesignation in cDesignationList.Keys)
            {
                cSC.Add(sDesignation);
            }

            return cSC;
        }

        public void AddConfigurablePowerFactorTest(bool bPreSelectEnergizeHV1)
        {
            // The new test is appended at the end of the list with the M7Single_EHV1 flag taken
            // from the caller.
            ConfigurablePowerFactorTest oConfigurablePF = new ConfigurablePowerFactorTest();
            oConfigurablePF.M7Single_EHV1 = bPreSelectEnergizeHV1;
            GetConfigurablePowerFactorTestList().Add(oConfigurablePF);
        }
        public void DeleteConfigurablePowerFactorTest(int ConfigurablePFTestIndex)
        {
            List<ConfigurablePowerFactorTest> oConfigurablePFTestList = GetConfigurablePowerFactorTestList();

            // An index below 0 or at or past Count makes RemoveAt throw. That case is logged and
            // the list is left unchanged, so with 3 tests, index 3 only writes a log entry.
            try
            {
                oConfigurablePFTestList.RemoveAt(ConfigurablePFTestIndex);
            }
            catch (ArgumentOutOfRangeException)
            {
                s_oLog.Error("Attempted to delete non-existant Configurable PowerFactor Test[" + ConfigurablePFTestIndex + "]");
            }
            return;
        }

        public void AddElectricMagProbeTest()
        {
            List<ElectricMagProbeTestRow> oElectricMagProbeTestList = GetElectricMagProbeTest().TestRows;
            // New rows start with both the expert-system and tester ratings set to Unrated and are
            // appended at the end of TestRows.
            ElectricMagProbeTestRow oElectricMagProbeTest = new ElectricMagProbeTestRow();
            oElectricMagProbeTest.ExpertSystemRating = ETestRatings.Unrated;
            oElectricMagProbeTest.TesterRating = ETestRatings.Unrated;
            oElectricMagProbeTestList.Add(oElectricMagProbeTest);
        }

        public void DeleteElectricMagProbeTest(int iTestIndex)
        {
            List<ElectricMagProbeTestRow> oElectricMagProbeTestList = GetElectricMagProbeTest().TestRows;

            // An out-of-range index is logged instead of thrown, and the rows are left as they
            // were.
            try
            {
                oElectricMagProbeTestList.RemoveAt(iTestIndex);
            }
            catch (ArgumentOutOfRangeException)
            {
                s_oLog.Error("Attempted to delete non-existant Electric Mag Probe Test [" + iTestIndex + "]");
            }
            return;
        }

        [XmlIgnore]
        public EPhaseConfiguration TransformerPhaseConfiguration
        {
            // Both accessors cast Nameplate directly, so they may only be used when Nameplate is a
            // TransformerNameplate. Any other nameplate type makes the cast throw.
            get { return ((TransformerNameplate)Nameplate).PhaseConfiguration; }
            set { ((TransformerNameplate)Nameplate).PhaseConfiguration = value; }
        }

        [XmlIgnore]
        public EConfiguration Configuration
        {
            get
            {
                // Type tests rather than casts, so non-transformer, non-miscellaneous or null
                // nameplates return Undefined instead of throwing.
                if (this.Nameplate is TransformerNameplate)
                    return ((TransformerNameplate)Nameplate).Configuration;

                if (this.Nameplate is MiscellaneousNameplate)
                    return ((MiscellaneousNameplate)Nameplate).Configuration;

                return EConfiguration.Undefined;
            }
        }


        [XmlIgnore]
        public List<LReactanceNameplate> LReactanceHLNameplates
        {
            // Casts Nameplate directly, so it is only valid for transformer nameplates.
            get { return ((TransformerNameplate)Nameplate).LReactanceHLNameplate; }
        }


        [XmlIgnore]
        public List<BushingNameplate> InServiceBushings
        {
            get
            {
                // Builds a new list on each call holding only bushings whose status is InService,
                // in nameplate order. Adding to or removing from the result does not change the
                // nameplate's bushing list.
                List<BushingNameplate> oBSC = new List<BushingNameplate>();

                foreach (BushingNameplate oBushingNameplate in this.Nameplate.BushingNameplateList)
                {
                    if (oBushingNameplate.Status == EBushingStatus.InService)
                    {
                        oBSC.Add(oBushingNameplate);
                    }
                }

                return oBSC;
            }
        }

        public Boolean Is3Phase()
        {
            // The apparatus type is checked first and overrides the nameplate. Circuit is always
            // 3-phase, while GIS, power cable and transmission line never are.
            switch (ApparatusType)
            {
                case IO.EApparatus.Circuit:
                    return true;

                case IO.EApparatus.GIS:
                case IO.EApparatus.PowerCable:
                case IO.EApparatus.TransmissionLine:
                    return false;
            }

            // Breakers count as single phase. With a null or unrecognised nameplate every `is`
            // test fails and the method falls through to false.
            if (Nameplate is BreakerNameplate)
            {
                return false;
            }
            else if (Nameplate is TransformerNameplate)
            {
                // For transformer, voltage regulator and reactor nameplates, any Phases value
                // other than Single counts as 3-phase.
                if (((TransformerNameplate)Nameplate).Phases != ENumPhases.Single)
                {
                    return true;
                }
            }
            else if (Nameplate is VoltageRegulatorNameplate)
            {
                if (((VoltageRegulatorNameplate)Nameplate).Phases != ENumPhases.Single)
                {
                    return true;
                }
            }
            else if (Nameplate is ReactorNameplate)
            {
                if (((ReactorNameplate)Nameplate).Phases != ENumPhases.Single)
                {
                    return true;
                }
            }
            else if (Nameplate is RMNameplate)
            {
                // RM nameplates are judged by their configuration rather than a phase count;
                // anything but Single is 3-phase.
                if (((RMNameplate)Nameplate).Configuration != Obsaro.DtaCommon.ERMConfiguration.Single)
                {
                    return true;
                }
            }
            else if (Nameplate is MiscellaneousNameplate)
            {
                // Miscellaneous nameplates differ from the others: only an explicit Three counts,
                // so any other Phases value gives false.
                if (((MiscellaneousNameplate)Nameplate).Phases == ENumPhases.Three)
                    return true;
                else
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Apparatus that support either DETC or LTC support Tap Changers.
        /// </summary>
        public Boolean CanSupportTapChangers()
        {
            // True when this apparatus may carry at least one kind of tap changer, DETC or LTC.
            return (CanSupportDETC() || CanSupportLTC());
        }

        /// <summary>
        /// Misc and Transformers support DETC. Axial Shunt Reactors do not.
        /// </summary>
        public Boolean CanSupportDETC()
        {
            Boolean bCanSupport = false;
            // AxialShuntReactor is refused and Miscellaneous is accepted without looking at the
            // nameplate. Every other type, VoltageRegulator included, is decided by whether
            // Nameplate is a TransformerNameplate.
            switch (ApparatusType)
            {
                case IO.EApparatus.AxialShuntReactor:
                    bCanSupport = false;
                    break;
                case IO.EApparatus.Miscellaneous:
                    bCanSupport = true;
                    break;
                default:
                    if (Nameplate is TransformerNameplate)
                        bCanSupport = true;
                    break;
            }
            return bCanSupport;
        }

        /// <summary>
        /// VR, Misc and Transformers support LTC. Axial Shunt Reactors do not.
        /// </summary>
        public Boolean CanSupportLTC()
        {
            Boolean bCanSupport = false;
            // Same rule as CanSupportDETC, except that VoltageRegulator is also accepted outright.
            switch (ApparatusType)
            {
                case IO.EApparatus.VoltageRegulator:
                    bCanSupport = true;
                    break;
                case IO.EApparatus.Miscellaneous:
                    bCanSupport = true;
                    break;
                case IO.EApparatus.AxialShuntReactor:
                    bCanSupport = false;
                    break;
                default:
                    if (Nameplate is TransformerNameplate)
                        bCanSupport = true;
                    break;
            }
            return bCanSupport;
        }


        //Tap Changers
        public string FindTapChangerDescription(Guid TapChangerId)
        {
            // Resolves the nameplate by Id and returns the localized text for its Description
            // enum. An unknown Id or an empty list gives an empty string.
            string sDescription = string.Empty;
            List<TapChangerNameplate> oTapChangerColl = GetTapChangerNameplateList();
            if (oTapChangerColl != null)
            {
                foreach (TapChangerNameplate oTapChanger in oTapChangerColl)
                {
                    if (oTapChanger.Id == TapChangerId)
                    {
                        return FindTapChangerDescription(oTapChanger.Description);
                    }
                }
            }

            return sDescription;
        }

        public string FindTapChangerDescription(ETapDescription eDescription)
        {
            String sDescription = string.Empty;

            // Inverse of the string overload below. Undefined, or any value without a case, maps
            // to an empty string.
            switch (eDescription)
            {
                case ETapDescription.DETC:
                    sDescription = LocalizedStrings.SR.ETapDescription_DETC;
                    break;
                case ETapDescription.NL:
                    sDescription = LocalizedStrings.SR.ETapDescription_NL;
                    break;
                case ETapDescription.OnLine:
                    sDescription = LocalizedStrings.SR.ETapDescription_OnLine;
                    break;
                case ETapDescription.OnLoad:
                    sDescription = LocalizedStrings.SR.ETapDescription_OnLoad;
                    break;
                default:
                    break;
            }
            return sDescription;
        }

        public ETapDescription FindTapChangerDescription(string sDescription)
        {
            // sDescription must not be null, because Equals is called on it. The comparison is
            // exact and case-sensitive, and text matching none of the four localized strings
            // returns Undefined.
            ETapDescription eDescription = ETapDescription.Undefined;

            if (sDescription.Equals(LocalizedStrings.SR.ETapDescription_DETC))
            {
                eDescription = ETapDescription.DETC;
            }
            else if (sDescription.Equals(LocalizedStrings.SR.ETapDescription_NL))
            {
                eDescription = ETapDescription.NL;
            }
            else if (sDescription.Equals(LocalizedStrings.SR.ETapDescription_OnLine))
            {
                eDescription = ETapDescription.OnLine;
            }
            else if (sDescription.Equals(LocalizedStrings.SR.ETapDescription_OnLoad))
            {
                eDescription = ETapDescription.OnLoad;
            }

            return eDescription;
        }

        public ETapNamingPreference GetTapChangerNamingPreference(string sNamingPreference)
        {
            // Checks the localized texts in the order shown and the first exact match wins.
            // Unmatched text gives Undefined, and a null argument throws because Equals is called
            // on it.
            ETapNamingPreference eNamingPreference = ETapNamingPreference.Undefined;
            if (sNamingPreference.Equals(LocalizedStrings.SR.ETapNamingPreference_DETCNumeric))
            {
                eNamingPreference = ETapNamingPreference.DETCNumeric;
            }
            else if (sNamingPreference.Equals(LocalizedStrings.SR.ETapNamingPreference_DETCAlpha))
            {
                eNamingPreference = ETapNamingPreference.DETCAlpha;
            }
            else if (sNamingPreference.Equals(LocalizedStrings.SR.ETapNamingPreference_LTCNumeric))
            {
                eNamingPreference = ETapNamingPreference.LTCNumeric;
            }
            else if (sNamingPreference.Equals(LocalizedStrings.SR.ETapNamingPreference_LTC16Alpha))
            {
                eNamingPreference = ETapNamingPreference.LTC16Alpha;
            }
            else if (sNamingPreference.Equals(LocalizedStrings.SR.ETapNamingPreference_LTC16Numeric))
            {
                eNamingPreference = ETapNamingPreference.LTC16Numeric;
            }
            else if (sNamingPreference.Equals(LocalizedStrings.SR.ETapNamingPreference_DETCCustom))
            {
                eNamingPreference = ETapNamingPreference.DETCCustom;
            }
            else if (sNamingPreference.Equals(LocalizedStrings.SR.ETapNamingPreference_LTCNumeric_Pos_1_Is_LowestVoltage))
            {
                eNamingPreference = ETapNamingPreference.LTCNumeric_Pos_1_Is_LowestVoltage;
            }

            return eNamingPreference;
        }

        public string GetTapChangerNamingPreference(ETapNamingPreference eNamingPreference)
        {
            String sNamingPreference = String.Empty;

            // Reverse mapping of the overload above. Undefined, or any value not listed, returns
            // String.Empty.
            switch (eNamingPreference)
            {
                case ETapNamingPreference.DETCNumeric:
                    sNamingPreference = LocalizedStrings.SR.ETapNamingPreference_DETCNumeric;
                    break;
                case ETapNamingPreference.DETCAlpha:
                    sNamingPreference = LocalizedStrings.SR.ETapNamingPreference_DETCAlpha;
                    break;
                case ETapNamingPreference.LTCNumeric:
                    sNamingPreference = LocalizedStrings.SR.ETapNamingPreference_LTCNumeric;
                    break;
                case ETapNamingPreference.LTC16Numeric:
                    sNamingPreference = LocalizedStrings.SR.ETapNamingPreference_LTC16Numeric;
                    break;
                case ETapNamingPreference.LTC16Alpha:
                    sNamingPreference = LocalizedStrings.SR.ETapNamingPreference_LTC16Alpha;
                    break;
                case ETapNamingPreference.DETCCustom:
                    sNamingPreference = LocalizedStrings.SR.ETapNamingPreference_DETCCustom;
                    break;
                case ETapNamingPreference.LTCNumeric_Pos_1_Is_LowestVoltage:
                    sNamingPreference = LocalizedStrings.SR.ETapNamingPreference_LTCNumeric_Pos_1_Is_LowestVoltage;
                    break;

            }

            return sNamingPreference;
        }

        public TapChangerNameplates GetTapChangerNameplates()
        {
            TapChangerNameplates oTapChangerNameplates = null;

            // Picks where tap changer nameplates are stored from the apparatus type.
            // VoltageRegulator and Miscellaneous cast Nameplate directly, so the nameplate must
            // match the type. Other types use the type test on the nameplate.
            switch (ApparatusType)
            {
                case IO.EApparatus.VoltageRegulator:
                    oTapChangerNameplates = ((VoltageRegulatorNameplate)this.Nameplate).TapChangerNameplates;
                    break;
                case IO.EApparatus.Miscellaneous:
                    oTapChangerNameplates = ((MiscellaneousNameplate)this.Nameplate).TapChangerNameplates;
                    break;
                case IO.EApparatus.Circuit:
                    break;
                default:
                    if (this.Nameplate is TransformerNameplate)
                        oTapChangerNameplates = ((TransformerNameplate)this.Nameplate).TapChangerNameplates;
                    break;
            }

            // Never returns null. When the apparatus has no container, a fresh
            // TapChangerNameplates attached to nothing is returned, so anything added to it is not
            // kept.
            if (oTapChangerNameplates == null)
                return new TapChangerNameplates();
            else
                return oTapChangerNameplates;
        }

        public List<TapChangerNameplate> GetTapChangerNameplateList()
        {
            // Returns the container's NameplateList. For apparatus without a container this comes
            // from the detached empty object created by GetTapChangerNameplates.
            List<TapChangerNameplate> oList = new List<TapChangerNameplate>();
            TapChangerNameplates oTCNPList = GetTapChangerNameplates();
            if (oTCNPList != null)
            {
                oList = oTCNPList.NameplateList;
            }

            return oList;
        }

        public TapChangerNameplate AddTapChanger(ETapChangerType eType, EWinding eWinding)
        {
            // The nameplate is created before the type check. For apparatus types not listed
            // below, null is returned and nothing is stored or linked.
            TapChangerNameplate oTCNP = new TapChangerNameplate(eType);
            oTCNP.Winding = eWinding;

            switch (ApparatusType)
            {
                case IO.EApparatus.VoltageRegulator:
                    ((VoltageRegulatorNameplate)this.Nameplate).AddTapChanger(oTCNP);
                    break;
                case IO.EApparatus.Miscellaneous:
                    ((MiscellaneousNameplate)this.Nameplate).AddTapChanger(oTCNP);
                    break;
                case IO.EApparatus.TwoWindingTransformer:
                case IO.EApparatus.ThreeWindingTransformer:
                case IO.EApparatus.AutotransformerWithoutTertiary:
                case IO.EApparatus.AutotransformerWithTertiary:
                case IO.EApparatus.DryTypeTransformer:
                case IO.EApparatus.GeneralPurposeTransformer:
                case IO.EApparatus.PhaseShiftingTransformer:
                    ((TransformerNameplate)this.Nameplate).AddTapChanger(oTCNP);
                    break;

                default:
                    return null;
            }

            // Session and test links are made only after the nameplate is stored, so their Ids
            // refer to a tap changer that FindTapChanger can resolve.
            AddTapChangerToSessionObjects(oTCNP);
            return oTCNP;
        }

        public void AddTapChangerToSessionObjects(TapChangerNameplate oTapChangerNameplate)
        {
            // The session-side TapChanger shares the nameplate's Id, which is how DeleteTapChanger
            // later removes it by Id. It is added only to the current session's apparatus.
            TapChanger oTapChanger = new TapChanger();
            oTapChanger.Id = oTapChangerNameplate.Id;
            CurrentSessionApparatus.AddTapChanger(oTapChanger);

            //add the tap changer to the LR/VFLR Nameplate
            AddTapChangerReferenceToLRNameplate(oTapChangerNameplate);
            AddTapChangerReferenceToTests(oTapChangerNameplate);
        }

        protected TapChangerReferences BuildTapChangerReferences()
        {
            // Collects references winding by winding in the order High, Low, Tertiary. Each
            // winding contributes its DETCs followed by at most one LTC, as chosen by
            // GetTapChangerListByWinding.
            TapChangerReferences oRef = new TapChangerReferences();
            AddWindingTapChangerReferences(oRef, EWinding.High);
            AddWindingTapChangerReferences(oRef, EWinding.Low);
            AddWindingTapChangerReferences(oRef, EWinding.Tertiary);
            return oRef;
        }

        protected TapChangerReferences BuildTapChangerReferences(EWindingPairs eWindingPair)
        {
            // Resolves the pair's two windings and adds the first winding's tap changers before
            // the second's.
            TapChangerReferences oRef = new TapChangerReferences();
            EWinding eWinding1 = GetWinding1FromWindingPair(eWindingPair);
            EWinding eWinding2 = GetWinding2FromWindingPair(eWindingPair);

            AddWindingTapChangerReferences(oRef, eWinding1);
            AddWindingTapChangerReferences(oRef, eWinding2);

            return oRef;
        }

        private void AddWindingTapChangerReferences(TapChangerReferences oRef, EWinding eWinding)
        {
            // GetTapChangerListByWinding already applies the apparatus's DETC and LTC support, so
            // unsupported kinds are never referenced.
            foreach (TapChangerNameplate oTCNP in GetTapChangerListByWinding(eWinding))
            {
                oRef.Add(oTCNP);
            }
        }

        public void AddTapChangerReferenceToLRNameplate(TapChangerNameplate oTCNP)
        {
        }

        private void AddTapChangerReferenceToLRNameplate(TapChangerNameplate oTCNP, EWindingPairs eWindingPairs)
        {
        }

        /// <summary>
        /// This creates a link between the new Tap Changer to the Tests that are associated with it
        /// </summary>
        private void AddTapChangerReferenceToTests(TapChangerNameplate oTapChangerNameplate)
        {
            // A tap changer without a winding is not linked to any test.
            if (oTapChangerNameplate.Winding == EWinding.Undefined)
            {
                return;
            }

            //WR Winding Settings
            foreach (EWindingPairs eWindingPair in Enum.GetValues(typeof(EWindingPairs)))
            {
                if (eWindingPair == EWindingPairs.Undefined)
                    continue;

                // Ratio tests are linked only for pairs that include the tap changer's winding.
                // For example, a High tap changer skips LowToTertiary, and a Tertiary one is
                // linked to HighToTertiary and LowToTertiary.
                if (oTapChangerNameplate.Winding == EWinding.High && eWindingPair == EWindingPairs.LowToTertiary)
                    continue;
                else if (oTapChangerNameplate.Winding == EWinding.Low && eWindingPair == EWindingPairs.HighToTertiary)
                    continue;
                else if (oTapChangerNameplate.Winding == EWinding.Tertiary && eWindingPair == EWindingPairs.HighToLow)
                    continue;
                else if (this.ApparatusType == IO.EApparatus.VoltageRegulator ||
                    this.ApparatusType == IO.EApparatus.GIS ||
                    this.ApparatusType == IO.EApparatus.TransmissionLine)
                {
                    if (eWindingPair != EWindingPairs.HighToLow)
                        continue;
                }

                foreach (DtaSession oDtaSession in this.DtaSession)
                {
                    List<ObsaroRatioTest> oObsaroRatioTests = GetObsaroRatioTestList(oDtaSession, eWindingPair);
                    if (oObsaroRatioTests != null && oObsaroRatioTests.Count > 0)
                    {
                        foreach (ObsaroRatioTest oTest in oObsaroRatioTests)
                        {
                            // Each test receives the nameplate together with its StepsDown value,
                            // in every session and not just the current one.
                            oTest.RatioFields.TapChangers.Add(oTapChangerNameplate, oTapChangerNameplate.StepsDown);
                        }
                    }

                    List<TurnsRatioTest> oTurnsRatioTests = GetTurnsRatioTestList(oDtaSession, eWindingPair);
                    if (oTurnsRatioTests != null && oTurnsRatioTests.Count > 0)
                    {
                        foreach (TurnsRatioTest oTest in oTurnsRatioTests)
                        {
                            oTest.RatioFields.TapChangers.Add(oTapChangerNameplate, oTapChangerNameplate.StepsDown);
                        }
                    }

                    List<LV_TTRatioTest> oLV_TTRatioTests = GetLVTTRatioTestList(oDtaSession, eWindingPair);
                    if (oLV_TTRatioTests != null && oLV_TTRatioTests.Count > 0)
                    {
                        foreach (LV_TTRatioTest oTest in oLV_TTRatioTests)
                        {
                            oTest.LV_TTRatioFields.TapChangers.Add(oTapChangerNameplate, oTapChangerNameplate.StepsDown);
                        }
                    }
                }
            }

            //M7 Winding Settings
            foreach (EWinding eMeterWinding in Enum.GetValues(typeof(EWinding)))
            {
                if (eMeterWinding == EWinding.Undefined)
                    continue;
                foreach (DtaSession oDtaSession in this.DtaSession)
                {
                    List<M7WindingResistanceTest> oM7Tests = GetM7WindingResistanceTestList(oDtaSession, eMeterWinding);
                    if (oM7Tests != null && oM7Tests.Count > 0)
                    {
                        foreach (M7WindingResistanceTest oTest in oM7Tests)
                        {
                            oTest.TapChangers.Add(oTapChangerNameplate, oTapChangerNameplate.StepsDown);
                        }
                    }
                }
            }

            // Exciting tests, and manual winding resistance tests below, are not tied to a winding
            // or pair, so they are linked once per session.
            foreach (DtaSession oDtaSession in this.DtaSession)
            {
                List<ExcitingTest> oExcitingTests = GetExcitingTestList(oDtaSession);
                if (oExcitingTests != null && oExcitingTests.Count > 0)
                {
                    foreach (ExcitingTest oTest in oExcitingTests)
                    {
                        oTest.TapChangers.Add(oTapChangerNameplate, oTapChangerNameplate.StepsDown);
                    }
                }
            }


            foreach (DtaSession oDtaSession in this.DtaSession)
            {
                List<ManualWindingResistanceTest> oManualWindingResistanceTests = GetManualWindingResistanceTestList(oDtaSession);
                if (oManualWindingResistanceTests != null && oManualWindingResistanceTests.Count > 0)
                {
                    foreach (ManualWindingResistanceTest oTest in oManualWindingResistanceTests)
                    {
                        oTest.TapChangers.Add(oTapChangerNameplate, oTapChangerNameplate.StepsDown);
                    }
                }
            }
        }

        public void DeleteTapChanger(Guid TapChangerId)
        {
            // The nameplate is resolved while it is still in the list. Every removal step below
            // uses this object, and the list entry is removed only at the end. Callers pass the Id
            // of an existing tap changer.
            TapChangerNameplate oTapChangerToDelete = FindTapChanger(TapChangerId);

            RemoveTapChangerReferenceFromTests(oTapChangerToDelete);

            //Remove Tap Changer from the session objects
            foreach (DtaSession oDtaSession in this.DtaSession)
            {
                // Session objects are removed by Id from every session, not only the current one.
                oDtaSession.Apparatus.RemoveTapChanger(TapChangerId);
            }

            //remove the tap changer from the LR/VFLR Nameplate
            RemoveTapChangerReferenceFromLRNameplate(oTapChangerToDelete);


            //Remove Tap Changer from the List
            List<TapChangerNameplate> oTapChangerColl = GetTapChangerNameplateList();
            // Removes only the first nameplate carrying the Id and stops.
            for (int iIndex = 0; iIndex < oTapChangerColl.Count; iIndex++)
            {
                if (oTapChangerColl[iIndex].Id == TapChangerId)
                {
                    oTapChangerColl.RemoveAt(iIndex);
                    break;                   
                }
            }
        }

        private void RemoveTapChangerReferenceFromTests(TapChangerNameplate oTapChangerToDelete)
        {
            //WR Winding Settings
            foreach (EWindingPairs eWindingPair in Enum.GetValues(typeof(EWindingPairs)))
            {
                if (eWindingPair == EWindingPairs.Undefined)
                    continue;

                RemoveTapChangerReferenceFromTests(oTapChangerToDelete, eWindingPair);
            }


            //M7 Winding Settings
            foreach (DtaSession oDtaSession in this.DtaSession)
            {
                // M7 tests are cleared for every defined winding in each session, mirroring how
                // AddTapChangerReferenceToTests links them.
                foreach (EWinding eWinding in Enum.GetValues(typeof(EWinding)))
                {
                    if (eWinding == EWinding.Undefined)
                        continue;

                    List<M7WindingResistanceTest> oM7WindingResistanceTests = GetM7WindingResistanceTestList(oDtaSession, eWinding);
                    if (oM7WindingResistanceTests != null && oM7WindingResistanceTests.Count > 0)
                    {
                        foreach (M7WindingResistanceTest oTest in oM7WindingResistanceTests)
                        {
                            oTest.TapChangers.Remove(oTapChangerToDelete);
                        }
                    }

                    // Exciting and manual winding resistance tests have no winding, so tying them
                    // to the High pass clears them exactly once per session rather than once per
                    // winding.
                    if(eWinding == EWinding.High)
                    {
                        List<ExcitingTest> oExcitingTests = GetExcitingTestList(oDtaSession);
                        if (oExcitingTests != null && oExcitingTests.Count > 0)
                        {
                            foreach (ExcitingTest oTest in oExcitingTests)
                            {
                                oTest.TapChangers.Remove(oTapChangerToDelete);
                            }
                        }

                        List<ManualWindingResistanceTest> oManualWindingResistanceTests = GetManualWindingResistanceTestList(oDtaSession);
                        if (oManualWindingResistanceTests != null && oManualWindingResistanceTests.Count > 0)
                        {
                            foreach (ManualWindingResistanceTest oTest in oManualWindingResistanceTests)
                            {
                                oTest.TapChangers.Remove(oTapChangerToDelete);
                            }
                        }
                    }
                }
            }
        }

        private void RemoveTapChangerReferenceFromTests(TapChangerNameplate oTapChangerToDelete, EWindingPairs eWindingPair)
        {
            // The pair selects the ratio tests below; every SFRA standard and custom test in each
            // session is cleared whenever the pair is defined.
            if (eWindingPair == EWindingPairs.Undefined)
            {
                return;
            }

            foreach (DtaSession oDtaSession in this.DtaSession)
            {
                List<SFRAStandardTest> oStdCollection = oDtaSession.Apparatus.SFRAStandardTestList;
                if (oStdCollection != null && oStdCollection.Count > 0)
                {
                    foreach (SFRAStandardTest oStd in oStdCollection)
                    {
                        oStd.TapChangers.Remove(oTapChangerToDelete);
                    }
                }

                List<SFRACustomTest> oCustomTests = oDtaSession.Apparatus.SFRACustomTestList;
                if (oCustomTests != null && oCustomTests.Count > 0)
                {
                    foreach (SFRACustomTest oSFRACustomTest in oCustomTests)
                    {
                        oSFRACustomTest.TapChangers.Remove(oTapChangerToDelete);
                    }
                }

                // Only the ratio tests of this pair are cleared here. Callers must loop over pairs
                // to clear all ratio tests.
                List<ObsaroRatioTest> oObsaroRatioTests = GetObsaroRatioTestList(oDtaSession, eWindingPair);
                if (oObsaroRatioTests != null && oObsaroRatioTests.Count > 0)
                {
                    foreach (ObsaroRatioTest oTest in oObsaroRatioTests)
                    {
                        oTest.RatioFields.TapChangers.Remove(oTapChangerToDelete);
                    }
                }

                List<TurnsRatioTest> oTurnsRatioTests = GetTurnsRatioTestList(oDtaSession, eWindingPair);
                if (oTurnsRatioTests != null && oTurnsRatioTests.Count > 0)
                {
                    foreach (TurnsRatioTest oTest in oTurnsRatioTests)
                    {
                        oTest.RatioFields.TapChangers.Remove(oTapChangerToDelete);
                    }
                }

                List<LV_TTRatioTest> oLV_TTRatioTests = GetLVTTRatioTestList(oDtaSession, eWindingPair);
                if (oLV_TTRatioTests != null && oLV_TTRatioTests.Count > 0)
                {
                    foreach (LV_TTRatioTest oTest in oLV_TTRatioTests)
                    {
                        oTest.LV_TTRatioFields.TapChangers.Remove(oTapChangerToDelete);
                    }
                }
            }
        }

        #region TAP CHANGER LR Reference

        public void RemoveTapChangerReferenceFromLRNameplate(TapChangerNameplate oTCNP)
        {
            // Clears the tap changer from the LR nameplates of both pairs that include its
            // winding. For example, a Low tap changer is cleared from HighToLow and LowToTertiary.
            // An Undefined winding clears nothing.
            switch (oTCNP.Winding)
            {
                case EWinding.High:
                    RemoveTapChangerReferenceFromLRNameplate(oTCNP, EWindingPairs.HighToLow);
                    RemoveTapChangerReferenceFromLRNameplate(oTCNP, EWindingPairs.HighToTertiary);
                    break;
                case EWinding.Low:
                    RemoveTapChangerReferenceFromLRNameplate(oTCNP, EWindingPairs.HighToLow);
                    RemoveTapChangerReferenceFromLRNameplate(oTCNP, EWindingPairs.LowToTertiary);
                    break;
                case EWinding.Tertiary:
                    RemoveTapChangerReferenceFromLRNameplate(oTCNP, EWindingPairs.HighToTertiary);
                    RemoveTapChangerReferenceFromLRNameplate(oTCNP, EWindingPairs.LowToTertiary);
                    break;
                default:
                    break;
            }
        }

        private void RemoveTapChangerReferenceFromLRNameplate(TapChangerNameplate oTCNP, EWindingPairs eWindingPairs)
        {
            // Removes the tap changer from each LR nameplate of the pair. A null or empty list is
            // skipped.
            List<LReactanceNameplate> oLRNameplateList = GetLRNameplateList(eWindingPairs);
            if (oLRNameplateList != null && oLRNameplateList.Count > 0)
            {
                foreach (LReactanceNameplate oLRNameplate in oLRNameplateList)
                {
                    oLRNameplate.TapChangers.Remove(oTCNP);
                }
            }
        }

        public void UpdateTapChangerWinding(TapChangerNameplate oTCNP, EWinding eOldWinding)
        {
            // Expects oTCNP.Winding to already hold the new winding, with the previous one passed
            // in eOldWinding.
            EWinding eWinding = oTCNP.Winding;

            // The loop includes Undefined; the tests overload returns early for it.
            foreach (EWindingPairs eWindingPair in Enum.GetValues(typeof(EWindingPairs)))
            {
                EWinding ePairWinding1 = GetWinding1FromWindingPair(eWindingPair);
                EWinding ePairWinding2 = GetWinding2FromWindingPair(eWindingPair);
                // A pair keeps its references only when it contains both the new and the old
                // winding. If HighToLow's windings are High and Low, moving from High to Low keeps
                // HighToLow and clears HighToTertiary and LowToTertiary.
                if ((ePairWinding1 != eWinding && ePairWinding2 != eWinding)||
                    (ePairWinding1 != eOldWinding && ePairWinding2 != eOldWinding))
                {
                    RemoveTapChangerReferenceFromLRNameplate(oTCNP, eWindingPair);
                    RemoveTapChangerReferenceFromTests(oTCNP, eWindingPair);
                }
            }
            AddTapChangerReferenceToLRNameplate(oTCNP);
            // Re-linking then adds the tap changer to the ratio tests of pairs matching the new
            // winding, and again to the M7, exciting and manual tests.
            AddTapChangerReferenceToTests(oTCNP);
        }

        #endregion


        /// <summary>
        /// Finds a Tap Changer based on a guid
        /// </summary>
        /// <param name="TapChangerId">Id of Tap Changer to be found</param>
        /// <returns>Tap Changer with specified id</returns>
        public TapChangerNameplate FindTapChanger(Guid TapChangerId)
        {
            // Guid.Empty returns null without searching. Otherwise this is a linear search that
            // returns the first nameplate with the Id, or null if none matches.
            TapChangerNameplate oFoundTapChanger = null;

            if (TapChangerId == Guid.Empty)
                return oFoundTapChanger;

            List<TapChangerNameplate> oNameplateList = GetTapChangerNameplateList();
            if (oNameplateList != null)
            {
                foreach (TapChangerNameplate oTapChanger in oNameplateList)
                {
                    if (oTapChanger.Id == TapChangerId)
                    {
                        oFoundTapChanger = oTapChanger;
                        break;
                    }
                }
            }
            return oFoundTapChanger;
        }

        /// <summary>
        /// Returns the Guid to a DETC in the Nameplate.
        /// </summary>
        [XmlIgnore]
        public Guid DETCId
        {
            get
            {
                return this.GetTCId(ETapChangerType.DETC);
            }
        }

        /// <summary>
        /// Returns the Guid to a LTC in the Nameplate.
        /// </summary>
        [XmlIgnore]
        public Guid LTCId
        {
            get
            {
                return this.GetTCId(ETapChangerType.LTC);
            }
        }

        /// <summary>
        /// Returns the number of LTCs in the Nameplate.
        /// </summary>
        [XmlIgnore]
        public int LTCCount
        {
            get
            {
                return GetCount(ETapChangerType.LTC);
            }
        }

        /// <summary>
        /// Returns the number of DETCs in the Nameplate.
        /// </summary>
        [XmlIgnore]
        public int DETCCount
        {
            get
            {
                return GetCount(ETapChangerType.DETC);
            }
        }

        private int GetCount(ETapChangerType eType)
        {
            // Counts the nameplates of the given type. For example, two DETCs and one LTC give
            // DETCCount 2 and LTCCount 1.
            int iCount = 0;
            List<TapChangerNameplate> oNameplateList = GetTapChangerNameplateList();
            if (oNameplateList != null)
            {
                foreach (TapChangerNameplate oTapChanger in oNameplateList)
                {
                    if (oTapChanger.TapChangerType == eType)
                        iCount++;
                }
            }

            return iCount;
        }

        public EWinding[] GetTapChangerWindingsByType(Obsaro.IO.EApparatus eApparatus, ETapChangerType eType)
        {
            List<EWinding> oList = new List<EWinding>();

            // The support checks use this model's own ApparatusType, not the eApparatus argument.
            // The argument only decides whether Tertiary is added. Types other than DETC and LTC
            // skip both checks.
            if (eType == ETapChangerType.DETC && !CanSupportDETC())
            {
                return oList.ToArray();
            }


            if (eType == ETapChangerType.LTC && !CanSupportLTC())
            {
                return oList.ToArray();
            }

            // Undefined is always the first entry when the type is supported. For example, an LTC
            // on a ThreeWindingTransformer gives Undefined, High, Low, Tertiary.
            oList.Add(EWinding.Undefined);
            oList.Add(EWinding.High);
            oList.Add(EWinding.Low);

            switch (eApparatus)
            {
                case IO.EApparatus.GeneralPurposeTransformer:
                case IO.EApparatus.ThreeWindingTransformer:
                    oList.Add(EWinding.Tertiary);
                    break;
            }
            return oList.ToArray();
        }

        public TapChangerNameplate GetLTCByWinding(EWinding eWinding)
        {
            // Returns the first LTC on the winding in nameplate order and ignores any later ones.
            // It returns null when there is none.
            List<TapChangerNameplate> oList = GetTapChangerListByTypeAndWinding(ETapChangerType.LTC, eWinding);
            if (oList == null || oList.Count == 0)
                return null;

            return oList[0];
        }

        public List<TapChangerNameplate> GetTapChangerListByWinding(EWinding eWinding)
        {
            // The result is a new list: every DETC on the winding, if DETCs are supported,
            // followed by at most one LTC. For example, a High winding with two DETCs and two LTCs
            // gives three entries. Appending here never touches the nameplate list, because the
            // filtered list is itself a new list.
            List<TapChangerNameplate> oTapChangerList = new List<TapChangerNameplate>();

            if (CanSupportDETC())
            {
                oTapChangerList = GetTapChangerListByTypeAndWinding(ETapChangerType.DETC, eWinding);
            }

            if (CanSupportLTC())
            {
                TapChangerNameplate oTCNP = GetLTCByWinding(eWinding);
                if (oTCNP != null)
                    oTapChangerList.Add(oTCNP);
            }
            return oTapChangerList;
        }

        public List<TapChangerNameplate> GetTapChangerListByTypeAndWinding(ETapChangerType eType, EWinding eWinding)
        {
            // Builds a new list of the nameplates matching both type and winding, in nameplate
            // order. It is empty when none match.
            List<TapChangerNameplate> oTCCollection = new List<TapChangerNameplate>();
            List<TapChangerNameplate> oTapChangerList = GetTapChangerNameplateList();
            if (oTapChangerList != null)
            {
                foreach (TapChangerNameplate oTapChanger in oTapChangerList)
                {
                    if (oTapChanger.TapChangerType == eType && oTapChanger.Winding == eWinding)
                    {
                        oTCCollection.Add(oTapChanger);
                    }
                }
            }

            return oTCCollection;
        }


        public List<TapChangerNameplate> GetOLTCNameplatesWith_RL_or_PlusMinus_NamingPref()
        {
            // Reads the tap changer nameplates directly rather than going through LR references,
            // and returns the nameplates. Every LTC with LTC16Alpha or LTC16Numeric naming is
            // included.
            List<TapChangerNameplate> oList = this.GetTapChangerNameplateList();
            List<TapChangerNameplate> oRLOTCList = new List<TapChangerNameplate>();

            foreach (TapChangerNameplate oTCNP in oList)
            {
                if (oTCNP.TapChangerType == ETapChangerType.LTC)
                {
                    if (oTCNP.NamingPreference == ETapNamingPreference.LTC16Alpha ||
                        oTCNP.NamingPreference == ETapNamingPreference.LTC16Numeric)
                    {
                        oRLOTCList.Add(oTCNP);
                    }
                }
            }
            return oRLOTCList;
        }

        public ETapNamingPreference NamingPreferenceForTapChanger(ETapChangerType eType)
        {
            // Returns the naming preference of the first nameplate of the given type in list
            // order. Later nameplates of that type are ignored, and Undefined is returned when
            // there are none.
            List<TapChangerNameplate> oList = this.GetTapChangerNameplateList();

            if (oList != null)
            {
                foreach (TapChangerNameplate oTCNP in oList)
                {
                    if (oTCNP.TapChangerType == eType)
                    {
                        return oTCNP.NamingPreference;
                    }
                }
            }

            return ETapNamingPreference.Undefined;
        }
    }
}
