#region using

using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using Obsaro.DtaCommon;
using BelreLio;
using Obsaro.IO;
using Obsaro.Util;
using System.Globalization;
using System.Reflection;
using System.Text;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using Obsaro.Preferences;
using System.Drawing;

#endregion

namespace Obsaro.SFRA6DataModel
{

    ///<summary>
    /// This class represent the top level overall data model - organized by section 
    /// (such as Nameplate) This class supports serializing and deserializing to a valid
    /// </summary>
    [XmlRoot]
    public class obsaro_data : Convertible<Obsaro.SFRA6DataModel.DataModel>
    {
        // ***********************************
        // Private Members
        // ***********************************
        private OldNameplate m_oNameplate = new OldNameplate();
        private String m_sXMLNS = string.Empty;
        private List<OldDtaData> m_cDtaData = new List<OldDtaData>();

        // ***********************************
        // Constants
        // ***********************************
        private const int NumInvalidOLTCs = 10;
        // A double not present in the legacy file.
        public const double DOUBLENULL = DataModel.NO_VALUE_DOUBLE;

        // The following values are in the exact order that they appear
        // in the arrary created in UpdateTCStats
        private const int OLTC_LorRFound = 0;
        private const int OLTC_NFound = 1;
        private const int OLTC_Negative16to1Found = 2;
        private const int OLTC_Positive1to33Found = 3;
        private const int OLTC_Positive17to33Found = 4;
        private const int OLTC_NONEFound = 5;

        private const int DETC_AlphaFound = 6;
        private const int DETC_IntegerFound = 7;
        private const int DETC_NONEFound = 8;
        private const int NumInvalidDETCs = 9;

        // ***********************************
        // Public member variables
        // ***********************************
        public static Obsaro.IO.EApparatus ApparatusType = EApparatus.Unknown;
        /// <summary>
        /// These are static, so they are shared by every instance and are reset at the start of
        /// each conversion.
        /// </summary>
        public static bool bHasDETCTapChanger = true;
        public static bool bHasLTCTapChanger = true;

        // ***********************************
        // Static Variables 
        // ***********************************
        /// <summary>
        // Create the static serializier
        /// </summary>
        private static XMLModelSerializer<obsaro_data> s_oOldDataModelSerializer = new XMLModelSerializer<obsaro_data>();

        ///<summary> log object for log4net </summary>        
        public static log4net.ILog s_oLog = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        // ***********************************
        // Public Methods
        // ***********************************

        
        /// <summary>
        /// Convert to new data model
        /// </summary>
        /// <param name="sExeFolder"></param>
        /// <returns></returns>
        public override DataModel ConvertObject(string sExeFolder)
        {
            // These flags are static, so they keep their values from the previous conversion.
            // Resetting them here makes every conversion start from the assumption that both kinds
            // of tap changer are present.
            bHasDETCTapChanger = bHasLTCTapChanger = true;

            DataModel oNewModel = new DataModel(EApparatus.Unknown);
            List<DateTime> cDateList = new List<DateTime>();

            // Set the appartus type first since it is needed for the rest of the conversions
            SetApparatusType(oNewModel);

            // Create the Nameplate
            SetNameplateType(oNewModel, sExeFolder);

            // Now initialize the DtaSession and Create the sessions one at a time.
            // We need to create at least one session in case there were serious errors when
            // reading the file - if there weren't any tests, we still need a Session to attach the
            // Nameplate notes to.
            oNewModel.DtaSession = this.ConvertList<OldDtaData, DtaSession>(m_cDtaData);

            if (oNewModel.DtaSession.Count == 0)
            {
                // If we didn't get any sessions from the old model, it means there was some fundamental
                // incompatibility so we couldn't read anything. We create a single empty DtaSession record
                // just to provide some place for the nameplate notes.
                // We set the date to DateTime.Min so that it is as far back as possible. It is important
                // to understand that when a session is saved in the new model, the session created date
                // will be reset to the current time. So this setting only is important during this first
                // "conversion".
                DtaSession oNewSession = new DtaSession(oNewModel.ApparatusType);
                // The earliest possible date keeps this placeholder session ahead of any real one.
                oNewSession.SessionCreatedDate_UTC = DateTime.MinValue;

                oNewModel.DtaSession.Add(oNewSession);
                // The test lists must be initialised on the placeholder session so that later
                // steps can read them without finding them empty.
                oNewModel.CurrentSessionApparatus.InitializeTestLists();
            }

            // Create the Nameplate notes from the Nameplate Notes in the LTC and DETC
            // the assumption is that all OLTC notes are the same as DETC during the nameplate editing
            // so in that case the last OLTC is considered as ApparatusNotes
            ConversionUtil.CreateApparatusNotesFromNameplateNotes(oNewModel);
            
            cDateList = new List<DateTime>();

            switch (ApparatusType)
            {
                case EApparatus.AutotransformerWithoutTertiary:
                case EApparatus.AutotransformerWithTertiary:
                case EApparatus.TwoWindingTransformer:
                case EApparatus.ThreeWindingTransformer:
                case EApparatus.DryTypeTransformer:
                    //Convert/manipulate the tap changer database, get rid of duplicate DETC/OLTC records
                    if (ConvertTapChangers(oNewModel) == false)
                        return null;

                    // Now set the exciting test fields
                    SetBushingIds_Status(oNewModel);
                    SetArresterIds_Status(oNewModel);
                    SetBushingTestId(oNewModel);
                    ConversionUtil.SetHotCollarTestIds(oNewModel);
                    SetArresterTestIds(oNewModel);
                    SetLRNameplateIds(oNewModel);
                    SetLRTapChangerIds(oNewModel, oNewModel.LReactanceHLNameplates);

                    // If user specified to produce a joint - DTA v5 only exported one winding in 
                    // turns ratio test/DRC capacitance
                    // When the user creates a joint on data that doesn't contain all three windings
                    // then it causes problems showing the data in the WFA.

                    bool bUndefined = LRTapPositionsUndefined(oNewModel.LReactanceHLNameplates);

                    if (ApparatusType == EApparatus.ThreeWindingTransformer)
                    {
                        ThreeWindingNameplate oThreeWindingNameplate = (ThreeWindingNameplate)oNewModel.Nameplate;
                       
                        // Duplicates are removed before ids are assigned. Otherwise two nameplate
                        // items would share the same DETC and LTC pair, and GetLRNameplateId would
                        // always pick the first of them.
                        oThreeWindingNameplate.LReactanceLTNameplate = RemoveDuplicateDETC_LTCRecords(oThreeWindingNameplate.LReactanceLTNameplate);
                        oThreeWindingNameplate.LReactanceHTNameplate = RemoveDuplicateDETC_LTCRecords(oThreeWindingNameplate.LReactanceHTNameplate);

                        SetLRTapChangerIds(oNewModel, oThreeWindingNameplate.LReactanceLTNameplate);
                        SetLRTapChangerIds(oNewModel, oThreeWindingNameplate.LReactanceHTNameplate);

                        bUndefined |= LRTapPositionsUndefined(oThreeWindingNameplate.LReactanceLTNameplate);
                        bUndefined |= LRTapPositionsUndefined(oThreeWindingNameplate.LReactanceHTNameplate);

                    }
                    else if (ApparatusType == EApparatus.AutotransformerWithTertiary)
                    {
                        AutoTransformerNameplate oATNameplate = (AutoTransformerNameplate)oNewModel.Nameplate;

                        oATNameplate.LReactanceLTNameplate = RemoveDuplicateDETC_LTCRecords(oATNameplate.LReactanceLTNameplate);
                        oATNameplate.LReactanceHTNameplate = RemoveDuplicateDETC_LTCRecords(oATNameplate.LReactanceHTNameplate);

                        SetLRTapChangerIds(oNewModel, oATNameplate.LReactanceLTNameplate);
                        SetLRTapChangerIds(oNewModel, oATNameplate.LReactanceHTNameplate);

                        bUndefined |= LRTapPositionsUndefined(oATNameplate.LReactanceLTNameplate);
                        bUndefined |= LRTapPositionsUndefined(oATNameplate.LReactanceHTNameplate);
                    }
                    if (bUndefined)
                    {
                        // The warning is appended to any existing apparatus note and does not
                        // replace it.
                        oNewModel.ApparatusNote += LocalizedStrings.SR.OldModel_CantConvertDETCorLTC;
                    }

                    SetExcitingTestTapChangerIds(oNewModel);
                    SetObsaroRatioTapChangerIds(oNewModel);
                    SetBushingVoltage(oNewModel);

                    // Convert the connections that were not included in copy connection
                    ConvertManualEntryConnections(oNewModel);

                    // The returned dates are used only for the message shown to the technician at
                    // the end.
                    cDateList = MoveWindingResistanceDataToSessionNotes(oNewModel);

                    // Set the windings for the transformers
                    switch (ApparatusType)
                    {
                        case EApparatus.TwoWindingTransformer:
                            SetTwoWindingTransformerWindings(oNewModel);
                            break;
                        case EApparatus.ThreeWindingTransformer:
                            SetThreeWindingTransformerWindings(oNewModel);
                            break;
                        case EApparatus.AutotransformerWithoutTertiary:
                            SetAutotransformerWithoutTertiaryWindings(oNewModel);
                            ConvertATWithoutTertiaryOverallTest(oNewModel, m_cDtaData);
                            break;
                        case EApparatus.AutotransformerWithTertiary:
                            SetAutotransformerWithTertiaryWindings(oNewModel);
                            ConvertATWithTertiaryOverallTest(oNewModel, m_cDtaData);
                            break;
                        case EApparatus.DryTypeTransformer:
                            SetDryTypeTransformerWindings(oNewModel);
                            break;
                    }
                    break;
                case EApparatus.PotentialTransformer:
                case EApparatus.CurrentTransformer:
                    
                    if (ApparatusType == EApparatus.CurrentTransformer)
                        ConvertCurrentTransformerOverallTests(oNewModel, m_cDtaData);

                    SetBushingVoltage(oNewModel);
                    ConvertManualEntryConnections(oNewModel);

                    break;
            
                case EApparatus.SurgeArrester:
                    SetArresterIds_Status(oNewModel);
                    SetArresterTestIds(oNewModel);
                    break;

                case EApparatus.Capacitor:
                case EApparatus.CouplingCapacitor:
                    ConvertCouplingCapacitorOverallTest(oNewModel, m_cDtaData);

                    break;

                case EApparatus.CablesAndTerminations:
                    SetBushingIds_Status(oNewModel);
                    SetBushingTestId(oNewModel);
                    ConversionUtil.SetHotCollarTestIds(oNewModel);
                    ClearTerminationSerialNumbers(oNewModel);
                    break;

                case EApparatus.Miscellaneous:
                    SetBushingIds_Status(oNewModel);
                    SetBushingTestId(oNewModel);
                    ConversionUtil.SetHotCollarTestIds(oNewModel);
                    SetBushingVoltage(oNewModel);

                    break;

                case EApparatus.Reactor:
                    SetBushingIds_Status(oNewModel);
                    SetArresterIds_Status(oNewModel);
                    SetBushingTestId(oNewModel);
                    ConversionUtil.SetHotCollarTestIds(oNewModel);
                    SetBushingVoltage(oNewModel);
                    SetArresterTestIds(oNewModel);
                    ConvertManualEntryConnections(oNewModel);
                    ConvertReactorOverallTest(oNewModel, m_cDtaData);
                    break;

                case EApparatus.VoltageRegulator:
                    // Voltage regulators go through the same tap changer dialog. Cancelling it
                    // also makes ConvertObject return null.
                    if (ConvertTapChangers(oNewModel) == false)
                        return null;

                    SetBushingIds_Status(oNewModel);
                    SetBushingTestId(oNewModel);
                    ConversionUtil.SetHotCollarTestIds(oNewModel);
                    SetExcitingTestTapChangerIds(oNewModel);
                    SetObsaroRatioTapChangerIds(oNewModel);
                    SetBushingVoltage(oNewModel);
                    ConvertManualEntryConnections(oNewModel);

                    break;
            }

            // Covert the IDs in LReactanceNameplate from Exciting Test Taps and Obsaro Ratio Tests
            switch (ApparatusType)
            {
                case EApparatus.ThreeWindingTransformer:
                    Set3XLRNameplateIds(oNewModel);
                    break;

                case EApparatus.AutotransformerWithTertiary:
                    SetATWithTertiaryLRNameplateIds(oNewModel);
                    break;
            }

            // Notify the technician if we moved the WindingResistances...The dates are all the same for
            // a DTA, so there is no need to print each. 
            if (!Environment.CommandLine.ToUpper().Contains("-DTAFILECONVERSION"))
            {
                if (cDateList.Count > 0)
                {
                    StringBuilder oMsg = new StringBuilder();
                    oMsg.Append(LocalizedStrings.SR.DTAv5WindingResistanceMsg_Line1);
                    oMsg.Append("\n");

                    foreach (DateTime oDate in cDateList)
                    {
                        // Dates are stored in UTC and shown in local time.
                        oMsg.AppendFormat("\t{0}\n", oDate.ToLocalTime().ToString());
                    }
                    oMsg.Append("\n");
                    oMsg.Append(LocalizedStrings.SR.DTAv5WindingResistanceMsg_Line2);

                    MessageBox.Show(oMsg.ToString(), LocalizedStrings.SR.DTAv5WindingResistanceMsg_Resistance_mohms, MessageBoxButtons.OK);
                }
            }

            return oNewModel;
        }

        /// <summary>
        /// This overload converts nothing and returns an empty model with an undefined apparatus
        /// type.
        /// </summary>
        public override DataModel ConvertObject()
        {
            return new DataModel(EApparatus.Unknown);
        }

        public void SetApparatusType(DataModel oNew)
        {
            // The static ApparatusType is set here as well as on the model. All later steps switch
            // on the static value, so this must run before anything else.
            oNew.ApparatusType = ApparatusType = ConversionUtil.StringToEApparatus(m_oNameplate.Apparatus_Type);
        }

        /// <summary>
        /// Create the correct type of nameplate and set it on the model
        /// </summary>
        /// <param name="sExeFolder"></param>
        /// <param name="oNew"></param>
        public void SetNameplateType(DataModel oNew, string sExeFolder)
        {
            // Each cast checks that the converted nameplate has the expected type. Undefined
            // leaves the model's nameplate as it was created.
            switch( ApparatusType )
            {
                case EApparatus.Unknown:
                    // Do nothing, for now
                    break;

                case EApparatus.TwoWindingTransformer:
                    oNew.Nameplate = (TwoWindingNameplate)this.Nameplate.ConvertObject(sExeFolder);
                    break;

                case EApparatus.ThreeWindingTransformer:
                    oNew.Nameplate = (ThreeWindingNameplate)this.Nameplate.ConvertObject(sExeFolder);
                    break;

                case EApparatus.DryTypeTransformer:
                    oNew.Nameplate = (DryTypeNameplate)this.Nameplate.ConvertObject(sExeFolder);
                    break;

                case EApparatus.CurrentTransformer:
                    oNew.Nameplate = (CurrentTransformerNameplate)this.Nameplate.ConvertObject(sExeFolder);
                    break;

                case EApparatus.PotentialTransformer:
                    oNew.Nameplate = (PotentialTransformerNameplate)this.Nameplate.ConvertObject(sExeFolder);
                    break;

                case EApparatus.SurgeArrester:
                    oNew.Nameplate = this.Nameplate.ConvertObject(sExeFolder);
                    break;

                case EApparatus.Capacitor:
                case EApparatus.CouplingCapacitor:
                    oNew.Nameplate = (CouplingCapacitorNameplate)this.Nameplate.ConvertObject(sExeFolder);
                    break;

                case EApparatus.AutotransformerWithoutTertiary:
                case EApparatus.AutotransformerWithTertiary:
                    oNew.Nameplate = (AutoTransformerNameplate)this.Nameplate.ConvertObject(sExeFolder);
                    break;

                case EApparatus.CablesAndTerminations:
                    oNew.Nameplate = (CATNameplate)this.Nameplate.ConvertObject(sExeFolder);
                    break;

                case EApparatus.Miscellaneous:
                    oNew.Nameplate = (MiscellaneousNameplate)this.Nameplate.ConvertObject(sExeFolder);
                    break;

                case EApparatus.Reactor:
                    oNew.Nameplate = (ReactorNameplate)this.Nameplate.ConvertObject(sExeFolder);
                    break;

                case EApparatus.SpareBushing:
                    oNew.Nameplate = (SpareBushingNameplate)this.Nameplate.ConvertObject(sExeFolder);
                    break;

                case EApparatus.VoltageRegulator:
                    oNew.Nameplate = (VoltageRegulatorNameplate)this.Nameplate.ConvertObject(sExeFolder);
                    break;
            }
        }

        /// <summary>
        /// In V5, 3 Winding Transformer and Autotransformer with Tertiary 3 Windings 
        /// can have DETCId and LTCID saved in LR Nameplate Test.
        /// </summary>
        /// <param name="oNew"></param>
        public void SetLRTapChangerIds(DataModel oNew, List<LReactanceNameplate> cLRNP)
        {
            // Every LR nameplate item gets the model level DETC and LTC ids, whatever id it
            // carried before.
            Guid oDetcId = oNew.DETCId;
            Guid oLtcId = oNew.LTCId;

            foreach (LReactanceNameplate Item in cLRNP)
            {
                Item.DETCId = oDetcId;
                Item.LTCId = oLtcId;
            }
        }

        private bool LRTapPositionsUndefined(List<LReactanceNameplate> cLRNP)
        {
            foreach (LReactanceNameplate Item in cLRNP)
            {
                // -1 is the position value used for a DETC position that could not be set. A
                // single such item makes the whole list count as undefined.
                if (Item.LReactanceFields.DETCPosition == DataModel.NO_DETC_POSITION)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Set the DETCIds and LTCIds on a list of Exciting Test Data
        /// </summary>
        /// <param name="oNew"></param>
        public void SetExcitingTestTapChangerIds( DataModel oNew )
        {
            Guid oDetcId = oNew.DETCId;
            Guid oLtcId = oNew.LTCId;

            TapChangerNameplate oDETCNP = oNew.FindTapChanger( oDetcId );
            TapChangerNameplate oLTCNP = oNew.FindTapChanger( oLtcId );

            foreach (DtaSession DS in oNew.DtaSession)
            {
                foreach (ExcitingTest ET in DS.Apparatus.ExcitingTests)
                {
                    ET.DETCId = oDetcId;
                    ET.LTCId = oLtcId;
                    // When the model has no tap changer for an id, the matching position on every
                    // test is forced to -1. A test cannot then point at a position of a tap
                    // changer that does not exist.
                    if (oDETCNP == null)
                        ET.DETCPosition = DataModel.NO_DETC_POSITION;

                    if (oLTCNP == null)
                        ET.LTCPosition = DataModel.NO_LTC_POSITION;

                }
            }
        }

        /// <summary>
        /// Set the ratio tap changer ids for the given list
        /// </summary>
        /// <param name="oNew"></param>
        public void SetObsaroRatioTapChangerIds(DataModel oNew)
        {
            Guid oDetcId = oNew.DETCId;
            Guid oLtcId = oNew.LTCId;

            TapChangerNameplate oDETCNP = oNew.FindTapChanger(oDetcId);
            TapChangerNameplate oLTCNP = oNew.FindTapChanger(oLtcId);

            foreach (DtaSession DS in oNew.DtaSession)
            {
                foreach (EWindingPairs eWindingPair in Enum.GetValues(typeof(EWindingPairs)))
                {
                    // Invalid is a member of the enum but is not a real winding pair, so it is
                    // skipped.
                    if (eWindingPair != EWindingPairs.Undefined)
                    {
                        List<ObsaroRatioTest> ratioTestList = oNew.GetObsaroRatioTestList(DS, eWindingPair);

                        // A null list means this apparatus has no ratio tests for that winding
                        // pair.
                        if (ratioTestList != null)
                        {
                            SetRatioFieldIds(oDetcId, oLtcId, oDETCNP, oLTCNP, ratioTestList);
                        }
                    }
                }
            }
        }

        private static void SetRatioFieldIds(Guid oDETCId, Guid oLTCId, TapChangerNameplate oDETCNP, TapChangerNameplate oLTCNP,
            List<ObsaroRatioTest> cObsaroRatioList)
        {
            foreach (ObsaroRatioTest DRT in cObsaroRatioList)
            {
                RatioFields oFields = DRT.RatioFields;
                oFields.DETCId = oDETCId;
                oFields.LTCId = oLTCId;

                // Positions are cleared to -1 only for a tap changer missing from the model.
                // Existing positions are kept.
                if (oDETCNP == null)
                    oFields.DETCPosition = DataModel.NO_DETC_POSITION;

                if (oLTCNP == null)
                    oFields.LTCPosition = DataModel.NO_LTC_POSITION;
            }
        }

        /// <summary>
        /// Is called when type of appartus is two winding transformer. SetApparatusType status is used for each test independently in contact status page.
        /// </summary>
        /// <param name="oNew"></param>
        private void SetTwoWindingTransformerWindings(DataModel oNew)
        {
            TransformerNameplate oTwoWindingNP = (TransformerNameplate)oNew.Nameplate;

            foreach (OldDtaData OldDta in m_cDtaData)
            {


                // The DR capacitance winding text is preferred, and the turns ratio nameplate text
                // is used only when the first gives Undefined. The nameplate is updated only when
                // both sides are known, and each session overwrites the last, so the latest
                // session with a full pair wins.
                EWindingLine eWindingHL = ConvertWinding(OldDta.TwoWindingTransformer.DRCapWindings.HVWinding);
                EWindingLine eWindingLH = ConvertWinding(OldDta.TwoWindingTransformer.DRCapWindings.LVWinding);

                if (eWindingHL == EWindingLine.Undefined)
                {
                    eWindingHL = ConvertWinding(OldDta.TwoWindingTransformer.TurnsRatioNameplate.HVWinding);
                }
                if (eWindingLH == EWindingLine.Undefined)
                    eWindingLH = ConvertWinding(OldDta.TwoWindingTransformer.TurnsRatioNameplate.LVWinding);

                if (eWindingHL != EWindingLine.Undefined && eWindingLH != EWindingLine.Undefined)
                {

                    oTwoWindingNP.HVWindingLine = eWindingHL;
                    oTwoWindingNP.LVWindingLine = eWindingLH;
                }
            }
        }

        private void SetDryTypeTransformerWindings(DataModel oNew)
        {
            DryTypeNameplate oNP = (DryTypeNameplate)oNew.Nameplate;

            foreach (OldDtaData OldDta in m_cDtaData)
            {


                EWindingLine eWindingHL = ConvertWinding(OldDta.DryTypeTransformer.DRCapWindings.HVWinding);
                EWindingLine eWindingLH = ConvertWinding(OldDta.DryTypeTransformer.DRCapWindings.LVWinding);

                if (eWindingHL == EWindingLine.Undefined)
                {
                    eWindingHL = ConvertWinding(OldDta.DryTypeTransformer.TurnsRatioNameplate.HVWinding);
                }
                if (eWindingLH == EWindingLine.Undefined)
                    eWindingLH = ConvertWinding(OldDta.DryTypeTransformer.TurnsRatioNameplate.LVWinding);

                if (eWindingHL != EWindingLine.Undefined && eWindingLH != EWindingLine.Undefined)
                {
                    oNP.HVWindingLine = eWindingHL;
                    oNP.LVWindingLine = eWindingLH;
                }

            }
        }


        /// <summary>
        /// Is called when type of appartus is autotransformer with tertiary. SetApparatusType status is used for each test independently in contact status page.
        /// </summary>
        /// <param name="oNew"></param>
        private void SetAutotransformerWithTertiaryWindings(DataModel oNew)
        {
            AutoTransformerNameplate oAutotransformerWithTertiaryNP = (AutoTransformerNameplate)oNew.Nameplate;

            foreach (OldDtaData OldDta in m_cDtaData)
            {


                EWindingLine eWindingHL = ConvertWinding(OldDta.AutoTransformerWithTertiary.DRCapWindings.HVWinding);
                EWindingLine eWindingLH = ConvertWinding(OldDta.AutoTransformerWithTertiary.DRCapWindings.LVWinding);

                if (eWindingHL == EWindingLine.Undefined)
                {
                    eWindingHL = ConvertWinding(OldDta.AutoTransformerWithTertiary.TurnsRatioNameplate.HVWinding);
                }
                if (eWindingLH == EWindingLine.Undefined)
                    eWindingLH = ConvertWinding(OldDta.AutoTransformerWithTertiary.TurnsRatioNameplate.LVWinding);

                if (eWindingHL != EWindingLine.Undefined && eWindingLH != EWindingLine.Undefined)
                {
                    // The HV/LV pair is written first, then HV/Tertiary. The HT pair can overwrite
                    // HVWindingLine set by the HL pair.
                    oAutotransformerWithTertiaryNP.HVWindingLine = eWindingHL;
                    oAutotransformerWithTertiaryNP.LVWindingLine = eWindingLH;
                }

                eWindingHL = ConvertWinding(OldDta.AutoTransformerWithTertiary.DRCapWindingsHT.HVWinding);
                eWindingLH = ConvertWinding(OldDta.AutoTransformerWithTertiary.DRCapWindingsHT.LVWinding);

                if (eWindingHL == EWindingLine.Undefined)
                {
                    eWindingHL = ConvertWinding(OldDta.AutoTransformerWithTertiary.TurnsRatioNameplateHT.HVWinding);
                }
                if (eWindingLH == EWindingLine.Undefined)
                    eWindingLH = ConvertWinding(OldDta.AutoTransformerWithTertiary.TurnsRatioNameplateHT.LVWinding);

                if (eWindingHL != EWindingLine.Undefined && eWindingLH != EWindingLine.Undefined)
                {
                    oAutotransformerWithTertiaryNP.HVWindingLine = eWindingHL;
                    oAutotransformerWithTertiaryNP.TertiaryWindingLine = eWindingLH;
                }


                eWindingHL = ConvertWinding(OldDta.AutoTransformerWithTertiary.DRCapWindingsLT.HVWinding);
                eWindingLH = ConvertWinding(OldDta.AutoTransformerWithTertiary.DRCapWindingsLT.LVWinding);

                if (eWindingHL == EWindingLine.Undefined)
                {
                    eWindingHL = ConvertWinding(OldDta.AutoTransformerWithTertiary.TurnsRatioNameplateLT.HVWinding);
                }
                if (eWindingLH == EWindingLine.Undefined)
                    eWindingLH = ConvertWinding(OldDta.AutoTransformerWithTertiary.TurnsRatioNameplateLT.LVWinding);

                if (eWindingHL != EWindingLine.Undefined && eWindingLH != EWindingLine.Undefined)
                {
                    // The LT pair is written last, so it sets LVWindingLine and
                    // TertiaryWindingLine over any values written above.
                    oAutotransformerWithTertiaryNP.LVWindingLine = eWindingHL;
                    oAutotransformerWithTertiaryNP.TertiaryWindingLine = eWindingLH;
                }

            }
        }

        /// <summary>
        /// Is called when type of appartus is autotransformer without tertiary. SetApparatusType status is used for each test independently in contact status page.
        /// </summary>
        /// <param name="oNew"></param>
        private void SetAutotransformerWithoutTertiaryWindings(DataModel oNew)
        {
            AutoTransformerNameplate oAutotransformerWithoutTertiaryNP = (AutoTransformerNameplate)oNew.Nameplate;

            foreach (OldDtaData OldDta in m_cDtaData)
            {


                EWindingLine eWindingHL = ConvertWinding(OldDta.AutoTransformerNoTertiary.DRCapWindings.HVWinding);
                EWindingLine eWindingLH = ConvertWinding(OldDta.AutoTransformerNoTertiary.DRCapWindings.LVWinding);

                if (eWindingHL == EWindingLine.Undefined)
                {
                    eWindingHL = ConvertWinding(OldDta.AutoTransformerNoTertiary.TurnsRatioNameplate.HVWinding);
                }
                if (eWindingLH == EWindingLine.Undefined)
                    eWindingLH = ConvertWinding(OldDta.AutoTransformerNoTertiary.TurnsRatioNameplate.LVWinding);

                if (eWindingHL != EWindingLine.Undefined && eWindingLH != EWindingLine.Undefined)
                {
                    oAutotransformerWithoutTertiaryNP.HVWindingLine = eWindingHL;
                    oAutotransformerWithoutTertiaryNP.LVWindingLine = eWindingLH;
                }
            }
        }
        
        /// <summary>
        /// Is called when type of appartus is 3 Winding Transformer. SetApparatusType status is used for each test independently in contact status page.
        /// </summary>
        /// <param name="oNew"></param>
        private void SetThreeWindingTransformerWindings(DataModel oNew)
        {
            TransformerNameplate oThreeWindingNP = (TransformerNameplate)oNew.Nameplate;

            foreach (OldDtaData OldDta in m_cDtaData)
            {


                EWindingLine eWindingHL = ConvertWinding(OldDta.ThreeWindingTransformer.DRCapWindings.HVWinding);
                EWindingLine eWindingLH = ConvertWinding(OldDta.ThreeWindingTransformer.DRCapWindings.LVWinding);

                if (eWindingHL == EWindingLine.Undefined)
                {
                    eWindingHL = ConvertWinding(OldDta.ThreeWindingTransformer.TurnsRatioNameplate.HVWinding);
                }
                if (eWindingLH == EWindingLine.Undefined)
                    eWindingLH = ConvertWinding(OldDta.ThreeWindingTransformer.TurnsRatioNameplate.LVWinding);

                if (eWindingHL != EWindingLine.Undefined && eWindingLH != EWindingLine.Undefined)
                {

                    oThreeWindingNP.HVWindingLine = eWindingHL;
                    oThreeWindingNP.LVWindingLine = eWindingLH;
                }

                eWindingHL = ConvertWinding(OldDta.ThreeWindingTransformer.DRCapWindingsHT.HVWinding);
                eWindingLH = ConvertWinding(OldDta.ThreeWindingTransformer.DRCapWindingsHT.LVWinding);

                if (eWindingHL == EWindingLine.Undefined)
                {
                    eWindingHL = ConvertWinding(OldDta.ThreeWindingTransformer.TurnsRatioNameplateHT.HVWinding);
                }
                if (eWindingLH == EWindingLine.Undefined)
                    eWindingLH = ConvertWinding(OldDta.ThreeWindingTransformer.TurnsRatioNameplateHT.LVWinding);

                if (eWindingHL != EWindingLine.Undefined && eWindingLH != EWindingLine.Undefined)
                {

                    oThreeWindingNP.HVWindingLine = eWindingHL;
                    oThreeWindingNP.TertiaryWindingLine = eWindingLH;
                }


                eWindingHL = ConvertWinding(OldDta.ThreeWindingTransformer.DRCapWindingsLT.HVWinding);
                eWindingLH = ConvertWinding(OldDta.ThreeWindingTransformer.DRCapWindingsLT.LVWinding);

                if (eWindingHL == EWindingLine.Undefined)
                {
                    eWindingHL = ConvertWinding(OldDta.ThreeWindingTransformer.TurnsRatioNameplateLT.HVWinding);
                }
                if (eWindingLH == EWindingLine.Undefined)
                    eWindingLH = ConvertWinding(OldDta.ThreeWindingTransformer.TurnsRatioNameplateLT.LVWinding);

                if (eWindingHL != EWindingLine.Undefined && eWindingLH != EWindingLine.Undefined)
                {

                    oThreeWindingNP.LVWindingLine = eWindingHL;
                    oThreeWindingNP.TertiaryWindingLine = eWindingLH;
                }

            }
        }

        /// <summary>
        /// Converts the winding text of the DRC capacitance or DR Test into a winding line type
        /// </summary>
        /// <param name="sWinding">Winding text such as "L-L" or "L-N"</param>
        private EWindingLine ConvertWinding(string sWinding)
        {
            EWindingLine eLine = EWindingLine.Undefined;

            // The match is exact and case sensitive. Any other text, including lowercase forms,
            // gives Undefined.
            switch (sWinding)
            {
                case "L-L":
                    eLine = EWindingLine.LineToLine;
                    break;

                case "L-N":
                    eLine = EWindingLine.LineToNeutral;
                    break;
            }
            return eLine;
        }

        /// <summary>
        /// Gets the Core Ground and Overall Ground tests and converts them into the new model.
        /// Try to account for all the challenges associated with tap changers in the older model.
        /// </summary>
        private bool ConvertTapChangers(DataModel oNew)
        {
            Nameplate oNameplate = oNew.Nameplate;

            // Create the Tap Changer Database
            List<OldTapChangerPosition> cTCPositions = CreateTapChangerDB(oNew, oNameplate);

            // The tap changer database (or rather the tap changers encountered in the file being
            // converted) need to be fixed to be valid for this version of software.
            if (ProcessTapChangerExceptions(oNew, oNameplate, cTCPositions) == false)
                return false;

            // Writes a log entry in the session notes describing any tap changer positions changed
            LogTCPositionChangesToSessionNotes(oNew, cTCPositions);

            // Update all tests with the new tap changer positions
            UpdateAllTestsTapChangerPositions(oNew, cTCPositions);

            return true;
        }

        /// <summary>
        /// Create a database containing the Session, Test Type, Test Id and original Tap Changer Position
        /// for all test types and all sessions. Some tests (Turns Ratio and DRCap for example) can have
        /// positions that are not valid. Resulting list will be further processed to account for
        /// changes and translations.
        /// </summary>
        /// <param name="oNew"></param>
        /// <param name="oNameplate"></param>
        private List<OldTapChangerPosition> CreateTapChangerDB(DataModel oNew, Nameplate oNameplate)
        {
            List<OldTapChangerPosition> cTCPositions = new List<OldTapChangerPosition>();

            // Temporary lists to prevent declaring/initializing in each pass thru sessions
            List<OldTapChangerNameplate> cOldTCNP = null;
            List<ExcitingTest> cExcitingTestList = null;
            List<LR3PhaseEquiv> cLR3PhaseEquivHL = null;
            List<LR3PhaseEquiv> cLR3PhaseEquivHT = null;
            List<LR3PhaseEquiv> cLR3PhaseEquivLT = null;
            List<LRPerPhase> cLRPerPhaseLoLT = null;
            List<LRPerPhase> cLRPerPhaseLoHT = null;
            List<LRPerPhase> cLRPerPhaseLoHL = null;
            List<LRPerPhase> cLRPerPhaseHiLT = null;
            List<LRPerPhase> cLRPerPhaseHiHT = null;
            List<LRPerPhase> cLRPerPhaseHiHL = null;
            List<LRSinglePhase> cLRSinglePhase = null;
            List<LRSinglePhase> cLRSinglePhaseHT = null;
            List<LRSinglePhase> cLRSinglePhaseLT = null;
            List<ObsaroRatioTest> cObsaroRatioTestHL = null;
            List<ObsaroRatioTest> cObsaroRatioTestHT = null;
            List<ObsaroRatioTest> cObsaroRatioTestLT = null;
            List<LReactanceNameplate> cLRNPHT = null;
            List<LReactanceNameplate> cLRNPLT = null;
            List<LReactanceNameplate> cLRNPHL = null;

            // Go through all sessions
            // As long as we are at it, let's reverse the order of the DTA sessions - helps when
            // new sessions are marked WithApparatus.
            for (int iSessionIdx = m_cDtaData.Count - 1; iSessionIdx >= 0; iSessionIdx--)
            {
                // Clear out all the temporary lists
                cExcitingTestList = null;
                cLR3PhaseEquivHL = null;
                cLR3PhaseEquivLT = null;
                cLR3PhaseEquivHT = null;
                cLRPerPhaseHiHT = null;
                cLRPerPhaseHiHL = null;
                cLRPerPhaseHiLT = null;
                cLRPerPhaseLoHT = null;
                cLRPerPhaseLoHL = null;
                cLRPerPhaseLoLT = null;
                cLRSinglePhase = null;
                cLRSinglePhaseHT = null;
                cLRSinglePhaseLT = null;
                cObsaroRatioTestHT = null;
                cObsaroRatioTestLT = null;
                cObsaroRatioTestHL = null;
                cLRNPLT = null;
                cLRNPHT = null;
                cLRNPHL = null;

                OldDtaData oDta = m_cDtaData[iSessionIdx];
                DtaSession oSession = oNew.DtaSession[iSessionIdx];
                // NOTE! Tap changerless apparatus are not mentioned here.
                switch (ApparatusType)
                {
                    case EApparatus.TwoWindingTransformer:
                        cOldTCNP = oDta.TwoWindingTransformer.TapChangerNameplate;

                        // Loop through the test sets
                        TwoWindingTransformer oTransformer = (TwoWindingTransformer)oSession.Apparatus;

                        cExcitingTestList = oTransformer.ExcitingTests;
                        cLR3PhaseEquivHL = oTransformer.LR3PhaseEquiv;

                        // HV Winding
                        cLRPerPhaseHiHL = oTransformer.LRPerPhaseHi;
                        cLRPerPhaseLoHL = oTransformer.LRPerPhaseLo;
                        cLRSinglePhase = oTransformer.LRSinglePhase;

                        cObsaroRatioTestHL = oTransformer.ObsaroRatioTest;

                        // Documentation of LR Nameplate items
                        cLRNPHL = ((TwoWindingNameplate)oNew.Nameplate).LReactanceHLNameplate;

                        break;

                    case EApparatus.ThreeWindingTransformer:
                        cOldTCNP = oDta.ThreeWindingTransformer.TapChangerNameplate;

                        // Loop through the test sets
                        ThreeWindingTransformer oThreeWindingTransformer = (ThreeWindingTransformer)oSession.Apparatus;

                        cExcitingTestList = oThreeWindingTransformer.ExcitingTests;
                        cLR3PhaseEquivHL = oThreeWindingTransformer.LR3PhaseEquiv;
                        cLR3PhaseEquivHT = oThreeWindingTransformer.LR3PhaseEquivHT;
                        cLR3PhaseEquivLT = oThreeWindingTransformer.LR3PhaseEquivLT;

                        // HV Winding
                        cLRPerPhaseHiHL = oThreeWindingTransformer.LRPerPhaseHi;
                        cLRPerPhaseLoHL = oThreeWindingTransformer.LRPerPhaseLo;

                        // Tertiary Winding
                        cLRPerPhaseHiHT = oThreeWindingTransformer.LRPerPhaseHiHT;
                        cLRPerPhaseHiLT = oThreeWindingTransformer.LRPerPhaseHiLT;

                        // Low Winding
                        cLRPerPhaseLoHT = oThreeWindingTransformer.LRPerPhaseLoHT;
                        cLRPerPhaseLoLT = oThreeWindingTransformer.LRPerPhaseLoLT;

                        // HV Winding
                        cLRSinglePhase = oThreeWindingTransformer.LRSinglePhase;

                        // Tertiary Winding
                        cLRSinglePhaseHT = oThreeWindingTransformer.LRSinglePhaseHT;

                        // Low Winding
                        cLRSinglePhaseLT = oThreeWindingTransformer.LRSinglePhaseLT;

                        // Obsaro Ratio Tests
                        cObsaroRatioTestHL = oThreeWindingTransformer.ObsaroRatioTest;
                        cObsaroRatioTestHT = oThreeWindingTransformer.ObsaroRatioTestHT;
                        cObsaroRatioTestLT = oThreeWindingTransformer.ObsaroRatioTestLT;

                        // Documentation of LR Nameplate items
                        cLRNPHL = ((ThreeWindingNameplate)oNew.Nameplate).LReactanceHLNameplate;
                        cLRNPHT = ((ThreeWindingNameplate)oNew.Nameplate).LReactanceHTNameplate;
                        cLRNPLT = ((ThreeWindingNameplate)oNew.Nameplate).LReactanceLTNameplate;

                        break;

                    case EApparatus.DryTypeTransformer:
                        cOldTCNP = oDta.DryTypeTransformer.TapChangerNameplate;

                        // Loop through the test sets
                        DryTypeTransformer oDryTypeTransformer = (DryTypeTransformer)oSession.Apparatus;

                        cExcitingTestList = oDryTypeTransformer.ExcitingTests;
                        cLR3PhaseEquivHL = oDryTypeTransformer.LR3PhaseEquiv;

                        // HV Winding
                        cLRPerPhaseHiHL = oDryTypeTransformer.LRPerPhaseHi;
                        cLRPerPhaseLoHL = oDryTypeTransformer.LRPerPhaseLo;
                        cLRSinglePhase = oDryTypeTransformer.LRSinglePhase;

                        cObsaroRatioTestHL = oDryTypeTransformer.ObsaroRatioTest;

                        // Documentation of LR Nameplate items
                        cLRNPHL = ((DryTypeNameplate)oNew.Nameplate).LReactanceHLNameplate;

                        break;

                    case EApparatus.AutotransformerWithoutTertiary:
                        cOldTCNP = oDta.AutoTransformerNoTertiary.TapChangerNameplate;

                        // Loop through the test sets
                        AutoTransformerWithoutTertiary oAT1 = (AutoTransformerWithoutTertiary)oSession.Apparatus;

                        cExcitingTestList = oAT1.ExcitingTests;
                        cLR3PhaseEquivHL = oAT1.LR3PhaseEquiv;

                        // HV Winding
                        cLRPerPhaseHiHL = oAT1.LRPerPhaseHi;
                        cLRPerPhaseLoHL = oAT1.LRPerPhaseLo;
                        cLRSinglePhase = oAT1.LRSinglePhase;

                        cObsaroRatioTestHL = oAT1.ObsaroRatioTest;

                        // Documentation of LR Nameplate items
                        cLRNPHL = ((AutoTransformerNameplate)oNew.Nameplate).LReactanceHLNameplate;
                        break;

                    case EApparatus.AutotransformerWithTertiary:
                        cOldTCNP = oDta.AutoTransformerWithTertiary.TapChangerNameplate;

                        // Loop through the test sets
                        AutoTransformerWithTertiary oAT2 = (AutoTransformerWithTertiary)oSession.Apparatus;

                        cExcitingTestList = oAT2.ExcitingTests;
                        cLR3PhaseEquivHL = oAT2.LR3PhaseEquiv;
                        cLR3PhaseEquivHT = oAT2.LR3PhaseEquivHT;
                        cLR3PhaseEquivLT = oAT2.LR3PhaseEquivLT;

                        // HV Winding
                        cLRPerPhaseHiHL = oAT2.LRPerPhaseHi;
                        cLRPerPhaseLoHL = oAT2.LRPerPhaseLo;

                        // Tertiary Winding
                        cLRPerPhaseHiHT = oAT2.LRPerPhaseHiHT;
                        cLRPerPhaseHiLT = oAT2.LRPerPhaseHiLT;

                        // Low Winding
                        cLRPerPhaseLoHT = oAT2.LRPerPhaseLoHT;
                        cLRPerPhaseLoLT = oAT2.LRPerPhaseLoLT;

                        // HV Winding
                        cLRSinglePhase = oAT2.LRSinglePhase;

                        // Tertiary Winding
                        cLRSinglePhaseHT = oAT2.LRSinglePhaseHT;

                        // Low Winding
                        cLRSinglePhaseLT = oAT2.LRSinglePhaseLT;

                        // Obsaro Ratio Tests
                        cObsaroRatioTestHL = oAT2.ObsaroRatioTest;
                        cObsaroRatioTestHT = oAT2.ObsaroRatioTestHT;
                        cObsaroRatioTestLT = oAT2.ObsaroRatioTestLT;

                        // Documentation of LR Nameplate items
                        cLRNPHL = ((AutoTransformerNameplate)oNew.Nameplate).LReactanceHLNameplate;
                        cLRNPHT = ((AutoTransformerNameplate)oNew.Nameplate).LReactanceHTNameplate;
                        cLRNPLT = ((AutoTransformerNameplate)oNew.Nameplate).LReactanceLTNameplate;

                        break;

                    case EApparatus.VoltageRegulator:
                        cOldTCNP = oDta.VoltageRegulator.TapChangerNameplate;

                        // Loop through the test sets
                        VoltageRegulator oRegulator = (VoltageRegulator)oSession.Apparatus;

                        cExcitingTestList = oRegulator.ExcitingTests;
                        cObsaroRatioTestHL = oRegulator.ObsaroRatioTest;

                        break;
                }

                // Create the Tap Position Database for all test types and all sessions
                CreateTapPositionRecords(cExcitingTestList, cTCPositions, iSessionIdx, oNew.DtaSession.Count);
                CreateTapPositionRecords(cLR3PhaseEquivHL, cTCPositions, iSessionIdx, oNew.DtaSession.Count);
                CreateTapPositionRecords(cLR3PhaseEquivHT, cTCPositions, iSessionIdx, oNew.DtaSession.Count);
                CreateTapPositionRecords(cLR3PhaseEquivLT, cTCPositions, iSessionIdx, oNew.DtaSession.Count);
                CreateTapPositionRecords(cLRPerPhaseHiHL, cTCPositions, iSessionIdx, oNew.DtaSession.Count);
                CreateTapPositionRecords(cLRPerPhaseHiHT, cTCPositions, iSessionIdx, oNew.DtaSession.Count);
                CreateTapPositionRecords(cLRPerPhaseHiLT, cTCPositions, iSessionIdx, oNew.DtaSession.Count);
                CreateTapPositionRecords(cLRPerPhaseLoHL, cTCPositions, iSessionIdx, oNew.DtaSession.Count);
                CreateTapPositionRecords(cLRPerPhaseLoHT, cTCPositions, iSessionIdx, oNew.DtaSession.Count);
                CreateTapPositionRecords(cLRPerPhaseLoLT, cTCPositions, iSessionIdx, oNew.DtaSession.Count);
                CreateTapPositionRecords(cLRSinglePhase, cTCPositions, iSessionIdx, oNew.DtaSession.Count);
                CreateTapPositionRecords(cLRSinglePhaseHT, cTCPositions, iSessionIdx, oNew.DtaSession.Count);
                CreateTapPositionRecords(cLRSinglePhaseLT, cTCPositions, iSessionIdx, oNew.DtaSession.Count);
                CreateTapPositionRecords(cObsaroRatioTestHL, cTCPositions, iSessionIdx, oNew.DtaSession.Count);
                CreateTapPositionRecords(cObsaroRatioTestHT, cTCPositions, iSessionIdx, oNew.DtaSession.Count);
                CreateTapPositionRecords(cObsaroRatioTestLT, cTCPositions, iSessionIdx, oNew.DtaSession.Count);

                // Convert the old tap changer nameplates and add them to the session apparatus
                foreach (OldTapChangerNameplate oOldTCNP in cOldTCNP)
                {
                    TapChanger oNewTCNP = oOldTCNP.ConvertOldTapChanger(oNameplate);

                    if (oNewTCNP != null)
                        oSession.Apparatus.AddTapChanger(oNewTCNP);
                }
            }

            // Result:cTCPositions
            CreateTapPositionRecords(cLRNPHL, cTCPositions);
            CreateTapPositionRecords(cLRNPHT, cTCPositions);
            CreateTapPositionRecords(cLRNPLT, cTCPositions);

            return cTCPositions;
        }

        /// <summary>
        /// Write the final tap changer positions back into every test they were taken from
        /// </summary>
        /// <param name="oNew"></param>
        /// <param name="cTCPositions"></param>
        private void UpdateAllTestsTapChangerPositions(DataModel oNew, List<OldTapChangerPosition> cTCPositions)
        {
            foreach (OldTapChangerPosition Item in cTCPositions)
            {
                // Each record holds a reference to the test it came from, so this writes the
                // positions chosen in the dialog straight into that test object. Records of any
                // other type are skipped.
                switch (Item.TestType)
                {
                    case OldTapChangerTestType.ExcitationCurrent:
                        ExcitingTest ET = (ExcitingTest)Item.Test;
                        ET.DETCPosition = Item.DETCPosition;
                        ET.LTCPosition = Item.OLTCPosition;
                        break;

                    case OldTapChangerTestType.LR3PhaseEquiv:
                        LR3PhaseEquiv LR3P = (LR3PhaseEquiv)Item.Test;
                        LR3P.LRIdFields.DETCPosition = Item.DETCPosition;
                        LR3P.LRIdFields.LTCPosition = Item.OLTCPosition;
                        break;

                    case OldTapChangerTestType.LRPerPhase:
                        LRPerPhase LRPP = (LRPerPhase)Item.Test;
                        LRPP.LRIdFields.DETCPosition = Item.DETCPosition;
                        LRPP.LRIdFields.LTCPosition = Item.OLTCPosition;
                        break;

                    case OldTapChangerTestType.LRSinglePhase:
                        LRSinglePhase LRSP = (LRSinglePhase)Item.Test;
                        LRSP.LRIdFields.DETCPosition = Item.DETCPosition;
                        LRSP.LRIdFields.LTCPosition = Item.OLTCPosition;
                        break;

                    case OldTapChangerTestType.ObsaroRatio:
                        ObsaroRatioTest DRT = (ObsaroRatioTest)Item.Test;
                        DRT.RatioFields.DETCPosition = Item.DETCPosition;
                        DRT.RatioFields.LTCPosition = Item.OLTCPosition;
                        break;

                    case OldTapChangerTestType.LRNameplate:
                        LReactanceNameplate LRNPI = (LReactanceNameplate)Item.Test;
                        LRNPI.LReactanceFields.DETCPosition = Item.DETCPosition;
                        LRNPI.LReactanceFields.LTCPosition = Item.OLTCPosition;
                        break;
                }
            }
        }

        /// <summary>
        /// If the user hasn't chosen the preferred naming method, try to determine
        /// </summary>
        /// <param name="cTCPositions"></param>
        public static ETapNamingPreference DetermineDETCNamingPreference(List<OldTapChangerPosition> cTCPositions)
        {
            ETapNamingPreference eNamingPreference = ETapNamingPreference.Undefined;
            // There are 11 slots because the indices run 0..10, and NumInvalidOLTCs = 10 is the
            // highest index.
            int[] iTotals = new int[11];

            UpdateTCStats_AllSessions_AllTypes(cTCPositions, iTotals);
            // An equal count, including zero alpha and zero integer positions, falls through to
            // DETCNumeric. Alpha is chosen only when it strictly outnumbers integer positions.
            if (iTotals[DETC_AlphaFound] > iTotals[DETC_IntegerFound])
                eNamingPreference = ETapNamingPreference.DETCAlpha;
            else
                eNamingPreference = ETapNamingPreference.DETCNumeric;

            return eNamingPreference;
        }

        /// <summary>
        /// If the user hasn't chosen the OLTC naming preference, then it is the 16 tap one... if
        /// the user states a naming preference, or if we can determine a naming preference based on their
        /// past use, respect it. If we have no user preference, nor have we been able to determine one
        /// in the past, look at all positions and the "frequency" of them.
        /// </summary>
        /// <param name="cTCPositions"></param>
        public static ETapNamingPreference DetermineOLTCNamingPreference(List<OldTapChangerPosition> cTCPositions)
        {
            ETapNamingPreference eNamingPreference = ETapNamingPreference.Undefined;
            int[] iTotals = new int[11];

            UpdateTCStats_AllSessions_AllTypes(cTCPositions, iTotals);
            // These three sums score how often positions were written in each naming style.
            // Example: LorR=3, N=1, Negative=0, Positive1to33=5 and Positive17to33=2 give
            // iNeg16To1Total=4, iPos1To33Total=0+1+5-2=4 and iPos17To33Total=5. The third sum is
            // the largest, so LTCNumeric is chosen.
            int iNeg16To1Total = iTotals[OLTC_LorRFound] + iTotals[OLTC_NFound];
            int iPos1To33Total = iTotals[OLTC_Negative16to1Found] + iTotals[OLTC_NFound] + iTotals[OLTC_Positive1to33Found] - iTotals[OLTC_Positive17to33Found];
            int iPos17To33Total = iTotals[OLTC_Positive1to33Found];

            // LTC16 is the default
            if (iNeg16To1Total >= iPos1To33Total && iNeg16To1Total >= iPos17To33Total)
                eNamingPreference = ETapNamingPreference.LTC16Alpha;
            else if (iPos1To33Total >= iNeg16To1Total && iPos1To33Total >= iPos17To33Total)
                eNamingPreference = ETapNamingPreference.LTC16Numeric;
            else
                eNamingPreference = ETapNamingPreference.LTCNumeric;

            return eNamingPreference;
        }

        /// <summary>
        /// Correct any issues that are detected with the Tap Changer Nameplates or test positions.
        /// </summary>
        /// <param name="oNew"></param>
        /// <param name="oNameplate"></param>
        /// <param name="cTCPositions"></param>
        private bool ProcessTapChangerExceptions(DataModel oNew, Nameplate oNameplate, List<OldTapChangerPosition> cTCPositions)
        {
            // The dialog edits the records in cTCPositions directly, and later steps read those
            // edits back. Cancel is the only result that aborts the conversion. Every other dialog
            // result continues.
            using (FixTapChangerDialog2 oFixTC = new FixTapChangerDialog2(oNew, cTCPositions, false))
            {
                oFixTC.StartPosition = FormStartPosition.CenterScreen;
                DialogResult eReturn = oFixTC.ShowDialog();
                oFixTC.Dispose();

                if (eReturn == DialogResult.Cancel)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Write a log entry in the session notes describing any tap changer positions changed
        /// </summary>
        private void LogTCPositionChangesToSessionNotes(DataModel oNew, List<OldTapChangerPosition> cTCPositions)
        {
            // The nameplate entries are logged once into ApparatusNote, and all other test types
            // go into the matching session's SessionNote. oRTF and oLog are shared across test
            // types within a session. bSessionUpdate and bAppUpdate record which note the pending
            // text belongs to, so it can be flushed to the right place.
            bool bUpdatedNameplate = false;
            RichTextBox oRTF = null;
            StringBuilder oLog = new StringBuilder();
            int iCount = 0;
            bool bSessionUpdate = false;
            bool bAppUpdate = false;

            for (int iSessionIdx = (oNew.DtaSession.Count - 1); iSessionIdx >= 0; iSessionIdx--)
            {
                foreach (OldTapChangerTestType eTestType in Enum.GetValues(typeof(OldTapChangerTestType)))
                {
                    List<OldTapChangerPosition> cTCTests = null;

                    if (eTestType != OldTapChangerTestType.Undefined)
                    {
                        // Handle the Tap Changer Nameplate testtype..since the Nameplate is the same for
                        // all sessions, we should only log one 
                        if (eTestType == OldTapChangerTestType.LRNameplate)
                        {
                            // The LRNameplate set ignores the session, so without this guard it
                            // would be logged again for every session.
                            if (bUpdatedNameplate == true)
                                continue;
                            cTCTests = GetOldTCTestSet(cTCPositions, -1, OldTapChangerTestType.LRNameplate);
                            bUpdatedNameplate = true;
                        }
                        else
                        {
                            cTCTests = GetOldTCTestSet(cTCPositions, iSessionIdx, eTestType);
                        }

                        if (cTCTests.Count > 0)
                        {
                            string sTestType = Dta7DataModelLib.Localizer.EnumString(typeof(OldTapChangerTestType), eTestType);

                            // Turns Ratio Tests can't have a tap changer position so if nothings wrong with
                            // position, no point checking further.
                            foreach (OldTapChangerPosition oTCPosition in cTCTests)
                            {
                                if ((oTCPosition.IsDETCPositionModified == true) ||
                                    (oTCPosition.IsOLTCPositionModified == true))
                                {
                                    // Get the default RTF editor we want to use
                                    if (eTestType == OldTapChangerTestType.LRNameplate)
                                    {
                                        // Before nameplate text is started, any pending session
                                        // text is written to the current session's note. Otherwise
                                        // the two logs would be merged into one note.
                                        if (bSessionUpdate && iCount > 0)
                                        {
                                            oRTF.AppendText(oLog.ToString());
                                            oNew.DtaSession[iSessionIdx].SessionNote = oRTF.Rtf;
                                            oRTF.Dispose();
                                            oRTF = null;
                                            bSessionUpdate = false;
                                            oLog.Clear();
                                        }
                                    }
                                    // The RichTextBox loads the existing note as RTF, receives
                                    // plain text, and then hands back the result as RTF. This way
                                    // the change log is appended without damaging the note's
                                    // formatting.
                                    if (oRTF == null)
                                    {
                                        oRTF = new RichTextBox();

                                        // Setting the font only when the size differs keeps the
                                        // control's default font object when it already matches
                                        // the preferred size.
                                        if (oRTF.Font.Size != SessionDtaPreferences.Current.DefaultRtfEditorFontSize)
                                        {
                                            Font oNewSize =
                                                new Font(oRTF.Font.FontFamily, SessionDtaPreferences.Current.DefaultRtfEditorFontSize, oRTF.Font.Style);
                                            oRTF.Font = oNewSize;
                                        }

                                        if (eTestType == OldTapChangerTestType.LRNameplate)
                                        {
                                            oRTF.Rtf = ConversionUtil.ConvertRawString(oNew.ApparatusNote);
                                            bAppUpdate = true;
                                        }
                                        else
                                        {
                                            oRTF.Rtf = ConversionUtil.ConvertRawString(oNew.DtaSession[iSessionIdx].SessionNote);
                                            bSessionUpdate = true;
                                        }
                                        oLog.Append(Environment.NewLine);
                                        oLog.Append(SR.DTAV5_Conversion_TapChngrLog_Header);
                                        oLog.Append(Environment.NewLine);
                                        oLog.Append(Environment.NewLine);
                                        // iCount counts only the DETC and OLTC changes actually
                                        // written. The flushes below skip a note when nothing was
                                        // counted.
                                        iCount = 0;
                                    }
                                    if (eTestType == OldTapChangerTestType.LRNameplate)
                                        oLog.Append(SR.DTAV5_Conversion_TapChngrLog_LRNameplate);
                                    else
                                        oLog.Append(string.Format(SR.DTAV5_Conversion_TapChngrLog_TestType, sTestType));
                                    oLog.Append(" ");

                                    if (oTCPosition.IsDETCPositionModified == true)
                                    {
                                        oLog.Append(string.Format(SR.DTAV5_Conversion_TapChngrLog_ChangedDETC, 
                                            oTCPosition.OriginalDETCPositionString, oTCPosition.ModifiedDETCPositionString));
                                        oLog.Append("  ");
                                        iCount++;
                                    }
                                    if (oTCPosition.IsOLTCPositionModified == true)
                                    {
                                        oLog.Append(string.Format(SR.DTAV5_Conversion_TapChngrLog_ChangedOLTC, 
                                            oTCPosition.OriginalOLTCPositionString, oTCPosition.ModifiedOLTCPositionString));
                                        iCount++;
                                    }
                                    oLog.Append(Environment.NewLine);
                                }
                            }
                            // Nameplate text is written to ApparatusNote as soon as the nameplate
                            // set has been processed, so it is never mixed into a session note.
                            if (bAppUpdate && iCount > 0)
                            {
                                oRTF.AppendText(oLog.ToString());
                                oNew.ApparatusNote = oRTF.Rtf;
                                oRTF.Dispose();
                                oRTF = null;
                                bAppUpdate = false;
                                oLog.Clear();
                            }
                        }
                    }

                }
                // from the end of for each loop up  
                if (bSessionUpdate)
                {
                    oRTF.AppendText(oLog.ToString());
                    oNew.DtaSession[iSessionIdx].SessionNote = oRTF.Rtf;
                    oRTF.Dispose();
                    oRTF = null;
                    bSessionUpdate = false;
                    oLog.Clear();
                }
            }
        }

        /// <summary>
        /// Break up a list of tap changer positions and return only the ones for the requested session
        /// and test type
        /// </summary>
        /// <param name="cCompleteList"></param>
        /// <param name="iSessionIdx"></param>
        /// <param name="eTCTestType"></param>
        /// <returns></returns>
        private List<OldTapChangerPosition> GetOldTCTestSet(List<OldTapChangerPosition> cCompleteList, int iSessionIdx, OldTapChangerTestType eTCTestType)
        {
            List<OldTapChangerPosition> cTCTestSet = new List<OldTapChangerPosition>();

            foreach (OldTapChangerPosition Item in cCompleteList)
            {
                // LR nameplate records carry session index -1, so for this type the session
                // argument is ignored and every nameplate record is returned.
                if (eTCTestType == OldTapChangerTestType.LRNameplate)
                {
                    // LR Nameplate type tests are for all sessions so we don't need to consider the session at all
                    if (Item.TestType == eTCTestType)
                        cTCTestSet.Add(Item);
                }
                else
                {
                    // Everything else needs to match the session and the test type.
                    if ((Item.TestType == eTCTestType) && (Item.SessionIdx == iSessionIdx))
                        cTCTestSet.Add(Item);
                }
            }

            return cTCTestSet;
        }

        /// <summary>
        /// Update the statistics about tap changers and tap changer positions
        /// </summary>
        /// <param name="cTCPositions"></param>
        /// <param name="Totals"></param>
        public static void UpdateTCStats_AllSessions_AllTypes(List<OldTapChangerPosition> cTCPositions, int[] Totals)
        {
            UpdateTCStats(cTCPositions, -1, OldTapChangerTestType.Undefined, Totals);
        }

        /// <summary>
        /// Update the statistics about tap changers and their positions. If Session and test type are
        /// specified (not -1 for session or Undefined for test type), then only the tests that fall into that
        /// category of data are included. Otherwise, only the test type or session are considered.
        /// </summary>
        /// <param name="cTCPositions"> All Tap Changer Positions </param>
        /// <param name="iSessionIdx"></param>
        /// <param name="eTCTestType"></param>
        /// <param name="Totals"></param>
        public static void UpdateTCStats(List<OldTapChangerPosition> cTCPositions, int iSessionIdx,
            OldTapChangerTestType eTCTestType, int[] Totals)
        {
            bool bTestTypeCheck;
            bool bSessionIdxCheck;

            // Totals is fully zeroed first, so the counts describe only this call and never add to
            // an earlier call.
            for (int i = 0; i < Totals.Length; i++)
                Totals[i] = 0;

            bTestTypeCheck = false;
            bSessionIdxCheck = false;

            // There are three filters. LRNameplate filters on type only, because its records have
            // no session. Undefined ignores type and filters on session only when one is given.
            // Any other type filters on type, and on session when iSessionIdx is not -1.
            if (eTCTestType == OldTapChangerTestType.LRNameplate)
            {
                bTestTypeCheck = true;
                bSessionIdxCheck = false;
            }
            else if (eTCTestType == OldTapChangerTestType.Undefined)
            {
                bTestTypeCheck = false;
                if (iSessionIdx == -1)
                    bSessionIdxCheck = false;
                else
                    bSessionIdxCheck = true;
            }
            else
            {
                bTestTypeCheck = true;
                if (iSessionIdx == -1)
                    bSessionIdxCheck = false;
                else
                    bSessionIdxCheck = true;
            }

            foreach (OldTapChangerPosition oTC in cTCPositions)
            {
                if (bTestTypeCheck == false || eTCTestType == oTC.TestType)
                {
                    if (bSessionIdxCheck == false || iSessionIdx == oTC.SessionIdx)
                    {
                        // If the test had a valid DETC position, add up all instances of what types of strings were found. This
                        // allows for deciding the naming preference later
                        if (oTC.IsValidDETCPosition == true)
                        {
                            Totals[DETC_AlphaFound] += (oTC.DETC_AlphaFound == true) ? 1 : 0;
                            Totals[DETC_IntegerFound] += (oTC.DETC_IntegerFound == true) ? 1 : 0;
                            Totals[DETC_NONEFound] += (oTC.DETC_NONEFound == true) ? 1 : 0;
                        }
                        else
                            Totals[NumInvalidDETCs]++;

                        // If the test had a valid OLTC position, add up all instances of what types of strings were found. This
                        // allows for deciding the naming preference later
                        if (oTC.IsValidOLTCPosition == true)
                        {
                            Totals[OLTC_Positive1to33Found] += (oTC.OLTC_PositiveIntegerFound == true) ? 1 : 0;
                            Totals[OLTC_LorRFound] += (oTC.OLTC_LorRFound == true) ? 1 : 0;
                            Totals[OLTC_Negative16to1Found] += (oTC.OLTC_NegativeIntegerFound == true) ? 1 : 0;
                            Totals[OLTC_NFound] += (oTC.OLTC_NFound == true) ? 1 : 0;
                            Totals[OLTC_NONEFound] += (oTC.OLTC_NONEFound == true) ? 1 : 0;
                            Totals[OLTC_Positive17to33Found] += (oTC.OLTC_Positive17PlusIntegerFound == true) ? 1 : 0;
                        }
                        else
                            Totals[NumInvalidOLTCs]++;
                    }
                }
            }
        }

        /// <summary>
        /// Revalidate the new normalized positions - the user might have been specified them, when we previously
        /// rejected the original
        /// </summary>
        /// <param name="cTCPositions"></param>
        /// <param name="eOLTCNamingPreference"></param>
        private void RevalidateOLTCTapChangerDB(List<OldTapChangerPosition> cTCPositions, ETapNamingPreference eOLTCNamingPreference)
        {
            foreach (OldTapChangerPosition oTCP in cTCPositions)
            {
                // Records where no OLTC position was found are left untouched.
                if (oTCP.OLTC_NONEFound == false)
                {
                    switch (eOLTCNamingPreference)
                    {
                        case ETapNamingPreference.LTC16Alpha:
                            // IndexOf returns -1 when the edited string is not in the list, and
                            // that -1 both marks the position invalid and stays stored as
                            // OLTCPosition. Valid positions become the index into the list that
                            // matches the naming preference.
                            oTCP.OLTCPosition = LReactanceCollections.LTC16Letters.IndexOf(oTCP.ModifiedOLTCPositionString);
                            if (oTCP.OLTCPosition != -1)
                                oTCP.IsValidOLTCPosition = true;
                            else
                                oTCP.IsValidOLTCPosition = false;
                            break;
                        case ETapNamingPreference.LTC16Numeric:
                            oTCP.OLTCPosition = LReactanceCollections.LTC16Numbers.IndexOf(oTCP.ModifiedOLTCPositionString);
                            if (oTCP.OLTCPosition != -1)
                                oTCP.IsValidOLTCPosition = true;
                            else
                                oTCP.IsValidOLTCPosition = false;
                            break;
                        case ETapNamingPreference.LTCNumeric:
                            oTCP.OLTCPosition = LReactanceCollections.LTCNumbers.IndexOf(oTCP.ModifiedOLTCPositionString);
                            if (oTCP.OLTCPosition != -1)
                                oTCP.IsValidOLTCPosition = true;
                            else
                                oTCP.IsValidOLTCPosition = false;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Create a tap position database record for the given list. As records are created they are added
        /// to the cTCPositions list. **NOTE** LRNameplate tests are not included in this version of the method,
        /// those need to be handled separately
        /// </summary>
        /// <param name="cExcitingTestList"></param>
        /// <param name="cTCPositions"></param>
        /// <param name="iSessionIdx"></param>
        /// <param name="iNumSessions"></param>
        private void CreateTapPositionRecords(List<ExcitingTest> cExcitingTestList, List<OldTapChangerPosition> cTCPositions, int iSessionIdx, int iNumSessions)
        {
            if (cExcitingTestList != null)
            {
                foreach (ExcitingTest Item in cExcitingTestList)
                    AddTapChangerPositionRecord(Item, Item.V5LTCPosition, Item.V5DETCPosition, cTCPositions, iSessionIdx, iNumSessions);
            }

        }
        /// <summary>
        /// Calls the same method with V5LTCPosition and V5DETCPosition
        /// </summary>
        /// <param name="cLR3PhaseEquiv"></param>
        /// <param name="cTCPositions"></param>
        /// <param name="iSessionIdx"></param>
        /// <param name="iNumSessions"></param>
        private void CreateTapPositionRecords(List<LR3PhaseEquiv> cLR3PhaseEquiv, List<OldTapChangerPosition> cTCPositions, int iSessionIdx, int iNumSessions)
        {
            if (cLR3PhaseEquiv != null)
            {
                foreach (LR3PhaseEquiv Item in cLR3PhaseEquiv)
                    AddTapChangerPositionRecord(Item, Item.LRIdFields.V5LTCPosition, Item.LRIdFields.V5DETCPosition, cTCPositions, iSessionIdx, iNumSessions);
            }
        }
        private void CreateTapPositionRecords(List<LRPerPhase> cLRPerPhase, List<OldTapChangerPosition> cTCPositions, int iSessionIdx, int iNumSessions)
        {
            if (cLRPerPhase != null)
            {
                foreach (LRPerPhase Item in cLRPerPhase)
                    AddTapChangerPositionRecord(Item, Item.LRIdFields.V5LTCPosition, Item.LRIdFields.V5DETCPosition, cTCPositions, iSessionIdx, iNumSessions);
            }
        }
        private void CreateTapPositionRecords(List<LRSinglePhase> cLRSinglePhase, List<OldTapChangerPosition> cTCPositions, int iSessionIdx, int iNumSessions)
        {
            if (cLRSinglePhase != null)
            {
                foreach (LRSinglePhase Item in cLRSinglePhase)
                    AddTapChangerPositionRecord(Item, Item.LRIdFields.V5LTCPosition, Item.LRIdFields.V5DETCPosition, cTCPositions, iSessionIdx, iNumSessions);
            }
        }

        private void CreateTapPositionRecords(List<ObsaroRatioTest> cObsaroRatioTestList, List<OldTapChangerPosition> cTCPositions, int iSessionIdx, int iNumSessions)
        {
            if (cObsaroRatioTestList != null)
            {
                foreach (ObsaroRatioTest Item in cObsaroRatioTestList)
                    AddTapChangerPositionRecord(Item, Item.RatioFields.V5LTCPosition, Item.RatioFields.V5DETCPosition, cTCPositions, iSessionIdx, iNumSessions);
            }
        }

        /// <summary>
        /// Create tap position records for the LR nameplate items, which are shared by all sessions
        /// </summary>
        /// <param name="cLRNameplate"></param>
        /// <param name="cTCPositions"></param>
        private void CreateTapPositionRecords(List<LReactanceNameplate> cLRNameplate, List<OldTapChangerPosition> cTCPositions)
        {
            if (cLRNameplate != null)
            {
                foreach (LReactanceNameplate Item in cLRNameplate)
                    AddTapChangerPositionRecord(Item, Item.LReactanceFields.V5LTCPosition, Item.LReactanceFields.V5DETCPosition, cTCPositions, -1, -1);
            }
        }

        /// <summary>
        /// Create a new OldTapChangerPosition for the given DETC and OLTC positions and store a reference back
        /// to the test itself. We can't specify exactly because tap changer position have different names from test to test
        /// </summary>
        /// <param name="oTest"></param>
        /// <param name="sOLTCPosition"></param>
        /// <param name="sDETCPosition"></param>
        /// <param name="cTCPositions"></param>
        /// <param name="iSessionIdx"></param>
        /// <param name="iNumSessions"></param>
        private void AddTapChangerPositionRecord(object oTest, string sOLTCPosition, string sDETCPosition, List<OldTapChangerPosition> cTCPositions, int iSessionIdx, int iNumSessions)
        {
            OldTapChangerPosition oTCPosition = new OldTapChangerPosition(sOLTCPosition, sDETCPosition);
            // The record is added to the list before its fields are set. Because it is a
            // reference, the later assignments still show in the list.
            cTCPositions.Add(oTCPosition);
            oTCPosition.Test = oTest;
            oTCPosition.SessionIdx = iSessionIdx;
            oTCPosition.NumSessions = iNumSessions;

            // The test type is taken from the runtime type of the test. An object that matches
            // none of these keeps the record's default TestType, and
            // UpdateAllTestsTapChangerPositions then never writes back to it.
            if (oTest is ExcitingTest)
                oTCPosition.TestType = OldTapChangerTestType.ExcitationCurrent;

            else if (oTest is LR3PhaseEquiv)
                oTCPosition.TestType = OldTapChangerTestType.LR3PhaseEquiv;

            else if (oTest is LRPerPhase)
                oTCPosition.TestType = OldTapChangerTestType.LRPerPhase;

            else if (oTest is LRSinglePhase)
                oTCPosition.TestType = OldTapChangerTestType.LRSinglePhase;

            else if (oTest is ObsaroRatioTest)
                oTCPosition.TestType = OldTapChangerTestType.ObsaroRatio;

            else if (oTest is LReactanceNameplate)
                oTCPosition.TestType = OldTapChangerTestType.LRNameplate;
        }

        /// <summary>
        /// Set the LTC naming preference on the nameplate for transformers, for Voltage Regulators
        /// call a different method.
        /// </summary>
        /// <param name="oNP"></param>
        private void SetLTCNamingPreference(Nameplate oNP, ETapNamingPreference eNamingPreference)
        {
            // If the user didn't specify one and we couldn't determine one in the last
            // version of the software they saved with, there is no reason to set anything.
            if (eNamingPreference == ETapNamingPreference.Undefined)
                return;

            // Set the Tap Changer Naming Preference on all the tap changers
            if ((oNP.GetType() == typeof(AutoTransformerNameplate)) ||
                (oNP.GetType() == typeof(TwoWindingNameplate)) ||
                (oNP.GetType() == typeof(ThreeWindingNameplate)) ||
                (oNP.GetType() == typeof(DryTypeNameplate)))
            {
                // Update the old nameplate with new tap changer positions
                TransformerNameplate oTransformerNP = (TransformerNameplate)oNP;
                SetLTCPreference(oTransformerNP.TapChangerNameplateList, eNamingPreference);
            }
            else if (oNP.GetType() == typeof(VoltageRegulatorNameplate))
            {
                VoltageRegulatorNameplate oRegulatorNP = (VoltageRegulatorNameplate)oNP;
                SetLTCPreference(oRegulatorNP.TapChangerNameplateList, eNamingPreference);
            }
        }

        /// <summary>
        /// Set the DETC naming preference on the nameplate for transformers and Voltage Regulators
        /// </summary>
        /// <param name="oNP"></param>
        private void SetDETCNamingPreference(Nameplate oNP, ETapNamingPreference eNamingPreference)
        {
            // If the user didn't specify one and we couldn't determine one in the last
            // version of the software they saved with, there is no reason to set anything.
            if (eNamingPreference == ETapNamingPreference.Undefined)
                return;

            // Set the Naming Preference for the DETCs in Transformers or the VR
            if ((oNP.GetType() == typeof(AutoTransformerNameplate)) ||
                (oNP.GetType() == typeof(TwoWindingNameplate)) ||
                (oNP.GetType() == typeof(ThreeWindingNameplate)) ||
                (oNP.GetType() == typeof(DryTypeNameplate)))
            {
                // Update the old nameplate with new tap changer positions
                TransformerNameplate oTransformerNP = (TransformerNameplate)oNP;
                SetDETCPreference(oTransformerNP.TapChangerNameplateList, eNamingPreference);
            }
            else if (oNP.GetType() == typeof(VoltageRegulatorNameplate))
            {
                VoltageRegulatorNameplate oRegulatorNP = (VoltageRegulatorNameplate)oNP;
                SetDETCPreference(oRegulatorNP.TapChangerNameplateList, eNamingPreference);
            }
        }

        /// <summary>
        /// Iterate through a list of tap changers and update the LTC naming preference where appropriate
        /// </summary>
        /// <param name="cTCList"></param>
        /// <param name="ePreference"></param>
        private void SetLTCPreference(List<TapChangerNameplate> cTCList, ETapNamingPreference ePreference)
        {
            // Only the first LTC in the list gets the preference, because the loop stops at the
            // first match.
            foreach (TapChangerNameplate oTCNP in cTCList)
            {
                if (oTCNP.TapChangerType == ETapChangerType.LTC)
                {
                    oTCNP.NamingPreference = ePreference;
                    break;
                }
            }
        }

        /// <summary>
        /// Iterate through a list of tap changers and update the DETC naming preference where appropriate
        /// </summary>
        /// <param name="cTCList"></param>
        /// <param name="ePreference"></param>
        private void SetDETCPreference(List<TapChangerNameplate> cTCList, ETapNamingPreference ePreference)
        {
            // Only the first DETC in the list gets the preference, because the loop stops at the
            // first match.
            foreach (TapChangerNameplate oTCNP in cTCList)
            {
                if (oTCNP.TapChangerType == ETapChangerType.DETC)
                {
                    oTCNP.NamingPreference = ePreference;
                    break;
                }
            }
        }

        /// <summary>
        /// Sets all bushing IDs and also the status of the bushings
        /// </summary>
        private void SetBushingIds_Status(DataModel oNew)
        {
            for (int i = 0; i < DtaData.Count; i++)
            {
                // Index i is used for both the old data list and the new session list, so both
                // must have the same number of entries.
                List<Bushing> cNewList = oNew.DtaSession[i].Apparatus.Bushings;
                for (int j = 0; j < oNew.Nameplate.BushingNameplateList.Count; j++)
                {
                    string sSerial = oNew.Nameplate.BushingNameplateList[j].SerialNumber;

                    ConversionUtil.SetOneId_Status(cNewList, sSerial, oNew.Nameplate.BushingNameplateList[j]);
                }
            }

            ConversionUtil.CheckBushingStatus(oNew);
        }
        /// <summary>
        /// Sets all arrester Ids and also the status of the arresters
        /// </summary>
        private void SetArresterIds_Status(DataModel oNew)
        {
            for (int i = 0; i < DtaData.Count; i++)
            {
                List<Arrester> cNewList = oNew.DtaSession[i].Apparatus.Arresters;
                for (int j = 0; j < oNew.Nameplate.ArresterNameplateList.Count; j++)
                {
                    string sSerial = oNew.Nameplate.ArresterNameplateList[j].SerialNumber;
                    System.Guid id = oNew.Nameplate.ArresterNameplateList[j].Id;

                    SetOneId_Status(cNewList, sSerial, id, oNew.Nameplate.ArresterNameplateList[j]);
                }
            }

            SetArrestersNameplateStatus(oNew);
        }

        /// <summary>
        /// For each SerialNumber in the session, find its data record in
        /// the nameplate and set the id properly then updates the status of the arrestor
        /// based on whether its data is set.
        /// </summary>
        /// <param name="newArresterList">Arrester list in the session.</param>
        /// <param name="sSerialNumber">Serial Number of the current arrester.</param>
        /// <param name="id">ID of the current arrester.</param>
        /// <param name="oArresterNP">The arrester nameplate which should match the current arrester.</param>
        private void SetOneId_Status(List<Arrester> newArresterList, string sSerialNumber, Guid id, ArresterNameplate oArresterNP)
        {
            foreach (Arrester oArrester in newArresterList)
            {
                // Only the first arrester with the matching serial number is updated.
                if (oArrester.SerialNumber.Equals(sSerialNumber))
                {
                    oArrester.Id = id;
                    // A blank or whitespace location marks the arrester as replaced. The status is
                    // left unchanged when a location is present.
                    if (oArrester.Location.Trim().Length == 0)
                        oArrester.Status = EArresterStatus.Replaced;
                    break;
                }
            }
        }

        /// <summary>
        /// Checks the arresters in the session and if any of the other arrester is located in a phase, it
        /// sets the status of the arrester to invervce, otherwise checks all phases to be Replaced, ...
        /// </summary>
        /// <param name="oModel"></param>
        public static void SetArrestersNameplateStatus(DataModel oModel)
        {
            List<ArresterNameplate> cNPArresterList = oModel.Nameplate.ArresterNameplateList;
            // Only the current session's arresters are checked. A nameplate arrester is InService
            // only when an arrester with its id has a non-blank location there.
            List<Arrester> cArresterList = oModel.CurrentSessionApparatus.Arresters;
            foreach (ArresterNameplate oArresterNP in cNPArresterList)
            {

                EArresterStatus eStatus = EArresterStatus.Replaced;
                foreach (Arrester oArrester in cArresterList)
                {
                    if (oArresterNP.Id == oArrester.Id &&
                        oArrester.Location.Trim().Length != 0)
                    {
                        eStatus = EArresterStatus.InService;
                        break;
                    }
                }

                oArresterNP.Status = eStatus;

                if (eStatus == EArresterStatus.Replaced)
                {
                    // The replacement date is the time of conversion, not a date from the old
                    // file.
                    oArresterNP.ReplacementDate_UTC = DateTime.UtcNow;
                }
            }
        }

        /// <summary>
        /// Set the Bushing Id of all bushing tests 
        /// </summary>
        private void SetBushingTestId(DataModel oNew)
        {
            for (int i = 0; i < DtaData.Count; i++)
            {
                List<BushingTest> cNewList = oNew.DtaSession[i].Apparatus.BushingTests;
                List<Bushing> cNewBushingList = oNew.DtaSession[i].Apparatus.Bushings;
                if (cNewList != null)
                {
                    for (int j = 0; j < cNewList.Count; j++)
                    {
                        SetOneTestId(cNewBushingList, cNewList[j]);
                    }
                }
            }
        }

        /// <summary>
        /// For each SerialNumber in the session, find its data record in
        /// the nameplate and set the id properly
        /// </summary>
        /// <param name="newBushingList"></param>
        /// <param name="oBushingTest"></param>
        private void SetOneTestId(List<Bushing> newBushingList, BushingTest oBushingTest)
        {
            foreach (Bushing oBushing in newBushingList)
            {
                // A test takes the id of the first bushing with the same serial number. When there
                // is no match, BushingId is left as it was.
                if (oBushingTest.SerialNumber.Equals(oBushing.SerialNumber))
                {
                    oBushingTest.BushingId = oBushing.Id;
                    return;
                }
            }
        }

        /// <summary>
        /// For C&T files, some users took advantage of this defect (a bushing shouldn't be both
        /// a termination FALSE and have a serial number - for any other type of files,
        /// this was a side-effect of the way bushings and terminations were handled)
        /// and included two bushing records - one with a real serial number and another with
        /// a false, fake one. The way the bushings displayed the one without a serial number was as
        /// a termination. In V6, we made it so that this is no longer allowed - and instead post an
        /// error message to the screen but that meant that all bushings with these fake serial numbers while
        /// not marked as terminations, would get that field ignored. To solve this problem, this method
        /// is used - we will ignore the results of bushing termination serial numbers and let the user assign
        /// them correctly after the conversion.
        /// </summary>
        /// <param name="oNew"></param>
        private void ClearTerminationSerialNumbers(DataModel oNew)
        {
            // First clear out all the nameplate sessions
            foreach (BushingNameplate oBushing in oNew.Nameplate.BushingNameplateList)
                oBushing.SerialNumber = string.Empty;

            // The cast assumes every session holds a CablesAndTerminations apparatus. This method
            // is called only for that apparatus type.
            foreach (DtaSession oSession in oNew.DtaSession)
            {
                foreach (Bushing oBushing in ((CablesAndTerminations)oSession.Apparatus).Bushings)
                    oBushing.SerialNumber = string.Empty;
            }
        }

        /// <summary>
        /// Set the arrester ids of arresters tests based on the serial number.
        /// </summary>
        /// <param name="oNew"></param>
        private void SetArresterTestIds(DataModel oNew)
        {
            for (int i = 0; i < DtaData.Count; i++)
            {
                List<SurgeArresterTest> cNewList = oNew.DtaSession[i].Apparatus.SurgeArresterTests;
                List<Arrester> cNewArresterList = oNew.DtaSession[i].Apparatus.Arresters;
                for (int j = 0; j < cNewList.Count; j++)
                {
                    SetOneArresterTestId(cNewArresterList, cNewList[j]);
                }
            }
        }

        /// <summary>
        /// For each SerialNumber in the session, find its data record in
        /// the nameplate and set the id properly with found id
        /// </summary>
        /// <param name="newArresterList">List of arresters in the session.</param>
        /// <param name="oSurgeArresterTest">The current arrester which is going to be edited.</param>
        private void SetOneArresterTestId(List<Arrester> newArresterList, SurgeArresterTest oSurgeArresterTest)
        {
            foreach (Arrester oArrester in newArresterList)
            {
                // A test takes the id of the first arrester with the same serial number. When
                // there is no match, ArresterId is left as it was.
                if (oSurgeArresterTest.SerialNumber.Equals(oArrester.SerialNumber))
                {
                    oSurgeArresterTest.ArresterId = oArrester.Id;
                    return;
                }
            }
        }

        /// <summary>
        /// Convert a string value from the old file type to a corresponding
        /// enum type
        /// </summary>
        /// <param name="sValue"></param>
        public static EFluidLocations ConvertToEFluidLocations(string sValue)
        {
            EFluidLocations eFluidLoc = EFluidLocations.Undefined;

            // Matching is exact and case sensitive. Unknown text gives Undefined, and both
            // "Miscellaneous" and "Misc" map to the same value.
            switch (sValue)
            {
                case "Main Tank":
                    eFluidLoc = EFluidLocations.MainTank;
                    break;
                case "Conservator":
                    eFluidLoc = EFluidLocations.Conservator;
                    break;
                case "LTC1":
                    eFluidLoc = EFluidLocations.LTC1;
                    break;
                case "LTC2":
                    eFluidLoc = EFluidLocations.LTC2;
                    break;
                case "Miscellaneous":
                case "Misc":
                    eFluidLoc = EFluidLocations.Miscellaneous;
                    break;
                case "Tank 1":
                    eFluidLoc = EFluidLocations.Tank1;
                    break;
                case "Tank 2":
                    eFluidLoc = EFluidLocations.Tank2;
                    break;
                case "Tank 3":
                    eFluidLoc = EFluidLocations.Tank3;
                    break;
            }
            return eFluidLoc;
        }

        /// <summary>
        /// Set the ID's of the LR Nameplate Tests for the (potentially) three sets of
        /// tests - LR 3 Phase Equiv, Per Phase and Single Phase
        /// </summary>
        /// <param name="oNew"></param>
        private void SetLRNameplateIds(DataModel oNew)
        {
            for (int i = 0; i < DtaData.Count; i++)
            {
                // This method handles only the high to low pair. The tertiary pairs are handled by
                // Set3XLRNameplateIds or SetATWithTertiaryLRNameplateIds after the main switch.
                SetLRNamplateLR3Phase(oNew, i, EWindingPairs.HighToLow);
                SetLRNameplatePerPhaseHi(oNew, i, EWindingPairs.HighToLow); 
                SetLRNameplatePerPhaseLo(oNew, i, EWindingPairs.HighToLow);
                SetLRNameplateSinglePhase(oNew, i, EWindingPairs.HighToLow);
            }
        }

        /// <summary>
        /// Set the ID's of the LR Nameplate Tests for the (potentially) three sets of
        /// tests - LR 3 Phase Equiv, Per Phase and Single Phase
        /// </summary>
        /// <param name="oNew"></param>
        private void Set3XLRNameplateIds(DataModel oNew)
        {
            for (int i = 0; i < DtaData.Count; i++)
            {
                SetLRNamplateLR3Phase(oNew, i, EWindingPairs.HighToTertiary);
                SetLRNamplateLR3Phase(oNew, i, EWindingPairs.LowToTertiary);

                SetLRNameplatePerPhaseHi(oNew, i, EWindingPairs.HighToTertiary);
                SetLRNameplatePerPhaseHi(oNew, i, EWindingPairs.LowToTertiary);

                SetLRNameplatePerPhaseLo(oNew, i, EWindingPairs.HighToTertiary);
                SetLRNameplatePerPhaseLo(oNew, i, EWindingPairs.LowToTertiary);

                SetLRNameplateSinglePhase(oNew, i, EWindingPairs.HighToTertiary);
                SetLRNameplateSinglePhase(oNew, i, EWindingPairs.LowToTertiary);
            }
        }

        /// <summary>
        /// Set the ID's of the LR Nameplate Tests for the (potentially) three sets of
        /// tests - LR 3 Phase Equiv, Per Phase and Single Phase
        /// </summary>
        /// <param name="oNew"></param>
        private void SetATWithTertiaryLRNameplateIds(DataModel oNew)
        {
            for (int i = 0; i < DtaData.Count; i++)
            {
                SetLRNamplateLR3Phase(oNew, i, EWindingPairs.HighToTertiary);
                SetLRNamplateLR3Phase(oNew, i, EWindingPairs.LowToTertiary);

                SetLRNameplatePerPhaseHi(oNew, i, EWindingPairs.HighToTertiary);
                SetLRNameplatePerPhaseHi(oNew, i, EWindingPairs.LowToTertiary);

                SetLRNameplatePerPhaseLo(oNew, i, EWindingPairs.HighToTertiary);
                SetLRNameplatePerPhaseLo(oNew, i, EWindingPairs.LowToTertiary);

                SetLRNameplateSinglePhase(oNew, i, EWindingPairs.HighToTertiary);
                SetLRNameplateSinglePhase(oNew, i, EWindingPairs.LowToTertiary);
            }
        }

        /// <summary>
        /// Look through every LRPerPhaseLo in the data model and set its ID based on the ID found in the
        /// nameplate for that DETCPosition/LTCPostion pair
        /// </summary>
        /// <param name="oNew"></param>
        /// <param name="i"></param>
        /// <param name="eWindingPair"></param>
        private void SetLRNameplatePerPhaseLo(DataModel oNew, int i, EWindingPairs eWindingPair)
        {
            if (eWindingPair != EWindingPairs.Undefined)
            {
                List<LRPerPhase> cLRPPtests = oNew.GetLRPerPhaseLoList(oNew.DtaSession[i], eWindingPair);
                List<LReactanceNameplate> cLRNameplates = oNew.GetLRNameplateList(eWindingPair);

                int iLineCounter = 0;

                // Now, assign the proper Ids
                foreach (LRPerPhase oLRPP in cLRPPtests)
                {
                    Guid id = GetLRNameplateId(oLRPP.LRIdFields, cLRNameplates);

                    // Guid.Empty means no nameplate item has this DETC and LTC pair. The test
                    // keeps its old id, and only a log entry records the miss.
                    if (id != Guid.Empty)
                    {
                        oLRPP.LRNameplateId = id;
                    }
                    else
                    {
                        StringBuilder oSB = new StringBuilder("No LRNameplateId found for LRPerPhaseLo test: ");

                        oSB.Append("Session: ").Append(i);
                        oSB.Append(" Test Line: ").Append(iLineCounter);
                        oSB.Append(" DETC: ").Append(oLRPP.LRIdFields.DETCPosition);
                        oSB.Append(" LTC: ").Append(oLRPP.LRIdFields.LTCPosition);
                        s_oLog.Error(oSB.ToString());
                    }
                    iLineCounter++;
                }
            }
        }
        /// <summary>
        /// Look through every LRPerPhaseHi in the data model and set its ID based on the ID found in the
        /// nameplate for that DETCPosition/LTCPostion pair
        /// </summary>
        /// <param name="oNew"></param>
        /// <param name="i"></param>
        /// <param name="eWindingPair"></param>
        private void SetLRNameplatePerPhaseHi(DataModel oNew, int i, EWindingPairs eWindingPair)
        {
            if (eWindingPair != EWindingPairs.Undefined)
            {
                List<LRPerPhase> cLRPPtests = oNew.GetLRPerPhaseHiList(oNew.DtaSession[i], eWindingPair);
                List<LReactanceNameplate> cLRNameplates = oNew.GetLRNameplateList(eWindingPair);


                int iLineCounter = 0;
                // Now, assign the proper Ids
                foreach (LRPerPhase oLRPP in cLRPPtests)
                {
                    Guid id = GetLRNameplateId(oLRPP.LRIdFields, cLRNameplates);

                    if (id != Guid.Empty)
                    {
                        oLRPP.LRNameplateId = id;
                    }
                    else
                    {
                        StringBuilder oSB = new StringBuilder("No LRNameplateId found for LRPerPhaseHi test: ");

                        oSB.Append("Session: ").Append(i);
                        oSB.Append(" Test Line: ").Append(iLineCounter);
                        oSB.Append(" DETC: ").Append(oLRPP.LRIdFields.DETCPosition);
                        oSB.Append(" LTC: ").Append(oLRPP.LRIdFields.LTCPosition);
                        s_oLog.Error(oSB.ToString());
                    }
                    iLineCounter++;
                }
            }
        }
        /// <summary>
        /// Look through every LR3PhaseEquiv in the data model and set its ID based on the ID found in the
        /// nameplate for that DETCPosition/LTCPostion pair
        /// </summary>
        /// <param name="oNew"></param>
        /// <param name="i"></param>
        /// <param name="eWindingPair"></param>
        private void SetLRNamplateLR3Phase(DataModel oNew, int i, EWindingPairs eWindingPair)
        {
            if (eWindingPair != EWindingPairs.Undefined)
            {
                List<LR3PhaseEquiv> cLR3PhaseEquiv = oNew.GetLR3PhaseEquivList(oNew.DtaSession[i], eWindingPair);
                List<LReactanceNameplate> cLRNameplates = oNew.GetLRNameplateList(eWindingPair);

                int iLineCounter = 0;
                // Now, assign the proper Ids
                foreach (LR3PhaseEquiv oLR3P in cLR3PhaseEquiv)
                {
                    Guid id = GetLRNameplateId(oLR3P.LRIdFields, cLRNameplates);

                    if (id != Guid.Empty)
                    {
                        oLR3P.LRNameplateId = id;
                    }
                    else
                    {
                        StringBuilder oSB = new StringBuilder("No LRNameplateId found for LR3PhaseEquiv test: ");

                        oSB.Append(" Session: ").Append(i);
                        oSB.Append(" Test Line: ").Append(iLineCounter);
                        oSB.Append(" DETC: ").Append(oLR3P.LRIdFields.DETCPosition);
                        oSB.Append(" LTC: ").Append(oLR3P.LRIdFields.LTCPosition);
                        s_oLog.Error(oSB.ToString());

                    }
                    iLineCounter++;
                }
            }
        }
        /// <summary>
        /// Look through every LRSinglePhase in the data model and set its ID based on the ID found in the
        /// nameplate for that DETCPosition/LTCPostion pair
        /// </summary>
        /// <param name="oNew"></param>
        /// <param name="i"></param>
        /// <param name="eWindingPair"></param>
        private void SetLRNameplateSinglePhase(DataModel oNew, int i, EWindingPairs eWindingPair)
        {
            if (eWindingPair != EWindingPairs.Undefined)
            {
                List<LRSinglePhase> cLRSinglePhase = oNew.GetLRSinglePhaseList(oNew.DtaSession[i], eWindingPair);
                List<LReactanceNameplate> cLRNameplates = oNew.GetLRNameplateList(eWindingPair);

                int iLineCounter = 0;
                // Now, assign the proper Ids
                foreach (LRSinglePhase oLRSP in cLRSinglePhase)
                {
                    Guid id = GetLRNameplateId(oLRSP.LRIdFields, cLRNameplates);

                    if (id != Guid.Empty)
                    {
                        oLRSP.LRNameplateId = id;
                    }
                    else
                    {
                        StringBuilder oSB = new StringBuilder("No LRNameplateId found for LRSinglePhase test: ");

                        oSB.Append(" Session: ").Append(i);
                        oSB.Append(" Test Line: ").Append(iLineCounter);
                        oSB.Append(" DETC: ").Append(oLRSP.LRIdFields.DETCPosition);
                        oSB.Append(" LTC: ").Append(oLRSP.LRIdFields.LTCPosition);
                        s_oLog.Error(oSB.ToString());
                    }
                    iLineCounter++;
                }
            }
        }

        /// <summary>
        /// Find the id of the LR nameplate item with the same DETC and LTC positions as the given fields
        /// </summary>
        /// <param name="oFields"></param>
        /// <param name="cList"></param>
        /// <returns></returns>
        private Guid GetLRNameplateId(LRIdFields oFields, List<LReactanceNameplate> cList)
        {
            Guid id = Guid.Empty;

            foreach (LReactanceNameplate oLRNP in cList)
            {
                // Both positions must be equal. The first matching item wins, and Guid.Empty is
                // returned when nothing matches.
                if (oFields.DETCPosition == oLRNP.LReactanceFields.DETCPosition &&
                    oFields.LTCPosition == oLRNP.LReactanceFields.LTCPosition)
                {
                    // Match!
                    id = oLRNP.Id;
                    break;
                }
            }
            return id;
        }

        /// <summary>
        /// Set the voltage corresponding to the bushing designator
        /// </summary>
        /// <param name="oNew"></param>
        public void SetBushingVoltage(DataModel oNew)
        {
            foreach (BushingNameplate oBushingNP in oNew.Nameplate.BushingNameplateList)
            {
                EBushingVoltage eVoltage = EBushingVoltage.Undefined;
                string sDesignation = FindBushingDesignation(oBushingNP.Id, oNew);

                // A bushing with no designation found in any session gets Undefined voltage.
                // Designations are uppercased before the lookup.
                if ((sDesignation.Length) > 0)
                {
                    sDesignation = sDesignation.ToUpper();
                    eVoltage = oNew.GetVoltageWindingFromBushingDesignator(sDesignation);
                }
                oBushingNP.Voltage = eVoltage;
            }
        }

        /// <summary>
        /// Search in the test groups for the bushing designator.
        /// </summary>
        /// <param name="oBushingId"></param>
        /// <param name="oNew"></param>
        /// <returns></returns>
        private string FindBushingDesignation(Guid oBushingId, DataModel oNew)
        {
            string sDesignation = string.Empty;
            // The first session that yields a non-empty designation is used, and later sessions
            // are not checked.
            foreach (DtaSession aSession in oNew.DtaSession)
            {
                sDesignation = oNew.FindBushingDesignation(oBushingId, aSession);
                if ((sDesignation.Length) > 0)
                    break;
            }
            return sDesignation;
        }

        /// <summary>
        /// Converts the overall test of capacitor between the old model and the new model
        /// </summary>
        /// <param name="oNew"></param>
        /// <param name="cOldDtaData"></param>
        private void ConvertCouplingCapacitorOverallTest(DataModel oNew, List<OldDtaData> cOldDtaData)
        {
            if (ApparatusType != EApparatus.Capacitor && ApparatusType != EApparatus.CouplingCapacitor)
                return;
            ECapArrangement eArrangement = ((CouplingCapacitorNameplate)oNew.Nameplate).CapArrangement;

            int index = 0;
            foreach (OldDtaData Item in cOldDtaData)
            {
                OldCouplingCapacitor oOldCC = Item.CouplingCapacitor;

                // The session index follows the order of the old data list, so each old session
                // converts into the new session at the same position.
                CouplingCapacitor oCC = (CouplingCapacitor)oNew.DtaSession[index].Apparatus;

                oOldCC.ConvertOverallTest(oCC, eArrangement);
                index++;
            }
        }

        /// <summary>
        /// Converts the overall test of CTPT between the old model and the new model
        /// </summary>
        /// <param name="oNewModel"></param>
        /// <param name="cOldDtaData"></param>
        private void ConvertCurrentTransformerOverallTests(DataModel oNewModel, List<OldDtaData> cOldDtaData)
        {
            for (int i = 0; i < cOldDtaData.Count; i++)
            {
                OldDtaData oOldDtaData = cOldDtaData[i];
                DtaSession oSession = oNewModel.DtaSession[i];
                oOldDtaData.CurrentTransformer.ConvertOverallTest(
                    oNewModel,
                    (CurrentTransformer)oSession.Apparatus);
            }
        }

        /// <summary>
        /// Converts the overall test of autotransformer without tertiary between the old model and the new model
        /// </summary>
        /// <param name="oNewModel"></param>
        /// <param name="cOldDtaData"></param>
        public void ConvertATWithoutTertiaryOverallTest(DataModel oNewModel, List<OldDtaData> cOldDtaData)
        {
            for (int i = 0; i < cOldDtaData.Count; i++)
            {
                OldDtaData oOldDtaData = cOldDtaData[i];
                DtaSession oSession = oNewModel.DtaSession[i];
                oOldDtaData.AutoTransformerNoTertiary.PopulateOverallTest(oNewModel, (AutoTransformerWithoutTertiary)oSession.Apparatus);
            }
        }

        /// <summary>
        /// Converts the overall test of autotransformer with tertiary between the old model and the new model
        /// </summary>
        /// <param name="oNewModel"></param>
        /// <param name="cOldDtaData"></param>
        public void ConvertATWithTertiaryOverallTest(DataModel oNewModel, List<OldDtaData> cOldDtaData)
        {

            for (int i = 0; i < cOldDtaData.Count; i++)
            {
                OldDtaData oOldDtaData = cOldDtaData[i];
                DtaSession oSession = oNewModel.DtaSession[i];
                oOldDtaData.AutoTransformerWithTertiary.PopulateOverallTest(oNewModel, (AutoTransformerWithTertiary)oSession.Apparatus);
            }
        }
        /// <summary>
        /// Converts the overall test of reactor between the old model and the new model
        /// </summary>
        /// <param name="oNew"></param>
        /// <param name="cOldDtaData"></param>
        private void ConvertReactorOverallTest(DataModel oNew, List<OldDtaData> cOldDtaData)
        {
            if (ApparatusType != EApparatus.Reactor)
                return;

            ReactorNameplate oReactorNP = (ReactorNameplate)oNew.Nameplate;

            EReactorConfig eConfig = EReactorConfig.Separable_Phases;

            // An undefined configuration is inferred from the phase count. Single phase becomes
            // inseparable, and every other count becomes separable.
            if (oReactorNP.ReactorConfiguration == EReactorConfig.Undefined)
            {
                if (oReactorNP.Phases == ENumPhases.Single)
                    eConfig = EReactorConfig.Inseparable_Phases;
            }
            else
                eConfig = oReactorNP.ReactorConfiguration;
              
            int index = 0;
            foreach (OldDtaData Item in cOldDtaData)
            {
                OldReactor oOldReact = Item.Reactor;

                Reactor oReact = (Reactor)oNew.DtaSession[index].Apparatus;

                oOldReact.ConvertOverallTest(oReact, eConfig);
                index++;
            }
        }

        /// <summary>
        /// Check the difference of three winding transformers and auto transformers with tertiary winding on high to low winding test. Because it could be saved as incomplete test.
        /// </summary>
        /// <param name="cLRNP"></param>
        /// <returns></returns>
        private List<LReactanceNameplate> RemoveDuplicateDETC_LTCRecords(List<LReactanceNameplate> cLRNP)
        {
            // localnew
            List<LReactanceNameplate> cLocalNew = new List<LReactanceNameplate>();
            // An item is kept only if no later item has the same DETCId, DETC position and LTC
            // position. When duplicates exist, the last one survives. Example: items A(1,2),
            // B(3,4), C(1,2) produce [B, C].
            for (int i = 0; i < cLRNP.Count; i++)
            {
                LReactanceNameplate oNewNP = cLRNP[i];
                bool boRemove = false;
                // The comparison covers later items only, so the first occurrence of a duplicate
                // is the one dropped and the order of the kept items is unchanged.
                for (int j = i + 1; j < cLRNP.Count; j++)
                {
                    LReactanceNameplate oLRNP = cLRNP[j];
                    if (oNewNP.DETCId == oLRNP.DETCId &&
                        oNewNP.LReactanceFields.DETCPosition == oLRNP.LReactanceFields.DETCPosition &&
                        oNewNP.LReactanceFields.LTCPosition == oLRNP.LReactanceFields.LTCPosition)
                    {
                        boRemove = true;
                        break;
                    }
                }
                if (!boRemove)
                    cLocalNew.Add(oNewNP);
            }
            return cLocalNew;
        }

        private List<DateTime> MoveWindingResistanceDataToSessionNotes(DataModel oNew)
        {
            // Fill ManualWindingResistance Data into the Notes
            OldManualData oManualData = null;

            List<DateTime> cDateList = new List<DateTime>();
            int dtaIndex = 0;
            foreach (OldDtaData Item in m_cDtaData)
            {
                DtaSession oSession = oNew.DtaSession[dtaIndex++];

                switch (ApparatusType)
                {
                    case EApparatus.AutotransformerWithTertiary:
                        oManualData = Item.AutoTransformerWithTertiary.ManualData;
                        break;

                    case EApparatus.AutotransformerWithoutTertiary:
                        oManualData = Item.AutoTransformerNoTertiary.ManualData;
                        break;

                    case EApparatus.TwoWindingTransformer:
                        oManualData = Item.TwoWindingTransformer.ManualData;
                        break;

                    case EApparatus.DryTypeTransformer:
                        oManualData = Item.DryTypeTransformer.ManualData;
                        break;

                    case EApparatus.ThreeWindingTransformer:
                        oManualData = Item.ThreeWindingTransformer.ManualData;
                        break;
                }

                // Only do this for the OldModel that have Manual Information data on Overall Tests
                // and these tests are only for Transformer Files.
                if (oManualData != null)
                {
                    // A note is written only when there is some manual data: at least one winding
                    // resistance, a current range, or a test set id.
                    if (oManualData.WindingResistance.Count > 0
                        || oManualData.CurrentRange.Trim().Length > 0
                        || oManualData.TestSetId.Trim().Length > 0)
                    {
                        RichTextBox oRTF = new RichTextBox();

                        if (oRTF.Font.Size != SessionDtaPreferences.Current.DefaultRtfEditorFontSize)
                        {
                            Font oNewSize =
                                new Font(oRTF.Font.FontFamily, SessionDtaPreferences.Current.DefaultRtfEditorFontSize, oRTF.Font.Style);
                            oRTF.Font = oNewSize;
                        }

                        oRTF.Rtf = ConversionUtil.ConvertRawString(oSession.SessionNote);
                        oRTF.AppendText(Environment.NewLine);

                        Font oBold = new Font(oRTF.Font.FontFamily, oRTF.Font.Size, FontStyle.Bold);
                        AppendRTFLabelValue(oRTF, oBold, SR.TestTab_Winding, null);
                        oRTF.AppendText(Environment.NewLine);
                        AppendRTFLabelValue(oRTF, oBold, SR.DTAv5WindingResistanceMsg_DC_CurrentRange, oManualData.CurrentRange.Trim());
                        oRTF.AppendText("  ");
                        AppendRTFLabelValue(oRTF, oBold, SR.DTAv5WindingResistanceMsg_TestSetID, oManualData.TestSetId.Trim());
                        oRTF.AppendText(Environment.NewLine);

                        foreach (OldManualWindingResistance oManWindRes in oManualData.WindingResistance)
                        {
                            AppendRTFLabelValue(oRTF, oBold, SR.TestBHC_BH, oManWindRes.Conn1.Trim());
                            oRTF.AppendText("  ");
                            AppendRTFLabelValue(oRTF, oBold, SR.TestBHC_BH, oManWindRes.Conn2.Trim());
                            oRTF.AppendText("  ");
                            string sValue = "";
                            // double.MinValue marks a blank reading, so the resistance is written
                            // as an empty value instead of a number.
                            if (oManWindRes.WindingResistance != double.MinValue)
                                sValue = oManWindRes.WindingResistanceAsString;
                            AppendRTFLabelValue(oRTF, oBold, SR.DTAv5WindingResistanceMsg_Resistance_mohms, sValue);
                            oRTF.AppendText(Environment.NewLine);
                        }
                        oSession.SessionNote = oRTF.Rtf;

                        // The session date is collected so the technician can be told which
                        // sessions had their winding resistance moved into notes.
                        cDateList.Add(oSession.SessionCreatedDate_UTC);
                    }
                }
            }
            return cDateList;
        }

        private void AppendRTFLabelValue(RichTextBox oRTF, Font oBold, string sLabel, string sValue)
        {
            // Moving the selection to the end before setting SelectionFont makes the bold font
            // apply only to the label appended next.
            oRTF.SelectionStart = oRTF.Text.Length;
            oRTF.SelectionFont = oBold;
            oRTF.AppendText(sLabel);
            // A null value means a heading. The label is written without ": " and no value
            // follows.
            if (sValue != null)
                oRTF.AppendText(": ");

            oRTF.SelectionStart = oRTF.Text.Length;
            // The value goes back to the control's base font so that only the label is bold.
            oRTF.SelectionFont = oRTF.Font;
            if (sValue != null)
                oRTF.AppendText(sValue);
        }

        /// <summary>
        /// Converts the connections of manual entry test that is not included in copy connection, because the future connections were not copied in old model
        /// </summary>
        private void ConvertManualEntryConnections(DataModel oNew)
        {
            int dtaIndex = 0;
            List<ManualConnection> cNewMC= new List<ManualConnection>();
            List<OldManualConnection> cOldMC = new List<OldManualConnection>();
            foreach (OldDtaData Item in m_cDtaData)
            {
                DtaSession oSession = oNew.DtaSession[dtaIndex++];

                switch (ApparatusType)
                {
                    case EApparatus.AutotransformerWithTertiary:
                        cNewMC = ((AutoTransformerWithTertiary)oSession.Apparatus).BuildManualDataConnections();
                        cOldMC = Item.AutoTransformerWithTertiary.ManualData.ManualConnection;
                        break;

                    case EApparatus.AutotransformerWithoutTertiary:
                        cNewMC = ((AutoTransformerWithoutTertiary)oSession.Apparatus).BuildManualDataConnections();
                        cOldMC = Item.AutoTransformerNoTertiary.ManualData.ManualConnection;
                        break;

                    case EApparatus.TwoWindingTransformer:
                        cNewMC = ((TwoWindingTransformer)oSession.Apparatus).BuildManualDataConnections();
                        cOldMC = Item.TwoWindingTransformer.ManualData.ManualConnection;
                        break;

                    case EApparatus.DryTypeTransformer:
                        cNewMC = ((DryTypeTransformer)oSession.Apparatus).BuildManualDataConnections();
                        cOldMC = Item.DryTypeTransformer.ManualData.ManualConnection;
                        break;

                    // Three winding transformers build their connections with the true argument,
                    // unlike the other apparatus types.
                    case EApparatus.ThreeWindingTransformer:
                        cNewMC = ((ThreeWindingTransformer)oSession.Apparatus).BuildManualDataConnections(true);
                        cOldMC = Item.ThreeWindingTransformer.ManualData.ManualConnection;
                        break;

                    case EApparatus.CurrentTransformer:
                        cNewMC = ((CurrentTransformer)oSession.Apparatus).BuildManualDataConnections();
                        cOldMC = Item.CurrentTransformer.ManualData.ManualConnection;
                        break;

                    case EApparatus.PotentialTransformer:
                        cNewMC = ((PotentialTransformer)oSession.Apparatus).BuildManualDataConnections();
                        cOldMC = Item.PotentialTransformer.ManualData.ManualConnection;
                        break;

                    case EApparatus.VoltageRegulator:
                        cNewMC = ((VoltageRegulator)oSession.Apparatus).BuildManualDataConnections();
                        cOldMC = Item.VoltageRegulator.ManualData.ManualConnection;
                        break;

                    case EApparatus.Reactor:
                        cNewMC = ((Reactor)oSession.Apparatus).BuildManualDataConnections();
                        cOldMC = Item.Reactor.ManualData.ManualConnection;
                        break;

                        //Arrester, Capacitor, Cable and Termination, Miscellaneous, Spare Bushing
                        //doesn't contains any manual connection
                    case EApparatus.Unknown:
                    case EApparatus.SurgeArrester:
                    case EApparatus.Capacitor:
                    case EApparatus.CablesAndTerminations:
                    case EApparatus.Miscellaneous:
                    case EApparatus.SpareBushing:
                    default:
                        break;
                }
                // Each old connection fills the first new connection with the same
                // EInsResConnection value. Old connections with no match are dropped.
                for (int i = 0; i < cOldMC.Count; i++)
                {
                    foreach (ManualConnection oNewConn in cNewMC)
	                {
                        EInsResConnection eCo = ConversionUtil.ConvertToEInsResConnection(cOldMC[i].Connection);
                        if (oNewConn.Fields.Connection == eCo)
                        {
                            // Values that are blank or unparsable become double.MinValue through
                            // ConvertToDouble.
                            oNewConn.Fields.InsulationResistancePi = ConvertToDouble(cOldMC[i].InsulationResistancePi);
                            oNewConn.Fields.InsulationResistanceT1 = ConvertToDouble(cOldMC[i].InsulationResistanceT1);
                            oNewConn.Fields.InsulationResistanceT2 = ConvertToDouble(cOldMC[i].InsulationResistanceT2);
                            oNewConn.Fields.InsulationResistanceVolts = ConvertToDouble(cOldMC[i].InsulationResistanceVolts);
                            break;
                        }
                    }
                }
            }
        }

        // ***********************************
        //     Public Properites
        // ***********************************
        [XmlElement("nameplate")]
        public OldNameplate Nameplate
        {
            get
            {
                return m_oNameplate;
            }
            set
            {
                m_oNameplate = value;
            }
        }

        [XmlAttribute("xmlns")]
        public string XMLNS
        {
            get
            {
                return m_sXMLNS;
            }
            set
            {
                m_sXMLNS = value;
            }
        }

        [XmlElement("dta_data")]
        public List<OldDtaData> DtaData
        {
            get 
            {
                return m_cDtaData;
            }
            set
            {
                m_cDtaData = value;
            }
        }

        /// <summary>
        /// Serializes the document object.
        /// </summary>
        /// <param name="sFilePath"></param>
        /// <returns></returns>
        public bool Serialize(string sFilePath)
        {
            // Any exception during writing gives false, and nothing is logged.
            try
            {
                s_oOldDataModelSerializer.Serialize(this, sFilePath);
                return true;
            }
            catch (Exception)
            { }

            return false;
        }

        /// <summary>
        /// Deserializes the document object from a file.
        /// </summary>
        /// <param name="sFilePath"></param>
        /// <returns></returns>
        public static obsaro_data Deserialize(string sFilePath)
        {
            try
            {
                return s_oOldDataModelSerializer.Deserialize(sFilePath);
            }
            catch (Exception e)
            {
                string sMsg = e.Message;
                // The inner exception message is added to the log line to give the underlying
                // cause.
                if (e.InnerException != null && e.InnerException.Message.Length > 0)
                    sMsg += " " + e.InnerException.Message;
                s_oLog.Error("Deserialize Failed: " + sFilePath + ": " + sMsg);
            }
            // A failed read returns null after logging. Callers must check for it.
            return null;
        }

        /// <summary>
        /// Deserializes the workflow object from an XmlReader.
        /// </summary>
        /// <param name="oReader"></param>
        /// <returns></returns>
        public static obsaro_data Deserialize(TextReader oReader)
        {
            // Unlike the file overload, this one does not catch errors, so XmlSerializer
            // exceptions reach the caller.
            XmlSerializer serializer = new XmlSerializer(typeof(obsaro_data));
            return (obsaro_data)serializer.Deserialize(oReader);
        }

        /// <summary>
        /// Deserializes the workflow object from an XML string.
        /// </summary>
        /// <param name="sXML"></param>
        /// <returns></returns>
        public static obsaro_data DeserializeFromString(string sXML)
        {
            StringReader reader = new StringReader(sXML);
            obsaro_data DtaData = Deserialize(reader);
            reader.Close();
            return DtaData;
        }

        public static double ConvertToDouble(string sValue)
        {
            double dValue = double.MinValue;

            // Text equal to double.MinValue as printed by the current culture, or any text
            // containing a space, is treated as blank and returns double.MinValue.
            if (Convert.ToString(dValue) == sValue ||
                 sValue.Contains(" "))
                return dValue;
            //in V5 blank entry was 1.7e-308 
            // blank is set to be double.MinValue in V6
            else if (sValue.Trim().Length > 0)
                if (!double.TryParse(sValue, NumberStyles.Any, CultureInfo.InvariantCulture, out dValue))
                {
                    s_oLog.Error("Convert to Double Failed; Value: " + sValue);
                    return double.MinValue;
                }
            return dValue;
        }

        public static int ConvertToInt(string sValue)
        {
            int iValue = int.MinValue;
            // Blank text returns int.MinValue. A failed parse is logged, and because TryParse sets
            // its out value to 0 on failure, it returns 0.
            if (sValue.Trim().Length > 0)
                if (!int.TryParse(sValue, NumberStyles.Any, CultureInfo.InvariantCulture, out iValue))
                {
                    s_oLog.Error("Convert to Int Failed; Value: " + sValue);
                }
            return iValue;
        }

        /// <summary>
        /// convert CAT overall test string value to group number and dynamic circuit as int and ECircuitDescription
        /// </summary>
        /// <param name="oNew"></param>
        /// <param name="sConnection"></param>
        public static void ConfigureCATOverallGroupAndCircuit(CATOverallTest oNew, string sConnection)
        {
            int iGrp = 0;
            ECircuitDescription eDesc = ECircuitDescription.Undefined;
            // Matching is case insensitive because of ToUpper. Unknown text leaves group 0 with
            // Undefined circuit.
            switch (sConnection.ToUpper())
            {
                case "ENG A GND B,C":
                    iGrp = 0;
                    eDesc = ECircuitDescription.GND;
                    break;
                case "ENG B GND C,A":
                    iGrp = 1;
                    eDesc = ECircuitDescription.GND;
                    break;
                case "ENG C GND A,B":
                    iGrp = 2;
                    eDesc = ECircuitDescription.GND;
                    break;
                case "ENG A UST B GND C":
                    iGrp = 3;
                    eDesc = ECircuitDescription.UST;
                    break;
                case "ENG B UST C GND A":
                    iGrp = 4;
                    eDesc = ECircuitDescription.UST;
                    break;
                case "ENG C UST A GND B":
                    iGrp = 5;
                    eDesc = ECircuitDescription.UST;
                    break;
            }
            oNew.GroupNumber = iGrp;
            oNew.Circuit = eDesc;
        }
    }

}
